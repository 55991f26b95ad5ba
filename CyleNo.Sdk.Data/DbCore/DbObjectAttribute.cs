using System;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Marks a property table member whose value is converted on its way into and out of the
    /// attribute groups.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class DbObjectAttribute : Attribute
    {
        /// <summary>
        /// May replace the value in place; returns true when the property is to be skipped.
        /// </summary>
        public abstract bool IgnoreOrConvert(ref object value);

        /// <summary>
        /// Converts a stored value back to the property type; returns whether it did.
        /// </summary>
        public abstract bool ConvertBack(Type type, ref object value);
    }
}
