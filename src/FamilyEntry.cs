using System.Drawing;

namespace alleBex
{
    /// <summary>
    /// One family type of the content libraries, as the Family Browser lists it.
    /// </summary>
    internal class FamilyEntry
    {
        public string Id { get; set; }

        /// <summary>
        /// The family name.
        /// </summary>
        public string Name { get; set; }

        public string TypeName { get; set; }

        public string TypeDisplay { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public string LibraryName { get; set; }

        public string Category { get; set; }

        public string CategoryId { get; set; }

        public string SubCategoryId { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string HardwareFinish { get; set; }

        public string HardwareSize { get; set; }

        public string HardwareType { get; set; }

        public string Custom1 { get; set; }

        public string Custom2 { get; set; }

        public string Custom3 { get; set; }

        public string Custom4 { get; set; }

        public string Custom5 { get; set; }

        /// <summary>
        /// The family file.
        /// </summary>
        public string FilePath { get; set; }

        public string ConfigPath { get; set; }

        /// <summary>
        /// An image file named by the library, relative to the library folder.
        /// </summary>
        public string ImageFile { get; set; }

        public string DefaultImageName { get; set; }

        public string ImagePath { get; set; }

        public Image Image { get; set; }

        public string HotKey { get; set; }

        public bool IsFavorite { get; set; }
    }
}
