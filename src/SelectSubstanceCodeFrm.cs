using System;
using System.Data;
using System.Windows.Forms;

namespace FGWS
{
    public partial class SelectSubstanceCodeFrm : Form
    {
        private DataTable _dtCodesAndNames;
        /// <summary>
        /// Set when OK closes the dialog.
        /// </summary>
        public string _Code, _SubstanceName;

        /// <summary>
        /// The table holds the codes (column "Code") that a new substance may not take.
        /// </summary>
        public SelectSubstanceCodeFrm(DataTable codesAndNames)
        {
            InitializeComponent();

            _dtCodesAndNames = codesAndNames;
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            // The code names the substance in the input files, e.g. MolMas_PAR, so it must be
            // there and be unique. Select compares without case, as the import does.
            string code = _tbCode.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("Please enter a code.");
                _tbCode.Focus();
                return;
            }

            if (_dtCodesAndNames.Select("Code = '" + code.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show("Substance with code '" + code + "' is already in database.");
                _tbCode.Focus();
                return;
            }

            _Code = code;
            _SubstanceName = _tbSubstanceName.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
