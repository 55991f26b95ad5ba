/*
 * Steel-layer base for fastening kinds. MechanicalFastener and Weld derive from it and replace
 * both lookups with their own.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;


namespace CyleNo.Sdk.Data.DbCore.Steel
{
  /// <summary>
  /// Extended with Fastener
  /// </summary>
  [DbType("436B5206-DEAB-402d-8796-EECAA97076AE", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
  public class Fastener : RootElement
  {
    public override string ObjectName => DbObjectList.Objectname(typeof(Fastener));
    /// <summary>
    /// A subclass that does not override this reports Fastener's key.
    /// </summary>
    public override Guid Elementtyp => DbObjectList.GetKey(typeof(Fastener));
  }
}
