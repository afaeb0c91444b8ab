namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    internal partial class HangerFamiliesConfigurationBase
    {
        private readonly ProfileKeywords _keywords = new ProfileKeywords();

        /// <summary>
        /// The prompts of the profile buttons; each text is its own name.
        /// </summary>
        private sealed class ProfileKeywords
        {
            internal string keyword_196 => nameof(keyword_196);

            internal string keyword_199 => nameof(keyword_199);

            internal string keyword_200 => nameof(keyword_200);

            internal string keyword_201 => nameof(keyword_201);

            internal string keyword_202 => nameof(keyword_202);

            internal string keyword_203 => nameof(keyword_203);
        }
    }
}
