using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Document
{
    /// <summary>
    /// Registered as an Attachment kind on the General layer.
    /// </summary>
    [DbType("DF642809-5459-4404-92E3-00212BF9A883", DbObjectType.Attachment, DbLayer.General)]
    public class Attachment : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Attachment));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Attachment));
    }
}
