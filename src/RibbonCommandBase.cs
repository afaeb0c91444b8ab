using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Result = Autodesk.Revit.UI.Result;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// A base implementation of the <see cref="Autodesk.Revit.UI.IExternalCommand"/> interface
    /// which provides the ribbon button data of a command and wraps its execution.
    /// </summary>
    internal abstract partial class RibbonCommandBase : IExternalCommand
    {
        #region static properties

        /// <summary>
        /// Gets the text of the button.
        /// </summary>
        protected abstract string ButtonText { get; }

        /// <summary>
        /// Gets the topic used for contextual help.
        /// </summary>
        public abstract string HelpTopic { get; }

        /// <summary>
        /// Gets the Icon resource.
        /// </summary>
        /// <value>
        /// The Icon resource.
        /// </value>
        public abstract Stream IconResource { get; }

        /// <summary>
        /// Gets the internal name of the command, derived from its type name.
        /// </summary>
        public string InternalName
        {
            get
            {
                // The type name is split into words and the same replacement is applied twice, so
                // the name is built from the class name and changes if the class is renamed.
                return StringExtensions.SplitJoinWords(GetType().Name, ParameterIds.GetString(4653))
                    .Replace(ParameterIds.GetString(4656), ParameterIds.GetString(4653))
                    .Replace(ParameterIds.GetString(4656), ParameterIds.GetString(4653))
                    .Trim();
            }
        }

        /// <summary>
        /// Gets the default tool tip for this command.
        /// </summary>
        protected virtual string Tooltip
        {
            get { return InternalName; }
        }

        /// <summary>
        /// Gets the resource of the tool tip image (if any).
        /// </summary>
        protected virtual Stream LargeIconOverride
        {
            get { return null; }
        }

        /// <summary>
        /// Gets a value indicating whether the command runs in development mode.
        /// </summary>
        internal virtual bool IsDevelopmentMode
        {
            get { return ConstantTable.Get(1180) != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the user must be signed in to run the command.
        /// </summary>
        protected virtual bool RequiresLicenseCheck
        {
            get { return ConstantTable.Get(1184) != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether a successful execution is logged.
        /// </summary>
        protected virtual bool LogUsage
        {
            get { return ConstantTable.Get(1188) != 0; }
        }

        /// <summary>
        /// Gets the context type of contextual help for the command.
        /// </summary>
        /// <value>
        /// The context help type.
        /// </value>
        public virtual ContextualHelpType HelpType
        {
            get { return (ContextualHelpType)ConstantTable.Get(1192); }
        }

        /// <summary>
        /// Sets up the contextual help for the command.
        /// </summary>
        /// <returns>null if not set</returns>
        /// <returns>the contextual help</returns>
        protected ContextualHelp CreateContextualHelp()
        {
            //Help topic must be set to a value
            if (StringExtensions.IsNullOrEmpty(HelpTopic)) return null;

            //Create the contextual help
            return new ContextualHelp(HelpType, HelpTopic);
        }

        /// <summary>
        /// Gets a Stream providing the LargeImage resource.
        /// <seealso cref="Autodesk.Revit.UI.PushButtonData.LargeImage"/>
        /// </summary>
        public virtual Stream LargeIconResource
        {
            get { return IconResource; }
        }

        public Stream IconStream => IconResource;

        public Stream GetResourceStream() => IconResource;

        public string CommandName => InternalName;

        public string GetCommandDescription() => HelpTopic;

        /// <summary>
        /// The type used as the availability class of the command.
        /// </summary>
        protected virtual Type CommandType
        {
            get { return Type.GetTypeFromHandle(KnownTypeHandleThree.GetTypeHandle()); }
        }

        /// <summary>
        /// Creates the push button data of the command.
        /// </summary>
        /// <param name="icon">Icon resource.</param>
        /// <returns>
        /// The push button data.
        /// </returns>
        public PushButtonData CreateButtonData(Stream icon = null)
        {
            //Setup the image - either passed or from the IconResource property.
            BitmapFrame image = (icon != null) ? BitmapFrame.Create(icon) :
                                (IconResource != null) ? BitmapFrame.Create(IconResource) :
                                BitmapFrameHolder.Frame;

            // A passed icon is used for both sizes; otherwise LargeIconResource is tried, and by
            // default it returns IconResource.
            BitmapFrame largeImage = (icon != null) ? image :
                                     (LargeIconResource != null) ? BitmapFrame.Create(LargeIconResource) : image;

            // The button name joins the product name with its spaces removed to InternalName; it
            // must be unique on the ribbon, so two commands with the same class name would clash.
            var button = new PushButtonData(
                ResourceSource.ProductName.Replace(ParameterIds.GetString(4653), "") + ParameterIds.GetString(4661) + InternalName,
                StringExtensions.SplitJoinWords(GetType().Name, ParameterIds.GetString(4664)).Trim(),
                Assembly.GetExecutingAssembly().Location,
                GetType().FullName)
            {
                Image = image,
                LargeImage = largeImage,
                ToolTip = ((IsDevelopmentMode ? ParameterIds.GetString(4667) : "") + Tooltip).Trim(),
                ToolTipImage = (LargeIconOverride != null) ? BitmapFrame.Create(LargeIconOverride) : ImageSourceHolder.Icon,
                AvailabilityClassName = CommandType.FullName
            };

            // Set the contextual help
            button.SetContextualHelp(CreateContextualHelp());

            //Return the button
            return button;
        }

        /// <summary>
        /// A value indicating if this command starts a TransactionGroup at the start of the
        /// command, and commits the transaction group at the successful conclusion of the command.
        /// </summary>
        protected virtual bool UsesTransactionGroup
        {
            get
            {
                // Commands whose availability type is the one compared here run without an undo
                // group.
                return CommandType != Type.GetTypeFromHandle(OpaqueTypeHandleB.GetTypeHandle());
            }
        }

        /// <summary>
        /// Gets the name of the transaction group of the command.
        /// </summary>
        protected virtual string TransactionGroupName
        {
            get { return InternalName; }
        }

        /// <summary>
        /// Gets the result of the method when the exception occurs which has not
        /// otherwise been handled by this assembly.
        /// </summary>
        /// <value>
        /// The default exception result.
        /// </value>
        protected virtual Result FailureResult
        {
            get { return (Result)ConstantTable.Get(1196); }
        }

        /// <summary>
        /// The name used for the log entries of the command.
        /// </summary>
        private string ThisMethodName
        {
            get { return InternalName; }
        }

        #endregion

        #region Execution

        /// <summary>
        /// Executes the command itself.
        /// </summary>
        protected abstract Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements);

        /// <summary>
        /// The method that Revit hooks into the command execution.
        /// </summary>
        /// <returns>The Revit UI Result of the execution</returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ApplicationBase.SetLogIDHeader(ThisMethodName, ParameterIds.GetString(4698), ConstantTable.Get(1200) != 0, StringHolder.Text);

            NotificationService.CheckNotifications(ConstantTable.Get(1204) != 0);

            // Check that the user is signed in if required.
            if (RequiresLicenseCheck)
            {
                if (!LorbenixSession.SignIn(ConstantTable.Get(1208) != 0, null, null, ConstantTable.Get(1212) != 0))
                {
                    // If the sign in fails then log this error and inform user
                    ApplicationBase.LogEntry(ThisMethodName, string.Concat(ResourceSource.ProductName, ParameterIds.GetString(4713)));
                    message = string.Format(IBrushSource.GetText(), ResourceSource.ProductName);

                    // Return the error
                    return (Result)ConstantTable.Get(1216);
                }
            }

            // Outside development mode this environment check is skipped entirely.
            if (IsDevelopmentMode)
            {
                if (!Holder0722.Check(StaticHolder1293.GetValue()))
                {
                    ApplicationBase.LogEntry(ThisMethodName, ParameterIds.GetString(4746));
                    message = string.Format(SentinelHolder077.GetText(), ResourceSource.ProductName);

                    // Return the error
                    return (Result)ConstantTable.Get(1220);
                }
            }

            // Initialize runs only after both checks pass and before any document work.
            StartupApplication.Initialize();

            if (IsDevelopmentMode)
            {
                ColumnEditorBinder.DiagnosticsEnabled = ConstantTable.Get(1224) != 0;
            }

            // A null commandData is logged but not rejected; the code below must tolerate it.
            if (commandData == null)
            {
                Holder0335.GetInstance().Write(ParameterIds.GetString(4781));
            }

            TransactionGroup tg = TransactionGroupHolder.Group;
            Result result = (Result)ConstantTable.Get(1228);
            try
            {
                //Open the transaction group
                if (UsesTransactionGroup)
                {
                    // When commandData is null the group falls back to the active document held by
                    // ResourceSource, so a command run outside the ribbon still gets an undo
                    // group.
                    Document doc = commandData?.Application.ActiveUIDocument.Document ?? ResourceSource.ActiveDocument;
                    tg = new TransactionGroup(doc, TransactionGroupName);
                    // The start status is not checked, so a group that fails to start is still
                    // passed to ExecuteCommand and later disposed.
                    TransactionStatus txStart = tg.Start();
                }

                // Set the result of running this command.
                result = ExecuteCommand(commandData, ref message, elements);

                // Log the usage of a successful command (if required).
                if (result == Result.Succeeded && LogUsage)
                {
                    TransactionWrapper.LogUsage(InternalName, ConstantTable.Get(1232) != 0);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from ExecuteCommand or usage logging are not rethrown; the command
                // reports FailureResult instead.
                result = FailureResult;
                ApplicationBase.HandleException(ex, ThisMethodName);
            }
            finally
            {
                // Commit changes to this group (if required).
                if (UsesTransactionGroup && result == Result.Succeeded && tg != null)
                {
                    TransactionStatus txEnd = tg.Commit();
                }
                // Cleanup
                if (tg != null) tg.Dispose();
                // The final result is logged on every path, including early failure paths inside
                // the try.
                ApplicationBase.LogEntry(ThisMethodName, result.ToString());
            }

            return result;
        }

        #endregion
    }
}
