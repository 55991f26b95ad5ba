/*
 * Fixed GUIDs for CSG geometry roles, of the same Guid type as the GeometryType fields on the CSG
 * records.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class GeometryTypes
    {
        public static Guid OuterContour = new Guid("7815A4C2-B743-467A-BB5F-2F3C8B0CD3FC");
        public static Guid InnerContour = new Guid("B58E9080-36F0-414D-A124-09CADC7319CB");
        public static Guid ExtrusionPath = new Guid("D0188DB3-DF05-48B7-A200-F10D5D964276");

        public static Guid TubeGeometry = new Guid("35B1D8D0-8261-4924-90A9-44B67454A2B8");
    }
}
