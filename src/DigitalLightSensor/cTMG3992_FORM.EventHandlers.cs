/*
 * Turns user edits on the sensor form into register writes through mTMG3992_Sensor, which receives
 * either the whole Chip or just Chip.Device by reference so the driver updates the shared state in
 * place. Most handlers return early while mLoadingData is set. The form raises that flag around
 * its own programmatic control changes so those changes are not written back to the device.
 * timer1_Tick is the periodic driver: it runs IRBeam, remote or interval/test work depending on
 * mSysMode. The proximity-threshold handlers share m_Prox_Detect_Threshold and
 * m_Prox_Release_Threshold and funnel every change through Update_Prox_Thresholds, which clamps
 * the values and syncs the histogram and sliders.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        #region EventHandlersGesture
        private void cmboBox_gesture_ggain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While mLoadingData is set, other code is changing controls programmatically
            // (Update_Prox_Thresholds does this, for example), so the handler must not echo that
            // value back to the chip.
            if (mLoadingData) return;
            // The combo's SelectedIndex is sent as the raw register code, so the item order in the
            // list must match the register encoding.
            mTMG3992_Sensor.Set_Gesture_rGain(ref Chip, (byte)cmboBox_gesture_ggain.SelectedIndex);
        }
        private void cmboBox_gesture_gwtime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.Set_Gesture_rGWTime(ref Chip, (byte)cmboBox_gesture_gwtime.SelectedIndex);
        }
        private void cmboBox_gesture_gdims_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // Unlike the gain and wait-time setters, this call goes straight to the HAL layer with
            // Chip.Device rather than the whole Chip.
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Dimension(ref Chip.Device, (byte)cmboBox_gesture_gdims.SelectedIndex);
        }
        private void nud_gesture_goffsetN_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The four offset handlers pass IntValue() rather than a byte. Each one writes only
            // its own direction's offset register.
            mTMG3992_Sensor.Set_GOffset_Register_North(ref Chip, nud_gesture_goffsetN.IntValue());
        }
        private void nud_gesture_goffsetS_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.Set_GOffset_Register_South(ref Chip, nud_gesture_goffsetS.IntValue());
        }
        private void nud_gesture_goffsetW_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.Set_GOffset_Register_West(ref Chip, nud_gesture_goffsetW.IntValue());
        }
        private void nud_gesture_goffsetE_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.Set_GOffset_Register_East(ref Chip,  nud_gesture_goffsetE.IntValue());
        }
        private void cmboBox_multi_gplen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The handler uses sender instead of a named field, so it can be wired to any
            // ComboBox. A non-ComboBox sender would make cb null and throw on the next line.
            ComboBox cb = sender as ComboBox ;
            mTMG3992_Sensor.Set_Gesture_Pulse_Len(ref Chip,  (byte)cb.SelectedIndex);
        }
        private void nud_multi_gpulse_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            NumericUpDown np = sender as NumericUpDown ;
            // ByteValue() converts the control's value to a register byte. The write and the label
            // updates are shared with the function-tab combo through GPULSE_Changed.
            byte val = np.ByteValue();
            GPULSE_Changed( val);
        }
        /// <summary>
        /// Unlike most handlers here, this one has no mLoadingData guard, so a programmatic
        /// selection change also writes the register.
        /// </summary>
        private void cbFuncGPULSE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is a pulse count and the register holds the count minus one. For
            // example, text "8" becomes 8, then 7 is written. Text "0" would wrap to 255 under
            // unchecked byte arithmetic.
            byte val = m_Util.Convert2Byte(cbFuncGPULSE.Text);
            val--;
            GPULSE_Changed(val);

        }
        /// <summary>
        /// Common sink for both GPULSE inputs. It writes the register, then shows the raw value and
        /// the pulse count (val 7 gives "(GPULSE = 7)" and "(8 pulses)"). Finally it refreshes
        /// nSampleCount from m_Prox_Index, which is read after the write.
        /// </summary>
        private void GPULSE_Changed(byte val)
        {
            mTMG3992_Sensor.Set_Gesture_Pulse(ref Chip, val);
            lFuncGPULSE.Text = "(GPULSE = " + val.ToString() + ")";
            lGestureGPULSE.Text = "(" + (val + 1).ToString() + " pulses)";
            nSampleCount.Text = mTMG3992_Sensor.m_Prox_Index.ToString();
        }
        private void chkBx_gesture_gmskNSEW_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            // The mask is rebuilt from all four boxes on every change, so one handler can serve
            // all four checkboxes. The bit weights are N=8, S=4, W=2 and E=1; for example, N and E
            // checked gives 9.
            byte val = 0;
            if (chkBx_gesture_gmskN.Checked) val |= 8;
            if (chkBx_gesture_gmskS.Checked) val |= 4;
            if (chkBx_gesture_gmskW.Checked) val |= 2;
            if (chkBx_gesture_gmskE.Checked) val |= 1;
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Exit_Mask(ref Chip.Device, val);
        }
        private void cmboBox_multi_gldrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            ComboBox cb = sender as ComboBox;
            mTMG3992_Sensor.Set_Gesture_rDrive(ref Chip, (byte)cb.SelectedIndex);
        }
        private void chkBx_gesture_gmode_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The checkbox maps to 1 when checked and 0 when cleared.
            byte val = (byte)(chkBx_gesture_gmode.Checked ? 1 : 0 );
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Mode(ref Chip.Device, val) ;
        }
        #endregion EventHandlersGesture

        #region SwapWarningTab

        private void SwapWarningTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the warning a one-shot. Hiding the label raises VisibleChanged
            // again, but Visible is false then, so the timer is not restarted.
            SwapWarningTimer.Stop();
            lSwapWarning.Visible = false;
        }
        private void lSwapWarning_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the label anywhere starts the auto-hide timer, so callers only need to set
            // Visible = true.
            if (lSwapWarning.Visible)
            {
                SwapWarningTimer.Start();
            }
        }

        #endregion SwapWarningTab

        #region InputProxEventHandlers
        private void cmboBox_prox_pplen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Pulse_Len(ref Chip.Device, (byte)cmboBox_prox_pplen.SelectedIndex);
            // Changing the prox pulse length, pulse count or gain sets Recal_POffset_Register.
            // This marks the prox offset for recalibration by code that reads the flag.
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = true;
        }
        private void nud_prox_ppulse_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte val = nud_prox_ppulse.ByteValue();
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, val);
            // The register holds pulses minus one, so register value 7 is labelled "(8 pulses)".
            lProxPPULSE.Text = "(" + (val + 1).ToString() + " pulses)";
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = true;
        }
        private void nud_prox_pgain_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.Device, nud_prox_pgain.ByteValue());
            // The label reads the gain back from the device as a multiplier after the write,
            // instead of deriving it from the control value.
            lprox_pgain.Text = mTMG3992_Sensor.HAL_Dev_Get_Prox_xGain(ref Chip.Device).ToString() + " x";
            Chip.APP_Gesture_DD_Setup.Recal_POffset_Register = true;
        }
        private void chkBx_prox_pcmp_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            byte val = (byte)(chkBx_prox_pcmp.Checked ? 1 : 0);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Gain_Comp(ref Chip.Device, val);
        }
        private void cmboBox_prox_ldrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mTMG3992_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.Device, (byte)cmboBox_prox_ldrive.SelectedIndex);
        }
        private void cmboBox_multi_ledBoost_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            ComboBox cb = sender as ComboBox ;
            mTMG3992_Sensor.Set_LEDBoost(ref Chip, (byte)cb.SelectedIndex);
        }
        private void chkBx_prox_pmskNSWE_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte val = 0;
            // Same N=8, S=4, W=2, E=1 weighting as the gesture exit mask, applied here to the prox
            // diode mask.
            if (chkBx_prox_pmskN.Checked) val |= 8;
            if (chkBx_prox_pmskS.Checked) val |= 4;
            if (chkBx_prox_pmskW.Checked) val |= 2;
            if (chkBx_prox_pmskE.Checked) val |= 1;

            mTMG3992_Sensor.HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref Chip.Device, val);
        }
        #endregion InputProxEventHandlers

        #region InputColorEventHandlers

        private void nud_threshold_als_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // Both bounds are read on every change, so one handler can serve both boxes. The
            // decimal-to-UInt16 casts drop fractions and throw OverflowException outside 0..65535.
            // Note that the setter takes high before low.
            UInt16 newAmb_low = (UInt16)(nud_threshold_als_low.Value);
            UInt16 newAmb_high = (UInt16)(nud_threshold_als_high.Value);
            mTMG3992_Sensor.HAL_Dev_Set_Color_Threshold(ref Chip.Device, newAmb_high, newAmb_low);
        }
        private void nudAPers_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            byte val = nudAPers.ByteValue();
            mTMG3992_Sensor.HAL_Dev_Set_APers(ref Chip.Device, val);
            // mAPersDescription is indexed by the register value, so it needs an entry for every
            // value the control allows.
            lAPers.Text = mAPersDescription[val];
        }



        #endregion InputColorEventHandlers

        #region InputContinuedEventHandlers
        private void nud_threshold_prox_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            UInt16 newProx_low = (UInt16)(nud_threshold_prox_low.Value);
            UInt16 newProx_high = (UInt16)(nud_threshold_prox_high.Value);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Threshold(ref Chip.Device, newProx_high, newProx_low);
        }
        private void nudPPers_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            byte val = nudPPers.ByteValue();
            mTMG3992_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, val);
            lPPers.Text = mPPersDescription[val];
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before the work and re-enabled at the end of each branch, so
            // the next interval counts from when this tick's work finishes. If a branch throws,
            // the timer stays off.
            timer1.Enabled = false;
            if (mSysMode == SysMode.IRBEAM)
            {
                do_IRBeam();
                timer1.Enabled = true;
            }
            else if (mSysMode == SysMode.REMOTE)
            {
                do_RemoteControl();
                timer1.Enabled = true;
            }
            else
            {
                // In the default mode the measured interval is updated first, then each test runs
                // only if its tab flag is set.
                Do_Interval();
                if (mGestureTestActive) Do_Gesture_Test();
                if (mProxTestTabActive) Do_Prox_Test();
                timer1.Enabled = true;
            }

        }
        public void Do_Interval()
        {
            long oldTick = m_Last_Time.Ticks;
            long nowTick = System.DateTime.Now.Ticks;
            // Elapsed ticks are converted to milliseconds with integer division. For example,
            // 1,050,000 ticks gives "105 ms".
            long deltaTick = (nowTick - oldTick) / TimeSpan.TicksPerMillisecond;
            nActualInterval.Text = deltaTick.ToString() + " ms";
            // DateTime.Now is read again here, so the stored time is slightly later than nowTick.
            // The next delta starts from this second reading.
            m_Last_Time = System.DateTime.Now;
        }
        #endregion InputContinuedEventHandlers


        #region OutputTabsEventHandlers
        #region OutputRAMTab
        private void b_ram_readRAM_Click(object sender, EventArgs e)
        {
            ReadRamData(this.rtbRam);
        }
        #endregion OutputRAMTab

        #region OutputInterruptTab

        private void b_outTab_iiclear_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Clear_IRBeam_Interrupt();
        }
        private void b_outTab_piclear_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }
        private void b_outTab_alclear_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Clear_All_Interrupt();
        }
        private void b_outTab_ciclear_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Clear_Color_Interrupt();
        }

        private void b_outTab_giclear_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_FIFO_GIEN_Clear(ref Chip.Device);
        }
        private void b_outTab_iforce_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.HAL_Dev_Force_Interrupt();
        }
        private void chkBx_outTab_fifo_autoReadFIFO_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The manual Read FIFO button is disabled while auto-read is on, and enabled again
            // when auto-read is cleared.
            b_outTab_fifo_readFIFO.Enabled = !chkBx_outTab_fifo_autoReadFIFO.Checked;
        }
        #endregion OutputInterruptTab

        #region OutputFIFOTab
        private void b_outTab_fifo_readFIFO_Click(object sender, EventArgs e)
        {
            Read_Gesture_FIFO(true);
        }
        private void bClearFIFOLog_Click(object sender, EventArgs e)
        {
            txtBx_outTab_fifo_FIFO.Clear();
            // Clearing the log re-adds the column header so later FIFO rows line up under N, S, W
            // and E.
            txtBx_outTab_fifo_FIFO.AppendText(" N    S    W    E\n");
        }
        #endregion OutputFIFOTab

        #endregion OutputTabsEventHandlers


        #region ALS_Tab_EventHandlers

        private void nFcnALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            // The combo text is in milliseconds and is converted to microseconds, truncating any
            // fraction. For example, "2.78" becomes 2780 us.
            double dTime_ms = 1000 * m_Util.Convert2Double(nFcnALSTime.Text);
            UInt32 uiTime_us = (UInt32)dTime_ms;
            mTMG3992_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, uiTime_us);
            // The label shows the time read back from the device, not the requested value, before
            // the timer is reset.
            nFcnATime.Text = mTMG3992_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0 + " ms";
            Reset_Timer();
        }
        #endregion ALS_Tab_EventHandlers
        #region Prox_Tab_EventHandlers
        private void sldrProxDetect_Scroll(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            // The raw slider value is stored here and left for Update_Prox_Thresholds to clamp.
            m_Prox_Detect_Threshold = (uint)sldrProxDetect.Value;
            Update_Prox_Thresholds();
        }
        private void sldrProxRelease_Scroll(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            m_Prox_Release_Threshold = (uint)sldrProxRelease.Value;
            Update_Prox_Thresholds();

        }

        /// <summary>
        /// Clamps both thresholds into 1..m_Max_Prox_Threshold, then pushes them to the labels, the
        /// histogram and the sliders. Every path that changes a threshold ends here, so the clamp
        /// rule is kept in one place.
        /// </summary>
        private void Update_Prox_Thresholds()
        {
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Release_Threshold > m_Max_Prox_Threshold) m_Prox_Release_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Detect_Threshold < 1) m_Prox_Detect_Threshold = 1;
            if (m_Prox_Release_Threshold < 1) m_Prox_Release_Threshold = 1;

            //histogram label thresholds
            lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
            lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();
            // On the histogram the release threshold is the lower limit and the detect threshold
            // is the upper limit.
            hgProxHisto.MinLimit = (int)m_Prox_Release_Threshold;
            hgProxHisto.MaxLimit = (int)m_Prox_Detect_Threshold;

            // Update the sliders
            mLoadingData = true;
            // The sliders are written with mLoadingData raised so guarded handlers ignore the
            // change. The slider range must cover the clamped values, because TrackBar.Value
            // throws outside Minimum..Maximum.
            sldrProxDetect.Value = (int)m_Prox_Detect_Threshold;
            sldrProxRelease.Value = (int)m_Prox_Release_Threshold;
            mLoadingData = false;

        }
        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text sets the sample count, and the histogram point count is kept equal to
            // it. The log is reset because earlier data was gathered with a different count.
            mTMG3992_Sensor.SAMPLES = m_Util.Convert2Int32(cbTestProxSamples.Text);
            hgProxHisto.NumInputPoints = mTMG3992_Sensor.SAMPLES;
            Reset_Log();
        }
        private void nFcnProxSet_Click(object sender, EventArgs e)
        {
            // Combo index 0 means one standard deviation, index 1 means two, and so on.
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }
        /// <summary>
        /// Places the thresholds symmetrically around the last prox average. With avg 200, stdev 10
        /// and k=2, delta is 20, so detect is 220 and release is 180; the casts truncate fractions.
        /// </summary>
        private void ProxSet_Stdev(int stdev)
        {
            double avg = mTMG3992_Sensor.m_Last_ProxStats.Avg;
            double delta = mTMG3992_Sensor.m_Last_ProxStats.Stdev * stdev;
            m_Prox_Detect_Threshold = (uint)(avg + delta);
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold) m_Prox_Detect_Threshold = m_Max_Prox_Threshold;

            // When delta exceeds avg, the release value would be negative, so 0 is stored instead.
            // Update_Prox_Thresholds then raises it to 1.
            if (delta > avg)
                m_Prox_Release_Threshold = 0;
            else
                m_Prox_Release_Threshold = (uint)(avg - delta);

            Update_Prox_Thresholds();
        }
        #endregion Prox_Tab_EventHandlers

        #region Color_Tab_EventHandlers
        private void dudYRangeColor_SelectedItemChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            // The spinner text is parsed with Convert.ToInt32, which throws on non-numeric text.
            // The Y axis is then set to 0..Ymax.
            int Ymax = Convert.ToInt32(dudYRangeColor.Text);
            mColorChart.SetScaleY(0, Ymax);
            tScaleColor.Text = dudYRangeColor.Text;
        }
        private void dudYRangeProx_SelectedItemChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            int Ymax = Convert.ToInt32(dudYRangeProx.Text);
            mProxChart.SetScaleY(0, Ymax);
            tScaleProx.Text = dudYRangeProx.Text;

        }

        private void nFcnALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The index is the raw colour gain register code, so the item order must match its
            // encoding.
            mTMG3992_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)nFcnALSGain.SelectedIndex);
        }
        #endregion Color_Tab_EventHandlers



        #region GestureTabEventHandlers
        private void bGestureRestart_Click(object sender, EventArgs e)
        {
            Start_Gesture_Scan_Collection();
        }
        private void cbGestureState_CheckedChanged(object sender, EventArgs e)
        {
            // The gesture-tab checkboxes write print flags into APP_Gesture_DD_Setup.
            // tabInputTestPacket_Click copies those flags back into the boxes.
            Chip.APP_Gesture_DD_Setup.Print_Raw_Gesture_State = cbGestureState.Checked;
        }
        private void cbThresholdFilter_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.Print_Threshold_Filter_Activity = cbThresholdFilter.Checked;
        }
        private void tabInputTestPacket_Click(object sender, EventArgs e)
        {
            // Setting Checked raises the CheckedChanged handlers above, which write the same
            // values back to the setup object.
            cbGestureState.Checked = Chip.APP_Gesture_DD_Setup.Print_Raw_Gesture_State;
            cbThresholdFilter.Checked = Chip.APP_Gesture_DD_Setup.Print_Threshold_Filter_Activity;
            cbStartupActivity.Checked = Chip.APP_Gesture_DD_Setup.Print_Startup_Activity;
        }
        private void cbStartupActivity_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.Print_Startup_Activity = cbStartupActivity.Checked;
        }
        #endregion GestureTabEventHandlers


        #region IRBeamReceiver
        private void do_RemoteControl()
        {


        }

        private void initializeRemoteForProgramLoad()
        {

        }

        private void CheckIfDUTIsInRemoteMode(bool askToEnable)
        {

            // If IBEN is off, the enable register is written either after a Yes from the user
            // (askToEnable true) or directly (askToEnable false). The enable combo then shows the
            // IRBeam entry.
            bool isRemoteModeEnabled = mTMG3992_Sensor.HAL_Get_IBEN(ref Chip.Device);
            if (!isRemoteModeEnabled)
            {
                if (askToEnable)
                {
                    string strText = "Remote control is not enabled. Would you like to enable it now?";
                    if (MessageBox.Show(strText, "IBEN Enable?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 129);
                }
                else
                    mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 129);

                mLoadingData = true;
                // The flag is raised so the enable combo's handler does not write the register
                // again when its selection is set here.
                ctools.setItemToBeSelectedInControlCollection(cbRegEnable, "IRBeam");
                mLoadingData = false;
            }
        }

        private void Set_GUI_to_RemoteMode()
        {
            miRemote.Checked = true;
            if (miRemote.Checked)
                Select_Remote_Mode();

            // The order is: select remote mode, refresh the input tabs, then make sure the device
            // is enabled without prompting.
            UpdateInputTabs();
            CheckIfDUTIsInRemoteMode(false);
        }

        private void rtbIrbeamRegRAM_MouseCaptureChanged(object sender, EventArgs e)
        {
            // The selection must include the "0x00:" row label; otherwise nothing happens. Spaces,
            // line breaks and row labels 0x00: to 0x70: are removed, so only the data nibbles are
            // counted.
            string s = rtbRam.SelectedText;
            s = s.Replace(" ", "");
            if (!s.Contains("0x00:")) return;

            s = s.Replace(" ", "");
            s = s.Replace("\r", "");
            s = s.Replace("\n", "");
            s = s.Replace("0x00:", "");
            s = s.Replace("0x10:", "");
            s = s.Replace("0x20:", "");
            s = s.Replace("0x30:", "");
            s = s.Replace("0x40:", "");
            s = s.Replace("0x50:", "");
            s = s.Replace("0x60:", "");
            s = s.Replace("0x70:", "");

            // The nibble count minus one is reported. For example, "0x00: 1 2 3 4" leaves "1234",
            // so n is 3. An empty result leaves the label unchanged.
            int n = s.Length;
            if (s.Length > 0)
                n -= 1;
            else
                return; 

            if (mSysMode == SysMode.IRBEAM)
                l_regRAM_NumberOfSelectedNibblesShow.Text = "Set ISLEN to " + n;
            else if (mSysMode == SysMode.REMOTE)
                l_regRAM_NumberOfSelectedNibblesShow.Text = "Set RSLEN to " + n;
            else 
                l_regRAM_NumberOfSelectedNibblesShow.Text = "RAM";
        }


        private void b_PatternTab_useDefaultSettings_Click(object sender, EventArgs e)
        {
            // Writes a fixed set of IRBeam timing, squeeze, slew and LDR values in sequence. It
            // then refreshes the settings tab from the device.
            mTMG3992_Sensor.HAL_Dev_Set_rISNL(ref Chip.Device, 100);
            mTMG3992_Sensor.HAL_Dev_Set_rISOFF(ref Chip.Device, 75);
            mTMG3992_Sensor.HAL_Dev_Set_rIPNL(ref Chip.Device, 0);
            mTMG3992_Sensor.HAL_Dev_Set_rIPOFF(ref Chip.Device, 0);
            mTMG3992_Sensor.HAL_Dev_Set_rIBT(ref Chip.Device, cPAG);
            mTMG3992_Sensor.HAL_Set_ISQZL(ref Chip.Device, true);
            mTMG3992_Sensor.HAL_Dev_Set_ISQZTx(ref Chip.Device, 2);
            mTMG3992_Sensor.HAL_Set_SLEW(ref Chip.Device, false);
            mTMG3992_Sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.Device, 200.0);

            mLoadingData = true;
            // The LDR combo is set under mLoadingData so its settings handler does not issue a
            // second LDR write.
            ctools.setItemToBeSelectedInControlCollection(cmb_SettingsTab_LDR, "100.0");
            mLoadingData = false;

            UpdateInputSettingsTab();
        }

        private void EventHandler_IRBeam_RegTabValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            // The control's arg name selects the register by substring, and the first match wins.
            // A new key must not contain a key tested earlier in the chain, and the name is not
            // lower-cased here, unlike the settings-tab handler.
            String argName = ctools.getControlArgName(sender);
            String argValue = ctools.getControlArgValue(sender);

            // The flag stays raised until the end, so control updates made inside this handler do
            // not re-enter the guarded handlers.
            mLoadingData = true;
            if (argName.Contains("slew"))
            {
                if (argValue.Contains("true") || argValue.Contains("TRUE"))
                {
                    mTMG3992_Sensor.HAL_Set_SLEW(ref Chip.Device, true);
                }
                else
                {
                    mTMG3992_Sensor.HAL_Set_SLEW(ref Chip.Device, false);
                }

            }
            else if (argName.Contains("isqzl"))
            {
                if (argValue.Contains("true") || argValue.Contains("TRUE"))
                {
                    mTMG3992_Sensor.HAL_Set_ISQZL(ref Chip.Device, true);
                }
                else
                {
                    mTMG3992_Sensor.HAL_Set_ISQZL(ref Chip.Device, false);
                }

            }
            else if (argName.Contains("isqzt"))
            {
                bool ok = true;
                string selection = ctools.getSelectedItemFromControlCollection(cmboBox_irbeam_isqzt);
                int param = ctools.string_to_int(ref ok, selection);
                mTMG3992_Sensor.HAL_Dev_Set_ISQZTx(ref Chip.Device, param);
            }
            else if (argName.Contains("isnl"))
            {

                // Convert.ToByte throws for text that is not a whole number from 0 to 255. For
                // example, "256" raises OverflowException.
                mTMG3992_Sensor.HAL_Dev_Set_rISNL(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("isoff"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rISOFF(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ipnl"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIPNL(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ipoff"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIPOFF(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ibt"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIBT(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("islen"))
            {

            }
            else if (argName.Contains("run"))
            {
                // Before running, the handler checks IRBeam mode, the SLEW bit and register 0xA1,
                // and then enables timer1 so do_IRBeam is polled.
                CheckIfDUTIsInIRBeamMode(true);
                CheckForProperSLEWBitSetting(true);
                checkForProperValueInReg0xA1(0);

                timer1.Enabled = true;

                // The run control toggles. When IBUSY is clear, ISLEN is written (it is only sent
                // on run) and the labels show "Beaming". When IBUSY is set, the active transmit is
                // aborted instead.
                if (!mTMG3992_Sensor.HAL_Get_IBUSY(ref Chip.Device))
                {
                    mTMG3992_Sensor.HAL_Dev_Set_rISLEN(ref Chip.Device, (byte)nud_irbeam_islen.Value);
                    b_irbeam_run.Text = "ABORT RUN";
                    l_irbeam0_beamingShow.Text = "Beaming";
                    l_irbeam1_beamingShow.Text = "Beaming";
                    l_irbeam2_beamingShow.Text = "Beaming";

                    updateTimingLabels(false, (byte)nud_irbeam_islen.Value);
                }
                else
                {
                    abortIRBeamActiveTransmit();
                }
            }



            // Update the timing labels in IRBeam, SWAP LED and 
            updateTimingLabels(false, (byte)nud_irbeam_islen.Value);
            // The timing labels have already been recomputed from nud_irbeam_islen for every
            // branch before the flag is released.
            mLoadingData = false;
        }

        private void EventHandler_IRBeam_SettingsTab_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            String argName = ctools.getControlArgName(sender);
            // The name is lower-cased before matching, so mixed-case control names still hit the
            // lower-case keys below.
            argName = argName.ToLower();
            String argValue = ctools.getControlArgValue(sender);

            mLoadingData = true;
            if (argName.Contains("isqzl"))
            {
                if (argValue.Contains("true") || argValue.Contains("TRUE"))
                {
                    mTMG3992_Sensor.HAL_Set_ISQZL(ref Chip.Device, true);
                }
                else
                {
                    mTMG3992_Sensor.HAL_Set_ISQZL(ref Chip.Device, false);
                }
            }
            else if (argName.Contains("isqzt"))
            {
                // Unlike the register tab, ISQZT here is written as the raw trackbar value through
                // the rISQZT setter.
                mTMG3992_Sensor.HAL_Dev_Set_rISQZT(ref Chip.Device, (byte)(trbr_ControlTab_ISQZT.Value));
            }
            else if (argName.Contains("isnl"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rISNL(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("isoff"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rISOFF(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ipnl"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIPNL(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ipoff"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIPOFF(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("ibt"))
            {
                mTMG3992_Sensor.HAL_Dev_Set_rIBT(ref Chip.Device, Convert.ToByte(argValue));
            }
            else if (argName.Contains("islen"))
            {

            }
            else if (argName.Contains("ldr"))
            {
                bool ok = true;
                string selection = ctools.getSelectedItemFromControlCollection(cmb_SettingsTab_LDR);
                // The LDR selection is parsed as a drive current in milliamps and passed as a
                // double to the drive setter.
                double param = ctools.string_to_double(ref ok, selection);
                mTMG3992_Sensor.HAL_Dev_Set_LDR_Drive_mA(ref Chip.Device, param);
            }


            // Update the timing labels in IRBeam, SWAP LED and 
            updateTimingLabels(false, (byte)trbr_ControlTab_ISLEN.Value);
            mLoadingData = false;
        }

        private void EventHandler_IRBeam_MouseHover(object sender, EventArgs e)
        {
            // Tooltips are assigned on hover to the IRBeam register, settings, pattern and scanner
            // controls.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.grpBx_irbeam_islen, "ISLEN is only written to IRBeam with button click.");
            toolTip1.SetToolTip(this.rtbRam, "Highlight values in RAM data textbox to calculate ISLEN. \r\nValues in this textbox are editable.");

            toolTip1.SetToolTip(this.trbr_ControlTab_IBT, "t_IBT = (IBT + 1) X 0.27us");
            toolTip1.SetToolTip(this.trbr_ControlTab_ISQZT, "t_ISQZT = 1/ln(2) X ln( 0.5(ISQZT-1)");
            toolTip1.SetToolTip(this.trbr_ControlTab_ISNL, "t_ISNL = (ISNL+1)(t_SYMBOL + t_ISOFF");
            toolTip1.SetToolTip(this.trbr_ControlTab_IPNL, "t_IPNL = (IPNL+1)(t_SNL + t_IPOFF");
            toolTip1.SetToolTip(this.trbr_ControlTab_ISOFF, "t_ISOFF = (2ISOFF + 1)t_IBT");
            toolTip1.SetToolTip(this.trbr_ControlTab_IPOFF, "t_IPOFF = (4IPOFF + 1)t_IBT");
            toolTip1.SetToolTip(this.trbr_ControlTab_ISLEN, "t_SYMBOL = 4(ISLEN+1) + 2t_ISQZT \n ISLEN only written to IRBeam with \n\"RUN BARCODE\" click.");

            toolTip1.SetToolTip(this.txtBx_irbeamPatternDigits, "Enter the barcode pattern to transmit in this textbox.  Only UPC-A, CODE39 and UPC-E symbologies are supported.");
            toolTip1.SetToolTip(this.checkBox_irbeamTxRamdomCode, "Check this box to generate a random barcode to load into RAM when \"RUN\" buttons in \"settings\" and \"pattern\" are clicked.");
            toolTip1.SetToolTip(this.rtbIrbeamPattern, "This textbox contains the ram pattern associated with the barcode digits placed in the textbox above.  Ram pattern is placed when the \"RUN\" button is clicked. ");

            toolTip1.SetToolTip(this.cmb_SettingsTab_LDR, "Select the \"approximate\" current setting for LDR pin.");
            toolTip1.SetToolTip(this.b_SettingsTab_useDefaultSettings, "Click this button to return IRBeam timing settings to values best suited to work with the Symbol LS2208 barcode scanner.");

            toolTip1.SetToolTip(this.cmboBox_outTab_scanTab_port, "Select the COM port that the Motorola Symbol LS2208 barcode scanner is using.");
            toolTip1.SetToolTip(this.cmboBox_irbeam_SelectMode, "Select how barcodes returned from the LS2208 scanner (if connected) control the color-coded results control.");
        }

        #endregion IRBeamReceiver

        #region InputTabRegisterReadWrite
        private void b_ram_writeRAM_Click(object sender, EventArgs e)
        {
            writeRAMfromMultilineRichTextbox(this.rtbRam);
        }
        private void b_ram_writeRAMZero_Click(object sender, EventArgs e)
        {
            // After zeroing, RAM is read back so the textbox shows the device contents rather than
            // assumed zeros.
            mTMG3992_Sensor.HAL_Dev_Set_RAM128ToZero(ref Chip.Device);
            ReadRamData(this.rtbRam);
        }
        #endregion InputTabRegisterReadWrite



        private void rtbIrbeamPattern_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Uses the same stripping and count-minus-one rule as the RAM textbox, applied to the
            // pattern selection.
            string s = rtbIrbeamPattern.SelectedText;
            s = s.Replace(" ", "");
            if (!s.Contains("0x00:")) return;

            s = s.Replace(" ", "");
            s = s.Replace("\r", "");
            s = s.Replace("\n", "");
            s = s.Replace("0x00:", "");
            s = s.Replace("0x10:", "");
            s = s.Replace("0x20:", "");
            s = s.Replace("0x30:", "");
            s = s.Replace("0x40:", "");
            s = s.Replace("0x50:", "");
            s = s.Replace("0x60:", "");
            s = s.Replace("0x70:", "");

            int n = s.Length;
            if (s.Length > 0)
                n -= 1;
            else
                return;

            // The count is clamped into the spinner's Minimum..Maximum, because
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside that range.
            decimal size = Math.Min((decimal)n, nud_barcodeTab_code39Size.Maximum);
            nud_barcodeTab_code39Size.Value = Math.Max(size, nud_barcodeTab_code39Size.Minimum);

        }
      
        private void cmboBox_outTab_scanTab_port_MouseEnter(object sender, EventArgs e)
        {
            // The port list is refreshed on each mouse entry, so ports freed or plugged in since
            // the last look appear.
            string[] cp = LS2208_CDC.findAllSerialPortsThatAreNotAlreadyInUse();
            ctools.addItemsToControlCollection(cmboBox_outTab_scanTab_port, cp);
        }


        private void cmboBox_outTab_scanTab_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            mLoadingData = true;
            // SelectedItem must be non-null here. The connect call runs under mLoadingData so
            // control changes it makes are not handled as user input.
            connectWithLS2208(cmboBox_outTab_scanTab_port.SelectedItem.ToString());
            mLoadingData = false;
        }

    }
}
