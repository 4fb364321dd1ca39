/*
 * Writes .sum files like those of the leaching model into the folder of the runs generated for
 * substance 1, then checks what _btEvaluate produces. The outputs are the FROGS summary text, one
 * cumulative areal distribution table per compound, and a PNG plot for each. The expected numbers
 * come from the values in the fake .sum files, traced through the cycle ratio and rank rules
 * stated in the tests. The second test calls Extract80thPercentile directly on edge cases and runs
 * Evaluate on an empty folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class EvaluateTests
    {
        /// <summary>
        /// A .sum file as the model writes it: the water balance with LeaTgt and, per compound, the
        /// mass balance with AmaLea; a row a year from 1901.
        /// </summary>
        private static string Sum(double[] leaTgt, params Tuple<string, double[]>[] compounds)
        {
            // Each table is a comment line, then Table_begin, a header and one row per year from
            // 1901. InvariantCulture keeps the decimal point no matter what the machine's culture
            // is.
            StringBuilder sb = new StringBuilder("* Summary\n\n* Annual water balance of the target layer\nTable_begin\n     Year      LeaTgt\n");
            for (int i = 0; i < leaTgt.Length; i++)
                sb.AppendFormat("     {0}      {1}\n", 1901 + i, leaTgt[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
            foreach (var c in compounds)
            {
                sb.AppendFormat("\n* Annual mass balance (kg.ha-1) of compound {0} in the target layer\nTable_begin\n     Year      AmaDra      AmaLea\n", c.Item1);
                for (int i = 0; i < c.Item2.Length; i++)
                    sb.AppendFormat("     {0}      0.5      {1}\n", 1901 + i, c.Item2[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return sb.Append("\n").ToString();
        }

        private static double[] Years(int warmUp, params double[] values)
        {
            // Puts warmUp years of 9.0 before the values. For example, Years(2, 0.02, 0) gives {9,
            // 9, 0.02, 0}, and the two 9s fall in 1901 and 1902, before the first cycle.
            return Enumerable.Repeat(9.0, warmUp).Concat(values).ToArray();
        }

        private static Tuple<string, double[]> C(string code, double[] values)
        {
            return Tuple.Create(code, values);
        }

        [Fact]
        public void Evaluate_summarizes_the_runs_and_writes_areal_distributions_and_plots()
        {
            Ui.WithMain(frm =>
            {
                Ui.Get<ComboBox>(frm, "_cbSubstance").SelectedValue = 1;
                string dir = Ui.Generate(frm);
                // runs 1 and 2: AU 1, two crops, cycles 1903-04, 1905-06, 1907-08; run 3: AU 2,
                // one crop, cycles 1903, 1904, 1905; run 4 has no .sum
                double[] hundred8 = Enumerable.Repeat(100.0, 8).ToArray();
                // Run 1, PAR: each two-year cycle has LeaTgt 200, so the ratios are 100 * 0.02 /
                // 200 = 0.01, then 0.02, then 0.05. The 2nd and 3rd smallest give (0.02 + 0.05) /
                // 2 = 0.035, from cycles 1905 and 1907.
                File.WriteAllText(Path.Combine(dir, "1.sum"), Sum(hundred8,
                    C("PAR", Years(2, 0.02, 0, 0.04, 0, 0.1, 0)), C("MET", Years(2, 0.2, 0, 0.4, 0, 1, 0))));
                File.WriteAllText(Path.Combine(dir, "2.sum"), Sum(hundred8,
                    C("PAR", Years(2, 0.2, 0, 0.4, 0, 0.6, 0)), C("MET", Years(2, 2, 0, 4, 0, 6, 0))));
                // Run 3 has one-year cycles with LeaTgt 100. PAR gives 0.3, 0.1 and 0.5 for 1903,
                // 1904 and 1905, so ranks 2 and 3 are 0.3 (1903) and 0.5 (1905), which average to
                // 0.4.
                File.WriteAllText(Path.Combine(dir, "3.sum"), Sum(Enumerable.Repeat(100.0, 5).ToArray(),
                    C("PAR", Years(2, 0.3, 0.1, 0.5)), C("MET", Years(2, 3, 1, 5))));

                using (Modal m = new Modal())
                {
                    Ui.Get<Button>(frm, "_btEvaluate").PerformClick();
                    // Mono can't hand the summary to a viewer (DESIGN.md), after every file is written.
                    Assert.Equal(new[] { "Access denied" }, m.Texts);
                }

                string summary = File.ReadAllText(Path.Combine(dir, "FROGS Summary.txt"));
                Assert.Contains("**** Main crop\nmaize (maize)\n", summary);
                Assert.Contains("\nMolMas_*          300            250            (g.mol-1)", summary);
                Assert.Contains("-- Transformation scheme\n0.5  PAR -> MET\n", summary);
                Assert.Contains("**** Application scheme \"Maize scheme\"", summary);
                Assert.Contains("\nmaize       1           absolute    10-05       1st yr", summary);
                // ratio per cycle = 100 * sum(AmaLea) / sum(LeaTgt); the mean of the 2nd and 3rd
                // smallest (NthRotEvaluate 2;3), labelled with their cycles' first years
                Assert.Contains("\n1\t1\tAU North\t1\tSilty loam\t1200\tmaize-wwheat\t1\tPAR\t0.035\t1905/1907\t\n", summary);
                Assert.Contains("\n1\t1\tAU North\t1\tSilty loam\t1200\tmaize-wwheat\t2\tMET\t0.35\t1905/1907\t\n", summary);
                Assert.Contains("\n2\t1\tAU North\t2\tSandy loam\t800\tmaize-wwheat\t1\tPAR\t0.25\t1905/1907\t\n", summary);
                Assert.Contains("\n3\t2\tAU South\t1\tSilty loam\t1500\tmaize\t1\tPAR\t0.4\t1903/1905\t\n", summary);
                Assert.Contains("\n4\t2\tAU South\t2\tSandy loam\t500\tmaize\t1\tPAR\t\t\tError\n", summary);
                Assert.Contains("\n4\t2\tAU South\t2\tSandy loam\t500\tmaize\t2\tMET\t\t\tError\n", summary);
                // The same rule gives MET values of 0.35, 2.5 and 4 for runs 1 to 3. The overall
                // values asserted for both compounds equal the largest value of any run.
                Assert.Contains("*** Overall 90th percentile PECgw\n\n4.000000e-001 µg/L\t(PAR)   Parent compound (PAR)", summary);
                Assert.Contains("4.000000e+000 µg/L\t(MET)   Metabolite of PAR (MET)", summary);

                // runs sorted by value, areas 1200, 800 and 1500 ha accumulated; run 4 left out
                Assert.Equal(new[] { "RUNID\t80th percentile\tCumulative Area (ha)\tCumulative Area normalized",
                                     "1\t0.035\t1200\t" + (1200f / 3500f), "2\t0.25\t2000\t" + (2000f / 3500f), "3\t0.4\t3500\t1" },
                             File.ReadAllLines(Path.Combine(dir, "FROGS Cumulative Areal distribution - PAR.txt")));
                foreach (string code in new[] { "PAR", "MET" })
                    using (System.Drawing.Image png = System.Drawing.Image.FromFile(Path.Combine(dir, "FROGS Cumulative Areal distribution - " + code + ".png")))
                        Assert.True(png.Width > 100);
            });
        }

        [Fact]
        public void A_cycle_without_leaching_water_counts_0_and_no_catalogue_is_refused()
        {
            Ui.WithMain(frm =>
            {
                // Cycle 1903-04 has LeaTgt 0 and counts as 0. Cycle 1905-06 gives 100 * 0.4 / 100
                // = 0.4, and 1907-08 gives 100 * 1 / 200 = 0.5. Ranks 2 and 3 average to 0.45.
                string sum = Sum(new double[] { 9, 9, 0, 0, 50, 50, 100, 100 }, C("PAR", Years(2, 1, 1, 0.2, 0.2, 0.5, 0.5)));
                // cycles: 0 (no water), 0.4, 0.5 -> mean of ranks 2 and 3
                Assert.Equal(new[] { "0.45", "1905/1907" }, (string[])Ui.Call(frm, "Extract80thPercentile", sum, "PAR", 2));
                // too few years for NRepeatRot cycles, or no table for the compound
                Assert.Null(Ui.Call(frm, "Extract80thPercentile", sum.Substring(0, sum.IndexOf("     1908")), "PAR", 2));
                Assert.Null(Ui.Call(frm, "Extract80thPercentile", sum, "MET", 2));

                Ui.Get<TextBox>(frm, "_tbOutputDirectory").Text = Ui.NewFolder();
                using (Modal m = new Modal())
                {
                    Ui.Get<Button>(frm, "_btEvaluate").PerformClick();
                    Assert.Equal(new[] { "catalogue.txt not found in output directory." }, m.Texts);
                }
            });
        }
    }
}
