namespace alleBex
{
    internal partial class SheetRecord
    {
        /// <summary>
        /// Whether the package has a title block for its sheet, as the spool rows show it.
        /// </summary>
        public string SpoolSheetCondition => !StringExtensions.IsNullOrEmpty(TitleBlock) ? Holder0442.Get() : SingletonHolder9.Get();
    }
}
