/*
 * Drives the gesture pages of the sensor form: it shows timing values, switches the gesture window
 * between canvas and vector views, counts decoded swipe directions and writes those counts to a
 * CSV-style test log, and plots live and captured North/South/West/East channel data. Counters
 * filled by Do_Gesture_Event_Count feed both the on-screen labels and the log rows. A log row is
 * begun by Log_Start_Data_Gesture_Test_Log and finished by the next call to it or by
 * Save_Gesture_Test_Log. The plotting methods write into mGestureChart and mNSEW_Chart and only
 * redraw when their tab is visible.
 */
namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Refreshes the raw and computed timing labels on both the Control and Output tabs. When
        /// getISLENFromHAL is true the passed ISLEN_b is replaced by the value read back through
        /// get_ISLEN_valueINT. Otherwise the caller's value is shown, which lets a slider preview a
        /// value before it reaches the chip.
        /// </summary>
        private void updateTimingLabels(bool getISLENFromHAL, byte ISLEN_b)
        {
            if (getISLENFromHAL)
                ISLEN_b = (byte)get_ISLEN_valueINT();
            // Control Tab
            l_ControlTab_IBTvalShow.Text = trbr_ControlTab_IBT.Value.ToString();
            l_ControlTab_ISQZTvalShow.Text = trbr_ControlTab_ISQZT.Value.ToString();
            l_ControlTab_ISNLvalShow.Text = trbr_ControlTab_ISNL.Value.ToString();
            l_ControlTab_IPNLvalShow.Text = trbr_ControlTab_IPNL.Value.ToString();
            l_ControlTab_ISOFFvalShow.Text = trbr_ControlTab_ISOFF.Value.ToString();
            l_ControlTab_IPOFFvalShow.Text = trbr_ControlTab_IPOFF.Value.ToString();
            l_ControlTab_ISLENvalShow.Text = ISLEN_b.ToString();

            // Only the ISLEN-dependent times (symbol loop, packet loop, symbol time, RAM time)
            // take ISLEN_b, so they stay consistent with the value printed just above.
            l_ControlTab_IBTshow.Text = calc_IBTtime_String();
            l_ControlTab_ISQZTshow.Text = calc_ISQZTtime_String();
            l_ControlTab_ISNLshow.Text = calc_ISymbolLooptime(ISLEN_b);
            l_ControlTab_IPNLshow.Text = calc_IPacketLooptime(ISLEN_b);
            l_ControlTab_ISOFFshow.Text = calc_ISOFFtime_String();
            l_ControlTab_IPOFFshow.Text = calc_IPOFFtime_String();
            l_ControlTab_ISLENshow.Text = calc_RAMtime_String(ISLEN_b);

            // Output Tab
            l_outTab_irbeam_timing_packetLoop_ms_value.Text = calc_IPacketLooptime(ISLEN_b);
            l_outTab_irbeam_timing_symbolLoop_ms_value.Text = calc_ISymbolLooptime(ISLEN_b);
            l_outTab_irbeam_timing_symbolTime_ms_value.Text = calc_ISymboltime(ISLEN_b);
            l_outTab_irbeam_timing_tquietLeft_ms_value.Text = calc_ISQZTtime_String();
            l_outTab_irbeam_timing_ramTime_ms_value.Text = calc_RAMtime_String(ISLEN_b);
            // Both quiet periods around the RAM time are shown with the single ISQZT value.
            l_outTab_irbeam_timing_tquietRight_ms_value.Text = calc_ISQZTtime_String();
            l_outTab_irbeam_timing_IBTtime_ms_value.Text = calc_IBTtime_String();
        }
        private void Gesture_Form_bVector_Gesture_Click(object sender, System.EventArgs e)
        {
            // XOR with true flips the stored mode, and Set_Vector then applies the new state to
            // the gesture window.
            Chip.APP_Gesture_AP_Setup.Vector_Mode ^= true;
            Set_Vector(Chip.APP_Gesture_AP_Setup.Vector_Mode);
        }
        /// <summary>
        /// Stores the mode and swaps which controls are visible: vector mode shows the chart and
        /// vector selector, gesture mode shows the canvas, mode box and tap option. The button
        /// caption names the mode a click would switch to, not the current one.
        /// </summary>
        private void Set_Vector(bool state)
        {
            Chip.APP_Gesture_AP_Setup.Vector_Mode = state;
            if (state)
            {
                mGestureImage_Form.pbGesture_Canvas.Visible = false;
                mGestureImage_Form.cbGestureMode.Visible = false;
                mGestureImage_Form.chtGameVector.Visible = true;
                mGestureImage_Form.cbEnableTaps.Visible = false;
                mGestureImage_Form.cbVectorSelect.Visible = true;
                mGestureImage_Form.bVector_Gesture.Text = "Gesture";
            }
            else
            {
                mGestureImage_Form.pbGesture_Canvas.Visible = true;
                mGestureImage_Form.cbGestureMode.Visible = true;
                mGestureImage_Form.chtGameVector.Visible = false;
                mGestureImage_Form.cbEnableTaps.Visible = true;
                mGestureImage_Form.cbVectorSelect.Visible = false;
                mGestureImage_Form.bVector_Gesture.Text = "Vector";
            }
        }
        private void cbAutoCalAll_CheckedChanged(object sender, System.EventArgs e)
        {
            Check_AutoCalAll();
        }

        /// <summary>
        /// Copies the check box state into the GestureAutoCal setting.
        /// </summary>
        private void Check_AutoCalAll()
        {
            if (cbAutoCalAll.Checked)
            {
                Chip.APP_Gesture_DD_Setup.GestureAutoCal = true;
            }
            else
            {
                Chip.APP_Gesture_DD_Setup.GestureAutoCal = false;
            }
        }

        /// <summary>
        /// Writes the same GestureAutoCal setting as the other auto-calibration check boxes, so
        /// whichever box changed last decides its value.
        /// </summary>
        private void cbBaselineAutoCal_CheckedChanged(object sender, System.EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.GestureAutoCal = cbBaselineAutoCal.Checked;
        }
        private void cbGesDataAutoCal_CheckedChanged(object sender, System.EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.GestureAutoCal = cbGesDataAutoCal.Checked;
        }

        /// <summary>
        /// Data collection is stopped first so no sensor callback touches the windows while they
        /// are closing.
        /// </summary>
        private void cTMG3992_FORM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            mTMG3992_Sensor.Stop_Gesture_Data_Collection();
            if (cMessageEventDisplay != null)
                cMessageEventDisplay.Close();
            if (mGestureImage_Form != null)
            {
                // AllowFormClose is raised before Close() is called, so the gesture window sees it
                // during its own closing handling.
                mGestureImage_Form.AllowFormClose = true;
                mGestureImage_Form.Close();
            }
        }
        /// <summary>
        /// Writes fixed offset values to the four gesture offset registers through the sensor
        /// object.
        /// </summary>
        private void bRegOffsetMax_Click(object sender, System.EventArgs e)
        {
            mTMG3992_Sensor.Set_GOffset_Register_North(ref Chip, 50);
            mTMG3992_Sensor.Set_GOffset_Register_South(ref Chip, 10);
            mTMG3992_Sensor.Set_GOffset_Register_West(ref Chip, cPAG_END);
            mTMG3992_Sensor.Set_GOffset_Register_East(ref Chip, 0x14);
        }
        /// <summary>
        /// While mLoadingData is set the controls are being filled by code, and the guard stops
        /// those changes from being written back to the register.
        /// </summary>
        private void nud_prox_offsetNE_ValueChanged(object sender, System.EventArgs e)
        {
            if (mLoadingData)
                return;
            mTMG3992_Sensor.Set_POffset_RegisterNE(ref Chip, nud_prox_offsetNE.IntValue());
        }
        private void nud_prox_offsetSW_ValueChanged(object sender, System.EventArgs e)
        {
            if (mLoadingData)
                return;
            mTMG3992_Sensor.Set_POffset_RegisterSW(ref Chip, nud_prox_offsetSW.IntValue());
        }
        /// <summary>
        /// Any change of the check box, checked or unchecked, starts a recalibration of the gesture
        /// offset registers.
        /// </summary>
        private void cbAutoCalOffset_CheckedChanged(object sender, System.EventArgs e)
        {
            mTMG3992_Sensor.Start_Recalibrate_GOffset_Register(ref Chip);
        }
        /// <summary>
        /// Resets every direction counter and its label to zero, so the next results row written to
        /// the test log starts from zero. The message display is also cleared.
        /// </summary>
        private void bCountsClear_Click(object sender, System.EventArgs e)
        {
            mNS_N2S = 0;
            nNS_N2S.Text = "0";
            mNS_S2N = 0;
            nNS_S2N.Text = "0";
            mNS_Other = 0;
            nNS_Other.Text = "0";
            mEW_E2W = 0;
            nEW_E2W.Text = "0";
            mEW_W2E = 0;
            nEW_W2E.Text = "0";
            mEW_Other = 0;
            nEW_Other.Text = "0";
            mNSEW_N2S = 0;
            nNSEW_N2S.Text = "0";
            mNSEW_S2N = 0;
            nNSEW_S2N.Text = "0";
            mNSEW_E2W = 0;
            nNSEW_E2W.Text = "0";
            mNSEW_W2E = 0;
            nNSEW_W2E.Text = "0";
            mNSEW_Other = 0;
            nNSEW_Other.Text = "0";
            mDir8_N2S = 0;
            nDir8_N2S.Text = "0";
            mDir8_S2N = 0;
            nDir8_S2N.Text = "0";
            mDir8_E2W = 0;
            nDir8_E2W.Text = "0";
            mDir8_W2E = 0;
            nDir8_W2E.Text = "0";
            mDir8_NE2SW = 0;
            nDir8_NE2SW.Text = "0";
            mDir8_SW2NE = 0;
            nDir8_SW2NE.Text = "0";
            mDir8_NW2SE = 0;
            nDir8_NW2SE.Text = "0";
            mDir8_SE2NW = 0;
            nDir8_SE2NW.Text = "0";
            mDir8_Other = 0;
            nDir8_Other.Text = "0";
            cMessageEventDisplay.ClearMessages();
        }
        /// <summary>
        /// Files one gesture event into four independent counter groups (NS, EW, NSEW and
        /// 8-direction). Each group bumps exactly one counter per event, and anything not matching
        /// a listed crossing lands in that group's Other counter. The prefix increment means the
        /// label shows the updated count, e.g. a third N→S event sets mNS_N2S to 3 and displays
        /// "3".
        /// </summary>
        public void Do_Gesture_Event_Count(lanvoVel.APIStructures.sGesture_Event Event)
        {
            lanvoVel.APIStructures.sGestureLanguage NS = Event.NS.Gesture;
            lanvoVel.APIStructures.sGestureLanguage EW = Event.EW.Gesture;
            lanvoVel.APIStructures.sGestureLanguage NSEW = Event.NSEW.Gesture;
            lanvoVel.APIStructures.sGestureLanguage Dir8 = Event.Dir8.Gesture;

            if (NS == lanvoVel.APIStructures.sGestureLanguage.Cross_N_S)
            {
                nNS_N2S.Text = (++mNS_N2S).ToString();
            }
            else
            if (NS == lanvoVel.APIStructures.sGestureLanguage.Cross_S_N)
            {
                nNS_S2N.Text = (++mNS_S2N).ToString();
            }
            else
            {
                nNS_Other.Text = (++mNS_Other).ToString();
            }

            if (EW == lanvoVel.APIStructures.sGestureLanguage.Cross_E_W)
            {
                nEW_E2W.Text = (++mEW_E2W).ToString();
            }
            else
            if (EW == lanvoVel.APIStructures.sGestureLanguage.Cross_W_E)
            {
                nEW_W2E.Text = (++mEW_W2E).ToString();
            }
            else
            {
                nEW_Other.Text = (++mEW_Other).ToString();
            }

            // The NSEW group checks all four straight crossings, so an event here can be counted
            // as N→S or E→W but not both.
            if (NSEW == lanvoVel.APIStructures.sGestureLanguage.Cross_N_S)
            {
                nNSEW_N2S.Text = (++mNSEW_N2S).ToString();
            }
            else
            if (NSEW == lanvoVel.APIStructures.sGestureLanguage.Cross_S_N)
            {
                nNSEW_S2N.Text = (++mNSEW_S2N).ToString();
            }
            else
            if (NSEW == lanvoVel.APIStructures.sGestureLanguage.Cross_E_W)
            {
                nNSEW_E2W.Text = (++mNSEW_E2W).ToString();
            }
            else
            if (NSEW == lanvoVel.APIStructures.sGestureLanguage.Cross_W_E)
            {
                nNSEW_W2E.Text = (++mNSEW_W2E).ToString();
            }
            else
            {
                nNSEW_Other.Text = (++mNSEW_Other).ToString();
            }

            // The 8-direction group adds the four diagonal crossings; a straight crossing is still
            // counted under its straight counter.
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_N_S)
            {
                nDir8_N2S.Text = (++mDir8_N2S).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_S_N)
            {
                nDir8_S2N.Text = (++mDir8_S2N).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_E_W)
            {
                nDir8_E2W.Text = (++mDir8_E2W).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_W_E)
            {
                nDir8_W2E.Text = (++mDir8_W2E).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_NE_SW)
            {
                nDir8_NE2SW.Text = (++mDir8_NE2SW).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_SW_NE)
            {
                nDir8_SW2NE.Text = (++mDir8_SW2NE).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_NW_SE)
            {
                nDir8_NW2SE.Text = (++mDir8_NW2SE).ToString();
            }
            else
            if (Dir8 == lanvoVel.APIStructures.sGestureLanguage.Cross_SE_NW)
            {
                nDir8_SE2NW.Text = (++mDir8_SE2NW).ToString();
            }
            else
            {
                nDir8_Other.Text = (++mDir8_Other).ToString();
            }
        }
        /// <summary>
        /// Column names for Get_Gesture_Results_Body, in the same order: 3 NS, 3 EW, 5 NSEW and 9
        /// Dir8 columns, 20 in total.
        /// </summary>
        private string Get_Gesture_Results_Header()
        {
            string str =  "NS_N2S, NS_S2N, NS_x, ";
            str += "EW_E2W, EW_W2E, EW_x, ";
            str += "NSEW_N2S, NSEW_S2N, NSEW_E2W, NSEW_W2E, NSEW_x, ";
            str += "Dir8_N2S, mDir8_S2N, Dir8_E2W, Dir8_W2E, Dir8_NE2SW, Dir8_SW2NE, Dir8_NW2SE, Dir8_SE2NW, Dir8_x";
            return str;
        }
        /// <summary>
        /// Emits the counters as comma-separated values in the header's order. Adding or moving a
        /// counter requires the same change in Get_Gesture_Results_Header or the columns will
        /// shift.
        /// </summary>
        private string Get_Gesture_Results_Body()
        {
            string str = mNS_N2S.ToString() + "," + mNS_S2N.ToString() + "," + mNS_Other.ToString() + ",";
            str += mEW_E2W.ToString() + "," + mEW_W2E.ToString() + "," + mEW_Other.ToString() + ",";
            str += mNSEW_N2S.ToString() + "," + mNSEW_S2N.ToString() + "," + mNSEW_E2W.ToString() + "," + mNSEW_W2E + "," + mNSEW_Other.ToString() + ",";
            str += mDir8_N2S.ToString() + "," + mDir8_S2N.ToString() + "," + mDir8_E2W.ToString() + "," + mDir8_W2E.ToString() + ",";
            str += mDir8_NE2SW.ToString() + "," + mDir8_SW2NE.ToString() + "," + mDir8_NW2SE.ToString() + "," + mDir8_SE2NW.ToString() + "," + mDir8_Other.ToString();
            return str;
        }
        /// <summary>
        /// Four columns, which Get_TestData_Body fills in the same order.
        /// </summary>
        private string Get_TestData_Header()
        {
            return "Count, Distance(mm), GestureType, Orientations";
        }
        private string Get_TestData_Body()
        {
            // Distance and orientation come from the arrays at the current mDistIndex and
            // mOrientationIndex, so the indices must be in range when a row is started.
            return mGestureCount.ToString() + "," + mDistances[mDistIndex].ToString() + "," + mGestureType + "," + mOrientations[mOrientationIndex].ToString();
        }
        /// <summary>
        /// Starts a fresh in-memory log whose first entry is the combined header: test settings,
        /// result counters, vector columns and event columns, in the order rows are built.
        /// </summary>
        private void Start_Gesture_Test_Log()
        {
            mGesture_Test_Log = new System.Collections.ArrayList();
            mGesture_Test_Log.Add(Get_TestData_Header() + ", " + Get_Gesture_Results_Header() + ", " + cGesture_Vector.Get_Gesture_Vector_Header() + ", " + cGesture_Event.Get_Gesture_Event_Header());
        }
        /// <summary>
        /// Rows are built in two steps. The test-settings part captured at the previous call is
        /// completed now with the counters, last vector and last event gathered since then, and
        /// then added to the log. A new settings part is captured for the next row. On the first
        /// call mGTestData_Body is empty, so nothing is added and only the settings are captured.
        /// </summary>
        public void Log_Start_Data_Gesture_Test_Log()
        {
            if (mGTestData_Body != "")
            {
                string str = mGTestData_Body;
                str +=  Get_Gesture_Results_Body() + ", ";
                str += cGesture_Vector.Get_Gesture_Vector_Body(0, Gesture_Count, Last_Gesture_Vector, Last_Gesture_Data) + ", ";
                str += cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event0) + ", ";
                mGesture_Test_Log.Add(str);
            }
            mGTestData_Body = Get_TestData_Body() + ",";
        }
        /// <summary>
        /// Finishes any pending row in the same way as Log_Start_Data_Gesture_Test_Log, but without
        /// the event columns. It clears the pending part so the row cannot be added twice. The list
        /// is then appended to mGTestFileName and emptied.
        /// </summary>
        private void Save_Gesture_Test_Log()
        {
            if (mGTestData_Body != "")
            {
                string str = mGTestData_Body;
                str +=  Get_Gesture_Results_Body() + ", ";
                str += cGesture_Vector.Get_Gesture_Vector_Body(0, Gesture_Count, Last_Gesture_Vector, Last_Gesture_Data) + ", ";
                mGesture_Test_Log.Add(str);
                mGTestData_Body = "";
            }
            // The table is appended after the message lines in the file chosen at the start. An
            // empty log means no run was started (e.g. a disconnect while homing).
            if (mGesture_Test_Log.Count > 0)
                ctools.File_writeAppend(mGTestFileName, mGesture_Test_Log);
            mGesture_Test_Log.Clear();
        }
        /// <summary>
        /// Only message lines containing "D4-" or "Start" go to mGTestLog. For "D4-" lines the text
        /// from the first " #" onward is removed before writing.
        /// </summary>
        private void LogGestureTest(string str)
        {
            bool LogTest = false;
            if (str.Contains("D4-"))
            {
                int i;
                i = str.IndexOf(" #");
                str = str.Remove(i);
                LogTest = true;
            }
            if (str.Contains("Start"))
                LogTest = true;
            if (LogTest)
                mGTestLog.WriteLine(str);
        }

        /// <summary>
        /// Streams the live channels into the NSEW chart as a ring buffer. The point index wraps at
        /// MaxPoints, e.g. with 100 points the 250th sample overwrites x = 50. Selection 0 plots
        /// raw channels and selection 1 plots them minus the stored calibration offset. The
        /// per-channel standard deviations are taken over the whole chart buffer, so they cover the
        /// last MaxPoints samples and not just the newest.
        /// </summary>
        private void Do_NSEW_Plot()
        {
            if (!tabOutputGPlotNSEW.Visible)
                return;
            int i = cbPlot2GesSelect.SelectedIndex;
            if (i == 0)
            {
                int x = NSEW_Filter_Index++ % mNSEW_Chart.MaxPoints;
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave0, x, Chip.Device.NSEW.North);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave1, x, Chip.Device.NSEW.South);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave2, x, Chip.Device.NSEW.West);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave3, x, Chip.Device.NSEW.East);
            }

            if (i == 1)
            {
                int x = NSEW_Filter_Index++ % mNSEW_Chart.MaxPoints;
                lanvoVel.APIStructures.sNSEW NSEW = m_Util.Sub_NSEW_Data(Chip.Device.NSEW, Chip.APP_Gesture_DD_Setup.NSEW_Offset);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave0, x, NSEW.North);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave1, x, NSEW.South);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave2, x, NSEW.West);
                mNSEW_Chart.SetValueY(m_PlotNSEW_Wave3, x, NSEW.East);
            }
            nPlotNSEW_StdDevN.Text = draderexNumericExtenstions.StdDev(mNSEW_Chart.GetYValues(m_PlotNSEW_Wave0)).ToString("F1");
            nPlotNSEW_StdDevS.Text = draderexNumericExtenstions.StdDev(mNSEW_Chart.GetYValues(m_PlotNSEW_Wave1)).ToString("F1");
            nPlotNSEW_StdDevW.Text = draderexNumericExtenstions.StdDev(mNSEW_Chart.GetYValues(m_PlotNSEW_Wave2)).ToString("F1");
            nPlotNSEW_StdDevE.Text = draderexNumericExtenstions.StdDev(mNSEW_Chart.GetYValues(m_PlotNSEW_Wave3)).ToString("F1");
            mNSEW_Chart.Redraw();
        }

        /// <summary>
        /// Redraws a captured gesture from scratch: waves are cleared, then at most m_GPlot_Width
        /// points are written from index 0. The plot selection is read for each point, and
        /// selection 0 plots the raw channels while selection 1 plots the values from
        /// Get_Gesture_Plot_Data_NSEW_Diff. Empty input returns before the chart is cleared, so the
        /// previous plot stays on screen.
        /// </summary>
        public void Plot_Last_Gesture_Raw(lanvoVel.APIStructures.sRawDataArray RawDataArray)
        {
            int Len = RawDataArray.Length;
            if (Len == 0)
                return;
            double[] Data = new double[10];
            mGestureChart.Clear_All_Waves();
            for (int i = 0; i < Len; i++)
            {
                if (i >= m_GPlot_Width)
                    break;
                int Index = cbPlot1GesSelect.SelectedIndex;
                if (Index == 0)
                    Get_Gesture_Plot_Data_NSEW(RawDataArray.RawData[i].NSEW, Data);
                if (Index == 1)
                    Get_Gesture_Plot_Data_NSEW_Diff(RawDataArray.RawData[i].NSEW, Data);
                Gesture_Plot_Replace_Point_Data(i, Data);
            }
            mGestureChart.Redraw();
        }
        private void Get_Gesture_Plot_Data_NSEW(lanvoVel.APIStructures.sNSEW NSEW, double[] Data)
        {
            Data[0] = NSEW.North;
            Data[1] = NSEW.South;
            Data[2] = NSEW.East;
            Data[3] = NSEW.West;
        }
        /// <summary>
        /// Produces the average channel level, the North-South and East-West differences, and the
        /// length of that difference vector. Off and Div are 0 and 1, so the values pass through
        /// unchanged. Example: N=100, S=40, E=70, W=50 gives UD=60, LR=20 and magnitude √(3600+400)
        /// ≈ 63.2.
        /// </summary>
        private void Get_Gesture_Plot_Data_NSEW_Diff(lanvoVel.APIStructures.sNSEW NSEW, double[] Data)
        {
            double Off = 0;
            double Div = 1;
            double Sum = m_Util.Sum_NSEW_Data(NSEW) / 4;
            double UD = NSEW.North - NSEW.South;
            double LR = NSEW.East - NSEW.West;
            Data[0] = Off + Sum / Div;
            Data[1] = Off + UD / Div;
            Data[2] = Off + LR / Div;
            Data[3] = Off + System.Math.Sqrt(UD * UD + LR * LR) / Div;
        }
        public void Plot_Last_Gesture()
        {
            Plot_Gesture(Last_Gesture_Data);
        }
        /// <summary>
        /// Adds one live sample to the gesture chart at a wrapping index, the same ring-buffer
        /// scheme as the NSEW plot.
        /// </summary>
        private void Plot_Gesture_Point(lanvoVel.APIStructures.sRawData RawData)
        {
            if (!tabOutputGesture.Visible)
                return;
            int x = Gesture_Point_Index++ % mGestureChart.MaxPoints;
            Gesture_Plot_Replace_Point_Data(x, RawData.NSEW);
            mGestureChart.Redraw();
        }
        /// <summary>
        /// Plots a captured gesture point by point with the per-point difference vector from
        /// cGesture_Vector. Selection 0 gives raw channels, 1 gives differences, peak channel and
        /// mean difference, and any other value gives differences normalised to the mean plus the
        /// angle scaled to 128. Afterwards it draws the enter and exit arrows and the marker lines
        /// at the enter, peak and exit indices.
        /// </summary>
        public void Plot_Gesture(lanvoVel.APIStructures.sRawDataArray Gesture_Data)
        {
            if (!tabOutputGesture.Visible)
                return;
            double[] Data = new double[10];
            int Len = Gesture_Data.Length;
            if (Len == 0)
                return;
            mGestureChart.Clear_All_Waves();
            for (int i = 0; i < Len; i++)
            {
                if (i >= m_GPlot_Width)
                    break;

                int Index = cbPlot1GesSelect.SelectedIndex;
                lanvoVel.APIStructures.sGesture_Diff Diff = cGesture_Vector.Get_Vector(i, Gesture_Data);
                int angle = cGesture_Vector.Get_Angle1(Diff.N_S, Diff.E_W);
                int MaxGData = m_Util.Max_NSEW_Data(Gesture_Data.RawData[i].NSEW);
                if (Index == 0)
                {
                    Data[0] = Gesture_Data.RawData[i].NSEW.North;
                    Data[1] = Gesture_Data.RawData[i].NSEW.South;
                    Data[2] = Gesture_Data.RawData[i].NSEW.West;
                    Data[3] = Gesture_Data.RawData[i].NSEW.East;
                }
                else
                if (Index == 1)
                {
                    Data[0] = Diff.N_S;
                    Data[1] = Diff.E_W;
                    Data[2] = MaxGData;
                    Data[3] = m_Util.Sum_NSEW_Data(Diff.NSEW) / 4;
                }
                else
                {
                    int Div = 128;
                    double Sum = m_Util.Sum_NSEW_Data(Diff.NSEW) / 4;
                    Data[0] = Div * Diff.N_S / Sum;
                    Data[1] = Div * Diff.E_W / Sum;
                    Data[3] = Div * angle / 360;
                }
                Gesture_Plot_Replace_Point_Data(i, Data);
            }
            Draw_Vectors(Gesture_Data);
            Set_Hash_Wave(m_Plot_Hash_Enter, Last_Gesture_Vector.Enter.Index);
            Set_Hash_Wave(m_Plot_Hash_Max, Gesture_Data.Peak_GProx_Index);
            Set_Hash_Wave(m_Plot_Hash_Exit, Last_Gesture_Vector.Exit.Index);
            mGestureChart.Redraw();
        }

        /// <summary>
        /// Applies the vertical scale to each of the four waves at one x index. The NSEW overload
        /// below writes N, S, W, E in that order.
        /// </summary>
        private void Gesture_Plot_Replace_Point_Data(int index, double[] Data)
        {
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave0, index, Data[0] * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave1, index, Data[1] * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave2, index, Data[2] * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave3, index, Data[3] * m_Plot_Gesture_yScale);
        }
        private void Gesture_Plot_Replace_Point_Data(int index, lanvoVel.APIStructures.sNSEW NSEW)
        {
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave0, index, NSEW.North * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave1, index, NSEW.South * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave2, index, NSEW.West * m_Plot_Gesture_yScale);
            mGestureChart.Replace_Point_Wave(m_PlotGest_Wave3, index, NSEW.East * m_Plot_Gesture_yScale);
        }
        /// <summary>
        /// The chosen zoom narrows the x range to 0…m_GPlot_Width/zoom, e.g. a width of 400 at zoom
        /// 4 shows points 0–100. The y range is reset to ±256, and the last gesture is replotted so
        /// the change shows at once.
        /// </summary>
        private void cbPlotHorizZoom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_Plot_Gesture_xScale = m_Util.Convert2UInt16(cbPlotHorizZoom.Text);
            mGestureChart.Set_Scale(0, m_GPlot_Width / m_Plot_Gesture_xScale, -256, 256);
            Plot_Last_Gesture();
        }
        /// <summary>
        /// Sets the four legend labels to match what Plot_Gesture writes into each wave for the
        /// current selection, then replots so the labels and data change together.
        /// </summary>
        private void Set_Plot_Labels()
        {
            int i = cbPlot1GesSelect.SelectedIndex;
            if (i == 0)
            {
                nPlot_Wave_Label_Red1.Text = "North";
                nPlot_Wave_Label_Green1.Text = "South";
                nPlot_Wave_Label_Blue1.Text = "West";
                nPlot_Wave_Label_Yellow.Text = "East";
            }
            else
            if (i == 1)
            {
                nPlot_Wave_Label_Red1.Text = "N-S";
                nPlot_Wave_Label_Green1.Text = "E-W";
                nPlot_Wave_Label_Blue1.Text = "magDiff";
                nPlot_Wave_Label_Yellow.Text = "GProx";
            }
            else
            {
                nPlot_Wave_Label_Red1.Text = "N-S";
                nPlot_Wave_Label_Green1.Text = "E-W";
                nPlot_Wave_Label_Blue1.Text = "magDiff";
                nPlot_Wave_Label_Yellow.Text = "Angle";
            }
            Plot_Last_Gesture();
        }
        /// <summary>
        /// Draws the enter and exit arrows from a point three quarters of the way across the
        /// visible range. Angles in degrees are turned into radians by dividing by 57.3 (≈180/π).
        /// For example, an enter angle of 0° gives a cosine part of 100 and a sine part of 0.
        /// </summary>
        private void Draw_Vectors(lanvoVel.APIStructures.sRawDataArray Gesture_Data)
        {
            int x, y;
            int Len = Gesture_Data.Length;
            if (Len > 336)
                Len = 336;
            int xOff = m_GPlot_Width*3/4 / m_Plot_Gesture_xScale;
            double yOff = 0;
            double Div = 75 / m_Plot_Gesture_xScale;
            double Amp = 100;
            y = (int)(Div * System.Math.Sin(Last_Gesture_Vector.Enter_Angle / 57.3));
            x = (int)(Amp * System.Math.Cos(Last_Gesture_Vector.Enter_Angle / 57.3));
            Do_2Point_Plot(m_Plot_Arrow_Enter, 10, y + xOff, x + yOff, xOff, yOff);
            y = (int)(Div * System.Math.Sin(Last_Gesture_Vector.Exit_Angle / 57.3));
            x = (int)(Amp * System.Math.Cos(Last_Gesture_Vector.Exit_Angle / 57.3));
            Do_2Point_Plot(m_Plot_Arrow_Exit, 10, y + xOff, x + yOff, xOff, yOff);
        }
        /// <summary>
        /// Formats the channels as " N&lt;v&gt;% S&lt;v&gt;% E&lt;v&gt;% W&lt;v&gt;%"; the order
        /// here is N, S, E, W.
        /// </summary>
        private string Get_NSEW_String(lanvoVel.APIStructures.sNSEW NSEW)
        {
            string str = " N" + NSEW.North.ToString() + "%";
            str += " S" + NSEW.South.ToString() + "%";
            str += " E" + NSEW.East.ToString() + "%";
            str += " W" + NSEW.West.ToString() + "%";
            return str;
        }
        private void Display_Calibration(string txt, lanvoVel.APIStructures.sNSEW Offset, lanvoVel.APIStructures.sNSEW Scale100)
        {
            string s1 = Get_NSEW_String(Offset);
            string s2 = Get_NSEW_String(Scale100);
            tbGestureDebug.AppendText(txt + " Offset = " + s1 + " Scale = " + s2 + "\n");
        }
        /// <summary>
        /// Sets the NSEW chart's y range from 0 to the chosen value and mirrors the value in the
        /// scale text box. The gesture handler below uses a symmetric ±value range, because
        /// difference plots can go negative.
        /// </summary>
        private void dudYRangeNSEW_SelectedItemChanged(object sender, System.EventArgs e)
        {
            if (mLoadingData)
                return;
            int y = System.Convert.ToInt32(dudYRangeNSEW.Text);
            mNSEW_Chart.SetScaleY(0, y);
            tScaleNSEW.Text = dudYRangeNSEW.Text;
        }
        private void dudYRangeGesture_SelectedItemChanged(object sender, System.EventArgs e)
        {
            if (mLoadingData)
                return;
            int y = System.Convert.ToInt32(dudYRangeGesture.Text);
            mGestureChart.SetScaleY(-y, y);
            tScaleGesture.Text = dudYRangeGesture.Text;
        }
        /// <summary>
        /// The bucket count is parsed straight from the combo text, so each item must be an integer
        /// string.
        /// </summary>
        private void cbHistBuckets_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mLoadingData)
                return;
            hgProxHisto.NumBins = int.Parse(cbHistBuckets.Text);
        }
        private void bHistoClear_Click(object sender, System.EventArgs e)
        {
            hgProxHisto.Clear();
        }
        /// <summary>
        /// Fills the functional tab with raw channels, their sum, the filtered threshold and
        /// standard deviation, and the offset-corrected channels. Stdev_Filter100 holds the
        /// deviation times 100, so 1234 shows as "12.3". The offset-corrected values use the same
        /// subtraction as the NSEW plot's selection 1.
        /// </summary>
        public void Display_Functional_GData()
        {
            if (!tabOutputFunc.Visible)
                return;
            lanvoVel.APIStructures.sNSEW NSEW_In = Chip.Device.NSEW;
            nFuncNorthRaw.Text = NSEW_In.North.ToString("F1");
            nFuncSouthRaw.Text = NSEW_In.South.ToString("F1");
            nFuncWestRaw.Text = NSEW_In.West.ToString("F1");
            nFuncEastRaw.Text = NSEW_In.East.ToString("F1");
            nFuncSum4Raw.Text = m_Util.Sum_NSEW_Data(NSEW_In).ToString("F1");
            nFuncSum4RawAvg.Text = Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter.ToString("F0");
            double Stdev = Chip.APP_Gesture_DD_Setup.Stdev_Filter100/100.0;
            nFuncSum4RawStdev.Text = Stdev.ToString("F1");
            lanvoVel.APIStructures.sNSEW NSEW_Off = Chip.APP_Gesture_DD_Setup.NSEW_Offset;
            lanvoVel.APIStructures.sNSEW NSEW_Out = m_Util.Sub_NSEW_Data(NSEW_In, NSEW_Off);
            nFuncNorthOffset.Text = NSEW_Out.North.ToString("F1");
            nFuncSouthOffset.Text = NSEW_Out.South.ToString("F1");
            nFuncWestOffset.Text = NSEW_Out.West.ToString("F1");
            nFuncEastOffset.Text = NSEW_Out.East.ToString("F1");
        }
    }
}
