/*
 * Property attribute that, beside a free attribute id, records a reference to another table:
 * whether it is read from the system database, the table name, a column name and a value column
 * name.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Spaltenreferenz: Fremdschlüssel für Namen aus benannter Tabelle
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbPropertyRefCompanyAttribute : Attribute
    {
        /// <summary>
        /// Only the id is set; the reference properties keep their defaults, empty strings and
        /// false.
        /// </summary>
        public DbPropertyRefCompanyAttribute()
        {
            Guid id = Guid.Empty;
            FreeAttribId = id.ToString();
        }

        public DbPropertyRefCompanyAttribute(string freeAttribId)
        {
            FreeAttribId = freeAttribId;
        }

        public DbPropertyRefCompanyAttribute(string value, bool refValueFromSystemDb, string refTableName, string refColumnName, string refValueColumnName)
        {
            FreeAttribId = value;
            RefValueFromSystemDb = refValueFromSystemDb;
            RefTableName = refTableName;
            RefColumnName = refColumnName;
            RefValueColumnName = refValueColumnName;
        }

        public string FreeAttribId { get; protected set; }

        public Guid Id()
        {
            // Throws FormatException when FreeAttribId is not a GUID string.
            return new Guid(FreeAttribId);
        }
        public bool RefValueFromSystemDb { get; set; } = false;
        public string RefTableName { get; set; } = "";
        public string RefColumnName { get; set; } = "";
        public string RefValueColumnName { get; set; } = "";
    }
}
