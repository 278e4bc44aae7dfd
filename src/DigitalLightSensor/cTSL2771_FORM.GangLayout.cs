using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor {
   public partial class cTSL2771_FORM : Form, IChildClosing {

      private void InitializeComponentPart5() {

         this.tRegC0DATAL.Name = "tRegC0DATAL";
         this.tRegC0DATAL.Size = new System.Drawing.Size(32, 20);
         this.tRegC0DATAL.TabIndex = 254;
         this.tRegC0DATAL.Text = "255";

         this.l_C0DATA.BackColor = System.Drawing.SystemColors.Control;
         this.l_C0DATA.Cursor = System.Windows.Forms.Cursors.Default;
         this.l_C0DATA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.l_C0DATA.ForeColor = System.Drawing.SystemColors.ControlText;
         this.l_C0DATA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.l_C0DATA.Location = new System.Drawing.Point(6, 17);
         this.l_C0DATA.Name = "l_C0DATA";
         this.l_C0DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.l_C0DATA.Size = new System.Drawing.Size(94, 23);
         this.l_C0DATA.TabIndex = 225;
         this.l_C0DATA.Text = "C0DATA(0x14/15)";
         this.l_C0DATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

         this.gStatus.Controls.Add(this.tProx_Saturated);
         this.gStatus.Controls.Add(this.tProx_Valid);
         this.gStatus.Controls.Add(this.tRegStatus);
         this.gStatus.Controls.Add(this.tALS_Valid);
         this.gStatus.Controls.Add(this.l_tRegStatus);
         this.gStatus.Location = new System.Drawing.Point(6, 35);
         this.gStatus.Name = "gStatus";
         this.gStatus.Size = new System.Drawing.Size(128, 88);
         this.gStatus.TabIndex = 254;
         this.gStatus.TabStop = false;

         this.tProx_Saturated.BackColor = System.Drawing.Color.Transparent;
         this.tProx_Saturated.Cursor = System.Windows.Forms.Cursors.Default;
         this.tProx_Saturated.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.tProx_Saturated.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tProx_Saturated.Location = new System.Drawing.Point(6, 66);
         this.tProx_Saturated.Name = "tProx_Saturated";
         this.tProx_Saturated.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.tProx_Saturated.Size = new System.Drawing.Size(114, 21);
         this.tProx_Saturated.TabIndex = 257;
         this.tProx_Saturated.Text = "Prox Not Saturated";
         this.tProx_Saturated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.tProx_Valid.BackColor = System.Drawing.Color.Transparent;
         this.tProx_Valid.Cursor = System.Windows.Forms.Cursors.Default;
         this.tProx_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.tProx_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tProx_Valid.Location = new System.Drawing.Point(4, 31);
         this.tProx_Valid.Name = "tProx_Valid";
         this.tProx_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.tProx_Valid.Size = new System.Drawing.Size(114, 21);
         this.tProx_Valid.TabIndex = 256;
         this.tProx_Valid.Text = "Prox Valid False";
         this.tProx_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.tRegStatus.Location = new System.Drawing.Point(92, 11);
         this.tRegStatus.Name = "tRegStatus";
         this.tRegStatus.Size = new System.Drawing.Size(32, 20);
         this.tRegStatus.TabIndex = 255;
         this.tRegStatus.Text = "255";

         this.tALS_Valid.BackColor = System.Drawing.Color.Transparent;
         this.tALS_Valid.Cursor = System.Windows.Forms.Cursors.Default;
         this.tALS_Valid.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.tALS_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tALS_Valid.Location = new System.Drawing.Point(4, 49);
         this.tALS_Valid.Name = "tALS_Valid";
         this.tALS_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.tALS_Valid.Size = new System.Drawing.Size(114, 21);
         this.tALS_Valid.TabIndex = 230;
         this.tALS_Valid.Text = "ALS Valid False";
         this.tALS_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.l_tRegStatus.BackColor = System.Drawing.SystemColors.Control;
         this.l_tRegStatus.Cursor = System.Windows.Forms.Cursors.Default;
         this.l_tRegStatus.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.l_tRegStatus.ForeColor = System.Drawing.SystemColors.ControlText;
         this.l_tRegStatus.Location = new System.Drawing.Point(3, 10);
         this.l_tRegStatus.Name = "l_tRegStatus";
         this.l_tRegStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.l_tRegStatus.Size = new System.Drawing.Size(87, 21);
         this.l_tRegStatus.TabIndex = 225;
         this.l_tRegStatus.Text = "STATUS (0x13)";
         this.l_tRegStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;



         this.gRegOutProx.Controls.Add(this.tRegPDATAH);
         this.gRegOutProx.Controls.Add(this.tPDATA);
         this.gRegOutProx.Controls.Add(this.nRegPDATA);
         this.gRegOutProx.Controls.Add(this.tRegPDATA);
         this.gRegOutProx.Location = new System.Drawing.Point(143, 163);
         this.gRegOutProx.Name = "gRegOutProx";
         this.gRegOutProx.Size = new System.Drawing.Size(222, 49);
         this.gRegOutProx.TabIndex = 172;
         this.gRegOutProx.TabStop = false;
         this.gRegOutProx.Text = "Proximity";

         this.tRegPDATAH.Location = new System.Drawing.Point(136, 20);
         this.tRegPDATAH.Name = "tRegPDATAH";
         this.tRegPDATAH.Size = new System.Drawing.Size(32, 20);
         this.tRegPDATAH.TabIndex = 261;
         this.tRegPDATAH.Text = "255";

         this.tPDATA.BackColor = System.Drawing.SystemColors.Control;
         this.tPDATA.Cursor = System.Windows.Forms.Cursors.Default;
         this.tPDATA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.tPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tPDATA.Location = new System.Drawing.Point(5, 18);
         this.tPDATA.Name = "tPDATA";
         this.tPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.tPDATA.Size = new System.Drawing.Size(95, 23);
         this.tPDATA.TabIndex = 258;
         this.tPDATA.Text = "PDATA (0x18/19)";
         this.tPDATA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.nRegPDATA.BackColor = System.Drawing.Color.Transparent;
         this.nRegPDATA.Cursor = System.Windows.Forms.Cursors.Default;
         this.nRegPDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nRegPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nRegPDATA.Location = new System.Drawing.Point(167, 19);
         this.nRegPDATA.Name = "nRegPDATA";
         this.nRegPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nRegPDATA.Size = new System.Drawing.Size(54, 19);
         this.nRegPDATA.TabIndex = 65;
         this.nRegPDATA.Text = "0";
         this.nRegPDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

         this.tRegPDATA.Location = new System.Drawing.Point(102, 20);
         this.tRegPDATA.Name = "tRegPDATA";
         this.tRegPDATA.Size = new System.Drawing.Size(32, 20);
         this.tRegPDATA.TabIndex = 259;
         this.tRegPDATA.Text = "255";

         this.tabOutputs.Controls.Add(this.tabOutputRegister);
         this.tabOutputs.Controls.Add(this.tabOutputFunctional);
         this.tabOutputs.Controls.Add(this.tabOutputHisto);
         this.tabOutputs.Controls.Add(this.tabOutputPlot);
         this.tabOutputs.Controls.Add(this.tabOutputOpticalSwitch8);
         this.tabOutputs.Controls.Add(this.tabOutputLuxEqPlot);
         this.tabOutputs.Controls.Add(this.tabOutputGesture4);
         this.tabOutputs.Controls.Add(this.tabOutputTrack);
         this.tabOutputs.Controls.Add(this.tabOutputBlkHair);
         this.tabOutputs.Location = new System.Drawing.Point(401, 57);
         this.tabOutputs.Name = "tabOutputs";
         this.tabOutputs.SelectedIndex = 0;
         this.tabOutputs.Size = new System.Drawing.Size(383, 244);
         this.tabOutputs.TabIndex = 265;
         this.tabOutputs.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);

         this.tabOutputPlot.Controls.Add(this.nPressStartToBegin);
         this.tabOutputPlot.Controls.Add(this.cbClearScale);
         this.tabOutputPlot.Controls.Add(this.cbIRScale);
         this.tabOutputPlot.Controls.Add(this.cbProxScale);
         this.tabOutputPlot.Controls.Add(this.cbLuxScale);
         this.tabOutputPlot.Location = new System.Drawing.Point(4, 22);
         this.tabOutputPlot.Name = "tabOutputPlot";
         this.tabOutputPlot.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputPlot.Size = new System.Drawing.Size(375, 218);
         this.tabOutputPlot.TabIndex = 4;
         this.tabOutputPlot.Text = "Plot";
         this.tabOutputPlot.UseVisualStyleBackColor = true;

         this.nPressStartToBegin.AutoSize = true;
         this.nPressStartToBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.nPressStartToBegin.Location = new System.Drawing.Point(110, 100);
         this.nPressStartToBegin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nPressStartToBegin.Name = "nPressStartToBegin";
         this.nPressStartToBegin.Size = new System.Drawing.Size(100, 13);
         this.nPressStartToBegin.TabIndex = 288;
         this.nPressStartToBegin.Text = "Press Start to Begin";

         this.cbClearScale.DropDownHeight = 130;
         this.cbClearScale.FormattingEnabled = true;
         this.cbClearScale.IntegralHeight = false;
         this.cbClearScale.Items.AddRange(new object[] {
            "No CH0",
            "CH0",
            "CH0 * 10",
            "CH0 / 10",
            "CH0 / 65",
            "CH0-Avg"});
         this.cbClearScale.Location = new System.Drawing.Point(14, 3);
         this.cbClearScale.Name = "cbClearScale";
         this.cbClearScale.Size = new System.Drawing.Size(83, 21);
         this.cbClearScale.TabIndex = 180;
         this.cbClearScale.Text = "No CH0";
         this.cbClearScale.SelectedIndexChanged += new System.EventHandler(this.cbClearScale_SelectedIndexChanged);

         this.cbIRScale.DropDownHeight = 130;
         this.cbIRScale.ForeColor = System.Drawing.Color.Red;
         this.cbIRScale.FormattingEnabled = true;
         this.cbIRScale.IntegralHeight = false;
         this.cbIRScale.Items.AddRange(new object[] {
            "No CH1",
            "CH1",
            "CH1 * 10",
            "CH1 / 10",
            "CH1 / 65"});
         this.cbIRScale.Location = new System.Drawing.Point(103, 3);
         this.cbIRScale.Name = "cbIRScale";
         this.cbIRScale.Size = new System.Drawing.Size(83, 21);
         this.cbIRScale.TabIndex = 179;
         this.cbIRScale.Text = "No CH1";
         this.cbIRScale.SelectedIndexChanged += new System.EventHandler(this.cbIRScale_SelectedIndexChanged);

         this.cbProxScale.DropDownHeight = 130;
         this.cbProxScale.ForeColor = System.Drawing.Color.Green;
         this.cbProxScale.FormattingEnabled = true;
         this.cbProxScale.IntegralHeight = false;
         this.cbProxScale.Items.AddRange(new object[] {
            "No Prox",
            "Prox",
            "Prox*10",
            "Stdev*10",
            "Dist*5"});
         this.cbProxScale.Location = new System.Drawing.Point(192, 3);
         this.cbProxScale.Name = "cbProxScale";
         this.cbProxScale.Size = new System.Drawing.Size(83, 21);
         this.cbProxScale.TabIndex = 178;
         this.cbProxScale.Text = "No Prox";
         this.cbProxScale.SelectedIndexChanged += new System.EventHandler(this.cbProxScale_SelectedIndexChanged);

         this.cbLuxScale.DropDownHeight = 130;
         this.cbLuxScale.ForeColor = System.Drawing.Color.Blue;
         this.cbLuxScale.FormattingEnabled = true;
         this.cbLuxScale.IntegralHeight = false;
         this.cbLuxScale.Items.AddRange(new object[] {
            "No Lux",
            "Lux",
            "Lux*10",
            "Lux*100",
            "Lux/10",
            "Lux/100"});
         this.cbLuxScale.Location = new System.Drawing.Point(281, 3);
         this.cbLuxScale.Name = "cbLuxScale";
         this.cbLuxScale.Size = new System.Drawing.Size(74, 21);
         this.cbLuxScale.TabIndex = 177;
         this.cbLuxScale.Text = "No Lux";
         this.cbLuxScale.SelectedIndexChanged += new System.EventHandler(this.cbLuxScale_SelectedIndexChanged);

         this.tabOutputOpticalSwitch8.Controls.Add(this.cbOpticalSwitchAlgorithm);
         this.tabOutputOpticalSwitch8.Controls.Add(this.cb_OpSw_Add29);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch7);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch6);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch5);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch4);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch3);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch2);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx7);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch1);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar7);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar6);
         this.tabOutputOpticalSwitch8.Controls.Add(this.Switch0);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar5);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar0);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar4);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar3);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar2);
         this.tabOutputOpticalSwitch8.Controls.Add(this.ProxTrackBar1);
         this.tabOutputOpticalSwitch8.Controls.Add(this.bInit_OpSw_All);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx6);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx5);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx4);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx3);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx2);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx1);
         this.tabOutputOpticalSwitch8.Controls.Add(this.nProx0);
         this.tabOutputOpticalSwitch8.Controls.Add(this.lProxTitle);
         this.tabOutputOpticalSwitch8.Controls.Add(this.bDisable_OpSw_All);
         this.tabOutputOpticalSwitch8.Location = new System.Drawing.Point(4, 22);
         this.tabOutputOpticalSwitch8.Name = "tabOutputOpticalSwitch8";
         this.tabOutputOpticalSwitch8.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputOpticalSwitch8.Size = new System.Drawing.Size(375, 218);
         this.tabOutputOpticalSwitch8.TabIndex = 5;
         this.tabOutputOpticalSwitch8.Text = "OpSw";
         this.tabOutputOpticalSwitch8.UseVisualStyleBackColor = true;

         this.cbOpticalSwitchAlgorithm.DropDownHeight = 130;
         this.cbOpticalSwitchAlgorithm.FormattingEnabled = true;
         this.cbOpticalSwitchAlgorithm.IntegralHeight = false;
         this.cbOpticalSwitchAlgorithm.Items.AddRange(new object[] {
            "Optical Slider",
            "Optical Switch"});
         this.cbOpticalSwitchAlgorithm.Location = new System.Drawing.Point(53, 8);
         this.cbOpticalSwitchAlgorithm.Name = "cbOpticalSwitchAlgorithm";
         this.cbOpticalSwitchAlgorithm.Size = new System.Drawing.Size(90, 21);
         this.cbOpticalSwitchAlgorithm.TabIndex = 335;
         this.cbOpticalSwitchAlgorithm.Text = "Optical Slider";

         this.cb_OpSw_Add29.AutoSize = true;
         this.cb_OpSw_Add29.Location = new System.Drawing.Point(153, 12);
         this.cb_OpSw_Add29.Name = "cb_OpSw_Add29";
         this.cb_OpSw_Add29.Size = new System.Drawing.Size(49, 17);
         this.cb_OpSw_Add29.TabIndex = 334;
         this.cb_OpSw_Add29.Text = "0x29";
         this.cb_OpSw_Add29.UseVisualStyleBackColor = true;
         this.cb_OpSw_Add29.CheckedChanged += new System.EventHandler(this.cb_OpSw_Add29_CheckedChanged);

         this.Switch7.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch7.Location = new System.Drawing.Point(25, 172);
         this.Switch7.Name = "Switch7";
         this.Switch7.Size = new System.Drawing.Size(26, 36);
         this.Switch7.TabIndex = 333;
         this.Switch7.Text = "#7";
         this.Switch7.UseVisualStyleBackColor = false;

         this.Switch6.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch6.Location = new System.Drawing.Point(70, 172);
         this.Switch6.Name = "Switch6";
         this.Switch6.Size = new System.Drawing.Size(26, 36);
         this.Switch6.TabIndex = 332;
         this.Switch6.Text = "#6";
         this.Switch6.UseVisualStyleBackColor = false;

         this.Switch5.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch5.Location = new System.Drawing.Point(113, 172);
         this.Switch5.Name = "Switch5";
         this.Switch5.Size = new System.Drawing.Size(26, 36);
         this.Switch5.TabIndex = 331;
         this.Switch5.Text = "#5";
         this.Switch5.UseVisualStyleBackColor = false;

         this.Switch4.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch4.Location = new System.Drawing.Point(158, 172);
         this.Switch4.Name = "Switch4";
         this.Switch4.Size = new System.Drawing.Size(26, 36);
         this.Switch4.TabIndex = 330;
         this.Switch4.Text = "#4";
         this.Switch4.UseVisualStyleBackColor = false;

         this.Switch3.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch3.Location = new System.Drawing.Point(201, 172);
         this.Switch3.Name = "Switch3";
         this.Switch3.Size = new System.Drawing.Size(26, 36);
         this.Switch3.TabIndex = 329;
         this.Switch3.Text = "#3";
         this.Switch3.UseVisualStyleBackColor = false;

         this.Switch2.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch2.Location = new System.Drawing.Point(246, 172);
         this.Switch2.Name = "Switch2";
         this.Switch2.Size = new System.Drawing.Size(26, 36);
         this.Switch2.TabIndex = 328;
         this.Switch2.Text = "#2";
         this.Switch2.UseVisualStyleBackColor = false;

         this.nProx7.AutoSize = true;
         this.nProx7.BackColor = System.Drawing.Color.Transparent;
         this.nProx7.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx7.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx7.Location = new System.Drawing.Point(22, 61);
         this.nProx7.Name = "nProx7";
         this.nProx7.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx7.Size = new System.Drawing.Size(14, 13);
         this.nProx7.TabIndex = 315;
         this.nProx7.Text = "0";
         this.nProx7.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.Switch1.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch1.Location = new System.Drawing.Point(291, 172);
         this.Switch1.Name = "Switch1";
         this.Switch1.Size = new System.Drawing.Size(26, 36);
         this.Switch1.TabIndex = 327;
         this.Switch1.Text = "#1";
         this.Switch1.UseVisualStyleBackColor = false;

         this.ProxTrackBar7.Location = new System.Drawing.Point(15, 83);
         this.ProxTrackBar7.Maximum = 1023;
         this.ProxTrackBar7.Name = "ProxTrackBar7";
         this.ProxTrackBar7.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar7.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar7.TabIndex = 325;

         this.ProxTrackBar6.Location = new System.Drawing.Point(59, 83);
         this.ProxTrackBar6.Maximum = 1023;
         this.ProxTrackBar6.Name = "ProxTrackBar6";
         this.ProxTrackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar6.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar6.TabIndex = 324;

         this.Switch0.BackColor = System.Drawing.Color.Gainsboro;
         this.Switch0.Location = new System.Drawing.Point(331, 172);
         this.Switch0.Name = "Switch0";
         this.Switch0.Size = new System.Drawing.Size(26, 36);
         this.Switch0.TabIndex = 326;
         this.Switch0.Text = "#0";
         this.Switch0.UseVisualStyleBackColor = false;

         this.ProxTrackBar5.Location = new System.Drawing.Point(102, 83);
         this.ProxTrackBar5.Maximum = 1023;
         this.ProxTrackBar5.Name = "ProxTrackBar5";
         this.ProxTrackBar5.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar5.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar5.TabIndex = 323;

         this.ProxTrackBar0.Location = new System.Drawing.Point(323, 83);
         this.ProxTrackBar0.Maximum = 1023;
         this.ProxTrackBar0.Name = "ProxTrackBar0";
         this.ProxTrackBar0.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar0.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar0.TabIndex = 318;

         this.ProxTrackBar4.Location = new System.Drawing.Point(147, 83);
         this.ProxTrackBar4.Maximum = 1023;
         this.ProxTrackBar4.Name = "ProxTrackBar4";
         this.ProxTrackBar4.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar4.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar4.TabIndex = 322;

         this.ProxTrackBar3.Location = new System.Drawing.Point(190, 83);
         this.ProxTrackBar3.Maximum = 1023;
         this.ProxTrackBar3.Name = "ProxTrackBar3";
         this.ProxTrackBar3.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar3.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar3.TabIndex = 321;

         this.ProxTrackBar2.Location = new System.Drawing.Point(235, 83);
         this.ProxTrackBar2.Maximum = 1023;
         this.ProxTrackBar2.Name = "ProxTrackBar2";
         this.ProxTrackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar2.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar2.TabIndex = 320;

         this.ProxTrackBar1.Location = new System.Drawing.Point(279, 83);
         this.ProxTrackBar1.Maximum = 1023;
         this.ProxTrackBar1.Name = "ProxTrackBar1";
         this.ProxTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.ProxTrackBar1.Size = new System.Drawing.Size(45, 80);
         this.ProxTrackBar1.TabIndex = 319;

         this.bInit_OpSw_All.BackColor = System.Drawing.SystemColors.Control;
         this.bInit_OpSw_All.Cursor = System.Windows.Forms.Cursors.Default;
         this.bInit_OpSw_All.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.bInit_OpSw_All.ForeColor = System.Drawing.SystemColors.ControlText;
         this.bInit_OpSw_All.Location = new System.Drawing.Point(205, 7);
         this.bInit_OpSw_All.Name = "bInit_OpSw_All";
         this.bInit_OpSw_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.bInit_OpSw_All.Size = new System.Drawing.Size(72, 25);
         this.bInit_OpSw_All.TabIndex = 317;
         this.bInit_OpSw_All.Text = "Init All";
         this.bInit_OpSw_All.UseVisualStyleBackColor = false;
         this.bInit_OpSw_All.Click += new System.EventHandler(this.bInit_OpSw_All_Click);

         this.nProx6.AutoSize = true;
         this.nProx6.BackColor = System.Drawing.Color.Transparent;
         this.nProx6.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx6.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx6.Location = new System.Drawing.Point(67, 61);
         this.nProx6.Name = "nProx6";
         this.nProx6.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx6.Size = new System.Drawing.Size(14, 13);
         this.nProx6.TabIndex = 314;
         this.nProx6.Text = "0";
         this.nProx6.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx5.AutoSize = true;
         this.nProx5.BackColor = System.Drawing.Color.Transparent;
         this.nProx5.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx5.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx5.Location = new System.Drawing.Point(110, 61);
         this.nProx5.Name = "nProx5";
         this.nProx5.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx5.Size = new System.Drawing.Size(14, 13);
         this.nProx5.TabIndex = 313;
         this.nProx5.Text = "0";
         this.nProx5.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx4.AutoSize = true;
         this.nProx4.BackColor = System.Drawing.Color.Transparent;
         this.nProx4.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx4.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx4.Location = new System.Drawing.Point(156, 61);
         this.nProx4.Name = "nProx4";
         this.nProx4.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx4.Size = new System.Drawing.Size(14, 13);
         this.nProx4.TabIndex = 312;
         this.nProx4.Text = "0";
         this.nProx4.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx3.AutoSize = true;
         this.nProx3.BackColor = System.Drawing.Color.Transparent;
         this.nProx3.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx3.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx3.Location = new System.Drawing.Point(198, 61);
         this.nProx3.Name = "nProx3";
         this.nProx3.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx3.Size = new System.Drawing.Size(14, 13);
         this.nProx3.TabIndex = 311;
         this.nProx3.Text = "0";
         this.nProx3.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx2.AutoSize = true;
         this.nProx2.BackColor = System.Drawing.Color.Transparent;
         this.nProx2.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx2.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx2.Location = new System.Drawing.Point(243, 61);
         this.nProx2.Name = "nProx2";
         this.nProx2.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx2.Size = new System.Drawing.Size(14, 13);
         this.nProx2.TabIndex = 310;
         this.nProx2.Text = "0";
         this.nProx2.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx1.AutoSize = true;
         this.nProx1.BackColor = System.Drawing.Color.Transparent;
         this.nProx1.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx1.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx1.Location = new System.Drawing.Point(288, 61);
         this.nProx1.Name = "nProx1";
         this.nProx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx1.Size = new System.Drawing.Size(14, 13);
         this.nProx1.TabIndex = 309;
         this.nProx1.Text = "0";
         this.nProx1.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nProx0.AutoSize = true;
         this.nProx0.BackColor = System.Drawing.Color.Transparent;
         this.nProx0.Cursor = System.Windows.Forms.Cursors.Default;
         this.nProx0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nProx0.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nProx0.Location = new System.Drawing.Point(329, 61);
         this.nProx0.Name = "nProx0";
         this.nProx0.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nProx0.Size = new System.Drawing.Size(14, 13);
         this.nProx0.TabIndex = 307;
         this.nProx0.Text = "0";
         this.nProx0.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.lProxTitle.BackColor = System.Drawing.Color.Transparent;
         this.lProxTitle.Cursor = System.Windows.Forms.Cursors.Default;
         this.lProxTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lProxTitle.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lProxTitle.Location = new System.Drawing.Point(7, 12);
         this.lProxTitle.Name = "lProxTitle";
         this.lProxTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lProxTitle.Size = new System.Drawing.Size(48, 18);
         this.lProxTitle.TabIndex = 308;
         this.lProxTitle.Text = "Prox";

         this.bDisable_OpSw_All.BackColor = System.Drawing.SystemColors.Control;
         this.bDisable_OpSw_All.Cursor = System.Windows.Forms.Cursors.Default;
         this.bDisable_OpSw_All.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.bDisable_OpSw_All.ForeColor = System.Drawing.SystemColors.ControlText;
         this.bDisable_OpSw_All.Location = new System.Drawing.Point(283, 7);
         this.bDisable_OpSw_All.Name = "bDisable_OpSw_All";
         this.bDisable_OpSw_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.bDisable_OpSw_All.Size = new System.Drawing.Size(72, 25);
         this.bDisable_OpSw_All.TabIndex = 306;
         this.bDisable_OpSw_All.Text = "Disable All";
         this.bDisable_OpSw_All.UseVisualStyleBackColor = false;
         this.bDisable_OpSw_All.Click += new System.EventHandler(this.bDisable_OpSw_All_Click);

         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_Ratio);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_Ratio);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_IRF);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_IRF);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_C1DATA);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_C0DATA);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_C0DATA);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_C1DATA);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEqSaturation);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_CPL);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_CPL);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_CalcLux1);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_CalcLux1);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_CalcLux2);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_CalcLux2);
         this.tabOutputLuxEqPlot.Controls.Add(this.nLuxEq_CalcLux);
         this.tabOutputLuxEqPlot.Controls.Add(this.l_nLuxEq_CalcLux);
         this.tabOutputLuxEqPlot.Location = new System.Drawing.Point(4, 22);
         this.tabOutputLuxEqPlot.Name = "tabOutputLuxEqPlot";
         this.tabOutputLuxEqPlot.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputLuxEqPlot.Size = new System.Drawing.Size(375, 218);
         this.tabOutputLuxEqPlot.TabIndex = 6;
         this.tabOutputLuxEqPlot.Text = "LuxEqPlot";
         this.tabOutputLuxEqPlot.UseVisualStyleBackColor = true;

         this.l_nLuxEq_Ratio.AutoSize = true;
         this.l_nLuxEq_Ratio.Location = new System.Drawing.Point(223, 195);
         this.l_nLuxEq_Ratio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.l_nLuxEq_Ratio.Name = "l_nLuxEq_Ratio";
         this.l_nLuxEq_Ratio.Size = new System.Drawing.Size(32, 13);
         this.l_nLuxEq_Ratio.TabIndex = 353;
         this.l_nLuxEq_Ratio.Text = "Ratio";

         this.nLuxEq_Ratio.AutoSize = true;
         this.nLuxEq_Ratio.Location = new System.Drawing.Point(263, 195);
         this.nLuxEq_Ratio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nLuxEq_Ratio.Name = "nLuxEq_Ratio";
         this.nLuxEq_Ratio.Size = new System.Drawing.Size(10, 13);
         this.nLuxEq_Ratio.TabIndex = 354;
         this.nLuxEq_Ratio.Text = ".";

         this.l_nLuxEq_IRF.AutoSize = true;
         this.l_nLuxEq_IRF.Location = new System.Drawing.Point(92, 95);
         this.l_nLuxEq_IRF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.l_nLuxEq_IRF.Name = "l_nLuxEq_IRF";
         this.l_nLuxEq_IRF.Size = new System.Drawing.Size(24, 13);
         this.l_nLuxEq_IRF.TabIndex = 351;
         this.l_nLuxEq_IRF.Text = "IRF";

         this.nLuxEq_IRF.AutoSize = true;
         this.nLuxEq_IRF.Location = new System.Drawing.Point(93, 111);
         this.nLuxEq_IRF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nLuxEq_IRF.Name = "nLuxEq_IRF";
         this.nLuxEq_IRF.Size = new System.Drawing.Size(10, 13);
         this.nLuxEq_IRF.TabIndex = 352;
         this.nLuxEq_IRF.Text = ".";

         this.l_nLuxEq_C1DATA.AutoSize = true;
         this.l_nLuxEq_C1DATA.Location = new System.Drawing.Point(234, 6);
         this.l_nLuxEq_C1DATA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.l_nLuxEq_C1DATA.Name = "l_nLuxEq_C1DATA";
         this.l_nLuxEq_C1DATA.Size = new System.Drawing.Size(28, 13);
         this.l_nLuxEq_C1DATA.TabIndex = 349;
         this.l_nLuxEq_C1DATA.Text = "CH1";

         this.l_nLuxEq_C0DATA.AutoSize = true;
         this.l_nLuxEq_C0DATA.Location = new System.Drawing.Point(177, 6);
         this.l_nLuxEq_C0DATA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.l_nLuxEq_C0DATA.Name = "l_nLuxEq_C0DATA";
         this.l_nLuxEq_C0DATA.Size = new System.Drawing.Size(28, 13);
         this.l_nLuxEq_C0DATA.TabIndex = 349;
         this.l_nLuxEq_C0DATA.Text = "CH0";

         this.nLuxEq_C0DATA.AutoSize = true;
         this.nLuxEq_C0DATA.Location = new System.Drawing.Point(177, 22);
         this.nLuxEq_C0DATA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nLuxEq_C0DATA.Name = "nLuxEq_C0DATA";
         this.nLuxEq_C0DATA.Size = new System.Drawing.Size(10, 13);
         this.nLuxEq_C0DATA.TabIndex = 349;
         this.nLuxEq_C0DATA.Text = ".";

         this.nLuxEq_C1DATA.AutoSize = true;
         this.nLuxEq_C1DATA.Location = new System.Drawing.Point(235, 22);
         this.nLuxEq_C1DATA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nLuxEq_C1DATA.Name = "nLuxEq_C1DATA";
         this.nLuxEq_C1DATA.Size = new System.Drawing.Size(10, 13);
         this.nLuxEq_C1DATA.TabIndex = 350;
         this.nLuxEq_C1DATA.Text = ".";

         this.nLuxEqSaturation.Location = new System.Drawing.Point(6, 171);
         this.nLuxEqSaturation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.nLuxEqSaturation.Name = "nLuxEqSaturation";
         this.nLuxEqSaturation.Size = new System.Drawing.Size(120, 37);
         this.nLuxEqSaturation.TabIndex = 332;
         this.nLuxEqSaturation.Text = ".";

         this.tabOutputGesture4.Controls.Add(this.bClearText);
         this.tabOutputGesture4.Controls.Add(this.nGesText);
         this.tabOutputGesture4.Controls.Add(this.pbGesture_Canvas);
         this.tabOutputGesture4.Controls.Add(this.nGProx7);
         this.tabOutputGesture4.Controls.Add(this.nGProx6);
         this.tabOutputGesture4.Controls.Add(this.nGProx1);
         this.tabOutputGesture4.Controls.Add(this.cbGestureAlgorithm);
         this.tabOutputGesture4.Controls.Add(this.cb_Gesture_Add29);
         this.tabOutputGesture4.Controls.Add(this.GtrackBar6);
         this.tabOutputGesture4.Controls.Add(this.GtrackBar7);
         this.tabOutputGesture4.Controls.Add(this.GtrackBar1);
         this.tabOutputGesture4.Controls.Add(this.bInit_Gesture_All);
         this.tabOutputGesture4.Controls.Add(this.bDisable_Gesture_All);
         this.tabOutputGesture4.Location = new System.Drawing.Point(4, 22);
         this.tabOutputGesture4.Name = "tabOutputGesture4";
         this.tabOutputGesture4.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputGesture4.Size = new System.Drawing.Size(375, 218);
         this.tabOutputGesture4.TabIndex = 7;
         this.tabOutputGesture4.Text = "Gesture";
         this.tabOutputGesture4.UseVisualStyleBackColor = true;

         this.bClearText.BackColor = System.Drawing.SystemColors.Control;
         this.bClearText.Cursor = System.Windows.Forms.Cursors.Default;
         this.bClearText.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.bClearText.ForeColor = System.Drawing.SystemColors.ControlText;
         this.bClearText.Location = new System.Drawing.Point(6, 194);
         this.bClearText.Name = "bClearText";
         this.bClearText.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.bClearText.Size = new System.Drawing.Size(98, 22);
         this.bClearText.TabIndex = 368;
         this.bClearText.Text = "Clear Text";
         this.bClearText.UseVisualStyleBackColor = false;
         this.bClearText.Click += new System.EventHandler(this.bClearText_Click);

         this.nGesText.Location = new System.Drawing.Point(6, 6);
         this.nGesText.Name = "nGesText";
         this.nGesText.Size = new System.Drawing.Size(98, 186);
         this.nGesText.TabIndex = 367;
         this.nGesText.Text = "";

         this.pbGesture_Canvas.Location = new System.Drawing.Point(110, 38);
         this.pbGesture_Canvas.Name = "pbGesture_Canvas";
         this.pbGesture_Canvas.Size = new System.Drawing.Size(254, 176);
         this.pbGesture_Canvas.TabIndex = 366;
         this.pbGesture_Canvas.TabStop = false;

         this.nGProx7.AutoSize = true;
         this.nGProx7.BackColor = System.Drawing.Color.Transparent;
         this.nGProx7.Cursor = System.Windows.Forms.Cursors.Default;
         this.nGProx7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nGProx7.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nGProx7.Location = new System.Drawing.Point(349, 183);
         this.nGProx7.Name = "nGProx7";
         this.nGProx7.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nGProx7.Size = new System.Drawing.Size(14, 13);
         this.nGProx7.TabIndex = 345;
         this.nGProx7.Text = "0";
         this.nGProx7.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nGProx6.AutoSize = true;
         this.nGProx6.BackColor = System.Drawing.Color.Transparent;
         this.nGProx6.Cursor = System.Windows.Forms.Cursors.Default;
         this.nGProx6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nGProx6.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nGProx6.Location = new System.Drawing.Point(34, 182);
         this.nGProx6.Name = "nGProx6";
         this.nGProx6.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nGProx6.Size = new System.Drawing.Size(14, 13);
         this.nGProx6.TabIndex = 344;
         this.nGProx6.Text = "0";
         this.nGProx6.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nGProx1.AutoSize = true;
         this.nGProx1.BackColor = System.Drawing.Color.Transparent;
         this.nGProx1.Cursor = System.Windows.Forms.Cursors.Default;
         this.nGProx1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nGProx1.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nGProx1.Location = new System.Drawing.Point(350, 90);
         this.nGProx1.Name = "nGProx1";
         this.nGProx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nGProx1.Size = new System.Drawing.Size(14, 13);
         this.nGProx1.TabIndex = 339;
         this.nGProx1.Text = "0";
         this.nGProx1.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.cbGestureAlgorithm.DropDownHeight = 130;
         this.cbGestureAlgorithm.FormattingEnabled = true;
         this.cbGestureAlgorithm.IntegralHeight = false;
         this.cbGestureAlgorithm.Items.AddRange(new object[] {
            "Algorithm 0",
            "Gesture4",
            "Quick Buttons",
            "Buttons",
            "Spots",
            "Lines"});
         this.cbGestureAlgorithm.Location = new System.Drawing.Point(110, 8);
         this.cbGestureAlgorithm.Name = "cbGestureAlgorithm";
         this.cbGestureAlgorithm.Size = new System.Drawing.Size(80, 21);
         this.cbGestureAlgorithm.TabIndex = 365;
         this.cbGestureAlgorithm.Text = "Algorithm 0";

         this.cb_Gesture_Add29.AutoSize = true;
         this.cb_Gesture_Add29.Location = new System.Drawing.Point(196, 10);
         this.cb_Gesture_Add29.Name = "cb_Gesture_Add29";
         this.cb_Gesture_Add29.Size = new System.Drawing.Size(49, 17);
         this.cb_Gesture_Add29.TabIndex = 363;
         this.cb_Gesture_Add29.Text = "0x29";
         this.cb_Gesture_Add29.UseVisualStyleBackColor = true;
         this.cb_Gesture_Add29.CheckedChanged += new System.EventHandler(this.cb_Gesture_Add29_CheckedChanged);

         this.GtrackBar6.Location = new System.Drawing.Point(10, 125);
         this.GtrackBar6.Maximum = 7;
         this.GtrackBar6.Name = "GtrackBar6";
         this.GtrackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.GtrackBar6.Size = new System.Drawing.Size(45, 71);
         this.GtrackBar6.TabIndex = 353;

         this.GtrackBar7.Location = new System.Drawing.Point(323, 125);
         this.GtrackBar7.Maximum = 7;
         this.GtrackBar7.Name = "GtrackBar7";
         this.GtrackBar7.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.GtrackBar7.Size = new System.Drawing.Size(45, 71);
         this.GtrackBar7.TabIndex = 354;

         this.GtrackBar1.Location = new System.Drawing.Point(323, 32);
         this.GtrackBar1.Maximum = 7;
         this.GtrackBar1.Name = "GtrackBar1";
         this.GtrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
         this.GtrackBar1.Size = new System.Drawing.Size(45, 71);
         this.GtrackBar1.TabIndex = 348;

         this.bInit_Gesture_All.BackColor = System.Drawing.SystemColors.Control;
         this.bInit_Gesture_All.Cursor = System.Windows.Forms.Cursors.Default;
         this.bInit_Gesture_All.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.bInit_Gesture_All.ForeColor = System.Drawing.SystemColors.ControlText;
         this.bInit_Gesture_All.Location = new System.Drawing.Point(246, 6);
         this.bInit_Gesture_All.Name = "bInit_Gesture_All";
         this.bInit_Gesture_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.bInit_Gesture_All.Size = new System.Drawing.Size(53, 25);
         this.bInit_Gesture_All.TabIndex = 346;
         this.bInit_Gesture_All.Text = "Init All";
         this.bInit_Gesture_All.UseVisualStyleBackColor = false;
         this.bInit_Gesture_All.Click += new System.EventHandler(this.bInit_Gesture_All_Click);

         this.bDisable_Gesture_All.BackColor = System.Drawing.SystemColors.Control;
         this.bDisable_Gesture_All.Cursor = System.Windows.Forms.Cursors.Default;
         this.bDisable_Gesture_All.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.bDisable_Gesture_All.ForeColor = System.Drawing.SystemColors.ControlText;
         this.bDisable_Gesture_All.Location = new System.Drawing.Point(303, 6);
         this.bDisable_Gesture_All.Name = "bDisable_Gesture_All";
         this.bDisable_Gesture_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.bDisable_Gesture_All.Size = new System.Drawing.Size(68, 25);
         this.bDisable_Gesture_All.TabIndex = 336;
         this.bDisable_Gesture_All.Text = "Disable All";
         this.bDisable_Gesture_All.UseVisualStyleBackColor = false;

         this.tabOutputTrack.Controls.Add(this.pbTrack_Canvas);
         this.tabOutputTrack.Controls.Add(this.l_nAvgLux);
         this.tabOutputTrack.Controls.Add(this.l_nElevation);
         this.tabOutputTrack.Controls.Add(this.l_nAzimuth);
         this.tabOutputTrack.Controls.Add(this.nAvgLux);
         this.tabOutputTrack.Controls.Add(this.nElevation);
         this.tabOutputTrack.Controls.Add(this.nAzimuth);
         this.tabOutputTrack.Controls.Add(this.nLux7);
         this.tabOutputTrack.Controls.Add(this.nLux0);
         this.tabOutputTrack.Controls.Add(this.nLux1);
         this.tabOutputTrack.Controls.Add(this.nLux2);
         this.tabOutputTrack.Controls.Add(this.nLux3);
         this.tabOutputTrack.Controls.Add(this.nLux4);
         this.tabOutputTrack.Controls.Add(this.nLux5);
         this.tabOutputTrack.Controls.Add(this.nLux6);
         this.tabOutputTrack.Location = new System.Drawing.Point(4, 22);
         this.tabOutputTrack.Name = "tabOutputTrack";
         this.tabOutputTrack.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputTrack.Size = new System.Drawing.Size(375, 218);
         this.tabOutputTrack.TabIndex = 8;
         this.tabOutputTrack.Text = "Track";
         this.tabOutputTrack.UseVisualStyleBackColor = true;

         this.pbTrack_Canvas.Location = new System.Drawing.Point(158, 3);
         this.pbTrack_Canvas.Name = "pbTrack_Canvas";
         this.pbTrack_Canvas.Size = new System.Drawing.Size(212, 176);
         this.pbTrack_Canvas.TabIndex = 367;
         this.pbTrack_Canvas.TabStop = false;

         this.l_nAvgLux.BackColor = System.Drawing.Color.White;
         this.l_nAvgLux.Cursor = System.Windows.Forms.Cursors.Default;
         this.l_nAvgLux.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.l_nAvgLux.ForeColor = System.Drawing.SystemColors.ControlText;
         this.l_nAvgLux.Location = new System.Drawing.Point(14, 101);
         this.l_nAvgLux.Name = "l_nAvgLux";
         this.l_nAvgLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.l_nAvgLux.Size = new System.Drawing.Size(58, 28);
         this.l_nAvgLux.TabIndex = 329;
         this.l_nAvgLux.Text = "Avg Lux";
         this.l_nAvgLux.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.l_nElevation.BackColor = System.Drawing.Color.White;
         this.l_nElevation.Cursor = System.Windows.Forms.Cursors.Default;
         this.l_nElevation.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.l_nElevation.ForeColor = System.Drawing.SystemColors.ControlText;
         this.l_nElevation.Location = new System.Drawing.Point(14, 75);
         this.l_nElevation.Name = "l_nElevation";
         this.l_nElevation.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.l_nElevation.Size = new System.Drawing.Size(58, 28);
         this.l_nElevation.TabIndex = 328;
         this.l_nElevation.Text = "Elevation";
         this.l_nElevation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.l_nAzimuth.BackColor = System.Drawing.Color.White;
         this.l_nAzimuth.Cursor = System.Windows.Forms.Cursors.Default;
         this.l_nAzimuth.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.l_nAzimuth.ForeColor = System.Drawing.SystemColors.ControlText;
         this.l_nAzimuth.Location = new System.Drawing.Point(14, 49);
         this.l_nAzimuth.Name = "l_nAzimuth";
         this.l_nAzimuth.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.l_nAzimuth.Size = new System.Drawing.Size(58, 28);
         this.l_nAzimuth.TabIndex = 327;
         this.l_nAzimuth.Text = "Azimuth";
         this.l_nAzimuth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.nAvgLux.AutoSize = true;
         this.nAvgLux.BackColor = System.Drawing.Color.Transparent;
         this.nAvgLux.Cursor = System.Windows.Forms.Cursors.Default;
         this.nAvgLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nAvgLux.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nAvgLux.Location = new System.Drawing.Point(79, 109);
         this.nAvgLux.Name = "nAvgLux";
         this.nAvgLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nAvgLux.Size = new System.Drawing.Size(14, 13);
         this.nAvgLux.TabIndex = 326;
         this.nAvgLux.Text = "0";
         this.nAvgLux.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nElevation.AutoSize = true;
         this.nElevation.BackColor = System.Drawing.Color.Transparent;
         this.nElevation.Cursor = System.Windows.Forms.Cursors.Default;
         this.nElevation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nElevation.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nElevation.Location = new System.Drawing.Point(79, 82);
         this.nElevation.Name = "nElevation";
         this.nElevation.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nElevation.Size = new System.Drawing.Size(14, 13);
         this.nElevation.TabIndex = 325;
         this.nElevation.Text = "0";
         this.nElevation.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nAzimuth.AutoSize = true;
         this.nAzimuth.BackColor = System.Drawing.Color.Transparent;
         this.nAzimuth.Cursor = System.Windows.Forms.Cursors.Default;
         this.nAzimuth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nAzimuth.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nAzimuth.Location = new System.Drawing.Point(79, 56);
         this.nAzimuth.Name = "nAzimuth";
         this.nAzimuth.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nAzimuth.Size = new System.Drawing.Size(14, 13);
         this.nAzimuth.TabIndex = 324;
         this.nAzimuth.Text = "0";
         this.nAzimuth.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux7.AutoSize = true;
         this.nLux7.BackColor = System.Drawing.Color.Transparent;
         this.nLux7.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux7.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux7.Location = new System.Drawing.Point(332, 192);
         this.nLux7.Name = "nLux7";
         this.nLux7.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux7.Size = new System.Drawing.Size(14, 13);
         this.nLux7.TabIndex = 323;
         this.nLux7.Text = "0";
         this.nLux7.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux0.AutoSize = true;
         this.nLux0.BackColor = System.Drawing.Color.Transparent;
         this.nLux0.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux0.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux0.Location = new System.Drawing.Point(24, 192);
         this.nLux0.Name = "nLux0";
         this.nLux0.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux0.Size = new System.Drawing.Size(14, 13);
         this.nLux0.TabIndex = 322;
         this.nLux0.Text = "0";
         this.nLux0.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux1.AutoSize = true;
         this.nLux1.BackColor = System.Drawing.Color.Transparent;
         this.nLux1.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux1.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux1.Location = new System.Drawing.Point(67, 192);
         this.nLux1.Name = "nLux1";
         this.nLux1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux1.Size = new System.Drawing.Size(14, 13);
         this.nLux1.TabIndex = 321;
         this.nLux1.Text = "0";
         this.nLux1.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux2.AutoSize = true;
         this.nLux2.BackColor = System.Drawing.Color.Transparent;
         this.nLux2.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux2.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux2.Location = new System.Drawing.Point(113, 192);
         this.nLux2.Name = "nLux2";
         this.nLux2.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux2.Size = new System.Drawing.Size(14, 13);
         this.nLux2.TabIndex = 320;
         this.nLux2.Text = "0";
         this.nLux2.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux3.AutoSize = true;
         this.nLux3.BackColor = System.Drawing.Color.Transparent;
         this.nLux3.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux3.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux3.Location = new System.Drawing.Point(155, 192);
         this.nLux3.Name = "nLux3";
         this.nLux3.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux3.Size = new System.Drawing.Size(14, 13);
         this.nLux3.TabIndex = 319;
         this.nLux3.Text = "0";
         this.nLux3.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux4.AutoSize = true;
         this.nLux4.BackColor = System.Drawing.Color.Transparent;
         this.nLux4.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux4.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux4.Location = new System.Drawing.Point(200, 192);
         this.nLux4.Name = "nLux4";
         this.nLux4.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux4.Size = new System.Drawing.Size(14, 13);
         this.nLux4.TabIndex = 318;
         this.nLux4.Text = "0";
         this.nLux4.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux5.AutoSize = true;
         this.nLux5.BackColor = System.Drawing.Color.Transparent;
         this.nLux5.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux5.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux5.Location = new System.Drawing.Point(245, 192);
         this.nLux5.Name = "nLux5";
         this.nLux5.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux5.Size = new System.Drawing.Size(14, 13);
         this.nLux5.TabIndex = 317;
         this.nLux5.Text = "0";
         this.nLux5.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.nLux6.AutoSize = true;
         this.nLux6.BackColor = System.Drawing.Color.Transparent;
         this.nLux6.Cursor = System.Windows.Forms.Cursors.Default;
         this.nLux6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.nLux6.ForeColor = System.Drawing.SystemColors.ControlText;
         this.nLux6.Location = new System.Drawing.Point(286, 192);
         this.nLux6.Name = "nLux6";
         this.nLux6.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.nLux6.Size = new System.Drawing.Size(14, 13);
         this.nLux6.TabIndex = 316;
         this.nLux6.Text = "0";
         this.nLux6.TextAlign = System.Drawing.ContentAlignment.TopRight;

         this.tabOutputBlkHair.Controls.Add(this.gOutFunctProx1);
         this.tabOutputBlkHair.Location = new System.Drawing.Point(4, 22);
         this.tabOutputBlkHair.Name = "tabOutputBlkHair";
         this.tabOutputBlkHair.Padding = new System.Windows.Forms.Padding(3);
         this.tabOutputBlkHair.Size = new System.Drawing.Size(375, 218);
         this.tabOutputBlkHair.TabIndex = 9;
         this.tabOutputBlkHair.Text = "BlkHairDemo";
         this.tabOutputBlkHair.UseVisualStyleBackColor = true;

         this.gOutFunctProx1.Controls.Add(this.lPOffsetcal_Cal);
         this.gOutFunctProx1.Controls.Add(this.lPOffsetcal_Open);

      }


   }
}
