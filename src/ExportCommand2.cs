/*
 * Archives the folder of the active saved Revit project into a second folder of the user's choice.
 * ExecuteCommand asks for the source folder, lists every top-level file in it plus the .rfa and
 * .pdf files at any depth, then asks for a target outside the source. Each listed file is
 * recreated under the target at the same relative path inside a progress dialog. Files ending in
 * .rvt are opened in Revit and saved there with SaveAs, and all other files are copied byte for
 * byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Extensions;
using alleBex.Core.Revit.UI.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal class ExportCommand2 : RibbonCommandBase
    {
        #region Members

        private static string helpLinkUrl;

        #endregion

        #region Constructor

        public ExportCommand2() { }

        #endregion

        #region Properties

        protected override string ButtonText => Properties.Resources.SaveToArchiveCommand_ButtonText;
        protected override string Tooltip => String.Format(Properties.Resources.SaveToArchiveCommand_ButtonDescription, Properties.Resources.ProductName);

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string HelpTopic => Properties.Resources.SaveToArchiveCommand_Description;
        public override System.IO.Stream IconResource => Assembly.GetExecutingAssembly().GetManifestResourceStream(Properties.Resources.ResourceName_LargeImages_SaveToArchiveCommand);
        protected override Type CommandType => typeof(CommandAvailability);
        /// <summary>
        /// A transaction group is used only when the build setting BuildConstantSupportObjects is
        /// on.
        /// </summary>
        protected override bool UsesTransactionGroup => BuildProperties.Default.BuildConstantSupportObjects;

        #endregion

        #region Functions

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var sourceFolder = "";
            var targetFolder = "";
            var document = commandData.Application.ActiveUIDocument.Document;

            // An unsaved document has an empty PathName, so the command needs a project that
            // exists on disk.
            if(document == null || StringExtensions.IsNullOrEmpty(document.PathName))
            {
                Logger.ShowWarning("You must open a saved project in order to use this command!", StringHolder.Text);

                return Result.Cancelled;
            }

            var browserSource = new FolderBrowserDialog();
            browserSource.Description = String.Format(Properties.Resources.alleBexREVIT_DlgDesc_ArchiveDestination, Properties.Resources.ProductName);
            browserSource.ShowNewFolderButton = false;

            using(browserSource)
            {
                if(DialogResult.OK != browserSource.ShowDialog(ResourceSource.MainWindow))
                {
                    return Result.Cancelled;
                }

                sourceFolder = browserSource.SelectedPath;
            }

            // This top-level listing takes every extension and also serves as the emptiness check;
            // an empty source folder ends the command as Failed rather than Cancelled.
            var files = Directory.GetFiles(sourceFolder, "*.*", SearchOption.TopDirectoryOnly).Select(f => new FileItem(f, sourceFolder)).ToList();

            if(!files.Any())
            {
                Logger.ShowInformation(Properties.Resources.Export_Msg_NoFilesFound, StringHolder.Text);

                return Result.Failed;
            }

            var extensions = new string[2];
            extensions[0] = "rfa";
            extensions[1] = "pdf";

            // Builds the patterns "*.rfa" and "*.pdf" and searches them through all subfolders, so
            // .rvt files only come from the top-level listing.
            foreach(var searchPattern in extensions.Select(ext => "*." + ext.ToLowerInvariant()))
            {
                files.AddRange(Directory.GetFiles(sourceFolder, searchPattern, SearchOption.AllDirectories).Select(f => new FileItem(f, sourceFolder)));
            }

            while(true)
            {
                var browserTarget = new FolderBrowserDialog();
                // The extension list appears in the dialog text as "rfa, pdf".
                browserTarget.Description = String.Format(Properties.Resources.alleBexREVIT_DlgDesc_SelectVersion, Properties.Resources.ProductName, String.Join(", ", extensions));
                browserTarget.ShowNewFolderButton = true;
                // Starts each retry at the folder chosen last time, which was empty on the first
                // pass.
                browserTarget.SelectedPath = targetFolder;

                using(browserTarget)
                {
                    if(DialogResult.OK != browserTarget.ShowDialog(ResourceSource.MainWindow))
                    {
                        return Result.Cancelled;
                    }

                    targetFolder = browserTarget.SelectedPath;
                }

                // Keeps asking until the target lies outside the source. With source C:\Proj, the
                // target C:\Proj\Out becomes "c:\proj\out\", which starts with "c:\proj\" and is
                // refused. C:\Project becomes "c:\project\" and is accepted.
                if(!EnsureTrailingSeparator(targetFolder).StartsWith(EnsureTrailingSeparator(sourceFolder)))
                {
                    break;
                }

                Logger.ShowError(String.Format(Properties.Resources.Archive_DlgError_InvalidCentralFilePath, sourceFolder, targetFolder), StringHolder.Text);
            }

            var saveOptions = new SaveAsOptions();
            saveOptions.OverwriteExistingFile = true;

            new ProgressTrackerDialog()
                .WithOwner(ResourceSource.MainWindow)
                .WithTitle(InternalName)
                .WithProgress(files.Count)
                .Run(tracker =>
                {
                    var i = 0;

                    foreach(var file in files.OrderBy(f => f.FullPath))
                    {
                        // The tracker is advanced with the zero-based index before the file is
                        // processed.
                        tracker.Advance(i++, file.RelativePath);
                        // The relative path keeps its leading separator, so source C:\Proj, file
                        // C:\Proj\A\b.rfa and target D:\Out give D:\Out\A\b.rfa.
                        var dest = targetFolder + file.RelativePath;
                        Logger.Instance.LogInfo(String.Concat("Exporting ", file.FullPath, " to ", dest));
                        // Creates any missing subfolders of the destination before the save or
                        // copy writes into them.
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));

                        if(file.IsRevitProject)
                        {
                            var openedDocument = commandData.Application.OpenAndActivateDocument(file.FullPath);
                            openedDocument.Document.SaveAs(dest, saveOptions);
                            // The original project is reactivated before the opened copy is
                            // closed, because Revit does not let the active document be closed.
                            commandData.Application.OpenAndActivateDocument(document.PathName);
                            openedDocument.SaveAndClose();
                        }
                        else
                        {
                            // An existing file at the destination is overwritten, which matches
                            // OverwriteExistingFile for the Revit saves.
                            File.Copy(file.FullPath, dest, overwrite: true);
                        }
                    }
                });

            return Result.Succeeded;
        }

        /// <summary>
        /// Lowercases the path and adds a separator only when the path does not already end with
        /// one. The result is meant for the case-insensitive containment test above, not for
        /// building real paths. The separator stops "c:\proj" from matching "c:\project" as a
        /// prefix.
        /// </summary>
        internal static string EnsureTrailingSeparator(string path)
        {
            var normalized = path.ToLowerInvariant();
            var separator = path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? "" : Path.DirectorySeparatorChar.ToString();

            return normalized + separator;
        }

        #endregion

        /// <summary>
        /// Pairs a file's absolute path with the part below the chosen root folder, which is built
        /// by removing rootPath from the full path through ReplaceAll.
        /// </summary>
        private sealed class FileItem
        {
            private readonly string fullPath;
            private readonly string relativePath;

            public FileItem(string fullPath, string rootPath)
            {
                this.fullPath = fullPath;
                relativePath = StringExtensions.ReplaceAll(fullPath, rootPath, "");
            }

            internal string FullPath => fullPath;

            internal string RelativePath => relativePath;

            /// <summary>
            /// The match ignores case, so ".RVT" also counts as a Revit project.
            /// </summary>
            internal bool IsRevitProject => FullPath.EndsWith(".rvt", StringComparison.OrdinalIgnoreCase);
        }
    }
}
