/*
 * Plain mutable holder for one element's settings: start and end location points, several naming
 * strings, schedule and sheet-placement flags, and a driving annotation symbol. Each setting is a
 * get/set property over its own private field, with no checks or defaults beyond the type
 * defaults.
 */
using Autodesk.Revit.DB;

namespace alleBex;

internal sealed class ElementContext {
	public LocationPoint End {
		get => end;
		set => end = value;
	}

	public bool PlaceOnSheet {
		get => placeOnSheet;
		set => placeOnSheet = value;
	}

	/// <summary>
	/// Nothing is stored for this value; every read passes this instance to Holder562.Invoke and
	/// returns its result.
	/// </summary>
	public string Summary {
		get {
			return Holder562.Invoke(this);
		}
	}

	public string ScheduleType {
		get => scheduleType;
		set => scheduleType = value;
	}

	/// <summary>
	/// Unlike the other properties, this one is internal, so only code in the same assembly can
	/// reach it.
	/// </summary>
	internal string Title {
		get => title;
		set => title = value;
	}

	public LocationPoint Start {
		get => start;
		set => start = value;
	}

	private LocationPoint end;

	private bool placeOnSheet;

	private string scheduleType;

	private string title;

	private LocationPoint start;

	private string templateName;

	private string label;

	private string name;

	private string viewTypeName;

	private bool isSchedule;

	private AnnotationSymbol drivingAnnotation;

	public string TemplateName {
		get => templateName;
		set => templateName = value;
	}

	public string Label {
		get => label;
		set => label = value;
	}

	public string Name {
		get => name;
		set => name = value;
	}

	public string ViewTypeName {
		get => viewTypeName;
		set => viewTypeName = value;
	}

	public bool IsSchedule {
		get => isSchedule;
		set => isSchedule = value;
	}

	public AnnotationSymbol DrivingAnnotation {
		get => drivingAnnotation;
		set => drivingAnnotation = value;
	}
}
