/*
 * Sets the layout of part of the form's control tree: register tabs, function and adaptive input
 * tabs, output readouts, plot tabs, log strip and the form itself. Each block places a control,
 * gives it its text and wires its events. The last part adds the top-level controls, then ends
 * initialization and resumes layout for each container.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    /// <summary>
    /// The designer parts that were lost (InitializeComponentPart2, 4, 7 and 9): the Control, ALS,
    /// Prox, Thresh, RAM and Gesture register tabs, the functional and adaptive input tabs, the
    /// functional output tab and the colour, prox and NSEW plot tabs, the rest of the menu, the log
    /// strip and the form itself.
    /// </summary>
    public partial class cTMG3992_FORM
    {
        private void InitializeComponentPart2()
        {
            // 
            // grpBx_control_interrupt
            // 
            this.grpBx_control_interrupt.Controls.Add(this.chRegRIEN);
            this.grpBx_control_interrupt.Controls.Add(this.chRegPIEN);
            this.grpBx_control_interrupt.Controls.Add(this.chRegIIEN);
            this.grpBx_control_interrupt.Controls.Add(this.chRegAIEN);
            this.grpBx_control_interrupt.Location = new System.Drawing.Point(6, 10);
            this.grpBx_control_interrupt.Name = "grpBx_control_interrupt";
            this.grpBx_control_interrupt.Size = new System.Drawing.Size(180, 111);
            this.grpBx_control_interrupt.TabIndex = 600;
            this.grpBx_control_interrupt.TabStop = false;
            this.grpBx_control_interrupt.Text = "INTERRUPT ENABLE";
            // 
            // chRegCPSIEN
            // 
            this.chRegCPSIEN.AutoSize = true;
            this.chRegCPSIEN.Location = new System.Drawing.Point(6, 16);
            this.chRegCPSIEN.Name = "chRegCPSIEN";
            this.chRegCPSIEN.Size = new System.Drawing.Size(80, 17);
            this.chRegCPSIEN.TabIndex = 601;
            this.chRegCPSIEN.Text = "CPSIEN";
            this.chRegCPSIEN.UseVisualStyleBackColor = true;
            this.chRegCPSIEN.CheckedChanged += new System.EventHandler(this.chRegCPSIEN_CheckedChanged);
            // 
            // chRegPSIEN
            // 
            this.chRegPSIEN.AutoSize = true;
            this.chRegPSIEN.Location = new System.Drawing.Point(92, 16);
            this.chRegPSIEN.Name = "chRegPSIEN";
            this.chRegPSIEN.Size = new System.Drawing.Size(80, 17);
            this.chRegPSIEN.TabIndex = 602;
            this.chRegPSIEN.Text = "PSIEN";
            this.chRegPSIEN.UseVisualStyleBackColor = true;
            this.chRegPSIEN.CheckedChanged += new System.EventHandler(this.chRegPSIEN_CheckedChanged);
            // 
            // chRegGIEN
            // 
            this.chRegGIEN.AutoSize = true;
            this.chRegGIEN.Location = new System.Drawing.Point(6, 40);
            this.chRegGIEN.Name = "chRegGIEN";
            this.chRegGIEN.Size = new System.Drawing.Size(58, 17);
            this.chRegGIEN.TabIndex = 603;
            this.chRegGIEN.Text = "GIEN";
            this.chRegGIEN.UseVisualStyleBackColor = true;
            this.chRegGIEN.CheckedChanged += new System.EventHandler(this.chRegGIEN_CheckedChanged);
            // 
            // chRegRIEN
            // 
            this.chRegRIEN.AutoSize = true;
            this.chRegRIEN.Location = new System.Drawing.Point(92, 40);
            this.chRegRIEN.Name = "chRegRIEN";
            this.chRegRIEN.Size = new System.Drawing.Size(58, 17);
            this.chRegRIEN.TabIndex = 604;
            this.chRegRIEN.Text = "RIEN";
            this.chRegRIEN.UseVisualStyleBackColor = true;
            this.chRegRIEN.CheckedChanged += new System.EventHandler(this.chRegRIEN_CheckedChanged);
            // 
            // chRegPIEN
            // 
            this.chRegPIEN.AutoSize = true;
            this.chRegPIEN.Location = new System.Drawing.Point(6, 64);
            this.chRegPIEN.Name = "chRegPIEN";
            this.chRegPIEN.Size = new System.Drawing.Size(58, 17);
            this.chRegPIEN.TabIndex = 605;
            this.chRegPIEN.Text = "PIEN";
            this.chRegPIEN.UseVisualStyleBackColor = true;
            this.chRegPIEN.CheckedChanged += new System.EventHandler(this.chRegPIEN_CheckedChanged);
            // 
            // chRegIIEN
            // 
            this.chRegIIEN.AutoSize = true;
            this.chRegIIEN.Location = new System.Drawing.Point(92, 64);
            this.chRegIIEN.Name = "chRegIIEN";
            this.chRegIIEN.Size = new System.Drawing.Size(58, 17);
            this.chRegIIEN.TabIndex = 606;
            this.chRegIIEN.Text = "IIEN";
            this.chRegIIEN.UseVisualStyleBackColor = true;
            this.chRegIIEN.CheckedChanged += new System.EventHandler(this.chRegIIEN_CheckedChanged);
            // 
            // chRegAIEN
            // 
            this.chRegAIEN.AutoSize = true;
            this.chRegAIEN.Location = new System.Drawing.Point(6, 88);
            this.chRegAIEN.Name = "chRegAIEN";
            this.chRegAIEN.Size = new System.Drawing.Size(58, 17);
            this.chRegAIEN.TabIndex = 607;
            this.chRegAIEN.Text = "AIEN";
            this.chRegAIEN.UseVisualStyleBackColor = true;
            this.chRegAIEN.CheckedChanged += new System.EventHandler(this.chRegAIEN_CheckedChanged);
            // 
            // grpBx_control_enable
            // 
            this.grpBx_control_enable.Controls.Add(this.chRegIBEN);
            this.grpBx_control_enable.Controls.Add(this.chRegGEN);
            this.grpBx_control_enable.Controls.Add(this.chRegPON);
            this.grpBx_control_enable.Controls.Add(this.chRegAEN);
            this.grpBx_control_enable.Controls.Add(this.cbRegEnable);
            this.grpBx_control_enable.Controls.Add(this.chRegPEN);
            this.grpBx_control_enable.Controls.Add(this.chRegSAI);
            this.grpBx_control_enable.Controls.Add(this.chRegWEN);
            this.grpBx_control_enable.Location = new System.Drawing.Point(190, 10);
            this.grpBx_control_enable.Name = "grpBx_control_enable";
            this.grpBx_control_enable.Size = new System.Drawing.Size(134, 139);
            this.grpBx_control_enable.TabIndex = 608;
            this.grpBx_control_enable.TabStop = false;
            this.grpBx_control_enable.Text = "ENABLE";
            // 
            // chRegIBEN
            // 
            this.chRegIBEN.AutoSize = true;
            this.chRegIBEN.Location = new System.Drawing.Point(6, 16);
            this.chRegIBEN.Name = "chRegIBEN";
            this.chRegIBEN.Size = new System.Drawing.Size(58, 17);
            this.chRegIBEN.TabIndex = 609;
            this.chRegIBEN.Text = "IBEN";
            this.toolTip1.SetToolTip(this.chRegIBEN, "IBEN 0x80(7) RW\r\nIR Beam Enable");
            this.chRegIBEN.UseVisualStyleBackColor = true;
            this.chRegIBEN.CheckedChanged += new System.EventHandler(this.chRegIRBEN_CheckedChanged);
            // 
            // chRegGEN
            // 
            this.chRegGEN.AutoSize = true;
            this.chRegGEN.Location = new System.Drawing.Point(70, 16);
            this.chRegGEN.Name = "chRegGEN";
            this.chRegGEN.Size = new System.Drawing.Size(51, 17);
            this.chRegGEN.TabIndex = 610;
            this.chRegGEN.Text = "GEN";
            this.toolTip1.SetToolTip(this.chRegGEN, "GEN 0x80(6) RW\r\nGesture Enable");
            this.chRegGEN.UseVisualStyleBackColor = true;
            this.chRegGEN.CheckedChanged += new System.EventHandler(this.chRegGEN_CheckedChanged);
            // 
            // chRegPON
            // 
            this.chRegPON.AutoSize = true;
            this.chRegPON.Location = new System.Drawing.Point(6, 40);
            this.chRegPON.Name = "chRegPON";
            this.chRegPON.Size = new System.Drawing.Size(51, 17);
            this.chRegPON.TabIndex = 611;
            this.chRegPON.Text = "PON";
            this.toolTip1.SetToolTip(this.chRegPON, "PON 0x80(0) RW\r\nPower ON");
            this.chRegPON.UseVisualStyleBackColor = true;
            this.chRegPON.CheckedChanged += new System.EventHandler(this.chRegPON_CheckedChanged);
            // 
            // chRegAEN
            // 
            this.chRegAEN.AutoSize = true;
            this.chRegAEN.Location = new System.Drawing.Point(70, 40);
            this.chRegAEN.Name = "chRegAEN";
            this.chRegAEN.Size = new System.Drawing.Size(51, 17);
            this.chRegAEN.TabIndex = 612;
            this.chRegAEN.Text = "AEN";
            this.toolTip1.SetToolTip(this.chRegAEN, "AEN 0x80(1) RW\r\nALS Enable");
            this.chRegAEN.UseVisualStyleBackColor = true;
            this.chRegAEN.CheckedChanged += new System.EventHandler(this.chRegAEN_CheckedChanged);
            // 
            // cbRegEnable
            // 
            this.cbRegEnable.DropDownHeight = 130;
            this.cbRegEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegEnable.FormattingEnabled = true;
            this.cbRegEnable.IntegralHeight = false;
            this.cbRegEnable.Items.AddRange(new object[] {
            "Idle",
            "Prox",
            "ALS",
            "Gesture",
            "ALS+Prox",
            "Prox+Gesture",
            "ALS+Prox+Gesture",
            "ALS+Gesture",
            "IRBeam",
            "Remote"});
            this.cbRegEnable.Location = new System.Drawing.Point(6, 112);
            this.cbRegEnable.Name = "cbRegEnable";
            this.cbRegEnable.Size = new System.Drawing.Size(120, 21);
            this.cbRegEnable.TabIndex = 613;
            this.cbRegEnable.SelectedIndexChanged += new System.EventHandler(this.cbRegEnable_SelectedIndexChanged);
            // 
            // chRegPEN
            // 
            this.chRegPEN.AutoSize = true;
            this.chRegPEN.Location = new System.Drawing.Point(6, 64);
            this.chRegPEN.Name = "chRegPEN";
            this.chRegPEN.Size = new System.Drawing.Size(51, 17);
            this.chRegPEN.TabIndex = 614;
            this.chRegPEN.Text = "PEN";
            this.toolTip1.SetToolTip(this.chRegPEN, "PEN 0x80(2) RW\r\nProximity Enable");
            this.chRegPEN.UseVisualStyleBackColor = true;
            this.chRegPEN.CheckedChanged += new System.EventHandler(this.chRegPEN_CheckedChanged);
            // 
            // chRegSAI
            // 
            this.chRegSAI.AutoSize = true;
            this.chRegSAI.Location = new System.Drawing.Point(70, 64);
            this.chRegSAI.Name = "chRegSAI";
            this.chRegSAI.Size = new System.Drawing.Size(51, 17);
            this.chRegSAI.TabIndex = 615;
            this.chRegSAI.Text = "SAI";
            this.chRegSAI.UseVisualStyleBackColor = true;
            this.chRegSAI.CheckedChanged += new System.EventHandler(this.chRegSAI_CheckedChanged);
            // 
            // chRegWEN
            // 
            this.chRegWEN.AutoSize = true;
            this.chRegWEN.Location = new System.Drawing.Point(6, 88);
            this.chRegWEN.Name = "chRegWEN";
            this.chRegWEN.Size = new System.Drawing.Size(51, 17);
            this.chRegWEN.TabIndex = 616;
            this.chRegWEN.Text = "WEN";
            this.toolTip1.SetToolTip(this.chRegWEN, "WEN 0x80(3) RW\r\nWait Enable");
            this.chRegWEN.UseVisualStyleBackColor = true;
            this.chRegWEN.CheckedChanged += new System.EventHandler(this.chRegWEN_CheckedChanged);
            // 
            // tabInputRegALS
            // 
            this.tabInputRegALS.Controls.Add(this.grpBx_als_atime);
            this.tabInputRegALS.Controls.Add(this.grpBx_als_again);
            this.tabInputRegALS.Controls.Add(this.grpBx_als_wtime);
            this.tabInputRegALS.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegALS.Name = "tabInputRegALS";
            this.tabInputRegALS.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegALS.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegALS.TabIndex = 617;
            this.tabInputRegALS.Text = "ALS";
            this.tabInputRegALS.UseVisualStyleBackColor = true;
            // 
            // grpBx_als_atime
            // 
            this.grpBx_als_atime.Controls.Add(this.nRegATIME);
            this.grpBx_als_atime.Controls.Add(this.tRegATIME_ms);
            this.grpBx_als_atime.Location = new System.Drawing.Point(6, 10);
            this.grpBx_als_atime.Name = "grpBx_als_atime";
            this.grpBx_als_atime.Size = new System.Drawing.Size(88, 64);
            this.grpBx_als_atime.TabIndex = 618;
            this.grpBx_als_atime.TabStop = false;
            this.grpBx_als_atime.Text = "ATIME";
            // 
            // nRegATIME
            // 
            this.nRegATIME.Location = new System.Drawing.Point(6, 16);
            this.nRegATIME.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegATIME.Name = "nRegATIME";
            this.nRegATIME.Size = new System.Drawing.Size(55, 20);
            this.nRegATIME.TabIndex = 619;
            this.nRegATIME.ValueChanged += new System.EventHandler(this.nRegATIME_ValueChanged);
            // 
            // tRegATIME_ms
            // 
            this.tRegATIME_ms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRegATIME_ms.Location = new System.Drawing.Point(6, 45);
            this.tRegATIME_ms.Name = "tRegATIME_ms";
            this.tRegATIME_ms.Size = new System.Drawing.Size(60, 13);
            this.tRegATIME_ms.TabIndex = 620;
            this.tRegATIME_ms.Text = "0 ms";
            this.tRegATIME_ms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBx_als_again
            // 
            this.grpBx_als_again.Controls.Add(this.tRegAGAIN);
            this.grpBx_als_again.Controls.Add(this.lab_AGAIN);
            this.grpBx_als_again.Controls.Add(this.nRegAGAIN);
            this.grpBx_als_again.Location = new System.Drawing.Point(98, 10);
            this.grpBx_als_again.Name = "grpBx_als_again";
            this.grpBx_als_again.Size = new System.Drawing.Size(183, 42);
            this.grpBx_als_again.TabIndex = 621;
            this.grpBx_als_again.TabStop = false;
            this.grpBx_als_again.Text = "AGAIN";
            // 
            // tRegAGAIN
            // 
            this.tRegAGAIN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRegAGAIN.Location = new System.Drawing.Point(115, 19);
            this.tRegAGAIN.Name = "tRegAGAIN";
            this.tRegAGAIN.Size = new System.Drawing.Size(60, 13);
            this.tRegAGAIN.TabIndex = 622;
            this.tRegAGAIN.Text = "1 x";
            this.tRegAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_AGAIN
            // 
            this.lab_AGAIN.Location = new System.Drawing.Point(6, 19);
            this.lab_AGAIN.Name = "lab_AGAIN";
            this.lab_AGAIN.Size = new System.Drawing.Size(46, 13);
            this.lab_AGAIN.TabIndex = 623;
            this.lab_AGAIN.Text = "AGAIN:";
            // 
            // nRegAGAIN
            // 
            this.nRegAGAIN.Location = new System.Drawing.Point(56, 16);
            this.nRegAGAIN.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nRegAGAIN.Name = "nRegAGAIN";
            this.nRegAGAIN.Size = new System.Drawing.Size(55, 20);
            this.nRegAGAIN.TabIndex = 624;
            this.nRegAGAIN.ValueChanged += new System.EventHandler(this.nRegAGAIN_ValueChanged);
            // 
            // grpBx_als_wtime
            // 
            this.grpBx_als_wtime.Controls.Add(this.chALSWLong);
            this.grpBx_als_wtime.Controls.Add(this.tRegWTIME_ms);
            this.grpBx_als_wtime.Controls.Add(this.nRegWTIME);
            this.grpBx_als_wtime.Location = new System.Drawing.Point(6, 78);
            this.grpBx_als_wtime.Name = "grpBx_als_wtime";
            this.grpBx_als_wtime.Size = new System.Drawing.Size(94, 88);
            this.grpBx_als_wtime.TabIndex = 625;
            this.grpBx_als_wtime.TabStop = false;
            this.grpBx_als_wtime.Text = "WTIME";
            // 
            // chALSWLong
            // 
            this.chALSWLong.AutoSize = true;
            this.chALSWLong.Location = new System.Drawing.Point(6, 16);
            this.chALSWLong.Name = "chALSWLong";
            this.chALSWLong.Size = new System.Drawing.Size(80, 17);
            this.chALSWLong.TabIndex = 626;
            this.chALSWLong.Text = "WLONG";
            this.chALSWLong.UseVisualStyleBackColor = true;
            this.chALSWLong.CheckedChanged += new System.EventHandler(this.chALSWLong_CheckedChanged);
            // 
            // tRegWTIME_ms
            // 
            this.tRegWTIME_ms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRegWTIME_ms.Location = new System.Drawing.Point(6, 69);
            this.tRegWTIME_ms.Name = "tRegWTIME_ms";
            this.tRegWTIME_ms.Size = new System.Drawing.Size(60, 13);
            this.tRegWTIME_ms.TabIndex = 627;
            this.tRegWTIME_ms.Text = "0 ms";
            this.tRegWTIME_ms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nRegWTIME
            // 
            this.nRegWTIME.Location = new System.Drawing.Point(6, 40);
            this.nRegWTIME.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRegWTIME.Name = "nRegWTIME";
            this.nRegWTIME.Size = new System.Drawing.Size(55, 20);
            this.nRegWTIME.TabIndex = 628;
            this.nRegWTIME.ValueChanged += new System.EventHandler(this.nRegWTIME_ValueChanged);
            // 
            // tabInputRegProx
            // 
            this.tabInputRegProx.Controls.Add(this.grpBx_prox_mask);
            this.tabInputRegProx.Controls.Add(this.grpBx_prox_offset);
            this.tabInputRegProx.Controls.Add(this.grpBx_prox_led);
            this.tabInputRegProx.Controls.Add(this.grpBx_prox_pgain);
            this.tabInputRegProx.Controls.Add(this.grpBx_prox_length);
            this.tabInputRegProx.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegProx.Name = "tabInputRegProx";
            this.tabInputRegProx.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegProx.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegProx.TabIndex = 629;
            this.tabInputRegProx.Text = "Prox";
            this.tabInputRegProx.UseVisualStyleBackColor = true;
            // 
            // grpBx_prox_mask
            // 
            this.grpBx_prox_mask.Controls.Add(this.chkBx_prox_pmskE);
            this.grpBx_prox_mask.Controls.Add(this.chkBx_prox_pmskW);
            this.grpBx_prox_mask.Controls.Add(this.chkBx_prox_pmskS);
            this.grpBx_prox_mask.Controls.Add(this.chkBx_prox_pmskN);
            this.grpBx_prox_mask.Location = new System.Drawing.Point(6, 4);
            this.grpBx_prox_mask.Name = "grpBx_prox_mask";
            this.grpBx_prox_mask.Size = new System.Drawing.Size(180, 39);
            this.grpBx_prox_mask.TabIndex = 630;
            this.grpBx_prox_mask.TabStop = false;
            this.grpBx_prox_mask.Text = "PMASK";
            // 
            // chkBx_prox_pmskE
            // 
            this.chkBx_prox_pmskE.AutoSize = true;
            this.chkBx_prox_pmskE.Location = new System.Drawing.Point(6, 16);
            this.chkBx_prox_pmskE.Name = "chkBx_prox_pmskE";
            this.chkBx_prox_pmskE.Size = new System.Drawing.Size(37, 17);
            this.chkBx_prox_pmskE.TabIndex = 631;
            this.chkBx_prox_pmskE.Text = "E";
            this.chkBx_prox_pmskE.UseVisualStyleBackColor = true;
            this.chkBx_prox_pmskE.CheckedChanged += new System.EventHandler(this.chkBx_prox_pmskNSWE_CheckedChanged);
            // 
            // chkBx_prox_pmskW
            // 
            this.chkBx_prox_pmskW.AutoSize = true;
            this.chkBx_prox_pmskW.Location = new System.Drawing.Point(49, 16);
            this.chkBx_prox_pmskW.Name = "chkBx_prox_pmskW";
            this.chkBx_prox_pmskW.Size = new System.Drawing.Size(37, 17);
            this.chkBx_prox_pmskW.TabIndex = 632;
            this.chkBx_prox_pmskW.Text = "W";
            this.chkBx_prox_pmskW.UseVisualStyleBackColor = true;
            this.chkBx_prox_pmskW.CheckedChanged += new System.EventHandler(this.chkBx_prox_pmskNSWE_CheckedChanged);
            // 
            // chkBx_prox_pmskS
            // 
            this.chkBx_prox_pmskS.AutoSize = true;
            this.chkBx_prox_pmskS.Location = new System.Drawing.Point(92, 16);
            this.chkBx_prox_pmskS.Name = "chkBx_prox_pmskS";
            this.chkBx_prox_pmskS.Size = new System.Drawing.Size(37, 17);
            this.chkBx_prox_pmskS.TabIndex = 633;
            this.chkBx_prox_pmskS.Text = "S";
            this.chkBx_prox_pmskS.UseVisualStyleBackColor = true;
            this.chkBx_prox_pmskS.CheckedChanged += new System.EventHandler(this.chkBx_prox_pmskNSWE_CheckedChanged);
            // 
            // chkBx_prox_pmskN
            // 
            this.chkBx_prox_pmskN.AutoSize = true;
            this.chkBx_prox_pmskN.Location = new System.Drawing.Point(6, 40);
            this.chkBx_prox_pmskN.Name = "chkBx_prox_pmskN";
            this.chkBx_prox_pmskN.Size = new System.Drawing.Size(37, 17);
            this.chkBx_prox_pmskN.TabIndex = 634;
            this.chkBx_prox_pmskN.Text = "N";
            this.chkBx_prox_pmskN.UseVisualStyleBackColor = true;
            this.chkBx_prox_pmskN.CheckedChanged += new System.EventHandler(this.chkBx_prox_pmskNSWE_CheckedChanged);
            // 
            // grpBx_prox_offset
            // 
            this.grpBx_prox_offset.Controls.Add(this.nud_prox_offsetSW);
            this.grpBx_prox_offset.Controls.Add(this.l_prox_SW);
            this.grpBx_prox_offset.Controls.Add(this.nud_prox_offsetNE);
            this.grpBx_prox_offset.Controls.Add(this.l_prox_NE);
            this.grpBx_prox_offset.Location = new System.Drawing.Point(200, 4);
            this.grpBx_prox_offset.Name = "grpBx_prox_offset";
            this.grpBx_prox_offset.Size = new System.Drawing.Size(103, 68);
            this.grpBx_prox_offset.TabIndex = 635;
            this.grpBx_prox_offset.TabStop = false;
            this.grpBx_prox_offset.Text = "POFFSET";
            // 
            // nud_prox_offsetSW
            // 
            this.nud_prox_offsetSW.Location = new System.Drawing.Point(40, 16);
            this.nud_prox_offsetSW.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_prox_offsetSW.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_prox_offsetSW.Name = "nud_prox_offsetSW";
            this.nud_prox_offsetSW.Size = new System.Drawing.Size(55, 20);
            this.nud_prox_offsetSW.TabIndex = 636;
            this.nud_prox_offsetSW.ValueChanged += new System.EventHandler(this.nud_prox_offsetSW_ValueChanged);
            // 
            // l_prox_SW
            // 
            this.l_prox_SW.Location = new System.Drawing.Point(6, 19);
            this.l_prox_SW.Name = "l_prox_SW";
            this.l_prox_SW.Size = new System.Drawing.Size(30, 13);
            this.l_prox_SW.TabIndex = 637;
            this.l_prox_SW.Text = "SW:";
            // 
            // nud_prox_offsetNE
            // 
            this.nud_prox_offsetNE.Location = new System.Drawing.Point(40, 42);
            this.nud_prox_offsetNE.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nud_prox_offsetNE.Minimum = new decimal(new int[] {
            127,
            0,
            0,
            -2147483648});
            this.nud_prox_offsetNE.Name = "nud_prox_offsetNE";
            this.nud_prox_offsetNE.Size = new System.Drawing.Size(55, 20);
            this.nud_prox_offsetNE.TabIndex = 638;
            this.nud_prox_offsetNE.ValueChanged += new System.EventHandler(this.nud_prox_offsetNE_ValueChanged);
            // 
            // l_prox_NE
            // 
            this.l_prox_NE.Location = new System.Drawing.Point(6, 45);
            this.l_prox_NE.Name = "l_prox_NE";
            this.l_prox_NE.Size = new System.Drawing.Size(30, 13);
            this.l_prox_NE.TabIndex = 639;
            this.l_prox_NE.Text = "NE:";
            // 
            // grpBx_prox_led
            // 
            this.grpBx_prox_led.Controls.Add(this.l_prox_ledBoost);
            this.grpBx_prox_led.Controls.Add(this.cbProxLEDBoost);
            this.grpBx_prox_led.Controls.Add(this.cmboBox_prox_ldrive);
            this.grpBx_prox_led.Controls.Add(this.l_prox_ldrive);
            this.grpBx_prox_led.Location = new System.Drawing.Point(6, 45);
            this.grpBx_prox_led.Name = "grpBx_prox_led";
            this.grpBx_prox_led.Size = new System.Drawing.Size(160, 69);
            this.grpBx_prox_led.TabIndex = 640;
            this.grpBx_prox_led.TabStop = false;
            this.grpBx_prox_led.Text = "LED";
            // 
            // l_prox_ledBoost
            // 
            this.l_prox_ledBoost.Location = new System.Drawing.Point(6, 19);
            this.l_prox_ledBoost.Name = "l_prox_ledBoost";
            this.l_prox_ledBoost.Size = new System.Drawing.Size(67, 13);
            this.l_prox_ledBoost.TabIndex = 641;
            this.l_prox_ledBoost.Text = "LEDBOOST:";
            // 
            // cbProxLEDBoost
            // 
            this.cbProxLEDBoost.DropDownHeight = 130;
            this.cbProxLEDBoost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxLEDBoost.FormattingEnabled = true;
            this.cbProxLEDBoost.IntegralHeight = false;
            this.cbProxLEDBoost.Items.AddRange(new object[] {
            "100%",
            "150%",
            "200%",
            "300%"});
            this.cbProxLEDBoost.Location = new System.Drawing.Point(77, 16);
            this.cbProxLEDBoost.Name = "cbProxLEDBoost";
            this.cbProxLEDBoost.Size = new System.Drawing.Size(75, 21);
            this.cbProxLEDBoost.TabIndex = 642;
            // 
            // cmboBox_prox_ldrive
            // 
            this.cmboBox_prox_ldrive.DropDownHeight = 130;
            this.cmboBox_prox_ldrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboBox_prox_ldrive.FormattingEnabled = true;
            this.cmboBox_prox_ldrive.IntegralHeight = false;
            this.cmboBox_prox_ldrive.Items.AddRange(new object[] {
            "100%",
            "50%",
            "25%",
            "12.5%"});
            this.cmboBox_prox_ldrive.Location = new System.Drawing.Point(63, 42);
            this.cmboBox_prox_ldrive.Name = "cmboBox_prox_ldrive";
            this.cmboBox_prox_ldrive.Size = new System.Drawing.Size(75, 21);
            this.cmboBox_prox_ldrive.TabIndex = 643;
            this.cmboBox_prox_ldrive.SelectedIndexChanged += new System.EventHandler(this.cmboBox_prox_ldrive_SelectedIndexChanged);
            // 
            // l_prox_ldrive
            // 
            this.l_prox_ldrive.Location = new System.Drawing.Point(6, 45);
            this.l_prox_ldrive.Name = "l_prox_ldrive";
            this.l_prox_ldrive.Size = new System.Drawing.Size(53, 13);
            this.l_prox_ldrive.TabIndex = 644;
            this.l_prox_ldrive.Text = "LDRIVE:";
            // 
            // grpBx_prox_pgain
            // 
            this.grpBx_prox_pgain.Controls.Add(this.lprox_pgain);
            this.grpBx_prox_pgain.Controls.Add(this.chkBx_prox_pcmp);
            this.grpBx_prox_pgain.Controls.Add(this.nud_prox_pgain);
            this.grpBx_prox_pgain.Controls.Add(this.l_prox_pgain);
            this.grpBx_prox_pgain.Location = new System.Drawing.Point(200, 76);
            this.grpBx_prox_pgain.Name = "grpBx_prox_pgain";
            this.grpBx_prox_pgain.Size = new System.Drawing.Size(175, 66);
            this.grpBx_prox_pgain.TabIndex = 645;
            this.grpBx_prox_pgain.TabStop = false;
            this.grpBx_prox_pgain.Text = "PGAIN";
            // 
            // lprox_pgain
            // 
            this.lprox_pgain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lprox_pgain.Location = new System.Drawing.Point(115, 43);
            this.lprox_pgain.Name = "lprox_pgain";
            this.lprox_pgain.Size = new System.Drawing.Size(60, 13);
            this.lprox_pgain.TabIndex = 646;
            this.lprox_pgain.Text = "1 x";
            this.lprox_pgain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBx_prox_pcmp
            // 
            this.chkBx_prox_pcmp.AutoSize = true;
            this.chkBx_prox_pcmp.Location = new System.Drawing.Point(6, 16);
            this.chkBx_prox_pcmp.Name = "chkBx_prox_pcmp";
            this.chkBx_prox_pcmp.Size = new System.Drawing.Size(58, 17);
            this.chkBx_prox_pcmp.TabIndex = 647;
            this.chkBx_prox_pcmp.Text = "PCMP";
            this.chkBx_prox_pcmp.UseVisualStyleBackColor = true;
            this.chkBx_prox_pcmp.CheckedChanged += new System.EventHandler(this.chkBx_prox_pcmp_CheckedChanged);
            // 
            // nud_prox_pgain
            // 
            this.nud_prox_pgain.Location = new System.Drawing.Point(56, 40);
            this.nud_prox_pgain.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_prox_pgain.Name = "nud_prox_pgain";
            this.nud_prox_pgain.Size = new System.Drawing.Size(55, 20);
            this.nud_prox_pgain.TabIndex = 648;
            this.nud_prox_pgain.ValueChanged += new System.EventHandler(this.nud_prox_pgain_ValueChanged);
            // 
            // l_prox_pgain
            // 
            this.l_prox_pgain.Location = new System.Drawing.Point(6, 43);
            this.l_prox_pgain.Name = "l_prox_pgain";
            this.l_prox_pgain.Size = new System.Drawing.Size(46, 13);
            this.l_prox_pgain.TabIndex = 649;
            this.l_prox_pgain.Text = "PGAIN:";
            // 
            // grpBx_prox_length
            // 
            this.grpBx_prox_length.Controls.Add(this.lProxPPULSE);
            this.grpBx_prox_length.Controls.Add(this.cmboBox_prox_pplen);
            this.grpBx_prox_length.Controls.Add(this.l_prox_ppulse);
            this.grpBx_prox_length.Controls.Add(this.l_prox_pplen);
            this.grpBx_prox_length.Controls.Add(this.nud_prox_ppulse);
            this.grpBx_prox_length.Location = new System.Drawing.Point(6, 116);
            this.grpBx_prox_length.Name = "grpBx_prox_length";
            this.grpBx_prox_length.Size = new System.Drawing.Size(190, 70);
            this.grpBx_prox_length.TabIndex = 650;
            this.grpBx_prox_length.TabStop = false;
            this.grpBx_prox_length.Text = "PULSE";
            // 
            // lProxPPULSE
            // 
            this.lProxPPULSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lProxPPULSE.Location = new System.Drawing.Point(122, 45);
            this.lProxPPULSE.Name = "lProxPPULSE";
            this.lProxPPULSE.Size = new System.Drawing.Size(60, 13);
            this.lProxPPULSE.TabIndex = 651;
            this.lProxPPULSE.Text = "(1 pulses)";
            this.lProxPPULSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmboBox_prox_pplen
            // 
            this.cmboBox_prox_pplen.DropDownHeight = 130;
            this.cmboBox_prox_pplen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboBox_prox_pplen.FormattingEnabled = true;
            this.cmboBox_prox_pplen.IntegralHeight = false;
            this.cmboBox_prox_pplen.Items.AddRange(new object[] {
            "4 us",
            "8 us",
            "16 us",
            "32 us"});
            this.cmboBox_prox_pplen.Location = new System.Drawing.Point(56, 16);
            this.cmboBox_prox_pplen.Name = "cmboBox_prox_pplen";
            this.cmboBox_prox_pplen.Size = new System.Drawing.Size(75, 21);
            this.cmboBox_prox_pplen.TabIndex = 652;
            this.cmboBox_prox_pplen.SelectedIndexChanged += new System.EventHandler(this.cmboBox_prox_pplen_SelectedIndexChanged);
            // 
            // l_prox_ppulse
            // 
            this.l_prox_ppulse.Location = new System.Drawing.Point(6, 45);
            this.l_prox_ppulse.Name = "l_prox_ppulse";
            this.l_prox_ppulse.Size = new System.Drawing.Size(53, 13);
            this.l_prox_ppulse.TabIndex = 653;
            this.l_prox_ppulse.Text = "PPULSE:";
            // 
            // l_prox_pplen
            // 
            this.l_prox_pplen.Location = new System.Drawing.Point(6, 19);
            this.l_prox_pplen.Name = "l_prox_pplen";
            this.l_prox_pplen.Size = new System.Drawing.Size(46, 13);
            this.l_prox_pplen.TabIndex = 654;
            this.l_prox_pplen.Text = "PPLEN:";
            // 
            // nud_prox_ppulse
            // 
            this.nud_prox_ppulse.Location = new System.Drawing.Point(63, 42);
            this.nud_prox_ppulse.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nud_prox_ppulse.Name = "nud_prox_ppulse";
            this.nud_prox_ppulse.Size = new System.Drawing.Size(55, 20);
            this.nud_prox_ppulse.TabIndex = 655;
            this.nud_prox_ppulse.ValueChanged += new System.EventHandler(this.nud_prox_ppulse_ValueChanged);
            // 
            // tabInputRegThresh
            // 
            this.tabInputRegThresh.Controls.Add(this.grpBx_threshold_prox);
            this.tabInputRegThresh.Controls.Add(this.grpBx_threshold_ALS);
            this.tabInputRegThresh.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegThresh.Name = "tabInputRegThresh";
            this.tabInputRegThresh.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegThresh.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegThresh.TabIndex = 656;
            this.tabInputRegThresh.Text = "Thresh";
            this.tabInputRegThresh.UseVisualStyleBackColor = true;
            // 
            // grpBx_threshold_prox
            // 
            this.grpBx_threshold_prox.Controls.Add(this.lPPers);
            this.grpBx_threshold_prox.Controls.Add(this.nudPPers);
            this.grpBx_threshold_prox.Controls.Add(this.l_threshold_prox_ppers);
            this.grpBx_threshold_prox.Controls.Add(this.nud_threshold_prox_high);
            this.grpBx_threshold_prox.Controls.Add(this.l_threshold_prox_high);
            this.grpBx_threshold_prox.Controls.Add(this.nud_threshold_prox_low);
            this.grpBx_threshold_prox.Controls.Add(this.l_threshold_prox_low);
            this.grpBx_threshold_prox.Location = new System.Drawing.Point(6, 10);
            this.grpBx_threshold_prox.Name = "grpBx_threshold_prox";
            this.grpBx_threshold_prox.Size = new System.Drawing.Size(174, 116);
            this.grpBx_threshold_prox.TabIndex = 657;
            this.grpBx_threshold_prox.TabStop = false;
            this.grpBx_threshold_prox.Text = "PROX";
            // 
            // lPPers
            // 
            this.lPPers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPPers.Location = new System.Drawing.Point(6, 97);
            this.lPPers.Name = "lPPers";
            this.lPPers.Size = new System.Drawing.Size(160, 13);
            this.lPPers.TabIndex = 658;
            this.lPPers.Text = "(Every Prox cycle)";
            this.lPPers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPPers
            // 
            this.nudPPers.Location = new System.Drawing.Point(56, 16);
            this.nudPPers.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudPPers.Name = "nudPPers";
            this.nudPPers.Size = new System.Drawing.Size(55, 20);
            this.nudPPers.TabIndex = 659;
            this.nudPPers.ValueChanged += new System.EventHandler(this.nudPPers_ValueChanged);
            // 
            // l_threshold_prox_ppers
            // 
            this.l_threshold_prox_ppers.Location = new System.Drawing.Point(6, 19);
            this.l_threshold_prox_ppers.Name = "l_threshold_prox_ppers";
            this.l_threshold_prox_ppers.Size = new System.Drawing.Size(46, 13);
            this.l_threshold_prox_ppers.TabIndex = 660;
            this.l_threshold_prox_ppers.Text = "PPERS:";
            // 
            // nud_threshold_prox_high
            // 
            this.nud_threshold_prox_high.Location = new System.Drawing.Point(49, 42);
            this.nud_threshold_prox_high.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_threshold_prox_high.Name = "nud_threshold_prox_high";
            this.nud_threshold_prox_high.Size = new System.Drawing.Size(55, 20);
            this.nud_threshold_prox_high.TabIndex = 661;
            this.nud_threshold_prox_high.ValueChanged += new System.EventHandler(this.nud_threshold_prox_ValueChanged);
            // 
            // l_threshold_prox_high
            // 
            this.l_threshold_prox_high.Location = new System.Drawing.Point(6, 45);
            this.l_threshold_prox_high.Name = "l_threshold_prox_high";
            this.l_threshold_prox_high.Size = new System.Drawing.Size(39, 13);
            this.l_threshold_prox_high.TabIndex = 662;
            this.l_threshold_prox_high.Text = "High:";
            // 
            // nud_threshold_prox_low
            // 
            this.nud_threshold_prox_low.Location = new System.Drawing.Point(42, 68);
            this.nud_threshold_prox_low.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_threshold_prox_low.Name = "nud_threshold_prox_low";
            this.nud_threshold_prox_low.Size = new System.Drawing.Size(55, 20);
            this.nud_threshold_prox_low.TabIndex = 663;
            this.nud_threshold_prox_low.ValueChanged += new System.EventHandler(this.nud_threshold_prox_ValueChanged);
            // 
            // l_threshold_prox_low
            // 
            this.l_threshold_prox_low.Location = new System.Drawing.Point(6, 71);
            this.l_threshold_prox_low.Name = "l_threshold_prox_low";
            this.l_threshold_prox_low.Size = new System.Drawing.Size(32, 13);
            this.l_threshold_prox_low.TabIndex = 664;
            this.l_threshold_prox_low.Text = "Low:";
            // 
            // grpBx_threshold_ALS
            // 
            this.grpBx_threshold_ALS.Controls.Add(this.lAPers);
            this.grpBx_threshold_ALS.Controls.Add(this.nudAPers);
            this.grpBx_threshold_ALS.Controls.Add(this.l_threshold_als_apers);
            this.grpBx_threshold_ALS.Controls.Add(this.nud_threshold_als_high);
            this.grpBx_threshold_ALS.Controls.Add(this.l_threshold_als_high);
            this.grpBx_threshold_ALS.Controls.Add(this.nud_threshold_als_low);
            this.grpBx_threshold_ALS.Controls.Add(this.l_threshold_als_low);
            this.grpBx_threshold_ALS.Location = new System.Drawing.Point(184, 10);
            this.grpBx_threshold_ALS.Name = "grpBx_threshold_ALS";
            this.grpBx_threshold_ALS.Size = new System.Drawing.Size(174, 116);
            this.grpBx_threshold_ALS.TabIndex = 665;
            this.grpBx_threshold_ALS.TabStop = false;
            this.grpBx_threshold_ALS.Text = "ALS";
            // 
            // lAPers
            // 
            this.lAPers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAPers.Location = new System.Drawing.Point(6, 97);
            this.lAPers.Name = "lAPers";
            this.lAPers.Size = new System.Drawing.Size(160, 13);
            this.lAPers.TabIndex = 666;
            this.lAPers.Text = "(Every ALS cycle)";
            this.lAPers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudAPers
            // 
            this.nudAPers.Location = new System.Drawing.Point(56, 16);
            this.nudAPers.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudAPers.Name = "nudAPers";
            this.nudAPers.Size = new System.Drawing.Size(55, 20);
            this.nudAPers.TabIndex = 667;
            this.nudAPers.ValueChanged += new System.EventHandler(this.nudAPers_ValueChanged);
            // 
            // l_threshold_als_apers
            // 
            this.l_threshold_als_apers.Location = new System.Drawing.Point(6, 19);
            this.l_threshold_als_apers.Name = "l_threshold_als_apers";
            this.l_threshold_als_apers.Size = new System.Drawing.Size(46, 13);
            this.l_threshold_als_apers.TabIndex = 668;
            this.l_threshold_als_apers.Text = "APERS:";
            // 
            // nud_threshold_als_high
            // 
            this.nud_threshold_als_high.Location = new System.Drawing.Point(49, 42);
            this.nud_threshold_als_high.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_threshold_als_high.Name = "nud_threshold_als_high";
            this.nud_threshold_als_high.Size = new System.Drawing.Size(55, 20);
            this.nud_threshold_als_high.TabIndex = 669;
            this.nud_threshold_als_high.ValueChanged += new System.EventHandler(this.nud_threshold_als_ValueChanged);
            // 
            // l_threshold_als_high
            // 
            this.l_threshold_als_high.Location = new System.Drawing.Point(6, 45);
            this.l_threshold_als_high.Name = "l_threshold_als_high";
            this.l_threshold_als_high.Size = new System.Drawing.Size(39, 13);
            this.l_threshold_als_high.TabIndex = 670;
            this.l_threshold_als_high.Text = "High:";
            // 
            // nud_threshold_als_low
            // 
            this.nud_threshold_als_low.Location = new System.Drawing.Point(42, 68);
            this.nud_threshold_als_low.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_threshold_als_low.Name = "nud_threshold_als_low";
            this.nud_threshold_als_low.Size = new System.Drawing.Size(55, 20);
            this.nud_threshold_als_low.TabIndex = 671;
            this.nud_threshold_als_low.ValueChanged += new System.EventHandler(this.nud_threshold_als_ValueChanged);
            // 
            // l_threshold_als_low
            // 
            this.l_threshold_als_low.Location = new System.Drawing.Point(6, 71);
            this.l_threshold_als_low.Name = "l_threshold_als_low";
            this.l_threshold_als_low.Size = new System.Drawing.Size(32, 13);
            this.l_threshold_als_low.TabIndex = 672;
            this.l_threshold_als_low.Text = "Low:";
            // 
            // tabInputRegRAM
            // 
            this.tabInputRegRAM.Controls.Add(this.b_ram_writeRAMZero);
            this.tabInputRegRAM.Controls.Add(this.l_regRAM_NumberOfSelectedNibblesShow);
            this.tabInputRegRAM.Controls.Add(this.rtbRam);
            this.tabInputRegRAM.Controls.Add(this.b_ram_readRAM);
            this.tabInputRegRAM.Controls.Add(this.b_ram_writeRAM);
            this.tabInputRegRAM.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegRAM.Name = "tabInputRegRAM";
            this.tabInputRegRAM.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegRAM.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegRAM.TabIndex = 673;
            this.tabInputRegRAM.Text = "RAM";
            this.tabInputRegRAM.UseVisualStyleBackColor = true;
            // 
            // b_ram_writeRAMZero
            // 
            this.b_ram_writeRAMZero.Location = new System.Drawing.Point(302, 62);
            this.b_ram_writeRAMZero.Name = "b_ram_writeRAMZero";
            this.b_ram_writeRAMZero.Size = new System.Drawing.Size(72, 23);
            this.b_ram_writeRAMZero.TabIndex = 674;
            this.b_ram_writeRAMZero.Text = "Zero RAM";
            this.b_ram_writeRAMZero.UseVisualStyleBackColor = true;
            this.b_ram_writeRAMZero.Click += new System.EventHandler(this.b_ram_writeRAMZero_Click);
            // 
            // l_regRAM_NumberOfSelectedNibblesShow
            // 
            this.l_regRAM_NumberOfSelectedNibblesShow.Location = new System.Drawing.Point(302, 92);
            this.l_regRAM_NumberOfSelectedNibblesShow.Name = "l_regRAM_NumberOfSelectedNibblesShow";
            this.l_regRAM_NumberOfSelectedNibblesShow.Size = new System.Drawing.Size(75, 26);
            this.l_regRAM_NumberOfSelectedNibblesShow.TabIndex = 675;
            this.l_regRAM_NumberOfSelectedNibblesShow.Text = "RAM";
            // 
            // rtbRam
            // 
            this.rtbRam.Location = new System.Drawing.Point(6, 6);
            this.rtbRam.Name = "rtbRam";
            this.rtbRam.Text = "";
            this.rtbRam.Size = new System.Drawing.Size(290, 180);
            this.rtbRam.TabIndex = 676;
            // 
            // b_ram_readRAM
            // 
            this.b_ram_readRAM.Location = new System.Drawing.Point(302, 6);
            this.b_ram_readRAM.Name = "b_ram_readRAM";
            this.b_ram_readRAM.Size = new System.Drawing.Size(72, 23);
            this.b_ram_readRAM.TabIndex = 677;
            this.b_ram_readRAM.Text = "Read RAM";
            this.b_ram_readRAM.UseVisualStyleBackColor = true;
            this.b_ram_readRAM.Click += new System.EventHandler(this.b_ram_readRAM_Click);
            // 
            // b_ram_writeRAM
            // 
            this.b_ram_writeRAM.Location = new System.Drawing.Point(302, 34);
            this.b_ram_writeRAM.Name = "b_ram_writeRAM";
            this.b_ram_writeRAM.Size = new System.Drawing.Size(72, 23);
            this.b_ram_writeRAM.TabIndex = 678;
            this.b_ram_writeRAM.Text = "Write RAM";
            this.b_ram_writeRAM.UseVisualStyleBackColor = true;
            this.b_ram_writeRAM.Click += new System.EventHandler(this.b_ram_writeRAM_Click);
            // 
            // tabInputRegGesture
            // 
            this.tabInputRegGesture.Controls.Add(this.cbAutoCalOffset);
            this.tabInputRegGesture.Controls.Add(this.bRegSaveOffset);
            this.tabInputRegGesture.Controls.Add(this.lGestureGPULSE);
            this.tabInputRegGesture.Controls.Add(this.lab_GestLEDBoost);
            this.tabInputRegGesture.Controls.Add(this.cbGestLEDBoost);
            this.tabInputRegGesture.Controls.Add(this.chkBx_gesture_gmode);
            this.tabInputRegGesture.Controls.Add(this.nud_gesture_gpulse);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gpulse);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gplen);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gldrive);
            this.tabInputRegGesture.Controls.Add(this.grpBx_gesture_offset);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gplen);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gldrive);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gwtime);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gdims);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gwtime);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_ggain);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gdims);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_ggain);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gexpers);
            this.tabInputRegGesture.Controls.Add(this.grpBx_gesture_mask);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gxpers);
            this.tabInputRegGesture.Controls.Add(this.cmboBox_gesture_gfifoth);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gfifoth);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gexth);
            this.tabInputRegGesture.Controls.Add(this.nud_gesture_gexth);
            this.tabInputRegGesture.Controls.Add(this.l_gesture_gpenth);
            this.tabInputRegGesture.Controls.Add(this.nud_gesture_gpenth);
            this.tabInputRegGesture.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegGesture.Name = "tabInputRegGesture";
            this.tabInputRegGesture.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegGesture.Size = new System.Drawing.Size(379, 192);
            this.tabInputRegGesture.TabIndex = 679;
            this.tabInputRegGesture.Text = "Gesture";
            this.tabInputRegGesture.UseVisualStyleBackColor = true;
            // 
            // cbAutoCalOffset
            // 
            this.cbAutoCalOffset.Location = new System.Drawing.Point(244, 168);
            this.cbAutoCalOffset.Name = "cbAutoCalOffset";
            this.cbAutoCalOffset.Size = new System.Drawing.Size(70, 17);
            this.cbAutoCalOffset.TabIndex = 680;
            this.cbAutoCalOffset.Text = "Auto Cal";
            this.cbAutoCalOffset.UseVisualStyleBackColor = true;
            this.cbAutoCalOffset.CheckedChanged += new System.EventHandler(this.cbAutoCalOffset_CheckedChanged);
            // 
            // bRegSaveOffset
            // 
            this.bRegSaveOffset.Location = new System.Drawing.Point(320, 165);
            this.bRegSaveOffset.Name = "bRegSaveOffset";
            this.bRegSaveOffset.Size = new System.Drawing.Size(53, 23);
            this.bRegSaveOffset.TabIndex = 681;
            this.bRegSaveOffset.Text = "Save";
            this.bRegSaveOffset.UseVisualStyleBackColor = true;
            this.bRegSaveOffset.Click += new System.EventHandler(this.bRegSaveOffset_Click);
            // 
            // lGestureGPULSE
            // 
            this.lGestureGPULSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lGestureGPULSE.Location = new System.Drawing.Point(226, 150);
            this.lGestureGPULSE.Name = "lGestureGPULSE";
            this.lGestureGPULSE.Size = new System.Drawing.Size(70, 13);
            this.lGestureGPULSE.TabIndex = 682;
            this.lGestureGPULSE.Text = "(2 pulses)";
            this.lGestureGPULSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_GestLEDBoost
            // 
            this.lab_GestLEDBoost.Location = new System.Drawing.Point(248, 11);
            this.lab_GestLEDBoost.Name = "lab_GestLEDBoost";
            this.lab_GestLEDBoost.Size = new System.Drawing.Size(64, 13);
            this.lab_GestLEDBoost.TabIndex = 683;
            this.lab_GestLEDBoost.Text = "LEDBOOST:";
        }

        private void InitializeComponentPart4()
        {
            // 
            // gbInputFuncProx
            // 
            this.gbInputFuncProx.Controls.Add(this.sldrProxRelease);
            this.gbInputFuncProx.Controls.Add(this.lProxReleaseThresh);
            this.gbInputFuncProx.Controls.Add(this.nFcnProxSet);
            this.gbInputFuncProx.Controls.Add(this.tProxReleaseThresh);
            this.gbInputFuncProx.Controls.Add(this.sldrProxDetect);
            this.gbInputFuncProx.Location = new System.Drawing.Point(3, 3);
            this.gbInputFuncProx.Name = "gbInputFuncProx";
            this.gbInputFuncProx.Size = new System.Drawing.Size(186, 208);
            this.gbInputFuncProx.TabIndex = 684;
            this.gbInputFuncProx.TabStop = false;
            this.gbInputFuncProx.Text = "PROX";
            // 
            // lProxDetectThresh
            // 
            this.lProxDetectThresh.Location = new System.Drawing.Point(6, 46);
            this.lProxDetectThresh.Name = "lProxDetectThresh";
            this.lProxDetectThresh.Size = new System.Drawing.Size(45, 13);
            this.lProxDetectThresh.TabIndex = 685;
            this.lProxDetectThresh.Text = "Detect:";
            // 
            // tProxDetectThresh
            // 
            this.tProxDetectThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tProxDetectThresh.Location = new System.Drawing.Point(52, 46);
            this.tProxDetectThresh.Name = "tProxDetectThresh";
            this.tProxDetectThresh.Size = new System.Drawing.Size(40, 13);
            this.tProxDetectThresh.TabIndex = 686;
            this.tProxDetectThresh.Text = "0";
            this.tProxDetectThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_cbTestProxSamples
            // 
            this.l_cbTestProxSamples.Location = new System.Drawing.Point(6, 20);
            this.l_cbTestProxSamples.Name = "l_cbTestProxSamples";
            this.l_cbTestProxSamples.Size = new System.Drawing.Size(50, 13);
            this.l_cbTestProxSamples.TabIndex = 687;
            this.l_cbTestProxSamples.Text = "Samples:";
            // 
            // cbTestProxSamples
            // 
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
            "100"});
            this.cbTestProxSamples.Location = new System.Drawing.Point(58, 17);
            this.cbTestProxSamples.Name = "cbTestProxSamples";
            this.cbTestProxSamples.Size = new System.Drawing.Size(50, 21);
            this.cbTestProxSamples.TabIndex = 688;
            this.cbTestProxSamples.Text = "16";
            this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);
            // 
            // cbStdevSelect
            // 
            this.cbStdevSelect.DropDownHeight = 130;
            this.cbStdevSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStdevSelect.FormattingEnabled = true;
            this.cbStdevSelect.IntegralHeight = false;
            this.cbStdevSelect.Items.AddRange(new object[] {
            "1 Stdev",
            "2 Stdev",
            "3 Stdev",
            "4 Stdev",
            "5 Stdev"});
            this.cbStdevSelect.Location = new System.Drawing.Point(112, 17);
            this.cbStdevSelect.Name = "cbStdevSelect";
            this.cbStdevSelect.Size = new System.Drawing.Size(68, 21);
            this.cbStdevSelect.TabIndex = 689;
            // 
            // sldrProxRelease
            // 
            this.sldrProxRelease.Location = new System.Drawing.Point(6, 124);
            this.sldrProxRelease.Maximum = 255;
            this.sldrProxRelease.TickFrequency = 16;
            this.sldrProxRelease.Name = "sldrProxRelease";
            this.sldrProxRelease.Size = new System.Drawing.Size(175, 45);
            this.sldrProxRelease.TabIndex = 690;
            this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);
            // 
            // lProxReleaseThresh
            // 
            this.lProxReleaseThresh.Location = new System.Drawing.Point(6, 108);
            this.lProxReleaseThresh.Name = "lProxReleaseThresh";
            this.lProxReleaseThresh.Size = new System.Drawing.Size(50, 13);
            this.lProxReleaseThresh.TabIndex = 691;
            this.lProxReleaseThresh.Text = "Release:";
            // 
            // nFcnProxSet
            // 
            this.nFcnProxSet.Location = new System.Drawing.Point(130, 178);
            this.nFcnProxSet.Name = "nFcnProxSet";
            this.nFcnProxSet.Size = new System.Drawing.Size(50, 23);
            this.nFcnProxSet.TabIndex = 692;
            this.nFcnProxSet.Text = "Set";
            this.nFcnProxSet.UseVisualStyleBackColor = true;
            this.nFcnProxSet.Click += new System.EventHandler(this.nFcnProxSet_Click);
            // 
            // tProxReleaseThresh
            // 
            this.tProxReleaseThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tProxReleaseThresh.Location = new System.Drawing.Point(56, 108);
            this.tProxReleaseThresh.Name = "tProxReleaseThresh";
            this.tProxReleaseThresh.Size = new System.Drawing.Size(40, 13);
            this.tProxReleaseThresh.TabIndex = 693;
            this.tProxReleaseThresh.Text = "0";
            this.tProxReleaseThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sldrProxDetect
            // 
            this.sldrProxDetect.Location = new System.Drawing.Point(6, 62);
            this.sldrProxDetect.Maximum = 255;
            this.sldrProxDetect.TickFrequency = 16;
            this.sldrProxDetect.Name = "sldrProxDetect";
            this.sldrProxDetect.Size = new System.Drawing.Size(175, 45);
            this.sldrProxDetect.TabIndex = 694;
            this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);
            // 
            // gbFuncGesture
            // 
            this.gbFuncGesture.Controls.Add(this.cbFuncGPULSE);
            this.gbFuncGesture.Controls.Add(this.lFuncGPULSE);
            this.gbFuncGesture.Controls.Add(this.label1);
            this.gbFuncGesture.Controls.Add(this.cbFuncGFIFOTH);
            this.gbFuncGesture.Controls.Add(this.lab_cbFuncGFIFOTH);
            this.gbFuncGesture.Controls.Add(this.cbFuncLEDBoost);
            this.gbFuncGesture.Controls.Add(this.cbFuncGPLEN);
            this.gbFuncGesture.Controls.Add(this.cbFuncGLDRIVE);
            this.gbFuncGesture.Controls.Add(this.lab_cbFuncGPLEN);
            this.gbFuncGesture.Controls.Add(this.lab_cbFuncGLDRIVE);
            this.gbFuncGesture.Controls.Add(this.lab_nudFuncGPULSE);
            this.gbFuncGesture.Location = new System.Drawing.Point(193, 78);
            this.gbFuncGesture.Name = "gbFuncGesture";
            this.gbFuncGesture.Size = new System.Drawing.Size(188, 133);
            this.gbFuncGesture.TabIndex = 695;
            this.gbFuncGesture.TabStop = false;
            this.gbFuncGesture.Text = "GESTURE";
            // 
            // cbFuncGPULSE
            // 
            this.cbFuncGPULSE.DropDownHeight = 130;
            this.cbFuncGPULSE.FormattingEnabled = true;
            this.cbFuncGPULSE.IntegralHeight = false;
            this.cbFuncGPULSE.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64"});
            this.cbFuncGPULSE.Location = new System.Drawing.Point(70, 17);
            this.cbFuncGPULSE.Name = "cbFuncGPULSE";
            this.cbFuncGPULSE.Size = new System.Drawing.Size(50, 21);
            this.cbFuncGPULSE.TabIndex = 696;
            this.cbFuncGPULSE.SelectedIndexChanged += new System.EventHandler(this.cbFuncGPULSE_SelectedIndexChanged);
            // 
            // lFuncGPULSE
            // 
            this.lFuncGPULSE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncGPULSE.Location = new System.Drawing.Point(70, 40);
            this.lFuncGPULSE.Name = "lFuncGPULSE";
            this.lFuncGPULSE.Size = new System.Drawing.Size(112, 13);
            this.lFuncGPULSE.TabIndex = 697;
            this.lFuncGPULSE.Text = "(GPULSE = 0)";
            this.lFuncGPULSE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 698;
            this.label1.Text = "LED Boost:";
            // 
            // cbFuncGFIFOTH
            // 
            this.cbFuncGFIFOTH.DropDownHeight = 130;
            this.cbFuncGFIFOTH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFuncGFIFOTH.FormattingEnabled = true;
            this.cbFuncGFIFOTH.IntegralHeight = false;
            this.cbFuncGFIFOTH.Items.AddRange(new object[] {
            "1",
            "4",
            "8",
            "16"});
            this.cbFuncGFIFOTH.Location = new System.Drawing.Point(134, 103);
            this.cbFuncGFIFOTH.Name = "cbFuncGFIFOTH";
            this.cbFuncGFIFOTH.Size = new System.Drawing.Size(48, 21);
            this.cbFuncGFIFOTH.TabIndex = 699;
            // 
            // lab_cbFuncGFIFOTH
            // 
            this.lab_cbFuncGFIFOTH.Location = new System.Drawing.Point(134, 82);
            this.lab_cbFuncGFIFOTH.Name = "lab_cbFuncGFIFOTH";
            this.lab_cbFuncGFIFOTH.Size = new System.Drawing.Size(50, 13);
            this.lab_cbFuncGFIFOTH.TabIndex = 700;
            this.lab_cbFuncGFIFOTH.Text = "FIFO TH:";
            // 
            // cbFuncLEDBoost
            // 
            this.cbFuncLEDBoost.DropDownHeight = 130;
            this.cbFuncLEDBoost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFuncLEDBoost.FormattingEnabled = true;
            this.cbFuncLEDBoost.IntegralHeight = false;
            this.cbFuncLEDBoost.Items.AddRange(new object[] {
            "100%",
            "150%",
            "200%",
            "300%"});
            this.cbFuncLEDBoost.Location = new System.Drawing.Point(70, 103);
            this.cbFuncLEDBoost.Name = "cbFuncLEDBoost";
            this.cbFuncLEDBoost.Size = new System.Drawing.Size(60, 21);
            this.cbFuncLEDBoost.TabIndex = 701;
            // 
            // cbFuncGPLEN
            // 
            this.cbFuncGPLEN.DropDownHeight = 130;
            this.cbFuncGPLEN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFuncGPLEN.FormattingEnabled = true;
            this.cbFuncGPLEN.IntegralHeight = false;
            this.cbFuncGPLEN.Items.AddRange(new object[] {
            "4 us",
            "8 us",
            "16 us",
            "32 us"});
            this.cbFuncGPLEN.Location = new System.Drawing.Point(70, 55);
            this.cbFuncGPLEN.Name = "cbFuncGPLEN";
            this.cbFuncGPLEN.Size = new System.Drawing.Size(60, 21);
            this.cbFuncGPLEN.TabIndex = 702;
            // 
            // cbFuncGLDRIVE
            // 
            this.cbFuncGLDRIVE.DropDownHeight = 130;
            this.cbFuncGLDRIVE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFuncGLDRIVE.FormattingEnabled = true;
            this.cbFuncGLDRIVE.IntegralHeight = false;
            this.cbFuncGLDRIVE.Items.AddRange(new object[] {
            "100%",
            "50%",
            "25%",
            "12.5%"});
            this.cbFuncGLDRIVE.Location = new System.Drawing.Point(70, 79);
            this.cbFuncGLDRIVE.Name = "cbFuncGLDRIVE";
            this.cbFuncGLDRIVE.Size = new System.Drawing.Size(60, 21);
            this.cbFuncGLDRIVE.TabIndex = 703;
            // 
            // lab_cbFuncGPLEN
            // 
            this.lab_cbFuncGPLEN.Location = new System.Drawing.Point(6, 58);
            this.lab_cbFuncGPLEN.Name = "lab_cbFuncGPLEN";
            this.lab_cbFuncGPLEN.Size = new System.Drawing.Size(60, 13);
            this.lab_cbFuncGPLEN.TabIndex = 704;
            this.lab_cbFuncGPLEN.Text = "Pulse Len:";
            // 
            // lab_cbFuncGLDRIVE
            // 
            this.lab_cbFuncGLDRIVE.Location = new System.Drawing.Point(6, 82);
            this.lab_cbFuncGLDRIVE.Name = "lab_cbFuncGLDRIVE";
            this.lab_cbFuncGLDRIVE.Size = new System.Drawing.Size(60, 13);
            this.lab_cbFuncGLDRIVE.TabIndex = 705;
            this.lab_cbFuncGLDRIVE.Text = "LED Drive:";
            // 
            // lab_nudFuncGPULSE
            // 
            this.lab_nudFuncGPULSE.Location = new System.Drawing.Point(6, 20);
            this.lab_nudFuncGPULSE.Name = "lab_nudFuncGPULSE";
            this.lab_nudFuncGPULSE.Size = new System.Drawing.Size(60, 13);
            this.lab_nudFuncGPULSE.TabIndex = 706;
            this.lab_nudFuncGPULSE.Text = "GPULSE:";
            // 
            // gbInputFuncALSSensor
            // 
            this.gbInputFuncALSSensor.Controls.Add(this.nFcnALSTime);
            this.gbInputFuncALSSensor.Controls.Add(this.l_nFcnALSGain);
            this.gbInputFuncALSSensor.Controls.Add(this.nFcnALSGain);
            this.gbInputFuncALSSensor.Controls.Add(this.l_nFcnALSTime);
            this.gbInputFuncALSSensor.Controls.Add(this.nFcnATime);
            this.gbInputFuncALSSensor.Location = new System.Drawing.Point(193, 3);
            this.gbInputFuncALSSensor.Name = "gbInputFuncALSSensor";
            this.gbInputFuncALSSensor.Size = new System.Drawing.Size(188, 72);
            this.gbInputFuncALSSensor.TabIndex = 707;
            this.gbInputFuncALSSensor.TabStop = false;
            this.gbInputFuncALSSensor.Text = "ALS";
            // 
            // nFcnALSTime
            // 
            this.nFcnALSTime.DropDownHeight = 130;
            this.nFcnALSTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nFcnALSTime.FormattingEnabled = true;
            this.nFcnALSTime.IntegralHeight = false;
            this.nFcnALSTime.Items.AddRange(new object[] {
            "2.78",
            "5.56",
            "27.8",
            "50",
            "100",
            "200",
            "400",
            "711.68"});
            this.nFcnALSTime.Location = new System.Drawing.Point(70, 17);
            this.nFcnALSTime.Name = "nFcnALSTime";
            this.nFcnALSTime.Size = new System.Drawing.Size(60, 21);
            this.nFcnALSTime.TabIndex = 708;
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.nFcnALSTime_SelectedIndexChanged);
            // 
            // l_nFcnALSGain
            // 
            this.l_nFcnALSGain.Location = new System.Drawing.Point(6, 46);
            this.l_nFcnALSGain.Name = "l_nFcnALSGain";
            this.l_nFcnALSGain.Size = new System.Drawing.Size(60, 13);
            this.l_nFcnALSGain.TabIndex = 709;
            this.l_nFcnALSGain.Text = "Gain:";
            // 
            // nFcnALSGain
            // 
            this.nFcnALSGain.DropDownHeight = 130;
            this.nFcnALSGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nFcnALSGain.FormattingEnabled = true;
            this.nFcnALSGain.IntegralHeight = false;
            this.nFcnALSGain.Items.AddRange(new object[] {
            "1x",
            "4x",
            "16x",
            "64x"});
            this.nFcnALSGain.Location = new System.Drawing.Point(70, 43);
            this.nFcnALSGain.Name = "nFcnALSGain";
            this.nFcnALSGain.Size = new System.Drawing.Size(60, 21);
            this.nFcnALSGain.TabIndex = 710;
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.nFcnALSGain_SelectedIndexChanged);
            // 
            // l_nFcnALSTime
            // 
            this.l_nFcnALSTime.Location = new System.Drawing.Point(6, 20);
            this.l_nFcnALSTime.Name = "l_nFcnALSTime";
            this.l_nFcnALSTime.Size = new System.Drawing.Size(60, 13);
            this.l_nFcnALSTime.TabIndex = 711;
            this.l_nFcnALSTime.Text = "Time (ms):";
            // 
            // nFcnATime
            // 
            this.nFcnATime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnATime.Location = new System.Drawing.Point(132, 20);
            this.nFcnATime.Name = "nFcnATime";
            this.nFcnATime.Size = new System.Drawing.Size(54, 13);
            this.nFcnATime.TabIndex = 712;
            this.nFcnATime.Text = "0 ms";
            this.nFcnATime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabInputAdapt
            // 
            this.tabInputAdapt.Controls.Add(this.tabControl1);
            this.tabInputAdapt.Location = new System.Drawing.Point(4, 22);
            this.tabInputAdapt.Name = "tabInputAdapt";
            this.tabInputAdapt.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputAdapt.Size = new System.Drawing.Size(387, 218);
            this.tabInputAdapt.TabIndex = 713;
            this.tabInputAdapt.Text = "Adapt";
            this.tabInputAdapt.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabInputTestBaseline);
            this.tabControl1.Controls.Add(this.tabInputTestDataCal);
            this.tabControl1.Controls.Add(this.tabInputTestControls);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(387, 218);
            this.tabControl1.TabIndex = 714;
            // 
            // tabInputTestBaseline
            // 
            this.tabInputTestBaseline.Controls.Add(this.nNoiseStdev);
            this.tabInputTestBaseline.Controls.Add(this.tbGestureThresholdRuntFactor);
            this.tabInputTestBaseline.Controls.Add(this.cbBaselineAutoCal);
            this.tabInputTestBaseline.Controls.Add(this.nGestureRuntThresh);
            this.tabInputTestBaseline.Controls.Add(this.nGestureExitThresh);
            this.tabInputTestBaseline.Controls.Add(this.nGestureEntryThresh);
            this.tabInputTestBaseline.Controls.Add(this.tbGestureThresholdExitFactor);
            this.tabInputTestBaseline.Controls.Add(this.nBaseline2Threshold);
            this.tabInputTestBaseline.Controls.Add(this.nSlowBaselineFilter);
            this.tabInputTestBaseline.Controls.Add(this.nMedBaselineFilter);
            this.tabInputTestBaseline.Controls.Add(this.nFastBaselineFilter);
            this.tabInputTestBaseline.Controls.Add(this.cbGNumStdevs);
            this.tabInputTestBaseline.Controls.Add(this.nBaselineAverage);
            this.tabInputTestBaseline.Location = new System.Drawing.Point(4, 22);
            this.tabInputTestBaseline.Name = "tabInputTestBaseline";
            this.tabInputTestBaseline.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputTestBaseline.Size = new System.Drawing.Size(379, 192);
            this.tabInputTestBaseline.TabIndex = 715;
            this.tabInputTestBaseline.Text = "Baseline";
            this.tabInputTestBaseline.UseVisualStyleBackColor = true;
            // 
            // nNoiseStdev
            // 
            this.nNoiseStdev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nNoiseStdev.Location = new System.Drawing.Point(6, 113);
            this.nNoiseStdev.Name = "nNoiseStdev";
            this.nNoiseStdev.Size = new System.Drawing.Size(60, 13);
            this.nNoiseStdev.TabIndex = 716;
            this.nNoiseStdev.Text = "0";
            this.nNoiseStdev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbGestureThresholdRuntFactor
            // 
            this.tbGestureThresholdRuntFactor.Location = new System.Drawing.Point(6, 32);
            this.tbGestureThresholdRuntFactor.Name = "tbGestureThresholdRuntFactor";
            this.tbGestureThresholdRuntFactor.Size = new System.Drawing.Size(50, 20);
            this.tbGestureThresholdRuntFactor.TabIndex = 717;
            this.tbGestureThresholdRuntFactor.Text = "1.5";
            this.tbGestureThresholdRuntFactor.TextChanged += new System.EventHandler(this.tbGestureThresholdRuntFactor_TextChanged);
            // 
            // cbBaselineAutoCal
            // 
            this.cbBaselineAutoCal.AutoSize = true;
            this.cbBaselineAutoCal.Location = new System.Drawing.Point(6, 8);
            this.cbBaselineAutoCal.Name = "cbBaselineAutoCal";
            this.cbBaselineAutoCal.Size = new System.Drawing.Size(80, 17);
            this.cbBaselineAutoCal.TabIndex = 718;
            this.cbBaselineAutoCal.Text = "Auto Cal";
            this.cbBaselineAutoCal.UseVisualStyleBackColor = true;
            this.cbBaselineAutoCal.CheckedChanged += new System.EventHandler(this.cbBaselineAutoCal_CheckedChanged);
            // 
            // nGestureRuntThresh
            // 
            this.nGestureRuntThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGestureRuntThresh.Location = new System.Drawing.Point(6, 139);
            this.nGestureRuntThresh.Name = "nGestureRuntThresh";
            this.nGestureRuntThresh.Size = new System.Drawing.Size(60, 13);
            this.nGestureRuntThresh.TabIndex = 719;
            this.nGestureRuntThresh.Text = "0";
            this.nGestureRuntThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGestureExitThresh
            // 
            this.nGestureExitThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGestureExitThresh.Location = new System.Drawing.Point(6, 165);
            this.nGestureExitThresh.Name = "nGestureExitThresh";
            this.nGestureExitThresh.Size = new System.Drawing.Size(60, 13);
            this.nGestureExitThresh.TabIndex = 720;
            this.nGestureExitThresh.Text = "0";
            this.nGestureExitThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGestureEntryThresh
            // 
            this.nGestureEntryThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGestureEntryThresh.Location = new System.Drawing.Point(91, 35);
            this.nGestureEntryThresh.Name = "nGestureEntryThresh";
            this.nGestureEntryThresh.Size = new System.Drawing.Size(60, 13);
            this.nGestureEntryThresh.TabIndex = 721;
            this.nGestureEntryThresh.Text = "0";
            this.nGestureEntryThresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbGestureThresholdExitFactor
            // 
            this.tbGestureThresholdExitFactor.Location = new System.Drawing.Point(6, 58);
            this.tbGestureThresholdExitFactor.Name = "tbGestureThresholdExitFactor";
            this.tbGestureThresholdExitFactor.Size = new System.Drawing.Size(50, 20);
            this.tbGestureThresholdExitFactor.TabIndex = 722;
            this.tbGestureThresholdExitFactor.Text = "1.5";
            this.tbGestureThresholdExitFactor.TextChanged += new System.EventHandler(this.tbGestureThresholdExitFactor_TextChanged);
            // 
            // nBaseline2Threshold
            // 
            this.nBaseline2Threshold.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nBaseline2Threshold.Location = new System.Drawing.Point(91, 61);
            this.nBaseline2Threshold.Name = "nBaseline2Threshold";
            this.nBaseline2Threshold.Size = new System.Drawing.Size(60, 13);
            this.nBaseline2Threshold.TabIndex = 723;
            this.nBaseline2Threshold.Text = "0";
            this.nBaseline2Threshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nSlowBaselineFilter
            // 
            this.nSlowBaselineFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nSlowBaselineFilter.Location = new System.Drawing.Point(91, 87);
            this.nSlowBaselineFilter.Name = "nSlowBaselineFilter";
            this.nSlowBaselineFilter.Size = new System.Drawing.Size(60, 13);
            this.nSlowBaselineFilter.TabIndex = 724;
            this.nSlowBaselineFilter.Text = "0";
            this.nSlowBaselineFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nMedBaselineFilter
            // 
            this.nMedBaselineFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nMedBaselineFilter.Location = new System.Drawing.Point(91, 113);
            this.nMedBaselineFilter.Name = "nMedBaselineFilter";
            this.nMedBaselineFilter.Size = new System.Drawing.Size(60, 13);
            this.nMedBaselineFilter.TabIndex = 725;
            this.nMedBaselineFilter.Text = "0";
            this.nMedBaselineFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFastBaselineFilter
            // 
            this.nFastBaselineFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFastBaselineFilter.Location = new System.Drawing.Point(91, 139);
            this.nFastBaselineFilter.Name = "nFastBaselineFilter";
            this.nFastBaselineFilter.Size = new System.Drawing.Size(60, 13);
            this.nFastBaselineFilter.TabIndex = 726;
            this.nFastBaselineFilter.Text = "0";
            this.nFastBaselineFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbGNumStdevs
            // 
            this.cbGNumStdevs.DropDownHeight = 130;
            this.cbGNumStdevs.FormattingEnabled = true;
            this.cbGNumStdevs.IntegralHeight = false;
            this.cbGNumStdevs.Items.AddRange(new object[] {
            "2.0",
            "2.2",
            "2.4",
            "2.6",
            "2.8",
            "3.0",
            "3.2",
            "3.4",
            "3.6",
            "3.8",
            "4.0"});
            this.cbGNumStdevs.Location = new System.Drawing.Point(6, 84);
            this.cbGNumStdevs.Name = "cbGNumStdevs";
            this.cbGNumStdevs.Size = new System.Drawing.Size(75, 21);
            this.cbGNumStdevs.TabIndex = 727;
            this.cbGNumStdevs.Text = "2.0";
            // 
            // nBaselineAverage
            // 
            this.nBaselineAverage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nBaselineAverage.Location = new System.Drawing.Point(91, 165);
            this.nBaselineAverage.Name = "nBaselineAverage";
            this.nBaselineAverage.Size = new System.Drawing.Size(60, 13);
            this.nBaselineAverage.TabIndex = 728;
            this.nBaselineAverage.Text = "0";
            this.nBaselineAverage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabInputTestDataCal
            // 
            this.tabInputTestDataCal.Controls.Add(this.bGestureScale2EEPROM);
            this.tabInputTestDataCal.Controls.Add(this.bGestureOffset2EEPROM);
            this.tabInputTestDataCal.Controls.Add(this.label20);
            this.tabInputTestDataCal.Controls.Add(this.label21);
            this.tabInputTestDataCal.Controls.Add(this.label22);
            this.tabInputTestDataCal.Controls.Add(this.label23);
            this.tabInputTestDataCal.Controls.Add(this.nGEastOffsetReg);
            this.tabInputTestDataCal.Controls.Add(this.nGWestOffsetReg);
            this.tabInputTestDataCal.Controls.Add(this.nGSouthOffsetReg);
            this.tabInputTestDataCal.Controls.Add(this.nGNorthOffsetReg);
            this.tabInputTestDataCal.Controls.Add(this.nCalScaleCount);
            this.tabInputTestDataCal.Controls.Add(this.nGDataEastScaled);
            this.tabInputTestDataCal.Controls.Add(this.nGDataWestScaled);
            this.tabInputTestDataCal.Controls.Add(this.nGDataSouthScaled);
            this.tabInputTestDataCal.Controls.Add(this.nGDataNorthScaled);
            this.tabInputTestDataCal.Controls.Add(this.nGDataEastScaleFactor);
            this.tabInputTestDataCal.Controls.Add(this.nGDataWestScaleFactor);
            this.tabInputTestDataCal.Controls.Add(this.nGDataSouthScaleFactor);
            this.tabInputTestDataCal.Controls.Add(this.nGDataNorthScaleFactor);
            this.tabInputTestDataCal.Controls.Add(this.nGDataEastOffset);
            this.tabInputTestDataCal.Controls.Add(this.nGDataWestOffset);
            this.tabInputTestDataCal.Controls.Add(this.nGDataSouthOffset);
            this.tabInputTestDataCal.Controls.Add(this.nGDataNorthOffset);
            this.tabInputTestDataCal.Controls.Add(this.nGDataEastFilter);
            this.tabInputTestDataCal.Controls.Add(this.nGDataWestFilter);
            this.tabInputTestDataCal.Controls.Add(this.nGDataSouthFilter);
            this.tabInputTestDataCal.Controls.Add(this.nGDataNorthFilter);
            this.tabInputTestDataCal.Controls.Add(this.nGDataEastRaw);
            this.tabInputTestDataCal.Controls.Add(this.nGDataWestRaw);
            this.tabInputTestDataCal.Controls.Add(this.nGDataSouthRaw);
            this.tabInputTestDataCal.Controls.Add(this.nGDataNorthRaw);
            this.tabInputTestDataCal.Controls.Add(this.cbGesDataAutoCal);
            this.tabInputTestDataCal.Controls.Add(this.bGestureCalibrateScale);
            this.tabInputTestDataCal.Controls.Add(this.bLoadCalibration);
            this.tabInputTestDataCal.Controls.Add(this.bGestureCalibrateOffset);
            this.tabInputTestDataCal.Controls.Add(this.bGesClearCal);
            this.tabInputTestDataCal.Location = new System.Drawing.Point(4, 22);
            this.tabInputTestDataCal.Name = "tabInputTestDataCal";
            this.tabInputTestDataCal.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputTestDataCal.Size = new System.Drawing.Size(379, 192);
            this.tabInputTestDataCal.TabIndex = 729;
            this.tabInputTestDataCal.Text = "DataCal";
            this.tabInputTestDataCal.UseVisualStyleBackColor = true;
            // 
            // bGestureScale2EEPROM
            // 
            this.bGestureScale2EEPROM.Location = new System.Drawing.Point(240, 136);
            this.bGestureScale2EEPROM.Name = "bGestureScale2EEPROM";
            this.bGestureScale2EEPROM.Size = new System.Drawing.Size(135, 23);
            this.bGestureScale2EEPROM.TabIndex = 730;
            this.bGestureScale2EEPROM.Text = "Scale to EEPROM";
            this.bGestureScale2EEPROM.UseVisualStyleBackColor = true;
            this.bGestureScale2EEPROM.Click += new System.EventHandler(this.bGestureScale2EEPROM_Click);
            // 
            // bGestureOffset2EEPROM
            // 
            this.bGestureOffset2EEPROM.Location = new System.Drawing.Point(240, 110);
            this.bGestureOffset2EEPROM.Name = "bGestureOffset2EEPROM";
            this.bGestureOffset2EEPROM.Size = new System.Drawing.Size(135, 23);
            this.bGestureOffset2EEPROM.TabIndex = 731;
            this.bGestureOffset2EEPROM.Text = "Offset to EEPROM";
            this.bGestureOffset2EEPROM.UseVisualStyleBackColor = true;
            this.bGestureOffset2EEPROM.Click += new System.EventHandler(this.bGestureOffset2EEPROM_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(52, 13);
            this.label20.TabIndex = 732;
            this.label20.Text = "North";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(62, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 13);
            this.label21.TabIndex = 733;
            this.label21.Text = "South";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(118, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 13);
            this.label22.TabIndex = 734;
            this.label22.Text = "West";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(174, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 13);
            this.label23.TabIndex = 735;
            this.label23.Text = "East";
            // 
            // nGEastOffsetReg
            // 
            this.nGEastOffsetReg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGEastOffsetReg.Location = new System.Drawing.Point(174, 104);
            this.nGEastOffsetReg.Name = "nGEastOffsetReg";
            this.nGEastOffsetReg.Size = new System.Drawing.Size(52, 13);
            this.nGEastOffsetReg.TabIndex = 736;
            this.nGEastOffsetReg.Text = "0";
            this.nGEastOffsetReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGWestOffsetReg
            // 
            this.nGWestOffsetReg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGWestOffsetReg.Location = new System.Drawing.Point(118, 104);
            this.nGWestOffsetReg.Name = "nGWestOffsetReg";
            this.nGWestOffsetReg.Size = new System.Drawing.Size(52, 13);
            this.nGWestOffsetReg.TabIndex = 737;
            this.nGWestOffsetReg.Text = "0";
            this.nGWestOffsetReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGSouthOffsetReg
            // 
            this.nGSouthOffsetReg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGSouthOffsetReg.Location = new System.Drawing.Point(62, 104);
            this.nGSouthOffsetReg.Name = "nGSouthOffsetReg";
            this.nGSouthOffsetReg.Size = new System.Drawing.Size(52, 13);
            this.nGSouthOffsetReg.TabIndex = 738;
            this.nGSouthOffsetReg.Text = "0";
            this.nGSouthOffsetReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGNorthOffsetReg
            // 
            this.nGNorthOffsetReg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGNorthOffsetReg.Location = new System.Drawing.Point(6, 104);
            this.nGNorthOffsetReg.Name = "nGNorthOffsetReg";
            this.nGNorthOffsetReg.Size = new System.Drawing.Size(52, 13);
            this.nGNorthOffsetReg.TabIndex = 739;
            this.nGNorthOffsetReg.Text = "0";
            this.nGNorthOffsetReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nCalScaleCount
            // 
            this.nCalScaleCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nCalScaleCount.Location = new System.Drawing.Point(100, 136);
            this.nCalScaleCount.Name = "nCalScaleCount";
            this.nCalScaleCount.Size = new System.Drawing.Size(60, 13);
            this.nCalScaleCount.TabIndex = 740;
            this.nCalScaleCount.Text = "0";
            this.nCalScaleCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataEastScaled
            // 
            this.nGDataEastScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataEastScaled.Location = new System.Drawing.Point(174, 88);
            this.nGDataEastScaled.Name = "nGDataEastScaled";
            this.nGDataEastScaled.Size = new System.Drawing.Size(52, 13);
            this.nGDataEastScaled.TabIndex = 741;
            this.nGDataEastScaled.Text = "0";
            this.nGDataEastScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataWestScaled
            // 
            this.nGDataWestScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataWestScaled.Location = new System.Drawing.Point(118, 88);
            this.nGDataWestScaled.Name = "nGDataWestScaled";
            this.nGDataWestScaled.Size = new System.Drawing.Size(52, 13);
            this.nGDataWestScaled.TabIndex = 742;
            this.nGDataWestScaled.Text = "0";
            this.nGDataWestScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataSouthScaled
            // 
            this.nGDataSouthScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataSouthScaled.Location = new System.Drawing.Point(62, 88);
            this.nGDataSouthScaled.Name = "nGDataSouthScaled";
            this.nGDataSouthScaled.Size = new System.Drawing.Size(52, 13);
            this.nGDataSouthScaled.TabIndex = 743;
            this.nGDataSouthScaled.Text = "0";
            this.nGDataSouthScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataNorthScaled
            // 
            this.nGDataNorthScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataNorthScaled.Location = new System.Drawing.Point(6, 88);
            this.nGDataNorthScaled.Name = "nGDataNorthScaled";
            this.nGDataNorthScaled.Size = new System.Drawing.Size(52, 13);
            this.nGDataNorthScaled.TabIndex = 744;
            this.nGDataNorthScaled.Text = "0";
            this.nGDataNorthScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataEastScaleFactor
            // 
            this.nGDataEastScaleFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataEastScaleFactor.Location = new System.Drawing.Point(174, 72);
            this.nGDataEastScaleFactor.Name = "nGDataEastScaleFactor";
            this.nGDataEastScaleFactor.Size = new System.Drawing.Size(52, 13);
            this.nGDataEastScaleFactor.TabIndex = 745;
            this.nGDataEastScaleFactor.Text = "0";
            this.nGDataEastScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataWestScaleFactor
            // 
            this.nGDataWestScaleFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataWestScaleFactor.Location = new System.Drawing.Point(118, 72);
            this.nGDataWestScaleFactor.Name = "nGDataWestScaleFactor";
            this.nGDataWestScaleFactor.Size = new System.Drawing.Size(52, 13);
            this.nGDataWestScaleFactor.TabIndex = 746;
            this.nGDataWestScaleFactor.Text = "0";
            this.nGDataWestScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataSouthScaleFactor
            // 
            this.nGDataSouthScaleFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataSouthScaleFactor.Location = new System.Drawing.Point(62, 72);
            this.nGDataSouthScaleFactor.Name = "nGDataSouthScaleFactor";
            this.nGDataSouthScaleFactor.Size = new System.Drawing.Size(52, 13);
            this.nGDataSouthScaleFactor.TabIndex = 747;
            this.nGDataSouthScaleFactor.Text = "0";
            this.nGDataSouthScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataNorthScaleFactor
            // 
            this.nGDataNorthScaleFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataNorthScaleFactor.Location = new System.Drawing.Point(6, 72);
            this.nGDataNorthScaleFactor.Name = "nGDataNorthScaleFactor";
            this.nGDataNorthScaleFactor.Size = new System.Drawing.Size(52, 13);
            this.nGDataNorthScaleFactor.TabIndex = 748;
            this.nGDataNorthScaleFactor.Text = "0";
            this.nGDataNorthScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataEastOffset
            // 
            this.nGDataEastOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataEastOffset.Location = new System.Drawing.Point(174, 56);
            this.nGDataEastOffset.Name = "nGDataEastOffset";
            this.nGDataEastOffset.Size = new System.Drawing.Size(52, 13);
            this.nGDataEastOffset.TabIndex = 749;
            this.nGDataEastOffset.Text = "0";
            this.nGDataEastOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataWestOffset
            // 
            this.nGDataWestOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataWestOffset.Location = new System.Drawing.Point(118, 56);
            this.nGDataWestOffset.Name = "nGDataWestOffset";
            this.nGDataWestOffset.Size = new System.Drawing.Size(52, 13);
            this.nGDataWestOffset.TabIndex = 750;
            this.nGDataWestOffset.Text = "0";
            this.nGDataWestOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataSouthOffset
            // 
            this.nGDataSouthOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataSouthOffset.Location = new System.Drawing.Point(62, 56);
            this.nGDataSouthOffset.Name = "nGDataSouthOffset";
            this.nGDataSouthOffset.Size = new System.Drawing.Size(52, 13);
            this.nGDataSouthOffset.TabIndex = 751;
            this.nGDataSouthOffset.Text = "0";
            this.nGDataSouthOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataNorthOffset
            // 
            this.nGDataNorthOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataNorthOffset.Location = new System.Drawing.Point(6, 56);
            this.nGDataNorthOffset.Name = "nGDataNorthOffset";
            this.nGDataNorthOffset.Size = new System.Drawing.Size(52, 13);
            this.nGDataNorthOffset.TabIndex = 752;
            this.nGDataNorthOffset.Text = "0";
            this.nGDataNorthOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataEastFilter
            // 
            this.nGDataEastFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataEastFilter.Location = new System.Drawing.Point(174, 40);
            this.nGDataEastFilter.Name = "nGDataEastFilter";
            this.nGDataEastFilter.Size = new System.Drawing.Size(52, 13);
            this.nGDataEastFilter.TabIndex = 753;
            this.nGDataEastFilter.Text = "0";
            this.nGDataEastFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataWestFilter
            // 
            this.nGDataWestFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataWestFilter.Location = new System.Drawing.Point(118, 40);
            this.nGDataWestFilter.Name = "nGDataWestFilter";
            this.nGDataWestFilter.Size = new System.Drawing.Size(52, 13);
            this.nGDataWestFilter.TabIndex = 754;
            this.nGDataWestFilter.Text = "0";
            this.nGDataWestFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataSouthFilter
            // 
            this.nGDataSouthFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataSouthFilter.Location = new System.Drawing.Point(62, 40);
            this.nGDataSouthFilter.Name = "nGDataSouthFilter";
            this.nGDataSouthFilter.Size = new System.Drawing.Size(52, 13);
            this.nGDataSouthFilter.TabIndex = 755;
            this.nGDataSouthFilter.Text = "0";
            this.nGDataSouthFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataNorthFilter
            // 
            this.nGDataNorthFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataNorthFilter.Location = new System.Drawing.Point(6, 40);
            this.nGDataNorthFilter.Name = "nGDataNorthFilter";
            this.nGDataNorthFilter.Size = new System.Drawing.Size(52, 13);
            this.nGDataNorthFilter.TabIndex = 756;
            this.nGDataNorthFilter.Text = "0";
            this.nGDataNorthFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataEastRaw
            // 
            this.nGDataEastRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataEastRaw.Location = new System.Drawing.Point(174, 24);
            this.nGDataEastRaw.Name = "nGDataEastRaw";
            this.nGDataEastRaw.Size = new System.Drawing.Size(52, 13);
            this.nGDataEastRaw.TabIndex = 757;
            this.nGDataEastRaw.Text = "0";
            this.nGDataEastRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataWestRaw
            // 
            this.nGDataWestRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataWestRaw.Location = new System.Drawing.Point(118, 24);
            this.nGDataWestRaw.Name = "nGDataWestRaw";
            this.nGDataWestRaw.Size = new System.Drawing.Size(52, 13);
            this.nGDataWestRaw.TabIndex = 758;
            this.nGDataWestRaw.Text = "0";
            this.nGDataWestRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataSouthRaw
            // 
            this.nGDataSouthRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataSouthRaw.Location = new System.Drawing.Point(62, 24);
            this.nGDataSouthRaw.Name = "nGDataSouthRaw";
            this.nGDataSouthRaw.Size = new System.Drawing.Size(52, 13);
            this.nGDataSouthRaw.TabIndex = 759;
            this.nGDataSouthRaw.Text = "0";
            this.nGDataSouthRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nGDataNorthRaw
            // 
            this.nGDataNorthRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGDataNorthRaw.Location = new System.Drawing.Point(6, 24);
            this.nGDataNorthRaw.Name = "nGDataNorthRaw";
            this.nGDataNorthRaw.Size = new System.Drawing.Size(52, 13);
            this.nGDataNorthRaw.TabIndex = 760;
            this.nGDataNorthRaw.Text = "0";
            this.nGDataNorthRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbGesDataAutoCal
            // 
            this.cbGesDataAutoCal.Location = new System.Drawing.Point(6, 136);
            this.cbGesDataAutoCal.Name = "cbGesDataAutoCal";
            this.cbGesDataAutoCal.Size = new System.Drawing.Size(80, 17);
            this.cbGesDataAutoCal.TabIndex = 761;
            this.cbGesDataAutoCal.Text = "Auto Cal";
            this.cbGesDataAutoCal.UseVisualStyleBackColor = true;
            this.cbGesDataAutoCal.CheckedChanged += new System.EventHandler(this.cbGesDataAutoCal_CheckedChanged);
            // 
            // bGestureCalibrateScale
            // 
            this.bGestureCalibrateScale.Location = new System.Drawing.Point(240, 32);
            this.bGestureCalibrateScale.Name = "bGestureCalibrateScale";
            this.bGestureCalibrateScale.Size = new System.Drawing.Size(135, 23);
            this.bGestureCalibrateScale.TabIndex = 762;
            this.bGestureCalibrateScale.Text = "Cal Scale";
            this.bGestureCalibrateScale.UseVisualStyleBackColor = true;
            this.bGestureCalibrateScale.Click += new System.EventHandler(this.bGestureCalibrateScale_Click);
            // 
            // bLoadCalibration
            // 
            this.bLoadCalibration.Location = new System.Drawing.Point(240, 58);
            this.bLoadCalibration.Name = "bLoadCalibration";
            this.bLoadCalibration.Size = new System.Drawing.Size(135, 23);
            this.bLoadCalibration.TabIndex = 763;
            this.bLoadCalibration.Text = "Load";
            this.bLoadCalibration.UseVisualStyleBackColor = true;
            this.bLoadCalibration.Click += new System.EventHandler(this.bLoadCalibration_Click);
            // 
            // bGestureCalibrateOffset
            // 
            this.bGestureCalibrateOffset.Location = new System.Drawing.Point(240, 6);
            this.bGestureCalibrateOffset.Name = "bGestureCalibrateOffset";
            this.bGestureCalibrateOffset.Size = new System.Drawing.Size(135, 23);
            this.bGestureCalibrateOffset.TabIndex = 764;
            this.bGestureCalibrateOffset.Text = "Cal Offset";
            this.bGestureCalibrateOffset.UseVisualStyleBackColor = true;
            this.bGestureCalibrateOffset.Click += new System.EventHandler(this.bGestureCalibrateOffset_Click);
            // 
            // bGesClearCal
            // 
            this.bGesClearCal.Location = new System.Drawing.Point(240, 84);
            this.bGesClearCal.Name = "bGesClearCal";
            this.bGesClearCal.Size = new System.Drawing.Size(135, 23);
            this.bGesClearCal.TabIndex = 765;
            this.bGesClearCal.Text = "Clear";
            this.bGesClearCal.UseVisualStyleBackColor = true;
            this.bGesClearCal.Click += new System.EventHandler(this.bGesClearCal_Click);
            // 
            // tabInputTestControls
            // 
            this.tabInputTestControls.Controls.Add(this.label18);
            this.tabInputTestControls.Controls.Add(this.cbGestureCountTarget);
            this.tabInputTestControls.Controls.Add(this.label19);
            this.tabInputTestControls.Controls.Add(this.label17);
            this.tabInputTestControls.Controls.Add(this.cbFirstLongGestureTime);
            this.tabInputTestControls.Controls.Add(this.label16);
            this.tabInputTestControls.Controls.Add(this.label15);
            this.tabInputTestControls.Controls.Add(this.cbLongGestureTime);
            this.tabInputTestControls.Controls.Add(this.label14);
            this.tabInputTestControls.Controls.Add(this.label8);
            this.tabInputTestControls.Controls.Add(this.label6);
            this.tabInputTestControls.Controls.Add(this.cbMaxLongGestureCount);
            this.tabInputTestControls.Location = new System.Drawing.Point(4, 22);
            this.tabInputTestControls.Name = "tabInputTestControls";
            this.tabInputTestControls.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputTestControls.Size = new System.Drawing.Size(379, 192);
            this.tabInputTestControls.TabIndex = 766;
            this.tabInputTestControls.Text = "Controls";
            this.tabInputTestControls.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 13);
            this.label18.TabIndex = 767;
            this.label18.Text = "Count Target:";
            // 
            // cbGestureCountTarget
            // 
            this.cbGestureCountTarget.DropDownHeight = 130;
            this.cbGestureCountTarget.FormattingEnabled = true;
            this.cbGestureCountTarget.IntegralHeight = false;
            this.cbGestureCountTarget.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "200",
            "500"});
            this.cbGestureCountTarget.Location = new System.Drawing.Point(110, 8);
            this.cbGestureCountTarget.Name = "cbGestureCountTarget";
            this.cbGestureCountTarget.Size = new System.Drawing.Size(60, 21);
            this.cbGestureCountTarget.TabIndex = 768;
            this.cbGestureCountTarget.Text = "100";
            this.cbGestureCountTarget.SelectedIndexChanged += new System.EventHandler(this.cbGestureCountTarget_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(174, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 769;
            this.label19.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 37);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 13);
            this.label17.TabIndex = 770;
            this.label17.Text = "First Long (ms):";
            // 
            // cbFirstLongGestureTime
            // 
            this.cbFirstLongGestureTime.DropDownHeight = 130;
            this.cbFirstLongGestureTime.FormattingEnabled = true;
            this.cbFirstLongGestureTime.IntegralHeight = false;
            this.cbFirstLongGestureTime.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "750",
            "1000"});
            this.cbFirstLongGestureTime.Location = new System.Drawing.Point(110, 34);
            this.cbFirstLongGestureTime.Name = "cbFirstLongGestureTime";
            this.cbFirstLongGestureTime.Size = new System.Drawing.Size(60, 21);
            this.cbFirstLongGestureTime.TabIndex = 771;
            this.cbFirstLongGestureTime.Text = "500";
            this.cbFirstLongGestureTime.SelectedIndexChanged += new System.EventHandler(this.cbFirstLongGestureTime_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(174, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 13);
            this.label16.TabIndex = 772;
            this.label16.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 773;
            this.label15.Text = "Long (ms):";
            // 
            // cbLongGestureTime
            // 
            this.cbLongGestureTime.DropDownHeight = 130;
            this.cbLongGestureTime.FormattingEnabled = true;
            this.cbLongGestureTime.IntegralHeight = false;
            this.cbLongGestureTime.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "750",
            "1000"});
            this.cbLongGestureTime.Location = new System.Drawing.Point(110, 60);
            this.cbLongGestureTime.Name = "cbLongGestureTime";
            this.cbLongGestureTime.Size = new System.Drawing.Size(60, 21);
            this.cbLongGestureTime.TabIndex = 774;
            this.cbLongGestureTime.Text = "300";
            this.cbLongGestureTime.SelectedIndexChanged += new System.EventHandler(this.cbLongGestureTime_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(174, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 13);
            this.label14.TabIndex = 775;
            this.label14.Text = "";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 13);
            this.label8.TabIndex = 776;
            this.label8.Text = "Max Long Count:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(174, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 777;
            this.label6.Text = "";
            // 
            // cbMaxLongGestureCount
            // 
            this.cbMaxLongGestureCount.DropDownHeight = 130;
            this.cbMaxLongGestureCount.FormattingEnabled = true;
            this.cbMaxLongGestureCount.IntegralHeight = false;
            this.cbMaxLongGestureCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "20"});
            this.cbMaxLongGestureCount.Location = new System.Drawing.Point(110, 86);
            this.cbMaxLongGestureCount.Name = "cbMaxLongGestureCount";
            this.cbMaxLongGestureCount.Size = new System.Drawing.Size(60, 21);
            this.cbMaxLongGestureCount.TabIndex = 778;
            this.cbMaxLongGestureCount.Text = "5";
            this.cbMaxLongGestureCount.SelectedIndexChanged += new System.EventHandler(this.cbMaxLongGestureCount_SelectedIndexChanged);
            // 
            // tabInputGesture
            // 
            this.tabInputGesture.Controls.Add(this.nGestureState);
            this.tabInputGesture.Controls.Add(this.bStopDataCollection);
            this.tabInputGesture.Controls.Add(this.bGestureRestart);
            this.tabInputGesture.Controls.Add(this.cb4xAverage);
            this.tabInputGesture.Controls.Add(this.bRegOffsetMax);
            this.tabInputGesture.Controls.Add(this.cb2xAverage);
            this.tabInputGesture.Controls.Add(this.label25);
            this.tabInputGesture.Controls.Add(this.label26);
            this.tabInputGesture.Controls.Add(this.label27);
            this.tabInputGesture.Controls.Add(this.label28);
            this.tabInputGesture.Controls.Add(this.cbAutoCalAll);
            this.tabInputGesture.Controls.Add(this.label24);
            this.tabInputGesture.Controls.Add(this.nGestureEntryThreshold);
            this.tabInputGesture.Controls.Add(this.bCalGestureEntryThreshold);
            this.tabInputGesture.Controls.Add(this.nPeak_ScaleE);
            this.tabInputGesture.Controls.Add(this.nPeak_ScaleW);
            this.tabInputGesture.Controls.Add(this.nPeak_ScaleS);
            this.tabInputGesture.Controls.Add(this.nPeak_ScaleN);
            this.tabInputGesture.Controls.Add(this.bCalPeakOffset);
            this.tabInputGesture.Controls.Add(this.bSaveScaleFactor);
            this.tabInputGesture.Controls.Add(this.nOffset_RegisterW);
            this.tabInputGesture.Controls.Add(this.nOffset_RegisterE);
            this.tabInputGesture.Controls.Add(this.nOffset_RegisterS);
            this.tabInputGesture.Controls.Add(this.nOffset_RegisterN);
            this.tabInputGesture.Controls.Add(this.bInputGesSaveOffsetReg);
            this.tabInputGesture.Location = new System.Drawing.Point(4, 22);
            this.tabInputGesture.Name = "tabInputGesture";
            this.tabInputGesture.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputGesture.Size = new System.Drawing.Size(387, 218);
            this.tabInputGesture.TabIndex = 779;
            this.tabInputGesture.Text = "Gesture";
            this.tabInputGesture.UseVisualStyleBackColor = true;
            // 
            // nGestureState
            // 
            this.nGestureState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nGestureState.Location = new System.Drawing.Point(8, 162);
            this.nGestureState.Name = "nGestureState";
            this.nGestureState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Each chart gets its own ChartArea instance, although all three use the name
        /// "ChartArea1".
        /// </summary>
        private void InitializeComponentPart7()
        {
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            ChartArea chartArea3 = new ChartArea();
            // 
            // nFuncSum4RawAvg
            // 
            this.nFuncSum4RawAvg.Size = new System.Drawing.Size(60, 13);
            this.nFuncSum4RawAvg.TabIndex = 780;
            this.nFuncSum4RawAvg.Text = "0";
            this.nFuncSum4RawAvg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(2, 82);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(50, 17);
            this.label31.TabIndex = 781;
            this.label31.Text = "Sum4:";
            // 
            // nFuncSum4Raw
            // 
            this.nFuncSum4Raw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSum4Raw.Location = new System.Drawing.Point(58, 82);
            this.nFuncSum4Raw.Name = "nFuncSum4Raw";
            this.nFuncSum4Raw.Size = new System.Drawing.Size(43, 17);
            this.nFuncSum4Raw.TabIndex = 782;
            this.nFuncSum4Raw.Text = "0";
            this.nFuncSum4Raw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncEastScaled
            // 
            this.nFuncEastScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncEastScaled.Location = new System.Drawing.Point(170, 64);
            this.nFuncEastScaled.Name = "nFuncEastScaled";
            this.nFuncEastScaled.Size = new System.Drawing.Size(52, 13);
            this.nFuncEastScaled.TabIndex = 783;
            this.nFuncEastScaled.Text = "0";
            this.nFuncEastScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncWestScaled
            // 
            this.nFuncWestScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncWestScaled.Location = new System.Drawing.Point(114, 64);
            this.nFuncWestScaled.Name = "nFuncWestScaled";
            this.nFuncWestScaled.Size = new System.Drawing.Size(52, 13);
            this.nFuncWestScaled.TabIndex = 784;
            this.nFuncWestScaled.Text = "0";
            this.nFuncWestScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncSouthScaled
            // 
            this.nFuncSouthScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSouthScaled.Location = new System.Drawing.Point(58, 64);
            this.nFuncSouthScaled.Name = "nFuncSouthScaled";
            this.nFuncSouthScaled.Size = new System.Drawing.Size(52, 13);
            this.nFuncSouthScaled.TabIndex = 785;
            this.nFuncSouthScaled.Text = "0";
            this.nFuncSouthScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncNorthScaled
            // 
            this.nFuncNorthScaled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncNorthScaled.Location = new System.Drawing.Point(2, 64);
            this.nFuncNorthScaled.Name = "nFuncNorthScaled";
            this.nFuncNorthScaled.Size = new System.Drawing.Size(52, 13);
            this.nFuncNorthScaled.TabIndex = 786;
            this.nFuncNorthScaled.Text = "0";
            this.nFuncNorthScaled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncEastOffset
            // 
            this.nFuncEastOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncEastOffset.Location = new System.Drawing.Point(170, 48);
            this.nFuncEastOffset.Name = "nFuncEastOffset";
            this.nFuncEastOffset.Size = new System.Drawing.Size(52, 13);
            this.nFuncEastOffset.TabIndex = 787;
            this.nFuncEastOffset.Text = "0";
            this.nFuncEastOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncWestOffset
            // 
            this.nFuncWestOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncWestOffset.Location = new System.Drawing.Point(114, 48);
            this.nFuncWestOffset.Name = "nFuncWestOffset";
            this.nFuncWestOffset.Size = new System.Drawing.Size(52, 13);
            this.nFuncWestOffset.TabIndex = 788;
            this.nFuncWestOffset.Text = "0";
            this.nFuncWestOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncSouthOffset
            // 
            this.nFuncSouthOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSouthOffset.Location = new System.Drawing.Point(58, 48);
            this.nFuncSouthOffset.Name = "nFuncSouthOffset";
            this.nFuncSouthOffset.Size = new System.Drawing.Size(52, 13);
            this.nFuncSouthOffset.TabIndex = 789;
            this.nFuncSouthOffset.Text = "0";
            this.nFuncSouthOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncNorthOffset
            // 
            this.nFuncNorthOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncNorthOffset.Location = new System.Drawing.Point(2, 48);
            this.nFuncNorthOffset.Name = "nFuncNorthOffset";
            this.nFuncNorthOffset.Size = new System.Drawing.Size(52, 13);
            this.nFuncNorthOffset.TabIndex = 790;
            this.nFuncNorthOffset.Text = "0";
            this.nFuncNorthOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(2, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 791;
            this.label7.Text = "North";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(58, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 792;
            this.label2.Text = "South";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(114, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 793;
            this.label3.Text = "West";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(170, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 794;
            this.label11.Text = "East";
            // 
            // nFuncEastRaw
            // 
            this.nFuncEastRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncEastRaw.Location = new System.Drawing.Point(170, 32);
            this.nFuncEastRaw.Name = "nFuncEastRaw";
            this.nFuncEastRaw.Size = new System.Drawing.Size(52, 13);
            this.nFuncEastRaw.TabIndex = 795;
            this.nFuncEastRaw.Text = "0";
            this.nFuncEastRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncWestRaw
            // 
            this.nFuncWestRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncWestRaw.Location = new System.Drawing.Point(114, 32);
            this.nFuncWestRaw.Name = "nFuncWestRaw";
            this.nFuncWestRaw.Size = new System.Drawing.Size(52, 13);
            this.nFuncWestRaw.TabIndex = 796;
            this.nFuncWestRaw.Text = "0";
            this.nFuncWestRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncSouthRaw
            // 
            this.nFuncSouthRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSouthRaw.Location = new System.Drawing.Point(58, 32);
            this.nFuncSouthRaw.Name = "nFuncSouthRaw";
            this.nFuncSouthRaw.Size = new System.Drawing.Size(52, 13);
            this.nFuncSouthRaw.TabIndex = 797;
            this.nFuncSouthRaw.Text = "0";
            this.nFuncSouthRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncNorthRaw
            // 
            this.nFuncNorthRaw.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncNorthRaw.Location = new System.Drawing.Point(2, 32);
            this.nFuncNorthRaw.Name = "nFuncNorthRaw";
            this.nFuncNorthRaw.Size = new System.Drawing.Size(52, 13);
            this.nFuncNorthRaw.TabIndex = 798;
            this.nFuncNorthRaw.Text = "0";
            this.nFuncNorthRaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOutputFuncProx
            // 
            this.gbOutputFuncProx.Controls.Add(this.lFuncDetectRelease);
            this.gbOutputFuncProx.Controls.Add(this.l_nSampleCount);
            this.gbOutputFuncProx.Controls.Add(this.nSampleCount);
            this.gbOutputFuncProx.Controls.Add(this.lFcnStdev);
            this.gbOutputFuncProx.Controls.Add(this.lFcnProxAvg);
            this.gbOutputFuncProx.Controls.Add(this.label12);
            this.gbOutputFuncProx.Controls.Add(this.label13);
            this.gbOutputFuncProx.Controls.Add(this.lab_FuncProx);
            this.gbOutputFuncProx.Controls.Add(this.lFuncProx);
            this.gbOutputFuncProx.Location = new System.Drawing.Point(3, 3);
            this.gbOutputFuncProx.Name = "gbOutputFuncProx";
            this.gbOutputFuncProx.Size = new System.Drawing.Size(122, 207);
            this.gbOutputFuncProx.TabIndex = 799;
            this.gbOutputFuncProx.TabStop = false;
            this.gbOutputFuncProx.Text = "PROX";
            // 
            // lFuncDetectRelease
            // 
            this.lFuncDetectRelease.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncDetectRelease.Location = new System.Drawing.Point(6, 40);
            this.lFuncDetectRelease.Name = "lFuncDetectRelease";
            this.lFuncDetectRelease.Size = new System.Drawing.Size(110, 16);
            this.lFuncDetectRelease.TabIndex = 800;
            this.lFuncDetectRelease.Text = "Release";
            this.lFuncDetectRelease.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_nSampleCount
            // 
            this.l_nSampleCount.Location = new System.Drawing.Point(6, 98);
            this.l_nSampleCount.Name = "l_nSampleCount";
            this.l_nSampleCount.Size = new System.Drawing.Size(50, 13);
            this.l_nSampleCount.TabIndex = 801;
            this.l_nSampleCount.Text = "Samples:";
            // 
            // nSampleCount
            // 
            this.nSampleCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nSampleCount.Location = new System.Drawing.Point(60, 98);
            this.nSampleCount.Name = "nSampleCount";
            this.nSampleCount.Size = new System.Drawing.Size(56, 13);
            this.nSampleCount.TabIndex = 802;
            this.nSampleCount.Text = "0";
            this.nSampleCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFcnStdev
            // 
            this.lFcnStdev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFcnStdev.Location = new System.Drawing.Point(50, 80);
            this.lFcnStdev.Name = "lFcnStdev";
            this.lFcnStdev.Size = new System.Drawing.Size(66, 13);
            this.lFcnStdev.TabIndex = 803;
            this.lFcnStdev.Text = "0";
            this.lFcnStdev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFcnProxAvg
            // 
            this.lFcnProxAvg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFcnProxAvg.Location = new System.Drawing.Point(50, 62);
            this.lFcnProxAvg.Name = "lFcnProxAvg";
            this.lFcnProxAvg.Size = new System.Drawing.Size(66, 13);
            this.lFcnProxAvg.TabIndex = 804;
            this.lFcnProxAvg.Text = "0";
            this.lFcnProxAvg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 805;
            this.label12.Text = "Avg:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 806;
            this.label13.Text = "Stdev:";
            // 
            // lab_FuncProx
            // 
            this.lab_FuncProx.Location = new System.Drawing.Point(6, 20);
            this.lab_FuncProx.Name = "lab_FuncProx";
            this.lab_FuncProx.Size = new System.Drawing.Size(40, 13);
            this.lab_FuncProx.TabIndex = 807;
            this.lab_FuncProx.Text = "Prox:";
            // 
            // lFuncProx
            // 
            this.lFuncProx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncProx.Location = new System.Drawing.Point(50, 20);
            this.lFuncProx.Name = "lFuncProx";
            this.lFuncProx.Size = new System.Drawing.Size(66, 13);
            this.lFuncProx.TabIndex = 808;
            this.lFuncProx.Text = "0";
            this.lFuncProx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbOutputFuncColor
            // 
            this.gbOutputFuncColor.Controls.Add(this.nFcnCCT);
            this.gbOutputFuncColor.Controls.Add(this.label42);
            this.gbOutputFuncColor.Controls.Add(this.lFuncSum_Time);
            this.gbOutputFuncColor.Controls.Add(this.nFcnLux);
            this.gbOutputFuncColor.Controls.Add(this.label37);
            this.gbOutputFuncColor.Controls.Add(this.lFuncBlue_Sum);
            this.gbOutputFuncColor.Controls.Add(this.lFuncGreen_Sum);
            this.gbOutputFuncColor.Controls.Add(this.lFuncRed_Sum);
            this.gbOutputFuncColor.Controls.Add(this.lFuncClear_Sum);
            this.gbOutputFuncColor.Controls.Add(this.nFcnRatio);
            this.gbOutputFuncColor.Controls.Add(this.lab_FuncBlue);
            this.gbOutputFuncColor.Controls.Add(this.l_nFcnRatio);
            this.gbOutputFuncColor.Controls.Add(this.lab_FuncGreen);
            this.gbOutputFuncColor.Controls.Add(this.nFcnIR);
            this.gbOutputFuncColor.Controls.Add(this.lab_FuncRed);
            this.gbOutputFuncColor.Controls.Add(this.l_nFcnLUX1);
            this.gbOutputFuncColor.Controls.Add(this.l_nFcnCCT);
            this.gbOutputFuncColor.Controls.Add(this.lab_FuncClear);
            this.gbOutputFuncColor.Controls.Add(this.nFcnRGB);
            this.gbOutputFuncColor.Controls.Add(this.lFuncBlue);
            this.gbOutputFuncColor.Controls.Add(this.lFuncGreen);
            this.gbOutputFuncColor.Controls.Add(this.lFuncRed);
            this.gbOutputFuncColor.Controls.Add(this.lFuncClear);
            this.gbOutputFuncColor.Location = new System.Drawing.Point(129, 3);
            this.gbOutputFuncColor.Name = "gbOutputFuncColor";
            this.gbOutputFuncColor.Size = new System.Drawing.Size(240, 102);
            this.gbOutputFuncColor.TabIndex = 809;
            this.gbOutputFuncColor.TabStop = false;
            this.gbOutputFuncColor.Text = "ALS";
            // 
            // nFcnCCT
            // 
            this.nFcnCCT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnCCT.Location = new System.Drawing.Point(178, 33);
            this.nFcnCCT.Name = "nFcnCCT";
            this.nFcnCCT.Size = new System.Drawing.Size(56, 13);
            this.nFcnCCT.TabIndex = 810;
            this.nFcnCCT.Text = "0";
            this.nFcnCCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(6, 82);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(40, 13);
            this.label42.TabIndex = 811;
            this.label42.Text = "Time:";
            // 
            // lFuncSum_Time
            // 
            this.lFuncSum_Time.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncSum_Time.Location = new System.Drawing.Point(46, 82);
            this.lFuncSum_Time.Name = "lFuncSum_Time";
            this.lFuncSum_Time.Size = new System.Drawing.Size(45, 13);
            this.lFuncSum_Time.TabIndex = 812;
            this.lFuncSum_Time.Text = "0";
            this.lFuncSum_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFcnLux
            // 
            this.nFcnLux.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnLux.Location = new System.Drawing.Point(178, 18);
            this.nFcnLux.Name = "nFcnLux";
            this.nFcnLux.Size = new System.Drawing.Size(56, 13);
            this.nFcnLux.TabIndex = 813;
            this.nFcnLux.Text = "0";
            this.nFcnLux.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(146, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(30, 13);
            this.label37.TabIndex = 814;
            this.label37.Text = "IR:";
            // 
            // lFuncBlue_Sum
            // 
            this.lFuncBlue_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncBlue_Sum.Location = new System.Drawing.Point(92, 63);
            this.lFuncBlue_Sum.Name = "lFuncBlue_Sum";
            this.lFuncBlue_Sum.Size = new System.Drawing.Size(50, 13);
            this.lFuncBlue_Sum.TabIndex = 815;
            this.lFuncBlue_Sum.Text = "0";
            this.lFuncBlue_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncGreen_Sum
            // 
            this.lFuncGreen_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncGreen_Sum.Location = new System.Drawing.Point(92, 48);
            this.lFuncGreen_Sum.Name = "lFuncGreen_Sum";
            this.lFuncGreen_Sum.Size = new System.Drawing.Size(50, 13);
            this.lFuncGreen_Sum.TabIndex = 816;
            this.lFuncGreen_Sum.Text = "0";
            this.lFuncGreen_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncRed_Sum
            // 
            this.lFuncRed_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncRed_Sum.Location = new System.Drawing.Point(92, 33);
            this.lFuncRed_Sum.Name = "lFuncRed_Sum";
            this.lFuncRed_Sum.Size = new System.Drawing.Size(50, 13);
            this.lFuncRed_Sum.TabIndex = 817;
            this.lFuncRed_Sum.Text = "0";
            this.lFuncRed_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncClear_Sum
            // 
            this.lFuncClear_Sum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncClear_Sum.Location = new System.Drawing.Point(92, 18);
            this.lFuncClear_Sum.Name = "lFuncClear_Sum";
            this.lFuncClear_Sum.Size = new System.Drawing.Size(50, 13);
            this.lFuncClear_Sum.TabIndex = 818;
            this.lFuncClear_Sum.Text = "0";
            this.lFuncClear_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFcnRatio
            // 
            this.nFcnRatio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnRatio.Location = new System.Drawing.Point(196, 48);
            this.nFcnRatio.Name = "nFcnRatio";
            this.nFcnRatio.Size = new System.Drawing.Size(38, 13);
            this.nFcnRatio.TabIndex = 819;
            this.nFcnRatio.Text = "0";
            this.nFcnRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_FuncBlue
            // 
            this.lab_FuncBlue.Location = new System.Drawing.Point(6, 63);
            this.lab_FuncBlue.Name = "lab_FuncBlue";
            this.lab_FuncBlue.Size = new System.Drawing.Size(40, 13);
            this.lab_FuncBlue.TabIndex = 820;
            this.lab_FuncBlue.Text = "Blue:";
            // 
            // l_nFcnRatio
            // 
            this.l_nFcnRatio.Location = new System.Drawing.Point(146, 48);
            this.l_nFcnRatio.Name = "l_nFcnRatio";
            this.l_nFcnRatio.Size = new System.Drawing.Size(50, 13);
            this.l_nFcnRatio.TabIndex = 821;
            this.l_nFcnRatio.Text = "IR Ratio:";
            // 
            // lab_FuncGreen
            // 
            this.lab_FuncGreen.Location = new System.Drawing.Point(6, 48);
            this.lab_FuncGreen.Name = "lab_FuncGreen";
            this.lab_FuncGreen.Size = new System.Drawing.Size(40, 13);
            this.lab_FuncGreen.TabIndex = 822;
            this.lab_FuncGreen.Text = "Green:";
            // 
            // nFcnIR
            // 
            this.nFcnIR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnIR.Location = new System.Drawing.Point(178, 63);
            this.nFcnIR.Name = "nFcnIR";
            this.nFcnIR.Size = new System.Drawing.Size(56, 13);
            this.nFcnIR.TabIndex = 823;
            this.nFcnIR.Text = "0";
            this.nFcnIR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_FuncRed
            // 
            this.lab_FuncRed.Location = new System.Drawing.Point(6, 33);
            this.lab_FuncRed.Name = "lab_FuncRed";
            this.lab_FuncRed.Size = new System.Drawing.Size(40, 13);
            this.lab_FuncRed.TabIndex = 824;
            this.lab_FuncRed.Text = "Red:";
            // 
            // l_nFcnLUX1
            // 
            this.l_nFcnLUX1.Location = new System.Drawing.Point(146, 18);
            this.l_nFcnLUX1.Name = "l_nFcnLUX1";
            this.l_nFcnLUX1.Size = new System.Drawing.Size(30, 13);
            this.l_nFcnLUX1.TabIndex = 825;
            this.l_nFcnLUX1.Text = "Lux:";
            // 
            // l_nFcnCCT
            // 
            this.l_nFcnCCT.Location = new System.Drawing.Point(146, 33);
            this.l_nFcnCCT.Name = "l_nFcnCCT";
            this.l_nFcnCCT.Size = new System.Drawing.Size(30, 13);
            this.l_nFcnCCT.TabIndex = 826;
            this.l_nFcnCCT.Text = "CCT:";
            // 
            // lab_FuncClear
            // 
            this.lab_FuncClear.Location = new System.Drawing.Point(6, 18);
            this.lab_FuncClear.Name = "lab_FuncClear";
            this.lab_FuncClear.Size = new System.Drawing.Size(40, 13);
            this.lab_FuncClear.TabIndex = 827;
            this.lab_FuncClear.Text = "Clear:";
            // 
            // nFcnRGB
            // 
            this.nFcnRGB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFcnRGB.Location = new System.Drawing.Point(146, 82);
            this.nFcnRGB.Name = "nFcnRGB";
            this.nFcnRGB.Size = new System.Drawing.Size(88, 13);
            this.nFcnRGB.TabIndex = 828;
            this.nFcnRGB.Text = "0";
            this.nFcnRGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncBlue
            // 
            this.lFuncBlue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncBlue.Location = new System.Drawing.Point(46, 63);
            this.lFuncBlue.Name = "lFuncBlue";
            this.lFuncBlue.Size = new System.Drawing.Size(45, 13);
            this.lFuncBlue.TabIndex = 829;
            this.lFuncBlue.Text = "0";
            this.lFuncBlue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncGreen
            // 
            this.lFuncGreen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncGreen.Location = new System.Drawing.Point(46, 48);
            this.lFuncGreen.Name = "lFuncGreen";
            this.lFuncGreen.Size = new System.Drawing.Size(45, 13);
            this.lFuncGreen.TabIndex = 830;
            this.lFuncGreen.Text = "0";
            this.lFuncGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncRed
            // 
            this.lFuncRed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncRed.Location = new System.Drawing.Point(46, 33);
            this.lFuncRed.Name = "lFuncRed";
            this.lFuncRed.Size = new System.Drawing.Size(45, 13);
            this.lFuncRed.TabIndex = 831;
            this.lFuncRed.Text = "0";
            this.lFuncRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lFuncClear
            // 
            this.lFuncClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFuncClear.Location = new System.Drawing.Point(46, 18);
            this.lFuncClear.Name = "lFuncClear";
            this.lFuncClear.Size = new System.Drawing.Size(45, 13);
            this.lFuncClear.TabIndex = 832;
            this.lFuncClear.Text = "0";
            this.lFuncClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabOutputPlotColor
            // 
            this.tabOutputPlotColor.Controls.Add(this.label10);
            this.tabOutputPlotColor.Controls.Add(this.dudYRangeColor);
            this.tabOutputPlotColor.Controls.Add(this.tScaleColor);
            this.tabOutputPlotColor.Controls.Add(this.chtColorPlot);
            this.tabOutputPlotColor.Location = new System.Drawing.Point(4, 22);
            this.tabOutputPlotColor.Name = "tabOutputPlotColor";
            this.tabOutputPlotColor.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputPlotColor.Size = new System.Drawing.Size(376, 218);
            this.tabOutputPlotColor.TabIndex = 833;
            this.tabOutputPlotColor.Text = "Color";
            this.tabOutputPlotColor.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 834;
            this.label10.Text = "Color";
            // 
            // dudYRangeColor
            // 
            this.dudYRangeColor.Items.Add("200000");
            this.dudYRangeColor.Items.Add("100000");
            this.dudYRangeColor.Items.Add("65535");
            this.dudYRangeColor.Items.Add("50000");
            this.dudYRangeColor.Items.Add("40000");
            this.dudYRangeColor.Items.Add("30000");
            this.dudYRangeColor.Items.Add("20000");
            this.dudYRangeColor.Items.Add("10000");
            this.dudYRangeColor.Items.Add("5000");
            this.dudYRangeColor.Items.Add("2000");
            this.dudYRangeColor.Items.Add("1000");
            this.dudYRangeColor.Items.Add("500");
            this.dudYRangeColor.Items.Add("200");
            this.dudYRangeColor.Items.Add("100");
            this.dudYRangeColor.Location = new System.Drawing.Point(9, 38);
            this.dudYRangeColor.Name = "dudYRangeColor";
            this.dudYRangeColor.Size = new System.Drawing.Size(16, 16);
            this.dudYRangeColor.TabIndex = 835;
            this.dudYRangeColor.SelectedItemChanged += new System.EventHandler(this.dudYRangeColor_SelectedItemChanged);
            // 
            // tScaleColor
            // 
            this.tScaleColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tScaleColor.Location = new System.Drawing.Point(6, 24);
            this.tScaleColor.Name = "tScaleColor";
            this.tScaleColor.Size = new System.Drawing.Size(40, 13);
            this.tScaleColor.TabIndex = 836;
            this.tScaleColor.Text = "0";
            this.tScaleColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chtColorPlot
            // 
            this.chtColorPlot.Location = new System.Drawing.Point(30, 6);
            this.chtColorPlot.Name = "chtColorPlot";
            this.chtColorPlot.Size = new System.Drawing.Size(340, 206);
            this.chtColorPlot.TabIndex = 837;
            chartArea1.Name = "ChartArea1";
            this.chtColorPlot.ChartAreas.Add(chartArea1);
            // 
            // tabOutputPlotProx
            // 
            this.tabOutputPlotProx.Controls.Add(this.nHiddenVisibleMode);
            this.tabOutputPlotProx.Controls.Add(this.cbHiddenData);
            this.tabOutputPlotProx.Controls.Add(this.label40);
            this.tabOutputPlotProx.Controls.Add(this.nPlotProx_AvgProx);
            this.tabOutputPlotProx.Controls.Add(this.label39);
            this.tabOutputPlotProx.Controls.Add(this.nPlotProx_StdDevProx);
            this.tabOutputPlotProx.Controls.Add(this.label38);
            this.tabOutputPlotProx.Controls.Add(this.dudYRangeProx);
            this.tabOutputPlotProx.Controls.Add(this.tScaleProx);
            this.tabOutputPlotProx.Controls.Add(this.chtProxPlot);
            this.tabOutputPlotProx.Location = new System.Drawing.Point(4, 22);
            this.tabOutputPlotProx.Name = "tabOutputPlotProx";
            this.tabOutputPlotProx.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputPlotProx.Size = new System.Drawing.Size(376, 218);
            this.tabOutputPlotProx.TabIndex = 838;
            this.tabOutputPlotProx.Text = "Prox";
            this.tabOutputPlotProx.UseVisualStyleBackColor = true;
            // 
            // nHiddenVisibleMode
            // 
            this.nHiddenVisibleMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nHiddenVisibleMode.Location = new System.Drawing.Point(260, 2);
            this.nHiddenVisibleMode.Name = "nHiddenVisibleMode";
            this.nHiddenVisibleMode.Size = new System.Drawing.Size(50, 13);
            this.nHiddenVisibleMode.TabIndex = 839;
            this.nHiddenVisibleMode.Text = "Visible";
            this.nHiddenVisibleMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHiddenData
            // 
            this.cbHiddenData.Location = new System.Drawing.Point(260, 16);
            this.cbHiddenData.Name = "cbHiddenData";
            this.cbHiddenData.Size = new System.Drawing.Size(90, 17);
            this.cbHiddenData.TabIndex = 840;
            this.cbHiddenData.Text = "Hidden Data";
            this.cbHiddenData.UseVisualStyleBackColor = true;
            this.cbHiddenData.CheckedChanged += new System.EventHandler(this.cbHiddenData_CheckedChanged);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(60, 4);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(30, 13);
            this.label40.TabIndex = 841;
            this.label40.Text = "Avg:";
            // 
            // nPlotProx_AvgProx
            // 
            this.nPlotProx_AvgProx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotProx_AvgProx.Location = new System.Drawing.Point(92, 4);
            this.nPlotProx_AvgProx.Name = "nPlotProx_AvgProx";
            this.nPlotProx_AvgProx.Size = new System.Drawing.Size(43, 13);
            this.nPlotProx_AvgProx.TabIndex = 842;
            this.nPlotProx_AvgProx.Text = "0";
            this.nPlotProx_AvgProx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(140, 4);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(40, 13);
            this.label39.TabIndex = 843;
            this.label39.Text = "Stdev:";
            // 
            // nPlotProx_StdDevProx
            // 
            this.nPlotProx_StdDevProx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotProx_StdDevProx.Location = new System.Drawing.Point(182, 4);
            this.nPlotProx_StdDevProx.Name = "nPlotProx_StdDevProx";
            this.nPlotProx_StdDevProx.Size = new System.Drawing.Size(43, 13);
            this.nPlotProx_StdDevProx.TabIndex = 844;
            this.nPlotProx_StdDevProx.Text = "0";
            this.nPlotProx_StdDevProx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 4);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 13);
            this.label38.TabIndex = 845;
            this.label38.Text = "Prox";
            // 
            // dudYRangeProx
            // 
            this.dudYRangeProx.Items.Add("256");
            this.dudYRangeProx.Items.Add("128");
            this.dudYRangeProx.Items.Add("64");
            this.dudYRangeProx.Items.Add("32");
            this.dudYRangeProx.Items.Add("16");
            this.dudYRangeProx.Items.Add("8");
            this.dudYRangeProx.Location = new System.Drawing.Point(9, 38);
            this.dudYRangeProx.Name = "dudYRangeProx";
            this.dudYRangeProx.Size = new System.Drawing.Size(16, 16);
            this.dudYRangeProx.TabIndex = 846;
            this.dudYRangeProx.SelectedItemChanged += new System.EventHandler(this.dudYRangeProx_SelectedItemChanged);
            // 
            // tScaleProx
            // 
            this.tScaleProx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tScaleProx.Location = new System.Drawing.Point(6, 24);
            this.tScaleProx.Name = "tScaleProx";
            this.tScaleProx.Size = new System.Drawing.Size(23, 13);
            this.tScaleProx.TabIndex = 847;
            this.tScaleProx.Text = "0";
            this.tScaleProx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chtProxPlot
            // 
            this.chtProxPlot.Location = new System.Drawing.Point(30, 34);
            this.chtProxPlot.Name = "chtProxPlot";
            this.chtProxPlot.Size = new System.Drawing.Size(340, 178);
            this.chtProxPlot.TabIndex = 848;
            chartArea2.Name = "ChartArea1";
            this.chtProxPlot.ChartAreas.Add(chartArea2);
            // 
            // tabOutputGPlotNSEW
            // 
            this.tabOutputGPlotNSEW.Controls.Add(this.cbPlot2GesSelect);
            this.tabOutputGPlotNSEW.Controls.Add(this.l_G2StdDev);
            this.tabOutputGPlotNSEW.Controls.Add(this.nPlotNSEW_StdDevE);
            this.tabOutputGPlotNSEW.Controls.Add(this.nPlotNSEW_StdDevW);
            this.tabOutputGPlotNSEW.Controls.Add(this.nPlotNSEW_StdDevS);
            this.tabOutputGPlotNSEW.Controls.Add(this.nPlotNSEW_StdDevN);
            this.tabOutputGPlotNSEW.Controls.Add(this.dudYRangeNSEW);
            this.tabOutputGPlotNSEW.Controls.Add(this.tScaleNSEW);
            this.tabOutputGPlotNSEW.Controls.Add(this.chtNSEW);
            this.tabOutputGPlotNSEW.Location = new System.Drawing.Point(4, 22);
            this.tabOutputGPlotNSEW.Name = "tabOutputGPlotNSEW";
            this.tabOutputGPlotNSEW.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputGPlotNSEW.Size = new System.Drawing.Size(376, 218);
            this.tabOutputGPlotNSEW.TabIndex = 849;
            this.tabOutputGPlotNSEW.Text = "NSEW";
            this.tabOutputGPlotNSEW.UseVisualStyleBackColor = true;
            // 
            // cbPlot2GesSelect
            // 
            this.cbPlot2GesSelect.DropDownHeight = 130;
            this.cbPlot2GesSelect.FormattingEnabled = true;
            this.cbPlot2GesSelect.IntegralHeight = false;
            this.cbPlot2GesSelect.Items.AddRange(new object[] {
            "NSEW",
            "DIFF",
            "NormDiff"});
            this.cbPlot2GesSelect.Location = new System.Drawing.Point(263, 4);
            this.cbPlot2GesSelect.Name = "cbPlot2GesSelect";
            this.cbPlot2GesSelect.Size = new System.Drawing.Size(83, 21);
            this.cbPlot2GesSelect.TabIndex = 850;
            this.cbPlot2GesSelect.Text = "NSEW";
            this.cbPlot2GesSelect.SelectedIndexChanged += new System.EventHandler(this.cbPlot2GesSelect_SelectedIndexChanged);
            // 
            // l_G2StdDev
            // 
            this.l_G2StdDev.Location = new System.Drawing.Point(40, 4);
            this.l_G2StdDev.Name = "l_G2StdDev";
            this.l_G2StdDev.Size = new System.Drawing.Size(44, 13);
            this.l_G2StdDev.TabIndex = 851;
            this.l_G2StdDev.Text = "StdDev:";
            // 
            // nPlotNSEW_StdDevE
            // 
            this.nPlotNSEW_StdDevE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotNSEW_StdDevE.Location = new System.Drawing.Point(212, 4);
            this.nPlotNSEW_StdDevE.Name = "nPlotNSEW_StdDevE";
            this.nPlotNSEW_StdDevE.Size = new System.Drawing.Size(40, 13);
            this.nPlotNSEW_StdDevE.TabIndex = 852;
            this.nPlotNSEW_StdDevE.Text = "0";
            this.nPlotNSEW_StdDevE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nPlotNSEW_StdDevW
            // 
            this.nPlotNSEW_StdDevW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotNSEW_StdDevW.Location = new System.Drawing.Point(170, 4);
            this.nPlotNSEW_StdDevW.Name = "nPlotNSEW_StdDevW";
            this.nPlotNSEW_StdDevW.Size = new System.Drawing.Size(40, 13);
            this.nPlotNSEW_StdDevW.TabIndex = 853;
            this.nPlotNSEW_StdDevW.Text = "0";
            this.nPlotNSEW_StdDevW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nPlotNSEW_StdDevS
            // 
            this.nPlotNSEW_StdDevS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotNSEW_StdDevS.Location = new System.Drawing.Point(128, 4);
            this.nPlotNSEW_StdDevS.Name = "nPlotNSEW_StdDevS";
            this.nPlotNSEW_StdDevS.Size = new System.Drawing.Size(40, 13);
            this.nPlotNSEW_StdDevS.TabIndex = 854;
            this.nPlotNSEW_StdDevS.Text = "0";
            this.nPlotNSEW_StdDevS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nPlotNSEW_StdDevN
            // 
            this.nPlotNSEW_StdDevN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nPlotNSEW_StdDevN.Location = new System.Drawing.Point(86, 4);
            this.nPlotNSEW_StdDevN.Name = "nPlotNSEW_StdDevN";
            this.nPlotNSEW_StdDevN.Size = new System.Drawing.Size(40, 13);
            this.nPlotNSEW_StdDevN.TabIndex = 855;
            this.nPlotNSEW_StdDevN.Text = "0";
            this.nPlotNSEW_StdDevN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dudYRangeNSEW
            // 
            this.dudYRangeNSEW.Items.Add("256");
            this.dudYRangeNSEW.Items.Add("128");
            this.dudYRangeNSEW.Items.Add("64");
            this.dudYRangeNSEW.Items.Add("32");
            this.dudYRangeNSEW.Items.Add("16");
            this.dudYRangeNSEW.Items.Add("8");
            this.dudYRangeNSEW.Location = new System.Drawing.Point(9, 38);
            this.dudYRangeNSEW.Name = "dudYRangeNSEW";
            this.dudYRangeNSEW.Size = new System.Drawing.Size(16, 16);
            this.dudYRangeNSEW.TabIndex = 856;
            this.dudYRangeNSEW.SelectedItemChanged += new System.EventHandler(this.dudYRangeNSEW_SelectedItemChanged);
            // 
            // tScaleNSEW
            // 
            this.tScaleNSEW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tScaleNSEW.Location = new System.Drawing.Point(6, 24);
            this.tScaleNSEW.Name = "tScaleNSEW";
            this.tScaleNSEW.Size = new System.Drawing.Size(23, 13);
            this.tScaleNSEW.TabIndex = 857;
            this.tScaleNSEW.Text = "0";
            this.tScaleNSEW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chtNSEW
            // 
            chartArea3.Name = "ChartArea1";
            this.chtNSEW.ChartAreas.Add(chartArea3);
        }

        private void InitializeComponentPart9()
        {
            // 
            // miRemote
            // 
            this.miRemote.Name = "miRemote";
            this.miRemote.Size = new System.Drawing.Size(167, 22);
            this.miRemote.CheckOnClick = true;
            this.miRemote.Text = "Remote";
            this.miRemote.Click += new System.EventHandler(this.miRemote_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // miPowerLEDOn
            // 
            this.miPowerLEDOn.Name = "miPowerLEDOn";
            this.miPowerLEDOn.Size = new System.Drawing.Size(167, 22);
            this.miPowerLEDOn.CheckOnClick = true;
            this.miPowerLEDOn.Text = "Power LED On";
            this.miPowerLEDOn.Click += new System.EventHandler(this.miPowerLEDOn_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(640, 341);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 858;
            this.label4.Text = "GLog:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(670, 311);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 859;
            this.label5.Text = "Samples:";
            // 
            // bStartStopGLog
            // 
            this.bStartStopGLog.Location = new System.Drawing.Point(680, 336);
            this.bStartStopGLog.Name = "bStartStopGLog";
            this.bStartStopGLog.Size = new System.Drawing.Size(53, 25);
            this.bStartStopGLog.TabIndex = 860;
            this.bStartStopGLog.Text = "Start";
            this.bStartStopGLog.UseVisualStyleBackColor = true;
            this.bStartStopGLog.Click += new System.EventHandler(this.bStartStopGLog_Click);
            // 
            // bClearGLog
            // 
            this.bClearGLog.Location = new System.Drawing.Point(735, 336);
            this.bClearGLog.Name = "bClearGLog";
            this.bClearGLog.Size = new System.Drawing.Size(50, 25);
            this.bClearGLog.TabIndex = 861;
            this.bClearGLog.Text = "Clear";
            this.bClearGLog.UseVisualStyleBackColor = true;
            this.bClearGLog.Click += new System.EventHandler(this.bClearGLog_Click);
            // 
            // bGLog
            // 
            this.bGLog.Location = new System.Drawing.Point(585, 336);
            this.bGLog.Name = "bGLog";
            this.bGLog.Size = new System.Drawing.Size(50, 25);
            this.bGLog.TabIndex = 862;
            this.bGLog.Text = "Save";
            this.bGLog.UseVisualStyleBackColor = true;
            this.bGLog.Click += new System.EventHandler(this.bGLog_Click);
            // 
            // lGLogCount
            // 
            this.lGLogCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lGLogCount.Location = new System.Drawing.Point(520, 341);
            this.lGLogCount.Name = "lGLogCount";
            this.lGLogCount.Size = new System.Drawing.Size(60, 13);
            this.lGLogCount.TabIndex = 863;
            this.lGLogCount.Text = "0";
            this.lGLogCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ancbLogSamples
            // 
            this.ancbLogSamples.Items.AddRange(new object[] {
            "100",
            "500",
            "2000",
            "8000",
            "32000"});
            this.ancbLogSamples.Location = new System.Drawing.Point(718, 308);
            this.ancbLogSamples.Name = "ancbLogSamples";
            this.ancbLogSamples.Size = new System.Drawing.Size(66, 21);
            this.ancbLogSamples.TabIndex = 864;
            this.ancbLogSamples.Text = "32000";
            this.ancbLogSamples.ValueChanged += new System.EventHandler(this.ancbLogSamples_ValueChanged);
            this.ancbLogSamples.TextUpdate += new System.EventHandler(this.ancbLogSamples_TextUpdate);
            // 
            // Scriptor
            // 
            this.Scriptor.WriteRead += new melbeLix.draderexI2C_Scriptor.I2CScriptorIOHandler(this.Scriptor_WriteRead);
            this.Scriptor.Error += new melbeLix.draderexI2C_Scriptor.I2CScriptorErrorHandler(this.Scriptor_Error);
            // 
            // bOpen_Indpendent_Gesture_Test_Form
            // 
            this.bOpen_Indpendent_Gesture_Test_Form.Location = new System.Drawing.Point(128, 158);
            this.bOpen_Indpendent_Gesture_Test_Form.Name = "bOpen_Indpendent_Gesture_Test_Form";
            this.bOpen_Indpendent_Gesture_Test_Form.Size = new System.Drawing.Size(100, 23);
            this.bOpen_Indpendent_Gesture_Test_Form.TabIndex = 865;
            this.bOpen_Indpendent_Gesture_Test_Form.Text = "Independent Test";
            this.bOpen_Indpendent_Gesture_Test_Form.UseVisualStyleBackColor = true;
            this.bOpen_Indpendent_Gesture_Test_Form.Click += new System.EventHandler(this.bOpen_Indpendent_Gesture_Test_Form_Click);
            // 
            // bSaveGestureData
            // 
            this.bSaveGestureData.Location = new System.Drawing.Point(330, 193);
            this.bSaveGestureData.Name = "bSaveGestureData";
            this.bSaveGestureData.Size = new System.Drawing.Size(43, 21);
            this.bSaveGestureData.TabIndex = 866;
            this.bSaveGestureData.Text = "Save";
            this.bSaveGestureData.UseVisualStyleBackColor = true;
            this.bSaveGestureData.Click += new System.EventHandler(this.bSaveGestureData_Click);
            // 
            // cTMG3992_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 366);
            this.Controls.Add(this.ancbLogSamples);
            this.Controls.Add(this.lGLogCount);
            this.Controls.Add(this.bGLog);
            this.Controls.Add(this.bClearGLog);
            this.Controls.Add(this.bStartStopGLog);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lSwapWarning);
            this.Controls.Add(this.nErrorMsg);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.l_nLogCount);
            this.Controls.Add(this.l_nTimeSpan);
            this.Controls.Add(this.chStop_Poll);
            this.Controls.Add(this.labInputLabel);
            this.Controls.Add(this.labOutputLabel);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.labelTotalInterval);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.tcOutput);
            this.Controls.Add(this.tcInput);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "cTMG3992_FORM";
            this.Text = "TMG3992";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTMG3992_FORM_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cTMG3992_FORM_FormClosing);
            this.tcInput.ResumeLayout(false);
            this.tabInputReg.ResumeLayout(false);
            this.tcInputReg.ResumeLayout(false);
            this.tabInputRegControl.ResumeLayout(false);
            this.grpBx_control_config1.ResumeLayout(false);
            this.grpBx_control_interrupt.ResumeLayout(false);
            this.grpBx_control_enable.ResumeLayout(false);
            this.tabInputRegALS.ResumeLayout(false);
            this.grpBx_als_atime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).EndInit();
            this.grpBx_als_again.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).EndInit();
            this.grpBx_als_wtime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).EndInit();
            this.tabInputRegProx.ResumeLayout(false);
            this.grpBx_prox_mask.ResumeLayout(false);
            this.grpBx_prox_offset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_prox_offsetSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_prox_offsetNE)).EndInit();
            this.grpBx_prox_led.ResumeLayout(false);
            this.grpBx_prox_pgain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_prox_pgain)).EndInit();
            this.grpBx_prox_length.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_prox_ppulse)).EndInit();
            this.tabInputRegThresh.ResumeLayout(false);
            this.grpBx_threshold_prox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPPers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_threshold_prox_high)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_threshold_prox_low)).EndInit();
            this.grpBx_threshold_ALS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAPers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_threshold_als_high)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_threshold_als_low)).EndInit();
            this.tabInputRegRAM.ResumeLayout(false);
            this.tabInputRegGesture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_gpulse)).EndInit();
            this.grpBx_gesture_offset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_goffsetE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_goffsetW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_goffsetS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_goffsetN)).EndInit();
            this.grpBx_gesture_mask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_gexth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gesture_gpenth)).EndInit();
            this.tabInputRegIRBeam.ResumeLayout(false);
            this.grpBx_irbeam_islen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_islen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_ibt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_ipoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_ipnl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_isoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_irbeam_isnl)).EndInit();
            this.grpBx_irbeam_config.ResumeLayout(false);
            this.tabInputRegRemote.ResumeLayout(false);
            this.groupBox_RegRemote_SECONDARY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RSPLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RNSPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_remote_rdlyt)).EndInit();
            this.groupBox_RegRemote_PRIMARY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RNCPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RCPOFF)).EndInit();
            this.groupBox_RegRemote_TIMING.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RPBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RBT)).EndInit();
            this.groupBox__RegRemote_LDR2INT.ResumeLayout(false);
            this.grpBx_remote_RPPLEN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_RegRemote_RPPLEN)).EndInit();
            this.tabInputFunc.ResumeLayout(false);
            this.gbInputFuncProx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).EndInit();
            this.gbFuncGesture.ResumeLayout(false);
            this.gbInputFuncALSSensor.ResumeLayout(false);
            this.tabInputAdapt.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabInputTestBaseline.ResumeLayout(false);
            this.tabInputTestDataCal.ResumeLayout(false);
            this.tabInputTestControls.ResumeLayout(false);
            this.tabInputGesture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nGestureEntryThreshold)).EndInit();
            this.tabInputScript.ResumeLayout(false);
            this.tabInputTest.ResumeLayout(false);
            this.tcInputTest.ResumeLayout(false);
            this.tabInputTestPacket.ResumeLayout(false);
            this.tabInputTestDebug.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabTester.ResumeLayout(false);
            this.pTester.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGestureCount)).EndInit();
            this.gbArmMotion.ResumeLayout(false);
            this.gbDUTOrientation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDUTAngle)).EndInit();
            this.tabInputTestProx.ResumeLayout(false);
            this.pProxTest2.ResumeLayout(false);
            this.pProxTest.ResumeLayout(false);
            this.tabIrbeamPattern.ResumeLayout(false);
            this.panel_irbeam0.ResumeLayout(false);
            this.groupBox_irbeam0_tx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_barcodeTab_code39Size)).EndInit();
            this.tabIrbeamSettings.ResumeLayout(false);
            this.panel_ControlTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_ISLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_IBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_ISQZT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_ISNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_IPNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_ISOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbr_ControlTab_IPOFF)).EndInit();
            this.tabRemote.ResumeLayout(false);
            this.panel_remote0.ResumeLayout(false);
            this.tcOutput.ResumeLayout(false);
            this.tabOutputReg.ResumeLayout(false);
            this.grpBx_outTab_clearInterrupts.ResumeLayout(false);
            this.grpBx_outTab_register_proxData.ResumeLayout(false);
            this.grpBx_outTab_register_color.ResumeLayout(false);
            this.grpBx_outTab_register_flags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGVALID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGFOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIBUSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRBUSY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPVALID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbITINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVALID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPINT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCPSAT)).EndInit();
            this.tabOutputFunc.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbOutputFuncProx.ResumeLayout(false);
            this.gbOutputFuncColor.ResumeLayout(false);
            this.tabOutputPlotColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtColorPlot)).EndInit();
            this.tabOutputPlotProx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtProxPlot)).EndInit();
            this.tabOutputGPlotNSEW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtNSEW)).EndInit();
            this.tabOutputGesture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtGesture)).EndInit();
            this.tabOutputScriptLog.ResumeLayout(false);
            this.tabOutputFIFO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFIFO_GFOV)).EndInit();
            this.tabOutputProxHisto.ResumeLayout(false);
            this.tabOutputIRBEAM.ResumeLayout(false);
            this.tabcontrol_OutputIRBeam.ResumeLayout(false);
            this.tabOutputIRBeamScanner.ResumeLayout(false);
            this.panel_OutputScanner.ResumeLayout(false);
            this.panel_outTab_irbeam_scanner_scanSuccess.ResumeLayout(false);
            this.tabOutputIRBeamTiming.ResumeLayout(false);
            this.tabOutputRemote.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Releases the components container (timers, image list, tool tip) with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not when
            // finalizing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
