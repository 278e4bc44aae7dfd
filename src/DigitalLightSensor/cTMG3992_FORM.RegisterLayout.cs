using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;

using System.Windows.Forms.DataVisualization.Charting;

using LabJack.LabJackUD;
using AxMG17MotorLib;
using DigitalLightSensor;


namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cTMG3992_FORM));
            this.lab_GestLEDBoost.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.cbGestLEDBoost.DropDownHeight = 130;
            this.cbGestLEDBoost.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGestLEDBoost.FormattingEnabled = true;
            this.cbGestLEDBoost.IntegralHeight = false;
            this.cbGestLEDBoost.Items.AddRange(new object[] {
            "100%",
            "150%",
            "200%",
            "300%"});
            this.cbGestLEDBoost.Location = new System.Drawing.Point(314, 8);
            this.cbGestLEDBoost.Name = "cbGestLEDBoost";
            this.cbGestLEDBoost.Size = new System.Drawing.Size(57, 21);
            this.cbGestLEDBoost.TabIndex = 425;
            this.toolTip1.SetToolTip(this.cbGestLEDBoost, "LEDBOOST 0x90(5:4) RW\r\nAdditional LDR current during Prox and Gesture LED pulses\r\n" +
    "00=100% \r\n01=150%\r\n10=200%\r\n11=300%");
            this.cbGestLEDBoost.SelectedIndexChanged += new System.EventHandler(this.cmboBox_multi_ledBoost_SelectedIndexChanged);
            // 
            // chkBx_gesture_gmode
            // 
            this.chkBx_gesture_gmode.AutoSize = true;
            this.chkBx_gesture_gmode.Location = new System.Drawing.Point(77, 8);
            this.chkBx_gesture_gmode.Name = "chkBx_gesture_gmode";
            this.chkBx_gesture_gmode.Size = new System.Drawing.Size(66, 17);
            this.chkBx_gesture_gmode.TabIndex = 424;
            this.chkBx_gesture_gmode.Text = "GMODE";
            this.chkBx_gesture_gmode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkBx_gesture_gmode, "GMODE 0xAB(0) RW\r\nGesture State Machine Active\r\n0=Gesture processing not active" +
        "\r\n1=Gesture processing active");
            this.chkBx_gesture_gmode.UseVisualStyleBackColor = true;
            this.chkBx_gesture_gmode.CheckedChanged += new System.EventHandler(this.chkBx_gesture_gmode_CheckedChanged);
            // 
            // nud_gesture_gpulse
            // 
            this.nud_gesture_gpulse.Location = new System.Drawing.Point(173, 147);
            this.nud_gesture_gpulse.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nud_gesture_gpulse.Name = "nud_gesture_gpulse";
            this.nud_gesture_gpulse.Size = new System.Drawing.Size(50, 20);
            this.nud_gesture_gpulse.TabIndex = 227;
            this.toolTip1.SetToolTip(this.nud_gesture_gpulse, "GPULSE 0xA6(5:0) RW\r\nGesture Pulse Count\r\n  pulses = GPULSE + 1");
            this.nud_gesture_gpulse.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_gesture_gpulse.ValueChanged += new System.EventHandler(this.nud_multi_gpulse_ValueChanged);
            // 
            // l_gesture_gpulse
            // 
            this.l_gesture_gpulse.AutoSize = true;
            this.l_gesture_gpulse.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_gpulse.Cursor = Cursors.Default;
            this.l_gesture_gpulse.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_gpulse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_gpulse.Location = new System.Drawing.Point(174, 131);
            this.l_gesture_gpulse.Name = "l_gesture_gpulse";
            this.l_gesture_gpulse.RightToLeft = RightToLeft.No;
            this.l_gesture_gpulse.Size = new System.Drawing.Size(50, cPAG_DATA);
            this.l_gesture_gpulse.TabIndex = 298;
            this.l_gesture_gpulse.Text = "GPULSE:";
            this.l_gesture_gpulse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmboBox_gesture_gplen
            // 
            this.cmboBox_gesture_gplen.DropDownHeight = 130;
            this.cmboBox_gesture_gplen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gplen.FormattingEnabled = true;
            this.cmboBox_gesture_gplen.IntegralHeight = false;
            this.cmboBox_gesture_gplen.Items.AddRange(new object[] {
            "4 us",
            "8 us",
            "16 us",
            "32 us"});
            this.cmboBox_gesture_gplen.Location = new System.Drawing.Point(314, 33);
            this.cmboBox_gesture_gplen.Name = "cmboBox_gesture_gplen";
            this.cmboBox_gesture_gplen.Size = new System.Drawing.Size(57, 21);
            this.cmboBox_gesture_gplen.TabIndex = 295;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gplen, "GPLEN 0xA6(7:6) RW\r\nGesture Pulse Length\r\n00=4µs\r\n01=8µs \r\n10=16µs\r\n11=32µs");
            this.cmboBox_gesture_gplen.SelectedIndexChanged += new System.EventHandler(this.cmboBox_multi_gplen_SelectedIndexChanged);
            // 
            // cmboBox_gesture_gldrive
            // 
            this.cmboBox_gesture_gldrive.DropDownHeight = 130;
            this.cmboBox_gesture_gldrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gldrive.FormattingEnabled = true;
            this.cmboBox_gesture_gldrive.IntegralHeight = false;
            this.cmboBox_gesture_gldrive.Items.AddRange(new object[] {
            "100%",
            "50%",
            "25%",
            "12.5%"});
            this.cmboBox_gesture_gldrive.Location = new System.Drawing.Point(314, 85);
            this.cmboBox_gesture_gldrive.Name = "cmboBox_gesture_gldrive";
            this.cmboBox_gesture_gldrive.Size = new System.Drawing.Size(57, 21);
            this.cmboBox_gesture_gldrive.TabIndex = 295;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gldrive, "GLDRIVE 0xA3(4:3) RW\r\nGesture LED Drive\r\n00=100% (typically 100mA)\r\n01=50%\r\n10=25%" +
    "\r\n11=12.5%");
            this.cmboBox_gesture_gldrive.SelectedIndexChanged += new System.EventHandler(this.cmboBox_multi_gldrive_SelectedIndexChanged);
            // 
            // grpBx_gesture_offset
            // 
            this.grpBx_gesture_offset.Controls.Add(this.nud_gesture_goffsetE);
            this.grpBx_gesture_offset.Controls.Add(this.l_gesture_goffsetE);
            this.grpBx_gesture_offset.Controls.Add(this.nud_gesture_goffsetW);
            this.grpBx_gesture_offset.Controls.Add(this.l_gesture_goffsetW);
            this.grpBx_gesture_offset.Controls.Add(this.nud_gesture_goffsetS);
            this.grpBx_gesture_offset.Controls.Add(this.l_gesture_goffsetS);
            this.grpBx_gesture_offset.Controls.Add(this.nud_gesture_goffsetN);
            this.grpBx_gesture_offset.Controls.Add(this.l_gesture_goffsetN);
            this.grpBx_gesture_offset.Location = new System.Drawing.Point(156, 7);
            this.grpBx_gesture_offset.Name = "grpBx_gesture_offset";
            this.grpBx_gesture_offset.Size = new System.Drawing.Size(81, 121);
            this.grpBx_gesture_offset.TabIndex = 423;
            this.grpBx_gesture_offset.TabStop = false;
            this.grpBx_gesture_offset.Text = "OFFSET";
            // 
            // nud_gesture_goffsetE
            // 
            this.nud_gesture_goffsetE.Location = new System.Drawing.Point(25, 88);
            this.nud_gesture_goffsetE.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_gesture_goffsetE.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_gesture_goffsetE.Name = "nud_gesture_goffsetE";
            this.nud_gesture_goffsetE.Size = new System.Drawing.Size(48, 20);
            this.nud_gesture_goffsetE.TabIndex = 305;
            this.toolTip1.SetToolTip(this.nud_gesture_goffsetE, "GOFFSET_E 0xA9(7:0) RW\r\nGesture East Offset\r\n01111111 = 127\r\n    :\r\n00000001 = 1\r\n" +
        "00000000 = 0\r\n10000001 = -1\r\n10000010 = -2\r\n    :\r\n11111111 = -127");
            this.nud_gesture_goffsetE.ValueChanged += new System.EventHandler(this.nud_gesture_goffsetE_ValueChanged);
            // 
            // l_gesture_goffsetE
            // 
            this.l_gesture_goffsetE.AutoSize = true;
            this.l_gesture_goffsetE.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_goffsetE.Cursor = Cursors.Default;
            this.l_gesture_goffsetE.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_goffsetE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_goffsetE.Location = new System.Drawing.Point(9, 91);
            this.l_gesture_goffsetE.Name = "l_gesture_goffsetE";
            this.l_gesture_goffsetE.RightToLeft = RightToLeft.No;
            this.l_gesture_goffsetE.Size = new System.Drawing.Size(16, cPAG_DATA);
            this.l_gesture_goffsetE.TabIndex = 306;
            this.l_gesture_goffsetE.Text = "E:";
            this.l_gesture_goffsetE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_gesture_goffsetW
            // 
            this.nud_gesture_goffsetW.Location = new System.Drawing.Point(25, 64);
            this.nud_gesture_goffsetW.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_gesture_goffsetW.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_gesture_goffsetW.Name = "nud_gesture_goffsetW";
            this.nud_gesture_goffsetW.Size = new System.Drawing.Size(48, 20);
            this.nud_gesture_goffsetW.TabIndex = 303;
            this.toolTip1.SetToolTip(this.nud_gesture_goffsetW, "GOFFSET_W 0xA7(7:0) RW\r\nGesture West Offset\r\n01111111 = 127\r\n    :\r\n00000001 = 1\r\n" +
        "00000000 = 0\r\n10000001 = -1\r\n10000010 = -2\r\n    :\r\n11111111 = -127");
            this.nud_gesture_goffsetW.ValueChanged += new System.EventHandler(this.nud_gesture_goffsetW_ValueChanged);
            // 
            // l_gesture_goffsetW
            // 
            this.l_gesture_goffsetW.AutoSize = true;
            this.l_gesture_goffsetW.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_goffsetW.Cursor = Cursors.Default;
            this.l_gesture_goffsetW.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_goffsetW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_goffsetW.Location = new System.Drawing.Point(5, 67);
            this.l_gesture_goffsetW.Name = "l_gesture_goffsetW";
            this.l_gesture_goffsetW.RightToLeft = RightToLeft.No;
            this.l_gesture_goffsetW.Size = new System.Drawing.Size(20, cPAG_DATA);
            this.l_gesture_goffsetW.TabIndex = 304;
            this.l_gesture_goffsetW.Text = "W:";
            this.l_gesture_goffsetW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_gesture_goffsetS
            // 
            this.nud_gesture_goffsetS.Location = new System.Drawing.Point(25, 40);
            this.nud_gesture_goffsetS.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_gesture_goffsetS.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_gesture_goffsetS.Name = "nud_gesture_goffsetS";
            this.nud_gesture_goffsetS.Size = new System.Drawing.Size(48, 20);
            this.nud_gesture_goffsetS.TabIndex = 301;
            this.toolTip1.SetToolTip(this.nud_gesture_goffsetS, "GOFFSET_S 0xA5(7:0) RW\r\nGesture South Offset\r\n01111111 = 127\r\n    :\r\n00000001 =" +
        " 1\r\n00000000 = 0\r\n10000001 = -1\r\n10000010 = -2\r\n    :\r\n11111111 = -127");
            this.nud_gesture_goffsetS.ValueChanged += new System.EventHandler(this.nud_gesture_goffsetS_ValueChanged);
            // 
            // l_gesture_goffsetS
            // 
            this.l_gesture_goffsetS.AutoSize = true;
            this.l_gesture_goffsetS.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_goffsetS.Cursor = Cursors.Default;
            this.l_gesture_goffsetS.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_goffsetS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_goffsetS.Location = new System.Drawing.Point(8, 43);
            this.l_gesture_goffsetS.Name = "l_gesture_goffsetS";
            this.l_gesture_goffsetS.RightToLeft = RightToLeft.No;
            this.l_gesture_goffsetS.Size = new System.Drawing.Size(17, cPAG_DATA);
            this.l_gesture_goffsetS.TabIndex = 302;
            this.l_gesture_goffsetS.Text = "S:";
            this.l_gesture_goffsetS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_gesture_goffsetN
            // 
            this.nud_gesture_goffsetN.Location = new System.Drawing.Point(25, 16);
            this.nud_gesture_goffsetN.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_gesture_goffsetN.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_gesture_goffsetN.Name = "nud_gesture_goffsetN";
            this.nud_gesture_goffsetN.Size = new System.Drawing.Size(48, 20);
            this.nud_gesture_goffsetN.TabIndex = 253;
            this.toolTip1.SetToolTip(this.nud_gesture_goffsetN, "GOFFSET_N 0xA4(7:0) RW\r\nGesture North Offset\r\n01111111 = 127\r\n    :\r\n00000001 =" +
        " 1\r\n00000000 = 0\r\n10000001 = -1\r\n10000010 = -2\r\n    :\r\n11111111 = -127");
            this.nud_gesture_goffsetN.ValueChanged += new System.EventHandler(this.nud_gesture_goffsetN_ValueChanged);
            // 
            // l_gesture_goffsetN
            // 
            this.l_gesture_goffsetN.AutoSize = true;
            this.l_gesture_goffsetN.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_goffsetN.Cursor = Cursors.Default;
            this.l_gesture_goffsetN.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_goffsetN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_goffsetN.Location = new System.Drawing.Point(8, 18);
            this.l_gesture_goffsetN.Name = "l_gesture_goffsetN";
            this.l_gesture_goffsetN.RightToLeft = RightToLeft.No;
            this.l_gesture_goffsetN.Size = new System.Drawing.Size(17, cPAG_DATA);
            this.l_gesture_goffsetN.TabIndex = 300;
            this.l_gesture_goffsetN.Text = "N:";
            this.l_gesture_goffsetN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_gesture_gplen
            // 
            this.l_gesture_gplen.AutoSize = true;
            this.l_gesture_gplen.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_gplen.Cursor = Cursors.Default;
            this.l_gesture_gplen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_gplen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_gplen.Location = new System.Drawing.Point(266, 36);
            this.l_gesture_gplen.Name = "l_gesture_gplen";
            this.l_gesture_gplen.RightToLeft = RightToLeft.No;
            this.l_gesture_gplen.Size = new System.Drawing.Size(46, cPAG_START);
            this.l_gesture_gplen.TabIndex = 297;
            this.l_gesture_gplen.Text = "GPLEN:";
            this.l_gesture_gplen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_gesture_gldrive
            // 
            this.l_gesture_gldrive.AutoSize = true;
            this.l_gesture_gldrive.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_gldrive.Cursor = Cursors.Default;
            this.l_gesture_gldrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_gldrive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_gldrive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_gesture_gldrive.Location = new System.Drawing.Point(255, 88);
            this.l_gesture_gldrive.Name = "l_gesture_gldrive";
            this.l_gesture_gldrive.RightToLeft = RightToLeft.No;
            this.l_gesture_gldrive.Size = new System.Drawing.Size(57, cPAG_START);
            this.l_gesture_gldrive.TabIndex = 297;
            this.l_gesture_gldrive.Text = "GLDRIVE:";
            this.l_gesture_gldrive.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmboBox_gesture_gwtime
            // 
            this.cmboBox_gesture_gwtime.DropDownHeight = 130;
            this.cmboBox_gesture_gwtime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gwtime.FormattingEnabled = true;
            this.cmboBox_gesture_gwtime.IntegralHeight = false;
            this.cmboBox_gesture_gwtime.Items.AddRange(new object[] {
            "0 ms",
            "2.8 ms",
            "5.6 ms",
            "8.4 ms",
            "14 ms",
            "22.4 ms",
            "30.8 ms",
            "39.2 ms"});
            this.cmboBox_gesture_gwtime.Location = new System.Drawing.Point(314, 111);
            this.cmboBox_gesture_gwtime.Name = "cmboBox_gesture_gwtime";
            this.cmboBox_gesture_gwtime.Size = new System.Drawing.Size(57, 21);
            this.cmboBox_gesture_gwtime.TabIndex = 421;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gwtime, "GWTIME 0xA3(2:0) RW\r\nGesture Wait Time\r\n000=0ms\r\n001=2.8ms\r\n010=5.6ms\r\n   :\r\n " +
        " wait time = 2.8ms × GWTIME\r\n   :\r\n111=39.2ms");
            this.cmboBox_gesture_gwtime.SelectedIndexChanged += new System.EventHandler(this.cmboBox_gesture_gwtime_SelectedIndexChanged);
            // 
            // cmboBox_gesture_gdims
            // 
            this.cmboBox_gesture_gdims.DropDownHeight = 130;
            this.cmboBox_gesture_gdims.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gdims.FormattingEnabled = true;
            this.cmboBox_gesture_gdims.IntegralHeight = false;
            this.cmboBox_gesture_gdims.Items.AddRange(new object[] {
            "NS & EW",
            "NS ONLY",
            "WE ONLY"});
            this.cmboBox_gesture_gdims.Location = new System.Drawing.Point(2, 169);
            this.cmboBox_gesture_gdims.Name = "cmboBox_gesture_gdims";
            this.cmboBox_gesture_gdims.Size = new System.Drawing.Size(72, 21);
            this.cmboBox_gesture_gdims.TabIndex = 299;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gdims, "GDIMS 0xAA(1:0) RW\r\nGesture Dimension Select\r\n00=Both Pairs active\r\n01=Only the NS" +
        " pair is active\r\n10=Only the WE pair is active\r\n11=Both Pairs active\r\nIgnore FIFO" +
        " data for inactive pair");
            this.cmboBox_gesture_gdims.SelectedIndexChanged += new System.EventHandler(this.cmboBox_gesture_gdims_SelectedIndexChanged);
            // 
            // l_gesture_gwtime
            // 
            this.l_gesture_gwtime.AutoSize = true;
            this.l_gesture_gwtime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_gwtime.Location = new System.Drawing.Point(257, 115);
            this.l_gesture_gwtime.Name = "l_gesture_gwtime";
            this.l_gesture_gwtime.Size = new System.Drawing.Size(55, cPAG_START);
            this.l_gesture_gwtime.TabIndex = 422;
            this.l_gesture_gwtime.Text = "GWTIME:";
            this.l_gesture_gwtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmboBox_gesture_ggain
            // 
            this.cmboBox_gesture_ggain.DropDownHeight = 130;
            this.cmboBox_gesture_ggain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_ggain.FormattingEnabled = true;
            this.cmboBox_gesture_ggain.IntegralHeight = false;
            this.cmboBox_gesture_ggain.Items.AddRange(new object[] {
            "1 x",
            "2 x",
            "4 x",
            "8 x"});
            this.cmboBox_gesture_ggain.Location = new System.Drawing.Point(314, 59);
            this.cmboBox_gesture_ggain.Name = "cmboBox_gesture_ggain";
            this.cmboBox_gesture_ggain.Size = new System.Drawing.Size(57, 21);
            this.cmboBox_gesture_ggain.TabIndex = 302;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_ggain, "GGAIN 0xA3(6:5) RW\r\nGesture Gain Control\r\n00=1x\r\n01=2x\r\n10=4x\r\n11=8x");
            this.cmboBox_gesture_ggain.SelectedIndexChanged += new System.EventHandler(this.cmboBox_gesture_ggain_SelectedIndexChanged);
            // 
            // l_gesture_gdims
            // 
            this.l_gesture_gdims.AutoSize = true;
            this.l_gesture_gdims.BackColor = System.Drawing.Color.Transparent;
            this.l_gesture_gdims.Cursor = Cursors.Default;
            this.l_gesture_gdims.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_gdims.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_gesture_gdims.Location = new System.Drawing.Point(cPAG, 154);
            this.l_gesture_gdims.Name = "l_gesture_gdims";
            this.l_gesture_gdims.RightToLeft = RightToLeft.No;
            this.l_gesture_gdims.Size = new System.Drawing.Size(45, cPAG_START);
            this.l_gesture_gdims.TabIndex = 300;
            this.l_gesture_gdims.Text = "GDIMS:";
            this.l_gesture_gdims.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_gesture_ggain
            // 
            this.l_gesture_ggain.AutoSize = true;
            this.l_gesture_ggain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_gesture_ggain.Location = new System.Drawing.Point(268, 63);
            this.l_gesture_ggain.Name = "l_gesture_ggain";
            this.l_gesture_ggain.Size = new System.Drawing.Size(44, cPAG_START);
            this.l_gesture_ggain.TabIndex = 420;
            this.l_gesture_ggain.Text = "GGAIN:";
            this.l_gesture_ggain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmboBox_gesture_gexpers
            // 
            this.cmboBox_gesture_gexpers.DropDownHeight = 130;
            this.cmboBox_gesture_gexpers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gexpers.FormattingEnabled = true;
            this.cmboBox_gesture_gexpers.IntegralHeight = false;
            this.cmboBox_gesture_gexpers.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "7"});
            this.cmboBox_gesture_gexpers.Location = new System.Drawing.Point(cPA, 131);
            this.cmboBox_gesture_gexpers.Name = "cmboBox_gesture_gexpers";
            this.cmboBox_gesture_gexpers.Size = new System.Drawing.Size(46, 21);
            this.cmboBox_gesture_gexpers.TabIndex = 416;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gexpers, "GEXPERS 0xA2(1:0) RW\r\nGesture Exit Persistence\r\nNumber of “gesture end” occurrenc" +
        "es\r\nrequired to exit gesture state machine\r\n00=1 occurrence\r\n01=2 occurrences" +
        "\r\n10=4 occurrences\r\n11=7 occurrences");
            this.cmboBox_gesture_gexpers.SelectedIndexChanged += new System.EventHandler(this.cmboBox_gesture_gexpers_SelectedIndexChanged);
            // 
            // grpBx_gesture_mask
            // 
            this.grpBx_gesture_mask.Controls.Add(this.chkBx_gesture_gmskE);
            this.grpBx_gesture_mask.Controls.Add(this.chkBx_gesture_gmskW);
            this.grpBx_gesture_mask.Controls.Add(this.chkBx_gesture_gmskS);
            this.grpBx_gesture_mask.Controls.Add(this.chkBx_gesture_gmskN);
            this.grpBx_gesture_mask.Location = new System.Drawing.Point(73, 34);
            this.grpBx_gesture_mask.Name = "grpBx_gesture_mask";
            this.grpBx_gesture_mask.Size = new System.Drawing.Size(74, 117);
            this.grpBx_gesture_mask.TabIndex = 417;
            this.grpBx_gesture_mask.TabStop = false;
            this.grpBx_gesture_mask.Text = "GEXTMSK";
            // 
            // chkBx_gesture_gmskE
            // 
            this.chkBx_gesture_gmskE.AutoSize = true;
            this.chkBx_gesture_gmskE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBx_gesture_gmskE.Location = new System.Drawing.Point(19, 88);
            this.chkBx_gesture_gmskE.Name = "chkBx_gesture_gmskE";
            this.chkBx_gesture_gmskE.Size = new System.Drawing.Size(36, 17);
            this.chkBx_gesture_gmskE.TabIndex = 305;
            this.chkBx_gesture_gmskE.Text = "E:";
            this.chkBx_gesture_gmskE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkBx_gesture_gmskE, "GEXMSK_E 0xA2(2) RW\r\nGesture Exit Mask - East\r\nMasks photodiode out of sum check" +
        "ed\r\nfor exiting gesture state machine\r\n0=Included in sum\r\n1=NOT included in sum");
            this.chkBx_gesture_gmskE.UseVisualStyleBackColor = true;
            this.chkBx_gesture_gmskE.CheckedChanged += new System.EventHandler(this.chkBx_gesture_gmskNSEW_CheckedChanged);
            // 
            // chkBx_gesture_gmskW
            // 
            this.chkBx_gesture_gmskW.AutoSize = true;
            this.chkBx_gesture_gmskW.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBx_gesture_gmskW.Location = new System.Drawing.Point(cPAG_END, 65);
            this.chkBx_gesture_gmskW.Name = "chkBx_gesture_gmskW";
            this.chkBx_gesture_gmskW.Size = new System.Drawing.Size(40, 17);
            this.chkBx_gesture_gmskW.TabIndex = 304;
            this.chkBx_gesture_gmskW.Text = "W:";
            this.chkBx_gesture_gmskW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkBx_gesture_gmskW, "GEXMSK_W 0xA2(3) RW\r\nGesture Exit Mask - West\r\nMasks photodiode out of sum check" +
        "ed\r\nfor exiting gesture state machine\r\n0=Included in sum\r\n1=NOT included in sum");
            this.chkBx_gesture_gmskW.UseVisualStyleBackColor = true;
            this.chkBx_gesture_gmskW.CheckedChanged += new System.EventHandler(this.chkBx_gesture_gmskNSEW_CheckedChanged);
            // 
            // chkBx_gesture_gmskS
            // 
            this.chkBx_gesture_gmskS.AutoSize = true;
            this.chkBx_gesture_gmskS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBx_gesture_gmskS.Location = new System.Drawing.Point(19, 42);
            this.chkBx_gesture_gmskS.Name = "chkBx_gesture_gmskS";
            this.chkBx_gesture_gmskS.Size = new System.Drawing.Size(36, 17);
            this.chkBx_gesture_gmskS.TabIndex = 303;
            this.chkBx_gesture_gmskS.Text = "S:";
            this.chkBx_gesture_gmskS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkBx_gesture_gmskS, "GEXMSK_S 0xA2(4) RW\r\nGesture Exit Mask - South\r\nMasks photodiode out of sum chec" +
        "ked\r\nfor exiting gesture state machine\r\n0=Included in sum\r\n1=NOT included in sum");
            this.chkBx_gesture_gmskS.UseVisualStyleBackColor = true;
            this.chkBx_gesture_gmskS.CheckedChanged += new System.EventHandler(this.chkBx_gesture_gmskNSEW_CheckedChanged);
            // 
            // chkBx_gesture_gmskN
            // 
            this.chkBx_gesture_gmskN.AutoSize = true;
            this.chkBx_gesture_gmskN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBx_gesture_gmskN.Location = new System.Drawing.Point(18, 21);
            this.chkBx_gesture_gmskN.Name = "chkBx_gesture_gmskN";
            this.chkBx_gesture_gmskN.Size = new System.Drawing.Size(37, 17);
            this.chkBx_gesture_gmskN.TabIndex = 302;
            this.chkBx_gesture_gmskN.Text = "N:";
            this.chkBx_gesture_gmskN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkBx_gesture_gmskN, "GEXMSK_N 0xA2(5) RW\r\nGesture Exit Mask - North\r\nMasks photodiode out of sum chec" +
        "ked\r\nfor exiting gesture state machine\r\n0=Included in sum\r\n1=NOT included in sum");
            this.chkBx_gesture_gmskN.UseVisualStyleBackColor = true;
            this.chkBx_gesture_gmskN.CheckedChanged += new System.EventHandler(this.chkBx_gesture_gmskNSEW_CheckedChanged);
            // 
            // l_gesture_gxpers
            // 
            this.l_gesture_gxpers.AutoSize = true;
            this.l_gesture_gxpers.Location = new System.Drawing.Point(6, 116);
            this.l_gesture_gxpers.Name = "l_gesture_gxpers";
            this.l_gesture_gxpers.Size = new System.Drawing.Size(61, cPAG_START);
            this.l_gesture_gxpers.TabIndex = 415;
            this.l_gesture_gxpers.Text = "GEXPERS:";
            this.l_gesture_gxpers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmboBox_gesture_gfifoth
            // 
            this.cmboBox_gesture_gfifoth.DropDownHeight = 130;
            this.cmboBox_gesture_gfifoth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_gesture_gfifoth.FormattingEnabled = true;
            this.cmboBox_gesture_gfifoth.IntegralHeight = false;
            this.cmboBox_gesture_gfifoth.Items.AddRange(new object[] {
            "1",
            "4",
            "8",
            "16"});
            this.cmboBox_gesture_gfifoth.Location = new System.Drawing.Point(cPA, 93);
            this.cmboBox_gesture_gfifoth.Name = "cmboBox_gesture_gfifoth";
            this.cmboBox_gesture_gfifoth.Size = new System.Drawing.Size(46, 21);
            this.cmboBox_gesture_gfifoth.TabIndex = 414;
            this.toolTip1.SetToolTip(this.cmboBox_gesture_gfifoth, "GFIFOTH 0xA2(7:6) RW\r\nGesture FIFO Threshold\r\nGINT is generated after N dataset(" +
        "s) in FIFO\r\n00=1 dataset\r\n01=4 datasets\r\n10=8 datasets\r\n11=16 datasets");
            this.cmboBox_gesture_gfifoth.SelectedIndexChanged += new System.EventHandler(this.cmboBox_multi_gfifoth_SelectedIndexChanged);
            // 
            // l_gesture_gfifoth
            // 
            this.l_gesture_gfifoth.AutoSize = true;
            this.l_gesture_gfifoth.Location = new System.Drawing.Point(8, 78);
            this.l_gesture_gfifoth.Name = "l_gesture_gfifoth";
            this.l_gesture_gfifoth.Size = new System.Drawing.Size(56, cPAG_START);
            this.l_gesture_gfifoth.TabIndex = 407;
            this.l_gesture_gfifoth.Text = "GFIFOTH:";
            this.l_gesture_gfifoth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_gesture_gexth
            // 
            this.l_gesture_gexth.AutoSize = true;
            this.l_gesture_gexth.Location = new System.Drawing.Point(9, 41);
            this.l_gesture_gexth.Name = "l_gesture_gexth";
            this.l_gesture_gexth.Size = new System.Drawing.Size(47, cPAG_START);
            this.l_gesture_gexth.TabIndex = 405;
            this.l_gesture_gexth.Text = "GEXTH:";
            this.l_gesture_gexth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud_gesture_gexth
            // 
            this.nud_gesture_gexth.Location = new System.Drawing.Point(9, 56);
            this.nud_gesture_gexth.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_gesture_gexth.Name = "nud_gesture_gexth";
            this.nud_gesture_gexth.Size = new System.Drawing.Size(46, 20);
            this.nud_gesture_gexth.TabIndex = 404;
            this.toolTip1.SetToolTip(this.nud_gesture_gexth, "GEXTH 0xA1(7:0) RW\r\nGesture Exit Threshold\r\nSum of gesture photodiodes which caus" +
        "es\r\ngesture state machine to exit (subject\r\nto GEXPERS)");
            this.nud_gesture_gexth.ValueChanged += new System.EventHandler(this.nud_gesture_gexth_ValueChanged);
            // 
            // l_gesture_gpenth
            // 
            this.l_gesture_gpenth.AutoSize = true;
            this.l_gesture_gpenth.Location = new System.Drawing.Point(6, 3);
            this.l_gesture_gpenth.Name = "l_gesture_gpenth";
            this.l_gesture_gpenth.Size = new System.Drawing.Size(55, cPAG_START);
            this.l_gesture_gpenth.TabIndex = 403;
            this.l_gesture_gpenth.Text = "GPENTH:";
            this.l_gesture_gpenth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud_gesture_gpenth
            // 
            this.nud_gesture_gpenth.Location = new System.Drawing.Point(cPA, 18);
            this.nud_gesture_gpenth.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_gesture_gpenth.Name = "nud_gesture_gpenth";
            this.nud_gesture_gpenth.Size = new System.Drawing.Size(46, 20);
            this.nud_gesture_gpenth.TabIndex = 402;
            this.toolTip1.SetToolTip(this.nud_gesture_gpenth, "GPENTH 0xA0(7:0) RW\r\nGesture Prox Entry Threshold\r\nPDATA value which triggers star" +
        "t of\r\nGesture state machine");
            this.nud_gesture_gpenth.ValueChanged += new System.EventHandler(this.nud_gesture_gpenth_ValueChanged);
            // 
            // tabInputRegIRBeam
            // 
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam0_beamingShow);
            this.tabInputRegIRBeam.Controls.Add(this.grpBx_irbeam_islen);
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam_ibt);
            this.tabInputRegIRBeam.Controls.Add(this.nud_irbeam_ibt);
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam_ipoff);
            this.tabInputRegIRBeam.Controls.Add(this.nud_irbeam_ipoff);
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam_ipnl);
            this.tabInputRegIRBeam.Controls.Add(this.nud_irbeam_ipnl);
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam_isoff);
            this.tabInputRegIRBeam.Controls.Add(this.nud_irbeam_isoff);
            this.tabInputRegIRBeam.Controls.Add(this.l_irbeam_isnl);
            this.tabInputRegIRBeam.Controls.Add(this.nud_irbeam_isnl);
            this.tabInputRegIRBeam.Controls.Add(this.grpBx_irbeam_config);
            this.tabInputRegIRBeam.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegIRBeam.Name = "tabInputRegIRBeam";
            this.tabInputRegIRBeam.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegIRBeam.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegIRBeam.TabIndex = 6;
            this.tabInputRegIRBeam.Text = "IRBeam";
            this.tabInputRegIRBeam.UseVisualStyleBackColor = true;
            // 
            // l_irbeam0_beamingShow
            // 
            this.l_irbeam0_beamingShow.AutoSize = true;
            this.l_irbeam0_beamingShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_irbeam0_beamingShow.ForeColor = System.Drawing.Color.Red;
            this.l_irbeam0_beamingShow.Location = new System.Drawing.Point(199, 161);
            this.l_irbeam0_beamingShow.Name = "l_irbeam0_beamingShow";
            this.l_irbeam0_beamingShow.Size = new System.Drawing.Size(112, 20);
            this.l_irbeam0_beamingShow.TabIndex = 382;
            this.l_irbeam0_beamingShow.Text = "Not Beaming";
            // 
            // grpBx_irbeam_islen
            // 
            this.grpBx_irbeam_islen.Controls.Add(this.b_irbeam_run);
            this.grpBx_irbeam_islen.Controls.Add(this.nud_irbeam_islen);
            this.grpBx_irbeam_islen.Location = new System.Drawing.Point(193, 82);
            this.grpBx_irbeam_islen.Name = "grpBx_irbeam_islen";
            this.grpBx_irbeam_islen.Size = new System.Drawing.Size(132, 75);
            this.grpBx_irbeam_islen.TabIndex = 394;
            this.grpBx_irbeam_islen.TabStop = false;
            this.grpBx_irbeam_islen.Text = "ISLEN";
            // 
            // b_irbeam_run
            // 
            this.b_irbeam_run.Location = new System.Drawing.Point(9, 46);
            this.b_irbeam_run.Name = "b_irbeam_run";
            this.b_irbeam_run.Size = new System.Drawing.Size(109, 23);
            this.b_irbeam_run.TabIndex = cPAG_DATA;
            this.b_irbeam_run.Text = "RUN";
            this.b_irbeam_run.UseVisualStyleBackColor = true;
            this.b_irbeam_run.Click += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // nud_irbeam_islen
            // 
            this.nud_irbeam_islen.Location = new System.Drawing.Point(69, 18);
            this.nud_irbeam_islen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_irbeam_islen.Name = "nud_irbeam_islen";
            this.nud_irbeam_islen.Size = new System.Drawing.Size(49, 20);
            this.nud_irbeam_islen.TabIndex = 17;
            this.toolTip1.SetToolTip(this.nud_irbeam_islen, "ISLEN 0xA7(7:0) RW\r\nIR Beam symbol length/Start\r\nnumber of nibbles=ISLEN + 1");
            this.nud_irbeam_islen.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_ibt
            // 
            this.l_irbeam_ibt.AutoSize = true;
            this.l_irbeam_ibt.Location = new System.Drawing.Point(57, 164);
            this.l_irbeam_ibt.Name = "l_irbeam_ibt";
            this.l_irbeam_ibt.Size = new System.Drawing.Size(27, cPAG_START);
            this.l_irbeam_ibt.TabIndex = 393;
            this.l_irbeam_ibt.Text = "IBT:";
            // 
            // nud_irbeam_ibt
            // 
            this.nud_irbeam_ibt.Location = new System.Drawing.Point(96, 162);
            this.nud_irbeam_ibt.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nud_irbeam_ibt.Name = "nud_irbeam_ibt";
            this.nud_irbeam_ibt.Size = new System.Drawing.Size(46, 20);
            this.nud_irbeam_ibt.TabIndex = 392;
            this.toolTip1.SetToolTip(this.nud_irbeam_ibt, "IBT 0xA6(5:0) RW\r\nPulse width of one bit-time\r\nt_IBT=(IBT+1)×0.27µs");
            this.nud_irbeam_ibt.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_ipoff
            // 
            this.l_irbeam_ipoff.AutoSize = true;
            this.l_irbeam_ipoff.Location = new System.Drawing.Point(45, 140);
            this.l_irbeam_ipoff.Name = "l_irbeam_ipoff";
            this.l_irbeam_ipoff.Size = new System.Drawing.Size(40, cPAG_START);
            this.l_irbeam_ipoff.TabIndex = 391;
            this.l_irbeam_ipoff.Text = "IPOFF:";
            // 
            // nud_irbeam_ipoff
            // 
            this.nud_irbeam_ipoff.Location = new System.Drawing.Point(95, 136);
            this.nud_irbeam_ipoff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_irbeam_ipoff.Name = "nud_irbeam_ipoff";
            this.nud_irbeam_ipoff.Size = new System.Drawing.Size(46, 20);
            this.nud_irbeam_ipoff.TabIndex = 390;
            this.toolTip1.SetToolTip(this.nud_irbeam_ipoff, "IPOFF 0xA5(7:0) RW\r\nAmount of time LED is off between packet loops\r\nt_IPDT=((4×IS" +
        "OFF)+1)×t_IBT");
            this.nud_irbeam_ipoff.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_ipnl
            // 
            this.l_irbeam_ipnl.AutoSize = true;
            this.l_irbeam_ipnl.Location = new System.Drawing.Point(50, 114);
            this.l_irbeam_ipnl.Name = "l_irbeam_ipnl";
            this.l_irbeam_ipnl.Size = new System.Drawing.Size(34, cPAG_START);
            this.l_irbeam_ipnl.TabIndex = 389;
            this.l_irbeam_ipnl.Text = "IPNL:";
            // 
            // nud_irbeam_ipnl
            // 
            this.nud_irbeam_ipnl.Location = new System.Drawing.Point(95, 110);
            this.nud_irbeam_ipnl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_irbeam_ipnl.Name = "nud_irbeam_ipnl";
            this.nud_irbeam_ipnl.Size = new System.Drawing.Size(46, 20);
            this.nud_irbeam_ipnl.TabIndex = 388;
            this.toolTip1.SetToolTip(this.nud_irbeam_ipnl, "IPNL 0xA4(7:0) RW\r\nNumber of times complete packet is sent\r\nPacket Loops=IPNL + 1");
            this.nud_irbeam_ipnl.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_isoff
            // 
            this.l_irbeam_isoff.AutoSize = true;
            this.l_irbeam_isoff.Location = new System.Drawing.Point(48, 88);
            this.l_irbeam_isoff.Name = "l_irbeam_isoff";
            this.l_irbeam_isoff.Size = new System.Drawing.Size(40, cPAG_START);
            this.l_irbeam_isoff.TabIndex = 387;
            this.l_irbeam_isoff.Text = "ISOFF:";
            // 
            // nud_irbeam_isoff
            // 
            this.nud_irbeam_isoff.Location = new System.Drawing.Point(96, 84);
            this.nud_irbeam_isoff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_irbeam_isoff.Name = "nud_irbeam_isoff";
            this.nud_irbeam_isoff.Size = new System.Drawing.Size(46, 20);
            this.nud_irbeam_isoff.TabIndex = 386;
            this.toolTip1.SetToolTip(this.nud_irbeam_isoff, "ISOFF 0xA3(7:0) RW\r\nAmount of time LED is off between symbols\r\nt_ISDT=2×(ISOFF+1)" +
        "×t_IBT");
            this.nud_irbeam_isoff.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_isnl
            // 
            this.l_irbeam_isnl.AutoSize = true;
            this.l_irbeam_isnl.Location = new System.Drawing.Point(51, 62);
            this.l_irbeam_isnl.Name = "l_irbeam_isnl";
            this.l_irbeam_isnl.Size = new System.Drawing.Size(34, cPAG_START);
            this.l_irbeam_isnl.TabIndex = 385;
            this.l_irbeam_isnl.Text = "ISNL:";
            // 
            // nud_irbeam_isnl
            // 
            this.nud_irbeam_isnl.Location = new System.Drawing.Point(96, 58);
            this.nud_irbeam_isnl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_irbeam_isnl.Name = "nud_irbeam_isnl";
            this.nud_irbeam_isnl.Size = new System.Drawing.Size(46, 20);
            this.nud_irbeam_isnl.TabIndex = 384;
            this.toolTip1.SetToolTip(this.nud_irbeam_isnl, "ISNL 0xA2(7:0) RW\r\nNumber of IR Beam Symbol Loops\r\n00=1 loop\r\n   :\r\nFF=256 loops");
            this.nud_irbeam_isnl.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // grpBx_irbeam_config
            // 
            this.grpBx_irbeam_config.Controls.Add(this.chkBx_irbeam_isqzl);
            this.grpBx_irbeam_config.Controls.Add(this.chkBx_irbeam_slew);
            this.grpBx_irbeam_config.Controls.Add(this.chbx_registerSUBirbeamTab_ISQZT);
            this.grpBx_irbeam_config.Controls.Add(this.cmboBox_irbeam_isqzt);
            this.grpBx_irbeam_config.Location = new System.Drawing.Point(7, 6);
            this.grpBx_irbeam_config.Name = "grpBx_irbeam_config";
            this.grpBx_irbeam_config.Size = new System.Drawing.Size(252, 42);
            this.grpBx_irbeam_config.TabIndex = 1;
            this.grpBx_irbeam_config.TabStop = false;
            this.grpBx_irbeam_config.Text = "CONFIG";
            // 
            // chkBx_irbeam_isqzl
            // 
            this.chkBx_irbeam_isqzl.AutoSize = true;
            this.chkBx_irbeam_isqzl.Location = new System.Drawing.Point(69, 17);
            this.chkBx_irbeam_isqzl.Name = "chkBx_irbeam_isqzl";
            this.chkBx_irbeam_isqzl.Size = new System.Drawing.Size(57, 17);
            this.chkBx_irbeam_isqzl.TabIndex = 8;
            this.chkBx_irbeam_isqzl.Text = "ISQZL";
            this.toolTip1.SetToolTip(this.chkBx_irbeam_isqzl, "ISQZL 0xA0(3) RW\r\nIR Beam Symbol Quiet Zone LDR Drive\r\nWhen ISQZL = 1 and ISQZT > " +
        "0, LDR pin drives low.");
            this.chkBx_irbeam_isqzl.UseVisualStyleBackColor = true;
            this.chkBx_irbeam_isqzl.CheckedChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // chkBx_irbeam_slew
            // 
            this.chkBx_irbeam_slew.AutoSize = true;
            this.chkBx_irbeam_slew.Location = new System.Drawing.Point(6, 17);
            this.chkBx_irbeam_slew.Name = "chkBx_irbeam_slew";
            this.chkBx_irbeam_slew.Size = new System.Drawing.Size(57, 17);
            this.chkBx_irbeam_slew.TabIndex = 7;
            this.chkBx_irbeam_slew.Text = "SLEW";
            this.toolTip1.SetToolTip(this.chkBx_irbeam_slew, "SLEW 0xA0(4) RW\r\nSlew Rate Control\r\nAlways =0, unless in IRBeam mode with\r\nIBT re" +
        "gister value less than 0x02. Slew\r\nis used to maintain LED pulse symmetry.");
            this.chkBx_irbeam_slew.UseVisualStyleBackColor = true;
            this.chkBx_irbeam_slew.CheckedChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // chbx_registerSUBirbeamTab_ISQZT
            // 
            this.chbx_registerSUBirbeamTab_ISQZT.AutoSize = true;
            this.chbx_registerSUBirbeamTab_ISQZT.Location = new System.Drawing.Point(132, 17);
            this.chbx_registerSUBirbeamTab_ISQZT.Name = "chbx_registerSUBirbeamTab_ISQZT";
            this.chbx_registerSUBirbeamTab_ISQZT.Size = new System.Drawing.Size(42, cPAG_START);
            this.chbx_registerSUBirbeamTab_ISQZT.TabIndex = 3;
            this.chbx_registerSUBirbeamTab_ISQZT.Text = "ISQZT:";
            // 
            // cmboBox_irbeam_isqzt
            // 
            this.cmboBox_irbeam_isqzt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmboBox_irbeam_isqzt.FormattingEnabled = true;
            this.cmboBox_irbeam_isqzt.Items.AddRange(new object[] {
            "0",
            "5",
            "9",
            "17",
            "33",
            "65",
            "129",
            "257"});
            this.cmboBox_irbeam_isqzt.Location = new System.Drawing.Point(180, cPAG_START);
            this.cmboBox_irbeam_isqzt.Name = "cmboBox_irbeam_isqzt";
            this.cmboBox_irbeam_isqzt.Size = new System.Drawing.Size(58, 21);
            this.cmboBox_irbeam_isqzt.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmboBox_irbeam_isqzt, resources.GetString("cmboBox_irbeam_isqzt.ToolTip"));
            this.cmboBox_irbeam_isqzt.SelectedValueChanged += new System.EventHandler(this.EventHandler_IRBeam_RegTabValueChanged);
            // 
            // tabInputRegRemote
            // 
            this.tabInputRegRemote.BackColor = System.Drawing.Color.Transparent;
            this.tabInputRegRemote.Controls.Add(this.groupBox_RegRemote_SECONDARY);
            this.tabInputRegRemote.Controls.Add(this.groupBox_RegRemote_PRIMARY);
            this.tabInputRegRemote.Controls.Add(this.groupBox_RegRemote_TIMING);
            this.tabInputRegRemote.Controls.Add(this.l_REMOTE_RRRCFG);
            this.tabInputRegRemote.Controls.Add(this.comboBox_regRemote_RRRCFG);
            this.tabInputRegRemote.Controls.Add(this.groupBox__RegRemote_LDR2INT);
            this.tabInputRegRemote.Controls.Add(this.grpBx_remote_RPPLEN);
            this.tabInputRegRemote.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegRemote.Name = "tabInputRegRemote";
            this.tabInputRegRemote.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegRemote.TabIndex = 7;
            this.tabInputRegRemote.Text = "Remote";
            this.tabInputRegRemote.UseVisualStyleBackColor = true;
            // 
            // groupBox_RegRemote_SECONDARY
            // 
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.nud_RegRemote_RSPLEN);
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.nud_RegRemote_RNSPL);
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.l_remote_rnspl);
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.nud_remote_rdlyt);
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.l_remote_rdly2t);
            this.groupBox_RegRemote_SECONDARY.Controls.Add(this.l_remote_Rsplen);
            this.groupBox_RegRemote_SECONDARY.Location = new System.Drawing.Point(3, 109);
            this.groupBox_RegRemote_SECONDARY.Name = "groupBox_RegRemote_SECONDARY";
            this.groupBox_RegRemote_SECONDARY.Size = new System.Drawing.Size(171, 78);
            this.groupBox_RegRemote_SECONDARY.TabIndex = 419;
            this.groupBox_RegRemote_SECONDARY.TabStop = false;
            this.groupBox_RegRemote_SECONDARY.Text = "SECONDARY";
            // 
            // nud_RegRemote_RSPLEN
            // 
            this.nud_RegRemote_RSPLEN.Location = new System.Drawing.Point(119, 8);
            this.nud_RegRemote_RSPLEN.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nud_RegRemote_RSPLEN.Name = "nud_RegRemote_RSPLEN";
            this.nud_RegRemote_RSPLEN.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RSPLEN.TabIndex = 413;
            // 
            // nud_RegRemote_RNSPL
            // 
            this.nud_RegRemote_RNSPL.Location = new System.Drawing.Point(119, 30);
            this.nud_RegRemote_RNSPL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_RegRemote_RNSPL.Name = "nud_RegRemote_RNSPL";
            this.nud_RegRemote_RNSPL.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RNSPL.TabIndex = 392;
            // 
            // l_remote_rnspl
            // 
            this.l_remote_rnspl.AutoSize = true;
            this.l_remote_rnspl.Location = new System.Drawing.Point(67, 34);
            this.l_remote_rnspl.Name = "l_remote_rnspl";
            this.l_remote_rnspl.Size = new System.Drawing.Size(46, cPAG_START);
            this.l_remote_rnspl.TabIndex = 393;
            this.l_remote_rnspl.Text = "RNSPL:";
            this.l_remote_rnspl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_remote_rdlyt
            // 
            this.nud_remote_rdlyt.Location = new System.Drawing.Point(119, 53);
            this.nud_remote_rdlyt.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_remote_rdlyt.Name = "nud_remote_rdlyt";
            this.nud_remote_rdlyt.Size = new System.Drawing.Size(46, 20);
            this.nud_remote_rdlyt.TabIndex = 394;
            // 
            // l_remote_rdly2t
            // 
            this.l_remote_rdly2t.AutoSize = true;
            this.l_remote_rdly2t.Location = new System.Drawing.Point(67, 57);
            this.l_remote_rdly2t.Name = "l_remote_rdly2t";
            this.l_remote_rdly2t.Size = new System.Drawing.Size(46, cPAG_START);
            this.l_remote_rdly2t.TabIndex = 395;
            this.l_remote_rdly2t.Text = "RDLYT:";
            this.l_remote_rdly2t.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_remote_Rsplen
            // 
            this.l_remote_Rsplen.AutoSize = true;
            this.l_remote_Rsplen.Location = new System.Drawing.Point(60, cPAG);
            this.l_remote_Rsplen.Name = "l_remote_Rsplen";
            this.l_remote_Rsplen.Size = new System.Drawing.Size(53, cPAG_START);
            this.l_remote_Rsplen.TabIndex = 414;
            this.l_remote_Rsplen.Text = "RSPLEN:";
            // 
            // groupBox_RegRemote_PRIMARY
            // 
            this.groupBox_RegRemote_PRIMARY.Controls.Add(this.nud_RegRemote_RNCPL);
            this.groupBox_RegRemote_PRIMARY.Controls.Add(this.l_remote_rncpl);
            this.groupBox_RegRemote_PRIMARY.Controls.Add(this.nud_RegRemote_RCPOFF);
            this.groupBox_RegRemote_PRIMARY.Controls.Add(this.l_rcpoff);
            this.groupBox_RegRemote_PRIMARY.Location = new System.Drawing.Point(3, 53);
            this.groupBox_RegRemote_PRIMARY.Name = "groupBox_RegRemote_PRIMARY";
            this.groupBox_RegRemote_PRIMARY.Size = new System.Drawing.Size(171, 56);
            this.groupBox_RegRemote_PRIMARY.TabIndex = 418;
            this.groupBox_RegRemote_PRIMARY.TabStop = false;
            this.groupBox_RegRemote_PRIMARY.Text = "PRIMARY";
            // 
            // nud_RegRemote_RNCPL
            // 
            this.nud_RegRemote_RNCPL.Location = new System.Drawing.Point(122, 9);
            this.nud_RegRemote_RNCPL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_RegRemote_RNCPL.Name = "nud_RegRemote_RNCPL";
            this.nud_RegRemote_RNCPL.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RNCPL.TabIndex = 396;
            // 
            // l_remote_rncpl
            // 
            this.l_remote_rncpl.AutoSize = true;
            this.l_remote_rncpl.Location = new System.Drawing.Point(70, cPA);
            this.l_remote_rncpl.Name = "l_remote_rncpl";
            this.l_remote_rncpl.Size = new System.Drawing.Size(46, cPAG_START);
            this.l_remote_rncpl.TabIndex = 397;
            this.l_remote_rncpl.Text = "RNCPL:";
            this.l_remote_rncpl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_RegRemote_RCPOFF
            // 
            this.nud_RegRemote_RCPOFF.Location = new System.Drawing.Point(122, 32);
            this.nud_RegRemote_RCPOFF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_RegRemote_RCPOFF.Name = "nud_RegRemote_RCPOFF";
            this.nud_RegRemote_RCPOFF.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RCPOFF.TabIndex = 398;
            // 
            // l_rcpoff
            // 
            this.l_rcpoff.AutoSize = true;
            this.l_rcpoff.Location = new System.Drawing.Point(64, 35);
            this.l_rcpoff.Name = "l_rcpoff";
            this.l_rcpoff.Size = new System.Drawing.Size(52, cPAG_START);
            this.l_rcpoff.TabIndex = 399;
            this.l_rcpoff.Text = "RCPOFF:";
            this.l_rcpoff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_RegRemote_TIMING
            // 
            this.groupBox_RegRemote_TIMING.Controls.Add(this.nud_RegRemote_RPBT);
            this.groupBox_RegRemote_TIMING.Controls.Add(this.l_remote_RPBT);
            this.groupBox_RegRemote_TIMING.Controls.Add(this.nud_RegRemote_RBT);
            this.groupBox_RegRemote_TIMING.Controls.Add(this.l_remote_RTB);
            this.groupBox_RegRemote_TIMING.Location = new System.Drawing.Point(3, 1);
            this.groupBox_RegRemote_TIMING.Name = "groupBox_RegRemote_TIMING";
            this.groupBox_RegRemote_TIMING.Size = new System.Drawing.Size(171, 53);
            this.groupBox_RegRemote_TIMING.TabIndex = 417;
            this.groupBox_RegRemote_TIMING.TabStop = false;
            this.groupBox_RegRemote_TIMING.Text = "TIMING";
            // 
            // nud_RegRemote_RPBT
            // 
            this.nud_RegRemote_RPBT.Location = new System.Drawing.Point(119, 9);
            this.nud_RegRemote_RPBT.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_RegRemote_RPBT.Name = "nud_RegRemote_RPBT";
            this.nud_RegRemote_RPBT.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RPBT.TabIndex = 400;
            // 
            // l_remote_RPBT
            // 
            this.l_remote_RPBT.AutoSize = true;
            this.l_remote_RPBT.Location = new System.Drawing.Point(74, cPA);
            this.l_remote_RPBT.Name = "l_remote_RPBT";
            this.l_remote_RPBT.Size = new System.Drawing.Size(39, cPAG_START);
            this.l_remote_RPBT.TabIndex = 401;
            this.l_remote_RPBT.Text = "RPBT:";
            this.l_remote_RPBT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_RegRemote_RBT
            // 
            this.nud_RegRemote_RBT.Location = new System.Drawing.Point(119, 31);
            this.nud_RegRemote_RBT.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nud_RegRemote_RBT.Name = "nud_RegRemote_RBT";
            this.nud_RegRemote_RBT.Size = new System.Drawing.Size(46, 20);
            this.nud_RegRemote_RBT.TabIndex = 407;
            // 
            // l_remote_RTB
            // 
            this.l_remote_RTB.AutoSize = true;
            this.l_remote_RTB.Location = new System.Drawing.Point(81, 33);
            this.l_remote_RTB.Name = "l_remote_RTB";
            this.l_remote_RTB.Size = new System.Drawing.Size(32, cPAG_START);
            this.l_remote_RTB.TabIndex = 408;
            this.l_remote_RTB.Text = "RTB:";
            // 
            // l_REMOTE_RRRCFG
            // 
            this.l_REMOTE_RRRCFG.AutoSize = true;
            this.l_REMOTE_RRRCFG.Location = new System.Drawing.Point(176, 17);
            this.l_REMOTE_RRRCFG.Name = "l_REMOTE_RRRCFG";
            this.l_REMOTE_RRRCFG.Size = new System.Drawing.Size(55, cPAG_START);
            this.l_REMOTE_RRRCFG.TabIndex = 416;
            this.l_REMOTE_RRRCFG.Text = "RRRCFG:";
            // 
            // comboBox_regRemote_RRRCFG
            // 
            this.comboBox_regRemote_RRRCFG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_regRemote_RRRCFG.FormattingEnabled = true;
            this.comboBox_regRemote_RRRCFG.Items.AddRange(new object[] {
            "DISABLED (00)",
            "USE VALUE IN RNSPL (01)",
            "INDEFINITELY (11)"});
            this.comboBox_regRemote_RRRCFG.Location = new System.Drawing.Point(234, cPAG_START);
            this.comboBox_regRemote_RRRCFG.Name = "comboBox_regRemote_RRRCFG";
            this.comboBox_regRemote_RRRCFG.Size = new System.Drawing.Size(132, 21);
            this.comboBox_regRemote_RRRCFG.TabIndex = 415;
            this.toolTip1.SetToolTip(this.comboBox_regRemote_RRRCFG, "RRRCFG 0xAA(1:0).   Remote control repetition configuration.  Configures secondary" +
        " pattern loop settings. \r\n00= Disabled. \r01=Number of loops is set by RNSPL. 1" +
        "1=Loop indefinately.");
            // 
            // groupBox__RegRemote_LDR2INT
            // 
            this.groupBox__RegRemote_LDR2INT.Controls.Add(this.checkBox_RegRemote_RINTPOL);
            this.groupBox__RegRemote_LDR2INT.Controls.Add(this.chkBx_RegRemote_RPINS);
            this.groupBox__RegRemote_LDR2INT.Location = new System.Drawing.Point(234, 42);
            this.groupBox__RegRemote_LDR2INT.Name = "groupBox__RegRemote_LDR2INT";
            this.groupBox__RegRemote_LDR2INT.Size = new System.Drawing.Size(132, 62);
            this.groupBox__RegRemote_LDR2INT.TabIndex = 412;
            this.groupBox__RegRemote_LDR2INT.TabStop = false;
            this.groupBox__RegRemote_LDR2INT.Text = "LDR to INT";
            // 
            // checkBox_RegRemote_RINTPOL
            // 
            this.checkBox_RegRemote_RINTPOL.AutoSize = true;
            this.checkBox_RegRemote_RINTPOL.Location = new System.Drawing.Point(31, 39);
            this.checkBox_RegRemote_RINTPOL.Name = "checkBox_RegRemote_RINTPOL";
            this.checkBox_RegRemote_RINTPOL.Size = new System.Drawing.Size(73, 17);
            this.checkBox_RegRemote_RINTPOL.TabIndex = 412;
            this.checkBox_RegRemote_RINTPOL.Text = "RINTPOL";
            this.checkBox_RegRemote_RINTPOL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_RegRemote_RINTPOL.UseVisualStyleBackColor = true;
            // 
            // chkBx_RegRemote_RPINS
            // 
            this.chkBx_RegRemote_RPINS.AutoSize = true;
            this.chkBx_RegRemote_RPINS.Location = new System.Drawing.Point(31, 20);
            this.chkBx_RegRemote_RPINS.Name = "chkBx_RegRemote_RPINS";
            this.chkBx_RegRemote_RPINS.Size = new System.Drawing.Size(59, 17);
            this.chkBx_RegRemote_RPINS.TabIndex = 411;
            this.chkBx_RegRemote_RPINS.Text = "RPINS";
            this.chkBx_RegRemote_RPINS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkBx_RegRemote_RPINS.UseVisualStyleBackColor = true;
            // 
            // grpBx_remote_RPPLEN
            // 
            this.grpBx_remote_RPPLEN.Controls.Add(this.B_RegRemote_run);
            this.grpBx_remote_RPPLEN.Controls.Add(this.nud_RegRemote_RPPLEN);
            this.grpBx_remote_RPPLEN.Location = new System.Drawing.Point(234, 107);
            this.grpBx_remote_RPPLEN.Name = "grpBx_remote_RPPLEN";
            this.grpBx_remote_RPPLEN.Size = new System.Drawing.Size(132, 75);
            this.grpBx_remote_RPPLEN.TabIndex = 404;
            this.grpBx_remote_RPPLEN.TabStop = false;
            this.grpBx_remote_RPPLEN.Text = "RPPLEN";
            // 
            // B_RegRemote_run
            // 
            this.B_RegRemote_run.Location = new System.Drawing.Point(9, 46);
            this.B_RegRemote_run.Name = "B_RegRemote_run";
            this.B_RegRemote_run.Size = new System.Drawing.Size(109, 23);
            this.B_RegRemote_run.TabIndex = cPAG_DATA;
            this.B_RegRemote_run.Text = "RUN";
            this.B_RegRemote_run.UseVisualStyleBackColor = true;
            // 
            // nud_RegRemote_RPPLEN
            // 
            this.nud_RegRemote_RPPLEN.Location = new System.Drawing.Point(69, 18);
            this.nud_RegRemote_RPPLEN.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_RegRemote_RPPLEN.Name = "nud_RegRemote_RPPLEN";
            this.nud_RegRemote_RPPLEN.Size = new System.Drawing.Size(49, 20);
            this.nud_RegRemote_RPPLEN.TabIndex = 17;
            // 
            // tabInputFunc
            // 
            this.tabInputFunc.Controls.Add(this.gbInputFuncProx);
            this.tabInputFunc.Controls.Add(this.gbFuncGesture);
            this.tabInputFunc.Controls.Add(this.gbInputFuncALSSensor);
            this.tabInputFunc.Location = new System.Drawing.Point(4, 22);
            this.tabInputFunc.Name = "tabInputFunc";
            this.tabInputFunc.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputFunc.Size = new System.Drawing.Size(387, 218);
            this.tabInputFunc.TabIndex = 1;
            this.tabInputFunc.Text = "Functional";
            this.tabInputFunc.UseVisualStyleBackColor = true;
            // 
            // gbInputFuncProx
            // 
            this.gbInputFuncProx.Controls.Add(this.lProxDetectThresh);
            this.gbInputFuncProx.Controls.Add(this.tProxDetectThresh);
            this.gbInputFuncProx.Controls.Add(this.l_cbTestProxSamples);
            this.gbInputFuncProx.Controls.Add(this.cbTestProxSamples);
            this.gbInputFuncProx.Controls.Add(this.cbStdevSelect);
        }
    }
}
