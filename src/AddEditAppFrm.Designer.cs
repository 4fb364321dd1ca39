namespace FGWS
{
    partial class AddEditAppFrm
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
            this._gbBBCH = new System.Windows.Forms.GroupBox();
            this._lbBBCHDefaultValues = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._tbRelativeDaysBBCH = new System.Windows.Forms.TextBox();
            this._cbFallSpring = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this._tbBBCH = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._gbRelative = new System.Windows.Forms.GroupBox();
            this._cbCropEvent = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._tbRelativeDays = new System.Windows.Forms.TextBox();
            this._gbAbsolute = new System.Windows.Forms.GroupBox();
            this._cbFirstYearApp = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this._tbApp_date = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lbUniqueCrops = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this._tbDosage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cbAppTimingType = new System.Windows.Forms.ComboBox();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._gbBBCH.SuspendLayout();
            this._gbRelative.SuspendLayout();
            this._gbAbsolute.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbBBCH
            // 
            this._gbBBCH.Controls.Add(this._lbBBCHDefaultValues);
            this._gbBBCH.Controls.Add(this.label10);
            this._gbBBCH.Controls.Add(this._tbRelativeDaysBBCH);
            this._gbBBCH.Controls.Add(this._cbFallSpring);
            this._gbBBCH.Controls.Add(this.label8);
            this._gbBBCH.Controls.Add(this._tbBBCH);
            this._gbBBCH.Controls.Add(this.label9);
            this._gbBBCH.Location = new System.Drawing.Point(12, 351);
            this._gbBBCH.Name = "_gbBBCH";
            this._gbBBCH.Size = new System.Drawing.Size(209, 148);
            this._gbBBCH.TabIndex = 34;
            this._gbBBCH.TabStop = false;
            this._gbBBCH.Text = "BBCH based";
            // 
            // _lbBBCHDefaultValues
            // 
            this._lbBBCHDefaultValues.AutoSize = true;
            this._lbBBCHDefaultValues.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lbBBCHDefaultValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbBBCHDefaultValues.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this._lbBBCHDefaultValues.Location = new System.Drawing.Point(46, 106);
            this._lbBBCHDefaultValues.Name = "_lbBBCHDefaultValues";
            this._lbBBCHDefaultValues.Size = new System.Drawing.Size(116, 26);
            this._lbBBCHDefaultValues.TabIndex = 23;
            this._lbBBCHDefaultValues.Text = "Change default values \r\nfor BBCH app. timing";
            this._lbBBCHDefaultValues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbBBCHDefaultValues.Click += new System.EventHandler(this._lbBBCHDefaultValues_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Relative days:";
            // 
            // _tbRelativeDaysBBCH
            // 
            this._tbRelativeDaysBBCH.Location = new System.Drawing.Point(88, 43);
            this._tbRelativeDaysBBCH.Name = "_tbRelativeDaysBBCH";
            this._tbRelativeDaysBBCH.Size = new System.Drawing.Size(61, 20);
            this._tbRelativeDaysBBCH.TabIndex = 21;
            // 
            // _cbFallSpring
            // 
            this._cbFallSpring.Enabled = false;
            this._cbFallSpring.FormattingEnabled = true;
            this._cbFallSpring.Items.AddRange(new object[] {
            "-",
            "fall",
            "spring"});
            this._cbFallSpring.Location = new System.Drawing.Point(88, 69);
            this._cbFallSpring.Name = "_cbFallSpring";
            this._cbFallSpring.Size = new System.Drawing.Size(103, 21);
            this._cbFallSpring.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "BBCH code:";
            // 
            // _tbBBCH
            // 
            this._tbBBCH.Location = new System.Drawing.Point(88, 13);
            this._tbBBCH.Name = "_tbBBCH";
            this._tbBBCH.Size = new System.Drawing.Size(61, 20);
            this._tbBBCH.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(13, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Fall/Spring:";
            // 
            // _gbRelative
            // 
            this._gbRelative.Controls.Add(this._cbCropEvent);
            this._gbRelative.Controls.Add(this.label6);
            this._gbRelative.Controls.Add(this.label7);
            this._gbRelative.Controls.Add(this._tbRelativeDays);
            this._gbRelative.Location = new System.Drawing.Point(12, 275);
            this._gbRelative.Name = "_gbRelative";
            this._gbRelative.Size = new System.Drawing.Size(209, 70);
            this._gbRelative.TabIndex = 33;
            this._gbRelative.TabStop = false;
            this._gbRelative.Text = "Relative";
            // 
            // _cbCropEvent
            // 
            this._cbCropEvent.FormattingEnabled = true;
            this._cbCropEvent.Items.AddRange(new object[] {
            "Emergence",
            "Harvest"});
            this._cbCropEvent.Location = new System.Drawing.Point(88, 15);
            this._cbCropEvent.Name = "_cbCropEvent";
            this._cbCropEvent.Size = new System.Drawing.Size(103, 21);
            this._cbCropEvent.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Event:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Relative days:";
            // 
            // _tbRelativeDays
            // 
            this._tbRelativeDays.Location = new System.Drawing.Point(88, 42);
            this._tbRelativeDays.Name = "_tbRelativeDays";
            this._tbRelativeDays.Size = new System.Drawing.Size(61, 20);
            this._tbRelativeDays.TabIndex = 5;
            // 
            // _gbAbsolute
            // 
            this._gbAbsolute.Controls.Add(this._cbFirstYearApp);
            this._gbAbsolute.Controls.Add(this.label5);
            this._gbAbsolute.Controls.Add(this._tbApp_date);
            this._gbAbsolute.Controls.Add(this.label4);
            this._gbAbsolute.Location = new System.Drawing.Point(12, 205);
            this._gbAbsolute.Name = "_gbAbsolute";
            this._gbAbsolute.Size = new System.Drawing.Size(209, 64);
            this._gbAbsolute.TabIndex = 32;
            this._gbAbsolute.TabStop = false;
            this._gbAbsolute.Text = "Absolute";
            // 
            // _cbFirstYearApp
            // 
            this._cbFirstYearApp.AutoSize = true;
            this._cbFirstYearApp.Location = new System.Drawing.Point(91, 44);
            this._cbFirstYearApp.Name = "_cbFirstYearApp";
            this._cbFirstYearApp.Size = new System.Drawing.Size(15, 14);
            this._cbFirstYearApp.TabIndex = 3;
            this._cbFirstYearApp.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Date (dd-MM):";
            // 
            // _tbApp_date
            // 
            this._tbApp_date.Location = new System.Drawing.Point(91, 15);
            this._tbApp_date.Name = "_tbApp_date";
            this._tbApp_date.Size = new System.Drawing.Size(61, 20);
            this._tbApp_date.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "First yr. app.?:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._lbUniqueCrops);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(209, 126);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Unique crops in rotations";
            // 
            // _lbUniqueCrops
            // 
            this._lbUniqueCrops.FormattingEnabled = true;
            this._lbUniqueCrops.Location = new System.Drawing.Point(6, 19);
            this._lbUniqueCrops.Name = "_lbUniqueCrops";
            this._lbUniqueCrops.Size = new System.Drawing.Size(197, 95);
            this._lbUniqueCrops.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Soil load (kg/ha):";
            // 
            // _tbDosage
            // 
            this._tbDosage.Location = new System.Drawing.Point(103, 152);
            this._tbDosage.Name = "_tbDosage";
            this._tbDosage.Size = new System.Drawing.Size(61, 20);
            this._tbDosage.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Type:";
            // 
            // _cbAppTimingType
            // 
            this._cbAppTimingType.FormattingEnabled = true;
            this._cbAppTimingType.Items.AddRange(new object[] {
            "absolute",
            "relative",
            "BBCH"});
            this._cbAppTimingType.Location = new System.Drawing.Point(103, 178);
            this._cbAppTimingType.Name = "_cbAppTimingType";
            this._cbAppTimingType.Size = new System.Drawing.Size(118, 21);
            this._cbAppTimingType.TabIndex = 28;
            this._cbAppTimingType.SelectedIndexChanged += new System.EventHandler(this._cbAppTimingType_SelectedIndexChanged);
            // 
            // _btOk
            // 
            this._btOk.Location = new System.Drawing.Point(43, 505);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(75, 23);
            this._btOk.TabIndex = 35;
            this._btOk.Text = "&Save";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(124, 505);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 36;
            this._btCancel.Text = "&Cancel";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // AddEditAppFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 540);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._gbBBCH);
            this.Controls.Add(this._gbRelative);
            this.Controls.Add(this._gbAbsolute);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._tbDosage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._cbAppTimingType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditAppFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Edit applications";
            this.Load += new System.EventHandler(this.AddEditAppFrm_Load);
            this._gbBBCH.ResumeLayout(false);
            this._gbBBCH.PerformLayout();
            this._gbRelative.ResumeLayout(false);
            this._gbRelative.PerformLayout();
            this._gbAbsolute.ResumeLayout(false);
            this._gbAbsolute.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbBBCH;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox _tbRelativeDaysBBCH;
        private System.Windows.Forms.ComboBox _cbFallSpring;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _tbBBCH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox _gbRelative;
        private System.Windows.Forms.ComboBox _cbCropEvent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _tbRelativeDays;
        private System.Windows.Forms.GroupBox _gbAbsolute;
        private System.Windows.Forms.CheckBox _cbFirstYearApp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _tbApp_date;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox _lbUniqueCrops;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _tbDosage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _cbAppTimingType;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Label _lbBBCHDefaultValues;
    }
}
