using System;

namespace alleBex
{
    /// <summary>
    /// One request waiting in the dispatcher's queue: the action to run, the source that raised
    /// it and its task; a plain named action gets a task of its name on the active document, as
    /// the dispatcher reads every request's task.
    /// </summary>
    internal class QueuedEvent
    {
        public QueuedEvent(PaneRegistrar source, DocumentTaskBase task, string name, Action action)
        {
            Source = source;
            Task = task ?? new NamedTask(name);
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

        private sealed class NamedTask : DocumentTaskBase
        {
            private readonly string name;

            public NamedTask(string name)
            {
                this.name = name;
            }

            public override string TaskName => name;
        }
    }
}
