namespace OTProgramTool
{
    partial class Form_Temperature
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.grpTemperature = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tboxTemp1 = new System.Windows.Forms.TextBox();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxTemp2 = new System.Windows.Forms.TextBox();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tboxTemp3 = new System.Windows.Forms.TextBox();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.grpCurve = new System.Windows.Forms.GroupBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.grpDataLog = new System.Windows.Forms.GroupBox();
            this.dgvDataLog = new System.Windows.Forms.DataGridView();
            this.colDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemp3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpTemperature.SuspendLayout();
            this.grpCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.grpDataLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataLog)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.label1);
            this.grpTemperature.Controls.Add(this.tboxTemp1);
            this.grpTemperature.Controls.Add(this.lblUnit1);
            this.grpTemperature.Controls.Add(this.label2);
            this.grpTemperature.Controls.Add(this.tboxTemp2);
            this.grpTemperature.Controls.Add(this.lblUnit2);
            this.grpTemperature.Controls.Add(this.label3);
            this.grpTemperature.Controls.Add(this.tboxTemp3);
            this.grpTemperature.Controls.Add(this.lblUnit3);
            this.grpTemperature.Controls.Add(this.btnRead);
            this.grpTemperature.Location = new System.Drawing.Point(12, 12);
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.Size = new System.Drawing.Size(496, 56);
            this.grpTemperature.TabIndex = 0;
            this.grpTemperature.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "1.";
            // 
            // tboxTemp1
            // 
            this.tboxTemp1.Location = new System.Drawing.Point(30, 22);
            this.tboxTemp1.Name = "tboxTemp1";
            this.tboxTemp1.ReadOnly = true;
            this.tboxTemp1.Size = new System.Drawing.Size(50, 20);
            this.tboxTemp1.TabIndex = 1;
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(84, 25);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(18, 13);
            this.lblUnit1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "2.";
            // 
            // tboxTemp2
            // 
            this.tboxTemp2.Location = new System.Drawing.Point(150, 22);
            this.tboxTemp2.Name = "tboxTemp2";
            this.tboxTemp2.ReadOnly = true;
            this.tboxTemp2.Size = new System.Drawing.Size(50, 20);
            this.tboxTemp2.TabIndex = 4;
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(204, 25);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(18, 13);
            this.lblUnit2.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "3.";
            // 
            // tboxTemp3
            // 
            this.tboxTemp3.Location = new System.Drawing.Point(270, 22);
            this.tboxTemp3.Name = "tboxTemp3";
            this.tboxTemp3.ReadOnly = true;
            this.tboxTemp3.Size = new System.Drawing.Size(50, 20);
            this.tboxTemp3.TabIndex = 7;
            // 
            // lblUnit3
            // 
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Location = new System.Drawing.Point(324, 25);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(18, 13);
            this.lblUnit3.TabIndex = 8;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(390, 20);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(96, 23);
            this.btnRead.TabIndex = 9;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // grpCurve
            // 
            this.grpCurve.Controls.Add(this.chart1);
            this.grpCurve.Location = new System.Drawing.Point(12, 74);
            this.grpCurve.Name = "grpCurve";
            this.grpCurve.Size = new System.Drawing.Size(496, 190);
            this.grpCurve.TabIndex = 1;
            this.grpCurve.TabStop = false;
            // 
            // chart1
            // 
            chartArea1.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(3, 16);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.LegendText = "1.";
            series1.Name = "Log1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.LegendText = "2.";
            series2.Name = "Log2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.LegendText = "3.";
            series3.Name = "Log3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Size = new System.Drawing.Size(490, 171);
            this.chart1.TabIndex = 0;
            // 
            // grpDataLog
            // 
            this.grpDataLog.Controls.Add(this.dgvDataLog);
            this.grpDataLog.Location = new System.Drawing.Point(12, 270);
            this.grpDataLog.Name = "grpDataLog";
            this.grpDataLog.Size = new System.Drawing.Size(496, 140);
            this.grpDataLog.TabIndex = 2;
            this.grpDataLog.TabStop = false;
            // 
            // dgvDataLog
            // 
            this.dgvDataLog.AllowUserToAddRows = false;
            this.dgvDataLog.AllowUserToDeleteRows = false;
            this.dgvDataLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDateTime,
            this.colTemp1,
            this.colTemp2,
            this.colTemp3});
            this.dgvDataLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataLog.Location = new System.Drawing.Point(3, 16);
            this.dgvDataLog.Name = "dgvDataLog";
            this.dgvDataLog.ReadOnly = true;
            this.dgvDataLog.RowHeadersVisible = false;
            this.dgvDataLog.Size = new System.Drawing.Size(490, 121);
            this.dgvDataLog.TabIndex = 0;
            // 
            // colDateTime
            // 
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            this.colDateTime.Width = 160;
            // 
            // colTemp1
            // 
            this.colTemp1.Name = "colTemp1";
            this.colTemp1.ReadOnly = true;
            this.colTemp1.Width = 100;
            // 
            // colTemp2
            // 
            this.colTemp2.Name = "colTemp2";
            this.colTemp2.ReadOnly = true;
            this.colTemp2.Width = 100;
            // 
            // colTemp3
            // 
            this.colTemp3.Name = "colTemp3";
            this.colTemp3.ReadOnly = true;
            this.colTemp3.Width = 100;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(406, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Form_Temperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 453);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpDataLog);
            this.Controls.Add(this.grpCurve);
            this.Controls.Add(this.grpTemperature);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Temperature";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.Form_Temperature_VisibleChanged);
            this.grpTemperature.ResumeLayout(false);
            this.grpTemperature.PerformLayout();
            this.grpCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.grpDataLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataLog)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpTemperature;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tboxTemp1;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxTemp2;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tboxTemp3;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.GroupBox grpCurve;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.GroupBox grpDataLog;
        private System.Windows.Forms.DataGridView dgvDataLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemp2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemp3;
        private System.Windows.Forms.Button btnClose;
    }
}
