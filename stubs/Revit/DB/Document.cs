// Stand-in of the Revit API (the document) for building and running alleBex without Revit.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A model: elements held by id, a stack of open transactions that record undo steps and
    /// changed ids, and the updaters and DocumentChanged handlers that run when a transaction commits.
    /// </summary>
    public class Document : IDisposable
    {
        private readonly SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();
        private readonly List<TransactionFrame> frames = new List<TransactionFrame>();
        private int nextId = 1;
        private Categories categories;

        internal Document(Application application, string pathName)
        {
            Application = application;
            PathName = pathName ?? string.Empty;
            Title = Path.GetFileNameWithoutExtension(PathName);
            Create = new Creation.Document(this);
            ParameterBindings = new BindingMap(this);
        }

        public Application Application { get; }

        public string Title { get; internal set; }

        public string PathName { get; internal set; }

        public bool IsFamilyDocument { get; internal set; }

        public bool IsWorkshared { get; internal set; }

        public bool IsLinked { get; internal set; }

        public bool IsModified { get; internal set; }

        public bool IsValidObject => Application.Documents.Contains(this);

        public bool IsModifiable => HasOpenTransaction;

        /// <summary>
        /// This is always false in this stub, unlike Revit, where a read-only document gives true.
        /// </summary>
        public bool IsReadOnly => false;

        public DisplayUnit DisplayUnitSystem { get; internal set; } = DisplayUnit.IMPERIAL;

        public View ActiveView { get; internal set; }

        public Creation.Document Create { get; }

        public BindingMap ParameterBindings { get; }

        public Settings Settings => new Settings(Categories);

        internal Categories Categories => categories ?? (categories = new Categories(this));

        public ProjectInfo ProjectInformation => Elements.OfType<ProjectInfo>().FirstOrDefault();

        /// <summary>The document's owner family, for a document opened by EditFamily.</summary>
        public Family OwnerFamily { get; internal set; }

        internal IEnumerable<Element> Elements => elements.Values;

        internal Units Units { get; set; } = new Units();

        internal Dictionary<ElementTypeGroup, ElementId> DefaultTypes { get; } = new Dictionary<ElementTypeGroup, ElementId>();

        internal bool HasOpenTransaction => frames.Any(f => f.Owner is Transaction);

        internal List<Workset> Worksets { get; } = new List<Workset>();

        internal HashSet<ElementId> CheckedOut { get; } = new HashSet<ElementId>();

        internal Dictionary<string, List<string>> MacroModules { get; } = new Dictionary<string, List<string>>();

        internal FabricationConfiguration FabricationConfiguration { get; } = new FabricationConfiguration();

        internal Electrical.ConduitSizeSettings ConduitSizeSettings { get; } = new Electrical.ConduitSizeSettings();

        public PrintManager PrintManager => new PrintManager(this);

        public WorksetTable GetWorksetTable() => IsWorkshared ? new WorksetTable(this) : null;

        public Element GetElement(ElementId id) =>
            id != null && elements.TryGetValue(id.IntegerValue, out Element element) ? element : null;

        public Element GetElement(string uniqueId) => Elements.FirstOrDefault(e => e.UniqueId == uniqueId);

        public Element GetElement(Reference reference) => GetElement(reference.ElementId);

        public Units GetUnits() => Units;

        public ElementId GetDefaultElementTypeId(ElementTypeGroup defaultTypeId) =>
            DefaultTypes.TryGetValue(defaultTypeId, out ElementId id) ? id : ElementId.InvalidElementId;

        /// <summary>
        /// This does nothing in this stub, whereas Revit regenerates the model here.
        /// </summary>
        public void Regenerate()
        {
        }

        /// <summary>Deletes the element and the elements that depend on it; returns every deleted id.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            var deleted = new List<ElementId>();
            Remove(GetElement(elementId), deleted);
            return deleted;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var deleted = new List<ElementId>();
            foreach (ElementId id in elementIds.ToList())
                Remove(GetElement(id), deleted);
            return deleted;
        }

        private void Remove(Element element, List<ElementId> deleted)
        {
            // An unknown id is skipped, and no open transaction is checked for; Revit's Delete
            // throws in both cases.
            if (element == null || !elements.ContainsKey(element.Id.IntegerValue))
                return;
            elements.Remove(element.Id.IntegerValue);
            deleted.Add(element.Id);
            Journal(() => elements[element.Id.IntegerValue] = element);
            CurrentChanges?.Deleted.Add(element.Id);
            CurrentChanges?.DeletedElements.Add(element);
            foreach (Element dependent in Elements.Where(e => e.HostId == element.Id).ToList())
                Remove(dependent, deleted);
        }

        public FailureMessageKey PostFailure(FailureMessage message)
        {
            // This only writes the message to the console, whereas Revit keeps the failure for the
            // failure processing when the transaction ends.
            FailureDefinition.Registry.TryGetValue(message.FailureDefinitionId.Guid, out FailureDefinition definition);
            Console.WriteLine("Revit failure: " + (definition?.MessageString ?? message.FailureDefinitionId.Guid.ToString()));
            return new FailureMessageKey();
        }

        /// <summary>Opens the family as a document of its own, holding its types.</summary>
        public Document EditFamily(Family family)
        {
            var familyDocument = new Document(Application, family.Name + ".rfa") { IsFamilyDocument = true, OwnerFamily = family };
            familyDocument.FamilyManager = new FamilyManager(family);
            return familyDocument;
        }

        public FamilyManager FamilyManager { get; private set; }

        public bool LoadFamily(string filename) => LoadFamily(filename, null, out _);

        public bool LoadFamily(string filename, out Family family) => LoadFamily(filename, null, out family);

        /// <summary>
        /// Loads the family of a family file (a model file holding one Family and its FamilySymbols)
        /// into this document; a family of the same name that is already here stays as it is.
        /// </summary>
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            family = null;
            if (!File.Exists(filename))
                return false;
            Document source = ModelFile.Read(Application, filename);
            Family loaded = source.Elements.OfType<Family>().FirstOrDefault();
            if (loaded == null)
                return false;
            // The load options are never asked, so a family already here is never overwritten;
            // Revit calls IFamilyLoadOptions.OnFamilyFound to decide.
            family = Elements.OfType<Family>().FirstOrDefault(f => f.Name == loaded.Name);
            if (family != null)
                return false;
            Application.RaiseFamilyLoaded(this, loaded.Name, filename, true);
            family = (Family)ModelFile.Copy(loaded, this);
            foreach (FamilySymbol symbol in source.Elements.OfType<FamilySymbol>().Where(s => s.FamilyId == loaded.Id).ToList())
            {
                var copy = (FamilySymbol)ModelFile.Copy(symbol, this);
                copy.FamilyId = family.Id;
                copy.FamilyName = family.Name;
            }
            Application.RaiseFamilyLoaded(this, loaded.Name, filename, false);
            return true;
        }

        public bool Close(bool saveModified)
        {
            Application.CloseDocument(this, saveModified);
            return true;
        }

        public void Save() => SaveAs(PathName, null);

        public void SaveAs(string filepath, SaveAsOptions options)
        {
            Application.RaiseSaving(this, filepath, true);
            ModelFile.Write(this, filepath);
            PathName = filepath;
            Title = Path.GetFileNameWithoutExtension(filepath);
            IsModified = false;
            Application.RaiseSaving(this, filepath, false);
        }

        /// <summary>Writes a text file per view naming the elements that the view shows.</summary>
        public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options)
        {
            // This writes plain text into files named .dwg and ignores the options, whereas Revit
            // writes DWG files.
            Directory.CreateDirectory(folder);
            foreach (ElementId viewId in views)
            {
                View view = GetElement(viewId) as View;
                string file = Path.Combine(folder, (views.Count == 1 ? name : name + "-" + view?.Name) + ".dwg");
                var lines = new FilteredElementCollector(this, viewId).WhereElementIsNotElementType().Select(e => e.Id + "\t" + e.Name);
                File.WriteAllLines(file, lines);
            }
            return true;
        }

        public void Dispose()
        {
        }

        // ---- elements and the transaction stack (the stand-in's own) ----

        /// <summary>Adds the element under the given id, or the next free one.</summary>
        internal T AddElement<T>(T element, int id = 0)
            where T : Element
        {
            if (id <= 0)
                id = nextId;
            nextId = Math.Max(nextId, id + 1);
            element.Document = this;
            element.Id = new ElementId(id);
            element.UniqueId = element.UniqueId ?? Guid.NewGuid().ToString() + "-" + id.ToString("x8");
            if (element.Location != null)
                element.Location.Owner = element;
            elements[id] = element;
            Journal(() => elements.Remove(id));
            CurrentChanges?.Added.Add(element.Id);
            ParameterBindings.Apply(element);
            return element;
        }

        internal ChangeSet CurrentChanges => frames.Count > 0 ? frames[frames.Count - 1].Changes : null;

        /// <summary>Records how to undo a change while a transaction is open.</summary>
        internal void Journal(Action undo)
        {
            IsModified = true;
            if (frames.Count > 0)
                frames[frames.Count - 1].Undo.Add(undo);
        }

        /// <summary>Records a change of an element (and of one of its parameters) with its undo step.</summary>
        internal void Change(Element element, Action undo, ElementId parameterId = null)
        {
            Journal(undo);
            ChangeSet changes = CurrentChanges;
            if (changes == null || changes.Added.Contains(element.Id))
                return;
            changes.Modified.Add(element.Id);
            if (parameterId != null)
                changes.Parameters.Add(Tuple.Create(element.Id, parameterId));
        }

        internal TransactionFrame PushFrame(object owner)
        {
            var frame = new TransactionFrame(owner);
            frames.Add(frame);
            return frame;
        }

        internal void CommitFrame(TransactionFrame frame, bool isTransaction)
        {
            if (isTransaction)
                UpdaterRegistry.RunUpdaters(this, frame.Changes);
            frames.Remove(frame);
            if (frames.Count > 0)
            {
                TransactionFrame parent = frames[frames.Count - 1];
                parent.Undo.AddRange(frame.Undo);
                parent.Changes.Merge(frame.Changes);
            }
            if (isTransaction)
                Application.RaiseDocumentChanged(this, frame.Changes);
        }

        internal void RollBackFrame(TransactionFrame frame)
        {
            frames.Remove(frame);
            for (int i = frame.Undo.Count - 1; i >= 0; i--)
                frame.Undo[i]();
        }
    }

    /// <summary>The ids that a transaction added, changed and deleted (the stand-in's own).</summary>
    internal class ChangeSet
    {
        internal readonly HashSet<ElementId> Added = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Modified = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Deleted = new HashSet<ElementId>();
        internal readonly HashSet<Tuple<ElementId, ElementId>> Parameters = new HashSet<Tuple<ElementId, ElementId>>();
        internal readonly List<Element> DeletedElements = new List<Element>();

        internal void Merge(ChangeSet other)
        {
            Added.UnionWith(other.Added);
            Modified.UnionWith(other.Modified.Where(id => !Added.Contains(id)));
            Deleted.UnionWith(other.Deleted);
            Parameters.UnionWith(other.Parameters);
            DeletedElements.AddRange(other.DeletedElements);
        }
    }

    public class Settings
    {
        internal Settings(Categories categories)
        {
            Categories = categories;
        }

        public Categories Categories { get; }
    }

    public class FailureMessageKey
    {
    }

    public class ProjectInfo : Element
    {
    }
}
