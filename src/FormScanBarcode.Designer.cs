namespace OTProgramTool
{
    partial class FormScanBarcode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelBarcode = new System.Windows.Forms.Label();
            this.tboxScanBarcode = new System.Windows.Forms.TextBox();
            this.btnLoadProfile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBarcode
            // 
            this.labelBarcode.AutoSize = true;
            this.labelBarcode.Location = new System.Drawing.Point(12, 15);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(109, 13);
            this.labelBarcode.TabIndex = 0;
            this.labelBarcode.Text = "Enter barcode value";
            // 
            // tboxScanBarcode
            // 
            this.tboxScanBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tboxScanBarcode.Location = new System.Drawing.Point(15, 35);
            this.tboxScanBarcode.Name = "tboxScanBarcode";
            this.tboxScanBarcode.Size = new System.Drawing.Size(420, 26);
            this.tboxScanBarcode.TabIndex = 1;
            // 
            // btnLoadProfile
            // 
            this.btnLoadProfile.Location = new System.Drawing.Point(229, 75);
            this.btnLoadProfile.Name = "btnLoadProfile";
            this.btnLoadProfile.Size = new System.Drawing.Size(120, 28);
            this.btnLoadProfile.TabIndex = 2;
            this.btnLoadProfile.Text = "Load with profile";
            this.btnLoadProfile.UseVisualStyleBackColor = true;
            this.btnLoadProfile.Click += new System.EventHandler(this.btnLoadProfile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(355, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormScanBarcode
            // 
            this.AcceptButton = this.btnLoadProfile;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 115);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoadProfile);
            this.Controls.Add(this.tboxScanBarcode);
            this.Controls.Add(this.labelBarcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanBarcode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Barcode";
            this.Load += new System.EventHandler(this.FormScanBarcode_Load);
            this.Shown += new System.EventHandler(this.FormScanBarcode_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormScanBarcode_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.TextBox tboxScanBarcode;
        private System.Windows.Forms.Button btnLoadProfile;
        private System.Windows.Forms.Button btnCancel;
    }
}
