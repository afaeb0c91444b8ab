using System;
using System.IO;

namespace alleBex.Core.Revit.SelectionFilter
{
	[Serializable]
	public class SelectionFilterRememberedData
	{
		public SelectionFilterRememberedData()
		{
		}

		/// <summary>
		/// Defaults are empty rather than null so that fresh instances need no null checks.
		/// </summary>
		public string NetworkStoragePath { get; set; } = "";
		public string ResetViewHotKey { get; set; } = "";
		public SelectionFilterUserData[] UserData { get; set; } = Array.Empty<SelectionFilterUserData>();

		/// <summary>
		/// Recomputed on every read from ResourceSource.ApplicationDataDirectory, so it changes whenever
		/// that location changes.
		/// </summary>
		internal static string UserStoragePath
		{
			get => Path.Combine(ResourceSource.ApplicationDataDirectory, "UserSelectionFilters.json");
		}
	}
}
