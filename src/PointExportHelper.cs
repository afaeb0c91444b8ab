/*
 * Writes survey points to a file through one of the IDocumentSource implementations found by
 * reflection in the running assembly. ExportPoints narrows those implementations with the layer
 * and exclusion filters, shows a save dialog when no path is given, then picks the format whose
 * Description ends the file name. Each point goes through that format's Scale before its Export
 * receives the points and the path. SurveyPoint2 is the mutable record being exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace alleBex
{
    internal static class PointExportHelper
    {
        /// <summary>
        /// Returns the path written, or an empty string when the dialog is cancelled; throws when
        /// no format matches the file name's ending.
        /// </summary>
        public static string ExportPoints(
            this IEnumerable<SurveyPoint2> points,
            string fileName = null,
            IEnumerable<string> layerFilters = null,
            IEnumerable<string> descriptionFilters = null
        )
        {
            // A null exclusion list becomes empty, so the Any check below excludes nothing.
            if (descriptionFilters == null)
            {
                descriptionFilters = 
                    new string[0];
            }
            // Every concrete IDocumentSource type is created with its parameterless constructor;
            // the query is deferred, so it runs again each time sources is enumerated below.
            var sources = 
                Assembly.GetExecutingAssembly()
                         .GetTypes()
                         .Where(type => typeof(IDocumentSource).IsAssignableFrom(type) && !type.IsAbstract)
                         .Select(type => (IDocumentSource)Activator.CreateInstance(type))
                         .Where(source =>
                         {
                             // When layer filters are given, a source survives only if its
                             // Description equals one of them, ignoring case; otherwise every
                             // source passes.
                             if (layerFilters != null)
                             {
                                 return layerFilters.Any(layerName =>
                                    string.Equals(
                                        layerName,
                                        source.Description,
                                        StringComparison.CurrentCultureIgnoreCase
                                    )
                                 );
                             }
                             return true;
                          })
                         .Where(source =>
                         {
                            // Drops a source whose Description equals any exclusion entry.
                            return descriptionFilters.Any(description =>
                                string.Equals(
                                    description,
                                    source.Description,
                                    StringComparison.CurrentCultureIgnoreCase
                                )) == false;
                          });
            if (string.IsNullOrEmpty(fileName))
            {
                var labels = sources.OrderBy(source => source.Title)
                                       .Select(source => string.Format(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(241361), source.Title, source.Description));
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = string.Join(ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(4072), labels);
                    dialog.AddExtension = true;
                    dialog.FileName = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(169641);
                    // Cancelling returns before any point is scaled or written.
                    if (dialog.ShowDialog() != DialogResult.OK) return string.Empty;
                    fileName = dialog.FileName;
                }
            }
            // Matches by suffix, ignoring case: a Description of "abc" matches "points.ABC"; the
            // first match in type order wins.
            var format = sources.FirstOrDefault(source => fileName.EndsWith(source.Description, StringComparison.CurrentCultureIgnoreCase));
            if (format == null) throw 
                new Exception("Export format could not be found");
            // Removes nulls and materializes the sequence, so the scaling loop and Export see the
            // same objects.
            points = points.Where(point => point != null).ToArray();
            // Scaling writes back into the caller's objects, so the scaled values remain after the
            // method returns.
            foreach (var point in points)
            {
                point.X = format.Scale(point.X);
                point.Y = format.Scale(point.Y);
                point.Z = format.Scale(point.Z);
            }
            
            format.Export(points, fileName);
            return fileName;
        }
    }

    /// <summary>
    /// No validation is done, so any coordinate reaches the format's Scale unchanged.
    /// </summary>
    internal class SurveyPoint2
    {
        private string
            name,
            description,
            layer;
        private double
            x,
            y,
            z;
        private int
            pointNumber;

        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        public string Description
        {
            set { description = value; }
            get { return description; }
        }
        public string Layer
        {
            set { layer = value; }
            get { return layer; }
        }
        public double X
        {
            set { x = value; }
            get { return x; }
        }
        public double Y
        {
            set { y = value; }
            get { return y; }
        }
        public double Z
        {
            set { z = value; }
            get { return z; }
        }
        public int PointNumber
        {
            set { pointNumber = value; }
            get { return pointNumber; }
        }
    }
}
