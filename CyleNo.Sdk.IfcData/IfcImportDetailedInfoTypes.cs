/*
 * Numbers detailed IFC import messages as info, error and warning codes in one consecutive range,
 * 0 through 28.
 */
namespace CyleNo.Sdk.IfcData
{
    /// <summary>
	/// IfcImportDetailedInfoTypes
	/// </summary>
    public enum IfcImportDetailedInfoTypes   
    {
        info_000 = 0,
        info_001 = 1,
        info_002 = 2,
        info_003 = 3,
        info_004 = 4,
        info_005 = 5,
        info_006 = 6,
        info_007 = 7,
        info_008 = 8,
        info_009 = 9,
        info_010 = 10,
        info_011 = 11,
        /// <summary>
        /// The name suffix stops matching the value here: info_014 is 12, because info_012,
        /// info_013 and info_015 are not defined.
        /// </summary>
        info_014 = 12,
        info_016 = 13,
        info_017 = 14,
        info_018 = 15,
        info_019 = 16,
        error_000 = 17,
        error_001 = 18,
        error_002 = 19,
        error_003 = 20,
        error_004 = 21,
        error_005 = 22,
        error_006 = 23,
        error_007 = 24,
        error_008 = 25,
        error_009 = 26,
        error_010 = 27,
        warning_000 = 28,
    } ;
}
