// Shell that compiles; its issue makes it whole.
namespace FGWS
{
    using System.Windows.Forms;

    public static class Plotter { public static double plot_cumulative_areal_dist(string png, string code, System.Collections.Generic.List<float> values, System.Collections.Generic.List<float> cum) { return 0; } }
}
