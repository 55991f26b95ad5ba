/*
 * Defines Structure, the base class for the structure types, which keeps its type id, number,
 * start and end dates and color in the "Structure" property group. Two attribute ids passed to
 * AddProperty are redirected to the date properties instead of the base store.
 */
using System;

using Newtonsoft.Json;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
  [DbType("F3E9D506-2F73-49F1-8DCB-2932808D1466", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
  public class Structure : DtObject
  {
    public override string ObjectName => DbObjectList.Objectname(typeof(Structure));
    public override Guid Elementtyp => DbObjectList.GetKey(typeof(Structure));
    [JsonIgnore]
    public virtual Guid StructureType
    {
      // With no stored StructureTypeId the type falls back to Elementtyp, and the setter turns
      // Guid.Empty into Elementtyp, so an Activity given Guid.Empty stores Activity's own key.
      get => GetGuidProperty("Structure", "StructureTypeId") ?? Elementtyp;
      set => AddProperty("Structure", "StructureTypeId", value != Guid.Empty ? value : Elementtyp);
    }

    public override bool AddProperty(Guid attributId, object value)
    {
      // For these two ids a value that is not a DateTime becomes null through the as-cast, the
      // setter then ignores it, and true is still returned.
      if (attributId.Equals(new Guid("A0E7CA78-3511-40CA-9D9F-0B85009C3D25")))
      {
        StartDate = value as DateTime?;
        return true;
      }
      else if (attributId.Equals(new Guid("F730E39E-D2E8-4CDC-BE50-2001E6A22EC9")))
      {
        EndDate = value as DateTime?;
        return true;
      }
      else
        return base.AddProperty(attributId, value);
    }

    [JsonIgnore]
    public override int? Nr
    {
      get => GetIntProperty("Structure", "Nr");
      set
      {
        // Nr, StartDate, EndDate and Color skip null assignments, so none of them can be cleared
        // through its setter.
        if (value != null) AddProperty("Structure", "Nr", value);
      }
    }
    [JsonIgnore]
    public DateTime? StartDate
    {
      get => GetDateTimeProperty("Structure", "StartDate");
      set
      {
        if (value != null) AddProperty("Structure", "StartDate", value);
      }
    }
    [JsonIgnore]
    public DateTime? EndDate
    {
      get => GetDateTimeProperty("Structure", "EndDate");
      set
      {
        if (value != null) AddProperty("Structure", "EndDate", value);
      }
    }
    [JsonIgnore]
    public int? Color
    {
      get => GetIntProperty("Structure", "Color");
      set
      {
        if (value != null) AddProperty("Structure", "Color", value);
      }
    }
  }
}
