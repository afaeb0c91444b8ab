/*
 * Supplies display text for selection filter editing: static tables map operation types, operands
 * and operators to fixed labels, an extension method groups the Or family of operators, and
 * parsable boolean filter values are rewritten as digit strings.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
	internal static class SelectionFilterStrings
	{
		/// <summary>
		/// Returns true only for Or, OrInverse and OrForceInverse; And, AndInverse and every
		/// comparison operator give false.
		/// </summary>
		public static bool IsNegatedOperator(this SelectionFilterOperator isOperationSameType)
		{
			return isOperationSameType is SelectionFilterOperator.Or or SelectionFilterOperator.OrInverse or SelectionFilterOperator.OrForceInverse;
		}

		/// <summary>
		/// Each of the four operation types has one label; both this table and OperandStrings throw
		/// KeyNotFoundException through the indexer for an absent key.
		/// </summary>
		public static Dictionary<SelectionFilterOperationType, string> OperationTypeStrings { get; } = new ()
		 {
			 { SelectionFilterOperationType.Operator, "اپراتور" },
			 { SelectionFilterOperationType.Operand, "اپرند" },
			 { SelectionFilterOperationType.Function, "کارکرد" },
			 { SelectionFilterOperationType.Value, "مقدار" }
		 };

		public static Dictionary<SelectionFilterOperand, string> OperandStrings { get; } = new ()
		{
			{ SelectionFilterOperand.Parameter, "مشخصه" },
			{ SelectionFilterOperand.Type, "تایپ" },
			{ SelectionFilterOperand.Level, "تراز" },
			{ SelectionFilterOperand.View, "نمای فعال" },
			{ SelectionFilterOperand.Selected, "انتخاب شده" }
		};

		/// <summary>
		/// Only the fourteen operators listed have labels, so indexing with any other value, such
		/// as OrForceInverse, throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<SelectionFilterOperator, string> OperatorStrings { get; } = new ()
		{
			{ SelectionFilterOperator.Unknown, "-----" },
			{ SelectionFilterOperator.AndInverse, "و - معکوس" },
			{ SelectionFilterOperator.And, "و - مستقیم" },
			{ SelectionFilterOperator.Or, "یا - مستقیم" },
			{ SelectionFilterOperator.OrInverse, "یا - معکوس" },
			{ SelectionFilterOperator.Equal, "مساوی" },
			{ SelectionFilterOperator.NotEqual, "نامساوی" },
			{ SelectionFilterOperator.LessThan, "کوچکتر" },
			{ SelectionFilterOperator.GreaterThanEqual, "بزرگتر  مساوی" },
			{ SelectionFilterOperator.GreaterThan, "بزرگتر" },
			{ SelectionFilterOperator.LessThanEqual, "کوچکتر مساوی" },
			{ SelectionFilterOperator.EndsWith, "پایان یابد" },
			{ SelectionFilterOperator.StartsWith, "آغاز یابد" },
			{ SelectionFilterOperator.Contains, "شامل شود" }
		};

		internal static string LocalizeBooleanText(string filterString)
		{
			// bool.TryParse ignores case and surrounding whitespace, so "True" and " false " both
			// parse, while "yes" or "1" do not.
			if (bool.TryParse(filterString, out bool isTrue))
			{
				// For example "TRUE" becomes "1" and "false" becomes "0".
				return isTrue ? "1" : "0";
			}
			// Text that is not a boolean, including null, is returned unchanged.
			return filterString;
		}
	}
}
