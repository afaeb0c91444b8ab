/*
 * Lets the user pick a sleeve family and type and enter its sizes, either by typing them or by
 * copying them from a predefined rule, and hands the result back as ManualSleeveParameters. The
 * constructor fills the family list from the family-to-types map and makes each family change
 * rebuild the type list. OnLoad restores the last family, type and sizes from the configuration,
 * and OnClosing writes them back and stores the configuration in the document. BoxOutMode decides
 * which editor feeds height and which feeds length, both when reading SleeveParameters and when a
 * rule is copied in.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using alleBexMechanical;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal partial class ManualSleevesDialog : ValidatedForm
    {
        /// <summary>
        /// Outside box-out mode, Height comes from the width editor and Length from the height
        /// editor, so width 100 and a height editor value of 300 give Width 100, Height 100, Length
        /// 300. Each editor that is read must hold a boxed double, because the casts throw on null
        /// or on any other type.
        /// </summary>
        public ManualSleeveParameters SleeveParameters => new ManualSleeveParameters { FamilyName = FamilyComboBoxEdit.Text, FamilyType = TypeComboBoxEdit.Text, Width = (double)WidthTextEdit.EditValue, Height = (double)(BoxOutMode ? HeightTextEdit : WidthTextEdit).EditValue, Length = (double)(BoxOutMode ? LengthTextEdit : HeightTextEdit).EditValue, IsBoxOut = BoxOutMode };
        private Document Document { get; }
        /// <summary>
        /// Maps each family name to its type names; the keys fill the family list.
        /// </summary>
        private Dictionary<string, string[]> FamilyTypeMap { get; }
        private ISleeveParameters[] Predefined { get; }
        private bool BoxOutMode { get; set; }
        private SleevesConfigurationData Configuration { get; }
        /// <summary>
        /// Gates both the restore in OnLoad and the save in OnClosing.
        /// </summary>
        public bool LoadsDimensionsFromConfig { get; set; } = true;

        /// <summary>
        /// Lists the sleeve families, their types for the chosen family, and the predefined rules
        /// whose values a pick copies into the editors.
        /// </summary>
        public ManualSleevesDialog(Document document, SleevesConfigurationData configuration, SleevesSettings settings, Dictionary<string, string[]> familyTypeMap, ISleeveParameters[] predefined)
        {
            Document = document;
            Configuration = configuration;
            FamilyTypeMap = familyTypeMap;
            Predefined = predefined;
            InitializeComponent();

            // Subscribed before the family list is filled, so setting the family's first value can
            // also build its type list. A family missing from the map gets an empty type list.
            FamilyComboBoxEdit.SelectedIndexChanged += (sender, e) => PopulateComboBox(TypeComboBoxEdit, FamilyTypeMap.TryGetValue(FamilyComboBoxEdit.Text, out var types) ? types : new string[0]);
            PopulateComboBox(FamilyComboBoxEdit, FamilyTypeMap.Keys);
            // The rule objects themselves are the items; the two display-text handlers turn them
            // into readable text.
            PredefinedRulesComboEdit.Properties.Items.AddRange(Predefined);
            PredefinedRulesComboEdit.CustomDisplayText += ManualSleeveCustomDisplayText;
            PredefinedRulesComboEdit.Properties.CustomItemDisplayText += ManualSleeveCustomItemDisplayText;
            PredefinedRulesComboEdit.SelectedIndexChanged += PredefinedRulesComboEdit_SelectedIndexChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            Validation.ValidateAll();
            // Falls back to the family already chosen by PopulateComboBox when nothing was saved.
            var selected = Configuration.LastManualFamilyName ?? FamilyComboBoxEdit.Text;

            FamilyComboBoxEdit.Text = selected;
            TypeComboBoxEdit.Text = Configuration.LastManualFamilyType ?? TypeComboBoxEdit.Text;
            // A restored name may not be in the current lists, for example when a family is no
            // longer mapped; the first item is then selected instead.
            EnsureSelectedItem(FamilyComboBoxEdit);
            EnsureSelectedItem(TypeComboBoxEdit);
            if (LoadsDimensionsFromConfig)
            {
                WidthTextEdit.EditValue = Configuration.LastManualWidth;
                LengthTextEdit.EditValue = Configuration.LastManualLength;
                HeightTextEdit.EditValue = Configuration.LastManualHeight;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Values are saved only when the dialog closes with OK and validation reports no
            // errors.
            if (DialogResult is System.Windows.Forms.DialogResult.OK)
                if (!Validation.HasErrors)
                    if (LoadsDimensionsFromConfig)
                    {
                        Configuration.LastManualFamilyName = FamilyComboBoxEdit.Text;
                        Configuration.LastManualFamilyType = TypeComboBoxEdit.Text;
                        Configuration.LastManualWidth = (double)WidthTextEdit.EditValue;
                        Configuration.LastManualLength = (double)LengthTextEdit.EditValue;
                        Configuration.LastManualHeight = (double)HeightTextEdit.EditValue;
                        // Writes the updated configuration into the Revit document, so the next
                        // dialog opened on it starts from these values.
                        DocumentStorageExtensions.StoreConfigurationData(Document, Configuration);
                    }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
                components.Dispose();

            base.Dispose(disposing);
        }

        internal static void EnsureSelectedItem(DevExpress.XtraEditors.ComboBoxEdit comboBox)
        {
            // Items here are compared as objects, so the first item is selected only when the
            // current value is not among the items.
            if (!comboBox.Properties.Items.Cast<object>().Contains(comboBox.EditValue))
                comboBox.SelectedIndex = 0;
        }

        private void SetIsBoxOut(bool isBoxOut)
        {
            BoxOutMode = isBoxOut;
            LengthTextEdit.Visible = isBoxOut;
            LengthLabel.Visible = isBoxOut;
            // The label matches the mapping in SleeveParameters: in box-out mode this editor holds
            // height, otherwise it holds length.
            HeightLabel.Text = LabelUtils.GetLabelFor(isBoxOut ? BuiltInParameter.GENERIC_HEIGHT : BuiltInParameter.CURVE_ELEM_LENGTH);
        }

        internal static void PopulateComboBox(DevExpress.XtraEditors.ComboBoxEdit comboBox, IEnumerable<string> data, DevExpress.XtraEditors.Controls.TextEditStyles typingStyle = TextEditStyles.Standard)
        {
            // Materialised once because the data is enumerated both for the comparison and for the
            // insert.
            var data_ = data.ToArray();
            // The items are rebuilt only when the sequence differs, so an unchanged list keeps the
            // user's current choice; the existing items must be strings.
            if (comboBox.Properties.Items.Cast<string>().SequenceEqual(data_) is false)
            {
                comboBox.Properties.Items.Clear();
                var items = comboBox.Properties.Items;
                object[] items_ = data_;
                items.AddRange(items_);
                comboBox.Properties.TextEditStyle = typingStyle;
                // Selects the first entry, or null when the data is empty.
                comboBox.EditValue = data_.FirstOrDefault();
            }
        }

        private void PredefinedRulesComboEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var predefined = SleeveParametersCaster.AsSleeveParameters(PredefinedRulesComboEdit.EditValue);
            if (predefined is not null)
            {
                PredefinedRulesComboEdit.EditValue = ObjectHolder.Value;
                var item = predefined.GetSleeveParameters();
                // The family is set before the type so that the type list belongs to the new
                // family when the type text is applied.
                FamilyComboBoxEdit.Text = item.FamilyName;
                TypeComboBoxEdit.Text = item.FamilyType;
                WidthTextEdit.EditValue = item.Width;
                HeightTextEdit.EditValue = item.Height;
                LengthTextEdit.EditValue = item.Length;
                // The editor mapping must mirror SleeveParameters: outside box-out mode, the
                // height editor receives the rule's Length.
                if (BoxOutMode)
                {
                    HeightTextEdit.EditValue = item.Height;
                    LengthTextEdit.EditValue = item.Length;
                }
                else
                    HeightTextEdit.EditValue = item.Length;
            }
        }

        private void ManualSleeveCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows empty text when the value is not a sleeve rule or yields no parameters.
            e.DisplayText = SleeveParametersCaster.AsSleeveParameters(e.Value)?.GetSleeveParameters()?.ToString() ?? "";
        }

        private void ManualSleeveCustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            string displayText;
            // Gives the same text as the handler above, with each null case spelled out.
            var Ele = SleeveParametersCaster.AsSleeveParameters(e.Value);
            if (Ele is not null)
            {
                var sleeve = Ele.GetSleeveParameters();
                if (sleeve is not null)
                {
                    displayText = sleeve.ToString();
                    e.DisplayText = displayText;
                }
                else
                {
                    displayText = "";
                    e.DisplayText = displayText;
                }
            }
            else
            {
                displayText = "";
                e.DisplayText = displayText;
            }
        }

        private void ConfigurationFormAction_PinChanged(object sender, EventArgs e)
        {
            // Re-runs every validation rule when the pin state changes.
            Validation.ValidateAll();
        }

        private void ConfigurationFormAction_PinChanged_1(object sender, EventArgs e)
        {
            // Does the same as the handler above.
            Validation.ValidateAll();
        }
    }
}
