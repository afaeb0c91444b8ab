/*
 * Serializable choice of reference origin: internal origin, project base point, or survey point.
 */
using System;

namespace alleBex.Core.Revit.Points
{
    [Serializable]
    public enum OriginPoint
    {
        InternalOrigin,
        ProjectBasePoint,
        SurveyPoint
    }
}
