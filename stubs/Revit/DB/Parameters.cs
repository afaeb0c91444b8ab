// Stand-in of the Revit API (parameters and definitions) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A value of an element, read and written by its storage type.</summary>
    public class Parameter
    {
        private object value;

        internal Parameter(Definition definition, StorageType storageType, object value)
        {
            Definition = definition;
            StorageType = storageType;
            this.value = value;
        }

        public Element Element { get; internal set; }

        public Definition Definition { get; }

        public ElementId Id => (Definition as InternalDefinition)?.Id ?? ElementId.InvalidElementId;

        public StorageType StorageType { get; }

        public bool HasValue => value != null;

        internal object Value => value;

        public bool IsReadOnly { get; internal set; }

        public bool IsShared => GUID != Guid.Empty;

        public Guid GUID => (Definition as InternalDefinition)?.Guid ?? (Definition as ExternalDefinition)?.GUID ?? Guid.Empty;

        public string AsString() => StorageType == StorageType.String ? value as string : null;

        public double AsDouble() => StorageType == StorageType.Double && value != null ? (double)value : 0;

        public int AsInteger() => StorageType == StorageType.Integer && value != null ? (int)value : 0;

        public ElementId AsElementId() => StorageType == StorageType.ElementId && value != null ? (ElementId)value : ElementId.InvalidElementId;

        /// <summary>The value as the user sees it: a number in the document's units, Yes/No, or the name of the referenced element.</summary>
        public string AsValueString()
        {
            if (value == null)
                return null;
            switch (StorageType)
            {
                case StorageType.Integer:
                    return Definition.GetDataType() == SpecTypeId.Boolean.YesNo ? (AsInteger() != 0 ? "Yes" : "No") : AsInteger().ToString(CultureInfo.CurrentCulture);
                case StorageType.Double:
                    return UnitFormatUtils.Format(Element?.Document?.GetUnits() ?? new Units(), Definition.GetDataType(), AsDouble(), false);
                case StorageType.ElementId:
                    return Element?.Document?.GetElement(AsElementId())?.Name ?? string.Empty;
                default:
                    return AsString();
            }
        }

        public bool Set(string value) => Store(StorageType.String, value);

        public bool Set(double value) => Store(StorageType.Double, value);

        public bool Set(int value) => Store(StorageType.Integer, value);

        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        private bool Store(StorageType storageType, object newValue)
        {
            if (IsReadOnly || storageType != StorageType)
                return false;
            object old = value;
            Element?.Document?.Change(Element, () => value = old, Id);
            value = newValue;
            return true;
        }
    }

    public class Definition
    {
        internal Definition(string name, ForgeTypeId dataType)
        {
            Name = name;
            DataType = dataType ?? new ForgeTypeId(string.Empty);
        }

        public string Name { get; }

        internal ForgeTypeId DataType { get; }

        public ForgeTypeId GetDataType() => DataType;

        /// <summary>The storage type that a value of this spec takes.</summary>
        internal StorageType StorageType
        {
            get
            {
                string id = DataType.TypeId;
                if (id == SpecTypeId.Boolean.YesNo.TypeId || id == SpecTypeId.Int.Integer.TypeId || id == SpecTypeId.Int.NumberOfPoles.TypeId)
                    return StorageType.Integer;
                // These prefix checks rely on this stub's own "spec:" ids. Revit's spec type ids
                // take another form, so the same checks would not carry over to real ids.
                if (id.StartsWith("spec:String") || id.Length == 0)
                    return StorageType.String;
                if (id.StartsWith("spec:Reference"))
                    return StorageType.ElementId;
                return StorageType.Double;
            }
        }
    }

    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ForgeTypeId dataType, ElementId id, BuiltInParameter builtInParameter, Guid guid)
            : base(name, dataType)
        {
            Id = id;
            BuiltInParameter = builtInParameter;
            Guid = guid;
        }

        public ElementId Id { get; }

        public BuiltInParameter BuiltInParameter { get; }

        internal Guid Guid { get; }

        /// <summary>The parameter's type id (e.g. ParameterTypeId.InstanceLengthParam), when the model file names one.</summary>
        internal ForgeTypeId ParameterTypeId { get; set; }
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ForgeTypeId dataType, Guid guid, DefinitionGroup ownerGroup)
            : base(name, dataType)
        {
            GUID = guid;
            OwnerGroup = ownerGroup;
        }

        public Guid GUID { get; }

        public DefinitionGroup OwnerGroup { get; }
    }

    /// <summary>
    /// A shared parameter file in the stand-in's own format: tab-separated lines
    /// "GROUP, id, name" and "PARAM, guid, name, spec type id, group id"; other lines are skipped.
    /// </summary>
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            var groups = new Dictionary<string, DefinitionGroup>();
            foreach (string line in System.IO.File.ReadAllLines(filename))
            {
                string[] fields = line.Split('\t');
                if (fields[0] == "GROUP" && fields.Length >= 3)
                    groups[fields[1]] = new DefinitionGroup(fields[2]);
                else if (fields[0] == "PARAM" && fields.Length >= 5 && groups.TryGetValue(fields[4], out DefinitionGroup group))
                    group.definitions.Add(new ExternalDefinition(fields[2], new ForgeTypeId(fields[3]), new Guid(fields[1]), group));
            }
            Groups = new DefinitionGroups(groups.Values);
        }

        public string Filename { get; }

        public DefinitionGroups Groups { get; }
    }

    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly List<DefinitionGroup> groups;

        internal DefinitionGroups(IEnumerable<DefinitionGroup> groups)
        {
            this.groups = groups.ToList();
        }

        public int Size => groups.Count;

        public DefinitionGroup get_Item(string name) => groups.FirstOrDefault(g => g.Name == name);

        public IEnumerator<DefinitionGroup> GetEnumerator() => groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DefinitionGroup
    {
        internal readonly List<Definition> definitions = new List<Definition>();

        internal DefinitionGroup(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Definitions Definitions => new Definitions(definitions);
    }

    public class Definitions : IEnumerable<Definition>
    {
        private readonly List<Definition> definitions;

        internal Definitions(List<Definition> definitions)
        {
            this.definitions = definitions;
        }

        public int Size => definitions.Count;

        public Definition get_Item(string name) => definitions.FirstOrDefault(d => d.Name == name);

        public IEnumerator<Definition> GetEnumerator() => definitions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId ?? string.Empty;
        }

        public string TypeId { get; }

        public bool Empty() => TypeId.Length == 0;

        public bool Equals(ForgeTypeId other) => !(other is null) && other.TypeId == TypeId;

        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);

        public override int GetHashCode() => TypeId.GetHashCode();

        public static bool operator ==(ForgeTypeId left, ForgeTypeId right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(ForgeTypeId left, ForgeTypeId right) => !(left == right);

        public override string ToString() => TypeId;
    }

    /// <summary>Spec ids; each one's TypeId is the stand-in's own "spec:" + its name.</summary>
    public static class SpecTypeId
    {
        public static ForgeTypeId Acceleration => new ForgeTypeId("spec:Acceleration");
        public static ForgeTypeId Angle => new ForgeTypeId("spec:Angle");
        public static ForgeTypeId Area => new ForgeTypeId("spec:Area");
        public static ForgeTypeId AreaForce => new ForgeTypeId("spec:AreaForce");
        public static ForgeTypeId AreaForcePerLength => new ForgeTypeId("spec:AreaForcePerLength");
        public static ForgeTypeId BarDiameter => new ForgeTypeId("spec:BarDiameter");
        public static ForgeTypeId ColorTemperature => new ForgeTypeId("spec:ColorTemperature");
        public static ForgeTypeId CrackWidth => new ForgeTypeId("spec:CrackWidth");
        public static ForgeTypeId Currency => new ForgeTypeId("spec:Currency");
        public static ForgeTypeId DisplacementDeflection => new ForgeTypeId("spec:DisplacementDeflection");
        public static ForgeTypeId ElectricalApparentPower => new ForgeTypeId("spec:ElectricalApparentPower");
        public static ForgeTypeId ElectricalCableTraySize => new ForgeTypeId("spec:ElectricalCableTraySize");
        public static ForgeTypeId ElectricalConduitSize => new ForgeTypeId("spec:ElectricalConduitSize");
        public static ForgeTypeId ElectricalCurrent => new ForgeTypeId("spec:ElectricalCurrent");
        public static ForgeTypeId ElectricalDemandFactor => new ForgeTypeId("spec:ElectricalDemandFactor");
        public static ForgeTypeId ElectricalEfficacy => new ForgeTypeId("spec:ElectricalEfficacy");
        public static ForgeTypeId ElectricalFrequency => new ForgeTypeId("spec:ElectricalFrequency");
        public static ForgeTypeId ElectricalIlluminance => new ForgeTypeId("spec:ElectricalIlluminance");
        public static ForgeTypeId ElectricalLuminance => new ForgeTypeId("spec:ElectricalLuminance");
        public static ForgeTypeId ElectricalLuminousFlux => new ForgeTypeId("spec:ElectricalLuminousFlux");
        public static ForgeTypeId ElectricalLuminousIntensity => new ForgeTypeId("spec:ElectricalLuminousIntensity");
        public static ForgeTypeId ElectricalPotential => new ForgeTypeId("spec:ElectricalPotential");
        public static ForgeTypeId ElectricalPower => new ForgeTypeId("spec:ElectricalPower");
        public static ForgeTypeId ElectricalPowerDensity => new ForgeTypeId("spec:ElectricalPowerDensity");
        public static ForgeTypeId ElectricalResistivity => new ForgeTypeId("spec:ElectricalResistivity");
        public static ForgeTypeId ElectricalTemperature => new ForgeTypeId("spec:ElectricalTemperature");
        public static ForgeTypeId ElectricalTemperatureDifference => new ForgeTypeId("spec:ElectricalTemperatureDifference");
        public static ForgeTypeId ElectricalWattage => new ForgeTypeId("spec:ElectricalWattage");
        public static ForgeTypeId Energy => new ForgeTypeId("spec:Energy");
        public static ForgeTypeId Force => new ForgeTypeId("spec:Force");
        public static ForgeTypeId ForceLengthPerAngle => new ForgeTypeId("spec:ForceLengthPerAngle");
        public static ForgeTypeId ForcePerLength => new ForgeTypeId("spec:ForcePerLength");
        public static ForgeTypeId HvacAirflow => new ForgeTypeId("spec:HvacAirflow");
        public static ForgeTypeId HvacAirflowDensity => new ForgeTypeId("spec:HvacAirflowDensity");
        public static ForgeTypeId HvacAirflowDividedByCoolingLoad => new ForgeTypeId("spec:HvacAirflowDividedByCoolingLoad");
        public static ForgeTypeId HvacAirflowDividedByVolume => new ForgeTypeId("spec:HvacAirflowDividedByVolume");
        public static ForgeTypeId HvacAreaDividedByCoolingLoad => new ForgeTypeId("spec:HvacAreaDividedByCoolingLoad");
        public static ForgeTypeId HvacAreaDividedByHeatingLoad => new ForgeTypeId("spec:HvacAreaDividedByHeatingLoad");
        public static ForgeTypeId HvacCoefficientOfHeatTransfer => new ForgeTypeId("spec:HvacCoefficientOfHeatTransfer");
        public static ForgeTypeId HvacCoolingLoad => new ForgeTypeId("spec:HvacCoolingLoad");
        public static ForgeTypeId HvacCoolingLoadDividedByArea => new ForgeTypeId("spec:HvacCoolingLoadDividedByArea");
        public static ForgeTypeId HvacCoolingLoadDividedByVolume => new ForgeTypeId("spec:HvacCoolingLoadDividedByVolume");
        public static ForgeTypeId HvacCrossSection => new ForgeTypeId("spec:HvacCrossSection");
        public static ForgeTypeId HvacDensity => new ForgeTypeId("spec:HvacDensity");
        public static ForgeTypeId HvacDuctInsulationThickness => new ForgeTypeId("spec:HvacDuctInsulationThickness");
        public static ForgeTypeId HvacDuctLiningThickness => new ForgeTypeId("spec:HvacDuctLiningThickness");
        public static ForgeTypeId HvacDuctSize => new ForgeTypeId("spec:HvacDuctSize");
        public static ForgeTypeId HvacEnergy => new ForgeTypeId("spec:HvacEnergy");
        public static ForgeTypeId HvacFactor => new ForgeTypeId("spec:HvacFactor");
        public static ForgeTypeId HvacFriction => new ForgeTypeId("spec:HvacFriction");
        public static ForgeTypeId HvacHeatGain => new ForgeTypeId("spec:HvacHeatGain");
        public static ForgeTypeId HvacHeatingLoad => new ForgeTypeId("spec:HvacHeatingLoad");
        public static ForgeTypeId HvacHeatingLoadDividedByArea => new ForgeTypeId("spec:HvacHeatingLoadDividedByArea");
        public static ForgeTypeId HvacHeatingLoadDividedByVolume => new ForgeTypeId("spec:HvacHeatingLoadDividedByVolume");
        public static ForgeTypeId HvacPermeability => new ForgeTypeId("spec:HvacPermeability");
        public static ForgeTypeId HvacPower => new ForgeTypeId("spec:HvacPower");
        public static ForgeTypeId HvacPowerDensity => new ForgeTypeId("spec:HvacPowerDensity");
        public static ForgeTypeId HvacPressure => new ForgeTypeId("spec:HvacPressure");
        public static ForgeTypeId HvacRoughness => new ForgeTypeId("spec:HvacRoughness");
        public static ForgeTypeId HvacSlope => new ForgeTypeId("spec:HvacSlope");
        public static ForgeTypeId HvacSpecificHeat => new ForgeTypeId("spec:HvacSpecificHeat");
        public static ForgeTypeId HvacSpecificHeatOfVaporization => new ForgeTypeId("spec:HvacSpecificHeatOfVaporization");
        public static ForgeTypeId HvacTemperature => new ForgeTypeId("spec:HvacTemperature");
        public static ForgeTypeId HvacTemperatureDifference => new ForgeTypeId("spec:HvacTemperatureDifference");
        public static ForgeTypeId HvacThermalConductivity => new ForgeTypeId("spec:HvacThermalConductivity");
        public static ForgeTypeId HvacThermalMass => new ForgeTypeId("spec:HvacThermalMass");
        public static ForgeTypeId HvacThermalResistance => new ForgeTypeId("spec:HvacThermalResistance");
        public static ForgeTypeId HvacVelocity => new ForgeTypeId("spec:HvacVelocity");
        public static ForgeTypeId HvacViscosity => new ForgeTypeId("spec:HvacViscosity");
        public static ForgeTypeId Length => new ForgeTypeId("spec:Length");
        public static ForgeTypeId LinearForce => new ForgeTypeId("spec:LinearForce");
        public static ForgeTypeId LinearForceLengthPerAngle => new ForgeTypeId("spec:LinearForceLengthPerAngle");
        public static ForgeTypeId LinearForcePerLength => new ForgeTypeId("spec:LinearForcePerLength");
        public static ForgeTypeId LinearMoment => new ForgeTypeId("spec:LinearMoment");
        public static ForgeTypeId Mass => new ForgeTypeId("spec:Mass");
        public static ForgeTypeId MassDensity => new ForgeTypeId("spec:MassDensity");
        public static ForgeTypeId MassPerUnitArea => new ForgeTypeId("spec:MassPerUnitArea");
        public static ForgeTypeId MassPerUnitLength => new ForgeTypeId("spec:MassPerUnitLength");
        public static ForgeTypeId Moment => new ForgeTypeId("spec:Moment");
        public static ForgeTypeId MomentOfInertia => new ForgeTypeId("spec:MomentOfInertia");
        public static ForgeTypeId Number => new ForgeTypeId("spec:Number");
        public static ForgeTypeId Period => new ForgeTypeId("spec:Period");
        public static ForgeTypeId PipeDimension => new ForgeTypeId("spec:PipeDimension");
        public static ForgeTypeId PipeInsulationThickness => new ForgeTypeId("spec:PipeInsulationThickness");
        public static ForgeTypeId PipeMass => new ForgeTypeId("spec:PipeMass");
        public static ForgeTypeId PipeMassPerUnitLength => new ForgeTypeId("spec:PipeMassPerUnitLength");
        public static ForgeTypeId PipeSize => new ForgeTypeId("spec:PipeSize");
        public static ForgeTypeId PipingDensity => new ForgeTypeId("spec:PipingDensity");
        public static ForgeTypeId PipingFlow => new ForgeTypeId("spec:PipingFlow");
        public static ForgeTypeId PipingFriction => new ForgeTypeId("spec:PipingFriction");
        public static ForgeTypeId PipingPressure => new ForgeTypeId("spec:PipingPressure");
        public static ForgeTypeId PipingRoughness => new ForgeTypeId("spec:PipingRoughness");
        public static ForgeTypeId PipingSlope => new ForgeTypeId("spec:PipingSlope");
        public static ForgeTypeId PipingTemperature => new ForgeTypeId("spec:PipingTemperature");
        public static ForgeTypeId PipingTemperatureDifference => new ForgeTypeId("spec:PipingTemperatureDifference");
        public static ForgeTypeId PipingVelocity => new ForgeTypeId("spec:PipingVelocity");
        public static ForgeTypeId PipingViscosity => new ForgeTypeId("spec:PipingViscosity");
        public static ForgeTypeId PipingVolume => new ForgeTypeId("spec:PipingVolume");
        public static ForgeTypeId Pulsation => new ForgeTypeId("spec:Pulsation");
        public static ForgeTypeId ReinforcementArea => new ForgeTypeId("spec:ReinforcementArea");
        public static ForgeTypeId ReinforcementAreaPerUnitLength => new ForgeTypeId("spec:ReinforcementAreaPerUnitLength");
        public static ForgeTypeId ReinforcementCover => new ForgeTypeId("spec:ReinforcementCover");
        public static ForgeTypeId ReinforcementLength => new ForgeTypeId("spec:ReinforcementLength");
        public static ForgeTypeId ReinforcementSpacing => new ForgeTypeId("spec:ReinforcementSpacing");
        public static ForgeTypeId ReinforcementVolume => new ForgeTypeId("spec:ReinforcementVolume");
        public static ForgeTypeId Rotation => new ForgeTypeId("spec:Rotation");
        public static ForgeTypeId SectionArea => new ForgeTypeId("spec:SectionArea");
        public static ForgeTypeId SectionDimension => new ForgeTypeId("spec:SectionDimension");
        public static ForgeTypeId SectionModulus => new ForgeTypeId("spec:SectionModulus");
        public static ForgeTypeId SectionProperty => new ForgeTypeId("spec:SectionProperty");
        public static ForgeTypeId Slope => new ForgeTypeId("spec:Slope");
        public static ForgeTypeId Speed => new ForgeTypeId("spec:Speed");
        public static ForgeTypeId Stress => new ForgeTypeId("spec:Stress");
        public static ForgeTypeId StructuralFrequency => new ForgeTypeId("spec:StructuralFrequency");
        public static ForgeTypeId StructuralVelocity => new ForgeTypeId("spec:StructuralVelocity");
        public static ForgeTypeId SurfaceArea => new ForgeTypeId("spec:SurfaceArea");
        public static ForgeTypeId ThermalExpansion => new ForgeTypeId("spec:ThermalExpansion");
        public static ForgeTypeId TimeInterval => new ForgeTypeId("spec:TimeInterval");
        public static ForgeTypeId UnitWeight => new ForgeTypeId("spec:UnitWeight");
        public static ForgeTypeId Volume => new ForgeTypeId("spec:Volume");
        public static ForgeTypeId WarpingConstant => new ForgeTypeId("spec:WarpingConstant");
        public static ForgeTypeId Weight => new ForgeTypeId("spec:Weight");
        public static ForgeTypeId WeightPerUnitLength => new ForgeTypeId("spec:WeightPerUnitLength");
        public static ForgeTypeId WireSize => new ForgeTypeId("spec:WireSize");

        public static class Boolean
        {
            public static ForgeTypeId YesNo => new ForgeTypeId("spec:Boolean.YesNo");
        }

        public static class Int
        {
            public static ForgeTypeId Integer => new ForgeTypeId("spec:Int.Integer");
            public static ForgeTypeId NumberOfPoles => new ForgeTypeId("spec:Int.NumberOfPoles");
        }

        public static class String
        {
            public static ForgeTypeId MultilineText => new ForgeTypeId("spec:String.MultilineText");
            public static ForgeTypeId Text => new ForgeTypeId("spec:String.Text");
            public static ForgeTypeId Url => new ForgeTypeId("spec:String.Url");
        }

        public static class Reference
        {
            public static ForgeTypeId Image => new ForgeTypeId("spec:Reference.Image");
            public static ForgeTypeId LoadClassification => new ForgeTypeId("spec:Reference.LoadClassification");
            public static ForgeTypeId Material => new ForgeTypeId("spec:Reference.Material");
        }
    }

    public static class ParameterTypeId
    {
        public static ForgeTypeId InstanceLengthParam => new ForgeTypeId("parameter:InstanceLengthParam");
    }

    public class Binding
    {
    }

    public class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories)
        {
            Categories = categories ?? new CategorySet();
        }

        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding()
            : base(null)
        {
        }

        public InstanceBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    public class TypeBinding : ElementBinding
    {
        public TypeBinding()
            : base(null)
        {
        }

        public TypeBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    /// <summary>Definitions and their bindings, read in order.</summary>
    public class DefinitionBindingMap
    {
        internal readonly List<KeyValuePair<InternalDefinition, ElementBinding>> entries = new List<KeyValuePair<InternalDefinition, ElementBinding>>();

        internal DefinitionBindingMap()
        {
        }

        public int Size => entries.Count;

        public bool Contains(Definition key) => IndexOf(key) >= 0;

        public Binding get_Item(Definition key)
        {
            int index = IndexOf(key);
            return index < 0 ? null : entries[index].Value;
        }

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(entries);

        internal int IndexOf(Definition key) => entries.FindIndex(e => e.Key.Name == key.Name);
    }

    /// <summary>
    /// The project parameters of a document. Binding a definition makes its parameter element and
    /// gives the parameter to every element (instances or types) of the bound categories.
    /// </summary>
    public class BindingMap : DefinitionBindingMap
    {
        private readonly Document document;

        internal BindingMap(Document document)
        {
            this.document = document;
        }

        public bool Insert(Definition key, Binding item)
        {
            if (Contains(key))
                return false;
            InternalDefinition definition = key as InternalDefinition ?? MakeParameterElement(key).GetDefinition();
            Put(entries.Count, definition, (ElementBinding)item);
            return true;
        }

        public bool ReInsert(Definition key, Binding item)
        {
            int index = IndexOf(key);
            if (index < 0)
                return Insert(key, item);
            InternalDefinition definition = Unbind(index, (ElementBinding)item);
            Put(index, definition, (ElementBinding)item);
            return true;
        }

        public bool Remove(Definition key)
        {
            int index = IndexOf(key);
            if (index < 0)
                return false;
            Unbind(index, null);
            return true;
        }

        /// <summary>Drops the entry, and its parameter from the elements that the next binding (if any) leaves out.</summary>
        private InternalDefinition Unbind(int index, ElementBinding next)
        {
            var entry = entries[index];
            entries.RemoveAt(index);
            document.Journal(() => entries.Insert(index, entry));
            foreach (Element element in document.Elements.Where(e => next == null || !Binds(next, e)))
            {
                Parameter parameter = element.parameterList.FirstOrDefault(p => p.Definition.Name == entry.Key.Name);
                if (parameter == null)
                    continue;
                element.parameterList.Remove(parameter);
                document.Journal(() => element.parameterList.Add(parameter));
            }
            return entry.Key;
        }

        private static bool Binds(ElementBinding binding, Element element) =>
            element.Category != null && binding.Categories.Contains(element.Category) && (element is ElementType) == (binding is TypeBinding);

        private void Put(int index, InternalDefinition definition, ElementBinding binding)
        {
            entries.Insert(index, new KeyValuePair<InternalDefinition, ElementBinding>(definition, binding));
            document.Journal(() => entries.RemoveAll(e => e.Key == definition));
            foreach (Element element in document.Elements.ToList())
                Apply(element, definition, binding);
        }

        private ParameterElement MakeParameterElement(Definition key)
        {
            var external = key as ExternalDefinition;
            ParameterElement element = external != null ? new SharedParameterElement { GuidValue = external.GUID } : new ParameterElement();
            element.Name = key.Name;
            element.DataType = key.GetDataType();
            return document.AddElement(element);
        }

        /// <summary>Gives the element the parameters bound to its category.</summary>
        internal void Apply(Element element)
        {
            foreach (var entry in entries)
                Apply(element, entry.Key, entry.Value);
        }

        private static void Apply(Element element, InternalDefinition definition, ElementBinding binding)
        {
            if (!Binds(binding, element))
                return;
            if (element.parameterList.Any(p => p.Definition.Name == definition.Name))
                return;
            Parameter parameter = element.AddParameter(new Parameter(definition, definition.StorageType, null));
            element.Document.Journal(() => element.parameterList.Remove(parameter));
        }
    }

    public class DefinitionBindingMapIterator
    {
        private readonly List<KeyValuePair<InternalDefinition, ElementBinding>> entries;
        private int index = -1;

        internal DefinitionBindingMapIterator(List<KeyValuePair<InternalDefinition, ElementBinding>> entries)
        {
            this.entries = entries.ToList();
        }

        public Definition Key => entries[index].Key;

        public object Current => entries[index].Value;

        public bool MoveNext() => ++index < entries.Count;

        public void Reset() => index = -1;
    }

    /// <summary>A project or shared parameter of the document.</summary>
    public class ParameterElement : Element
    {
        internal ForgeTypeId DataType { get; set; }

        public InternalDefinition GetDefinition() =>
            new InternalDefinition(Name, DataType, Id, BuiltInParameter.INVALID, (this as SharedParameterElement)?.GuidValue ?? Guid.Empty);
    }

    public class SharedParameterElement : ParameterElement
    {
        public Guid GuidValue { get; internal set; }

        public static SharedParameterElement Lookup(Document document, Guid guid) =>
            document.Elements.OfType<SharedParameterElement>().FirstOrDefault(e => e.GuidValue == guid);
    }

    public class FormatOptions
    {
        public double Accuracy { get; set; }
    }

    /// <summary>The document's unit settings: an accuracy per spec; lengths show in inches (imperial) or millimetres.</summary>
    public class Units
    {
        private readonly Dictionary<string, FormatOptions> options = new Dictionary<string, FormatOptions>();

        internal bool Metric { get; set; }

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId)
        {
            if (!options.TryGetValue(specTypeId.TypeId, out FormatOptions formatOptions))
                options[specTypeId.TypeId] = formatOptions = new FormatOptions { Accuracy = IsLength(specTypeId) ? 1.0 / 256 : 0.01 };
            return formatOptions;
        }

        internal static bool IsLength(ForgeTypeId specTypeId) =>
            new[] { SpecTypeId.Length, SpecTypeId.PipeSize, SpecTypeId.PipeDimension, SpecTypeId.HvacDuctSize, SpecTypeId.PipeInsulationThickness,
                    SpecTypeId.HvacDuctInsulationThickness, SpecTypeId.HvacDuctLiningThickness, SpecTypeId.ElectricalConduitSize,
                    SpecTypeId.ElectricalCableTraySize, SpecTypeId.SectionDimension }.Contains(specTypeId);

        /// <summary>Internal length unit (feet) to the display unit.</summary>
        internal double LengthScale => Metric ? 304.8 : 12;

        internal string LengthSymbol => Metric ? " mm" : "\"";
    }

    public static class UnitFormatUtils
    {
        /// <summary>
        /// Revit converts a value of any spec from internal units to the document's display units.
        /// This stub scales length specs only, so other values come out in internal units. The
        /// forEditing argument is ignored.
        /// </summary>
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing)
        {
            double accuracy = units.GetFormatOptions(specTypeId).Accuracy;
            bool length = Units.IsLength(specTypeId);
            double shown = length ? value * units.LengthScale : value;
            if (accuracy > 0)
                shown = Math.Round(shown / accuracy) * accuracy;
            string text = Math.Round(shown, 6).ToString(CultureInfo.InvariantCulture);
            return length ? text + units.LengthSymbol : text;
        }

        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value)
        {
            string text = (stringToParse ?? string.Empty).Trim();
            double scale = 1;
            if (Units.IsLength(specTypeId))
            {
                scale = units.LengthScale;
                if (text.EndsWith("'"))
                {
                    scale = 1;
                    text = text.TrimEnd('\'');
                }
                text = text.Replace(units.LengthSymbol.Trim(), string.Empty).Trim();
            }
            bool parsed = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            value /= scale;
            return parsed;
        }
    }

    public static class LabelUtils
    {
        /// <summary>
        /// This gives the enum member's name. Revit gives the localized label shown in its user
        /// interface.
        /// </summary>
        public static string GetLabelFor(BuiltInParameter parameterId) => parameterId.ToString();

        public static string GetLabelFor(BuiltInCategory categoryId) => Categories.DefaultName(categoryId);
    }
}
