using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ZedGraph;

namespace FGWS
{
    public static class Plotter
    {
        /// <summary>
        /// Draws the 80th-percentile values against the normalized cumulative area, saves the
        /// plot as a PNG and returns the overall 90th percentile: the value of the first point
        /// whose normalized cumulative area reaches 0.9. The points come sorted by value and the
        /// last area is exactly 1, so such a point always exists.
        /// </summary>
        public static double plot_cumulative_areal_dist(string pngFile, string code, List<float> values, List<float> cumAreaNormalized)
        {
            GraphPane pane = new GraphPane(new RectangleF(0, 0, 800, 600),
                "Cumulative areal distribution - " + code, "Cumulative area (normalized)", "80th percentile PECgw (µg/L)");
            PointPairList points = new PointPairList();
            for (int i = 0; i < values.Count; i++)
                points.Add(cumAreaNormalized[i], values[i]);
            pane.AddCurve(code, points, Color.Blue, SymbolType.Circle);
            pane.XAxis.Scale.Min = 0;
            pane.XAxis.Scale.Max = 1;
            pane.AxisChange();
            using (Image img = pane.GetImage())
                img.Save(pngFile, ImageFormat.Png);

            // Compared as float: 0.9 as a double lies above the float 0.9f that 9 of 10 ha give.
            int k = cumAreaNormalized.FindIndex(a => a >= 0.9f);
            return values[k];
        }
    }
}
