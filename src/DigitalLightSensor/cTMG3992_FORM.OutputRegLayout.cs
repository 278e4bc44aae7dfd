/*
 * Sets layout, ranges and defaults for the barcode, IR-beam settings, remote and output-register
 * controls, and hooks their events to form handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel; // type converter
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics; // Debug


using LabJack; // for LJUDDotNet
using AxMG17MotorLib;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Only assigns properties to existing control fields, so those controls must be
        /// constructed before this runs or it throws.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.nud_barcodeTab_code39Size.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_barcodeTab_code39Size.Name = "nud_barcodeTab_code39Size";
            this.nud_barcodeTab_code39Size.Size = new System.Drawing.Size(46, 20);
            this.nud_barcodeTab_code39Size.TabIndex = 446;
            this.nud_barcodeTab_code39Size.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});

            // 
            // txtBx_irbeamPatternDigits
            // 
            this.txtBx_irbeamPatternDigits.Location = new System.Drawing.Point(54, 39);
            this.txtBx_irbeamPatternDigits.Name = "txtBx_irbeamPatternDigits";
            this.txtBx_irbeamPatternDigits.Size = new System.Drawing.Size(199, 20);
            this.txtBx_irbeamPatternDigits.TabIndex = 3;
            this.txtBx_irbeamPatternDigits.Text = "059280201638";
            this.txtBx_irbeamPatternDigits.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // radioButton_irbeamTxUPCE
            // 
            this.radioButton_irbeamTxUPCE.AutoSize = true;
            this.radioButton_irbeamTxUPCE.Enabled = false;
            this.radioButton_irbeamTxUPCE.Location = new System.Drawing.Point(138, 19);
            this.radioButton_irbeamTxUPCE.Name = "radioButton_irbeamTxUPCE";
            this.radioButton_irbeamTxUPCE.Size = new System.Drawing.Size(57, 17);
            this.radioButton_irbeamTxUPCE.TabIndex = 2;
            this.radioButton_irbeamTxUPCE.Text = "UPC-E";
            this.radioButton_irbeamTxUPCE.UseVisualStyleBackColor = true;
            // 
            // radioButton_irbeamTxCode39
            // 
            this.radioButton_irbeamTxCode39.AutoSize = true;
            this.radioButton_irbeamTxCode39.Location = new System.Drawing.Point(70, 19);
            this.radioButton_irbeamTxCode39.Name = "radioButton_irbeamTxCode39";
            this.radioButton_irbeamTxCode39.Size = new System.Drawing.Size(67, 17);
            this.radioButton_irbeamTxCode39.TabIndex = 1;
            this.radioButton_irbeamTxCode39.Text = "CODE39";
            this.radioButton_irbeamTxCode39.UseVisualStyleBackColor = true;
            this.radioButton_irbeamTxCode39.CheckedChanged += new System.EventHandler(this.radioButton_irbeamTxCode39_CheckedChanged);
            // 
            // radioButton_irbeamTxUPCA
            // 
            this.radioButton_irbeamTxUPCA.AutoSize = true;
            this.radioButton_irbeamTxUPCA.Checked = true;
            this.radioButton_irbeamTxUPCA.Location = new System.Drawing.Point(7, 19);
            this.radioButton_irbeamTxUPCA.Name = "radioButton_irbeamTxUPCA";
            this.radioButton_irbeamTxUPCA.Size = new System.Drawing.Size(57, 17);
            this.radioButton_irbeamTxUPCA.TabIndex = 0;
            this.radioButton_irbeamTxUPCA.TabStop = true;
            this.radioButton_irbeamTxUPCA.Text = "UPC-A";
            this.radioButton_irbeamTxUPCA.UseVisualStyleBackColor = true;

            // 
            // tabIrbeamSettings
            // 
            this.tabIrbeamSettings.Controls.Add(this.panel_ControlTab);
            this.tabIrbeamSettings.Location = new System.Drawing.Point(4, 22);
            this.tabIrbeamSettings.Name = "tabIrbeamSettings";
            this.tabIrbeamSettings.Size = new System.Drawing.Size(387, 218);
            this.tabIrbeamSettings.TabIndex = 18;
            this.tabIrbeamSettings.Text = "Settings";
            this.tabIrbeamSettings.UseVisualStyleBackColor = true;
            // 
            // panel_ControlTab
            // 
            this.panel_ControlTab.Controls.Add(this.b_SettingsTab_useDefaultSettings);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISLENvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IPOFFvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IPNLvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISOFFvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IBTvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISQZTvalShow);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISNLvalShow);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_ISLEN);
            this.panel_ControlTab.Controls.Add(this.l_irbeam2_beamingShow);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_IBT);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_ISQZT);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_IBT);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_ISQZT);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISLENshow);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_ISNL);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_IPNL);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_ISOFF);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISOFFshow);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_ISLEN);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IPOFFshow);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_ISOFF);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISNLshow);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_ISNL);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_ISQZTshow);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_LDRIVE);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IPNLshow);
            this.panel_ControlTab.Controls.Add(this.trbr_ControlTab_IPOFF);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_IPNL);
            this.panel_ControlTab.Controls.Add(this.b_SettingsTab_RUN);
            this.panel_ControlTab.Controls.Add(this.l_ControlTab_IBTshow);
            this.panel_ControlTab.Controls.Add(this.cmb_SettingsTab_LDR);
            this.panel_ControlTab.Controls.Add(this.cbx_SettingsTab_ISQZL);
            this.panel_ControlTab.Controls.Add(this.l_IrbeamControlTab_IPOFF);
            this.panel_ControlTab.Location = new System.Drawing.Point(7, 19);
            this.panel_ControlTab.Name = "panel_ControlTab";
            this.panel_ControlTab.Size = new System.Drawing.Size(373, 181);
            this.panel_ControlTab.TabIndex = 1;
            // 
            // b_SettingsTab_useDefaultSettings
            // 
            this.b_SettingsTab_useDefaultSettings.Location = new System.Drawing.Point(106, 154);
            this.b_SettingsTab_useDefaultSettings.Name = "b_SettingsTab_useDefaultSettings";
            this.b_SettingsTab_useDefaultSettings.Size = new System.Drawing.Size(128, 23);
            this.b_SettingsTab_useDefaultSettings.TabIndex = 444;
            this.b_SettingsTab_useDefaultSettings.Text = "RESET TO DEFAULTS";
            this.b_SettingsTab_useDefaultSettings.UseVisualStyleBackColor = true;
            this.b_SettingsTab_useDefaultSettings.Click += new System.EventHandler(this.b_PatternTab_useDefaultSettings_Click);
            this.b_SettingsTab_useDefaultSettings.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_ControlTab_ISLENvalShow
            // 
            this.l_ControlTab_ISLENvalShow.AutoSize = true;
            this.l_ControlTab_ISLENvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_ISLENvalShow.Location = new System.Drawing.Point(335, 23);
            this.l_ControlTab_ISLENvalShow.Name = "l_ControlTab_ISLENvalShow";
            this.l_ControlTab_ISLENvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_ISLENvalShow.TabIndex = 410;
            this.l_ControlTab_ISLENvalShow.Text = "0";
            // 
            // l_ControlTab_IPOFFvalShow
            // 
            this.l_ControlTab_IPOFFvalShow.AutoSize = true;
            this.l_ControlTab_IPOFFvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_IPOFFvalShow.Location = new System.Drawing.Point(284, 23);
            this.l_ControlTab_IPOFFvalShow.Name = "l_ControlTab_IPOFFvalShow";
            this.l_ControlTab_IPOFFvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_IPOFFvalShow.TabIndex = 409;
            this.l_ControlTab_IPOFFvalShow.Text = "0";
            // 
            // l_ControlTab_IPNLvalShow
            // 
            this.l_ControlTab_IPNLvalShow.AutoSize = true;
            this.l_ControlTab_IPNLvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_IPNLvalShow.Location = new System.Drawing.Point(182, 23);
            this.l_ControlTab_IPNLvalShow.Name = "l_ControlTab_IPNLvalShow";
            this.l_ControlTab_IPNLvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_IPNLvalShow.TabIndex = 408;
            this.l_ControlTab_IPNLvalShow.Text = "0";
            // 
            // l_ControlTab_ISOFFvalShow
            // 
            this.l_ControlTab_ISOFFvalShow.AutoSize = true;
            this.l_ControlTab_ISOFFvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_ISOFFvalShow.Location = new System.Drawing.Point(233, 23);
            this.l_ControlTab_ISOFFvalShow.Name = "l_ControlTab_ISOFFvalShow";
            this.l_ControlTab_ISOFFvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_ISOFFvalShow.TabIndex = 407;
            this.l_ControlTab_ISOFFvalShow.Text = "0";
            // 
            // l_ControlTab_IBTvalShow
            // 
            this.l_ControlTab_IBTvalShow.AutoSize = true;
            this.l_ControlTab_IBTvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_IBTvalShow.Location = new System.Drawing.Point(34, 23);
            this.l_ControlTab_IBTvalShow.Name = "l_ControlTab_IBTvalShow";
            this.l_ControlTab_IBTvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_IBTvalShow.TabIndex = 406;
            this.l_ControlTab_IBTvalShow.Text = "0";
            // 
            // l_ControlTab_ISQZTvalShow
            // 
            this.l_ControlTab_ISQZTvalShow.AutoSize = true;
            this.l_ControlTab_ISQZTvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_ISQZTvalShow.Location = new System.Drawing.Point(84, 23);
            this.l_ControlTab_ISQZTvalShow.Name = "l_ControlTab_ISQZTvalShow";
            this.l_ControlTab_ISQZTvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_ISQZTvalShow.TabIndex = 405;
            this.l_ControlTab_ISQZTvalShow.Text = "0";
            // 
            // l_ControlTab_ISNLvalShow
            // 
            this.l_ControlTab_ISNLvalShow.AutoSize = true;
            this.l_ControlTab_ISNLvalShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_ControlTab_ISNLvalShow.Location = new System.Drawing.Point(133, 23);
            this.l_ControlTab_ISNLvalShow.Name = "l_ControlTab_ISNLvalShow";
            this.l_ControlTab_ISNLvalShow.Size = new System.Drawing.Size(10, 9);
            this.l_ControlTab_ISNLvalShow.TabIndex = 404;
            this.l_ControlTab_ISNLvalShow.Text = "0";
            // 
            // trbr_ControlTab_ISLEN
            // 
            this.trbr_ControlTab_ISLEN.Location = new System.Drawing.Point(310, 22);
            this.trbr_ControlTab_ISLEN.Maximum = 255;
            this.trbr_ControlTab_ISLEN.Name = "trbr_ControlTab_ISLEN";
            this.trbr_ControlTab_ISLEN.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_ISLEN.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_ISLEN.TabIndex = 403;
            this.trbr_ControlTab_ISLEN.Value = 1;
            this.trbr_ControlTab_ISLEN.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_ISLEN.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_irbeam2_beamingShow
            // 
            this.l_irbeam2_beamingShow.AutoSize = true;
            this.l_irbeam2_beamingShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_irbeam2_beamingShow.ForeColor = System.Drawing.Color.Red;
            this.l_irbeam2_beamingShow.Location = new System.Drawing.Point(265, 131);
            this.l_irbeam2_beamingShow.Name = "l_irbeam2_beamingShow";
            this.l_irbeam2_beamingShow.Size = new System.Drawing.Size(100, 17);
            this.l_irbeam2_beamingShow.TabIndex = 398;
            this.l_irbeam2_beamingShow.Text = "Not Beaming";
            // 
            // l_IrbeamControlTab_IBT
            // 
            this.l_IrbeamControlTab_IBT.AutoSize = true;
            this.l_IrbeamControlTab_IBT.Location = new System.Drawing.Point(3, 4);
            this.l_IrbeamControlTab_IBT.Name = "l_IrbeamControlTab_IBT";
            this.l_IrbeamControlTab_IBT.Size = new System.Drawing.Size(24, 13);
            this.l_IrbeamControlTab_IBT.TabIndex = 359;
            this.l_IrbeamControlTab_IBT.Text = "IBT";
            // 
            // l_IrbeamControlTab_ISQZT
            // 
            this.l_IrbeamControlTab_ISQZT.AutoSize = true;
            this.l_IrbeamControlTab_ISQZT.Location = new System.Drawing.Point(58, 4);
            this.l_IrbeamControlTab_ISQZT.Name = "l_IrbeamControlTab_ISQZT";
            this.l_IrbeamControlTab_ISQZT.Size = new System.Drawing.Size(39, 13);
            this.l_IrbeamControlTab_ISQZT.TabIndex = 366;
            this.l_IrbeamControlTab_ISQZT.Text = "ISQZT";
            // 
            // trbr_ControlTab_IBT
            // 
            this.trbr_ControlTab_IBT.Location = new System.Drawing.Point(4, 21);
            this.trbr_ControlTab_IBT.Maximum = 31;
            this.trbr_ControlTab_IBT.Name = "trbr_ControlTab_IBT";
            this.trbr_ControlTab_IBT.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_IBT.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_IBT.TabIndex = 390;
            this.trbr_ControlTab_IBT.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_IBT.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // trbr_ControlTab_ISQZT
            // 
            this.trbr_ControlTab_ISQZT.Location = new System.Drawing.Point(55, 21);
            this.trbr_ControlTab_ISQZT.Maximum = 7;
            this.trbr_ControlTab_ISQZT.Name = "trbr_ControlTab_ISQZT";
            this.trbr_ControlTab_ISQZT.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_ISQZT.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_ISQZT.TabIndex = 391;
            this.trbr_ControlTab_ISQZT.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_ISQZT.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_ControlTab_ISLENshow
            // 
            this.l_ControlTab_ISLENshow.AutoSize = true;
            this.l_ControlTab_ISLENshow.Location = new System.Drawing.Point(313, 118);
            this.l_ControlTab_ISLENshow.Name = "l_ControlTab_ISLENshow";
            this.l_ControlTab_ISLENshow.Size = new System.Drawing.Size(35, 13);
            this.l_ControlTab_ISLENshow.TabIndex = 346;
            this.l_ControlTab_ISLENshow.Text = "1.3ms";
            // 
            // trbr_ControlTab_ISNL
            // 
            this.trbr_ControlTab_ISNL.Location = new System.Drawing.Point(106, 21);
            this.trbr_ControlTab_ISNL.Maximum = 255;
            this.trbr_ControlTab_ISNL.Name = "trbr_ControlTab_ISNL";
            this.trbr_ControlTab_ISNL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_ISNL.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_ISNL.TabIndex = 392;
            this.trbr_ControlTab_ISNL.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_ISNL.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // trbr_ControlTab_IPNL
            // 
            this.trbr_ControlTab_IPNL.Location = new System.Drawing.Point(157, 21);
            this.trbr_ControlTab_IPNL.Maximum = 255;
            this.trbr_ControlTab_IPNL.Name = "trbr_ControlTab_IPNL";
            this.trbr_ControlTab_IPNL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_IPNL.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_IPNL.TabIndex = 392;
            this.trbr_ControlTab_IPNL.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_IPNL.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_IrbeamControlTab_ISOFF
            // 
            this.l_IrbeamControlTab_ISOFF.AutoSize = true;
            this.l_IrbeamControlTab_ISOFF.Location = new System.Drawing.Point(210, 4);
            this.l_IrbeamControlTab_ISOFF.Name = "l_IrbeamControlTab_ISOFF";
            this.l_IrbeamControlTab_ISOFF.Size = new System.Drawing.Size(37, 13);
            this.l_IrbeamControlTab_ISOFF.TabIndex = 370;
            this.l_IrbeamControlTab_ISOFF.Text = "ISOFF";
            // 
            // l_ControlTab_ISOFFshow
            // 
            this.l_ControlTab_ISOFFshow.AutoSize = true;
            this.l_ControlTab_ISOFFshow.Location = new System.Drawing.Point(205, 117);
            this.l_ControlTab_ISOFFshow.Name = "l_ControlTab_ISOFFshow";
            this.l_ControlTab_ISOFFshow.Size = new System.Drawing.Size(36, 13);
            this.l_ControlTab_ISOFFshow.TabIndex = 376;
            this.l_ControlTab_ISOFFshow.Text = "175us";
            // 
            // l_IrbeamControlTab_ISLEN
            // 
            this.l_IrbeamControlTab_ISLEN.AutoSize = true;
            this.l_IrbeamControlTab_ISLEN.Location = new System.Drawing.Point(313, 5);
            this.l_IrbeamControlTab_ISLEN.Name = "l_IrbeamControlTab_ISLEN";
            this.l_IrbeamControlTab_ISLEN.Size = new System.Drawing.Size(38, 13);
            this.l_IrbeamControlTab_ISLEN.TabIndex = 345;
            this.l_IrbeamControlTab_ISLEN.Text = "ISLEN";
            // 
            // l_ControlTab_IPOFFshow
            // 
            this.l_ControlTab_IPOFFshow.AutoSize = true;
            this.l_ControlTab_IPOFFshow.Location = new System.Drawing.Point(268, 116);
            this.l_ControlTab_IPOFFshow.Name = "l_ControlTab_IPOFFshow";
            this.l_ControlTab_IPOFFshow.Size = new System.Drawing.Size(35, 13);
            this.l_ControlTab_IPOFFshow.TabIndex = 376;
            this.l_ControlTab_IPOFFshow.Text = "1.3ms";
            // 
            // trbr_ControlTab_ISOFF
            // 
            this.trbr_ControlTab_ISOFF.Location = new System.Drawing.Point(208, 21);
            this.trbr_ControlTab_ISOFF.Maximum = 255;
            this.trbr_ControlTab_ISOFF.Name = "trbr_ControlTab_ISOFF";
            this.trbr_ControlTab_ISOFF.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_ISOFF.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_ISOFF.TabIndex = 393;
            this.trbr_ControlTab_ISOFF.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_ISOFF.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_ControlTab_ISNLshow
            // 
            this.l_ControlTab_ISNLshow.AutoSize = true;
            this.l_ControlTab_ISNLshow.Location = new System.Drawing.Point(106, 117);
            this.l_ControlTab_ISNLshow.Name = "l_ControlTab_ISNLshow";
            this.l_ControlTab_ISNLshow.Size = new System.Drawing.Size(35, 13);
            this.l_ControlTab_ISNLshow.TabIndex = 377;
            this.l_ControlTab_ISNLshow.Text = "52 ms";
            // 
            // l_IrbeamControlTab_ISNL
            // 
            this.l_IrbeamControlTab_ISNL.AutoSize = true;
            this.l_IrbeamControlTab_ISNL.Location = new System.Drawing.Point(113, 4);
            this.l_IrbeamControlTab_ISNL.Name = "l_IrbeamControlTab_ISNL";
            this.l_IrbeamControlTab_ISNL.Size = new System.Drawing.Size(31, 13);
            this.l_IrbeamControlTab_ISNL.TabIndex = 368;
            this.l_IrbeamControlTab_ISNL.Text = "ISNL";
            // 
            // l_ControlTab_ISQZTshow
            // 
            this.l_ControlTab_ISQZTshow.AutoSize = true;
            this.l_ControlTab_ISQZTshow.Location = new System.Drawing.Point(52, 116);
            this.l_ControlTab_ISQZTshow.Name = "l_ControlTab_ISQZTshow";
            this.l_ControlTab_ISQZTshow.Size = new System.Drawing.Size(36, 13);
            this.l_ControlTab_ISQZTshow.TabIndex = 375;
            this.l_ControlTab_ISQZTshow.Text = "350us";
            // 
            // l_IrbeamControlTab_LDRIVE
            // 
            this.l_IrbeamControlTab_LDRIVE.AutoSize = true;
            this.l_IrbeamControlTab_LDRIVE.Location = new System.Drawing.Point(6, 135);
            this.l_IrbeamControlTab_LDRIVE.Name = "l_IrbeamControlTab_LDRIVE";
            this.l_IrbeamControlTab_LDRIVE.Size = new System.Drawing.Size(64, 13);
            this.l_IrbeamControlTab_LDRIVE.TabIndex = 397;
            this.l_IrbeamControlTab_LDRIVE.Text = "i_LDR (mA):";
            // 
            // l_ControlTab_IPNLshow
            // 
            this.l_ControlTab_IPNLshow.AutoSize = true;
            this.l_ControlTab_IPNLshow.Location = new System.Drawing.Point(154, 117);
            this.l_ControlTab_IPNLshow.Name = "l_ControlTab_IPNLshow";
            this.l_ControlTab_IPNLshow.Size = new System.Drawing.Size(36, 13);
            this.l_ControlTab_IPNLshow.TabIndex = 378;
            this.l_ControlTab_IPNLshow.Text = "5.23 s";
            // 
            // trbr_ControlTab_IPOFF
            // 
            this.trbr_ControlTab_IPOFF.Location = new System.Drawing.Point(259, 22);
            this.trbr_ControlTab_IPOFF.Maximum = 255;
            this.trbr_ControlTab_IPOFF.Name = "trbr_ControlTab_IPOFF";
            this.trbr_ControlTab_IPOFF.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbr_ControlTab_IPOFF.Size = new System.Drawing.Size(45, 92);
            this.trbr_ControlTab_IPOFF.TabIndex = 394;
            this.trbr_ControlTab_IPOFF.ValueChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.trbr_ControlTab_IPOFF.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_IrbeamControlTab_IPNL
            // 
            this.l_IrbeamControlTab_IPNL.AutoSize = true;
            this.l_IrbeamControlTab_IPNL.Location = new System.Drawing.Point(164, 5);
            this.l_IrbeamControlTab_IPNL.Name = "l_IrbeamControlTab_IPNL";
            this.l_IrbeamControlTab_IPNL.Size = new System.Drawing.Size(31, 13);
            this.l_IrbeamControlTab_IPNL.TabIndex = 355;
            this.l_IrbeamControlTab_IPNL.Text = "IPNL";
            // 
            // b_SettingsTab_RUN
            // 
            this.b_SettingsTab_RUN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_SettingsTab_RUN.Location = new System.Drawing.Point(278, 155);
            this.b_SettingsTab_RUN.Name = "b_SettingsTab_RUN";
            this.b_SettingsTab_RUN.Size = new System.Drawing.Size(87, 23);
            this.b_SettingsTab_RUN.TabIndex = 360;
            this.b_SettingsTab_RUN.Text = "RUN";
            this.b_SettingsTab_RUN.UseVisualStyleBackColor = true;
            this.b_SettingsTab_RUN.Click += new System.EventHandler(this.b_SettingsTab_RUN_Click);
            // 
            // l_ControlTab_IBTshow
            // 
            this.l_ControlTab_IBTshow.AutoSize = true;
            this.l_ControlTab_IBTshow.Location = new System.Drawing.Point(5, 116);
            this.l_ControlTab_IBTshow.Name = "l_ControlTab_IBTshow";
            this.l_ControlTab_IBTshow.Size = new System.Drawing.Size(33, 13);
            this.l_ControlTab_IBTshow.TabIndex = 370;
            this.l_ControlTab_IBTshow.Text = "2.7us";
            // 
            // cmb_SettingsTab_LDR
            // 
            this.cmb_SettingsTab_LDR.FormattingEnabled = true;
            this.cmb_SettingsTab_LDR.Items.AddRange(new object[] {
            "100.0",
            "50.0",
            "25.0",
            "12.5",
            "300.0",
            "200.0",
            "150.0",
            "75.0",
            "37.5",
            "18.5"});
            this.cmb_SettingsTab_LDR.Location = new System.Drawing.Point(6, 153);
            this.cmb_SettingsTab_LDR.Name = "cmb_SettingsTab_LDR";
            this.cmb_SettingsTab_LDR.Size = new System.Drawing.Size(62, 21);
            this.cmb_SettingsTab_LDR.TabIndex = 396;
            this.cmb_SettingsTab_LDR.Text = "100.0";
            this.cmb_SettingsTab_LDR.SelectedIndexChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.cmb_SettingsTab_LDR.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // cbx_SettingsTab_ISQZL
            // 
            this.cbx_SettingsTab_ISQZL.AutoSize = true;
            this.cbx_SettingsTab_ISQZL.Checked = true;
            this.cbx_SettingsTab_ISQZL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_SettingsTab_ISQZL.Location = new System.Drawing.Point(109, 134);
            this.cbx_SettingsTab_ISQZL.Name = "cbx_SettingsTab_ISQZL";
            this.cbx_SettingsTab_ISQZL.Size = new System.Drawing.Size(57, 17);
            this.cbx_SettingsTab_ISQZL.TabIndex = 395;
            this.cbx_SettingsTab_ISQZL.Text = "ISQZL";
            this.cbx_SettingsTab_ISQZL.UseVisualStyleBackColor = true;
            this.cbx_SettingsTab_ISQZL.CheckedChanged += new System.EventHandler(this.EventHandler_IRBeam_SettingsTab_ValueChanged);
            this.cbx_SettingsTab_ISQZL.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);
            // 
            // l_IrbeamControlTab_IPOFF
            // 
            this.l_IrbeamControlTab_IPOFF.AutoSize = true;
            this.l_IrbeamControlTab_IPOFF.Location = new System.Drawing.Point(256, 4);
            this.l_IrbeamControlTab_IPOFF.Name = "l_IrbeamControlTab_IPOFF";
            this.l_IrbeamControlTab_IPOFF.Size = new System.Drawing.Size(37, 13);
            this.l_IrbeamControlTab_IPOFF.TabIndex = 357;
            this.l_IrbeamControlTab_IPOFF.Text = "IPOFF";

            // 
            // tabRemote
            // 
            this.tabRemote.Controls.Add(this.panel_remote0);
            this.tabRemote.Location = new System.Drawing.Point(4, 22);
            this.tabRemote.Name = "tabRemote";
            this.tabRemote.Size = new System.Drawing.Size(387, 218);
            this.tabRemote.TabIndex = 17;
            this.tabRemote.Text = "Remote";
            this.tabRemote.UseVisualStyleBackColor = true;
            // 
            // panel_remote0
            // 
            this.panel_remote0.Controls.Add(this.label35);
            this.panel_remote0.Controls.Add(this.comboBox_remote_I_LDR_mA);
            this.panel_remote0.Location = new System.Drawing.Point(0, 0);
            this.panel_remote0.Name = "panel_remote0";
            this.panel_remote0.Size = new System.Drawing.Size(387, 218);
            this.panel_remote0.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(139, 99);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 399;
            this.label35.Text = "LDRIVE";
            // 
            // comboBox_remote_I_LDR_mA
            // 
            this.comboBox_remote_I_LDR_mA.FormattingEnabled = true;
            this.comboBox_remote_I_LDR_mA.Items.AddRange(new object[] {
            "100.0",
            "50.0",
            "25.0",
            "12.5",
            "300.0",
            "200.0",
            "150.0",
            "75.0",
            "37.5",
            "18.5"});
            this.comboBox_remote_I_LDR_mA.Location = new System.Drawing.Point(191, 99);
            this.comboBox_remote_I_LDR_mA.Name = "comboBox_remote_I_LDR_mA";
            this.comboBox_remote_I_LDR_mA.Size = new System.Drawing.Size(61, 21);
            this.comboBox_remote_I_LDR_mA.TabIndex = 398;
            this.comboBox_remote_I_LDR_mA.Text = "100.0";

            // 
            // l_irbeam_chooseMode
            // 
            this.l_irbeam_chooseMode.AutoSize = true;
            this.l_irbeam_chooseMode.Location = new System.Drawing.Point(3, 37);
            this.l_irbeam_chooseMode.Name = "l_irbeam_chooseMode";
            this.l_irbeam_chooseMode.Size = new System.Drawing.Size(37, 13);
            this.l_irbeam_chooseMode.TabIndex = 435;
            this.l_irbeam_chooseMode.Text = "Mode:";
            this.l_irbeam_chooseMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmboBox_irbeam_SelectMode
            // 
            this.cmboBox_irbeam_SelectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboBox_irbeam_SelectMode.FormattingEnabled = true;
            this.cmboBox_irbeam_SelectMode.Items.AddRange(new object[] {
            "Transmit Barcode (no scanner attached)",
            "Transmit Barcode (scanner attached)",
            "Receive barcode from scanner, then transmit using IRBeam",
            "Transmit RAM content only"});
            this.cmboBox_irbeam_SelectMode.Location = new System.Drawing.Point(45, 34);
            this.cmboBox_irbeam_SelectMode.Name = "cmboBox_irbeam_SelectMode";
            this.cmboBox_irbeam_SelectMode.Size = new System.Drawing.Size(277, 21);
            this.cmboBox_irbeam_SelectMode.TabIndex = 434;
            this.cmboBox_irbeam_SelectMode.MouseHover += new System.EventHandler(this.EventHandler_IRBeam_MouseHover);

            // 
            // tcOutput
            // 
            this.tcOutput.Controls.Add(this.tabOutputReg);
            this.tcOutput.Controls.Add(this.tabOutputFunc);
            this.tcOutput.Controls.Add(this.tabOutputPlotColor);
            this.tcOutput.Controls.Add(this.tabOutputPlotProx);
            this.tcOutput.Controls.Add(this.tabOutputGPlotNSEW);
            this.tcOutput.Controls.Add(this.tabOutputGesture);
            this.tcOutput.Controls.Add(this.tabOutputScriptLog);
            this.tcOutput.Controls.Add(this.tabOutputFIFO);
            this.tcOutput.Controls.Add(this.tabOutputProxHisto);
            this.tcOutput.Controls.Add(this.tabOutputIRBEAM);
            this.tcOutput.Controls.Add(this.tabOutputRemote);
            this.tcOutput.Location = new System.Drawing.Point(401, 58);
            this.tcOutput.Name = "tcOutput";
            this.tcOutput.SelectedIndex = 0;
            this.tcOutput.Size = new System.Drawing.Size(384, 244);
            this.tcOutput.TabIndex = 1;
            // 
            // tabOutputReg
            // 
            this.tabOutputReg.Controls.Add(this.grpBx_outTab_clearInterrupts);
            this.tabOutputReg.Controls.Add(this.grpBx_outTab_register_proxData);
            this.tabOutputReg.Controls.Add(this.grpBx_outTab_register_color);
            this.tabOutputReg.Controls.Add(this.grpBx_outTab_register_flags);
            this.tabOutputReg.Location = new System.Drawing.Point(4, 22);
            this.tabOutputReg.Name = "tabOutputReg";
            this.tabOutputReg.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputReg.Size = new System.Drawing.Size(376, 218);
            this.tabOutputReg.TabIndex = 0;
            this.tabOutputReg.Text = "Register";
            this.tabOutputReg.UseVisualStyleBackColor = true;
            // 
            // grpBx_outTab_clearInterrupts
            // 
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_alclear);
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_giclear);
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_ciclear);
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_piclear);
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_iforce);
            this.grpBx_outTab_clearInterrupts.Controls.Add(this.b_outTab_iiclear);
            this.grpBx_outTab_clearInterrupts.Location = new System.Drawing.Point(186, 107);
            this.grpBx_outTab_clearInterrupts.Name = "grpBx_outTab_clearInterrupts";
            this.grpBx_outTab_clearInterrupts.Size = new System.Drawing.Size(135, 100);
            this.grpBx_outTab_clearInterrupts.TabIndex = 429;
            this.grpBx_outTab_clearInterrupts.TabStop = false;
            this.grpBx_outTab_clearInterrupts.Text = "CLEAR INTERRUPTS";
            // 
            // b_outTab_alclear
            // 
            this.b_outTab_alclear.Location = new System.Drawing.Point(6, 71);
            this.b_outTab_alclear.Name = "b_outTab_alclear";
            this.b_outTab_alclear.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_alclear.TabIndex = 28;
            this.b_outTab_alclear.Text = "AIClear";
            this.b_outTab_alclear.UseVisualStyleBackColor = true;
            this.b_outTab_alclear.Click += new System.EventHandler(this.b_outTab_alclear_Click);
            // 
            // b_outTab_giclear
            // 
            this.b_outTab_giclear.Location = new System.Drawing.Point(61, 46);
            this.b_outTab_giclear.Name = "b_outTab_giclear";
            this.b_outTab_giclear.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_giclear.TabIndex = 27;
            this.b_outTab_giclear.Text = "GIClear";
            this.b_outTab_giclear.UseVisualStyleBackColor = true;
            this.b_outTab_giclear.Click += new System.EventHandler(this.b_outTab_giclear_Click);
            // 
            // b_outTab_ciclear
            // 
            this.b_outTab_ciclear.Location = new System.Drawing.Point(61, 20);
            this.b_outTab_ciclear.Name = "b_outTab_ciclear";
            this.b_outTab_ciclear.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_ciclear.TabIndex = 26;
            this.b_outTab_ciclear.Text = "CIClear";
            this.b_outTab_ciclear.UseVisualStyleBackColor = true;
            this.b_outTab_ciclear.Click += new System.EventHandler(this.b_outTab_ciclear_Click);
            // 
            // b_outTab_piclear
            // 
            this.b_outTab_piclear.Location = new System.Drawing.Point(6, 46);
            this.b_outTab_piclear.Name = "b_outTab_piclear";
            this.b_outTab_piclear.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_piclear.TabIndex = 25;
            this.b_outTab_piclear.Text = "PIClear";
            this.b_outTab_piclear.UseVisualStyleBackColor = true;
            this.b_outTab_piclear.Click += new System.EventHandler(this.b_outTab_piclear_Click);
            // 
            // b_outTab_iforce
            // 
            this.b_outTab_iforce.Location = new System.Drawing.Point(61, 71);
            this.b_outTab_iforce.Name = "b_outTab_iforce";
            this.b_outTab_iforce.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_iforce.TabIndex = 24;
            this.b_outTab_iforce.Text = "IForce";
            this.b_outTab_iforce.UseVisualStyleBackColor = true;
            this.b_outTab_iforce.Click += new System.EventHandler(this.b_outTab_iforce_Click);
            // 
            // b_outTab_iiclear
            // 
            this.b_outTab_iiclear.Location = new System.Drawing.Point(6, 20);
            this.b_outTab_iiclear.Name = "b_outTab_iiclear";
            this.b_outTab_iiclear.Size = new System.Drawing.Size(54, 23);
            this.b_outTab_iiclear.TabIndex = 23;
            this.b_outTab_iiclear.Text = "IIClear";
            this.b_outTab_iiclear.UseVisualStyleBackColor = true;
            this.b_outTab_iiclear.Click += new System.EventHandler(this.b_outTab_iiclear_Click);

            // 
            // grpBx_outTab_register_proxData
            // 
            this.grpBx_outTab_register_proxData.Controls.Add(this.lab_PDATA);
            this.grpBx_outTab_register_proxData.Controls.Add(this.l_outTab_reg_prox_pdata_value);
            this.grpBx_outTab_register_proxData.Location = new System.Drawing.Point(300, 10);
            this.grpBx_outTab_register_proxData.Name = "grpBx_outTab_register_proxData";
            this.grpBx_outTab_register_proxData.Size = new System.Drawing.Size(60, 87);
            this.grpBx_outTab_register_proxData.TabIndex = 428;
            this.grpBx_outTab_register_proxData.TabStop = false;
            this.grpBx_outTab_register_proxData.Text = "PROX";
            // 
            // lab_PDATA
            // 
            this.lab_PDATA.AutoSize = true;
            this.lab_PDATA.Location = new System.Drawing.Point(6, 25);
            this.lab_PDATA.Name = "lab_PDATA";
            this.lab_PDATA.Size = new System.Drawing.Size(46, 13);
            this.lab_PDATA.TabIndex = 421;
            this.lab_PDATA.Text = "PDATA:";
            // 
            // l_outTab_reg_prox_pdata_value
            // 
            this.l_outTab_reg_prox_pdata_value.BackColor = System.Drawing.Color.Transparent;
            this.l_outTab_reg_prox_pdata_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_outTab_reg_prox_pdata_value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outTab_reg_prox_pdata_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_outTab_reg_prox_pdata_value.Location = new System.Drawing.Point(7, 46);
            this.l_outTab_reg_prox_pdata_value.Name = "l_outTab_reg_prox_pdata_value";
            this.l_outTab_reg_prox_pdata_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_outTab_reg_prox_pdata_value.Size = new System.Drawing.Size(45, 19);
            this.l_outTab_reg_prox_pdata_value.TabIndex = 269;
            this.l_outTab_reg_prox_pdata_value.Text = "0";
            this.l_outTab_reg_prox_pdata_value.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpBx_outTab_register_color
            // 
            this.grpBx_outTab_register_color.Controls.Add(this.tbBDataHi);
            this.grpBx_outTab_register_color.Controls.Add(this.tbBDataLo);
            this.grpBx_outTab_register_color.Controls.Add(this.tbGDataHi);
            this.grpBx_outTab_register_color.Controls.Add(this.tbGDataLo);
            this.grpBx_outTab_register_color.Controls.Add(this.tbRDataHi);
            this.grpBx_outTab_register_color.Controls.Add(this.tbRDataLo);
            this.grpBx_outTab_register_color.Controls.Add(this.tbCDataHi);
            this.grpBx_outTab_register_color.Controls.Add(this.tbCDataLo);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_bdata);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_gdata);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_rdata);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_cdata);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_color_blue_value);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_color_green_value);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_color_red_value);
            this.grpBx_outTab_register_color.Controls.Add(this.l_outTab_reg_color_clear_value);
            this.grpBx_outTab_register_color.Location = new System.Drawing.Point(6, 102);
            this.grpBx_outTab_register_color.Name = "grpBx_outTab_register_color";
            this.grpBx_outTab_register_color.Size = new System.Drawing.Size(167, 109);
            this.grpBx_outTab_register_color.TabIndex = 427;
            this.grpBx_outTab_register_color.TabStop = false;
            this.grpBx_outTab_register_color.Text = "COLOR";
            // 
            // tbBDataHi
            // 
            this.tbBDataHi.Location = new System.Drawing.Point(84, 82);
            this.tbBDataHi.Name = "tbBDataHi";
            this.tbBDataHi.ReadOnly = true;
            this.tbBDataHi.Size = new System.Drawing.Size(30, 20);
            this.tbBDataHi.TabIndex = 432;
            this.tbBDataHi.Text = "255";
            // 
            // tbBDataLo
            // 
            this.tbBDataLo.Location = new System.Drawing.Point(52, 82);
            this.tbBDataLo.Name = "tbBDataLo";
            this.tbBDataLo.ReadOnly = true;
            this.tbBDataLo.Size = new System.Drawing.Size(30, 20);
            this.tbBDataLo.TabIndex = 431;
            this.tbBDataLo.Text = "255";
            // 
            // tbGDataHi
            // 
            this.tbGDataHi.Location = new System.Drawing.Point(84, 60);
            this.tbGDataHi.Name = "tbGDataHi";
            this.tbGDataHi.ReadOnly = true;
            this.tbGDataHi.Size = new System.Drawing.Size(30, 20);
            this.tbGDataHi.TabIndex = 430;
            this.tbGDataHi.Text = "255";
            // 
            // tbGDataLo
            // 
            this.tbGDataLo.Location = new System.Drawing.Point(52, 60);
            this.tbGDataLo.Name = "tbGDataLo";
            this.tbGDataLo.ReadOnly = true;
            this.tbGDataLo.Size = new System.Drawing.Size(30, 20);
            this.tbGDataLo.TabIndex = 429;
            this.tbGDataLo.Text = "255";
            // 
            // tbRDataHi
            // 
            this.tbRDataHi.Location = new System.Drawing.Point(84, 38);
            this.tbRDataHi.Name = "tbRDataHi";
            this.tbRDataHi.ReadOnly = true;
            this.tbRDataHi.Size = new System.Drawing.Size(30, 20);
            this.tbRDataHi.TabIndex = 428;
            this.tbRDataHi.Text = "255";
            // 
            // tbRDataLo
            // 
            this.tbRDataLo.Location = new System.Drawing.Point(52, 38);
            this.tbRDataLo.Name = "tbRDataLo";
            this.tbRDataLo.ReadOnly = true;
            this.tbRDataLo.Size = new System.Drawing.Size(30, 20);
            this.tbRDataLo.TabIndex = 427;
            this.tbRDataLo.Text = "255";
            // 
            // tbCDataHi
            // 
            this.tbCDataHi.Location = new System.Drawing.Point(84, 16);
            this.tbCDataHi.Name = "tbCDataHi";
            this.tbCDataHi.ReadOnly = true;
            this.tbCDataHi.Size = new System.Drawing.Size(30, 20);
            this.tbCDataHi.TabIndex = 426;
            this.tbCDataHi.Text = "255";
            // 
            // tbCDataLo
            // 
            this.tbCDataLo.Location = new System.Drawing.Point(52, 16);
            this.tbCDataLo.Name = "tbCDataLo";
            this.tbCDataLo.ReadOnly = true;
            this.tbCDataLo.Size = new System.Drawing.Size(30, 20);
            this.tbCDataLo.TabIndex = 425;
            this.tbCDataLo.Text = "255";
            // 
            // l_outTab_reg_bdata
            // 
            this.l_outTab_reg_bdata.AutoSize = true;
            this.l_outTab_reg_bdata.Location = new System.Drawing.Point(6, 84);
            this.l_outTab_reg_bdata.Name = "l_outTab_reg_bdata";
            this.l_outTab_reg_bdata.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_bdata.TabIndex = 424;
            this.l_outTab_reg_bdata.Text = "BDATA:";
            this.l_outTab_reg_bdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_gdata
            // 
            this.l_outTab_reg_gdata.AutoSize = true;
            this.l_outTab_reg_gdata.Location = new System.Drawing.Point(5, 62);
            this.l_outTab_reg_gdata.Name = "l_outTab_reg_gdata";
            this.l_outTab_reg_gdata.Size = new System.Drawing.Size(47, 13);
            this.l_outTab_reg_gdata.TabIndex = 423;
            this.l_outTab_reg_gdata.Text = "GDATA:";
            this.l_outTab_reg_gdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_rdata
            // 
            this.l_outTab_reg_rdata.AutoSize = true;
            this.l_outTab_reg_rdata.Location = new System.Drawing.Point(5, 40);
            this.l_outTab_reg_rdata.Name = "l_outTab_reg_rdata";
            this.l_outTab_reg_rdata.Size = new System.Drawing.Size(47, 13);
            this.l_outTab_reg_rdata.TabIndex = 422;
            this.l_outTab_reg_rdata.Text = "RDATA:";
            this.l_outTab_reg_rdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_cdata
            // 
            this.l_outTab_reg_cdata.AutoSize = true;
            this.l_outTab_reg_cdata.Location = new System.Drawing.Point(6, 18);
            this.l_outTab_reg_cdata.Name = "l_outTab_reg_cdata";
            this.l_outTab_reg_cdata.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_cdata.TabIndex = 421;
            this.l_outTab_reg_cdata.Text = "CDATA:";
            this.l_outTab_reg_cdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_color_blue_value
            // 
            this.l_outTab_reg_color_blue_value.BackColor = System.Drawing.Color.Transparent;
            this.l_outTab_reg_color_blue_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_outTab_reg_color_blue_value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outTab_reg_color_blue_value.ForeColor = System.Drawing.Color.Blue;
            this.l_outTab_reg_color_blue_value.Location = new System.Drawing.Point(114, 84);
            this.l_outTab_reg_color_blue_value.Name = "l_outTab_reg_color_blue_value";
            this.l_outTab_reg_color_blue_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_outTab_reg_color_blue_value.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_color_blue_value.TabIndex = 279;
            this.l_outTab_reg_color_blue_value.Text = "0";
            this.l_outTab_reg_color_blue_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_color_green_value
            // 
            this.l_outTab_reg_color_green_value.BackColor = System.Drawing.Color.Transparent;
            this.l_outTab_reg_color_green_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_outTab_reg_color_green_value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outTab_reg_color_green_value.ForeColor = System.Drawing.Color.Green;
            this.l_outTab_reg_color_green_value.Location = new System.Drawing.Point(114, 62);
            this.l_outTab_reg_color_green_value.Name = "l_outTab_reg_color_green_value";
            this.l_outTab_reg_color_green_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_outTab_reg_color_green_value.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_color_green_value.TabIndex = 274;
            this.l_outTab_reg_color_green_value.Text = "0";
            this.l_outTab_reg_color_green_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_color_red_value
            // 
            this.l_outTab_reg_color_red_value.BackColor = System.Drawing.Color.Transparent;
            this.l_outTab_reg_color_red_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_outTab_reg_color_red_value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outTab_reg_color_red_value.ForeColor = System.Drawing.Color.Red;
            this.l_outTab_reg_color_red_value.Location = new System.Drawing.Point(114, 40);
            this.l_outTab_reg_color_red_value.Name = "l_outTab_reg_color_red_value";
            this.l_outTab_reg_color_red_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_outTab_reg_color_red_value.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_color_red_value.TabIndex = 259;
            this.l_outTab_reg_color_red_value.Text = "0";
            this.l_outTab_reg_color_red_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // l_outTab_reg_color_clear_value
            // 
            this.l_outTab_reg_color_clear_value.BackColor = System.Drawing.Color.Transparent;
            this.l_outTab_reg_color_clear_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_outTab_reg_color_clear_value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outTab_reg_color_clear_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_outTab_reg_color_clear_value.Location = new System.Drawing.Point(114, 18);
            this.l_outTab_reg_color_clear_value.Name = "l_outTab_reg_color_clear_value";
            this.l_outTab_reg_color_clear_value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_outTab_reg_color_clear_value.Size = new System.Drawing.Size(46, 13);
            this.l_outTab_reg_color_clear_value.TabIndex = 260;
            this.l_outTab_reg_color_clear_value.Text = "0";
            this.l_outTab_reg_color_clear_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBx_outTab_register_flags
            // 
            this.grpBx_outTab_register_flags.Controls.Add(this.pbGVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_GVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_GFOV);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbGFOV);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbRINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbIBUSY);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_RINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_IBUSY);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_IINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbIINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_RBUSY);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbRBUSY);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbPVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbGINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_PVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_GINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_ITINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbITINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_AVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbAVALID);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbAINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbPINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbPSAT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_AINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_PINT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_PSAT);
            this.grpBx_outTab_register_flags.Controls.Add(this.lab_CPSAT);
            this.grpBx_outTab_register_flags.Controls.Add(this.pbCPSAT);
            this.grpBx_outTab_register_flags.Location = new System.Drawing.Point(6, 10);
            this.grpBx_outTab_register_flags.Name = "grpBx_outTab_register_flags";
            this.grpBx_outTab_register_flags.Size = new System.Drawing.Size(287, 86);
            this.grpBx_outTab_register_flags.TabIndex = 426;
            this.grpBx_outTab_register_flags.TabStop = false;
            this.grpBx_outTab_register_flags.Text = "FLAGS";
            // 
            // pbGVALID
            // 
            this.pbGVALID.Location = new System.Drawing.Point(216, 34);
            this.pbGVALID.Name = "pbGVALID";
            this.pbGVALID.Size = new System.Drawing.Size(13, 13);
            this.pbGVALID.TabIndex = 343;
            this.pbGVALID.TabStop = false;
            // 
            // lab_GVALID
            // 
            this.lab_GVALID.AutoSize = true;
            this.lab_GVALID.Location = new System.Drawing.Point(231, 34);
            this.lab_GVALID.Name = "lab_GVALID";
            this.lab_GVALID.Size = new System.Drawing.Size(46, 13);
            this.lab_GVALID.TabIndex = 342;
            this.lab_GVALID.Text = "GVALID";
            // 
            // lab_GFOV
            // 
            this.lab_GFOV.AutoSize = true;
            this.lab_GFOV.Location = new System.Drawing.Point(231, 17);
            this.lab_GFOV.Name = "lab_GFOV";
            this.lab_GFOV.Size = new System.Drawing.Size(36, 13);
            this.lab_GFOV.TabIndex = 341;
            this.lab_GFOV.Text = "GFOV";
            // 
            // pbGFOV
            // 
            this.pbGFOV.Location = new System.Drawing.Point(216, 17);
            this.pbGFOV.Name = "pbGFOV";
            this.pbGFOV.Size = new System.Drawing.Size(13, 13);
            this.pbGFOV.TabIndex = 340;
            this.pbGFOV.TabStop = false;
            // 
            // pbRINT
            // 
            this.pbRINT.Location = new System.Drawing.Point(151, 51);
            this.pbRINT.Name = "pbRINT";
            this.pbRINT.Size = new System.Drawing.Size(13, 13);
            this.pbRINT.TabIndex = 339;
            this.pbRINT.TabStop = false;
            // 
            // pbIBUSY
            // 
            this.pbIBUSY.Location = new System.Drawing.Point(151, 34);
            this.pbIBUSY.Name = "pbIBUSY";
            this.pbIBUSY.Size = new System.Drawing.Size(13, 13);
            this.pbIBUSY.TabIndex = 338;
            this.pbIBUSY.TabStop = false;
            // 
            // lab_RINT
            // 
            this.lab_RINT.AutoSize = true;
            this.lab_RINT.Location = new System.Drawing.Point(166, 51);
            this.lab_RINT.Name = "lab_RINT";
            this.lab_RINT.Size = new System.Drawing.Size(33, 13);
            this.lab_RINT.TabIndex = 337;
            this.lab_RINT.Text = "RINT";
            // 
            // lab_IBUSY
            // 
            this.lab_IBUSY.AutoSize = true;
            this.lab_IBUSY.Location = new System.Drawing.Point(166, 34);
            this.lab_IBUSY.Name = "lab_IBUSY";
            this.lab_IBUSY.Size = new System.Drawing.Size(39, 13);
            this.lab_IBUSY.TabIndex = 336;
            this.lab_IBUSY.Text = "IBUSY";
            // 
            // lab_IINT
            // 
            this.lab_IINT.AutoSize = true;
            this.lab_IINT.Location = new System.Drawing.Point(166, 17);
            this.lab_IINT.Name = "lab_IINT";
            this.lab_IINT.Size = new System.Drawing.Size(28, 13);
            this.lab_IINT.TabIndex = 335;
            this.lab_IINT.Text = "IINT";
            // 
            // pbIINT
            // 
            this.pbIINT.Location = new System.Drawing.Point(151, 17);
            this.pbIINT.Name = "pbIINT";
            this.pbIINT.Size = new System.Drawing.Size(13, 13);
            this.pbIINT.TabIndex = 334;
            this.pbIINT.TabStop = false;
            // 
            // lab_RBUSY
            // 
            this.lab_RBUSY.AutoSize = true;
            this.lab_RBUSY.Location = new System.Drawing.Point(166, 68);
            this.lab_RBUSY.Name = "lab_RBUSY";
            this.lab_RBUSY.Size = new System.Drawing.Size(44, 13);
            this.lab_RBUSY.TabIndex = 333;
            this.lab_RBUSY.Text = "RBUSY";
            // 
            // pbRBUSY
            // 
            this.pbRBUSY.Location = new System.Drawing.Point(151, 68);
            this.pbRBUSY.Name = "pbRBUSY";
            this.pbRBUSY.Size = new System.Drawing.Size(13, 13);
            this.pbRBUSY.TabIndex = 332;
            this.pbRBUSY.TabStop = false;
            // 
            // pbPVALID
            // 
            this.pbPVALID.Location = new System.Drawing.Point(80, 51);
            this.pbPVALID.Name = "pbPVALID";
            this.pbPVALID.Size = new System.Drawing.Size(13, 13);
            this.pbPVALID.TabIndex = 331;
            this.pbPVALID.TabStop = false;
            // 
            // pbGINT
            // 
            this.pbGINT.Location = new System.Drawing.Point(80, 34);
            this.pbGINT.Name = "pbGINT";
            this.pbGINT.Size = new System.Drawing.Size(13, 13);
            this.pbGINT.TabIndex = 330;
            this.pbGINT.TabStop = false;
            // 
            // lab_PVALID
            // 
            this.lab_PVALID.AutoSize = true;
            this.lab_PVALID.Location = new System.Drawing.Point(95, 51);
            this.lab_PVALID.Name = "lab_PVALID";
            this.lab_PVALID.Size = new System.Drawing.Size(45, 13);
            this.lab_PVALID.TabIndex = 329;
            this.lab_PVALID.Text = "PVALID";
            // 
            // lab_GINT
            // 
            this.lab_GINT.AutoSize = true;
            this.lab_GINT.Location = new System.Drawing.Point(95, 34);
            this.lab_GINT.Name = "lab_GINT";
            this.lab_GINT.Size = new System.Drawing.Size(33, 13);
            this.lab_GINT.TabIndex = 328;
            this.lab_GINT.Text = "GINT";
            // 
            // lab_ITINT
            // 
            this.lab_ITINT.AutoSize = true;
            this.lab_ITINT.Location = new System.Drawing.Point(95, 17);
            this.lab_ITINT.Name = "lab_ITINT";
            this.lab_ITINT.Size = new System.Drawing.Size(35, 13);
            this.lab_ITINT.TabIndex = 327;
            this.lab_ITINT.Text = "ITINT";
            // 
            // pbITINT
            // 
            this.pbITINT.Location = new System.Drawing.Point(80, 17);
            this.pbITINT.Name = "pbITINT";
            this.pbITINT.Size = new System.Drawing.Size(13, 13);
            this.pbITINT.TabIndex = 326;
            this.pbITINT.TabStop = false;
            // 
            // lab_AVALID
            // 
            this.lab_AVALID.AutoSize = true;
            this.lab_AVALID.Location = new System.Drawing.Point(95, 68);
            this.lab_AVALID.Name = "lab_AVALID";
            this.lab_AVALID.Size = new System.Drawing.Size(45, 13);
            this.lab_AVALID.TabIndex = 325;
            this.lab_AVALID.Text = "AVALID";
            // 
            // pbAVALID
            // 
            this.pbAVALID.Location = new System.Drawing.Point(80, 68);
            this.pbAVALID.Name = "pbAVALID";
            this.pbAVALID.Size = new System.Drawing.Size(13, 13);
            this.pbAVALID.TabIndex = 324;
            this.pbAVALID.TabStop = false;
            // 
            // pbAINT
            // 
            this.pbAINT.Location = new System.Drawing.Point(6, 68);
            this.pbAINT.Name = "pbAINT";
            this.pbAINT.Size = new System.Drawing.Size(13, 13);
            this.pbAINT.TabIndex = 323;
            this.pbAINT.TabStop = false;
            // 
            // pbPINT
            // 
            this.pbPINT.Location = new System.Drawing.Point(6, 51);
            this.pbPINT.Name = "pbPINT";
            this.pbPINT.Size = new System.Drawing.Size(13, 13);
            this.pbPINT.TabIndex = 322;
            this.pbPINT.TabStop = false;
            // 
            // pbPSAT
            // 
            this.pbPSAT.Location = new System.Drawing.Point(6, 34);
            this.pbPSAT.Name = "pbPSAT";
            this.pbPSAT.Size = new System.Drawing.Size(13, 13);
            this.pbPSAT.TabIndex = 321;
            this.pbPSAT.TabStop = false;
            // 
            // lab_AINT
            // 
            this.lab_AINT.AutoSize = true;
            this.lab_AINT.Location = new System.Drawing.Point(21, 68);
            this.lab_AINT.Name = "lab_AINT";
            this.lab_AINT.Size = new System.Drawing.Size(32, 13);
            this.lab_AINT.TabIndex = 320;
            this.lab_AINT.Text = "AINT";
            // 
            // lab_PINT
            // 
            this.lab_PINT.AutoSize = true;
            this.lab_PINT.Location = new System.Drawing.Point(21, 51);
            this.lab_PINT.Name = "lab_PINT";
            this.lab_PINT.Size = new System.Drawing.Size(32, 13);
            this.lab_PINT.TabIndex = 319;
            this.lab_PINT.Text = "PINT";
            // 
            // lab_PSAT
            // 
            this.lab_PSAT.AutoSize = true;
            this.lab_PSAT.Location = new System.Drawing.Point(21, 34);
            this.lab_PSAT.Name = "lab_PSAT";
            this.lab_PSAT.Size = new System.Drawing.Size(35, 13);
            this.lab_PSAT.TabIndex = 318;
            this.lab_PSAT.Text = "PSAT";
            // 
            // lab_CPSAT
            // 
            this.lab_CPSAT.AutoSize = true;
            this.lab_CPSAT.Location = new System.Drawing.Point(21, 17);
            this.lab_CPSAT.Name = "lab_CPSAT";
            this.lab_CPSAT.Size = new System.Drawing.Size(42, 13);
            this.lab_CPSAT.TabIndex = 317;
            this.lab_CPSAT.Text = "CPSAT";
            // 
            // pbCPSAT
            // 
            this.pbCPSAT.Location = new System.Drawing.Point(6, 17);
            this.pbCPSAT.Name = "pbCPSAT";
            this.pbCPSAT.Size = new System.Drawing.Size(13, 13);
            this.pbCPSAT.TabIndex = 316;
            this.pbCPSAT.TabStop = false;

            // 
            // tabOutputFunc
            // 
            this.tabOutputFunc.Controls.Add(this.groupBox1);
            this.tabOutputFunc.Controls.Add(this.gbOutputFuncProx);
            this.tabOutputFunc.Controls.Add(this.gbOutputFuncColor);
            this.tabOutputFunc.Location = new System.Drawing.Point(4, 22);
            this.tabOutputFunc.Name = "tabOutputFunc";
            this.tabOutputFunc.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputFunc.Size = new System.Drawing.Size(376, 218);
            this.tabOutputFunc.TabIndex = 1;
            this.tabOutputFunc.Text = "Funct";
            this.tabOutputFunc.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nFuncSum4RawStdev);
            this.groupBox1.Controls.Add(this.nFuncSum4RawAvg);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.nFuncSum4Raw);
            this.groupBox1.Controls.Add(this.nFuncEastScaled);
            this.groupBox1.Controls.Add(this.nFuncWestScaled);
            this.groupBox1.Controls.Add(this.nFuncSouthScaled);
            this.groupBox1.Controls.Add(this.nFuncNorthScaled);
            this.groupBox1.Controls.Add(this.nFuncEastOffset);
            this.groupBox1.Controls.Add(this.nFuncWestOffset);
            this.groupBox1.Controls.Add(this.nFuncSouthOffset);
            this.groupBox1.Controls.Add(this.nFuncNorthOffset);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.nFuncEastRaw);
            this.groupBox1.Controls.Add(this.nFuncWestRaw);
            this.groupBox1.Controls.Add(this.nFuncSouthRaw);
            this.groupBox1.Controls.Add(this.nFuncNorthRaw);
            this.groupBox1.Location = new System.Drawing.Point(129, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 104);
            this.groupBox1.TabIndex = 437;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GESTURE";
            // 
            // nFuncSum4RawStdev
            // 
            this.nFuncSum4RawStdev.BackColor = System.Drawing.Color.Transparent;
            this.nFuncSum4RawStdev.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFuncSum4RawStdev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSum4RawStdev.ForeColor = System.Drawing.Color.Black;
            this.nFuncSum4RawStdev.Location = new System.Drawing.Point(170, 82);
            this.nFuncSum4RawStdev.Name = "nFuncSum4RawStdev";
            this.nFuncSum4RawStdev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nFuncSum4RawStdev.Size = new System.Drawing.Size(43, 17);
            this.nFuncSum4RawStdev.TabIndex = 436;
            this.nFuncSum4RawStdev.Text = "0";
            this.nFuncSum4RawStdev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nFuncSum4RawAvg
            // 
            this.nFuncSum4RawAvg.BackColor = System.Drawing.Color.Transparent;
            this.nFuncSum4RawAvg.Cursor = System.Windows.Forms.Cursors.Default;
            this.nFuncSum4RawAvg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nFuncSum4RawAvg.ForeColor = System.Drawing.Color.Black;
            this.nFuncSum4RawAvg.Location = new System.Drawing.Point(114, 82);
            this.nFuncSum4RawAvg.Name = "nFuncSum4RawAvg";
        }
    }
}
