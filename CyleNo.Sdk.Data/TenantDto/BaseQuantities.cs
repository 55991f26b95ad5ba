/*
 * Lists twenty base quantity sets, from walls and beams to building storeys and spaces, each
 * tagged with a GuidTypeDescription attribute that pairs the member with a fixed GUID string. The
 * members take implicit values 0 to 19 in declaration order. Inserting one renumbers all that
 * follow, while their GUID strings stay attached to the same names.
 */
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.TenantDto
{
    public enum BaseQuantities
    {
        [GuidTypeDescription("234522C6-839C-0D89-64FD-D567907B819E")]WallBaseQuantities,
        [GuidTypeDescription("BF10E334-A88A-FDB8-EDEE-82782AC56317")]BeamBaseQuantities,
        [GuidTypeDescription("A17F9961-D6A8-140D-C0B9-8EBB18321F66")]ChimneyBaseQuantities,
        [GuidTypeDescription("8D8F743E-AE4A-0A5F-4A1C-9734782E5970")]ColumnBaseQuantities,
        [GuidTypeDescription("F7A80B77-A339-0E1C-CB1C-ED95275670CE")]CoveringBaseQuantities,
        [GuidTypeDescription("2BD3888E-BA7D-D6E9-122F-CA5AA70AB7F7")]DoorBaseQuantities,
        [GuidTypeDescription("2CC73021-9D65-86AF-1580-63E663260B99")]WindowBaseQuantities,
        [GuidTypeDescription("D1379FAA-AAEB-65CC-4EE9-124A99EFC70F")]MemberBaseQuantities,
        [GuidTypeDescription("05A9CE3D-C2B7-5CE5-D6CF-87DEDD794914")]PlateBaseQuantities,
        [GuidTypeDescription("5084619C-3BFA-A648-5A80-A55EEC68CC65")]RailingBaseQuantities,
        [GuidTypeDescription("C12A64CB-D29D-85D3-E1C4-1D305B5F818E")]RampFlightBaseQuantities,
        [GuidTypeDescription("42F881A8-157F-298D-A84E-420017FB7D45")]RoofBaseQuantities,
        [GuidTypeDescription("5F0F3032-89C5-4DA7-2DFC-30331855EB62")]SlabBaseQuantities,
        [GuidTypeDescription("4D7D5E7C-DA38-101C-5B5E-2C7332758118")]StairFlightBaseQuantities,
        [GuidTypeDescription("88DD8B8A-AD96-1EBE-6FEE-C1DC8A2DDB3D")]BuildingBaseQuantities,
        /// <summary>
        /// This GUID string is written in lower case while the others are upper case; GUIDs parsed
        /// from either form compare equal, but ordinal string comparison is case-sensitive.
        /// </summary>
        [GuidTypeDescription("a229e464-4805-1a31-7555-418cb0838edf")]FootingBaseQuantities,
        [GuidTypeDescription("55D55566-D1F0-EC9F-E879-5CF784EB214A")]BuildingStoreyBaseQuantities,
        [GuidTypeDescription("655869B5-25F7-59C1-0A53-E8B495850E7D")]OpeningElementBaseQuantities,
        [GuidTypeDescription("541B306A-E1F1-C390-2E5C-6FE4757E32A6")]ProjectionElementBaseQuantities,
        [GuidTypeDescription("DA4E4593-5EE9-DCE2-1FBE-F282B8F00CD5")]SpaceBaseQuantities
    }

}
