/*
 * Second Fastener subtype on the steel layer. It differs from MechanicalFastener only by its
 * registered type and name.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Steel
{
    /// <summary>
    /// a welded seam
    /// </summary>
    [DbType("44C5918B-6E42-43EB-89E5-3D9DDEDF757F", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class Weld : Fastener
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Weld));
        /// <summary>
        /// Its own key keeps welds apart from other fasteners.
        /// </summary>
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Weld));
    }
}
