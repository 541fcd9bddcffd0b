// Stands in for Poly2Tri (poly2tri-cs); hands the triangulation on to NetTopologySuite's ConstrainedDelaunayTriangulator.
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate.Polygon;

namespace Poly2Tri
{
    public class TriangulationPoint
    {
        public TriangulationPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
        public float Xf => (float)X;
        public float Yf => (float)Y;
        public object Tag { get; set; }
    }

    public class PolygonPoint : TriangulationPoint
    {
        public PolygonPoint(double x, double y) : base(x, y)
        {
        }
    }

    public class DelaunayTriangle
    {
        internal DelaunayTriangle(TriangulationPoint a, TriangulationPoint b, TriangulationPoint c)
        {
            Points = new[] { a, b, c };
        }

        // Counter-clockwise in the input numbers, as Poly2Tri gives them.
        public TriangulationPoint[] Points { get; }
    }

    public class Polygon
    {
        internal readonly List<PolygonPoint> Points;
        internal readonly List<Polygon> Holes = new List<Polygon>();

        // Checks nothing here; too few points throw in P2T.Triangulate.
        public Polygon(IList<PolygonPoint> points)
        {
            Points = new List<PolygonPoint>(points);
        }

        public void AddHole(Polygon poly)
        {
            Holes.Add(poly);
        }

        public IList<DelaunayTriangle> Triangles { get; } = new List<DelaunayTriangle>();
    }

    public static class P2T
    {
        static readonly GeometryFactory factory = new GeometryFactory();

        // Triangles use the very PolygonPoint objects passed in: each NTS coordinate carries its
        // input index in Z. Throws on invalid input (too few points, a hole outside the shell).
        public static void Triangulate(Polygon polygon)
        {
            var all = new List<PolygonPoint>();
            var shell = Ring(polygon.Points, all);
            var holes = polygon.Holes.ConvertAll(h => Ring(h.Points, all)).ToArray();
            var tris = new ConstrainedDelaunayTriangulator(factory.CreatePolygon(shell, holes)).GetTriangles();
            polygon.Triangles.Clear();
            foreach (var t in tris)
            {
                var a = Find(t.GetCoordinate(0), all);
                var b = Find(t.GetCoordinate(1), all);
                var c = Find(t.GetCoordinate(2), all);
                double cross = (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
                if (cross > 0)
                {
                    polygon.Triangles.Add(new DelaunayTriangle(a, b, c));
                }
                else if (cross < 0)
                {
                    polygon.Triangles.Add(new DelaunayTriangle(a, c, b));
                }
                // A flat triangle (collinear points) covers nothing and is dropped.
            }
        }

        static LinearRing Ring(List<PolygonPoint> pts, List<PolygonPoint> all)
        {
            if (pts.Count < 3)
            {
                throw new ArgumentException("A polygon needs at least 3 points.");
            }
            var c = new Coordinate[pts.Count + 1];
            for (int i = 0; i < pts.Count; i++)
            {
                c[i] = new CoordinateZ(pts[i].X, pts[i].Y, all.Count);
                all.Add(pts[i]);
            }
            c[pts.Count] = c[0];
            return factory.CreateLinearRing(c);
        }

        // A coordinate NTS made itself (no index) becomes a new point without a Tag.
        static TriangulationPoint Find(Coordinate c, List<PolygonPoint> all)
        {
            return double.IsNaN(c.Z) ? new TriangulationPoint(c.X, c.Y) : all[(int)c.Z];
        }
    }
}
