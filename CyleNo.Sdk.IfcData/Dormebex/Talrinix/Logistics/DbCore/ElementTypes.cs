/*
 * Collects fixed Guid identifiers for element types, grouped by nested structs, together with
 * static predicates that classify a Guid. The nested structs carry only static fields, so they act
 * as named groups, and each is a separate type with its own static initialisation. Five of the
 * predicates return false for every input, IsReinforcement combines two of them, and IsBoundingBox
 * is the one check that compares against a stored value, Elementbound.MinMaxBody.
 */
using System;

namespace Dormebex.Talrinix.Logistics.DbCore
{
    /// <summary>
    /// A struct with only static members; an instance holds no data, so creating one gives nothing
    /// beyond the static API.
    /// </summary>
    public struct ElementTypes
    {
        /// <summary>
        /// Returns false for every Guid, including the values in Elementbound.Reinforcements, so
        /// callers branching on it always take the non-bar path.
        /// </summary>
        public static bool IsBarReinforcement(Guid elementType)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every Guid, the Architecture group included.
        /// </summary>
        public static bool IsArchitectObject(Guid elementType)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every Guid, including those in Elementbound.Meshes.
        /// </summary>
        public static bool IsMeshReinforcement(Guid elementType)
        {
            return false;
        }

        /// <summary>
        /// Both parts return false, so this is false for any input; it changes only if one of the
        /// two predicates gains real checks.
        /// </summary>
        public static bool IsReinforcement(Guid elementType)
        {
            return IsBarReinforcement(elementType) || IsMeshReinforcement(elementType);
        }

        /// <summary>
        /// Returns false for every Guid, even the FixtureGroup values and Elementbound.Fixtures.
        /// </summary>
        public static bool IsFixture(Guid elementType)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every Guid.
        /// </summary>
        public static bool IsNonElementBoundMesh(Guid elementType)
        {
            return false;
        }

        /// <summary>
        /// Guid equality compares the 128-bit value, so letter case in the source string does not
        /// matter; this reads the current MinMaxBody field, which is static but not readonly.
        /// </summary>
        public static bool IsBoundingBox(Guid elementType) => elementType == Elementbound.MinMaxBody;

        /// <summary>
        /// These top-level fields, like all in this file, are static but not readonly, so an
        /// assignment anywhere changes the value every later reader sees.
        /// </summary>
        public static Guid Project = new Guid("8d27ae6d-3c9a-4201-8a4d-bf0225861788");
        public static Guid TopologyDivision = new Guid("E003E080-F21B-4F8A-8C4C-4C9C5026CF50");
        /// <summary>
        /// Teilbild and TopologyItem are built from the same string, so they compare equal and a
        /// Guid alone cannot tell them apart.
        /// </summary>
        public static Guid Teilbild = new Guid("d72696e0-6f5e-4883-a54d-f36ccb3b5f3b");
        public static Guid TopologyItem = new Guid("d72696e0-6f5e-4883-a54d-f36ccb3b5f3b");
        public static Guid Topology = new Guid("699c3feb-d9fa-4c3a-a91a-e1615a843d76");
        public static Guid Site = new Guid("D5DCAF7D-ADB3-4BBA-A4A6-2BDABA9112E4");

        /// <summary>
        /// Each of these values differs from the like-named fields in Slabs, Walls, KoFe and Steel,
        /// so a check against Architecture.Wall does not match Walls.Wall or KoFe.Wall.
        /// </summary>
        public struct Architecture
        {
            /// <summary>
            /// The mixed-case strings parse the same as lowercase ones, since Guid parsing ignores
            /// hex letter case.
            /// </summary>
            public static Guid Wall = new Guid("10074EEF-9418-4d64-9C6D-23932835A7F1");
            public static Guid Column = new Guid("2E308AFE-D078-4c20-B53C-76B2DA66D848");
            public static Guid Slab = new Guid("587DF3EB-06C0-43cc-AEF8-5839641027EC");
            public static Guid Body = new Guid("F7FB87F9-15E8-48c6-83DD-DBB4785512C0");
            public static Guid Beam = new Guid("5864B4D0-D63B-4561-92A6-54E29A031283");
            public static Guid Arch3DObject = new Guid("5A8A8670-CB9F-4f04-A467-04A9E416A6D0");
        }

        /// <summary>
        /// Slabs.Slab differs in value from Architecture.Slab and KoFe.Slab, so a check must use
        /// the group that matches where the Guid came from.
        /// </summary>
        public struct Slabs
        {
            public static Guid Slab = new Guid("ed7faa0a-63e1-448f-9db7-5972c4df81bd");
            public static Guid HollowFloor = new Guid("008b29cd-9345-4568-a488-bfd1b6479951");
            public static Guid HollowFloorOfPrestrConcr = new Guid("d1a39699-c377-4291-88f2-e5958c4af76a");
        }
        /// <summary>
        /// Walls.Wall is a distinct value from Architecture.Wall and KoFe.Wall; WallPanel and
        /// WallPanelElement are also separate values.
        /// </summary>
        public struct Walls
        {
            public static Guid Wall = new Guid("f8e1d9e3-82c0-4f14-8337-7fe568117616");
            public static Guid DoubleWall = new Guid("78e21c31-a8cd-4828-ba3c-225aa0a5e764");
            public static Guid SolidWall = new Guid("a11c0dcd-38ed-44ac-8d87-b87953465286");
            public static Guid SteelProfileWall = new Guid("5c711e53-8fc1-4d0a-8edb-1af51849020a");
            public static Guid WallPanelElement = new Guid("c68dde1d-d5fe-47bc-863b-128ee839a46e");
            public static Guid WallPanel = new Guid("04525962-72cc-4934-b433-c80151d8488d");
        }
        /// <summary>
        /// The Free variants have their own Guids, so a test for KoFe.Beam does not match
        /// KoFe.BeamFree, and the same holds for ColumnFree against RectangularColumn and WallFree
        /// against Wall.
        /// </summary>
        public struct KoFe
        {
            public static Guid RectangularColumn = new Guid("99de105d-583d-49db-ad23-7051c628eb1e");
            public static Guid Beam = new Guid("fd857457-ab65-4b44-a617-048797fd4b0d");
            public static Guid Wall = new Guid("1b366d2d-9d31-420f-8be7-e5aebaf0fa9e");
            public static Guid Slab = new Guid("02b89c0a-ef5e-4456-8ab1-6bff80375280");
            public static Guid ColumnFree = new Guid("230493e7-adaf-4519-93cb-3282ee3a0d2d");
            public static Guid BeamFree = new Guid("65b778bb-8749-4e31-a55d-79373ec71e19");
            public static Guid WallFree = new Guid("30eaf4a9-4c73-43a5-b502-17774869889b");
        }
        /// <summary>
        /// SteelBeam and SteelColumn are not equal to Architecture.Beam, Architecture.Column or the
        /// KoFe values, so a steel member is only recognised through this group.
        /// </summary>
        public struct Steel
        {
            public static Guid ElementAssembly = new Guid("315BC152-DA91-4857-A2E1-DFF14B78520C");
            public static Guid DiscreteAccessory = new Guid("5218B80A-FB44-4b92-A0A0-2D5CEE31AD4B");
            public static Guid SteelBeam = new Guid("EC8EF60F-112F-49bb-817B-B9DD40D99938");
            public static Guid SteelColumn = new Guid("CD9FA763-A83C-4685-A451-98C548DBAF3F");
            public static Guid SteelPlate = new Guid("AE62B5E4-961F-49d3-9DF2-4C9E8E817853");
            public static Guid Weld = new Guid("44C5918B-6E42-43EB-89E5-3D9DDEDF757F");
            public static Guid MechanicalFastener = new Guid("6A132604-BA17-42EE-9F36-67792E089203");
        }
        /// <summary>
        /// Holds element-bound types plus nested groups; IsBoundingBox reads MinMaxBody from here,
        /// and none of the other predicates consults any field of this struct.
        /// </summary>
        public struct Elementbound
        {
            public static Guid Stirrup = new Guid("d4448109-f276-4b0d-9279-cc6ae6a680cb");
            public static Guid StirrupLongReinforcement = new Guid("5ca0c167-ba2b-4ec0-92de-fdab9b361c9d");
            public static Guid Mesh_cage = new Guid("ead5d902-a895-43fc-8e34-c2bc87f9a3c8");
            public static Guid SecondaryFreeBentMesh = new Guid("2F55E49A-8260-44c8-A31D-3096355BB51B");
            public static Guid BentMesh = new Guid("A028BC27-A697-4add-BABE-42523EAE93C3");
            public static Guid AWMMesh = new Guid("7838C91C-F958-4a2e-B34A-6ED64A9C00C3");
            public static Guid Leaf = new Guid("9B0C9387-F9D1-4ea1-8EDE-2DA8240ED53B");
            public static Guid Plate = new Guid("B9447622-2FBD-453B-885E-7F7F5E4D5C01");
            /// <summary>
            /// Opening and Openings, like Edge and Edges, are separate values, so singular and
            /// plural forms need separate checks.
            /// </summary>
            public static Guid Opening = new Guid("0A98744D-BAF5-4606-AD86-2097A93F188F");
            public static Guid Edge = new Guid("1FEDA1C0-1C53-432c-BB3D-5D0752C05718");
            public static Guid BendingShape = new Guid("CEB4787F-B774-4d9e-BB74-147FD5F23A52");
            public static Guid StirrupCage = new Guid("6C95D781-F362-4b28-997D-7133DFBB7E84");
            public static Guid ReinforcementLevel = new Guid("39D0D0EB-1B88-4607-B57A-991646A81B20");
            public static Guid HollowBlock = new Guid("5C6767DC-9345-4c71-9D2C-108E9C9895CF");
            public static Guid Reinforcement_Bottom = new Guid("9F981FA0-A37C-4b44-8625-43C81DD6B40B");
            public static Guid Reinforcement_Top = new Guid("1ECDB3B0-21AC-471e-858D-0609DA224C6A");
            /// <summary>
            /// Fixtures is a different value from FixtureGroup.Fixture, so matching one does not
            /// match the other.
            /// </summary>
            public static Guid Fixtures = new Guid("8FE822CF-DCF6-42b0-9915-7C76DA73844A");
            public static Guid SlabParts = new Guid("36E8B100-DD63-47b6-9328-6B88870F220F");
            public static Guid Openings = new Guid("20E3CBF3-1C20-47ea-8317-26E70B4ECBE6");
            public static Guid Edges = new Guid("5DEB60A3-5C5A-4db2-96AF-168893F21C7A");
            /// <summary>
            /// The one value IsBoundingBox tests against; replacing it at run time changes that
            /// predicate for every caller.
            /// </summary>
            public static Guid MinMaxBody = new Guid("6DF9DEEB-8A92-4b44-9505-3DDCEA22520C");
            /// <summary>
            /// IsBarReinforcement returns false for every value in this group; its fields are
            /// initialised as part of this nested type, separately from Elementbound.
            /// </summary>
            public struct Reinforcements
            {
                public static Guid Reinforcement = new Guid("8e2757b2-bd04-4371-ae23-0c2d14a12b77");
                public static Guid ReinforcingBar = new Guid("da1a01ce-e160-4092-a97d-09a15e376750");
                public static Guid LongitudinalBars = new Guid("98cb8fe6-0b74-44a1-8786-8d02ab30dfbb");
                public static Guid CrossBars = new Guid("1b3a239e-c83f-4e0b-9785-af4e38f45771");
                public static Guid SecondaryBars = new Guid("8c655d79-d979-4e54-87a0-e92a5db7d39e");
                public static Guid TrimmingBars = new Guid("4cd31925-972b-40d4-8e8e-24db49532070");
                public static Guid TransportBars = new Guid("193337f5-5383-442e-bcf2-7f35a87605ca");
                public static Guid WebBars = new Guid("f5c7b59f-f673-404d-954d-817cc2b94ae0");
                public static Guid ConnectionBars = new Guid("30ffd3e9-8e60-4f10-8bfc-8b83ec8783b1");
                public static Guid LiftingBolts = new Guid("313a1c5b-bd64-4d1f-ba71-87b37329bc91");
                public static Guid SecondaryStirrups = new Guid("d99b6dbd-9a6d-40bc-a66c-19353cd8a9a9");
                public static Guid L_connectionBars = new Guid("da1b941b-1758-42e9-b036-b822fde7533f");
                public static Guid StirrupLongitudinalBars = new Guid("55ec0410-8429-450f-8737-eab7d0567b6e");
                public static Guid MWSLongitudinalBars = new Guid("3c19c04a-8a04-4558-9da3-c08596e30ff6");
                public static Guid MWSCrossBars = new Guid("5cf14bb1-631f-4abe-b8c9-8d5c4981caed");
                public static Guid MWSSecondaryBars = new Guid("3196e6fa-1f08-44a0-8beb-8088df305dc3");
                public static Guid MWSLooseBars = new Guid("c23ab34c-bdda-4983-9455-a63f38a65997");
                public static Guid MWSAssemblyBars = new Guid("67df076d-9db7-4fee-9d4c-a4765bca02c1");
                public static Guid MWSSecondaryStirrups = new Guid("f8a2d095-aa8a-4304-95f4-e1cbfa20aeec");
                public static Guid MWSStirrupLongitudinalBars = new Guid("836909eb-8fe7-4074-85d1-3682dd333f5c");
                /// <summary>
                /// An ordinary Guid like its neighbours; nothing in this file gives it special
                /// handling.
                /// </summary>
                public static Guid AlreadyTransfered = new Guid("beef0a76-b2b2-448b-b555-72bcefbc2d2f");
                public static Guid MWSStirrupLongitudinalLooseBars = new Guid("77c3cc69-a9a3-4050-90b0-afc9dc0b9acd");
                public static Guid FEHRStirrupLongitudinalBars = new Guid("063954fb-bbe6-4609-8bd2-ab1cff2d1a48");
                public static Guid FEHRStirrups = new Guid("f72c5b87-6d11-4962-b793-b6de3e0986a9");
                public static Guid FFStirrupLongitudinalBars = new Guid("07876b7e-b32c-4fbd-9da1-43c767fa627b");
                public static Guid FFStirrups = new Guid("831e447e-b43f-40e6-b52d-0c91d8a88899");
                public static Guid MWSBulkLongitudinalBars = new Guid("11f052ae-dd97-4cd3-b677-1621fdba9fa7");
                public static Guid MWSBulkCrossBars = new Guid("214e9a09-32cc-43bf-93c5-bdae1ae145fe");
                public static Guid EdgeBars = new Guid("29559bc5-9f80-4d60-8ce9-f3c4bc705f38");
                public static Guid GrpEbtBuegel = new Guid("1ECABF26-FF9F-4c10-9335-93E628E5335D");
                public static Guid GrpEbtLaengsEisen = new Guid("AD4729FC-028C-4a01-A281-09C2DC81738A");
                public static Guid MWSLooseLongitudinalBars = new Guid("042AE1A0-47E2-40f1-B531-AEF856B1A150");
                public static Guid MWSLooseCrossBars = new Guid("37331AF3-0203-420e-AF17-B3FF38283658");
                public static Guid MWSLooseAssembly = new Guid("F0F8E038-587F-4903-9A9C-8F16D22486F9");
                public static Guid MWSLooseSecondaryBars = new Guid("91A8919A-21AE-43c3-8467-9053EE7A7763");
                public static Guid MWSSecondaryStirrupsLoose = new Guid("FC353A15-8FC3-4649-A84F-39C2C8DC133E");
                /// <summary>
                /// The two CuttingList values are separate Guids, and nothing in this file relates
                /// either to the other bar values.
                /// </summary>
                public static Guid CuttingList_without_MWS = new Guid("D59F2C8C-32A4-4e8a-BF43-4CB70E2E9A81");
                public static Guid CuttingList_with_MWS = new Guid("9A9FE513-7CE7-4661-B373-B848B3A5371C");
            }
            /// <summary>
            /// Although grouped as meshes, these values make IsMeshReinforcement, and so
            /// IsReinforcement, return false.
            /// </summary>
            public struct Meshes
            {
                public static Guid Mesh = new Guid("136ece05-7c6c-4158-8919-a97d00474f7f");
                public static Guid ReinforcingMesh = new Guid("655f1d06-0495-43af-a770-1e6f2bde8645");
                public static Guid BasicMesh = new Guid("b2e7f5cd-23ba-4824-8095-17ac9abac51c");
                public static Guid SecondaryMesh = new Guid("5a443e2c-b288-4fb3-a303-8cac473d08cc");
                public static Guid EdgeMesh = new Guid("4b47491a-824a-4fab-8357-8d3d6acc92f6");
                public static Guid JointMesh = new Guid("9e759ebe-cfb3-4235-a5eb-7c6fc13a32ca");
            }
            /// <summary>
            /// Girder is distinct from RasterStones.RasterStone_Girder, so a girder check must name
            /// whichever of the two applies.
            /// </summary>
            public struct Girders
            {
                public static Guid Girder = new Guid("1839d2bc-24ec-44cc-827c-9204ebe39d98");
                public static Guid UndefinedGirders = new Guid("d61cdf5d-ebd6-4647-b448-1f565c8c8776");
                public static Guid StandardGirders = new Guid("c2d1807b-e986-46cf-b1a4-2b1214e2f227");
                public static Guid SecondaryGirders = new Guid("7606d59d-f692-4f81-aeee-c631e7f55257");
                public static Guid ShearGirders = new Guid("ff605497-964e-4771-ab79-c9f945cadb43");
                public static Guid TrimmingGirders = new Guid("8c0b4031-67d4-4553-826e-5565b78bc7db");
                public static Guid EdgeGirders = new Guid("f8972a57-287a-4c48-9763-8c40a947b892");
            }
            /// <summary>
            /// IsFixture returns false for these values too.
            /// </summary>
            public struct FixtureGroup
            {
                public static Guid Fixture = new Guid("3b899b87-ea94-4617-934e-5ca58cd565ad");
                public static Guid UndefinedFixture = new Guid("80f11be1-b891-4267-aadc-3a70497c5de7");
                public static Guid SymbolShapedFixture = new Guid("fc613d9f-d934-4b62-afcc-5419137214bd");
                public static Guid LinearFixture = new Guid("e39bba01-07be-4223-b713-8b8a8fefbe01");
                public static Guid SurfaceFixture = new Guid("827f36c3-1d6d-41cc-a97a-14b9bd4b925d");
                public static Guid SymbolShaped2DFixture = new Guid("d757ac9c-730c-4cf7-b7b1-5161a7caaaf8");
                public static Guid Linear2DFixture = new Guid("c1e96e40-87bc-4d86-9866-4616f2f16a9b");
                public static Guid Surface2DFixture = new Guid("cf5fe669-2a84-4e5c-bffe-5b8bb987909b");
                public static Guid OutlineFixture = new Guid("859b6a8c-7ab1-4304-81e9-376b103becf0");
                public static Guid ProfileFixture = new Guid("65e5637d-68fa-4ac1-865b-7f41bb8e0790");
                /// <summary>
                /// Bubble here and Fillings.BubbleFilling are different values.
                /// </summary>
                public static Guid Bubble = new Guid("1d588a92-e740-4bc9-8165-de96628a03c7");
            }
            /// <summary>
            /// No predicate in this file tests any value of this group.
            /// </summary>
            public struct Fillings
            {
                public static Guid Filling = new Guid("A4CDF693-A6A2-464d-AFC7-4CF587C5A556");
                public static Guid UndefinedFilling = new Guid("7515265B-6241-49a5-82B1-18F1C406EF3A");
                public static Guid BoxFilling = new Guid("A45384B3-654C-4b85-8022-E63ADD20EC0E");
                public static Guid BubbleFilling = new Guid("C2110D6E-EC3A-428d-8EF8-4683DE8F3212");
                public static Guid InsulationFilling = new Guid("32EC4CE0-F74F-4107-816B-839BF0E37CFD");
            }
            /// <summary>
            /// RasterStone_Standard, _Half, _Rib and _Girder are separate Guids from the group
            /// value RasterStone, so matching the whole group needs a check for each.
            /// </summary>
            public struct RasterStones
            {
                public static Guid RasterStone = new Guid("1E085F0D-79A6-4405-8F99-1B5BFEBF9E2C");
                public static Guid RasterStone_Standard = new Guid("146CC223-B602-458d-A6D9-D49D541881E2");
                public static Guid RasterStone_Half = new Guid("08DB2080-0ACF-4084-9667-03D8C0D201DE");
                public static Guid RasterStone_Rib = new Guid("E6B2DC01-BC2F-4c23-8803-F2ADD48DA056");
                public static Guid RasterStone_Girder = new Guid("3F65A321-5819-41e9-A169-75A74FD613FB");
            }
        }
        /// <summary>
        /// Its only value is not tested by any predicate in this file.
        /// </summary>
        public struct OperationType
        {
            public static Guid SurfaceTreatment = new Guid("63FE2CC8-11C6-49AE-BB18-2CD200AD696F");
        }
    }
}
