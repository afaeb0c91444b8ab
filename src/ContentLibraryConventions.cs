namespace alleBex
{
    /// <summary>
    /// Where the content catalog looks for libraries and how it names the files of an item.
    /// </summary>
    internal static class ContentLibraryConventions
    {
        /// <summary>
        /// The folder of the main library below the product folder; empty, so only the custom
        /// library is read.
        /// </summary>
        public static string MainFolderName => string.Empty;

        /// <summary>
        /// The pattern of the library definition files, which the library form writes with this
        /// extension.
        /// </summary>
        public static string DataFolderName => "*" + ParameterIds.GetString(87829);

        /// <summary>
        /// Family files, the files the library form lists.
        /// </summary>
        public static string ItemFileExt => ".rfa";

        /// <summary>
        /// The type catalog that Revit reads beside a family file of the same name.
        /// </summary>
        public static string ItemConfigFileExt => ".txt";

        public static string ImageFileExt => string.Empty;

        public static string ContentLibraryArgumentPassedToZenbeRia => string.Empty;
    }
}
