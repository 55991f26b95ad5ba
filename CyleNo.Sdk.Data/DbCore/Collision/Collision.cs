/*
 * Represents a collision record belonging to a project: its Parent is exposed as Project, and
 * AddCollisionElement attaches elements as children tagged with a shared article id. Elementtyp is
 * resolved lazily and can be replaced by assignment.
 */
using System;
using CyleNo.Sdk.IfcData;
using CyleNo.Sdk.Data;


namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("A330FDE2-1A2F-48ED-A6E3-90B92965DCA6", DbObjectType.Collision, DbLayer.CollisionModel)]

    public class Collision : DtObject
    {
        #region Declarations

        /// <summary>
        /// Written into each added element's Element/ArticleID entry, which RootElement exposes as
        /// Template.
        /// </summary>
        public static readonly Guid ColArticleId = new Guid("CA232D2D-1620-46A0-B510-9901A51D1B25");
        private Guid _elementTyp = Guid.Empty;


        /// <summary>
        /// Colours are held as signed 32-bit ARGB integers.
        /// </summary>
        public static readonly int ColorOpenARGB = -65536;
        public static readonly int ColorUnresolvedARGB = -256;

        public static readonly int ColorResolvedARGB = -16711936;
        #endregion


        public override string ObjectName => DbObjectList.Objectname(typeof(Collision));

        public override Guid Elementtyp
        {
            get
            {
                // Guid.Empty means not yet resolved, so assigning Guid.Empty makes the next get
                // fall back to the registered key.
                if (_elementTyp == Guid.Empty) _elementTyp = DbObjectList.GetKey(typeof(Collision));
                return _elementTyp;
            }
            set => _elementTyp = value;
        }


        /// <summary>
        /// A null Parent reads as Guid.Empty.
        /// </summary>
        public Guid Project { get => Parent ?? Guid.Empty; set => Parent = value; }


        // standardmäßig wird das Element als Child hinzugefügt
        public bool AddCollisionElement(DtObject ce)
        {
            // Without a project there is no parent to link to, so the element is left untouched
            // and false is returned.
            if (Project == Guid.Empty) return false;
            // legt die Eltern Kind beziehung unterhalb des Project Roots fest.
            ce.LogParentID = Project;
            // legt einen ArticleId als Konstruktionsart fest.
            ce.AddProperty("Element", "ArticleID", ColArticleId);
            AddChild(ce);
            return true;
        }
    }
}
