// Shell that compiles; its issue makes it whole.
namespace FGWS
{
    using System.Windows.Forms;

    public class AddMetaboliteFrm : Form { public ComboBox _cb_Metabolite = new ComboBox(); public TextBox _tb_Formfrac = new TextBox(); public float _FormationFraction; public AddMetaboliteFrm(string title) { } }
}
