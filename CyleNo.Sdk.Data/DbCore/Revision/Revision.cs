/*
 * Maps the metadata of a revision record onto properties in the "Revision" group: number, user,
 * application, division, timestamp, schema name, input type and release. Each accessor reads and
 * writes by group and key through the DtObject property helpers. Most are hidden from Json.NET, so
 * these values are reached only through the property calls.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// DbObjektType Revision
    /// </summary>
    [DbType("00000000-0000-0000-0000-000000000000", DbObjectType.Revision)]
    public class Revision : DtObject
    {
        /// <summary>
        /// Returns Guid.Empty directly instead of looking the type up, unlike the ObjectName
        /// override just below it.
        /// </summary>
        public override Guid Elementtyp  { get { return Guid.Empty; } }
        public override string ObjectName  { get { return DbObjectList.Objectname(typeof(Revision)); } }

        #region DbPropertiesCommonOverride
        /// <summary>
        /// <RevisionNr>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public override int? Nr
        {
            get { return GetIntProperty("Revision", "RevisionNr"); }
            // Assigning null is ignored rather than clearing the entry, so once a number is stored
            // it can only be replaced, never removed, through this setter. User, Application,
            // Division and DateTime behave the same way.
            set { if(value.HasValue)AddProperty("Revision", "RevisionNr", value); }
        }

        /// <summary>
        /// <UserID> *Attributes* *Revision* *Guid*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public Guid? User
        {
            get { return GetGuidProperty("Revision", "UserID"); }
            set { if (value.HasValue)AddProperty("Revision", "UserID", value); }
        }

        /// <summary>
        /// <ApplicationID> *Attributes* *Revision* *Guid*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public Guid? Application
        {
            get { return GetGuidProperty("Revision", "ApplicationID"); }
            set { if (value.HasValue)AddProperty("Revision", "ApplicationID", value); }
        }

        /// <summary>
        /// <DivisionID> *Attributes* *Revision* *Guid*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public override Guid? Division
        {
            get { return GetGuidProperty("Revision", "DivisionID"); }
            set { if (value.HasValue)AddProperty("Revision", "DivisionID", value); }
        }
        /// <summary>
        /// <DateTime> *Attributes* *Revision* *DateTime*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public DateTime? DateTime
        {
            get { return GetDateTimeProperty("Revision", "DateTime"); }
            set { if(value.HasValue) AddProperty("Revision", "DateTime", value); }
        }

        /// <summary>
        /// <SchemaName> *Attributes* *Revision* *String*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string SchemaName
        {
            get { return GetStringProperty("Revision", "SchemaName"); }
            // A null assignment leaves any stored schema name in place, and InputType follows the
            // same rule. An empty string, however, is still written.
            set { if (value != null) AddProperty("Revision", "SchemaName", value); }
        }

        /// <summary>
        /// <InputType> *Attributes* *Revision* *String*
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public string InputType
        {
            get { return GetStringProperty("Revision", "InputType"); }
            set { if (value != null) AddProperty("Revision", "InputType", value); }
        }

        /// <summary>
        /// <Release> *Attributes* *Revision* *Number*
        /// </summary>
        public short Release
        {
            // When no release is stored, GetValueOrDefault turns the missing value into 0, so
            // callers can't tell "unset" apart from release 0.
            get { return GetInt16Property("Revision", "Release").GetValueOrDefault(); }
            // Unlike the other setters here, this one always writes, because a short cannot be
            // null. Release is also not marked JsonIgnore.
            set { AddProperty("Revision", "Release", value); }
        }
        #endregion
    }
}
