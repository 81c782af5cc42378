namespace OTProgramTool
{
    partial class FormLumiDIMConfig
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
            this.grpLuminaire = new System.Windows.Forms.GroupBox();
            this.lblGTIN = new System.Windows.Forms.Label();
            this.tboxGTIN = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.tboxID = new System.Windows.Forms.TextBox();
            this.lblAdditional = new System.Windows.Forms.Label();
            this.tboxAdditional = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.tboxColor = new System.Windows.Forms.TextBox();
            this.lblDistType = new System.Windows.Forms.Label();
            this.cbboxDistType = new System.Windows.Forms.ComboBox();
            this.lblDateManufacture = new System.Windows.Forms.Label();
            this.lblWeek = new System.Windows.Forms.Label();
            this.cbboxWeek = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.cbboxYear = new System.Windows.Forms.ComboBox();
            this.lblInputPower = new System.Windows.Forms.Label();
            this.tboxInputPower = new System.Windows.Forms.TextBox();
            this.lblMinDimPower = new System.Windows.Forms.Label();
            this.tboxMinDimPower = new System.Windows.Forms.TextBox();
            this.lblMinVoltage = new System.Windows.Forms.Label();
            this.tboxMinVoltage = new System.Windows.Forms.TextBox();
            this.lblMaxVoltage = new System.Windows.Forms.Label();
            this.tboxMaxVoltage = new System.Windows.Forms.TextBox();
            this.lblLightOutput = new System.Windows.Forms.Label();
            this.tboxLightOutput = new System.Windows.Forms.TextBox();
            this.lblColorTemp = new System.Windows.Forms.Label();
            this.tboxColorTemp = new System.Windows.Forms.TextBox();
            this.lblColorIndex = new System.Windows.Forms.Label();
            this.tboxColorIndex = new System.Windows.Forms.TextBox();
            this.reset_default = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.grpLuminaire.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLuminaire
            // 
            this.grpLuminaire.Controls.Add(this.lblGTIN);
            this.grpLuminaire.Controls.Add(this.tboxGTIN);
            this.grpLuminaire.Controls.Add(this.lblID);
            this.grpLuminaire.Controls.Add(this.tboxID);
            this.grpLuminaire.Controls.Add(this.lblAdditional);
            this.grpLuminaire.Controls.Add(this.tboxAdditional);
            this.grpLuminaire.Controls.Add(this.lblColor);
            this.grpLuminaire.Controls.Add(this.tboxColor);
            this.grpLuminaire.Controls.Add(this.lblDistType);
            this.grpLuminaire.Controls.Add(this.cbboxDistType);
            this.grpLuminaire.Controls.Add(this.lblDateManufacture);
            this.grpLuminaire.Controls.Add(this.lblWeek);
            this.grpLuminaire.Controls.Add(this.cbboxWeek);
            this.grpLuminaire.Controls.Add(this.lblYear);
            this.grpLuminaire.Controls.Add(this.cbboxYear);
            this.grpLuminaire.Controls.Add(this.lblInputPower);
            this.grpLuminaire.Controls.Add(this.tboxInputPower);
            this.grpLuminaire.Controls.Add(this.lblMinDimPower);
            this.grpLuminaire.Controls.Add(this.tboxMinDimPower);
            this.grpLuminaire.Controls.Add(this.lblMinVoltage);
            this.grpLuminaire.Controls.Add(this.tboxMinVoltage);
            this.grpLuminaire.Controls.Add(this.lblMaxVoltage);
            this.grpLuminaire.Controls.Add(this.tboxMaxVoltage);
            this.grpLuminaire.Controls.Add(this.lblLightOutput);
            this.grpLuminaire.Controls.Add(this.tboxLightOutput);
            this.grpLuminaire.Controls.Add(this.lblColorTemp);
            this.grpLuminaire.Controls.Add(this.tboxColorTemp);
            this.grpLuminaire.Controls.Add(this.lblColorIndex);
            this.grpLuminaire.Controls.Add(this.tboxColorIndex);
            this.grpLuminaire.Location = new System.Drawing.Point(12, 12);
            this.grpLuminaire.Name = "grpLuminaire";
            this.grpLuminaire.Size = new System.Drawing.Size(620, 380);
            this.grpLuminaire.TabIndex = 0;
            this.grpLuminaire.TabStop = false;
            // 
            // lblGTIN
            // 
            this.lblGTIN.AutoSize = true;
            this.lblGTIN.Location = new System.Drawing.Point(10, 28);
            this.lblGTIN.Name = "lblGTIN";
            this.lblGTIN.TabIndex = 0;
            // 
            // tboxGTIN
            // 
            this.tboxGTIN.Location = new System.Drawing.Point(330, 25);
            this.tboxGTIN.Name = "tboxGTIN";
            this.tboxGTIN.Size = new System.Drawing.Size(150, 20);
            this.tboxGTIN.TabIndex = 1;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(10, 55);
            this.lblID.Name = "lblID";
            this.lblID.TabIndex = 2;
            // 
            // tboxID
            // 
            this.tboxID.Location = new System.Drawing.Point(330, 52);
            this.tboxID.Name = "tboxID";
            this.tboxID.Size = new System.Drawing.Size(150, 20);
            this.tboxID.TabIndex = 3;
            // 
            // lblAdditional
            // 
            this.lblAdditional.AutoSize = true;
            this.lblAdditional.Location = new System.Drawing.Point(10, 82);
            this.lblAdditional.Name = "lblAdditional";
            this.lblAdditional.TabIndex = 4;
            // 
            // tboxAdditional
            // 
            this.tboxAdditional.Location = new System.Drawing.Point(330, 79);
            this.tboxAdditional.MaxLength = 60;
            this.tboxAdditional.Name = "tboxAdditional";
            this.tboxAdditional.Size = new System.Drawing.Size(270, 20);
            this.tboxAdditional.TabIndex = 5;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(10, 109);
            this.lblColor.Name = "lblColor";
            this.lblColor.TabIndex = 6;
            // 
            // tboxColor
            // 
            this.tboxColor.Location = new System.Drawing.Point(330, 106);
            this.tboxColor.MaxLength = 24;
            this.tboxColor.Name = "tboxColor";
            this.tboxColor.Size = new System.Drawing.Size(270, 20);
            this.tboxColor.TabIndex = 7;
            // 
            // lblDistType
            // 
            this.lblDistType.AutoSize = true;
            this.lblDistType.Location = new System.Drawing.Point(10, 136);
            this.lblDistType.Name = "lblDistType";
            this.lblDistType.TabIndex = 8;
            // 
            // cbboxDistType
            // 
            this.cbboxDistType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxDistType.FormattingEnabled = true;
            this.cbboxDistType.Location = new System.Drawing.Point(330, 133);
            this.cbboxDistType.Name = "cbboxDistType";
            this.cbboxDistType.Size = new System.Drawing.Size(120, 21);
            this.cbboxDistType.TabIndex = 9;
            // 
            // lblDateManufacture
            // 
            this.lblDateManufacture.AutoSize = true;
            this.lblDateManufacture.Location = new System.Drawing.Point(10, 163);
            this.lblDateManufacture.Name = "lblDateManufacture";
            this.lblDateManufacture.TabIndex = 10;
            // 
            // lblWeek
            // 
            this.lblWeek.AutoSize = true;
            this.lblWeek.Location = new System.Drawing.Point(330, 163);
            this.lblWeek.Name = "lblWeek";
            this.lblWeek.TabIndex = 11;
            // 
            // cbboxWeek
            // 
            this.cbboxWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxWeek.FormattingEnabled = true;
            this.cbboxWeek.Location = new System.Drawing.Point(370, 160);
            this.cbboxWeek.Name = "cbboxWeek";
            this.cbboxWeek.Size = new System.Drawing.Size(90, 21);
            this.cbboxWeek.TabIndex = 12;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(470, 163);
            this.lblYear.Name = "lblYear";
            this.lblYear.TabIndex = 13;
            // 
            // cbboxYear
            // 
            this.cbboxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxYear.FormattingEnabled = true;
            this.cbboxYear.Location = new System.Drawing.Point(505, 160);
            this.cbboxYear.Name = "cbboxYear";
            this.cbboxYear.Size = new System.Drawing.Size(100, 21);
            this.cbboxYear.TabIndex = 14;
            // 
            // lblInputPower
            // 
            this.lblInputPower.AutoSize = true;
            this.lblInputPower.Location = new System.Drawing.Point(10, 190);
            this.lblInputPower.Name = "lblInputPower";
            this.lblInputPower.TabIndex = 15;
            // 
            // tboxInputPower
            // 
            this.tboxInputPower.Location = new System.Drawing.Point(330, 187);
            this.tboxInputPower.Name = "tboxInputPower";
            this.tboxInputPower.Size = new System.Drawing.Size(80, 20);
            this.tboxInputPower.TabIndex = 16;
            // 
            // lblMinDimPower
            // 
            this.lblMinDimPower.AutoSize = true;
            this.lblMinDimPower.Location = new System.Drawing.Point(10, 217);
            this.lblMinDimPower.Name = "lblMinDimPower";
            this.lblMinDimPower.TabIndex = 17;
            // 
            // tboxMinDimPower
            // 
            this.tboxMinDimPower.Location = new System.Drawing.Point(330, 214);
            this.tboxMinDimPower.Name = "tboxMinDimPower";
            this.tboxMinDimPower.Size = new System.Drawing.Size(80, 20);
            this.tboxMinDimPower.TabIndex = 18;
            // 
            // lblMinVoltage
            // 
            this.lblMinVoltage.AutoSize = true;
            this.lblMinVoltage.Location = new System.Drawing.Point(10, 244);
            this.lblMinVoltage.Name = "lblMinVoltage";
            this.lblMinVoltage.TabIndex = 19;
            // 
            // tboxMinVoltage
            // 
            this.tboxMinVoltage.Location = new System.Drawing.Point(330, 241);
            this.tboxMinVoltage.Name = "tboxMinVoltage";
            this.tboxMinVoltage.Size = new System.Drawing.Size(80, 20);
            this.tboxMinVoltage.TabIndex = 20;
            // 
            // lblMaxVoltage
            // 
            this.lblMaxVoltage.AutoSize = true;
            this.lblMaxVoltage.Location = new System.Drawing.Point(10, 271);
            this.lblMaxVoltage.Name = "lblMaxVoltage";
            this.lblMaxVoltage.TabIndex = 21;
            // 
            // tboxMaxVoltage
            // 
            this.tboxMaxVoltage.Location = new System.Drawing.Point(330, 268);
            this.tboxMaxVoltage.Name = "tboxMaxVoltage";
            this.tboxMaxVoltage.Size = new System.Drawing.Size(80, 20);
            this.tboxMaxVoltage.TabIndex = 22;
            // 
            // lblLightOutput
            // 
            this.lblLightOutput.AutoSize = true;
            this.lblLightOutput.Location = new System.Drawing.Point(10, 298);
            this.lblLightOutput.Name = "lblLightOutput";
            this.lblLightOutput.TabIndex = 23;
            // 
            // tboxLightOutput
            // 
            this.tboxLightOutput.Location = new System.Drawing.Point(330, 295);
            this.tboxLightOutput.Name = "tboxLightOutput";
            this.tboxLightOutput.Size = new System.Drawing.Size(80, 20);
            this.tboxLightOutput.TabIndex = 24;
            // 
            // lblColorTemp
            // 
            this.lblColorTemp.AutoSize = true;
            this.lblColorTemp.Location = new System.Drawing.Point(10, 325);
            this.lblColorTemp.Name = "lblColorTemp";
            this.lblColorTemp.TabIndex = 25;
            // 
            // tboxColorTemp
            // 
            this.tboxColorTemp.Location = new System.Drawing.Point(330, 322);
            this.tboxColorTemp.Name = "tboxColorTemp";
            this.tboxColorTemp.Size = new System.Drawing.Size(80, 20);
            this.tboxColorTemp.TabIndex = 26;
            // 
            // lblColorIndex
            // 
            this.lblColorIndex.AutoSize = true;
            this.lblColorIndex.Location = new System.Drawing.Point(10, 352);
            this.lblColorIndex.Name = "lblColorIndex";
            this.lblColorIndex.TabIndex = 27;
            // 
            // tboxColorIndex
            // 
            this.tboxColorIndex.Location = new System.Drawing.Point(330, 349);
            this.tboxColorIndex.Name = "tboxColorIndex";
            this.tboxColorIndex.Size = new System.Drawing.Size(80, 20);
            this.tboxColorIndex.TabIndex = 28;
            // 
            // reset_default
            // 
            this.reset_default.Click += new System.EventHandler(this.reset_default_Click);
            this.reset_default.Location = new System.Drawing.Point(12, 404);
            this.reset_default.Name = "reset_default";
            this.reset_default.Size = new System.Drawing.Size(150, 23);
            this.reset_default.TabIndex = 1;
            this.reset_default.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.Location = new System.Drawing.Point(438, 404);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(94, 23);
            this.Cancel.TabIndex = 2;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.Location = new System.Drawing.Point(538, 404);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 23);
            this.OK.TabIndex = 3;
            this.OK.UseVisualStyleBackColor = true;
            // 
            // FormLumiDIMConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 439);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.reset_default);
            this.Controls.Add(this.grpLuminaire);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLumiDIMConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpLuminaire.ResumeLayout(false);
            this.grpLuminaire.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpLuminaire;
        private System.Windows.Forms.Label lblGTIN;
        private System.Windows.Forms.TextBox tboxGTIN;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox tboxID;
        private System.Windows.Forms.Label lblAdditional;
        private System.Windows.Forms.TextBox tboxAdditional;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox tboxColor;
        private System.Windows.Forms.Label lblDistType;
        private System.Windows.Forms.ComboBox cbboxDistType;
        private System.Windows.Forms.Label lblDateManufacture;
        private System.Windows.Forms.Label lblWeek;
        private System.Windows.Forms.ComboBox cbboxWeek;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ComboBox cbboxYear;
        private System.Windows.Forms.Label lblInputPower;
        private System.Windows.Forms.TextBox tboxInputPower;
        private System.Windows.Forms.Label lblMinDimPower;
        private System.Windows.Forms.TextBox tboxMinDimPower;
        private System.Windows.Forms.Label lblMinVoltage;
        private System.Windows.Forms.TextBox tboxMinVoltage;
        private System.Windows.Forms.Label lblMaxVoltage;
        private System.Windows.Forms.TextBox tboxMaxVoltage;
        private System.Windows.Forms.Label lblLightOutput;
        private System.Windows.Forms.TextBox tboxLightOutput;
        private System.Windows.Forms.Label lblColorTemp;
        private System.Windows.Forms.TextBox tboxColorTemp;
        private System.Windows.Forms.Label lblColorIndex;
        private System.Windows.Forms.TextBox tboxColorIndex;
        private System.Windows.Forms.Button reset_default;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OK;
    }
}
