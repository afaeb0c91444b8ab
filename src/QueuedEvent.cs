using System;

namespace alleBex
{
    /// <summary>
    /// A request waiting in the dispatcher's queue: where it came from, the document task that it
    /// works on (if any), its name and the work itself.
    /// </summary>
    internal sealed class QueuedEvent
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
    }
}
