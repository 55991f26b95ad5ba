/*
 * Covers the object side of the client against the shared server. Object trees are posted in one
 * call, read back by id, type and layer, changed fully and in part, validated, used through the
 * callback forms, and deleted level by level. Geometry is read in several shapes, paged, chunked
 * and checked against its ETag. Element types, property sets and attribute values are read and
 * updated, followed by locks, connections, topology, external ids, caches and export selections.
 * Each test makes its objects in a fresh project from NewProject, so counts by project are not
 * disturbed by other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.Geometry;
using CyleNo.Sdk.Data.GeometryTemplates;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class ObjectTests
    {
        private readonly ServerFixture _server;

        public ObjectTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Builds a beam under the project with one column under the beam. The column is linked
        /// both by its Parent and by the beam's Children, and posting the beam stores both objects.
        /// </summary>
        private static Beam BeamWithColumn(Guid project, out Column column)
        {
            var beam = new Beam { Id = Guid.NewGuid(), Parent = project, Name = "B1", Length = 4 };
            column = new Column { Id = Guid.NewGuid(), Parent = beam.Id, Name = "C1" };
            beam.Children = new List<DtObject> { column };
            return beam;
        }

        [Fact]
        public async Task ObjectsOfAProject()
        {
            var objects = _server.SignIn().DtObjects;
            var project = _server.NewProject();
            var beam = BeamWithColumn(project, out var column);
            Assert.NotNull(objects.PostObject(beam));

            // GetObject returns the stored subtype, so the result can be checked as a Beam with
            // its own fields.
            var read = Assert.IsType<Beam>(objects.GetObject(beam.Id, ObjectRequestProperties.WithAttributeDefinition));
            Assert.Equal("B1", read.Name);
            Assert.Equal(4, read.Length);
            Assert.Equal(beam.Id, objects.GetObjectInternal(beam.Id).Id);
            Assert.IsType<Column>(Assert.Single(objects.GetObjectTree(beam.Id).Children));

            Assert.Equal(2, objects.GetDtObjectsById(new List<Guid> { beam.Id, column.Id }).Count);
            // The by-id list leaves the properties out, so Name is null; the WithProperties
            // variant fills them in.
            Assert.Null(Assert.Single(objects.GetDtObjectsById(new List<Guid> { beam.Id })).Name);
            Assert.Equal("B1", Assert.Single(objects.GetDtObjectsWithPropertiesById(new List<Guid> { beam.Id })).Name);
            // The column's parent is the beam, not the project, yet the search by type under the
            // project still finds it.
            Assert.Equal(column.Id, Assert.Single(objects.GetObjects(project, typeof(Column))).Id);
            Assert.Equal("B1", Assert.Single(objects.GetObjects<Beam>(project)).Name);
            // Both objects belong to the building layer and none to the steel layer.
            Assert.Equal(2, objects.GetObjects(project, DbLayer.BuildingModel, false).Count);
            Assert.Empty(objects.GetObjects(project, DbLayer.SteelModel, false));

            Assert.True(objects.ObjectExists(beam.Id));
            Assert.False(objects.ObjectExists(Guid.NewGuid()));
            read.Name = "B2";
            Assert.Equal(HttpStatusCode.OK, objects.PutObject(read));
            // Only Width is sent. The name B2 set by the full put above stays, as the next read
            // shows.
            Assert.Equal(HttpStatusCode.OK, objects.PutAlterObject(new Beam { Id = beam.Id, Width = 0.3 }));
            read = (Beam)objects.GetObject(beam.Id);
            Assert.Equal("B2", read.Name);
            Assert.Equal(0.3, read.Width);
            Assert.True(objects.ValidateObject(read));
            // A beam whose parent does not exist is reported as not valid.
            Assert.False(objects.ValidateObject(new Beam { Parent = Guid.NewGuid() }));

            // The callback forms.
            var got = new TaskCompletionSource<DtObject>();
            // Each TaskCompletionSource turns a callback into a task the test can await, with
            // SetResult running inside the callback.
            objects.GetObjectAsync(beam.Id, (e, o) => got.SetResult(o));
            Assert.Equal("B2", (await got.Task).Name);
            var posted = new TaskCompletionSource<DtObject>();
            objects.PostObjectAsync(new Column { Id = Guid.NewGuid(), Parent = project }, (e, o) => posted.SetResult(o));
            Assert.IsType<Column>(await posted.Task);
            var status = new TaskCompletionSource<HttpStatusCode>();
            objects.AlterObjectAsync(new Beam { Id = beam.Id, Height = 0.5 }, false, (e, s, tag) => status.SetResult(s));
            Assert.Equal(HttpStatusCode.OK, await status.Task);
            var failed = new TaskCompletionSource<HttpStatusCode>();
            // For an unknown id, the callback receives NotFound as its status.
            objects.AlterObjectAsync(new Beam { Id = Guid.NewGuid() }, false, (e, s, tag) => failed.SetResult(s));
            Assert.Equal(HttpStatusCode.NotFound, await failed.Task);

            Assert.Equal(HttpStatusCode.OK, objects.DeleteChildObjects(beam.Id));
            // After the children are deleted, the tree reports Children as null rather than an
            // empty list, and the beam itself remains until DeleteObject.
            Assert.Null(objects.GetObjectTree(beam.Id).Children);
            Assert.False(objects.ObjectExists(column.Id));
            Assert.True(objects.DeleteObject(beam.Id));
            Assert.Null(objects.GetObject(beam.Id));
            Assert.False(objects.DeleteObject(beam.Id));
        }

        [Fact]
        public void GeometryAndTemplates()
        {
            var core = _server.SignIn();
            var objects = core.DtObjects;
            var beam = new Beam { Id = Guid.NewGuid(), Parent = _server.NewProject() };
            // The 300 coordinates make 100 vertices of three values each. The nine face entries
            // make two faces: 3 followed by 0, 1, 2, and 4 followed by 3, 4, 5, 6.
            beam.Mesh = new DbGeometry { Vertices = Enumerable.Range(0, 300).Select(i => (double)i).ToList(), Faces = new List<uint> { 3, 0, 1, 2, 4, 3, 4, 5, 6 } };
            objects.PostObject(beam);

            // All three geometry calls return the same counts and the one beam.
            foreach (var model in new[] { objects.GetObjectGeometry(beam.Id), objects.GetObjectGeometryAsThreeJs(beam.Id), objects.GetObjectGeometryAsThreeJsMesh(beam.Id) })
            {
                Assert.Equal(2, model.FaceCount);
                Assert.Equal(100, model.VerticesCount);
                Assert.IsType<Beam>(Assert.Single(model.Objects));
            }
            // The beam has no geometry in the steel discipline, so the count is 0.
            Assert.Equal(0, objects.GetLayerObjectGeometry(beam.Id, DbLayerHandler.GetDiscipline(DbLayer.SteelModel)).ElementCount);
            var page = objects.GetPagedMeshblob(beam.Id, null, 0, 10);
            Assert.Equal(1, page.TotalCount);
            Assert.Equal(beam.Id, Assert.Single(page.Items).Id);

            var glb = objects.GetGlbGeometry(beam.Id);
            // Chunk 0 also returns the chunk count through total. The loop then fetches chunks 1
            // to total minus 1 and appends them in order.
            var chunks = new List<byte>(objects.GetChunkGlbGeometry(beam.Id, 0, out var total));
            for (var i = 1; i < total; i++) chunks.AddRange(objects.GetChunkGlbGeometry(beam.Id, i, out _));
            // Requiring total above 1 makes sure the geometry really was split, so the comparison
            // actually tests the joining.
            Assert.True(total > 1);
            Assert.Equal(glb, chunks.ToArray());

            // The ETag of the last download: unchanged geometry is not sent again.
            var response = core.Connection.ClientConnection.GetHttpClient().GetAsync($"{_server.Address}/v2/meier-bau/objects/{beam.Id}/geometry/glb").Result;
            var etag = response.Headers.ETag.Tag;
            // With the current ETag nothing is sent again, so the result is null. After the mesh
            // changes, the same tag no longer matches and new bytes come back.
            Assert.Null(objects.GetGlbGeometry(beam.Id, etag: etag));
            beam.Mesh = new DbGeometry { Vertices = new List<double> { 0, 0, 0 } };
            objects.PutObject(beam);
            Assert.NotEqual(glb, objects.GetGlbGeometry(beam.Id, etag: etag));

            // Create returns the template's id, which Get takes below; the geometry is passed as a
            // JSON token of an empty DbGeometry.
            var template = core.GeometryTemplate.Create(new DtoTemplateArticle { Name = "Anchor", Geometry = Newtonsoft.Json.Linq.JToken.FromObject(new DbGeometry()) });
            Assert.Equal("Anchor", core.GeometryTemplate.Get(template).Name);
            Assert.Null(core.GeometryTemplate.Get(Guid.NewGuid()));
        }

        [Fact]
        public void ElementTypesPropertySetsAndAttributes()
        {
            var objects = _server.SignIn().DtObjects;
            var project = _server.NewProject();
            var store = _server.Server.State.Store;
            // The element type has no parent, and its property set is stored under the type's id.
            var type = store.Create("meier-bau", "elementtypes", null, new JsonObject { ["name"] = "Beam type HEA" });
            store.Create("meier-bau", "propertysets", type.Id, new JsonObject { ["name"] = "Fire" });

            Assert.Contains(objects.GetElementTypes(), t => t.Id == type.Id);
            var attribute = Guid.NewGuid();
            // TypeElement ties the beam to the type, which is what GetElementsByTypeId looks up.
            var beam = new Beam { Id = Guid.NewGuid(), Parent = project, Name = "B1", TypeElement = type.Id };
            beam.AddProperty(attribute, 30.0);
            objects.PostObject(beam);
            Assert.Equal(beam.Id, Assert.Single(objects.GetElementsByTypeId(project, type.Id)).Id);

            Assert.Equal("Fire", Assert.Single(objects.GetPropertySets(type.Id)).Name);
            // A tag that differs from the server's is reported as not up to date. The current tag,
            // read from the ETag header of a raw request, is reported as up to date.
            Assert.False(objects.IsPropertySetUpdtodate("\"old\"", type.Id));
            var tag = _server.SignIn().Connection.ClientConnection.GetHttpClient().GetAsync($"{_server.Address}/v2/meier-bau/elementtypes/{type.Id}/propertysets").Result.Headers.ETag.Tag;
            Assert.True(objects.IsPropertySetUpdtodate(tag, type.Id));

            // Value is an object, so it is converted before the comparison.
            Assert.Equal(30.0, Convert.ToDouble(objects.GetAttribute(beam.Id, attribute).Value));
            Assert.Null(objects.GetAttribute(beam.Id, Guid.NewGuid()));
            Assert.Equal(30.0, objects.GetTAttributeValues<double>(project, attribute)[beam.Id]);
            // New values are given per object id; a dictionary holding only an unknown id gives
            // NotFound.
            Assert.Equal(HttpStatusCode.OK, objects.UpdateAttributeValues(project, attribute, new Dictionary<Guid, object> { [beam.Id] = 90.0 }));
            Assert.Equal(90.0, Convert.ToDouble(objects.GetAttributeValues(project, attribute)[beam.Id]));
            Assert.Equal(HttpStatusCode.NotFound, objects.UpdateAttributeValues(project, attribute, new Dictionary<Guid, object> { [Guid.NewGuid()] = 1 }));
        }

        [Fact]
        public void LocksAndConnections()
        {
            var anna = _server.SignIn();
            var ben = _server.SignIn("ben@example.com", "ben-secret");
            var project = _server.NewProject();
            var beam = BeamWithColumn(project, out var column);
            anna.DtObjects.PostObject(beam);

            // With these arguments the lock covers both the beam and its column, as the object
            // list checks.
            Assert.Equal(HttpStatusCode.OK, anna.DtObjects.Lock(beam.Id, true, false));
            var locks = Assert.Single(anna.DtObjects.GetLocks(beam.Id));
            Assert.Equal(ServerFixture.Anna, locks.User.Id);
            Assert.Equal(new[] { beam.Id, column.Id }.OrderBy(g => g), locks.Objects.OrderBy(g => g));
            // The second user cannot lock the column while the first user's lock covers it, and
            // gets Conflict.
            Assert.Equal(HttpStatusCode.Conflict, ben.DtObjects.Lock(column.Id, false, false));
            // Removing another user's lock is Forbidden when the last argument is false and
            // succeeds when it is true.
            Assert.Equal(HttpStatusCode.Forbidden, ben.DtObjects.DeleteLock(beam.Id, true, false));
            Assert.Equal(HttpStatusCode.OK, ben.DtObjects.DeleteLock(beam.Id, true, true));
            Assert.Empty(anna.DtObjects.GetLocks(beam.Id));

            var connections = anna.DtoConnection;
            // Objects is filled by a collection initializer, which adds to the list the DTO
            // already holds instead of replacing it.
            Assert.NotNull(connections.CreateConnection(project, new DtoConnections { Id = beam.Id, Objects = { column.Id } }));
            Assert.Equal(column.Id, Assert.Single(connections.GetConnections(beam.Id).Objects));
            // Putting the connection with no objects empties its list but keeps the record until
            // DeleteConnections.
            Assert.Equal(HttpStatusCode.OK, connections.PutConnections(new DtoConnections { Id = beam.Id }));
            Assert.Empty(connections.GetConnections(beam.Id).Objects);
            Assert.True(connections.DeleteConnections(beam.Id));
            Assert.Null(connections.GetConnections(beam.Id));
            Assert.False(connections.DeleteConnections(beam.Id));
        }

        [Fact]
        public void TopologyCacheIdsAndExports()
        {
            var core = _server.SignIn();
            var project = _server.NewProject();
            var beam = BeamWithColumn(project, out var column);
            var dormerioId = Guid.NewGuid();
            // The id is stored as property DormerioId in group Element and read back by
            // GetDormerioId.
            beam.AddProperty("Element", "DormerioId", dormerioId);
            beam.IfcGloballyUniqueId = "2O2Fr$t4X7Zf8NOew3FLOH";
            core.DtObjects.PostObject(beam);

            Assert.Equal(column.Id, Assert.Single(core.Objects.GetTopology(beam.Id).Children).Id);
            // With the flag set to true, the topology comes back without children.
            Assert.Null(core.Objects.GetTopology(beam.Id, true).Children);
            Assert.Equal(dormerioId, core.Objects.GetDormerioId(beam.Id));
            Assert.Equal("2O2Fr$t4X7Zf8NOew3FLOH", core.Objects.GetIfcId(beam.Id));
            // An object without an IFC id gives an empty string, not null.
            Assert.Equal("", core.Objects.GetIfcId(column.Id));

            // Cache entries are keyed by object and name, and an unknown name reads as null.
            Assert.Equal(HttpStatusCode.OK, core.Objects.PostCache(beam.Id, "view", new DtoProjectOffset { OffsetX = 5 }));
            Assert.Equal(5, core.Objects.GetCache<DtoProjectOffset>(beam.Id, "view").OffsetX);
            Assert.Null(core.Objects.GetCache<DtoProjectOffset>(beam.Id, "other"));

            // CreateSelection returns the selection's id, which the export calls below take.
            var selection = core.Objects.CreateSelection(project, new List<Guid> { column.Id });
            Assert.Equal(new[] { column.Id }, core.Objects.GetExportSelection(selection).Elements);
            Assert.Contains(core.Objects.GetExportSelections(project), s => s.Id == selection);
            Assert.Equal(new[] { column.Id }, core.Objects.GetExportedObjects(selection));
            Assert.Equal(selection, core.Objects.GetExportObject(selection).SelectionId);
            Assert.True(core.Objects.DeleteSelection(selection));
            Assert.Null(core.Objects.GetExportSelection(selection));

            // A single-use selection is gone once its objects have been read, so the lookup after
            // that returns null.
            var byType = core.Objects.CreateSelection(project, new DtoFilterSelection { Filters = { ["type"] = "Beam" } }, singleUse: true);
            Assert.Equal(new[] { beam.Id }, core.Objects.GetExportedObjects(byType));
            Assert.Null(core.Objects.GetExportSelection(byType));
            Assert.Equal(Guid.Empty, core.Objects.CreateSelection(project, new[] { beam.Id }));
        }
    }
}
