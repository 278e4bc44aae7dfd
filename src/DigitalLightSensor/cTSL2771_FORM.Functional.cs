/*
 * Ties the form's register and functional-view controls to the sensor driver for the TSL2771 light
 * and proximity chip. Most handlers write a control's value into Chip.mDevice through an
 * mTSL2771_Sensor HAL setter. A matching *_Changed helper then reads the device state back and
 * re-syncs the related controls and labels. Several helpers assign control values, which raises
 * their ValueChanged or SelectedIndexChanged handlers again. Those re-entries settle once the
 * values match. The functional view adds automatic ALS gain switching driven by C0DATA, lux and
 * backlight display, and proximity detect and release state shown by colour with hysteresis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : System.Windows.Forms.Form , IChildClosing
    {
        private void nRegAILTH_ValueChanged(object sender, System.EventArgs e)
        {
            // Writes one byte of the 16-bit ALS low threshold, then rebuilds both decimal
            // threshold labels from the byte controls.
            mTSL2771_Sensor.HAL_Dev_Set_AILTH(ref Chip.mDevice, (byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_AIHTL(ref Chip.mDevice, (byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_AIHTH(ref Chip.mDevice, (byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
        }

        /// <summary>
        /// Builds each 16-bit threshold with the ...TH control as the upper byte and the ...TL
        /// control as the lower byte. For example, TH = 0x12 and TL = 0x34 give 0x1234 = 4660. The
        /// result is shown as decimal text only and is not written to the device here.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
        byte lsb, msb;
        UInt16 AT;
        
            lsb = (byte)nRegAILTH.Value;
            msb = (byte)nRegAILTL.Value;
            AT = (UInt16)(((lsb << 8) + msb));
            tAILT.Text = AT.ToString();

            lsb = (byte)nRegAIHTH.Value;
            msb = (byte)nRegAIHTL.Value;
            AT = (UInt16)(((lsb << 8) + msb));
            tAIHT.Text = AT.ToString();
        }

        /// <summary>
        /// The proximity threshold bytes follow the same pattern as the ALS ones: write one byte,
        /// then refresh the combined decimal labels.
        /// </summary>
        private void nRegPILTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_PILTL(ref Chip.mDevice, (byte)nRegPILTL.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPILTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_PILTH(ref Chip.mDevice, (byte)nRegPILTH.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTL_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_PIHTL(ref Chip.mDevice, (byte)nRegPIHTL.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTH_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_PIHTH(ref Chip.mDevice, (byte)nRegPIHTH.Value);
            nRegPIT_TextChanged();
        }

        /// <summary>
        /// Same byte combination as nRegAIT_TextChanged, applied to the proximity threshold
        /// controls.
        /// </summary>
        private void nRegPIT_TextChanged()
        {
        byte lsb, msb;
        UInt16 AT;
        
            lsb = (byte)nRegPILTH.Value;
            msb = (byte)nRegPILTL.Value;
            AT = (UInt16)(((lsb << 8) + msb));
            tPILT.Text = AT.ToString();

            lsb = (byte)nRegPIHTH.Value;
            msb = (byte)nRegPIHTL.Value;
            AT = (UInt16)(((lsb << 8) + msb));
            tPIHT.Text = AT.ToString();
        }

        private void nRegPPERS_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, (byte)nRegPPERS.Value);
        }

        private void nRegAPERS_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_APers(ref Chip.mDevice, (byte)nRegAPERS.Value);
        }

        /// <summary>
        /// Reads 32 consecutive registers starting at address 0 and shows them as two rows of 16
        /// hex bytes. Only the first 32 entries of the 65-byte buffer are used.
        /// </summary>
        private void bRegReadRaw_Click(System.Object sender, System.EventArgs e)
        {
        byte[] buffer = new byte[65];
        
            // Cleared first because the loop appends to the existing text.
            tRegReadRaw.Text = "";
            mTSL2771_Sensor.HAL_I2C_ReadRegBytes(0, 32, buffer);
            for (int j = 0;j <= 31; j++)
            {
                tRegReadRaw.Text += buffer[j].ToString("X2") + " ";
                // Breaks the line after the 16th byte (index 15) so each row holds 16 registers.
                if (j == 15)
                    tRegReadRaw.Text += "\n\r";
            }
        }

        private void nRegPTIME_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rTime(ref Chip.mDevice, (uint)nRegPTIME.Value);
            ProxTime_Changed();
        }

        private void ProxTime_Changed()
        {
            // The label shows the time derived from the chip state in microseconds, converted to
            // ms, not the raw register count.
            tRegPTIME_ms.Text = (mTSL2771_Sensor.APP_Dev_Get_Prox_Time_us(ref Chip) / 1000.0).ToString() + " ms";
            // The largest reachable proximity count grows with the integration cycle count: 1024
            // counts per cycle minus one, capped at the 16-bit limit. For example, Prox_xTime 1
            // gives 1023, and Prox_xTime 64 gives 65535.
            m_Max_Prox_Threshold = (uint)Math.Min((int)Chip.mDevice.Prox_xTime * 1024 - 1, 65535);
            // Both sliders move to the new range but keep their relative position, and the
            // thresholds take the rescaled values.
            m_Prox_Detect_Threshold = (uint)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (uint)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);
            Reset_Timer();
        }


        /// <summary>
        /// Maps the bar's position to the same fraction of a new range and returns the new value.
        /// For example, a range of 1..100 with value 51 gives scale 0.5, and a new range of 1..1023
        /// then gives 1 + (int)(0.5*1023) = 512. The +1 in both spans keeps scale below 1, so the
        /// new value stays within newMin..newMax and assigning Value cannot go out of range.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax)
        {
        double scale = (bar.Value - bar.Minimum) / ((double)bar.Maximum - (double)bar.Minimum + 1);
            bar.Minimum = newMin;
            bar.Maximum = newMax;
        int newValue = bar.Minimum + (int)(scale * ((double)newMax - (double)newMin + 1));
            bar.Value = newValue;
            return newValue;
        }

        /// <summary>
        /// Sets the proximity time to 2720 us, then copies the resulting raw register value back
        /// into the numeric control.
        /// </summary>
        private void nRegPTIME_ms_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.APP_Dev_Set_Prox_Time_us(ref Chip, 2720);
            nRegPTIME.Value = mTSL2771_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.mDevice);
            // Called directly as well, because assigning an unchanged Value raises no ValueChanged
            // and the labels still need refreshing.
            ProxTime_Changed();
        }

        private void nRegPPULSE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)nRegPPULSE.Value);
            // Clears the multiplier combo text after the raw pulse count is entered directly.
            nRegPPULSE_X.Text = "";
            ProxPulse_Changed();
        }

        private void cbRegProxOPP_CheckedChanged(object sender, System.EventArgs e)
        {
            RegProxOffset();
        }

        private void nRegProxOffset_ValueChanged(object sender, System.EventArgs e)
        {
            RegProxOffset();
        }

        /// <summary>
        /// Builds the offset register value from the magnitude control plus a top bit set by the
        /// checkbox. For example, 5 with the box checked gives 133 (0x85). Byte arithmetic wraps
        /// modulo 256, so a magnitude of 128 or more would lose the bit.
        /// </summary>
        private void RegProxOffset()
        {
        byte Offset = (byte)nRegProxOffset.Value;

            if (cbRegProxOPP.Checked)
                Offset += 128;
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Offset);
        }

        /// <summary>
        /// Takes the pulse count from the combo text, truncated to a byte. It then writes it and
        /// mirrors it into the raw control, whose ValueChanged handler may run and write the same
        /// count again.
        /// </summary>
        private void nRegPPULSE_X_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        double ppulse_x = m_Util.Convert2Double(nRegPPULSE_X.Text);
        byte ppulse;
         
            ppulse = (byte)ppulse_x;
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, ppulse);
            nRegPPULSE.Value = ppulse;
            ProxPulse_Changed();
        }

        private void ProxPulse_Changed()
        {
            // Shows the total pulse duration computed by the driver, rounded to whole
            // microseconds.
            nRegPPULSE_us.Text = mTSL2771_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip).ToString("F0") + " uS";
            Reset_Timer();
        }

        private void nRegPDRIVE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.mDevice, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
        }

        private void nRegPDRIVE_mA_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        // The combo text is parsed as a number and passed to the driver's mA setter.
        byte drive_Idx = (byte)m_Util.Convert2Double(nRegPDRIVE_mA.Text);

            mTSL2771_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, drive_Idx);
            ProxDrive_Changed();
        }

        /// <summary>
        /// Shows the drive current the driver derived, then syncs both the raw control and the
        /// combo to the raw register index. If the combo entries were ordered differently from the
        /// raw index, the two views would disagree.
        /// </summary>
        private void ProxDrive_Changed()
        {
            tRegPDRIVE_mA.Text = Chip.mDevice.Prox_Drive_mA.ToString() + " mA";
        byte drive_Idx = mTSL2771_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.mDevice);
            nRegPDRIVE.Value = drive_Idx;
            nRegPDRIVE_mA.SelectedIndex = drive_Idx;
        }

        private void nRegPDIODE_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }

        private void ProxDiode_Changed()
        {
            tRegPDIODE.Text = mTSL2771_Sensor.Get_Prox_Diode_Type(ref Chip);
        // Get the read value from the register. Use
        // the function to validate the register as it
        // could be a reserved value.
        byte diodeEnum = mTSL2771_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            nRegPDIODE.Value = diodeEnum;
            nRegPDIODE_X.SelectedIndex = diodeEnum;
        }

        private void nRegPDIODE_X_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the combo text to raw values 0 to 2. Any other text, including an empty one,
            // selects raw value 3.
            if (nRegPDIODE_X.Text == "Neither")
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
            else if (nRegPDIODE_X.Text == "CH0")
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 1);
            else if (nRegPDIODE_X.Text == "CH1")
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
            else
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 3);
            ProxDiode_Changed();
        }

        private void nRegProxGainR_ValueChanged(object sender, System.EventArgs e)
        {
        byte gain = (byte)nRegProxGainR.Value;

            mTSL2771_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.mDevice, gain);
            Reg_Prox_Gain_Changed();
        }

        private void nRegProxGainX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo index is written directly as the raw gain code, so item order must match
            // codes 0 to 3.
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.mDevice, (byte)nRegProxGainX.SelectedIndex);
            Reg_Prox_Gain_Changed();
        }

        /// <summary>
        /// Shows the multiplier the driver derived and maps 1, 2, 4 and 8 back to raw codes 0 to 3.
        /// Any other multiplier leaves the raw control unchanged.
        /// </summary>
        private void Reg_Prox_Gain_Changed()
        {
        UInt32 gain = Chip.mDevice.Prox_xGain;

            tRegProxGainX.Text = gain.ToString() + " X";
            nRegProxGainX.Text = tRegProxGainX.Text;
            if (gain == 1)
                nRegProxGainR.Value = 0;
            if (gain == 2)
                nRegProxGainR.Value = 1;
            if (gain == 4)
                nRegProxGainR.Value = 2;
            if (gain == 8)
                nRegProxGainR.Value = 3;
        }

        private void cbRegProxPDL_CheckedChanged(object sender, System.EventArgs e)
        {
            cbRegProxPDL_Changed(cbRegProxPDL.Checked);
        }

        private void cbRegProxPDL_Changed(Boolean low)
        {
            // Passes the lowered-drive flag to the driver, then relabels the checkbox to show the
            // current mode.
            mTSL2771_Sensor.Set_Prox_Drive_LoweredB(ref Chip, low);
            if (low)
                cbRegProxPDL.Text = "PDL (Reduced by 1/9)";
            else
                cbRegProxPDL.Text = "PDL (LED Drive Normal)";
        }

        private void nAGAIN_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Set_ALS_rGain(ref Chip.mDevice, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Shows the derived multiplier and reads the raw gain back into its control, then rechecks
        /// the AGL rule because gain changed.
        /// </summary>
        private void Reg_ALSGain_Changed()
        {
            tReg_ALS_GAIN.Text = Chip.mDevice.ALS_xGain.ToString() + " X";
            nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
            nRegAGAIN.Value = mTSL2771_Sensor.HAL_Dev_Get_ALS_rGain(ref Chip.mDevice);
            Check_AGL_Warning();
        }

        /// <summary>
        /// Flags four controls with the same message when AGL is checked and the ALS gain is above
        /// 8x. Passing a null message clears the flags. Nothing runs once the checkbox is disposed.
        /// </summary>
        private void Check_AGL_Warning()
        {
        string ErrMsg;

            if (!cbRegALS_AGL.IsDisposed)
            {
                if (cbRegALS_AGL.Checked && Chip.mDevice.ALS_xGain > 8)
                    ErrMsg = "AGL cannot be used when ALS Gain set above 8x.";
                else
                    ErrMsg = null;

                errorProvider1.SetError(nFcnALSGain, ErrMsg);
                errorProvider1.SetError(cbRegALS_AGL, ErrMsg);
                errorProvider1.SetError(tRegC0DATAH, ErrMsg);
                errorProvider1.SetError(nFcnChCValue, ErrMsg);
            }
        }

        private void bRegCtlClearProxInt_Click(System.Object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }

        private void bRegCtlClearALSInt_Click(System.Object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        private void bRegCtlClearBothInt_Click(System.Object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.HAL_Dev_Clear_Both_Interrupt();
        }

        /// <summary>
        /// Reinitialises the registers, then restarts the timer so the next sample uses the new
        /// settings.
        /// </summary>
        private void bReset_Click(System.Object sender, System.EventArgs e)
        {
            Init_Registers();
            Reset_Timer();
        }

        /// <summary>
        /// Sets the ALS thresholds 25% below and above the current channel 0 count. For example,
        /// C0DATA 1000 gives 1000 - 250 = 750 and 1250. The high threshold is capped at the maximum
        /// ALS count for the current settings.
        /// </summary>
        private void bALS_T20_Click(System.Object sender, System.EventArgs e)
        {
        double alsLowThreshold;
        double alsHighThreshold;
        UInt16 lThreshold;
        UInt16 hThreshold;
        UInt32 max = mTSL2771_Sensor.APP_DEV_Get_Max_ALS_Count(ref Chip);
        byte lsb, msb;

            alsLowThreshold = Chip.mDevice.C0DATA - (Chip.mDevice.C0DATA >> 2);
            alsHighThreshold = Chip.mDevice.C0DATA + (Chip.mDevice.C0DATA >> 2);
            if (alsHighThreshold > max)
                alsHighThreshold = max;
            lThreshold = (UInt16)alsLowThreshold;
            hThreshold = (UInt16)alsHighThreshold;
            // The thresholds are written as a pair first. The byte controls set below then raise
            // their own handlers, which write the same bytes again and refresh the labels.
            mTSL2771_Sensor.HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, hThreshold, lThreshold);
            tAIHT.Text = hThreshold.ToString();
            tAILT.Text = lThreshold.ToString();
            msb = (byte)((lThreshold & 0xff00) >> 8);
            lsb = (byte)(lThreshold & 0x00ff);
            nRegAILTL.Value = lsb;
            nRegAILTH.Value = msb;
            msb = (byte)((hThreshold & 0xff00) >> 8);
            lsb = (byte)(hThreshold & 0x00ff);
            nRegAIHTL.Value = lsb;
            nRegAIHTH.Value = msb;
            // A persistence value of 0 is raised to 1 before the interrupt is cleared.
            if (Chip.mDevice.APers == 0)
            {
                mTSL2771_Sensor.HAL_Dev_Set_APers(ref Chip.mDevice, 1);
                nRegAPERS.Value = 1;
            }
            // Cleared last so no interrupt pending from the previous thresholds stays latched.
            mTSL2771_Sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        private void bProx_T20_Click(System.Object sender, System.EventArgs e)
        {
        UInt16 lThreshold;
        UInt16 hThreshold;
        byte lsb, msb;

            // The thresholds come from the two slider fields after ProxSet_Stdev(6), with release
            // as the low threshold and detect as the high one.
            ProxSet_Stdev(6);
            lThreshold = (UInt16)m_Prox_Release_Threshold;
            hThreshold = (UInt16)m_Prox_Detect_Threshold;
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, hThreshold, lThreshold);
            tPIHT.Text = hThreshold.ToString();
            tPILT.Text = lThreshold.ToString();
            msb = (byte)((lThreshold & 0xff00) >> 8);
            lsb = (byte)(lThreshold & 0x00ff);
            nRegPILTL.Value = lsb;
            nRegPILTH.Value = msb;
            msb = (byte)((hThreshold & 0xff00) >> 8);
            lsb = (byte)(hThreshold & 0x00ff);
            nRegPIHTL.Value = lsb;
            nRegPIHTH.Value = msb;
            // Same persistence and interrupt-clear steps as the ALS version, applied to proximity.
            if (Chip.mDevice.PPers == 0)
            {
                mTSL2771_Sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, 1);
                nRegPPERS.Value = 1;
            }
            mTSL2771_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }

        private void nAGainX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        // The multiplier is parsed from the combo text and written through the multiplier setter,
        // not as a raw code.
        int a_GainX = m_Util.Convert2Int32(nRegAGAIN_X.Text);

            mTSL2771_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, (byte)a_GainX);
            Reg_ALSGain_Changed();
        }

        private void cbRegALS_AGL_CheckedChanged(object sender, System.EventArgs e)
        {
            // The warning is rechecked after the driver call so it reflects the new AGL state.
            cbRegALS_AGL_Changed(cbRegALS_AGL.Checked);
            Check_AGL_Warning();
        }

        private void cbRegALS_AGL_Changed(Boolean low)
        {
            mTSL2771_Sensor.Set_ALS_Gain_LoweredB(ref Chip, low);
            if (low)
                cbRegALS_AGL.Text = "AGL (Reduced by 1/6)";
            else
                cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
        }

        /// <summary>
        /// The timer is stopped while the sensor is brought to a minimal setup and each functional
        /// setting is re-applied from its control. This keeps ticks from sampling a half-configured
        /// chip. The timer restarts only after the proximity thresholds are updated.
        /// </summary>
        private void Init_Functional()
        {
            timer1.Enabled = false;
            tabInputs.SelectedTab = tabInputFunctional;
            tabOutputs.SelectedTab = tabOutputFunctional;
            mTSL2771_Sensor.Init_Sensor_Min(ref Chip);
            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            WaitTime_Changed_Functional();
            ProxDiode_Changed_Functional();
            ProxPower_Changed_Functional();
            mTSL2771_Sensor.HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
            // Auto gain in the driver is turned off, since the functional view switches gain
            // itself in Do_AutoGain.
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            Update_Prox_Thresholds();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Refreshes every functional label from the chip state and reselects the proximity power
        /// entry using the driver's index.
        /// </summary>
        private void Update_Functional()
        {
        double value;

            value = mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0;
            nFcnALSTime.Text = value.ToString();
            nFcnATime.Text = value.ToString() + " ms";
            value = mTSL2771_Sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000;
            nFcnWaitTime.Text = value.ToString();
            nFcnWTime.Text = value.ToString() + " ms";
            // The proximity cycle time shown is integration time plus pulse time, in ms to two
            // decimals.
            value = (mTSL2771_Sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTSL2771_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000.0;
            nFcnProxTime.Text = value.ToString("F2") + " ms";
            nFcnALSGain.Text = mTSL2771_Sensor.HAL_Dev_Get_ALS_xGain(ref Chip.mDevice).ToString();
            nFcnProxDiode.Text = mTSL2771_Sensor.Get_Prox_Diode_Type(ref Chip);
        int ppwr_idx = mTSL2771_Sensor.Get_Prox_Power_Index(ref Chip);
            nFcnProxPower.SelectedIndex = ppwr_idx;
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// mAGskiplux suppresses the lux display for one call, covering the sample right after an
        /// automatic gain change. It is reset each time.
        /// </summary>
        private void Do_ALS_Functional()
        {
            nFcnChCValue.Text = Chip.mDevice.C0DATA.ToString();
            nFcnChRValue.Text = Chip.mDevice.C1DATA.ToString();
            if (!mAGskiplux)
            {
                Display_LUX_Functional();
            }
            mAGskiplux = false;
        }

        /// <summary>
        /// The first call after mAutoGainInit is set performs a one-shot coarse gain choice. Every
        /// call then runs the banded selection in Select_Gain.
        /// </summary>
        private void Do_AutoGain()
        {
            if (mAutoGainInit)
            {
                Init_AutoGain();
            }
            Select_Gain();
        }

        /// <summary>
        /// Jumps straight to a gain suited to the current count. For example, at gain 1 a C0DATA of
        /// 100 is above 62, so gain 8 is selected. Counts in the middle band keep the current gain.
        /// Gains other than 1, 8, 16 and 120 are left unchanged.
        /// </summary>
        private void Init_AutoGain()
        {
            switch (Chip.mDevice.ALS_xGain)
            {
                case 1:
                    if (Chip.mDevice.C0DATA > 499)
                    {
                    }
                    else if (Chip.mDevice.C0DATA > 62)
                    {
                        nFcnALSGain.Text = "8";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 31)
                    {
                        nFcnALSGain.Text = "16";
                        ALSGain_Changed_Functional();
                    }
                    else
                    {
                        nFcnALSGain.Text = "120";
                        ALSGain_Changed_Functional();
                    }
                    break;
                case 8:
                    if (Chip.mDevice.C0DATA > 3999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 499)
                    {
                    }
                    else if (Chip.mDevice.C0DATA > 249)
                    {
                        nFcnALSGain.Text = "16";
                        ALSGain_Changed_Functional();
                    }
                    else
                    {
                        nFcnALSGain.Text = "120";
                        ALSGain_Changed_Functional();
                    }
                    break;
                case 16:
                    if (Chip.mDevice.C0DATA > 7999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 999)
                    {
                        nFcnALSGain.Text = "8";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 499)
                    {
                    }
                    else
                    {
                        nFcnALSGain.Text = "120";
                        ALSGain_Changed_Functional();
                    }
                    break;
                // At 120x, counts of 7499 or less keep the current gain, since no higher gain
                // exists.
                case 120:
                    if (Chip.mDevice.C0DATA > 59999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 14999)
                    {
                        nFcnALSGain.Text = "8";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.mDevice.C0DATA > 7499)
                    {
                        nFcnALSGain.Text = "16";
                        ALSGain_Changed_Functional();
                    } 
                    break;
            }
            // Afterwards Select_Gain uses its second, higher-count table.
            mAutoGainInit = false;
            mAG_500 = true;
        }

        /// <summary>
        /// Chooses a gain from two threshold tables picked by mAG_500. The false table uses the
        /// lower bands, and the true table uses wider, higher bands. Switching up from the false
        /// table sets mAG_500, and switching down from the true table clears it, which gives
        /// hysteresis. For example, at gain 8 with mAG_500 true, a count of 9000 is above 8599, so
        /// gain 1 is selected and mAG_500 is cleared. If the next count at gain 1 is 1125, it is
        /// above 499 in the false table, so the gain stays.
        /// </summary>
        private void Select_Gain()
        {
            if (!mAG_500)
            {
                switch (Chip.mDevice.ALS_xGain)
                {
                    case 1:
                        // Counts above 499 at gain 1 keep gain 1.
                        if (Chip.mDevice.C0DATA > 499)
                        {
                        }
                        else if (Chip.mDevice.C0DATA > 62)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        else if (Chip.mDevice.C0DATA > 31)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        break;
                    case 8:
                        // A switch down in this table sets mAGskiplux but leaves mAG_500 false.
                        if (Chip.mDevice.C0DATA > 3999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 499)
                        {
                        }
                        else if (Chip.mDevice.C0DATA > 249)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        break;
                    case 16:
                        if (Chip.mDevice.C0DATA > 7999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 1499)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 499)
                        {
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        break;
                    case 120:
                        if (Chip.mDevice.C0DATA > 59999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 7499)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 3749)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                }
                // Any switch that set mAG_500 here also skips the next lux display.
                if (mAG_500)
                {
                    mAGskiplux = true;
                }
            }
            else
            {
                switch (Chip.mDevice.ALS_xGain)
                {
                    case 1:
                        // In this table, counts above 999 at gain 1 keep gain 1. Lower counts
                        // switch up while mAG_500 stays true.
                        if (Chip.mDevice.C0DATA > 999)
                        {
                        }
                        else if (Chip.mDevice.C0DATA > 124)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.mDevice.C0DATA > 62)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                    case 8:
                        if (Chip.mDevice.C0DATA > 8599)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.mDevice.C0DATA > 999)
                        {
                        }
                        else if (Chip.mDevice.C0DATA > 499)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                    case 16:
                        if (Chip.mDevice.C0DATA > 16499)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.mDevice.C0DATA > 2499)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.mDevice.C0DATA > 999)
                        {
                        }
                        else
                        {
                            nFcnALSGain.Text = "120";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                    case 120:
                        // At 120x this table never drops directly to gain 1.
                        if (Chip.mDevice.C0DATA > 15499)
                        {
                            nFcnALSGain.Text = "8";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.mDevice.C0DATA > 7999)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        break;
                }
                // A switch down clears mAG_500, so it also skips the next lux display.
                if (!mAG_500)
                {
                    mAGskiplux = true;
                }
            }
        }

        private void Do_Prox_Functional()
        {
            try
            {
                nFcnProxValue.Text = Chip.mDevice.Prox.ToString();
             double Prox = mTSL2771_Sensor.m_Last_ProxStats.Avg;
                nFcnProxAvg.Text = "ProxAvg = " + Prox.ToString("F0");
                nFcnStdev.Text = "Stdev = " + mTSL2771_Sensor.m_Last_ProxStats.Stdev.ToString("F1");
             // Shifts the average right by 10 minus the selected bit count, keeping the top bits
             // of a 10-bit value. For example, "8" gives a shift of 2, so an average of 800
             // becomes 200.
             int T = 10 - m_Util.Convert2Int32(cbProxTrunc.Text);
                nFcnProxTrunc.Text = (((int)Prox) >> T).ToString();
                Prox = mTSL2771_Sensor.m_Last_ProxStats.Avg;
                // Red above the detect threshold and white below the release threshold. Between
                // the two the colour is left as it was, which gives hysteresis.
                if (Prox > m_Prox_Detect_Threshold)
                    nFcnProxDetect.BackColor = Color.Red;
                if (Prox < m_Prox_Release_Threshold)
                    nFcnProxDetect.BackColor = Color.White;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same display as Do_Prox_Functional, plus automatic offset switching while the checkbox
        /// is on and a calibration exists.
        /// </summary>
        private void Do_Prox_FunctionalBlkHair()
        {
            try
            {
                nFcnProxValue1.Text = Chip.mDevice.Prox.ToString();
             double Prox_value = (double)Chip.mDevice.Prox;
             double Prox = (double)mTSL2771_Sensor.m_Last_ProxStats.Avg;
                nFcnProxAvg1.Text = "ProxAvg = " + Prox.ToString("F0");
                nFcnStdev1.Text = "Stdev = " + mTSL2771_Sensor.m_Last_ProxStats.Stdev.ToString("F1");
             int T = 10 - m_Util.Convert2Int32(cbProxTrunc.Text);
                nFcnProxTrunc.Text = (((int)Prox) >> T).ToString();
                if (Prox > m_Prox_Detect_Threshold)
                    nFcnProxDetect2.BackColor = Color.Red;
                if (Prox < m_Prox_Release_Threshold)
                    nFcnProxDetect2.BackColor = Color.White;
                if (cbBlkHair.Checked && mBlkHairCal)
                {
                    // A raw reading of 900 or more applies the Cal offset and polarity. A reading
                    // below 890 needs both raw and average below 890 to apply the Open values.
                    // Readings from 890 up to 900 change nothing. Assigning these controls raises
                    // their handlers, which write the offset to the device.
                    if (Prox_value >= 900.0)
                    {
                        nRegProxOffset.Value = (decimal)m_Util.Convert2Int32(lPOffsetcal_Cal.Text);
                        cbRegProxOPP.Checked = mProxOPP_Cal;
                    }
                    else if ((Prox_value < 890.0) && (Prox < 890.0))
                    {
                        nRegProxOffset.Value = (decimal)m_Util.Convert2Int32(lPOffsetcal_Open.Text);
                        cbRegProxOPP.Checked = mProxOPP_Open;
                    }
                    // The offset controls are locked while the automatic switching owns them.
                    cbRegProxOPP.Enabled = false;
                    nRegProxOffset.Enabled = false;
                }
                else if (!cbBlkHair.Checked)
                {
                    cbRegProxOPP.Enabled = true;
                    nRegProxOffset.Enabled = true;
                    // The original offset and polarity are restored once, then mBlkHairCal is
                    // cleared so later ticks skip the restore. With the box checked but no
                    // calibration, neither branch runs.
                    if (mBlkHairCal)
                    {
                        nRegProxOffset.Value = (decimal)mPOffset_Orig;
                        cbRegProxOPP.Checked = mOPP_checkedOrig;
                        mBlkHairCal = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void Do_Prox_LongDist()
        {
            // White only when the average lies strictly between the release and detect thresholds.
            // Yellow at or beyond either threshold.
            if (mTSL2771_Sensor.m_Last_ProxStats.Avg < m_Prox_Detect_Threshold && mTSL2771_Sensor.m_Last_ProxStats.Avg > m_Prox_Release_Threshold)
                nFcnMotionDetect.BackColor = Color.White;
            else
                nFcnMotionDetect.BackColor = Color.Yellow;
        }

        private void Display_LUX_Functional()
        {
        // mLux is scaled by 1000 to lux, and the GA text factor gives the corrected value.
        double lux = Chip.mAPP_ALS_Data.mLux / 1000.0;
        double GA = m_Util.Convert2Double(tGA.Text);
        double clux = lux * GA;
        uint ulux;

            nFcnLUX1.Text = lux.ToString("F4");
            nFcnLUX2.Text = clux.ToString("F1");
            // Shows the C1 to C0 ratio. A zero C0 count shows "1" instead of dividing by zero.
            if (Chip.mDevice.C0DATA > 0)
                nFcnIR_Clear.Text = ((double)Chip.mDevice.C1DATA / (double)Chip.mDevice.C0DATA).ToString("F3");
            else
                nFcnIR_Clear.Text = "1";
            ulux = (uint)lux;
            if (Chip.mAPP_ALS_Data.Lux_Extended)
                tDriver_Lux_Extended.Text = "Lux Extended";
            else
                tDriver_Lux_Extended.Text = "Lux Normal";
            // An invalid reading overrides the extended or normal status text.
            if (!Chip.mAPP_ALS_Data.Lux_OK)
                tDriver_Lux_Extended.Text = "Lux Invalid";
            nFcnSaturation.Text = tDriver_Lux_Extended.Text;
            if (m_Lux_Custom)
            {
            // Custom lux comes from the user coefficients, the current channel counts, the gain
            // and the integration time in microseconds.
            Int32 CustLux = mTSL2771_Sensor.API_APP_Get_mLUX(ref Chip, m_CustDGF, m_CustCoefB, m_CustCoefC, m_CustCoefD, Chip.mDevice.C0DATA, Chip.mDevice.C1DATA, Chip.mDevice.ALS_xGain, mTSL2771_Sensor.APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime));
            double CLux = CustLux / 1000.0;
                nFcnCustomLux.Text = "Custom Lux";
                nFcnCustomLuxValue.Text = CLux.ToString("F1");
            }
            else
            {
                nFcnCustomLux.Text = "";
                nFcnCustomLuxValue.Text = "";
            }
        uint brightness;
        uint LCD_OP = (uint)0;   // LCD off
        uint LCD_AMB = (uint)54;
        uint LCD_LP = (uint)67;
        uint LCD_MP = (uint)85;
        uint LCD_HP = (uint)328;

            // Maps whole lux to a backlight percentage in three linear segments: 54 to 67% below 8
            // lux, 67 to 85% up to 72 lux, 85 to 100% up to 328 lux, and 100% from there on. For
            // example, 40 lux gives 67 + (32*18)/64 = 76%.
            if (ulux < 8)
                brightness = LCD_AMB + ((ulux * (LCD_LP - LCD_AMB)) / 8);  
            else if (ulux < 72)
                brightness = LCD_LP + (((ulux - 8) * (LCD_MP - LCD_LP)) / 64);
            else if (ulux < LCD_HP)
                brightness = LCD_MP + (((ulux - 72) * (100-LCD_MP)) / (LCD_HP - 72));
            else
                brightness = 100; //100%

            // Scales the percentage to 0..255 with integer division. For example, 76% gives
            // 19380/100 = 193.
            brightness = (brightness * 255) / 100;
            bBacklight.BackColor = m_Util.Set_Gray(brightness);
        }

        private void ALSGain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ALSGain_Changed_Functional();
        }

        private void ALSGain_Changed_Functional()
        {
        // The gain text is parsed as a multiplier and written through the multiplier setter, then
        // the AGL warning is rechecked.
        int a_Gain = m_Util.Convert2Int32(nFcnALSGain.Text);

            mTSL2771_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, (byte)a_Gain);
            Check_AGL_Warning();
        }

        private void ALSTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ALSTime_Changed_Functional();
        }

        private void ALSTime_Changed_Functional()
        {
        // The text is in ms and is converted to whole microseconds. For example, "27.2" gives
        // 27200.
        double time_f = m_Util.Convert2Double(nFcnALSTime.Text);
        UInt32 time_u = (UInt32)(1000.0 * time_f);
        double prox;

            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, time_u);
            // The label shows the time read back from the chip state after the write, not the
            // entered text.
            nFcnATime.Text = (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString() + " ms";
            prox = (mTSL2771_Sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTSL2771_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000.0;
            nFcnProxTime.Text = prox.ToString("F2") + " ms";
            Reset_Timer();
        }
    }
}
