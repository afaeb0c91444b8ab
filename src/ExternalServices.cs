using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Services that the parameter-sync updaters take from the host: objects kept per document,
    /// and actions run later through the external event.
    /// </summary>
    internal static class ExternalServices
    {
        internal static RevitServices Revit { get; } = new RevitServices();

        internal class RevitServices
        {
            private readonly Dictionary<string, Dictionary<string, object>> documentObjects = new Dictionary<string, Dictionary<string, object>>();

            /// <summary>
            /// The object stored under the key for the active document, or null when none of that
            /// type is stored.
            /// </summary>
            internal object GetCurrentDocumentSpecificObject(string key, Type type)
            {
                if (documentObjects.TryGetValue(ResourceSource.CurrentDocumentKey ?? string.Empty, out var objects) && objects.TryGetValue(key, out var value) && type.IsInstanceOfType(value))
                {
                    return value;
                }

                return null;
            }

            internal void SetCurrentDocumentSpecificObject(string key, object value)
            {
                var documentKey = ResourceSource.CurrentDocumentKey ?? string.Empty;

                if (!documentObjects.TryGetValue(documentKey, out var objects))
                {
                    objects = new Dictionary<string, object>();
                    documentObjects.Add(documentKey, objects);
                }

                objects[key] = value;
            }

            /// <summary>
            /// Queues the action to run when the host next allows it.
            /// </summary>
            internal void DelayIfViewActivated(string name, Action action)
            {
                EventDispatcher2.EnqueueAndRaise(new QueuedEvent(EventDispatcher2.GlobalEvent, null, name, action));
            }
        }
    }
}
