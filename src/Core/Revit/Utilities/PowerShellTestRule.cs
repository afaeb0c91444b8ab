/*
 * Holds the settings of one PowerShell script rule as read/write properties over private fields,
 * in the shape IPowerShellOptions expects, so one object can be edited, passed to script
 * evaluation and serialized with XmlSerializer. Only PowerShellScriptDisplay adds logic: it is a
 * base64 view over PowerShellScript.
 */
using System;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Utilities
{
public class PowerShellTestRule : IPowerShellOptions
{
   private string sourceParameterTemplate;
   private string powerShellScript;
   private bool powerShellConnectedElements;
   private bool powerShellContainedElements;
   private bool powerShellLinkedModels;
   private bool powerShellNestedElements;
   private bool powerShellRunElements;
   private string powerShellRunElementsSelectionFilterData;
   private bool powerShellRunElementsProcessBranches;
   /// <summary>
   /// Starts as an empty array rather than null, so a new rule can be enumerated without a null
   /// check; the setter still accepts any value, including null.
   /// </summary>
   private string[] powerShellDataTableNames = Array.Empty<string>();

	public string SourceParameterTemplate
	{
		get => this.sourceParameterTemplate;
		 set => this.sourceParameterTemplate = value;
	}

	public string PowerShellScript
	{
		get => this.powerShellScript;
		set => this.powerShellScript = value;
	}

	/// <summary>
	/// The serializer skips this property, so the script is written only once, through
	/// PowerShellScript. Reading it encodes the script with a flag taken from the constant table.
	/// Writing it decodes the text and stores the result in PowerShellScript, which keeps the two
	/// views in step.
	/// </summary>
	[XmlIgnore]
	public string PowerShellScriptDisplay
	{
		get => StringExtensions.ToBase64(this.PowerShellScript, ConstantTable.GetInt(1916) != 0);
		set => this.PowerShellScript = StringExtensions.FromBase64(value);
	}

	public bool PowerShellConnectedElements
	{
		get => this.powerShellConnectedElements;
		set => this.powerShellConnectedElements = value;
	}

	public bool PowerShellContainedElements
	{
		get => this.powerShellContainedElements;
		set => this.powerShellContainedElements = value;
	}

	public bool PowerShellLinkedModels
	{
		get => this.powerShellLinkedModels;
		set => this.powerShellLinkedModels = value;
	}

	public bool PowerShellNestedElements
	{
		get => this.powerShellNestedElements;
		set => this.powerShellNestedElements = value;
	}

	public bool PowerShellRunElements
	{
		get => this.powerShellRunElements;
		set => this.powerShellRunElements = value;
	}

	public string PowerShellRunElementsSelectionFilterData
	{
		get => this.powerShellRunElementsSelectionFilterData;
		set => this.powerShellRunElementsSelectionFilterData = value;
	}

	public bool PowerShellRunElementsProcessBranches
	{
		get => this.powerShellRunElementsProcessBranches;
		set => this.powerShellRunElementsProcessBranches = value;
	}

	public string[] PowerShellDataTableNames
	{
		get => this.powerShellDataTableNames;
		set => this.powerShellDataTableNames = value;
	}
}
}
