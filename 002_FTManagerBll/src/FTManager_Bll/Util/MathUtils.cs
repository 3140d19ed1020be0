using System;

namespace FTManager_Bll.Util
{
    public static class MathUtils
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Random integer from min (included) to max (excluded).
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            lock (random)
            {
                return random.Next(min, max);
            }
        }

        /// <summary>
        /// Cuts value to the given number of decimals without rounding (2.349 to 2 gives 2.34).
        /// </summary>
        public static double TruncTo(double value, int decimals)
        {
            double factor = Math.Pow(10, decimals);
            return Math.Truncate(value * factor) / factor;
        }

        /// <summary>
        /// Linear interpolation: the y at x on the line through (x1, y1) and (x2, y2); y1 when
        /// x1 equals x2.
        /// </summary>
        public static double Interpolate(double x1, double y1, double x2, double y2, double x)
        {
            if (x2 == x1) return y1;
            return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
        }
    }
}
