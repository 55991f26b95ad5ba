/*
 * Core enums and two interfaces for database objects. DbObjectType gives every object kind a fixed
 * number, and several kinds also carry a GuidTypeDescription attribute; LicenseEnum,
 * MembershipStatus and TeamRole number licences and team membership. IDbSerialize pairs one Write
 * with one ref Read for each of five value types, and IJoinSplit lets a type Join or Split a
 * DtObject and name its table.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// All values are explicit, so reordering members keeps their numbers; Unknown at 0 is what an
    /// unset field holds.
    /// </summary>
    public enum DbObjectType
    {
        Unknown = 0,
        [GuidTypeDescription("A6BED519-5606-49BE-98C3-BF5E0B0B49D0")]
        GeneralTypes = 1, // Allgemeine Typen, Formate, Materialeigenschaften 
        [GuidTypeDescription("8D27AE6D-3C9A-4201-8A4D-BF0225861788")]
        Project = 2,
        [GuidTypeDescription("4BA2F80C-A4D7-4D21-9FED-517F15467F24")]
        Element = 3,
        Slide = 4,
        Structure = 5,
        StructureElement = 6,
        Comment =7,
        [GuidTypeDescription("5f18a295-ab3c-4c0f-a4d3-59206f9ff98f")]
        Issue = 8,
        Hyperlink = 9,
        [GuidTypeDescription("DF642809-5459-4404-92E3-00212BF9A883")]
        Attachment = 10,
        [GuidTypeDescription("D55BAF95-10FE-456E-A6DE-13AC32614770")]
        Division = 11,
        Collision = 12,
        ClashFilter = 13,
        Revision = 14,
        Pin = 15,
        Plan = 16,
        [GuidTypeDescription("E1C6B0A6-A1FC-498D-9DEA-7C9856E2B0F4")]
        Material = 17, //Ifc2x3.IfcMaterialM, former DT_Materials
        [GuidTypeDescription("1FFFF7FD-703A-4C70-A5A1-2962581C21D9")]
        User = 18, //Ifc2x3.IfcPersonM
        #region Mesh Graph Structure
        /// <summary>
        /// The region only groups these two members in source; it has no effect on their values.
        /// </summary>
        Node = 19, //Node in Mesh Graph Structure
        Connection = 20, //Connections in the Mesh Graph Structure
        #endregion
        ComplexProperty = 21, //IfcComplexPropertyM
        Catalog = 22, //Supplier Catalog with SchemaId for IfcTypeObjectM, IfcTypeElementM
        TypeElement = 23,  // formerly known as DT_Catalog. To avoid mistakes, we changed the meaning of "Catalog". Now, we have both catalogs and typelements.
        WorkflowTemplate = 24, //IfdWorkflowTemplate
        Workflow = 25, //IfdWorkflow
        WorkFlowTemplateStep = 26,
        WorkFlowStep = 27,
        [GuidTypeDescription("9D67F4FC-B77F-4385-BC4B-B3FD34815B70")]
        Overlay = 28 // Schattierung, abgedeckter Bereich, Tesa, Abdeckfolie

    }

    public interface IDbSerialize
    {
        void Write(Int16 sData);
        void Write(Int32 iData);
        void Write(float fData);
        void Write(Double dData);
        void Write(Guid gData);
        /// <summary>
        /// Read takes its argument by ref, so the result lands in the caller's variable rather than
        /// in a return value.
        /// </summary>
        void Read(ref Int16 sData);
        void Read(ref Int32 iData);
        void Read(ref float fData);
        void Read(ref Double dData);
        void Read(ref Guid dData);
    }

    public interface IJoinSplit
    {
        bool Join(DtObject data);
        bool Split(DtObject data);
        string tableName { get; }
    }

    public enum LicenseEnum : int
    {
        ClashManager =0,
        ExportManager = 1,
        MultiBCFDownloadManager = 2,
        GroupManager = 3,
        ShareModelManager = 4,
        RevisionManager = 5,
        PropertyManager = 6,
        ProjectTopologyManager = 7,
        ScheduleSimulationManager = 8
    }

    public enum MembershipStatus
    {
        Passive = 0,
        Active = 1
    }
    
    /// <summary>
    /// Guest is 3, numerically above Owner at 2, so a test such as role &gt;= TeamRole.Admin is
    /// true for Admin, Owner and Guest alike.
    /// </summary>
    public enum TeamRole
    {
        Member = 0,
        Admin = 1,
        Owner = 2,
        Guest = 3
    }
}
