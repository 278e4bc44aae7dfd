/*
 * A settings window whose numeric spinners copy their values into public integer fields for other
 * code to read. V1–V4 and V5–V7 form two threshold chains. Each value handler stores its spinner's
 * value and moves the neighbouring spinners' Minimum/Maximum so each chain stays strictly
 * increasing. H1 and SatPct stand alone. Closing only hides the form, so the instance and its
 * fields persist.
 */
using System;
using System.Windows.Forms;
namespace DigitalLightSensor
{
    public class cLightTypeConfigForm : Form
    {
        NumericUpDown nudV5;
        NumericUpDown nudV6;
        NumericUpDown nudH1;
        NumericUpDown nudV1;
        NumericUpDown nudV2;
        NumericUpDown nudV3;
        NumericUpDown nudV4;
        NumericUpDown nudV7;
        Label l_nudH1;
        Label labelCool;
        Label labelNeutral;
        Label labelWarm;
        Label labelIncancescent;
        Label labelSunlight;
        Label labelMixed;
        Label labelFluorescent_LED;
        Label labelSolar_Incandescent;
        NumericUpDown nudSatPct;
        Label l_nudSatPct;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cLightTypeConfigForm));
            this.nudV5 = new System.Windows.Forms.NumericUpDown();
            this.nudV6 = new System.Windows.Forms.NumericUpDown();
            this.nudH1 = new System.Windows.Forms.NumericUpDown();
            this.nudV1 = new System.Windows.Forms.NumericUpDown();
            this.nudV2 = new System.Windows.Forms.NumericUpDown();
            this.nudV3 = new System.Windows.Forms.NumericUpDown();
            this.nudV4 = new System.Windows.Forms.NumericUpDown();
            this.nudV7 = new System.Windows.Forms.NumericUpDown();
            this.l_nudH1 = new System.Windows.Forms.Label();
            this.labelCool = new System.Windows.Forms.Label();
            this.labelNeutral = new System.Windows.Forms.Label();
            this.labelWarm = new System.Windows.Forms.Label();
            this.labelIncancescent = new System.Windows.Forms.Label();
            this.labelSunlight = new System.Windows.Forms.Label();
            this.labelMixed = new System.Windows.Forms.Label();
            this.labelFluorescent_LED = new System.Windows.Forms.Label();
            this.labelSolar_Incandescent = new System.Windows.Forms.Label();
            this.nudSatPct = new System.Windows.Forms.NumericUpDown();
            this.l_nudSatPct = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudV5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSatPct)).BeginInit();
            this.SuspendLayout();
            // nudV5
            this.nudV5.Location = new System.Drawing.Point(152, 25);
            this.nudV5.Maximum = new decimal(new int[] {
            82,
            0,
            0,
            0});
            this.nudV5.Name = "nudV5";
            this.nudV5.Size = new System.Drawing.Size(43, 20);
            this.nudV5.TabIndex = 0;
            this.nudV5.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.nudV5.ValueChanged += new System.EventHandler(this.nudV5_ValueChanged);
            // nudV6
            this.nudV6.Location = new System.Drawing.Point(201, 25);
            this.nudV6.Maximum = new decimal(new int[] {
            94,
            0,
            0,
            0});
            this.nudV6.Minimum = new decimal(new int[] {
            76,
            0,
            0,
            0});
            this.nudV6.Name = "nudV6";
            this.nudV6.Size = new System.Drawing.Size(43, 20);
            this.nudV6.TabIndex = 1;
            this.nudV6.Value = new decimal(new int[] {
            83,
            0,
            0,
            0});
            this.nudV6.ValueChanged += new System.EventHandler(this.nudV6_ValueChanged);
            // nudH1
            this.nudH1.Location = new System.Drawing.Point(23, 70);
            this.nudH1.Maximum = new decimal(new int[] {
            65,
            0,
            0,
            0});
            this.nudH1.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudH1.Name = "nudH1";
            this.nudH1.Size = new System.Drawing.Size(43, 20);
            this.nudH1.TabIndex = 2;
            this.nudH1.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudH1.ValueChanged += new System.EventHandler(this.nudH1_ValueChanged);
            // nudV1
            this.nudV1.Location = new System.Drawing.Point(103, 115);
            this.nudV1.Maximum = new decimal(new int[] {
            44,
            0,
            0,
            0});
            this.nudV1.Name = "nudV1";
            this.nudV1.Size = new System.Drawing.Size(43, 20);
            this.nudV1.TabIndex = 3;
            this.nudV1.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudV1.ValueChanged += new System.EventHandler(this.nudV1_ValueChanged);
            // nudV2
            this.nudV2.Location = new System.Drawing.Point(152, 115);
            this.nudV2.Maximum = new decimal(new int[] {
            69,
            0,
            0,
            0});
            this.nudV2.Minimum = new decimal(new int[] {
            26,
            0,
            0,
            0});
            this.nudV2.Name = "nudV2";
            this.nudV2.Size = new System.Drawing.Size(43, 20);
            this.nudV2.TabIndex = 4;
            this.nudV2.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.nudV2.ValueChanged += new System.EventHandler(this.nudV2_ValueChanged);
            // nudV3
            this.nudV3.Location = new System.Drawing.Point(201, 115);
            this.nudV3.Maximum = new decimal(new int[] {
            79,
            0,
            0,
            0});
            this.nudV3.Minimum = new decimal(new int[] {
            46,
            0,
            0,
            0});
            this.nudV3.Name = "nudV3";
            this.nudV3.Size = new System.Drawing.Size(43, 20);
            this.nudV3.TabIndex = 5;
            this.nudV3.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nudV3.ValueChanged += new System.EventHandler(this.nudV3_ValueChanged);
            // nudV4
            this.nudV4.Location = new System.Drawing.Point(250, 115);
            this.nudV4.Minimum = new decimal(new int[] {
            71,
            0,
            0,
            0});
            this.nudV4.Name = "nudV4";
            this.nudV4.Size = new System.Drawing.Size(43, 20);
            this.nudV4.TabIndex = 6;
            this.nudV4.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudV4.ValueChanged += new System.EventHandler(this.nudV4_ValueChanged);
            // nudV7
            this.nudV7.Location = new System.Drawing.Point(250, 25);
            this.nudV7.Minimum = new decimal(new int[] {
            84,
            0,
            0,
            0});
            this.nudV7.Name = "nudV7";
            this.nudV7.Size = new System.Drawing.Size(43, 20);
            this.nudV7.TabIndex = 7;
            this.nudV7.Value = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.nudV7.ValueChanged += new System.EventHandler(this.nudV7_ValueChanged);
            // l_nudH1
            this.l_nudH1.AutoSize = true;
            this.l_nudH1.Location = new System.Drawing.Point(75, 74);
            this.l_nudH1.Name = "l_nudH1";
            this.l_nudH1.Size = new System.Drawing.Size(47, 13);
            this.l_nudH1.TabIndex = 8;
            this.l_nudH1.Text = "IR/Clear";
            // labelCool
            this.labelCool.AutoSize = true;
            this.labelCool.Location = new System.Drawing.Point(135, 142);
            this.labelCool.Name = "labelCool";
            this.labelCool.Size = new System.Drawing.Size(28, 13);
            this.labelCool.TabIndex = 9;
            this.labelCool.Text = "Cool";
            // labelNeutral
            this.labelNeutral.AutoSize = true;
            this.labelNeutral.Location = new System.Drawing.Point(180, 142);
            this.labelNeutral.Name = "labelNeutral";
            this.labelNeutral.Size = new System.Drawing.Size(41, 13);
            this.labelNeutral.TabIndex = 10;
            this.labelNeutral.Text = "Neutral";
            // labelWarm
            this.labelWarm.AutoSize = true;
            this.labelWarm.Location = new System.Drawing.Point(234, 142);
            this.labelWarm.Name = "labelWarm";
            this.labelWarm.Size = new System.Drawing.Size(35, 13);
            this.labelWarm.TabIndex = 11;
            this.labelWarm.Text = "Warm";
            // labelIncancescent
            this.labelIncancescent.AutoSize = true;
            this.labelIncancescent.Location = new System.Drawing.Point(234, 9);
            this.labelIncancescent.Name = "labelIncancescent";
            this.labelIncancescent.Size = new System.Drawing.Size(72, 13);
            this.labelIncancescent.TabIndex = 14;
            this.labelIncancescent.Text = "Incandescent";
            // labelSunlight
            this.labelSunlight.AutoSize = true;
            this.labelSunlight.Location = new System.Drawing.Point(180, 9);
            this.labelSunlight.Name = "labelSunlight";
            this.labelSunlight.Size = new System.Drawing.Size(45, 13);
            this.labelSunlight.TabIndex = 13;
            this.labelSunlight.Text = "Sunlight";
            // labelMixed
            this.labelMixed.AutoSize = true;
            this.labelMixed.Location = new System.Drawing.Point(125, 9);
            this.labelMixed.Name = "labelMixed";
            this.labelMixed.Size = new System.Drawing.Size(35, 13);
            this.labelMixed.TabIndex = 12;
            this.labelMixed.Text = "Mixed";
            // labelFluorescent_LED
            this.labelFluorescent_LED.AutoSize = true;
            this.labelFluorescent_LED.Location = new System.Drawing.Point(20, 129);
            this.labelFluorescent_LED.Name = "labelFluorescent_LED";
            this.labelFluorescent_LED.Size = new System.Drawing.Size(67, 26);
            this.labelFluorescent_LED.TabIndex = 15;
            this.labelFluorescent_LED.Text = "Fluorescent/\r\nLED";
            // labelSolar_Incandescent
            this.labelSolar_Incandescent.AutoSize = true;
            this.labelSolar_Incandescent.Location = new System.Drawing.Point(20, 19);
            this.labelSolar_Incandescent.Name = "labelSolar_Incandescent";
            this.labelSolar_Incandescent.Size = new System.Drawing.Size(72, 26);
            this.labelSolar_Incandescent.TabIndex = 16;
            this.labelSolar_Incandescent.Text = "Solar/\r\nIncandescent";
            // nudSatPct
            this.nudSatPct.Location = new System.Drawing.Point(260, 70);
            this.nudSatPct.Name = "nudSatPct";
            this.nudSatPct.Size = new System.Drawing.Size(43, 20);
            this.nudSatPct.TabIndex = 17;
            this.nudSatPct.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudSatPct.ValueChanged += new System.EventHandler(this.nudSatPct_ValueChanged);
            // l_nudSatPct
            this.l_nudSatPct.AutoSize = true;
            this.l_nudSatPct.Location = new System.Drawing.Point(191, 74);
            this.l_nudSatPct.Name = "l_nudSatPct";
            this.l_nudSatPct.Size = new System.Drawing.Size(69, 13);
            this.l_nudSatPct.TabIndex = 18;
            this.l_nudSatPct.Text = "Saturation %:";
            // cLightTypeConfigForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 172);
            this.Controls.Add(this.l_nudSatPct);
            this.Controls.Add(this.nudSatPct);
            this.Controls.Add(this.labelSolar_Incandescent);
            this.Controls.Add(this.labelFluorescent_LED);
            this.Controls.Add(this.labelIncancescent);
            this.Controls.Add(this.labelSunlight);
            this.Controls.Add(this.labelMixed);
            this.Controls.Add(this.labelWarm);
            this.Controls.Add(this.labelNeutral);
            this.Controls.Add(this.labelCool);
            this.Controls.Add(this.l_nudH1);
            this.Controls.Add(this.nudV7);
            this.Controls.Add(this.nudV4);
            this.Controls.Add(this.nudV3);
            this.Controls.Add(this.nudV2);
            this.Controls.Add(this.nudV1);
            this.Controls.Add(this.nudH1);
            this.Controls.Add(this.nudV6);
            this.Controls.Add(this.nudV5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "cLightTypeConfigForm";
            this.Text = "LightTypeConfigForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cLightTypeConfigForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudV5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudV7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSatPct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// These defaults equal the spinners' designer Values, so the fields agree with the
        /// controls before any ValueChanged fires.
        /// </summary>
        public int H1 = 22;
        public int V1 = 25;
        public int V2 = 45;
        public int V3 = 70;
        public int V4 = 80;
        public int V5 = 75;
        public int V6 = 83;
        public int V7 = 95;
        public int SatPct = 80;
        /// <summary>
        /// Set by every handler except nudSatPct_ValueChanged, and nothing here clears it.
        /// </summary>
        public bool Changed = false;

        public cLightTypeConfigForm()
        {
            InitializeComponent();
        }

        private void nudH1_ValueChanged(object sender, EventArgs e)
        {
            H1 = nudH1.IntValue();
            Changed = true;
        }



        private void nudV1_ValueChanged(object sender, EventArgs e)
        {
            V1 = nudV1.IntValue();
            // Example: V1 = 30 gives V2 a minimum of 31. If V2 was below that, NumericUpDown
            // raises its Value to the new Minimum, which fires nudV2_ValueChanged and can cascade
            // up the chain.
            nudV2.Minimum = V1 + 1;
            Changed = true;
        }

        private void nudV2_ValueChanged(object sender, EventArgs e)
        {
            V2 = nudV2.IntValue();
            // V2 caps V1 and floors V3. The designer ranges (V1 max 44, V3 min 46 around V2 = 45)
            // already follow this rule.
            nudV1.Maximum = V2 - 1;
            nudV3.Minimum = V2 + 1;
            Changed = true;
        }

        private void nudV3_ValueChanged(object sender, EventArgs e)
        {
            V3 = nudV3.IntValue();
            nudV2.Maximum= V3 - 1;
            nudV4.Minimum = V3 + 1;
            Changed = true;
        }

        private void nudV4_ValueChanged(object sender, EventArgs e)
        {
            V4 = nudV4.IntValue();
            nudV3.Maximum = V4 - 1;
            Changed= true;
        }

        private void nudV5_ValueChanged(object sender, EventArgs e)
        {
            V5 = nudV5.IntValue();
            // Same neighbour-bounding pattern as V1–V4, for the V5 < V6 < V7 chain.
            nudV6.Minimum = V5 + 1;
            Changed = true;
        }

        private void nudV6_ValueChanged(object sender, EventArgs e)
        {
            V6 = nudV6.IntValue();
            nudV5.Maximum = V6 - 1;
            nudV7.Minimum = V6 + 1;
            Changed = true;
        }

        private void nudV7_ValueChanged(object sender, EventArgs e)
        {
            V7 = nudV7.IntValue();
            nudV6.Maximum = V7 - 1;
            Changed = true;
        }

        private void cLightTypeConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps the form reusable, so it can be shown again
            // with its values intact.
            e.Cancel = true;
            this.Hide();
        }

        private void nudSatPct_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not set Changed.
            SatPct = nudSatPct.IntValue();
        }
    }
}
