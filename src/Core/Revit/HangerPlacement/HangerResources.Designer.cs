namespace alleBex.Core.Revit.HangerPlacement
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HangerResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called from calling assembly by reflection")]
        internal HangerResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if ((HangerResources.resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("alleBex.Core.Revit.HangerPlacement.HangerResources", typeof(HangerResources).Assembly);
                    HangerResources.resourceMan = temp;
                }
                return HangerResources.resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return HangerResources.resourceCulture;
            }
            set {
                HangerResources.resourceCulture = value;
            }
        }

        internal static string ClearClashesTransactionName
        {
            get
            {
                return ResourceManager.GetString("ClearClashesTransactionName", Culture);
            }
        }

        internal static string CollisionAdjustment_MoveBack
        {
            get
            {
                return ResourceManager.GetString("CollisionAdjustment_MoveBack", Culture);
            }
        }

        internal static string CollisionAdjustment_MoveBackThenStretch
        {
            get
            {
                return ResourceManager.GetString("CollisionAdjustment_MoveBackThenStretch", Culture);
            }
        }

        internal static string CollisionAdjustment_StretchThenMoveBack
        {
            get
            {
                return ResourceManager.GetString("CollisionAdjustment_StretchThenMoveBack", Culture);
            }
        }

        internal static string Hanger
        {
            get
            {
                return ResourceManager.GetString("Hanger", Culture);
            }
        }

        internal static string HighlightClashesTransactionName
        {
            get
            {
                return ResourceManager.GetString("HighlightClashesTransactionName", Culture);
            }
        }

        internal static string MultiRunAction_ChangeOfDirection
        {
            get
            {
                return ResourceManager.GetString("MultiRunAction_ChangeOfDirection", Culture);
            }
        }

        internal static string MultiRunAction_EntirePath
        {
            get
            {
                return ResourceManager.GetString("MultiRunAction_EntirePath", Culture);
            }
        }

        internal static string MultiRunAction_SingleHanger
        {
            get
            {
                return ResourceManager.GetString("MultiRunAction_SingleHanger", Culture);
            }
        }

        internal static string PointLoadSelectionPrompt
        {
            get
            {
                return ResourceManager.GetString("PointLoadSelectionPrompt", Culture);
            }
        }

        internal static string ProfileCopyDefaultName
        {
            get
            {
                return ResourceManager.GetString("ProfileCopyDefaultName", Culture);
            }
        }

        internal static string ProfileCopyPrompt
        {
            get
            {
                return ResourceManager.GetString("ProfileCopyPrompt", Culture);
            }
        }

        internal static string ProfileCreateNewPrompt
        {
            get
            {
                return ResourceManager.GetString("ProfileCreateNewPrompt", Culture);
            }
        }

        internal static string ProfileDeleteConfirmPrompt
        {
            get
            {
                return ResourceManager.GetString("ProfileDeleteConfirmPrompt", Culture);
            }
        }

        internal static string ProfileDoesNotYetExistNotice
        {
            get
            {
                return ResourceManager.GetString("ProfileDoesNotYetExistNotice", Culture);
            }
        }

        internal static string ProfileNameExistsError
        {
            get
            {
                return ResourceManager.GetString("ProfileNameExistsError", Culture);
            }
        }

        internal static string ProfileRenamePrompt
        {
            get
            {
                return ResourceManager.GetString("ProfileRenamePrompt", Culture);
            }
        }

        internal static string ProfileRequiresStructureForBeamClampNotice
        {
            get
            {
                return ResourceManager.GetString("ProfileRequiresStructureForBeamClampNotice", Culture);
            }
        }

        internal static string TrapezeAttachment_BeamClamp
        {
            get
            {
                return ResourceManager.GetString("TrapezeAttachment_BeamClamp", Culture);
            }
        }

        internal static string TrapezeAttachment_BlueBanger
        {
            get
            {
                return ResourceManager.GetString("TrapezeAttachment_BlueBanger", Culture);
            }
        }

        internal static string TrapezeAttachment_Embed
        {
            get
            {
                return ResourceManager.GetString("TrapezeAttachment_Embed", Culture);
            }
        }

        internal static string TrapezeAttachment_None
        {
            get
            {
                return ResourceManager.GetString("TrapezeAttachment_None", Culture);
            }
        }

        internal static string TrapezeAttachment_RodCoupling
        {
            get
            {
                return ResourceManager.GetString("TrapezeAttachment_RodCoupling", Culture);
            }
        }

        internal static string TrapezeInvalidSpacingError
        {
            get
            {
                return ResourceManager.GetString("TrapezeInvalidSpacingError", Culture);
            }
        }

        internal static string TrapezeLoadFamilyAndRetry
        {
            get
            {
                return ResourceManager.GetString("TrapezeLoadFamilyAndRetry", Culture);
            }
        }

        internal static string TrapezeMissingAutoFamilyErrorFormat
        {
            get
            {
                return ResourceManager.GetString("TrapezeMissingAutoFamilyErrorFormat", Culture);
            }
        }

        internal static string TrapezeMissingFamilyErrorFormat
        {
            get
            {
                return ResourceManager.GetString("TrapezeMissingFamilyErrorFormat", Culture);
            }
        }

        internal static string TrapezeMissingMiniFamilyError
        {
            get
            {
                return ResourceManager.GetString("TrapezeMissingMiniFamilyError", Culture);
            }
        }
    }
}
