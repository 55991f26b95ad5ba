/*
 * Registers a covering layer as a finish-model element kind under CoveringObject, with name and
 * type key looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("0FB7C00E-8790-4428-866F-7BBF732D479C", DbObjectType.Element, DbLayer.FinishModel)]
    public class CoveringLayer : CoveringObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(CoveringLayer));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(CoveringLayer));
    }
}
