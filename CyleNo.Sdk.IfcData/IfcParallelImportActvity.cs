/*
 * States of a parallel IFC import, where 0 means inactive and each other value names a preparing
 * or import step.
 */
namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// IfcParallelImportActvity
    /// </summary>
    public enum IfcParallelImportActvity 
    {
        ParallelImport_inactive = 0,
        ParallelImport_PartialIfcFilePreparing = 1,
        ParallelImport_PartialIfcFileImport = 2,
        ParallelImport_GeometryByPartialIfcFilePreparing = 3
    }
}
