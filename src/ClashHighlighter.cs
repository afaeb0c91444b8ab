/*
 * Adds extension methods on a Revit View that color-override a set of elements and tag each one
 * with a boolean extensible-storage entity, then later find the tagged elements in the view and
 * undo both. HighlightElements filters the input, builds one entity, and runs
 * HighlightContext.ApplyHighlight inside a transaction, passing StoreEntity as the per-element
 * callback. ClearHighlights collects the view's elements, keeps those passing the DelegateCache
 * predicates and carrying a true flag, and runs ClearContext.ResetFlags in a transaction with
 * ClearFlag as the per-element callback. Both paths share the schema from GetClashFlagSchema, so
 * writes and lookups match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static partial class ClashHighlighter
    {
        /// <summary>
        /// Read once when the type initializes; the same guid must serve both creation and lookup,
        /// or ClearHighlights would not find entities written by HighlightElements.
        /// </summary>
        private static readonly Guid ClashFlagSchemaGuid = new Guid(ParameterIds.GetString(153848));

        private static Guid ClashFlagSchemaId
        {
            get { return ClashFlagSchemaGuid; }
        }

        /// <summary>
        /// Returns the registered schema with this guid, or creates it with one bool field; entity
        /// creation and the flag lookup use the same field name string.
        /// </summary>
        private static Schema GetClashFlagSchema()
        {
            return ExtensibleStorageHelper.GetOrCreateSchema<bool>(ApplicationBase.VendorId, ClashFlagSchemaId, ParameterIds.GetString(153819));
        }

        public static void HighlightElements(this View activeView, IEnumerable<Element> elements, System.Drawing.Color highlightColor, bool clearExisting = false)
        {
            var context = new HighlightContext
            {
                ActiveView = activeView,
                Elements = elements,
                HighlightColor = highlightColor,
                ClearExisting = clearExisting
            };

            // Null input becomes an empty sequence, and invalid elements are dropped before their
            // Id is read.
            IEnumerable<Element> validElements = CollectionHelper.OrEmpty<Element>(context.Elements).Where(DelegateCache.Instance.IsValidElement);
            // Deduplicating by Id means an element passed twice gets one override and one entity
            // write; the query stays lazy until enumerated.
            context.Elements = QueryHelpers.DistinctBy<Element, ElementId>(validElements, DelegateCache.Instance.GetElementId).Where(DelegateCache.Instance.IsHighlightable);

            // Returning here means no transaction is opened when nothing is left to highlight.
            if (CollectionHelper.IsNullOrEmpty<Element>(context.Elements))
            {
                return;
            }

            // A single entity instance is built here and set on every highlighted element by
            // StoreEntity.
            context.ClashEntity = ExtensibleStorageHelper.CreateEntity<bool>(GetClashFlagSchema(), ParameterIds.GetString(153819), ConstantTable.Get(35528) != 0);
            RevitExtensions.RunInTransaction(context.ActiveView.Document, Token052.Invoke(), context.ApplyHighlight);
        }

        public static void ClearHighlights(this View activeView, bool clearExisting = false)
        {
            var context = new ClearContext
            {
                ActiveView = activeView,
                ClearExisting = clearExisting,
                FlagSchema = GetClashFlagSchema()
            };

            // Passing the view id limits the collector to elements visible in this view.
            IEnumerable<Element> candidates = new FilteredElementCollector(context.ActiveView.Document, context.ActiveView.Id)
                .Cast<Element>()
                .Where(DelegateCache.Instance.IsFlagSet);
            // A failed TryGetValue counts as not flagged, so elements without the entity are
            // skipped.
            context.FlaggedElements = candidates.Where(DelegateCache.Instance.CheckClashFlag).Where(context.IsFlagged);

            RevitExtensions.RunInTransaction(context.ActiveView.Document, LocaleSelector.Invoke(), context.ResetFlags);
        }

        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// One shared instance supplies the method-group delegates used as LINQ predicates.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            internal bool IsValidElement(Element element)
            {
                return element.IsValidObject;
            }

            internal ElementId GetElementId(Element element)
            {
                return element.Id;
            }

            internal bool IsHighlightable(Element element)
            {
                return RevitExtensions.IsUsableElement(element);
            }

            internal bool IsFlagSet(Element element)
            {
                return (RevitExtensions.IsUsableElement(element) ? 1 : 0) == ConstantTable.Get(76984);
            }

            internal bool CheckClashFlag(Element element)
            {
                return RevitExtensions.HasClashFlag(element);
            }
        }

        /// <summary>
        /// Carries the arguments into ApplyHighlight, because the transaction runner takes a
        /// parameterless callback.
        /// </summary>
        private sealed class HighlightContext
        {
            public View ActiveView;
            public IEnumerable<Element> Elements;
            public System.Drawing.Color HighlightColor;
            public Entity ClashEntity;
            public bool ClearExisting;

            internal void ApplyHighlight()
            {
                RevitExtensions.ApplyColorOverride(ActiveView, Elements, HighlightColor, StoreEntity, ConstantTable.Get(76988), ClearExisting);
            }

            /// <summary>
            /// SetEntity replaces any entity of the same schema already on the element.
            /// </summary>
            internal void StoreEntity(Element element)
            {
                element.SetEntity(ClashEntity);
            }
        }

        private sealed class ClearContext
        {
            public Schema FlagSchema;
            public View ActiveView;
            public IEnumerable<Element> FlaggedElements;
            public bool ClearExisting;

            /// <summary>
            /// Both conditions are needed: the entity must exist and its stored value must be true.
            /// </summary>
            internal bool IsFlagged(Element element)
            {
                bool flagged;
                return ExtensibleStorageHelper.TryGetValue<bool>(element, FlagSchema, ParameterIds.GetString(153819), out flagged) && flagged;
            }

            internal void ResetFlags()
            {
                RevitExtensions.ResetElementOverrides(ActiveView, FlaggedElements, ClearFlag, ClearExisting, ConstantTable.Get(76992) != 0);
            }

            /// <summary>
            /// Deleting the entity stops this element from being found again by a later
            /// ClearHighlights.
            /// </summary>
            internal void ClearFlag(Element element)
            {
                element.DeleteEntity(FlagSchema);
            }
        }
    }
}
