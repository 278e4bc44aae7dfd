/*
 * Backs the proximity and ALS test pages of the sensor form: it turns proximity statistics into
 * detect/release thresholds, draws a histogram of proximity samples, refreshes scope waves from
 * the log array and writes the log to CSV. It also drives several stepped test sweeps (distance,
 * pulse count, drive power, all-pulse, ALS gain/time/lux). Each Do_* step checks whether
 * mTCS3790_Sensor.m_Prox_Index has reached the current sample target, logs one row at
 * m_Log_Index++, then moves the device to its next setting. When a sweep reports completion, it
 * saves through Save_Log_Data and stops through Clear_All_Tests. The start buttons configure the
 * device and then call Reset_Log, which zeroes m_Log_Index and m_Prox_Index so that each sweep
 * begins with a full fresh sample window.
 */
namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Clamps both thresholds into the range 1 to m_Max_Prox_Threshold and then pushes them to
        /// the labels and sliders. The upper clamp runs before the lower one, so a value of 0
        /// always ends as 1. For example, a detect value of 70000 with a max of 65535 becomes
        /// 65535.
        /// </summary>
        private void Update_Prox_Thresholds()
        {
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Release_Threshold > m_Max_Prox_Threshold)
                m_Prox_Release_Threshold = m_Max_Prox_Threshold;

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
        /// Places the thresholds symmetrically around the last window's average. For example, avg
        /// 500, stdev 20 and multiplier 3 give adjstd 60, detect 560 and release 440. The uint
        /// casts truncate any fractional part.
        /// </summary>
        private void ProxSet_Stdev(int stdev)
        {
            double adjavg = mTCS3790_Sensor.m_Last_ProxStats.Avg;
            double adjstd = mTCS3790_Sensor.m_Last_ProxStats.Stdev * stdev;

            m_Prox_Detect_Threshold = (uint)(adjavg + adjstd);
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;

            // Guards the subtraction so it never goes negative before the uint cast. The 0 stored
            // here is raised to 1 by Update_Prox_Thresholds.
            if (adjstd > adjavg)
            {
                m_Prox_Release_Threshold = 0;
            }
            else
                m_Prox_Release_Threshold = (uint)(adjavg - adjstd);
            Update_Prox_Thresholds();
        }

        private void nFcnProxSet_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is zero-based, so the first entry means one standard deviation. With
            // no selection (-1) the multiplier is 0, and both thresholds collapse onto the
            // average, with release clamped to at least 1.
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }

        /// <summary>
        /// Refreshes the statistics labels on every call but redraws the histogram only once a full
        /// window of SAMPLES readings exists. In mode true, the min and max come from the last
        /// window and the histogram is built from the whole window with the threshold markers. In
        /// mode false, it tracks running extremes of the live reading since the last clear and adds
        /// one sample per call.
        /// </summary>
        public void Do_Histogram()
        {
            double avg = mTCS3790_Sensor.m_Last_ProxStats.Avg;
            double stdev = mTCS3790_Sensor.m_Last_ProxStats.Stdev;
            nStdev.Text = "Stdev = " + stdev.ToString("F1");
            if (mHisto_Mode)
            {
                hProx_Max = mTCS3790_Sensor.m_Last_ProxStats.Max;
                hProx_Min = mTCS3790_Sensor.m_Last_ProxStats.Min;
            }
            else
            {
                // The running extremes work because the clear and mode buttons seed min at
                // m_Max_Prox_Threshold and max at 0, so the first reading replaces both.
                if (hProx_Min > Chip.Device.Prox) hProx_Min = Chip.Device.Prox;
                if (hProx_Max < Chip.Device.Prox) hProx_Max = Chip.Device.Prox;
            }
            nHistoProx.Text = avg.ToString("F0");
            // Expresses the spread in standard deviations. For example, max 540, min 460 and stdev
            // 20 give 4.0. A stdev of 0 is a double division, so the label shows infinity or NaN
            // rather than throwing.
            nHistoNumStdev.Text = "#Stdev = " + ((double)(hProx_Max - hProx_Min) / stdev).ToString("F1");
            nHistoMax.Text = hProx_Max.ToString();
            nHistoMin.Text = hProx_Min.ToString();
            nHistoMaxMin.Text = "Max-Min = " + (hProx_Max - hProx_Min).ToString();
            // Returns early until the sample window is full. The labels above have already been
            // updated by then.
            if (mTCS3790_Sensor.m_Prox_Index < mTCS3790_Sensor.SAMPLES)
                return;
            int[] prox_data = null;
            mTCS3790_Sensor.Gen_Prox_Arr(mTCS3790_Sensor.m_Prox_Index, ref prox_data);

            // The count ceiling grows with Prox_xTime and is capped at 16 bits. For example, xTime
            // 1 gives 1023, xTime 64 gives exactly 65535, and any larger value is held at 65535.
            int max_counts = System.Math.Min(((int)Chip.Device.Prox_xTime * 1024) - 1, 65535);
            // Substring(3, 4) compares the characters at positions 3 to 6 of the part name. A name
            // shorter than seven characters would make Substring throw
            // ArgumentOutOfRangeException.
            if (mTCS3790_Sensor.MB2_API.Active_Device.PartName.Substring(3, 4) == "3990") // max counts for 3990 family
                max_counts = 255;

            if (mHisto_Mode)
                m_Histo.Gen_Histogram(0, max_counts, m_Prox_Detect_Threshold, m_Prox_Release_Threshold, mTCS3790_Sensor.SAMPLES, prox_data);
            else
                m_Histo.Gen_Histogram1(0, max_counts, prox_data[0]);

            // Paints into the off-screen bitmap first so that the screen receives one DrawImage of
            // the finished picture. Any drawing exception below is swallowed, and the event
            // indicator is then left as it was.
            m_Histo.Paint_Histogram(m_OffScreenHistoBM);
            try
            {
                m_HistoScreen.DrawImage(m_OffScreenHistoBM, 0, 0);
                // Forms a hysteresis indicator that goes red above detect, goes white below
                // release and keeps its colour in between. With detect 560 and release 440,
                // averages of 600, then 500, then 400 give red, red, white.
                if (mTCS3790_Sensor.m_Last_ProxStats.Avg > m_Prox_Detect_Threshold)
                    bHistoProxEvent.BackColor = System.Drawing.Color.Red;
                if (mTCS3790_Sensor.m_Last_ProxStats.Avg < m_Prox_Release_Threshold)
                    bHistoProxEvent.BackColor = System.Drawing.Color.White;
            }
            catch { }
        }
        private void bHistoClear_Click(object sender, System.EventArgs e)
        {
            // Reseeding min high and max low lets the next reading define both extremes.
            hProx_Min = (int)m_Max_Prox_Threshold;
            hProx_Max = 0;
            m_Histo.Clear_Hist();
        }
        private void bMode_Click(object sender, System.EventArgs e)
        {
            hProx_Min = (int)m_Max_Prox_Threshold;
            hProx_Max = 0;
            // The extremes are reset on a mode change because the two modes fill them from
            // different sources (window statistics against live readings).
            mHisto_Mode = !mHisto_Mode;
            m_Histo.Clear_Hist();
        }

        private void cbHistBuckets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_Histo.Set_Histo_Buckets(m_Util.Convert2Int32(cbHistBuckets.Text));
        }
        private void bLog_Click(object sender, System.EventArgs e)
        {
            Save_Log_Data("Log");
        }
        /// <summary>
        /// Builds the CSV rows in an ArrayList and writes them under a generated name. Devices
        /// flagged TCS3490 or TCS3400 get colour-only rows, and all others get colour plus
        /// proximity. The name is part, comments, test and 12-hour time joined by underscores; for
        /// example, comments "run1", test "Log" at 2:15:09 end in "_run1_Log_02#15#09". A log
        /// already at userLogMax is reset after saving, so the next sweep starts at index 0.
        /// </summary>
        private void Save_Log_Data(string test)
        {
            timer1.Enabled = false; // disable timer while writing file
            System.Collections.ArrayList a = new System.Collections.ArrayList();

            if ((mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490 == true) || (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400 == true))
            {
                mTCS3790_Sensor.Color_Data_to_Text(ref Chip, m_Log_Index, ref a);
            }
            else
            {
                mTCS3790_Sensor.Color_Prox_Data_to_Text(ref Chip, m_Log_Index, ref a);
            }
            // Lux meter values are appended as an extra column to the rows just built, so this
            // must run after the text conversion above.
            if (m_Log_LuxMeter)   // for tests that require LuxMeter data
                Add_LuxMeter(m_Log_Index, ref a);
            string userfilename;
            userfilename = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string filename = mTCS3790_Sensor.Get_PartName() + "_" + userfilename + "_" + test;
            filename = filename + "_" + System.DateTime.Now.ToString("hh#mm#ss");
            m_Util.Print_String_Array_CSV(filename, a);
            if (m_Log_Index >= mTCS3790_Sensor.userLogMax)
                Reset_Log();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Row 0 of str is the header and rows 1 to count hold data, so str needs at least count+1
        /// entries. LuxMeter_Log is read from index 0 to count-1.
        /// </summary>
        private void Add_LuxMeter(int count, ref System.Collections.ArrayList str)
        {
            str[0] = str[0] + ",LuxMeter";
            for (int i = 0; i < count; i++)
                str[i + 1] = str[i + 1] + "," + LuxMeter_Log[i].ToString();
        }
        private void cbLogSamples_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LogSamples_Changed();
        }
        /// <summary>
        /// Caps the user limit at LOGMAX. If the current index already meets the new limit, the log
        /// is reset at once so later writes stay below it. Both the selection and the typed-text
        /// handlers call this, so a typed value also takes effect.
        /// </summary>
        private void LogSamples_Changed()
        {
            mTCS3790_Sensor.userLogMax = m_Util.Convert2Int32(cbLogSamples.Text);
            if (mTCS3790_Sensor.userLogMax > mTCS3790_Sensor.LOGMAX)
                mTCS3790_Sensor.userLogMax = mTCS3790_Sensor.LOGMAX;
            if (m_Log_Index >= mTCS3790_Sensor.userLogMax) Reset_Log();
        }

        private void cbLogSamples_TextUpdate(object sender, System.EventArgs e)
        {
            LogSamples_Changed();
        }

        private void toggleStartStopBtn()
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }

        /// <summary>
        /// The button label shows the action a click will take, not the current state.
        /// </summary>
        private void UpdateStartStopButton()
        {
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, System.EventArgs e)
        {
            toggleStartStopBtn();
            nPressStartToBegin.Text = "";
        }
        private void bClearLog_Click(object sender, System.EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Resets the log while keeping the current enable state.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Zeroing m_Prox_Index along with the log index means every Do_* test step waits for a
        /// complete new sample window before it logs. m_LogStart is restarted so that elapsed times
        /// are measured from this reset.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Scope.Clear_All_Waves();
            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTCS3790_Sensor.m_LogStart = System.DateTime.Now;
            m_Log_Enable = enable;
            mTCS3790_Sensor.m_Prox_Index = 0;
            UpdateStartStopButton();
        }
        private void bLED_Click(object sender, System.EventArgs e)
        {
            // The button text doubles as the LED state: "LED On" means the LED is currently off,
            // so clicking turns it on and relabels the button.
            LED_On(bLED.Text == "LED On");
        }
        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTCS3790_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTCS3790_Sensor.LedState(true);
            }
        }
        private void bDB_LED_Click(object sender, System.EventArgs e)
        {
            DB_LED_On(bDB_LED.Text == "LED On");
        }
        /// <summary>
        /// The same label-as-state pattern as LED_On, except that the port output is driven with
        /// the inverse of state: turning this LED on passes false.
        /// </summary>
        private void DB_LED_On(bool state)
        {
            if (!state)
            {
                bDB_LED.Text = "LED On";
                mTCS3790_Sensor.Set_Port_Out_HID1(true);
            }
            else
            {
                bDB_LED.Text = "LED Off";
                mTCS3790_Sensor.Set_Port_Out_HID1(false);
            }
        }

        /// <summary>
        /// Treats the plot as a ring buffer of m_Plot_Width slots. When the log is longer than the
        /// plot, it walks back over exactly the last m_Plot_Width entries and stores each at idx %
        /// width. For example, width 100 and log index 250 write entries 249 down to 150 into slots
        /// 49..0 and then 99..50. Otherwise, entries map straight to slots 0 to index-1. Lux is
        /// divided by 1000 before plotting.
        /// </summary>
        private void Update_Plot_Data()
        {
            int maxIdx = m_Plot_Width;
            int modIdx;
            if (m_Log_Index > maxIdx)
            {
                // The loop bound runs idx from m_Log_Index-1 down to m_Log_Index-maxIdx inclusive,
                // so every slot is overwritten once.
                for (int idx = m_Log_Index - 1; idx > m_Log_Index - maxIdx - 1; idx--)
                {
                    modIdx = idx % m_Plot_Width;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Clear);
                    m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Red);
                    m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Green);
                    m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Blue);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Prox);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].ProxStdev);
                    if (m_Lux_Flag)
                        m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, modIdx, mTCS3790_Sensor.m_LogArr[idx].Chip.APP_Color_Data.mLux / 1000.0);
                }
            }
            else
            {
                for (int idx = 0; idx < m_Log_Index; idx++)
                {
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Clear);
                    m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Red);
                    m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Green);
                    m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Color.Blue);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.Device.Prox);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].ProxStdev);
                    if (m_Lux_Flag)
                        m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, idx, mTCS3790_Sensor.m_LogArr[idx].Chip.APP_Color_Data.mLux / 1000.0);
                }
            }
        }
        private void cbLuxScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Lux_Scale();
        }
        /// <summary>
        /// Index 0 hides the lux wave. Indices 1 to 4 select scales 1, 10, 100 and 0.1. Any other
        /// index, including -1 when nothing is selected, shows the wave at 0.01.
        /// </summary>
        private void Check_Lux_Scale()
        {
            int chk = cbLuxScale.SelectedIndex;
            if (chk == 0)
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (chk == 1)
                    m_Plot_Lux_Scale = 1;
                else if (chk == 2)
                    m_Plot_Lux_Scale = 10;
                else if (chk == 3)
                    m_Plot_Lux_Scale = 100;
                else if (chk == 4)
                    m_Plot_Lux_Scale = 0.1;
                else
                    m_Plot_Lux_Scale = 0.01;
            }
        }
        /// <summary>
        /// Hides only the two proximity waves. The colour, clear and lux waves are untouched.
        /// </summary>
        private void Stop_All_Waves()
        {
            m_Scope.Enable_Wave(m_Plot_Prox_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, false);
        }

        private void cbProxScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Prox_Scale();
        }

        /// <summary>
        /// Shows at most one of the two proximity waves: index 1 or 2 shows raw proximity at scale
        /// 1 or 10, and index 3 shows the stdev wave at scale 10. Index 0 hides both, and any other
        /// index changes nothing.
        /// </summary>
        private void Check_Prox_Scale()
        {
            int chk = cbProxScale.SelectedIndex;
            if (chk == 0)
                Stop_All_Waves();
            else if (chk == 1)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 1;
            }
            else if (chk == 2)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
            else if (chk == 3)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
        }
        private void cbRedScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_RGB_Scale();
        }
        /// <summary>
        /// Index 0 hides all three colour waves. Any other index, including -1, shows them together
        /// with one shared scale, with indices above 3 falling through to the fixed fractional
        /// scale.
        /// </summary>
        private void Check_RGB_Scale()
        {
            int chk = cbRGBScale.SelectedIndex;
            if (chk == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Red_Wave, false);
                m_Scope.Enable_Wave(m_Plot_Green_Wave, false);
                m_Scope.Enable_Wave(m_Plot_Blue_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Red_Wave, true);
                m_Scope.Enable_Wave(m_Plot_Green_Wave, true);
                m_Scope.Enable_Wave(m_Plot_Blue_Wave, true);
                if (chk == 1)
                    m_Plot_RGB_Scale = 1;
                else if (chk == 2)
                    m_Plot_RGB_Scale = 10;
                else if (chk == 3)
                    m_Plot_RGB_Scale = 0.1;
                else
                    m_Plot_RGB_Scale = 0.015384615384615385;
            }
        }
        private void cbClearScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Check_Clear_Scale();
        }
        /// <summary>
        /// Mirrors Check_RGB_Scale for the single clear wave, using the same scale table.
        /// </summary>
        private void Check_Clear_Scale()
        {
            int chk = cbClearScale.SelectedIndex;
            if (chk == 0)
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                if (chk == 1)
                    m_Plot_Clear_Scale = 1;
                else if (chk == 2)
                    m_Plot_Clear_Scale = 10;
                else if (chk == 3)
                    m_Plot_Clear_Scale = 0.1;
                else
                    m_Plot_Clear_Scale = 0.015384615384615385;
            }
        }
        /// <summary>
        /// Runs one step of the distance sweep and logs only when m_Prox_Index equals SAMPLES
        /// exactly. At each distance, drive power is swept with diode 0 and then again with diode
        /// 2. Only after the diode 2 sweep does the diode return to 0 and the actuator move on. A
        /// last-window average of exactly 1023 also ends the current power sweep early.
        /// </summary>
        public void Do_Pulse_Distance_Test()
        {
            if (mTCS3790_Sensor.m_Prox_Index == mTCS3790_Sensor.SAMPLES)
            {
                // nData.Text holds the current distance, so each logged row is tagged with where
                // the reflector was.
                mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Distance_Test");
                nLogCount.Text = m_Log_Index.ToString();
                System.TimeSpan ts = System.DateTime.Now - mTCS3790_Sensor.m_LogStart;
                nTimeSpan.Text = ts.TotalMinutes.ToString("F3") + " Minutes";
                mTCS3790_Sensor.m_Prox_Index = 0;
                bool test_complete = mTCS3790_Sensor.Next_Prox_Power2(ref Chip, false);
                if (mTCS3790_Sensor.m_Last_ProxStats.Avg == 1023)
                {
                    mTCS3790_Sensor.Next_Prox_Power2(ref Chip, true); // reset to minimum value
                    test_complete = true;
                }

                if (test_complete)
                {
                    // This branch returns before Next_Distance, so the finished diode 0 sweep
                    // repeats at the same distance with diode 2.
                    if (Chip.Device.Prox_rDiode == 0)
                    {
                        mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2);
                        return;
                    }
                    mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);
                    if (Next_Distance(false))
                    {
                        Save_Log_Data("Prox_Distance_Test");
                        Clear_All_Tests();
                    }
                }
            }
            // The same status text is mirrored onto the proximity test label.
            nLATestText.Text = "Diode=" + Chip.Device.Prox_rDiode.ToString() + ", Drive=" + Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.Device.Prox_Pulse.ToString();
            nProxTestText.Text = nLATestText.Text;
        }
        /// <summary>
        /// Advances the distance schedule. From 0 (with init false) it jumps to 5 mm and clears
        /// ZeroFlag. Below 20 it multiplies by sqrt 2 (about 7.07, 10, 14.14, ...), and from then
        /// on it adds 10. Values under 160 step the actuator and return false. Exactly 160 prompts
        /// the operator, records 999 and returns false. Anything else, including every call with
        /// init true, records 999 and returns true, which ends the test.
        /// </summary>
        public bool Next_Distance(bool init)
        {
            int timeout = 50;
            if (m_Distance_Set == 0 && init == false)
            {
                m_Distance_Set = 5.0;
                nData.Text = m_Distance_Set.ToString("0.##");
                txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                txtProx_Test2.Text = "Automation underway...";
                LinAct.StepLinearActuator();
                // Blocks the calling thread for timeout milliseconds after each actuator step.
                System.Threading.Thread.Sleep(timeout);
                ZeroFlag = false;
                return false;
            }
            else
            {
                if (m_Distance_Set < 20 && init == false)
                    m_Distance_Set = m_Distance_Set * System.Math.Sqrt(2);
                else
                    m_Distance_Set = m_Distance_Set + 10;

                if (m_Distance_Set < 160 & init == false)
                {
                    txtProx_Test.Text = m_Distance_Set.ToString("0.##") + "mm";
                    LinAct.StepLinearActuator();
                    System.Threading.Thread.Sleep(timeout);
                    nData.Text = m_Distance_Set.ToString("0.##");
                    return false;
                }
                else if (m_Distance_Set == 160 & init == false)
                {
                    LinAct.StepLinearActuator();
                    txtProx_Test.Text = "999";

                    // MessageBox.Show is modal, so the sweep does not continue until the operator
                    // acknowledges. The 999 stored below tags the rows logged with the reflector
                    // removed.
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
        }
        /// <summary>
        /// Runs one step of the pulse-count sweep. A reading of exactly 1023 forces an immediate
        /// log by making the window look full. After each log, the next call to Next_Prox_Pulse
        /// moves the pulse setting; when it returns true, the setting is reinitialised and the log
        /// is saved.
        /// </summary>
        public void Do_Prox_ManyPulse_Test()
        {
            if (Chip.Device.Prox == 1023)
                mTCS3790_Sensor.m_Prox_Index = mTCS3790_Sensor.SAMPLES;
            if (mTCS3790_Sensor.m_Prox_Index >= mTCS3790_Sensor.SAMPLES)
            {
                mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_ManyPulse_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTCS3790_Sensor.m_Prox_Index = 0;

                if (mTCS3790_Sensor.Next_Prox_Pulse(ref Chip, false))
                {
                    mTCS3790_Sensor.Next_Prox_Pulse(ref Chip, true);
                    Save_Log_Data("Prox_ManyPulse_Test");
                    Clear_All_Tests();
                }
                // Grows the window to at least four samples per pulse and never shrinks it during
                // the test. For example, 32 pulses need 128 samples, so SAMPLES rises from 64 to
                // 128.
                int num_pulses = mTCS3790_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
                int min_samples = 4 * num_pulses;
                if (mTCS3790_Sensor.SAMPLES < min_samples)
                    mTCS3790_Sensor.SAMPLES = min_samples;
            }
            nProxTestText.Text = "Diode=" + Chip.Device.Prox_rDiode.ToString() + ", Drive=" + Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.Device.Prox_Pulse.ToString() + ", Samples=" + mTCS3790_Sensor.SAMPLES;

        }


        /// <summary>
        /// Runs one step of the drive-power sweep. It logs each full window and then steps the
        /// power through Next_Prox_Power2; when that returns true, the power is reset to its
        /// minimum and the log is saved.
        /// </summary>
        public void Do_Prox_Power_Test()
        {
            if (mTCS3790_Sensor.m_Prox_Index >= mTCS3790_Sensor.SAMPLES)
            {
                mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_Power_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTCS3790_Sensor.m_Prox_Index = 0;

                if (mTCS3790_Sensor.Next_Prox_Power2(ref Chip, false))
                {
                    mTCS3790_Sensor.Next_Prox_Power2(ref Chip, true);
                    Save_Log_Data("Prox_Power_Test");
                    Clear_All_Tests();
                }
            }
            nProxTestText.Text = "Diode=" + Chip.Device.Prox_rDiode.ToString() + ", Drive=" + Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.Device.Prox_Pulse.ToString();
        }
        /// <summary>
        /// Counts pulses down from 255 (256 minus the counter, which starts at 1). m_Prox_Index is
        /// not reset here, so the logging threshold grows by SAMPLES for each logged step and by 1
        /// for each skipped step. For example, SAMPLES 16, counter 3 and skip count 1 give a
        /// threshold of 2*16+1 = 33. A reading of exactly 1023 lowers the pulse count without
        /// logging.
        /// </summary>
        public void Do_Prox_AllPulse_Test()
        {
            byte AllPulseCount = (byte)(256 - m_Prox_AllPulse_Count);
            if (Chip.Device.Prox == 1023)
            {
                SkipCount++;
                m_Prox_AllPulse_Count++;
                AllPulseCount--;
                mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, AllPulseCount);
            }
            else if (mTCS3790_Sensor.m_Prox_Index >= ((m_Prox_AllPulse_Count - SkipCount) * mTCS3790_Sensor.SAMPLES + SkipCount))
            {
                mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Prox_AllPulse_Test");
                // The row for 1 pulse is logged above before the test ends, so every pulse count
                // that was not skipped gets a row.
                if (AllPulseCount == 1)
                {
                    Save_Log_Data("Prox_AllPulse_Test");
                    m_Prox_AllPulse_Test = false;
                    return;
                }
                m_Prox_AllPulse_Count++;
                AllPulseCount--;
                mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, AllPulseCount);
            }
            nProxTestText.Text = "Diode=" + Chip.Device.Prox_rDiode.ToString() + ", Drive=" + Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.Device.Prox_Pulse.ToString();
        }
        /// <summary>
        /// A new window size restarts the log and the prox index, so partial windows are not logged
        /// with the wrong size.
        /// </summary>
        private void cbTestProxSamples_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.SAMPLES = m_Util.Convert2Int32(cbTestProxSamples.Text);
            Reset_Log();
        }
        private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.PRE_SAMPLES = m_Util.Convert2Int32(cbProxPrefilterSamples.Text);
            Reset_Log();
        }

        /// <summary>
        /// IIR and FIR are mutually exclusive. Setting Checked on the other box raises that box's
        /// CheckedChanged handler, which stores false and resets the log a second time.
        /// </summary>
        private void cbProxPrefilterIIR_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            if (cbProxPrefilterIIR.Checked)
                cbProxPrefilterFIR.Checked = false;
            Reset_Log();
        }

        private void cbProxPrefilterFIR_CheckedChanged(object sender, System.EventArgs e)
        {
            mTCS3790_Sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            if (cbProxPrefilterFIR.Checked)
                cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }
        /// <summary>
        /// Toggles the distance test. When starting, it forces a repaint before the blocking waits
        /// so the status text is visible. The 6 s zeroing move runs only while ZeroFlag is false;
        /// the first Next_Distance step clears the flag again. Logging stays disabled here, and the
        /// step method logs directly through Log_Data.
        /// </summary>
        private void bDistTest_Click(object sender, System.EventArgs e)
        {
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Distance_Set = 0;
                txtProx_Test.Text = "0mm";
                txtProx_Test2.Text = "Automation commencing...";
                System.Windows.Forms.Form.ActiveForm.Update();
                if (ZeroFlag == false)
                {
                    LinAct.StepLinearActuator();
                    System.Threading.Thread.Sleep(6000);
                    ZeroFlag = true;
                }
                nData.Text = m_Distance_Set.ToString("0.##");

                m_Pulse_Distance_Test = true;
                // A comments field of "." is replaced by a time stamp, so the saved file name gets
                // a distinct comments part.
                if (nComments.Text == ".")
                    nComments.Text = System.DateTime.Now.ToString("hh#mm#ss");

                mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);
                Reset_Log(false);
            }
        }

        private void bProxPulseTest_Click(object sender, System.EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_ManyPulse_Test = true;
                mTCS3790_Sensor.Next_Prox_Pulse(ref Chip, true);// initialize to 1 pulse
                mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);//initialize to 1 pulse
                // Starts from a 64-sample window. Do_Prox_ManyPulse_Test raises it as the pulse
                // count grows.
                mTCS3790_Sensor.SAMPLES = 64;
                Reset_Timer();
                Reset_Log(true);
            }
        }

        private void bProxPowerTest_Click(object sender, System.EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_Power_Test = true;
                mTCS3790_Sensor.Next_Prox_Power2(ref Chip, true);// initialize to min power
                Reset_Timer();
                Reset_Log(true);
            }
        }
        private void bAllPulseTest_Click(object sender, System.EventArgs e)
        {
            if (m_Prox_AllPulse_Test)
            {
                // Stopping the test disables logging before the tests are cleared.
                Reset_Log(false);
                Clear_All_Tests();
            }
            else
            {
                mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
                mTCS3790_Sensor.Set_Wait_EnableB(ref Chip, false);
                mTCS3790_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);//100mA
                mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 255);//255 pulses
                // Logging is kept off while the modal prompt waits for the operator. The counter
                // of 1 makes the first computed pulse count 255, matching the value just written,
                // and the final reset enables logging with zeroed indices.
                Reset_Log(false);
                System.Windows.Forms.MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");
                m_Prox_AllPulse_Test = true;
                m_Prox_AllPulse_Count = 1;
                SkipCount = 0;
                Reset_Timer();
                Reset_Log(true);
            }
        }
        /// <summary>
        /// Logs one row and then steps gain. Time is stepped only on calls where Next_AGain returns
        /// true, and the log is saved and the test stopped only when both return true.
        /// </summary>
        private void Do_AllState_LuxMeter()
        {
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_LuxMeter_Test");
            if (mTCS3790_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3790_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();         // turn off test
                }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }
        /// <summary>
        /// Adds a third level: lux is advanced only when both gain and time return true, and the
        /// run ends only when Next_Lux also returns true.
        /// </summary>
        private void Do_AllState_Lux()
        {
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Lux_Test");
            if (mTCS3790_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3790_Sensor.Next_ATime(ref Chip, false))
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data("ALS_All_States_Lux_Test");
                        Clear_All_Tests();         // turn off test
                    }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }
        /// <summary>
        /// Same gain-then-time stepping as the lux meter variant, without the extra lux meter
        /// column being requested here.
        /// </summary>
        private void Do_AllState()
        {
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Test");
            if (mTCS3790_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3790_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_Test");
                    Clear_All_Tests();         // turn off test
                }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }

        /// <summary>
        /// Walks a fixed list of lux levels from 1 to 5000, prompting the operator with a modal
        /// dialog at each step. nData receives the level so that logged rows carry it. init
        /// restarts at 1 and returns true. From 5000, or from any value not in the list, it returns
        /// true without prompting, which signals that the sweep has ended.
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
            else
            {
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
        }

        /// <summary>
        /// LuxMeter_Log is sized LOGMAX, which is also the cap on userLogMax, so every log index
        /// below that limit has a lux slot for Add_LuxMeter to read.
        /// </summary>
        private void Init_Tests()
        {
            Monitor2    = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTCS3790_Sensor.LOGMAX];
            Spot_Array_Clear = new System.Collections.ArrayList();
            Spot_Array_Red = new System.Collections.ArrayList();
            Spot_Array_Green = new System.Collections.ArrayList();
            Spot_Array_Blue = new System.Collections.ArrayList();
        }
    }
}
