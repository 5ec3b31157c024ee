/*
 * Holds one sub-region of an envelope as parallel x and y coordinate arrays, and tests whether a
 * point lies inside such a region. PtInPolygon walks each edge once. It returns true at once when
 * the point lies on an edge; otherwise it toggles a flag for each edge that a ray running right
 * from the point crosses.
 */
using System;
using System.Collections.Generic;

namespace OBVIZA
{
    /// <summary>
    /// 包络线的一个子区域
    /// </summary>
    public class Polygon
    {
        public int ptCount;
        public double[] x;
        public double[] y;
        public string Name;
        public List<XYZ> ptList = new List<XYZ>();
    }

    /// <summary>
    /// 判断点是否在多边形内（射线法，边界上的点算在内）
    /// </summary>
    public class PointIn
    {
        public bool PtInPolygon(XYZ pt, Polygon poly, int count)
        {
            bool inside = false;
            // j trails i by one vertex and starts at the last one, so the closing edge from vertex
            // count−1 to vertex 0 is tested too.
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                // A zero cross product means the point is collinear with the edge, and the
                // bounding-box test then confirms it lies between the edge's ends, within a
                // tolerance of 1e-9.
                double cross = (poly.x[j] - poly.x[i]) * (pt.Y - poly.y[i]) - (poly.y[j] - poly.y[i]) * (pt.X - poly.x[i]);
                if (Math.Abs(cross) < 1e-9 && pt.X >= Math.Min(poly.x[i], poly.x[j]) - 1e-9 && pt.X <= Math.Max(poly.x[i], poly.x[j]) + 1e-9
                    && pt.Y >= Math.Min(poly.y[i], poly.y[j]) - 1e-9 && pt.Y <= Math.Max(poly.y[i], poly.y[j]) + 1e-9)
                    return true;
                // The two comparisons count a vertex lying on the ray for only one of its two
                // edges. They also skip horizontal edges, so the division never has a zero
                // denominator.
                if ((poly.y[i] > pt.Y) != (poly.y[j] > pt.Y) &&
                    pt.X < (poly.x[j] - poly.x[i]) * (pt.Y - poly.y[i]) / (poly.y[j] - poly.y[i]) + poly.x[i])
                    inside = !inside;
            }
            return inside;
        }
    }
}
