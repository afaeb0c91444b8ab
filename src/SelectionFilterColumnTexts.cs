/*
 * Holds the selection filter's four column header texts as shared settable static properties,
 * which start null until assigned.
 */
namespace alleBex
{
	internal static class SelectionFilterColumnTexts
	{
		public static string NameColumnText { get; set; }

		public static string GroupColumnText { get; set; }

		public static string SubGroupColumnText { get; set; }

		public static string IsNetworkColumnText { get; set; }
	}
}
