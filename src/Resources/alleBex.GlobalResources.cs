// Stands in for the missing resource file: each text returns its own name.
namespace alleBex
{
    internal static class GlobalResources
    {
        internal static string WhatDoYouWantToDo => nameof(WhatDoYouWantToDo);
        internal static string StartProcessorIfNotRunning => nameof(StartProcessorIfNotRunning);
        internal static string ProcessorProcessChanges() => nameof(ProcessorProcessChanges);
        internal static string OperationNotStarted => nameof(OperationNotStarted);
    }
}
