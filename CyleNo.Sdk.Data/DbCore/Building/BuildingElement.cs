/*
 * Base for building-model elements that adds three string accessors over the property table to
 * what RootElement already offers. Its name and type key are looked up in DbObjectList by this
 * exact class, so each subclass overrides both to report its own.
 */
using System;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("0F106AF0-A919-44c5-B211-15BD5EF620B6", DbObjectType.Element, DbLayer.BuildingModel)]
    public class BuildingElement : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildingElement));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildingElement));


        /// <summary>
        /// Trade is stored under a named group, while Unit and Codetext below use the single
        /// dotted-key overloads of GetStringProperty and AddProperty.
        /// </summary>
        [JsonIgnore()]
        public string Trade { get => GetStringProperty("CAD Attributes", "Trade"); set => AddProperty("CAD Attributes", "Trade", value); }

        [JsonIgnore()]
        public string Unit { get => GetStringProperty("tabAttribArchitecture.Unit"); set => AddProperty("tabAttribArchitecture.Unit", value); }

        [JsonIgnore()]
        public string Codetext { get => GetStringProperty("tabAttribArchitecture.Codetext"); set => AddProperty("tabAttribArchitecture.Codetext", value); }
    }
}
