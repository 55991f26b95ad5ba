/*
 * Property attribute with the same id and table reference fields as DbPropertyRefCompanyAttribute
 * plus a RefUserInfo flag; the id is stored as a string and parsed by Id().
 */
using System;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Spaltenreferenz: Fremdschlüssel für Namen aus benannter Tabelle
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbPropertyRefNameAttribute : Attribute
    {
        /// <summary>
        /// Constructors without a reference leave the table names empty and both flags false.
        /// </summary>
        public DbPropertyRefNameAttribute()
        {
            Guid id = Guid.Empty;
            FreeAttribId = id.ToString();
        }

        public DbPropertyRefNameAttribute(string freeAttribId)
        {
            FreeAttribId = freeAttribId;
        }

        /// <param name="refUserInfo">Pseudo name UserName instead of UnitName</param>
        public DbPropertyRefNameAttribute(string value, bool refValueFromSystemDb, string refTableName, string refColumnName, string refValueColumnName, bool refUserInfo=false)
        {
            FreeAttribId = value;
            RefValueFromSystemDb = refValueFromSystemDb;
            RefTableName = refTableName;
            RefColumnName = refColumnName;
            RefValueColumnName = refValueColumnName;
            RefUserInfo = refUserInfo;
        }

        public string FreeAttribId { get; protected set; }

        public Guid Id()
        {
            // Throws FormatException when FreeAttribId is not a GUID string.
            return new Guid(FreeAttribId);
        }

        /// <summary>
        /// Has no initializer; as a bool it starts false like RefUserInfo.
        /// </summary>
        public bool RefValueFromSystemDb { get; set; }
        public string RefTableName { get; set; } = "";
        public string RefColumnName { get; set; } = "";
        public string RefValueColumnName { get; set; } = "";
        public bool RefUserInfo { get; set; } = false;
    }
}
