using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.SnapShot
{
    /// <summary>
    /// Element of DbObjektType Slide
    /// </summary>
    [DbType("00000000-0000-0000-0000-000000000105", DbObjectType.Slide)]
    public class Slide : DtObject
    {
        /// <summary>
        /// *Relation* *[NotEditable]* GUID of the corresponding {@link SlideShow}.
        /// </summary>
        [JsonIgnore]
        public Guid? SlideShow
        {
            // The relation is kept under the "Relation" group with the key "SlideShow-Slide".
            // Reading and writing must use this same pair or the link is lost.
            get { return GetGuidProperty("Relation", "SlideShow-Slide"); }
            set { AddProperty("Relation", "SlideShow-Slide", value); }
        }

        #region DbProperties.ObjectLog

        /// <summary>
        /// *ObjectLog* *[NotEditable]* DateTime of creation.
        /// </summary>
        [JsonIgnore]
        public virtual DateTime? Created
        {
            // The ObjectLog values are kept in property groups and not written as JSON members.
            // That is why each one is marked JsonIgnore.
            get { return GetDateTimeProperty("ObjectLog", "Created"); }
            set { AddProperty("ObjectLog", "Created", value); }
        }

        /// <summary>
        /// *ObjectLog* *[NotEditable]* DateTime of last change.
        /// </summary>
        [JsonIgnore]
        public virtual DateTime? Changed
        {
            // The property is named Changed, but the value lives under the key "Modified". Keep
            // this key so that stored data still maps to it.
            get { return GetDateTimeProperty("ObjectLog", "Modified"); }
            set { AddProperty("ObjectLog", "Modified", value); }
        }

        /// <summary>
        /// *ObjectLog* *[NotEditable]* GUID of user that created this element.
        /// </summary>
        [JsonIgnore]
        public virtual Guid? Author
        {
            // The property is named Author, but the value lives under the key "CreatedBy" in the
            // ObjectLog group.
            get { return GetGuidProperty("ObjectLog", "CreatedBy"); }
            set { AddProperty("ObjectLog", "CreatedBy", value); }
        }

        #endregion

        /// <summary>
        /// *Attributes* *Camera* *[NetEditable]* <CameraState>.
        /// </summary>
        [JsonIgnore]
        public virtual string CameraState
        {
            // The camera state is kept as a string in the "Slide" group. The setter stores the
            // string exactly as given.
            get { return GetStringProperty("Slide", "CameraState"); }
            set { AddProperty("Slide", "CameraState", (string)value); }
        }

        /// <summary>
        /// *Attributes* *Slide* *[NetEditable]* <Scene>.
        /// </summary>
        [JsonIgnore]
        public virtual string Scene
        {
            // If the stored value is not a string, the "as" cast returns null and no exception is
            // thrown.
            get { return GetProperty("Slide", "Scene") as string; }
            set { AddProperty("Slide", "Scene", value); }
        }

        /// <summary>
        /// The type key comes from the DbType registration of Slide, so the getter and the
        /// attribute always agree.
        /// </summary>
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Slide)); } }
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Slide)); } }
    }

    /// <summary>
    /// TypeElement adds no properties of its own. It carries only its registered type key and
    /// object name.
    /// </summary>
    [DbType("4E1DC6E8-BF84-4751-B453-264D00F5F56B", DbObjectType.TypeElement)]
    public class TypeElement : DtObject
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(TypeElement)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(TypeElement)); } }
    }

}
