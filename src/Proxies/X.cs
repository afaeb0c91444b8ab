// Proxy classes: each wraps one real member, its receiver first.
using System.Collections.Generic;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XElementConverter
    {
        /// <summary>
        /// Anything that is not an XElement throws InvalidCastException, while null passes through
        /// as null.
        /// </summary>
        internal static XElement Cast(object value) => (XElement)value;
    }

    internal static class XRayView
    {
        /// <summary>
        /// Add returns false and leaves the set unchanged when an equal item is already present.
        /// </summary>
        internal static bool Call<T>(HashSet<T> set, T item) => set.Add(item);
    }

    internal static class XyzArrayFactory
    {
        internal static XYZ[] CreateArray(int length) => new XYZ[length];
    }

    internal static class XyzCombiner
    {
        /// <summary>
        /// OfPoint applies the translation as well as the basis, unlike OfVector, and both members
        /// give the same result.
        /// </summary>
        internal static XYZ Apply(Transform transform, XYZ point) => transform.OfPoint(point);
        internal static XYZ Call(Transform transform, XYZ point) => transform.OfPoint(point);
    }

    internal static class XyzFactory
    {
        internal static XYZ Call(double x, double y, double z) => new XYZ(x, y, z);
        internal static XYZ Get(double x, double y, double z) => new XYZ(x, y, z);
        internal static XYZ Invoke(double x, double y, double z) => new XYZ(x, y, z);
        internal static XYZ ec8891c8d34aaa140386e906e3845576110(double x, double y, double z) => new XYZ(x, y, z);
    }

    internal static class XyzHolder
    {
        internal static XYZ Origin => null;
    }

    internal static class XyzTupleArrayCounter
    {
        internal static int GetLength((int Index, XYZ Position)[] array) => array.Length;
    }
}
