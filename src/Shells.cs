namespace FGWS
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    public class ApplicationFrm : Form { public ApplicationFrm(MainFrm frm, int APPSCHEMEID) { } }
    public class ConfigFrm : Form { }
    public class SplashScreenFrm : Form { }
    public class BBCHDefalultFrm : Form { }
    public class SelectSubstanceCodeFrm : Form { public string _Code, _SubstanceName; public SelectSubstanceCodeFrm(System.Data.DataTable t) { } }
    public class AddMetaboliteFrm : Form { public ComboBox _cb_Metabolite = new ComboBox(); public TextBox _tb_Formfrac = new TextBox(); public float _FormationFraction; public AddMetaboliteFrm(string title) { } }
    public class SubstanceImportFrm : Form { public List<FGWS_DataSet.tblSubstanceRow> _lSubstances = new List<FGWS_DataSet.tblSubstanceRow>(); public SubstanceImportFrm(FGWS_DataSet.tblSubstanceDataTable t) { } }
    public static class Plotter { public static double plot_cumulative_areal_dist(string png, string code, List<float> values, List<float> cum) { return 0; } }
}
