// Stand-in of the Revit API (curves and planes) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class GeometryObject
    {
        /// <summary>The index of the object in its element's geometry (the stand-in's references point at it).</summary>
        internal int Index { get; set; } = -1;
    }

    /// <summary>
    /// A curve given by a point function of a raw parameter; bound curves run from the start
    /// parameter to the end parameter.
    /// </summary>
    public abstract class Curve : GeometryObject
    {
        private const int Samples = 64;
        private bool isBound = true;
        private double start;
        private double end;

        protected Curve(double start, double end)
        {
            this.start = start;
            this.end = end;
        }

        internal abstract XYZ PointAt(double t);

        /// <summary>The first derivative at t.</summary>
        internal abstract XYZ TangentAt(double t);

        internal abstract Curve Transformed(Transform transform);

        public bool IsBound => isBound;

        public Reference Reference => null;

        public virtual double Length => Tessellate().Zip(Tessellate().Skip(1), (a, b) => a.DistanceTo(b)).Sum();

        public double GetEndParameter(int index) => index == 0 ? start : end;

        public XYZ GetEndPoint(int index) => PointAt(GetEndParameter(index));

        public XYZ Evaluate(double parameter, bool normalized) => PointAt(ToRaw(parameter, normalized));

        /// <summary>The point (Origin) and the first and second derivatives (BasisX, BasisY) at the parameter.</summary>
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double t = ToRaw(parameter, normalized);
            double scale = normalized ? end - start : 1;
            const double h = 1e-6;
            XYZ second = (TangentAt(t + h) - TangentAt(t - h)) / (2 * h);
            XYZ first = TangentAt(t);
            var derivatives = Transform.Identity;
            derivatives.Origin = PointAt(t);
            derivatives.BasisX = first * scale;
            derivatives.BasisY = second * (scale * scale);
            derivatives.BasisZ = first.CrossProduct(second).Normalize();
            return derivatives;
        }

        private double ToRaw(double parameter, bool normalized) => normalized ? start + parameter * (end - start) : parameter;

        /// <summary>The closest point of the curve to the point.</summary>
        public virtual IntersectionResult Project(XYZ point)
        {
            double best = start;
            double bestDistance = double.MaxValue;
            for (int i = 0; i <= Samples; i++)
            {
                double t = start + (end - start) * i / Samples;
                double d = PointAt(t).DistanceTo(point);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = t;
                }
            }
            double step = (end - start) / Samples;
            while (Math.Abs(step) > 1e-12)
            {
                foreach (double t in new[] { best - step, best + step })
                {
                    double clamped = Math.Max(Math.Min(start, end), Math.Min(Math.Max(start, end), t));
                    double d = PointAt(clamped).DistanceTo(point);
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        best = clamped;
                    }
                }
                step /= 2;
            }
            return new IntersectionResult(PointAt(best), best, bestDistance);
        }

        public virtual IList<XYZ> Tessellate()
        {
            var points = new List<XYZ>();
            for (int i = 0; i <= Samples; i++)
                points.Add(PointAt(start + (end - start) * i / Samples));
            return points;
        }

        public Curve CreateTransformed(Transform transform) => Transformed(transform);

        public Curve Clone() => (Curve)MemberwiseClone();

        public void MakeUnbound() => isBound = false;

        internal void MakeBound(double startParameter, double endParameter)
        {
            start = startParameter;
            end = endParameter;
            isBound = true;
        }

        public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

        /// <summary>Where the two curves meet, found on their tessellations (lines exactly).</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            if (this is Line a && curve is Line b)
            {
                XYZ cross = a.Direction.CrossProduct(b.Direction);
                if (cross.IsZeroLength())
                {
                    bool collinear = b.ClosestOnLine(a.Origin).DistanceTo(a.Origin) < 1e-9;
                    return collinear ? SetComparisonResult.Equal : SetComparisonResult.Disjoint;
                }
                XYZ w = b.Origin - a.Origin;
                double s = w.CrossProduct(b.Direction).DotProduct(cross) / cross.DotProduct(cross);
                double u = w.CrossProduct(a.Direction).DotProduct(cross) / cross.DotProduct(cross);
                XYZ p = a.PointAt(s);
                if (p.DistanceTo(b.PointAt(u)) > 1e-9 || !a.Contains(s) || !b.Contains(u))
                    return SetComparisonResult.Disjoint;
                resultArray.results.Add(new IntersectionResult(p, s, 0));
                return SetComparisonResult.Overlap;
            }
            IList<XYZ> mine = Tessellate(), theirs = curve.Tessellate();
            for (int i = 0; i + 1 < mine.Count; i++)
            {
                for (int j = 0; j + 1 < theirs.Count; j++)
                {
                    Line.CreateBound(mine[i], mine[i + 1]).Intersect(Line.CreateBound(theirs[j], theirs[j + 1]), out IntersectionResultArray segment);
                    foreach (IntersectionResult hit in segment)
                        resultArray.results.Add(new IntersectionResult(hit.XYZPoint, Project(hit.XYZPoint).Parameter, 0));
                }
            }
            return resultArray.Size > 0 ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
        }

        internal bool Contains(double t) => !isBound || (t >= Math.Min(start, end) - 1e-9 && t <= Math.Max(start, end) + 1e-9);
    }

    public class Line : Curve
    {
        private Line(XYZ origin, XYZ direction, double length)
            : base(0, length)
        {
            Origin = origin;
            Direction = direction;
        }

        public XYZ Origin { get; }

        public XYZ Direction { get; }

        public override double Length => IsBound ? GetEndParameter(1) - GetEndParameter(0) : double.PositiveInfinity;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            // Revit refuses points closer than the application's short-curve tolerance. This stub
            // accepts them down to 1e-9, so it allows much shorter lines than Revit does.
            if (length < 1e-9)
                throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("The points are too close to make a line.");
            return new Line(endpoint1, (endpoint2 - endpoint1).Normalize(), length);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            var line = new Line(origin, direction.Normalize(), 0);
            line.MakeUnbound();
            return line;
        }

        internal override XYZ PointAt(double t) => Origin + Direction * t;

        internal override XYZ TangentAt(double t) => Direction;

        internal XYZ ClosestOnLine(XYZ point) => PointAt((point - Origin).DotProduct(Direction));

        public override IntersectionResult Project(XYZ point)
        {
            double t = (point - Origin).DotProduct(Direction);
            if (IsBound)
                t = Math.Max(GetEndParameter(0), Math.Min(GetEndParameter(1), t));
            XYZ closest = PointAt(t);
            return new IntersectionResult(closest, t, closest.DistanceTo(point));
        }

        public override IList<XYZ> Tessellate() => new List<XYZ> { GetEndPoint(0), GetEndPoint(1) };

        internal override Curve Transformed(Transform transform)
        {
            var line = new Line(transform.OfPoint(Origin), transform.OfVector(Direction).Normalize(), GetEndParameter(1));
            line.MakeBound(GetEndParameter(0), GetEndParameter(1));
            if (!IsBound)
                line.MakeUnbound();
            return line;
        }
    }

    public class Arc : Curve
    {
        private Arc(XYZ center, double radius, XYZ xDirection, XYZ yDirection, double startAngle, double endAngle)
            : base(startAngle, endAngle)
        {
            Center = center;
            Radius = radius;
            XDirection = xDirection;
            YDirection = yDirection;
        }

        public XYZ Center { get; }

        public double Radius { get; }

        public XYZ XDirection { get; }

        public XYZ YDirection { get; }

        public XYZ Normal => XDirection.CrossProduct(YDirection);

        public override double Length => Radius * Math.Abs(GetEndParameter(1) - GetEndParameter(0));

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
            new Arc(plane.Origin, radius, plane.XVec, plane.YVec, startAngle, endAngle);

        internal override XYZ PointAt(double t) => Center + XDirection * (Radius * Math.Cos(t)) + YDirection * (Radius * Math.Sin(t));

        internal override XYZ TangentAt(double t) => XDirection * (-Radius * Math.Sin(t)) + YDirection * (Radius * Math.Cos(t));

        internal override Curve Transformed(Transform transform) =>
            new Arc(transform.OfPoint(Center), Radius, transform.OfVector(XDirection), transform.OfVector(YDirection), GetEndParameter(0), GetEndParameter(1));
    }

    public class Ellipse : Curve
    {
        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double start, double end)
            : base(start, end)
        {
            Center = center;
            RadiusX = radiusX;
            RadiusY = radiusY;
            XDirection = xDirection;
            YDirection = yDirection;
        }

        public XYZ Center { get; }

        public double RadiusX { get; }

        public double RadiusY { get; }

        public XYZ XDirection { get; }

        public XYZ YDirection { get; }

        public static Curve CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
            new Ellipse(center, xRadius, yRadius, xAxis.Normalize(), yAxis.Normalize(), startParameter, endParameter);

        internal override XYZ PointAt(double t) => Center + XDirection * (RadiusX * Math.Cos(t)) + YDirection * (RadiusY * Math.Sin(t));

        internal override XYZ TangentAt(double t) => XDirection * (-RadiusX * Math.Sin(t)) + YDirection * (RadiusY * Math.Cos(t));

        internal override Curve Transformed(Transform transform) =>
            new Ellipse(transform.OfPoint(Center), RadiusX, RadiusY, transform.OfVector(XDirection), transform.OfVector(YDirection), GetEndParameter(0), GetEndParameter(1));
    }

    public abstract class Surface
    {
        public abstract void Project(XYZ point, out UV uv, out double distance);
    }

    public class Plane : Surface
    {
        private Plane(XYZ origin, XYZ xVec, XYZ yVec)
        {
            Origin = origin;
            XVec = xVec;
            YVec = yVec;
        }

        public XYZ Origin { get; }

        public XYZ XVec { get; }

        public XYZ YVec { get; }

        public XYZ Normal => XVec.CrossProduct(YVec);

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            XYZ n = normal.Normalize();
            XYZ x = XYZ.BasisZ.CrossProduct(n);
            x = x.IsZeroLength() ? XYZ.BasisX : x.Normalize();
            return new Plane(origin, x, n.CrossProduct(x));
        }

        public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3)
        {
            XYZ x = (point2 - point1).Normalize();
            XYZ normal = x.CrossProduct(point3 - point1).Normalize();
            return new Plane(point1, x, normal.CrossProduct(x));
        }

        /// <summary>
        /// The basis vectors are only normalized here, so any pair is accepted. Revit throws when
        /// basisX and basisY are not orthogonal.
        /// </summary>
        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX.Normalize(), basisY.Normalize());

        /// <summary>The point's coordinates in the plane and its (unsigned) distance from it.</summary>
        public override void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ offset = point - Origin;
            uv = new UV(offset.DotProduct(XVec), offset.DotProduct(YVec));
            distance = Math.Abs(offset.DotProduct(Normal));
        }
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> curves = new List<Curve>();

        public static CurveLoop Create(IList<Curve> curves)
        {
            var loop = new CurveLoop();
            // The curves are kept as given, with no check. Revit's CurveLoop.Create throws when
            // the curves do not join end to end.
            loop.curves.AddRange(curves);
            return loop;
        }

        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> curves = new List<Curve>();

        public int Size => curves.Count;

        public void Append(Curve curve) => curves.Add(curve);

        public IEnumerator GetEnumerator() => curves.GetEnumerator();
    }

    public class ModelCurveArray : IEnumerable
    {
        internal readonly List<ModelCurve> curves = new List<ModelCurve>();

        public int Size => curves.Count;

        public IEnumerator GetEnumerator() => curves.GetEnumerator();
    }

    public class IntersectionResult
    {
        internal IntersectionResult(XYZ point, double parameter, double distance)
        {
            XYZPoint = point;
            Parameter = parameter;
            Distance = distance;
        }

        internal IntersectionResult(XYZ point, UV uv, double distance)
            : this(point, 0, distance)
        {
            UVPoint = uv;
        }

        public XYZ XYZPoint { get; }

        public double Parameter { get; }

        public double Distance { get; }

        public UV UVPoint { get; }
    }

    public class IntersectionResultArray : IEnumerable
    {
        internal readonly List<IntersectionResult> results = new List<IntersectionResult>();

        public int Size => results.Count;

        public bool IsEmpty => results.Count == 0;

        public IntersectionResult get_Item(int index) => results[index];

        public IEnumerator GetEnumerator() => results.GetEnumerator();
    }
}
