/*
 * Holds the static lookup tables that sort IFC entity names into groups used when dividing an IFC
 * file, plus two lookups over them. ListOfElementNameString links fifteen uppercase entity names
 * to IfcElementNamesByDividing values, and IfcElementNameFromType reads it in reverse, from value
 * to name. DivideFileTypeElementsList lists, for each DivideIfcFileType, the entity names that
 * belong to it. The static constructor inverts it once into a private name-to-group map, which
 * FindIfcFileTypeForElement then reads. Every name in the first table also sits in a non-General
 * group of the second, so a name returned by IfcElementNameFromType always resolves to a specific
 * group.
 */
using System.Collections.Generic;
using System.Linq;

namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// Liste von IFC Element, die für das Dividieren der IfcDatei relevant sind.
    /// </summary>
    public static class DataForDividing
    {
        /// <summary>
        /// The linked 'ifc entity names' to an 'element name'
        /// </summary>
        public static Dictionary<string, IfcElementNamesByDividing> ListOfElementNameString = new Dictionary
            <string, IfcElementNamesByDividing>
                                                                                                  {
                                                                                                      {
                                                                                                          "IFCCARTESIANPOINT",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcCartesianPoint
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCDIRECTION",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcDirection
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCLOCALPLACEMENT",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcLocalPlacement
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCAXIS1PLACEMENT",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcAxis1Placement
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCAXIS2PLACEMENT3D",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcAxis2Placement3D
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCAXIS2PLACEMENT2D",IfcElementNamesByDividing.DivideIfcElName_IfcAxis2Placement2D
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCPOLYLOOP",IfcElementNamesByDividing.DivideIfcElName_IfcPolyLoop
                                                                                                          },
                                                                                                       {
                                                                                                          "IFCPOLYLINE",IfcElementNamesByDividing.DivideIfcElName_IfcPolyline
                                                                                                          },
                                                                                                       {
                                                                                                          "IFCFACE",IfcElementNamesByDividing.DivideIfcElName_IfcFace
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCFACEBOUND",IfcElementNamesByDividing.DivideIfcElName_IfcFaceBound
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCFACEOUTERBOUND",IfcElementNamesByDividing.DivideIfcElName_IfcFaceOuterBound
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCPRESENTATIONSTYLEASSIGNMENT",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcPresentationStyleAssignment
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCSURFACESTYLE",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcSurfaceStyle
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCSURFACESTYLERENDERING",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcSurfaceStyleRendering
                                                                                                          },
                                                                                                      {
                                                                                                          "IFCCOLOURRGB",
                                                                                                          IfcElementNamesByDividing.DivideIfcElName_IfcColourRgb
                                                                                                          }
                                                                                                  };

        /// <summary>
        /// The DividerFileType and the belonging elements.
        /// </summary>
        public static Dictionary<DivideIfcFileType, List<string>> DivideFileTypeElementsList = new
            Dictionary<DivideIfcFileType, List<string>>
                                                                                                  {
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_General
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_Properties
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCRELDEFINESBYPROPERTIES",
                                                                                                              "IFCPROPERTYSET",
                                                                                                              "IFCPROPERTYSINGLEVALUE",
                                                                                                              "IFCCOMPLEXPROPERTY",
                                                                                                              "IFCPROPERTYLISTVALUE",
                                                                                                              "IFCPROPERTYBOUNDEDVALUE",
                                                                                                              "IFCPROPERTYENUMERATEDVALUE",
                                                                                                              "IFCPROPERTYREFERENCEVALUE",
                                                                                                              "IFCPROPERTYTABLEVALUE",
                                                                                                              "IFCQUANTITYSET",
                                                                                                              "IFCELEMENTQUANTITY", "IFCPHYSICALQUANTITY",
                                                                                                              "IFCPHYSICALSIMPLEQUANTITY",
                                                                                                              "IFCQUANTITYAREA",
                                                                                                              "IFCQUANTITYCOUNT",
                                                                                                              "IFCQUANTITYLENGTH",
                                                                                                              "IFCQUANTITYTIME",
                                                                                                              "IFCQUANTITYVOLUME",
                                                                                                              "IFCQUANTITYWEIGHT",
                                                                                                              "IFCPHYSICALCOMPLEXQUANTITY"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_CartesianPoint
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCCARTESIANPOINT"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .DivideIfcType_Direction
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCDIRECTION"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_Placement
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCLOCALPLACEMENT",
                                                                                                              "IFCAXIS1PLACEMENT",
                                                                                                              "IFCAXIS2PLACEMENT3D",
                                                                                                              "IFCAXIS2PLACEMENT2D"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .DivideIfcType_Styles
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCPRESENTATIONSTYLEASSIGNMENT",
                                                                                                              "IFCSURFACESTYLE",
                                                                                                              "IFCSURFACESTYLERENDERING",
                                                                                                              "IFCCOLOURRGB"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_Material
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCMATERIALLAYERSETUSAGE",
                                                                                                              "IFCMATERIALLAYERSET",
                                                                                                              "IFCMATERIALLAYER",
                                                                                                              "IFCMATERIAL",
                                                                                                              "IFCMATERIALPROFILESETUSAGE",
                                                                                                              "IFCMATERIALPROFILESET",
                                                                                                              "IFCMATERIALPROFILE",
                                                                                                              "IFCMATERIALCONSTITUENTSET",
                                                                                                              "IFCMATERIALCONSTITUENT"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_Polylines
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCPOLYLOOP",
                                                                                                              "IFCPOLYLINE"
                                                                                                          }
                                                                                                          },
                                                                                                      {
                                                                                                          DivideIfcFileType
                                                                                                          .
                                                                                                          DivideIfcType_Faces
                                                                                                          ,
                                                                                                          new List
                                                                                                          <string>()
                                                                                                          {
                                                                                                              "IFCFACE",
                                                                                                              "IFCFACEBOUND",
                                                                                                              "IFCFACEOUTERBOUND"
                                                                                                          }
                                                                                                          }
                                                                                                  };

        /// <summary>
        /// The elements and their belonging DividerFileType.
        /// </summary>
        private static readonly Dictionary<string, DivideIfcFileType> DivideFileTypeElementsListSort;

        /// <summary>
        /// Runs once, before the first access to any member of the class, and after the field
        /// initializers above have filled DivideFileTypeElementsList, so the inversion sees the
        /// full table. It builds a reverse map so that finding the group of a name is one hash
        /// lookup instead of a scan through all nine groups' lists. The map copies the contents at
        /// this moment: names later added to or removed from the public DivideFileTypeElementsList
        /// are not seen by FindIfcFileTypeForElement. If this constructor throws, the type fails to
        /// initialize and every later access to DataForDividing throws TypeInitializationException.
        /// </summary>
        static DataForDividing()
		{
            // The map uses the default string comparer, so its keys are case-sensitive;
            // FindIfcFileTypeForElement therefore uppercases its argument to match the
            // all-uppercase names stored in the lists. Because the field is readonly, the
            // reference can be set only here or in an initializer, so after this constructor
            // finishes the same dictionary instance is used for the lifetime of the process.
            DivideFileTypeElementsListSort = new Dictionary<string, DivideIfcFileType>();
            // Walks each group together with its list of names. DivideIfcType_General has an empty
            // list, so it adds no entries and can be produced only by the fallback in
            // FindIfcFileTypeForElement. With the current lists the other eight groups contribute
            // 20 (Properties) + 1 (CartesianPoint) + 1 (Direction) + 4 (Placement) + 4 (Styles) +
            // 9 (Material) + 2 (Polylines) + 3 (Faces) = 44 entries to the reverse map.
            foreach (KeyValuePair<DivideIfcFileType, List<string>> kvp in DivideFileTypeElementsList)
            {
                // Each name in a group's list becomes a key that points back to that group; for
                // example, "IFCAXIS1PLACEMENT" from the Placement list maps to
                // DivideIfcType_Placement, and "IFCMATERIALLAYER" from the Material list maps to
                // DivideIfcType_Material.
                foreach (string s in kvp.Value)
                {
                    // Dictionary.Add throws ArgumentException when the key is already present, so
                    // a name may appear in only one group's list. Listing the same name under two
                    // groups would make the type initializer fail, and with it every use of the
                    // class, rather than silently choosing one group. The current lists hold no
                    // name twice, so all 44 additions succeed.
                    DivideFileTypeElementsListSort.Add(s, kvp.Key);
                }
            }
        }

        /// <summary>
        /// Ifc element name of a dividing element type
        /// </summary>
        /// <param name="elemtype"></param>
        /// <returns></returns>
        public static string IfcElementNameFromType(IfcElementNamesByDividing elemtype)
        {
            // ContainsValue and the FirstOrDefault below each scan the fifteen entries one by one,
            // since the dictionary is keyed by name, not by enum value. The guard matters because
            // FirstOrDefault on a miss yields a default KeyValuePair whose Key is null; checking
            // first turns a miss into an empty string instead. Example:
            // DivideIfcElName_IfcPolyLoop is found, and the key "IFCPOLYLOOP" is returned. Each
            // enum value currently appears under only one key, so there is no choice between
            // several names.
            if (ListOfElementNameString.ContainsValue(elemtype))
                return ListOfElementNameString.FirstOrDefault(x => x.Value == elemtype).Key;
            // Reached for any enum value not listed in ListOfElementNameString; callers get an
            // empty string, never null, and can test the result with string.IsNullOrEmpty or a
            // comparison against string.Empty.
            return string.Empty;
        }

        /// <summary>
        /// Find 'IfcFileTpye' for a element name
        /// </summary>
        /// <param name="elemName"></param>
        /// <returns></returns>
        public static DivideIfcFileType FindIfcFileTypeForElement(string elemName)
        {
            // Null and empty names give DivideIfcType_undefined, which no list maps to, so callers
            // can tell missing input apart from an unknown name, which gets General instead. A
            // string made only of spaces is not empty, so it goes on to the lookup, finds no key,
            // and ends up as General.
            if (string.IsNullOrEmpty(elemName))
                return DivideIfcFileType.DivideIfcType_undefined;
            // Uppercasing lets mixed-case input match the stored uppercase keys; for example
            // "IfcDirection" becomes "IFCDIRECTION" and "ifcFace" becomes "IFCFACE". Without this
            // step only names already written in uppercase would be found, and all others would
            // fall through to General.
            string key = elemName.ToUpper();
            // A known name returns its group: "IFCDIRECTION" gives DivideIfcType_Direction, and
            // "IFCQUANTITYAREA" gives DivideIfcType_Properties. Any other non-empty name, such as
            // "IFCWALL", falls back to DivideIfcType_General, so every non-empty name yields some
            // group and this method never returns undefined for it. The ContainsKey check before
            // the indexer avoids the KeyNotFoundException the indexer would throw for such names.
            return DivideFileTypeElementsListSort.ContainsKey(key) ? DivideFileTypeElementsListSort[key] : DivideIfcFileType.DivideIfcType_General;
        }
    }

}
