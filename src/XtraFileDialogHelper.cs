namespace alleBex
{
    internal static class XtraFileDialogHelper
    {
        /// <summary>
        /// A file dialog filter of one entry: the description, then the files with the extension.
        /// </summary>
        internal static string MakeFileDailogFilter(string description, string extension)
        {
            return string.Concat(description, "|*.", extension.TrimStart('.'));
        }
    }
}
