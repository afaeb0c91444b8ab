/*
 * Wires help and refresh header buttons onto forms and panels, styles and attaches layout handlers
 * across a control tree, configures a DevExpress bar manager, and fills lookup editors from
 * dictionaries. PopulateReferencePlanes collects Revit reference planes, groups them by name,
 * fills two dictionaries through AddReferencePlane or AddDuplicateReferencePlane, and hands one of
 * them to PopulateLookUp. Flags, sizes and captions come from ConstantTable and ParameterIds
 * lookups rather than literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Color = System.Drawing.Color;
using Control = System.Windows.Forms.Control;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    /// <summary>
    /// Control extensions for wiring form controls and populating values in LookUpEdits
    /// </summary>
    internal static partial class ColumnEditorBinder
    {
        private static void WireControlEvents(Control ctrl, string helpKey)
        {
            // The help button and F1 handler are added only when helpKey is non-empty. The refresh
            // button does not depend on helpKey.
            if (!helpKey.IsNullOrEmpty())
            {
                AddHeaderButton(ctrl, ParameterIds.GetString(5428), () => ShowHelp(ctrl, helpKey));
                var form = ctrl as XtraForm;
                // Only an XtraForm gets the HelpRequested hook; other controls get help only
                // through the header button.
                if (form != null)
                    form.HelpRequested += (sender, e) => OnHelpRequested(form, helpKey, e);
            }

            // The refresh delegate is picked in order: a third-party wrapper (its Refresh if
            // CanUpdate, else CallbackCache.Callback), then an updatable RevitDockablePanelBase,
            // else CallbackCache.Callback.
            Action refresh;
            var thirdParty = ThirdPartyAsCaster.AsThirdParty(ctrl);
            if (thirdParty != null)
                refresh = thirdParty.CanUpdate ? () => thirdParty.Refresh() : CallbackCache.Callback;
            else if (ctrl is RevitDockablePanelBase panel && panel.CanUpdate)
                refresh = panel.Refresh;
            else
                refresh = CallbackCache.Callback;

            // The other branches always yield a non-null delegate, so refresh is null only when
            // CallbackCache.Callback is null, and then no refresh button is added.
            if (refresh != null)
                AddHeaderButton(ctrl, ParameterIds.GetString(5471), refresh);
        }

        private static PictureEdit CreatePictureBox(Control ctrl)
        {
            var PE = new PictureEdit();

            // The Top|Right anchor keeps the picture at the right edge when ctrl is resized.
            PE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PE.Image = ImageFactory.Create(IconLoader.Load(SingletonHolder343.Get(), ParameterIds.GetString(5508)));
            PE.BorderStyle = BorderStyles.NoBorder;
            PE.BackColor = ctrl.BackColor;
            PE.Properties.SizeMode = PictureSizeMode.Stretch;
            PE.Size = PE.Image.Size;

            ctrl.Controls.Add(PE);
            PE.Top = ConstantTable.GetInt32(1608);
            // Left is computed from ClientSize after the picture is added, so its right edge meets
            // the client area's right edge. BringToFront puts it above controls added earlier.
            PE.Left = ctrl.ClientSize.Width - PE.Image.Width;
            PE.BringToFront();
            return PE;
        }

        internal static void ApplyLayoutHandlers(this Control ctrl, IEnumerable<Control> ctrls = null)
        {
            // When ctrls is null, the controls come from GetFormControls. ToArray materializes
            // them once because the sequence is enumerated three times below.
            ctrls ??= ctrl.GetFormControls(ConstantTable.GetInt32(1612) != 0);
            var all = ctrls.ToArray();

            var xtras = all.OfType<XtraTabControl>();
            foreach (var TC in xtras)
            {
                TC.AppearancePage.PageClient.BackColor = ctrl.BackColor;
                TC.AppearancePage.PageClient.Options.UseBackColor = ConstantTable.GetInt32(1616) != 0;
            }

            var radios = all.OfType<RadioGroup>();
            QueryHelpers.ForEach(radios, radio => StyleRadioGroup(ctrl, radio));

            foreach (var C in all.Where(IsLayoutTarget))
            {
                // Each lambda captures its own C, so OnTargetLayout receives the control that
                // raised Layout. Calling this method twice on the same controls subscribes the
                // handler twice.
                C.Layout += (s, e) => OnTargetLayout(C, e);
            }
        }

        public static Color DefaultBackColor => Properties.Settings.Default.EnterpriseThemeColor;

        public static void ConfigureBarManager(this BarManager manager)
        {
            manager.AllowCustomization = ConstantTable.GetInt32(1620) != 0;
            manager.AllowQuickCustomization = ConstantTable.GetInt32(1624) != 0;
            manager.AllowShowToolbarsPopup = ConstantTable.GetInt32(1628) != 0;
            manager.AllowMoveBarOnToolbar = ConstantTable.GetInt32(1632) != 0;
            // The ConfigureBar delegate is built from SetBarVisibility on first use and cached,
            // then applied to every bar in the manager.
            QueryHelpers.ForEach((IEnumerable<Bar>)manager.Bars, DelegateCache.ConfigureBar ?? (DelegateCache.ConfigureBar = DelegateCache.Instance.SetBarVisibility));
        }

        public static bool IsModifierKeyPressed(this UIDocument uiDocument)
        {
            // Reads live WPF keyboard state at call time and checks only the two Ctrl keys.
            return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        }

        /// <summary>
        /// Rebuilds LookUpEdit from a collection of <para>Names</para>
        /// </summary>
        public static void PopulateLookUp<T>(this RepositoryItemLookUpEdit lookUpEdit,
            Dictionary<T, string> names,
            string valueMember = null, string displayMember = null)
        {
            // Null or empty member names fall back to defaults. The display default is derived
            // from the final valueMember.
            valueMember = valueMember.OrIfEmpty(EmptyHolder22.Get());
            displayMember = displayMember.OrIfEmpty(string.Concat(Slot041.Get(), valueMember));

            lookUpEdit.DataSource = names;
            // The editor's ValueMember and DisplayMember come from ParameterIds. The valueMember
            // and displayMember arguments feed only NullText and the column caption.
            lookUpEdit.ValueMember = ParameterIds.GetString(5561);
            lookUpEdit.DisplayMember = ParameterIds.GetString(5568);
            // The drop-down never shows more rows than there are entries. For example, 3 names
            // give 3 rows when the configured cap is at least 3.
            lookUpEdit.DropDownRows = Math.Min(names.Count, ConstantTable.GetInt32(1648));
            lookUpEdit.TextEditStyle = TextEditStyles.DisableTextEditor;

            // An empty dictionary gets a NullText built from displayMember instead of valueMember.
            lookUpEdit.NullText = names.Count != 0
                ? string.Concat(MossPrelude.Get(), valueMember)
                : string.Concat(Holder1322.Get(), displayMember);
            // Columns are cleared first, so repeated calls leave a single display column.
            lookUpEdit.Columns.Clear();
            lookUpEdit.Columns.Add(new LookUpColumnInfo(lookUpEdit.DisplayMember, string.Concat(SharedValueHolder18.Get(), displayMember)));
        }

        /// <summary>
        /// Updates RepositoryItemLookUpEdit's ValueMember, and DisplayMember properties.
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="grd"></param>
        /// <param name="doc"></param>
        /// <param name="view"></param>
        public static void PopulateReferencePlanes(this RepositoryItemLookUpEdit lookUpEdit,
                                                            bool grd,
            Document doc, View view = null)
        {
            // Without a view, planes are collected from the whole document; with a view, only from
            // that view.
            var collector = view == null
                ? new FilteredElementCollector(doc)
                : new FilteredElementCollector(doc, view.Id);
            // Sorting by name and then by id gives each group a stable id order. GroupBy keeps the
            // groups in order of first appearance.
            var gd = collector.OfClass(typeof(ReferencePlane)).Cast<ReferencePlane>()
                .OrderBy(rp => rp.Name).ThenBy(rp => rp.Id.IntegerValue).GroupBy(rp => rp.Name);

            var planes = new Dictionary<ReferencePlane, string>();
            var names = new Dictionary<string, string>();
            foreach (var g in gd)
            {
                // A name shared by several planes sends each plane through
                // AddDuplicateReferencePlane. A unique name is added under the name itself.
                if (g.Count() > 1)
                {
                    QueryHelpers.ForEach(g, r => AddDuplicateReferencePlane(planes, names, g, r));
                }
                else
                {
                    AddReferencePlane(planes, names, g.First(), g.Key);
                }
            }

            var valueMember = InstanceHolder0905.Get();
            // When grd is true, the string-keyed names dictionary is bound. Otherwise the
            // ReferencePlane-keyed dictionary is bound.
            if (grd)
            {
                lookUpEdit.PopulateLookUp(names, valueMember, StringHolder.Text);
                return;
            }

            lookUpEdit.PopulateLookUp(planes, valueMember, StringHolder.Text);
        }
    }
}
