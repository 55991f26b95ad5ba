/*
 * Material data exchanged as JSON: free attribute values, material elements with their attribute
 * lists, two not-found exceptions, and DtoMaterialSurface for surface appearance.
 * DtoMaterialSurface keeps its colour twice: as DiffuseColor, with red in the low byte and blue in
 * the third, and as Argb, with alpha in the top byte and red in the third. It also keeps
 * Transparency from 0 to 100, which runs opposite to alpha from 255 down to 0. The constructors
 * and InitArgb convert between these forms, so InitArgb must run after DiffuseColor or
 * Transparency changes to bring Argb in line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CyleNo.Sdk.Data.DbCore;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Only Value can be null, so it is the only field NullValueHandling.Ignore can leave out; the
    /// two Guids are always written.
    /// </summary>
    public class DtoFreeAttributeObject
    {
        [JsonProperty("freeAttributeId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid FreeAttributeId { get; set; }

        [JsonProperty("typeId", NullValueHandling = NullValueHandling.Ignore)]
        public Guid TypeId { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public object Value { get; set; }
    }


    public class DtoMaterialElement : BaseDto
    {
        /// <summary>
        /// Guid is not nullable, so parentId is always written.
        /// </summary>
        [JsonProperty("parentId")]
        public virtual Guid ParentId { get; set; }

        [JsonProperty("materialName", NullValueHandling = NullValueHandling.Ignore)]
        public string MaterialName { get; set; }
        [JsonProperty("materialDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string MaterialDescription { get; set; }
        [JsonProperty("materialAttribute", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoFreeAttributeObject> MaterialAttribute { get; set; }
    }

    public class MaterialElementNoFoundtException : Exception
    {
        public MaterialElementNoFoundtException(string reason) : base(reason)
        {
        }
    }

    public class MaterialElementAttributeNoFoundtException : Exception
    {
        public MaterialElementAttributeNoFoundtException(string reason) : base(reason)
        {
        }
    }

    public class DtoMaterialSurface : BaseDto
    {
        [JsonProperty("diffuseColor", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual int DiffuseColor { get; set; }

        [JsonProperty("transparency", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual short Transparency { get; set; }

        /// <summary>
        /// The only nullable colour field and, lacking NullValueHandling.Ignore, written as null
        /// when unset; both constructors set it.
        /// </summary>
        [JsonProperty("argb")]
        [DefaultValue(0)]
        public virtual int? Argb { get; set; }

        [JsonProperty("reflection", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual short Reflection { get; set; }

        [JsonProperty("refraction", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(1.0)]
        public virtual double Refraction { get; set; }

        [JsonProperty("scaleX", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double ScaleX { get; set; }

        [JsonProperty("scaleY", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double ScaleY { get; set; }

        [JsonProperty("translateX", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double TranslateX { get; set; }

        [JsonProperty("translateY", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double TranslateY { get; set; }

        [JsonProperty("rotation", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double Rotation { get; set; }

        [JsonProperty("diffuseReflectivity", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(100)]
        public virtual short DiffuseReflectivity { get; set; }

        [JsonProperty("colorKeyTolerance", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual short ColorKeyTolerance { get; set; }

        [JsonProperty("multiToneFactor", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual short MultiToneFactor { get; set; }

        [JsonProperty("colorMixing", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(false)]
        public virtual bool ColorMixing { get; set; }

        [JsonProperty("alphaFromTexture", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(true)]
        public virtual bool AlphaFromTexture { get; set; }

        [JsonProperty("useColorKey", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(false)]
        public virtual bool UseColorKey { get; set; }

        [JsonProperty("repeat", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(true)]
        public virtual bool Repeat { get; set; }

        [JsonProperty("metric", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(true)]
        public virtual bool Metric { get; set; }

        [JsonProperty("emission", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double Emission { get; set; }

        [JsonProperty("bumpAmplitude", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double BumpAmplitude { get; set; }

        [JsonProperty("roughness", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0.0)]
        public virtual double Roughness { get; set; }

        [JsonProperty("colorKey", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(0)]
        public virtual int ColorKey { get; set; }

        [JsonProperty("textures", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoAttachment> Textures { get; set; }

        /// <summary>
        /// These defaults give Transparency 100, which makes alpha 0 and therefore Argb 0: a black,
        /// fully transparent surface.
        /// </summary>
        public DtoMaterialSurface()
        {
            DiffuseColor = 0;
            Transparency = 100;
            var alpha = Convert.ToInt16(255 * (1 - Transparency / 100d));
            // Transparency above 100 gives negative alpha, e.g. 120 gives -51, and anything
            // outside 0 to 255 falls back to 255, fully opaque. Convert.ToInt16 rounds halves to
            // even, so Transparency 50 gives 127.5 and then 128.
            if (alpha > 255 || alpha < 0) alpha = 255;
            // Moves DiffuseColor's low byte up to the red position and its third byte down to
            // blue, dropping its top byte; e.g. DiffuseColor 0x0000FF with alpha 255 packs to
            // 0xFFFF0000, which is negative as an int.
            Argb = (alpha << 24) + ((DiffuseColor & 0xFF) << 16) + (DiffuseColor & 0xFF00) + ((DiffuseColor & 0xFF0000) >> 16);
            DiffuseReflectivity = 100;
            MultiToneFactor = 0;
            Reflection = 0;
            AlphaFromTexture = true;
            ColorMixing = false;
            Metric = true;
            Repeat = true;
            BumpAmplitude = 0;
            Emission = 0;
            Refraction = 1;
            Rotation = 0;
            Roughness = 0;
            ScaleX = 1;
            ScaleY = 1;
            TranslateX = 0;
            TranslateY = 0;
            ColorKey = 0;
            UseColorKey = false;
            ColorKeyTolerance = 0;
            Textures = new List<DtoAttachment>();
        }

        /// <summary>
        /// Builds a surface from a packed ARGB value: e.g. 0x80FF0000 gives DiffuseColor 0xFF,
        /// alpha 128 and Transparency round(100 - 50.2) = 50, and InitArgb on that gives back alpha
        /// 128.
        /// </summary>
        public DtoMaterialSurface(uint argb)
        {
            Argb = (int)argb;
            var rgb = (int)argb & 0xFFFFFF;
            DiffuseColor = ((rgb & 0xFF) << 16) + (rgb & 0xFF00) + ((rgb & 0xFF0000) >> 16);
            // Alpha 255 maps to Transparency 0 and alpha 0 maps to 100; the division by 2.55
            // rescales 0 to 255 onto 0 to 100.
            var alpha = (argb >> 24) & 0xFF;
            Transparency = Convert.ToInt16(100 - alpha / 2.55);
            DiffuseReflectivity = 100;
            MultiToneFactor = 0;
            Reflection = 0;
            AlphaFromTexture = true;
            ColorMixing = false;
            Metric = true;
            Repeat = true;
            BumpAmplitude = 0;
            Emission = 0;
            Refraction = 1;
            Rotation = 0;
            Roughness = 0;
            ScaleX = 1;
            ScaleY = 1;
            TranslateX = 0;
            TranslateY = 0;
            ColorKey = 0;
            UseColorKey = false;
            ColorKeyTolerance = 0;
            Textures = new List<DtoAttachment>();
        }

        /// <summary>
        /// Same alpha clamping and byte order as the parameterless constructor; nothing else
        /// updates Argb when DiffuseColor or Transparency change.
        /// </summary>
        public void InitArgb()
        {
            var alpha = Convert.ToInt16(255 * (1 - Transparency / 100.0));
            if (alpha > 255 || alpha < 0) alpha = 255;
            var argb = (alpha << 24) + ((DiffuseColor & 0xFF) << 16) + (DiffuseColor & 0xFF00) + ((DiffuseColor & 0xFF0000) >> 16);
            Argb = argb;
        }

        /// <summary>
        /// Channels are read from DiffuseColor, not Argb: red is the low byte, green the second and
        /// blue the third, each 0 to 255.
        /// </summary>
        public short Red => (short)(DiffuseColor & 0xFF);

        public short Green => (short)((DiffuseColor & 0xFF00) >> 8);

        public short Blue => (short)((DiffuseColor & 0xFF0000) >> 16);

        /// <summary>
        /// The same channels scaled to 0 to 1, e.g. 0x80 gives about 0.502.
        /// </summary>
        public float RedF => (float)((DiffuseColor & 0xFF) / 255.0);

        public float GreenF => (float)(((DiffuseColor & 0xFF00) >> 8) / 255.0);

        public float BlueF => (float)(((DiffuseColor & 0xFF0000) >> 16) / 255.0);

        /// <summary>
        /// 1 minus Transparency / 100, e.g. 25 gives 0.75; unlike InitArgb there is no clamping, so
        /// values above 100 give a negative result.
        /// </summary>
        public float Opaque => (float)(1 - Transparency / 100.0);
    }
}
