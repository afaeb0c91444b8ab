/*
 * Runs a Revit external command that loops, asking the user to pick two groups of elements,
 * building a ProfileMap from them and resolving a connector on each side before reverting and
 * completing the operation. TrimContext holds the state shared by every iteration: the UI
 * document, the document, both selection filters and the last connector accepted by
 * AllowReference. TrimStep holds one iteration's picks and its ProfileMap, and ResolveStep asks
 * for any connector the map could not find by itself. Element picks pass through
 * ConnectorFilters.HasMatchingConnectors, and connector picks pass through AllowReference, which
 * records the connector as a side effect that PickConnector then returns. When a CommandException
 * escapes a step, the command may re-run ResolveStep, rolls the operation back through RetryHelper
 * and may continue before finally logging the error.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode lets the command open its own transactions, as PickConnector does
    /// around each connector pick.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(RegenerationOption.Manual)]
    internal sealed class TrimConnectorsCommand : FabricationConnectorBase
    {
        private static string helpLinkUrl;

        /// <summary>
        /// Static, so one delegate is shared by every instance of the command.
        /// </summary>
        private static Func<Autodesk.Revit.DB.Connector[], Autodesk.Revit.DB.Connector[], bool> multiTrimExtension;

        protected override string ButtonText => SingletonHolder048.GetValue();

        protected override string Tooltip => Sentinel104.GetValue();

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

        public override string HelpTopic => Slot031.GetValue();

        public override Stream IconResource => IconLoader.LoadIcon(SingletonHolder343.GetValue(), ParameterIds.GetString(73512));

        protected override bool UsesTransactionGroup => ConstantTable.GetInt(15844) != 0;

        internal static Func<Autodesk.Revit.DB.Connector[], Autodesk.Revit.DB.Connector[], bool> MultiTrimExtension
        {
            get
            {
                return multiTrimExtension;
            }
            set
            {
                multiTrimExtension = value;
            }
        }

        /// <summary>
        /// However the loop ends, the returned Result comes from the same table entry, so a
        /// cancelled pick and a stopped step report the same result.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            TrimContext context = new TrimContext();
            context.command = this;
            context.uiDocument = ResourceSource.ActiveUIDocument;
            context.document = StaticHolder1332.Invoke(context.uiDocument);
            // The array size and the slot that receives the connector filter both come from the
            // constant table.
            Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateElementPredicateArray(ConstantTable.GetInt(15848));
            int filterIndex = ConstantTable.GetInt(15852);
            Predicate<Element> elementPredicate = ConnectorFilters.elementFilter;
            // The element filter is created once and cached in a static field, so later runs reuse
            // the same delegate.
            if (elementPredicate == null)
            {
                elementPredicate = new Predicate<Element>(ConnectorFilters.Instance.HasMatchingConnectors);
                ConnectorFilters.elementFilter = elementPredicate;
            }

            predicates[filterIndex] = elementPredicate;
            context.elementFilter = new PredicateSelectionFilter(predicates);
            // Starts from the same value PickConnector returns when a pick does not succeed.
            context.connector = ConnectorHolder.Connector;
            PredicateSelectionFilter connectorFilter = new PredicateSelectionFilter();
            // AllowReference both filters connector picks and stores the accepted connector in the
            // context, which PickConnector reads after the pick.
            Holder0245.Invoke(connectorFilter, new Func<Reference, XYZ, bool>(context.AllowReference));
            context.selectionFilter = connectorFilter;
            // The loop ends only through a break: a null pick result or a step outcome that
            // matches a break value.
            while (true)
            {
                TrimStep step = new TrimStep();
                step.context = context;
                // The loop stops when the result is null.
                step.firstElements = step.context.PickElements(Holder0117.GetValue());
                if (step.firstElements == null)
                {
                    break;
                }
                step.secondElements = step.context.PickElements(PromptHolder.GetValue());
                if (step.secondElements == null)
                {
                    break;
                }
                // Set before the try so the catch block can test trimOperation even when the
                // ProfileMap constructor throws.
                step.trimOperation = ProfileMapHolder.Profiles;
                // Changes only after ResolveStep has finished without breaking or continuing, so a
                // failure in Revert or Complete does not make the catch block run ResolveStep
                // again.
                bool resolved = ConstantTable.GetInt(15856) != 0;
                try
                {
                    step.trimOperation = new ProfileMap(this, step.context.document, step.firstElements, step.secondElements);
                    step.trimOperation.Initialize();
                    StepOutcome outcome = step.ResolveStep();
                    // Outcomes are compared with table values, not with the enum names.
                    if ((int)outcome == ConstantTable.GetInt(15860))
                    {
                        break;
                    }
                    if ((int)outcome == ConstantTable.GetInt(15864))
                    {
                        continue;
                    }
                    resolved = ConstantTable.GetInt(15868) != 0;
                    step.trimOperation.Revert();
                    step.trimOperation.Complete();
                }
                catch (CommandException ex)
                {
                    // Recovery is tried only when an operation exists and Token102 has a value;
                    // otherwise the error is only logged.
                    if (step.trimOperation != null && Token102.GetValue() != null)
                    {
                        if (!resolved)
                        {
                            StepOutcome retryOutcome = step.ResolveStep();
                            if ((int)retryOutcome == ConstantTable.GetInt(15872))
                            {
                                break;
                            }
                            if ((int)retryOutcome == ConstantTable.GetInt(15876))
                            {
                                continue;
                            }
                        }

                        // RollBack is passed as an Action so RetryHelper can call it again, with
                        // the two remaining arguments taken from the table.
                        RetryHelper.Retry(new Action(step.RollBack), null, null, ConstantTable.GetInt(15880), ConstantTable.GetInt(15884));
                        // The connector lists are copied to arrays; a true result continues the
                        // loop without logging.
                        if (InstanceHolder3510.Invoke(Token102.GetValue(), step.trimOperation.FirstConnectors.ToArray(), step.trimOperation.SecondConnectors.ToArray()))
                        {
                            continue;
                        }
                    }

                    // The catch block does not break, so after logging the loop goes on to the
                    // next pair of picks.
                    Logger.Error(InstanceHolder1040.Invoke(ex), StringHolder.Text);
                }
            }

            return (Result)ConstantTable.GetInt(15888);
        }

        public bool AreItemsEqual(ScheduleItem first, ScheduleItem second)
        {
            // Both items go through the same conversion, and connectability is checked only when
            // the profiles match; otherwise the result comes from the table.
            if (IsProfileMatch(InstanceEmptyHolder03.Invoke(first), InstanceEmptyHolder03.Invoke(second)))
            {
                return FabricationConnectorBase.AreConnectable(InstanceEmptyHolder03.Invoke(first), InstanceEmptyHolder03.Invoke(second));
            }

            return ConstantTable.GetInt(15892) != 0;
        }

        /// <summary>
        /// Connecting the parts comes first; the merge runs only after a successful
        /// connection.
        /// </summary>
        public bool AreConnectorsEqual(Autodesk.Revit.DB.Connector first, Autodesk.Revit.DB.Connector second)
        {
            if (this.ConnectFabricationPart(first, second, ResourceSource.ActiveDocument))
            {
                return ConnectConnectors(first, second, ResourceSource.ActiveDocument);
            }

            return ConstantTable.GetInt(15896) != 0;
        }

        [Serializable]
        internal sealed class ConnectorFilters
        {
            public static Func<Autodesk.Revit.DB.Connector, bool> firstFilter;

            public static Func<Autodesk.Revit.DB.Connector, bool> secondFilter;

            public static Predicate<Element> elementFilter;

            public static readonly ConnectorFilters Instance = SingletonHolder842.GetValue();

            internal bool HasMatchingConnectors(Element element)
            {
                if (RevitExtensions.HasConnectorManager(element))
                {
                    // An empty type array is passed, and a connector counts only if it passes both
                    // the size filter and the marking filter; both filters are cached lazily in
                    // static fields on first use.
                    return RevitExtensions.GetConnectors(element, Array.Empty<ConnectorType>()).Where(firstFilter ?? (firstFilter = Instance.IsUnderThreshold)).Where(secondFilter ?? (secondFilter = Instance.IsMarkedConnector)).Any();
                }

                // Elements without a connector manager get a fixed table result and are not
                // examined further.
                return ConstantTable.GetInt(72616) != 0;
            }

            internal bool IsUnderThreshold(Autodesk.Revit.DB.Connector connector)
            {
                // Strict comparison: a size equal to the threshold fails.
                return ConnectorSizeReader.Invoke(connector) < ConstantTable.GetInt(72620);
            }

            internal bool IsMarkedConnector(Autodesk.Revit.DB.Connector connector)
            {
                // The boolean is turned into 0 or 1 and compared with the table value, so that
                // entry decides whether marked or unmarked connectors pass.
                return (StaticHolder0574.Invoke(connector) ? 1 : 0) == ConstantTable.GetInt(72624);
            }
        }

        /// <summary>
        /// One instance lives for the whole command run; connector keeps the last accepted pick
        /// across iterations.
        /// </summary>
        private sealed class TrimContext
        {
            public UIDocument uiDocument;

            public Document document;

            public Autodesk.Revit.DB.Connector connector;

            public TrimConnectorsCommand command;

            public PredicateSelectionFilter selectionFilter;

            public PredicateSelectionFilter elementFilter;

            internal bool AllowReference(Reference reference, XYZ point)
            {
                // The reference is first resolved to an element in this document, then to the
                // connector at that reference; references without a connector are refused.
                Autodesk.Revit.DB.Connector pickedConnector = FabricationConnectorBase.GetConnectorAtReference(uiDocument, SingletonHolder0482.Invoke(document, reference), reference);
                if (pickedConnector != null)
                {
                    connector = pickedConnector;
                    return ConstantTable.GetInt(72628) != 0;
                }

                return ConstantTable.GetInt(72632) != 0;
            }

            internal Autodesk.Revit.DB.Connector PickConnector(string prompt, Element[] elements)
            {
                // The transaction is created before the pick, and the finally block passes it to
                // GestureTracker whether or not the pick throws.
                Transaction transaction = StaticHolder051.GetValue(document, ParameterIds.GetString(238317));
                try
                {
                    TransactionStatus transactionStatus = Holder0104.Invoke(transaction);
                    InstanceHolder11612.Invoke(DuskyFalcon.Invoke(uiDocument), RevitExtensions.GetElementIds(elements).ToArray());
                    Reference objectReference;
                    // On a successful pick this returns the connector that AllowReference stored
                    // during the pick; otherwise it returns ConnectorHolder.Connector.
                    return SelectionFilterExtensions.TryPickReference(selectionFilter, uiDocument, (ObjectType)ConstantTable.GetInt(72636), prompt, out objectReference, ConstantTable.GetInt(72640) != 0) ? connector : ConnectorHolder.Connector;
                }
                finally
                {
                    if (transaction != null)
                    {
                        GestureTracker.Invoke(transaction);
                    }
                }
            }

            internal Element[] PickElements(string prompt)
            {
                try
                {
                    // Picked references are mapped back to elements with document.GetElement.
                    return ObjectPicker.Invoke(TransactionNameProvider.Invoke(uiDocument), (ObjectType)ConstantTable.GetInt(72644), elementFilter, prompt).Select(document.GetElement).ToArray();
                }
                catch
                {
                    // Any exception during the pick, including a cancelled pick, yields this fixed
                    // array in place of the picked elements.
                    return ElementArrayHolder.Elements;
                }
            }
        }

        /// <summary>
        /// Holds the state for one loop iteration; a new instance is made for each pair of picks.
        /// </summary>
        private sealed class TrimStep
        {
            public ProfileMap trimOperation;

            public Element[] firstElements;

            public Element[] secondElements;

            public TrimContext context;

            /// <summary>
            /// Wraps Revert in a method so it can be passed to RetryHelper as an Action.
            /// </summary>
            internal void RollBack()
            {
                trimOperation.Revert();
            }

            internal StepOutcome ResolveStep()
            {
                // A single message covers either missing connector; if the user declines it, the
                // step returns at once without asking for connectors.
                if (!trimOperation.HasFirstConnector || !trimOperation.HasSecondConnector)
                {
                    if (!SuppressibleMessageBox.ShowSuppressibleMessage(null, context.command.InternalName, SingletonHolder0613.GetValue(), StaticHolder106.GetValue(), null, null, ConstantTable.GetInt(72648) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.GetInt(72652)))
                    {
                        return (StepOutcome)ConstantTable.GetInt(72656);
                    }
                }

                if (!trimOperation.HasFirstConnector)
                {
                    // The first connector is picked only from the first group of elements.
                    Autodesk.Revit.DB.Connector firstConnector = context.PickConnector(SentinelHolder90.GetValue(), firstElements);
                    if (firstConnector == null)
                    {
                        return (StepOutcome)ConstantTable.GetInt(72660);
                    }

                    // The picked connector is projected into the current view, converted twice and
                    // stored on the operation, which fills the first side.
                    InstanceHolder833.Invoke(trimOperation, InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(RevitExtensions.ProjectConnector(SessionStore.Invoke(firstConnector), firstConnector, ViewHolder.CurrentView))));
                }

                if (!trimOperation.HasSecondConnector)
                {
                    // The second connector is picked only from the second group, using its own
                    // prompt.
                    Autodesk.Revit.DB.Connector secondConnector = context.PickConnector(InstanceHolder1008.GetValue(), secondElements);
                    if (secondConnector == null)
                    {
                        return (StepOutcome)ConstantTable.GetInt(72664);
                    }

                    ObjectHolder096.Invoke(trimOperation, InstanceHolder0911.Invoke(InstanceHolder0574.Invoke(RevitExtensions.ProjectConnector(SessionStore.Invoke(secondConnector), secondConnector, ViewHolder.CurrentView))));
                }

                // Reached only when both sides were already present or both picks succeeded.
                return (StepOutcome)ConstantTable.GetInt(72668);
            }
        }

        /// <summary>
        /// ExecuteCommand and ResolveStep work with these values only through casts to and from
        /// table integers.
        /// </summary>
        private enum StepOutcome
        {
            Completed = 0,
            Skipped = 1,
            Aborted = 2
        }
    }
}
