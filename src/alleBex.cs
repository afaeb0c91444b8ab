/*
 * Defines two Revit ribbon commands: one writes the configurations stored in a document out to
 * JSON files under a folder the user picks, and the other shows a dialog and resets each category
 * of user settings the user ticks. ExportConfigurations asks for a base folder, builds a target
 * path from it, and pairs each configuration with a path through ExportContext. It runs a step on
 * every distinct path and aborts with an error log if that step throws. Only then does it
 * serialize all configurations through the cached ExportHandlers delegates. Both commands dispose
 * the dialogs they create in finally blocks.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.UI;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Represents the settings export command.
    /// </summary>
    /// <remarks>
    /// This command is used to export the configurations stored in a document to a folder of your choosing.
    /// </remarks>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ExportConfigurationsCommand : RibbonCommandBase
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this command; it is read and written
        /// only through HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        /// <summary>
        /// Static dialog factory shared by all instances, exposed for replacement through
        /// GetNewDialog.
        /// </summary>
        private static Func<ValidatedForm> getNewDialog;

        /// <summary>
        /// Like the other flags here, the value comes from a looked-up integer, and any nonzero
        /// value means true.
        /// </summary>
        protected override bool RequiresLicenseCheck
        {
            get
            {
                var result = ConstantTable.GetInt32(14516) != 0;
                return result;
            }
        }

        protected override string ButtonText
        {
            get
            {
                var text = AlderHolder.Call();
                return text;
            }
        }

        protected override string Tooltip
        {
            get
            {
                var text = InstanceHolder0104.Call();
                return text;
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
                var text = Holder0914.Call();
                return text;
            }
        }

        public override Stream IconResource
        {
            get
            {
                Stream stream = IconLoader.GetResourceStream(SingletonHolder343.Call(), ParameterIds.GetString(68577));
                return stream;
            }
        }

        protected override bool UsesTransactionGroup
        {
            get
            {
                var result = ConstantTable.GetInt32(14520) != 0;
                return result;
            }
        }

        /// <summary>
        /// Resolves the reported Type from a type handle at run time, not with a typeof expression.
        /// </summary>
        protected override Type CommandType
        {
            get
            {
                var result = SingletonHolder0273.Call(OpaqueTypeHandleB.GetTypeHandle());
                return result;
            }
        }

        internal static Func<ValidatedForm> GetNewDialog
        {
            get
            {
                return getNewDialog;
            }

            set
            {
                getNewDialog = value;
            }
        }

        /// <summary>
        /// Shows the dialog modally against the owner window. The Result returned comes from a
        /// fixed table value and does not depend on how the dialog was closed.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ValidatedForm dialog = SentinelHolder018.Invoke(SingletonHolder552.Call());
            try
            {
                ContextHolder034.Invoke(dialog, InternalName);
                ColumnEditorBinder.ApplyFormLayout(dialog, this, ConstantTable.GetInt32(14524) != 0);
                DialogResult dialogResult = SingletonHolder904.Invoke(dialog, ResourceSource.OwnerWindow);
                var result = (Result)ConstantTable.GetInt32(14528);
                return result;
            }
            finally
            {
                // Running in finally, this disposes the dialog even when naming, layout or showing
                // throws.
                if (dialog != null)
                {
                    GestureTracker.Dispose(dialog);
                }
            }
        }

        /// <summary>
        /// Everything happens in order: choose the folder, build the entries, run the per-folder
        /// step, then write. A failure in the per-folder step stops the method before any file is
        /// written.
        /// </summary>
        public static void ExportConfigurations(IWin32Window owner, Document document)
        {
            var context = new ExportContext();
            // TargetFolder is replaced only after the folder dialog returns the expected result;
            // if it does not, the method returns before the context is used.
            context.TargetFolder = "";
            XtraFolderBrowserDialog folderDialog = InstanceHolder055.Call();
            DialogTextSetter.Invoke(folderDialog, CrashHandler.Call());
            SentinelHolder80.Invoke(folderDialog, FolderPathProvider.Call((Environment.SpecialFolder)ConstantTable.GetInt32(14532)));
            XtraFolderBrowserDialog dialog = ColumnEditorBinder.ConfigureDialog<XtraFolderBrowserDialog>(folderDialog, StaticHolder016.Call(), StringHolder.Text);
            try
            {
                // Any other dialog result, such as a cancel, ends the export with nothing written
                // and nothing logged.
                if ((int)Holder1127.Invoke(dialog, owner) != ConstantTable.GetInt32(14536))
                {
                    return;
                }

                string selectedPath = StaticHolder0223.Invoke(dialog);
                string format = ParameterIds.GetString(68636);
                // Four slots of this array are filled and then formatted into a name that
                // SingletonHolder864 combines with the selected path to give TargetFolder.
                object[] arguments = ObjectArrayFactory.CreateArray(ConstantTable.GetInt32(14540));
                arguments[ConstantTable.GetInt32(14544)] = IronLedger.Invoke(ResourceSource.Context, ParameterIds.GetString(4653), "");
                arguments[ConstantTable.GetInt32(14548)] = Holder085.Call();
                arguments[ConstantTable.GetInt32(14552)] = InstanceHolder305.Call();
                arguments[ConstantTable.GetInt32(14556)] = Holder0897.Call();
                context.TargetFolder = SingletonHolder864.Call(selectedPath, GarnetStore.Call(format, arguments));
            }
            finally
            {
                // The folder browser is disposed before any export work begins, including when
                // building the target path throws.
                if (dialog != null)
                {
                    GestureTracker.Dispose(dialog);
                }
            }

            // ToArray materializes the entries so each configuration's path is computed once, and
            // the same array drives both the folder loop and the writing step.
            ValueTuple<ConfigurationDataBase, string>[] entries = DocumentStorageExtensions.GetConfigurations(document).Select(new Func<ConfigurationDataBase, ValueTuple<ConfigurationDataBase, string>>(context.CreateExportEntry)).ToArray();
            // Distinct means each path gets the folder step once, even when many configurations
            // share it; the selector delegate is created on first use and cached in a static
            // field.
            IEnumerator<string> folders = StaticHolder0593.Invoke(Enumerable.Distinct<string>(Enumerable.Select<ValueTuple<ConfigurationDataBase, string>, string>(entries, ExportHandlers.fileNameSelector ?? (ExportHandlers.fileNameSelector = new Func<ValueTuple<ConfigurationDataBase, string>, string>(ExportHandlers.Instance.GetFileName)))));
            try
            {
                // The enumerator is advanced by hand, and the finally below disposes it on normal
                // exit and on the early return from the catch.
                while (InstanceHolder0193.Invoke(folders))
                {
                    string folder = Holder0564.Invoke(folders);
                    try
                    {
                        SelfHolder96.Call(folder);
                    }
                    catch (Exception ex)
                    {
                        string[] parts = StringArrayFactory.CreateArray(ConstantTable.GetInt32(14560));
                        parts[ConstantTable.GetInt32(14564)] = Token031.Call();
                        parts[ConstantTable.GetInt32(14568)] = ParameterIds.GetString(4664);
                        parts[ConstantTable.GetInt32(14572)] = folder;
                        parts[ConstantTable.GetInt32(14576)] = ParameterIds.GetString(4084);
                        parts[ConstantTable.GetInt32(14580)] = InstanceHolder1040.Invoke(ex);
                        Logger.Error(Slot077.Call(parts), StringHolder.Text);
                        return;
                    }
                }
            }
            finally
            {
                if (folders != null)
                {
                    GestureTracker.Dispose(folders);
                }
            }

            // Writes every entry through a delegate cached like the selector above. There is no
            // catch here, so an exception from serialization reaches the caller and skips the info
            // log.
            QueryHelpers.ForEach<ValueTuple<ConfigurationDataBase, string>>(entries, ExportHandlers.configWriter ?? (ExportHandlers.configWriter = new Action<ValueTuple<ConfigurationDataBase, string>>(ExportHandlers.Instance.WriteConfiguration)));
            // The success log names the target folder computed after the dialog.
            Logger.Info(Holder104.Call(SelfHolder84.Call(), ParameterIds.GetString(4664), context.TargetFolder), StringHolder.Text);
        }

        /// <summary>
        /// Holds the lazily created delegates used by ExportConfigurations, plus the single
        /// Instance whose methods they wrap.
        /// </summary>
        [Serializable]
        internal sealed class ExportHandlers
        {
            public static Func<ValueTuple<ConfigurationDataBase, string>, string> fileNameSelector;

            public static Action<ValueTuple<ConfigurationDataBase, string>> configWriter;

            public static readonly ExportHandlers Instance = StateHolder01.Call();

            /// <summary>
            /// Returns the path half of the entry; ExportConfigurations uses it as the key for the
            /// distinct-folder step.
            /// </summary>
            internal string GetFileName(ValueTuple<ConfigurationDataBase, string> entry)
            {
                return entry.Item2;
            }

            /// <summary>
            /// Serializes the configuration to a path built from the entry's path and a value
            /// derived from that same configuration.
            /// </summary>
            internal void WriteConfiguration(ValueTuple<ConfigurationDataBase, string> entry)
            {
                JsonHelper.Serialize(entry.Item1, SingletonHolder864.Call(entry.Item2, GridLayout2.Invoke(entry.Item1)));
            }
        }

        /// <summary>
        /// Carries TargetFolder into CreateExportEntry, which is passed as the Select delegate, so
        /// every entry sees the path set after the dialog.
        /// </summary>
        private sealed class ExportContext
        {
            public string TargetFolder;

            internal ValueTuple<ConfigurationDataBase, string> CreateExportEntry(ConfigurationDataBase configuration)
            {
                // A test on the configuration picks which of two values is combined with
                // TargetFolder, so configurations can land in one of two locations.
                var result = new ValueTuple<ConfigurationDataBase, string>(configuration, SingletonHolder864.Call(TargetFolder, SingletonHolder1072.Invoke(configuration) ? Holder1052.Call() : SelfHolder118.Call()));
                return result;
            }
        }
    }

    /// <summary>
    /// Represents the settings reset command.
    /// </summary>
    /// <remarks>
    /// This command is used to reset alleBex's personalization settings to their default values.
    /// </remarks>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class UserSettingsCommand : RibbonCommandBase
    {
        /// <summary>
        /// Separate from the export command's field of the same name; each command keeps its own
        /// value.
        /// </summary>
        private static string helpLinkUrl;

        protected override bool RequiresLicenseCheck
        {
            get
            {
                var result = ConstantTable.GetInt32(14584) != 0;
                return result;
            }
        }

        protected override string ButtonText
        {
            get
            {
                // A new ExportConfigurationsCommand is created on every read just to take its
                // InternalName for the button text.
                var text = InstanceHolder586.Call(StaticHolder0124.Call(), new ExportConfigurationsCommand().InternalName);
                return text;
            }
        }

        protected override string Tooltip
        {
            get
            {
                var text = InstanceHolder586.Call(ILocaleMap.Call(), ResourceSource.Context);
                return text;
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
                var text = SingletonHolder37.Call();
                return text;
            }
        }

        public override Stream IconResource
        {
            get
            {
                Stream stream = IconLoader.GetResourceStream(SingletonHolder343.Call(), ParameterIds.GetString(68701));
                return stream;
            }
        }

        protected override Type CommandType
        {
            get
            {
                var result = SingletonHolder0273.Call(OpaqueTypeHandleB.GetTypeHandle());
                return result;
            }
        }

        protected override bool UsesTransactionGroup
        {
            get
            {
                var result = ConstantTable.GetInt32(14588) != 0;
                return result;
            }
        }

        /// <summary>
        /// Each ticked option in the dialog is handled on its own, in a fixed order. flag starts
        /// from a table value and is set again only after the machine settings reset, and it
        /// controls whether the final notification is shown.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            bool flag = (byte)ConstantTable.GetInt32(14592) != 0;
            ResetUserSettings dialog = InstanceHolder954.Call();
            try
            {
                ContextHolder034.Invoke(dialog, InternalName);
                // The size read before the stored layout is applied is passed back to the dialog
                // afterwards.
                Size size = FormSizeReader.Invoke(dialog);
                ColumnEditorBinder.ApplyFormLayout(dialog, this, ConstantTable.GetInt32(14596) != 0);
                Holder1139.Invoke(dialog, size);
                // Any other dialog result returns a separate Result before any setting is touched.
                if ((int)SingletonHolder904.Invoke(dialog, ResourceSource.OwnerWindow) != ConstantTable.GetInt32(14600))
                {
                    var cancelled = (Result)ConstantTable.GetInt32(14604);
                    return cancelled;
                }

                if (StaticHolder0083.Invoke(dialog.MachineSettingsCheckEdit))
                {
                    if (CallSiteCache.GlobalSettingsCallSite == null)
                    {
                        // The dynamic call site that converts to GlobalUserSettingsDataBase is
                        // built on first use and kept in CallSiteCache, so later executions reuse
                        // it.
                        CallSiteCache.GlobalSettingsCallSite = CallSiteFactory.Call(InstanceHolder567.Call((CSharpBinderFlags)ConstantTable.GetInt32(14608), SingletonHolder0273.Call(GlobalUserSettingsDataBaseTypeHandle.GetTypeHandle()), SingletonHolder0273.Call(OpaqueTypeHandleC.GetTypeHandle())));
                    }

                    IMenuProvider.Call(InstanceHolder079.Invoke(CallSiteCache.GlobalSettingsCallSite.Target, CallSiteCache.GlobalSettingsCallSite, InstanceHolder475.Call(JadeRegistry.Invoke(StaticHolder1293.Call()))));
                    flag = (byte)ConstantTable.GetInt32(14612) != 0;
                }

                // One out variable is shared by both TryDelete calls below.
                string path;
                if (StaticHolder0083.Invoke(dialog.WindowPositionCheckEdit))
                {
                    // Deletes the stored entry under the key that ColumnEditorBinder uses for form
                    // layouts.
                    bool removed = FamilyLoadGuard.TryDelete(ColumnEditorBinder.ConfigurationKey, out path);
                }

                if (StaticHolder0083.Invoke(dialog.GridStatesCheckEdit))
                {
                    // Besides deleting the stored grid states, the collection returned by
                    // StaticHolder0314 is cleared too.
                    FamilyLoadGuard.TryDelete(GridStateStore.StorageKey, out path);
                    StaticHolder0314.Call().Clear();
                }

                if (StaticHolder0083.Invoke(dialog.ResetThemeCheckEdit))
                {
                    // ThemeName is assigned first because SetSkin is then passed that same
                    // property.
                    ApplicationBase.ThemeName = ParameterIds.GetString(5265);
                    ApplicationBase.SkinHostForm.SetSkin(ApplicationBase.ThemeName);
                }

                if (StaticHolder0083.Invoke(dialog.SuppressedMessagesCheckEdit))
                {
                    // Stores an empty array, leaving no message marked as suppressed.
                    ConflictResolver.Invoke(InstanceHolder573.Invoke(StaticHolder1293.Call()), Array.Empty<SuppressibleDialogMessage>());
                }

                if (flag)
                {
                    // Shown only when flag is true, which in the code above depends on the table
                    // values and on whether the machine settings option was ticked.
                    Logger.Notify(SingletonHolder137.Call(), StateHolder81.Call());
                }

                var result = (Result)ConstantTable.GetInt32(14616);
                return result;
            }
            finally
            {
                if (dialog != null)
                {
                    // Disposes the reset dialog on every path out of the method, including the
                    // early cancel return.
                    GestureTracker.Dispose(dialog);
                }
            }
        }

        /// <summary>
        /// Static storage for the dynamic call site, so the binder is set up once rather than on
        /// each reset.
        /// </summary>
        private static class CallSiteCache
        {
            public static CallSite<Func<CallSite, object, GlobalUserSettingsDataBase>> GlobalSettingsCallSite;
        }
    }
}
