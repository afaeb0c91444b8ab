/*
 * Holds per-project spool settings (next spool name, last chosen title block and type, next prefab
 * package name) as a serializable configuration object. Its overrides give the base class a fixed
 * schema Guid, the field name "SpoolSettings", a non-user-specific flag, no schema builder, and
 * default data.
 */
using alleBex.Core.Revit.Framework;
using Autodesk.Revit.DB;

using System;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// A class containing spool generation data for a project.
    /// </summary>
    [Serializable]
    public class SpoolGenerationData : ConfigurationDataBase
    {
        public SpoolGenerationData()
        {
        }
        public string NextSpoolName { get; set; }
        public string LastSelectedTitleBlock { get; set; }
        public string LastSelectedTitleBlockType { get; set; }
        public string NextPreFabPackageName { get; set; }
        internal override Guid RevitStorageSchemaGuid
        {
            get { return new Guid("F98C8E3A-C988-453C-8C8F-A63727D0A989"); }
        }

        internal override string RevitFieldName
        {
            get { return "SpoolSettings"; }
        }

        internal override Boolean IsUserSpecific
        {
            get { return false; }
        }

        internal override ICommandItem GetSchemaBuilder()
        {
            return null;
        }

        internal override string DefaultConfigurationData
        {
            get
            {
                // Defaults come from a fresh instance's base Instance value, so all four string
                // settings start as null there.
                return new SpoolGenerationData().Instance;
            }
        }
    }
}
