/*
 * Builds input files for the simulation model through a single form and later evaluates the
 * results. MainFrm_Load fills the shared typed dataset _ds through the table adapters, opens
 * log.txt, and binds the main-crop, substance and application-scheme combos, with the scheme list
 * filtered to the chosen main crop. Generate_Worker reads those combo selections and the
 * configured template to write one numbered .prl file per AUID–SID pair of the main crop, plus
 * run.bat and catalogue.txt. _btEvaluate_Click reads catalogue.txt back, takes a leaching value
 * per run and substance from each run's .sum file, and writes summary, cumulative-distribution and
 * plot files. Loading must happen first, because nearly every helper reads _ds, the combos'
 * SelectedValue or _swLog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Drawing;
using System.Data.OleDb;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace FGWS
{
    public partial class MainFrm : Form
    {

        /// <summary>
        /// Writer for log.txt in the startup folder, created in MainFrm_Load; until then it is null
        /// and log() drops messages silently. Most failures in generation and evaluation are
        /// reported only here, not on screen.
        /// </summary>
        StreamWriter _swLog;

        /// <summary>
        /// InitializeComponent creates the controls, adapters and dataset and wires the event
        /// handlers; no data is read until the Load event.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick the output folder, starting the dialog at the executable's folder.
        /// Only OK updates the text box, so a cancel keeps the previous path; the box can also be
        /// typed into, which is why check_output_dir validates it again before use.
        /// </summary>
        private void _btOutputDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Select the output directory";
            dlg.ShowNewFolderButton = true;
            dlg.SelectedPath
                = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                _tbOutputDirectory.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Loads all lookup tables into _ds and binds the three selection combos. The order
        /// matters: tblCrops is filled first because its column objects supply the DisplayMember
        /// and ValueMember names used on the main-crop query table, and the main-crop combo must
        /// hold a selection before set_ApplicationScheme_Filter runs. Any exception shows a
        /// start-up message and closes the form.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {                        
            try
            {
                // The same assembly version is written again into the header of "FROGS
                // Summary.txt" by _btEvaluate_Click.
                this.Text = "FROGS (French Refinement of Groundwater Scenarios) " +
                    "v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                // StreamWriter with only a path overwrites any existing log.txt, so each program
                // start begins an empty log.
                _swLog = new StreamWriter(Path.Combine(Application.StartupPath, "log.txt"));
                              
                // The status label starts hidden (set in the designer) and is made visible only
                // when generation starts; this call just clears its placeholder text.
                _logStatusLabel("");

                // The main-crop combo shows the CID_main-only query table, but the column names
                // come from tblCrops, so both tables must use the same Crop_engl and CID column
                // names.
                _ta_tblCrops.Fill(_ds.tblCrops);
                _ta_qtblCrops_only_CID_main.Fill(_ds.qtblCrops_only_CID_main);
                _cbMainCrop.DataSource = _ds.qtblCrops_only_CID_main;
                _cbMainCrop.DisplayMember = _ds.tblCrops.Crop_englColumn.ColumnName;
                _cbMainCrop.ValueMember = _ds.tblCrops.CIDColumn.ColumnName;

                // The substances go through a BindingSource sorted by name rather than straight
                // into the combo. Generate_Worker reads the chosen row from
                // _bs_tblSubstance.Current, and the public binding source is the one SubstanceFrm
                // gets through the form reference.
                _ta_tblSubstance.Fill(_ds.tblSubstance);
                _bs_tblSubstance.DataSource = _ds;
                _bs_tblSubstance.DataMember = _ds.tblSubstance.TableName;
                _bs_tblSubstance.Sort = _ds.tblSubstance.SubstanceNameColumn.ColumnName;
                _cbSubstance.DataSource = _bs_tblSubstance;
                _cbSubstance.DisplayMember = _ds.tblSubstance.SubstanceNameColumn.ColumnName;
                _cbSubstance.ValueMember = _ds.tblSubstance.SUBIDColumn.ColumnName;
                // Mono's combo drops its selection when SubstanceFrm refills or changes the list
                // while the position stays, and Generate reads SelectedValue.
                _bs_tblSubstance.ListChanged += delegate { _cbSubstance.SelectedIndex = _bs_tblSubstance.Position; };

                // tblMetabolism holds the parent→metabolite links that GetMetabolism walks when
                // building the compound list.
                _ta_tblMetabolism.Fill(_ds.tblMetabolism);

                // A seed of 0 and a step of -1 make rows added in memory get the IDs 0, -1, -2 and
                // so on, which stay apart from positive keys read from the database.
                _ds.tblApplicationScheme.APPSCHEMEIDColumn.AutoIncrementSeed = 0;
                _ds.tblApplicationScheme.APPSCHEMEIDColumn.AutoIncrementStep = -1;                
                // The scheme table is filled after the auto-increment settings are made, so new
                // rows added later through ApplicationFrm get the negative numbering.
                _ta_tblApplicationScheme.Fill(_ds.tblApplicationScheme);                
                _bs_tblApplicationScheme.DataSource = _ds;
                _bs_tblApplicationScheme.DataMember = _ds.tblApplicationScheme.TableName;                
                // The table's default view and the binding source are both sorted by scheme name,
                // so the list is alphabetical whether read through the view or through the binding
                // source.
                _ds.tblApplicationScheme.DefaultView.Sort              = "ApplicationScheme";   
                _bs_tblApplicationScheme.Sort = "ApplicationScheme";
                _cbApplication_scheme.DataSource = _bs_tblApplicationScheme;
                _cbApplication_scheme.DisplayMember = _ds.tblApplicationScheme.ApplicationSchemeColumn.ColumnName;
                _cbApplication_scheme.ValueMember = _ds.tblApplicationScheme.APPSCHEMEIDColumn.ColumnName;
                // Mono's combo drops its selection when the filter changes (main-crop change,
                // ApplicationFrm) while the position stays, and Generate reads SelectedValue.
                _bs_tblApplicationScheme.ListChanged += delegate { _cbApplication_scheme.SelectedIndex = _bs_tblApplicationScheme.Position; };

                // Restricts the scheme list to the main crop selected when loading. If the
                // main-crop list is empty, SelectedValue is null and the GetType call inside
                // throws, which the catch below turns into a start-up error.
                set_ApplicationScheme_Filter(false);

                // Application rows added in memory also get IDs counting down from 0, as the
                // schemes do above.
                _ds.tblApplications.APPIDColumn.AutoIncrementSeed = 0;
                _ds.tblApplications.APPIDColumn.AutoIncrementStep = -1;
                _ta_tblApplications.Fill(_ds.tblApplications);

                // The handler is attached after binding and filtering, so it does not fire during
                // set-up, and is then called once by hand with null arguments; its body does
                // nothing in the code shown.
                _bs_tblApplicationScheme.CurrentChanged +=
                    new EventHandler(_bs_tblApplicationScheme_CurrentChanged);

                _bs_tblApplicationScheme_CurrentChanged(null, null);

                // The remaining tables are filled only for later lookups. tblCropEvent is loaded
                // into _ds here, while Generate_Worker also fetches a separate copy through
                // GetData.
                _ta_q_Unique_CID_rot_per_CID_main.Fill(_ds.q_Unique_CID_rot_per_CID_main);

                _ta_tblApp_type.Fill(_ds.tblApp_type);

                _ta_tblCropEvent.Fill(_ds.tblCropEvent);

                // Brings the main window to the foreground once loading has finished.
                this.Activate();

            }
            catch (Exception exc)
            {
                // Any failure during loading is fatal for the session: the message shows only the
                // exception text, and the form closes right after.
                MessageBox.Show("Error at start-up: " + exc.Message);
                this.Close();
            }
        }

        /// <summary>
        /// bSetNull = true removes the filter so every scheme is listed; false restricts the list
        /// to schemes whose CID_main equals the selected main crop, for example "CID_main = 6". The
        /// type check matters because SelectedIndexChanged also fires while the combo is being
        /// bound, before ValueMember is set, when SelectedValue is not yet an Int32; in that case
        /// the current filter is left as it is.
        /// </summary>
        private void set_ApplicationScheme_Filter(bool bSetNull)
        {
            if (bSetNull)
            {
                _bs_tblApplicationScheme.Filter = null;
            }
            else
            {
                if (_cbMainCrop.SelectedValue.GetType() == typeof(Int32))
                {
                    int ii = (int) _cbMainCrop.SelectedValue;
                    _bs_tblApplicationScheme.Filter
                        = "CID_main = " + ii;
                }
            }
        }

        /// <summary>
        /// Attached to the scheme binding source's CurrentChanged in MainFrm_Load and called once
        /// there directly; it does nothing.
        /// </summary>
        private void _bs_tblApplicationScheme_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the scheme editor with every scheme visible, then restores the main-crop filter
        /// when the modal dialog closes. The ID passed is the selected APPSCHEMEID, or -1 when
        /// nothing is selected or the value cannot be unboxed to int.
        /// </summary>
        private void _btApplication_scheme_Click(object sender, EventArgs e)
        {
            int ii = -1;
            try
            {
                // store actual selection (but not in case of added new one)
                if (_cbApplication_scheme.SelectedIndex != -1)
                {                    
                    // The unboxing throws when SelectedValue is null or not an int; the empty
                    // catch then keeps ii at -1.
                    ii = (int)_cbApplication_scheme.SelectedValue;
                }
            }
            catch (Exception) {  }
            
            // The filter is lifted before the dialog opens so that the editor's view of the shared
            // binding source covers schemes of every main crop.
            set_ApplicationScheme_Filter(true);
            ApplicationFrm frm = new ApplicationFrm(this, ii);
            frm.ShowDialog();
            // Reapplying the filter after ShowDialog returns also narrows the list again to
            // schemes for the current main crop, including any that were just added.
            set_ApplicationScheme_Filter(false);
        }

        /// <summary>
        /// Modal substance editor that works on this form's dataset; the ListChanged handler from
        /// MainFrm_Load keeps the combo in step with whatever it changes.
        /// </summary>
        private void _btSubstance_Click(object sender, EventArgs e)
        {
            SubstanceFrm frm = new SubstanceFrm(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Sets the status text and forces it onto the screen during long synchronous work on the
        /// UI thread. DoEvents also dispatches any queued user input, so other event handlers can
        /// run in the middle of a generation or evaluation.
        /// </summary>
        private void _logStatusLabel(string s)
        {

            _tsStatusLabel.Text = s;
            
            // forces status label repaint
            Application.DoEvents();            
            _statusStrip.Refresh();
        }

        /// <summary>
        /// Advances the progress bar by its Step (1, set in the designer) and then updates and
        /// repaints the label.
        /// </summary>
        private void _logStatusLabel_and_perform_Step(string s)
        {
            _tsProgressbar.PerformStep();
            _logStatusLabel(s);
        }

        /// <summary>
        /// Resets the bar to 0 of the given maximum and shows it. Generate_Worker calls it twice:
        /// first with the number of AUs for the application step, then again with the number of
        /// runs for the main loop.
        /// </summary>
        private void SetupProgressBar(int maximum)
        {
            _tsProgressbar.Value = 0;
            _tsProgressbar.Maximum = maximum;
            _tsProgressbar.Visible = true;
        }

        /// <summary>
        /// Only hides the bar; its value is reset on the next SetupProgressBar call.
        /// </summary>
        private void QuitProgressBar()
        {
            _tsProgressbar.Visible = false;
        }

        /// <summary>
        /// Runs the whole generation on the UI thread, called from _btGenerate_Click. Sections are
        /// prepared once (substances, soils, one crop calendar and crop section per AU, crop
        /// parameter tables, applications, irrigation), and then one filled copy of the template is
        /// written per AUID–SID row. Early returns leave their reason only in log.txt; other
        /// exceptions show a message box, and the finally block always hides the progress bar and
        /// clears the label.
        /// </summary>
        private void Generate_Worker(object dummy)
        {

            try
            {                
                // Made visible here and left visible afterwards; the finally block only clears its
                // text.
                _tsStatusLabel.Visible = true;

                // Both the empty-path and the missing-folder checks are written to log.txt;
                // nothing is shown on screen before returning.
                if (!check_output_dir())
                {
                    return;
                }

                // These unboxings throw when a combo has no selection (a null SelectedValue), and
                // the outer catch shows that exception. The scheme ID is also read again from the
                // combo further down rather than from this variable.
                int CID_main = (int)_cbMainCrop.SelectedValue;
                int SUBID = (int)_cbSubstance.SelectedValue;                                
                int APPSCHEMEID = (int)_cbApplication_scheme.SelectedValue;

                // The template path comes from the application settings; a missing file is
                // reported only in the log.
                string fPearlTemplate = GlobalAppSettings.getString("PearlFileTemplate");
                if (!File.Exists(fPearlTemplate)) 
                {
                    log("Pearl template file '" + fPearlTemplate + "' does not exist");
                    return;
                }
                // The whole template is held as one string; every section below replaces a "#...#"
                // placeholder in it, mostly with ReplaceFirstOnly, so only the first occurrence of
                // each marker is filled.
                string sPearlTemplate
                         = File.ReadAllText(fPearlTemplate);

                // *** substance
                MetabolismStruct ms;
                {
                    // The substance block is built once because it is the same for every AUID–SID
                    // run; the per-run copies start from the template after this replacement.
                    _logStatusLabel("Preparing substance section ...");
                    if (_bs_tblSubstance.Current == null)
                    {
                        log("No substance currently selected.");
                        return;
                    }
                    // GetMetabolism returns the selected substance first, followed by every
                    // metabolite reachable from it, each appearing once.
                    ms = GetMetabolism((_bs_tblSubstance.Current as DataRowView).Row as FGWS_DataSet.tblSubstanceRow);
                    string sSubSection = "";
                    bool first = true;
                    // The shared comment, compound and transformation tables, plus the "<code>
                    // SubstanceName" line, are written only on the first pass, which is the parent
                    // because GetMetabolism lists it first. Every substance, parent included, then
                    // adds its own parameter block from WriteOut.
                    foreach (FGWS_DataSet.tblSubstanceRow row in ms.alSubs)
                    {
                        if (first)
                        {
                            sSubSection += ms.sCommentTable;
                            sSubSection += "\n";
                            sSubSection += row.Code + " SubstanceName\n";
                            sSubSection += "\n";
                            sSubSection += ms.sCompoundTable;
                            sSubSection += "\n";
                            sSubSection += ms.sTransformationTable;
                            sSubSection += "\n";
                            first = false;
                        }
                        sSubSection += "* ------ " + row.Code + " = " + row.SubstanceName + "\n";
                        sSubSection += "\n";
                        sSubSection += row.WriteOut();
                        sSubSection += "\n";
                    }
                    // Only the first "#FGWS substance section#" marker in the template is
                    // replaced.
                    sPearlTemplate = StringHelper.ReplaceFirstOnly(sPearlTemplate, "#FGWS substance section#", sSubSection);
                }


                // get soils

                _logStatusLabel("Preparing soils section ...");

                // required soil properties for (AUID, SID) combination
                 Hashtable htSoils = GetUniqueSoilsNeeded();
                // GetUniqueSoilsNeeded returns null only after logging its own error, so
                // generation stops here without any message on screen.
                if (htSoils == null)
                {
                    return;
                }

                // get all AUID-SID combinations for main crop         

                _logStatusLabel("Getting all AUID-SID combinations for main crop ...");
                // One row per AUID–SID pair grown with the main crop, ordered by AUID and then
                // SID; that order sets the run numbers 1, 2, 3… used for the file names. A null
                // result after a failed query surfaces as an exception at its first use below.
                DataTable dtAUSID = GetAUID_SID_Area_for_CID_main();

                // get the necessary crop calender sections

                _ta_tblAUSoilCropMeteoCombination.Fill(_ds.tblAUSoilCropMeteoCombination);

                // Crop calendars and crop sections depend on the AU and the main crop only, not on
                // the soil, so they are built once per AU and shared by all of that AU's soils.
                _logStatusLabel("Creating crop calender/section for each AU ...");

                // Both tables are keyed by AUID. The calendar tables stored here are the same
                // objects that GetCropSection extends with the sPrlFileNameCropSeq column, which
                // later steps read.
                Hashtable htCropCalenders = new Hashtable();
                Hashtable htCropSection = new Hashtable();
                {
                                        
                    // The set of distinct AUIDs: rows (1,10), (1,11) and (2,10) give the keys 1
                    // and 2.
                    Hashtable htAUID = new Hashtable();
                    
                    for (int r = 0; r < dtAUSID.Rows.Count; r++)
                    {
                        int AUID = (int)dtAUSID.Rows[r]["AUID"];
                        htAUID[AUID] = AUID;
                    }
                    
                    // get crop event table to get relative dates
                    DataTable dtCropEvent = _ta_tblCropEvent.GetData();

               
                    foreach (DictionaryEntry de in htAUID)
                    {
                        // GetCropCalendar must run before GetCropSection, which adds and fills the
                        // sequential crop-name column on this same table. A null calendar from a
                        // failed query makes GetCropSection log an error and return an empty
                        // string.
                        DataTable dtCropCalendar = GetCropCalendar((int)de.Value, dtCropEvent);
                        htCropCalenders[de.Value] = dtCropCalendar;
                        htCropSection[de.Value] = GetCropSection((int)de.Value, dtCropCalendar);
                    }
                }

                // Get CID+SID-specific CropPar Sections.
                // To this end, first find out which SOIL require this, and secondly find
                // out which CIDs are associated to these soils

                Hashtable htCrpPar = Get_SID_CID_CrpPar_combination(htSoils);

                // applications

                int cnt_total = htCropCalenders.Count;                
                // The maximum is the number of AUs, matching one step per crop calendar in the
                // loop below.
                SetupProgressBar(cnt_total);

                _logStatusLabel("Creating application table ...");

                int cnt_appl = 0;
                Hashtable htAppl = new Hashtable();
                // The first GetApplications overload works out the dated application rows for the
                // AU's calendar, and the second formats them as a table; the resulting text is
                // stored per AUID.
                foreach (DictionaryEntry de in htCropCalenders)
                {
                    DataRow[] drApps = GetApplications((int) de.Key, (int)_cbApplication_scheme.SelectedValue, (DataTable) de.Value );
                    htAppl[de.Key]
                                  = GetApplications((int)de.Key, (DataTable)de.Value, drApps);
                    _logStatusLabel_and_perform_Step(string.Format("Creating application table ...{0} of {1} done", 
                                                    ++cnt_appl, htCropCalenders.Count));
                }

                // irrigation

                Dictionary<int, string> htIrri = new Dictionary<int, string>();
                {
                    
                    // Irrigation is defined per AU and crop. An AU with no matching rows gets no
                    // entry in htIrri, and its runs are written with "No OptIrr".
                    _ta_tblIrrigation.Fill(_ds.tblIrrigation);


                    foreach (DictionaryEntry de in htCropCalenders)
                    {
                        DataTable dtCropCalendar = de.Value as DataTable;

                        // get CIDs in this cropping calender
                        List<int> CIDs = new List<int>();
                        // The distinct crop IDs in this calendar; a crop that comes up several
                        // times in the rotation is listed once.
                        for (int i = 0; i < dtCropCalendar.Rows.Count; i++)
                        {
                            int CID = (int)dtCropCalendar.Rows[i]["CID"];
                            if (!CIDs.Contains(CID))
                            {
                                CIDs.Add(CID);
                            }
                        }

                        // get relevant Irrigation Table Rows from Database using selection string
                        string sel = string.Format("AUID={0} AND (", de.Key);
                        // Builds a filter such as "AUID=3 AND (CID = 5 OR CID = 7 )", closing the
                        // bracket after the last crop ID.
                        for (int i = 0; i < CIDs.Count; i++)
                        {
                            sel += string.Format("CID = {0} ", CIDs[i]);
                            if (i < CIDs.Count - 1)
                            {
                                sel += "OR ";
                            }
                            else
                            {
                                sel += ")";
                            }
                        }
                        // Typed tables build their Select result as an array of their own row
                        // type, so the "as" cast gives a usable typed array.
                        FGWS_DataSet.tblIrrigationRow[] irri_rows
                            = _ds.tblIrrigation.Select(sel) as FGWS_DataSet.tblIrrigationRow[];
                        if (irri_rows.Length == 0)
                        {
                            continue; // for crop-calendar
                        }

                        Dictionary<int, int> di = new Dictionary<int, int>();
                        // Maps each CID to its position in irri_rows. A second row for the same AU
                        // and crop makes Add throw; the duplicate is logged and the first row is
                        // kept.
                        for (int i = 0; i < irri_rows.Length; i++)
                        {
                            try
                            {
                                di.Add(irri_rows[i].CID, i);
                            }
                            catch (Exception)
                            {
                                log(string.Format(
                                    "Error while building irrigation section: AUID={0} & CID={1} have more than one entry in tblIrrigation",
                                    de.Key, irri_rows[i].CID));                                
                            }
                        }

                        // building a table of all irrigation dates
                        DataTable dtIrri = new DataTable();
                        dtIrri.Columns.Add("IrriDate", typeof(DateTime));
                        dtIrri.Columns.Add("IrriAmount", typeof(float));

                        // Each calendar instance of an irrigated crop gets its own series of
                        // irrigation dates, appended in calendar order.
                        for (int i = 0; i < dtCropCalendar.Rows.Count; i++)
                        {
                            int CID = (int)dtCropCalendar.Rows[i]["CID"];
                            if (!di.ContainsKey(CID))
                            {
                                continue;
                            }
                            DateTime emergenceDate = (DateTime)dtCropCalendar.Rows[i]["Emergence"];
                            int index = di[CID];
                            DateTime FirstIrriDate = irri_rows[index].First_Irri;
                            // Only the day and month of First_Irri are used, placed in the
                            // emergence year and moved one year on if that falls before emergence.
                            // Example: emergence 15-Oct-2005 with a first irrigation of 01-Apr
                            // gives 01-Apr-2005, which is too early, so 01-Apr-2006.
                            FirstIrriDate = new DateTime(emergenceDate.Year, FirstIrriDate.Month, FirstIrriDate.Day);
                            if (FirstIrriDate < emergenceDate)
                            {
                                FirstIrriDate = FirstIrriDate.AddYears(1);
                            }

                            // N_irri_events events, each starting Interval days after the previous
                            // one; each event is spread over duration_event consecutive days, with
                            // mm_per_event divided by duration_event on each day. Example: 30 mm
                            // over 3 days gives three rows of 10 mm.
                            for (int irri_no = 0; irri_no < irri_rows[index].N_irri_events; irri_no++)
                            {
                                DateTime iDate = FirstIrriDate.AddDays(irri_no * irri_rows[index].Interval);
                                for (int dur = 0; dur < irri_rows[index].duration_event; dur++)
                                {
                                    DataRow dr = dtIrri.NewRow();
                                    dr["IrriDate"] = iDate.AddDays(dur);
                                    dr["IrriAmount"] = irri_rows[index].mm_per_event / irri_rows[index].duration_event;
                                    dtIrri.Rows.Add(dr);
                                }
                            }
                        }

                        // Each irrigation day becomes one line such as "01-Apr-2006 10", with the
                        // date in en-GB form and the amount formatted by FConv.Do.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("table IrrTab (mm)");
                        foreach (DataRow dr in dtIrri.Rows)
                        {
                            DateTime dt = (DateTime)dr["IrriDate"];
                            sb.Append(dt.ToString("dd-MMM-yyyy", CultureInfo.GetCultureInfo("en-GB")));
                            sb.Append(" ");
                            sb.AppendLine(FConv.Do(dr["IrriAmount"]));
                        }
                        sb.AppendLine("end_table");
                        // Add throws on a repeated key, but each AUID is visited only once because
                        // the keys come from the calendar table.
                        htIrri.Add((int)de.Key, sb.ToString());

                    }

                }

                // Main loop: one run per AUID–SID row; its files are named after the 1-based
                // counter cnt2 (for example 4.prl, 4.irr, 4.bfo, 4.SWE).
                _logStatusLabel("Entering main loop of input generation ...");

                // sRunBat collects the shell commands for every run and is written as run.bat
                // after the loop.
                string sRunBat = string.Empty;
                string sDestFile = string.Empty;
                int cnt2 = 0;
                // The catalogue header is read back line by line by _btEvaluate_Click. Example
                // with main crop 6, substances 12 and 40 and scheme 3: "6\tCID_MAIN", then
                // "12\t40\tSUBID", then "3\tAPPSCHEMEID", then the column header line, and then
                // one line per run.
                string sCatalogue = CID_main + "\tCID_MAIN\n";
                foreach (FGWS_DataSet.tblSubstanceRow subRow in ms.alSubs) 
                {
                    sCatalogue += subRow.SUBID + "\t";
                }
                sCatalogue += "SUBID\n" + (int) _cbApplication_scheme.SelectedValue + "\tAPPSCHEMEID\n";
                sCatalogue += "RunID\tAUID\tSID\tMET\n";
                foreach (DataRow dr in dtAUSID.Rows)
                {
                    // Each run starts from the template that already holds the substance section,
                    // so the per-run replacements never change the shared copy.
                    string sPearlTemplateAUSID = sPearlTemplate;
                    cnt2++;
                    int AUID = (int)dr["AUID"];
                    int SID = (int)dr["SID"];
                    // Looks up the meteo station for this AU, soil and main crop; when there is no
                    // match, the marker text returned is used as the station name in the template,
                    // in the .met file name and in the catalogue.
                    string MeteoStation = GetMeteoStation(_ds.tblAUSoilCropMeteoCombination, AUID, SID, CID_main);

                    // general
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#CREATION DATE#",
                        DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss", CultureInfo.GetCultureInfo("en-GB")));
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#RUN INFO#", "* AUID = " + AUID
                                                     + "\n* SID = " + SID + "\n");

                    // met
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#MeteoStation#", MeteoStation);
                    string metFile = MeteoStation + ".met";
                    // The station's .met file is copied next to the .prl files and overwrites an
                    // earlier copy, so runs sharing a station reuse one file.
                    File.Copy(  Path.Combine(GlobalAppSettings.getString("PathToMetFolder"), metFile), 
                                Path.Combine(_tbOutputDirectory.Text,                         metFile), 
                                /* overwrite = */ true);

                    // soil
                    Soil soil = htSoils[AUID + "_" + SID] as Soil;
                    // The soil is found under the same "AUID_SID" key that GetUniqueSoilsNeeded
                    // uses; the depth-dependence part also takes the substance list because it
                    // covers every compound.
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#FGWS soil section#", soil.WriteOut());
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#FGWS soil depth dependence section#",
                        soil.WriteOutDepthDependence(ms.alSubs));
                    // Unlike the other markers, every "#Target_depth#" occurrence is replaced,
                    // since the depth can appear in several places in the template.
                    sPearlTemplateAUSID = sPearlTemplateAUSID.Replace("#Target_depth#", FConv.Do(soil.Target_depth));

                    // applications
                    sPearlTemplateAUSID 
                        = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#FGWS application section#", (string)htAppl[AUID]);

                    // crop
                    string cropSection = (string)htCropSection[AUID];
                    // Fills each "#table CrpPar_<name>#" placeholder in a copy of the AU's crop
                    // section with the crop parameter table for this run's soil.
                    cropSection = ReplaceCropParPlaceholder(cropSection, SID, htCrpPar,
                                                                (DataTable) htCropCalenders[AUID]);              
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#FGWS crop section#", cropSection);                    
                    DataTable dtCROP_rotations_for_CID_main = (DataTable) htCropCalenders[AUID];
  
                    // simulation time
                    DateTime TimStart, TimEnd;
                    // The calendar is in date order (warm-up rows are inserted at its start), so
                    // the first row holds the earliest emergence and the last row the latest
                    // harvest. Example: first emergence 20-Oct-1995 and last harvest 15-Jul-2020
                    // give a run from 01-Jan-1995 to 31-Dec-2020.
                    TimStart = (DateTime) dtCROP_rotations_for_CID_main.Rows[0]["Emergence"];
                    TimEnd = (DateTime) dtCROP_rotations_for_CID_main.Rows[dtCROP_rotations_for_CID_main.Rows.Count - 1]["Harvest"];
                    TimStart = new DateTime(TimStart.Year, 1, 1);
                    TimEnd = new DateTime(TimEnd.Year, 12, 31);
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#TimStart#", TimStart.ToString("dd-MMM-yyyy", 
                                                                 CultureInfo.GetCultureInfo("en-GB")));
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#TimEnd#", TimEnd.ToString("dd-MMM-yyyy",
                                                                 CultureInfo.GetCultureInfo("en-GB")));

                    // irrigation
                    StringBuilder sbIrri = new StringBuilder();                    
                    // The irrigation table is written as "<run number>.irr", and the template is
                    // pointed at it through the run number.
                    if (htIrri.ContainsKey(AUID))
                    {
                        string fileIrri = cnt2 + ".irr";
                        File.WriteAllText(Path.Combine(_tbOutputDirectory.Text, fileIrri), (string) htIrri[AUID] );
                        sbIrri.AppendLine("Surface      OptIrr");
                        sbIrri.AppendLine(cnt2 + " IrrigationData");
                        sbIrri.AppendLine("IrrS IrrigationScheme");
                    }
                    else
                    {
                        sbIrri.AppendLine("No           OptIrr");
                        sbIrri.AppendLine("No IrrigationScheme");
                    }
                    sPearlTemplateAUSID = StringHelper.ReplaceFirstOnly(sPearlTemplateAUSID, "#Irrigation#",
                                                sbIrri.ToString());

                    // get PFO file
                    string strRunCmd = "";
                    {                 
                        // The hydrology archive name is built from the three IDs, for example
                        // "AUID 3 SID 12 CID 6.7z", inside the configured PfoDirectory. A relative
                        // path is resolved against the process's current directory.
                        string strPfoFileRoot = string.Format("AUID {0} SID {1} CID {2}", AUID, SID, CID_main);
                        string sPfo
                            = Path.Combine(GlobalAppSettings.getString("PfoDirectory"), strPfoFileRoot + ".7z");
                        if (!Path.IsPathRooted(sPfo))
                        {
                            sPfo = Path.GetFullPath(sPfo);
                        }
                        if (File.Exists(sPfo))
                        {
                            // With CopyHydrology the archive is copied into the output folder and
                            // the command extracts it by its bare name, relying on the batch file
                            // running there. Otherwise the command uses the archive's full path
                            // and the 7za.exe in the program folder.
                            if (GlobalAppSettings.getBoolean("CopyHydrology"))
                            {
                                // working folder for 7za.exe is output folder
                                strRunCmd = string.Format("7za.exe e \"{0}.7z\"\n", strPfoFileRoot);
                                File.Copy(sPfo,
                                    Path.Combine(_tbOutputDirectory.Text, strPfoFileRoot + ".7z"),
                                    /*overwrite = */ true);
                                // 7za.exe is copied into the output folder only once; the source
                                // is the bare name "7za.exe", which is resolved against the
                                // current directory.
                                string dest_7za = Path.Combine(_tbOutputDirectory.Text, "7za.exe");
                                if (!File.Exists(dest_7za))
                                {
                                    File.Copy("7za.exe", dest_7za, /* overwrite = */ true);
                                }
                            }
                            else
                            {
                                // working folder not output folder: thus, use FROGS-folder for 7za.exe
                                string sFrogsRoot
                                    = Path.GetDirectoryName(Application.ExecutablePath);
                                strRunCmd = string.Format("\"{0}\\7za.exe\" e \"{1}\"\n", sFrogsRoot, sPfo);
                            }
                            
                            // After extraction, the .bfo file is renamed to the run number, the
                            // model executable is started with that number, and the .bfo is
                            // deleted. Example for run 4: RENAME "AUID 3 SID 12 CID 6.bfo" 4.bfo,
                            // then the model with argument 4, then DEL /Q 4.bfo.
                            strRunCmd += "RENAME \"" + strPfoFileRoot + ".bfo\" " + cnt2 + ".bfo\n";
                            strRunCmd += "\"" + GlobalAppSettings.getString("PathToPearlExe") + "\" " + cnt2 + "\n";
                            strRunCmd += "DEL /Q " + cnt2 + ".bfo\n";

                            // if SWE file does not exist, need to write one out.
                            string file_swe = Path.Combine(_tbOutputDirectory.Text, cnt2 + ".SWE");
                            // An empty "<run>.SWE" file is created only when none exists, so an
                            // existing file from an earlier generation is kept.
                            if (!File.Exists(file_swe))
                            {
                                StreamWriter sw = new StreamWriter(file_swe);
                                sw.Close();
                            }
                            
                        }
                        else
                        {
                            // Without an archive for this combination, the run only starts the
                            // model executable with the run number.
                            strRunCmd = "\"" + GlobalAppSettings.getString("PathToPearlExe") + "\" "
                                            + cnt2 + "\n";
                        }

                        // pearlfile
                        sDestFile = cnt2 + ".prl";

                        // The filled template is written as "<run>.prl", overwriting any earlier
                        // file with the same number.
                        File.WriteAllText(Path.Combine(_tbOutputDirectory.Text, sDestFile), sPearlTemplateAUSID);

                        sRunBat += strRunCmd;
                    }

                     
                    // One catalogue line per run: run number, AUID, SID and meteo station,
                    // separated by tabs; Evaluate takes the first three fields.
                    sCatalogue += cnt2 + "\t" + AUID + "\t"
                                    + SID + "\t" + MeteoStation + "\n";
                    log(sDestFile + " ... done");
                    // On the first run the progress bar is reset to count runs instead of AUs,
                    // which the application step used before.
                    if (cnt2 == 1)
                    {
                        SetupProgressBar(dtAUSID.Rows.Count);
                    }
                    _logStatusLabel_and_perform_Step(String.Format("Main loop ...{0} of {1} done", cnt2, dtAUSID.Rows.Count));
                }

                // write out batch and catalogue

                File.WriteAllText(Path.Combine(_tbOutputDirectory.Text, "run.bat"), sRunBat);
                // Written only after every run has succeeded; any exception inside the loop skips
                // this step, leaving .prl files without a run.bat or catalogue.txt.
                File.WriteAllText(Path.Combine(_tbOutputDirectory.Text, "catalogue.txt"), sCatalogue);
                // Opens the output folder in the Windows shell's file browser once everything is
                // written.
                Process prc = new Process();
                prc.StartInfo.Arguments = _tbOutputDirectory.Text;
                prc.StartInfo.FileName = "Explorer";
                prc.Start();
                
            }
            catch (Exception exc)
            {
                // Shows the full exception text, including the stack trace, instead of the short
                // message used elsewhere.
                MessageBox.Show(exc.ToString());
            }
            finally
            {
                // Runs on every exit path, including the early returns above.
                QuitProgressBar();
                _logStatusLabel("");
            }

        }

        /// <summary>
        /// Returns the station of the first row matching all three IDs, or the marker text below
        /// when no row matches. The table must have been filled by Generate_Worker before the call.
        /// </summary>
        private string GetMeteoStation(FGWS_DataSet.tblAUSoilCropMeteoCombinationDataTable tbl, int AUID, int SID, int CID)
        {

            string sRet = "!!!!! MeteoStation not found !!!!!";
            // Example filter: "AUID = 3 AND SID = 12 AND CID = 6".
            string sFilter = string.Format("AUID = {0} AND SID = {1} AND CID = {2}",
                                                AUID, SID, CID);
            DataRow[] dr = tbl.Select(sFilter);
            if (dr.Length > 0)
            {
                FGWS_DataSet.tblAUSoilCropMeteoCombinationRow row
                        = dr[0] as FGWS_DataSet.tblAUSoilCropMeteoCombinationRow;
                sRet = row.MeteoStation;
            }

            return sRet;
        }

        /// <summary>
        /// Formats dated application rows as a "table Applications" block, one line per row: date,
        /// App_type and dosage, plus the canopy fraction for the two crop-canopy types. Any error
        /// is logged and an empty string is returned, which then empties the application
        /// placeholder.
        /// </summary>
        private string GetApplications(int AUID, DataTable dtCropCalendar, DataRow[] drApps)
        {
            string sReturn;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("table Applications");
                for (int i = 0; i < drApps.Length; i++)
                {
                    // Dates come out in en-GB day-month-year form, for example "15-Mar-2006"; the
                    // rows arrive already sorted by date.
                    sb.Append(((DateTime)drApps[i]["AppDate"]).ToString("dd-MMM-yyy", 
                                            CultureInfo.GetCultureInfo("en-GB")));
                    sb.Append(" ");
                    string sApp_type = drApps[i]["App_type"].ToString();
                    sb.Append(sApp_type);
                    sb.Append(" ");
                    sb.Append(FConv.Do(drApps[i]["Dosage"]));
                    // Only these two application types carry a fourth field. The rows built by the
                    // other overload always have FracCropCanopy 0, so the value written is 0.
                    if (sApp_type == "AppCrpUsr" || sApp_type == "AppCrpLAI")
                    {
                        sb.Append(" ");
                        sb.Append(drApps[i]["FracCropCanopy"]);
                    }
                    sb.AppendLine();
                }
                sb.AppendLine("end_table");
            
                sReturn = sb.ToString();
            }
            catch (Exception exc)
            {
                log("Error in GetApplications: " + exc.Message);
                sReturn = string.Empty;
            }
            return sReturn;
        }

        /// <summary>
        /// Turns a scheme's application definitions into dated rows for one AU's crop calendar.
        /// Absolute and relative definitions are resolved against each calendar instance of their
        /// crop; BBCH definitions are resolved through the Phenology class. The result is sorted by
        /// date.
        /// </summary>
        private DataRow[] GetApplications(int AUID, int APPSCHEMEID, DataTable tblCropCalender)
        {

            // read in from database the timing definition of applications
            FGWS_DataSetTableAdapters.tblApplicationsTableAdapter ta
                                            = new FGWS.FGWS_DataSetTableAdapters.tblApplicationsTableAdapter();
            // A new adapter reads the scheme's application rows straight from the database instead
            // of from _ds.
            FGWS_DataSet.tblApplicationsDataTable tblApps = ta.GetDataBy1(APPSCHEMEID);
            
            // in case BBCH-timing given get BBCH-dates for the crops in the rotation
            DataTable dtBBCH = null;
            // Phenology dates are computed only when the scheme has at least one BBCH-timed row;
            // otherwise dtBBCH stays null.
            DataRow[] drBBCH = tblApps.Select("AppTimingType = 'BBCH'");            
            if (drBBCH.Length > 0)
            {
                Phenology ph = new Phenology();
                dtBBCH = ph.GetBBCH_for_CroppingTable(AUID, tblCropCalender); 
            }

            // get last "Harvest" to filter out applications that are after last planting date
            DateTime dLastHarvest = (DateTime) tblCropCalender.Rows[tblCropCalender.Rows.Count - 1]["Harvest"];
            // last 31/12 after last harvest
            dLastHarvest = new DateTime(dLastHarvest.Year, 12, 31);

            

            // construct output table
            DataTable tblOut = new DataTable("OutputTable");
            // Rows are added with five values, so the Crop column stays empty; only the first four
            // columns are read by the formatting overload.
            tblOut.Columns.Add("AppDate", typeof(DateTime));
            tblOut.Columns.Add("App_type", typeof(string));
            tblOut.Columns.Add("Dosage", typeof(float));
            tblOut.Columns.Add("FracCropCanopy", typeof(float));
            tblOut.Columns.Add("CID", typeof(int));
            tblOut.Columns.Add("Crop", typeof(string));

            // main loop over defined applications
            foreach (FGWS_DataSet.tblApplicationsRow row in tblApps)
            {
                
                // Non-BBCH definitions are applied to every calendar instance of their crop
                // (row.CID), so a crop grown five times gets five applications.
                if (row.AppTimingType != "BBCH")
                {
                    DataRow[] drCID = tblCropCalender.Select("CID = " + row.CID);
                
                    for (int i = 0; i < drCID.Length; i++)
                    {
                        DateTime ddate = new DateTime();

                        DateTime Emergence = (DateTime)drCID[i]["Emergence"];
                        DateTime Harvest = (DateTime)drCID[i]["Harvest"];

                        // For "absolute", only the day and month of App_date are used, in the
                        // emergence year when IsFirstYearApp is set and in the harvest year
                        // otherwise. Example: App_date 15-Mar, emergence 10-Oct-2005, harvest
                        // 20-Jul-2006, not first year: 15-Mar-2006.
                        if (row.AppTimingType == "absolute")
                        {
                            // dates being relative to year of emergence or harvest of the crop
                            DateTime dt = new DateTime();
                            if (row.IsFirstYearApp)
                            {
                                dt = Emergence;
                            }
                            else
                            {
                                dt = Harvest;
                            }
                            ddate = row.App_date;
                            ddate = new DateTime(dt.Year, ddate.Month, ddate.Day);
                        }
                        else
                        {
                            // relative to a crop-specific event ("Emergence" or "Harvest")
                            DateTime dt = (DateTime)drCID[i][row.CropEvent];
                            // CropEvent names the calendar column used as the anchor. Example:
                            // Emergence 10-Oct-2005 with RelativeDays 30 gives 09-Nov-2005.
                            ddate = dt.AddDays(row.RelativeDays);
                        }
                        // Dates after 31 December of the last harvest year are left out; the loop
                        // stops at the first such instance instead of checking the rest.
                        if (ddate > dLastHarvest)
                        {
                            break;
                        }
                        tblOut.Rows.Add(ddate, row.App_type, row.Dosage, 0f, row.CID);
                    }
                }
                else
                {
                    // handle BBCH-timed apps

                    // find all dates associated with BBCHs of this row in dtBBCH
                    List<DateTime> lDates = Phenology.GetDates_for_BBCH(row.BBCH, row.CID, dtBBCH);
                    // BBCH-timed dates are shifted by RelativeDaysBBCH and added without the
                    // last-harvest check used for the other types.
                    for (int i = 0; i < lDates.Count; i++)
                    {
                        tblOut.Rows.Add(
                                lDates[i].AddDays(row.RelativeDaysBBCH), row.App_type, row.Dosage, 0f, row.CID);
                    }


                }
            }

            // A null filter keeps all rows; the sort makes the table lines ascend by application
            // date.
            return tblOut.Select(null, "AppDate ASC");
        }

        /// <summary>
        /// Builds an AU's crop section: a "table Crops" and a "table IrrigationPeriods" (both from
        /// the same calendar lines), followed by one parameter block per crop instance. As a side
        /// effect it adds and fills the sPrlFileNameCropSeq column on the caller's calendar table,
        /// which later steps depend on. Errors are logged together with the last sDoing step, and
        /// an empty string is returned.
        /// </summary>
        private string GetCropSection(int AUID, DataTable dtCropCalender)
        {

            string sCropSection = "";
            string sDoing = "Function Start";

            try
            {
                // The main crop is read from the combo, so this must run while the selection used
                // for the rest of the generation is still active.
                int CID_main = (int)_cbMainCrop.SelectedValue;


                // =================================================
                // write out the detailed parametrisation crop-wise:
                //   - sum file naming: [CID_rot][2n-digit-running-no]
                // =================================================


                dtCropCalender.Columns.Add("sPrlFileNameCropSeq", typeof(string));

                // The distinct rotation crops of this AU and main crop, joined to their tblCrops
                // parameters. OleDb binds the "?" markers by position, so the parameters must be
                // added in the order AUID, then CID_main.
                string sSQL = "SELECT t2.* FROM "
                    + "(SELECT CID_rot FROM tblCropRotation WHERE AUID = ? AND CID_main = ? GROUP BY CID_rot) as t1 "
                    + "LEFT JOIN tblCrops as t2 "
                    + "ON t1.CID_rot = t2.CID";
                OleDbDataAdapter da = new OleDbDataAdapter(sSQL, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@AUID", AUID);
                da.SelectCommand.Parameters.AddWithValue("@CID_main", CID_main);
                DataTable dtCrops = new DataTable("Crops");
                da.Fill(dtCrops);

                sDoing = "dtCrops filled";

                foreach (DataRow dr in dtCrops.Rows)
                {
                    int CID_rot = (int)dr["CID"];

                    string sSectionPerCrop = "";
                    string PrlFileNameCrop = dr["PrlFileName"].ToString();

                    // The "#table CrpPar_<name>#" line is a placeholder that
                    // ReplaceCropParPlaceholder later swaps for the soil-specific crop parameter
                    // table.
                    sSectionPerCrop += "* Crop " + PrlFileNameCrop + "\n";
                    sSectionPerCrop += "#table CrpPar_" + PrlFileNameCrop + "#\n";

                    sSectionPerCrop += "table RootDensity_" + PrlFileNameCrop + "\n";
                    sSectionPerCrop += "0.00  1.00\n";
                    sSectionPerCrop += "1.00  1.00\n";
                    sSectionPerCrop += "end_table\n";

                    sSectionPerCrop += "\n";

                    // Each parameter value is padded to 15 characters and followed by its name,
                    // suffixed with the crop's file name, and its unit.
                    sSectionPerCrop += FConv.Do(dr["HLim1"]).PadRight(15) + "  HLim1_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["HLim2"]).PadRight(15) + "  HLim2_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["HLim3U"]).PadRight(15) + "  HLim3U_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["HLim3L"]).PadRight(15) + "  HLim3L_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["HLim4"]).PadRight(15) + "  HLim4_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["RstEvpCrp"]).PadRight(15) + "  RstEvpCrp_" + PrlFileNameCrop + " (s.m-1)\n";
                    sSectionPerCrop += FConv.Do(dr["CofExtDif"]).PadRight(15) + "  CofExtDif_" + PrlFileNameCrop + " (-)\n";
                    sSectionPerCrop += FConv.Do(dr["CofExtDir"]).PadRight(15) + "  CofExtDir_" + PrlFileNameCrop + " (-)\n";
                    sSectionPerCrop += FConv.Do(dr["ZTensiometer"]).PadRight(15) + "  ZTensiometer_" + PrlFileNameCrop + " (m)\n";
                    sSectionPerCrop += FConv.Do(dr["PreHeaIrrSta"]).PadRight(15) + "  PreHeaIrrSta_" + PrlFileNameCrop + " (cm)\n";
                    sSectionPerCrop += FConv.Do(dr["CofIntCrp"]).PadRight(15) + "  CofIntCrp_" + PrlFileNameCrop + " (cm)\n";

                    sSectionPerCrop += "\n";
                    sSectionPerCrop += "\n";
                    sDoing = "crop water use table written";
                    // --------------------------------------
                    // crop water use
                    // --------------------------------------

                    // process each crop's "rotation instance"
                    string sSectionPerCrop_multiInstance = "* ---------------------------------- "
                                                                + PrlFileNameCrop + "\n";
                    // The calendar instances of this crop in emergence order; the index i gives
                    // each instance its own suffix.
                    DataRow[] drCROP_rotations_for_CID_main
                        = dtCropCalender.Select("CID = " + CID_rot, "Emergence ASC");
                    for (int i = 0; i < drCROP_rotations_for_CID_main.Length; i++)
                    {
                        // Every occurrence of the crop name in the block is suffixed, placeholder
                        // included. Example: "MAIZ" with three instances gives the blocks MAIZ0,
                        // MAIZ1 and MAIZ2, and the matching calendar rows get those names.
                        sSectionPerCrop_multiInstance += sSectionPerCrop.Replace(PrlFileNameCrop,
                                                                PrlFileNameCrop + Convert.ToString(i));
                        sSectionPerCrop_multiInstance += "\n";
                        drCROP_rotations_for_CID_main[i]["sPrlFileNameCropSeq"]
                                    = PrlFileNameCrop + Convert.ToString(i);
                    }

                    sSectionPerCrop = sSectionPerCrop_multiInstance;

                    sCropSection += sSectionPerCrop; // to be returned from entire function

                }

                // The calendar rows are written after the loop, when every row has its sequential
                // name.
                string sTableCropping = WriteOutCropCalenderRows(dtCropCalender);
                
                string sTableCrops = "table Crops\n"
                                    + sTableCropping
                                    + "end_table\n\n";

                // The irrigation periods reuse exactly the same date lines as the crops table.
                string sTableIrri = "table IrrigationPeriods\n"
                                    + sTableCropping
                                    + "end_table\n\n";
                sDoing = " cropping table written";


                string sSectionCropSeq = sTableCrops + sTableIrri + "\n" + sCropSection;
                return sSectionCropSeq;
            }
            catch (Exception exc)
            {
                log("Error in GetCropSection: " + exc.Message);
                log(sDoing);
                return string.Empty;
            }
        }

        /// <summary>
        /// One line per calendar row, for example "10-Oct-2005  20-Jul-2006  MAIZ0". It needs the
        /// sPrlFileNameCropSeq column that GetCropSection adds.
        /// </summary>
        private string WriteOutCropCalenderRows(DataTable dtCropCalender)
        {
            string sTableCropping = "";
            for (int i = 0; i < dtCropCalender.Rows.Count; i++)
            {
                DateTime Emergence = (DateTime)dtCropCalender.Rows[i]["Emergence"];
                DateTime Harvest = (DateTime)dtCropCalender.Rows[i]["Harvest"];               
                int CID = (int)dtCropCalender.Rows[i]["CID"];
                sTableCropping += Emergence.ToString("dd-MMM-yyyy",  CultureInfo.GetCultureInfo("en-GB"));
                sTableCropping += "  ";
                sTableCropping += Harvest.ToString("dd-MMM-yyyy", CultureInfo.GetCultureInfo("en-GB"));
                sTableCropping += "  ";
                sTableCropping += dtCropCalender.Rows[i]["sPrlFileNameCropSeq"];
                sTableCropping += "\n";

            }
            return sTableCropping;
        }

        /// <summary>
        /// Lays out the AU's crop rotation on real dates from the settings TimStart, WarmUpYears
        /// and NRepeatRot. Rotations after the warm-up are placed forwards from the end of the
        /// warm-up, and the warm-up itself is then filled backwards and inserted at the start, so
        /// the table ends in date order. The dtCropEvent argument is not read here; errors are
        /// logged and null is returned.
        /// </summary>
        private DataTable GetCropCalendar(int AUID, DataTable dtCropEvent /* in a viable format */)
        {
            try
            {
                int CID_main = (int)_cbMainCrop.SelectedValue;
                DataTable dtOut = new DataTable("CroppingTable");
                dtOut.Columns.Add("CID", typeof(int));
                dtOut.Columns.Add("Emergence", typeof(DateTime));
                dtOut.Columns.Add("Harvest", typeof(DateTime));

                string sSel = @"t1.CID_rot, Emergence, Harvest";


                // Gives the rotation crops in Pos order with their emergence and harvest dates for
                // this AU. Only the month and day of those dates are used below.
                string sSQL = string.Format("SELECT {0} FROM (SELECT AUID, CID_rot, Pos FROM tblCropRotation WHERE AUID = ? AND CID_main = ? ORDER BY Pos) as t1 "
                                                + "LEFT JOIN tblCropDates as t2 "
                                                + "ON t1.CID_rot = t2.CID AND t1.AUID = t2.AUID ORDER BY Pos",
                                                sSel);
                OleDbDataAdapter da = new OleDbDataAdapter(sSQL, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@AUID", AUID);
                da.SelectCommand.Parameters.AddWithValue("@CID_main", CID_main);
                DataTable dtRot = new DataTable("Rots");
                da.Fill(dtRot);

                DateTime dtStart = GlobalAppSettings.getDateTime("TimStart");
                DateTime WarmupStop = dtStart.AddYears(GlobalAppSettings.getInt("WarmUpYears"));
                // Example: TimStart 01-Jan-1990, WarmUpYears 6, two rotation crops and NRepeatRot
                // 20 give NrotYears 46, WarmupStop 01-Jan-1996 and dtEnd 01-Jan-2035.
                int NrotYears = GlobalAppSettings.getInt("WarmUpYears")
                                            + dtRot.Rows.Count * GlobalAppSettings.getInt("NRepeatRot");
                DateTime dtEnd = dtStart.AddYears(NrotYears-1);

                // first the rotations after warmup
                DateTime tmpStartTime = WarmupStop;
                DateTime tmpEndTime = tmpStartTime;

                // The end check runs only between full passes over the rotation, so the last
                // rotation can end after dtEnd.
                for (DateTime i = tmpStartTime; i <= dtEnd; ) 
                {
                    foreach (DataRow dr1 in dtRot.Rows)
                    {                        
                        object[] om = new object[3];
                        int CID = (int)dr1["CID_rot"];
                        om[0] = CID;
                        DateTime dtEmerge = (DateTime)dr1["Emergence"];
                        // Emergence is placed in the year of the cursor i and moved on a year
                        // (together with i) if it would start before the previous harvest. Example
                        // with wheat (15-Oct to 20-Jul) then maize (01-May to 01-Oct) from 1996:
                        // wheat 15-Oct-1996 to 20-Jul-1997; maize 01-May-1997 comes before that
                        // harvest, so it becomes 01-May-1998 to 01-Oct-1998.
                        DateTime dtEmergence = new DateTime(i.Year, dtEmerge.Month, dtEmerge.Day);
                        if (dtEmergence < tmpEndTime)
                        {
                            dtEmergence = dtEmergence.AddYears(1);
                            i = i.AddYears(1);
                        }
                        om[1] = dtEmergence;
                        DateTime dtHarv = (DateTime)dr1["Harvest"];
                        DateTime dtHarvest = new DateTime(i.Year, dtHarv.Month, dtHarv.Day);
                        // A harvest day that falls before emergence in the same year means a crop
                        // over the winter, so the harvest goes into the following year.
                        if (dtHarvest < dtEmergence)
                        {
                            dtHarvest = dtHarvest.AddYears(1);                            
                        }
                        om[2] = dtHarvest;
                        // The cursor moves to this harvest, so the next crop is placed relative to
                        // it.
                        i = dtHarvest;
                        tmpEndTime = dtHarvest;
                        dtOut.Rows.Add(om);
                    }
                }

                // now the warmup-period in the backwards loop
                tmpStartTime = WarmupStop;
                DateTime dtFirstEmergence = (DateTime)dtRot.Rows[0]["Emergence"];
                // The first forward emergence is the stop mark for the last warm-up crop: a
                // warm-up harvest on or after it is moved back a year.
                DateTime dtNextEmergence = new DateTime(WarmupStop.Year, dtFirstEmergence.Month, dtFirstEmergence.Day);

                for (DateTime i = tmpStartTime; i >= dtStart; ) 
                {
                    // The rotation is walked from its last crop to its first, because each warm-up
                    // crop is placed before the one already placed.
                    for (int n = dtRot.Rows.Count - 1; n >= 0; n--) // reverse order: for warmup: start from last crop in rotation
                    {
                        object[] om = new object[3];
                        int CID = (int)dtRot.Rows[n]["CID_rot"];
                        om[0] = CID;
                        DateTime dtHarv = (DateTime)dtRot.Rows[n]["Harvest"];
                        DateTime dtHarvest = new DateTime(i.Year, dtHarv.Month, dtHarv.Day);
                        if (dtHarvest >= dtNextEmergence)
                        {
                            dtHarvest = new DateTime(i.Year - 1, dtHarv.Month, dtHarv.Day);
                        }
                        om[2] = dtHarvest;
                        DateTime dtEme = (DateTime)dtRot.Rows[n]["Emergence"];
                        DateTime dtEmergence = new DateTime(i.Year, dtEme.Month, dtEme.Day);
                        int CNT = 1;
                        // Emergence is moved back year by year until it is no later than the
                        // harvest. Example: harvest 20-Jul-1995 with emergence day 15-Oct and
                        // cursor year 1996 gives 15-Oct-1995, still later, then 15-Oct-1994.
                        while (dtEmergence > dtHarvest)
                        {
                            dtEmergence = new DateTime(i.Year - CNT, dtEme.Month, dtEme.Day);
                            CNT++;
                        }
                        om[1] = dtEmergence;
                        // The cursor and the stop mark move to this emergence; the outer loop ends
                        // once the cursor is before TimStart.
                        i = dtEmergence;
                        dtNextEmergence = dtEmergence;
                        
                        // row must be inserted to start of warmup -period
                        if (dtEmergence >= dtStart)
                        {
                            DataRow newRow = dtOut.NewRow();
                            newRow.ItemArray = om;
                            dtOut.Rows.InsertAt(newRow, 0);
                        }
                    }
                }

                // Rows before TimStart were dropped, and every kept warm-up row was inserted at
                // index 0, so row 0 is the earliest crop.
                return dtOut;
            }
            catch (Exception exc)
            {
                log("Error in GetCropCalendar: " + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// For each calendar row, takes the "SID_CID" crop parameter table, renames its header from
        /// CrpPar_CID&lt;CID&gt; to CrpPar_&lt;sequential name&gt;, and puts it in place of the
        /// matching placeholder. Example: SID 12, CID 5 and name MAIZ1 turn "table CrpPar_CID5"
        /// into "table CrpPar_MAIZ1". On any error (such as a missing key) the error is logged and
        /// the section is returned with the remaining placeholders unfilled.
        /// </summary>
        private string ReplaceCropParPlaceholder(string sCropSection, int SID, 
                                                    Hashtable htSID_CID_CrpPar, 
                                                    DataTable dtCropCalender)
        {
            try
            {
                foreach (DataRow dr in dtCropCalender.Rows)
                {
                    string sPrlFileNamePerCrop = (string)dr["sPrlFileNameCropSeq"];
                    int CID = (int)dr["CID"];
                    // The key uses only the soil and crop IDs, matching the keys made by
                    // Get_SID_CID_CrpPar_combination.
                    string sReplace = (string)htSID_CID_CrpPar[SID + "_" + CID];
                    sReplace = sReplace.Replace("table CrpPar_CID" + CID, "table CrpPar_" + sPrlFileNamePerCrop);
                    sCropSection = sCropSection.Replace("#table CrpPar_" + sPrlFileNamePerCrop + "#", sReplace);
                }
            }
            catch (Exception exc)
            {
                log("Error in ReplaceCropParPlaceholder SID=" + SID + ": " + exc.Message);
            }
            return sCropSection;
        }

        /// <summary>
        /// Builds one crop parameter table for each combination of a needed soil's SID and a
        /// rotation crop of the main crop, whatever the AU. Because the key has no AUID, the
        /// Target_depth of the first Soil met for a SID decides that SID's tables. Returns null
        /// after logging an error.
        /// </summary>
        private Hashtable Get_SID_CID_CrpPar_combination(Hashtable htUniqueSoils)
        {
            
            Hashtable htOut = new Hashtable();
            try
            {
                // the rotation crops are needed
                int CID_main = (int)_cbMainCrop.SelectedValue;
                // The rotation crops of the main crop across all AUs, each listed once.
                string s1 = "SELECT CID_rot FROM tblCropRotation WHERE CID_main = ? GROUP BY CID_rot";
                OleDbDataAdapter da = new OleDbDataAdapter(s1, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@CID_main", CID_main);
                DataTable dt1 = new DataTable();
                da.Fill(dt1);

                // the SIDs are provided by the Hashtbale htUniqueSoils
                foreach (DictionaryEntry de in htUniqueSoils)
                {
                    Soil soil = (Soil)de.Value;
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        int CID = (int)dr1["CID_rot"];
                        string s2 = soil.SID + "_" + CID;
                        // Each SID–CID pair is queried only once, even when the same SID comes up
                        // under several AUs.
                        if (!htOut.ContainsKey(s2))
                        {
                            string s3 = GetCrpParTable(CID, soil.Target_depth);
                            htOut.Add(s2, s3);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                log("Error in Get_SID_CID_CrpPar_combination: " + exc.Message);
                return null;
            }

            return htOut;
        }

        /// <summary>
        /// Writes "table CrpPar_CID&lt;CID&gt;" with one line per development stage (ordered by
        /// DVD): DVD, LAI, FacCrp, ZRoot and HeightCrp. Errors are logged and an empty string is
        /// returned.
        /// </summary>
        private string GetCrpParTable(int CID, float Target_depth)
        {

            string sCrpPar = "";

            try
            {

                sCrpPar += "table CrpPar_CID" + CID + "\n";

                string sSQL = "SELECT * FROM tblCroppar WHERE CID = ? ORDER BY DVD";
                OleDbDataAdapter da = new OleDbDataAdapter(sSQL, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@CID", CID);
                DataTable dt = new DataTable("DS");
                da.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    sCrpPar += FConv.Do(dr["DVD"]) + "  ";
                    sCrpPar += FConv.Do(dr["LAI"]) + "  ";
                    sCrpPar += FConv.Do(dr["FacCrp"]) + "  ";

                    // cropPar ZRoot is not allowed to exceed Target depth, othwerwise it crashes pearl, so limit it
                    float tmp1 = (float)dr["ZRoot"];
                    // Example: ZRoot 1.5 with a Target_depth of 1.0 writes 1.0.
                    if (tmp1 <= Target_depth)
                    {
                        sCrpPar += FConv.Do(dr["ZRoot"]) + "  ";
                    }
                    else
                    {
                        sCrpPar += FConv.Do(Target_depth) + "  ";
                    }

                    sCrpPar += FConv.Do(dr["HeightCrp"]) + "\n";
                                        
                }
                // The header uses the "CID" form so that ReplaceCropParPlaceholder can rename it
                // for each crop instance.
                sCrpPar += "end_table\n";
                sCrpPar += "\n";
            }
            catch (Exception exc)
            {
                log("Error in GetCrpParTable: " + exc.Message);
                return string.Empty;
            }

            return sCrpPar;
        }

        /// <summary>
        /// Reads the AUID–SID pairs of the main crop from a saved query, together with the AU's
        /// columns from tblAgriculturalUnit. Returns null after logging an error.
        /// </summary>
        private DataTable GetAUID_SID_for_CID_main()
        {

            try
            {

                string s1 = "SELECT t1.AUID as AUID, t1.SID as SID, t2.* "
                    + "FROM (SELECT AUID, SID FROM q_CID_main_AUID_SID_filteredby_CID_SID_combi "
                    + "WHERE CID_main = ?) as t1 "
                    + "LEFT JOIN tblAgriculturalUnit as t2 "
                    + "ON t1.AUID = t2.AUID";

                OleDbDataAdapter da = new OleDbDataAdapter(s1, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@CID_main", _cbMainCrop.SelectedValue);
                DataTable dt1 = new DataTable("AUIDSID");
                da.Fill(dt1);

                return dt1;            
            }
            catch (Exception exc)
            {
                log("Error in GetAUID_SID_for_CID_main: " + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads the AUID–SID pairs with their area for the main crop, ordered by AUID and SID.
        /// Generate_Worker numbers its runs in this order. Returns null after logging an error.
        /// </summary>
        private DataTable GetAUID_SID_Area_for_CID_main()
        {
            try
            {
                // Evaluate reads the same area table again to attach areas to each result.
                string s1 = "SELECT AUID, SID, [Area (ha)] FROM tblAU_soil_crop_area_ha WHERE CID = ? ORDER BY AUID, SID";
                OleDbDataAdapter da = new OleDbDataAdapter(s1, FGWS.Properties.Settings.Default.FGWSConnectionString);
                da.SelectCommand.Parameters.AddWithValue("@CID", _cbMainCrop.SelectedValue);
                DataTable dt1 = new DataTable("AUIDSID");
                da.Fill(dt1);
                return dt1;            
            }
            catch (Exception exc)
            {
                log("Error in GetAUID_SID_Area_for_CID_main: " + exc.Message);
                return null;
            }
        }      

        /// <summary>
        /// Builds one Soil per AUID–SID pair of the main crop, with the soil's columns from
        /// tblSoils and its horizons from tblHorizons in HID order. The result is keyed "AUID_SID";
        /// a repeated pair overwrites the earlier entry. Returns null after logging an error.
        /// </summary>
        private Hashtable GetUniqueSoilsNeeded()
        {

            try
            {

                Hashtable htOut = new Hashtable();

                // The main-crop value is inserted into the SQL text directly. The bracketed
                // subquery followed by a period is the Jet/Access form of a derived table.
                string s1 =  "SELECT t1.AUID, t2.* FROM [select AUID, SID  from  tblAU_soil_crop_area_ha where CID = " + _cbMainCrop.SelectedValue + "]. AS t1 "
                            + "LEFT JOIN tblSoils AS t2 "
                            + "ON t1.SID = t2.SID";
                OleDbDataAdapter da = new OleDbDataAdapter(s1, FGWS.Properties.Settings.Default.FGWSConnectionString);
                DataTable dt1 = new DataTable("UniqueSoils");
                da.Fill(dt1);

                foreach (DataRow dr1 in dt1.Rows)
                {
                    int AUID = (int)dr1["AUID"];
                    int SID = (int)dr1["SID"];
                    // Horizons depend on both AUID and SID, which is why the key includes the AU
                    // and not only the soil.
                    Soil soil = new Soil(dr1);

                    // query AUID and SID specific horizon data
                    string s2 = "Select * from tblHorizons where AUID = ? and SID = ?"
                                + " order by HID";
                    OleDbDataAdapter da2 = new OleDbDataAdapter(s2, FGWS.Properties.Settings.Default.FGWSConnectionString);
                    da2.SelectCommand.Parameters.AddWithValue("@AUID", AUID);
                    da2.SelectCommand.Parameters.AddWithValue("@SID", SID);
                    DataTable dtHorizons = new DataTable("Horizons");
                    da2.Fill(dtHorizons);

                    foreach (DataRow dr2 in dtHorizons.Rows)
                    {
                        Horizon hori = new Horizon(dr2);
                        soil.horizons.Add(hori);
                    }

                    // Example key: AU 3 and soil 12 give "3_12".
                    htOut[AUID + "_" + SID] = soil;
                }

                return htOut;

            }
            catch (Exception exc)
            {
                log("GetUniqueSoilsNeeded: " + exc.Message);
                return null;
            }


        }

        /// <summary>
        /// Both checks always run, so an empty path logs two messages (an empty path also fails
        /// Directory.Exists). The result is false if either check fails.
        /// </summary>
        private bool check_output_dir()
        {
            bool bRet = true;
            if (_tbOutputDirectory.Text == string.Empty)
            {
                log("No output directory provided.");
                bRet = false;
            }
            if (!Directory.Exists(_tbOutputDirectory.Text))
            {
                log("Output directory does not exist.");
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Each line is flushed at once, so log.txt is complete up to the last message even if the
        /// program stops abruptly.
        /// </summary>
        private void log(string msg)
        {
            if (_swLog != null)
            {
                _swLog.WriteLine(msg);
                _swLog.Flush();
            }
        }

        /// <summary>
        /// Shows the wait cursor for the synchronous generation and restores it whatever happens.
        /// </summary>
        private void _btGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The object argument only fills the worker's parameter.
                Generate_Worker(new object());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads back the catalogue written by Generate_Worker, finds the substances and scheme it
        /// names, and builds one result row per run and substance from each run's .sum file,
        /// marking failures with "Error". It writes "FROGS Summary.txt", then one cumulative
        /// area-distribution text file and one plot per substance, adds an overall value per
        /// substance to the summary, and opens the summary. Any exception outside the inner
        /// handlers ends the evaluation with a message box.
        /// </summary>
        private void _btEvaluate_Click(object sender, EventArgs e)
        {
            StreamReader sr = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!check_output_dir()) {
                    return;
                }

                // Evaluation relies entirely on catalogue.txt; without it, the exception below
                // goes to the outer catch.
                string sCatalogue = Path.Combine(_tbOutputDirectory.Text, "catalogue.txt"); 
                if (!File.Exists(sCatalogue))
                {
                    throw new Exception("catalogue.txt not found in output directory.");
                }

                sr = new StreamReader(sCatalogue);
                string line;
                // The three header lines are read in the order Generate_Worker wrote them: main
                // crop, SUBIDs up to the "SUBID" token, and scheme ID.
                int CID_main = StringHelper.Get_first_tab_delim_int_field(sr.ReadLine());                
                string[] SUBID_header = StringHelper.GetTabDelimTokensUpToPattern(sr.ReadLine(), "SUBID");                
                int APPSCHEMEID = StringHelper.Get_first_tab_delim_int_field(sr.ReadLine());

                // get main crop                
                FGWS_DataSet.tblCropsRow row_main = _ds.tblCrops.FindByCID(CID_main);

                // get substances
                FGWS_DataSet.tblSubstanceRow[] subRows
                    = new FGWS_DataSet.tblSubstanceRow[SUBID_header.Length];
                for (int i = 0; i < SUBID_header.Length; i++)
                {
                    // Each SUBID is parsed as a 16-bit integer for the lookup. A substance missing
                    // from the current database stops the evaluation with an explanation.
                    subRows[i] = _ds.tblSubstance.FindBySUBID(Int16.Parse(SUBID_header[i]));
                    if (subRows[i] == null)
                    {
                        MessageBox.Show("No substance with SUBID = " + SUBID_header[i] 
                            + " exists in database. Is this the same database as was used for generating the runs?");
                        if (sr != null) sr.Close();
                        return;
                    }
                }

                // get application scheme 
                FGWS_DataSet.tblApplicationSchemeRow rowSch =
                                _ds.tblApplicationScheme.FindByAPPSCHEMEID(APPSCHEMEID);

                // A scheme missing from the current database stops the evaluation the same way.
                if (rowSch == null)
                {
                    MessageBox.Show("No Application scheme with APPSCHEMEID = " + APPSCHEMEID 
                        + " exists in database. Is this the same database as was used for generating the runs?");
                    if (sr != null) sr.Close();
                    return;
                }

                // get AU names as datatable
                DataTable dtAU = new DataTable();
                // AU and soil names are loaded with primary keys so that each result row can look
                // up its names with Rows.Find.
                OleDbDataAdapter odda = new OleDbDataAdapter("select AUID, Name from tblAgriculturalUnit", FGWS.Properties.Settings.Default.FGWSConnectionString);
                odda.Fill(dtAU);
                dtAU.PrimaryKey = new DataColumn[] { dtAU.Columns["AUID"] };

                // get soil names as datatable
                DataTable dtSo = new DataTable();
odda = new OleDbDataAdapter("select SID, Name from tblSoils", FGWS.Properties.Settings.Default.FGWSConnectionString);                
                odda.Fill(dtSo);
                dtSo.PrimaryKey = new DataColumn[] { dtSo.Columns["SID"] };
                
                // rotation precalculation
                odda = new OleDbDataAdapter("select AUID, PrlFileName, Pos from tblCropRotation t1 left join tblCrops t2 on t1.CID_rot = t2.CID "
                                        + "where CID_main = ? order by AUID, Pos", FGWS.Properties.Settings.Default.FGWSConnectionString);
                // Gives every AU's rotation crop names in Pos order for the main crop, used for
                // the "Rotation" column text.
                odda.SelectCommand.Parameters.AddWithValue("@CID_main", CID_main);
                DataTable dtRot = new DataTable();
                odda.Fill(dtRot);

                // One row per run and substance; area is filled in after the loop, and "comment"
                // is set only for failed runs.
                DataTable dtCumDist = new DataTable();
                dtCumDist.Columns.Add("RUNID", typeof(int));
                dtCumDist.Columns.Add("AUID", typeof(int));
                dtCumDist.Columns.Add("AU_name", typeof(string));
                dtCumDist.Columns.Add("SID", typeof(int));
                dtCumDist.Columns.Add("S_name", typeof(string));
                dtCumDist.Columns.Add("Area (ha)", typeof(float));
                dtCumDist.Columns.Add("Rotation", typeof(string));
                dtCumDist.Columns.Add("SUBID", typeof(int));
                dtCumDist.Columns.Add("SUB_Code", typeof(string));
                dtCumDist.Columns.Add("80th", typeof(string));
                dtCumDist.Columns.Add("year", typeof(string));
                dtCumDist.Columns.Add("comment", typeof(string));

                // Skips the column header line "RunID\tAUID\tSID\tMET".
                sr.ReadLine(); // ignore second header line
                while ((line = sr.ReadLine()) != null)
                {
                    // Only the first three fields are used: run number, AUID and SID; the station
                    // field is ignored.
                    string[] tok = line.Split(new char[] { '\t' });
                    int RUNID = int.Parse(tok[0]);
                    int AUID = int.Parse(tok[1]);
                    int SID = int.Parse(tok[2]);
                    DataRow rAU = dtAU.Rows.Find(AUID);
                    DataRow rSo = dtSo.Rows.Find(SID);

                    DataRow[] drRot = dtRot.Select("AUID = " + AUID, "Pos asc");
                    string sRot = "";
                    // Joins the AU's rotation crops with "-", for example "WHEA-MAIZ".
                    for (int i = 0; i < drRot.Length - 1; i++) 
                    {
                        sRot +=  drRot[i]["PrlFileName"] + "-";                        
                    }
                    sRot += drRot[drRot.Length - 1]["PrlFileName"];

                    // Each run's results are read from "<run number>.sum" in the output folder; a
                    // missing file fails the inner try and gives "Error" rows.
                    string sSumFile = Path.Combine(_tbOutputDirectory.Text, RUNID + ".sum");
                    try
                    {
                        StreamReader sumReader = new StreamReader(sSumFile);                        
                        try
                        {
                            string sSumData = sumReader.ReadToEnd();
                            for (int s = 0; s < subRows.Length; s++)
                            {
                                // The number of crops in the rotation is the size of the year
                                // block averaged per rotation; a null result is turned into an
                                // exception so the run is marked as an error.
                                string[] pc = Extract80thPercentile(sSumData, subRows[s].Code,
                                                                            drRot.Length);
                                if (pc == null)
                                {
                                    throw new Exception();
                                }
                                // Area is entered as 0 for now and set from the area table after
                                // all runs are read.
                                dtCumDist.Rows.Add(RUNID, AUID, rAU["Name"],
                                    SID, rSo["Name"],
                                    0f, sRot, subRows[s].SUBID, subRows[s].Code, pc[0], pc[1]);
                            }
                        }
                        finally
                        {
                            if (sumReader != null) sumReader.Dispose();
                        }
                        

                  }
                    catch (Exception exc)
                    {
                        // A failing run gets one "Error" row per substance with empty value and
                        // year; the failure reason goes only to the log.
                        for (int s = 0; s < subRows.Length; s++)
                        {
                            dtCumDist.Rows.Add(RUNID, AUID, rAU["Name"],
                                    SID, rSo["Name"],
                                    0f, sRot, subRows[s].SUBID, subRows[s].Code, 
                                    null, null, "Error");
                        }

                        log("Error in _bt_Evaluate: " + exc.Message);
                    }

                }

                // add area
                DataTable dtAUSID = new DataTable();
                // Areas are matched by the composite key AUID+SID and copied into every result row
                // of that pair.
                odda = new OleDbDataAdapter("SELECT AUID, SID, [Area (ha)] from tblAU_soil_crop_area_ha where CID = ?", 
                                        FGWS.Properties.Settings.Default.FGWSConnectionString);
                odda.SelectCommand.Parameters.AddWithValue("@CID", CID_main);
                odda.Fill(dtAUSID);
                dtAUSID.PrimaryKey = new DataColumn[] { dtAUSID.Columns["AUID"], dtAUSID.Columns["SID"]};

                foreach (DataRow dr in dtCumDist.Rows)
                {
                    DataRow r = dtAUSID.Rows.Find(new object[] { dr["AUID"], dr["SID"] });
                    dr["Area (ha)"] = r["Area (ha)"];
                }

                // write out concatenated table
                using (StreamWriter sw = new StreamWriter(Path.Combine(_tbOutputDirectory.Text, "FROGS Summary.txt"), false, Encoding.Unicode))
                {

                    // The summary is written as UTF-16 (Encoding.Unicode) and starts with the
                    // program version.
                    sw.WriteLine("**** Output generated with FROGS v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

                    sw.WriteLine("**** Main crop");
                    // The main crop, compounds and applications sections each have their own try,
                    // so a failure in one writes a notice line and the file goes on.
                    try
                    {
                        sw.WriteLine("{0} ({1})", row_main.Crop_engl, row_main.PrlFileName);
                        sw.WriteLine("");
                    }
                    catch (Exception)
                    {
                        sw.WriteLine("!!! Error while writing out main crop. Most likely cause is that database is not consistent.");
                    }

                    string sRow = "";

                    try
                    {

                        // Each compound table row is a name column 18 characters wide, then one
                        // 15-character column per substance, then the unit and a description.
                        // Example: two substances give columns at characters 18 and 33.
                        sRow += string.Format("{0,-18}", "");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", subRows[i].Code);
                        }
                        sRow += "\n";

                        sRow += string.Format("{0,-18}", "MolMas_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].MolMas_));
                        }
                        sRow += string.Format("{0,-12}", "(g.mol-1)") + " Molar mass [10|10000]\n";

                        sRow += string.Format("{0,-18}", "OptDT50_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", subRows[i].OptDT50_);
                        }
                        sRow += string.Format("{0,-12}", "") + " Option for DT50: Input or Calculate\n";

                        sRow += string.Format("{0,-18}", "DT50Ref_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].DT50Ref_));
                        }
                        sRow += string.Format("{0,-12}", "(d)") + " Half-life time [1|1e6]\n";

                        sRow += string.Format("{0,-18}", "TemRefTra_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].TemRefTra_));
                        }
                        sRow += string.Format("{0,-12}", "(C)") + " Temperature at which DT50 is measured [5|30]\n";

                        sRow += string.Format("{0,-18}", "ExpLiqTra_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].ExpLiqTra_));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " Exponent for the effect of liquid [0|5]\n";

                        sRow += string.Format("{0,-18}", "OptCntLiqTraRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            // The long option values are shortened to "opt." or "non-opt." to fit
                            // the 15-character column.
                            sRow += string.Format("{0,-15}", (subRows[i].OptCntLiqTraRef_ == "OptimumConditions" ? "opt." : "non-opt."));
                        }
                        sRow += string.Format("{0,-12}", "") + "OptimumConditions (opt.) or NonOptimumConditions (non-opt.)\n";

                        sRow += string.Format("{0,-18}", "CntLiqTraRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].CntLiqTraRef_));
                        }
                        sRow += string.Format("{0,-12}", "(kg.kg-1)") + " Liq. content at which DT50 is measured [0|1]\n";

                        sRow += string.Format("{0,-18}", "MolEntTra_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].MolEntTra_));
                        }
                        sRow += string.Format("{0,-12}", "(kJ.mol-1)") + " Molar activation energy [0|200]\n";

                        sRow += string.Format("{0,-18}", "OptCofFre_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", subRows[i].OptCofFre_);
                        }
                        sRow += string.Format("{0,-12}", "") + " pH-dependent, pH-independent, UserDefined\n";
                        sRow += string.Format("{0,-18}", "ConLiqRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].ConLiqRef_));
                        }
                        sRow += string.Format("{0,-12}", "(mg.L-1)") + " Reference conc. in liquid phase [0.1|-]\n";

                        sRow += string.Format("{0,-18}", "ExpFre_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].ExpFre_));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " Freundlich sorption exponent [0.1|1.3]\n";

                        sRow += string.Format("{0,-18}", "KomEql_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            // KomEql is shown only for pH-independent sorption; other options show
                            // "-".
                            sRow += string.Format("{0,-15}", (subRows[i].OptCofFre_ == "pH-independent" ? FConv.Do(subRows[i].KomEql_) : "-"));
                        }
                        sRow += string.Format("{0,-12}", "(L.kg-1)") + "Coef. eql. sorption on org. matter [0|1e9]\n";

                        sRow += string.Format("{0,-18}", "KomEqlAcid_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].KomEqlAcid_));
                        }
                        sRow += string.Format("{0,-12}", "(L.kg-1)") + " Coef. for eql. sorption on om - acid [0|1e9]\n";

                        sRow += string.Format("{0,-18}", "KomEqlBase_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].KomEqlBase_));
                        }
                        sRow += string.Format("{0,-12}", "(L.kg-1)") + " Coef. for eql. sorption on om - base [0|1e9]\n";

                        sRow += string.Format("{0,-18}", "pKa_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].pKa_));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " Coef. for influence of pH on sorption [0|14]\n";

                        sRow += string.Format("{0,-18}", "pHCorrection");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].pHCorrection));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " pH correction [-2|1]\n";

                        sRow += string.Format("{0,-18}", "KSorEql_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].KSorEql_));
                        }
                        sRow += string.Format("{0,-12}", "(L.kg-1)") + " Coef. for equilibrium sorption [0|1e9]\n";


                        sRow += string.Format("{0,-18}", "MolEntSor_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].MolEntSor_));
                        }
                        sRow += string.Format("{0,-12}", "(kJ.mol-1)") + " \n";

                        sRow += string.Format("{0,-18}", "TemRefSor_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].TemRefSor_));
                        }
                        sRow += string.Format("{0,-12}", "(C)") + " \n";

                        sRow += string.Format("{0,-18}", "PreVapRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].PreVapRef_));
                        }
                        sRow += string.Format("{0,-12}", "(Pa)") + " Saturated vapour pressure [0|2e5]\n";

                        sRow += string.Format("{0,-18}", "TemRefVap_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].TemRefVap_));
                        }
                        sRow += string.Format("{0,-12}", "(C)") + " .. measured at [0|40]\n";

                        sRow += string.Format("{0,-18}", "MolEntVap_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].MolEntVap_));
                        }
                        sRow += string.Format("{0,-12}", "(kJ.mol-1)") + " Molar enthalpy of vaporisation [-200|200]\n";

                        sRow += string.Format("{0,-18}", "SlbWatRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].SlbWatRef_));
                        }
                        sRow += string.Format("{0,-12}", "(mg.L-1)") + " Solubility in water [1e-9|1e6]\n";

                        sRow += string.Format("{0,-18}", "TemRefSlb_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].TemRefSlb_));
                        }
                        sRow += string.Format("{0,-12}", "(C)") + " .. measured at [0|40]\n";

                        sRow += string.Format("{0,-18}", "MolEntSlb_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].MolEntSlb_));
                        }
                        sRow += string.Format("{0,-12}", "(kJ.mol-1)") + " Molar enthalpy of dissolution [-200|200]\n";

                        sRow += string.Format("{0,-18}", "CofDesRat_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].CofDesRat_));
                        }
                        sRow += string.Format("{0,-12}", "(d-1)") + " Desorption rate coefficient [0|0.5]\n";

                        sRow += string.Format("{0,-18}", "FacSorNeqEql_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].FacSorNeqEql_));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " CofFreNeq/CofFreEql [0|-]\n";

                        sRow += string.Format("{0,-18}", "FacUpt_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].FacUpt_));
                        }
                        sRow += string.Format("{0,-12}", "(-)") + " Coefficient for uptake by plant [0|10]\n";

                        sRow += string.Format("{0,-18}", "OptDspCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", subRows[i].OptDspCrp_);
                        }
                        sRow += string.Format("{0,-12}", "") + " Lumped or Specified\n";

                        sRow += string.Format("{0,-18}", "DT50DspCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            // Only one of the Lumped or Specified crop-surface half-life groups
                            // applies to each substance; the other one shows "-".
                            sRow += string.Format("{0,-15}", (subRows[i].OptDspCrp_ == "Lumped" ? FConv.Do(subRows[i].DT50DspCrp_) : "-"));
                        }
                        sRow += string.Format("{0,-12}", "(d)") + " Half-life at crop surface [1|1e6]\n";

                        sRow += string.Format("{0,-18}", "DT50PenCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", (subRows[i].OptDspCrp_ == "Specified" ? FConv.Do(subRows[i].DT50PenCrp_) : "-"));
                        }
                        sRow += string.Format("{0,-12}", "(d)") + " Half-life due to penetration [1|1e6]\n";

                        sRow += string.Format("{0,-18}", "DT50VolCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", (subRows[i].OptDspCrp_ == "Specified" ? FConv.Do(subRows[i].DT50VolCrp_) : "-"));
                        }
                        sRow += string.Format("{0,-12}", "(d)") + " Half-life due to volatilization [1|1e6]\n";

                        sRow += string.Format("{0,-18}", "DT50TraCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", (subRows[i].OptDspCrp_ == "Specified" ? FConv.Do(subRows[i].DT50TraCrp_) : "-"));
                        }
                        sRow += string.Format("{0,-12}", "(d)") + " Half-life due to transformation [1|1e6]\n";

                        sRow += string.Format("{0,-18}", "FacWasCrp_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].FacWasCrp_));
                        }
                        sRow += string.Format("{0,-12}", "(m-1)") + " Wash-off factor [1e-6|0.1]\n";

                        sRow += string.Format("{0,-18}", "CofDifWatRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].CofDifWatRef_));
                        }
                        sRow += string.Format("{0,-12}", "(m2.d-1)") + " Reference diff. coeff. in water [10e-5|3e-4]\n";

                        sRow += string.Format("{0,-18}", "CofDifAirRef_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].CofDifAirRef_));
                        }
                        sRow += string.Format("{0,-12}", "(m2.d-1)") + " Reference diff. coeff. in air [0.1|3]\n";

                        sRow += string.Format("{0,-18}", "TemRefDif_*");
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            sRow += string.Format("{0,-15}", FConv.Do(subRows[i].TemRefDif_));
                        }
                        sRow += string.Format("{0,-12}", "(C)") + " Diff. coeff measured at temperature [10|30]\n";
                  
                        sw.WriteLine("**** Compounds");
                        sw.WriteLine(sRow);

                        // The transformation scheme is listed only when there are metabolites. It
                        // is rebuilt from the first SUBID in the catalogue, which Generate_Worker
                        // wrote as the parent.
                        if (subRows.Length > 1)
                        {

                            MetabolismStruct ms = GetMetabolism(subRows[0]);
                            string[] s1 = ms.sTransformationTable.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                            sw.WriteLine("");
                            sw.WriteLine("-- Transformation scheme");
                            // Skips the first line (the table header) and the last ("end_table"),
                            // printing only the formation lines such as "0.5  A -> B".
                            for (int i = 1; i < s1.Length - 1; i++)
                            {
                                sw.WriteLine(s1[i]);
                            }
                        }

                        sw.WriteLine("");

                    }
                    catch (Exception)
                    {
                        sw.WriteLine("!!! Error while writing out compounds summary. Most likely cause is that database is not consistent.");
                    }

                    try
                    {

                        // The scheme's applications are read again from the database and listed
                        // with the crop's file name, dosage and timing columns, each 12 characters
                        // wide.
                        FGWS_DataSet.tblApplicationsDataTable tblApps = _ta_tblApplications.GetDataBy1(rowSch.APPSCHEMEID);
                        sw.WriteLine("**** Application scheme \"{0}\"", rowSch.ApplicationScheme);
                        sw.WriteLine("{0,-12}{1,-12}{2,-12}{3,-12}{4,-12}{5,-12}", "Crop", "Soil load", "Type", "", "", "");
                        sw.WriteLine("{0,-12}{1,-12}{2,-12}{3,-12}{4,-12}{5,-12}", "", "(kg/ha)", "", "", "", "");

                        foreach (FGWS_DataSet.tblApplicationsRow row in tblApps)
                        {
                            string ss1 = row.AppTimingType;
                            string ss2 = "";
                            string ss3 = "";
                            string ss4 = "";

                            // For "absolute" the timing shows day-month and first or second year;
                            // for "relative" the crop event and day offset; any other type is
                            // shown as BBCH, offset and the FallSpring value.
                            if (ss1 == "absolute")
                            {
                                DateTime td = row.App_date;
                                ss2 = td.ToString("dd-MM");
                                if (row.IsFirstYearApp)
                                {
                                    ss3 = "1st yr";
                                }
                                else
                                {
                                    ss3 = "2nd yr";
                                }

                            }
                            else if (ss1 == "relative")
                            {
                                ss2 = row.CropEvent;
                                ss3 = row.RelativeDays + " days";
                            }
                            else
                            {
                                ss2 = Convert.ToString(row.BBCH);
                                ss4 = row.FallSpring;
                                ss3 = Convert.ToString(row.RelativeDaysBBCH);
                            }

                            FGWS_DataSet.tblCropsRow crow = _ds.tblCrops.FindByCID(row.CID);
                            sw.WriteLine("{0,-12}{1,-12}{2,-12}{3,-12}{4,-12}{5,-12}", crow.PrlFileName, FConv.Do(row.Dosage), ss1, ss2, ss3, ss4);
                        }
                        sw.WriteLine();

                   }
                    catch (Exception)
                    {
                        sw.WriteLine("!!! Error while writing out applications. Most likely cause is that database is not consistent.");
                    }

                    // The results table is tab-separated, one line per run and substance, with
                    // columns in the order of the dtCumDist row fields.
                    sw.WriteLine("**** Results");
                    sw.WriteLine("* \"Error\" in the comment column may denote a run with failing hydrology");
                    sw.WriteLine("* For details see Chapter 5.4 of FROGS final report.");
                    sw.WriteLine("RUNID\tAUID\tAU\tSID\tSoil\tArea (ha)\tRotation\tSUBID\tSubstance\t80th percentile\tYear\tComment");
                    foreach (DataRow dr in dtCumDist.Rows)
                    {
                        sw.Write(dr["RUNID"]);
                        sw.Write("\t");
                        sw.Write(dr["AUID"]);
                        sw.Write("\t");
                        sw.Write(dr["AU_name"]);
                        sw.Write("\t");
                        sw.Write(dr["SID"]);
                        sw.Write("\t");
                        sw.Write(dr["S_name"]);
                        sw.Write("\t");
                        sw.Write(dr["Area (ha)"]);
                        sw.Write("\t");
                        sw.Write(dr["Rotation"]);
                        sw.Write("\t");
                        sw.Write(dr["SUBID"]);
                        sw.Write("\t");
                        sw.Write(dr["SUB_Code"]);
                        sw.Write("\t");
                        sw.Write(dr["80th"]);
                        sw.Write("\t");
                        sw.Write(dr["year"]);
                        sw.Write("\t");
                        sw.Write(dr["comment"]);
                        sw.WriteLine();
                    }

                }

                // now handle areal distributions: one (as curve) per substance (as runs are independent of substance)
                 foreach (FGWS_DataSet.tblSubstanceRow subRow in subRows) 
                {

                    // Each substance gets its own curve, because the runs themselves do not depend
                    // on the substance.
                    DataTable dtCumuls = new DataTable();
                    dtCumuls.Columns.Add("RUNID", typeof(int));
                    dtCumuls.Columns.Add("80th", typeof(float));
                    dtCumuls.Columns.Add("Area (ha)", typeof(float));
                    dtCumuls.Columns.Add("CumArea (ha)", typeof(float));
                    dtCumuls.Columns.Add("CumArea normalized", typeof(float));

                    foreach (DataRow row in dtCumDist.Rows) 
                    {
                        // Only successful runs of this substance are used; "Comment" finds the
                        // "comment" column because DataTable column lookup ignores case when the
                        // name is unique.
                        if (row["Comment"] == DBNull.Value
                                && (int) row["SUBID"] == subRow.SUBID)
                        {
                            // The value was written with en-GB formatting by Extract80thPercentile
                            // and is read back as such.
                            float f1 = FConv.ParseUK((row["80th"].ToString()));
                            dtCumuls.Rows.Add(row["RUNID"], f1, 
                                            row["Area (ha)"]);
                        }
                    }

                    // Sorting by value ascending makes the cumulative area a distribution over the
                    // leaching values. Example: 0.1 (10 ha), 0.5 (30 ha) and 2.0 (60 ha) give
                    // cumulative areas of 10, 40 and 100 and normalized values of 0.1, 0.4 and 1.
                    DataRow[] dx = dtCumuls.Select("", "80th ASC");
                    // With no successful run for a substance, dx is empty and this index throws,
                    // which ends the evaluation in the outer catch.
                    dx[0]["CumArea (ha)"] = dx[0]["Area (ha)"];
                    for (int i = 1; i < dx.Length; i++)
                    {
                        dx[i]["CumArea (ha)"] = (float)dx[i - 1]["CumArea (ha)"] + (float)dx[i]["Area (ha)"];
                    }
                    float cumAreaMax = (float)dx[dx.Length - 1]["CumArea (ha)"];
                    for (int i = 0; i < dx.Length - 1; i++) 
                    {
                        dx[i]["CumArea normalized"] = (float)dx[i]["CumArea (ha)"] / cumAreaMax;
                    }
                    // The last point is set to exactly 1 rather than divided, so the curve always
                    // ends at 1.
                    dx[dx.Length - 1]["CumArea normalized"] = 1f;

                    // One tab-separated file per substance, named after its code, in UTF-16.
                    using (StreamWriter sw = new StreamWriter(
                                                Path.Combine(_tbOutputDirectory.Text, 
                                                    "FROGS Cumulative Areal distribution - " 
                                                    + subRow.Code + ".txt"), false, Encoding.Unicode))
                    {
                        sw.WriteLine("RUNID\t80th percentile\tCumulative Area (ha)\tCumulative Area normalized");
                        foreach (DataRow dr in dx)
                        {
                            sw.Write(dr["RUNID"]);
                            sw.Write("\t");
                            sw.Write(dr["80th"]);
                            sw.Write("\t");
                            sw.Write(dr["CumArea (ha)"]);
                            sw.Write("\t");
                            sw.Write(dr["CumArea normalized"]);
                            sw.WriteLine();

                        }
                    }


                    // now plot
                    List<float> lx = new List<float>();
                    // The plot has the normalized cumulative area on one axis and the sorted
                    // values on the other; the Plotter returns the single value added to the
                    // summary below.
                    List<float> ly = new List<float>();
                    foreach (DataRow dr in dx)
                    {
                        lx.Add((float)dr["CumArea normalized"]);
                        ly.Add((float)dr["80th"]);
                    }

                    string szPngFile = Path.Combine(
                                        _tbOutputDirectory.Text, 
                                        "FROGS Cumulative Areal distribution - " + subRow.Code + ".png");
                    double dOverallPecGw = Plotter.plot_cumulative_areal_dist(szPngFile, subRow.Code, ly, lx);
                    // Opened in append mode, so the value follows the tables already written to
                    // the summary.
                    using (StreamWriter sw = new StreamWriter(Path.Combine(_tbOutputDirectory.Text, "FROGS Summary.txt"), true, Encoding.Unicode))
                    {
                        sw.WriteLine();
                        sw.WriteLine("*** Overall 90th percentile PECgw\n");
                        sw.WriteLine("{0} µg/L\t{1} ({2})",
                            dOverallPecGw.ToString("e", CultureInfo.GetCultureInfo("en-GB")),                             
                            subRow.DisplayName, subRow.Code);
                        
                    }
                }
                // Opens the summary file with the program associated with .txt files.
                Process.Start(Path.Combine(_tbOutputDirectory.Text, "FROGS Summary.txt"));

            }
            catch (Exception exc)
            {
                // Only the exception message is shown; the finally block closes the catalogue
                // reader and restores the cursor.
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (sr != null) sr.Close();
                Cursor.Current = Cursors.Default;
            }

            

        }

        /// <summary>
        /// Reads the leaching ratio from the sum text: after skipping the warm-up rows, consecutive
        /// years are grouped into blocks of nCropsInRotation. Each block gives 100 × ΣAmaLea /
        /// ΣLeaTgt, or 0 if the water sum is ≤ 1e-8. The block values are sorted, and the ones at
        /// the 1-based ranks in NthRotEvaluate are averaged. It returns that average as en-GB text
        /// plus the chosen years joined with "/", or null after logging any error.
        /// </summary>
        private string[] Extract80thPercentile(string sSumFile, string SubCode, int nCropsInRotation)
        {

            try
            {

                // ---------------------------------------------------
                // get 80th percentile of total water leaving the root
                // as fraction of commpound leaving the root
                // ---------------------------------------------------

                int nRepeat = GlobalAppSettings.getInt("NRepeatRot");

                // if the warmup period was extended from e.g. five (default) to ten using the*prl-rotation, 
                // indexes must be changed
                int nWarmup = GlobalAppSettings.getInt("WarmUpYears");
                // TimStart's year and the warm-up length set the year labels of the blocks.
                int WarmupStartYear = GlobalAppSettings.getDateTime("TimStart").Year;
                // get the 1-based ranks for which calculation will be done
                int[] Excel_YearIndexes = GlobalAppSettings.getIntArray("NthRotEvaluate");
                // The sum files use "." as decimal separator, which en-GB parsing and formatting
                // match.
                CultureInfo ci = CultureInfo.GetCultureInfo("en-GB");

                // Both tables are found by the fixed first-line text of their section; the mass
                // balance section names the compound by its code.
                string sWater = GetSumFileTable(sSumFile, "* Annual water balance of the target layer");
                string sAppl = GetSumFileTable(sSumFile, string.Format("* Annual mass balance (kg.ha-1) of compound {0} in the target layer", SubCode));

                // Both columns skip the warm-up rows, so element 0 of each list is the first year
                // after the warm-up.
                List<double> l_AmaLea = GetSumFileDoubleColumn(sAppl, "AmaLea", nWarmup);
                List<double> l_LeaTgt = GetSumFileDoubleColumn(sWater, "LeaTgt", nWarmup);

                List<double> lValues = new List<double>();
                List<int> lYears = new List<int>();

                int cnt = 0;
                double tmp1 = 0, tmp2 = 0;
                // NthYear starts nCropsInRotation years before the end of the warm-up, so after
                // one block of increments it names the block's first year when the table has one
                // row per year from TimStart. Example: TimStart 1990, warm-up 6 and two crops:
                // start 1994, and the first block (1996 and 1997) is labelled 1996.
                int tmp3 = 0, NthYear = WarmupStartYear + nWarmup - nCropsInRotation;
                // Only nRepeat × nCropsInRotation rows are used; more rows in the table are
                // ignored, and fewer make the list indexing throw, which returns null.
                for (cnt = 0; cnt < nRepeat * nCropsInRotation; cnt++)
                {
                    tmp1 += l_AmaLea[cnt];
                    tmp2 += l_LeaTgt[cnt];
                    tmp3++;
                    NthYear++;
                    
                    if (tmp3 == nCropsInRotation)
                    {
                        tmp3 = 0;
                        if (tmp2 > 1e-8)
                            lValues.Add(100 * tmp1 / tmp2);
                        else
                            lValues.Add(0);
                        lYears.Add(NthYear);

                        tmp1 = 0;
                        tmp2 = 0;
                    }
                }

                double[] v = lValues.ToArray();
                int[] y = lYears.ToArray();
                // Sorts the years together with their values, so each rank keeps its year.
                Array.Sort(v, y);
                double d = 0;
                string s_yrs = "";
                for (int i = 0; i < Excel_YearIndexes.Length; i++)
                {                    
                    // Example: ranks {16, 17} average the 16th and 17th smallest block values, and
                    // the year text becomes, say, "2010/2025". A rank larger than the number of
                    // blocks throws and yields null.
                    d += v[Excel_YearIndexes[i] - 1] / Excel_YearIndexes.Length;
                    s_yrs += y[Excel_YearIndexes[i] - 1] + "/";
                }
                // Drops the trailing "/" left by the loop.
                s_yrs = s_yrs.Remove(s_yrs.Length - 1);

                return new string[] { Convert.ToString(d, ci), s_yrs };
                
            }
            catch (Exception exc)
            {
                log("Error Extract80thPercentile: " + exc.Message);
                return null;
            }

        }

        /// <summary>
        /// Returns the lines after a section's heading and the line that follows it, up to the
        /// first empty line or the end of the text. Returns an empty string when no line starts
        /// with the pattern.
        /// </summary>
        private string GetSumFileTable(string sSumFile, string TableFirstLinePattern)
        {
            string sReturn = "";
            StringReader sr = new StringReader(sSumFile);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.StartsWith(TableFirstLinePattern))
                {
                    sr.ReadLine(); // skip "Table_begin"
                    StringBuilder sb = new StringBuilder();
                    // The table ends at the first empty line, and also at the end of the text,
                    // where ReadLine returns null.
                    while (!string.IsNullOrEmpty(line = sr.ReadLine()))
                    {
                        sb.AppendLine(line);
                    }
                    sReturn = sb.ToString();
                    break;
                }
            }
            return sReturn;
        }

        /// <summary>
        /// Takes one numeric column from a table text: the first line is the header, the next
        /// nSkipTopRows lines are skipped, and every remaining line is split on spaces and parsed
        /// with en-GB rules.
        /// </summary>
        private List<double> GetSumFileDoubleColumn(string sTable, string colheader, int nSkipTopRows)
        {
            List<double> lDouble = new List<double>();
            StringReader sr = new StringReader(sTable);
            string s_header_line = sr.ReadLine();
            int col_ind = StringHelper.GetColIndexWhitespaceDelimField(s_header_line, colheader);
            col_ind--; // otherwise l_AmaLea will have "AmaLea" as first element, because ColIndex refers to line which begin with an empty string which is a column
            for (int i = 0; i < nSkipTopRows; i++)
            {
                sr.ReadLine(); // skip all the years of warm-up
            }
            CultureInfo ci = CultureInfo.GetCultureInfo("en-GB");
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                // Empty tokens are removed, so column positions count only non-blank fields,
                // whatever the spacing.
                string[] tok = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                lDouble.Add(double.Parse(tok[col_ind], ci));
            }
            return lDouble;
        }

        /// <summary>
        /// Takes a value from the compound's "in the FOCUS" mass balance table read from a stream.
        /// It collects ConLeaFoc for the years EvalStartYear..EvalEndYear, sorts them, and returns
        /// the value and year at index 16. Errors, including a missing section, are logged and null
        /// is returned.
        /// </summary>
        private string[] Extract80thPercentile(StreamReader sr, string SubCode, int EvalStartYear, int EvalEndYear)
        {
            try
            {
                // decimal symbol is "."
                if (sr == null)
                    throw new Exception("*.sum file is null");
                CultureInfo ci = CultureInfo.GetCultureInfo("en-GB");

                int iYearRange = EvalEndYear - EvalStartYear + 1;

                // The arrays are sized to the year range; slots not filled stay 0 (year 0) and
                // sort to the front.
                int[] YA = new int[iYearRange];
                double[] HA = new double[iYearRange];
                string s1 = string.Format("* Annual mass balance (kg.ha-1) of compound {0} in the FOCUS", SubCode);

                bool bPatternNotFound = true;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith(s1))
                    {
                        bPatternNotFound = false;
                        sr.ReadLine();
                        line = sr.ReadLine();
                        // not allowed to move somewhere else:
                        // now GetColIndex works on line with empty string on index
                        // 0, while it originallt worked on the header-line.
                        int ic = StringHelper.GetColIndexWhitespaceDelimField(line, "ConLeaFoc");
                        ic--;
                        int cntr = 0;
                        // Each data row starts with a four-digit year; rows outside the range are
                        // skipped, and reading stops after the end year or at an empty line.
                        while ((line = sr.ReadLine()) != string.Empty)
                        {
                            int iYear = short.Parse(line.Substring(0, 4));
                            if (iYear >= EvalStartYear && iYear <= EvalEndYear)
                            {
                                YA[cntr] = iYear;
                                string[] tok2 = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                HA[cntr] = Double.Parse(tok2[ic], ci);
                                cntr++;
                                if (iYear == EvalEndYear)
                                {
                                    break; // while-loop
                                }

                            }
                        }
                        break; // while-loop
                    }
                }

                if (bPatternNotFound)
                {
                    throw new Exception("Pattern not found in *.sum file");
                }

                // ascending order: the 17th element from the front is taken
                Array.Sort(HA, YA);

                // Index 16 needs at least 17 slots, so a year range shorter than 17 throws and
                // returns null.
                return new string[] { Convert.ToString(HA[16], ci) , YA[16].ToString() };

            }
            catch (Exception exc)
            {
                log("Error Extract80thPercentile: " + exc.Message);
                return null;
            }

        }

        /// <summary>
        /// Used to get all children and childrens-children of the given substance.
        /// </summary>
        /// <param name="subParent"></param>
        /// <returns>Returns a MetabolismStruct whose alSubs is an ArrayList of tblSubstanceRows</returns>
        private MetabolismStruct GetMetabolism(FGWS_DataSet.tblSubstanceRow subParent)
        {
            // Walks the metabolism links depth-first from the parent with an explicit stack;
            // helperTable records substances already listed. Each substance is added to the list
            // and the compound tables once, but every parent→metabolite link gets its own
            // transformation line. Example with A→B (0.5), A→C (0.3) and B→C (1.0): the list is A,
            // B, C and the lines are "0.5 A -> B", "0.3 A -> C" and "1.0 B -> C". A substance that
            // is already listed is not pushed again, so a cyclic link does not loop forever.
            string sCommentTable = "* Compounds\n* " + subParent.Code
                                    + "\t=\t" + subParent.SubstanceName + " \n";

            string sCompoundTable = "table compounds\n"
                               + subParent.Code + "\n";

            string sTransformationTable = "table FraPrtDau (mol.mol-1)\n";

            Hashtable helperTable = new Hashtable();
            helperTable[subParent.SUBID] = subParent.SUBID;
            ArrayList subList = new ArrayList();
            subList.Add(subParent);
            Stack subSt = new Stack();
            subSt.Push(subParent.SUBID);
            int SUBID = 0;
            while (subSt.Count != 0)
            {
                SUBID = (int)subSt.Pop();
                FGWS_DataSet.tblSubstanceRow parentRow = _ds.tblSubstance.FindBySUBID(SUBID);
                // Typed tables return their own row type from Select, which the "as" cast needs.
                FGWS_DataSet.tblMetabolismRow[] metaboRows = _ds.tblMetabolism.Select("ParentID = " + SUBID)
                                                                as FGWS_DataSet.tblMetabolismRow[];
                foreach (FGWS_DataSet.tblMetabolismRow row in metaboRows) 
                {
                    int MetaboliteID = row.MetaboliteID;
                    FGWS_DataSet.tblSubstanceRow metaboRow = _ds.tblSubstance.FindBySUBID(MetaboliteID);
                    if (!helperTable.ContainsKey(MetaboliteID))
                    {
                        helperTable[metaboRow.SUBID] = metaboRow.SUBID;                        
                        subList.Add(metaboRow);
                        subSt.Push(metaboRow.SUBID);
                        sCommentTable += "* " + metaboRow.Code + "\t=\t" + metaboRow.SubstanceName + " \n";
                        sCompoundTable += metaboRow.Code + "\n";
                    }
                    // The link line is written even when the metabolite is already listed, which
                    // is how a metabolite with two parents gets both formation fractions.
                    sTransformationTable += FConv.Do(row.FormationFraction) + "  "
                                                + parentRow.Code + " -> "
                                                + metaboRow.Code + "\n";

                }
            }

            sCompoundTable += "end_table\n";
            sTransformationTable += "end_table\n";

            // All four fields of the struct are assigned before it is returned, which C# requires
            // for a struct declared without initialization.
            MetabolismStruct ms;
            ms.alSubs = subList;
            ms.sCommentTable = sCommentTable;
            ms.sCompoundTable = sCompoundTable;
            ms.sTransformationTable = sTransformationTable;
            return ms;
        }

        /// <summary>
        /// Selects main crop value 6 and builds the crop calendar of AU 1, ignoring the result; the
        /// button is hidden in the designer.
        /// </summary>
        private void TEST_BUTTON_Click(object sender, EventArgs e)
        {
            _cbMainCrop.SelectedValue = 6;
            DataTable dtCropEvent = _ta_tblCropEvent.GetData();
            GetCropCalendar(1, dtCropEvent/* in a viable format*/);
        }

        /// <summary>
        /// Changing the main crop narrows the scheme list to that crop; the ListChanged handler
        /// from MainFrm_Load then sets the combo's selection again.
        /// </summary>
        private void _cbMainCrop_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_ApplicationScheme_Filter(false);
        }

        /// <summary>
        /// Draws a light-grey connector from under the main-crop box down and across to the middle
        /// of the application-scheme box's left edge. With the designer positions: main crop Left
        /// 19, Width 188 and Bottom 229 give x = 28 and y = 233; scheme Left 92 and Top 251 with
        /// Height 50 give the end point (88, 276).
        /// </summary>
        private void MainFrm_Paint(object sender, PaintEventArgs e)
        {
            int tbLeft = this._gbMainCrop.Left;
            int tbBottom = this._gbMainCrop.Bottom;
            tbLeft = (int) (tbLeft + (this._gbMainCrop.Width * 0.05));
            tbBottom = tbBottom + 4;

            int sbLeft = this._gbApplicationScheme.Left;
            int sbTop = this._gbApplicationScheme.Top + (int)(this._gbApplicationScheme.Height * 0.5);
            sbLeft = sbLeft - 4;

            // The pen is created on every paint and disposed after the two lines are drawn.
            Graphics g = e.Graphics;
            Pen p1 = new Pen(Color.LightGray);
            g.DrawLine(p1, tbLeft, tbBottom, tbLeft, sbTop);
            g.DrawLine(p1, tbLeft, sbTop, sbLeft, sbTop);
            p1.Dispose();
        }

        /// <summary>
        /// Opens the settings dialog modally; values changed there are read again through
        /// GlobalAppSettings on the next generation or evaluation.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigFrm frm = new ConfigFrm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the splash-screen form as a modal About dialog.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SplashScreenFrm frm = new SplashScreenFrm();
            frm.ShowDialog();
        }
        

    }
}
