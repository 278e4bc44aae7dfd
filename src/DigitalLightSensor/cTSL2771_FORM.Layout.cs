/*
 * Sets the location, size, text, font, ranges and event handlers of the form's input-tab, test-tab
 * and bottom-bar controls, and nests them into their group boxes and tabs. The final part then
 * adds the top-level controls to the form, ends initialization of the numeric and slider controls,
 * and resumes each container's layout with the form itself last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        // The layout that InitializeComponent calls for and no file held: the rest of the register
        // tabs, the input tabs, the tests, the black-hair demo and the bottom bar (Part2 and Part3),
        // then the menu, the form itself and the resumed layout (Part6).

        private void InitializeComponentPart2()
        {
            //
            // l_nRegAILTL
            //
            this.l_nRegAILTL.Location = new System.Drawing.Point(215, 11);
            this.l_nRegAILTL.Size = new System.Drawing.Size(83, 21);
            this.l_nRegAILTL.Text = "AILTL (0x04)";
            this.l_nRegAILTL.Name = "l_nRegAILTL";
            this.l_nRegAILTL.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.l_nRegAILTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegAILTL
            //
            this.nRegAILTL.Location = new System.Drawing.Point(163, 12);
            this.nRegAILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTL.Name = "nRegAILTL";
            this.nRegAILTL.Hexadecimal = true;
            this.nRegAILTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegAILTL.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);
            //
            // l_nRegAIHTH
            //
            this.l_nRegAIHTH.Location = new System.Drawing.Point(14, 39);
            this.l_nRegAIHTH.Size = new System.Drawing.Size(94, 21);
            this.l_nRegAIHTH.Text = "AIHTH (0x07)";
            this.l_nRegAIHTH.Name = "l_nRegAIHTH";
            this.l_nRegAIHTH.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.l_nRegAIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegAIHTH
            //
            this.nRegAIHTH.Location = new System.Drawing.Point(109, 40);
            this.nRegAIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTH.Name = "nRegAIHTH";
            this.nRegAIHTH.Hexadecimal = true;
            this.nRegAIHTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegAIHTH.Value = new decimal(new int[] { 254, 0, 0, 0});
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);
            //
            // nRegAIHTL
            //
            this.nRegAIHTL.Location = new System.Drawing.Point(163, 40);
            this.nRegAIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegAIHTL.Name = "nRegAIHTL";
            this.nRegAIHTL.Hexadecimal = true;
            this.nRegAIHTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegAIHTL.Value = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);
            //
            // l_nRegAIHTL
            //
            this.l_nRegAIHTL.Location = new System.Drawing.Point(215, 39);
            this.l_nRegAIHTL.Size = new System.Drawing.Size(83, 21);
            this.l_nRegAIHTL.Text = "AIHTL (0x06)";
            this.l_nRegAIHTL.Name = "l_nRegAIHTL";
            this.l_nRegAIHTL.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.l_nRegAIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tAILT
            //
            this.tAILT.Location = new System.Drawing.Point(314, 6);
            this.tAILT.Size = new System.Drawing.Size(52, 19);
            this.tAILT.Text = "0";
            this.tAILT.Name = "tAILT";
            this.tAILT.BackColor = System.Drawing.Color.Transparent;
            this.tAILT.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.tAILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bALS_T20
            //
            this.bALS_T20.Location = new System.Drawing.Point(305, 26);
            this.bALS_T20.Size = new System.Drawing.Size(66, 25);
            this.bALS_T20.Text = "+/-20%";
            this.bALS_T20.Name = "bALS_T20";
            this.bALS_T20.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.bALS_T20.UseVisualStyleBackColor = false;
            this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);
            //
            // tAIHT
            //
            this.tAIHT.Location = new System.Drawing.Point(316, 53);
            this.tAIHT.Size = new System.Drawing.Size(52, 19);
            this.tAIHT.Text = "0";
            this.tAIHT.Name = "tAIHT";
            this.tAIHT.BackColor = System.Drawing.Color.Transparent;
            this.tAIHT.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.tAIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // tabInputsRegisterProximity
            //
            this.tabInputsRegisterProximity.Controls.Add(this.l_nRegPTIME);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPTIME);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPTIME_ms);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegPTIME_ms);
            this.tabInputsRegisterProximity.Controls.Add(this.l_nRegPPULSE);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE_X);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPPULSE_us);
            this.tabInputsRegisterProximity.Controls.Add(this.gProxControl);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPDRIVE_mA);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegPDIODE_X);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegProxGainX);
            this.tabInputsRegisterProximity.Controls.Add(this.tRegProxGainX);
            this.tabInputsRegisterProximity.Controls.Add(this.l_nRegProxOffset);
            this.tabInputsRegisterProximity.Controls.Add(this.nRegProxOffset);
            this.tabInputsRegisterProximity.Controls.Add(this.cbRegProxOPP);
            this.tabInputsRegisterProximity.Controls.Add(this.cbRegProxPDL);
            this.tabInputsRegisterProximity.Controls.Add(this.cbBlkHair);
            this.tabInputsRegisterProximity.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProximity.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProximity.Text = "Proximity";
            this.tabInputsRegisterProximity.Name = "tabInputsRegisterProximity";
            this.tabInputsRegisterProximity.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProximity.UseVisualStyleBackColor = true;
            this.tabInputsRegisterProximity.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProximity.UseVisualStyleBackColor = true;
            //
            // l_nRegPTIME
            //
            this.l_nRegPTIME.Location = new System.Drawing.Point(5, 8);
            this.l_nRegPTIME.Size = new System.Drawing.Size(95, 21);
            this.l_nRegPTIME.Text = "PTIME (0x02)";
            this.l_nRegPTIME.Name = "l_nRegPTIME";
            //
            // nRegPTIME
            //
            this.nRegPTIME.Location = new System.Drawing.Point(105, 9);
            this.nRegPTIME.Size = new System.Drawing.Size(50, 20);
            this.nRegPTIME.Name = "nRegPTIME";
            this.nRegPTIME.Hexadecimal = true;
            this.nRegPTIME.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPTIME.Value = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPTIME.ValueChanged += new System.EventHandler(this.nRegPTIME_ValueChanged);
            //
            // nRegPTIME_ms
            //
            this.nRegPTIME_ms.Location = new System.Drawing.Point(160, 7);
            this.nRegPTIME_ms.Size = new System.Drawing.Size(60, 23);
            this.nRegPTIME_ms.Text = "2.72 ms";
            this.nRegPTIME_ms.Name = "nRegPTIME_ms";
            this.nRegPTIME_ms.Click += new System.EventHandler(this.nRegPTIME_ms_Click);
            //
            // tRegPTIME_ms
            //
            this.tRegPTIME_ms.Location = new System.Drawing.Point(225, 11);
            this.tRegPTIME_ms.Size = new System.Drawing.Size(70, 19);
            this.tRegPTIME_ms.Text = "2.72 ms";
            this.tRegPTIME_ms.Name = "tRegPTIME_ms";
            this.tRegPTIME_ms.BackColor = System.Drawing.Color.Transparent;
            this.tRegPTIME_ms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tRegPTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // l_nRegPPULSE
            //
            this.l_nRegPPULSE.Location = new System.Drawing.Point(5, 33);
            this.l_nRegPPULSE.Size = new System.Drawing.Size(95, 21);
            this.l_nRegPPULSE.Text = "PPULSE (0x0E)";
            this.l_nRegPPULSE.Name = "l_nRegPPULSE";
            //
            // nRegPPULSE
            //
            this.nRegPPULSE.Location = new System.Drawing.Point(105, 34);
            this.nRegPPULSE.Size = new System.Drawing.Size(50, 20);
            this.nRegPPULSE.Name = "nRegPPULSE";
            this.nRegPPULSE.Hexadecimal = true;
            this.nRegPPULSE.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPPULSE.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.nRegPPULSE.ValueChanged += new System.EventHandler(this.nRegPPULSE_ValueChanged);
            //
            // nRegPPULSE_X
            //
            this.nRegPPULSE_X.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64", "128", "255"});
            this.nRegPPULSE_X.Location = new System.Drawing.Point(160, 33);
            this.nRegPPULSE_X.Size = new System.Drawing.Size(60, 21);
            this.nRegPPULSE_X.Name = "nRegPPULSE_X";
            this.nRegPPULSE_X.DropDownHeight = 130;
            this.nRegPPULSE_X.FormattingEnabled = true;
            this.nRegPPULSE_X.IntegralHeight = false;
            this.nRegPPULSE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPPULSE_X_SelectedIndexChanged);
            //
            // nRegPPULSE_us
            //
            this.nRegPPULSE_us.Location = new System.Drawing.Point(225, 36);
            this.nRegPPULSE_us.Size = new System.Drawing.Size(70, 16);
            this.nRegPPULSE_us.Text = "16 us";
            this.nRegPPULSE_us.Name = "nRegPPULSE_us";
            this.nRegPPULSE_us.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.nRegPPULSE_us.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // gProxControl
            //
            this.gProxControl.Controls.Add(this.l_nRegPDRIVE);
            this.gProxControl.Controls.Add(this.nRegPDRIVE);
            this.gProxControl.Controls.Add(this.tRegPDRIVE_mA);
            this.gProxControl.Controls.Add(this.l_nRegPDIODE);
            this.gProxControl.Controls.Add(this.nRegPDIODE);
            this.gProxControl.Controls.Add(this.tRegPDIODE);
            this.gProxControl.Controls.Add(this.l_nRegProxGainR);
            this.gProxControl.Controls.Add(this.nRegProxGainR);
            this.gProxControl.Location = new System.Drawing.Point(5, 56);
            this.gProxControl.Size = new System.Drawing.Size(230, 94);
            this.gProxControl.Text = "CONTROL (0x0F)";
            this.gProxControl.Name = "gProxControl";
            //
            // nRegPDRIVE_mA
            //
            this.nRegPDRIVE_mA.Items.AddRange(new object[] {
            "100",
            "50",
            "25",
            "12"});
            this.nRegPDRIVE_mA.Location = new System.Drawing.Point(245, 72);
            this.nRegPDRIVE_mA.Size = new System.Drawing.Size(74, 21);
            this.nRegPDRIVE_mA.Name = "nRegPDRIVE_mA";
            this.nRegPDRIVE_mA.SelectedIndexChanged += new System.EventHandler(this.nRegPDRIVE_mA_SelectedIndexChanged);
            //
            // nRegPDIODE_X
            //
            this.nRegPDIODE_X.Items.AddRange(new object[] {
            "Neither",
            "CH0",
            "CH1",
            "Both"});
            this.nRegPDIODE_X.Location = new System.Drawing.Point(245, 96);
            this.nRegPDIODE_X.Size = new System.Drawing.Size(74, 21);
            this.nRegPDIODE_X.Name = "nRegPDIODE_X";
            this.nRegPDIODE_X.SelectedIndexChanged += new System.EventHandler(this.nRegPDIODE_X_SelectedIndexChanged);
            //
            // nRegProxGainX
            //
            this.nRegProxGainX.Items.AddRange(new object[] {
            "1 X",
            "2 X",
            "4 X",
            "8 X"});
            this.nRegProxGainX.Location = new System.Drawing.Point(245, 120);
            this.nRegProxGainX.Size = new System.Drawing.Size(74, 21);
            this.nRegProxGainX.Name = "nRegProxGainX";
            this.nRegProxGainX.SelectedIndexChanged += new System.EventHandler(this.nRegProxGainX_SelectedIndexChanged);
            //
            // tRegProxGainX
            //
            this.tRegProxGainX.Location = new System.Drawing.Point(324, 123);
            this.tRegProxGainX.Size = new System.Drawing.Size(45, 17);
            this.tRegProxGainX.Text = "1 X";
            this.tRegProxGainX.Name = "tRegProxGainX";
            //
            // l_nRegProxOffset
            //
            this.l_nRegProxOffset.Location = new System.Drawing.Point(5, 158);
            this.l_nRegProxOffset.Size = new System.Drawing.Size(95, 21);
            this.l_nRegProxOffset.Text = "POFFSET (0x1E)";
            this.l_nRegProxOffset.Name = "l_nRegProxOffset";
            //
            // nRegProxOffset
            //
            this.nRegProxOffset.Location = new System.Drawing.Point(105, 159);
            this.nRegProxOffset.Size = new System.Drawing.Size(50, 20);
            this.nRegProxOffset.Name = "nRegProxOffset";
            this.nRegProxOffset.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.nRegProxOffset.ValueChanged += new System.EventHandler(this.nRegProxOffset_ValueChanged);
            //
            // cbRegProxOPP
            //
            this.cbRegProxOPP.Location = new System.Drawing.Point(160, 160);
            this.cbRegProxOPP.Size = new System.Drawing.Size(60, 17);
            this.cbRegProxOPP.Text = "Neg";
            this.cbRegProxOPP.Name = "cbRegProxOPP";
            this.cbRegProxOPP.AutoSize = true;
            this.cbRegProxOPP.CheckedChanged += new System.EventHandler(this.cbRegProxOPP_CheckedChanged);
            //
            // cbRegProxPDL
            //
            this.cbRegProxPDL.Location = new System.Drawing.Point(222, 160);
            this.cbRegProxPDL.Size = new System.Drawing.Size(55, 17);
            this.cbRegProxPDL.Text = "PDL";
            this.cbRegProxPDL.Name = "cbRegProxPDL";
            this.cbRegProxPDL.AutoSize = true;
            this.cbRegProxPDL.CheckedChanged += new System.EventHandler(this.cbRegProxPDL_CheckedChanged);
            //
            // cbBlkHair
            //
            this.cbBlkHair.Location = new System.Drawing.Point(280, 160);
            this.cbBlkHair.Size = new System.Drawing.Size(80, 17);
            this.cbBlkHair.Text = "BlkHair";
            this.cbBlkHair.Name = "cbBlkHair";
            this.cbBlkHair.AutoSize = true;
            //
            // l_nRegPDRIVE
            //
            this.l_nRegPDRIVE.Location = new System.Drawing.Point(5, 17);
            this.l_nRegPDRIVE.Size = new System.Drawing.Size(90, 21);
            this.l_nRegPDRIVE.Text = "PDRIVE (7:6)";
            this.l_nRegPDRIVE.Name = "l_nRegPDRIVE";
            this.l_nRegPDRIVE.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nRegPDRIVE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegPDRIVE
            //
            this.nRegPDRIVE.Location = new System.Drawing.Point(100, 17);
            this.nRegPDRIVE.Size = new System.Drawing.Size(48, 20);
            this.nRegPDRIVE.Name = "nRegPDRIVE";
            this.nRegPDRIVE.Hexadecimal = true;
            this.nRegPDRIVE.Maximum = new decimal(new int[] { 3, 0, 0, 0});
            this.nRegPDRIVE.ValueChanged += new System.EventHandler(this.nRegPDRIVE_ValueChanged);
            //
            // tRegPDRIVE_mA
            //
            this.tRegPDRIVE_mA.Location = new System.Drawing.Point(152, 19);
            this.tRegPDRIVE_mA.Size = new System.Drawing.Size(70, 17);
            this.tRegPDRIVE_mA.Text = "100 mA";
            this.tRegPDRIVE_mA.Name = "tRegPDRIVE_mA";
            this.tRegPDRIVE_mA.BackColor = System.Drawing.Color.Transparent;
            this.tRegPDRIVE_mA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tRegPDRIVE_mA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // l_nRegPDIODE
            //
            this.l_nRegPDIODE.Location = new System.Drawing.Point(5, 41);
            this.l_nRegPDIODE.Size = new System.Drawing.Size(90, 21);
            this.l_nRegPDIODE.Text = "PDIODE (5:4)";
            this.l_nRegPDIODE.Name = "l_nRegPDIODE";
            //
            // nRegPDIODE
            //
            this.nRegPDIODE.Location = new System.Drawing.Point(100, 41);
            this.nRegPDIODE.Size = new System.Drawing.Size(48, 20);
            this.nRegPDIODE.Name = "nRegPDIODE";
            this.nRegPDIODE.Hexadecimal = true;
            this.nRegPDIODE.Maximum = new decimal(new int[] { 3, 0, 0, 0});
            this.nRegPDIODE.Value = new decimal(new int[] { 2, 0, 0, 0});
            this.nRegPDIODE.ValueChanged += new System.EventHandler(this.nRegPDIODE_ValueChanged);
            //
            // tRegPDIODE
            //
            this.tRegPDIODE.Location = new System.Drawing.Point(152, 43);
            this.tRegPDIODE.Size = new System.Drawing.Size(70, 17);
            this.tRegPDIODE.Text = "CH1";
            this.tRegPDIODE.Name = "tRegPDIODE";
            this.tRegPDIODE.BackColor = System.Drawing.Color.Transparent;
            this.tRegPDIODE.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tRegPDIODE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // l_nRegProxGainR
            //
            this.l_nRegProxGainR.Location = new System.Drawing.Point(5, 65);
            this.l_nRegProxGainR.Size = new System.Drawing.Size(90, 21);
            this.l_nRegProxGainR.Text = "PGAIN (3:2)";
            this.l_nRegProxGainR.Name = "l_nRegProxGainR";
            //
            // nRegProxGainR
            //
            this.nRegProxGainR.Location = new System.Drawing.Point(100, 65);
            this.nRegProxGainR.Size = new System.Drawing.Size(48, 20);
            this.nRegProxGainR.Name = "nRegProxGainR";
            this.nRegProxGainR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nRegProxGainR.ValueChanged += new System.EventHandler(this.nRegProxGainR_ValueChanged);
            //
            // tabInputsRegisterProxInt
            //
            this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPILTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPILTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPILTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPIHTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTH);
            this.tabInputsRegisterProxInt.Controls.Add(this.nRegPIHTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.l_nRegPIHTL);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPILT);
            this.tabInputsRegisterProxInt.Controls.Add(this.bProx_T20);
            this.tabInputsRegisterProxInt.Controls.Add(this.tPIHT);
            this.tabInputsRegisterProxInt.Controls.Add(this.gPPERS);
            this.tabInputsRegisterProxInt.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterProxInt.Size = new System.Drawing.Size(374, 187);
            this.tabInputsRegisterProxInt.Text = "Prox Interrupt";
            this.tabInputsRegisterProxInt.Name = "tabInputsRegisterProxInt";
            this.tabInputsRegisterProxInt.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
            this.tabInputsRegisterProxInt.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsRegisterProxInt.UseVisualStyleBackColor = true;
            //
            // l_nRegPILTH
            //
            this.l_nRegPILTH.Location = new System.Drawing.Point(12, 13);
            this.l_nRegPILTH.Size = new System.Drawing.Size(96, 21);
            this.l_nRegPILTH.Text = "PILTH (0x09)";
            this.l_nRegPILTH.Name = "l_nRegPILTH";
            this.l_nRegPILTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nRegPILTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegPILTH
            //
            this.nRegPILTH.Location = new System.Drawing.Point(113, 14);
            this.nRegPILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTH.Name = "nRegPILTH";
            this.nRegPILTH.Hexadecimal = true;
            this.nRegPILTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPILTH.ValueChanged += new System.EventHandler(this.nRegPILTH_ValueChanged);
            //
            // nRegPILTL
            //
            this.nRegPILTL.Location = new System.Drawing.Point(167, 14);
            this.nRegPILTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPILTL.Name = "nRegPILTL";
            this.nRegPILTL.Hexadecimal = true;
            this.nRegPILTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPILTL.ValueChanged += new System.EventHandler(this.nRegPILTL_ValueChanged);
            //
            // l_nRegPILTL
            //
            this.l_nRegPILTL.Location = new System.Drawing.Point(216, 13);
            this.l_nRegPILTL.Size = new System.Drawing.Size(83, 21);
            this.l_nRegPILTL.Text = "PILTL (0x08)";
            this.l_nRegPILTL.Name = "l_nRegPILTL";
            this.l_nRegPILTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nRegPILTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // l_nRegPIHTH
            //
            this.l_nRegPIHTH.Location = new System.Drawing.Point(13, 41);
            this.l_nRegPIHTH.Size = new System.Drawing.Size(94, 21);
            this.l_nRegPIHTH.Text = "PIHTH (0x0B)";
            this.l_nRegPIHTH.Name = "l_nRegPIHTH";
            this.l_nRegPIHTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nRegPIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nRegPIHTH
            //
            this.nRegPIHTH.Location = new System.Drawing.Point(113, 42);
            this.nRegPIHTH.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTH.Name = "nRegPIHTH";
            this.nRegPIHTH.Hexadecimal = true;
            this.nRegPIHTH.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPIHTH.Value = new decimal(new int[] { 2, 0, 0, 0});
            this.nRegPIHTH.ValueChanged += new System.EventHandler(this.nRegPIHTH_ValueChanged);
            //
            // nRegPIHTL
            //
            this.nRegPIHTL.Location = new System.Drawing.Point(167, 42);
            this.nRegPIHTL.Size = new System.Drawing.Size(48, 20);
            this.nRegPIHTL.Name = "nRegPIHTL";
            this.nRegPIHTL.Hexadecimal = true;
            this.nRegPIHTL.Maximum = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPIHTL.Value = new decimal(new int[] { 255, 0, 0, 0});
            this.nRegPIHTL.ValueChanged += new System.EventHandler(this.nRegPIHTL_ValueChanged);
            //
            // l_nRegPIHTL
            //
            this.l_nRegPIHTL.Location = new System.Drawing.Point(216, 41);
            this.l_nRegPIHTL.Size = new System.Drawing.Size(83, 21);
            this.l_nRegPIHTL.Text = "PIHTL (0x0A)";
            this.l_nRegPIHTL.Name = "l_nRegPIHTL";
            this.l_nRegPIHTL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nRegPIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tPILT
            //
            this.tPILT.Location = new System.Drawing.Point(314, 6);
            this.tPILT.Size = new System.Drawing.Size(52, 19);
            this.tPILT.Text = "0";
            this.tPILT.Name = "tPILT";
            this.tPILT.BackColor = System.Drawing.Color.Transparent;
            this.tPILT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tPILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bProx_T20
            //
            this.bProx_T20.Location = new System.Drawing.Point(305, 26);
            this.bProx_T20.Size = new System.Drawing.Size(66, 25);
            this.bProx_T20.Text = "+/-3Stdev";
            this.bProx_T20.Name = "bProx_T20";
            this.bProx_T20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.bProx_T20.UseVisualStyleBackColor = false;
            this.bProx_T20.Click += new System.EventHandler(this.bProx_T20_Click);
            //
            // tPIHT
            //
            this.tPIHT.Location = new System.Drawing.Point(316, 53);
            this.tPIHT.Size = new System.Drawing.Size(52, 19);
            this.tPIHT.Text = "0";
            this.tPIHT.Name = "tPIHT";
            this.tPIHT.BackColor = System.Drawing.Color.Transparent;
            this.tPIHT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tPIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // gPPERS
            //
            this.gPPERS.Controls.Add(this.nRegPPERS);
            this.gPPERS.Controls.Add(this.l_nRegPPERS);
            this.gPPERS.Location = new System.Drawing.Point(9, 70);
            this.gPPERS.Size = new System.Drawing.Size(168, 48);
            this.gPPERS.Text = "PERS (0x0C)";
            this.gPPERS.Name = "gPPERS";
            //
            // nRegPPERS
            //
            this.nRegPPERS.Location = new System.Drawing.Point(99, 19);
            this.nRegPPERS.Size = new System.Drawing.Size(48, 20);
            this.nRegPPERS.Name = "nRegPPERS";
            this.nRegPPERS.Hexadecimal = true;
            this.nRegPPERS.Maximum = new decimal(new int[] { 15, 0, 0, 0});
            this.nRegPPERS.Value = new decimal(new int[] { 1, 0, 0, 0});
            this.nRegPPERS.ValueChanged += new System.EventHandler(this.nRegPPERS_ValueChanged);
            //
            // l_nRegPPERS
            //
            this.l_nRegPPERS.Location = new System.Drawing.Point(13, 21);
            this.l_nRegPPERS.Size = new System.Drawing.Size(64, 13);
            this.l_nRegPPERS.Text = "PPERS(7:4)";
            this.l_nRegPPERS.Name = "l_nRegPPERS";
            this.l_nRegPPERS.AutoSize = true;
            //
            // tabInputRegister
            //
            this.tabInputRegister.Controls.Add(this.tabInputsRegister);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Size = new System.Drawing.Size(387, 218);
            this.tabInputRegister.Text = "Register";
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegister.UseVisualStyleBackColor = true;
            this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegister.UseVisualStyleBackColor = true;
            //
            // tabInputFunctional
            //
            this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
            this.tabInputFunctional.Controls.Add(this.fraWTIME);
            this.tabInputFunctional.Controls.Add(this.gFunctProxSensor);
            this.tabInputFunctional.Controls.Add(this.gbGang);
            this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabInputFunctional.Size = new System.Drawing.Size(387, 218);
            this.tabInputFunctional.Text = "Functional";
            this.tabInputFunctional.Name = "tabInputFunctional";
            this.tabInputFunctional.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            this.tabInputFunctional.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            //
            // tabInputLuxEq
            //
            this.tabInputLuxEq.Controls.Add(this.Lux);
            this.tabInputLuxEq.Controls.Add(this.labelC0DATA);
            this.tabInputLuxEq.Controls.Add(this.labelC1DATA);
            this.tabInputLuxEq.Controls.Add(this.labelRatio);
            this.tabInputLuxEq.Controls.Add(this.labelFOrLED);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_FluorLux);
            this.tabInputLuxEq.Controls.Add(this.tF_Lux);
            this.tabInputLuxEq.Controls.Add(this.labelFLM);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_FluorSet);
            this.tabInputLuxEq.Controls.Add(this.tF_C0DATA);
            this.tabInputLuxEq.Controls.Add(this.tF_C1DATA);
            this.tabInputLuxEq.Controls.Add(this.nLEF_Ratio);
            this.tabInputLuxEq.Controls.Add(this.labelIORB);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_IncandLux);
            this.tabInputLuxEq.Controls.Add(this.tI_Lux);
            this.tabInputLuxEq.Controls.Add(this.labelILM);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_IncandSet);
            this.tabInputLuxEq.Controls.Add(this.tI_C0DATA);
            this.tabInputLuxEq.Controls.Add(this.tI_C1DATA);
            this.tabInputLuxEq.Controls.Add(this.nLEI_Ratio);
            this.tabInputLuxEq.Controls.Add(this.nDimmedTitle);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_DimmedLux);
            this.tabInputLuxEq.Controls.Add(this.tD_Lux);
            this.tabInputLuxEq.Controls.Add(this.labD_Lux);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_DimmedSet);
            this.tabInputLuxEq.Controls.Add(this.tD_C0DATA);
            this.tabInputLuxEq.Controls.Add(this.tD_C1DATA);
            this.tabInputLuxEq.Controls.Add(this.nLED_Ratio);
            this.tabInputLuxEq.Controls.Add(this.l_tLuxEq_DGF);
            this.tabInputLuxEq.Controls.Add(this.tLuxEq_DGF);
            this.tabInputLuxEq.Controls.Add(this.l_tLuxEq_CoefB);
            this.tabInputLuxEq.Controls.Add(this.tLuxEq_CoefB);
            this.tabInputLuxEq.Controls.Add(this.l_tLuxEq_CoefC);
            this.tabInputLuxEq.Controls.Add(this.tLuxEq_CoefC);
            this.tabInputLuxEq.Controls.Add(this.l_tLuxEq_CoefD);
            this.tabInputLuxEq.Controls.Add(this.tLuxEq_CoefD);
            this.tabInputLuxEq.Controls.Add(this.l_nLuxEq_ATIMEms);
            this.tabInputLuxEq.Controls.Add(this.nLuxEq_ATIMEms);
            this.tabInputLuxEq.Controls.Add(this.l_nLuxEq_AGAINx);
            this.tabInputLuxEq.Controls.Add(this.nLuxEq_AGAINx);
            this.tabInputLuxEq.Controls.Add(this.cbIRR);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_Calculate);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_Set);
            this.tabInputLuxEq.Controls.Add(this.bLuxEq_Reset);
            this.tabInputLuxEq.Controls.Add(this.bDimmedEnable);
            this.tabInputLuxEq.Controls.Add(this.nCalcMsg);
            this.tabInputLuxEq.Location = new System.Drawing.Point(4, 22);
            this.tabInputLuxEq.Size = new System.Drawing.Size(387, 218);
            this.tabInputLuxEq.Text = "LuxEq";
            this.tabInputLuxEq.Name = "tabInputLuxEq";
            this.tabInputLuxEq.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputLuxEq.UseVisualStyleBackColor = true;
            //
            // tabInputDriver
            //
            this.tabInputDriver.Controls.Add(this.l_tALS_Int_Count);
            this.tabInputDriver.Controls.Add(this.tALS_Int_Count);
            this.tabInputDriver.Controls.Add(this.tLux_Increase_Decrease);
            this.tabInputDriver.Controls.Add(this.l_tProx_Int_Count);
            this.tabInputDriver.Controls.Add(this.tProx_Int_Count);
            this.tabInputDriver.Controls.Add(this.tProx_Detect_Release);
            this.tabInputDriver.Controls.Add(this.l_tProx_Saturate_Count);
            this.tabInputDriver.Controls.Add(this.tProx_Saturate_Count);
            this.tabInputDriver.Controls.Add(this.tProx_Saturate);
            this.tabInputDriver.Controls.Add(this.cbDriver_Autogain);
            this.tabInputDriver.Controls.Add(this.tDriver_Gain);
            this.tabInputDriver.Controls.Add(this.cbDriver_Extend_Lux);
            this.tabInputDriver.Controls.Add(this.tDriver_Lux_Extended);
            this.tabInputDriver.Controls.Add(this.bOffsetCal);
            this.tabInputDriver.Controls.Add(this.bOffsetRegCal);
            this.tabInputDriver.Controls.Add(this.bCellDemoInit);
            this.tabInputDriver.Location = new System.Drawing.Point(4, 22);
            this.tabInputDriver.Size = new System.Drawing.Size(387, 218);
            this.tabInputDriver.Text = "Driver";
            this.tabInputDriver.Name = "tabInputDriver";
            this.tabInputDriver.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputDriver.UseVisualStyleBackColor = true;
            //
            // tabInputsTest
            //
            this.tabInputsTest.Controls.Add(this.tabInputTestTabControl);
            this.tabInputsTest.Location = new System.Drawing.Point(4, 22);
            this.tabInputsTest.Size = new System.Drawing.Size(387, 218);
            this.tabInputsTest.Text = "Tests";
            this.tabInputsTest.Name = "tabInputsTest";
            this.tabInputsTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsTest.UseVisualStyleBackColor = true;
            //
            // tabInputLongDist
            //
            this.tabInputLongDist.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputLongDist.UseVisualStyleBackColor = true;
            //
            // gFunctALSSensor
            //
            this.gFunctALSSensor.Controls.Add(this.l_nFcnALSGain);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
            this.gFunctALSSensor.Controls.Add(this.l_nFcnALSTime);
            this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
            this.gFunctALSSensor.Controls.Add(this.nFcnATime);
            this.gFunctALSSensor.Controls.Add(this.cbAutoGain);
            this.gFunctALSSensor.Location = new System.Drawing.Point(14, 9);
            this.gFunctALSSensor.Size = new System.Drawing.Size(151, 99);
            this.gFunctALSSensor.Text = "ALS Sensor";
            this.gFunctALSSensor.Name = "gFunctALSSensor";
            this.gFunctALSSensor.TabStop = false;
            //
            // fraWTIME
            //
            this.fraWTIME.Controls.Add(this.l_nFcnWaitTime);
            this.fraWTIME.Controls.Add(this.nFcnWaitTime);
            this.fraWTIME.Controls.Add(this.nFcnWTime);
            this.fraWTIME.Location = new System.Drawing.Point(14, 112);
            this.fraWTIME.Size = new System.Drawing.Size(151, 62);
            this.fraWTIME.Text = "Wait Time";
            this.fraWTIME.Name = "fraWTIME";
            this.fraWTIME.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.fraWTIME.TabStop = false;
            //
            // gFunctProxSensor
            //
            this.gFunctProxSensor.Controls.Add(this.bFcnPowerDown);
            this.gFunctProxSensor.Controls.Add(this.bFcnPowerUp);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxPower);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxTime);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxDiode);
            this.gFunctProxSensor.Controls.Add(this.l_cbTestProxSamples);
            this.gFunctProxSensor.Controls.Add(this.cbTestProxSamples);
            this.gFunctProxSensor.Controls.Add(this.l_ProxRelease);
            this.gFunctProxSensor.Controls.Add(this.sldrProxRelease);
            this.gFunctProxSensor.Controls.Add(this.lProxReleaseThresh);
            this.gFunctProxSensor.Controls.Add(this.nFcnProxSet6Stdev);
            this.gFunctProxSensor.Controls.Add(this.cbStdevSelect);
            this.gFunctProxSensor.Controls.Add(this.lProxDetectThreshLabel);
            this.gFunctProxSensor.Controls.Add(this.sldrProxDetect);
            this.gFunctProxSensor.Controls.Add(this.lProxDetectThresh);
            this.gFunctProxSensor.Location = new System.Drawing.Point(170, 8);
            this.gFunctProxSensor.Size = new System.Drawing.Size(210, 203);
            this.gFunctProxSensor.Text = "Proximity Sensor";
            this.gFunctProxSensor.Name = "gFunctProxSensor";
            this.gFunctProxSensor.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.gFunctProxSensor.TabStop = false;
            //
            // gbGang
            //
            this.gbGang.Controls.Add(this.cbGangSelect);
            this.gbGang.Controls.Add(this.cbGangEnable);
            this.gbGang.Controls.Add(this.cbEmbeddedPoll);
            this.gbGang.Controls.Add(this.bGesture_ReadMux);
            this.gbGang.Controls.Add(this.tMux_Data);
            this.gbGang.Location = new System.Drawing.Point(14, 176);
            this.gbGang.Size = new System.Drawing.Size(151, 40);
            this.gbGang.Text = "Gang";
            this.gbGang.Name = "gbGang";
            //
            // l_nFcnALSGain
            //
            this.l_nFcnALSGain.Location = new System.Drawing.Point(6, 15);
            this.l_nFcnALSGain.Size = new System.Drawing.Size(54, 22);
            this.l_nFcnALSGain.Text = "Gain";
            this.l_nFcnALSGain.Name = "l_nFcnALSGain";
            this.l_nFcnALSGain.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.l_nFcnALSGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnALSGain
            //
            this.nFcnALSGain.Items.AddRange(new object[] { "1", "8", "16", "120" });
            this.nFcnALSGain.Location = new System.Drawing.Point(69, 15);
            this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSGain.Text = "1";
            this.nFcnALSGain.Name = "nFcnALSGain";
            this.nFcnALSGain.DropDownHeight = 130;
            this.nFcnALSGain.FormattingEnabled = true;
            this.nFcnALSGain.IntegralHeight = false;
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);
            //
            // l_nFcnALSTime
            //
            this.l_nFcnALSTime.Location = new System.Drawing.Point(7, 41);
            this.l_nFcnALSTime.Size = new System.Drawing.Size(56, 19);
            this.l_nFcnALSTime.Text = "Time (ms)";
            this.l_nFcnALSTime.Name = "l_nFcnALSTime";
            this.l_nFcnALSTime.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.l_nFcnALSTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnALSTime
            //
            this.nFcnALSTime.Items.AddRange(new object[] { "2.72", "5.5", "11", "25", "50", "100", "200", "400", "692" });
            this.nFcnALSTime.Location = new System.Drawing.Point(69, 40);
            this.nFcnALSTime.Size = new System.Drawing.Size(74, 21);
            this.nFcnALSTime.Text = "200";
            this.nFcnALSTime.Name = "nFcnALSTime";
            this.nFcnALSTime.DropDownHeight = 135;
            this.nFcnALSTime.FormattingEnabled = true;
            this.nFcnALSTime.IntegralHeight = false;
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.ALSTime_SelectedIndexChanged);
            //
            // nFcnATime
            //
            this.nFcnATime.Location = new System.Drawing.Point(80, 77);
            this.nFcnATime.Size = new System.Drawing.Size(66, 17);
            this.nFcnATime.Text = "2.72 ms";
            this.nFcnATime.Name = "nFcnATime";
            this.nFcnATime.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.nFcnATime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // cbAutoGain
            //
            this.cbAutoGain.Location = new System.Drawing.Point(4, 76);
            this.cbAutoGain.Size = new System.Drawing.Size(75, 17);
            this.cbAutoGain.Text = "Auto Gain";
            this.cbAutoGain.Name = "cbAutoGain";
            this.cbAutoGain.AutoSize = true;
            this.cbAutoGain.Tag = "";
            this.cbAutoGain.UseVisualStyleBackColor = true;
            //
            // l_nFcnWaitTime
            //
            this.l_nFcnWaitTime.Location = new System.Drawing.Point(5, 22);
            this.l_nFcnWaitTime.Size = new System.Drawing.Size(55, 19);
            this.l_nFcnWaitTime.Text = "Time (ms)";
            this.l_nFcnWaitTime.Name = "l_nFcnWaitTime";
            this.l_nFcnWaitTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_nFcnWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nFcnWaitTime
            //
            this.nFcnWaitTime.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "700"});
            this.nFcnWaitTime.Location = new System.Drawing.Point(66, 15);
            this.nFcnWaitTime.Size = new System.Drawing.Size(74, 22);
            this.nFcnWaitTime.Name = "nFcnWaitTime";
            this.nFcnWaitTime.DropDownHeight = 130;
            this.nFcnWaitTime.FormattingEnabled = true;
            this.nFcnWaitTime.IntegralHeight = false;
            this.nFcnWaitTime.Text = "2.72";
            this.nFcnWaitTime.SelectedIndexChanged += new System.EventHandler(this.WaitTime_SelectedIndexChanged);
            //
            // nFcnWTime
            //
            this.nFcnWTime.Location = new System.Drawing.Point(75, 40);
            this.nFcnWTime.Size = new System.Drawing.Size(65, 16);
            this.nFcnWTime.Text = "2.4 ms";
            this.nFcnWTime.Name = "nFcnWTime";
            this.nFcnWTime.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.nFcnWTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bFcnPowerDown
            //
            this.bFcnPowerDown.Location = new System.Drawing.Point(1, 15);
            this.bFcnPowerDown.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerDown.Text = "↓";
            this.bFcnPowerDown.Name = "bFcnPowerDown";
            this.bFcnPowerDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.bFcnPowerDown.UseVisualStyleBackColor = true;
            this.bFcnPowerDown.Click += new System.EventHandler(this.bFcnPowerDown_Click);
            //
            // bFcnPowerUp
            //
            this.bFcnPowerUp.Location = new System.Drawing.Point(17, 15);
            this.bFcnPowerUp.Size = new System.Drawing.Size(16, 22);
            this.bFcnPowerUp.Text = "↑";
            this.bFcnPowerUp.Name = "bFcnPowerUp";
            this.bFcnPowerUp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.bFcnPowerUp.UseVisualStyleBackColor = true;
            this.bFcnPowerUp.Click += new System.EventHandler(this.bFcnPowerUp_Click);
            //
            // nFcnProxPower
            //
            this.nFcnProxPower.Items.AddRange(new object[] { "12 mA, 1 Pulse", "25 mA, 1 Pulse", "50 mA, 1 Pulse", "100 mA, 1 Pulse", "100 mA, 2 Pulses", "100 mA, 4 Pulses", "100 mA, 8 Pulses", "100 mA, 16 Pulses", "100 mA, 32 Pulses", "100 mA, 64 Pulses", "100 mA, 128 Pulses", "100 mA, 255 Pulses"});
            this.nFcnProxPower.Location = new System.Drawing.Point(33, 16);
            this.nFcnProxPower.Size = new System.Drawing.Size(116, 22);
            this.nFcnProxPower.Text = "100 mA, 8 Pulses";
            this.nFcnProxPower.Name = "nFcnProxPower";
            this.nFcnProxPower.DropDownHeight = 130;
            this.nFcnProxPower.FormattingEnabled = true;
            this.nFcnProxPower.IntegralHeight = false;
            this.nFcnProxPower.SelectedIndexChanged += new System.EventHandler(this.ProxPower_SelectedIndexChanged);
            //
            // nFcnProxTime
            //
            this.nFcnProxTime.Location = new System.Drawing.Point(33, 42);
            this.nFcnProxTime.Size = new System.Drawing.Size(46, 19);
            this.nFcnProxTime.Text = "2.4 ms";
            this.nFcnProxTime.Name = "nFcnProxTime";
            this.nFcnProxTime.BackColor = System.Drawing.Color.Transparent;
            this.nFcnProxTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.nFcnProxTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // nFcnProxDiode
            //
            this.nFcnProxDiode.Items.AddRange(new object[] {
            "Neither",
            "CH0",
            "CH1",
            "Both"});
            this.nFcnProxDiode.Location = new System.Drawing.Point(83, 40);
            this.nFcnProxDiode.Size = new System.Drawing.Size(66, 22);
            this.nFcnProxDiode.Name = "nFcnProxDiode";
            this.nFcnProxDiode.DropDownHeight = 130;
            this.nFcnProxDiode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nFcnProxDiode.FormattingEnabled = true;
            this.nFcnProxDiode.IntegralHeight = false;
            this.nFcnProxDiode.Text = "CH1";
            this.nFcnProxDiode.SelectedIndexChanged += new System.EventHandler(this.ProxDiode_SelectedIndexChanged);
            //
            // l_cbTestProxSamples
            //
            this.l_cbTestProxSamples.Location = new System.Drawing.Point(149, 10);
            this.l_cbTestProxSamples.Size = new System.Drawing.Size(59, 28);
            this.l_cbTestProxSamples.Text = "Averaging Length";
            this.l_cbTestProxSamples.Name = "l_cbTestProxSamples";
            this.l_cbTestProxSamples.BackColor = System.Drawing.Color.White;
            this.l_cbTestProxSamples.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.l_cbTestProxSamples.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cbTestProxSamples
            //
            this.cbTestProxSamples.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64", "128", "256", "512"});
            this.cbTestProxSamples.Location = new System.Drawing.Point(160, 43);
            this.cbTestProxSamples.Size = new System.Drawing.Size(47, 22);
            this.cbTestProxSamples.Text = "32";
            this.cbTestProxSamples.Name = "cbTestProxSamples";
            this.cbTestProxSamples.DropDownHeight = 130;
            this.cbTestProxSamples.FormattingEnabled = true;
            this.cbTestProxSamples.IntegralHeight = false;
            this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);
            //
            // l_ProxRelease
            //
            this.l_ProxRelease.Location = new System.Drawing.Point(9, 64);
            this.l_ProxRelease.Size = new System.Drawing.Size(135, 16);
            this.l_ProxRelease.Text = "Prox Release Threshold";
            this.l_ProxRelease.Name = "l_ProxRelease";
            //
            // sldrProxRelease
            //
            this.sldrProxRelease.Location = new System.Drawing.Point(2, 81);
            this.sldrProxRelease.Size = new System.Drawing.Size(147, 45);
            this.sldrProxRelease.Name = "sldrProxRelease";
            this.sldrProxRelease.Maximum = 1023;
            this.sldrProxRelease.Minimum = 1;
            this.sldrProxRelease.TickFrequency = 64;
            this.sldrProxRelease.Value = 400;
            this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);
            //
            // lProxReleaseThresh
            //
            this.lProxReleaseThresh.Location = new System.Drawing.Point(149, 78);
            this.lProxReleaseThresh.Size = new System.Drawing.Size(25, 14);
            this.lProxReleaseThresh.Text = "400";
            this.lProxReleaseThresh.Name = "lProxReleaseThresh";
            this.lProxReleaseThresh.AutoSize = true;
            //
            // nFcnProxSet6Stdev
            //
            this.nFcnProxSet6Stdev.Location = new System.Drawing.Point(146, 100);
            this.nFcnProxSet6Stdev.Size = new System.Drawing.Size(60, 21);
            this.nFcnProxSet6Stdev.Text = "set stdev";
            this.nFcnProxSet6Stdev.Name = "nFcnProxSet6Stdev";
            this.nFcnProxSet6Stdev.Click += new System.EventHandler(this.nFcnProxSet6Stdev_Click);
            //
            // cbStdevSelect
            //
            this.cbStdevSelect.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6"});
            this.cbStdevSelect.Location = new System.Drawing.Point(166, 122);
            this.cbStdevSelect.Size = new System.Drawing.Size(37, 22);
            this.cbStdevSelect.Text = "6";
            this.cbStdevSelect.Name = "cbStdevSelect";
            this.cbStdevSelect.FormattingEnabled = true;
            //
            // lProxDetectThreshLabel
            //
            this.lProxDetectThreshLabel.Location = new System.Drawing.Point(2, 124);
            this.lProxDetectThreshLabel.Size = new System.Drawing.Size(140, 13);
            this.lProxDetectThreshLabel.Text = "Prox Detect Threshold";
            this.lProxDetectThreshLabel.Name = "lProxDetectThreshLabel";
            this.lProxDetectThreshLabel.AutoSize = true;
            //
            // sldrProxDetect
            //
            this.sldrProxDetect.Location = new System.Drawing.Point(3, 134);
            this.sldrProxDetect.Size = new System.Drawing.Size(147, 45);
            this.sldrProxDetect.Name = "sldrProxDetect";
            this.sldrProxDetect.Maximum = 1023;
            this.sldrProxDetect.Minimum = 1;
            this.sldrProxDetect.TickFrequency = 64;
            this.sldrProxDetect.Value = 600;
            this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);
            //
            // lProxDetectThresh
            //
            this.lProxDetectThresh.Location = new System.Drawing.Point(149, 149);
            this.lProxDetectThresh.Size = new System.Drawing.Size(25, 14);
            this.lProxDetectThresh.Text = "600";
            this.lProxDetectThresh.Name = "lProxDetectThresh";
            this.lProxDetectThresh.AutoSize = true;
            //
            // cbGangSelect
            //
            this.cbGangSelect.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbGangSelect.Location = new System.Drawing.Point(3, 14);
            this.cbGangSelect.Size = new System.Drawing.Size(36, 21);
            this.cbGangSelect.Name = "cbGangSelect";
            this.cbGangSelect.SelectedIndexChanged += new System.EventHandler(this.cbGangSelect_SelectedIndexChanged);
            //
            // cbGangEnable
            //
            this.cbGangEnable.Location = new System.Drawing.Point(42, 16);
            this.cbGangEnable.Size = new System.Drawing.Size(40, 17);
            this.cbGangEnable.Text = "En";
            this.cbGangEnable.Name = "cbGangEnable";
            this.cbGangEnable.AutoSize = true;
            this.cbGangEnable.CheckedChanged += new System.EventHandler(this.cbGangEnable_CheckedChanged);
            //
            // cbEmbeddedPoll
            //
            this.cbEmbeddedPoll.Location = new System.Drawing.Point(80, 16);
            this.cbEmbeddedPoll.Size = new System.Drawing.Size(44, 17);
            this.cbEmbeddedPoll.Text = "Poll";
            this.cbEmbeddedPoll.Name = "cbEmbeddedPoll";
            this.cbEmbeddedPoll.AutoSize = true;
            this.cbEmbeddedPoll.CheckedChanged += new System.EventHandler(this.cbEmbeddedPoll_CheckedChanged);
            //
            // bGesture_ReadMux
            //
            this.bGesture_ReadMux.Location = new System.Drawing.Point(122, 12);
            this.bGesture_ReadMux.Size = new System.Drawing.Size(26, 23);
            this.bGesture_ReadMux.Text = "R";
            this.bGesture_ReadMux.Name = "bGesture_ReadMux";
            this.bGesture_ReadMux.Click += new System.EventHandler(this.bGesture_ReadMux_Click);
            //
            // tMux_Data
            //
            this.tMux_Data.Location = new System.Drawing.Point(42, 0);
            this.tMux_Data.Size = new System.Drawing.Size(40, 13);
            this.tMux_Data.Text = "";
            this.tMux_Data.Name = "tMux_Data";
            this.tMux_Data.AutoSize = true;
        }

        /// <summary>
        /// Lays out the Driver tab, the LuxEq grid of Lux, Set, C0DATA, C1DATA and Ratio per light
        /// row, and the ALS and Prox test tabs, then hooks both timers' Tick handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // l_tALS_Int_Count
            //
            this.l_tALS_Int_Count.Location = new System.Drawing.Point(8, 12);
            this.l_tALS_Int_Count.Size = new System.Drawing.Size(95, 17);
            this.l_tALS_Int_Count.Text = "ALS Int Count";
            this.l_tALS_Int_Count.Name = "l_tALS_Int_Count";
            //
            // tALS_Int_Count
            //
            this.tALS_Int_Count.Location = new System.Drawing.Point(110, 12);
            this.tALS_Int_Count.Size = new System.Drawing.Size(50, 17);
            this.tALS_Int_Count.Text = "0";
            this.tALS_Int_Count.Name = "tALS_Int_Count";
            //
            // tLux_Increase_Decrease
            //
            this.tLux_Increase_Decrease.Location = new System.Drawing.Point(170, 12);
            this.tLux_Increase_Decrease.Size = new System.Drawing.Size(120, 17);
            this.tLux_Increase_Decrease.Text = ".";
            this.tLux_Increase_Decrease.Name = "tLux_Increase_Decrease";
            //
            // l_tProx_Int_Count
            //
            this.l_tProx_Int_Count.Location = new System.Drawing.Point(8, 36);
            this.l_tProx_Int_Count.Size = new System.Drawing.Size(95, 17);
            this.l_tProx_Int_Count.Text = "Prox Int Count";
            this.l_tProx_Int_Count.Name = "l_tProx_Int_Count";
            //
            // tProx_Int_Count
            //
            this.tProx_Int_Count.Location = new System.Drawing.Point(110, 36);
            this.tProx_Int_Count.Size = new System.Drawing.Size(50, 17);
            this.tProx_Int_Count.Text = "0";
            this.tProx_Int_Count.Name = "tProx_Int_Count";
            //
            // tProx_Detect_Release
            //
            this.tProx_Detect_Release.Location = new System.Drawing.Point(170, 36);
            this.tProx_Detect_Release.Size = new System.Drawing.Size(120, 17);
            this.tProx_Detect_Release.Text = ".";
            this.tProx_Detect_Release.Name = "tProx_Detect_Release";
            //
            // l_tProx_Saturate_Count
            //
            this.l_tProx_Saturate_Count.Location = new System.Drawing.Point(8, 60);
            this.l_tProx_Saturate_Count.Size = new System.Drawing.Size(95, 17);
            this.l_tProx_Saturate_Count.Text = "Prox Sat Count";
            this.l_tProx_Saturate_Count.Name = "l_tProx_Saturate_Count";
            //
            // tProx_Saturate_Count
            //
            this.tProx_Saturate_Count.Location = new System.Drawing.Point(110, 60);
            this.tProx_Saturate_Count.Size = new System.Drawing.Size(50, 17);
            this.tProx_Saturate_Count.Text = "0";
            this.tProx_Saturate_Count.Name = "tProx_Saturate_Count";
            //
            // tProx_Saturate
            //
            this.tProx_Saturate.Location = new System.Drawing.Point(170, 60);
            this.tProx_Saturate.Size = new System.Drawing.Size(120, 17);
            this.tProx_Saturate.Text = ".";
            this.tProx_Saturate.Name = "tProx_Saturate";
            //
            // cbDriver_Autogain
            //
            this.cbDriver_Autogain.Location = new System.Drawing.Point(8, 90);
            this.cbDriver_Autogain.Size = new System.Drawing.Size(95, 17);
            this.cbDriver_Autogain.Text = "Auto Gain";
            this.cbDriver_Autogain.Name = "cbDriver_Autogain";
            this.cbDriver_Autogain.AutoSize = true;
            //
            // tDriver_Gain
            //
            this.tDriver_Gain.Location = new System.Drawing.Point(110, 90);
            this.tDriver_Gain.Size = new System.Drawing.Size(100, 17);
            this.tDriver_Gain.Text = ".";
            this.tDriver_Gain.Name = "tDriver_Gain";
            //
            // cbDriver_Extend_Lux
            //
            this.cbDriver_Extend_Lux.Location = new System.Drawing.Point(8, 114);
            this.cbDriver_Extend_Lux.Size = new System.Drawing.Size(95, 17);
            this.cbDriver_Extend_Lux.Text = "Extend Lux";
            this.cbDriver_Extend_Lux.Name = "cbDriver_Extend_Lux";
            this.cbDriver_Extend_Lux.AutoSize = true;
            //
            // tDriver_Lux_Extended
            //
            this.tDriver_Lux_Extended.Location = new System.Drawing.Point(110, 114);
            this.tDriver_Lux_Extended.Size = new System.Drawing.Size(100, 17);
            this.tDriver_Lux_Extended.Text = ".";
            this.tDriver_Lux_Extended.Name = "tDriver_Lux_Extended";
            //
            // bOffsetCal
            //
            this.bOffsetCal.Location = new System.Drawing.Point(8, 146);
            this.bOffsetCal.Size = new System.Drawing.Size(90, 25);
            this.bOffsetCal.Text = "Offset Cal";
            this.bOffsetCal.Name = "bOffsetCal";
            //
            // bOffsetRegCal
            //
            this.bOffsetRegCal.Location = new System.Drawing.Point(104, 146);
            this.bOffsetRegCal.Size = new System.Drawing.Size(100, 25);
            this.bOffsetRegCal.Text = "Offset Reg Cal";
            this.bOffsetRegCal.Name = "bOffsetRegCal";
            //
            // bCellDemoInit
            //
            this.bCellDemoInit.Location = new System.Drawing.Point(210, 146);
            this.bCellDemoInit.Size = new System.Drawing.Size(100, 25);
            this.bCellDemoInit.Text = "Cell Demo Init";
            this.bCellDemoInit.Name = "bCellDemoInit";
            //
            // Lux
            //
            this.Lux.Location = new System.Drawing.Point(112, 4);
            this.Lux.Size = new System.Drawing.Size(55, 15);
            this.Lux.Text = "Lux";
            this.Lux.Name = "Lux";
            //
            // labelC0DATA
            //
            this.labelC0DATA.Location = new System.Drawing.Point(228, 4);
            this.labelC0DATA.Size = new System.Drawing.Size(50, 15);
            this.labelC0DATA.Text = "C0DATA";
            this.labelC0DATA.Name = "labelC0DATA";
            //
            // labelC1DATA
            //
            this.labelC1DATA.Location = new System.Drawing.Point(281, 4);
            this.labelC1DATA.Size = new System.Drawing.Size(50, 15);
            this.labelC1DATA.Text = "C1DATA";
            this.labelC1DATA.Name = "labelC1DATA";
            //
            // labelRatio
            //
            this.labelRatio.Location = new System.Drawing.Point(334, 4);
            this.labelRatio.Size = new System.Drawing.Size(45, 15);
            this.labelRatio.Text = "Ratio";
            this.labelRatio.Name = "labelRatio";
            this.labelRatio.AutoSize = true;
            this.labelRatio.Margin = new Padding(4, 0, 4, 0);
            //
            // labelFOrLED
            //
            this.labelFOrLED.Location = new System.Drawing.Point(3, 23);
            this.labelFOrLED.Size = new System.Drawing.Size(70, 17);
            this.labelFOrLED.Text = "Fluor / LED";
            this.labelFOrLED.Name = "labelFOrLED";
            //
            // bLuxEq_FluorLux
            //
            this.bLuxEq_FluorLux.Location = new System.Drawing.Point(75, 20);
            this.bLuxEq_FluorLux.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_FluorLux.Text = "Lux";
            this.bLuxEq_FluorLux.Name = "bLuxEq_FluorLux";
            this.bLuxEq_FluorLux.Click += new System.EventHandler(this.bLuxEq_FluorLux_Click);
            //
            // tF_Lux
            //
            this.tF_Lux.Location = new System.Drawing.Point(112, 20);
            this.tF_Lux.Size = new System.Drawing.Size(55, 20);
            this.tF_Lux.Name = "tF_Lux";
            //
            // labelFLM
            //
            this.labelFLM.Location = new System.Drawing.Point(169, 23);
            this.labelFLM.Size = new System.Drawing.Size(20, 15);
            this.labelFLM.Text = "lx";
            this.labelFLM.Name = "labelFLM";
            //
            // bLuxEq_FluorSet
            //
            this.bLuxEq_FluorSet.Location = new System.Drawing.Point(190, 20);
            this.bLuxEq_FluorSet.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_FluorSet.Text = "Set";
            this.bLuxEq_FluorSet.Name = "bLuxEq_FluorSet";
            this.bLuxEq_FluorSet.Click += new System.EventHandler(this.bLuxEq_FluorSet_Click);
            //
            // tF_C0DATA
            //
            this.tF_C0DATA.Location = new System.Drawing.Point(228, 20);
            this.tF_C0DATA.Size = new System.Drawing.Size(50, 20);
            this.tF_C0DATA.Name = "tF_C0DATA";
            //
            // tF_C1DATA
            //
            this.tF_C1DATA.Location = new System.Drawing.Point(281, 20);
            this.tF_C1DATA.Size = new System.Drawing.Size(50, 20);
            this.tF_C1DATA.Name = "tF_C1DATA";
            //
            // nLEF_Ratio
            //
            this.nLEF_Ratio.Location = new System.Drawing.Point(334, 23);
            this.nLEF_Ratio.Size = new System.Drawing.Size(45, 15);
            this.nLEF_Ratio.Text = ".";
            this.nLEF_Ratio.Name = "nLEF_Ratio";
            //
            // labelIORB
            //
            this.labelIORB.Location = new System.Drawing.Point(3, 47);
            this.labelIORB.Size = new System.Drawing.Size(70, 17);
            this.labelIORB.Text = "Incandescent";
            this.labelIORB.Name = "labelIORB";
            //
            // bLuxEq_IncandLux
            //
            this.bLuxEq_IncandLux.Location = new System.Drawing.Point(75, 44);
            this.bLuxEq_IncandLux.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_IncandLux.Text = "Lux";
            this.bLuxEq_IncandLux.Name = "bLuxEq_IncandLux";
            this.bLuxEq_IncandLux.Click += new System.EventHandler(this.bLuxEq_IncandLux_Click);
            //
            // tI_Lux
            //
            this.tI_Lux.Location = new System.Drawing.Point(112, 44);
            this.tI_Lux.Size = new System.Drawing.Size(55, 20);
            this.tI_Lux.Name = "tI_Lux";
            //
            // labelILM
            //
            this.labelILM.Location = new System.Drawing.Point(169, 47);
            this.labelILM.Size = new System.Drawing.Size(20, 15);
            this.labelILM.Text = "lx";
            this.labelILM.Name = "labelILM";
            //
            // bLuxEq_IncandSet
            //
            this.bLuxEq_IncandSet.Location = new System.Drawing.Point(190, 44);
            this.bLuxEq_IncandSet.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_IncandSet.Text = "Set";
            this.bLuxEq_IncandSet.Name = "bLuxEq_IncandSet";
            this.bLuxEq_IncandSet.Click += new System.EventHandler(this.bLuxEq_IncandSet_Click);
            //
            // tI_C0DATA
            //
            this.tI_C0DATA.Location = new System.Drawing.Point(228, 44);
            this.tI_C0DATA.Size = new System.Drawing.Size(50, 20);
            this.tI_C0DATA.Name = "tI_C0DATA";
            //
            // tI_C1DATA
            //
            this.tI_C1DATA.Location = new System.Drawing.Point(281, 44);
            this.tI_C1DATA.Size = new System.Drawing.Size(50, 20);
            this.tI_C1DATA.Name = "tI_C1DATA";
            //
            // nLEI_Ratio
            //
            this.nLEI_Ratio.Location = new System.Drawing.Point(334, 47);
            this.nLEI_Ratio.Size = new System.Drawing.Size(45, 15);
            this.nLEI_Ratio.Text = ".";
            this.nLEI_Ratio.Name = "nLEI_Ratio";
            //
            // nDimmedTitle
            //
            this.nDimmedTitle.Location = new System.Drawing.Point(3, 71);
            this.nDimmedTitle.Size = new System.Drawing.Size(70, 17);
            this.nDimmedTitle.Text = "Dimmed";
            this.nDimmedTitle.Name = "nDimmedTitle";
            //
            // bLuxEq_DimmedLux
            //
            this.bLuxEq_DimmedLux.Location = new System.Drawing.Point(75, 68);
            this.bLuxEq_DimmedLux.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_DimmedLux.Text = "Lux";
            this.bLuxEq_DimmedLux.Name = "bLuxEq_DimmedLux";
            this.bLuxEq_DimmedLux.Click += new System.EventHandler(this.bLuxEq_DimmedLux_Click);
            //
            // tD_Lux
            //
            this.tD_Lux.Location = new System.Drawing.Point(112, 68);
            this.tD_Lux.Size = new System.Drawing.Size(55, 20);
            this.tD_Lux.Name = "tD_Lux";
            //
            // labD_Lux
            //
            this.labD_Lux.Location = new System.Drawing.Point(169, 71);
            this.labD_Lux.Size = new System.Drawing.Size(20, 15);
            this.labD_Lux.Text = "lx";
            this.labD_Lux.Name = "labD_Lux";
            //
            // bLuxEq_DimmedSet
            //
            this.bLuxEq_DimmedSet.Location = new System.Drawing.Point(190, 68);
            this.bLuxEq_DimmedSet.Size = new System.Drawing.Size(35, 21);
            this.bLuxEq_DimmedSet.Text = "Set";
            this.bLuxEq_DimmedSet.Name = "bLuxEq_DimmedSet";
            this.bLuxEq_DimmedSet.Click += new System.EventHandler(this.bLuxEq_DimmedSet_Click);
            //
            // tD_C0DATA
            //
            this.tD_C0DATA.Location = new System.Drawing.Point(228, 68);
            this.tD_C0DATA.Size = new System.Drawing.Size(50, 20);
            this.tD_C0DATA.Name = "tD_C0DATA";
            //
            // tD_C1DATA
            //
            this.tD_C1DATA.Location = new System.Drawing.Point(281, 68);
            this.tD_C1DATA.Size = new System.Drawing.Size(50, 20);
            this.tD_C1DATA.Name = "tD_C1DATA";
            //
            // nLED_Ratio
            //
            this.nLED_Ratio.Location = new System.Drawing.Point(334, 71);
            this.nLED_Ratio.Size = new System.Drawing.Size(45, 15);
            this.nLED_Ratio.Text = ".";
            this.nLED_Ratio.Name = "nLED_Ratio";
            //
            // l_tLuxEq_DGF
            //
            this.l_tLuxEq_DGF.Location = new System.Drawing.Point(3, 100);
            this.l_tLuxEq_DGF.Size = new System.Drawing.Size(30, 15);
            this.l_tLuxEq_DGF.Text = "DGF";
            this.l_tLuxEq_DGF.Name = "l_tLuxEq_DGF";
            //
            // tLuxEq_DGF
            //
            this.tLuxEq_DGF.Location = new System.Drawing.Point(35, 97);
            this.tLuxEq_DGF.Size = new System.Drawing.Size(55, 20);
            this.tLuxEq_DGF.Name = "tLuxEq_DGF";
            //
            // l_tLuxEq_CoefB
            //
            this.l_tLuxEq_CoefB.Location = new System.Drawing.Point(95, 100);
            this.l_tLuxEq_CoefB.Size = new System.Drawing.Size(15, 15);
            this.l_tLuxEq_CoefB.Text = "B";
            this.l_tLuxEq_CoefB.Name = "l_tLuxEq_CoefB";
            //
            // tLuxEq_CoefB
            //
            this.tLuxEq_CoefB.Location = new System.Drawing.Point(112, 97);
            this.tLuxEq_CoefB.Size = new System.Drawing.Size(55, 20);
            this.tLuxEq_CoefB.Name = "tLuxEq_CoefB";
            //
            // l_tLuxEq_CoefC
            //
            this.l_tLuxEq_CoefC.Location = new System.Drawing.Point(172, 100);
            this.l_tLuxEq_CoefC.Size = new System.Drawing.Size(15, 15);
            this.l_tLuxEq_CoefC.Text = "C";
            this.l_tLuxEq_CoefC.Name = "l_tLuxEq_CoefC";
            //
            // tLuxEq_CoefC
            //
            this.tLuxEq_CoefC.Location = new System.Drawing.Point(190, 97);
            this.tLuxEq_CoefC.Size = new System.Drawing.Size(55, 20);
            this.tLuxEq_CoefC.Name = "tLuxEq_CoefC";
            //
            // l_tLuxEq_CoefD
            //
            this.l_tLuxEq_CoefD.Location = new System.Drawing.Point(250, 100);
            this.l_tLuxEq_CoefD.Size = new System.Drawing.Size(15, 15);
            this.l_tLuxEq_CoefD.Text = "D";
            this.l_tLuxEq_CoefD.Name = "l_tLuxEq_CoefD";
            //
            // tLuxEq_CoefD
            //
            this.tLuxEq_CoefD.Location = new System.Drawing.Point(268, 97);
            this.tLuxEq_CoefD.Size = new System.Drawing.Size(55, 20);
            this.tLuxEq_CoefD.Name = "tLuxEq_CoefD";
            //
            // l_nLuxEq_ATIMEms
            //
            this.l_nLuxEq_ATIMEms.Location = new System.Drawing.Point(3, 128);
            this.l_nLuxEq_ATIMEms.Size = new System.Drawing.Size(60, 15);
            this.l_nLuxEq_ATIMEms.Text = "ATIME ms";
            this.l_nLuxEq_ATIMEms.Name = "l_nLuxEq_ATIMEms";
            //
            // nLuxEq_ATIMEms
            //
            this.nLuxEq_ATIMEms.Location = new System.Drawing.Point(65, 125);
            this.nLuxEq_ATIMEms.Size = new System.Drawing.Size(45, 20);
            this.nLuxEq_ATIMEms.Name = "nLuxEq_ATIMEms";
            //
            // l_nLuxEq_AGAINx
            //
            this.l_nLuxEq_AGAINx.Location = new System.Drawing.Point(120, 128);
            this.l_nLuxEq_AGAINx.Size = new System.Drawing.Size(55, 15);
            this.l_nLuxEq_AGAINx.Text = "AGAIN x";
            this.l_nLuxEq_AGAINx.Name = "l_nLuxEq_AGAINx";
            //
            // nLuxEq_AGAINx
            //
            this.nLuxEq_AGAINx.Location = new System.Drawing.Point(178, 125);
            this.nLuxEq_AGAINx.Size = new System.Drawing.Size(45, 20);
            this.nLuxEq_AGAINx.Name = "nLuxEq_AGAINx";
            //
            // cbIRR
            //
            this.cbIRR.Location = new System.Drawing.Point(235, 127);
            this.cbIRR.Size = new System.Drawing.Size(60, 17);
            this.cbIRR.Text = "IRR";
            this.cbIRR.Name = "cbIRR";
            this.cbIRR.AutoSize = true;
            //
            // bLuxEq_Calculate
            //
            this.bLuxEq_Calculate.Location = new System.Drawing.Point(3, 154);
            this.bLuxEq_Calculate.Size = new System.Drawing.Size(75, 25);
            this.bLuxEq_Calculate.Text = "Calculate";
            this.bLuxEq_Calculate.Name = "bLuxEq_Calculate";
            this.bLuxEq_Calculate.Click += new System.EventHandler(this.bLuxEq_Calculate_Click);
            //
            // bLuxEq_Set
            //
            this.bLuxEq_Set.Location = new System.Drawing.Point(82, 154);
            this.bLuxEq_Set.Size = new System.Drawing.Size(75, 25);
            this.bLuxEq_Set.Text = "Set";
            this.bLuxEq_Set.Name = "bLuxEq_Set";
            this.bLuxEq_Set.Click += new System.EventHandler(this.bLuxEq_Set_Click);
            //
            // bLuxEq_Reset
            //
            this.bLuxEq_Reset.Location = new System.Drawing.Point(161, 154);
            this.bLuxEq_Reset.Size = new System.Drawing.Size(75, 25);
            this.bLuxEq_Reset.Text = "Reset";
            this.bLuxEq_Reset.Name = "bLuxEq_Reset";
            this.bLuxEq_Reset.Click += new System.EventHandler(this.bLuxEq_Reset_Click);
            //
            // bDimmedEnable
            //
            this.bDimmedEnable.Location = new System.Drawing.Point(240, 154);
            this.bDimmedEnable.Size = new System.Drawing.Size(75, 25);
            this.bDimmedEnable.Text = "Dimmed";
            this.bDimmedEnable.Name = "bDimmedEnable";
            this.bDimmedEnable.Click += new System.EventHandler(this.bDimmedEnable_Click);
            //
            // nCalcMsg
            //
            this.nCalcMsg.Location = new System.Drawing.Point(3, 186);
            this.nCalcMsg.Size = new System.Drawing.Size(370, 17);
            this.nCalcMsg.Text = ".";
            this.nCalcMsg.Name = "nCalcMsg";
            //
            // tabInputTestTabControl
            //
            this.tabInputTestTabControl.Controls.Add(this.tabInputsTest_ALSTest);
            this.tabInputTestTabControl.Controls.Add(this.tabInputsTest_ProxTest);
            this.tabInputTestTabControl.Controls.Add(this.tabInputsTest_LinAct);
            this.tabInputTestTabControl.Location = new System.Drawing.Point(3, 3);
            this.tabInputTestTabControl.Size = new System.Drawing.Size(382, 213);
            this.tabInputTestTabControl.Name = "tabInputTestTabControl";
            //
            // tabInputsTest_ALSTest
            //
            this.tabInputsTest_ALSTest.Controls.Add(this.l_cbAttenuation);
            this.tabInputsTest_ALSTest.Controls.Add(this.cbAttenuation);
            this.tabInputsTest_ALSTest.Controls.Add(this.l_cbLightSource);
            this.tabInputsTest_ALSTest.Controls.Add(this.cbLightSource);
            this.tabInputsTest_ALSTest.Controls.Add(this.bLogLuxMeter);
            this.tabInputsTest_ALSTest.Controls.Add(this.nLuxMeter);
            this.tabInputsTest_ALSTest.Controls.Add(this.nTestATime);
            this.tabInputsTest_ALSTest.Controls.Add(this.nTestAGain);
            this.tabInputsTest_ALSTest.Controls.Add(this.bAllGainLux);
            this.tabInputsTest_ALSTest.Controls.Add(this.bAllStatesLux);
            this.tabInputsTest_ALSTest.Controls.Add(this.nAllStatesLuxMeter);
            this.tabInputsTest_ALSTest.Controls.Add(this.bAllStates);
            this.tabInputsTest_ALSTest.Controls.Add(this.nRunning);
            this.tabInputsTest_ALSTest.Controls.Add(this.bPointLightTest);
            this.tabInputsTest_ALSTest.Controls.Add(this.bCenterPoint);
            this.tabInputsTest_ALSTest.Controls.Add(this.bApertureTest);
            this.tabInputsTest_ALSTest.Controls.Add(this.bBlinkTest);
            this.tabInputsTest_ALSTest.Controls.Add(this.bLightBoxTest);
            this.tabInputsTest_ALSTest.Controls.Add(this.bAngularTest);
            this.tabInputsTest_ALSTest.Location = new System.Drawing.Point(4, 22);
            this.tabInputsTest_ALSTest.Size = new System.Drawing.Size(374, 187);
            this.tabInputsTest_ALSTest.Text = "ALS";
            this.tabInputsTest_ALSTest.Name = "tabInputsTest_ALSTest";
            this.tabInputsTest_ALSTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsTest_ALSTest.UseVisualStyleBackColor = true;
            //
            // tabInputsTest_ProxTest
            //
            this.tabInputsTest_ProxTest.Controls.Add(this.bProxPowerTest);
            this.tabInputsTest_ProxTest.Controls.Add(this.bProxPulseTest);
            this.tabInputsTest_ProxTest.Controls.Add(this.bAllPulseTest);
            this.tabInputsTest_ProxTest.Controls.Add(this.bProxOffsetTest);
            this.tabInputsTest_ProxTest.Controls.Add(this.bDistTest);
            this.tabInputsTest_ProxTest.Controls.Add(this.gCaliper);
            this.tabInputsTest_ProxTest.Controls.Add(this.nProxTestText);
            this.tabInputsTest_ProxTest.Location = new System.Drawing.Point(4, 22);
            this.tabInputsTest_ProxTest.Size = new System.Drawing.Size(374, 187);
            this.tabInputsTest_ProxTest.Text = "Prox";
            this.tabInputsTest_ProxTest.Name = "tabInputsTest_ProxTest";
            this.tabInputsTest_ProxTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsTest_ProxTest.UseVisualStyleBackColor = true;
            //
            // l_cbAttenuation
            //
            this.l_cbAttenuation.Location = new System.Drawing.Point(5, 5);
            this.l_cbAttenuation.Size = new System.Drawing.Size(118, 17);
            this.l_cbAttenuation.Text = "Filter/Attenuator";
            this.l_cbAttenuation.Name = "l_cbAttenuation";
            this.l_cbAttenuation.BackColor = System.Drawing.Color.Transparent;
            this.l_cbAttenuation.Font = new System.Drawing.Font("Arial" , 8f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_cbAttenuation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cbAttenuation
            //
            this.cbAttenuation.Items.AddRange(new object[] {
            "1",
            "10",
            "100",
            "1000",
            "10000",
            "Cold_Mirror_90_5",
            "Hot_Mirror_5_90",
            "Gray_20_90",
            "LtBlue_10_90",
            "DkBlue_5_90"});
            this.cbAttenuation.Location = new System.Drawing.Point(5, 22);
            this.cbAttenuation.Size = new System.Drawing.Size(100, 21);
            this.cbAttenuation.Name = "cbAttenuation";
            this.cbAttenuation.FormattingEnabled = true;
            //
            // l_cbLightSource
            //
            this.l_cbLightSource.Location = new System.Drawing.Point(5, 47);
            this.l_cbLightSource.Size = new System.Drawing.Size(93, 17);
            this.l_cbLightSource.Text = "Light Source";
            this.l_cbLightSource.Name = "l_cbLightSource";
            this.l_cbLightSource.BackColor = System.Drawing.Color.Transparent;
            this.l_cbLightSource.Font = new System.Drawing.Font("Arial" , 8f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_cbLightSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cbLightSource
            //
            this.cbLightSource.Items.AddRange(new object[] {
            "Halogen",
            "Tungsten",
            "Fluorescent",
            "LED_Cool_White",
            "LED_Warm_White"});
            this.cbLightSource.Location = new System.Drawing.Point(5, 64);
            this.cbLightSource.Size = new System.Drawing.Size(100, 21);
            this.cbLightSource.Name = "cbLightSource";
            this.cbLightSource.FormattingEnabled = true;
            //
            // bLogLuxMeter
            //
            this.bLogLuxMeter.Location = new System.Drawing.Point(5, 92);
            this.bLogLuxMeter.Size = new System.Drawing.Size(120, 27);
            this.bLogLuxMeter.Text = "Start Lux Meter";
            this.bLogLuxMeter.Name = "bLogLuxMeter";
            this.bLogLuxMeter.Font = new System.Drawing.Font("Arial" , 8f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bLogLuxMeter.UseVisualStyleBackColor = false;
            this.bLogLuxMeter.Click += new System.EventHandler(this.bLogLuxMeter_Click_1);
            //
            // nLuxMeter
            //
            this.nLuxMeter.Location = new System.Drawing.Point(5, 124);
            this.nLuxMeter.Size = new System.Drawing.Size(130, 24);
            this.nLuxMeter.Text = "00000 LUX";
            this.nLuxMeter.Name = "nLuxMeter";
            this.nLuxMeter.BackColor = System.Drawing.Color.Transparent;
            this.nLuxMeter.Font = new System.Drawing.Font("Microsoft Sans Serif" , 10.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nLuxMeter.Margin = new System.Windows.Forms.Padding(4 , 0 , 4 , 0);
            this.nLuxMeter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nTestATime
            //
            this.nTestATime.Location = new System.Drawing.Point(5, 158);
            this.nTestATime.Size = new System.Drawing.Size(60, 13);
            this.nTestATime.Text = "ATime";
            this.nTestATime.Name = "nTestATime";
            this.nTestATime.AutoSize = true;
            //
            // nTestAGain
            //
            this.nTestAGain.Location = new System.Drawing.Point(70, 158);
            this.nTestAGain.Size = new System.Drawing.Size(60, 13);
            this.nTestAGain.Text = "AGain";
            this.nTestAGain.Name = "nTestAGain";
            this.nTestAGain.AutoSize = true;
            //
            // bAllGainLux
            //
            this.bAllGainLux.Location = new System.Drawing.Point(140, 5);
            this.bAllGainLux.Size = new System.Drawing.Size(110, 27);
            this.bAllGainLux.Text = "All Gain Lux";
            this.bAllGainLux.Name = "bAllGainLux";
            this.bAllGainLux.Click += new System.EventHandler(this.bAllGainLux_Click);
            //
            // bAllStatesLux
            //
            this.bAllStatesLux.Location = new System.Drawing.Point(140, 35);
            this.bAllStatesLux.Size = new System.Drawing.Size(110, 27);
            this.bAllStatesLux.Text = "All States Lux";
            this.bAllStatesLux.Name = "bAllStatesLux";
            this.bAllStatesLux.Click += new System.EventHandler(this.bAllStatesLux_Click);
            //
            // nAllStatesLuxMeter
            //
            this.nAllStatesLuxMeter.Location = new System.Drawing.Point(140, 65);
            this.nAllStatesLuxMeter.Size = new System.Drawing.Size(110, 27);
            this.nAllStatesLuxMeter.Text = "All States LuxMeter";
            this.nAllStatesLuxMeter.Name = "nAllStatesLuxMeter";
            this.nAllStatesLuxMeter.Click += new System.EventHandler(this.nAllStates_LuxMeter_Click);
            //
            // bAllStates
            //
            this.bAllStates.Location = new System.Drawing.Point(140, 95);
            this.bAllStates.Size = new System.Drawing.Size(110, 27);
            this.bAllStates.Text = "All States";
            this.bAllStates.Name = "bAllStates";
            this.bAllStates.Click += new System.EventHandler(this.bAllStates_Click);
            //
            // nRunning
            //
            this.nRunning.Location = new System.Drawing.Point(140, 128);
            this.nRunning.Size = new System.Drawing.Size(110, 30);
            this.nRunning.Text = ".....";
            this.nRunning.Name = "nRunning";
            this.nRunning.BackColor = System.Drawing.Color.Transparent;
            this.nRunning.Font = new System.Drawing.Font("Microsoft Sans Serif" , 12.0f , System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nRunning.ForeColor = System.Drawing.Color.Red;
            this.nRunning.Margin = new System.Windows.Forms.Padding(4 , 0 , 4 , 0);
            this.nRunning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // bPointLightTest
            //
            this.bPointLightTest.Location = new System.Drawing.Point(258, 5);
            this.bPointLightTest.Size = new System.Drawing.Size(110, 27);
            this.bPointLightTest.Text = "Point Light Test";
            this.bPointLightTest.Name = "bPointLightTest";
            this.bPointLightTest.Font = new System.Drawing.Font("Arial" , 8f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPointLightTest.UseVisualStyleBackColor = false;
            this.bPointLightTest.Click += new System.EventHandler(this.bPointLightTest_Click_1);
            //
            // bCenterPoint
            //
            this.bCenterPoint.Location = new System.Drawing.Point(258, 35);
            this.bCenterPoint.Size = new System.Drawing.Size(110, 27);
            this.bCenterPoint.Text = "Center Point";
            this.bCenterPoint.Name = "bCenterPoint";
            this.bCenterPoint.Click += new System.EventHandler(this.bCenterPoint_Click);
            //
            // bApertureTest
            //
            this.bApertureTest.Location = new System.Drawing.Point(258, 65);
            this.bApertureTest.Size = new System.Drawing.Size(110, 27);
            this.bApertureTest.Text = "Aperture Test";
            this.bApertureTest.Name = "bApertureTest";
            this.bApertureTest.Click += new System.EventHandler(this.bApertureTest_Click);
            //
            // bBlinkTest
            //
            this.bBlinkTest.Location = new System.Drawing.Point(258, 95);
            this.bBlinkTest.Size = new System.Drawing.Size(110, 27);
            this.bBlinkTest.Text = "Blink Test";
            this.bBlinkTest.Name = "bBlinkTest";
            this.bBlinkTest.UseVisualStyleBackColor = false;
            this.bBlinkTest.Click += new System.EventHandler(this.bBlinkTest_Click);
            //
            // bLightBoxTest
            //
            this.bLightBoxTest.Location = new System.Drawing.Point(258, 125);
            this.bLightBoxTest.Size = new System.Drawing.Size(110, 27);
            this.bLightBoxTest.Text = "Light Box Test";
            this.bLightBoxTest.Name = "bLightBoxTest";
            this.bLightBoxTest.Click += new System.EventHandler(this.bLightBoxTest_Click);
            //
            // bAngularTest
            //
            this.bAngularTest.Location = new System.Drawing.Point(258, 155);
            this.bAngularTest.Size = new System.Drawing.Size(110, 27);
            this.bAngularTest.Text = "Angular Test";
            this.bAngularTest.Name = "bAngularTest";
            this.bAngularTest.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAngularTest.UseVisualStyleBackColor = false;
            this.bAngularTest.Click += new System.EventHandler(this.bAngularTest_Click);
            //
            // bProxPowerTest
            //
            this.bProxPowerTest.Location = new System.Drawing.Point(6, 10);
            this.bProxPowerTest.Size = new System.Drawing.Size(85, 29);
            this.bProxPowerTest.Text = "Power2 Test";
            this.bProxPowerTest.Name = "bProxPowerTest";
            this.bProxPowerTest.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bProxPowerTest.UseVisualStyleBackColor = false;
            this.bProxPowerTest.Click += new System.EventHandler(this.bProxPowerTest_Click);
            //
            // bProxPulseTest
            //
            this.bProxPulseTest.Location = new System.Drawing.Point(6, 44);
            this.bProxPulseTest.Size = new System.Drawing.Size(85, 29);
            this.bProxPulseTest.Text = "Many Pulse";
            this.bProxPulseTest.Name = "bProxPulseTest";
            this.bProxPulseTest.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bProxPulseTest.UseVisualStyleBackColor = false;
            this.bProxPulseTest.Click += new System.EventHandler(this.bProxPulseTest_Click);
            //
            // bAllPulseTest
            //
            this.bAllPulseTest.Location = new System.Drawing.Point(6, 78);
            this.bAllPulseTest.Size = new System.Drawing.Size(85, 29);
            this.bAllPulseTest.Text = "All Pulse";
            this.bAllPulseTest.Name = "bAllPulseTest";
            this.bAllPulseTest.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAllPulseTest.UseVisualStyleBackColor = false;
            this.bAllPulseTest.Click += new System.EventHandler(this.bAllPulseTest_Click);
            //
            // bProxOffsetTest
            //
            this.bProxOffsetTest.Location = new System.Drawing.Point(6, 112);
            this.bProxOffsetTest.Size = new System.Drawing.Size(85, 29);
            this.bProxOffsetTest.Text = "Offset Test";
            this.bProxOffsetTest.Name = "bProxOffsetTest";
            this.bProxOffsetTest.Click += new System.EventHandler(this.bProxOffsetTest_Click);
            //
            // bDistTest
            //
            this.bDistTest.Location = new System.Drawing.Point(273, 10);
            this.bDistTest.Size = new System.Drawing.Size(85, 29);
            this.bDistTest.Text = "Distance Test";
            this.bDistTest.Name = "bDistTest";
            this.bDistTest.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bDistTest.UseVisualStyleBackColor = false;
            this.bDistTest.Click += new System.EventHandler(this.bDistTest_Click);
            //
            // gCaliper
            //
            this.gCaliper.Controls.Add(this.bStopCaliper);
            this.gCaliper.Controls.Add(this.cbCaliperPortSelect);
            this.gCaliper.Controls.Add(this.bStartCaliper);
            this.gCaliper.Controls.Add(this.nCaliper);
            this.gCaliper.Location = new System.Drawing.Point(110, 60);
            //
            // nProxTestText
            //
            this.nProxTestText.Location = new System.Drawing.Point(5, 160);
            this.nProxTestText.Size = new System.Drawing.Size(364, 22);
            this.nProxTestText.Text = "Samples";
            this.nProxTestText.Name = "nProxTestText";
            this.nProxTestText.BackColor = System.Drawing.Color.White;
            this.nProxTestText.Font = new System.Drawing.Font("Arial" , 8.0f , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nProxTestText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nProxTestText.TextChanged += new System.EventHandler(this.nTestText_TextChanged);
            //
            // gOutFunctProx1
            //
            this.gOutFunctProx1.Controls.Add(this.nFcnProxValue1);
            this.gOutFunctProx1.Controls.Add(this.l_nFcnProxValue1);
            this.gOutFunctProx1.Controls.Add(this.nFcnProxAvg1);
            this.gOutFunctProx1.Controls.Add(this.nFcnStdev1);
            this.gOutFunctProx1.Controls.Add(this.l_nSampleCount1);
            this.gOutFunctProx1.Controls.Add(this.nSampleCount1);
            this.gOutFunctProx1.Controls.Add(this.nFcnProxDetect2);
            this.gOutFunctProx1.Controls.Add(this.btnBlkHairCal);
            this.gOutFunctProx1.Controls.Add(this.l_nRegProxOffset1);
            this.gOutFunctProx1.Location = new System.Drawing.Point(8, 8);
            this.gOutFunctProx1.Size = new System.Drawing.Size(355, 203);
            this.gOutFunctProx1.Text = "Proximity";
            this.gOutFunctProx1.Name = "gOutFunctProx1";
            //
            // nFcnProxValue1
            //
            this.nFcnProxValue1.Location = new System.Drawing.Point(9, 20);
            this.nFcnProxValue1.Size = new System.Drawing.Size(42, 19);
            this.nFcnProxValue1.Text = "0";
            this.nFcnProxValue1.Name = "nFcnProxValue1";
            //
            // l_nFcnProxValue1
            //
            this.l_nFcnProxValue1.Location = new System.Drawing.Point(58, 20);
            this.l_nFcnProxValue1.Size = new System.Drawing.Size(84, 13);
            this.l_nFcnProxValue1.Text = "Raw Prox Count";
            this.l_nFcnProxValue1.Name = "l_nFcnProxValue1";
            this.l_nFcnProxValue1.AutoSize = true;
            //
            // nFcnProxAvg1
            //
            this.nFcnProxAvg1.Location = new System.Drawing.Point(10, 45);
            this.nFcnProxAvg1.Size = new System.Drawing.Size(80, 13);
            this.nFcnProxAvg1.Text = "ProxAvg";
            this.nFcnProxAvg1.Name = "nFcnProxAvg1";
            this.nFcnProxAvg1.AutoSize = true;
            //
            // nFcnStdev1
            //
            this.nFcnStdev1.Location = new System.Drawing.Point(99, 45);
            this.nFcnStdev1.Size = new System.Drawing.Size(70, 13);
            this.nFcnStdev1.Text = "Stdev";
            this.nFcnStdev1.Name = "nFcnStdev1";
            this.nFcnStdev1.AutoSize = true;
            //
            // l_nSampleCount1
            //
            this.l_nSampleCount1.Location = new System.Drawing.Point(11, 69);
            this.l_nSampleCount1.Size = new System.Drawing.Size(71, 13);
            this.l_nSampleCount1.Text = "Prox Samples";
            this.l_nSampleCount1.Name = "l_nSampleCount1";
            this.l_nSampleCount1.AutoSize = true;
            //
            // nSampleCount1
            //
            this.nSampleCount1.Location = new System.Drawing.Point(94, 69);
            this.nSampleCount1.Size = new System.Drawing.Size(40, 13);
            this.nSampleCount1.Text = "0";
            this.nSampleCount1.Name = "nSampleCount1";
            this.nSampleCount1.AutoSize = true;
            //
            // nFcnProxDetect2
            //
            this.nFcnProxDetect2.Location = new System.Drawing.Point(13, 95);
            this.nFcnProxDetect2.Size = new System.Drawing.Size(148, 33);
            this.nFcnProxDetect2.Text = "Prox Detect";
            this.nFcnProxDetect2.Name = "nFcnProxDetect2";
            //
            // btnBlkHairCal
            //
            this.btnBlkHairCal.Location = new System.Drawing.Point(13, 140);
            this.btnBlkHairCal.Size = new System.Drawing.Size(148, 30);
            this.btnBlkHairCal.Text = "BlkHair Cal";
            this.btnBlkHairCal.Name = "btnBlkHairCal";
            //
            // l_nRegProxOffset1
            //
            this.l_nRegProxOffset1.Location = new System.Drawing.Point(190, 20);
            this.l_nRegProxOffset1.Size = new System.Drawing.Size(100, 13);
            this.l_nRegProxOffset1.Text = "POFFSET";
            this.l_nRegProxOffset1.Name = "l_nRegProxOffset1";
            this.l_nRegProxOffset1.AutoSize = true;
            //
            // lPOffsetcal_Open
            //
            this.lPOffsetcal_Open.Location = new System.Drawing.Point(190, 45);
            this.lPOffsetcal_Open.Size = new System.Drawing.Size(150, 13);
            this.lPOffsetcal_Open.Text = "0";
            this.lPOffsetcal_Open.Name = "lPOffsetcal_Open";
            this.lPOffsetcal_Open.AutoSize = true;
            //
            // lPOffsetcal_Cal
            //
            this.lPOffsetcal_Cal.Location = new System.Drawing.Point(190, 69);
            this.lPOffsetcal_Cal.Size = new System.Drawing.Size(150, 13);
            this.lPOffsetcal_Cal.Text = "0";
            this.lPOffsetcal_Cal.Name = "lPOffsetcal_Cal";
            this.lPOffsetcal_Cal.AutoSize = true;
            //
            // tGA
            //
            this.tGA.Location = new System.Drawing.Point(28, 96);
            this.tGA.Size = new System.Drawing.Size(46, 20);
            this.tGA.Text = "1";
            this.tGA.Name = "tGA";
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // timer2
            //
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
        }

        /// <summary>
        /// EndInit and ResumeLayout here must follow every property setting above, so the deferred
        /// layout runs once with the final values.
        /// </summary>
        private void InitializeComponentPart6()
        {
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(790, 24);
            this.menuStrip1.Name = "menuStrip1";
            //
            // settingsToolStripMenuItem
            //
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveRegistersToolStripMenuItem,
            this.loadRegistersToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            //
            // saveRegistersToolStripMenuItem
            //
            this.saveRegistersToolStripMenuItem.Name = "saveRegistersToolStripMenuItem";
            this.saveRegistersToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveRegistersToolStripMenuItem.Text = "Save Registers";
            //
            // loadRegistersToolStripMenuItem
            //
            this.loadRegistersToolStripMenuItem.Name = "loadRegistersToolStripMenuItem";
            this.loadRegistersToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.loadRegistersToolStripMenuItem.Text = "Load Registers";
            //
            // tabInputs
            //
            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabInputFunctional);
            this.tabInputs.Controls.Add(this.tabInputLuxEq);
            this.tabInputs.Controls.Add(this.tabInputDriver);
            this.tabInputs.Controls.Add(this.tabInputsTest);
            this.tabInputs.Controls.Add(this.tabInputLongDist);
            this.tabInputs.Location = new System.Drawing.Point(5, 57);
            this.tabInputs.Size = new System.Drawing.Size(395, 244);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.SelectedIndex = 0;
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            //
            // nErrorMsg
            //
            this.nErrorMsg.Location = new System.Drawing.Point(5, 45);
            this.nErrorMsg.Size = new System.Drawing.Size(10, 13);
            this.nErrorMsg.Text = ".";
            this.nErrorMsg.Name = "nErrorMsg";
            this.nErrorMsg.AutoSize = true;
            //
            // bPause
            //
            this.bPause.Location = new System.Drawing.Point(530, 32);
            this.bPause.Size = new System.Drawing.Size(17, 19);
            this.bPause.Text = "P";
            this.bPause.Name = "bPause";
            this.bPause.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.bPause.UseVisualStyleBackColor = false;
            this.bPause.Click += new System.EventHandler(this.bPause_Click);
            //
            // labelTotalInterval
            //
            this.labelTotalInterval.Location = new System.Drawing.Point(553, 34);
            this.labelTotalInterval.Size = new System.Drawing.Size(81, 13);
            this.labelTotalInterval.Text = "Total Interval";
            this.labelTotalInterval.Name = "labelTotalInterval";
            this.labelTotalInterval.AutoSize = true;
            //
            // nTargetInterval
            //
            this.nTargetInterval.Location = new System.Drawing.Point(628, 31);
            this.nTargetInterval.Size = new System.Drawing.Size(70, 17);
            this.nTargetInterval.Text = ".";
            this.nTargetInterval.Name = "nTargetInterval";
            this.nTargetInterval.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.nTargetInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // nActualInterval
            //
            this.nActualInterval.Location = new System.Drawing.Point(703, 31);
            this.nActualInterval.Size = new System.Drawing.Size(70, 17);
            this.nActualInterval.Text = ".";
            this.nActualInterval.Name = "nActualInterval";
            this.nActualInterval.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.nActualInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // bLED
            //
            this.bLED.Location = new System.Drawing.Point(5, 307);
            this.bLED.Size = new System.Drawing.Size(53, 25);
            this.bLED.Text = "LED Off";
            this.bLED.Name = "bLED";
            this.bLED.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.bLED.UseVisualStyleBackColor = false;
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            //
            // nData
            //
            this.nData.Location = new System.Drawing.Point(142, 308);
            this.nData.Size = new System.Drawing.Size(57, 20);
            this.nData.Text = ".";
            this.nData.Name = "nData";
            //
            // nComments
            //
            this.nComments.Location = new System.Drawing.Point(209, 309);
            this.nComments.Size = new System.Drawing.Size(183, 20);
            this.nComments.Text = ".";
            this.nComments.Name = "nComments";
            //
            // bStartStopLog
            //
            this.bStartStopLog.Location = new System.Drawing.Point(402, 309);
            this.bStartStopLog.Size = new System.Drawing.Size(53, 25);
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.bStartStopLog.UseVisualStyleBackColor = false;
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);
            //
            // bClearLog
            //
            this.bClearLog.Location = new System.Drawing.Point(458, 309);
            this.bClearLog.Size = new System.Drawing.Size(53, 25);
            this.bClearLog.Text = "Clear";
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.bClearLog.UseVisualStyleBackColor = false;
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            //
            // l_nLogCount
            //
            this.l_nLogCount.Location = new System.Drawing.Point(566, 305);
            this.l_nLogCount.Size = new System.Drawing.Size(35, 13);
            this.l_nLogCount.Text = "Count";
            this.l_nLogCount.Name = "l_nLogCount";
            this.l_nLogCount.AutoSize = true;
            this.l_nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            //
            // l_nTimeSpan
            //
            this.l_nTimeSpan.Location = new System.Drawing.Point(623, 305);
            this.l_nTimeSpan.Size = new System.Drawing.Size(71, 13);
            this.l_nTimeSpan.Text = "Elapsed Time";
            this.l_nTimeSpan.Name = "l_nTimeSpan";
            this.l_nTimeSpan.AutoSize = true;
            this.l_nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            //
            // cbLogSamples
            //
            this.cbLogSamples.Items.AddRange(new object[] { "100", "500", "2000", "8000", "32000" });
            this.cbLogSamples.Location = new System.Drawing.Point(718, 308);
            this.cbLogSamples.Size = new System.Drawing.Size(66, 21);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.DropDownHeight = 135;
            this.cbLogSamples.FormattingEnabled = true;
            this.cbLogSamples.IntegralHeight = false;
            //
            // cTSL2771_FORM
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 339);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cbLogSamples);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.l_nTimeSpan);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.l_nLogCount);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.labelTotalInterval);
            this.Controls.Add(this.bPause);
            this.Controls.Add(this.nErrorMsg);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.labOutputLabel);
            this.Controls.Add(this.labInputLabel);
            this.Controls.Add(this.tabOutputs);
            this.Controls.Add(this.tabInputs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Location = new System.Drawing.Point(0, 160);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "cTSL2771_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TSL2771";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTSL2771_FORM_FormClosed);
            this.tabInputsRegister.ResumeLayout(false);
            this.tabInputsRegisterControl.ResumeLayout(false);
            this.tabInputsRegisterControl.PerformLayout();
            this.gWTIME.ResumeLayout(false);
            this.gWTIME.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).EndInit();
            this.gEnable.ResumeLayout(false);
            this.gEnable.PerformLayout();
            this.gConfig.ResumeLayout(false);
            this.gConfig.PerformLayout();
            this.tabInputsRegisterALS.ResumeLayout(false);
            this.tabInputsRegisterALS.PerformLayout();
            this.gALSControl.ResumeLayout(false);
            this.gALSControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).EndInit();
            this.gATime.ResumeLayout(false);
            this.gATime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).EndInit();
            this.tabInputsRegisterALSInt.ResumeLayout(false);
            this.tabInputsRegisterALSInt.PerformLayout();
            this.gAPERS.ResumeLayout(false);
            this.gAPERS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).EndInit();
            this.tabInputsRegisterProximity.ResumeLayout(false);
            this.tabInputsRegisterProximity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegProxOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPULSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPTIME)).EndInit();
            this.gProxControl.ResumeLayout(false);
            this.gProxControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegProxGainR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDIODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDRIVE)).EndInit();
            this.tabInputsRegisterProxInt.ResumeLayout(false);
            this.tabInputsRegisterProxInt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTL)).EndInit();
            this.gPPERS.ResumeLayout(false);
            this.gPPERS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPERS)).EndInit();
            this.tabInputs.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabInputRegister.PerformLayout();
            this.tabInputFunctional.ResumeLayout(false);
            this.tabInputFunctional.PerformLayout();
            this.gFunctProxSensor.ResumeLayout(false);
            this.gFunctProxSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).EndInit();
            this.fraWTIME.ResumeLayout(false);
            this.fraWTIME.PerformLayout();
            this.gFunctALSSensor.ResumeLayout(false);
            this.gFunctALSSensor.PerformLayout();
            this.gbGang.ResumeLayout(false);
            this.gbGang.PerformLayout();
            this.tabInputDriver.ResumeLayout(false);
            this.tabInputDriver.PerformLayout();
            this.tabInputLuxEq.ResumeLayout(false);
            this.tabInputLuxEq.PerformLayout();
            this.tabInputsTest.ResumeLayout(false);
            this.tabInputsTest.PerformLayout();
            this.tabInputTestTabControl.ResumeLayout(false);
            this.tabInputsTest_ALSTest.ResumeLayout(false);
            this.tabInputsTest_ALSTest.PerformLayout();
            this.tabInputsTest_ProxTest.ResumeLayout(false);
            this.tabInputsTest_ProxTest.PerformLayout();
            this.gCaliper.ResumeLayout(false);
            this.gCaliper.PerformLayout();
            this.tabInputsTest_LinAct.ResumeLayout(false);
            this.tabInputsTest_LinAct.PerformLayout();
            this.tabInputLongDist.ResumeLayout(false);
            this.tabInputLongDist.PerformLayout();
            this.tabOutputHisto.ResumeLayout(false);
            this.tabOutputHisto.PerformLayout();
            this.tabOutputFunctional.ResumeLayout(false);
            this.tabOutputFunctional.PerformLayout();
            this.gOutFunctProx.ResumeLayout(false);
            this.gOutFunctProx.PerformLayout();
            this.gOutFunctALS.ResumeLayout(false);
            this.gOutFunctALS.PerformLayout();
            this.tabOutputRegister.ResumeLayout(false);
            this.tabOutputRegister.PerformLayout();
            this.gInterrupt.ResumeLayout(false);
            this.gInterrupt.PerformLayout();
            this.gRegOutALS.ResumeLayout(false);
            this.gRegOutALS.PerformLayout();
            this.gStatus.ResumeLayout(false);
            this.gStatus.PerformLayout();
            this.gRegOutProx.ResumeLayout(false);
            this.gRegOutProx.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tabOutputPlot.ResumeLayout(false);
            this.tabOutputPlot.PerformLayout();
            this.tabOutputOpticalSwitch8.ResumeLayout(false);
            this.tabOutputOpticalSwitch8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar1)).EndInit();
            this.tabOutputLuxEqPlot.ResumeLayout(false);
            this.tabOutputLuxEqPlot.PerformLayout();
            this.tabOutputGesture4.ResumeLayout(false);
            this.tabOutputGesture4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar1)).EndInit();
            this.tabOutputTrack.ResumeLayout(false);
            this.tabOutputTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrack_Canvas)).EndInit();
            this.tabOutputBlkHair.ResumeLayout(false);
            this.tabOutputBlkHair.PerformLayout();
            this.gOutFunctProx1.ResumeLayout(false);
            this.gOutFunctProx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called explicitly and it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
