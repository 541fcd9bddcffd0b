// Stands in for ClipperLib (Angus Johnson's Clipper 6 C# library); hands the work on to Clipper2 (Clipper2Lib).
using System.Collections.Generic;
using System.Linq;
using C2 = Clipper2Lib;

namespace ClipperLib
{
    public enum ClipType { ctUnion }
    public enum PolyType { ptSubject }
    public enum PolyFillType { pftNonZero }
    public enum JoinType { jtMiter }
    public enum EndType { etClosedPolygon }

    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        // Truncates toward zero, as Clipper 6 does (Clipper2's Point64 rounds).
        public IntPoint(double x, double y)
        {
            X = (long)x;
            Y = (long)y;
        }
    }

    public class PolyNode
    {
        public List<PolyNode> Childs { get; } = new List<PolyNode>();
        public List<IntPoint> Contour { get; } = new List<IntPoint>();
        public bool IsHole { get; internal set; }

        // Copies a Clipper2 tree below this node: outers, their holes as children, islands below.
        internal void Fill(C2.PolyPath64 src)
        {
            Childs.Clear();
            for (int i = 0; i < src.Count; i++)
            {
                var c = src.Child(i);
                var node = new PolyNode { IsHole = c.IsHole };
                node.Contour.AddRange(PathConvert.ToIntPoints(c.Polygon));
                node.Fill(c);
                Childs.Add(node);
            }
        }
    }

    public class PolyTree : PolyNode
    {
    }

    internal static class PathConvert
    {
        public static C2.Paths64 ToPaths64(List<List<IntPoint>> paths)
        {
            var r = new C2.Paths64(paths.Count);
            foreach (var p in paths)
            {
                r.Add(ToPath64(p));
            }
            return r;
        }

        public static C2.Path64 ToPath64(List<IntPoint> path)
        {
            return new C2.Path64(path.Select(p => new C2.Point64(p.X, p.Y)));
        }

        public static List<IntPoint> ToIntPoints(C2.Path64 path)
        {
            return path.Select(p => new IntPoint(p.X, p.Y)).ToList();
        }

        public static void CopyTo(C2.Paths64 src, List<List<IntPoint>> dst)
        {
            dst.Clear();
            dst.AddRange(src.Select(ToIntPoints));
        }
    }

    // Union only; collinear and duplicate points are dropped from the result, as in Clipper 6.
    public class Clipper
    {
        readonly C2.Paths64 subjects = new C2.Paths64();

        public Clipper(int initOptions = 0)
        {
        }

        public bool AddPaths(List<List<IntPoint>> paths, PolyType polyType, bool closed)
        {
            subjects.AddRange(PathConvert.ToPaths64(paths));
            return true;
        }

        C2.Clipper64 CreateClipper()
        {
            var c = new C2.Clipper64 { PreserveCollinear = false };
            c.AddSubject(subjects);
            return c;
        }

        public bool Execute(ClipType clipType, List<List<IntPoint>> solution, PolyFillType subjFill, PolyFillType clipFill)
        {
            var r = new C2.Paths64();
            bool ok = CreateClipper().Execute(C2.ClipType.Union, C2.FillRule.NonZero, r);
            PathConvert.CopyTo(r, solution);
            return ok;
        }

        public bool Execute(ClipType clipType, PolyTree polytree, PolyFillType subjFill, PolyFillType clipFill)
        {
            var t = new C2.PolyTree64();
            bool ok = CreateClipper().Execute(C2.ClipType.Union, C2.FillRule.NonZero, t);
            polytree.Fill(t);
            return ok;
        }
    }

    // Added paths stay; each Execute offsets all of them by its own delta (positive grows a
    // path's own area, a lone hole included) and overwrites the solution.
    public class ClipperOffset
    {
        readonly C2.ClipperOffset offset;

        public ClipperOffset(double miterLimit = 2.0, double arcTolerance = 0.25)
        {
            offset = new C2.ClipperOffset(miterLimit, arcTolerance, false, false);
        }

        public void AddPath(List<IntPoint> path, JoinType joinType, EndType endType)
        {
            offset.AddPath(PathConvert.ToPath64(path), C2.JoinType.Miter, C2.EndType.Polygon);
        }

        public void AddPaths(List<List<IntPoint>> paths, JoinType joinType, EndType endType)
        {
            offset.AddPaths(PathConvert.ToPaths64(paths), C2.JoinType.Miter, C2.EndType.Polygon);
        }

        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            var r = new C2.Paths64();
            offset.Execute(delta, r);
            PathConvert.CopyTo(r, solution);
        }

        public void Execute(ref PolyTree solution, double delta)
        {
            var t = new C2.PolyTree64();
            offset.Execute(delta, t);
            solution.Fill(t);
        }
    }
}
