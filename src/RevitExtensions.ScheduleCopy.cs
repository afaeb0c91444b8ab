/*
 * Duplicates a schedule view by creating a new schedule of the same category, applying the
 * source's view template parameters when IsValidElementId accepts its template id, and then
 * copying the definition through CopyScheduleSettings. CopyScheduleSettings copies itemization and
 * grand-total flags, then fields with their formatting, then sort/group entries, then filters.
 * While copying fields it fills a map from source field ids to target field ids. Sort groups and
 * filters are translated through that map, so any entry whose field was not copied is dropped.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal static partial class RevitExtensions
	{
		private static void CopyScheduleSettings(this ScheduleDefinition Src, ScheduleDefinition Tgt)
		{
			ScheduleField grpFld;
			ScheduleFieldId grpFldId;

			// GrandTotalTitle is copied only for itemized schedules, and ShowGrandTotalCount only
			// when a grand total is shown.
			if (Src.IsItemized)
			{
				Tgt.IsItemized = Src.IsItemized;
				Tgt.GrandTotalTitle = Src.GrandTotalTitle;

				if (Src.ShowGrandTotal)
				{
					Tgt.ShowGrandTotal = Src.ShowGrandTotal;
					Tgt.ShowGrandTotalCount = Src.ShowGrandTotalCount;
				}
				else
				{
					Tgt.ShowGrandTotal = Src.ShowGrandTotal;
				}
			}
			else
			{
				Tgt.IsItemized = Src.IsItemized;
			}

			Tgt.ShowGridLines = Src.ShowGridLines;
			Tgt.ShowHeaders = Src.ShowHeaders;
			Tgt.ShowTitle = Src.ShowTitle;
			Tgt.IncludeLinkedFiles = Src.IncludeLinkedFiles;

			var fieldsById = new Dictionary<ScheduleFieldId, ScheduleFieldId>();

			// Visible, non-calculated fields already on the target are keyed by ParameterId so
			// that a matching source field reuses them instead of being added twice. Two such
			// fields with the same ParameterId make ToDictionary throw.
			var copiedFields = Tgt.GetFieldOrder().Select(fId => Tgt.GetField(fId))
				.Where(sf => !sf.IsHidden)
				.Where(sf => !sf.IsCalculatedField)
				.ToDictionary(sf => sf.ParameterId, sf => sf);

			{
				foreach (var srcFld in Src.GetFieldOrder().Select(fId => Src.GetField(fId)))
				{
					ScheduleField tgtFld;

					if (srcFld.HasSchedulableField)
					{
						var schedDel = srcFld.GetSchedulableField();
						// A field the target cannot schedule is skipped and never enters
						// fieldsById, so its sort groups and filters are dropped as well.
						if (!Tgt.IsSchedulableField(schedDel)) continue;

						if (!srcFld.IsCombinedParameterField && !srcFld.IsCalculatedField && copiedFields.TryGetValue(srcFld.ParameterId, out grpFld))
						{
							tgtFld = grpFld;
						}
						else
						{
							tgtFld = Tgt.AddField(schedDel);
						}
					}
					else
					{
						// Fields without a schedulable field are handled by type: Percentage and
						// Room are skipped, and a combined parameter is inserted at the end (index
						// = current field count). Other listed types, or any type between Space
						// and CombinedParameter, are added by type and parameter; any other type
						// throws.
						switch (srcFld.FieldType)
						{
							case ScheduleFieldType.Percentage:
								continue;
							case ScheduleFieldType.Room:
								continue;
							case ScheduleFieldType.Instance:
							case ScheduleFieldType.ElementType:
							case ScheduleFieldType.Count:
							case ScheduleFieldType.Formula:
							case ScheduleFieldType.FromRoom:
							case ScheduleFieldType.ToRoom:
							case ScheduleFieldType.ProjectInfo:
							case ScheduleFieldType.Material:
							case ScheduleFieldType.MaterialQuantity:
							case ScheduleFieldType.RevitLinkInstance:
							case ScheduleFieldType.RevitLinkType:
							case ScheduleFieldType.StructuralMaterial:
							case ScheduleFieldType.Space:
								tgtFld = Tgt.AddField(srcFld.FieldType, srcFld.ParameterId);
								break;
							case ScheduleFieldType.CombinedParameter:
								tgtFld = Tgt.InsertCombinedParameterField(srcFld.GetCombinedParameters(), srcFld.GetName(), Tgt.GetFieldCount());
								break;
							default:
								if (srcFld.FieldType > ScheduleFieldType.Space && srcFld.FieldType < ScheduleFieldType.CombinedParameter)
								{
									tgtFld = Tgt.AddField(srcFld.FieldType, srcFld.ParameterId);
									break;
								}
								throw new Exception();
						}
					}

					tgtFld.ColumnHeading = srcFld.ColumnHeading;

					// DisplayType is only copied when the target field can total; min/max types also need min/max support.
					if (tgtFld.CanTotal())
					{
						if (srcFld.DisplayType == ScheduleFieldDisplayType.Totals || tgtFld.CanDisplayMinMax())
						{
							tgtFld.DisplayType = srcFld.DisplayType;
						}
					}

					tgtFld.HorizontalAlignment = srcFld.HorizontalAlignment;
					tgtFld.HeadingOrientation = srcFld.HeadingOrientation;
					tgtFld.IsHidden = srcFld.IsHidden;
					tgtFld.GridColumnWidth = srcFld.GridColumnWidth;
					tgtFld.SheetColumnWidth = srcFld.SheetColumnWidth;
					tgtFld.SetStyle(srcFld.GetStyle());

					// Later sort groups and filters look up their target field here.
					fieldsById[srcFld.FieldId] = tgtFld.FieldId;
				}
			}

			var sortGroups = Src.GetSortGroupFields().Where(s => fieldsById.ContainsKey(s.FieldId));

			foreach (var sFld in sortGroups)
			{
				var tgtSFld = new ScheduleSortGroupField(fieldsById[sFld.FieldId], sFld.SortOrder);

				tgtSFld.ShowBlankLine = sFld.ShowBlankLine;
				tgtSFld.ShowFooter = sFld.ShowFooter;
				tgtSFld.ShowHeader = sFld.ShowHeader;

				// Footer title and count are copied only when the footer is shown.
				if (tgtSFld.ShowFooter)
				{
					tgtSFld.ShowFooterTitle = sFld.ShowFooterTitle;
					tgtSFld.ShowFooterCount = sFld.ShowFooterCount;
				}

				Tgt.AddSortGroupField(tgtSFld);
			}

			{
				var srcFFld = Src.GetFilters();
				var tgtFFld = Tgt.GetFilters();
				var passes = 0;

				// Removing by ascending index while the count shrinks skips entries. With filters
				// A, B, C, one pass removes A and C and leaves B, so the sweep repeats until none
				// remain, capped at 10 passes.
				while (tgtFFld.Any() && passes++ < 10)
				{
					for (var i = 0; i < Tgt.GetFilterCount(); i++)
					{
						Tgt.RemoveFilter(i);
					}

					tgtFFld = Tgt.GetFilters();
				}

				foreach (var sFldF in srcFFld)
				{
					ScheduleFilter tgtSFldF;

					if (fieldsById.TryGetValue(sFldF.FieldId, out grpFldId))
					{
						// The value kind picks the matching ScheduleFilter constructor. A
						// null-valued filter is built without a value and then marked, and a
						// filter of any other kind throws.
						if (sFldF.IsStringValue)
						{
							tgtSFldF = new ScheduleFilter(grpFldId, sFldF.FilterType, sFldF.GetStringValue());
						}
						else if (sFldF.IsDoubleValue)
						{
							tgtSFldF = new ScheduleFilter(grpFldId, sFldF.FilterType, sFldF.GetDoubleValue());
						}
						else if (sFldF.IsElementIdValue)
						{
							tgtSFldF = new ScheduleFilter(grpFldId, sFldF.FilterType, sFldF.GetElementIdValue());
						}
						else if (sFldF.IsIntegerValue)
						{
							tgtSFldF = new ScheduleFilter(grpFldId, sFldF.FilterType, sFldF.GetIntegerValue());
						}
						else if (sFldF.IsNullValue)
						{
							tgtSFldF = new ScheduleFilter(grpFldId, sFldF.FilterType);
							tgtSFldF.SetNullValue();
						}
						else
						{
							throw new Exception();
						}

						Tgt.AddFilter(tgtSFldF);
					}
				}
			}
		}

		public static ViewSchedule DuplicateSchedule(this ViewSchedule view)
		{
			var newView = ViewSchedule.CreateSchedule(view.Document, view.Definition.CategoryId);
			newView.ViewTemplateId = ElementId.InvalidElementId;

			if (IsValidElementId(view.ViewTemplateId))
			{
				newView.ApplyViewTemplateParameters((View)view.Document.GetElement(view.ViewTemplateId));
			}

			// The template id is cleared again after its parameters are applied, so the new view
			// is not bound to the template.
			newView.ViewTemplateId = ElementId.InvalidElementId;
			view.Definition.CopyScheduleSettings(newView.Definition);
			// The source view's own parameters are applied last, after the definition copy.
			newView.ApplyViewTemplateParameters(view);

			return newView;
		}
	}
}
