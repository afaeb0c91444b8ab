/*
 * Grid component that fills a family-type combo box for each row of a DevExpress grid, using
 * either a family loaded in the Revit document or an external family file. After designer
 * initialization (EndInit), it hooks the grid's per-cell editor event and, if configured, the
 * browse-button and cell-change events. Looked-up type lists go into two dictionaries: one keyed
 * by family name for loaded families, one keyed by resolved file path for external files. Those
 * dictionaries also serve TryGetCategory. The name, path and type columns are kept consistent with
 * each other when a cell value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex;

internal class FamilyTypeEditor : Component, ISupportInitialize
{
	private Dictionary<string, FamilyTypeInfo> loadedFamilyTypeNameCache;

	private Dictionary<string, FamilyTypeInfo> externalFamilyTypeNameCache;

	private GridView gridView;

	private GridColumn familyNameColumn;

	private GridColumn familyFilePathColumn;

	private RepositoryItemButtonEdit familyFilePathBrowseButton;

	private GridColumn familyTypeColumn;

	private RepositoryItemComboBox familyTypeComboBox;

	private string defaultEntryText;

	private IContainer components;

	/// <summary>
	/// Built on first access, so the document is queried only once. Family names are passed through
	/// DistinctBy before ToDictionary, because ToDictionary throws on duplicate keys.
	/// </summary>
	private readonly Lazy<IReadOnlyDictionary<string, object>> lazyLoadedFamilies = new Lazy<IReadOnlyDictionary<string, object>>(() => QueryHelpers.DistinctBy(RevitExtensions.GetFamilies(ResourceSource.Document), (Family family) => family.Name).ToDictionary((Family family) => family.Name, (Family family) => (object)family));

	public FamilyTypeEditor()
	{
		InitializeComponent();
	}

	public FamilyTypeEditor(IContainer container)
	{
		// Assigns the same lazy query as the field initializer.
		lazyLoadedFamilies = new Lazy<IReadOnlyDictionary<string, object>>(() => QueryHelpers.DistinctBy(RevitExtensions.GetFamilies(ResourceSource.Document), (Family family) => family.Name).ToDictionary((Family family) => family.Name, (Family family) => (object)family));
		container.Add(this);
		InitializeComponent();
	}

	private Lazy<IReadOnlyDictionary<string, object>> LazyLoadedFamilies => lazyLoadedFamilies;

	private IReadOnlyDictionary<string, object> LazyLoadedFamiliesValue => LazyLoadedFamilies.Value;

	private Dictionary<string, FamilyTypeInfo> LoadedFamilyTypeNameCache
	{
		get
		{
			return loadedFamilyTypeNameCache;
		}
		set
		{
			loadedFamilyTypeNameCache = value;
		}
	}

	private Dictionary<string, FamilyTypeInfo> ExternalFamilyTypeNameCache
	{
		get
		{
			return externalFamilyTypeNameCache;
		}
		set
		{
			externalFamilyTypeNameCache = value;
		}
	}

	private GridView GridView
	{
		get
		{
			return gridView;
		}
		set
		{
			gridView = value;
		}
	}

	[Browsable(true)]
	[Description("Column where the user can enter the name of the family.\nAt a minimum, this or 'FamilyFilePathColumn' must be provided.")]
	public GridColumn FamilyNameColumn
	{
		get
		{
			return familyNameColumn;
		}
		set
		{
			familyNameColumn = value;
		}
	}

	[Browsable(true)]
	[Description("Column where the user can enter the path to the family file.\nValues from this column will be used to get the family's types if it is not in the current document.\nAt a minimum, this or 'FamilyNameColumn' must be provided.")]
	public GridColumn FamilyFilePathColumn
	{
		get
		{
			return familyFilePathColumn;
		}
		set
		{
			familyFilePathColumn = value;
		}
	}

	[Browsable(true)]
	[Description("When provided, binds events which allows the user to browse for RFA files and automatically sets the 'FamilyNameColumn' based on the selection.\nIt is expected this is the editor for 'FamilyFilePathColumn'.")]
	public RepositoryItemButtonEdit FamilyFilePathBrowseButton
	{
		get
		{
			return familyFilePathBrowseButton;
		}
		set
		{
			familyFilePathBrowseButton = value;
		}
	}

	[Browsable(true)]
	[Description("[Required] Column where family type names are stored.")]
	public GridColumn FamilyTypeColumn
	{
		get
		{
			return familyTypeColumn;
		}
		set
		{
			familyTypeColumn = value;
		}
	}

	[Browsable(true)]
	[Description("[Required] Control that will be populated with family type names.\nIt is expected this is the editor for 'FamilyTypeColumn'.")]
	public RepositoryItemComboBox FamilyTypeComboBox
	{
		get
		{
			return familyTypeComboBox;
		}
		set
		{
			familyTypeComboBox = value;
		}
	}

	[DefaultValue(null)]
	[Localizable(true)]
	[Browsable(true)]
	[Description("When provided, this appears as the first selection within options of family type selections.")]
	public string DefaultEntryText
	{
		get
		{
			return defaultEntryText;
		}
		set
		{
			defaultEntryText = value;
		}
	}

	private void InitializeCaches()
	{
		LoadedFamilyTypeNameCache = new Dictionary<string, FamilyTypeInfo>();
		ExternalFamilyTypeNameCache = new Dictionary<string, FamilyTypeInfo>();
	}

	void ISupportInitialize.BeginInit()
	{
	}

	void ISupportInitialize.EndInit()
	{
		// With neither column set there is no view to bind to, so nothing is wired.
		if (FamilyTypeColumn == null && FamilyNameColumn == null)
		{
			return;
		}
		// The owning view comes from the type column, or from the name column when the type column
		// is absent.
		GridView = (GridView)(FamilyTypeColumn ?? FamilyNameColumn).View;
		GridView.CustomRowCellEdit += OnCustomRowCellEdit;
		if (FamilyFilePathColumn != null && FamilyFilePathBrowseButton != null)
		{
			FamilyFilePathBrowseButton.ButtonClick += OnFamilyFilePathBrowseButtonClicked;
			GridView.CellValueChanged += OnFamilyFilePathCellValueChanged;
		}
		// The caches are created only outside design mode, so the designer never builds them.
		if (GridView != null && !GridView.GridControl.IsDesignMode)
		{
			InitializeCaches();
		}
	}

	/// <summary>
	/// Supplies the type column's editor for each row. Lookup order is: name cache, then families
	/// in the document, then the path cache, then the typeCatalogPath file, then PartAtom parsing
	/// of the family file. The first source that gives names wins and is cached.
	/// </summary>
	private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		if (e.Column != FamilyTypeColumn)
		{
			return;
		}
		// Starts every call with an empty list, so any early return leaves no items from a
		// previous row.
		SetComboBoxItems(Array.Empty<string>());
		if (FamilyNameColumn != null)
		{
			string familyName = GridView.GetRowCellValue(e.RowHandle, FamilyNameColumn) as string;
			if (familyName != null && !StringExtensions.IsNullOrEmpty(familyName))
			{
				FamilyTypeInfo loadedInfo;
				// Cached by name so the document's family symbols are read only once per family.
				if (LoadedFamilyTypeNameCache.TryGetValue(familyName, out loadedInfo))
				{
					SetComboBoxItems(loadedInfo.TypeNames);
					return;
				}
				if (LazyLoadedFamiliesValue.TryGetValue(familyName, out var loadedFamily))
				{
					loadedInfo = new FamilyTypeInfo((Family)loadedFamily);
					LoadedFamilyTypeNameCache[familyName] = loadedInfo;
					SetComboBoxItems(loadedInfo.TypeNames);
					return;
				}
			}
		}
		if (FamilyFilePathColumn != null)
		{
			string familyFilePath = GridView.GetRowCellValue(e.RowHandle, FamilyFilePathColumn) as string;
			if (familyFilePath != null && !StringExtensions.IsNullOrEmpty(familyFilePath))
			{
				// The resolved path is the cache key, so different spellings that resolve to the
				// same file share one entry.
				familyFilePath = ResourceSource.ResolvePath(familyFilePath);
				if (ExternalFamilyTypeNameCache.TryGetValue(familyFilePath, out var externalInfo))
				{
					// A cached null marks a path that was missing or could not be parsed earlier,
					// so the combo stays empty without touching the disk again.
					if (externalInfo != null)
					{
						SetComboBoxItems(externalInfo.TypeNames);
					}
					return;
				}
				if (!File.Exists(familyFilePath))
				{
					// Caches null for a missing file so later edits skip the filesystem check.
					ExternalFamilyTypeNameCache[familyFilePath] = null;
					SetComboBoxItems(Array.Empty<string>());
					return;
				}
				string typeCatalogPath = Path.ChangeExtension(familyFilePath, ParameterIds.GetString(57914));
				if (File.Exists(typeCatalogPath))
				{
					string[] catalogTypeNames = null;
					RetryHelper.Retry(delegate
					{
						// Skips the first line, then keeps the text before the first comma on each
						// line; for example, "Small,..." gives "Small". The read runs inside
						// RetryHelper.Retry; if it never completes, catalogTypeNames stays null
						// and control falls through to PartAtom parsing.
						catalogTypeNames = File.ReadAllLines(typeCatalogPath).Skip(1).Select((string line) => line.Substring(0, line.IndexOf(','))).ToArray();
					}, null, null, ConstantTable.Get(12184), ConstantTable.Get(12188));
					if (catalogTypeNames != null)
					{
						// Entries built from this file carry BuiltInCategory.INVALID, so
						// TryGetCategory returns false for them.
						ExternalFamilyTypeNameCache[familyFilePath] = new FamilyTypeInfo(catalogTypeNames);
						SetComboBoxItems(catalogTypeNames);
						return;
					}
				}
				// Last fallback: reads the type names and category from the family file's PartAtom
				// data; a null result is cached like a missing file.
				Asti.Autodesk.Revit.PartAtom.PartAtom partAtom = Asti.Autodesk.Revit.PartAtom.PartAtomConvert.FromFamilyFile(familyFilePath, ConstantTable.Get(12192) != 0);
				if (partAtom == null)
				{
					ExternalFamilyTypeNameCache[familyFilePath] = null;
					SetComboBoxItems(Array.Empty<string>());
					return;
				}
				externalInfo = new FamilyTypeInfo(partAtom);
				ExternalFamilyTypeNameCache[familyFilePath] = externalInfo;
				SetComboBoxItems(externalInfo.TypeNames);
				return;
			}
		}
		SetComboBoxItems(Array.Empty<string>());

		// Sorts the names, puts DefaultEntryText in front, and passes the list through
		// CollectionHelper.Cleaned. It then makes this combo the cell's editor, so every outcome
		// of the lookup assigns the editor.
		void SetComboBoxItems(string[] typeNames)
		{
			FamilyTypeComboBox.Items.Clear();
			ComboBoxItemCollection items = FamilyTypeComboBox.Items;
			object[] entries = CollectionHelper.Cleaned(CollectionHelper.Prepend(typeNames.OrderBy((string name) => name), DefaultEntryText)).ToArray();
			items.AddRange(entries);
			e.RepositoryItem = FamilyTypeComboBox;
		}
	}

	/// <summary>
	/// Uses only families loaded in the document; a null name returns false without querying the
	/// dictionary.
	/// </summary>
	internal bool TryGetFamily(string familyName, out Family family)
	{
		family = null;
		if (familyName != null && LazyLoadedFamiliesValue.TryGetValue(familyName, out var loadedFamily))
		{
			family = (Family)loadedFamily;
		}
		return family != null;
	}

	/// <summary>
	/// Reads only what OnCustomRowCellEdit has already cached, so it returns false for rows whose
	/// type editor was never opened. Null arguments become "" because Dictionary throws on null
	/// keys. The name cache is checked before the path cache.
	/// </summary>
	internal bool TryGetCategory(string familyName, string familyFilePath, out BuiltInCategory category)
	{
		category = BuiltInCategory.INVALID;
		if ((LoadedFamilyTypeNameCache.TryGetValue(familyName ?? "", out var info) || ExternalFamilyTypeNameCache.TryGetValue(familyFilePath ?? "", out info)) && info != null)
		{
			category = info.Category;
		}
		return category != BuiltInCategory.INVALID;
	}

	private void OnFamilyFilePathBrowseButtonClicked(object sender, ButtonPressedEventArgs e)
	{
		ButtonEdit buttonEdit = (ButtonEdit)sender;
		// The dialog starts from the cell's current value, and its title comes from the path
		// column caption.
		XtraOpenFileDialog openFileDialog = ColumnEditorBinder.CreateOpenFileDialog(FamilyFilePathColumn.GetCaption(), (string)buttonEdit.EditValue);
		try
		{
			// The value is assigned only on OK and only if it changed, so cancelling or re-picking
			// the same file leaves the cell alone.
			if (openFileDialog.ShowDialog(GridView.GridControl.FindForm()) == System.Windows.Forms.DialogResult.OK && (string)buttonEdit.EditValue != openFileDialog.FileName)
			{
				buttonEdit.EditValue = openFileDialog.FileName;
			}
		}
		finally
		{
			if (openFileDialog != null)
			{
				openFileDialog.Dispose();
			}
		}
	}

	/// <summary>
	/// Keeps the three columns consistent within the row that changed.
	/// </summary>
	private void OnFamilyFilePathCellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		if (e.Column == FamilyFilePathColumn)
		{
			string familyFilePath = (string)GridView.GetRowCellValue(e.RowHandle, FamilyFilePathColumn);
			// A new path sets the name to the file name without extension; for example,
			// "C:\F\Door.rfa" gives "Door". An empty path clears the name.
			ColumnEditorBinder.SetCellValue(GridView, e.RowHandle, FamilyNameColumn, StringExtensions.IsNullOrEmpty(familyFilePath) ? "" : Path.GetFileNameWithoutExtension(familyFilePath));
		}
		else if (e.Column == FamilyNameColumn)
		{
			// A new family name resets the type to DefaultEntryText, because the old type may not
			// exist in the new family.
			ColumnEditorBinder.SetCellValue(GridView, e.RowHandle, FamilyTypeColumn, DefaultEntryText);
			string familyName = (string)GridView.GetRowCellValue(e.RowHandle, FamilyNameColumn);
			// For a family already in the document, its file path is written back when one is
			// known. If not, the path cell keeps its current value.
			if (TryGetFamily(familyName, out Family family))
			{
				string familyFilePath = RevitExtensions.GetFamilyFilePath(family);
				if (familyFilePath != null && !StringExtensions.IsNullOrEmpty(familyFilePath))
				{
					ColumnEditorBinder.SetCellValue(GridView, e.RowHandle, FamilyFilePathColumn, familyFilePath);
				}
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
	}

	/// <summary>
	/// Immutable pair of type names and category, built from one of three sources: a PartAtom, a
	/// plain name array, or a document family.
	/// </summary>
	private sealed class FamilyTypeInfo
	{
		private readonly string[] typeNames;

		private readonly BuiltInCategory category;

		internal FamilyTypeInfo(Asti.Autodesk.Revit.PartAtom.PartAtom partAtom)
		{
			typeNames = partAtom.Family.Parts.Select((Asti.Autodesk.Revit.PartAtom.Part part) => part.Name).ToArray();
			// Takes the first PartAtom category whose scheme matches the looked-up identifier. Its
			// term is used only if the document has a category with that name; otherwise the
			// category is INVALID.
			Asti.Autodesk.Revit.PartAtom.Category familyCategory = partAtom.Categories.FirstOrDefault((Asti.Autodesk.Revit.PartAtom.Category partCategory) => StringExtensions.IsEqualTo(partCategory.Scheme, ParameterIds.GetString(245909)));
			string categoryName = familyCategory?.Term;
			if (categoryName != null && ResourceSource.Document.Settings.Categories.Contains(categoryName))
			{
				category = RevitExtensions.GetBuiltInCategory(ResourceSource.Document.Settings.Categories.get_Item(categoryName));
			}
			else
			{
				category = BuiltInCategory.INVALID;
			}
		}

		/// <summary>
		/// A name list carries no category information, so the category is always INVALID.
		/// </summary>
		internal FamilyTypeInfo(string[] typeNames)
		{
			this.typeNames = typeNames;
			category = BuiltInCategory.INVALID;
		}

		internal FamilyTypeInfo(Family family)
		{
			Document document = family.Document;
			Element[] familyTypes = family.GetFamilySymbolIds().Select<ElementId, Element>(document.GetElement).ToArray();
			// The category is taken from the first family symbol, so this needs the family to have
			// at least one type.
			category = RevitExtensions.GetBuiltInCategory(familyTypes[0]);
			typeNames = familyTypes.Select((Element familyType) => familyType.Name).ToArray();
		}

		internal string[] TypeNames => typeNames;

		internal BuiltInCategory Category => category;
	}
}
