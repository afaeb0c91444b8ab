// Stand-in of the Cognito sign-in service (Amazon.CognitoIdentityProvider, Amazon.Extensions.CognitoAuthentication, Amazon.Runtime); it always refuses the sign-in.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Amazon.CognitoIdentityProvider;
using Amazon.Runtime;

namespace Amazon
{
    public sealed class RegionEndpoint
    {
        private RegionEndpoint(string systemName)
        {
            SystemName = systemName;
        }

        public string SystemName { get; }

        public static RegionEndpoint USEast1 { get; } = new RegionEndpoint("us-east-1");

        public static RegionEndpoint GetBySystemName(string systemName)
        {
            return new RegionEndpoint(systemName);
        }
    }
}

namespace Amazon.Runtime
{
    public abstract class AWSCredentials
    {
    }

    public sealed class AnonymousAWSCredentials : AWSCredentials
    {
    }
}

namespace Amazon.CognitoIdentityProvider
{
    public sealed class AmazonCognitoIdentityProviderClient
    {
        public AmazonCognitoIdentityProviderClient(AWSCredentials credentials, RegionEndpoint region)
        {
        }
    }

    public sealed class AuthenticationResultType
    {
        public string IdToken { get; set; }
    }

    /// <summary>
    /// The refusal: no sign-in service is present, so no user is authorized.
    /// </summary>
    public sealed class NotAuthorizedException : Exception
    {
        public NotAuthorizedException(string message) : base(message)
        {
        }
    }
}

namespace Amazon.Extensions.CognitoAuthentication
{
    public sealed class CognitoUserPool
    {
        public CognitoUserPool(string poolID, string clientID, AmazonCognitoIdentityProviderClient provider, string clientSecret)
        {
        }
    }

    /// <summary>
    /// A user of a pool. Every sign-in and every request for the user's details is refused.
    /// </summary>
    public sealed class CognitoUser
    {
        public CognitoUser(string userID, string clientID, CognitoUserPool pool, AmazonCognitoIdentityProviderClient provider,
            string clientSecret, string status, string username, Dictionary<string, string> attributes)
        {
            // Only the user ID is kept and the other arguments are dropped, whereas the AWS SDK's
            // CognitoUser keeps them, for example as Username and ClientID.
            UserID = userID;
        }

        public string UserID { get; }

        public Task<AuthFlowResponse> StartWithSrpAuthAsync(InitiateSrpAuthRequest request)
        {
            return Task.FromException<AuthFlowResponse>(Refusal());
        }

        public Task GetUserDetailsAsync()
        {
            return Task.FromException(Refusal());
        }

        private static NotAuthorizedException Refusal()
        {
            return new NotAuthorizedException("Sign-in refused: no sign-in service is present.");
        }
    }

    public sealed class InitiateSrpAuthRequest
    {
        public string Password { get; set; }
    }

    public sealed class AuthFlowResponse
    {
        public AuthenticationResultType AuthenticationResult { get; set; }
    }
}
