// Stand-in for the CyleNo cloud service (see Program.cs): the routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CyleNo.StandIn
{
    public static partial class Routes
    {
        public static void Map(WebApplication app, ServerState state)
        {
            // Every call but the configuration and the sign-in endpoints needs a valid token.
            app.Use(async (ctx, next) =>
            {
                var path = ctx.Request.Path.Value ?? "";
                if (path.StartsWith("/v2/configurations") || path.StartsWith("/v2/connect/"))
                {
                    await next();
                    return;
                }
                var header = ctx.Request.Headers.Authorization.ToString();
                var token = header.Contains(' ') ? header.Substring(header.IndexOf(' ') + 1) : null;
                var session = state.Auth.Validate(token, out var payload);
                if (session == null)
                {
                    ctx.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                    return;
                }
                ctx.Items["user"] = state.FindUser(session.UserId);
                ctx.Items["payload"] = payload;
                await next();
            });

            app.MapGet("/v2/configurations", () => Json(state.Configurations));
            app.MapGet("/v2/configurations/{key}", (string key) =>
                state.Configurations.TryGetPropertyValue(key, out var value) ? Json(new JsonObject { [key] = value?.DeepClone() }) : Results.NotFound());

            app.MapPost("/v2/connect/token", async ctx => await Token(ctx, state));
            app.MapGet("/v2/connect/authorize", () =>
            {
                var user = state.Users.FirstOrDefault(u => u.Email == state.SignInUser);
                return user == null ? Results.Unauthorized() : Json(new JsonObject { ["code"] = state.Auth.NewCode(user.Id) });
            });
            app.MapPost("/v2/connect/revocation", async ctx =>
            {
                var form = await ctx.Request.ReadFormAsync();
                state.Auth.Revoke(form["token"]);
            });

            app.MapPost("/v2/cross-token", ctx =>
            {
                var payload = (JsonObject)ctx.Items["payload"];
                return Write(ctx, Json(new JsonObject { ["crossToken"] = state.Auth.Jwt((string)payload["sid"], CurrentUser(ctx)) }));
            });
            app.MapGet("/v2/user", ctx => Write(ctx, Json(UserOverview(state, CurrentUser(ctx)))));
            app.MapGet("/v2/teams", ctx => Write(ctx, Json(new JsonArray(TeamsOf(state, CurrentUser(ctx)).Select(t => (JsonNode)TeamJson(t, CurrentUser(ctx))).ToArray()))));
            app.MapGet("/v2/teams/{slugOrId}", (HttpContext ctx, string slugOrId) =>
            {
                var team = state.FindTeam(slugOrId);
                return team == null || !team.Members.Contains(CurrentUser(ctx).Id) ? Results.NotFound() : Json(TeamJson(team, CurrentUser(ctx)));
            });
            app.MapGet("/v2/projects", ctx => Write(ctx, List(TeamsOf(state, CurrentUser(ctx)).SelectMany(t => state.Store.List(t.Slug, "projects")))));
            app.MapGet("/v2/divisions", ctx => Write(ctx, List(TeamsOf(state, CurrentUser(ctx)).SelectMany(t => state.Store.List(t.Slug, "divisions")))));

            app.Map("/v2/{**path}", async ctx => await Write(ctx, await Generic(ctx, state)));
        }

        private static async Task Token(HttpContext ctx, ServerState state)
        {
            var form = await ctx.Request.ReadFormAsync();
            string sid = null;
            User user = null;
            switch ((string)form["grant_type"])
            {
                case "password":
                    user = state.Users.FirstOrDefault(u => string.Equals(u.Email, form["username"], StringComparison.OrdinalIgnoreCase) && u.Password == form["password"]);
                    break;
                case "authorization_code":
                    if (state.Auth.TakeCode(form["code"], out var userId)) user = state.FindUser(userId);
                    break;
                case "refresh_token":
                    sid = state.Auth.SessionOfRefreshToken(form["refresh_token"]);
                    break;
            }
            if (user != null)
                sid = state.Auth.NewSession(user.Id, Auth.CustomClaims.Where(c => form.ContainsKey(c)).ToDictionary(c => c, c => (string)form[c]));
            if (sid == null)
            {
                await Write(ctx, Results.BadRequest(new JsonObject { ["error"] = "invalid_grant" }));
                return;
            }
            await Write(ctx, Json(state.Auth.Tokens(sid, user ?? state.FindUser(state.Auth.SessionOf(sid).UserId))));
        }

        private static User CurrentUser(HttpContext ctx) => (User)ctx.Items["user"];

        private static IEnumerable<Team> TeamsOf(ServerState state, User user) => state.Teams.Where(t => t.Members.Contains(user.Id));

        private static JsonObject TeamJson(Team team, User user) => new JsonObject
        {
            ["id"] = team.Id.ToString(),
            ["slug"] = team.Slug,
            ["name"] = team.Name,
            ["displayname"] = team.Name,
            ["owner"] = team.Owner.ToString(),
            ["ismyteam"] = team.Owner == user.Id
        };

        private static JsonObject UserOverview(ServerState state, User user) => new JsonObject
        {
            ["id"] = user.Id.ToString(),
            ["email"] = user.Email,
            ["name"] = user.Name,
            ["displayName"] = user.Name,
            ["teams"] = new JsonArray(TeamsOf(state, user).Select(t => (JsonNode)new JsonObject
            {
                ["team"] = TeamJson(t, user),
                ["projects"] = new JsonArray(state.Store.List(t.Slug, "projects").Select(p => (JsonNode)new JsonObject { ["project"] = p.Json.DeepClone() }).ToArray())
            }).ToArray())
        };

        private static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

        private static IResult List(IEnumerable<Item> items) => Json(new JsonArray(items.Select(i => i.Json.DeepClone()).ToArray()));

        private static Task Write(HttpContext ctx, IResult result) => result.ExecuteAsync(ctx);
    }
}
