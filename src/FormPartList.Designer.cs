namespace OTProgramTool
{
    partial class FormPartList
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
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.dataGridViewParts = new System.Windows.Forms.DataGridView();
            this.ColumnPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModel.Location = new System.Drawing.Point(12, 12);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(400, 21);
            this.comboBoxModel.TabIndex = 0;
            this.comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxModel_SelectedIndexChanged);
            // 
            // dataGridViewParts
            // 
            this.dataGridViewParts.AllowUserToDeleteRows = false;
            this.dataGridViewParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPartNumber,
            this.ColumnCurrent});
            this.dataGridViewParts.Location = new System.Drawing.Point(12, 42);
            this.dataGridViewParts.Name = "dataGridViewParts";
            this.dataGridViewParts.Size = new System.Drawing.Size(400, 250);
            this.dataGridViewParts.TabIndex = 1;
            this.dataGridViewParts.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewParts_CellValidating);
            this.dataGridViewParts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParts_CellValueChanged);
            this.dataGridViewParts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewParts_KeyDown);
            // 
            // ColumnPartNumber
            // 
            this.ColumnPartNumber.HeaderText = "Part Number";
            this.ColumnPartNumber.Name = "ColumnPartNumber";
            this.ColumnPartNumber.Width = 230;
            // 
            // ColumnCurrent
            // 
            this.ColumnCurrent.HeaderText = "Current";
            this.ColumnCurrent.Name = "ColumnCurrent";
            this.ColumnCurrent.Width = 110;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(246, 302);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(332, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormPartList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 339);
            this.Controls.Add(this.comboBoxModel);
            this.Controls.Add(this.dataGridViewParts);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPartList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Part List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPartList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBoxModel;
        private System.Windows.Forms.DataGridView dataGridViewParts;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPartNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrent;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
