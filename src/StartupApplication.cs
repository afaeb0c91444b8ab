/*
 * Hooks a Revit add-in into application startup and shutdown and keeps three values in the global
 * user settings, each read and written under a key from ParameterIds. On startup it loads the
 * startup count, a cached access flag and the notification settings, checks notifications, and
 * subscribes two document-event handlers. The first handler clears a document's stored project
 * configuration inside a transaction when ShouldProcess allows it. The second loads that
 * configuration, tries to resolve its project or connect, and otherwise shows the configuration
 * form for a bounded number of attempts. On shutdown the access flag and notification values are
 * written back.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using static alleBex.Core.Revit.LorbenixApi.Responses;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ProductInfo;
using System;

namespace alleBex
{
	internal class StartupApplication : IStartupHook
	{
		private const string EXCEPTION_NO_VALIDATOR_LICENSE_FILE_FOUND_KEY = "85FF870A-9133-C5CA-DAAA-182B0C100DA4";
		private const string EXCEPTION_NO_VALIDATOR_SAMPLE_LICENSE_FILE = "DF91A31F-2690-7635-A367-D3ECEE3CDB7C";
		private const string EXCEPTION_NO_VALIDATOR_SOFTWAREKEY_FILLED_OUT = "F9EABF3D-7764-F7BD-1D6B-54419A87A72F";


		internal static string ProductVersion
		{
			get => InstanceHolder586.Invoke(InstanceHolder1228.Invoke(), LorbenixClient.VersionText);
		}

		private static bool HasGetStatusBeenCalled_Cache_UserSettings
		{
			get
			{
				// The stored value comes back as an untyped object and is cast to bool?, so a
				// missing entry stays distinguishable until NullableBoolReader reads it.
				bool? value = (bool?)BoolConverter.Convert(KeyBuilder.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(127978)));
				return NullableBoolReader.Invoke(ref value);
			}
			set => StaticHolder0684.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(127978), value);
		}

		internal static bool _Cache_IsValidatedLicenese_AutomatedAccess
		{
			get
			{
				bool? value = (bool?)BoolConverter.Convert(KeyBuilder.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(128051)));
				return NullableBoolReader.Invoke(ref value);
			}
			// The setter writes under the same key the getter reads, so a value set here is what
			// later reads of this property return.
			set => StaticHolder0684.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(128051), value);
		}

		internal static int StartupCount
		{
			get
			{
				int? value = (int?)NullableIntConverter.Convert(KeyBuilder.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(128124)));
				// When NullableAccessor reports false for the stored int?, a fixed constant is
				// returned instead of ValueHolder124's reading.
				if (!NullableAccessor.Invoke(ref value))
				{
					return ConstantTable.GetInt(29968);
				}
				return ValueHolder124.Invoke(ref value);
			}
			set => StaticHolder0684.Execute(InstanceHolder11011.Invoke(), ParameterIds.GetString(128124), value);
		}

		internal static void Initialize()
		{
			if (!HasGetStatusBeenCalled_Cache_UserSettings)
			{
				// This runs only while the flag is false, so the setting and the log entry happen
				// at most once until the registered callback below resets the flag.
				HasGetStatusBeenCalled_Cache_UserSettings = ConstantTable.GetInt(29972) != 0;

				Holder0335.Invoke()?.LogInfo(SentinelHolder058.Invoke(SingletonHolder0493.Invoke(), ParameterIds.GetString(128197)));
			}

			SingletonHolder076.Invoke().Register(
				Holder104.Invoke(ParameterIds.GetString(128234), SingletonHolder0493.Invoke(), ParameterIds.GetString(128247)),
				() => HasGetStatusBeenCalled_Cache_UserSettings = ConstantTable.GetInt(76184) != 0);
		}

		private static bool ShouldProcess(Document document)
		{
			// Authentication is consulted only when both cached flags are false and the document
			// passes IsValidDocument; in every other case a fixed constant decides.
			if (!HasGetStatusBeenCalled_Cache_UserSettings
				&& !_Cache_IsValidatedLicenese_AutomatedAccess
				&& RevitExtensions.IsValidDocument(document, ConstantTable.GetInt(29976) != 0))
			{
				return LorbenixSession.IsAuthenticated();
			}

			return ConstantTable.GetInt(29980) != 0;
		}

		private static void ClearConfiguration(Document document)
		{
			// The configuration is loaded, cleared in memory and stored again; without the store
			// call the clear would not reach the document.
			ProjectConfigurationData configuration = DocumentStorageExtensions.GetConfiguration<ProjectConfigurationData>(document);
			configuration.Clear();
			DocumentStorageExtensions.StoreConfigurationData(document, configuration);
		}

		public bool HandleStartup(UIControlledApplication a)
		{
			StartupCount = Marker029.Execute(StaticHolder1293.Invoke());
			// The |= makes the flag sticky: once true in the settings or already true in memory,
			// it stays true for the session.
			_Cache_IsValidatedLicenese_AutomatedAccess |= InstanceHolder1144.Execute(StaticHolder1293.Invoke());

			DateTime expDate = default;
			// expDate starts as default(DateTime) and is passed by ref, so if Marker115 leaves it
			// unchanged, the default date goes into the tuple.
			Marker115.Invoke(Holder1184.Execute(InstanceHolder1277.Execute(StaticHolder1293.Invoke())), ref expDate);

			// HandleShutdown reads Item1 to Item4 back by position, so reordering these entries
			// would write values to the wrong notification fields.
			NotificationService.NotificationSettings = new ValueTuple<double, bool, bool, bool, DateTime>(
				InstanceHolder0636.Execute(InstanceHolder1277.Execute(StaticHolder1293.Invoke())),
				Token020.Execute(InstanceHolder1277.Execute(StaticHolder1293.Invoke())),
				Holder031.Execute(InstanceHolder1277.Execute(StaticHolder1293.Invoke())),
				InstanceHolder414.Execute(InstanceHolder1277.Execute(StaticHolder1293.Invoke())),
				expDate);

			NotificationService.CheckNotifications(ConstantTable.GetInt(29984) != 0);
			FormFieldBinder.Invoke(RevitProfileExport.DefaultLabel,
				IconLoader.Load<string>(SingletonHolder0273.Invoke(typeof(RevitProfileExport.ElementParameterNames).TypeHandle)));

			DocumentEventRouter openedRouter = SingletonHolder53.Invoke();
			DocumentState[] openedStates = RowDataArrayFactory.CreateRowDataArray(ConstantTable.GetInt(29988));
			openedStates[ConstantTable.GetInt(29992)] = (DocumentState)ConstantTable.GetInt(29996);
			openedRouter.CreateSubscription(openedStates).Subscribe(args =>
			{
				// A null document returns before any transaction is opened.
				Document document = Sentinel107.Execute(args);
				if (document == null)
				{
					return;
				}

				RevitExtensions.RunInTransaction(document,
					InstanceHolder586.Invoke(InstanceHolder0314.Invoke(), SingletonHolder0493.Invoke()),
					() =>
					{
						if (ShouldProcess(Sentinel107.Execute(args)))
						{
							ClearConfiguration(Sentinel107.Execute(args));
						}
					});
			});

			DocumentEventRouter updateRouter = SingletonHolder53.Invoke();
			DocumentState[] updateStates = RowDataArrayFactory.CreateRowDataArray(ConstantTable.GetInt(30000));
			updateStates[ConstantTable.GetInt(30004)] = (DocumentState)ConstantTable.GetInt(30008);
			ChangeSubscription updateSubscription = updateRouter.CreateSubscription(updateStates);
			updateSubscription.Subscribe(args =>
			{
				if (!ShouldProcess(Sentinel107.Execute(args)))
				{
					return;
				}

				ProjectConfigurationData configuration = null;

				// The local function assigns the captured configuration, so code after each call
				// sees the most recently loaded data.
				bool LoadConfiguration()
				{
					configuration = DocumentStorageExtensions.GetConfiguration<ProjectConfigurationData>(Sentinel107.Execute(args));
					// The empty check on the identifier is turned into 1 or 0 and compared with a
					// constant, so the constant decides which state counts as configured.
					return (StringExtensions.IsNullOrEmpty(LaurelCatalog.Execute(configuration)) ? 1 : 0) == ConstantTable.GetInt(30016);
				}

				bool configured = LoadConfiguration();
				if (configured)
				{
					// A stored identifier that does not resolve to a project replaces configured
					// with a constant.
					if (!LorbenixClient.TryGetProject(LaurelCatalog.Execute(configuration), out Project _))
					{
						configured = ConstantTable.GetInt(76188) != 0;
					}
				}
				else if (!RetryHelper.Retry(() => LorbenixClient.Connect(), null, null, ConstantTable.GetInt(76192), ConstantTable.GetInt(76196)))
				{
					LogError();
					// LogError records the failed connect before configured is replaced with a
					// constant.
					configured = ConstantTable.GetInt(76200) != 0;
				}

				int attempt = ConstantTable.GetInt(76204);
				while (!configured)
				{
					int current = attempt;
					attempt = current + ConstantTable.GetInt(76216);
					// The limit is checked against the value before the increment; with a
					// hypothetical start of 0, step of 1 and limit of 3, the form is shown on
					// passes 0, 1 and 2, and the fourth pass breaks.
					if (current >= ConstantTable.GetInt(76220))
					{
						break;
					}

					ApplicationBase.ShowMessage(ParameterIds.GetString(239740), null, ConstantTable.GetInt(76208) != 0, StringHolder.Text);
					DocumentStorageExtensions.ShowConfigurationForm<ProjectConfigurationData>(Sentinel107.Execute(args));
					configured = LoadConfiguration();
					// When Holder0337 returns true, the error is logged and configured is set from
					// a constant, so the loop can stop even if the form still left the
					// configuration empty.
					if (!configured && Holder0337.Invoke())
					{
						LogError();
						configured = ConstantTable.GetInt(76212) != 0;
					}

					if (!configured)
					{
						Logger.LogError(InstanceHolder586.Invoke(SelfHolder112.Invoke(), SharedHolder68.Invoke()), StringHolder.Text);
					}
				}
			});

			return ConstantTable.GetInt(30012) != 0;
		}

		public void HandleShutdown(UIControlledApplication a)
		{
			// Writes the session's access flag back so the next startup's |= begins from it.
			InstanceHolder40.Execute(StaticHolder1293.Invoke(), _Cache_IsValidatedLicenese_AutomatedAccess);
			GlobalUserSettingsDataBase settings = StaticHolder1293.Invoke();
			NotificationInfo notificationInfo = Holder094.Invoke();
			PaleAnchor.Execute(notificationInfo, NotificationService.NotificationSettings.Item1);
			InstanceHolder285.Execute(notificationInfo, NotificationService.NotificationSettings.Item2);
			NotificationFlagWriter.Execute(notificationInfo, NotificationService.NotificationSettings.Item3);
			InstanceHolder11611.Execute(notificationInfo, NotificationService.NotificationSettings.Item4);
			DateTime latest = NotificationService.LatestNotificationTime;
			// The latest notification time is formatted with a key string before it is stored,
			// unlike the tuple's own date, which is not written back here.
			InstanceHolder978.Execute(notificationInfo, ValueHolder110.Invoke(ref latest, ParameterIds.GetString(128262)));
			// Holder1077 runs after all fields of notificationInfo have been set, so every value
			// above is in place when it reaches the settings.
			Holder1077.Execute(settings, notificationInfo);
		}

		internal static void LogError()
		{
			// Both the failed connect in HandleStartup and the loop's fallback path call this.
			Logger.Write(
				InstanceHolder12015.Invoke(GentleIsle.Invoke(), SharedHolder68.Invoke(), ResourceSource.Current),
				SingletonHolder0493.Invoke());
		}
	}
}
