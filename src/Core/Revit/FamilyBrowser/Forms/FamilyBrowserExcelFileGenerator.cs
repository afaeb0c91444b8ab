/*
 * Walks a folder tree for .rfa family files and turns each file into a ContentItemData whose
 * category and subcategory come from the folders between the root and the file. Generate starts
 * the walk, and ParseFolder yields items lazily: first the files of a folder, then each subfolder
 * depth-first. All work, including setting ErrorMessage, therefore runs inside Generate's ToArray
 * call. The root folder is passed down unchanged, so every category, subcategory and relative
 * folder is measured from it.
 */
using alleBex.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    // Generates in-memory entries for the content library for Excel usage
    class FamilyBrowserExcelFileGenerator
    {
        internal string Folder { get; }

        private SubcategoryNamingMode SubcategoryNamingMode { get; }
        /// <summary>
        /// Used only when the mode is not LastFolderName, to join several folder names into one
        /// subcategory.
        /// </summary>
        private string Separator { get; }

        // Set by Generate
        public ContentLibraryData ContentLibrary { get; private set; }

        // Human-readable message for an invalid folder or file path
        public string ErrorMessage { get; private set; }

        public FamilyBrowserExcelFileGenerator(string folder, SubcategoryNamingMode subcategoryNaming, string separator)
        {
            Folder = folder;
            SubcategoryNamingMode = subcategoryNaming;
            Separator = separator;
        }

        // Performs a complete parse of the content library
        // The parsed results are available through ContentLibrary, errors through ErrorMessage
        public void Generate()
        {
            // A null or empty folder returns early and leaves ContentLibrary as it was. A folder
            // that does not exist still produces a library, with no items, and ParseFolder sets
            // ErrorMessage.
            if (String.IsNullOrEmpty(Folder))
            {
                ErrorMessage = String.Format(Strings.FamilyBrowserErrorParseDirectoryDoesNotExist, Folder);
                return;
            }

            var folder = new DirectoryInfo(Folder);

            ContentLibrary = new ContentLibraryData
            {
                Items = ParseFolder(folder, folder, SubcategoryNamingMode).ToArray()
            };
        }

        IEnumerable<ContentItemData> ParseFolder(DirectoryInfo parent, DirectoryInfo dir, SubcategoryNamingMode mode)
        {
            var parentFullPath = parent.FullName;
            var dirFullPath = dir.FullName;
            if (String.IsNullOrEmpty(dirFullPath) || !dir.Exists)
            {
                ErrorMessage = String.Format(Strings.FamilyBrowserErrorParseDirectoryDoesNotExist, dirFullPath);
                yield break;
            }


            var files = dir.GetFiles("*.rfa");
            foreach (var file in files)
            {
                var (category, subcategory) = GetCategoryAndSubcategoryFromPathForItem(parent, file, mode);

                var fileFullPath = file.FullName;
                string relativeFilePath = fileFullPath;
                if (String.IsNullOrEmpty(relativeFilePath))
                {
                    ErrorMessage = String.Format(Strings.FamilyBrowserErrorParseDirectoryDoesNotExist, relativeFilePath);
                    yield break;
                }

                var item = new ContentItemData
                {
                    Name = Path.GetFileNameWithoutExtension(file.Name)
                };

                item.CategoryId = category;
                item.SubCategoryId = subcategory;
                item.SecondLevelSubcategory = "";
                item.ThirdLevelSubcategory = "";

                // This strips the root path and its following separator. For example, root C:\Lib
                // and dir C:\Lib\Doors\Interior give "Doors\Interior". Files directly in the root
                // get "".
                item.RelativeFolder = dirFullPath == parentFullPath ? "" : dirFullPath.Substring(parentFullPath.Length + 1).TrimEnd(new char[1] { Path.DirectorySeparatorChar });

                item.Description = "";

                yield return item;
            }

            //parse subfolders
            var folders = dir.GetDirectories();
            foreach (var folder in folders)
            {
                // The root is passed unchanged so that nested items are still measured from the
                // library root.
                foreach (var item in ParseFolder(parent, folder, mode))
                {
                    yield return item;
                }
            }
        }

        (string category, string subcategory) GetCategoryAndSubcategoryFromPathForItem(DirectoryInfo parent, FileInfo info, SubcategoryNamingMode mode)
        {
            var pathParts = SplitPath(info.FullName);
            var parentLength = SplitPath(parent.FullName).Length - 1;
            // The last part is the file name. With root C:\Lib (parts "C:", "Lib"), parentLength
            // is 1. A file C:\Lib\a.rfa has 3 parts, so 2 == 2, and it gets no category.
            if (parentLength + 1 == pathParts.Length - 1)
            {
                return ("", "");
            }
            else
            {
                var category = pathParts[parentLength + 1];
                var subcategory = pathParts[pathParts.Length - 2];
                // True when the file sits directly in its category folder. For example,
                // C:\Lib\Doors\a.rfa has 4 parts and 4 - 3 == 1, so its subcategory is "".
                var lastLevel = pathParts.Length - 3 == parentLength;

                if (mode == SubcategoryNamingMode.LastFolderName)
                {
                    return (category, lastLevel ? "" : subcategory);
                }
                else
                {
                    // Joins every folder below the category folder. For
                    // C:\Lib\Doors\Interior\Glass\a.rfa, Take(5).Skip(3) gives Interior and Glass,
                    // joined by Separator. LastFolderName would give only Glass.
                    return (category, lastLevel ? "" : String.Join(Separator, pathParts.Take(pathParts.Length - 1).Skip(parentLength + 2)));
                }
            }
        }

        /// <summary>
        /// Splits only on DirectorySeparatorChar and drops empty segments, so doubled or trailing
        /// separators add no parts.
        /// </summary>
        internal static string[] SplitPath(string relativePath)
        {
            var path = relativePath;
            var splitCharacters = new char[1] { Path.DirectorySeparatorChar };
            return path.Split(splitCharacters, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
