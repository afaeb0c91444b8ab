/*
 * Loads and saves add-in configuration objects as JSON text in Revit extensible storage on a
 * document, keyed by a GUID and a name derived from each configuration object. A private helper
 * derives that key pair, and every storage read or write calls it first so that readers and
 * writers agree on where the data lives. Loading tries the document first, then a file on disk,
 * then one more source, and writes whatever it finds back into the document. The form method loads
 * a configuration, shows it in a dialog, and saves edits through the same store path.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class DocumentStorageExtensions
    {
        /// <summary>
        /// Both outputs start from values read off the configuration object. When the check at the
        /// next step passes, the name is rewritten and the GUID is replaced by one built from text
        /// derived from the original GUID and the new name. Data stored under one key pair is not
        /// found under another, so changing this derivation hides earlier stored configurations.
        /// </summary>
        static void UpdateConfigFileAndConfigurationDataBase(this ConfigurationDataBase configurationDataBase, out Guid configurationGUID, out string assemblyFileName)
        {
            configurationGUID = InstanceHolder1062.Invoke(configurationDataBase);
            assemblyFileName = InstanceHolder0094.Invoke(configurationDataBase);
            if (SingletonHolder1072.Invoke(configurationDataBase))
            {
                // Characters that fail the per-character test are swapped for one fixed character
                // before the array becomes a string.
                char[] tags = ObjectHolder009.Invoke().Select(c => SentinelHolder67.Invoke(c) ? c : (char)ConstantTable.Get(69180)).ToArray();
                assemblyFileName = Holder104.Invoke(assemblyFileName, ParameterIds.GetString(4107), ResourceTextSource.Invoke(StringFactory.Invoke(tags)));
                assemblyFileName = StaticHolder1145.Invoke(assemblyFileName, ConstantTable.Get(1032), Token057.Invoke(SentinelHolder110.Invoke(assemblyFileName), ConstantTable.Get(1036)));
                var _GUID = configurationGUID;
                // Each element of the encrypted result is formatted with the same format string
                // and joined with no separator. The next line edits that text before parsing it,
                // and new Guid(string) throws FormatException unless the edited text has a valid
                // GUID form.
                string line = QueryHelpers.Join(StringExtensions.EncryptAes(SentinelHolder058.Invoke(_GUID.ToString(), assemblyFileName), "", "").Select(c => InstanceHolder586.Invoke(ParameterIds.GetString(237284), SharedHolder392.Invoke(c))), "");
                configurationGUID = new Guid(StaticHolder1145.Invoke(line, ConstantTable.Get(1040), ConstantTable.Get(1044)));
            }
        }

        /// <summary>
        /// Only the derived GUID is used to find the DataStorage element. The derived name is
        /// discarded here.
        /// </summary>
        public static DataStorage GetDataStorage(this ConfigurationDataBase configurationDataBase, Document document)
        {
            UpdateConfigFileAndConfigurationDataBase(configurationDataBase, out Guid configurationGUID, out string assemblyFileName);
            return ExtensibleStorageHelper.FindDataStorage(document, configurationGUID);
        }

        /// <summary>
        /// A fresh T supplies the type and key for the lookup. The result is cast back to T, so
        /// whatever the loader returns must be a T or the cast throws.
        /// </summary>
        public static T GetConfiguration<T>(this Document document) where T : ConfigurationDataBase, new()
        {
            return (T)GetConfiguration(document, new T());
        }

        static ConfigurationDataBase GetConfiguration(this Document document, ConfigurationDataBase configurationDataBase)
        {
            var _Type = JadeRegistry.Invoke(configurationDataBase);
            UpdateConfigFileAndConfigurationDataBase(configurationDataBase, out Guid configurationGUID, out string assemblyFileName);
            // The first source is the string stored in the document under the vendor id, the
            // derived GUID and the derived name.
            ConfigurationDataBase configData = ConfigurationDataCaster.CastToConfigurationDataBase(JsonHelper.Deserialize(ExtensibleStorageHelper.ReadValue<string>(document, ApplicationBase.VendorId, configurationGUID, assemblyFileName), _Type, ConstantTable.Get(1048) != 0, ConstantTable.Get(1052) != 0));
            if (configData == null)
            {
                // The second source is the text for the resolved configuration-file path, and it
                // is tried only when the document gave nothing usable.
                configData = ConfigurationDataCaster.CastToConfigurationDataBase(JsonHelper.Deserialize(ResolveConfigurationPath(configurationDataBase, ConstantTable.Get(1056) != 0), _Type, ConstantTable.Get(1060) != 0, ConstantTable.Get(1064) != 0));
                if (configData == null)
                {
                    // The third source is last. A null result throws inside the try, and the catch
                    // then replaces that exception and any other with one built from message text
                    // and the configuration type, so callers never see the original error.
                    try
                    {
                        configData = ConfigurationDataCaster.CastToConfigurationDataBase(JsonHelper.Deserialize(SharedHolder83.Invoke(configurationDataBase), _Type, ConstantTable.Get(1068) != 0, ConstantTable.Get(1072) != 0));
                        if (configData == null) throw StaticHolder1143.Invoke();
                    }
                    catch
                    {
                        throw InstanceHolder65.Invoke(Holder104.Invoke(ParameterIds.GetString(4110), SingletonHolder394.Invoke(_Type), ParameterIds.GetString(4149)));
                    }
                }
                // A result from a fallback source is written into the document, which opens a
                // transaction. A later call then finds it at the first step.
                StoreConfigurationData(document, configData);
            }
            return configData;
        }

        /// <summary>
        /// Every kind of configuration the add-in defines, as the document holds it; RevitConfiguration
        /// only types the form handler and stores nothing.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<ConfigurationDataBase> GetConfigurations(this Document document)
        {
            // A type qualifies only if it is concrete, is not an open generic, derives from
            // ConfigurationDataBase and has a public parameterless constructor. The Select is
            // lazy, so each enumeration loads every configuration again and may write fallbacks
            // into the document.
            return typeof(ConfigurationDataBase).Assembly.GetTypes()
                .Where(type => type != typeof(RevitConfiguration) && !type.IsAbstract && !type.IsGenericTypeDefinition && typeof(ConfigurationDataBase).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => GetConfiguration(document, (ConfigurationDataBase)Activator.CreateInstance(type)));
        }

        public static T CloneConfiguration<T>(this T configurationDataBase) where T : ConfigurationDataBase, new()
        {
            string path = ResolveConfigurationPath(configurationDataBase, ConstantTable.Get(1076) != 0);
            // The clone comes from deserializing text, taken from the file when the path check
            // passes and otherwise from the object's other source. The document is never read.
            return JsonHelper.Deserialize<T>(StaticHolder01.Invoke(path) ? BadgeVault.Invoke(path) : SharedHolder83.Invoke(configurationDataBase), ConstantTable.Get(1080) != 0, ConstantTable.Get(1084) != 0);
        }

        public static string ResolveConfigurationPath(this ConfigurationDataBase configurationDataBase, bool useDefaultFolder = false)
        {
            // The configured folder is used unless it is empty, in which case the app-data folder
            // is used.
            string path = SingletonHolder864.Invoke(ApplicationBase.ConfigurationFolder.OrIfEmpty(AppDataFolderProvider.Invoke()), GridLayout2.Invoke(configurationDataBase));
            // && binds tighter than ||. The app-data folder is therefore chosen when
            // useDefaultFolder is set, or when the object's flag holds and the check on the first
            // path fails.
            if (useDefaultFolder || SingletonHolder1072.Invoke(configurationDataBase) && !StaticHolder01.Invoke(path))
            {
                path = SingletonHolder864.Invoke(AppDataFolderProvider.Invoke(), GridLayout2.Invoke(configurationDataBase));
            }
            return path;
        }

        public static void WriteConfigurationFile<T>(this T configurationDataBase) where T : ConfigurationDataBase, new()
        {
            // The folder flag comes from a fresh T, not from the argument, so the path depends
            // only on the type.
            string path = ResolveConfigurationPath(configurationDataBase, SingletonHolder1072.Invoke(new T()));
            string directoryName = IPluginLoader.Invoke(path);

            if (!InstanceHolder1267.Invoke(directoryName))
            {
                SelfHolder96.Invoke(directoryName);
            }
            // The folder is created first when its check fails. A null argument writes the text
            // taken from a new T.
            CalmKiln.Invoke(path, configurationDataBase != null ? configurationDataBase.Instance : SharedHolder83.Invoke(new T()));
        }

        public static void StoreConfigurationData(this Document document, ConfigurationDataBase configurationDataBase)
        {
            UpdateConfigFileAndConfigurationDataBase(configurationDataBase, out Guid configurationGUID, out string assemblyFileName);
            // The Instance string goes into a schema keyed by vendor id, derived GUID and derived
            // name, inside a transaction named from the configuration type. It must match the key
            // that GetConfiguration reads.
            RevitExtensions.RunInTransaction(document, InstanceHolder586.Invoke(SelfHolder105.Invoke(), SingletonHolder394.Invoke(JadeRegistry.Invoke(configurationDataBase))), () =>
                ExtensibleStorageHelper.WriteValue<string>(document, ExtensibleStorageHelper.GetSchema<string>(ApplicationBase.VendorId, configurationGUID, assemblyFileName), assemblyFileName, configurationDataBase.Instance));
        }

        public static DialogResult ShowConfigurationForm<T>(this Document document) where T : ConfigurationDataBase, new()
        {
            var t = GetConfiguration<T>(document);
            ICommandItem schemaBuilder = t.GetSchemaBuilder();
            ValidatedForm dialog = ThirdPartyAsCaster.AsThirdParty(schemaBuilder);
            // A schema builder that can't be turned into a form is an error and not a silent
            // return.
            if (dialog == null) throw InstanceHolder248.Invoke(ParameterIds.GetString(4274));
            ConfigurationFormAction.FromForm(dialog).LoadConfiguration(t);
            Holder57.Invoke(dialog, t.Instance);
            ConfigurationFormModel<T> host = schemaBuilder as ConfigurationFormModel<T>;
            // A builder that isn't a ConfigurationFormModel<T> returns a fixed result without
            // showing the dialog.
            if (host == null) return (DialogResult)ConstantTable.Get(1088);

            using (dialog)
            {
                // The title uses one of two formats, chosen by the same flag that drives key
                // derivation.
                ContextHolder034.Invoke(dialog, SingletonHolder1072.Invoke(t)
                    ? Holder1352.Invoke(InstanceHolder586.Invoke(SharedValueHolder17.Invoke(), ContextHolder017.Invoke(schemaBuilder)), ParameterIds.GetString(4369), ObjectHolder009.Invoke(), ParameterIds.GetString(4374))
                    : InstanceHolder586.Invoke(InstanceHolder0812.Invoke(), ContextHolder017.Invoke(schemaBuilder)));
                ColumnEditorBinder.ApplyFormLayout(dialog, InstanceHolder014.Invoke(schemaBuilder), SingletonHolder0934.Invoke(schemaBuilder), ConstantTable.Get(1092) != 0);
                host.Configuration = t;
                // On apply, the host's configuration is stored in the document first, then the
                // transaction wrapper runs, the dialog is refreshed, and the host executes.
                // Execute therefore sees the saved state.
                InstanceHolder10912.Invoke(schemaBuilder, () =>
                {
                    T configuration = host.Configuration;
                    StoreConfigurationData(document, configuration);
                    TransactionWrapper.Run(SentinelHolder058.Invoke(ParameterIds.GetString(237297), ContextHolder017.Invoke(host)), ConstantTable.Get(69188) != 0);
                    Holder57.Invoke(dialog, configuration.Instance);
                    host.Execute();
                });
                // The handler isn't kept here. Only what its constructor does with the host
                // matters.
                new ConfigurationFormHandler<T>(host);
                FormClosingSubscriber.Invoke(dialog, (sender, e) =>
                {
                    // Only close reasons in this one-entry list are handled. Any other reason
                    // closes the dialog untouched.
                    CloseReason[] reasons = CloseReasonArrayFactory.CreateArray(ConstantTable.Get(69192));
                    reasons[ConstantTable.Get(69196)] = (CloseReason)ConstantTable.Get(69200);
                    if (!reasons.Contains(InstanceHolder0511.Invoke(e))) return;
                    if (SignatureVerifier.Invoke(e)) return;
                    // For the matching dialog result, closing is cancelled according to
                    // validation. Otherwise the dialog content is compared with the host's
                    // configuration, and only a difference prompts the user.
                    if ((int)DialogResultReader.Invoke(FormCaster2.CastToForm(sender)) == ConstantTable.Get(69204))
                    {
                        SentinelHolder21.Invoke(e, (dialog.ValidateInput() ? 1 : 0) == ConstantTable.Get(69208));
                        return;
                    }
                    bool changed = (ContextHolder066.Invoke(SharedValueHolder111.Invoke(dialog), host.Configuration.Instance) ? 1 : 0) == ConstantTable.Get(69212);
                    SentinelHolder21.Invoke(e, changed
                        ? (Logger.Ask(null, StringHolder.Text) ? 1 : 0) == ConstantTable.Get(69216)
                        : ConstantTable.Get(69220) != 0);
                });
                // The display call's result is returned, and the using block disposes the dialog
                // afterwards.
                return SingletonHolder904.Invoke(dialog, ResourceSource.Owner);
            }
        }
    }
}
