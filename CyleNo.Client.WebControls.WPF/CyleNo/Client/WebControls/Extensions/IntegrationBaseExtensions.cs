/*
 * Reads the access token from an IntegrationBase's client connection, calling the user-info API
 * first whenever a token is set.
 */
using CyleNo.Sdk.Api;



namespace CyleNo.Client.WebControls.Extensions
{
    internal static class IntegrationBaseExtensions
    {
        internal static string AccessToken(this IntegrationBase integrationBase)
        {
            if (!string.IsNullOrEmpty(integrationBase.ClientConnection.AuthorizationAccessToken))
            {
                var user = integrationBase.ApiCore.GetUserInfo();
            }

            // Null or empty tokens are returned unchanged, without the API call.
            return integrationBase.ClientConnection.AuthorizationAccessToken;


        }
    }
}
