// Stand-in for the CyleNo cloud service (see Program.cs): the SignalR hubs ProjectHub, UserHub
// and ExternalClientHub at /signalr. ASP.NET SignalR 2's server cannot be had here, so this
// speaks the part of its protocol that the 2.4 client uses over long polling (negotiate,
// connect, start, poll, send, abort), and pushes changes made through the REST API to the
// listeners of a project.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace CyleNo.StandIn
{
    public class HubClient
    {
        public string Token { get; set; }
        public Guid UserId { get; set; }
        public HashSet<Guid> Projects { get; } = new HashSet<Guid>();
        public bool UserListening { get; set; }
        public List<JsonNode> Pending { get; } = new List<JsonNode>();
        public int Cursor { get; set; }
        public TaskCompletionSource Arrived { get; set; } = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    public static class Hubs
    {
        /// <summary>
        /// A poll with nothing pending is answered empty after at most five seconds in this stub,
        /// while the long-polling transport of ASP.NET SignalR 2 holds it open for up to the
        /// connection timeout, which negotiate here still advertises as 110 seconds.
        /// </summary>
        private static readonly TimeSpan PollHold = TimeSpan.FromSeconds(5);

        /// <summary>
        /// The client's hub address is {server}/signalr, to which the SignalR client adds its
        /// default path /signalr.
        /// </summary>
        private const string Root = "/signalr/signalr";

        public static void Map(WebApplication app, ServerState state)
        {
            var clients = new ConcurrentDictionary<string, HubClient>();
            var stopping = app.Services.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping;
            state.Changed += change => Push(state, clients.Values, change);

            HubClient Client(HttpContext ctx) => clients.TryGetValue(ctx.Request.Query["connectionToken"].ToString(), out var c) ? c : null;

            app.MapGet(Root + "/negotiate", (HttpContext ctx) =>
            {
                var client = new HubClient { Token = Guid.NewGuid().ToString("N"), UserId = ((User)ctx.Items["user"]).Id };
                clients[client.Token] = client;
                return Results.Json(new Dictionary<string, object>
                {
                    ["Url"] = Root, ["ConnectionToken"] = client.Token, ["ConnectionId"] = Guid.NewGuid().ToString(),
                    ["KeepAliveTimeout"] = null, ["DisconnectTimeout"] = 30.0, ["ConnectionTimeout"] = 110.0, ["TryWebSockets"] = false,
                    ["ProtocolVersion"] = ctx.Request.Query["clientProtocol"].ToString(), ["TransportConnectTimeout"] = 5.0, ["LongPollDelay"] = 0.0
                });
            });
            app.MapMethods(Root + "/connect", new[] { "GET", "POST" }, (HttpContext ctx) =>
                Client(ctx) is HubClient c ? Results.Text(new JsonObject { ["C"] = c.Cursor.ToString(), ["S"] = 1, ["M"] = new JsonArray() }.ToJsonString(), "application/json") : Results.BadRequest());
            app.MapMethods(Root + "/start", new[] { "GET", "POST" }, (HttpContext ctx) =>
                Client(ctx) != null ? Results.Text("{\"Response\":\"started\"}", "application/json") : Results.BadRequest());
            app.MapMethods(Root + "/poll", new[] { "GET", "POST" }, async (HttpContext ctx) =>
            {
                var client = Client(ctx);
                if (client == null) return Results.BadRequest();
                Task arrived;
                lock (client) arrived = client.Pending.Count > 0 ? Task.CompletedTask : client.Arrived.Task;
                await Task.WhenAny(arrived, Task.Delay(PollHold, stopping));
                lock (client)
                {
                    var messages = new JsonArray(client.Pending.ToArray());
                    client.Pending.Clear();
                    client.Cursor += messages.Count;
                    client.Arrived = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
                    return Results.Text(new JsonObject { ["C"] = client.Cursor.ToString(), ["M"] = messages }.ToJsonString(), "application/json");
                }
            });
            app.MapPost(Root + "/send", async (HttpContext ctx) =>
            {
                var client = Client(ctx);
                if (client == null) return Results.BadRequest();
                // The client sends the form without a content type, so it is read by hand.
                var form = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(await new System.IO.StreamReader(ctx.Request.Body).ReadToEndAsync());
                var invocation = JsonNode.Parse((string)form["data"]).AsObject();
                var result = Invoke(client, (string)invocation["H"], (string)invocation["M"], invocation["A"] as JsonArray);
                return Results.Text(new JsonObject { ["I"] = invocation["I"]?.DeepClone(), ["R"] = result }.ToJsonString(), "application/json");
            });
            app.MapMethods(Root + "/abort", new[] { "GET", "POST" }, (HttpContext ctx) =>
            {
                // The pending poll of the connection returns at once.
                if (clients.TryRemove(ctx.Request.Query["connectionToken"].ToString(), out var client))
                    lock (client) client.Arrived.TrySetResult();
                return Results.Ok();
            });
        }

        /// <summary>
        /// StartListening registers the connection: on ProjectHub for a project (by a
        /// ProjectHubConnectionInfo or a communication info), on UserHub for what concerns its user.
        /// </summary>
        private static bool Invoke(HubClient client, string hub, string method, JsonArray args)
        {
            if (!string.Equals(method, "StartListening", StringComparison.OrdinalIgnoreCase)) return false;
            var info = args?.FirstOrDefault() as JsonObject;
            lock (client)
            {
                if (string.Equals(hub, "UserHub", StringComparison.OrdinalIgnoreCase))
                    client.UserListening = true;
                else if (string.Equals(hub, "ProjectHub", StringComparison.OrdinalIgnoreCase) && Guid.TryParse((string)(info?["ProjectId"] ?? info?["projectId"] ?? info?["projectid"]), out var project))
                    client.Projects.Add(project);
            }
            return true;
        }

        private static void Push(ServerState state, IEnumerable<HubClient> clients, Change change)
        {
            var item = change.Item;
            var author = new JsonObject { ["authorId"] = change.UserId.ToString(), ["clientId"] = change.ClientId?.ToString(), ["applicationId"] = change.ApplicationId?.ToString() };
            string hub = "ProjectHub", method;
            Func<HubClient, bool> to;
            var project = ProjectOf(state, item);
            author["projectId"] = project?.ToString();
            var changeType = change.Kind == "created" ? "CREATED" : change.Kind == "deleted" ? "DELETED" : "UPDATED";
            if (change.Kind == "imported")
            {
                hub = "UserHub";
                method = "ImportProgress";
                author = new JsonObject { ["state"] = "Finished", ["percentage"] = 100 };
                to = c => c.UserListening && c.UserId == change.UserId;
            }
            else if (change.Kind == "locked" || change.Kind == "unlocked")
            {
                method = "ProjectLockChanged";
                author["status"] = change.Kind.ToUpperInvariant();
                author["objectIds"] = new JsonArray(change.ObjectIds.Select(id => (JsonNode)id.ToString()).ToArray());
                to = c => project.HasValue && c.Projects.Contains(project.Value);
            }
            else if (item.Resource == "issues")
            {
                method = "ProjectIssueChanged";
                author["changeType"] = "ISSUE_" + changeType;
                author["issueId"] = item.Id.ToString();
                to = c => project.HasValue && c.Projects.Contains(project.Value);
            }
            else if (item.Resource == "objects" || item.Resource == "structures")
            {
                method = "ProjectItemChanged";
                author["changeType"] = (item.Resource == "objects" ? "OBJECT_" : "STRUCTURE_") + changeType;
                author["objectId"] = item.Id.ToString();
                to = c => project.HasValue && c.Projects.Contains(project.Value);
            }
            else return;

            foreach (var client in clients.Where(to))
                lock (client)
                {
                    client.Pending.Add(new JsonObject { ["H"] = hub, ["M"] = method, ["A"] = new JsonArray(author.DeepClone()) });
                    client.Arrived.TrySetResult();
                }
        }

        /// <summary>
        /// The project an item lies in: the first of its ancestors that is a project.
        /// </summary>
        private static Guid? ProjectOf(ServerState state, Item item)
        {
            for (var current = item; current != null; current = current.Parent.HasValue ? state.Store.Find(current.Parent.Value) : null)
                if (current.Resource == "projects") return current.Id;
            return null;
        }
    }
}
