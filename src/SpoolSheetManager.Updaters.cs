using Autodesk.Revit.DB;
using System;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
  internal abstract partial class SpoolSheetManager
  {
    /// <summary>
    /// The manager that the add-in starts. Its updaters call the manager's own handlers, so it
    /// sits inside the manager; each updater follows assemblies and is named by the spooling
    /// resources.
    /// </summary>
    internal sealed class Default : SpoolSheetManager
    {
      internal override string UpdaterName => ResourceSource.ProductName;

      internal override string UpdaterDescription => SpoolingResources.CreateSpoolTransactionName;

      internal override string VendorId => ApplicationBase.VendorId;

      /// <summary>
      /// The reset comes first so that every later updater of a change starts from a cleared
      /// state; the membership updater is the one that the queued membership edits suspend.
      /// </summary>
      protected override void InitializeUpdaters()
      {
        BuildUpdater(UpdaterGuid1, SpoolingResources.ResetSpoolUpdaterName, SpoolingResources.ResetSpoolUpdaterDescription, null, Element.GetChangeTypeAny(), ResetUpdateState);
        BuildUpdater(UpdaterGuid2, SpoolingResources.PrepareForPackageUpdaterName, SpoolingResources.PreventSpoolingPackageElementsUpdaterDescription, SpoolingResources.PreventSpoolingPackageElementsUpdaterFailureMessage, Element.GetChangeTypeAny(), CheckAddedSpoolMembers);
        BuildUpdater(UpdaterGuid3, UpdaterName, UpdaterDescription, null, Element.GetChangeTypeElementAddition(), StampNewSpools);
        AddRemoveSpoolElementsUpdater = BuildUpdater(UpdaterGuid4, SpoolingResources.AddRemoveElementsFromSpoolUpdaterName, SpoolingResources.AddRemoveElementsFromSpoolUpdaterDescription, SpoolingResources.AddRemoveElementsFromSpoolUpdaterFailureMessage, Element.GetChangeTypeAny(), HandleSpoolMembershipChanges);
        BuildUpdater(UpdaterGuid5, SpoolingResources.DeleteSpoolUpdaterName, SpoolingResources.DeleteSpoolUpdaterDescription, SpoolingResources.DeleteSpoolUpdaterFailureMessage, Element.GetChangeTypeElementDeletion(), HandleDeletedSpools);
      }

      ElementUpdater BuildUpdater(string id, string name, string description, string failureText, ChangeType changeType, EventHandler<UpdaterData> handler)
      {
        UpdaterBuilder builder = new UpdaterBuilder()
          .WithId(id)
          .WithName(name)
          .WithVendorInfo(VendorId, description)
          .TriggerOn<AssemblyInstance>(changeType);
        if (failureText != null)
        {
          builder.WithFailureText(failureText);
        }
        ElementUpdater updater = builder.Build();
        updater.Changed += handler;
        return updater;
      }
    }
  }
}
