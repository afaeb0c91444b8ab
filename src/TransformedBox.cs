/*
 * Represents a box given by two corner points in the local space of a transform and tests whether
 * another such box lies inside it. Overlaps maps both of the other box's corners through that
 * box's transform and then through a value derived from this box's transform. It then checks each
 * corner against this box's bounds, allowing a small tolerance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    class TransformedBox
    {
        private readonly XYZ max;

        private readonly XYZ min;

        private readonly Transform transform;

        public TransformedBox(
            Transform transform, XYZ max, XYZ min)
        {
            // A null transform is replaced by a value built from StaticHolder0984 and
            // StaticHolder0143, so the field is never null.
            this.transform = transform ?? StaticHolder0984.Invoke(StaticHolder0143.Invoke());
            this.max = max;
            this.min = min;
        }

        public XYZ Max
        {
            get
            {
                return max;
            }
        }

        public XYZ Min
        {
            get
            {
                return min;
            }
        }

        public XYZ Center
        {
            get
            {
                // Combines the two corners and passes the result with a constant to
                // IResourcePack.Invoke.
                return IResourcePack.Invoke(SingletonHolder1336.Invoke(InstanceHolder356.Invoke(this), InstanceHolder158.Invoke(this)), ConstantTable.GetDouble(14068));
            }
        }

        public Transform Transform
        {
            get
            {
                return transform;
            }
        }

        /// <summary>
        /// Returns true only when both of the other box's corners, once mapped into this box's
        /// space, fall within this box's bounds.
        /// </summary>
        public bool Overlaps(TransformedBox other)
        {
            XYZ worldCornerA = XyzCombiner.Call(SingletonHolder1145.Call(other), InstanceHolder356.Call(other));
            XYZ worldCornerB = XyzCombiner.Call(SingletonHolder1145.Call(other), InstanceHolder158.Call(other));
            XYZ localCornerA = XyzCombiner.Call(TransformHolder.Call(SingletonHolder1145.Invoke(this)), worldCornerA);
            XYZ localCornerB = XyzCombiner.Call(TransformHolder.Call(SingletonHolder1145.Invoke(this)), worldCornerB);
            return ContainsPoint(localCornerA) && ContainsPoint(localCornerB);
        }

        private bool ContainsPoint(XYZ point)
        {
            // The value from InstanceHolder356 serves as the upper bound and the value from
            // InstanceHolder158 as the lower bound, checked on every axis.
            return IsLessOrEqualOnAllAxes(point, InstanceHolder356.Invoke(this)) && IsLessOrEqualOnAllAxes(InstanceHolder158.Invoke(this), point);
        }

        internal static bool IsLessOrEqualOnAllAxes(XYZ first, XYZ second)
        {
            return IsLessOrEqualWithTolerance(SingletonHolder0973.Call(first), SingletonHolder0973.Call(second)) && IsLessOrEqualWithTolerance(Holder0624.Call(first), Holder0624.Call(second)) && IsLessOrEqualWithTolerance(InstanceHolder1324.Call(first), InstanceHolder1324.Call(second));
        }

        internal static bool IsLessOrEqualWithTolerance(double value, double limit)
        {
            // Adding the tolerance lets a value that exceeds the limit by less than the constant
            // still pass.
            return value <= limit + ConstantTable.GetDouble(14088);
        }
    }
}
