/*
 * Carries one proposed rename: the spool or package it targets, plus its old and new names.
 */
using System.IO;
using System.Linq;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal class SpoolRenameData
    {
        public SpoolManagerDataBase Spool { get; set; }

        public SheetRecord PreFabPackage { get; set; }

        public string OldName { get; set; }

        /// <summary>
        /// Rebuilt from the temp path and NewName on every read, so it follows later changes to
        /// NewName.
        /// </summary>
        public string OutputFileName
        {
            get
            {
                return string.Concat(Path.GetTempPath(), ParameterIds.ReadString(4661), NewName, ParameterIds.ReadString(34650));
            }
        }

        public string NewName { get; set; }
    }
}
