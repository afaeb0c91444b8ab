/*
 * Abstract base for building one assembly sheet. It holds the created sheet's id and a dimension
 * type id, and declares the hooks that the nested AssemblyDetailSheetBuilder calls while it fills
 * the sheet. CreateAssemblySheet runs everything inside one transaction group: it creates the
 * sheet with a title block, lets the detail builder populate it, then calls PlaceViewOnSheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class AssemblySheetBuilder : SheetBuilderBase<AssemblySheetBuilder.AssemblyDetailSheetBuilder, AssemblySheetBuilder>
    {
        protected abstract void AddAssemblyView(View view, AssemblyViewBase builder, AssemblyInstance assemblyInstance);

        protected abstract void AddDetailViews(View view, ViewBuilderBase builder, AssemblyInstance assemblyInstance, bool applyFilters, IEnumerable<ElementId> elementIds);

        protected abstract void UpdateAssemblyViews(View view, ViewBuilderBase builder, AssemblyInstance assemblyInstance);

        protected abstract void AddSectionView(View view, AssemblyDetailViewCreator detail, AssemblyInstance assemblyInstance);

        protected abstract void PlaceViewOnSheet(ViewSheet sheet, ElementId viewId);

        /// <summary>
        /// Both ids start as the value from NoneElementIdProvider rather than null.
        /// </summary>
        private ElementId viewSheetId = NoneElementIdProvider.Invoke();
        private ElementId dimensionTypeId = NoneElementIdProvider.Invoke();


        protected AssemblySheetBuilder()
        {
        }

        public virtual string SheetNameTemplate
        {
            get { return Holder096.Invoke(); }
        }

        internal ElementId ViewSheetId
        {
            get { return viewSheetId; }
            set { viewSheetId = value; }
        }

        protected ElementId DimensionTypeId
        {
            get { return dimensionTypeId; }
            set { dimensionTypeId = value; }
        }

        /// <summary>
        /// The detail builder is first set to null, so no earlier builder survives when
        /// SharedHolder1032 yields null. Otherwise a new builder is made, and names derived from it
        /// are added to sheetNames.
        /// </summary>
        protected void CollectSheetNames(ref List<string> sheetNames)
        {
            InstanceHolder139.Invoke(this, null);
            if (SharedHolder1032.Invoke(this) == null)
            {
                return;
            }

            InstanceHolder139.Invoke(this, new AssemblyDetailSheetBuilder(this));

           InstanceHolder1304.Run(sheetNames, StaticHolder0382.Run(InstanceHolder12511.Invoke(this)));
        }

        /// <summary>
        /// Returns null without starting a transaction group when SharedHolder1032 yields null.
        /// </summary>
        public ViewSheet CreateAssemblySheet(ElementId viewId, string sheetName, IEnumerable<ElementId> elementIds)
        {
            if (SharedHolder1032.Invoke(this) == null)
            {
                return null;
            }

            using (var txGrp = SingletonHolder874.Invoke(PlateauHolder.Invoke(this), InstanceHolder586.Invoke(SheetTitleFormatHolder.Invoke(), sheetName)))
            {
                TransactionGroupStarter.Run(txGrp);

                // Starts as the default sheet and is replaced inside the transaction below.
                ViewSheet viewSheet = ViewSheetHolder.DefaultViewSheet;

                RevitExtensions.RunInTransaction(PlateauHolder.Invoke(this), ParameterIds.GetString(24643), () =>
                {
                    AssemblyGuard.Check(AssemblyInstanceCaster2.CastToAssemblyInstance(DualHolder72.Run(PlateauHolder.Invoke(this), viewId)));
                    var document = PlateauHolder.Invoke(this);
                    var titleBlock = InstanceHolder10113.Invoke(this);
                    // When no title block or id is found, the first id from Holder0124 is used.
                    // LINQ First throws if that sequence is empty.
                    ElementId titleBlockId = titleBlock == null ? null : SharedHolder8.Invoke(titleBlock);
                    if (titleBlockId == null)
                    {
                        titleBlockId = Holder0124.Run(SharedHolder1032.Invoke(this)).First();
                    }

                    viewSheet = StaticHolder135.Invoke(document, titleBlockId);
                    EagerLantern.Run(viewSheet, SheetNameTemplate);
                    Holder0394.Run(viewSheet, sheetName);
                });

                // A null sheet falls back to the none id so ViewSheetId is never set to null.
                SingletonHolder1224.Invoke(this, (viewSheet == null ? null : SharedHolder8.Invoke(viewSheet)) ?? NoneElementIdProvider.Invoke());

                var view = InstanceHolder12511.Invoke(this);
                // Skipped when no detail builder was created; a null id list is passed on as
                // empty.
                view?.PopulateSheet(viewSheet, viewId, sheetName, elementIds ?? Array.Empty<ElementId>());

                PlaceViewOnSheet(viewSheet, viewId);

                // Reached only when every step succeeds. An exception leaves the group to the
                // using block's dispose.
                Holder079.Run(txGrp);

                return viewSheet;
            }
        }
    }
}
