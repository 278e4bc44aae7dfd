/*
 * Event handlers that turn each register control on the form into an immediate write through the
 * matching setter on mTMD8800_Sensor. Almost every handler returns early while LoadingData is set,
 * so refreshing the controls from the sensor does not write the same values back. Changes to gain,
 * ALS reduce or integration time are followed by ReloadLuxCoefficients. Edits to the lux equation
 * show labLuxEqnEdited until bSetLuxFromCal pushes coefficients and saturation to the sensor. Lux
 * calibration can be saved to and loaded from XML; loading fills the up-down controls, whose
 * change handlers forward any changed value, and then clicks bSetLuxFromCal.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

using System.Xml.Linq;
using melbeLix;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    public partial class cTMD8800_FORM : Form, IChildClosing
    {
        //--------------------------------------------------------------------
        // Control Register
        //--------------------------------------------------------------------
        private void chPWM_EN_CheckedChanged(object sender, EventArgs e)
        {
            // While LoadingData is true the form is being filled from the sensor, so the write is
            // skipped; the guard is the same in the handlers below.
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PWM_EN(chPWM_EN.Checked);
        }

        private void chDLS_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_DLS_EN(chDLS_EN.Checked);
        }

        /// <summary>
        /// Read-modify-write so that only bits 9 through 14 (mask 0x7e00) are set and every other
        /// bit keeps the value just read. There is no LoadingData guard because this runs from a
        /// button click.
        /// </summary>
        private void bAllIntOn_Click(object sender, EventArgs e)
        {
            int Control_Reg = mTMD8800_Sensor.Get_Control_Reg();
            Control_Reg = Control_Reg | 0x7e00;
            mTMD8800_Sensor.Set_Control_Reg(Control_Reg);
            // The checkboxes are refreshed from the register afterwards so they show the new
            // enable bits.
            UpdateInputRegisterControlPage();
        }

        private void bAllIntOff_Click(object sender, EventArgs e)
        {
            int Control_Reg = mTMD8800_Sensor.Get_Control_Reg();
            // Clears the same six bits; for example a register reading 0xFFFF is written back as
            // 0x81FF.
            Control_Reg = Control_Reg & ~0x7e00;
            mTMD8800_Sensor.Set_Control_Reg(Control_Reg);
            UpdateInputRegisterControlPage();
        }

        private void chPRX_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Each interrupt-enable checkbox writes only its own flag, unlike the two buttons
            // above, which change all six bits in one write.
            mTMD8800_Sensor.Set_PRX_IEN(chPRX_IEN.Checked);
        }

        private void chALS_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_ALS_IEN(chALS_IEN.Checked);
        }

        private void chLUX_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_LUX_IEN(chLUX_IEN.Checked);
        }
        
        private void chFILT13_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_FILT13_IEN(chFILT13_IEN.Checked);
        }

        private void chFILTP_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_FILTP_IEN(chFILTP_IEN.Checked);
        }

        private void chPWM_IEN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PWM_IEN(chPWM_IEN.Checked);
        }

        //--------------------------------------------------------------------
        // Gain/Timing Register
        //--------------------------------------------------------------------
        private void cbAgain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The combo's SelectedIndex is sent as the gain code, so the item order in the list
            // must match the code order. The lux coefficients are reloaded after the write.
            mTMD8800_Sensor.Set_Again(cbAgain.SelectedIndex);
            mTMD8800_Sensor.ReloadLuxCoefficients();
        }

        private void chALSReduce_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // As with gain, the lux coefficients are reloaded after this setting is written.
            mTMD8800_Sensor.Set_ALSReduce(chALSReduce.Checked);
            mTMD8800_Sensor.ReloadLuxCoefficients();
        }

        private void nudAtime_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The label shows the value times 50 ms; for example 4 shows "200 ms".
            // CheckForTimeWarning runs after both this control and the Arep control change.
            int value = nudAtime.IntValue();
            mTMD8800_Sensor.Set_Atime(value);
            lAtime.Text = (value * 50).ToString() + " ms";
            CheckForTimeWarning();
            mTMD8800_Sensor.ReloadLuxCoefficients();
        }

        private void nudArep_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            int value = nudArep.IntValue();
            mTMD8800_Sensor.Set_Arep(value);
            // Label is value times 5 ms; for example 20 shows "100 ms". Unlike Atime, no lux
            // coefficient reload follows.
            lArep.Text = (value * 5).ToString() + " ms";
            CheckForTimeWarning();
        }

        //--------------------------------------------------------------------
        // Prox Configuration Register
        //--------------------------------------------------------------------
        private void cbPrxGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // SelectedIndex is passed as the raw field code, so the combo items must stay in code
            // order; the same applies to the other index-based combos below.
            mTMD8800_Sensor.Set_PrxGain(cbPrxGain.SelectedIndex);
        }

        private void nudPCnt_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PCnt(nudPCnt.IntValue());
        }

        private void nudPrep_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_Prep(nudPrep.IntValue());
        }

        private void cbPrxDSLT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PrxDSLT(cbPrxDSLT.SelectedIndex);
        }

        //--------------------------------------------------------------------
        // Proximity Pulse Count Register
        //--------------------------------------------------------------------
        private void cbLEDStrngth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_LEDStrngth(cbLEDStrngth.SelectedIndex);
        }

        private void chPrxLP_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // A checked box writes true and an unchecked one writes false.
            mTMD8800_Sensor.Set_PrxLP(chPrxLP.Checked);
        }

        //--------------------------------------------------------------------
        // Persistence Register
        //--------------------------------------------------------------------
        private void cbApersist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The persistence index is written directly as the register field value.
            mTMD8800_Sensor.Set_Apersist(cbApersist.SelectedIndex);
        }

        private void cbPpersist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_Ppersist(cbPpersist.SelectedIndex);
        }

        //--------------------------------------------------------------------
        // Proximity Config 2 Register
        //--------------------------------------------------------------------
        private void cbProxRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_ProxRes(cbProxRes.SelectedIndex);
        }

        //--------------------------------------------------------------------
        // Interrupt Config 2 Register
        //--------------------------------------------------------------------
        private void chPfilt_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The checkbox state is written as the filter enable flag.
            mTMD8800_Sensor.Set_Pfilt_EN(chPfilt_EN.Checked);
        }

        private void rbIntrALSLux_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The value written is rbIntrALSRaw.Checked, so whichever radio of the pair raises the
            // event, the sensor receives the state of the raw option.
            mTMD8800_Sensor.Set_IntrALS(rbIntrALSRaw.Checked);
        }

        //--------------------------------------------------------------------
        // Misc
        //--------------------------------------------------------------------
        private void bMemDumpClear_Click(object sender, EventArgs e)
        {
            // Clears only the text box; the sensor is not touched.
            rtbMemDump.Clear();
        }

        private void bScriptLogClear_Click(object sender, EventArgs e)
        {
            // Clears the script log display.
            atlScriptLog.Clear();
        }
        //--------------------------------------------------------------------
        // PWM Min Cur Register
        //--------------------------------------------------------------------
        private void cbPwmMinCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Index of the combo is written as the minimum-current code.
            mTMD8800_Sensor.Set_PwmMinCur(cbPwmMinCur.SelectedIndex);
        }

        private void cbPwmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PwmMode(cbPwmMode.SelectedIndex);
        }

        private void nudALSThreshLo_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Threshold values go to the sensor as whole numbers through IntValue.
            mTMD8800_Sensor.Set_ALSThreshLow(nudALSThreshLo.IntValue());
        }

        private void nudALSThreshHi_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_ALSThreshHigh(nudALSThreshHi.IntValue());
        }

        private void nudPrxThreshLo_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PrxThreshLow(nudPrxThreshLo.IntValue());
        }

        private void nudPrxThreshHi_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PrxThreshHigh(nudPrxThreshHi.IntValue());
        }

        private void nudLogRatioX_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // One handler serves all rows of the lux table; the row index from tlpLux minus one
            // selects the coefficient set, so a control in row 1 writes set 0. The decimal value
            // is converted to double before the write.
            double value = decimal.ToDouble((sender as NumericUpDown).Value);
            mTMD8800_Sensor.Set_LuxCalRatio(this.tlpLux.GetRow(sender as Control) - 1, value);
            // The marker stays visible until bSetLuxFromCal_Click hides it.
            labLuxEqnEdited.Visible = true;
        }

        private void nudKaX_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            double value = decimal.ToDouble((sender as NumericUpDown).Value);
            mTMD8800_Sensor.Set_LuxCalKa(this.tlpLux.GetRow(sender as Control) - 1, value);
            labLuxEqnEdited.Visible = true;
        }

        private void nudKbX_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            double value = decimal.ToDouble((sender as NumericUpDown).Value);
            mTMD8800_Sensor.Set_LuxCalKb(this.tlpLux.GetRow(sender as Control) - 1, value);
            labLuxEqnEdited.Visible = true;
        }

        private void nudMultFactor_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_LuxCalMultFactor(nudMultFactor.IntValue());
            labLuxEqnEdited.Visible = true;
        }

        private void nudL2PLuxX_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            int value = (sender as NumericUpDown).IntValue();
            // Tag must hold a boxed int that indexes m_LuxLabels; any other Tag makes the cast
            // throw.
            int index = (int)(sender as Control).Tag;
            mTMD8800_Sensor.Set_L2PLux(index, value);
            // The label shows 2 to the power value/16; for example 32 shows "4" and 24 shows
            // "2.83".
            m_LuxLabels[index].Text = Math.Pow(2, (double)value / 16).ToString("0.##");
        }

        private void nudL2PPwmX_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            int value = (sender as NumericUpDown).IntValue();
            // Same scheme as the lux points, but the label comes from m_PwmLabels.
            int index = (int)(sender as Control).Tag;
            mTMD8800_Sensor.Set_L2PPwm(index, value);
            m_PwmLabels[index].Text = Math.Pow(2, (double)value / 16).ToString("0.##");
        }

        private void RampSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Both up-downs share this handler and are packed into one word, increment in the high
            // byte and decrement in the low byte; for example 3 and 10 give 3*256+10 = 778
            // (0x030A). The packing holds only while the decrement value stays within 0 to 255.
            int value = nudRampSpeedIncr.IntValue() * 256 + nudRampSpeedDecr.IntValue();
            mTMD8800_Sensor.Set_RampSpeedReg(value);
        }

        private void nudBucketPersist_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Bucket persistence value is written as an integer.
            mTMD8800_Sensor.Set_BucketPersist(nudBucketPersist.IntValue());
        }

        private void bSendPwmCmd_Click(object sender, EventArgs e)
        {
            // Sends the command word as entered, with no LoadingData guard because it runs from a
            // button click.
            mTMD8800_Sensor.Set_PwmCmd(nudPwmCmd.IntValue());
        }

        private void bSetLuxFromCal_Click(object sender, EventArgs e)
        {
            // Coefficients are written first and the saturation value second, and only then is the
            // edited marker hidden.
            mTMD8800_Sensor.Set_LuxCoefsFromCalData();
            mTMD8800_Sensor.Set_LuxSaturationValue();
            labLuxEqnEdited.Visible = false;
        }

        private void nudALSSatPct_ValueChanged(object sender, EventArgs e)
        {
            // Has no LoadingData guard, so it also writes whenever the value is set from code,
            // such as during a lux load.
            mTMD8800_Sensor.Set_LuxSaturationPct(nudALSSatPct.IntValue());
            labLuxEqnEdited.Visible = true;
        }

        private void nudMaxCurr_ValueChanged(object sender, EventArgs e)
        {
            // Max Curr is in 0.4mA increments
            decimal max_curr = nudMaxCurr.Value;
            // The cast truncates; for example 10.3 mA gives 25.75, so the code is 25 and the
            // command sent is 0x5100 + 25 = 0x5119.
            int max_curr_code = (int)(max_curr / 0.4m);
            int pwm_cmd = 0x5100 + max_curr_code;
            
            mTMD8800_Sensor.Set_PwmCmd(pwm_cmd);
        }

        private void chTraceI2C_CheckedChanged(object sender, EventArgs e)
        {
            // Checked lowers the log threshold to Verbose so that I2C trace messages appear;
            // unchecked shows Informational and above.
            atlScriptLog.MinimumTraceLevel = chTraceI2C.Checked ? melbeLix.TraceLevel.Verbose : melbeLix.TraceLevel.Informational;
        }

        private void bLuxSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "xml";
            sfd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            sfd.OverwritePrompt = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {

                // Writes three coefficient sets, indices 0 to 2, with ratios at four decimals and
                // ka/kb at six, plus the multiplication factor and saturation percent. These
                // element names are the ones bLuxLoad_Click reads back.
                XElement luxcal = new XElement("cyclopslux",
                                          new XElement("ratio0", mTMD8800_Sensor.Get_LuxCalRatio(0).ToString("F4")),
                                          new XElement("ka0", mTMD8800_Sensor.Get_LuxCalKa(0).ToString("F6")),
                                          new XElement("kb0", mTMD8800_Sensor.Get_LuxCalKb(0).ToString("F6")),

                                          new XElement("ratio1", mTMD8800_Sensor.Get_LuxCalRatio(1).ToString("F4")),
                                          new XElement("ka1", mTMD8800_Sensor.Get_LuxCalKa(1).ToString("F6")),
                                          new XElement("kb1", mTMD8800_Sensor.Get_LuxCalKb(1).ToString("F6")),

                                          new XElement("ratio2", mTMD8800_Sensor.Get_LuxCalRatio(2).ToString("F4")),
                                          new XElement("ka2", mTMD8800_Sensor.Get_LuxCalKa(2).ToString("F6")),
                                          new XElement("kb2", mTMD8800_Sensor.Get_LuxCalKb(2).ToString("F6")),

                                          new XElement("multfactor", mTMD8800_Sensor.Get_LuxCalMultFactor().ToString()),
                                          new XElement("satpct", mTMD8800_Sensor.Get_LuxSaturationPct().ToString())

                                        );

                // Runs only when the dialog returns OK, and the file is overwritten after the
                // overwrite prompt.
                luxcal.Save(sfd.FileName);
            }
            // The dialog is disposed whether or not a file was saved.
            sfd.Dispose();
        }

        private void bLuxLoad_Click(object sender, EventArgs e)
        {
            XElement luxcal = null;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "xml";
            ofd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // A malformed file makes Load throw. A missing element makes Element return null,
                // so reading its Value throws. A value outside a control's Minimum/Maximum makes
                // the Value assignment throw ArgumentOutOfRangeException.
                luxcal = XElement.Load(ofd.FileName);

                // Setting each control's Value raises its ValueChanged handler, which writes that
                // coefficient to the sensor if the value changed and LoadingData is clear.
                nudLogRatio0.Value = decimal.Parse(luxcal.Element("ratio0").Value);
                nudKa0.Value = decimal.Parse(luxcal.Element("ka0").Value);
                nudKb0.Value = decimal.Parse(luxcal.Element("kb0").Value);
                nudLogRatio1.Value = decimal.Parse(luxcal.Element("ratio1").Value);
                nudKa1.Value = decimal.Parse(luxcal.Element("ka1").Value);
                nudKb1.Value = decimal.Parse(luxcal.Element("kb1").Value);
                nudLogRatio2.Value = decimal.Parse(luxcal.Element("ratio2").Value);
                nudKa2.Value = decimal.Parse(luxcal.Element("ka2").Value);
                nudKb2.Value = decimal.Parse(luxcal.Element("kb2").Value);

                // The integer text is parsed and then widened to decimal for the up-down.
                nudMultFactor.Value = int.Parse(luxcal.Element("multfactor").Value);
                nudALSSatPct.Value = int.Parse(luxcal.Element("satpct").Value);

                //Set the chip by clikcing the button
                bSetLuxFromCal.PerformClick();
            }
            ofd.Dispose();
        }

        //Sensor sldrProxRelease slider bar changed
        private void sldrProxRelease_Scroll(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The slider value is kept only in a form field and a label; nothing is written to the
            // sensor here.
            m_Prox_Release_Threshold = sldrProxRelease.Value;
            lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();
        }
        //Sensor sldrProxDetect slider bar changed
        private void sldrProxDetect_Scroll(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // Same as the release slider: the value is stored in the field and shown, with no
            // sensor write.
            m_Prox_Detect_Threshold = sldrProxDetect.Value;
            lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
        }

        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            // The combo text is parsed as an integer, so every item must be numeric text or Parse
            // throws.
            mTMD8800_Sensor.ProxAvgLen =Int32.Parse( cbTestProxSamples.Text);
        }
    }
}
