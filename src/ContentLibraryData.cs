namespace alleBex.Data
{
    /// <summary>
    /// A content library definition: the families it lists, as its definition file keeps them.
    /// </summary>
    public class ContentLibraryData
    {
        public ContentItemData[] Items { get; set; } = new ContentItemData[0];
    }

    /// <summary>
    /// One family type of a content library, with the columns of its workbook row.
    /// </summary>
    public class ContentItemData
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string TypeDisplay { get; set; }

        public string Description { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// The folder of the family file below the library folder, e.g. "Doors\Wood".
        /// </summary>
        public string RelativeFolder { get; set; }

        public string CategoryId { get; set; }

        public string SubCategoryId { get; set; }

        public string SecondLevelSubcategory { get; set; }

        public string ThirdLevelSubcategory { get; set; }

        public string ManufacturerName { get; set; }

        public string Model { get; set; }

        public string HardwareFinish { get; set; }

        public string HardwareSize { get; set; }

        public string HardwareType { get; set; }

        public string Custom1 { get; set; }

        public string Custom2 { get; set; }

        public string Custom3 { get; set; }

        public string Custom4 { get; set; }

        public string Custom5 { get; set; }

        public string CustomImage { get; set; }

        public string NormalizedType { get; set; }

        public string NormalizedSubCategoryId { get; set; }
    }
}
