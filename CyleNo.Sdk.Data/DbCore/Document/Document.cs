/*
 * Registers a document as an Attachment object kind on the general layer, with name and type key
 * looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Document
{
    [DbType("D1FCA5CE-6270-44ED-B436-1807E38AA9C2", DbObjectType.Attachment, DbLayer.General)]
    public class Document : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Document));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Document));
    }
}
