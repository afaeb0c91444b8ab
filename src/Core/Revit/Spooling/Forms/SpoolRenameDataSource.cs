/*
 * Wraps either an array of spools or an array of prefab packages, depending on which constructor
 * was used, and enumerates them as pairs in which the unused side is null.
 */
using System.Collections;
using System.Collections.Generic;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal partial class SpoolRenameDataSource : IEnumerable<(SpoolManagerDataBase Spool, SheetRecord PreFabPackge)>
    {

        public SpoolRenameDataSource(SpoolRenameManager renamer, SpoolManagerDataBase[] spools)
        {
            Renamer = renamer;
            Spools = spools ?? [];
        }

        /// <summary>
        /// Null becomes an empty array, so RenamingPreFabWithSpoolReference is true for this
        /// constructor even with no packages, while Spools stays null.
        /// </summary>
        public SpoolRenameDataSource(SpoolRenameManager renamer, SheetRecord[] preFabPackages)
        {
            Renamer = renamer;
            PreFabPackages = preFabPackages ?? [];
        }

        public SpoolRenameManager Renamer { get; }

        public SpoolManagerDataBase[] Spools { get; }

        public SheetRecord[] PreFabPackages { get; }

        /// <summary>
        /// Packages are renamed when the source was made from packages.
        /// </summary>
        public bool RenamingPreFabWithSpoolReference => PreFabPackages != null;

        /// <summary>
        /// Only the array set by the constructor is read, so the null array left by the other
        /// constructor is never enumerated, and each pair has exactly one non-null side.
        /// </summary>
        public IEnumerator<(SpoolManagerDataBase Spool, SheetRecord PreFabPackge)> GetEnumerator()
        {
            if (RenamingPreFabWithSpoolReference)
            {
                foreach (var preFabPackage in PreFabPackages)
                {
                    yield return (null, preFabPackage);
                }
            }
            else
            {
                foreach (var spool in Spools)
                {
                    yield return (spool, null);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
