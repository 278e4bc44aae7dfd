namespace DigitalLightSensor
{
    partial class cGestureImage_FORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(50D, 500D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(100D, 300D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(150D, 600D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(200D, 200D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(250D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(300D, 150D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cGestureImage_FORM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbVectorSelect = new System.Windows.Forms.ComboBox();
            this.nGestureCount = new System.Windows.Forms.Label();
            this.cbEnableTaps = new System.Windows.Forms.CheckBox();
            this.bVector_Gesture = new System.Windows.Forms.Button();
            this.cbGestureMode = new System.Windows.Forms.ComboBox();
            this.pbGesture_Canvas = new System.Windows.Forms.PictureBox();
            this.chtGameVector = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture_Canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtGameVector)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.cbVectorSelect);
            this.panel1.Controls.Add(this.nGestureCount);
            this.panel1.Controls.Add(this.cbEnableTaps);
            this.panel1.Controls.Add(this.bVector_Gesture);
            this.panel1.Controls.Add(this.cbGestureMode);
            this.panel1.Controls.Add(this.pbGesture_Canvas);
            this.panel1.Controls.Add(this.chtGameVector);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 218);
            this.panel1.TabIndex = 0;
            // 
            // cbVectorSelect
            // 
            this.cbVectorSelect.DropDownHeight = 130;
            this.cbVectorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVectorSelect.FormattingEnabled = true;
            this.cbVectorSelect.IntegralHeight = false;
            this.cbVectorSelect.Items.AddRange(new object[] {
            "Line",
            "Points",
            "Bubbles",
            "Bubble2"});
            this.cbVectorSelect.Location = new System.Drawing.Point(6, 41);
            this.cbVectorSelect.Name = "cbVectorSelect";
            this.cbVectorSelect.Size = new System.Drawing.Size(97, 21);
            this.cbVectorSelect.TabIndex = 435;
            this.cbVectorSelect.Visible = false;
            // 
            // nGestureCount
            // 
            this.nGestureCount.AutoSize = true;
            this.nGestureCount.Location = new System.Drawing.Point(6, 196);
            this.nGestureCount.Name = "nGestureCount";
            this.nGestureCount.Size = new System.Drawing.Size(32, 13);
            this.nGestureCount.TabIndex = 432;
            this.nGestureCount.Text = "State";
            // 
            // cbEnableTaps
            // 
            this.cbEnableTaps.AutoSize = true;
            this.cbEnableTaps.Location = new System.Drawing.Point(6, 93);
            this.cbEnableTaps.Name = "cbEnableTaps";
            this.cbEnableTaps.Size = new System.Drawing.Size(86, 17);
            this.cbEnableTaps.TabIndex = 434;
            this.cbEnableTaps.Text = "Enable Taps";
            this.cbEnableTaps.UseVisualStyleBackColor = true;
            // 
            // bVector_Gesture
            // 
            this.bVector_Gesture.Location = new System.Drawing.Point(6, 13);
            this.bVector_Gesture.Name = "bVector_Gesture";
            this.bVector_Gesture.Size = new System.Drawing.Size(54, 23);
            this.bVector_Gesture.TabIndex = 433;
            this.bVector_Gesture.Text = "Vector";
            this.bVector_Gesture.UseVisualStyleBackColor = true;
            // 
            // cbGestureMode
            // 
            this.cbGestureMode.DropDownHeight = 130;
            this.cbGestureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGestureMode.FormattingEnabled = true;
            this.cbGestureMode.IntegralHeight = false;
            this.cbGestureMode.Items.AddRange(new object[] {
            "Y Only",
            "X Only",
            "NSWE",
            "8 Dir"});
            this.cbGestureMode.Location = new System.Drawing.Point(6, 67);
            this.cbGestureMode.Name = "cbGestureMode";
            this.cbGestureMode.Size = new System.Drawing.Size(97, 21);
            this.cbGestureMode.TabIndex = 431;
            // 
            // pbGesture_Canvas
            // 
            this.pbGesture_Canvas.Location = new System.Drawing.Point(163, 24);
            this.pbGesture_Canvas.Name = "pbGesture_Canvas";
            this.pbGesture_Canvas.Size = new System.Drawing.Size(183, 157);
            this.pbGesture_Canvas.TabIndex = 430;
            this.pbGesture_Canvas.TabStop = false;
            // 
            // chtGameVector
            // 
            this.chtGameVector.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.Text;
            this.chtGameVector.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.Maximum = 1D;
            chartArea1.AxisX.Minimum = -1D;
            chartArea1.AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisY.LabelStyle.Interval = 1D;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.Maximum = 1D;
            chartArea1.AxisY.Minimum = -1D;
            chartArea1.AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.Interval = 128D;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.Maximum = 128D;
            chartArea1.AxisY2.Minimum = -128D;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chtGameVector.ChartAreas.Add(chartArea1);
            this.chtGameVector.Location = new System.Drawing.Point(140, 13);
            this.chtGameVector.Name = "chtGameVector";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Black;
            series1.Name = "Series1";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.Red;
            series2.Enabled = false;
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.Green;
            series3.Enabled = false;
            series3.Name = "Series3";
            this.chtGameVector.Series.Add(series1);
            this.chtGameVector.Series.Add(series2);
            this.chtGameVector.Series.Add(series3);
            this.chtGameVector.Size = new System.Drawing.Size(217, 196);
            this.chtGameVector.TabIndex = 429;
            this.chtGameVector.Text = "chart1";
            // 
            // cGestureImage_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 218);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cGestureImage_FORM";
            this.Text = "Gestures";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cGestureImage_FORM_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtGameVector)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button bVector_Gesture;
        public System.Windows.Forms.Label nGestureCount;
        public System.Windows.Forms.CheckBox cbEnableTaps;
        public System.Windows.Forms.ComboBox cbGestureMode;
        public System.Windows.Forms.PictureBox pbGesture_Canvas;
        public System.Windows.Forms.DataVisualization.Charting.Chart chtGameVector;
        internal System.Windows.Forms.ComboBox cbVectorSelect;
    }
}
