// Stand-in of the Revit API (updaters) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public interface IUpdater
    {
        void Execute(UpdaterData data);

        UpdaterId GetUpdaterId();

        ChangePriority GetChangePriority();

        string GetUpdaterName();

        string GetAdditionalInformation();
    }

    public enum ChangePriority
    {
        Annotations,
        OpeningsAndCutouts,
    }

    public class AddInId
    {
        private readonly Guid guid;

        public AddInId(Guid val)
        {
            guid = val;
        }

        public Guid GetGUID() => guid;

        public override bool Equals(object obj) => obj is AddInId other && other.guid == guid;

        public override int GetHashCode() => guid.GetHashCode();
    }

    public class UpdaterId
    {
        private readonly Guid guid;

        public UpdaterId(AddInId addInId, Guid guid)
        {
            AddInId = addInId;
            this.guid = guid;
        }

        public AddInId AddInId { get; }

        public Guid GetGUID() => guid;

        public override bool Equals(object obj) => obj is UpdaterId other && other.guid == guid;

        public override int GetHashCode() => guid.GetHashCode();
    }

    /// <summary>What an updater trigger reacts to: an addition, a deletion, any change, or a change of one parameter.</summary>
    public class ChangeType
    {
        private readonly string kind;
        private readonly ElementId parameterId;

        private ChangeType(string kind, ElementId parameterId)
        {
            this.kind = kind;
            this.parameterId = parameterId;
        }

        internal static ChangeType Any => new ChangeType("any", null);

        internal static ChangeType Addition => new ChangeType("addition", null);

        internal static ChangeType Deletion => new ChangeType("deletion", null);

        internal static ChangeType OfParameter(ElementId parameterId) => new ChangeType("parameter", parameterId);

        public override bool Equals(object obj) => obj is ChangeType other && other.kind == kind && other.parameterId == parameterId;

        public override int GetHashCode() => kind.GetHashCode();

        /// <summary>Whether the change of the element in the change set is of this type.</summary>
        internal bool Covers(ChangeSet changes, ElementId id)
        {
            switch (kind)
            {
                case "addition":
                    return changes.Added.Contains(id);
                case "deletion":
                    return changes.Deleted.Contains(id);
                case "parameter":
                    return changes.Parameters.Contains(Tuple.Create(id, parameterId));
                default:
                    return changes.Modified.Contains(id);
            }
        }
    }

    public class UpdaterData : EventArgs
    {
        private readonly Document document;
        private readonly ChangeSet changes;
        private readonly List<Tuple<ElementFilter, ChangeType>> triggers;

        internal UpdaterData(Document document, ChangeSet changes, List<Tuple<ElementFilter, ChangeType>> triggers)
        {
            this.document = document;
            this.changes = changes;
            this.triggers = triggers;
        }

        public Document GetDocument() => document;

        public ICollection<ElementId> GetAddedElementIds() => changes.Added.ToList();

        public ICollection<ElementId> GetModifiedElementIds() => changes.Modified.ToList();

        public ICollection<ElementId> GetDeletedElementIds() => changes.Deleted.ToList();
    }

    /// <summary>The registered updaters, their triggers, and running them when a transaction commits.</summary>
    public static class UpdaterRegistry
    {
        private class Registration
        {
            internal IUpdater Updater;
            internal Document Document;
            internal bool Enabled = true;
            internal readonly List<Tuple<Document, ElementFilter, ChangeType>> Triggers = new List<Tuple<Document, ElementFilter, ChangeType>>();
        }

        private static readonly Dictionary<Guid, Registration> registrations = new Dictionary<Guid, Registration>();

        private static Registration Find(UpdaterId id) =>
            registrations.TryGetValue(id.GetGUID(), out Registration registration) ? registration : null;

        public static void RegisterUpdater(IUpdater updater, bool isOptional) => RegisterUpdater(updater, null, isOptional);

        public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional)
        {
            Guid guid = updater.GetUpdaterId().GetGUID();
            if (registrations.ContainsKey(guid))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is already registered.");
            registrations[guid] = new Registration { Updater = updater, Document = document };
        }

        public static void UnregisterUpdater(UpdaterId id) => registrations.Remove(id.GetGUID());

        public static void UnregisterUpdater(UpdaterId id, Document document)
        {
            Registration registration = Find(id);
            if (registration != null && (registration.Document == null || registration.Document == document))
                registrations.Remove(id.GetGUID());
        }

        public static bool IsUpdaterRegistered(UpdaterId id) => Find(id) != null;

        public static bool IsUpdaterEnabled(UpdaterId id) => Find(id)?.Enabled == true;

        public static void EnableUpdater(UpdaterId id) => Registered(id).Enabled = true;

        public static void DisableUpdater(UpdaterId id) => Registered(id).Enabled = false;

        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change) => Registered(id).Triggers.Add(Tuple.Create((Document)null, filter, change));

        public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => Registered(id).Triggers.Add(Tuple.Create(document, filter, change));

        public static void RemoveAllTriggers(UpdaterId id) => Registered(id).Triggers.Clear();

        private static Registration Registered(UpdaterId id) =>
            Find(id) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is not registered.");

        /// <summary>Runs each enabled updater whose triggers match the changes, with the matching ids.</summary>
        internal static void RunUpdaters(Document document, ChangeSet changes)
        {
            foreach (Registration registration in registrations.Values.Where(r => r.Enabled && (r.Document == null || r.Document == document)).ToList())
            {
                var matched = new ChangeSet();
                var triggers = registration.Triggers.Where(t => t.Item1 == null || t.Item1 == document)
                    .Select(t => Tuple.Create(t.Item2, t.Item3)).ToList();
                foreach (var trigger in triggers)
                {
                    foreach (ElementId id in changes.Added.Concat(changes.Modified).Concat(changes.Deleted))
                    {
                        Element element = document.GetElement(id) ?? changes.DeletedElements.FirstOrDefault(e => e.Id == id);
                        if (element == null || !trigger.Item2.Covers(changes, id) || !trigger.Item1.PassesFilter(element))
                            continue;
                        if (changes.Added.Contains(id))
                            matched.Added.Add(id);
                        else if (changes.Deleted.Contains(id))
                            matched.Deleted.Add(id);
                        else
                            matched.Modified.Add(id);
                    }
                }
                matched.Parameters.UnionWith(changes.Parameters);
                if (matched.Added.Count + matched.Modified.Count + matched.Deleted.Count > 0)
                    registration.Updater.Execute(new UpdaterData(document, matched, triggers));
            }
        }
    }
}
