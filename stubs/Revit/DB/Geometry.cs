// Stand-in of the Revit API (points, vectors, transforms and boxes) for building and running alleBex without Revit.

using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        internal const double Tolerance = 1e-9;

        public XYZ()
        {
        }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public static XYZ Zero => new XYZ(0, 0, 0);

        public static XYZ BasisX => new XYZ(1, 0, 0);

        public static XYZ BasisY => new XYZ(0, 1, 0);

        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public XYZ Add(XYZ source) => new XYZ(X + source.X, Y + source.Y, Z + source.Z);

        public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);

        public XYZ Multiply(double value) => new XYZ(X * value, Y * value, Z * value);

        public XYZ Divide(double value) => new XYZ(X / value, Y / value, Z / value);

        public XYZ Negate() => new XYZ(-X, -Y, -Z);

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

        public bool IsZeroLength() => GetLength() < Tolerance;

        public XYZ Normalize()
        {
            double length = GetLength();
            return length < Tolerance ? Zero : Divide(length);
        }

        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public XYZ CrossProduct(XYZ source) =>
            new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);

        public double DistanceTo(XYZ source) => Subtract(source).GetLength();

        /// <summary>The angle between the two vectors, from 0 to pi.</summary>
        public double AngleTo(XYZ source)
        {
            double lengths = GetLength() * source.GetLength();
            if (lengths < Tolerance)
                return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(source) / lengths)));
        }

        /// <summary>The angle from this vector to the right one, counter-clockwise about the normal, from 0 to 2 pi.</summary>
        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = this - n * DotProduct(n), b = right - n * right.DotProduct(n);
            double angle = Math.Atan2(n.DotProduct(a.CrossProduct(b)), a.DotProduct(b));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, Tolerance);

        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        public static XYZ operator +(XYZ left, XYZ right) => left.Add(right);

        public static XYZ operator -(XYZ left, XYZ right) => left.Subtract(right);

        public static XYZ operator -(XYZ source) => source.Negate();

        public static XYZ operator *(XYZ left, double value) => left.Multiply(value);

        public static XYZ operator *(double value, XYZ right) => right.Multiply(value);

        public static XYZ operator /(XYZ left, double value) => left.Divide(value);

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public class UV
    {
        public UV()
        {
        }

        public UV(double u, double v)
        {
            U = u;
            V = v;
        }

        public double U { get; }

        public double V { get; }

        public double GetLength() => Math.Sqrt(U * U + V * V);

        public static UV operator +(UV left, UV right) => new UV(left.U + right.U, left.V + right.V);

        public static UV operator -(UV left, UV right) => new UV(left.U - right.U, left.V - right.V);

        public static UV operator *(UV left, double value) => new UV(left.U * value, left.V * value);

        public static UV operator *(double value, UV right) => right * value;

        public static UV operator /(UV left, double value) => new UV(left.U / value, left.V / value);

        public override string ToString() => $"({U}, {V})";

        public double DistanceTo(UV source) => (this - source).GetLength();
    }

    /// <summary>A rigid transform: three basis vectors and an origin.</summary>
    public class Transform
    {
        public Transform(Transform source)
        {
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
            Origin = source.Origin;
        }

        private Transform(XYZ basisX, XYZ basisY, XYZ basisZ, XYZ origin)
        {
            BasisX = basisX;
            BasisY = basisY;
            BasisZ = basisZ;
            Origin = origin;
        }

        public static Transform Identity => new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, XYZ.Zero);

        public XYZ BasisX { get; set; }

        public XYZ BasisY { get; set; }

        public XYZ BasisZ { get; set; }

        public XYZ Origin { get; set; }

        public static Transform CreateTranslation(XYZ vector) =>
            new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, vector);

        /// <summary>Rotation by angle (radians, counter-clockwise) about an axis through the origin.</summary>
        public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            XYZ k = axis.Normalize();
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            XYZ Rotate(XYZ v) => v * cos + k.CrossProduct(v) * sin + k * (k.DotProduct(v) * (1 - cos));
            var rotation = new Transform(Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ), XYZ.Zero);
            rotation.Origin = point - rotation.OfVector(point);
            return rotation;
        }

        public XYZ OfVector(XYZ vector) => BasisX * vector.X + BasisY * vector.Y + BasisZ * vector.Z;

        public XYZ OfPoint(XYZ point) => Origin + OfVector(point);

        /// <summary>The transform that applies <paramref name="right"/> first, then this one.</summary>
        public Transform Multiply(Transform right) =>
            new Transform(OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ), OfPoint(right.Origin));

        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

        public Transform Inverse
        {
            get
            {
                // Inverse of the 3x3 matrix whose columns are the basis vectors, by cofactors.
                XYZ a = BasisX, b = BasisY, c = BasisZ;
                // A basis with a zero determinant gives infinite or NaN entries here, while Revit
                // throws because the transform cannot be inverted.
                double det = a.DotProduct(b.CrossProduct(c));
                XYZ r0 = b.CrossProduct(c) / det, r1 = c.CrossProduct(a) / det, r2 = a.CrossProduct(b) / det;
                var inverse = new Transform(new XYZ(r0.X, r1.X, r2.X), new XYZ(r0.Y, r1.Y, r2.Y), new XYZ(r0.Z, r1.Z, r2.Z), XYZ.Zero);
                inverse.Origin = inverse.OfVector(Origin).Negate();
                return inverse;
            }
        }
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;

        public XYZ Max { get; set; } = XYZ.Zero;

        public Transform Transform { get; set; } = Transform.Identity;
    }

    public class BoundingBoxUV
    {
        public BoundingBoxUV()
        {
            Min = new UV(0, 0);
            Max = new UV(0, 0);
        }

        public BoundingBoxUV(double minU, double minV, double maxU, double maxV)
        {
            Min = new UV(minU, minV);
            Max = new UV(maxU, maxV);
        }

        public UV Min { get; set; }

        public UV Max { get; set; }
    }

    public class Outline
    {
        public Outline(XYZ minimumPoint, XYZ maximumPoint)
        {
            MinimumPoint = minimumPoint;
            MaximumPoint = maximumPoint;
        }

        public XYZ MinimumPoint { get; set; }

        public XYZ MaximumPoint { get; set; }

        public bool ContainsOtherOutline(Outline other, double tolerance) =>
            Contains(other.MinimumPoint, tolerance) && Contains(other.MaximumPoint, tolerance);

        public bool Contains(XYZ point, double tolerance) =>
            point.X >= MinimumPoint.X - tolerance && point.X <= MaximumPoint.X + tolerance &&
            point.Y >= MinimumPoint.Y - tolerance && point.Y <= MaximumPoint.Y + tolerance &&
            point.Z >= MinimumPoint.Z - tolerance && point.Z <= MaximumPoint.Z + tolerance;
    }
}
