/*
 * Runs a Revit ribbon command that lets the user pick elements over and over, builds spool sheets
 * from each pick, then may post-process and export the collected sheets. ExecuteCommand creates a
 * SheetSpooler from the document's stored SpoolGenerationData and the export settings, and keeps
 * it in a SpoolSheetContext. Each pass of the pick loop resolves a name, creates sheets, resets
 * the spooler and clears the selection. Static delegate properties let other code replace the
 * status text, spooling config and template-setting providers, which are shared by every instance.
 */
using System;

namespace alleBex
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal partial class SpoolSheetsCommand : RibbonCommandBase
    {
        /// <summary>
        /// Static, so one value is shared by all instances and set only through HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        protected override string ButtonText
        {
            get
            {
                return Holder1096.Call();
            }
        }

        protected override string Tooltip
        {
            get
            {
                return InstanceHolder1094.Call();
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string HelpTopic
        {
            get
            {
                return InstanceHolder563.Call();
            }
        }

        /// <summary>
        /// Bound to the shared DelegateCache instance, and replaceable through GetDefaultStatus.
        /// </summary>
        private static Func<string> defaultStatusProvider = DelegateCache.Instance.GetDefaultStatusText;
        internal static Func<string> GetDefaultStatus
        {
            get
            {
                return defaultStatusProvider;
            }
            set
            {
                defaultStatusProvider = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it stays null until something assigns it through
        /// GetSpoolingConfigData.
        /// </summary>
        private static Func<IRecordSource> spoolingConfigDataProvider;
        internal static Func<IRecordSource> GetSpoolingConfigData
        {
            get
            {
                return spoolingConfigDataProvider;
            }
            set
            {
                spoolingConfigDataProvider = value;
            }
        }

        private static Func<bool> assignTemplateProvider = DelegateCache.Instance.ShouldAssignTemplate;
        internal static Func<bool> GetAssignTemplateSetting
        {
            get
            {
                return assignTemplateProvider;
            }
            set
            {
                assignTemplateProvider = value;
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                return IconLoader.LoadIcon(SingletonHolder343.Call(), ParameterIds.GetString(21906));
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            var context = new SpoolSheetContext();
            var uiDocument = ValueHolder079.Invoke(StaticHolder053.Invoke(commandData));
            var document = StaticHolder1332.Invoke(uiDocument);
            context.Spooler = new SheetSpooler(document, DocumentStorageExtensions.GetConfiguration<alleBex.Core.Revit.Spooling.SpoolGenerationData>(document), ExportSettingsHolder.Settings);
            // This text appears in the first pick prompt and is the starting name passed to
            // ResolveName.
            var statusText = context.Spooler.GetStatusText();
            // If the spooler reports no status text, the command returns before any picking, with
            // its result read from ConstantTable.
            if (StringExtensions.IsNullOrEmpty(statusText))
            {
                return (Autodesk.Revit.UI.Result)ConstantTable.GetValue(3552);
            }

            var selectionFilter = ValueHolder111.Invoke(SingletonHolder0811.Call(), document).GetSelectionFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)ConstantTable.GetValue(3556), out var baseFilter);
            // An element passes when it is non-null, passes Sentinel054, yields a valid value from
            // ObjectHolder117 and has no spool name yet. In every other case the result comes from
            // ConstantTable.
            var spoolFilter = selectionFilter.AddFilter(delegate (Autodesk.Revit.DB.Element element)
            {
                if (element != null)
                {
                    if (Sentinel054.Call(element))
                    {
                        if (RevitExtensions.IsValid(ObjectHolder117.Invoke(element)))
                        {
                            return StringExtensions.IsNullOrEmpty(SpoolNameReader.GetName(element));
                        }

                    }

                }

                return ConstantTable.GetValue(70028) != 0;
            });
            var sheets = SingletonHolder121.Call();
            // The loop runs until TryPickElements returns false, so one run can spool several
            // picks in a row.
            while (true)
            {
                if (!SelectionFilterExtensions.TryPickElements(selectionFilter, uiDocument, ConstantTable.GetValue(3560) != 0, InstanceHolder586.Call(Sentinel036.Call(), statusText), out var pickedElements, null, ConstantTable.GetValue(3564) != 0, ConstantTable.GetValue(3568) != 0))
                {
                    break;
                }

                // Picking assembly A with members m1 and m2, plus a loose element p, yields m1,
                // m2, p. IsIncludedElement keeps A itself out of the list.
                var spoolElements = System.Linq.Enumerable.Concat(System.Linq.Enumerable.SelectMany(System.Linq.Enumerable.OfType<Autodesk.Revit.DB.AssemblyInstance>(pickedElements), assembly => RevitExtensions.GetMemberElements(assembly)), System.Linq.Enumerable.Where(pickedElements, element => DelegateCache.Instance.IsIncludedElement(element)));
                // The resolved name replaces statusText, so CreateSheets below uses the name for
                // this pick.
                statusText = ValueHolder034.Invoke(context.Spooler).ResolveName(spoolElements, statusText);
                SpoolSheetManager.ShowSpoolWarning();
                // Sheets from every pass are added to the one shared collection that is processed
                // after the loop.
                SingletonHolder1087.Invoke(sheets, context.Spooler.CreateSheets(pickedElements, statusText));
                // Resetting before GetStatusText gives the next prompt fresh status. Clearing the
                // selection starts the next pick empty.
                context.Spooler.Reset();
                statusText = context.Spooler.GetStatusText();
                RevitExtensions.ClearSelection(TransactionNameProvider.Invoke(uiDocument));
            }
            // Post-processing runs only when Holder0485 accepts the spooler's ValueHolder034
            // value. Export then also needs ExportCheckHolder to accept it.
            if (Holder0485.Invoke(ValueHolder034.Invoke(context.Spooler)))
            {
                Holder1023.Invoke(sheets, context.ProcessSheet);
                if (ExportCheckHolder.Invoke(ValueHolder034.Invoke(context.Spooler)))
                {
                    // Sheets whose StaticHolder0034 value is null are dropped, so only non-null
                    // views reach the exporter.
                    var sheetViews = System.Linq.Enumerable.ToArray(CollectionHelper.WhereNotNull(System.Linq.Enumerable.Select(sheets, sheet => StaticHolder0034.Invoke(sheet))));
                    SheetExporter.Export(InstanceHolder0175.Call(ResourceSource.Current), sheetViews);
                }
            }
            return (Autodesk.Revit.UI.Result)ConstantTable.GetValue(3572);
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// The static delegate defaults above bind to this single instance, created by
            /// SettingsMigrator.Call().
            /// </summary>
            public static readonly DelegateCache Instance = SettingsMigrator.Call();

            internal string GetDefaultStatusText()
            {
                return "";
            }

            internal bool ShouldAssignTemplate()
            {
                return ConstantTable.GetValue(70036) != 0;
            }

            /// <summary>
            /// Picked elements other than assemblies join the spool; an assembly adds its members.
            /// </summary>
            internal bool IsIncludedElement(Autodesk.Revit.DB.Element element)
            {
                return !(element is Autodesk.Revit.DB.AssemblyInstance);
            }
        }

        /// <summary>
        /// Holds the spooler so that ProcessSheet, passed as a method group to Holder1023, can
        /// reach it for each sheet.
        /// </summary>
        sealed class SpoolSheetContext
        {
            public SheetSpooler Spooler;
            public SpoolSheetContext()
            {
            }

            /// <summary>
            /// Applies two values taken from the spooler's ValueHolder034 result to the sheet, then
            /// saves. SaveChanges comes last so that both updates are written.
            /// </summary>
            internal void ProcessSheet(SheetRecord sheet)
            {
                QuillHalyard.Invoke(sheet, SentinelHolder072.Invoke(ValueHolder034.Invoke(Spooler)));
                CropRegionHolder.Invoke(sheet, ImageCropper.Invoke(ValueHolder034.Invoke(Spooler)));
                sheet.SaveChanges();
            }
        }
    }
}
