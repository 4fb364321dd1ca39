using System;
using System.Windows.Forms;

namespace FGWS
{
    public partial class ConfigFrm : Form
    {
        /// <summary>
        /// Shows the appSettings that GlobalAppSettings reads; Save writes them back through its
        /// set methods, Cancel leaves the config untouched.
        /// </summary>
        public ConfigFrm()
        {
            // The controls must exist before the fields below are filled.
            InitializeComponent();

            _tbPathToMetFolder.Text = GlobalAppSettings.getString("PathToMetFolder");
            _tbPearlFileTemplate.Text = GlobalAppSettings.getString("PearlFileTemplate");
            _tbPfoDirectory.Text = GlobalAppSettings.getString("PfoDirectory");
            _tbPathToPearlExe.Text = GlobalAppSettings.getString("PathToPearlExe");
            _cbCopyHydrology.Checked = GlobalAppSettings.getBoolean("CopyHydrology");
            // The picker throws if the stored date lies outside its MinDate to MaxDate range.
            _dtpTimStart.Value = GlobalAppSettings.getDateTime("TimStart");
            _tbWarmUpYears.Text = GlobalAppSettings.getString("WarmUpYears");
            _tbNRepeatRot.Text = GlobalAppSettings.getString("NRepeatRot");
            _tbNthRotEvaluate.Text = GlobalAppSettings.getString("NthRotEvaluate");
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            // Both numbers are checked before anything is written, so a refused value leaves the
            // whole config as it was.
            int warmUpYears, nRepeatRot;
            // Empty text, a fraction such as 2.5 or a value beyond the int range is refused here.
            if (!int.TryParse(_tbWarmUpYears.Text, out warmUpYears))
            {
                MessageBox.Show("Warm-up years is not a whole number.");
                _tbWarmUpYears.Focus();
                return;
            }
            if (!int.TryParse(_tbNRepeatRot.Text, out nRepeatRot))
            {
                MessageBox.Show("Rotation repeats is not a whole number.");
                _tbNRepeatRot.Focus();
                return;
            }

            GlobalAppSettings.setString("PathToMetFolder", _tbPathToMetFolder.Text);
            GlobalAppSettings.setString("PearlFileTemplate", _tbPearlFileTemplate.Text);
            GlobalAppSettings.setString("PfoDirectory", _tbPfoDirectory.Text);
            GlobalAppSettings.setString("PathToPearlExe", _tbPathToPearlExe.Text);
            GlobalAppSettings.setBoolean("CopyHydrology", _cbCopyHydrology.Checked);
            // Date drops the time of day, so only the day picked is stored.
            GlobalAppSettings.setDateTime("TimStart", _dtpTimStart.Value.Date);
            GlobalAppSettings.setInt("WarmUpYears", warmUpYears);
            GlobalAppSettings.setInt("NRepeatRot", nRepeatRot);
            // Kept as the text typed; it is not parsed or checked here.
            GlobalAppSettings.setString("NthRotEvaluate", _tbNthRotEvaluate.Text);
            this.Close();
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
