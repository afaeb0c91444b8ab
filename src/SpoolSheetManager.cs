/*
 * Tracks Revit assembly instances used as spools and keeps their sheets and members in step with
 * model changes. A per-document cache holds each assembly's type name, spool identifier and member
 * ids. Updater handlers compare live members against that cache to post failures, stamp new
 * spools, report deletions and queue membership fixes. Those fixes are applied later by
 * UpdateSpoolMembers inside a transaction, which then refreshes the cache. HandleStartup must run
 * first: it fills the AppDomain data slots that back the shared static state, creates the two
 * sequential sheet queues, and subscribes the cache to SpoolUpdated.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal abstract partial class SpoolSheetManager : IStartupHook
  {
    const string UpdaterGuid1 = "8527E187-3EDC-5443-101F-FD13C8556A1B";
    const string UpdaterGuid2 = "5A9A476D-3356-8BFA-05E5-0599EC4EE41F";
    const string UpdaterGuid3 = "7E63CDD0-52B3-4C12-82E3-4B9B50D84DBD";
    const string UpdaterGuid4 = "FBFE5C8B-EB55-4DF0-BE29-A6FBE3941223";
    const string UpdaterGuid5 = "6A62B47C-EE3D-DA0F-5F69-41A7C3917511";
    const string UpdaterGuid6 = "1AF5F37F-4E28-43FC-82F6-584147358222";

    /// <summary>
    /// Called once from HandleStartup, after both sheet queues exist and before the cache handler
    /// is attached to SpoolUpdated.
    /// </summary>
    protected abstract void InitializeUpdaters();

    internal abstract string UpdaterName { get; }

    internal abstract string UpdaterDescription { get; }

    internal abstract string VendorId { get; }

    #region Create ViewSheet

    /// <summary>
    /// Null until HandleStartup runs. After that, queued tasks pass through PrepareSpoolSheet
    /// before CreateSpoolSheet handles them.
    /// </summary>
    internal static EventSource2<SpoolSheetTask> CreateViewSheetEvent { get; set; }

    internal static EventSource2<PackagePreFabTask> CreatePreFabPackageViewSheetEvent { get; set; }

    #endregion

    #region AddRemoveSpoolElements

    /// <summary>
    /// UpdateSpoolMembers calls RunGuarded on this, so it must be assigned before the first
    /// AssemblySpoolTask is processed from the queue.
    /// </summary>
    static ElementUpdater AddRemoveSpoolElementsUpdater { get; set; }

    /// <summary>
    /// Built when the type initializes, not in HandleStartup, so HandleSpoolMembershipChanges can
    /// enqueue to it whether or not startup has run. Tasks are handled one at a time by
    /// UpdateSpoolMembers.
    /// </summary>
    public static EventSource2<AssemblySpoolTask> AddRemoveSpoolElementsEvent
    {
      get;
    } = new PaneRegistrar().WithOwner(SharedHolder982.Instance).Sequential().Register<AssemblySpoolTask>(new Action<AssemblySpoolTask>(UpdateSpoolMembers));

    #endregion

    /// <summary>
    /// StampNewSpools invokes this for every changed assembly, so it must be set before that
    /// handler fires.
    /// </summary>
    internal static Func<SpoolCommandBase> GetDefaultSpoolGenerator { get; set; }

    /// <summary>
    /// NotifySpoolUpdated returns early when this has no subscribers, so the Created and Deleted
    /// element lists are only filled in when someone listens. HandleStartup adds
    /// RefreshSpoolCacheOnUpdate.
    /// </summary>
    public static event SpoolUpdateHandler SpoolUpdated;

    /// <summary>
    /// Fills the shared slots that the readers below expect, opens the two sheet queues and has the
    /// manager build its updaters; the spool cache then follows spool changes and is dropped with
    /// its document.
    /// </summary>
    public bool HandleStartup(Autodesk.Revit.UI.UIControlledApplication application)
    {
      // The cache is created before anything else, because the SpoolCache getter returns whatever
      // the slot holds and every later lookup calls TryGetValue on it.
      SpoolCache = new Dictionary<string, Dictionary<ElementId, (string, string, HashSet<ElementId>)>>();
      // This seeds UpdateCount. Its getter unboxes the slot straight to int, which throws while
      // the slot is empty.
      ResetUpdateState(null, null);
      // PrepareSpoolSheet is registered as this queue's filter and is given the tasks already
      // pending along with the new one.
      CreateViewSheetEvent = new PaneRegistrar().WithName(Core.Revit.Spooling.SpoolingResources.CreateSpoolSheetsEventName).Sequential()
        .Register<SpoolSheetTask>(CreateSpoolSheet).Filter(PrepareSpoolSheet);
      CreatePreFabPackageViewSheetEvent = new PaneRegistrar().WithName(Core.Revit.Spooling.SpoolingResources.CreatePackageSheetsEventName).Sequential()
        .Register<PackagePreFabTask>(CreatePackageSheet);
      InitializeUpdaters();
      SpoolUpdated += RefreshSpoolCacheOnUpdate;
      // Cache entries are dropped per document key when a document closes, so a reopened document
      // is loaded fresh.
      application.ControlledApplication.DocumentClosing += (sender, args) => ClearSpoolCache(args.Document);
      return true;
    }

    public void HandleShutdown(Autodesk.Revit.UI.UIControlledApplication application)
    {
    }

    /// <summary>
    /// Runs before a sheet task is queued. It may throw, prompt the user, or reassign an existing
    /// sheet's elements before returning its verdict. The verdicts come from ConstantTable entries
    /// and are not interpreted here.
    /// </summary>
    static bool PrepareSpoolSheet(SpoolSheetTask[] pendingTasks, SpoolSheetTask sheetTask)
    {
      // MessageId is passed as the key of the suppressible message box below, so an empty one is
      // refused before any prompt.
      if (string.IsNullOrEmpty(sheetTask.MessageId))
      {
        throw new Autodesk.Revit.Exceptions.InvalidOperationException(ParameterIds.Get(23162));
      }

      // A task for the same assembly is already pending, so no prompt or sheet lookup is done for
      // the duplicate.
      if (pendingTasks.Any(pendingTask => sheetTask.SpoolAssemblyId == pendingTask.SpoolAssemblyId))
      {
        return ConstantTable.GetInt32(4272) != 0;
      }

      AssemblyInstance spoolAssembly = (AssemblyInstance)sheetTask.TaskDocument.GetElement(sheetTask.SpoolAssemblyId);
      ViewSheet existingSheet = RevitExtensions2.FindSheetForAssembly(spoolAssembly);
      if (null != existingSheet)
      {
        // DoNotPrompt short-circuits the message box. Otherwise the reassignment below runs only
        // when ShowSuppressibleMessage returns true.
        if (sheetTask.DoNotPrompt ||
            SuppressibleMessageBox.ShowSuppressibleMessage(null,
                                                           sheetTask.MessageId,
                                                           string.Format(Properties.Resources.SpoolSheetExistsMessage, sheetTask.SpoolNumber, sheetTask.UserPrompt),
                                                           Properties.Resources.SpoolSheetExistsCaption,
                                                           Properties.Resources.ReplaceSheetButtonText,
                                                           Properties.Resources.KeepSheetButtonText,
                                                           ConstantTable.GetInt32(4276) != 0,
                                                           SuppressibleMessageBox.MessageIconKind.Information))
        {
          // The existing title block's family and type names are copied into the task, so
          // CreateSpoolSheet later configures the generator with the same title block. When the
          // sheet has no title block, StringHolder.Text is used for both.
          FamilyInstance titleBlock = RevitExtensions.GetTitleBlock(existingSheet);
          sheetTask.TitleBlockFamilyName = null != titleBlock ? RevitExtensions.GetFamilyName(titleBlock) : StringHolder.Text;
          sheetTask.TitleBlockTypeName = null != titleBlock ? RevitExtensions.GetTypeName(titleBlock) : StringHolder.Text;
          // The reassignment runs in its own transaction, named with the assembly's name, before
          // the task reaches CreateSpoolSheet.
          RevitExtensions.RunInTransaction(sheetTask.TaskDocument,
                                           string.Format(ParameterIds.Get(23257), spoolAssembly.Name),
                                           () => RevitExtensions2.ReassignSheetElements(spoolAssembly));
          return ConstantTable.GetInt32(4284) != 0;
        }
      }
      return ConstantTable.GetInt32(4288) != 0;
    }

    /// <summary>
    /// Runs from the queue after PrepareSpoolSheet. The assembly may have been deleted in the
    /// meantime, in which case nothing is built.
    /// </summary>
    static void CreateSpoolSheet(SpoolSheetTask sheetTask)
    {
      if (null == sheetTask.TaskDocument.GetElement(sheetTask.SpoolAssemblyId))
      {
        return;
      }
      // Configure must come before TryPrepare, and a sheet is only created when TryPrepare reports
      // success.
      sheetTask.SheetGenerator.Configure(sheetTask.TaskDocument, sheetTask.TitleBlockFamilyName, sheetTask.TitleBlockTypeName);
      if (sheetTask.SheetGenerator.TryPrepare())
      {
        sheetTask.SheetGenerator.CreateAssemblySheet(sheetTask.SpoolAssemblyId, sheetTask.SpoolNumber, ElementIdEnumerableHolder.ElementIds);
      }
    }

    static void CreatePackageSheet(PackagePreFabTask packageTask)
    {
      // The group bundles the sheet-number change and the save into one undo step through
      // Assimilate.
      using (TransactionGroup transactionGroup = new TransactionGroup(packageTask.TaskDocument, string.Format(Properties.Resources.PackageSheetTransactionName, packageTask.PackageData.Name)))
      {
        transactionGroup.Start();
        packageTask.PackageData.TrySetSheetNumber(ConstantTable.GetInt32(4292) != 0);
        packageTask.PackageData.SaveChanges();
        transactionGroup.Assimilate();
      }
    }

    /// <summary>
    /// The flag lives in an AppDomain data slot, and an unset slot reads as false.
    /// </summary>
    static bool IsSpoolWarningPending
    {
      get
      {
        bool? value = AppDomain.CurrentDomain.GetData(ParameterIds.Get(23296)) as bool?;
        return value.GetValueOrDefault();
      }
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(23296), value);
    }

    /// <summary>
    /// Unlike the flags around it, this keeps null when its slot is unset instead of falling back
    /// to false.
    /// </summary>
    static bool? SheetFlagOverride
    {
      get => AppDomain.CurrentDomain.GetData(ParameterIds.Get(23369)) as bool?;
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(23369), value);
    }

    /// <summary>
    /// Only the first call while no warning is pending enqueues work. The enqueued callback clears
    /// the flag, so a later call can enqueue again.
    /// </summary>
    internal static void ShowSpoolWarning()
    {
      Logger logger = Logger.Instance;
      logger?.LogInfo(string.Format(ParameterIds.Get(23442), ParameterIds.Get(23499), ParameterIds.Get(23564), IsSpoolWarningPending));
      if (!IsSpoolWarningPending)
      {
        IsSpoolWarningPending = true;
        SingletonHolder076.Instance.Enqueue(ParameterIds.Get(23615), () => IsSpoolWarningPending = false);
      }
    }

    /// <summary>
    /// CheckAddedSpoolMembers sets this after posting a failure. HandleSpoolMembershipChanges then
    /// returns early until ResetUpdateState clears it.
    /// </summary>
    static bool SkipMembershipCheck
    {
      get
      {
        bool? value = AppDomain.CurrentDomain.GetData(ParameterIds.Get(24155)) as bool?;
        return value.GetValueOrDefault();
      }
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(24155), value);
    }

    /// <summary>
    /// The getter casts the slot directly to int, so ResetUpdateState must have stored a value
    /// first.
    /// </summary>
    static int UpdateCount
    {
      get => (int)AppDomain.CurrentDomain.GetData(ParameterIds.Get(24228));
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(24228), value);
    }

    /// <summary>
    /// The updater-handler signature lets this be attached as a handler. HandleStartup calls it
    /// with nulls.
    /// </summary>
    static void ResetUpdateState(object sender, UpdaterData data)
    {
      SkipMembershipCheck = false;
      UpdateCount = 0;
    }

    /// <summary>
    /// Each call increments UpdateCount. When the count equals the configured limit, the call only
    /// logs and skips the check.
    /// </summary>
    static void CheckAddedSpoolMembers(object sender, UpdaterData data)
    {
      UpdateCount += 1;
      if (UpdateCount == ConstantTable.GetInt32(4344))
      {
        Logger.Instance.LogInfo(ParameterIds.Get(24301));
        return;
      }

      Document document = data.GetDocument();
      List<Element> addedElements = new List<Element>();
      foreach (AssemblyInstance assemblyInstance in RevitExtensions.GetChangedElements<AssemblyInstance>(data))
      {
        // Item3 is null when the assembly has no cache entry, and the ?? below then counts every
        // member as newly added.
        HashSet<ElementId> cachedMemberIds = GetCachedSpool(document, assemblyInstance.Id).Item3;
        // Example: cached members {1,2} and current members {1,2,3} give added element 3.
        addedElements.AddRange(assemblyInstance.GetMemberIds().Except(cachedMemberIds ?? Enumerable.Empty<ElementId>()).Select(document.GetElement));
      }

      // Added elements that already carry a spool identifier are the conflicts. In the example,
      // element 3 is reported if its identifier is non-empty.
      List<ElementId> conflictingIds = RevitExtensions.GetElementIds(addedElements.Where(element => !string.IsNullOrEmpty(SpoolParameters.GetSpoolIdentifier(element)))).ToList();
      if (conflictingIds.Any())
      {
        SkipMembershipCheck = true;
        // The sender must be the ElementUpdater whose FailureDefinitionId is used for the posted
        // failure.
        FailureMessage failureMessage = new FailureMessage(((ElementUpdater)sender).FailureDefinitionId);
        failureMessage.SetFailingElements(conflictingIds);
        document.PostFailure(failureMessage);
      }
    }

    /// <summary>
    /// An unset slot reads as an empty array. Writers replace the array rather than changing it in
    /// place.
    /// </summary>
    static ElementId[] ProcessedAssemblyIds
    {
      get => AppDomain.CurrentDomain.GetData(ParameterIds.Get(24350)) as ElementId[] ?? Array.Empty<ElementId>();
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(24350), value);
    }

    /// <summary>
    /// Each changed assembly not yet in ProcessedAssemblyIds gets one new GUID, written to the
    /// assembly and all its members, and its id is recorded so repeat triggers in the same cycle do
    /// not stamp it again.
    /// </summary>
    static void StampNewSpools(object sender, UpdaterData data)
    {
      foreach (AssemblyInstance assemblyInstance in RevitExtensions.GetChangedElements<AssemblyInstance>(data))
      {
        if (!ProcessedAssemblyIds.Contains(assemblyInstance.Id))
        {
          ProcessedAssemblyIds = ProcessedAssemblyIds.Append(assemblyInstance.Id).ToArray();
          string spoolGuid = Guid.NewGuid().ToString();
          foreach (Element element in new Element[] { assemblyInstance }.Concat(RevitExtensions.GetMemberElements(assemblyInstance)))
          {
            RevitExtensions.SetParameterValue(element, ParameterIds.Get(24423), spoolGuid, ConstantTable.GetInt32(4352) != 0, Asti.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance);
            SpoolParameters.RefreshSpoolIdentifier(element);
          }
        }
        // This runs for every changed assembly, including ones already stamped.
        GetDefaultSpoolGenerator().OnSpoolCreated(assemblyInstance);
      }
      // The processed list is reset by a queued callback rather than here, so it still guards
      // against restamping for the rest of this round.
      SingletonHolder076.Instance.Enqueue(ParameterIds.Get(24464), () => ProcessedAssemblyIds = ElementIdArrayHolder.ElementIds);
    }

    /// <summary>
    /// Nothing is done for a change without element ids, for family documents (whose spools are
    /// never cached) and while the updater is suspended.
    /// </summary>
    static bool ShouldSkipUpdate(Document document, ICollection<ElementId> elementIds, ElementUpdater updater)
    {
      return !elementIds.Any() || document.IsFamilyDocument || !updater.IsEnabled;
    }

    /// <summary>
    /// Item1 of a cache entry is the assembly type name, so only spools still present in the cache
    /// are moved with MoveElementToSheet.
    /// </summary>
    static void HandleDeletedSpools(object sender, UpdaterData data)
    {
      Document document = data.GetDocument();
      if (ShouldSkipUpdate(document, data.GetDeletedElementIds(), (ElementUpdater)sender))
      {
        return;
      }

      foreach (ElementId deletedId in data.GetDeletedElementIds())
      {
        string spoolName = GetCachedSpool(document, deletedId).Item1;
        if (!string.IsNullOrEmpty(spoolName))
        {
          RevitExtensions2.MoveElementToSheet(document, spoolName, deletedId);
        }
        // A notification is sent for every deleted id, cached or not. NotifySpoolUpdated reads the
        // member list from the cache for these.
        NotifySpoolUpdated(document, new SpoolUpdateEventArgs(SpoolUpdateAction.Deleted, document, deletedId, null, StringSequenceHolder.Sequence));
      }
      // The reload is queued after the loop, so the deleted entries stay in the cache while the
      // notifications above look them up.
      SingletonHolder076.Instance.Enqueue(ParameterIds.Get(24531), () => LoadSpoolCache(document));
    }

    /// <summary>
    /// Compares each changed assembly's members against its cache entry and queues an
    /// AssemblySpoolTask for the difference.
    /// </summary>
    static void HandleSpoolMembershipChanges(object sender, UpdaterData data)
    {
      if (SkipMembershipCheck)
      {
        return;
      }

      Document document = data.GetDocument();
      if (ShouldSkipUpdate(document, data.GetModifiedElementIds(), (ElementUpdater)sender))
      {
        return;
      }

      Dictionary<ElementId, (string, string, HashSet<ElementId>)> spoolTable = null;
      (string, string, HashSet<ElementId>) cachedSpool = default;
      foreach (AssemblyInstance spoolAssembly in RevitExtensions.GetChangedElements<AssemblyInstance>(data))
      {
        if (!SpoolCache.TryGetValue(RevitExtensions.GetDocumentKey(document), out spoolTable))
        {
          // For a non-project document, LoadSpoolCache returns an empty table that is not stored,
          // so every assembly in it is skipped below.
          spoolTable = LoadSpoolCache(document);
        }
        if (!spoolTable.TryGetValue(spoolAssembly.Id, out cachedSpool))
        {
          // An uncached assembly is skipped, and the remaining changed assemblies are still
          // examined.
          continue;
        }

        HashSet<ElementId> cachedMemberIds = cachedSpool.Item3;
        HashSet<ElementId> currentMemberIds = new HashSet<ElementId>(spoolAssembly.GetMemberIds());
        // Example: cached {1,2,3} and current {2,3,4} give added {4} here and removed {1} below,
        // before FilterSpoolElements narrows both.
        IEnumerable<Element> addedElements = currentMemberIds.Except(cachedMemberIds).Select(document.GetElement);

        SheetRecord sheetRecord = new SheetRecord(spoolAssembly);
        // CheckAssemblies runs only for assemblies whose SheetRecord has a non-empty name.
        if (!string.IsNullOrEmpty(sheetRecord.Name))
        {
          sheetRecord.CheckAssemblies(spoolAssembly, ConstantTable.GetInt32(4364) != 0);
        }

        ElementId[] addedElementIds = RevitExtensions2.FilterSpoolElements(addedElements).Select(element => element.Id).ToArray();
        ElementId[] removedElementIds = RevitExtensions2.FilterSpoolElements(cachedMemberIds.Except(currentMemberIds).Select(document.GetElement)).Select(element => element.Id).ToArray();
        if (!addedElementIds.Any() && !removedElementIds.Any())
        {
          continue;
        }

        AddRemoveSpoolElementsEvent.Enqueue(new AssemblySpoolTask
        {
          Spool = spoolAssembly,
          AddIds = addedElementIds,
          RemoveIds = removedElementIds,
        });
        // The cache entry is refreshed right away, so a later trigger compares against the new
        // membership instead of queuing the same difference again.
        UpdateSpoolCache(spoolAssembly);
      }
    }

    /// <summary>
    /// Runs from AddRemoveSpoolElementsEvent inside RunGuarded on AddRemoveSpoolElementsUpdater.
    /// The assembly may have become invalid since the task was queued.
    /// </summary>
    static void UpdateSpoolMembers(AssemblySpoolTask spoolTask)
    {
      AddRemoveSpoolElementsUpdater.RunGuarded(() =>
      {
        AssemblyInstance spoolAssembly = spoolTask.Spool;
        if (spoolAssembly?.IsValidObject != true)
        {
          return;
        }

        using (Transaction transaction = new Transaction(spoolTask.TaskDocument, spoolTask.TaskName))
        {
          transaction.Start();
          if (spoolTask.AddIds.Any())
          {
            // Only ids that are not already members are added, but the notification below reports
            // every requested AddId.
            ElementId[] newMemberIds = spoolTask.AddIds.Except(spoolAssembly.GetMemberIds()).ToArray();
            if (newMemberIds.Any())
            {
              spoolAssembly.AddMemberIds(newMemberIds);
            }
            NotifySpoolUpdated(spoolAssembly.Document, new SpoolUpdateEventArgs(SpoolUpdateAction.Added, spoolAssembly, spoolTask.AddIds.Select(spoolAssembly.Document.GetElement).ToArray(), StringSequenceHolder.Sequence));
          }
          if (spoolTask.RemoveIds.Any())
          {
            // Only ids that are still members are removed from the assembly.
            ElementId[] staleMemberIds = spoolTask.RemoveIds.Intersect(spoolAssembly.GetMemberIds()).ToArray();
            if (staleMemberIds.Any())
            {
              spoolAssembly.RemoveMemberIds(staleMemberIds);
            }
            // staleMemberIds is a subset of RemoveIds, so the Union reports the requested
            // ids without duplicates.
            NotifySpoolUpdated(spoolAssembly.Document, new SpoolUpdateEventArgs(SpoolUpdateAction.Removed, spoolAssembly, spoolTask.RemoveIds.Union(staleMemberIds).Select(spoolAssembly.Document.GetElement).ToArray(), StringSequenceHolder.Sequence));
          }
          // The commit comes before the cache refresh, so the cached members match the committed
          // assembly.
          transaction.Commit();
        }
        UpdateSpoolCache(spoolAssembly);
      });
    }

    /// <summary>
    /// The document is passed as the event sender. RefreshSpoolCacheOnUpdate casts it back to
    /// Document.
    /// </summary>
    public static void NotifySpoolUpdated(Document document, SpoolUpdateEventArgs args)
    {
      if (null == SpoolUpdated)
      {
        return;
      }

      if (args.Action == SpoolUpdateAction.Created)
      {
        AssemblyInstance assemblyInstance = args.FindAssemblyInstance(document);
        // For Created, the element list is replaced with the assembly's current members.
        args = new SpoolUpdateEventArgs(args.Action, args.Document, args.AssemblyId, RevitExtensions.GetMemberElements(assemblyInstance).ToArray(), StringSequenceHolder.Sequence);
      }
      else if (args.Action == SpoolUpdateAction.Deleted)
      {
        (string, string, HashSet<ElementId>) cachedSpool = GetCachedSpool(document, args.AssemblyId);
        // A deleted assembly's members can only come from the cache. When there is no entry, Item1
        // is null and the original args are sent unchanged.
        if (null != cachedSpool.Item1)
        {
          Element[] elements = cachedSpool.Item3.Select(document.GetElement).ToArray();
          args = new SpoolUpdateEventArgs(args.Action, args.Document, args.AssemblyId, elements, StringSequenceHolder.Sequence);
        }
      }
      SpoolUpdated(document, args);
    }

    static void RefreshSpoolCacheOnUpdate(object sender, SpoolUpdateEventArgs args)
    {
      Document document = (Document)sender;
      switch (args.Action)
      {
        // These actions rebuild the entry. When the assembly no longer resolves, the cast yields
        // null and UpdateSpoolCache ignores it.
        case SpoolUpdateAction.Created:
        case SpoolUpdateAction.Removed:
        case SpoolUpdateAction.Updated:
          UpdateSpoolCache((AssemblyInstance)document.GetElement(args.AssemblyId));
          return;
        // Added only does a lookup and leaves the cache as it is. UpdateSpoolMembers refreshes the
        // entry itself after committing.
        case SpoolUpdateAction.Added:
          GetCachedSpool(document, args.AssemblyId);
          return;
        default:
          return;
      }
    }

    /// <summary>
    /// The tuple is (type name, spool identifier, member ids). Item1 serves as the is-cached test
    /// and Item3 as the base for membership diffs.
    /// </summary>
    static (string, string, HashSet<ElementId>) BuildSpoolCacheEntry(AssemblyInstance assemblyInstance)
    {
      return (assemblyInstance.AssemblyTypeName, SpoolParameters.GetSpoolIdentifier(assemblyInstance), new HashSet<ElementId>(assemblyInstance.GetMemberIds()));
    }

    /// <summary>
    /// The key of the outer dictionary comes from GetDocumentKey. The getter returns null until
    /// HandleStartup assigns the slot.
    /// </summary>
    static Dictionary<string, Dictionary<ElementId, (string, string, HashSet<ElementId>)>> SpoolCache
    {
      get => (Dictionary<string, Dictionary<ElementId, (string, string, HashSet<ElementId>)>>)AppDomain.CurrentDomain.GetData(ParameterIds.Get(24570));
      set => AppDomain.CurrentDomain.SetData(ParameterIds.Get(24570), value);
    }

    internal static Dictionary<ElementId, (string, string, HashSet<ElementId>)> LoadSpoolCache(Document document)
    {
      Dictionary<ElementId, (string, string, HashSet<ElementId>)> spoolTable = new Dictionary<ElementId, (string, string, HashSet<ElementId>)>();
      if (!RevitExtensions.IsProjectDocument(document, ConstantTable.GetInt32(4380) != 0))
      {
        return spoolTable;
      }
      // The table is registered before it is filled, so each UpdateSpoolCache call below finds it
      // and writes into it instead of calling LoadSpoolCache again. Any earlier table for the
      // document is replaced.
      SpoolCache[RevitExtensions.GetDocumentKey(document)] = spoolTable;
      foreach (AssemblyInstance assemblyInstance in new FilteredElementCollector(document).WherePasses(new ElementClassFilter(typeof(AssemblyInstance))).Cast<AssemblyInstance>())
      {
        UpdateSpoolCache(assemblyInstance);
      }
      return spoolTable;
    }

    /// <summary>
    /// A miss, for either the document or the assembly, yields (null, null, null). Callers test
    /// Item1 or guard Item3 with ??.
    /// </summary>
    static (string, string, HashSet<ElementId>) GetCachedSpool(Document document, ElementId assemblyId)
    {
      if (SpoolCache.TryGetValue(RevitExtensions.GetDocumentKey(document), out Dictionary<ElementId, (string, string, HashSet<ElementId>)> spoolTable))
      {
        if (spoolTable.TryGetValue(assemblyId, out (string, string, HashSet<ElementId>) cachedSpool))
        {
          return cachedSpool;
        }
      }
      return (null, null, null);
    }

    /// <summary>
    /// Null or invalid assemblies are ignored.
    /// </summary>
    static void UpdateSpoolCache(AssemblyInstance assemblyInstance)
    {
      if (assemblyInstance?.IsValidObject != true)
      {
        return;
      }

      Document document = assemblyInstance.Document;
      if (!SpoolCache.TryGetValue(RevitExtensions.GetDocumentKey(document), out Dictionary<ElementId, (string, string, HashSet<ElementId>)> spoolTable))
      {
        // Without a table for the document, a full load is done instead. It covers this assembly
        // too when the document is a project.
        LoadSpoolCache(document);
        return;
      }
      spoolTable[assemblyInstance.Id] = BuildSpoolCacheEntry(assemblyInstance);
    }

    /// <summary>
    /// Family documents are skipped. Removing a key that is absent has no effect.
    /// </summary>
    static void ClearSpoolCache(Document document)
    {
      if (document.IsFamilyDocument)
      {
        return;
      }
      SpoolCache.Remove(RevitExtensions.GetDocumentKey(document));
    }

    /// <summary>
    /// A queued request for one spool's sheet. PrepareSpoolSheet may fill in the title block names
    /// before CreateSpoolSheet reads them.
    /// </summary>
    internal class SpoolSheetTask : DocumentTaskBase
    {
      public override string TaskName => SpoolNumber;

      public AssemblySheetBuilder SheetGenerator { get; set; }

      public string DocumentKey { get; set; }

      public ElementId SpoolAssemblyId { get; set; }

      public string SpoolNumber { get; set; }

      public string TitleBlockFamilyName { get; set; }

      public string TitleBlockTypeName { get; set; }

      public bool DoNotPrompt { get; set; }

      /// <summary>
      /// The default prompt is inserted into the existing-sheet message together with SpoolNumber.
      /// </summary>
      public string UserPrompt { get; set; } = Properties.Resources.ReplaceExistingSheetPrompt;

      /// <summary>
      /// Must be non-empty, or PrepareSpoolSheet throws.
      /// </summary>
      public string MessageId { get; set; }
    }

    /// <summary>
    /// TaskName reads PackageData.Name, so PackageData must be set before the queue asks for the
    /// name.
    /// </summary>
    internal class PackagePreFabTask : DocumentTaskBase
    {
      public override string TaskName => PackageData.Name;

      public SheetRecord PackageData { get; set; }
    }

    public delegate void SpoolUpdateHandler(object sender, SpoolUpdateEventArgs e);

    /// <summary>
    /// The shown code raises Added and Removed from UpdateSpoolMembers and Deleted from
    /// HandleDeletedSpools. NotifySpoolUpdated enriches Created and Deleted, and
    /// RefreshSpoolCacheOnUpdate ignores None and Deleted.
    /// </summary>
    public enum SpoolUpdateAction
    {
      None = 0,
      Created = 1,
      Added = 2,
      Removed = 3,
      Updated = 4,
      Deleted = 5,
    }

    /// <summary>
    /// Null element or name sequences become empty arrays, so handlers can enumerate Elements and
    /// ParameterNames without null checks.
    /// </summary>
    public class SpoolUpdateEventArgs : EventArgs
    {
      readonly SpoolUpdateAction action;
      readonly Document document;
      readonly ElementId assemblyId;
      Element[] elements;
      string[] parameterNames;

      public SpoolUpdateEventArgs(SpoolUpdateAction action, Document document, ElementId assemblyId, IEnumerable<Element> elements = null, IEnumerable<string> parameterNames = null)
      {
        this.action = action;
        this.document = document;
        this.assemblyId = assemblyId;
        Elements = elements?.ToArray() ?? Array.Empty<Element>();
        ParameterNames = parameterNames?.ToArray() ?? Array.Empty<string>();
      }

      /// <summary>
      /// Takes the document and id from the assembly, so the assembly must not be null.
      /// </summary>
      public SpoolUpdateEventArgs(SpoolUpdateAction action, AssemblyInstance spoolAssembly, IEnumerable<Element> elements = null, IEnumerable<string> parameterNames = null)
        : this(action, spoolAssembly.Document, spoolAssembly.Id, elements, parameterNames)
      {
      }

      public SpoolUpdateAction Action => action;
      public Document Document => document;
      public ElementId AssemblyId => assemblyId;
      public Element[] Elements { get => elements; protected set => elements = value; }

      public string[] ParameterNames { get => parameterNames; protected set => parameterNames = value; }

      /// <summary>
      /// Returns null when the id no longer resolves or resolves to something that is not an
      /// assembly.
      /// </summary>
      public AssemblyInstance FindAssemblyInstance(Document document) => document.GetElement(AssemblyId) as AssemblyInstance;
    }
  }
}
