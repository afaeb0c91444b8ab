/*
 * Builds the sheet-placement model for a title block family. The constructor opens the generator's
 * title block family for editing and can switch its current type by name. It then keeps the
 * annotation symbols that pass a category filter and two predicates, and groups their placement
 * data by a view-name parameter. From that grouping it creates the orthographic 3D and schedule
 * view builders. The construction order matters: annotations feed the grouping, and the grouping
 * feeds both view lists. CreateView records failures in PlacementErrorMessages instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract class PlacementViewBase<TGenerator, TSelf> where TGenerator : SheetBuilderBase<TSelf, TGenerator> where TSelf : PlacementViewBase<TGenerator, TSelf>
    {
        #region fields


        /// <summary>
        /// The sheet builder that supplies the document, the title block family and the type name;
        /// set once in the constructor.
        /// </summary>
        private readonly TGenerator generator;
        /// <summary>
        /// Built only from the placement entries stored under one fixed view-name key; empty when
        /// that key is absent.
        /// </summary>
        private readonly ViewBuilderBase[] ortho3dViews;

        /// <summary>
        /// The only view list with a setter, so it can be replaced after construction.
        /// </summary>
        private ScheduleBuilder[] scheduleViews;
        /// <summary>
        /// The annotation symbols of the edited title block family that passed every filter in the
        /// constructor; LoadViewPlacementInfos reads only these.
        /// </summary>
        private readonly AnnotationSymbol[] annotations;

        /// <summary>
        /// Maps a view name to every placement read for it; the key comparer comes from
        /// InstanceHolder0724.
        /// </summary>
        private IReadOnlyDictionary<string, ElementContext[]> viewPlacementInfos;

        #endregion

        #region initialization


        /// <summary>
        /// Called once for each placement, while the base constructor is still running and before
        /// any derived constructor body, so an override must not rely on derived fields.
        /// </summary>
        protected abstract Func<ElementContext, ViewBuilderBase> GetOrtho3dFactory();

        /// <summary>
        /// Also runs during base construction, once per placement that passes the Token061 test.
        /// </summary>
        protected abstract ScheduleBuilder CreateScheduleView(ElementContext placementInfo);

        private readonly List<string> placementErrorMessages = new List<string>();

        protected PlacementViewBase(TGenerator generator,
            string viewNameParameter = "View Name")
        {
            this.generator = generator;
            // EditFamily returns a separate family document, so every later query in this
            // constructor works on the title block family, not the project.
            var titleBlock = Generator.Document.EditFamily(Generator.TitleBlockFamily);
            if (!StringExtensions.IsNullOrEmpty(Generator.TitleBlockTypeName))
            {
                // Takes the first family type that NameMatcher accepts for the configured name; if
                // none matches, the current type is left as it is.
                var familyType = titleBlock.FamilyManager.Types.Cast<FamilyType>().FirstOrDefault(candidate =>
                    NameMatcher.Invoke(candidate.Name,
                        Generator.TitleBlockTypeName));

                if (familyType != null)
                    RevitExtensions.SafeSetProperty(titleBlock, ParameterIds.GetString(66663),
                        () => titleBlock.FamilyManager.CurrentType = familyType);
            }

            // An annotation is kept only if it passes the category filter, its CurrencyRates
            // result (as 1 or 0) equals a table constant, and it has at least one dependent
            // element.
            annotations = SingletonHolder36.Invoke(new FilteredElementCollector(titleBlock))
                .WherePasses(new ElementCategoryFilter((BuiltInCategory)ConstantTable.GetInt32(14272)))
                .Cast<AnnotationSymbol>()
                .Where(annotation => (CurrencyRates.Invoke(annotation) ? 1 : 0) == ConstantTable.GetInt32(72204))
                .Where(annotation => RevitExtensions.GetDependentElements(annotation, ConstantTable.GetInt32(72208) != 0, ConstantTable.GetInt32(72212) != 0).Any())
                .ToArray();
            // Must run after annotations is assigned, because the loader iterates Annotations.
            LoadViewPlacementInfos(viewNameParameter);

            // Both view lists read ViewPlacementInfos, so they have to be built after it is
            // loaded.
            ortho3dViews = GetOrtho3dViews();
            ScheduleViews = GetScheduleViews();
        }

        #endregion

        internal TGenerator Generator
        {
            get { return generator; }
        }

        internal ViewBuilderBase[] Ortho3d
        {
            get { return ortho3dViews; }
        }

        public List<string> PlacementErrorMessages
        {
            get { return placementErrorMessages; }
        }

        internal ScheduleBuilder[] ScheduleViews
        {
            get { return scheduleViews; }
            set { scheduleViews = value; }
        }

        protected AnnotationSymbol[] Annotations
        {
            get { return annotations; }
        }

        internal IReadOnlyDictionary<string, ElementContext[]> ViewPlacementInfos
        {
            get { return viewPlacementInfos; }
            private set { viewPlacementInfos = value; }
        }

        /// <summary>
        /// The factory is fetched again for each placement inside the Select, so an override that
        /// creates a new delegate runs once per entry.
        /// </summary>
        protected ViewBuilderBase[] GetOrtho3dViews()
        {
            if (ViewPlacementInfos.TryGetValue(ParameterIds.GetString(66457), out var placementInfos))
            {
                return placementInfos
                    .Select(placementInfo => CreateView(GetOrtho3dFactory(), placementInfo, ConstantTable.GetInt32(14208) != 0))
                    .ToArray();
            }
            return Array.Empty<ViewBuilderBase>();
        }

        /// <summary>
        /// Flattens every view name's placements, so a schedule entry is picked up whatever name it
        /// is grouped under. Rejected entries stay in the array as null, because nothing filters
        /// them out here.
        /// </summary>
        protected ScheduleBuilder[] GetScheduleViews()
        {
            return ViewPlacementInfos.Values
                .SelectMany(placementInfos => placementInfos)
                .Where(placementInfo => Token061.Invoke(placementInfo))
                .Select(placementInfo => CreateView<ScheduleBuilder>(CreateScheduleView, placementInfo, ConstantTable.GetInt32(14212) != 0))
                .ToArray();
        }

        /// <summary>
        /// Returns null when both points are missing, which is a silent skip. It also returns null
        /// for a half-defined or undersized view, which is logged. Otherwise it returns the
        /// configured view.
        /// </summary>
        protected virtual TView CreateView<TView>(Func<ElementContext, TView> factory, ElementContext placementInfo, bool isRequired) where TView : ViewBuilderBase
        {
            if (PointGetter.Invoke(placementInfo) == null && Marker042.Invoke(placementInfo) == null)
                return null;

            // Here exactly one of the two points is set. For example, a placement that has only
            // its first point logs two messages and returns null.
            if (PointGetter.Invoke(placementInfo) == null || Marker042.Invoke(placementInfo) == null)
            {
                AddPlacementError(string.Format(InstanceHolder0625.Invoke(), ParameterIds.GetString(66474), ParameterIds.GetString(66505), ParameterIds.GetString(66516)));
                return null;
            }

            TView view = factory(placementInfo);
            // Configure must run before the size checks, since the two measured values come from
            // the configured view.
            view.Configure(placementInfo, Generator.Document);
            if (SingletonHolder0103.Invoke(view) < ConstantTable.GetNumber(14148))
            {
                AddPlacementError(string.Format(Holder001.Invoke(), ParameterIds.GetString(66505), ParameterIds.GetString(66516), ConstantTable.GetNumber(14156)));
                return null;
            }

            // When isRequired is true, only the first threshold applies, so required views skip
            // the second size check.
            if (!isRequired && Slot023.Invoke(view) < ConstantTable.GetNumber(14164))
            {
                AddPlacementError(string.Format(StaticHolder1282.Invoke(), ParameterIds.GetString(66505), ParameterIds.GetString(66516), ConstantTable.GetNumber(14172)));
                return null;
            }

            return view;

            // Each failure adds two entries: a line identifying the placement through
            // QueryBuilder, then the specific message. The list therefore grows by two for each
            // rejected view.
            void AddPlacementError(string message)
            {
                PlacementErrorMessages.Add(InstanceHolder586.Invoke(Token018.Invoke(), QueryBuilder.Invoke(placementInfo)));
                PlacementErrorMessages.Add(message);
            }
        }

        /// <summary>
        /// Unlike GetScheduleViews, this drops the nulls returned by CreateView, so views holds
        /// only usable builders. If the name has no entry, views is empty. Both branches return a
        /// value read from the constant table.
        /// </summary>
        protected bool TryGetViews<TView>(string viewName, Func<ElementContext, TView> factory, bool isRequired, out TView[] views) where TView : ViewBuilderBase
        {
            if (!ViewPlacementInfos.TryGetValue(viewName, out var placementInfos))
            {
                views = Array.Empty<TView>();
                return ConstantTable.GetInt32(14180) != 0;
            }

            views = CollectionHelper.WhereNotNull(placementInfos.Select(placementInfo => CreateView(factory, placementInfo, isRequired))).ToArray();
            return ConstantTable.GetInt32(14184) != 0;
        }

        private void LoadViewPlacementInfos(string viewNameParameter)
        {
            // The key comparer decides whether two view names that differ in spelling share one
            // list; the same comparer is passed on to the final dictionary.
            var placementInfos = new Dictionary<string, List<ElementContext>>(InstanceHolder0724.Invoke());
            foreach (var annotation in Annotations)
            {
                // Annotations without the view-name parameter, or whose parameter has a different
                // storage type, are skipped.
                if (!RevitExtensions.TryGetParameter(annotation, viewNameParameter, out Parameter parameter, (ParameterScope)ConstantTable.GetInt32(14192))
                    || (int)parameter.StorageType != ConstantTable.GetInt32(14196))
                    continue;

                // The parameter value goes through InstanceHolder66 first; rejected values produce
                // no entry.
                if (InstanceHolder66.Invoke(InstanceHolder208.Invoke(parameter)))
                    continue;

                var viewName = InstanceHolder208.Invoke(parameter);
                // Creates the list on first sight of a name, so several annotations with the same
                // view name collect in one list in annotation order.
                if (!placementInfos.TryGetValue(viewName, out var viewInfos))
                {
                    viewInfos = new List<ElementContext>();
                    placementInfos.Add(viewName, viewInfos);
                }
                viewInfos.Add(ReadPlacementInfo(annotation));
            }

            // Turns each list into an array, giving an immutable snapshot that keeps the same
            // comparer.
            ViewPlacementInfos = placementInfos
                .Select(pair => new KeyedValue<string, ElementContext[]>(pair.Key, pair.Value.ToArray()))
                .ToDictionary(item => InstanceHolder434.Invoke(item), item => HatchPattern.Invoke(item), InstanceHolder0724.Invoke());
        }

        /// <summary>
        /// Gathers the elements of one category in the view, limited by SingletonHolder36. The
        /// helper call is skipped when there are none, so it never receives an empty id set.
        /// </summary>
        protected static void HideElementsInView(View view)
        {
            var collector = SingletonHolder36.Invoke(new FilteredElementCollector(view.Document, view.Id))
                .OfCategory((BuiltInCategory)ConstantTable.GetInt32(14204));
            ElementId[] elementIds = collector.Select(element => element.Id).ToArray();
            if (elementIds.Any())
                SelfHolder129.Invoke(view, elementIds);
        }

        /// <summary>
        /// Reads the text and flag parameters of the annotation; the display name falls back to the
        /// base name when it is not set. It then scans dependent elements for two location points
        /// told apart by marker text.
        /// </summary>
        internal static ElementContext ReadPlacementInfo(AnnotationSymbol annotation)
        {
            LocationPoint firstPoint = LocationPointHolder.DefaultLocationPoint;
            LocationPoint secondPoint = LocationPointHolder.DefaultLocationPoint;
            string baseName = RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(22149), null, (ParameterScope)ConstantTable.GetInt32(14216));
            string displayName = RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(66525), baseName, (ParameterScope)ConstantTable.GetInt32(14220));
            string firstText = RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(66546), null, (ParameterScope)ConstantTable.GetInt32(14224));
            bool firstFlag = RevitExtensions.GetParameterValue<bool>(annotation, ParameterIds.GetString(66573), ConstantTable.GetInt32(14228) != 0, (ParameterScope)ConstantTable.GetInt32(14232));
            string secondText = RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(66598), null, (ParameterScope)ConstantTable.GetInt32(14236));
            bool secondFlag = RevitExtensions.GetParameterValue<bool>(annotation, ParameterIds.GetString(66625), ConstantTable.GetInt32(14240) != 0, (ParameterScope)ConstantTable.GetInt32(14244));
            string thirdText = RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(66642), null, (ParameterScope)ConstantTable.GetInt32(14248));

            // A point slot is filled only while it is still null, so the first matching element
            // wins for each slot. An element that matches the first marker is never taken for the
            // second slot.
            foreach (var element in RevitExtensions.GetDependentElements(annotation, ConstantTable.GetInt32(14252) != 0, ConstantTable.GetInt32(14256) != 0))
            {
                if (!RevitExtensions.TryGetParameter(element, ParameterIds.GetString(66474), out Parameter parameter, (ParameterScope)ConstantTable.GetInt32(14260)))
                    continue;

                if ((int)parameter.StorageType != ConstantTable.GetInt32(14264))
                    continue;

                if (firstPoint == null && StringExtensions.ContainsInvariant(InstanceHolder208.Invoke(parameter), ParameterIds.GetString(66505)))
                    firstPoint = element.Location as LocationPoint;
                else if (secondPoint == null && StringExtensions.ContainsInvariant(InstanceHolder208.Invoke(parameter), ParameterIds.GetString(66516)))
                    secondPoint = element.Location as LocationPoint;

                // Stops the scan once both points are found; otherwise it checks every dependent
                // element.
                if (secondPoint != null && firstPoint != null)
                    break;
            }

            // Copies the values into the new ElementContext through setter helpers. The order of
            // these calls does not affect the result, because each one writes a different value.
            var placementInfo = new ElementContext();
            InstanceHolder1085.Invoke(placementInfo, annotation);
            StaticHolder18.Invoke(placementInfo, secondPoint);
            BaseNameSetter.Invoke(placementInfo, baseName);
            InstanceHolder0782.Invoke(placementInfo, firstFlag);
            SecondTextSetter.Invoke(placementInfo, secondText);
            Holder0566.Invoke(placementInfo, firstPoint);
            Marker045.Invoke(placementInfo, firstText);
            ExtraTextSetter.Invoke(placementInfo, RevitExtensions.GetParameterValue<string>(annotation, ParameterIds.GetString(66161), null, (ParameterScope)ConstantTable.GetInt32(14268)));
            DisplayNameSetter.Invoke(placementInfo, displayName);
            SecondFlagSetter.Invoke(placementInfo, secondFlag);
            StaticHolder0402.Invoke(placementInfo, thirdText);
            return placementInfo;
        }

        /// <summary>
        /// View-kind names held as compile-time constants.
        /// </summary>
        internal struct ViewNames
        {
            public const string PartList = "Part List";
            public const string SingleCategory = "Single Category";
            public const string Ortho3dView = "3d Ortho";
            public const string PlanView = "Plan View";
            public const string SectionView = "Section View";
        }
    }
}
