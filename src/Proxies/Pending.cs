// Proxy classes whose receiver types are not written yet (DocumentTask, ElementFilterRule, ElementCollection,
// FabricationPartType as an element type, SymbolCollector, PlanLayout, HolderItemType, PackageWorker, a ParameterSpec
// with a Name); each wraps one real member, its receiver first.
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentTaskCaster
    {
        internal static DocumentTask AsDocumentTask(object value) => value as DocumentTask;
    }

    internal static class ElementCollectionCaster
    {
        internal static ElementCollection<Element> CastToElementCollection(object value) => (ElementCollection<Element>)value;
    }

    internal static class ElementFilterRuleCaster
    {
        internal static ElementFilterRule AsElementFilterRule(object value) => value as ElementFilterRule;
    }

    internal static class FabricationPartTypeCaster
    {
        internal static FabricationPartType CastToFabricationPartType(ElementType elementType) => (FabricationPartType)elementType;
    }

    internal static class Holder962
    {
        internal static Action<FamilySymbol> Call(SymbolCollector collector) => collector.SymbolLoaded;
    }

    internal static class InstanceHolder137
    {
        internal static XYZ Invoke(PlanLayout.Section section) => section.Origin;
    }

    internal static class ObjectHolderE
    {
        internal static HolderItemType StoredValueE => null;
    }

    internal static class SectionElementIdReader
    {
        internal static ElementId Invoke(PlanLayout.Section section) => section.ElementId;
    }

    internal static class SingletonHolder1316
    {
        internal static string Invoke(ParameterSpec spec) => spec.Name;
    }

    internal static class StaticInstanceHolder022
    {
        internal static FamilyEntry Call(SymbolCollector collector) => collector.Entry;
    }

    internal static partial class ValueHolder034
    {
        internal static global::alleBex.Core.Revit.Spooling.SpoolPackage Invoke(PackageWorker worker) => worker.Package;
    }
}
