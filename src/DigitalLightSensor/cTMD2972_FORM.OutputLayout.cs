/*
 * Sets layout, fonts, default text and event handlers for the form's register readouts, status
 * group and output tabs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DigitalLightSensor
{
	public partial class cTMD2972_FORM : Form, IChildClosing
	{
		/// <summary>
		/// Assigns properties only, so every control it touches must already be constructed.
		/// </summary>
		private void InitializeComponentPart7()
		{
			// 
			// tRegC1DATAL
			// 
			tRegC1DATAL.TabIndex = 258;
			tRegC1DATAL.Text = "255";
			// 
			// l_C1DATA
			// 
			l_C1DATA.BackColor = System.Drawing.SystemColors.Control;
			l_C1DATA.Cursor = System.Windows.Forms.Cursors.Default;
			l_C1DATA.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_C1DATA.ForeColor = System.Drawing.SystemColors.ControlText;
			l_C1DATA.ImageAlign = ContentAlignment.MiddleLeft;
			l_C1DATA.Location = new System.Drawing.Point(6, 45);
			l_C1DATA.Name = "l_C1DATA";
			l_C1DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_C1DATA.Size = new System.Drawing.Size(94, 23);
			l_C1DATA.TabIndex = 257;
			l_C1DATA.Text = "C1DATA(0x16/17)";
			l_C1DATA.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nRegIRDATA
			// 
			nRegIRDATA.BackColor = System.Drawing.Color.Transparent;
			nRegIRDATA.Cursor = System.Windows.Forms.Cursors.Default;
			nRegIRDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nRegIRDATA.ForeColor = System.Drawing.Color.Red;
			nRegIRDATA.Location = new System.Drawing.Point(103 + 58, 42 + 5);
			nRegIRDATA.Name = "nRegIRDATA";
			nRegIRDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nRegIRDATA.Size = new System.Drawing.Size(58, 18 + 1);
			nRegIRDATA.TabIndex = 157;
			nRegIRDATA.Text = "0";
			nRegIRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tRegC0DATAH
			// 
			tRegC0DATAH.Location = new System.Drawing.Point(136, 18);
			tRegC0DATAH.Name = "tRegC0DATAH";
			tRegC0DATAH.Size = new System.Drawing.Size(32, 20);
			tRegC0DATAH.TabIndex = 256;
			tRegC0DATAH.Text = "255";
			// 
			// nRegCDATA
			// 
			nRegCDATA.BackColor = System.Drawing.Color.Transparent;
			nRegCDATA.Cursor = System.Windows.Forms.Cursors.Default;
			nRegCDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nRegCDATA.ForeColor = System.Drawing.SystemColors.ControlText;
			errorProvider1.SetIconAlignment(nRegCDATA, ErrorIconAlignment.MiddleLeft);
			nRegCDATA.Location = new System.Drawing.Point(170 - 5, 17 + 2);
			nRegCDATA.Name = "nRegCDATA";
			nRegCDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nRegCDATA.Size = new System.Drawing.Size(50 + 4, 18 + 1);
			nRegCDATA.TabIndex = 161;
			nRegCDATA.Text = "0";
			nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tRegC0DATAL
			// 
			tRegC0DATAL.Location = new System.Drawing.Point(100, 18);
			tRegC0DATAL.Name = "tRegC0DATAL";
			tRegC0DATAL.Size = new System.Drawing.Size(32, 20);
			tRegC0DATAL.TabIndex = 254;
			tRegC0DATAL.Text = "255";
			// 
			// l_C0DATA
			// 
			l_C0DATA.BackColor = System.Drawing.SystemColors.Control;
			l_C0DATA.Cursor = System.Windows.Forms.Cursors.Default;
			l_C0DATA.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_C0DATA.ForeColor = System.Drawing.SystemColors.ControlText;
			l_C0DATA.ImageAlign = ContentAlignment.MiddleLeft;
			l_C0DATA.Location = new System.Drawing.Point(6, 17);
			l_C0DATA.Name = "l_C0DATA";
			l_C0DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_C0DATA.Size = new System.Drawing.Size(94, 23);
			l_C0DATA.TabIndex = 225;
			l_C0DATA.Text = "C0DATA(0x14/15)";
			l_C0DATA.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// gStatus
			// 
			gStatus.Controls.Add(tProx_Saturated);
			gStatus.Controls.Add(tProx_Valid);
			gStatus.Controls.Add(tRegStatus);
			gStatus.Controls.Add(tALS_Valid);
			gStatus.Controls.Add(l_tRegStatus);
			gStatus.Location = new System.Drawing.Point(6, 35);
			gStatus.Name = "gStatus";
			gStatus.Size = new System.Drawing.Size(128, 88);
			gStatus.TabIndex = 254;
			gStatus.TabStop = false;
			// 
			// tProx_Saturated
			// 
			tProx_Saturated.BackColor = System.Drawing.Color.Transparent;
			tProx_Saturated.Cursor = System.Windows.Forms.Cursors.Default;
			tProx_Saturated.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tProx_Saturated.ForeColor = System.Drawing.SystemColors.ControlText;
			tProx_Saturated.Location = new System.Drawing.Point(6, 66);
			tProx_Saturated.Name = "tProx_Saturated";
			tProx_Saturated.RightToLeft = System.Windows.Forms.RightToLeft.No;
			tProx_Saturated.Size = new System.Drawing.Size(117 - 3, 21);
			tProx_Saturated.TabIndex = 257;
			tProx_Saturated.Text = "Prox Not Saturated";
			tProx_Saturated.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tProx_Valid
			// 
			tProx_Valid.BackColor = System.Drawing.Color.Transparent;
			tProx_Valid.Cursor = System.Windows.Forms.Cursors.Default;
			tProx_Valid.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tProx_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
			tProx_Valid.Location = new System.Drawing.Point(4, 31);
			tProx_Valid.Name = "tProx_Valid";
			tProx_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			tProx_Valid.Size = new System.Drawing.Size(117 - 3, 21);
			tProx_Valid.TabIndex = 256;
			tProx_Valid.Text = "Prox Valid False";
			tProx_Valid.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tRegStatus
			// 
			tRegStatus.Location = new System.Drawing.Point(92, 11);
			tRegStatus.Name = "tRegStatus";
			tRegStatus.Size = new System.Drawing.Size(32, 20);
			tRegStatus.TabIndex = 255;
			tRegStatus.Text = "255";
			// 
			// tALS_Valid
			// 
			tALS_Valid.BackColor = System.Drawing.Color.Transparent;
			tALS_Valid.Cursor = System.Windows.Forms.Cursors.Default;
			tALS_Valid.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tALS_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
			tALS_Valid.Location = new System.Drawing.Point(4, 49);
			tALS_Valid.Name = "tALS_Valid";
			tALS_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			tALS_Valid.Size = new System.Drawing.Size(118 - 4, 21);
			tALS_Valid.TabIndex = 230;
			tALS_Valid.Text = "ALS Valid False";
			tALS_Valid.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// l_tRegStatus
			// 
			l_tRegStatus.BackColor = System.Drawing.SystemColors.Control;
			l_tRegStatus.Cursor = System.Windows.Forms.Cursors.Default;
			l_tRegStatus.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_tRegStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			l_tRegStatus.Location = new System.Drawing.Point(3, 10);
			l_tRegStatus.Name = "l_tRegStatus";
			l_tRegStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_tRegStatus.Size = new System.Drawing.Size(87, 21);
			l_tRegStatus.TabIndex = 225;
			l_tRegStatus.Text = "STATUS (0x13)";
			l_tRegStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gRegOutProx
			// 
			gRegOutProx.Controls.Add(tRegPDATAH);
			gRegOutProx.Controls.Add(tPDATA);
			gRegOutProx.Controls.Add(nRegPDATA);
			gRegOutProx.Controls.Add(tRegPDATA);
			gRegOutProx.Location = new System.Drawing.Point(103 + 40, 35 + 44);
			gRegOutProx.Name = "gRegOutProx";
			gRegOutProx.Size = new System.Drawing.Size(103 + 119, 39 + 10);
			gRegOutProx.TabIndex = 172;
			gRegOutProx.TabStop = false;
			gRegOutProx.Text = "Proximity";
			// 
			// tRegPDATAH
			// 
			tRegPDATAH.Location = new System.Drawing.Point(40 + 96, 19 + 1);
			tRegPDATAH.Name = "tRegPDATAH";
			tRegPDATAH.Size = new System.Drawing.Size(32, 20);
			tRegPDATAH.TabIndex = 261;
			tRegPDATAH.Text = "255";
			// 
			// tPDATA
			// 
			tPDATA.BackColor = System.Drawing.SystemColors.Control;
			tPDATA.Cursor = System.Windows.Forms.Cursors.Default;
			tPDATA.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
			tPDATA.Location = new System.Drawing.Point(5, 18);
			tPDATA.Name = "tPDATA";
			tPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			tPDATA.Size = new System.Drawing.Size(93 + 2, 22 + 1);
			tPDATA.TabIndex = 258;
			tPDATA.Text = "PDATA (0x18/19)";
			tPDATA.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// nRegPDATA
			// 
			nRegPDATA.BackColor = System.Drawing.Color.Transparent;
			nRegPDATA.Cursor = System.Windows.Forms.Cursors.Default;
			nRegPDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nRegPDATA.ForeColor = System.Drawing.SystemColors.ControlText;
			nRegPDATA.Location = new System.Drawing.Point(94 + 73, 18 + 1);
			nRegPDATA.Name = "nRegPDATA";
			nRegPDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nRegPDATA.Size = new System.Drawing.Size(48 + 6, 18 + 1);
			nRegPDATA.TabIndex = 65;
			nRegPDATA.Text = "0";
			nRegPDATA.TextAlign = ContentAlignment.MiddleRight;
			// 
			// tRegPDATA
			// 
			tRegPDATA.Location = new System.Drawing.Point(40 + 62, 19 + 1);
			tRegPDATA.Name = "tRegPDATA";
			tRegPDATA.Size = new System.Drawing.Size(32, 20);
			tRegPDATA.TabIndex = 259;
			tRegPDATA.Text = "255";
			// 
			// tabOutputs
			// 
			tabOutputs.Controls.Add(tabOutputRegister);
			tabOutputs.Controls.Add(tabOutputFunctional);
			tabOutputs.Controls.Add(tabOutputHisto);
			tabOutputs.Controls.Add(tabOutputPlot);
			tabOutputs.Controls.Add(tabOutputOpticalSwitch8);
			tabOutputs.Controls.Add(tabOutputLuxEqPlot);
			tabOutputs.Controls.Add(tabOutputGesture4);
			tabOutputs.Controls.Add(tabOutputTrack);
			tabOutputs.Controls.Add(tabOutputIRBeam);
			tabOutputs.Location = new System.Drawing.Point(401, 57);
			tabOutputs.Name = "tabOutputs";
			tabOutputs.SelectedIndex = 0;
			tabOutputs.Size = new System.Drawing.Size(383, 244);
			tabOutputs.TabIndex = 265;
			tabOutputs.SelectedIndexChanged += new System.EventHandler(tabOutputsChanged);
			// 
			// tabOutputPlot
			// 
			tabOutputPlot.Controls.Add(nPressStartToBegin);
			tabOutputPlot.Controls.Add(cbClearScale);
			tabOutputPlot.Controls.Add(cbIRScale);
			tabOutputPlot.Controls.Add(cbProxScale);
			tabOutputPlot.Controls.Add(cbLuxScale);
			tabOutputPlot.Location = new System.Drawing.Point(4, 22);
			tabOutputPlot.Name = "tabOutputPlot";
			tabOutputPlot.Padding = new Padding(3);
			tabOutputPlot.Size = new System.Drawing.Size(375, 218);
			tabOutputPlot.TabIndex = 4;
			tabOutputPlot.Text = "Plot";
			tabOutputPlot.UseVisualStyleBackColor = true;
			// 
			// nPressStartToBegin
			// 
			nPressStartToBegin.AutoSize = true;
			nPressStartToBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			nPressStartToBegin.Location = new System.Drawing.Point(110, 100);
			nPressStartToBegin.Margin = new Padding(4, 0, 4, 0);
			nPressStartToBegin.Name = "nPressStartToBegin";
			nPressStartToBegin.Size = new System.Drawing.Size(100, 13);
			nPressStartToBegin.TabIndex = 288;
			nPressStartToBegin.Text = "Press Start to Begin";
			// 
			// cbClearScale
			// 
			cbClearScale.DropDownHeight = 130;
			cbClearScale.FormattingEnabled = true;
			cbClearScale.IntegralHeight = false;
			cbClearScale.Items.AddRange(new object[] { "No CH0", "CH0", "CH0 * 10", "CH0 / 10", "CH0 / 65", "CH0-Avg" });
			cbClearScale.Location = new System.Drawing.Point(14, 3);
			cbClearScale.Name = "cbClearScale";
			cbClearScale.Size = new System.Drawing.Size(83, 21);
			cbClearScale.TabIndex = 180;
			cbClearScale.Text = "No CH0";
			cbClearScale.SelectedIndexChanged += new System.EventHandler(cbClearScale_SelectedIndexChanged);
			// 
			// cbIRScale
			// 
			cbIRScale.DropDownHeight = 130;
			cbIRScale.ForeColor = Color.Red;
			cbIRScale.FormattingEnabled = true;
			cbIRScale.IntegralHeight = false;
			cbIRScale.Items.AddRange(new object[] { "No CH1", "CH1", "CH1 * 10", "CH1 / 10", "CH1 / 65" });
			cbIRScale.Location = new System.Drawing.Point(103, 3);
			cbIRScale.Name = "cbIRScale";
			cbIRScale.Size = new System.Drawing.Size(83, 21);
			cbIRScale.TabIndex = 179;
			cbIRScale.Text = "No CH1";
			cbIRScale.SelectedIndexChanged += new System.EventHandler(cbIRScale_SelectedIndexChanged);
			// 
			// cbProxScale
			// 
			cbProxScale.DropDownHeight = 130;
			cbProxScale.ForeColor = Color.Green;
			cbProxScale.FormattingEnabled = true;
			cbProxScale.IntegralHeight = false;
			cbProxScale.Items.AddRange(new object[] { "No Prox", "Prox", "Prox*10", "Stdev*10", "Dist*5" });
			cbProxScale.Location = new System.Drawing.Point(192, 3);
			cbProxScale.Name = "cbProxScale";
			cbProxScale.Size = new System.Drawing.Size(83, 21);
			cbProxScale.TabIndex = 178;
			cbProxScale.Text = "No Prox";
			cbProxScale.SelectedIndexChanged += new System.EventHandler(cbProxScale_SelectedIndexChanged);
			// 
			// cbLuxScale
			// 
			cbLuxScale.DropDownHeight = 130;
			cbLuxScale.ForeColor = Color.Blue;
			cbLuxScale.FormattingEnabled = true;
			cbLuxScale.IntegralHeight = false;
			cbLuxScale.Items.AddRange(new object[] { "No Lux", "Lux", "Lux*10", "Lux*100", "Lux/10", "Lux/100" });
			cbLuxScale.Location = new System.Drawing.Point(281, 3);
			cbLuxScale.Name = "cbLuxScale";
			cbLuxScale.Size = new System.Drawing.Size(74, 21);
			cbLuxScale.TabIndex = 177;
			cbLuxScale.Text = "No Lux";
			cbLuxScale.SelectedIndexChanged += new System.EventHandler(cbLuxScale_SelectedIndexChanged);
			// 
			// tabOutputOpticalSwitch8
			// 
			tabOutputOpticalSwitch8.Controls.Add(cbOpticalSwitchAlgorithm);
			tabOutputOpticalSwitch8.Controls.Add(cb_OpSw_Add29);
			tabOutputOpticalSwitch8.Controls.Add(Switch7);
			tabOutputOpticalSwitch8.Controls.Add(Switch6);
			tabOutputOpticalSwitch8.Controls.Add(Switch5);
			tabOutputOpticalSwitch8.Controls.Add(Switch4);
			tabOutputOpticalSwitch8.Controls.Add(Switch3);
			tabOutputOpticalSwitch8.Controls.Add(Switch2);
			tabOutputOpticalSwitch8.Controls.Add(nProx7);
			tabOutputOpticalSwitch8.Controls.Add(Switch1);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar7);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar6);
			tabOutputOpticalSwitch8.Controls.Add(Switch0);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar5);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar0);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar4);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar3);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar2);
			tabOutputOpticalSwitch8.Controls.Add(ProxTrackBar1);
			tabOutputOpticalSwitch8.Controls.Add(bInit_OpSw_All);
			tabOutputOpticalSwitch8.Controls.Add(nProx6);
			tabOutputOpticalSwitch8.Controls.Add(nProx5);
			tabOutputOpticalSwitch8.Controls.Add(nProx4);
			tabOutputOpticalSwitch8.Controls.Add(nProx3);
			tabOutputOpticalSwitch8.Controls.Add(nProx2);
			tabOutputOpticalSwitch8.Controls.Add(nProx1);
			tabOutputOpticalSwitch8.Controls.Add(nProx0);
			tabOutputOpticalSwitch8.Controls.Add(lProxTitle);
			tabOutputOpticalSwitch8.Controls.Add(bDisable_OpSw_All);
			tabOutputOpticalSwitch8.Location = new System.Drawing.Point(4, 22);
			tabOutputOpticalSwitch8.Name = "tabOutputOpticalSwitch8";
			tabOutputOpticalSwitch8.Padding = new Padding(3);
			tabOutputOpticalSwitch8.Size = new System.Drawing.Size(375, 218);
			tabOutputOpticalSwitch8.TabIndex = 5;
			tabOutputOpticalSwitch8.Text = "OpSw";
			tabOutputOpticalSwitch8.UseVisualStyleBackColor = true;
			// 
			// cbOpticalSwitchAlgorithm
			// 
			cbOpticalSwitchAlgorithm.DropDownHeight = 130;
			cbOpticalSwitchAlgorithm.FormattingEnabled = true;
			cbOpticalSwitchAlgorithm.IntegralHeight = false;
			cbOpticalSwitchAlgorithm.Items.AddRange(new object[] { "Optical Slider", "Optical Switch" });
			cbOpticalSwitchAlgorithm.Location = new System.Drawing.Point(53, 8);
			cbOpticalSwitchAlgorithm.Name = "cbOpticalSwitchAlgorithm";
			cbOpticalSwitchAlgorithm.Size = new System.Drawing.Size(90, 21);
			cbOpticalSwitchAlgorithm.TabIndex = 335;
			cbOpticalSwitchAlgorithm.Text = "Optical Slider";
			// 
			// cb_OpSw_Add29
			// 
			cb_OpSw_Add29.AutoSize = true;
			cb_OpSw_Add29.Location = new System.Drawing.Point(153, 12);
			cb_OpSw_Add29.Name = "cb_OpSw_Add29";
			cb_OpSw_Add29.Size = new System.Drawing.Size(49, 17);
			cb_OpSw_Add29.TabIndex = 334;
			cb_OpSw_Add29.Text = "0x29";
			cb_OpSw_Add29.UseVisualStyleBackColor = true;
			cb_OpSw_Add29.CheckedChanged += new System.EventHandler(cb_OpSw_Add29_CheckedChanged);
			// 
			// Switch7
			// 
			Switch7.BackColor = Color.Gainsboro;
			Switch7.Location = new System.Drawing.Point(25, 172);
			Switch7.Name = "Switch7";
			Switch7.Size = new System.Drawing.Size(26, 36);
			Switch7.TabIndex = 333;
			Switch7.Text = "#7";
			Switch7.UseVisualStyleBackColor = false;
			// 
			// Switch6
			// 
			Switch6.BackColor = Color.Gainsboro;
			Switch6.Location = new System.Drawing.Point(70, 172);
			Switch6.Name = "Switch6";
			Switch6.Size = new System.Drawing.Size(26, 36);
			Switch6.TabIndex = 332;
			Switch6.Text = "#6";
			Switch6.UseVisualStyleBackColor = false;
			// 
			// Switch5
			// 
			Switch5.BackColor = Color.Gainsboro;
			Switch5.Location = new System.Drawing.Point(113, 172);
			Switch5.Name = "Switch5";
			Switch5.Size = new System.Drawing.Size(26, 36);
			Switch5.TabIndex = 331;
			Switch5.Text = "#5";
			Switch5.UseVisualStyleBackColor = false;
			// 
			// Switch4
			// 
			Switch4.BackColor = Color.Gainsboro;
			Switch4.Location = new System.Drawing.Point(158, 172);
			Switch4.Name = "Switch4";
			Switch4.Size = new System.Drawing.Size(26, 36);
			Switch4.TabIndex = 330;
			Switch4.Text = "#4";
			Switch4.UseVisualStyleBackColor = false;
			// 
			// Switch3
			// 
			Switch3.BackColor = Color.Gainsboro;
			Switch3.Location = new System.Drawing.Point(201, 172);
			Switch3.Name = "Switch3";
			Switch3.Size = new System.Drawing.Size(26, 36);
			Switch3.TabIndex = 329;
			Switch3.Text = "#3";
			Switch3.UseVisualStyleBackColor = false;
			// 
			// Switch2
			// 
			Switch2.BackColor = Color.Gainsboro;
			Switch2.Location = new System.Drawing.Point(246, 172);
			Switch2.Name = "Switch2";
			Switch2.Size = new System.Drawing.Size(26, 36);
			Switch2.TabIndex = 328;
			Switch2.Text = "#2";
			Switch2.UseVisualStyleBackColor = false;
			// 
			// nProx7
			// 
			nProx7.AutoSize = true;
			nProx7.BackColor = System.Drawing.Color.Transparent;
			nProx7.Cursor = System.Windows.Forms.Cursors.Default;
			nProx7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx7.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx7.Location = new System.Drawing.Point(22, 61);
			nProx7.Name = "nProx7";
			nProx7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx7.Size = new System.Drawing.Size(14, 13);
			nProx7.TabIndex = 315;
			nProx7.Text = "0";
			nProx7.TextAlign = ContentAlignment.TopRight;
			// 
			// Switch1
			// 
			Switch1.BackColor = Color.Gainsboro;
			Switch1.Location = new System.Drawing.Point(291, 172);
			Switch1.Name = "Switch1";
			Switch1.Size = new System.Drawing.Size(26, 36);
			Switch1.TabIndex = 327;
			Switch1.Text = "#1";
			Switch1.UseVisualStyleBackColor = false;
			// 
			// ProxTrackBar7
			// 
			ProxTrackBar7.Location = new System.Drawing.Point(15, 83);
			ProxTrackBar7.Maximum = 1023;
			ProxTrackBar7.Name = "ProxTrackBar7";
			ProxTrackBar7.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar7.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar7.TabIndex = 325;
			// 
			// ProxTrackBar6
			// 
			ProxTrackBar6.Location = new System.Drawing.Point(59, 83);
			ProxTrackBar6.Maximum = 1023;
			ProxTrackBar6.Name = "ProxTrackBar6";
			ProxTrackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar6.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar6.TabIndex = 324;
			// 
			// Switch0
			// 
			Switch0.BackColor = Color.Gainsboro;
			Switch0.Location = new System.Drawing.Point(331, 172);
			Switch0.Name = "Switch0";
			Switch0.Size = new System.Drawing.Size(26, 36);
			Switch0.TabIndex = 326;
			Switch0.Text = "#0";
			Switch0.UseVisualStyleBackColor = false;
			// 
			// ProxTrackBar5
			// 
			ProxTrackBar5.Location = new System.Drawing.Point(102, 83);
			ProxTrackBar5.Maximum = 1023;
			ProxTrackBar5.Name = "ProxTrackBar5";
			ProxTrackBar5.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar5.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar5.TabIndex = 323;
			// 
			// ProxTrackBar0
			// 
			ProxTrackBar0.Location = new System.Drawing.Point(323, 83);
			ProxTrackBar0.Maximum = 1023;
			ProxTrackBar0.Name = "ProxTrackBar0";
			ProxTrackBar0.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar0.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar0.TabIndex = 318;
			// 
			// ProxTrackBar4
			// 
			ProxTrackBar4.Location = new System.Drawing.Point(147, 83);
			ProxTrackBar4.Maximum = 1023;
			ProxTrackBar4.Name = "ProxTrackBar4";
			ProxTrackBar4.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar4.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar4.TabIndex = 322;
			// 
			// ProxTrackBar3
			// 
			ProxTrackBar3.Location = new System.Drawing.Point(190, 83);
			ProxTrackBar3.Maximum = 1023;
			ProxTrackBar3.Name = "ProxTrackBar3";
			ProxTrackBar3.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar3.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar3.TabIndex = 321;
			// 
			// ProxTrackBar2
			// 
			ProxTrackBar2.Location = new System.Drawing.Point(235, 83);
			ProxTrackBar2.Maximum = 1023;
			ProxTrackBar2.Name = "ProxTrackBar2";
			ProxTrackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar2.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar2.TabIndex = 320;
			// 
			// ProxTrackBar1
			// 
			ProxTrackBar1.Location = new System.Drawing.Point(279, 83);
			ProxTrackBar1.Maximum = 1023;
			ProxTrackBar1.Name = "ProxTrackBar1";
			ProxTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			ProxTrackBar1.Size = new System.Drawing.Size(45, 80);
			ProxTrackBar1.TabIndex = 319;
			// 
			// bInit_OpSw_All
			// 
			bInit_OpSw_All.BackColor = System.Drawing.SystemColors.Control;
			bInit_OpSw_All.Cursor = System.Windows.Forms.Cursors.Default;
			bInit_OpSw_All.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			bInit_OpSw_All.ForeColor = System.Drawing.SystemColors.ControlText;
			bInit_OpSw_All.Location = new System.Drawing.Point(205, 7);
			bInit_OpSw_All.Name = "bInit_OpSw_All";
			bInit_OpSw_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bInit_OpSw_All.Size = new System.Drawing.Size(72, 25);
			bInit_OpSw_All.TabIndex = 317;
			bInit_OpSw_All.Text = "Init All";
			bInit_OpSw_All.UseVisualStyleBackColor = false;
			bInit_OpSw_All.Click += new System.EventHandler(bInit_OpSw_All_Click);
			// 
			// nProx6
			// 
			nProx6.AutoSize = true;
			nProx6.BackColor = System.Drawing.Color.Transparent;
			nProx6.Cursor = System.Windows.Forms.Cursors.Default;
			nProx6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx6.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx6.Location = new System.Drawing.Point(67, 61);
			nProx6.Name = "nProx6";
			nProx6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx6.Size = new System.Drawing.Size(14, 13);
			nProx6.TabIndex = 314;
			nProx6.Text = "0";
			nProx6.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx5
			// 
			nProx5.AutoSize = true;
			nProx5.BackColor = System.Drawing.Color.Transparent;
			nProx5.Cursor = System.Windows.Forms.Cursors.Default;
			nProx5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx5.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx5.Location = new System.Drawing.Point(110, 61);
			nProx5.Name = "nProx5";
			nProx5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx5.Size = new System.Drawing.Size(14, 13);
			nProx5.TabIndex = 313;
			nProx5.Text = "0";
			nProx5.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx4
			// 
			nProx4.AutoSize = true;
			nProx4.BackColor = System.Drawing.Color.Transparent;
			nProx4.Cursor = System.Windows.Forms.Cursors.Default;
			nProx4.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx4.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx4.Location = new System.Drawing.Point(156, 61);
			nProx4.Name = "nProx4";
			nProx4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx4.Size = new System.Drawing.Size(14, 13);
			nProx4.TabIndex = 312;
			nProx4.Text = "0";
			nProx4.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx3
			// 
			nProx3.AutoSize = true;
			nProx3.BackColor = System.Drawing.Color.Transparent;
			nProx3.Cursor = System.Windows.Forms.Cursors.Default;
			nProx3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx3.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx3.Location = new System.Drawing.Point(198, 61);
			nProx3.Name = "nProx3";
			nProx3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx3.Size = new System.Drawing.Size(14, 13);
			nProx3.TabIndex = 311;
			nProx3.Text = "0";
			nProx3.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx2
			// 
			nProx2.AutoSize = true;
			nProx2.BackColor = System.Drawing.Color.Transparent;
			nProx2.Cursor = System.Windows.Forms.Cursors.Default;
			nProx2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx2.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx2.Location = new System.Drawing.Point(243, 61);
			nProx2.Name = "nProx2";
			nProx2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx2.Size = new System.Drawing.Size(14, 13);
			nProx2.TabIndex = 310;
			nProx2.Text = "0";
			nProx2.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx1
			// 
			nProx1.AutoSize = true;
			nProx1.BackColor = System.Drawing.Color.Transparent;
			nProx1.Cursor = System.Windows.Forms.Cursors.Default;
			nProx1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx1.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx1.Location = new System.Drawing.Point(288, 61);
			nProx1.Name = "nProx1";
			nProx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx1.Size = new System.Drawing.Size(14, 13);
			nProx1.TabIndex = 309;
			nProx1.Text = "0";
			nProx1.TextAlign = ContentAlignment.TopRight;
			// 
			// nProx0
			// 
			nProx0.AutoSize = true;
			nProx0.BackColor = System.Drawing.Color.Transparent;
			nProx0.Cursor = System.Windows.Forms.Cursors.Default;
			nProx0.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nProx0.ForeColor = System.Drawing.SystemColors.ControlText;
			nProx0.Location = new System.Drawing.Point(329, 61);
			nProx0.Name = "nProx0";
			nProx0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nProx0.Size = new System.Drawing.Size(14, 13);
			nProx0.TabIndex = 307;
			nProx0.Text = "0";
			nProx0.TextAlign = ContentAlignment.TopRight;
			// 
			// lProxTitle
			// 
			lProxTitle.BackColor = System.Drawing.Color.Transparent;
			lProxTitle.Cursor = System.Windows.Forms.Cursors.Default;
			lProxTitle.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lProxTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			lProxTitle.Location = new System.Drawing.Point(7, 12);
			lProxTitle.Name = "lProxTitle";
			lProxTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lProxTitle.Size = new System.Drawing.Size(48, 18);
			lProxTitle.TabIndex = 308;
			lProxTitle.Text = "Prox";
			// 
			// bDisable_OpSw_All
			// 
			bDisable_OpSw_All.BackColor = System.Drawing.SystemColors.Control;
			bDisable_OpSw_All.Cursor = System.Windows.Forms.Cursors.Default;
			bDisable_OpSw_All.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			bDisable_OpSw_All.ForeColor = System.Drawing.SystemColors.ControlText;
			bDisable_OpSw_All.Location = new System.Drawing.Point(283, 7);
			bDisable_OpSw_All.Name = "bDisable_OpSw_All";
			bDisable_OpSw_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bDisable_OpSw_All.Size = new System.Drawing.Size(72, 25);
			bDisable_OpSw_All.TabIndex = 306;
			bDisable_OpSw_All.Text = "Disable All";
			bDisable_OpSw_All.UseVisualStyleBackColor = false;
			bDisable_OpSw_All.Click += new System.EventHandler(bDisable_OpSw_All_Click);
			// 
			// tabOutputLuxEqPlot
			// 
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_Ratio);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_Ratio);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_IRF);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_IRF);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_C1DATA);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_C0DATA);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_C0DATA);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_C1DATA);
			tabOutputLuxEqPlot.Controls.Add(nLuxEqSaturation);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_CPL);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_CPL);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_CalcLux1);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_CalcLux1);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_CalcLux2);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_CalcLux2);
			tabOutputLuxEqPlot.Controls.Add(nLuxEq_CalcLux);
			tabOutputLuxEqPlot.Controls.Add(l_nLuxEq_CalcLux);
			tabOutputLuxEqPlot.Location = new System.Drawing.Point(4, 22);
			tabOutputLuxEqPlot.Name = "tabOutputLuxEqPlot";
			tabOutputLuxEqPlot.Padding = new Padding(3);
			tabOutputLuxEqPlot.Size = new System.Drawing.Size(375, 218);
			tabOutputLuxEqPlot.TabIndex = 6;
			tabOutputLuxEqPlot.Text = "LuxEqPlot";
			tabOutputLuxEqPlot.UseVisualStyleBackColor = true;
			// 
			// l_nLuxEq_Ratio
			// 
			l_nLuxEq_Ratio.AutoSize = true;
			l_nLuxEq_Ratio.Location = new System.Drawing.Point(223, 195);
			l_nLuxEq_Ratio.Margin = new Padding(4, 0, 4, 0);
			l_nLuxEq_Ratio.Name = "l_nLuxEq_Ratio";
			l_nLuxEq_Ratio.Size = new System.Drawing.Size(32, 13);
			l_nLuxEq_Ratio.TabIndex = 353;
			l_nLuxEq_Ratio.Text = "Ratio";
			// 
			// nLuxEq_Ratio
			// 
			nLuxEq_Ratio.AutoSize = true;
			nLuxEq_Ratio.Location = new System.Drawing.Point(263, 195);
			nLuxEq_Ratio.Margin = new Padding(4, 0, 4, 0);
			nLuxEq_Ratio.Name = "nLuxEq_Ratio";
			nLuxEq_Ratio.Size = new System.Drawing.Size(10, 13);
			nLuxEq_Ratio.TabIndex = 354;
			nLuxEq_Ratio.Text = ".";
			// 
			// l_nLuxEq_IRF
			// 
			l_nLuxEq_IRF.AutoSize = true;
			l_nLuxEq_IRF.Location = new System.Drawing.Point(92, 95);
			l_nLuxEq_IRF.Margin = new Padding(4, 0, 4, 0);
			l_nLuxEq_IRF.Name = "l_nLuxEq_IRF";
			l_nLuxEq_IRF.Size = new System.Drawing.Size(24, 13);
			l_nLuxEq_IRF.TabIndex = 351;
			l_nLuxEq_IRF.Text = "IRF";
			// 
			// nLuxEq_IRF
			// 
			nLuxEq_IRF.AutoSize = true;
			nLuxEq_IRF.Location = new System.Drawing.Point(93, 111);
			nLuxEq_IRF.Margin = new Padding(4, 0, 4, 0);
			nLuxEq_IRF.Name = "nLuxEq_IRF";
			nLuxEq_IRF.Size = new System.Drawing.Size(10, 13);
			nLuxEq_IRF.TabIndex = 352;
			nLuxEq_IRF.Text = ".";
			// 
			// l_nLuxEq_C1DATA
			// 
			l_nLuxEq_C1DATA.AutoSize = true;
			l_nLuxEq_C1DATA.Location = new System.Drawing.Point(234, 6);
			l_nLuxEq_C1DATA.Margin = new Padding(4, 0, 4, 0);
			l_nLuxEq_C1DATA.Name = "l_nLuxEq_C1DATA";
			l_nLuxEq_C1DATA.Size = new System.Drawing.Size(28, 13);
			l_nLuxEq_C1DATA.TabIndex = 349;
			l_nLuxEq_C1DATA.Text = "CH1";
			// 
			// l_nLuxEq_C0DATA
			// 
			l_nLuxEq_C0DATA.AutoSize = true;
			l_nLuxEq_C0DATA.Location = new System.Drawing.Point(177, 6);
			l_nLuxEq_C0DATA.Margin = new Padding(4, 0, 4, 0);
			l_nLuxEq_C0DATA.Name = "l_nLuxEq_C0DATA";
			l_nLuxEq_C0DATA.Size = new System.Drawing.Size(28, 13);
			l_nLuxEq_C0DATA.TabIndex = 349;
			l_nLuxEq_C0DATA.Text = "CH0";
			// 
			// nLuxEq_C0DATA
			// 
			nLuxEq_C0DATA.AutoSize = true;
			nLuxEq_C0DATA.Location = new System.Drawing.Point(177, 22);
			nLuxEq_C0DATA.Margin = new Padding(4, 0, 4, 0);
			nLuxEq_C0DATA.Name = "nLuxEq_C0DATA";
			nLuxEq_C0DATA.Size = new System.Drawing.Size(10, 13);
			nLuxEq_C0DATA.TabIndex = 349;
			nLuxEq_C0DATA.Text = ".";
			// 
			// nLuxEq_C1DATA
			// 
			nLuxEq_C1DATA.AutoSize = true;
			nLuxEq_C1DATA.Location = new System.Drawing.Point(235, 22);
			nLuxEq_C1DATA.Margin = new Padding(4, 0, 4, 0);
			nLuxEq_C1DATA.Name = "nLuxEq_C1DATA";
			nLuxEq_C1DATA.Size = new System.Drawing.Size(10, 13);
			nLuxEq_C1DATA.TabIndex = 350;
			nLuxEq_C1DATA.Text = ".";
			// 
			// nLuxEqSaturation
			// 
			nLuxEqSaturation.Location = new System.Drawing.Point(6, 171);
			nLuxEqSaturation.Margin = new Padding(4, 0, 4, 0);
			nLuxEqSaturation.Name = "nLuxEqSaturation";
			nLuxEqSaturation.Size = new System.Drawing.Size(120, 37);
			nLuxEqSaturation.TabIndex = 332;
			nLuxEqSaturation.Text = ".";
			// 
			// tabOutputGesture4
			// 
			tabOutputGesture4.Controls.Add(bClearText);
			tabOutputGesture4.Controls.Add(nGesText);
			tabOutputGesture4.Controls.Add(pbGesture_Canvas);
			tabOutputGesture4.Controls.Add(nGProx7);
			tabOutputGesture4.Controls.Add(nGProx6);
			tabOutputGesture4.Controls.Add(nGProx1);
			tabOutputGesture4.Controls.Add(cbGestureAlgorithm);
			tabOutputGesture4.Controls.Add(cb_Gesture_Add29);
			tabOutputGesture4.Controls.Add(GtrackBar6);
			tabOutputGesture4.Controls.Add(GtrackBar7);
			tabOutputGesture4.Controls.Add(GtrackBar1);
			tabOutputGesture4.Controls.Add(bInit_Gesture_All);
			tabOutputGesture4.Controls.Add(bDisable_Gesture_All);
			tabOutputGesture4.Location = new System.Drawing.Point(4, 22);
			tabOutputGesture4.Name = "tabOutputGesture4";
			tabOutputGesture4.Padding = new Padding(3);
			tabOutputGesture4.Size = new System.Drawing.Size(375, 218);
			tabOutputGesture4.TabIndex = 7;
			tabOutputGesture4.Text = "Gesture";
			tabOutputGesture4.UseVisualStyleBackColor = true;
			// 
			// bClearText
			// 
			bClearText.BackColor = System.Drawing.SystemColors.Control;
			bClearText.Cursor = System.Windows.Forms.Cursors.Default;
			bClearText.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			bClearText.ForeColor = System.Drawing.SystemColors.ControlText;
			bClearText.Location = new System.Drawing.Point(6, 194);
			bClearText.Name = "bClearText";
			bClearText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bClearText.Size = new System.Drawing.Size(98, 22);
			bClearText.TabIndex = 368;
			bClearText.Text = "Clear Text";
			bClearText.UseVisualStyleBackColor = false;
			bClearText.Click += new System.EventHandler(bClearText_Click);
			// 
			// nGesText
			// 
			nGesText.Location = new System.Drawing.Point(6, 6);
			nGesText.Name = "nGesText";
			nGesText.Size = new System.Drawing.Size(98, 186);
			nGesText.TabIndex = 367;
			nGesText.Text = "";
			// 
			// pbGesture_Canvas
			// 
			pbGesture_Canvas.Location = new System.Drawing.Point(110, 38);
			pbGesture_Canvas.Name = "pbGesture_Canvas";
			pbGesture_Canvas.Size = new System.Drawing.Size(254, 176);
			pbGesture_Canvas.TabIndex = 366;
			pbGesture_Canvas.TabStop = false;
			// 
			// nGProx7
			// 
			nGProx7.AutoSize = true;
			nGProx7.BackColor = System.Drawing.Color.Transparent;
			nGProx7.Cursor = System.Windows.Forms.Cursors.Default;
			nGProx7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nGProx7.ForeColor = System.Drawing.SystemColors.ControlText;
			nGProx7.Location = new System.Drawing.Point(349, 183);
			nGProx7.Name = "nGProx7";
			nGProx7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nGProx7.Size = new System.Drawing.Size(14, 13);
			nGProx7.TabIndex = 345;
			nGProx7.Text = "0";
			nGProx7.TextAlign = ContentAlignment.TopRight;
			// 
			// nGProx6
			// 
			nGProx6.AutoSize = true;
			nGProx6.BackColor = System.Drawing.Color.Transparent;
			nGProx6.Cursor = System.Windows.Forms.Cursors.Default;
			nGProx6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nGProx6.ForeColor = System.Drawing.SystemColors.ControlText;
			nGProx6.Location = new System.Drawing.Point(34, 182);
			nGProx6.Name = "nGProx6";
			nGProx6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nGProx6.Size = new System.Drawing.Size(14, 13);
			nGProx6.TabIndex = 344;
			nGProx6.Text = "0";
			nGProx6.TextAlign = ContentAlignment.TopRight;
			// 
			// nGProx1
			// 
			nGProx1.AutoSize = true;
			nGProx1.BackColor = System.Drawing.Color.Transparent;
			nGProx1.Cursor = System.Windows.Forms.Cursors.Default;
			nGProx1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nGProx1.ForeColor = System.Drawing.SystemColors.ControlText;
			nGProx1.Location = new System.Drawing.Point(350, 90);
			nGProx1.Name = "nGProx1";
			nGProx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nGProx1.Size = new System.Drawing.Size(14, 13);
			nGProx1.TabIndex = 339;
			nGProx1.Text = "0";
			nGProx1.TextAlign = ContentAlignment.TopRight;
			// 
			// cbGestureAlgorithm
			// 
			cbGestureAlgorithm.DropDownHeight = 130;
			cbGestureAlgorithm.FormattingEnabled = true;
			cbGestureAlgorithm.IntegralHeight = false;
			cbGestureAlgorithm.Items.AddRange(new object[] { "Algorithm 0", "Gesture4", "Quick Buttons", "Buttons", "Spots", "Lines" });
			cbGestureAlgorithm.Location = new System.Drawing.Point(110, 8);
			cbGestureAlgorithm.Name = "cbGestureAlgorithm";
			cbGestureAlgorithm.Size = new System.Drawing.Size(80, 21);
			cbGestureAlgorithm.TabIndex = 365;
			cbGestureAlgorithm.Text = "Algorithm 0";
			// 
			// cb_Gesture_Add29
			// 
			cb_Gesture_Add29.AutoSize = true;
			cb_Gesture_Add29.Location = new System.Drawing.Point(196, 10);
			cb_Gesture_Add29.Name = "cb_Gesture_Add29";
			cb_Gesture_Add29.Size = new System.Drawing.Size(49, 17);
			cb_Gesture_Add29.TabIndex = 363;
			cb_Gesture_Add29.Text = "0x29";
			cb_Gesture_Add29.UseVisualStyleBackColor = true;
			cb_Gesture_Add29.CheckedChanged += new System.EventHandler(cb_Gesture_Add29_CheckedChanged);
			// 
			// GtrackBar6
			// 
			GtrackBar6.Location = new System.Drawing.Point(10, 125);
			GtrackBar6.Maximum = 7;
			GtrackBar6.Name = "GtrackBar6";
			GtrackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
			GtrackBar6.Size = new System.Drawing.Size(45, 71);
			GtrackBar6.TabIndex = 353;
			// 
			// GtrackBar7
			// 
			GtrackBar7.Location = new System.Drawing.Point(323, 125);
			GtrackBar7.Maximum = 7;
			GtrackBar7.Name = "GtrackBar7";
			GtrackBar7.Orientation = System.Windows.Forms.Orientation.Vertical;
			GtrackBar7.Size = new System.Drawing.Size(45, 71);
			GtrackBar7.TabIndex = 354;
			// 
			// GtrackBar1
			// 
			GtrackBar1.Location = new System.Drawing.Point(323, 32);
			GtrackBar1.Maximum = 7;
			GtrackBar1.Name = "GtrackBar1";
			GtrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			GtrackBar1.Size = new System.Drawing.Size(45, 71);
			GtrackBar1.TabIndex = 348;
			// 
			// bInit_Gesture_All
			// 
			bInit_Gesture_All.BackColor = System.Drawing.SystemColors.Control;
			bInit_Gesture_All.Cursor = System.Windows.Forms.Cursors.Default;
			bInit_Gesture_All.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			bInit_Gesture_All.ForeColor = System.Drawing.SystemColors.ControlText;
			bInit_Gesture_All.Location = new System.Drawing.Point(246, 6);
			bInit_Gesture_All.Name = "bInit_Gesture_All";
			bInit_Gesture_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bInit_Gesture_All.Size = new System.Drawing.Size(53, 25);
			bInit_Gesture_All.TabIndex = 346;
			bInit_Gesture_All.Text = "Init All";
			bInit_Gesture_All.UseVisualStyleBackColor = false;
			bInit_Gesture_All.Click += new System.EventHandler(bInit_Gesture_All_Click);
			// 
			// bDisable_Gesture_All
			// 
			bDisable_Gesture_All.BackColor = System.Drawing.SystemColors.Control;
			bDisable_Gesture_All.Cursor = System.Windows.Forms.Cursors.Default;
			bDisable_Gesture_All.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			bDisable_Gesture_All.ForeColor = System.Drawing.SystemColors.ControlText;
			bDisable_Gesture_All.Location = new System.Drawing.Point(303, 6);
			bDisable_Gesture_All.Name = "bDisable_Gesture_All";
			bDisable_Gesture_All.RightToLeft = System.Windows.Forms.RightToLeft.No;
			bDisable_Gesture_All.Size = new System.Drawing.Size(68, 25);
			bDisable_Gesture_All.TabIndex = 336;
			bDisable_Gesture_All.Text = "Disable All";
			bDisable_Gesture_All.UseVisualStyleBackColor = false;
			// 
			// tabOutputTrack
			// 
			tabOutputTrack.Controls.Add(pbTrack_Canvas);
			tabOutputTrack.Controls.Add(l_nAvgLux);
			tabOutputTrack.Controls.Add(l_nElevation);
			tabOutputTrack.Controls.Add(l_nAzimuth);
			tabOutputTrack.Controls.Add(nAvgLux);
			tabOutputTrack.Controls.Add(nElevation);
			tabOutputTrack.Controls.Add(nAzimuth);
			tabOutputTrack.Controls.Add(nLux7);
			tabOutputTrack.Controls.Add(nLux0);
			tabOutputTrack.Controls.Add(nLux1);
			tabOutputTrack.Controls.Add(nLux2);
			tabOutputTrack.Controls.Add(nLux3);
			tabOutputTrack.Controls.Add(nLux4);
			tabOutputTrack.Controls.Add(nLux5);
			tabOutputTrack.Controls.Add(nLux6);
			tabOutputTrack.Location = new System.Drawing.Point(4, 22);
			tabOutputTrack.Name = "tabOutputTrack";
			tabOutputTrack.Padding = new Padding(3);
			tabOutputTrack.Size = new System.Drawing.Size(375, 218);
			tabOutputTrack.TabIndex = 8;
			tabOutputTrack.Text = "Track";
			tabOutputTrack.UseVisualStyleBackColor = true;
			// 
			// pbTrack_Canvas
			// 
			pbTrack_Canvas.Location = new System.Drawing.Point(158, 3);
			pbTrack_Canvas.Name = "pbTrack_Canvas";
			pbTrack_Canvas.Size = new System.Drawing.Size(212, 176);
			pbTrack_Canvas.TabIndex = 367;
			pbTrack_Canvas.TabStop = false;
			// 
			// l_nAvgLux
			// 
			l_nAvgLux.BackColor = System.Drawing.Color.White;
			l_nAvgLux.Cursor = System.Windows.Forms.Cursors.Default;
			l_nAvgLux.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_nAvgLux.ForeColor = System.Drawing.SystemColors.ControlText;
			l_nAvgLux.Location = new System.Drawing.Point(14, 101);
			l_nAvgLux.Name = "l_nAvgLux";
			l_nAvgLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_nAvgLux.Size = new System.Drawing.Size(58, 28);
			l_nAvgLux.TabIndex = 329;
			l_nAvgLux.Text = "Avg Lux";
			l_nAvgLux.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// l_nElevation
			// 
			l_nElevation.BackColor = System.Drawing.Color.White;
			l_nElevation.Cursor = System.Windows.Forms.Cursors.Default;
			l_nElevation.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_nElevation.ForeColor = System.Drawing.SystemColors.ControlText;
			l_nElevation.Location = new System.Drawing.Point(14, 75);
			l_nElevation.Name = "l_nElevation";
			l_nElevation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_nElevation.Size = new System.Drawing.Size(58, 28);
			l_nElevation.TabIndex = 328;
			l_nElevation.Text = "Elevation";
			l_nElevation.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// l_nAzimuth
			// 
			l_nAzimuth.BackColor = System.Drawing.Color.White;
			l_nAzimuth.Cursor = System.Windows.Forms.Cursors.Default;
			l_nAzimuth.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			l_nAzimuth.ForeColor = System.Drawing.SystemColors.ControlText;
			l_nAzimuth.Location = new System.Drawing.Point(14, 49);
			l_nAzimuth.Name = "l_nAzimuth";
			l_nAzimuth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			l_nAzimuth.Size = new System.Drawing.Size(58, 28);
			l_nAzimuth.TabIndex = 327;
			l_nAzimuth.Text = "Azimuth";
			l_nAzimuth.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// nAvgLux
			// 
			nAvgLux.AutoSize = true;
			nAvgLux.BackColor = System.Drawing.Color.Transparent;
			nAvgLux.Cursor = System.Windows.Forms.Cursors.Default;
			nAvgLux.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nAvgLux.ForeColor = System.Drawing.SystemColors.ControlText;
			nAvgLux.Location = new System.Drawing.Point(79, 109);
			nAvgLux.Name = "nAvgLux";
			nAvgLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nAvgLux.Size = new System.Drawing.Size(14, 13);
			nAvgLux.TabIndex = 326;
			nAvgLux.Text = "0";
			nAvgLux.TextAlign = ContentAlignment.TopRight;
			// 
			// nElevation
			// 
			nElevation.AutoSize = true;
			nElevation.BackColor = System.Drawing.Color.Transparent;
			nElevation.Cursor = System.Windows.Forms.Cursors.Default;
			nElevation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nElevation.ForeColor = System.Drawing.SystemColors.ControlText;
			nElevation.Location = new System.Drawing.Point(79, 82);
			nElevation.Name = "nElevation";
			nElevation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nElevation.Size = new System.Drawing.Size(14, 13);
			nElevation.TabIndex = 325;
			nElevation.Text = "0";
			nElevation.TextAlign = ContentAlignment.TopRight;
			// 
			// nAzimuth
			// 
			nAzimuth.AutoSize = true;
			nAzimuth.BackColor = System.Drawing.Color.Transparent;
			nAzimuth.Cursor = System.Windows.Forms.Cursors.Default;
			nAzimuth.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nAzimuth.ForeColor = System.Drawing.SystemColors.ControlText;
			nAzimuth.Location = new System.Drawing.Point(79, 56);
			nAzimuth.Name = "nAzimuth";
			nAzimuth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nAzimuth.Size = new System.Drawing.Size(14, 13);
			nAzimuth.TabIndex = 324;
			nAzimuth.Text = "0";
			nAzimuth.TextAlign = ContentAlignment.TopRight;
			// 
			// nLux7
			// 
			nLux7.AutoSize = true;
			nLux7.BackColor = System.Drawing.Color.Transparent;
			nLux7.Cursor = System.Windows.Forms.Cursors.Default;
			nLux7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nLux7.ForeColor = System.Drawing.SystemColors.ControlText;
			nLux7.Location = new System.Drawing.Point(332, 192);
			nLux7.Name = "nLux7";
			nLux7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nLux7.Size = new System.Drawing.Size(14, 13);
			nLux7.TabIndex = 323;
			nLux7.Text = "0";
			nLux7.TextAlign = ContentAlignment.TopRight;
			// 
			// nLux0
			// 
			nLux0.AutoSize = true;
			nLux0.BackColor = System.Drawing.Color.Transparent;
			nLux0.Cursor = System.Windows.Forms.Cursors.Default;
			nLux0.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nLux0.ForeColor = System.Drawing.SystemColors.ControlText;
			nLux0.Location = new System.Drawing.Point(24, 192);
			nLux0.Name = "nLux0";
			nLux0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nLux0.Size = new System.Drawing.Size(14, 13);
			nLux0.TabIndex = 322;
			nLux0.Text = "0";
			nLux0.TextAlign = ContentAlignment.TopRight;
			// 
			// nLux1
			// 
			nLux1.AutoSize = true;
			nLux1.BackColor = System.Drawing.Color.Transparent;
			nLux1.Cursor = System.Windows.Forms.Cursors.Default;
			nLux1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nLux1.ForeColor = System.Drawing.SystemColors.ControlText;
			nLux1.Location = new System.Drawing.Point(67, 192);
			nLux1.Name = "nLux1";
			nLux1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nLux1.Size = new System.Drawing.Size(14, 13);
			nLux1.TabIndex = 321;
			nLux1.Text = "0";
			nLux1.TextAlign = ContentAlignment.TopRight;
			// 
			// nLux2
			// 
			nLux2.AutoSize = true;
			nLux2.BackColor = System.Drawing.Color.Transparent;
			nLux2.Cursor = System.Windows.Forms.Cursors.Default;
			nLux2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nLux2.ForeColor = System.Drawing.SystemColors.ControlText;
			nLux2.Location = new System.Drawing.Point(113, 192);
			nLux2.Name = "nLux2";
			nLux2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			nLux2.Size = new System.Drawing.Size(14, 13);
			nLux2.TabIndex = 320;
			nLux2.Text = "0";
			nLux2.TextAlign = ContentAlignment.TopRight;
			// 
			// nLux3
			// 
			nLux3.AutoSize = true;
			nLux3.BackColor = System.Drawing.Color.Transparent;
			nLux3.Cursor = System.Windows.Forms.Cursors.Default;
			nLux3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			nLux3.ForeColor = System.Drawing.SystemColors.ControlText;
		}
	}
}
