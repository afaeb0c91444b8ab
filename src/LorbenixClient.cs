/*
 * Sends requests to a remote JSON API and turns the replies into project, notification, location
 * and work phase objects. It also posts bodies that create projects and start or update materials
 * batches. The HttpClient and the account values (token, secret, account id, version, user agent)
 * live in one keyed store reached through InstanceHolder11011, each under its own key, so these
 * setters and any other reader share the same values. Each request is built, passed through
 * AddAuthHeaders, sent through the shared HttpClient, checked, and only then read and
 * deserialized. List reads loop through GetPaged, and the posts go through Send, which turns a
 * failed response into one exception carrying the server's error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using static alleBex.Core.Revit.LorbenixApi.Responses;

namespace alleBex
{
    internal static class LorbenixClient
    {
        private static string productName;

        /// <summary>
        /// IsOnline writes this field, and Connect sets it. GetPaged returns an array even when a
        /// page fails to deserialize, so Connect sets true whenever the project read completes and
        /// leaves the old value when it throws.
        /// </summary>
        private static bool isOnline;

        internal const string PathSeparator = " > ";

        internal static string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

        /// <summary>
        /// This is read from ParameterIds on each access, and BaseUrl falls back to it.
        /// </summary>
        internal static string ApiBaseAddress
        {
            get
            {
                return ParameterIds.ReadString(116029);
            }
        }

        internal static bool IsOnline
        {
            get
            {
                return isOnline;
            }
            set
            {
                isOnline = value;
            }
        }

        internal static HttpClient HttpClient
        {
            get
            {
                // The client is looked up in the shared store first. A new one is built and stored
                // under the same key only when nothing of type HttpClient is found there, so later
                // calls reuse that instance.
                HttpClient httpClient = HttpClientCaster.AsHttpClient(KeyBuilder.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116046)));
                if (httpClient == null)
                {
                    httpClient = HttpClientConstructor.Call();
                    StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116046), httpClient);
                }
                return httpClient;
            }
        }

        internal static string AccessToken
        {
            get
            {
                // This returns the stored token, and OrIfEmpty supplies a second configured string
                // in its place. The setter writes the same key the getter reads.
                return StringExtensions.OrIfEmpty(
                    StringCaster.AsString(
                            KeyBuilder.Invoke(
                                InstanceHolder11011.Call(),
                                ParameterIds.ReadString(116119))),
                        ParameterIds.ReadString(116192));
            }
            set
            {
                StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116119), value);
            }
        }

        internal static string ClientSecret
        {
            get
            {
                string text = StringCaster.AsString(
                    KeyBuilder.Invoke(
                        InstanceHolder11011.Call(),
                        ParameterIds.ReadString(116253)));
                // A missing or non-string stored value reads as an empty string rather than null.
                if (text == null)
                {
                    text = "";
                }
                return text;
            }
            set
            {
                StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116253), value);
            }
        }

        internal static string AccountId
        {
            get
            {
                // AccountId follows the same null-to-empty rule as ClientSecret. GetProjects puts
                // this value into a request address, and CreateProject puts it into a request
                // body.
                string text = StringCaster.AsString(
                    KeyBuilder.Invoke(
                        InstanceHolder11011.Call(),
                        ParameterIds.ReadString(116326)));
                if (text == null)
                {
                    text = "";
                }
                return text;
            }
            set
            {
                StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116326), value);
            }
        }

        internal static string ApiVersion
        {
            get
            {
                // Every request address in this class starts from this value, so changing it moves
                // all calls at once. OrIfEmpty supplies a configured default in place of the
                // stored value.
                return StringExtensions.OrIfEmpty(
                    StringCaster.AsString(
                            KeyBuilder.Invoke(
                                InstanceHolder11011.Call(),
                                ParameterIds.ReadString(116399))),
                        ParameterIds.ReadString(116472));
            }
            set
            {
                StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116399), value);
            }
        }

        internal static string UserAgent
        {
            get
            {
                // A null value becomes an empty string here, and AddAuthHeaders sends this value
                // with every request.
                return StringCaster.AsString(KeyBuilder.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116525))) ?? "";
            }
            set
            {
                StaticHolder0684.Invoke(InstanceHolder11011.Call(), ParameterIds.ReadString(116525), value);
            }
        }

        /// <summary>
        /// Every request method here calls this right after building its request and before sending
        /// it. It logs the request address at debug level. It then adds two header entries to the
        /// request's headers: one built from a fixed name and UserAgent, and one from the extension
        /// identifier, a fixed string and a value from InstanceHolder049.
        /// </summary>
        internal static void AddAuthHeaders(this HttpRequestMessage request)
        {
            Holder0335.Call()?.LogDebug(ElementIdFormatter.Invoke(RequestUriReader.Invoke(request)));
            Token042.Invoke(InstanceHolder0219.Invoke(request), InstanceHolder1077.Call(ParameterIds.ReadString(116598), UserAgent));
            SingletonHolder672.Invoke(InstanceHolder0219.Invoke(request), ParameterIds.ReadString(116611), Holder104.Call(ResourceSource.ExtensionIdentifier, ParameterIds.ReadString(116632), InstanceHolder049.Call()));
        }

        /// <summary>
        /// This reads a list that the server returns in pages, and selectItems picks the items out
        /// of one page object. It keeps asking until the collected count reaches the total that the
        /// last page reported, or until a page brings back no more items than a table limit. For
        /// example, with a reported total of 250 and pages of 100, 100 and 50 items, the third pass
        /// leaves 250 collected and the loop ends.
        /// </summary>
        private static TItem[] GetPaged<TPage, TItem>(string url, Func<TPage, IEnumerable<TItem>> selectItems) where TPage : IPagedData
        {
            Holder0335.Call()?.LogInfo(Holder1352.Call(ParameterIds.ReadString(116635), SingletonHolder394.Invoke(SingletonHolder0273.Call(typeof(TPage).TypeHandle)), ParameterIds.ReadString(70890), SingletonHolder394.Invoke(SingletonHolder0273.Call(typeof(TItem).TypeHandle))));
            var list = new List<TItem>();
            // num holds the expected total and num2 the size of the last page. Both start from
            // table values, but they matter only from the first check on, since a do loop always
            // runs its body once.
            int num = ConstantTable.ReadInt32(27508);
            int num2 = ConstantTable.ReadInt32(27512);
            do
            {
                // The address is built from url, a table value and list.Count, so each pass asks
                // for a different page depending on how many items are already held.
                using (HttpRequestMessage httpRequestMessage = ISchemaCache.Call(SentinelHolder81.Call(), Holder0287.Call(ParameterIds.ReadString(116668), url, ConstantTable.ReadInt32(27516), list.Count)))
                {
                    AddAuthHeaders(httpRequestMessage);
                    HttpResponseMessage httpResponseMessage = ValidationRule3.Invoke(MaterialSwatcher.Invoke(HttpClient, httpRequestMessage));
                    HttpResponseMessage httpResponseMessage2 = SingletonHolder803.Invoke(httpResponseMessage);
                    string itemContent = SingletonHolder0913.Invoke(InstanceHolder722.Invoke(InstanceHolder0075.Invoke(httpResponseMessage)));
                    TPage val = JsonHelper.Deserialize<TPage>(itemContent);
                    // A body that does not deserialize ends the loop early. The body is logged,
                    // and the items gathered so far are returned rather than an error.
                    if (val == null)
                    {
                        Holder0335.Call()?.LogError(ParameterIds.ReadString(116711));
                        Holder0335.Call()?.LogError(itemContent);
                        break;
                    }
                    TItem[] array = selectItems(val).ToArray();
                    list.AddRange(array);
                    // Each page replaces both loop figures, so the loop always follows the latest
                    // entireCount the server sent.
                    num2 = array.Length;
                    num = val.entireCount;
                }
            }
            while (list.Count < num && num2 > ConstantTable.ReadInt32(27520));
            Holder0335.Call()?.LogInfo(InstanceHolder586.Call(ParameterIds.ReadString(116798), list.Count));
            return list.ToArray();
        }

        /// <summary>
        /// This sends a request that already has its headers and body, and returns the raw body
        /// text. The body is read before the response check, so the text is still at hand if the
        /// check fails. In that case the text is logged, parsed as an Error (a fallback Error when
        /// it does not parse), and the message plus the Error's entries are joined with a separator
        /// into one new exception. A failure while sending happens before the try and propagates
        /// unchanged.
        /// </summary>
        private static string Send(HttpRequestMessage request)
        {
            HttpResponseMessage httpResponseMessage = ValidationRule3.Invoke(MaterialSwatcher.Invoke(HttpClient, request));
            var text = "";
            try
            {
                text = SingletonHolder0913.Invoke(InstanceHolder722.Invoke(InstanceHolder0075.Invoke(httpResponseMessage)));
                SingletonHolder803.Invoke(httpResponseMessage);
            }
            catch (Exception ex)
            {
                Holder0335.Call()?.LogError(ex);
                Holder0335.Call()?.LogError(text);
                Error errorResponse = JsonHelper.Deserialize<Error>(text) ?? SentinelHolder112.Call();
                throw InstanceHolder65.Call(QueryHelpers.Join(
                        CollectionHelper.Yield<string>(ErrorMessageReader.Invoke(errorResponse) ?? InstanceHolder1040.Invoke(ex))
                            .Concat((Holder1216.Invoke(errorResponse) ?? StaticHolder126.Call())
                                .SelectMany(kvpErrors => ProfileCard.Call(ref kvpErrors))),
                        ParameterIds.ReadString(32339)));
            }
            return text;
        }

        /// <summary>
        /// Reads one project by id and logs the outcome, adding a marker when no project came back.
        /// A failure is swallowed only when the filter matches, which compares the response status
        /// with a table value and then compares that result with a second table value. When it is
        /// swallowed, result stays null; any other failure propagates.
        /// </summary>
        internal static Project GetProject(string projectId)
        {
            Holder0335.Call()?.LogInfo(ParameterIds.ReadString(116821));
            using (HttpRequestMessage request = ISchemaCache.Call(SentinelHolder81.Call(), Holder104.Call(ApiVersion, ParameterIds.ReadString(116842), projectId)))
            {
                AddAuthHeaders(request);
                HttpResponseMessage response = ValidationRule3.Invoke(MaterialSwatcher.Invoke(HttpClient, request));
                Project result = null;
                try
                {
                    SingletonHolder803.Invoke(response);
                    result = JsonHelper.Deserialize<Project>(SingletonHolder0913.Invoke(InstanceHolder722.Invoke(InstanceHolder0075.Invoke(response))));
                }
                catch when (((int)Sentinel132.Invoke(response) == ConstantTable.ReadInt32(27524) ? 1 : 0) > ConstantTable.ReadInt32(27528))
                {
                }
                Logger logger = Holder0335.Call();
                if (logger != null)
                {
                    string[] parts = StringArrayFactory.CreateArray(ConstantTable.ReadInt32(27532));
                    parts[ConstantTable.ReadInt32(27536)] = ParameterIds.ReadString(116877);
                    parts[ConstantTable.ReadInt32(27540)] = projectId;
                    parts[ConstantTable.ReadInt32(27544)] = ParameterIds.ReadString(4653);
                    parts[ConstantTable.ReadInt32(27548)] = (result == null) ? ParameterIds.ReadString(116894) : "";
                    parts[ConstantTable.ReadInt32(27552)] = ParameterIds.ReadString(116901);
                    logger.LogInfo(Slot077.Call(parts));
                }
                return result;
            }
        }

        /// <summary>
        /// Turns GetProject into a bool that is true only when a project came back. Any exception
        /// yields a null project and a table-derived result instead of propagating.
        /// </summary>
        internal static bool TryGetProject(string projectId, out Project project)
        {
            try
            {
                project = GetProject(projectId);
                return project != null;
            }
            catch
            {
                project = null;
                return ConstantTable.ReadInt32(27556) != 0;
            }
        }

        /// <summary>
        /// Pages through projects at an address made of ApiVersion, a fixed path and the stored
        /// AccountId.
        /// </summary>
        internal static Project[] GetProjects()
        {
            return GetPaged<Projects, Project>(Holder104.Call(ApiVersion, ParameterIds.ReadString(116914), AccountId), (Projects page) => StaticHolder0224.Invoke(page));
        }

        /// <summary>
        /// Posts trackingId with the stored AccountId and ClientSecret, and returns the project the
        /// server sends back. It returns null when the reply does not deserialize. Failures surface
        /// as the combined exception built in Send.
        /// </summary>
        internal static Project CreateProject(string trackingId)
        {
            Holder0335.Call()?.LogInfo(SentinelHolder058.Call(ParameterIds.ReadString(116969), trackingId));
            var httpRequest = ISchemaCache.Call(PostMethodHolder.Call(), SentinelHolder058.Call(ApiVersion, ParameterIds.ReadString(117002)));
            try
            {
                AddAuthHeaders(httpRequest);
                InstanceHolder164.Invoke(httpRequest, SingletonHolder0294.Call(JsonHelper.Serialize(new ProjectContext<string, string, string>(trackingId, AccountId, ClientSecret)), InstanceHolder0414.Call(), ParameterIds.ReadString(117035)));
                Project result = JsonHelper.Deserialize<Project>(Send(httpRequest));
                Holder0335.Call()?.LogInfo(SentinelHolder058.Call(ParameterIds.ReadString(117068), (result != null) ? InstanceHolder1328.Call(result) : StringHolder.Text));
                return result;
            }
            finally
            {
                // GestureTracker receives the request in finally, so that step runs whether Send
                // returns or throws.
                if (httpRequest != null)
                {
                    GestureTracker.Invoke(httpRequest);
                }
            }
        }

        /// <summary>
        /// Posts the start of a materials batch for projectId, with a fixed source string and a
        /// value built from the active document's title. It returns what NotifyHub takes from the
        /// reply, or StringHolder.Text when the reply does not deserialize.
        /// </summary>
        internal static string CreateMaterialsBatch(string projectId)
        {
            Holder0335.Call()?.LogInfo(SentinelHolder058.Call(ParameterIds.ReadString(117093), projectId));
            var httpRequest = ISchemaCache.Call(PostMethodHolder.Call(), SentinelHolder058.Call(ApiVersion, ParameterIds.ReadString(117138)));
            try
            {
                AddAuthHeaders(httpRequest);
                InstanceHolder164.Invoke(httpRequest, SingletonHolder0294.Call(JsonHelper.Serialize(new ExternalImportInfo<string, string, string>(projectId, ParameterIds.ReadString(117195), InstanceHolder114.Call(RevitExtensions.GetTitleOrEmpty(ResourceSource.ActiveDocument)))), InstanceHolder0414.Call(), ParameterIds.ReadString(117035)));
                MaterialsBatchStart materialsBatchStart = JsonHelper.Deserialize<MaterialsBatchStart>(Send(httpRequest));
                string text = (materialsBatchStart != null) ? NotifyHub.Call(materialsBatchStart) : StringHolder.Text;
                Holder0335.Call()?.LogInfo(SentinelHolder058.Call(ParameterIds.ReadString(117206), text));
                return text;
            }
            finally
            {
                if (httpRequest != null)
                {
                    GestureTracker.Invoke(httpRequest);
                }
            }
        }

        internal static void UpdateMaterialsBatch(MaterialsBatch materialsBatch)
        {
            // The log entry reports how many elements the batch carries.
            Holder0335.Call()?.LogInfo(InstanceHolder12015.Call(ParameterIds.ReadString(117235), ParameterIds.ReadString(117280), MaterialsBatchElementLength.GetLength(Holder0364.Invoke(materialsBatch))));
            var httpRequest = ISchemaCache.Call(PostMethodHolder.Call(), SentinelHolder058.Call(ApiVersion, ParameterIds.ReadString(117317)));
            try
            {
                AddAuthHeaders(httpRequest);
                InstanceHolder164.Invoke(httpRequest, SingletonHolder0294.Call(JsonHelper.Serialize(materialsBatch), InstanceHolder0414.Call(), ParameterIds.ReadString(117035)));
                // The reply body is not used, so the only outcome a caller sees is whether Send
                // throws.
                string response = Send(httpRequest);
            }
            finally
            {
                if (httpRequest != null)
                {
                    GestureTracker.Invoke(httpRequest);
                }
            }
        }

        internal static void AcknowledgeNotification(string notificationId)
        {
            Holder0335.Call()?.LogInfo(SentinelHolder058.Call(ParameterIds.ReadString(117400), notificationId));
            // The HTTP method comes from a string through RateLimiter, and the address places
            // notificationId between two fixed path parts.
            using (HttpRequestMessage httpRequestMessage = ISchemaCache.Call(RateLimiter.Call(ParameterIds.ReadString(117451)), Holder1352.Call(ApiVersion, ParameterIds.ReadString(117462), notificationId, ParameterIds.ReadString(117521))))
            {
                AddAuthHeaders(httpRequestMessage);
                HttpResponseMessage httpResponseMessage = ValidationRule3.Invoke(MaterialSwatcher.Invoke(HttpClient, httpRequestMessage));
                try
                {
                    HttpResponseMessage httpResponseMessage2 = SingletonHolder803.Invoke(httpResponseMessage);
                }
                catch (Exception message)
                {
                    Holder0335.Call()?.LogError(message);
                    // A bare throw rethrows the logged exception with its original stack trace.
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads every notification through GetPaged and logs how many have NotificationStateReader
        /// true and how many do not. The array is returned unfiltered.
        /// </summary>
        internal static Notification[] GetNotifications()
        {
            Holder0335.Call()?.LogInfo(ParameterIds.ReadString(117540));
            Notification[] array = GetPaged<Notifications, Notification>(SentinelHolder058.Call(ApiVersion, ParameterIds.ReadString(117573)), (Notifications page) => InstanceHolder603.Invoke(page));
            int num = array.Count((Notification notification) => NotificationStateReader.Invoke(notification));
            Holder0335.Call()?.LogInfo(InstanceHolder12015.Call(ParameterIds.ReadString(117688), num, NotificationArrayLength.GetLength(array) - num));
            return array;
        }

        /// <summary>
        /// Builds a project's whole location tree as one flat list by asking the server level by
        /// level, starting at the root with a null parent and empty paths.
        /// </summary>
        internal static Location[] GetLocations(string projectId)
        {
            List<Location> locations = RampartSextant.Call();
            AddLocations(null, "", "");
            return LocationListConverter.Invoke(locations);

            // Fetches the children of parentId, sets their paths, and appends the whole level to
            // the list. It then recurses into each child that Slot035 accepts. Each level's
            // siblings therefore come before the subtrees under them, and every call costs at
            // least one request.
            void AddLocations(string parentId, string parentPath, string parentNumberPath)
            {
                Location[] array = QueryHelpers.Apply<Location>(GetLocations(projectId, parentId), delegate (Location location)
                {
                    Holder0015.Invoke(location, parentPath);
                    Holder0105.Invoke(location, parentNumberPath);
                    // The full path is the parent path, the separator string, and then the
                    // location's own value. At the root parentPath is empty and no separator is
                    // added, so a root location's path is its own value alone. The number path on
                    // the next statement is built the same way.
                    Holder084.Invoke(location, SentinelHolder058.Call(!StringExtensions.IsNullOrEmpty(parentPath) ? SentinelHolder058.Call(parentPath, ParameterIds.ReadString(137376)) : "", Sentinel065.Invoke(location)));
                    LocationNumberPathWriter.Invoke(location, SentinelHolder058.Call(!StringExtensions.IsNullOrEmpty(parentNumberPath) ? SentinelHolder058.Call(parentNumberPath, ParameterIds.ReadString(137376)) : "", Token104.Invoke(location)));
                }).ToArray();
                SelfHolder104.Invoke(locations, array);
                using (IEnumerator<Location> enumerator = Holder0935.Invoke(array.Where((Location location) => Slot035.Invoke(location))))
                {
                    while (InstanceHolder0193.Invoke(enumerator))
                    {
                        Location location = SingletonHolder715.Invoke(enumerator);
                        AddLocations(SpriteSheet.Invoke(location), LocationPathReader.Invoke(location), InstanceHolder0063.Invoke(location));
                    }
                }
            }
        }

        /// <summary>
        /// Pages through one level of locations, adding a query part built from parentId below the
        /// root. Locations without a number value get one copied from Sentinel065. This must happen
        /// here, before AddLocations builds number paths from that value, or their segments would
        /// be empty.
        /// </summary>
        private static Location[] GetLocations(string projectId, string parentId)
        {
            string text = StringExtensions.IsNullOrEmpty(parentId) ? "" : SentinelHolder058.Call(ParameterIds.ReadString(117735), parentId);
            Location[] array = GetPaged<Locations, Location>(Holder1352.Call(ApiVersion, ParameterIds.ReadString(117772), projectId, text), (Locations page) => TableRow.Invoke(page));
            QueryHelpers.ForEach<Location>(array.Where((Location location) => StringExtensions.IsNullOrEmpty(Token104.Invoke(location))), delegate (Location location)
            {
                IvyIndex.Invoke(location, Sentinel065.Invoke(location));
            });
            return array;
        }

        internal static WorkPhase[] GetWorkPhases(string projectId)
        {
            // Pages through the work phases of projectId.
            return GetPaged<WorkPhases, WorkPhase>(Holder104.Call(ApiVersion, ParameterIds.ReadString(117829), projectId), (WorkPhases page) => StaticHolder0942.Invoke(page));
        }

        /// <summary>
        /// These members are aliases for those above, so callers using these names share the same
        /// client, headers and message format.
        /// </summary>
        internal static HttpClient Client => HttpClient;

        internal static void Authorize(HttpRequestMessage request) => AddAuthHeaders(request);

        internal static string GetErrorMessage(Exception exception) => ToLogMessage(exception);

        private static string baseUrl;

        /// <summary>
        /// The server of the signed-in session; the API base address until a stored session names
        /// another.
        /// </summary>
        internal static string BaseUrl
        {
            // OrIfEmpty falls back to ApiBaseAddress while no session server is stored. No request
            // method in this class reads BaseUrl; their addresses start from ApiVersion.
            get => StringExtensions.OrIfEmpty(baseUrl, ApiBaseAddress);
            set => baseUrl = value;
        }

        internal static string PortalUrl => BaseUrl;

        internal static string IdToken { get; set; }

        /// <summary>
        /// Set only by a sign-in or a stored session; both must be set for the session to count
        /// as authenticated.
        /// </summary>
        internal static string UserId { get; set; }

        internal static string FirmId { get; set; }

        internal static string Stage { get; set; }

        internal static string Endpoint { get; set; }

        internal static bool DebugMode { get; set; }

        internal static string CurrentUser => AccountId;

        internal static string VersionText => ResourceSource.ExtensionVersion;

        /// <summary>
        /// Sends one request, so a server that cannot be reached throws here.
        /// </summary>
        internal static void Connect() => IsOnline = GetProjects() != null;

        internal static Project[] GetProjectsForCurrentUser() => GetProjects();

        internal static Project CreateNewProject(string projectName) => CreateProject(projectName);

        internal static string ToLogMessage(this Exception exception)
        {
            Holder0335.Call()?.LogError(exception);
            // The exception is logged first. A table-derived flag then decides whether a plain
            // exception's own message is included, and the result passes through
            // StaticInstanceHolder080.
            return StaticInstanceHolder080.Invoke(BuildExceptionMessage(exception, ConstantTable.ReadInt32(27560) != 0));
        }

        internal static string BuildExceptionMessage(Exception exception, bool includeMessage)
        {
            // A plain exception yields its message, or null when includeMessage is false. An
            // aggregate is walked inner by inner. An inner that returns text has it appended
            // directly, while one that returns null is logged and appended as the separator string
            // followed by its message.
            AggregateException ex = AggregateExceptionCaster.AsAggregateException(exception);
            if (ex == null)
            {
                if (!includeMessage)
                {
                    return null;
                }
                return InstanceHolder1040.Invoke(exception);
            }
            else
            {
                // Because message starts empty, an aggregate never returns null: a nested
                // aggregate's text is appended without a separator, and one with no inner
                // exceptions returns an empty string. For example, two plain inner exceptions with
                // the inner flag false yield the separator, the first message, the separator and
                // the second message.
                string message = "";
                QueryHelpers.ForEach<Exception>(LaurelTable.Invoke(ex), delegate (Exception innerException)
                {
                    string text = BuildExceptionMessage(innerException, ConstantTable.ReadInt32(75864) != 0);
                    if (text != null)
                    {
                        message = SentinelHolder058.Call(message, text);
                        return;
                    }
                    Holder0335.Call()?.LogError(innerException);
                    message = Holder104.Call(message, ParameterIds.ReadString(32339), InstanceHolder1040.Invoke(innerException));
                });
                return message;
            }
        }
    }

    /// <summary>
    /// The body of a request for a project: the tracking id and the account's credentials.
    /// </summary>
    internal sealed class ProjectContext<TTrackingId, TAccountId, TClientSecret>
    {
        /// <summary>
        /// CreateProject passes trackingId with the stored AccountId and ClientSecret, and the
        /// object is then serialized as the request body.
        /// </summary>
        public ProjectContext(TTrackingId trackingId, TAccountId accountId, TClientSecret clientSecret)
        {
            this.trackingId = trackingId;
            this.accountId = accountId;
            this.clientSecret = clientSecret;
        }

        public TTrackingId trackingId { get; }

        public TAccountId accountId { get; }

        public TClientSecret clientSecret { get; }
    }

    /// <summary>
    /// The body of a request that starts a materials batch: the project, the source and the model.
    /// </summary>
    internal sealed class ExternalImportInfo<TProjectId, TSource, TName>
    {
        /// <summary>
        /// CreateMaterialsBatch fills this with the project id, a fixed source string and a value
        /// built from the active document's title before serializing it.
        /// </summary>
        public ExternalImportInfo(TProjectId projectId, TSource source, TName name)
        {
            this.projectId = projectId;
            this.source = source;
            this.name = name;
        }

        public TProjectId projectId { get; }

        public TSource source { get; }

        public TName name { get; }
    }
}
