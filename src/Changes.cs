/*
 * Carries document change notifications and filters them per subscriber. A ChangeSubscription
 * attaches to the router's Notified event as soon as it is constructed, passes only events whose
 * ChangeType is in its list to the single action set by Subscribe, and reports exceptions from
 * that action to the router's ErrorHandler instead of letting them propagate.
 */
#nullable disable
using Autodesk.Revit.DB;
using System;
using System.Linq;

namespace alleBex
{
    internal class DocumentChangeArgs : EventArgs
    {
        readonly DocumentState changeType;
        readonly int documentId;
        readonly Document document;
        readonly object data;
        readonly Action cancelAction;

        public DocumentChangeArgs(DocumentState changeType, int documentId, Document document, object data, Action cancelAction)
        {
            this.changeType = changeType;
            this.documentId = documentId;
            this.document = document;
            this.data = data;
            this.cancelAction = cancelAction;
        }

        public DocumentState ChangeType => changeType;

        /// <summary>
        /// State returns the same stored value as ChangeType.
        /// </summary>
        public DocumentState State => changeType;

        public int DocumentId => documentId;

        public Document Document => document;

        public object Data => data;

        Action CancelAction => cancelAction;
    }

    internal sealed class ChangeSubscription : IDisposable
    {
        readonly DocumentEventRouter manager;
        readonly DocumentState[] changeTypes;
        Action<DocumentChangeArgs> action;

        public ChangeSubscription(DocumentEventRouter manager, DocumentState[] changeTypes)
        {
            this.manager = manager;
            Manager.Notified += EventHandler;
            // A null list becomes empty, so the handler's Contains check never throws and simply
            // forwards nothing.
            this.changeTypes = changeTypes ?? Array.Empty<DocumentState>();
        }

        DocumentEventRouter Manager => manager;

        DocumentState[] ChangeTypes => changeTypes;

        Action<DocumentChangeArgs> Action
        {
            get => action;
            set => action = value;
        }

        void EventHandler(object sender, DocumentChangeArgs e)
        {
            if (ChangeTypes.Contains(e.ChangeType))
            { try { Action?.Invoke(e); } catch (Exception ex) { Manager.ErrorHandler?.Invoke(e, ex); } }
        }

        /// <summary>
        /// Replaces any earlier action rather than adding to it; the returned object is this
        /// subscription, so disposing it detaches from the router.
        /// </summary>
        public IDisposable Subscribe(Action<DocumentChangeArgs> action)
        {
            Action = action;
            return this;
        }

        public void Dispose()
        {
            Manager.Notified -= EventHandler;
        }
    }
}
