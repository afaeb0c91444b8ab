using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace alleBex.Core.Revit.RunAlignment
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class RunAlignmentResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RunAlignmentResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("alleBex.Core.Revit.RunAlignment.Resources.RunAlignmentResources", typeof(RunAlignmentResources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AllElementsWereNotSpacedNotice
        {
            get
            {
                return ResourceManager.GetString("AllElementsWereNotSpacedNotice", resourceCulture);
            }
        }

        internal static string MustSelectParallelRunsNotice
        {
            get
            {
                return ResourceManager.GetString("MustSelectParallelRunsNotice", resourceCulture);
            }
        }

        internal static string NoRunsSelectedNotice
        {
            get
            {
                return ResourceManager.GetString("NoRunsSelectedNotice", resourceCulture);
            }
        }

        internal static string SelectAllRunsPrompt
        {
            get
            {
                return ResourceManager.GetString("SelectAllRunsPrompt", resourceCulture);
            }
        }

        internal static string SelectEdgeForAlignmentPrompt
        {
            get
            {
                return ResourceManager.GetString("SelectEdgeForAlignmentPrompt", resourceCulture);
            }
        }

        internal static string SelectEdgePerpendicularToZAxisNotice
        {
            get
            {
                return ResourceManager.GetString("SelectEdgePerpendicularToZAxisNotice", resourceCulture);
            }
        }

        internal static string SelectionNotValidForDynamicSpacingError
        {
            get
            {
                return ResourceManager.GetString("SelectionNotValidForDynamicSpacingError", resourceCulture);
            }
        }

        internal static string SelectReferencePlanePrompt
        {
            get
            {
                return ResourceManager.GetString("SelectReferencePlanePrompt", resourceCulture);
            }
        }

        internal static string SelectStationaryRunForSpacingPrompt
        {
            get
            {
                return ResourceManager.GetString("SelectStationaryRunForSpacingPrompt", resourceCulture);
            }
        }

        internal static string SelectStationaryRunPrompt
        {
            get
            {
                return ResourceManager.GetString("SelectStationaryRunPrompt", resourceCulture);
            }
        }

        internal static string StackedStationaryRunsError
        {
            get
            {
                return ResourceManager.GetString("StackedStationaryRunsError", resourceCulture);
            }
        }
    }
}
