using System;
using System.Data;
using System.Windows.Forms;
using FGWS.FGWS_DataSetTableAdapters;

namespace FGWS
{
    /// <summary>
    /// Edits the crops' phenology parameters in tblCrops, which Phenology reads for BBCH timing.
    /// </summary>
    public partial class BBCHDefalultFrm : Form
    {
        private tblCropsTableAdapter _ta_tblCrops = new tblCropsTableAdapter();
        private FGWS_DataSet.tblCropsDataTable _tblCrops = new FGWS_DataSet.tblCropsDataTable();

        public BBCHDefalultFrm()
        {
            InitializeComponent();

            _ta_tblCrops.Fill(_tblCrops);
            // The grid shows the crop's name, read-only, and the phenology parameters.
            _tblCrops.CIDColumn.ColumnMapping = MappingType.Hidden;
            _tblCrops.PrlFileNameColumn.ColumnMapping = MappingType.Hidden;
            _tblCrops.GSCONVIDColumn.ColumnMapping = MappingType.Hidden;
            _tblCrops.Crop_englColumn.ReadOnly = true;
            _dgCrops.DataSource = _tblCrops;
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid cell being edited is committed first; otherwise the last typed value
                // would not reach the table before Update.
                _dgCrops.EndEdit();
                // Ends the pending row edit so the row counts as modified.
                this.BindingContext[_tblCrops].EndCurrentEdit();
                _ta_tblCrops.Update(_tblCrops);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error when saving to database: " + ex.Message);
                // The form stays open on failure, keeping the edits for another try.
                return;
            }
            this.Close();
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
