namespace FGWS
{
    partial class BBCHDefalultFrm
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
            this._dgCrops = new System.Windows.Forms.DataGridView();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgCrops)).BeginInit();
            this.SuspendLayout();
            // 
            // _dgCrops
            // 
            this._dgCrops.AllowUserToAddRows = false;
            this._dgCrops.AllowUserToDeleteRows = false;
            this._dgCrops.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dgCrops.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dgCrops.Location = new System.Drawing.Point(12, 12);
            this._dgCrops.Name = "_dgCrops";
            this._dgCrops.Size = new System.Drawing.Size(760, 250);
            this._dgCrops.TabIndex = 0;
            // 
            // _btOk
            // 
            this._btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btOk.Location = new System.Drawing.Point(616, 272);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(75, 23);
            this._btOk.TabIndex = 1;
            this._btOk.Text = "&Save";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.Location = new System.Drawing.Point(697, 272);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 2;
            this._btCancel.Text = "&Cancel";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // BBCHDefalultFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 307);
            this.Controls.Add(this._dgCrops);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btCancel);
            this.MinimizeBox = false;
            this.Name = "BBCHDefalultFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Default values for BBCH app. timing";
            ((System.ComponentModel.ISupportInitialize)(this._dgCrops)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView _dgCrops;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;
    }
}
