/*
 * Marks a property with the id of its free attribute, kept as a string and parsed on demand by
 * Id().
 */
using System;

namespace CyleNo.Sdk.Data.DbCore
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DbPropertyAttribute : Attribute
    {
        public string FreeAttribId { get; protected set; }
        
        public DbPropertyAttribute()
        {
            Guid id = Guid.Empty;
            FreeAttribId = id.ToString();
        }

        public DbPropertyAttribute(string freeAttribId)
        {
            FreeAttribId = freeAttribId;
        }

        public Guid Id()
        {
            // Throws FormatException when FreeAttribId is not a GUID string.
            return new Guid(FreeAttribId);
        }
    }
}
