/*
 * Kinds of IFC import message, where error, warning and info kinds share one range and are not
 * grouped by value.
 */
namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// IfcImportInfoType
	/// </summary>
    public enum IfcImportInfoType
    {
        importError_Undefined = 0,
        importError_LineParsing = 1,
        importError_MissingGeometry = 2,
        importError_CSCGeometry = 3,
        importWarning_Undefined = 4,
        importInfo_General = 5,
        importError_ReferenceDeclaredTwice = 6,
    };
}
