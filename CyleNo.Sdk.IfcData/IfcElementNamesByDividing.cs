namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// IfcElementNamesByDividing
	/// </summary>
    public enum IfcElementNamesByDividing 
    {
        /// <summary>
        /// undefined
        /// </summary>
        DivideIfcElName_undefined = 0,
        /// <summary>
        /// IfcCartesianPoint
        /// </summary>
        DivideIfcElName_IfcCartesianPoint = 1,
        /// <summary>
        /// IfcDirection
        /// </summary>
        DivideIfcElName_IfcDirection = 2,
        /// <summary>
        /// IfcLocalPlacement
        /// </summary>
        DivideIfcElName_IfcLocalPlacement = 3,
        /// <summary>
        /// IfcAxis1Placement
        /// </summary>
        DivideIfcElName_IfcAxis1Placement = 4,
        /// <summary>
        /// IfcAxis2Placement3D
        /// </summary>
        DivideIfcElName_IfcAxis2Placement3D = 5,
        /// <summary>
        /// IfcAxis2Placement2D
        /// </summary>
        DivideIfcElName_IfcAxis2Placement2D = 6,
        /// <summary>
        /// IfcPolyLoop
        /// </summary>
        DivideIfcElName_IfcPolyLoop = 7,
        /// <summary>
        /// IfcPolyline
        /// </summary>
        DivideIfcElName_IfcPolyline = 8,
        /// <summary>
        /// IfcFace
        /// </summary>
        DivideIfcElName_IfcFace = 9,
        /// <summary>
        /// IfcFaceBound
        /// </summary>
        DivideIfcElName_IfcFaceBound = 10,
        /// <summary>
        /// IfcFaceOuterBound
        /// </summary>
        DivideIfcElName_IfcFaceOuterBound = 11,
        /// <summary>
        /// IfcPresentationStyleAssignment
        /// </summary>
        DivideIfcElName_IfcPresentationStyleAssignment = 12,
        /// <summary>
        /// IfcSurfaceStyle
        /// </summary>
        DivideIfcElName_IfcSurfaceStyle = 13,
        /// <summary>
        /// IfcSurfaceStyleRendering
        /// </summary>
        DivideIfcElName_IfcSurfaceStyleRendering = 14,
        /// <summary>
        /// IfcColourRgb
        /// </summary>
        DivideIfcElName_IfcColourRgb = 15
    };
}
