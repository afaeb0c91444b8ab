/*
 * Builds Revit views for an assembly instance: a shared base reads settings from the element, and
 * three creators produce a 3D view, a section view and a schedule. AssemblyViewBase.Configure runs
 * the base configuration first, then parses an id list and two boolean flags from the element's
 * parameters and passes them to helpers on this instance. Each creator makes its view through one
 * helper call and then applies the same view-family-type check. When that check passes and a
 * second test on the view and the type's id succeeds, the type's id is applied to the view. The 3D
 * and section paths then set the view's name.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    /// <summary>
    /// Shared base for the assembly view builders, holding two boolean flags seeded from the
    /// constant table and a collection of ids.
    /// </summary>
    internal abstract class AssemblyViewBase : ViewBuilderBase
    {
        protected AssemblyViewBase()
        {
            // Defaults come from the constant table and are replaced in Configure when the
            // element carries the matching parameters.
            PlaceNumberTags = ConstantTable.Get(4124) != 0;
            PlaceDimensions = ConstantTable.Get(4128) != 0;
        }

        /// <summary>
        /// Starts as null, because the constructor does not assign it.
        /// </summary>
        internal IReadOnlyCollection<int> NumberTagIgnoreIds { get; set; }

        internal bool PlaceNumberTags { get; set; }

        internal bool PlaceDimensions { get; set; }

        internal override void Configure(ElementContext element, Document document)
        {
            // Base configuration runs before any parameter is read from the element.
            base.Configure(element, document);
            // This collection is filled by the loop below and passed on at the end of the method,
            // so ids from the parameter reach it only when the lookup succeeds.
            var ignoreIds = SharedHolder116.Call();

            Parameter parameter;
            // When the element lacks the parameter, the whole block is skipped and the collection
            // is passed on exactly as it was returned.
            if (RevitExtensions.TryGetParameter(SingletonHolder0216.Invoke(element), ParameterIds.GetString(22770), out parameter, (ParameterScope)(byte)ConstantTable.Get(4092)))
            {
                string value = InstanceHolder208.Invoke(parameter);
                // The size of the separator array and the one character set in it both come from
                // the constant table, so the split characters are not fixed in this code.
                char[] separators = CharArrayFactory.CreateArray(ConstantTable.Get(4096));
                separators[ConstantTable.Get(4100)] = (char)ConstantTable.Get(4104);

                // Each token from the split is transformed and then kept only when its emptiness
                // flag (1 for empty, 0 otherwise) equals the table value. Kept tokens that fail
                // the integer parse are dropped without error.
                QueryHelpers.ForEach<string>(
                    ((IEnumerable<string>)StaticHolder0993.Invoke(value, separators))
                        .Select(item => StaticInstanceHolder080.Invoke(item))
                        .Where(item => (StringExtensions.IsNullOrEmpty(item) ? 1 : 0) == ConstantTable.Get(70264)),
                    item =>
                    {
                        // The id is reset for each token and used only when the parse call reports
                        // success.
                        int id = 0;
                        if (SharedValueHolder124.Call(item, ref id))
                        {
                            Holder0062.Invoke(ignoreIds, id);
                        }
                    });
            }

            // Each boolean is read with a default from the table, which applies when the parameter
            // is absent, and the scope byte is also read from the table. Both flags are handed on
            // before the id collection.
            SelfHolder42.Call(this, RevitExtensions.GetParameterValue<bool>((Element)SingletonHolder0216.Invoke(element), ParameterIds.GetString(22809), ConstantTable.Get(4108) != 0, (ParameterScope)(byte)ConstantTable.Get(4112)));
            Holder0056.Call(this, RevitExtensions.GetParameterValue<bool>((Element)SingletonHolder0216.Invoke(element), ParameterIds.GetString(22830), ConstantTable.Get(4116) != 0, (ParameterScope)(byte)ConstantTable.Get(4120)));
            InstanceHolder538.Call(this, ignoreIds);
        }
    }

    /// <summary>
    /// Creates a 3D view for an assembly inside a single transaction.
    /// </summary>
    internal sealed class Assembly3DViewFactory : AssemblyViewBase
    {
        public View3D Create3DView(Document document, AssemblyInstance assemblyInstance, string viewName, bool shouldAssignTemplate)
        {
            // Because the lambda captures this local, the view returned is the one assigned inside
            // the transaction and not this initial value.
            View3D view = View3DHolder.View3D;

            RevitExtensions.RunInTransaction(document, ParameterIds.GetString(22851), () =>
            {
                view = Holder0654.Call(document, SharedHolder8.Invoke(assemblyInstance), SingletonHolder965.Call(this), shouldAssignTemplate);

                ViewFamilyType viewFamilyType = SharedHolder502.Call(this);
                // When no view family type is available, the outcome comes from the table alone.
                // Otherwise an integer read from the type is compared with a table value.
                bool checkTemplate = viewFamilyType == null
                    ? ConstantTable.Get(70268) != 0
                    : (int)InstanceHolder0995.Call(viewFamilyType) == ConstantTable.Get(70272);

                if (checkTemplate)
                {
                    // The family type is fetched again here instead of reusing viewFamilyType.
                    if (SingletonHolder995.Call(InstanceHolder88.Invoke(view), SharedHolder8.Invoke(SharedHolder502.Call(this))))
                    {
                        Holder0976.Invoke(view, SharedHolder8.Invoke(SharedHolder502.Call(this)));
                    }
                }

                // Naming happens after the type change, still inside the transaction, and a naming
                // failure is not caught in this method.
                EagerLantern.Invoke(view, viewName);
                Holder1345.Invoke(view);
            });

            return view;
        }
    }

    internal sealed class AssemblyDetailViewCreator : AssemblyViewBase
    {
        private readonly bool assignTemplate;
        private readonly AssemblyDetailViewOrientation viewOrientation;

        /// <summary>
        /// Both settings are fixed at construction and exposed read-only.
        /// </summary>
        internal AssemblyDetailViewCreator(AssemblyDetailViewOrientation orientation, bool shouldAssignTemplate)
        {
            assignTemplate = shouldAssignTemplate;
            viewOrientation = orientation;
        }

        internal bool AssignTemplate => assignTemplate;

        internal AssemblyDetailViewOrientation ViewOrientation => viewOrientation;

        internal ViewSection CreateSectionView(Document document, ElementId assemblyId)
        {
            ViewSection view = ConfigLoader.Call(document, assemblyId, InstanceHolder41.Call(this), SingletonHolder965.Call(this), SingletonHolder0093.Call(this));

            ViewFamilyType viewFamilyType = SharedHolder502.Call(this);
            bool checkTemplate = viewFamilyType == null
                ? ConstantTable.Get(4132) != 0
                : (int)InstanceHolder0995.Call(viewFamilyType) == ConstantTable.Get(4136);

            if (checkTemplate)
            {
                if (SingletonHolder995.Call(SharedHolder8.Invoke(SharedHolder502.Call(this)), InstanceHolder88.Invoke(view)))
                {
                    Holder0976.Invoke(view, SharedHolder8.Invoke(SharedHolder502.Call(this)));
                }
            }

            try
            {
                // The first attempt uses the computed name as it is, and any exception switches to
                // the fallback below.
                EagerLantern.Invoke(view, StaticHolder0472.Call(this));
            }
            catch (Exception)
            {
                // If the name has no trailing digits, a suffix is appended; otherwise the name is
                // padded with digits.
                EagerLantern.Invoke(view, StringExtensions.IsNullOrEmpty(StringExtensions.GetTrailingDigits(StaticHolder0472.Call(this)))
                    ? SentinelHolder058.Call(StaticHolder0472.Call(this), ParameterIds.GetString(22882))
                    : StringExtensions.PadRightDigits(StaticHolder0472.Call(this)));
            }

            // A failure in the fallback rename is not caught and propagates to the caller.
            // Otherwise the view is returned under whichever name was accepted.
            return view;
        }
    }

    /// <summary>
    /// Derives from ScheduleBuilder rather than the view base, and supplies a schedule name taken
    /// from the string table.
    /// </summary>
    internal sealed class AssemblyScheduleViewCreator : ScheduleBuilder
    {
        private readonly bool assignTemplate;

        internal AssemblyScheduleViewCreator(bool shouldAssignTemplate)
        {
            assignTemplate = shouldAssignTemplate;
        }

        internal bool AssignTemplate => assignTemplate;

        internal override string ScheduleName => ParameterIds.GetString(22885);

        internal override ViewSchedule CreateSchedule(Document document, ElementId assemblyId, Element[] elements)
        {
            ViewSchedule schedule = KeenDrift.Call(document, assemblyId, SingletonHolder965.Call(this), StreamHolder.Call(this));

            ViewFamilyType viewFamilyType = SharedHolder502.Call(this);
            // Same family-type test as the view creators, using its own pair of table values.
            bool checkTemplate = viewFamilyType == null
                ? ConstantTable.Get(4140) != 0
                : (int)InstanceHolder0995.Call(viewFamilyType) == ConstantTable.Get(4144);

            if (checkTemplate)
            {
                if (SingletonHolder995.Call(InstanceHolder88.Invoke(schedule), SharedHolder8.Invoke(SharedHolder502.Call(this))))
                {
                    Holder0976.Invoke(schedule, SharedHolder8.Invoke(SharedHolder502.Call(this)));
                }
            }

            // No name is set here, so the schedule keeps the name it received at creation.
            return schedule;
        }
    }
}
