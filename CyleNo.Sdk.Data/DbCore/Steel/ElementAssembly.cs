/*
 * Defines the ElementAssembly element of the steel-model layer, which takes its object name and
 * type key from DbObjectList by its own type.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Steel
{
    [DbType("315BC152-DA91-4857-A2E1-DFF14B78520C", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class ElementAssembly : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ElementAssembly));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ElementAssembly));
    }
}
