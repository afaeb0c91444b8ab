/*
 * Lets a user choose which fabrication-part comparison fields a renumbering rule ignores, plus a
 * separate dynamic-holes option. The constructor fills a checked list from the comparison-type
 * name table and one extra entry. On load, boxes are checked from the rule, matched by display
 * text. When the form closes with OK, the checked items are written back into the passed rule
 * object in place.
 */
using Autodesk.Revit.DB.Fabrication;
using alleBexMechanical.DataModel.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.Renumber.Forms
{
    partial class RenumberCommonNumberingSettings : ValidatedForm
    {
        static KeyValuePair<int, string> IgnoreDynamicHolesEntry { get; }
            = new KeyValuePair<int, string>(-1, ""); 

        RenumberConfigurationRulesData Rule { get;}

        public RenumberCommonNumberingSettings(RenumberConfigurationRulesData rule)
        {
            InitializeComponent();
            Rule = rule;

            // Keys are the comparison types cast to int, so the list's value member is an int.
            var _IgnoreEntries
                = new FabricationPartCompareTypeStringFilterHashSetList().Where(_ => _.Key != FabricationPartCompareType.Null).ToDictionary(_ => (int)_.Key, _ => _.Value); //removes 'null' value

            // The extra entry is added by key, so it takes a place in the same sorted list as the
            // comparison types.
            _IgnoreEntries[IgnoreDynamicHolesEntry.Key] = IgnoreDynamicHolesEntry.Value; 

            // Rebuilt so the items appear ordered by their display text.
            _IgnoreEntries = _IgnoreEntries.OrderBy(_ => _.Value).ToDictionary(_ => _.Key, _ => _.Value); 

            IgnoreCheckedListBox.DataSource = new BindingSource(_IgnoreEntries, string.Empty);
            IgnoreCheckedListBox.DisplayMember = "Value";
            IgnoreCheckedListBox.ValueMember = "Key";
            IgnoreCheckedListBox.Refresh();

            this.FormClosed += RenumberCommonNumberingSettings_FormClosed;
        }

        private void _Load(object sender, EventArgs e)
        {
            var _FabricationPartCompareType = Rule.IgnoreFields;
            // Stored comparison types become display names, because checking below compares names
            // rather than keys.
            var _IgnoreItemNames = new HashSet<string>(_FabricationPartCompareType.Select(_ => new FabricationPartCompareTypeStringFilterHashSetList()[_]));

            if (Rule.IgnoreDynamicHoles)
                _IgnoreItemNames.Add(IgnoreDynamicHolesEntry.Value);

            for (int i = 0; i <= IgnoreCheckedListBox.ItemCount - 1; i++)
            {
                var _Item = (KeyValuePair<int, string>)IgnoreCheckedListBox.GetItem(i);
                var _ItemName = _Item.Value;
                IgnoreCheckedListBox.SetItemChecked(i, _IgnoreItemNames.Contains(_ItemName));
            }

            // Created only after the checks are set from the rule.
            DirtyTracker = new DirtyStateTracker(this);
            IgnoreCheckedListBox.ItemCheck += OnFormClosed;
        }

        private void RenumberCommonNumberingSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing any other way leaves the rule unchanged.
            if (this.DialogResult != DialogResult.OK)
                return;

            var _Ignore = IgnoreCheckedListBox.CheckedItems.Cast<KeyValuePair<int, string>>().ToArray();

            // Each checked name is mapped back to its comparison type by matching display text.
            Rule.IgnoreFields = _Ignore.Where(_ => new FabricationPartCompareTypeStringFilterHashSetList().ContainsValue(_.Value))
                .Select(_ => new FabricationPartCompareTypeStringFilterHashSetList().First(__ => __.Value == _.Value).Key).ToArray();

            // The dynamic holes choice is stored in its own flag rather than in IgnoreFields.
            Rule.IgnoreDynamicHoles = _Ignore.Any(_ => _.Key == IgnoreDynamicHolesEntry.Key);
        }
    }
}
