using System;
using System.Linq;

namespace DalvaNo.COMath
{
    public static class COMathUtils
    {
        /// <summary>True when a and b differ by at most tolerance.</summary>
        public static bool NearlyEqual(double a, double b, double tolerance)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        public static float Max(params float[] values)
        {
            return values.Max();
        }
    }
}
