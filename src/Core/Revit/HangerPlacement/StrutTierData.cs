/*
 * Describes one strut tier of a trapeze hanger (strut size, content position and strut type) and
 * serializes with its profile.
 */
namespace alleBex.Core.Revit.HangerPlacement
{
    using System;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Mechanical;
    using alleBex.Core.Revit;
    using alleBex.Core.Revit.Framework;
    using alleBex.Core.Revit.HangerPlacement;

    [Serializable]
    public class StrutTierData
    {
        /// <summary>
        /// The default size is a constant-table integer cast to the enum; the other two properties
        /// start at their type's default value.
        /// </summary>
        public TrapezeHangerStrutSize StrutSize { get; set; } = (TrapezeHangerStrutSize)ConstantTable.GetInt32(36044);

        public ContentToBearer ContentPosition { get; set; }

        public StrutType StrutType { get; set; }
    }
}
