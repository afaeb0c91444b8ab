/*
 * Binds shared parameters to Revit categories, and reads and names parameter values. Each small
 * class holds the fields one callback needs. BindingContext carries the Application and
 * BindingMap. GroupFilter2 and DefinitionFilter match groups, definitions and categories, and
 * ParameterBinder reaches the context through filter.groupFilter.context to register one instance
 * binding. CategoryInserter and BuiltInCategoryFilter collect categories and fold call results
 * into a succeeded flag. ParameterCollector with ElementParameterReader gathers name/value pairs
 * from elements, and ParameterNameResolver turns numeric or GUID references into display names.
 */
namespace alleBex
{
    internal static partial class RevitExtensions
    {
        private sealed partial class CategoryParameterCollector
        {
            private sealed partial class BatchIterator : System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>, System.IDisposable, System.Collections.IEnumerator
            {
                [System.Diagnostics.DebuggerHidden]
                System.Collections.Generic.IEnumerator<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>> System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>.GetEnumerator()
                {
                    RevitExtensions.CategoryParameterCollector.BatchIterator iterator;
                    // Reuses this object only on its first enumeration (state -2) and only from
                    // the thread that created it. A second foreach or a call from another thread
                    // gets a fresh instance at state 0, so two enumerations never share a
                    // position.
                    if (this.state == -2 && this.initialThreadId == System.Environment.CurrentManagedThreadId)
                    {
                        this.state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new RevitExtensions.CategoryParameterCollector.BatchIterator(0);
                    }
                    // Both paths copy owner, so a fresh iterator still reads from the same
                    // collector.
                    iterator.owner = this.owner;
                    return iterator;
                }

                [System.Diagnostics.DebuggerHidden]
                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                {
                    // The non-generic form delegates to the generic one, so it follows the same
                    // reuse rule.
                    return ((System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId>>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// One instance is shared by the filters and binders of a binding pass, and ParameterBinder
        /// reads both fields through it.
        /// </summary>
        private sealed class BindingContext
        {
            public Autodesk.Revit.ApplicationServices.Application Application;

            public Autodesk.Revit.DB.BindingMap BindingMap;
        }

        private sealed class GroupFilter2
        {
            public System.Linq.IGrouping<string, SharedParameterSpec> group;

            public RevitExtensions.BindingContext context;
            /// <summary>
            /// Passes a value derived from the Revit group and one derived from the spec group to
            /// NameMatcher, and returns its verdict.
            /// </summary>
            internal bool MatchesGroup(Autodesk.Revit.DB.DefinitionGroup definitionGroup)
            {
                return NameMatcher.Call(SingletonHolder0974.Invoke(definitionGroup), SharedHolder283.Invoke(this.group));
            }
        }

        private sealed class DefinitionFilter
        {
            public SharedParameterSpec definition;

            public RevitExtensions.GroupFilter2 groupFilter;
            internal bool MatchesDefinition(Autodesk.Revit.DB.Definition definition)
            {
                return NameMatcher.Call(GeometryCache.Invoke(definition), SingletonHolder1316.Invoke(this.definition));
            }

            /// <summary>
            /// Converts the Revit category to a BuiltInCategory and asks the spec whether it
            /// applies, so categories outside the spec's set are rejected.
            /// </summary>
            internal bool MatchesCategory(Autodesk.Revit.DB.Category category)
            {
                return this.definition.AppliesTo(RevitExtensions.GetBuiltInCategory(category));
            }
        }

        /// <summary>
        /// Gathers categories into one CategorySet and then binds externalDefinition to all of them
        /// at once, so every AddCategory call must come before BindParameter.
        /// </summary>
        private sealed class ParameterBinder
        {
            public Autodesk.Revit.DB.ExternalDefinition externalDefinition;

            public Autodesk.Revit.DB.CategorySet categories;

            public RevitExtensions.DefinitionFilter filter;
            internal void AddCategory(Autodesk.Revit.DB.Category category)
            {
                Holder1314.Invoke(this.categories, category);
            }
            internal void BindParameter()
            {
                Autodesk.Revit.DB.InstanceBinding binding = SharedHolder483.Invoke(InstanceHolder1254.Invoke(this.filter.groupFilter.context.Application), this.categories);
                // The second map call runs only when the first returns false. The exception is
                // thrown only if both return false, and its message includes the spec's
                // SingletonHolder1316 value.
                if (!SilverCradle.Invoke(this.filter.groupFilter.context.BindingMap, this.externalDefinition) && !InstanceHolder0864.Invoke(this.filter.groupFilter.context.BindingMap, this.externalDefinition, binding))
                {
                    throw InstanceHolder65.Call(Holder104.Call(InstanceHolder967.Call(), ParameterIds.GetString(4653), SingletonHolder1316.Invoke(this.filter.definition)));
                }
            }
        }

        /// <summary>
        /// Because succeeded is updated with &amp;=, a single false result keeps it false for the
        /// rest of the pass, whatever later calls return.
        /// </summary>
        private sealed class CategoryInserter
        {
            public Autodesk.Revit.DB.CategorySet categories;

            public Autodesk.Revit.DB.Document document;

            public bool succeeded;

            public Autodesk.Revit.DB.Definition definition;

            public Autodesk.Revit.DB.Binding binding;
            internal void AddToCategories(Autodesk.Revit.DB.Category category)
            {
                Holder1314.Invoke(this.categories, category);
            }

            internal void TryInsertCategory(Autodesk.Revit.DB.Category category)
            {
                // The insert result is not folded into succeeded, unlike RetainCategory.
                bool inserted = Holder1314.Invoke(this.categories, category);
            }

            internal Autodesk.Revit.DB.Category GetCategory(Autodesk.Revit.DB.BuiltInCategory category)
            {
                return SharedHolder592.Call(this.document, category);
            }

            internal bool ContainsCategory(Autodesk.Revit.DB.Category category)
            {
                // The ternary comparison yields exactly the JollyLantern result.
                return (JollyLantern.Invoke(this.categories, category) ? 1 : 0) == 1;
            }

            internal void RetainCategory(Autodesk.Revit.DB.Category category)
            {
                this.succeeded &= Holder1314.Invoke(this.categories, category);
            }

            internal void ReinsertBinding()
            {
                // Passes the document-derived map, the definition and the binding, and folds the
                // result into the same success flag as the category inserts.
                this.succeeded &= AlertBanner.Invoke(Holder0506.Invoke(this.document), this.definition, this.binding);
            }
        }

        private sealed class BuiltInCategoryFilter
        {
            public System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> builtInCategories;

            public bool succeeded;

            public Autodesk.Revit.DB.CategorySet categories;

            public Autodesk.Revit.DB.Document document;

            public Autodesk.Revit.DB.Definition definition;

            public Autodesk.Revit.DB.Binding binding;
            internal bool IsBuiltInCategory(Autodesk.Revit.DB.Category category)
            {
                // Runs a linear Contains over builtInCategories for each category checked, so cost
                // grows with the list length. Duplicates in the list don't change the answer.
                return (System.Linq.Enumerable.Contains<Autodesk.Revit.DB.BuiltInCategory>(this.builtInCategories, RevitExtensions.GetBuiltInCategory(category)) ? 1 : 0) == 1;
            }

            internal void RetainCategory(Autodesk.Revit.DB.Category category)
            {
                this.succeeded &= Holder1314.Invoke(this.categories, category);
            }

            internal void ReinsertBinding()
            {
                this.succeeded &= AlertBanner.Invoke(Holder0506.Invoke(this.document), this.definition, this.binding);
            }
        }

        private sealed class DefinitionScanner
        {
            public System.Collections.Generic.List<Autodesk.Revit.DB.Definition> definitions;

            public int count;

            public Autodesk.Revit.DB.Document document;
            /// <summary>
            /// For each definition, adds one of two ConstantTable amounts to count, chosen by
            /// SharedHolder32's result for the document-derived map and that definition. Internal
            /// definitions are also handed to DocumentAction.
            /// </summary>
            internal void ProcessDefinitions()
            {
                System.Collections.Generic.List<Autodesk.Revit.DB.Definition>.Enumerator enumerator = InstanceHolder812.Invoke(this.definitions);
                try
                {
                    while (StaticHolder0273.Call(ref enumerator))
                    {
                        Autodesk.Revit.DB.Definition definition = StaticHolder127.Call(ref enumerator);
                        RevitExtensions.DefinitionScanner scanner = this;
                        // count is read before the update and written after it, and it is never
                        // reset here, so it accumulates across calls.
                        int current = this.count;
                        int increment;
                        if (!SharedHolder32.Invoke(Holder0506.Invoke(this.document), definition))
                        {
                            increment = ConstantTable.GetValue(78652);
                        }
                        else
                        {
                            increment = ConstantTable.GetValue(78656);
                        }
                        scanner.count = current + increment;
                        // Definitions that are not InternalDefinition give null and are only
                        // counted.
                        Autodesk.Revit.DB.InternalDefinition internalDefinition = InternalDefinitionCaster2.AsInternalDefinition(definition);
                        if (internalDefinition != null)
                        {
                            DocumentAction.Invoke(this.document, InstanceHolder75.Invoke(internalDefinition));
                        }
                    }
                }
                finally
                {
                    // Disposes the list enumerator even when a call inside the loop throws.
                    enumerator.Dispose();
                }
            }
        }

        private sealed class NameFilter
        {
            public Autodesk.Revit.DB.Definition definition;
            internal bool MatchesName(string name)
            {
                return Holder1189.Invoke(GeometryCache.Invoke(this.definition), name);
            }
        }

        private sealed class ParameterCollector
        {
            public System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> elements;

            public Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope scope;

            public System.Func<Autodesk.Revit.DB.Parameter, bool> filter;

            public System.Collections.Generic.List<System.ValueTuple<string, string>> values;

            public bool formatWithUnits;

            public System.Text.StringBuilder builder;

            /// <summary>
            /// Creates one reader per name and runs it over every element. Values therefore gains
            /// one entry per element whose matching parameter passes filter, and the same name can
            /// appear many times.
            /// </summary>
            internal void CollectParameter(string parameterName)
            {
                RevitExtensions.ElementParameterReader reader = new RevitExtensions.ElementParameterReader();
                reader.collector = this;
                reader.parameterName = parameterName;
                QueryHelpers.ForEach<Autodesk.Revit.DB.Element>(this.elements, new System.Action<Autodesk.Revit.DB.Element>(reader.CollectFromElement));
            }

            internal void AppendValue(System.ValueTuple<string, string> entry)
            {
                System.Text.StringBuilder builder = this.builder;
                string key = entry.Item1;
                string value = entry.Item2;
                // Null values become empty text before appending, so the appender always receives
                // a string.
                if (value == null)
                {
                    value = "";
                }
                System.Text.StringBuilder appended = BuilderAppender.Invoke(builder, key, value);
            }
        }

        private sealed class ElementParameterReader
        {
            public string parameterName;

            public RevitExtensions.ParameterCollector collector;
            internal void CollectFromElement(Autodesk.Revit.DB.Element element)
            {
                // The lookup uses the normalized name, but the stored entry keeps parameterName as
                // given, so output keys follow the caller's spelling. filter runs only when a
                // parameter was found.
                if (RevitExtensions.TryGetParameter(element, RevitExtensions.NormalizeName(this.parameterName), out Autodesk.Revit.DB.Parameter parameter, this.collector.scope) && SingletonHolder0215.Invoke(this.collector.filter, parameter))
                {
                    Marker127.Invoke(this.collector.values, new System.ValueTuple<string, string>(this.parameterName, RevitExtensions.ToDisplayString(parameter, this.collector.formatWithUnits)));
                }
            }
        }

        private sealed class ParameterNameResolver
        {
            public bool useSharedLookup;

            public Autodesk.Revit.DB.Document document;

            internal string ResolveParameterName(string name)
            {
                int builtInId = 0;
                System.Guid guid = default(System.Guid);
                RevitExtensions.NameResolution resolution = new RevitExtensions.NameResolution();
                resolution.name = name;
                // In shared lookup mode, names that are not parameter references return untouched
                // and skip normalization entirely.
                if (this.useSharedLookup && !RevitExtensions.IsParameterReference(resolution.name))
                {
                    return resolution.name;
                }
                resolution.name = RevitExtensions.SplitName(RevitExtensions.NormalizeName(resolution.name), out string suffix);
                // A null suffix becomes empty, so the later comparison and concatenation never see
                // null.
                if (suffix == null)
                {
                    suffix = "";
                }
                // Builds fallbackName from suffix, prefixed with a ParameterIds string only when
                // suffix does not match another ParameterIds string under the ConstantTable
                // comparison.
                resolution.fallbackName = SentinelHolder058.Call((!TextMatcher.Invoke(StringExtensions.OrIfEmpty(suffix, ""), ParameterIds.GetString(233431), (System.StringComparison)ConstantTable.GetValue(78660))) ? ParameterIds.GetString(242165) : "", suffix);
                // For numeric names that map to a BuiltInParameter, Retry runs LoadBuiltInName,
                // and on an exception UseFallbackName puts fallbackName in its place. The result
                // is then combined with formatted text holding the id.
                if (SharedValueHolder124.Call(resolution.name, ref builtInId) && RevitExtensions.TryGetBuiltInParameter(InstanceHolder0119.Call(builtInId), out resolution.builtInParameter))
                {
                    bool loaded = RetryHelper.Retry(new System.Action(resolution.LoadBuiltInName), new System.Action<System.Exception>(resolution.UseFallbackName), (System.Action)null, ConstantTable.GetValue(78664), ConstantTable.GetValue(78668));
                    resolution.name = SentinelHolder058.Call(resolution.name, InstanceHolder12015.Call(ParameterIds.GetString(119845), (object)(char)ConstantTable.GetValue(78672), (object)builtInId));
                }
                else if (SingletonHolder1039.Call(resolution.name, ref guid))
                {
                    RevitExtensions.NameResolution target = resolution;
                    // For GUID names, the shared parameter is looked up. When none is found,
                    // sharedName is null, and OrIfEmpty receives it together with fallbackName.
                    Autodesk.Revit.DB.SharedParameterElement sharedParameter = RevitExtensions.FindSharedParameter(this.document, guid);
                    string sharedName;
                    if (sharedParameter == null)
                    {
                        sharedName = null;
                    }
                    else
                    {
                        sharedName = ElementTypeNameReader.Invoke(sharedParameter);
                    }
                    target.name = SentinelHolder058.Call(StringExtensions.OrIfEmpty(sharedName, resolution.fallbackName), InstanceHolder12015.Call(ParameterIds.GetString(119845), (object)(char)ConstantTable.GetValue(78676), (object)guid));
                }
                if (this.useSharedLookup)
                {
                    // CleanName runs only in shared lookup mode, after either branch. Names that
                    // are neither numeric nor GUID come back normalized and split but otherwise
                    // unchanged.
                    resolution.name = RevitExtensions.CleanName(resolution.name);
                }
                return resolution.name;
            }
        }

        /// <summary>
        /// Holds the state that the Retry callbacks change. LoadBuiltInName and UseFallbackName
        /// both write name, so whichever ran last decides the value the resolver reads afterwards.
        /// </summary>
        private sealed class NameResolution
        {
            public string name;

            public Autodesk.Revit.DB.BuiltInParameter builtInParameter;

            public string fallbackName;
            internal void LoadBuiltInName()
            {
                this.name = RevitExtensions.GetDisplayName(this.builtInParameter);
            }

            internal void UseFallbackName(System.Exception exception)
            {
                this.name = this.fallbackName;
            }
        }

        private sealed partial class TextHolder
        {
            public string text;

            /// <summary>
            /// Uses ==, an ordinal, case-sensitive comparison with the element's Name.
            /// </summary>
            internal bool IsNameMatch(Autodesk.Revit.DB.ParameterElement element) => element.Name == text;
        }
    }
}
