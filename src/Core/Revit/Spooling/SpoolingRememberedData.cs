/*
 * Serializable spooling settings: an open-sheets limit whose default comes from ConstantProvider,
 * and whether sheets open on creation, which is off by default.
 */
using System;

namespace alleBex.Core.Revit.Spooling
{
    [Serializable]
    public class SpoolingRememberedData
    {
        public int OpenSheetsLimit { get; set; } = ConstantProvider.GetInt32(4172);

        public SpoolingRememberedData()
        {
        }

        public bool OpenSheetsOnCreation { get; set; } = false;
    }
}
