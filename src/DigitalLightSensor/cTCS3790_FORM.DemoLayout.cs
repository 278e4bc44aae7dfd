using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing 
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 22D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(100D, 22D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(45D, 55D);
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(25D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(25D, 22D);
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(45D, 22D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(45D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(70D, 22D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(70D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(80D, 22D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(80D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint12 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(75D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint13 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(75D, 22D);
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint14 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(83D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint15 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(83D, 22D);
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint16 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(95D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint17 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(95D, 22D);

            this.cbNanoStructure.Items.AddRange(new object[] {
            " 0-Stair Step, 2 Micron, 20 Degree",
            " 1-Left Stair Step, 1 Micron, 0, 10, 20, 30 Degree",
            " 2-P-Diffusion in Nwell",
            " 3-Left Stair Step, 2 Micron, 0, 10, 30, 35 Degree",
            " 4-Left Stair Step, 4 Micron, 0, 10, 20, 30 Degree",
            " 5-Poly1,Poly2/Ndiff Grid - 4 Variations",
            " 6-UV Kill1, UV Kill1, Vis. Kill, Nwell",
            " 7-Ndiff/psub, Ndiff in Nwell in psub, Flat1, Zbar3",
            " 8-DD_w1p7_d1p5 Variations",
            " 9-DD_2w_d4/8 Variations",
            "10-DD_2w_d4 Variations",
            "11-DD_W3_W3 100, 75 Variations",
            "12-DD_W3_W3 50, 25 Variations",
            "13-DD_w1p7 Variations",
            "14-dd_2w_sn4/8 Variations",
            "15-dd_w3_sn3/4 Variations",
            "16-Nano Structure",
            "17-Nano Structure",
            "18-Nano Structure",
            "19-Nano Structure",
            "20-Nano Structure",
            "21-Nano Structure",
            "22-Nano Structure",
            "23-Nano Structure",
            "24-Nano Structure",
            "25-Nano Structure",
            "26-Nano Structure",
            "27-Nano Structure",
            "28-Nano Structure",
            "29-Nano Structure",
            "30-Nano Structure",
            "31-Nano Structure",
            " 0-Stair Step, 2 Micron, 20 Degree",
            " 1-Left Stair Step, 1 Micron, 0, 10, 20, 30 Degree",
            " 2-P-Diffusion in Nwell",
            " 3-Left Stair Step, 2 Micron, 0, 10, 30, 35 Degree",
            " 4-Left Stair Step, 4 Micron, 0, 10, 20, 30 Degree",
            " 5-Poly1,Poly2/Ndiff Grid - 4 Variations",
            " 6-UV Kill1, UV Kill1, Vis. Kill, Nwell",
            " 7-Ndiff/psub, Ndiff in Nwell in psub, Flat1, Zbar3",
            " 8-DD_w1p7_d1p5 Variations",
            " 9-DD_2w_d4/8 Variations",
            "10-DD_2w_d4 Variations",
            "11-DD_W3_W3 100, 75 Variations",
            "12-DD_W3_W3 50, 25 Variations",
            "13-DD_w1p7 Variations",
            "14-dd_2w_sn4/8 Variations",
            "15-dd_w3_sn3/4 Variations",
            "16-Nano Structure",
            "17-Nano Structure",
            "18-Nano Structure",
            "19-Nano Structure",
            "20-Nano Structure",
            "21-Nano Structure",
            "22-Nano Structure",
            "23-Nano Structure",
            "24-Nano Structure",
            "25-Nano Structure",
            "26-Nano Structure",
            "27-Nano Structure",
            "28-Nano Structure",
            "29-Nano Structure",
            "30-Nano Structure",
            "31-Nano Structure"});
            this.cbNanoStructure.Location = new System.Drawing.Point(119, 88);
            this.cbNanoStructure.Name = "cbNanoStructure";
            this.cbNanoStructure.Size = new System.Drawing.Size(255, 21);
            this.cbNanoStructure.TabIndex = 341;
            this.cbNanoStructure.SelectedIndexChanged += new System.EventHandler(this.cbNanoStructure_SelectedIndexChanged);
            // 
            // cbNanoFunction
            // 
            this.cbNanoFunction.DropDownHeight = 130;
            this.cbNanoFunction.FormattingEnabled = true;
            this.cbNanoFunction.IntegralHeight = false;
            this.cbNanoFunction.Items.AddRange(new object[] {
            "Normal",
            "Matrix CH0-1 ",
            "Matrix CH2-3",
            "Analog Mux",
            "5ns Delay",
            "10ns Delay",
            "15ns Delay",
            "LDR Inactive",
            "Normal",
            "Matrix CH0-1 ",
            "Matrix CH2-3",
            "Analog Mux",
            "5ns Delay",
            "10ns Delay",
            "15ns Delay",
            "LDR Inactive"});
            this.cbNanoFunction.Location = new System.Drawing.Point(9, 88);
            this.cbNanoFunction.Name = "cbNanoFunction";
            this.cbNanoFunction.Size = new System.Drawing.Size(104, 21);
            this.cbNanoFunction.TabIndex = 340;
            this.cbNanoFunction.Text = "Normal";
            this.cbNanoFunction.SelectedIndexChanged += new System.EventHandler(this.cbNanoFunction_SelectedIndexChanged);
            // 
            // cbTestA_B0
            // 
            this.cbTestA_B0.AutoSize = true;
            this.cbTestA_B0.Location = new System.Drawing.Point(331, 36);
            this.cbTestA_B0.Name = "cbTestA_B0";
            this.cbTestA_B0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B0.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B0.TabIndex = 339;
            this.cbTestA_B0.Text = "B0";
            this.cbTestA_B0.UseVisualStyleBackColor = true;
            this.cbTestA_B0.CheckedChanged += new System.EventHandler(this.cbTestA_B0_CheckedChanged);
            // 
            // cbTestA_B1
            // 
            this.cbTestA_B1.AutoSize = true;
            this.cbTestA_B1.Location = new System.Drawing.Point(288, 36);
            this.cbTestA_B1.Name = "cbTestA_B1";
            this.cbTestA_B1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B1.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B1.TabIndex = 338;
            this.cbTestA_B1.Text = "B1";
            this.cbTestA_B1.UseVisualStyleBackColor = true;
            this.cbTestA_B1.CheckedChanged += new System.EventHandler(this.cbTestA_B1_CheckedChanged);
            // 
            // cbTestA_B2
            // 
            this.cbTestA_B2.AutoSize = true;
            this.cbTestA_B2.Location = new System.Drawing.Point(243, 36);
            this.cbTestA_B2.Name = "cbTestA_B2";
            this.cbTestA_B2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B2.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B2.TabIndex = 337;
            this.cbTestA_B2.Text = "B2";
            this.cbTestA_B2.UseVisualStyleBackColor = true;
            this.cbTestA_B2.CheckedChanged += new System.EventHandler(this.cbTestA_B2_CheckedChanged);
            // 
            // cbTestA_B3
            // 
            this.cbTestA_B3.AutoSize = true;
            this.cbTestA_B3.Location = new System.Drawing.Point(198, 36);
            this.cbTestA_B3.Name = "cbTestA_B3";
            this.cbTestA_B3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B3.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B3.TabIndex = 336;
            this.cbTestA_B3.Text = "B3";
            this.cbTestA_B3.UseVisualStyleBackColor = true;
            this.cbTestA_B3.CheckedChanged += new System.EventHandler(this.cbTestA_B3_CheckedChanged);
            // 
            // cbTestA_B4
            // 
            this.cbTestA_B4.AutoSize = true;
            this.cbTestA_B4.Location = new System.Drawing.Point(153, 36);
            this.cbTestA_B4.Name = "cbTestA_B4";
            this.cbTestA_B4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B4.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B4.TabIndex = 335;
            this.cbTestA_B4.Text = "B4";
            this.cbTestA_B4.UseVisualStyleBackColor = true;
            this.cbTestA_B4.CheckedChanged += new System.EventHandler(this.cbTestA_B4_CheckedChanged);
            // 
            // cbTestA_B5
            // 
            this.cbTestA_B5.AutoSize = true;
            this.cbTestA_B5.Location = new System.Drawing.Point(110, 36);
            this.cbTestA_B5.Name = "cbTestA_B5";
            this.cbTestA_B5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B5.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B5.TabIndex = 334;
            this.cbTestA_B5.Text = "B5";
            this.cbTestA_B5.UseVisualStyleBackColor = true;
            this.cbTestA_B5.CheckedChanged += new System.EventHandler(this.cbTestA_B5_CheckedChanged);
            // 
            // cbTestA_B6
            // 
            this.cbTestA_B6.AutoSize = true;
            this.cbTestA_B6.Location = new System.Drawing.Point(65, 36);
            this.cbTestA_B6.Name = "cbTestA_B6";
            this.cbTestA_B6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B6.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B6.TabIndex = 333;
            this.cbTestA_B6.Text = "B6";
            this.cbTestA_B6.UseVisualStyleBackColor = true;
            this.cbTestA_B6.CheckedChanged += new System.EventHandler(this.cbTestA_B6_CheckedChanged);
            // 
            // cbTestA_B7
            // 
            this.cbTestA_B7.AutoSize = true;
            this.cbTestA_B7.Location = new System.Drawing.Point(20, 36);
            this.cbTestA_B7.Name = "cbTestA_B7";
            this.cbTestA_B7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbTestA_B7.Size = new System.Drawing.Size(39, 17);
            this.cbTestA_B7.TabIndex = 332;
            this.cbTestA_B7.Text = "B7";
            this.cbTestA_B7.UseVisualStyleBackColor = true;
            this.cbTestA_B7.CheckedChanged += new System.EventHandler(this.cbTestA_B7_CheckedChanged);
            // 
            // tabInputScript
            // 
            this.tabInputScript.Controls.Add(this.bClearScript);
            this.tabInputScript.Controls.Add(this.rtbScript);
            this.tabInputScript.Controls.Add(this.bRunScript);
            this.tabInputScript.Controls.Add(this.cbRemoveComments);
            this.tabInputScript.Controls.Add(this.bOpenScriptFile);
            this.tabInputScript.Location = new System.Drawing.Point(4, 22);
            this.tabInputScript.Name = "tabInputScript";
            this.tabInputScript.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputScript.Size = new System.Drawing.Size(387, 218);
            this.tabInputScript.TabIndex = 11;
            this.tabInputScript.Text = "Script";
            this.tabInputScript.UseVisualStyleBackColor = true;
            // 
            // bClearScript
            // 
            this.bClearScript.Location = new System.Drawing.Point(147, 189);
            this.bClearScript.Name = "bClearScript";
            this.bClearScript.Size = new System.Drawing.Size(48, 23);
            this.bClearScript.TabIndex = 246;
            this.bClearScript.Text = "Clear";
            this.bClearScript.UseVisualStyleBackColor = true;
            this.bClearScript.Click += new System.EventHandler(this.bClearScript_Click);
            // 
            // rtbScript
            // 
            this.rtbScript.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbScript.Location = new System.Drawing.Point(4, 6);
            this.rtbScript.Name = "rtbScript";
            this.rtbScript.Size = new System.Drawing.Size(378, 179);
            this.rtbScript.TabIndex = 244;
            this.rtbScript.Text = "";
            // 
            // bRunScript
            // 
            this.bRunScript.Location = new System.Drawing.Point(75, 189);
            this.bRunScript.Name = "bRunScript";
            this.bRunScript.Size = new System.Drawing.Size(66, 23);
            this.bRunScript.TabIndex = 243;
            this.bRunScript.Text = "Run Script";
            this.bRunScript.UseVisualStyleBackColor = true;
            this.bRunScript.Click += new System.EventHandler(this.bRunScript_Click);
            // 
            // cbRemoveComments
            // 
            this.cbRemoveComments.AutoSize = true;
            this.cbRemoveComments.Checked = true;
            this.cbRemoveComments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRemoveComments.Location = new System.Drawing.Point(279, 194);
            this.cbRemoveComments.Name = "cbRemoveComments";
            this.cbRemoveComments.Size = new System.Drawing.Size(92, 17);
            this.cbRemoveComments.TabIndex = 242;
            this.cbRemoveComments.Text = "No Comments";
            this.cbRemoveComments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRemoveComments.UseVisualStyleBackColor = true;
            // 
            // bOpenScriptFile
            // 
            this.bOpenScriptFile.Location = new System.Drawing.Point(6, 189);
            this.bOpenScriptFile.Name = "bOpenScriptFile";
            this.bOpenScriptFile.Size = new System.Drawing.Size(63, 23);
            this.bOpenScriptFile.TabIndex = 241;
            this.bOpenScriptFile.Text = "Open File";
            this.bOpenScriptFile.UseVisualStyleBackColor = true;
            this.bOpenScriptFile.Click += new System.EventHandler(this.bOpenScriptFile_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lSplashDescription);
            this.tabPage1.Controls.Add(this.lSplashDevName);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(387, 218);
            this.tabPage1.TabIndex = 13;
            this.tabPage1.Text = "Splash";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lSplashDescription
            // 
            this.lSplashDescription.AutoSize = true;
            this.lSplashDescription.Font = new Font("Arial", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lSplashDescription.ForeColor = SystemColors.ControlText;
            this.lSplashDescription.Location = new Point(7, 150);
            this.lSplashDescription.Name = "lSplashDescription";
            this.lSplashDescription.Size = new Size(210, 52);
            this.lSplashDescription.TabIndex = 2;
            this.lSplashDescription.Text = "Color Sensor and\r\nProximity Detection";
            // 
            // lSplashDevName
            // 
            this.lSplashDevName.AutoSize = true;
            this.lSplashDevName.Font = new Font("Arial", 32F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lSplashDevName.ForeColor = SystemColors.ControlText;
            this.lSplashDevName.Location = new Point(3, 98);
            this.lSplashDevName.Name = "lSplashDevName";
            this.lSplashDevName.Size = new Size(205, 51);
            this.lSplashDevName.TabIndex = 1;
            this.lSplashDevName.Text = "TCS3772";
            // 
            // tabMobeamTest
            // 
            this.tabMobeamTest.Location = new System.Drawing.Point(4, 22);
            this.tabMobeamTest.Name = "tabMobeamTest";
            this.tabMobeamTest.Size = new System.Drawing.Size(387, 218);
            this.tabMobeamTest.TabIndex = 15;
            this.tabMobeamTest.Text = "mobeam ® ";
            this.tabMobeamTest.UseVisualStyleBackColor = true;
            // 
            // bSample1000
            // 
            this.bSample1000.BackColor = SystemColors.Control;
            this.bSample1000.Cursor = Cursors.Default;
            this.bSample1000.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bSample1000.ForeColor = SystemColors.ControlText;
            this.bSample1000.Location = new Point(138, 106);
            this.bSample1000.Name = "bSample1000";
            this.bSample1000.RightToLeft = RightToLeft.No;
            this.bSample1000.Size = new Size(59, 36);
            this.bSample1000.TabIndex = 289;
            this.bSample1000.Text = "Sample 1000";
            this.bSample1000.UseVisualStyleBackColor = false;
            this.bSample1000.Click += new System.EventHandler(this.bSample1000_Click);
            // 
            // bProx2Clear
            // 
            this.bProx2Clear.BackColor = SystemColors.Control;
            this.bProx2Clear.Cursor = Cursors.Default;
            this.bProx2Clear.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bProx2Clear.ForeColor = SystemColors.ControlText;
            this.bProx2Clear.Location = new Point(138, 17);
            this.bProx2Clear.Name = "bProx2Clear";
            this.bProx2Clear.RightToLeft = RightToLeft.No;
            this.bProx2Clear.Size = new Size(59, 37);
            this.bProx2Clear.TabIndex = 290;
            this.bProx2Clear.Text = "Prox to Clear";
            this.bProx2Clear.UseVisualStyleBackColor = false;
            this.bProx2Clear.Click += new System.EventHandler(this.bProx2Clear_Click);
            // 
            // bLED_On1
            // 
            this.bLED_On1.BackColor = SystemColors.Control;
            this.bLED_On1.Cursor = Cursors.Default;
            this.bLED_On1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bLED_On1.ForeColor = SystemColors.ControlText;
            this.bLED_On1.Location = new Point(138, 61);
            this.bLED_On1.Name = "bLED_On1";
            this.bLED_On1.RightToLeft = RightToLeft.No;
            this.bLED_On1.Size = new Size(59, 37);
            this.bLED_On1.TabIndex = 289;
            this.bLED_On1.Text = "LED On 1 Sec";
            this.bLED_On1.UseVisualStyleBackColor = false;
            this.bLED_On1.Click += new System.EventHandler(this.bLED_On1_Click);
            // 
            // labInputLabel
            // 
            this.labInputLabel.AutoSize = true;
            this.labInputLabel.Location = new Point(5, 6);
            this.labInputLabel.Name = "labInputLabel";
            this.labInputLabel.Size = new Size(31, 13);
            this.labInputLabel.TabIndex = 264;
            this.labInputLabel.Text = "Input";
            // 
            // labOutputLabel
            // 
            this.labOutputLabel.AutoSize = true;
            this.labOutputLabel.Location = new Point(398, 7);
            this.labOutputLabel.Name = "labOutputLabel";
            this.labOutputLabel.Size = new Size(39, 13);
            this.labOutputLabel.TabIndex = 267;
            this.labOutputLabel.Text = "Output";
            // 
            // nPartName
            // 
            this.nPartName.BackColor = SystemColors.Control;
            this.nPartName.Cursor = Cursors.Default;
            this.nPartName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nPartName.ForeColor = SystemColors.ControlText;
            this.nPartName.Location = new Point(217, 6);
            this.nPartName.Name = "nPartName";
            this.nPartName.RightToLeft = RightToLeft.No;
            this.nPartName.Size = new Size(167, 17);
            this.nPartName.TabIndex = 268;
            this.nPartName.Text = "TxL";
            this.nPartName.TextAlign = ContentAlignment.TopRight;
            // 
            // nLogCount
            // 
            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new Point(565, 296);
            this.nLogCount.Margin = new Padding(4, 0, 4, 0);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new Size(13, 13);
            this.nLogCount.TabIndex = 271;
            this.nLogCount.Text = "0";
            // 
            // bLog
            // 
            this.bLog.BackColor = SystemColors.Control;
            this.bLog.Cursor = Cursors.Default;
            this.bLog.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bLog.ForeColor = SystemColors.ControlText;
            this.bLog.Location = new Point(510, 283);
            this.bLog.Name = "bLog";
            this.bLog.RightToLeft = RightToLeft.No;
            this.bLog.Size = new Size(51, 25);
            this.bLog.TabIndex = 258;
            this.bLog.Text = "Log";
            this.bLog.UseVisualStyleBackColor = false;
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            // 
            // nTimeSpan
            // 
            this.nTimeSpan.AutoSize = true;
            this.nTimeSpan.Location = new Point(620, 297);
            this.nTimeSpan.Margin = new Padding(4, 0, 4, 0);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new Size(13, 13);
            this.nTimeSpan.TabIndex = 277;
            this.nTimeSpan.Text = "0";
            // 
            // cbLogSamples
            // 
            this.cbLogSamples.DropDownHeight = 135;
            this.cbLogSamples.FormattingEnabled = true;
            this.cbLogSamples.IntegralHeight = false;
            this.cbLogSamples.Items.AddRange(new object[] {
            "100",
            "500",
            "2000",
            "8000",
            "32000"});
            this.cbLogSamples.Location = new Point(702, 283);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.Size = new Size(72, 21);
            this.cbLogSamples.TabIndex = 258;
            this.cbLogSamples.Text = "32000";
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);
            this.cbLogSamples.TextUpdate += new System.EventHandler(this.cbLogSamples_TextUpdate);
            // 
            // bClearLog
            // 
            this.bClearLog.BackColor = SystemColors.Control;
            this.bClearLog.Cursor = Cursors.Default;
            this.bClearLog.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bClearLog.ForeColor = SystemColors.ControlText;
            this.bClearLog.Location = new Point(455, 283);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.RightToLeft = RightToLeft.No;
            this.bClearLog.Size = new Size(53, 25);
            this.bClearLog.TabIndex = 279;
            this.bClearLog.Text = "Clear";
            this.bClearLog.UseVisualStyleBackColor = false;
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            // 
            // bLED
            // 
            this.bLED.BackColor = SystemColors.Control;
            this.bLED.Cursor = Cursors.Default;
            this.bLED.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bLED.ForeColor = SystemColors.ControlText;
            this.bLED.Location = new Point(5, 282);
            this.bLED.Name = "bLED";
            this.bLED.RightToLeft = RightToLeft.No;
            this.bLED.Size = new Size(57, 25);
            this.bLED.TabIndex = 280;
            this.bLED.Text = "LED Off";
            this.bLED.UseVisualStyleBackColor = false;
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            // 
            // nComments
            // 
            this.nComments.Location = new Point(209, 284);
            this.nComments.Name = "nComments";
            this.nComments.Size = new Size(183, 20);
            this.nComments.TabIndex = 281;
            this.nComments.Text = ".";
            // 
            // nTargetInterval
            // 
            this.nTargetInterval.BackColor = SystemColors.Control;
            this.nTargetInterval.Cursor = Cursors.Default;
            this.nTargetInterval.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nTargetInterval.ForeColor = SystemColors.ControlText;
            this.nTargetInterval.Location = new Point(627, 6);
            this.nTargetInterval.Name = "nTargetInterval";
            this.nTargetInterval.RightToLeft = RightToLeft.No;
            this.nTargetInterval.Size = new Size(70, 17);
            this.nTargetInterval.TabIndex = 292;
            this.nTargetInterval.Text = "16 us";
            this.nTargetInterval.TextAlign = ContentAlignment.TopRight;
            // 
            // labelTotalInterval
            // 
            this.labelTotalInterval.AutoSize = true;
            this.labelTotalInterval.Location = new Point(540, 6);
            this.labelTotalInterval.Name = "labelTotalInterval";
            this.labelTotalInterval.Size = new Size(81, 13);
            this.labelTotalInterval.TabIndex = 291;
            this.labelTotalInterval.Text = "Total Interval = ";
            // 
            // nActualInterval
            // 
            this.nActualInterval.BackColor = SystemColors.Control;
            this.nActualInterval.Cursor = Cursors.Default;
            this.nActualInterval.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nActualInterval.ForeColor = SystemColors.ControlText;
            this.nActualInterval.Location = new Point(702, 6);
            this.nActualInterval.Name = "nActualInterval";
            this.nActualInterval.RightToLeft = RightToLeft.No;
            this.nActualInterval.Size = new Size(70, 17);
            this.nActualInterval.TabIndex = 290;
            this.nActualInterval.Text = "16 us";
            this.nActualInterval.TextAlign = ContentAlignment.TopRight;
            // 
            // bStartStopLog
            // 
            this.bStartStopLog.BackColor = SystemColors.Control;
            this.bStartStopLog.Cursor = Cursors.Default;
            this.bStartStopLog.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bStartStopLog.ForeColor = SystemColors.ControlText;
            this.bStartStopLog.Location = new Point(400, 283);
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.RightToLeft = RightToLeft.No;
            this.bStartStopLog.Size = new Size(53, 25);
            this.bStartStopLog.TabIndex = 304;
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.UseVisualStyleBackColor = false;
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);
            // 
            // nData
            // 
            this.nData.Location = new Point(147, 284);
            this.nData.Name = "nData";
            this.nData.Size = new Size(58, 20);
            this.nData.TabIndex = 288;
            this.nData.Text = ".";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // l_nTimeSpan
            // 
            this.l_nTimeSpan.AutoSize = true;
            this.l_nTimeSpan.Location = new Point(619, 282);
            this.l_nTimeSpan.Margin = new Padding(4, 0, 4, 0);
            this.l_nTimeSpan.Name = "l_nTimeSpan";
            this.l_nTimeSpan.Size = new Size(71, 13);
            this.l_nTimeSpan.TabIndex = 307;
            this.l_nTimeSpan.Text = "Elapsed Time";
            // 
            // l_nLogCount
            // 
            this.l_nLogCount.AutoSize = true;
            this.l_nLogCount.Location = new Point(565, 282);
            this.l_nLogCount.Margin = new Padding(4, 0, 4, 0);
            this.l_nLogCount.Name = "l_nLogCount";
            this.l_nLogCount.Size = new Size(35, 13);
            this.l_nLogCount.TabIndex = 306;
            this.l_nLogCount.Text = "Count";
            // 
            // nErrorMsg
            // 
            this.nErrorMsg.AutoSize = true;
            this.nErrorMsg.Location = new Point(5, 18);
            this.nErrorMsg.Name = "nErrorMsg";
            this.nErrorMsg.Size = new Size(10, 13);
            this.nErrorMsg.TabIndex = 308;
            this.nErrorMsg.Text = ".";
            // 
            // tRegReadRaw0
            // 
            this.tRegReadRaw0.AutoSize = true;
            this.tRegReadRaw0.Font = new Font("Courier New", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tRegReadRaw0.Location = new Point(455, 315);
            this.tRegReadRaw0.Margin = new Padding(4, 0, 4, 0);
            this.tRegReadRaw0.Name = "tRegReadRaw0";
            this.tRegReadRaw0.Size = new Size(11, 12);
            this.tRegReadRaw0.TabIndex = 310;
            this.tRegReadRaw0.Text = "0";
            // 
            // bRegReadRaw0
            // 
            this.bRegReadRaw0.Location = new Point(400, 314);
            this.bRegReadRaw0.Name = "bRegReadRaw0";
            this.bRegReadRaw0.Size = new Size(49, 37);
            this.bRegReadRaw0.TabIndex = 309;
            this.bRegReadRaw0.Text = "Read 0x00";
            this.bRegReadRaw0.UseVisualStyleBackColor = true;
            this.bRegReadRaw0.Click += new System.EventHandler(this.bRegRead0_Click);
            // 
            // cbPoll_draderex
            // 
            this.cbPoll_draderex.AutoSize = true;
            this.cbPoll_draderex.Location = new Point(791, 33);
            this.cbPoll_draderex.Name = "cbPoll_draderex";
            this.cbPoll_draderex.Size = new Size(65, 17);
            this.cbPoll_draderex.TabIndex = 237;
            this.cbPoll_draderex.Text = "Poll draderex";
            this.cbPoll_draderex.TextAlign = ContentAlignment.MiddleCenter;
            this.cbPoll_draderex.UseVisualStyleBackColor = true;
            this.cbPoll_draderex.CheckedChanged += new System.EventHandler(this.cbPoll_draderex_CheckedChanged);
            // 
            // cbStop_Poll
            // 
            this.cbStop_Poll.AutoSize = true;
            this.cbStop_Poll.Location = new Point(442, 7);
            this.cbStop_Poll.Name = "cbStop_Poll";
            this.cbStop_Poll.Size = new Size(68, 17);
            this.cbStop_Poll.TabIndex = 311;
            this.cbStop_Poll.Text = "Stop Poll";
            this.cbStop_Poll.TextAlign = ContentAlignment.MiddleCenter;
            this.cbStop_Poll.UseVisualStyleBackColor = true;
            // 
            // timer3
            // 
            this.timer3.Interval = 1;
            // 
            // tabOutputDemo
            // 
            this.tabOutputDemo.Controls.Add(this.lMeterLabel);
            this.tabOutputDemo.Controls.Add(this.lDevName);
            this.tabOutputDemo.Controls.Add(this.lLuxDiff);
            this.tabOutputDemo.Controls.Add(this.lCTDiff);
            this.tabOutputDemo.Controls.Add(this.lMeterCT);
            this.tabOutputDemo.Controls.Add(this.lMeterLux);
            this.tabOutputDemo.Controls.Add(this.label5);
            this.tabOutputDemo.Controls.Add(this.panDetect);
            this.tabOutputDemo.Controls.Add(this.pbProxAvg);
            this.tabOutputDemo.Controls.Add(this.lDemoProx);
            this.tabOutputDemo.Controls.Add(this.lDemoCCT);
            this.tabOutputDemo.Controls.Add(this.lDemoLux);
            this.tabOutputDemo.Controls.Add(this.label3);
            this.tabOutputDemo.Controls.Add(this.label2);
            this.tabOutputDemo.Controls.Add(this.label1);
            this.tabOutputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabOutputDemo.Name = "tabOutputDemo";
            this.tabOutputDemo.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputDemo.Size = new System.Drawing.Size(376, 218);
            this.tabOutputDemo.TabIndex = 12;
            this.tabOutputDemo.Text = "Demo";
            this.tabOutputDemo.UseVisualStyleBackColor = true;
            // 
            // lMeterLabel
            // 
            this.lMeterLabel.AutoSize = true;
            this.lMeterLabel.Location = new System.Drawing.Point(206, 8);
            this.lMeterLabel.Name = "lMeterLabel";
            this.lMeterLabel.Size = new System.Drawing.Size(34, 13);
            this.lMeterLabel.TabIndex = 17;
            this.lMeterLabel.Text = "Meter";
            // 
            // lDevName
            // 
            this.lDevName.AutoSize = true;
            this.lDevName.Location = new System.Drawing.Point(113, 9);
            this.lDevName.Name = "lDevName";
            this.lDevName.Size = new System.Drawing.Size(41, 13);
            this.lDevName.TabIndex = 16;
            this.lDevName.Text = "label11";
            // 
            // lLuxDiff
            // 
            this.lLuxDiff.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lLuxDiff.Location = new System.Drawing.Point(274, 26);
            this.lLuxDiff.Name = "lLuxDiff";
            this.lLuxDiff.Size = new System.Drawing.Size(90, 51);
            this.lLuxDiff.TabIndex = 15;
            this.lLuxDiff.Text = "+10%";
            this.lLuxDiff.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lCTDiff
            // 
            this.lCTDiff.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lCTDiff.Location = new System.Drawing.Point(274, 77);
            this.lCTDiff.Name = "lCTDiff";
            this.lCTDiff.Size = new System.Drawing.Size(90, 51);
            this.lCTDiff.TabIndex = 14;
            this.lCTDiff.Text = "+10%";
            this.lCTDiff.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lMeterCT
            // 
            this.lMeterCT.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lMeterCT.Location = new System.Drawing.Point(178, 77);
            this.lMeterCT.Name = "lMeterCT";
            this.lMeterCT.Size = new System.Drawing.Size(90, 51);
            this.lMeterCT.TabIndex = 13;
            this.lMeterCT.Text = "9999";
            this.lMeterCT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lMeterLux
            // 
            this.lMeterLux.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lMeterLux.Location = new System.Drawing.Point(178, 26);
            this.lMeterLux.Name = "lMeterLux";
            this.lMeterLux.Size = new System.Drawing.Size(90, 51);
            this.lMeterLux.TabIndex = 12;
            this.lMeterLux.Text = "9999";
            this.lMeterLux.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(332, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "(counts)";
            // 
            // panDetect
            // 
            this.panDetect.BorderStyle = BorderStyle.FixedSingle;
            this.panDetect.Controls.Add(this.labDetect);
            this.panDetect.Location = new System.Drawing.Point(306, 187);
            this.panDetect.Name = "panDetect";
            this.panDetect.Size = new System.Drawing.Size(61, 22);
            this.panDetect.TabIndex = 8;
            // 
            // labDetect
            // 
            this.labDetect.AutoSize = true;
            this.labDetect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labDetect.ForeColor = SystemColors.Window;
            this.labDetect.Location = new System.Drawing.Point(1, 4);
            this.labDetect.Name = "labDetect";
            this.labDetect.Size = new System.Drawing.Size(56, 13);
            this.labDetect.TabIndex = 0;
            this.labDetect.Text = "DETECT";
            // 
            // pbProxAvg
            // 
            this.pbProxAvg.BackColor = SystemColors.Window;
            this.pbProxAvg.Location = new System.Drawing.Point(7, 187);
            this.pbProxAvg.Maximum = 1024;
            this.pbProxAvg.Name = "pbProxAvg";
            this.pbProxAvg.Size = new System.Drawing.Size(293, 22);
            this.pbProxAvg.TabIndex = 7;
            this.pbProxAvg.Value = 400;
            // 
            // lDemoProx
            // 
            this.lDemoProx.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDemoProx.Location = new System.Drawing.Point(210, 135);
            this.lDemoProx.Name = "lDemoProx";
            this.lDemoProx.Size = new System.Drawing.Size(122, 51);
            this.lDemoProx.TabIndex = 5;
            this.lDemoProx.Text = "9999";
            this.lDemoProx.TextAlign = ContentAlignment.TopRight;
            // 
            // lDemoCCT
            // 
            this.lDemoCCT.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDemoCCT.Location = new System.Drawing.Point(88, 77);
            this.lDemoCCT.Name = "lDemoCCT";
            this.lDemoCCT.Size = new System.Drawing.Size(90, 51);
            this.lDemoCCT.TabIndex = 4;
            this.lDemoCCT.Text = "9999";
            this.lDemoCCT.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lDemoLux
            // 
            this.lDemoLux.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDemoLux.Location = new System.Drawing.Point(88, 26);
            this.lDemoLux.Name = "lDemoLux";
            this.lDemoLux.Size = new System.Drawing.Size(90, 51);
            this.lDemoLux.TabIndex = 3;
            this.lDemoLux.Text = "9999";
            this.lDemoLux.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 36);
            this.label3.TabIndex = 2;
            this.label3.Text = "Proximity:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 36);
            this.label2.TabIndex = 1;
            this.label2.Text = "CCT:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lux:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabOutputLightType
            // 
            this.tabOutputLightType.Controls.Add(this.labLT_Saturated);
            this.tabOutputLightType.Controls.Add(this.button1);
            this.tabOutputLightType.Controls.Add(this.labelRatioToClear);
            this.tabOutputLightType.Controls.Add(this.chart1);
            this.tabOutputLightType.Controls.Add(this.l_nLT_IR);
            this.tabOutputLightType.Controls.Add(this.nLT_IR);
            this.tabOutputLightType.Controls.Add(this.lLightType);
            this.tabOutputLightType.Controls.Add(this.l_lLightType);
            this.tabOutputLightType.Controls.Add(this.nLT_IR_C);
            this.tabOutputLightType.Controls.Add(this.l_nLT_CCT);
            this.tabOutputLightType.Controls.Add(this.nLT_CCT);
            this.tabOutputLightType.Controls.Add(this.l_nLTClear);
            this.tabOutputLightType.Controls.Add(this.l_nLTRed);
            this.tabOutputLightType.Controls.Add(this.l_nLTGreen);
            this.tabOutputLightType.Controls.Add(this.l_nLTBlue);
            this.tabOutputLightType.Controls.Add(this.nLTClear);
            this.tabOutputLightType.Controls.Add(this.nRedToClear);
            this.tabOutputLightType.Controls.Add(this.lGreenToClear);
            this.tabOutputLightType.Controls.Add(this.lBlueToClear);
            this.tabOutputLightType.Controls.Add(this.nLTRed);
            this.tabOutputLightType.Controls.Add(this.nLTGreen);
            this.tabOutputLightType.Controls.Add(this.nLTBlue);
            this.tabOutputLightType.Controls.Add(this.labelRawCount);
            this.tabOutputLightType.Location = new System.Drawing.Point(4, 22);
            this.tabOutputLightType.Name = "tabOutputLightType";
            this.tabOutputLightType.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputLightType.Size = new System.Drawing.Size(376, 218);
            this.tabOutputLightType.TabIndex = 11;
            this.tabOutputLightType.Text = "LightType";
            this.tabOutputLightType.UseVisualStyleBackColor = true;
            // 
            // labLT_Saturated
            // 
            this.labLT_Saturated.AutoSize = true;
            this.labLT_Saturated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labLT_Saturated.ForeColor = System.Drawing.Color.Red;
            this.labLT_Saturated.Location = new Point(11, 123);
            this.labLT_Saturated.Name = "labLT_Saturated";
            this.labLT_Saturated.Size = new Size(73, 26);
            this.labLT_Saturated.TabIndex = 453;
            this.labLT_Saturated.Text = "SATURATED\r\nTry lower gain";
            this.labLT_Saturated.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new Point(6, 189);
            this.button1.Name = "button1";
            this.button1.Size = new Size(56, 23);
            this.button1.TabIndex = 452;
            this.button1.Text = "Config";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelRatioToClear
            // 
            this.labelRatioToClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRatioToClear.Location = new Point(59, 8);
            this.labelRatioToClear.Margin = new Padding(4, 0, 4, 0);
            this.labelRatioToClear.Name = "labelRatioToClear";
            this.labelRatioToClear.Size = new Size(46, 30);
            this.labelRatioToClear.TabIndex = 433;
            this.labelRatioToClear.Text = "Ratio to Clear";
            // 
            // chart1
            // 
            chartArea1.AxisX.Interval = 10D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisX.Maximum = 100D;
            chartArea1.AxisX.Minimum = 20D;
            chartArea1.AxisX.Title = "Red/Clear";
            chartArea1.AxisX.TitleFont = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisY.Maximum = 70D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "IR/Clear";
            chartArea1.AxisY.TitleFont = new Font("Microsoft Sans Serif", 7F);
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new Point(93, 2);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.DodgerBlue;
            series1.Name = "H1";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series2.MarkerColor = System.Drawing.Color.Red;
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series2.Name = "CurrentPt";
            series2.Points.Add(dataPoint3);
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.DodgerBlue;
            series3.Name = "V1";
            series3.Points.Add(dataPoint4);
            series3.Points.Add(dataPoint5);
            series4.ChartArea = "ChartArea1";
            series4.Color = System.Drawing.Color.DodgerBlue;
            series4.Name = "V2";
            series4.Points.Add(dataPoint6);
            series4.Points.Add(dataPoint7);
            series5.ChartArea = "ChartArea1";
            series5.Color = System.Drawing.Color.DodgerBlue;
            series5.Name = "V3";
            series5.Points.Add(dataPoint8);
            series5.Points.Add(dataPoint9);
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.DodgerBlue;
            series6.Name = "V4";
            series6.Points.Add(dataPoint10);
            series6.Points.Add(dataPoint11);
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Color = System.Drawing.Color.DodgerBlue;
            series7.Name = "V5";
            series7.Points.Add(dataPoint12);
            series7.Points.Add(dataPoint13);
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.DodgerBlue;
            series8.Name = "V6";
            series8.Points.Add(dataPoint14);
            series8.Points.Add(dataPoint15);
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Color = System.Drawing.Color.DodgerBlue;
            series9.Name = "V7";
            series9.Points.Add(dataPoint16);
            series9.Points.Add(dataPoint17);
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Series.Add(series8);
            this.chart1.Series.Add(series9);
            this.chart1.Size = new Size(281, 192);
            this.chart1.TabIndex = 451;
            this.chart1.Text = "chart1";
            // 
            // l_nLT_IR
            // 
            this.l_nLT_IR.BackColor = System.Drawing.Color.Transparent;
            this.l_nLT_IR.Cursor = Cursors.Default;
            this.l_nLT_IR.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLT_IR.ForeColor = SystemColors.ControlText;
            this.l_nLT_IR.Location = new Point(2, 99);
            this.l_nLT_IR.Name = "l_nLT_IR";
            this.l_nLT_IR.RightToLeft = RightToLeft.No;
            this.l_nLT_IR.Size = new Size(16, 13);
            this.l_nLT_IR.TabIndex = 450;
            this.l_nLT_IR.Text = "IR";
            this.l_nLT_IR.TextAlign = ContentAlignment.TopRight;
            // 
            // nLT_IR
            // 
            this.nLT_IR.BackColor = System.Drawing.Color.Transparent;
            this.nLT_IR.Cursor = Cursors.Default;
            this.nLT_IR.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLT_IR.ForeColor = SystemColors.ControlText;
            this.nLT_IR.Location = new Point(19, 99);
            this.nLT_IR.Name = "nLT_IR";
            this.nLT_IR.RightToLeft = RightToLeft.No;
            this.nLT_IR.Size = new Size(37, 13);
            this.nLT_IR.TabIndex = 449;
            this.nLT_IR.Text = "65535";
            this.nLT_IR.TextAlign = ContentAlignment.TopRight;
            // 
            // lLightType
            // 
            this.lLightType.AutoSize = true;
            this.lLightType.Location = new Point(189, 197);
            this.lLightType.Name = "lLightType";
            this.lLightType.Size = new Size(162, 13);
            this.lLightType.TabIndex = 447;
            this.lLightType.Text = "Fluorescent/LED - Neutral White";
            // 
            // l_lLightType
            // 
            this.l_lLightType.AutoSize = true;
            this.l_lLightType.Location = new Point(129, 197);
            this.l_lLightType.Name = "l_lLightType";
            this.l_lLightType.Size = new Size(60, 13);
            this.l_lLightType.TabIndex = 446;
            this.l_lLightType.Text = "Light Type:";
            // 
            // nLT_IR_C
            // 
            this.nLT_IR_C.BackColor = System.Drawing.Color.Transparent;
            this.nLT_IR_C.Cursor = Cursors.Default;
            this.nLT_IR_C.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLT_IR_C.ForeColor = SystemColors.ControlText;
            this.nLT_IR_C.Location = new Point(56, 99);
            this.nLT_IR_C.Name = "nLT_IR_C";
            this.nLT_IR_C.RightToLeft = RightToLeft.No;
            this.nLT_IR_C.Size = new Size(35, 13);
            this.nLT_IR_C.TabIndex = 445;
            this.nLT_IR_C.Text = "100%";
            this.nLT_IR_C.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_nLT_CCT
            // 
            this.l_nLT_CCT.BackColor = System.Drawing.Color.Transparent;
            this.l_nLT_CCT.Cursor = Cursors.Default;
            this.l_nLT_CCT.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLT_CCT.ForeColor = SystemColors.ControlText;
            this.l_nLT_CCT.Location = new Point(12, 159);
            this.l_nLT_CCT.Name = "l_nLT_CCT";
            this.l_nLT_CCT.RightToLeft = RightToLeft.No;
            this.l_nLT_CCT.Size = new Size(27, 13);
            this.l_nLT_CCT.TabIndex = 443;
            this.l_nLT_CCT.Text = "CCT";
            this.l_nLT_CCT.TextAlign = ContentAlignment.TopRight;
            this.l_nLT_CCT.Visible = false;
            // 
            // nLT_CCT
            // 
            this.nLT_CCT.BackColor = System.Drawing.Color.Transparent;
            this.nLT_CCT.Cursor = Cursors.Default;
            this.nLT_CCT.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLT_CCT.ForeColor = SystemColors.ControlText;
            this.nLT_CCT.Location = new Point(39, 159);
            this.nLT_CCT.Name = "nLT_CCT";
            this.nLT_CCT.RightToLeft = RightToLeft.No;
            this.nLT_CCT.Size = new Size(37, 13);
            this.nLT_CCT.TabIndex = 442;
            this.nLT_CCT.Text = "65535";
            this.nLT_CCT.TextAlign = ContentAlignment.TopRight;
            this.nLT_CCT.Visible = false;
            // 
            // l_nLTClear
            // 
            this.l_nLTClear.BackColor = System.Drawing.Color.Transparent;
            this.l_nLTClear.Cursor = Cursors.Default;
            this.l_nLTClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLTClear.ForeColor = SystemColors.ControlText;
            this.l_nLTClear.Location = new Point(2, 38);
            this.l_nLTClear.Name = "l_nLTClear";
            this.l_nLTClear.RightToLeft = RightToLeft.No;
            this.l_nLTClear.Size = new Size(16, 13);
            this.l_nLTClear.TabIndex = 441;
            this.l_nLTClear.Text = "C";
            this.l_nLTClear.TextAlign = ContentAlignment.TopRight;
            // 
            // l_nLTRed
            // 
            this.l_nLTRed.BackColor = System.Drawing.Color.Transparent;
            this.l_nLTRed.Cursor = Cursors.Default;
            this.l_nLTRed.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLTRed.ForeColor = System.Drawing.Color.Red;
            this.l_nLTRed.Location = new Point(2, 53);
            this.l_nLTRed.Name = "l_nLTRed";
            this.l_nLTRed.RightToLeft = RightToLeft.No;
            this.l_nLTRed.Size = new Size(16, 13);
            this.l_nLTRed.TabIndex = 438;
            this.l_nLTRed.Text = "R";
            this.l_nLTRed.TextAlign = ContentAlignment.TopRight;
            // 
            // l_nLTGreen
            // 
            this.l_nLTGreen.BackColor = System.Drawing.Color.Transparent;
            this.l_nLTGreen.Cursor = Cursors.Default;
            this.l_nLTGreen.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLTGreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.l_nLTGreen.Location = new Point(2, 68);
            this.l_nLTGreen.Name = "l_nLTGreen";
            this.l_nLTGreen.RightToLeft = RightToLeft.No;
            this.l_nLTGreen.Size = new Size(16, 13);
            this.l_nLTGreen.TabIndex = 439;
            this.l_nLTGreen.Text = "G";
            this.l_nLTGreen.TextAlign = ContentAlignment.TopRight;
            // 
            // l_nLTBlue
            // 
            this.l_nLTBlue.BackColor = System.Drawing.Color.Transparent;
            this.l_nLTBlue.Cursor = Cursors.Default;
            this.l_nLTBlue.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.l_nLTBlue.ForeColor = System.Drawing.Color.Blue;
            this.l_nLTBlue.Location = new Point(2, 83);
            this.l_nLTBlue.Name = "l_nLTBlue";
            this.l_nLTBlue.RightToLeft = RightToLeft.No;
            this.l_nLTBlue.Size = new Size(16, 13);
            this.l_nLTBlue.TabIndex = 440;
            this.l_nLTBlue.Text = "B";
            this.l_nLTBlue.TextAlign = ContentAlignment.TopRight;
            // 
            // nLTClear
            // 
            this.nLTClear.BackColor = System.Drawing.Color.Transparent;
            this.nLTClear.Cursor = Cursors.Default;
            this.nLTClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLTClear.ForeColor = SystemColors.ControlText;
            this.nLTClear.Location = new Point(19, 38);
            this.nLTClear.Name = "nLTClear";
            this.nLTClear.RightToLeft = RightToLeft.No;
            this.nLTClear.Size = new Size(37, 13);
            this.nLTClear.TabIndex = 437;
            this.nLTClear.Text = "65535";
            this.nLTClear.TextAlign = ContentAlignment.TopRight;
            // 
            // nRedToClear
            // 
            this.nRedToClear.BackColor = System.Drawing.Color.Transparent;
            this.nRedToClear.Cursor = Cursors.Default;
            this.nRedToClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nRedToClear.ForeColor = System.Drawing.Color.Red;
            this.nRedToClear.Location = new Point(56, 53);
            this.nRedToClear.Name = "nRedToClear";
            this.nRedToClear.RightToLeft = RightToLeft.No;
            this.nRedToClear.Size = new Size(35, 13);
            this.nRedToClear.TabIndex = 434;
            this.nRedToClear.Text = "100%";
            this.nRedToClear.TextAlign = ContentAlignment.TopRight;
            // 
            // lGreenToClear
            // 
            this.lGreenToClear.BackColor = System.Drawing.Color.Transparent;
            this.lGreenToClear.Cursor = Cursors.Default;
            this.lGreenToClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lGreenToClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lGreenToClear.Location = new Point(56, 68);
            this.lGreenToClear.Name = "lGreenToClear";
            this.lGreenToClear.RightToLeft = RightToLeft.No;
            this.lGreenToClear.Size = new Size(35, 13);
            this.lGreenToClear.TabIndex = 435;
            this.lGreenToClear.Text = "100%";
            this.lGreenToClear.TextAlign = ContentAlignment.TopRight;
            // 
            // lBlueToClear
            // 
            this.lBlueToClear.BackColor = System.Drawing.Color.Transparent;
            this.lBlueToClear.Cursor = Cursors.Default;
            this.lBlueToClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lBlueToClear.ForeColor = System.Drawing.Color.Blue;
            this.lBlueToClear.Location = new Point(56, 83);
            this.lBlueToClear.Name = "lBlueToClear";
            this.lBlueToClear.RightToLeft = RightToLeft.No;
            this.lBlueToClear.Size = new Size(35, 13);
            this.lBlueToClear.TabIndex = 436;
            this.lBlueToClear.Text = "100%";
            this.lBlueToClear.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nLTRed
            // 
            this.nLTRed.BackColor = System.Drawing.Color.Transparent;
            this.nLTRed.Cursor = Cursors.Default;
            this.nLTRed.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLTRed.ForeColor = System.Drawing.Color.Red;
            this.nLTRed.Location = new Point(19, 53);
            this.nLTRed.Name = "nLTRed";
            this.nLTRed.RightToLeft = RightToLeft.No;
            this.nLTRed.Size = new Size(37, 13);
            this.nLTRed.TabIndex = 430;
            this.nLTRed.Text = "65535";
            this.nLTRed.TextAlign = ContentAlignment.TopRight;
            // 
            // nLTGreen
            // 
            this.nLTGreen.BackColor = System.Drawing.Color.Transparent;
            this.nLTGreen.Cursor = Cursors.Default;
            this.nLTGreen.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nLTGreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.nLTGreen.Location = new Point(19, 68);
            this.nLTGreen.Name = "nLTGreen";
            this.nLTGreen.RightToLeft = RightToLeft.No;
            this.nLTGreen.Size = new Size(37, 13);
            this.nLTGreen.TabIndex = 431;
            this.nLTGreen.Text = "65535";
            this.nLTGreen.TextAlign = ContentAlignment.TopRight;
            // 
            // nLTBlue
            // 
            this.nLTBlue.BackColor = System.Drawing.Color.Transparent;
            this.nLTBlue.Cursor = Cursors.Default;
        }
    }
}
