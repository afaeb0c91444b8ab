using System.Collections.Generic;

namespace alleBex {

    /// <summary>
    /// Source of named color records
    /// </summary>
    internal interface IRecordSource {

        /// <summary>
        /// Records of the source
        /// </summary>
        INamedColor[] Records {
            // The array type lets callers index and count directly; the contract does not say
            // whether callers get a fresh copy or shared storage.
            get;
        }

        /// <summary>
        /// Title of the source
        /// </summary>
        string Title {
            get;
        }

        /// <summary>
        /// Applies the given tags
        /// </summary>
        /// <param name="tags">Tags to apply</param>
        void ApplyTags(IEnumerable<string> tags);

        /// <summary>
        /// Title block types offered for sheets
        /// </summary>
        string[] TitleBlockTypes {
            get;
        }

        /// <summary>
        /// Replaces the title block types
        /// </summary>
        /// <param name="titleBlockTypes">Title block types to keep</param>
        void UpdateTitleBlockTypes(string[] titleBlockTypes);

    } //eof interface
} //eof ns
