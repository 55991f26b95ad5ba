// Stand-in for the CyleNo cloud service (see Program.cs): the team calls that are not plain
// storage: object trees, geometry, locks, attributes, issue history, model upload, exports.
// Geometry is renderer work and is not rebuilt: its answers are derived from what is stored.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace CyleNo.StandIn
{
    public static partial class Routes
    {
        private const int GlbChunkSize = 1024;
        private static readonly string[] ImportTypes = { "UNKNOWN", "IFC_IMPORT", "SKP_IMPORT", "DORMERIO_IMPORT", "REVIT_IMPORT", "LANDXML_IMPORT", "GLB_IMPORT" };
        private static readonly string[] NotEditable = { "id", "shortId", "projectId", "author", "createdAt" };
        private static readonly (string Field, string Resource)[] IssueCounters = { ("commentsCount", "comments"), ("pinsCount", "pins"), ("attachmentsCount", "attachments"), ("hyperlinksCount", "hyperlinks") };

        private static async Task<IResult> TeamCall(Request r)
        {
            var sub = r.Sub.FirstOrDefault();
            var get = r.Method == "GET";
            switch (r.Resource)
            {
                case "objects/byids" when r.Method == "POST":
                    var ids = JsonNode.Parse(await Text(r)).AsArray().Select(n => Guid.Parse((string)n));
                    var found = ids.Select(id => r.Store.Get(r.Scope, "objects", id)).Where(i => i != null).Select(i => i.Json.DeepClone().AsObject());
                    return Json(new JsonArray(found.Select(o => { if (r.Query("properties") != "true") o.Remove("attributes"); return (JsonNode)o; }).ToArray()));
                case "objects/validate" when r.Method == "POST":
                    var candidate = JsonNode.Parse(await Text(r)) as JsonObject;
                    var parentOk = !Guid.TryParse((string)candidate?["parent"], out var parentId) || r.Store.Find(parentId) != null;
                    return candidate?["type"] != null && parentOk ? Results.Ok() : Results.BadRequest();
                case "objects" when r.Id == null && r.Method == "POST":
                    return Json(StoreObject(r, JsonNode.Parse(await Text(r)).AsObject(), null).Json);
                case "objects" when r.Id != null:
                    return await ObjectCall(r, r.Store.Get(r.Scope, "objects", r.Id.Value), sub);
                case "projects" when r.Id != null && sub == "objects" && get:
                    return ListResult(r, ObjectsOf(r, r.Id.Value));
                case "projects" when r.Id != null && sub == "elementtypes" && r.Sub.Length == 3 && get:
                    var typeId = r.Sub[1];
                    return Json(new JsonArray(ObjectsOf(r, r.Id.Value).Where(o => string.Equals((string)Attribute(o.Json, "typeelementid"), typeId, StringComparison.OrdinalIgnoreCase))
                        .Select(o => (JsonNode)new JsonObject { ["id"] = o.Id.ToString(), ["name"] = (string)Attribute(o.Json, "name") ?? (string)o.Json["name"], ["typeId"] = typeId }).ToArray()));
                case "projects" when r.Id != null && sub == "attributes" && r.Sub.Length == 3:
                    return await AttributeValues(r, r.Id.Value, r.Sub[1]);
                case "projects" when r.Id != null && sub == "issues" && r.Method == "POST":
                    if (r.Store.Get(r.Scope, "projects", r.Id.Value) == null) return Results.NotFound();
                    var body = (await Body(r)).json;
                    body["projectId"] = r.Id.ToString();
                    body["author"] = UserJson(CurrentUser(r.Context));
                    body["createdAt"] = DateTime.UtcNow.ToString("o");
                    body["shortId"] = Next(r.Store.List(r.Scope, "issues", r.Id), "shortId");
                    var posted = r.Store.Create(r.Scope, "issues", r.Id, body);
                    Notify(r, "created", posted);
                    Report(r, null, posted);
                    return Json(posted.Json);
                case "issues" when r.Id != null && r.Sub.Length == 0 && get:
                    var read = r.Store.Get(r.Scope, "issues", r.Id.Value);
                    if (read == null) return Results.NotFound();
                    var counted = read.Json.DeepClone().AsObject();
                    foreach (var (field, child) in IssueCounters) counted[field] = r.Store.List(r.Scope, child, read.Id).Count();
                    return Json(counted);
                case "issues" when r.Id != null && r.Sub.Length == 0 && r.Method == "PUT":
                    // A put changes the editable fields it carries (whatever their case) and keeps the rest.
                    var stored = r.Store.Get(r.Scope, "issues", r.Id.Value);
                    var before = stored?.Json.DeepClone().AsObject();
                    IResult result;
                    if (stored == null) result = await Regular(r);
                    else
                    {
                        var changed = stored.Json.DeepClone().AsObject();
                        foreach (var field in (await Body(r)).json.Where(p => !NotEditable.Contains(p.Key, StringComparer.OrdinalIgnoreCase)))
                            changed[changed.Select(p => p.Key).FirstOrDefault(k => k.Equals(field.Key, StringComparison.OrdinalIgnoreCase)) ?? field.Key] = field.Value?.DeepClone();
                        r.Store.Update(stored, changed);
                        Notify(r, "changed", stored);
                        result = Json(stored.Json);
                    }
                    Report(r, before, r.Store.Get(r.Scope, "issues", r.Id.Value));
                    return result;
                case "issues" when r.Id != null && sub == "editableproperties":
                    var issue = r.Store.Get(r.Scope, "issues", r.Id.Value);
                    return issue == null ? Results.NotFound() : Json(new JsonObject(issue.Json.Where(p => !NotEditable.Contains(p.Key)).Select(p => KeyValuePair.Create(p.Key, (JsonNode)true))));
                case "structures" when r.Id != null && sub == "topology":
                    var structure = r.Store.Get(r.Scope, "structures", r.Id.Value);
                    return structure == null ? Results.NotFound() : Json(Tree(r, structure, s => s.Json.DeepClone().AsObject()));
                case "divisions" when r.Id != null && sub == "revisions" && r.Method == "POST":
                    if (r.Store.Get(r.Scope, "divisions", r.Id.Value) == null) return Results.NotFound();
                    return await Create(r, "revisions", r.Id, revision =>
                    {
                        revision["divisionId"] = r.Id.ToString();
                        revision["revisionNr"] = Next(r.Store.List(r.Scope, "revisions", r.Id), "revisionNr");
                        revision["created"] = DateTime.UtcNow.ToString("o");
                        revision["createdby"] = UserJson(CurrentUser(r.Context));
                    });
                case "divisions" when r.Id != null && sub == "model" && r.Method == "POST":
                    return await UploadModel(r, r.Store.Get(r.Scope, "divisions", r.Id.Value));
                case "elementtypes" when r.Id != null && sub == "propertysets" && get:
                    return Tagged(r, Encoding.UTF8.GetBytes(new JsonArray(r.Store.List(r.Scope, "propertysets", r.Id).Select(i => i.Json.DeepClone()).ToArray()).ToJsonString()), "application/json");
                case "exportobjects" when r.Id != null && get:
                    var exported = r.Store.Get(r.Scope, "exportselections", r.Id.Value);
                    return exported == null ? Results.NotFound() : Json(new JsonObject { ["id"] = exported.Id.ToString(), ["projectId"] = exported.Json["projectId"]?.DeepClone(), ["selectionId"] = exported.Id.ToString(), ["fileName"] = exported.Id + ".ifc" });
                case "exportselections" when r.Id != null && sub == "objects" && get:
                    return SelectedObjects(r, r.Store.Get(r.Scope, "exportselections", r.Id.Value));
            }
            return null;
        }

        private static async Task<IResult> ObjectCall(Request r, Item obj, string sub)
        {
            if (sub == null && r.Method == "PUT")
                return Json(StoreObject(r, Keep(JsonNode.Parse(await Text(r)).AsObject(), r.Id.Value), null).Json);
            if (sub == "attachments")
                return await Below(r, r.Store.Find(r.Id.Value) is Item any && any.Scope == r.Scope ? any : null);
            if (sub == null) return null;
            var hide = r.Query("hideElements") == "True" || r.Query("hideElements") == "true";
            if (obj == null && sub == "topology") return ModelTopology(r, hide);
            if (obj == null) return Results.NotFound();
            switch (sub)
            {
                case "tree":
                    return Json(Tree(r, obj, o => o.Json.DeepClone().AsObject()));
                case "children" when r.Method == "DELETE":
                    foreach (var child in r.Store.Children(obj.Id).ToList())
                        r.Store.Remove(child).ForEach(gone => Notify(r, "deleted", gone));
                    return Results.Ok();
                case "geometry":
                    return Geometry(r, obj, r.Sub.ElementAtOrDefault(1));
                case "lock":
                    return Lock(r, obj);
                case "locks":
                    var locks = r.Store.Subtree(obj).Where(o => r.State.Locks.ContainsKey(o.Id)).GroupBy(o => (r.State.Locks[o.Id].UserId, r.State.Locks[o.Id].ClientId));
                    return Json(new JsonArray(locks.Select(g => (JsonNode)new JsonObject
                    {
                        ["user"] = new JsonObject { ["id"] = g.Key.UserId.ToString(), ["email"] = r.State.FindUser(g.Key.UserId)?.Email },
                        ["clientid"] = g.Key.ClientId?.ToString(),
                        ["objects"] = new JsonArray(g.Select(o => (JsonNode)o.Id.ToString()).ToArray())
                    }).ToArray()));
                case "attributes" when r.Sub.Length == 2:
                    var key = r.Sub[1].ToLowerInvariant();
                    var group = (obj.Json["attributes"] as JsonObject)?.FirstOrDefault(g => g.Value is JsonObject values && values.ContainsKey(key));
                    if (group?.Value == null) return Results.NotFound();
                    var definition = r.Store.List(r.Scope, "freeattributes").Concat(r.Store.List("content", "freeattributes")).FirstOrDefault(a => a.Id.ToString() == key);
                    return Json(new JsonObject { ["id"] = key, ["name"] = (string)definition?.Json["name"] ?? key, ["group"] = group.Value.Key, ["value"] = group.Value.Value[key]?.DeepClone(), ["type"] = definition?.Json["type"]?.DeepClone() });
                case "cache" when r.Sub.Length == 2:
                    if (r.Method == "POST")
                    {
                        r.State.Cache[(obj.Id, r.Sub[1])] = JsonNode.Parse(await Text(r));
                        return Results.Ok();
                    }
                    return r.State.Cache.TryGetValue((obj.Id, r.Sub[1]), out var cached) ? Json(cached) : Results.NotFound();
                case "dormerioid":
                case "ifcid":
                    var value = Attribute(obj.Json, sub == "ifcid" ? "ifcgloballyuniqueid" : "dormerioid");
                    return value == null ? Results.NotFound() : Json(value.DeepClone());
                case "topology":
                    return Json(Tree(r, obj, TopologyNode, hide));
            }
            return Results.NotFound();
        }

        private static JsonObject TopologyNode(Item o) => new JsonObject { ["id"] = o.Id.ToString(), ["parent"] = o.Parent?.ToString(), ["name"] = (string)Attribute(o.Json, "name") ?? (string)o.Json["name"], ["type"] = o.Json["type"]?.DeepClone(), ["layerid"] = o.Json["layerid"]?.DeepClone() };

        /// <summary>
        /// The topology of a project (the objects below it) or of a model (the objects whose
        /// Element.DivisionID names it, with what lies below them).
        /// </summary>
        private static IResult ModelTopology(Request r, bool hide)
        {
            var project = r.Store.Get(r.Scope, "projects", r.Id.Value);
            var model = project == null ? r.Store.Get(r.Scope, "divisions", r.Id.Value) : null;
            if (project == null && model == null) return Results.NotFound();
            bool InModel(Item o) => string.Equals((string)Attribute(o.Json, "divisionid"), r.Id.ToString(), StringComparison.OrdinalIgnoreCase);
            var roots = project != null
                ? r.Store.List(r.Scope, "objects", project.Id)
                : r.Store.List(r.Scope, "objects").Where(o => InModel(o) && !(o.Parent is Guid parent && r.Store.Get(r.Scope, "objects", parent) is Item up && InModel(up)));
            var container = project ?? model;
            return Json(new JsonObject
            {
                ["id"] = container.Id.ToString(),
                ["name"] = container.Json["name"]?.DeepClone(),
                ["type"] = project != null ? "Project" : "Division",
                ["children"] = new JsonArray(roots.Where(o => !hide || r.Store.Children(o.Id).Any()).Select(o => (JsonNode)Tree(r, o, TopologyNode, hide)).ToArray())
            });
        }

        /// <summary>
        /// Stores a posted object; its nested children become objects of their own below it.
        /// </summary>
        private static Item StoreObject(Request r, JsonObject json, Guid? parent)
        {
            var children = json["children"] as JsonArray;
            json.Remove("children");
            var item = Guid.TryParse((string)json["id"], out var id) ? r.Store.Get(r.Scope, "objects", id) : null;
            if (item == null)
            {
                item = r.Store.Create(r.Scope, "objects", ParentOf(json, parent), json);
                Notify(r, "created", item);
            }
            else
            {
                item.Parent = ParentOf(json, parent) ?? item.Parent;
                r.Store.Update(item, json);
                Notify(r, "changed", item);
            }
            foreach (var child in children?.OfType<JsonObject>().ToList() ?? new List<JsonObject>())
            {
                children.Remove(child);
                child["parent"] = item.Id.ToString();
                StoreObject(r, child, item.Id);
            }
            return item;
        }

        private static IEnumerable<Item> ObjectsOf(Request r, Guid projectId) => r.Store.List(r.Scope, "objects").Where(o => r.Store.IsUnder(o, projectId));

        /// <summary>
        /// An item with the items of its resource below it as nested "children".
        /// </summary>
        private static JsonObject Tree(Request r, Item item, Func<Item, JsonObject> node, bool leavesHidden = false)
        {
            var json = node(item);
            var children = r.Store.Children(item.Id).Where(c => c.Resource == item.Resource).ToList();
            if (leavesHidden) children = children.Where(c => r.Store.Children(c.Id).Any()).ToList();
            if (children.Count > 0 || item.Resource == "structures")
                json["children"] = new JsonArray(children.Select(c => (JsonNode)Tree(r, c, node, leavesHidden)).ToArray());
            return json;
        }

        /// <summary>
        /// The value of an attribute, whatever its group, or null.
        /// </summary>
        private static JsonNode Attribute(JsonObject obj, string name)
        {
            return (obj["attributes"] as JsonObject)?.Select(g => (g.Value as JsonObject)?[name]).FirstOrDefault(v => v != null);
        }

        /// <summary>
        /// The stored geometry of an object and its children, optionally of one layer: as a
        /// model (with counts from their meshes), in pages, or as bytes (glb) with an ETag.
        /// </summary>
        private static IResult Geometry(Request r, Item obj, string format)
        {
            var parts = r.Store.Subtree(obj).Where(o => r.Query("layerid") == null || string.Equals((string)o.Json["layerid"], r.Query("layerid"), StringComparison.OrdinalIgnoreCase)).ToList();
            if (format == "glb")
            {
                var bytes = Encoding.UTF8.GetBytes(new JsonArray(parts.Select(p => (JsonNode)new JsonObject { ["id"] = p.Id.ToString(), ["geometry"] = Attributes(p)?["geometry"]?.DeepClone() }).ToArray()).ToJsonString());
                if (!int.TryParse(r.Query("chunk"), out var chunk)) return Tagged(r, bytes, "model/gltf-binary");
                var total = Math.Max(1, (bytes.Length + GlbChunkSize - 1) / GlbChunkSize);
                r.Context.Response.Headers["X-Total-Chunks"] = total.ToString();
                return chunk < 0 || chunk >= total ? Results.NotFound() : Results.Bytes(bytes.Skip(chunk * GlbChunkSize).Take(GlbChunkSize).ToArray(), "model/gltf-binary");
            }
            if (format == "meshblob")
            {
                int.TryParse(r.Query("page"), out var page);
                int.TryParse(r.Query("pageSize"), out var size);
                size = size > 0 ? size : parts.Count;
                return Json(new JsonObject { ["page"] = page, ["pageSize"] = size, ["totalCount"] = parts.Count, ["items"] = new JsonArray(parts.Skip(page * size).Take(size).Select(p => p.Json.DeepClone()).ToArray()) });
            }
            var meshes = parts.Select(p => Attributes(p)?["geometry"]?["mesh"] as JsonObject).Where(m => m != null).ToList();
            return Json(new JsonObject
            {
                ["elementsCount"] = parts.Count,
                ["faceCount"] = meshes.Sum(m => Faces(m["Faces"] as JsonArray)),
                ["verticesCount"] = meshes.Sum(m => ((m["Vertices"] as JsonArray)?.Count ?? 0) / 3),
                ["objects"] = new JsonArray(parts.Select(p => p.Json.DeepClone()).ToArray())
            });
        }

        private static JsonObject Attributes(Item item) => item.Json["attributes"] as JsonObject;

        /// <summary>
        /// Faces of a mesh whose face list holds, per face, its vertex count and then its indices.
        /// </summary>
        private static int Faces(JsonArray faces)
        {
            var count = 0;
            for (var i = 0; faces != null && i < faces.Count; i += (int)faces[i] + 1) count++;
            return count;
        }

        /// <summary>
        /// Bytes with an ETag; 304 when the caller already has them.
        /// </summary>
        private static IResult Tagged(Request r, byte[] bytes, string contentType)
        {
            var etag = "\"" + Convert.ToHexString(SHA256.HashData(bytes)).Substring(0, 16) + "\"";
            r.Context.Response.Headers.ETag = etag;
            return r.Context.Request.Headers.IfNoneMatch.ToString() == etag ? Results.StatusCode((int)HttpStatusCode.NotModified) : Results.Bytes(bytes, contentType);
        }

        /// <summary>
        /// Locks (POST) or unlocks (DELETE) the object, with its children if asked. Another
        /// user's lock is kept unless the caller acts as admin.
        /// </summary>
        private static IResult Lock(Request r, Item obj)
        {
            var targets = r.Query("withChildren") == "True" ? r.Store.Subtree(obj) : new List<Item> { obj };
            var user = CurrentUser(r.Context).Id;
            var asAdmin = r.Query("asAdmin") == "True";
            if (!asAdmin && targets.Any(t => r.State.Locks.TryGetValue(t.Id, out var held) && held.UserId != user))
                return Results.StatusCode((int)(r.Method == "POST" ? HttpStatusCode.Conflict : HttpStatusCode.Forbidden));
            var ids = targets.Select(t => t.Id).ToList();
            foreach (var target in targets)
            {
                if (r.Method == "POST")
                {
                    var payload = (JsonObject)r.Context.Items["payload"];
                    r.State.Locks[target.Id] = new Change { UserId = user, ClientId = Guid.TryParse((string)payload["cylenoCid"], out var client) ? client : (Guid?)null };
                }
                else r.State.Locks.TryRemove(target.Id, out _);
            }
            Notify(r, r.Method == "POST" ? "locked" : "unlocked", obj, ids);
            return Results.Ok();
        }

        /// <summary>
        /// The values of one attribute over the objects of a project (GET), or new values by
        /// object id (PUT), kept in the objects' "content" group.
        /// </summary>
        private static async Task<IResult> AttributeValues(Request r, Guid projectId, string attribute)
        {
            var key = attribute.ToLowerInvariant();
            var objects = ObjectsOf(r, projectId).ToList();
            if (r.Method == "GET")
                return Json(new JsonObject(objects.Where(o => Attribute(o.Json, key) != null).Select(o => KeyValuePair.Create(o.Id.ToString(), Attribute(o.Json, key).DeepClone()))));
            foreach (var value in JsonNode.Parse(await Text(r)).AsObject())
            {
                var obj = objects.FirstOrDefault(o => o.Id.ToString() == value.Key);
                if (obj == null) return Results.NotFound();
                var json = obj.Json.DeepClone().AsObject();
                var attributes = json["attributes"] as JsonObject ?? (JsonObject)(json["attributes"] = new JsonObject());
                var content = attributes["content"] as JsonObject ?? (JsonObject)(attributes["content"] = new JsonObject());
                content[key] = value.Value?.DeepClone();
                r.Store.Update(obj, json);
                Notify(r, "changed", obj);
            }
            return Results.Ok();
        }

        /// <summary>
        /// Keeps what a write changed of an issue in the issue's history.
        /// </summary>
        private static void Report(Request r, JsonObject before, Item issue)
        {
            var changed = issue.Json.Where(p => p.Key != "id" && (before == null || !JsonNode.DeepEquals(before[p.Key], p.Value)));
            var user = CurrentUser(r.Context);
            r.Store.Create(r.Scope, "reports", issue.Id, new JsonObject
            {
                ["created"] = DateTimeOffset.UtcNow.ToString("o"),
                ["user"] = UserJson(user),
                ["reports"] = new JsonArray(changed.Select(p => (JsonNode)new JsonObject { ["property"] = p.Key, ["value"] = p.Value?.ToString() }).ToArray())
            });
        }

        /// <summary>
        /// Keeps the uploaded model file as the division's data and records how it came in.
        /// </summary>
        private static async Task<IResult> UploadModel(Request r, Item division)
        {
            if (division == null) return Results.NotFound();
            var (form, data) = await Body(r);
            var importType = (string)form["importType"] ?? "";
            var json = division.Json.DeepClone().AsObject();
            json["inputType"] = ImportTypes.FirstOrDefault(t => t.Equals(importType, StringComparison.OrdinalIgnoreCase) || t.StartsWith(importType.ToUpperInvariant() + "_")) ?? (importType.Equals("rvt", StringComparison.OrdinalIgnoreCase) ? "REVIT_IMPORT" : "UNKNOWN");
            json["url"] = $"{r.Scope}/divisions/{division.Id}/download";
            r.Store.Update(division, json, data);
            Notify(r, "imported", division);
            return Json(division.Json);
        }

        /// <summary>
        /// The object ids that a selection names; a single-use selection is gone afterwards.
        /// </summary>
        private static IResult SelectedObjects(Request r, Item selection)
        {
            if (selection == null) return Results.NotFound();
            var s = selection.Json;
            IEnumerable<string> ids;
            if (s["elements"] is JsonArray elements) ids = elements.Select(e => (string)e);
            else if (s["revisionElements"] is JsonArray revision) ids = revision.Select(e => (string)e["id"]);
            else if (s["structure"]?["nodes"] is JsonArray nodes) ids = nodes.Select(e => (string)e);
            else if (s["filter"]?["filters"] is JsonObject filters && Guid.TryParse((string)s["projectId"], out var project))
                ids = ObjectsOf(r, project).Where(o => filters.All(f => Matches(o.Json, f.Key, (string)f.Value))).Select(o => o.Id.ToString());
            else if (s["topology"]?["objects"] is JsonObject scene)
                ids = ((scene["selected"] as JsonArray)?.Count > 0 ? scene["selected"] : scene["visible"])?.AsArray().Select(e => (string)e) ?? Enumerable.Empty<string>();
            else ids = Enumerable.Empty<string>();
            if ((bool?)s["singleUse"] == true) r.Store.Remove(selection);
            return Json(new JsonArray(ids.Select(id => (JsonNode)id).ToArray()));
        }

        private static JsonObject UserJson(User user) => new JsonObject { ["id"] = user.Id.ToString(), ["email"] = user.Email, ["name"] = user.Name };

        /// <summary>
        /// The next running number of a field over the items (1 for the first).
        /// </summary>
        private static int Next(IEnumerable<Item> items, string field) => items.Select(i => (int?)i.Json[field] ?? 0).DefaultIfEmpty().Max() + 1;

        private static Task<string> Text(Request r) => new System.IO.StreamReader(r.Context.Request.Body).ReadToEndAsync();
    }
}
