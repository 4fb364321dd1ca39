/*
 * Tests the application-scheme dialogs of MainFrm by working their controls. Results are checked
 * in three places: the rows stored in tblApplicationScheme, tblApplications and tblCrops, the
 * scheme list the main window shows for each main crop, and the application lines of the generated
 * .prl files. Each test opens the scheme dialog by clicking _btApplication_scheme and passes Modal
 * one action per dialog shown during that click, listed in the order the dialogs open. The asserts
 * rely on the preset data: maize has CID 2, and "Maize scheme" holds applications 1 to 3.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class ApplicationTests
    {
        private static void Click(Form f, string button)
        {
            Ui.Get<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Fills AddEditAppFrm (timing 0 absolute, 1 relative, 2 BBCH) and saves.
        /// </summary>
        private static Action<Form> App(int crop, string dosage, int timing, string a, string b)
        {
            // The returned action fills whichever AddEditAppFrm it receives, so a test can also
            // call it directly on a dialog that is still open.
            return f =>
            {
                Ui.Get<ListBox>(f, "_lbUniqueCrops").SelectedValue = crop;
                Ui.Get<TextBox>(f, "_tbDosage").Text = dosage;
                Ui.Get<ComboBox>(f, "_cbAppTimingType").SelectedIndex = timing;
                // Only the inputs of the chosen timing are filled. For absolute timing, a is day
                // and month ("15-05" is stored as 15 May) and b is not used.
                if (timing == 0)
                    Ui.Get<TextBox>(f, "_tbApp_date").Text = a;
                else if (timing == 1)
                {
                    Ui.Get<ComboBox>(f, "_cbCropEvent").SelectedItem = a;
                    Ui.Get<TextBox>(f, "_tbRelativeDays").Text = b;
                }
                else
                {
                    Ui.Get<TextBox>(f, "_tbBBCH").Text = a;
                    Ui.Get<TextBox>(f, "_tbRelativeDaysBBCH").Text = b;
                }
                // If the dialog refuses the input it stays open after this click, which lets the
                // refusal test call several App actions one after another on the same form.
                Click(f, "_btOk");
            };
        }

        /// <summary>
        /// Leaves the given main crop selected in the main window, and a later Generate call
        /// depends on that. Application.DoEvents handles queued window messages before the scheme
        /// combo's items are read.
        /// </summary>
        private static string[] Schemes(MainFrm frm, int CID_main)
        {
            Ui.Get<ComboBox>(frm, "_cbMainCrop").SelectedValue = CID_main;
            Application.DoEvents();
            return frm._cbApplication_scheme.Items.Cast<DataRowView>().Select(r => (string)r["ApplicationScheme"]).ToArray();
        }

        /// <summary>
        /// Generates the runs of the scheme that the box shows into a new folder and returns the
        /// application lines of the .prl files.
        /// </summary>
        private static string[] Generate(MainFrm frm)
        {
            // Files are sorted by name, so runs keep a fixed order. The pattern keeps lines such
            // as "15-May-1901 AppSolInj 1.5" and skips the rest of each .prl.
            return Directory.GetFiles(Ui.Generate(frm), "*.prl").OrderBy(f => f).SelectMany(File.ReadAllLines)
                .Where(l => Regex.IsMatch(l, @"^\d\d-\w{3}-\d{4} App")).ToArray();
        }

        [Fact]
        public void New_scheme_with_absolute_relative_and_BBCH_applications_is_stored_listed_and_generated()
        {
            Ui.WithMain(frm =>
            {
                using (Modal m = new Modal(Modal.Later(f =>
                    {
                        Ui.Get<TextBox>(f, "_tbScheme").Text = "New scheme";
                        Ui.Get<ComboBox>(f, "_cbMainCrop").SelectedValue = 2;
                        Click(f, "_btAddScheme");
                        // Each _btAddApp click opens one AddEditAppFrm, which the App actions
                        // below fill in turn. So AppSolInj gets the absolute timing, AppCrpLAI the
                        // relative one and AppSolSur the BBCH one, as the later asserts expect.
                        foreach (string type in new[] { "AppSolInj", "AppCrpLAI", "AppSolSur" })
                        {
                            Ui.Get<ComboBox>(f, "_cbAppType").SelectedValue = type;
                            Click(f, "_btAddApp");
                        }
                        f.Close();
                    }),
                    App(2, "1.5", 0, "15-05", null),
                    App(1, "0.5", 1, "Harvest", "-10"),
                    App(2, "0.75", 2, "30", "3")))
                    Ui.Get<Button>(frm, "_btApplication_scheme").PerformClick();

                // Maize now has two schemes; the box shows the one added last in the dialog.
                Assert.Equal("New scheme", frm._cbApplication_scheme.Text);
                string[] lines = Generate(frm);
                // The absolute application is stored with IsFirstYearApp set and is written with
                // the year 1901. The relative and BBCH lines are matched with any year, because
                // their dates come from crop events and temperature sums.
                Assert.Contains("15-May-1901 AppSolInj 1.5", lines);
                Assert.Contains(lines, l => Regex.IsMatch(l, @"^10-Jul-\d{4} AppCrpLAI 0.5 0$"));
                Assert.Contains(lines, l => Regex.IsMatch(l, @"^\d\d-Jun-\d{4} AppSolSur 0.75$"));

                DataTable sch = Ui.Query("SELECT APPSCHEMEID, CID_main FROM tblApplicationScheme WHERE ApplicationScheme = 'New scheme'");
                Assert.Equal(2, Convert.ToInt32(sch.Rows[0]["CID_main"]));
                DataTable apps = Ui.Query("SELECT CID, App_type, Dosage, AppTimingType, App_date, IsFirstYearApp, CropEvent, RelativeDays, BBCH, RelativeDaysBBCH FROM tblApplications WHERE APPSCHEMEID = "
                    + sch.Rows[0]["APPSCHEMEID"] + " ORDER BY APPID");
                // Each row is turned into one string per timing type: the absolute date as MM-dd
                // plus IsFirstYearApp, the relative crop event plus days, or the BBCH stage plus
                // days. For example, "15-05" typed in the dialog reads back as "05-15 True".
                Assert.Equal(new[] { "2 AppSolInj 1.5 absolute 05-15 True", "1 AppCrpLAI 0.5 relative Harvest -10", "2 AppSolSur 0.75 BBCH 30 3" },
                    apps.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["CID"], r["App_type"], r["Dosage"], r["AppTimingType"],
                        (string)r["AppTimingType"] == "absolute" ? ((DateTime)r["App_date"]).ToString("MM-dd") + " " + r["IsFirstYearApp"]
                        : (string)r["AppTimingType"] == "relative" ? r["CropEvent"] + " " + r["RelativeDays"] : r["BBCH"] + " " + r["RelativeDaysBBCH"])));

                // The new scheme is listed only under the main crop it was created for, CID 2.
                Assert.DoesNotContain("New scheme", Schemes(frm, 1));
                Assert.Contains("New scheme", Schemes(frm, 2));

                // After the main-crop change, Generate writes the scheme that the box shows.
                Assert.Equal("Maize scheme", frm._cbApplication_scheme.Text);
                lines = Generate(frm);
                Assert.Contains("10-May-1901 AppSolSur 1", lines);
                Assert.DoesNotContain("15-May-1901 AppSolInj 1.5", lines);
            });
        }

        /// <summary>
        /// First throws InvalidOperationException when no list item carries that APPID, so a
        /// deleted application cannot be selected by mistake.
        /// </summary>
        private static void Select(Form f, int APPID)
        {
            Ui.Get<ListView>(f, "_lvApps").Items.Cast<ListViewItem>().First(i => ((FGWS_DataSet.tblApplicationsRow)i.Tag).APPID == APPID).Selected = true;
        }

        private static string Row(string sql)
        {
            // Joins every column of every row with spaces into one string. For example, the rows
            // (1, "Maize early") give "1 Maize early", and two rows simply follow each other in
            // the result.
            return string.Join(" ", Ui.Query(sql).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        [Fact]
        public void Edited_and_deleted_applications_a_renamed_and_a_deleted_scheme_are_stored()
        {
            Ui.WithMain(frm =>
            {
                // The main window selects the maize scheme (1) with applications 1 to 3.
                using (new Modal(Modal.Later(f =>
                    {
                        Select(f, 1);
                        Ui.Get<ComboBox>(f, "_cbAppType").SelectedValue = "AppSolTil";
                        Click(f, "_btEditApp");
                        Select(f, 3);
                        Ui.Get<ComboBox>(f, "_cbAppType").SelectedValue = "AppSolTil";
                        Click(f, "_btEditApp");
                        Select(f, 2);
                        Click(f, "_btDeleteApp");
                        Ui.Get<TextBox>(f, "_tbScheme").Text = "Maize early";
                        Click(f, "_btRenameScheme");
                        Ui.Get<ListBox>(f, "_lbSchemes").SelectedValue = 2;
                        Click(f, "_btDeleteScheme");
                        f.Close();
                    }),
                    App(1, "2", 1, "Harvest", "5"),
                    f => { Ui.Get<TextBox>(f, "_tbDosage").Text = "9"; Click(f, "_btCancel"); },
                    Modal.Result(DialogResult.Yes)))
                    Ui.Get<Button>(frm, "_btApplication_scheme").PerformClick();

                // Application 1 holds the values from the App action (CID 1, AppSolTil, dosage 2,
                // Harvest +5) and application 2 is gone. Application 3 keeps AppCrpLAI and 0.75
                // because its edit dialog was cancelled, so neither the AppSolTil chosen in the
                // scheme dialog nor the typed dosage 9 was saved. Its CropEvent and RelativeDays
                // columns still hold Emergence and 0.
                Assert.Equal("1 1 AppSolTil 2 relative Harvest 5 3 2 AppCrpLAI 0.75 BBCH Emergence 0",
                    Row("SELECT APPID, CID, App_type, Dosage, AppTimingType, CropEvent, RelativeDays FROM tblApplications ORDER BY APPID"));
                Assert.Equal("1 Maize early", Row("SELECT APPSCHEMEID, ApplicationScheme FROM tblApplicationScheme"));
                Assert.Empty(Schemes(frm, 1));
                Assert.Equal(new[] { "Maize early" }, Schemes(frm, 2));
            });
        }

        [Fact]
        public void AddEditAppFrm_refuses_no_crop_bad_dosage_date_BBCH_and_negative_BBCH_days()
        {
            Ui.WithMain(frm =>
            {
                Modal m;
                object shown = null;
                // The scheme dialog opens application 1 for editing. The second action then makes
                // one refused click after another on the same AddEditAppFrm, and the last App call
                // is the only one accepted.
                using (m = new Modal(Modal.Later(f => { Select(f, 1); Click(f, "_btEditApp"); f.Close(); }), Modal.Later(f =>
                    {
                        shown = Ui.Get<ListBox>(f, "_lbUniqueCrops").SelectedValue;
                        // A Mono list box goes back to its binding source's position when
                        // that moves, so it is cleared at the first crop.
                        Ui.Get<ListBox>(f, "_lbUniqueCrops").SelectedIndex = 0;
                        Ui.Get<ListBox>(f, "_lbUniqueCrops").ClearSelected();
                        Click(f, "_btOk");
                        Ui.Get<ListBox>(f, "_lbUniqueCrops").SelectedValue = 2;
                        Ui.Get<TextBox>(f, "_tbDosage").Text = "x";
                        Click(f, "_btOk");
                        Ui.Get<TextBox>(f, "_tbDosage").Text = "2";
                        Ui.Get<TextBox>(f, "_tbApp_date").Text = "1505";
                        Click(f, "_btOk");
                        App(2, "2", 2, "91", "0")(f);
                        App(2, "2", 2, "90", "-1")(f);
                        // Both bounds of the checks are allowed.
                        App(2, "2", 2, "90", "0")(f);
                    })))
                    Ui.Get<Button>(frm, "_btApplication_scheme").PerformClick();

                // After the two dialogs come the messages in click order: no crop, dosage "x",
                // date "1505" without a separator, BBCH 91, and BBCH days -1.
                Assert.Equal(new[] { "Application schemes", "Edit application", "Please select a crop first", "Dosage is not a number.",
                    "Can't convert the date.", "BBCH has to be between 9 and 90.", "BBCH relative can't be less 0." }, m.Texts);
                // The dialog opened on the row's crop.
                Assert.Equal(2, shown);
                // Only the accepted values were saved: dosage 2 with BBCH 90 and 0 days.
                Assert.Equal("2 BBCH 90 0", Row("SELECT Dosage, AppTimingType, BBCH, RelativeDaysBBCH FROM tblApplications WHERE APPID = 1"));
            });
        }

        private static Action<Form> Crops(string column, float value, string button)
        {
            return f =>
            {
                // Sets one cell of the maize row in the crop grid and then clicks the given
                // button. First throws if the grid has no maize row.
                DataGridView g = Ui.Get<DataGridView>(f, "_dgCrops");
                g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Crop_engl"].Value == "maize").Cells[column].Value = value;
                Click(f, button);
            };
        }

        [Fact]
        public void BBCH_defaults_store_a_changed_Tsum_1_that_moves_Generates_BBCH_dates_and_Cancel_discards()
        {
            Ui.WithMain(frm =>
            {
                // The BBCH dates are read with en-GB month names, because the lines start with
                // dates such as "10-Jun-1901". The first 11 characters are exactly the dd-MMM-yyyy
                // part.
                Func<DateTime[]> bbch = () => Generate(frm).Where(l => l.Contains("AppCrpLAI 0.75"))
                    .Select(l => DateTime.ParseExact(l.Substring(0, 11), "dd-MMM-yyyy", CultureInfo.GetCultureInfo("en-GB"))).ToArray();
                DateTime[] before = bbch();
                bool linkEnabled = false;
                using (new Modal(Modal.Later(f => { Select(f, 3); Click(f, "_btEditApp"); f.Close(); }), Modal.Later(f =>
                    {
                        Label link = Ui.Get<Label>(f, "_lbBBCHDefaultValues");
                        linkEnabled = link.Enabled;
                        // The link is clicked twice, so two crop dialogs open in turn. The first
                        // sets Tsum_1 to 700 and saves, and the second sets Tsum_2 to 1 and is
                        // cancelled.
                        Ui.Call(f, "_lbBBCHDefaultValues_Click");
                        Ui.Call(f, "_lbBBCHDefaultValues_Click");
                        Click(f, "_btCancel");
                    }),
                    Crops("Tsum_1", 700f, "_btOk"),
                    Crops("Tsum_2", 1f, "_btCancel")))
                    Ui.Get<Button>(frm, "_btApplication_scheme").PerformClick();

                Assert.True(linkEnabled);
                // Tsum_2 keeps its 800 because the second dialog was cancelled. The new Tsum_1 is
                // stored even though the application dialog itself was also cancelled.
                Assert.Equal("700 800", Row("SELECT Tsum_1, Tsum_2 FROM tblCrops WHERE CID = 2"));
                DateTime[] after = bbch();
                Assert.NotEmpty(after);
                Assert.Equal(before.Length, after.Length);
                // Every BBCH date must move earlier once Tsum_1 is lowered, compared pair by pair
                // in run order. This works only because both lists have the same length, which is
                // checked first.
                Assert.All(before.Zip(after, (b, a) => a < b), Assert.True);
            });
        }
    }
}
