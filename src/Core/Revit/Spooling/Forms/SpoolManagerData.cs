using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// A spool row with the base's columns and the project parameters chosen for the Spool
    /// Manager; it writes no parameters of its own.
    /// </summary>
    internal class SpoolManagerData : SpoolManagerDataBase
    {
        public override void UpdateSpool(AssemblyInstance spool)
        {
        }

        public override void ApplyGridColumns<T>(GridView gridView, ColumnGridBinder<T> binder, Document document)
        {
            ApplyProjectParameterColumns(gridView, binder, StartupApplication3.GetProjectParameterData?.Invoke(document));
        }

        public override void BuildSpoolBar(Bar bar, GridView gridView, Document document, Func<SpoolManagerDataBase[]> getSpools)
        {
        }

        public override bool TryGetParameterNames(IRecordSource source, out HashSet<string> succeeded, out HashSet<string> failed)
        {
            succeeded = new HashSet<string>();
            failed = new HashSet<string>();
            return true;
        }

        public override string[] GetRequiredParameters()
        {
            return Array.Empty<string>();
        }
    }
}
