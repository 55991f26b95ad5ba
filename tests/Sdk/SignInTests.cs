using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using CyleNo.Sdk.Api;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class SignInTests
    {
        private readonly ServerFixture _server;

        public SignInTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ServerNameReadsTheEnvironmentAndHostMapsAddresses()
        {
            var integration = new IntegrationBase(Guid.NewGuid(), keepTokens: false);
            // Setting the name contacts the server, and the environment is derived from the
            // address.
            integration.ServerName = _server.Address;
            Assert.Equal(_server.Address, integration.ServerName);
            Assert.Equal(CyleNoEnvironment.LocalHost, integration.CyleNoEnvironment);

            // No server there: the name is not taken and the failure is recorded.
            integration.ServerName = "http://127.0.0.1:1";
            // An unreachable address leaves the previous name in place and records an exception in
            // place of throwing.
            Assert.Equal(_server.Address, integration.ServerName);
            Assert.NotEmpty(integration.ApiCore.ExceptionList);

            // The environment follows the host name; the local test address maps to LocalHost.
            var host = new CyleNoHost { ServerName = "https://api-stage.cyleno.net" };
            Assert.Equal(CyleNoEnvironment.Stage, host.CyleNoEnvironment);
            host.ServerName = "https://api-dev.cyleno.net";
            Assert.Equal(CyleNoEnvironment.Dev, host.CyleNoEnvironment);
            host.ServerName = _server.Address;
            Assert.Equal(CyleNoEnvironment.LocalHost, host.CyleNoEnvironment);
            Assert.Equal(_server.Address, host.ServerName);
        }

        [Fact]
        public async System.Threading.Tasks.Task SignInWithEmailAndPassword()
        {
            // keepTokens false stops these sign-ins from leaving stored tokens behind for the
            // stored-token test.
            var connection = new Connection(Guid.NewGuid(), keepTokens: false) { Host = _server.Address };
            Assert.Equal(HttpStatusCode.OK, await connection.AuthorizeViaLoginPasswordAsync("anna@example.com", "anna-secret"));
            Assert.Equal(ServerFixture.Anna, connection.GetUserId());
            // Connection throws on a wrong password, while Core (below) returns Unauthorized and
            // records exactly one exception.
            await Assert.ThrowsAsync<ConnectionException>(() => connection.AuthorizeViaLoginPasswordAsync("anna@example.com", "wrong"));

            var core = new Core(Guid.NewGuid(), keepTokens: false);
            Assert.Equal(HttpStatusCode.Unauthorized, core.ConnectWithLoginPassword(_server.Address, "anna@example.com", "wrong"));
            Assert.Single(core.ExceptionList);
            Assert.Equal(HttpStatusCode.OK, core.ConnectWithLoginPassword(_server.Address, "ben@example.com", "ben-secret"));
            Assert.Equal("Ben Ott", core.GetUserInfo().FullName);
        }

        [Fact]
        public void SignInWithAnAccessToken()
        {
            var token = _server.SignIn().Connection.ClientConnection.AuthorizationAccessToken;

            var integration = new IntegrationBase(Guid.NewGuid(), keepTokens: false);
            Assert.True(integration.ConnectWithAccessTokenAndServerName(token, _server.Address));
            Assert.Equal("Anna Meier", integration.UserName);

            var other = new IntegrationBase(Guid.NewGuid(), keepTokens: false);
            // Empty and malformed tokens both give false without throwing, and no user is set.
            Assert.False(other.ConnectWithAccessTokenAndServerName("", _server.Address));
            Assert.False(other.ConnectWithAccessTokenAndServerName("not.a.token", _server.Address));
            Assert.Null(other.DtoUser);

            // Told to throw, a failed connect reaches the caller instead of a bare false.
            var throwing = new IntegrationBase(Guid.NewGuid(), throwExceptions: true, keepTokens: false);
            Assert.ThrowsAny<Exception>(() => throwing.ConnectWithAccessTokenAndServerName(token, "http://127.0.0.1:1"));
            Assert.ThrowsAny<Exception>(() => throwing.ConnectWithSingleSignOn("http://127.0.0.1:1", true));
        }

        [Fact]
        public void SingleSignOnThenFromStoredTokens()
        {
            // Uses the default token keeping, which the next client depends on.
            var first = new IntegrationBase(Guid.NewGuid());
            // true allows the interactive sign-in step; false (below) allows only stored tokens.
            Assert.True(first.ConnectWithSingleSignOn(_server.Address, true));
            Assert.Equal(ServerFixture.Anna, first.DtoUser.Id);

            // A new client finds the stored tokens and needs no sign-in step.
            var second = new IntegrationBase(Guid.NewGuid());
            Assert.True(second.ConnectWithSingleSignOn(_server.Address, false));
            Assert.Equal("anna@example.com", second.DtoUser.Email);

            // After signing out nothing is stored, so without the sign-in step it fails.
            Assert.Equal(HttpStatusCode.OK, second.Disconnect());
            // After Disconnect the stored tokens are gone, so a stored-tokens-only connect fails.
            Assert.False(new IntegrationBase(Guid.NewGuid()).ConnectWithSingleSignOn(_server.Address, false));
        }

        [Fact]
        public void TokenInfoValidationAndCrossToken()
        {
            var application = Guid.NewGuid();
            var core = _server.SignIn(application: application);

            var info = core.GetTokenInfo();
            Assert.Equal(ServerFixture.Anna.ToString(), info.UserId);
            Assert.Equal(application.ToString(), info.ApplicationName);
            Assert.Equal("your-oidc-client-id", info.Audience);
            // ExpiresIn is in seconds: at most one hour (3600), with room for time already passed.
            Assert.InRange(info.ExpiresIn, 3000, 3600);

            Assert.Equal(ServerFixture.Anna, core.ValidateToken(_server.Address).Id);
            // The cross token is a JWT whose subject is the signed-in user's id.
            var cross = new JwtSecurityTokenHandler().ReadJwtToken(core.RequestCrossToken());
            Assert.Equal(ServerFixture.Anna.ToString(), cross.Subject);

            // Without a valid token there is no session.
            var stranger = new Core(Guid.NewGuid(), keepTokens: false);
            Assert.Null(stranger.ValidateToken(_server.Address));
            Assert.Null(stranger.GetTokenInfo());
        }

        [Fact]
        public async System.Threading.Tasks.Task SignOutRefusesLaterCalls()
        {
            var core = _server.SignIn();
            var token = core.Connection.ClientConnection.AuthorizationAccessToken;
            // After sign-out, later SDK calls return null instead of throwing.
            Assert.Equal(HttpStatusCode.OK, await core.DisconnectAsync(CancellationToken.None));

            Assert.Null(core.GetTeams());
            Assert.Null(core.Projects.GetShortProjects());

            // The old token of the closed session is refused as well, as is a call without one.
            using var http = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Get, _server.Address + "/v2/teams");
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            Assert.Equal(HttpStatusCode.Unauthorized, (await http.SendAsync(request)).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, (await http.GetAsync(_server.Address + "/v2/user")).StatusCode);
        }
    }
}
