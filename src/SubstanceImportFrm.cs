using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FGWS
{
    /// <summary>
    /// Asks for *.prl files as soon as it opens, reads their compounds and closes again.
    /// </summary>
    public partial class SubstanceImportFrm : Form
    {
        private FGWS_DataSet.tblSubstanceDataTable _tblSubstance;
        /// <summary>
        /// New rows of the given table, not yet added to it; empty when the user cancels.
        /// </summary>
        public List<FGWS_DataSet.tblSubstanceRow> _lSubstances = new List<FGWS_DataSet.tblSubstanceRow>();

        public SubstanceImportFrm(FGWS_DataSet.tblSubstanceDataTable tblSubstance)
        {
            InitializeComponent();

            _tblSubstance = tblSubstance;
        }

        private void SubstanceImportFrm_Load(object sender, EventArgs e)
        {
            if (_ofd.ShowDialog() == DialogResult.OK)
            {
                foreach (string f in _ofd.FileNames)
                {
                    string sPrl = File.ReadAllText(f);
                    // One code a line between "table compounds" and "end_table"; '*' starts a
                    // comment line.
                    Match m = Regex.Match(sPrl, @"table compounds(.*?)end_table", RegexOptions.Singleline);
                    foreach (string line in m.Groups[1].Value.Split('\n'))
                    {
                        string code = line.Trim();
                        if (code == "" || code.StartsWith("*"))
                            continue;

                        FGWS_DataSet.tblSubstanceRow r = _tblSubstance.NewtblSubstanceRow();
                        // ReadIn says itself which value it could not read.
                        if (r.ReadIn(code, sPrl))
                            _lSubstances.Add(r);
                    }
                }
            }

            this.Close();
        }
    }
}
