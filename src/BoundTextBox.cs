namespace FGWS
{
    using System.Windows.Forms;

    /// <summary>
    /// Text box that knows the tblSubstance column it edits. A change of its text is handed to the
    /// SubstanceFrm it sits on.
    /// </summary>
    public class BoundTextBox : TextBox
    {
        private string _BoundField;

        public string BoundField
        {
            get { return _BoundField; }
            set { _BoundField = value; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            SubstanceFrm frm = this.FindForm() as SubstanceFrm;
            if (frm != null)
            {
                frm.TextHasChanged(this);
            }
        }
    }
}
