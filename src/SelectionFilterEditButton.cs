using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Extensions;

using System.ComponentModel.Design;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Extensions;

namespace alleBex {
	/// <summary>
	/// A DevEx editor for viewing/configuring a SelectionFilter.
	/// </summary>
	[UserRepositoryItem("RegisterSelectionFilterEditButton")]
	internal class SelectionFilterEditRepositoryItem : RepositoryItemButtonEdit {
		private string _DialogTitle;
		private Stream _IconStream;

		private string _helpLink;
		private bool _AllowEmpty;
		private Predicate<Category> _CategoryAllowedInFilter;

		/// <summary>
		/// The name by which the control may be registered with the DevExpress inplementation.  This is the value
		/// which should be used by any consumer of the repository item.
		/// </summary>
		public const string EditButtonName = "SelectionFilterEditButton";

		static SelectionFilterEditRepositoryItem() { RegisterEditor(); }
		/// <summary>
		/// Initializes a new instance of the SelectionFilterEditRepositoryItem class.
		/// </summary>
		public SelectionFilterEditRepositoryItem() { RegisterEditor(); }

		/// <summary>
		/// The title for the SelectionFilterDesigner dialog.
		/// </summary>
		[Browsable(true), Category("Appearance"), DefaultValue(null), DXCategory(CategoryName.Appearance), Description("The title for the SelectionFilterDesigner dialog.")]
		public string DialogTitle { get { return _DialogTitle; } set { _DialogTitle = value; } }

		/// <summary>
		/// The icon which may be shown in the title bar for the SelectionFilterDesigner dialog.
		/// </summary>
		public Stream IconStream { get { return _IconStream; } set { _IconStream = value; } }

		/// <summary>
		/// The URL to a webpage which contains helpful information about selection filter usage and the associated
		/// forms.
		/// </summary>
		/// <remarks>
		/// When left null the value will be sought from higher up the UI hierarchy.  If this editor is used to configure
		/// the settings of the application then there will be a HelpLink property in which the settings form toolbar
		/// may be consumed; this value shall be used instead of a value being hardcoded as to keep consistency between
		/// various usages.
		/// </remarks>
		[Browsable(true), Category("Data"), DefaultValue(null), DXCategory(CategoryName.Data), Bindable(true), Description("When left null it will use DefaultHelpLink (if defined) otherwise if the parent is an IConfigurationForm the respective HelpLink will be used.\nProviding a value here should never duplicate a hardcoded string (set this in code if the URL is used in more than one spot!).")]
		public string HelpLink { get { return _helpLink; } set { _helpLink = value; } }

		/// <summary>
		/// Specifies if the user is allowed to configure the filter such that there is no actionable criteria.
		/// </summary>
		[Browsable(true), Category("Data"), DefaultValue(false), DXCategory(CategoryName.Data), Bindable(true), Description("Specifies if the user is allowed to configure the filter such that there is no actionable criteria.")]
		public bool AllowEmpty { get { return _AllowEmpty; } set { _AllowEmpty = value; } }

		/// <summary>
		/// Gets or sets a predicate against which the child categories of the categories present in the 
		/// category tree are allowed in a selection round a selection filter in a SelectionFilterDesigner's
		/// CommonSelectionFilterPanel.
		/// </summary>
		internal Predicate<Category> CategoryAllowedInFilter { get { return _CategoryAllowedInFilter; } set { _CategoryAllowedInFilter = value; } }

		internal Predicate<Category> CategoryFilter { get { return CategoryAllowedInFilter; } set { CategoryAllowedInFilter = value; } }

		internal Predicate<Category> IncludeAvailableCategoryScopes { get { return CategoryAllowedInFilter; } set { CategoryAllowedInFilter = value; } }

		internal bool AllowDefaultElementListIfNull { get { return AllowEmpty; } set { AllowEmpty = value; } }

		internal string ConfigurationName { get { return DialogTitle; } set { DialogTitle = value; } }

		/// <summary>
		/// The grid view whose cells use this editor.
		/// </summary>
		internal DevExpress.XtraGrid.Views.Grid.GridView View { get; set; }

		/// <summary>
		/// Prepares the editor before loading values from the BindingSource or DataSource.
		/// </summary>
		public override void BeginInit() {
			base.BeginInit();
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		/// <summary>
		/// Performs actions required by the control after setting the control or the form property values from the BindingSource or DataSource.
		/// </summary>
		public override void EndInit() {
			Form designerForm = null;
			// A default ellipsis button is added only when no buttons are configured, so the
			// designer dialog stays reachable without overriding buttons set up elsewhere.
			if (CollectionHelper.IsNullOrEmpty((IEnumerable<EditorButton>)Buttons)) { Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis)); }
			if(IsDesignMode) {
				IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;

				// At design time the root component of the designer host is preferred; the form
				// hosting the owning edit is used only when no designer host form is available.
				designerForm = host?.RootComponent as Form;
				designerForm = designerForm ?? OwnerEdit?.FindForm();

				if(designerForm != null) {
					// An empty HelpLink is filled from the hosting form so the editor shares that
					// form's link instead of holding its own copy.
					if (StringExtensions.IsNullOrEmpty(HelpLink)) {
						HelpLink = designerForm.GetHelpLink();
					}
					// The Closed handler is attached only when the link matches the form's link,
					// so a separately supplied HelpLink is never overwritten when the form closes.
					if(HelpLink == designerForm.GetHelpLink()) {
						designerForm.Closed += HandleFormClosed;
						// Unhooking on Disposed removes the form's reference to this item's
						// handler once the item is disposed.
						Disposed += HandleFormDisposed;
					}
				}
			}
			base.EndInit();

			// Local functions capture designerForm, so the Disposed handler clears the same
			// variable the Closed handler reads.
			void HandleFormClosed(object sender, EventArgs e) {
				HelpLink = designerForm.GetHelpLink();
			}

			void HandleFormDisposed(object sender, EventArgs e) {
				designerForm.Closed -= HandleFormClosed;
				Disposed -= HandleFormDisposed;
				designerForm = null;
			}
		}
		protected override object GetEditValueForExport(object editValue, ExportTarget exportTarget) {
			// Outside design mode an export writes the filter's XML, or null when the value is not
			// a SelectionFilter.
			if(IsDesignMode) return base.GetEditValueForExport(editValue, exportTarget);
			return (editValue as SelectionFilter)?.SerializeFilter();
		}
		/// <summary>
		/// Gets the value based on the editor name.
		/// </summary>
		public override string EditorTypeName { get { return EditButtonName; } }

		/// <summary>
		/// Registers the editor with the DevExpress editor registry.
		/// </summary>
		public static void RegisterEditor() { EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditButtonName, typeof(SelectionFilterButtonEdit), typeof(SelectionFilterEditRepositoryItem), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true, EditImageIndexes.ButtonEdit)); }
		/// <summary>
		/// Copies the specified settings from a different RepositoryItemButtonEdit instance.
		/// </summary>
		public override void Assign(RepositoryItem item) {
			BeginUpdate();
			try {
				base.Assign(item);
				SelectionFilterEditRepositoryItem src = item as SelectionFilterEditRepositoryItem;

				// When the source is not a SelectionFilterEditRepositoryItem, only the base
				// settings are copied; EndUpdate still runs through the finally block.
				if (src == null) { return; }

				// A missing title in the source falls back to the resource title, so copies always
				// carry a dialog title even when the source has none.
				this.DialogTitle = src.DialogTitle ?? Properties.Resources.SelectionFilterDesignerTitle;
				this.IconStream = src.IconStream;
				this.HelpLink = src.HelpLink;
				this.AllowEmpty = src.AllowEmpty;
				this.CategoryAllowedInFilter = src.CategoryAllowedInFilter;
			} finally { EndUpdate(); }
		}

		/// <summary>
		/// Specifies how the edit value is exported to other files. 
		/// </summary>
		/// <remarks>The <see cref="GetEditValueForExport(object, ExportTarget)"/> method should also be handled to provide additional export options. </remarks>
		public override ExportMode ExportMode { get => ExportMode.DisplayText; set { } }

		/// <summary>
		/// Shows the filter's name; when there is no filter or its name is empty, NullText is used,
		/// then the resource text for an empty model.
		/// </summary>
		private string GetSelectionFilterProjection(object editValue) { return StringExtensions.OrIfEmpty((editValue as SelectionFilter)?.Name, NullText ?? Properties.Resources.SelectionFilterEditEmptyModel); }
		/// <summary>
		/// Gets a string value to be displayed in the text editor for the specified cell.
		/// </summary>
		public override string GetDisplayText(object editValue) {
			// The designer has no real filter to show, so a fixed placeholder is shown instead.
			if(IsDesignMode) return "{model name}";
			return GetSelectionFilterProjection(editValue);
		}
		/// <summary>
		/// For internal use. Gets the display text without processing <see cref="RepositoryItemTextEdit.EditFormat"/> property.
		/// </summary>
		/// <typeparam name="format">The Format information to be passed.</typeparam>
		/// <typeparam name="editValue">An object that contains the value to be formatted.</typeparam>
		public override string GetDisplayText(FormatInfo format, object editValue) {
			return GetDisplayText(editValue);
		}

		/// <summary>
		/// Gets the default TextEditStyle.  This value cannot be modified as the control cannot use a TextEdit instance.
		/// </summary>
		public override TextEditStyles TextEditStyle { get { return TextEditStyles.DisableTextEditor; } set { } }
	}

	/// <summary>
	/// A DevEx editor for viewing/configuring a SelectionFilter.
	/// </summary>
	[ToolboxItem(true)]
	internal class SelectionFilterButtonEdit : ButtonEdit {
		/// <summary>
		/// Registration runs from the static and instance constructors of both editor classes, so
		/// the editor name resolves whichever class is created first.
		/// </summary>
		static SelectionFilterButtonEdit() { SelectionFilterEditRepositoryItem.RegisterEditor(); }

		private string _ToolTip = "";

		/// <summary>
		/// Initializes a new instance of the SelectionFilterButtonEdit class.
		/// </summary>
		public SelectionFilterButtonEdit() { SelectionFilterEditRepositoryItem.RegisterEditor(); }

		/// <summary>
		/// Gets or sets the SelectionFilter.
		/// </summary>
		internal SelectionFilter Filter { get { return (this.EditValue as SelectionFilter); } set { this.EditValue = value; } }
		/// <summary>
		/// Gets the text for the editor.  This value cannot be set as the display value is the sum of the CommonSelectionFilter
		/// and the ElementFilter - which are each determined by the EditValue.
		/// </summary>
		public override string Text { get { return EditorRepositoryItem.GetDisplayText(this.EditValue); } set { } }
		/// <summary>
		/// Gets or sets the tool tip, which also indicates that button should be shown or not.  If an empty string is provided then the button will be hidden.
		/// </summary>
		[DefaultValue("")]
		public override string ToolTip { get { return _ToolTip; } set { _ToolTip = value; } }

		/// <summary>
		/// Gets the RepositoryItem which will define the behaviour of the edit control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		internal SelectionFilterEditRepositoryItem EditorRepositoryItem { get { return (Properties as SelectionFilterEditRepositoryItem); } }

		/// <summary>
		/// Gets the name of a type derived from RepositoryItem, which defines the edit value type.
		/// </summary>
		public override string EditorTypeName { get { return SelectionFilterEditRepositoryItem.EditButtonName; } }

		/// <summary>
		/// Enter always moves to the next control, since the text itself cannot be edited and Enter
		/// has nothing else to act on.
		/// </summary>
		public override bool EnterMoveNextControl { get => true; set { } }

		/// <summary>
		/// Performs basic initialization.
		/// </summary>
		protected override void InitializeDefault() {
			base.InitializeDefault();
			this.EnableMouseWheel = true;
		}
		/// <summary>
		/// Occurs after the editor's button has been clicked.
		/// </summary>
		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo) {
			base.OnClickButton(buttonInfo);
			// At design time the button does nothing, so the designer never opens a dialog.
			if(this.IsDesignMode) return;
			using(SelectionFilterDesigner designer = new SelectionFilterDesigner(Filter, EditorRepositoryItem.HelpLink, ConstantTable.GetInt32(8172) != 0, EditorRepositoryItem.AllowEmpty, EditorRepositoryItem.CategoryAllowedInFilter)) {
				Form form = this.FindForm();
				var stream = EditorRepositoryItem.IconStream;
				// The icon is taken from the repository item, then from the hosting form if it is
				// an ICommandItem, and finally from a new SelectionFilterCommand2.
				stream = stream ?? (form as ICommandItem)?.IconResource ?? new SelectionFilterCommand2().IconStream;
				var title = EditorRepositoryItem.DialogTitle;
				// The title comes from the repository item, then from the hosting form; it stays
				// null when the form is not an ICommandItem.
				title = title ?? (form as ICommandItem)?.Title;
				ColumnEditorBinder.ApplyFormLayout(designer, stream, title, ConstantTable.GetInt32(8176) != 0);
				// The edit value changes only on OK; cancelling keeps the previous filter.
				if(designer.ShowDialog(form) == DialogResult.OK) {
					this.EditValue = designer.CurrentFilter;
				}
			}
		}
	}
}
