/*
 * A Windows Forms editor for substance records shown through the main form's tblSubstance binding
 * source, plus each substance's list of metabolites from tblMetabolism. Picking a substance in the
 * combo moves the shared binding source; the CurrentChanged handler first settles pending edits,
 * then refills every box and option control from the new current row. Edits do not touch the
 * DataSet. Each change is queued in _htChanges under "SUBID;column" and written with direct SQL
 * UPDATE statements when Save is pressed, after which tblSubstance is refilled. Add, copy, delete,
 * import and the metabolite buttons write to the database at once and refill the tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using FGWS.FGWS_DataSetTableAdapters;

namespace FGWS
{
    /// <summary>
    /// Editing form that lives on top of MainFrm's data: _pfrm supplies the DataSet, the binding
    /// source that selects the current substance, and the table adapters used for every refill and
    /// update.
    /// </summary>
    public class SubstanceFrm : Form
    {
        /// <summary>
        /// Owner of the DataSet, binding source and adapters; this form never creates its own, so
        /// every Fill here replaces data the main form also sees.
        /// </summary>
        private MainFrm _pfrm;
        /// <summary>
        /// True only while fill_TAB_PAGES writes row values into the controls, so that
        /// TextHasChanged and the sorption handler ignore the changes they cause.
        /// </summary>
        private bool _bIsLoading;
        /// <summary>
        /// Pending edits keyed by "SUBID;column", for example "12;MolMas_". A text edit stores the
        /// edited box itself, so Save reads the box's text at save time; an option control stores
        /// the string to write. A later edit of the same column overwrites the entry.
        /// </summary>
        private Hashtable _htChanges = new Hashtable();


        /// <summary>
        /// Wires the combo to the shared binding source, subscribes to its events, names each box's
        /// column and shows the current row. The radio-button handlers are attached only after the
        /// first handle_sub_change, so that first fill does not run them.
        /// </summary>
        public SubstanceFrm(MainFrm pfrm)
        {
            InitializeComponent();
            _pfrm = pfrm;
            _cbSubstance.DataSource = _pfrm._bs_tblSubstance;
            _cbSubstance.DisplayMember = _pfrm._ds.tblSubstance.SubstanceNameColumn.ColumnName;
            _cbSubstance.ValueMember = _pfrm._ds.tblSubstance.SUBIDColumn.ColumnName;
            _cbSubstance.Format += new ListControlConvertEventHandler(_cbSubstance_Format);

            _pfrm._bs_tblSubstance.CurrentChanged += new EventHandler(_bs_tblSubstance_CurrentChanged);
            // Mono's combo drops its selection when the list is refilled or changed while the
            // position stays, and _tsb_transAdd_Click reads SelectedValue.
            _pfrm._bs_tblSubstance.ListChanged += _bs_tblSubstance_ListChanged;

            // Must run before any edit is possible: TextHasChanged builds its key from BoundField,
            // and the save writes to that column.
            assign_bound_field();

            handle_sub_change();

            _rb_pH_indep.CheckedChanged += new EventHandler(Handle_CheckedChanged_Sorption);
            _rb_pH_dep.CheckedChanged += new EventHandler(Handle_CheckedChanged_Sorption);

            _rb_Lumped.CheckedChanged += new EventHandler(Handle_CheckedChanged_Crop);
            _rb_Specified.CheckedChanged += new EventHandler(Handle_CheckedChanged_Crop);
        }

        /// <summary>
        /// Puts the combo back on the binding source's position after any list change; see the
        /// comment where this handler is attached.
        /// </summary>
        private void _bs_tblSubstance_ListChanged(object sender, ListChangedEventArgs e)
        {
            _cbSubstance.SelectedIndex = _pfrm._bs_tblSubstance.Position;
        }

        /// <summary>
        /// Shows each combo item by the row's DisplayName instead of the SubstanceName set as
        /// DisplayMember; items that are not DataRowViews keep the default text.
        /// </summary>
        void _cbSubstance_Format(object sender, ListControlConvertEventArgs e)
        {
            DataRowView rv = e.ListItem as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            e.Value = r.DisplayName;
        }

        /// <summary>
        /// Gives every box the name of the tblSubstance column it edits. _tbf_TemRefSor_ and
        /// _tbf_TemRefSor_2 both get TemRefSor_, so an edit in either one queues under the same key
        /// and the last edited box is the one saved.
        /// </summary>
        private void assign_bound_field()
        {
            this._tb_Code.BoundField = _pfrm._ds.tblSubstance.CodeColumn.ColumnName;
            this._tb_SubstanceName.BoundField = _pfrm._ds.tblSubstance.SubstanceNameColumn.ColumnName;
            this._tbf_MolMas_.BoundField = _pfrm._ds.tblSubstance.MolMas_Column.ColumnName;
            this._tbf_PreVapRef_.BoundField = _pfrm._ds.tblSubstance.PreVapRef_Column.ColumnName;
            this._tbf_TemRefVap_.BoundField = _pfrm._ds.tblSubstance.TemRefVap_Column.ColumnName;
            this._tbf_MolEntVap_.BoundField = _pfrm._ds.tblSubstance.MolEntVap_Column.ColumnName;
            this._tbf_SlbWatRef_.BoundField = _pfrm._ds.tblSubstance.SlbWatRef_Column.ColumnName;
            this._tbf_TemRefSlb_.BoundField = _pfrm._ds.tblSubstance.TemRefSlb_Column.ColumnName;
            this._tbf_MolEntSlb_.BoundField = _pfrm._ds.tblSubstance.MolEntSlb_Column.ColumnName;
            this._tbf_KomEql_.BoundField = _pfrm._ds.tblSubstance.KomEql_Column.ColumnName;
            this._tbf_TemRefSor_.BoundField = _pfrm._ds.tblSubstance.TemRefSor_Column.ColumnName;
            this._tbf_KomEqlAcid_.BoundField  = _pfrm._ds.tblSubstance.KomEqlAcid_Column.ColumnName;
            this._tbf_KomEqlBase_.BoundField = _pfrm._ds.tblSubstance.KomEqlBase_Column.ColumnName;
            this._tbf_pKa_.BoundField = _pfrm._ds.tblSubstance.pKa_Column.ColumnName;
            this._tbf_pHCorrection.BoundField = _pfrm._ds.tblSubstance.pHCorrection_Column.ColumnName;
            this._tbf_TemRefSor_2.BoundField = _pfrm._ds.tblSubstance.TemRefSor_Column.ColumnName;
            this._tbf_MolEntSor_.BoundField = _pfrm._ds.tblSubstance.MolEntSor_Column.ColumnName;
            this._tbf_ConLiqRef_.BoundField = _pfrm._ds.tblSubstance.ConLiqRef_Column.ColumnName;
            this._tbf_ExpFre_.BoundField = _pfrm._ds.tblSubstance.ExpFre_Column.ColumnName;
            this._tbf_CofDesRat_.BoundField = _pfrm._ds.tblSubstance.CofDesRat_Column.ColumnName;
            this._tbf_FacSorNeqEql_.BoundField = _pfrm._ds.tblSubstance.FacSorNeqEql_Column.ColumnName;
            this._tbf_DT50Ref_.BoundField = _pfrm._ds.tblSubstance.DT50Ref_Column.ColumnName;
            this._tbf_TemRefTra_.BoundField = _pfrm._ds.tblSubstance.TemRefTra_Column.ColumnName;
            this._tbf_CntLiqTraRef_.BoundField = _pfrm._ds.tblSubstance.CntLiqTraRef_Column.ColumnName;
            this._tbf_ExpLiqTra_.BoundField = _pfrm._ds.tblSubstance.ExpLiqTra_Column.ColumnName;
            this._tbf_MolEntTra_.BoundField = _pfrm._ds.tblSubstance.MolEntTra_Column.ColumnName;
            this._tbf_TemRefDif_.BoundField = _pfrm._ds.tblSubstance.TemRefDif_Column.ColumnName;
            this._tbf_CofDifWatRef_.BoundField = _pfrm._ds.tblSubstance.CofDifWatRef_Column.ColumnName;
            this._tbf_CofDifAirRef_.BoundField = _pfrm._ds.tblSubstance.CofDifAirRef_Column.ColumnName;

            this._tbf_FacWasCrp_.BoundField = _pfrm._ds.tblSubstance.FacWasCrp_Column.ColumnName;
            this._tbf_DT50DspCrp_.BoundField = _pfrm._ds.tblSubstance.DT50DspCrp_Column.ColumnName;
            this._tbf_DT50PenCrp_.BoundField =_pfrm._ds.tblSubstance.DT50PenCrp_Column.ColumnName;
            this._tbf_DT50VolCrp_.BoundField = _pfrm._ds.tblSubstance.DT50VolCrp_Column.ColumnName;
            this._tbf_DT50TraCrp_.BoundField = _pfrm._ds.tblSubstance.DT50TraCrp_Column.ColumnName;
            this._tbf_FacUpt_.BoundField = _pfrm._ds.tblSubstance.FacUpt_Column.ColumnName;
        }

        /// <summary>
        /// Copies the current row into all boxes and option controls; does nothing when there is no
        /// current row. Numbers are shown with ToString, so in the current culture's format.
        /// </summary>
        private void fill_TAB_PAGES()
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            // Set before the Text assignments so that any TextHasChanged they reach returns
            // without queuing; it is cleared only after fill_specials.
            _bIsLoading = true;

        
            this._tb_Code.Text = r.Code;
            this._tb_SubstanceName.Text = r.SubstanceName;
            this._tbf_MolMas_.Text = r.MolMas_.ToString();

            this._tbf_PreVapRef_.Text = r.PreVapRef_.ToString();
            this._tbf_TemRefVap_.Text = r.TemRefVap_.ToString();
            this._tbf_MolEntVap_.Text = r.MolEntVap_.ToString();

            this._tbf_SlbWatRef_.Text = r.SlbWatRef_.ToString();
            this._tbf_TemRefSlb_.Text = r.TemRefSlb_.ToString();
            this._tbf_MolEntSlb_.Text = r.MolEntSlb_.ToString();

            this._tbf_KomEql_.Text = r.KomEql_.ToString();
            this._tbf_TemRefSor_.Text = r.TemRefSor_.ToString();

            this._tbf_KomEqlAcid_.Text = r.KomEqlAcid_.ToString();
            this._tbf_KomEqlBase_.Text = r.KomEqlBase_.ToString();
            this._tbf_pKa_.Text = r.pKa_.ToString();
            this._tbf_pHCorrection.Text = r.pHCorrection.ToString();
            this._tbf_TemRefSor_2.Text = r.TemRefSor_.ToString();

            this._tbf_MolEntSor_.Text = r.MolEntSor_.ToString();
            this._tbf_ConLiqRef_.Text = r.ConLiqRef_.ToString();
            this._tbf_ExpFre_.Text = r.ExpFre_.ToString();

            this._tbf_CofDesRat_.Text = r.CofDesRat_.ToString();
            this._tbf_FacSorNeqEql_.Text = r.FacSorNeqEql_.ToString();

            this._tbf_DT50Ref_.Text = r.DT50Ref_.ToString();
            this._tbf_TemRefTra_.Text = r.TemRefTra_.ToString();
            this._tbf_CntLiqTraRef_.Text = r.CntLiqTraRef_.ToString();
            this._tbf_ExpLiqTra_.Text = r.ExpLiqTra_.ToString();
            this._tbf_MolEntTra_.Text = r.MolEntTra_.ToString();

            this._tbf_TemRefDif_.Text = r.TemRefDif_.ToString();
            this._tbf_CofDifWatRef_.Text = r.CofDifWatRef_.ToString();
            this._tbf_CofDifAirRef_.Text = r.CofDifAirRef_.ToString();

            this._tbf_FacWasCrp_.Text = r.FacWasCrp_.ToString();
            this._tbf_DT50DspCrp_.Text = r.DT50DspCrp_.ToString();
            this._tbf_DT50PenCrp_.Text = r.DT50PenCrp_.ToString();
            this._tbf_DT50VolCrp_.Text = r.DT50VolCrp_.ToString();
            this._tbf_DT50TraCrp_.Text = r.DT50TraCrp_.ToString();
            this._tbf_FacUpt_.Text = r.FacUpt_.ToString();

            // Runs inside the loading window, so Handle_CheckedChanged_Sorption shows the right
            // group but queues nothing.
            fill_specials(r);

            _bIsLoading = false;
        }

        /// <summary>
        /// Sets the three option controls from the row's strings. Any OptCofFre_ other than
        /// "pH-independent" selects pH-dependent, any OptDspCrp_ other than "Lumped" selects
        /// Specified, and the checkbox is ticked only for "OptimumConditions". The checkbox and
        /// crop handlers have no loading guard; they queue a change only when the stored string
        /// differs from the one their new state stands for.
        /// </summary>
        private void fill_specials(FGWS_DataSet.tblSubstanceRow r)
        {
            // pH-dep / independent
            if (r.OptCofFre_ == "pH-independent")
            {
                _rb_pH_indep.Checked = true;
                _gb_pH_independent.Visible = true;
                _gb_pH_dependent.Visible = false;
            }
            else
            {
                _rb_pH_dep.Checked = true;
                _gb_pH_independent.Visible = false;
                _gb_pH_dependent.Visible = true;
            }

            // optimal condition
            if (r.OptCntLiqTraRef_ == "OptimumConditions")
            {
                _cb_OptCntLiqTraRef_.Checked = true;
                _tbf_CntLiqTraRef_.Enabled = false;
            }
            else
            {
                _cb_OptCntLiqTraRef_.Checked = false;
                _tbf_CntLiqTraRef_.Enabled = true;
            }

            // Lumped vs specified
            if (r.OptDspCrp_ == "Lumped")
            {
                _rb_Lumped.Checked = true;

                _tbf_DT50DspCrp_.Enabled = true;
                _tbf_DT50PenCrp_.Enabled = false;
                _tbf_DT50VolCrp_.Enabled = false;
                _tbf_DT50TraCrp_.Enabled = false;
            }
            else
            {
                _rb_Specified.Checked = true;

                _tbf_DT50DspCrp_.Enabled = false;
                _tbf_DT50PenCrp_.Enabled = true;
                _tbf_DT50VolCrp_.Enabled = true;
                _tbf_DT50TraCrp_.Enabled = true;
            }
        }

        /// <summary>
        /// Called with the edited box. An invalid float shows a message and is not queued; it also
        /// drops the box's earlier edit, which save would read from the box. Everything else is
        /// queued under the current substance's SUBID and the box's bound field.
        /// </summary>
        public void TextHasChanged(BoundTextBox btb)
        {
            // Ignores the Text assignments made by fill_TAB_PAGES.
            if(_bIsLoading)
                return;

            // Exact type check, so only float boxes are validated; plain BoundTextBox edits such
            // as the name are queued as they are.
            if(btb.GetType () == typeof (BoundFloatTextBox))
            {
                bool bCheck = ((btb as BoundFloatTextBox)).Check_valid_float();

                if (!bCheck)
                {
                    MessageBox.Show("Not a valid float number!");
                    // Same key format as property_changed, so the entry removed is the one an
                    // earlier valid edit of this box queued for this substance.
                    _htChanges.Remove(GetCurrentRow().SUBID.ToString() + ";" + btb.BoundField);
                    return;
                }
            }
            
            // Queues the box itself, not its text; _tsbSave_Click reads the text later.
            property_changed (GetCurrentRow().SUBID, btb.BoundField, btb);
        }

        /// <summary>
        /// Runs for both radios, so one switch usually calls it twice, once for the radio that
        /// clears and once for the one that sets. Both calls read the radios' final state, so they
        /// produce the same result. Visibility is always updated; queuing is skipped while loading
        /// or when the row already holds the chosen value.
        /// </summary>
        private void Handle_CheckedChanged_Sorption(object sender, EventArgs e)
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            if (_rb_pH_indep.Checked)
            {
                _gb_pH_independent.Visible = true;
                _gb_pH_dependent.Visible = false;

                if (_bIsLoading)
                    return;

                if(r.OptCofFre_ != "pH-independent")
                    property_changed (GetCurrentRow(). SUBID, "OptCofFre_", "pH-independent");

            }
            else
            {
                _gb_pH_independent.Visible = false;
                _gb_pH_dependent.Visible = true;

                if (_bIsLoading)
                    return;

                if (r.OptCofFre_ != "pH-dependent")
                    property_changed (GetCurrentRow (). SUBID, "OptCofFre_", "pH-dependent");
            }
        }

        /// <summary>
        /// Attached in InitializeComponent, so it also fires during fill_specials. A ticked box
        /// disables the liquid-content field and maps to "OptimumConditions"; an unticked box
        /// enables it and maps to "NonOptimumConditions". A change is queued only when the row
        /// holds a different string.
        /// </summary>
        private void _cb_OptCntLiqTraRef__CheckedChanged(object sender, EventArgs e)
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            if (_cb_OptCntLiqTraRef_.Checked)
            {
                _tbf_CntLiqTraRef_.Enabled = false;
                
                if (r.OptCntLiqTraRef_ != "OptimumConditions")
                    property_changed (GetCurrentRow().SUBID, "OptCntLiqTraRef_", "OptimumConditions");

            }
            else
            {
                _tbf_CntLiqTraRef_.Enabled = true;

                if (r.OptCntLiqTraRef_ != "NonOptimumConditions")
                    property_changed (GetCurrentRow().SUBID, "OptCntLiqTraRef_", "NonOptimumConditions");
                
            }
        }

        /// <summary>
        /// Lumped enables only the lumped crop-surface half-life box; Specified enables the
        /// penetration, volatilisation and transformation boxes instead. As with the checkbox, a
        /// change is queued only when the row's OptDspCrp_ differs.
        /// </summary>
        private void Handle_CheckedChanged_Crop(object sender, EventArgs e)
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            if (_rb_Lumped.Checked)
            {
                _tbf_DT50DspCrp_.Enabled = true;
                _tbf_DT50PenCrp_.Enabled = false;
                _tbf_DT50VolCrp_.Enabled = false;
                _tbf_DT50TraCrp_.Enabled = false;

                if (r.OptDspCrp_ != "Lumped")
                    property_changed (GetCurrentRow().SUBID, "OptDspCrp_", "Lumped");

            }
            else
            {
                _tbf_DT50DspCrp_.Enabled = false;
                _tbf_DT50PenCrp_.Enabled = true;
                _tbf_DT50VolCrp_.Enabled = true;
                _tbf_DT50TraCrp_.Enabled = true;

                if (r.OptDspCrp_ != "Specified")
                    property_changed (GetCurrentRow().SUBID, "OptDspCrp_", "Specified");
                
            }
        }

        /// <summary>
        /// The order matters. Pending entries hold the boxes, and a save reads their text. Settling
        /// them first makes sure that text still belongs to the substance they were queued for;
        /// handle_sub_change would overwrite it with the new substance's values.
        /// </summary>
        private void _bs_tblSubstance_CurrentChanged(object sender, EventArgs e)
        {
            check_and_handle_leave_without_saved();
            handle_sub_change () ;
        }

        /// <summary>
        /// Refills the property tabs and the metabolite list for the current row. With no current
        /// row it returns and leaves the controls as they were.
        /// </summary>
        private void handle_sub_change()
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;

            fill_TAB_PAGES () ;
            HandleMetListview_substance_change();
        }

        /// <summary>
        /// Inserts a substance row with only Code and SubstanceName and returns its new SUBID, or
        /// -1 when the code/name dialog is cancelled. A null code_name opens the dialog;
        /// alChildren, if given, becomes tblMetabolism rows with the new SUBID as parent.
        /// </summary>
        private int insert_new_substance (string [] code_name, ArrayList alChildren)
        {
            // first fill code and name
            if(code_name == null)
                code_name = GetCodeAndSubstanceName ();

            if (code_name == null)
                return -1;

            int SubID = -1;

            using (OleDbConnection conn = new OleDbConnection ())
            {
                conn.ConnectionString = Properties.Settings.Default.FGWSConnectionString;
                conn.Open();

                OleDbCommand cmd = new OleDbCommand ();
                cmd.Connection = conn;
                // OleDb binds "?" placeholders by position, so the parameters must be added in
                // column order; their names are not used for matching.
                cmd.CommandText = "INSERT INTO tblSubstance " +
                                  "(Code, SubstanceName) " +
                                  "VALUES (?, ?)";
                cmd.Parameters.AddWithValue("@Code", code_name [0] ?? "");
                cmd.Parameters.AddWithValue("@SubstanceName", code_name [1] ?? "");

                 cmd.ExecuteNonQuery();
                 cmd.Parameters.Clear();
                
                 // Asked on the same open connection right after the insert, so it returns the
                 // identity that insert produced.
                 cmd.CommandText = "SELECT @@IDENTITY";
                 SubID = (int)cmd.ExecuteScalar();

                 // metabolite list none in this case
                 if(alChildren != null)
                 {
                    foreach(IntSinglePair isp in alChildren)
                    {
                        // No column list is given, so the three values must match tblMetabolism's
                        // column order: parent, metabolite, formation fraction.
                        string sql =    "INSERT INTO tblMetabolism VALUES (?, ?, ?)";

                        cmd.CommandText = sql;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@ParentID", SubID);
                        cmd.Parameters.AddWithValue("@MetaboliteID", isp.ival);
                        cmd.Parameters.AddWithValue("@FormationFraction", isp.fval);
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            return SubID;
        }

        // ADD substance
        private void _tsbAdd_Click(object sender, EventArgs e)
        {
            // Passes null for the name so the dialog asks for code and name; nothing else is set,
            // and the other columns keep their database defaults.
            int iSubID = insert_new_substance(null, null);
            if(iSubID < 0)
                return;

            // fill complete style
            _pfrm._ds.tblMetabolism.Clear();
            // tblMetabolism is cleared before its refill, while tblSubstance is refilled without
            // clearing, so the new row is added to the existing ones.
            _pfrm._ta_tblSubstance.Fill(_pfrm._ds.tblSubstance);
            _pfrm._ta_tblMetabolism.Fill (_pfrm._ds.tblMetabolism);

            // Moving the position raises CurrentChanged, which shows the new row.
            int iPos = _pfrm._bs_tblSubstance.Find ("SUBID", iSubID);
            _pfrm._bs_tblSubstance.Position = iPos;
        }

        private void _tsbDelete_Click(object sender, EventArgs e)
        {
            // Unsaved edits are handled first: a save at the position change below would refill
            // the table and bring the deleted row back.
            check_and_handle_leave_without_saved();

            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;

            FGWS_DataSet.tblSubstanceRow rSub = rv.Row as FGWS_DataSet.tblSubstanceRow;

            // Removes links in both directions, where the substance is a metabolite and where it
            // is a parent, and writes them before the substance row itself is deleted. SUBID is an
            // int, so the filter reads, for example, "MetaboliteID = 12".
            foreach(FGWS_DataSet.tblMetabolismRow rMet in _pfrm._ds.tblMetabolism.Select ("MetaboliteID = " + rSub.SUBID) as FGWS_DataSet.tblMetabolismRow[])
            {
                rMet.Delete ();
            }

            foreach(FGWS_DataSet.tblMetabolismRow rMet in _pfrm._ds.tblMetabolism.Select ("ParentID = " + rSub.SUBID) as FGWS_DataSet.tblMetabolismRow[])
            {
                rMet.Delete ();
            }

            _pfrm._ta_tblMetabolism.Update (_pfrm._ds.tblMetabolism);

            rSub.Delete();

            // update imediatly!
            _pfrm._bs_tblSubstance.EndEdit();
            // Writes the deletion to the database at once rather than waiting for Save.
            _pfrm._ta_tblSubstance.Update(_pfrm._ds.tblSubstance);
        }


        /// <summary>
        /// Duplicates the current substance: a new row is inserted under a code and name from the
        /// dialog with the same metabolite links, then all other values are copied into it and
        /// written.
        /// </summary>
        private void _tsbCopy_Click(object sender, EventArgs e)
        {
            if (_pfrm._bs_tblSubstance.Current == null)
                return;
            FGWS_DataSet.tblSubstanceRow rOldSub = (_pfrm._bs_tblSubstance.Current as DataRowView).Row as FGWS_DataSet.tblSubstanceRow;
            int OldSubID = rOldSub.SUBID;
            // Reads the links before the refill below clears tblMetabolism.
            FGWS_DataSet.tblMetabolismRow [] rMets = _pfrm._ds.tblMetabolism.Select ("ParentID = " + rOldSub.SUBID) as FGWS_DataSet.tblMetabolismRow[];

            ArrayList alMets = new ArrayList ();
            foreach (FGWS_DataSet.tblMetabolismRow r in rMets)
            {
                IntSinglePair ispMet = new IntSinglePair();

                ispMet.ival = r.MetaboliteID;
                ispMet.fval = r.FormationFraction;

                alMets.Add (ispMet);
            }
        

            // create a copy and get the code and name
            int iSubID = insert_new_substance (null, alMets);
            if (iSubID < 0)
                return;

            // fill complete style
            _pfrm._ds.tblMetabolism.Clear();
            _pfrm._ta_tblSubstance.Fill(_pfrm._ds.tblSubstance);
            _pfrm._ta_tblMetabolism.Fill(_pfrm._ds.tblMetabolism);

            FGWS_DataSet.tblSubstanceRow tblNewSub = _pfrm._ds.tblSubstance.FindBySUBID(iSubID);
            // Both rows are looked up by SUBID after the refill instead of reusing the earlier
            // reference.
            rOldSub = _pfrm._ds.tblSubstance.FindBySUBID(OldSubID);
            CopySubstanceRow(tblNewSub, rOldSub);

            _pfrm._bs_tblSubstance.EndEdit();

            // Updates only the new row, so pending edits to other rows in the table are not
            // written by this call.
            _pfrm._ta_tblSubstance.Update (tblNewSub);

            int iPos = _pfrm._bs_tblSubstance.Find ("SUBID", iSubID);
            _pfrm._bs_tblSubstance.Position = iPos;
            // The Fill above may already have made the new row current, before its values and
            // metabolites were there, and then the Position does not change: show it again.
            handle_sub_change();
        }

        /// <summary>
        /// Copies every value and option column except SUBID, Code and SubstanceName, which the new
        /// row got from its insert. The copied set includes OptDT50_ and KSorEql_, which have no
        /// control on this form. EndEdit commits the changes so the following Update sees a
        /// modified row.
        /// </summary>
        private void CopySubstanceRow(FGWS_DataSet.tblSubstanceRow newSubRow, FGWS_DataSet.tblSubstanceRow oldSubRow)
        {
            newSubRow.MolMas_ = oldSubRow.MolMas_;

            newSubRow.OptDT50_ = oldSubRow.OptDT50_;
            newSubRow.DT50Ref_ = oldSubRow.DT50Ref_;
            newSubRow.TemRefTra_ = oldSubRow.TemRefTra_;
            newSubRow.ExpLiqTra_ = oldSubRow.ExpLiqTra_;
            newSubRow.OptCntLiqTraRef_ = oldSubRow.OptCntLiqTraRef_;
            newSubRow.CntLiqTraRef_ = oldSubRow.CntLiqTraRef_;
            newSubRow.MolEntTra_ = oldSubRow.MolEntTra_;

            newSubRow.OptCofFre_ = oldSubRow.OptCofFre_;
            newSubRow.ConLiqRef_ = oldSubRow.ConLiqRef_;
            newSubRow.ExpFre_ = oldSubRow.ExpFre_;
            newSubRow.KomEql_ = oldSubRow.KomEql_;
            newSubRow.KomEqlAcid_ = oldSubRow.KomEqlAcid_;
            newSubRow.KomEqlBase_ = oldSubRow.KomEqlBase_;
            newSubRow.pKa_ = oldSubRow.pKa_;
            newSubRow.pHCorrection = oldSubRow.pHCorrection;
            newSubRow.KSorEql_ = oldSubRow.KSorEql_;
            newSubRow.MolEntSor_ = oldSubRow.MolEntSor_;
            newSubRow.TemRefSor_ = oldSubRow.TemRefSor_;

            newSubRow.PreVapRef_ = oldSubRow.PreVapRef_;
            newSubRow.TemRefVap_ = oldSubRow.TemRefVap_;
            newSubRow.MolEntVap_ = oldSubRow.MolEntVap_;

            newSubRow.SlbWatRef_ = oldSubRow.SlbWatRef_;
            newSubRow.TemRefSlb_ = oldSubRow.TemRefSlb_;
            newSubRow.MolEntSlb_ = oldSubRow.MolEntSlb_;

            newSubRow.CofDesRat_ = oldSubRow.CofDesRat_;
            newSubRow.FacSorNeqEql_ = oldSubRow.FacSorNeqEql_;
            newSubRow.FacUpt_ = oldSubRow.FacUpt_;

            newSubRow.OptDspCrp_ = oldSubRow.OptDspCrp_;
            newSubRow.DT50DspCrp_ = oldSubRow.DT50DspCrp_;
            newSubRow.DT50PenCrp_ = oldSubRow.DT50PenCrp_;
            newSubRow.DT50VolCrp_ = oldSubRow.DT50VolCrp_;
            newSubRow.DT50TraCrp_ = oldSubRow.DT50TraCrp_;
            newSubRow.FacWasCrp_ = oldSubRow.FacWasCrp_;

            newSubRow.CofDifWatRef_ = oldSubRow.CofDifWatRef_;
            newSubRow.CofDifAirRef_ = oldSubRow.CofDifAirRef_;
            newSubRow.TemRefDif_ = oldSubRow.TemRefDif_;

            newSubRow.EndEdit();
        }

        // ugly ... didn't found out, how to get data from codeColumn
        // straight from the table
        private string[] GetCodeAndSubstanceName()
        {
            DataTable dtTest = new DataTable ("tblCodeSubstanceName");
            dtTest.Columns.Add("Code", _pfrm._ds.tblSubstance.CodeColumn.DataType);
            dtTest.Columns.Add("SubstanceName", _pfrm._ds.tblSubstance.SubstanceNameColumn.DataType);
            
            foreach (FGWS_DataSet.tblSubstanceRow r in _pfrm._ds.tblSubstance.Rows)
            {
                dtTest.Rows.Add(new object[] { r.Code, r.SubstanceName });
            }

            SelectSubstanceCodeFrm dlgTest = new SelectSubstanceCodeFrm (dtTest);
            dlgTest.ShowDialog();
                       
            if (dlgTest.DialogResult == DialogResult.OK)
            {
                string[] s = new string[2];
                s[0] = dlgTest._Code;
                s[1] = dlgTest._SubstanceName;
                return s;
            }
            else
                return null;
        }

        /// <summary>
        /// Shows a link as the metabolite's Code and its formatted fraction. The item keeps the
        /// tblMetabolism row so that edit and delete can act on it.
        /// </summary>
        private void InsertMetRowIntoListview(FGWS_DataSet.tblMetabolismRow rowMet)
        {
            FGWS_DataSet.tblSubstanceRow rSub = _pfrm._ds.tblSubstance.FindBySUBID (rowMet.MetaboliteID);

            string[] s = { rSub.Code, FConv.Do (rowMet.FormationFraction) };
            MetListViewItem lvi = new MetListViewItem (s);
            lvi.metRow = rowMet;
            _lvMet.Items.Add(lvi);
        }

        /// <summary>
        /// Rebuilds the list from tblMetabolism for the current parent; with no current row the
        /// list stays empty.
        /// </summary>
        private void HandleMetListview_substance_change()
        {
            _lvMet.Items.Clear();

            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;

            FGWS_DataSet.tblMetabolismRow[] rows = _pfrm._ds.tblMetabolism.Select("ParentID=" + r.SUBID) as FGWS_DataSet.tblMetabolismRow[];
            foreach (FGWS_DataSet.tblMetabolismRow row in rows)
                InsertMetRowIntoListview(row);

            // Splits the list width evenly between the two columns. With the designer width of
            // 276, each column gets (int)(276 * 0.5) - 2 = 136.
            _lvMet.Columns[0].Width = (int)(_lvMet.Width * 0.5) - 2;
            _lvMet.Columns[1].Width = (int)(_lvMet.Width * 0.5) - 2;

        }


        /// <summary>
        /// Offers only substances that are neither the parent nor already its metabolites. With
        /// parent 3 linked to 5 and 8, the filter becomes "SUBID &lt;&gt; 3 AND SUBID &lt;&gt; 5
        /// AND SUBID &lt;&gt; 8", sorted by SubstanceName. The new link is written at once; any
        /// exception is shown as a message.
        /// </summary>
        private void _tsb_transAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // who else is in use?
                string sFilter = "SUBID <> " + _cbSubstance.SelectedValue;
                FGWS_DataSet.tblMetabolismRow[] rows = _pfrm._ds.tblMetabolism.Select("ParentID=" + _cbSubstance.SelectedValue) as FGWS_DataSet.tblMetabolismRow[];
                foreach (FGWS_DataSet.tblMetabolismRow row in rows)
                    sFilter += " AND SUBID <> " + row.MetaboliteID;

                // fill with filter
                FGWS_DataSet.tblSubstanceRow[] rowsMetacombo = _pfrm._ds.tblSubstance.Select(sFilter, "SubstanceName") as FGWS_DataSet.tblSubstanceRow[];
                if (rowsMetacombo.Length == 0)
                {
                    string s = "Can't add more metabolites to this parent.";
                    MessageBox.Show(s);
                    return;
                }

                AddMetaboliteFrm dlg = new AddMetaboliteFrm("Add metabolite");
                dlg._cb_Metabolite.DataSource = rowsMetacombo;

                dlg._cb_Metabolite.DisplayMember = _pfrm._ds.tblSubstance.SubstanceNameColumn.ColumnName;
                dlg._cb_Metabolite.ValueMember = _pfrm._ds.tblSubstance.SUBIDColumn.ColumnName;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                
                FGWS_DataSet.tblMetabolismRow newrow = _pfrm._ds.tblMetabolism.NewtblMetabolismRow();
                // SelectedValue is the SUBID, because ValueMember is SUBIDColumn.
                newrow.ParentID = (int)_cbSubstance.SelectedValue;
                newrow.MetaboliteID = (int)dlg._cb_Metabolite.SelectedValue;
                newrow.FormationFraction = dlg._FormationFraction;
                newrow.EndEdit();

                _pfrm._ds.tblMetabolism.Rows.Add(newrow);
                _pfrm._ta_tblMetabolism.Update(_pfrm._ds.tblMetabolism);

                // fill listview
                HandleMetListview_substance_change();
            }
            catch (Exception ex)
            {
                string s = "Error when adding new application to database: " + ex.Message;
                MessageBox.Show(s);
            }
        }

        /// <summary>
        /// Only the formation fraction can change: the metabolite combo shows just the item's text
        /// (the metabolite's Code) and is disabled. The chosen link row is written at once.
        /// </summary>
        private void _tsbEditApp_Click(object sender, EventArgs e)
        {
            if (_lvMet.SelectedItems.Count == 0)
            {
                string s = "You have to select an entry first.";
                MessageBox.Show(s);
                return;
            }

            MetListViewItem lvi = _lvMet.SelectedItems[0] as MetListViewItem;

            // get new values
            AddMetaboliteFrm dlg = new AddMetaboliteFrm("Edit metabolite");
            dlg._cb_Metabolite.DataSource = new string[] { lvi.Text };
            dlg._cb_Metabolite.Enabled = false;
            dlg._tb_Formfrac.Text = (FConv.Do (lvi.metRow.FormationFraction));

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            lvi.metRow.FormationFraction = dlg._FormationFraction;
            _pfrm._ta_tblMetabolism.Update(lvi.metRow);

            // fill listview
            HandleMetListview_substance_change();
        }

        /// <summary>
        /// Double-click edits the selected link; without a selection it shows the same message as
        /// the button.
        /// </summary>
        private void _lvMet_DoubleClick(object sender, EventArgs e)
        {
            _tsbEditApp_Click(null, null);
        }

        /// <summary>
        /// Deletes the selected link in the database by parent and metabolite id through the
        /// adapter's DeleteQuery, not through the DataTable row, then refills tblMetabolism and
        /// rebuilds the list. Errors are shown as a message.
        /// </summary>
        private void _tsb_transDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (_lvMet.SelectedItems.Count == 0)
                    return;

                MetListViewItem lvi = _lvMet.SelectedItems[0] as MetListViewItem;

                // make deletion
                _pfrm._ta_tblMetabolism.DeleteQuery(lvi.metRow.ParentID, lvi.metRow.MetaboliteID);

                // fill datatable again
                _pfrm._ta_tblMetabolism.Fill(_pfrm._ds.tblMetabolism);

                // fill listview
                HandleMetListview_substance_change();
            }
            catch (Exception ex)
            {
                string s = "Error when deleting transformations from database: " + ex.Message;
                MessageBox.Show(s);
            }
        }

        private void groupBox11_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes each pending entry as a separate UPDATE on one connection. The key is split on
        /// ';' into SUBID and column. Float boxes put GetValue() straight into the SQL text; text
        /// boxes and option strings go in as the single "?" parameter. For example, "12;MolMas_"
        /// with a float box becomes "Update tblSubstance set MolMas_ = &lt;value&gt; where SUBID =
        /// 12". If a statement throws, the finally closes the connection and the flag and the
        /// entries are left as they were.
        /// </summary>
        private void _tsbSave_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(FGWS.Properties.Settings.Default.FGWSConnectionString);
            conn.Open();
            try
            {
                string s = "";
                OleDbCommand cmd = conn.CreateCommand();
                
                foreach(DictionaryEntry de in _htChanges)
                {
                    string st = de.Key.ToString ();
                    string [] SUBID_name = st.Split(';');

                    int iSUBID = System.Convert.ToInt32 (SUBID_name [0]);
                    string sPropName = SUBID_name [1];

                    cmd.Parameters.Clear();

                    System.Type tp = de.Value.GetType();
                    // The type comparisons are exact, so a BoundFloatTextBox, although
                    // TextHasChanged receives it as a BoundTextBox, takes only this branch.
                    if(tp == typeof(BoundFloatTextBox))
                    {
                        BoundFloatTextBox tb = de.Value as BoundFloatTextBox;
                        s = String.Format ("Update tblSubstance set {0} = {1} where SUBID = {2}", sPropName, tb.GetValue(), iSUBID);
                    }
                    else if(tp == typeof(BoundTextBox))
                    {
                        BoundTextBox tb = de.Value as BoundTextBox;
                       s = String.Format ("Update tblSubstance set {0} = ? where SUBID = {1}", sPropName, iSUBID);
                       cmd.Parameters.AddWithValue("@value", tb.Text ?? "");
                    }    
                    // checkbox, combo
                    else
                    {
                        s = String.Format("Update tblSubstance set {0} = ? where SUBID = {1}", sPropName, iSUBID);
                        cmd.Parameters.AddWithValue("@value", de.Value.ToString());
                    }

                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }

            // The save flag is cleared before the refill, so a CurrentChanged raised by the Fill
            // below finds nothing pending and does not prompt again.
            _tsbSave.Enabled = false;
            this.Text = "Substance";
            _htChanges.Clear();

            // apply to all tables
            FGWS_DataSet.tblSubstanceRow row = GetCurrentRow ();
            // The SUBID is read before Fill and used to put the combo back on the same substance
            // afterwards.
            int SUBID = row.SUBID;
            _pfrm._ta_tblSubstance.Fill(_pfrm._ds.tblSubstance);
             _cbSubstance.SelectedValue = SUBID;
        }

        /// <summary>
        /// Single entry point for queuing. It overwrites any earlier value for the same SUBID and
        /// column, and marks the form dirty with the enabled Save button and the "*" title.
        /// </summary>
        private void property_changed (int SUBID, string name, object o)
        {
            _htChanges [SUBID.ToString () + ";" + name] = o;

            _tsbSave.Enabled = true;
            this.Text = "Substance*";
        }

        /// <summary>
        /// The Save button's Enabled state is the only dirty flag checked. Yes saves every entry;
        /// No cancels the binding source's edit and drops all entries, so the boxes keep the
        /// unsaved text until the next refill.
        /// </summary>
        private void check_and_handle_leave_without_saved()
        {
            if (!_tsbSave.Enabled)
                return;

            string s = "Do you want to save your changes?\n";

            DialogResult r = MessageBox.Show (s, "Save changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,  MessageBoxDefaultButton.Button1);

            bool b =  r==DialogResult.Yes;
                                
             if (b)
             {
                 _tsbSave_Click(null, null);
             }
             else
             {
                 _pfrm._bs_tblSubstance.CancelEdit ();
                 _tsbSave.Enabled = false;
                 this.Text = "Substance";
                 _htChanges.Clear();
             }
        }

        /// <summary>
        /// Settles pending edits before the form goes away, because the queued boxes are disposed
        /// with it.
        /// </summary>
        private void SubstanceFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            check_and_handle_leave_without_saved();
            // The binding source is the main form's and outlives this form.
            _pfrm._bs_tblSubstance.CurrentChanged -= new EventHandler(_bs_tblSubstance_CurrentChanged);
            _pfrm._bs_tblSubstance.ListChanged -= _bs_tblSubstance_ListChanged;
        }

        /// <summary>
        /// Imports substances built by SubstanceImportFrm. If any code already exists, the whole
        /// import stops before any row is added. Otherwise all rows are added and written in one
        /// Update.
        /// </summary>
        private void _tsbImport_Click(object sender, EventArgs e)
        {
            SubstanceImportFrm dlg = new SubstanceImportFrm(_pfrm._ds.tblSubstance);
            dlg.ShowDialog();
            if (dlg._lSubstances.Count == 0)
                return;

            foreach (FGWS_DataSet.tblSubstanceRow r in dlg._lSubstances)
            {
                // Doubles single quotes for the DataTable filter literal: a code A'B becomes
                // 'A''B'. A null Code is compared as an empty string.
                FGWS_DataSet.tblSubstanceRow[] rows = _pfrm._ds.tblSubstance.Select("Code = '" + (r.Code ?? "").Replace("'", "''") + "'") as FGWS_DataSet.tblSubstanceRow[];
                if (rows.Length > 0)
                {
                    string s = "Substance with code '" + r.Code + "' is already in database. The same code can not occur twice.  You may want to replace the code in the prl with the 'Replace' function of your text editor.";
                    MessageBox.Show(s);
                    return;
                }
            }


            foreach (FGWS_DataSet.tblSubstanceRow r in dlg._lSubstances)
                _pfrm._ds.tblSubstance.Rows.Add(r);

            _pfrm._bs_tblSubstance.EndEdit();
            _pfrm._ta_tblSubstance.Update(_pfrm._ds.tblSubstance);
            
            // More than one row is taken as the parent plus metabolites; their tblMetabolism links
            // are not created here.
            if (dlg._lSubstances.Count > 1)
            {
                string s =  "The imported *.prl files contained metabolites, too. " +
                            "The current version of the tool can't import the transformation table. " +
                            "Please add formation fractions manually.";
                MessageBox.Show (s, "Information on transformation table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SubstanceFrm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the typed row behind the binding source's current item, or null when there is
        /// none.
        /// </summary>
        private FGWS_DataSet.tblSubstanceRow GetCurrentRow ()
        {
            DataRowView rv = _pfrm._bs_tblSubstance.Current as DataRowView;
            if (rv == null)
                return null;
            
            FGWS_DataSet.tblSubstanceRow r = rv.Row as FGWS_DataSet.tblSubstanceRow;
            return r;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer dispose: releases the components container, if one was created, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Default states matter to the handlers: Save starts disabled (no
        /// pending edits), pH-independent and Lumped start checked, the pH-dependent group starts
        /// hidden, and the Code box is disabled with MaxLength 5, while the name allows 50
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubstanceFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._tsSubstanceControls = new System.Windows.Forms.ToolStrip();
            this._tsbAdd = new System.Windows.Forms.ToolStripButton();
            this._tsbDelete = new System.Windows.Forms.ToolStripButton();
            this._tsbCopy = new System.Windows.Forms.ToolStripButton();
            this._tsbImport = new System.Windows.Forms.ToolStripButton();
            this._tsbSave = new System.Windows.Forms.ToolStripButton();
            this._cbSubstance = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._tc_SubProps = new System.Windows.Forms.TabControl();
            this._tp_PhysChem = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._tbf_MolEntSlb_ = new BoundFloatTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._tbf_TemRefSlb_ = new BoundFloatTextBox();
            this._tbf_SlbWatRef_ = new BoundFloatTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._tbf_MolEntVap_ = new BoundFloatTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._tbf_TemRefVap_ = new BoundFloatTextBox();
            this._tbf_PreVapRef_ = new BoundFloatTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._tb_Code = new BoundTextBox();
            this.label45 = new System.Windows.Forms.Label();
            this._tbf_MolMas_ = new BoundFloatTextBox();
            this._tb_SubstanceName = new BoundTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._tp_Sorption = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this._tbf_FacSorNeqEql_ = new BoundFloatTextBox();
            this._tbf_CofDesRat_ = new BoundFloatTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._gbEquilibrium_groups = new System.Windows.Forms.GroupBox();
            this._gb_pH_dependent = new System.Windows.Forms.GroupBox();
            this._tbf_pHCorrection = new BoundFloatTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this._tbf_pKa_ = new BoundFloatTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this._tbf_KomEqlBase_ = new BoundFloatTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this._tbf_TemRefSor_2 = new BoundFloatTextBox();
            this._tbf_KomEqlAcid_ = new BoundFloatTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this._tbf_ExpFre_ = new BoundFloatTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this._tbf_ConLiqRef_ = new BoundFloatTextBox();
            this._tbf_MolEntSor_ = new BoundFloatTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this._rb_pH_dep = new System.Windows.Forms.RadioButton();
            this._rb_pH_indep = new System.Windows.Forms.RadioButton();
            this._gb_pH_independent = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this._tbf_TemRefSor_ = new BoundFloatTextBox();
            this._tbf_KomEql_ = new BoundFloatTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this._tp_Transformation = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._cb_OptCntLiqTraRef_ = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this._tbf_MolEntTra_ = new BoundFloatTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this._tbf_ExpLiqTra_ = new BoundFloatTextBox();
            this._tbf_CntLiqTraRef_ = new BoundFloatTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this._tbf_TemRefTra_ = new BoundFloatTextBox();
            this._tbf_DT50Ref_ = new BoundFloatTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this._tp_Diffusion = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this._tbf_CofDifAirRef_ = new BoundFloatTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this._tbf_CofDifWatRef_ = new BoundFloatTextBox();
            this._tbf_TemRefDif_ = new BoundFloatTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this._tp_Crop = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this._tbf_FacUpt_ = new BoundFloatTextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this._tbf_DT50DspCrp_ = new BoundFloatTextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this._tbf_DT50TraCrp_ = new BoundFloatTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this._tbf_DT50VolCrp_ = new BoundFloatTextBox();
            this._tbf_DT50PenCrp_ = new BoundFloatTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this._rb_Specified = new System.Windows.Forms.RadioButton();
            this._rb_Lumped = new System.Windows.Forms.RadioButton();
            this._tbf_FacWasCrp_ = new BoundFloatTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._lvMet = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this._appsToolStrip = new System.Windows.Forms.ToolStrip();
            this._tsb_transAdd = new System.Windows.Forms.ToolStripButton();
            this._tsbEditApp = new System.Windows.Forms.ToolStripButton();
            this._tsb_transDelete = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this._tsSubstanceControls.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._tc_SubProps.SuspendLayout();
            this._tp_PhysChem.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this._tp_Sorption.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this._gbEquilibrium_groups.SuspendLayout();
            this._gb_pH_dependent.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this._gb_pH_independent.SuspendLayout();
            this._tp_Transformation.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this._tp_Diffusion.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this._tp_Crop.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this._appsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._tsSubstanceControls);
            this.groupBox1.Controls.Add(this._cbSubstance);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 73);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Substance";
            // 
            // _tsSubstanceControls
            // 
            this._tsSubstanceControls.BackColor = System.Drawing.SystemColors.Control;
            this._tsSubstanceControls.Dock = System.Windows.Forms.DockStyle.None;
            this._tsSubstanceControls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._tsSubstanceControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsbAdd,
            this._tsbDelete,
            this._tsbCopy,
            this._tsbImport,
            this._tsbSave});
            this._tsSubstanceControls.Location = new System.Drawing.Point(172, 44);
            this._tsSubstanceControls.Name = "_tsSubstanceControls";
            this._tsSubstanceControls.Size = new System.Drawing.Size(118, 25);
            this._tsSubstanceControls.TabIndex = 1;
            this._tsSubstanceControls.Text = "toolStrip1";
            // 
            // _tsbAdd
            // 
            this._tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbAdd.Image = (System.Drawing.Image)resources.GetObject("_tsbAdd.Image");
            this._tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbAdd.Name = "_tsbAdd";
            this._tsbAdd.Size = new System.Drawing.Size(23, 22);
            this._tsbAdd.Text = "toolStripButton1";
            this._tsbAdd.ToolTipText = "Add new record";
            this._tsbAdd.Click += new System.EventHandler(this._tsbAdd_Click);
            // 
            // _tsbDelete
            // 
            this._tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbDelete.Image = (System.Drawing.Image)resources.GetObject("_tsbDelete.Image");
            this._tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbDelete.Name = "_tsbDelete";
            this._tsbDelete.Size = new System.Drawing.Size(23, 22);
            this._tsbDelete.Text = "toolStripButton2";
            this._tsbDelete.ToolTipText = "Delete current record";
            this._tsbDelete.Click += new System.EventHandler(this._tsbDelete_Click);
            // 
            // _tsbCopy
            // 
            this._tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbCopy.Image = (System.Drawing.Image)resources.GetObject("_tsbCopy.Image");
            this._tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbCopy.Name = "_tsbCopy";
            this._tsbCopy.Size = new System.Drawing.Size(23, 22);
            this._tsbCopy.Text = "toolStripButton3";
            this._tsbCopy.ToolTipText = "Copy current record";
            this._tsbCopy.Click += new System.EventHandler(this._tsbCopy_Click);
            // 
            // _tsbImport
            // 
            this._tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbImport.Image = (System.Drawing.Image)resources.GetObject("_tsbImport.Image");
            this._tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbImport.Name = "_tsbImport";
            this._tsbImport.Size = new System.Drawing.Size(23, 22);
            this._tsbImport.Text = "Import from *.prl file";
            this._tsbImport.Click += new System.EventHandler(this._tsbImport_Click);
            // 
            // _tsbSave
            // 
            this._tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbSave.Enabled = false;
            this._tsbSave.Image = (System.Drawing.Image)resources.GetObject("_tsbSave.Image");
            this._tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbSave.Name = "_tsbSave";
            this._tsbSave.Size = new System.Drawing.Size(23, 22);
            this._tsbSave.Text = "toolStripButton1";
            this._tsbSave.ToolTipText = "Save changes";
            this._tsbSave.Click += new System.EventHandler(this._tsbSave_Click);
            // 
            // _cbSubstance
            // 
            this._cbSubstance.FormattingEnabled = true;
            this._cbSubstance.Location = new System.Drawing.Point(6, 20);
            this._cbSubstance.Name = "_cbSubstance";
            this._cbSubstance.Size = new System.Drawing.Size(278, 21);
            this._cbSubstance.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._tc_SubProps);
            this.groupBox2.Location = new System.Drawing.Point(12, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(492, 429);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Properties";
            // 
            // _tc_SubProps
            // 
            this._tc_SubProps.Controls.Add(this._tp_PhysChem);
            this._tc_SubProps.Controls.Add(this._tp_Sorption);
            this._tc_SubProps.Controls.Add(this._tp_Transformation);
            this._tc_SubProps.Controls.Add(this._tp_Diffusion);
            this._tc_SubProps.Controls.Add(this._tp_Crop);
            this._tc_SubProps.Location = new System.Drawing.Point(6, 19);
            this._tc_SubProps.Name = "_tc_SubProps";
            this._tc_SubProps.SelectedIndex = 0;
            this._tc_SubProps.Size = new System.Drawing.Size(480, 404);
            this._tc_SubProps.TabIndex = 0;
            // 
            // _tp_PhysChem
            // 
            this._tp_PhysChem.Controls.Add(this.groupBox6);
            this._tp_PhysChem.Controls.Add(this.groupBox5);
            this._tp_PhysChem.Controls.Add(this.groupBox4);
            this._tp_PhysChem.Location = new System.Drawing.Point(4, 22);
            this._tp_PhysChem.Name = "_tp_PhysChem";
            this._tp_PhysChem.Padding = new System.Windows.Forms.Padding(3);
            this._tp_PhysChem.Size = new System.Drawing.Size(472, 378);
            this._tp_PhysChem.TabIndex = 0;
            this._tp_PhysChem.Text = "Phys./chem.";
            this._tp_PhysChem.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._tbf_MolEntSlb_);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this._tbf_TemRefSlb_);
            this.groupBox6.Controls.Add(this._tbf_SlbWatRef_);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(9, 226);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(457, 85);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Solubility";
            // 
            // _tbf_MolEntSlb_
            // 
            this._tbf_MolEntSlb_.BoundField = null;
            this._tbf_MolEntSlb_.Location = new System.Drawing.Point(213, 48);
            this._tbf_MolEntSlb_.Name = "_tbf_MolEntSlb_";
            this._tbf_MolEntSlb_.Size = new System.Drawing.Size(70, 20);
            this._tbf_MolEntSlb_.TabIndex = 7;
            this._tbf_MolEntSlb_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(387, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "°C";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(287, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "@";
            // 
            // _tbf_TemRefSlb_
            // 
            this._tbf_TemRefSlb_.BoundField = null;
            this._tbf_TemRefSlb_.Location = new System.Drawing.Point(311, 18);
            this._tbf_TemRefSlb_.Name = "_tbf_TemRefSlb_";
            this._tbf_TemRefSlb_.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefSlb_.TabIndex = 6;
            this._tbf_TemRefSlb_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_SlbWatRef_
            // 
            this._tbf_SlbWatRef_.BoundField = null;
            this._tbf_SlbWatRef_.Location = new System.Drawing.Point(213, 19);
            this._tbf_SlbWatRef_.Name = "_tbf_SlbWatRef_";
            this._tbf_SlbWatRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_SlbWatRef_.TabIndex = 5;
            this._tbf_SlbWatRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(188, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Molar enthalpy of dissolution (kJ mol-1)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Solubility in water (mg L-1)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._tbf_MolEntVap_);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this._tbf_TemRefVap_);
            this.groupBox5.Controls.Add(this._tbf_PreVapRef_);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Location = new System.Drawing.Point(6, 129);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(457, 85);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Vapour";
            // 
            // _tbf_MolEntVap_
            // 
            this._tbf_MolEntVap_.BoundField = null;
            this._tbf_MolEntVap_.Location = new System.Drawing.Point(213, 48);
            this._tbf_MolEntVap_.Name = "_tbf_MolEntVap_";
            this._tbf_MolEntVap_.Size = new System.Drawing.Size(70, 20);
            this._tbf_MolEntVap_.TabIndex = 4;
            this._tbf_MolEntVap_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(387, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "°C";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(287, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "@";
            // 
            // _tbf_TemRefVap_
            // 
            this._tbf_TemRefVap_.BoundField = null;
            this._tbf_TemRefVap_.Location = new System.Drawing.Point(311, 18);
            this._tbf_TemRefVap_.Name = "_tbf_TemRefVap_";
            this._tbf_TemRefVap_.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefVap_.TabIndex = 3;
            this._tbf_TemRefVap_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_PreVapRef_
            // 
            this._tbf_PreVapRef_.BoundField = null;
            this._tbf_PreVapRef_.Location = new System.Drawing.Point(213, 19);
            this._tbf_PreVapRef_.Name = "_tbf_PreVapRef_";
            this._tbf_PreVapRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_PreVapRef_.TabIndex = 2;
            this._tbf_PreVapRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Molar enthalpy of vaporisation (kJ mol-1)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Saturated Vapour Pressure (Pa)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._tb_Code);
            this.groupBox4.Controls.Add(this.label45);
            this.groupBox4.Controls.Add(this._tbf_MolMas_);
            this.groupBox4.Controls.Add(this._tb_SubstanceName);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Location = new System.Drawing.Point(6, 21);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(457, 102);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "General";
            // 
            // _tb_Code
            // 
            this._tb_Code.BoundField = null;
            this._tb_Code.Enabled = false;
            this._tb_Code.Location = new System.Drawing.Point(213, 17);
            this._tb_Code.MaxLength = 5;
            this._tb_Code.Name = "_tb_Code";
            this._tb_Code.Size = new System.Drawing.Size(70, 20);
            this._tb_Code.TabIndex = 7;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(32, 13);
            this.label45.TabIndex = 6;
            this.label45.Text = "Code";
            // 
            // _tbf_MolMas_
            // 
            this._tbf_MolMas_.BoundField = null;
            this._tbf_MolMas_.Location = new System.Drawing.Point(213, 69);
            this._tbf_MolMas_.Name = "_tbf_MolMas_";
            this._tbf_MolMas_.Size = new System.Drawing.Size(70, 20);
            this._tbf_MolMas_.TabIndex = 1;
            this._tbf_MolMas_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tb_SubstanceName
            // 
            this._tb_SubstanceName.BoundField = null;
            this._tb_SubstanceName.Location = new System.Drawing.Point(213, 43);
            this._tb_SubstanceName.MaxLength = 50;
            this._tb_SubstanceName.Name = "_tb_SubstanceName";
            this._tb_SubstanceName.Size = new System.Drawing.Size(238, 20);
            this._tb_SubstanceName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Molar mass (g mol-1)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Substance name";
            // 
            // _tp_Sorption
            // 
            this._tp_Sorption.Controls.Add(this.groupBox8);
            this._tp_Sorption.Controls.Add(this._gbEquilibrium_groups);
            this._tp_Sorption.Location = new System.Drawing.Point(4, 22);
            this._tp_Sorption.Name = "_tp_Sorption";
            this._tp_Sorption.Padding = new System.Windows.Forms.Padding(3);
            this._tp_Sorption.Size = new System.Drawing.Size(472, 378);
            this._tp_Sorption.TabIndex = 1;
            this._tp_Sorption.Text = "Sorption";
            this._tp_Sorption.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this._tbf_FacSorNeqEql_);
            this.groupBox8.Controls.Add(this._tbf_CofDesRat_);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Location = new System.Drawing.Point(3, 294);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(345, 76);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Non-Equilibrium";
            // 
            // _tbf_FacSorNeqEql_
            // 
            this._tbf_FacSorNeqEql_.BoundField = null;
            this._tbf_FacSorNeqEql_.Location = new System.Drawing.Point(259, 47);
            this._tbf_FacSorNeqEql_.Name = "_tbf_FacSorNeqEql_";
            this._tbf_FacSorNeqEql_.Size = new System.Drawing.Size(70, 20);
            this._tbf_FacSorNeqEql_.TabIndex = 9;
            this._tbf_FacSorNeqEql_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_CofDesRat_
            // 
            this._tbf_CofDesRat_.BoundField = null;
            this._tbf_CofDesRat_.Location = new System.Drawing.Point(259, 18);
            this._tbf_CofDesRat_.Name = "_tbf_CofDesRat_";
            this._tbf_CofDesRat_.Size = new System.Drawing.Size(70, 20);
            this._tbf_CofDesRat_.TabIndex = 8;
            this._tbf_CofDesRat_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(210, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Factor relating CofFreNeq and CofFreEql (-)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Desorption rate coeffiecient (d-1)";
            // 
            // _gbEquilibrium_groups
            // 
            this._gbEquilibrium_groups.Controls.Add(this._gb_pH_dependent);
            this._gbEquilibrium_groups.Controls.Add(this._tbf_ExpFre_);
            this._gbEquilibrium_groups.Controls.Add(this.label15);
            this._gbEquilibrium_groups.Controls.Add(this._tbf_ConLiqRef_);
            this._gbEquilibrium_groups.Controls.Add(this._tbf_MolEntSor_);
            this._gbEquilibrium_groups.Controls.Add(this.label13);
            this._gbEquilibrium_groups.Controls.Add(this.label14);
            this._gbEquilibrium_groups.Controls.Add(this.groupBox9);
            this._gbEquilibrium_groups.Controls.Add(this._gb_pH_independent);
            this._gbEquilibrium_groups.Location = new System.Drawing.Point(3, 6);
            this._gbEquilibrium_groups.Name = "_gbEquilibrium_groups";
            this._gbEquilibrium_groups.Size = new System.Drawing.Size(463, 282);
            this._gbEquilibrium_groups.TabIndex = 0;
            this._gbEquilibrium_groups.TabStop = false;
            this._gbEquilibrium_groups.Text = "Equilibrium";
            // 
            // _gb_pH_dependent
            // 
            this._gb_pH_dependent.Controls.Add(this._tbf_pHCorrection);
            this._gb_pH_dependent.Controls.Add(this.label23);
            this._gb_pH_dependent.Controls.Add(this._tbf_pKa_);
            this._gb_pH_dependent.Controls.Add(this.label24);
            this._gb_pH_dependent.Controls.Add(this._tbf_KomEqlBase_);
            this._gb_pH_dependent.Controls.Add(this.label22);
            this._gb_pH_dependent.Controls.Add(this.label19);
            this._gb_pH_dependent.Controls.Add(this.label20);
            this._gb_pH_dependent.Controls.Add(this._tbf_TemRefSor_2);
            this._gb_pH_dependent.Controls.Add(this._tbf_KomEqlAcid_);
            this._gb_pH_dependent.Controls.Add(this.label21);
            this._gb_pH_dependent.Location = new System.Drawing.Point(15, 53);
            this._gb_pH_dependent.Name = "_gb_pH_dependent";
            this._gb_pH_dependent.Size = new System.Drawing.Size(427, 144);
            this._gb_pH_dependent.TabIndex = 22;
            this._gb_pH_dependent.TabStop = false;
            this._gb_pH_dependent.Text = "pH-dependent";
            this._gb_pH_dependent.Visible = false;
            // 
            // _tbf_pHCorrection
            // 
            this._tbf_pHCorrection.BoundField = null;
            this._tbf_pHCorrection.Location = new System.Drawing.Point(213, 102);
            this._tbf_pHCorrection.Name = "_tbf_pHCorrection";
            this._tbf_pHCorrection.Size = new System.Drawing.Size(70, 20);
            this._tbf_pHCorrection.TabIndex = 4;
            this._tbf_pHCorrection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 105);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "pH correction (-)";
            // 
            // _tbf_pKa_
            // 
            this._tbf_pKa_.BoundField = null;
            this._tbf_pKa_.Location = new System.Drawing.Point(213, 76);
            this._tbf_pKa_.Name = "_tbf_pKa_";
            this._tbf_pKa_.Size = new System.Drawing.Size(70, 20);
            this._tbf_pKa_.TabIndex = 3;
            this._tbf_pKa_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 79);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(38, 13);
            this.label24.TabIndex = 24;
            this.label24.Text = "pKa (-)";
            // 
            // _tbf_KomEqlBase_
            // 
            this._tbf_KomEqlBase_.BoundField = null;
            this._tbf_KomEqlBase_.Location = new System.Drawing.Point(213, 49);
            this._tbf_KomEqlBase_.Name = "_tbf_KomEqlBase_";
            this._tbf_KomEqlBase_.Size = new System.Drawing.Size(70, 20);
            this._tbf_KomEqlBase_.TabIndex = 2;
            this._tbf_KomEqlBase_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 13);
            this.label22.TabIndex = 22;
            this.label22.Text = "Kom - base (L kg-1)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(386, 39);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(18, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "°C";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(286, 39);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(18, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "@";
            // 
            // _tbf_TemRefSor_2
            // 
            this._tbf_TemRefSor_2.BoundField = null;
            this._tbf_TemRefSor_2.Location = new System.Drawing.Point(310, 36);
            this._tbf_TemRefSor_2.Name = "_tbf_TemRefSor_2";
            this._tbf_TemRefSor_2.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefSor_2.TabIndex = 1;
            this._tbf_TemRefSor_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_KomEqlAcid_
            // 
            this._tbf_KomEqlAcid_.BoundField = null;
            this._tbf_KomEqlAcid_.Location = new System.Drawing.Point(213, 23);
            this._tbf_KomEqlAcid_.Name = "_tbf_KomEqlAcid_";
            this._tbf_KomEqlAcid_.Size = new System.Drawing.Size(70, 20);
            this._tbf_KomEqlAcid_.TabIndex = 0;
            this._tbf_KomEqlAcid_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 13);
            this.label21.TabIndex = 17;
            this.label21.Text = "Kom - acid (L kg-1)";
            // 
            // _tbf_ExpFre_
            // 
            this._tbf_ExpFre_.BoundField = null;
            this._tbf_ExpFre_.Location = new System.Drawing.Point(260, 258);
            this._tbf_ExpFre_.Name = "_tbf_ExpFre_";
            this._tbf_ExpFre_.Size = new System.Drawing.Size(70, 20);
            this._tbf_ExpFre_.TabIndex = 7;
            this._tbf_ExpFre_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 261);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(155, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Freundlich sorption exponent (-)";
            // 
            // _tbf_ConLiqRef_
            // 
            this._tbf_ConLiqRef_.BoundField = null;
            this._tbf_ConLiqRef_.Location = new System.Drawing.Point(260, 231);
            this._tbf_ConLiqRef_.Name = "_tbf_ConLiqRef_";
            this._tbf_ConLiqRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_ConLiqRef_.TabIndex = 6;
            this._tbf_ConLiqRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_MolEntSor_
            // 
            this._tbf_MolEntSor_.BoundField = null;
            this._tbf_MolEntSor_.Location = new System.Drawing.Point(260, 203);
            this._tbf_MolEntSor_.Name = "_tbf_MolEntSor_";
            this._tbf_MolEntSor_.Size = new System.Drawing.Size(70, 20);
            this._tbf_MolEntSor_.TabIndex = 5;
            this._tbf_MolEntSor_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 234);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(236, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Reference concentration in liquid phase (mg L-1)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 206);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(176, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Molar enthalpy of sorption (kJ mol-1)";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this._rb_pH_dep);
            this.groupBox9.Controls.Add(this._rb_pH_indep);
            this.groupBox9.Location = new System.Drawing.Point(15, 14);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(427, 33);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            // 
            // _rb_pH_dep
            // 
            this._rb_pH_dep.AutoSize = true;
            this._rb_pH_dep.Location = new System.Drawing.Point(166, 12);
            this._rb_pH_dep.Name = "_rb_pH_dep";
            this._rb_pH_dep.Size = new System.Drawing.Size(120, 17);
            this._rb_pH_dep.TabIndex = 2;
            this._rb_pH_dep.Text = "Kom, pH-dependent";
            this._rb_pH_dep.UseVisualStyleBackColor = true;
            // 
            // _rb_pH_indep
            // 
            this._rb_pH_indep.AutoSize = true;
            this._rb_pH_indep.Checked = true;
            this._rb_pH_indep.Location = new System.Drawing.Point(17, 12);
            this._rb_pH_indep.Name = "_rb_pH_indep";
            this._rb_pH_indep.Size = new System.Drawing.Size(128, 17);
            this._rb_pH_indep.TabIndex = 0;
            this._rb_pH_indep.TabStop = true;
            this._rb_pH_indep.Text = "Kom, pH-independent";
            this._rb_pH_indep.UseVisualStyleBackColor = true;
            // 
            // _gb_pH_independent
            // 
            this._gb_pH_independent.Controls.Add(this.label17);
            this._gb_pH_independent.Controls.Add(this.label18);
            this._gb_pH_independent.Controls.Add(this._tbf_TemRefSor_);
            this._gb_pH_independent.Controls.Add(this._tbf_KomEql_);
            this._gb_pH_independent.Controls.Add(this.label16);
            this._gb_pH_independent.Location = new System.Drawing.Point(15, 53);
            this._gb_pH_independent.Name = "_gb_pH_independent";
            this._gb_pH_independent.Size = new System.Drawing.Size(427, 144);
            this._gb_pH_independent.TabIndex = 20;
            this._gb_pH_independent.TabStop = false;
            this._gb_pH_independent.Text = "pH-independent";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(389, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 13);
            this.label17.TabIndex = 21;
            this.label17.Text = "°C";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(292, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "@";
            // 
            // _tbf_TemRefSor_
            // 
            this._tbf_TemRefSor_.BoundField = null;
            this._tbf_TemRefSor_.Location = new System.Drawing.Point(313, 23);
            this._tbf_TemRefSor_.Name = "_tbf_TemRefSor_";
            this._tbf_TemRefSor_.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefSor_.TabIndex = 1;
            this._tbf_TemRefSor_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_KomEql_
            // 
            this._tbf_KomEql_.BoundField = null;
            this._tbf_KomEql_.Location = new System.Drawing.Point(216, 23);
            this._tbf_KomEql_.Name = "_tbf_KomEql_";
            this._tbf_KomEql_.Size = new System.Drawing.Size(70, 20);
            this._tbf_KomEql_.TabIndex = 0;
            this._tbf_KomEql_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Kom (L kg-1)";
            // 
            // _tp_Transformation
            // 
            this._tp_Transformation.Controls.Add(this.groupBox7);
            this._tp_Transformation.Location = new System.Drawing.Point(4, 22);
            this._tp_Transformation.Name = "_tp_Transformation";
            this._tp_Transformation.Size = new System.Drawing.Size(472, 378);
            this._tp_Transformation.TabIndex = 2;
            this._tp_Transformation.Text = "Transformation";
            this._tp_Transformation.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._cb_OptCntLiqTraRef_);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this._tbf_MolEntTra_);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this._tbf_ExpLiqTra_);
            this.groupBox7.Controls.Add(this._tbf_CntLiqTraRef_);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this._tbf_TemRefTra_);
            this.groupBox7.Controls.Add(this._tbf_DT50Ref_);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Location = new System.Drawing.Point(16, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(435, 213);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // _cb_OptCntLiqTraRef_
            // 
            this._cb_OptCntLiqTraRef_.AutoSize = true;
            this._cb_OptCntLiqTraRef_.Location = new System.Drawing.Point(265, 81);
            this._cb_OptCntLiqTraRef_.Name = "_cb_OptCntLiqTraRef_";
            this._cb_OptCntLiqTraRef_.Size = new System.Drawing.Size(15, 14);
            this._cb_OptCntLiqTraRef_.TabIndex = 2;
            this._cb_OptCntLiqTraRef_.UseVisualStyleBackColor = true;
            this._cb_OptCntLiqTraRef_.CheckedChanged += new System.EventHandler(this._cb_OptCntLiqTraRef__CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(24, 82);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(212, 13);
            this.label34.TabIndex = 33;
            this.label34.Text = "Optimum moisture conditions (pF2 or wetter)";
            // 
            // _tbf_MolEntTra_
            // 
            this._tbf_MolEntTra_.BoundField = null;
            this._tbf_MolEntTra_.Location = new System.Drawing.Point(265, 174);
            this._tbf_MolEntTra_.Name = "_tbf_MolEntTra_";
            this._tbf_MolEntTra_.Size = new System.Drawing.Size(70, 20);
            this._tbf_MolEntTra_.TabIndex = 5;
            this._tbf_MolEntTra_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(24, 178);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(165, 13);
            this.label33.TabIndex = 31;
            this.label33.Text = "Molar activation energy (kJ mol-1)";
            // 
            // _tbf_ExpLiqTra_
            // 
            this._tbf_ExpLiqTra_.BoundField = null;
            this._tbf_ExpLiqTra_.Location = new System.Drawing.Point(265, 142);
            this._tbf_ExpLiqTra_.Name = "_tbf_ExpLiqTra_";
            this._tbf_ExpLiqTra_.Size = new System.Drawing.Size(70, 20);
            this._tbf_ExpLiqTra_.TabIndex = 4;
            this._tbf_ExpLiqTra_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_CntLiqTraRef_
            // 
            this._tbf_CntLiqTraRef_.BoundField = null;
            this._tbf_CntLiqTraRef_.Location = new System.Drawing.Point(265, 110);
            this._tbf_CntLiqTraRef_.Name = "_tbf_CntLiqTraRef_";
            this._tbf_CntLiqTraRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_CntLiqTraRef_.TabIndex = 3;
            this._tbf_CntLiqTraRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(24, 146);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(166, 13);
            this.label31.TabIndex = 28;
            this.label31.Text = "Exponent for the effect of liquid (-)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(24, 114);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(184, 13);
            this.label32.TabIndex = 27;
            this.label32.Text = "Liquid content in experiment (kg kg-1)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(311, 35);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(18, 13);
            this.label25.TabIndex = 26;
            this.label25.Text = "°C";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(211, 35);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(18, 13);
            this.label26.TabIndex = 25;
            this.label26.Text = "@";
            // 
            // _tbf_TemRefTra_
            // 
            this._tbf_TemRefTra_.BoundField = null;
            this._tbf_TemRefTra_.Location = new System.Drawing.Point(235, 31);
            this._tbf_TemRefTra_.Name = "_tbf_TemRefTra_";
            this._tbf_TemRefTra_.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefTra_.TabIndex = 1;
            this._tbf_TemRefTra_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_DT50Ref_
            // 
            this._tbf_DT50Ref_.BoundField = null;
            this._tbf_DT50Ref_.Location = new System.Drawing.Point(138, 31);
            this._tbf_DT50Ref_.Name = "_tbf_DT50Ref_";
            this._tbf_DT50Ref_.Size = new System.Drawing.Size(70, 20);
            this._tbf_DT50Ref_.TabIndex = 0;
            this._tbf_DT50Ref_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(24, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(57, 13);
            this.label27.TabIndex = 22;
            this.label27.Text = "Half-life (d)";
            // 
            // _tp_Diffusion
            // 
            this._tp_Diffusion.Controls.Add(this.groupBox10);
            this._tp_Diffusion.Location = new System.Drawing.Point(4, 22);
            this._tp_Diffusion.Name = "_tp_Diffusion";
            this._tp_Diffusion.Size = new System.Drawing.Size(472, 378);
            this._tp_Diffusion.TabIndex = 3;
            this._tp_Diffusion.Text = "Diffusion";
            this._tp_Diffusion.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this._tbf_CofDifAirRef_);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Controls.Add(this._tbf_CofDifWatRef_);
            this.groupBox10.Controls.Add(this._tbf_TemRefDif_);
            this.groupBox10.Controls.Add(this.label37);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Location = new System.Drawing.Point(17, 15);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(435, 125);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            // 
            // _tbf_CofDifAirRef_
            // 
            this._tbf_CofDifAirRef_.BoundField = null;
            this._tbf_CofDifAirRef_.Location = new System.Drawing.Point(265, 85);
            this._tbf_CofDifAirRef_.Name = "_tbf_CofDifAirRef_";
            this._tbf_CofDifAirRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_CofDifAirRef_.TabIndex = 2;
            this._tbf_CofDifAirRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(24, 89);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(217, 13);
            this.label36.TabIndex = 31;
            this.label36.Text = "Reference diffusion coefficient in air (m2 d-1)";
            // 
            // _tbf_CofDifWatRef_
            // 
            this._tbf_CofDifWatRef_.BoundField = null;
            this._tbf_CofDifWatRef_.Location = new System.Drawing.Point(265, 53);
            this._tbf_CofDifWatRef_.Name = "_tbf_CofDifWatRef_";
            this._tbf_CofDifWatRef_.Size = new System.Drawing.Size(70, 20);
            this._tbf_CofDifWatRef_.TabIndex = 1;
            this._tbf_CofDifWatRef_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_TemRefDif_
            // 
            this._tbf_TemRefDif_.BoundField = null;
            this._tbf_TemRefDif_.Location = new System.Drawing.Point(265, 21);
            this._tbf_TemRefDif_.Name = "_tbf_TemRefDif_";
            this._tbf_TemRefDif_.Size = new System.Drawing.Size(70, 20);
            this._tbf_TemRefDif_.TabIndex = 0;
            this._tbf_TemRefDif_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(24, 57);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(232, 13);
            this.label37.TabIndex = 28;
            this.label37.Text = "Reference diffusion coefficient in water (m2 d-1)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(24, 25);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(193, 13);
            this.label38.TabIndex = 27;
            this.label38.Text = "Reference temperature for diffusion (°C)";
            // 
            // _tp_Crop
            // 
            this._tp_Crop.Controls.Add(this.groupBox12);
            this._tp_Crop.Controls.Add(this.groupBox11);
            this._tp_Crop.Location = new System.Drawing.Point(4, 22);
            this._tp_Crop.Name = "_tp_Crop";
            this._tp_Crop.Size = new System.Drawing.Size(472, 378);
            this._tp_Crop.TabIndex = 4;
            this._tp_Crop.Text = "Crop";
            this._tp_Crop.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this._tbf_FacUpt_);
            this.groupBox12.Controls.Add(this.label43);
            this.groupBox12.Location = new System.Drawing.Point(16, 244);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(428, 71);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Roots";
            // 
            // _tbf_FacUpt_
            // 
            this._tbf_FacUpt_.BoundField = null;
            this._tbf_FacUpt_.Location = new System.Drawing.Point(152, 26);
            this._tbf_FacUpt_.Name = "_tbf_FacUpt_";
            this._tbf_FacUpt_.Size = new System.Drawing.Size(70, 20);
            this._tbf_FacUpt_.TabIndex = 7;
            this._tbf_FacUpt_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 30);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(107, 13);
            this.label43.TabIndex = 19;
            this.label43.Text = "Crop uptake factor (-)";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox15);
            this.groupBox11.Controls.Add(this.groupBox14);
            this.groupBox11.Controls.Add(this.groupBox13);
            this.groupBox11.Controls.Add(this._tbf_FacWasCrp_);
            this.groupBox11.Controls.Add(this.label35);
            this.groupBox11.Location = new System.Drawing.Point(16, 22);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(428, 216);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Canopy";
            this.groupBox11.Enter += new System.EventHandler(this.groupBox11_Enter);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this._tbf_DT50DspCrp_);
            this.groupBox15.Controls.Add(this.label44);
            this.groupBox15.Location = new System.Drawing.Point(12, 102);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(194, 46);
            this.groupBox15.TabIndex = 33;
            this.groupBox15.TabStop = false;
            // 
            // _tbf_DT50DspCrp_
            // 
            this._tbf_DT50DspCrp_.BoundField = null;
            this._tbf_DT50DspCrp_.Location = new System.Drawing.Point(119, 15);
            this._tbf_DT50DspCrp_.Name = "_tbf_DT50DspCrp_";
            this._tbf_DT50DspCrp_.Size = new System.Drawing.Size(70, 20);
            this._tbf_DT50DspCrp_.TabIndex = 3;
            this._tbf_DT50DspCrp_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(17, 19);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(82, 13);
            this.label44.TabIndex = 27;
            this.label44.Text = "Crop surface (d)";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this._tbf_DT50TraCrp_);
            this.groupBox14.Controls.Add(this.label39);
            this.groupBox14.Controls.Add(this._tbf_DT50VolCrp_);
            this.groupBox14.Controls.Add(this._tbf_DT50PenCrp_);
            this.groupBox14.Controls.Add(this.label40);
            this.groupBox14.Controls.Add(this.label41);
            this.groupBox14.Location = new System.Drawing.Point(215, 101);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(194, 101);
            this.groupBox14.TabIndex = 20;
            this.groupBox14.TabStop = false;
            // 
            // _tbf_DT50TraCrp_
            // 
            this._tbf_DT50TraCrp_.BoundField = null;
            this._tbf_DT50TraCrp_.Location = new System.Drawing.Point(119, 68);
            this._tbf_DT50TraCrp_.Name = "_tbf_DT50TraCrp_";
            this._tbf_DT50TraCrp_.Size = new System.Drawing.Size(70, 20);
            this._tbf_DT50TraCrp_.TabIndex = 6;
            this._tbf_DT50TraCrp_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(17, 72);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(92, 13);
            this.label39.TabIndex = 31;
            this.label39.Text = "Transformation (d)";
            // 
            // _tbf_DT50VolCrp_
            // 
            this._tbf_DT50VolCrp_.BoundField = null;
            this._tbf_DT50VolCrp_.Location = new System.Drawing.Point(119, 41);
            this._tbf_DT50VolCrp_.Name = "_tbf_DT50VolCrp_";
            this._tbf_DT50VolCrp_.Size = new System.Drawing.Size(70, 20);
            this._tbf_DT50VolCrp_.TabIndex = 5;
            this._tbf_DT50VolCrp_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _tbf_DT50PenCrp_
            // 
            this._tbf_DT50PenCrp_.BoundField = null;
            this._tbf_DT50PenCrp_.Location = new System.Drawing.Point(119, 15);
            this._tbf_DT50PenCrp_.Name = "_tbf_DT50PenCrp_";
            this._tbf_DT50PenCrp_.Size = new System.Drawing.Size(70, 20);
            this._tbf_DT50PenCrp_.TabIndex = 4;
            this._tbf_DT50PenCrp_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(17, 45);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 13);
            this.label40.TabIndex = 28;
            this.label40.Text = "Volatilisation (d)";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(17, 19);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(76, 13);
            this.label41.TabIndex = 27;
            this.label41.Text = "Penetration (d)";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label42);
            this.groupBox13.Controls.Add(this._rb_Specified);
            this.groupBox13.Controls.Add(this._rb_Lumped);
            this.groupBox13.Location = new System.Drawing.Point(5, 49);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(413, 161);
            this.groupBox13.TabIndex = 19;
            this.groupBox13.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.label42.Location = new System.Drawing.Point(190, 12);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(42, 13);
            this.label42.TabIndex = 28;
            this.label42.Text = "Half-life";
            // 
            // _rb_Specified
            // 
            this._rb_Specified.AutoSize = true;
            this._rb_Specified.Location = new System.Drawing.Point(227, 32);
            this._rb_Specified.Name = "_rb_Specified";
            this._rb_Specified.Size = new System.Drawing.Size(69, 17);
            this._rb_Specified.TabIndex = 2;
            this._rb_Specified.Text = "Specified";
            this._rb_Specified.UseVisualStyleBackColor = true;
            // 
            // _rb_Lumped
            // 
            this._rb_Lumped.AutoSize = true;
            this._rb_Lumped.Checked = true;
            this._rb_Lumped.Location = new System.Drawing.Point(140, 32);
            this._rb_Lumped.Name = "_rb_Lumped";
            this._rb_Lumped.Size = new System.Drawing.Size(63, 17);
            this._rb_Lumped.TabIndex = 1;
            this._rb_Lumped.TabStop = true;
            this._rb_Lumped.Text = "Lumped";
            this._rb_Lumped.UseVisualStyleBackColor = true;
            // 
            // _tbf_FacWasCrp_
            // 
            this._tbf_FacWasCrp_.BoundField = null;
            this._tbf_FacWasCrp_.Location = new System.Drawing.Point(152, 21);
            this._tbf_FacWasCrp_.Name = "_tbf_FacWasCrp_";
            this._tbf_FacWasCrp_.Size = new System.Drawing.Size(70, 20);
            this._tbf_FacWasCrp_.TabIndex = 0;
            this._tbf_FacWasCrp_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(21, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(106, 13);
            this.label35.TabIndex = 17;
            this.label35.Text = "Wash-off factor (m-1)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._lvMet);
            this.groupBox3.Controls.Add(this._appsToolStrip);
            this.groupBox3.Location = new System.Drawing.Point(510, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(292, 429);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Transformation Scheme";
            // 
            // _lvMet
            // 
            this._lvMet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this._lvMet.FullRowSelect = true;
            this._lvMet.GridLines = true;
            this._lvMet.Location = new System.Drawing.Point(6, 41);
            this._lvMet.MultiSelect = false;
            this._lvMet.Name = "_lvMet";
            this._lvMet.Size = new System.Drawing.Size(276, 382);
            this._lvMet.TabIndex = 4;
            this._lvMet.UseCompatibleStateImageBehavior = false;
            this._lvMet.View = System.Windows.Forms.View.Details;
            this._lvMet.DoubleClick += new System.EventHandler(this._lvMet_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Metabolite";
            this.columnHeader1.Width = 136;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Formation fraction [0..1]";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 128;
            // 
            // _appsToolStrip
            // 
            this._appsToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this._appsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this._appsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._appsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsb_transAdd,
            this._tsbEditApp,
            this._tsb_transDelete});
            this._appsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this._appsToolStrip.Location = new System.Drawing.Point(213, 14);
            this._appsToolStrip.Name = "_appsToolStrip";
            this._appsToolStrip.Size = new System.Drawing.Size(72, 25);
            this._appsToolStrip.TabIndex = 3;
            this._appsToolStrip.Text = "toolStrip1";
            // 
            // _tsb_transAdd
            // 
            this._tsb_transAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsb_transAdd.Image = (System.Drawing.Image)resources.GetObject("_tsb_transAdd.Image");
            this._tsb_transAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsb_transAdd.Name = "_tsb_transAdd";
            this._tsb_transAdd.Size = new System.Drawing.Size(23, 22);
            this._tsb_transAdd.Text = "toolStripButton1";
            this._tsb_transAdd.ToolTipText = "Add metabolite";
            this._tsb_transAdd.Click += new System.EventHandler(this._tsb_transAdd_Click);
            // 
            // _tsbEditApp
            // 
            this._tsbEditApp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbEditApp.Image = (System.Drawing.Image)resources.GetObject("_tsbEditApp.Image");
            this._tsbEditApp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbEditApp.Name = "_tsbEditApp";
            this._tsbEditApp.Size = new System.Drawing.Size(23, 22);
            this._tsbEditApp.Text = "Edit metabolite";
            this._tsbEditApp.Click += new System.EventHandler(this._tsbEditApp_Click);
            // 
            // _tsb_transDelete
            // 
            this._tsb_transDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsb_transDelete.Image = (System.Drawing.Image)resources.GetObject("_tsb_transDelete.Image");
            this._tsb_transDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsb_transDelete.Name = "_tsb_transDelete";
            this._tsb_transDelete.Size = new System.Drawing.Size(23, 22);
            this._tsb_transDelete.Text = "toolStripButton2";
            this._tsb_transDelete.ToolTipText = "Delete metabolite";
            this._tsb_transDelete.Click += new System.EventHandler(this._tsb_transDelete_Click);
            // 
            // SubstanceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 541);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubstanceFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Substance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SubstanceFrm_FormClosing);
            this.Load += new System.EventHandler(this.SubstanceFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._tsSubstanceControls.ResumeLayout(false);
            this._tsSubstanceControls.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this._tc_SubProps.ResumeLayout(false);
            this._tp_PhysChem.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._tp_Sorption.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this._gbEquilibrium_groups.ResumeLayout(false);
            this._gbEquilibrium_groups.PerformLayout();
            this._gb_pH_dependent.ResumeLayout(false);
            this._gb_pH_dependent.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this._gb_pH_independent.ResumeLayout(false);
            this._gb_pH_independent.PerformLayout();
            this._tp_Transformation.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this._tp_Diffusion.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this._tp_Crop.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this._appsToolStrip.ResumeLayout(false);
            this._appsToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox _cbSubstance;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip _tsSubstanceControls;
        private System.Windows.Forms.ToolStripButton _tsbAdd;
        private System.Windows.Forms.ToolStripButton _tsbDelete;
        private System.Windows.Forms.ToolStripButton _tsbCopy;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStrip _appsToolStrip;
        private System.Windows.Forms.ToolStripButton _tsb_transAdd;
        private System.Windows.Forms.ToolStripButton _tsb_transDelete;
        private System.Windows.Forms.TabControl _tc_SubProps;
        private System.Windows.Forms.TabPage _tp_PhysChem;
        private System.Windows.Forms.TabPage _tp_Sorption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        private BoundTextBox _tb_SubstanceName;
        private BoundFloatTextBox _tbf_MolMas_;
        private System.Windows.Forms.GroupBox groupBox5;
        private BoundFloatTextBox _tbf_MolEntVap_;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private BoundFloatTextBox _tbf_TemRefVap_;
        private BoundFloatTextBox _tbf_PreVapRef_;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox6;
        private BoundFloatTextBox _tbf_MolEntSlb_;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private BoundFloatTextBox _tbf_TemRefSlb_;
        private BoundFloatTextBox _tbf_SlbWatRef_;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox _gbEquilibrium_groups;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton _rb_pH_dep;
        private System.Windows.Forms.RadioButton _rb_pH_indep;
        private BoundFloatTextBox _tbf_FacSorNeqEql_;
        private BoundFloatTextBox _tbf_CofDesRat_;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox _gb_pH_independent;
        private BoundFloatTextBox _tbf_ExpFre_;
        private System.Windows.Forms.Label label15;
        private BoundFloatTextBox _tbf_ConLiqRef_;
        private BoundFloatTextBox _tbf_MolEntSor_;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox _gb_pH_dependent;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Second box for TemRefSor_, shown in the pH-dependent group; it shares the pending-edit
        /// key with _tbf_TemRefSor_.
        /// </summary>
        private BoundFloatTextBox _tbf_TemRefSor_2;
        private BoundFloatTextBox _tbf_KomEqlAcid_;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private BoundFloatTextBox _tbf_TemRefSor_;
        private BoundFloatTextBox _tbf_KomEql_;
        private System.Windows.Forms.Label label16;
        private BoundFloatTextBox _tbf_pHCorrection;
        private System.Windows.Forms.Label label23;
        private BoundFloatTextBox _tbf_pKa_;
        private System.Windows.Forms.Label label24;
        private BoundFloatTextBox _tbf_KomEqlBase_;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TabPage _tp_Transformation;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private BoundFloatTextBox _tbf_TemRefTra_;
        private BoundFloatTextBox _tbf_DT50Ref_;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox _cb_OptCntLiqTraRef_;
        private System.Windows.Forms.Label label34;
        private BoundFloatTextBox _tbf_MolEntTra_;
        private System.Windows.Forms.Label label33;
        private BoundFloatTextBox _tbf_ExpLiqTra_;
        private BoundFloatTextBox _tbf_CntLiqTraRef_;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TabPage _tp_Diffusion;
        private System.Windows.Forms.TabPage _tp_Crop;
        private System.Windows.Forms.GroupBox groupBox10;
        private BoundFloatTextBox _tbf_CofDifAirRef_;
        private System.Windows.Forms.Label label36;
        private BoundFloatTextBox _tbf_CofDifWatRef_;
        private BoundFloatTextBox _tbf_TemRefDif_;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton _rb_Specified;
        private System.Windows.Forms.RadioButton _rb_Lumped;
        private BoundFloatTextBox _tbf_FacWasCrp_;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox14;
        private BoundFloatTextBox _tbf_DT50TraCrp_;
        private System.Windows.Forms.Label label39;
        private BoundFloatTextBox _tbf_DT50VolCrp_;
        private BoundFloatTextBox _tbf_DT50PenCrp_;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.GroupBox groupBox15;
        private BoundFloatTextBox _tbf_DT50DspCrp_;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private BoundFloatTextBox _tbf_FacUpt_;
        private System.Windows.Forms.Label label43;
        private BoundTextBox _tb_Code;
        private System.Windows.Forms.Label label45;
        /// <summary>
        /// Its Enabled state doubles as the form's "unsaved changes" flag, read by
        /// check_and_handle_leave_without_saved.
        /// </summary>
        private System.Windows.Forms.ToolStripButton _tsbSave;
        private System.Windows.Forms.ToolStripButton _tsbImport;
        /// <summary>
        /// Every item is a MetListViewItem carrying its tblMetabolism row, which the edit and
        /// delete handlers rely on.
        /// </summary>
        private System.Windows.Forms.ListView _lvMet;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStripButton _tsbEditApp;
    }
}
