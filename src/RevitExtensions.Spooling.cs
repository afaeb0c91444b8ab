using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// A fabrication hanger, which goes into a package with the run that it hangs.
        /// </summary>
        public static bool GetIsPackagedByFabrication(Element element)
        {
            return element is FabricationPart part && part.IsAHanger();
        }

        /// <summary>
        /// A component family nested in another family instance, which goes with its host.
        /// </summary>
        public static bool GetIsFrpComponent(Element element)
        {
            return SpoolNameReader.IsNested(element);
        }

        /// <summary>
        /// The product list entry of the part; empty when it has none.
        /// </summary>
        public static string ProductEntryNumber(FabricationPart part)
        {
            return part.ProductListEntry < 0 ? "" : part.GetProductListEntryName(part.ProductListEntry);
        }

        /// <summary>
        /// The general description of the part's product: its name.
        /// </summary>
        public static string ProductEntryGeneralDescription(FabricationPart part)
        {
            return part.Name;
        }
    }
}
