/*
 * Lays out the register, proximity and functional tab controls, setting limits and defaults and
 * attaching their change handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor {
	public partial class cTCS3772_FORM : System.Windows.Forms.Form, IChildClosing {
		private void InitializeComponentPart2() {
			nRegAILTH.TabIndex = 303;
			nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);
			this.l_nRegAILTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAILTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAILTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegAILTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAILTL.Location = new System.Drawing.Point(216, 13);
			this.l_nRegAILTL.Name = "l_nRegAILTL";
			this.l_nRegAILTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAILTL.Size = new System.Drawing.Size(89, 21);
			this.l_nRegAILTL.TabIndex = 300;
			this.l_nRegAILTL.Text = "AILTL (0x04)";
			this.l_nRegAILTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nRegAILTL.Hexadecimal = true;
			this.nRegAILTL.Location = new System.Drawing.Point(167, 14);
			this.nRegAILTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.nRegAILTL.Name = "nRegAILTL";
			this.nRegAILTL.Size = new System.Drawing.Size(48, 20);
			this.nRegAILTL.TabIndex = 301;
			this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);
			this.nRegAIHTH.Hexadecimal = true;
			this.nRegAIHTH.Location = new System.Drawing.Point(113, 42);
			this.nRegAIHTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.nRegAIHTH.Name = "nRegAIHTH";
			this.nRegAIHTH.Size = new System.Drawing.Size(48, 20);
			this.nRegAIHTH.TabIndex = 299;
			this.nRegAIHTH.Value = new decimal(new int[] {
            254,
            0,
            0,
            0});
			nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);
			this.l_nRegAIHTH.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAIHTH.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAIHTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegAIHTH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAIHTH.Location = new System.Drawing.Point(14, 42);
			this.l_nRegAIHTH.Name = "l_nRegAIHTH";
			this.l_nRegAIHTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAIHTH.Size = new System.Drawing.Size(94, 21);
			this.l_nRegAIHTH.TabIndex = 298;
			this.l_nRegAIHTH.Text = "AIHTH (0x07)";
			this.l_nRegAIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.l_nRegAIHTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAIHTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAIHTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegAIHTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAIHTL.Location = new System.Drawing.Point(216, 42);
			this.l_nRegAIHTL.Name = "l_nRegAIHTL";
			this.l_nRegAIHTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAIHTL.Size = new System.Drawing.Size(89, 21);
			this.l_nRegAIHTL.TabIndex = 293;
			this.l_nRegAIHTL.Text = "AIHTL (0x06)";
			this.l_nRegAIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nRegAIHTL.Hexadecimal = true;
			this.nRegAIHTL.Location = new System.Drawing.Point(167, 42);
			this.nRegAIHTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.nRegAIHTL.Name = "nRegAIHTL";
			this.nRegAIHTL.Size = new System.Drawing.Size(48, 20);
			this.nRegAIHTL.TabIndex = 294;
			this.nRegAIHTL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);
			this.tAILT.BackColor = System.Drawing.Color.Transparent;
			this.tAILT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tAILT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tAILT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tAILT.Location = new System.Drawing.Point(314, 6);
			this.tAILT.Name = "tAILT";
			this.tAILT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tAILT.Size = new System.Drawing.Size(52, 19);
			this.tAILT.TabIndex = 296;
			this.tAILT.Text = "0";
			this.tAILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bALS_T20.BackColor = System.Drawing.SystemColors.Control;
			this.bALS_T20.Cursor = System.Windows.Forms.Cursors.Default;
			this.bALS_T20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.bALS_T20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bALS_T20.Location = new System.Drawing.Point(314, 26);
			this.bALS_T20.Name = "bALS_T20";
			this.bALS_T20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bALS_T20.Size = new System.Drawing.Size(55, 25);
			this.bALS_T20.TabIndex = 297;
			this.bALS_T20.Text = "+/-25%";
			this.bALS_T20.UseVisualStyleBackColor = false;
			this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);
			this.tAIHT.BackColor = System.Drawing.Color.Transparent;
			this.tAIHT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tAIHT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tAIHT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tAIHT.Location = new System.Drawing.Point(307, 53);
			this.tAIHT.Name = "tAIHT";
			this.tAIHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tAIHT.Size = new System.Drawing.Size(61, 19);
			this.tAIHT.TabIndex = 295;
			this.tAIHT.Text = "0";
			this.tAIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tabInputsRegisterProximity.Controls.Add(this.gbPOffset);
			this.tabInputsRegisterProximity.Controls.Add(this.chSatDet);
			this.tabInputsRegisterProximity.Controls.Add(this.gbProxControl);
			this.tabInputsRegisterProximity.Controls.Add(this.gbPTIME);
			this.tabInputsRegisterProximity.Controls.Add(this.gbPPULSE);
			this.tabInputsRegisterProximity.Location = new System.Drawing.Point(4, 22);
			this.tabInputsRegisterProximity.Name = "tabInputsRegisterProximity";
			this.tabInputsRegisterProximity.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputsRegisterProximity.Size = new System.Drawing.Size(374, 187);
			this.tabInputsRegisterProximity.TabIndex = 3;
			this.tabInputsRegisterProximity.Text = "Proximity";
			this.tabInputsRegisterProximity.UseVisualStyleBackColor = true;
			this.gbPOffset.Controls.Add(this.nRegPOFFSET);
			this.gbPOffset.Location = new System.Drawing.Point(245, 90);
			this.gbPOffset.Name = "gbPOffset";
			this.gbPOffset.Size = new System.Drawing.Size(112, 93);
			this.gbPOffset.TabIndex = 291;
			this.gbPOffset.TabStop = false;
			this.gbPOffset.Text = "POFFSET (0x1E)";
			nRegPOFFSET.Hexadecimal = true;
			nRegPOFFSET.Location = new System.Drawing.Point(26, 28);
			nRegPOFFSET.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPOFFSET.Name = "nRegPOFFSET";
			nRegPOFFSET.Size = new System.Drawing.Size(54, 20);
			nRegPOFFSET.TabIndex = 289;
			this.chSatDet.AutoSize = true;
			this.chSatDet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chSatDet.Location = new System.Drawing.Point(304, 12);
			this.chSatDet.Name = "chSatDet";
			this.chSatDet.Size = new System.Drawing.Size(62, 17);
			this.chSatDet.TabIndex = 283;
			this.chSatDet.Text = "Sat Det";
			this.chSatDet.UseVisualStyleBackColor = true;
			this.chSatDet.CheckedChanged += new System.EventHandler(this.chSatDet_CheckedChanged);
			this.gbProxControl.Controls.Add(this.pRegProxGain);
			this.gbProxControl.Controls.Add(this.pRegProxDiode);
			this.gbProxControl.Controls.Add(this.l_nRegPDRIVE);
			this.gbProxControl.Controls.Add(this.nRegPDRIVE);
			this.gbProxControl.Controls.Add(this.tRegPDRIVE_mA);
			this.gbProxControl.Location = new System.Drawing.Point(11, 90);
			this.gbProxControl.Name = "gbProxControl";
			this.gbProxControl.Size = new System.Drawing.Size(218, 95);
			this.gbProxControl.TabIndex = 282;
			this.gbProxControl.TabStop = false;
			this.gbProxControl.Text = "CONTROL (0x0F)";
			this.pRegProxGain.Controls.Add(this.nRegPGAIN);
			this.pRegProxGain.Controls.Add(this.l_nRegPGAIN);
			this.pRegProxGain.Location = new System.Drawing.Point(2, 68);
			this.pRegProxGain.Name = "pRegProxGain";
			this.pRegProxGain.Size = new System.Drawing.Size(210, 24);
			this.pRegProxGain.TabIndex = 282;
			nRegPGAIN.Hexadecimal = true;
			nRegPGAIN.Location = new System.Drawing.Point(103, 2);
			nRegPGAIN.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			nRegPGAIN.Name = "nRegPGAIN";
			nRegPGAIN.Size = new System.Drawing.Size(48, 20);
			nRegPGAIN.TabIndex = 289;
			nRegPGAIN.ValueChanged += new System.EventHandler(this.nRegPGAIN_ValueChanged);
			this.l_nRegPGAIN.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPGAIN.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPGAIN.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPGAIN.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPGAIN.Location = new System.Drawing.Point(3, 2);
			this.l_nRegPGAIN.Name = "l_nRegPGAIN";
			this.l_nRegPGAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPGAIN.Size = new System.Drawing.Size(76, 21);
			this.l_nRegPGAIN.TabIndex = 288;
			this.l_nRegPGAIN.Text = "PGAIN (3:2)";
			this.l_nRegPGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pRegProxDiode.Controls.Add(this.tRegPDIODE);
			this.pRegProxDiode.Controls.Add(this.labRegPDIODE);
			this.pRegProxDiode.Controls.Add(this.nRegPDIODE);
			this.pRegProxDiode.Location = new System.Drawing.Point(2, 41);
			this.pRegProxDiode.Name = "pRegProxDiode";
			this.pRegProxDiode.Size = new System.Drawing.Size(210, 24);
			this.pRegProxDiode.TabIndex = 281;
			this.tRegPDIODE.BackColor = System.Drawing.Color.Transparent;
			this.tRegPDIODE.Cursor = System.Windows.Forms.Cursors.Default;
			this.tRegPDIODE.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tRegPDIODE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tRegPDIODE.Location = new System.Drawing.Point(157, 3);
			this.tRegPDIODE.Name = "tRegPDIODE";
			this.tRegPDIODE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tRegPDIODE.Size = new System.Drawing.Size(51, 19);
			this.tRegPDIODE.TabIndex = 285;
			this.tRegPDIODE.Text = "Red";
			this.tRegPDIODE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labRegPDIODE.BackColor = System.Drawing.SystemColors.Control;
			this.labRegPDIODE.Cursor = System.Windows.Forms.Cursors.Default;
			this.labRegPDIODE.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.labRegPDIODE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labRegPDIODE.Location = new System.Drawing.Point(3, 2);
			this.labRegPDIODE.Name = "labRegPDIODE";
			this.labRegPDIODE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labRegPDIODE.Size = new System.Drawing.Size(76, 21);
			this.labRegPDIODE.TabIndex = 287;
			this.labRegPDIODE.Text = "PDIODE (5:4)";
			this.labRegPDIODE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			nRegPDIODE.Hexadecimal = true;
			nRegPDIODE.Location = new System.Drawing.Point(103, 2);
			nRegPDIODE.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			nRegPDIODE.Name = "nRegPDIODE";
			nRegPDIODE.Size = new System.Drawing.Size(48, 20);
			nRegPDIODE.TabIndex = 288;
			nRegPDIODE.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			nRegPDIODE.ValueChanged += new System.EventHandler(this.nRegPDIODE_ValueChanged);
			this.l_nRegPDRIVE.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPDRIVE.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPDRIVE.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPDRIVE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPDRIVE.Location = new System.Drawing.Point(5, 17);
			this.l_nRegPDRIVE.Name = "l_nRegPDRIVE";
			this.l_nRegPDRIVE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPDRIVE.Size = new System.Drawing.Size(76, 21);
			this.l_nRegPDRIVE.TabIndex = 277;
			this.l_nRegPDRIVE.Text = "PDRIVE (7:6)";
			this.l_nRegPDRIVE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			nRegPDRIVE.Hexadecimal = true;
			nRegPDRIVE.Location = new System.Drawing.Point(105, 17);
			nRegPDRIVE.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			nRegPDRIVE.Name = "nRegPDRIVE";
			nRegPDRIVE.Size = new System.Drawing.Size(48, 20);
			nRegPDRIVE.TabIndex = 278;
			nRegPDRIVE.ValueChanged += new System.EventHandler(this.nRegPDRIVE_ValueChanged);
			this.tRegPDRIVE_mA.BackColor = System.Drawing.Color.Transparent;
			this.tRegPDRIVE_mA.Cursor = System.Windows.Forms.Cursors.Default;
			this.tRegPDRIVE_mA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tRegPDRIVE_mA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tRegPDRIVE_mA.Location = new System.Drawing.Point(154, 19);
			this.tRegPDRIVE_mA.Name = "tRegPDRIVE_mA";
			this.tRegPDRIVE_mA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tRegPDRIVE_mA.Size = new System.Drawing.Size(61, 17);
			this.tRegPDRIVE_mA.TabIndex = 266;
			this.tRegPDRIVE_mA.Text = "100 mA";
			this.tRegPDRIVE_mA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.gbPTIME.Controls.Add(this.tRegPTIME_ms);
			this.gbPTIME.Controls.Add(this.label6);
			this.gbPTIME.Controls.Add(this.nRegPTIME);
			this.gbPTIME.Location = new System.Drawing.Point(9, 2);
			this.gbPTIME.Name = "gbPTIME";
			this.gbPTIME.Size = new System.Drawing.Size(258, 37);
			this.gbPTIME.TabIndex = 267;
			this.gbPTIME.TabStop = false;
			this.tRegPTIME_ms.BackColor = System.Drawing.Color.Transparent;
			this.tRegPTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
			this.tRegPTIME_ms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tRegPTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tRegPTIME_ms.Location = new System.Drawing.Point(171, 11);
			this.tRegPTIME_ms.Name = "tRegPTIME_ms";
			this.tRegPTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tRegPTIME_ms.Size = new System.Drawing.Size(70, 19);
			this.tRegPTIME_ms.TabIndex = 270;
			this.tRegPTIME_ms.Text = "2.4 ms";
			this.tRegPTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.label6.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(5, 11);
			this.label6.Name = "label6";
			this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label6.Size = new System.Drawing.Size(100, 21);
			this.label6.TabIndex = 225;
			this.label6.Text = "PTIME (0x02)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			nRegPTIME.Hexadecimal = true;
			nRegPTIME.Location = new System.Drawing.Point(106, 11);
			nRegPTIME.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPTIME.Name = "nRegPTIME";
			nRegPTIME.Size = new System.Drawing.Size(50, 20);
			nRegPTIME.TabIndex = 225;
			nRegPTIME.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPTIME.ValueChanged += new System.EventHandler(this.nRegPTIME_ValueChanged);
			this.gbPPULSE.Controls.Add(this.nRegPPULSE_X);
			this.gbPPULSE.Controls.Add(this.nRegPPULSE_us);
			this.gbPPULSE.Controls.Add(this.nRegPPULSE);
			this.gbPPULSE.Controls.Add(this.label21);
			this.gbPPULSE.Location = new System.Drawing.Point(9, 39);
			this.gbPPULSE.Name = "gbPPULSE";
			this.gbPPULSE.Size = new System.Drawing.Size(356, 37);
			this.gbPPULSE.TabIndex = 269;
			this.gbPPULSE.TabStop = false;
			nRegPPULSE_X.DropDownHeight = 130;
			nRegPPULSE_X.FormattingEnabled = true;
			nRegPPULSE_X.IntegralHeight = false;
			nRegPPULSE_X.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "255"});
			nRegPPULSE_X.Location = new System.Drawing.Point(174, 10);
			nRegPPULSE_X.Name = "nRegPPULSE_X";
			nRegPPULSE_X.Size = new System.Drawing.Size(74, 21);
			nRegPPULSE_X.TabIndex = 274;
			nRegPPULSE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPPULSE_X_SelectedIndexChanged);
			this.nRegPPULSE_us.BackColor = System.Drawing.SystemColors.Control;
			this.nRegPPULSE_us.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRegPPULSE_us.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.nRegPPULSE_us.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nRegPPULSE_us.Location = new System.Drawing.Point(283, 12);
			this.nRegPPULSE_us.Name = "nRegPPULSE_us";
			this.nRegPPULSE_us.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRegPPULSE_us.Size = new System.Drawing.Size(65, 16);
			this.nRegPPULSE_us.TabIndex = 275;
			this.nRegPPULSE_us.Text = "16 us";
			this.nRegPPULSE_us.TextAlign = System.Drawing.ContentAlignment.TopRight;
			nRegPPULSE.Hexadecimal = true;
			nRegPPULSE.Location = new System.Drawing.Point(106, 11);
			nRegPPULSE.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPPULSE.Name = "nRegPPULSE";
			nRegPPULSE.Size = new System.Drawing.Size(48, 20);
			nRegPPULSE.TabIndex = 249;
			nRegPPULSE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			nRegPPULSE.ValueChanged += new System.EventHandler(this.nRegPPULSE_ValueChanged);
			this.label21.BackColor = System.Drawing.SystemColors.Control;
			this.label21.Cursor = System.Windows.Forms.Cursors.Default;
			this.label21.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label21.Location = new System.Drawing.Point(5, 11);
			this.label21.Name = "label21";
			this.label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label21.Size = new System.Drawing.Size(100, 21);
			this.label21.TabIndex = 225;
			this.label21.Text = "PPULSE (0x0E)";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPILTH);
			this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPILTL);
			this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPIHTH);
			this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTL);
			this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTH);
			this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTH);
			this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTL);
			this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPIHTL);
			this.tabInputsRegisterProxInt.Controls.Add(this.gbPPERS);
			this.tabInputsRegisterProxInt.Controls.Add(this.tPILT);
			this.tabInputsRegisterProxInt.Controls.Add(this.bProx_T20);
			this.tabInputsRegisterProxInt.Controls.Add(this.tPIHT);
			this.tabInputsRegisterProxInt.Location = new System.Drawing.Point(4, 22);
			this.tabInputsRegisterProxInt.Name = "tabInputsRegisterProxInt";
			this.tabInputsRegisterProxInt.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputsRegisterProxInt.Size = new System.Drawing.Size(374, 187);
			this.tabInputsRegisterProxInt.TabIndex = 4;
			this.tabInputsRegisterProxInt.Text = "Prox Int";
			this.tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
			this.l_nRegPILTH.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPILTH.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPILTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPILTH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPILTH.Location = new System.Drawing.Point(12, 13);
			this.l_nRegPILTH.Name = "l_nRegPILTH";
			this.l_nRegPILTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPILTH.Size = new System.Drawing.Size(96, 21);
			this.l_nRegPILTH.TabIndex = 295;
			this.l_nRegPILTH.Text = "PILTH (0x09)";
			this.l_nRegPILTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.l_nRegPILTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPILTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPILTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPILTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPILTL.Location = new System.Drawing.Point(216, 13);
			this.l_nRegPILTL.Name = "l_nRegPILTL";
			this.l_nRegPILTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPILTL.Size = new System.Drawing.Size(83, 21);
			this.l_nRegPILTL.TabIndex = 296;
			this.l_nRegPILTL.Text = "PILTL (0x08)";
			this.l_nRegPILTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.l_nRegPIHTH.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPIHTH.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPIHTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPIHTH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPIHTH.Location = new System.Drawing.Point(13, 41);
			this.l_nRegPIHTH.Name = "l_nRegPIHTH";
			this.l_nRegPIHTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPIHTH.Size = new System.Drawing.Size(94, 21);
			this.l_nRegPIHTH.TabIndex = 293;
			this.l_nRegPIHTH.Text = "PIHTH (0x0B)";
			this.l_nRegPIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			nRegPIHTL.Hexadecimal = true;
			nRegPIHTL.Location = new System.Drawing.Point(167, 42);
			nRegPIHTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPIHTL.Name = "nRegPIHTL";
			nRegPIHTL.Size = new System.Drawing.Size(48, 20);
			nRegPIHTL.TabIndex = 298;
			nRegPIHTL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPIHTL.ValueChanged += new System.EventHandler(this.nRegPIHTL_ValueChanged);
			nRegPIHTH.Hexadecimal = true;
			nRegPIHTH.Location = new System.Drawing.Point(113, 42);
			nRegPIHTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPIHTH.Name = "nRegPIHTH";
			nRegPIHTH.Size = new System.Drawing.Size(48, 20);
			nRegPIHTH.TabIndex = 299;
			nRegPIHTH.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			nRegPIHTH.ValueChanged += new System.EventHandler(this.nRegPIHTH_ValueChanged);
			nRegPILTH.Hexadecimal = true;
			nRegPILTH.Location = new System.Drawing.Point(113, 14);
			nRegPILTH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPILTH.Name = "nRegPILTH";
			nRegPILTH.Size = new System.Drawing.Size(48, 20);
			nRegPILTH.TabIndex = 297;
			nRegPILTH.ValueChanged += new System.EventHandler(this.nRegPILTH_ValueChanged);
			nRegPILTL.Hexadecimal = true;
			nRegPILTL.Location = new System.Drawing.Point(167, 14);
			nRegPILTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			nRegPILTL.Name = "nRegPILTL";
			nRegPILTL.Size = new System.Drawing.Size(48, 20);
			nRegPILTL.TabIndex = 300;
			nRegPILTL.ValueChanged += new System.EventHandler(this.nRegPILTL_ValueChanged);
			this.l_nRegPIHTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegPIHTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegPIHTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nRegPIHTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegPIHTL.Location = new System.Drawing.Point(216, 41);
			this.l_nRegPIHTL.Name = "l_nRegPIHTL";
			this.l_nRegPIHTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegPIHTL.Size = new System.Drawing.Size(83, 21);
			this.l_nRegPIHTL.TabIndex = 294;
			this.l_nRegPIHTL.Text = "PIHTL (0x0A)";
			this.l_nRegPIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.gbPPERS.Controls.Add(this.nRegPPERS);
			this.gbPPERS.Controls.Add(this.l_nRegPPERS);
			this.gbPPERS.Location = new System.Drawing.Point(14, 71);
			this.gbPPERS.Name = "gbPPERS";
			this.gbPPERS.Size = new System.Drawing.Size(166, 48);
			this.gbPPERS.TabIndex = 286;
			this.gbPPERS.TabStop = false;
			this.gbPPERS.Text = "PERS (0x0C)";
			nRegPPERS.Hexadecimal = true;
			nRegPPERS.Location = new System.Drawing.Point(99, 19);
			nRegPPERS.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			nRegPPERS.Name = "nRegPPERS";
			nRegPPERS.Size = new System.Drawing.Size(48, 20);
			nRegPPERS.TabIndex = 5;
			nRegPPERS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			nRegPPERS.ValueChanged += new System.EventHandler(this.nRegPPERS_ValueChanged);
			this.l_nRegPPERS.AutoSize = true;
			this.l_nRegPPERS.Location = new System.Drawing.Point(13, 21);
			this.l_nRegPPERS.Name = "l_nRegPPERS";
			this.l_nRegPPERS.Size = new System.Drawing.Size(64, 13);
			this.l_nRegPPERS.TabIndex = 5;
			this.l_nRegPPERS.Text = "PPERS(7:4)";
			this.tPILT.BackColor = System.Drawing.Color.Transparent;
			this.tPILT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tPILT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tPILT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tPILT.Location = new System.Drawing.Point(314, 6);
			this.tPILT.Name = "tPILT";
			this.tPILT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tPILT.Size = new System.Drawing.Size(52, 19);
			this.tPILT.TabIndex = 283;
			this.tPILT.Text = "0";
			this.tPILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bProx_T20.BackColor = System.Drawing.SystemColors.Control;
			this.bProx_T20.Cursor = System.Windows.Forms.Cursors.Default;
			this.bProx_T20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.bProx_T20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bProx_T20.Location = new System.Drawing.Point(305, 26);
			this.bProx_T20.Name = "bProx_T20";
			this.bProx_T20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bProx_T20.Size = new System.Drawing.Size(66, 25);
			this.bProx_T20.TabIndex = 285;
			this.bProx_T20.Text = "+/-3Stdev";
			this.bProx_T20.UseVisualStyleBackColor = false;
			this.bProx_T20.Click += new System.EventHandler(this.bProx_T20_Click);
			this.tPIHT.BackColor = System.Drawing.Color.Transparent;
			this.tPIHT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tPIHT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tPIHT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tPIHT.Location = new System.Drawing.Point(316, 53);
			this.tPIHT.Name = "tPIHT";
			this.tPIHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tPIHT.Size = new System.Drawing.Size(52, 19);
			this.tPIHT.TabIndex = 282;
			this.tPIHT.Text = "0";
			this.tPIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tamsReg.AutoSize = true;
			this.tamsReg.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tamsReg.Location = new System.Drawing.Point(788, 64);
			this.tamsReg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tamsReg.Name = "tamsReg";
			this.tamsReg.Size = new System.Drawing.Size(11, 12);
			this.tamsReg.TabIndex = 287;
			this.tamsReg.Text = "0";
			this.tRegReadRaw.AutoSize = true;
			this.tRegReadRaw.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tRegReadRaw.Location = new System.Drawing.Point(60, 316);
			this.tRegReadRaw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tRegReadRaw.Name = "tRegReadRaw";
			this.tRegReadRaw.Size = new System.Drawing.Size(11, 12);
			this.tRegReadRaw.TabIndex = 286;
			this.tRegReadRaw.Text = "0";
			this.bRegReadRaw.Location = new System.Drawing.Point(5, 315);
			this.bRegReadRaw.Name = "bRegReadRaw";
			this.bRegReadRaw.Size = new System.Drawing.Size(49, 37);
			this.bRegReadRaw.TabIndex = 285;
			this.bRegReadRaw.Text = "Read 0x80";
			this.bRegReadRaw.UseVisualStyleBackColor = true;
			this.bRegReadRaw.Click += new System.EventHandler(this.bRegReadRaw_Click);
			this.Tabs.Controls.Add(this.tabInputRegister);
			this.Tabs.Controls.Add(this.tabInputFunctional);
			this.Tabs.Controls.Add(this.tabInputLux);
			this.Tabs.Controls.Add(this.tabInputLuxMatrix);
			this.Tabs.Controls.Add(this.tabInputTest);
			this.Tabs.Controls.Add(this.tabInputNano);
			this.Tabs.Controls.Add(this.tabInputScript);
			this.Tabs.Location = new System.Drawing.Point(4, 33);
			this.Tabs.Name = "Tabs";
			this.Tabs.SelectedIndex = 0;
			this.Tabs.Size = new System.Drawing.Size(395, 244);
			this.Tabs.TabIndex = 266;
			this.Tabs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
			this.tabInputRegister.Controls.Add(this.tabInputsRegister);
			this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
			this.tabInputRegister.Name = "tabInputRegister";
			this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputRegister.Size = new System.Drawing.Size(387, 218);
			this.tabInputRegister.TabIndex = 0;
			this.tabInputRegister.Text = "Register";
			this.tabInputRegister.UseVisualStyleBackColor = true;
			this.tabInputFunctional.Controls.Add(this.pLuxDGF);
			this.tabInputFunctional.Controls.Add(this.gFunctProxSensor);
			this.tabInputFunctional.Controls.Add(this.fraWTIME);
			this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
			this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
			this.tabInputFunctional.Name = "tabInputFunctional";
			this.tabInputFunctional.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputFunctional.Size = new System.Drawing.Size(387, 218);
			this.tabInputFunctional.TabIndex = 1;
			this.tabInputFunctional.Text = "Functional";
			this.tabInputFunctional.UseVisualStyleBackColor = true;
			this.pLuxDGF.Controls.Add(this.tFcnDGF);
			this.pLuxDGF.Controls.Add(this.l_tFcnDGF);
			this.pLuxDGF.Location = new System.Drawing.Point(14, 179);
			this.pLuxDGF.Name = "pLuxDGF";
			this.pLuxDGF.Size = new System.Drawing.Size(150, 31);
			this.pLuxDGF.TabIndex = 200;
			this.pLuxDGF.Visible = false;
			this.tFcnDGF.AcceptsReturn = true;
			this.tFcnDGF.Location = new System.Drawing.Point(78, 5);
			this.tFcnDGF.Name = "tFcnDGF";
			this.tFcnDGF.Size = new System.Drawing.Size(47, 20);
			this.tFcnDGF.TabIndex = 203;
			this.tFcnDGF.Text = "245";
			this.tFcnDGF.WordWrap = false;
			this.tFcnDGF.TextChanged += new System.EventHandler(this.tFcnDGF2_TextChanged);
			this.tFcnDGF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tFcnDGF_KeyDown);
			this.tFcnDGF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tFcnDGF_KeyPress);
			this.tFcnDGF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tFcnDGF_KeyUp);
			this.tFcnDGF.Validating += new System.ComponentModel.CancelEventHandler(this.tFcnDGF2_Validating);
			this.l_tFcnDGF.AutoSize = true;
			this.l_tFcnDGF.Location = new System.Drawing.Point(26, 9);
			this.l_tFcnDGF.Name = "l_tFcnDGF";
			this.l_tFcnDGF.Size = new System.Drawing.Size(52, 13);
			this.l_tFcnDGF.TabIndex = 202;
			this.l_tFcnDGF.Text = "Lux DGF:";
			this.gFunctProxSensor.BackColor = System.Drawing.SystemColors.Control;
			this.gFunctProxSensor.Controls.Add(this.lProxDetectThresh);
			this.gFunctProxSensor.Controls.Add(this.lProxReleaseThresh);
			this.gFunctProxSensor.Controls.Add(this.nFcnProxDiode);
			this.gFunctProxSensor.Controls.Add(this.cbStdevSelect);
			this.gFunctProxSensor.Controls.Add(this.bFcnPowerDown);
			this.gFunctProxSensor.Controls.Add(this.bFcnPowerUp);
			this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterFIR);
			this.gFunctProxSensor.Controls.Add(this.nFcnProxSet);
			this.gFunctProxSensor.Controls.Add(this.tProxDetectThresh);
			this.gFunctProxSensor.Controls.Add(this.tProxReleaseThresh);
			this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterSamples);
			this.gFunctProxSensor.Controls.Add(this.cbProxPrefilterIIR);
			this.gFunctProxSensor.Controls.Add(this.cbTestProxSamples);
			this.gFunctProxSensor.Controls.Add(this.l_cbTestProxSamples);
			this.gFunctProxSensor.Controls.Add(this.sldrProxRelease);
			this.gFunctProxSensor.Controls.Add(this.nFcnProxTime);
			this.gFunctProxSensor.Controls.Add(this.sldrProxDetect);
			this.gFunctProxSensor.Controls.Add(this.nFcnProxPower);
			this.gFunctProxSensor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.gFunctProxSensor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gFunctProxSensor.Location = new System.Drawing.Point(170, 8);
			this.gFunctProxSensor.Name = "gFunctProxSensor";
			this.gFunctProxSensor.Padding = new System.Windows.Forms.Padding(0);
			this.gFunctProxSensor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gFunctProxSensor.Size = new System.Drawing.Size(210, 203);
			this.gFunctProxSensor.TabIndex = 199;
			this.gFunctProxSensor.TabStop = false;
			this.gFunctProxSensor.Text = "Proximity Sensor";
			this.lProxDetectThresh.AutoSize = true;
			this.lProxDetectThresh.Location = new System.Drawing.Point(149, 149);
			this.lProxDetectThresh.Name = "lProxDetectThresh";
			this.lProxDetectThresh.Size = new System.Drawing.Size(25, 14);
			this.lProxDetectThresh.TabIndex = 344;
			this.lProxDetectThresh.Text = "600";
			this.lProxReleaseThresh.AutoSize = true;
			this.lProxReleaseThresh.Location = new System.Drawing.Point(149, 78);
			this.lProxReleaseThresh.Name = "lProxReleaseThresh";
			this.lProxReleaseThresh.Size = new System.Drawing.Size(25, 14);
			this.lProxReleaseThresh.TabIndex = 343;
			this.lProxReleaseThresh.Text = "400";
			nFcnProxDiode.DropDownHeight = 130;
			nFcnProxDiode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			nFcnProxDiode.FormattingEnabled = true;
			nFcnProxDiode.IntegralHeight = false;
			nFcnProxDiode.Items.AddRange(new object[] {
            "Neither",
            "Red",
            "Clear",
            "Both"});
			nFcnProxDiode.Location = new System.Drawing.Point(83, 40);
			nFcnProxDiode.Name = "nFcnProxDiode";
			nFcnProxDiode.Size = new System.Drawing.Size(66, 22);
			nFcnProxDiode.TabIndex = 104;
			nFcnProxDiode.SelectedIndexChanged += new System.EventHandler(this.nFcnProxDiode_SelectedIndexChanged);
			this.cbStdevSelect.FormattingEnabled = true;
			this.cbStdevSelect.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
			this.cbStdevSelect.Location = new System.Drawing.Point(166, 122);
			this.cbStdevSelect.Name = "cbStdevSelect";
			this.cbStdevSelect.Size = new System.Drawing.Size(37, 22);
			this.cbStdevSelect.TabIndex = 342;
			this.cbStdevSelect.Text = "6";
			this.bFcnPowerDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.bFcnPowerDown.Location = new System.Drawing.Point(1, 15);
			this.bFcnPowerDown.Name = "bFcnPowerDown";
			this.bFcnPowerDown.Size = new System.Drawing.Size(16, 22);
			this.bFcnPowerDown.TabIndex = 341;
			this.bFcnPowerDown.Text = "↓";
			this.bFcnPowerDown.UseVisualStyleBackColor = true;
			this.bFcnPowerDown.Click += new System.EventHandler(this.bFcnPowerDown_Click);
			this.bFcnPowerUp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.bFcnPowerUp.Location = new System.Drawing.Point(17, 15);
			this.bFcnPowerUp.Name = "bFcnPowerUp";
			this.bFcnPowerUp.Size = new System.Drawing.Size(16, 22);
			this.bFcnPowerUp.TabIndex = 340;
			this.bFcnPowerUp.Text = "↑";
			this.bFcnPowerUp.UseVisualStyleBackColor = true;
			this.bFcnPowerUp.Click += new System.EventHandler(this.bFcnPowerUp_Click);
			this.cbProxPrefilterFIR.AutoSize = true;
			this.cbProxPrefilterFIR.Location = new System.Drawing.Point(72, 168);
			this.cbProxPrefilterFIR.Name = "cbProxPrefilterFIR";
			this.cbProxPrefilterFIR.Size = new System.Drawing.Size(81, 18);
			this.cbProxPrefilterFIR.TabIndex = 334;
			this.cbProxPrefilterFIR.Text = "Prefilter FIR";
			this.cbProxPrefilterFIR.UseVisualStyleBackColor = true;
			this.cbProxPrefilterFIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterFIR_CheckedChanged);
			this.nFcnProxSet.Location = new System.Drawing.Point(146, 100);
			this.nFcnProxSet.Name = "nFcnProxSet";
			this.nFcnProxSet.Size = new System.Drawing.Size(60, 21);
			this.nFcnProxSet.TabIndex = 333;
			this.nFcnProxSet.Text = "set stdev";
			this.nFcnProxSet.UseVisualStyleBackColor = true;
			this.nFcnProxSet.Click += new System.EventHandler(this.nFcnProxSet_Click);
			this.tProxDetectThresh.BackColor = System.Drawing.Color.Transparent;
			this.tProxDetectThresh.Cursor = System.Windows.Forms.Cursors.Default;
			this.tProxDetectThresh.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tProxDetectThresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tProxDetectThresh.Location = new System.Drawing.Point(2, 113);
			this.tProxDetectThresh.Name = "tProxDetectThresh";
			this.tProxDetectThresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tProxDetectThresh.Size = new System.Drawing.Size(152, 23);
			this.tProxDetectThresh.TabIndex = 195;
			this.tProxDetectThresh.Text = "Prox Detect Threshold";
			this.tProxDetectThresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tProxReleaseThresh.BackColor = System.Drawing.Color.Transparent;
			this.tProxReleaseThresh.Cursor = System.Windows.Forms.Cursors.Default;
			this.tProxReleaseThresh.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.tProxReleaseThresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tProxReleaseThresh.Location = new System.Drawing.Point(9, 60);
			this.tProxReleaseThresh.Name = "tProxReleaseThresh";
			this.tProxReleaseThresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tProxReleaseThresh.Size = new System.Drawing.Size(152, 23);
			this.tProxReleaseThresh.TabIndex = 332;
			this.tProxReleaseThresh.Text = "Prox Release Threshold";
			this.tProxReleaseThresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbProxPrefilterSamples.DropDownHeight = 130;
			this.cbProxPrefilterSamples.FormattingEnabled = true;
			this.cbProxPrefilterSamples.IntegralHeight = false;
			this.cbProxPrefilterSamples.Items.AddRange(new object[] {
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
			this.cbProxPrefilterSamples.Location = new System.Drawing.Point(159, 174);
			this.cbProxPrefilterSamples.Name = "cbProxPrefilterSamples";
			this.cbProxPrefilterSamples.Size = new System.Drawing.Size(47, 22);
			this.cbProxPrefilterSamples.TabIndex = 328;
			this.cbProxPrefilterSamples.Text = "4";
			this.cbProxPrefilterSamples.SelectedIndexChanged += new System.EventHandler(this.cbProxPrefilterSamples_SelectedIndexChanged);
			this.cbProxPrefilterIIR.AutoSize = true;
			this.cbProxPrefilterIIR.Location = new System.Drawing.Point(72, 183);
			this.cbProxPrefilterIIR.Name = "cbProxPrefilterIIR";
			this.cbProxPrefilterIIR.Size = new System.Drawing.Size(77, 18);
			this.cbProxPrefilterIIR.TabIndex = 327;
			this.cbProxPrefilterIIR.Text = "Prefilter IIR";
			this.cbProxPrefilterIIR.UseVisualStyleBackColor = true;
			this.cbProxPrefilterIIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterIIR_CheckedChanged);
			this.cbTestProxSamples.DropDownHeight = 130;
			this.cbTestProxSamples.FormattingEnabled = true;
			this.cbTestProxSamples.IntegralHeight = false;
			this.cbTestProxSamples.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128",
            "256",
            "512"});
			this.cbTestProxSamples.Location = new System.Drawing.Point(160, 43);
			this.cbTestProxSamples.Name = "cbTestProxSamples";
			this.cbTestProxSamples.Size = new System.Drawing.Size(47, 22);
			this.cbTestProxSamples.TabIndex = 176;
			this.cbTestProxSamples.Text = "32";
			this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);
			this.l_cbTestProxSamples.BackColor = System.Drawing.Color.White;
			this.l_cbTestProxSamples.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_cbTestProxSamples.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_cbTestProxSamples.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_cbTestProxSamples.Location = new System.Drawing.Point(149, 10);
			this.l_cbTestProxSamples.Name = "l_cbTestProxSamples";
			this.l_cbTestProxSamples.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_cbTestProxSamples.Size = new System.Drawing.Size(59, 28);
			this.l_cbTestProxSamples.TabIndex = 177;
			this.l_cbTestProxSamples.Text = "Averaging Length";
			this.l_cbTestProxSamples.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sldrProxRelease.Location = new System.Drawing.Point(2, 81);
			this.sldrProxRelease.Maximum = 1023;
			this.sldrProxRelease.Minimum = 1;
			this.sldrProxRelease.Name = "sldrProxRelease";
			this.sldrProxRelease.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sldrProxRelease.Size = new System.Drawing.Size(147, 45);
			this.sldrProxRelease.TabIndex = 329;
			this.sldrProxRelease.TickFrequency = 64;
			this.sldrProxRelease.Value = 400;
			this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);
			this.nFcnProxTime.BackColor = System.Drawing.Color.Transparent;
			this.nFcnProxTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnProxTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.nFcnProxTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnProxTime.Location = new System.Drawing.Point(33, 42);
			this.nFcnProxTime.Name = "nFcnProxTime";
			this.nFcnProxTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnProxTime.Size = new System.Drawing.Size(46, 19);
			this.nFcnProxTime.TabIndex = 167;
			this.nFcnProxTime.Text = "2.4 ms";
			this.nFcnProxTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.sldrProxDetect.Location = new System.Drawing.Point(3, 134);
			this.sldrProxDetect.Maximum = 1023;
			this.sldrProxDetect.Minimum = 1;
			this.sldrProxDetect.Name = "sldrProxDetect";
			this.sldrProxDetect.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.sldrProxDetect.Size = new System.Drawing.Size(147, 45);
			this.sldrProxDetect.TabIndex = 199;
			this.sldrProxDetect.TickFrequency = 64;
			this.sldrProxDetect.Value = 600;
			this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);
			nFcnProxPower.DropDownHeight = 130;
			nFcnProxPower.FormattingEnabled = true;
			nFcnProxPower.IntegralHeight = false;
			nFcnProxPower.Items.AddRange(new object[] {
            "12 mA, 1 Pulse",
            "25 mA, 1 Pulse",
            "50 mA, 1 Pulse",
            "100 mA, 1 Pulse",
            "100 mA, 2 Pulses",
            "100 mA, 4 Pulses",
            "100 mA, 8 Pulses",
            "100 mA, 16 Pulses",
            "100 mA, 32 Pulses",
            "100 mA, 64 Pulses",
            "100 mA, 128 Pulses",
            "100 mA, 255 Pulses"});
			nFcnProxPower.Location = new System.Drawing.Point(33, 16);
			nFcnProxPower.Name = "nFcnProxPower";
			nFcnProxPower.Size = new System.Drawing.Size(116, 22);
			nFcnProxPower.TabIndex = 103;
			nFcnProxPower.Text = "100 mA, 8 Pulses";
			nFcnProxPower.SelectedIndexChanged += new System.EventHandler(this.nFcnProxPower_SelectedIndexChanged);
			this.fraWTIME.BackColor = System.Drawing.SystemColors.Control;
			this.fraWTIME.Controls.Add(this.l_nFcnWaitTime);
			this.fraWTIME.Controls.Add(this.nFcnWaitTime);
			this.fraWTIME.Controls.Add(this.nFcnWTime);
			this.fraWTIME.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.fraWTIME.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fraWTIME.Location = new System.Drawing.Point(14, 112);
			this.fraWTIME.Name = "fraWTIME";
			this.fraWTIME.Padding = new System.Windows.Forms.Padding(0);
			this.fraWTIME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fraWTIME.Size = new System.Drawing.Size(151, 62);
			this.fraWTIME.TabIndex = 197;
			this.fraWTIME.TabStop = false;
			this.fraWTIME.Text = "Wait Time";
			this.l_nFcnWaitTime.BackColor = System.Drawing.SystemColors.Control;
			this.l_nFcnWaitTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnWaitTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nFcnWaitTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnWaitTime.Location = new System.Drawing.Point(5, 22);
			this.l_nFcnWaitTime.Name = "l_nFcnWaitTime";
			this.l_nFcnWaitTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnWaitTime.Size = new System.Drawing.Size(55, 19);
			this.l_nFcnWaitTime.TabIndex = 123;
			this.l_nFcnWaitTime.Text = "Time (ms)";
			this.l_nFcnWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nFcnWaitTime.DropDownHeight = 130;
			this.nFcnWaitTime.FormattingEnabled = true;
			this.nFcnWaitTime.IntegralHeight = false;
			this.nFcnWaitTime.Items.AddRange(new object[] {
            "2.4",
            "5",
            "10",
            "50",
            "100",
            "400",
            "614"});
			this.nFcnWaitTime.Location = new System.Drawing.Point(66, 15);
			this.nFcnWaitTime.Name = "nFcnWaitTime";
			this.nFcnWaitTime.Size = new System.Drawing.Size(74, 22);
			this.nFcnWaitTime.TabIndex = 111;
			this.nFcnWaitTime.Text = "2.4";
			this.nFcnWaitTime.SelectedIndexChanged += new System.EventHandler(this.WaitTime_SelectedIndexChanged);
			this.nFcnWTime.BackColor = System.Drawing.SystemColors.Control;
			this.nFcnWTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnWTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.nFcnWTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnWTime.Location = new System.Drawing.Point(75, 40);
			this.nFcnWTime.Name = "nFcnWTime";
			this.nFcnWTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnWTime.Size = new System.Drawing.Size(65, 16);
			this.nFcnWTime.TabIndex = 100;
			this.nFcnWTime.Text = "2.4 ms";
			this.nFcnWTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
			this.gFunctALSSensor.Controls.Add(this.l_nFcnALSGain);
			this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
			this.gFunctALSSensor.Controls.Add(this.l_nFcnALSTime);
			this.gFunctALSSensor.Controls.Add(this.nFcnATime);
			this.gFunctALSSensor.Location = new System.Drawing.Point(14, 9);
			this.gFunctALSSensor.Name = "gFunctALSSensor";
			this.gFunctALSSensor.Size = new System.Drawing.Size(151, 99);
			this.gFunctALSSensor.TabIndex = 196;
			this.gFunctALSSensor.TabStop = false;
			this.gFunctALSSensor.Text = "ALS Sensor";
			nFcnALSTime.DropDownHeight = 135;
			nFcnALSTime.FormattingEnabled = true;
			nFcnALSTime.IntegralHeight = false;
			nFcnALSTime.Items.AddRange(new object[] {
            "2.4",
            "5",
            "10",
            "25",
            "50",
            "100",
            "200",
            "400",
            "692"});
			nFcnALSTime.Location = new System.Drawing.Point(69, 47);
			nFcnALSTime.Name = "nFcnALSTime";
			nFcnALSTime.Size = new System.Drawing.Size(74, 21);
			nFcnALSTime.TabIndex = 174;
			nFcnALSTime.Text = "50";
			nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);
			this.l_nFcnALSGain.BackColor = System.Drawing.SystemColors.Control;
			this.l_nFcnALSGain.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnALSGain.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nFcnALSGain.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnALSGain.Location = new System.Drawing.Point(6, 22);
			this.l_nFcnALSGain.Name = "l_nFcnALSGain";
			this.l_nFcnALSGain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnALSGain.Size = new System.Drawing.Size(54, 22);
			this.l_nFcnALSGain.TabIndex = 177;
			this.l_nFcnALSGain.Text = "Gain";
			this.l_nFcnALSGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nFcnALSGain.DropDownHeight = 130;
			this.nFcnALSGain.FormattingEnabled = true;
			this.nFcnALSGain.IntegralHeight = false;
			this.nFcnALSGain.Items.AddRange(new object[] {
            "1",
            "4",
            "16",
            "60"});
			this.nFcnALSGain.Location = new System.Drawing.Point(69, 20);
			this.nFcnALSGain.Name = "nFcnALSGain";
			this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
			this.nFcnALSGain.TabIndex = 176;
			this.nFcnALSGain.Text = "4";
			this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);
			this.l_nFcnALSTime.BackColor = System.Drawing.SystemColors.Control;
			this.l_nFcnALSTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnALSTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.l_nFcnALSTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnALSTime.Location = new System.Drawing.Point(7, 52);
			this.l_nFcnALSTime.Name = "l_nFcnALSTime";
			this.l_nFcnALSTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnALSTime.Size = new System.Drawing.Size(56, 19);
			this.l_nFcnALSTime.TabIndex = 175;
			this.l_nFcnALSTime.Text = "Time (ms)";
			this.l_nFcnALSTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nFcnATime.BackColor = System.Drawing.SystemColors.Control;
			this.nFcnATime.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnATime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.nFcnATime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnATime.Location = new System.Drawing.Point(71, 77);
			this.nFcnATime.Name = "nFcnATime";
		}
	}
}
