using System;
using System.Data;
using System.Windows.Forms;
using static FGWS.FGWS_DataSet;

namespace FGWS
{
    public partial class ApplicationFrm : Form
    {
        private MainFrm _pfrm;
        /// <summary>
        /// The unique rotation crops of the selected scheme's main crop, offered by AddEditAppFrm.
        /// </summary>
        private BindingSource _bsUniqueCrops = new BindingSource();

        /// <summary>
        /// Works on the main form's data, and its scheme list shares the main form's binding
        /// source, whose filter the main form lifts while this dialog is open.
        /// </summary>
        public ApplicationFrm(MainFrm pfrm, int APPSCHEMEID)
        {
            InitializeComponent();
            _pfrm = pfrm;

            _bsUniqueCrops.DataSource = _pfrm._ds.q_Unique_CID_rot_per_CID_main;

            _cbMainCrop.DisplayMember = _pfrm._ds.tblCrops.Crop_englColumn.ColumnName;
            _cbMainCrop.ValueMember = _pfrm._ds.tblCrops.CIDColumn.ColumnName;
            _cbMainCrop.DataSource = _pfrm._ds.qtblCrops_only_CID_main;

            _cbAppType.DisplayMember = _cbAppType.ValueMember = _pfrm._ds.tblApp_type.App_typeColumn.ColumnName;
            _cbAppType.DataSource = _pfrm._ds.tblApp_type;

            _lbSchemes.DisplayMember = _pfrm._ds.tblApplicationScheme.ApplicationSchemeColumn.ColumnName;
            _lbSchemes.ValueMember = _pfrm._ds.tblApplicationScheme.APPSCHEMEIDColumn.ColumnName;
            _lbSchemes.DataSource = _pfrm._bs_tblApplicationScheme;
            // -1 means none is selected in the main form.
            if (APPSCHEMEID != -1)
                _lbSchemes.SelectedValue = APPSCHEMEID;
            show_scheme();
        }

        private tblApplicationSchemeRow scheme()
        {
            DataRowView rv = _pfrm._bs_tblApplicationScheme.Current as DataRowView;
            return rv == null ? null : rv.Row as tblApplicationSchemeRow;
        }

        private tblApplicationsRow app()
        {
            if (_lvApps.SelectedItems.Count == 0)
            {
                MessageBox.Show("You have to select an entry first.");
                return null;
            }
            return _lvApps.SelectedItems[0].Tag as tblApplicationsRow;
        }

        private void _lbSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            show_scheme();
        }

        /// <summary>
        /// Shows the selected scheme's name, main crop and applications.
        /// </summary>
        private void show_scheme()
        {
            tblApplicationSchemeRow s = scheme();
            _lvApps.Items.Clear();
            if (s == null)
                return;

            _tbScheme.Text = s.ApplicationScheme;
            _cbMainCrop.SelectedValue = s.CID_main;
            _bsUniqueCrops.Filter = "CID_main = " + s.CID_main;

            foreach (tblApplicationsRow r in _pfrm._ds.tblApplications.Select("APPSCHEMEID = " + s.APPSCHEMEID))
            {
                string sTiming;
                if (r.AppTimingType == "absolute")
                    sTiming = r.App_date.ToString("dd-MM") + (r.IsFirstYearApp ? ", 1st year" : ", 2nd year");
                else if (r.AppTimingType == "relative")
                    sTiming = r.CropEvent + " " + r.RelativeDays.ToString("+0;-0") + " days";
                else
                    sTiming = "BBCH " + r.BBCH + " " + r.RelativeDaysBBCH.ToString("+0;-0") + " days";

                tblCropsRow crop = _pfrm._ds.tblCrops.FindByCID(r.CID);
                ListViewItem lvi = new ListViewItem(new string[] {
                    crop == null ? r.CID.ToString() : crop.Crop_engl, r.App_type, FConv.Do(r.Dosage), sTiming });
                lvi.Tag = r;
                _lvApps.Items.Add(lvi);
            }
        }

        private void _lvApps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvApps.SelectedItems.Count > 0)
                _cbAppType.SelectedValue = (_lvApps.SelectedItems[0].Tag as tblApplicationsRow).App_type;
        }

        /// <summary>
        /// Stores every change of both tables through their TableAdapters, the applications
        /// first. A new row takes its database key (SELECT @@IDENTITY) in its Update. On failure
        /// the changes are undone, so the lists keep showing what the database holds.
        /// </summary>
        private bool save()
        {
            bool bOk = true;
            try
            {
                _pfrm._ta_tblApplications.Update(_pfrm._ds.tblApplications);
                _pfrm._ta_tblApplicationScheme.Update(_pfrm._ds.tblApplicationScheme);
            }
            catch (Exception ex)
            {
                _pfrm._ds.tblApplications.RejectChanges();
                _pfrm._ds.tblApplicationScheme.RejectChanges();
                MessageBox.Show("Error when saving to database: " + ex.Message);
                bOk = false;
            }
            show_scheme();
            return bOk;
        }

        private void _btAddScheme_Click(object sender, EventArgs e)
        {
            if (_tbScheme.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a name for the scheme.");
                return;
            }

            tblApplicationSchemeRow s = _pfrm._ds.tblApplicationScheme.NewtblApplicationSchemeRow();
            s.ApplicationScheme = _tbScheme.Text.Trim();
            s.CID_main = (int)_cbMainCrop.SelectedValue;
            _pfrm._ds.tblApplicationScheme.Rows.Add(s);
            // The scheme is stored at once, so its applications are stored with its database key.
            if (save())
                _lbSchemes.SelectedValue = s.APPSCHEMEID;
        }

        private void _btRenameScheme_Click(object sender, EventArgs e)
        {
            tblApplicationSchemeRow s = scheme();
            if (s == null || _tbScheme.Text.Trim().Length == 0)
                return;

            s.ApplicationScheme = _tbScheme.Text.Trim();
            save();
        }

        private void _btDeleteScheme_Click(object sender, EventArgs e)
        {
            tblApplicationSchemeRow s = scheme();
            if (s == null || MessageBox.Show("Delete the scheme \"" + s.ApplicationScheme + "\" and its applications?",
                    "Delete scheme", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            foreach (DataRow r in _pfrm._ds.tblApplications.Select("APPSCHEMEID = " + s.APPSCHEMEID))
                r.Delete();
            s.Delete();
            save();
        }

        /// <summary>
        /// Edits the row in AddEditAppFrm; on Save the type chosen here is written to it too.
        /// </summary>
        private bool edit(tblApplicationsRow r, string title)
        {
            AddEditAppFrm frm = new AddEditAppFrm(r, _bsUniqueCrops,
                _pfrm._ds.q_Unique_CID_rot_per_CID_main.Crop_englColumn.ColumnName,
                _pfrm._ds.q_Unique_CID_rot_per_CID_main.CID_rotColumn.ColumnName, title);
            frm.ShowDialog();
            if (!frm.EXIT_STATUS_OK)
                return false;

            r.App_type = (string)_cbAppType.SelectedValue;
            return true;
        }

        private void _btAddApp_Click(object sender, EventArgs e)
        {
            tblApplicationSchemeRow s = scheme();
            if (s == null)
                return;

            // The columns' defaults fill the rest; the main crop is one of its rotation's crops.
            tblApplicationsRow r = _pfrm._ds.tblApplications.NewtblApplicationsRow();
            r.APPSCHEMEID = s.APPSCHEMEID;
            r.CID = s.CID_main;
            if (!edit(r, "Add application"))
                return;

            _pfrm._ds.tblApplications.Rows.Add(r);
            save();
        }

        private void _btEditApp_Click(object sender, EventArgs e)
        {
            tblApplicationsRow r = app();
            if (r != null && edit(r, "Edit application"))
                save();
        }

        private void _btDeleteApp_Click(object sender, EventArgs e)
        {
            tblApplicationsRow r = app();
            if (r == null)
                return;

            r.Delete();
            save();
        }

        private void _btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
