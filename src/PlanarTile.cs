/*
 * A PlanarTile holds a set of insulation segments with the plane they lie on, a UV center and a UV
 * bounding box. Width and height are computed once from that box at construction. A vertical span
 * through the center is derived from them: MinUV and MaxUV lie half the height below and above the
 * center, and RevitExtensions.ToXyz maps both into model space through the plane. Equality and
 * hashing compare the type contract and every stored field, and Clone and Deconstruct expose the
 * same state.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
    class PlanarTile : IEquatable<PlanarTile>
    {
        private InsulationSegment[] _elements;
        private Plane _topPlane;
        private UV _ptCenter;
        private BoundingBoxUV _cornerBoundingBox;
        /// <summary>
        /// Width and height are readonly and never recomputed, so assigning Bounds later leaves
        /// them at the values taken from the constructor's box.
        /// </summary>
        private readonly double _iWidth;
        private readonly double _iHeight;

        /// <summary>
        ///     Construct a planar tile instance with specified
        ///     elements, top plane, center and bounding box UV.
        /// </summary>
        public PlanarTile(InsulationSegment[] elements,
          Plane topPlane, UV ptCenter, BoundingBoxUV borderBoundingBox)
        {
            this._elements = elements;
            this._topPlane = topPlane;
            this._ptCenter = ptCenter;
            this._cornerBoundingBox = borderBoundingBox;

            this._iWidth = RevitExtensions.GetWidth(borderBoundingBox);
            this._iHeight = RevitExtensions.GetHeight(borderBoundingBox);
        }

        /// <summary>
        /// Copies every reference as is, so a clone shares the same segment array, plane, center
        /// and box objects with its source.
        /// </summary>
        protected PlanarTile(PlanarTile source)
        {
            this._elements = source._elements;
            this._topPlane = source._topPlane;
            this._ptCenter = source._ptCenter;
            this._cornerBoundingBox = source._cornerBoundingBox;
            this._iWidth = source._iWidth;
            this._iHeight = source._iHeight;
        }

        /// <summary>
        /// Equals checks this contract first, so a tile never equals an instance of a derived type
        /// that overrides it.
        /// </summary>
        protected virtual Type EqualityContract => typeof(PlanarTile);

        public InsulationSegment[] Elements
        {
            get => _elements;
            set
            {
                _elements = value;
            }
        }

        public Plane Plane
        {
            get => _topPlane;
            set
            {
                _topPlane = value;
            }
        }

        public UV Center
        {
            get => _ptCenter;
            set
            {
                _ptCenter = value;
            }
        }

        public BoundingBoxUV Bounds
        {
            get => _cornerBoundingBox;
            set
            {
                _cornerBoundingBox = value;
            }
        }

        public double Width => _iWidth;

        public double Height => _iHeight;

        /// <summary>
        /// Only the V coordinate moves. For example, Center (2, 5) with Height 4 gives MinUV (2, 3)
        /// and MaxUV (2, 7).
        /// </summary>
        public UV MinUV => Center - new UV(0, Height / 2);

        public XYZ MinPoint => RevitExtensions.ToXyz(Plane, MinUV);

        public UV MaxUV => Center + new UV(0, Height / 2);

        public XYZ MaxPoint => RevitExtensions.ToXyz(Plane, MaxUV);

        /// <summary>
        /// Measured in model space after both ends are mapped through the plane, rather than taken
        /// from Height.
        /// </summary>
        public double Length => MinPoint.DistanceTo(MaxPoint);


        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("Participant");
            s.Append("Element id's: ");
            // PrintMembers always returns true, so the separator is always appended before the
            // closing brace.
            if (PrintMembers(s))
            {
                s.Append("; ");
            }
            s.Append("}");
            return s.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // instead of overflowing while nested members format themselves.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Elements = ");
            builder.Append(Elements);
            builder.Append(", TopPlane = ");
            builder.Append(Plane);
            builder.Append(", Center = ");
            builder.Append(Center);
            builder.Append(", Bounds = ");
            builder.Append(Bounds);
            builder.Append(", Width = ");
            builder.Append(Width.ToString());
            builder.Append(", Height = ");
            builder.Append(Height.ToString());
            builder.Append(", Base = ");
            builder.Append(MinUV);
            builder.Append(", MinPoint = ");
            builder.Append(MinPoint);
            builder.Append(", BaseL = ");
            builder.Append(MaxUV);
            builder.Append(", MaxPoint = ");
            builder.Append(MaxPoint);
            return true;
        }

        public static bool operator !=(PlanarTile left, PlanarTile right) => !(left == right);

        /// <summary>
        /// Handles nulls first. The same reference, including both null, is equal. A null left side
        /// with a non-null right side is unequal. Otherwise the comparison falls to Equals.
        /// </summary>
        public static bool operator ==(PlanarTile left, PlanarTile right)
        {
            if (!ReferenceEquals(left, right))
            {
                if (!ReferenceEquals(left, null))
                {
                    return left.Equals(right);
                }
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Combines each field's hash with the multiplier -1521134295. The default comparer
            // hashes an array by reference, so two tiles holding different arrays with the same
            // segments usually get different hashes.
            return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<InsulationSegment[]>.Default.GetHashCode(_elements)) * -1521134295 + EqualityComparer<Plane>.Default.GetHashCode(_topPlane)) * -1521134295 + EqualityComparer<UV>.Default.GetHashCode(_ptCenter)) * -1521134295 + EqualityComparer<BoundingBoxUV>.Default.GetHashCode(_cornerBoundingBox)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(_iWidth)) * -1521134295 + EqualityComparer<double>.Default.GetHashCode(_iHeight);
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for objects of any other type, and the typed Equals returns
            // false for null.
            return Equals(obj as PlanarTile);
        }

        public virtual bool Equals(PlanarTile other)
        {
            if (!ReferenceEquals(this, other))
            {
                if (!ReferenceEquals(other, null))
                {
                    // The segment arrays must be the same instance to match, and widths and
                    // heights must be exactly equal doubles with no tolerance.
                    if (EqualityContract == other.EqualityContract && EqualityComparer<InsulationSegment[]>.Default.Equals(_elements, other._elements) && EqualityComparer<Plane>.Default.Equals(_topPlane, other._topPlane) && EqualityComparer<UV>.Default.Equals(_ptCenter, other._ptCenter) && EqualityComparer<BoundingBoxUV>.Default.Equals(_cornerBoundingBox, other._cornerBoundingBox) && EqualityComparer<double>.Default.Equals(_iWidth, other._iWidth))
                    {
                        return EqualityComparer<double>.Default.Equals(_iHeight, other._iHeight);
                    }
                }
                return false;
            }
            return true;
        }

        public virtual PlanarTile Clone() => new PlanarTile(this);

        /// <summary>
        /// Deconstructs top.
        /// </summary>
        /// <param name="elements">Insulation segments.</param>
        /// <param name="topPlane">Top Plane.</param>
        /// <param name="ptCenter">UV center coordinate.</param>
        /// <param name="borderBoundingBox">bounding box UV.</param>
        public void Deconstruct(out InsulationSegment[] elements, out Plane topPlane, out UV ptCenter, out BoundingBoxUV borderBoundingBox)
        {
            // Only the four constructor inputs are produced. Width and height are left out because
            // the constructor derives them from the box.
            elements = Elements;
            topPlane = Plane;
            ptCenter = Center;
            borderBoundingBox = Bounds;
        }
    }
}
