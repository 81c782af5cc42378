namespace OTProgramTool
{
    partial class FormAbout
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelToolVersion = new System.Windows.Forms.Label();
            this.labelToolVersionValue = new System.Windows.Forms.Label();
            this.labelDriverVersion = new System.Windows.Forms.Label();
            this.labelDriverVersionValue = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelCopyrightValue = new System.Windows.Forms.Label();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.labelWebsiteValue = new System.Windows.Forms.Label();
            this.linkLabelLicense = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxNewVersion = new System.Windows.Forms.GroupBox();
            this.tboxNewVersion = new System.Windows.Forms.TextBox();
            this.groupBoxNewVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(260, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "OpenTherma Configuration Tool";
            // 
            // labelToolVersion
            // 
            this.labelToolVersion.AutoSize = true;
            this.labelToolVersion.Location = new System.Drawing.Point(14, 48);
            this.labelToolVersion.Name = "labelToolVersion";
            this.labelToolVersion.Size = new System.Drawing.Size(69, 13);
            this.labelToolVersion.TabIndex = 1;
            this.labelToolVersion.Text = "Tool Version:";
            // 
            // labelToolVersionValue
            // 
            this.labelToolVersionValue.AutoSize = true;
            this.labelToolVersionValue.Location = new System.Drawing.Point(120, 48);
            this.labelToolVersionValue.Name = "labelToolVersionValue";
            this.labelToolVersionValue.Size = new System.Drawing.Size(40, 13);
            this.labelToolVersionValue.TabIndex = 2;
            // 
            // labelDriverVersion
            // 
            this.labelDriverVersion.AutoSize = true;
            this.labelDriverVersion.Location = new System.Drawing.Point(14, 70);
            this.labelDriverVersion.Name = "labelDriverVersion";
            this.labelDriverVersion.Size = new System.Drawing.Size(76, 13);
            this.labelDriverVersion.TabIndex = 3;
            this.labelDriverVersion.Text = "Driver Version:";
            // 
            // labelDriverVersionValue
            // 
            this.labelDriverVersionValue.AutoSize = true;
            this.labelDriverVersionValue.Location = new System.Drawing.Point(120, 70);
            this.labelDriverVersionValue.Name = "labelDriverVersionValue";
            this.labelDriverVersionValue.Size = new System.Drawing.Size(40, 13);
            this.labelDriverVersionValue.TabIndex = 4;
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(14, 92);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(54, 13);
            this.labelCopyright.TabIndex = 5;
            this.labelCopyright.Text = "Copyright:";
            // 
            // labelCopyrightValue
            // 
            this.labelCopyrightValue.AutoSize = true;
            this.labelCopyrightValue.Location = new System.Drawing.Point(120, 92);
            this.labelCopyrightValue.Name = "labelCopyrightValue";
            this.labelCopyrightValue.Size = new System.Drawing.Size(100, 13);
            this.labelCopyrightValue.TabIndex = 6;
            this.labelCopyrightValue.Text = "the copyright notice";
            // 
            // labelWebsite
            // 
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.Location = new System.Drawing.Point(14, 114);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(49, 13);
            this.labelWebsite.TabIndex = 7;
            this.labelWebsite.Text = "Website:";
            // 
            // labelWebsiteValue
            // 
            this.labelWebsiteValue.AutoSize = true;
            this.labelWebsiteValue.Location = new System.Drawing.Point(120, 114);
            this.labelWebsiteValue.Name = "labelWebsiteValue";
            this.labelWebsiteValue.Size = new System.Drawing.Size(30, 13);
            this.labelWebsiteValue.TabIndex = 8;
            this.labelWebsiteValue.Text = "OTCT";
            // 
            // linkLabelLicense
            // 
            this.linkLabelLicense.AutoSize = true;
            this.linkLabelLicense.Location = new System.Drawing.Point(14, 140);
            this.linkLabelLicense.Name = "linkLabelLicense";
            this.linkLabelLicense.Size = new System.Drawing.Size(44, 13);
            this.linkLabelLicense.TabIndex = 9;
            this.linkLabelLicense.TabStop = true;
            this.linkLabelLicense.Text = "License";
            this.linkLabelLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLicense_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(292, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // groupBoxNewVersion
            // 
            this.groupBoxNewVersion.Controls.Add(this.tboxNewVersion);
            this.groupBoxNewVersion.Location = new System.Drawing.Point(12, 172);
            this.groupBoxNewVersion.Name = "groupBoxNewVersion";
            this.groupBoxNewVersion.Size = new System.Drawing.Size(360, 130);
            this.groupBoxNewVersion.TabIndex = 11;
            this.groupBoxNewVersion.TabStop = false;
            this.groupBoxNewVersion.Text = "New Version Information";
            // 
            // tboxNewVersion
            // 
            this.tboxNewVersion.Location = new System.Drawing.Point(8, 20);
            this.tboxNewVersion.Multiline = true;
            this.tboxNewVersion.Name = "tboxNewVersion";
            this.tboxNewVersion.ReadOnly = true;
            this.tboxNewVersion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxNewVersion.Size = new System.Drawing.Size(344, 100);
            this.tboxNewVersion.TabIndex = 0;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(384, 314);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelToolVersion);
            this.Controls.Add(this.labelToolVersionValue);
            this.Controls.Add(this.labelDriverVersion);
            this.Controls.Add(this.labelDriverVersionValue);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelCopyrightValue);
            this.Controls.Add(this.labelWebsite);
            this.Controls.Add(this.labelWebsiteValue);
            this.Controls.Add(this.linkLabelLicense);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxNewVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.groupBoxNewVersion.ResumeLayout(false);
            this.groupBoxNewVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelToolVersion;
        private System.Windows.Forms.Label labelToolVersionValue;
        private System.Windows.Forms.Label labelDriverVersion;
        private System.Windows.Forms.Label labelDriverVersionValue;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCopyrightValue;
        private System.Windows.Forms.Label labelWebsite;
        private System.Windows.Forms.Label labelWebsiteValue;
        private System.Windows.Forms.LinkLabel linkLabelLicense;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBoxNewVersion;
        private System.Windows.Forms.TextBox tboxNewVersion;
    }
}
