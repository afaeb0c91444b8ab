/*
 * Declares two non-generic collection interfaces, each adding one read-only object property, and a
 * struct of string constants for view parameter names.
 */
namespace alleBex
{
	internal interface IPropertyDictionary : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// Read-only here, so implementers decide how it is set.
		/// </summary>
		object Payload
		{
			get;
		}
	}
	internal interface IItemList : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable
	{
		object Element
		{
			get;
		}
	}
	/// <summary>
	/// Holds only constants, so instances carry no data.
	/// </summary>
	internal struct ViewParameterNames
	{
		public const string Dimensions = "Dimensions";
		public const string Schedule = "Schedule";
		public const string NumberTags = "NumberTags";
		public const string PlaceOnSheet = "PlaceOnSheet";
		/// <summary>
		/// From here the string values contain spaces and differ from their member names.
		/// </summary>
		public const string ViewTitle = "View Title";
		public const string ScheduleType = "Schedule Type";
		public const string ViewLabel = "View Label";
		public const string ViewName = "View Name";
		public const string ViewStartStop = "View Start/Stop";
		public const string Start = "Start";
		public const string Stop = "Stop";
		public const string ViewTemplate = "View Template";
		internal const string ViewType = "View Type";
	}
}
