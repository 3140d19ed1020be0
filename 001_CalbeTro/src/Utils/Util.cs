using Steema.TeeChart.Styles;

namespace CalbeTro.Utils
{
    public static class Util
    {
        /// <summary>The chart header for a log: its file name without folder and extension.</summary>
        public static string GetLogTitle(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return "";
            return System.IO.Path.GetFileNameWithoutExtension(fileName.Replace('\\', '/'));
        }

        /// <summary>
        /// The series' value at a time: linear between the two points around it, or the earlier
        /// point's value on a stairs (step) line. Times outside the series give its end values.
        /// </summary>
        public static double InterpolateLineSeries(FastLine line, double time)
        {
            var x = line.XValues;
            var y = line.YValues;
            if (x.Count == 0) return 0;
            if (time <= x[0]) return y[0];

            for (int i = 1; i < x.Count; i++)
            {
                if (time <= x[i])
                {
                    if (line.Stairs || x[i] == x[i - 1]) return time == x[i] ? y[i] : y[i - 1];
                    return y[i - 1] + (y[i] - y[i - 1]) * (time - x[i - 1]) / (x[i] - x[i - 1]);
                }
            }
            return y[x.Count - 1];
        }
    }
}
