/*
 * Shows DevExpress open and save file dialogs and creates spreadsheet sessions. A chosen path goes
 * from ShowFileDialog to SaveSpreadsheet or OpenSpreadsheet, which return the session, workbook
 * and sheet as out values for the caller to pass to CloseSpreadsheet later. GetFieldCounts maps a
 * sheet's header map onto the field names of a type. GetFileNames and PromptFileSelection list a
 * directory and let the user pick a file from a combo box inside an input box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SpreadsheetDialogs
    {
        public static bool ShowFileDialog<TDialog>(Control owner, string title, out string fileName) where TDialog : DevExpress.XtraEditors.FileDialogBase, new()
        {
            fileName = null;
            // The last argument joins a first piece with a second piece chosen by a test of
            // typeof(TDialog) against the type from SaveFileDialogTypeHandleProvider; when that
            // test fails the second piece is empty. ParameterIds.GetString(4061) is also the
            // string PromptFileSelection appends to a chosen name.
            TDialog dialog = ColumnEditorBinder.ConfigureDialog<TDialog>(new TDialog(), title, SentinelHolder058.Invoke(InstanceHolder12015.Invoke(OrielBracket.Invoke(), Marker054.Invoke(), ParameterIds.GetString(4061)), InstanceHolder0916.Invoke(SingletonHolder0273.Invoke(typeof(TDialog).TypeHandle), SingletonHolder0273.Invoke(SaveFileDialogTypeHandleProvider.GetTypeHandle())) ? SentinelHolder058.Invoke(ParameterIds.GetString(4072), InstanceHolder12015.Invoke(OrielBracket.Invoke(), Holder1228.Invoke(), ParameterIds.GetString(4075))) : ""));
            try
            {
                // The dialog result is compared with a table constant; on any other result
                // fileName stays null.
                if ((int)Holder1127.Call(dialog, owner) != ConstantTable.GetInt(944))
                {
                    return ConstantTable.GetInt(948) != 0;
                }
                fileName = StaticHolder1223.Call(dialog);
                return ConstantTable.GetInt(952) != 0;
            }
            finally
            {
                // The finally block also runs when showing the dialog throws, so
                // GestureTracker.Call still gets the dialog on every exit.
                if (dialog != null)
                {
                    GestureTracker.Call(dialog);
                }
            }
        }

        public static ObjectSession CreateSpreadsheetHost()
        {
            try
            {
                ObjectSession session = new ObjectSession();
                // CloseSpreadsheet sets OwnsTarget again when a caller keeps the session instead
                // of releasing it.
                session.OwnsTarget = ConstantTable.GetInt(956) != 0;
                return session;
            }
            catch (Exception e)
            {
                // Any failure while building the session is rethrown as the exception from
                // StaticHolder086, whose text includes InstanceHolder1040's value for the original
                // exception.
                throw StaticHolder086.Invoke(Holder104.Invoke(IUserDirectory.Invoke(), ParameterIds.GetString(4084), InstanceHolder1040.Call(e)));
            }
        }

        public static bool SaveSpreadsheetWithDialog(Control owner, string title, out ObjectSession session, out ChildEntry workbook, out LateBoundObject sheet)
        {
            session = null;
            workbook = null;
            sheet = null;
            // When the dialog is not confirmed, all three out values stay null and no session is
            // created.
            if (ShowFileDialog<DevExpress.XtraEditors.XtraSaveFileDialog>(owner, title, out string fileName))
            {
                return SaveSpreadsheet(fileName, out session, out workbook, out sheet);
            }
            return ConstantTable.GetInt(960) != 0;
        }

        public static bool SaveSpreadsheet(string fileName, out ObjectSession session, out ChildEntry workbook, out LateBoundObject sheet)
        {
            // The outputs are cleared first, but each is assigned as soon as it is made; after a
            // failure, session and workbook may still hold objects the caller has to pass to
            // CloseSpreadsheet.
            session = null;
            workbook = null;
            sheet = null;
            try
            {
                session = CreateSpreadsheetHost();
                workbook = session.AddEntry();
                // The sheet is requested with an empty name and null arguments on the new
                // workbook.
                sheet = workbook.GetOrAddChild("", null, null, ConstantTable.GetInt(964) != 0);
                // The new workbook is saved at once, in a format taken from the constant table, so
                // the file exists before anything is written to the sheet.
                workbook.SaveAs(fileName, (SpreadsheetFormats.SaveFormat)ConstantTable.GetInt(968), "");
                return ConstantTable.GetInt(972) != 0;
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown; the method then returns the constant
                // below.
                Logger.Log(InstanceHolder1040.Call(exception), StringHolder.Text);
            }
            return ConstantTable.GetInt(976) != 0;
        }

        public static bool OpenSpreadsheetWithDialog(Control owner, string title, out ObjectSession session, out ChildEntry workbook, out LateBoundObject sheet)
        {
            session = null;
            workbook = null;
            sheet = null;
            if (ShowFileDialog<DevExpress.XtraEditors.XtraOpenFileDialog>(owner, title, out string fileName))
            {
                return OpenSpreadsheet(fileName, out session, out workbook, out sheet);
            }
            return ConstantTable.GetInt(980) != 0;
        }

        public static bool OpenSpreadsheet(string fileName, out ObjectSession session, out ChildEntry workbook, out LateBoundObject sheet)
        {
            session = null;
            workbook = null;
            sheet = null;
            try
            {
                session = CreateSpreadsheetHost();
                // The workbook entry is looked up by fileName or added if absent.
                workbook = session.FindOrAddEntry(fileName, "");
                sheet = workbook.WrapObject(ConstantTable.GetInt(984));
                return ConstantTable.GetInt(988) != 0;
            }
            catch (Exception exception)
            {
                Logger.Log(InstanceHolder1040.Call(exception), StringHolder.Text);
            }
            return ConstantTable.GetInt(992) != 0;
        }

        public static void CloseSpreadsheet(ObjectSession session, ChildEntry workbook, bool release)
        {
            // With release set, the workbook is closed before its session is released. Without it,
            // the workbook is left open and only the session's OwnsTarget is reset. Null arguments
            // are skipped in both cases.
            if (release)
            {
                workbook?.Close();
                if (session != null)
                {
                    session.Release();
                }
            }
            else if (session != null)
            {
                session.OwnsTarget = ConstantTable.GetInt(996) != 0;
            }
        }

        public static Dictionary<string, int> GetFieldCounts<TFields>(this LateBoundObject sheet, bool throwOnMissing = false)
        {
            return sheet.GetFieldCounts(SingletonHolder0273.Invoke(typeof(TFields).TypeHandle), throwOnMissing);
        }

        public static Dictionary<string, int> GetFieldCounts(this LateBoundObject sheet, Type fieldsType, bool throwOnMissing = false)
        {
            // Each field that Holder01 returns for fieldsType is turned into a string through
            // ValueHolder118 and StringCaster2.
            string[] fieldNames = Holder01.Call(fieldsType).Select((FieldInfo field) => StringCaster2.Cast(ValueHolder118.Call(field))).ToArray();
            // A header entry is kept when any field name passes ContainsInvariant against the
            // value SingletonHolder1158 reads from the entry. Its key becomes the first such name
            // in field order, so if names A and then B both match one header, the key is A. If two
            // headers resolve to the same name, ToDictionary throws ArgumentException.
            Dictionary<string, int> fieldCounts = sheet.GetHeaderMap(ConstantTable.GetInt(1000), ConstantTable.GetInt(1004) != 0, ConstantTable.GetInt(1008) != 0).Where((KeyValuePair<string, int> entry) => fieldNames.Any((string name) => StringExtensions.ContainsInvariant(name, SingletonHolder1158.Invoke(ref entry)))).ToDictionary((KeyValuePair<string, int> entry) => fieldNames.First((string name) => StringExtensions.ContainsInvariant(name, SingletonHolder1158.Invoke(ref entry))), (KeyValuePair<string, int> entry) => CookieJar.Invoke(ref entry));
            if (throwOnMissing)
            {
                // Field names whose ViewLegendWriter check against fieldCounts equals the table
                // constant are collected for the error.
                string[] enumeratedValues = fieldNames.Where((string name) => (ViewLegendWriter.Call(fieldCounts, name) ? 1 : 0) == ConstantTable.GetInt(69172)).ToArray();
                if (enumeratedValues.Any())
                {
                    // The collected names are sorted with the default string comparer before
                    // joining, so the message lists them in a stable order.
                    throw SingletonHolder832.Invoke(SentinelHolder058.Invoke(SingletonHolder45.Invoke(), QueryHelpers.Join(enumeratedValues.OrderBy(name => name)), ParameterIds.GetString(4089)));
                }
            }
            return fieldCounts;
        }

        public static string[] GetFileNames(string directory)
        {
            // A directory that fails the InstanceHolder1267 test yields an empty array rather than
            // an exception.
            if (!InstanceHolder1267.Invoke(directory))
            {
                return Array.Empty<string>();
            }
            // Directory parts are removed before the Holder1189 filter, so the test only sees bare
            // file names.
            return PaleMarker.Invoke(directory, ParameterIds.GetString(4094)).Select(Path.GetFileName).Where((string name) => (Holder1189.Call(name, ParameterIds.GetString(171922)) ? 1 : 0) == ConstantTable.GetInt(69164)).ToArray();
        }

        public static string PromptFileSelection(Form owner, string directory, string prompt, string caption, bool allowTyping)
        {
            string[] array = GetFileNames(directory);
            // The first listed file is the default answer; with no files the default is null.
            DevExpress.XtraEditors.XtraInputBoxArgs inputArgs = SingletonHolder1247.Invoke(owner, prompt, caption, array.FirstOrDefault());
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit = InstanceHolder818.Invoke();
            Holder006.Call(ComboBoxItemsAccessor.Call(InstanceHolder962.Call(comboBoxEdit)), array);
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxProperties = InstanceHolder962.Call(comboBoxEdit);
            int editStyle;
            // allowTyping picks between two editor styles from the constant table.
            if (!allowTyping)
            {
                editStyle = ConstantTable.GetInt(1012);
            }
            else
            {
                editStyle = ConstantTable.GetInt(1016);
            }
            FileWatcher3.Call(comboBoxProperties, (DevExpress.XtraEditors.Controls.TextEditStyles)editStyle);
            InstanceHolder044.Call(inputArgs, comboBoxEdit);
            InputBoxShowingBinder.Call(inputArgs, delegate (object sender, DevExpress.XtraEditors.XtraMessageShowingArgs showingArgs)
            {
                // The form layout is applied when the input box is about to show, through the
                // showing event.
                ColumnEditorBinder.ApplyFormLayout((DevExpress.XtraEditors.XtraForm)RevisionTracker.Call(showingArgs), InstanceHolder1192.Invoke(), null, ConstantTable.GetInt(69168) != 0);
            });
            string text = StringCaster2.Cast(SingletonHolder313.Invoke(inputArgs));
            // A null answer is returned unchanged; any other answer is joined to the directory.
            if (text != null)
            {
                text = SingletonHolder864.Invoke(directory, text);
                // When the check against ParameterIds.GetString(4061), using a comparison mode
                // from the constant table, fails, that string is appended, so a chosen name "a"
                // becomes "a" followed by that string.
                if (!StaticInstanceHolder004.Call(text, ParameterIds.GetString(4061), (StringComparison)ConstantTable.GetInt(1020)))
                {
                    text = SentinelHolder058.Invoke(text, ParameterIds.GetString(4061));
                }
            }
            return text;
        }
    }
}
