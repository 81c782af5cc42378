namespace OTProgramTool
{
    partial class FormAstroDimConfig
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAstroDimConfig));
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.powerOnLevel = new System.Windows.Forms.TextBox();
            this.dimStartTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dimLevel1 = new System.Windows.Forms.TextBox();
            this.dimDuration1 = new System.Windows.Forms.DateTimePicker();
            this.dimLevel2 = new System.Windows.Forms.TextBox();
            this.dimDuration2 = new System.Windows.Forms.DateTimePicker();
            this.dimLevel3 = new System.Windows.Forms.TextBox();
            this.dimDuration3 = new System.Windows.Forms.DateTimePicker();
            this.dimLevel4 = new System.Windows.Forms.TextBox();
            this.comboBoxLocations = new System.Windows.Forms.ComboBox();
            this.eaes_label = new System.Windows.Forms.Label();
            this.eaes_value = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.reset_default = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BorderlineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.SystemColors.ControlLight;
            legend1.Name = "Legend1";
            legend1.TextWrapThreshold = 35;
            legend1.Title = StringRes.Sunrise_Sunfall;
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(188, 2);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SemiTransparent;
            series1.BorderColor = System.Drawing.Color.Black;
            series1.BorderWidth = 0;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.BorderColor = System.Drawing.Color.Black;
            series2.BorderWidth = 0;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series3.BorderColor = System.Drawing.Color.Black;
            series3.BorderWidth = 0;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series3.Legend = "Legend1";
            series3.Name = "Series3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series4.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series4.BorderColor = System.Drawing.Color.Black;
            series4.BorderWidth = 0;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series4.Legend = "Legend1";
            series4.Name = "Series4";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series5.BackImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series5.BorderColor = System.Drawing.Color.Black;
            series5.BorderWidth = 0;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series5.Legend = "Legend1";
            series5.Name = "Series5";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series6.Legend = "Legend1";
            series6.LegendText = StringRes.Earliest_sunfall_time;
            series6.Name = "StartTimeMin";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series7.Legend = "Legend1";
            series7.LegendText = StringRes.Latest_sunfall_time;
            series7.Name = "StartTimeMax";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series8.Legend = "Legend1";
            series8.LegendText = StringRes.Earliest_sunrise_time;
            series8.Name = "EndTimeMin";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series9.Legend = "Legend1";
            series9.LegendText = StringRes.Latest_sunrise_time;
            series9.Name = "EndTimeMax";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Series.Add(series8);
            this.chart1.Series.Add(series9);
            this.chart1.Size = new System.Drawing.Size(825, 429);
            this.chart1.TabIndex = 8;
            this.chart1.Text = "chart1";
            this.chart1.DoubleClick += new System.EventHandler(this.chart_dblclick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // powerOnLevel
            // 
            this.powerOnLevel.Location = new System.Drawing.Point(29, 45);
            this.powerOnLevel.Name = "powerOnLevel";
            this.powerOnLevel.Size = new System.Drawing.Size(50, 20);
            this.powerOnLevel.TabIndex = 29;
            this.powerOnLevel.Text = "100";
            this.powerOnLevel.TextChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimStartTime
            // 
            this.dimStartTime.CustomFormat = "HH:mm";
            this.dimStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dimStartTime.Location = new System.Drawing.Point(29, 94);
            this.dimStartTime.Name = "dimStartTime";
            this.dimStartTime.ShowUpDown = true;
            this.dimStartTime.Size = new System.Drawing.Size(70, 20);
            this.dimStartTime.TabIndex = 30;
            this.dimStartTime.ValueChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Power On Level";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "Dim Start Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Dim Level";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Dim Duration";
            // 
            // dimLevel1
            // 
            this.dimLevel1.Location = new System.Drawing.Point(29, 140);
            this.dimLevel1.Name = "dimLevel1";
            this.dimLevel1.Size = new System.Drawing.Size(33, 20);
            this.dimLevel1.TabIndex = 42;
            this.dimLevel1.Text = "60";
            this.dimLevel1.TextChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimDuration1
            // 
            this.dimDuration1.CustomFormat = "HH:mm";
            this.dimDuration1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dimDuration1.Location = new System.Drawing.Point(115, 140);
            this.dimDuration1.Name = "dimDuration1";
            this.dimDuration1.ShowUpDown = true;
            this.dimDuration1.Size = new System.Drawing.Size(70, 20);
            this.dimDuration1.TabIndex = 43;
            this.dimDuration1.ValueChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimLevel2
            // 
            this.dimLevel2.Location = new System.Drawing.Point(29, 166);
            this.dimLevel2.Name = "dimLevel2";
            this.dimLevel2.Size = new System.Drawing.Size(33, 20);
            this.dimLevel2.TabIndex = 44;
            this.dimLevel2.Text = "40";
            this.dimLevel2.TextChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimDuration2
            // 
            this.dimDuration2.CustomFormat = "HH:mm";
            this.dimDuration2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dimDuration2.Location = new System.Drawing.Point(115, 166);
            this.dimDuration2.Name = "dimDuration2";
            this.dimDuration2.ShowUpDown = true;
            this.dimDuration2.Size = new System.Drawing.Size(70, 20);
            this.dimDuration2.TabIndex = 45;
            this.dimDuration2.ValueChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimLevel3
            // 
            this.dimLevel3.Location = new System.Drawing.Point(29, 192);
            this.dimLevel3.Name = "dimLevel3";
            this.dimLevel3.Size = new System.Drawing.Size(33, 20);
            this.dimLevel3.TabIndex = 46;
            this.dimLevel3.Text = "75";
            this.dimLevel3.TextChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimDuration3
            // 
            this.dimDuration3.CustomFormat = "HH:mm";
            this.dimDuration3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dimDuration3.Location = new System.Drawing.Point(115, 192);
            this.dimDuration3.Name = "dimDuration3";
            this.dimDuration3.ShowUpDown = true;
            this.dimDuration3.Size = new System.Drawing.Size(70, 20);
            this.dimDuration3.TabIndex = 47;
            this.dimDuration3.ValueChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // dimLevel4
            // 
            this.dimLevel4.Location = new System.Drawing.Point(29, 218);
            this.dimLevel4.Name = "dimLevel4";
            this.dimLevel4.Size = new System.Drawing.Size(33, 20);
            this.dimLevel4.TabIndex = 48;
            this.dimLevel4.Text = "80";
            this.dimLevel4.TextChanged += new System.EventHandler(this.rewrite_graph);
            // 
            // comboBoxLocations
            // 
            this.comboBoxLocations.FormattingEnabled = true;
            this.comboBoxLocations.Location = new System.Drawing.Point(18, 345);
            this.comboBoxLocations.Name = "comboBoxLocations";
            this.comboBoxLocations.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLocations.TabIndex = 49;
            this.comboBoxLocations.SelectedIndexChanged += new System.EventHandler(this.location_change);
            // 
            // eaes_label
            // 
            this.eaes_label.AutoSize = true;
            this.eaes_label.Location = new System.Drawing.Point(12, 270);
            this.eaes_label.Name = "eaes_label";
            this.eaes_label.Size = new System.Drawing.Size(165, 13);
            this.eaes_label.TabIndex = 50;
            this.eaes_label.Text = "Estimated annual Energy Savings";
            // 
            // eaes_value
            // 
            this.eaes_value.AutoSize = true;
            this.eaes_value.Location = new System.Drawing.Point(12, 296);
            this.eaes_value.Name = "eaes_value";
            this.eaes_value.Size = new System.Drawing.Size(0, 13);
            this.eaes_value.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(62, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 18);
            this.label3.TabIndex = 52;
            this.label3.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(62, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 18);
            this.label6.TabIndex = 53;
            this.label6.Text = "%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(62, 194);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 18);
            this.label7.TabIndex = 54;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(62, 220);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(205, 429);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(570, 13);
            this.label9.TabIndex = 56;
            this.label9.Text = "*The start time of each step could vary due to difference between the calculated night and the actual switch on/off time";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Green;
            this.textBox1.Location = new System.Drawing.Point(15, 289);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 20);
            this.textBox1.TabIndex = 57;
            this.textBox1.Text = "80";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(13, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 58;
            this.label10.Text = "2.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(13, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 13);
            this.label11.TabIndex = 59;
            this.label11.Text = "3.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(13, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "4.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(13, 221);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 13);
            this.label13.TabIndex = 61;
            this.label13.Text = "5.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(13, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 13);
            this.label14.TabIndex = 62;
            this.label14.Text = "1.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(80, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 18);
            this.label15.TabIndex = 63;
            this.label15.Text = "%";
            // 
            // reset_default
            // 
            this.reset_default.Location = new System.Drawing.Point(807, 296);
            this.reset_default.Name = "reset_default";
            this.reset_default.Size = new System.Drawing.Size(176, 23);
            this.reset_default.TabIndex = 64;
            this.reset_default.Text = StringRes.Reset_to_Default;
            this.reset_default.UseVisualStyleBackColor = true;
            this.reset_default.Click += new System.EventHandler(this.reset_default_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(794, 343);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(102, 23);
            this.Cancel.TabIndex = 65;
            this.Cancel.Text = StringRes.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(902, 343);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(102, 23);
            this.OK.TabIndex = 66;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // FormAstroDimConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 444);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.reset_default);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.eaes_value);
            this.Controls.Add(this.eaes_label);
            this.Controls.Add(this.comboBoxLocations);
            this.Controls.Add(this.dimLevel4);
            this.Controls.Add(this.dimDuration3);
            this.Controls.Add(this.dimLevel3);
            this.Controls.Add(this.dimDuration2);
            this.Controls.Add(this.dimLevel2);
            this.Controls.Add(this.dimDuration1);
            this.Controls.Add(this.dimLevel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dimStartTime);
            this.Controls.Add(this.powerOnLevel);
            this.Controls.Add(this.chart1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(967, 482);
            this.Name = "FormAstroDimConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "AstroDIM Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.DateTimePicker dimStartTime;
        private System.Windows.Forms.TextBox powerOnLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dimDuration1;
        private System.Windows.Forms.TextBox dimLevel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dimDuration2;
        private System.Windows.Forms.TextBox dimLevel2;
        private System.Windows.Forms.DateTimePicker dimDuration3;
        private System.Windows.Forms.TextBox dimLevel3;
        private System.Windows.Forms.TextBox dimLevel4;
        private System.Windows.Forms.ComboBox comboBoxLocations;
        private System.Windows.Forms.Label eaes_value;
        private System.Windows.Forms.Label eaes_label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button reset_default;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
    }
}
