/*
 * Builds a registry that links element GUID keys, DbObjectType values, CLR types and layers, and
 * answers lookups on it. The static constructor fills it once: every DtObject subclass in this
 * assembly through its DbTypeAttribute, then eight clash result types, then one runtime-compiled
 * type per IFC entity not yet covered. Lookups use List.Find, so a miss yields a default DbElement
 * with an empty key and a null type, which most getters turn into a fallback such as
 * AbstractProperty. The Create methods instantiate whatever type a lookup resolves.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;






namespace CyleNo.Sdk.Data.DbCore
{
    public static class DbObjectList
    {
        public static bool UseManagedCompatibilityMode = false;
        /// <summary>
        /// Filled only during static construction; Find returns the first match in registration
        /// order.
        /// </summary>
        private static readonly List<DbElement> Objects;

        /// <summary>
        /// Its default value (empty Key, null DbType) is what every Find here returns on a miss.
        /// </summary>
        public struct DbElement
        {
            public Guid Key;
            public DbObjectType Object;
            public Type DbType;
            public DbLayer Layer;
        }

        /// <summary>
        /// An exception escaping registration, such as a missing DbTypeAttribute or a duplicate IFC
        /// name, surfaces as TypeInitializationException and leaves the whole class unusable.
        /// </summary>
        static DbObjectList()
        {
            Objects = new List<DbElement>();

            // Add IfcEntities
            RegisterSubClasses<DtObject>();
        }

        /// <summary>
        /// Reads only the class's own DbTypeAttribute, not an inherited one; new Guid throws
        /// FormatException for a malformed Id string.
        /// </summary>
        private static DbElement GetDbElement(Type type)
        {
            if (UseManagedCompatibilityMode)
            {
                return new DbElement();
            }
            // lade elementTyp
            var attrs = type.GetCustomAttributes(typeof(DbTypeAttribute), false);
            foreach (var attr in attrs)
            {
                var attribute = attr as DbTypeAttribute;
                if (attribute == null) continue;
                
                return new DbElement
                {
                    Key = new Guid(attribute.Id),
                    Object = attribute.DbObjectType,
                    DbType = type,
                    Layer = attribute.Layer
                };
            }
            // So each DtObject subclass needs its own DbTypeAttribute.
            throw new ApplicationException($"The given element type {type} has no valid DbElement mapping! Please make sure the class has the DbTypeAttribute assigned.");
        }

        public static List<DbElement> ElementList()
        {
            // Returns a copy, so callers cannot change the registry itself.
            return Objects.ToList();
        }

        private static int RegisterSubClasses<T>()
        {
            int count = 0;
            Type[] types;
            try
            {
                types = Assembly.GetExecutingAssembly().GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                var strings = new List<string> { e.ToString() };
                strings.AddRange(e.LoaderExceptions.Select(item => item.ToString()));
                // Continues with the types that did load; the loader errors are written to a log
                // file below.
                types = e.Types.Where(t => t != null).ToArray();

                string logFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                logFolder += @"\Allplan\bim+\Logs";
                if(!Directory.Exists(logFolder)) Directory.CreateDirectory(logFolder);
                if (Directory.Exists(logFolder))
                {
                    // Each failure gets a file named by a fresh GUID under the user's local
                    // application data; a failed write is ignored.
                    string path = Path.Combine(logFolder, Guid.NewGuid() + ".txt");
                    try
                    {
                        File.WriteAllLines(path, strings);
                    }
                    catch (Exception) { }
                }
            }

            // IsSubclassOf excludes T itself but includes indirect subclasses.
            var typelist = types.Where(type => type.IsSubclassOf(typeof(T)));
            foreach (var type in typelist)
            {
                Objects.Add(GetDbElement(type));
                count++;
            }

            // special handling for clash result classes
            if(!UseManagedCompatibilityMode)
            {
                // Each clash type is compiled under a fixed GUID; if one fails, the later ones are
                // skipped, the earlier ones stay registered and count is not raised.
                try
                {
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_Reinforcement", new Guid("A9971843-0418-4AC4-A392-1BF5043FB562"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_MEP", new Guid("B80C6ABC-ED7E-4F7B-87BA-21194F56414C"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_Window/Door", new Guid("FFC6AB25-B3A9-1ECD-95BE-35B5E7475FAD"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_Shell", new Guid("D76A6719-D858-45D1-A8E9-929EFC58A356"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_Room", new Guid("CEF6B9B4-C737-4B24-88FA-C151CD8B712D"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_MEP/MEP", new Guid("E39CA9EA-5A12-49C5-961D-4DAAFE014F19"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_General_Objects", new Guid("9C170D3E-A12E-4D6D-829F-7A8A2E81BC27"))));
                    Objects.Add(GetDbElement(ClashFilterTypeBuilder.CompileResultType("Clash_General_objects/MEP", new Guid("973BA941-B460-4765-9342-38E5D2A7F550"))));
                    count += 8;
                }
                catch (Exception) { }
            }

            // Fill ElementList from IfcEntities
            var ifcObjectTypes = IfcStaticData.GetAllIfcObjects();
            foreach (var ifcObject in ifcObjectTypes)
            {
                // Skips entries that stand for another id, and ids already registered above, so
                // declared classes take precedence over generated ones.
                if (ifcObject.RepresentIfcId != Guid.Empty) continue;

                if (ExistTypeId(ifcObject.IfcId)) continue;

                var name = ifcObject.IfcName;
                // IfcWall becomes Wall, so generated names compare with class names.
                if (name.Substring(0, 3) == "Ifc")
                    name = name.Substring(3, name.Length - 3);


                // check, if we know the type by name..after the Ifc prefix
                if (ExistTypeName(name))
                {
                    // loads type and id only to throw an exception
                    var oldType = GetType(name);
                    var oldId = GetKey(oldType);
                    // The same stripped name under a second id aborts registration, since name
                    // lookups could not tell the two apart.
                    throw new ApplicationException($"The given element name {name} is defined for two independent id's (id1 = {oldId}; id2 ={ifcObject.IfcId})!");
                }
                // register the class
                try
                {
                    // A type that fails to compile is left out and not counted.
                    Objects.Add(GetDbElement(CommonDbObjectTypeBuilder.CompileResultType(name, ifcObject.IfcId, ifcObject.IfcLayerType))); count++;
                }
                catch (Exception) { }
            }

            return count;
        }

        public static bool ExistTypeId(Guid typeid)
        {
            // An empty Key means no entry was found.
            Guid id = Objects.Find(x => x.Key == typeid).Key;
            if (id == Guid.Empty) return false;
            return true;
        }

        public static bool ExistTypeName(string name)
        {
            // Matches Type.Name exactly and case-sensitively, without namespace; the first
            // registered class with that name wins.
            Guid id = Objects.Find(x => x.DbType.Name.Equals(name)).Key;
            if (id == Guid.Empty) return false;
            return true;
        }

        public static Guid ElementType(string name)
        {
            return Objects.Find(x => x.DbType.Name.Equals(name)).Key;
        }

        public static Type GetType(Guid elementType)
        {
            Type type = Objects.Find(x => x.Key == elementType).DbType;
            // Unknown keys resolve to AbstractProperty rather than null, so Create(Guid) builds
            // one for them.
            return type ?? typeof(AbstractProperty);
        }

        public static Type GetType(DbObjectType type)
        {
            // DbTypeAttribute defaults to Element, so many classes share a value and the first
            // registered one is returned.
            Type dbType = Objects.Find(x => x.Object == type).DbType;
            return dbType ?? typeof(AbstractProperty);
        }

        public static Type GetType(string name)
        {
            Type type = Objects.Find(x => x.DbType.Name.Equals(name)).DbType; 
            return type ?? ConvertOldNames(name);
        }

        private static Type ConvertOldNames(string name)
        {
            // Maps legacy names to current classes, e.g. Teilbild and DrawingNode both to
            // TopologyItem; anything else becomes AbstractProperty.
            switch (name)
            {
                case "RevisionComparison_ChangedGeometry": return typeof(Revision.ModifiedObject);
                case "RevisionComparison_Changed": return typeof(Revision.ModifiedProperty);
                case "RevisionComparison_Inserted": return typeof(Revision.NewObject);
                case "RevisionComparison_Deleted": return typeof(Revision.DeletedObject);
                case "WallLayer": return typeof(Building.MaterialLayer);
                case "Teilbild": case "DrawingNode": return typeof(Structure.TopologyItem);
                case "UndefinedBars": return typeof(Reinforcement.ReinforcingBar);
                case "UndefinedMesh": return typeof(Reinforcement.ReinforcingMesh);
                default: return typeof(AbstractProperty);
            }
        }

        public static string GetName(Guid elementType)
        {
            var type = Objects.Find(x => x.Key == elementType).DbType;
            // Unregistered keys give the NotImplementedName placeholder.
            return type?.Name ?? NotImplementedName;
        }

        public const string NotImplementedName = "not implemented";
        public static string GetName(Guid elementType, string resourceNameId)
        {
            var type = Objects.Find(x => x.Key == elementType).DbType;

            string knownName = KnownTypes(type);
            // Proxy, Element and Building override the class names; a null type from an unknown
            // key gets no override.
            if (knownName != string.Empty) return knownName;

            // Unknown keys fall back to the resource id without a leading ID_, e.g. ID_Wall gives
            // Wall.
            return type?.Name ?? (resourceNameId.StartsWith("ID_") ? resourceNameId.Substring(3, resourceNameId.Length - 3) : resourceNameId);
        }

        private static string KnownTypes(Type type)
        {
            if (type == typeof(Help.HelpObject)) return "Proxy";
            if (type == typeof(RootElement)) return "Element";
            if (type == typeof(BuildingElement)) return "Building";
            return string.Empty;
        }

        public static string Objectname(Type type)
        {
            var knownName = KnownTypes(type);
            if (knownName == string.Empty)
            {
                var element = Objects.Find(x => x.DbType == type);
                // Gives the DbObjectType name, e.g. Element for AbstractProperty; an unregistered
                // type gives the name of default(DbObjectType).
                return element.Object.ToString();
            }
            return knownName;
        }

        public static string Objectname(Guid elementType)
        {
            var element = GetElement(elementType);
            var knownName = KnownTypes(element.DbType);
            // Same result as Objectname(Type) but found by key; an unknown key gives a null DbType
            // and so the name of default(DbObjectType).
            return knownName == string.Empty ? element.Object.ToString() : knownName;
        }

        public static Guid Discpline(Guid elementType)
        {
            // An unknown key passes default(DbLayer) to DbLayerHandler.
            var layer = Objects.Find(x => x.Key == elementType).Layer;
            return DbLayerHandler.GetDiscipline(layer);
        }

        public static string DisciplineLayer(Guid elementType)
        {
            var element = GetElement(elementType);
            return element.Layer.ToString();
        }

        public static DbElement GetElement(Guid elementType)
        {
            return Objects.Find(x => x.Key == elementType);
        }

        public static Guid GetKey(Type type)
        {
            // Guid.Empty when the type is not registered.
            return Objects.Find(x => x.DbType == type).Key;
        }

        public static T Create<T>()
        {
            try
            {
                // Only a public parameterless constructor is used; without one, or if it throws,
                // the result is default(T).
                ConstructorInfo constructor = typeof (T).GetConstructor(new Type[0]);
                if (constructor != null)
                    return (T) constructor.Invoke(new object[] {});
                return default(T);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public static object Create(Guid elementType)
        {
            var type = GetType(elementType);
            // Activator exceptions propagate here, unlike in Create<T>.
            return Activator.CreateInstance(type);
        }

        public static object Create(DbObjectType objectType)
        {
            var type = GetType(objectType);
            return Activator.CreateInstance(type);
        }

        public static object Create(string name)
        {
            var type = GetType(name);
            // Resolves legacy names through ConvertOldNames as well.
            return Activator.CreateInstance(type);
        }
    }
}
