/*
 * Turns captured ALS readings into lux-equation coefficients, draws the proximity histogram, saves
 * the CSV log, selects which scope waves are plotted and at what scale, and steps several
 * automated sweep tests. The Set and Lux buttons copy live sensor values into text boxes, and
 * Calculate_Seg2 or Estimate_Seg2 then reads those boxes back. Each Do_ test method advances its
 * test by at most one step per call. It logs a row once mTMD2972_sensor.m_Prox_Index has reached
 * the required sample count, then advances the device setting. When the sweep completes, it calls
 * Save_Log_Data and Clear_All_Tests. Reset_Log zeroes the log index and the sample index, which
 * these sample-gated steps depend on.
 */
#region

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using lanvoVel.APIStructures;

#endregion

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        #region
        /// <summary>
        /// Fits lux = (CoefC*C0 - CoefD*C1) / ADC_msec through the incandescent (I) and dimmed (D)
        /// points by Cramer's rule. Example: I = (100 lux, C0 1000, C1 200) and D = (50 lux, C0
        /// 600, C1 200) give UC_Coef 10000/80000 = 0.125 and AL_Slope (75-50)/200 = 0.125. With
        /// ADC_msec 100, both coefficients become 12.5. If the two points share one C1/C0 ratio,
        /// the denominator is zero and the doubles turn infinite or NaN.
        /// </summary>
        private void Calculate_Seg2(double DGF, ref double CoefC, ref double CoefD)
        {
            double I_Lux = m_Util.Convert2Double(tI_Lux.Text);
            double D_Lux = m_Util.Convert2Double(tD_Lux.Text);
            double I_C0 = m_Util.Convert2Double(tI_C0DATA.Text);
            double I_C1 = m_Util.Convert2Double(tI_C1DATA.Text);
            double D_C0 = m_Util.Convert2Double(tD_C0DATA.Text);
            double D_C1 = m_Util.Convert2Double(tD_C1DATA.Text);

            // calculate DI ratio line
            double DI_Ratio = (I_Lux / I_C0 - D_Lux / D_C0 ) / (I_C1 / I_C0 - D_C1 / D_C0);
            // calculate Uncovered Coefficient line
            double UC_Coef = (I_Lux * D_C1 - D_Lux * I_C1) / (I_C0 * D_C1 - D_C0 * I_C1);
            // calculate Incand Lux ADC[0] = 0
            double AL_Slope = (UC_Coef * D_C0 - D_Lux) / D_C1;
            // ADC in msec
            double ADC_msec = mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain / 1000.0 / DGF;
            // ADC_msec is the ALS time in microseconds times the gain, divided by 1000 and by DGF,
            // so dividing by its inverse below is the same as multiplying by ADC_msec.
            double Inv_ADCmsec = 1 / ADC_msec;
            // adjust for actual ADC-msec and AGAIN
            CoefC = UC_Coef / Inv_ADCmsec;
            CoefD = AL_Slope / Inv_ADCmsec;

            // Coefficients are shown with three decimals, so the text boxes hold rounded values
            // while the ref outputs keep full precision.
            tLuxEq_CoefC.Text = CoefC.ToString("F3");
            tLuxEq_CoefD.Text = CoefD.ToString("F3");

            // generate the plot point and value
            double IC0 = D_Lux * ADC_msec / D_C0;
            // The dimmed point is plotted with ratio C1/C0 on one axis and lux per count scaled by
            // ADC_msec on the other, for example 50*100/600 ≈ 8.33 at ratio 0.33.
            double Ratio = D_C1 / D_C0;
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.02, Ratio, IC0);

            // Both coefficient routines set this flag after writing CoefC and CoefD.
            m_Lux_Custom = true;
        }

        /// <summary>
        /// Works from the incandescent point alone by forcing lux to reach zero at C1/C0 = 0.65
        /// (0.6 for other parts). This follows because CoefC works out to 0.65*CoefD. Example: 100
        /// lux, C0 1000, C1 200 and ADC_msec 100 give IC0 10 and ratio 0.2. CoefD is then 10/0.45 ≈
        /// 22.222 and CoefC is (10000 + 4444.4)/1000 ≈ 14.444. A ratio at or above the assumed zero
        /// point makes CoefD infinite or negative.
        /// </summary>
        private void Estimate_Seg2(double DGF, ref double CoefC, ref double CoefD)
        {
            // Given input of I_Lux, I_C0, I_C1, assume the ratio line and estimate the coefficients.

            double I_Lux = m_Util.Convert2Double(tI_Lux.Text);
            double I_C0 = m_Util.Convert2Double(tI_C0DATA.Text);
            double I_C1 = m_Util.Convert2Double(tI_C1DATA.Text);

            double CoefC_Ratio = I_C1 / I_C0;

            // ADC in msec
            double ADC_msec = mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) * Chip.mDevice.ALS_xGain/DGF / 1000.0;
            // adjust for actual ADC-msec and AGAIN
            double IC0 = I_Lux * ADC_msec / I_C0;

            // The zero-lux ratio depends on which part family the check helpers report.
            if (Check_TSL2x72() || Check_TMD2x72())
                CoefD = IC0 / (0.65 - CoefC_Ratio);
            else 
                CoefD = IC0/ (0.6 - CoefC_Ratio);

            // CoefD is written to its box first because CoefC below is derived from it.
            tLuxEq_CoefD.Text = CoefD.ToString("F3");

            // rearrange the 2D to solve for the 2C
            CoefC = (I_Lux * ADC_msec + CoefD * I_C1) / I_C0;

            tLuxEq_CoefC.Text = CoefC.ToString("F3");

            m_Lux_Custom = true;
        }

        // save away the fluorescent ALS data 
        private void bLuxEq_FluorSet_Click(object sender, EventArgs e)
        {
            // Each Set button captures the current C0/C1 counts into its row for the coefficient
            // routines to read.
            tF_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tF_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            // The ratio is computed in double, so a C0DATA of zero shows as infinity or NaN
            // instead of throwing.
            nLEF_Ratio.Text = ((double) Chip.mDevice.C1DATA/
                               (double) Chip.mDevice.C0DATA).ToString("F2");
        }

        // save away the incandescent ALS data 
        private void bLuxEq_IncandSet_Click(object sender, EventArgs e)
        {
            tI_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tI_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            nLEI_Ratio.Text = ((double) Chip.mDevice.C1DATA/
                               (double) Chip.mDevice.C0DATA).ToString("F2");
        }

        // save away the dimmed ALS data 
        private void bLuxEq_DimmedSet_Click(object sender, EventArgs e)
        {
            tD_C0DATA.Text = Chip.mDevice.C0DATA.ToString();
            tD_C1DATA.Text = Chip.mDevice.C1DATA.ToString();
            nLED_Ratio.Text = ((double) Chip.mDevice.C1DATA/
                               (double) Chip.mDevice.C0DATA).ToString("F2");
        }

        // read the light meter 
        private void bLuxEq_FluorLux_Click(object sender, EventArgs e)
        {
            // The sensor API returns milli-lux, so dividing by 1000 gives lux with one decimal
            // place.
            tF_Lux.Text = (mTMD2972_sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000.0).ToString("F1");
        }

        private void bLuxEq_IncandLux_Click(object sender, EventArgs e)
        {
            tI_Lux.Text = (mTMD2972_sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000.0).ToString("F1");
        }

        private void bLuxEq_DimmedLux_Click(object sender, EventArgs e)
        {
            tD_Lux.Text = (mTMD2972_sensor.API_APP_Get_Last_mLUX(ref Chip) / 1000.0).ToString("F1");
        }

        /// <summary>
        /// Passing mDimmedHidden shows the widgets when they are hidden and hides them when they
        /// are shown.
        /// </summary>
        private void bDimmedEnable_Click(object sender, EventArgs e)
        {
            // toggle the dimmed widgets
            ShowDimmed(mDimmedHidden);
        }

        /// <summary>
        /// Shows or hides every dimmed-row control together and keeps mDimmedHidden equal to the
        /// new visibility, so the toggle above stays consistent.
        /// </summary>
        private void ShowDimmed(bool show)
        {
            if (show)
            {
                nDimmedTitle.Show();
                bLuxEq_DimmedLux.Show();
                tD_Lux.Show();
                tD_C0DATA.Show();
                tD_C1DATA.Show();
                bLuxEq_DimmedSet.Show();
                nLED_Ratio.Show();
                labD_Lux.Show();
                mDimmedHidden = false;
            }
            else
            {
                nDimmedTitle.Hide();
                bLuxEq_DimmedLux.Hide();
                tD_Lux.Hide();
                tD_C0DATA.Hide();
                tD_C1DATA.Hide();
                bLuxEq_DimmedSet.Hide();
                nLED_Ratio.Hide();
                labD_Lux.Hide();
                mDimmedHidden = true;
            }
        }


        // draw histogram of current samples
        public void Do_Histogram()
        {
            // Get Prox Mean, Stdev
            double Prox_Mean = mTMD2972_sensor.m_Last_ProxStats.Avg;
            // Stdev is read from the last completed statistics window, not from the current
            // sample.
            double Prox_Stdev = mTMD2972_sensor.m_Last_ProxStats.Stdev;
            nStdev.Text = "Stdev = " + Prox_Stdev.ToString("F1");

            // In window mode, min and max come from the last statistics window. In running mode,
            // they are extremes kept across calls until cleared.
            if (mHisto_Mode)
            {
                hProx_Max = mTMD2972_sensor.m_Last_ProxStats.Max;
                hProx_Min = mTMD2972_sensor.m_Last_ProxStats.Min;
            }
            else
            {
                // A single reading updates both extremes, which is why the clear handlers seed min
                // high and max at 0.
                if (hProx_Min > Chip.mDevice.Prox)
                    hProx_Min = Chip.mDevice.Prox;
                if (hProx_Max < Chip.mDevice.Prox)
                    hProx_Max = Chip.mDevice.Prox;
            }

            nHistoProx.Text = Prox_Mean.ToString("F0");
            nHistoMax.Text = hProx_Max.ToString();
            nHistoMin.Text = hProx_Min.ToString();
            nHistoMaxMin.Text = "Max-Min = " + (hProx_Max - hProx_Min).ToString();
            // Range divided by stdev, e.g. max 520, min 480, stdev 8 gives 5.0. A stdev of 0 shows
            // infinity or NaN.
            nHistoNumStdev.Text = "#Stdev = " + ((hProx_Max - hProx_Min) / Prox_Stdev).ToString("F1");

            // if we don't have all the sample, don't draw the histogram
            if (mTMD2972_sensor.m_Prox_Index < mTMD2972_sensor.SAMPLES)
                return;

            // Gen_Prox_Arr fills this array through the ref argument.
            int[] Prox_Arr = null;
            mTMD2972_sensor.Gen_Prox_Arr(mTMD2972_sensor.m_Prox_Index, ref Prox_Arr);
            // Set Max PROX Possible for Histogram Max
            int MaxOfRange = (int) Chip.mDevice.Prox_xTime*1024 - 1;
            // The cast binds to Prox_xTime alone, so it is truncated before the multiply. For
            // example, 4 gives 4095, while large time settings are capped at 65535.
            MaxOfRange = Math.Min(MaxOfRange, 65535);

            // Window mode rebuilds the histogram from the full sample array with detect and
            // release threshold markers. Running mode adds only the current reading.
            if (mHisto_Mode)
                m_Histo.Gen_Histogram(0, MaxOfRange,
                                      m_Prox_Detect_Threshold, m_Prox_Release_Threshold,
                                      mTMD2972_sensor.SAMPLES,
                                      Prox_Arr);
            else
                m_Histo.Gen_Histogram1(0, MaxOfRange, Chip.mDevice.Prox);

            // Paint it on the offscreen bitmap
            m_Histo.Paint_Histogram(m_OffScreenHistoBM);

            // and blit onto the main screen
            try
            {
                // Red is set above the detect threshold and white below the release threshold.
                // Between them the colour is left unchanged, giving hysteresis. Any exception from
                // drawing is discarded and the frame is skipped.
                m_HistoScreen.DrawImage(m_OffScreenHistoBM, 0, 0);
                if (mTMD2972_sensor.m_Last_ProxStats.Avg > m_Prox_Detect_Threshold)
                    bHistoProxEvent.BackColor = Color.Red;
                if (mTMD2972_sensor.m_Last_ProxStats.Avg < m_Prox_Release_Threshold)
                    bHistoProxEvent.BackColor = Color.White;
            }
            catch
            {
            }
        }


        private void bHistoClear_Click(object sender, EventArgs e)
        {
            // Min is seeded with the maximum threshold and max with 0, so the next running-mode
            // reading replaces both.
            hProx_Min = (int) m_Max_Prox_Threshold;
            hProx_Max = 0;
            m_Histo.Clear_Hist();
        }


        private void bMode_Click(object sender, EventArgs e)
        {
            // Switching mode resets the extremes and the histogram so values from the two modes
            // are never mixed.
            hProx_Min = (int) m_Max_Prox_Threshold;
            hProx_Max = 0;
            mHisto_Mode = !mHisto_Mode;
            m_Histo.Clear_Hist();
        }

        private void cbHistBuckets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bucket count is parsed from the combo box text.
            m_Histo.Set_Histo_Buckets(m_Util.Convert2Int32(cbHistBuckets.Text));
        }

        #endregion

        #region LogData

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data(ref Chip, "Log");
        }

        /// <summary>
        /// Builds the CSV rows with the formatter that matches the enabled functions: ALS plus
        /// prox, ALS only, or prox only. It then optionally appends lux-meter values and writes the
        /// file. The timer is disabled while this runs and re-enabled at the end.
        /// </summary>
        private void Save_Log_Data(ref s_draderex_ALS_Prox_Chip Chip, string test)
        {
            timer1.Enabled = false;
            var str = new System.Collections.ArrayList();
            if (Chip.mAPP_Setup.Dev_ALS)
            {
                if (Chip.mAPP_Setup.Dev_Prox)
                    mTMD2972_sensor.ALS_Prox_Data_to_Text(ref Chip, m_Log_Index, ref str, true);
                else
                    mTMD2972_sensor.ALS_Data_to_Text(ref Chip, m_Log_Index, ref str, true);
            }
            else
                mTMD2972_sensor.Prox_Data_to_Text(ref Chip, m_Log_Index, ref str, true);

            // add in LuxMeter data if requested
            if (m_Log_LuxMeter)
                Add_LuxMeter(m_Log_Index, ref str);

            // Comments and Data become part of the file name, so characters invalid in file names
            // are replaced first.
            string Comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string Data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
            string FileName = mTMD2972_sensor.Get_PartName() + "_" + Data + "_" + Comments + "_" + test;
            // The "hh" format is a 12-hour clock, e.g. "_03_15_42". Two saves in the same second
            // produce the same name.
            FileName += "_" + DateTime.Now.ToString("hh_mm_ss");
            m_Util.Print_String_Array_CSV(FileName, str);
            // Once the log reaches userLogMax rows, it is restarted after saving, keeping the
            // current enable state.
            if (m_Log_Index >= mTMD2972_sensor.userLogMax)
                Reset_Log();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Requires str to hold a header row plus at least count data rows, and LuxMeter_Log to
        /// hold count values. Otherwise indexing throws.
        /// </summary>
        private void Add_LuxMeter(int count, ref System.Collections.ArrayList str)
        {
            string next_str = (string) str[0];
            // The header "A,B,LogDate,X" becomes "A,B,LuxMeter,LogDate,X". A header without
            // ",LogDate" gets the column appended at the end.
            int loc = next_str.IndexOf(",LogDate");
            if (loc > -1)
                str[0] = next_str.Substring(0, loc) + ",LuxMeter" + next_str.Substring(loc);
            else
                str[0] = str[0] + ",LuxMeter";

            // Data rows start at index 1 because row 0 is the header, and each gets its meter
            // value appended at the end of the line.
            for (int i = 0; i < count; i++)
                str[i + 1] = str[i + 1] + "," + LuxMeter_Log[i].ToString();
        }

        private void toggleStartStopBtn()
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }

        /// <summary>
        /// The button shows the action a click will take, so "Stop" is shown while logging is
        /// enabled.
        /// </summary>
        private void UpdateStartStopButton()
        {
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            toggleStartStopBtn();
            // The start prompt is cleared the first time logging is toggled.
            nPressStartToBegin.Text = "";
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Restarts the log while keeping whatever enable state it already has.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Clears the scope waves (ignoring any failure), zeroes the log and skip counters, and
        /// restarts the log start time. It also resets the prox sample index, so every sample-gated
        /// test step waits for a fresh window.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            try
            {
                m_Scope.Clear_All_Waves();
            }
            catch
            {
            }
            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTMD2972_sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            mTMD2972_sensor.m_Prox_Index = 0;
            UpdateStartStopButton();
        }


        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text names the action, so "LED On" means the LED is off and a click turns
            // it on.
            LED_On(bLED.Text == "LED On");
        }

        /// <summary>
        /// Sets the hardware LED and relabels the button to the opposite action.
        /// </summary>
        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTMD2972_sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTMD2972_sensor.LedState(true);
            }
        }


        private void cbLuxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Lux_Scale();
        }

        private void Check_Lux_Scale()
        {
            // Index 0 disables the lux wave. Index 1 to 3 multiply by 1, 10 or 100, index 4
            // divides by 10, and any other index, including -1 with no selection, divides by 100.
            int index = cbLuxScale.SelectedIndex;
            if (index == 0) // Off
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (index == 1) // *1
                    m_Plot_Lux_Scale = 1.0;
                else if (index == 2) // *10
                    m_Plot_Lux_Scale = 10.0;
                else if (index == 3) // *100
                    m_Plot_Lux_Scale = 100.0;
                else if (index == 4) // /10
                    m_Plot_Lux_Scale = .1;
                else // /100
                    m_Plot_Lux_Scale = .01;
            }
        }

        /// <summary>
        /// Disables all three proximity waves so the handler below can enable exactly one.
        /// </summary>
        private void Stop_All_Waves()
        {
            m_Scope.Enable_Wave(m_Plot_Prox_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, false);
        }

        private void cbProxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Prox_Scale();
        }

        private void Check_Prox_Scale()
        {
            // Only one proximity wave is plotted at a time. Index 1 is raw PROX at scale 1, and 2
            // to 4 use scale 10. An index of -1 or above 4 leaves the plot unchanged.
            int index = cbProxScale.SelectedIndex;
            if (index == 0) // Off
            {
                Stop_All_Waves();
            }
            else if (index == 1) // PROX
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 1;
            }
            else if (index == 2) // PROX10
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
            else if (index == 3) // Stdev
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
            else if (index == 4) // Dist
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
        }

        private void cbIRScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_IR_Scale();
        }

        private void Check_IR_Scale()
        {
            // Index 0 disables the IR wave. Index 1 to 3 scale by 1, 10 or 0.1, and every other
            // index, including -1, scales by 1/65.
            int index = cbIRScale.SelectedIndex;
            if (index == 0) // Off
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, true);
                if (index == 1) // *1
                    m_Plot_IR_Scale = 1.0;
                else if (index == 2) // *10
                    m_Plot_IR_Scale = 10.0;
                else if (index == 3) // /10
                    m_Plot_IR_Scale = .1;
                else // /65
                    m_Plot_IR_Scale = 1.0 / 65.0;
            }
        }

        private void cbClearScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Clear_Scale();
        }

        private void Check_Clear_Scale()
        {
            // Index 5 or above (and -1) plots the clear channel at scale 1 with the average
            // subtracted. The subtract flag is cleared first, so every other choice turns it off.
            int index = cbClearScale.SelectedIndex;
            if (index == 0) // Off
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                m_Plot_Clear_SubAvg = false;
                if (index == 1) // *1
                    m_Plot_Clear_Scale = 1.0;
                else if (index == 2) // *10
                    m_Plot_Clear_Scale = 10.0;
                else if (index == 3) // /10
                    m_Plot_Clear_Scale = .1;
                else if (index == 4) // /65
                    m_Plot_Clear_Scale = 1.0 / 65.0;
                else // Submax
                {
                    m_Plot_Clear_SubAvg = true;
                    m_Plot_Clear_Scale = 1.0;
                }
            }
        }

        #endregion

        #region Distance Test
        // The Pulse Change Test Routine
        public void Do_Pulse_Distance_Test()
        {
            // Each call waits until the full sample window is collected, logs one row, then
            // restarts sampling for the next power setting.
            if (mTMD2972_sensor.m_Prox_Index >= mTMD2972_sensor.SAMPLES)
            {
                mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Distance_Test");
                nLogCount.Text = m_Log_Index.ToString();

                // restart sampling
                mTMD2972_sensor.m_Prox_Index = 0;
                bool done = mTMD2972_sensor.Next_Prox_Power2(ref Chip, false);
                // A window average of exactly 1023 ends the power sweep early by resetting it, as
                // if it had finished.
                if (mTMD2972_sensor.m_Last_ProxStats.Avg == 1023)
                {
                    mTMD2972_sensor.Next_Prox_Power2(ref Chip, true);
                    // Last Setting at Power
                    done = true;
                }
                // Update the rest of the chip and pass the done
                if (done)
                {
                    // For each distance, the power sweep runs once with diode 0 and once with
                    // diode 2. The first finish switches to diode 2 and returns without updating
                    // the status text.
                    if (Chip.mDevice.Prox_rDiode == 0)
                    {
                        mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                        return;
                    }
                    else
                    {
                        mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                        // After both diode passes, the carriage moves on. The whole test is saved
                        // and cleared only when Next_Distance reports the sequence is finished.
                        if (Next_Distance(false))
                        {
                            Save_Log_Data(ref Chip, "Prox_Distance_Test");
                            Clear_All_Tests();
                        }
                    }
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode +
                                 ", Drive=" + Chip.mDevice.Prox_Drive_mA + "mA, Pulse=" + Chip.mDevice.Prox_Pulse;
        }


        /// <summary>
        /// Distances run 0, 5 mm, then ×√2 while below 20 (about 7.07, 10, 14.14, 20), then +10 per
        /// step. The 160 branch needs an exact match, so accumulated rounding can send 160 straight
        /// to the final branch. After the reflector prompt sets 999, the next call adds 10 to it
        /// and ends the sequence by returning true. With init true, it skips both move branches,
        /// sets 999 and returns true.
        /// </summary>
        public bool Next_Distance(bool init)
        {
            int waitTime = 50; //ms

            // The first step falls through to return false at the end, and clears ZeroFlag so the
            // next test start re-zeroes the actuator.
            if (m_Distance_Set == 0 && !init)
            {
                m_Distance_Set = 5;
                nData.Text = m_Distance_Set.ToString("0.##");
                txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                txtProx_Test2.Text = "Automation underway...";
                LinAct.StepLinearActuator();
                // Pauses the calling thread 50 ms after each actuator step.
                Thread.Sleep(waitTime);
                ZeroFlag = false;
            } //Initial step at 5mm

            else
            {
                if (m_Distance_Set < 20 && !init)
                    m_Distance_Set *= Math.Sqrt(2.0);
                else
                    m_Distance_Set += 10;

                if (m_Distance_Set < 160 & !init) //Up to m_Distance_Set = 160;
                {
                    txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                    LinAct.StepLinearActuator();
                    Thread.Sleep(waitTime);
                    nData.Text = m_Distance_Set.ToString("0.##");
                    return false;
                }

                else if (m_Distance_Set == 160 && !init)
                {
                    LinAct.StepLinearActuator();
                    txtProx_Test.Text = "999";
                    System.Windows.Forms.MessageBox.Show("Remove reflector from carriage and hit OK");
                    m_Distance_Set = 999;
                    nData.Text = m_Distance_Set.ToString("0.##");
                    return false;
                }

                else
                {
                    m_Distance_Set = 999;
                    txtProx_Test.Text = "999";
                    nData.Text = m_Distance_Set.ToString("0.##");
                    txtProx_Test2.Text = "Save file, replace DUT, click 'Distance Test' to repeat";
                    return true;
                }
            }
            return false;
        }

        // The ManyPulse Change Test Routine
        public void Do_Prox_ManyPulse_Test()
        {
            // A reading of 1023 forces the window to count as complete, so that pulse setting is
            // logged and skipped at once.
            if (Chip.mDevice.Prox == 1023)
                mTMD2972_sensor.m_Prox_Index = mTMD2972_sensor.SAMPLES;

            if (mTMD2972_sensor.m_Prox_Index >= mTMD2972_sensor.SAMPLES)
            {
                mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_ManyPulse_Test");
                nLogCount.Text = m_Log_Index.ToString();

                // restart sampling
                mTMD2972_sensor.m_Prox_Index = 0;
                // When the pulse sweep reports done, it is reset and the log is saved and cleared.
                // The sample count is still recomputed below on that call.
                bool done = mTMD2972_sensor.Next_Prox_Pulse(ref Chip, false);
                if (done)
                {
                    // Last Setting at Pulse
                    mTMD2972_sensor.Next_Prox_Pulse(ref Chip, true);
                    // Log, clear and go through again
                    Save_Log_Data(ref Chip, "Prox_Pulse_Test");
                    Clear_All_Tests();
                }
                // The window grows to at least four samples per pulse, e.g. 32 pulses lifts 64 to
                // 128. It is never reduced here.
                int next_samples = mTMD2972_sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice)*4;
                if (mTMD2972_sensor.SAMPLES < next_samples)
                    mTMD2972_sensor.SAMPLES = next_samples;
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode +
                                 ", Drive=" + Chip.mDevice.Prox_Drive_mA + "mA, Pulse=" + Chip.mDevice.Prox_Pulse +
                                 ", Samples=" + mTMD2972_sensor.SAMPLES;
        }

        // The Power Change Test Routine
        public void Do_Prox_Power_Test()
        {
            if (mTMD2972_sensor.m_Prox_Index >= mTMD2972_sensor.SAMPLES)
            {
                mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Power_Test");
                nLogCount.Text = m_Log_Index.ToString();

                // restart sampling
                mTMD2972_sensor.m_Prox_Index = 0;
                // A plain power sweep: one logged window per power step, then save and restart
                // when the sweep reports done.
                bool done = mTMD2972_sensor.Next_Prox_Power2(ref Chip, false);
                if (done)
                {
                    // Last Setting at Power
                    mTMD2972_sensor.Next_Prox_Power2(ref Chip, true);
                    // Log, clear and go through again
                    Save_Log_Data(ref Chip, "Prox_Power_Test");
                    Clear_All_Tests();
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode +
                                 ", Drive=" + Chip.mDevice.Prox_Drive_mA + "mA, Pulse=" + Chip.mDevice.Prox_Pulse;
        }

        public void Do_Prox_AllPulse_Test()
        {
            // Pulse counts run downward from 255 as the step count grows (count 1 gives 255, count
            // 2 gives 254), stopping after the setting of 1 is logged.
            byte next_pp = (byte) (256 - m_Prox_AllPulse_Count);
            // A clipped reading skips the setting without logging. It advances one pulse step and
            // counts the skip so the sample threshold below needs only one extra sample.
            if (Chip.mDevice.Prox == 1023) // clipping, skip a pulse setting
            {
                SkipCount++;
                m_Prox_AllPulse_Count++;
                next_pp--;
                mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, next_pp);
            }
            else if (mTMD2972_sensor.m_Prox_Index >= ((m_Prox_AllPulse_Count - SkipCount)*mTMD2972_sensor.SAMPLES +
                                                      SkipCount))
            {
                mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_AllPulse_Test");

                if (next_pp == 1)
                {
                    Save_Log_Data(ref Chip, "Prox_AllPulse_Test");
                    Clear_All_Tests();
                    return;
                }
                else
                {
                    m_Prox_AllPulse_Count++;
                    next_pp -= 1;
                    mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, next_pp);
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode +
                                 ", Drive=" + Chip.mDevice.Prox_Drive_mA + "mA, Pulse=" + Chip.mDevice.Prox_Pulse;
        }

        public void Do_Prox_Offset_Test()
        {
            if (mTMD2972_sensor.m_Prox_Index >= mTMD2972_sensor.SAMPLES)
            {
                mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Offset_Test");
                nLogCount.Text = m_Log_Index.ToString();

                // restart sampling
                mTMD2972_sensor.m_Prox_Index = 0;
                // Nested sweep: power steps inside offset steps. Each time the power sweep reports
                // done, the offset advances once. When both are done, both are reset and the log
                // is saved.
                bool done = mTMD2972_sensor.Next_Prox_Power2(ref Chip, false);
                if (done)
                {
                    // Last Setting at Power
                    done = mTMD2972_sensor.Next_Prox_Offset2(ref Chip, false);
                    if (done)
                    {
                        mTMD2972_sensor.Next_Prox_Offset2(ref Chip, true);
                        mTMD2972_sensor.Next_Prox_Power2(ref Chip, true);
                        // Log, clear and go through again
                        Save_Log_Data(ref Chip, "Prox_Offset_Test");
                        Clear_All_Tests();
                    }
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode +
                                 ", Drive=" + Chip.mDevice.Prox_Drive_mA + "mA, Pulse=" + Chip.mDevice.Prox_Pulse +
                                 ", Offset=" + Chip.mDevice.Prox_rOffset;
        }

        /// <summary>
        /// Each call logs one row, then steps gain. Only when gain reports done does time step, and
        /// only when both are done is the log saved and the test cleared.
        /// </summary>
        private void Do_AllState_LuxMeter()
        {
            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_LuxMeter_Test");
            if (mTMD2972_sensor.Next_AGain(ref Chip, false))
            {
                if (mTMD2972_sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data(ref Chip, "ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();
                }
            }
            Update_States_Display();
            Reset_Timer();
        }

        /// <summary>
        /// Same as the gain/time sweep, with lux level as a third, outermost level stepped only
        /// when time also reports done.
        /// </summary>
        private void Do_AllState_Lux()
        {
            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Lux_Test");
            if (mTMD2972_sensor.Next_AGain(ref Chip, false))
            {
                if (mTMD2972_sensor.Next_ATime(ref Chip, false))
                {
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data(ref Chip, "ALS_All_States_Lux_Test");
                        Clear_All_Tests();
                    }
                }
            }
            Update_States_Display();
            Reset_Timer();
        }

        /// <summary>
        /// Steps gain and, when gain wraps, the lux level. Each completed lux sequence prompts for
        /// a new device and re-initialises the sensor. The device number is written into nComments
        /// so later rows carry it.
        /// </summary>
        private void Do_AllGain_Lux9()
        {
            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_Gain_Lux9_Test");
            if (mTMD2972_sensor.Next_AGain(ref Chip, false))
            {
                if (Next_Lux9(false))
                {
                    // Change the part
                    System.Windows.Forms.MessageBox.Show("Insert Next Device");
                    mTMD2972_sensor.Init_Sensor_Min(ref Chip);
                    // Start again
                    m_Inc_All_Gain_Lux9_Device++;
                    nComments.Text = m_Inc_All_Gain_Lux9_Device.ToString();
                    // Counting continues past 25 devices before the log is saved, so the check
                    // fires on the 26th completed lux sequence.
                    if (m_Inc_All_Gain_Lux9_Device > 25) // we've run on each device now
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data(ref Chip, "ALS_All_Gain_Lux9_Test");
                        Clear_All_Tests();
                    }
                }
            }
            Update_States_Display();
            Reset_Timer();
        }

        private void Do_AllState()
        {
            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Test");
            if (mTMD2972_sensor.Next_AGain(ref Chip, false))
            {
                if (mTMD2972_sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data(ref Chip, "ALS_All_States_Test");
                    Clear_All_Tests();
                }
            }
            Update_States_Display();
            Reset_Timer();
        }


        /// <summary>
        /// The sequence is 5, 10, 30, 50, 100, 500, 1000, 3000, 5000 lux. A call made at 5000 or
        /// above resets to 5 with a prompt and returns true. A value not in the list returns true
        /// and leaves it unchanged.
        /// </summary>
        private bool Next_Lux9(bool init)
        {
            if (m_Lux_Set >= 5000)
                init = true;
            if (init)
            {
                m_Lux_Set = 5;
                System.Windows.Forms.MessageBox.Show("Set Lux to " + m_Lux_Set + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }

            if (m_Lux_Set == 5)
                m_Lux_Set = 10;
            else if (m_Lux_Set == 10)
                m_Lux_Set = 30;
            else if (m_Lux_Set == 30)
                m_Lux_Set = 50;
            else if (m_Lux_Set == 50)
                m_Lux_Set = 100;
            else if (m_Lux_Set == 100)
                m_Lux_Set = 500;
            else if (m_Lux_Set == 500)
                m_Lux_Set = 1000;
            else if (m_Lux_Set == 1000)
                m_Lux_Set = 3000;
            else if (m_Lux_Set == 3000)
                m_Lux_Set = 5000;
            else
                return true;
            System.Windows.Forms.MessageBox.Show("Set Lux to " + m_Lux_Set + " Lux");
            nData.Text = m_Lux_Set.ToString();
            return false;
        }

        /// <summary>
        /// The sequence is 1, 3, 5, 10, 15, 20, 50, 100, 200, 400, 600, 800, 1000, 2500, 5000 lux.
        /// Unlike Next_Lux9, reaching 5000 leaves the value there, so every later call returns true
        /// until init.
        /// </summary>
        private bool Next_Lux(bool init)
        {
            if (init)
            {
                m_Lux_Set = 1;
                System.Windows.Forms.MessageBox.Show("Set Lux to " + m_Lux_Set + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }

            if (m_Lux_Set == 1)
                m_Lux_Set = 3;
            else if (m_Lux_Set == 3)
                m_Lux_Set = 5;
            else if (m_Lux_Set == 5)
                m_Lux_Set = 10;
            else if (m_Lux_Set == 10)
                m_Lux_Set = 15;
            else if (m_Lux_Set == 15)
                m_Lux_Set = 20;
            else if (m_Lux_Set == 20)
                m_Lux_Set = 50;
            else if (m_Lux_Set == 50)
                m_Lux_Set = 100;
            else if (m_Lux_Set == 100)
                m_Lux_Set = 200;
            else if (m_Lux_Set == 200)
                m_Lux_Set = 400;
            else if (m_Lux_Set == 400)
                m_Lux_Set = 600;
            else if (m_Lux_Set == 600)
                m_Lux_Set = 800;
            else if (m_Lux_Set == 800)
                m_Lux_Set = 1000;
            else if (m_Lux_Set == 1000)
                m_Lux_Set = 2500;
            else if (m_Lux_Set == 2500)
                m_Lux_Set = 5000;
            else
                return true;
            System.Windows.Forms.MessageBox.Show("Set Lux to " + m_Lux_Set + " Lux");
            nData.Text = m_Lux_Set.ToString();
            return false;
        }

        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sample-window size gates every prox test step, so the log and sample index are
            // restarted when it changes.
            mTMD2972_sensor.SAMPLES = m_Util.Convert2Int32(cbTestProxSamples.Text);
            Reset_Log();
        }

        private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.PRE_SAMPLES = m_Util.Convert2Int32(cbProxPrefilterSamples.Text);
            Reset_Log();
        }

        private void cbProxPrefilterIIR_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            // IIR and FIR prefilters are mutually exclusive. Unchecking the other box raises its
            // own CheckedChanged, so Reset_Log can run twice.
            if (cbProxPrefilterIIR.Checked)
                cbProxPrefilterFIR.Checked = false;
            Reset_Log();
        }

        private void cbProxPrefilterFIR_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            if (cbProxPrefilterFIR.Checked)
                cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }
        #endregion

        #region Test Start Buttons
        /// <summary>
        /// A click while the distance test runs stops it. Otherwise it sets up and starts it.
        /// </summary>
        private void bDistTest_Click(object sender, EventArgs e)
        {
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);

                m_Distance_Set = 0;
                txtProx_Test.Text = "0mm";
                txtProx_Test2.Text = "Automation commencing...";
                // Repaints the form so the new labels appear before the blocking actuator move.
                this.Update();
                // The 6 s zeroing move runs only when ZeroFlag is false, and the first distance
                // step clears the flag again.
                if (!ZeroFlag)
                {
                    LinAct.StepLinearActuator(); // Move to 0 calibration
                    Thread.Sleep(6000); // Allow time to reach the calibration position.
                    ZeroFlag = true;
                }
                nData.Text = m_Distance_Set.ToString("0.##");
                m_Pulse_Distance_Test = true;
                // A comment of "." is replaced with a time stamp using '#' separators, so log rows
                // get a distinguishing tag.
                if (nComments.Text == ".")
                    nComments.Text = DateTime.Now.ToString("hh#mm#ss");
                mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);

                // Restarts the log and sample index with m_Log_Enable left false.
                Reset_Log(false);
            }
        }

        private void bProxPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_ManyPulse_Test = true;
                // Resets the pulse sweep, then starts at one pulse with a 64-sample window, which
                // Do_Prox_ManyPulse_Test enlarges as the pulse count rises.
                mTMD2972_sensor.Next_Prox_Pulse(ref Chip, true);
                mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                mTMD2972_sensor.SAMPLES = 64;
                Reset_Timer();
                Reset_Log(false);
            }
        }
        #endregion

    }
}
