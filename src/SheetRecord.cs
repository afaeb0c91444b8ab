/*
 * Turns Revit elements that share a name read by SpoolNameReader into one sheet record, holding
 * that group's assemblies (spools), its loose elements, its level, its status and its matching
 * ViewSheet. LoadSheetItems collects elements by the configured categories and the sheet-number
 * parameter filter, groups them by name and builds one record per group. It can then fill each
 * record's data and resolve its sheet. The Spools and Elements arrays act as lazy caches:
 * GetAssemblies and GetSelectedElements query ResourceSource.Document only while the field is
 * null, and AssignElements and TrySetSheetNumber overwrite them. SaveChanges creates the sheet and
 * then, inside a transaction, runs CheckAssemblies, which calls ApplyParameters and writes name,
 * level, number and status onto every collected element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;
using Document = Autodesk.Revit.DB.Document;
using Element = Autodesk.Revit.DB.Element;
using ViewSheet = Autodesk.Revit.DB.ViewSheet;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex
{
   internal partial class SheetRecord : IStatusProvider, PropertyBinding, IRenamerNameProvider, ISheetInfo
   {
      private string _name;
      private String _status;
      private string _level;
      private string _titleBlock;
      private string _titleBlockType;
      private readonly ChangeTracker _statusInfo;
      private AssemblyInstance[] _spools;
      private Element[] _elements;
      private ViewSheet _viewSheet;

      public SheetRecord()
      {
         // Only the tracker is set here; both arrays and the sheet stay null, so the first
         // GetAssemblies or GetSelectedElements call queries the document.
         _statusInfo = new ChangeTracker(ConstantTable.GetInt32(3708) != 0, StringProviderHolder.StringProvider);
      }

      public SheetRecord(Element element)
      {
         // Name, status and level are read from the element, but Spools and Elements stay null
         // until a getter fills them.
         _statusInfo = new ChangeTracker(ConstantTable.GetInt32(3712) != 0, StringProviderHolder.StringProvider);
         Name = SpoolNameReader.GetName(element);
         Status = RevitExtensions.GetParameterValue<string>(element, ParameterIds.GetString(22061), null, (ParameterScope)ConstantTable.GetInt32(3716));
         Level = RevitExtensions.GetParameterValue<string>(element, ParameterIds.GetString(21991), null, (ParameterScope)ConstantTable.GetInt32(3720));
      }

      public string Name
      {
         get { return _name; }
         set { _name = value; }
      }

      /// <summary>
      /// Not stored: GetDisplayName recomputes the value from Name on every read.
      /// </summary>
      public string Name2
      {
         get { return GetDisplayName(); }
      }

      public string Status
      {
         get { return _status; }
         set { _status = value; }
      }

      public string Level
      {
         get { return _level; }
         set { _level = value; }
      }

      public string Number
      {
         get
         {
            // Which value is returned depends only on whether ViewSheet is set, so Number changes
            // once ResolveSheet, SaveChanges or TrySetSheetNumber assigns a sheet.
            if (!IsNumberAssigned)
            {
               return SingletonHolder9.Invoke();
            }
            return Holder0442.Invoke();
         }
      }

      public string TitleBlock
      {
         get { return _titleBlock; }
         set { _titleBlock = value; }
      }

      public string TitleBlockType
      {
         get { return _titleBlockType; }
         set { _titleBlockType = value; }
      }

      public ChangeTracker StatusInfo
      {
         get { return _statusInfo; }
      }

      internal AssemblyInstance[] Spools
      {
         get { return _spools; }
         set { _spools = value; }
      }

      internal Element[] Elements
      {
         get { return _elements; }
         set { _elements = value; }
      }

      public ViewSheet ViewSheet
      {
         get { return _viewSheet; }
         set { _viewSheet = value; }
      }

      /// <summary>
      /// Returns the identifier of the sheet number parameter.
      /// </summary>
      static internal ElementId SheetNumberParameterId
      {
         // Looked up again on every access against ResourceSource.Document and not cached, so it
         // follows whichever document is current.
         get { return RevitExtensions.GetParameterElement(ResourceSource.Document, ParameterIds.GetString(21966)).Id; }
      }

      /// <summary>
      /// GetSheets uses this general sheet-number rule when no number is given, and LoadSheetItems
      /// uses it too; whether the rule is inverted comes from the constant table.
      /// </summary>
      static internal ElementParameterFilter BuildParameterFilter()
      {
         return new ElementParameterFilter(
            new FilterStringRule(new ParameterValueProvider(SheetNumberParameterId), SingletonHolder44.Invoke(), ParameterIds.GetString(21953)),
            ConstantTable.GetInt32(3636) != 0);
      }

      /// <summary>
      /// With a null or empty sheetNumber the general filter applies; otherwise the sheet-number
      /// parameter is compared with sheetNumber under a condition taken from the constant table.
      /// </summary>
      static internal ViewSheet[] GetSheets(Document doc, String sheetNumber = null)
      {
         return new FilteredElementCollector(doc)
            .OfClass(typeof(ViewSheet))
            .WherePasses(StringExtensions.IsNullOrEmpty(sheetNumber)
               ? BuildParameterFilter()
               : new ElementParameterFilter(RevitExtensions.CreateFilterRule(SheetNumberParameterId, (RevitExtensions.FilterCondition)ConstantTable.GetInt32(3640), sheetNumber)))
            .Cast<ViewSheet>()
            .ToArray();
      }

      public static SheetRecord[] LoadSheetItems(Document doc, bool loadData = false, bool assignSheets = false, string sheetNumber = null)
      {
         SelectionFilter featureFilter;
         // The built-in categories of the filter returned here limit which elements are grouped
         // below.
         ValueHolder111.Apply(SingletonHolder0811.Invoke(), doc).GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt32(3644), out featureFilter);

         // Each distinct name from SpoolNameReader.GetName becomes one group and so one record.
         // With a sheetNumber, only groups whose key NameMatcher accepts are kept; without one,
         // the predicate is a constant, so it keeps every group or none.
         IEnumerable<IGrouping<string, Element>> groups = SingletonHolder36.Invoke(new FilteredElementCollector(doc))
            .WherePasses(RevitExtensions.ToCategoryFilter(featureFilter.GetBuiltInCategories()))
            .WherePasses(BuildParameterFilter())
            .GroupBy(SpoolNameReader.GetName)
            .Where(g => !StringExtensions.IsNullOrEmpty(sheetNumber)
               ? NameMatcher.Invoke(g.Key, sheetNumber)
               : ConstantTable.GetInt32(70060) != 0);

         SheetRecord[] records = groups.Select(g =>
         {
            SheetRecord record = new SheetRecord();
            record.Name = g.Key;
            // The status comes from the group's first element only, so the other elements of the
            // group are assumed to carry the same value.
            record.Status = RevitExtensions.GetParameterValue<string>(g.First(), ParameterIds.GetString(22061), null, (ParameterScope)ConstantTable.GetInt32(70044));
            record.AssignElements(g);
            return record;
         }).ToArray();

         if (loadData)
         {
            QueryHelpers.ForEach(records, record =>
            {
               record.GetSelectedElements();
               record.GetAssemblies();
            });
         }
         if (assignSheets)
         {
            // Sheets are fetched once and shared by all records, so each record picks its sheet
            // from this array instead of running its own query.
            ViewSheet[] sheets = GetSheets(doc, StringHolder.Text);
            QueryHelpers.ForEach(records, record => record.ResolveSheet(sheets));
         }
         return records;
      }

      /// <summary>
      /// The order matters: Spools and Elements are assigned before GetAllElements runs, so its
      /// calls to GetAssemblies and GetSelectedElements return these arrays rather than querying
      /// the document.
      /// </summary>
      internal void AssignElements(IEnumerable<Element> source)
      {
         Spools = source.OfType<AssemblyInstance>().ToArray();
         Elements = source.Where(BelongsToSpool).ToArray();
         // Levels of all elements are gathered, nulls are dropped, and duplicates are removed by
         // level Id, so two elements on the same level count once.
         IEnumerable<Level> levels = QueryHelpers.DistinctBy(
            CollectionHelper.WhereNotNull(GetAllElements(ConstantTable.GetInt32(3648) != 0).Select(elem => RevitExtensions.GetLevel(elem))),
            lvl => lvl.Id);

         string levelName;
         // At or below the limit the record takes the first level's name, or StringHolder.Text
         // when there is none; above the limit it takes a separate fixed value.
         if (levels.Count() <= ConstantTable.GetInt32(3652))
         {
            Level firstLevel = levels.FirstOrDefault();
            levelName = firstLevel == null ? StringHolder.Text : ElementTypeNameReader.Apply(firstLevel);
         }
         else
         {
            levelName = StaticHolder0332.Invoke();
         }
         Level = levelName;
      }

      /// <summary>
      /// Returns the cached Elements when set. Otherwise it queries elements of the configured
      /// categories, passes them through an AssemblyInstance class filter and a sheet-number rule
      /// on Name, then applies the validity check and BelongsToSpool. An empty result is still
      /// cached, as a non-null array.
      /// </summary>
      internal Element[] GetSelectedElements()
      {
         SelectionFilter selectionFilter;
         ValueHolder111.Apply(SingletonHolder0811.Invoke(), ResourceSource.Document).GetSelectionFilter((SelectionConfigurationFeatures)ConstantTable.GetInt32(3664), out selectionFilter);
         Element[] elements = Elements;
         if (elements == null)
         {
            elements = SingletonHolder36.Invoke(new FilteredElementCollector(ResourceSource.Document))
               .WherePasses(RevitExtensions.ToCategoryFilter(selectionFilter.GetBuiltInCategories()))
               .WherePasses(new ElementClassFilter(typeof(AssemblyInstance), ConstantTable.GetInt32(3668) != 0))
               .WherePasses(new ElementParameterFilter(RevitExtensions.CreateFilterRule(SheetNumberParameterId, (RevitExtensions.FilterCondition)ConstantTable.GetInt32(3672), Name)))
               .Where(elem => (RevitExtensions.IsValidObject(ObjectHolder117.Apply(elem)) ? 1 : 0) == ConstantTable.GetInt32(70048))
               .Where(BelongsToSpool)
               .ToArray();
            Elements = elements;
         }
         return elements;
      }

      /// <summary>
      /// Same caching as GetSelectedElements: the assembly query filtered by sheet number runs only
      /// while Spools is null, and its result, even an empty one, is kept.
      /// </summary>
      internal AssemblyInstance[] GetAssemblies()
      {
         AssemblyInstance[] spools = Spools;
         if (spools == null)
         {
            spools = SingletonHolder36.Invoke(new FilteredElementCollector(ResourceSource.Document))
               .WherePasses(new ElementClassFilter(typeof(AssemblyInstance), ConstantTable.GetInt32(3676) != 0))
               .WherePasses(new ElementParameterFilter(RevitExtensions.CreateFilterRule(SheetNumberParameterId, (RevitExtensions.FilterCondition)ConstantTable.GetInt32(3680), Name)))
               .OfType<AssemblyInstance>()
               .ToArray();
            Spools = spools;
         }
         return spools;
      }

      internal Element[] GetAllElements(bool includeAssemblies = false)
      {
         // GetAssemblies is called right here, not lazily, so Spools is already filled when the
         // next line reads the field directly.
         IEnumerable<Element> spoolElements = GetAssemblies().SelectMany(spool => RevitExtensions.GetMemberElements(spool));
         IEnumerable<Element> assemblyList = includeAssemblies ? Spools : Enumerable.Empty<Element>();
         return spoolElements.Concat(assemblyList).Concat(GetSelectedElements()).ToArray();
      }

      /// <summary>
      /// The search runs only while ViewSheet is null. The record is registered on every call, even
      /// when the sheet was already known or no match was found.
      /// </summary>
      internal ViewSheet ResolveSheet(IEnumerable<ViewSheet> viewSheets = null)
      {
         if (ViewSheet == null)
         {
            if (viewSheets == null)
            {
               // Without a supplied list, only sheets whose number matches Name are queried; the
               // name check below then picks the first match.
               viewSheets = GetSheets(ResourceSource.Document, Name);
            }
            ViewSheet = viewSheets.FirstOrDefault(vs => NameMatcher.Invoke(SpoolNameReader.GetName(vs), Name));
         }
         RecordRegistry.Register<SheetRecord>(this);
         return ViewSheet;
      }

      internal void ApplyParameters()
      {
         if (ViewSheet == null)
         {
            return;
         }
         // The sheet's name is captured before its own values are rewritten at the end, so
         // elements are matched against the name the sheet had on entry.
         string previousName = SpoolNameReader.GetName(ViewSheet);
         if (!StringExtensions.IsNullOrEmpty(previousName))
         {
            // Each view-type element whose name matches the old name is passed to EagerLantern and
            // then gets its sheet-number parameter set to Name.
            QueryHelpers.ForEach(
               new FilteredElementCollector(ResourceSource.Document)
                  .OfClass(Type.GetTypeFromHandle(ViewTypeProvider.GetTypeHandle()))
                  .Where(elem => NameMatcher.Invoke(SpoolNameReader.GetName(elem), previousName)),
               elem =>
               {
                  EagerLantern.Apply(elem, IronLedger.Apply(ElementTypeNameReader.Apply(elem), previousName, Name));
                  RevitExtensions.SetParameterValue(elem, ParameterIds.GetString(21966), Name, ConstantTable.GetInt32(70064) != 0, (ParameterScope)ConstantTable.GetInt32(70068));
               });
         }
         Holder0394.Apply(ViewSheet, Name);
         RevitExtensions.SetParameterValue(ViewSheet, ParameterIds.GetString(21966), Name, ConstantTable.GetInt32(3684) != 0, (ParameterScope)ConstantTable.GetInt32(3688));
      }

      internal void SaveChanges()
      {
         // Without a title block no sheet can be configured, so nothing is created or written.
         if (StringExtensions.IsNullOrEmpty(TitleBlock))
         {
            return;
         }
         Document document = ResourceSource.Document;
         SheetCreator creator = new SheetCreator();
         creator.Configure(document, TitleBlock, TitleBlockType);
         creator.TryPrepare();
         // The new sheet receives both the spools and the loose elements, and it becomes ViewSheet
         // before CheckAssemblies calls ApplyParameters.
         ViewSheet = creator.CreateSheet(Name, GetAssemblies().Concat<Element>(GetSelectedElements()).ToArray());
         string status = BriskConduit.Apply(Sentinel131.Invoke()).Value;
         // An empty result keeps the existing Status instead of clearing it.
         if (!StringExtensions.IsNullOrEmpty(status))
         {
            Status = status;
         }
         RevitExtensions.RunInTransaction(document,
            Holder104.Invoke(new SpoolSheetsCommand().InternalName, ParameterIds.GetString(4653), Name),
            () => CheckAssemblies(null, ConstantTable.GetInt32(3704) != 0));
      }

      internal bool TrySetSheetNumber(bool logErrors = true)
      {
         ElementId[] elementIds = RevitExtensions.ToElementIds(
            new FilteredElementCollector(ResourceSource.Document)
               .OfClass(Type.GetTypeFromHandle(ViewTypeProvider.GetTypeHandle()))
               .Where(elem => NameMatcher.Invoke(SpoolNameReader.GetName(elem), Name))).ToArray();

         // When no matching view-type element exists, the result is a fixed value and no
         // transaction is started.
         if (CollectionHelper.IsNullOrEmpty(elementIds))
         {
            return ConstantTable.GetInt32(3692) != 0;
         }
         string error = "";
         try
         {
            // Revit's ArgumentException is caught before the general handler, so it gets its own
            // message; any other exception is turned into text by InstanceHolder1040.
            RevitExtensions.RunInTransaction(ResourceSource.Document,
               SentinelHolder058.Invoke(ParameterIds.GetString(22094), Name),
               () =>
               {
                  InstanceHolder314.Apply(ResourceSource.Document, elementIds);
                  ViewSheet = ViewSheetHolder.DefaultViewSheet;
               });
         }
         catch (Autodesk.Revit.Exceptions.ArgumentException)
         {
            error = InstanceHolder124.Invoke();
         }
         catch (Exception ex)
         {
            error = InstanceHolder1040.Apply(ex);
         }
         // Logging depends on logErrors and on whether the error's emptiness equals a constant
         // from the table.
         if ((StringExtensions.IsNullOrEmpty(error) ? 1 : 0) == ConstantTable.GetInt32(3696) && logErrors)
         {
            Logger.Write(InstanceHolder12015.Invoke(LogMessageHolder.Invoke(), Name, error), StringHolder.Text);
         }
         // Both caches are replaced after the attempt whether or not it succeeded.
         Spools = AssemblyInstanceHolder.AssemblyInstances;
         Elements = ElementArrayHolder.Elements;
         return StringExtensions.IsNullOrEmpty(error);
      }

      public string GetDisplayName()
      {
         // When the check fails, Name is returned unchanged; otherwise it is transformed with the
         // same parameter string.
         if (!Holder1189.Apply(Name, ParameterIds.GetString(21953)))
         {
            return Name;
         }
         return Holder0782.Apply(Name, SentinelHolder110.Invoke(ParameterIds.GetString(21953)));
      }

      /// <summary>
      /// With an assembly argument, only candidates for which SelfHolder91 accepts the two Ids are
      /// kept; without one, a constant predicate keeps all or none.
      /// </summary>
      internal bool CheckAssemblies(AssemblyInstance assembly = null, bool includeNested = false)
      {
         AssemblyInstance[] assemblies = GetAssemblies()
            .Where(candidate => assembly != null
               ? SelfHolder91.Invoke(candidate.Id, assembly.Id)
               : ConstantTable.GetInt32(70072) != 0)
            .ToArray();

         // With no assemblies and no loose elements there is nothing to write, so the method
         // returns a fixed value before ApplyParameters runs.
         if (CollectionHelper.IsNullOrEmpty(assemblies) && CollectionHelper.IsNullOrEmpty(GetSelectedElements()))
         {
            return ConstantTable.GetInt32(3700) != 0;
         }

         ApplyParameters();
         // The list covers the assemblies, their members and the loose elements, expanded to
         // sub-elements. ToArray runs ShouldInclude on every element before All is checked, so one
         // failure does not stop the writes to the rest.
         bool allApplied = assemblies
            .Concat<Element>(assemblies.SelectMany(asm => RevitExtensions.GetMemberElements(asm)))
            .Concat(GetSelectedElements().Where(BelongsToSpool))
            .SelectMany(elem => RevitExtensions.GetSubElements(elem, ConstantTable.GetInt32(70052) != 0, ConstantTable.GetInt32(70056) != 0))
            .Select(elem => ShouldInclude(elem, includeNested))
            .ToArray()
            .All(result => result);

         if (assemblies.Any())
         {
            // The spool cache is loaded from the first kept assembly only.
            SpoolSheetManager.LoadSpoolCache(InstanceHolder216.Apply(assemblies.First()));
         }
         return allApplied;
      }

      /// <summary>
      /// When includeNested is false, all four parameters are written and the results combined with
      /// non-short-circuit &amp;, so a failed write still lets the others run. When it is true,
      /// nothing is written and a constant is returned, with separate constants for nested and
      /// non-nested elements.
      /// </summary>
      private bool ShouldInclude(Element element, bool includeNested)
      {
         if (!includeNested || !SpoolNameReader.IsNested(element))
         {
            if (!includeNested)
            {
               return RevitExtensions.SetParameterValue(element, ParameterIds.GetString(21966), Name, ConstantTable.GetInt32(70076) != 0, (ParameterScope)ConstantTable.GetInt32(70080))
                  & RevitExtensions.SetParameterValue(element, ParameterIds.GetString(21991), Level, ConstantTable.GetInt32(70084) != 0, (ParameterScope)ConstantTable.GetInt32(70088))
                  & RevitExtensions.SetParameterValue(element, ParameterIds.GetString(22022), Number, ConstantTable.GetInt32(70092) != 0, (ParameterScope)ConstantTable.GetInt32(70096))
                  & RevitExtensions.SetParameterValue(element, ParameterIds.GetString(22061), Status, ConstantTable.GetInt32(70100) != 0, (ParameterScope)ConstantTable.GetInt32(70104));
            }
            return ConstantTable.GetInt32(70108) != 0;
         }
         return ConstantTable.GetInt32(70112) != 0;
      }

      /// <summary>
      /// The record has a number once its sheet is known.
      /// </summary>
      private bool IsNumberAssigned
      {
         get { return ViewSheet != null; }
      }

      /// <summary>
      /// Assemblies and their members are reached through the spools, so only the elements in no
      /// assembly count as elements of the sheet.
      /// </summary>
      private static bool BelongsToSpool(Element element)
      {
         return element != null && !(element is AssemblyInstance) && element.AssemblyInstanceId == ElementId.InvalidElementId;
      }
   }
}
