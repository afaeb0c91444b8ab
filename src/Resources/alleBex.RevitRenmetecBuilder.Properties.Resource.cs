// Stands in for the missing resource file: each text returns its own name.
namespace alleBex.RevitRenmetecBuilder.Properties
{
    /// <summary>
    /// Each value is its member name through nameof. UsersEndpoint and EntitlementsEndpoint are not
    /// addresses, and the Default texts are just the words "DefaultUserPoolId" and
    /// "DefaultClientId".
    /// </summary>
    internal static class Resource
    {
        internal static string IDToken => nameof(IDToken);
        internal static string RefreshToken => nameof(RefreshToken);
        internal static string scanpypeTemplatePath => nameof(scanpypeTemplatePath);
        internal static string Entitlements => nameof(Entitlements);
        internal static string UserPoolId => nameof(UserPoolId);
        internal static string DefaultUserPoolId => nameof(DefaultUserPoolId);
        internal static string ClientId => nameof(ClientId);
        internal static string DefaultClientId => nameof(DefaultClientId);
        internal static string Region => nameof(Region);
        internal static string CognitoUserId => nameof(CognitoUserId);
        internal static string SilentSignInMessage => nameof(SilentSignInMessage);
        internal static string SignInFailedMessage => nameof(SignInFailedMessage);
        internal static string SignInError => nameof(SignInError);
        /// <summary>
        /// Separator texts are whole words. Two messages joined with MessageSeparator read
        /// "AMessageSeparatorB", not two lines.
        /// </summary>
        internal static string MessageSeparator => nameof(MessageSeparator);
        internal static string Expired => nameof(Expired);
        /// <summary>
        /// ExpiryDateFormat is a name, not a date pattern. It should not be read as describing how
        /// expiry dates are written.
        /// </summary>
        internal static string ExpiryDateFormat => nameof(ExpiryDateFormat);
        internal static string ClientInfoFormat => nameof(ClientInfoFormat);
        internal static string PhoneHomeTaskName => nameof(PhoneHomeTaskName);
        internal static string LoggedOutIcon => nameof(LoggedOutIcon);
        internal static string LoggedInIcon => nameof(LoggedInIcon);
        internal static string SignedInTooltip => nameof(SignedInTooltip);
        internal static string SignedOutTooltip => nameof(SignedOutTooltip);
        internal static string LineSeparator => nameof(LineSeparator);
        internal static string SigningInMessage => nameof(SigningInMessage);
        internal static string IdTokenMessage => nameof(IdTokenMessage);
        internal static string CognitoUserIdMessage => nameof(CognitoUserIdMessage);
        internal static string SignInFeature => nameof(SignInFeature);
        internal static string SignInNotAllowed => nameof(SignInNotAllowed);
        internal static string GettingUserMessage => nameof(GettingUserMessage);
        internal static string UsersEndpoint => nameof(UsersEndpoint);
        internal static string UserIdMessage => nameof(UserIdMessage);
        internal static string FirmIdMessage => nameof(FirmIdMessage);
        internal static string CheckingEntitlementsMessage => nameof(CheckingEntitlementsMessage);
        internal static string MachineKeyMessage => nameof(MachineKeyMessage);
        internal static string EntitlementsEndpoint => nameof(EntitlementsEndpoint);
        internal static string UserParameter => nameof(UserParameter);
        internal static string MachineParameter => nameof(MachineParameter);
        internal static string PhoneHomeIgnore => nameof(PhoneHomeIgnore);
        internal static string CommunicationError => nameof(CommunicationError);
        internal static string LogFormat => nameof(LogFormat);
        internal static string ExpiryDateLabel => nameof(ExpiryDateLabel);
        internal static string SettingChangedFormat => nameof(SettingChangedFormat);
        internal static string DebugModeLabel => nameof(DebugModeLabel);
        internal static string EndpointChangedMessage => nameof(EndpointChangedMessage);
        internal static string IgnoreMachineNameLabel => nameof(IgnoreMachineNameLabel);
        internal static string CustomDataError => nameof(CustomDataError);
        /// <summary>
        /// MachineKeySalt, EncryptionKeySeed and the strip texts are likewise only their names.
        /// Changing a member name changes the value any caller derives from it.
        /// </summary>
        internal static string MachineKeySalt => nameof(MachineKeySalt);
        /// <summary>
        /// Each find text is paired with the replacement of the same number. Replacing occurrences
        /// of "KeyFind1" with "KeyReplace1" alters only text containing that exact word.
        /// </summary>
        internal static string KeyFind1 => nameof(KeyFind1);
        internal static string KeyReplace1 => nameof(KeyReplace1);
        internal static string KeyFind2 => nameof(KeyFind2);
        internal static string KeyReplace2 => nameof(KeyReplace2);
        internal static string Separator => nameof(Separator);
        internal static string EntitlementCacheError => nameof(EntitlementCacheError);
        internal static string EncryptionKeySeparator => nameof(EncryptionKeySeparator);
        internal static string EncryptionKeySeed => nameof(EncryptionKeySeed);
        internal static string EncryptionKeyStrip1 => nameof(EncryptionKeyStrip1);
        internal static string EncryptionKeyStrip2 => nameof(EncryptionKeyStrip2);
        internal static string AuthenticatedLabel => nameof(AuthenticatedLabel);
    }
}
