/*
 * Creates Revit plan and 3D views for an LbsLocation, each from a view family type that the
 * builder's Configure override looks up in the document when none is held. The plan builder makes
 * a ViewPlan on a level, sets a box computed from a source box and an offset, hands the plan an id
 * array holding the location's element id, and can draw a view boundary at an angle taken from an
 * element's curve. The 3D builder makes a View3D, sets a box derived from the location, and
 * orients the view from an OrientationDirection.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    /// <summary>
    /// Plan variant of ViewBuilderBase; Configure and CreatePlanView share the view family type
    /// read through SharedHolder502.
    /// </summary>
    class PlanViewBuilder : ViewBuilderBase
    {
        public PlanViewBuilder() { }

        /// <summary>
        /// The base Configure runs before the held type is checked; the lookup is keyed by an
        /// element type group cast from a table integer.
        /// </summary>
        internal override void Configure(
            ElementContext context,
            Document document)
        {
            base.Configure(context, document);
            // A view family type already held is kept; only when none is set is one looked up in
            // the document and cast, so a repeat Configure does not replace it.
            if (SharedHolder502.Invoke(this) == null)
            {
                ScheduleTypeAssigner.Invoke(this, ViewFamilyTypeCaster.CastToViewFamilyType(DualHolder72.Apply(document, Holder0344.Apply(document, (ElementTypeGroup)ConstantTable.GetInt32(31804)))));
            }
        }

        public ViewPlan CreatePlanView(
            Document document, BoundingBoxXYZ sourceBox, ElementId levelId,
            LbsLocation location, XYZ offset, bool alignToElement, Element element)
        {
            // Uses the type read through SharedHolder502, which Configure sets when absent, so
            // Configure should run before this method.
            ViewPlan viewPlan = Holder0102.Invoke(document, SharedHolder8.Apply(SharedHolder502.Invoke(this)), levelId);
            // croppedPlan and later filteredPlan are other names for viewPlan, so every step below
            // acts on one view object.
            ViewPlan croppedPlan = viewPlan;
            BoundingBoxXYZ cropBox = InstanceHolder1285.Invoke();
            // Each corner of the new box comes from one corner value of sourceBox combined with
            // offset by its own helper.
            BeaconHolder.Apply(cropBox, InstanceHolder1066.Invoke(StaticHolder0194.Apply(sourceBox), offset));
            BoxMaxSetter.Apply(cropBox, SingletonHolder1336.Invoke(SingletonHolder443.Apply(sourceBox), offset));
            InstanceHolder1175.Apply(croppedPlan, cropBox);
            // Any nonzero table integer makes this flag true; zero makes it false.
            SentinelHolder059.Apply(viewPlan, ConstantTable.GetInt32(31808) != 0);
            ViewPlan filteredPlan = viewPlan;
            // Array length and write index both come from the table, so the index must lie below
            // the length or the write throws IndexOutOfRangeException.
            ElementId[] elementIds = ElementIdArrayFactory.CreateElementIdArray(ConstantTable.GetInt32(31812));
            elementIds[ConstantTable.GetInt32(31816)] = SharedHolder8.Apply(ElementIdValueGetter.Apply(location));
            SelfHolder129.Apply(filteredPlan, elementIds);
            // With alignToElement false, or an element lacking a location curve, no boundary is
            // drawn and the plan is returned as is.
            if (alignToElement)
            {
                XYZ direction = GetElementDirection(element);
                if (direction != null)
                {
                    double angle = Holder0276.Apply(Holder09.Invoke(), direction, Holder20.Invoke());
                    // Angles above one table value are reduced once by another table value, with
                    // no loop, before reaching DrawViewBoundary.
                    if (angle > ConstantTable.GetDouble(31820))
                    {
                        angle -= ConstantTable.GetDouble(31828);
                    }
                    ViewBuilderBase.DrawViewBoundary(viewPlan, angle);
                }
            }
            return viewPlan;
        }

        /// <summary>
        /// The direction of the element's location curve, or null when it has none.
        /// </summary>
        private static XYZ GetElementDirection(Element element)
        {
            Curve curve = (element?.Location as LocationCurve)?.Curve;
            // Direction runs from end point 0 toward end point 1, scaled to unit length.
            return curve == null ? null : (curve.GetEndPoint(1) - curve.GetEndPoint(0)).Normalize();
        }
    }

    /// <summary>
    /// 3D variant of ViewBuilderBase, configured like the plan builder but with a different table
    /// entry for the element type group.
    /// </summary>
    class ThreeDViewBuilder : ViewBuilderBase
    {
        public ThreeDViewBuilder() { }

        internal override void Configure(ElementContext context,
            Document document)
        {
            base.Configure(context, document);
            if (SharedHolder502.Invoke(this) == null)
            {
                ScheduleTypeAssigner.Invoke(this, ViewFamilyTypeCaster.CastToViewFamilyType(DualHolder72.Apply(document, Holder0344.Apply(document, (ElementTypeGroup)ConstantTable.GetInt32(31836)))));
            }
        }

        internal View3D CreateThreeDView(Document document, LbsLocation location, OrientationDirection orientation)
        {
            // As in the plan builder, the view depends on the type Configure supplies.
            View3D view = InstanceHolder1225.Invoke(document, SharedHolder8.Apply(SharedHolder502.Invoke(this)));
            BoundingBoxXYZ areaBox = DiscountPolicy.Apply(ElementIdValueGetter.Apply(location), view);
            BoundingBoxXYZ sectionBox = InstanceHolder1285.Invoke();
            // Both corners reuse the same StaticHolder1092 value of areaBox, each combined with a
            // different corner value of areaBox.
            BeaconHolder.Apply(sectionBox, XyzCombiner.Apply(StaticHolder1092.Apply(areaBox), StaticHolder0194.Apply(areaBox)));
            BoxMaxSetter.Apply(sectionBox, XyzCombiner.Apply(StaticHolder1092.Apply(areaBox), SingletonHolder443.Apply(areaBox)));
            BoundingBoxXYZ appliedBox = sectionBox;
            CalmEmber.Apply(view, appliedBox);
            XYZ upDirection = Holder20.Invoke();
            XYZ forwardDirection;
            // North, South, East and West change only the forward vector and keep the Holder20 up
            // vector; each opposite pair shares one base vector, one side passed through
            // Holder222. The iso cases read both vectors from table entries, and Top derives both
            // from Holder20 and SharedValueHolder32.
            switch (orientation)
            {
                case OrientationDirection.North:
                    forwardDirection = Holder222.Invoke(SharedValueHolder32.Invoke());
                    break;
                case OrientationDirection.South:
                    forwardDirection = SharedValueHolder32.Invoke();
                    break;
                case OrientationDirection.East:
                    forwardDirection = Holder222.Invoke(Holder09.Invoke());
                    break;
                case OrientationDirection.West:
                    forwardDirection = Holder09.Invoke();
                    break;
                case OrientationDirection.NortheastIso:
                    forwardDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31840), ConstantTable.GetDouble(31848), ConstantTable.GetDouble(31856));
                    upDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31864), ConstantTable.GetDouble(31872), ConstantTable.GetDouble(31880));
                    break;
                case OrientationDirection.NorthwestIso:
                    forwardDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31888), ConstantTable.GetDouble(31896), ConstantTable.GetDouble(31904));
                    upDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31912), ConstantTable.GetDouble(31920), ConstantTable.GetDouble(31928));
                    break;
                case OrientationDirection.SoutheastIso:
                    forwardDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31936), ConstantTable.GetDouble(31944), ConstantTable.GetDouble(31952));
                    upDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31960), ConstantTable.GetDouble(31968), ConstantTable.GetDouble(31976));
                    break;
                case OrientationDirection.SouthwestIso:
                    forwardDirection = XyzFactory.Invoke(ConstantTable.GetDouble(31984), ConstantTable.GetDouble(31992), ConstantTable.GetDouble(32000));
                    upDirection = XyzFactory.Invoke(ConstantTable.GetDouble(32008), ConstantTable.GetDouble(32016), ConstantTable.GetDouble(32024));
                    break;
                case OrientationDirection.Top:
                    forwardDirection = Holder222.Invoke(Holder20.Invoke());
                    upDirection = SharedValueHolder32.Invoke();
                    break;
                // Any other value, including an undefined enum number, takes this table-driven
                // pair.
                default:
                    forwardDirection = XyzFactory.Invoke(ConstantTable.GetDouble(32032), ConstantTable.GetDouble(32040), ConstantTable.GetDouble(32048));
                    upDirection = XyzFactory.Invoke(ConstantTable.GetDouble(32056), ConstantTable.GetDouble(32064), ConstantTable.GetDouble(32072));
                    break;
            }
            // Orientation is applied after the box, from StaticHolder0143 with the chosen up and
            // forward vectors.
            SingletonHolder072.Apply(view, TransformBuilder.Invoke(StaticHolder0143.Invoke(), upDirection, forwardDirection));
            return view;
        }
    }
}
