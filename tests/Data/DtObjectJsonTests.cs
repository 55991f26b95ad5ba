using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.Geometry;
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

            var obj = JsonConvert.DeserializeObject<DtObject>(json);

            var beam = Assert.IsType<Beam>(obj);
            Assert.Equal(id, beam.Id);
            Assert.Equal(parent, beam.Parent);
            Assert.Equal("B1", beam.Name);
            Assert.Equal(4.5, beam.Length);
            Assert.Equal(3, beam.GetIntProperty("Quantity", "Count"));
            Assert.Equal(4.5, Convert.ToDouble(beam.GetProperty("Quantity.Length")));
            Assert.IsType<Column>(Assert.Single(beam.Children));
            Assert.Equal(DbLayer.BuildingModel, beam.GetDiscipline());

            var back = JObject.Parse(JsonConvert.SerializeObject(beam));
            Assert.Equal("Beam", (string)back["type"]);
            Assert.Equal(DbLayerHandler.GetDiscipline(DbLayer.BuildingModel), (Guid)back["layerid"]);
            Assert.Equal(beam.Elementtyp, (Guid)back["elementtyp"]);
        }

        [Fact]
        public void ValuesReadFromJsonTakeNewTypedValues()
        {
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
            beam.Mesh = new DbGeometry { Color = 7, Vertices = { 1, 2, 3 } };

            Assert.Equal(6, beam.Nr);
            Assert.Equal(7u, beam.Mesh.Color);
            var back = JObject.Parse(JsonConvert.SerializeObject(beam))["attributes"];
            Assert.Equal(6, (int)back["element"]["nr"]);
            Assert.Equal(7, (int)back["geometry"]["mesh"]["Color"]);
            Assert.Single(((JObject)back["geometry"]).Properties());
            // A typed value still refuses another type.
            Assert.Throws<ArgumentOutOfRangeException>(() => beam.AddProperty("Geometry", "Mesh", "text", true));
        }

        [Fact]
        public void ElementTypeKeyAndUnknownTypesChooseTheClass()
        {
            var byKey = JsonConvert.DeserializeObject<DtObject>(new JObject { ["elementtyp"] = DbObjectList.GetKey(typeof(Column)) }.ToString());
            Assert.IsType<Column>(byKey);

            var unknown = JsonConvert.DeserializeObject<DtObject>("{\"type\":\"NoSuchType\"}");
            Assert.IsType<AbstractProperty>(unknown);

            var old = JsonConvert.DeserializeObject<DtObject>("{\"type\":\"WallLayer\"}");
            Assert.IsType<MaterialLayer>(old);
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

            var clash = (DtObject)DbObjectList.Create(new Guid("B80C6ABC-ED7E-4F7B-87BA-21194F56414C"));
            Assert.Equal("Clash_MEP", clash.Type);
            Assert.Equal(DbObjectType.ClashFilter, clash.ObjectType());
        }
    }
}
