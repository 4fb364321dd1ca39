namespace FGWS
{
    partial class ApplicationFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._lbSchemes = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbScheme = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cbMainCrop = new System.Windows.Forms.ComboBox();
            this._btAddScheme = new System.Windows.Forms.Button();
            this._btRenameScheme = new System.Windows.Forms.Button();
            this._btDeleteScheme = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lvApps = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this._cbAppType = new System.Windows.Forms.ComboBox();
            this._btAddApp = new System.Windows.Forms.Button();
            this._btEditApp = new System.Windows.Forms.Button();
            this._btDeleteApp = new System.Windows.Forms.Button();
            this._btClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lbSchemes);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._tbScheme);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._cbMainCrop);
            this.groupBox1.Controls.Add(this._btAddScheme);
            this.groupBox1.Controls.Add(this._btRenameScheme);
            this.groupBox1.Controls.Add(this._btDeleteScheme);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 310);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application schemes";
            // 
            // _lbSchemes
            // 
            this._lbSchemes.FormattingEnabled = true;
            this._lbSchemes.Location = new System.Drawing.Point(6, 19);
            this._lbSchemes.Name = "_lbSchemes";
            this._lbSchemes.Size = new System.Drawing.Size(218, 199);
            this._lbSchemes.TabIndex = 0;
            this._lbSchemes.SelectedIndexChanged += new System.EventHandler(this._lbSchemes_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.Text = "Name:";
            // 
            // _tbScheme
            // 
            this._tbScheme.Location = new System.Drawing.Point(68, 226);
            this._tbScheme.Name = "_tbScheme";
            this._tbScheme.Size = new System.Drawing.Size(156, 20);
            this._tbScheme.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 255);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.Text = "Main crop:";
            // 
            // _cbMainCrop
            // 
            this._cbMainCrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbMainCrop.Location = new System.Drawing.Point(68, 252);
            this._cbMainCrop.Name = "_cbMainCrop";
            this._cbMainCrop.Size = new System.Drawing.Size(156, 21);
            this._cbMainCrop.TabIndex = 2;
            // 
            // _btAddScheme
            // 
            this._btAddScheme.Location = new System.Drawing.Point(6, 279);
            this._btAddScheme.Name = "_btAddScheme";
            this._btAddScheme.Size = new System.Drawing.Size(70, 23);
            this._btAddScheme.TabIndex = 3;
            this._btAddScheme.Text = "&Add";
            this._btAddScheme.UseVisualStyleBackColor = true;
            this._btAddScheme.Click += new System.EventHandler(this._btAddScheme_Click);
            // 
            // _btRenameScheme
            // 
            this._btRenameScheme.Location = new System.Drawing.Point(80, 279);
            this._btRenameScheme.Name = "_btRenameScheme";
            this._btRenameScheme.Size = new System.Drawing.Size(70, 23);
            this._btRenameScheme.TabIndex = 4;
            this._btRenameScheme.Text = "&Rename";
            this._btRenameScheme.UseVisualStyleBackColor = true;
            this._btRenameScheme.Click += new System.EventHandler(this._btRenameScheme_Click);
            // 
            // _btDeleteScheme
            // 
            this._btDeleteScheme.Location = new System.Drawing.Point(154, 279);
            this._btDeleteScheme.Name = "_btDeleteScheme";
            this._btDeleteScheme.Size = new System.Drawing.Size(70, 23);
            this._btDeleteScheme.TabIndex = 5;
            this._btDeleteScheme.Text = "&Delete";
            this._btDeleteScheme.UseVisualStyleBackColor = true;
            this._btDeleteScheme.Click += new System.EventHandler(this._btDeleteScheme_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lvApps);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._cbAppType);
            this.groupBox2.Controls.Add(this._btAddApp);
            this.groupBox2.Controls.Add(this._btEditApp);
            this.groupBox2.Controls.Add(this._btDeleteApp);
            this.groupBox2.Location = new System.Drawing.Point(248, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 310);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Applications of the scheme";
            // 
            // _lvApps
            // 
            this._lvApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._lvApps.FullRowSelect = true;
            this._lvApps.GridLines = true;
            this._lvApps.HideSelection = false;
            this._lvApps.Location = new System.Drawing.Point(6, 19);
            this._lvApps.MultiSelect = false;
            this._lvApps.Name = "_lvApps";
            this._lvApps.Size = new System.Drawing.Size(428, 254);
            this._lvApps.TabIndex = 0;
            this._lvApps.View = System.Windows.Forms.View.Details;
            this._lvApps.SelectedIndexChanged += new System.EventHandler(this._lvApps_SelectedIndexChanged);
            this._lvApps.DoubleClick += new System.EventHandler(this._btEditApp_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Crop";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Soil load (kg/ha)";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Timing";
            this.columnHeader4.Width = 145;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 284);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.Text = "Type:";
            // 
            // _cbAppType
            // 
            this._cbAppType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAppType.Location = new System.Drawing.Point(46, 280);
            this._cbAppType.Name = "_cbAppType";
            this._cbAppType.Size = new System.Drawing.Size(150, 21);
            this._cbAppType.TabIndex = 1;
            // 
            // _btAddApp
            // 
            this._btAddApp.Location = new System.Drawing.Point(212, 279);
            this._btAddApp.Name = "_btAddApp";
            this._btAddApp.Size = new System.Drawing.Size(70, 23);
            this._btAddApp.TabIndex = 2;
            this._btAddApp.Text = "Add";
            this._btAddApp.UseVisualStyleBackColor = true;
            this._btAddApp.Click += new System.EventHandler(this._btAddApp_Click);
            // 
            // _btEditApp
            // 
            this._btEditApp.Location = new System.Drawing.Point(288, 279);
            this._btEditApp.Name = "_btEditApp";
            this._btEditApp.Size = new System.Drawing.Size(70, 23);
            this._btEditApp.TabIndex = 3;
            this._btEditApp.Text = "&Edit";
            this._btEditApp.UseVisualStyleBackColor = true;
            this._btEditApp.Click += new System.EventHandler(this._btEditApp_Click);
            // 
            // _btDeleteApp
            // 
            this._btDeleteApp.Location = new System.Drawing.Point(364, 279);
            this._btDeleteApp.Name = "_btDeleteApp";
            this._btDeleteApp.Size = new System.Drawing.Size(70, 23);
            this._btDeleteApp.TabIndex = 4;
            this._btDeleteApp.Text = "Delete";
            this._btDeleteApp.UseVisualStyleBackColor = true;
            this._btDeleteApp.Click += new System.EventHandler(this._btDeleteApp_Click);
            // 
            // _btClose
            // 
            this._btClose.Location = new System.Drawing.Point(613, 332);
            this._btClose.Name = "_btClose";
            this._btClose.Size = new System.Drawing.Size(75, 23);
            this._btClose.TabIndex = 2;
            this._btClose.Text = "&Close";
            this._btClose.UseVisualStyleBackColor = true;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // ApplicationFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 367);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._btClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application schemes";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox _lbSchemes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbScheme;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _cbMainCrop;
        private System.Windows.Forms.Button _btAddScheme;
        private System.Windows.Forms.Button _btRenameScheme;
        private System.Windows.Forms.Button _btDeleteScheme;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView _lvApps;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _cbAppType;
        private System.Windows.Forms.Button _btAddApp;
        private System.Windows.Forms.Button _btEditApp;
        private System.Windows.Forms.Button _btDeleteApp;
        private System.Windows.Forms.Button _btClose;
    }
}
