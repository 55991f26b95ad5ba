/*
 * Severity of an IFC import report entry, with 0 meaning undefined.
 */
namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// IfcImportReportType
	/// </summary>
    public enum IfcImportReportType 
    {
        imporReport_Undefined = 0,
        imporReport_Error = 1,
        imporReport_Info = 2,
        imporReport_Warning = 3,
    };
}
