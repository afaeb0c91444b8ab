/*
 * Registers an element updater at startup that watches point-family instances and writes a status
 * value into their VISIBILITY_IsWalk parameter. HandleStartup builds the filter and triggers,
 * stores the updater in a static property and attaches SynchronizeParameters to its Changed event.
 * For each changed element, SynchronizeParameters picks a status value and a write condition by
 * whether the element is among the modified ids. It then either copies the value through the
 * element's family-instance super component or writes the parameter on the element itself.
 * Exceptions from the super-component path are gathered and shown together in one warning at the
 * end.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using alleBex.Core.Revit.ParameterSync;
    using alleBex.Core.Revit.ParameterSync.Forms;
    using alleBex.Core.Revit.Points;
    using Autodesk.Revit.ApplicationServices;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;

    /// <inheritdoc />
    internal class PointStatusApplication : IStartupHook
    {
        /// <summary>
        /// Set by HandleStartup. It keeps the built updater, whose Changed event is subscribed to
        /// SynchronizeParameters.
        /// </summary>
        internal static ElementUpdater PointStatusUpdater { get; set; }

        /// <inheritdoc />
        public virtual bool HandleStartup(UIControlledApplication application)
        {
            // The three filters are combined with a logical AND, so an element must be a family
            // instance, outside the duct curve category and of the point family all at once to trigger
            // the updater.
            ElementFilter[] elementFilters = new ElementFilter[3];
            elementFilters[0] = new ElementClassFilter(typeof(FamilyInstance));
            elementFilters[1] = new ElementCategoryFilter(BuiltInCategory.OST_DuctCurves, true);
            elementFilters[2] = new ElementParameterFilter(RevitExtensions.CreateFilterRule(new ElementId(BuiltInParameter.ALL_MODEL_FAMILY_NAME), RevitExtensions.FilterCondition.Equal, RevitFamilyHelper.PointFamilyName));
            LogicalAndFilter parameterFilter = new LogicalAndFilter(elementFilters);
            // Both triggers use the same AND filter, one for element additions and one for any
            // change. The updater name joins the fixed prefix, the parameter name and the point
            // family name with no separator between the last two.
            PointStatusUpdater = new UpdaterBuilder()
                .WithFailureText("Point status update failed.")
                .WithName(string.Concat("Point Status - ", "VISIBILITY_IsWalk", RevitFamilyHelper.PointFamilyName))
                .WithId("3F2504E0-4F89-41D3-9A0C-0305E82C3301")
                .AddTrigger(new UpdaterTrigger(parameterFilter, Element.GetChangeTypeElementAddition()))
                .AddTrigger(new UpdaterTrigger(parameterFilter, Element.GetChangeTypeAny()))
                .WithChangePriority(ChangePriority.Annotations)
                .Build();
            PointStatusUpdater.Changed += SynchronizeParameters;
            return true;
        }

        /// <summary>
        /// No cleanup runs here, so the updater and its Changed subscription stay as they were
        /// built at startup.
        /// </summary>
        public void HandleShutdown(UIControlledApplication application) { }

        private static void SynchronizeParameters(object sender, UpdaterData updaterData)
        {
            // Kept as a set so that each changed element can be classed as modified with a
            // constant-time lookup. Elements not in it take the other branch of every choice
            // below.
            HashSet<ElementId> modifiedElementIds = new HashSet<ElementId>(updaterData.GetModifiedElementIds());

            // This is a set, so identical exception texts from several elements are reported only
            // once.
            HashSet<string> errors = new HashSet<string>();

            foreach (Element item in RevitExtensions.GetChangedElements<Element>(updaterData))
            {
                // True exactly when the element's id is among the modified ids. The status value,
                // the target label and the predicate below all follow from it.
                bool isTypeUpdate = modifiedElementIds.Contains(item.Id);

                string propgatorTargetIdentifer = isTypeUpdate ? "TargetTypeId" : "TargetInstanceId";

                // The written value is a ParameterNames constant: the description constant for
                // modified elements and the layer constant otherwise.
                string statusValue = isTypeUpdate ? RevitFamilyHelper.ParameterNames.PointDescriptionName : RevitFamilyHelper.ParameterNames.PointLayerName;

                // For modified elements any parameter qualifies. Otherwise the value is written
                // only when the parameter's current string equals PointIdName.
                Func<Parameter, bool> parameterPredicate = isTypeUpdate ? ((Parameter parameter) => true) : new Func<Parameter, bool>(IsEmptyStringParameter);

                bool hasAppliedPropagatorUpdater = false;

                bool handledBySuperComponent = false;

                FamilyInstance fabricationItemFamilyInstance = item as FamilyInstance;

                if (fabricationItemFamilyInstance != null)
                {
                    // A family instance nested in another family instance goes through its super
                    // component. The direct write below is then skipped, even if the copy throws.
                    FamilyInstance fabricationHangerFamilyInstance = fabricationItemFamilyInstance.SuperComponent as FamilyInstance;

                    if (fabricationHangerFamilyInstance != null)
                    {
                        handledBySuperComponent = true;

                        try
                        {
                            Logger.Instance.LogDebug(string.Format("{0} {1} {2}", propgatorTargetIdentifer, RevitExtensions.GetDisplayName(fabricationHangerFamilyInstance), item.Id));

                            // The compound OR keeps the flag true once the copy has reported
                            // success.
                            hasAppliedPropagatorUpdater |=
                                RevitFamilyHelper.CopyParameterValue
                                (
                                    fabricationItemFamilyInstance,
                                    fabricationHangerFamilyInstance,
                                    "VISIBILITY_IsWalk",
                                    statusValue,
                                    parameterPredicate
                                );
                        }
                        catch (Exception exception)
                        {
                            // Caught here so that one failing element doesn't stop the loop. Only
                            // exceptions from this path are collected.
                            errors.Add(exception.ToString());
                        }
                    }
                }

                if (!handledBySuperComponent)
                {
                    Logger.Instance.LogDebug(string.Format("{0} {1} {2}", propgatorTargetIdentifer, RevitExtensions.GetDisplayName(item), item.Id));

                    string parameterName = "VISIBILITY_IsWalk";

                    FabricationPart fabricationPart = item as FabricationPart;

                    // A fabrication part whose ServiceName is null is skipped. The continue also
                    // skips the success log at the end of the loop body.
                    if (fabricationPart != null && fabricationPart.ServiceName == null)
                    {
                        Logger.Instance.LogDebug("Skipped fabrication part without a service");
                        continue;
                    }

                    // ParameterScope.Any is passed to the lookup. When no parameter is found,
                    // nothing is written for this element.
                    if (RevitExtensions.TryGetParameter(item, parameterName, out Parameter updatableParameter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Any))
                    {
                        if (isTypeUpdate || parameterPredicate(updatableParameter))
                        {
                            // This is a plain assignment, so the flag takes whatever
                            // SetValueString reports for this single write.
                            hasAppliedPropagatorUpdater = RevitExtensions.SetValueString(updatableParameter, statusValue, true);
                        }
                    }
                }

                if (hasAppliedPropagatorUpdater)
                {
                    Logger.Instance.LogDebug(string.Format("hasAppliedPropagatorUpdater - True - {0}", statusValue));
                }
            }

            // All collected errors go into one suppressible warning, joined with " - ".
            if (errors.Any())
            {
                SuppressibleMessageBox.ShowSuppressibleMessage(null, "Parameter Sync", string.Join(" - ", errors), "OK", null, null, false, SuppressibleMessageBox.MessageIconKind.Warning);
            }
        }

        internal static bool IsEmptyStringParameter(Parameter parameter)
        {
            // Passes only when the parameter's string value, read through
            // ExtractParameterValue<string>, equals the PointIdName constant. The static
            // string.Equals comparison is ordinal and case-sensitive.
            return string.Equals(RevitExtensions.ExtractParameterValue<string>(parameter), RevitFamilyHelper.ParameterNames.PointIdName);
        }
    }
}
