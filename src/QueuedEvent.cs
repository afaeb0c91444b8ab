using System;

namespace alleBex
{
    /// <summary>
    /// One request waiting in the dispatcher's queue: the action to run, the source that raised
    /// it and, for a document task, the task.
    /// </summary>
    internal class QueuedEvent
    {
        public QueuedEvent(PaneRegistrar source, DocumentTaskBase task, string name, Action action)
        {
            Source = source;
            Task = task;
            Name = name;
            Action = action;
        }

        public PaneRegistrar Source { get; }

        public DocumentTaskBase Task { get; }

        public string Name { get; }

        public Action Action { get; }

        /// <summary>
        /// A request is valid unless its task's document has been closed.
        /// </summary>
        public bool IsValid => Task?.TaskDocument == null || Task.TaskDocument.IsValidObject;
    }
}
