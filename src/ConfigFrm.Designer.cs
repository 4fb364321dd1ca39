namespace FGWS
{
    partial class ConfigFrm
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
            this.label1 = new System.Windows.Forms.Label();
            this._tbPathToMetFolder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._tbPearlFileTemplate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._tbPfoDirectory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._tbPathToPearlExe = new System.Windows.Forms.TextBox();
            this._cbCopyHydrology = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this._dtpTimStart = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this._tbWarmUpYears = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._tbNRepeatRot = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._tbNthRotEvaluate = new System.Windows.Forms.TextBox();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Meteo folder:";
            // 
            // _tbPathToMetFolder
            // 
            this._tbPathToMetFolder.Location = new System.Drawing.Point(140, 12);
            this._tbPathToMetFolder.Name = "_tbPathToMetFolder";
            this._tbPathToMetFolder.Size = new System.Drawing.Size(260, 20);
            this._tbPathToMetFolder.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Input file template:";
            // 
            // _tbPearlFileTemplate
            // 
            this._tbPearlFileTemplate.Location = new System.Drawing.Point(140, 38);
            this._tbPearlFileTemplate.Name = "_tbPearlFileTemplate";
            this._tbPearlFileTemplate.Size = new System.Drawing.Size(260, 20);
            this._tbPearlFileTemplate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Hydrology archives:";
            // 
            // _tbPfoDirectory
            // 
            this._tbPfoDirectory.Location = new System.Drawing.Point(140, 64);
            this._tbPfoDirectory.Name = "_tbPfoDirectory";
            this._tbPfoDirectory.Size = new System.Drawing.Size(260, 20);
            this._tbPfoDirectory.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Model executable:";
            // 
            // _tbPathToPearlExe
            // 
            this._tbPathToPearlExe.Location = new System.Drawing.Point(140, 90);
            this._tbPathToPearlExe.Name = "_tbPathToPearlExe";
            this._tbPathToPearlExe.Size = new System.Drawing.Size(260, 20);
            this._tbPathToPearlExe.TabIndex = 3;
            // 
            // _cbCopyHydrology
            // 
            this._cbCopyHydrology.AutoSize = true;
            this._cbCopyHydrology.Location = new System.Drawing.Point(12, 116);
            this._cbCopyHydrology.Name = "_cbCopyHydrology";
            this._cbCopyHydrology.Size = new System.Drawing.Size(260, 17);
            this._cbCopyHydrology.TabIndex = 4;
            this._cbCopyHydrology.Text = "Copy hydrology archives into the output folder";
            this._cbCopyHydrology.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 145);
            this.label5.Name = "label5";
            this.label5.Text = "Simulation start:";
            // 
            // _dtpTimStart
            // 
            this._dtpTimStart.CustomFormat = "yyyy-MM-dd";
            this._dtpTimStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpTimStart.Location = new System.Drawing.Point(140, 142);
            this._dtpTimStart.Name = "_dtpTimStart";
            this._dtpTimStart.Size = new System.Drawing.Size(100, 20);
            this._dtpTimStart.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 171);
            this.label6.Name = "label6";
            this.label6.Text = "Warm-up years:";
            // 
            // _tbWarmUpYears
            // 
            this._tbWarmUpYears.Location = new System.Drawing.Point(140, 168);
            this._tbWarmUpYears.Name = "_tbWarmUpYears";
            this._tbWarmUpYears.Size = new System.Drawing.Size(100, 20);
            this._tbWarmUpYears.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 197);
            this.label7.Name = "label7";
            this.label7.Text = "Rotation repeats:";
            // 
            // _tbNRepeatRot
            // 
            this._tbNRepeatRot.Location = new System.Drawing.Point(140, 194);
            this._tbNRepeatRot.Name = "_tbNRepeatRot";
            this._tbNRepeatRot.Size = new System.Drawing.Size(100, 20);
            this._tbNRepeatRot.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 223);
            this.label8.Name = "label8";
            this.label8.Text = "Evaluated rotations (;):";
            // 
            // _tbNthRotEvaluate
            // 
            this._tbNthRotEvaluate.Location = new System.Drawing.Point(140, 220);
            this._tbNthRotEvaluate.Name = "_tbNthRotEvaluate";
            this._tbNthRotEvaluate.Size = new System.Drawing.Size(100, 20);
            this._tbNthRotEvaluate.TabIndex = 8;
            // 
            // _btOk
            // 
            this._btOk.Location = new System.Drawing.Point(244, 254);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(75, 23);
            this._btOk.TabIndex = 9;
            this._btOk.Text = "&Save";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(325, 254);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 10;
            this._btCancel.Text = "&Cancel";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // ConfigFrm
            // 
            this.AcceptButton = this._btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.ClientSize = new System.Drawing.Size(412, 289);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._tbNthRotEvaluate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._tbNRepeatRot);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._tbWarmUpYears);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._dtpTimStart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._cbCopyHydrology);
            this.Controls.Add(this._tbPathToPearlExe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._tbPfoDirectory);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._tbPearlFileTemplate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._tbPathToMetFolder);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbPathToMetFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _tbPearlFileTemplate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _tbPfoDirectory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _tbPathToPearlExe;
        private System.Windows.Forms.CheckBox _cbCopyHydrology;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker _dtpTimStart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _tbWarmUpYears;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _tbNRepeatRot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _tbNthRotEvaluate;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;
    }
}
