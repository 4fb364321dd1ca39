namespace FGWS
{
    partial class MainFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btOutputDirectory = new System.Windows.Forms.Button();
            this._tbOutputDirectory = new System.Windows.Forms.TextBox();
            this._gbMainCrop = new System.Windows.Forms.GroupBox();
            this._cbMainCrop = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._btSubstance = new System.Windows.Forms.Button();
            this._cbSubstance = new System.Windows.Forms.ComboBox();
            this._gbApplicationScheme = new System.Windows.Forms.GroupBox();
            this._btApplication_scheme = new System.Windows.Forms.Button();
            this._cbApplication_scheme = new System.Windows.Forms.ComboBox();
            this._btGenerate = new System.Windows.Forms.Button();
            this._btEvaluate = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TEST_BUTTON = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._bs_tblSubstance = new System.Windows.Forms.BindingSource(this.components);
            this._bs_tblApplicationScheme = new System.Windows.Forms.BindingSource(this.components);
            this._ds = new FGWS.FGWS_DataSet();
            this._ta_tblCrops = new FGWS.FGWS_DataSetTableAdapters.tblCropsTableAdapter();
            this._ta_tblSubstance = new FGWS.FGWS_DataSetTableAdapters.tblSubstanceTableAdapter();
            this._ta_tblApplicationScheme = new FGWS.FGWS_DataSetTableAdapters.tblApplicationSchemeTableAdapter();
            this._ta_tblApplications = new FGWS.FGWS_DataSetTableAdapters.tblApplicationsTableAdapter();
            this._ta_q_Unique_CID_rot_per_CID_main = new FGWS.FGWS_DataSetTableAdapters.q_Unique_CID_rot_per_CID_mainTableAdapter();
            this._ta_tblApp_type = new FGWS.FGWS_DataSetTableAdapters.tblApp_typeTableAdapter();
            this._ta_tblMetabolism = new FGWS.FGWS_DataSetTableAdapters.tblMetabolismTableAdapter();
            this._ta_tblCropEvent = new FGWS.FGWS_DataSetTableAdapters.tblCropEventTableAdapter();
            this._ta_qtblCrops_only_CID_main = new FGWS.FGWS_DataSetTableAdapters.qtblCrops_only_CID_mainTableAdapter();
            this._ta_tblAUSoilCropMeteoCombination = new FGWS.FGWS_DataSetTableAdapters.tblAUSoilCropMeteoCombinationTableAdapter();
            this._ta_tblIrrigation = new FGWS.FGWS_DataSetTableAdapters.tblIrrigationTableAdapter();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._tsProgressbar = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox1.SuspendLayout();
            this._gbMainCrop.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this._gbApplicationScheme.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bs_tblSubstance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bs_tblApplicationScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).BeginInit();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btOutputDirectory);
            this.groupBox1.Controls.Add(this._tbOutputDirectory);
            this.groupBox1.Location = new System.Drawing.Point(19, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(543, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output directory";
            // 
            // _btOutputDirectory
            // 
            this._btOutputDirectory.Image = ((System.Drawing.Image)(resources.GetObject("_btOutputDirectory.Image")));
            this._btOutputDirectory.Location = new System.Drawing.Point(506, 17);
            this._btOutputDirectory.Name = "_btOutputDirectory";
            this._btOutputDirectory.Size = new System.Drawing.Size(31, 24);
            this._btOutputDirectory.TabIndex = 1;
            this._toolTip.SetToolTip(this._btOutputDirectory, "Select output folder");
            this._btOutputDirectory.UseVisualStyleBackColor = true;
            this._btOutputDirectory.Click += new System.EventHandler(this._btOutputDirectory_Click);
            // 
            // _tbOutputDirectory
            // 
            this._tbOutputDirectory.Location = new System.Drawing.Point(6, 19);
            this._tbOutputDirectory.Name = "_tbOutputDirectory";
            this._tbOutputDirectory.Size = new System.Drawing.Size(494, 20);
            this._tbOutputDirectory.TabIndex = 0;
            // 
            // _gbMainCrop
            // 
            this._gbMainCrop.Controls.Add(this._cbMainCrop);
            this._gbMainCrop.Location = new System.Drawing.Point(19, 179);
            this._gbMainCrop.Name = "_gbMainCrop";
            this._gbMainCrop.Size = new System.Drawing.Size(188, 50);
            this._gbMainCrop.TabIndex = 1;
            this._gbMainCrop.TabStop = false;
            this._gbMainCrop.Text = "Main crop";
            // 
            // _cbMainCrop
            // 
            this._cbMainCrop.FormattingEnabled = true;
            this._cbMainCrop.Location = new System.Drawing.Point(6, 19);
            this._cbMainCrop.Name = "_cbMainCrop";
            this._cbMainCrop.Size = new System.Drawing.Size(169, 21);
            this._cbMainCrop.TabIndex = 0;
            this._cbMainCrop.SelectedIndexChanged += new System.EventHandler(this._cbMainCrop_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._btSubstance);
            this.groupBox3.Controls.Add(this._cbSubstance);
            this.groupBox3.Location = new System.Drawing.Point(19, 107);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(543, 50);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Substance";
            // 
            // _btSubstance
            // 
            this._btSubstance.Image = ((System.Drawing.Image)(resources.GetObject("_btSubstance.Image")));
            this._btSubstance.Location = new System.Drawing.Point(506, 17);
            this._btSubstance.Name = "_btSubstance";
            this._btSubstance.Size = new System.Drawing.Size(31, 24);
            this._btSubstance.TabIndex = 2;
            this._toolTip.SetToolTip(this._btSubstance, "Edit substances");
            this._btSubstance.UseVisualStyleBackColor = true;
            this._btSubstance.Click += new System.EventHandler(this._btSubstance_Click);
            // 
            // _cbSubstance
            // 
            this._cbSubstance.FormattingEnabled = true;
            this._cbSubstance.Location = new System.Drawing.Point(6, 19);
            this._cbSubstance.Name = "_cbSubstance";
            this._cbSubstance.Size = new System.Drawing.Size(494, 21);
            this._cbSubstance.TabIndex = 0;
            // 
            // _gbApplicationScheme
            // 
            this._gbApplicationScheme.Controls.Add(this._btApplication_scheme);
            this._gbApplicationScheme.Controls.Add(this._cbApplication_scheme);
            this._gbApplicationScheme.Location = new System.Drawing.Point(92, 251);
            this._gbApplicationScheme.Name = "_gbApplicationScheme";
            this._gbApplicationScheme.Size = new System.Drawing.Size(470, 50);
            this._gbApplicationScheme.TabIndex = 4;
            this._gbApplicationScheme.TabStop = false;
            this._gbApplicationScheme.Text = "Application scheme";
            this._gbApplicationScheme.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // _btApplication_scheme
            // 
            this._btApplication_scheme.Image = ((System.Drawing.Image)(resources.GetObject("_btApplication_scheme.Image")));
            this._btApplication_scheme.Location = new System.Drawing.Point(431, 17);
            this._btApplication_scheme.Name = "_btApplication_scheme";
            this._btApplication_scheme.Size = new System.Drawing.Size(31, 24);
            this._btApplication_scheme.TabIndex = 2;
            this._btApplication_scheme.Text = "...";
            this._toolTip.SetToolTip(this._btApplication_scheme, "Edit application schemes");
            this._btApplication_scheme.UseVisualStyleBackColor = true;
            this._btApplication_scheme.Click += new System.EventHandler(this._btApplication_scheme_Click);
            // 
            // _cbApplication_scheme
            // 
            this._cbApplication_scheme.FormattingEnabled = true;
            this._cbApplication_scheme.Location = new System.Drawing.Point(6, 19);
            this._cbApplication_scheme.Name = "_cbApplication_scheme";
            this._cbApplication_scheme.Size = new System.Drawing.Size(419, 21);
            this._cbApplication_scheme.TabIndex = 0;
            // 
            // _btGenerate
            // 
            this._btGenerate.Location = new System.Drawing.Point(400, 330);
            this._btGenerate.Name = "_btGenerate";
            this._btGenerate.Size = new System.Drawing.Size(75, 23);
            this._btGenerate.TabIndex = 0;
            this._btGenerate.Text = "&Generate";
            this._toolTip.SetToolTip(this._btGenerate, "Generate prl-files in output folder");
            this._btGenerate.UseVisualStyleBackColor = true;
            this._btGenerate.Click += new System.EventHandler(this._btGenerate_Click);
            // 
            // _btEvaluate
            // 
            this._btEvaluate.Location = new System.Drawing.Point(481, 330);
            this._btEvaluate.Name = "_btEvaluate";
            this._btEvaluate.Size = new System.Drawing.Size(75, 23);
            this._btEvaluate.TabIndex = 1;
            this._btEvaluate.Text = "&Evaluate";
            this._toolTip.SetToolTip(this._btEvaluate, "Evaluate a completed run in the output folder");
            this._btEvaluate.UseVisualStyleBackColor = true;
            this._btEvaluate.Click += new System.EventHandler(this._btEvaluate_Click);
            // 
            // TEST_BUTTON
            // 
            this.TEST_BUTTON.Location = new System.Drawing.Point(366, 330);
            this.TEST_BUTTON.Name = "TEST_BUTTON";
            this.TEST_BUTTON.Size = new System.Drawing.Size(28, 23);
            this.TEST_BUTTON.TabIndex = 7;
            this.TEST_BUTTON.Text = "T";
            this.TEST_BUTTON.UseVisualStyleBackColor = true;
            this.TEST_BUTTON.Visible = false;
            this.TEST_BUTTON.Click += new System.EventHandler(this.TEST_BUTTON_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(588, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // _ds
            // 
            this._ds.DataSetName = "FGWS_DataSet";
            this._ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _ta_tblCrops
            // 
            this._ta_tblCrops.ClearBeforeFill = true;
            // 
            // _ta_tblSubstance
            // 
            this._ta_tblSubstance.ClearBeforeFill = true;
            // 
            // _ta_tblApplicationScheme
            // 
            this._ta_tblApplicationScheme.ClearBeforeFill = true;
            // 
            // _ta_tblApplications
            // 
            this._ta_tblApplications.ClearBeforeFill = true;
            // 
            // _ta_q_Unique_CID_rot_per_CID_main
            // 
            this._ta_q_Unique_CID_rot_per_CID_main.ClearBeforeFill = true;
            // 
            // _ta_tblApp_type
            // 
            this._ta_tblApp_type.ClearBeforeFill = true;
            // 
            // _ta_tblMetabolism
            // 
            this._ta_tblMetabolism.ClearBeforeFill = true;
            // 
            // _ta_tblCropEvent
            // 
            this._ta_tblCropEvent.ClearBeforeFill = true;
            // 
            // _ta_qtblCrops_only_CID_main
            // 
            this._ta_qtblCrops_only_CID_main.ClearBeforeFill = true;
            // 
            // _ta_tblAUSoilCropMeteoCombination
            // 
            this._ta_tblAUSoilCropMeteoCombination.ClearBeforeFill = true;
            // 
            // _ta_tblIrrigation
            // 
            this._ta_tblIrrigation.ClearBeforeFill = true;
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsProgressbar,
            this._tsStatusLabel});
            this._statusStrip.Location = new System.Drawing.Point(0, 361);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.Size = new System.Drawing.Size(588, 22);
            this._statusStrip.SizingGrip = false;
            this._statusStrip.TabIndex = 9;
            this._statusStrip.Text = "statusStrip1";
            // 
            // _tsStatusLabel
            // 
            this._tsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this._tsStatusLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._tsStatusLabel.Name = "_tsStatusLabel";
            this._tsStatusLabel.Size = new System.Drawing.Size(147, 17);
            this._tsStatusLabel.Text = "-- to be filled at runtime --";
            this._tsStatusLabel.Visible = false;
            // 
            // _tsProgressbar
            // 
            this._tsProgressbar.Name = "_tsProgressbar";
            this._tsProgressbar.Size = new System.Drawing.Size(100, 16);
            this._tsProgressbar.Step = 1;
            this._tsProgressbar.Visible = false;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 383);
            this.Controls.Add(this._statusStrip);
            this.Controls.Add(this.TEST_BUTTON);
            this.Controls.Add(this._btEvaluate);
            this.Controls.Add(this._btGenerate);
            this.Controls.Add(this._gbApplicationScheme);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this._gbMainCrop);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "-- to be filled at MainFrm_Load-Event --";
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainFrm_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._gbMainCrop.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this._gbApplicationScheme.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bs_tblSubstance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bs_tblApplicationScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).EndInit();
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _btOutputDirectory;
        private System.Windows.Forms.TextBox _tbOutputDirectory;
        private System.Windows.Forms.GroupBox _gbMainCrop;
        private System.Windows.Forms.ComboBox _cbMainCrop;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button _btSubstance;
        private System.Windows.Forms.ComboBox _cbSubstance;
        private System.Windows.Forms.GroupBox _gbApplicationScheme;
        private System.Windows.Forms.Button _btApplication_scheme;
        private System.Windows.Forms.Button _btEvaluate;
        private System.Windows.Forms.Button _btGenerate;
        public FGWS_DataSet _ds;
        public FGWS.FGWS_DataSetTableAdapters.tblCropsTableAdapter _ta_tblCrops;
        public FGWS.FGWS_DataSetTableAdapters.tblSubstanceTableAdapter _ta_tblSubstance;
        public System.Windows.Forms.BindingSource _bs_tblSubstance;
        public FGWS.FGWS_DataSetTableAdapters.tblApplicationSchemeTableAdapter _ta_tblApplicationScheme;
        public System.Windows.Forms.BindingSource _bs_tblApplicationScheme;
        public FGWS.FGWS_DataSetTableAdapters.tblApplicationsTableAdapter _ta_tblApplications;
        public FGWS.FGWS_DataSetTableAdapters.q_Unique_CID_rot_per_CID_mainTableAdapter _ta_q_Unique_CID_rot_per_CID_main;
        public FGWS.FGWS_DataSetTableAdapters.tblApp_typeTableAdapter _ta_tblApp_type;
        private System.Windows.Forms.ToolTip _toolTip;
        public FGWS.FGWS_DataSetTableAdapters.tblMetabolismTableAdapter _ta_tblMetabolism;
        private System.Windows.Forms.Button TEST_BUTTON;
        private FGWS.FGWS_DataSetTableAdapters.tblCropEventTableAdapter _ta_tblCropEvent;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private FGWS.FGWS_DataSetTableAdapters.qtblCrops_only_CID_mainTableAdapter _ta_qtblCrops_only_CID_main;
        private FGWS.FGWS_DataSetTableAdapters.tblAUSoilCropMeteoCombinationTableAdapter _ta_tblAUSoilCropMeteoCombination;
        private FGWS.FGWS_DataSetTableAdapters.tblIrrigationTableAdapter _ta_tblIrrigation;
        public System.Windows.Forms.ComboBox _cbApplication_scheme;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _tsStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar _tsProgressbar;

        #endregion
    }
}
#endregion
