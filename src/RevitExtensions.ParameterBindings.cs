/*
 * Extension methods on a Revit Document that locate a parameter, read its name, find a shared
 * parameter by GUID, gather parameter ids per category, and look up or widen a parameter's
 * category binding. FindParameter chooses a per-element getter, either a built-in parameter or a
 * definition read from a ParameterElement, and then probes candidate elements in a fixed order,
 * ending with a rule-filtered collector query. GetParameterIdsForCategory feeds
 * CollectParameterIds, which folds the results for each category into one set.
 * BindParameterToCategories depends on TryFindBinding to find the existing binding, which it then
 * rebuilds inside RunInTransaction.
 */
namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The search order is the first element matching the categories, then its type element,
        /// then (for built-in ids only) an element reached through FamilySymbol, and finally the
        /// first element passing a parameter filter; a null categories argument means every
        /// category in the document.
        /// </summary>
        public static Autodesk.Revit.DB.Parameter FindParameter(this Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId parameterId, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> categories = null)
        {
            // Only its parameter field is filled, through the out argument of
            // TryGetBuiltInParameter, and its GetParameter is used only when that call succeeds.
            RevitExtensions.BuiltInParameterLookup builtInLookup = new BuiltInParameterLookup();
            System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> searchCategories;
            if (categories == null)
            {
                // Every Category in the document's category collection is converted to its
                // BuiltInCategory, so the search spans the whole document.
                System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Category> documentCategories = System.Linq.Enumerable.Cast<Autodesk.Revit.DB.Category>(SingletonHolder0873.Invoke(StaticHolder010.Invoke(document)));
                // The converter delegate is created on first use and stored in DelegateCache, so
                // later calls reuse the same instance.
                System.Func<Autodesk.Revit.DB.Category, Autodesk.Revit.DB.BuiltInCategory> toBuiltInCategory = RevitExtensions.DelegateCache.CategoryToBuiltInCache;
                if (toBuiltInCategory == null)
                {
                    toBuiltInCategory = new System.Func<Autodesk.Revit.DB.Category, Autodesk.Revit.DB.BuiltInCategory>(RevitExtensions.DelegateCache.Converters.GetBuiltInCategory);
                    RevitExtensions.DelegateCache.CategoryToBuiltInCache = toBuiltInCategory;
                }
                searchCategories = System.Linq.Enumerable.Select(documentCategories, toBuiltInCategory);
            }
            else
            {
                searchCategories = categories;
            }

            // One ElementCategoryFilter is made per BuiltInCategory. These are combined into a
            // LogicalOrFilter, so an element that matches any one of the categories passes.
            Autodesk.Revit.DB.ElementCategoryFilter[] categoryFilters = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(searchCategories, RevitExtensions.DelegateCache.CategoryFilterCache ?? (RevitExtensions.DelegateCache.CategoryFilterCache = new System.Func<Autodesk.Revit.DB.BuiltInCategory, Autodesk.Revit.DB.ElementCategoryFilter>(RevitExtensions.DelegateCache.Converters.CreateCategoryFilter))));
            System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter> getParameter;
            // Ids that map to a BuiltInParameter are read by that enum. All other ids are treated
            // as ParameterElement ids, and the element's definition drives the per-element lookup.
            if (TryGetBuiltInParameter(parameterId, out builtInLookup.parameter))
            {
                getParameter = new System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>(builtInLookup.GetParameter);
            }
            else
            {
                RevitExtensions.DefinitionParameterLookup definitionLookup = new DefinitionParameterLookup();
                Autodesk.Revit.DB.ParameterElement parameterElement = ParameterElementCaster.CastToParameterElement(DualHolder72.Invoke(document, parameterId));
                definitionLookup.definition = WillowSpindle.Invoke(parameterElement);
                getParameter = new System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>(definitionLookup.GetParameter);
            }

            Autodesk.Revit.DB.LogicalOrFilter categoryFilter = InstanceHolder0064.Call(categoryFilters);
            Autodesk.Revit.DB.FilteredElementCollector collector = InstanceHolder0152.Invoke(SingletonHolder36.Call(InstanceHolder32.Call(document)), categoryFilter);
            // Only the first collected element is probed here, so a parameter that exists only on
            // other elements of these categories is left to the final filtered query.
            Autodesk.Revit.DB.Element firstElement = Sentinel125.Invoke(collector);
            if (firstElement != null)
            {
                Autodesk.Revit.DB.Parameter parameter = YokeBracket.Invoke(getParameter, firstElement);
                if (parameter != null)
                {
                    return parameter;
                }

                // Falls back to the element whose id InstanceHolder88 reads from firstElement,
                // which is held as typeElement, because the parameter may live on the type rather
                // than the instance.
                Autodesk.Revit.DB.Element typeElement = DualHolder72.Invoke(document, InstanceHolder88.Invoke(firstElement));
                if (typeElement != null)
                {
                    parameter = YokeBracket.Invoke(getParameter, typeElement);
                    if (parameter != null)
                    {
                        return parameter;
                    }

                    Autodesk.Revit.DB.BuiltInParameter builtInParameter;
                    // The FamilySymbol step runs only for built-in ids. For definition-based ids,
                    // a miss on the type element goes straight to the filtered query.
                    if (TryGetBuiltInParameter(parameterId, out builtInParameter))
                    {
                        Autodesk.Revit.DB.FamilySymbol familySymbol = FamilySymbolCaster.AsFamilySymbol(typeElement);
                        if (familySymbol != null)
                        {
                            parameter = YokeBracket.Invoke(getParameter, Holder0582.Invoke(familySymbol));
                            if (parameter != null)
                            {
                                return parameter;
                            }
                        }
                    }
                }
            }

            // Two filter rules are built from parameterId. They are paired in two Slot101
            // combinations, each with one rule passed through SentinelHolder33 with a
            // ConstantTable flag, and InstanceHolder05 joins the pairings into one
            // LogicalOrFilter, so an element is kept when either pairing matches.
            Autodesk.Revit.DB.FilterRule firstRule = SelfHolder14.Call(parameterId);
            Autodesk.Revit.DB.FilterRule secondRule = SessionToken.Call(parameterId);
            Autodesk.Revit.DB.LogicalOrFilter parameterFilter = InstanceHolder05.Call(Slot101.Call(SingletonHolder152.Call(firstRule), SentinelHolder33.Call(secondRule, ConstantTable.GetValue(42008) != 0)), Slot101.Call(SentinelHolder33.Call(firstRule, ConstantTable.GetValue(42012) != 0), SingletonHolder152.Call(secondRule)));
            // The collector is rebuilt with both the category filter and the parameter filter, and
            // the getter is applied to its first element as the last attempt.
            collector = InstanceHolder0152.Invoke(InstanceHolder0152.Call(InstanceHolder32.Call(document), categoryFilter), parameterFilter);
            return YokeBracket.Invoke(getParameter, Sentinel125.Invoke(collector));
        }

        /// <summary>
        /// Built-in ids are named through GetDisplayName. Other ids are resolved to their
        /// ParameterElement definition, and the name is the string GeometryCache reads from it, the
        /// same call TryFindBinding uses to match names.
        /// </summary>
        public static string GetParameterName(this Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId parameterId)
        {
            Autodesk.Revit.DB.BuiltInParameter builtInParameter;
            if (!TryGetBuiltInParameter(parameterId, out builtInParameter))
            {
                return GeometryCache.Invoke(WillowSpindle.Invoke(ParameterElementCaster.CastToParameterElement(DualHolder72.Invoke(document, parameterId))));
            }

            return GetDisplayName(builtInParameter);
        }

        public static Autodesk.Revit.DB.SharedParameterElement FindSharedParameter(this Autodesk.Revit.DB.Document document, System.Guid guid)
        {
            RevitExtensions.SharedParameterGuidMatcher matcher = new SharedParameterGuidMatcher();
            matcher.guid = guid;
            // Scans the document's SharedParameterElements, collected by element type, and returns
            // the first one whose GUID matches through matcher.HasGuid, or null when none does.
            return System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<Autodesk.Revit.DB.SharedParameterElement>(CategoryFilterFactory.Call(InstanceHolder32.Call(document), SingletonHolder0273.Call(SharedParameterHandle.GetTypeHandle()))), matcher.HasGuid);
        }

        /// <summary>
        /// The result is deferred. SelectMany and Where run only when the caller enumerates, using
        /// the document, scope and skipFilter captured in the context, and a category the document
        /// cannot resolve yields an empty sequence.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId> GetParameterIdsForCategory(this Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.BuiltInCategory category, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope scope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.All, bool skipFilter = false)
        {
            RevitExtensions.CategoryParameterCollector context = new CategoryParameterCollector();
            context.document = document;
            context.skipFilter = skipFilter;
            context.scope = scope;
            // The BuiltInCategory is resolved against the document's own category collection, and
            // the Category object is kept in the context for EnumerateIdGroups.
            context.category = CategoryLookup.Invoke(SingletonHolder0873.Invoke(StaticHolder010.Invoke(context.document)), category);
            if (context.category == null)
            {
                return System.Linq.Enumerable.Empty<Autodesk.Revit.DB.ElementId>();
            }

            System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>> idGroups = context.EnumerateIdGroups();
            System.Func<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>> flatten = RevitExtensions.DelegateCache.FlattenIdsCache;
            if (flatten == null)
            {
                flatten = new System.Func<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>(RevitExtensions.DelegateCache.Converters.Flatten);
                RevitExtensions.DelegateCache.FlattenIdsCache = flatten;
            }

            // The id groups are flattened into one sequence, and each id is kept only if
            // ShouldInclude accepts it under the captured scope and skipFilter.
            return System.Linq.Enumerable.Where(System.Linq.Enumerable.SelectMany(idGroups, flatten), context.ShouldInclude);
        }

        /// <summary>
        /// The first category's ids seed the set through AddRange. For later categories, ids are
        /// passed to Holder0293 together with the set, and a category that yields no ids is skipped
        /// and leaves the set unchanged.
        /// </summary>
        public static System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> CollectParameterIds(this Autodesk.Revit.DB.Document document, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> categories, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope scope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.All, bool skipFilter = false)
        {
            System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> result = Holder0942.Call();
            // isFirst is seeded here and reset after the first category from ConstantTable, and it
            // decides which of the two merge paths a category's ids take.
            bool isFirst = ConstantTable.GetValue(42016) != 0;
            System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.BuiltInCategory> enumerator = EnumeratorSource.Invoke(categories);
            try
            {
                while (InstanceHolder0193.Invoke(enumerator))
                {
                    Autodesk.Revit.DB.BuiltInCategory category = Token135.Invoke(enumerator);
                    // ToArray runs the deferred query once, so Any and the merge that follows do
                    // not enumerate and filter the document a second time.
                    Autodesk.Revit.DB.ElementId[] ids = System.Linq.Enumerable.ToArray(GetParameterIdsForCategory(document, category, scope, skipFilter));
                    if (isFirst)
                    {
                        isFirst = ConstantTable.GetValue(42020) != 0;
                        CollectionHelper.AddRange(result, ids);
                    }
                    else if (System.Linq.Enumerable.Any(ids))
                    {
                        Holder0293.Invoke(result, ids);
                    }
                }
            }
            finally
            {
                // The finally block hands the enumerator to GestureTracker even when a
                // per-category lookup throws.
                if (enumerator != null)
                {
                    GestureTracker.Invoke(enumerator);
                }
            }

            return result;
        }

        /// <summary>
        /// The out values are cleared first so that callers see null on a miss. Matching is a
        /// substring test on the definition name, not an equality test, so the first binding in
        /// iterator order whose name contains parameterName wins.
        /// </summary>
        public static bool TryFindBinding(this Autodesk.Revit.DB.Document document, string parameterName, out Autodesk.Revit.DB.Definition definition, out Autodesk.Revit.DB.Binding binding)
        {
            definition = null;
            binding = null;
            Autodesk.Revit.DB.DefinitionBindingMapIterator iterator = SentinelHolder090.Invoke(Holder0506.Invoke(document));
            // The iterator is reset before the loop so that the walk starts at the beginning of
            // the document's binding map.
            IteratorReset.Invoke(iterator);
            while (SelfHolder45.Invoke(iterator))
            {
                Autodesk.Revit.DB.Definition current = AmberLantern2.Invoke(iterator);
                if (StringExtensions.ContainsInvariant(GeometryCache.Invoke(current), parameterName))
                {
                    definition = current;
                    binding = BindingCast.Cast(SingletonHolder253.Invoke(iterator));
                    return ConstantTable.GetValue(42044) != 0;
                }
            }

            return ConstantTable.GetValue(42048) != 0;
        }

        public static bool BindParameterToCategories(this Autodesk.Revit.DB.Document document, string parameterName, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> categories)
        {
            RevitExtensions.CategoryInserter context = new CategoryInserter();
            context.document = document;
            Autodesk.Revit.DB.Binding binding;
            if (!TryFindBinding(context.document, parameterName, out context.definition, out binding))
            {
                // A missing binding is an error rather than a false result, and the message is
                // built from LevelRenamer's text plus parameterName.
                throw InstanceHolder0295.Call(InstanceHolder586.Call(LevelRenamer.Call(), parameterName));
            }

            // These cached defaults remain in place only when the binding is neither an
            // InstanceBinding nor a TypeBinding.
            context.categories = CategorySetCache.CachedCategorySet;
            context.binding = DefinitionBindingHolder.Binding;
            // A fresh binding of the same kind is created, and its category set becomes
            // context.categories. The old binding's categories are copied in, through
            // AddToCategories for instance bindings or TryInsertCategory for type bindings.
            Autodesk.Revit.DB.InstanceBinding instanceBinding = InstanceBindingCaster.AsInstanceBinding(binding);
            if (instanceBinding != null)
            {
                Autodesk.Revit.DB.InstanceBinding newInstanceBinding = InstanceBindingFactory.Call();
                context.categories = InstanceHolder773.Invoke(newInstanceBinding);
                context.binding = newInstanceBinding;
                QueryHelpers.ForEach(System.Linq.Enumerable.Cast<Autodesk.Revit.DB.Category>(InstanceHolder773.Invoke(instanceBinding)), context.AddToCategories);
            }
            else
            {
                Autodesk.Revit.DB.TypeBinding typeBinding = TypeBindingCaster.AsTypeBinding(binding);
                if (typeBinding != null)
                {
                    Autodesk.Revit.DB.TypeBinding newTypeBinding = SingletonHolder0393.Call();
                    context.categories = InstanceHolder773.Invoke(newTypeBinding);
                    context.binding = newTypeBinding;
                    QueryHelpers.ForEach(System.Linq.Enumerable.Cast<Autodesk.Revit.DB.Category>(InstanceHolder773.Invoke(typeBinding)), context.TryInsertCategory);
                }
            }

            // Requested categories are mapped to Category objects through GetCategory and kept
            // only when ContainsCategory accepts them. An empty result returns early, without
            // opening a transaction.
            Autodesk.Revit.DB.Category[] newCategories = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(categories, context.GetCategory), context.ContainsCategory));
            if (CollectionHelper.IsEmpty(newCategories))
            {
                return ConstantTable.GetValue(42052) != 0;
            }

            // succeeded is seeded here and returned after the transaction, so its final value is
            // whatever the context holds once ReinsertBinding has run.
            context.succeeded = ConstantTable.GetValue(42056) != 0;
            // Each newly accepted category is passed to RetainCategory before the transaction
            // opens.
            QueryHelpers.ForEach(newCategories, context.RetainCategory);
            // The transaction name combines InstanceHolder0825's text with parameterName, and
            // ReinsertBinding does its work inside that transaction.
            RunInTransaction(context.document, InstanceHolder586.Call(InstanceHolder0825.Call(), parameterName), context.ReinsertBinding);
            return context.succeeded;
        }
    }
}
