namespace CyleNo.Sdk.IfcData.EXPRESS.IfcTypes {
    /// <summary>
    /// Dormerio und IFC Objekttypen
    /// </summary>
    public enum DormerioIfcObjectType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Ifc-Element- Proxy
        /// </summary>
        IfcBuildingElementProxy = 1,
        /// <summary>
        /// Wand
        /// </summary>
        IfcWall = 2,
        /// <summary>
        /// Wandstandardfall
        /// </summary>
        IfcWallStandardCase = 3,
        /// <summary>
        /// Stütze
        /// </summary>
        IfcColumn = 4,
        /// <summary>
        /// Träger
        /// </summary>
        IfcBeam = 5,
        /// <summary>
        /// Platte, Geschossdecke, Dachscheibe
        /// </summary>
        IfcSlab = 6,
        /// <summary>
        /// Tür
        /// </summary>
        IfcDoor = 7,
        /// <summary>
        /// Fenster
        /// </summary>
        IfcWindow = 8,
        /// <summary>
        /// Dach
        /// </summary>
        IfcRoof = 9,
        /// <summary>
        /// Treppe
        /// </summary>
        IfcStair = 10,
        /// <summary>
        /// Treppenlauf – ein Ab- oder Aufwärtslauf in einer Treppe
        /// </summary>
        IfcStairFlight = 11,
        /// <summary>
        /// Innen- oder Außenrampe
        /// </summary>
        IfcRamp = 12,
        /// <summary>
        /// Rampenlauf
        /// IfcRampFlight ist ein bestimmter Typ eines Bauteils, das als Rampe ausgebildet ist. 
        /// Eine Rampe kann aus einem oder mehreren übereinander geschichteten Rampenläufen bestehen. 
        /// Zwischenpodeste zwischen den einzelnen Läufen werden zum IfcStairFlight-Objekt-Typ hinzugefügt.
        /// </summary>
        IfcRampFlight = 13,
        /// <summary>
        /// Curtain Wall
        /// </summary>
        IfcCurtainWall = 14,
        /// <summary>
        /// Geländer
        /// </summary>
        IfcRailing = 15,
        /// <summary>
        /// Deckung
        /// </summary>
        IfcCovering = 16,
        /// <summary>
        /// Öffnungselement
        /// Die Beziehung zwischen dem Öffnungselement und dem öffnungsbildenden Bauteil erfolgt über die Entität IfcRelVoidsElement. 
        /// Das Trennelement eines Öffnungselements kann unter Angabe der Entität IfcRelFillsElement gefüllt werden.
        /// </summary>
        IfcOpeningElement = 17,
        /// <summary>
        /// Raum
        /// </summary>
        IfcSpace = 18,
        /// <summary>
        /// Bauplatz
        /// </summary>
        IfcSite = 19,
        /// <summary>
        /// Gebäude
        /// </summary>
        IfcBuilding = 20,
        /// <summary>
        /// Geschoss, bildet das Modell flächenbezogen
        /// </summary>
        IfcBuildingStorey = 21,
        /// <summary>
        /// IfcDistributionElement (BuildingSMART)
        /// </summary>
        IfcDistributionElement = 22,
        /// <summary>
        /// IfcFlowController (BuildingSMART)
        /// </summary>
        IfcFlowController = 23,
        /// <summary>
        /// IfcFlowFitting (BuildingSMART)
        /// </summary>
        IfcFlowFitting = 24,
        /// <summary>
        /// IfcFlowSegment (BuildingSMART)
        /// </summary>
        IfcFlowSegment = 25,
        /// <summary>
        /// IfcFlowTerminal (BuildingSMART)
        /// </summary>
        IfcFlowTerminal = 26,
        /// <summary>
        /// Depracted IfcElectricalElement
        /// </summary>
        DepractedIfcElectricalElement = 27,
        /// <summary>
        /// Depracted IfcEquipmentElement
        /// </summary>
        DepractedIfcEquipmentElement = 28,
        /// <summary>
        /// IfcFurnishingElement (BuildingSMART)
        /// </summary>
        IfcFurnishingElement = 29,
        /// <summary>
        /// IfcTransportElement (BuildingSMART)
        /// </summary>
        IfcTransportElement = 30,
        /// <summary>
        /// IfcFooting (BuildingSMART)
        /// </summary>
        IfcFooting = 31,
        /// <summary>
        /// IfcPlate (BuildingSMART)
        /// </summary>
        IfcPlate = 32,
        /// <summary>
        /// IfcPile (BuildingSMART)
        /// </summary>
        IfcPile = 33,
        /// <summary>
        /// IfcMember (BuildingSMART)
        /// </summary>
        IfcMember = 34,
        /// <summary>
        /// Mechanikverbindungselement
        /// </summary>
        IfcMechanicalFastener = 35,
        /// <summary>
        /// Bauteilteil
        /// </summary>
        IfcBuildingElementPart = 36,
        /// <summary>
        /// Bewehrungsstab
        /// </summary>
        IfcReinforcingBar = 37,
        /// <summary>
        /// Bewehrungseinheit (Matte, Netzwerk)
        /// </summary>
        IfcReinforcingMesh = 38,
        /// <summary>
        /// Verbindungsmittel
        /// </summary>
        IfcFastener = 39,
        /// <summary>
        /// Elementproxy
        /// </summary>
        IfcProxy = 40,
        /// <summary>
        /// Bauteilmontage
        /// </summary>
        IfcElementAssembly = 41,
        /// <summary>
        /// IfcFlowMovingDevice (BuildingSMART)
        /// </summary>
        IfcFlowMovingDevice = 42,
        /// <summary>
        /// IfcEnergyConversionDevice (BuildingSMART)
        /// </summary>
        IfcEnergyConversionDevice = 43,
        /// <summary>
        /// IfcFlowStorageDevice (BuildingSMART)
        /// </summary>
        IfcFlowStorageDevice = 44,
        /// <summary>
        /// IfcFlowTreatmentDevice (BuildingSMART)
        /// </summary>
        IfcFlowTreatmentDevice = 45,
        /// <summary>
        /// IfcDistributionChamberElement (BuildingSMART)
        /// </summary>
        IfcDistributionChamberElement = 46,
        /// <summary>
        /// IfcDiscreteAccessory (BuildingSMART)
        /// </summary>
        IfcDiscreteAccessory = 47,
        /// <summary>
        /// This is a count, not an object type. The values 0 to 47 are used without gaps, so _Last
        /// = 48 is one past the last type and is the length of an array indexed by type. Undefined
        /// (0) takes one slot in that count. A new type must get 48, and _Last must then become 49,
        /// or loops and arrays bounded by it miss the new member. DepractedIfcElectricalElement and
        /// DepractedIfcEquipmentElement keep their values 27 and 28 inside the range. Removing them
        /// would shift no other value, but it would leave a gap, and every value below _Last would
        /// then no longer be a defined member.
        /// </summary>
        DormerioIfcObjectType_Last = 48
    }
}
