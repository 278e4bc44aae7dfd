namespace DigitalLightSensor
{
    partial class cLTV_GraphLimits_Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudXMin = new System.Windows.Forms.NumericUpDown();
            this.nudXMax = new System.Windows.Forms.NumericUpDown();
            this.nudYMax = new System.Windows.Forms.NumericUpDown();
            this.nudYMin = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudXMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMin)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(142, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X Axis - Points";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y Axis - Volts";
            // 
            // nudXMin
            // 
            this.nudXMin.Location = new System.Drawing.Point(90, 120);
            this.nudXMin.Name = "nudXMin";
            this.nudXMin.Size = new System.Drawing.Size(73, 20);
            this.nudXMin.TabIndex = 2;
            this.nudXMin.ValueChanged += new System.EventHandler(this.nudXMin_ValueChanged);
            // 
            // nudXMax
            // 
            this.nudXMax.Location = new System.Drawing.Point(199, 120);
            this.nudXMax.Name = "nudXMax";
            this.nudXMax.Size = new System.Drawing.Size(73, 20);
            this.nudXMax.TabIndex = 3;
            this.nudXMax.ValueChanged += new System.EventHandler(this.nudXMax_ValueChanged);
            // 
            // nudYMax
            // 
            this.nudYMax.DecimalPlaces = 1;
            this.nudYMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudYMax.Location = new System.Drawing.Point(12, 25);
            this.nudYMax.Name = "nudYMax";
            this.nudYMax.Size = new System.Drawing.Size(73, 20);
            this.nudYMax.TabIndex = 4;
            this.nudYMax.ValueChanged += new System.EventHandler(this.nudYMax_ValueChanged);
            // 
            // nudYMin
            // 
            this.nudYMin.DecimalPlaces = 1;
            this.nudYMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudYMin.Location = new System.Drawing.Point(12, 90);
            this.nudYMin.Name = "nudYMin";
            this.nudYMin.Size = new System.Drawing.Size(73, 20);
            this.nudYMin.TabIndex = 5;
            this.nudYMin.ValueChanged += new System.EventHandler(this.nudYMin_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.bReset);
            this.panel1.Location = new System.Drawing.Point(101, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(157, 87);
            this.panel1.TabIndex = 6;
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(49, 171);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 7;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(147, 171);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 8;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bReset
            // 
            this.bReset.Location = new System.Drawing.Point(29, 31);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(97, 23);
            this.bReset.TabIndex = 0;
            this.bReset.Text = "Reset to Defaults";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // cLTV_GraphLimits_Form
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(284, 216);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nudYMin);
            this.Controls.Add(this.nudYMax);
            this.Controls.Add(this.nudXMax);
            this.Controls.Add(this.nudXMin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cLTV_GraphLimits_Form";
            this.ShowInTaskbar = false;
            this.Text = "Set X-Y Plot Limits";
            ((System.ComponentModel.ISupportInitialize)(this.nudXMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudXMin;
        private System.Windows.Forms.NumericUpDown nudXMax;
        private System.Windows.Forms.NumericUpDown nudYMax;
        private System.Windows.Forms.NumericUpDown nudYMin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
