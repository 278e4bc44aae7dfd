/*
 * Sets position, size, caption, tab order and event handlers for the gesture calibration, script,
 * test-count, motion-tester, prox-test and barcode-pattern controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Xml.Serialization;
using AxMG17MotorLib;
using System.IO;
using System.Drawing.Drawing2D;
using System.Diagnostics;


namespace DigitalLightSensor
{
	public partial class cTMG3992_FORM : Form, IChildClosing
	{
		/// <summary>
		/// Several sizes, positions and tab indexes use the cPAG_START, cPAG_DATA, cPAG, cPAG_END
		/// and cPA constants, so changing those values also moves or reorders these controls.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cTMG3992_FORM));
			this.nGestureState.Size = new System.Drawing.Size(72, cPAG_START);
			this.nGestureState.TabIndex = 444;
			this.nGestureState.Text = "Gesture State";
			// 
			// bStopDataCollection
			// 
			this.bStopDataCollection.Location = new System.Drawing.Point(328, 187);
			this.bStopDataCollection.Name = "bStopDataCollection";
			this.bStopDataCollection.Size = new System.Drawing.Size(53, 23);
			this.bStopDataCollection.TabIndex = 443;
			this.bStopDataCollection.Text = "Stop";
			this.bStopDataCollection.UseVisualStyleBackColor = true;
			// 
			// bGestureRestart
			// 
			this.bGestureRestart.Location = new System.Drawing.Point(328, 159);
			this.bGestureRestart.Name = "bGestureRestart";
			this.bGestureRestart.Size = new System.Drawing.Size(53, 23);
			this.bGestureRestart.TabIndex = 442;
			this.bGestureRestart.Text = "Restart";
			this.bGestureRestart.UseVisualStyleBackColor = true;
			// 
			// cb4xAverage
			// 
			this.cb4xAverage.AutoSize = true;
			this.cb4xAverage.ForeColor = System.Drawing.Color.Black;
			this.cb4xAverage.Location = new System.Drawing.Point(203, 190);
			this.cb4xAverage.Name = "cb4xAverage";
			this.cb4xAverage.Size = new System.Drawing.Size(80, 17);
			this.cb4xAverage.TabIndex = 437;
			this.cb4xAverage.Text = "4x Average";
			this.cb4xAverage.UseVisualStyleBackColor = true;
			this.cb4xAverage.CheckedChanged += new System.EventHandler(this.cb4xAverage_CheckedChanged);
			// 
			// bRegOffsetMax
			// 
			this.bRegOffsetMax.Location = new System.Drawing.Point(329, 25);
			this.bRegOffsetMax.Name = "bRegOffsetMax";
			this.bRegOffsetMax.Size = new System.Drawing.Size(52, 23);
			this.bRegOffsetMax.TabIndex = 436;
			this.bRegOffsetMax.Text = "Max";
			this.bRegOffsetMax.UseVisualStyleBackColor = true;
			this.bRegOffsetMax.Click += new System.EventHandler(this.bRegOffsetMax_Click);
			// 
			// cb2xAverage
			// 
			this.cb2xAverage.AutoSize = true;
			this.cb2xAverage.ForeColor = System.Drawing.Color.Black;
			this.cb2xAverage.Location = new System.Drawing.Point(101, 190);
			this.cb2xAverage.Name = "cb2xAverage";
			this.cb2xAverage.Size = new System.Drawing.Size(80, 17);
			this.cb2xAverage.TabIndex = 435;
			this.cb2xAverage.Text = "2x Average";
			this.cb2xAverage.UseVisualStyleBackColor = true;
			this.cb2xAverage.CheckedChanged += new System.EventHandler(this.cb2xAverage_CheckedChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.Location = new System.Drawing.Point(214, 26);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(28, cPAG_START);
			this.label25.TabIndex = 434;
			this.label25.Text = "East";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(266, 27);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(32, cPAG_START);
			this.label26.TabIndex = 433;
			this.label26.Text = "West";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(163, 27);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(35, cPAG_START);
			this.label27.TabIndex = 432;
			this.label27.Text = "South";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(112, 27);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(33, cPAG_START);
			this.label28.TabIndex = 431;
			this.label28.Text = "North";
			// 
			// cbAutoCalAll
			// 
			this.cbAutoCalAll.AutoSize = true;
			this.cbAutoCalAll.Checked = true;
			this.cbAutoCalAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoCalAll.ForeColor = System.Drawing.Color.Black;
			this.cbAutoCalAll.Location = new System.Drawing.Point(cPA, 10);
			this.cbAutoCalAll.Name = "cbAutoCalAll";
			this.cbAutoCalAll.Size = new System.Drawing.Size(68, 17);
			this.cbAutoCalAll.TabIndex = 430;
			this.cbAutoCalAll.Text = "Adaptive";
			this.cbAutoCalAll.UseVisualStyleBackColor = true;
			this.cbAutoCalAll.CheckedChanged += new System.EventHandler(this.cbAutoCalAll_CheckedChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(10, 50);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(77, cPAG_START);
			this.label24.TabIndex = 429;
			this.label24.Text = "Offset Register";
			// 
			// nGestureEntryThreshold
			// 
			this.nGestureEntryThreshold.Location = new System.Drawing.Point(121, 121);
			this.nGestureEntryThreshold.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
			this.nGestureEntryThreshold.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
			this.nGestureEntryThreshold.Name = "nGestureEntryThreshold";
			this.nGestureEntryThreshold.Size = new System.Drawing.Size(48, 20);
			this.nGestureEntryThreshold.TabIndex = 428;
			this.toolTip1.SetToolTip(this.nGestureEntryThreshold, "GOFFSET_N 0xA4(7:0) RW\r\nGesture North Offset\r\n01111111 = 127\r\n    :\r\n00000001 = 1\r" +
        "\n00000000 = 0\r\n10000001 = -1\r\n10000010 = -2\r\n    :\r\n11111111 = -127");
			this.nGestureEntryThreshold.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
			// 
			// bCalGestureEntryThreshold
			// 
			this.bCalGestureEntryThreshold.Location = new System.Drawing.Point(6, 121);
			this.bCalGestureEntryThreshold.Name = "bCalGestureEntryThreshold";
			this.bCalGestureEntryThreshold.Size = new System.Drawing.Size(100, 23);
			this.bCalGestureEntryThreshold.TabIndex = 385;
			this.bCalGestureEntryThreshold.Text = "Cal Threshold";
			this.bCalGestureEntryThreshold.UseVisualStyleBackColor = true;
			// 
			// nPeak_ScaleE
			// 
			this.nPeak_ScaleE.AutoSize = true;
			this.nPeak_ScaleE.ForeColor = System.Drawing.Color.Black;
			this.nPeak_ScaleE.Location = new System.Drawing.Point(214, 91);
			this.nPeak_ScaleE.Name = "nPeak_ScaleE";
			this.nPeak_ScaleE.Size = new System.Drawing.Size(28, cPAG_START);
			this.nPeak_ScaleE.TabIndex = 384;
			this.nPeak_ScaleE.Text = "East";
			// 
			// nPeak_ScaleW
			// 
			this.nPeak_ScaleW.AutoSize = true;
			this.nPeak_ScaleW.ForeColor = System.Drawing.Color.Black;
			this.nPeak_ScaleW.Location = new System.Drawing.Point(266, 92);
			this.nPeak_ScaleW.Name = "nPeak_ScaleW";
			this.nPeak_ScaleW.Size = new System.Drawing.Size(32, cPAG_START);
			this.nPeak_ScaleW.TabIndex = 383;
			this.nPeak_ScaleW.Text = "West";
			// 
			// nPeak_ScaleS
			// 
			this.nPeak_ScaleS.AutoSize = true;
			this.nPeak_ScaleS.ForeColor = System.Drawing.Color.Black;
			this.nPeak_ScaleS.Location = new System.Drawing.Point(163, 92);
			this.nPeak_ScaleS.Name = "nPeak_ScaleS";
			this.nPeak_ScaleS.Size = new System.Drawing.Size(35, cPAG_START);
			this.nPeak_ScaleS.TabIndex = 382;
			this.nPeak_ScaleS.Text = "South";
			// 
			// nPeak_ScaleN
			// 
			this.nPeak_ScaleN.AutoSize = true;
			this.nPeak_ScaleN.ForeColor = System.Drawing.Color.Black;
			this.nPeak_ScaleN.Location = new System.Drawing.Point(112, 92);
			this.nPeak_ScaleN.Name = "nPeak_ScaleN";
			this.nPeak_ScaleN.Size = new System.Drawing.Size(33, cPAG_START);
			this.nPeak_ScaleN.TabIndex = 381;
			this.nPeak_ScaleN.Text = "North";
			// 
			// bCalPeakOffset
			// 
			this.bCalPeakOffset.Location = new System.Drawing.Point(6, 87);
			this.bCalPeakOffset.Name = "bCalPeakOffset";
			this.bCalPeakOffset.Size = new System.Drawing.Size(100, 23);
			this.bCalPeakOffset.TabIndex = 380;
			this.bCalPeakOffset.Text = "Cal Scale Peak";
			this.bCalPeakOffset.UseVisualStyleBackColor = true;
			this.bCalPeakOffset.Click += new System.EventHandler(this.bCalPeakOffset_Click);
			// 
			// bSaveScaleFactor
			// 
			this.bSaveScaleFactor.Location = new System.Drawing.Point(329, 106);
			this.bSaveScaleFactor.Name = "bSaveScaleFactor";
			this.bSaveScaleFactor.Size = new System.Drawing.Size(53, 23);
			this.bSaveScaleFactor.TabIndex = 379;
			this.bSaveScaleFactor.Text = "Save";
			this.bSaveScaleFactor.UseVisualStyleBackColor = true;
			this.bSaveScaleFactor.Click += new System.EventHandler(this.bSaveScaleFactor_Click);
			// 
			// nOffset_RegisterW
			// 
			this.nOffset_RegisterW.AutoSize = true;
			this.nOffset_RegisterW.ForeColor = System.Drawing.Color.Black;
			this.nOffset_RegisterW.Location = new System.Drawing.Point(214, 51);
			this.nOffset_RegisterW.Name = "nOffset_RegisterW";
			this.nOffset_RegisterW.Size = new System.Drawing.Size(28, cPAG_START);
			this.nOffset_RegisterW.TabIndex = 378;
			this.nOffset_RegisterW.Text = "East";
			// 
			// nOffset_RegisterE
			// 
			this.nOffset_RegisterE.AutoSize = true;
			this.nOffset_RegisterE.ForeColor = System.Drawing.Color.Black;
			this.nOffset_RegisterE.Location = new System.Drawing.Point(266, 52);
			this.nOffset_RegisterE.Name = "nOffset_RegisterE";
			this.nOffset_RegisterE.Size = new System.Drawing.Size(32, cPAG_START);
			this.nOffset_RegisterE.TabIndex = 377;
			this.nOffset_RegisterE.Text = "West";
			// 
			// nOffset_RegisterS
			// 
			this.nOffset_RegisterS.AutoSize = true;
			this.nOffset_RegisterS.ForeColor = System.Drawing.Color.Black;
			this.nOffset_RegisterS.Location = new System.Drawing.Point(163, 52);
			this.nOffset_RegisterS.Name = "nOffset_RegisterS";
			this.nOffset_RegisterS.Size = new System.Drawing.Size(35, cPAG_START);
			this.nOffset_RegisterS.TabIndex = 376;
			this.nOffset_RegisterS.Text = "South";
			// 
			// nOffset_RegisterN
			// 
			this.nOffset_RegisterN.AutoSize = true;
			this.nOffset_RegisterN.ForeColor = System.Drawing.Color.Black;
			this.nOffset_RegisterN.Location = new System.Drawing.Point(112, 52);
			this.nOffset_RegisterN.Name = "nOffset_RegisterN";
			this.nOffset_RegisterN.Size = new System.Drawing.Size(33, cPAG_START);
			this.nOffset_RegisterN.TabIndex = 375;
			this.nOffset_RegisterN.Text = "North";
			// 
			// bInputGesSaveOffsetReg
			// 
			this.bInputGesSaveOffsetReg.Location = new System.Drawing.Point(329, 47);
			this.bInputGesSaveOffsetReg.Name = "bInputGesSaveOffsetReg";
			this.bInputGesSaveOffsetReg.Size = new System.Drawing.Size(52, 23);
			this.bInputGesSaveOffsetReg.TabIndex = 374;
			this.bInputGesSaveOffsetReg.Text = "Save";
			this.bInputGesSaveOffsetReg.UseVisualStyleBackColor = true;
			this.bInputGesSaveOffsetReg.Click += new System.EventHandler(this.bInputGesSaveOffsetReg_Click);
			// 
			// tabInputScript
			// 
			this.tabInputScript.Controls.Add(this.rtbScript);
			this.tabInputScript.Controls.Add(this.bRunScript);
			this.tabInputScript.Controls.Add(this.cbRemoveComments);
			this.tabInputScript.Controls.Add(this.bLoadScriptFile);
			this.tabInputScript.Location = new System.Drawing.Point(4, 22);
			this.tabInputScript.Name = "tabInputScript";
			this.tabInputScript.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputScript.Size = new System.Drawing.Size(387, 218);
			this.tabInputScript.TabIndex = 10;
			this.tabInputScript.Text = "Script";
			this.tabInputScript.UseVisualStyleBackColor = true;
			// 
			// rtbScript
			// 
			this.rtbScript.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbScript.Location = new System.Drawing.Point(6, 6);
			this.rtbScript.Name = "rtbScript";
			this.rtbScript.Size = new System.Drawing.Size(375, 183);
			this.rtbScript.TabIndex = 248;
			this.rtbScript.Text = "";
			// 
			// bRunScript
			// 
			this.bRunScript.Location = new System.Drawing.Point(75, 191);
			this.bRunScript.Name = "bRunScript";
			this.bRunScript.Size = new System.Drawing.Size(66, 23);
			this.bRunScript.TabIndex = 247;
			this.bRunScript.Text = "Run Script";
			this.bRunScript.UseVisualStyleBackColor = true;
			this.bRunScript.Click += new System.EventHandler(this.bRunScript_Click);
			// 
			// cbRemoveComments
			// 
			this.cbRemoveComments.AutoSize = true;
			this.cbRemoveComments.Location = new System.Drawing.Point(225, 196);
			this.cbRemoveComments.Name = "cbRemoveComments";
			this.cbRemoveComments.Size = new System.Drawing.Size(156, 17);
			this.cbRemoveComments.TabIndex = 246;
			this.cbRemoveComments.Text = "Discard Comments on Load";
			this.cbRemoveComments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbRemoveComments.UseVisualStyleBackColor = true;
			// 
			// bLoadScriptFile
			// 
			this.bLoadScriptFile.Location = new System.Drawing.Point(6, 191);
			this.bLoadScriptFile.Name = "bLoadScriptFile";
			this.bLoadScriptFile.Size = new System.Drawing.Size(63, 23);
			this.bLoadScriptFile.TabIndex = 245;
			this.bLoadScriptFile.Text = "Load File";
			this.bLoadScriptFile.UseVisualStyleBackColor = true;
			this.bLoadScriptFile.Click += new System.EventHandler(this.bLoadScriptFile_Click);
			// 
			// tabInputTest
			// 
			this.tabInputTest.Controls.Add(this.tcInputTest);
			this.tabInputTest.Location = new System.Drawing.Point(4, 22);
			this.tabInputTest.Name = "tabInputTest";
			this.tabInputTest.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputTest.Size = new System.Drawing.Size(387, 218);
			this.tabInputTest.TabIndex = cPAG_START;
			this.tabInputTest.Text = "Test";
			this.tabInputTest.UseVisualStyleBackColor = true;
			// 
			// tcInputTest
			// 
			this.tcInputTest.Controls.Add(this.tabInputTestPacket);
			this.tcInputTest.Controls.Add(this.tabInputTestDebug);
			this.tcInputTest.Controls.Add(this.tabPage1);
			this.tcInputTest.Controls.Add(this.tabTester);
			this.tcInputTest.Controls.Add(this.tabInputTestProx);
			this.tcInputTest.Location = new System.Drawing.Point(2, 3);
			this.tcInputTest.Name = "tcInputTest";
			this.tcInputTest.SelectedIndex = 0;
			this.tcInputTest.Size = new System.Drawing.Size(382, 213);
			this.tcInputTest.TabIndex = 265;
			this.tcInputTest.SelectedIndexChanged += new System.EventHandler(this.tcInputTest_SelectedIndexChanged);
			// 
			// tabInputTestPacket
			// 
			this.tabInputTestPacket.Controls.Add(this.cbPrintDataProcess);
			this.tabInputTestPacket.Controls.Add(this.bHUBRecalStop);
			this.tabInputTestPacket.Controls.Add(this.bHUB_Recal_Offset);
			this.tabInputTestPacket.Controls.Add(this.cbSequence);
			this.tabInputTestPacket.Controls.Add(this.cbStartupActivity);
			this.tabInputTestPacket.Controls.Add(this.cbThresholdFilter);
			this.tabInputTestPacket.Controls.Add(this.tbGestureDebugOutput);
			this.tabInputTestPacket.Controls.Add(this.cbGestureState);
			this.tabInputTestPacket.Location = new System.Drawing.Point(4, 22);
			this.tabInputTestPacket.Name = "tabInputTestPacket";
			this.tabInputTestPacket.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputTestPacket.Size = new System.Drawing.Size(374, 187);
			this.tabInputTestPacket.TabIndex = 2;
			this.tabInputTestPacket.Text = "Packet";
			this.tabInputTestPacket.UseVisualStyleBackColor = true;
			// 
			// cbPrintDataProcess
			// 
			this.cbPrintDataProcess.AutoSize = true;
			this.cbPrintDataProcess.Location = new System.Drawing.Point(10, 101);
			this.cbPrintDataProcess.Name = "cbPrintDataProcess";
			this.cbPrintDataProcess.Size = new System.Drawing.Size(104, 17);
			this.cbPrintDataProcess.TabIndex = 327;
			this.cbPrintDataProcess.Text = "Data Processing";
			this.cbPrintDataProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbPrintDataProcess.UseVisualStyleBackColor = true;
			this.cbPrintDataProcess.CheckedChanged += new System.EventHandler(this.cbPrintDataProcess_CheckedChanged);
			// 
			// bHUBRecalStop
			// 
			this.bHUBRecalStop.Location = new System.Drawing.Point(6, 161);
			this.bHUBRecalStop.Name = "bHUBRecalStop";
			this.bHUBRecalStop.Size = new System.Drawing.Size(115, 23);
			this.bHUBRecalStop.TabIndex = 326;
			this.bHUBRecalStop.Text = "HUB Recal Stop";
			this.bHUBRecalStop.UseVisualStyleBackColor = true;
			this.bHUBRecalStop.Click += new System.EventHandler(this.bHUBRecalStop_Click);
			// 
			// bHUB_Recal_Offset
			// 
			this.bHUB_Recal_Offset.Location = new System.Drawing.Point(6, 135);
			this.bHUB_Recal_Offset.Name = "bHUB_Recal_Offset";
			this.bHUB_Recal_Offset.Size = new System.Drawing.Size(115, 23);
			this.bHUB_Recal_Offset.TabIndex = 325;
			this.bHUB_Recal_Offset.Text = "HUB Recal Offset";
			this.bHUB_Recal_Offset.UseVisualStyleBackColor = true;
			this.bHUB_Recal_Offset.Click += new System.EventHandler(this.bHUB_Recal_Offset_Click);
			// 
			// cbSequence
			// 
			this.cbSequence.AutoSize = true;
			this.cbSequence.Location = new System.Drawing.Point(10, 78);
			this.cbSequence.Name = "cbSequence";
			this.cbSequence.Size = new System.Drawing.Size(75, 17);
			this.cbSequence.TabIndex = 324;
			this.cbSequence.Text = "Sequence";
			this.cbSequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbSequence.UseVisualStyleBackColor = true;
			// 
			// cbStartupActivity
			// 
			this.cbStartupActivity.AutoSize = true;
			this.cbStartupActivity.Location = new System.Drawing.Point(10, 55);
			this.cbStartupActivity.Name = "cbStartupActivity";
			this.cbStartupActivity.Size = new System.Drawing.Size(60, 17);
			this.cbStartupActivity.TabIndex = 323;
			this.cbStartupActivity.Text = "Startup";
			this.cbStartupActivity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbStartupActivity.UseVisualStyleBackColor = true;
			this.cbStartupActivity.CheckedChanged += new System.EventHandler(this.cbStartupActivity_CheckedChanged);
			// 
			// cbThresholdFilter
			// 
			this.cbThresholdFilter.AutoSize = true;
			this.cbThresholdFilter.Location = new System.Drawing.Point(10, 32);
			this.cbThresholdFilter.Name = "cbThresholdFilter";
			this.cbThresholdFilter.Size = new System.Drawing.Size(98, 17);
			this.cbThresholdFilter.TabIndex = 322;
			this.cbThresholdFilter.Text = "Threshold Filter";
			this.cbThresholdFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbThresholdFilter.UseVisualStyleBackColor = true;
			this.cbThresholdFilter.CheckedChanged += new System.EventHandler(this.cbThresholdFilter_CheckedChanged);
			// 
			// tbGestureDebugOutput
			// 
			this.tbGestureDebugOutput.Location = new System.Drawing.Point(135, 9);
			this.tbGestureDebugOutput.Multiline = true;
			this.tbGestureDebugOutput.Name = "tbGestureDebugOutput";
			this.tbGestureDebugOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbGestureDebugOutput.Size = new System.Drawing.Size(230, 169);
			this.tbGestureDebugOutput.TabIndex = 320;
			this.tbGestureDebugOutput.WordWrap = false;
			// 
			// cbGestureState
			// 
			this.cbGestureState.AutoSize = true;
			this.cbGestureState.Location = new System.Drawing.Point(10, 9);
			this.cbGestureState.Name = "cbGestureState";
			this.cbGestureState.Size = new System.Drawing.Size(91, 17);
			this.cbGestureState.TabIndex = 321;
			this.cbGestureState.Text = "Gesture State";
			this.cbGestureState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbGestureState.UseVisualStyleBackColor = true;
			this.cbGestureState.CheckedChanged += new System.EventHandler(this.cbGestureState_CheckedChanged);
			// 
			// tabInputTestDebug
			// 
			this.tabInputTestDebug.Controls.Add(this.tbGestureDebug);
			this.tabInputTestDebug.Location = new System.Drawing.Point(4, 22);
			this.tabInputTestDebug.Name = "tabInputTestDebug";
			this.tabInputTestDebug.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputTestDebug.Size = new System.Drawing.Size(374, 187);
			this.tabInputTestDebug.TabIndex = 5;
			this.tabInputTestDebug.Text = "Debug";
			this.tabInputTestDebug.UseVisualStyleBackColor = true;
			// 
			// tbGestureDebug
			// 
			this.tbGestureDebug.Location = new System.Drawing.Point(6, cPAG_START);
			this.tbGestureDebug.Multiline = true;
			this.tbGestureDebug.Name = "tbGestureDebug";
			this.tbGestureDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbGestureDebug.Size = new System.Drawing.Size(362, 162);
			this.tbGestureDebug.TabIndex = 316;
			this.tbGestureDebug.WordWrap = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.bOpen_Indpendent_Gesture_Test_Form);
			this.tabPage1.Controls.Add(this.label47);
			this.tabPage1.Controls.Add(this.label49);
			this.tabPage1.Controls.Add(this.label51);
			this.tabPage1.Controls.Add(this.label52);
			this.tabPage1.Controls.Add(this.nDir8_SE2NW);
			this.tabPage1.Controls.Add(this.nDir8_NW2SE);
			this.tabPage1.Controls.Add(this.nDir8_SW2NE);
			this.tabPage1.Controls.Add(this.nDir8_NE2SW);
			this.tabPage1.Controls.Add(this.bCountsClear);
			this.tabPage1.Controls.Add(this.nEW_Other);
			this.tabPage1.Controls.Add(this.nDir8_Other);
			this.tabPage1.Controls.Add(this.nDir8_W2E);
			this.tabPage1.Controls.Add(this.nDir8_E2W);
			this.tabPage1.Controls.Add(this.nDir8_S2N);
			this.tabPage1.Controls.Add(this.nDir8_N2S);
			this.tabPage1.Controls.Add(this.label48);
			this.tabPage1.Controls.Add(this.nNSEW_Other);
			this.tabPage1.Controls.Add(this.nNSEW_W2E);
			this.tabPage1.Controls.Add(this.nNSEW_E2W);
			this.tabPage1.Controls.Add(this.nNSEW_S2N);
			this.tabPage1.Controls.Add(this.nNSEW_N2S);
			this.tabPage1.Controls.Add(this.label55);
			this.tabPage1.Controls.Add(this.nEW_W2E);
			this.tabPage1.Controls.Add(this.nEW_E2W);
			this.tabPage1.Controls.Add(this.label50);
			this.tabPage1.Controls.Add(this.nNS_Other);
			this.tabPage1.Controls.Add(this.nNS_S2N);
			this.tabPage1.Controls.Add(this.nNS_N2S);
			this.tabPage1.Controls.Add(this.label44);
			this.tabPage1.Controls.Add(this.label33);
			this.tabPage1.Controls.Add(this.label34);
			this.tabPage1.Controls.Add(this.label32);
			this.tabPage1.Controls.Add(this.label30);
			this.tabPage1.Controls.Add(this.label29);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(374, 187);
			this.tabPage1.TabIndex = 7;
			this.tabPage1.Text = "Count";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(8, 136);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(43, cPAG_START);
			this.label47.TabIndex = 445;
			this.label47.Text = "SE-NW";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(8, 120);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(43, cPAG_START);
			this.label49.TabIndex = 444;
			this.label49.Text = "NW-SE";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(8, 104);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(43, cPAG_START);
			this.label51.TabIndex = 443;
			this.label51.Text = "SW-NE";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(8, 88);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(43, cPAG_START);
			this.label52.TabIndex = 442;
			this.label52.Text = "NE-SW";
			// 
			// nDir8_SE2NW
			// 
			this.nDir8_SE2NW.AutoSize = true;
			this.nDir8_SE2NW.Location = new System.Drawing.Point(248, 136);
			this.nDir8_SE2NW.Name = "nDir8_SE2NW";
			this.nDir8_SE2NW.Size = new System.Drawing.Size(43, cPAG_START);
			this.nDir8_SE2NW.TabIndex = 441;
			this.nDir8_SE2NW.Text = "SE-NW";
			// 
			// nDir8_NW2SE
			// 
			this.nDir8_NW2SE.AutoSize = true;
			this.nDir8_NW2SE.Location = new System.Drawing.Point(248, 120);
			this.nDir8_NW2SE.Name = "nDir8_NW2SE";
			this.nDir8_NW2SE.Size = new System.Drawing.Size(43, cPAG_START);
			this.nDir8_NW2SE.TabIndex = 440;
			this.nDir8_NW2SE.Text = "NW-SE";
			// 
			// nDir8_SW2NE
			// 
			this.nDir8_SW2NE.AutoSize = true;
			this.nDir8_SW2NE.Location = new System.Drawing.Point(248, 104);
			this.nDir8_SW2NE.Name = "nDir8_SW2NE";
			this.nDir8_SW2NE.Size = new System.Drawing.Size(43, cPAG_START);
			this.nDir8_SW2NE.TabIndex = 439;
			this.nDir8_SW2NE.Text = "SW-NE";
			// 
			// nDir8_NE2SW
			// 
			this.nDir8_NE2SW.AutoSize = true;
			this.nDir8_NE2SW.Location = new System.Drawing.Point(248, 88);
			this.nDir8_NE2SW.Name = "nDir8_NE2SW";
			this.nDir8_NE2SW.Size = new System.Drawing.Size(43, cPAG_START);
			this.nDir8_NE2SW.TabIndex = 438;
			this.nDir8_NE2SW.Text = "NE-SW";
			// 
			// bCountsClear
			// 
			this.bCountsClear.Location = new System.Drawing.Point(314, 158);
			this.bCountsClear.Name = "bCountsClear";
			this.bCountsClear.Size = new System.Drawing.Size(54, 23);
			this.bCountsClear.TabIndex = 437;
			this.bCountsClear.Text = "Clear";
			this.bCountsClear.UseVisualStyleBackColor = true;
			this.bCountsClear.Click += new System.EventHandler(this.bCountsClear_Click);
			// 
			// nEW_Other
			// 
			this.nEW_Other.AutoSize = true;
			this.nEW_Other.Location = new System.Drawing.Point(128, 152);
			this.nEW_Other.Name = "nEW_Other";
			this.nEW_Other.Size = new System.Drawing.Size(33, cPAG_START);
			this.nEW_Other.TabIndex = 436;
			this.nEW_Other.Text = "Other";
			// 
			// nDir8_Other
			// 
			this.nDir8_Other.AutoSize = true;
			this.nDir8_Other.Location = new System.Drawing.Point(248, 152);
			this.nDir8_Other.Name = "nDir8_Other";
			this.nDir8_Other.Size = new System.Drawing.Size(33, cPAG_START);
			this.nDir8_Other.TabIndex = 435;
			this.nDir8_Other.Text = "Other";
			// 
			// nDir8_W2E
			// 
			this.nDir8_W2E.AutoSize = true;
			this.nDir8_W2E.Location = new System.Drawing.Point(248, 72);
			this.nDir8_W2E.Name = "nDir8_W2E";
			this.nDir8_W2E.Size = new System.Drawing.Size(28, cPAG_START);
			this.nDir8_W2E.TabIndex = 434;
			this.nDir8_W2E.Text = "W-E";
			// 
			// nDir8_E2W
			// 
			this.nDir8_E2W.AutoSize = true;
			this.nDir8_E2W.Location = new System.Drawing.Point(248, 56);
			this.nDir8_E2W.Name = "nDir8_E2W";
			this.nDir8_E2W.Size = new System.Drawing.Size(28, cPAG_START);
			this.nDir8_E2W.TabIndex = 433;
			this.nDir8_E2W.Text = "E-W";
			// 
			// nDir8_S2N
			// 
			this.nDir8_S2N.AutoSize = true;
			this.nDir8_S2N.Location = new System.Drawing.Point(248, 40);
			this.nDir8_S2N.Name = "nDir8_S2N";
			this.nDir8_S2N.Size = new System.Drawing.Size(25, cPAG_START);
			this.nDir8_S2N.TabIndex = 432;
			this.nDir8_S2N.Text = "S-N";
			// 
			// nDir8_N2S
			// 
			this.nDir8_N2S.AutoSize = true;
			this.nDir8_N2S.Location = new System.Drawing.Point(248, 24);
			this.nDir8_N2S.Name = "nDir8_N2S";
			this.nDir8_N2S.Size = new System.Drawing.Size(25, cPAG_START);
			this.nDir8_N2S.TabIndex = 431;
			this.nDir8_N2S.Text = "N-S";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(246, 8);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(26, cPAG_START);
			this.label48.TabIndex = 430;
			this.label48.Text = "Dir8";
			// 
			// nNSEW_Other
			// 
			this.nNSEW_Other.AutoSize = true;
			this.nNSEW_Other.Location = new System.Drawing.Point(188, 152);
			this.nNSEW_Other.Name = "nNSEW_Other";
			this.nNSEW_Other.Size = new System.Drawing.Size(33, cPAG_START);
			this.nNSEW_Other.TabIndex = 429;
			this.nNSEW_Other.Text = "Other";
			// 
			// nNSEW_W2E
			// 
			this.nNSEW_W2E.AutoSize = true;
			this.nNSEW_W2E.Location = new System.Drawing.Point(188, 72);
			this.nNSEW_W2E.Name = "nNSEW_W2E";
			this.nNSEW_W2E.Size = new System.Drawing.Size(28, cPAG_START);
			this.nNSEW_W2E.TabIndex = 428;
			this.nNSEW_W2E.Text = "W-E";
			// 
			// nNSEW_E2W
			// 
			this.nNSEW_E2W.AutoSize = true;
			this.nNSEW_E2W.Location = new System.Drawing.Point(188, 56);
			this.nNSEW_E2W.Name = "nNSEW_E2W";
			this.nNSEW_E2W.Size = new System.Drawing.Size(28, cPAG_START);
			this.nNSEW_E2W.TabIndex = 427;
			this.nNSEW_E2W.Text = "E-W";
			// 
			// nNSEW_S2N
			// 
			this.nNSEW_S2N.AutoSize = true;
			this.nNSEW_S2N.Location = new System.Drawing.Point(188, 40);
			this.nNSEW_S2N.Name = "nNSEW_S2N";
			this.nNSEW_S2N.Size = new System.Drawing.Size(25, cPAG_START);
			this.nNSEW_S2N.TabIndex = 426;
			this.nNSEW_S2N.Text = "S-N";
			// 
			// nNSEW_N2S
			// 
			this.nNSEW_N2S.AutoSize = true;
			this.nNSEW_N2S.Location = new System.Drawing.Point(188, 24);
			this.nNSEW_N2S.Name = "nNSEW_N2S";
			this.nNSEW_N2S.Size = new System.Drawing.Size(25, cPAG_START);
			this.nNSEW_N2S.TabIndex = 425;
			this.nNSEW_N2S.Text = "N-S";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(186, 8);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(40, cPAG_START);
			this.label55.TabIndex = 424;
			this.label55.Text = "NSEW";
			// 
			// nEW_W2E
			// 
			this.nEW_W2E.AutoSize = true;
			this.nEW_W2E.Location = new System.Drawing.Point(128, 72);
			this.nEW_W2E.Name = "nEW_W2E";
			this.nEW_W2E.Size = new System.Drawing.Size(28, cPAG_START);
			this.nEW_W2E.TabIndex = 423;
			this.nEW_W2E.Text = "E-W";
			// 
			// nEW_E2W
			// 
			this.nEW_E2W.AutoSize = true;
			this.nEW_E2W.Location = new System.Drawing.Point(128, 56);
			this.nEW_E2W.Name = "nEW_E2W";
			this.nEW_E2W.Size = new System.Drawing.Size(28, cPAG_START);
			this.nEW_E2W.TabIndex = 422;
			this.nEW_E2W.Text = "E-W";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(128, 8);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(25, cPAG_START);
			this.label50.TabIndex = 421;
			this.label50.Text = "EW";
			// 
			// nNS_Other
			// 
			this.nNS_Other.AutoSize = true;
			this.nNS_Other.Location = new System.Drawing.Point(68, 152);
			this.nNS_Other.Name = "nNS_Other";
			this.nNS_Other.Size = new System.Drawing.Size(33, cPAG_START);
			this.nNS_Other.TabIndex = 420;
			this.nNS_Other.Text = "Other";
			// 
			// nNS_S2N
			// 
			this.nNS_S2N.AutoSize = true;
			this.nNS_S2N.Location = new System.Drawing.Point(68, 40);
			this.nNS_S2N.Name = "nNS_S2N";
			this.nNS_S2N.Size = new System.Drawing.Size(25, cPAG_START);
			this.nNS_S2N.TabIndex = 419;
			this.nNS_S2N.Text = "N-S";
			// 
			// nNS_N2S
			// 
			this.nNS_N2S.AutoSize = true;
			this.nNS_N2S.Location = new System.Drawing.Point(68, 24);
			this.nNS_N2S.Name = "nNS_N2S";
			this.nNS_N2S.Size = new System.Drawing.Size(25, cPAG_START);
			this.nNS_N2S.TabIndex = 418;
			this.nNS_N2S.Text = "N-S";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(8, 152);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(33, cPAG_START);
			this.label44.TabIndex = 417;
			this.label44.Text = "Other";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 72);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(28, cPAG_START);
			this.label33.TabIndex = 416;
			this.label33.Text = "W-E";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(8, 56);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(28, cPAG_START);
			this.label34.TabIndex = 415;
			this.label34.Text = "E-W";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 40);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(25, cPAG_START);
			this.label32.TabIndex = 414;
			this.label32.Text = "S-N";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(8, 24);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(25, cPAG_START);
			this.label30.TabIndex = 413;
			this.label30.Text = "N-S";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(68, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(22, cPAG_START);
			this.label29.TabIndex = 412;
			this.label29.Text = "NS";
			// 
			// tabTester
			// 
			this.tabTester.Controls.Add(this.bGTReverseArm);
			this.tabTester.Controls.Add(this.bGestureHome);
			this.tabTester.Controls.Add(this.pTester);
			this.tabTester.Controls.Add(this.bGTDisconnect);
			this.tabTester.Controls.Add(this.bGTConnect);
			this.tabTester.Controls.Add(this.cbGTComPort);
			this.tabTester.Location = new System.Drawing.Point(4, 22);
			this.tabTester.Name = "tabTester";
			this.tabTester.Padding = new System.Windows.Forms.Padding(3);
			this.tabTester.Size = new System.Drawing.Size(374, 187);
			this.tabTester.TabIndex = 8;
			this.tabTester.Text = "GestureTest";
			this.tabTester.UseVisualStyleBackColor = true;
			// 
			// bGTReverseArm
			// 
			this.bGTReverseArm.Enabled = false;
			this.bGTReverseArm.Location = new System.Drawing.Point(227, 5);
			this.bGTReverseArm.Name = "bGTReverseArm";
			this.bGTReverseArm.Size = new System.Drawing.Size(77, 23);
			this.bGTReverseArm.TabIndex = cPA;
			this.bGTReverseArm.Text = "Reverse Arm";
			this.bGTReverseArm.UseVisualStyleBackColor = true;
			this.bGTReverseArm.Click += new System.EventHandler(this.bGTReverseArm_Click);
			// 
			// bGestureHome
			// 
			this.bGestureHome.Enabled = false;
			this.bGestureHome.Location = new System.Drawing.Point(313, 5);
			this.bGestureHome.Name = "bGestureHome";
			this.bGestureHome.Size = new System.Drawing.Size(55, 23);
			this.bGestureHome.TabIndex = 9;
			this.bGestureHome.Text = "Home";
			this.bGestureHome.UseVisualStyleBackColor = true;
			this.bGestureHome.Click += new System.EventHandler(this.bGestureHome_Click);
			// 
			// pTester
			// 
			this.pTester.Controls.Add(this.tbOrientations);
			this.pTester.Controls.Add(this.lOrientationLabel);
			this.pTester.Controls.Add(this.nudGSpeed);
			this.pTester.Controls.Add(this.lSpeedLabel);
			this.pTester.Controls.Add(this.nudGestureCount);
			this.pTester.Controls.Add(this.lGestureCountLabel);
			this.pTester.Controls.Add(this.tbDistances);
			this.pTester.Controls.Add(this.lDistanceLabel);
			this.pTester.Controls.Add(this.bTesterStop);
			this.pTester.Controls.Add(this.bTesterStart);
			this.pTester.Controls.Add(this.gbArmMotion);
			this.pTester.Controls.Add(this.gbDUTOrientation);
			this.pTester.Controls.Add(this.lTesterStatus);
			this.pTester.Enabled = false;
			this.pTester.Location = new System.Drawing.Point(0, 30);
			this.pTester.Name = "pTester";
			this.pTester.Size = new System.Drawing.Size(374, 157);
			this.pTester.TabIndex = 8;
			// 
			// tbOrientations
			// 
			this.tbOrientations.Location = new System.Drawing.Point(112, 109);
			this.tbOrientations.Name = "tbOrientations";
			this.tbOrientations.Size = new System.Drawing.Size(157, 20);
			this.tbOrientations.TabIndex = cPAG_DATA;
			// 
			// lOrientationLabel
			// 
			this.lOrientationLabel.AutoSize = true;
			this.lOrientationLabel.Location = new System.Drawing.Point(8, 114);
			this.lOrientationLabel.Name = "lOrientationLabel";
			this.lOrientationLabel.Size = new System.Drawing.Size(106, cPAG_START);
			this.lOrientationLabel.TabIndex = cPAG_START;
			this.lOrientationLabel.Text = "DUT Orientation List:";
			// 
			// nudGSpeed
			// 
			this.nudGSpeed.Location = new System.Drawing.Point(282, 108);
			this.nudGSpeed.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudGSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudGSpeed.Name = "nudGSpeed";
			this.nudGSpeed.Size = new System.Drawing.Size(78, 20);
			this.nudGSpeed.TabIndex = 10;
			this.nudGSpeed.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
			// 
			// lSpeedLabel
			// 
			this.lSpeedLabel.AutoSize = true;
			this.lSpeedLabel.Location = new System.Drawing.Point(282, 95);
			this.lSpeedLabel.Name = "lSpeedLabel";
			this.lSpeedLabel.Size = new System.Drawing.Size(88, cPAG_START);
			this.lSpeedLabel.TabIndex = 9;
			this.lSpeedLabel.Text = "Speed (mm/sec):";
			// 
			// nudGestureCount
			// 
			this.nudGestureCount.Location = new System.Drawing.Point(282, 74);
			this.nudGestureCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.nudGestureCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudGestureCount.Name = "nudGestureCount";
			this.nudGestureCount.Size = new System.Drawing.Size(78, 20);
			this.nudGestureCount.TabIndex = 8;
			this.nudGestureCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// lGestureCountLabel
			// 
			this.lGestureCountLabel.AutoSize = true;
			this.lGestureCountLabel.Location = new System.Drawing.Point(282, 61);
			this.lGestureCountLabel.Name = "lGestureCountLabel";
			this.lGestureCountLabel.Size = new System.Drawing.Size(78, cPAG_START);
			this.lGestureCountLabel.TabIndex = 7;
			this.lGestureCountLabel.Text = "Gesture Count:";
			// 
			// tbDistances
			// 
			this.tbDistances.Location = new System.Drawing.Point(69, 8);
			this.tbDistances.Name = "tbDistances";
			this.tbDistances.Size = new System.Drawing.Size(218, 20);
			this.tbDistances.TabIndex = 6;
			this.tbDistances.Text = "120";
			this.tbDistances.TextChanged += new System.EventHandler(this.tbDistances_TextChanged);
			// 
			// lDistanceLabel
			// 
			this.lDistanceLabel.AutoSize = true;
			this.lDistanceLabel.Location = new System.Drawing.Point(6, 10);
			this.lDistanceLabel.Name = "lDistanceLabel";
			this.lDistanceLabel.Size = new System.Drawing.Size(63, cPAG_START);
			this.lDistanceLabel.TabIndex = 5;
			this.lDistanceLabel.Text = "Distance(s):";
			// 
			// bTesterStop
			// 
			this.bTesterStop.Enabled = false;
			this.bTesterStop.Location = new System.Drawing.Point(293, 34);
			this.bTesterStop.Name = "bTesterStop";
			this.bTesterStop.Size = new System.Drawing.Size(75, 23);
			this.bTesterStop.TabIndex = 4;
			this.bTesterStop.Text = "Stop Test";
			this.bTesterStop.UseVisualStyleBackColor = true;
			this.bTesterStop.Click += new System.EventHandler(this.bTesterStop_Click);
			// 
			// bTesterStart
			// 
			this.bTesterStart.Location = new System.Drawing.Point(293, 8);
			this.bTesterStart.Name = "bTesterStart";
			this.bTesterStart.Size = new System.Drawing.Size(75, 23);
			this.bTesterStart.TabIndex = 3;
			this.bTesterStart.Text = "Start Test";
			this.bTesterStart.UseVisualStyleBackColor = true;
			this.bTesterStart.Click += new System.EventHandler(this.bTesterStart_Click);
			// 
			// gbArmMotion
			// 
			this.gbArmMotion.Controls.Add(this.rbCWCCW);
			this.gbArmMotion.Controls.Add(this.rbCCW);
			this.gbArmMotion.Controls.Add(this.rbCW);
			this.gbArmMotion.Location = new System.Drawing.Point(7, 31);
			this.gbArmMotion.Name = "gbArmMotion";
			this.gbArmMotion.Size = new System.Drawing.Size(234, 37);
			this.gbArmMotion.TabIndex = 2;
			this.gbArmMotion.TabStop = false;
			this.gbArmMotion.Text = "Arm Motion";
			// 
			// rbCWCCW
			// 
			this.rbCWCCW.AutoSize = true;
			this.rbCWCCW.Checked = true;
			this.rbCWCCW.Location = new System.Drawing.Point(138, cPAG_DATA);
			this.rbCWCCW.Name = "rbCWCCW";
			this.rbCWCCW.Size = new System.Drawing.Size(80, 17);
			this.rbCWCCW.TabIndex = 2;
			this.rbCWCCW.TabStop = true;
			this.rbCWCCW.Text = "CW + CCW";
			this.rbCWCCW.UseVisualStyleBackColor = true;
			// 
			// rbCCW
			// 
			this.rbCCW.AutoSize = true;
			this.rbCCW.Location = new System.Drawing.Point(72, cPAG_DATA);
			this.rbCCW.Name = "rbCCW";
			this.rbCCW.Size = new System.Drawing.Size(50, 17);
			this.rbCCW.TabIndex = 1;
			this.rbCCW.Text = "CCW";
			this.rbCCW.UseVisualStyleBackColor = true;
			// 
			// rbCW
			// 
			this.rbCW.AutoSize = true;
			this.rbCW.Location = new System.Drawing.Point(cPAG_START, cPAG_DATA);
			this.rbCW.Name = "rbCW";
			this.rbCW.Size = new System.Drawing.Size(43, 17);
			this.rbCW.TabIndex = 0;
			this.rbCW.Text = "CW";
			this.rbCW.UseVisualStyleBackColor = true;
			// 
			// gbDUTOrientation
			// 
			this.gbDUTOrientation.Controls.Add(this.nudDUTAngle);
			this.gbDUTOrientation.Controls.Add(this.rbDUTR);
			this.gbDUTOrientation.Controls.Add(this.rbDUTRC);
			this.gbDUTOrientation.Controls.Add(this.rbDUTC);
			this.gbDUTOrientation.Controls.Add(this.rbDUTLC);
			this.gbDUTOrientation.Controls.Add(this.rbDUTL);
			this.gbDUTOrientation.Location = new System.Drawing.Point(7, 70);
			this.gbDUTOrientation.Name = "gbDUTOrientation";
			this.gbDUTOrientation.Size = new System.Drawing.Size(264, 39);
			this.gbDUTOrientation.TabIndex = 1;
			this.gbDUTOrientation.TabStop = false;
			this.gbDUTOrientation.Text = "DUT Orientation";
			// 
			// nudDUTAngle
			// 
			this.nudDUTAngle.Location = new System.Drawing.Point(210, cPAG_START);
			this.nudDUTAngle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.nudDUTAngle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
			this.nudDUTAngle.Name = "nudDUTAngle";
			this.nudDUTAngle.Size = new System.Drawing.Size(48, 20);
			this.nudDUTAngle.TabIndex = 5;
			this.nudDUTAngle.ValueChanged += new System.EventHandler(this.nudDUTAngle_ValueChanged);
			// 
			// rbDUTR
			// 
			this.rbDUTR.AutoSize = true;
			this.rbDUTR.Location = new System.Drawing.Point(166, cPAG_DATA);
			this.rbDUTR.Name = "rbDUTR";
			this.rbDUTR.Size = new System.Drawing.Size(33, 17);
			this.rbDUTR.TabIndex = 4;
			this.rbDUTR.Text = "R";
			this.rbDUTR.UseVisualStyleBackColor = true;
			this.rbDUTR.CheckedChanged += new System.EventHandler(this.rbDUTR_CheckedChanged);
			// 
			// rbDUTRC
			// 
			this.rbDUTRC.AutoSize = true;
			this.rbDUTRC.Location = new System.Drawing.Point(121, cPAG_DATA);
			this.rbDUTRC.Name = "rbDUTRC";
			this.rbDUTRC.Size = new System.Drawing.Size(40, 17);
			this.rbDUTRC.TabIndex = 3;
			this.rbDUTRC.Text = "RC";
			this.rbDUTRC.UseVisualStyleBackColor = true;
			this.rbDUTRC.CheckedChanged += new System.EventHandler(this.rbDUTRC_CheckedChanged);
			// 
			// rbDUTC
			// 
			this.rbDUTC.AutoSize = true;
			this.rbDUTC.Checked = true;
			this.rbDUTC.Location = new System.Drawing.Point(84, cPAG_DATA);
			this.rbDUTC.Name = "rbDUTC";
			this.rbDUTC.Size = new System.Drawing.Size(32, 17);
			this.rbDUTC.TabIndex = 2;
			this.rbDUTC.TabStop = true;
			this.rbDUTC.Text = "C";
			this.rbDUTC.UseVisualStyleBackColor = true;
			this.rbDUTC.CheckedChanged += new System.EventHandler(this.rbDUTC_CheckedChanged);
			// 
			// rbDUTLC
			// 
			this.rbDUTLC.AutoSize = true;
			this.rbDUTLC.Location = new System.Drawing.Point(41, cPAG_DATA);
			this.rbDUTLC.Name = "rbDUTLC";
			this.rbDUTLC.Size = new System.Drawing.Size(38, 17);
			this.rbDUTLC.TabIndex = 1;
			this.rbDUTLC.Text = "LC";
			this.rbDUTLC.UseVisualStyleBackColor = true;
			this.rbDUTLC.CheckedChanged += new System.EventHandler(this.rbDUTLC_CheckedChanged);
			// 
			// rbDUTL
			// 
			this.rbDUTL.AutoSize = true;
			this.rbDUTL.Location = new System.Drawing.Point(5, cPAG_DATA);
			this.rbDUTL.Name = "rbDUTL";
			this.rbDUTL.Size = new System.Drawing.Size(31, 17);
			this.rbDUTL.TabIndex = 0;
			this.rbDUTL.Text = "L";
			this.rbDUTL.UseVisualStyleBackColor = true;
			this.rbDUTL.CheckedChanged += new System.EventHandler(this.rbDUTL_CheckedChanged);
			// 
			// lTesterStatus
			// 
			this.lTesterStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lTesterStatus.Location = new System.Drawing.Point(7, 137);
			this.lTesterStatus.Name = "lTesterStatus";
			this.lTesterStatus.Size = new System.Drawing.Size(361, 17);
			this.lTesterStatus.TabIndex = 0;
			// 
			// bGTDisconnect
			// 
			this.bGTDisconnect.Enabled = false;
			this.bGTDisconnect.Location = new System.Drawing.Point(143, 5);
			this.bGTDisconnect.Name = "bGTDisconnect";
			this.bGTDisconnect.Size = new System.Drawing.Size(75, 23);
			this.bGTDisconnect.TabIndex = 7;
			this.bGTDisconnect.Text = "Disconnect";
			this.bGTDisconnect.UseVisualStyleBackColor = true;
			this.bGTDisconnect.Click += new System.EventHandler(this.bGTDisconnect_Click);
			// 
			// bGTConnect
			// 
			this.bGTConnect.Enabled = false;
			this.bGTConnect.Location = new System.Drawing.Point(80, 5);
			this.bGTConnect.Name = "bGTConnect";
			this.bGTConnect.Size = new System.Drawing.Size(55, 23);
			this.bGTConnect.TabIndex = 6;
			this.bGTConnect.Text = "Connect";
			this.bGTConnect.UseVisualStyleBackColor = true;
			this.bGTConnect.Click += new System.EventHandler(this.bGTConnect_Click);
			// 
			// cbGTComPort
			// 
			this.cbGTComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGTComPort.FormattingEnabled = true;
			this.cbGTComPort.Location = new System.Drawing.Point(6, 6);
			this.cbGTComPort.Name = "cbGTComPort";
			this.cbGTComPort.Size = new System.Drawing.Size(66, 21);
			this.cbGTComPort.TabIndex = 5;
			this.cbGTComPort.SelectedIndexChanged += new System.EventHandler(this.cbGTComPort_SelectedIndexChanged);
			// 
			// tabInputTestProx
			// 
			this.tabInputTestProx.Controls.Add(this.pProxTest2);
			this.tabInputTestProx.Controls.Add(this.pProxTest);
			this.tabInputTestProx.Controls.Add(this.bPTDisconnect);
			this.tabInputTestProx.Controls.Add(this.bPTConnect);
			this.tabInputTestProx.Controls.Add(this.cbPTComPort);
			this.tabInputTestProx.Location = new System.Drawing.Point(4, 22);
			this.tabInputTestProx.Name = "tabInputTestProx";
			this.tabInputTestProx.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputTestProx.Size = new System.Drawing.Size(374, 187);
			this.tabInputTestProx.TabIndex = 9;
			this.tabInputTestProx.Text = "ProxTest";
			this.tabInputTestProx.UseVisualStyleBackColor = true;
			// 
			// pProxTest2
			// 
			this.pProxTest2.Controls.Add(this.bPTHome);
			this.pProxTest2.Enabled = false;
			this.pProxTest2.Location = new System.Drawing.Point(225, 0);
			this.pProxTest2.Name = "pProxTest2";
			this.pProxTest2.Size = new System.Drawing.Size(149, 31);
			this.pProxTest2.TabIndex = cPAG_END;
			// 
			// bPTHome
			// 
			this.bPTHome.Location = new System.Drawing.Point(88, 5);
			this.bPTHome.Name = "bPTHome";
			this.bPTHome.Size = new System.Drawing.Size(55, 23);
			this.bPTHome.TabIndex = cPAG_START;
			this.bPTHome.Text = "Home";
			this.bPTHome.UseVisualStyleBackColor = true;
			this.bPTHome.Click += new System.EventHandler(this.bPTHome_Click);
			// 
			// pProxTest
			// 
			this.pProxTest.Controls.Add(this.label9);
			this.pProxTest.Controls.Add(this.bPTRunTest);
			this.pProxTest.Controls.Add(this.lPTProx);
			this.pProxTest.Controls.Add(this.lPTProxLabel);
			this.pProxTest.Controls.Add(this.lPTStatus);
			this.pProxTest.Enabled = false;
			this.pProxTest.Location = new System.Drawing.Point(0, 30);
			this.pProxTest.Name = "pProxTest";
			this.pProxTest.Size = new System.Drawing.Size(374, 157);
			this.pProxTest.TabIndex = cPAG_DATA;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 138);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(334, cPAG_START);
			this.label9.TabIndex = 7;
			this.label9.Text = "Place DUT Serial No. in first field below.  Increment is then automatic.";
			// 
			// bPTRunTest
			// 
			this.bPTRunTest.Location = new System.Drawing.Point(6, 33);
			this.bPTRunTest.Name = "bPTRunTest";
			this.bPTRunTest.Size = new System.Drawing.Size(68, 23);
			this.bPTRunTest.TabIndex = 5;
			this.bPTRunTest.Text = "Run Test";
			this.bPTRunTest.UseVisualStyleBackColor = true;
			this.bPTRunTest.Click += new System.EventHandler(this.bPTRunTest_Click);
			// 
			// lPTProx
			// 
			this.lPTProx.AutoSize = true;
			this.lPTProx.Location = new System.Drawing.Point(38, 8);
			this.lPTProx.Name = "lPTProx";
			this.lPTProx.Size = new System.Drawing.Size(25, cPAG_START);
			this.lPTProx.TabIndex = 4;
			this.lPTProx.Text = "000";
			// 
			// lPTProxLabel
			// 
			this.lPTProxLabel.AutoSize = true;
			this.lPTProxLabel.Location = new System.Drawing.Point(7, 8);
			this.lPTProxLabel.Name = "lPTProxLabel";
			this.lPTProxLabel.Size = new System.Drawing.Size(31, cPAG_START);
			this.lPTProxLabel.TabIndex = 3;
			this.lPTProxLabel.Text = "Prox:";
			// 
			// lPTStatus
			// 
			this.lPTStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lPTStatus.Location = new System.Drawing.Point(6, 65);
			this.lPTStatus.Name = "lPTStatus";
			this.lPTStatus.Size = new System.Drawing.Size(362, 17);
			this.lPTStatus.TabIndex = 1;
			// 
			// bPTDisconnect
			// 
			this.bPTDisconnect.Enabled = false;
			this.bPTDisconnect.Location = new System.Drawing.Point(143, 5);
			this.bPTDisconnect.Name = "bPTDisconnect";
			this.bPTDisconnect.Size = new System.Drawing.Size(75, 23);
			this.bPTDisconnect.TabIndex = cPAG;
			this.bPTDisconnect.Text = "Disconnect";
			this.bPTDisconnect.UseVisualStyleBackColor = true;
			this.bPTDisconnect.Click += new System.EventHandler(this.bPTDisconnect_Click);
			// 
			// bPTConnect
			// 
			this.bPTConnect.Enabled = false;
			this.bPTConnect.Location = new System.Drawing.Point(80, 5);
			this.bPTConnect.Name = "bPTConnect";
			this.bPTConnect.Size = new System.Drawing.Size(55, 23);
			this.bPTConnect.TabIndex = cPA;
			this.bPTConnect.Text = "Connect";
			this.bPTConnect.UseVisualStyleBackColor = true;
			this.bPTConnect.Click += new System.EventHandler(this.bPTConnect_Click);
			// 
			// cbPTComPort
			// 
			this.cbPTComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPTComPort.FormattingEnabled = true;
			this.cbPTComPort.Location = new System.Drawing.Point(6, 6);
			this.cbPTComPort.Name = "cbPTComPort";
			this.cbPTComPort.Size = new System.Drawing.Size(66, 21);
			this.cbPTComPort.TabIndex = 10;
			this.cbPTComPort.SelectedIndexChanged += new System.EventHandler(this.cbPTComPort_SelectedIndexChanged);
			// 
			// tabIrbeamPattern
			// 
			this.tabIrbeamPattern.Controls.Add(this.panel_irbeam0);
			this.tabIrbeamPattern.Location = new System.Drawing.Point(4, 22);
			this.tabIrbeamPattern.Name = "tabIrbeamPattern";
			this.tabIrbeamPattern.Size = new System.Drawing.Size(387, 218);
			this.tabIrbeamPattern.TabIndex = 16;
			this.tabIrbeamPattern.Text = "Pattern";
			this.tabIrbeamPattern.UseVisualStyleBackColor = true;
			// 
			// panel_irbeam0
			// 
			this.panel_irbeam0.Controls.Add(this.rtbIrbeamPattern);
			this.panel_irbeam0.Controls.Add(this.l_irbeam1_beamingShow);
			this.panel_irbeam0.Controls.Add(this.b_barcodeTab_runCode);
			this.panel_irbeam0.Controls.Add(this.l_IrbeambarcodeTab_pattern);
			this.panel_irbeam0.Controls.Add(this.b_irbeamPatternTab_help);
			this.panel_irbeam0.Controls.Add(this.groupBox_irbeam0_tx);
			this.panel_irbeam0.Location = new System.Drawing.Point(0, 0);
			this.panel_irbeam0.Name = "panel_irbeam0";
			this.panel_irbeam0.Size = new System.Drawing.Size(387, 215);
			this.panel_irbeam0.TabIndex = 0;
			// 
			// rtbIrbeamPattern
			// 
			this.rtbIrbeamPattern.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbIrbeamPattern.Location = new System.Drawing.Point(4, 97);
			this.rtbIrbeamPattern.Name = "rtbIrbeamPattern";
			this.rtbIrbeamPattern.Size = new System.Drawing.Size(379, 82);
			this.rtbIrbeamPattern.TabIndex = 448;
			this.rtbIrbeamPattern.Text = resources.GetString("rtbIrbeamPattern.Text");
			this.rtbIrbeamPattern.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
			// 
			// l_irbeam1_beamingShow
			// 
			this.l_irbeam1_beamingShow.AutoSize = true;
			this.l_irbeam1_beamingShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_irbeam1_beamingShow.ForeColor = System.Drawing.Color.Red;
			this.l_irbeam1_beamingShow.Location = new System.Drawing.Point(4, 190);
			this.l_irbeam1_beamingShow.Name = "l_irbeam1_beamingShow";
			this.l_irbeam1_beamingShow.Size = new System.Drawing.Size(100, 17);
			this.l_irbeam1_beamingShow.TabIndex = 447;
			this.l_irbeam1_beamingShow.Text = "Not Beaming";
			// 
			// b_barcodeTab_runCode
			// 
			this.b_barcodeTab_runCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.b_barcodeTab_runCode.Location = new System.Drawing.Point(292, 188);
			this.b_barcodeTab_runCode.Name = "b_barcodeTab_runCode";
			this.b_barcodeTab_runCode.Size = new System.Drawing.Size(59, 23);
			this.b_barcodeTab_runCode.TabIndex = 442;
			this.b_barcodeTab_runCode.Text = "RUN";
			this.b_barcodeTab_runCode.UseVisualStyleBackColor = true;
			this.b_barcodeTab_runCode.Click += new System.EventHandler(this.b_PatternTab_runCode_Click);
			// 
			// l_IrbeambarcodeTab_pattern
			// 
			this.l_IrbeambarcodeTab_pattern.AutoSize = true;
			this.l_IrbeambarcodeTab_pattern.Location = new System.Drawing.Point(17, 83);
			this.l_IrbeambarcodeTab_pattern.Name = "l_IrbeambarcodeTab_pattern";
			this.l_IrbeambarcodeTab_pattern.Size = new System.Drawing.Size(61, cPAG_START);
			this.l_IrbeambarcodeTab_pattern.TabIndex = 441;
			this.l_IrbeambarcodeTab_pattern.Text = "PATTERN:";
			// 
			// b_irbeamPatternTab_help
			// 
			this.b_irbeamPatternTab_help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b_irbeamPatternTab_help.BackgroundImage")));
			this.b_irbeamPatternTab_help.Location = new System.Drawing.Point(357, 186);
			this.b_irbeamPatternTab_help.Name = "b_irbeamPatternTab_help";
			this.b_irbeamPatternTab_help.Size = new System.Drawing.Size(26, 26);
			this.b_irbeamPatternTab_help.TabIndex = 440;
			this.b_irbeamPatternTab_help.UseVisualStyleBackColor = true;
			this.b_irbeamPatternTab_help.Click += new System.EventHandler(this.b_irbeamPatternTab_help_Click);
			// 
			// groupBox_irbeam0_tx
			// 
			this.groupBox_irbeam0_tx.Controls.Add(this.checkBox_irbeamTxRamdomCode);
			this.groupBox_irbeam0_tx.Controls.Add(this.l_irbeam0digits);
			this.groupBox_irbeam0_tx.Controls.Add(this.l_IrbeambarcodeTab_code39Size);
			this.groupBox_irbeam0_tx.Controls.Add(this.nud_barcodeTab_code39Size);
			this.groupBox_irbeam0_tx.Controls.Add(this.txtBx_irbeamPatternDigits);
			this.groupBox_irbeam0_tx.Controls.Add(this.radioButton_irbeamTxUPCE);
			this.groupBox_irbeam0_tx.Controls.Add(this.radioButton_irbeamTxCode39);
			this.groupBox_irbeam0_tx.Controls.Add(this.radioButton_irbeamTxUPCA);
			this.groupBox_irbeam0_tx.Location = new System.Drawing.Point(4, cPAG_START);
			this.groupBox_irbeam0_tx.Name = "groupBox_irbeam0_tx";
			this.groupBox_irbeam0_tx.Size = new System.Drawing.Size(379, 62);
			this.groupBox_irbeam0_tx.TabIndex = 436;
			this.groupBox_irbeam0_tx.TabStop = false;
			this.groupBox_irbeam0_tx.Text = "BARCODE TO RAM PATTERN CONVERTER";
			// 
			// checkBox_irbeamTxRamdomCode
			// 
			this.checkBox_irbeamTxRamdomCode.AutoSize = true;
			this.checkBox_irbeamTxRamdomCode.Checked = true;
			this.checkBox_irbeamTxRamdomCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_irbeamTxRamdomCode.Location = new System.Drawing.Point(201, 18);
			this.checkBox_irbeamTxRamdomCode.Name = "checkBox_irbeamTxRamdomCode";
			this.checkBox_irbeamTxRamdomCode.Size = new System.Drawing.Size(124, 17);
			this.checkBox_irbeamTxRamdomCode.TabIndex = 438;
			this.checkBox_irbeamTxRamdomCode.Text = "GENERATE DIGITS";
			this.checkBox_irbeamTxRamdomCode.UseVisualStyleBackColor = true;
			this.checkBox_irbeamTxRamdomCode.CheckedChanged += new System.EventHandler(this.checkBox_irbeamTxRamdomCode_CheckedChanged);
			this.checkBox_irbeamTxRamdomCode.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
			// 
			// l_irbeam0digits
			// 
			this.l_irbeam0digits.AutoSize = true;
			this.l_irbeam0digits.Location = new System.Drawing.Point(6, 42);
			this.l_irbeam0digits.Name = "l_irbeam0digits";
			this.l_irbeam0digits.Size = new System.Drawing.Size(46, cPAG_START);
			this.l_irbeam0digits.TabIndex = 437;
			this.l_irbeam0digits.Text = "DIGITS:";
			this.l_irbeam0digits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// l_IrbeambarcodeTab_code39Size
			// 
			this.l_IrbeambarcodeTab_code39Size.AutoSize = true;
			this.l_IrbeambarcodeTab_code39Size.Location = new System.Drawing.Point(259, 40);
			this.l_IrbeambarcodeTab_code39Size.Name = "l_IrbeambarcodeTab_code39Size";
			this.l_IrbeambarcodeTab_code39Size.Size = new System.Drawing.Size(66, cPAG_START);
			this.l_IrbeambarcodeTab_code39Size.TabIndex = 445;
			this.l_IrbeambarcodeTab_code39Size.Text = "No. DIGITS:";
			// 
			// nud_barcodeTab_code39Size
			// 
			this.nud_barcodeTab_code39Size.Enabled = false;
			this.nud_barcodeTab_code39Size.Location = new System.Drawing.Point(327, 38);
			this.nud_barcodeTab_code39Size.Maximum = new decimal(new int[] {
            55,
            0,
            0,
            0});
		}
	}
}
