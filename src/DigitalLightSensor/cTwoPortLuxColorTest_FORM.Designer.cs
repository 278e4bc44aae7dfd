namespace DigitalLightSensor
{
    partial class cTwoPortLuxColorTest_FORM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cTwoPortLuxColorTest_FORM));
            this.gbLuxValues = new System.Windows.Forms.GroupBox();
            this.chLux5000 = new System.Windows.Forms.CheckBox();
            this.chLux3000 = new System.Windows.Forms.CheckBox();
            this.chLux1000 = new System.Windows.Forms.CheckBox();
            this.chLux500 = new System.Windows.Forms.CheckBox();
            this.chLux300 = new System.Windows.Forms.CheckBox();
            this.chLux100 = new System.Windows.Forms.CheckBox();
            this.chLux50 = new System.Windows.Forms.CheckBox();
            this.chLux10 = new System.Windows.Forms.CheckBox();
            this.chLux0 = new System.Windows.Forms.CheckBox();
            this.bStart = new System.Windows.Forms.Button();
            this.bStop = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.gbLuxValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLuxValues
            // 
            this.gbLuxValues.Controls.Add(this.chLux5000);
            this.gbLuxValues.Controls.Add(this.chLux3000);
            this.gbLuxValues.Controls.Add(this.chLux1000);
            this.gbLuxValues.Controls.Add(this.chLux500);
            this.gbLuxValues.Controls.Add(this.chLux300);
            this.gbLuxValues.Controls.Add(this.chLux100);
            this.gbLuxValues.Controls.Add(this.chLux50);
            this.gbLuxValues.Controls.Add(this.chLux10);
            this.gbLuxValues.Controls.Add(this.chLux0);
            this.gbLuxValues.Location = new System.Drawing.Point(22, 27);
            this.gbLuxValues.Name = "gbLuxValues";
            this.gbLuxValues.Size = new System.Drawing.Size(326, 66);
            this.gbLuxValues.TabIndex = 0;
            this.gbLuxValues.TabStop = false;
            this.gbLuxValues.Text = "Lux Values";
            // 
            // chLux5000
            // 
            this.chLux5000.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux5000.Checked = true;
            this.chLux5000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux5000.Location = new System.Drawing.Point(286, 19);
            this.chLux5000.Name = "chLux5000";
            this.chLux5000.Size = new System.Drawing.Size(35, 31);
            this.chLux5000.TabIndex = 8;
            this.chLux5000.Text = "5000";
            this.chLux5000.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux5000.UseVisualStyleBackColor = true;
            this.chLux5000.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux3000
            // 
            this.chLux3000.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux3000.Checked = true;
            this.chLux3000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux3000.Location = new System.Drawing.Point(251, 19);
            this.chLux3000.Name = "chLux3000";
            this.chLux3000.Size = new System.Drawing.Size(35, 31);
            this.chLux3000.TabIndex = 7;
            this.chLux3000.Text = "3000";
            this.chLux3000.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux3000.UseVisualStyleBackColor = true;
            this.chLux3000.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux1000
            // 
            this.chLux1000.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux1000.Checked = true;
            this.chLux1000.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux1000.Location = new System.Drawing.Point(216, 19);
            this.chLux1000.Name = "chLux1000";
            this.chLux1000.Size = new System.Drawing.Size(35, 31);
            this.chLux1000.TabIndex = 6;
            this.chLux1000.Text = "1000";
            this.chLux1000.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux1000.UseVisualStyleBackColor = true;
            this.chLux1000.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux500
            // 
            this.chLux500.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux500.Checked = true;
            this.chLux500.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux500.Location = new System.Drawing.Point(181, 19);
            this.chLux500.Name = "chLux500";
            this.chLux500.Size = new System.Drawing.Size(35, 31);
            this.chLux500.TabIndex = 5;
            this.chLux500.Text = "500";
            this.chLux500.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux500.UseVisualStyleBackColor = true;
            this.chLux500.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux300
            // 
            this.chLux300.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux300.Checked = true;
            this.chLux300.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux300.Location = new System.Drawing.Point(146, 19);
            this.chLux300.Name = "chLux300";
            this.chLux300.Size = new System.Drawing.Size(35, 31);
            this.chLux300.TabIndex = 4;
            this.chLux300.Text = "300";
            this.chLux300.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux300.UseVisualStyleBackColor = true;
            this.chLux300.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux100
            // 
            this.chLux100.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux100.Checked = true;
            this.chLux100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux100.Location = new System.Drawing.Point(111, 19);
            this.chLux100.Name = "chLux100";
            this.chLux100.Size = new System.Drawing.Size(35, 31);
            this.chLux100.TabIndex = 3;
            this.chLux100.Text = "100";
            this.chLux100.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux100.UseVisualStyleBackColor = true;
            this.chLux100.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux50
            // 
            this.chLux50.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux50.Checked = true;
            this.chLux50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux50.Location = new System.Drawing.Point(76, 19);
            this.chLux50.Name = "chLux50";
            this.chLux50.Size = new System.Drawing.Size(35, 31);
            this.chLux50.TabIndex = 2;
            this.chLux50.Text = "50";
            this.chLux50.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux50.UseVisualStyleBackColor = true;
            this.chLux50.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux10
            // 
            this.chLux10.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux10.Checked = true;
            this.chLux10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux10.Location = new System.Drawing.Point(41, 19);
            this.chLux10.Name = "chLux10";
            this.chLux10.Size = new System.Drawing.Size(35, 31);
            this.chLux10.TabIndex = 1;
            this.chLux10.Text = "10";
            this.chLux10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux10.UseVisualStyleBackColor = true;
            this.chLux10.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // chLux0
            // 
            this.chLux0.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chLux0.Checked = true;
            this.chLux0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLux0.Location = new System.Drawing.Point(6, 19);
            this.chLux0.Name = "chLux0";
            this.chLux0.Size = new System.Drawing.Size(35, 31);
            this.chLux0.TabIndex = 0;
            this.chLux0.Text = "0";
            this.chLux0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chLux0.UseVisualStyleBackColor = true;
            this.chLux0.CheckedChanged += new System.EventHandler(this.chLuxXX_CheckedChanged);
            // 
            // bStart
            // 
            this.bStart.Location = new System.Drawing.Point(46, 111);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(75, 23);
            this.bStart.TabIndex = 1;
            this.bStart.Text = "Start Test";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bStop
            // 
            this.bStop.Enabled = false;
            this.bStop.Location = new System.Drawing.Point(148, 111);
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(75, 23);
            this.bStop.TabIndex = 2;
            this.bStop.Text = "Stop Test";
            this.bStop.UseVisualStyleBackColor = true;
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(249, 111);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 3;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // cTwoPortLuxColorTest_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 155);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bStop);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.gbLuxValues);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cTwoPortLuxColorTest_FORM";
            this.Text = "Lux Testing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cTwoPortLuxColorTest_FORM_FormClosing);
            this.gbLuxValues.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbLuxValues;
        private System.Windows.Forms.CheckBox chLux5000;
        private System.Windows.Forms.CheckBox chLux3000;
        private System.Windows.Forms.CheckBox chLux1000;
        private System.Windows.Forms.CheckBox chLux500;
        private System.Windows.Forms.CheckBox chLux300;
        private System.Windows.Forms.CheckBox chLux100;
        private System.Windows.Forms.CheckBox chLux50;
        private System.Windows.Forms.CheckBox chLux10;
        private System.Windows.Forms.CheckBox chLux0;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bStop;
        private System.Windows.Forms.Button bClose;
    }
}
