/*
 * Extension helpers over Revit elements and documents that decide whether an element is usable,
 * read a base point's coordinates, describe a conduit's type, and derive part names and cut types.
 * GetPartName chooses a name by element kind: fabrication parts directly, assembly instances by
 * collapsing their members' names through GetDistinctPartName, and other elements through the
 * parameter named by the stored DefaultPartName setting. GetPartCutType dispatches on the
 * element's concrete class and defers some cases to ResolveCutType through a shared ElementRef.
 * The document-level methods take the object SingletonHolder014 returns for the document and
 * project its entries into distinct name sequences or an id-to-name lookup.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB.Electrical;
namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Checks run in order (null, IsExcluded, then the InstanceHolder0619 lookup) and each
        /// earlier one returns immediately, so an excluded element never reaches the lookup.
        /// </summary>
        public static bool IsUsableElement(this Autodesk.Revit.DB.Element element)
        {
            if(element == null)
                return ConstantTable.GetInt32(41372) != 0;
            if(IsExcluded(element))
                return ConstantTable.GetInt32(41368) != 0;
            // InstanceHolder0619 is invoked twice, once for this null test and again to build the
            // compared value.
            if(InstanceHolder0619.Invoke(element) != null)
                return ValueHolder.Invoke(InstanceHolder0632.Invoke(InstanceHolder0619.Invoke(element))) == ConstantTable.GetInt32(41360);
            return ConstantTable.GetInt32(41364) != 0;
        }
        /// <summary>
        /// Each axis comes from its own built-in parameter, and a missing parameter falls back to
        /// that axis's table default, so a point lacking only its Z parameter still keeps the X and
        /// Y values it read.
        /// </summary>
        public static XYZ GetBasePointPosition(this BasePoint basePoint)
        {
            Parameter xParameter = DualHolder54.Invoke(basePoint, (BuiltInParameter)ConstantTable.GetInt32(41380));
            double x = xParameter == null ? ConstantTable.GetDouble(41384) : InstanceHolder1083.Get(xParameter);
            Parameter yParameter = DualHolder54.Invoke(basePoint, (BuiltInParameter)ConstantTable.GetInt32(41392));
            double y = yParameter == null ? ConstantTable.GetDouble(41396) : InstanceHolder1083.Get(yParameter);
            Parameter zParameter = DualHolder54.Invoke(basePoint, (BuiltInParameter)ConstantTable.GetInt32(41404));
            double z = zParameter == null ? ConstantTable.GetDouble(41408) : InstanceHolder1083.Get(zParameter);
            return XyzFactory.Get(x, y, z);
        }
        public static ConduitType GetConduitType(this Conduit conduit)
        {
            // The type is built from two values read off the conduit and then cast, so the result
            // is whatever CastToConduitType yields for that pair.
            return ConduitTypeCaster.CastToConduitType(DualHolder72.Invoke(InstanceHolder216.Invoke(conduit), InstanceHolder88.Invoke(conduit)));
        }
        public static string GetConduitTypeName(this Conduit conduit)
        {
            return Holder17.Invoke(DualHolder54.Invoke(GetConduitType(conduit), (BuiltInParameter)ConstantTable.GetInt32(41416)));
        }
        public static ConduitInfo GetConduitInfo(this Conduit conduit)
        {
            // The four GetConduitDetail options come from fixed table values, so every call uses
            // the same option set.
            return new ConduitInfo(conduit.GetConduitTypeName(), GetConduitDetail(conduit, ConstantTable.GetInt32(41420) != 0, ConstantTable.GetInt32(41424) != 0, ConstantTable.GetDouble(41428), ConstantTable.GetInt32(41436) != 0));
        }
        /// <summary>
        /// Getter and setter use the same InstanceHolder11011 object and ParameterIds key, so a
        /// value set here is the parameter name GetPartName looks up later.
        /// </summary>
        public static string DefaultPartName
        {
            get {
                return StringCaster.AsString(KeyBuilder.Invoke(InstanceHolder11011.Get(), ParameterIds.GetString(173120)));
            }
            set {
                StaticHolder0684.Invoke(InstanceHolder11011.Get(), ParameterIds.GetString(173120), value);
            }
        }
        /// <summary>
        /// Falls through to StringHolder.Text for an element that is neither a fabrication part nor
        /// an assembly, when DefaultPartName is empty, or when no matching parameter is found.
        /// </summary>
        public static string GetPartName(this Element element)
        {
            FabricationPart fabricationPart = FabricationPartCaster.AsFabricationPart(element);
            if(fabricationPart != null)
                return StaticHolder1163.Invoke(fabricationPart);
            AssemblyInstance assemblyInstance = AssemblyInstanceCaster.TryCastToAssemblyInstance(element);
            // Each member goes back through GetPartName, so a member that is itself an assembly
            // recurses again.
            if(assemblyInstance != null)
                return GetDistinctPartName(GetMemberElements(assemblyInstance));
            if(element != null)
            {
                // DefaultPartName is read twice here, each read going back to the stored setting.
                if(!StringExtensions.IsNullOrEmpty(DefaultPartName) && TryGetParameter(element, DefaultPartName, out Parameter parameter, (ParameterScope)ConstantTable.GetInt32(41440)))
                {
                    string partName = InstanceHolder208.Invoke(parameter);
                    return partName;
                }
            }
            return StringHolder.Text;
        }

        private static string FallbackPartName
        {
            get {
                return StaticHolder0454.Get();
            }
        }
        public static string GetDistinctPartName(this IEnumerable<Element> elements)
        {
            // Names are filtered, then de-duplicated; for example, members named A, A, B give two
            // distinct names if FilterValues keeps them. A count above the table limit returns
            // FallbackPartName; otherwise the first name is returned, or null when none remain.
            string[] partNames = CollectionHelper.FilterValues(elements.Select(GetPartName)).Distinct().ToArray();
            if(LengthReader.GetLength(partNames) > ConstantTable.GetInt32(41444))
                return FallbackPartName;
            return partNames.FirstOrDefault();
        }
        public static Dictionary<PartCutType, string> PartCutTypeLookup
        {
            get {
                return PartCutLabels;
            }
        }
        /// <summary>
        /// The first matching cast decides the result: fabrication parts split by connector domain;
        /// conduits, flex pipes and pipes map to fixed types; cable trays, ducts and flex ducts
        /// defer to ResolveCutType; family instances split by category; anything else gets the
        /// final default.
        /// </summary>
        public static PartCutType GetPartCutType(this Element element)
        {
            ElementRef elementRef;
            // Assigning a field of an unassigned local is only legal for a struct, and this one is
            // passed by ref so ResolveCutType works on the same element reference.
            elementRef.element = element;
            FabricationPart fabricationPart = FabricationPartCaster.AsFabricationPart(elementRef.element);
            if(fabricationPart != null)
            {
                ConnectorDomainType domain = Slot097.Invoke(fabricationPart);
                if((int)domain == ConstantTable.GetInt32(41448))
                    return ResolveCutType(ref elementRef);
                if((int)domain == ConstantTable.GetInt32(41452))
                    return (PartCutType)ConstantTable.GetInt32(41456);
                return (PartCutType)ConstantTable.GetInt32(41460);
            }
            if(ConduitCaster.AsConduit(elementRef.element) != null)
                return (PartCutType)ConstantTable.GetInt32(41464);
            if(FlexPipeCaster.AsFlexPipe(elementRef.element) != null)
                return (PartCutType)ConstantTable.GetInt32(41468);
            if(PipeCaster.AsPipe(elementRef.element) != null)
                return (PartCutType)ConstantTable.GetInt32(41472);
            if(CableTrayCaster.TryCastToCableTray(elementRef.element) != null)
                return ResolveCutType(ref elementRef);
            if(DuctCaster.AsDuct(elementRef.element) != null)
                return ResolveCutType(ref elementRef);
            if(FlexDuctCast.AsFlexDuct(elementRef.element) != null)
                return ResolveCutType(ref elementRef);
            FamilyInstance familyInstance = FamilyInstanceTryCast.TryCast(elementRef.element);
            if(familyInstance != null)
            {
                BuiltInCategory category = GetBuiltInCategory((Element)familyInstance);
                if((int)category == ConstantTable.GetInt32(41476))
                    return (PartCutType)ConstantTable.GetInt32(41484);
                if((int)category == ConstantTable.GetInt32(41480))
                    return ResolveCutType(ref elementRef);
                return (PartCutType)ConstantTable.GetInt32(41488);
            }
            return (PartCutType)ConstantTable.GetInt32(41492);
        }
        public static IEnumerable<string> GetSystemNames(this Document document)
        {
            // The context carries the configuration so the context.GetPartName method group can
            // use it for each entry; Distinct drops repeated names.
            NameLookupContext context = new NameLookupContext();
            context.Configuration = SingletonHolder014.Get(document);
            return StaticInstanceHolder071.Invoke(context.Configuration, FabricationPartHolder.Part).Select(context.GetPartName).Distinct();
        }
        public static IEnumerable<string> GetAlternateNames(this Document document)
        {
            AlternateNameContext context = new AlternateNameContext();
            context.Configuration = SingletonHolder014.Get(document);
            return CommandDispatcher.Invoke(context.Configuration, FabricationPartHolder.Part).Select(context.GetPartLabel).Distinct();
        }
        public static Dictionary<int, string> GetServiceNameById(this Document document)
        {
            IList<FabricationService> services = SingletonHolder1146.Invoke(SingletonHolder014.Get(document));
            // ToDictionary requires unique keys, so two services with the same id make this throw
            // instead of returning.
            return services.ToDictionary<FabricationService, int, string>(DelegateCache.Converters.SelectServiceId, DelegateCache.Converters.SelectServiceName);
        }
        /// <summary>
        /// A kind of 0 returns the PluginHost3 label, one table-defined kind searches the button's
        /// conditions, and any other kind returns StringHolder.Text.
        /// </summary>
        private static string GetButtonLabel(this FabricationServiceButton button, ActivationState kind)
        {
            ButtonConditionContext context = new ButtonConditionContext();
            context.ServiceButton = button;
            if(kind == 0)
                return PluginHost3.Invoke(context.ServiceButton);
            // Condition indexes come from IsoProjector, built from a table value and the
            // Holder1098 result minus a table offset. They are filtered by HasCondition and mapped
            // to names; DefaultIfEmpty supplies the kind-0 label when none match, so the result is
            // the first matching condition name or that label.
            if((int)kind == ConstantTable.GetInt32(41496))
                return IsoProjector.Get(ConstantTable.GetInt32(41500), Holder1098.Invoke(context.ServiceButton) - ConstantTable.GetInt32(41504)).Where(context.HasCondition).Select(context.ServiceButton.GetConditionName).DefaultIfEmpty(PluginHost3.Invoke(context.ServiceButton)).FirstOrDefault();
            return StringHolder.Text;
        }
        /// <summary>
        /// buttonMode goes to EnumerateButtons and kind is stored for GetConditionNames; tuples are
        /// reduced to buttons, filtered by IsButtonPresent, expanded into condition names and
        /// de-duplicated across all buttons.
        /// </summary>
        public static IEnumerable<string> GetButtonNames(this Document document, ActivationState kind = ActivationState.Inactive, int buttonMode = -1)
        {
            ButtonFilterContext context = new ButtonFilterContext();
            context.Conditions = kind;
            IEnumerable<(int, int, FabricationServiceButton)> buttons = EnumerateButtons(GetConfiguration(document), buttonMode);
            return buttons.Select(DelegateCache.Converters.SelectButton).Where(DelegateCache.Converters.IsButtonPresent).SelectMany(context.GetConditionNames).Distinct();
        }
    }
}
