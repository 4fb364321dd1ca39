namespace FGWS
{
    partial class AddMetaboliteFrm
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
            this._cb_Metabolite = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._tb_Formfrac = new System.Windows.Forms.TextBox();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Metabolite:";
            // 
            // _cb_Metabolite
            // 
            this._cb_Metabolite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cb_Metabolite.FormattingEnabled = true;
            this._cb_Metabolite.Location = new System.Drawing.Point(123, 12);
            this._cb_Metabolite.Name = "_cb_Metabolite";
            this._cb_Metabolite.Size = new System.Drawing.Size(160, 21);
            this._cb_Metabolite.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Formation fraction (-):";
            // 
            // _tb_Formfrac
            // 
            this._tb_Formfrac.Location = new System.Drawing.Point(123, 39);
            this._tb_Formfrac.Name = "_tb_Formfrac";
            this._tb_Formfrac.Size = new System.Drawing.Size(61, 20);
            this._tb_Formfrac.TabIndex = 1;
            // 
            // _btOk
            // 
            this._btOk.Location = new System.Drawing.Point(127, 72);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(75, 23);
            this._btOk.TabIndex = 2;
            this._btOk.Text = "&OK";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _btCancel
            // 
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Location = new System.Drawing.Point(208, 72);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 3;
            this._btCancel.Text = "&Cancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // AddMetaboliteFrm
            // 
            this.AcceptButton = this._btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.ClientSize = new System.Drawing.Size(295, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._cb_Metabolite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._tb_Formfrac);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMetaboliteFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox _cb_Metabolite;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox _tb_Formfrac;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;
    }
}
