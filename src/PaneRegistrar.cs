using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// A source of queued requests: its name, its owner, and the updaters that are suspended while
    /// its requests run. The builder methods return the registrar itself.
    /// </summary>
    internal class PaneRegistrar
    {
        private readonly List<ElementUpdater> updaters = new List<ElementUpdater>();

        /// <summary>
        /// The dispatcher's own source.
        /// </summary>
        public static PaneRegistrar Instance => EventDispatcher2.GlobalEvent;

        public string Name { get; private set; }

        public object Owner { get; private set; }

        public bool IsSequential { get; private set; }

        public IEnumerable<ElementUpdater> Updaters => updaters;

        /// <summary>
        /// Names the transaction group of each request; null when the source has no name.
        /// </summary>
        public Func<string> GroupName => Name == null ? null : new Func<string>(() => Name);

        public PaneRegistrar WithName(string name)
        {
            Name = name;
            return this;
        }

        /// <summary>
        /// An owner that is an updater is suspended while the requests run.
        /// </summary>
        public PaneRegistrar WithOwner(object owner)
        {
            Owner = owner;
            if (owner is ElementUpdater updater)
            {
                updaters.Add(updater);
            }
            return this;
        }

        public PaneRegistrar From(object owner) => WithOwner(owner);

        public PaneRegistrar Sequential()
        {
            IsSequential = true;
            return this;
        }

        public EventSource2<T> Register<T>(Action<T> handler) where T : DocumentTaskBase
        {
            return new EventSource2<T>(this, handler);
        }

        public EventSource2<T> Handle<T>(Action<T> handler) where T : DocumentTaskBase => Register(handler);

        /// <summary>
        /// Queues the action under the name and raises the external event.
        /// </summary>
        public void Enqueue(string name, Action action)
        {
            EventDispatcher2.EnqueueAndRaise(new QueuedEvent(this, null, name, action));
        }

        public void Execute(string name, Action action) => Enqueue(name, action);

        public void Register(string name, Action action) => Enqueue(name, action);

        public void Subscribe(string name, Action action) => Enqueue(name, action);
    }
}
