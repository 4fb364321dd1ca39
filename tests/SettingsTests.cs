/*
 * Checks the Settings and About dialogs opened from the main window's menu, reading saved values
 * back through GlobalAppSettings. OnMainWindow keeps the config file's bytes before each case,
 * writes them back afterwards and refreshes appSettings, so the next case reads the restored
 * values rather than cached ones. Each case gives a Modal an answer that reads or fills the
 * dialog's controls and clicks OK or Cancel, and the assertions follow once the menu click has
 * returned.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Runs a case on the main window and puts the config file that the set methods write
        /// back as it was. Under the test host on Mono that file is FGWS.Tests.dll.config, the
        /// same file the get methods read, so a saved value reads back.
        /// </summary>
        private static void OnMainWindow(Action<MainFrm> test)
        {
            Ui.WithMain(frm =>
            {
                string config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
                // This pins that the file the set methods write is the one the domain reads; if
                // they differed, restoring would not undo a saved value.
                Assert.Equal(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, config);
                byte[] saved = File.ReadAllBytes(config);
                try
                {
                    test(frm);
                }
                finally
                {
                    File.WriteAllBytes(config, saved);
                    // Without the refresh, ConfigurationManager would go on serving the values
                    // cached from the edited file.
                    ConfigurationManager.RefreshSection("appSettings");
                }
            });
        }

        [Fact]
        public void Settings_show_the_config_and_save_the_edits()
        {
            OnMainWindow(frm =>
            {
                string shown = null;
                DateTime start = DateTime.MinValue;
                using (new Modal(f =>
                {
                    shown = Ui.Get<TextBox>(f, "_tbWarmUpYears").Text + " " + Ui.Get<TextBox>(f, "_tbNthRotEvaluate").Text
                        + " " + Ui.Get<TextBox>(f, "_tbPathToMetFolder").Text + " " + Ui.Get<CheckBox>(f, "_cbCopyHydrology").Checked;
                    start = Ui.Get<DateTimePicker>(f, "_dtpTimStart").Value;
                    Ui.Get<TextBox>(f, "_tbWarmUpYears").Text = "4";
                    Ui.Get<TextBox>(f, "_tbPathToPearlExe").Text = "model\\pearl.exe";
                    Ui.Get<CheckBox>(f, "_cbCopyHydrology").Checked = true;
                    Ui.Get<DateTimePicker>(f, "_dtpTimStart").Value = new DateTime(1905, 3, 1);
                    Ui.Get<Button>(f, "_btOk").PerformClick();
                }))
                    Ui.Get<ToolStripMenuItem>(frm, "settingsToolStripMenuItem").PerformClick();

                // The dialog opens with warm-up 2, rotations '2;3', met folder 'met' and hydrology
                // copy off.
                Assert.Equal("2 2;3 met False", shown);
                Assert.Equal(new DateTime(1901, 1, 1), start);
                // Each edited value reads back with its own type; NthRotEvaluate, left alone,
                // still parses to the two numbers shown as '2;3'.
                Assert.Equal(4, GlobalAppSettings.getInt("WarmUpYears"));
                Assert.Equal("model\\pearl.exe", GlobalAppSettings.getString("PathToPearlExe"));
                Assert.True(GlobalAppSettings.getBoolean("CopyHydrology"));
                Assert.Equal(new DateTime(1905, 3, 1), GlobalAppSettings.getDateTime("TimStart"));
                Assert.Equal(new[] { 2, 3 }, GlobalAppSettings.getIntArray("NthRotEvaluate"));
            });
        }

        [Fact]
        public void Warm_up_years_that_are_no_whole_number_are_refused_and_nothing_is_saved()
        {
            OnMainWindow(frm =>
            {
                bool openAfterRefusal = false;
                Modal m;
                using (m = new Modal(Modal.Later(f =>
                {
                    Ui.Get<TextBox>(f, "_tbPathToMetFolder").Text = "elsewhere";
                    Ui.Get<TextBox>(f, "_tbWarmUpYears").Text = "2.5";
                    Ui.Get<Button>(f, "_btOk").PerformClick();
                    // Still visible after OK, so the refusal kept the dialog open.
                    openAfterRefusal = f.Visible;
                    Ui.Get<Button>(f, "_btCancel").PerformClick();
                }), Modal.Result(DialogResult.OK)))
                    Ui.Get<ToolStripMenuItem>(frm, "settingsToolStripMenuItem").PerformClick();

                // The dialog's title, then the refusal message.
                Assert.Equal(new[] { "Settings", "Warm-up years is not a whole number." }, m.Texts);
                Assert.True(openAfterRefusal);
                // Neither field is saved: the met folder keeps 'met' although it was edited to
                // 'elsewhere' before the refused OK.
                Assert.Equal(2, GlobalAppSettings.getInt("WarmUpYears"));
                Assert.Equal("met", GlobalAppSettings.getString("PathToMetFolder"));
            });
        }

        [Fact]
        public void About_shows_the_name_and_version_of_the_main_window_and_closes_on_OK()
        {
            OnMainWindow(frm =>
            {
                string text = null;
                using (Modal m = new Modal(f =>
                {
                    // The version label's second word is joined as 'name vX' so it can be compared
                    // with the main window's title.
                    text = Ui.Get<Label>(f, "_lbName").Text + " v" + Ui.Get<Label>(f, "_lbVersion").Text.Split(' ')[1];
                    Ui.Get<Button>(f, "_btOk").PerformClick();
                }))
                {
                    Ui.Get<ToolStripMenuItem>(frm, "aboutToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "About" }, m.Texts);
                }
                Assert.Equal(frm.Text, text);
            });
        }
    }
}
