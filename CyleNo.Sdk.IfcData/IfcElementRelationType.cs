namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// IfcElementRelationType
	/// </summary>
    public enum IfcElementRelationType 
    {
        /// <summary>
        /// undefined
        /// </summary>
        IfcRelType_undefined = 0,
        /// <summary>
        /// IfcRelContainedInSpatialStructure
        /// </summary>
        IfcRelType_ContainedInSpatialStructure = 1,
        /// <summary>
        /// IfcRelAggregates
        /// </summary>
        IfcRelType_Aggregates = 2,
        /// <summary>
        /// IfcRelCoversBldgElements
        /// </summary>
        IfcRelType_CoversBldgElements = 3,
        /// <summary>
        /// IfcRelDefinesByProperties
        /// </summary>
        IfcRelType_DefinesByProperties = 4,
        /// <summary>
        /// IfcRelAssociatesMaterial
        /// </summary>
        IfcRelType_AssociatesMaterial = 5,
        /// <summary>
        /// IfcRelVoidsElement
        /// </summary>
        IfcRelType_VoidsElement = 6,
        /// <summary>
        /// IfcRelFillsElement
        /// </summary>
        IfcRelType_FillsElement = 7,
        /// <summary>
        /// IfcRelProjectsElement
        /// </summary>
        IfcRelType_ProjectsElement = 8,
        /// <summary>
        /// IfcRelAssignsToGroup
        /// </summary>
        IfcRelType_RelAssignsToGroup = 9,
        /// <summary>
        /// IfcRelDefinesByType
        /// </summary>
        IfcRelType_DefinesByType = 10,
        /// <summary>
        /// IfcRelNests
        /// </summary>
        IfcRelType_Nests = 11,
        /// <summary>
        /// IfcRelDeclares
        /// </summary>
        IfcRelType_Declares = 12,
        /// <summary>
        /// IfcRelAssociatesClassification
        /// </summary>
        IfcRelType_AssociatesClassification = 13,
        /// <summary>
        /// IfcRelConnectsStructuralMember
        /// </summary>
        IfcRelType_ConnectsStructuralMember = 14,
        /// <summary>
        /// IfcRelConnectsStructuralActivity
        /// </summary>
        IfcRelType_ConnectsStructuralActivity = 15,
        /// <summary>
        /// IfcRelConnectsWithEccentricity
        /// </summary>
        IfcRelType_ConnectsWithEccentricity = 16,
        /// <summary>
        /// IfcRelConnectsPortToElement
        /// </summary>
        IfcRelType_ConnectsPortToElement = 17,
        /// <summary>
        /// IfcRelConnectsPorts
        /// </summary>
        IfcRelType_ConnectsPorts = 18,
        /// <summary>
        /// IfcStyledItem
        /// </summary>
        IfcRelType_StyledItem = 19,
        /// <summary>
        /// IfcRelConnectsStructuralPointConnection
        /// </summary>
        IfcRelType_StructuralPointConnection = 20,
        /// <summary>
        /// IfcRelConnectsStructuralCurveConnection
        /// </summary>
        IfcRelType_StructuralCurveConnection = 21,
        /// <summary>
        /// IfcRelConnectsStructuralSurfaceConnection
        /// </summary>
        IfcRelType_StructuralSurfaceConnection = 22,
        /// <summary>
        /// IfcMaterialDefinitionRepresentation
        /// </summary>
        IfcRelType_MaterialDefinitionRepresentation = 23,
        /// <summary>
        /// IfcRelSpaceBoundary
        /// </summary>
        IfcRelType_SpaceBoundary = 24,
    };
}
