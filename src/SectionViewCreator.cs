/*
 * Builds a Revit section view for an element, with its orientation taken from the element's data.
 * Configure must run first: it reads a direction parameter from the element context and sets
 * Direction. If no view type is assigned yet, it also assigns a ViewFamilyType chosen from a
 * second parameter. CreateSection then uses Direction to build an oriented section box from a
 * bounding box. It passes that box and the assigned view type's data to one of two section
 * factories.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex;

namespace alleBex
{
    internal class SectionViewCreator : ViewBuilderBase
    {
        const string SectionDirectionParameter = "Section Direction";

        internal enum SectionDirection
        {
            Left,
            Right,
            Top,
            Bottom
        }
        /// <summary>
        /// Starts as SectionDirection.Left, the enum's zero value, so a Configure call that matches
        /// no name leaves the section facing Left.
        /// </summary>
        SectionDirection direction;

        internal SectionDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Maps each of the four directions to its own display string; a Direction cast from any
        /// other integer yields an empty string.
        /// </summary>
        internal string DirectionName
        {
            get
            {
                switch (Direction)
                {
                    case SectionDirection.Top:
                        return InstanceHolder1053.Invoke();
                    case SectionDirection.Left:
                        return DriftHolder.Invoke();
                    case SectionDirection.Right:
                        return SingletonHolder683.Invoke();
                    case SectionDirection.Bottom:
                        return BottomNameHolder.Invoke();
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Runs the base configuration first, so the context-derived helpers used below can read
        /// from it.
        /// </summary>
        internal override void Configure(
            ElementContext context,
            Document document
        )
        {
            base.Configure(context, document);

            // Read the section direction from the element.
            string directionValue = RevitExtensions.GetParameterValue<string>(
                SingletonHolder0216.Call(context), ParameterIds.GetString(66246), null, (ParameterScope)ConstantTable.GetInt32(14032));
            // A missing parameter falls back to StringHolder.Text instead of passing null to the
            // normalizing calls.
            string normalized = directionValue == null ? StringHolder.Text : StaticInstanceHolder080.Call(NotchCutter.Invoke(directionValue));
            // Tests are checked in order and the first match wins; Bottom and Top each accept two
            // spellings, and an unmatched value keeps the current Direction.
            if (NameMatcher.Invoke(normalized, ParameterIds.GetString(66281)))
            {
                InstanceHolder884.Invoke(this, SectionViewCreator.SectionDirection.Right);
            }
            else if (NameMatcher.Invoke(normalized, ParameterIds.GetString(66292)) || NameMatcher.Invoke(normalized, ParameterIds.GetString(66297)))
            {
                InstanceHolder884.Invoke(this, SectionViewCreator.SectionDirection.Bottom);
            }
            else if (NameMatcher.Invoke(normalized, ParameterIds.GetString(66308)))
            {
                InstanceHolder884.Invoke(this, SectionViewCreator.SectionDirection.Left);
            }
            else if (NameMatcher.Invoke(normalized, ParameterIds.GetString(66317)) || NameMatcher.Invoke(normalized, ParameterIds.GetString(66326)))
            {
                InstanceHolder884.Invoke(this, SectionViewCreator.SectionDirection.Top);
            }

            string viewTypeName = RevitExtensions.GetParameterValue<string>(
                SingletonHolder0216.Call(context), ParameterIds.GetString(66161), null, (ParameterScope)ConstantTable.GetInt32(14052));

            // Assign a default view type if none is set yet.
            if (SharedHolder502.Invoke(this) == null)
            {
                // Picks one of two ElementTypeGroup values depending on whether the view type name
                // contains a given substring, then resolves the document's default type id for
                // that group.
                ElementId viewTypeId = Holder0344.Call(
                    document, (ElementTypeGroup)(StringExtensions.ContainsInvariant(viewTypeName, ParameterIds.GetString(66335)) ? ConstantTable.GetInt32(14060) : ConstantTable.GetInt32(14056)));
                ScheduleTypeAssigner.Invoke(
                    this, ViewFamilyTypeCaster.CastToViewFamilyType(DualHolder72.Call(document, viewTypeId))
                );
            }
        }

        /// <summary>
        /// Each direction case builds a basis vector from the bounding box and reads the section's
        /// depth and width extents from the box's Max and Min corners. Those values feed a
        /// transform and a new section box, and the result of one of two factories is returned.
        /// Configure should have assigned a view type first, because both branches read it through
        /// SharedHolder502.
        /// </summary>
        internal virtual ViewSection CreateSection(Document document, BoundingBoxXYZ boundingBox)
        {
            XYZ origin = Holder20.Invoke();
            // Based on the orientation, find the extents of the section box.
            XYZ basis;
            double maxZ;
            double minZ;
            double maxX;
            double minX;
            switch (Direction)
            {
                case SectionDirection.Left:
                    basis = TransformAxisHolder.Call(StaticHolder1092.Call(boundingBox));
                    maxZ = SingletonHolder0973.Call(SingletonHolder443.Call(boundingBox));
                    minZ = SingletonHolder0973.Call(StaticHolder0194.Call(boundingBox));
                    maxX = Holder0624.Call(SingletonHolder443.Call(boundingBox));
                    minX = Holder0624.Call(StaticHolder0194.Call(boundingBox));
                    break;
                case SectionDirection.Right:
                    basis = Holder0414.Call(StaticHolder1092.Call(boundingBox));
                    maxZ = Holder0624.Call(SingletonHolder443.Call(boundingBox));
                    minZ = Holder0624.Call(StaticHolder0194.Call(boundingBox));
                    // Negating flips the axis, so the corners swap roles to keep max above min: a
                    // component of 2 on Min and 5 on Max gives maxX = -2 and minX = -5.
                    maxX = -SingletonHolder0973.Call(StaticHolder0194.Call(boundingBox));
                    minX = -SingletonHolder0973.Call(SingletonHolder443.Call(boundingBox));
                    break;
                case SectionDirection.Top:
                    basis = Holder222.Invoke(TransformAxisHolder.Call(StaticHolder1092.Call(boundingBox)));
                    maxZ = -SingletonHolder0973.Call(StaticHolder0194.Call(boundingBox));
                    minZ = -SingletonHolder0973.Call(SingletonHolder443.Call(boundingBox));
                    maxX = -Holder0624.Call(StaticHolder0194.Call(boundingBox));
                    minX = -Holder0624.Call(SingletonHolder443.Call(boundingBox));
                    break;
                case SectionViewCreator.SectionDirection.Bottom:
                    basis = Holder222.Invoke(Holder0414.Call(StaticHolder1092.Call(boundingBox)));
                    maxZ = -Holder0624.Call(StaticHolder0194.Call(boundingBox));
                    minZ = -Holder0624.Call(SingletonHolder443.Call(boundingBox));
                    maxX = SingletonHolder0973.Call(SingletonHolder443.Call(boundingBox));
                    minX = SingletonHolder0973.Call(StaticHolder0194.Call(boundingBox));
                    break;
                default:
                    // Reached only when Direction holds a value outside the four named members.
                    throw ValueHolder018.Invoke();
            }

            // The transform gets its origin, the chosen basis, a vector combined from origin and
            // basis, and a vector derived from the bounding box's transform.
            Transform transform = SingletonHolder0282.Invoke();
            InstanceHolder658.Call(transform, origin);
            Holder0234.Call(transform, basis);
            InstanceHolder0815.Call(transform, StaticHolder0423.Call(origin, basis));
            Holder36.Call(transform, SharedValueHolder42.Call(StaticHolder1092.Call(boundingBox)));

            // Create a section box for this new section view.
            BoundingBoxXYZ ang = InstanceHolder1285.Invoke();
            // The third coordinate of each new corner comes from the source box's matching corner,
            // while the other two are the direction-specific extents computed above.
            BoxMaxSetter.Call(ang, XyzFactory.Invoke(maxX, InstanceHolder1324.Call(SingletonHolder443.Call(boundingBox)), maxZ));
            BeaconHolder.Call(ang, XyzFactory.Invoke(minX, InstanceHolder1324.Call(StaticHolder0194.Call(boundingBox)), minZ));
            InstanceHolder544.Call(ang, transform);
            BoundingBoxXYZ by = ang;

            // Compares an integer read from the assigned view type against a constant to choose
            // between the two section factories.
            if ((int)InstanceHolder0995.Call(SharedHolder502.Invoke(this)) != ConstantTable.GetInt32(14064))
            {
                return PrimarySectionFactory.Invoke(
                    document, SharedHolder8.Call(SharedHolder502.Invoke(this)), by);
            }
            else
            {
                return AlternateSectionFactory.Invoke(
                    document, SharedHolder8.Call(SharedHolder502.Invoke(this)), by);
            }
        }
    }
}
