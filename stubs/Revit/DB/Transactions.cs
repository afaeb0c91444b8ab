// Stand-in of the Revit API (transactions and failures) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed,
        Pending,
        Error,
    }

    /// <summary>
    /// One open transaction, sub-transaction or group on a document: the undo steps and changed ids
    /// recorded while it is open.
    /// </summary>
    internal class TransactionFrame
    {
        internal readonly List<Action> Undo = new List<Action>();
        internal readonly ChangeSet Changes = new ChangeSet();
        internal readonly object Owner;

        internal TransactionFrame(object owner)
        {
            Owner = owner;
        }
    }

    /// <summary>What Transaction, SubTransaction and TransactionGroup share: a frame on the document's stack.</summary>
    internal class TransactionState
    {
        private readonly bool isTransaction;
        private TransactionFrame frame;

        internal TransactionState(Document document, bool isTransaction)
        {
            Document = document ?? throw new Autodesk.Revit.Exceptions.ArgumentNullException(nameof(document));
            this.isTransaction = isTransaction;
        }

        internal Document Document { get; }

        internal string Name { get; set; }

        internal TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;

        internal TransactionStatus Begin(object owner)
        {
            if (Status == TransactionStatus.Started)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has already been started.");
            frame = Document.PushFrame(owner);
            return Status = TransactionStatus.Started;
        }

        internal TransactionStatus End(bool commit)
        {
            if (Status != TransactionStatus.Started)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            if (commit)
                Document.CommitFrame(frame, isTransaction);
            else
                Document.RollBackFrame(frame);
            return Status = commit ? TransactionStatus.Committed : TransactionStatus.RolledBack;
        }

        internal void Dispose()
        {
            if (Status == TransactionStatus.Started)
                End(false);
        }
    }

    public class Transaction : IDisposable
    {
        private readonly TransactionState state;

        public Transaction(Document document)
        {
            state = new TransactionState(document, true);
        }

        public Transaction(Document document, string name)
            : this(document)
        {
            state.Name = name;
        }

        public string GetName() => state.Name;

        public void SetName(string name) => state.Name = name;

        public TransactionStatus GetStatus() => state.Status;

        public TransactionStatus Start()
        {
            if (state.Document.HasOpenTransaction)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("Another transaction is already open in the document.");
            return state.Begin(this);
        }

        public TransactionStatus Start(string name)
        {
            state.Name = name;
            return Start();
        }

        public TransactionStatus Commit() => state.End(true);

        public TransactionStatus RollBack() => state.End(false);

        public void Dispose() => state.Dispose();
    }

    public class SubTransaction : IDisposable
    {
        private readonly TransactionState state;

        public SubTransaction(Document document)
        {
            state = new TransactionState(document, false);
        }

        public TransactionStatus GetStatus() => state.Status;

        public TransactionStatus Start()
        {
            if (!state.Document.HasOpenTransaction)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A sub-transaction needs an open transaction.");
            return state.Begin(this);
        }

        public TransactionStatus Commit() => state.End(true);

        public TransactionStatus RollBack() => state.End(false);

        public void Dispose() => state.Dispose();
    }

    public class TransactionGroup : IDisposable
    {
        private readonly TransactionState state;

        public TransactionGroup(Document document)
        {
            state = new TransactionState(document, false);
        }

        public TransactionGroup(Document document, string name)
            : this(document)
        {
            state.Name = name;
        }

        public TransactionStatus GetStatus() => state.Status;

        public TransactionStatus Start()
        {
            if (state.Document.HasOpenTransaction)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A group cannot start inside an open transaction.");
            return state.Begin(this);
        }

        public TransactionStatus Start(string name)
        {
            state.Name = name;
            return Start();
        }

        public TransactionStatus Commit() => state.End(true);

        /// <summary>Commits the group's transactions as one.</summary>
        public TransactionStatus Assimilate() => state.End(true);

        public TransactionStatus RollBack() => state.End(false);

        public void Dispose() => state.Dispose();
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }
    }

    public class FailureDefinition
    {
        private FailureDefinition(FailureDefinitionId id, FailureSeverity severity, string messageString)
        {
            Id = id;
            Severity = severity;
            MessageString = messageString;
        }

        internal FailureDefinitionId Id { get; }

        internal FailureSeverity Severity { get; }

        internal string MessageString { get; }

        internal static readonly Dictionary<Guid, FailureDefinition> Registry = new Dictionary<Guid, FailureDefinition>();

        public static FailureDefinition CreateFailureDefinition(FailureDefinitionId id, FailureSeverity severity, string messageString)
        {
            var definition = new FailureDefinition(id, severity, messageString);
            Registry[id.Guid] = definition;
            return definition;
        }
    }

    public class FailureMessage
    {
        public FailureMessage(FailureDefinitionId id)
        {
            FailureDefinitionId = id;
        }

        internal FailureDefinitionId FailureDefinitionId { get; }

        internal ICollection<ElementId> FailingElements { get; private set; } = new List<ElementId>();

        public FailureMessage SetFailingElements(ICollection<ElementId> idsToReport)
        {
            FailingElements = idsToReport;
            return this;
        }
    }
}
