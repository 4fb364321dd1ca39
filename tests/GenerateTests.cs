/*
 * Drives the main window's Generate action from start to end and checks the files it writes. It
 * then calls GetApplications and Phenology's GetBBCH_for_CroppingTable by name with crop calendars
 * built by hand. The Generate helper puts a shell script named Explorer at the front of PATH for
 * the length of the click, so opening the output folder leaves a file behind instead of starting a
 * browser. Table cuts one named table out of an input file so its rows can be compared as string
 * arrays. MaizeBBCH works out an expected application date from the sample weather file on its
 * own, without the code under test. Some cases pass an SQL statement along with the body, which
 * rewrites the application or irrigation rows that their assertions depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class GenerateTests
    {
        /// <summary>
        /// A fixed culture, so that month abbreviations in expected dates and decimal points in
        /// parsed weather values do not depend on the machine's culture.
        /// </summary>
        private static readonly CultureInfo UK = CultureInfo.GetCultureInfo("en-GB");

        /// <summary>
        /// Formats a date the way the input files write dates, e.g. D(1901, 5, 1) gives
        /// 01-May-1901.
        /// </summary>
        private static string D(int y, int m, int d)
        {
            return new DateTime(y, m, d).ToString("dd-MMM-yyyy", UK);
        }

        /// <summary>
        /// Clicks Generate for the parent substance PAR, the main crop maize and its scheme, with
        /// an Explorer on PATH that notes the folder it is handed.
        /// </summary>
        private static string Generate(MainFrm frm)
        {
            // The script writes its first argument into explorer.txt inside the folder that
            // argument names, so the folder the program opens is recorded in that same folder.
            string bin = Ui.NewFolder();
            File.WriteAllText(Path.Combine(bin, "Explorer"), "#!/bin/sh\necho \"$1\" > \"$1/explorer.txt\"\n");
            // Without the execute bit the shell cannot run the script from PATH; WaitForExit makes
            // sure the bit is set before Generate can look for Explorer.
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "Explorer") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending puts this Explorer ahead of any other on the search path; the ':'
            // separator is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Ui.Get<ComboBox>(frm, "_cbSubstance").SelectedValue = 1;
                string dir = Ui.Generate(frm);
                // The script may run after Ui.Generate has returned, so this polls up to 50 times
                // at 100 ms (about 5 seconds) for explorer.txt; if the file never appears, the
                // loop just ends and a caller that reads the file fails there.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "explorer.txt")); i++)
                    System.Threading.Thread.Sleep(100);
                return dir;
            }
            finally
            {
                // Restored in finally, so a failing Generate does not leave this Explorer on PATH
                // for later cases.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        private static string[] Table(string text, string header)
        {
            // The header must be followed by a newline, so it has to match a whole header line;
            // headers that span several lines, such as the SoilProfile one, work because they
            // carry their own inner newlines.
            int i = text.IndexOf(header + "\n");
            Assert.True(i >= 0, header);
            // Skips the header and its newline; the rows run up to the next end_table, and blank
            // lines are dropped, so a table with no rows gives an empty array.
            string rest = text.Substring(i + header.Length + 1);
            return rest.Substring(0, rest.IndexOf("end_table")).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The day maize first reaches the given BBCH after emergence, worked out by hand from the
        /// station's daily mean temperatures: thermal time above Tlb 6 (capped at Tub 30) over
        /// Tsum_1 1050 gives the development stage, and the sample's DVS-to-BBCH line 0 -> 9,
        /// 0.4 -> 30 gives the stage.
        /// </summary>
        private static DateTime MaizeBBCH(DateTime emergence, int bbch)
        {
            // The development stage starts at 0 on the emergence day and only grows.
            float dvs = 0;
            // Lines starting with '*' are skipped; every other line is read as one day.
            foreach (string line in File.ReadLines(Path.Combine(Ui.Bin, "met", "Sample.met")).Where(l => !l.StartsWith("*")))
            {
                string[] f = line.Split('\t');
                // Columns 1, 2 and 3 hold day, month and year.
                DateTime day = new DateTime(int.Parse(f[3]), int.Parse(f[2]), int.Parse(f[1]));
                if (day < emergence)
                    continue;
                // The mean of temperature columns 5 and 6, parsed with the fixed culture.
                float t = (float.Parse(f[5], UK) + float.Parse(f[6], UK)) / 2;
                // Clipping at 0 drops days below 6; capping the excess at 24 is the same as
                // capping the mean at 30. For example, a mean of 20 adds 14/1050 ≈ 0.0133, and a
                // mean of 35 adds 24/1050.
                dvs += Math.Min(Math.Max(t - 6, 0), 24) / 1050f;
                // 21/0.4 gives 52.5 BBCH per DVS unit, counted from 9. Convert.ToInt32 rounds to
                // the nearest integer, with .5 going to the even one, so BBCH 30 is reached once
                // 52.5·dvs + 9 ≥ 29.5, i.e. dvs ≥ about 0.3905.
                if (Convert.ToInt32(21f / 0.4f * dvs + 9) >= bbch)
                    return day;
            }
            // Reached only if the weather file ends before the stage does.
            throw new Exception("not reached");
        }

        /// <summary>
        /// An empty crop calendar in the shape Generate hands to GetApplications and Phenology.
        /// </summary>
        private static DataTable Calendar()
        {
            DataTable cal = new DataTable();
            // In these cases CID 1 is winter wheat and CID 2 is maize.
            cal.Columns.Add("CID", typeof(int));
            cal.Columns.Add("Emergence", typeof(DateTime));
            cal.Columns.Add("Harvest", typeof(DateTime));
            return cal;
        }

        [Fact]
        public void Generate_writes_a_model_input_file_per_AU_and_soil_with_its_files()
        {
            Ui.WithMain(frm =>
            {
                string dir = Generate(frm);
                // The script must have been handed exactly the output folder.
                Assert.Equal(dir, File.ReadAllText(Path.Combine(dir, "explorer.txt")).Trim());
                // Four runs, two AUs times two soils, numbered in AU-then-soil order, all on the
                // Sample station.
                Assert.Equal("2\tCID_MAIN\n1\t2\tSUBID\n1\tAPPSCHEMEID\nRunID\tAUID\tSID\tMET\n1\t1\t1\tSample\n2\t1\t2\tSample\n3\t2\t1\tSample\n4\t2\t2\tSample\n",
                             File.ReadAllText(Path.Combine(dir, "catalogue.txt")));
                // run.bat holds one model call per run id, in catalogue order.
                Assert.Equal("\"pearl.exe\" 1\n\"pearl.exe\" 2\n\"pearl.exe\" 3\n\"pearl.exe\" 4\n", File.ReadAllText(Path.Combine(dir, "run.bat")));
                // The weather file is copied unchanged next to the input files.
                Assert.Equal(File.ReadAllText(Path.Combine(Ui.Bin, "met", "Sample.met")), File.ReadAllText(Path.Combine(dir, "Sample.met")));
                // Irrigation files exist only for runs 1 and 2, which are AU 1; run 3's file below
                // declares no irrigation.
                Assert.Equal(new[] { "1.irr", "2.irr" }, Directory.GetFiles(dir, "*.irr").Select(Path.GetFileName).OrderBy(s => s));

                string prl = File.ReadAllText(Path.Combine(dir, "1.prl"));
                Assert.DoesNotContain("#", prl.Replace("#table", ""));
                Assert.Contains("* AUID = 1\n* SID = 1\n", prl);
                Assert.Contains("Sample  MeteoStation", prl);
                // The run period spans 1901 through 1908.
                Assert.Contains("01-Jan-1901      TimStart\n31-Dec-1908        TimEnd", prl);
                // substance section with the metabolite
                Assert.Equal(new[] { "PAR", "MET" }, Table(prl, "table compounds"));
                Assert.Equal(new[] { "0.5  PAR -> MET" }, Table(prl, "table FraPrtDau (mol.mol-1)"));
                Assert.Contains("\n* ------ MET = Metabolite of PAR\n", prl);
                Assert.Contains("\nOptimumConditions OptCntLiqTraRef_PAR\n", prl);
                // soil with every horizon, and the depth dependence per compound
                Assert.Equal(new[] { "0.3  12", "0.4  8", "1.3  13" }, Table(prl, "table SoilProfile\nThiHor NumLay\n(m)"));
                Assert.Equal(new[] { "hor  PAR  MET", "1  1  1", "2  0.5  0.5", "3  0.3  0.3" }, Table(prl, "table horizon FacZTra (-)"));
                Assert.Equal(3, Table(prl, "table horizon Rho (kg.m-3)").Length);
                // crop calendar: warm-up, then three passes of the rotation
                string[] crops = Table(prl, "table Crops");
                // The rotation starts in 1901 with maize May–Sep and wheat Oct–Jul, repeated every
                // two years. Each occurrence gets its own numbered crop name, maize0..maize3 and
                // wwheat0..wwheat3, eight rows in all.
                string[] expected = new[] { 1901, 1903, 1905, 1907 }.SelectMany((y, i) => new[] {
                    D(y, 5, 1) + "  " + D(y, 9, 30) + "  maize" + i,
                    D(y, 10, 15) + "  " + D(y + 1, 7, 20) + "  wwheat" + i }).ToArray();
                Assert.Equal(expected, crops);
                // Irrigation periods here are the same as the crop periods.
                Assert.Equal(expected, Table(prl, "table IrrigationPeriods"));
                // a CrpPar table for each occurrence, ZRoot capped at Target_depth 1
                for (int i = 0; i < 4; i++)
                    Assert.Contains("1  4  1.2  1  250", Table(prl, "table CrpPar_maize" + i));
                Assert.DoesNotContain("#table CrpPar", prl);
                // applications: absolute, relative to emergence, and BBCH 30 + 2 days
                List<string> apps = new List<string>();
                foreach (int y in new[] { 1901, 1903, 1905, 1907 })
                {
                    apps.Add(D(y, 5, 10) + " AppSolSur 1");
                    apps.Add(D(y, 11, 4) + " AppCrpLAI 0.5 0");
                    // Maize emerges on 1 May; its BBCH 30 date comes from the weather file, then
                    // two days are added.
                    apps.Add(MaizeBBCH(new DateTime(y, 5, 1), 30).AddDays(2).ToString("dd-MMM-yyyy", UK) + " AppCrpLAI 0.75 0");
                }
                // The file's table is in date order, so the expected rows are sorted by parsing
                // their leading dd-MMM-yyyy date (11 characters).
                Assert.Equal(apps.OrderBy(a => DateTime.ParseExact(a.Substring(0, 11), "dd-MMM-yyyy", UK)), Table(prl, "table Applications"));
                // Run 1 irrigates through the irrigation file and scheme.
                Assert.Contains("Surface      OptIrr\n1 IrrigationData\nIrrS IrrigationScheme\n", prl);
                // irrigation: 3 events 10 days apart from 15-Jun, 30 mm spread over 2 days
                Assert.Equal(new[] { 1901, 1903, 1905, 1907 }.SelectMany(y => new[] { D(y, 6, 15), D(y, 6, 16), D(y, 6, 25), D(y, 6, 26), D(y, 7, 5), D(y, 7, 6) }.Select(s => s + " 15")),
                             Table(File.ReadAllText(Path.Combine(dir, "1.irr")), "table IrrTab (mm)"));

                string prl3 = File.ReadAllText(Path.Combine(dir, "3.prl"));
                // Run 3 is AU 2 with soil 1.
                Assert.Contains("* AUID = 2\n* SID = 1\n", prl3);
                Assert.Contains("No           OptIrr\nNo IrrigationScheme\n", prl3);
                // AU 2 has a yearly maize crop from 25-Apr to 25-Sep, with five occurrences named
                // maize0..maize4 for 1901–1905.
                Assert.Equal(Enumerable.Range(1901, 5).Select((y, i) => D(y, 4, 25) + "  " + D(y, 9, 25) + "  maize" + i), Table(prl3, "table Crops"));
                // Run 4's file selects Calculate for OptRho, unlike the Rho table checked for run
                // 1.
                Assert.Contains("Calculate  OptRho", File.ReadAllText(Path.Combine(dir, "4.prl")));
            });
        }

        [Fact]
        public void Timing_rules_date_each_occurrence_and_stop_after_the_last_harvest_year()
        {
            Ui.WithMain(frm =>
            {
                DataTable cal = Calendar();
                cal.Rows.Add(2, new DateTime(1901, 5, 1), new DateTime(1901, 9, 30));
                cal.Rows.Add(1, new DateTime(1901, 10, 15), new DateTime(1902, 7, 20));
                cal.Rows.Add(2, new DateTime(1903, 5, 1), new DateTime(1903, 9, 30));
                // The SQL first clears tblApplications, so only these four rows count, and the
                // result comes back in date order. Worked through: maize harvests of 30-Sep-1901
                // and 30-Sep-1903 minus 10 days give 20-Sep of each year; plus 100 days gives
                // 08-Jan-1902, while the 1904 one is dropped. Wheat's absolute rows keep only the
                // day and month of their 2008 dates: 01-Nov as a first-year date falls in 1901,
                // and 15-Mar falls in 1902.
                DataRow[] rows = (DataRow[])Ui.Call(frm, "GetApplications", 1, 1, cal);
                // second-year dates take the harvest's year, first-year ones the emergence's;
                // 100 days after the 1903 harvest is past 31-Dec-1903 and is dropped
                Assert.Equal(new[] { new DateTime(1901, 9, 20), new DateTime(1901, 11, 1), new DateTime(1902, 1, 8), new DateTime(1902, 3, 15), new DateTime(1903, 9, 20) },
                             rows.Select(r => (DateTime)r["AppDate"]));
            }, "DELETE FROM tblApplications; INSERT INTO tblApplications (APPSCHEMEID, CID, AppTimingType, App_date, IsFirstYearApp, CropEvent, RelativeDays) VALUES " +
                   "(1, 1, 'absolute', '2008-03-15', 0, 'Emergence', 0), (1, 1, 'absolute', '2008-11-01', 1, 'Emergence', 0), " +
                   "(1, 2, 'relative', '2008-01-01', 1, 'Harvest', -10), (1, 2, 'relative', '2008-01-01', 1, 'Harvest', 100)");
        }

        [Fact]
        public void Phenology_takes_the_crops_vernalization_and_holds_the_last_stage_until_harvest()
        {
            Ui.Run(() =>
            {
                Ui.UseSampleDatabase();
                DataTable cal = Calendar();
                // Maize harvest here is 31-Oct, so its stage can reach the end of the table before
                // harvest.
                cal.Rows.Add(2, new DateTime(1901, 5, 1), new DateTime(1901, 10, 31));
                cal.Rows.Add(1, new DateTime(1901, 10, 15), new DateTime(1902, 7, 20));
                Func<int[]> stages = () =>
                {
                    object ph = Activator.CreateInstance(typeof(MainFrm).Assembly.GetType("FGWS.Phenology"));
                    DataTable t = (DataTable)Ui.Call(ph, "GetBBCH_for_CroppingTable", 1, cal);
                    return t.Rows.Cast<DataRow>().Select(r => (int)r["BBCH"]).ToArray();
                };
                // The reference stages come from the sample database with the crop's settings
                // unchanged.
                int[] plain = stages();
                // maize passes the table's last DVS (2.0, BBCH 90) in late October
                Assert.Equal(new[] { 90, 90, 0 }, plain.Skip(181).Take(3));
                // a wheat whose own thresholds and rate vernalize it on the first day develops as
                // one without vernalization
                Ui.Sql("UPDATE tblCrops SET flagVernalization = 1, Tv_min = -50, Tv_op1 = -40, Tv_op2 = 40, Tv_max = 50, Rv_max = 10 WHERE CID = 1");
                Assert.Equal(plain, stages());
            });
        }

        [Fact]
        public void Irrigation_before_emergence_moves_to_the_next_year_and_no_output_directory_writes_nothing()
        {
            Ui.WithMain(frm =>
            {
                string dir = Generate(frm);
                // Run 2's file, with the irrigation settings from the SQL below.
                string[] irr = Table(File.ReadAllText(Path.Combine(dir, "2.irr")), "table IrrTab (mm)");
                // 30 mm over 3 days gives 10 mm a day; a 7-day interval moves the second event
                // from 1-Mar to 8-Mar. The 1900 in First_Irri does not carry over, and the first
                // event falls in 1902.
                Assert.Equal(new[] { D(1902, 3, 1), D(1902, 3, 2), D(1902, 3, 3), D(1902, 3, 8), D(1902, 3, 9), D(1902, 3, 10) }.Select(s => s + " 10"), irr.Take(6));
                // 24 rows, i.e. four years of the six rows above.
                Assert.Equal(24, irr.Length);

                // With an empty output directory, Generate must show no dialog, only log two
                // lines, and write no catalogue next to the program.
                Ui.Get<TextBox>(frm, "_tbOutputDirectory").Text = "";
                using (Modal m = new Modal())
                {
                    Ui.Get<Button>(frm, "_btGenerate").PerformClick();
                    Assert.Empty(m.Texts);
                }
                Assert.EndsWith("No output directory provided.\nOutput directory does not exist.\n", Ui.Log());
                Assert.False(File.Exists(Path.Combine(Ui.Bin, "catalogue.txt")));
            }, "UPDATE tblIrrigation SET First_Irri = '1900-03-01', N_irri_events = 2, Interval = 7, duration_event = 3, mm_per_event = 30");
        }

        [Fact]
        public void A_hydrology_archive_gives_extract_rename_model_and_delete_lines()
        {
            Ui.WithMain(frm =>
            {
                string pfo = Path.Combine(Ui.Bin, "pfo");
                Directory.CreateDirectory(pfo);
                // An empty archive named for AUID 1, SID 2 and CID 2 matches run 2, so only that
                // run gets extract, rename, model and delete lines.
                File.WriteAllText(Path.Combine(pfo, "AUID 1 SID 2 CID 2.7z"), "");
                try
                {
                    string dir = Generate(frm);
                    string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
                    // The extract command names 7za.exe in the program's folder with a backslash
                    // even on Unix, and quotes both paths because the archive name has spaces.
                    Assert.Equal("\"pearl.exe\" 1\n"
                                 + "\"" + exeDir + "\\7za.exe\" e \"" + Path.Combine(pfo, "AUID 1 SID 2 CID 2.7z") + "\"\n"
                                 + "RENAME \"AUID 1 SID 2 CID 2.bfo\" 2.bfo\n\"pearl.exe\" 2\nDEL /Q 2.bfo\n"
                                 + "\"pearl.exe\" 3\n\"pearl.exe\" 4\n", File.ReadAllText(Path.Combine(dir, "run.bat")));
                    // An empty 2.SWE is written for the run that has hydrology, and none for run
                    // 1.
                    Assert.Equal(0, new FileInfo(Path.Combine(dir, "2.SWE")).Length);
                    Assert.False(File.Exists(Path.Combine(dir, "1.SWE")));
                }
                finally
                {
                    // Removed even on failure, because the other Generate cases expect run.bat
                    // without extract lines.
                    Directory.Delete(pfo, true);
                }
            });
        }
    }
}
