// Stand-in for the CyleNo cloud service (see Program.cs): the regular routes over the store.
// /v2/[{team}|content/]{resource}[/{id}[/{sub}...]]: a resource lists and creates, an id gets,
// replaces, alters (PATCH), deletes; {resource}/{id}/{child} lists and creates items below it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace CyleNo.StandIn
{
    public static partial class Routes
    {
        /// <summary>
        /// Child routes whose items are stored under another resource name, and the body field
        /// that names their parent when they are created directly.
        /// </summary>
        private static readonly Dictionary<string, string> ChildResources = new Dictionary<string, string> { ["items"] = "catalogitems" };
        private static readonly string[] ParentFields = { "parent", "catalogId", "projectId", "issueId", "relatedId" };
        private static readonly string[] FilterFields = { "type", "layerid", "inputtype", "inputid" };
        /// <summary>
        /// The resources outside the teams that the SDK calls (besides "content").
        /// </summary>
        private static readonly string[] GlobalResources = { "catalogs", "catalogitems", "norms", "countries" };

        private class Request
        {
            public HttpContext Context;
            public ServerState State;
            public Store Store => State.Store;
            public string Scope = "";
            public string Resource;
            public Guid? Id;
            public string[] Sub;
            public string Method => Context.Request.Method;
            public string Query(string name) => Context.Request.Query[name].FirstOrDefault();
        }

        private static async Task<IResult> Generic(HttpContext ctx, ServerState state)
        {
            var segments = ctx.Request.Path.Value.Substring("/v2/".Length).Split('/', StringSplitOptions.RemoveEmptyEntries);
            var r = new Request { Context = ctx, State = state };
            var team = state.Teams.FirstOrDefault(t => segments.Length > 0 && t.Slug == segments[0]);
            if (team != null)
            {
                if (!team.Members.Contains(CurrentUser(ctx).Id)) return Results.StatusCode((int)HttpStatusCode.Forbidden);
                r.Scope = team.Slug;
                segments = segments.Skip(1).ToArray();
            }
            else if (segments.FirstOrDefault() == "content")
            {
                r.Scope = "content";
                segments = segments.Skip(1).ToArray();
            }
            else if (!GlobalResources.Contains(segments.FirstOrDefault())) return Results.NotFound();

            var i = 0;
            while (i < segments.Length && !Guid.TryParse(segments[i], out _)) i++;
            r.Resource = string.Join("/", segments.Take(i));
            r.Id = i < segments.Length ? Guid.Parse(segments[i]) : (Guid?)null;
            r.Sub = segments.Skip(i + 1).ToArray();
            if (r.Resource.Length == 0) return Results.NotFound();

            return await Special(r) ?? await Regular(r);
        }

        private static async Task<IResult> Regular(Request r)
        {
            if (r.Id == null)
            {
                if (r.Method == "GET") return ListResult(r, r.Store.List(r.Scope, r.Resource));
                if (r.Method == "POST") return await Create(r, r.Resource, null);
                return Results.StatusCode((int)HttpStatusCode.MethodNotAllowed);
            }

            var item = r.Store.Get(r.Scope, r.Resource, r.Id.Value);
            if (r.Sub.Length == 0)
            {
                switch (r.Method)
                {
                    case "GET": return item == null ? Results.NotFound() : Json(item.Json);
                    case "HEAD": return item == null ? Results.NotFound() : Results.Ok();
                    case "DELETE":
                        var removed = r.Store.Remove(item);
                        removed.ForEach(gone => Notify(r, "deleted", gone));
                        return removed.Count > 0 ? Results.Ok() : Results.NotFound();
                    case "PUT":
                        var (json, data) = await Body(r);
                        if (item == null && data != null) return Results.NotFound();
                        if (item == null) item = r.Store.Create(r.Scope, r.Resource, ParentOf(json, null), Keep(json, r.Id.Value), data);
                        else if (data != null) r.Store.Update(item, Merge(item.Json, new JsonObject { ["size"] = data.Length }), data);
                        else r.Store.Update(item, json);
                        Notify(r, "changed", item);
                        return Json(item.Json);
                    case "PATCH":
                        if (item == null) return Results.NotFound();
                        r.Store.Update(item, Merge(item.Json.DeepClone().AsObject(), (await Body(r)).json));
                        Notify(r, "changed", item);
                        return Results.Ok();
                }
                return Results.StatusCode((int)HttpStatusCode.MethodNotAllowed);
            }

            return await Below(r, item);
        }

        /// <summary>
        /// {resource}/{id}/download and {resource}/{id}/{child}.
        /// </summary>
        private static async Task<IResult> Below(Request r, Item item)
        {
            if (item == null) return Results.NotFound();
            if (r.Sub.Length == 1 && r.Sub[0] == "download")
                return item.Data == null ? Results.NotFound() : Results.Bytes(item.Data, "application/octet-stream");
            if (r.Sub.Length == 1)
            {
                var child = ChildResources.TryGetValue(r.Sub[0], out var stored) ? stored : r.Sub[0];
                if (r.Method == "GET") return ListResult(r, r.Store.List(r.Scope, child, item.Id));
                if (r.Method == "POST") return await Create(r, child, item.Id);
            }
            return Results.NotFound();
        }

        /// <summary>
        /// Creates an item from the body; stamp sets the fields the server fills in.
        /// </summary>
        private static async Task<IResult> Create(Request r, string resource, Guid? parent, Action<JsonObject> stamp = null)
        {
            var (json, data) = await Body(r);
            if (json == null) return Results.BadRequest();
            stamp?.Invoke(json);
            var item = r.Store.Create(r.Scope, resource, ParentOf(json, parent), json, data);
            Notify(r, "created", item);
            return Json(item.Json);
        }

        /// <summary>
        /// Tells listeners of a change, with the user, client and application of the token.
        /// </summary>
        private static void Notify(Request r, string kind, Item item, List<Guid> objectIds = null)
        {
            var payload = (JsonObject)r.Context.Items["payload"];
            Guid? Claim(string name) => Guid.TryParse((string)payload[name], out var id) ? id : (Guid?)null;
            r.State.Notify(new Change { Kind = kind, Item = item, UserId = CurrentUser(r.Context).Id, ClientId = Claim("cylenoCid"), ApplicationId = Claim("cylenoAid"), ObjectIds = objectIds });
        }

        private static Guid? ParentOf(JsonObject json, Guid? parent)
        {
            if (parent != null) return parent;
            foreach (var field in ParentFields)
                if (Guid.TryParse((string)json[field], out var id) && id != Guid.Empty) return id;
            return null;
        }

        private static JsonObject Keep(JsonObject json, Guid id)
        {
            json["id"] = id.ToString();
            return json;
        }

        /// <summary>
        /// The JSON body, or for a file upload the file's bytes and a JSON record of it.
        /// </summary>
        private static async Task<(JsonObject json, byte[] data)> Body(Request r)
        {
            var request = r.Context.Request;
            if (request.HasFormContentType)
            {
                var form = await request.ReadFormAsync();
                var file = form.Files.FirstOrDefault();
                var data = new byte[0];
                if (file != null)
                    using (var stream = new MemoryStream())
                    {
                        await file.CopyToAsync(stream);
                        data = stream.ToArray();
                    }
                var json = new JsonObject
                {
                    ["name"] = (string)form["name"] ?? file?.FileName,
                    ["fileName"] = file?.FileName,
                    ["type"] = (string)form["type"] ?? "Document",
                    ["size"] = data.Length,
                    ["createdAt"] = DateTime.UtcNow.ToString("o")
                };
                foreach (var field in form.Keys.Where(k => !json.ContainsKey(k)))
                    json[field] = (string)form[field];
                if (r.Id != null) json["relatedId"] = r.Id.ToString();
                return (json, data);
            }
            var text = await Text(r);
            return (string.IsNullOrWhiteSpace(text) ? new JsonObject() : JsonNode.Parse(text) as JsonObject, null);
        }

        private static JsonObject Merge(JsonObject target, JsonObject changes)
        {
            foreach (var change in changes.ToList())
            {
                if (change.Value is JsonObject inner && target[change.Key] is JsonObject existing)
                    Merge(existing, inner);
                else
                    target[change.Key] = change.Value?.DeepClone();
            }
            return target;
        }

        /// <summary>
        /// A list, narrowed by the query: field filters (type, layerid, ...), "filter" as
        /// "field eq value" or "field=value", and for free attributes "topology=true".
        /// </summary>
        private static IResult ListResult(Request r, IEnumerable<Item> items)
        {
            var json = items.Select(i => i.Json);
            foreach (var field in FilterFields.Where(f => r.Query(f) != null))
                json = json.Where(j => Matches(j, field, r.Query(field)));
            var attachmentTypes = r.Context.Request.Query["attachmentType"];
            if (attachmentTypes.Count > 0)
                json = json.Where(j => attachmentTypes.Contains((string)j["type"]));
            var filter = r.Query("filter");
            if (filter != null)
            {
                var parts = filter.Contains(" eq ") ? filter.Split(" eq ", 2) : filter.Split('=', 2);
                json = json.Where(j => parts.Length == 2 && Matches(j, parts[0].Trim(), parts[1].Trim().Trim('\'')));
            }
            if (r.Query("topology") == "true")
                return Json(Topology(json));
            return Json(new JsonArray(json.Select(j => j.DeepClone()).ToArray()));
        }

        private static bool Matches(JsonObject json, string field, string value)
        {
            var key = json.Select(p => p.Key).FirstOrDefault(k => string.Equals(k, field, StringComparison.OrdinalIgnoreCase));
            var stored = json[key ?? ""]?.ToString();
            // A model's import type may be stored by number.
            if (string.Equals(field, "inputtype", StringComparison.OrdinalIgnoreCase) && int.TryParse(stored, out var number) && number >= 0 && number < ImportTypes.Length)
                stored = ImportTypes[number];
            return key != null && string.Equals(stored, value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Free attributes as a tree of their groups.
        /// </summary>
        private static JsonObject Topology(IEnumerable<JsonObject> attributes)
        {
            var groups = attributes.GroupBy(a => (string)a["group"] ?? "");
            return new JsonObject
            {
                ["name"] = "",
                ["attributes"] = new JsonArray(groups.Where(g => g.Key == "").SelectMany(g => g).Select(a => a.DeepClone()).ToArray()),
                ["children"] = new JsonArray(groups.Where(g => g.Key != "").Select(g => (JsonNode)new JsonObject
                {
                    ["name"] = g.Key,
                    ["attributes"] = new JsonArray(g.Select(a => a.DeepClone()).ToArray()),
                    ["children"] = new JsonArray()
                }).ToArray())
            };
        }
    }
}
