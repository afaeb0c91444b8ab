/*
 * Holds one piping element with its two open connectors, the connector that marks the run
 * direction, and the line segments along its path, plus an insulation thickness read once from the
 * element when it is built. Being a record, it gets value equality and supports copies made with
 * `with`. The protected copy constructor carries every field over and the init accessors then
 * apply any changes. Because InsulationThickness has no init accessor, a copy that swaps Element
 * still keeps the thickness taken from the first element.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal record InsulationSegment
    {
        private readonly Element _revitElement;
        private readonly Connector _connector1;
        private readonly Connector _connector2;
        private readonly Connector _connectorInRunDirection;
        private readonly LineSegment[] _lines;
        private readonly double _insulationThickness;

        public InsulationSegment(Element piping, Connector open1, Connector open2, Connector openConnDir, LineSegment[] lines)
        {
            _revitElement = piping;
            _connector1 = open1;
            _connector2 = open2;
            _connectorInRunDirection = openConnDir;
            _lines = lines;
            // Thickness is read only here, so later changes to the element's insulation are not
            // reflected in this instance.
            _insulationThickness = RevitExtensions.GetInsulationThickness(piping);
        }

        /// <summary>
        /// Used by `with` expressions; the lines array reference is shared, so changing an item in
        /// one copy's Segments shows in the other.
        /// </summary>
        protected InsulationSegment(InsulationSegment original)
        {
            _revitElement = original._revitElement;
            _connector1 = original._connector1;
            _connector2 = original._connector2;
            _connectorInRunDirection = original._connectorInRunDirection;
            _lines = original._lines;
            _insulationThickness = original._insulationThickness;
        }

        /// <summary>
        /// Record equality requires both sides to report the same contract type, in addition to
        /// equal field values.
        /// </summary>
        protected virtual Type EqualityContract
        {
            get
            {
                return typeof(InsulationSegment);
            }
        }

        public Element Element
        {
            get
            {
                return _revitElement;
            }
            init
            {
                _revitElement = value;
            }
        }

        public Connector Connector1
        {
            get
            {
                return _connector1;
            }
            init
            {
                _connector1 = value;
            }
        }

        public Connector Connector2
        {
            get
            {
                return _connector2;
            }
            init
            {
                _connector2 = value;
            }
        }

        public Connector ConnectorInRunDirection
        {
            get
            {
                return _connectorInRunDirection;
            }
            init
            {
                _connectorInRunDirection = value;
            }
        }

        public LineSegment[] Segments
        {
            get
            {
                return _lines;
            }
            init
            {
                _lines = value;
            }
        }

        /// <summary>
        /// With no init accessor, this value can only come from the constructors.
        /// </summary>
        public double InsulationThickness
        {
            get
            {
                return _insulationThickness;
            }
        }

        /// <summary>
        /// Yields five values in the public constructor's parameter order; InsulationThickness is
        /// left out because it is derived from the element.
        /// </summary>
        public void Deconstruct(out Element revitElement, out Connector connector1, out Connector connector2, out Connector connectorInRunDirection, out LineSegment[] lines)
        {
            revitElement = Element;
            connector1 = Connector1;
            connector2 = Connector2;
            connectorInRunDirection = ConnectorInRunDirection;
            lines = Segments;
        }
    }
}
