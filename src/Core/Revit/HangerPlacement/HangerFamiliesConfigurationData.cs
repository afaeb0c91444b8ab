namespace alleBex.Core.Revit.HangerPlacement
{
    using System;

    using Autodesk.Revit.DB;
    using alleBex.Core.Revit.Framework;

    /// <summary>
    /// The document's hanger profiles, kept in its storage like the other configurations.
    /// </summary>
    [Serializable]
    public class HangerFamiliesConfigurationData : HangerFamiliesConfigurationDataBase
    {
        internal const string FieldName = "HangerFamiliesConfigurationData";

        public HangerFamiliesConfigurationProfile[] Profiles { get; set; } = Array.Empty<HangerFamiliesConfigurationProfile>();

        internal override Guid RevitStorageSchemaGuid => new Guid("B9543DBB-9BC1-4642-91A2-97A63AE8D6DD");

        internal override ICommandItem GetSchemaBuilder() => null;

        internal override string DefaultConfigurationData => "{}";

        internal override HangerFamiliesConfigurationProfileBase[] GetProfiles() => Profiles;

        /// <summary>
        /// The hanger attribute that HangerPlacementBase.GetHangerFamilySymbols filters symbols by.
        /// </summary>
        internal override Predicate<FamilySymbol> HangerFamilyParameterCheck => symbol =>
            RevitExtensions.GetParameterValue<string>(symbol, ParameterIds.GetString(143462)) == ParameterIds.GetString(151823);

        /// <summary>
        /// Any revision.
        /// </summary>
        internal override int HangerFamilyMinimumVersion => 0;
    }
}
