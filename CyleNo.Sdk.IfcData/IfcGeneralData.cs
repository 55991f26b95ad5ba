/*
 * Holds the name tables and small record types used while importing IFC data, and maps an IFC
 * entity name to a layer or to a yes/no category. Each BaseProfiledef subclass inside IFC reads
 * its own public string constants by reflection when it is constructed and keeps them upper-cased
 * in a set. The remaining profile, topology and representation classes only hold constants and
 * offer no lookup. HelperFunctions builds one instance of each name-set class it consults in
 * static fields, and each single-set test upper-cases the incoming name and asks the matching set.
 * FindLayerNameForIfcObject tries the sets in a fixed order and returns the first hit, so a name
 * listed in two sets lands in the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// Acts only as an outer scope for the nested types below; an instance carries no state of its
    /// own.
    /// </summary>
    public class IfcGeneralData
    {
        /// <summary>
        /// Does nothing; every member worth using is a nested type or a static member.
        /// </summary>
        public IfcGeneralData()
        {

        }

        /// <summary>
        /// A pair of long bounds, mutable because both fields are public and the type is a struct,
        /// so a copy changes independently of the original.
        /// </summary>
        public struct ProgressInterval
        {
            public long IntervalBegin;
            public long IntervalEnd;

            /// <summary>
            /// Stores both bounds exactly as given, without checking their order, so new
            /// ProgressInterval(10, 5) keeps begin 10 and end 5.
            /// </summary>
            public ProgressInterval(long intervalBegin, long intervalEnd)
            {
                IntervalBegin = intervalBegin;
                IntervalEnd = intervalEnd;
            }
        }

        /// <summary>
        /// One entry of an import log: a category, two identifiers, a type name and any number of
        /// error texts.
        /// </summary>
        public class IfcImportOneLogReport
        {
            /// <summary>
            /// Starts at the undefined error category until the creator sets a real one.
            /// </summary>
            public IfcImportInfoType importInfoType = IfcImportInfoType.importError_Undefined;
            public int ifcIod = 0;
            public string ifcId = string.Empty;
            public string IfcType = string.Empty;
            /// <summary>
            /// Created empty rather than null, so callers can add messages straight away; a report
            /// with no errors has Count 0.
            /// </summary>
            public List<string> errorStringList = new List<string>();
        };

        /// <summary>
        /// Names used for the property set and its two properties; "CyleNo Attributes" contains a
        /// space, so any comparison against it must keep that space.
        /// </summary>
        public class CyleNoAttributes
        {
            public const string CyleNoPropertySetName = "CyleNo Attributes";
            public const string IfcType = "IFC type";
            public const string IfcTypeId = "IFC type Id";
        }
        /// <summary>
        /// Groups the IFC name tables. Classes derived from BaseProfiledef also build a lookup set
        /// from their constants; the others offer only the constants for direct use in code.
        /// </summary>
        public class IFC
        {
            /// <summary>
            /// Empty; the nested classes are used on their own, so creating an IFC object is never
            /// needed to reach them.
            /// </summary>
            public IFC()
            {
                // nothing
            }
            /// <summary>
            /// Turns the public string fields of a given type into a set of upper-cased names, so a
            /// subclass only lists its constants and then answers membership questions. The
            /// constructor is protected, so only a subclass can create one, and it must pass its
            /// own type for the set to match its constants.
            /// </summary>
            public class BaseProfiledef{
                /// <summary>
                /// Private and not declared as a public string, so the reflection scan below never
                /// picks it up. Being an instance field, each object gets its own set, filled once
                /// in the constructor and never changed afterwards.
                /// </summary>
                private readonly HashSet<string> _profileDef = new HashSet<string>();
                /// <summary>
                /// Field initializers run before this body, so the set already exists when the loop
                /// starts adding to it.
                /// </summary>
                protected BaseProfiledef(Type names)
                {
                    // GetFields without binding flags returns public instance and static fields; a
                    // const is a static literal field, so every public const string of the passed
                    // type shows up here.
                    FieldInfo[] fields = names.GetFields();
                    foreach (FieldInfo item in fields)
                    {
                        // Fields of any other type are skipped, so adding a numeric constant to a
                        // subclass does not affect its set.
                        if (item.IsPublic && item.MemberType == MemberTypes.Field && item.FieldType == typeof(string))
                        {
                            // For a const field the object argument is ignored and the literal is
                            // returned. ToUpper follows the current culture; "IfcWall" becomes
                            // "IFCWALL". HashSet.Add ignores a second equal value, so a name
                            // listed twice is stored once.
                            _profileDef.Add(((string)item.GetValue(this)).ToUpper());
                        }
                    }
                }
                /// <summary>
                /// Does an exact, case-sensitive lookup with the default string comparer, so the
                /// key must already be upper-cased: "IFCWALL" matches, "IfcWall" does not. A null
                /// key returns false, because a HashSet accepts null lookups and holds no null
                /// entry.
                /// </summary>
                public bool ContainsKey(string key) {
                
                    return this._profileDef.Contains(key);
                }
            }
            /// <summary>
            /// Set-backed, but no HelperFunctions test uses it; its set holds "EXTRUDEPROFILETYPE"
            /// and "EXTRUDEPROFILENAME".
            /// </summary>
            public class IfcParametrizedProfileDef : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string ExtrudeProfileType = "ExtrudeProfileType";
                public const string ExtrudeProfileName = "ExtrudeProfileName";
                /// <summary>
                /// Passing its own type ties the set to exactly the two constants above.
                /// </summary>
                public IfcParametrizedProfileDef() : base(typeof(IfcParametrizedProfileDef)) { }
            }
            /// <summary>
            /// Plain constants naming the parameters of an L-shaped profile; not derived from
            /// BaseProfiledef, so there is no ContainsKey for these names.
            /// </summary>
            public class IfcLShapeProfileDef
            {
                public const string Depth = "Depth";
                public const string Width = "Width";           
                public const string Thickness = "Thickness";
                public const string FilletRadius = "FilletRadius";
                public const string EdgeRadius = "EdgeRadius";
                public const string LegSlope = "LegSlope";
                public const string CentreOfGravityInX = "CentreOfGravityInX";
                public const string CentreOfGravityInY = "CentreOfGravityInY";
            }
            /// <summary>
            /// Parameter names for an I-shaped profile, constants only.
            /// </summary>
            public class IfcIShapeProfileDef
            {
                public const string OverallWidth = "OverallWidth";
                public const string OverallDepth = "OverallDepth";
                public const string WebThickness = "WebThickness";
                public const string FlangeThickness = "FlangeThickness";
                public const string FilletRadius = "FilletRadius";
            }
            /// <summary>
            /// Holds just the radius parameter name.
            /// </summary>
            public class IfcCircleProfileDef
            {
                public const string Radius = "Radius";
            }
            /// <summary>
            /// Inherits Radius, so code can read IfcCircleHollowProfileDef.Radius as well as
            /// WallThickness from one type.
            /// </summary>
            public class IfcCircleHollowProfileDef : IfcCircleProfileDef
            {
                public const string WallThickness = "WallThickness";
            }
            /// <summary>
            /// The two semi-axis parameter names of an ellipse profile.
            /// </summary>
            public class IfcEllipseProfileDef
            {
                public const string SemiAxis1 = "SemiAxis1";
                public const string SemiAxis2 = "SemiAxis2";
            }
            /// <summary>
            /// Width and height parameter names of a rectangle profile.
            /// </summary>
            public class IfcRectangleProfileDef
            {
                public const string XDim = "XDim";
                public const string YDim = "YDim";
            }
            /// <summary>
            /// Inherits XDim and YDim from the rectangle class and adds the wall and fillet names.
            /// </summary>
            public class IfcRectangleHollowProfileDef : IfcRectangleProfileDef
            {
                public const string WallThickness = "WallThickness";
                public const string InnerFilletRadius = "InnerFilletRadius";
                public const string OuterFilletRadius = "OuterFilletRadius";
            }
            /// <summary>
            /// Trapezium parameters; its YDim is a separate constant with the same text as the
            /// rectangle one.
            /// </summary>
            public class IfcTrapeziumProfileDef
            {
                public const string BottomXDim = "BottomXDim";
                public const string TopXDim = "TopXDim";
                public const string YDim = "YDim";
                public const string TopXOffset = "TopXOffset";
            }
            /// <summary>
            /// U-shaped profile parameters, constants only.
            /// </summary>
            public class IfcUShapeProfileDef
            {
                public const string Depth = "Depth";
                public const string FlangeWidth = "FlangeWidth";
                public const string WebThickness = "WebThickness";
                public const string FlangeThickness = "FlangeThickness";
                public const string FilletRadius = "FilletRadius";
                public const string EdgeRadius = "EdgeRadius";
                public const string FlangeSlope = "FlangeSlope";
                public const string CentreOfGravityInX = "CentreOfGravityInX";
            }
            /// <summary>
            /// T-shaped profile parameters, constants only.
            /// </summary>
            public class IfcTShapeProfileDef
            {
                public const string Depth = "Depth";
                public const string FlangeWidth = "FlangeWidth";
                public const string WebThickness = "WebThickness";
                public const string FlangeThickness = "FlangeThickness";
                public const string FilletRadius = "FilletRadius";
                public const string FlangeEdgeRadius = "FlangeEdgeRadius";
                public const string WebEdgeRadius = "WebEdgeRadius";
                public const string WebSlope = "WebSlope";
                public const string FlangeSlope = "FlangeSlope";
                public const string CentreOfGravityInY = "CentreOfGravityInY";
            }
            /// <summary>
            /// C-shaped profile parameters, constants only.
            /// </summary>
            public class IfcCShapeProfileDef
            {
                public const string Depth = "Depth";
                public const string Width = "Width";
                public const string WallThickness = "WallThickness";
                public const string Girth = "Girth";
                public const string InternalFilletRadius = "InternalFilletRadius";
                public const string CentreOfGravityInX = "CentreOfGravityInX";
            }
            /// <summary>
            /// Z-shaped profile parameters, constants only.
            /// </summary>
            public class IfcZShapeProfileDef
            {
                public const string Depth = "Depth";
                public const string FlangeWidth = "FlangeWidth";
                public const string WebThickness = "WebThickness";
                public const string FlangeThickness = "FlangeThickness";
                public const string FilletRadius = "FilletRadius";
                public const string EdgeRadius = "EdgeRadius";
            }
            /// <summary>
            /// Parameter names for one crane rail profile, constants only.
            /// </summary>
            public class IfcCraneRailFShapeProfileDef
            {
                public const string OverallHeight = "OverallHeight";
                public const string HeadWidth = "HeadWidth";
                public const string Radius = "Radius";
                public const string HeadDepth2 = "HeadDepth2";
                public const string HeadDepth3 = "HeadDepth3";
                public const string WebThickness = "WebThickness";
                public const string BaseDepth1 = "BaseDepth1";
                public const string BaseDepth2 = "BaseDepth2";
                public const string CentreOfGravityInY = "CentreOfGravityInY";
            }
            /// <summary>
            /// Parameter names for the other crane rail profile, constants only.
            /// </summary>
            public class IfcCraneRailAShapeProfileDef
            {
                public const string OverallHeight = "OverallHeight";
                public const string BaseWidth2 = "BaseWidth2";
                public const string Radius = "Radius";
                public const string HeadWidth = "HeadWidth";
                public const string HeadDepth2 = "HeadDepth2";
                public const string HeadDepth3 = "HeadDepth3";
                public const string WebThickness = "WebThickness";
                public const string BaseWidth4 = "BaseWidth4";
                public const string BaseDepth1 = "BaseDepth1";
                public const string BaseDepth2 = "BaseDepth2";
                public const string BaseDepth3 = "BaseDepth3";
                public const string CentreOfGravityInY = "CentreOfGravityInY";
            }
            /// <summary>
            /// Spatial structure names as constants only. None of them is in a name set used by
            /// HelperFunctions, so FindLayerNameForIfcObject("IfcSite") returns DbLayer.Unknown.
            /// </summary>
            public class CTopologyElementNames
            {
                public const string IfcProject = "IfcProject";
                public const string IfcSite = "IfcSite";
                public const string IfcBuilding = "IfcBuilding";
                public const string IfcBuildingStorey = "IfcBuildingStorey";
            }
            /// <summary>
            /// Representation type names, constants only, with no lookup set.
            /// </summary>
            public class CElementRepresentationTypeNames
            {
                public const string SweptSolid = "SweptSolid";
                public const string Curve2D = "Curve2D";
                public const string Brep = "Brep";
                public const string SurfaceModel = "SurfaceModel";
                public const string Vertex = "Vertex";
                public const string Edge = "Edge";
                public const string Face = "Face";
                public const string Shell = "Shell";
                public const string Path = "Path";
            }
            /// <summary>
            /// Feeds the common finishing test, which maps to DbLayer.FinishModel.
            /// IfcFurnishingElement is also in the inventory set, but the finishing test runs first
            /// in FindLayerNameForIfcObject, so that name resolves to FinishModel.
            /// </summary>
            public class CCommonArchitecturalFinishElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcWindow = "IfcWindow";
                public const string IfcDoor = "IfcDoor";
                public const string IfcFurnishingElement = "IfcFurnishingElement";
                /// <summary>
                /// Builds the set from the three constants above: "IFCWINDOW", "IFCDOOR" and
                /// "IFCFURNISHINGELEMENT".
                /// </summary>
                public CCommonArchitecturalFinishElementNames() : base(typeof(CCommonArchitecturalFinishElementNames)) {}
            }
            /// <summary>
            /// The broad list of building element names; a match sends the name to
            /// DbLayer.BuildingModel, and it also counts for ContainsCommonArchitecturalElement.
            /// </summary>
            public class CCommonArchitecturalElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcWall = "IfcWall";
                
                public const string IfcRailing = "IfcRailing";
                public const string IfcMember = "IfcMember";
                public const string IfcWallStandardCase = "IfcWallStandardCase";
                public const string IfcProjectionElement = "IfcProjectionElement";               
                public const string IfcSlab = "IfcSlab"; 
                public const string IfcPlate = "IfcPlate"; 
                public const string IfcBeam = "IfcBeam"; 
                public const string IfcColumn = "IfcColumn"; 
                public const string IfcRoof = "IfcRoof"; 
                public const string IfcFooting = "IfcFooting"; 
                public const string IfcFastener = "IfcFastener"; 
                public const string IfcTendonAnchor = "IfcTendonAnchor"; 
                public const string IfcTendon = "IfcTendon"; 
                public const string IfcStair = "IfcStair"; 
                public const string IfcStairFlight = "IfcStairFlight"; 
                public const string IfcRamp = "IfcRamp"; 
                public const string IfcRampFlight = "IfcRampFlight"; 
                public const string IfcPile = "IfcPile"; 
                public const string IfcMechanicalFastener = "IfcMechanicalFastener"; 
                public const string IfcCurtainWall = "IfcCurtainWall";
                public const string IfcDiscreteAccessory = "IfcDiscreteAccessory"; 
                public const string IfcBuildingElementPart = "IfcBuildingElementPart"; 
                public const string IfcBuildingElementComponent = "IfcBuildingElementComponent"; 
                public const string IfcSlabStandardCase = "IfcSlabStandardCase";
                public const string IfcBeamStandardCase = "IfcBeamStandardCase";
                public const string IfcColumnStandardCase = "IfcColumnStandardCase";
                public const string IfcPlateStandardCase = "IfcPlateStandardCase";
                public const string IfcDoorStandardCase = "IfcDoorStandardCase";
                public const string IfcWindowStandardCase = "IfcWindowStandardCase";
                public const string IfcBuildingSystem = "IfcBuildingSystem"; 
                public const string IfcChimney = "IfcChimney"; 
                public const string IfcMemberStandardCase = "IfcMemberStandardCase"; 
                public const string IfcShadingDevice = "IfcShadingDevice"; 
                public const string IfcSlabElementedCase = "IfcSlabElementedCase"; 
                public const string IfcWallElementedCase = "IfcWallElementedCase"; 
                public const string IfcSurfaceFeature = "IfcSurfaceFeature"; 
                public const string IfcVoidingFeature = "IfcVoidingFeature";
                public const string IfcCivilElement = "IfcCivilElement"; 

                /// <summary>
                /// Builds the upper-cased set from every constant in this class.
                /// </summary>
                public CCommonArchitecturalElementNames() : base(typeof(CCommonArchitecturalElementNames)) {}
            }

            /// <summary>
            /// Names to skip during import, tested by IgnoreIfcElementByImport. IfcDistributionPort
            /// is also in the electrical set, so it still maps to DbLayer.Electrical; skipping
            /// depends on the caller asking the ignore test.
            /// </summary>
            public class AllImportIgnoreElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcDistributionPort = "IfcDistributionPort";
                /// <summary>
                /// Builds a one-entry set, "IFCDISTRIBUTIONPORT".
                /// </summary>
                public AllImportIgnoreElementNames() : base(typeof(AllImportIgnoreElementNames)) {}

            }

            /// <summary>
            /// Special finishing names; IfcCovering maps to DbLayer.FinishModel.
            /// </summary>
            public class CArchitecturalFinishElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcCovering = "IfcCovering";
                public CArchitecturalFinishElementNames() : base(typeof(CArchitecturalFinishElementNames)) {}

            }

            /// <summary>
            /// Room and zone names; a match gives DbLayer.RoomModel, checked second in
            /// FindLayerNameForIfcObject.
            /// </summary>
            public class CArchitecturalRoomElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcSpace = "IfcSpace";
                public const string IfcZone = "IfcZone";

                public const string IfcSpatialZone = "IfcSpatialZone";
                public const string IfcExternalSpatialElement = "IfcExternalSpatialElement";
                public const string IfcVirtualElement = "IfcVirtualElement";
                /// <summary>
                /// Builds the set from the five room and zone constants.
                /// </summary>
                public CArchitecturalRoomElementNames() : base(typeof(CArchitecturalRoomElementNames)) {}

            }

            /// <summary>
            /// Checked first in FindLayerNameForIfcObject and mapped to DbLayer.BuildingModel, so a
            /// name here wins over any later set.
            /// </summary>
            public class CArchitecturalElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcProxy = "IfcProxy";
                public const string IfcGrid = "IfcGrid";
                public const string IfcElementAssembly = "IfcElementAssembly";
                public const string IfcBuildingElement = "IfcBuildingElement";
                public const string IfcOpeningElement = "IfcOpeningElement";             
                public const string IfcOpeningStandardCase = "IfcOpeningStandardCase";
                public const string IfcReinforcingBar = "IfcReinforcingBar";
                public const string IfcReinforcingMesh = "IfcReinforcingMesh";

                public const string IfcBuildingElementProxy = "IfcBuildingElementProxy";
                public const string IfcRoot = "IfcRoot";
                public const string IfcMaterialLayer = "IfcMaterialLayer";

                public const string IfcGeographicElement = "IfcGeographicElement";
                /// <summary>
                /// Builds the set from all constants in this class.
                /// </summary>
                public CArchitecturalElementNames() : base(typeof(CArchitecturalElementNames)) {}

            }

            /// <summary>
            /// Heating equipment names; a match gives DbLayer.Heating and counts as a domain
            /// element.
            /// </summary>
            public class CHeatingElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcBoiler = "IfcBoiler";
                public const string IfcBurner = "IfcBurner";
                public const string IfcHeatExchanger = "IfcHeatExchanger";
                public const string IfcSpaceHeater = "IfcSpaceHeater";
                public const string IfcTank = "IfcTank";

                public CHeatingElementNames() : base(typeof(CHeatingElementNames)) {}

            }

            /// <summary>
            /// Single sprinkler name, mapped to DbLayer.Sprinkler.
            /// </summary>
            public class CSprinklerElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcFireSuppressionTerminal = "IfcFireSuppressionTerminal";
                public CSprinklerElementNames() : base(typeof(CSprinklerElementNames)) {}

            }

            /// <summary>
            /// Ventilation equipment names, mapped to DbLayer.Ventilation.
            /// </summary>
            public class CVentilationElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcAirTerminal = "IfcAirTerminal";
                public const string IfcAirTerminalBox = "IfcAirTerminalBox";
                public const string IfcAirToAirHeatRecovery = "IfcAirToAirHeatRecovery";
                public const string IfcCoil = "IfcCoil";
                public const string IfcDamper = "IfcDamper";
                public const string IfcDuctFitting = "IfcDuctFitting";
                public const string IfcDuctSegment = "IfcDuctSegment";
                public const string IfcDuctSilencer = "IfcDuctSilencer";
                public const string IfcFan = "IfcFan";
                public const string IfcHumidifier = "IfcHumidifier";

                public const string IfcVibrationIsolator = "IfcVibrationIsolator";
                public CVentilationElementNames() : base(typeof(CVentilationElementNames)) {}

            }

            /// <summary>
            /// Cooling equipment names, mapped to DbLayer.Cooling.
            /// </summary>
            public class CCoolingElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcChiller = "IfcChiller"; 
                public const string IfcCompressor = "IfcCompressor"; 
                public const string IfcCondenser = "IfcCondenser"; 
                public const string IfcCooledBeam = "IfcCooledBeam"; 
                public const string IfcCoolingTower = "IfcCoolingTower"; 
                public const string IfcEvaporativeCooler = "IfcEvaporativeCooler"; 
                public const string IfcEvaporator = "IfcEvaporator";
                public CCoolingElementNames() : base(typeof(CCoolingElementNames)) {}

            }

            /// <summary>
            /// Plumbing names, mapped to DbLayer.Plumbing.
            /// </summary>
            public class CPlumbingElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcPipeFitting = "IfcPipeFitting"; 
                public const string IfcPipeSegment = "IfcPipeSegment"; 
                public const string IfcPump = "IfcPump"; 
                public const string IfcTubeBundle = "IfcTubeBundle"; 
                public const string IfcInterceptor = "IfcInterceptor";
                public const string IfcSanitaryTerminal = "IfcSanitaryTerminal";
                public const string IfcStackTerminal = "IfcStackTerminal";
                public const string IfcWasteTerminal = "IfcWasteTerminal";
                public CPlumbingElementNames() : base(typeof(CPlumbingElementNames)) {}

            }

            /// <summary>
            /// Generic distribution and flow names, mapped to DbLayer.CommonMEP. This set is tried
            /// after the specific heating, cooling, sprinkler, ventilation, plumbing, electrical
            /// and structural sets, so a name in one of those keeps its specific layer.
            /// IfcDistributionElement is also the replacement name used by
            /// AlternativeIfcElementNames.
            /// </summary>
            public class CCommonMEPElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcDistributionElement = "IfcDistributionElement"; 
                public const string IfcTransportElement = "IfcTransportElement"; 

                public const string IfcDistributionChamberElement = "IfcDistributionChamberElement";
                public const string IfcDistributionControlElement = "IfcDistributionControlElement";
                public const string IfcDistributionFlowElement = "IfcDistributionFlowElement";
                public const string IfcDistributionSystem = "IfcDistributionSystem";
                public const string IfcEnergyConversionDevice = "IfcEnergyConversionDevice";
                public const string IfcFlowController = "IfcFlowController";
                public const string IfcFlowFitting = "IfcFlowFitting";

                public const string IfcFlowMovingDevice = "IfcFlowMovingDevice";
                public const string IfcFlowSegment = "IfcFlowSegment";
                public const string IfcFlowStorageDevice = "IfcFlowStorageDevice";
                public const string IfcFlowTerminal = "IfcFlowTerminal";
                public const string IfcFlowTreatmentDevice = "IfcFlowTreatmentDevice";
                public const string IfcActuator = "IfcActuator";
                public const string IfcAlarm = "IfcAlarm";
                public const string IfcController = "IfcController";

                public const string IfcFlowInstrument = "IfcFlowInstrument";
                public const string IfcSensor = "IfcSensor";
                public const string IfcUnitaryControlElement = "IfcUnitaryControlElement";
                public const string IfcEngine = "IfcEngine";
                public const string IfcFilter = "IfcFilter";

                public const string IfcFlowMeter = "IfcFlowMeter";
                public const string IfcMedicalDevice = "IfcMedicalDevice";
                public const string IfcUnitaryEquipment = "IfcUnitaryEquipment";
                public const string IfcValve = "IfcValve";

                public CCommonMEPElementNames() : base(typeof(CCommonMEPElementNames)) {}

            }

            /// <summary>
            /// Inventory names, mapped to DbLayer.InventoryModel; IfcFurnishingElement never
            /// reaches this layer because the finishing test matches it first.
            /// </summary>
            public class CV4_IfcInventoryElementNames : BaseProfiledef
            {
                public const string IfcFurniture = "IfcFurniture";
                public const string IfcSystemFurnitureElement = "IfcSystemFurnitureElement";
                public const string IfcFurnishingElement = "IfcFurnishingElement";
                public CV4_IfcInventoryElementNames() : base(typeof(CV4_IfcInventoryElementNames)) {}

            }

            /// <summary>
            /// Names the caller should not import in parallel, tested by
            /// ContainsElementNamesForNoParallelImport. IfcStructuralAnalysisModel also appears in
            /// the structural set, so it still gets DbLayer.StructuralAnalysisModel as its layer.
            /// </summary>
            public class IfcElementNamesForNoParallelImport : BaseProfiledef
            {
                public const string IfcStructuralAnalysisModel = "IfcStructuralAnalysisModel";
                public IfcElementNamesForNoParallelImport() : base(typeof(IfcElementNamesForNoParallelImport)) {}

            }

            /// <summary>
            /// Structural analysis names, mapped to DbLayer.StructuralAnalysisModel. The
            /// IsStructural... helpers do not use this set; they compare fixed strings of their
            /// own.
            /// </summary>
            public class CV4_IfcStructuralAnalysisDomainElementNames : BaseProfiledef
            {
                public const string IfcStructuralAction = "IfcStructuralAction";
                public const string IfcStructuralActivity = "IfcStructuralActivity";
                public const string IfcStructuralAnalysisModel = "IfcStructuralAnalysisModel";
                public const string IfcStructuralConnection = "IfcStructuralConnection";
                public const string IfcStructuralCurveAction = "IfcStructuralCurveAction";
                public const string IfcStructuralCurveConnection = "IfcStructuralCurveConnection";
                public const string IfcStructuralCurveMember = "IfcStructuralCurveMember";
                public const string IfcStructuralCurveMemberVarying = "IfcStructuralCurveMemberVarying";
                public const string IfcStructuralCurveReaction = "IfcStructuralCurveReaction";
                public const string IfcStructuralItem = "IfcStructuralItem";
                public const string IfcStructuralLinearAction = "IfcStructuralLinearAction";
                public const string IfcStructuralLoadCase = "IfcStructuralLoadCase";
                public const string IfcStructuralLoadGroup = "IfcStructuralLoadGroup";
                public const string IfcStructuralMember = "IfcStructuralMember";
                public const string IfcStructuralPlanarAction = "IfcStructuralPlanarAction";
                public const string IfcStructuralPointAction = "IfcStructuralPointAction";
                public const string IfcStructuralPointConnection = "IfcStructuralPointConnection";
                public const string IfcStructuralPointReaction = "IfcStructuralPointReaction";
                public const string IfcStructuralReaction = "IfcStructuralReaction";
                public const string IfcStructuralResultGroup = "IfcStructuralResultGroup";

                public const string IfcStructuralSurfaceAction = "IfcStructuralSurfaceAction";
                public const string IfcStructuralSurfaceConnection = "IfcStructuralSurfaceConnection";
                public const string IfcStructuralSurfaceMember = "IfcStructuralSurfaceMember";
                public const string IfcStructuralSurfaceMemberVarying = "IfcStructuralSurfaceMemberVarying";
                public const string IfcStructuralSurfaceReaction = "IfcStructuralSurfaceReaction";
                public CV4_IfcStructuralAnalysisDomainElementNames() : base(typeof(CV4_IfcStructuralAnalysisDomainElementNames)) {}
            }

            /// <summary>
            /// Electrical names, mapped to DbLayer.Electrical, including IfcDistributionPort, which
            /// is also on the ignore list.
            /// </summary>
            public class CElectricalElementNames : BaseProfiledef
            {
                // Ifc elements as attributes
                public const string IfcDistributionCircuit = "IfcDistributionCircuit";
                public const string IfcDistributionPort = "IfcDistributionPort";
                public const string IfcAudioVisualAppliance = "IfcAudioVisualAppliance";
                public const string IfcCableCarrierFitting = "IfcCableCarrierFitting";
                public const string IfcCableCarrierSegment = "IfcCableCarrierSegment";
            
                public const string IfcCableFitting = "IfcCableFitting";
                public const string IfcCableSegment = "IfcCableSegment";
                public const string IfcCommunicationsAppliance = "IfcCommunicationsAppliance";
                public const string IfcElectricAppliance = "IfcElectricAppliance";
                public const string IfcElectricDistributionBoard = "IfcElectricDistributionBoard";
                public const string IfcElectricFlowStorageDevice = "IfcElectricFlowStorageDevice";
                public const string IfcElectricGenerator = "IfcElectricGenerator";
                public const string IfcElectricMotor = "IfcElectricMotor";
                public const string IfcElectricTimeControl = "IfcElectricTimeControl";

                public const string IfcJunctionBox = "IfcJunctionBox";
                public const string IfcLamp = "IfcLamp";
                public const string IfcLightFixture = "IfcLightFixture";
                public const string IfcMotorConnection = "IfcMotorConnection";
                public const string IfcOutlet = "IfcOutlet";

                public const string IfcProtectiveDevice = "IfcProtectiveDevice";
                public const string IfcProtectiveDeviceTrippingUnit = "IfcProtectiveDeviceTrippingUnit";
                public const string IfcSolarDevice = "IfcSolarDevice";
                public const string IfcSwitchingDevice = "IfcSwitchingDevice";
                public const string IfcTransformer = "IfcTransformer";

                public const string IfcElectricDistributionPoint = "IfcElectricDistributionPoint";
                public CElectricalElementNames() : base(typeof(CElectricalElementNames)) {}

            }

            /// <summary>
            /// Alignment name; FindLayerNameForIfcObject tries it last and maps it to
            /// DbLayer.BuildingModel.
            /// </summary>
            public class CV4x1_IfcAlignmentNames : BaseProfiledef
            {
                public const string IfcAlignment = "IfcAlignment";

                public CV4x1_IfcAlignmentNames() : base(typeof(CV4x1_IfcAlignmentNames)) {}
            }

            /// <summary>
            /// Renames an entity name to a replacement before lookup. The table is static, so every
            /// instance shares it.
            /// </summary>
            public class AlternativeIfcElementNames
            {

                /// <summary>
                /// Public and mutable, so entries added anywhere affect every lookup. Keys use the
                /// default, case-sensitive comparer: "IfcElectricalElement" is replaced,
                /// "IFCELECTRICALELEMENT" is returned unchanged.
                /// </summary>
                public static Dictionary<string, string> AlternativeIfcNames = new Dictionary<string, string>()
                {
                    {"IfcElectricalElement", "IfcDistributionElement"}
                };

                /// <summary>
                /// Returns the mapped name if the key exists, otherwise the input itself. Example:
                /// "IfcElectricalElement" gives "IfcDistributionElement", which is in the common
                /// MEP set, so FindLayerNameForIfcObject then returns DbLayer.CommonMEP; passing
                /// the raw name there gives DbLayer.Unknown, because no set lists it.
                /// </summary>
                public string FindAlterantiveIfcName(string origname)
                {
                    // Dictionary.ContainsKey throws ArgumentNullException for a null key, so a
                    // null name fails here.
                    if (AlternativeIfcNames.ContainsKey(origname))
                    {
                        return AlternativeIfcNames[origname];
                    }
                    else
                        return origname;
                }
            }

        }



        /// <summary>
        /// Static query layer over the name sets. Each single-set test upper-cases the name and
        /// calls ContainsKey on the set, because the sets store upper-case text only; the combined
        /// tests just chain those single tests.
        /// </summary>
        public class HelperFunctions
        {
            /// <summary>
            /// The static fields below are initialized in textual order once, before
            /// HelperFunctions is first used, and each one runs the reflection scan in its
            /// constructor. They are read-only references, and nothing in this class modifies the
            /// sets afterwards.
            /// </summary>
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CArchitecturalFinishElementNames ArchitecturalFinishElementNames = new IFC.CArchitecturalFinishElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CArchitecturalRoomElementNames ArchitecturalRoomElementNames = new IFC.CArchitecturalRoomElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CSprinklerElementNames SprinklerElementNames = new IFC.CSprinklerElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CVentilationElementNames VentilationElementNames = new IFC.CVentilationElementNames();

            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CArchitecturalElementNames ArchitecturalElementNames = new IFC.CArchitecturalElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CCommonArchitecturalElementNames CommonArchitecturalBuildingElementNames = new IFC.CCommonArchitecturalElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CCommonArchitecturalFinishElementNames CommonArchitecturalFinishElementNames = new IFC.CCommonArchitecturalFinishElementNames();

            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CHeatingElementNames HeatingElementNames = new IFC.CHeatingElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CCoolingElementNames CoolingElementNames = new IFC.CCoolingElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CPlumbingElementNames PlumbingElementNames = new IFC.CPlumbingElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CCommonMEPElementNames CommonMEPElementNames = new IFC.CCommonMEPElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CElectricalElementNames ElectricalElementNames = new IFC.CElectricalElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CV4_IfcStructuralAnalysisDomainElementNames V4_IfcStructuralAnalysisDomainElementNames = new IFC.CV4_IfcStructuralAnalysisDomainElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CV4_IfcInventoryElementNames V4_IfcInventoryElementNames = new IFC.CV4_IfcInventoryElementNames();
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.CV4x1_IfcAlignmentNames V4x1_IfcAlignmentNames = new IFC.CV4x1_IfcAlignmentNames();
            /// <summary>
            /// Backs IgnoreIfcElementByImport.
            /// </summary>
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.AllImportIgnoreElementNames IgnoreElementNames = new IFC.AllImportIgnoreElementNames();
            /// <summary>
            /// Holds no data itself; lookups go through the shared static dictionary.
            /// </summary>
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.AlternativeIfcElementNames AlternativeElementNames = new IFC.AlternativeIfcElementNames();
            /// <summary>
            /// Backs ContainsElementNamesForNoParallelImport.
            /// </summary>
            private static readonly CyleNo.Sdk.IfcData.IfcGeneralData.IFC.IfcElementNamesForNoParallelImport NoParallelImportNames = new IFC.IfcElementNamesForNoParallelImport();

            /// <summary>
            /// True only when the upper-cased name is on the ignore list, for example
            /// "ifcdistributionport" gives true. A null name throws NullReferenceException at
            /// ToUpper, as in every test that upper-cases.
            /// </summary>
            public static bool IgnoreIfcElementByImport(string objName)
            {
                if (IgnoreElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Forwards to the shared rename table; the name is returned unchanged when no entry
            /// exists.
            /// </summary>
            public static string FindAlterantiveIfcName(string origname)
            {
                return AlternativeElementNames.FindAlterantiveIfcName(origname);
            }

            /// <summary>
            /// Picks a layer by testing the name against the sets in a fixed order and returning at
            /// the first match, so the order decides names listed in more than one set. The name is
            /// used as given; no renaming through FindAlterantiveIfcName happens here. An empty or
            /// unlisted name falls through every test to DbLayer.Unknown.
            /// </summary>
            public static DbLayer FindLayerNameForIfcObject(string objName)
            {
                // Returned only when every test below fails.
                DbLayer retName = DbLayer.Unknown;

                // Special building names come first, then rooms, then common building names, then
                // both finishing sets together. After that come heating, cooling, sprinkler,
                // ventilation, plumbing, electrical, structural, common MEP, inventory and
                // alignment; for example "IfcWindow" skips the first three and returns
                // DbLayer.FinishModel.
                if (ContainsSpecialArchitecturalBuildingElement(objName))
                    return DbLayer.BuildingModel;
                else if (ContainsSpecialArchitecturalRoomElement(objName))
                    return DbLayer.RoomModel;
                else if (ContainsCommonArchitecturalBuildingElement(objName))
                    return DbLayer.BuildingModel;
                else if (ContainsSpecialArchitecturalFinishingElement(objName) || ContainsCommonArchitecturalFinishingElement(objName))
                    return DbLayer.FinishModel;
                else if (ContainsHeatingElement(objName))
                    return DbLayer.Heating;
                else if (ContainsCoolingElement(objName))
                    return DbLayer.Cooling;
                else if (ContainsSprinklerElement(objName))
                    return DbLayer.Sprinkler;
                else if (ContainsVentilationElement(objName))
                    return DbLayer.Ventilation;
                else if (ContainsPlumbingElement(objName))
                    return DbLayer.Plumbing;
                else if (ContainsElectricalElement(objName))
                    return DbLayer.Electrical;
                else if (ContainsV4_IfcStructuralAnalysisDomainElement(objName))
                    return DbLayer.StructuralAnalysisModel;
                else if (ContainsCommonMEPElement(objName))
                    return DbLayer.CommonMEP;
                else if (ContainsInventoryElement(objName))
                    return DbLayer.InventoryModel;
                else if (ContainsAlignmentElement(objName))
                    return DbLayer.BuildingModel;
                else
                return retName;
            }

            /// <summary>
            /// True for names on the no-parallel list; the only constant there is
            /// IfcStructuralAnalysisModel, so "IFCSTRUCTURALANALYSISMODEL" or any casing of it
            /// gives true.
            /// </summary>
            public static bool ContainsElementNamesForNoParallelImport(string objName)
            {
                if (NoParallelImportNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// Asks the same name sets that FindLayerNameForIfcObject tests, so for a given name it
            /// returns true exactly when that method finds a match instead of falling through to
            /// DbLayer.Unknown. Testing stops at the first group that matches.
            /// </summary>
            public static bool ContainsArchitecturalOrDomainElement(string objName)
            {
                if (ContainsSpecialArchitecturalElement(objName))
                    return true;
                else if (ContainsCommonArchitecturalElement(objName))
                    return true;
                else if (ContainsDomainElement(objName))
                    return true;
                else if (ContainsInventoryElement(objName))
                    return true;
                else if (ContainsAlignmentElement(objName))
                    return true;
                else return false;
            }

            /// <summary>
            /// Case-insensitive test against the inventory set, via upper-casing the input.
            /// </summary>
            public static bool ContainsInventoryElement(string objName)
            {
                if (V4_IfcInventoryElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Case-insensitive test against the alignment set.
            /// </summary>
            public static bool ContainsAlignmentElement(string objName)
            {
                if (V4x1_IfcAlignmentNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// True for a name in the special building, room or special finishing set.
            /// </summary>
            private static bool ContainsSpecialArchitecturalElement(string objName)
            {
                if (ContainsSpecialArchitecturalBuildingElement(objName))
                    return true;
                else if (ContainsSpecialArchitecturalRoomElement(objName))
                    return true;
                else if (ContainsSpecialArchitecturalFinishingElement(objName))
                    return true;
                else return false;
            }

            /// <summary>
            /// Tests the special architectural set, the first one FindLayerNameForIfcObject
            /// consults.
            /// </summary>
            private static bool ContainsSpecialArchitecturalBuildingElement(string objName)
            {
                if (ArchitecturalElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the room and zone set.
            /// </summary>
            private static bool ContainsSpecialArchitecturalRoomElement(string objName)
            {
                if (ArchitecturalRoomElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the special finishing set, which holds IfcCovering.
            /// </summary>
            private static bool ContainsSpecialArchitecturalFinishingElement(string objName)
            {
                if (ArchitecturalFinishElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }
            /// <summary>
            /// True for a name in the common building set or the common finishing set.
            /// </summary>
            public static bool ContainsCommonArchitecturalElement(string objName)
            {
                if (ContainsCommonArchitecturalBuildingElement(objName))
                    return true;
                else if (ContainsCommonArchitecturalFinishingElement(objName))
                    return true;
                else return false;
            }

            /// <summary>
            /// Tests the common finishing set: window, door and furnishing element.
            /// </summary>
            private static bool ContainsCommonArchitecturalFinishingElement(string objName)
            {
                if (CommonArchitecturalFinishElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

           /// <summary>
           /// Public test against the broad common building set; "ifcbeam" gives true after
           /// upper-casing.
           /// </summary>
           public static bool ContainsCommonArchitecturalBuildingElement(string objName)
            {
                if (CommonArchitecturalBuildingElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// True for any of the heating, cooling, plumbing, structural, electrical, common MEP,
            /// ventilation or sprinkler sets. The order here differs from
            /// FindLayerNameForIfcObject, but since the result is only true or false, the order
            /// does not change the answer.
            /// </summary>
            public static bool ContainsDomainElement(string objName)
            {
                if (ContainsHeatingElement(objName))
                    return true;
                else if (ContainsCoolingElement(objName))
                    return true;
                else if (ContainsPlumbingElement(objName))
                    return true;
                else if (ContainsV4_IfcStructuralAnalysisDomainElement(objName))
                    return true;
                else if (ContainsElectricalElement(objName))
                    return true;
                else if (ContainsCommonMEPElement(objName))
                    return true;
                else if (ContainsVentilationElement(objName))
                    return true;
                else if (ContainsSprinklerElement(objName))
                    return true;
                else
                    return false;
            }


            /// <summary>
            /// Tests the heating set.
            /// </summary>
            private static bool ContainsHeatingElement(string objName)
            {
                if (HeatingElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the cooling set.
            /// </summary>
            private static bool ContainsCoolingElement(string objName)
            {
                if (CoolingElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the sprinkler set.
            /// </summary>
            private static bool ContainsSprinklerElement(string objName)
            {
                if (SprinklerElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the ventilation set.
            /// </summary>
            private static bool ContainsVentilationElement(string objName)
            {
                if (VentilationElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the plumbing set.
            /// </summary>
            private static bool ContainsPlumbingElement(string objName)
            {
                if (PlumbingElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Tests the common MEP set.
            /// </summary>
            private static bool ContainsCommonMEPElement(string objName)
            {
                if (CommonMEPElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }


            /// <summary>
            /// Tests the structural analysis set, which also holds the names checked by the
            /// IsStructural... methods below.
            /// </summary>
            private static bool ContainsV4_IfcStructuralAnalysisDomainElement(string objName)
            {
                if (V4_IfcStructuralAnalysisDomainElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Compares against four member names with invariant, case-insensitive equality, so no
            /// upper-casing step is needed. "ifcstructuralcurvemember" gives true, while
            /// "IfcStructuralMember" gives false even though it is in the structural set.
            /// </summary>
            public static bool IsStructuralMember(string objName)
            {
                if (objName.Equals("IfcStructuralCurveMember", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralSurfaceMember", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralSurfaceMemberVarying", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralCurveMemberVarying", StringComparison.InvariantCultureIgnoreCase))
                    return true;
                else return false;
            }

            /// <summary>
            /// True only for the curve, point and surface connection names, in any casing;
            /// "IfcStructuralConnection" itself gives false.
            /// </summary>
            public static bool IsStructuralConnection(string objName)
            {
                if (objName.Equals("IfcStructuralCurveConnection", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralPointConnection", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralSurfaceConnection", StringComparison.InvariantCultureIgnoreCase))
                    return true;
                else return false;
            }

            /// <summary>
            /// True for the five specific action names; "IfcStructuralAction" itself gives false.
            /// </summary>
            public static bool IsStructuralAction(string objName)
            {
                if (objName.Equals("IfcStructuralCurveAction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralPointAction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralSurfaceAction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralLinearAction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralPlanarAction", StringComparison.InvariantCultureIgnoreCase))
                    return true;
                else return false;
            }

            /// <summary>
            /// True for the curve, point and surface reaction names in any casing.
            /// </summary>
            public static bool IsStructuralReaction(string objName)
            {
                if (objName.Equals("IfcStructuralCurveReaction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralPointReaction", StringComparison.InvariantCultureIgnoreCase)
                    || objName.Equals("IfcStructuralSurfaceReaction", StringComparison.InvariantCultureIgnoreCase))
                    return true;
                else return false;
            }

            /// <summary>
            /// True when the name is either an action or a reaction; "IfcStructuralActivity" itself
            /// matches neither list and gives false.
            /// </summary>
            public static bool IsStructuralActivity(string objName)
            {
                return IsStructuralAction(objName) || IsStructuralReaction(objName);
            }

            /// <summary>
            /// True for the load group, load case and result group names, compared
            /// case-insensitively.
            /// </summary>
            public static bool IsIfcGroup(string objName)
            {
                return objName.Equals("IfcStructuralLoadGroup", StringComparison.InvariantCultureIgnoreCase)
                       || objName.Equals("IfcStructuralLoadCase", StringComparison.InvariantCultureIgnoreCase)
                       || objName.Equals("IfcStructuralResultGroup", StringComparison.InvariantCultureIgnoreCase);
            }

            /// <summary>
            /// Tests the electrical set, which includes IfcDistributionPort.
            /// </summary>
            private static bool ContainsElectricalElement(string objName)
            {
                if (ElectricalElementNames.ContainsKey(objName.ToUpper()))
                    return true;
                else
                    return false;
            }
        }
    }
}
