/*
 * Extension methods that change how a Revit view shows elements: they build parameter filter
 * rules, apply a view template, hide elements and linked models, and set or clear graphic
 * overrides. Hiding and link hiding open their own transactions through RunTransaction. Template
 * changes and overrides modify the document directly, so the caller must already hold an open
 * transaction. ApplyColorOverride and ResetElementOverrides both pass through
 * ApplyOverrideToElements, which adds sub-element ids for family instances, assemblies and groups
 * before setting each override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Create a FilterRule for the parameter
        /// </summary>
        public static FilterRule CreateFilterRule(this ElementId element, FilterCondition match, string findText)
        {
            // Each case stores a ParameterFilterRuleFactory method with the same (ElementId,
            // string) signature, so the rule is built by one call after the switch; e.g. Contains2
            // with "Wall" ends as CreateContainsRule(element, "Wall").
            Func<ElementId, string, FilterRule> func;
            switch (match)
            {
                case FilterCondition.BeginsWith:
                    func = ParameterFilterRuleFactory.CreateBeginsWithRule;
                    break;
                case FilterCondition.Contains2:
                    func = ParameterFilterRuleFactory.CreateContainsRule;
                    break;
                case FilterCondition.EndsWith:
                    func = ParameterFilterRuleFactory.CreateEndsWithRule;
                    break;
                case FilterCondition.Equal:
                    func = ParameterFilterRuleFactory.CreateEqualsRule;
                    break;
                case FilterCondition.GreaterOrEqual:
                    func = ParameterFilterRuleFactory.CreateGreaterOrEqualRule;
                    break;
                case FilterCondition.Greater:
                    func = ParameterFilterRuleFactory.CreateGreaterRule;
                    break;
                case FilterCondition.LessOrEqual:
                    func = ParameterFilterRuleFactory.CreateLessOrEqualRule;
                    break;
                case FilterCondition.Less:
                    func = ParameterFilterRuleFactory.CreateLessRule;
                    break;
                case FilterCondition.NotBeginsWith:
                    func = ParameterFilterRuleFactory.CreateNotBeginsWithRule;
                    break;
                case FilterCondition.NotContains:
                    func = ParameterFilterRuleFactory.CreateNotContainsRule;
                    break;
                case FilterCondition.NotEndsWith:
                    func = ParameterFilterRuleFactory.CreateNotEndsWithRule;
                    break;
                case FilterCondition.NotEqual:
                    func = ParameterFilterRuleFactory.CreateNotEqualsRule;
                    break;
                default:
                    // Any condition without a case throws here, with the message taken from
                    // StringHolder.Text.
                    throw new ArgumentOutOfRangeException(nameof(match), match, StringHolder.Text);
            }
            // ParameterFilterRuleFactory uses the id as the parameter the rule tests and findText
            // as the value to compare.
            return func(element, findText);
        }

        // Wrapper
        public static FilterRule CreateFilterRule(this FilterCondition match, ElementId element, string findText) => CreateFilterRule(element, match, findText);

        /// <summary>
        /// Sets the template of a View
        /// </summary>
        public static void SetElementVisibility(this View view, ElementId viewId, bool new_value)
        {
            // Nothing happens unless the id passes IsValid and resolves to a View in the same
            // document.
            if (IsValid(viewId))
            {
                View template = view.Document.GetElement(viewId) as View;
                if (template != null)
                {
                    if (new_value)
                    {
                        // Assigning ViewTemplateId links the view to the template, so later
                        // template edits keep controlling it.
                        view.ViewTemplateId = viewId; // Turns it on
                        return;
                    }
                    // With false the template's values are copied onto the view once, leaving
                    // ViewTemplateId unchanged.
                    view.ApplyViewTemplateParameters(template);
                }
            }
        }

        /// <summary>
        /// Hide Elements in View
        /// </summary>
        /// <param name="view">View to hide the Elements in</param>
        /// <param name="elementsToCollect">Collection of Elements to hide | Default to collect them from the Document and the View</param>
        public static void HideElements(this View view, IEnumerable<ElementId> elementsToCollect = null, bool includeElements = true, bool includeLinks = true)
        {
            // A null view returns silently, before any transaction.
            if (view == null) return;
            var document = view.Document;
            // Set Mode
            if (view.IsInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate))
            {
                // Temporary hide/isolate is cleared first, in its own transaction, before the
                // permanent hide below.
                RunTransaction(document, Strings.DisableTemporaryViewMode, () =>
                    view.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate));
            }

            List<ElementId> elementIds = new List<ElementId>();

            // Collect from Function
            if (elementsToCollect != null)
            {
                // Supplied ids are used as given; includeElements and includeLinks are ignored on
                // this path.
                elementIds = elementsToCollect.ToList();
            }
            // Collect from Document and View
            else
            {
                if (includeElements)
                {
                    // The elements that the view shows and that are not already hidden in it.
                    elementIds.AddRange(new FilteredElementCollector(document, view.Id).WhereElementIsNotElementType()
                                            .Where(f => !f.IsHidden(view))
                                            .Select(f => f.Id));
                }
                if (includeLinks)
                {
                    // The linked models that the view shows; one shown by both collectors is
                    // added twice to the list.
                    elementIds.AddRange(new FilteredElementCollector(document, view.Id).OfClass(typeof(RevitLinkInstance))
                                            .ToElementIds());
                }
            }

            // An empty list returns without opening a transaction, e.g. when every element shown
            // is already hidden.
            if (!elementIds.Any()) return;
            // All collected ids are hidden in one call inside one transaction.
            RunTransaction(document, Strings.HideElements, () => view.HideElements(elementIds));
        }

        public static bool CanHide(this View view, out string error)
        {
            error = null;
            View3D view3D = view as View3D;
            if (view3D == null)
            {
                // Any non-3D view returns false with error still null.
                return false;
            }

            // The checks run in order; the first one that fails sets error, and the link hiding is
            // then skipped.
            if (!view.ViewTemplateHasValues())
            {
                error = Strings.ViewIsNotApplyingView;
            }
            else if (!view3D.IsViewHasTemplateValues())
            {
                error = Strings.PrimaryViewIsNotApplyingView;
            }
            else // All Good
            {
                // Only when both checks pass is the linked-model category hidden in the 3D view,
                // inside its own transaction.
                RunTransaction(view.Document, Strings.HideLinks, () =>
                    view3D.SetCategoryHidden(new ElementId(BuiltInCategory.OST_RvtLinks), true));
            }

            // True exactly when no error was set, which is when the link category was hidden.
            return StringExtensions.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Set all Elements to a solid colour Override
        /// </summary>
        public static void ApplyColorOverride(this View view, IEnumerable<Element> elements, System.Drawing.Color colour, Action<Element> action = null, int transparency = 100, bool includeSubComponents = false)
        {
            // The System.Drawing colour is converted once and reused for surface, cut and line
            // colours.
            Color color = ToRevitColor(colour);

            // Get all Fill Pattern Elements in doc then store the first Solid Fill Pattern
            var solidFillPatternElement = new FilteredElementCollector(view.Document).OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>()
                .First(f => f.GetFillPattern().IsSolidFill);

            // Only the settings set below override the element; everything left unset keeps the
            // view's normal graphics.
            OverrideGraphicSettings overrideStyle = new OverrideGraphicSettings();

            // Set Surface
            overrideStyle.SetSurfaceForegroundPatternColor(color);
            // solidFillPatternElement comes from First, which throws if the document has no solid
            // fill pattern; the same pattern id is used for surface and cut.
            overrideStyle.SetSurfaceForegroundPatternId(solidFillPatternElement.Id);
            overrideStyle.SetSurfaceForegroundPatternVisible(true);

            // Set Cut
            overrideStyle.SetCutForegroundPatternColor(color);
            overrideStyle.SetCutForegroundPatternId(solidFillPatternElement.Id);
            overrideStyle.SetCutForegroundPatternVisible(true);

            // Set Lines
            overrideStyle.SetProjectionLineColor(color);
            overrideStyle.SetCutLineColor(color);

            // Transparency is set only below 100, so the default of 100 leaves it untouched. With
            // 40, halftone is switched off and the surface gets transparency 40.
            if (transparency < 100)
            {
                overrideStyle.SetHalftone(false);
                overrideStyle.SetSurfaceTransparency(transparency);
            }

            // includeMembers is passed as false, so groups and assemblies get the colour only as
            // whole elements, never their members.
            view.ApplyOverrideToElements(elements, overrideStyle, action, includeSubComponents, false);
        }

        public static void ResetElementOverrides(this View view, IEnumerable<Element> elements, Action<Element> action = null, bool includeSubComponents = false, bool includeMembers = false)
        {
            // A new OverrideGraphicSettings carries no overrides, so setting it clears earlier
            // overrides on each element and the chosen sub-elements.
            view.ApplyOverrideToElements(elements, new OverrideGraphicSettings(), action, includeSubComponents, includeMembers);
        }

        public static void ApplyOverrideToElements(this View view, IEnumerable<Element> elements, OverrideGraphicSettings overrideStyle, Action<Element> action = null, bool includeSubComponents = false, bool includeMembers = false)
        {
            foreach (var e in elements)
            {
                IEnumerable<ElementId> elementIds = new[] { e.Id };
                IEnumerable<ElementId> subelementIds;

                // Only family instances, assemblies and groups can add sub-element ids; each kind
                // is gated by its own flag, and other elements get only their own id.
                if (e is FamilyInstance familyInstance)
                {
                    // GetSubComponents is called with both flags true and its result is turned
                    // into ids with GetIds.
                    subelementIds = includeSubComponents
                        ? GetIds(GetSubComponents(familyInstance, true, true))
                        : Enumerable.Empty<ElementId>();
                }
                else if (e is AssemblyInstance assemblyInstance)
                {
                    subelementIds = includeMembers
                        ? assemblyInstance.GetMemberIds()
                        : Enumerable.Empty<ElementId>();
                }
                else if (e is Group group)
                {
                    subelementIds = includeMembers
                        ? group.GetMemberIds()
                        : Enumerable.Empty<ElementId>();
                }
                else
                {
                    subelementIds = Enumerable.Empty<ElementId>();
                }

                // The element's own id is set first, then its sub-elements. An id that is both a
                // sub-element and in elements is set more than once.
                foreach (var elementId in elementIds.Concat(subelementIds))
                {
                    view.SetElementOverrides(elementId, overrideStyle);
                }
                // The callback runs once per input element, after all of its ids have the
                // override.
                action?.Invoke(e);
            }
        }

        public static void IsolateDependents(this View view, IEnumerable<Element> elements, bool includeHosted = false)
        {
            // Dependents of every element are merged into one list; includeHosted is passed on to
            // GetDependents.
            List<ElementId> elementIds = GetIds(elements.SelectMany(element => GetDependents(element, includeHosted))).ToList();
            if (elementIds.Any())
            {
                // The temporary isolate is applied only when at least one dependent was found.
                view.IsolateElementsTemporary(elementIds);
            }
        }
    }
}
