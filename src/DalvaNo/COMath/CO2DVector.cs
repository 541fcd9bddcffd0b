/*
 * Double-precision 2-D vector with arithmetic operators, distances and matrix transformation
 * matching GDI+ affine matrices. Equality is exact on both coordinates, and the hash code agrees
 * with it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalvaNo.COMath
{
    /// <summary>
    /// 2-D point or vector in double precision, compared by value.
    /// </summary>
    public class CO2DVector
    {
        public double X { get; set; }
        public double Y { get; set; }

        public CO2DVector() { }
        public CO2DVector(double x, double y) { this.X = x; this.Y = y; }
        public CO2DVector(PointF point) : this(point.X, point.Y) { }
        public CO2DVector(CO2DVector src) : this(src.X, src.Y) { }

        /// <summary>Unit vector in the same direction; a zero vector stays zero.</summary>
        public CO2DVector GetNormal()
        {
            double length = Math.Sqrt(this.X * this.X + this.Y * this.Y);
            // A zero length would divide by zero, so it returns (0,0) instead; for example, (3,4)
            // has length 5 and normalizes to (0.6,0.8).
            return length == 0 ? new CO2DVector() : new CO2DVector(this.X / length, this.Y / length);
        }

        public double GetDistance(CO2DVector v)
        {
            // Takes the square root of GetDistance2, so comparing distances with GetDistance2
            // avoids the square root.
            return Math.Sqrt(this.GetDistance2(v));
        }

        /// <summary>Squared Euclidean distance.</summary>
        public double GetDistance2(CO2DVector v)
        {
            double dx = v.X - this.X, dy = v.Y - this.Y;
            return dx * dx + dy * dy;
        }

        /// <summary>Transforms each point in place by the matrix (translation included).</summary>
        public static void TransformVectors(Matrix matrix, CO2DVector[] vectors)
        {
            for (int i = 0; i < vectors.Length; i++)
            {
                // Each slot gets a new vector from the matrix operator, so other references to the
                // old vector objects keep their old values.
                vectors[i] = matrix * vectors[i];
            }
        }

        public static CO2DVector operator +(CO2DVector a, CO2DVector b) => new CO2DVector(a.X + b.X, a.Y + b.Y);
        public static CO2DVector operator -(CO2DVector a, CO2DVector b) => new CO2DVector(a.X - b.X, a.Y - b.Y);
        /// <summary>
        /// Only vector times scalar is defined; scalar times vector does not compile.
        /// </summary>
        public static CO2DVector operator *(CO2DVector v, double s) => new CO2DVector(v.X * s, v.Y * s);

        /// <summary>Transforms a point as Matrix.TransformPoints does.</summary>
        public static CO2DVector operator *(Matrix m, CO2DVector v)
        {
            // Elements holds m11, m12, m21, m22, dx, dy; for example, a translation by (5,0) maps
            // (1,2) to (6,2).
            float[] e = m.Elements;
            return new CO2DVector(e[0] * v.X + e[2] * v.Y + e[4], e[1] * v.X + e[3] * v.Y + e[5]);
        }

        /// <summary>
        /// Narrows to float, so precision beyond float is lost.
        /// </summary>
        public static explicit operator PointF(CO2DVector v) => new PointF((float)v.X, (float)v.Y);

        public override bool Equals(object obj)
        {
            // Compares without tolerance; use COMathUtils.NearlyEqual for approximate checks.
            return obj is CO2DVector v && v.X == this.X && v.Y == this.Y;
        }

        public override int GetHashCode()
        {
            return this.X.GetHashCode() ^ (this.Y.GetHashCode() * 31);
        }
    }
}
