/*
 * Kinds of progress interval for IFC parsing and import; the plain, General and Properties groups
 * each have an Orig and an Optim parsing value and an ImportFileData value.
 */
namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// ProgressIntervalType
	/// </summary>
    public enum ProgressIntervalType
    {
        ProgressType_ParsingUndefined = 0,
        ProgressType_ImportUndefined = 1,

        ProgressType_ParsingOrig = 2,
        ProgressType_ParsingOptim = 3,

        ProgressType_ImportFileData = 4,

        ProgressType_GeneralParsingOrig = 5,
        ProgressType_GeneralParsingOptim = 6,

        ProgressType_GeneralImportFileData = 7,

        ProgressType_PropertiesParsingOrig = 8,
        ProgressType_PropertiesParsingOptim = 9,

        ProgressType_PropertiesImportFileData = 10
    };
}
