using Autodesk.Revit.DB;

namespace alleBex
{
    /// <inheritdoc />
    internal class ElementPointSource : SurveyPoint2
    {
        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private readonly Element _sourceElement;

        public ElementPointSource(Element sourceElement)
        {
            this._sourceElement = sourceElement;
        }

        /// <summary>
        /// Gets the <see cref="Element"/> to use as a source to make updates.
        /// </summary>
        public Element SourceElement => _sourceElement;

        /// <summary>
        /// Builds a new XYZ from the current X, Y and Z on each call, so later coordinate changes
        /// show up in the next call.
        /// </summary>
        public XYZ GetPosition() => new XYZ(X, Y, Z);
    }
}
