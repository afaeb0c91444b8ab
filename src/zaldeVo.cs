/*
 * Two Revit ribbon commands and a static resource-string accessor. Both commands subclass
 * RibbonCommandBase and override the same members: button text, help topic, icon stream, command
 * type and ExecuteCommand. HelpCommand joins LorbenixClient.ApiBaseAddress with
 * Strings.UpdatesFolder and passes the result to Process.Start. NotificationsCommand shows
 * NotificationConfigurationDialog. ProductInfoResources builds one ResourceManager on first use
 * and keeps it in a static field. Each of its properties asks that manager for the key that
 * matches the property's name, in the culture held by Culture.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using alleBex.Core.Revit;
using RvtApp = Autodesk.Revit.ApplicationServices;
using RvtDb = Autodesk.Revit.DB;
using RvtUI = Autodesk.Revit.UI;
using RvtElectrical = Autodesk.Revit.DB.Electrical;
using RvtMechanical = Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode Revit opens no transaction for this command. Any future change
    /// to the model inside ExecuteCommand must start and commit its own Transaction.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    class HelpCommand : RibbonCommandBase
    {
        /// <summary>
        /// This static property is shared by every HelpCommand. NotificationsCommand has its own
        /// separate static of the same name, so setting one does not change the other.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }
        protected override String ButtonText { get { return Strings.RefreshAllebexConfigData; } }
        public override string HelpTopic { get { return Strings.AddinPopupRefreshAlleBexConfigDataDescription; } }
        /// <summary>
        /// Each get opens a new stream over the embedded resource, so whoever reads it is
        /// responsible for disposing it. GetManifestResourceStream returns null when no resource in
        /// the executing assembly has the name in Strings.RefreshIcon150, so a renamed or missing
        /// icon shows up as null here rather than as an exception.
        /// </summary>
        public override System.IO.Stream IconResource
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetManifestResourceStream(Strings.RefreshIcon150);
            }
        }
        /// <summary>
        /// The Type is rebuilt from the runtime handle returned by OpaqueTypeHandleB.GetTypeHandle
        /// on each get. Which type it names depends entirely on that method, and
        /// NotificationsCommand resolves its type through the same call.
        /// </summary>
        protected override System.Type CommandType { get { return System.Type.GetTypeFromHandle(OpaqueTypeHandleB.GetTypeHandle()); } }

        /// <summary>
        /// The ExternalCommandData, message and element set are not read. The command's only effect
        /// is starting an external process.
        /// </summary>
        protected override RvtUI.Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The two strings are concatenated with no separator handling. A base of "A/" and a
            // folder of "B" give "A/B", but a base of "A" gives "AB", so any slash has to be part
            // of one of the two values.
            System.Diagnostics.Process.Start(LorbenixClient.ApiBaseAddress + Strings.UpdatesFolder);
            // Revit is told Failed even when Process.Start returned normally. An exception from
            // Process.Start is not caught here.
            return RvtUI.Result.Failed;
        }
    }

    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    class NotificationsCommand : RibbonCommandBase
    {
        internal static string HelpLinkUrl { get; set; }
        protected override String ButtonText { get { return Strings.NotificationToggle; } }
        public override string HelpTopic { get { return Strings.AddinPopupNotificationToggleDescription; } }
        public override System.IO.Stream IconResource
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetManifestResourceStream(Strings.GuideUsIcon150);
            }
        }
        /// <summary>
        /// This is the same handle call that HelpCommand uses, so both commands report whatever
        /// type OpaqueTypeHandleB.GetTypeHandle yields.
        /// </summary>
        protected override System.Type CommandType { get { return System.Type.GetTypeFromHandle(OpaqueTypeHandleB.GetTypeHandle()); } }

        /// <summary>
        /// The work is delegated to the static ShowConfigurationDialog method. No document,
        /// selection or transaction is involved.
        /// </summary>
        protected override RvtUI.Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Control stays here until ShowConfigurationDialog returns. The value it returns is
            // stored but does not affect the result below.
            var o = Core.Revit.ProductInfo.Forms.NotificationConfigurationDialog.ShowConfigurationDialog();
            // Succeeded is returned whatever the dialog returned, as long as
            // ShowConfigurationDialog does not throw.
            return RvtUI.Result.Succeeded;
        }
    }
}

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Read-only access to localized text stored under the base name given in ResourceManager.
    /// Every member is static, so callers use the class name and never need an instance.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ProductInfoResources
    {
        /// <summary>
        /// This field stays null until the first ResourceManager get. After that it holds one
        /// manager for the lifetime of the AppDomain.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// While this is null, ResourceManager.GetString resolves text with the thread's current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor has no body and nothing in this class calls it. The string lookups work
        /// without an instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProductInfoResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The check and the assignment are not locked. Two threads making the first call
                // together can each build a manager, and whichever assignment lands last is kept.
                // Both managers read the same embedded resources, so lookups return the same text
                // either way.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded .resources name in this class's
                    // assembly. If it does not, building the manager still succeeds, but the first
                    // GetString throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("alleBex.Core.Revit.ProductInfo.ProductInfoResources", typeof(ProductInfoResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Every string property follows this pattern: the key equals the property name, and the
        /// lookup uses resourceCulture. If the key is absent from the requested culture,
        /// ResourceManager tries parent cultures and then the neutral resources. It returns null
        /// only when no level has the key.
        /// </summary>
        internal static string Accept
        {
            get
            {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }

        internal static string AssignLorbenixProject
        {
            get
            {
                return ResourceManager.GetString("AssignLorbenixProject", resourceCulture);
            }
        }

        internal static string CheckedOutToNotice
        {
            get
            {
                return ResourceManager.GetString("CheckedOutToNotice", resourceCulture);
            }
        }

        internal static string ConfigurationsCheckedOutErrorText
        {
            get
            {
                return ResourceManager.GetString("ConfigurationsCheckedOutErrorText", resourceCulture);
            }
        }

        internal static string ConfirmSyncDataPrompt
        {
            get
            {
                return ResourceManager.GetString("ConfirmSyncDataPrompt", resourceCulture);
            }
        }

        internal static string ConnectionError
        {
            get
            {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }

        internal static string CouldNotFindEulaNotice
        {
            get
            {
                return ResourceManager.GetString("CouldNotFindEulaNotice", resourceCulture);
            }
        }

        internal static string CreateNewProjectPrompt
        {
            get
            {
                return ResourceManager.GetString("CreateNewProjectPrompt", resourceCulture);
            }
        }

        internal static string Decline
        {
            get
            {
                return ResourceManager.GetString("Decline", resourceCulture);
            }
        }

        internal static string LorbenixLogin
        {
            get
            {
                return ResourceManager.GetString("LorbenixLogin", resourceCulture);
            }
        }

        internal static string LorbenixProject
        {
            get
            {
                return ResourceManager.GetString("LorbenixProject", resourceCulture);
            }
        }

        /// <summary>
        /// The text comes back exactly as stored. If it holds composite-format placeholders, the
        /// caller must supply the arguments through string.Format; this getter does no formatting.
        /// </summary>
        internal static string InvalidLocationAssignmentsMessage
        {
            get
            {
                return ResourceManager.GetString("InvalidLocationAssignmentsMessage", resourceCulture);
            }
        }

        internal static string InvalidLocationDataTableMessage
        {
            get
            {
                return ResourceManager.GetString("InvalidLocationDataTableMessage", resourceCulture);
            }
        }

        internal static string LastSync
        {
            get
            {
                return ResourceManager.GetString("LastSync", resourceCulture);
            }
        }

        /// <summary>
        /// No value is cached here. A change to Culture between two reads can return different text
        /// for the same key.
        /// </summary>
        internal static string LicenseDataSignatureError
        {
            get
            {
                return ResourceManager.GetString("LicenseDataSignatureError", resourceCulture);
            }
        }

        internal static string LicenseDetectionError
        {
            get
            {
                return ResourceManager.GetString("LicenseDetectionError", resourceCulture);
            }
        }

        internal static string LicenseIsNotActive
        {
            get
            {
                return ResourceManager.GetString("LicenseIsNotActive", resourceCulture);
            }
        }

        internal static string Login
        {
            get
            {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        internal static string LoginCaptureError
        {
            get
            {
                return ResourceManager.GetString("LoginCaptureError", resourceCulture);
            }
        }

        internal static string Logout
        {
            get
            {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }

        internal static string LogoutConfirm
        {
            get
            {
                return ResourceManager.GetString("LogoutConfirm", resourceCulture);
            }
        }

        /// <summary>
        /// Renaming this property without renaming the resource key makes the getter return null.
        /// The lookup uses the literal string, not the property name.
        /// </summary>
        internal static string MustAcceptEulaNotice
        {
            get
            {
                return ResourceManager.GetString("MustAcceptEulaNotice", resourceCulture);
            }
        }

        internal static string MustBeModelFileError
        {
            get
            {
                return ResourceManager.GetString("MustBeModelFileError", resourceCulture);
            }
        }

        internal static string NewNotificationTitle
        {
            get
            {
                return ResourceManager.GetString("NewNotificationTitle", resourceCulture);
            }
        }

        internal static string NewProjectCreatedNotice
        {
            get
            {
                return ResourceManager.GetString("NewProjectCreatedNotice", resourceCulture);
            }
        }

        internal static string NoAccessToProjectNotice
        {
            get
            {
                return ResourceManager.GetString("NoAccessToProjectNotice", resourceCulture);
            }
        }

        internal static string NoProjectNameAssigned
        {
            get
            {
                return ResourceManager.GetString("NoProjectNameAssigned", resourceCulture);
            }
        }

        internal static string NoProjectNumberAssigned
        {
            get
            {
                return ResourceManager.GetString("NoProjectNumberAssigned", resourceCulture);
            }
        }

        internal static string NotificationsUpdateError
        {
            get
            {
                return ResourceManager.GetString("NotificationsUpdateError", resourceCulture);
            }
        }

        internal static string NotificationsUpdateSuccess
        {
            get
            {
                return ResourceManager.GetString("NotificationsUpdateSuccess", resourceCulture);
            }
        }

        internal static string Offline
        {
            get
            {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }

        /// <summary>
        /// Each call reaches ResourceManager.GetString, which keeps its own per-culture resource
        /// sets. Repeated reads after the first do not reload the resource file.
        /// </summary>
        internal static string OfflineLicenseValidUntil
        {
            get
            {
                return ResourceManager.GetString("OfflineLicenseValidUntil", resourceCulture);
            }
        }

        internal static string Online
        {
            get
            {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }

        internal static string ProjectConfigCannotFetchNotice
        {
            get
            {
                return ResourceManager.GetString("ProjectConfigCannotFetchNotice", resourceCulture);
            }
        }

        internal static string ProjectConfigDoesNotExistError
        {
            get
            {
                return ResourceManager.GetString("ProjectConfigDoesNotExistError", resourceCulture);
            }
        }

        internal static string ProjectConfigMustBeDefinedError
        {
            get
            {
                return ResourceManager.GetString("ProjectConfigMustBeDefinedError", resourceCulture);
            }
        }

        internal static string ProjectNotSyncedWithLorbenixNotice
        {
            get
            {
                return ResourceManager.GetString("ProjectNotSyncedWithLorbenixNotice", resourceCulture);
            }
        }

        internal static string RefreshLorbenixData
        {
            get
            {
                return ResourceManager.GetString("RefreshLorbenixData", resourceCulture);
            }
        }

        internal static string RefreshLorbenixDataCompleted
        {
            get
            {
                return ResourceManager.GetString("RefreshLorbenixDataCompleted", resourceCulture);
            }
        }

        internal static string RefreshLorbenixDataPrompt
        {
            get
            {
                return ResourceManager.GetString("RefreshLorbenixDataPrompt", resourceCulture);
            }
        }

        internal static string RefreshLorbenixNoDataSelectedError
        {
            get
            {
                return ResourceManager.GetString("RefreshLorbenixNoDataSelectedError", resourceCulture);
            }
        }

        internal static string RetrievingNotificationsError
        {
            get
            {
                return ResourceManager.GetString("RetrievingNotificationsError", resourceCulture);
            }
        }

        internal static string UserIsNotLicensedError
        {
            get
            {
                return ResourceManager.GetString("UserIsNotLicensedError", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last accessor. Any new key added to the resources needs a matching property
        /// written in the same pattern, because nothing here enumerates keys automatically.
        /// </summary>
        internal static string WorkingOfflineNotice
        {
            get
            {
                return ResourceManager.GetString("WorkingOfflineNotice", resourceCulture);
            }
        }
    }
}
