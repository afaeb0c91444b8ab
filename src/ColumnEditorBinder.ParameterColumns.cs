/*
 * Configures DevExpress grid columns for Revit parameters, choosing each column's editor and
 * unbound data type from the parameter's storage type and spec. AddParameterColumns builds one
 * column per parameter element from its definition, then calls ApplyColumnEditor with default
 * values taken from the active document. ApplyColumnEditor needs the grid to sit on a
 * ValidatedForm. It draws editors from that form's persistent repository through
 * GetOrAddRepositoryItem, which caches them by Tag key so that columns asking for the same key
 * share one editor instance. Two small helpers convert between bool and DefaultBoolean.
 */
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;


namespace alleBex
{
	internal static partial class ColumnEditorBinder
	{
		public static void ApplyColumnEditor(this GridColumn column, Parameter parameter = null, (Document, StorageType, ParameterSpec, UnitSettings) defaultValues = default)
		{
			// Set to true only for the generic text-edit branches, and used at the end to turn
			// column focus on.
			bool canParameterModified = false;
			// The editor cache is held by the hosting form, so any other host is rejected before a
			// column is touched.
			ValidatedForm form = column.View.GridControl.FindForm() as ValidatedForm;
			if(form is null)
			{
				throw new InvalidOperationException("The grid is not hosted on a validated form.");
			}
			PersistentRepository repository = form.PersistentRepositories;
			// A live parameter takes precedence; when it is null, the spec, storage type, document
			// and units come from the defaultValues tuple instead.
			ParameterSpec set = parameter != null ? RevitExtensions.GetSpec(parameter) : defaultValues.Item3;
			StorageType type = parameter?.StorageType ?? defaultValues.Item2;
			switch(type)
			{
				case StorageType.Integer:
					if(ValueEqualityHelper.AreEqual(set, SpecHolder.Get()))
					{
						column.ColumnEdit = repository.GetOrAddRepositoryItem<RepositoryItemCheckEdit>("CheckEdit", () => new RepositoryItemCheckEdit());
						column.UnboundType = UnboundColumnType.Boolean;
					}
					else
					{
						ParameterSpec[] list = new[] { SingletonHolder04.Get(), Holder0417.Get() };

						if(CollectionHelper.IsAnyOf(set, list))
						{
							column.ColumnEdit = repository.GetOrAddRepositoryItem<RepositoryItemSpinEdit>("SpinEdit", () => new RepositoryItemSpinEdit());
							column.UnboundType = UnboundColumnType.Integer;
						}
						else
						{
							column.ColumnEdit = repository.GetOrAddRepositoryItem<RepositoryItemTextEdit>("TextEdit", () => new RepositoryItemTextEdit());
							column.UnboundType = UnboundColumnType.Object;
							canParameterModified = true;
						}
					}
					break;
				case StorageType.Double:
					Document document = parameter?.Element.Document ?? defaultValues.Item1;
					UnitSettings unit = parameter != null ? RevitExtensions.GetUnit(parameter) : defaultValues.Item4;
					ParameterSpec[] numericSpecs = new[] { ContextHolder094.Get() };
					RepositoryItemTextEdit textEdit;
					if (CollectionHelper.IsAnyOf(set, numericSpecs))
					{
						textEdit = repository.GetOrAddRepositoryItem("IntTextEdit", () => new RepositoryItemTextEdit());
						textEdit.DisplayFormat.FormatType = FormatType.Numeric;
						textEdit.EditFormat.FormatType = FormatType.Numeric;
					}
					else
					{
						// The key includes the unit settings text, so columns whose units differ
						// get separate editors and formatting on one does not leak into another.
						textEdit = repository.GetOrAddRepositoryItem($"TextEdit{unit.ToString()}", () => new RepositoryItemTextEdit());
					}
					column.ColumnEdit = textEdit;
					column.UnboundType = UnboundColumnType.Object;
					// This runs after the editor is assigned, and that editor may be shared with
					// other columns that have the same key.
					ApplyUnitFormatting(column, document, unit);
					break;
				case StorageType.String:
					RepositoryItem stringEdit;
					if(!ValueEqualityHelper.AreEqual(set, InstanceHolder098.Get()))
					{
						stringEdit = repository.GetOrAddRepositoryItem("PlainTextEdit", () => new RepositoryItemTextEdit());
					}
					else
					{
						stringEdit = repository.GetOrAddRepositoryItem("MemoEdit", () => new RepositoryItemMemoExEdit());
					}
					column.ColumnEdit = stringEdit;
					column.UnboundType = UnboundColumnType.Object;
					break;
				case StorageType.ElementId:
				case StorageType.None:
					// This uses the same "TextEdit" key as the fallback in the Integer branch, so
					// all of these columns share one editor instance.
					column.ColumnEdit = repository.GetOrAddRepositoryItem("TextEdit", () => new RepositoryItemTextEdit());
					column.UnboundType = UnboundColumnType.Object;
					canParameterModified = true;
					break;
				default:
					// Any storage type not listed above throws, and the column is left without an
					// editor.
					throw new IndexOutOfRangeException();
			}
			OptionsColumn options = column.OptionsColumn;
			// The OR can only turn focus on and never clears an earlier true value.
			options.AllowFocus = options.AllowFocus | canParameterModified;
		}

		private static T GetOrAddRepositoryItem<T>(this PersistentRepository self, string key, Func<T> newItem)
			where T : RepositoryItem
		{
			// An existing item is matched by both its type and its Tag. A cached item of a
			// different type with the same key is ignored, and a new one is added.
			T item = self.Items.OfType<T>().FirstOrDefault(candidate => Equals(candidate.Tag, key));
			if(item is null)
			{
				item = newItem();
				item.Tag = key;
				self.Items.Add(item);
			}
			return item;
		}

		public static bool IsTrue(this DefaultBoolean state) => state == DefaultBoolean.True;

		public static DefaultBoolean ToDefaultBoolean(this bool state) => state ? DefaultBoolean.True : DefaultBoolean.False;

		public static GridColumn[] AddParameterColumns<T>(this GridView view, ColumnGridBinder<T> definitions, IEnumerable<ParameterElement> parameters, Func<string, string> generateHeaderText = null, Func<string, bool> IsVisiblePrefix = null)
			where T : new()
		{
			generateHeaderText ??= name => name;
			IsVisiblePrefix ??= name => true;

			List<GridColumn> items = new List<GridColumn>();
			foreach(ParameterElement item in CollectionHelper.Enumerate(parameters))
			{
				ElementId owningId = item.Id;
				Definition definition = item.GetDefinition();

				var defaultValues = (ResourceSource.ActiveDocument, RevitExtensions.GetStorageType(definition), RevitExtensions.GetSpec(definition), RevitExtensions.GetUnit(definition));

				GridColumn column = view.Columns.AddNew();
				column.FieldName = definition.Name;
				string owningName = definition.Name;
				int owningParameterSetGroupKey = owningId.GetHashCode();
				// Appending the hash of the element id keeps column names distinct when two
				// parameter elements share a definition name, e.g. "Width|12345" and
				// "Width|67890".
				column.Name = owningName + "|" + owningParameterSetGroupKey.ToString();
				column.Caption = generateHeaderText(definition.Name);
				column.Visible = IsVisiblePrefix(definition.Name);
				column.Tag = owningId;
				// A null parameter makes ApplyColumnEditor read everything from the
				// definition-based defaults.
				column.ApplyColumnEditor(null, defaultValues);
				items.Add(column);
				definitions.UserDefinedColumnInfo.AddIfAdapted(column, defaultValues.Item4);
			}
			view.CustomUnboundColumnData += OnCustomUnboundColumnData;
			return items.ToArray();
		}
	}
}
