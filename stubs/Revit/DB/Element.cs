// Stand-in of the Revit API (elements, ids and categories) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public ElementId(BuiltInCategory category)
            : this((int)category)
        {
        }

        public ElementId(BuiltInParameter parameter)
            : this((int)parameter)
        {
        }

        public int IntegerValue { get; }

        public static ElementId InvalidElementId => new ElementId(-1);

        public bool Equals(ElementId other) => !(other is null) && other.IntegerValue == IntegerValue;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => IntegerValue;

        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);

        public static bool operator ==(ElementId left, ElementId right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(ElementId left, ElementId right) => !(left == right);

        public override string ToString() => IntegerValue.ToString();
    }

    /// <summary>An element of a document: id, name, category, parameters, location and stored entities.</summary>
    public class Element : IDisposable
    {
        internal readonly List<Parameter> parameterList = new List<Parameter>();
        internal readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();
        private string name = string.Empty;

        public Document Document { get; internal set; }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        public string UniqueId { get; internal set; }

        public virtual string Name
        {
            get => name;
            set
            {
                string old = name;
                // No open transaction is required here, nor in the other setters of this stub;
                // Revit throws when a document is changed outside one.
                Document?.Change(this, () => name = old);
                name = value;
            }
        }

        public Category Category { get; internal set; }

        public Location Location { get; internal set; }

        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;

        public ElementId AssemblyInstanceId { get; internal set; } = ElementId.InvalidElementId;

        public ElementId GroupId { get; internal set; } = ElementId.InvalidElementId;

        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;

        public bool Pinned { get; set; }

        /// <summary>The element that this one depends on (insulation on its host, a sub-component on its parent).</summary>
        internal ElementId HostId { get; set; } = ElementId.InvalidElementId;

        internal ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        internal BoundingBoxXYZ BoundingBox { get; set; }

        public bool IsValidObject => Document != null && Document.GetElement(Id) == this;

        public ParameterSet Parameters => new ParameterSet(parameterList);

        public ElementId GetTypeId() => TypeId;

        public bool IsHidden(View view) => view.hiddenIds.Contains(Id);

        public ElementId ChangeTypeId(ElementId typeId)
        {
            ElementId old = TypeId;
            Document?.Change(this, () => TypeId = old);
            TypeId = typeId;
            return Id;
        }

        public Parameter LookupParameter(string name) => parameterList.FirstOrDefault(p => p.Definition.Name == name);

        public IList<Parameter> GetParameters(string name) => parameterList.Where(p => p.Definition.Name == name).ToList();

        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            parameterList.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId);

        public Parameter GetParameter(ForgeTypeId parameterTypeId) =>
            parameterList.FirstOrDefault(p => (p.Definition as InternalDefinition)?.ParameterTypeId == parameterTypeId);

        public Parameter get_Parameter(Guid guid) => parameterList.FirstOrDefault(p => p.IsShared && p.GUID == guid);

        public Parameter get_Parameter(Definition definition) => parameterList.FirstOrDefault(p => p.Definition.Name == definition.Name);

        /// <summary>The box that the model file gives, or the one around the location.</summary>
        public virtual BoundingBoxXYZ get_BoundingBox(View view)
        {
            // The view is ignored here, whereas in Revit it decides the box, and null gives the
            // model box.
            if (BoundingBox != null)
                return BoundingBox;
            IList<XYZ> points = Location is LocationCurve curve
                ? new[] { curve.Curve.GetEndPoint(0), curve.Curve.GetEndPoint(1) }
                : Location is LocationPoint point ? new[] { point.Point } : null;
            if (points == null)
                return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }

        /// <summary>The element's geometry: its curve, or a box solid around it.</summary>
        public virtual GeometryElement get_Geometry(Options options)
        {
            // The options are ignored here, whereas Revit uses them for detail level, view and
            // whether references are computed.
            var objects = new List<GeometryObject>();
            if (Location is LocationCurve curve)
                objects.Add(curve.Curve);
            else if (BoundingBox != null)
                objects.Add(Solid.CreateBox(BoundingBox.Min, BoundingBox.Max));
            var geometry = new GeometryElement(objects);
            // The faces of the solids are numbered after the objects, so a face can be picked.
            int index = objects.Count;
            foreach (PlanarFace face in objects.OfType<Solid>().SelectMany(solid => solid.faces))
            {
                face.Index = index;
                face.Reference = new Reference(this, index++);
            }
            return geometry;
        }

        public GeometryObject GetGeometryObjectFromReference(Reference reference) =>
            get_Geometry(new Options()).Flatten().SelectMany(o => o is Solid solid ? new[] { o }.Concat(solid.faces) : new[] { o }).FirstOrDefault(o => o.Index == reference.GeometryIndex);

        /// <summary>The ids of the elements that depend on this one and pass the filter.</summary>
        public IList<ElementId> GetDependentElements(ElementFilter filter) =>
            Document.Elements.Where(e => e.HostId == Id && (filter == null || filter.PassesFilter(e))).Select(e => e.Id).ToList();

        public IList<Guid> GetEntitySchemaGuids() => entities.Keys.ToList();

        public Entity GetEntity(Schema schema) =>
            entities.TryGetValue(schema.GUID, out Entity entity) ? new Entity(entity) : new Entity();

        public void SetEntity(Entity entity)
        {
            Guid guid = entity.Schema.GUID;
            entities.TryGetValue(guid, out Entity old);
            Document?.Change(this, () => RestoreEntity(guid, old));
            entities[guid] = new Entity(entity);
        }

        public bool DeleteEntity(Schema schema)
        {
            if (!entities.TryGetValue(schema.GUID, out Entity old))
                return false;
            Document?.Change(this, () => RestoreEntity(schema.GUID, old));
            entities.Remove(schema.GUID);
            return true;
        }

        private void RestoreEntity(Guid guid, Entity old)
        {
            if (old == null)
                entities.Remove(guid);
            else
                entities[guid] = old;
        }

        public static ChangeType GetChangeTypeAny() => ChangeType.Any;

        public static ChangeType GetChangeTypeElementAddition() => ChangeType.Addition;

        public void Dispose()
        {
        }

        internal Parameter AddParameter(Parameter parameter)
        {
            parameter.Element = this;
            parameterList.Add(parameter);
            return parameter;
        }

        public static ChangeType GetChangeTypeElementDeletion() => ChangeType.Deletion;

        // A view cannot hide itself; every other element can be hidden in it.
        public bool CanBeHidden(View view) => Id != view.Id;
    }

    public class ElementType : Element
    {
        public string FamilyName { get; internal set; } = string.Empty;

        /// <summary>The parameters that a new instance of the type gets (the stand-in's own).</summary>
        internal List<Parameter> InstanceParameters { get; } = new List<Parameter>();
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> parameters;

        internal ParameterSet(IEnumerable<Parameter> parameters)
        {
            this.parameters = parameters.ToList();
        }

        public int Size => parameters.Count;

        public bool IsEmpty => parameters.Count == 0;

        public IEnumerator GetEnumerator() => parameters.GetEnumerator();
    }

    public class Category
    {
        internal Category(Document document, ElementId id, string name, CategoryType categoryType)
        {
            Document = document;
            Id = id;
            Name = name;
            CategoryType = categoryType;
        }

        internal Document Document { get; }

        public ElementId Id { get; }

        public string Name { get; internal set; }

        public CategoryType CategoryType { get; internal set; }

        public bool IsTagCategory { get; internal set; }

        public Category Parent { get; internal set; }

        public bool IsVisibleInUI { get; internal set; } = true;

        internal List<Category> subCategories = new List<Category>();

        public CategoryNameMap SubCategories => new CategoryNameMap(subCategories);

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.Settings.Categories.get_Item(categoryId);

        public static Category GetCategory(Document document, ElementId categoryId) => document.Settings.Categories.get_Item((BuiltInCategory)categoryId.IntegerValue);

        /// <summary>The style of the category's lines of that kind: the graphics style of the same name.</summary>
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType) =>
            Document?.Elements.OfType<GraphicsStyle>().FirstOrDefault(style => style.Name == Name && style.GraphicsStyleType == graphicsStyleType);

        /// <summary>Whether the id names a built-in category ("category:" and the member's name).</summary>
        public static bool IsBuiltInCategory(ForgeTypeId categoryTypeId) =>
            categoryTypeId.TypeId.StartsWith("category:") && Enum.IsDefined(typeof(BuiltInCategory), categoryTypeId.TypeId.Substring("category:".Length));
    }

    public class CategoryNameMap : IEnumerable
    {
        private readonly List<Category> categories;

        internal CategoryNameMap(List<Category> categories)
        {
            this.categories = categories;
        }

        public int Size => categories.Count;

        public bool IsEmpty => categories.Count == 0;

        public Category get_Item(string name) => categories.FirstOrDefault(c => c.Name == name);

        public IEnumerator GetEnumerator() => categories.GetEnumerator();
    }

    /// <summary>The categories of a document, made on first use from the built-in list and the model file.</summary>
    public class Categories : IEnumerable
    {
        private readonly Document document;
        internal readonly Dictionary<int, Category> byId = new Dictionary<int, Category>();

        internal Categories(Document document)
        {
            this.document = document;
            foreach (BuiltInCategory builtIn in Enum.GetValues(typeof(BuiltInCategory)))
            {
                if (builtIn != BuiltInCategory.INVALID)
                    Add(builtIn);
            }
        }

        internal Category Add(BuiltInCategory builtIn)
        {
            if (!byId.TryGetValue((int)builtIn, out Category category))
            {
                string name = DefaultName(builtIn);
                // Only a name ending in Tags counts as an annotation category here; in Revit,
                // other categories such as dimensions are annotation ones too.
                CategoryType type = name.EndsWith("Tags") ? CategoryType.Annotation : CategoryType.Model;
                category = new Category(document, new ElementId(builtIn), name, type) { IsTagCategory = name.EndsWith("Tags") };
                byId.Add((int)builtIn, category);
            }
            return category;
        }

        /// <summary>The category that a model file names: a BuiltInCategory name or number, or another name that gets an id of its own.</summary>
        internal Category Add(string name)
        {
            if (int.TryParse(name, out int number))
                return Add((BuiltInCategory)number);
            if (Enum.TryParse(name, out BuiltInCategory builtIn))
                return Add(builtIn);
            string shown = name.StartsWith("OST_") ? name.Substring(4) : name;
            Category category = get_Item(shown);
            if (category == null)
            {
                category = Add((BuiltInCategory)(-3000000 - byId.Count));
                category.Name = shown;
            }
            return category;
        }

        internal static string DefaultName(BuiltInCategory builtIn)
        {
            // The name comes from the enum member less its OST_ prefix, unlike Revit, which gives
            // the localized display name.
            string name = builtIn.ToString();
            return name.StartsWith("OST_") ? name.Substring(4) : name;
        }

        public int Size => byId.Count;

        public Category get_Item(BuiltInCategory categoryId) => byId.TryGetValue((int)categoryId, out Category category) ? category : null;

        public Category get_Item(string name) => byId.Values.FirstOrDefault(c => c.Name == name);

        public IEnumerator GetEnumerator() => byId.Values.GetEnumerator();

        public bool Contains(string name) => get_Item(name) != null;
    }

    public class CategorySet : IEnumerable
    {
        internal readonly List<Category> categories = new List<Category>();

        public int Size => categories.Count;

        public bool IsEmpty => categories.Count == 0;

        public bool Insert(Category category)
        {
            if (categories.Any(c => c.Id == category.Id))
                return false;
            categories.Add(category);
            return true;
        }

        public bool Contains(Category category) => categories.Any(c => c.Id == category.Id);

        public IEnumerator GetEnumerator() => categories.GetEnumerator();
    }

    public class ElementSet : IEnumerable
    {
        private readonly List<Element> elements = new List<Element>();

        public int Size => elements.Count;

        public bool IsEmpty => elements.Count == 0;

        public bool Insert(Element element)
        {
            if (elements.Contains(element))
                return false;
            elements.Add(element);
            return true;
        }

        public bool Contains(Element element) => elements.Contains(element);

        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }

    public class Location
    {
        internal Element Owner { get; set; }

        public virtual bool Move(XYZ translation) => false;

        /// <summary>Turns the location about the axis, as ElementTransformUtils.RotateElement does.</summary>
        public bool Rotate(Line axis, double angle)
        {
            ElementTransformUtils.RotateElement(Owner.Document, Owner.Id, axis, angle);
            return true;
        }
    }

    public class LocationPoint : Location
    {
        internal XYZ point;

        internal LocationPoint(XYZ point, double rotation)
        {
            this.point = point;
            Rotation = rotation;
        }

        public XYZ Point
        {
            get => point;
            set
            {
                XYZ old = point;
                Owner?.Document?.Change(Owner, () => point = old);
                point = value;
            }
        }

        public XYZ Origin => Point;

        public double Rotation { get; internal set; }

        public override bool Move(XYZ translation)
        {
            Point = point + translation;
            return true;
        }
    }

    public class LocationCurve : Location
    {
        private Curve curve;

        internal LocationCurve(Curve curve)
        {
            this.curve = curve;
        }

        public Curve Curve
        {
            get => curve;
            set
            {
                Curve old = curve;
                Owner?.Document?.Change(Owner, () => curve = old);
                curve = value;
            }
        }

        public override bool Move(XYZ translation)
        {
            Curve = curve.CreateTransformed(Transform.CreateTranslation(translation));
            return true;
        }
    }
}
