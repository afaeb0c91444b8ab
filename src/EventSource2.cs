using System;

namespace alleBex
{
    /// <summary>
    /// Raises document tasks of one kind: each task is queued on the dispatcher and handled
    /// inside Revit's external event.
    /// </summary>
    internal class EventSource2<T> where T : DocumentTaskBase
    {
        private readonly PaneRegistrar source;
        private readonly Action<T> handler;
        private TaskConflictPredicate<T> conflict;

        public EventSource2(PaneRegistrar source, Action<T> handler)
        {
            this.source = source;
            this.handler = handler;
            Instance = this;
        }

        /// <summary>
        /// The source created last for this kind of task.
        /// </summary>
        public static EventSource2<T> Instance { get; private set; }

        public EventSource2<T> Filter(TaskConflictPredicate<T> predicate)
        {
            conflict = predicate;
            return this;
        }

        public void Raise(T task)
        {
            if (conflict != null && conflict(EventDispatcher2.GetEventsOfType<T>(), task))
            {
                return;
            }
            EventDispatcher2.EnqueueAndRaise(new QueuedEvent(source, task, task.TaskName, () => handler(task)));
        }

        public void Enqueue(T task) => Raise(task);

        public void Publish(T task) => Raise(task);
    }
}
