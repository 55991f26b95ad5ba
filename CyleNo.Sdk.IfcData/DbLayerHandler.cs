/*
 * Links each member of the DbLayer enum to a Guid read from the DescriptionExAttribute on that
 * enum field, and answers lookups in both directions. The static constructor reads every public
 * field of DbLayer once into LayerGuids by field name. GetDiscipline reads from that cache,
 * GetLayer scans all enum values through GetDiscipline, and GetHierrarchyId goes through GetLayer
 * to read the attribute's TypeHierarchyId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CyleNo.Sdk.IfcData
{
    public class GuidTypeDescriptionAttribute : DescriptionAttribute
    {
        public Guid GuidValue { get; }
        public GuidTypeDescriptionAttribute(string description) : base(description)
        {
            // The description must be a parseable Guid string; a malformed one makes the Guid
            // constructor throw when the attribute is instantiated, which happens inside
            // GetCustomAttributes.
            GuidValue = new Guid(description);
        }
    }

    public class DescriptionExAttribute : GuidTypeDescriptionAttribute
    {
        public string TypeHierarchyId { get; }

        public DescriptionExAttribute(string description, string typeHierarchyId) :
            base(description)
        {
            TypeHierarchyId = typeHierarchyId;
        }

        /// <summary>
        /// Leaves TypeHierarchyId null, so GetHierrarchyId returns null for fields tagged through
        /// this constructor.
        /// </summary>
        public DescriptionExAttribute(string description) :
            base(description)
        {

        }
    }

    public static class DbLayerHandler
    {
        /// <summary>
        /// Keyed by DbLayer field name; fields without the attribute map to Guid.Empty.
        /// </summary>
        public static readonly Dictionary<string, Guid> LayerGuids;



        static DbLayerHandler()
        {
            LayerGuids = new Dictionary<string, Guid>();
            // GetFields on an enum type also returns its instance field value__, which has no
            // attribute and so is stored with Guid.Empty.
            FieldInfo[] allFields = typeof(DbLayer).GetFields();
            foreach (FieldInfo field in allFields)
            {
                DescriptionExAttribute[] attributes = (DescriptionExAttribute[])field.GetCustomAttributes(typeof(DescriptionExAttribute),
                    false);
                LayerGuids.Add(field.Name, attributes.Length > 0 ? attributes[0].GuidValue : Guid.Empty);
            }
        }

        /// <summary>
        /// Normally served from the cache. A value that is not a declared member, such as
        /// (DbLayer)999, gets a string that names no field, so field is null and Guid.Empty is
        /// returned.
        /// </summary>
        public static Guid GetDiscipline(DbLayer value)
        {
            if (LayerGuids.ContainsKey(value.ToString())) return LayerGuids[value.ToString()];

            FieldInfo field = value.GetType().GetField(value.ToString());

            if (field == null) return Guid.Empty;

            DescriptionExAttribute[] attributes = (DescriptionExAttribute[])field.GetCustomAttributes(typeof(DescriptionExAttribute),
                false);
            return attributes.Length > 0 ? attributes[0].GuidValue : Guid.Empty;
        }

        public static string GetHierrarchyId(Guid discipline)
        {
            // When no layer has this Guid, GetLayer yields default(DbLayer), the zero value, and
            // the lookup continues with that value.
            DbLayer layer = GetLayer(discipline);

            FieldInfo field = layer.GetType().GetField(layer.ToString());

            if (field == null) return null;

            DescriptionExAttribute[] attributes = (DescriptionExAttribute[])field.GetCustomAttributes(typeof(DescriptionExAttribute),
                false);
            return attributes.Length > 0 ? attributes[0].TypeHierarchyId : null;
        }



        public static DbLayer GetLayer(Guid discipline)
        {
            DbLayer[] allLayers = (DbLayer[])Enum.GetValues(typeof(DbLayer));
            // Enum.GetValues returns values sorted by underlying value, so if several members
            // share a Guid the lowest wins; Guid.Empty matches the first member without an
            // attribute, and no match gives default(DbLayer).
            return allLayers.FirstOrDefault(value => GetDiscipline(value).Equals(discipline));
        }

        public static bool IsStructuralAnalysisDomain(DbLayer layer)
        {
            return layer == DbLayer.StructuralAnalysisModel ||
                                             layer == DbLayer.StructuralAnalysisLoadModel ||
                                             layer == DbLayer.StructuralAnalysisReactionModel;
        }

        /// <summary>
        /// Only these two members count as internal; any other value, including undeclared ones,
        /// returns false.
        /// </summary>
        public static bool IsInternal(DbLayer layer) => layer == DbLayer.RevisionComparison ||
                                                       layer == DbLayer.CollisionModel;
    }
}
