/*
 * Builds the family browser's entry list from JSON content-library files found under the default
 * library folder and a user-configured custom folder. Each library file is read, and each of its
 * items becomes a FamilyEntry with file, config and image paths, plus a hot key and favorite flag
 * taken from remembered user settings.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.Framework;
using alleBex.Data;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    internal static class ContentCatalog
    {
        /// <summary>
        /// As an iterator, nothing runs until enumeration starts, so settings and folders are read
        /// then and not at call time.
        /// </summary>
        public static IEnumerable<FamilyEntry> EnumerateContentItems()
        {
            var folderNames = new List<string>();

            // When MainFolderName is empty a null is added, which the filter below drops.
            if (!ApplicationBase.UserSettingsDataCore.DisableDefaultLibrary)
            {
                string mainFolderName = ContentLibraryConventions.MainFolderName;
                folderNames.Add(!mainFolderName.IsNullOrEmpty()
                    ? Path.Combine(ResourceSource.ProductionRoot, ContentLibraryConventions.MainFolderName)
                    : null);
            }

            folderNames.Add(ApplicationBase
                .UserSettingsDataCore
                .CustomFamilyContentLibraryPath);

            // Null and empty paths are dropped, and the default folder stays ahead of the custom
            // one.
            string[] candidateFolders = folderNames.Where(n => !n.IsNullOrEmpty()).ToArray();

            string[] existingFolders = candidateFolders.Where(p => Directory.Exists(p)).ToArray();

            // Logging happens only when at least one folder exists.
            if (existingFolders.Any())
            {
                var Values = string.Join(", ", existingFolders);
                var LogValue = string.Concat(
                    ContentLibraryConventions.ContentLibraryArgumentPassedToZenbeRia,
                    ResourceSource.ContentLibraryFolderNameArgument,
                    Values);

                Logger.Log(LogValue, null);
            }

            // Subfolders are searched recursively, using DataFolderName as the file pattern. Files
            // that read back as null and libraries with no items are skipped, and each library is
            // named after its file without extension.
            var libraries = candidateFolders
                .Where(p => existingFolders.Contains(p))
                .SelectMany(folderName => Directory.GetFiles(folderName, ContentLibraryConventions.DataFolderName, SearchOption.AllDirectories).ToArray())
                .Select(file => new
                {
                    Folder = Path.GetDirectoryName(file),
                    Name = Path.GetFileNameWithoutExtension(file),
                    Library = JsonHelper.ReadFile<ContentLibraryData>(file, false, false)
                })
                .Where(x => x.Library != null)
                .Select(x => new
                {
                    x.Folder,
                    x.Name,
                    Items = x.Library.Items
                })
                .Where(x => x.Items.Any());

            FamilyBrowserRememberedData remembered = ApplicationBase
                .UserSettingsDataCore
                .FamilyBrowserRememberedData;

            // Both sets are built once per enumeration and shared by every item, so each lookup is
            // a hash check and not a list scan.
            HashSet<string> favorites = CollectionHelper.ToHashSet(remembered.Favorites);
            HashSet<HotKeyBinding> hotKeys = CollectionHelper.ToHashSet(remembered.HotKeys);

            foreach (var library in libraries)
            {
                foreach (ContentItemData item in library.Items)
                {
                    var entry = new FamilyEntry();
                    IconLoader.CopyProperties<ContentItemData, FamilyEntry>(item, entry);

                    // The first binding whose FamilyId equals the entry Id by ordinal comparison
                    // wins. With no match the hot key is left at its default.
                    entry.HotKey = hotKeys
                        .Where(h => string.Equals(entry.Id, h.FamilyId))
                        .Select(h => h.Key)
                        .FirstOrDefault();

                    if (entry.DisplayName.IsNullOrEmpty())
                    {
                        entry.DisplayName = entry.Description.OrIfEmpty(entry.Name);
                    }

                    entry.LibraryName = library.Name;

                    // For library folder C:\Lib, RelativeFolder Doors and Name Single, this gives
                    // C:\Lib\Doors\Single followed by ItemFileExt.
                    entry.FilePath = Path.Combine(
                        library.Folder,
                        item.RelativeFolder,
                        item.Name + ContentLibraryConventions.ItemFileExt);

                    entry.ConfigPath = Path.Combine(
                        library.Folder,
                        item.RelativeFolder,
                        item.Name + ContentLibraryConventions.ItemConfigFileExt);

                    // An explicit ImageFile is resolved against the library folder itself, not the
                    // item's relative folder.
                    entry.ImagePath = entry.ImageFile.IsNullOrEmpty()
                        ? Path.Combine(library.Folder, item.RelativeFolder, item.Name + ContentLibraryConventions.ImageFileExt)
                        : Path.Combine(library.Folder, entry.ImageFile);

                    // Any exception from the checks or PreCache is swallowed. The entry is still
                    // yielded, only without an Image.
                    try
                    {
                        if (!File.Exists(entry.ImagePath))
                        {
                            // The fallback image sits at the library root. If it is also missing,
                            // ImagePath keeps this fallback path and Image stays unset.
                            entry.ImagePath = Path.Combine(
                                library.Folder,
                                entry.DefaultImageName + ContentLibraryConventions.ImageFileExt);
                        }

                        if (File.Exists(entry.ImagePath))
                        {
                            entry.Image = IconLoader.PreCache(entry.ImagePath);
                        }
                    }
                    catch
                    {
                    }

                    entry.IsFavorite = favorites.Contains(entry.Id);

                    yield return entry;
                }
            }
        }
    }
}
