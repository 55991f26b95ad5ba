namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// DivideIfcFileType
    /// </summary>
    public enum DivideIfcFileType 
    {
        /// <summary>
        /// undefined
        /// </summary>
        DivideIfcType_undefined = 0,
        /// <summary>
        /// general Ifc data
        /// </summary>
        DivideIfcType_General = 1,
        /// <summary>
        /// Ifc properties
        /// </summary>
        DivideIfcType_Properties = 2,
        /// <summary>
        /// IfcCartesianPoint
        /// </summary>
        DivideIfcType_CartesianPoint = 3,
        /// <summary>
        /// Ifc direction
        /// </summary>
        DivideIfcType_Direction = 4,
        /// <summary>
        /// IfcLocalPlacement
        /// </summary>
        DivideIfcType_Placement = 5,
        /// <summary>
        /// IfcPresentationStyleAssignment &amp; IfcSurfaceStyle*
        /// </summary>
        DivideIfcType_Styles = 6,
        /// <summary>
        /// IfcMaterial
        /// </summary>
        DivideIfcType_Material = 7,
        /// <summary>
        /// Ifc polyline
        /// </summary>
        DivideIfcType_Polylines = 8,
        /// <summary>
        /// Ifc faces
        /// </summary>
        DivideIfcType_Faces = 9
    };
}
