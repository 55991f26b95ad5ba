/*
 * Pins down static lookups of the IFC data: DbLayerHandler's mapping between DbLayer values,
 * discipline Guids and hierarchy ids, and the helpers that map IFC class names to layers, to
 * alternative names, to file types for dividing and to relation index lists. Unknown input is
 * expected to give a default value, not an exception.
 */
using System;
using CyleNo.Sdk.IfcData;
using Xunit;

namespace CyleNo.Tests.Data
{
    public class LayerAndIfcDataTests
    {
        [Fact]
        public void DbLayerHandlerMapsLayersDisciplinesAndHierarchyIds()
        {
            var steel = new Guid("D625CE34-B38C-4c97-B663-3E4F26E301C8");
            Assert.Equal(steel, DbLayerHandler.GetDiscipline(DbLayer.SteelModel));
            Assert.Equal(DbLayer.SteelModel, DbLayerHandler.GetLayer(steel));
            // The hierarchy id comes back as a string, and the same Guid maps back to SteelModel
            // on the line above.
            Assert.Equal("0x9C", DbLayerHandler.GetHierrarchyId(steel));
            // A layer declared without a hierarchy id, and a Guid that is no layer.
            Assert.Null(DbLayerHandler.GetHierrarchyId(DbLayerHandler.GetDiscipline(DbLayer.IssueModel)));
            Assert.Equal(DbLayer.Unknown, DbLayerHandler.GetLayer(Guid.NewGuid()));
            // An enum value outside the declared ones gives Guid.Empty.
            Assert.Equal(Guid.Empty, DbLayerHandler.GetDiscipline((DbLayer)12345));

            Assert.True(DbLayerHandler.IsStructuralAnalysisDomain(DbLayer.StructuralAnalysisLoadModel));
            Assert.False(DbLayerHandler.IsStructuralAnalysisDomain(DbLayer.StructuralModel));
            Assert.True(DbLayerHandler.IsInternal(DbLayer.CollisionModel));
            Assert.False(DbLayerHandler.IsInternal(DbLayer.BuildingModel));
        }

        /// <summary>
        /// The rows expect the name lookup to ignore case ("ifcspace") and to give DbLayer.Unknown
        /// for a name it does not know.
        /// </summary>
        [Theory]
        [InlineData("IfcWall", DbLayer.BuildingModel)]
        [InlineData("ifcspace", DbLayer.RoomModel)]
        [InlineData("IfcPipeSegment", DbLayer.Plumbing)]
        [InlineData("IfcStructuralCurveMember", DbLayer.StructuralAnalysisModel)]
        [InlineData("IfcNoSuchThing", DbLayer.Unknown)]
        public void IfcObjectsFindTheirLayer(string name, DbLayer layer)
        {
            Assert.Equal(layer, IfcGeneralData.HelperFunctions.FindLayerNameForIfcObject(name));
        }

        [Fact]
        public void ImportLookupsOfDividingAndRelations()
        {
            Assert.Equal("IfcDistributionElement", IfcGeneralData.HelperFunctions.FindAlterantiveIfcName("IfcElectricalElement"));
            // A name without an alternative comes back unchanged.
            Assert.Equal("IfcWall", IfcGeneralData.HelperFunctions.FindAlterantiveIfcName("IfcWall"));
            Assert.Equal(DivideIfcFileType.DivideIfcType_General, DataForDividing.FindIfcFileTypeForElement("IfcWall"));
            // An empty name gives the undefined file type.
            Assert.Equal(DivideIfcFileType.DivideIfcType_undefined, DataForDividing.FindIfcFileTypeForElement(""));
            Assert.Equal(IfcElementRelationType.IfcRelType_AssociatesClassification, DataForParallelImport.FindIfcElementRelationTypeForElement("IfcRelAssociatesClassification"));
            Assert.Equal(new[] { 4, 5 }, DataForParallelImport.FindIndexListForRelationElement(IfcElementRelationType.IfcRelType_AssociatesClassification));
            // The undefined relation type gives an empty list, not null.
            Assert.Empty(DataForParallelImport.FindIndexListForRelationElement(IfcElementRelationType.IfcRelType_undefined));
        }
    }
}
