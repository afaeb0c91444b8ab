/*
 * Byte-valued BSON binary subtype codes; the old binary and old UUID codes remain but are marked
 * obsolete.
 */
namespace alleBex
{
    internal enum BinarySubtype : byte
    {
        Generic = 0,
        Function = 1,
        [System.Obsolete("This type has been deprecated in the BSON specification. Use Binary instead.")]
        OldBinary = 2,
        [System.Obsolete("This type has been deprecated in the BSON specification. Use Uuid instead.")]
        OldUuid = 3,
        Uuid = 4,
        Md5 = 5,
        /// <summary>
        /// 128 is where the BSON user-defined subtype range begins.
        /// </summary>
        UserDefined = 128,
    }
}
