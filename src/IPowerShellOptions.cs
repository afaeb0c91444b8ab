/*
 * Read-write settings for a PowerShell script: a source parameter template, the script and its
 * display text, flags for connected, contained, linked-model, nested and run elements, a selection
 * filter and branch flag for run elements, and data table names.
 */
namespace alleBex
{
    internal interface IPowerShellOptions
    {
        string SourceParameterTemplate { get; set; }

        string PowerShellScript { get; set; }

        string PowerShellScriptDisplay { get; set; }

        bool PowerShellConnectedElements { get; set; }

        bool PowerShellContainedElements { get; set; }

        bool PowerShellLinkedModels { get; set; }

        bool PowerShellNestedElements { get; set; }

        bool PowerShellRunElements { get; set; }

        string PowerShellRunElementsSelectionFilterData { get; set; }

        bool PowerShellRunElementsProcessBranches { get; set; }

        string[] PowerShellDataTableNames { get; set; }
    }
}
