namespace FGWS
{
    partial class SplashScreenFrm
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
            this._lbName = new System.Windows.Forms.Label();
            this._lbVersion = new System.Windows.Forms.Label();
            this._btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lbName
            // 
            this._lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbName.Location = new System.Drawing.Point(12, 20);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(336, 50);
            this._lbName.TabIndex = 0;
            this._lbName.Text = "FROGS (French Refinement of Groundwater Scenarios)";
            this._lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbName.Click += new System.EventHandler(this.SplashScreenFrm_Click);
            // 
            // _lbVersion
            // 
            this._lbVersion.Location = new System.Drawing.Point(12, 75);
            this._lbVersion.Name = "_lbVersion";
            this._lbVersion.Size = new System.Drawing.Size(336, 20);
            this._lbVersion.TabIndex = 1;
            this._lbVersion.Text = "-- to be filled at runtime --";
            this._lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._lbVersion.Click += new System.EventHandler(this.SplashScreenFrm_Click);
            // 
            // _btOk
            // 
            this._btOk.Location = new System.Drawing.Point(143, 110);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(75, 23);
            this._btOk.TabIndex = 2;
            this._btOk.Text = "OK";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this.SplashScreenFrm_Click);
            // 
            // SplashScreenFrm
            // 
            this.AcceptButton = this._btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 145);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._lbVersion);
            this.Controls.Add(this._lbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreenFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Click += new System.EventHandler(this.SplashScreenFrm_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.Label _lbVersion;
        private System.Windows.Forms.Button _btOk;
    }
}
