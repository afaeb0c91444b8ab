/*
 * Plain data classes that Newtonsoft.Json fills from the web service's JSON replies, covering
 * users, entitlements, projects, notifications, errors, locations, work phases and material
 * batches. They have no logic beyond one computed notification flag. Each paged reply implements
 * IPagedData, so its skip, take and total counts can be read without knowing what kind of item it
 * holds. Some properties map to JSON keys through JsonProperty, and the rest match by their own
 * names, which the serializer compares without regard to case when reading. A key missing from the
 * reply leaves strings and objects null, numbers 0 and bools false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// Reply shapes for the web service; property names stay as the JSON keys (or name them in
    /// JsonProperty) because the serializer matches them, so renaming a property silently leaves it unset.
    /// </summary>
    public static class Responses
    {
        #region Public Classes

        /// <summary>
        /// A user record from the reply, holding both the bare companyId and, when the reply nests
        /// it, the full Company object.
        /// </summary>
        internal sealed class User
        {
            #region Public Constructors

            public User() { }

            #endregion Public Constructors

            #region Public Properties

            public string userId { get; set; }
            public string userName { get; set; }
            public string email { get; set; }
            public string companyId { get; set; }
            /// <summary>
            /// Filled only when the reply carries a nested company object. Otherwise it stays null
            /// while companyId may still hold a value.
            /// </summary>
            public Company company { get; set; }
            public string userStatusId { get; set; }

            #endregion Public Properties
        }

        #endregion Public Classes

        /// <summary>
        /// The company shape, used both on its own and nested inside User.
        /// </summary>
        internal sealed class Company
        {
            #region Public Constructors

            public Company() { }

            #endregion Public Constructors

            #region Public Properties

            public string companyId { get; set; }
            public string companyName { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// One page of entitlements, wrapped in the same data, skip, take and total fields as the
        /// other paged replies.
        /// </summary>
        internal sealed class Entitlement : IPagedData
        {
            #region Public Constructors

            public Entitlement() { }

            #endregion Public Constructors

            #region Public Properties

            public List<EntitlementInfo> data { get; set; }
            public int requestedSkip { get; set; }
            public int requestedTake { get; set; }
            public int entireCount { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// A single entitlement. Beside its ids it carries the productPool object and the paired
        /// secure fields.
        /// </summary>
        internal sealed class EntitlementInfo
        {
            #region Public Constructors

            public EntitlementInfo() { }

            #endregion Public Constructors

            #region Public Properties

            public string entitlementId { get; set; }
            public string userId { get; set; }
            public string productPoolId { get; set; }
            public ProductPool productPool { get; set; }
            /// <summary>
            /// Kept as the raw string from the reply; Signature travels alongside it so both
            /// can be checked together before the content is read.
            /// </summary>
            [JsonProperty("secureData")]
            public string Data { get; set; }
            [JsonProperty("secureSignature")]
            public string Signature { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// The fields read from an entitlement's secure content. All three are strings, so dates
        /// and nested structures in them stay as unparsed text here.
        /// </summary>
        internal sealed class EntitlementData
        {
            #region Public Constructors

            public EntitlementData() { }

            #endregion Public Constructors

            #region Public Properties

            public string ClientId { get; set; }
            /// <summary>
            /// This property is a string of type string, not the CustomData class below. Any
            /// structure it holds needs a second deserialize to become that class.
            /// </summary>
            public string CustomData { get; set; }
            /// <summary>
            /// Held as text, so readers must parse it themselves before comparing it with a date.
            /// </summary>
            public string ExpirationDate { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// Flags and settings made up entirely of bools and strings. An absent key leaves each bool
        /// false and each string null.
        /// </summary>
        internal sealed class CustomData
        {
            #region Public Constructors

            public CustomData() { }

            #endregion Public Constructors

            #region Public Properties

            public bool licensingIgnoreMachineName { get; set; }

            public bool statsOptOut { get; set; }
            public string statsOverrideKey { get; set; }
            /// <summary>
            /// DebugMode and Endpoint use Pascal case, unlike their neighbours. They still fill
            /// from keys such as "debugMode", because matching ignores case when reading.
            /// </summary>
            public bool DebugMode { get; set; }
            public string Endpoint { get; set; }

            #endregion Public Properties
        }

        internal sealed class ProductPool
        {
            #region Public Constructors

            public ProductPool() { }

            #endregion Public Constructors

            #region Public Properties

            public string productPoolId { get; set; }
            public string companyId { get; set; }
            public string productId { get; set; }
            /// <summary>
            /// A JSON null here fails deserialization, because int is not nullable. A missing key
            /// simply leaves it 0.
            /// </summary>
            public int poolQuantity { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// One page of projects under the shared paging fields.
        /// </summary>
        internal sealed class Projects : IPagedData
        {
            #region Public Constructors

            public Projects() { }

            #endregion Public Constructors

            #region Public Properties

            public List<Project> data { get; set; }
            public int requestedSkip { get; set; }
            public int requestedTake { get; set; }
            public int entireCount { get; set; }

            #endregion Public Properties
        }

        internal sealed class Project
        {
            #region Public Constructors

            public Project() { }

            #endregion Public Constructors

            #region Public Properties

            /// <summary>
            /// JsonProperty maps the reply's "projectId" and "projectName" keys onto these shorter
            /// names.
            /// </summary>
            [JsonProperty("projectId")]
            public string Id { get; set; }
            [JsonProperty("projectName")]
            public string Name { get; set; }
            public string companyId { get; set; }
            public string adminUserId { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// One page of notifications under the shared paging fields.
        /// </summary>
        internal class Notifications : IPagedData
        {
            #region Public Constructors

            public Notifications() { }

            #endregion Public Constructors

            #region Public Properties

            public List<Notification> data { get; set; }
            public int requestedSkip { get; set; }
            public int requestedTake { get; set; }
            public int entireCount { get; set; }

            #endregion Public Properties
        }

        internal class Notification
        {
            #region Public Constructors

            public Notification() { }

            #endregion Public Constructors

            #region Public Properties

            public string messageId { get; set; }
            public string companyId { get; set; }
            public string messagePriorityId { get; set; }
            public string messagePriorityCode { get; set; }
            public string fromName { get; set; }
            public string subject { get; set; }
            public string templateId { get; set; }

            /// <summary>
            /// An absent key leaves DateTime.MinValue, while a JSON null throws, because DateTime
            /// is not nullable.
            /// </summary>
            public DateTime createdOn { get; set; }

            #endregion Public Properties

            #region Internal Properties

            /// <summary>
            /// This flag is internal and has only a getter, so the default serializer neither reads
            /// nor writes it. It is worked out on every access by testing whether
            /// messagePriorityCode contains the string that ParameterIds returns for that id.
            /// </summary>
            internal bool IsHighPriority => StringExtensions.ContainsInvariant(messagePriorityCode, ParameterIds.GetString(239548));

            #endregion Internal Properties
        }

        /// <summary>
        /// The error body of a failed call: a type, a title, a numeric status, a trace id and
        /// field-level messages.
        /// </summary>
        internal sealed class Error
        {
            #region Public Constructors

            public Error() { }

            #endregion Public Constructors

            #region Public Properties

            /// <summary>
            /// Maps each field name to the list of messages raised for it. One field can carry
            /// several messages.
            /// </summary>
            public Dictionary<string, List<string>> errors { get; set; }
            public string type { get; set; }
            public string title { get; set; }
            public int status { get; set; }
            public string traceId { get; set; }

            #endregion Public Properties
        }

        #region Public Interfaces

        /// <summary>
        /// Declares the three paging counts every paged reply exposes. Their names must match the
        /// JSON keys, since each implementing class fills them by name.
        /// </summary>
        internal interface IPagedData
        {
            #region Public Properties

            int requestedSkip { get; set; }
            int requestedTake { get; set; }
            int entireCount { get; set; }

            #endregion Public Properties
        }

        #endregion Public Interfaces

        internal sealed class Locations : IPagedData
        {
            #region Public Constructors

            public Locations() { }

            #endregion Public Constructors

            #region Public Properties

            /// <summary>
            /// Unlike the List-based pages, this reply fills a fixed-size array.
            /// </summary>
            public Location[] data { get; set; }
            public int requestedSkip { get; set; }
            public int requestedTake { get; set; }
            public int entireCount { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// One phase attached to a location, ordered among its siblings by sortOrder.
        /// </summary>
        public sealed class LocationPhase
        {
            #region Public Constructors

            public LocationPhase() { }

            #endregion Public Constructors

            #region Public Properties

            public string phaseId { get; set; }
            public string phaseName { get; set; }
            public int sortOrder { get; set; }
            public string scopePackageId { get; set; }
            public string scopePackageName { get; set; }
            /// <summary>
            /// Non-nullable dates fall back to DateTime.MinValue when the key is absent. An
            /// explicit null fails the whole deserialize.
            /// </summary>
            public DateTime startDate { get; set; }
            public DateTime endDate { get; set; }

            #endregion Public Properties
        }

        #region Public Classes

        public sealed class Location
        {
            // Neither API nor DB, this is something we generate and store locally as we go through Locations to speed things up a bit.
            public string FullLocationId { get; set; } = "";
            public string FullLocationName { get; set; } = "";
            public string FullParentLocationId { get; set; } = "";
            public string FullParentLocationName { get; set; } = "";

            #region Public Constructors

            public Location() { }

            #endregion Public Constructors

            #region Public Properties

            public string locationId { get; set; }
            /// <summary>
            /// parentLocationId links each location to its parent and locationId names the location
            /// itself. hasChildren shows whether more levels lie below.
            /// </summary>
            public string parentLocationId { get; set; }
            public string locationTypeId { get; set; }
            public string locationTypeName { get; set; }
            public string projectId { get; set; }
            public string locationIdentifier { get; set; }
            public string locationName { get; set; }
            public int sortOrder { get; set; }
            public bool hasChildren { get; set; }
            public LocationPhase[] locationPhases { get; set; }

            // The job schedule's columns, as the location table reads them.
            [JsonProperty("entity_code")]
            public string EntityCode { get; set; }
            /// <summary>
            /// The JSON key is matched exactly as spelled. Respelling the attribute text would
            /// leave PhaseAbbreviation unset.
            /// </summary>
            [JsonProperty("phase_abbrevation")]
            public string PhaseAbbreviation { get; set; }
            [JsonProperty("phase_code")]
            public string PhaseName { get; set; }
            [JsonProperty("step_type")]
            public string Stage { get; set; }
            /// <summary>
            /// ScheduledWorkdays has no attribute, so it fills from a key of the same name in any
            /// case.
            /// </summary>
            public string ScheduledWorkdays { get; set; }
            [JsonProperty("condition_code")]
            public string ConditionCode { get; set; }
            [JsonProperty("condition_description")]
            public string ConditionDescription { get; set; }
            [JsonProperty("assembly_needed")]
            public bool AssemblyResourceNeeded { get; set; }
            /// <summary>
            /// The reply's "Location" key fills Code, so Code is the property to change when that
            /// column changes.
            /// </summary>
            [JsonProperty("Location")]
            public string Code { get; set; }
            [JsonProperty("laydown_needed")]
            public bool LaydownResourceNeeded { get; set; }
            /// <summary>
            /// This Id has no attribute, so it reads an "Id" key, separate from locationId above.
            /// </summary>
            public string Id { get; set; }

            #endregion Public Properties
        }

        #endregion Public Classes

        /// <summary>
        /// The reply to starting a materials batch. Only the import id is read from it.
        /// </summary>
        public sealed class MaterialsBatchStart
        {
            #region Public Constructors

            public MaterialsBatchStart() { }

            #endregion Public Constructors

            #region Public Properties

            public string externalSourceImportId { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// A batch of material elements. It is not paged, so it has no skip or take counts.
        /// </summary>
        public sealed class MaterialsBatch
        {
            #region Public Constructors

            public MaterialsBatch() { }

            #endregion Public Constructors

            #region Public Properties

            public MaterialsBatchElement[] Elements { get; set; }

            #endregion Public Properties
        }

        public sealed class MaterialsBatchElement
        {
            #region Public Constructors

            public MaterialsBatchElement() { }

            #endregion Public Constructors

            #region Public Properties

            /// <summary>
            /// ExternalSourceImportId shares its name, apart from case, with MaterialsBatchStart's
            /// field.
            /// </summary>
            public string ExternalSourceImportId { get; set; }
            public string UniqueIdentifier { get; set; }
            public string LocationId { get; set; }
            /// <summary>
            /// The dynamic ids hold whatever the serializer produces for that key, such as a
            /// string, a number, null or a JSON token. Code reading them has to check the runtime
            /// type first.
            /// </summary>
            public dynamic WorkPhaseId { get; set; }
            public dynamic WorkPackageId { get; set; }
            public dynamic KitPlanId { get; set; }
            public dynamic SpoolId { get; set; }
            public dynamic PartId { get; set; }
            public string Name { get; set; }
            public string UomCode { get; set; }
            /// <summary>
            /// The quantity is kept as text, so decimals keep their written form and parsing is
            /// left to the reader.
            /// </summary>
            public string Qty { get; set; }
            public MaterialsBatchAttribute[] Attributes { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// A free-form name and value pair attached to a batch element. Both parts are strings.
        /// </summary>
        public sealed class MaterialsBatchAttribute
        {
            #region Public Constructors

            public MaterialsBatchAttribute() { }

            #endregion Public Constructors

            #region Public Properties

            public string Name { get; set; }
            public string Value { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// One page of work phases, held in an array under the shared paging fields.
        /// </summary>
        public sealed class WorkPhases : IPagedData
        {
            #region Public Constructors

            public WorkPhases() { }

            #endregion Public Constructors

            #region Public Properties

            public WorkPhase[] data { get; set; }
            public int requestedSkip { get; set; }
            public int requestedTake { get; set; }
            public int entireCount { get; set; }

            #endregion Public Properties
        }

        public sealed class WorkPhase
        {
            #region Public Constructors

            public WorkPhase() { }

            #endregion Public Constructors

            #region Public Properties

            public string workPhaseId { get; set; }
            public string workPhaseName { get; set; }
			public string workPhaseIdentifier { get; set; }
            public string scopePackageId { get; set; }
            public string scopePackageName { get; set; }
            public string projectId { get; set; }
            public int sortOrder { get; set; }
            public bool hasLocationPhases { get; set; }

            // The job phases' columns, as the work phase table reads them.
            public string entity_code { get; set; }
            /// <summary>
            /// Unlike Location, these schedule columns carry no JsonProperty. Each property name
            /// must therefore match its JSON key, spelling included.
            /// </summary>
            public string phase_abbrevation { get; set; }
            public string phase_code { get; set; }
            public string step_type { get; set; }
            public string location { get; set; }
            /// <summary>
            /// Id fills from an "Id" key, separate from workPhaseId and workPhaseIdentifier.
            /// </summary>
            public string Id { get; set; }

            #endregion Public Properties
        }
    }
}
