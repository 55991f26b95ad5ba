using System;

namespace CyleNo.Sdk.IfcData {
    public enum DbLayer
    {
        /// <summary>
        /// Unknown is zero, so it is the value of any DbLayer field or cast that was never set.
        /// </summary>
        [DescriptionEx("00000000-0000-0000-0000-000000000000", "0x")]
        Unknown = 0
        ,
        /// <summary>
        /// ProjectData
        /// General
        /// Kennung: {A6BED519-5606-49BE-98C3-BF5E0B0B49D0}
        /// ModelID: {00000000002DF8}
        /// </summary>
        [DescriptionEx("A6BED519-5606-49BE-98C3-BF5E0B0B49D0", "0x2DF8")]
        General = -9,
        /// <summary>
        /// BUILDING.DGN - Building Model
        /// STRUCTURE.DGN - Structural Member Model[FreezeLayerToken: BLGP_HIT_MA]
        /// BLSPACE1.DGN - Building Space Model[FreezeLayerToken: BLTR_HIT_MA]
        /// BLSPACE2.DGN - Building Space Model[FreezeLayerToken: BLTR_HIT_MA]
        /// 
        /// Kennung: {0F106AF0-A919-44c5-B211-15BD5EF620B6}, Neu {0F106AF0-A919-44c5-B211-15BD5EF620B6}
        /// ModelID: {0000000000058}, Neu {0000000000058}
        /// </summary>
        [DescriptionEx("0f106af0-a919-44c5-b211-15bd5ef620b6", "0x58")]
        BuildingModel = 1
        ,
        /// <summary>
        /// DOORWINDOW.DGN - Door or Window Model
        /// 
        /// Kennung: {11555F6F-10EC-4180-88B3-699738C079C3}
        /// ModelID: {0000000000084}
        /// </summary>
        [DescriptionEx("11555F6F-10EC-4180-88B3-699738C079C3", "0x84")]
        DoorWindowModel = 4
        ,
        /// <summary>
        /// ROOM.DGN - Room Model
        /// 
        /// Kennung: {09E623D4-1E12-4a77-B358-EA1D0B28E4A7}
        /// ModelID: {00000000C190}
        /// </summary>
        [DescriptionEx("09e623d4-1e12-4a77-b358-ea1d0b28e4a7", "0xC190")]
        RoomModel = 20
        ,
        /// <summary>
        /// FINISH.DGN - Finish Model
        /// 
        /// Kennung: {30114B52-BC05-47C1-80B5-C7D5485D5840}
        /// ModelID: {00000000C3D0}
        /// </summary>
        [DescriptionEx("30114b52-bc05-47c1-80b5-c7d5485d5840", "0xC3D0")]
        FinishModel = 30
        ,
        /// <summary>
        /// CONCRETE.DGN - Concrete Design Model[FreezeLayerToken: KONKR_MA]
        /// 
        /// Kennung: {DD5CC7D0-72FE-46AA-BA62-DCD86729BD2F}
        /// ModelID: {00000000CB10}
        /// </summary>
        [DescriptionEx("dd5cc7d0-72fe-46aa-ba62-dcd86729bd2f", "0xCB10")]
        ConcreteConstructionDesignModel = 40
        ,
        /// <summary>
        /// INSIDE.DGN - Inside Recess Model[FreezeLayerToken: MEPROEM_ALLG_MA]
        /// 
        /// Kennung: {0A98744D-BAF5-4606-AD86-2097A93F188F}
        /// ModelID: {00000000D150}
        /// </summary>
        [DescriptionEx("0A98744D-BAF5-4606-AD86-2097A93F188F", "0xD150")]
        RecessModel = 50
        ,
        /// <summary>
        /// HELP_OBJ.DGN - Help Object Model[FreezeLayerToken: HILFSOBJ_MA]
        /// 
        /// Kennung: {30114B52-BC05-47C1-80B5-C7D5485D5831}
        /// ModelID: {00000000D390}
        /// </summary>
        [DescriptionEx("30114B52-BC05-47C1-80B5-C7D5485D5831", "0xD390")]
        HelpObjectModel = 60
        ,
        /// <summary>
        /// SSTEEL.DGN - Structural Steel Model[FreezeLayerToken: KONSTAHL_MA]
        /// 
        /// Kennung: {D625CE34-B38C-4c97-B663-3E4F26E301C8}
        /// ModelID: {000000000009C}
        /// </summary>
        [DescriptionEx("D625CE34-B38C-4c97-B663-3E4F26E301C8", "0x9C")]
        SteelModel = 7
        ,
        /// <summary>
        /// STIMBER.DGN - Structural Timber Model[FreezeLayerToken: HOLZ_MA]
        /// 
        /// Kennung: {1E36F9F9-5D1F-4bf7-813F-1523B6C2D99E}
        /// ModelID: {0000000000A2}
        /// </summary>
        [DescriptionEx("1E36F9F9-5D1F-4bf7-813F-1523B6C2D99E", "0xA2")]
        TimberModel = 8
        ,
        /// <summary>
        /// PRECAST.DGN - Precast Model[FreezeLayerToken: FERTIGTEIL_MA]
        /// 
        /// Kennung: {9BAF5B93-FCC4-462E-A187-3A8E60E81F65}
        /// ModelID: {0000000000B6}
        /// </summary>
        [DescriptionEx("9BAF5B93-FCC4-462E-A187-3A8E60E81F65", "0xB6")]
        PrecastModel = 13
        ,
        /// <summary>
        /// BRIDGE.DGN - Bridge Model[FreezeLayerToken: BRIDGEMODEL_MA]
        /// 
        /// Kennung: {5D775346-E3B3-4ECE-9469-C5D2DE74B3DB}
        /// ModelID: {0000000000BA}
        /// </summary>
        [DescriptionEx("5D775346-E3B3-4ECE-9469-C5D2DE74B3DB", "0xBA")]
        BridgeModel = 14
        ,
        /// <summary>
        /// CONSTRUCTIONSITE.DGN - Construction Site Model
        /// 
        /// Kennung: {35f37a1e-c724-453d-a994-6381655ba38f}
        /// </summary>
        [DescriptionEx("35f37a1e-c724-453d-a994-6381655ba38f")]
        ConstructionSiteModel = 15
        ,
        /// <summary>
        /// TERRAIN.DGN - Terrain Model
        /// 
        /// Kennung: {615f5cc1-4e82-4a3a-9ac9-27c70eef85dc}
        /// ModelID: {00000000C110}
        /// </summary>
        [DescriptionEx("615f5cc1-4e82-4a3a-9ac9-27c70eef85dc", "0xC110")]
        TerrainModel = 16
        ,
        /// <summary>
        /// Allgemeine Komponenten[FreezeLayerToken: MEP_ALLG_MA]
        /// MEP_ALLG.DGN - Common Components
        /// 
        /// Kennung: {D5106D4D-0EBA-4D20-86BD-7FE56F33FC76}
        /// ModelID: {0000000E02F40}
        /// </summary>
        [DescriptionEx("D5106D4D-0EBA-4D20-86BD-7FE56F33FC76", "0xE02F40")]
        CommonMEP = 110
        ,
        /// <summary>
        /// Heizung[FreezeLayerToken: MEP_HZG_MA]
        /// HEATING.DGN - Heating
        /// 
        /// Kennung: {2E5D5F07-6431-4BC6-B17C-49B5B8C585B7}
        /// ModelID: {0000000E04C40}
        /// </summary>
        [DescriptionEx("2E5D5F07-6431-4BC6-B17C-49B5B8C585B7", "0xE04C40")]
        Heating = 120
        ,
        /// <summary>
        /// Kühlung[FreezeLayerToken: MEP_KLT_MA]
        /// COOLING.DGN - Cooling
        /// 
        /// Kennung: {1B5BB6CD-CE47-4C56-A386-8B85395F1BFE}
        /// ModelID: {0000000E06540}
        /// </summary>
        [DescriptionEx("1B5BB6CD-CE47-4C56-A386-8B85395F1BFE", "0xE06540")]
        Cooling = 130
        ,
        /// <summary>
        /// Belüftung[FreezeLayerToken: MEP_VENT_MA]
        /// VENTILAT.DGN - Ventilation
        /// 
        /// Kennung: {ED577BB4-B612-4942-BDC2-27C085299390}
        /// ModelID: {0000000E06E40}
        /// </summary>
        [DescriptionEx("ED577BB4-B612-4942-BDC2-27C085299390", "0xE06E40")]
        Ventilation = 140
        ,
        /// <summary>
        /// Sanitär[FreezeLayerToken: MEP_SAN_MA]
        /// PLUMBING.DGN - Plumbing
        /// 
        /// Kennung: {D2E06924-E90F-472A-9673-61E1EFBDB3D7}
        /// ModelID: {0000000E08740}
        /// </summary>
        [DescriptionEx("D2E06924-E90F-472A-9673-61E1EFBDB3D7", "0xE08740")]
        Plumbing = 150
        ,
        /// <summary>
        /// Elektro[FreezeLayerToken: MEP_ELEK_MA]
        /// ELECTRIC.DGN - Electrical
        /// 
        /// Kennung: {77BD3263-233F-4698-B4ED-DC29569CFB2E}
        /// ModelID: {0000000E0A440}
        /// </summary>
        [DescriptionEx("77BD3263-233F-4698-B4ED-DC29569CFB2E", "0xE0A440")]
        Electrical = 160
        ,
        /// <summary>
        /// Sprinkleranlagen[FreezeLayerToken: SPR_HIT_MA]
        /// SPRINKLE.DGN - Sprinkler
        /// 
        /// Kennung: {ED51EC38-2BE6-43D2-8DA4-C34CBFA808A1}
        /// ModelID: {0000000E0AD40}
        /// </summary>
        [DescriptionEx("ED51EC38-2BE6-43D2-8DA4-C34CBFA808A1", "0xE0AD40")]
        Sprinkler = 170
        ,
        /// <summary>
        /// ESTIMATE.DGN - Inventory Model
        /// 
        /// Kennung: {5e02d86b-bd3f-4541-9c99-21f98443e1be}
        /// ModelID: {0000000E0C640}
        /// </summary>
        [DescriptionEx("5e02d86b-bd3f-4541-9c99-21f98443e1be", "0xE0C640")]
        InventoryModel = 180
        ,
        /// <summary>
        /// STRUCTURE.DGN - Structural Model[FreezeLayerToken: IFC_OPENING_MA]
        /// 
        /// Kennung: {aa41775c-9225-47da-8e32-12b7a8d6bd35}
        /// </summary>
        [DescriptionEx("aa41775c-9225-47da-8e32-12b7a8d6bd35")]
        StructuralModel = 18
        ,
        /// <summary>
        /// Kollisionslayer
        /// 
        /// Kennung: {a330fde2-1a2f-48ed-a6e3-90b92965dca6}
        /// ModelID: {00000000C170}
        /// </summary>
        [DescriptionEx("a330fde2-1a2f-48ed-a6e3-90b92965dca6", "0xC170")]
        CollisionModel = 19
        ,
        /// <summary>
        /// Modell zu der der Mangel im 2D/3D Modell
        /// 
        /// Kennung: {5f18a295-ab3c-4c0f-a4d3-59206f9ff98f}
        /// </summary>
        [DescriptionEx("5f18a295-ab3c-4c0f-a4d3-59206f9ff98f")]
        IssueModel = 999
        ,
        /// <summary>
        /// GEOMETRIE[FreezeLayerToken: GIS_GEOMETRIE_MA]
        /// 
        /// Kennung: {F112CDF5-E507-4929-9691-BE007BAAE600}
        /// ModelID: {0000000E0EC40}
        /// </summary>
        [DescriptionEx("F112CDF5-E507-4929-9691-BE007BAAE600", "0xE0EC40")]
        GIS = 200
        ,
        /// <summary>
        /// Layer für Strukturanalysemodell[FreezeLayerToken: STAN_STABSTAB_MA]
        /// 
        /// Kennung: {F8A4B995-4C06-4B0E-B4D2-4E68F56A8496}
        /// ModelID: {00000000C1B0}
        /// </summary>
        [DescriptionEx("F8A4B995-4C06-4B0E-B4D2-4E68F56A8496", "0xC1B0")]
        StructuralAnalysisModel = 21
        ,
        /// <summary>
        /// Strukturanalysemodell Lasten
        /// 
        /// Kennung: {534AFC24-F392-4DA9-BA90-44C66A0F8C1E}
        /// ModelID: {0000000E20540}
        /// </summary>
        [DescriptionEx("534AFC24-F392-4DA9-BA90-44C66A0F8C1E", "0xE20540")]
        StructuralAnalysisLoadModel = 210
        ,
        /// <summary>
        /// Strukturanalysemodell Auflagerreaktionen
        /// 
        /// Kennung: {67E1B7BC-C418-421A-8EB0-77438889E5BD}
        /// </summary>
        [DescriptionEx("67E1B7BC-C418-421A-8EB0-77438889E5BD")]
        StructuralAnalysisReactionModel = 211
        ,
        /// <summary>
        /// Layer für Strukturbauteilmodel
        /// 
        /// Kennung: {F3E9D506-2F73-49F1-8DCB-2932808D1466}
        /// ModelID: {00000000C1D0}
        /// </summary>
        [DescriptionEx("F3E9D506-2F73-49F1-8DCB-2932808D1466", "0xC1D0")]
        StructureElementModel = 22
        ,
        /// <summary>
        /// HUBREV{2017/01}
        /// 
        /// Kennung: {8FDB13A4-92C3-49FD-B074-7C481D601274}
        /// ModelID: {00000000C1F0}
        /// </summary>
        [DescriptionEx("8FDB13A4-92C3-49FD-B074-7C481D601274", "0xC1F0")]
        RevisionComparison = 23
        ,
        /// <summary>
        /// Verbindungsmittel für Bauteilanschluss
        /// 
        /// Kennung: {72B7E0BA-AE1A-4A71-B1EC-AD8F553FB3BC}
        /// ModelID: {00000000C370}
        /// </summary>
        [DescriptionEx("72B7E0BA-AE1A-4A71-B1EC-AD8F553FB3BC", "0xC370")]
        Connection = 27
        ,
        /// <summary>
        /// Layer für Brandwiderstände
        /// 
        /// Kennung: {DEADDE47-62BA-4F2E-B73E-B731E78D3640}
        /// </summary>
        [DescriptionEx("DEADDE47-62BA-4F2E-B73E-B731E78D3640")]
        FireRating = 256
    };
}
