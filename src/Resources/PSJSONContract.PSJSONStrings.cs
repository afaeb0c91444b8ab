// Stands in for the missing resource file: each text returns its own name.
namespace PSJSONContract
{
    internal static class PSJSONStrings
    {
        internal static string ErrorLoadingJGcode_1_of_filename_2_ErrCode_is_0 => nameof(ErrorLoadingJGcode_1_of_filename_2_ErrCode_is_0);
        internal static string ErrorWhileWritingToJGcode_2_of_filename_1_ErrCode_is_0 => nameof(ErrorWhileWritingToJGcode_2_of_filename_1_ErrCode_is_0);
    }
}
