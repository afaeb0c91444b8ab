using System; // EventHandler, EventArgs, InvalidOperationException
using Autodesk.Revit.UI; // All Revit's Uidocument viewer
using Autodesk.Revit.DB; // All Revit's database types.
using System.Collections.Generic; // .NET's List type
using System.Linq; // .NET's List extensions
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    partial class ElementUpdater : IUpdater
    {
        /// <summary>
        /// Set once from the constructor; every getter below reads the builder's settings through
        /// this object.
        /// </summary>
        private DocumentUpdater configuration;
        private readonly UpdaterId updaterId;
        private FailureDefinitionId failureDefinitionId;
        private static readonly Dictionary<Guid, HashSet<string>> executionErrorCount = new Dictionary<Guid, HashSet<string>>();

        public ElementUpdater(DocumentUpdater configuration)
        {
            Configuration = configuration;
            // A failure definition is created only when both the failure id and the failure text
            // are present; otherwise FailureDefinitionId stays null.
            if (!StringExtensions.IsNullOrEmpty(Configuration.FailureId))
            {
                if (!StringExtensions.IsNullOrEmpty(Configuration.FailureText))
                {
                    // The failure id must be a valid Guid string, or the Guid constructor throws
                    // before the updater id is made.
                    FailureDefinitionId = new FailureDefinitionId(new Guid(Configuration.FailureId));
                    FailureDefinition.CreateFailureDefinition(FailureDefinitionId, FailureSeverity.Warning, Configuration.FailureText);
                }
            }
            // The updater id pairs the shared add-in id with the configured Guid, so two updaters
            // built with the same id collide in the registry.
            updaterId = new UpdaterId(UpdaterRegistry.UpdaterAddInId, Configuration.Id);
        }

        public event EventHandler<UpdaterData> Changed;

        public event EventHandler<UpdaterData> Updated
        {
            add { Changed += value; }
            remove { Changed -= value; }
        }

        public DocumentUpdater Configuration // Property name / return type
        {
            get { return configuration; }
            set { configuration = value; }
        }

        private UpdaterId UpdaterId // Private property.
        {
            get { return updaterId; }
        }

        public bool IsEnabled // Enabled readonly property.
        {
            get { return Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(UpdaterId); }
        }

        public bool IsPending // Registered readonly property.
        {
            get { return Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(UpdaterId); }
        }

        public FailureDefinitionId FailureDefinitionId
        {
            get { return failureDefinitionId; }
            set { failureDefinitionId = value; }
        }

        // Unregisters the updater's triggers when any condition fails.
        public bool AllConditionsMet()
        {
            // With no conditions, All returns true and the updater is always treated as ready.
            if (Configuration.Conditions.All(condition => condition()))
                return true;

            // A failed condition strips the triggers but leaves the updater registered, so
            // IsPending stays true.
            Flush();
            return false;
        }

        private static Dictionary<Guid, HashSet<string>> ExecutionErrorCount
        {
            get { return executionErrorCount; }
        }

        private string Name
        {
            get { return Configuration.Name; }
        }

        public string GetAdditionalInformation()
        {
            return Configuration.AdditionalInformation;
        }

        public ChangePriority GetChangePriority()
        {
            return Configuration.ChangePriority;
        }

        public UpdaterId GetUpdaterId()
        {
            return UpdaterId;
        }

        public string GetUpdaterIdText()
        {
            return GetUpdaterId().GetGUID().ToString();
        }

        public string GetUpdaterName()
        {
            return Name;
        }

        /// <summary>
        /// Revit calls this with each batch of changes that the triggers match; the batch is
        /// passed on to the Changed handlers. A failing handler does not undo the user's change:
        /// its message is kept for this updater and the updater's failure, if it has one, is
        /// posted to the document.
        /// </summary>
        public void Execute(UpdaterData data)
        {
            // A licence-protected updater does nothing while no one is signed in.
            if (Configuration.IsLicenseProtected && !LorbenixSession.IsAuthenticated())
                return;

            HashSet<string> errors;
            if (!ExecutionErrorCount.TryGetValue(Configuration.Id, out errors))
            {
                errors = new HashSet<string>();
                ExecutionErrorCount[Configuration.Id] = errors;
            }
            if (Configuration.SkipAfterFailure && errors.Count > 0)
                return;

            try
            {
                Changed?.Invoke(this, data);
            }
            catch (Exception exception)
            {
                // Exceptions that the filter turns down (by default a cancellation) end the run
                // quietly.
                if (!Configuration.ExceptionFilter(exception))
                    return;
                errors.Add(exception.Message);
                if (FailureDefinitionId != null)
                    data.GetDocument().PostFailure(new FailureMessage(FailureDefinitionId));
            }
        }

        /// <summary>
        /// Encapsulation of execution pattern for a batch of work.
        /// </summary>
        /// <param name="action">Caller's batch of work as an action.</param>
        public void RunGuarded(Action action)
        {
            // The state is captured before BeginScope disables the updater, so an updater that was
            // already off stays off afterwards.
            var wasEnabled = IsEnabled;
            try
            {
                // Disabling comes before the null check, so a null action still passes through the
                // finally block and restores the state.
                BeginScope();          // Safely encapsulate
                if (action == null)
                    return;
                action();          // Caller's code.
            }
            finally
            {
                // Runs even when the action throws, so the updater is never left disabled by a
                // failing batch it had enabled.
                if (wasEnabled)
                    EndScope();   // Enable the updater again.
            }
        }

        public void EndScope()
        {
            // The IsEnabled check makes repeated calls harmless.
            if (!IsEnabled) Autodesk.Revit.DB.UpdaterRegistry.EnableUpdater(UpdaterId);    // Resume.
        }

        public void BeginScope()
        {
            if (IsEnabled) Autodesk.Revit.DB.UpdaterRegistry.DisableUpdater(UpdaterId); // Suspend.
        }

        /// <summary>
        /// Register this updater when all its conditions are met, for the given document
        /// or for all documents, and add its triggers.
        /// </summary>
        /// <param name="document">Document to register the updater in, or null for all documents.</param>
        public void Register(Document document = null)
        {
            // Calling AllConditionsMet here also removes triggers when a condition fails.
            if (AllConditionsMet()) // All conditions met.
            {
                // Registration and triggers are added only once; a second call while registered
                // adds no duplicate triggers.
                if (!IsPending) // Not registered,
                {
                    // A given document limits the registration to that project; null registers for
                    // all projects.
                    if (document != null) // Doc gets precedence.
                        Autodesk.Revit.DB.UpdaterRegistry.RegisterUpdater(this, document, true); // Register.
                    else Autodesk.Revit.DB.UpdaterRegistry.RegisterUpdater(this, true); // Register.

                    // Triggers are added with the same document scope as the registration.
                    Queue(document);
                }
            }
        }

        /// <summary>
        /// The rules this updater runs for a document; set by the application that builds it.
        /// </summary>
        private Func<Document, IEnumerable<SelectionFilterUpdaterRule>> rulesProvider;

        public void SetRulesProvider(Func<Document, IEnumerable<SelectionFilterUpdaterRule>> provider)
        {
            rulesProvider = provider;
        }

        /// <summary>
        /// Register this updater for the document; with refresh, its triggers are rebuilt first
        /// from the rules that its provider gives: one trigger per change kind that the enabled
        /// rules execute on, over the rules' categories.
        /// </summary>
        public void Register(Document document, bool refresh)
        {
            if (refresh && rulesProvider != null)
            {
                var rules = rulesProvider(document).Where(rule => rule.IsEnabled).ToArray();

                Flush();
                Configuration.Triggers.Clear();

                var added = rules.Where(rule => rule.ExecuteOnEvent.HasFlag(ExecuteOn.Add)).SelectMany(rule => rule.ExecuteOnCategories).Distinct().ToArray();
                var modified = rules.Where(rule => rule.ExecuteOnEvent.HasFlag(ExecuteOn.Modify)).SelectMany(rule => rule.ExecuteOnCategories).Distinct().ToArray();

                if (added.Any())
                    Configuration.Triggers.Add(new UpdaterTrigger(added.ToCategoryFilter(), Element.GetChangeTypeElementAddition()));
                if (modified.Any())
                    Configuration.Triggers.Add(new UpdaterTrigger(modified.ToCategoryFilter(), Element.GetChangeTypeAny()));

                // Triggers of a registered updater are added here; an unregistered one gets them
                // from Register.
                if (IsPending)
                    Queue(document);
            }

            Register(document);
        }

        /// <summary>
        /// The enabled rules of type T for the changed document, in rank order, and the added and
        /// modified element ids whose category one of those rules executes on.
        /// </summary>
        public IEnumerable<T> GetMatchingRules<T>(UpdaterData data, bool enabledOnly, out HashSet<ElementId> addedElementIds, out HashSet<ElementId> modifiedElementIds) where T : SelectionFilterUpdaterRule
        {
            var document = data.GetDocument();
            var rules = (rulesProvider == null ? Enumerable.Empty<SelectionFilterUpdaterRule>() : rulesProvider(document))
                .OfType<T>()
                .Where(rule => !enabledOnly || rule.IsEnabled)
                .OrderBy(rule => rule.Rank != 0 ? rule.Rank : rule.GetDefaultRank())
                .ToArray();

            var categories = new HashSet<BuiltInCategory>(rules.SelectMany(rule => rule.ExecuteOnCategories));

            addedElementIds = new HashSet<ElementId>(data.GetAddedElementIds().Where(id => categories.Contains(document.GetElement(id).GetBuiltInCategory())));
            modifiedElementIds = new HashSet<ElementId>(data.GetModifiedElementIds().Where(id => categories.Contains(document.GetElement(id).GetBuiltInCategory())));

            return rules;
        }

        public void Flush()
        {
            // Removing triggers is attempted only for a registered updater.
            if (IsPending)
                Autodesk.Revit.DB.UpdaterRegistry.RemoveAllTriggers(UpdaterId);
        }

        /// <summary>
        /// Add this updater's triggers for a specific document
        /// or, in case of null, for all documents.
        /// </summary>
        /// <param name="document">Document the triggers apply to.</param>
        public void Queue(Autodesk.Revit.DB.Document document = null)
        {
            // Triggers are added in list order; an empty list leaves the updater registered with
            // nothing to fire it.
            Configuration.Triggers.ForEach(trigger => trigger.RegisterTrigger(UpdaterId, document));
        }

        // Unregister this updater from a specific document or, in case of null, from all documents.
        public void UnregisterUpdater(Document document = null)
        {
            // Unregistering from one document leaves any registration in other documents in place.
            if (document != null)
            {
                Autodesk.Revit.DB.UpdaterRegistry.UnregisterUpdater(UpdaterId, document);
                return;
            }

            Autodesk.Revit.DB.UpdaterRegistry.UnregisterUpdater(UpdaterId);
        }
    }
}
