namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase : DialogFormBase
    {
        private void OnAutoDetectCheckedChanged(object sender, System.EventArgs e)
        {
            SingletonHolder1152.Invoke(HangerTypeLookUpEdit, (StaticHolder0083.Invoke(AutoDetectTypeCheckEdit) ? 1 : 0) == ConstantTable.ReadInt32(36792));
        }

        private void OnCenterRodCheckedChanged(object sender, System.EventArgs e)
        {
            SingletonHolder1152.Invoke(CenterRodMinWidthTextEdit, StaticHolder0083.Invoke(CenterRodMinWidthCheckEdit));
        }

        private void ConfigureHangerTypeLookUp(DevExpress.XtraEditors.LookUpEdit lookUpEdit)
        {
            SharedValueHolder33.Invoke(ComboItemsAccessor.Invoke(lookUpEdit), SingletonHolder1135.Invoke(this));
            StateHolder35.Invoke(ComboItemsAccessor.Invoke(lookUpEdit), ParameterIds.ReadString(5561));
            ValueHolder055.Invoke(ComboItemsAccessor.Invoke(lookUpEdit), ParameterIds.ReadString(5568));
            StaticHolder1215.Invoke(ComboItemsAccessor.Invoke(lookUpEdit), StarkSentinel.Invoke(SingletonHolder1135.Invoke(this)));
        }

        private void ShowSpacingHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, SpacingLabelControl);
        }

        private void ShowFromEndHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, FromEndLabelControl);
        }

        private void ShowGapDistanceHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, GapDistanceLabelControl);
        }

        private void ShowBeamOffsetHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, BeamOffsetLabelControl);
        }

        private void ShowCenterRodHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, CenterRodMinWidthCheckEdit);
        }

        private void ShowToleranceHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, ToleranceLabelControl);
        }

        private void ShowMovementIntervalHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, MovementIntervalLabelControl);
        }

        private void ShowMaximumMovementHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, MaximumMovementLabelControl);
        }

        private void ShowStretchIntervalHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, StretchIntervalLabelControl);
        }

        private void ShowMaximumStretchHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, MaximumStretchLabelControl);
        }

        private void ShowMaximumStrutLengthHint(DevExpress.XtraEditors.BaseControl control)
        {
            ColumnEditorBinder.ShareToolTip(control, ToolTips, MaximumStrutLengthLabelControl);
        }

        private void ConfigureProfileButton(DevExpress.XtraBars.BarButtonItem button)
        {
            BarItemBinder.Invoke(button, InstanceHolder586.Call(BarItemHelper.Invoke(button), InstanceHolder0184.Invoke(ProfileGroupControl)));
        }

        private void WireProfileButtonClick(DevExpress.XtraBars.BarButtonItem button)
        {
            BarItemClickBinder.Invoke(button, new DevExpress.XtraBars.ItemClickEventHandler(OnProfileButtonClick));
        }

        private void OnProfileSelectionChanged2(object sender, System.EventArgs e)
        {
            RefreshProfileList(StringHolder.Text);
            OnProfileSelectionChanged(ProfileComboBoxEdit, System.EventArgs.Empty);
        }

        private bool ShouldShowStrutOptions()
        {
            if ((int)(HangerContentSelection)SingletonHolder074.Invoke(HangerSelectionRadioGroup) == ConstantTable.ReadInt32(36796))
            {
                return (StaticHolder0083.Invoke(AutoDetectTypeCheckEdit) ? 1 : 0) == ConstantTable.ReadInt32(36800);
            }
            return ConstantTable.ReadInt32(36804) != 0;
        }

        private bool IsFirstRadioOptionSelected()
        {
            return (int)(HangerContentSelection)SingletonHolder074.Invoke(HangerSelectionRadioGroup) == ConstantTable.ReadInt32(36808);
        }

        private bool IsSecondRadioOptionSelected()
        {
            return (int)(HangerContentSelection)SingletonHolder074.Invoke(HangerSelectionRadioGroup) == ConstantTable.ReadInt32(36812);
        }

        private bool IsProfileSelected(HangerFamiliesConfigurationProfileBase profile)
        {
            return NameMatcher.Call(ProfileNameAccessor.Invoke(profile), InstanceHolder0184.Invoke(ProfileComboBoxEdit));
        }

        [System.Serializable]
        internal sealed class PredicateCache
        {
            public static System.Action<DevExpress.XtraEditors.TextEdit> TextEditMaskAction;
            public static System.Action<DevExpress.XtraEditors.CheckEdit> CheckEditResetAction;
            public static System.Action<System.ValueTuple<DevExpress.XtraEditors.CheckEdit, object>> CheckEditTagAction;
            public static System.Action<DevExpress.XtraEditors.RadioGroup> RadioGroupPopulateAction;
            public static System.Action<System.ValueTuple<DevExpress.XtraEditors.PictureEdit, string>> PictureEditRenderAction;
            public static System.Func<Autodesk.Revit.DB.FamilySymbol, string> FamilySymbolNameFunc;
            public static System.Func<Autodesk.Revit.DB.FamilySymbol, string> FamilySymbolLabelFunc;
            public static System.Func<Autodesk.Revit.DB.FamilySymbol, string> FamilySymbolDisplayNameFunc;
            public static System.Func<double, double> LengthToFeetFunc;
            public static System.Func<double, string> LengthToStringFunc;
            public static System.Func<double, double> LengthFromFeetFunc;
            public static System.Func<double, string> LengthFromFeetStringFunc;
            public static System.Action<DevExpress.XtraEditors.BaseControl> ControlWarningAction;
            public static System.Action<DevExpress.XtraEditors.BaseControl> ControlNoteAction;
            public static System.Func<HangerFamiliesConfigurationProfileBase, string> ProfileNameFunc;
            public static System.EventHandler<DevExpress.XtraEditors.XtraMessageShowingArgs> MessageShowingHandler;
            public static System.Func<DevExpress.XtraEditors.CheckEdit, bool> CheckEditStateFunc;
            public static System.Func<DevExpress.XtraEditors.CheckEdit, object> CheckEditTagFunc;
            public static readonly HangerFamiliesConfigurationBase.PredicateCache Instance = DelegateCacheFactory.Call();

            internal void ApplyTextEditMask(DevExpress.XtraEditors.TextEdit textEdit)
            {
                ColumnEditorBinder.AttachValueConversion(FontRasterizer.Invoke(textEdit), ResourceSource.ActiveDocument, SelfHolder80.Call());
            }

            internal void SetCheckEditDefault(DevExpress.XtraEditors.CheckEdit checkEdit)
            {
                Holder1178.Invoke(InstanceHolder1242.Invoke(checkEdit), ConstantTable.ReadInt32(77120));
            }

            internal void ApplyCheckEditTag(System.ValueTuple<DevExpress.XtraEditors.CheckEdit, object> item)
            {
                Holder017.Invoke(item.Item1, item.Item2);
            }

            internal void PopulateStrutTypes(DevExpress.XtraEditors.RadioGroup radioGroup)
            {
                ItemsClearer.Invoke(SharedHolder99.Invoke(CobbleCourse.Invoke(radioGroup)));
                ModuleActivator.Invoke(SharedHolder99.Invoke(CobbleCourse.Invoke(radioGroup)), EmptyHolder05.Call((StrutType)ConstantTable.ReadInt32(77124), ""));
                ModuleActivator.Invoke(SharedHolder99.Invoke(CobbleCourse.Invoke(radioGroup)), EmptyHolder05.Call((StrutType)ConstantTable.ReadInt32(77128), ""));
                ModuleActivator.Invoke(SharedHolder99.Invoke(CobbleCourse.Invoke(radioGroup)), EmptyHolder05.Call((StrutType)ConstantTable.ReadInt32(77132), ""));
            }

            internal void RenderPictureEdit(System.ValueTuple<DevExpress.XtraEditors.PictureEdit, string> item)
            {
                DevExpress.XtraEditors.PictureEdit pictureEdit = item.Item1;
                string resourceName = item.Item2;
                StaticHolder0604.Invoke(pictureEdit, InstanceHolder26.Call());
                PictureEditImageSetter.Invoke(pictureEdit, ImageFactory.Call(IconLoader.Load(SingletonHolder343.Call(), resourceName)));
            }

            internal string GetFamilySymbolName(Autodesk.Revit.DB.FamilySymbol familySymbol)
            {
                return ElementTypeNameReader.Invoke(familySymbol);
            }

            internal string GetFamilySymbolLabel(Autodesk.Revit.DB.FamilySymbol familySymbol)
            {
                return StaticHolder1323.Invoke(familySymbol);
            }

            internal string GetFamilySymbolDisplayName(Autodesk.Revit.DB.FamilySymbol familySymbol)
            {
                return ElementTypeNameReader.Invoke(familySymbol);
            }

            internal double ConvertToFeet(double value)
            {
                return value / ConstantTable.ReadDouble(77136);
            }

            internal string FormatLength(double length)
            {
                return RevitExtensions.FormatValue(length, ResourceSource.ActiveDocument, SelfHolder80.Call(), ConstantTable.ReadInt32(77144) != 0);
            }

            internal double ConvertFromFeet(double value)
            {
                return value / ConstantTable.ReadDouble(77148);
            }

            internal string FormatLengthWithUnits(double length)
            {
                return RevitExtensions.FormatValue(length, ResourceSource.ActiveDocument, SelfHolder80.Call(), ConstantTable.ReadInt32(77156) != 0);
            }

            internal void ShowStrutWarning(DevExpress.XtraEditors.BaseControl control)
            {
                ColumnEditorBinder.SetSuperToolTip(control, null, ControlTagReader.Invoke(control), ParameterIds.ReadString(240855));
            }

            internal void ShowStrutNote(DevExpress.XtraEditors.BaseControl control)
            {
                ColumnEditorBinder.SetSuperToolTip(control, null, ControlTagReader.Invoke(control), ParameterIds.ReadString(240886));
            }

            internal string GetProfileName(HangerFamiliesConfigurationProfileBase profile)
            {
                return ProfileNameAccessor.Invoke(profile);
            }

            internal void ShowMessageBox(object sender, DevExpress.XtraEditors.XtraMessageShowingArgs args)
            {
                ColumnEditorBinder.ApplyFormLayout((DevExpress.XtraEditors.XtraForm)RevisionTracker.Invoke(args), StaticInstanceHolder129.Invoke(new HangerPlacementCommand()), null, ConstantTable.ReadInt32(77160) != 0);
            }

            internal bool IsCheckEditChecked(DevExpress.XtraEditors.CheckEdit checkEdit)
            {
                return StaticHolder0083.Invoke(checkEdit);
            }

            internal object GetCheckEditTag(DevExpress.XtraEditors.CheckEdit checkEdit)
            {
                return SharedHolder02.Invoke(checkEdit);
            }
        }

        private sealed partial class CollisionLabelBinder
        {
            public System.Collections.Generic.Dictionary<TrapezeHangerStrutSize, string> strutSizeLookup;
            public System.Collections.Generic.Dictionary<CollisionAdjustments, string> collisionPreferenceLookup;
            public HangerFamiliesConfigurationBase Owner;

            internal void PopulateStrutSizeLookup(DevExpress.XtraEditors.LookUpEdit lookUpEdit)
            {
                ColumnEditorBinder.PopulateLookUp<TrapezeHangerStrutSize>(ComboItemsAccessor.Invoke(lookUpEdit), strutSizeLookup, InstanceHolder0184.Invoke(Owner.StrutSizeLabelControl), StringHolder.Text);
            }
        }
    }
}
