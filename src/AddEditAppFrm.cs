/*
 * Edits one tblApplicationsRow in place through a modal dialog. The constructor binds the crop
 * list and copies the row into the controls. Save runs _check_app_data_OK, writes the controls
 * back into the same row, sets EXIT_STATUS_OK and closes, while Cancel only clears the flag and
 * closes. The timing-type combo index (0 absolute, 1 relative, anything else BBCH) decides which
 * group box is enabled, which fields are validated and which row columns are written. Dosage is
 * parsed and printed with the en-GB culture in both directions.
 */
using System;
using System.Windows.Forms;
using static FGWS.FGWS_DataSet;
using System.Globalization;

namespace FGWS
{
    public partial class AddEditAppFrm : Form
    {
        /// <summary>
        /// OR'd into the window class style by CreateParams to disable the title-bar close button,
        /// so the dialog is left through Save or Cancel.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// The caller's row itself, not a copy; Save changes it directly.
        /// </summary>
        private tblApplicationsRow _app;
        /// <summary>
        /// Stays false unless Save passes validation; the caller reads it after the dialog closes.
        /// </summary>
        public bool EXIT_STATUS_OK;

        public AddEditAppFrm(tblApplicationsRow app, BindingSource bsUniqueCrops, string bsDisplayMember, string bsValueMember, string title)
        {
            InitializeComponent();

            _app = app;

            // The data source must be bound before Assign_data_from_Row_to_GUI runs, or selecting
            // the row's CID would find no item.
            _lbUniqueCrops.DataSource = bsUniqueCrops;
            _lbUniqueCrops.DisplayMember = bsDisplayMember;
            _lbUniqueCrops.ValueMember = bsValueMember;

            this.Text = title;

            // Setting the timing type here fires SelectedIndexChanged, which resets the
            // first-year, event or fall/spring default; the switch that follows then overwrites it
            // with the row's value.
            Assign_data_from_Row_to_GUI(_app);
        }


        private void _btOk_Click(object sender, EventArgs e)
        {
            // Validation runs first so a bad field leaves the row untouched instead of half
            // updated.
            if (!_check_app_data_OK())
                return;

            Assign_data_from_GUI_to_Row(_app);

            EXIT_STATUS_OK = true;
            this.Close();
        }

        private bool _check_app_data_OK()
        {
            // Check for crops
            if (_lbUniqueCrops.SelectedValue == null)
            {
                MessageBox.Show("Please select a crop first");
                return false;
            }

            // Dosage
            float f;
            if (!float.TryParse(_tbDosage.Text, NumberStyles.Float, CultureInfo.GetCultureInfo("en-GB"), out f))
            {
                MessageBox.Show("Dosage is not a number.");
                _tbDosage.Focus();
                return false;
            }

            int pos, i, b;
            if (_cbAppTimingType.SelectedIndex == 0) // absolute
            {
                try
                {
                    pos = _tbApp_date.Text.IndexOf('-');
                    // Example: "15-04" gives pos 2, month 4 and day 15. Text without '-' makes pos
                    // -1, so Substring throws and the catch reports it. The fixed year 2008 is a
                    // leap year, so "29-02" passes.
                    DateTime dt = new DateTime(2008, Convert.ToInt32(
                        _tbApp_date.Text.Substring(pos + 1)),
                        Convert.ToInt32(_tbApp_date.Text.Substring(0, pos)));
                }
                catch (Exception)
                {
                    MessageBox.Show("Can't convert the date.");
                    _tbApp_date.Focus();
                    return false;
                }
            }
            else if (_cbAppTimingType.SelectedIndex == 1) // relative
            {
                if (!int.TryParse(_tbRelativeDays.Text, out i))
                {
                    MessageBox.Show("Can't convert relative days.");
                    _tbRelativeDays.Focus();
                    return false;
                }
            }
            else // BBCH
            {
                // BBCH
                if (!int.TryParse(_tbBBCH.Text, out b))
                {
                    MessageBox.Show("BBCH is not a number.");
                    _tbBBCH.Focus();
                    return false;
                }

                // Both limits are inclusive, so 9 and 90 are accepted.
                if (b < 9 || b > 90)
                {
                    MessageBox.Show("BBCH has to be between 9 and 90.");
                    _tbBBCH.Focus();
                    return false;
                }

                // relative BBCH
                if (!int.TryParse(_tbRelativeDaysBBCH.Text, out b))
                {
                    MessageBox.Show("BBCH relative days is not a number.");
                    _tbRelativeDaysBBCH.Focus();
                    return false;
                }

                if (b < 0)
                {
                    MessageBox.Show("BBCH relative can't be less 0.");
                    _tbRelativeDaysBBCH.Focus();
                    return false;
                }
            }

            return true;
        }

        private void _cbAppTimingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a type enables only its group and resets one control to a default: the
            // first-year box is checked, the event becomes Emergence, or fall/spring becomes "-".
            // The fall/spring combo is disabled in the designer, so it keeps "-".
            if (_cbAppTimingType.SelectedIndex == 0) // absolute
            {
                _gbAbsolute.Enabled = true;
                _cbFirstYearApp.Checked = true;
                _gbRelative.Enabled = false;
                _gbBBCH.Enabled = false;
            }
            else if (_cbAppTimingType.SelectedIndex == 1) // relative
            {
                _gbAbsolute.Enabled = false;
                _gbRelative.Enabled = true;
                _cbCropEvent.SelectedIndex = 0;
                _gbBBCH.Enabled = false;
            }
            else // BBCH
            {
                _gbAbsolute.Enabled = false;
                _gbRelative.Enabled = false;
                _gbBBCH.Enabled = true;
                _cbFallSpring.SelectedIndex = 0;
            }
        }

        private void Assign_data_from_GUI_to_Row(tblApplicationsRow appRow)
        {
            // The cast requires the list's ValueMember to yield an int.
            appRow.CID = (int)_lbUniqueCrops.SelectedValue;
            appRow.Dosage = Convert.ToSingle(_tbDosage.Text, CultureInfo.GetCultureInfo("en-GB"));
            // Stores the item text; Assign_data_from_Row_to_GUI selects it again by that same
            // string.
            appRow.AppTimingType = _cbAppTimingType.SelectedItem.ToString();

            if (_cbAppTimingType.SelectedIndex == 0) // absolute
            {
                // Only the columns of the chosen type are written; the other types' columns keep
                // their previous values.
                int pos = _tbApp_date.Text.IndexOf('-');

                    DateTime dt = new DateTime(2008, 
                        Convert.ToInt32(_tbApp_date.Text.Substring(pos + 1)),
                        Convert.ToInt32(_tbApp_date.Text.Substring(0, pos)));

                    // Only day and month are meaningful; the row gets year 2008 and is shown back
                    // as "dd-MM".
                    appRow.App_date = dt;
                    appRow.IsFirstYearApp = _cbFirstYearApp.Checked;             
            }
            else if (_cbAppTimingType.SelectedIndex == 1) // relative
            {
                    appRow.CropEvent = _cbCropEvent.SelectedItem.ToString();
                    appRow.RelativeDays = int.Parse(_tbRelativeDays.Text);            
            }
            else
            {
                appRow.BBCH = int.Parse(_tbBBCH.Text);
                appRow.RelativeDaysBBCH = int.Parse(_tbRelativeDaysBBCH.Text);
                appRow.FallSpring = _cbFallSpring.SelectedItem.ToString();
            }
        }

        private void Assign_data_from_Row_to_GUI(tblApplicationsRow appRow)
        {
           _lbUniqueCrops.SelectedValue = appRow.CID;
           _tbDosage.Text = appRow.Dosage.ToString(CultureInfo.GetCultureInfo("en-GB"));
           _cbAppTimingType.SelectedItem = appRow.AppTimingType;
           
            // The index comes from the string just selected, so the row's AppTimingType picks
            // which fields are filled.
            switch (_cbAppTimingType.SelectedIndex)
            {
                case 0: // absolute
                        _tbApp_date.Text = appRow.App_date.ToString("dd-MM"); 
                        _cbFirstYearApp.Checked = appRow.IsFirstYearApp;
                    break;
                case 1: // relative
                        _cbCropEvent.SelectedItem = appRow.CropEvent;
                        _tbRelativeDays.Text = appRow.RelativeDays.ToString();
                    break;
                case 2: // BBCH
                        _tbBBCH.Text = appRow.BBCH.ToString();
                        _tbRelativeDaysBBCH.Text = appRow.RelativeDaysBBCH.ToString(); 
                        _cbFallSpring.SelectedItem = appRow.FallSpring;
                    break;
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            EXIT_STATUS_OK = false;
            this.Close();
        }

        private void _lbBBCHDefaultValues_Click(object sender, EventArgs e)
        {
            // Opened modally and disposed once it closes.
            BBCHDefalultFrm frm = new BBCHDefalultFrm();

            frm.ShowDialog();
            frm.Dispose();
        }

        private void AddEditAppFrm_Load(object sender, EventArgs e)
        {

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ClassStyle |= CP_NOCLOSE_BUTTON;
                return parms;
            }
        }
    }
}
