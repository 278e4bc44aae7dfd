namespace DigitalLightSensor {
    public partial class cTSL2771_FORM: System.Windows.Forms.Form, IChildClosing
    {

        private void InitializeComponentPart4()
        {
            //
            // gCaliper
            //
            this.gCaliper.Name = "gCaliper";
            this.gCaliper.Size = new System.Drawing.Size(244, 51);
            this.gCaliper.TabIndex = 296;
            this.gCaliper.TabStop = false;
            this.gCaliper.Text = "Caliper";
            //
            // bStopCaliper
            //
            this.bStopCaliper.Location = new System.Drawing.Point(131, 19);
            this.bStopCaliper.Margin = new System.Windows.Forms.Padding(2);
            this.bStopCaliper.Name = "bStopCaliper";
            this.bStopCaliper.Size = new System.Drawing.Size(51, 20);
            this.bStopCaliper.TabIndex = 295;
            this.bStopCaliper.Text = "Stop Caliper";
            this.bStopCaliper.UseVisualStyleBackColor = true;
            this.bStopCaliper.Click += new System.EventHandler(this.bStopCaliper_Click);
            //
            // cbCaliperPortSelect
            //
            this.cbCaliperPortSelect.FormattingEnabled = true;
            this.cbCaliperPortSelect.Items.AddRange(new object[] {
            "Port1",
            "Port2",
            "Port3"});
            this.cbCaliperPortSelect.Location = new System.Drawing.Point(8, 19);
            this.cbCaliperPortSelect.Name = "cbCaliperPortSelect";
            this.cbCaliperPortSelect.Size = new System.Drawing.Size(61, 21);
            this.cbCaliperPortSelect.TabIndex = 292;
            this.cbCaliperPortSelect.Text = "Port2";
            this.cbCaliperPortSelect.SelectedIndexChanged += new System.EventHandler(this.cbCaliperPortSelect_SelectedIndexChanged);
            //
            // bStartCaliper
            //
            this.bStartCaliper.Location = new System.Drawing.Point(76, 19);
            this.bStartCaliper.Margin = new System.Windows.Forms.Padding(2);
            this.bStartCaliper.Name = "bStartCaliper";
            this.bStartCaliper.Size = new System.Drawing.Size(51, 20);
            this.bStartCaliper.TabIndex = 294;
            this.bStartCaliper.Text = "Start Caliper";
            this.bStartCaliper.UseVisualStyleBackColor = true;
            this.bStartCaliper.Click += new System.EventHandler(this.bStartCaliper_Click);
            //
            // nCaliper
            //
            this.nCaliper.AutoSize = true;
            this.nCaliper.Location = new System.Drawing.Point(186, 22);
            this.nCaliper.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.nCaliper.Name = "nCaliper";
            this.nCaliper.Size = new System.Drawing.Size(39, 13);
            this.nCaliper.TabIndex = 290;
            this.nCaliper.Text = "Caliper";
            this.tabInputsTest_LinAct.Controls.Add(this.bLAStop);
            this.tabInputsTest_LinAct.Controls.Add(this.nLATestText);
            this.tabInputsTest_LinAct.Controls.Add(this.bLAAutoTest);
            this.tabInputsTest_LinAct.Controls.Add(this.txtProx_Test2);
            this.tabInputsTest_LinAct.Controls.Add(this.bManualStep);
            this.tabInputsTest_LinAct.Controls.Add(this.txtProx_Test);
            this.tabInputsTest_LinAct.Location = new System.Drawing.Point(4, 22);
            this.tabInputsTest_LinAct.Name = "tabInputsTest_LinAct";
            this.tabInputsTest_LinAct.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputsTest_LinAct.Size = new System.Drawing.Size(374, 187);
            this.tabInputsTest_LinAct.TabIndex = 3;
            this.tabInputsTest_LinAct.Text = "Lin Act";
            this.tabInputsTest_LinAct.UseVisualStyleBackColor = true;
            //
            // bLAStop
            //
            this.bLAStop.Location = new System.Drawing.Point(19, 50);
            this.bLAStop.Name = "bLAStop";
            this.bLAStop.Size = new System.Drawing.Size(47, 23);
            this.bLAStop.TabIndex = 297;
            this.bLAStop.Text = "Stop";
            this.bLAStop.UseVisualStyleBackColor = true;
            this.bLAStop.Click += new System.EventHandler(this.bLAStop_Click);
            //
            // nLATestText
            //
            this.nLATestText.BackColor = System.Drawing.Color.White;
            this.nLATestText.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLATestText.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nLATestText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLATestText.Location = new System.Drawing.Point(6, 161);
            this.nLATestText.Name = "nLATestText";
            this.nLATestText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLATestText.Size = new System.Drawing.Size(364, 22);
            this.nLATestText.TabIndex = 296;
            this.nLATestText.Text = "Samples";
            this.nLATestText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // bLAAutoTest
            //
            this.bLAAutoTest.BackColor = System.Drawing.SystemColors.Control;
            this.bLAAutoTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLAAutoTest.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bLAAutoTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLAAutoTest.Location = new System.Drawing.Point(3, 81);
            this.bLAAutoTest.Name = "bLAAutoTest";
            this.bLAAutoTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLAAutoTest.Size = new System.Drawing.Size(79, 29);
            this.bLAAutoTest.TabIndex = 295;
            this.bLAAutoTest.Text = "Auto Test";
            this.bLAAutoTest.UseVisualStyleBackColor = false;
            this.bLAAutoTest.Click += new System.EventHandler(this.bLAAutoTest_Click);
            //
            // txtProx_Test2
            //
            this.txtProx_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.txtProx_Test2.Location = new System.Drawing.Point(4, 125);
            this.txtProx_Test2.Multiline = true;
            this.txtProx_Test2.Name = "txtProx_Test2";
            this.txtProx_Test2.Size = new System.Drawing.Size(369, 30);
            this.txtProx_Test2.TabIndex = 294;
            this.txtProx_Test2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // bManualStep
            //
            this.bManualStep.Location = new System.Drawing.Point(3, 13);
            this.bManualStep.Name = "bManualStep";
            this.bManualStep.Size = new System.Drawing.Size(79, 29);
            this.bManualStep.TabIndex = 292;
            this.bManualStep.Text = "Manual Step";
            this.bManualStep.UseVisualStyleBackColor = true;
            this.bManualStep.Click += new System.EventHandler(this.bManualStep_Click);
            //
            // txtProx_Test
            //
            this.txtProx_Test.Font = new System.Drawing.Font("Arial Narrow", 64F, System.Drawing.FontStyle.Bold);
            this.txtProx_Test.Location = new System.Drawing.Point(85, 13);
            this.txtProx_Test.Multiline = true;
            this.txtProx_Test.Name = "txtProx_Test";
            this.txtProx_Test.Size = new System.Drawing.Size(287, 96);
            this.txtProx_Test.TabIndex = 293;
            this.txtProx_Test.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tabInputLongDist.Controls.Add(this.nProxCalText);
            this.tabInputLongDist.Controls.Add(this.cbProxOffsetCalSamples);
            this.tabInputLongDist.Controls.Add(this.b8P_OffsetCal);
            this.tabInputLongDist.Controls.Add(this.b8P_OptimizeInit);
            this.tabInputLongDist.Controls.Add(this.bInputLongDist_SetStdev);
            this.tabInputLongDist.Controls.Add(this.bLD_OptimizeInit);
            this.tabInputLongDist.Controls.Add(this.lAccuracyBits);
            this.tabInputLongDist.Controls.Add(this.nFcnProxTrunc);
            this.tabInputLongDist.Controls.Add(this.cbProxTrunc);
            this.tabInputLongDist.Controls.Add(this.nFcnMotionDetect);
            this.tabInputLongDist.Controls.Add(this.nOffsetCal);
            this.tabInputLongDist.Controls.Add(this.bLD_OffsetCal);
            this.tabInputLongDist.Controls.Add(this.cbProxPrefilterIIR);
            this.tabInputLongDist.Controls.Add(this.cbProxPrefilterSamples);
            this.tabInputLongDist.Controls.Add(this.cbProxPrefilterFIR);
            this.tabInputLongDist.Location = new System.Drawing.Point(4, 22);
            this.tabInputLongDist.Name = "tabInputLongDist";
            this.tabInputLongDist.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputLongDist.Size = new System.Drawing.Size(387, 218);
            this.tabInputLongDist.TabIndex = 8;
            this.tabInputLongDist.Text = "LongDist";
            this.tabInputLongDist.UseVisualStyleBackColor = true;
            //
            // nProxCalText
            //
            this.nProxCalText.AutoSize = true;
            this.nProxCalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nProxCalText.Location = new System.Drawing.Point(222, 76);
            this.nProxCalText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nProxCalText.Name = "nProxCalText";
            this.nProxCalText.Size = new System.Drawing.Size(13, 13);
            this.nProxCalText.TabIndex = 381;
            this.nProxCalText.Text = "0";
            this.nProxCalText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // cbProxOffsetCalSamples
            //
            this.cbProxOffsetCalSamples.DropDownHeight = 130;
            this.cbProxOffsetCalSamples.FormattingEnabled = true;
            this.cbProxOffsetCalSamples.IntegralHeight = false;
            this.cbProxOffsetCalSamples.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64"});
            this.cbProxOffsetCalSamples.Location = new System.Drawing.Point(297, 42);
            this.cbProxOffsetCalSamples.Name = "cbProxOffsetCalSamples";
            this.cbProxOffsetCalSamples.Size = new System.Drawing.Size(47, 21);
            this.cbProxOffsetCalSamples.TabIndex = 380;
            this.cbProxOffsetCalSamples.Text = "4";
            this.cbProxOffsetCalSamples.SelectedIndexChanged += new System.EventHandler(this.cbProxOffsetCalSamples_SelectedIndexChanged);
            //
            // b8P_OffsetCal
            //
            this.b8P_OffsetCal.Location = new System.Drawing.Point(160, 42);
            this.b8P_OffsetCal.Name = "b8P_OffsetCal";
            this.b8P_OffsetCal.Size = new System.Drawing.Size(84, 21);
            this.b8P_OffsetCal.TabIndex = 379;
            this.b8P_OffsetCal.Text = "8P Offset Cal";
            this.b8P_OffsetCal.UseVisualStyleBackColor = true;
            this.b8P_OffsetCal.Click += new System.EventHandler(this.b8P_OffsetCal_Click);
            //
            // b8P_OptimizeInit
            //
            this.b8P_OptimizeInit.Location = new System.Drawing.Point(160, 15);
            this.b8P_OptimizeInit.Name = "b8P_OptimizeInit";
            this.b8P_OptimizeInit.Size = new System.Drawing.Size(84, 21);
            this.b8P_OptimizeInit.TabIndex = 378;
            this.b8P_OptimizeInit.Text = "8P Optimize";
            this.b8P_OptimizeInit.UseVisualStyleBackColor = true;
            this.b8P_OptimizeInit.Click += new System.EventHandler(this.b8P_OptimizeInit_Click);
            //
            // bInputLongDist_SetStdev
            //
            this.bInputLongDist_SetStdev.Location = new System.Drawing.Point(297, 15);
            this.bInputLongDist_SetStdev.Name = "bInputLongDist_SetStdev";
            this.bInputLongDist_SetStdev.Size = new System.Drawing.Size(60, 21);
            this.bInputLongDist_SetStdev.TabIndex = 377;
            this.bInputLongDist_SetStdev.Text = "Set stdev";
            this.bInputLongDist_SetStdev.UseVisualStyleBackColor = true;
            this.bInputLongDist_SetStdev.Click += new System.EventHandler(this.bInputLongDist_SetStdev_Click);
            //
            // bLD_OptimizeInit
            //
            this.bLD_OptimizeInit.Location = new System.Drawing.Point(29, 15);
            this.bLD_OptimizeInit.Name = "bLD_OptimizeInit";
            this.bLD_OptimizeInit.Size = new System.Drawing.Size(84, 21);
            this.bLD_OptimizeInit.TabIndex = 376;
            this.bLD_OptimizeInit.Text = "LD Optimize";
            this.bLD_OptimizeInit.UseVisualStyleBackColor = true;
            this.bLD_OptimizeInit.Click += new System.EventHandler(this.bLD_OptimizeInit_Click);
            //
            // lAccuracyBits
            //
            this.lAccuracyBits.Location = new System.Drawing.Point(115, 161);
            this.lAccuracyBits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAccuracyBits.Name = "lAccuracyBits";
            this.lAccuracyBits.Size = new System.Drawing.Size(59, 27);
            this.lAccuracyBits.TabIndex = 375;
            this.lAccuracyBits.Text = "Bits of Accuracy";
            this.lAccuracyBits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nFcnProxTrunc
            //
            this.nFcnProxTrunc.BackColor = System.Drawing.Color.Transparent;
            this.nFcnProxTrunc.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnProxTrunc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnProxTrunc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnProxTrunc.Location = new System.Drawing.Point(25, 164);
            this.nFcnProxTrunc.Name = "nFcnProxTrunc";
            this.nFcnProxTrunc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnProxTrunc.Size = new System.Drawing.Size(42, 19);
            this.nFcnProxTrunc.TabIndex = 374;
            this.nFcnProxTrunc.Text = "0";
            this.nFcnProxTrunc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // cbProxTrunc
            //
            this.cbProxTrunc.DropDownHeight = 130;
            this.cbProxTrunc.FormattingEnabled = true;
            this.cbProxTrunc.IntegralHeight = false;
            this.cbProxTrunc.Items.AddRange(new object[] {
            "",
            "10",
            "9",
            "8",
            "7",
            "6",
            "5",
            "4",
            "3",
            "2",
            "1"});
            this.cbProxTrunc.Location = new System.Drawing.Point(75, 164);
            this.cbProxTrunc.Name = "cbProxTrunc";
            this.cbProxTrunc.Size = new System.Drawing.Size(38, 21);
            this.cbProxTrunc.TabIndex = 373;
            this.cbProxTrunc.Text = "6";
            //
            // nFcnMotionDetect
            //
            this.nFcnMotionDetect.BackColor = System.Drawing.SystemColors.Control;
            this.nFcnMotionDetect.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnMotionDetect.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnMotionDetect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnMotionDetect.Location = new System.Drawing.Point(29, 116);
            this.nFcnMotionDetect.Name = "nFcnMotionDetect";
            this.nFcnMotionDetect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnMotionDetect.Size = new System.Drawing.Size(148, 34);
            this.nFcnMotionDetect.TabIndex = 372;
            this.nFcnMotionDetect.Text = "Motion Detect";
            this.nFcnMotionDetect.UseVisualStyleBackColor = false;
            //
            // nOffsetCal
            //
            this.nOffsetCal.AutoSize = true;
            this.nOffsetCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nOffsetCal.Location = new System.Drawing.Point(118, 46);
            this.nOffsetCal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nOffsetCal.Name = "nOffsetCal";
            this.nOffsetCal.Size = new System.Drawing.Size(13, 13);
            this.nOffsetCal.TabIndex = 371;
            this.nOffsetCal.Text = "0";
            this.nOffsetCal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // bLD_OffsetCal
            //
            this.bLD_OffsetCal.Location = new System.Drawing.Point(29, 42);
            this.bLD_OffsetCal.Name = "bLD_OffsetCal";
            this.bLD_OffsetCal.Size = new System.Drawing.Size(84, 21);
            this.bLD_OffsetCal.TabIndex = 370;
            this.bLD_OffsetCal.Text = "LD Offset Cal";
            this.bLD_OffsetCal.UseVisualStyleBackColor = true;
            this.bLD_OffsetCal.Click += new System.EventHandler(this.bLD_OffsetCal_Click);
            //
            // cbProxPrefilterIIR
            //
            this.cbProxPrefilterIIR.AutoSize = true;
            this.cbProxPrefilterIIR.Location = new System.Drawing.Point(32, 93);
            this.cbProxPrefilterIIR.Name = "cbProxPrefilterIIR";
            this.cbProxPrefilterIIR.Size = new System.Drawing.Size(78, 17);
            this.cbProxPrefilterIIR.TabIndex = 369;
            this.cbProxPrefilterIIR.Text = "Prefilter IIR";
            this.cbProxPrefilterIIR.UseVisualStyleBackColor = true;
            this.cbProxPrefilterIIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterIIR_CheckedChanged);
            //
            // cbProxPrefilterSamples
            //
            this.cbProxPrefilterSamples.DropDownHeight = 130;
            this.cbProxPrefilterSamples.FormattingEnabled = true;
            this.cbProxPrefilterSamples.IntegralHeight = false;
            this.cbProxPrefilterSamples.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "6",
            "8",
            "12",
            "16"});
            this.cbProxPrefilterSamples.Location = new System.Drawing.Point(116, 85);
            this.cbProxPrefilterSamples.Name = "cbProxPrefilterSamples";
            this.cbProxPrefilterSamples.Size = new System.Drawing.Size(47, 21);
            this.cbProxPrefilterSamples.TabIndex = 368;
            this.cbProxPrefilterSamples.Text = "4";
            this.cbProxPrefilterSamples.SelectedIndexChanged += new System.EventHandler(this.cbProxPrefilterSamples_SelectedIndexChanged);
            //
            // cbProxPrefilterFIR
            //
            this.cbProxPrefilterFIR.AutoSize = true;
            this.cbProxPrefilterFIR.Location = new System.Drawing.Point(32, 76);
            this.cbProxPrefilterFIR.Name = "cbProxPrefilterFIR";
            this.cbProxPrefilterFIR.Size = new System.Drawing.Size(81, 17);
            this.cbProxPrefilterFIR.TabIndex = 367;
            this.cbProxPrefilterFIR.Text = "Prefilter FIR";
            this.cbProxPrefilterFIR.UseVisualStyleBackColor = true;
            this.cbProxPrefilterFIR.CheckedChanged += new System.EventHandler(this.cbProxPrefilterFIR_CheckedChanged);
            //
            // l_nLuxEq_CPL
            //
            this.l_nLuxEq_CPL.AutoSize = true;
            this.l_nLuxEq_CPL.Location = new System.Drawing.Point(41, 11);
            this.l_nLuxEq_CPL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nLuxEq_CPL.Name = "l_nLuxEq_CPL";
            this.l_nLuxEq_CPL.Size = new System.Drawing.Size(27, 13);
            this.l_nLuxEq_CPL.TabIndex = 331;
            this.l_nLuxEq_CPL.Text = "CPL";
            //
            // nLuxEq_CPL
            //
            this.nLuxEq_CPL.BackColor = System.Drawing.Color.Transparent;
            this.nLuxEq_CPL.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLuxEq_CPL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nLuxEq_CPL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLuxEq_CPL.Location = new System.Drawing.Point(23, 24);
            this.nLuxEq_CPL.Name = "nLuxEq_CPL";
            this.nLuxEq_CPL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLuxEq_CPL.Size = new System.Drawing.Size(43, 20);
            this.nLuxEq_CPL.TabIndex = 330;
            this.nLuxEq_CPL.Text = "0";
            this.nLuxEq_CPL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // l_nLuxEq_CalcLux
            //
            this.l_nLuxEq_CalcLux.AutoSize = true;
            this.l_nLuxEq_CalcLux.Location = new System.Drawing.Point(23, 138);
            this.l_nLuxEq_CalcLux.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nLuxEq_CalcLux.Name = "l_nLuxEq_CalcLux";
            this.l_nLuxEq_CalcLux.Size = new System.Drawing.Size(48, 13);
            this.l_nLuxEq_CalcLux.TabIndex = 323;
            this.l_nLuxEq_CalcLux.Text = "Calc Lux";
            //
            // nLuxEq_CalcLux
            //
            this.nLuxEq_CalcLux.BackColor = System.Drawing.Color.Transparent;
            this.nLuxEq_CalcLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLuxEq_CalcLux.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nLuxEq_CalcLux.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLuxEq_CalcLux.Location = new System.Drawing.Point(23, 151);
            this.nLuxEq_CalcLux.Name = "nLuxEq_CalcLux";
            this.nLuxEq_CalcLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLuxEq_CalcLux.Size = new System.Drawing.Size(43, 20);
            this.nLuxEq_CalcLux.TabIndex = 322;
            this.nLuxEq_CalcLux.Text = "0";
            this.nLuxEq_CalcLux.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // l_nLuxEq_CalcLux2
            //
            this.l_nLuxEq_CalcLux2.AutoSize = true;
            this.l_nLuxEq_CalcLux2.Location = new System.Drawing.Point(13, 95);
            this.l_nLuxEq_CalcLux2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nLuxEq_CalcLux2.Name = "l_nLuxEq_CalcLux2";
            this.l_nLuxEq_CalcLux2.Size = new System.Drawing.Size(54, 13);
            this.l_nLuxEq_CalcLux2.TabIndex = 321;
            this.l_nLuxEq_CalcLux2.Text = "Calc Lux2";
            //
            // nLuxEq_CalcLux2
            //
            this.nLuxEq_CalcLux2.BackColor = System.Drawing.Color.Transparent;
            this.nLuxEq_CalcLux2.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLuxEq_CalcLux2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nLuxEq_CalcLux2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLuxEq_CalcLux2.Location = new System.Drawing.Point(23, 108);
            this.nLuxEq_CalcLux2.Name = "nLuxEq_CalcLux2";
            this.nLuxEq_CalcLux2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLuxEq_CalcLux2.Size = new System.Drawing.Size(43, 20);
            this.nLuxEq_CalcLux2.TabIndex = 320;
            this.nLuxEq_CalcLux2.Text = "0";
            this.nLuxEq_CalcLux2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // l_nLuxEq_CalcLux1
            //
            this.l_nLuxEq_CalcLux1.AutoSize = true;
            this.l_nLuxEq_CalcLux1.Location = new System.Drawing.Point(14, 53);
            this.l_nLuxEq_CalcLux1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nLuxEq_CalcLux1.Name = "l_nLuxEq_CalcLux1";
            this.l_nLuxEq_CalcLux1.Size = new System.Drawing.Size(54, 13);
            this.l_nLuxEq_CalcLux1.TabIndex = 319;
            this.l_nLuxEq_CalcLux1.Text = "Calc Lux1";
            //
            // nLuxEq_CalcLux1
            //
            this.nLuxEq_CalcLux1.BackColor = System.Drawing.Color.Transparent;
            this.nLuxEq_CalcLux1.Cursor = System.Windows.Forms.Cursors.Default;
            this.nLuxEq_CalcLux1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nLuxEq_CalcLux1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nLuxEq_CalcLux1.Location = new System.Drawing.Point(25, 66);
            this.nLuxEq_CalcLux1.Name = "nLuxEq_CalcLux1";
            this.nLuxEq_CalcLux1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nLuxEq_CalcLux1.Size = new System.Drawing.Size(43, 20);
            this.nLuxEq_CalcLux1.TabIndex = 318;
            this.nLuxEq_CalcLux1.Text = "0";
            this.nLuxEq_CalcLux1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labInputLabel
            //
            this.labInputLabel.AutoSize = true;
            this.labInputLabel.Location = new System.Drawing.Point(5, 32);
            this.labInputLabel.Name = "labInputLabel";
            this.labInputLabel.Size = new System.Drawing.Size(31, 13);
            this.labInputLabel.TabIndex = 264;
            this.labInputLabel.Text = "Input";
            //
            // labOutputLabel
            //
            this.labOutputLabel.AutoSize = true;
            this.labOutputLabel.Location = new System.Drawing.Point(398, 32);
            this.labOutputLabel.Name = "labOutputLabel";
            this.labOutputLabel.Size = new System.Drawing.Size(39, 13);
            this.labOutputLabel.TabIndex = 267;
            this.labOutputLabel.Text = "Output";
            //
            // nPartName
            //
            this.nPartName.BackColor = System.Drawing.SystemColors.Control;
            this.nPartName.Cursor = System.Windows.Forms.Cursors.Default;
            this.nPartName.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nPartName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nPartName.Location = new System.Drawing.Point(217, 31);
            this.nPartName.Name = "nPartName";
            this.nPartName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nPartName.Size = new System.Drawing.Size(167, 17);
            this.nPartName.TabIndex = 268;
            this.nPartName.Text = "TxL";
            this.nPartName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // nLogCount
            //
            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(566, 320);
            this.nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new System.Drawing.Size(13, 13);
            this.nLogCount.TabIndex = 271;
            this.nLogCount.Text = "0";
            //
            // bLog
            //
            this.bLog.BackColor = System.Drawing.SystemColors.Control;
            this.bLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLog.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLog.Location = new System.Drawing.Point(515, 309);
            this.bLog.Name = "bLog";
            this.bLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLog.Size = new System.Drawing.Size(45, 25);
            this.bLog.TabIndex = 258;
            this.bLog.Text = "Log";
            this.bLog.UseVisualStyleBackColor = false;
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            //
            // nTimeSpan
            //
            this.nTimeSpan.AutoSize = true;
            this.nTimeSpan.Location = new System.Drawing.Point(623, 320);
            this.nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new System.Drawing.Size(13, 13);
            this.nTimeSpan.TabIndex = 277;
            this.nTimeSpan.Text = "0";
            this.tabOutputHisto.Controls.Add(this.l_cbHistBuckets);
            this.tabOutputHisto.Controls.Add(this.cbHistBuckets);
            this.tabOutputHisto.Controls.Add(this.l_nSampleCountHisto);
            this.tabOutputHisto.Controls.Add(this.nSampleCountHisto);
            this.tabOutputHisto.Controls.Add(this.bHistoProxEvent);
            this.tabOutputHisto.Controls.Add(this.bMode);
            this.tabOutputHisto.Controls.Add(this.bHistoClear);
            this.tabOutputHisto.Controls.Add(this.nHistoNumStdev);
            this.tabOutputHisto.Controls.Add(this.nHistoMaxMin);
            this.tabOutputHisto.Controls.Add(this.nHistoProx);
            this.tabOutputHisto.Controls.Add(this.nStdev);
            this.tabOutputHisto.Controls.Add(this.nHistoMax);
            this.tabOutputHisto.Controls.Add(this.nHistoMin);
            this.tabOutputHisto.Location = new System.Drawing.Point(4, 22);
            this.tabOutputHisto.Name = "tabOutputHisto";
            this.tabOutputHisto.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputHisto.Size = new System.Drawing.Size(375, 218);
            this.tabOutputHisto.TabIndex = 3;
            this.tabOutputHisto.Text = "Histo";
            this.tabOutputHisto.UseVisualStyleBackColor = true;
            //
            // l_cbHistBuckets
            //
            this.l_cbHistBuckets.AutoSize = true;
            this.l_cbHistBuckets.Location = new System.Drawing.Point(13, 128);
            this.l_cbHistBuckets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_cbHistBuckets.Name = "l_cbHistBuckets";
            this.l_cbHistBuckets.Size = new System.Drawing.Size(46, 13);
            this.l_cbHistBuckets.TabIndex = 349;
            this.l_cbHistBuckets.Text = "Buckets";
            //
            // cbHistBuckets
            //
            this.cbHistBuckets.DropDownHeight = 130;
            this.cbHistBuckets.FormattingEnabled = true;
            this.cbHistBuckets.IntegralHeight = false;
            this.cbHistBuckets.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256"});
            this.cbHistBuckets.Location = new System.Drawing.Point(12, 148);
            this.cbHistBuckets.Name = "cbHistBuckets";
            this.cbHistBuckets.Size = new System.Drawing.Size(47, 21);
            this.cbHistBuckets.TabIndex = 348;
            this.cbHistBuckets.Text = "32";
            this.cbHistBuckets.SelectedIndexChanged += new System.EventHandler(this.cbHistBuckets_SelectedIndexChanged);
            //
            // l_nSampleCountHisto
            //
            this.l_nSampleCountHisto.AutoSize = true;
            this.l_nSampleCountHisto.Location = new System.Drawing.Point(8, 27);
            this.l_nSampleCountHisto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nSampleCountHisto.Name = "l_nSampleCountHisto";
            this.l_nSampleCountHisto.Size = new System.Drawing.Size(71, 13);
            this.l_nSampleCountHisto.TabIndex = 347;
            this.l_nSampleCountHisto.Text = "Prox Samples";
            //
            // nSampleCountHisto
            //
            this.nSampleCountHisto.AutoSize = true;
            this.nSampleCountHisto.Location = new System.Drawing.Point(17, 45);
            this.nSampleCountHisto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nSampleCountHisto.Name = "nSampleCountHisto";
            this.nSampleCountHisto.Size = new System.Drawing.Size(13, 13);
            this.nSampleCountHisto.TabIndex = 346;
            this.nSampleCountHisto.Text = "0";
            //
            // bHistoProxEvent
            //
            this.bHistoProxEvent.BackColor = System.Drawing.SystemColors.Control;
            this.bHistoProxEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.bHistoProxEvent.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bHistoProxEvent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bHistoProxEvent.Location = new System.Drawing.Point(9, 175);
            this.bHistoProxEvent.Name = "bHistoProxEvent";
            this.bHistoProxEvent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bHistoProxEvent.Size = new System.Drawing.Size(53, 36);
            this.bHistoProxEvent.TabIndex = 330;
            this.bHistoProxEvent.Text = "Prox Event";
            this.bHistoProxEvent.UseVisualStyleBackColor = false;
            //
            // bMode
            //
            this.bMode.BackColor = System.Drawing.SystemColors.Control;
            this.bMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.bMode.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bMode.Location = new System.Drawing.Point(9, 93);
            this.bMode.Name = "bMode";
            this.bMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bMode.Size = new System.Drawing.Size(51, 29);
            this.bMode.TabIndex = 329;
            this.bMode.Text = "Mode";
            this.bMode.UseVisualStyleBackColor = false;
            this.bMode.Click += new System.EventHandler(this.bMode_Click);
            //
            // bHistoClear
            //
            this.bHistoClear.BackColor = System.Drawing.SystemColors.Control;
            this.bHistoClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.bHistoClear.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bHistoClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bHistoClear.Location = new System.Drawing.Point(9, 61);
            this.bHistoClear.Name = "bHistoClear";
            this.bHistoClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bHistoClear.Size = new System.Drawing.Size(51, 29);
            this.bHistoClear.TabIndex = 328;
            this.bHistoClear.Text = "Clear";
            this.bHistoClear.UseVisualStyleBackColor = false;
            this.bHistoClear.Click += new System.EventHandler(this.bHistoClear_Click);
            //
            // nHistoNumStdev
            //
            this.nHistoNumStdev.AutoSize = true;
            this.nHistoNumStdev.Location = new System.Drawing.Point(298, 9);
            this.nHistoNumStdev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nHistoNumStdev.Name = "nHistoNumStdev";
            this.nHistoNumStdev.Size = new System.Drawing.Size(42, 13);
            this.nHistoNumStdev.TabIndex = 327;
            this.nHistoNumStdev.Text = "#Stdev";
            //
            // nHistoMaxMin
            //
            this.nHistoMaxMin.AutoSize = true;
            this.nHistoMaxMin.Location = new System.Drawing.Point(147, 9);
            this.nHistoMaxMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nHistoMaxMin.Name = "nHistoMaxMin";
            this.nHistoMaxMin.Size = new System.Drawing.Size(44, 13);
            this.nHistoMaxMin.TabIndex = 326;
            this.nHistoMaxMin.Text = "MaxMin";
            //
            // nHistoProx
            //
            this.nHistoProx.AutoSize = true;
            this.nHistoProx.Location = new System.Drawing.Point(209, 198);
            this.nHistoProx.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nHistoProx.Name = "nHistoProx";
            this.nHistoProx.Size = new System.Drawing.Size(28, 13);
            this.nHistoProx.TabIndex = 325;
            this.nHistoProx.Text = "Prox";
            //
            // nStdev
            //
            this.nStdev.AutoSize = true;
            this.nStdev.Location = new System.Drawing.Point(8, 9);
            this.nStdev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nStdev.Name = "nStdev";
            this.nStdev.Size = new System.Drawing.Size(35, 13);
            this.nStdev.TabIndex = 324;
            this.nStdev.Text = "Stdev";
            //
            // nHistoMax
            //
            this.nHistoMax.AutoSize = true;
            this.nHistoMax.Location = new System.Drawing.Point(332, 198);
            this.nHistoMax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nHistoMax.Name = "nHistoMax";
            this.nHistoMax.Size = new System.Drawing.Size(27, 13);
            this.nHistoMax.TabIndex = 323;
            this.nHistoMax.Text = "Max";
            //
            // nHistoMin
            //
            this.nHistoMin.AutoSize = true;
            this.nHistoMin.Location = new System.Drawing.Point(89, 198);
            this.nHistoMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nHistoMin.Name = "nHistoMin";
            this.nHistoMin.Size = new System.Drawing.Size(24, 13);
            this.nHistoMin.TabIndex = 322;
            this.nHistoMin.Text = "Min";
            this.tabOutputFunctional.Controls.Add(this.gOutFunctProx);
            this.tabOutputFunctional.Controls.Add(this.gOutFunctALS);
            this.tabOutputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabOutputFunctional.Name = "tabOutputFunctional";
            this.tabOutputFunctional.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputFunctional.Size = new System.Drawing.Size(375, 218);
            this.tabOutputFunctional.TabIndex = 1;
            this.tabOutputFunctional.Text = "Functional";
            this.tabOutputFunctional.UseVisualStyleBackColor = true;
            //
            // gOutFunctProx
            //
            this.gOutFunctProx.Controls.Add(this.l_nFcnProxValue);
            this.gOutFunctProx.Controls.Add(this.l_nSampleCount);
            this.gOutFunctProx.Controls.Add(this.nFcnProxValue);
            this.gOutFunctProx.Controls.Add(this.nFcnProxAvg);
            this.gOutFunctProx.Controls.Add(this.nFcnStdev);
            this.gOutFunctProx.Controls.Add(this.nFcnProxDetect);
            this.gOutFunctProx.Controls.Add(this.nSampleCount);
            this.gOutFunctProx.Location = new System.Drawing.Point(186, 8);
            this.gOutFunctProx.Name = "gOutFunctProx";
            this.gOutFunctProx.Size = new System.Drawing.Size(175, 203);
            this.gOutFunctProx.TabIndex = 293;
            this.gOutFunctProx.TabStop = false;
            this.gOutFunctProx.Text = "Proximity";
            //
            // l_nFcnProxValue
            //
            this.l_nFcnProxValue.AutoSize = true;
            this.l_nFcnProxValue.Location = new System.Drawing.Point(58, 20);
            this.l_nFcnProxValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nFcnProxValue.Name = "l_nFcnProxValue";
            this.l_nFcnProxValue.Size = new System.Drawing.Size(84, 13);
            this.l_nFcnProxValue.TabIndex = 337;
            this.l_nFcnProxValue.Text = "Raw Prox Count";
            //
            // l_nSampleCount
            //
            this.l_nSampleCount.AutoSize = true;
            this.l_nSampleCount.Location = new System.Drawing.Point(11, 69);
            this.l_nSampleCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nSampleCount.Name = "l_nSampleCount";
            this.l_nSampleCount.Size = new System.Drawing.Size(71, 13);
            this.l_nSampleCount.TabIndex = 293;
            this.l_nSampleCount.Text = "Prox Samples";
            //
            // nFcnProxValue
            //
            this.nFcnProxValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnProxValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnProxValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnProxValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnProxValue.Location = new System.Drawing.Point(9, 20);
            this.nFcnProxValue.Name = "nFcnProxValue";
            this.nFcnProxValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnProxValue.Size = new System.Drawing.Size(42, 19);
            this.nFcnProxValue.TabIndex = 65;
            this.nFcnProxValue.Text = "0";
            this.nFcnProxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // nFcnProxAvg
            //
            this.nFcnProxAvg.AutoSize = true;
            this.nFcnProxAvg.Location = new System.Drawing.Point(10, 45);
            this.nFcnProxAvg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nFcnProxAvg.Name = "nFcnProxAvg";
            this.nFcnProxAvg.Size = new System.Drawing.Size(65, 13);
            this.nFcnProxAvg.TabIndex = 292;
            this.nFcnProxAvg.Text = "ProxAvg = 0";
            //
            // nFcnStdev
            //
            this.nFcnStdev.AutoSize = true;
            this.nFcnStdev.Location = new System.Drawing.Point(99, 45);
            this.nFcnStdev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nFcnStdev.Name = "nFcnStdev";
            this.nFcnStdev.Size = new System.Drawing.Size(53, 13);
            this.nFcnStdev.TabIndex = 291;
            this.nFcnStdev.Text = "Stdev = 0";
            //
            // nFcnProxDetect
            //
            this.nFcnProxDetect.BackColor = System.Drawing.SystemColors.Control;
            this.nFcnProxDetect.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnProxDetect.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnProxDetect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnProxDetect.Location = new System.Drawing.Point(13, 95);
            this.nFcnProxDetect.Name = "nFcnProxDetect";
            this.nFcnProxDetect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnProxDetect.Size = new System.Drawing.Size(148, 33);
            this.nFcnProxDetect.TabIndex = 212;
            this.nFcnProxDetect.Text = "Prox Detect";
            this.nFcnProxDetect.UseVisualStyleBackColor = false;
            //
            // nSampleCount
            //
            this.nSampleCount.AutoSize = true;
            this.nSampleCount.Location = new System.Drawing.Point(94, 69);
            this.nSampleCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nSampleCount.Name = "nSampleCount";
            this.nSampleCount.Size = new System.Drawing.Size(13, 13);
            this.nSampleCount.TabIndex = 286;
            this.nSampleCount.Text = "0";
            //
            // gOutFunctALS
            //
            this.gOutFunctALS.Controls.Add(this.tGA);
            this.gOutFunctALS.Controls.Add(this.nFcnCustomLux);
            this.gOutFunctALS.Controls.Add(this.nFcnCustomLuxValue);
            this.gOutFunctALS.Controls.Add(this.l_tGA);
            this.gOutFunctALS.Controls.Add(this.bBacklight);
            this.gOutFunctALS.Controls.Add(this.nFcnLUX2);
            this.gOutFunctALS.Controls.Add(this.nFcnSaturation);
            this.gOutFunctALS.Controls.Add(this.nFcnLUX1);
            this.gOutFunctALS.Controls.Add(this.txtFcnChR);
            this.gOutFunctALS.Controls.Add(this.nFcnChRValue);
            this.gOutFunctALS.Controls.Add(this.txtFcnChC);
            this.gOutFunctALS.Controls.Add(this.l_nFcnLUX1);
            this.gOutFunctALS.Controls.Add(this.nFcnIR_Clear);
            this.gOutFunctALS.Controls.Add(this.l_nFcnIR_Clear);
            this.gOutFunctALS.Controls.Add(this.nFcnChCValue);
            this.gOutFunctALS.Location = new System.Drawing.Point(14, 8);
            this.gOutFunctALS.Name = "gOutFunctALS";
            this.gOutFunctALS.Size = new System.Drawing.Size(160, 203);
            this.gOutFunctALS.TabIndex = 210;
            this.gOutFunctALS.TabStop = false;
            this.gOutFunctALS.Text = "ALS";
            //
            // nFcnCustomLux
            //
            this.nFcnCustomLux.BackColor = System.Drawing.Color.Transparent;
            this.nFcnCustomLux.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnCustomLux.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnCustomLux.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnCustomLux.Location = new System.Drawing.Point(2, 119);
            this.nFcnCustomLux.Name = "nFcnCustomLux";
            this.nFcnCustomLux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnCustomLux.Size = new System.Drawing.Size(70, 18);
            this.nFcnCustomLux.TabIndex = 295;
            this.nFcnCustomLux.Text = ".";
            //
            // nFcnCustomLuxValue
            //
            this.nFcnCustomLuxValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnCustomLuxValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnCustomLuxValue.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnCustomLuxValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnCustomLuxValue.Location = new System.Drawing.Point(82, 118);
            this.nFcnCustomLuxValue.Name = "nFcnCustomLuxValue";
            this.nFcnCustomLuxValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnCustomLuxValue.Size = new System.Drawing.Size(62, 20);
            this.nFcnCustomLuxValue.TabIndex = 294;
            this.nFcnCustomLuxValue.Text = ".";
            this.nFcnCustomLuxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // l_tGA
            //
            this.l_tGA.AutoSize = true;
            this.l_tGA.BackColor = System.Drawing.Color.Transparent;
            this.l_tGA.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_tGA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_tGA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_tGA.Location = new System.Drawing.Point(3, 98);
            this.l_tGA.Name = "l_tGA";
            this.l_tGA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_tGA.Size = new System.Drawing.Size(23, 14);
            this.l_tGA.TabIndex = 294;
            this.l_tGA.Text = "GA";
            //
            // bBacklight
            //
            this.bBacklight.BackColor = System.Drawing.SystemColors.Control;
            this.bBacklight.Cursor = System.Windows.Forms.Cursors.Default;
            this.bBacklight.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bBacklight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bBacklight.Location = new System.Drawing.Point(6, 165);
            this.bBacklight.Name = "bBacklight";
            this.bBacklight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bBacklight.Size = new System.Drawing.Size(148, 31);
            this.bBacklight.TabIndex = 211;
            this.bBacklight.Text = "Backlight";
            this.bBacklight.UseVisualStyleBackColor = false;
            //
            // nFcnLUX2
            //
            this.nFcnLUX2.BackColor = System.Drawing.Color.Transparent;
            this.nFcnLUX2.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnLUX2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnLUX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnLUX2.Location = new System.Drawing.Point(82, 95);
            this.nFcnLUX2.Name = "nFcnLUX2";
            this.nFcnLUX2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnLUX2.Size = new System.Drawing.Size(62, 20);
            this.nFcnLUX2.TabIndex = 215;
            this.nFcnLUX2.Text = "0";
            this.nFcnLUX2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // nFcnSaturation
            //
            this.nFcnSaturation.BackColor = System.Drawing.Color.Transparent;
            this.nFcnSaturation.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnSaturation.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnSaturation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnSaturation.Location = new System.Drawing.Point(2, 143);
            this.nFcnSaturation.Name = "nFcnSaturation";
            this.nFcnSaturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnSaturation.Size = new System.Drawing.Size(107, 18);
            this.nFcnSaturation.TabIndex = 293;
            this.nFcnSaturation.Text = ".";
            //
            // nFcnLUX1
            //
            this.nFcnLUX1.BackColor = System.Drawing.Color.Transparent;
            this.nFcnLUX1.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnLUX1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnLUX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnLUX1.Location = new System.Drawing.Point(80, 76);
            this.nFcnLUX1.Name = "nFcnLUX1";
            this.nFcnLUX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnLUX1.Size = new System.Drawing.Size(64, 19);
            this.nFcnLUX1.TabIndex = 209;
            this.nFcnLUX1.Text = "0";
            this.nFcnLUX1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtFcnChR
            //
            this.txtFcnChR.BackColor = System.Drawing.Color.Transparent;
            this.txtFcnChR.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFcnChR.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFcnChR.ForeColor = System.Drawing.Color.Red;
            this.txtFcnChR.Location = new System.Drawing.Point(2, 39);
            this.txtFcnChR.Name = "txtFcnChR";
            this.txtFcnChR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFcnChR.Size = new System.Drawing.Size(57, 18);
            this.txtFcnChR.TabIndex = 155;
            this.txtFcnChR.Text = "CH1";
            //
            // nFcnChRValue
            //
            this.nFcnChRValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnChRValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnChRValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnChRValue.ForeColor = System.Drawing.Color.Red;
            this.nFcnChRValue.Location = new System.Drawing.Point(77, 39);
            this.nFcnChRValue.Name = "nFcnChRValue";
            this.nFcnChRValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnChRValue.Size = new System.Drawing.Size(67, 20);
            this.nFcnChRValue.TabIndex = 157;
            this.nFcnChRValue.Text = "0";
            this.nFcnChRValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtFcnChC
            //
            this.txtFcnChC.BackColor = System.Drawing.Color.Transparent;
            this.txtFcnChC.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFcnChC.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFcnChC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFcnChC.Location = new System.Drawing.Point(2, 19);
            this.txtFcnChC.Name = "txtFcnChC";
            this.txtFcnChC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFcnChC.Size = new System.Drawing.Size(47, 17);
            this.txtFcnChC.TabIndex = 162;
            this.txtFcnChC.Text = "CH0";
            //
            // l_nFcnLUX1
            //
            this.l_nFcnLUX1.BackColor = System.Drawing.Color.Transparent;
            this.l_nFcnLUX1.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nFcnLUX1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_nFcnLUX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nFcnLUX1.Location = new System.Drawing.Point(2, 78);
            this.l_nFcnLUX1.Name = "l_nFcnLUX1";
            this.l_nFcnLUX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nFcnLUX1.Size = new System.Drawing.Size(65, 17);
            this.l_nFcnLUX1.TabIndex = 208;
            this.l_nFcnLUX1.Text = "LUX";
            //
            // nFcnIR_Clear
            //
            this.nFcnIR_Clear.BackColor = System.Drawing.Color.Transparent;
            this.nFcnIR_Clear.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnIR_Clear.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnIR_Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnIR_Clear.Location = new System.Drawing.Point(75, 57);
            this.nFcnIR_Clear.Name = "nFcnIR_Clear";
            this.nFcnIR_Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnIR_Clear.Size = new System.Drawing.Size(69, 16);
            this.nFcnIR_Clear.TabIndex = 207;
            this.nFcnIR_Clear.Text = "0";
            this.nFcnIR_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // l_nFcnIR_Clear
            //
            this.l_nFcnIR_Clear.BackColor = System.Drawing.Color.Transparent;
            this.l_nFcnIR_Clear.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nFcnIR_Clear.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_nFcnIR_Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nFcnIR_Clear.Location = new System.Drawing.Point(2, 58);
            this.l_nFcnIR_Clear.Name = "l_nFcnIR_Clear";
            this.l_nFcnIR_Clear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nFcnIR_Clear.Size = new System.Drawing.Size(65, 18);
            this.l_nFcnIR_Clear.TabIndex = 206;
            this.l_nFcnIR_Clear.Text = "CH1/CH0";
            //
            // nFcnChCValue
            //
            this.nFcnChCValue.BackColor = System.Drawing.Color.Transparent;
            this.nFcnChCValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFcnChCValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nFcnChCValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nFcnChCValue.Location = new System.Drawing.Point(74, 19);
            this.nFcnChCValue.Name = "nFcnChCValue";
            this.nFcnChCValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFcnChCValue.Size = new System.Drawing.Size(70, 20);
            this.nFcnChCValue.TabIndex = 161;
            this.nFcnChCValue.Text = "0";
            this.nFcnChCValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.tabOutputRegister.Controls.Add(this.gInterrupt);
            this.tabOutputRegister.Controls.Add(this.tRegID);
            this.tabOutputRegister.Controls.Add(this.lID);
            this.tabOutputRegister.Controls.Add(this.gRegOutALS);
            this.tabOutputRegister.Controls.Add(this.gStatus);
            this.tabOutputRegister.Controls.Add(this.gRegOutProx);
            this.tabOutputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabOutputRegister.Name = "tabOutputRegister";
            this.tabOutputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputRegister.Size = new System.Drawing.Size(375, 218);
            this.tabOutputRegister.TabIndex = 0;
            this.tabOutputRegister.Text = "Register";
            this.tabOutputRegister.UseVisualStyleBackColor = true;
            //
            // gInterrupt
            //
            this.gInterrupt.Controls.Add(this.bRegCtlClearProxInt);
            this.gInterrupt.Controls.Add(this.bRegCtlClearBothInt);
            this.gInterrupt.Controls.Add(this.tPINT);
            this.gInterrupt.Controls.Add(this.bRegCtlClearALSInt);
            this.gInterrupt.Controls.Add(this.tAINT);
            this.gInterrupt.Location = new System.Drawing.Point(6, 126);
            this.gInterrupt.Name = "gInterrupt";
            this.gInterrupt.Size = new System.Drawing.Size(128, 85);
            this.gInterrupt.TabIndex = 257;
            this.gInterrupt.TabStop = false;
            this.gInterrupt.Text = "Interrupts";
            //
            // bRegCtlClearProxInt
            //
            this.bRegCtlClearProxInt.Location = new System.Drawing.Point(74, 14);
            this.bRegCtlClearProxInt.Name = "bRegCtlClearProxInt";
            this.bRegCtlClearProxInt.Size = new System.Drawing.Size(50, 21);
            this.bRegCtlClearProxInt.TabIndex = 0;
            this.bRegCtlClearProxInt.Text = "Clear";
            this.bRegCtlClearProxInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearProxInt.Click += new System.EventHandler(this.bRegCtlClearProxInt_Click);
            //
            // bRegCtlClearBothInt
            //
            this.bRegCtlClearBothInt.Location = new System.Drawing.Point(52, 60);
            this.bRegCtlClearBothInt.Name = "bRegCtlClearBothInt";
            this.bRegCtlClearBothInt.Size = new System.Drawing.Size(72, 20);
            this.bRegCtlClearBothInt.TabIndex = 2;
            this.bRegCtlClearBothInt.Text = "Clear Both";
            this.bRegCtlClearBothInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearBothInt.Click += new System.EventHandler(this.bRegCtlClearBothInt_Click);
            //
            // tPINT
            //
            this.tPINT.BackColor = System.Drawing.Color.Transparent;
            this.tPINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tPINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tPINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tPINT.Location = new System.Drawing.Point(3, 14);
            this.tPINT.Name = "tPINT";
            this.tPINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tPINT.Size = new System.Drawing.Size(75, 21);
            this.tPINT.TabIndex = 227;
            this.tPINT.Text = "Prox False";
            this.tPINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // bRegCtlClearALSInt
            //
            this.bRegCtlClearALSInt.Location = new System.Drawing.Point(74, 37);
            this.bRegCtlClearALSInt.Name = "bRegCtlClearALSInt";
            this.bRegCtlClearALSInt.Size = new System.Drawing.Size(50, 21);
            this.bRegCtlClearALSInt.TabIndex = 1;
            this.bRegCtlClearALSInt.Text = "Clear";
            this.bRegCtlClearALSInt.UseVisualStyleBackColor = true;
            this.bRegCtlClearALSInt.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);
            //
            // tAINT
            //
            this.tAINT.BackColor = System.Drawing.Color.Transparent;
            this.tAINT.Cursor = System.Windows.Forms.Cursors.Default;
            this.tAINT.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tAINT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tAINT.Location = new System.Drawing.Point(4, 37);
            this.tAINT.Name = "tAINT";
            this.tAINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tAINT.Size = new System.Drawing.Size(74, 21);
            this.tAINT.TabIndex = 226;
            this.tAINT.Text = "ALS False";
            this.tAINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tRegID
            //
            this.tRegID.Location = new System.Drawing.Point(88, 9);
            this.tRegID.Name = "tRegID";
            this.tRegID.Size = new System.Drawing.Size(42, 20);
            this.tRegID.TabIndex = 257;
            //
            // lID
            //
            this.lID.BackColor = System.Drawing.SystemColors.Control;
            this.lID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lID.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lID.Location = new System.Drawing.Point(12, 8);
            this.lID.Name = "lID";
            this.lID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lID.Size = new System.Drawing.Size(72, 21);
            this.lID.TabIndex = 256;
            this.lID.Text = "ID (0x12)";
            this.lID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // gRegOutALS
            //
            this.gRegOutALS.Controls.Add(this.tRegC1DATAH);
            this.gRegOutALS.Controls.Add(this.tRegC1DATAL);
            this.gRegOutALS.Controls.Add(this.l_C1DATA);
            this.gRegOutALS.Controls.Add(this.nRegIRDATA);
            this.gRegOutALS.Controls.Add(this.tRegC0DATAH);
            this.gRegOutALS.Controls.Add(this.nRegCDATA);
            this.gRegOutALS.Controls.Add(this.tRegC0DATAL);
            this.gRegOutALS.Controls.Add(this.l_C0DATA);
            this.gRegOutALS.Location = new System.Drawing.Point(143, 4);
            this.gRegOutALS.Name = "gRegOutALS";
            this.gRegOutALS.Size = new System.Drawing.Size(222, 73);
            this.gRegOutALS.TabIndex = 255;
            this.gRegOutALS.TabStop = false;
            this.gRegOutALS.Text = "ALS Count";
            //
            // tRegC1DATAH
            //
            this.tRegC1DATAH.Location = new System.Drawing.Point(136, 47);
            this.tRegC1DATAH.Name = "tRegC1DATAH";
            this.tRegC1DATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegC1DATAH.TabIndex = 257;
            this.tRegC1DATAH.Text = "255";
            //
            // tRegC1DATAL
            //
            this.tRegC1DATAL.Location = new System.Drawing.Point(100, 47);
            this.tRegC1DATAL.Name = "tRegC1DATAL";
            this.tRegC1DATAL.Size = new System.Drawing.Size(32, 20);
            this.tRegC1DATAL.TabIndex = 258;
            this.tRegC1DATAL.Text = "255";
            //
            // l_C1DATA
            //
            this.l_C1DATA.BackColor = System.Drawing.SystemColors.Control;
            this.l_C1DATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_C1DATA.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_C1DATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_C1DATA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_C1DATA.Location = new System.Drawing.Point(6, 45);
            this.l_C1DATA.Name = "l_C1DATA";
            this.l_C1DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_C1DATA.Size = new System.Drawing.Size(94, 23);
            this.l_C1DATA.TabIndex = 257;
            this.l_C1DATA.Text = "C1DATA(0x16/17)";
            this.l_C1DATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nRegIRDATA
            //
            this.nRegIRDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegIRDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegIRDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nRegIRDATA.ForeColor = System.Drawing.Color.Red;
            this.nRegIRDATA.Location = new System.Drawing.Point(161, 47);
            this.nRegIRDATA.Name = "nRegIRDATA";
            this.nRegIRDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegIRDATA.Size = new System.Drawing.Size(58, 19);
            this.nRegIRDATA.TabIndex = 157;
            this.nRegIRDATA.Text = "0";
            this.nRegIRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tRegC0DATAH
            //
            this.tRegC0DATAH.Location = new System.Drawing.Point(136, 18);
            this.tRegC0DATAH.Name = "tRegC0DATAH";
            this.tRegC0DATAH.Size = new System.Drawing.Size(32, 20);
            this.tRegC0DATAH.TabIndex = 256;
            this.tRegC0DATAH.Text = "255";
            //
            // nRegCDATA
            //
            this.nRegCDATA.BackColor = System.Drawing.Color.Transparent;
            this.nRegCDATA.Cursor = System.Windows.Forms.Cursors.Default;
            this.nRegCDATA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.nRegCDATA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider1.SetIconAlignment(this.nRegCDATA, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.nRegCDATA.Location = new System.Drawing.Point(165, 19);
            this.nRegCDATA.Name = "nRegCDATA";
            this.nRegCDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nRegCDATA.Size = new System.Drawing.Size(54, 19);
            this.nRegCDATA.TabIndex = 161;
            this.nRegCDATA.Text = "0";
            this.nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tRegC0DATAL
            //
            this.tRegC0DATAL.Location = new System.Drawing.Point(100, 18);
        }
    }
}
