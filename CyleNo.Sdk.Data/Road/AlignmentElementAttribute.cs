/*
 * Tags element classes with a type name such as "Arc" or "Spiral"; AttributeUsage limits it to
 * classes.
 */
using System;

namespace CyleNo.Sdk.Data.Road
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class AlignmentElementAttribute : Attribute
    {
        public AlignmentElementAttribute(string type)
        {
            Type = type;
        }

        public string Type { get; protected set; }
    }
}
