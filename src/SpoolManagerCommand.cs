/*
 * A ribbon command that shows a spool warning, builds a form, applies a layout to it and shows it
 * with the Revit main window handle, then passes the form to a cleanup call.
 */
using System;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command, so any model
    /// change must start its own.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal class SpoolManagerCommand : RibbonCommandBase
    {

        #region Public Properties

        protected override string ButtonText => ValueHolder102.Call();

        protected override string Tooltip => Sentinel013.Call();

        internal static string HelpLinkUrl { get; set; }

        public override string HelpTopic => SharedHolder60.Call();

        public override System.IO.Stream IconResource
        {
            get
            {
                return IconLoader.LoadPngImageStreamFromResource(SingletonHolder343.Call(), ParameterIds.GetString(22723));
            }
        }

        /// <summary>
        /// The result reported on failure is read from the constant table.
        /// </summary>
        protected override Result FailureResult => (Result)ConstantTable.Get(4080);

        #endregion


        #region delegates

        /// <summary>
        /// Static and settable, so one assignment serves every instance of the command.
        /// </summary>
        internal static Func<object> GetSpoolManagerForm { get; set; }

        internal static Func<System.Windows.Forms.DialogResult> OpenSpoolConfiguration { get; set; }

        #endregion


        #region RibbonCommandBase Members

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            SpoolSheetManager.ShowSpoolWarning();

            ValidatedForm spoolManagerForm = TagStyleCaster.CastToTagStyle(ViewNavigator.Invoke(StaticHolder057.Call()));

            try
            {
                // The cast throws if the form is not an XtraForm, and the finally block still runs
                // in that case.
                ColumnEditorBinder.ApplyFormLayout(
                    (DevExpress.XtraEditors.XtraForm)spoolManagerForm, this,
                    ConstantTable.Get(4084) != 0);

                var spoolManagerFormDialogResult = SingletonHolder904.Invoke(spoolManagerForm, ResourceSource.MainWindowHandle);

                // The returned result is read from the constant table, not from the dialog result.
                return (Result)ConstantTable.Get(4088);
            }
            finally
            {
                // The cleanup call runs on both a normal return and an exception, and is skipped
                // when no form was produced.
                if (spoolManagerForm != null)
                {
                    GestureTracker.Invoke(spoolManagerForm);
                }
            }
        }

        #endregion
    }
}
