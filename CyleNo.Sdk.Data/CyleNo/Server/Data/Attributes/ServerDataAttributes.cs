using System;

namespace CyleNo.Server.Data.Attributes
{
    /// <summary>
    /// Marks a string property that is never sent as null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BimConverterNoNullsAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the JSON key (ConversionName) and the table column (ColumnName) of a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributePropertyAttribute : Attribute
    {
        public string ConversionName { get; set; }

        public string ColumnName { get; set; }
    }
}
