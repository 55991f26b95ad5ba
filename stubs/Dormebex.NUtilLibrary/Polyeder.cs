// Stand-in for the maker's geometry utility library (Dormebex.NUtilLibrary), which no registry
// serves: only the polyeder types that this project uses, as plain data holders.
using System.Collections.Generic;

namespace Dormebex.NUtilLibrary
{
    public enum PolyederType
    {
        ptSolid = 0,
        ptLines = 1
    }

    public class CElementPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public CElementPoint()
        {
        }

        public CElementPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// An edge between two points, by their one-based numbers.
    /// </summary>
    public class CElementEdge
    {
        public int Start { get; set; }
        public int End { get; set; }

        public CElementEdge(int start, int end)
        {
            Start = start;
            End = end;
        }
    }

    /// <summary>
    /// A face as its edge numbers; a negative number runs that edge backwards.
    /// </summary>
    public class CElementFace : List<int>
    {
    }

    public class CBaseElementPolyeder
    {
        public List<CElementPoint> point = new List<CElementPoint>();
        public List<CElementEdge> edge = new List<CElementEdge>();
        public List<CElementFace> face = new List<CElementFace>();
        public PolyederType type = PolyederType.ptSolid;
    }
}
