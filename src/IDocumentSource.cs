/*
 * Defines a contract for sources that expose a title and description, scale numbers, and export
 * SurveyPoint2 sequences to a named file.
 */
namespace alleBex
{
    internal interface IDocumentSource
    {
        string Title { get; }

        string Description { get; }

        double Scale(double value);

        void Export(System.Collections.Generic.IEnumerable<SurveyPoint2> points, string fileName);
    }
}
