using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    static class ConnectorExtensions
    {
        /// <summary>
        /// The face's plane, with the face's own X and Y directions.
        /// </summary>
        public static Plane Plane(this PlanarFace face) => Autodesk.Revit.DB.Plane.CreateByThreePoints(face.Origin, face.Origin + face.XVector, face.Origin + face.YVector);

        /// <summary>
        /// Keeps the stable reference string up to and including its first dot, so "abc.def" gives
        /// "abc." (index 3, length 4); with no dot, or a dot at index 0, the whole string is
        /// returned.
        /// </summary>
        public static string NormalizeReferenceName( this Document document , Reference refer )
        {
            string shortCode = refer.ConvertToStableRepresentation( document );
            int shortCodeLength = shortCode.IndexOf( "." ,StringComparison.CurrentCulture);
            return ( shortCodeLength <= 0 ) ? shortCode : shortCode.Substring( 0, shortCodeLength + ".".Length );
        }

        /// <summary>
        /// Fills the caller's dictionary, keyed by normalized face reference name, with a connector
        /// lying on a planar face origin of the instance's subcomponents; elements that are not
        /// family instances add nothing, and a later face with the same key overwrites an earlier
        /// entry.
        /// </summary>
        public static void MapConnectorsToFaces( this Element element , Document document , View view , IEnumerable<Connector> allConnectors ,Dictionary<string,Connector> shortcode )
        {
            FamilyInstance jointFamily = element as FamilyInstance;
            if ( jointFamily is null )
            {
                return;
            }

            foreach (ElementId m in jointFamily.GetSubComponentIds() )
            {
                ElementGeometry planarFaceSet = document.GetElement(m).GetNativeView( view, false);
                IEnumerator<PlanarFace> enumerator2 = planarFaceSet.PlanarFaces().GetEnumerator();
                // The finally disposes the face enumerator even when a connector lookup throws.
                try
                {
                    while (enumerator2.MoveNext())
                    {
                        PlanarFace current2 = enumerator2.Current;
                        // Face origins are local to the geometry, so they are mapped to world
                        // coordinates before being compared with connector origins.
                        XYZ origin = planarFaceSet.ToWorld(current2.Origin);
                        IEnumerable<Connector> source = allConnectors.Where(delegate (Connector w)
                        {
                            XYZ xYZ = w.Origin - origin;
                            return xYZ.GetLength() < 0.001;
                        });
                        if (source.Any())
                        {
                            string shortCode = document.NormalizeReferenceName(current2.Reference);
                            // Of the connectors within tolerance, the one farthest from the face
                            // origin is stored.
                            shortcode[shortCode] = source.OrderByDescending((Connector x) => (x.Origin - origin).GetLength()).FirstOrDefault();
                        }
                    }
                }
                finally
                {
                    if (enumerator2 != null)
                    {
                        enumerator2.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Lazily creates a trial part in the part's document for each candidate button, yielding
        /// those with exactly three connectors that pass the rule filter and deleting the rest;
        /// nothing is created until the caller enumerates.
        /// </summary>
        public static IEnumerable<(FabricationPart, FabricationServiceButton)> EnumerateServiceButtons(this FabricationConfiguration fabrica, FabricationPart fabricationPart )
        {
            var preferences = fabrica.GetServicePreferences( fabricationPart.ServiceId ).Where( w =>w.Item3.IsValid() ).ToArray();
            var groups = preferences.GroupBy( w => w.Item2 ).ToArray();
            var selectGroup = groups.FirstOrDefault( g => g.Any( x => x.Item3.ContainsFabricationPartType( ( FabricationPartType ) fabricationPart.GetPartType() ) ) );
            // OrderByDescending is stable, so the matching group moves first and the others keep
            // their order: groups A, B, C with B matching give B, A, C. Without a match the
            // preferences stay in their original order.
            IEnumerable<FabricationServiceButton> buttons = ( selectGroup is null ) ? preferences.Select( m => m.Item3 ) : groups.OrderByDescending( g => g == selectGroup ? 1 : 0 ).SelectMany( g => g ).Select( m => m.Item3 );
            foreach ( var sButton in buttons.Where( s => s.IsValid() || s.IsParticipating() || ( s.IsRolling() && s.GetConnectorDomain() != 0 ) ) )
            {
                if ( RetryHelper.Retry( () => FabricationPart.Create( fabricationPart.Document, sButton, 0, fabricationPart.LevelId ), out FabricationPart fabricationPartButton, null, null, 1, 0 ) )
                {
                    if ( fabricationPartButton.AllConnectors().Count() == 3 && RuleExtention.Filter.PassesFilter( fabricationPartButton ) )
                    {
                        yield return ( fabricationPartButton, sButton );
                        continue;
                    }

                    // Rejected trial parts are removed, so only the yielded parts remain in the
                    // document.
                    fabricationPart.Document.Delete( fabricationPartButton.Id );
                }
            }
        }
    }
}
