/*
 * Geometry data and its stored binary form. DbGeometry holds a mesh in flat lists, and TmpMatrix
 * rebuilds a matrix from raw bytes. DeserializeVarbinaryMax writes a polyeder to bytes, optionally
 * packed with Deflate or Brotli, and reads it back. The bytes carry no marker of the compression
 * mode, so the caller must pass the reader the same mode that was used for writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Dormebex.NUtilLibrary;

namespace CyleNo.Sdk.Data.Geometry
{
    /// <summary>
    /// A triangle or polygon mesh: xyz triples and, per face, its vertex count then its indices.
    /// </summary>
    public class DbGeometry
    {
        public uint Color { get; set; }

        /// <summary>
        /// Three entries per vertex, so vertex n lies at 3n, 3n+1 and 3n+2.
        /// </summary>
        public List<double> Vertices { get; set; } = new List<double>();

        /// <summary>
        /// Example: a quad followed by a triangle is stored as 4,a,b,c,d,3,e,f,g, so a face's start
        /// is found only by walking the counts before it.
        /// </summary>
        public List<uint> Faces { get; set; } = new List<uint>();
    }

    public static class Conversions
    {
        public static float ConvertToSingleprecision(double value)
        {
            // Rounds to the nearest float; values outside the float range become infinity.
            return (float)value;
        }
    }

    /// <summary>
    /// How the bytes of a stored geometry are packed.
    /// </summary>
    public enum BinaryCompress : byte
    {
        /// <summary>
        /// These numbers are what DeserializePolyeder receives as its byte, so they must stay
        /// unchanged.
        /// </summary>
        None = 0,
        Deflate = 1,
        Brotli = 2
    }

    /// <summary>
    /// A placement matrix stored as its double values (row by row).
    /// </summary>
    public class TmpMatrix
    {
        public double[] Values { get; set; }

        public TmpMatrix()
        {
        }

        public TmpMatrix(byte[] data)
        {
            // The raw bytes are copied in machine byte order; 128 bytes give 16 values, and
            // trailing bytes short of 8 are dropped.
            Values = new double[data.Length / sizeof(double)];
            Buffer.BlockCopy(data, 0, Values, 0, Values.Length * sizeof(double));
        }
    }

    /// <summary>
    /// Packs a polyeder into the binary form that is kept in the "Geometry" attributes and back:
    /// points, edges, faces and type, then compressed as the mode says.
    /// </summary>
    public static class DeserializeVarbinaryMax
    {
        public static byte[] SerializePolyeder(CBaseElementPolyeder polyeder, BinaryCompress compress)
        {
            var raw = new MemoryStream();
            using (var writer = new BinaryWriter(raw))
            {
                // The reader takes these back as Int32 and Double values in this same order, so
                // each written field must keep that width.
                writer.Write((int)polyeder.type);
                writer.Write(polyeder.point.Count);
                foreach (var p in polyeder.point)
                {
                    writer.Write(p.X);
                    writer.Write(p.Y);
                    writer.Write(p.Z);
                }
                writer.Write(polyeder.edge.Count);
                foreach (var e in polyeder.edge)
                {
                    writer.Write(e.Start);
                    writer.Write(e.End);
                }
                writer.Write(polyeder.face.Count);
                foreach (var f in polyeder.face)
                {
                    writer.Write(f.Count);
                    foreach (var index in f) writer.Write(index);
                }
            }
            var data = raw.ToArray();
            // Uncompressed data is returned as written, with no header that names the mode.
            if (compress == BinaryCompress.None) return data;

            var packed = new MemoryStream();
            // The compressing stream must be disposed before ToArray because it writes its final
            // block on disposal; MemoryStream.ToArray still works after the stream is closed.
            using (var stream = Packer(packed, compress, CompressionMode.Compress))
                stream.Write(data, 0, data.Length);
            return packed.ToArray();
        }

        public static CBaseElementPolyeder DeserializePolyeder(byte[] data, byte compress)
        {
            Stream input = new MemoryStream(data);
            // A mode byte outside the enum makes Packer throw NotSupportedException.
            if ((BinaryCompress)compress != BinaryCompress.None)
                input = Packer(input, (BinaryCompress)compress, CompressionMode.Decompress);

            using (var reader = new BinaryReader(input))
            {
                var polyeder = new CBaseElementPolyeder { type = (PolyederType)reader.ReadInt32() };
                // Each count is read once before its loop. Zero or a negative count adds nothing,
                // and data that is cut short throws EndOfStreamException.
                for (int i = reader.ReadInt32(); i > 0; i--)
                    polyeder.point.Add(new CElementPoint(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble()));
                for (int i = reader.ReadInt32(); i > 0; i--)
                    polyeder.edge.Add(new CElementEdge(reader.ReadInt32(), reader.ReadInt32()));
                for (int i = reader.ReadInt32(); i > 0; i--)
                {
                    var face = new CElementFace();
                    for (int j = reader.ReadInt32(); j > 0; j--) face.Add(reader.ReadInt32());
                    polyeder.face.Add(face);
                }
                return polyeder;
            }
        }

        private static Stream Packer(Stream stream, BinaryCompress compress, CompressionMode mode)
        {
            switch (compress)
            {
                case BinaryCompress.Deflate: return new DeflateStream(stream, mode);
                case BinaryCompress.Brotli: return new BrotliStream(stream, mode);
                default: throw new NotSupportedException($"Unknown compression {compress}");
            }
        }
    }
}
