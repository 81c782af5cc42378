namespace OTProgramTool
{
    partial class FormSettings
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
            this.groupBoxDefaultProfileFolder = new System.Windows.Forms.GroupBox();
            this.tboxDefaultProfileFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseProfileFolder = new System.Windows.Forms.Button();
            this.checkBoxLogging = new System.Windows.Forms.CheckBox();
            this.labelLoggingFolder = new System.Windows.Forms.Label();
            this.tboxLoggingFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseLoggingFolder = new System.Windows.Forms.Button();
            this.checkBoxStartBarcode = new System.Windows.Forms.CheckBox();
            this.checkBoxBarcodeInteruption = new System.Windows.Forms.CheckBox();
            this.checkBoxPOInterruption = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveProfileBarcode = new System.Windows.Forms.CheckBox();
            this.groupBoxDriverFilter = new System.Windows.Forms.GroupBox();
            this.checkBoxFilterCompact = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterLinear = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterOutdoor = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterDALI = new System.Windows.Forms.CheckBox();
            this.groupBoxCustomPart = new System.Windows.Forms.GroupBox();
            this.btnDefineCustomPart = new System.Windows.Forms.Button();
            this.checkBoxDisplayCustomPart = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxDefaultProfileFolder.SuspendLayout();
            this.groupBoxDriverFilter.SuspendLayout();
            this.groupBoxCustomPart.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDefaultProfileFolder
            // 
            this.groupBoxDefaultProfileFolder.Controls.Add(this.tboxDefaultProfileFolder);
            this.groupBoxDefaultProfileFolder.Controls.Add(this.btnBrowseProfileFolder);
            this.groupBoxDefaultProfileFolder.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDefaultProfileFolder.Name = "groupBoxDefaultProfileFolder";
            this.groupBoxDefaultProfileFolder.Size = new System.Drawing.Size(500, 55);
            this.groupBoxDefaultProfileFolder.TabIndex = 0;
            this.groupBoxDefaultProfileFolder.TabStop = false;
            this.groupBoxDefaultProfileFolder.Text = "Default Profile Folder (leave blank to use My Documents)";
            // 
            // tboxDefaultProfileFolder
            // 
            this.tboxDefaultProfileFolder.Location = new System.Drawing.Point(10, 22);
            this.tboxDefaultProfileFolder.Name = "tboxDefaultProfileFolder";
            this.tboxDefaultProfileFolder.Size = new System.Drawing.Size(390, 20);
            this.tboxDefaultProfileFolder.TabIndex = 0;
            // 
            // btnBrowseProfileFolder
            // 
            this.btnBrowseProfileFolder.Location = new System.Drawing.Point(410, 20);
            this.btnBrowseProfileFolder.Name = "btnBrowseProfileFolder";
            this.btnBrowseProfileFolder.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseProfileFolder.TabIndex = 1;
            this.btnBrowseProfileFolder.Text = "Browse..";
            this.btnBrowseProfileFolder.UseVisualStyleBackColor = true;
            this.btnBrowseProfileFolder.Click += new System.EventHandler(this.btnBrowseProfileFolder_Click);
            // 
            // checkBoxLogging
            // 
            this.checkBoxLogging.AutoSize = true;
            this.checkBoxLogging.Location = new System.Drawing.Point(12, 78);
            this.checkBoxLogging.Name = "checkBoxLogging";
            this.checkBoxLogging.Size = new System.Drawing.Size(380, 17);
            this.checkBoxLogging.TabIndex = 1;
            this.checkBoxLogging.Text = "Use Cloud Services for Certification (Recommendation is to Always Use)";
            this.checkBoxLogging.UseVisualStyleBackColor = true;
            // 
            // labelLoggingFolder
            // 
            this.labelLoggingFolder.AutoSize = true;
            this.labelLoggingFolder.Location = new System.Drawing.Point(12, 101);
            this.labelLoggingFolder.Name = "labelLoggingFolder";
            this.labelLoggingFolder.Size = new System.Drawing.Size(330, 13);
            this.labelLoggingFolder.TabIndex = 2;
            this.labelLoggingFolder.Text = "Select the directory to store Cloud-based warranty/certificat files:";
            // 
            // tboxLoggingFolder
            // 
            this.tboxLoggingFolder.Location = new System.Drawing.Point(22, 119);
            this.tboxLoggingFolder.Name = "tboxLoggingFolder";
            this.tboxLoggingFolder.Size = new System.Drawing.Size(390, 20);
            this.tboxLoggingFolder.TabIndex = 3;
            // 
            // btnBrowseLoggingFolder
            // 
            this.btnBrowseLoggingFolder.Location = new System.Drawing.Point(422, 117);
            this.btnBrowseLoggingFolder.Name = "btnBrowseLoggingFolder";
            this.btnBrowseLoggingFolder.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseLoggingFolder.TabIndex = 4;
            this.btnBrowseLoggingFolder.Text = "Browse..";
            this.btnBrowseLoggingFolder.UseVisualStyleBackColor = true;
            this.btnBrowseLoggingFolder.Click += new System.EventHandler(this.btnBrowseLoggingFolder_Click);
            // 
            // checkBoxStartBarcode
            // 
            this.checkBoxStartBarcode.AutoSize = true;
            this.checkBoxStartBarcode.Location = new System.Drawing.Point(12, 152);
            this.checkBoxStartBarcode.Name = "checkBoxStartBarcode";
            this.checkBoxStartBarcode.Size = new System.Drawing.Size(140, 17);
            this.checkBoxStartBarcode.TabIndex = 5;
            this.checkBoxStartBarcode.Text = "Start up barcode mode";
            this.checkBoxStartBarcode.UseVisualStyleBackColor = true;
            // 
            // checkBoxBarcodeInteruption
            // 
            this.checkBoxBarcodeInteruption.AutoSize = true;
            this.checkBoxBarcodeInteruption.Location = new System.Drawing.Point(12, 175);
            this.checkBoxBarcodeInteruption.Name = "checkBoxBarcodeInteruption";
            this.checkBoxBarcodeInteruption.Size = new System.Drawing.Size(130, 17);
            this.checkBoxBarcodeInteruption.TabIndex = 6;
            this.checkBoxBarcodeInteruption.Text = "Barcode interruption";
            this.checkBoxBarcodeInteruption.UseVisualStyleBackColor = true;
            // 
            // checkBoxPOInterruption
            // 
            this.checkBoxPOInterruption.AutoSize = true;
            this.checkBoxPOInterruption.Location = new System.Drawing.Point(12, 198);
            this.checkBoxPOInterruption.Name = "checkBoxPOInterruption";
            this.checkBoxPOInterruption.Size = new System.Drawing.Size(110, 17);
            this.checkBoxPOInterruption.TabIndex = 7;
            this.checkBoxPOInterruption.Text = "PO interruption";
            this.checkBoxPOInterruption.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveProfileBarcode
            // 
            this.checkBoxSaveProfileBarcode.AutoSize = true;
            this.checkBoxSaveProfileBarcode.Location = new System.Drawing.Point(12, 221);
            this.checkBoxSaveProfileBarcode.Name = "checkBoxSaveProfileBarcode";
            this.checkBoxSaveProfileBarcode.Size = new System.Drawing.Size(400, 17);
            this.checkBoxSaveProfileBarcode.TabIndex = 8;
            this.checkBoxSaveProfileBarcode.Text = "Save barcode copies in profile folder; file name is the value of barcode";
            this.checkBoxSaveProfileBarcode.UseVisualStyleBackColor = true;
            // 
            // groupBoxDriverFilter
            // 
            this.groupBoxDriverFilter.Controls.Add(this.checkBoxFilterCompact);
            this.groupBoxDriverFilter.Controls.Add(this.checkBoxFilterLinear);
            this.groupBoxDriverFilter.Controls.Add(this.checkBoxFilterOutdoor);
            this.groupBoxDriverFilter.Controls.Add(this.checkBoxFilterDALI);
            this.groupBoxDriverFilter.Location = new System.Drawing.Point(12, 247);
            this.groupBoxDriverFilter.Name = "groupBoxDriverFilter";
            this.groupBoxDriverFilter.Size = new System.Drawing.Size(500, 50);
            this.groupBoxDriverFilter.TabIndex = 9;
            this.groupBoxDriverFilter.TabStop = false;
            this.groupBoxDriverFilter.Text = "Driver Filter List";
            // 
            // checkBoxFilterCompact
            // 
            this.checkBoxFilterCompact.AutoSize = true;
            this.checkBoxFilterCompact.Location = new System.Drawing.Point(10, 22);
            this.checkBoxFilterCompact.Name = "checkBoxFilterCompact";
            this.checkBoxFilterCompact.Size = new System.Drawing.Size(70, 17);
            this.checkBoxFilterCompact.TabIndex = 0;
            this.checkBoxFilterCompact.Text = "Compact";
            this.checkBoxFilterCompact.UseVisualStyleBackColor = true;
            // 
            // checkBoxFilterLinear
            // 
            this.checkBoxFilterLinear.AutoSize = true;
            this.checkBoxFilterLinear.Location = new System.Drawing.Point(130, 22);
            this.checkBoxFilterLinear.Name = "checkBoxFilterLinear";
            this.checkBoxFilterLinear.Size = new System.Drawing.Size(60, 17);
            this.checkBoxFilterLinear.TabIndex = 1;
            this.checkBoxFilterLinear.Text = "Linear";
            this.checkBoxFilterLinear.UseVisualStyleBackColor = true;
            // 
            // checkBoxFilterOutdoor
            // 
            this.checkBoxFilterOutdoor.AutoSize = true;
            this.checkBoxFilterOutdoor.Location = new System.Drawing.Point(250, 22);
            this.checkBoxFilterOutdoor.Name = "checkBoxFilterOutdoor";
            this.checkBoxFilterOutdoor.Size = new System.Drawing.Size(80, 17);
            this.checkBoxFilterOutdoor.TabIndex = 2;
            this.checkBoxFilterOutdoor.Text = "OUTDOOR";
            this.checkBoxFilterOutdoor.UseVisualStyleBackColor = true;
            // 
            // checkBoxFilterDALI
            // 
            this.checkBoxFilterDALI.AutoSize = true;
            this.checkBoxFilterDALI.Location = new System.Drawing.Point(370, 22);
            this.checkBoxFilterDALI.Name = "checkBoxFilterDALI";
            this.checkBoxFilterDALI.Size = new System.Drawing.Size(50, 17);
            this.checkBoxFilterDALI.TabIndex = 3;
            this.checkBoxFilterDALI.Text = "DALI";
            this.checkBoxFilterDALI.UseVisualStyleBackColor = true;
            // 
            // groupBoxCustomPart
            // 
            this.groupBoxCustomPart.Controls.Add(this.btnDefineCustomPart);
            this.groupBoxCustomPart.Controls.Add(this.checkBoxDisplayCustomPart);
            this.groupBoxCustomPart.Location = new System.Drawing.Point(12, 305);
            this.groupBoxCustomPart.Name = "groupBoxCustomPart";
            this.groupBoxCustomPart.Size = new System.Drawing.Size(500, 80);
            this.groupBoxCustomPart.TabIndex = 10;
            this.groupBoxCustomPart.TabStop = false;
            this.groupBoxCustomPart.Text = "Custom Part Number List";
            // 
            // btnDefineCustomPart
            // 
            this.btnDefineCustomPart.Location = new System.Drawing.Point(10, 20);
            this.btnDefineCustomPart.Name = "btnDefineCustomPart";
            this.btnDefineCustomPart.Size = new System.Drawing.Size(220, 25);
            this.btnDefineCustomPart.TabIndex = 0;
            this.btnDefineCustomPart.Text = "Define Custom Part Number List...";
            this.btnDefineCustomPart.UseVisualStyleBackColor = true;
            this.btnDefineCustomPart.Click += new System.EventHandler(this.btnDefineCustomPart_Click);
            // 
            // checkBoxDisplayCustomPart
            // 
            this.checkBoxDisplayCustomPart.AutoSize = true;
            this.checkBoxDisplayCustomPart.Location = new System.Drawing.Point(10, 53);
            this.checkBoxDisplayCustomPart.Name = "checkBoxDisplayCustomPart";
            this.checkBoxDisplayCustomPart.Size = new System.Drawing.Size(270, 17);
            this.checkBoxDisplayCustomPart.TabIndex = 1;
            this.checkBoxDisplayCustomPart.Text = "Display Custom Part Number List in Main Window";
            this.checkBoxDisplayCustomPart.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(346, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(432, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 434);
            this.Controls.Add(this.groupBoxDefaultProfileFolder);
            this.Controls.Add(this.checkBoxLogging);
            this.Controls.Add(this.labelLoggingFolder);
            this.Controls.Add(this.tboxLoggingFolder);
            this.Controls.Add(this.btnBrowseLoggingFolder);
            this.Controls.Add(this.checkBoxStartBarcode);
            this.Controls.Add(this.checkBoxBarcodeInteruption);
            this.Controls.Add(this.checkBoxPOInterruption);
            this.Controls.Add(this.checkBoxSaveProfileBarcode);
            this.Controls.Add(this.groupBoxDriverFilter);
            this.Controls.Add(this.groupBoxCustomPart);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.groupBoxDefaultProfileFolder.ResumeLayout(false);
            this.groupBoxDefaultProfileFolder.PerformLayout();
            this.groupBoxDriverFilter.ResumeLayout(false);
            this.groupBoxDriverFilter.PerformLayout();
            this.groupBoxCustomPart.ResumeLayout(false);
            this.groupBoxCustomPart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxDefaultProfileFolder;
        private System.Windows.Forms.TextBox tboxDefaultProfileFolder;
        private System.Windows.Forms.Button btnBrowseProfileFolder;
        private System.Windows.Forms.CheckBox checkBoxLogging;
        private System.Windows.Forms.Label labelLoggingFolder;
        private System.Windows.Forms.TextBox tboxLoggingFolder;
        private System.Windows.Forms.Button btnBrowseLoggingFolder;
        private System.Windows.Forms.CheckBox checkBoxStartBarcode;
        private System.Windows.Forms.CheckBox checkBoxBarcodeInteruption;
        private System.Windows.Forms.CheckBox checkBoxPOInterruption;
        private System.Windows.Forms.CheckBox checkBoxSaveProfileBarcode;
        private System.Windows.Forms.GroupBox groupBoxDriverFilter;
        private System.Windows.Forms.CheckBox checkBoxFilterCompact;
        private System.Windows.Forms.CheckBox checkBoxFilterLinear;
        private System.Windows.Forms.CheckBox checkBoxFilterOutdoor;
        private System.Windows.Forms.CheckBox checkBoxFilterDALI;
        private System.Windows.Forms.GroupBox groupBoxCustomPart;
        private System.Windows.Forms.Button btnDefineCustomPart;
        private System.Windows.Forms.CheckBox checkBoxDisplayCustomPart;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
