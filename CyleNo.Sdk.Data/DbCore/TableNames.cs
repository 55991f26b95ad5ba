/*
 * Holds the group names of the attribute tables as string constants and converts between a
 * constant's field name and its value by reflecting over the class's public fields. GetGroupName
 * and GetDbTableClassName go from field name to value, GetTableName goes back from a lowercase
 * value to the field name, and each returns its input unchanged when nothing matches.
 */
using System.Linq;
using System.Reflection;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Every public field, whatever its prefix, takes part in the three lookups, so adding,
    /// renaming or changing a constant changes what they accept and return.
    /// </summary>
    public class TableNames
    {
        /// <summary>
        /// Table names
        /// </summary>
        public const string tabAttribGeneral = "General";
        /// <summary>
        /// Field name and value differ here: GetGroupName("tabAttribGeometry") returns Quantity,
        /// and GetTableName("quantity") returns tabAttribGeometry.
        /// </summary>
        public const string tabAttribGeometry = "Quantity";
        public const string tabAttribElement = "Element";
        public const string tabAttribElementState = "ElementState";
        public const string tabAttribDormerio = "Dormerio";
        public const string tabAttribUnitName = "UnitName";
        public const string tabAttribReinforcement = "Reinforcement";
        public const string tabAttribMesh = "Mesh";
        public const string tabAttribUser = "User";
        public const string tabAttribState = "AttrState";
        /// <summary>
        /// The value Geometry belongs to this field, not to tabAttribGeometry, so
        /// GetTableName("geometry") returns tabAttribPicture.
        /// </summary>
        public const string tabAttribPicture = "Geometry";
        public const string tabAttribAddress = "Address";
        public const string tabAttribGeography = "Geography";
        public const string tabAttribObjectLog = "ObjectLog";
        public const string tabAttribIssue = "Issue";
        public const string tabAttribIFC = "IFC";
        public const string tabAttribRevit = "Revit";

        public const string tabAttribMaterialSurface = "MaterialSurface"; 
        public const string tabAttribMaterialElement = "MaterialElement";

        public const string tabAttribCacheFileStream = "FileStreamCache";
        public const string tabAttribPin = "Pin";

        public const string tabRelation = "Relation";
        public const string tabAttribUserRight= "UserRight";
        public const string tabAttribUserRole = "UserRole";
        public const string tabAttribRoleUserRights = "RoleUserRights";

        public const string tabAttribGuidAttrib = "GuidAttrib";
        public const string tabAttribDatetimeAttrib = "DatetimeAttrib";
        public const string tabAttribDoubleAttrib = "DoubleAttrib";
        public const string tabAttribIntAttrib = "IntAttrib";
        public const string tabAttribBooleanAttrib = "BooleanAttrib";
        public const string tabAttribBinaryAttrib = "BinaryAttrib";
        public const string tabAttribStringAttrib = "StringAttrib";
        public const string tabAttribArrayAttrib = "ArrayAttrib";
        public const string tabAttribAllFreeAttrib = "CustomAttributes";
        public const string tabAttribAttrib = "Attrib";
        /// <summary>
        /// Connections is the value of tabAttribConstObjInstObj, so that field name is what
        /// GetTableName("connections") yields.
        /// </summary>
        public const string tabAttribConstObjInstObj = "Connections";
        public const string tabAttribHyperLink = "HyperLinks";
        public const string tabAttribGeometryTemplate = "GeometryTemplate";
        public const string tabAttribGeometryTemplateCalculation = "GeometryTemplateCalculation";
        public const string tabAttribSnapShot = "Slide";
        public const string tabAttribGeometryCommand = "Location";
        public const string tabAttribStructure = "Structure";
        public const string tabAttribStructureElement = "StructureElement";
        public const string tabAttribFreeAttribute = "FreeAttributes";
        public const string tabAttribRevision = "Revision";
        public const string tabCatalog = "Catalog";
        public const string tabAttribCollision = "Collision";
        public const string tabAttribProjectProperties = "ProjectProperties";
        public const string tabAttribDivisionProperties = "DivisionProperties";
        public const string tabAttribCalculatedProperties = "CalculatedProperties";
        public const string contentAttributes = "Content";
        public const string tabAttribAttributeTemplate = "AttributeTemplate";

        /// <summary>
        /// Fields without the tabAttrib prefix, such as this one and contentAttributes, are matched
        /// by the lookups like all others.
        /// </summary>
        public const string AnalysisNodes = "Nodes";
        public const string tabAttribSelection = "Selection";
        public const string AnalysisConstraints = "Constraints";


        public const string tabAttribAttachment = "Attachment";

        public const string tabAttribRole = "Role";

        public const string tabAttribRoleInstance = "RoleInstance";

        public const string tabAttribUserSetting = "UserSetting";

        public static string GetGroupName(string table)
        {
            // Matches the field name exactly; for constants GetValue ignores its instance
            // argument, so the array passed in has no effect.
            var fieldInfos = typeof(TableNames).GetFields();
            foreach (var fieldInfo in fieldInfos.Where(fieldInfo => table == fieldInfo.Name))
            {
                // Field names are unique, so at most one match exists.
                return fieldInfo.GetValue(fieldInfos).ToString();
            }
            return table;
        }

        public static string GetTableName(string groupName)
        {
            // Compares the input against each value lowered to invariant lowercase, so only
            // lowercase input matches: "general" finds tabAttribGeneral, while "General" is
            // returned as is.
            var fieldInfos = typeof(TableNames).GetFields();
            foreach (var fieldInfo in fieldInfos)
            {
                string value = fieldInfo.GetValue(fieldInfos).ToString();
                if (groupName == value.ToLowerInvariant())
                    return fieldInfo.Name;
            }
            return groupName;
        }

        public static string GetDbTableClassName(string table)
        {
            // Example: "tabAttribUser" gives CAttribUser; an unknown name comes back without the
            // CAttrib prefix.
            var fieldInfos = typeof(TableNames).GetFields();
            foreach (var fieldInfo in fieldInfos.Where(fieldInfo => table == fieldInfo.Name))
            {
                return "CAttrib" + fieldInfo.GetValue(fieldInfos);
            }
            return table;
        }
    }
}
