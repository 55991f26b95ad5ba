/*
 * Checks that JSON read through the base type DtObject picks its concrete class from "type" or
 * "elementtyp", maps the nested "attributes" groups onto typed properties and writes the type,
 * layer and element type key back out. It also checks a few DTOs, a view box and the object
 * registry. Each test builds its own JSON with Newtonsoft JObject, goes through JsonConvert and
 * then asserts on the object and on the JSON written back from it.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.DbCore.Connection;
using CyleNo.Sdk.Data.DbCore.Space;
using CyleNo.Sdk.Data.DbCore.Structure;
using CyleNo.Sdk.Data.Geometry;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Data.UserAdministration;
using Dormebex.NUtilLibrary;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyleNo.Tests.Data
{
    public class DtObjectJsonTests
    {
        [Fact]
        public void RegisteredTypeRoundTripsThroughTheConverter()
        {
            var id = Guid.NewGuid();
            var parent = Guid.NewGuid();
            // Attributes nest as group, then name, then value, with lowercase keys, while the
            // asserts read "Quantity"/"Count" and "Quantity.Length", so they expect lookup to
            // ignore case and to accept a dotted path.
            var json = new JObject
            {
                ["type"] = "Beam",
                ["id"] = id,
                ["parent"] = parent,
                ["layerid"] = Guid.NewGuid(),
                ["attributes"] = new JObject
                {
                    ["quantity"] = new JObject { ["length"] = 4.5, ["count"] = 3 },
                    ["general"] = new JObject { ["name"] = "B1" }
                },
                ["children"] = new JArray(new JObject { ["type"] = "Column", ["id"] = Guid.NewGuid() })
            }.ToString();

            // Asked for the base type, the converter has to give back a Beam because of "type";
            // Assert.IsType then hands out the typed object.
            var obj = JsonConvert.DeserializeObject<DtObject>(json);

            var beam = Assert.IsType<Beam>(obj);
            Assert.Equal(id, beam.Id);
            Assert.Equal(parent, beam.Parent);
            Assert.Equal("B1", beam.Name);
            Assert.Equal(4.5, beam.Length);
            Assert.Equal(3, beam.GetIntProperty("Quantity", "Count"));
            Assert.Equal(4.5, Convert.ToDouble(beam.GetProperty("Quantity.Length")));
            // The nested child is read through the same type choice, so its "Column" type gives a
            // Column.
            Assert.IsType<Column>(Assert.Single(beam.Children));
            Assert.Equal(DbLayer.BuildingModel, beam.GetDiscipline());

            var back = JObject.Parse(JsonConvert.SerializeObject(beam));
            Assert.Equal("Beam", (string)back["type"]);
            Assert.Equal(DbLayerHandler.GetDiscipline(DbLayer.BuildingModel), (Guid)back["layerid"]);
            // The input had no "elementtyp", so the written key can only come from the class.
            Assert.Equal(beam.Elementtyp, (Guid)back["elementtyp"]);
        }

        [Fact]
        public void ValuesReadFromJsonTakeNewTypedValues()
        {
            // The JSON holds nr 5 and a mesh with lowercase keys, and the setters below replace
            // both.
            var json = new JObject
            {
                ["type"] = "Beam",
                ["id"] = Guid.NewGuid(),
                ["attributes"] = new JObject
                {
                    ["element"] = new JObject { ["nr"] = 5 },
                    ["geometry"] = new JObject { ["mesh"] = new JObject { ["color"] = 1, ["vertices"] = new JArray(0.0, 0.0, 0.0), ["faces"] = new JArray() } }
                }
            }.ToString();
            var beam = (Beam)JsonConvert.DeserializeObject<DtObject>(json);

            beam.Nr = 6;
            // The collection initializer adds three values to the Vertices list of the new
            // DbGeometry.
            beam.Mesh = new DbGeometry { Color = 7, Vertices = { 1, 2, 3 } };

            Assert.Equal(6, beam.Nr);
            Assert.Equal(7u, beam.Mesh.Color);
            var back = JObject.Parse(JsonConvert.SerializeObject(beam))["attributes"];
            Assert.Equal(6, (int)back["element"]["nr"]);
            // The key is written as "Color", the DbGeometry property name, although it was read as
            // "color".
            Assert.Equal(7, (int)back["geometry"]["mesh"]["Color"]);
            // Exactly one property under "geometry" shows that the new mesh replaced the old one
            // and was not stored beside it under another casing.
            Assert.Single(((JObject)back["geometry"]).Properties());
            // A typed value still refuses another type.
            Assert.Throws<ArgumentOutOfRangeException>(() => beam.AddProperty("Geometry", "Mesh", "text", true));

            // A date set again replaces the stored one.
            var project = new Project { Created = new DateTime(2026, 1, 5) };
            project.Created = new DateTime(2026, 2, 5);
            Assert.Equal(2, project.Created.Value.Month);
            // Assigning the related objects keeps the relating group.
            var group = Guid.NewGuid();
            var assignment = new RelAssignsToGroup { RelatingGroup = group, RelatedObjects = new List<Guid> { beam.Id } };
            Assert.Equal(group, assignment.RelatingGroup);
            Assert.Equal(new[] { beam.Id }, assignment.RelatedObjects);
        }

        [Fact]
        public void ElementTypeKeyAndUnknownTypesChooseTheClass()
        {
            // The JSON has no "type", only the registry key of Column, and that key alone chooses
            // the class.
            var byKey = JsonConvert.DeserializeObject<DtObject>(new JObject { ["elementtyp"] = DbObjectList.GetKey(typeof(Column)) }.ToString());
            Assert.IsType<Column>(byKey);

            // An unknown type name falls back to AbstractProperty instead of failing.
            var unknown = JsonConvert.DeserializeObject<DtObject>("{\"type\":\"NoSuchType\"}");
            Assert.IsType<AbstractProperty>(unknown);

            // "WallLayer" has no class of that name and is still mapped to MaterialLayer.
            var old = JsonConvert.DeserializeObject<DtObject>("{\"type\":\"WallLayer\"}");
            Assert.IsType<MaterialLayer>(old);

            // A RoomModel is written with its own key, not with that of its subclass Room.
            Assert.Equal(DbObjectList.GetKey(typeof(RoomModel)), (Guid)JObject.Parse(JsonConvert.SerializeObject(new RoomModel()))["elementtyp"]);
        }

        [Fact]
        public void DtosReadAndWriteTheirJson()
        {
            // The snake_case "topic_actions" fills TopicActions, and the order of its values is
            // kept.
            var topic = JsonConvert.DeserializeObject<DtoBcfApiMarkupTopicGet>("{\"authorization\":{\"topic_actions\":[\"update\",\"updateBimSnippet\"]}}");
            Assert.Equal(new[] { "update", "updateBimSnippet" }, topic.Authorization.TopicActions);

            // The display name, made from the owner, does not replace the team's name.
            var team = JsonConvert.DeserializeObject<DtoTeam>("{\"name\":\"Meier Bau\",\"displayname\":\"Meier GmbH, Anna Meier (anna@example.com)\"}");
            Assert.Equal("Meier Bau", team.Name);

            // A client session without a team yet is written too.
            Assert.Equal(Guid.Empty, (Guid)JObject.Parse(JsonConvert.SerializeObject(new DtoUserClient()))["currentTeamId"]);

            // A model's view box gives back the corners it was made from.
            var box = new ThreeJsViewBox();
            // The corners are passed already ordered, so this checks that they come back unchanged
            // through the ref parameters, not that they get sorted.
            box.Assign(new CElementPoint(0, 2, 1), new CElementPoint(4, 6, 3));
            CElementPoint min = new CElementPoint(), max = new CElementPoint();
            box.GetMinMax(ref min, ref max);
            Assert.Equal((0.0, 2.0, 1.0), (min.X, min.Y, min.Z));
            Assert.Equal((4.0, 6.0, 3.0), (max.X, max.Y, max.Z));
        }

        [Fact]
        public void RegistryHoldsGeneratedIfcAndClashTypes()
        {
            // IfcSlab has no class of its own: the registry builds one with the element type id.
            var slab = DbObjectList.Create("Slab");
            Assert.IsAssignableFrom<RootElement>(slab);
            var dto = (DtObject)slab;
            Assert.Equal(Dormebex.Talrinix.Logistics.DbCore.ElementTypes.Architecture.Slab, dto.Elementtyp);
            Assert.Equal(DbLayer.BuildingModel, dto.GetDiscipline());

            // The test expects this registry key to build an object whose Type is "Clash_MEP" and
            // whose ObjectType is ClashFilter.
            var clash = (DtObject)DbObjectList.Create(new Guid("B80C6ABC-ED7E-4F7B-87BA-21194F56414C"));
            Assert.Equal("Clash_MEP", clash.Type);
            Assert.Equal(DbObjectType.ClashFilter, clash.ObjectType());
        }
    }
}
