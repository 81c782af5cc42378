namespace OTProgramTool
{
    partial class Form_Printing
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
            this.grpPrintingOptions = new System.Windows.Forms.GroupBox();
            this.ckboxEnablePrint = new System.Windows.Forms.CheckBox();
            this.ckboxPrintFailLabel = new System.Windows.Forms.CheckBox();
            this.lblDefaultPrinter = new System.Windows.Forms.Label();
            this.cbboxPrinter = new System.Windows.Forms.ComboBox();
            this.lblCopies = new System.Windows.Forms.Label();
            this.tboxCopies = new System.Windows.Forms.TextBox();
            this.lblLabelWidth = new System.Windows.Forms.Label();
            this.cbboxLabelWidth = new System.Windows.Forms.ComboBox();
            this.lblLeftOffset = new System.Windows.Forms.Label();
            this.tboxLeftOffset = new System.Windows.Forms.TextBox();
            this.grpSampleLabel = new System.Windows.Forms.GroupBox();
            this.ckboxProfile = new System.Windows.Forms.CheckBox();
            this.ckboxOutput = new System.Windows.Forms.CheckBox();
            this.ckboxMinDimLevel = new System.Windows.Forms.CheckBox();
            this.ckboxDate = new System.Windows.Forms.CheckBox();
            this.ckboxCustomText = new System.Windows.Forms.CheckBox();
            this.ckboxCCT = new System.Windows.Forms.CheckBox();
            this.grpCustomZPL = new System.Windows.Forms.GroupBox();
            this.ckboxUseCustomZPL = new System.Windows.Forms.CheckBox();
            this.tboxCustomZPL = new System.Windows.Forms.TextBox();
            this.btnPrintTest = new System.Windows.Forms.Button();
            this.btnPrintCalibration = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.grpPrintingOptions.SuspendLayout();
            this.grpSampleLabel.SuspendLayout();
            this.grpCustomZPL.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPrintingOptions
            // 
            this.grpPrintingOptions.Controls.Add(this.ckboxEnablePrint);
            this.grpPrintingOptions.Controls.Add(this.ckboxPrintFailLabel);
            this.grpPrintingOptions.Controls.Add(this.lblDefaultPrinter);
            this.grpPrintingOptions.Controls.Add(this.cbboxPrinter);
            this.grpPrintingOptions.Controls.Add(this.lblCopies);
            this.grpPrintingOptions.Controls.Add(this.tboxCopies);
            this.grpPrintingOptions.Controls.Add(this.lblLabelWidth);
            this.grpPrintingOptions.Controls.Add(this.cbboxLabelWidth);
            this.grpPrintingOptions.Controls.Add(this.lblLeftOffset);
            this.grpPrintingOptions.Controls.Add(this.tboxLeftOffset);
            this.grpPrintingOptions.Location = new System.Drawing.Point(12, 12);
            this.grpPrintingOptions.Name = "grpPrintingOptions";
            this.grpPrintingOptions.Size = new System.Drawing.Size(380, 190);
            this.grpPrintingOptions.TabIndex = 0;
            this.grpPrintingOptions.TabStop = false;
            // 
            // ckboxEnablePrint
            // 
            this.ckboxEnablePrint.AutoSize = true;
            this.ckboxEnablePrint.Location = new System.Drawing.Point(10, 22);
            this.ckboxEnablePrint.Name = "ckboxEnablePrint";
            this.ckboxEnablePrint.TabIndex = 0;
            this.ckboxEnablePrint.UseVisualStyleBackColor = true;
            // 
            // ckboxPrintFailLabel
            // 
            this.ckboxPrintFailLabel.AutoSize = true;
            this.ckboxPrintFailLabel.Location = new System.Drawing.Point(10, 46);
            this.ckboxPrintFailLabel.Name = "ckboxPrintFailLabel";
            this.ckboxPrintFailLabel.TabIndex = 1;
            this.ckboxPrintFailLabel.UseVisualStyleBackColor = true;
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.AutoSize = true;
            this.lblDefaultPrinter.Location = new System.Drawing.Point(10, 77);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.TabIndex = 2;
            // 
            // cbboxPrinter
            // 
            this.cbboxPrinter.FormattingEnabled = true;
            this.cbboxPrinter.Location = new System.Drawing.Point(130, 74);
            this.cbboxPrinter.Name = "cbboxPrinter";
            this.cbboxPrinter.Size = new System.Drawing.Size(240, 21);
            this.cbboxPrinter.TabIndex = 3;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(10, 104);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.TabIndex = 4;
            // 
            // tboxCopies
            // 
            this.tboxCopies.Location = new System.Drawing.Point(130, 101);
            this.tboxCopies.Name = "tboxCopies";
            this.tboxCopies.Size = new System.Drawing.Size(50, 20);
            this.tboxCopies.TabIndex = 5;
            // 
            // lblLabelWidth
            // 
            this.lblLabelWidth.AutoSize = true;
            this.lblLabelWidth.Location = new System.Drawing.Point(10, 131);
            this.lblLabelWidth.Name = "lblLabelWidth";
            this.lblLabelWidth.TabIndex = 6;
            // 
            // cbboxLabelWidth
            // 
            this.cbboxLabelWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxLabelWidth.FormattingEnabled = true;
            this.cbboxLabelWidth.Location = new System.Drawing.Point(130, 128);
            this.cbboxLabelWidth.Name = "cbboxLabelWidth";
            this.cbboxLabelWidth.Size = new System.Drawing.Size(70, 21);
            this.cbboxLabelWidth.TabIndex = 7;
            // 
            // lblLeftOffset
            // 
            this.lblLeftOffset.AutoSize = true;
            this.lblLeftOffset.Location = new System.Drawing.Point(10, 158);
            this.lblLeftOffset.Name = "lblLeftOffset";
            this.lblLeftOffset.TabIndex = 8;
            // 
            // tboxLeftOffset
            // 
            this.tboxLeftOffset.Location = new System.Drawing.Point(130, 155);
            this.tboxLeftOffset.Name = "tboxLeftOffset";
            this.tboxLeftOffset.Size = new System.Drawing.Size(50, 20);
            this.tboxLeftOffset.TabIndex = 9;
            // 
            // grpSampleLabel
            // 
            this.grpSampleLabel.Controls.Add(this.ckboxProfile);
            this.grpSampleLabel.Controls.Add(this.ckboxOutput);
            this.grpSampleLabel.Controls.Add(this.ckboxMinDimLevel);
            this.grpSampleLabel.Controls.Add(this.ckboxDate);
            this.grpSampleLabel.Controls.Add(this.ckboxCustomText);
            this.grpSampleLabel.Controls.Add(this.ckboxCCT);
            this.grpSampleLabel.Location = new System.Drawing.Point(402, 12);
            this.grpSampleLabel.Name = "grpSampleLabel";
            this.grpSampleLabel.Size = new System.Drawing.Size(220, 190);
            this.grpSampleLabel.TabIndex = 1;
            this.grpSampleLabel.TabStop = false;
            // 
            // ckboxProfile
            // 
            this.ckboxProfile.AutoSize = true;
            this.ckboxProfile.Location = new System.Drawing.Point(10, 22);
            this.ckboxProfile.Name = "ckboxProfile";
            this.ckboxProfile.TabIndex = 0;
            this.ckboxProfile.UseVisualStyleBackColor = true;
            // 
            // ckboxOutput
            // 
            this.ckboxOutput.AutoSize = true;
            this.ckboxOutput.Location = new System.Drawing.Point(10, 46);
            this.ckboxOutput.Name = "ckboxOutput";
            this.ckboxOutput.TabIndex = 1;
            this.ckboxOutput.UseVisualStyleBackColor = true;
            // 
            // ckboxMinDimLevel
            // 
            this.ckboxMinDimLevel.AutoSize = true;
            this.ckboxMinDimLevel.Location = new System.Drawing.Point(10, 70);
            this.ckboxMinDimLevel.Name = "ckboxMinDimLevel";
            this.ckboxMinDimLevel.TabIndex = 2;
            this.ckboxMinDimLevel.UseVisualStyleBackColor = true;
            // 
            // ckboxDate
            // 
            this.ckboxDate.AutoSize = true;
            this.ckboxDate.Location = new System.Drawing.Point(10, 94);
            this.ckboxDate.Name = "ckboxDate";
            this.ckboxDate.TabIndex = 3;
            this.ckboxDate.UseVisualStyleBackColor = true;
            // 
            // ckboxCustomText
            // 
            this.ckboxCustomText.AutoSize = true;
            this.ckboxCustomText.Location = new System.Drawing.Point(10, 118);
            this.ckboxCustomText.Name = "ckboxCustomText";
            this.ckboxCustomText.TabIndex = 4;
            this.ckboxCustomText.UseVisualStyleBackColor = true;
            // 
            // ckboxCCT
            // 
            this.ckboxCCT.AutoSize = true;
            this.ckboxCCT.Location = new System.Drawing.Point(10, 142);
            this.ckboxCCT.Name = "ckboxCCT";
            this.ckboxCCT.TabIndex = 5;
            this.ckboxCCT.UseVisualStyleBackColor = true;
            // 
            // grpCustomZPL
            // 
            this.grpCustomZPL.Controls.Add(this.ckboxUseCustomZPL);
            this.grpCustomZPL.Controls.Add(this.tboxCustomZPL);
            this.grpCustomZPL.Location = new System.Drawing.Point(12, 208);
            this.grpCustomZPL.Name = "grpCustomZPL";
            this.grpCustomZPL.Size = new System.Drawing.Size(610, 160);
            this.grpCustomZPL.TabIndex = 2;
            this.grpCustomZPL.TabStop = false;
            // 
            // ckboxUseCustomZPL
            // 
            this.ckboxUseCustomZPL.AutoSize = true;
            this.ckboxUseCustomZPL.Location = new System.Drawing.Point(10, 20);
            this.ckboxUseCustomZPL.Name = "ckboxUseCustomZPL";
            this.ckboxUseCustomZPL.TabIndex = 0;
            this.ckboxUseCustomZPL.UseVisualStyleBackColor = true;
            // 
            // tboxCustomZPL
            // 
            this.tboxCustomZPL.AcceptsReturn = true;
            this.tboxCustomZPL.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.tboxCustomZPL.Location = new System.Drawing.Point(10, 44);
            this.tboxCustomZPL.Multiline = true;
            this.tboxCustomZPL.Name = "tboxCustomZPL";
            this.tboxCustomZPL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tboxCustomZPL.Size = new System.Drawing.Size(590, 106);
            this.tboxCustomZPL.TabIndex = 1;
            // 
            // btnPrintTest
            // 
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            this.btnPrintTest.Location = new System.Drawing.Point(12, 380);
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.Size = new System.Drawing.Size(150, 23);
            this.btnPrintTest.TabIndex = 3;
            this.btnPrintTest.UseVisualStyleBackColor = true;
            // 
            // btnPrintCalibration
            // 
            this.btnPrintCalibration.Click += new System.EventHandler(this.btnPrintCalibration_Click);
            this.btnPrintCalibration.Location = new System.Drawing.Point(168, 380);
            this.btnPrintCalibration.Name = "btnPrintCalibration";
            this.btnPrintCalibration.Size = new System.Drawing.Size(150, 23);
            this.btnPrintCalibration.TabIndex = 4;
            this.btnPrintCalibration.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.Location = new System.Drawing.Point(428, 380);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(94, 23);
            this.Cancel.TabIndex = 5;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.Location = new System.Drawing.Point(528, 380);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 23);
            this.OK.TabIndex = 6;
            this.OK.UseVisualStyleBackColor = true;
            // 
            // Form_Printing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 415);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.btnPrintCalibration);
            this.Controls.Add(this.btnPrintTest);
            this.Controls.Add(this.grpCustomZPL);
            this.Controls.Add(this.grpSampleLabel);
            this.Controls.Add(this.grpPrintingOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Printing";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Printing_FormClosing);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpPrintingOptions.ResumeLayout(false);
            this.grpPrintingOptions.PerformLayout();
            this.grpSampleLabel.ResumeLayout(false);
            this.grpSampleLabel.PerformLayout();
            this.grpCustomZPL.ResumeLayout(false);
            this.grpCustomZPL.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpPrintingOptions;
        private System.Windows.Forms.CheckBox ckboxEnablePrint;
        private System.Windows.Forms.CheckBox ckboxPrintFailLabel;
        private System.Windows.Forms.Label lblDefaultPrinter;
        private System.Windows.Forms.ComboBox cbboxPrinter;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.TextBox tboxCopies;
        private System.Windows.Forms.Label lblLabelWidth;
        private System.Windows.Forms.ComboBox cbboxLabelWidth;
        private System.Windows.Forms.Label lblLeftOffset;
        private System.Windows.Forms.TextBox tboxLeftOffset;
        private System.Windows.Forms.GroupBox grpSampleLabel;
        private System.Windows.Forms.CheckBox ckboxProfile;
        private System.Windows.Forms.CheckBox ckboxOutput;
        private System.Windows.Forms.CheckBox ckboxMinDimLevel;
        private System.Windows.Forms.CheckBox ckboxDate;
        private System.Windows.Forms.CheckBox ckboxCustomText;
        private System.Windows.Forms.CheckBox ckboxCCT;
        private System.Windows.Forms.GroupBox grpCustomZPL;
        private System.Windows.Forms.CheckBox ckboxUseCustomZPL;
        private System.Windows.Forms.TextBox tboxCustomZPL;
        private System.Windows.Forms.Button btnPrintTest;
        private System.Windows.Forms.Button btnPrintCalibration;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OK;
    }
}
