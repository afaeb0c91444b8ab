/*
 * Drains a static queue of QueuedEvent items inside Revit's external-event callback. Initialize
 * creates an ActionEventHandler and passes it ProcessQueue and GetTransactionName, and
 * EnqueueAndRaise adds an event and raises the external event. ProcessQueue dequeues until empty,
 * opening a TransactionGroup and keeping it open across consecutive events until the condition it
 * checks before each one closes it. It holds back one event, whose name matches a fixed string,
 * until after the group is closed. ExecuteEvent runs a single event between updater
 * BeginScope/EndScope calls, inside its own group when its source asks for one, and logs and
 * reports the outcome.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBexMechanical;
using System.Collections.Generic;
using System.Linq;
using System;
using UIFramework;


namespace alleBex
{
    static class EventDispatcher2
    {
        static Queue<QueuedEvent> eventList;
        static ExternalEvent revitExternalEvent;
        static QueuedEvent currentEvent;
        static PaneRegistrar globalEvent;

        public static Queue<QueuedEvent> EventList
        {
            get { return eventList; }
            set { eventList = value; }
        }

        internal static ExternalEvent RevitExternalEvent
        {
            get => revitExternalEvent;
            set => revitExternalEvent = value;
        }

        public static QueuedEvent CurrentEvent
        {
            get { return currentEvent; }
            internal set { currentEvent = value; }
        }

        public static PaneRegistrar GlobalEvent
        {
            get { return globalEvent; }
            internal set { globalEvent = value; }
        }

        /// <summary>
        /// The handler gets ProcessQueue as its work and GetTransactionName as its name before it
        /// is passed on, so both are in place before any raise.
        /// </summary>
        public static void Initialize()
        {
            SingletonHolder184.Invoke(InstanceHolder0234.Invoke());
            ActionEventHandler handler = new ActionEventHandler();
            ActionBinder.Call(handler, new Action<UIApplication>(ProcessQueue));
            StaticHolder100.Call(handler, new Func<string>(GetTransactionName));
            SelfHolder40.Invoke(ContextHolder128.Invoke(handler));
            InstanceHolder378.Invoke(new PaneRegistrar().WithName(ParameterIds.GetString(4377)));
        }

        public static void EnqueueAndRaise(QueuedEvent queuedEvent)
        {
            InstanceHolder11513.Call(StarkTicket.Invoke(), queuedEvent);
            ExternalEventRaiser.Call(ObjectHolder032.Invoke());
            RevitExtensions.ResetNativeHandle();
        }
        public static TTask[] GetEventsOfType<TTask>() where TTask : DocumentTaskBase
        {
            return StarkTicket.Invoke().Select(queued => SpanCalculator.Call(queued)).OfType<TTask>().ToArray();
        }
        /// <summary>
        /// A thrown exception still closes the open group through the finally block, but it then
        /// skips the held-back event.
        /// </summary>
        static void ProcessQueue(UIApplication app)
        {
            string groupName = StringHolder.Text;
            // Passed by ref to CloseGroup, so that clearing Group there is seen by this loop.
            TransactionGroupHolder holder = new TransactionGroupHolder { Group = global::alleBex.TransactionGroupHolder.Group };
            QueuedEvent deferred = SelectionHolder.DefaultSelection;
            try
            {
                while (StarkTicket.Invoke().Any())
                {
                    QueuedEvent queued = QueueDequeuer.Call(StarkTicket.Invoke());
                    // With a group open, it is closed before this event runs when the task has no
                    // document, when InstanceHolder447 holds for the task's caller id against the
                    // group name, or when RequestValidator rejects the event.
                    if (groupName != null && (InstanceHolder0521.Call(SpanCalculator.Call(queued)) == null || InstanceHolder447.Invoke(InstanceHolder0624.Call(SpanCalculator.Call(queued)), groupName) || !RequestValidator.Call(queued)))
                    {
                        CloseGroup(ref holder);
                        groupName = StringHolder.Text;
                    }
                    // Matching events are not run in the loop; each overwrites deferred, so if
                    // several match, only the last one runs after the group closes.
                    if (NameMatcher.Invoke(InstanceHolder0912.Call(queued), ParameterIds.GetString(4400)))
                    {
                        deferred = queued;
                        continue;
                    }
                    // A new group opens only for an event that has a document and passes
                    // RequestValidator; its caller id becomes the group name that later events are
                    // checked against.
                    if (groupName == null)
                    {
                        if (InstanceHolder0521.Call(SpanCalculator.Call(queued)) != null && RequestValidator.Call(queued))
                        {
                            groupName = InstanceHolder0624.Call(SpanCalculator.Call(queued));
                            holder.Group = SingletonHolder874.Invoke(InstanceHolder0521.Call(SpanCalculator.Call(queued)), groupName);
                            TransactionGroupStarter.Call(holder.Group);
                        }
                    }
                    ExecuteEvent(queued);
                }
            }
            finally
            {
                CloseGroup(ref holder);
            }
            if (deferred != null)
            {
                ExecuteEvent(deferred);
            }
        }
        static string GetTransactionName()
        {
            QueuedEvent current = Holder0063.Invoke();
            // Falls back to a fixed string both when there is no current event and when the
            // event's name is null.
            return (current != null ? InstanceHolder0912.Invoke(current) : null) ?? ParameterIds.GetString(4429);
        }
        /// <summary>
        /// Hands the group to Holder079 and then Marker104, and clears the field, so calling it
        /// again on the same holder does nothing.
        /// </summary>
        static void CloseGroup(ref TransactionGroupHolder holder)
        {
            TransactionGroup assimilated = holder.Group;
            if (assimilated != null)
            {
                Holder079.Invoke(assimilated);
            }
            TransactionGroup released = holder.Group;
            if (released != null)
            {
                Marker104.Invoke(released);
            }
            holder.Group = null;
        }
        internal static void ExecuteEvent(QueuedEvent queuedEvent)
        {
            PaneRegistrar source = StaticHolder0803.Call(queuedEvent);
            DocumentTaskBase task = SpanCalculator.Call(queuedEvent);
            string callerId = InstanceHolder0624.Call(task);
            Document document = InstanceHolder0521.Call(task);
            string documentKey = RevitExtensions.GetDocumentKey(document);
            // Usage is logged under the event's own name when that name matches a fixed string,
            // and otherwise under the caller id.
            if (InstanceHolder447.Invoke(callerId, ParameterIds.GetString(4400)))
            {
                alleBex.Core.Revit.Framework.ApplicationBase.LogCommandUsage(
                    callerId,
                    ParameterIds.GetString(4452),
                    ConstantTable.GetInt(1112) != 0,
                    NameMatcher.Invoke(InstanceHolder0912.Call(queuedEvent), ParameterIds.GetString(4377)) ? InstanceHolder0912.Call(queuedEvent) : callerId);
            }
            ConfigWriter.Invoke(queuedEvent);
            TransactionGroup group = global::alleBex.TransactionGroupHolder.Group;
            Func<string> nameFunc = StaticHolder84.Call(source);
            // A source without a name function gets StringHolder.Text as its group name.
            string groupName = nameFunc == null ? StringHolder.Text : BriskSpindle.Call(nameFunc);
            // This replaces the group read above with a new one on the task's document, with a log
            // line written before it starts.
            if (groupName != null && Holder0183.Call(StateHolder56.Call(source)))
            {
                Logger startLogger = Holder0335.Invoke();
                if (startLogger != null)
                {
                    string[] startParts = StringArrayFactory.CreateArray(ConstantTable.GetInt(1116));
                    startParts[ConstantTable.GetInt(1120)] = ParameterIds.GetString(4481);
                    startParts[ConstantTable.GetInt(1124)] = groupName;
                    startParts[ConstantTable.GetInt(1128)] = ParameterIds.GetString(4536);
                    startParts[ConstantTable.GetInt(1132)] = documentKey;
                    startParts[ConstantTable.GetInt(1136)] = ParameterIds.GetString(4571);
                    startLogger.LogInfo(Slot077.Invoke(startParts));
                }
                group = SingletonHolder874.Invoke(document, groupName);
                TransactionGroupStarter.Call(group);
            }
            // Every updater from the source starts with the same constant value, and the loop
            // below overwrites it.
            Dictionary<ElementUpdater, bool> updaterStates = ElementSource.Call(source).ToDictionary(updater => updater, updater => ConstantTable.GetInt(69228) != 0);
            string status = ParameterIds.GetString(4574);
            try
            {
                // The array is built before the loop, which writes into updaterStates, so the
                // dictionary is not changed while it is being enumerated.
                ElementUpdater[] updaters = StaticHolder0094.Call(updaterStates).ToArray();
                for (int index = ConstantTable.GetInt(1140); index < RuleArrayLength.GetLength(updaters); index += ConstantTable.GetInt(1144))
                {
                    ElementUpdater updater = updaters[index];
                    // Each updater's IsEnabled is recorded before BeginScope, and the finally
                    // block uses the recorded value to decide on EndScope.
                    SingletonHolder1010.Call(updaterStates, updater, updater.IsEnabled);
                    updater.BeginScope();
                }
                MessageRouter.Call(StaticHolder0353.Call(queuedEvent));
            }
            catch (Exception ex)
            {
                Holder0335.Invoke()?.LogFatal(ex);
                alleBex.Core.Revit.Framework.ApplicationBase.ReportException(ex, callerId);
                status = ParameterIds.GetString(4589);
            }
            finally
            {
                ElementUpdater[] restored = StaticHolder0094.Call(updaterStates).ToArray();
                for (int index = ConstantTable.GetInt(1148); index < RuleArrayLength.GetLength(restored); index += ConstantTable.GetInt(1152))
                {
                    ElementUpdater updater = restored[index];
                    // EndScope runs only for updaters whose recorded entry Holder62 accepts, even
                    // when the work threw.
                    if (Holder62.Call(updaterStates, updater))
                    {
                        updater.EndScope();
                    }
                }
                if (group != null)
                {
                    Holder079.Call(group);
                    Marker104.Call(group);
                    Logger endLogger = Holder0335.Invoke();
                    if (endLogger != null)
                    {
                        string[] endParts = StringArrayFactory.CreateArray(ConstantTable.GetInt(1156));
                        endParts[ConstantTable.GetInt(1160)] = ParameterIds.GetString(4602);
                        endParts[ConstantTable.GetInt(1164)] = groupName;
                        endParts[ConstantTable.GetInt(1168)] = ParameterIds.GetString(4536);
                        endParts[ConstantTable.GetInt(1172)] = documentKey;
                        endParts[ConstantTable.GetInt(1176)] = ParameterIds.GetString(4571);
                        endLogger.LogInfo(Slot077.Invoke(endParts));
                    }
                }
                // CompleteCommand is reached only when a logger is available; otherwise the final
                // status is not reported.
                if (Holder0335.Invoke() != null)
                {
                    alleBex.Core.Revit.Framework.ApplicationBase.CompleteCommand(callerId, status);
                }
            }
        }

        /// <summary>
        /// A struct wrapper passed by ref, so CloseGroup can clear the caller's reference in place.
        /// </summary>
        private struct TransactionGroupHolder
        {
            public TransactionGroup Group;
        }
    }
}
