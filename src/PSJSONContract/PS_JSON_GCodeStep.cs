/*
 * Holds one step of a cutting path as nullable values, so a step can state only what it changes
 * and leave the rest unset (null). Newtonsoft.Json attributes leave null values out of the JSON,
 * write enums by member name and rename the angle and position values to U_Ang, V_Ang, XYZ and
 * XYZ2, while Metadata is never serialized. updateStateWith merges a sparse step into a running
 * state, and CopyTo and the copy constructor duplicate a whole step. Static helpers load or write
 * step lists as JSON text, and ShiftGCodeYStartsToCenterOfGCode re-centres a cut's X coordinates
 * around their rounded mean and stores that mean in the cut's YStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;
using Autodesk.Revit.DB.Plumbing;
using System.Windows.Media.Media3D;
using alleBex;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PSJSONContract
{
	public partial class PS_JSON_GCodeStep
	{
		/// <summary>
		/// Every backing field is nullable or a reference, so null means "not stated by this step";
		/// updateStateWith depends on this to tell set values from unset ones.
		/// </summary>
		private string _Comment;
		private PS_JSON_GCodeStep.CoordinateSystem? _CoordSystem;
		private enum_CutSurface? _CutSurface;
		private enum_CutComp? _CutterComp;
		private double? _Feedrate;
		private bool? _TorchOn;
		private bool? _Leadin;
		/// <summary>
		/// Has no JSON attribute on its property beyond JsonIgnore, so this value is lost when
		/// steps are written and read back, and only CopyTo carries it over.
		/// </summary>
		private object _Metadata;
		private int? _NumTabs;
		private Vector3D? _Scale;
		private int? _stepNumber;
		private enum_TorchType? _TorchType;
		private double? _UAngle;
		private double? _VAngle;
		private Point3D? _Position;
		private Point3D? _AuxPosition;
		/// <summary>
		/// StringEnumConverter writes these member names into the JSON, so renaming a member
		/// changes the file format and breaks reading older files.
		/// </summary>
		public enum CoordinateSystem
		{
			Pipe_Cylinder,
			Pipe_Cartesian
		}

		public PS_JSON_GCodeStep()
		{
		}

		/// <summary>
		/// Calls CopyTo on initWith, so a null argument throws NullReferenceException.
		/// </summary>
		public PS_JSON_GCodeStep(PS_JSON_GCodeStep initWith)
		{
			initWith.CopyTo(this);
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				this._Comment = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public PS_JSON_GCodeStep.CoordinateSystem? CoordSystem
		{
			get
			{
				return this._CoordSystem;
			}
			set
			{
				this._CoordSystem = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public enum_CutSurface? CutSurface
		{
			get
			{
				return this._CutSurface;
			}
			set
			{
				this._CutSurface = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public enum_CutComp? CutterComp
		{
			get
			{
				return this._CutterComp;
			}
			set
			{
				this._CutterComp = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public double? Feedrate
		{
			get
			{
				return this._Feedrate;
			}
			set
			{
				this._Feedrate = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public bool? TorchOn
		{
			get
			{
				return this._TorchOn;
			}
			set
			{
				this._TorchOn = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public bool? Leadin
		{
			get
			{
				return this._Leadin;
			}
			set
			{
				this._Leadin = value;
			}
		}

		[JsonIgnore]
		public object Metadata
		{
			get
			{
				return this._Metadata;
			}
			set
			{
				this._Metadata = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public int? NumTabs
		{
			get
			{
				return this._NumTabs;
			}
			set
			{
				this._NumTabs = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public Vector3D? Scale
		{
			get
			{
				return this._Scale;
			}
			set
			{
				this._Scale = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public int? stepNumber
		{
			get
			{
				return this._stepNumber;
			}
			set
			{
				this._stepNumber = value;
			}
		}

		[JsonProperty(Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public enum_TorchType? TorchType
		{
			get
			{
				return this._TorchType;
			}
			set
			{
				this._TorchType = value;
			}
		}

		/// <summary>
		/// The JSON key comes from PropertyName, so renaming the C# property keeps the file format,
		/// but changing the "U_Ang" string does not.
		/// </summary>
		[JsonProperty(PropertyName="U_Ang", Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public double? UAngle
		{
			get
			{
				return this._UAngle;
			}
			set
			{
				this._UAngle = value;
			}
		}

		[JsonProperty(PropertyName="V_Ang", Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public double? VAngle
		{
			get
			{
				return this._VAngle;
			}
			set
			{
				this._VAngle = value;
			}
		}

		/// <summary>
		/// Serialized under the key "XYZ"; AuxPosition below uses "XYZ2".
		/// </summary>
		[JsonProperty(PropertyName="XYZ", Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public Point3D? Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				this._Position = value;
			}
		}

		[JsonProperty(PropertyName="XYZ2", Required=Required.Default, DefaultValueHandling=DefaultValueHandling.Ignore)]
		public Point3D? AuxPosition
		{
			get
			{
				return this._AuxPosition;
			}
			set
			{
				this._AuxPosition = value;
			}
		}

		/// <summary>
		/// Fills only CoordSystem (Pipe_Cylinder), UAngle (0), VAngle (100) and CutSurface (the
		/// enum's zero value); Scale is set to null explicitly and every other value stays null.
		/// </summary>
		public static PS_JSON_GCodeStep CreatePS_JSON_GCodeStep(bool withdefaults = true)
		{
			PS_JSON_GCodeStep pS_JSON_GCodeStep = new PS_JSON_GCodeStep();
			PS_JSON_GCodeStep pS_JSON_GCodeStep1 = pS_JSON_GCodeStep;
			PS_JSON_GCodeStep.CoordinateSystem? nullable = new PS_JSON_GCodeStep.CoordinateSystem?(PS_JSON_GCodeStep.CoordinateSystem.Pipe_Cylinder);
			pS_JSON_GCodeStep1.CoordSystem = nullable;
			PS_JSON_GCodeStep pS_JSON_GCodeStep2 = pS_JSON_GCodeStep;
			double value = 0.0;
			pS_JSON_GCodeStep2.UAngle = new double?(value);
			PS_JSON_GCodeStep pS_JSON_GCodeStep3 = pS_JSON_GCodeStep;
			double value1 = 100;
			pS_JSON_GCodeStep3.VAngle = new double?(value1);
			PS_JSON_GCodeStep pS_JSON_GCodeStep4 = pS_JSON_GCodeStep;
			Vector3D? nullable1 = null;
			pS_JSON_GCodeStep4.Scale = nullable1;
			PS_JSON_GCodeStep pS_JSON_GCodeStep5 = pS_JSON_GCodeStep;
			enum_CutSurface value2 = 0;
			pS_JSON_GCodeStep5.CutSurface = new enum_CutSurface?(value2);
			return pS_JSON_GCodeStep;
		}

		/// <summary>
		/// Overwrites a value of this step only where u has one, so unset values in u keep the
		/// current state; for example, a state with Feedrate 50 and TorchOn true merged with a step
		/// holding only Feedrate 80 ends with Feedrate 80 and TorchOn true. Comment and Metadata
		/// are never merged, and a null u throws.
		/// </summary>
		public void updateStateWith(PS_JSON_GCodeStep u)
		{
			PS_JSON_GCodeStep.CoordinateSystem? coordSystem = u.CoordSystem;
			if (coordSystem.HasValue)
			{
				this.CoordSystem = u.CoordSystem;
			}
			enum_CutComp? cutterComp = u.CutterComp;
			if (cutterComp.HasValue)
			{
				this.CutterComp = u.CutterComp;
			}
			double? feedrate = u.Feedrate;
			if (feedrate.HasValue)
			{
				this.Feedrate = u.Feedrate;
			}
			bool? torchOn = u.TorchOn;
			if (torchOn.HasValue)
			{
				this.TorchOn = u.TorchOn;
			}
			int? numTabs = u.NumTabs;
			if (numTabs.HasValue)
			{
				this.NumTabs = u.NumTabs;
			}
			enum_CutSurface? cutSurface = u.CutSurface;
			if (cutSurface.HasValue)
			{
				this.CutSurface = u.CutSurface;
			}
			Vector3D? scale = u.Scale;
			if (scale.HasValue)
			{
				this.Scale = u.Scale;
			}
			// The bool? local is reused for Leadin, and it is reassigned from u before its test,
			// so no value carries over from TorchOn.
			torchOn = u.Leadin;
			if (torchOn.HasValue)
			{
				this.Leadin = u.Leadin;
			}
			enum_TorchType? torchType = u.TorchType;
			if (torchType.HasValue)
			{
				this.TorchType = u.TorchType;
			}
			double? uAng = u.UAngle;
			if (uAng.HasValue)
			{
				this.UAngle = u.UAngle;
			}
			uAng = u.VAngle;
			if (uAng.HasValue)
			{
				this.VAngle = u.VAngle;
			}
			Point3D? xYZ = u.Position;
			if (xYZ.HasValue)
			{
				this.Position = u.Position;
			}
			xYZ = u.AuxPosition;
			if (xYZ.HasValue)
			{
				this.AuxPosition = u.AuxPosition;
			}
			// The int? local is reused for stepNumber in the same way.
			numTabs = u.stepNumber;
			if (numTabs.HasValue)
			{
				this.stepNumber = u.stepNumber;
			}
		}

		/// <summary>
		/// Returns null when parsing throws, with errors filled. It also returns null with empty
		/// errors when the text is the JSON literal null, so callers must check the list as well as
		/// errors.
		/// </summary>
		public static List<PS_JSON_GCodeStep> LoadPS_JSONGCode(string cutName, string jGCodesStr, out string errors)
		{
			errors = string.Empty;
			List<PS_JSON_GCodeStep> pS_JSON_GCodeSteps;
			try
			{
				pS_JSON_GCodeSteps = JsonConvert.DeserializeObject<List<PS_JSON_GCodeStep>>(jGCodesStr);
				return pS_JSON_GCodeSteps;
			}
			catch (Exception exception)
			{
				// The message text, cutName and the exception messages are joined with no
				// separator between them.
				errors = string.Concat(string.Concat(PSJSONStrings.ErrorLoadingJGcode_1_of_filename_2_ErrCode_is_0, cutName), JSONUtilities.GetErrorMessages(exception));
			}
			return null;
		}

		/// <summary>
		/// Returns true only after the file is written; an exception from serializing or writing is
		/// caught and returns false with errors set.
		/// </summary>
		public static bool WritePS_JSONGCode(string filePath, List<PS_JSON_GCodeStep> jGCodes, string cutName, out string errors)
		{
			errors = string.Empty;
			bool flag;
			try
			{
				string str = null;
				if (PS_JSON_GCodeStep.SerializeToString(jGCodes, cutName, out str, out errors))
				{
					FileUtilities.WriteAllTextToFile(filePath, str);
					flag = true;
					return flag;
				}
			}
			catch (Exception exception)
			{
				errors = PSJSONStrings.ErrorWhileWritingToJGcode_2_of_filename_1_ErrCode_is_0 + JSONUtilities.GetErrorMessages(exception);
			}
			return false;
		}

		/// <summary>
		/// Writes compact JSON without indentation. It has no try block, so an exception from
		/// SerializeObject reaches the caller, which WritePS_JSONGCode catches.
		/// </summary>
		public static bool SerializeToString(List<PS_JSON_GCodeStep> jGCodes, string cutName, out string jStr, out string errors)
		{
			errors = string.Empty;
			jStr = JsonConvert.SerializeObject(jGCodes, Formatting.None);
			return true;
		}

		/// <summary>
		/// Applies only to pipe_2d_uv cuts that have steps. For example, with YStart 10 and
		/// Position X values 0, 5 and 16, the mean is 7, YStart becomes 7, the offset is 7 - 10 =
		/// -3, and the X values become 3, 8 and 19.
		/// </summary>
		public static void ShiftGCodeYStartsToCenterOfGCode(PS_JSON_Cut jCut)
		{
			Point3D? nullable;
			if (jCut.PipeSpoolOrigin != PS_JSON_Cut.SpoolOriginOptions.pipe_2d_uv || jCut.GCodes == null || jCut.GCodes.Count<PS_JSON_GCodeStep>() == 0)
			{
				return;
			}
			double value = 0.0;
			double count = 0.0;
			PS_JSON_GCodeStep[] jGCode = jCut.GCodes;
			for (int i = 0; i < jGCode.Length; i++)
			{
				PS_JSON_GCodeStep pSJSONGCodeStep = jGCode[i];
				nullable = pSJSONGCodeStep.Position;
				if (nullable.HasValue)
				{
					count = count + 1;
					Point3D value1 = nullable.Value;
					value = value + value1.X;
				}
			}
			// With no positioned steps the mean would be 0/0, which is NaN, and new decimal(NaN)
			// throws OverflowException, so the method returns early.
			if (count == 0.0)
			{
				return;
			}
			// Math.Round on a decimal rounds midpoints to even, so a mean of 2.5 gives 2 and 3.5
			// gives 4.
			decimal num = new decimal(value / count);
			decimal num1 = Math.Round(num);
			// Nothing is moved when both the exact mean and the rounded mean already equal
			// YStart.
			if (num != jCut.YStart || num1 != jCut.YStart)
			{
				// The offset is taken from YStart before YStart is overwritten on the next line.
				// Swapping these two lines would change the offset.
				double num2 = System.Convert.ToDouble(num1 - jCut.YStart);
				jCut.YStart = num1;
				PS_JSON_GCodeStep[] jGCode1 = jCut.GCodes;
				for (int j = 0; j < jGCode1.Length; j++)
				{
					PS_JSON_GCodeStep pSJSONGCodeStep1 = jGCode1[j];
					nullable = pSJSONGCodeStep1.Position;
					if (nullable.HasValue)
					{
						// Only X is shifted; Y and Z keep their values.
						Point3D point3D = pSJSONGCodeStep1.Position.Value;
						pSJSONGCodeStep1.Position = new Point3D(point3D.X - num2, point3D.Y, point3D.Z);
						// AuxPosition is shifted only inside this branch, so a step with an
						// AuxPosition but no Position keeps its AuxPosition unshifted.
						nullable = pSJSONGCodeStep1.AuxPosition;
						if (nullable.HasValue)
						{
							Point3D point3D1 = pSJSONGCodeStep1.AuxPosition.Value;
							pSJSONGCodeStep1.AuxPosition = new Point3D(point3D1.X - num2, point3D1.Y, point3D1.Z);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies every value of this step into target.
		/// </summary>
		public void CopyTo(PS_JSON_GCodeStep target)
		{
			// Unlike updateStateWith, this also copies nulls, so every value of target is
			// replaced. Metadata is assigned by reference, so both steps share the same object.
			target.Comment = this.Comment;
			target.CoordSystem = this.CoordSystem;
			target.CutSurface = this.CutSurface;
			target.CutterComp = this.CutterComp;
			target.Feedrate = this.Feedrate;
			target.TorchOn = this.TorchOn;
			target.Leadin = this.Leadin;
			target.Metadata = this.Metadata;
			target.NumTabs = this.NumTabs;
			target.Scale = this.Scale;
			target.stepNumber = this.stepNumber;
			target.TorchType = this.TorchType;
			target.UAngle = this.UAngle;
			target.VAngle = this.VAngle;
			target.Position = this.Position;
			target.AuxPosition = this.AuxPosition;
		}
	}

}
