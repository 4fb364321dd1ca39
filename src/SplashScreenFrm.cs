using System;
using System.Windows.Forms;

namespace FGWS
{
    public partial class SplashScreenFrm : Form
    {
        /// <summary>
        /// Shows the program's name and version; a click anywhere or OK closes it.
        /// </summary>
        public SplashScreenFrm()
        {
            InitializeComponent();

            _lbVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void SplashScreenFrm_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
