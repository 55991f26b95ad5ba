/*
 * Checks the account side of the client against the shared test server: the signed-in user and its
 * teams, switching the active team, subscription checks and the project lists. Server state that
 * one test changes, such as a granted subscription, stays in place for the tests that run after
 * it.
 */
using System;
using System.Linq;
using System.Net;
using CyleNo.Sdk.Api;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    /// <summary>
    /// xUnit gives every class in the "server" collection one fixture instance and runs those
    /// classes one after another, not in parallel.
    /// </summary>
    [Collection("server")]
    public class AccountTests
    {
        private readonly ServerFixture _server;

        public AccountTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void UserAndTeams()
        {
            // No team is passed here; SetTeam below chooses one later on the same core.
            var core = _server.SignIn("ben@example.com", "ben-secret", team: null);
            var user = core.GetUserInfo();
            Assert.Equal("ben@example.com", user.Email);
            // These are the same two teams whose slugs GetTeams lists below.
            Assert.Equal(2, user.Teams.Count);

            var teams = core.GetTeams();
            // Sorting the slugs makes the check independent of the order the server returns them
            // in.
            Assert.Equal(new[] { "meier-bau", "ott-planung" }, teams.Select(t => t.Slug).OrderBy(s => s));
            Assert.True(teams.Single(t => t.Slug == "ott-planung").IsMyTeam);
            // GetTeam accepts the team id as a string as well as a slug, and returns null rather
            // than throwing for an unknown one.
            Assert.Equal("Meier Bau", core.GetTeam(ServerFixture.MeierBau.ToString()).Name);
            Assert.Null(core.GetTeam("no-such-team"));

            // SetTeam takes an id or a slug. For an unknown id it returns false, while a slug is
            // accepted without a check, as the subscription test shows.
            Assert.True(core.SetTeam(ServerFixture.MeierBau));
            Assert.Equal("meier-bau", core.TeamSession.TeamSlug);
            Assert.True(core.SetTeam("ott-planung"));
            Assert.Equal("ott-planung", core.TeamSession.TeamSlug);
            Assert.False(core.SetTeam(Guid.NewGuid()));

            // Anna is no member of Ott Planung.
            var anna = _server.SignIn(team: null);
            Assert.Null(anna.GetTeam("ott-planung"));
            // The parameterless sign-in user belongs to one team only.
            Assert.Single(anna.GetTeams());
        }

        [Fact]
        public void SubscriptionsAreUnpaidUntilGiven()
        {
            var core = _server.SignIn("ben@example.com", "ben-secret", team: "ott-planung");
            // Without a grant, the check returns 402 as a status instead of throwing, and both
            // list calls come back empty.
            Assert.Equal(HttpStatusCode.PaymentRequired, core.ValidateSubscription("viewer-pro"));
            Assert.Empty(core.GetSubscriptions().Data.Subscriptions);
            Assert.Empty(core.GetSubscriptions(Guid.Empty, "viewer-pro"));
            Assert.Empty(core.GetAccountSettings());

            // The grant is written straight into the server state; the same core sees it on its
            // next call without signing in again.
            _server.Server.State.GrantSubscription("ott-planung", "viewer-pro");
            Assert.Equal(HttpStatusCode.OK, core.ValidateSubscription("viewer-pro"));
            Assert.Equal("viewer-pro", Assert.Single(core.GetSubscriptions().Data.Subscriptions).Id);
            Assert.Equal("viewer-pro", Assert.Single(core.GetSubscriptions(Guid.Empty, "viewer-pro")).SettingName);
            Assert.Single(core.GetAccountSettings());
            // A grant covers only its own subscription id.
            Assert.Equal(HttpStatusCode.PaymentRequired, core.ValidateSubscription("other"));

            // SetTeam takes any slug without asking; the server knows no such team.
            Assert.True(core.SetTeam("no-such-team"));
            Assert.NotEqual(HttpStatusCode.OK, core.ValidateSubscription("viewer-pro"));
        }

        [Fact]
        public void Projects()
        {
            var core = _server.SignIn("ben@example.com", "ben-secret");
            // Assert.Subset checks that the three names are among all listed projects; projects
            // made by other tests may be in the list as well.
            Assert.Subset(core.GetProjects().Select(p => p.Name).ToHashSet(), new[] { "Bridge B12", "School Nord", "Office Ott" }.ToHashSet());
            // Projects.GetShortProjects lists only the selected team's projects, unlike
            // GetProjects above, which also returned a project that is missing here.
            var team = core.Projects.GetShortProjects().Select(p => p.Name).ToList();
            Assert.Contains("Bridge B12", team);
            Assert.DoesNotContain("Office Ott", team);
            Assert.Equal("School Nord", core.Projects.GetProject(ServerFixture.SchoolNord).Name);
            Assert.Equal("meier-bau", core.Projects.GetProject(ServerFixture.SchoolNord).TeamSlug);
            Assert.Null(core.Projects.GetProject(Guid.NewGuid()));
        }
    }
}
