/*
 * Maps a Revit parameter Definition to a StorageType by testing its data type id against four
 * groups of DataTypeId values in a fixed order and returning the value tied to the first group
 * that matches. GetDataTypeId supplies the id once, and every later test reuses it. The first
 * three groups are small. The third also accepts ids for which TimeSlicer.IsMatch succeeds on
 * their ForgeTypeId form. The fourth is a long list. An id that matches none of the groups gets a
 * separate fallback value, so each input leads to exactly one StorageType.
 */
using Autodesk.Revit.DB;
namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Checks run top to bottom and the method returns on the first hit, so an id that sits in
        /// more than one group takes the earliest group's result. Moving a block or an entry
        /// between arrays changes the answer for those ids.
        /// </summary>
        public static StorageType GetStorageType(this Definition definition)
        {
            // The id is read once here and shared by all four checks, so GetDataTypeId runs a
            // single time per call whatever the outcome.
            DataTypeId dataTypeId = GetDataTypeId(definition);
            // The copies made before each check all hold this same id.
            DataTypeId dataTypeId1 = dataTypeId;
            // The array length and every index below come from IntConstants.ReadInt32, so the
            // array size and slot positions are set there and not by the number of assignments
            // written here.
            DataTypeId[] specs1 =
               ArrayFactoryEc31520a.CreateGridBandArray(IntConstants.ReadInt32(42448));
            // Three DataTypeId values fill this first candidate array, one from each holder's
            // GetValue.
            specs1[IntConstants.ReadInt32(42452)] = InstanceHolder098.GetValue();
            specs1[IntConstants.ReadInt32(42456)] = JollyBeacon.GetValue();
            specs1[IntConstants.ReadInt32(42460)] = ObjectHolder066.GetValue();
            // The outcome of CollectionHelper.IsAnyOf for the id and this array alone decides the
            // first branch.
            bool flag1 = CollectionHelper.IsAnyOf<DataTypeId>(
                dataTypeId1, specs1);
            if (flag1)
            {
                // This first result is returned only for ids accepted by the first group. Later
                // groups are not built or tested, so none of their GetValue calls run for such
                // ids.
                return (StorageType)IntConstants.ReadInt32(42464);
            }
            // Reached only when the first group did not match. The same id goes on to the second
            // group.
            DataTypeId dataTypeId2 = dataTypeId;
            // The second group is built the same way as the first: its length and slots come from
            // IntConstants and its three values from holder GetValue calls.
            DataTypeId[] specs2 =
                ArrayFactoryEc31520a.CreateGridBandArray(IntConstants.ReadInt32(42468));
            specs2[IntConstants.ReadInt32(42472)] = SingletonHolder04.GetValue();
            specs2[IntConstants.ReadInt32(42476)] = Holder0417.GetValue();
            specs2[IntConstants.ReadInt32(42480)] = SpecHolder00.GetValue();
            bool flag2 = CollectionHelper.IsAnyOf<DataTypeId>(
                dataTypeId2, specs2);
            if (flag2)
            {
                // The result for the second group, cast from the integer ReadInt32 returns.
                return (StorageType)IntConstants.ReadInt32(42484);
            }
            // The third group covers ids that fell through the first two. It is the only group
            // with an extra test beyond the array.
            DataTypeId dataTypeId3 = dataTypeId;
            DataTypeId[] specs3 = ArrayFactoryEc31520a.CreateGridBandArray(IntConstants.ReadInt32(42488));
            specs3[IntConstants.ReadInt32(42492)] = DependencyResolver.GetValue();
            specs3[IntConstants.ReadInt32(42496)] = Holder0802.GetValue();
            specs3[IntConstants.ReadInt32(42500)] = StaticHolder082.GetValue();
            // The || short-circuits. TimeSlicer.IsMatch, and the ForgeTypeIdResolver conversion
            // feeding it, run only when IsAnyOf returns false. For example, an id found in specs3
            // never gets converted, while one outside specs3 is converted and then tested by
            // IsMatch.
            bool flag3 = CollectionHelper.IsAnyOf<DataTypeId>(
                dataTypeId3, specs3) || TimeSlicer.IsMatch(
                    ForgeTypeIdResolver.ToForgeTypeId(
                        dataTypeId));
            // flag3 is true when either the array test or the ForgeTypeId test passes, and both
            // lead to the same return value.
            if (flag3)
            {
                return (StorageType)IntConstants.ReadInt32(42504);
            }
            // The fourth group is reached only when the first three checks fail. It uses the same
            // id once more.
            DataTypeId dataTypeId4 = dataTypeId;
            // This array is far longer than the others. Its length again comes from IntConstants,
            // and every slot written below must fall inside that length, or the write throws
            // IndexOutOfRangeException.
            DataTypeId[] specs4 = ArrayFactoryEc31520a.CreateGridBandArray(IntConstants.ReadInt32(42508));
            specs4[IntConstants.ReadInt32(42512)] = SingletonHolder355.GetValue();
            specs4[IntConstants.ReadInt32(42516)] = StaticInstanceHolder021.GetValue();
            specs4[IntConstants.ReadInt32(42520)] = SingletonHolder216.GetValue();
            // Each entry follows one pattern: an index read from IntConstants and a value from a
            // holder's GetValue. To add an entry here, the array length must be able to fit the
            // new index.
            specs4[IntConstants.ReadInt32(42524)] = ThemeManager.GetValue();
            specs4[IntConstants.ReadInt32(42528)] = StaticHolder015.GetValue();
            specs4[IntConstants.ReadInt32(42532)] = SingletonHolder0154.GetValue();
            specs4[IntConstants.ReadInt32(42536)] = InstanceHolder1135.GetValue();
            specs4[IntConstants.ReadInt32(42540)] = ObjectHolder050.GetValue();
            specs4[IntConstants.ReadInt32(42544)] = InstanceHolder1610.GetValue();
            specs4[IntConstants.ReadInt32(42548)] = SpecHolder01.GetValue();
            specs4[IntConstants.ReadInt32(42552)] = ContextProvider.GetValue();
            specs4[IntConstants.ReadInt32(42556)] = SpecHolder02.GetValue();
            specs4[IntConstants.ReadInt32(42560)] = InstanceHolder0623.GetValue();
            specs4[IntConstants.ReadInt32(42564)] = SharedValueHolder93.GetValue();
            specs4[IntConstants.ReadInt32(42568)] = DahliaBoard.GetValue();
            specs4[IntConstants.ReadInt32(42572)] = StaticHolder0182.GetValue();
            specs4[IntConstants.ReadInt32(42576)] = SingletonHolder1195.GetValue();
            specs4[IntConstants.ReadInt32(42580)] = SpecHolder03.GetValue();
            specs4[IntConstants.ReadInt32(42584)] = SpecHolder04.GetValue();
            specs4[IntConstants.ReadInt32(42588)] = SpecHolder05.GetValue();
            specs4[IntConstants.ReadInt32(42592)] = InstanceHolder896.GetValue();
            specs4[IntConstants.ReadInt32(42596)] = SpecHolder06.GetValue();
            specs4[IntConstants.ReadInt32(42600)] = ContextHolder064.GetValue();
            specs4[IntConstants.ReadInt32(42604)] = InstanceHolder0442.GetValue();
            specs4[IntConstants.ReadInt32(42608)] = ValueHolder019.GetValue();
            specs4[IntConstants.ReadInt32(42612)] = InstanceHolder177.GetValue();
            specs4[IntConstants.ReadInt32(42616)] = StaticHolder34.GetValue();
            specs4[IntConstants.ReadInt32(42620)] = SingletonHolder0633.GetValue();
            specs4[IntConstants.ReadInt32(42624)] = Holder1148.GetValue();
            specs4[IntConstants.ReadInt32(42628)] = SpecHolder07.GetValue();
            specs4[IntConstants.ReadInt32(42632)] = SpecHolder08.GetValue();
            specs4[IntConstants.ReadInt32(42636)] = InstanceHolder1019.GetValue();
            specs4[IntConstants.ReadInt32(42640)] = BasilArchive.GetValue();
            specs4[IntConstants.ReadInt32(42644)] = StaticHolder0282.GetValue();
            specs4[IntConstants.ReadInt32(42648)] = InstanceHolder846.GetValue();
            specs4[IntConstants.ReadInt32(42652)] = StaticInstanceHolder057.GetValue();
            specs4[IntConstants.ReadInt32(42656)] = InstanceHolder927.GetValue();
            specs4[IntConstants.ReadInt32(42660)] = SingletonHolder932.GetValue();
            specs4[IntConstants.ReadInt32(42664)] = SingletonHolder0252.GetValue();
            specs4[IntConstants.ReadInt32(42668)] = SentinelHolder026.GetValue();
            specs4[IntConstants.ReadInt32(42672)] = SpecHolder09.GetValue();
            // Every GetValue call in this block runs before the membership test, so all of them
            // run for each id that gets this far.
            specs4[IntConstants.ReadInt32(42676)] = SharedHolder62.GetValue();
            specs4[IntConstants.ReadInt32(42680)] = StaticHolder15.GetValue();
            specs4[IntConstants.ReadInt32(42684)] = StaticHolder125.GetValue();
            specs4[IntConstants.ReadInt32(42688)] = SingletonHolder1043.GetValue();
            specs4[IntConstants.ReadInt32(42692)] = InstanceHolder0605.GetValue();
            specs4[IntConstants.ReadInt32(42696)] = SingletonHolder0173.GetValue();
            specs4[IntConstants.ReadInt32(42700)] = SingletonHolder463.GetValue();
            specs4[IntConstants.ReadInt32(42704)] = SingletonHolder23.GetValue();
            specs4[IntConstants.ReadInt32(42708)] = SpecHolder10.GetValue();
            specs4[IntConstants.ReadInt32(42712)] = Sentinel079.GetValue();
            specs4[IntConstants.ReadInt32(42716)] = InstanceHolder127.GetValue();
            specs4[IntConstants.ReadInt32(42720)] = InstanceHolder205.GetValue();
            specs4[IntConstants.ReadInt32(42724)] = SpecHolder11.GetValue();
            specs4[IntConstants.ReadInt32(42728)] = Holder0186.GetValue();
            specs4[IntConstants.ReadInt32(42732)] = InstanceHolder994.GetValue();
            specs4[IntConstants.ReadInt32(42736)] = StaticInstanceHolder073.GetValue();
            specs4[IntConstants.ReadInt32(42740)] = Token032.GetValue();
            specs4[IntConstants.ReadInt32(42744)] = FernHolder.GetValue();
            specs4[IntConstants.ReadInt32(42748)] = SingletonHolder0703.GetValue();
            specs4[IntConstants.ReadInt32(42752)] = ObjectHolder071.GetValue();
            specs4[IntConstants.ReadInt32(42756)] = SpecHolder12.GetValue();
            specs4[IntConstants.ReadInt32(42760)] = FrostyIsle.GetValue();
            specs4[IntConstants.ReadInt32(42764)] = Slot128.GetValue();
            specs4[IntConstants.ReadInt32(42768)] = SpecHolder13.GetValue();
            specs4[IntConstants.ReadInt32(42772)] = Holder642.GetValue();
            specs4[IntConstants.ReadInt32(42776)] = SpecHolder14.GetValue();
            specs4[IntConstants.ReadInt32(42780)] = InstanceHolder714.GetValue();
            specs4[IntConstants.ReadInt32(42784)] = TimerPool.GetValue();
            specs4[IntConstants.ReadInt32(42788)] = Marker026.GetValue();
            specs4[IntConstants.ReadInt32(42792)] = SharedValueHolder115.GetValue();
            // Entries are filled one statement at a time, and the array is only searched after the
            // last one below is written.
            specs4[IntConstants.ReadInt32(42796)] = IHistogramBuilder.GetValue();
            specs4[IntConstants.ReadInt32(42800)] = SpecHolder15.GetValue();
            specs4[IntConstants.ReadInt32(42804)] = InstanceHolder0653.GetValue();
            specs4[IntConstants.ReadInt32(42808)] = InstanceHolder0994.GetValue();
            specs4[IntConstants.ReadInt32(42812)] = StaticHolder0913.GetValue();
            specs4[IntConstants.ReadInt32(42816)] = PlainRelay.GetValue();
            specs4[IntConstants.ReadInt32(42820)] = InstanceHolder476.GetValue();
            specs4[IntConstants.ReadInt32(42824)] = SpecHolder16.GetValue();
            specs4[IntConstants.ReadInt32(42828)] = InstanceHolder1240.GetValue();
            specs4[IntConstants.ReadInt32(42832)] = ContextHolder094.GetValue();
            specs4[IntConstants.ReadInt32(42836)] = InstanceHolder1108.GetValue();
            specs4[IntConstants.ReadInt32(42840)] = SharedValueHolder12.GetValue();
            specs4[IntConstants.ReadInt32(42844)] = ContextHolder118.GetValue();
            specs4[IntConstants.ReadInt32(42848)] = Holder85.GetValue();
            specs4[IntConstants.ReadInt32(42852)] = SpecHolder17.GetValue();
            specs4[IntConstants.ReadInt32(42856)] = IImportSource.GetValue();
            specs4[IntConstants.ReadInt32(42860)] = Holder0252.GetValue();
            specs4[IntConstants.ReadInt32(42864)] = SentinelHolder1062.GetValue();
            specs4[IntConstants.ReadInt32(42868)] = StaticInstanceHolder038.GetValue();
            specs4[IntConstants.ReadInt32(42872)] = SpecHolder18.GetValue();
            specs4[IntConstants.ReadInt32(42876)] = StaticHolder0363.GetValue();
            specs4[IntConstants.ReadInt32(42880)] = SharedValueHolder119.GetValue();
            specs4[IntConstants.ReadInt32(42884)] = SingletonHolder1214.GetValue();
            specs4[IntConstants.ReadInt32(42888)] = SpecHolder19.GetValue();
            specs4[IntConstants.ReadInt32(42892)] = ValidationRule4.GetValue();
            specs4[IntConstants.ReadInt32(42896)] = StaticInstanceHolder082.GetValue();
            specs4[IntConstants.ReadInt32(42900)] = SpecHolder20.GetValue();
            specs4[IntConstants.ReadInt32(42904)] = InstanceHolder11211.GetValue();
            specs4[IntConstants.ReadInt32(42908)] = SpecHolder21.GetValue();
            specs4[IntConstants.ReadInt32(42912)] = SpecHolder22.GetValue();
            // The order of entries here does not pick between results, because every entry in this
            // group leads to the same return value.
            specs4[IntConstants.ReadInt32(42916)] = SpecHolder23.GetValue();
            specs4[IntConstants.ReadInt32(42920)] = EmptyHolder58.GetValue();
            specs4[IntConstants.ReadInt32(42924)] = Marker096.GetValue();
            specs4[IntConstants.ReadInt32(42928)] = InstanceHolder0582.GetValue();
            specs4[IntConstants.ReadInt32(42932)] = StaticHolder83.GetValue();
            specs4[IntConstants.ReadInt32(42936)] = InstanceHolder0315.GetValue();
            specs4[IntConstants.ReadInt32(42940)] = SharedHolder472.GetValue();
            specs4[IntConstants.ReadInt32(42944)] = Token089.GetValue();
            specs4[IntConstants.ReadInt32(42948)] = SharedHolder6.GetValue();
            specs4[IntConstants.ReadInt32(42952)] = TimerService.GetValue();
            specs4[IntConstants.ReadInt32(42956)] = SpecHolder24.GetValue();
            specs4[IntConstants.ReadInt32(42960)] = InstanceHolder1246.GetValue();
            specs4[IntConstants.ReadInt32(42964)] = InletHolder.GetValue();
            specs4[IntConstants.ReadInt32(42968)] = EmptyHolder57.GetValue();
            specs4[IntConstants.ReadInt32(42972)] = InstanceHolder162.GetValue();
            specs4[IntConstants.ReadInt32(42976)] = SpecHolder25.GetValue();
            specs4[IntConstants.ReadInt32(42980)] = InstanceHolder689.GetValue();
            specs4[IntConstants.ReadInt32(42984)] = StaticHolder0543.GetValue();
            specs4[IntConstants.ReadInt32(42988)] = SpecHolder26.GetValue();
            specs4[IntConstants.ReadInt32(42992)] = SharedHolder31.GetValue();
            specs4[IntConstants.ReadInt32(42996)] = Holder1276.GetValue();
            specs4[IntConstants.ReadInt32(43000)] = SpecHolder27.GetValue();
            // This is the last entry written before the search. A slot the code never writes keeps
            // the default DataTypeId value, which is null because DataTypeId is a class.
            specs4[IntConstants.ReadInt32(43004)] = ValueHolder030.GetValue();
            // The outcome of CollectionHelper.IsAnyOf for the id and this long array decides the
            // fourth branch, in the same way as the first two groups.
            bool flag4 = CollectionHelper.IsAnyOf<DataTypeId>(
                dataTypeId4, specs4);
            if (flag4)
            {
                // The fourth group's result. It is returned only when none of the first three
                // groups matched.
                return (StorageType)IntConstants.ReadInt32(43008);
            }
            // The fallback for any id outside all four groups and not accepted by
            // TimeSlicer.IsMatch. Its value, like every other result, comes from IntConstants and
            // is cast to StorageType without a range check.
            return (StorageType)IntConstants.ReadInt32(43012);
        }
    }
}
