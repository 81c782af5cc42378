namespace OTProgramTool
{
    partial class FormDashboardSettings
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
            this.checkBoxEnableCloud = new System.Windows.Forms.CheckBox();
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.tboxToken = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.labelCompanyID = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxEnableCloud
            // 
            this.checkBoxEnableCloud.AutoSize = true;
            this.checkBoxEnableCloud.Location = new System.Drawing.Point(12, 12);
            this.checkBoxEnableCloud.Name = "checkBoxEnableCloud";
            this.checkBoxEnableCloud.Size = new System.Drawing.Size(260, 17);
            this.checkBoxEnableCloud.TabIndex = 0;
            this.checkBoxEnableCloud.Text = "Cloud-Based Warranty & Certification Services";
            this.checkBoxEnableCloud.UseMnemonic = false;
            this.checkBoxEnableCloud.UseVisualStyleBackColor = true;
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.Location = new System.Drawing.Point(12, 42);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(105, 13);
            this.labelLicenseKey.TabIndex = 1;
            this.labelLicenseKey.Text = "Product License Key";
            // 
            // tboxToken
            // 
            this.tboxToken.Location = new System.Drawing.Point(12, 60);
            this.tboxToken.Name = "tboxToken";
            this.tboxToken.Size = new System.Drawing.Size(300, 20);
            this.tboxToken.TabIndex = 2;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(318, 58);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 23);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "Test and Log-In";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // labelCompanyID
            // 
            this.labelCompanyID.AutoSize = true;
            this.labelCompanyID.Location = new System.Drawing.Point(12, 90);
            this.labelCompanyID.Name = "labelCompanyID";
            this.labelCompanyID.Size = new System.Drawing.Size(13, 13);
            this.labelCompanyID.TabIndex = 4;
            this.labelCompanyID.Text = "0";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(262, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormDashboardSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 152);
            this.Controls.Add(this.checkBoxEnableCloud);
            this.Controls.Add(this.labelLicenseKey);
            this.Controls.Add(this.tboxToken);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.labelCompanyID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDashboardSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cloud Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxEnableCloud;
        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox tboxToken;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label labelCompanyID;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
