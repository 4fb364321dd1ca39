// Shell that compiles; its issue makes it whole.
namespace FGWS
{
    using System.Windows.Forms;

    public class SubstanceImportFrm : Form { public System.Collections.Generic.List<FGWS_DataSet.tblSubstanceRow> _lSubstances = new System.Collections.Generic.List<FGWS_DataSet.tblSubstanceRow>(); public SubstanceImportFrm(FGWS_DataSet.tblSubstanceDataTable t) { } }
}
