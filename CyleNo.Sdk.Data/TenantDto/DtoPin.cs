/*
 * Holds pins placed on a model for an issue and their 3D positions, along with a project id
 * wrapper for post-processing and a flat pin record. DtoPin starts with non-null Position and
 * NormalVector in both of its constructors. The default constructor creates zero vectors. The copy
 * constructor builds new vectors from the source's coordinates, and uses zero vectors where the
 * source has null.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoPin : BaseDto
    {
        public DtoPin()
        {
            Position = new DtoPosition();
            NormalVector = new DtoPosition();
        }

        /// <summary>
        /// Copies the issue, object and topology node ids and the timestamp. Inherited BaseDto
        /// members such as Id are not assigned here.
        /// </summary>
        public DtoPin(DtoPin pin )
        {
            IssueId = pin.IssueId;
            ObjectId = pin.ObjectId;
            TopologyNodeId = pin.TopologyNodeId;
            // New DtoPosition instances, so changing the copy's coordinates never alters the
            // source pin.
            Position = pin.Position == null ? new DtoPosition() : new DtoPosition(pin.Position.X, pin.Position.Y, pin.Position.Z);
            NormalVector = pin.NormalVector == null ? new DtoPosition() : new DtoPosition(pin.NormalVector.X, pin.NormalVector.Y, pin.NormalVector.Z);
            Timestamp = pin.Timestamp;
        }

        [JsonProperty("issueId")]
        public Guid IssueId { get; set; }
        [JsonProperty("objectId", NullValueHandling =NullValueHandling.Ignore)]
        public Guid ObjectId { get; set; }
        [JsonProperty("topologyNodeId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? TopologyNodeId { get; set; }
        [JsonProperty("position")]
        public DtoPosition Position { get; set; }
        [JsonProperty("normalVector")]
        public DtoPosition NormalVector { get; set; }
        [JsonProperty("createdAt")]
        public DateTime Timestamp { get; set; }
    }

    public class DtoPosition
    {
        public DtoPosition()
        {

        }

        public DtoPosition(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        [JsonProperty("x")]
        public float X { get; set; }
        [JsonProperty("y")]
        public float Y { get; set; }
        [JsonProperty("z")]
        public float Z { get; set; }
    }
    
    public class DtoPostProcess
    {
        [JsonProperty("projectId")]
        public Guid ProjectId { get; set; }
    }
    
    /// <summary>
    /// Flat form of a pin with separate float coordinates and no JSON attributes, so its properties
    /// serialize under their own names. NewElementId is optional.
    /// </summary>
    public class DtoProblemPin
    {
        public virtual Guid Id { get; set; }
        public virtual Guid IssueId { get; set; }
        public virtual Guid ElementId { get; set; }
        public virtual string ElementType { get; set; }
        public virtual Guid? NewElementId { get; set; }
        public virtual float PositionX { get; set; }
        public virtual float PositionY { get; set; }
        public virtual float PositionZ { get; set; }
        public virtual float NormalVectorX { get; set; }
        public virtual float NormalVectorY { get; set; }
        public virtual float NormalVectorZ { get; set; }
        public virtual DateTime Timestamp { get; set; }
    }
}
