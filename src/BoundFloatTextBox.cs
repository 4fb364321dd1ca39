/*
 * Right-aligned text box that reads its text as a float. Check_valid_float and GetValue use the
 * same steps: a text ending in E, + or - gets a 0 appended so a half-typed exponent still parses,
 * then the string is parsed with NumberStyles.Float under en-GB culture, whose decimal separator
 * is a period.
 */
namespace FGWS
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class BoundFloatTextBox : BoundTextBox
    {
        private IContainer components = null;
        public BoundFloatTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.TextAlign = HorizontalAlignment.Right;
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);

        }
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);

        }
        public bool Check_valid_float()
        {
            float fl = 0.0f;
            string s = this.Text;
            // For example "2.5E-" becomes "2.5E-0" and parses as 2.5, and a lone "-" becomes "-0"
            // and counts as valid; an empty text is left as is and fails.
            if (s.EndsWith("E", System.StringComparison.OrdinalIgnoreCase) || s.EndsWith("+") || s.EndsWith("-"))
            {
                s += "0";
            }
            if (!float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.GetCultureInfo("en-GB"), out fl))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public float GetValue()
        {
            float fl = 0.0f;
            string s = this.Text;
            if (s.EndsWith("E", System.StringComparison.OrdinalIgnoreCase) || s.EndsWith("+") || s.EndsWith("-"))
            {
                s += "0";
            }
            // On failure TryParse sets fl to 0, so an unparsable or empty text returns 0 with no
            // error; call Check_valid_float first to tell it from a real 0.
            float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.GetCultureInfo("en-GB"), out fl);
            return fl;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
