using System;

namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// The path with its environment variables resolved.
        /// </summary>
        public static string ExpandEnvironmentalVariablePath(this string path) => Environment.ExpandEnvironmentVariables(path);

        /// <summary>
        /// The path with environment variables in place of the folders that they name, as stored.
        /// </summary>
        public static string CollapseEnvironmentalVariablePath(this string path) => ResourceSource.UnexpandEnvironmentVariables(path);
    }
}
