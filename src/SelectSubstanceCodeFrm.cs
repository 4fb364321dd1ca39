// Shell that compiles; its issue makes it whole.
namespace FGWS
{
    using System.Windows.Forms;

    public class SelectSubstanceCodeFrm : Form { public string _Code, _SubstanceName; public SelectSubstanceCodeFrm(System.Data.DataTable t) { } }
}
