/*
 * Drives the functional, proximity and lux-equation tabs of the sensor form by moving values
 * between Windows Forms controls and the shared Chip model through mTMD2972_sensor calls. The
 * *_Changed_Functional methods parse control text and write it into Chip, then read back what Chip
 * reports for display, while Update_Functional and the Do_* methods copy Chip counts and
 * statistics into labels. Auto-gain is two-stage: Do_AutoGain runs Init_AutoGain while
 * mAutoGainInit is set, then Select_Gain on each call, both switching gain by comparing C0DATA
 * against per-gain bands. Select_Gain keeps mAG_500 and mAGskiplux as shared state, and
 * Do_ALS_Functional consumes mAGskiplux to skip one lux display. The proximity detect and release
 * thresholds are shared by the sliders, the standard-deviation buttons and the indicator
 * colouring. The LuxEq_* methods turn reference lux and count pairs typed by the user into DGF and
 * coefficients, either by solving two samples exactly or by rescaling DGF from one sample.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Flags four related controls with the same error while the AGL box is checked and the
        /// device gain is above 8 (16 or 120 among the gains this form selects), and clears all
        /// four otherwise. The IsDisposed guard skips all work once the checkbox has been disposed,
        /// so its Checked property is not read on a disposed control.
        /// </summary>
        private void Check_AGL_Warning()
        {
            if (!cbRegALS_AGL.IsDisposed)
            {
                if (cbRegALS_AGL.Checked && Chip.mDevice.ALS_xGain > 8)
                {
                    string errmsg = "AGL cannot be used when ALS Gain set above 8x.";
                    errorProvider1.SetError(nFcnALSGain, errmsg);
                    errorProvider1.SetError(cbRegALS_AGL, errmsg);
                    errorProvider1.SetError(tRegC0DATAH, errmsg);
                    errorProvider1.SetError(nFcnChCValue, errmsg);

                }
                else
                {
                    // Passing null to ErrorProvider.SetError removes the error icon, so this
                    // branch undoes whatever the warning branch set.
                    string errmsg = null;
                    errorProvider1.SetError(nFcnALSGain, errmsg);
                    errorProvider1.SetError(cbRegALS_AGL, errmsg);
                    errorProvider1.SetError(tRegC0DATAH, errmsg);
                    errorProvider1.SetError(nFcnChCValue, errmsg);

                }

            }

        }


        private void bRegCtlClearProxInt_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Clear_Prox_Interrupt();
        }

        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Clear_Both_Interrupt();

        }

        private void bReset_Click(object sender, EventArgs e)
        {
            Init_Registers();
            Reset_Timer();
        }

        /// <summary>
        /// Sets ALS interrupt thresholds to ±25% of the current CH0 count, using integer shifts:
        /// C0DATA 1000 gives mid&gt;&gt;2 = 250, so low 750 and hi 1250. The upper bound is capped
        /// at the device's maximum ALS count, and the thresholds are written to Chip before the
        /// register controls are updated.
        /// </summary>
        private void bALS_T20_Click(object sender, EventArgs e)
        {
            UInt32 mid = Chip.mDevice.C0DATA;
            UInt32 low = mid - (mid >> 2);
            UInt32 hi = mid + (mid >> 2);
            UInt32 max = mTMD2972_sensor.APP_DEV_Get_Max_ALS_Count(ref Chip);
            if (hi > max) hi = max;
            mTMD2972_sensor.HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, (UInt16)hi, (UInt16)low);
            tAIHT.Text = hi.ToString();
            tAILT.Text = low.ToString();
            // Each 16-bit threshold is split across two byte-wide register controls, for example
            // 1250 = 0x04E2 gives a low byte of 226 (0xE2) and a high byte of 4.
            nRegAILTL.Value = (low & 0xFF);
            nRegAILTH.Value = (low >> 8);
            nRegAIHTL.Value = (hi & 0xFF);
            nRegAIHTH.Value = (hi >> 8);
            // A persistence of 0 is raised to 1, both on the device and in its register control,
            // while any non-zero persistence is left as it is.
            if (Chip.mDevice.APers == 0)
            {
                mTMD2972_sensor.HAL_Dev_Set_APers(ref Chip.mDevice, 1);
                nRegAPERS.Value = 1;
            }
            // The ALS interrupt is cleared only after the new thresholds and persistence are in
            // place.
            mTMD2972_sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        /// <summary>
        /// Sets the proximity thresholds to the last average plus or minus six standard deviations,
        /// using ProxSet_Stdev, which also clamps them into the slider range. It then writes them
        /// to the device and splits each into low and high register bytes in the same way as the
        /// ALS version.
        /// </summary>
        private void bProx_T20_Click(object sender, EventArgs e)
        {
            ProxSet_Stdev(6);
            UInt32 low = m_Prox_Release_Threshold;
            UInt32 hi = m_Prox_Detect_Threshold;
            mTMD2972_sensor.HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, (UInt16)hi, (UInt16)low);
            tPIHT.Text = hi.ToString();
            tPILT.Text = low.ToString();
            nRegPILTL.Value = (low & 0xFF);
            nRegPILTH.Value = (low >> 8);
            nRegPIHTL.Value = (hi & 0xFF);
            nRegPIHTH.Value = (hi >> 8);
            if (Chip.mDevice.PPers == 0)
            {
                mTMD2972_sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, 1);
                nRegPPERS.Value = 1;
            }
            mTMD2972_sensor.HAL_Dev_Clear_Prox_Interrupt();
        }


        /// <summary>
        /// Parses the gain text into an int and narrows it to a byte before writing it to the
        /// device, so only values 0 to 255 reach the device unchanged.
        /// </summary>
        private void nAGainX_SelectedIndexChanged(object sender, EventArgs e)
        {
            int x;
            x = m_Util.Convert2Int32(nRegAGAIN_X.Text);
            mTMD2972_sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, (byte)x);
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Applies the new AGL state to Chip first, so that Check_AGL_Warning then re-evaluates the
        /// warning against the updated checkbox and the current gain.
        /// </summary>
        private void cbRegALS_AGL_CheckedChanged(object sender, EventArgs e)
        {
            cbRegALS_AGL_Changed(cbRegALS_AGL.Checked);
            Check_AGL_Warning();
        }

        /// <summary>
        /// A true argument asks mTMD2972_sensor to apply the lowered gain, and the checkbox caption
        /// is switched to match the new state.
        /// </summary>
        private void cbRegALS_AGL_Changed(bool low)
        {
            mTMD2972_sensor.Set_ALS_Gain_LoweredB(ref Chip, low);
            if (low)
                cbRegALS_AGL.Text = "AGL (Reduced by 1/6)";
            else
                cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
        }

        /// <summary>
        /// Reinitialises Chip with Init_Sensor_Min and then re-applies every functional-tab
        /// selection, so the device reflects what the controls show rather than its init values.
        /// timer1 is disabled for the whole sequence and re-enabled only at the end.
        /// </summary>
        private void Init_Functional()
        {
            timer1.Enabled = false;

            tabInputs.SelectedTab = tabInputFunctional;
            tabOutputs.SelectedTab = tabOutputFunctional;
            mTMD2972_sensor.Init_Sensor_Min(ref Chip);

            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            WaitTime_Changed_Functional();
            ProxDiode_Changed_Functional();
            ProxPower_Changed_Functional();
            // Long wait is forced to 0 and driver auto-gain is disabled, and the stored thresholds
            // are re-clamped and redisplayed.
            mTMD2972_sensor.HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            Update_Prox_Thresholds();

            timer1.Enabled = true;
        }


        /// <summary>
        /// Works in the opposite direction to Init_Functional: it reads the current device settings
        /// from Chip back into the functional controls. The wait time is divided as an integer
        /// before display, so 2780 µs is shown as 2 ms, while the ALS time keeps its fraction.
        /// </summary>
        private void Update_Functional()
        {
            double atime = mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0;
            nFcnALSTime.Text = atime.ToString();
            nFcnATime.Text = atime.ToString() + " ms";
            UInt32 wtime = mTMD2972_sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000;
            nFcnWaitTime.Text = wtime.ToString();
            nFcnWTime.Text = wtime.ToString() + " ms";
            double proxtime = (mTMD2972_sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTMD2972_sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000;
            nFcnProxTime.Text = proxtime.ToString("F2") + " ms";

            nFcnALSGain.Text = mTMD2972_sensor.HAL_Dev_Get_ALS_xGain(ref Chip.mDevice).ToString();
            nFcnProxDiode.Text = mTMD2972_sensor.Get_Prox_Diode_Type(ref Chip);
            int index = mTMD2972_sensor.Get_Prox_Power_Index(ref Chip);
            nFcnProxPower.SelectedIndex = index;
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// Copies the raw CH0 and CH1 counts every time, but shows lux only when mAGskiplux is
        /// clear. Select_Gain sets that flag on every gain change, and it is cleared here whether
        /// or not it was set, so exactly one lux display is skipped per gain change.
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
        /// Performs the one-shot coarse jump in Init_AutoGain while mAutoGainInit is set, and then
        /// always runs the hysteresis step in Select_Gain.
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
        /// Makes one coarse jump from the current gain straight to the gain whose band contains
        /// C0DATA. For example, at 1x with C0DATA 40 the count falls in 32..62, so the gain becomes
        /// 16x. Empty branches keep the current gain. Any gain outside 1, 8, 16 and 120 matches no
        /// case and stays unchanged, yet the flags below are still set.
        /// </summary>
        private void Init_AutoGain()
        {
            string str = Chip.mDevice.ALS_xGain.ToString();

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
                    else
                    {
                    }
                    break;

            }

            // Clearing mAutoGainInit stops Do_AutoGain from repeating the jump. Setting mAG_500 to
            // true makes the next Select_Gain use its upper band set, whatever direction the gain
            // moved here.
            mAutoGainInit = false;
            mAG_500 = true;
        }

        /// <summary>
        /// Adjusts the gain by at most one step per call, using two band sets chosen by mAG_500.
        /// mAG_500 ends true after a gain increase and false after a decrease, and the lower-gain
        /// switch points differ between the two sets. For example, at 8x the gain drops to 1x above
        /// 3999 counts when mAG_500 is false, but only above 8599 counts when it is true, which
        /// gives hysteresis. Every gain change also sets mAGskiplux.
        /// </summary>
        private void Select_Gain()
        {
            if (!mAG_500)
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
                        else
                        {
                        }
                        break;

                }
                // mAG_500 was false on entry to this branch, so it is true here only if this call
                // raised the gain. Lowering the gain in this branch already set mAGskiplux
                // directly.
                if (mAG_500)
                {
                    mAGskiplux = true;
                }
            }
            else
            {
                // This band set is used after a gain increase. Lowering the gain clears mAG_500,
                // while raising it sets mAGskiplux directly and keeps mAG_500 true.
                switch (Chip.mDevice.ALS_xGain)
                {
                    case 1:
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
                        else
                        {
                        }
                        break;

                }
                // mAG_500 was true on entry to this branch, so it is false here only if this call
                // lowered the gain.
                if (!mAG_500)
                {
                    mAGskiplux = true;
                }
            }
        }

        /// <summary>
        /// Shows the current proximity value and the statistics from mTMD2972_sensor, plus the
        /// average shifted right by 10 minus the selected truncation value. For example, a
        /// selection of 8 shifts by 2, so an average of 1000 shows as 250. Any exception raised
        /// during the update is caught and ignored, so some labels may keep older text.
        /// </summary>
        private void Do_Prox_Functional()
        {
            try
            {
                nFcnProxValue.Text = Chip.mDevice.Prox.ToString();
                double avg = mTMD2972_sensor.m_Last_ProxStats.Avg;
                nFcnProxAvg.Text = "ProxAvg = " + avg.ToString("F0");
                nFcnStdev.Text = "Stdev = " + mTMD2972_sensor.m_Last_ProxStats.Stdev.ToString("F1");
                int trunc = 10 - m_Util.Convert2Int32(cbProxTrunc.Text);
                nFcnProxTrunc.Text = ((int)avg >> trunc).ToString();

                double nadc = mTMD2972_sensor.m_Last_ProxStats.Avg;

                // The detect indicator latches: it turns red above the detect threshold and white
                // below the release threshold, and between the two it keeps its previous colour.
                // With detect 300 and release 200, an average of 250 leaves it unchanged.
                if (nadc > m_Prox_Detect_Threshold)
                    nFcnProxDetect.BackColor = System.Drawing.Color.Red;

                if (nadc < m_Prox_Release_Threshold)
                    nFcnProxDetect.BackColor = System.Drawing.Color.White;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the latched indicator above, this one has no memory: it is white only while the
        /// average lies strictly between release and detect, and yellow when it is at or beyond
        /// either threshold.
        /// </summary>
        private void Do_Prox_LongDist()
        {
            double nadc = mTMD2972_sensor.m_Last_ProxStats.Avg;

            if (nadc < m_Prox_Detect_Threshold && nadc > m_Prox_Release_Threshold)
                nFcnMotionDetect.BackColor = System.Drawing.Color.White;
            else
                nFcnMotionDetect.BackColor = System.Drawing.Color.Yellow;
        }

        private void Display_LUX_Functional()
        {
            // mLux is divided by 1000 before display, and the result is then multiplied by the GA
            // factor from tGA, which the LuxEq scaling methods also write.
            double lux = Chip.mAPP_ALS_Data.mLux / 1000.0;

            double GA = m_Util.Convert2Double(tGA.Text);
            double fLux = lux * GA;
            nFcnLUX1.Text = lux.ToString("F4");
            nFcnLUX2.Text = fLux.ToString("F1");
            // The IR to clear ratio is shown only for a non-zero CH0 count; a zero count displays
            // "1" instead of dividing by zero.
            if (Chip.mDevice.C0DATA > 0)
                nFcnIR_Clear.Text = ((double)Chip.mDevice.C1DATA / (double)Chip.mDevice.C0DATA).ToString("F3");
            else
                nFcnIR_Clear.Text = "1";

            UInt32 imlux = (UInt32)lux;

            if (Chip.mAPP_ALS_Data.Lux_Extended)
                tDriver_Lux_Extended.Text = "Lux Extended";
            else
                tDriver_Lux_Extended.Text = "Lux Normal";
            // An invalid lux result overrides the Extended or Normal text set just above.
            if (!Chip.mAPP_ALS_Data.Lux_OK)
                tDriver_Lux_Extended.Text = "Lux Invalid";

            nFcnSaturation.Text = tDriver_Lux_Extended.Text;

            UInt32 percent = 0;
            UInt32 min = 54;
            UInt32 midlo = 67;
            UInt32 midhi = 85;
            UInt32 max = 328;

            // Maps the integer lux value, with its fraction dropped, to a backlight percentage in
            // integer arithmetic and piecewise-linear segments from 0 to 7, 8 to 71, 72 to 327,
            // and 328 and above. For example, lux 40 gives 67 + 32 * 18 / 64 = 76 percent.
            if (imlux < 8)
                percent = min + imlux * (midlo - min) / min;
            else if (imlux < 72)
                percent = midlo + (imlux - 8) * (midhi - midlo) / 64;
            else if (imlux < max)
                percent = midhi + (imlux - 72) * (100 - midhi) / (max - 72);
            else
                percent = 100;

            // Rescales the percentage to 0..255 before it is passed to Set_Gray; 76 percent
            // becomes 193.
            percent = percent * 255 / 100;

            bBacklight.BackColor = m_Util.Set_Gray(percent);

        }

        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSGain_Changed_Functional();
        }

        /// <summary>
        /// Writes the typed gain, narrowed to a byte, to the device, then re-checks the AGL
        /// warning, since a gain above 8 combined with AGL is flagged.
        /// </summary>
        private void ALSGain_Changed_Functional()
        {
            int g;
            g = m_Util.Convert2Int32(nFcnALSGain.Text);
            mTMD2972_sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, (byte)g);
            Check_AGL_Warning();
        }

        private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSTime_Changed_Functional();
        }

        /// <summary>
        /// The typed value is in milliseconds and is sent to the device in microseconds (1.5
        /// becomes 1500). The label then shows the time read back from Chip rather than the typed
        /// value. The proximity time label is refreshed as well, and Reset_Timer runs after every
        /// change.
        /// </summary>
        private void ALSTime_Changed_Functional()
        {
            double time = m_Util.Convert2Double(nFcnALSTime.Text);
            UInt32 itime = (UInt32)(1000 * time);
            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, (UInt32)(1000 * time));
            nFcnATime.Text = (mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString() + " ms";
            double proxtime = (mTMD2972_sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTMD2972_sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000;
            nFcnProxTime.Text = proxtime.ToString("F2") + " ms";
            Reset_Timer();

        }

        private void WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            WaitTime_Changed_Functional();
        }

        /// <summary>
        /// Converts the typed wait time from milliseconds to microseconds, sends it to the device,
        /// and displays the value read back from Chip before restarting the timer.
        /// </summary>
        private void WaitTime_Changed_Functional()
        {
            double time = m_Util.Convert2Double(nFcnWaitTime.Text);
            UInt32 itime = (UInt32)(1000 * time);
            mTMD2972_sensor.APP_Dev_Set_Wait_Time_us(ref Chip, (UInt32)(itime));
            nFcnWTime.Text = (mTMD2972_sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void ProxPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxPower_Changed_Functional();
        }

        /// <summary>
        /// The combo box's SelectedIndex itself is used as the power index, so the order of its
        /// items must match the indices the sensor layer expects.
        /// </summary>
        private void ProxPower_Changed_Functional()
        {
            Set_ProxPower((byte)nFcnProxPower.SelectedIndex);
            double proxtime = (mTMD2972_sensor.APP_Dev_Get_Prox_Time_us(ref Chip) + mTMD2972_sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000;
            nFcnProxTime.Text = proxtime.ToString("F2") + " ms";
            Reset_Timer();
        }

        /// <summary>
        /// Writes the index to Chip and then mirrors it into the combo box, so a caller can pass an
        /// index and keep the control in step.
        /// </summary>
        private void Set_ProxPower(byte index)
        {
            mTMD2972_sensor.Set_Prox_Power2(ref Chip, index);
            nFcnProxPower.SelectedIndex = index;
        }

        private void ProxDiode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxDiode_Changed_Functional();
        }

        private void ProxDiode_Changed_Functional()
        {
            mTMD2972_sensor.Set_Prox_Diode_Type(ref Chip, nFcnProxDiode.Text);
        }

        /// <summary>
        /// The new slider value is stored and then clamped and pushed back to both sliders by
        /// Update_Prox_Thresholds.
        /// </summary>
        private void sldrProxRelease_Scroll(object sender, EventArgs e)
        {
            m_Prox_Release_Threshold = (UInt32)sldrProxRelease.Value;
            Update_Prox_Thresholds();
        }

        private void sldrProxDetect_Scroll(object sender, EventArgs e)
        {
            m_Prox_Detect_Threshold = (UInt32)sldrProxDetect.Value;
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// Clamps both thresholds to the range from 1 to m_Max_Prox_Threshold, then updates the
        /// labels and sliders from the clamped values. It does not enforce that release stays below
        /// detect. A release threshold of 0 from ProxSet_Stdev becomes 1 here.
        /// </summary>
        private void Update_Prox_Thresholds()
        {
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
            {
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            }

            if (m_Prox_Release_Threshold > m_Max_Prox_Threshold)
            {
                m_Prox_Release_Threshold = m_Max_Prox_Threshold;
            }
            if (m_Prox_Detect_Threshold < 1)
                m_Prox_Detect_Threshold = 1;

            if (m_Prox_Release_Threshold < 1)
                m_Prox_Release_Threshold = 1;

            lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
            lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();
            sldrProxDetect.Value = (int)m_Prox_Detect_Threshold;
            sldrProxRelease.Value = (int)m_Prox_Release_Threshold;
        }

        /// <summary>
        /// Places the thresholds n standard deviations either side of the last proximity average,
        /// truncating them to whole counts. For example, average 200, stdev 5 and n = 6 give del =
        /// 30, so detect becomes 230 and release 170. When del exceeds the average, release is set
        /// to 0 rather than going negative.
        /// </summary>
        private void ProxSet_Stdev(int stdev)
        {
            double dc = mTMD2972_sensor.m_Last_ProxStats.Avg;
            double del = mTMD2972_sensor.m_Last_ProxStats.Stdev * stdev;

            m_Prox_Detect_Threshold = (UInt32)(dc + del);

            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
            {
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            }
            if (del > dc)
                m_Prox_Release_Threshold = 0;
            else
                m_Prox_Release_Threshold = (UInt32)(dc - del);
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// The selected index is zero-based, so index 0 means 1 standard deviation. With no
        /// selection the index is -1, which gives n = 0, so both thresholds land on the truncated
        /// average.
        /// </summary>
        private void nFcnProxSet6Stdev_Click(object sender, EventArgs e)
        {
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);


        }

        /// <summary>
        /// Evaluates the two-segment lux equation live from the current counts and takes the larger
        /// segment. For example, an ALS time of 100000 µs, gain 16 and DGF 400 give cpl = 4. Then
        /// c0 = 1000, c1 = 200, B 1.8, C 0.6 and D 1.0 give lux1 = (1000 - 360) / 4 = 160 and lux2
        /// = 100, so the result is 160. Any exception is caught and ignored.
        /// </summary>
        private void Do_LuxEqs()
        {
            try
            {
                double dgf = m_Util.Convert2Double(tLuxEq_DGF.Text);
                double coefb = m_Util.Convert2Double(tLuxEq_CoefB.Text);
                double coefc = m_Util.Convert2Double(tLuxEq_CoefC.Text);
                double coefd = m_Util.Convert2Double(tLuxEq_CoefD.Text);

                UInt16 c0 = Chip.mDevice.C0DATA;
                UInt16 c1 = Chip.mDevice.C1DATA;

                nLuxEq_C0DATA.Text = c0.ToString();
                nLuxEq_C1DATA.Text = c1.ToString();

                double cpl = mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / dgf / 1000;

                double lux1 = (c0 - coefb * c1) / cpl;
                double lux2 = (coefc * c0 - coefd * c1) / cpl;
                double calc = lux1;
                if (lux2 > calc) calc = lux2;

                double ratio = (double)c1 / (double)c0;
                // Near CH0 saturation, the stored C1/C0 ratio replaces the live ratio, and lux is
                // rebuilt from CH1 alone by taking c1 / ratio as the CH0 estimate. If CH1 is also
                // saturated, the result is forced to 0.
                if (!mTMD2972_sensor.APP_DEV_CloseSaturation75(ref Chip, Chip.mDevice.C0DATA))
                    nLuxEqSaturation.Text = "";
                else
                {
                    ratio = Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 / 1000.0;
                    if (mTMD2972_sensor.APP_DEV_Saturated(ref Chip, Chip.mDevice.C0DATA))
                        nLuxEqSaturation.Text = "CH0 Saturated - Extended Lux CH1 Only";
                    else
                        nLuxEqSaturation.Text = "CH0 >75% Saturated - Extended Lux CH1 Only";
                    if (mTMD2972_sensor.APP_DEV_Saturated(ref Chip, Chip.mDevice.C1DATA))
                    {
                        nLuxEqSaturation.Text = "CH1 Saturated - Lux Out of Range";
                        calc = 0;
                    }
                    else
                        calc = c1 * (1.0 / ratio - coefb) / cpl;
                }

                // Negative results are clamped to 0. The zero-count messages are checked after the
                // saturation text, and the CH0 check comes last, so its message wins when both
                // counts are 0.
                if (0 > calc) calc = 0;
                if (c1 == 0) nLuxEqSaturation.Text = "CH1 Count = 0";
                if (c0 == 0) nLuxEqSaturation.Text = "CH0 Count = 0";
                nLuxEq_CPL.Text = cpl.ToString("F2");
                nLuxEq_CalcLux1.Text = lux1.ToString("F1");
                nLuxEq_CalcLux2.Text = lux2.ToString("F1");
                nLuxEq_CalcLux.Text = calc.ToString("F1");


                double coef = (1 - coefc) / (coefb - coefd);
                double n2 = 1 - coef * coefb;
                double max = coefc / coefd;
                // irf is the lux result normalised by c0 / cpl. On the first segment it equals 1 -
                // B * ratio, for example 1 - 1.8 * 0.2 = 0.64. It is plotted against the ratio on
                // the same axes as the calibration points placed by Calculate_Seg1.
                double irf = calc * cpl / c0;

                nLuxEq_Ratio.Text = ratio.ToString("F2");
                nLuxEq_IRF.Text = irf.ToString("F2");
                m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, .02, ratio, irf);
            }
            catch
            {
            }
        }

        private void bLuxEq_Set_Click(object sender, EventArgs e)
        {
            LuxEq_Set();
        }


        /// <summary>
        /// Restores the stored coefficients to the text boxes and clears every calibration entry,
        /// so a later LuxEq_Calculate reports incomplete data until new samples are typed.
        /// </summary>
        private void bLuxEq_Reset_Click(object sender, EventArgs e)
        {
            LuxEq_Display_Standard_Coef();
            LuxEq_Display_Reset();
        }

        /// <summary>
        /// Also shows the current ALS time and gain, which are the settings Calculate_Seg1 uses
        /// when it converts the fitted slope into DGF.
        /// </summary>
        private void LuxEq_Display_Reset()
        {
            tF_Lux.Text = "";
            tF_C0DATA.Text = "";
            tF_C1DATA.Text = "";
            tI_Lux.Text = "";
            tI_C0DATA.Text = "";
            tI_C1DATA.Text = "";
            tD_Lux.Text = "";
            tD_C0DATA.Text = "";
            tD_C1DATA.Text = "";
            nLuxEq_ATIMEms.Text = (mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString("F1");
            nLuxEq_AGAINx.Text = Chip.mDevice.ALS_xGain.ToString();
            m_Lux_Custom = false;
        }

        /// <summary>
        /// DGF is truncated to an int, and each coefficient is stored in thousandths, so 1.8
        /// becomes 1800, before being sent to Chip and to the plot.
        /// </summary>
        private void LuxEq_Set()
        {

            int dgf = (int)m_Util.Convert2Double(tLuxEq_DGF.Text);
            int cb = (int)(m_Util.Convert2Double(tLuxEq_CoefB.Text) * 1000);
            int cc = (int)(m_Util.Convert2Double(tLuxEq_CoefC.Text) * 1000);
            int cd = (int)(m_Util.Convert2Double(tLuxEq_CoefD.Text) * 1000);
            mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, dgf, cb, cc, cd);
            Set_LuxEq2_Plot(cb, cc, cd);
            m_Lux_Custom = true;
        }

        /// <summary>
        /// Rescales DGF by reference lux divided by computed lux for the fluorescent sample. For
        /// example, a reference of 500 lux against a computed 400 lux gives a scale of 1.25, so DGF
        /// 400 becomes 500. The same factor is written to tGA, which Display_LUX_Functional
        /// multiplies into its second lux value.
        /// </summary>
        private void LuxEq_FScale()
        {
            double flux = m_Util.Convert2Double(tF_Lux.Text);
            UInt16 c0 = m_Util.Convert2UInt16(tF_C0DATA.Text);
            UInt16 c1 = m_Util.Convert2UInt16(tF_C1DATA.Text);
            double mlux = mTMD2972_sensor.API_APP_Get_mLUX(ref Chip, c0, c1) / 1000.0;
            double scale = flux / mlux;
            double dgf = Chip.mAPP_ALS_Setup.DGF;
            dgf *= scale;
            tLuxEq_DGF.Text = dgf.ToString("F1");
            tGA.Text = scale.ToString("F2");
            mTMD2972_sensor.Set_LUX_Coef(ref Chip, dgf);

        }

        /// <summary>
        /// Applies the same single-point DGF rescaling as LuxEq_FScale, but uses the incandescent
        /// sample boxes.
        /// </summary>
        private void LuxEq_IScale()
        {
            double ilux = m_Util.Convert2Double(tI_Lux.Text);
            UInt16 c0 = m_Util.Convert2UInt16(tI_C0DATA.Text);
            UInt16 c1 = m_Util.Convert2UInt16(tI_C1DATA.Text);
            double mlux = mTMD2972_sensor.API_APP_Get_mLUX(ref Chip, c0, c1) / 1000.0;
            double scale = ilux / mlux;
            double dgf = Chip.mAPP_ALS_Setup.DGF;
            dgf *= scale;
            tLuxEq_DGF.Text = dgf.ToString("F1");
            tGA.Text = scale.ToString("F2");
            mTMD2972_sensor.Set_LUX_Coef(ref Chip, dgf);
        }

        private void bLuxEq_Calculate_Click(object sender, EventArgs e)
        {
            LuxEq_Calculate();
        }

        /// <summary>
        /// Chooses the calibration method from which sample sets are complete. Fluorescent and
        /// incandescent together solve segment 1 exactly. Segment 2 is then solved from the third
        /// set only when it is complete and mDimmedHidden is false; otherwise it is estimated. A
        /// single set only rescales DGF. On the scaling and incomplete paths, coefb, coefc and
        /// coefd stay 0 when the plot is updated.
        /// </summary>
        private void LuxEq_Calculate()
        {


            double dgf = 0, coefb = 0, coefc = 0, coefd = 0;
            LuxEq_Check_Coef();

            if (mLuxEq_FOK && mLuxEq_IOK)
            {
                Calculate_Seg1(ref dgf, ref coefb);
                if (mDimmedHidden)
                {
                    Estimate_Seg2(dgf, ref coefc, ref coefd);
                    nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
                }
                else
                {
                    if (mLuxEq_DOK)
                    {
                        Calculate_Seg2(dgf, ref coefc, ref coefd);
                        nCalcMsg.Text = "Calculating Seg 1, Calculating Seg2";
                    }
                    else
                    {
                        Estimate_Seg2(dgf, ref coefc, ref coefd);
                        nCalcMsg.Text = "Calculating Seg 1, Estimating Seg2";
                    }
                }
                // The solved values are converted to the device format: DGF is truncated to an int
                // and each coefficient is stored in thousandths.
                mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, (int)dgf, (int)(coefb * 1000), (int)(coefc * 1000), (int)(coefd * 1000));
            }
            else if (mLuxEq_IOK)
            {
                LuxEq_IScale();
                nCalcMsg.Text = "Scaling Incandescent";
            }
            else if (mLuxEq_FOK)
            {
                LuxEq_FScale();
                nCalcMsg.Text = "Scaling Fluorescent";
            }
            else
                nCalcMsg.Text = "Incomplete Data";

            Set_LuxEq2_Plot(coefb, coefc, coefd);
        }

        /// <summary>
        /// A sample set counts as complete only when all three of its boxes are non-empty; the text
        /// is not parsed here, so non-numeric entries still count. m_Lux_Custom is reset at the
        /// same time.
        /// </summary>
        private void LuxEq_Check_Coef()
        {
            mLuxEq_FOK = false;
            mLuxEq_IOK = false;
            mLuxEq_DOK = false;
            m_Lux_Custom = false;

            if (tF_Lux.Text != "" && tF_C0DATA.Text != "" && tF_C1DATA.Text != "")
                mLuxEq_FOK = true;
            if (tI_Lux.Text != "" && tI_C0DATA.Text != "" && tI_C1DATA.Text != "")
                mLuxEq_IOK = true;
            if (tD_Lux.Text != "" && tD_C0DATA.Text != "" && tD_C1DATA.Text != "")
                mLuxEq_DOK = true;
        }

        /// <summary>
        /// The coefficients are stored in thousandths and shown with three decimals, so 1800 is
        /// displayed as 1.800.
        /// </summary>
        private void LuxEq_Display_Standard_Coef()
        {
            tLuxEq_DGF.Text = Chip.mAPP_ALS_Setup.DGF.ToString("F1");
            tLuxEq_CoefB.Text = (Chip.mAPP_ALS_Setup.iCoefB / 1000.0).ToString("F3");
            tLuxEq_CoefC.Text = (Chip.mAPP_ALS_Setup.iCoefC / 1000.0).ToString("F3");
            tLuxEq_CoefD.Text = (Chip.mAPP_ALS_Setup.iCoefD / 1000.0).ToString("F3");
        }

        /// <summary>
        /// Solves lux = k*C0 - m*C1 exactly for the fluorescent and incandescent samples using
        /// Cramer's rule. For example, (100 lux, 1000, 100) and (100 lux, 2000, 1000) give k =
        /// 90000 / 800000 = 0.1125 and m = 0.125. DGF is then k scaled by the ALS time in µs times
        /// gain / 1000, and CoefB is m / k (1.111 here). When both samples have the same C1/C0
        /// ratio, the denominator is 0 and the results are not finite.
        /// </summary>
        private double Calculate_Seg1(ref double DGF, ref double CoefB)
        {
            double fLux = m_Util.Convert2Double(tF_Lux.Text);
            double iLux = m_Util.Convert2Double(tI_Lux.Text);
            double fC0 = m_Util.Convert2Double(tF_C0DATA.Text);
            double fC1 = m_Util.Convert2Double(tF_C1DATA.Text);
            double iC0 = m_Util.Convert2Double(tI_C0DATA.Text);
            double iC1 = m_Util.Convert2Double(tI_C1DATA.Text);

            double dgf = (fLux * iC1 - iLux * fC1) / (fC0 * iC1 - iC0 * fC1);
            double coefb = (dgf * iC0 - iLux) / iC1;

            DGF = dgf * mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / 1000;
            CoefB = coefb / dgf;

            tLuxEq_DGF.Text = DGF.ToString("F1");
            tLuxEq_CoefB.Text = CoefB.ToString("F3");
            /* Position flux point */
            double coef = 1 / dgf;
            double y = fLux * coef / fC0;
            double x = fC1 / fC0;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, .02, x, y);

            y = iLux * coef / iC0;
            x = iC1 / iC0;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, .02, x, y);
            m_Lux_Custom = true;
            return DGF;
        }
    }
}
