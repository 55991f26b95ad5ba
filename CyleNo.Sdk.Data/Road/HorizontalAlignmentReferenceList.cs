/*
 * Builds, once in the static constructor, a lookup from each AlignmentElement attribute key to the
 * HorizontalElement subclass carrying it in this assembly. It also creates elements from those
 * keys. The horizontal JSON converter calls Create with the "elementType" string, so a subclass
 * only needs the attribute and a parameterless constructor to be loadable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyleNo.Sdk.Data.Road
{


    public static class HorizontalAlignmentReferenceList
    {


        /// <summary>
        /// If GetTypes throws ReflectionTypeLoadException, the list stays empty and every lookup
        /// then falls back to UnknownHorizontalElement.
        /// </summary>
        static HorizontalAlignmentReferenceList()
        {
            HorizontalAlignments = new List<KeyValuePair<string, Type>>();
            try
            {
                var types = Assembly.GetExecutingAssembly().GetTypes();
                // IsSubclassOf also matches indirect subclasses, such as those deriving from
                // TransitionalHorizontalElement. Passing false for inherit means the attribute
                // must sit on the class itself.
                foreach (var type in types.Where(type => (type.IsSubclassOf(typeof(HorizontalElement)))))
                {
                    var atts = type.GetCustomAttributes(typeof(AlignmentElementAttribute), false);
                    foreach (var att in atts)
                    {
                        var alignmentAttribute = att as AlignmentElementAttribute;
                        if (alignmentAttribute == null)
                            continue;

                        var item = new KeyValuePair<string, Type>(alignmentAttribute.Type, type);
                        HorizontalAlignments.Add(item);
                    }
                }
            }
            catch (ReflectionTypeLoadException)
            {
            }
        }

        // ReSharper disable once FieldCanBeMadeReadOnly.Local
        private static readonly List<KeyValuePair<string, Type>> HorizontalAlignments;

        public static Type GetType(string type)
        {
            try
            {
                // No match, a null argument, or a null key all end in the catch and yield
                // UnknownHorizontalElement. If two types share a key, the first type found wins.
                var item = HorizontalAlignments.First(x => x.Key.Equals(type, StringComparison.OrdinalIgnoreCase));
                return item.Value;
            }
            catch (Exception)
            {
                return typeof(UnknownHorizontalElement);
            }
        }

        /// <summary>
        /// Activator needs a public parameterless constructor on the resolved type.
        /// </summary>
        public static HorizontalElement Create(string type)
        {
            var objType = GetType(type);
            return Activator.CreateInstance(objType) as HorizontalElement;
        }
    }
}
