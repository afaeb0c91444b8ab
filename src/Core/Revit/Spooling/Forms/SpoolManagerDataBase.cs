/*
 * Holds one spool (an assembly instance) as a row of the spool manager grid, caching its name,
 * package name, level, matched sheet, title block and status. The two-argument UpdateSpool must
 * run before the row is used. It sets Spool, builds the parameter cache, finds the sheet, lets
 * TitleBlockSelector fill the title-block fields and snapshots them. It then calls the abstract
 * UpdateSpool so derived classes can add their own fields. Derived classes also supply grid
 * columns, toolbar items and parameter writes, and use TrySetParameter to record each write in
 * shared succeeded and failed sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal abstract partial class SpoolManagerDataBase : IStatusProvider, ElementCollection<AssemblyInstance>, PropertyBinding, IRenamerNameProvider, ISheetInfo
    {
        public abstract void UpdateSpool(AssemblyInstance spool);

        public abstract void ApplyGridColumns<T>(GridView gridView, ColumnGridBinder<T> binder, Document document) where T : SpoolManagerDataBase, new();

        public abstract void BuildSpoolBar(Bar bar, GridView gridView, Document document, Func<SpoolManagerDataBase[]> getSpools);

        public abstract bool TryGetParameterNames(IRecordSource source, out HashSet<string> succeeded, out HashSet<string> failed);

        public abstract string[] GetRequiredParameters();

        protected SpoolManagerDataBase()
        {
            StatusInfo = new ChangeTracker(ConstantTable.ReadInt32(5928) != 0, StringProviderHolder.StringProvider);
        }

        public string SpoolSheetCondition { get; set; }

        public string SpoolName { get; set; }

        public string Name2 => SpoolName;

        public string PreFabPackageName { get; set; }

        public string PackageLabel => RevitExtensions2.Identity(SpoolName);

        public string Level { get; private set; }

        public ViewSheet ViewSheet { get; set; }

        public string TitleBlock { get; set; }

        public string TitleBlockType { get; set; }
        public string TitleBlockOriginalValue { get; set; }
        public string TitleBlockTypeOriginalValue { get; set; }

        /// <summary>
        /// True once TitleBlock or TitleBlockType differs from the snapshot taken in UpdateSpool,
        /// so it is false straight after UpdateSpool.
        /// </summary>
        public bool IsSpoolValid => TitleBlock != TitleBlockOriginalValue
            || TitleBlockType != TitleBlockTypeOriginalValue;

        public ElementId SpoolId { get; private set; }

        internal AssemblyInstance Spool { get; private set; }

        public ChangeTracker StatusInfo { get; }

        AssemblyInstance ElementCollection<AssemblyInstance>.Instance => Spool;

        ElementParameterSet ElementCollection<AssemblyInstance>.Parameters => ParameterCache;

        public ElementParameterSet ParameterCache { get; private set; }

        public string SpoolStatus { get; set; }

        string PropertyBinding.Status { get => SpoolStatus; set => SpoolStatus = value; }

        internal static string StatusParameterName { get; set; }

        internal void UpdateSpool(AssemblyInstance spool, ViewSheet[] viewSheets)
        {
            Spool = spool;
            SpoolId = spool.Id;
            // The cache receives a delegate rather than a list, so the cache decides when the
            // member elements are read.
            ParameterCache = new ElementGroupParameters(spool, () => RevitExtensions.GetMemberElements(spool).ToArray(), ConstantTable.ReadInt32(5904) != 0);
            SpoolName = spool.Name;
            PreFabPackageName = SpoolNameReader.GetName(spool);

            // sheet setup here
            ViewSheet = viewSheets.FirstOrDefault(vs => StringExtensions.ContainsInvariant(vs.SheetNumber, PackageLabel));
            // This must run before the snapshots below, so the title block it selects becomes the
            // baseline for IsSpoolValid.
            TitleBlockSelector.SelectTitleBlock(this);

            SpoolStatus = RevitExtensions.GetParameterValue<string>(spool, StatusParameterName, null, (ParameterScope)ConstantTable.ReadInt32(5908));
            TitleBlockOriginalValue = TitleBlock;
            TitleBlockTypeOriginalValue = TitleBlockType;
            // Depends on the TitleBlock chosen by the selector, so it must follow that call.
            SpoolSheetCondition = !StringExtensions.IsNullOrEmpty(TitleBlock) ? Holder0442.Get() : SingletonHolder9.Get();

            var level = RevitExtensions2.GetAssemblyLevel(spool);
            // An assembly with no level gets StringHolder.Text instead of a level name.
            Level = level == null ? StringHolder.Text : level.Name;

            // Runs last, so derived classes see every field above already filled.
            UpdateSpool(spool);
        }

        private protected void ApplyProjectParameterColumns<T>(GridView gridView, ColumnGridBinder<T> binder, ProjectParameterData[] projectParameters) where T : SpoolManagerDataBase, new()
        {
            // Adds no columns until UpdateSpool has loaded a spool.
            if (Spool == null)
            {
                return;
            }

            // A null array adds no columns; only parameters flagged ShowInSpoolManager are looked
            // up by name, in ResourceSource.ActiveDocument.
            ColumnEditorBinder.AddParameterColumns(gridView, binder, (projectParameters ?? []).Where(pp => pp.ShowInSpoolManager).Select(pp => pp.ParameterName).Select(name => RevitExtensions.FindParameterElement(ResourceSource.ActiveDocument, name)), null, StringPredicateHolder.Predicate);
        }

        /// <summary>
        /// Both sets collect results across calls, so one pass over many parameters reports every
        /// outcome: succeeded gets the bare name, and failed gets a value built from
        /// FailedParameterText and the name.
        /// </summary>
        protected bool TrySetParameter(string parameterName, object value, HashSet<string> succeeded, HashSet<string> failed)
        {
            if (RevitExtensions.TrySetParameterValue(Spool, parameterName, value, ConstantTable.ReadInt32(5912) != 0, (ParameterScope)ConstantTable.ReadInt32(5916)))
            {
                succeeded.Add(parameterName);
                return true;
            }

            failed.Add(InstanceHolder586.Get(FailedParameterText.Get(), parameterName));
            return false;
        }

        /// <summary>
        /// Subclasses that need extra work per rename override this; all others inherit the no-op.
        /// </summary>
        public virtual void OnRename(Document document, SpoolRenameData item)
        {
            // Intentionally empty
        }
    }
}
