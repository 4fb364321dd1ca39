using System;
using System.Globalization;
using System.Windows.Forms;

namespace FGWS
{
    public partial class AddMetaboliteFrm : Form
    {
        /// <summary>
        /// Set when OK closes the dialog.
        /// </summary>
        public float _FormationFraction;

        /// <summary>
        /// The caller fills _cb_Metabolite and, when editing, _tb_Formfrac.
        /// </summary>
        public AddMetaboliteFrm(string title)
        {
            InitializeComponent();

            this.Text = title;
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            // en-GB, as the fraction is shown with FConv, so "0.5" reads the same whatever the
            // machine culture is.
            if (!float.TryParse(_tb_Formfrac.Text, NumberStyles.Float, CultureInfo.GetCultureInfo("en-GB"), out _FormationFraction))
            {
                MessageBox.Show("Formation fraction is not a number.");
                _tb_Formfrac.Focus();
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
