/*
 * Maps AlignmentElement keys to the concrete VerticalElement subclasses in this assembly, building
 * the list once in the static constructor. The vertical JSON converter uses it to create elements
 * by key. Keys compare case-insensitively, so "circle" and "Circle" select the same class.
 */
using CyleNo.Sdk.Data.Road;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CyleNo.Sdk.Data.Road
{
    public static class VerticalAlignmentReferenceList
    {

        // ReSharper disable once FieldCanBeMadeReadOnly.Local
        private static readonly List<KeyValuePair<string, Type>> VerticalAlignments;

        static VerticalAlignmentReferenceList()
        {
            VerticalAlignments = new List<KeyValuePair<string, Type>>();
            try
            {
                var types = Assembly.GetExecutingAssembly().GetTypes();
                // Indirect subclasses count, so classes deriving through
                // TransitionalVerticalElement are found. A ReflectionTypeLoadException from
                // GetTypes leaves the list empty.
                foreach (var type in types.Where(type => (type.IsSubclassOf(typeof(VerticalElement)))))
                {
                    var atts = type.GetCustomAttributes(typeof(AlignmentElementAttribute), false);
                    foreach (var att in atts)
                    {
                        var alignmentAttribute = att as AlignmentElementAttribute;
                        if (alignmentAttribute == null)
                            continue;

                        var item = new KeyValuePair<string, Type>(alignmentAttribute.Type, type);
                        VerticalAlignments.Add(item);
                    }
                }
            }
            catch (ReflectionTypeLoadException)
            {
            }
        }

        /// <summary>
        /// Any lookup failure, including no match or null input, falls back to
        /// StraightVerticalElement rather than to an unknown type.
        /// </summary>
        public static Type GetType(string type)
        {
            try
            {
                var item = VerticalAlignments.First(x => x.Key.Equals(type, StringComparison.OrdinalIgnoreCase));
                return item.Value;
            }
            catch (Exception)
            {
                return typeof(StraightVerticalElement);
            }
        }

        /// <summary>
        /// The resolved type needs a public parameterless constructor.
        /// </summary>
        public static VerticalElement Create(string type)
        {
            var objType = GetType(type);
            return Activator.CreateInstance(objType) as VerticalElement;
        }
    }
}
