using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        // The layout that InitializeComponent calls for and no file held: the rest of the input
        // tabs (Part2 to Part6), then the bottom bar, the menu, the form itself and the resumed
        // layout (Part8). Part7 (cTMD2972_FORM.OutputLayout.cs) lays out the output tabs.

        private void InitializeComponentPart2()
        {
            // 
            // gWTIME
            // 
            gWTIME.Size = new Size(177, 40);
            gWTIME.Text = "g WTIME";
            // 
            // gEnable
            // 
            gEnable.Size = new Size(362, 65);
            gEnable.Text = "g Enable";
            // 
            // nRegPIEN
            // 
            nRegPIEN.CheckedChanged += new EventHandler(nPIEN_CheckedChanged);
            // 
            // nRegPON
            // 
            nRegPON.TextAlign = ContentAlignment.MiddleCenter;
            nRegPON.UseVisualStyleBackColor = true;
            nRegPON.CheckedChanged += new EventHandler(nPON_CheckedChanged);
            // 
            // nRegAEN
            // 
            nRegAEN.AutoSize = true;
            nRegAEN.Checked = true;
            nRegAEN.CheckState = CheckState.Checked;
            nRegAEN.Location = new Point(244, 40);
            nRegAEN.Name = "nRegAEN";
            nRegAEN.Size = new Size(48, 17);
            nRegAEN.TabIndex = 209;
            nRegAEN.Text = "AEN";
            nRegAEN.UseVisualStyleBackColor = true;
            nRegAEN.CheckedChanged += new EventHandler(nAEN_CheckedChanged);
            // 
            // nRegEnable
            // 
            nRegEnable.DropDownHeight = 135;
            nRegEnable.FormattingEnabled = true;
            nRegEnable.IntegralHeight = false;
            nRegEnable.Items.AddRange(new object[] { "All Off", "All On"});
            nRegEnable.Location = new Point(280, 12);
            nRegEnable.Name = "nRegEnable";
            nRegEnable.Size = new Size(74, 21);
            nRegEnable.TabIndex = 232;
            nRegEnable.Text = "All Off";
            nRegEnable.SelectedIndexChanged += new EventHandler(nEnable_SelectedIndexChanged);
            // 
            // lEnableTitle
            // 
            lEnableTitle.BackColor = SystemColors.Control;
            lEnableTitle.Cursor = Cursors.Default;
            lEnableTitle.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lEnableTitle.ForeColor = SystemColors.ControlText;
            lEnableTitle.Location = new Point(2, 12);
            lEnableTitle.Name = "lEnableTitle";
            lEnableTitle.RightToLeft = RightToLeft.No;
            lEnableTitle.Size = new Size(104, 21);
            lEnableTitle.TabIndex = 221;
            lEnableTitle.Text = "Enable (0x00)";
            lEnableTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegPEN
            // 
            nRegPEN.AutoSize = true;
            nRegPEN.Checked = true;
            nRegPEN.CheckState = CheckState.Checked;
            nRegPEN.Location = new Point(185, 40);
            nRegPEN.Name = "nRegPEN";
            nRegPEN.Size = new Size(48, 17);
            nRegPEN.TabIndex = 208;
            nRegPEN.Text = "PEN";
            nRegPEN.TextAlign = ContentAlignment.MiddleCenter;
            nRegPEN.UseVisualStyleBackColor = true;
            nRegPEN.CheckedChanged += new EventHandler(nPEN_CheckedChanged);
            // 
            // nRegWEN
            // 
            nRegWEN.AutoSize = true;
            nRegWEN.Location = new Point(125, 40);
            nRegWEN.Name = "nRegWEN";
            nRegWEN.Size = new Size(52, 17);
            nRegWEN.TabIndex = 207;
            nRegWEN.Text = "WEN";
            nRegWEN.UseVisualStyleBackColor = true;
            nRegWEN.CheckedChanged += new EventHandler(nWEN_CheckedChanged);
            // 
            // nRegAIEN
            // 
            nRegAIEN.AutoSize = true;
            nRegAIEN.Location = new Point(65, 40);
            nRegAIEN.Name = "nRegAIEN";
            nRegAIEN.Size = new Size(51, 17);
            nRegAIEN.TabIndex = 206;
            nRegAIEN.Text = "AIEN";
            nRegAIEN.TextAlign = ContentAlignment.MiddleCenter;
            nRegAIEN.UseVisualStyleBackColor = true;
            nRegAIEN.CheckedChanged += new EventHandler(nAIEN_CheckedChanged);
            // 
            // gConfig
            // 
            gConfig.Controls.Add(nRegWLONG);
            gConfig.Controls.Add(nConfigTitle);
            gConfig.Location = new Point(8, 107);
            gConfig.Name = "gConfig";
            gConfig.TabIndex = 245;
            gConfig.TabStop = false;
            gConfig.Size = new Size(235, 38);
            gConfig.Text = "g Config";
            // 
            // nRegWLONG
            // 
            nRegWLONG.AutoSize = true;
            nRegWLONG.Location = new Point(139, 10);
            nRegWLONG.Name = "nRegWLONG";
            nRegWLONG.Size = new Size(88, 17);
            nRegWLONG.TabIndex = 246;
            nRegWLONG.Text = "WLONG (b1)";
            nRegWLONG.UseVisualStyleBackColor = true;
            nRegWLONG.CheckedChanged += new EventHandler(nRegWLONG_CheckedChanged);
            // 
            // nConfigTitle
            // 
            nConfigTitle.BackColor = SystemColors.Control;
            nConfigTitle.Cursor = Cursors.Default;
            nConfigTitle.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nConfigTitle.ForeColor = SystemColors.ControlText;
            nConfigTitle.Location = new Point(4, 8);
            nConfigTitle.Name = "nConfigTitle";
            nConfigTitle.RightToLeft = RightToLeft.No;
            nConfigTitle.Size = new Size(100, 21);
            nConfigTitle.TabIndex = 225;
            nConfigTitle.Text = "CONFIG (0x0D)";
            nConfigTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabInputsRegisterALS
            // 
            tabInputsRegisterALS.Controls.Add(cbRegALS_AGL);
            tabInputsRegisterALS.Controls.Add(nRegAGAIN_X);
            tabInputsRegisterALS.Controls.Add(gALSControl);
            tabInputsRegisterALS.Controls.Add(gATime);
            tabInputsRegisterALS.Controls.Add(nRegATIME_ms);
            tabInputsRegisterALS.Controls.Add(tRegATIME_ms);
            tabInputsRegisterALS.Controls.Add(tReg_ALS_GAIN);
            tabInputsRegisterALS.Location = new Point(4, 22);
            tabInputsRegisterALS.Name = "tabInputsRegisterALS";
            tabInputsRegisterALS.Padding = new Padding(3);
            tabInputsRegisterALS.Size = new Size(374, 187);
            tabInputsRegisterALS.TabIndex = 1;
            tabInputsRegisterALS.Text = "ALS";
            tabInputsRegisterALS.UseVisualStyleBackColor = true;
            // 
            // cbRegALS_AGL
            // 
            cbRegALS_AGL.AutoSize = true;
            cbRegALS_AGL.Location = new Point(202, 86);
            cbRegALS_AGL.Name = "cbRegALS_AGL";
            cbRegALS_AGL.Size = new Size(137, 17);
            cbRegALS_AGL.TabIndex = 279;
            cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
            cbRegALS_AGL.TextAlign = ContentAlignment.MiddleCenter;
            cbRegALS_AGL.UseVisualStyleBackColor = true;
            cbRegALS_AGL.CheckedChanged += new EventHandler(cbRegALS_AGL_CheckedChanged);
            // 
            // nRegAGAIN_X
            // 
            nRegAGAIN_X.DropDownHeight = 130;
            nRegAGAIN_X.FormattingEnabled = true;
            nRegAGAIN_X.IntegralHeight = false;
            nRegAGAIN_X.Items.AddRange(new object[] { "1", "8", "16", "120"});
            nRegAGAIN_X.Location = new Point(202, 113);
            nRegAGAIN_X.Name = "nRegAGAIN_X";
            nRegAGAIN_X.Size = new Size(74, 21);
            nRegAGAIN_X.TabIndex = 250;
            nRegAGAIN_X.SelectedIndexChanged += new EventHandler(nAGainX_SelectedIndexChanged);
            // 
            // gALSControl
            // 
            gALSControl.Controls.Add(nRegAGAIN);
            gALSControl.Controls.Add(l_nRegAGAIN);
            gALSControl.Controls.Add(lControlTitle);
            gALSControl.Location = new Point(10, 77);
            gALSControl.Name = "gALSControl";
            gALSControl.Size = new Size(177, 67);
            gALSControl.TabIndex = 248;
            gALSControl.TabStop = false;
            gALSControl.Text = "g ALSControl";
            // 
            // nRegAGAIN
            // 
            nRegAGAIN.Hexadecimal = true;
            nRegAGAIN.Location = new Point(117, 37);
            nRegAGAIN.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            nRegAGAIN.Name = "nRegAGAIN";
            nRegAGAIN.Size = new Size(48, 20);
            nRegAGAIN.TabIndex = 253;
            nRegAGAIN.ValueChanged += new EventHandler(nAGAIN_ValueChanged);
            // 
            // l_nRegAGAIN
            // 
            l_nRegAGAIN.BackColor = SystemColors.Control;
            l_nRegAGAIN.Cursor = Cursors.Default;
            l_nRegAGAIN.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_nRegAGAIN.ForeColor = SystemColors.ControlText;
            l_nRegAGAIN.Location = new Point(7, 37);
            l_nRegAGAIN.Name = "l_nRegAGAIN";
            l_nRegAGAIN.RightToLeft = RightToLeft.No;
            l_nRegAGAIN.Size = new Size(98, 21);
            l_nRegAGAIN.TabIndex = 252;
            l_nRegAGAIN.Text = "AGAIN (1:0)";
            l_nRegAGAIN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lControlTitle
            // 
            lControlTitle.BackColor = SystemColors.Control;
            lControlTitle.Cursor = Cursors.Default;
            lControlTitle.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lControlTitle.ForeColor = SystemColors.ControlText;
            lControlTitle.Location = new Point(5, 11);
            lControlTitle.Name = "lControlTitle";
            lControlTitle.RightToLeft = RightToLeft.No;
            lControlTitle.Size = new Size(129, 21);
            lControlTitle.TabIndex = 254;
            lControlTitle.Text = "CONTROL (0x0F)";
            lControlTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gATime
            // 
            gATime.Controls.Add(lATimeTitle);
            gATime.Controls.Add(nRegATIME);
            gATime.Location = new Point(10, 8);
            gATime.Name = "gATime";
            gATime.TabIndex = 224;
            gATime.TabStop = false;
            gATime.Size = new Size(177, 40);
            gATime.Text = "g ATime";
            // 
            // lATimeTitle
            // 
            lATimeTitle.BackColor = SystemColors.Control;
            lATimeTitle.Cursor = Cursors.Default;
            lATimeTitle.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lATimeTitle.ForeColor = SystemColors.ControlText;
            lATimeTitle.Location = new Point(5, 10);
            lATimeTitle.Name = "lATimeTitle";
            lATimeTitle.RightToLeft = RightToLeft.No;
            lATimeTitle.Size = new Size(100, 21);
            lATimeTitle.TabIndex = 225;
            lATimeTitle.Text = "ATIME (0x01)";
            lATimeTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegATIME
            // 
            nRegATIME.Hexadecimal = true;
            nRegATIME.Location = new Point(118, 12);
            nRegATIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nRegATIME.Name = "nRegATIME";
            nRegATIME.Size = new Size(50, 20);
            nRegATIME.TabIndex = 222;
            nRegATIME.Value = new decimal(new int[] { 255, 0, 0, 0 });
            nRegATIME.ValueChanged += new EventHandler(nATIME_Reg_ValueChanged);
            // 
            // nRegATIME_ms
            // 
            nRegATIME_ms.DropDownHeight = 135;
            nRegATIME_ms.FormattingEnabled = true;
            nRegATIME_ms.IntegralHeight = false;
            nRegATIME_ms.Items.AddRange(new object[] { "2.72", "5.5", "11", "25", "50", "100", "200", "400", "700"});
            nRegATIME_ms.Location = new Point(202, 18);
            nRegATIME_ms.Name = "nRegATIME_ms";
            nRegATIME_ms.Size = new Size(74, 21);
            nRegATIME_ms.TabIndex = 174;
            nRegATIME_ms.SelectedIndexChanged += new EventHandler(nRegATIME_ms_SelectedIndexChanged);
            // 
            // tRegATIME_ms
            // 
            tRegATIME_ms.BackColor = SystemColors.Control;
            tRegATIME_ms.Cursor = Cursors.Default;
            tRegATIME_ms.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tRegATIME_ms.ForeColor = SystemColors.ControlText;
            tRegATIME_ms.Location = new Point(285, 22);
            tRegATIME_ms.Name = "tRegATIME_ms";
            tRegATIME_ms.RightToLeft = RightToLeft.No;
            tRegATIME_ms.Size = new Size(82, 18);
            tRegATIME_ms.TabIndex = 173;
            tRegATIME_ms.Text = "2.72 ms";
            tRegATIME_ms.TextAlign = ContentAlignment.TopRight;
            // 
            // tReg_ALS_GAIN
            // 
            tReg_ALS_GAIN.BackColor = Color.Transparent;
            tReg_ALS_GAIN.Cursor = Cursors.Default;
            tReg_ALS_GAIN.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tReg_ALS_GAIN.ForeColor = SystemColors.ControlText;
            tReg_ALS_GAIN.Location = new Point(305, 113);
            tReg_ALS_GAIN.Name = "tReg_ALS_GAIN";
            tReg_ALS_GAIN.RightToLeft = RightToLeft.No;
            tReg_ALS_GAIN.Size = new Size(61, 17);
            tReg_ALS_GAIN.TabIndex = 249;
            tReg_ALS_GAIN.Text = "1 X";
            tReg_ALS_GAIN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabInputsRegisterALSInt
            // 
            tabInputsRegisterALSInt.Controls.Add(gAPERS);
            tabInputsRegisterALSInt.Controls.Add(l_nRegAILTH);
            tabInputsRegisterALSInt.Controls.Add(nRegAILTH);
            tabInputsRegisterALSInt.Controls.Add(l_nRegAILTL);
            tabInputsRegisterALSInt.Controls.Add(nRegAILTL);
            tabInputsRegisterALSInt.Controls.Add(nRegAIHTH);
            tabInputsRegisterALSInt.Controls.Add(l_nRegAIHTH);
            tabInputsRegisterALSInt.Controls.Add(l_nRegAIHTL);
            tabInputsRegisterALSInt.Controls.Add(nRegAIHTL);
            tabInputsRegisterALSInt.Controls.Add(tAILT);
            tabInputsRegisterALSInt.Controls.Add(bALS_T20);
            tabInputsRegisterALSInt.Controls.Add(tAIHT);
            tabInputsRegisterALSInt.Location = new Point(4, 22);
            tabInputsRegisterALSInt.Name = "tabInputsRegisterALSInt";
            tabInputsRegisterALSInt.Padding = new Padding(3);
            tabInputsRegisterALSInt.Size = new Size(374, 187);
            tabInputsRegisterALSInt.TabIndex = 2;
            tabInputsRegisterALSInt.Text = "ALS Interrupt";
            tabInputsRegisterALSInt.UseVisualStyleBackColor = true;
            // 
            // gAPERS
            // 
            gAPERS.Controls.Add(nRegAPERS);
            gAPERS.Controls.Add(l_nRegAPERS);
            gAPERS.Location = new Point(9, 70);
            gAPERS.Name = "gAPERS";
            gAPERS.Size = new Size(168, 48);
            gAPERS.TabIndex = 304;
            gAPERS.TabStop = false;
            gAPERS.Text = "PERS (0x0C)";
            // 
            // nRegAPERS
            // 
            nRegAPERS.Hexadecimal = true;
            nRegAPERS.Location = new Point(100, 18);
            nRegAPERS.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            nRegAPERS.Name = "nRegAPERS";
            nRegAPERS.Size = new Size(48, 20);
            nRegAPERS.TabIndex = 7;
            nRegAPERS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nRegAPERS.ValueChanged += new EventHandler(nRegAPERS_ValueChanged);
            // 
            // l_nRegAPERS
            // 
            l_nRegAPERS.AutoSize = true;
            l_nRegAPERS.Location = new Point(16, 21);
            l_nRegAPERS.Name = "l_nRegAPERS";
            l_nRegAPERS.Size = new Size(64, 13);
            l_nRegAPERS.TabIndex = 6;
            l_nRegAPERS.Text = "APERS(3:0)";
            // 
            // l_nRegAILTH
            // 
            l_nRegAILTH.BackColor = SystemColors.Control;
            l_nRegAILTH.Cursor = Cursors.Default;
            l_nRegAILTH.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_nRegAILTH.ForeColor = SystemColors.ControlText;
            l_nRegAILTH.Location = new Point(14, 11);
            l_nRegAILTH.Name = "l_nRegAILTH";
            l_nRegAILTH.RightToLeft = RightToLeft.No;
            l_nRegAILTH.Size = new Size(94, 21);
            l_nRegAILTH.TabIndex = 302;
            l_nRegAILTH.Text = "AILTH (0x05)";
            l_nRegAILTH.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegAILTH
            // 
            nRegAILTH.Hexadecimal = true;
            nRegAILTH.Location = new Point(109, 12);
            nRegAILTH.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nRegAILTH.Name = "nRegAILTH";
            nRegAILTH.Size = new Size(48, 20);
            nRegAILTH.TabIndex = 303;
            nRegAILTH.ValueChanged += new EventHandler(nRegAILTH_ValueChanged);
            // 
            // l_nRegAILTL
            // 
            l_nRegAILTL.Location = new Point(215, 11);
            l_nRegAILTL.Size = new Size(83, 21);
            l_nRegAILTL.Text = "AILTL (0x04)";
            l_nRegAILTL.Name = "l_nRegAILTL";
            l_nRegAILTL.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            l_nRegAILTL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegAILTL
            // 
            nRegAILTL.Location = new Point(163, 12);
            nRegAILTL.Size = new Size(48, 20);
            nRegAILTL.Name = "nRegAILTL";
            nRegAILTL.Hexadecimal = true;
            nRegAILTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegAILTL.Value = new decimal(new int[] { 1, 0, 0, 0});
            nRegAILTL.ValueChanged += new EventHandler(nRegAILTL_ValueChanged);
            // 
            // nRegAIHTH
            // 
            nRegAIHTH.Location = new Point(109, 40);
            nRegAIHTH.Size = new Size(48, 20);
            nRegAIHTH.Name = "nRegAIHTH";
            nRegAIHTH.Hexadecimal = true;
            nRegAIHTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegAIHTH.Value = new decimal(new int[] { 254, 0, 0, 0});
            nRegAIHTH.ValueChanged += new EventHandler(nRegAIHTH_ValueChanged);
            // 
            // l_nRegAIHTH
            // 
            l_nRegAIHTH.Location = new Point(14, 39);
            l_nRegAIHTH.Size = new Size(94, 21);
            l_nRegAIHTH.Text = "AIHTH (0x07)";
            l_nRegAIHTH.Name = "l_nRegAIHTH";
            l_nRegAIHTH.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            l_nRegAIHTH.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l_nRegAIHTL
            // 
            l_nRegAIHTL.Location = new Point(215, 39);
            l_nRegAIHTL.Size = new Size(83, 21);
            l_nRegAIHTL.Text = "AIHTL (0x06)";
            l_nRegAIHTL.Name = "l_nRegAIHTL";
            l_nRegAIHTL.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            l_nRegAIHTL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegAIHTL
            // 
            nRegAIHTL.Location = new Point(163, 40);
            nRegAIHTL.Size = new Size(48, 20);
            nRegAIHTL.Name = "nRegAIHTL";
            nRegAIHTL.Hexadecimal = true;
            nRegAIHTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegAIHTL.Value = new decimal(new int[] { 255, 0, 0, 0});
            nRegAIHTL.ValueChanged += new EventHandler(nRegAIHTL_ValueChanged);
            // 
            // tAILT
            // 
            tAILT.Location = new Point(314, 6);
            tAILT.Size = new Size(52, 19);
            tAILT.Text = "0";
            tAILT.Name = "tAILT";
            tAILT.BackColor = Color.Transparent;
            tAILT.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            tAILT.TextAlign = ContentAlignment.TopRight;
            // 
            // bALS_T20
            // 
            bALS_T20.Location = new Point(305, 26);
            bALS_T20.Size = new Size(66, 25);
            bALS_T20.Text = "+/-20%";
            bALS_T20.Name = "bALS_T20";
            bALS_T20.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            bALS_T20.UseVisualStyleBackColor = false;
            bALS_T20.Click += new EventHandler(bALS_T20_Click);
            // 
            // tAIHT
            // 
            tAIHT.Location = new Point(316, 53);
            tAIHT.Size = new Size(52, 19);
            tAIHT.Text = "0";
            tAIHT.Name = "tAIHT";
            tAIHT.BackColor = Color.Transparent;
            tAIHT.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            tAIHT.TextAlign = ContentAlignment.TopRight;
            // 
            // tabInputsRegisterProximity
            // 
            tabInputsRegisterProximity.Controls.Add(cbRegProxOPP);
            tabInputsRegisterProximity.Controls.Add(nRegProxOffset);
            tabInputsRegisterProximity.Controls.Add(l_nRegProxOffset);
            tabInputsRegisterProximity.Controls.Add(nRegPPULSE);
            tabInputsRegisterProximity.Controls.Add(l_nRegPPULSE);
            tabInputsRegisterProximity.Controls.Add(l_nRegPTIME);
            tabInputsRegisterProximity.Controls.Add(cbRegProxPDL);
            tabInputsRegisterProximity.Controls.Add(nRegPTIME);
            tabInputsRegisterProximity.Controls.Add(tRegProxGainX);
            tabInputsRegisterProximity.Controls.Add(nRegProxGainX);
            tabInputsRegisterProximity.Controls.Add(nRegPDIODE_X);
            tabInputsRegisterProximity.Controls.Add(nRegPDRIVE_mA);
            tabInputsRegisterProximity.Controls.Add(tRegPTIME_ms);
            tabInputsRegisterProximity.Controls.Add(nRegPTIME_ms);
            tabInputsRegisterProximity.Controls.Add(nRegPPULSE_X);
            tabInputsRegisterProximity.Controls.Add(nRegPPULSE_us);
            tabInputsRegisterProximity.Controls.Add(gProxControl);
            tabInputsRegisterProximity.Location = new Point(4, 22);
            tabInputsRegisterProximity.Size = new Size(374, 187);
            tabInputsRegisterProximity.Text = "Proximity";
            tabInputsRegisterProximity.Name = "tabInputsRegisterProximity";
            tabInputsRegisterProximity.Padding = new Padding(3);
            tabInputsRegisterProximity.UseVisualStyleBackColor = true;
            tabInputsRegisterProximity.Padding = new Padding(3);
            tabInputsRegisterProximity.UseVisualStyleBackColor = true;
            // 
            // cbRegProxOPP
            // 
            cbRegProxOPP.Location = new Point(160, 160);
            cbRegProxOPP.Size = new Size(60, 17);
            cbRegProxOPP.Text = "Neg";
            cbRegProxOPP.Name = "cbRegProxOPP";
            cbRegProxOPP.AutoSize = true;
            cbRegProxOPP.CheckedChanged += new EventHandler(cbRegProxOPP_CheckedChanged);
            // 
            // nRegProxOffset
            // 
            nRegProxOffset.Location = new Point(105, 159);
            nRegProxOffset.Size = new Size(50, 20);
            nRegProxOffset.Name = "nRegProxOffset";
            nRegProxOffset.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            nRegProxOffset.ValueChanged += new EventHandler(nRegProxOffset_ValueChanged);
            // 
            // l_nRegProxOffset
            // 
            l_nRegProxOffset.Location = new Point(5, 158);
            l_nRegProxOffset.Size = new Size(95, 21);
            l_nRegProxOffset.Text = "POFFSET (0x1E)";
            l_nRegProxOffset.Name = "l_nRegProxOffset";
            // 
            // nRegPPULSE
            // 
            nRegPPULSE.Location = new Point(105, 34);
            nRegPPULSE.Size = new Size(50, 20);
            nRegPPULSE.Name = "nRegPPULSE";
            nRegPPULSE.Hexadecimal = true;
            nRegPPULSE.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPPULSE.Value = new decimal(new int[] { 1, 0, 0, 0});
            nRegPPULSE.ValueChanged += new EventHandler(nRegPPULSE_ValueChanged);
            // 
            // l_nRegPPULSE
            // 
            l_nRegPPULSE.Location = new Point(5, 33);
            l_nRegPPULSE.Size = new Size(95, 21);
            l_nRegPPULSE.Text = "PPULSE (0x0E)";
            l_nRegPPULSE.Name = "l_nRegPPULSE";
            // 
            // l_nRegPTIME
            // 
            l_nRegPTIME.Location = new Point(5, 8);
            l_nRegPTIME.Size = new Size(95, 21);
            l_nRegPTIME.Text = "PTIME (0x02)";
            l_nRegPTIME.Name = "l_nRegPTIME";
            // 
            // cbRegProxPDL
            // 
            cbRegProxPDL.Location = new Point(222, 160);
            cbRegProxPDL.Size = new Size(55, 17);
            cbRegProxPDL.Text = "PDL";
            cbRegProxPDL.Name = "cbRegProxPDL";
            cbRegProxPDL.AutoSize = true;
            cbRegProxPDL.CheckedChanged += new EventHandler(cbRegProxPDL_CheckedChanged);
            // 
            // nRegPTIME
            // 
            nRegPTIME.Location = new Point(105, 9);
            nRegPTIME.Size = new Size(50, 20);
            nRegPTIME.Name = "nRegPTIME";
            nRegPTIME.Hexadecimal = true;
            nRegPTIME.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPTIME.Value = new decimal(new int[] { 255, 0, 0, 0});
            nRegPTIME.ValueChanged += new EventHandler(nRegPTIME_ValueChanged);
            // 
            // tRegProxGainX
            // 
            tRegProxGainX.Location = new Point(324, 123);
            tRegProxGainX.Size = new Size(45, 17);
            tRegProxGainX.Text = "1 X";
            tRegProxGainX.Name = "tRegProxGainX";
            // 
            // nRegProxGainX
            // 
            nRegProxGainX.Items.AddRange(new object[] { "1 X", "2 X", "4 X", "8 X"});
            nRegProxGainX.Location = new Point(245, 120);
            nRegProxGainX.Size = new Size(74, 21);
            nRegProxGainX.Name = "nRegProxGainX";
            nRegProxGainX.SelectedIndexChanged += new EventHandler(nRegProxGainX_SelectedIndexChanged);
            // 
            // nRegPDIODE_X
            // 
            nRegPDIODE_X.Items.AddRange(new object[] { "Neither", "CH0", "CH1", "Both"});
            nRegPDIODE_X.Location = new Point(245, 96);
            nRegPDIODE_X.Size = new Size(74, 21);
            nRegPDIODE_X.Name = "nRegPDIODE_X";
            nRegPDIODE_X.SelectedIndexChanged += new EventHandler(nRegPDIODE_X_SelectedIndexChanged);
            // 
            // nRegPDRIVE_mA
            // 
            nRegPDRIVE_mA.Items.AddRange(new object[] { "100", "50", "25", "12"});
            nRegPDRIVE_mA.Location = new Point(245, 72);
            nRegPDRIVE_mA.Size = new Size(74, 21);
            nRegPDRIVE_mA.Name = "nRegPDRIVE_mA";
            nRegPDRIVE_mA.SelectedIndexChanged += new EventHandler(nRegPDRIVE_mA_SelectedIndexChanged);
            // 
            // tRegPTIME_ms
            // 
            tRegPTIME_ms.Location = new Point(225, 11);
            tRegPTIME_ms.Size = new Size(70, 19);
            tRegPTIME_ms.Text = "2.72 ms";
            tRegPTIME_ms.Name = "tRegPTIME_ms";
            tRegPTIME_ms.BackColor = Color.Transparent;
            tRegPTIME_ms.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            tRegPTIME_ms.TextAlign = ContentAlignment.TopRight;
            // 
            // nRegPTIME_ms
            // 
            nRegPTIME_ms.Location = new Point(160, 7);
            nRegPTIME_ms.Size = new Size(60, 23);
            nRegPTIME_ms.Text = "2.72 ms";
            nRegPTIME_ms.Name = "nRegPTIME_ms";
            nRegPTIME_ms.Click += new EventHandler(nRegPTIME_ms_Click);
            // 
            // nRegPPULSE_X
            // 
            nRegPPULSE_X.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64", "128", "255"});
            nRegPPULSE_X.Location = new Point(160, 33);
            nRegPPULSE_X.Size = new Size(60, 21);
            nRegPPULSE_X.Name = "nRegPPULSE_X";
            nRegPPULSE_X.DropDownHeight = 130;
            nRegPPULSE_X.FormattingEnabled = true;
            nRegPPULSE_X.IntegralHeight = false;
            nRegPPULSE_X.SelectedIndexChanged += new EventHandler(nRegPPULSE_X_SelectedIndexChanged);
            // 
            // nRegPPULSE_us
            // 
            nRegPPULSE_us.Location = new Point(225, 36);
            nRegPPULSE_us.Size = new Size(70, 16);
            nRegPPULSE_us.Text = "16 us";
            nRegPPULSE_us.Name = "nRegPPULSE_us";
            nRegPPULSE_us.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            nRegPPULSE_us.TextAlign = ContentAlignment.TopRight;
            // 
            // gProxControl
            // 
            gProxControl.Controls.Add(nRegProxGainR);
            gProxControl.Controls.Add(l_nRegPDIODE);
            gProxControl.Controls.Add(l_nRegProxGainR);
            gProxControl.Controls.Add(nRegPDIODE);
            gProxControl.Controls.Add(l_nRegPDRIVE);
            gProxControl.Controls.Add(nRegPDRIVE);
            gProxControl.Controls.Add(tRegPDRIVE_mA);
            gProxControl.Controls.Add(tRegPDIODE);
            gProxControl.Location = new Point(5, 56);
            gProxControl.Size = new Size(230, 94);
            gProxControl.Text = "CONTROL (0x0F)";
            gProxControl.Name = "gProxControl";
            // 
            // nRegProxGainR
            // 
            nRegProxGainR.Location = new Point(100, 65);
            nRegProxGainR.Size = new Size(48, 20);
            nRegProxGainR.Name = "nRegProxGainR";
            nRegProxGainR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            nRegProxGainR.ValueChanged += new EventHandler(nRegProxGainR_ValueChanged);
            // 
            // l_nRegPDIODE
            // 
            l_nRegPDIODE.Location = new Point(5, 41);
            l_nRegPDIODE.Size = new Size(90, 21);
            l_nRegPDIODE.Text = "PDIODE (5:4)";
            l_nRegPDIODE.Name = "l_nRegPDIODE";
            // 
            // l_nRegProxGainR
            // 
            l_nRegProxGainR.Location = new Point(5, 65);
            l_nRegProxGainR.Size = new Size(90, 21);
            l_nRegProxGainR.Text = "PGAIN (3:2)";
            l_nRegProxGainR.Name = "l_nRegProxGainR";
            // 
            // nRegPDIODE
            // 
            nRegPDIODE.Location = new Point(100, 41);
            nRegPDIODE.Size = new Size(48, 20);
            nRegPDIODE.Name = "nRegPDIODE";
            nRegPDIODE.Hexadecimal = true;
            nRegPDIODE.Maximum = new decimal(new int[] { 3, 0, 0, 0});
            nRegPDIODE.Value = new decimal(new int[] { 2, 0, 0, 0});
            nRegPDIODE.ValueChanged += new EventHandler(nRegPDIODE_ValueChanged);
            // 
            // l_nRegPDRIVE
            // 
            l_nRegPDRIVE.Location = new Point(5, 17);
            l_nRegPDRIVE.Size = new Size(90, 21);
            l_nRegPDRIVE.Text = "PDRIVE (7:6)";
            l_nRegPDRIVE.Name = "l_nRegPDRIVE";
            l_nRegPDRIVE.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nRegPDRIVE.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegPDRIVE
            // 
            nRegPDRIVE.Location = new Point(100, 17);
            nRegPDRIVE.Size = new Size(48, 20);
            nRegPDRIVE.Name = "nRegPDRIVE";
            nRegPDRIVE.Hexadecimal = true;
            nRegPDRIVE.Maximum = new decimal(new int[] { 3, 0, 0, 0});
            nRegPDRIVE.ValueChanged += new EventHandler(nRegPDRIVE_ValueChanged);
            // 
            // tRegPDRIVE_mA
            // 
            tRegPDRIVE_mA.Location = new Point(152, 19);
            tRegPDRIVE_mA.Size = new Size(70, 17);
            tRegPDRIVE_mA.Text = "100 mA";
            tRegPDRIVE_mA.Name = "tRegPDRIVE_mA";
            tRegPDRIVE_mA.BackColor = Color.Transparent;
            tRegPDRIVE_mA.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            tRegPDRIVE_mA.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tRegPDIODE
            // 
            tRegPDIODE.Location = new Point(152, 43);
            tRegPDIODE.Size = new Size(70, 17);
            tRegPDIODE.Text = "CH1";
            tRegPDIODE.Name = "tRegPDIODE";
            tRegPDIODE.BackColor = Color.Transparent;
            tRegPDIODE.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            tRegPDIODE.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabInputsRegisterProxInt
            // 
            tabInputsRegisterProxInt.Controls.Add(l_nRegPILTH);
            tabInputsRegisterProxInt.Controls.Add(l_nRegPILTL);
            tabInputsRegisterProxInt.Controls.Add(l_nRegPIHTH);
            tabInputsRegisterProxInt.Controls.Add(nRegPIHTL);
            tabInputsRegisterProxInt.Controls.Add(nRegPIHTH);
            tabInputsRegisterProxInt.Controls.Add(nRegPILTH);
            tabInputsRegisterProxInt.Controls.Add(nRegPILTL);
            tabInputsRegisterProxInt.Controls.Add(l_nRegPIHTL);
            tabInputsRegisterProxInt.Controls.Add(gPPERS);
            tabInputsRegisterProxInt.Controls.Add(tPILT);
            tabInputsRegisterProxInt.Controls.Add(bProx_T20);
            tabInputsRegisterProxInt.Controls.Add(tPIHT);
            tabInputsRegisterProxInt.Location = new Point(4, 22);
            tabInputsRegisterProxInt.Size = new Size(374, 187);
            tabInputsRegisterProxInt.Text = "Prox Interrupt";
            tabInputsRegisterProxInt.Name = "tabInputsRegisterProxInt";
            tabInputsRegisterProxInt.Padding = new Padding(3);
            tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
            tabInputsRegisterProxInt.Padding = new Padding(3);
            tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
            // 
            // l_nRegPILTH
            // 
            l_nRegPILTH.Location = new Point(12, 13);
            l_nRegPILTH.Size = new Size(96, 21);
            l_nRegPILTH.Text = "PILTH (0x09)";
            l_nRegPILTH.Name = "l_nRegPILTH";
            l_nRegPILTH.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nRegPILTH.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l_nRegPILTL
            // 
            l_nRegPILTL.Location = new Point(216, 13);
            l_nRegPILTL.Size = new Size(83, 21);
            l_nRegPILTL.Text = "PILTL (0x08)";
            l_nRegPILTL.Name = "l_nRegPILTL";
            l_nRegPILTL.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nRegPILTL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // l_nRegPIHTH
            // 
            l_nRegPIHTH.Location = new Point(13, 41);
            l_nRegPIHTH.Size = new Size(94, 21);
            l_nRegPIHTH.Text = "PIHTH (0x0B)";
            l_nRegPIHTH.Name = "l_nRegPIHTH";
            l_nRegPIHTH.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nRegPIHTH.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nRegPIHTL
            // 
            nRegPIHTL.Location = new Point(167, 42);
            nRegPIHTL.Size = new Size(48, 20);
            nRegPIHTL.Name = "nRegPIHTL";
            nRegPIHTL.Hexadecimal = true;
            nRegPIHTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPIHTL.Value = new decimal(new int[] { 255, 0, 0, 0});
            nRegPIHTL.ValueChanged += new EventHandler(nRegPIHTL_ValueChanged);
            // 
            // nRegPIHTH
            // 
            nRegPIHTH.Location = new Point(113, 42);
            nRegPIHTH.Size = new Size(48, 20);
            nRegPIHTH.Name = "nRegPIHTH";
            nRegPIHTH.Hexadecimal = true;
            nRegPIHTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPIHTH.Value = new decimal(new int[] { 2, 0, 0, 0});
            nRegPIHTH.ValueChanged += new EventHandler(nRegPIHTH_ValueChanged);
            // 
            // nRegPILTH
            // 
            nRegPILTH.Location = new Point(113, 14);
            nRegPILTH.Size = new Size(48, 20);
            nRegPILTH.Name = "nRegPILTH";
            nRegPILTH.Hexadecimal = true;
            nRegPILTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPILTH.ValueChanged += new EventHandler(nRegPILTH_ValueChanged);
            // 
            // nRegPILTL
            // 
            nRegPILTL.Location = new Point(167, 14);
            nRegPILTL.Size = new Size(48, 20);
            nRegPILTL.Name = "nRegPILTL";
            nRegPILTL.Hexadecimal = true;
            nRegPILTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            nRegPILTL.ValueChanged += new EventHandler(nRegPILTL_ValueChanged);
            // 
            // l_nRegPIHTL
            // 
            l_nRegPIHTL.Location = new Point(216, 41);
            l_nRegPIHTL.Size = new Size(83, 21);
            l_nRegPIHTL.Text = "PIHTL (0x0A)";
            l_nRegPIHTL.Name = "l_nRegPIHTL";
            l_nRegPIHTL.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nRegPIHTL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gPPERS
            // 
            gPPERS.Controls.Add(nRegPPERS);
            gPPERS.Controls.Add(l_nRegPPERS);
            gPPERS.Location = new Point(9, 70);
            gPPERS.Size = new Size(168, 48);
            gPPERS.Text = "PERS (0x0C)";
            gPPERS.Name = "gPPERS";
            // 
            // nRegPPERS
            // 
            nRegPPERS.Location = new Point(99, 19);
            nRegPPERS.Size = new Size(48, 20);
            nRegPPERS.Name = "nRegPPERS";
            nRegPPERS.Hexadecimal = true;
            nRegPPERS.Maximum = new decimal(new int[] { 15, 0, 0, 0});
            nRegPPERS.Value = new decimal(new int[] { 1, 0, 0, 0});
            nRegPPERS.ValueChanged += new EventHandler(nRegPPERS_ValueChanged);
            // 
            // l_nRegPPERS
            // 
            l_nRegPPERS.Location = new Point(13, 21);
            l_nRegPPERS.Size = new Size(64, 13);
            l_nRegPPERS.Text = "PPERS(7:4)";
            l_nRegPPERS.Name = "l_nRegPPERS";
            l_nRegPPERS.AutoSize = true;
            // 
            // tPILT
            // 
            tPILT.Location = new Point(314, 6);
            tPILT.Size = new Size(52, 19);
            tPILT.Text = "0";
            tPILT.Name = "tPILT";
            tPILT.BackColor = Color.Transparent;
            tPILT.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
            tPILT.TextAlign = ContentAlignment.TopRight;
            // 
            // bProx_T20
            // 
            bProx_T20.Location = new Point(305, 26);
            bProx_T20.Size = new Size(66, 25);
            bProx_T20.Text = "+/-3Stdev";
            bProx_T20.Name = "bProx_T20";
            bProx_T20.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            bProx_T20.UseVisualStyleBackColor = false;
            bProx_T20.Click += new EventHandler(bProx_T20_Click);
            // 
            // tPIHT
            // 
            tPIHT.Location = new Point(316, 53);
            tPIHT.Size = new Size(52, 19);
            tPIHT.Text = "0";
            tPIHT.Name = "tPIHT";
            tPIHT.BackColor = Color.Transparent;
            tPIHT.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
            tPIHT.TextAlign = ContentAlignment.TopRight;
            // 
            // tabInputsRegisterIRBeam
            // 
            tabInputsRegisterIRBeam.Controls.Add(panel_irbeam_registers);
            tabInputsRegisterIRBeam.Location = new Point(4, 22);
            tabInputsRegisterIRBeam.Name = "tabInputsRegisterIRBeam";
            tabInputsRegisterIRBeam.Padding = new Padding(3);
            tabInputsRegisterIRBeam.Size = new Size(374, 187);
            tabInputsRegisterIRBeam.TabIndex = 5;
            tabInputsRegisterIRBeam.Text = "IRBeam";
            tabInputsRegisterIRBeam.UseVisualStyleBackColor = true;
            // 
            // panel_irbeam_registers
            // 
            panel_irbeam_registers.Controls.Add(l_irbeam_A2);
            panel_irbeam_registers.Controls.Add(nud_irbeam_config_A2);
            panel_irbeam_registers.Controls.Add(l_irbeam_A3);
            panel_irbeam_registers.Controls.Add(nud_irbeam_config_A3);
            panel_irbeam_registers.Controls.Add(l_irbeam_A4);
            panel_irbeam_registers.Controls.Add(nud_irbeam_config_A4);
            panel_irbeam_registers.Controls.Add(l_irbeam_A5);
            panel_irbeam_registers.Controls.Add(nud_irbeam_config_A5);
            panel_irbeam_registers.Controls.Add(l_irbeam_A6);
            panel_irbeam_registers.Controls.Add(nud_irbeam_config_A6);
            panel_irbeam_registers.Controls.Add(grpBx_irbeam_configA0);
            panel_irbeam_registers.Controls.Add(grpBx_irbeam_LDR2INT);
            panel_irbeam_registers.Controls.Add(grpBx_irbeam_islen);
            panel_irbeam_registers.Controls.Add(l_irbeam0_beamingShow);
            panel_irbeam_registers.Dock = DockStyle.Fill;
            panel_irbeam_registers.AutoScroll = true;
            panel_irbeam_registers.Name = "panel_irbeam_registers";
            // 
            // grpBx_irbeam_LDR2INT
            // 
            grpBx_irbeam_LDR2INT.Controls.Add(l_irbeam_ma);
            grpBx_irbeam_LDR2INT.Controls.Add(cmb_irbeam_LDR);
            grpBx_irbeam_LDR2INT.Location = new Point(6, 133);
            grpBx_irbeam_LDR2INT.Size = new Size(132, 43);
            grpBx_irbeam_LDR2INT.Name = "grpBx_irbeam_LDR2INT";
            grpBx_irbeam_LDR2INT.Text = "LDR";
            // 
            // l_irbeam_ma
            // 
            l_irbeam_ma.Location = new Point(6, 14);
            l_irbeam_ma.Size = new Size(20, 17);
            l_irbeam_ma.Name = "l_irbeam_ma";
            l_irbeam_ma.Text = "mA";
            // 
            // cmb_irbeam_LDR
            // 
            cmb_irbeam_LDR.Location = new Point(34, 14);
            cmb_irbeam_LDR.Size = new Size(90, 21);
            cmb_irbeam_LDR.Items.AddRange(new object[] { "100.0", "50.0", "25.0", "12.5", "300.0", "200.0", "150.0", "75.0", "37.5", "18.5"});
            cmb_irbeam_LDR.Name = "cmb_irbeam_LDR";
            cmb_irbeam_LDR.SelectedIndexChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // nud_irbeam_config_A6
            // 
            nud_irbeam_config_A6.Location = new Point(94, 58);
            nud_irbeam_config_A6.Size = new Size(60, 20);
            nud_irbeam_config_A6.Name = "nud_irbeam_config_A6";
            nud_irbeam_config_A6.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam0_beamingShow
            // 
            l_irbeam0_beamingShow.AutoSize = true;
            l_irbeam0_beamingShow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            l_irbeam0_beamingShow.ForeColor = Color.Red;
            l_irbeam0_beamingShow.Name = "l_irbeam0_beamingShow";
            l_irbeam0_beamingShow.Size = new Size(112, 20);
            l_irbeam0_beamingShow.TabIndex = 382;
            l_irbeam0_beamingShow.Text = "Not Beaming";
            l_irbeam0_beamingShow.Location = new Point(6, 252);
            // 
            // nud_irbeam_config_A2
            // 
            nud_irbeam_config_A2.Location = new Point(94, 6);
            nud_irbeam_config_A2.Size = new Size(60, 20);
            nud_irbeam_config_A2.Name = "nud_irbeam_config_A2";
            nud_irbeam_config_A2.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_A2
            // 
            l_irbeam_A2.Location = new Point(6, 6);
            l_irbeam_A2.Size = new Size(80, 17);
            l_irbeam_A2.Name = "l_irbeam_A2";
            l_irbeam_A2.Text = "ISNL (A2)";
            // 
            // grpBx_irbeam_configA0
            // 
            grpBx_irbeam_configA0.Controls.Add(chkBx_irbeam_isqzl);
            grpBx_irbeam_configA0.Controls.Add(chkBx_irbeam_slew);
            grpBx_irbeam_configA0.Controls.Add(l_irbeam_ISQZT);
            grpBx_irbeam_configA0.Controls.Add(cmboBox_irbeam_isqzt);
            grpBx_irbeam_configA0.Location = new Point(6, 84);
            grpBx_irbeam_configA0.Size = new Size(251, 43);
            grpBx_irbeam_configA0.Name = "grpBx_irbeam_configA0";
            grpBx_irbeam_configA0.Text = "A0";
            // 
            // chkBx_irbeam_isqzl
            // 
            chkBx_irbeam_isqzl.AutoSize = true;
            chkBx_irbeam_isqzl.Location = new Point(69, 17);
            chkBx_irbeam_isqzl.Name = "chkBx_irbeam_isqzl";
            chkBx_irbeam_isqzl.Size = new Size(57, 17);
            chkBx_irbeam_isqzl.TabIndex = 8;
            chkBx_irbeam_isqzl.Text = "ISQZL";
            toolTip1.SetToolTip(chkBx_irbeam_isqzl, "ISQZL 0xA0(3) RW\r\nIR Beam Symbol Quiet Zone LDR Drive\r\nWhen ISQZL = 1 and ISQZT > " + "0, LDR pin drives low.");
            chkBx_irbeam_isqzl.UseVisualStyleBackColor = true;
            chkBx_irbeam_isqzl.CheckedChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // chkBx_irbeam_slew
            // 
            chkBx_irbeam_slew.AutoSize = true;
            chkBx_irbeam_slew.Location = new Point(6, 17);
            chkBx_irbeam_slew.Name = "chkBx_irbeam_slew";
            chkBx_irbeam_slew.Size = new Size(57, 17);
            chkBx_irbeam_slew.TabIndex = 7;
            chkBx_irbeam_slew.Text = "SLEW";
            toolTip1.SetToolTip(chkBx_irbeam_slew, "SLEW 0xA0(4) RW\r\nSlew Rate Control\r\nAlways =0, unless in IRBeam mode with\r\nIBT re" + "gister value less than 0x02. Slew\r\nis used to maintain LED pulse symmetry.");
            chkBx_irbeam_slew.UseVisualStyleBackColor = true;
            chkBx_irbeam_slew.CheckedChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_ISQZT
            // 
            l_irbeam_ISQZT.Location = new Point(136, 14);
            l_irbeam_ISQZT.Size = new Size(41, 17);
            l_irbeam_ISQZT.Name = "l_irbeam_ISQZT";
            l_irbeam_ISQZT.Text = "ISQZT";
            // 
            // cmboBox_irbeam_isqzt
            // 
            cmboBox_irbeam_isqzt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmboBox_irbeam_isqzt.FormattingEnabled = true;
            cmboBox_irbeam_isqzt.Items.AddRange(new object[] { "0", "5", "9", "17", "33", "65", "129", "257"});
            cmboBox_irbeam_isqzt.Location = new Point(180, 13);
            cmboBox_irbeam_isqzt.Name = "cmboBox_irbeam_isqzt";
            cmboBox_irbeam_isqzt.Size = new Size(58, 21);
            cmboBox_irbeam_isqzt.TabIndex = 2;
            cmboBox_irbeam_isqzt.SelectedValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // nud_irbeam_config_A3
            // 
            nud_irbeam_config_A3.Location = new Point(250, 6);
            nud_irbeam_config_A3.Size = new Size(60, 20);
            nud_irbeam_config_A3.Name = "nud_irbeam_config_A3";
            nud_irbeam_config_A3.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_A3
            // 
            l_irbeam_A3.Location = new Point(162, 6);
            l_irbeam_A3.Size = new Size(80, 17);
            l_irbeam_A3.Name = "l_irbeam_A3";
            l_irbeam_A3.Text = "ISOFF (A3)";
            // 
            // nud_irbeam_config_A4
            // 
            nud_irbeam_config_A4.Location = new Point(94, 32);
            nud_irbeam_config_A4.Size = new Size(60, 20);
            nud_irbeam_config_A4.Name = "nud_irbeam_config_A4";
            nud_irbeam_config_A4.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // grpBx_irbeam_islen
            // 
            grpBx_irbeam_islen.Controls.Add(b_irbeam_run);
            grpBx_irbeam_islen.Controls.Add(nud_irbeam_config_A7);
            grpBx_irbeam_islen.Controls.Add(l_irbeam_A7);
            grpBx_irbeam_islen.Name = "grpBx_irbeam_islen";
            grpBx_irbeam_islen.TabIndex = 394;
            grpBx_irbeam_islen.TabStop = false;
            grpBx_irbeam_islen.Text = "ISLEN";
            grpBx_irbeam_islen.Location = new Point(146, 133);
            grpBx_irbeam_islen.Size = new Size(132, 113);
            // 
            // b_irbeam_run
            // 
            b_irbeam_run.Location = new Point(9, 46);
            b_irbeam_run.Name = "b_irbeam_run";
            b_irbeam_run.Size = new Size(109, 23);
            b_irbeam_run.TabIndex = 14;
            b_irbeam_run.Text = "RUN";
            b_irbeam_run.UseVisualStyleBackColor = true;
            b_irbeam_run.Click += new EventHandler(b_irbeam_run_Click);
            // 
            // nud_irbeam_config_A7
            // 
            nud_irbeam_config_A7.Location = new Point(6, 14);
            nud_irbeam_config_A7.Size = new Size(60, 20);
            nud_irbeam_config_A7.Name = "nud_irbeam_config_A7";
            nud_irbeam_config_A7.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_A7
            // 
            l_irbeam_A7.Location = new Point(6, 88);
            l_irbeam_A7.Size = new Size(76, 17);
            l_irbeam_A7.Name = "l_irbeam_A7";
            l_irbeam_A7.Text = "ISLEN (A7)";
            // 
            // l_irbeam_A4
            // 
            l_irbeam_A4.Location = new Point(6, 32);
            l_irbeam_A4.Size = new Size(80, 17);
            l_irbeam_A4.Name = "l_irbeam_A4";
            l_irbeam_A4.Text = "IPNL (A4)";
            // 
            // l_irbeam_A6
            // 
            l_irbeam_A6.Location = new Point(6, 58);
            l_irbeam_A6.Size = new Size(80, 17);
            l_irbeam_A6.Name = "l_irbeam_A6";
            l_irbeam_A6.Text = "IBT (A6)";
            // 
            // nud_irbeam_config_A5
            // 
            nud_irbeam_config_A5.Location = new Point(250, 32);
            nud_irbeam_config_A5.Size = new Size(60, 20);
            nud_irbeam_config_A5.Name = "nud_irbeam_config_A5";
            nud_irbeam_config_A5.ValueChanged += new EventHandler(EventHandler_IRBeam_RegTabValueChanged);
            // 
            // l_irbeam_A5
            // 
            l_irbeam_A5.Location = new Point(162, 32);
            l_irbeam_A5.Size = new Size(80, 17);
            l_irbeam_A5.Name = "l_irbeam_A5";
            l_irbeam_A5.Text = "IPOFF (A5)";
            // 
            // tabInputsRAM
            // 
            tabInputsRAM.Controls.Add(b_ram_writeRAMZero);
            tabInputsRAM.Controls.Add(l_regRAM_NumberOfSelectedNibblesShow);
            tabInputsRAM.Controls.Add(rtbRam);
            tabInputsRAM.Controls.Add(b_ram_readRAM);
            tabInputsRAM.Controls.Add(b_ram_writeRAM);
            tabInputsRAM.Location = new Point(4, 22);
            tabInputsRAM.Name = "tabInputsRAM";
            tabInputsRAM.Padding = new Padding(3);
            tabInputsRAM.Size = new Size(374, 187);
            tabInputsRAM.TabIndex = 7;
            tabInputsRAM.Text = "RAM";
            tabInputsRAM.UseVisualStyleBackColor = true;
        }

        private void InitializeComponentPart3()
        {
            // 
            // b_ram_writeRAMZero
            // 
            b_ram_writeRAMZero.Location = new Point(6, 6);
            b_ram_writeRAMZero.Size = new Size(75, 23);
            b_ram_writeRAMZero.Name = "b_ram_writeRAMZero";
            b_ram_writeRAMZero.Text = "Zero RAM";
            b_ram_writeRAMZero.Click += new EventHandler(b_ram_writeRAMZero_Click);
            // 
            // l_regRAM_NumberOfSelectedNibblesShow
            // 
            l_regRAM_NumberOfSelectedNibblesShow.Location = new Point(89, 6);
            l_regRAM_NumberOfSelectedNibblesShow.Size = new Size(20, 17);
            l_regRAM_NumberOfSelectedNibblesShow.Name = "l_regRAM_NumberOfSelectedNibblesShow";
            l_regRAM_NumberOfSelectedNibblesShow.Text = "0";
            // 
            // rtbRam
            // 
            rtbRam.Location = new Point(6, 35);
            rtbRam.Size = new Size(340, 110);
            rtbRam.Name = "rtbRam";
            // 
            // b_ram_readRAM
            // 
            b_ram_readRAM.Location = new Point(6, 151);
            b_ram_readRAM.Size = new Size(75, 23);
            b_ram_readRAM.Name = "b_ram_readRAM";
            b_ram_readRAM.Text = "Read RAM";
            b_ram_readRAM.Click += new EventHandler(b_ram_readRAM_Click);
            // 
            // b_ram_writeRAM
            // 
            b_ram_writeRAM.Location = new Point(89, 151);
            b_ram_writeRAM.Size = new Size(77, 23);
            b_ram_writeRAM.Name = "b_ram_writeRAM";
            b_ram_writeRAM.Text = "Write RAM";
            b_ram_writeRAM.Click += new EventHandler(b_ram_writeRAM_Click);
            // 
            // tabInputsRegisterams
            // 
            tabInputsRegisterams.Controls.Add(gbAUX);
            tabInputsRegisterams.Controls.Add(nReadMultipleLength_draderex);
            tabInputsRegisterams.Controls.Add(tReadMultiple_draderex);
            tabInputsRegisterams.Controls.Add(bReadMultiple_draderex);
            tabInputsRegisterams.Controls.Add(cbBitWrite_Enable);
            tabInputsRegisterams.Controls.Add(bams_Reg_Write);
            tabInputsRegisterams.Controls.Add(labC4descr);
            tabInputsRegisterams.Controls.Add(labC3descr);
            tabInputsRegisterams.Controls.Add(labC2descr);
            tabInputsRegisterams.Controls.Add(l_nams_Register);
            tabInputsRegisterams.Controls.Add(nams_Register);
            tabInputsRegisterams.Controls.Add(cbams_BIT1);
            tabInputsRegisterams.Controls.Add(cbams_BIT7);
            tabInputsRegisterams.Controls.Add(cbams_BIT6);
            tabInputsRegisterams.Controls.Add(cbams_BIT5);
            tabInputsRegisterams.Controls.Add(cbams_BIT0);
            tabInputsRegisterams.Controls.Add(cbams_BIT4);
            tabInputsRegisterams.Controls.Add(cbams_BIT2);
            tabInputsRegisterams.Controls.Add(cbams_BIT3);
            tabInputsRegisterams.Name = "tabInputsRegisterams";
            tabInputsRegisterams.Text = "ams";
            tabInputsRegisterams.UseVisualStyleBackColor = true;
            // 
            // gbAUX
            // 
            gbAUX.Controls.Add(cbAuxPG2x);
            gbAUX.Controls.Add(cbAuxPSIEN);
            gbAUX.Controls.Add(cbAuxASIEN);
            gbAUX.Controls.Add(cbAuxLEDB);
            gbAUX.Controls.Add(cbAuxAGL);
            gbAUX.Controls.Add(cbAuxTemp);
            gbAUX.Controls.Add(cbAuxALS2X);
            gbAUX.Controls.Add(cbAuxGAIN2X);
            gbAUX.Location = new Point(110, 126);
            gbAUX.Name = "gbAUX";
            gbAUX.TabIndex = 295;
            gbAUX.TabStop = false;
            gbAUX.Text = "AUX (0x10)";
            gbAUX.Size = new Size(256, 61);
            // 
            // cbAuxPG2x
            // 
            cbAuxPG2x.AutoSize = true;
            cbAuxPG2x.Location = new Point(6, 15);
            cbAuxPG2x.Name = "cbAuxPG2x";
            cbAuxPG2x.Size = new Size(54, 17);
            cbAuxPG2x.TabIndex = 244;
            cbAuxPG2x.Text = "PG2X";
            cbAuxPG2x.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxPG2x.UseVisualStyleBackColor = true;
            // 
            // cbAuxPSIEN
            // 
            cbAuxPSIEN.AutoSize = true;
            cbAuxPSIEN.Location = new Point(60, 15);
            cbAuxPSIEN.Name = "cbAuxPSIEN";
            cbAuxPSIEN.Size = new Size(58, 17);
            cbAuxPSIEN.TabIndex = 243;
            cbAuxPSIEN.Text = "PSIEN";
            cbAuxPSIEN.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxPSIEN.UseVisualStyleBackColor = true;
            // 
            // cbAuxASIEN
            // 
            cbAuxASIEN.AutoSize = true;
            cbAuxASIEN.Location = new Point(118, 15);
            cbAuxASIEN.Name = "cbAuxASIEN";
            cbAuxASIEN.Size = new Size(58, 17);
            cbAuxASIEN.TabIndex = 242;
            cbAuxASIEN.Text = "ASIEN";
            cbAuxASIEN.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxASIEN.UseVisualStyleBackColor = true;
            // 
            // cbAuxLEDB
            // 
            cbAuxLEDB.AutoSize = true;
            cbAuxLEDB.Location = new Point(183, 15);
            cbAuxLEDB.Name = "cbAuxLEDB";
            cbAuxLEDB.Size = new Size(54, 17);
            cbAuxLEDB.TabIndex = 241;
            cbAuxLEDB.Text = "LEDB";
            cbAuxLEDB.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxLEDB.UseVisualStyleBackColor = true;
            // 
            // cbAuxAGL
            // 
            cbAuxAGL.AutoSize = true;
            cbAuxAGL.Location = new Point(7, 36);
            cbAuxAGL.Name = "cbAuxAGL";
            cbAuxAGL.Size = new Size(47, 17);
            cbAuxAGL.TabIndex = 240;
            cbAuxAGL.Text = "AGL";
            cbAuxAGL.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxAGL.UseVisualStyleBackColor = true;
            // 
            // cbAuxTemp
            // 
            cbAuxTemp.AutoSize = true;
            cbAuxTemp.Location = new Point(60, 35);
            cbAuxTemp.Name = "cbAuxTemp";
            cbAuxTemp.Size = new Size(56, 17);
            cbAuxTemp.TabIndex = 239;
            cbAuxTemp.Text = "TEMP";
            cbAuxTemp.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxTemp.UseVisualStyleBackColor = true;
            // 
            // cbAuxALS2X
            // 
            cbAuxALS2X.AutoSize = true;
            cbAuxALS2X.Location = new Point(118, 36);
            cbAuxALS2X.Name = "cbAuxALS2X";
            cbAuxALS2X.Size = new Size(59, 17);
            cbAuxALS2X.TabIndex = 238;
            cbAuxALS2X.Text = "ALS2X";
            cbAuxALS2X.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxALS2X.UseVisualStyleBackColor = true;
            // 
            // cbAuxGAIN2X
            // 
            cbAuxGAIN2X.AutoSize = true;
            cbAuxGAIN2X.Location = new Point(183, 35);
            cbAuxGAIN2X.Name = "cbAuxGAIN2X";
            cbAuxGAIN2X.Size = new Size(65, 17);
            cbAuxGAIN2X.TabIndex = 237;
            cbAuxGAIN2X.Text = "GAIN2X";
            cbAuxGAIN2X.TextAlign = ContentAlignment.MiddleCenter;
            cbAuxGAIN2X.UseVisualStyleBackColor = true;
            // 
            // nReadMultipleLength_draderex
            // 
            nReadMultipleLength_draderex.Hexadecimal = true;
            nReadMultipleLength_draderex.Location = new Point(6, 161);
            nReadMultipleLength_draderex.Name = "nReadMultipleLength_draderex";
            nReadMultipleLength_draderex.Size = new Size(46, 20);
            nReadMultipleLength_draderex.TabIndex = 319;
            // 
            // tReadMultiple_draderex
            // 
            tReadMultiple_draderex.AutoSize = true;
            tReadMultiple_draderex.Font = new Font("Courier New", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tReadMultiple_draderex.Location = new Point(59, 134);
            tReadMultiple_draderex.Margin = new Padding(4, 0, 4, 0);
            tReadMultiple_draderex.Name = "tReadMultiple_draderex";
            tReadMultiple_draderex.Size = new Size(11, 12);
            tReadMultiple_draderex.TabIndex = 318;
            tReadMultiple_draderex.Text = "0";
            // 
            // bReadMultiple_draderex
            // 
            bReadMultiple_draderex.Location = new Point(3, 133);
            bReadMultiple_draderex.Name = "bReadMultiple_draderex";
            bReadMultiple_draderex.Size = new Size(49, 26);
            bReadMultiple_draderex.TabIndex = 317;
            bReadMultiple_draderex.Text = "Read";
            bReadMultiple_draderex.UseVisualStyleBackColor = true;
            // 
            // cbBitWrite_Enable
            // 
            cbBitWrite_Enable.AutoSize = true;
            cbBitWrite_Enable.Location = new Point(150, 12);
            cbBitWrite_Enable.Name = "cbBitWrite_Enable";
            cbBitWrite_Enable.Size = new Size(99, 17);
            cbBitWrite_Enable.TabIndex = 316;
            cbBitWrite_Enable.Text = "BitWrite Enable";
            cbBitWrite_Enable.TextAlign = ContentAlignment.MiddleCenter;
            cbBitWrite_Enable.UseVisualStyleBackColor = true;
            // 
            // bams_Reg_Write
            // 
            bams_Reg_Write.Location = new Point(313, 7);
            bams_Reg_Write.Name = "bams_Reg_Write";
            bams_Reg_Write.Size = new Size(50, 25);
            bams_Reg_Write.TabIndex = 315;
            bams_Reg_Write.Text = "Write";
            bams_Reg_Write.UseVisualStyleBackColor = true;
            // 
            // labC4descr
            // 
            labC4descr.AutoSize = true;
            labC4descr.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labC4descr.Location = new Point(12, 109);
            labC4descr.Margin = new Padding(4, 0, 4, 0);
            labC4descr.Name = "labC4descr";
            labC4descr.Size = new Size(345, 13);
            labC4descr.TabIndex = 314;
            labC4descr.Text = "C4- THRESH1:0 BLOW LOAD";
            // 
            // labC3descr
            // 
            labC3descr.AutoSize = true;
            labC3descr.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labC3descr.Location = new Point(12, 87);
            labC3descr.Margin = new Padding(4, 0, 4, 0);
            labC3descr.Name = "labC3descr";
            labC3descr.Size = new Size(358, 13);
            labC3descr.TabIndex = 313;
            labC3descr.Text = "C3-PTAT INT2LED PDIODE1:0 AZOFF SRESET LEDON LEDOFF";
            // 
            // labC2descr
            // 
            labC2descr.AutoSize = true;
            labC2descr.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labC2descr.Location = new Point(13, 66);
            labC2descr.Margin = new Padding(4, 0, 4, 0);
            labC2descr.Name = "labC2descr";
            labC2descr.Size = new Size(350, 13);
            labC2descr.TabIndex = 312;
            labC2descr.Text = "C2-LTFF1:0 SCL2RC INT2RC BP/5 FAST SUP256 SUP16 ";
            // 
            // l_nams_Register
            // 
            l_nams_Register.AutoSize = true;
            l_nams_Register.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_nams_Register.Location = new Point(80, 14);
            l_nams_Register.Margin = new Padding(4, 0, 4, 0);
            l_nams_Register.Name = "l_nams_Register";
            l_nams_Register.Size = new Size(46, 13);
            l_nams_Register.TabIndex = 311;
            l_nams_Register.Text = "Register";
            // 
            // nams_Register
            // 
            nams_Register.Hexadecimal = true;
            nams_Register.Location = new Point(15, 12);
            nams_Register.Name = "nams_Register";
            nams_Register.Size = new Size(50, 20);
            nams_Register.TabIndex = 245;
            // 
            // cbams_BIT1
            // 
            cbams_BIT1.AutoSize = true;
            cbams_BIT1.Location = new Point(284, 39);
            cbams_BIT1.Name = "cbams_BIT1";
            cbams_BIT1.Size = new Size(39, 17);
            cbams_BIT1.TabIndex = 238;
            cbams_BIT1.Text = "B1";
            cbams_BIT1.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT1.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT7
            // 
            cbams_BIT7.AutoSize = true;
            cbams_BIT7.Location = new Point(15, 39);
            cbams_BIT7.Name = "cbams_BIT7";
            cbams_BIT7.Size = new Size(39, 17);
            cbams_BIT7.TabIndex = 244;
            cbams_BIT7.Text = "B7";
            cbams_BIT7.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT7.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT6
            // 
            cbams_BIT6.AutoSize = true;
            cbams_BIT6.Location = new Point(60, 39);
            cbams_BIT6.Name = "cbams_BIT6";
            cbams_BIT6.Size = new Size(39, 17);
            cbams_BIT6.TabIndex = 243;
            cbams_BIT6.Text = "B6";
            cbams_BIT6.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT6.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT5
            // 
            cbams_BIT5.AutoSize = true;
            cbams_BIT5.Location = new Point(105, 39);
            cbams_BIT5.Name = "cbams_BIT5";
            cbams_BIT5.Size = new Size(39, 17);
            cbams_BIT5.TabIndex = 242;
            cbams_BIT5.Text = "B5";
            cbams_BIT5.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT5.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT0
            // 
            cbams_BIT0.AutoSize = true;
            cbams_BIT0.Location = new Point(329, 39);
            cbams_BIT0.Name = "cbams_BIT0";
            cbams_BIT0.Size = new Size(39, 17);
            cbams_BIT0.TabIndex = 237;
            cbams_BIT0.Text = "B0";
            cbams_BIT0.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT0.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT4
            // 
            cbams_BIT4.AutoSize = true;
            cbams_BIT4.Location = new Point(150, 39);
            cbams_BIT4.Name = "cbams_BIT4";
            cbams_BIT4.Size = new Size(39, 17);
            cbams_BIT4.TabIndex = 241;
            cbams_BIT4.Text = "B4";
            cbams_BIT4.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT4.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT2
            // 
            cbams_BIT2.AutoSize = true;
            cbams_BIT2.Location = new Point(239, 39);
            cbams_BIT2.Name = "cbams_BIT2";
            cbams_BIT2.Size = new Size(39, 17);
            cbams_BIT2.TabIndex = 239;
            cbams_BIT2.Text = "B2";
            cbams_BIT2.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT2.UseVisualStyleBackColor = true;
            // 
            // cbams_BIT3
            // 
            cbams_BIT3.AutoSize = true;
            cbams_BIT3.Location = new Point(194, 39);
            cbams_BIT3.Name = "cbams_BIT3";
            cbams_BIT3.Size = new Size(39, 17);
            cbams_BIT3.TabIndex = 240;
            cbams_BIT3.Text = "B3";
            cbams_BIT3.TextAlign = ContentAlignment.MiddleCenter;
            cbams_BIT3.UseVisualStyleBackColor = true;
            // 
            // tabInputs
            // 
            tabInputs.Controls.Add(tabInputRegister);
            tabInputs.Controls.Add(tabInputFunctional);
            tabInputs.Controls.Add(tabInputDriver);
            tabInputs.Controls.Add(tabInputLuxEq);
            tabInputs.Controls.Add(tabInputsTest);
            tabInputs.Controls.Add(tabInputLongDist);
            tabInputs.Controls.Add(tabMobeamTest);
            tabInputs.Location = new Point(5, 57);
            tabInputs.Size = new Size(395, 244);
            tabInputs.Name = "tabInputs";
            tabInputs.SelectedIndex = 0;
            tabInputs.SelectedIndexChanged += new EventHandler(tabInputsChanged);
            // 
            // tabInputRegister
            // 
            tabInputRegister.Controls.Add(tabInputsRegister);
            tabInputRegister.Location = new Point(4, 22);
            tabInputRegister.Size = new Size(387, 218);
            tabInputRegister.Text = "Register";
            tabInputRegister.Name = "tabInputRegister";
            tabInputRegister.Padding = new Padding(3);
            tabInputRegister.UseVisualStyleBackColor = true;
            tabInputRegister.Padding = new Padding(3);
            tabInputRegister.UseVisualStyleBackColor = true;
            // 
            // tabInputFunctional
            // 
            tabInputFunctional.Controls.Add(gFunctProxSensor);
            tabInputFunctional.Controls.Add(fraWTIME);
            tabInputFunctional.Controls.Add(gFunctALSSensor);
            tabInputFunctional.Controls.Add(gbGang);
            tabInputFunctional.Location = new Point(4, 22);
            tabInputFunctional.Size = new Size(387, 218);
            tabInputFunctional.Text = "Functional";
            tabInputFunctional.Name = "tabInputFunctional";
            tabInputFunctional.Padding = new Padding(3);
            tabInputFunctional.UseVisualStyleBackColor = true;
            tabInputFunctional.Padding = new Padding(3);
            tabInputFunctional.UseVisualStyleBackColor = true;
            // 
            // gFunctProxSensor
            // 
            gFunctProxSensor.Controls.Add(lProxReleaseThresh);
            gFunctProxSensor.Controls.Add(lProxDetectThresh);
            gFunctProxSensor.Controls.Add(cbStdevSelect);
            gFunctProxSensor.Controls.Add(bFcnPowerDown);
            gFunctProxSensor.Controls.Add(bFcnPowerUp);
            gFunctProxSensor.Controls.Add(nFcnProxSet6Stdev);
            gFunctProxSensor.Controls.Add(lProxDetectThreshLabel);
            gFunctProxSensor.Controls.Add(l_ProxRelease);
            gFunctProxSensor.Controls.Add(cbTestProxSamples);
            gFunctProxSensor.Controls.Add(l_cbTestProxSamples);
            gFunctProxSensor.Controls.Add(sldrProxRelease);
            gFunctProxSensor.Controls.Add(nFcnProxDiode);
            gFunctProxSensor.Controls.Add(nFcnProxTime);
            gFunctProxSensor.Controls.Add(sldrProxDetect);
            gFunctProxSensor.Controls.Add(nFcnProxPower);
            gFunctProxSensor.Location = new Point(170, 8);
            gFunctProxSensor.Text = "Proximity Sensor";
            gFunctProxSensor.Name = "gFunctProxSensor";
            gFunctProxSensor.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            gFunctProxSensor.TabStop = false;
            gFunctProxSensor.Size = new Size(216, 203);
            // 
            // lProxReleaseThresh
            // 
            lProxReleaseThresh.Location = new Point(149, 78);
            lProxReleaseThresh.Size = new Size(25, 14);
            lProxReleaseThresh.Text = "400";
            lProxReleaseThresh.Name = "lProxReleaseThresh";
            lProxReleaseThresh.AutoSize = true;
            // 
            // lProxDetectThresh
            // 
            lProxDetectThresh.Location = new Point(149, 149);
            lProxDetectThresh.Size = new Size(25, 14);
            lProxDetectThresh.Text = "600";
            lProxDetectThresh.Name = "lProxDetectThresh";
            lProxDetectThresh.AutoSize = true;
            // 
            // cbStdevSelect
            // 
            cbStdevSelect.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6"});
            cbStdevSelect.Location = new Point(166, 122);
            cbStdevSelect.Size = new Size(37, 22);
            cbStdevSelect.Text = "6";
            cbStdevSelect.Name = "cbStdevSelect";
            cbStdevSelect.FormattingEnabled = true;
            // 
            // bFcnPowerDown
            // 
            bFcnPowerDown.Location = new Point(1, 15);
            bFcnPowerDown.Size = new Size(16, 22);
            bFcnPowerDown.Text = "↓";
            bFcnPowerDown.Name = "bFcnPowerDown";
            bFcnPowerDown.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            bFcnPowerDown.UseVisualStyleBackColor = true;
            bFcnPowerDown.Click += new EventHandler(bFcnPowerDown_Click);
            // 
            // bFcnPowerUp
            // 
            bFcnPowerUp.Location = new Point(17, 15);
            bFcnPowerUp.Size = new Size(16, 22);
            bFcnPowerUp.Text = "↑";
            bFcnPowerUp.Name = "bFcnPowerUp";
            bFcnPowerUp.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            bFcnPowerUp.UseVisualStyleBackColor = true;
            bFcnPowerUp.Click += new EventHandler(bFcnPowerUp_Click);
            // 
            // nFcnProxSet6Stdev
            // 
            nFcnProxSet6Stdev.Location = new Point(146, 100);
            nFcnProxSet6Stdev.Size = new Size(60, 21);
            nFcnProxSet6Stdev.Text = "set stdev";
            nFcnProxSet6Stdev.Name = "nFcnProxSet6Stdev";
            nFcnProxSet6Stdev.Click += new EventHandler(nFcnProxSet6Stdev_Click);
            // 
            // lProxDetectThreshLabel
            // 
            lProxDetectThreshLabel.Location = new Point(2, 124);
            lProxDetectThreshLabel.Size = new Size(140, 13);
            lProxDetectThreshLabel.Text = "Prox Detect Threshold";
            lProxDetectThreshLabel.Name = "lProxDetectThreshLabel";
            lProxDetectThreshLabel.AutoSize = true;
            // 
            // l_ProxRelease
            // 
            l_ProxRelease.Location = new Point(9, 64);
            l_ProxRelease.Size = new Size(135, 16);
            l_ProxRelease.Text = "Prox Release Threshold";
            l_ProxRelease.Name = "l_ProxRelease";
            // 
            // cbTestProxSamples
            // 
            cbTestProxSamples.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64", "128", "256", "512"});
            cbTestProxSamples.Location = new Point(160, 43);
            cbTestProxSamples.Size = new Size(47, 22);
            cbTestProxSamples.Text = "32";
            cbTestProxSamples.Name = "cbTestProxSamples";
            cbTestProxSamples.DropDownHeight = 130;
            cbTestProxSamples.FormattingEnabled = true;
            cbTestProxSamples.IntegralHeight = false;
            cbTestProxSamples.SelectedIndexChanged += new EventHandler(cbTestProxSamples_SelectedIndexChanged);
            // 
            // l_cbTestProxSamples
            // 
            l_cbTestProxSamples.Location = new Point(149, 10);
            l_cbTestProxSamples.Size = new Size(59, 28);
            l_cbTestProxSamples.Text = "Averaging Length";
            l_cbTestProxSamples.Name = "l_cbTestProxSamples";
            l_cbTestProxSamples.BackColor = Color.White;
            l_cbTestProxSamples.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_cbTestProxSamples.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // sldrProxRelease
            // 
            sldrProxRelease.Location = new Point(2, 81);
            sldrProxRelease.Size = new Size(147, 45);
            sldrProxRelease.Name = "sldrProxRelease";
            sldrProxRelease.Maximum = 1023;
            sldrProxRelease.Minimum = 1;
            sldrProxRelease.TickFrequency = 64;
            sldrProxRelease.Value = 400;
            sldrProxRelease.Scroll += new EventHandler(sldrProxRelease_Scroll);
            // 
            // nFcnProxDiode
            // 
            nFcnProxDiode.Items.AddRange(new object[] { "Neither", "CH0", "CH1", "Both"});
            nFcnProxDiode.Location = new Point(83, 40);
            nFcnProxDiode.Size = new Size(66, 22);
            nFcnProxDiode.Name = "nFcnProxDiode";
            nFcnProxDiode.DropDownHeight = 130;
            nFcnProxDiode.DropDownStyle = ComboBoxStyle.DropDownList;
            nFcnProxDiode.FormattingEnabled = true;
            nFcnProxDiode.IntegralHeight = false;
            nFcnProxDiode.Text = "CH1";
            nFcnProxDiode.SelectedIndexChanged += new EventHandler(ProxDiode_SelectedIndexChanged);
            // 
            // nFcnProxTime
            // 
            nFcnProxTime.Location = new Point(33, 42);
            nFcnProxTime.Size = new Size(46, 19);
            nFcnProxTime.Text = "2.4 ms";
            nFcnProxTime.Name = "nFcnProxTime";
            nFcnProxTime.BackColor = Color.Transparent;
            nFcnProxTime.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            nFcnProxTime.TextAlign = ContentAlignment.TopRight;
            // 
            // sldrProxDetect
            // 
            sldrProxDetect.Location = new Point(3, 134);
            sldrProxDetect.Size = new Size(147, 45);
            sldrProxDetect.Name = "sldrProxDetect";
            sldrProxDetect.Maximum = 1023;
            sldrProxDetect.Minimum = 1;
            sldrProxDetect.TickFrequency = 64;
            sldrProxDetect.Value = 600;
            sldrProxDetect.Scroll += new EventHandler(sldrProxDetect_Scroll);
            // 
            // nFcnProxPower
            // 
            nFcnProxPower.Items.AddRange(new object[] { "12 mA, 1 Pulse", "25 mA, 1 Pulse", "50 mA, 1 Pulse", "100 mA, 1 Pulse", "100 mA, 2 Pulses", "100 mA, 4 Pulses", "100 mA, 8 Pulses", "100 mA, 16 Pulses", "100 mA, 32 Pulses", "100 mA, 64 Pulses", "100 mA, 128 Pulses", "100 mA, 255 Pulses"});
            nFcnProxPower.Location = new Point(33, 16);
            nFcnProxPower.Size = new Size(116, 22);
            nFcnProxPower.Text = "100 mA, 8 Pulses";
            nFcnProxPower.Name = "nFcnProxPower";
            nFcnProxPower.DropDownHeight = 130;
            nFcnProxPower.FormattingEnabled = true;
            nFcnProxPower.IntegralHeight = false;
            nFcnProxPower.SelectedIndexChanged += new EventHandler(ProxPower_SelectedIndexChanged);
            // 
            // fraWTIME
            // 
            fraWTIME.Controls.Add(l_nFcnWaitTime);
            fraWTIME.Controls.Add(nFcnWaitTime);
            fraWTIME.Controls.Add(nFcnWTime);
            fraWTIME.Location = new Point(14, 112);
            fraWTIME.Text = "Wait Time";
            fraWTIME.Name = "fraWTIME";
            fraWTIME.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            fraWTIME.TabStop = false;
            fraWTIME.Size = new Size(151, 64);
            // 
            // l_nFcnWaitTime
            // 
            l_nFcnWaitTime.Location = new Point(5, 22);
            l_nFcnWaitTime.Size = new Size(55, 19);
            l_nFcnWaitTime.Text = "Time (ms)";
            l_nFcnWaitTime.Name = "l_nFcnWaitTime";
            l_nFcnWaitTime.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            l_nFcnWaitTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nFcnWaitTime
            // 
            nFcnWaitTime.Items.AddRange(new object[] { "2.72", "5.5", "11", "25", "50", "100", "200", "400", "700"});
            nFcnWaitTime.Location = new Point(66, 15);
            nFcnWaitTime.Size = new Size(74, 22);
            nFcnWaitTime.Name = "nFcnWaitTime";
            nFcnWaitTime.DropDownHeight = 130;
            nFcnWaitTime.FormattingEnabled = true;
            nFcnWaitTime.IntegralHeight = false;
            nFcnWaitTime.Text = "2.72";
            nFcnWaitTime.SelectedIndexChanged += new EventHandler(WaitTime_SelectedIndexChanged);
            // 
            // nFcnWTime
            // 
            nFcnWTime.Location = new Point(75, 40);
            nFcnWTime.Size = new Size(65, 16);
            nFcnWTime.Text = "2.4 ms";
            nFcnWTime.Name = "nFcnWTime";
            nFcnWTime.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
            nFcnWTime.TextAlign = ContentAlignment.TopRight;
            // 
            // gFunctALSSensor
            // 
            gFunctALSSensor.Controls.Add(cbAutoGain);
            gFunctALSSensor.Controls.Add(nFcnALSTime);
            gFunctALSSensor.Controls.Add(l_nFcnALSGain);
            gFunctALSSensor.Controls.Add(nFcnALSGain);
            gFunctALSSensor.Controls.Add(l_nFcnALSTime);
            gFunctALSSensor.Controls.Add(nFcnATime);
            gFunctALSSensor.Location = new Point(14, 9);
            gFunctALSSensor.Text = "ALS Sensor";
            gFunctALSSensor.Name = "gFunctALSSensor";
            gFunctALSSensor.TabStop = false;
            gFunctALSSensor.Size = new Size(154, 102);
            // 
            // cbAutoGain
            // 
            cbAutoGain.Location = new Point(4, 76);
            cbAutoGain.Size = new Size(75, 17);
            cbAutoGain.Text = "Auto Gain";
            cbAutoGain.Name = "cbAutoGain";
            cbAutoGain.AutoSize = true;
            cbAutoGain.Tag = "";
            cbAutoGain.UseVisualStyleBackColor = true;
            // 
            // nFcnALSTime
            // 
            nFcnALSTime.Items.AddRange(new object[] { "2.72", "5.5", "11", "25", "50", "100", "200", "400", "692" });
            nFcnALSTime.Location = new Point(69, 40);
            nFcnALSTime.Size = new Size(74, 21);
            nFcnALSTime.Text = "200";
            nFcnALSTime.Name = "nFcnALSTime";
            nFcnALSTime.DropDownHeight = 135;
            nFcnALSTime.FormattingEnabled = true;
            nFcnALSTime.IntegralHeight = false;
            nFcnALSTime.SelectedIndexChanged += new EventHandler(ALSTime_SelectedIndexChanged);
            // 
            // l_nFcnALSGain
            // 
            l_nFcnALSGain.Location = new Point(6, 15);
            l_nFcnALSGain.Size = new Size(54, 22);
            l_nFcnALSGain.Text = "Gain";
            l_nFcnALSGain.Name = "l_nFcnALSGain";
            l_nFcnALSGain.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            l_nFcnALSGain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nFcnALSGain
            // 
            nFcnALSGain.Items.AddRange(new object[] { "1", "8", "16", "120" });
            nFcnALSGain.Location = new Point(69, 15);
            nFcnALSGain.Size = new Size(74, 21);
            nFcnALSGain.Text = "1";
            nFcnALSGain.Name = "nFcnALSGain";
            nFcnALSGain.DropDownHeight = 130;
            nFcnALSGain.FormattingEnabled = true;
            nFcnALSGain.IntegralHeight = false;
            nFcnALSGain.SelectedIndexChanged += new EventHandler(ALSGain_SelectedIndexChanged);
            // 
            // l_nFcnALSTime
            // 
            l_nFcnALSTime.Location = new Point(7, 41);
            l_nFcnALSTime.Size = new Size(56, 19);
            l_nFcnALSTime.Text = "Time (ms)";
            l_nFcnALSTime.Name = "l_nFcnALSTime";
            l_nFcnALSTime.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            l_nFcnALSTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nFcnATime
            // 
            nFcnATime.Location = new Point(80, 77);
            nFcnATime.Size = new Size(66, 17);
            nFcnATime.Text = "2.72 ms";
            nFcnATime.Name = "nFcnATime";
            nFcnATime.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            nFcnATime.TextAlign = ContentAlignment.TopRight;
            // 
            // gbGang
            // 
            gbGang.Controls.Add(cbEmbeddedPoll);
            gbGang.Controls.Add(cbGangEnable);
            gbGang.Controls.Add(bGesture_ReadMux);
            gbGang.Controls.Add(tMux_Data);
            gbGang.Controls.Add(cbGangSelect);
            gbGang.Location = new Point(14, 176);
            gbGang.Text = "Gang";
            gbGang.Name = "gbGang";
            gbGang.Size = new Size(156, 43);
            // 
            // cbEmbeddedPoll
            // 
            cbEmbeddedPoll.Location = new Point(80, 16);
            cbEmbeddedPoll.Size = new Size(44, 17);
            cbEmbeddedPoll.Text = "Poll";
            cbEmbeddedPoll.Name = "cbEmbeddedPoll";
            cbEmbeddedPoll.AutoSize = true;
            cbEmbeddedPoll.CheckedChanged += new EventHandler(cbEmbeddedPoll_CheckedChanged);
            // 
            // cbGangEnable
            // 
            cbGangEnable.Location = new Point(42, 16);
            cbGangEnable.Size = new Size(40, 17);
            cbGangEnable.Text = "En";
            cbGangEnable.Name = "cbGangEnable";
            cbGangEnable.AutoSize = true;
            cbGangEnable.CheckedChanged += new EventHandler(cbGangEnable_CheckedChanged);
            // 
            // bGesture_ReadMux
            // 
            bGesture_ReadMux.Location = new Point(122, 12);
            bGesture_ReadMux.Size = new Size(26, 23);
            bGesture_ReadMux.Text = "R";
            bGesture_ReadMux.Name = "bGesture_ReadMux";
            bGesture_ReadMux.Click += new EventHandler(bGesture_ReadMux_Click);
            // 
            // tMux_Data
            // 
            tMux_Data.Location = new Point(42, 0);
            tMux_Data.Size = new Size(40, 13);
            tMux_Data.Text = "";
            tMux_Data.Name = "tMux_Data";
            tMux_Data.AutoSize = true;
            // 
            // cbGangSelect
            // 
            cbGangSelect.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7"});
            cbGangSelect.Location = new Point(3, 14);
            cbGangSelect.Size = new Size(36, 21);
            cbGangSelect.Name = "cbGangSelect";
            cbGangSelect.SelectedIndexChanged += new EventHandler(cbGangSelect_SelectedIndexChanged);
            // 
            // tabInputDriver
            // 
            tabInputDriver.Controls.Add(bOffsetCal);
            tabInputDriver.Controls.Add(bOffsetRegCal);
            tabInputDriver.Controls.Add(cbDriver_Extend_Lux);
            tabInputDriver.Controls.Add(tDriver_Gain);
            tabInputDriver.Controls.Add(cbDriver_Autogain);
            tabInputDriver.Controls.Add(tDriver_Lux_Extended);
            tabInputDriver.Controls.Add(tProx_Saturate);
            tabInputDriver.Controls.Add(tProx_Saturate_Count);
            tabInputDriver.Controls.Add(l_tProx_Saturate_Count);
            tabInputDriver.Controls.Add(bCellDemoInit);
            tabInputDriver.Controls.Add(tProx_Detect_Release);
            tabInputDriver.Controls.Add(tLux_Increase_Decrease);
            tabInputDriver.Controls.Add(tProx_Int_Count);
            tabInputDriver.Controls.Add(l_tProx_Int_Count);
            tabInputDriver.Controls.Add(tALS_Int_Count);
            tabInputDriver.Controls.Add(l_tALS_Int_Count);
            tabInputDriver.Location = new Point(4, 22);
            tabInputDriver.Size = new Size(387, 218);
            tabInputDriver.Text = "Driver";
            tabInputDriver.Name = "tabInputDriver";
            tabInputDriver.Padding = new Padding(3);
            tabInputDriver.UseVisualStyleBackColor = true;
            // 
            // bOffsetCal
            // 
            bOffsetCal.Location = new Point(8, 146);
            bOffsetCal.Size = new Size(90, 25);
            bOffsetCal.Text = "Offset Cal";
            bOffsetCal.Name = "bOffsetCal";
            // 
            // bOffsetRegCal
            // 
            bOffsetRegCal.Location = new Point(104, 146);
            bOffsetRegCal.Size = new Size(100, 25);
            bOffsetRegCal.Text = "Offset Reg Cal";
            bOffsetRegCal.Name = "bOffsetRegCal";
            // 
            // cbDriver_Extend_Lux
            // 
            cbDriver_Extend_Lux.Location = new Point(8, 114);
            cbDriver_Extend_Lux.Size = new Size(95, 17);
            cbDriver_Extend_Lux.Text = "Extend Lux";
            cbDriver_Extend_Lux.Name = "cbDriver_Extend_Lux";
            cbDriver_Extend_Lux.AutoSize = true;
            cbDriver_Extend_Lux.CheckedChanged += new EventHandler(cbDriver_Extend_Lux_CheckedChanged);
            // 
            // tDriver_Gain
            // 
            tDriver_Gain.Location = new Point(110, 90);
            tDriver_Gain.Size = new Size(100, 17);
            tDriver_Gain.Text = ".";
            tDriver_Gain.Name = "tDriver_Gain";
            // 
            // cbDriver_Autogain
            // 
            cbDriver_Autogain.Location = new Point(8, 90);
            cbDriver_Autogain.Size = new Size(95, 17);
            cbDriver_Autogain.Text = "Auto Gain";
            cbDriver_Autogain.Name = "cbDriver_Autogain";
            cbDriver_Autogain.AutoSize = true;
            cbDriver_Autogain.CheckedChanged += new EventHandler(cbDriver_Autogain_CheckedChanged);
            // 
            // tDriver_Lux_Extended
            // 
            tDriver_Lux_Extended.Location = new Point(110, 114);
            tDriver_Lux_Extended.Size = new Size(100, 17);
            tDriver_Lux_Extended.Text = ".";
            tDriver_Lux_Extended.Name = "tDriver_Lux_Extended";
            // 
            // tProx_Saturate
            // 
            tProx_Saturate.Location = new Point(170, 60);
            tProx_Saturate.Size = new Size(120, 17);
            tProx_Saturate.Text = ".";
            tProx_Saturate.Name = "tProx_Saturate";
            // 
            // tProx_Saturate_Count
            // 
            tProx_Saturate_Count.Location = new Point(110, 60);
            tProx_Saturate_Count.Size = new Size(50, 17);
            tProx_Saturate_Count.Text = "0";
            tProx_Saturate_Count.Name = "tProx_Saturate_Count";
            // 
            // l_tProx_Saturate_Count
            // 
            l_tProx_Saturate_Count.Location = new Point(8, 60);
            l_tProx_Saturate_Count.Size = new Size(95, 17);
            l_tProx_Saturate_Count.Text = "Prox Sat Count";
            l_tProx_Saturate_Count.Name = "l_tProx_Saturate_Count";
            // 
            // bCellDemoInit
            // 
            bCellDemoInit.Location = new Point(210, 146);
            bCellDemoInit.Size = new Size(100, 25);
            bCellDemoInit.Text = "Cell Demo Init";
            bCellDemoInit.Name = "bCellDemoInit";
            bCellDemoInit.Click += new EventHandler(bCellDemoInit_Click);
            // 
            // tProx_Detect_Release
            // 
            tProx_Detect_Release.Location = new Point(170, 36);
            tProx_Detect_Release.Size = new Size(120, 17);
            tProx_Detect_Release.Text = ".";
            tProx_Detect_Release.Name = "tProx_Detect_Release";
            // 
            // tLux_Increase_Decrease
            // 
            tLux_Increase_Decrease.Location = new Point(170, 12);
            tLux_Increase_Decrease.Size = new Size(120, 17);
            tLux_Increase_Decrease.Text = ".";
            tLux_Increase_Decrease.Name = "tLux_Increase_Decrease";
            // 
            // tProx_Int_Count
            // 
            tProx_Int_Count.Location = new Point(110, 36);
            tProx_Int_Count.Size = new Size(50, 17);
            tProx_Int_Count.Text = "0";
            tProx_Int_Count.Name = "tProx_Int_Count";
            // 
            // l_tProx_Int_Count
            // 
            l_tProx_Int_Count.Location = new Point(8, 36);
            l_tProx_Int_Count.Size = new Size(95, 17);
            l_tProx_Int_Count.Text = "Prox Int Count";
            l_tProx_Int_Count.Name = "l_tProx_Int_Count";
            // 
            // tALS_Int_Count
            // 
            tALS_Int_Count.Location = new Point(110, 12);
            tALS_Int_Count.Size = new Size(50, 17);
            tALS_Int_Count.Text = "0";
            tALS_Int_Count.Name = "tALS_Int_Count";
            // 
            // l_tALS_Int_Count
            // 
            l_tALS_Int_Count.Location = new Point(8, 12);
            l_tALS_Int_Count.Size = new Size(95, 17);
            l_tALS_Int_Count.Text = "ALS Int Count";
            l_tALS_Int_Count.Name = "l_tALS_Int_Count";
            // 
            // tabInputLuxEq
            // 
            tabInputLuxEq.Controls.Add(cbIRR);
            tabInputLuxEq.Controls.Add(nCalcMsg);
            tabInputLuxEq.Controls.Add(labD_Lux);
            tabInputLuxEq.Controls.Add(labelILM);
            tabInputLuxEq.Controls.Add(labelFLM);
            tabInputLuxEq.Controls.Add(nLuxEq_AGAINx);
            tabInputLuxEq.Controls.Add(nLuxEq_ATIMEms);
            tabInputLuxEq.Controls.Add(bLuxEq_Reset);
            tabInputLuxEq.Controls.Add(bLuxEq_Set);
            tabInputLuxEq.Controls.Add(bLuxEq_Calculate);
            tabInputLuxEq.Controls.Add(tLuxEq_CoefD);
            tabInputLuxEq.Controls.Add(tLuxEq_CoefC);
            tabInputLuxEq.Controls.Add(tLuxEq_CoefB);
            tabInputLuxEq.Controls.Add(tLuxEq_DGF);
            tabInputLuxEq.Controls.Add(l_tLuxEq_CoefC);
            tabInputLuxEq.Controls.Add(l_tLuxEq_CoefD);
            tabInputLuxEq.Controls.Add(l_tLuxEq_CoefB);
            tabInputLuxEq.Controls.Add(l_tLuxEq_DGF);
            tabInputLuxEq.Controls.Add(l_nLuxEq_ATIMEms);
            tabInputLuxEq.Controls.Add(l_nLuxEq_AGAINx);
            tabInputLuxEq.Controls.Add(labelRatio);
            tabInputLuxEq.Controls.Add(nLED_Ratio);
            tabInputLuxEq.Controls.Add(nLEI_Ratio);
            tabInputLuxEq.Controls.Add(nLEF_Ratio);
            tabInputLuxEq.Controls.Add(bDimmedEnable);
            tabInputLuxEq.Controls.Add(bLuxEq_DimmedLux);
            tabInputLuxEq.Controls.Add(bLuxEq_IncandLux);
            tabInputLuxEq.Controls.Add(bLuxEq_FluorLux);
            tabInputLuxEq.Controls.Add(bLuxEq_DimmedSet);
            tabInputLuxEq.Controls.Add(bLuxEq_IncandSet);
            tabInputLuxEq.Controls.Add(bLuxEq_FluorSet);
            tabInputLuxEq.Controls.Add(tD_C1DATA);
            tabInputLuxEq.Controls.Add(tI_C1DATA);
            tabInputLuxEq.Controls.Add(labelC1DATA);
            tabInputLuxEq.Controls.Add(labelC0DATA);
            tabInputLuxEq.Controls.Add(nDimmedTitle);
            tabInputLuxEq.Controls.Add(Lux);
            tabInputLuxEq.Controls.Add(tF_Lux);
            tabInputLuxEq.Controls.Add(tF_C1DATA);
            tabInputLuxEq.Controls.Add(tD_C0DATA);
            tabInputLuxEq.Controls.Add(tI_C0DATA);
            tabInputLuxEq.Controls.Add(tF_C0DATA);
            tabInputLuxEq.Controls.Add(tD_Lux);
            tabInputLuxEq.Controls.Add(labelIORB);
            tabInputLuxEq.Controls.Add(labelFOrLED);
            tabInputLuxEq.Controls.Add(tI_Lux);
            tabInputLuxEq.Location = new Point(4, 22);
            tabInputLuxEq.Size = new Size(387, 218);
            tabInputLuxEq.Text = "LuxEq";
            tabInputLuxEq.Name = "tabInputLuxEq";
            tabInputLuxEq.Padding = new Padding(3);
            tabInputLuxEq.UseVisualStyleBackColor = true;
            // 
            // cbIRR
            // 
            cbIRR.Location = new Point(235, 127);
            cbIRR.Size = new Size(60, 17);
            cbIRR.Text = "IRR";
            cbIRR.Name = "cbIRR";
            cbIRR.AutoSize = true;
            // 
            // nCalcMsg
            // 
            nCalcMsg.Location = new Point(3, 186);
            nCalcMsg.Size = new Size(370, 17);
            nCalcMsg.Text = ".";
            nCalcMsg.Name = "nCalcMsg";
            // 
            // labD_Lux
            // 
            labD_Lux.Location = new Point(169, 71);
            labD_Lux.Size = new Size(20, 15);
            labD_Lux.Text = "lx";
            labD_Lux.Name = "labD_Lux";
            // 
            // labelILM
            // 
            labelILM.Location = new Point(169, 47);
            labelILM.Size = new Size(20, 15);
            labelILM.Text = "lx";
            labelILM.Name = "labelILM";
            // 
            // labelFLM
            // 
            labelFLM.Location = new Point(169, 23);
            labelFLM.Size = new Size(20, 15);
            labelFLM.Text = "lx";
            labelFLM.Name = "labelFLM";
            // 
            // nLuxEq_AGAINx
            // 
            nLuxEq_AGAINx.Location = new Point(178, 125);
            nLuxEq_AGAINx.Size = new Size(45, 20);
            nLuxEq_AGAINx.Name = "nLuxEq_AGAINx";
            // 
            // nLuxEq_ATIMEms
            // 
            nLuxEq_ATIMEms.Location = new Point(65, 125);
            nLuxEq_ATIMEms.Size = new Size(45, 20);
            nLuxEq_ATIMEms.Name = "nLuxEq_ATIMEms";
            // 
            // bLuxEq_Reset
            // 
            bLuxEq_Reset.Location = new Point(161, 154);
            bLuxEq_Reset.Size = new Size(75, 25);
            bLuxEq_Reset.Text = "Reset";
            bLuxEq_Reset.Name = "bLuxEq_Reset";
            bLuxEq_Reset.Click += new EventHandler(bLuxEq_Reset_Click);
            // 
            // bLuxEq_Set
            // 
            bLuxEq_Set.Location = new Point(82, 154);
            bLuxEq_Set.Size = new Size(75, 25);
            bLuxEq_Set.Text = "Set";
            bLuxEq_Set.Name = "bLuxEq_Set";
            bLuxEq_Set.Click += new EventHandler(bLuxEq_Set_Click);
            // 
            // bLuxEq_Calculate
            // 
            bLuxEq_Calculate.Location = new Point(3, 154);
            bLuxEq_Calculate.Size = new Size(75, 25);
            bLuxEq_Calculate.Text = "Calculate";
            bLuxEq_Calculate.Name = "bLuxEq_Calculate";
            bLuxEq_Calculate.Click += new EventHandler(bLuxEq_Calculate_Click);
            // 
            // tLuxEq_CoefD
            // 
            tLuxEq_CoefD.Location = new Point(268, 97);
            tLuxEq_CoefD.Size = new Size(55, 20);
            tLuxEq_CoefD.Name = "tLuxEq_CoefD";
            // 
            // tLuxEq_CoefC
            // 
            tLuxEq_CoefC.Location = new Point(190, 97);
            tLuxEq_CoefC.Size = new Size(55, 20);
            tLuxEq_CoefC.Name = "tLuxEq_CoefC";
            // 
            // tLuxEq_CoefB
            // 
            tLuxEq_CoefB.Location = new Point(112, 97);
            tLuxEq_CoefB.Size = new Size(55, 20);
            tLuxEq_CoefB.Name = "tLuxEq_CoefB";
            // 
            // tLuxEq_DGF
            // 
            tLuxEq_DGF.Location = new Point(35, 97);
            tLuxEq_DGF.Size = new Size(55, 20);
            tLuxEq_DGF.Name = "tLuxEq_DGF";
            // 
            // l_tLuxEq_CoefC
            // 
            l_tLuxEq_CoefC.Location = new Point(172, 100);
            l_tLuxEq_CoefC.Size = new Size(15, 15);
            l_tLuxEq_CoefC.Text = "C";
            l_tLuxEq_CoefC.Name = "l_tLuxEq_CoefC";
            // 
            // l_tLuxEq_CoefD
            // 
            l_tLuxEq_CoefD.Location = new Point(250, 100);
            l_tLuxEq_CoefD.Size = new Size(15, 15);
            l_tLuxEq_CoefD.Text = "D";
            l_tLuxEq_CoefD.Name = "l_tLuxEq_CoefD";
            // 
            // l_tLuxEq_CoefB
            // 
            l_tLuxEq_CoefB.Location = new Point(95, 100);
            l_tLuxEq_CoefB.Size = new Size(15, 15);
            l_tLuxEq_CoefB.Text = "B";
            l_tLuxEq_CoefB.Name = "l_tLuxEq_CoefB";
            // 
            // l_tLuxEq_DGF
            // 
            l_tLuxEq_DGF.Location = new Point(3, 100);
            l_tLuxEq_DGF.Size = new Size(30, 15);
            l_tLuxEq_DGF.Text = "DGF";
            l_tLuxEq_DGF.Name = "l_tLuxEq_DGF";
            // 
            // l_nLuxEq_ATIMEms
            // 
            l_nLuxEq_ATIMEms.Location = new Point(3, 128);
            l_nLuxEq_ATIMEms.Size = new Size(60, 15);
            l_nLuxEq_ATIMEms.Text = "ATIME ms";
            l_nLuxEq_ATIMEms.Name = "l_nLuxEq_ATIMEms";
            // 
            // l_nLuxEq_AGAINx
            // 
            l_nLuxEq_AGAINx.Location = new Point(120, 128);
            l_nLuxEq_AGAINx.Size = new Size(55, 15);
            l_nLuxEq_AGAINx.Text = "AGAIN x";
            l_nLuxEq_AGAINx.Name = "l_nLuxEq_AGAINx";
            // 
            // labelRatio
            // 
            labelRatio.Location = new Point(334, 4);
            labelRatio.Size = new Size(45, 15);
            labelRatio.Text = "Ratio";
            labelRatio.Name = "labelRatio";
            labelRatio.AutoSize = true;
            labelRatio.Margin = new Padding(4, 0, 4, 0);
        }

        private void InitializeComponentPart4()
        {
            // 
            // nLED_Ratio
            // 
            nLED_Ratio.Location = new Point(334, 71);
            nLED_Ratio.Size = new Size(45, 15);
            nLED_Ratio.Text = ".";
            nLED_Ratio.Name = "nLED_Ratio";
            // 
            // nLEI_Ratio
            // 
            nLEI_Ratio.Location = new Point(334, 47);
            nLEI_Ratio.Size = new Size(45, 15);
            nLEI_Ratio.Text = ".";
            nLEI_Ratio.Name = "nLEI_Ratio";
            // 
            // nLEF_Ratio
            // 
            nLEF_Ratio.Location = new Point(334, 23);
            nLEF_Ratio.Size = new Size(45, 15);
            nLEF_Ratio.Text = ".";
            nLEF_Ratio.Name = "nLEF_Ratio";
            // 
            // bDimmedEnable
            // 
            bDimmedEnable.Location = new Point(240, 154);
            bDimmedEnable.Size = new Size(75, 25);
            bDimmedEnable.Text = "Dimmed";
            bDimmedEnable.Name = "bDimmedEnable";
            bDimmedEnable.Click += new EventHandler(bDimmedEnable_Click);
            // 
            // bLuxEq_DimmedLux
            // 
            bLuxEq_DimmedLux.Location = new Point(75, 68);
            bLuxEq_DimmedLux.Size = new Size(35, 21);
            bLuxEq_DimmedLux.Text = "Lux";
            bLuxEq_DimmedLux.Name = "bLuxEq_DimmedLux";
            bLuxEq_DimmedLux.Click += new EventHandler(bLuxEq_DimmedLux_Click);
            // 
            // bLuxEq_IncandLux
            // 
            bLuxEq_IncandLux.Location = new Point(75, 44);
            bLuxEq_IncandLux.Size = new Size(35, 21);
            bLuxEq_IncandLux.Text = "Lux";
            bLuxEq_IncandLux.Name = "bLuxEq_IncandLux";
            bLuxEq_IncandLux.Click += new EventHandler(bLuxEq_IncandLux_Click);
            // 
            // bLuxEq_FluorLux
            // 
            bLuxEq_FluorLux.Location = new Point(75, 20);
            bLuxEq_FluorLux.Size = new Size(35, 21);
            bLuxEq_FluorLux.Text = "Lux";
            bLuxEq_FluorLux.Name = "bLuxEq_FluorLux";
            bLuxEq_FluorLux.Click += new EventHandler(bLuxEq_FluorLux_Click);
            // 
            // bLuxEq_DimmedSet
            // 
            bLuxEq_DimmedSet.Location = new Point(190, 68);
            bLuxEq_DimmedSet.Size = new Size(35, 21);
            bLuxEq_DimmedSet.Text = "Set";
            bLuxEq_DimmedSet.Name = "bLuxEq_DimmedSet";
            bLuxEq_DimmedSet.Click += new EventHandler(bLuxEq_DimmedSet_Click);
            // 
            // bLuxEq_IncandSet
            // 
            bLuxEq_IncandSet.Location = new Point(190, 44);
            bLuxEq_IncandSet.Size = new Size(35, 21);
            bLuxEq_IncandSet.Text = "Set";
            bLuxEq_IncandSet.Name = "bLuxEq_IncandSet";
            bLuxEq_IncandSet.Click += new EventHandler(bLuxEq_IncandSet_Click);
            // 
            // bLuxEq_FluorSet
            // 
            bLuxEq_FluorSet.Location = new Point(190, 20);
            bLuxEq_FluorSet.Size = new Size(35, 21);
            bLuxEq_FluorSet.Text = "Set";
            bLuxEq_FluorSet.Name = "bLuxEq_FluorSet";
            bLuxEq_FluorSet.Click += new EventHandler(bLuxEq_FluorSet_Click);
            // 
            // tD_C1DATA
            // 
            tD_C1DATA.Location = new Point(281, 68);
            tD_C1DATA.Size = new Size(50, 20);
            tD_C1DATA.Name = "tD_C1DATA";
            // 
            // tI_C1DATA
            // 
            tI_C1DATA.Location = new Point(281, 44);
            tI_C1DATA.Size = new Size(50, 20);
            tI_C1DATA.Name = "tI_C1DATA";
            // 
            // labelC1DATA
            // 
            labelC1DATA.Location = new Point(281, 4);
            labelC1DATA.Size = new Size(50, 15);
            labelC1DATA.Text = "C1DATA";
            labelC1DATA.Name = "labelC1DATA";
            // 
            // labelC0DATA
            // 
            labelC0DATA.Location = new Point(228, 4);
            labelC0DATA.Size = new Size(50, 15);
            labelC0DATA.Text = "C0DATA";
            labelC0DATA.Name = "labelC0DATA";
            // 
            // nDimmedTitle
            // 
            nDimmedTitle.Location = new Point(3, 71);
            nDimmedTitle.Size = new Size(70, 17);
            nDimmedTitle.Text = "Dimmed";
            nDimmedTitle.Name = "nDimmedTitle";
            // 
            // Lux
            // 
            Lux.Location = new Point(112, 4);
            Lux.Size = new Size(55, 15);
            Lux.Text = "Lux";
            Lux.Name = "Lux";
            // 
            // tF_Lux
            // 
            tF_Lux.Location = new Point(112, 20);
            tF_Lux.Size = new Size(55, 20);
            tF_Lux.Name = "tF_Lux";
            // 
            // tF_C1DATA
            // 
            tF_C1DATA.Location = new Point(281, 20);
            tF_C1DATA.Size = new Size(50, 20);
            tF_C1DATA.Name = "tF_C1DATA";
            // 
            // tD_C0DATA
            // 
            tD_C0DATA.Location = new Point(228, 68);
            tD_C0DATA.Size = new Size(50, 20);
            tD_C0DATA.Name = "tD_C0DATA";
            // 
            // tI_C0DATA
            // 
            tI_C0DATA.Location = new Point(228, 44);
            tI_C0DATA.Size = new Size(50, 20);
            tI_C0DATA.Name = "tI_C0DATA";
            // 
            // tF_C0DATA
            // 
            tF_C0DATA.Location = new Point(228, 20);
            tF_C0DATA.Size = new Size(50, 20);
            tF_C0DATA.Name = "tF_C0DATA";
            // 
            // tD_Lux
            // 
            tD_Lux.Location = new Point(112, 68);
            tD_Lux.Size = new Size(55, 20);
            tD_Lux.Name = "tD_Lux";
            // 
            // labelIORB
            // 
            labelIORB.Location = new Point(3, 47);
            labelIORB.Size = new Size(70, 17);
            labelIORB.Text = "Incandescent";
            labelIORB.Name = "labelIORB";
            // 
            // labelFOrLED
            // 
            labelFOrLED.Location = new Point(3, 23);
            labelFOrLED.Size = new Size(70, 17);
            labelFOrLED.Text = "Fluor / LED";
            labelFOrLED.Name = "labelFOrLED";
            // 
            // tI_Lux
            // 
            tI_Lux.Location = new Point(112, 44);
            tI_Lux.Size = new Size(55, 20);
            tI_Lux.Name = "tI_Lux";
            // 
            // tabInputsTest
            // 
            tabInputsTest.Controls.Add(tabInputTestTabControl);
            tabInputsTest.Location = new Point(4, 22);
            tabInputsTest.Size = new Size(387, 218);
            tabInputsTest.Text = "Tests";
            tabInputsTest.Name = "tabInputsTest";
            tabInputsTest.Padding = new Padding(3);
            tabInputsTest.UseVisualStyleBackColor = true;
            // 
            // tabInputTestTabControl
            // 
            tabInputTestTabControl.Controls.Add(tabInputsTest_ALSTest);
            tabInputTestTabControl.Controls.Add(tabInputsTest_ProxTest);
            tabInputTestTabControl.Controls.Add(tabInputsTest_EEPROM);
            tabInputTestTabControl.Controls.Add(tabInputsTest_LinAct);
            tabInputTestTabControl.Controls.Add(tabInputsTest_Scanner);
            tabInputTestTabControl.Location = new Point(3, 3);
            tabInputTestTabControl.Size = new Size(382, 213);
            tabInputTestTabControl.Name = "tabInputTestTabControl";
            // 
            // tabInputsTest_ALSTest
            // 
            tabInputsTest_ALSTest.Controls.Add(bAllGainLux);
            tabInputsTest_ALSTest.Controls.Add(bAllStatesLux);
            tabInputsTest_ALSTest.Controls.Add(nTestATime);
            tabInputsTest_ALSTest.Controls.Add(nAllStatesLuxMeter);
            tabInputsTest_ALSTest.Controls.Add(bBlinkTest);
            tabInputsTest_ALSTest.Controls.Add(bAllStates);
            tabInputsTest_ALSTest.Controls.Add(cbLightSource);
            tabInputsTest_ALSTest.Controls.Add(nRunning);
            tabInputsTest_ALSTest.Controls.Add(bApertureTest);
            tabInputsTest_ALSTest.Controls.Add(bLightBoxTest);
            tabInputsTest_ALSTest.Controls.Add(l_cbLightSource);
            tabInputsTest_ALSTest.Controls.Add(bLogLuxMeter);
            tabInputsTest_ALSTest.Controls.Add(bPointLightTest);
            tabInputsTest_ALSTest.Controls.Add(bCenterPoint);
            tabInputsTest_ALSTest.Controls.Add(cbAttenuation);
            tabInputsTest_ALSTest.Controls.Add(nLuxMeter);
            tabInputsTest_ALSTest.Controls.Add(nTestAGain);
            tabInputsTest_ALSTest.Controls.Add(bAngularTest);
            tabInputsTest_ALSTest.Controls.Add(l_cbAttenuation);
            tabInputsTest_ALSTest.Location = new Point(4, 22);
            tabInputsTest_ALSTest.Size = new Size(374, 187);
            tabInputsTest_ALSTest.Text = "ALS";
            tabInputsTest_ALSTest.Name = "tabInputsTest_ALSTest";
            tabInputsTest_ALSTest.Padding = new Padding(3);
            tabInputsTest_ALSTest.UseVisualStyleBackColor = true;
            // 
            // bAllGainLux
            // 
            bAllGainLux.Location = new Point(140, 5);
            bAllGainLux.Size = new Size(110, 27);
            bAllGainLux.Text = "All Gain Lux";
            bAllGainLux.Name = "bAllGainLux";
            bAllGainLux.Click += new EventHandler(bAllGainLux_Click);
            // 
            // bAllStatesLux
            // 
            bAllStatesLux.Location = new Point(140, 35);
            bAllStatesLux.Size = new Size(110, 27);
            bAllStatesLux.Text = "All States Lux";
            bAllStatesLux.Name = "bAllStatesLux";
            bAllStatesLux.Click += new EventHandler(bAllStatesLux_Click);
            // 
            // nTestATime
            // 
            nTestATime.Location = new Point(5, 158);
            nTestATime.Size = new Size(60, 13);
            nTestATime.Text = "ATime";
            nTestATime.Name = "nTestATime";
            nTestATime.AutoSize = true;
            // 
            // nAllStatesLuxMeter
            // 
            nAllStatesLuxMeter.Location = new Point(140, 65);
            nAllStatesLuxMeter.Size = new Size(110, 27);
            nAllStatesLuxMeter.Text = "All States LuxMeter";
            nAllStatesLuxMeter.Name = "nAllStatesLuxMeter";
            nAllStatesLuxMeter.Click += new EventHandler(nAllStates_LuxMeter_Click);
            // 
            // bBlinkTest
            // 
            bBlinkTest.Location = new Point(258, 95);
            bBlinkTest.Size = new Size(110, 27);
            bBlinkTest.Text = "Blink Test";
            bBlinkTest.Name = "bBlinkTest";
            bBlinkTest.UseVisualStyleBackColor = false;
            bBlinkTest.Click += new EventHandler(bBlinkTest_Click);
            // 
            // bAllStates
            // 
            bAllStates.Location = new Point(140, 95);
            bAllStates.Size = new Size(110, 27);
            bAllStates.Text = "All States";
            bAllStates.Name = "bAllStates";
            bAllStates.Click += new EventHandler(bAllStates_Click);
            // 
            // cbLightSource
            // 
            cbLightSource.Items.AddRange(new object[] { "Halogen", "Tungsten", "Fluorescent", "LED_Cool_White", "LED_Warm_White"});
            cbLightSource.Location = new Point(5, 64);
            cbLightSource.Size = new Size(100, 21);
            cbLightSource.Name = "cbLightSource";
            cbLightSource.FormattingEnabled = true;
            // 
            // nRunning
            // 
            nRunning.Location = new Point(140, 128);
            nRunning.Size = new Size(110, 30);
            nRunning.Text = ".....";
            nRunning.Name = "nRunning";
            nRunning.BackColor = Color.Transparent;
            nRunning.Font = new Font("Microsoft Sans Serif" , 12.0f , FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            nRunning.ForeColor = Color.Red;
            nRunning.Margin = new Padding(4 , 0 , 4 , 0);
            nRunning.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bApertureTest
            // 
            bApertureTest.Location = new Point(258, 65);
            bApertureTest.Size = new Size(110, 27);
            bApertureTest.Text = "Aperture Test";
            bApertureTest.Name = "bApertureTest";
            bApertureTest.Click += new EventHandler(bApertureTest_Click);
            // 
            // bLightBoxTest
            // 
            bLightBoxTest.Location = new Point(258, 125);
            bLightBoxTest.Size = new Size(110, 27);
            bLightBoxTest.Text = "Light Box Test";
            bLightBoxTest.Name = "bLightBoxTest";
            bLightBoxTest.Click += new EventHandler(bLightBoxTest_Click);
            // 
            // l_cbLightSource
            // 
            l_cbLightSource.Location = new Point(5, 47);
            l_cbLightSource.Size = new Size(93, 17);
            l_cbLightSource.Text = "Light Source";
            l_cbLightSource.Name = "l_cbLightSource";
            l_cbLightSource.BackColor = Color.Transparent;
            l_cbLightSource.Font = new Font("Arial" , 8f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_cbLightSource.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bLogLuxMeter
            // 
            bLogLuxMeter.Location = new Point(5, 92);
            bLogLuxMeter.Size = new Size(120, 27);
            bLogLuxMeter.Text = "Start Lux Meter";
            bLogLuxMeter.Name = "bLogLuxMeter";
            bLogLuxMeter.Font = new Font("Arial" , 8f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bLogLuxMeter.UseVisualStyleBackColor = false;
            bLogLuxMeter.Click += new EventHandler(bLogLuxMeter_Click_1);
            // 
            // bPointLightTest
            // 
            bPointLightTest.Location = new Point(258, 5);
            bPointLightTest.Size = new Size(110, 27);
            bPointLightTest.Text = "Point Light Test";
            bPointLightTest.Name = "bPointLightTest";
            bPointLightTest.Font = new Font("Arial" , 8f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bPointLightTest.UseVisualStyleBackColor = false;
            bPointLightTest.Click += new EventHandler(bPointLightTest_Click_1);
            // 
            // bCenterPoint
            // 
            bCenterPoint.Location = new Point(258, 35);
            bCenterPoint.Size = new Size(110, 27);
            bCenterPoint.Text = "Center Point";
            bCenterPoint.Name = "bCenterPoint";
            bCenterPoint.Click += new EventHandler(bCenterPoint_Click);
            // 
            // cbAttenuation
            // 
            cbAttenuation.Items.AddRange(new object[] { "1", "10", "100", "1000", "10000", "Cold_Mirror_90_5", "Hot_Mirror_5_90", "Gray_20_90", "LtBlue_10_90", "DkBlue_5_90"});
            cbAttenuation.Location = new Point(5, 22);
            cbAttenuation.Size = new Size(100, 21);
            cbAttenuation.Name = "cbAttenuation";
            cbAttenuation.FormattingEnabled = true;
            // 
            // nLuxMeter
            // 
            nLuxMeter.Location = new Point(5, 124);
            nLuxMeter.Size = new Size(130, 24);
            nLuxMeter.Text = "00000 LUX";
            nLuxMeter.Name = "nLuxMeter";
            nLuxMeter.BackColor = Color.Transparent;
            nLuxMeter.Font = new Font("Microsoft Sans Serif" , 10.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            nLuxMeter.Margin = new Padding(4 , 0 , 4 , 0);
            nLuxMeter.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nTestAGain
            // 
            nTestAGain.Location = new Point(70, 158);
            nTestAGain.Size = new Size(60, 13);
            nTestAGain.Text = "AGain";
            nTestAGain.Name = "nTestAGain";
            nTestAGain.AutoSize = true;
            // 
            // bAngularTest
            // 
            bAngularTest.Location = new Point(258, 155);
            bAngularTest.Size = new Size(110, 27);
            bAngularTest.Text = "Angular Test";
            bAngularTest.Name = "bAngularTest";
            bAngularTest.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bAngularTest.UseVisualStyleBackColor = false;
            bAngularTest.Click += new EventHandler(bAngularTest_Click);
            // 
            // l_cbAttenuation
            // 
            l_cbAttenuation.Location = new Point(5, 5);
            l_cbAttenuation.Size = new Size(118, 17);
            l_cbAttenuation.Text = "Filter/Attenuator";
            l_cbAttenuation.Name = "l_cbAttenuation";
            l_cbAttenuation.BackColor = Color.Transparent;
            l_cbAttenuation.Font = new Font("Arial" , 8f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_cbAttenuation.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabInputsTest_ProxTest
            // 
            tabInputsTest_ProxTest.Controls.Add(bAllPulseTest);
            tabInputsTest_ProxTest.Controls.Add(nProxTestText);
            tabInputsTest_ProxTest.Controls.Add(bProxPowerTest);
            tabInputsTest_ProxTest.Controls.Add(bProxPulseTest);
            tabInputsTest_ProxTest.Controls.Add(bProxOffsetTest);
            tabInputsTest_ProxTest.Controls.Add(bDistTest);
            tabInputsTest_ProxTest.Controls.Add(gCaliper);
            tabInputsTest_ProxTest.Location = new Point(4, 22);
            tabInputsTest_ProxTest.Size = new Size(374, 187);
            tabInputsTest_ProxTest.Text = "Prox";
            tabInputsTest_ProxTest.Name = "tabInputsTest_ProxTest";
            tabInputsTest_ProxTest.Padding = new Padding(3);
            tabInputsTest_ProxTest.UseVisualStyleBackColor = true;
            // 
            // bAllPulseTest
            // 
            bAllPulseTest.Location = new Point(6, 78);
            bAllPulseTest.Size = new Size(85, 29);
            bAllPulseTest.Text = "All Pulse";
            bAllPulseTest.Name = "bAllPulseTest";
            bAllPulseTest.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bAllPulseTest.UseVisualStyleBackColor = false;
            bAllPulseTest.Click += new EventHandler(bAllPulseTest_Click);
            // 
            // nProxTestText
            // 
            nProxTestText.Location = new Point(5, 160);
            nProxTestText.Size = new Size(364, 22);
            nProxTestText.Text = "Samples";
            nProxTestText.Name = "nProxTestText";
            nProxTestText.BackColor = Color.White;
            nProxTestText.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            nProxTestText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bProxPowerTest
            // 
            bProxPowerTest.Location = new Point(6, 10);
            bProxPowerTest.Size = new Size(85, 29);
            bProxPowerTest.Text = "Power2 Test";
            bProxPowerTest.Name = "bProxPowerTest";
            bProxPowerTest.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bProxPowerTest.UseVisualStyleBackColor = false;
            bProxPowerTest.Click += new EventHandler(bProxPowerTest_Click);
            // 
            // bProxPulseTest
            // 
            bProxPulseTest.Location = new Point(6, 44);
            bProxPulseTest.Size = new Size(85, 29);
            bProxPulseTest.Text = "Many Pulse";
            bProxPulseTest.Name = "bProxPulseTest";
            bProxPulseTest.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bProxPulseTest.UseVisualStyleBackColor = false;
            bProxPulseTest.Click += new EventHandler(bProxPulseTest_Click);
            // 
            // bProxOffsetTest
            // 
            bProxOffsetTest.Location = new Point(6, 112);
            bProxOffsetTest.Size = new Size(85, 29);
            bProxOffsetTest.Text = "Offset Test";
            bProxOffsetTest.Name = "bProxOffsetTest";
            bProxOffsetTest.Click += new EventHandler(bProxOffsetTest_Click);
            // 
            // bDistTest
            // 
            bDistTest.Location = new Point(273, 10);
            bDistTest.Size = new Size(85, 29);
            bDistTest.Text = "Distance Test";
            bDistTest.Name = "bDistTest";
            bDistTest.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bDistTest.UseVisualStyleBackColor = false;
            bDistTest.Click += new EventHandler(bDistTest_Click);
            // 
            // gCaliper
            // 
            gCaliper.Controls.Add(bStopCaliper);
            gCaliper.Controls.Add(cbCaliperPortSelect);
            gCaliper.Controls.Add(bStartCaliper);
            gCaliper.Controls.Add(nCaliper);
            gCaliper.Name = "gCaliper";
            gCaliper.Size = new Size(244, 51);
            gCaliper.TabIndex = 296;
            gCaliper.TabStop = false;
            gCaliper.Text = "Caliper";
            gCaliper.Location = new Point(110, 60);
            // 
            // bStopCaliper
            // 
            bStopCaliper.Location = new Point(131, 19);
            bStopCaliper.Margin = new Padding(2);
            bStopCaliper.Name = "bStopCaliper";
            bStopCaliper.Size = new Size(51, 20);
            bStopCaliper.TabIndex = 295;
            bStopCaliper.Text = "Stop Caliper";
            bStopCaliper.UseVisualStyleBackColor = true;
            bStopCaliper.Click += new EventHandler(bStopCaliper_Click);
            // 
            // cbCaliperPortSelect
            // 
            cbCaliperPortSelect.FormattingEnabled = true;
            cbCaliperPortSelect.Items.AddRange(new object[] { "Port1", "Port2", "Port3"});
            cbCaliperPortSelect.Location = new Point(8, 19);
            cbCaliperPortSelect.Name = "cbCaliperPortSelect";
            cbCaliperPortSelect.Size = new Size(61, 21);
            cbCaliperPortSelect.TabIndex = 292;
            cbCaliperPortSelect.Text = "Port2";
            cbCaliperPortSelect.SelectedIndexChanged += new EventHandler(cbCaliperPortSelect_SelectedIndexChanged);
            // 
            // bStartCaliper
            // 
            bStartCaliper.Location = new Point(76, 19);
            bStartCaliper.Margin = new Padding(2);
            bStartCaliper.Name = "bStartCaliper";
            bStartCaliper.Size = new Size(51, 20);
            bStartCaliper.TabIndex = 294;
            bStartCaliper.Text = "Start Caliper";
            bStartCaliper.UseVisualStyleBackColor = true;
            bStartCaliper.Click += new EventHandler(bStartCaliper_Click);
            // 
            // nCaliper
            // 
            nCaliper.AutoSize = true;
            nCaliper.Location = new Point(186, 22);
            nCaliper.Margin = new Padding(2, 0, 2, 0);
            nCaliper.Name = "nCaliper";
            nCaliper.Size = new Size(39, 13);
            nCaliper.TabIndex = 290;
            nCaliper.Text = "Caliper";
            // 
            // tabInputsTest_EEPROM
            // 
            tabInputsTest_EEPROM.Controls.Add(bClearAll);
            tabInputsTest_EEPROM.Controls.Add(bClearPasswords);
            tabInputsTest_EEPROM.Controls.Add(tDevicePasswords);
            tabInputsTest_EEPROM.Controls.Add(bRead_EEPROM);
            tabInputsTest_EEPROM.Name = "tabInputsTest_EEPROM";
            tabInputsTest_EEPROM.Text = "EEPROM";
            tabInputsTest_EEPROM.UseVisualStyleBackColor = true;
            // 
            // bClearAll
            // 
            bClearAll.Location = new Point(10 , 41);
            bClearAll.Name = "bClearAll";
            bClearAll.Size = new Size(79 , 21);
            bClearAll.TabIndex = 285;
            bClearAll.Text = "ClearAll";
            bClearAll.UseVisualStyleBackColor = true;
            bClearAll.Click += new EventHandler(bClearAll_Click);
            // 
            // bClearPasswords
            // 
            bClearPasswords.Location = new Point(10 , 14);
            bClearPasswords.Name = "bClearPasswords";
            bClearPasswords.Size = new Size(79 , 21);
            bClearPasswords.TabIndex = 284;
            bClearPasswords.Text = "ClearName";
            bClearPasswords.UseVisualStyleBackColor = true;
            bClearPasswords.Click += new EventHandler(bClearPasswords_Click);
            // 
            // tDevicePasswords
            // 
            tDevicePasswords.BackColor = Color.White;
            tDevicePasswords.Cursor = Cursors.Default;
            tDevicePasswords.Font = new Font("Arial" , 8.0f , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tDevicePasswords.ForeColor = SystemColors.ControlText;
            tDevicePasswords.Location = new Point(261 , 32);
            tDevicePasswords.Name = "tDevicePasswords";
            tDevicePasswords.RightToLeft = RightToLeft.No;
            tDevicePasswords.Size = new Size(111 , 152);
            tDevicePasswords.TabIndex = 283;
            tDevicePasswords.Text = "Samples";
            // 
            // bRead_EEPROM
            // 
            bRead_EEPROM.Location = new Point(261 , 11);
            bRead_EEPROM.Name = "bRead_EEPROM";
            bRead_EEPROM.Size = new Size(50 , 21);
            bRead_EEPROM.TabIndex = 282;
            bRead_EEPROM.Text = "Read";
            bRead_EEPROM.UseVisualStyleBackColor = true;
            bRead_EEPROM.Click += new EventHandler(bRead_EEPROM_Click);
            // 
            // tabInputsTest_LinAct
            // 
            tabInputsTest_LinAct.Controls.Add(bLAStop);
            tabInputsTest_LinAct.Controls.Add(nLATestText);
            tabInputsTest_LinAct.Controls.Add(bLAAutoTest);
            tabInputsTest_LinAct.Controls.Add(txtProx_Test2);
            tabInputsTest_LinAct.Controls.Add(bManualStep);
            tabInputsTest_LinAct.Controls.Add(txtProx_Test);
            tabInputsTest_LinAct.Location = new Point(4, 22);
            tabInputsTest_LinAct.Name = "tabInputsTest_LinAct";
            tabInputsTest_LinAct.Padding = new Padding(3);
            tabInputsTest_LinAct.Size = new Size(374, 187);
            tabInputsTest_LinAct.TabIndex = 3;
            tabInputsTest_LinAct.Text = "Lin Act";
            tabInputsTest_LinAct.UseVisualStyleBackColor = true;
            // 
            // bLAStop
            // 
            bLAStop.Location = new Point(19, 50);
            bLAStop.Name = "bLAStop";
            bLAStop.Size = new Size(47, 23);
            bLAStop.TabIndex = 297;
            bLAStop.Text = "Stop";
            bLAStop.UseVisualStyleBackColor = true;
            bLAStop.Click += new EventHandler(bLAStop_Click);
            // 
            // nLATestText
            // 
            nLATestText.BackColor = Color.White;
            nLATestText.Cursor = Cursors.Default;
            nLATestText.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nLATestText.ForeColor = SystemColors.ControlText;
            nLATestText.Location = new Point(6, 161);
            nLATestText.Name = "nLATestText";
            nLATestText.RightToLeft = RightToLeft.No;
            nLATestText.Size = new Size(364, 22);
            nLATestText.TabIndex = 296;
            nLATestText.Text = "Samples";
            nLATestText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bLAAutoTest
            // 
            bLAAutoTest.BackColor = SystemColors.Control;
            bLAAutoTest.Cursor = Cursors.Default;
            bLAAutoTest.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bLAAutoTest.ForeColor = SystemColors.ControlText;
            bLAAutoTest.Location = new Point(3, 81);
            bLAAutoTest.Name = "bLAAutoTest";
            bLAAutoTest.RightToLeft = RightToLeft.No;
            bLAAutoTest.Size = new Size(79, 29);
            bLAAutoTest.TabIndex = 295;
            bLAAutoTest.Text = "Auto Test";
            bLAAutoTest.UseVisualStyleBackColor = false;
            bLAAutoTest.Click += new EventHandler(bLAAutoTest_Click);
            // 
            // txtProx_Test2
            // 
            txtProx_Test2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Italic, GraphicsUnit.Point, 0);
            txtProx_Test2.Location = new Point(4, 125);
            txtProx_Test2.Multiline = true;
            txtProx_Test2.Name = "txtProx_Test2";
            txtProx_Test2.Size = new Size(369, 30);
            txtProx_Test2.TabIndex = 294;
            txtProx_Test2.TextAlign = HorizontalAlignment.Center;
            // 
            // bManualStep
            // 
            bManualStep.Location = new Point(3, 13);
            bManualStep.Name = "bManualStep";
            bManualStep.Size = new Size(79, 29);
            bManualStep.TabIndex = 292;
            bManualStep.Text = "Manual Step";
            bManualStep.UseVisualStyleBackColor = true;
            bManualStep.Click += new EventHandler(bManualStep_Click);
            // 
            // txtProx_Test
            // 
            txtProx_Test.Font = new Font("Arial Narrow", 64F, FontStyle.Bold);
            txtProx_Test.Location = new Point(85, 13);
            txtProx_Test.Multiline = true;
            txtProx_Test.Name = "txtProx_Test";
            txtProx_Test.Size = new Size(287, 96);
            txtProx_Test.TabIndex = 293;
            txtProx_Test.TextAlign = HorizontalAlignment.Center;
            // 
            // tabInputsTest_Scanner
            // 
            tabInputsTest_Scanner.Controls.Add(tScannerHoldoffTime_ms);
            tabInputsTest_Scanner.Controls.Add(lScannerHoldoff_ms);
            tabInputsTest_Scanner.Controls.Add(tScannerNumberOfTrials);
            tabInputsTest_Scanner.Controls.Add(lScannerSucessRatePercentage);
            tabInputsTest_Scanner.Controls.Add(lScannerPercentPass);
            tabInputsTest_Scanner.Controls.Add(lScannerNumberOfTrials);
            tabInputsTest_Scanner.Controls.Add(bScannerRunTrials);
            tabInputsTest_Scanner.Controls.Add(cScannerRandomBarcode);
            tabInputsTest_Scanner.Controls.Add(lScannerTimeToRecieveResult);
            tabInputsTest_Scanner.Controls.Add(bScannerAbortIRbeam);
            tabInputsTest_Scanner.Controls.Add(lScannerResult);
            tabInputsTest_Scanner.Controls.Add(lScannerRecieveTimelabel);
            tabInputsTest_Scanner.Controls.Add(bScannerQuestionMark);
            tabInputsTest_Scanner.Controls.Add(lScannerSelectPort);
            tabInputsTest_Scanner.Controls.Add(cbScannerBarCodeComPort);
            tabInputsTest_Scanner.Controls.Add(lScannerResultType);
            tabInputsTest_Scanner.Controls.Add(tScannerResult);
            tabInputsTest_Scanner.Controls.Add(lScannerBarcodeDigits);
            tabInputsTest_Scanner.Controls.Add(tScannerUPCADigits);
            tabInputsTest_Scanner.Controls.Add(cScannerISQZL);
            tabInputsTest_Scanner.Controls.Add(cScannerSLEW);
            tabInputsTest_Scanner.Controls.Add(lScannerPDRIVE);
            tabInputsTest_Scanner.Controls.Add(tScannerPDRIVE);
            tabInputsTest_Scanner.Controls.Add(lScannerIPOFF);
            tabInputsTest_Scanner.Controls.Add(tScannerIPOFF);
            tabInputsTest_Scanner.Controls.Add(lScannerIPNL);
            tabInputsTest_Scanner.Controls.Add(tScannerIPNL);
            tabInputsTest_Scanner.Controls.Add(lScannerISOFF);
            tabInputsTest_Scanner.Controls.Add(tScannerISOFF);
            tabInputsTest_Scanner.Controls.Add(lScannerISNL);
            tabInputsTest_Scanner.Controls.Add(tScannerISNL);
            tabInputsTest_Scanner.Controls.Add(lScannerISQZT);
            tabInputsTest_Scanner.Controls.Add(tScannerISQZT);
            tabInputsTest_Scanner.Controls.Add(cScannerIIEN);
            tabInputsTest_Scanner.Controls.Add(lScanner_IBT);
            tabInputsTest_Scanner.Controls.Add(tScannerIBT);
            tabInputsTest_Scanner.Controls.Add(bScanner_RunSingle);
            tabInputsTest_Scanner.Name = "tabInputsTest_Scanner";
            tabInputsTest_Scanner.Text = "Scanner";
            tabInputsTest_Scanner.UseVisualStyleBackColor = true;
            // 
            // tScannerHoldoffTime_ms
            // 
            tScannerHoldoffTime_ms.Location = new Point(336 , 80);
            tScannerHoldoffTime_ms.Name = "tScannerHoldoffTime_ms";
            tScannerHoldoffTime_ms.Size = new Size(40 , 20);
            tScannerHoldoffTime_ms.TabIndex = 360;
            tScannerHoldoffTime_ms.Text = "200";
            // 
            // lScannerHoldoff_ms
            // 
            lScannerHoldoff_ms.AutoSize = true;
            lScannerHoldoff_ms.Location = new Point(251 , 83);
            lScannerHoldoff_ms.Name = "lScannerHoldoff_ms";
            lScannerHoldoff_ms.Size = new Size(79 , 13);
            lScannerHoldoff_ms.TabIndex = 359;
            lScannerHoldoff_ms.Text = "HOLDOFF (ms)";
            // 
            // tScannerNumberOfTrials
            // 
            tScannerNumberOfTrials.Location = new Point(160 , 118);
            tScannerNumberOfTrials.Name = "tScannerNumberOfTrials";
            tScannerNumberOfTrials.Size = new Size(50 , 20);
            tScannerNumberOfTrials.TabIndex = 358;
            tScannerNumberOfTrials.Text = "10";
            // 
            // lScannerSucessRatePercentage
            // 
            lScannerSucessRatePercentage.AutoSize = true;
            lScannerSucessRatePercentage.Location = new Point(175 , 146);
            lScannerSucessRatePercentage.Name = "lScannerSucessRatePercentage";
            lScannerSucessRatePercentage.Size = new Size(36 , 13);
            lScannerSucessRatePercentage.TabIndex = 357;
            lScannerSucessRatePercentage.Text = "100 %";
            // 
            // lScannerPercentPass
            // 
            lScannerPercentPass.AutoSize = true;
            lScannerPercentPass.Location = new Point(99 , 145);
            lScannerPercentPass.Name = "lScannerPercentPass";
            lScannerPercentPass.Size = new Size(74 , 13);
            lScannerPercentPass.TabIndex = 356;
            lScannerPercentPass.Text = "SUCSESS (%)";
            // 
            // lScannerNumberOfTrials
            // 
            lScannerNumberOfTrials.AutoSize = true;
            lScannerNumberOfTrials.Location = new Point(99 , 123);
            lScannerNumberOfTrials.Name = "lScannerNumberOfTrials";
            lScannerNumberOfTrials.Size = new Size(55 , 13);
            lScannerNumberOfTrials.TabIndex = 354;
            lScannerNumberOfTrials.Text = "# TRIALS";
            // 
            // bScannerRunTrials
            // 
            bScannerRunTrials.Location = new Point(96 , 86);
            bScannerRunTrials.Name = "bScannerRunTrials";
            bScannerRunTrials.Size = new Size(131 , 23);
            bScannerRunTrials.TabIndex = 353;
            bScannerRunTrials.Text = "RUN TRIALS";
            bScannerRunTrials.UseVisualStyleBackColor = true;
            // 
            // cScannerRandomBarcode
            // 
            cScannerRandomBarcode.AutoSize = true;
            cScannerRandomBarcode.Checked = true;
            cScannerRandomBarcode.CheckState = CheckState.Checked;
            cScannerRandomBarcode.Location = new Point(240 , 6);
            cScannerRandomBarcode.Name = "cScannerRandomBarcode";
            cScannerRandomBarcode.Size = new Size(125 , 17);
            cScannerRandomBarcode.TabIndex = 352;
            cScannerRandomBarcode.Text = "RAMDOMIZE CODE";
            cScannerRandomBarcode.UseVisualStyleBackColor = true;
            // 
            // lScannerTimeToRecieveResult
            // 
            lScannerTimeToRecieveResult.AutoSize = true;
            lScannerTimeToRecieveResult.Location = new Point(319 , 136);
            lScannerTimeToRecieveResult.Name = "lScannerTimeToRecieveResult";
            lScannerTimeToRecieveResult.Size = new Size(31 , 13);
            lScannerTimeToRecieveResult.TabIndex = 351;
            lScannerTimeToRecieveResult.Text = "1000";
            // 
            // bScannerAbortIRbeam
            // 
            bScannerAbortIRbeam.Location = new Point(96 , 29);
            bScannerAbortIRbeam.Name = "bScannerAbortIRbeam";
            bScannerAbortIRbeam.Size = new Size(131 , 23);
            bScannerAbortIRbeam.TabIndex = 350;
            bScannerAbortIRbeam.Text = "ABORT RUN";
            bScannerAbortIRbeam.UseVisualStyleBackColor = true;
            // 
            // lScannerResult
            // 
            lScannerResult.AutoSize = true;
            lScannerResult.Location = new Point(235 , 157);
            lScannerResult.Name = "lScannerResult";
            lScannerResult.Size = new Size(50 , 13);
            lScannerResult.TabIndex = 349;
            lScannerResult.Text = "RESULT";
            // 
            // lScannerRecieveTimelabel
            // 
            lScannerRecieveTimelabel.AutoSize = true;
            lScannerRecieveTimelabel.Location = new Point(237 , 136);
            lScannerRecieveTimelabel.Name = "lScannerRecieveTimelabel";
            lScannerRecieveTimelabel.Size = new Size(82 , 13);
            lScannerRecieveTimelabel.TabIndex = 348;
            lScannerRecieveTimelabel.Text = "RUN TIME (ms)";
            // 
            // bScannerQuestionMark
            // 
            bScannerQuestionMark.BackColor = Color.DodgerBlue;
            bScannerQuestionMark.Location = new Point(321 , 29);
            bScannerQuestionMark.Name = "bScannerQuestionMark";
            bScannerQuestionMark.Size = new Size(54 , 23);
            bScannerQuestionMark.TabIndex = 346;
            bScannerQuestionMark.Text = " HELP";
            bScannerQuestionMark.UseVisualStyleBackColor = false;
            // 
            // lScannerSelectPort
            // 
            lScannerSelectPort.ForeColor = Color.Red;
            lScannerSelectPort.Location = new Point(215 , 109);
            lScannerSelectPort.Margin = new Padding(4 , 0 , 4 , 0);
            lScannerSelectPort.Name = "lScannerSelectPort";
            lScannerSelectPort.Size = new Size(95 , 15);
            lScannerSelectPort.TabIndex = 345;
            lScannerSelectPort.Text = "SELECT PORT";
            lScannerSelectPort.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbScannerBarCodeComPort
            // 
            cbScannerBarCodeComPort.FormattingEnabled = true;
            cbScannerBarCodeComPort.Location = new Point(312 , 105);
            cbScannerBarCodeComPort.Name = "cbScannerBarCodeComPort";
            cbScannerBarCodeComPort.Size = new Size(63 , 21);
            cbScannerBarCodeComPort.TabIndex = 344;
            cbScannerBarCodeComPort.Text = "Select";
            // 
            // lScannerResultType
            // 
            lScannerResultType.AutoSize = true;
            lScannerResultType.Location = new Point(237 , 177);
            lScannerResultType.Name = "lScannerResultType";
            lScannerResultType.Size = new Size(39 , 13);
            lScannerResultType.TabIndex = 21;
            lScannerResultType.Text = "UPC-A";
            // 
            // tScannerResult
            // 
            tScannerResult.Location = new Point(291 , 154);
            tScannerResult.Name = "tScannerResult";
            tScannerResult.Size = new Size(85 , 20);
            tScannerResult.TabIndex = 20;
            tScannerResult.Text = "011491980290";
            // 
            // lScannerBarcodeDigits
            // 
            lScannerBarcodeDigits.AutoSize = true;
            lScannerBarcodeDigits.Location = new Point(187 , 6);
            lScannerBarcodeDigits.Name = "lScannerBarcodeDigits";
            lScannerBarcodeDigits.Size = new Size(39 , 13);
            lScannerBarcodeDigits.TabIndex = 19;
            lScannerBarcodeDigits.Text = "UPC-A";
            // 
            // tScannerUPCADigits
            // 
            tScannerUPCADigits.Location = new Point(96 , 3);
            tScannerUPCADigits.Name = "tScannerUPCADigits";
            tScannerUPCADigits.Size = new Size(85 , 20);
            tScannerUPCADigits.TabIndex = 18;
            tScannerUPCADigits.Text = "011491980290";
            // 
            // cScannerISQZL
            // 
            cScannerISQZL.AutoSize = true;
            cScannerISQZL.Checked = true;
            cScannerISQZL.CheckState = CheckState.Checked;
            cScannerISQZL.Location = new Point(8 , 178);
            cScannerISQZL.Name = "cScannerISQZL";
            cScannerISQZL.Size = new Size(57 , 17);
            cScannerISQZL.TabIndex = 17;
            cScannerISQZL.Text = "ISQZL";
            cScannerISQZL.UseVisualStyleBackColor = true;
            // 
            // cScannerSLEW
            // 
            cScannerSLEW.AutoSize = true;
            cScannerSLEW.Checked = true;
            cScannerSLEW.CheckState = CheckState.Checked;
            cScannerSLEW.Location = new Point(8 , 164);
            cScannerSLEW.Name = "cScannerSLEW";
            cScannerSLEW.Size = new Size(57 , 17);
            cScannerSLEW.TabIndex = 16;
            cScannerSLEW.Text = "SLEW";
            cScannerSLEW.UseVisualStyleBackColor = true;
            // 
            // lScannerPDRIVE
            // 
            lScannerPDRIVE.AutoSize = true;
            lScannerPDRIVE.Location = new Point(43 , 6);
            lScannerPDRIVE.Name = "lScannerPDRIVE";
            lScannerPDRIVE.Size = new Size(47 , 13);
            lScannerPDRIVE.TabIndex = 15;
            lScannerPDRIVE.Text = "PDRIVE";
            // 
            // tScannerPDRIVE
            // 
            tScannerPDRIVE.Location = new Point(6 , 3);
            tScannerPDRIVE.Name = "tScannerPDRIVE";
            tScannerPDRIVE.Size = new Size(32 , 20);
            tScannerPDRIVE.TabIndex = 14;
            tScannerPDRIVE.Text = "100";
            // 
            // lScannerIPOFF
            // 
            lScannerIPOFF.AutoSize = true;
            lScannerIPOFF.Location = new Point(43 , 136);
            lScannerIPOFF.Name = "lScannerIPOFF";
            lScannerIPOFF.Size = new Size(37 , 13);
            lScannerIPOFF.TabIndex = 13;
            lScannerIPOFF.Text = "IPOFF";
            // 
            // tScannerIPOFF
            // 
            tScannerIPOFF.Location = new Point(6 , 127);
            tScannerIPOFF.Name = "tScannerIPOFF";
            tScannerIPOFF.Size = new Size(32 , 20);
            tScannerIPOFF.TabIndex = 12;
            tScannerIPOFF.Text = "0";
            // 
            // lScannerIPNL
            // 
            lScannerIPNL.AutoSize = true;
            lScannerIPNL.Location = new Point(43 , 109);
            lScannerIPNL.Name = "lScannerIPNL";
            lScannerIPNL.Size = new Size(31 , 13);
            lScannerIPNL.TabIndex = 11;
            lScannerIPNL.Text = "IPNL";
            // 
            // tScannerIPNL
            // 
            tScannerIPNL.Location = new Point(6 , 106);
            tScannerIPNL.Name = "tScannerIPNL";
            tScannerIPNL.Size = new Size(32 , 20);
            tScannerIPNL.TabIndex = 10;
            tScannerIPNL.Text = "0";
            // 
            // lScannerISOFF
            // 
            lScannerISOFF.AutoSize = true;
            lScannerISOFF.Location = new Point(43 , 88);
            lScannerISOFF.Name = "lScannerISOFF";
            lScannerISOFF.Size = new Size(37 , 13);
            lScannerISOFF.TabIndex = 9;
            lScannerISOFF.Text = "ISOFF";
            // 
            // tScannerISOFF
            // 
            tScannerISOFF.Location = new Point(6 , 85);
            tScannerISOFF.Name = "tScannerISOFF";
            tScannerISOFF.Size = new Size(32 , 20);
            tScannerISOFF.TabIndex = 8;
            tScannerISOFF.Text = "5";
            // 
            // lScannerISNL
            // 
            lScannerISNL.AutoSize = true;
            lScannerISNL.Location = new Point(43 , 67);
            lScannerISNL.Name = "lScannerISNL";
            lScannerISNL.Size = new Size(31 , 13);
            lScannerISNL.TabIndex = 7;
            lScannerISNL.Text = "ISNL";
            // 
            // tScannerISNL
            // 
            tScannerISNL.Location = new Point(6 , 64);
            tScannerISNL.Name = "tScannerISNL";
            tScannerISNL.Size = new Size(32 , 20);
            tScannerISNL.TabIndex = 6;
            tScannerISNL.Text = "50";
            // 
            // lScannerISQZT
            // 
            lScannerISQZT.AutoSize = true;
            lScannerISQZT.Location = new Point(43 , 46);
            lScannerISQZT.Name = "lScannerISQZT";
            lScannerISQZT.Size = new Size(39 , 13);
            lScannerISQZT.TabIndex = 5;
            lScannerISQZT.Text = "ISQZT";
            // 
            // tScannerISQZT
            // 
            tScannerISQZT.Location = new Point(6 , 43);
            tScannerISQZT.Name = "tScannerISQZT";
            tScannerISQZT.Size = new Size(32 , 20);
            tScannerISQZT.TabIndex = 4;
            tScannerISQZT.Text = "3";
            // 
            // cScannerIIEN
            // 
            cScannerIIEN.AutoSize = true;
            cScannerIIEN.Location = new Point(8 , 149);
            cScannerIIEN.Name = "cScannerIIEN";
            cScannerIIEN.Size = new Size(47 , 17);
            cScannerIIEN.TabIndex = 3;
            cScannerIIEN.Text = "IIEN";
            cScannerIIEN.UseVisualStyleBackColor = true;
            // 
            // lScanner_IBT
            // 
            lScanner_IBT.AutoSize = true;
            lScanner_IBT.Location = new Point(43 , 26);
            lScanner_IBT.Name = "lScanner_IBT";
            lScanner_IBT.Size = new Size(24 , 13);
            lScanner_IBT.TabIndex = 2;
            lScanner_IBT.Text = "IBT";
            // 
            // tScannerIBT
            // 
            tScannerIBT.Location = new Point(6 , 23);
            tScannerIBT.Name = "tScannerIBT";
            tScannerIBT.Size = new Size(32 , 20);
            tScannerIBT.TabIndex = 1;
            tScannerIBT.Text = "17";
        }

        private void InitializeComponentPart5()
        {
            // 
            // bScanner_RunSingle
            // 
            bScanner_RunSingle.Location = new Point(96 , 57);
            bScanner_RunSingle.Name = "bScanner_RunSingle";
            bScanner_RunSingle.Size = new Size(131 , 23);
            bScanner_RunSingle.TabIndex = 0;
            bScanner_RunSingle.Text = "RUN SINGLE";
            bScanner_RunSingle.UseVisualStyleBackColor = true;
            // 
            // tabInputLongDist
            // 
            tabInputLongDist.Controls.Add(nProxCalText);
            tabInputLongDist.Controls.Add(cbProxOffsetCalSamples);
            tabInputLongDist.Controls.Add(b8P_OffsetCal);
            tabInputLongDist.Controls.Add(b8P_OptimizeInit);
            tabInputLongDist.Controls.Add(bInputLongDist_SetStdev);
            tabInputLongDist.Controls.Add(bLD_OptimizeInit);
            tabInputLongDist.Controls.Add(lAccuracyBits);
            tabInputLongDist.Controls.Add(nFcnProxTrunc);
            tabInputLongDist.Controls.Add(cbProxTrunc);
            tabInputLongDist.Controls.Add(nFcnMotionDetect);
            tabInputLongDist.Controls.Add(nOffsetCal);
            tabInputLongDist.Controls.Add(bLD_OffsetCal);
            tabInputLongDist.Controls.Add(cbProxPrefilterIIR);
            tabInputLongDist.Controls.Add(cbProxPrefilterSamples);
            tabInputLongDist.Controls.Add(cbProxPrefilterFIR);
            tabInputLongDist.Location = new Point(4, 22);
            tabInputLongDist.Name = "tabInputLongDist";
            tabInputLongDist.Padding = new Padding(3);
            tabInputLongDist.Size = new Size(387, 218);
            tabInputLongDist.TabIndex = 8;
            tabInputLongDist.Text = "LongDist";
            tabInputLongDist.UseVisualStyleBackColor = true;
            tabInputLongDist.Padding = new Padding(3);
            tabInputLongDist.UseVisualStyleBackColor = true;
            // 
            // nProxCalText
            // 
            nProxCalText.AutoSize = true;
            nProxCalText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nProxCalText.Location = new Point(222, 76);
            nProxCalText.Margin = new Padding(4, 0, 4, 0);
            nProxCalText.Name = "nProxCalText";
            nProxCalText.Size = new Size(13, 13);
            nProxCalText.TabIndex = 381;
            nProxCalText.Text = "0";
            nProxCalText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbProxOffsetCalSamples
            // 
            cbProxOffsetCalSamples.DropDownHeight = 130;
            cbProxOffsetCalSamples.FormattingEnabled = true;
            cbProxOffsetCalSamples.IntegralHeight = false;
            cbProxOffsetCalSamples.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64"});
            cbProxOffsetCalSamples.Location = new Point(297, 42);
            cbProxOffsetCalSamples.Name = "cbProxOffsetCalSamples";
            cbProxOffsetCalSamples.Size = new Size(47, 21);
            cbProxOffsetCalSamples.TabIndex = 380;
            cbProxOffsetCalSamples.Text = "4";
            cbProxOffsetCalSamples.SelectedIndexChanged += new EventHandler(cbProxOffsetCalSamples_SelectedIndexChanged);
            // 
            // b8P_OffsetCal
            // 
            b8P_OffsetCal.Location = new Point(160, 42);
            b8P_OffsetCal.Name = "b8P_OffsetCal";
            b8P_OffsetCal.Size = new Size(84, 21);
            b8P_OffsetCal.TabIndex = 379;
            b8P_OffsetCal.Text = "8P Offset Cal";
            b8P_OffsetCal.UseVisualStyleBackColor = true;
            b8P_OffsetCal.Click += new EventHandler(b8P_OffsetCal_Click);
            // 
            // b8P_OptimizeInit
            // 
            b8P_OptimizeInit.Location = new Point(160, 15);
            b8P_OptimizeInit.Name = "b8P_OptimizeInit";
            b8P_OptimizeInit.Size = new Size(84, 21);
            b8P_OptimizeInit.TabIndex = 378;
            b8P_OptimizeInit.Text = "8P Optimize";
            b8P_OptimizeInit.UseVisualStyleBackColor = true;
            b8P_OptimizeInit.Click += new EventHandler(b8P_OptimizeInit_Click);
            // 
            // bInputLongDist_SetStdev
            // 
            bInputLongDist_SetStdev.Location = new Point(297, 15);
            bInputLongDist_SetStdev.Name = "bInputLongDist_SetStdev";
            bInputLongDist_SetStdev.Size = new Size(60, 21);
            bInputLongDist_SetStdev.TabIndex = 377;
            bInputLongDist_SetStdev.Text = "Set stdev";
            bInputLongDist_SetStdev.UseVisualStyleBackColor = true;
            bInputLongDist_SetStdev.Click += new EventHandler(bInputLongDist_SetStdev_Click);
            // 
            // bLD_OptimizeInit
            // 
            bLD_OptimizeInit.Location = new Point(29, 15);
            bLD_OptimizeInit.Name = "bLD_OptimizeInit";
            bLD_OptimizeInit.Size = new Size(84, 21);
            bLD_OptimizeInit.TabIndex = 376;
            bLD_OptimizeInit.Text = "LD Optimize";
            bLD_OptimizeInit.UseVisualStyleBackColor = true;
            bLD_OptimizeInit.Click += new EventHandler(bLD_OptimizeInit_Click);
            // 
            // lAccuracyBits
            // 
            lAccuracyBits.Location = new Point(115, 161);
            lAccuracyBits.Margin = new Padding(4, 0, 4, 0);
            lAccuracyBits.Name = "lAccuracyBits";
            lAccuracyBits.Size = new Size(59, 27);
            lAccuracyBits.TabIndex = 375;
            lAccuracyBits.Text = "Bits of Accuracy";
            lAccuracyBits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nFcnProxTrunc
            // 
            nFcnProxTrunc.BackColor = Color.Transparent;
            nFcnProxTrunc.Cursor = Cursors.Default;
            nFcnProxTrunc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nFcnProxTrunc.ForeColor = SystemColors.ControlText;
            nFcnProxTrunc.Location = new Point(25, 164);
            nFcnProxTrunc.Name = "nFcnProxTrunc";
            nFcnProxTrunc.RightToLeft = RightToLeft.No;
            nFcnProxTrunc.Size = new Size(42, 19);
            nFcnProxTrunc.TabIndex = 374;
            nFcnProxTrunc.Text = "0";
            nFcnProxTrunc.TextAlign = ContentAlignment.TopRight;
            // 
            // cbProxTrunc
            // 
            cbProxTrunc.DropDownHeight = 130;
            cbProxTrunc.FormattingEnabled = true;
            cbProxTrunc.IntegralHeight = false;
            cbProxTrunc.Items.AddRange(new object[] { "", "10", "9", "8", "7", "6", "5", "4", "3", "2", "1"});
            cbProxTrunc.Location = new Point(75, 164);
            cbProxTrunc.Name = "cbProxTrunc";
            cbProxTrunc.Size = new Size(38, 21);
            cbProxTrunc.TabIndex = 373;
            cbProxTrunc.Text = "6";
            // 
            // nFcnMotionDetect
            // 
            nFcnMotionDetect.BackColor = SystemColors.Control;
            nFcnMotionDetect.Cursor = Cursors.Default;
            nFcnMotionDetect.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnMotionDetect.ForeColor = SystemColors.ControlText;
            nFcnMotionDetect.Location = new Point(29, 116);
            nFcnMotionDetect.Name = "nFcnMotionDetect";
            nFcnMotionDetect.RightToLeft = RightToLeft.No;
            nFcnMotionDetect.Size = new Size(148, 34);
            nFcnMotionDetect.TabIndex = 372;
            nFcnMotionDetect.Text = "Motion Detect";
            nFcnMotionDetect.UseVisualStyleBackColor = false;
            // 
            // nOffsetCal
            // 
            nOffsetCal.AutoSize = true;
            nOffsetCal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nOffsetCal.Location = new Point(118, 46);
            nOffsetCal.Margin = new Padding(4, 0, 4, 0);
            nOffsetCal.Name = "nOffsetCal";
            nOffsetCal.Size = new Size(13, 13);
            nOffsetCal.TabIndex = 371;
            nOffsetCal.Text = "0";
            nOffsetCal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bLD_OffsetCal
            // 
            bLD_OffsetCal.Location = new Point(29, 42);
            bLD_OffsetCal.Name = "bLD_OffsetCal";
            bLD_OffsetCal.Size = new Size(84, 21);
            bLD_OffsetCal.TabIndex = 370;
            bLD_OffsetCal.Text = "LD Offset Cal";
            bLD_OffsetCal.UseVisualStyleBackColor = true;
            bLD_OffsetCal.Click += new EventHandler(bLD_OffsetCal_Click);
            // 
            // cbProxPrefilterIIR
            // 
            cbProxPrefilterIIR.AutoSize = true;
            cbProxPrefilterIIR.Location = new Point(32, 93);
            cbProxPrefilterIIR.Name = "cbProxPrefilterIIR";
            cbProxPrefilterIIR.Size = new Size(78, 17);
            cbProxPrefilterIIR.TabIndex = 369;
            cbProxPrefilterIIR.Text = "Prefilter IIR";
            cbProxPrefilterIIR.UseVisualStyleBackColor = true;
            cbProxPrefilterIIR.CheckedChanged += new EventHandler(cbProxPrefilterIIR_CheckedChanged);
            // 
            // cbProxPrefilterSamples
            // 
            cbProxPrefilterSamples.DropDownHeight = 130;
            cbProxPrefilterSamples.FormattingEnabled = true;
            cbProxPrefilterSamples.IntegralHeight = false;
            cbProxPrefilterSamples.Items.AddRange(new object[] { "2", "3", "4", "6", "8", "12", "16"});
            cbProxPrefilterSamples.Location = new Point(116, 85);
            cbProxPrefilterSamples.Name = "cbProxPrefilterSamples";
            cbProxPrefilterSamples.Size = new Size(47, 21);
            cbProxPrefilterSamples.TabIndex = 368;
            cbProxPrefilterSamples.Text = "4";
            cbProxPrefilterSamples.SelectedIndexChanged += new EventHandler(cbProxPrefilterSamples_SelectedIndexChanged);
            // 
            // cbProxPrefilterFIR
            // 
            cbProxPrefilterFIR.AutoSize = true;
            cbProxPrefilterFIR.Location = new Point(32, 76);
            cbProxPrefilterFIR.Name = "cbProxPrefilterFIR";
            cbProxPrefilterFIR.Size = new Size(81, 17);
            cbProxPrefilterFIR.TabIndex = 367;
            cbProxPrefilterFIR.Text = "Prefilter FIR";
            cbProxPrefilterFIR.UseVisualStyleBackColor = true;
            cbProxPrefilterFIR.CheckedChanged += new EventHandler(cbProxPrefilterFIR_CheckedChanged);
            // 
            // tabMobeamTest
            // 
            tabMobeamTest.Controls.Add(tabControl_irbeam_functional);
            tabMobeamTest.Location = new Point(4, 22);
            tabMobeamTest.Name = "tabMobeamTest";
            tabMobeamTest.Size = new Size(387, 218);
            tabMobeamTest.TabIndex = 15;
            tabMobeamTest.Text = "mobeam ® ";
            tabMobeamTest.UseVisualStyleBackColor = true;
            // 
            // tabControl_irbeam_functional
            // 
            tabControl_irbeam_functional.Controls.Add(tabPage_irbeam_barcode);
            tabControl_irbeam_functional.Controls.Add(tabPage_irbeam_mobeam);
            tabControl_irbeam_functional.Controls.Add(tabPage_irbeam_pattern);
            tabControl_irbeam_functional.Controls.Add(tabPage_irbeam_validation);
            tabControl_irbeam_functional.Dock = DockStyle.Fill;
            tabControl_irbeam_functional.Name = "tabControl_irbeam_functional";
            tabControl_irbeam_functional.SelectedIndexChanged += new EventHandler(tabControl_irbeam_functional_SelectedIndexChanged);
            // 
            // tabPage_irbeam_barcode
            // 
            tabPage_irbeam_barcode.Controls.Add(panel_ControlTab);
            tabPage_irbeam_barcode.Name = "tabPage_irbeam_barcode";
            tabPage_irbeam_barcode.Text = "Settings";
            tabPage_irbeam_barcode.UseVisualStyleBackColor = true;
            // 
            // panel_ControlTab
            // 
            panel_ControlTab.Controls.Add(b_SettingsTab_useDefaultSettings);
            panel_ControlTab.Controls.Add(l_ControlTab_ISLENvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_IPOFFvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_IPNLvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_ISOFFvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_IBTvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_ISQZTvalShow);
            panel_ControlTab.Controls.Add(l_ControlTab_ISNLvalShow);
            panel_ControlTab.Controls.Add(trbr_ControlTab_ISLEN);
            panel_ControlTab.Controls.Add(l_irbeam2_beamingShow);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_IBT);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_ISQZT);
            panel_ControlTab.Controls.Add(trbr_ControlTab_IBT);
            panel_ControlTab.Controls.Add(trbr_ControlTab_ISQZT);
            panel_ControlTab.Controls.Add(l_ControlTab_ISLENshow);
            panel_ControlTab.Controls.Add(trbr_ControlTab_ISNL);
            panel_ControlTab.Controls.Add(trbr_ControlTab_IPNL);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_ISOFF);
            panel_ControlTab.Controls.Add(l_ControlTab_ISOFFshow);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_ISLEN);
            panel_ControlTab.Controls.Add(l_ControlTab_IPOFFshow);
            panel_ControlTab.Controls.Add(trbr_ControlTab_ISOFF);
            panel_ControlTab.Controls.Add(l_ControlTab_ISNLshow);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_ISNL);
            panel_ControlTab.Controls.Add(l_ControlTab_ISQZTshow);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_LDRIVE);
            panel_ControlTab.Controls.Add(l_ControlTab_IPNLshow);
            panel_ControlTab.Controls.Add(trbr_ControlTab_IPOFF);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_IPNL);
            panel_ControlTab.Controls.Add(b_SettingsTab_RUN);
            panel_ControlTab.Controls.Add(l_ControlTab_IBTshow);
            panel_ControlTab.Controls.Add(cmb_SettingsTab_LDR);
            panel_ControlTab.Controls.Add(cbx_SettingsTab_ISQZL);
            panel_ControlTab.Controls.Add(l_IrbeamControlTab_IPOFF);
            panel_ControlTab.Location = new Point(7, 19);
            panel_ControlTab.Name = "panel_ControlTab";
            panel_ControlTab.Size = new Size(373, 181);
            panel_ControlTab.TabIndex = 1;
            // 
            // b_SettingsTab_useDefaultSettings
            // 
            b_SettingsTab_useDefaultSettings.Location = new Point(106, 154);
            b_SettingsTab_useDefaultSettings.Name = "b_SettingsTab_useDefaultSettings";
            b_SettingsTab_useDefaultSettings.Size = new Size(128, 23);
            b_SettingsTab_useDefaultSettings.TabIndex = 444;
            b_SettingsTab_useDefaultSettings.Text = "RESET TO DEFAULTS";
            b_SettingsTab_useDefaultSettings.UseVisualStyleBackColor = true;
            // 
            // l_ControlTab_ISLENvalShow
            // 
            l_ControlTab_ISLENvalShow.AutoSize = true;
            l_ControlTab_ISLENvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_ISLENvalShow.Location = new Point(335, 23);
            l_ControlTab_ISLENvalShow.Name = "l_ControlTab_ISLENvalShow";
            l_ControlTab_ISLENvalShow.Size = new Size(10, 9);
            l_ControlTab_ISLENvalShow.TabIndex = 410;
            l_ControlTab_ISLENvalShow.Text = "0";
            // 
            // l_ControlTab_IPOFFvalShow
            // 
            l_ControlTab_IPOFFvalShow.AutoSize = true;
            l_ControlTab_IPOFFvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_IPOFFvalShow.Location = new Point(284, 23);
            l_ControlTab_IPOFFvalShow.Name = "l_ControlTab_IPOFFvalShow";
            l_ControlTab_IPOFFvalShow.Size = new Size(10, 9);
            l_ControlTab_IPOFFvalShow.TabIndex = 409;
            l_ControlTab_IPOFFvalShow.Text = "0";
            // 
            // l_ControlTab_IPNLvalShow
            // 
            l_ControlTab_IPNLvalShow.AutoSize = true;
            l_ControlTab_IPNLvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_IPNLvalShow.Location = new Point(182, 23);
            l_ControlTab_IPNLvalShow.Name = "l_ControlTab_IPNLvalShow";
            l_ControlTab_IPNLvalShow.Size = new Size(10, 9);
            l_ControlTab_IPNLvalShow.TabIndex = 408;
            l_ControlTab_IPNLvalShow.Text = "0";
            // 
            // l_ControlTab_ISOFFvalShow
            // 
            l_ControlTab_ISOFFvalShow.AutoSize = true;
            l_ControlTab_ISOFFvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_ISOFFvalShow.Location = new Point(233, 23);
            l_ControlTab_ISOFFvalShow.Name = "l_ControlTab_ISOFFvalShow";
            l_ControlTab_ISOFFvalShow.Size = new Size(10, 9);
            l_ControlTab_ISOFFvalShow.TabIndex = 407;
            l_ControlTab_ISOFFvalShow.Text = "0";
            // 
            // l_ControlTab_IBTvalShow
            // 
            l_ControlTab_IBTvalShow.AutoSize = true;
            l_ControlTab_IBTvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_IBTvalShow.Location = new Point(34, 23);
            l_ControlTab_IBTvalShow.Name = "l_ControlTab_IBTvalShow";
            l_ControlTab_IBTvalShow.Size = new Size(10, 9);
            l_ControlTab_IBTvalShow.TabIndex = 406;
            l_ControlTab_IBTvalShow.Text = "0";
            // 
            // l_ControlTab_ISQZTvalShow
            // 
            l_ControlTab_ISQZTvalShow.AutoSize = true;
            l_ControlTab_ISQZTvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_ISQZTvalShow.Location = new Point(84, 23);
            l_ControlTab_ISQZTvalShow.Name = "l_ControlTab_ISQZTvalShow";
            l_ControlTab_ISQZTvalShow.Size = new Size(10, 9);
            l_ControlTab_ISQZTvalShow.TabIndex = 405;
            l_ControlTab_ISQZTvalShow.Text = "0";
            // 
            // l_ControlTab_ISNLvalShow
            // 
            l_ControlTab_ISNLvalShow.AutoSize = true;
            l_ControlTab_ISNLvalShow.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            l_ControlTab_ISNLvalShow.Location = new Point(133, 23);
            l_ControlTab_ISNLvalShow.Name = "l_ControlTab_ISNLvalShow";
            l_ControlTab_ISNLvalShow.Size = new Size(10, 9);
            l_ControlTab_ISNLvalShow.TabIndex = 404;
            l_ControlTab_ISNLvalShow.Text = "0";
            // 
            // trbr_ControlTab_ISLEN
            // 
            trbr_ControlTab_ISLEN.Location = new Point(310, 22);
            trbr_ControlTab_ISLEN.Maximum = 255;
            trbr_ControlTab_ISLEN.Name = "trbr_ControlTab_ISLEN";
            trbr_ControlTab_ISLEN.Orientation = Orientation.Vertical;
            trbr_ControlTab_ISLEN.Size = new Size(45, 92);
            trbr_ControlTab_ISLEN.TabIndex = 403;
            trbr_ControlTab_ISLEN.Value = 1;
            // 
            // l_irbeam2_beamingShow
            // 
            l_irbeam2_beamingShow.AutoSize = true;
            l_irbeam2_beamingShow.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            l_irbeam2_beamingShow.ForeColor = Color.Red;
            l_irbeam2_beamingShow.Location = new Point(265, 131);
            l_irbeam2_beamingShow.Name = "l_irbeam2_beamingShow";
            l_irbeam2_beamingShow.Size = new Size(100, 17);
            l_irbeam2_beamingShow.TabIndex = 398;
            l_irbeam2_beamingShow.Text = "Not Beaming";
            // 
            // l_IrbeamControlTab_IBT
            // 
            l_IrbeamControlTab_IBT.AutoSize = true;
            l_IrbeamControlTab_IBT.Location = new Point(3, 4);
            l_IrbeamControlTab_IBT.Name = "l_IrbeamControlTab_IBT";
            l_IrbeamControlTab_IBT.Size = new Size(24, 13);
            l_IrbeamControlTab_IBT.TabIndex = 359;
            l_IrbeamControlTab_IBT.Text = "IBT";
            // 
            // l_IrbeamControlTab_ISQZT
            // 
            l_IrbeamControlTab_ISQZT.AutoSize = true;
            l_IrbeamControlTab_ISQZT.Location = new Point(58, 4);
            l_IrbeamControlTab_ISQZT.Name = "l_IrbeamControlTab_ISQZT";
            l_IrbeamControlTab_ISQZT.Size = new Size(39, 13);
            l_IrbeamControlTab_ISQZT.TabIndex = 366;
            l_IrbeamControlTab_ISQZT.Text = "ISQZT";
            // 
            // trbr_ControlTab_IBT
            // 
            trbr_ControlTab_IBT.Location = new Point(4, 21);
            trbr_ControlTab_IBT.Maximum = 31;
            trbr_ControlTab_IBT.Name = "trbr_ControlTab_IBT";
            trbr_ControlTab_IBT.Orientation = Orientation.Vertical;
            trbr_ControlTab_IBT.Size = new Size(45, 92);
            trbr_ControlTab_IBT.TabIndex = 390;
            // 
            // trbr_ControlTab_ISQZT
            // 
            trbr_ControlTab_ISQZT.Location = new Point(55, 21);
            trbr_ControlTab_ISQZT.Maximum = 7;
            trbr_ControlTab_ISQZT.Name = "trbr_ControlTab_ISQZT";
            trbr_ControlTab_ISQZT.Orientation = Orientation.Vertical;
            trbr_ControlTab_ISQZT.Size = new Size(45, 92);
            trbr_ControlTab_ISQZT.TabIndex = 391;
            // 
            // l_ControlTab_ISLENshow
            // 
            l_ControlTab_ISLENshow.AutoSize = true;
            l_ControlTab_ISLENshow.Location = new Point(313, 118);
            l_ControlTab_ISLENshow.Name = "l_ControlTab_ISLENshow";
            l_ControlTab_ISLENshow.Size = new Size(35, 13);
            l_ControlTab_ISLENshow.TabIndex = 346;
            l_ControlTab_ISLENshow.Text = "1.3ms";
            // 
            // trbr_ControlTab_ISNL
            // 
            trbr_ControlTab_ISNL.Location = new Point(106, 21);
            trbr_ControlTab_ISNL.Maximum = 255;
            trbr_ControlTab_ISNL.Name = "trbr_ControlTab_ISNL";
            trbr_ControlTab_ISNL.Orientation = Orientation.Vertical;
            trbr_ControlTab_ISNL.Size = new Size(45, 92);
            trbr_ControlTab_ISNL.TabIndex = 392;
            // 
            // trbr_ControlTab_IPNL
            // 
            trbr_ControlTab_IPNL.Location = new Point(157, 21);
            trbr_ControlTab_IPNL.Maximum = 255;
            trbr_ControlTab_IPNL.Name = "trbr_ControlTab_IPNL";
            trbr_ControlTab_IPNL.Orientation = Orientation.Vertical;
            trbr_ControlTab_IPNL.Size = new Size(45, 92);
            trbr_ControlTab_IPNL.TabIndex = 392;
            // 
            // l_IrbeamControlTab_ISOFF
            // 
            l_IrbeamControlTab_ISOFF.AutoSize = true;
            l_IrbeamControlTab_ISOFF.Location = new Point(210, 4);
            l_IrbeamControlTab_ISOFF.Name = "l_IrbeamControlTab_ISOFF";
            l_IrbeamControlTab_ISOFF.Size = new Size(37, 13);
            l_IrbeamControlTab_ISOFF.TabIndex = 370;
            l_IrbeamControlTab_ISOFF.Text = "ISOFF";
            // 
            // l_ControlTab_ISOFFshow
            // 
            l_ControlTab_ISOFFshow.AutoSize = true;
            l_ControlTab_ISOFFshow.Location = new Point(205, 117);
            l_ControlTab_ISOFFshow.Name = "l_ControlTab_ISOFFshow";
            l_ControlTab_ISOFFshow.Size = new Size(36, 13);
            l_ControlTab_ISOFFshow.TabIndex = 376;
            l_ControlTab_ISOFFshow.Text = "175us";
            // 
            // l_IrbeamControlTab_ISLEN
            // 
            l_IrbeamControlTab_ISLEN.AutoSize = true;
            l_IrbeamControlTab_ISLEN.Location = new Point(313, 5);
            l_IrbeamControlTab_ISLEN.Name = "l_IrbeamControlTab_ISLEN";
            l_IrbeamControlTab_ISLEN.Size = new Size(38, 13);
            l_IrbeamControlTab_ISLEN.TabIndex = 345;
            l_IrbeamControlTab_ISLEN.Text = "ISLEN";
            // 
            // l_ControlTab_IPOFFshow
            // 
            l_ControlTab_IPOFFshow.AutoSize = true;
            l_ControlTab_IPOFFshow.Location = new Point(268, 116);
            l_ControlTab_IPOFFshow.Name = "l_ControlTab_IPOFFshow";
            l_ControlTab_IPOFFshow.Size = new Size(35, 13);
            l_ControlTab_IPOFFshow.TabIndex = 376;
            l_ControlTab_IPOFFshow.Text = "1.3ms";
            // 
            // trbr_ControlTab_ISOFF
            // 
            trbr_ControlTab_ISOFF.Location = new Point(208, 21);
            trbr_ControlTab_ISOFF.Maximum = 255;
            trbr_ControlTab_ISOFF.Name = "trbr_ControlTab_ISOFF";
            trbr_ControlTab_ISOFF.Orientation = Orientation.Vertical;
            trbr_ControlTab_ISOFF.Size = new Size(45, 92);
            trbr_ControlTab_ISOFF.TabIndex = 393;
            // 
            // l_ControlTab_ISNLshow
            // 
            l_ControlTab_ISNLshow.AutoSize = true;
            l_ControlTab_ISNLshow.Location = new Point(106, 117);
            l_ControlTab_ISNLshow.Name = "l_ControlTab_ISNLshow";
            l_ControlTab_ISNLshow.Size = new Size(35, 13);
            l_ControlTab_ISNLshow.TabIndex = 377;
            l_ControlTab_ISNLshow.Text = "52 ms";
            // 
            // l_IrbeamControlTab_ISNL
            // 
            l_IrbeamControlTab_ISNL.AutoSize = true;
            l_IrbeamControlTab_ISNL.Location = new Point(113, 4);
            l_IrbeamControlTab_ISNL.Name = "l_IrbeamControlTab_ISNL";
            l_IrbeamControlTab_ISNL.Size = new Size(31, 13);
            l_IrbeamControlTab_ISNL.TabIndex = 368;
            l_IrbeamControlTab_ISNL.Text = "ISNL";
            // 
            // l_ControlTab_ISQZTshow
            // 
            l_ControlTab_ISQZTshow.AutoSize = true;
            l_ControlTab_ISQZTshow.Location = new Point(52, 116);
            l_ControlTab_ISQZTshow.Name = "l_ControlTab_ISQZTshow";
            l_ControlTab_ISQZTshow.Size = new Size(36, 13);
            l_ControlTab_ISQZTshow.TabIndex = 375;
            l_ControlTab_ISQZTshow.Text = "350us";
            // 
            // l_IrbeamControlTab_LDRIVE
            // 
            l_IrbeamControlTab_LDRIVE.AutoSize = true;
            l_IrbeamControlTab_LDRIVE.Location = new Point(6, 135);
            l_IrbeamControlTab_LDRIVE.Name = "l_IrbeamControlTab_LDRIVE";
            l_IrbeamControlTab_LDRIVE.Size = new Size(64, 13);
            l_IrbeamControlTab_LDRIVE.TabIndex = 397;
            l_IrbeamControlTab_LDRIVE.Text = "i_LDR (mA):";
            // 
            // l_ControlTab_IPNLshow
            // 
            l_ControlTab_IPNLshow.AutoSize = true;
            l_ControlTab_IPNLshow.Location = new Point(154, 117);
            l_ControlTab_IPNLshow.Name = "l_ControlTab_IPNLshow";
            l_ControlTab_IPNLshow.Size = new Size(36, 13);
            l_ControlTab_IPNLshow.TabIndex = 378;
            l_ControlTab_IPNLshow.Text = "5.23 s";
            // 
            // trbr_ControlTab_IPOFF
            // 
            trbr_ControlTab_IPOFF.Location = new Point(259, 22);
            trbr_ControlTab_IPOFF.Maximum = 255;
            trbr_ControlTab_IPOFF.Name = "trbr_ControlTab_IPOFF";
            trbr_ControlTab_IPOFF.Orientation = Orientation.Vertical;
            trbr_ControlTab_IPOFF.Size = new Size(45, 92);
            trbr_ControlTab_IPOFF.TabIndex = 394;
            // 
            // l_IrbeamControlTab_IPNL
            // 
            l_IrbeamControlTab_IPNL.AutoSize = true;
            l_IrbeamControlTab_IPNL.Location = new Point(164, 5);
            l_IrbeamControlTab_IPNL.Name = "l_IrbeamControlTab_IPNL";
            l_IrbeamControlTab_IPNL.Size = new Size(31, 13);
            l_IrbeamControlTab_IPNL.TabIndex = 355;
            l_IrbeamControlTab_IPNL.Text = "IPNL";
            // 
            // b_SettingsTab_RUN
            // 
            b_SettingsTab_RUN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            b_SettingsTab_RUN.Location = new Point(278, 155);
            b_SettingsTab_RUN.Name = "b_SettingsTab_RUN";
            b_SettingsTab_RUN.Size = new Size(87, 23);
            b_SettingsTab_RUN.TabIndex = 360;
            b_SettingsTab_RUN.Text = "RUN";
            b_SettingsTab_RUN.UseVisualStyleBackColor = true;
            b_SettingsTab_RUN.Click += new EventHandler(b_SettingsTab_RUN_Click);
            // 
            // l_ControlTab_IBTshow
            // 
            l_ControlTab_IBTshow.AutoSize = true;
            l_ControlTab_IBTshow.Location = new Point(5, 116);
            l_ControlTab_IBTshow.Name = "l_ControlTab_IBTshow";
            l_ControlTab_IBTshow.Size = new Size(33, 13);
            l_ControlTab_IBTshow.TabIndex = 370;
            l_ControlTab_IBTshow.Text = "2.7us";
            // 
            // cmb_SettingsTab_LDR
            // 
            cmb_SettingsTab_LDR.FormattingEnabled = true;
            cmb_SettingsTab_LDR.Items.AddRange(new object[] { "100.0", "50.0", "25.0", "12.5", "300.0", "200.0", "150.0", "75.0", "37.5", "18.5"});
            cmb_SettingsTab_LDR.Location = new Point(6, 153);
            cmb_SettingsTab_LDR.Name = "cmb_SettingsTab_LDR";
            cmb_SettingsTab_LDR.Size = new Size(62, 21);
            cmb_SettingsTab_LDR.TabIndex = 396;
            cmb_SettingsTab_LDR.Text = "100.0";
            // 
            // cbx_SettingsTab_ISQZL
            // 
            cbx_SettingsTab_ISQZL.AutoSize = true;
            cbx_SettingsTab_ISQZL.Checked = true;
            cbx_SettingsTab_ISQZL.CheckState = CheckState.Checked;
            cbx_SettingsTab_ISQZL.Location = new Point(109, 134);
            cbx_SettingsTab_ISQZL.Name = "cbx_SettingsTab_ISQZL";
            cbx_SettingsTab_ISQZL.Size = new Size(57, 17);
            cbx_SettingsTab_ISQZL.TabIndex = 395;
            cbx_SettingsTab_ISQZL.Text = "ISQZL";
            cbx_SettingsTab_ISQZL.UseVisualStyleBackColor = true;
            // 
            // l_IrbeamControlTab_IPOFF
            // 
            l_IrbeamControlTab_IPOFF.AutoSize = true;
            l_IrbeamControlTab_IPOFF.Location = new Point(256, 4);
            l_IrbeamControlTab_IPOFF.Name = "l_IrbeamControlTab_IPOFF";
            l_IrbeamControlTab_IPOFF.Size = new Size(37, 13);
            l_IrbeamControlTab_IPOFF.TabIndex = 357;
            l_IrbeamControlTab_IPOFF.Text = "IPOFF";
            // 
            // tabPage_irbeam_mobeam
            // 
            tabPage_irbeam_mobeam.Controls.Add(panel_irbeam_mobeam);
            tabPage_irbeam_mobeam.Name = "tabPage_irbeam_mobeam";
            tabPage_irbeam_mobeam.Text = "mobeam";
            tabPage_irbeam_mobeam.UseVisualStyleBackColor = true;
            // 
            // panel_irbeam_mobeam
            // 
            panel_irbeam_mobeam.Controls.Add(b_mobeamTab_help);
            panel_irbeam_mobeam.Controls.Add(l_mobeamTab_busyIdle);
            panel_irbeam_mobeam.Controls.Add(l_mobeamTab_hops);
            panel_irbeam_mobeam.Controls.Add(txtBx_mobeamTab_NumHops);
            panel_irbeam_mobeam.Controls.Add(b_mobeamTabAbort);
            panel_irbeam_mobeam.Controls.Add(l_irbeam_hop_totalRunTime);
            panel_irbeam_mobeam.Controls.Add(b_mobeamTabDefaultHopTable);
            panel_irbeam_mobeam.Controls.Add(l_irbeam_hopTable);
            panel_irbeam_mobeam.Controls.Add(rtb_mobeamTabSettings);
            panel_irbeam_mobeam.Controls.Add(grpBx_mobeamTab);
            panel_irbeam_mobeam.Controls.Add(b_mobeamTabRun);
            panel_irbeam_mobeam.Dock = DockStyle.Fill;
            panel_irbeam_mobeam.AutoScroll = true;
            panel_irbeam_mobeam.Name = "panel_irbeam_mobeam";
            // 
            // b_mobeamTab_help
            // 
            b_mobeamTab_help.Location = new Point(6, 6);
            b_mobeamTab_help.Size = new Size(75, 23);
            b_mobeamTab_help.Name = "b_mobeamTab_help";
            b_mobeamTab_help.Text = "?";
            b_mobeamTab_help.Click += new EventHandler(b_mobeamTab_help_Click);
            // 
            // l_mobeamTab_busyIdle
            // 
            l_mobeamTab_busyIdle.Location = new Point(89, 6);
            l_mobeamTab_busyIdle.Size = new Size(34, 17);
            l_mobeamTab_busyIdle.Name = "l_mobeamTab_busyIdle";
            l_mobeamTab_busyIdle.Text = "IDLE";
            // 
            // l_mobeamTab_hops
            // 
            l_mobeamTab_hops.Location = new Point(131, 6);
            l_mobeamTab_hops.Size = new Size(34, 17);
            l_mobeamTab_hops.Name = "l_mobeamTab_hops";
            l_mobeamTab_hops.Text = "HOPS";
            // 
            // txtBx_mobeamTab_NumHops
            // 
            txtBx_mobeamTab_NumHops.Location = new Point(173, 6);
            txtBx_mobeamTab_NumHops.Size = new Size(80, 20);
            txtBx_mobeamTab_NumHops.Name = "txtBx_mobeamTab_NumHops";
            // 
            // b_mobeamTabAbort
            // 
            b_mobeamTabAbort.Location = new Point(261, 6);
            b_mobeamTabAbort.Size = new Size(75, 23);
            b_mobeamTabAbort.Name = "b_mobeamTabAbort";
            b_mobeamTabAbort.Text = "ABORT";
            b_mobeamTabAbort.Click += new EventHandler(b_mobeamTabAbort_Click);
            // 
            // l_irbeam_hop_totalRunTime
            // 
            l_irbeam_hop_totalRunTime.Location = new Point(344, 6);
            l_irbeam_hop_totalRunTime.Size = new Size(20, 17);
            l_irbeam_hop_totalRunTime.Name = "l_irbeam_hop_totalRunTime";
            l_irbeam_hop_totalRunTime.Text = "";
            // 
            // b_mobeamTabDefaultHopTable
            // 
            b_mobeamTabDefaultHopTable.Location = new Point(6, 35);
            b_mobeamTabDefaultHopTable.Size = new Size(105, 23);
            b_mobeamTabDefaultHopTable.Name = "b_mobeamTabDefaultHopTable";
            b_mobeamTabDefaultHopTable.Text = "Default Table";
            b_mobeamTabDefaultHopTable.Click += new EventHandler(b_mobeamTabDefaultHopTable_Click);
            // 
            // l_irbeam_hopTable
            // 
            l_irbeam_hopTable.Location = new Point(119, 35);
            l_irbeam_hopTable.Size = new Size(69, 17);
            l_irbeam_hopTable.Name = "l_irbeam_hopTable";
            l_irbeam_hopTable.Text = "Hop table";
            // 
            // rtb_mobeamTabSettings
            // 
            rtb_mobeamTabSettings.Location = new Point(6, 64);
            rtb_mobeamTabSettings.Size = new Size(340, 110);
            rtb_mobeamTabSettings.Name = "rtb_mobeamTabSettings";
            // 
            // grpBx_mobeamTab
            // 
            grpBx_mobeamTab.Controls.Add(rdioBn_mobeamTab_useRAMTab);
            grpBx_mobeamTab.Controls.Add(rdioBn_mobeamTab_usePatternTab);
            grpBx_mobeamTab.Location = new Point(6, 180);
            grpBx_mobeamTab.Size = new Size(196, 39);
            grpBx_mobeamTab.Name = "grpBx_mobeamTab";
            grpBx_mobeamTab.Text = "Run from";
            // 
            // rdioBn_mobeamTab_useRAMTab
            // 
            rdioBn_mobeamTab_useRAMTab.Location = new Point(6, 14);
            rdioBn_mobeamTab_useRAMTab.Size = new Size(73, 17);
            rdioBn_mobeamTab_useRAMTab.Name = "rdioBn_mobeamTab_useRAMTab";
            rdioBn_mobeamTab_useRAMTab.Text = "RAM tab";
            // 
            // rdioBn_mobeamTab_usePatternTab
            // 
            rdioBn_mobeamTab_usePatternTab.Location = new Point(87, 14);
            rdioBn_mobeamTab_usePatternTab.Size = new Size(101, 17);
            rdioBn_mobeamTab_usePatternTab.Name = "rdioBn_mobeamTab_usePatternTab";
            rdioBn_mobeamTab_usePatternTab.Text = "Pattern tab";
            // 
            // b_mobeamTabRun
            // 
            b_mobeamTabRun.Location = new Point(210, 180);
            b_mobeamTabRun.Size = new Size(75, 23);
            b_mobeamTabRun.Name = "b_mobeamTabRun";
            b_mobeamTabRun.Text = "RUN";
            b_mobeamTabRun.Click += new EventHandler(b_mobeamTabRun_Click);
            // 
            // tabPage_irbeam_pattern
            // 
            tabPage_irbeam_pattern.Controls.Add(panel_irbeam_pattern);
            tabPage_irbeam_pattern.Name = "tabPage_irbeam_pattern";
            tabPage_irbeam_pattern.Text = "Pattern";
            tabPage_irbeam_pattern.UseVisualStyleBackColor = true;
            // 
            // panel_irbeam_pattern
            // 
            panel_irbeam_pattern.Controls.Add(l_irbeam1_beamingShow);
            panel_irbeam_pattern.Controls.Add(gpBx_irbeam_pattern);
            panel_irbeam_pattern.Controls.Add(b_barcodeTab_runCode);
            panel_irbeam_pattern.Controls.Add(b_irbeamPatternTab_help);
            panel_irbeam_pattern.Controls.Add(groupBox_irbeam0_tx);
            panel_irbeam_pattern.Controls.Add(gpBx_irbeamCode39);
            panel_irbeam_pattern.Dock = DockStyle.Fill;
            panel_irbeam_pattern.AutoScroll = true;
            panel_irbeam_pattern.Name = "panel_irbeam_pattern";
            // 
            // l_irbeam1_beamingShow
            // 
            l_irbeam1_beamingShow.AutoSize = true;
            l_irbeam1_beamingShow.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            l_irbeam1_beamingShow.ForeColor = Color.Red;
            l_irbeam1_beamingShow.Location = new Point(4, 190);
            l_irbeam1_beamingShow.Name = "l_irbeam1_beamingShow";
            l_irbeam1_beamingShow.Size = new Size(100, 17);
            l_irbeam1_beamingShow.TabIndex = 447;
            l_irbeam1_beamingShow.Text = "Not Beaming";
            // 
            // gpBx_irbeam_pattern
            // 
            gpBx_irbeam_pattern.Controls.Add(rtbIrbeamPattern);
            gpBx_irbeam_pattern.Location = new Point(6, 230);
            gpBx_irbeam_pattern.Size = new Size(391, 187);
            gpBx_irbeam_pattern.Name = "gpBx_irbeam_pattern";
            gpBx_irbeam_pattern.Text = "Pattern";
            // 
            // rtbIrbeamPattern
            // 
            rtbIrbeamPattern.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rtbIrbeamPattern.Location = new Point(4, 97);
            rtbIrbeamPattern.Name = "rtbIrbeamPattern";
            rtbIrbeamPattern.Size = new Size(379, 82);
            rtbIrbeamPattern.TabIndex = 448;
            rtbIrbeamPattern.MouseCaptureChanged += new EventHandler(rtbIrbeamPattern_MouseCaptureChanged);
            // 
            // b_barcodeTab_runCode
            // 
            b_barcodeTab_runCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            b_barcodeTab_runCode.Location = new Point(292, 188);
            b_barcodeTab_runCode.Name = "b_barcodeTab_runCode";
            b_barcodeTab_runCode.Size = new Size(59, 23);
            b_barcodeTab_runCode.TabIndex = 442;
            b_barcodeTab_runCode.Text = "RUN";
            b_barcodeTab_runCode.UseVisualStyleBackColor = true;
            b_barcodeTab_runCode.Click += new EventHandler(b_PatternTab_runCode_Click);
            // 
            // b_irbeamPatternTab_help
            // 
            b_irbeamPatternTab_help.Location = new Point(357, 186);
            b_irbeamPatternTab_help.Name = "b_irbeamPatternTab_help";
            b_irbeamPatternTab_help.Size = new Size(26, 26);
            b_irbeamPatternTab_help.TabIndex = 440;
            b_irbeamPatternTab_help.UseVisualStyleBackColor = true;
            b_irbeamPatternTab_help.Text = "irbeam Pattern Tab help";
            b_irbeamPatternTab_help.Click += new EventHandler(b_irbeamPatternTab_help_Click);
            // 
            // groupBox_irbeam0_tx
            // 
            groupBox_irbeam0_tx.Controls.Add(nud_barcodeTab_code39Size);
            groupBox_irbeam0_tx.Controls.Add(checkBox_irbeamTxRamdomCode);
            groupBox_irbeam0_tx.Controls.Add(radioButton_irbeamTxCode39);
            groupBox_irbeam0_tx.Controls.Add(radioButton_irbeamTxUPCA);
            groupBox_irbeam0_tx.Controls.Add(l_irbeam0digits);
            groupBox_irbeam0_tx.Controls.Add(txtBx_irbeamPatternDigits);
            groupBox_irbeam0_tx.Location = new Point(4, 13);
            groupBox_irbeam0_tx.Name = "groupBox_irbeam0_tx";
            groupBox_irbeam0_tx.TabIndex = 436;
            groupBox_irbeam0_tx.TabStop = false;
            groupBox_irbeam0_tx.Text = "BARCODE TO RAM PATTERN CONVERTER";
            groupBox_irbeam0_tx.Size = new Size(381, 67);
            // 
            // gpBx_irbeamCode39
            // 
            gpBx_irbeamCode39.Location = new Point(6, 496);
            gpBx_irbeamCode39.Size = new Size(68, 38);
            gpBx_irbeamCode39.Name = "gpBx_irbeamCode39";
            gpBx_irbeamCode39.Text = "Code39";
            // 
            // nud_barcodeTab_code39Size
            // 
            nud_barcodeTab_code39Size.Enabled = false;
            nud_barcodeTab_code39Size.Location = new Point(327, 38);
            nud_barcodeTab_code39Size.Maximum = new decimal(new int[] { 55, 0, 0, 0});
            nud_barcodeTab_code39Size.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            nud_barcodeTab_code39Size.Name = "nud_barcodeTab_code39Size";
            nud_barcodeTab_code39Size.Size = new Size(46, 20);
            nud_barcodeTab_code39Size.TabIndex = 446;
            nud_barcodeTab_code39Size.Value = new decimal(new int[] { 19, 0, 0, 0});
            // 
            // checkBox_irbeamTxRamdomCode
            // 
            checkBox_irbeamTxRamdomCode.AutoSize = true;
            checkBox_irbeamTxRamdomCode.Checked = true;
            checkBox_irbeamTxRamdomCode.CheckState = CheckState.Checked;
            checkBox_irbeamTxRamdomCode.Location = new Point(201, 18);
            checkBox_irbeamTxRamdomCode.Name = "checkBox_irbeamTxRamdomCode";
            checkBox_irbeamTxRamdomCode.Size = new Size(124, 17);
            checkBox_irbeamTxRamdomCode.TabIndex = 438;
            checkBox_irbeamTxRamdomCode.Text = "GENERATE DIGITS";
            checkBox_irbeamTxRamdomCode.UseVisualStyleBackColor = true;
            checkBox_irbeamTxRamdomCode.CheckedChanged += new EventHandler(checkBox_irbeamTxRamdomCode_CheckedChanged);
            // 
            // radioButton_irbeamTxCode39
            // 
            radioButton_irbeamTxCode39.AutoSize = true;
            radioButton_irbeamTxCode39.Location = new Point(70, 19);
            radioButton_irbeamTxCode39.Name = "radioButton_irbeamTxCode39";
            radioButton_irbeamTxCode39.Size = new Size(67, 17);
            radioButton_irbeamTxCode39.TabIndex = 1;
            radioButton_irbeamTxCode39.Text = "CODE39";
            radioButton_irbeamTxCode39.UseVisualStyleBackColor = true;
            radioButton_irbeamTxCode39.CheckedChanged += new EventHandler(radioButton_irbeamTxCode39_CheckedChanged);
            // 
            // radioButton_irbeamTxUPCA
            // 
            radioButton_irbeamTxUPCA.AutoSize = true;
            radioButton_irbeamTxUPCA.Checked = true;
            radioButton_irbeamTxUPCA.Location = new Point(7, 19);
            radioButton_irbeamTxUPCA.Name = "radioButton_irbeamTxUPCA";
            radioButton_irbeamTxUPCA.Size = new Size(57, 17);
            radioButton_irbeamTxUPCA.TabIndex = 0;
            radioButton_irbeamTxUPCA.TabStop = true;
            radioButton_irbeamTxUPCA.Text = "UPC-A";
            radioButton_irbeamTxUPCA.UseVisualStyleBackColor = true;
            // 
            // l_irbeam0digits
            // 
            l_irbeam0digits.AutoSize = true;
            l_irbeam0digits.Location = new Point(6, 42);
            l_irbeam0digits.Name = "l_irbeam0digits";
            l_irbeam0digits.Size = new Size(46, 13);
            l_irbeam0digits.TabIndex = 437;
            l_irbeam0digits.Text = "DIGITS:";
            l_irbeam0digits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBx_irbeamPatternDigits
            // 
            txtBx_irbeamPatternDigits.Location = new Point(54, 39);
            txtBx_irbeamPatternDigits.Name = "txtBx_irbeamPatternDigits";
            txtBx_irbeamPatternDigits.Size = new Size(199, 20);
            txtBx_irbeamPatternDigits.TabIndex = 3;
            txtBx_irbeamPatternDigits.Text = "059280201638";
            // 
            // tabPage_irbeam_validation
            // 
            tabPage_irbeam_validation.Controls.Add(panel_mobeam);
            tabPage_irbeam_validation.Name = "tabPage_irbeam_validation";
            tabPage_irbeam_validation.Text = "Validation";
            tabPage_irbeam_validation.UseVisualStyleBackColor = true;
            tabPage_irbeam_validation.Leave += new EventHandler(tabPage_irbeam_validation_Leave);
            // 
            // b_irbeamValidateTab_help
            // 
            b_irbeamValidateTab_help.Location = new Point(6, 6);
            b_irbeamValidateTab_help.Size = new Size(75, 23);
            b_irbeamValidateTab_help.Name = "b_irbeamValidateTab_help";
            b_irbeamValidateTab_help.Text = "?";
            b_irbeamValidateTab_help.Click += new EventHandler(b_irbeamValidateTab_help_Click);
            // 
            // panel_mobeam
            // 
            panel_mobeam.Controls.Add(b_irbeamValidateTab_help);
            panel_mobeam.Controls.Add(grpBx_mobeam0);
            panel_mobeam.Dock = DockStyle.Fill;
            panel_mobeam.AutoScroll = true;
            panel_mobeam.Name = "panel_mobeam";
            // 
            // grpBx_mobeam0
            // 
            grpBx_mobeam0.Controls.Add(l_mobeam_times2xmit);
            grpBx_mobeam0.Controls.Add(txtBx_mobeam_times2xmit);
            grpBx_mobeam0.Controls.Add(chckBx_mobeam_randomCode);
            grpBx_mobeam0.Controls.Add(l_mobeam_upc_a);
            grpBx_mobeam0.Controls.Add(txtBx_mobeam_barcode);
            grpBx_mobeam0.Controls.Add(l_mobeam_current_ms);
            grpBx_mobeam0.Controls.Add(cmb_mobeam_LDR);
            grpBx_mobeam0.Controls.Add(l_mobeam_PBUSY);
            grpBx_mobeam0.Controls.Add(b_mobeam_write);
            grpBx_mobeam0.Controls.Add(cbFuncMobeamModeEnable);
            grpBx_mobeam0.Location = new Point(6, 35);
            grpBx_mobeam0.Size = new Size(354, 94);
            grpBx_mobeam0.Name = "grpBx_mobeam0";
            grpBx_mobeam0.Text = "mobeam";
            // 
            // l_mobeam_times2xmit
            // 
            l_mobeam_times2xmit.Location = new Point(6, 14);
            l_mobeam_times2xmit.Size = new Size(41, 17);
            l_mobeam_times2xmit.Name = "l_mobeam_times2xmit";
            l_mobeam_times2xmit.Text = "Times";
            // 
            // txtBx_mobeam_times2xmit
            // 
            txtBx_mobeam_times2xmit.Location = new Point(55, 14);
            txtBx_mobeam_times2xmit.Size = new Size(80, 20);
            txtBx_mobeam_times2xmit.Name = "txtBx_mobeam_times2xmit";
            // 
            // chckBx_mobeam_randomCode
            // 
            chckBx_mobeam_randomCode.Location = new Point(143, 14);
            chckBx_mobeam_randomCode.Size = new Size(66, 17);
            chckBx_mobeam_randomCode.Name = "chckBx_mobeam_randomCode";
            chckBx_mobeam_randomCode.Text = "Random";
            // 
            // l_mobeam_upc_a
            // 
            l_mobeam_upc_a.Location = new Point(217, 14);
            l_mobeam_upc_a.Size = new Size(41, 17);
            l_mobeam_upc_a.Name = "l_mobeam_upc_a";
            l_mobeam_upc_a.Text = "UPC-A";
            // 
            // txtBx_mobeam_barcode
            // 
            txtBx_mobeam_barcode.Location = new Point(266, 14);
            txtBx_mobeam_barcode.Size = new Size(80, 20);
            txtBx_mobeam_barcode.Name = "txtBx_mobeam_barcode";
            // 
            // l_mobeam_current_ms
            // 
            l_mobeam_current_ms.Location = new Point(6, 40);
            l_mobeam_current_ms.Size = new Size(48, 17);
            l_mobeam_current_ms.Name = "l_mobeam_current_ms";
            l_mobeam_current_ms.Text = "LDR mA";
            // 
            // cmb_mobeam_LDR
            // 
            cmb_mobeam_LDR.Location = new Point(62, 40);
            cmb_mobeam_LDR.Size = new Size(90, 21);
            cmb_mobeam_LDR.Items.AddRange(new object[] { "100.0", "50.0", "25.0", "12.5", "300.0", "200.0", "150.0", "75.0", "37.5", "18.5"});
            cmb_mobeam_LDR.Name = "cmb_mobeam_LDR";
            cmb_mobeam_LDR.SelectedIndexChanged += new EventHandler(cmb_mobeam_LDR_SelectedIndexChanged);
            cmb_mobeam_LDR.SelectedValueChanged += new EventHandler(cmb_mobeam_LDR_SelectedValueChanged);
            // 
            // l_mobeam_PBUSY
            // 
            l_mobeam_PBUSY.Location = new Point(160, 40);
            l_mobeam_PBUSY.Size = new Size(41, 17);
            l_mobeam_PBUSY.Name = "l_mobeam_PBUSY";
            l_mobeam_PBUSY.Text = "PBUSY";
            // 
            // b_mobeam_write
            // 
            b_mobeam_write.Location = new Point(209, 40);
            b_mobeam_write.Size = new Size(75, 23);
            b_mobeam_write.Name = "b_mobeam_write";
            b_mobeam_write.Text = "Write";
            b_mobeam_write.Click += new EventHandler(b_mobeam_write_Click);
            // 
            // cbFuncMobeamModeEnable
            // 
            cbFuncMobeamModeEnable.Location = new Point(6, 69);
            cbFuncMobeamModeEnable.Size = new Size(101, 17);
            cbFuncMobeamModeEnable.Name = "cbFuncMobeamModeEnable";
            cbFuncMobeamModeEnable.Text = "mobeam mode";
            cbFuncMobeamModeEnable.CheckedChanged += new EventHandler(cbFuncMobeamModeEnable_CheckedChanged);
            // 
            // l_nLuxEq_CPL
            // 
            l_nLuxEq_CPL.AutoSize = true;
            l_nLuxEq_CPL.Location = new Point(41, 11);
            l_nLuxEq_CPL.Margin = new Padding(4, 0, 4, 0);
            l_nLuxEq_CPL.Name = "l_nLuxEq_CPL";
            l_nLuxEq_CPL.Size = new Size(27, 13);
            l_nLuxEq_CPL.TabIndex = 331;
            l_nLuxEq_CPL.Text = "CPL";
            // 
            // nLuxEq_CPL
            // 
            nLuxEq_CPL.BackColor = Color.Transparent;
            nLuxEq_CPL.Cursor = Cursors.Default;
            nLuxEq_CPL.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nLuxEq_CPL.ForeColor = SystemColors.ControlText;
            nLuxEq_CPL.Location = new Point(23, 24);
            nLuxEq_CPL.Name = "nLuxEq_CPL";
            nLuxEq_CPL.RightToLeft = RightToLeft.No;
            nLuxEq_CPL.Size = new Size(43, 20);
            nLuxEq_CPL.TabIndex = 330;
            nLuxEq_CPL.Text = "0";
            nLuxEq_CPL.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_nLuxEq_CalcLux
            // 
            l_nLuxEq_CalcLux.AutoSize = true;
            l_nLuxEq_CalcLux.Location = new Point(23, 138);
            l_nLuxEq_CalcLux.Margin = new Padding(4, 0, 4, 0);
            l_nLuxEq_CalcLux.Name = "l_nLuxEq_CalcLux";
            l_nLuxEq_CalcLux.Size = new Size(48, 13);
            l_nLuxEq_CalcLux.TabIndex = 323;
            l_nLuxEq_CalcLux.Text = "Calc Lux";
            // 
            // nLuxEq_CalcLux
            // 
            nLuxEq_CalcLux.BackColor = Color.Transparent;
            nLuxEq_CalcLux.Cursor = Cursors.Default;
            nLuxEq_CalcLux.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nLuxEq_CalcLux.ForeColor = SystemColors.ControlText;
            nLuxEq_CalcLux.Location = new Point(23, 151);
            nLuxEq_CalcLux.Name = "nLuxEq_CalcLux";
            nLuxEq_CalcLux.RightToLeft = RightToLeft.No;
            nLuxEq_CalcLux.Size = new Size(43, 20);
            nLuxEq_CalcLux.TabIndex = 322;
            nLuxEq_CalcLux.Text = "0";
            nLuxEq_CalcLux.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_nLuxEq_CalcLux2
            // 
            l_nLuxEq_CalcLux2.AutoSize = true;
            l_nLuxEq_CalcLux2.Location = new Point(13, 95);
            l_nLuxEq_CalcLux2.Margin = new Padding(4, 0, 4, 0);
            l_nLuxEq_CalcLux2.Name = "l_nLuxEq_CalcLux2";
            l_nLuxEq_CalcLux2.Size = new Size(54, 13);
            l_nLuxEq_CalcLux2.TabIndex = 321;
            l_nLuxEq_CalcLux2.Text = "Calc Lux2";
            // 
            // nLuxEq_CalcLux2
            // 
            nLuxEq_CalcLux2.BackColor = Color.Transparent;
            nLuxEq_CalcLux2.Cursor = Cursors.Default;
            nLuxEq_CalcLux2.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nLuxEq_CalcLux2.ForeColor = SystemColors.ControlText;
            nLuxEq_CalcLux2.Location = new Point(23, 108);
            nLuxEq_CalcLux2.Name = "nLuxEq_CalcLux2";
            nLuxEq_CalcLux2.RightToLeft = RightToLeft.No;
            nLuxEq_CalcLux2.Size = new Size(43, 20);
            nLuxEq_CalcLux2.TabIndex = 320;
            nLuxEq_CalcLux2.Text = "0";
            nLuxEq_CalcLux2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_nLuxEq_CalcLux1
            // 
            l_nLuxEq_CalcLux1.AutoSize = true;
            l_nLuxEq_CalcLux1.Location = new Point(14, 53);
            l_nLuxEq_CalcLux1.Margin = new Padding(4, 0, 4, 0);
            l_nLuxEq_CalcLux1.Name = "l_nLuxEq_CalcLux1";
            l_nLuxEq_CalcLux1.Size = new Size(54, 13);
            l_nLuxEq_CalcLux1.TabIndex = 319;
            l_nLuxEq_CalcLux1.Text = "Calc Lux1";
            // 
            // nLuxEq_CalcLux1
            // 
            nLuxEq_CalcLux1.BackColor = Color.Transparent;
            nLuxEq_CalcLux1.Cursor = Cursors.Default;
            nLuxEq_CalcLux1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nLuxEq_CalcLux1.ForeColor = SystemColors.ControlText;
            nLuxEq_CalcLux1.Location = new Point(25, 66);
            nLuxEq_CalcLux1.Name = "nLuxEq_CalcLux1";
            nLuxEq_CalcLux1.RightToLeft = RightToLeft.No;
            nLuxEq_CalcLux1.Size = new Size(43, 20);
            nLuxEq_CalcLux1.TabIndex = 318;
            nLuxEq_CalcLux1.Text = "0";
            nLuxEq_CalcLux1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labInputLabel
            // 
            labInputLabel.AutoSize = true;
            labInputLabel.Location = new Point(5, 32);
            labInputLabel.Name = "labInputLabel";
            labInputLabel.Size = new Size(31, 13);
            labInputLabel.TabIndex = 264;
            labInputLabel.Text = "Input";
        }

        private void InitializeComponentPart6()
        {
            // 
            // labOutputLabel
            // 
            labOutputLabel.AutoSize = true;
            labOutputLabel.Location = new Point(398, 32);
            labOutputLabel.Name = "labOutputLabel";
            labOutputLabel.Size = new Size(39, 13);
            labOutputLabel.TabIndex = 267;
            labOutputLabel.Text = "Output";
            // 
            // nPartName
            // 
            nPartName.BackColor = SystemColors.Control;
            nPartName.Cursor = Cursors.Default;
            nPartName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nPartName.ForeColor = SystemColors.ControlText;
            nPartName.Location = new Point(217, 31);
            nPartName.Name = "nPartName";
            nPartName.RightToLeft = RightToLeft.No;
            nPartName.Size = new Size(167, 17);
            nPartName.TabIndex = 268;
            nPartName.Text = "TxL";
            nPartName.TextAlign = ContentAlignment.TopRight;
            // 
            // nLogCount
            // 
            nLogCount.AutoSize = true;
            nLogCount.Location = new Point(566, 320);
            nLogCount.Margin = new Padding(4, 0, 4, 0);
            nLogCount.Name = "nLogCount";
            nLogCount.Size = new Size(13, 13);
            nLogCount.TabIndex = 271;
            nLogCount.Text = "0";
            // 
            // bLog
            // 
            bLog.BackColor = SystemColors.Control;
            bLog.Cursor = Cursors.Default;
            bLog.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bLog.ForeColor = SystemColors.ControlText;
            bLog.Location = new Point(515, 309);
            bLog.Name = "bLog";
            bLog.RightToLeft = RightToLeft.No;
            bLog.Size = new Size(45, 25);
            bLog.TabIndex = 258;
            bLog.Text = "Log";
            bLog.UseVisualStyleBackColor = false;
            bLog.Click += new EventHandler(bLog_Click);
            // 
            // nTimeSpan
            // 
            nTimeSpan.AutoSize = true;
            nTimeSpan.Location = new Point(623, 320);
            nTimeSpan.Margin = new Padding(4, 0, 4, 0);
            nTimeSpan.Name = "nTimeSpan";
            nTimeSpan.Size = new Size(13, 13);
            nTimeSpan.TabIndex = 277;
            nTimeSpan.Text = "0";
            // 
            // tabOutputHisto
            // 
            tabOutputHisto.Controls.Add(l_cbHistBuckets);
            tabOutputHisto.Controls.Add(cbHistBuckets);
            tabOutputHisto.Controls.Add(l_nSampleCountHisto);
            tabOutputHisto.Controls.Add(nSampleCountHisto);
            tabOutputHisto.Controls.Add(bHistoProxEvent);
            tabOutputHisto.Controls.Add(bMode);
            tabOutputHisto.Controls.Add(bHistoClear);
            tabOutputHisto.Controls.Add(nHistoNumStdev);
            tabOutputHisto.Controls.Add(nHistoMaxMin);
            tabOutputHisto.Controls.Add(nHistoProx);
            tabOutputHisto.Controls.Add(nStdev);
            tabOutputHisto.Controls.Add(nHistoMax);
            tabOutputHisto.Controls.Add(nHistoMin);
            tabOutputHisto.Location = new Point(4, 22);
            tabOutputHisto.Name = "tabOutputHisto";
            tabOutputHisto.Padding = new Padding(3);
            tabOutputHisto.Size = new Size(375, 218);
            tabOutputHisto.TabIndex = 3;
            tabOutputHisto.Text = "Histo";
            tabOutputHisto.UseVisualStyleBackColor = true;
            // 
            // l_cbHistBuckets
            // 
            l_cbHistBuckets.AutoSize = true;
            l_cbHistBuckets.Location = new Point(13, 128);
            l_cbHistBuckets.Margin = new Padding(4, 0, 4, 0);
            l_cbHistBuckets.Name = "l_cbHistBuckets";
            l_cbHistBuckets.Size = new Size(46, 13);
            l_cbHistBuckets.TabIndex = 349;
            l_cbHistBuckets.Text = "Buckets";
            // 
            // cbHistBuckets
            // 
            cbHistBuckets.DropDownHeight = 130;
            cbHistBuckets.FormattingEnabled = true;
            cbHistBuckets.IntegralHeight = false;
            cbHistBuckets.Items.AddRange(new object[] { "32", "64", "128", "256"});
            cbHistBuckets.Location = new Point(12, 148);
            cbHistBuckets.Name = "cbHistBuckets";
            cbHistBuckets.Size = new Size(47, 21);
            cbHistBuckets.TabIndex = 348;
            cbHistBuckets.Text = "32";
            cbHistBuckets.SelectedIndexChanged += new EventHandler(cbHistBuckets_SelectedIndexChanged);
            // 
            // l_nSampleCountHisto
            // 
            l_nSampleCountHisto.AutoSize = true;
            l_nSampleCountHisto.Location = new Point(8, 27);
            l_nSampleCountHisto.Margin = new Padding(4, 0, 4, 0);
            l_nSampleCountHisto.Name = "l_nSampleCountHisto";
            l_nSampleCountHisto.Size = new Size(71, 13);
            l_nSampleCountHisto.TabIndex = 347;
            l_nSampleCountHisto.Text = "Prox Samples";
            // 
            // nSampleCountHisto
            // 
            nSampleCountHisto.AutoSize = true;
            nSampleCountHisto.Location = new Point(17, 45);
            nSampleCountHisto.Margin = new Padding(4, 0, 4, 0);
            nSampleCountHisto.Name = "nSampleCountHisto";
            nSampleCountHisto.Size = new Size(13, 13);
            nSampleCountHisto.TabIndex = 346;
            nSampleCountHisto.Text = "0";
            // 
            // bHistoProxEvent
            // 
            bHistoProxEvent.BackColor = SystemColors.Control;
            bHistoProxEvent.Cursor = Cursors.Default;
            bHistoProxEvent.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bHistoProxEvent.ForeColor = SystemColors.ControlText;
            bHistoProxEvent.Location = new Point(9, 175);
            bHistoProxEvent.Name = "bHistoProxEvent";
            bHistoProxEvent.RightToLeft = RightToLeft.No;
            bHistoProxEvent.Size = new Size(53, 36);
            bHistoProxEvent.TabIndex = 330;
            bHistoProxEvent.Text = "Prox Event";
            bHistoProxEvent.UseVisualStyleBackColor = false;
            // 
            // bMode
            // 
            bMode.BackColor = SystemColors.Control;
            bMode.Cursor = Cursors.Default;
            bMode.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bMode.ForeColor = SystemColors.ControlText;
            bMode.Location = new Point(9, 93);
            bMode.Name = "bMode";
            bMode.RightToLeft = RightToLeft.No;
            bMode.Size = new Size(51, 29);
            bMode.TabIndex = 329;
            bMode.Text = "Mode";
            bMode.UseVisualStyleBackColor = false;
            bMode.Click += new EventHandler(bMode_Click);
            // 
            // bHistoClear
            // 
            bHistoClear.BackColor = SystemColors.Control;
            bHistoClear.Cursor = Cursors.Default;
            bHistoClear.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bHistoClear.ForeColor = SystemColors.ControlText;
            bHistoClear.Location = new Point(9, 61);
            bHistoClear.Name = "bHistoClear";
            bHistoClear.RightToLeft = RightToLeft.No;
            bHistoClear.Size = new Size(51, 29);
            bHistoClear.TabIndex = 328;
            bHistoClear.Text = "Clear";
            bHistoClear.UseVisualStyleBackColor = false;
            bHistoClear.Click += new EventHandler(bHistoClear_Click);
            // 
            // nHistoNumStdev
            // 
            nHistoNumStdev.AutoSize = true;
            nHistoNumStdev.Location = new Point(298, 9);
            nHistoNumStdev.Margin = new Padding(4, 0, 4, 0);
            nHistoNumStdev.Name = "nHistoNumStdev";
            nHistoNumStdev.Size = new Size(42, 13);
            nHistoNumStdev.TabIndex = 327;
            nHistoNumStdev.Text = "#Stdev";
            // 
            // nHistoMaxMin
            // 
            nHistoMaxMin.AutoSize = true;
            nHistoMaxMin.Location = new Point(147, 9);
            nHistoMaxMin.Margin = new Padding(4, 0, 4, 0);
            nHistoMaxMin.Name = "nHistoMaxMin";
            nHistoMaxMin.Size = new Size(44, 13);
            nHistoMaxMin.TabIndex = 326;
            nHistoMaxMin.Text = "MaxMin";
            // 
            // nHistoProx
            // 
            nHistoProx.AutoSize = true;
            nHistoProx.Location = new Point(209, 198);
            nHistoProx.Margin = new Padding(4, 0, 4, 0);
            nHistoProx.Name = "nHistoProx";
            nHistoProx.Size = new Size(28, 13);
            nHistoProx.TabIndex = 325;
            nHistoProx.Text = "Prox";
            // 
            // nStdev
            // 
            nStdev.AutoSize = true;
            nStdev.Location = new Point(8, 9);
            nStdev.Margin = new Padding(4, 0, 4, 0);
            nStdev.Name = "nStdev";
            nStdev.Size = new Size(35, 13);
            nStdev.TabIndex = 324;
            nStdev.Text = "Stdev";
            // 
            // nHistoMax
            // 
            nHistoMax.AutoSize = true;
            nHistoMax.Location = new Point(332, 198);
            nHistoMax.Margin = new Padding(4, 0, 4, 0);
            nHistoMax.Name = "nHistoMax";
            nHistoMax.Size = new Size(27, 13);
            nHistoMax.TabIndex = 323;
            nHistoMax.Text = "Max";
            // 
            // nHistoMin
            // 
            nHistoMin.AutoSize = true;
            nHistoMin.Location = new Point(89, 198);
            nHistoMin.Margin = new Padding(4, 0, 4, 0);
            nHistoMin.Name = "nHistoMin";
            nHistoMin.Size = new Size(24, 13);
            nHistoMin.TabIndex = 322;
            nHistoMin.Text = "Min";
            // 
            // tabOutputFunctional
            // 
            tabOutputFunctional.Controls.Add(gOutFunctProx);
            tabOutputFunctional.Controls.Add(gOutFunctALS);
            tabOutputFunctional.Location = new Point(4, 22);
            tabOutputFunctional.Name = "tabOutputFunctional";
            tabOutputFunctional.Padding = new Padding(3);
            tabOutputFunctional.Size = new Size(375, 218);
            tabOutputFunctional.TabIndex = 1;
            tabOutputFunctional.Text = "Functional";
            tabOutputFunctional.UseVisualStyleBackColor = true;
            // 
            // gOutFunctProx
            // 
            gOutFunctProx.Controls.Add(l_nFcnProxValue);
            gOutFunctProx.Controls.Add(l_nSampleCount);
            gOutFunctProx.Controls.Add(nFcnProxValue);
            gOutFunctProx.Controls.Add(nFcnProxAvg);
            gOutFunctProx.Controls.Add(nFcnStdev);
            gOutFunctProx.Controls.Add(nFcnProxDetect);
            gOutFunctProx.Controls.Add(nSampleCount);
            gOutFunctProx.Location = new Point(186, 8);
            gOutFunctProx.Name = "gOutFunctProx";
            gOutFunctProx.Size = new Size(175, 203);
            gOutFunctProx.TabIndex = 293;
            gOutFunctProx.TabStop = false;
            gOutFunctProx.Text = "Proximity";
            // 
            // l_nFcnProxValue
            // 
            l_nFcnProxValue.AutoSize = true;
            l_nFcnProxValue.Location = new Point(58, 20);
            l_nFcnProxValue.Margin = new Padding(4, 0, 4, 0);
            l_nFcnProxValue.Name = "l_nFcnProxValue";
            l_nFcnProxValue.Size = new Size(84, 13);
            l_nFcnProxValue.TabIndex = 337;
            l_nFcnProxValue.Text = "Raw Prox Count";
            // 
            // l_nSampleCount
            // 
            l_nSampleCount.AutoSize = true;
            l_nSampleCount.Location = new Point(11, 69);
            l_nSampleCount.Margin = new Padding(4, 0, 4, 0);
            l_nSampleCount.Name = "l_nSampleCount";
            l_nSampleCount.Size = new Size(71, 13);
            l_nSampleCount.TabIndex = 293;
            l_nSampleCount.Text = "Prox Samples";
            // 
            // nFcnProxValue
            // 
            nFcnProxValue.BackColor = Color.Transparent;
            nFcnProxValue.Cursor = Cursors.Default;
            nFcnProxValue.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nFcnProxValue.ForeColor = SystemColors.ControlText;
            nFcnProxValue.Location = new Point(9, 20);
            nFcnProxValue.Name = "nFcnProxValue";
            nFcnProxValue.RightToLeft = RightToLeft.No;
            nFcnProxValue.Size = new Size(42, 19);
            nFcnProxValue.TabIndex = 65;
            nFcnProxValue.Text = "0";
            nFcnProxValue.TextAlign = ContentAlignment.TopRight;
            // 
            // nFcnProxAvg
            // 
            nFcnProxAvg.AutoSize = true;
            nFcnProxAvg.Location = new Point(10, 45);
            nFcnProxAvg.Margin = new Padding(4, 0, 4, 0);
            nFcnProxAvg.Name = "nFcnProxAvg";
            nFcnProxAvg.Size = new Size(65, 13);
            nFcnProxAvg.TabIndex = 292;
            nFcnProxAvg.Text = "ProxAvg = 0";
            // 
            // nFcnStdev
            // 
            nFcnStdev.AutoSize = true;
            nFcnStdev.Location = new Point(99, 45);
            nFcnStdev.Margin = new Padding(4, 0, 4, 0);
            nFcnStdev.Name = "nFcnStdev";
            nFcnStdev.Size = new Size(53, 13);
            nFcnStdev.TabIndex = 291;
            nFcnStdev.Text = "Stdev = 0";
            // 
            // nFcnProxDetect
            // 
            nFcnProxDetect.BackColor = SystemColors.Control;
            nFcnProxDetect.Cursor = Cursors.Default;
            nFcnProxDetect.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnProxDetect.ForeColor = SystemColors.ControlText;
            nFcnProxDetect.Location = new Point(13, 95);
            nFcnProxDetect.Name = "nFcnProxDetect";
            nFcnProxDetect.RightToLeft = RightToLeft.No;
            nFcnProxDetect.Size = new Size(148, 33);
            nFcnProxDetect.TabIndex = 212;
            nFcnProxDetect.Text = "Prox Detect";
            nFcnProxDetect.UseVisualStyleBackColor = false;
            // 
            // nSampleCount
            // 
            nSampleCount.AutoSize = true;
            nSampleCount.Location = new Point(94, 69);
            nSampleCount.Margin = new Padding(4, 0, 4, 0);
            nSampleCount.Name = "nSampleCount";
            nSampleCount.Size = new Size(13, 13);
            nSampleCount.TabIndex = 286;
            nSampleCount.Text = "0";
            // 
            // gOutFunctALS
            // 
            gOutFunctALS.Controls.Add(nFcnCustomLux);
            gOutFunctALS.Controls.Add(nFcnCustomLuxValue);
            gOutFunctALS.Controls.Add(l_tGA);
            gOutFunctALS.Controls.Add(bBacklight);
            gOutFunctALS.Controls.Add(nFcnLUX2);
            gOutFunctALS.Controls.Add(nFcnSaturation);
            gOutFunctALS.Controls.Add(nFcnLUX1);
            gOutFunctALS.Controls.Add(txtFcnChR);
            gOutFunctALS.Controls.Add(nFcnChRValue);
            gOutFunctALS.Controls.Add(txtFcnChC);
            gOutFunctALS.Controls.Add(l_nFcnLUX1);
            gOutFunctALS.Controls.Add(nFcnIR_Clear);
            gOutFunctALS.Controls.Add(l_nFcnIR_Clear);
            gOutFunctALS.Controls.Add(nFcnChCValue);
            gOutFunctALS.Controls.Add(tGA);
            gOutFunctALS.Location = new Point(14, 8);
            gOutFunctALS.Name = "gOutFunctALS";
            gOutFunctALS.TabIndex = 210;
            gOutFunctALS.TabStop = false;
            gOutFunctALS.Text = "ALS";
            gOutFunctALS.Size = new Size(162, 204);
            // 
            // nFcnCustomLux
            // 
            nFcnCustomLux.BackColor = Color.Transparent;
            nFcnCustomLux.Cursor = Cursors.Default;
            nFcnCustomLux.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnCustomLux.ForeColor = SystemColors.ControlText;
            nFcnCustomLux.Location = new Point(2, 119);
            nFcnCustomLux.Name = "nFcnCustomLux";
            nFcnCustomLux.RightToLeft = RightToLeft.No;
            nFcnCustomLux.Size = new Size(70, 18);
            nFcnCustomLux.TabIndex = 295;
            nFcnCustomLux.Text = ".";
            // 
            // nFcnCustomLuxValue
            // 
            nFcnCustomLuxValue.BackColor = Color.Transparent;
            nFcnCustomLuxValue.Cursor = Cursors.Default;
            nFcnCustomLuxValue.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnCustomLuxValue.ForeColor = SystemColors.ControlText;
            nFcnCustomLuxValue.Location = new Point(82, 118);
            nFcnCustomLuxValue.Name = "nFcnCustomLuxValue";
            nFcnCustomLuxValue.RightToLeft = RightToLeft.No;
            nFcnCustomLuxValue.Size = new Size(62, 20);
            nFcnCustomLuxValue.TabIndex = 294;
            nFcnCustomLuxValue.Text = ".";
            nFcnCustomLuxValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_tGA
            // 
            l_tGA.AutoSize = true;
            l_tGA.BackColor = Color.Transparent;
            l_tGA.Cursor = Cursors.Default;
            l_tGA.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_tGA.ForeColor = SystemColors.ControlText;
            l_tGA.Location = new Point(3, 98);
            l_tGA.Name = "l_tGA";
            l_tGA.RightToLeft = RightToLeft.No;
            l_tGA.Size = new Size(23, 14);
            l_tGA.TabIndex = 294;
            l_tGA.Text = "GA";
            // 
            // bBacklight
            // 
            bBacklight.BackColor = SystemColors.Control;
            bBacklight.Cursor = Cursors.Default;
            bBacklight.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bBacklight.ForeColor = SystemColors.ControlText;
            bBacklight.Location = new Point(6, 165);
            bBacklight.Name = "bBacklight";
            bBacklight.RightToLeft = RightToLeft.No;
            bBacklight.Size = new Size(148, 31);
            bBacklight.TabIndex = 211;
            bBacklight.Text = "Backlight";
            bBacklight.UseVisualStyleBackColor = false;
            // 
            // nFcnLUX2
            // 
            nFcnLUX2.BackColor = Color.Transparent;
            nFcnLUX2.Cursor = Cursors.Default;
            nFcnLUX2.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnLUX2.ForeColor = SystemColors.ControlText;
            nFcnLUX2.Location = new Point(82, 95);
            nFcnLUX2.Name = "nFcnLUX2";
            nFcnLUX2.RightToLeft = RightToLeft.No;
            nFcnLUX2.Size = new Size(62, 20);
            nFcnLUX2.TabIndex = 215;
            nFcnLUX2.Text = "0";
            nFcnLUX2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nFcnSaturation
            // 
            nFcnSaturation.BackColor = Color.Transparent;
            nFcnSaturation.Cursor = Cursors.Default;
            nFcnSaturation.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnSaturation.ForeColor = SystemColors.ControlText;
            nFcnSaturation.Location = new Point(2, 143);
            nFcnSaturation.Name = "nFcnSaturation";
            nFcnSaturation.RightToLeft = RightToLeft.No;
            nFcnSaturation.Size = new Size(107, 18);
            nFcnSaturation.TabIndex = 293;
            nFcnSaturation.Text = ".";
            // 
            // nFcnLUX1
            // 
            nFcnLUX1.BackColor = Color.Transparent;
            nFcnLUX1.Cursor = Cursors.Default;
            nFcnLUX1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnLUX1.ForeColor = SystemColors.ControlText;
            nFcnLUX1.Location = new Point(80, 76);
            nFcnLUX1.Name = "nFcnLUX1";
            nFcnLUX1.RightToLeft = RightToLeft.No;
            nFcnLUX1.Size = new Size(64, 19);
            nFcnLUX1.TabIndex = 209;
            nFcnLUX1.Text = "0";
            nFcnLUX1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFcnChR
            // 
            txtFcnChR.BackColor = Color.Transparent;
            txtFcnChR.Cursor = Cursors.Default;
            txtFcnChR.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFcnChR.ForeColor = Color.Red;
            txtFcnChR.Location = new Point(2, 39);
            txtFcnChR.Name = "txtFcnChR";
            txtFcnChR.RightToLeft = RightToLeft.No;
            txtFcnChR.Size = new Size(57, 18);
            txtFcnChR.TabIndex = 155;
            txtFcnChR.Text = "CH1";
            // 
            // nFcnChRValue
            // 
            nFcnChRValue.BackColor = Color.Transparent;
            nFcnChRValue.Cursor = Cursors.Default;
            nFcnChRValue.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nFcnChRValue.ForeColor = Color.Red;
            nFcnChRValue.Location = new Point(77, 39);
            nFcnChRValue.Name = "nFcnChRValue";
            nFcnChRValue.RightToLeft = RightToLeft.No;
            nFcnChRValue.Size = new Size(67, 20);
            nFcnChRValue.TabIndex = 157;
            nFcnChRValue.Text = "0";
            nFcnChRValue.TextAlign = ContentAlignment.TopRight;
            // 
            // txtFcnChC
            // 
            txtFcnChC.BackColor = Color.Transparent;
            txtFcnChC.Cursor = Cursors.Default;
            txtFcnChC.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFcnChC.ForeColor = SystemColors.ControlText;
            txtFcnChC.Location = new Point(2, 19);
            txtFcnChC.Name = "txtFcnChC";
            txtFcnChC.RightToLeft = RightToLeft.No;
            txtFcnChC.Size = new Size(47, 17);
            txtFcnChC.TabIndex = 162;
            txtFcnChC.Text = "CH0";
            // 
            // l_nFcnLUX1
            // 
            l_nFcnLUX1.BackColor = Color.Transparent;
            l_nFcnLUX1.Cursor = Cursors.Default;
            l_nFcnLUX1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_nFcnLUX1.ForeColor = SystemColors.ControlText;
            l_nFcnLUX1.Location = new Point(2, 78);
            l_nFcnLUX1.Name = "l_nFcnLUX1";
            l_nFcnLUX1.RightToLeft = RightToLeft.No;
            l_nFcnLUX1.Size = new Size(65, 17);
            l_nFcnLUX1.TabIndex = 208;
            l_nFcnLUX1.Text = "LUX";
            // 
            // nFcnIR_Clear
            // 
            nFcnIR_Clear.BackColor = Color.Transparent;
            nFcnIR_Clear.Cursor = Cursors.Default;
            nFcnIR_Clear.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nFcnIR_Clear.ForeColor = SystemColors.ControlText;
            nFcnIR_Clear.Location = new Point(75, 57);
            nFcnIR_Clear.Name = "nFcnIR_Clear";
            nFcnIR_Clear.RightToLeft = RightToLeft.No;
            nFcnIR_Clear.Size = new Size(69, 16);
            nFcnIR_Clear.TabIndex = 207;
            nFcnIR_Clear.Text = "0";
            nFcnIR_Clear.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_nFcnIR_Clear
            // 
            l_nFcnIR_Clear.BackColor = Color.Transparent;
            l_nFcnIR_Clear.Cursor = Cursors.Default;
            l_nFcnIR_Clear.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            l_nFcnIR_Clear.ForeColor = SystemColors.ControlText;
            l_nFcnIR_Clear.Location = new Point(2, 58);
            l_nFcnIR_Clear.Name = "l_nFcnIR_Clear";
            l_nFcnIR_Clear.RightToLeft = RightToLeft.No;
            l_nFcnIR_Clear.Size = new Size(65, 18);
            l_nFcnIR_Clear.TabIndex = 206;
            l_nFcnIR_Clear.Text = "CH1/CH0";
            // 
            // nFcnChCValue
            // 
            nFcnChCValue.BackColor = Color.Transparent;
            nFcnChCValue.Cursor = Cursors.Default;
            nFcnChCValue.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nFcnChCValue.ForeColor = SystemColors.ControlText;
            nFcnChCValue.Location = new Point(74, 19);
            nFcnChCValue.Name = "nFcnChCValue";
            nFcnChCValue.RightToLeft = RightToLeft.No;
            nFcnChCValue.Size = new Size(70, 20);
            nFcnChCValue.TabIndex = 161;
            nFcnChCValue.Text = "0";
            nFcnChCValue.TextAlign = ContentAlignment.TopRight;
            // 
            // tabOutputRegister
            // 
            tabOutputRegister.Controls.Add(gInterrupt);
            tabOutputRegister.Controls.Add(tRegID);
            tabOutputRegister.Controls.Add(lID);
            tabOutputRegister.Controls.Add(gRegOutALS);
            tabOutputRegister.Controls.Add(gStatus);
            tabOutputRegister.Controls.Add(gRegOutProx);
            tabOutputRegister.Location = new Point(4, 22);
            tabOutputRegister.Name = "tabOutputRegister";
            tabOutputRegister.Padding = new Padding(3);
            tabOutputRegister.Size = new Size(375, 218);
            tabOutputRegister.TabIndex = 0;
            tabOutputRegister.Text = "Register";
            tabOutputRegister.UseVisualStyleBackColor = true;
            // 
            // gInterrupt
            // 
            gInterrupt.Controls.Add(bRegCtlClearProxInt);
            gInterrupt.Controls.Add(bRegCtlClearBothInt);
            gInterrupt.Controls.Add(tPINT);
            gInterrupt.Controls.Add(bRegCtlClearALSInt);
            gInterrupt.Controls.Add(tAINT);
            gInterrupt.Location = new Point(6, 126);
            gInterrupt.Name = "gInterrupt";
            gInterrupt.TabIndex = 257;
            gInterrupt.TabStop = false;
            gInterrupt.Text = "Interrupts";
            gInterrupt.Size = new Size(132, 88);
            // 
            // bRegCtlClearProxInt
            // 
            bRegCtlClearProxInt.Location = new Point(74, 14);
            bRegCtlClearProxInt.Name = "bRegCtlClearProxInt";
            bRegCtlClearProxInt.Size = new Size(50, 21);
            bRegCtlClearProxInt.TabIndex = 0;
            bRegCtlClearProxInt.Text = "Clear";
            bRegCtlClearProxInt.UseVisualStyleBackColor = true;
            bRegCtlClearProxInt.Click += new EventHandler(bRegCtlClearProxInt_Click);
            // 
            // bRegCtlClearBothInt
            // 
            bRegCtlClearBothInt.Location = new Point(52, 60);
            bRegCtlClearBothInt.Name = "bRegCtlClearBothInt";
            bRegCtlClearBothInt.Size = new Size(72, 20);
            bRegCtlClearBothInt.TabIndex = 2;
            bRegCtlClearBothInt.Text = "Clear Both";
            bRegCtlClearBothInt.UseVisualStyleBackColor = true;
            bRegCtlClearBothInt.Click += new EventHandler(bRegCtlClearBothInt_Click);
            // 
            // tPINT
            // 
            tPINT.BackColor = Color.Transparent;
            tPINT.Cursor = Cursors.Default;
            tPINT.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tPINT.ForeColor = SystemColors.ControlText;
            tPINT.Location = new Point(3, 14);
            tPINT.Name = "tPINT";
            tPINT.RightToLeft = RightToLeft.No;
            tPINT.Size = new Size(75, 21);
            tPINT.TabIndex = 227;
            tPINT.Text = "Prox False";
            tPINT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bRegCtlClearALSInt
            // 
            bRegCtlClearALSInt.Location = new Point(74, 37);
            bRegCtlClearALSInt.Name = "bRegCtlClearALSInt";
            bRegCtlClearALSInt.Size = new Size(50, 21);
            bRegCtlClearALSInt.TabIndex = 1;
            bRegCtlClearALSInt.Text = "Clear";
            bRegCtlClearALSInt.UseVisualStyleBackColor = true;
            bRegCtlClearALSInt.Click += new EventHandler(bRegCtlClearALSInt_Click);
            // 
            // tAINT
            // 
            tAINT.BackColor = Color.Transparent;
            tAINT.Cursor = Cursors.Default;
            tAINT.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tAINT.ForeColor = SystemColors.ControlText;
            tAINT.Location = new Point(4, 37);
            tAINT.Name = "tAINT";
            tAINT.RightToLeft = RightToLeft.No;
            tAINT.Size = new Size(74, 21);
            tAINT.TabIndex = 226;
            tAINT.Text = "ALS False";
            tAINT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tRegID
            // 
            tRegID.Location = new Point(88, 9);
            tRegID.Name = "tRegID";
            tRegID.Size = new Size(42, 20);
            tRegID.TabIndex = 257;
            // 
            // lID
            // 
            lID.BackColor = SystemColors.Control;
            lID.Cursor = Cursors.Default;
            lID.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lID.ForeColor = SystemColors.ControlText;
            lID.Location = new Point(12, 8);
            lID.Name = "lID";
            lID.RightToLeft = RightToLeft.No;
            lID.Size = new Size(72, 21);
            lID.TabIndex = 256;
            lID.Text = "ID (0x12)";
            lID.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gRegOutALS
            // 
            gRegOutALS.Controls.Add(tRegC1DATAH);
            gRegOutALS.Controls.Add(tRegC1DATAL);
            gRegOutALS.Controls.Add(l_C1DATA);
            gRegOutALS.Controls.Add(nRegIRDATA);
            gRegOutALS.Controls.Add(tRegC0DATAH);
            gRegOutALS.Controls.Add(nRegCDATA);
            gRegOutALS.Controls.Add(tRegC0DATAL);
            gRegOutALS.Controls.Add(l_C0DATA);
            gRegOutALS.Location = new Point(143, 4);
            gRegOutALS.Name = "gRegOutALS";
            gRegOutALS.TabIndex = 255;
            gRegOutALS.TabStop = false;
            gRegOutALS.Text = "ALS Count";
            gRegOutALS.Size = new Size(222, 103);
            // 
            // tRegC1DATAH
            // 
            tRegC1DATAH.Location = new Point(136, 47);
            tRegC1DATAH.Name = "tRegC1DATAH";
            tRegC1DATAH.Size = new Size(32, 20);
            tRegC1DATAH.TabIndex = 257;
            tRegC1DATAH.Text = "255";
            // 
            // tRegC1DATAL
            // 
            tRegC1DATAL.Location = new Point(100, 47);
            tRegC1DATAL.Name = "tRegC1DATAL";
            tRegC1DATAL.Size = new Size(32, 20);
            // 
            // gStatus
            // 
            gStatus.Size = new Size(132, 91);
            gStatus.Text = "g Status";
            // 
            // gRegOutProx
            // 
            gRegOutProx.Size = new Size(227, 43);
            // 
            // nLux3
            // 
            nLux3.Location = new Point(155, 192);
            nLux3.Name = "nLux3";
            nLux3.RightToLeft = RightToLeft.No;
            nLux3.Size = new Size(14, 13);
            nLux3.TabIndex = 319;
            nLux3.Text = "0";
            nLux3.TextAlign = ContentAlignment.TopRight;
            // 
            // nLux4
            // 
            nLux4.AutoSize = true;
            nLux4.BackColor = Color.Transparent;
            nLux4.Cursor = Cursors.Default;
            nLux4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            nLux4.ForeColor = SystemColors.ControlText;
            nLux4.Location = new Point(200, 192);
            nLux4.Name = "nLux4";
            nLux4.RightToLeft = RightToLeft.No;
            nLux4.Size = new Size(14, 13);
            nLux4.TabIndex = 318;
            nLux4.Text = "0";
            nLux4.TextAlign = ContentAlignment.TopRight;
            // 
            // nLux5
            // 
            nLux5.AutoSize = true;
            nLux5.BackColor = Color.Transparent;
            nLux5.Cursor = Cursors.Default;
            nLux5.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            nLux5.ForeColor = SystemColors.ControlText;
            nLux5.Location = new Point(245, 192);
            nLux5.Name = "nLux5";
            nLux5.RightToLeft = RightToLeft.No;
            nLux5.Size = new Size(14, 13);
            nLux5.TabIndex = 317;
            nLux5.Text = "0";
            nLux5.TextAlign = ContentAlignment.TopRight;
            // 
            // nLux6
            // 
            nLux6.AutoSize = true;
            nLux6.BackColor = Color.Transparent;
            nLux6.Cursor = Cursors.Default;
            nLux6.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            nLux6.ForeColor = SystemColors.ControlText;
            nLux6.Location = new Point(286, 192);
            nLux6.Name = "nLux6";
            nLux6.RightToLeft = RightToLeft.No;
            nLux6.Size = new Size(14, 13);
            nLux6.TabIndex = 316;
            nLux6.Text = "0";
            nLux6.TextAlign = ContentAlignment.TopRight;
            // 
            // tabOutputIRBeam
            // 
            tabOutputIRBeam.Controls.Add(tabcontrol_OutputIRBeam);
            tabOutputIRBeam.Name = "tabOutputIRBeam";
            tabOutputIRBeam.Text = "IR Beam";
            tabOutputIRBeam.UseVisualStyleBackColor = true;
            // 
            // tabcontrol_OutputIRBeam
            // 
            tabcontrol_OutputIRBeam.Controls.Add(tabOutputIRBeamScanner);
            tabcontrol_OutputIRBeam.Controls.Add(tabOutputIRBeamTiming);
            tabcontrol_OutputIRBeam.Location = new Point(-5, 3);
            tabcontrol_OutputIRBeam.Name = "tabcontrol_OutputIRBeam";
            tabcontrol_OutputIRBeam.SelectedIndex = 0;
            tabcontrol_OutputIRBeam.Size = new Size(387, 212);
            tabcontrol_OutputIRBeam.TabIndex = 33;
            // 
            // tabOutputIRBeamScanner
            // 
            tabOutputIRBeamScanner.Controls.Add(panel_OutputScanner);
            tabOutputIRBeamScanner.Location = new Point(4, 22);
            tabOutputIRBeamScanner.Name = "tabOutputIRBeamScanner";
            tabOutputIRBeamScanner.Size = new Size(379, 186);
            tabOutputIRBeamScanner.TabIndex = 2;
            tabOutputIRBeamScanner.Text = "SCANNER";
            tabOutputIRBeamScanner.UseVisualStyleBackColor = true;
            // 
            // panel_OutputScanner
            // 
            panel_OutputScanner.Controls.Add(panel2);
            panel_OutputScanner.Controls.Add(cmboBox_outTab_scanTab_port);
            panel_OutputScanner.Controls.Add(l_irbeamOutDigits);
            panel_OutputScanner.Controls.Add(panel_outTab_irbeam_scanner_scanSuccess);
            panel_OutputScanner.Controls.Add(b_outTab_irbeam_scanner_help);
            panel_OutputScanner.Controls.Add(txtBx_outTab_irbeam_scanner_barcodeResultValue);
            panel_OutputScanner.Controls.Add(l_outTab_irbeam_scanner_barcodeType);
            panel_OutputScanner.BackColor = Color.Transparent;
            panel_OutputScanner.Location = new Point(3, 3);
            panel_OutputScanner.Name = "panel_OutputScanner";
            panel_OutputScanner.Size = new Size(373, 178);
            panel_OutputScanner.TabIndex = 401;
            // 
            // panel2
            // 
            panel2.Controls.Add(gpBx_irbeam_scannerType);
            panel2.Location = new Point(6, 182);
            panel2.Size = new Size(322, 53);
            panel2.Name = "panel2";
            // 
            // gpBx_irbeam_scannerType
            // 
            gpBx_irbeam_scannerType.Controls.Add(label45);
            gpBx_irbeam_scannerType.Controls.Add(radioBn_irbeam_usb_keyboard);
            gpBx_irbeam_scannerType.Controls.Add(radioBn_irbeam_usbSerialPort);
            gpBx_irbeam_scannerType.Location = new Point(6, 6);
            gpBx_irbeam_scannerType.Size = new Size(308, 39);
            gpBx_irbeam_scannerType.Name = "gpBx_irbeam_scannerType";
            gpBx_irbeam_scannerType.Text = "Scanner";
            // 
            // label45
            // 
            label45.Location = new Point(6, 14);
            label45.Size = new Size(41, 17);
            label45.Name = "label45";
            label45.Text = "Input";
            // 
            // radioBn_irbeam_usb_keyboard
            // 
            radioBn_irbeam_usb_keyboard.Location = new Point(55, 14);
            radioBn_irbeam_usb_keyboard.Size = new Size(108, 17);
            radioBn_irbeam_usb_keyboard.Name = "radioBn_irbeam_usb_keyboard";
            radioBn_irbeam_usb_keyboard.Text = "USB keyboard";
            radioBn_irbeam_usb_keyboard.CheckedChanged += new EventHandler(radioBn_irbeam_usb_keyboard_CheckedChanged);
            // 
            // radioBn_irbeam_usbSerialPort
            // 
            radioBn_irbeam_usbSerialPort.Location = new Point(171, 14);
            radioBn_irbeam_usbSerialPort.Size = new Size(129, 17);
            radioBn_irbeam_usbSerialPort.Name = "radioBn_irbeam_usbSerialPort";
            radioBn_irbeam_usbSerialPort.Text = "USB serial port";
            // 
            // cmboBox_outTab_scanTab_port
            // 
            cmboBox_outTab_scanTab_port.FormattingEnabled = true;
            cmboBox_outTab_scanTab_port.Location = new Point(260, 7);
            cmboBox_outTab_scanTab_port.Name = "cmboBox_outTab_scanTab_port";
            cmboBox_outTab_scanTab_port.Size = new Size(62, 21);
            cmboBox_outTab_scanTab_port.TabIndex = 19;
            cmboBox_outTab_scanTab_port.Text = "COMxx";
            cmboBox_outTab_scanTab_port.SelectedIndexChanged += new EventHandler(cmboBox_outTab_scanTab_port_SelectedIndexChanged);
            cmboBox_outTab_scanTab_port.MouseEnter += new EventHandler(cmboBox_outTab_scanTab_port_MouseEnter);
            // 
            // l_irbeamOutDigits
            // 
            l_irbeamOutDigits.AutoSize = true;
            l_irbeamOutDigits.Location = new Point(13, 88);
            l_irbeamOutDigits.Name = "l_irbeamOutDigits";
            l_irbeamOutDigits.Size = new Size(46, 13);
            l_irbeamOutDigits.TabIndex = 438;
            l_irbeamOutDigits.Text = "DIGITS:";
            l_irbeamOutDigits.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel_outTab_irbeam_scanner_scanSuccess
            // 
            panel_outTab_irbeam_scanner_scanSuccess.Controls.Add(l_outTab_irbeam_scannerSuccessFailure_value);
            panel_outTab_irbeam_scanner_scanSuccess.BackColor = Color.Gray;
            panel_outTab_irbeam_scanner_scanSuccess.Location = new Point(90, 135);
            panel_outTab_irbeam_scanner_scanSuccess.Name = "panel_outTab_irbeam_scanner_scanSuccess";
            panel_outTab_irbeam_scanner_scanSuccess.Size = new Size(232, 28);
            panel_outTab_irbeam_scanner_scanSuccess.TabIndex = 35;
            // 
            // l_outTab_irbeam_scannerSuccessFailure_value
            // 
            l_outTab_irbeam_scannerSuccessFailure_value.AutoSize = true;
            l_outTab_irbeam_scannerSuccessFailure_value.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_scannerSuccessFailure_value.Location = new Point(3, 4);
            l_outTab_irbeam_scannerSuccessFailure_value.Name = "l_outTab_irbeam_scannerSuccessFailure_value";
            l_outTab_irbeam_scannerSuccessFailure_value.Size = new Size(149, 20);
            l_outTab_irbeam_scannerSuccessFailure_value.TabIndex = 44;
            l_outTab_irbeam_scannerSuccessFailure_value.Text = " NO SCANNER";
            // 
            // b_outTab_irbeam_scanner_help
            // 
            b_outTab_irbeam_scanner_help.Location = new Point(345, 3);
            b_outTab_irbeam_scanner_help.Name = "b_outTab_irbeam_scanner_help";
            b_outTab_irbeam_scanner_help.Size = new Size(26, 26);
            b_outTab_irbeam_scanner_help.TabIndex = 400;
            b_outTab_irbeam_scanner_help.UseVisualStyleBackColor = true;
            b_outTab_irbeam_scanner_help.Text = "out Tab irbeam scanner help";
            b_outTab_irbeam_scanner_help.Click += new EventHandler(b_outTab_irbeam_scanner_help_Click);
            // 
            // txtBx_outTab_irbeam_scanner_barcodeResultValue
            // 
            txtBx_outTab_irbeam_scanner_barcodeResultValue.Location = new Point(65, 85);
            txtBx_outTab_irbeam_scanner_barcodeResultValue.Name = "txtBx_outTab_irbeam_scanner_barcodeResultValue";
            txtBx_outTab_irbeam_scanner_barcodeResultValue.Size = new Size(300, 20);
            txtBx_outTab_irbeam_scanner_barcodeResultValue.TabIndex = 32;
            txtBx_outTab_irbeam_scanner_barcodeResultValue.Text = "059280201638";
            txtBx_outTab_irbeam_scanner_barcodeResultValue.TextChanged += new EventHandler(txtBx_outTab_irbeam_scanner_barcodeResultValue_TextChanged);
            txtBx_outTab_irbeam_scanner_barcodeResultValue.GotFocus += new EventHandler(txtBx_outTab_irbeam_scanner_barcodeResultValue_GotFocus);
            txtBx_outTab_irbeam_scanner_barcodeResultValue.LostFocus += new EventHandler(txtBx_outTab_irbeam_scanner_barcodeResultValue_LostFocus);
            // 
            // l_outTab_irbeam_scanner_barcodeType
            // 
            l_outTab_irbeam_scanner_barcodeType.AutoSize = true;
            l_outTab_irbeam_scanner_barcodeType.Location = new Point(66, 108);
            l_outTab_irbeam_scanner_barcodeType.Name = "l_outTab_irbeam_scanner_barcodeType";
            l_outTab_irbeam_scanner_barcodeType.Size = new Size(39, 13);
            l_outTab_irbeam_scanner_barcodeType.TabIndex = 33;
            l_outTab_irbeam_scanner_barcodeType.Text = "UPC-A";
            // 
            // tabOutputIRBeamTiming
            // 
            tabOutputIRBeamTiming.Controls.Add(panel_outTab_irbeam_timing_scanSuccess);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_IBTtime_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_symbolTime_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_tquietRight_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_ramTime_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_tquietLeft_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_symbolLoop_ms_value);
            tabOutputIRBeamTiming.Controls.Add(l_outTab_irbeam_timing_packetLoop_ms_value);
            tabOutputIRBeamTiming.Location = new Point(4, 22);
            tabOutputIRBeamTiming.Name = "tabOutputIRBeamTiming";
            tabOutputIRBeamTiming.Size = new Size(379, 186);
            tabOutputIRBeamTiming.TabIndex = 4;
            tabOutputIRBeamTiming.Text = "TIMING";
            tabOutputIRBeamTiming.UseVisualStyleBackColor = true;
            // 
            // panel_outTab_irbeam_timing_scanSuccess
            // 
            panel_outTab_irbeam_timing_scanSuccess.BackColor = Color.Gray;
            panel_outTab_irbeam_timing_scanSuccess.Location = new Point(340, 168);
            panel_outTab_irbeam_timing_scanSuccess.Name = "panel_outTab_irbeam_timing_scanSuccess";
            panel_outTab_irbeam_timing_scanSuccess.TabIndex = 36;
            panel_outTab_irbeam_timing_scanSuccess.Size = new Size(68, 38);
            // 
            // l_outTab_irbeam_timing_IBTtime_ms_value
            // 
            l_outTab_irbeam_timing_IBTtime_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_IBTtime_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_IBTtime_ms_value.Location = new Point(131, 165);
            l_outTab_irbeam_timing_IBTtime_ms_value.Name = "l_outTab_irbeam_timing_IBTtime_ms_value";
            l_outTab_irbeam_timing_IBTtime_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_IBTtime_ms_value.TabIndex = 6;
            l_outTab_irbeam_timing_IBTtime_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_symbolTime_ms_value
            // 
            l_outTab_irbeam_timing_symbolTime_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_symbolTime_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_symbolTime_ms_value.Location = new Point(163, 49);
            l_outTab_irbeam_timing_symbolTime_ms_value.Name = "l_outTab_irbeam_timing_symbolTime_ms_value";
            l_outTab_irbeam_timing_symbolTime_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_symbolTime_ms_value.TabIndex = 5;
            l_outTab_irbeam_timing_symbolTime_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_tquietRight_ms_value
            // 
            l_outTab_irbeam_timing_tquietRight_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_tquietRight_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_tquietRight_ms_value.Location = new Point(260, 96);
            l_outTab_irbeam_timing_tquietRight_ms_value.Name = "l_outTab_irbeam_timing_tquietRight_ms_value";
            l_outTab_irbeam_timing_tquietRight_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_tquietRight_ms_value.TabIndex = 4;
            l_outTab_irbeam_timing_tquietRight_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_ramTime_ms_value
            // 
            l_outTab_irbeam_timing_ramTime_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_ramTime_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_ramTime_ms_value.Location = new Point(166, 95);
            l_outTab_irbeam_timing_ramTime_ms_value.Name = "l_outTab_irbeam_timing_ramTime_ms_value";
            l_outTab_irbeam_timing_ramTime_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_ramTime_ms_value.TabIndex = 3;
            l_outTab_irbeam_timing_ramTime_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_tquietLeft_ms_value
            // 
            l_outTab_irbeam_timing_tquietLeft_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_tquietLeft_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_tquietLeft_ms_value.Location = new Point(68, 96);
            l_outTab_irbeam_timing_tquietLeft_ms_value.Name = "l_outTab_irbeam_timing_tquietLeft_ms_value";
            l_outTab_irbeam_timing_tquietLeft_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_tquietLeft_ms_value.TabIndex = 2;
            l_outTab_irbeam_timing_tquietLeft_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_symbolLoop_ms_value
            // 
            l_outTab_irbeam_timing_symbolLoop_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_symbolLoop_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_symbolLoop_ms_value.Location = new Point(225, 30);
            l_outTab_irbeam_timing_symbolLoop_ms_value.Name = "l_outTab_irbeam_timing_symbolLoop_ms_value";
            l_outTab_irbeam_timing_symbolLoop_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_symbolLoop_ms_value.TabIndex = 1;
            l_outTab_irbeam_timing_symbolLoop_ms_value.Text = "100 ms";
            // 
            // l_outTab_irbeam_timing_packetLoop_ms_value
            // 
            l_outTab_irbeam_timing_packetLoop_ms_value.AutoSize = true;
            l_outTab_irbeam_timing_packetLoop_ms_value.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            l_outTab_irbeam_timing_packetLoop_ms_value.Location = new Point(211, 9);
            l_outTab_irbeam_timing_packetLoop_ms_value.Name = "l_outTab_irbeam_timing_packetLoop_ms_value";
            l_outTab_irbeam_timing_packetLoop_ms_value.Size = new Size(47, 13);
            l_outTab_irbeam_timing_packetLoop_ms_value.TabIndex = 0;
            l_outTab_irbeam_timing_packetLoop_ms_value.Text = "100 ms";
            // 
            // bClearLog
            // 
            bClearLog.Location = new Point(458, 309);
            bClearLog.Size = new Size(53, 25);
            bClearLog.Text = "Clear";
            bClearLog.Name = "bClearLog";
            bClearLog.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            bClearLog.UseVisualStyleBackColor = false;
            bClearLog.Click += new EventHandler(bClearLog_Click);
            // 
            // bLED
            // 
            bLED.Location = new Point(5, 307);
            bLED.Size = new Size(53, 25);
            bLED.Text = "LED Off";
            bLED.Name = "bLED";
            bLED.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            bLED.UseVisualStyleBackColor = false;
            bLED.Click += new EventHandler(bLED_Click);
            // 
            // nComments
            // 
            nComments.Location = new Point(209, 309);
            nComments.Size = new Size(183, 20);
            nComments.Text = ".";
            nComments.Name = "nComments";
            // 
            // nData
            // 
            nData.Location = new Point(142, 308);
            nData.Size = new Size(57, 20);
            nData.Text = ".";
            nData.Name = "nData";
            // 
            // nTargetInterval
            // 
            nTargetInterval.Location = new Point(628, 31);
            nTargetInterval.Size = new Size(70, 17);
            nTargetInterval.Text = ".";
            nTargetInterval.Name = "nTargetInterval";
            nTargetInterval.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            nTargetInterval.TextAlign = ContentAlignment.TopRight;
            // 
            // labelTotalInterval
            // 
            labelTotalInterval.Location = new Point(553, 34);
            labelTotalInterval.Size = new Size(81, 13);
            labelTotalInterval.Text = "Total Interval";
            labelTotalInterval.Name = "labelTotalInterval";
            labelTotalInterval.AutoSize = true;
            // 
            // nActualInterval
            // 
            nActualInterval.Location = new Point(703, 31);
            nActualInterval.Size = new Size(70, 17);
            nActualInterval.Text = ".";
            nActualInterval.Name = "nActualInterval";
            nActualInterval.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            nActualInterval.TextAlign = ContentAlignment.TopRight;
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // timer2
            // 
            timer2.Tick += new EventHandler(timer2_Tick_1);
            // 
            // bStartStopLog
            // 
            bStartStopLog.Location = new Point(402, 309);
            bStartStopLog.Size = new Size(53, 25);
            bStartStopLog.Text = "Start";
            bStartStopLog.Name = "bStartStopLog";
            bStartStopLog.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            bStartStopLog.UseVisualStyleBackColor = false;
            bStartStopLog.Click += new EventHandler(bStartStopLog_Click);
            // 
            // l_nLogCount
            // 
            l_nLogCount.Location = new Point(566, 305);
            l_nLogCount.Size = new Size(35, 13);
            l_nLogCount.Text = "Count";
            l_nLogCount.Name = "l_nLogCount";
            l_nLogCount.AutoSize = true;
            l_nLogCount.Margin = new Padding(4, 0, 4, 0);
            // 
            // l_nTimeSpan
            // 
            l_nTimeSpan.Location = new Point(623, 305);
            l_nTimeSpan.Size = new Size(71, 13);
            l_nTimeSpan.Text = "Elapsed Time";
            l_nTimeSpan.Name = "l_nTimeSpan";
            l_nTimeSpan.AutoSize = true;
            l_nTimeSpan.Margin = new Padding(4, 0, 4, 0);
            // 
            // nErrorMsg
            // 
            nErrorMsg.Location = new Point(5, 45);
            nErrorMsg.Size = new Size(10, 13);
            nErrorMsg.Text = ".";
            nErrorMsg.Name = "nErrorMsg";
            nErrorMsg.AutoSize = true;
            // 
            // bPause
            // 
            bPause.Location = new Point(530, 32);
            bPause.Size = new Size(17, 19);
            bPause.Text = "P";
            bPause.Name = "bPause";
            bPause.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            bPause.UseVisualStyleBackColor = false;
            bPause.Click += new EventHandler(bPause_Click);
            // 
            // settingsToolStripMenuItem
            // 
            settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { saveRegistersToolStripMenuItem, loadRegistersToolStripMenuItem});
            settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            settingsToolStripMenuItem.Size = new Size(61, 22);
            settingsToolStripMenuItem.Text = "Settings";
            // 
            // saveRegistersToolStripMenuItem
            // 
            saveRegistersToolStripMenuItem.Name = "saveRegistersToolStripMenuItem";
            saveRegistersToolStripMenuItem.Size = new Size(153, 22);
            saveRegistersToolStripMenuItem.Text = "Save Registers";
            saveRegistersToolStripMenuItem.Click += new EventHandler(saveRegistersToolStripMenuItem_Click);
            // 
            // loadRegistersToolStripMenuItem
            // 
            loadRegistersToolStripMenuItem.Name = "loadRegistersToolStripMenuItem";
            loadRegistersToolStripMenuItem.Size = new Size(153, 22);
            loadRegistersToolStripMenuItem.Text = "Load Registers";
            loadRegistersToolStripMenuItem.Click += new EventHandler(loadRegistersToolStripMenuItem_Click);
            // 
            // timer3
            // 
            timer3.Interval = 1;
            // 
            // timer_mobeam
            // 
            timer_mobeam.Tick += new EventHandler(timer_mobeam_Tick);
            // 
            // timerMobeamScanner
            // 
            timerMobeamScanner.Tick += new EventHandler(timerMobeamScanner_Tick);
            // 
            // cbLogSamples
            // 
            cbLogSamples.Items.AddRange(new object[] { "100", "500", "2000", "8000", "32000" });
            cbLogSamples.Location = new Point(718, 308);
            cbLogSamples.Size = new Size(66, 21);
            cbLogSamples.Name = "cbLogSamples";
            cbLogSamples.DropDownHeight = 135;
            cbLogSamples.FormattingEnabled = true;
            cbLogSamples.IntegralHeight = false;
            // 
            // tGA
            // 
            tGA.Location = new Point(28, 96);
            tGA.Size = new Size(46, 20);
            tGA.Text = "1";
            tGA.Name = "tGA";
        }

        /// <summary>
        /// Must run after Parts 2 to 7. It adds the top-level controls, then resumes layout and
        /// ends initialization, so the deferred settings take effect together.
        /// </summary>
        private void InitializeComponentPart8()
        {
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { settingsToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Size = new Size(790, 24);
            menuStrip1.Name = "menuStrip1";
            // 
            // cTMD2972_FORM
            // 
            this.ClientSize = new Size(790, 339);
            this.Controls.Add(tabInputs);
            this.Controls.Add(labInputLabel);
            this.Controls.Add(labOutputLabel);
            this.Controls.Add(nPartName);
            this.Controls.Add(nLogCount);
            this.Controls.Add(bLog);
            this.Controls.Add(nTimeSpan);
            this.Controls.Add(tabOutputs);
            this.Controls.Add(bClearLog);
            this.Controls.Add(bLED);
            this.Controls.Add(nComments);
            this.Controls.Add(nData);
            this.Controls.Add(nTargetInterval);
            this.Controls.Add(labelTotalInterval);
            this.Controls.Add(nActualInterval);
            this.Controls.Add(bStartStopLog);
            this.Controls.Add(l_nLogCount);
            this.Controls.Add(l_nTimeSpan);
            this.Controls.Add(nErrorMsg);
            this.Controls.Add(bPause);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(cbLogSamples);
            this.Controls.Add(menuStrip1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Location = new Point(0, 160);
            this.MainMenuStrip = menuStrip1;
            this.Name = "cTMD2972_FORM";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "TMD2972";
            this.FormClosed += new FormClosedEventHandler(cTMD2972_FORM_FormClosed);
            tabInputsRegister.ResumeLayout(false);
            tabInputsRegisterControl.ResumeLayout(false);
            tabInputsRegisterControl.PerformLayout();
            gWTIME.ResumeLayout(false);
            gWTIME.PerformLayout();
            gEnable.ResumeLayout(false);
            gEnable.PerformLayout();
            gConfig.ResumeLayout(false);
            gConfig.PerformLayout();
            tabInputsRegisterALS.ResumeLayout(false);
            tabInputsRegisterALS.PerformLayout();
            gALSControl.ResumeLayout(false);
            gALSControl.PerformLayout();
            gATime.ResumeLayout(false);
            gATime.PerformLayout();
            tabInputsRegisterALSInt.ResumeLayout(false);
            tabInputsRegisterALSInt.PerformLayout();
            gAPERS.ResumeLayout(false);
            gAPERS.PerformLayout();
            tabInputsRegisterProximity.ResumeLayout(false);
            tabInputsRegisterProximity.PerformLayout();
            gProxControl.ResumeLayout(false);
            gProxControl.PerformLayout();
            tabInputsRegisterProxInt.ResumeLayout(false);
            tabInputsRegisterProxInt.PerformLayout();
            gPPERS.ResumeLayout(false);
            gPPERS.PerformLayout();
            tabInputsRegisterIRBeam.ResumeLayout(false);
            tabInputsRegisterIRBeam.PerformLayout();
            panel_irbeam_registers.ResumeLayout(false);
            panel_irbeam_registers.PerformLayout();
            grpBx_irbeam_LDR2INT.ResumeLayout(false);
            grpBx_irbeam_LDR2INT.PerformLayout();
            grpBx_irbeam_configA0.ResumeLayout(false);
            grpBx_irbeam_configA0.PerformLayout();
            grpBx_irbeam_islen.ResumeLayout(false);
            grpBx_irbeam_islen.PerformLayout();
            tabInputsRAM.ResumeLayout(false);
            tabInputsRAM.PerformLayout();
            tabInputsRegisterams.ResumeLayout(false);
            tabInputsRegisterams.PerformLayout();
            gbAUX.ResumeLayout(false);
            gbAUX.PerformLayout();
            tabInputs.ResumeLayout(false);
            tabInputRegister.ResumeLayout(false);
            tabInputRegister.PerformLayout();
            tabInputFunctional.ResumeLayout(false);
            tabInputFunctional.PerformLayout();
            gFunctProxSensor.ResumeLayout(false);
            gFunctProxSensor.PerformLayout();
            fraWTIME.ResumeLayout(false);
            fraWTIME.PerformLayout();
            gFunctALSSensor.ResumeLayout(false);
            gFunctALSSensor.PerformLayout();
            gbGang.ResumeLayout(false);
            gbGang.PerformLayout();
            tabInputDriver.ResumeLayout(false);
            tabInputDriver.PerformLayout();
            tabInputLuxEq.ResumeLayout(false);
            tabInputLuxEq.PerformLayout();
            tabInputsTest.ResumeLayout(false);
            tabInputsTest.PerformLayout();
            tabInputTestTabControl.ResumeLayout(false);
            tabInputsTest_ALSTest.ResumeLayout(false);
            tabInputsTest_ALSTest.PerformLayout();
            tabInputsTest_ProxTest.ResumeLayout(false);
            tabInputsTest_ProxTest.PerformLayout();
            gCaliper.ResumeLayout(false);
            gCaliper.PerformLayout();
            tabInputsTest_EEPROM.ResumeLayout(false);
            tabInputsTest_EEPROM.PerformLayout();
            tabInputsTest_LinAct.ResumeLayout(false);
            tabInputsTest_LinAct.PerformLayout();
            tabInputsTest_Scanner.ResumeLayout(false);
            tabInputsTest_Scanner.PerformLayout();
            tabInputLongDist.ResumeLayout(false);
            tabInputLongDist.PerformLayout();
            tabMobeamTest.ResumeLayout(false);
            tabMobeamTest.PerformLayout();
            tabControl_irbeam_functional.ResumeLayout(false);
            tabPage_irbeam_barcode.ResumeLayout(false);
            tabPage_irbeam_barcode.PerformLayout();
            panel_ControlTab.ResumeLayout(false);
            panel_ControlTab.PerformLayout();
            tabPage_irbeam_mobeam.ResumeLayout(false);
            tabPage_irbeam_mobeam.PerformLayout();
            panel_irbeam_mobeam.ResumeLayout(false);
            panel_irbeam_mobeam.PerformLayout();
            grpBx_mobeamTab.ResumeLayout(false);
            grpBx_mobeamTab.PerformLayout();
            tabPage_irbeam_pattern.ResumeLayout(false);
            tabPage_irbeam_pattern.PerformLayout();
            panel_irbeam_pattern.ResumeLayout(false);
            panel_irbeam_pattern.PerformLayout();
            gpBx_irbeam_pattern.ResumeLayout(false);
            gpBx_irbeam_pattern.PerformLayout();
            groupBox_irbeam0_tx.ResumeLayout(false);
            groupBox_irbeam0_tx.PerformLayout();
            gpBx_irbeamCode39.ResumeLayout(false);
            gpBx_irbeamCode39.PerformLayout();
            tabPage_irbeam_validation.ResumeLayout(false);
            tabPage_irbeam_validation.PerformLayout();
            panel_mobeam.ResumeLayout(false);
            panel_mobeam.PerformLayout();
            grpBx_mobeam0.ResumeLayout(false);
            grpBx_mobeam0.PerformLayout();
            tabOutputHisto.ResumeLayout(false);
            tabOutputHisto.PerformLayout();
            tabOutputFunctional.ResumeLayout(false);
            tabOutputFunctional.PerformLayout();
            gOutFunctProx.ResumeLayout(false);
            gOutFunctProx.PerformLayout();
            gOutFunctALS.ResumeLayout(false);
            gOutFunctALS.PerformLayout();
            tabOutputRegister.ResumeLayout(false);
            tabOutputRegister.PerformLayout();
            gInterrupt.ResumeLayout(false);
            gInterrupt.PerformLayout();
            gRegOutALS.ResumeLayout(false);
            gRegOutALS.PerformLayout();
            gStatus.ResumeLayout(false);
            gStatus.PerformLayout();
            gRegOutProx.ResumeLayout(false);
            gRegOutProx.PerformLayout();
            tabOutputs.ResumeLayout(false);
            tabOutputPlot.ResumeLayout(false);
            tabOutputPlot.PerformLayout();
            tabOutputOpticalSwitch8.ResumeLayout(false);
            tabOutputOpticalSwitch8.PerformLayout();
            tabOutputLuxEqPlot.ResumeLayout(false);
            tabOutputLuxEqPlot.PerformLayout();
            tabOutputGesture4.ResumeLayout(false);
            tabOutputGesture4.PerformLayout();
            tabOutputTrack.ResumeLayout(false);
            tabOutputTrack.PerformLayout();
            tabOutputIRBeam.ResumeLayout(false);
            tabOutputIRBeam.PerformLayout();
            tabcontrol_OutputIRBeam.ResumeLayout(false);
            tabOutputIRBeamScanner.ResumeLayout(false);
            tabOutputIRBeamScanner.PerformLayout();
            panel_OutputScanner.ResumeLayout(false);
            panel_OutputScanner.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            gpBx_irbeam_scannerType.ResumeLayout(false);
            gpBx_irbeam_scannerType.PerformLayout();
            panel_outTab_irbeam_scanner_scanSuccess.ResumeLayout(false);
            panel_outTab_irbeam_scanner_scanSuccess.PerformLayout();
            tabOutputIRBeamTiming.ResumeLayout(false);
            tabOutputIRBeamTiming.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegWTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAGAIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegATIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegProxOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPPULSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegProxGainR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPDIODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPDRIVE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_irbeam_config_A5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nReadMultipleLength_draderex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nams_Register)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sldrProxRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sldrProxDetect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_ISLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_IBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_ISQZT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_ISNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_IPNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_ISOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbr_ControlTab_IPOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_barcodeTab_code39Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProxTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbGesture_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GtrackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GtrackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GtrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbTrack_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs even when components is null or disposing is false.
            base.Dispose(disposing);
        }
    }
}
