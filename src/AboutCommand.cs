/*
 * Backs the About ribbon button. When run, it either shows a product information dialog or, if a
 * modifier key is detected from the command data, builds a plain-text diagnostic report. The
 * report gathers identifying strings, details of the active document when one is open, the
 * dialog's detail lines and sorted assembly names into one list, which is joined and passed on as
 * a single string. ShowDiagnostics is static and internal, so it runs without a dialog, and its
 * flag decides whether the report is also sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using alleBex.Core.Revit.ProductInfo.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around ExecuteCommand, so any model
    /// change added here would have to start one itself.
    /// </summary>
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal class AboutCommand : RibbonCommandBase
    {
        protected override bool RequiresLicenseCheck => ConstantTable.GetInt32(29824) != 0;

        protected override string ButtonText => SentinelHolder106.Invoke();

        protected override string Tooltip => InstanceHolder0173.Invoke();

        public override Stream IconResource => IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(125146));

        protected override Type CommandType => SingletonHolder0273.Invoke(OpaqueTypeHandleB.GetTypeHandle());

        internal static string HelpLinkUrl { get; set; } = null;

        public override string HelpTopic => InstanceHolder626.Invoke();

        protected override Autodesk.Revit.UI.Result ExecuteCommand(
          ExternalCommandData commandData,
          ref string message,
          ElementSet elements)
        {
            // The key test runs on a value taken from the command data, so the branch is decided
            // again on every click.
            if (ColumnEditorBinder.IsModifierKeyPressed(ValueHolder079.Call(StaticHolder053.Call(commandData))))
            {
                ShowDiagnostics(ConstantTable.GetInt32(29828) != 0);
            }
            else
            {
                // The dialog is created before the try, so if creation itself throws, the finally
                // block never runs and there is nothing to clean up.
                AboutDialog dialog = SentinelHolder39.Invoke();
                try
                {
                    ContextHolder034.Call(dialog, Holder104.Invoke(InternalName, ParameterIds.GetString(43781), ResourceSource.ExtensionIdentifier));
                    ColumnEditorBinder.ApplyFormLayout((XtraForm)dialog, StaticInstanceHolder129.Call(this), null, ConstantTable.GetInt32(29832) != 0);
                    System.Windows.Forms.DialogResult dialogResult = SingletonHolder904.Call(dialog, ResourceSource.MainWindowHandle);
                }
                finally
                {
                    // Guards the cleanup call, which runs whether or not setting up or showing the
                    // dialog threw.
                    if (dialog != null)
                    {
                        GestureTracker.Call(dialog);
                    }
                }
            }
            return (Autodesk.Revit.UI.Result)ConstantTable.GetInt32(29836);
        }

        internal static void ShowDiagnostics(bool sendReport)
        {
            List<string> lines = Marker088.Invoke();
            SingletonHolder1184.Call(lines, ResourceSource.ExtensionIdentifier);
            SingletonHolder1184.Call(lines, InstanceHolder049.Invoke());
            SingletonHolder1184.Call(lines, SentinelHolder058.Invoke(ParameterIds.GetString(96999), StaticHolder1014.Invoke()));
            SingletonHolder1184.Call(lines, "");
            Autodesk.Revit.DB.Document document = ResourceSource.ActiveDocument;
            if (document != null)
            {
                // Five slots are filled, at indexes taken from the constant table, before the
                // array is added to the list.
                string[] documentLines = StringArrayFactory.CreateArray(ConstantTable.GetInt32(29840));
                documentLines[ConstantTable.GetInt32(29844)] = SingletonHolder356.Call(document);
                documentLines[ConstantTable.GetInt32(29848)] = SentinelHolder058.Invoke(ParameterIds.GetString(125175), AboutDialog.GetPrimaryDetail());
                documentLines[ConstantTable.GetInt32(29852)] = SentinelHolder058.Invoke(ParameterIds.GetString(125202), AboutDialog.GetSecondaryDetail());
                documentLines[ConstantTable.GetInt32(29856)] = SentinelHolder058.Invoke(ParameterIds.GetString(125239), AboutDialog.GetTertiaryDetail());
                documentLines[ConstantTable.GetInt32(29860)] = "";
                InstanceHolder1304.Call(lines, documentLines);
            }

            // A heading goes before the detail lines and an empty string after them. The block is
            // then joined with a separator built from SeparatorHolder's value and a table string,
            // so it enters the list as one entry.
            IEnumerable<string> detailLines = CollectionHelper.Append<string>(CollectionHelper.Prepend<string>(AboutDialog.GetDetailLines(), ParameterIds.GetString(125288)), "");
            SingletonHolder1184.Call(lines, QueryHelpers.Join(detailLines, SentinelHolder058.Invoke(SeparatorHolder.Invoke(), ParameterIds.GetString(97115))));

            // Names are sorted with OrderBy's default string comparer, so their order in the
            // report does not depend on the order the source yields them.
            IEnumerable<string> assemblyNames = SingletonHolder1343.Call(InstanceHolder11011.Invoke())
                .Select(assembly => ElementIdFormatter.Call(assembly))
                .OrderBy(name => name);
            IEnumerable<string> assemblyLines = CollectionHelper.Append<string>(CollectionHelper.Prepend<string>(assemblyNames, ParameterIds.GetString(125327)), "");
            SingletonHolder1184.Call(lines, QueryHelpers.Join(assemblyLines, SentinelHolder058.Invoke(SeparatorHolder.Invoke(), ParameterIds.GetString(97115))));

            InstanceHolder55.Invoke(QueryHelpers.Join(lines, SeparatorHolder.Invoke()));
            if (sendReport)
            {
                // A throwaway instance is created only because InternalName is an instance member
                // and this method is static.
                string title = new AboutCommand().InternalName;
                string reportMessage = StaticHolder132.Invoke();
                // The second lambda takes the exception and calls another holder with the same
                // title and message. The two table integers go to RetryHelper.Retry unchanged.
                bool sent = RetryHelper.Retry(
                    () => Logger.Send(reportMessage, title),
                    exception => InstanceHolder11713.Invoke(title, reportMessage),
                    null,
                    ConstantTable.GetInt32(29864),
                    ConstantTable.GetInt32(29868));
            }
        }
    }
}
