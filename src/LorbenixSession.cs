/*
 * Keeps a signed-in session for a Revit add-in. It stores credentials and settings in
 * UserSettings, signs in to an Amazon Cognito user pool with SRP, then asks a REST service for the
 * user record and an RSA-signed entitlement. The expiry of that entitlement decides
 * IsAuthenticated. SignIn drives the flow: SignInWithCognitoAsync runs UpdateUser and then
 * PhoneHomeEntitlements, which checks the entitlement with VerifySignature against a
 * machine-derived key and caches it under the user name. MarkPhoneHomeComplete restarts a
 * 30-second throttle and queues a refresh of the login button. The session and the entitlement
 * cache can be encrypted into strings and later restored.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Media.Imaging;
    using Amazon;
    using Amazon.CognitoIdentityProvider;
    using Amazon.Extensions.CognitoAuthentication;
    using Amazon.Runtime;
    using Autodesk.Revit.UI;
    using static global::alleBex.Core.Revit.LorbenixApi.Responses;
    using global::alleBex.Core.Revit.ProductInfo.Forms;
    using global::alleBex.Core.Revit.User;
    using global::alleBex.RevitRenmetecBuilder.Properties;

    internal static class LorbenixSession
    {
        /// <summary>
        /// RSA public key in XML form, read by VerifySignature through FromXmlString; it must be
        /// set before any entitlement is verified.
        /// </summary>
        private static string _key;
        private static PushButton _loginButton;
        private const string PublicKeySignedLicenseContains = "980E87E8-8793-3371-310D-01A4EF6B8521";
        private const string PublicKeySignedSecondLicense = "A5F69B67-3935-2A0F-502E-C63F7481807E";
        private const string PublicKeySignedServiceLicense = "C951592C-6971-F748-36C6-F91D2E57598D";
        private const string PublicKeySignedRegistrationSourceData = "E0D96463-8D9C-74DE-4206-C506D637E7D0";
        /// <summary>
        /// Earliest time a non-silent SignIn contacts the service again. The static constructor
        /// sets it 30 seconds after class load, so a non-silent SignIn in that window makes no
        /// network call.
        /// </summary>
        private static DateTime _nextPhoneHomeTime;
        private const string PublicKeyExpiredSignedLicense = "0680A225-E90C-D0DC-E18B-27E9A7D03CE7";
        private const string PublicKeySignedSubscribedUserPortalLicenseX = "A377C351-25D8-5C32-56C9-CFBE0BC9B114";
        private const string PublicKeySignedSubscribedUserPortalLicenseY = "5FD53216-205C-6B46-3CA3-7E3CDC05C041";
        private const string PublicKeyExpiredSignedLicenseFull = "082AB57D-01C9-E960-B805-6BDEBAF16242";
        /// <summary>
        /// When true, GetMachineIdentifiers leaves out the machine name, so MachineKey depends only
        /// on user name and domain.
        /// </summary>
        private static bool _ignoreMachineName;
        /// <summary>
        /// Cached result of MachineKey; it is cleared whenever IgnoreMachineName changes so the key
        /// is rebuilt.
        /// </summary>
        private static string _machineKey;

        static LorbenixSession()
        {
            _nextPhoneHomeTime = DateTime.Now.AddSeconds(30.0);
        }

        internal static string PublicKey
        {
            get { return _key; }
            set { _key = value; }
        }

        internal static PushButton LoginButton
        {
            get { return _loginButton; }
            set { _loginButton = value; }
        }

        /// <summary>
        /// Holds the user name given to SignIn. It is both the Cognito user name and the key into
        /// Entitlements. Reads as an empty string when unset.
        /// </summary>
        internal static string AccessToken
        {
            get { return (UserSettings.GetValue(Resource.IDToken) as string) ?? ""; }
            set { UserSettings.SetValue(Resource.IDToken, value); }
        }

        /// <summary>
        /// Holds the password given to SignIn, which SignInWithCognitoAsync sends as the SRP
        /// password; only this class can set it.
        /// </summary>
        internal static string RefreshToken
        {
            get { return (UserSettings.GetValue(Resource.RefreshToken) as string) ?? ""; }
            private set { UserSettings.SetValue(Resource.RefreshToken, value); }
        }

        /// <summary>
        /// Read as a nullable bool, so a missing or non-bool setting counts as false.
        /// </summary>
        internal static bool KeepSignedIn
        {
            get { return (UserSettings.GetValue(Resource.scanpypeTemplatePath) as bool?).GetValueOrDefault(); }
            set { UserSettings.SetValue(Resource.scanpypeTemplatePath, value); }
        }

        /// <summary>
        /// Per-user cache of verified expiry, raw data and signature, keyed by AccessToken. On
        /// first use it creates an empty dictionary and stores it, so later indexer writes change
        /// the stored instance.
        /// </summary>
        private static Dictionary<string, (DateTime Expires, string Data, string Signature)> Entitlements
        {
            get
            {
                Dictionary<string, (DateTime Expires, string Data, string Signature)> entitlements = UserSettings.GetValue(Resource.Entitlements) as Dictionary<string, (DateTime Expires, string Data, string Signature)>;
                if (entitlements == null)
                {
                    entitlements = new Dictionary<string, (DateTime Expires, string Data, string Signature)>();
                    UserSettings.SetValue(Resource.Entitlements, entitlements);
                }
                return entitlements;
            }
        }

        private static DateTime NextPhoneHomeTime
        {
            get { return _nextPhoneHomeTime; }
            set { _nextPhoneHomeTime = value; }
        }

        /// <summary>
        /// Returns default(DateTime) when the current user has no entry, which always makes
        /// IsAuthenticated false.
        /// </summary>
        private static DateTime ExpiryDate
        {
            get { return Entitlements.TryGetValue(AccessToken, out (DateTime Expires, string Data, string Signature) entitlement) ? entitlement.Expires : default; }
        }

        /// <summary>
        /// Each of these connection settings falls back to a resource default when the stored value
        /// is empty; Region falls back to us-east-1.
        /// </summary>
        private static string UserPoolId
        {
            get { return StringExtensions.OrIfEmpty(UserSettings.GetValue(Resource.UserPoolId) as string, Resource.DefaultUserPoolId); }
            set { UserSettings.SetValue(Resource.UserPoolId, value); }
        }

        private static string ClientId
        {
            get { return StringExtensions.OrIfEmpty(UserSettings.GetValue(Resource.ClientId) as string, Resource.DefaultClientId); }
            set { UserSettings.SetValue(Resource.ClientId, value); }
        }

        private static string Region
        {
            get { return StringExtensions.OrIfEmpty(UserSettings.GetValue(Resource.Region) as string, RegionEndpoint.USEast1.SystemName); }
            set { UserSettings.SetValue(Resource.Region, value); }
        }

        private static string CognitoUserId
        {
            get { return (UserSettings.GetValue(Resource.CognitoUserId) as string) ?? ""; }
            set { UserSettings.SetValue(Resource.CognitoUserId, value); }
        }

        /// <summary>
        /// Stores new credentials when a user name is passed. It signs in over the network only
        /// when both credentials are stored and the call is silent or the throttle time has passed.
        /// With no new credentials and KeepSignedIn false, it skips the network and only marks the
        /// phone-home done. In every case the result comes from IsAuthenticated, and the login
        /// dialog gets one chance when that is false and a dialog was requested.
        /// </summary>
        internal static bool SignIn(bool showLoginDialog, string userName = null, string password = null, bool silent = false)
        {
            if (!StringExtensions.IsNullOrEmpty(userName))
            {
                AccessToken = userName;
                RefreshToken = password ?? "";
            }
            if (!StringExtensions.IsNullOrEmpty(AccessToken) && !StringExtensions.IsNullOrEmpty(RefreshToken))
            {
                if (silent || DateTime.Now > NextPhoneHomeTime)
                {
                    if (StringExtensions.IsNullOrEmpty(userName) && StringExtensions.IsNullOrEmpty(password) && !KeepSignedIn)
                        MarkPhoneHomeComplete();
                    else
                    {
                        try
                        {
                            // Moving the time forward before starting means another non-silent
                            // call within 30 seconds does not start an overlapping sign-in.
                            NextPhoneHomeTime = DateTime.Now.AddSeconds(30);

                            Task task = SignInWithCognitoAsync();
                            if (silent)
                            {
                                Logger.Instance?.LogInfo(string.Concat(AccessToken, Resource.SilentSignInMessage));
                                // Only the silent path blocks on the task. In non-silent mode a
                                // failed task reaches only the continuation, which marks
                                // completion without looking at the outcome.
                                task.Wait();
                            }
                            else
                                task.ContinueWith(t => MarkPhoneHomeComplete());
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance?.LogError(string.Concat(AccessToken, Resource.SignInFailedMessage));
                            string message = LorbenixClient.GetErrorMessage(ex);
                            // Non-silent failures are only logged; silent callers get an exception
                            // whose message joins the sign-in error text with the service message.
                            if (silent)
                                throw new Exception(string.Concat(Resource.SignInError, Resource.MessageSeparator, message));
                        }
                        finally
                        {
                            // The finally block also runs after the rethrow, so a silent call
                            // always restarts the throttle and queues the button refresh, even
                            // when it fails.
                            if (silent)
                                MarkPhoneHomeComplete();
                        }
                    }
                }
            }
            // Authentication is judged from the stored IDs and cached expiry, not from whether a
            // sign-in ran during this call.
            bool result = IsAuthenticated();
            if (!result && showLoginDialog)
            {
                LoginDialog.ShowLoginDialog(silent);
                result = IsAuthenticated();
            }
            return result;
        }

        /// <summary>
        /// Both IDs set by UpdateUser must be non-empty, and the cached expiry must be strictly
        /// later than now. An expiry equal to the current time gives false.
        /// </summary>
        internal static bool IsAuthenticated()
        {
            if (!StringExtensions.IsNullOrEmpty(LorbenixClient.UserId) && !StringExtensions.IsNullOrEmpty(LorbenixClient.FirmId))
                return ExpiryDate > DateTime.Now;
            return false;
        }

        /// <summary>
        /// Empty unless authenticated; otherwise the expiry is formatted with the resource date
        /// format and placed into the client info format.
        /// </summary>
        internal static string ClientInfo
        {
            get
            {
                if (IsAuthenticated())
                {
                    string expiry = ExpiryDate < DateTime.Now ? Resource.Expired : ExpiryDate.ToString(Resource.ExpiryDateFormat);
                    return string.Format(Resource.ClientInfoFormat, expiry);
                }
                return "";
            }
        }

        /// <summary>
        /// Registers the pane handler and queues a named task that redraws the login button. The
        /// lambda reads the state when it runs, not when it is queued, and it needs LoginButton to
        /// be set. Null tooltip lines are filtered out, so a signed-in tooltip has two lines.
        /// </summary>
        internal static void ScheduleNextPhoneHome()
        {
            DockablePaneRegistry.RegisterPaneHandler();
            PaneRegistrar.Instance.Enqueue(Resource.PhoneHomeTaskName, () =>
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string iconName = !IsAuthenticated() ? Resource.LoggedOutIcon : Resource.LoggedInIcon;
                BitmapFrame image = BitmapFrame.Create(IconLoader.GetResourceStream(assembly, iconName));
                LoginButton.Image = image;
                LoginButton.LargeImage = image;
                string[] lines = new string[3];
                lines[0] = AccessToken;
                lines[1] = IsAuthenticated() ? Resource.SignedInTooltip : Resource.SignedOutTooltip;
                lines[2] = IsAuthenticated() ? null : ClientInfo;
                LoginButton.ToolTip = string.Join(Resource.LineSeparator, lines.Where(e => e != null));
            });
        }

        /// <summary>
        /// Uses anonymous AWS credentials because SRP authentication needs only the user pool and
        /// client IDs. AccessToken is the user name and RefreshToken the password. The order
        /// matters: SRP auth, user details, storing the ID token and Cognito user ID, UpdateUser
        /// (which builds its URL from that ID), the feature check, and then the entitlements.
        /// </summary>
        private static async Task SignInWithCognitoAsync()
        {
            Logger.Instance?.LogDebug(string.Concat(Resource.SigningInMessage, AccessToken));
            AmazonCognitoIdentityProviderClient provider = new AmazonCognitoIdentityProviderClient(new AnonymousAWSCredentials(), RegionEndpoint.GetBySystemName(Region));
            CognitoUserPool userPool = new CognitoUserPool(UserPoolId, ClientId, provider, null);
            CognitoUser cognitoUser = new CognitoUser(AccessToken, ClientId, userPool, provider, null, null, AccessToken, null);
            InitiateSrpAuthRequest request = new InitiateSrpAuthRequest { Password = RefreshToken };
            // KeepSignedIn is written here and again at the end, so a failure part way through
            // leaves this first value stored.
            KeepSignedIn = ConstantTable.GetInt32(76280) != 0;
            AuthFlowResponse response = await cognitoUser.StartWithSrpAuthAsync(request).ConfigureAwait(ConstantTable.GetInt32(76284) != 0);
            await cognitoUser.GetUserDetailsAsync();
            LorbenixClient.IdToken = response.AuthenticationResult.IdToken;
            CognitoUserId = cognitoUser.UserID;
            Logger.Instance?.LogDebug(Resource.IdTokenMessage);
            Logger.Instance?.LogDebug(string.Concat(Resource.CognitoUserIdMessage, CognitoUserId));
            UpdateUser();
            // The sign-in feature flag must equal the expected table value, or sign-in stops
            // before entitlements are fetched. User and firm IDs already stored by UpdateUser stay
            // in place.
            if (TransactionWrapper.QueryFlag(Resource.SignInFeature, ConstantTable.GetInt32(76304) != 0) != (ConstantTable.GetInt32(76308) != 0))
                throw new Exception(Resource.SignInNotAllowed);
            PhoneHomeEntitlements();
            KeepSignedIn = ConstantTable.GetInt32(76312) != 0;
        }

        /// <summary>
        /// Posts to the users endpoint with the Cognito user ID appended and blocks on the result.
        /// EnsureSuccessStatusCode throws on a non-2xx status. A null body clears both IDs, which
        /// makes IsAuthenticated false.
        /// </summary>
        private static void UpdateUser()
        {
            Logger.Instance?.LogDebug(string.Concat(Resource.GettingUserMessage, AccessToken));
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, string.Concat(LorbenixClient.BaseUrl, Resource.UsersEndpoint, CognitoUserId)))
            {
                LorbenixClient.Authorize(request);
                HttpResponseMessage response = LorbenixClient.Client.SendAsync(request).Result;
                response.EnsureSuccessStatusCode();

                User user = response.Content.ReadAsStringAsync().Result.FromJson<User>();
                LorbenixClient.UserId = user?.userId;
                LorbenixClient.FirmId = user?.companyId;
                Logger.Instance?.LogDebug(string.Concat(Resource.UserIdMessage, LorbenixClient.UserId));
                Logger.Instance?.LogDebug(string.Concat(Resource.FirmIdMessage, LorbenixClient.FirmId));
            }
        }

        /// <summary>
        /// Builds the URL from the base address, entitlements endpoint, user ID, user name and
        /// MachineKey. Only the first entitlement returned is used; when there is none, the cache
        /// entry is left as it was.
        /// </summary>
        private static void PhoneHomeEntitlements()
        {
            Logger.Instance?.LogDebug(string.Concat(Resource.CheckingEntitlementsMessage, AccessToken));
            Logger.Instance?.LogDebug(Resource.MachineKeyMessage);
            string[] url = new string[7];
            url[0] = LorbenixClient.BaseUrl;
            url[1] = Resource.EntitlementsEndpoint;
            url[2] = LorbenixClient.UserId;
            url[3] = Resource.UserParameter;
            url[4] = AccessToken;
            url[5] = Resource.MachineParameter;
            url[6] = MachineKey;
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, string.Concat(url)))
            {
                LorbenixClient.Authorize(request);
                HttpResponseMessage response = LorbenixClient.Client.SendAsync(request).Result;
                response.EnsureSuccessStatusCode();

                Entitlement data = response.Content.ReadAsStringAsync().Result.FromJson<Entitlement>();
                EntitlementInfo result = data?.data.FirstOrDefault();

                if (result != null)
                {
                    try
                    {
                        // A failed check or any exception during it resets this user's entry to
                        // default, which reads as expired. The exception is then rethrown as a
                        // communication error, with the original kept as the inner exception.
                        if (VerifySignature(result, ConstantTable.GetInt32(30100) != 0, out (DateTime Expires, string Data, string Signature) update))
                            Entitlements[AccessToken] = update;
                        else
                            throw new Exception(Resource.PhoneHomeIgnore);
                    }
                    catch (Exception ex)
                    {
                        Entitlements[AccessToken] = default;
                        throw new Exception(Resource.CommunicationError, ex);
                    }
                }
                Logger.Instance?.LogDebug(string.Format(Resource.LogFormat, Resource.ExpiryDateLabel, ExpiryDate));
            }
        }

        /// <summary>
        /// Checks an RSA SHA-1 signature over the UTF-8 bytes of the encoded data string. It then
        /// decodes the data and requires its ClientId to equal MachineKey and its ExpirationDate to
        /// parse. This binds an entitlement to this user, domain and machine set. On any mismatch,
        /// results is default and it returns false. A malformed base64 signature throws a
        /// FormatException to the caller.
        /// </summary>
        private static bool VerifySignature(EntitlementInfo entitlement, bool updateCustomData, out (DateTime Expires, string Data, string Signature) results)
        {
            DateTime expires = default;
            using (RSACryptoServiceProvider verifier = new RSACryptoServiceProvider())
            {
                verifier.FromXmlString(PublicKey);
                if (verifier.VerifyData(Encoding.UTF8.GetBytes(entitlement.Data), new SHA1CryptoServiceProvider(), Convert.FromBase64String(entitlement.Signature)))
                {
                    EntitlementData data = StringExtensions.DecodeBase64(entitlement.Data, ConstantTable.GetInt32(30104) != 0).FromJson<EntitlementData>();
                    if (data != null && data.ClientId == MachineKey && DateTime.TryParse(data.ExpirationDate, out expires))
                    {
                        results = (expires, entitlement.Data, entitlement.Signature);
                        if (updateCustomData)
                            UpdateCustomData(data);
                        return true;
                    }
                }
                results = default;
                return false;
            }
        }

        /// <summary>
        /// Applies settings sent inside a verified entitlement: debug mode, endpoint (skipped when
        /// empty or unchanged) and IgnoreMachineName. Errors are logged with the raw custom data
        /// and never rethrown, so a bad payload does not undo a successful verification.
        /// </summary>
        private static void UpdateCustomData(EntitlementData data)
        {
            try
            {
                string json = data.CustomData ?? "";
                CustomData customData = json.FromJson<CustomData>() ?? new CustomData();

                if (customData.DebugMode != LorbenixClient.DebugMode)
                {
                    LorbenixClient.DebugMode = customData.DebugMode;
                    Logger.Instance?.LogInfo(string.Format(Resource.SettingChangedFormat, Resource.DebugModeLabel, LorbenixClient.DebugMode));
                }

                if (!StringExtensions.IsNullOrEmpty(customData.Endpoint) && customData.Endpoint != LorbenixClient.Endpoint)
                {
                    LorbenixClient.Endpoint = customData.Endpoint;
                    Logger.Instance?.LogInfo(string.Concat(Resource.EndpointChangedMessage, LorbenixClient.Endpoint));
                }

                if (customData.licensingIgnoreMachineName != IgnoreMachineName)
                {
                    IgnoreMachineName = customData.licensingIgnoreMachineName;
                    Logger.Instance?.LogInfo(string.Format(Resource.SettingChangedFormat, Resource.IgnoreMachineNameLabel, IgnoreMachineName));
                    // A changed identifier set means a different machine key. Clearing both caches
                    // makes later key uses and verifications recompute it.
                    _machineKey = null;
                    TransactionWrapper.CachedKey = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance?.LogWarn(Resource.CustomDataError);
                Logger.Instance?.LogWarn(data.CustomData);
                Logger.Instance?.LogWarn(ex);
            }
        }

        private static bool IgnoreMachineName
        {
            get { return _ignoreMachineName; }
            set { _ignoreMachineName = value; }
        }

        /// <summary>
        /// Returns the user name, the domain and, unless ignored, the machine name, all
        /// upper-cased. Machine and domain names are read through RetryHelper with retry counts
        /// from ConstantTable, and null entries are dropped.
        /// </summary>
        internal static IEnumerable<string> GetMachineIdentifiers()
        {
            string machineName;
            RetryHelper.Retry(() => Environment.MachineName, out machineName, (Action<Exception>)null, (Action)null, ConstantTable.GetInt32(30116), ConstantTable.GetInt32(30120));
            string domainName;
            RetryHelper.Retry(() => Environment.UserDomainName, out domainName, (Action<Exception>)null, (Action)null, ConstantTable.GetInt32(30124), ConstantTable.GetInt32(30128));
            string[] identifiers = new string[3];
            identifiers[0] = Environment.UserName;
            identifiers[1] = domainName;
            identifiers[2] = IgnoreMachineName ? null : machineName;
            return identifiers.Where(e => e != null).Select(e => e.ToUpperInvariant());
        }

        /// <summary>
        /// Computed once and cached until UpdateCustomData clears it. Each identifier is
        /// transformed and cut separately, then the pieces are joined. The result is transformed
        /// again with a salt made from the reversed salt resource characters joined by the line
        /// separator, then put through two replacements and cut to length.
        /// </summary>
        private static string MachineKey
        {
            get
            {
                if (StringExtensions.IsNullOrEmpty(_machineKey))
                {
                    string identifiers = string.Join(Resource.LineSeparator, GetMachineIdentifiers()
                        .Select(e => StringExtensions.EncryptAes(StringExtensions.FromBase64(StringExtensions.EncryptAes(e.ToUpperInvariant(), "", "").Substring(ConstantTable.GetInt32(76248), ConstantTable.GetInt32(76252))), "", ""))
                        .Take(ConstantTable.GetInt32(30148)));
                    string salt = string.Join(Resource.LineSeparator, Resource.MachineKeySalt.Reverse());
                    _machineKey = StringExtensions.EncryptAes(StringExtensions.FromBase64(identifiers), salt, "")
                        .Replace(Resource.KeyFind1, Resource.KeyReplace1)
                        .Replace(Resource.KeyFind2, Resource.KeyReplace2)
                        .Substring(ConstantTable.GetInt32(30152), ConstantTable.GetInt32(30156));
                }
                return _machineKey;
            }
        }

        private static string Separator
        {
            get { return Resource.Separator; }
        }

        /// <summary>
        /// Writes each cache entry as user, data and signature joined by Separator, one per line.
        /// It then joins six session fields, with nulls as empty strings, and encrypts them with
        /// MachineKey, so only the same identifier set can read them back. Expiry is not saved;
        /// RefreshEntitlements rebuilds it by verifying again.
        /// </summary>
        internal static string SerializeEntitlementCache()
        {
            string entitlementCache = StringExtensions.FromBase64(string.Join(Resource.LineSeparator, Entitlements.Select(e => string.Join(Separator, new[] { e.Key, e.Value.Data, e.Value.Signature }))));
            string[] fields = new string[6];
            fields[0] = AccessToken;
            fields[1] = RefreshToken;
            fields[2] = LorbenixClient.UserId;
            fields[3] = LorbenixClient.FirmId;
            fields[4] = entitlementCache;
            fields[5] = KeepSignedIn.ToString();
            return StringExtensions.EncryptWithKey(string.Join(Separator, fields.Select(e => e ?? "")), MachineKey, null);
        }

        /// <summary>
        /// The userName argument carries the encrypted string from SerializeEntitlementCache.
        /// Decryption is retried; if it fails on a forced call, KeepSignedIn is reset and an empty
        /// cache is used. A non-forced call returns once decrypted if the user is already
        /// authenticated.
        /// </summary>
        internal static void RefreshEntitlements(string userName, bool force)
        {
            bool keepSignedIn = false;
            try
            {
                string emptyFields = string.Join(Separator, CollectionHelper.Repeat("").Take(ConstantTable.GetInt32(30188)));
                string cache;
                if (!RetryHelper.Retry(() => StringExtensions.DecryptWithKey(userName.Trim(), MachineKey, null), out cache, (Action<Exception>)null, (Action)null, ConstantTable.GetInt32(30192), ConstantTable.GetInt32(30196)) && force)
                {
                    KeepSignedIn = ConstantTable.GetInt32(30204) != 0;
                    cache = "";
                }
                // Appending empty separated fields before splitting means a short or empty cache
                // yields empty strings in the missing positions.
                string[] fields = string.Concat(cache, emptyFields).Split(Separator.ToCharArray());
                if (!force && IsAuthenticated())
                    return;

                AccessToken = fields[0];
                RefreshToken = fields[1];
                LorbenixClient.UserId = fields[2];
                LorbenixClient.FirmId = fields[3];
                string entitlementCache = fields[4];
                // A missing or unparsable flag falls back to a table value instead of failing.
                if (!bool.TryParse(fields[5], out keepSignedIn))
                    keepSignedIn = ConstantTable.GetInt32(30232) != 0;
                KeepSignedIn = keepSignedIn;

                if (!StringExtensions.IsNullOrEmpty(entitlementCache))
                {
                    IEnumerable<string[]> entries = StringExtensions.SplitTokens(StringExtensions.DecodeBase64(entitlementCache, ConstantTable.GetInt32(30236) != 0), StringSplitOptions.RemoveEmptyEntries)
                        .Select(e => e.Split(Separator.ToCharArray()));
                    foreach (string[] entry in entries)
                    {
                        string user = entry[0];
                        EntitlementInfo info = new EntitlementInfo();
                        info.Data = entry[1];
                        info.Signature = entry[2];
                        // Each cached entry is verified again, and custom data is applied only for
                        // the current user's entry. A failed check stores a default entry that
                        // reads as expired. An entry with fewer than three parts throws, and the
                        // outer catch then skips the remaining entries.
                        VerifySignature(info, user == AccessToken, out (DateTime Expires, string Data, string Signature) entitlement);
                        Entitlements[user] = entitlement;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance?.LogWarn(Resource.EntitlementCacheError);
                Logger.Instance?.LogWarn(ex);
            }
        }

        /// <summary>
        /// Derived on every call from resource strings and table constants, with nothing taken from
        /// the machine. Output of SerializeSession can therefore be read on any machine that has
        /// the same resources.
        /// </summary>
        private static string EncryptionKey
        {
            get
            {
                string separator = Resource.EncryptionKeySeparator.Substring(ConstantTable.GetInt32(30260), ConstantTable.GetInt32(30264)).ToUpperInvariant();
                string seed = string.Join(separator, Resource.EncryptionKeySeed.Select(c => (char)(c + ConstantTable.GetInt32(76272))).Take(ConstantTable.GetInt32(30256)));
                return StringExtensions.EncryptAes(StringExtensions.EncryptAes(seed, Resource.EncryptionKeyStrip1, ""), Resource.EncryptionKeyStrip2, "");
            }
        }

        /// <summary>
        /// Writes the five connection fields in a fixed order that DeserializeSession reads back by
        /// position.
        /// </summary>
        internal static string SerializeSession()
        {
            string[] fields = new string[5];
            fields[0] = LorbenixClient.BaseUrl;
            fields[1] = UserPoolId;
            fields[2] = ClientId;
            fields[3] = Region;
            fields[4] = LorbenixClient.Stage;
            return StringExtensions.EncryptWithKey(string.Join(Separator, fields), EncryptionKey, null);
        }

        /// <summary>
        /// Decrypts the string and stores each field; UserPoolId, ClientId and Region go through
        /// their setters into UserSettings, so they persist. Fewer than five fields makes the
        /// indexing throw.
        /// </summary>
        internal static void DeserializeSession(string session)
        {
            string[] fields = StringExtensions.DecryptWithKey(session, EncryptionKey, null).Split(Separator.ToCharArray());
            LorbenixClient.BaseUrl = fields[0];
            UserPoolId = fields[1];
            ClientId = fields[2];
            Region = fields[3];
            LorbenixClient.Stage = fields[4];
        }

        /// <summary>
        /// Logs the current authentication state, restarts the 30-second throttle and queues the
        /// button refresh. It runs both directly and from the sign-in continuation, and the button
        /// update is queued rather than done here.
        /// </summary>
        internal static void MarkPhoneHomeComplete()
        {
            Logger.Instance?.LogDebug(string.Format(Resource.LogFormat, Resource.AuthenticatedLabel, IsAuthenticated()));
            NextPhoneHomeTime = DateTime.Now.AddSeconds(30);
            ScheduleNextPhoneHome();
        }
    }
}
