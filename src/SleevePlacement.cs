/*
 * Collects the data for placing one sleeve where a pass-through element meets a structure. It
 * holds the placement and box-out definitions, the structure and its thickness, the pass-through
 * geometry, two planar faces with their intersection points, and the resulting family instance.
 * Most members are plain settable properties filled in by callers. The line, origin and direction
 * are derived on each read from two points obtained through helpers on this object.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal class SleevePlacement
    {
        private SleevePlacementDefinition _definition;
        private BoxOutPlacementDefinition _boxOutDefinition;
        private ElementThickness _structure;
        private PartGeometry _passThrough;
        private PlanarFace _face1;
        private PlanarFace _face2;
        private XYZ _intersection1;
        private XYZ _intersection2;
        private double _passThroughDistance;
        /// <summary>
        /// Stays null until a caller assigns the created family instance.
        /// </summary>
        private FamilyInstance _placedSleeve;
        private double _structureThickness;

        public SleevePlacementDefinition Definition { get => _definition; set => _definition = value; }

        public BoxOutPlacementDefinition BoxOutDefinition { get => _boxOutDefinition; set => _boxOutDefinition = value; }

        public ElementThickness Structure { get => _structure; set => _structure = value; }

        public PartGeometry PassThrough { get => _passThrough; set => _passThrough = value; }

        public PlanarFace Face1 { get => _face1; set => _face1 = value; }

        public PlanarFace Face2 { get => _face2; set => _face2 = value; }

        public XYZ Intersection1 { get => _intersection1; set => _intersection1 = value; }

        public XYZ Intersection2 { get => _intersection2; set => _intersection2 = value; }
        /// <summary>
        /// Not cached: a new Line is built on every read, so repeated reads return separate
        /// objects.
        /// </summary>
        public Line PassThroughLine => LineFactory.Invoke(SingletonHolder1037.Invoke(this), Holder0093.Invoke(this));

        public double PassThroughDistance { get => _passThroughDistance; set => _passThroughDistance = value; }

        /// <summary>
        /// Derived from the same two points as PassThroughLine and PassThroughDirection, combined
        /// and then scaled by a table constant.
        /// </summary>
        public XYZ PassThroughOrigin => IResourcePack.Invoke(SingletonHolder1336.Invoke(SingletonHolder1037.Invoke(this), Holder0093.Invoke(this)), ConstantTable.GetDouble(6768));

        public XYZ PassThroughDirection => RevitExtensions.GetDirection(SingletonHolder1037.Invoke(this), Holder0093.Invoke(this));

        public FamilyInstance PlacedSleeve { get => _placedSleeve; set => _placedSleeve = value; }

        public double StructureThickness { get => _structureThickness; set => _structureThickness = value; }
    }
}
