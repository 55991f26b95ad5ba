/*
 * Converts between the constant names of two IFC geometry kinds and their values by reflecting
 * over this class's public fields, returning the input unchanged when nothing matches.
 */
using System.Reflection;

namespace CyleNo.Sdk.Data.DbCore
{
    public class IfcGeometryTypes
    {
        public const string ifcAdvancedBrepGeometry = "AdvancedBrepGeometry";

        public const string ifcExtrudedAreaSolidGeometry = "ExtrudedAreaSolidGeometry";

        public static string GetIfcGeometryName(string ifctypname)
        {
            var t = typeof(IfcGeometryTypes);
            var fieldInfos = t.GetFields();
            foreach (var fieldInfo in fieldInfos)
            {
                // Exact name match, e.g. ifcAdvancedBrepGeometry gives AdvancedBrepGeometry.
                if (ifctypname == fieldInfo.Name)
                    return fieldInfo.GetValue(t).ToString();
            }
            return ifctypname;
        }

        public static string GetIfcGeometryTypeName(string ifcgeomname)
        {
            var t = typeof(IfcGeometryTypes);
            var fieldInfos = t.GetFields();
            foreach (var fieldInfo in fieldInfos)
            {
                string value = fieldInfo.GetValue(fieldInfos).ToString();
                // Values are lowered before comparing, so only lowercase input such as
                // extrudedareasolidgeometry matches; mixed-case input comes back unchanged.
                if (ifcgeomname == value.ToLowerInvariant())
                    return fieldInfo.Name;
            }
            return ifcgeomname;
        }
    }
}
