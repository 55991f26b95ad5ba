/*
 * Describes overlays and overlay sets for JSON. An overlay carries a position that adds an
 * optional 4x4 matrix to a cutting plane. The nested Matrix44Converter writes the matrix as an
 * object with an elements array of 16 numbers in row order, from M11 to M44, and reads it back in
 * the same order. Both directions catch any exception, print it to the console and carry on. A
 * failed write then emits nothing, and a failed read yields null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Numerics;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoOverlay : BaseDto
    {
        [JsonProperty("overlaySetId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? OverlaySetId { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description")]
        public virtual string Description { get; set; }

        [JsonProperty("overlayPosition", NullValueHandling = NullValueHandling.Ignore)]
        public DtoOverlayPosition OverlayPosition { get; set; }

        /// <summary>
        /// AttachmentId is a non-nullable Guid, so the null setting never drops it and Guid.Empty
        /// is still written.
        /// </summary>
        [JsonProperty("attachmentId", NullValueHandling = NullValueHandling.Ignore)]

        public Guid AttachmentId { get; set; }

        /// <summary>
        /// Left out when 0, so a payload without attachmentVersion reads back as 0.
        /// </summary>
        [JsonProperty("attachmentVersion", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int AttachmentVersion { get; set; }

        [JsonProperty("created")]
        public virtual DateTime Created { get; set; }

        [JsonProperty("changed")]
        public virtual DateTime Changed { get; set; }

        [JsonProperty("author")]
        public virtual DtoMediumUser Author { get; set; }

        [JsonProperty("thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Thumbnail { get; set; }

        [JsonProperty("index", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int OrderNumber { get; set; }
    }
    
    public class DtoOverlayPosition : DtoCuttingPlane
    {
        /// <summary>
        /// With NullValueHandling.Ignore, a null matrix omits the translationMatrix key, so the
        /// converter normally receives only non-null values when writing.
        /// </summary>
        [JsonProperty("translationMatrix", NullValueHandling = NullValueHandling.Ignore),
        JsonConverter(typeof(Matrix44Converter))]
        public virtual Matrix4x4? TranslationMatrix { get; set; }

        public class Matrix44Converter : JsonConverter<Matrix4x4?>
        {
            public override void WriteJson(JsonWriter writer, Matrix4x4? matrix4, JsonSerializer serializer)
            {
                // A null matrix writes nothing at all.
                if (matrix4 == null) return;
                try
                {
                    // Row-major order: M11 to M14 come first, so index 4 holds M21 and index 12
                    // holds M41.
                    JArray elementsArray = new JArray(
                         matrix4.Value.M11, matrix4.Value.M12, matrix4.Value.M13, matrix4.Value.M14,
                         matrix4.Value.M21, matrix4.Value.M22, matrix4.Value.M23, matrix4.Value.M24,
                         matrix4.Value.M31, matrix4.Value.M32, matrix4.Value.M33, matrix4.Value.M34,
                         matrix4.Value.M41, matrix4.Value.M42, matrix4.Value.M43, matrix4.Value.M44
                         );

                    // Wraps the 16 values as {"elements": [...]}, the shape ReadJson expects.
                    var jObject = new JObject { { "elements", JArray.FromObject(elementsArray) } };
                    jObject.WriteTo(writer);
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            public override Matrix4x4? ReadJson(JsonReader reader, Type objectType, Matrix4x4? existingValue, bool hasExistingValue, JsonSerializer serializer)
            { 
                try
                {
                    // JObject.Load needs the reader to be at the start of an object. Any other
                    // token throws, is caught below and yields null.
                    var obj = JObject.Load(reader);
                    var elementsArray =  obj["elements"] as JArray;
                    var values = elementsArray?.ToObject<List<float>>();
                    // Only exactly 16 values give a matrix, filled in the same row order as
                    // written. A missing elements key, a value that is not an array, or any other
                    // count returns null without throwing.
                    return values?.Count==16 ? new Matrix4x4(values[0], values[1], 
                        values[2], values[3], values[4], values[5], values[6], values[7], values[8], 
                        values[9], values[10], values[11], values[12], values[13], values[14], values[15]) : (Matrix4x4?)null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return null;
                }
            }
        }
    }

    public class DtoOverlaySet : BaseDto
    {
        [JsonProperty("projectId")]
        public virtual Guid ProjectId { get; set; }

        [JsonProperty("name")]
        public virtual  string Name { get; set; }

        [JsonProperty("description")]
        public virtual  string Description { get; set; }

        [JsonProperty("author")]
        public virtual DtoMediumUser Author { get; set; }

        [JsonProperty("created")]
        public virtual  DateTime CreatedAt { get; set; }

        [JsonProperty("changed")]
        public virtual  DateTime Modified { get; set; }

        /// <summary>
        /// The JSON key here is capitalized Thumbnail, unlike the lowercase thumbnail key of
        /// DtoOverlay.
        /// </summary>
        [JsonProperty("Thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public virtual  string Thumbnail { get; set; }

        [JsonProperty("structureId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? StructureId { get; set; }

        [JsonProperty("structureElementId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? StructureElementId { get; set; }
    }
}
