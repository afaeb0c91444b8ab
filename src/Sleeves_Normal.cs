/*
 * Defines a Revit ribbon command that places sleeves, plus a value type that bundles a sleeve
 * placement with three buffers and three calculated sizes. ExecuteCommand reads the stored sleeve
 * configuration, asks the user to select sleeve elements and then to pick host elements, and stops
 * early if either returns null. It then shows a dialog. If the dialog result matches the expected
 * value, it gathers placements for every selected element against all hosts, may ask for a choice
 * between two options, and passes everything to WriteSleeveReport. The dialog is handed to
 * GestureTracker.Apply in a finally block, and the selection is cleared only when no early return
 * happened.
 */
using System;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    class PlaceSleevesCommand : RibbonCommandBase
    {
        /// <summary>
        /// Static backing field, so one value is shared by every instance of the command; the
        /// setter stores any value, including null, without checks.
        /// </summary>
        static string helpLinkUrl;
        public PlaceSleevesCommand() { }

        protected override string ButtonText => ButtonTextHolder.Invoke();

        protected override string Tooltip => EmptyHolder16.Invoke();

        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string HelpTopic => SingletonHolder1086.Invoke();

        public override System.IO.Stream IconResource
        {
            get
            {
                return IconLoader.Load(SingletonHolder343.Invoke(), ParameterIds.GetString(0x8B7D));
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            var sleeveBuilder = new SleeveBuilder();
            Autodesk.Revit.UI.UIDocument uiDocument = ValueHolder079.Apply(StaticHolder053.Apply(commandData));
            Autodesk.Revit.DB.Document en = StaticHolder1332.Apply(uiDocument);
            // The modifier-key state is read before any picking, so PickSleeveElements below
            // receives the state as it was when the command started.
            var modifierPressed = ColumnEditorBinder.IsModifierKeyPressed(uiDocument);
            var configuration = DocumentStorageExtensions.GetConfiguration<SleevesConfigurationData>(en);
            var familySymbols = SleeveBuilder.GetFamilySymbolsByName(ConstantTable.Get(0x1AB8) != 0);
            var fams = sleeveBuilder.SelectSleeveElements(en, ConstantTable.Get(0x1ABC) != 0);
            // A null selection ends the command before the dialog exists, so the finally block
            // only ever deals with a created dialog.
            if (fams == null) return (Autodesk.Revit.UI.Result)ConstantTable.Get(0x1AC0);
            var hosts = SleeveBuilder.PickSleeveElements(en, modifierPressed, ConstantTable.Get(0x1AC4) != 0);
            if (hosts == null) return (Autodesk.Revit.UI.Result)ConstantTable.Get(0x1AC8);
            var dialog = InstanceHolder1287.Invoke(en, configuration, StaticHolder094.Invoke(), familySymbols, SharedHolder128.Apply(configuration));
            try
            {
                ColumnEditorBinder.ApplyFormLayout(dialog, this, ConstantTable.Get(0x1ACC) != 0);
                if ((int)Holder0627.Apply(dialog) == ConstantTable.Get(0x1AD0))
                {
                    var sleeveParameters = dialog.SleeveParameters;
                    // Select is lazy, and ToArray runs inside the SelectMany lambda, so each
                    // selected element gets a freshly built array of ElementThickness wrappers.
                    var etes = hosts.Select(x => new ElementThickness(sleeveBuilder, x));
                    var placements = CollectionHelper.Collect(fams.SelectMany(x => SleeveBuilder.GetSleevePlacements(x, etes.ToArray(), null)));
                    // This starting value is kept unless the prompt below runs and the user makes
                    // a choice.
                    bool useAlternative = ConstantTable.Get(0x1AD4) != 0;
                    // The prompt appears only when the number of selected elements exceeds the
                    // table threshold and the sleeve parameters pass the check on the next line.
                    if (ElementArrayLengthHelper.GetElementsLength(fams) > ConstantTable.Get(0x1AD8))
                    {
                        if (StaticHolder1313.Apply(sleeveParameters))
                        {
                            string[] options = StringArrayFactory.CreateArray(ConstantTable.Get(0x1ADC));
                            options[ConstantTable.Get(0x1AE0)] = Holder033.Invoke();
                            options[ConstantTable.Get(0x1AE4)] = SingletonHolder037.Invoke();
                            var choice = ColumnEditorBinder.ShowChoiceByKey<string>(options.ToDictionary(x => x, x => x), null, StaticInstanceHolder129.Apply(this), HelpTopic, SentinelHolder127.Invoke(), Holder37.Invoke(), Holder033.Invoke(), "");

                            // A null or empty choice returns before any report is written; the
                            // finally block still runs.
                            if (StringExtensions.IsNullOrEmpty(choice)) return (Autodesk.Revit.UI.Result)ConstantTable.Get(0x1AE8);
                            // The unsigned casts turn a not-found index of -1 into 4294967295, so
                            // an unmatched choice always counts as greater than the threshold.
                            useAlternative = (uint)System.Array.IndexOf(options, choice) > (uint)ConstantTable.Get(0x1AEC);
                        }
                    }
                    try
                    {
                        // Only OperationCanceledException is mapped to its own result; any other
                        // exception propagates after the finally block.
                        sleeveBuilder.WriteSleeveReport(en, placements.ToArray(), sleeveParameters, InternalName, useAlternative, ConstantTable.Get(0x1AF0) != 0);
                    }
                    catch (OperationCanceledException)
                    {
                        return (Autodesk.Revit.UI.Result)ConstantTable.Get(0x1AF4);
                    }
                }
            }
            finally
            {
                if (dialog != null) GestureTracker.Apply(dialog);
            }
            // This is reached only when no return inside the try block fired, including the path
            // where the dialog result did not match.
            RevitExtensions.ClearSelection(TransactionNameProvider.Apply(ResourceSource.ActiveUIDocument));
            return (Autodesk.Revit.UI.Result)ConstantTable.Get(0x1AF8);
        }
    }
    /// <summary>
    /// Of its seven values, only Placement can change after construction. Because this is a struct,
    /// a change made on a copy does not reach the original.
    /// </summary>
    struct SleeveDimensions
    {
        private SleevePlacement placement;
        private readonly double lengthBuffer;
        private readonly double widthBuffer;
        private readonly double heightBuffer;
        private readonly double calculatedWidth;
        private readonly double calculatedDepth;
        private readonly double calculatedRadius;

        public SleeveDimensions(SleevePlacement placement, double lengthBuffer, double widthBuffer, double heightBuffer, double calculatedWidth, double calculatedDepth, double calculatedRadius)
        {
            // The placement goes through a holder call that takes this by reference, while the six
            // doubles are assigned directly.
            InstanceHolder062.Invoke(ref this, placement);
            this.lengthBuffer = lengthBuffer;
            this.widthBuffer = widthBuffer;
            this.heightBuffer = heightBuffer;
            this.calculatedWidth = calculatedWidth;
            this.calculatedDepth = calculatedDepth;
            this.calculatedRadius = calculatedRadius;
        }

        public SleevePlacement Placement
        {
            readonly get => placement;
            set => placement = value;
        }

        public readonly double LengthBuffer => lengthBuffer;

        public readonly double WidthBuffer => widthBuffer;

        public readonly double HeightBuffer => heightBuffer;

        public readonly double CalculatedWidth => calculatedWidth;

        public readonly double CalculatedDepth => calculatedDepth;

        public readonly double CalculatedRadius => calculatedRadius;

        /// <summary>
        /// The out parameters follow the same order as the constructor, so positional
        /// deconstruction lines up with construction arguments.
        /// </summary>
        public void Deconstruct(out SleevePlacement placement, out double lengthBuffer, out double widthBuffer, out double heightBuffer, out double calculatedWidth, out double calculatedDepth, out double calculatedRadius)
        {
            placement = SleeveOffsetReader.Invoke(ref this);
            widthBuffer = InstanceHolder646.Invoke(ref this);
            lengthBuffer = IPathStore.Invoke(ref this);
            heightBuffer = Sentinel100.Invoke(ref this);
            calculatedWidth = HoverTip.Invoke(ref this);
            calculatedDepth = SharedHolder23.Invoke(ref this);
            calculatedRadius = QuietMarker.Invoke(ref this);
        }
    }
}
