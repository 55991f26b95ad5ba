/*
 * Holds static tables for importing IFC data, together with two lookups that chain an entity name
 * to a relation type and a relation type to parameter indices. IfcElementPatterns gives format
 * strings with numbered placeholders for IFCPROPERTYSET, IFCCOMPLEXPROPERTY and
 * IFCPROPERTYSINGLEVALUE rows. RelationIfcTypesElementsList links each of 24 relation types to one
 * entity name, and RelationParametersList gives the same 24 types their parameter positions.
 * FindIfcElementRelationTypeForElement reads the first table and FindIndexListForRelationElement
 * the second, so any type the first returns, other than undefined, has an index list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// Liste von IFC Element, die für die Erstellung der IfcDatei relevant sind.
    /// </summary>
    public static class DataForParallelImport
    {
        /// <summary>
        /// The names of the complex properties holding the linked object ids
        /// </summary>
        public static string ComplexPropNameGeneralElem = "GeneralObjectId";
        /// <summary>
        /// Companion name to ComplexPropNameGeneralElem. Both are public static fields without
        /// readonly, so any code can reassign them at run time, and every later reader sees the new
        /// value.
        /// </summary>
        public static string ComplexPropNameGeometryElem = "GeometryObjectId";
        /// <summary>
        /// The complete ifc file element pattern
        /// </summary>
        public static Dictionary<string, string> IfcElementPatterns = new Dictionary<string, string>
                                                                  {
                                                                      {"IFCPROPERTYSET", "{0}= IFCPROPERTYSET('{1}',$,'{2}',$,({3}));"},
                                                                      {"IFCCOMPLEXPROPERTY","{0}= IFCCOMPLEXPROPERTY('{1}','','',({2}));"},
                                                                      {"IFCPROPERTYSINGLEVALUE","{0}= IFCPROPERTYSINGLEVALUE ('{1}',$,IFCTEXT('{2}'),$);"}
                                                                  };

        /// <summary>
        /// The 'indexer' (which parameter in the row) of an 'relationtype'
        /// </summary>
        public static Dictionary<IfcElementRelationType, List<int>> RelationParametersList =
            new Dictionary<IfcElementRelationType, List<int>>
                {
                    {IfcElementRelationType.IfcRelType_ContainedInSpatialStructure, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_Aggregates, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_CoversBldgElements, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_DefinesByProperties, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_AssociatesMaterial, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_VoidsElement, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_FillsElement, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_ProjectsElement, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_RelAssignsToGroup, new List<int> {4, 6}},
                    {IfcElementRelationType.IfcRelType_DefinesByType, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_Nests, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_Declares, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_AssociatesClassification, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_ConnectsStructuralMember, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_ConnectsStructuralActivity, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_ConnectsWithEccentricity, new List<int> {4, 5, 10}},
                    {IfcElementRelationType.IfcRelType_ConnectsPortToElement, new List<int> {4, 5}},
                    {IfcElementRelationType.IfcRelType_ConnectsPorts, new List<int> {4, 5, 6}},
                    {IfcElementRelationType.IfcRelType_StyledItem, new List<int> {0, 1}},
                    {IfcElementRelationType.IfcRelType_StructuralPointConnection, new List<int> {6, 7}},
                    {IfcElementRelationType.IfcRelType_StructuralCurveConnection, new List<int> {6, 7}},
                    {IfcElementRelationType.IfcRelType_StructuralSurfaceConnection, new List<int> {6, 7}},
                    {IfcElementRelationType.IfcRelType_MaterialDefinitionRepresentation, new List<int> {2, 3}},
                    {IfcElementRelationType.IfcRelType_SpaceBoundary, new List<int> {4, 5,6 }}
                };
        /// <summary>
        /// The elements with relation to 'IfcElementRelationType'
        /// </summary>
        public static Dictionary<IfcElementRelationType, List<string>> RelationIfcTypesElementsList =
            new Dictionary<IfcElementRelationType, List<string>>
                {
                    {
                        IfcElementRelationType.IfcRelType_ContainedInSpatialStructure,
                        new List<string> {"IFCRELCONTAINEDINSPATIALSTRUCTURE"}},
                    {
                        IfcElementRelationType.IfcRelType_Aggregates, 
                        new List<string> {"IFCRELAGGREGATES"}
                    },
                    {
                        IfcElementRelationType.IfcRelType_CoversBldgElements,
                        new List<string> {"IFCRELCOVERSBLDGELEMENTS"}},
                    {
                        IfcElementRelationType.IfcRelType_DefinesByProperties,
                        new List<string> {"IFCRELDEFINESBYPROPERTIES"}},
                    {IfcElementRelationType.IfcRelType_AssociatesMaterial, new List<string> {"IFCRELASSOCIATESMATERIAL"}},
                    {IfcElementRelationType.IfcRelType_VoidsElement, new List<string> {"IFCRELVOIDSELEMENT"}},
                    {IfcElementRelationType.IfcRelType_FillsElement, new List<string> {"IFCRELFILLSELEMENT"}},
                    {IfcElementRelationType.IfcRelType_ProjectsElement, new List<string> {"IFCRELPROJECTSELEMENT"}},
                    {IfcElementRelationType.IfcRelType_RelAssignsToGroup, new List<string> {"IFCRELASSIGNSTOGROUP"}},
                    {IfcElementRelationType.IfcRelType_DefinesByType, new List<string> {"IFCRELDEFINESBYTYPE"}},
                    {IfcElementRelationType.IfcRelType_Nests, new List<string> {"IFCRELNESTS"}},
                    {IfcElementRelationType.IfcRelType_Declares, new List<string> {"IFCRELDECLARES"}},
                    {
                        IfcElementRelationType.IfcRelType_AssociatesClassification,
                        new List<string> {"IFCRELASSOCIATESCLASSIFICATION"}},
                    {
                        IfcElementRelationType.IfcRelType_ConnectsStructuralMember,
                        new List<string> {"IFCRELCONNECTSSTRUCTURALMEMBER"}},
                    {
                        IfcElementRelationType.IfcRelType_ConnectsStructuralActivity,
                        new List<string> {"IFCRELCONNECTSSTRUCTURALACTIVITY"}},
                    {
                        IfcElementRelationType.IfcRelType_ConnectsWithEccentricity,
                        new List<string> {"IFCRELCONNECTSWITHECCENTRICITY"}},
                    {
                        IfcElementRelationType.IfcRelType_ConnectsPortToElement,
                        new List<string> {"IFCRELCONNECTSPORTTOELEMENT"}},
                    {IfcElementRelationType.IfcRelType_ConnectsPorts, new List<string> {"IFCRELCONNECTSPORTS"}},
                    {IfcElementRelationType.IfcRelType_StyledItem, new List<string> {"IFCSTYLEDITEM"}},
                    {
                        IfcElementRelationType.IfcRelType_StructuralPointConnection,
                        new List<string> {"IFCSTRUCTURALPOINTCONNECTION"}},
                    {
                        IfcElementRelationType.IfcRelType_StructuralCurveConnection,
                        new List<string> {"IFCSTRUCTURALCURVECONNECTION"}},
                    {
                        IfcElementRelationType.IfcRelType_StructuralSurfaceConnection,
                        new List<string> {"IFCSTRUCTURALSURFACECONNECTION"}},
                    {
                        IfcElementRelationType.IfcRelType_MaterialDefinitionRepresentation,
                        new List<string> {"IFCMATERIALDEFINITIONREPRESENTATION"}},
                    {
                        IfcElementRelationType.IfcRelType_SpaceBoundary,
                        new List<string> {"IFCRELSPACEBOUNDARY"}
                    }
                };

        /// <summary>
        /// Find the relationtype for an element name
        /// </summary>
        /// <param name="ElemName"></param>
        /// <returns></returns>
        public static IfcElementRelationType FindIfcElementRelationTypeForElement(string ElemName)
        {
            // Only the empty string is turned away here, yielding IfcRelType_undefined. A null
            // name is not caught; it throws NullReferenceException at ToUpper in the first pass of
            // the loop below.
            if (ElemName == string.Empty)
                return IfcElementRelationType.IfcRelType_undefined;

            // Scans the 24 relation types in turn and returns the first whose list holds the
            // uppercased name; each list currently has exactly one name. Example: "IfcRelNests"
            // becomes "IFCRELNESTS" and returns IfcRelType_Nests, while "IFCSTYLEDITEM" returns
            // IfcRelType_StyledItem.
            foreach (KeyValuePair<IfcElementRelationType, List<string>> kvp in RelationIfcTypesElementsList)
            {
                // List.Contains compares strings case-sensitively, so the name is uppercased to
                // match the stored uppercase entries; the uppercase copy is made again on every
                // iteration.
                if (kvp.Value.Contains(ElemName.ToUpper()))
                    {
                        // Returns on the first match, so if one name were listed under two
                        // relation types, whichever the dictionary enumerates first would be
                        // returned.
                        return kvp.Key;
                    }
            }
            // Any name not in the table, such as "IFCWALL", gives IfcRelType_undefined; unlike
            // FindIfcFileTypeForElement there is no general fallback, so callers must handle
            // undefined.
            return IfcElementRelationType.IfcRelType_undefined;
        }

        /// <summary>
        /// Find the index funct. for an relation type
        /// </summary>
        /// <param name="reltype"></param>
        /// <returns></returns>
        public static List<int> FindIndexListForRelationElement(IfcElementRelationType reltype)
        {
            // Returns the list stored in the table itself, not a copy, so a caller that changes it
            // alters the shared entry for every later call. Example:
            // IfcRelType_ConnectsWithEccentricity gives {4, 5, 10}, and
            // IfcRelType_RelAssignsToGroup gives {4, 6}.
            if (RelationParametersList.ContainsKey(reltype))
                return RelationParametersList[reltype];
            // IfcRelType_undefined, and any type without an entry, gets a new empty list on each
            // call, so callers can iterate the result without a null check and find zero indices.
            return new List<int>();
        }
    }
}
