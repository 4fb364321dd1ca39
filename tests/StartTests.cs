/*
 * Checks the main window at start-up: its title carries the assembly version, log.txt sits beside
 * the program, the crop and substance lists are filled, and picking a main crop narrows the
 * application schemes to that crop's. It also checks that the output-folder button fills the
 * output box, and that starting with an empty tblCropRotation shows one error and leaves the
 * window disposed.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_window_lists_crops_substances_and_the_schemes_of_the_main_crop()
        {
            Ui.WithMain(frm =>
            {
                Assert.StartsWith("FROGS (French Refinement of Groundwater Scenarios) v", frm.Text);
                // Everything after the last 'v' in the title must be the assembly version.
                Assert.Equal(typeof(MainFrm).Assembly.GetName().Version.ToString(), frm.Text.Split('v').Last());
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "log.txt")));

                ComboBox crops = Ui.Get<ComboBox>(frm, "_cbMainCrop");
                ComboBox substances = Ui.Get<ComboBox>(frm, "_cbSubstance");
                Assert.Equal(new[] { "maize", "winter wheat" }, crops.Items.Cast<DataRowView>().Select(r => (string)r["Crop_engl"]).OrderBy(s => s));
                Assert.Equal(3, substances.Items.Count);

                crops.SelectedValue = 2;
                // DoEvents runs pending messages, so any queued refill of the scheme list is done
                // before the list is read.
                Application.DoEvents();
                Assert.Equal(new[] { "Maize scheme" }, frm._cbApplication_scheme.Items.Cast<DataRowView>().Select(r => (string)r["ApplicationScheme"]));
                crops.SelectedValue = 1;
                Application.DoEvents();
                Assert.Equal(new[] { "Wheat scheme" }, frm._cbApplication_scheme.Items.Cast<DataRowView>().Select(r => (string)r["ApplicationScheme"]));
            });
        }

        [Fact]
        public void Folder_button_puts_the_chosen_folder_into_the_output_box()
        {
            Ui.WithMain(frm =>
            {
                // The folder dialog is answered with OK, accepting the folder it offers.
                using (new Modal(Modal.Result(DialogResult.OK)))
                    Ui.Get<Button>(frm, "_btOutputDirectory").PerformClick();
                Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath), Ui.Get<TextBox>(frm, "_tbOutputDirectory").Text);
            });
        }

        [Fact]
        public void Start_without_a_main_crop_says_so_and_closes()
        {
            Ui.Run(() =>
            {
                Ui.UseSampleDatabase();
                // With no rotation rows there is no main crop, which start-up reports as an error.
                Ui.Sql("DELETE FROM tblCropRotation");
                MainFrm frm;
                using (Modal modal = new Modal())
                {
                    frm = Ui.OpenMain();
                    Assert.StartsWith("Error at start-up: ", Assert.Single(modal.Texts));
                }
                Assert.True(frm.IsDisposed);
                Ui.Close(frm);
            });
        }
    }
}
