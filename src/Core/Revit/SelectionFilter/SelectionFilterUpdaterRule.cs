using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using Autodesk.Revit.DB;
using alleBex.Core.Extensions;

namespace alleBex.Core.Revit.SelectionFilter {
	/// <summary>
	/// An updater's rule describes when the updater should execute and what category/filter may be applied to 
	/// documents and/or elements on which the updater affect.
	/// </summary>
	[Serializable]
	public abstract class SelectionFilterUpdaterRule {
		/// <summary>
		/// Initializes a new instance of the SelectionFilterUpdaterRule class.
		/// </summary>
		protected SelectionFilterUpdaterRule() { }

		/// <summary>
		/// A user-friendly name to identify the rule.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets the rank a rule receives when none has been specified.
		/// </summary>
		internal virtual int GetDefaultRank() { return ConstantTable.GetInt32(8136); }

		/// <summary>
		/// Specifies the order in which this rule should be processed relative to any other rules on the same
		/// updater.
		/// </summary>
		public int Rank { get; set; }

		/// <summary>
		/// A user supplied description regarding this rule.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// A user supplied description regarding this rule.
		/// </summary>
		[XmlIgnore]
		public string DescriptionDisplay { get { return (Description != null ? StringExtensions.SplitJoinWords(Description, Environment.NewLine) : null) ?? string.Empty; } set { Description = value; } }

		/// <summary>
		/// Specifies the point in the application's flow at which the updater should execute.
		/// </summary>
		public ExecuteOn ExecuteOnEvent { get; set; }

		/// <summary>
		/// Indicates whether the current rule should be respected.
		/// </summary>
		public bool IsEnabled { get; set; }

		/// <summary>
		/// An ElementFilter used to identify the objects on which the updater may affect.
		/// </summary>
		[XmlIgnore]
		public SelectionFilter SelectionFilter { get { return StringExtensions.IsNullOrEmpty(SelectionFilterData) ? null : SelectionFilter.Load(SelectionFilterData); } set { SelectionFilterData = value != null ? value.SerializeFilter() : ""; } }

		/// <summary>
		/// Describes the ElementFilter (i.e. SelectionFilter) in XML.
		/// </summary>
		public string SelectionFilterData { get; set; }

		/// <summary>
		/// Gets the BuiltInCategories with which the rule should execute on.
		/// </summary>
		internal HashSet<BuiltInCategory> ExecuteOnCategories { get; private set; }

		/// <summary>
		/// Gets the SelectionFilter which should be used when executing the rule.
		/// </summary>
		internal SelectionFilter ExecuteSelectionFilter { get; private set; }

		/// <summary>
		/// Rebuilds the SelectionFilter and the categories used when executing the rule.
		/// </summary>
		internal virtual void RefreshExecutionScope() {
			// Loads from the stored XML rather than the SelectionFilter property, so the execution
			// scope is a fresh snapshot taken at refresh time; later edits to SelectionFilterData
			// take effect only after this method runs again.
			ExecuteSelectionFilter = SelectionFilter.Load(SelectionFilterData);
			// Category ids are cast straight to BuiltInCategory, so only ids that correspond to
			// built-in categories are meaningful here; the set also drops duplicate ids returned
			// by the filter.
			ExecuteOnCategories = new HashSet<BuiltInCategory>(ExecuteSelectionFilter.CategoryIds.Select(i => (BuiltInCategory)i));
		}
	}
}
