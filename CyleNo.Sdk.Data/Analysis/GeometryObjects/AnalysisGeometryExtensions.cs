/*
 * Builds small 3D display shapes for analysis objects: slab outlines, supports, reference nodes
 * and load symbols. Most methods fill a Dormebex CBaseElementPolyeder. Its points, edges and faces
 * are linked by 1-based numbers, and a face lists edge numbers, where a negative number walks that
 * edge from its second point back to its first. The Convert overloads read coordinates from the
 * model object, treat a missing coordinate as 0, and return an empty polyeder when the geometry
 * they need is null; the support and reference-node shapes are built around the origin and then
 * moved onto the node with a 4x4 matrix. Arrow, Pin and Pin2 stay at the origin, while Moment and
 * Triangle return a DbGeometry with a flat xyz vertex list and count-prefixed, 0-based face lists.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Geometric;
using CyleNo.Sdk.Data.Geometry;


namespace CyleNo.Sdk.Data.Analysis.GeometryObjects
{
    /// <summary>
    /// Holds no state: each method builds a new object on every call, so one result can be changed
    /// without touching another.
    /// </summary>
    public static class AnalysisGeometryExtensions
    {
        /// <summary>
        /// Turns each curve of the slab geometry into one closed n-gon face. Nodes of every curve
        /// are appended after those of earlier curves, so all curves share one point list and one
        /// edge list.
        /// </summary>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Convert(this SlabPart mainPolygon)
        {
            var polyeder = new Dormebex.NUtilLibrary.CBaseElementPolyeder();

            // A null slab or null geometry yields an empty polyeder, so this method never returns
            // null.
            if (mainPolygon?.Geometry == null)
                return polyeder;

            foreach (Curve curve in mainPolygon.Geometry.Curves)
            {
                // Number of points added by earlier curves; adding it keeps this curve's numbers
                // from colliding with theirs.
                int ioffset = polyeder.point.Count;
                var ngonFace = new Dormebex.NUtilLibrary.CElementFace();

                // Worked example: a first curve of 4 nodes (offset 0) gives points 1..4 and edges
                // (1,2),(2,3),(3,4),(4,1); a following 3-node curve (offset 4) gives points 5..7
                // and edges (5,6),(6,7),(7,5).
                for (int i = 0; i < curve.Nodes.Count; i++)
                {
                    // Missing X, Y or Z values become 0.
                    polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(curve.Nodes[i].X.GetValueOrDefault(), curve.Nodes[i].Y.GetValueOrDefault(), curve.Nodes[i].Z.GetValueOrDefault()));

                    // Polyeder numbering is 1-based, hence the +1.
                    int index1 = i + ioffset + 1;
                    // The last node links back to this curve's own first point instead of running
                    // on into the next curve, which closes the loop.
                    int index2 = i == curve.Nodes.Count - 1 ? ioffset + 1 : index1 + 1;

                    polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(index1, index2));
                    // Each node adds exactly one point and one edge, so point and edge counts stay
                    // equal. index1 is therefore both the new point's number and the number of the
                    // edge just added, and the face lists its edges in order, each walked forward.
                    ngonFace.Add(index1);
                }

                // A curve with no nodes still adds a face, with no entries.
                polyeder.face.Add(ngonFace);
            }
            return polyeder;
        }


        /// <summary>
        /// Draws a support as an upside-down square pyramid: apex at the node and a 200 by 200 base
        /// 300 below it, drawn in line mode.
        /// </summary>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Convert(this Support support)
        {
            var retval = new Dormebex.NUtilLibrary.CBaseElementPolyeder();
            // Only the node reached through GeometryReference is used; a null support, reference
            // or node gives an empty polyeder.
            var node = support?.GeometryReference?.Node;
            if (node == null)
                return retval;

            // Point 1 is the apex at the origin; points 2 to 5 are the base corners in order
            // around the square.
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 0, 0));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-100, -100, -300));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(100, -100, -300));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(100, 100, -300));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-100, 100, -300));

            // Edges 1 to 4 run from the apex to each corner; edges 5 to 8 form the base ring.
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 2));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 3));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 4));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 5));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(5, 2));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 3));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 4));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 5));

            // Side face {1, 6, -2} goes from the apex to point 2 by edge 1, from 2 to 3 by edge 6,
            // and back from 3 to the apex along edge 2 reversed. The last face walks the whole
            // base ring in reverse.
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 6, -2 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 2, 7, -3 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 3, 8, -4 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 4, 5, -1 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { -5, -8, -7, -6 });

            // Read as rows of four, entries 3, 7 and 11 are the last column of the first three
            // rows. That is the translation part of a homogeneous transform, and the node position
            // is written there.
            double[] matrix = { 1, 0, 0, 0,
                                0, 1, 0, 0,
                                0, 0, 1, 0,
                                0, 0, 0, 1 };

            // A missing coordinate becomes 0, leaving the shape on the origin along that axis.
            matrix[3] = node.X.GetValueOrDefault();
            matrix[7] = node.Y.GetValueOrDefault();
            matrix[11] = node.Z.GetValueOrDefault();

            double[] m = matrix;

            retval.MultiplyWithMatrix(m);

            // Line type is set here and for the reference-node shape; the slab outline and the
            // load symbols leave the type as it is.
            retval.type = Dormebex.NUtilLibrary.PolyederType.ptLines;
            uint color = 0x0000ffff;

            retval.SetSpecialColor(color);

            return retval;
        }

        /// <summary>
        /// Draws a reference node as a small prism whose square cross-section is turned 45 degrees.
        /// Its corners lie 20 from the centre on the x and y axes, and it spans z from -10 to 10
        /// before being moved onto the node.
        /// </summary>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Convert(this CyleNo.Sdk.Data.Analysis.GeometryReference.GeomRefNode node)
        {
            var retval = new Dormebex.NUtilLibrary.CBaseElementPolyeder();

            // Unlike the support overload, coordinates come straight from node.Node; a null
            // wrapper or null Node gives an empty polyeder.
            if (node?.Node == null)
                return retval;

            // Points 1 to 4 are the bottom corners at z = -10; points 5 to 8 are the matching top
            // corners at z = 10.
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, -20, -10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(20, 0, -10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 20, -10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-20, 0, -10));

            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, -20, 10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(20, 0, 10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 20, 10));
            retval.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-20, 0, 10));

            // Edges 1 to 4 close the bottom ring, 5 to 8 the top ring, and 9 to 12 join each
            // bottom corner to the corner above it.
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 2));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 3));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 4));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 1));

            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(5, 6));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(6, 7));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(7, 8));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(8, 5));

            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 5));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 6));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 7));
            retval.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 8));


            // The bottom and top faces each use their ring edges forward; the four side faces
            // follow.
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 2, 3, 4 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 5, 6, 7, 8 });
            // Trace of {1, 10, -5, -9}: point 1 to 2 by edge 1, up to 6 by edge 10, back to 5
            // along edge 5 reversed, and down to 1 along edge 9 reversed.
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 10, -5, -9 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 2, 11, -6, -10 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 3, 12, -7, -11 });
            retval.face.Add(new Dormebex.NUtilLibrary.CElementFace { 4, 9, -8, -12 });

            // Same translation setup as for the support, here using the reference node's own
            // coordinates.
            double[] matrix = { 1, 0, 0, 0,
                                0, 1, 0, 0,
                                0, 0, 1, 0,
                                0, 0, 0, 1 };

            matrix[3] = node.Node.X.GetValueOrDefault();
            matrix[7] = node.Node.Y.GetValueOrDefault();
            matrix[11] = node.Node.Z.GetValueOrDefault();

            double[] m = matrix;

            retval.MultiplyWithMatrix(m);

            retval.type = Dormebex.NUtilLibrary.PolyederType.ptLines;

            uint color = 0xff0000ff;

            retval.SetSpecialColor(color);


            return retval;
        }
        #region Nodal Load

        /// <summary>
        /// Builds two square pyramids that share an apex at the origin and both open toward +z. The
        /// wide one has an 80 by 80 base at z = 250; the slender one has a 10 by 10 base at z =
        /// 600.
        /// </summary>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Arrow()
        {
            var polyeder = new Dormebex.NUtilLibrary.CBaseElementPolyeder();
            // Point 1 is the shared apex; points 2 to 5 form the wide base and points 6 to 9 the
            // narrow base.
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 0, 0));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-40, -40, 250));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(40, -40, 250));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(40, 40, 250));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-40, 40, 250));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-5, -5, 600));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(5, -5, 600));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(5, 5, 600));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-5, 5, 600));

            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 2));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 3));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 5));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(5, 2));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 3));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 5));

            // Edges 9 to 16 repeat the layout of edges 1 to 8 for the narrow pyramid, with the
            // base points shifted by four.
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 9));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(9, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(6, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(7, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(8, 9));

            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 6, -2 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 2, 7, -3 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 3, 8, -4 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 4, 5, -1 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { -5, -8, -7, -6 });

            // These five faces copy the first five with every edge number raised by 8, so {1, 6,
            // -2} becomes {9, 14, -10}.
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 9, 14, -10 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 10, 15, -11 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 11, 16, -12 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 12, 13, -9 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { -13, -16, -15, -14 });

            // No matrix or type is applied here, unlike the Convert shapes, so the result stays at
            // the origin; only the colour is set.
            polyeder.SetSpecialColor(0xffEE82EE);
            return polyeder;
        }

        /// <summary>
        /// Returns a fixed mesh that takes no input: a hexagonal tube bent along an arc of radius
        /// 60 about the z axis, capped at both ends, with a square pyramid head at its start.
        /// </summary>
        public static CyleNo.Sdk.Data.Geometry.DbGeometry Moment()
        {
            // Vertices holds x, y, z triples, so its 321 numbers give 107 vertices numbered from
            // 0. Vertices 0 to 101 form 17 rings of six; each ring is a hexagon of radius 2 around
            // a point 60 from the z axis, and the rings run from +x through +y and -x to -y.
            // Vertices 102 to 105 are a 26 by 26 square in the y = 0 plane around (60, 0, 0), and
            // vertex 106 is the tip at (60, -28, 0).
            return new CyleNo.Sdk.Data.Geometry.DbGeometry
            {
                Color = 0xff32CD32,
                Vertices = new List<double>
                {
                    60, 0, -2, 61.732, 0, -1, 61.732, 0, 1, 60, 0, 2, 58.268, 0, 1, 58.268, 0, -1,
                    60, 2.615, -2, 61.732, 2.816, -1, 61.732, 2.816, 1, 60, 2.615, 2, 58.268, 2.413, 1, 58.268, 2.413, -1,
                    54.92, 24.163, -2, 56.531, 24.874, -1, 56.531, 24.874, 1, 54.92, 24.163, 2, 53.308, 23.451, 1, 53.308, 23.451, -1,
                    42.426, 42.426, -2, 43.673, 43.673, -1, 43.673, 43.673, 1, 42.426, 42.426, 2, 41.18, 41.18, 1, 41.18, 41.18, -1,
                    24.163, 54.92, -2, 24.874, 56.531, -1, 24.874, 56.531, 1, 24.163, 54.92, 2, 23.451, 53.308, 1, 23.451, 53.308, -1,
                    2.615, 60, -2, 2.816, 61.732, -1, 2.816, 61.732, 1, 2.615, 60, 2, 2.413, 58.268, 1, 2.413, 58.268, -1,
                    -2.615, 60, -2, -2.816, 61.732, -1, -2.816, 61.732, 1, -2.615, 60, 2, -2.413, 58.268, 1, -2.413, 58.268, -1,
                    -24.163, 54.92, -2, -24.874, 56.531, -1, -24.874, 56.531, 1, -24.163, 54.92, 2, -23.451, 53.308, 1, -23.451, 53.308, -1,
                    -42.426, 42.426, -2, -43.673, 43.673, -1, -43.673, 43.673, 1, -42.426, 42.426, 2, -41.18, 41.18, 1, -41.18, 41.18, -1,
                    -54.92, 24.163, -2, -56.531, 24.874, -1, -56.531, 24.874, 1, -54.92, 24.163, 2, -53.308, 23.451, 1, -53.308, 23.451, -1,
                    -60, 2.615, -2, -61.732, 2.816, -1, -61.732, 2.816, 1, -60, 2.615, 2, -58.268, 2.413, 1, -58.268, 2.413, -1,
                    -60, -2.615, -2, -61.732, -2.816, -1, -61.732, -2.816, 1, -60, -2.615, 2, -58.268, -2.413, 1, -58.268, -2.413, -1,
                    -54.92, -24.163, -2, -56.531, -24.874, -1, -56.531, -24.874, 1, -54.92, -24.163, 2, -53.308, -23.451, 1, -53.308, -23.451, -1,
                    -42.426, -42.426, -2, -43.673, -43.673, -1, -43.673, -43.673, 1, -42.426, -42.426, 2, -41.18, -41.18, 1, -41.18, -41.18, -1,
                    -24.163, -54.92, -2, -24.874, -56.531, -1, -24.874, -56.531, 1, -24.163, -54.92, 2, -23.451, -53.308, 1, -23.451, -53.308, -1,
                    -2.615, -60, -2, -2.816, -61.732, -1, -2.816, -61.732, 1, -2.615, -60, 2, -2.413, -58.268, 1, -2.413, -58.268, -1,
                    0, -60, -2, 0, -61.732, -1, 0, -61.732, 1, 0, -60, 2, 0, -58.268, 1, 0, -58.268, -1,
                    47, 0, 13, 73, 0, 13, 73, 0, -13, 47, 0, -13, 60, -28, 0
                },
                Faces = new List<uint>
                {
                    6, 0, 5, 4, 3, 2, 1,
                    6, 96, 97, 98, 99, 100, 101,
                    4, 1, 7, 6, 0, 4, 2, 8, 7, 1, 4, 3, 9, 8, 2, 4, 4, 10, 9, 3, 4, 5, 11, 10, 4, 4, 0, 6, 11, 5,
                    4, 7, 13, 12, 6, 4, 8, 14, 13, 7, 4, 9, 15, 14, 8, 4, 10, 16, 15, 9, 4, 11, 17, 16, 10, 4, 6, 12, 17, 11,
                    4, 13, 19, 18, 12, 4, 14, 20, 19, 13, 4, 15, 21, 20, 14, 4, 16, 22, 21, 15, 4, 17, 23, 22, 16, 4, 12, 18, 23, 17,
                    4, 19, 25, 24, 18, 4, 20, 26, 25, 19, 4, 21, 27, 26, 20, 4, 22, 28, 27, 21, 4, 23, 29, 28, 22, 4, 18, 24, 29, 23,
                    4, 25, 31, 30, 24, 4, 26, 32, 31, 25, 4, 27, 33, 32, 26, 4, 28, 34, 33, 27, 4, 29, 35, 34, 28, 4, 24, 30, 35, 29,
                    4, 31, 37, 36, 30, 4, 32, 38, 37, 31, 4, 33, 39, 38, 32, 4, 34, 40, 39, 33, 4, 35, 41, 40, 34, 4, 30, 36, 41, 35,
                    4, 37, 43, 42, 36, 4, 38, 44, 43, 37, 4, 39, 45, 44, 38, 4, 40, 46, 45, 39, 4, 41, 47, 46, 40, 4, 36, 42, 47, 41,
                    4, 43, 49, 48, 42, 4, 44, 50, 49, 43, 4, 45, 51, 50, 44, 4, 46, 52, 51, 45, 4, 47, 53, 52, 46, 4, 42, 48, 53, 47,
                    4, 49, 55, 54, 48, 4, 50, 56, 55, 49, 4, 51, 57, 56, 50, 4, 52, 58, 57, 51, 4, 53, 59, 58, 52, 4, 48, 54, 59, 53,
                    4, 55, 61, 60, 54, 4, 56, 62, 61, 55, 4, 57, 63, 62, 56, 4, 58, 64, 63, 57, 4, 59, 65, 64, 58, 4, 54, 60, 65, 59,
                    4, 61, 67, 66, 60, 4, 62, 68, 67, 61, 4, 63, 69, 68, 62, 4, 64, 70, 69, 63, 4, 65, 71, 70, 64, 4, 60, 66, 71, 65,
                    4, 67, 73, 72, 66, 4, 68, 74, 73, 67, 4, 69, 75, 74, 68, 4, 70, 76, 75, 69, 4, 71, 77, 76, 70, 4, 66, 72, 77, 71,
                    4, 73, 79, 78, 72, 4, 74, 80, 79, 73, 4, 75, 81, 80, 74, 4, 76, 82, 81, 75, 4, 77, 83, 82, 76, 4, 72, 78, 83, 77,
                    4, 79, 85, 84, 78, 4, 80, 86, 85, 79, 4, 81, 87, 86, 80, 4, 82, 88, 87, 81, 4, 83, 89, 88, 82, 4, 78, 84, 89, 83,
                    4, 85, 91, 90, 84, 4, 86, 92, 91, 85, 4, 87, 93, 92, 86, 4, 88, 94, 93, 87, 4, 89, 95, 94, 88, 4, 84, 90, 95, 89,
                    4, 91, 97, 96, 90, 4, 92, 98, 97, 91, 4, 93, 99, 98, 92, 4, 94, 100, 99, 93, 4, 95, 101, 100, 94, 4, 90, 96, 101, 95,
                    3, 102, 103, 106, 3, 103, 104, 106, 3, 104, 105, 106, 3, 105, 102, 106,
                    4, 102, 103, 104, 105
                }
            };
        }
        #endregion

        #region Planar Load
        /// <summary>
        /// Generates Polyeder of a Pin
        /// </summary>
        /// <returns></returns>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Pin2()
        {
            // Builds a twelve-sided cone, smaller than Pin's, with its tip at the origin and a rim
            // of radius 5 at z = 25. It adds a separate 2-wide rectangle in the y = 0 plane that
            // rises from z = 25 to 100.
            var polyeder = new Dormebex.NUtilLibrary.CBaseElementPolyeder();
            /* outer circle */
            double x1 = 5;
            double y1 = 0;
            // x2 and y2 are cos 30° and sin 30° times the radius, about 4.330 and 2.5; together
            // with x1 they give twelve rim points 30 degrees apart.
            double x2 = Math.Cos(Math.PI / 6) * 5;
            double y2 = Math.Sin(Math.PI / 6) * 5;

            /* inner circle */
            double x3 = 1;
            double y3 = 0;

            // Point 1 is the cone tip.
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 0, 0));

            // Points 2 to 13 go counterclockwise round the rim from +x, reusing x2 and y2 with
            // swapped roles and signs for each 30 degree step.
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x1, y1, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x2, y2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(y2, x2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, x1, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-y2, x2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x2, y2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x1, 0, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x2, -y2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-y2, -x2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, -x1, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(y2, -x2, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x2, -y2, 25));

            // Points 14 to 17 lie at x = ±1, y = 0 and z = 25 or 100, forming a rectangle in the y
            // = 0 plane.
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x3, y3, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x3, y3, 25));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x3, y3, 100));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x3, y3, 100));

            // Odd edges are spokes from the tip (edge 1 to point 2, edge 3 to point 3, and so on);
            // even edges are rim segments, with edge 24 closing the rim from point 13 back to
            // point 2.
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 2));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 3));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 3));

            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 5));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 5));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(5, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(6, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(7, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(8, 9));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 9));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(9, 10));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 10));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(10, 11));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 11));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(11, 12));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 12));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(12, 13));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 13));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(13, 2));

            // Edges 25 to 28 loop round the rectangle.
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(14, 15));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(15, 16));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(16, 17));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(17, 14));

            // Each side triangle is a spoke, a rim segment and the next spoke reversed; {23, 24,
            // -1} wraps round to the first spoke.
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 2, -3 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 3, 4, -5 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 5, 6, -7 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 7, 8, -9 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 9, 10, -11 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 11, 12, -13 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 13, 14, -15 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 15, 16, -17 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 17, 18, -19 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 19, 20, -21 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 21, 22, -23 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 23, 24, -1 });
            // The base face uses only the even rim edges.
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24 });
            // The rectangle is a face of its own and shares no point or edge with the cone.
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 25, 26, 27, 28 });

            polyeder.SetSpecialColor(0xffFF4500);
            return polyeder;
        }

        /// <summary>
        /// Generates Polyeder of a Pin
        /// </summary>
        /// <returns></returns>
        public static Dormebex.NUtilLibrary.CBaseElementPolyeder Pin()
        {
            // Builds a twelve-sided cone with its tip at the origin and a rim of radius 20 at z =
            // 50. It uses the same point, edge and face numbering as Pin2, without the rectangle.
            var polyeder = new Dormebex.NUtilLibrary.CBaseElementPolyeder();

            double x1 = 20;
            double y1 = 0;
            // 30 degrees are converted to radians, which gives x2 ≈ 17.32 and y2 = 10.
            double x2 = Math.Cos(30 * (Math.PI / 180)) * 20;
            double y2 = Math.Sin(30 * (Math.PI / 180)) * 20;
            double z = 50;

            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, 0, 0));

            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x1, y1, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x2, y2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(y2, x2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, x1, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-y2, x2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x2, y2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x1, 0, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-x2, -y2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(-y2, -x2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(0, -x1, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(y2, -x2, z));
            polyeder.point.Add(new Dormebex.NUtilLibrary.CElementPoint(x2, -y2, z));

            // Same edge pattern as Pin2: odd edges are spokes from the tip, even edges are rim
            // segments, and edge 24 closes the rim.
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 2));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(2, 3));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 3));

            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(3, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 4));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(4, 5));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 5));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(5, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 6));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(6, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 7));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(7, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 8));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(8, 9));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 9));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(9, 10));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 10));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(10, 11));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 11));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(11, 12));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 12));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(12, 13));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(1, 13));
            polyeder.edge.Add(new Dormebex.NUtilLibrary.CElementEdge(13, 2));

            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 1, 2, -3 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 3, 4, -5 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 5, 6, -7 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 7, 8, -9 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 9, 10, -11 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 11, 12, -13 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 13, 14, -15 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 15, 16, -17 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 17, 18, -19 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 19, 20, -21 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 21, 22, -23 });
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 23, 24, -1 });
            // Closes the base of the cone with the twelve rim edges.
            polyeder.face.Add(new Dormebex.NUtilLibrary.CElementFace { 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24 });

            // Uses the same colour value as Pin2 and Triangle.
            polyeder.SetSpecialColor(0xffFF4500);
            return polyeder;
        }

        /// <summary>
        /// Returns a fixed DbGeometry: a tube with a six-vertex cross-section that follows a closed
        /// triangle in the y = 0 plane. Its centres run (0, 0, -3), (-40, 0, -33), (40, 0, -33) and
        /// back to (0, 0, -3).
        /// </summary>
        public static CyleNo.Sdk.Data.Geometry.DbGeometry Triangle()
        {
            // The 24 vertices form four six-vertex rings: 0 to 5, 6 to 11, 12 to 17 and 18 to 23.
            // Ring 3 shares ring 0's centre but mirrors it in x, so the loop ends in two capped
            // rings rather than shared vertices. Faces use Moment's count-prefixed, 0-based
            // layout: caps on rings 0 and 3 and six quads between each neighbouring pair of rings,
            // 20 faces in all.
            return new CyleNo.Sdk.Data.Geometry.DbGeometry
            {
                Color = 0xffFF4500,
                Vertices = new List<double>
                {
                    1.8, 0, -5.4, 0.9, 2.598, -4.2, -0.9, 2.598, -1.8, -1.8, 0, -0.6, -0.9, -2.598, -1.8, 0.9, -2.598, -4.2,
                    -31, 0, -30, -35.5, 2.598, -31.5, -44.5, 2.598, -34.5, -49, 0, -36, -44.5, -2.598, -34.5, -35.5, -2.598, -31.5,
                    31, 0, -30, 35.5, 2.598, -31.5, 44.5, 2.598, -34.5, 49, 0, -36, 44.5, -2.598, -34.5, 35.5, -2.598, -31.5,
                    -1.8, 0, -5.4, -0.9, 2.598, -4.2, 0.9, 2.598, -1.8, 1.8, 0, -0.6, 0.9, -2.598, -1.8, -0.9, -2.598, -4.2
                },
                Faces = new List<uint>
                {
                    6, 0, 5, 4, 3, 2, 1,
                    6, 18, 19, 20, 21, 22, 23,
                    4, 1, 7, 6, 0, 4, 2, 8, 7, 1, 4, 3, 9, 8, 2, 4, 4, 10, 9, 3, 4, 5, 11, 10, 4, 4, 0, 6, 11, 5,
                    4, 7, 13, 12, 6, 4, 8, 14, 13, 7, 4, 9, 15, 14, 8, 4, 10, 16, 15, 9, 4, 11, 17, 16, 10, 4, 6, 12, 17, 11,
                    4, 13, 19, 18, 12, 4, 14, 20, 19, 13, 4, 15, 21, 20, 14, 4, 16, 22, 21, 15, 4, 17, 23, 22, 16, 4, 12, 18, 23, 17
                }
            };
        }
        #endregion
    }



}
