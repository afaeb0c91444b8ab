using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using Icon = System.Drawing.Icon;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace alleBex
{
	internal static partial class ColumnEditorBinder
	{
		private static bool diagnosticsEnabled;
		
		public static string ConfigurationKey
		{
			get
			{
				return Path.Combine(
					AppDataFolderProvider.Get(),
					ParameterIds.Get(5314));
			}
		}
		internal static bool DiagnosticsEnabled
		{
			private get
			{
				return diagnosticsEnabled;
			}
			set
			{
				// Each assignment registers the pane again, whether the value changed or not.
				diagnosticsEnabled = value;
				PaneRegistrar.Instance.Register(
					ParameterIds.Get(5365),
					DelegateCache.Instance.InitializeFlags);
			}
		}
		
		/// <summary>
		/// Applies the standard options to the given dialog before it is shown.
		/// </summary>
		/// <param name="dialog">Dialog to be configured</param>
		/// <param name="title">Title of the dialog; the current title is kept when null.</param>
		/// <param name="directory">Initial directory of file dialogs; the current one is kept when null.</param>
		/// <returns>The configured dialog.</returns>
		public static TDialog				ConfigureDialog<TDialog>(this TDialog						dialog,
		                                                                                 string							title				= null,
		                                                                                 string							directory				= null)
			where TDialog : XtraCommonDialog
		{
			if (dialog is XtraOpenFileDialog openFileDialog)
			{
				openFileDialog.Multiselect = ConstantTable.Get(1492) != 0;
				openFileDialog.CheckFileExists = ConstantTable.Get(1496) != 0;
			}
			else if (dialog is XtraSaveFileDialog saveFileDialog)
			{
				saveFileDialog.AutoUpdateFilterDescription = (DefaultBoolean)ConstantTable.Get(1500);
				saveFileDialog.OverwritePrompt = ConstantTable.Get(1504) != 0;
				saveFileDialog.CreatePrompt = ConstantTable.Get(1508) != 0;
			}
			else if (dialog is XtraFolderBrowserDialog folderBrowserDialog)
			{
				folderBrowserDialog.ShowNewFolderButton = ConstantTable.Get(1512) != 0;
			}

			// A null title or directory keeps the value already on the dialog.
			dialog.Title = title ?? dialog.Title;

			// RestoreDirectory and InitialDirectory are set only on file dialogs. The folder
			// browser is skipped here because it is not a FileDialogBase.
			if (dialog is FileDialogBase fileDialog)
			{
				fileDialog.RestoreDirectory = ConstantTable.Get(1516) != 0;
				fileDialog.InitialDirectory = directory ?? fileDialog.InitialDirectory;
			}

			return dialog;
		}

		#region Form

		/// <summary>
		/// Applies icon, position, border, layout and stored user-form settings to a form
		/// </summary>
		/// <param name="form">Form implementing the user-form setting system</param>
		/// <param name="icon">Icon Stream</param>
		/// <param name="helpTopic">help topic of the form</param>
		/// <param name="enableConfiguration">Enable the configuration buttons on forms that are no input boxes?</param>
		public static void 					ApplyFormLayout(this XtraForm form, Stream icon, string helpTopic, bool enableConfiguration = true)
		{
			FormSettingsState state = new FormSettingsState();

			Icon formIcon = icon == null ? null : IconLoader.FromStream(icon);
			// With no usable icon from the stream, the owner's icon is used, or the application
			// icon when the form has no owner.
			if (formIcon == null)
			{
				Form owner = form.Owner;
				formIcon = owner == null ? AppIconHolder.AppIcon : owner.Icon;
			}
			form.IconOptions.Icon = formIcon;
			form.StartPosition = (FormStartPosition)ConstantTable.Get(1520);
			// The current size becomes the minimum, so the user can enlarge the form but never
			// make it smaller than its designed size.
			form.MinimumSize = form.Size;

			FormBorderStyle currentBorderStyle = form.FormBorderStyle;
			FormBorderStyle borderStyle;
			if ((int)currentBorderStyle == ConstantTable.Get(1524))
				borderStyle = (FormBorderStyle)ConstantTable.Get(1532);
			else if ((int)currentBorderStyle == ConstantTable.Get(1528))
				borderStyle = (FormBorderStyle)ConstantTable.Get(1536);
			else
				borderStyle = (FormBorderStyle)ConstantTable.Get(1540);
			form.FormBorderStyle = borderStyle;

			// Layout handlers and stored settings are applied before the events are wired, and
			// after the minimum size is set, so restored sizes are compared against the designed
			// size.
			ApplyLayoutHandlers(form, ControlSequenceHolder.Controls);
			RestoreFormSettings(form);
			WireControlEvents(form, helpTopic);

			// Input boxes never get the configuration buttons, whatever enableConfiguration says.
			state.InputBoxForm = form as XtraInputBoxForm;
			if (state.InputBoxForm != null)
			{
				// Input boxes track their accept button, or the cancel button when there is no
				// accept button. The resize handler is attached only when one of them is a
				// control.
				state.HostControl = (state.InputBoxForm.AcceptButton ?? state.InputBoxForm.CancelButton) as Control;
				if (state.HostControl != null)
					form.Resize += state.OnFormResize;
			}
			else if (enableConfiguration)
			{
				var userFormAction                  = ConfigurationFormAction.FromForm(form);
				userFormAction.EnableExtendedButtonSupport = ConstantTable.Get(1544) != 0;
				userFormAction.EnableAddColumnButton       = ConstantTable.Get(1548) != 0;
				userFormAction.BindButtonNavigation();
			}

			if (DiagnosticsEnabled)
			{
				CreatePictureBox(form);
			}
		}
		

		/// <summary>
		/// Applies icon, position, border, layout and stored user-form settings to a form
		/// </summary>
		/// <param name="form">Form implementing the user-form setting system</param>
		/// <param name="command">command supplying icon and help topic</param>
		/// <param name="enableConfiguration">Enable the configuration buttons on forms that are no input boxes?</param>
		public static void 					ApplyFormLayout(this XtraForm form, RibbonCommandBase command, bool enableConfiguration = true)
		{
			ApplyFormLayout(
				form,
				command?.IconResource
			,	command?.HelpTopic
			,	enableConfiguration);
		}

		private static void 				RestoreFormSettings(XtraForm form)
		{
			FormLayoutContext context = new FormLayoutContext();
			context.Form       = form;
			context.StorageKey = ConfigurationKey;
			context.Configurations =
				JsonHelper.Load<UserFormConfigurations>(context.StorageKey, ConstantTable.Get(1552) != 0, ConstantTable.Get(1556) != 0)
				?? new UserFormConfigurations();

			// A missing item list or a version other than CurrentVersion discards every stored
			// entry and stamps the current version, so entries in an older shape are never read
			// back.
			if (context.Configurations.Data == null
			    || !Equals(context.Configurations.Version, UserFormConfigurations.CurrentVersion))
			{
				context.Configurations.Data   = Array.Empty<UserFormConfigurationData>();
				context.Configurations.Version = UserFormConfigurations.CurrentVersion;
			}

			// Entries are matched by form name, falling back to the form text when the name is
			// empty.
			context.ConfigName = StringExtensions.OrIfEmpty(context.Form.Name, context.Form.Text);
			context.Config     = context.Configurations.Data.FirstOrDefault(context.MatchesName);
			if (context.Config != null)
			{
				try
				{
					var size     = context.Form.Size;
					var location = context.Form.Location;
					var state    = context.Form.StartPosition;
					if (context.Config.LocationX > ConstantTable.Get(1560) &&
						context.Config.LocationY > ConstantTable.Get(1564))
					{
						context.Form.StartPosition = (FormStartPosition)ConstantTable.Get(1568);
						context.Form.Location = new Point(context.Config.LocationX, context.Config.LocationY);
					}
					// A maximized entry sets only the window state, and the stored width and
					// height are skipped in that case.
					if (context.Config.SizeIsMaximized)
					{
						context.Form.WindowState = (FormWindowState)ConstantTable.Get(1572);
					}
					else if (context.Config.SizeWidth > ConstantTable.Get(1576))
					{
						if (context.Config.SizeHeight > ConstantTable.Get(1580))
						{
							context.Form.Size =
								new Size(
									Math.Max(context.Config.SizeWidth, size.Width)
								,	Math.Max(context.Config.SizeHeight, size.Height));
						}
					}

					// If the restored bounds fail the on-screen check, the size, location and
					// start position captured before restoring are put back, so a window saved on
					// a monitor that is no longer attached still opens where the user can reach
					// it.
					if (!CenterRodCheckFinder.IsOnScreen(context.Form, ConstantTable.Get(1584) != 0))
					{
						context.Form.Size          = size;
						context.Form.Location      = location;
						context.Form.StartPosition = state;
					}
				}
				catch
				{
					// ignored
				}
			}
			else
			{
				// A form with no entry gets a new blank entry added to the list, so the close
				// handler has an entry to write into.
				context.Config = new UserFormConfigurationData();
				context.Configurations.Data = context.Configurations.Data
					.Union(CollectionHelper.Yield(context.Config))
					.ToArray();
			}

			// The handler is attached on both paths, so every form's settings are saved when it
			// closes.
			context.Form.FormClosed += context.OnFormClosed;
		}

#endregion
		
		/// <summary>
		/// Applies the grid view defaults to all grids of a dockable panel
		/// and wires its layout handlers and help topic.
		/// </summary>
		/// <param name="panel"></param>
		/// <param name="helpTopic"></param>
		public static void 					ApplyGridViewDefaults(this RevitDockablePanelBase panel, string helpTopic)
		{
			foreach (GridControl grid in CenterRodCheckFinder.GetControls(panel, ConstantTable.Get(1588) != 0).OfType<GridControl>())
			{
				QueryHelpers.ForEach(
					grid.ViewCollection.OfType<GridView>(),
					DelegateCache.Instance.SubscribeGridChanged);
			}
			ApplyLayoutHandlers(panel, ControlSequenceHolder.Controls);
			WireControlEvents(panel, helpTopic);
		}
	}
}
