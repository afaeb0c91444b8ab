/*
 * Builds a fixed geometric description of one Revit element from its connectors, location and
 * parameters. The constructor does all the work in one pass. It takes two end points from the
 * element's connectors. If the element casts to a family instance, it shifts those points and
 * builds a line from them; otherwise it reads the element's location curve. It then derives a
 * direction, cut type and level. The remaining values come from named parameters for family
 * instances and from calculation helpers otherwise, and helper calls on the new object write them
 * into its mutable fields before the extent is read.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Data.SqlTypes;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
namespace alleBex
{
    internal class PartGeometry
    {
        private readonly Autodesk.Revit.DB.Element _element;
        /// <summary>
        /// Readonly end points are assigned only in the constructor. For family instances they are
        /// assigned twice: first from connectors, then again after the offset.
        /// </summary>
        private readonly Autodesk.Revit.DB.XYZ _end1;
        private readonly Autodesk.Revit.DB.XYZ _end2;
        private readonly Autodesk.Revit.DB.Curve _curve;
        private readonly Autodesk.Revit.DB.XYZ _direction;
        private readonly Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType _type;
        private readonly Autodesk.Revit.DB.Level _level;

        /// <summary> Nominal Width in feet </summary>
        private double _nominalWidth = 0.0;
        /// <summary> Nominal height in feet </summary>
        private double _nominalHeight = 0.0;
        /// <summary> Full width in feet </summary>
        private double _fullWidth = 0.0;
        /// <summary> Insulation width in feet </summary>
        private double _insulationWidth = 0.0;
        /// <summary> Height in feet </summary>
        private double _height = 0.0;
        /// <summary> Length in feet </summary>
        private double _length = 0.0;

        internal PartGeometry(Autodesk.Revit.DB.Element element)
        {
            _element = element;

            // Materialized to an array so the two connectors can be taken by index from the
            // constant table. An element with fewer connectors than the larger index makes the
            // indexing throw IndexOutOfRangeException.
            Connector[] connectors = RevitExtensions.GetConnectors(element).ToArray();

            _end1 = InstanceHolder0425.Get(connectors[ConstantTable.GetInt(6576)]);
            _end2 = InstanceHolder0425.Get(connectors[ConstantTable.GetInt(6580)]);

            // One offset vector is computed once and passed to both end updates. The curve is
            // built from the same two helper results that fed the offset's line, not from the
            // shifted ends.
            if (FamilyInstanceTryCast.TryCast(element) != null)
            {
                XYZ offset = Holder0707.Invoke(SentinelHolder104.Get(OakHolder.Get(LineFactory.Invoke(InstanceHolder935.Invoke(this), SharedValueHolder130.Invoke(this)))), ConstantTable.GetDouble(6584));
                _end1 = InstanceHolder1066.Invoke(InstanceHolder935.Invoke(this), offset);
                _end2 = SingletonHolder1336.Invoke(SharedValueHolder130.Invoke(this), offset);
                _curve = LineFactory.Invoke(InstanceHolder935.Invoke(this), SharedValueHolder130.Invoke(this));
            }
            else
            {
                // Non-family elements must carry a location curve. The cast result is used as the
                // curve, and the ends keep their connector positions.
                _curve = Holder0915.Get(LocationCurveCaster.CastToLocationCurve(Holder0224.Get(element)));
            }

            // The direction comes from a cast to Line and runs only after both branches have
            // assigned the ends and the curve.
            _direction = OakHolder.Get(LineCaster2.CastToLine(Marker055.Invoke(this)));

            _type = RevitExtensions.GetPartCutType(element);
            _level = RevitExtensions.GetLevel(element);

            // The same cast test is repeated here, so family instances take the parameter path for
            // the values below.
            if (FamilyInstanceTryCast.TryCast(element) != null)
            {
                // If the first named parameter exists in the given scope, all three values are
                // read from it with different constants. Otherwise two come from a second
                // parameter and one from a third.
                if (RevitExtensions.TryGetParameter(element, ParameterIds.GetName(34847), out Autodesk.Revit.DB.Parameter parameter1, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6592)))
                {
                    InstanceHolder35.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(34847), ConstantTable.GetDouble(6596), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6604)));
                    ObjectHolder118.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(34847), ConstantTable.GetDouble(6608), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6616)));
                    StateHolder39.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(34847), ConstantTable.GetDouble(6620), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6628)));
                }
                else
                {
                    InstanceHolder35.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(35050), ConstantTable.GetDouble(6632), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6640)));
                    ObjectHolder118.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(35050), ConstantTable.GetDouble(6644), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6652)));
                    StateHolder39.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(35075), ConstantTable.GetDouble(6656), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6664)));
                }

                // This value is read from its own parameter for family instances but is fixed to a
                // table constant for other elements.
                InstanceHolder986.Invoke(this, RevitExtensions.GetParameterValue<double>(element, ParameterIds.GetName(35023), ConstantTable.GetDouble(6668), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)ConstantTable.GetInt(6676)));
            }
            else
            {
                // Other elements get the same three values from calculation helpers on the
                // element. Each call differs only in its flag and number arguments.
                InstanceHolder35.Invoke(this, RevitExtensions.CalculateSize(element, ConstantTable.GetInt(6680) != 0, ConstantTable.GetInt(6684) != 0, ConstantTable.GetDouble(6688), ConstantTable.GetInt(6696) != 0));
                ObjectHolder118.Invoke(this, RevitExtensions.CalculateSize(element, ConstantTable.GetInt(6700) != 0, ConstantTable.GetInt(6704) != 0, ConstantTable.GetDouble(6708), ConstantTable.GetInt(6716) != 0));
                StateHolder39.Invoke(this, RevitExtensions.CalculateValue(element, ConstantTable.GetInt(6720) != 0, ConstantTable.GetInt(6724) != 0, ConstantTable.GetDouble(6728), ConstantTable.GetInt(6736) != 0));

                InstanceHolder986.Invoke(this, ConstantTable.GetDouble(6740));
            }

            // This value and the extent are set for every element after the branch, whatever its
            // type.
            SingletonHolder83.Invoke(this, RevitExtensions.CalculateValue(element, ConstantTable.GetInt(6748) != 0, ConstantTable.GetInt(6752) != 0, ConstantTable.GetDouble(6756), ConstantTable.GetInt(6764) != 0));

            StaticHolder0114.Invoke(this, RevitExtensions.GetExtent(element));
        }

        /// <summary>
        /// Identity and geometry are exposed read-only, while the dimension properties below can be
        /// overwritten by callers after construction.
        /// </summary>
        internal Autodesk.Revit.DB.Element Element => _element;

        internal Autodesk.Revit.DB.XYZ End1 => _end1;

        internal Autodesk.Revit.DB.XYZ End2 => _end2;

        internal Autodesk.Revit.DB.Curve Curve => _curve;

        internal Autodesk.Revit.DB.XYZ Direction => _direction;

        internal Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType Type => _type;

        internal Autodesk.Revit.DB.Level Level => _level;

        /// <summary>
        /// Dimensions are held in feet, Revit's internal length unit, so values in other units need
        /// converting before they are assigned.
        /// </summary>
        internal double NominalWidth { get => _nominalWidth; set => _nominalWidth = value; }

        internal double NominalHeight { get => _nominalHeight; set => _nominalHeight = value; }

        internal double FullWidth { get => _fullWidth; set => _fullWidth = value; }

        internal double InsulationWidth { get => _insulationWidth; set => _insulationWidth = value; }

        internal double Height { get => _height; set => _height = value; }

        /// <summary>
        /// Like the other dimension fields, this starts at 0.0 and holds whatever was last
        /// assigned. No setter checks the range of the value.
        /// </summary>
        internal double Length { get => _length; set => _length = value; }
    }
}
