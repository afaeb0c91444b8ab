/*
 * A Revit external command that shows a configuration form and, once the user confirms it, places
 * hangers along the selected elements. It finds the hanger profile that matches the stored
 * configuration, then gathers shared inputs once: the document, an optional linked document,
 * levels, hanger family symbols and a MultiRunConfiguration built from the configuration and
 * profile. These inputs are captured in two closures. A connectivity analyzer walks the selection
 * and calls the per-element closure, which builds a new placement worker from a profile-based
 * factory, initializes it and executes it. The captured result variable carries any family-name
 * failure out as the command's return value.
 */
using System;
using System.Linq;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.Settings;


namespace alleBex
{
	/// <summary>
	/// Manual transaction mode means Revit opens no transaction for the command, which is why
	/// placement is wrapped in RunInTransaction below.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal class HangerPlacementCommand
		: RibbonCommandBase
	{
		public const double MaxCoordinateValue = 1e+08;
		public const double WarningCoordinateLimit = 5e+07;

		internal static string HelpLinkUrl { get; set; }

		/// <summary>
		/// Maps a profile to a factory, and each call of that factory yields a placement worker.
		/// </summary>
		public static Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> WorkerGenerator { get; set; }



		#region inherited override methods

		protected override string ButtonText => SingletonHolder129.Invoke();


		protected override string Tooltip => Holder47.Invoke();


		public override string HelpTopic => SingletonHolder236.Invoke();


		public override System.IO.Stream IconResource => IconLoader.LoadIcon(SingletonHolder343.Invoke(), ParameterIds.GetString(151772));


		/// <summary>
		/// Define what this command does.
		/// </summary>
		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			Document doc = InstanceHolder216.Apply(SelfHolder35.Apply(commandData));

			// The command goes on only when the form returns the expected value. Any other outcome
			// returns at once without touching the document.
			if ((int)DocumentStorageExtensions.ShowConfigurationForm<HangerPlacementConfigurationData>(doc) != ConstantTable.GetInt32(33940))
			{
				return (Result)ConstantTable.GetInt32(33944);
			}

			HangerPlacementConfigurationData configuration = DocumentStorageExtensions.GetConfiguration<HangerPlacementConfigurationData>(doc);
			HangerFamiliesConfigurationDataBase familiesConfiguration = FamiliesConfigurationLoader.Apply(SingletonHolder1164.Invoke(), doc);
			// The first profile whose name contains the configured value, compared invariantly,
			// wins. The order of GetProfiles decides between several matches.
			HangerFamiliesConfigurationProfileBase profile = familiesConfiguration.GetProfiles().FirstOrDefault(candidate =>
				StringExtensions.ContainsInvariant(ProfileNameAccessor.Apply(candidate), AmberVault.Apply(configuration)));
			if (profile == null)
			{
				return (Result)ConstantTable.GetInt32(33948);
			}

			RevitLinkInstance linkInstance = configuration.FindLinkInstance(doc);
			// Without a link instance, geometry is read from DocumentHolder.Document instead of a
			// linked model.
			Document linkedDocument = linkInstance != null ? InstanceHolder203.Invoke(linkInstance) : DocumentHolder.Document;

			MultiRunConfiguration targetParameters = new MultiRunConfiguration();
			Holder0974.Apply(targetParameters, InstanceHolder494.Apply(configuration));
			SchemaCatalog.Apply(targetParameters, SharedValueHolder89.Apply(profile));
			DuskyIsle.Apply(targetParameters, SingletonHolder324.Apply(profile));

			Level[] levels = RevitExtensions.GetLevels(doc);
			FamilySymbol[] familySymbols = HangerPlacementBase.GetHangerFamilySymbols(doc, ConstantTable.GetInt32(33952) != 0).ToArray();
			// placedCount is captured and incremented by processElement, so the logged progress
			// number counts every element handed to a worker across the whole run.
			int placedCount = ConstantTable.GetInt32(33956);
			Func<HangerPlacementBase> workerFactory = InstanceHolder337.Apply(Holder1005.Invoke(), profile);

			alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
			PredicateSelectionFilter selection = ValueHolder111.Apply(SingletonHolder0811.Invoke(), doc)
				.GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt32(33960), out selectionFilter);
			selection.AddFilter(element => RevitExtensions.IsValidElement(element));

			// Captured by processElement, this keeps its initial value unless a family-name lookup
			// fails for some element.
			Result result = (Result)ConstantTable.GetInt32(33964);

			Action<PlacementContext> processElement = context =>
			{
				// Contexts whose value lies within tolerance of the reference are flagged and
				// skipped, so they neither create a worker nor advance the counter.
				if (RevitExtensions.IsAlmostEqual(OakHolder.Apply(Slot108.Apply(InstanceHolder912.Apply(context))), Holder20.Invoke(), ConstantTable.GetDouble(76752)))
				{
					ColumnSorter.Apply(context, ConstantTable.GetInt32(76760) != 0);
					return;
				}

				Logger logger = Holder0335.Invoke();
				string progressFormat = ParameterIds.GetString(240691);
				int count = placedCount + ConstantTable.GetInt32(76764);
				placedCount = count;
				logger.LogInfo(InstanceHolder586.Invoke(progressFormat, (object)count));

				// Each element gets its own worker from the factory, while all workers share the
				// same levels, symbols, parameters and configuration objects.
				HangerPlacementBase worker = InstanceHolder11314.Apply(workerFactory);
				worker.Initialize(doc, linkedDocument, levels, targetParameters, configuration, profile, familiesConfiguration, familySymbols, context);

				string errorMessage;
				// On failure the context is flagged, the error is logged under the command's
				// internal name and result is changed. Later elements are still processed and
				// cannot reset result.
				if (!worker.TryGetFamilyName(out errorMessage))
				{
					SharedValueHolder62.Apply(context, ConstantTable.GetInt32(76768) != 0);
					ColumnSorter.Apply(context, ConstantTable.GetInt32(76772) != 0);
					Logger.LogError(errorMessage, InternalName);
					result = (Result)ConstantTable.GetInt32(76776);
					return;
				}

				worker.Execute();
			};

			Action placeHangers = () =>
			{
				XYZ lastPoint = XyzHolder.Origin;

				Holder0335.Invoke().LogInfo(ParameterIds.GetString(240664));

				// In specific configuration modes, spacing and limit come from fixed constants
				// rather than targetParameters. The same spacing value is passed for both spacing
				// arguments of ConfigureLimits.
				double spacing = (int)InstanceHolder494.Apply(configuration) == ConstantTable.GetInt32(76676)
					? ConstantTable.GetDouble(76680)
					: Holder0315.Apply(targetParameters);
				double limit = (int)InstanceHolder494.Apply(configuration) == ConstantTable.GetInt32(76688)
					? ConstantTable.GetDouble(76692)
					: SentinelHolder1122.Apply(targetParameters);

				Func<Element, bool> matchesLastPoint = element =>
				{
					if ((int)InstanceHolder494.Apply(configuration) == ConstantTable.GetInt32(76780))
					{
						return ConstantTable.GetInt32(76784) != 0;
					}

					// Indexing two connectors assumes the element has at least as many connectors
					// as the larger index requires.
					Connector[] connectors = RevitExtensions.GetConnectors(element, Array.Empty<ConnectorType>()).ToArray();
					XYZ midpoint = RevitExtensions.GetMidpoint(
						InstanceHolder0425.Apply(connectors[ConstantTable.GetInt32(76788)]),
						InstanceHolder0425.Apply(connectors[ConstantTable.GetInt32(76792)]));
					// lastPoint starts at XyzHolder.Origin, so each midpoint is compared against
					// that point or against a midpoint stored earlier.
					if (lastPoint != null)
					{
						return RevitExtensions.IsAlmostEqual(lastPoint, midpoint, ConstantTable.GetDouble(76796));
					}

					lastPoint = midpoint;
					return ConstantTable.GetInt32(76804) != 0;
				};

				new ConnectivityAnalyzer(doc, ConstantTable.GetInt32(76700) != 0)
					.SelectElements(InstanceHolder11013.Invoke(), selection)
					.AddBranchByDirection((int)SingletonHolder723.Apply(targetParameters) == ConstantTable.GetInt32(76704)
						? AnchorPoint.Invoke()
						: SingletonHolder110.Invoke())
					.WithSource(new SpacingSettings(
						(ConnectorAnchorMode)ConstantTable.GetInt32(76708),
						ConstantTable.GetDouble(76712),
						ConstantTable.GetDouble(76720),
						ConstantTable.GetDouble(76728),
						ConstantTable.GetInt32(76736) != 0))
					.WithOptions((OptionFlags)ConstantTable.GetInt32(76740))
					.ConfigureLimits(spacing, spacing, limit, processElement)
					.SetAllowPartialFit((int)SingletonHolder723.Apply(targetParameters) == ConstantTable.GetInt32(76744))
					.SetSecondaryFlag(ConstantTable.GetInt32(76748) != 0)
					.Execute(matchesLastPoint);
			};

			// The whole analyzer pass runs in one named transaction, and result is read only after
			// it finishes.
			RevitExtensions.RunInTransaction(doc, ParameterIds.GetString(151823), placeHangers);
			return result;
		}

		#endregion
	}
}
