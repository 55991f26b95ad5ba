// Stand-in for the CyleNo cloud service (see Program.cs): the calls that are not plain storage.
using System;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace CyleNo.StandIn
{
    public static partial class Routes
    {
        private static Task<IResult> Special(Request r)
        {
            var team = r.State.FindTeam(r.Scope);
            if (team == null) return Task.FromResult<IResult>(null);
            if (r.Resource.StartsWith("subscriptions"))
                return Task.FromResult(Subscriptions(r, team));
            if (r.Resource == "accountsettings")
                return Task.FromResult(Json(new JsonArray(r.State.Subscriptions(team.Slug).Select(p => (JsonNode)Setting(team, p)).ToArray())));
            return TeamCall(r);
        }

        /// <summary>
        /// The billing stand-in: a team has only the subscriptions a test gave it.
        /// </summary>
        private static IResult Subscriptions(Request r, Team team)
        {
            var path = r.Resource.Split('/');
            var products = r.State.Subscriptions(team.Slug).ToList();
            if (path.Length == 1)
                return Json(new JsonObject
                {
                    ["status"] = 200,
                    ["error"] = false,
                    ["data"] = new JsonObject { ["Apps"] = new JsonArray(products.Select(p => (JsonNode)new JsonObject { ["id"] = p, ["artno"] = p }).ToArray()) }
                });
            var paid = products.Contains(path[1]);
            if (path.Length == 3 && path[2] == "validate")
                return paid ? Results.Ok() : Results.StatusCode((int)HttpStatusCode.PaymentRequired);
            return Json(new JsonArray(paid ? new JsonNode[] { Setting(team, path[1]) } : new JsonNode[0]));
        }

        private static JsonObject Setting(Team team, string product) => new JsonObject
        {
            ["id"] = Guid.NewGuid().ToString(),
            ["teamId"] = team.Id.ToString(),
            ["settingName"] = product,
            ["value"] = "active"
        };
    }
}
