namespace OTProgramTool
{
    partial class FormSensorDIMConfig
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
            this.grpOutputLevel = new System.Windows.Forms.GroupBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.tboxOnLevel = new System.Windows.Forms.TextBox();
            this.lblPercent1 = new System.Windows.Forms.Label();
            this.lblInactive = new System.Windows.Forms.Label();
            this.tboxOffLevel = new System.Windows.Forms.TextBox();
            this.lblPercent2 = new System.Windows.Forms.Label();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.ckboxReversePolarity = new System.Windows.Forms.CheckBox();
            this.ckboxOutputOff = new System.Windows.Forms.CheckBox();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.lblActiveFadeTime = new System.Windows.Forms.Label();
            this.tboxActiveFadeTime = new System.Windows.Forms.TextBox();
            this.lblSec1 = new System.Windows.Forms.Label();
            this.lblInactiveFadeTime = new System.Windows.Forms.Label();
            this.tboxInactiveFadeTime = new System.Windows.Forms.TextBox();
            this.lblSec2 = new System.Windows.Forms.Label();
            this.lblInactiveHoldTime = new System.Windows.Forms.Label();
            this.tboxInactiveHoldTime = new System.Windows.Forms.TextBox();
            this.lblSec3 = new System.Windows.Forms.Label();
            this.lblSwitchOffTime = new System.Windows.Forms.Label();
            this.tboxSwitchOffTime = new System.Windows.Forms.TextBox();
            this.reset_default = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.grpOutputLevel.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOutputLevel
            // 
            this.grpOutputLevel.Controls.Add(this.lblLevel);
            this.grpOutputLevel.Controls.Add(this.lblActive);
            this.grpOutputLevel.Controls.Add(this.tboxOnLevel);
            this.grpOutputLevel.Controls.Add(this.lblPercent1);
            this.grpOutputLevel.Controls.Add(this.lblInactive);
            this.grpOutputLevel.Controls.Add(this.tboxOffLevel);
            this.grpOutputLevel.Controls.Add(this.lblPercent2);
            this.grpOutputLevel.Location = new System.Drawing.Point(12, 12);
            this.grpOutputLevel.Name = "grpOutputLevel";
            this.grpOutputLevel.Size = new System.Drawing.Size(190, 90);
            this.grpOutputLevel.TabIndex = 0;
            this.grpOutputLevel.TabStop = false;
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(90, 16);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.TabIndex = 0;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(10, 38);
            this.lblActive.Name = "lblActive";
            this.lblActive.TabIndex = 1;
            // 
            // tboxOnLevel
            // 
            this.tboxOnLevel.Location = new System.Drawing.Point(90, 35);
            this.tboxOnLevel.Name = "tboxOnLevel";
            this.tboxOnLevel.Size = new System.Drawing.Size(50, 20);
            this.tboxOnLevel.TabIndex = 2;
            // 
            // lblPercent1
            // 
            this.lblPercent1.AutoSize = true;
            this.lblPercent1.Location = new System.Drawing.Point(144, 38);
            this.lblPercent1.Name = "lblPercent1";
            this.lblPercent1.TabIndex = 3;
            this.lblPercent1.Text = "%";
            // 
            // lblInactive
            // 
            this.lblInactive.AutoSize = true;
            this.lblInactive.Location = new System.Drawing.Point(10, 64);
            this.lblInactive.Name = "lblInactive";
            this.lblInactive.TabIndex = 4;
            // 
            // tboxOffLevel
            // 
            this.tboxOffLevel.Location = new System.Drawing.Point(90, 61);
            this.tboxOffLevel.Name = "tboxOffLevel";
            this.tboxOffLevel.Size = new System.Drawing.Size(50, 20);
            this.tboxOffLevel.TabIndex = 5;
            // 
            // lblPercent2
            // 
            this.lblPercent2.AutoSize = true;
            this.lblPercent2.Location = new System.Drawing.Point(144, 64);
            this.lblPercent2.Name = "lblPercent2";
            this.lblPercent2.TabIndex = 6;
            this.lblPercent2.Text = "%";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.ckboxReversePolarity);
            this.grpOptions.Controls.Add(this.ckboxOutputOff);
            this.grpOptions.Location = new System.Drawing.Point(212, 12);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(196, 90);
            this.grpOptions.TabIndex = 1;
            this.grpOptions.TabStop = false;
            // 
            // ckboxReversePolarity
            // 
            this.ckboxReversePolarity.AutoSize = true;
            this.ckboxReversePolarity.Location = new System.Drawing.Point(10, 26);
            this.ckboxReversePolarity.Name = "ckboxReversePolarity";
            this.ckboxReversePolarity.TabIndex = 0;
            this.ckboxReversePolarity.UseVisualStyleBackColor = true;
            // 
            // ckboxOutputOff
            // 
            this.ckboxOutputOff.CheckedChanged += new System.EventHandler(this.ckboxOutputOff_CheckedChanged);
            this.ckboxOutputOff.AutoSize = true;
            this.ckboxOutputOff.Location = new System.Drawing.Point(10, 56);
            this.ckboxOutputOff.Name = "ckboxOutputOff";
            this.ckboxOutputOff.TabIndex = 1;
            this.ckboxOutputOff.UseVisualStyleBackColor = true;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.lblActiveFadeTime);
            this.grpTime.Controls.Add(this.tboxActiveFadeTime);
            this.grpTime.Controls.Add(this.lblSec1);
            this.grpTime.Controls.Add(this.lblInactiveFadeTime);
            this.grpTime.Controls.Add(this.tboxInactiveFadeTime);
            this.grpTime.Controls.Add(this.lblSec2);
            this.grpTime.Controls.Add(this.lblInactiveHoldTime);
            this.grpTime.Controls.Add(this.tboxInactiveHoldTime);
            this.grpTime.Controls.Add(this.lblSec3);
            this.grpTime.Controls.Add(this.lblSwitchOffTime);
            this.grpTime.Controls.Add(this.tboxSwitchOffTime);
            this.grpTime.Location = new System.Drawing.Point(12, 108);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(396, 136);
            this.grpTime.TabIndex = 2;
            this.grpTime.TabStop = false;
            // 
            // lblActiveFadeTime
            // 
            this.lblActiveFadeTime.AutoSize = true;
            this.lblActiveFadeTime.Location = new System.Drawing.Point(10, 25);
            this.lblActiveFadeTime.Name = "lblActiveFadeTime";
            this.lblActiveFadeTime.TabIndex = 0;
            // 
            // tboxActiveFadeTime
            // 
            this.tboxActiveFadeTime.Location = new System.Drawing.Point(250, 22);
            this.tboxActiveFadeTime.Name = "tboxActiveFadeTime";
            this.tboxActiveFadeTime.Size = new System.Drawing.Size(60, 20);
            this.tboxActiveFadeTime.TabIndex = 1;
            // 
            // lblSec1
            // 
            this.lblSec1.AutoSize = true;
            this.lblSec1.Location = new System.Drawing.Point(314, 25);
            this.lblSec1.Name = "lblSec1";
            this.lblSec1.TabIndex = 2;
            this.lblSec1.Text = "s";
            // 
            // lblInactiveFadeTime
            // 
            this.lblInactiveFadeTime.AutoSize = true;
            this.lblInactiveFadeTime.Location = new System.Drawing.Point(10, 52);
            this.lblInactiveFadeTime.Name = "lblInactiveFadeTime";
            this.lblInactiveFadeTime.TabIndex = 3;
            // 
            // tboxInactiveFadeTime
            // 
            this.tboxInactiveFadeTime.Location = new System.Drawing.Point(250, 49);
            this.tboxInactiveFadeTime.Name = "tboxInactiveFadeTime";
            this.tboxInactiveFadeTime.Size = new System.Drawing.Size(60, 20);
            this.tboxInactiveFadeTime.TabIndex = 4;
            // 
            // lblSec2
            // 
            this.lblSec2.AutoSize = true;
            this.lblSec2.Location = new System.Drawing.Point(314, 52);
            this.lblSec2.Name = "lblSec2";
            this.lblSec2.TabIndex = 5;
            this.lblSec2.Text = "s";
            // 
            // lblInactiveHoldTime
            // 
            this.lblInactiveHoldTime.AutoSize = true;
            this.lblInactiveHoldTime.Location = new System.Drawing.Point(10, 79);
            this.lblInactiveHoldTime.Name = "lblInactiveHoldTime";
            this.lblInactiveHoldTime.TabIndex = 6;
            // 
            // tboxInactiveHoldTime
            // 
            this.tboxInactiveHoldTime.Location = new System.Drawing.Point(250, 76);
            this.tboxInactiveHoldTime.Name = "tboxInactiveHoldTime";
            this.tboxInactiveHoldTime.Size = new System.Drawing.Size(60, 20);
            this.tboxInactiveHoldTime.TabIndex = 7;
            // 
            // lblSec3
            // 
            this.lblSec3.AutoSize = true;
            this.lblSec3.Location = new System.Drawing.Point(314, 79);
            this.lblSec3.Name = "lblSec3";
            this.lblSec3.TabIndex = 8;
            this.lblSec3.Text = "s";
            // 
            // lblSwitchOffTime
            // 
            this.lblSwitchOffTime.AutoSize = true;
            this.lblSwitchOffTime.Location = new System.Drawing.Point(10, 106);
            this.lblSwitchOffTime.Name = "lblSwitchOffTime";
            this.lblSwitchOffTime.TabIndex = 9;
            // 
            // tboxSwitchOffTime
            // 
            this.tboxSwitchOffTime.Location = new System.Drawing.Point(250, 103);
            this.tboxSwitchOffTime.Name = "tboxSwitchOffTime";
            this.tboxSwitchOffTime.Size = new System.Drawing.Size(60, 20);
            this.tboxSwitchOffTime.TabIndex = 10;
            // 
            // reset_default
            // 
            this.reset_default.Click += new System.EventHandler(this.reset_default_Click);
            this.reset_default.Location = new System.Drawing.Point(12, 256);
            this.reset_default.Name = "reset_default";
            this.reset_default.Size = new System.Drawing.Size(150, 23);
            this.reset_default.TabIndex = 3;
            this.reset_default.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.Location = new System.Drawing.Point(214, 256);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(94, 23);
            this.Cancel.TabIndex = 4;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.Location = new System.Drawing.Point(314, 256);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 23);
            this.OK.TabIndex = 5;
            this.OK.UseVisualStyleBackColor = true;
            // 
            // FormSensorDIMConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 292);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.reset_default);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.grpOutputLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSensorDIMConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpOutputLevel.ResumeLayout(false);
            this.grpOutputLevel.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpOutputLevel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.TextBox tboxOnLevel;
        private System.Windows.Forms.Label lblPercent1;
        private System.Windows.Forms.Label lblInactive;
        private System.Windows.Forms.TextBox tboxOffLevel;
        private System.Windows.Forms.Label lblPercent2;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.CheckBox ckboxReversePolarity;
        private System.Windows.Forms.CheckBox ckboxOutputOff;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Label lblActiveFadeTime;
        private System.Windows.Forms.TextBox tboxActiveFadeTime;
        private System.Windows.Forms.Label lblSec1;
        private System.Windows.Forms.Label lblInactiveFadeTime;
        private System.Windows.Forms.TextBox tboxInactiveFadeTime;
        private System.Windows.Forms.Label lblSec2;
        private System.Windows.Forms.Label lblInactiveHoldTime;
        private System.Windows.Forms.TextBox tboxInactiveHoldTime;
        private System.Windows.Forms.Label lblSec3;
        private System.Windows.Forms.Label lblSwitchOffTime;
        private System.Windows.Forms.TextBox tboxSwitchOffTime;
        private System.Windows.Forms.Button reset_default;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button OK;
    }
}
