/*
 * Registers a dockable family browser pane at startup and sends family-load requests through an
 * event pipeline. The pipeline's handler loads a family file into a document and picks one of its
 * symbols. At shutdown it hands selected item ids, plus a binding for each filtered item, to other
 * holders. On a load that finds no symbol, the handler either shows a suppressible dialog and
 * opens a menu, or just logs the error.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
   internal class FamilyBrowserStartup : IStartupHook
   {
       internal static string StandardLibraryPath { get; set; }

       /// <summary>
       /// Built once by the static initialiser. The conflict predicate ignores the current request
       /// and reports a conflict whenever any request is still pending.
       /// </summary>
       public static EventSource2<SymbolCollector> FamilyLoadEvent { get; } = new PaneRegistrar()
           .From(FamilyLoadSource.Invoke())
           .Handle<SymbolCollector>(DevFamilyLoad)
           .Filter(new TaskConflictPredicate<SymbolCollector>((pending, current) => CollectionHelper.Any<SymbolCollector>(pending)));

       public bool HandleStartup(UIControlledApplication application)
       {
           DockablePaneRegistry.RegisterPane<FamilyBrowserPane, FamilyBrowserControl>();
           return ConstantTable.Get(19288) != 0;
       }

       public void HandleShutdown(UIControlledApplication application)
       {
            // Exiting early on a null list keeps the LINQ calls below from enumerating null.
            if (InstanceHolder653.Invoke() == null)
            {
                return;
            }
           var p = SingletonHolder1106.Call(StaticHolder1293.Invoke());
            var f = InstanceHolder653.Invoke();
            Slot001.Call(p, f.Where(x => ItemSelectionCheck.Call(x)).Select(x => x.Id).ToArray());
            // Each item is kept only when the empty-test on its string, turned into 1 or 0, equals
            // the constant. The item's id and that string are then copied into a fresh binding.
            SingletonHolder1243.Call(SingletonHolder1106.Call(StaticHolder1293.Invoke()), InstanceHolder653.Invoke()
                .Where(x => (StringExtensions.IsNullOrEmpty(SingletonHolder1148.Call(x)) ? 1 : 0) == ConstantTable.Get(73596))
                .Select(x =>
                {
                    var binding = HotKeyBindingFactory.Invoke();
                    TamarackHolder.Call(binding, x.Id);
                    TetherCord.Call(binding, SingletonHolder1148.Call(x));
                    return binding;
                }).ToArray());
       }

       private static void DevFamilyLoad(SymbolCollector e)
       {
            // The out flag pl picks the outcome when no symbol is found: true leads to the dialog
            // and menu path, false to logging only.
            if (TryFindFamilySymbol(InstanceHolder0521.Call(e), StaticInstanceHolder022.Call(e), ConstantTable.Get(19292) != 0, out var s, out var ex, out var pl))
            {
                SingletonHolder302.Call(Holder962.Call(e), s);
                return;
            }

            if (pl)
            {
                SuppressibleMessageBox.ShowSuppressibleMessage(null, new TransactionLabels().DialogStyle, Holder104.Invoke(ex, ParameterIds.GetString(4084), Holder0877.Invoke()), SharedValueHolder77.Invoke(), null, null, ConstantTable.Get(19296) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.Get(19300));
                MenuBuilder.Invoke(Slot039.Call(StaticInstanceHolder022.Call(e)));
                Holder1236.Call(InstanceHolder0919.Invoke(), SingletonHolder027.Invoke(ParameterIds.GetString(87718)));
                return;
            }
            Logger.Error(ex, StringHolder.Text);
       }

       /// <summary>
       /// All out values are set before any branch, so every return leaves them defined. When
       /// useCategories is set and the check on the item passes, the method returns before loading
       /// anything.
       /// </summary>
       internal static bool TryFindFamilySymbol(Document doc, FamilyEntry item, bool useCategories, out FamilySymbol loadedSymbol, out string ex, out bool pLibrary)
       {
            loadedSymbol = null;
            ex = null;
            pLibrary = ConstantTable.Get(19304) != 0;
           if (useCategories)
           {
               if (StaticHolder01.Invoke(DuskyLantern.Call(item)))
               {
                   ex = SharedValueHolder108.Invoke();
                   pLibrary = ConstantTable.Get(19308) != 0;
                   return ConstantTable.Get(19312) != 0;
               }
           }
            var err = new FamilyLoadResult();
            // The category string is passed only when useCategories is set; otherwise an empty
            // string is passed.
            var f = RevitExtensions.LoadFamily(doc, ObjectHolder052.Call(item), useCategories ? Slot039.Call(item) : "", err);
            if (f == null)
            {
               // The load result decides the outcome: one message sets the pLibrary flag, and the
               // other names the item, adding the category text only when categories are in use.
               if (LoadResultCheck.Call(err))
               {
                   ex = SingletonHolder1283.Invoke();
                   pLibrary = ConstantTable.Get(19316) != 0;
               }
               else
               {
                   ex = SentinelHolder058.Invoke(InstanceHolder586.Invoke(SelfHolder90.Invoke(), ObjectHolder052.Call(item)), !useCategories ? "" : SentinelHolder058.Invoke(ParameterIds.GetString(4664), Slot039.Call(item)));
               }
               return ConstantTable.Get(19320) != 0;
           }
            // The query is lazy, so it runs again for each FirstOrDefault and stops at the first
            // match.
            var symbols = Holder0124.Call(f).Select(x => FamilySymbolCaster2.Cast(DualHolder72.Call(doc, x)));
            var isCommon = StringExtensions.IsNullOrEmpty(SentinelHolder49.Call(item));
            // With no name filter, the first symbol is taken. Otherwise the first symbol whose
            // type name contains the filter wins. For example, the filter "600" matches a type
            // named "A 600x2100".
            loadedSymbol = isCommon ? symbols
                .FirstOrDefault() : symbols.FirstOrDefault(x => StringExtensions.ContainsInvariant(ElementTypeNameReader.Call(x), SentinelHolder49.Call(item)));
            if (loadedSymbol == null)
            {
               ex = isCommon ? InstanceHolder586.Invoke(InstanceHolder905.Invoke(), ObjectHolder052.Call(item)) : InstanceHolder12015.Invoke(IStyleSheet.Invoke(), SentinelHolder49.Call(item), ObjectHolder052.Call(item));
               return ConstantTable.Get(19324) != 0;
           }
            return ConstantTable.Get(19328) != 0;
        }
    }
}
