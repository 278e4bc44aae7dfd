/*
 * Runs the sensor form's polling loop and keeps its register and output tabs in step with the
 * device. A UI timer drives each cycle: measure the real interval, poll the chip, refresh only the
 * visible output tabs, then append to the log. Register controls write through the sensor object
 * into the shared `Chip` state. Any change that alters measurement timing calls `Reset_Timer`, so
 * the poll period follows the device's total cycle time. The plot tabs paint into off-screen
 * bitmaps first and then copy them onto the tab's screen graphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

namespace DigitalLightSensor {
    public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing {

        private void Init_LuxEqPlot() {

            // Nothing is built once the ALS side has been disposed, so the scope and bitmap fields
            // stay unset in that case.
            if(ALS_Disposed) return;

            // Handles are forced into existence first, so `CreateGraphics` and the tab's `Width`
            // and `Height` are usable even if the tab has never been shown.
            tabOutputLuxEqPlot.Create_Handles();
            m_LuxEqPlotScreen = tabOutputLuxEqPlot.CreateGraphics();
            // The off-screen bitmap matches the tab size; the scope draws into it, and
            // `Do_LuxEqPlot` later copies it to the screen.
            m_OffScreenLuxEqPlotBM = new Bitmap(tabOutputLuxEqPlot.Width, tabOutputLuxEqPlot.Height);

            m_LuxEqScope = new cDraw_Scope(this.BackColor, m_OffScreenLuxEqPlotBM);
            // Both axes run from 0 to 1, the range the equation lines below are computed for.
            m_LuxEqScope.Set_Scale(0, 1, 0, 1);

            // Each equation is drawn as two line segments, so four blank waves are created here;
            // the later `Set_Line_Wave` calls depend on these handles.
            m_Seg1_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg1_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);

            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq2, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq2, true);

            // Four point waves are added and enabled; `Set_Point_Wave` gives the first one nonzero
            // position arguments and the other three zeros until they are moved.
            m_LuxEq_Point = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq_Point, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, 0.02, 0.4, 0.2);

            m_LuxEq2_FPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_FPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, 0.02, 0, 0);
            m_LuxEq2_IPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_IPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, 0.02, 0, 0);
            m_LuxEq2_DPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_DPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.02, 0, 0);

            // Style 1 is active only while the two equations are laid out, and style 0 is restored
            // afterwards.
            m_LuxEqScope.Set_Style(1);
            // The setup coefficients are stored as integers scaled by 1000, so an `iCoefB` of 2000
            // becomes 2.0. Both equations start from the same three coefficients.
            Set_LuxEq1_Plot(
                    Chip.mAPP_ALS_Setup.iCoefB / 1000.0,
                    Chip.mAPP_ALS_Setup.iCoefC / 1000.0,
                    Chip.mAPP_ALS_Setup.iCoefD / 1000.0);
            Set_LuxEq2_Plot(
                   Chip.mAPP_ALS_Setup.iCoefB / 1000.0,
                   Chip.mAPP_ALS_Setup.iCoefC / 1000.0,
                   Chip.mAPP_ALS_Setup.iCoefD / 1000.0);

            m_LuxEqScope.Set_Style(0);

        }

        private void Set_LuxEq1_Plot(double CoefB, double CoefC, double CoefD) {
            double m, b, mr;
            // `m` and `b` come from the coefficients, and `mr` is C/D. Worked example: B=2.0,
            // C=0.5, D=1.0 gives m=0.5/1.0=0.5, b=1-0.5*2.0=0, mr=0.5. These are doubles, so B
            // equal to D, or D equal to zero, yields an infinite or NaN value instead of an
            // exception.
            m = (1.0 - CoefC) / (CoefB - CoefD);
            b = 1.0 - m * CoefB;
            mr = CoefC / CoefD;
            // The pair (m, b) ends the first segment's arguments and begins the second's, so the
            // two segments are joined at that pair.
            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq1, 0, 1.0, m, b);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq1, m, b, mr, 0);
        }

        private void Set_LuxEq2_Plot(double CoefB, double CoefC, double CoefD) {
            double m, b, mr;
            // Same derivation as `Set_LuxEq1_Plot`, but it writes the second equation's pair of
            // waves, so the two plots can be changed separately.
            m = (1.0 - CoefC) / (CoefB - CoefD);
            b = 1.0 - m * CoefB;
            mr = CoefC / CoefD;
            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq2, 0, 1.0, m, b);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq2, m, b, mr, 0);
        }


        private void Reset_Timer() {
            // The timer is stopped before the new interval is applied, so no tick fires halfway
            // through the change.
            timer1.Enabled = false;
            double dInterval = mTSL2771_Sensor.API_APP_Get_Total_Time_ms(ref Chip);
            // The interval has a 15 ms floor. If the device reports 10 ms, the interval becomes 15
            // and the pause below lasts 30 ms; a value of 27.8 is cut to 27 by the int cast.
            if(dInterval < 15) dInterval = 15;
            timer1.Interval = (int)dInterval;
            nTargetInterval.Text = dInterval.ToString("F0") + " ms";
            // This blocks the calling thread for two device cycles, giving the chip time to
            // complete measurements at the new settings before polling resumes.
            System.Threading.Thread.Sleep((int)(dInterval * 2));
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e) {
            // The timer is off for the whole handler and turned back on at the end. The next
            // interval is therefore counted from when this work finishes, and slow polling
            // stretches the period instead of stacking ticks.
            timer1.Enabled = false;

           Do_Interval();

            // The demo routines run only when the active device's flags report `TI2CMux`; each one
            // also needs its own demo flag.
            if(mTSL2771_Sensor.MB2_API.Active_Device.Flags.TI2CMux) {
                if(mDemo_Flags.OpticalSwitch8_Enabled) Do_OpticalSwitch8();
                if(mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled) Do_Gesture();
                if(mDemo_Flags.Track5_Enabled) Do_Track5();
            }

            // Polling refreshes the `Chip` readings that `Do_Tabs` and `Do_Log` use later in this
            // same tick, so it has to stay ahead of them.
            mTSL2771_Sensor.Poll_Device(ref Chip);
            if(m_Caliper_On) {
               nCaliper.Text = mTSL2771_Sensor.Read_Caliper().ToString();
            }

            // Auto-gain runs only while the auto-gain box, ALS enable and power-on are all
            // checked.
            if(cbAutoGain.Checked && nRegAEN.Checked && nRegPON.Checked) {
                Do_AutoGain();
            }

            // The calibration button is available only with its box, prox enable and power-on all
            // set. Otherwise it is disabled and its caption is reset.
            if(cbBlkHair.Checked && nRegPEN.Checked && nRegPON.Checked ) {
                btnBlkHairCal.Enabled = true;
            } else {
                btnBlkHairCal.Enabled = false;
                btnBlkHairCal.Text = "Black Hair Open";
            }

            // `Do_Tabs` runs before `Do_Log`, so the plot shows the entry logged on the previous
            // tick.
            Do_Tabs();
            nSampleCount.Text = mTSL2771_Sensor.m_Prox_Index.ToString();
            nSampleCountHisto.Text = nSampleCount1.Text = nSampleCount.Text;

            Do_Log();
            Do_Tests();

            timer1.Enabled = true;
        }

        public bool Check_No_Error() {
            // If the sensor reports an error, the form closes itself and callers get false so they
            // can stop.
            if(!mTSL2771_Sensor.Check_No_Error()) {
                Close();
                return false;
            } else return true;
        }

        /// <summary>
        /// Shows the real time between ticks. DateTime ticks are 100 ns, so dividing by 10000 gives
        /// ms: 150000 ticks is 15 ms.
        /// </summary>
        public void Do_Interval() {
            // On the first call, `m_Last_Time` still holds its initial value, so the first reading
            // shows the time since then, not a tick gap. The integer division drops fractions of a
            // millisecond.
            long last_ticks = m_Last_Time.Ticks;
            long new_ticks = System.DateTime.Now.Ticks;
            long diff_ticks = (new_ticks - last_ticks) / 10000;
            nActualInterval.Text = diff_ticks.ToString() + " ms";
            m_Last_Time = System.DateTime.Now;
        }

        //OUTPUTS
        public void Do_Tabs() {
            // Only visible tabs are refreshed each tick, so hidden tabs cost nothing. The
            // lux-equation tab recomputes its equations before it is painted.
            if(tabOutputRegister.Visible) Do_Register_Display_All();
            if(tabOutputFunctional.Visible) {
                Do_ALS_Functional();
                Do_Prox_Functional();
            }
            if(tabOutputBlkHair.Visible) {
                Do_Prox_FunctionalBlkHair();
            }
            if(tabOutputHisto.Visible) Do_Histogram();
            if(tabOutputPlot.Visible) Do_Plot();
            if(tabOutputLuxEqPlot.Visible) {
                Do_LuxEqs();
                Do_LuxEqPlot();
            }
            if(tabInputLongDist.Visible) {
                Do_Prox_LongDist();
            }
        }

        public void Do_Plot() {
            // A plot needs logging enabled and at least two log entries, since it reads the entry
            // at `m_Log_Index - 1`.
            if(!m_Log_Enable) return;
            if(m_Log_Index < 2) return;

            // `Pos` wraps the log index into the plot width, so the waves act as a ring buffer.
            // With a width of 500 and an index of 1203, `Pos` is 203 and entry 1202 is drawn
            // there.
            int Pos = m_Log_Index % m_Plot_Width;
            double d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.C0DATA;
            if(m_Plot_Clear_SubAvg) {
                // In subtract-average mode the clear channel is centred at 512 and its deviation
                // amplified 20 times. A reading of 1010 against an average of 1000 plots at 712.
                d = (d - mTSL2771_Sensor.m_Last_CH0_Stats.Avg) * 20 + 512;
            } else d *= m_Plot_Clear_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, Pos, d);

            d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.C1DATA;
            d *= m_Plot_IR_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, Pos, d);
            d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, Pos, d * m_Plot_Prox_Scale);

            d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].ProxStdev;
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, Pos, d * 10);

            d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].ProxDist;
            m_Scope.Replace_Point_Wave(m_Plot_ProxDist_Wave, Pos, d * 5);



            // Lux is divided by 1000 before the lux scale is applied, the same conversion
            // `Update_Plot_Data` uses.
            d = mTSL2771_Sensor.m_LogArr[m_Log_Index - 1].Chip.mAPP_ALS_Data.mLux / 1000.0;
            m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, Pos, d * m_Plot_Lux_Scale);

            // The scope paints into the off-screen bitmap, and only that finished image is copied
            // to the tab's graphics.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }

        public void Do_LuxEqPlot() {
            // Any exception from painting or copying is discarded, so it cannot leave
            // `timer1_Tick` before the timer is re-enabled.
            try {
                m_LuxEqScope.Paint();
                // The bitmap is drawn one third of the tab width in from the left edge.
                int iW = tabOutputLuxEqPlot.Width / 3;
                m_LuxEqPlotScreen.DrawImage(m_OffScreenLuxEqPlotBM, iW, 0);
            } catch { }
        }

        public void Do_Log() {
            if(!m_Log_Enable) return;


            // `Log_Data` returns false once logging is done. The data is then saved under "Log"
            // plus the current index, the log is reset and the start/stop button is flipped back.
            bool bLoggingDone = mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index, nData.Text, nComments.Text, "Log");
           if(!bLoggingDone) {
                Save_Log_Data(ref Chip, "Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            } else {
                TimeSpan ts = System.DateTime.Now - mTSL2771_Sensor.m_LogStart;
                nTimeSpan.Text = ts.TotalMinutes.ToString("F3") + " Minutes";
                // The index advances only after a successful log, and `Do_Plot` and
                // `Update_Plot_Data` read entries below it.
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }

        //INPUTS
        private void tabInputsChanged(object sender, EventArgs e) {
            Update_Input_Tabs();
        }

        public void Update_Input_Tabs() {
            // As with the output tabs, only the visible input tab is refreshed. The lux-equation
            // tab shows the ALS time converted from microseconds to ms with one decimal, plus the
            // current gain multiplier.
            if(tabInputRegister.Visible) Update_Registers();
            if(tabInputFunctional.Visible) Update_Functional();
            if(tabInputsTest_ALSTest.Visible) Update_States_Display();
            if(tabInputLuxEq.Visible) {
                nLuxEq_ATIMEms.Text = (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref  Chip) / 1000.0).ToString("F1");
                nLuxEq_AGAINx.Text = Chip.mDevice.ALS_xGain.ToString();
            }
        }

        private void Update_States_Display() {
            nTestATime.Text = "ATIME " + (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString("F1");
            nTestAGain.Text = "AGain " + Chip.mDevice.ALS_xGain.ToString() + "  ";
        }

        //OUTPUTS
        private void tabOutputsChanged(object sender, EventArgs e) {
            // Opening the register, functional or histogram tab turns auto-gain off, so gain set
            // on those tabs is not overridden.
            if(tabOutputRegister.Visible) {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if(tabOutputFunctional.Visible) {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if(tabOutputHisto.Visible) {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if(tabOutputPlot.Visible) {
                // The plot is rebuilt from the log whenever its tab is shown, because `Do_Plot`
                // only draws while the tab is visible.
                Update_Plot_Data();
            }
        }

        private void Update_Plot_Data() {
            int Num_Plot_Points = m_Plot_Width;
            int Index;
            int i;
            // With more entries than the plot width, only the newest width entries are redrawn at
            // their wrapped positions. Width 500 and index 1203 walk i from 1202 down to 703,
            // which is 500 entries.
            if(m_Log_Index > Num_Plot_Points) {
                i = m_Log_Index - 1;
                for(; i > m_Log_Index - Num_Plot_Points - 1; i--) {
                    Index = i % m_Plot_Width;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, Index, mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.C0DATA * m_Plot_Clear_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, Index, mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.C1DATA * m_Plot_IR_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, Index, mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.Prox * m_Plot_Prox_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, Index, (double)mTSL2771_Sensor.m_LogArr[i].ProxStdev * 10.0);
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, Index, mTSL2771_Sensor.m_LogArr[i].Chip.mAPP_ALS_Data.mLux / 1000.0 * m_Plot_Lux_Scale);
                }
            } else {
                // With no more entries than the width, the entries go straight into positions 0 to
                // `m_Log_Index - 1` without wrapping.
                i = 0;
                for(; i < m_Log_Index; i++) {
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, i, (double)mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.C0DATA * m_Plot_Clear_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, i, (double)mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.C1DATA * m_Plot_IR_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, i, (double)mTSL2771_Sensor.m_LogArr[i].Chip.mDevice.Prox * m_Plot_Prox_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, i, (double)mTSL2771_Sensor.m_LogArr[i].ProxStdev * 10.0);
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, (double)mTSL2771_Sensor.m_LogArr[i].Chip.mAPP_ALS_Data.mLux / 1000.0 * m_Plot_Lux_Scale);
                }
            }
        }

        private void Init_Registers() {
            // Both register tabs are selected first, then every control value is pushed to the
            // device.
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;

            mTSL2771_Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, nRegAEN.Checked);
            mTSL2771_Sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);

            mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
            mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);
            // Each raw time register is written before its `*_Changed` helper. The helper reads
            // the time back to update its ms label and calls `Reset_Timer`, which pauses for two
            // device cycles each time.
            mTSL2771_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.mDevice, (uint)nRegWTIME.Value);
            WaitTime_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_ALS_rTime(ref Chip.mDevice, (uint)nRegATIME.Value);
            ALSTime_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rTime(ref  Chip.mDevice, (uint)nRegPTIME.Value);
            ProxTime_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_AILTL(ref Chip.mDevice, (byte)nRegAILTL.Value);
            mTSL2771_Sensor.HAL_Dev_Set_AILTH(ref Chip.mDevice, (byte)nRegAILTH.Value);
            mTSL2771_Sensor.HAL_Dev_Set_AIHTL(ref Chip.mDevice, (byte)nRegAIHTL.Value);
            mTSL2771_Sensor.HAL_Dev_Set_AIHTH(ref Chip.mDevice, (byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
            mTSL2771_Sensor.HAL_Dev_Set_PILTL(ref Chip.mDevice, (byte)nRegPILTL.Value);
            mTSL2771_Sensor.HAL_Dev_Set_PILTH(ref Chip.mDevice, (byte)nRegPILTH.Value);
            mTSL2771_Sensor.HAL_Dev_Set_PIHTL(ref Chip.mDevice, (byte)nRegPIHTL.Value);
            mTSL2771_Sensor.HAL_Dev_Set_PIHTH(ref Chip.mDevice, (byte)nRegPIHTH.Value);

            mTSL2771_Sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, (byte)nRegPPERS.Value);
            mTSL2771_Sensor.HAL_Dev_Set_APers(ref Chip.mDevice, (byte)nRegAPERS.Value);
            mTSL2771_Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)nRegPPULSE.Value);
            ProxPulse_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.mDevice, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();
            mTSL2771_Sensor.HAL_Dev_Set_ALS_rGain(ref Chip.mDevice, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
            // Auto-gain ends up off after initialisation, so the gain just written from
            // `nRegAGAIN` stays in effect.
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
        }

        private void Update_Registers() {
            // The enable register is read back once, and bits 0x01 to 0x20 map, in order, to
            // power, ALS, prox, wait, ALS interrupt and prox interrupt.
            mTSL2771_Sensor.HAL_Dev_Get_Enable(ref Chip.mDevice);
            nRegPON.Checked = (Chip.mDevice.Enable & 0x01) == 0x01;
            nRegAEN.Checked = (Chip.mDevice.Enable & 0x02) == 0x02;
            nRegPEN.Checked = (Chip.mDevice.Enable & 0x04) == 0x04;
            nRegWEN.Checked = (Chip.mDevice.Enable & 0x08) == 0x08;
            nRegAIEN.Checked = (Chip.mDevice.Enable & 0x10) == 0x10;
            nRegPIEN.Checked = (Chip.mDevice.Enable & 0x20) == 0x20;
            nRegWTIME.Value = mTSL2771_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            nRegATIME.Value = mTSL2771_Sensor.HAL_Dev_Get_ALS_rTime(ref Chip.mDevice);
            nRegPTIME.Value = mTSL2771_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.mDevice);
            nRegAILTL.Value = mTSL2771_Sensor.HAL_Dev_Get_AILTL(ref Chip.mDevice);
            nRegAILTH.Value = mTSL2771_Sensor.HAL_Dev_Get_AILTH(ref Chip.mDevice);
            nRegAIHTL.Value = mTSL2771_Sensor.HAL_Dev_Get_AIHTL(ref Chip.mDevice);
            nRegAIHTH.Value = mTSL2771_Sensor.HAL_Dev_Get_AIHTH(ref Chip.mDevice);
            nRegPILTL.Value = mTSL2771_Sensor.HAL_Dev_Get_PILTL(ref Chip.mDevice);
            nRegPILTH.Value = mTSL2771_Sensor.HAL_Dev_Get_PILTH(ref Chip.mDevice);
            nRegPIHTL.Value = mTSL2771_Sensor.HAL_Dev_Get_PIHTL(ref Chip.mDevice);
            nRegPIHTH.Value = mTSL2771_Sensor.HAL_Dev_Get_PIHTH(ref Chip.mDevice);

            nRegPPERS.Value = mTSL2771_Sensor.HAL_Dev_Get_PPers(ref Chip.mDevice);
            nRegAPERS.Value = mTSL2771_Sensor.HAL_Dev_Get_APers(ref Chip.mDevice);
            nRegWLONG.Checked = mTSL2771_Sensor.Get_Wait_LongB(ref Chip);
            nRegPPULSE.Value = mTSL2771_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice);
            nRegPDRIVE.Value = mTSL2771_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.mDevice);
            nRegPDIODE.Value = mTSL2771_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            nRegAGAIN.Value = mTSL2771_Sensor.HAL_Dev_Get_ALS_rGain(ref Chip.mDevice);
            // The gain-lowered, drive-lowered, offset and sleep-after-interrupt controls are read
            // only when the device flags match a part family that `Check_TSL2x72` or
            // `Check_TMD2x72` accepts.
            if(Check_TSL2x72() || Check_TMD2x72()) {
                if(Check_TSL2x7x_ALS() || Check_TMD2x7x_ALS()) {
                    cbRegALS_AGL.Checked = mTSL2771_Sensor.Get_ALS_Gain_LoweredB(ref Chip);
                }
                if(Check_TSL2x7x_Prox() || Check_TMD2x7x_Prox()) {
                    cbRegProxPDL.Checked = mTSL2771_Sensor.Get_Prox_Drive_LoweredB(ref Chip);
                    byte bOffset = mTSL2771_Sensor.HAL_Dev_Get_Prox_Offset(ref Chip.mDevice);
                    // Bit 7 of the offset byte drives the `cbRegProxOPP` box, and the low seven
                    // bits go to the numeric control. An offset of 133 checks the box and shows 5.
                    if(bOffset >= 128) cbRegProxOPP.Checked = mOPP_checkedOrig = true;
                    nRegProxOffset.Value = bOffset & 0x007F;
                    Reg_Prox_Gain_Changed();
                }
                nRegSAI.Checked = mTSL2771_Sensor.Get_Sleep_After_Interrupt_EnableB(ref Chip);
            }
        }

        private bool Check_TMD2x71() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771);
        }
        private bool Check_TSL2x71() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771);
        }
        private bool Check_TMD2x72() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772);
        }
        private bool Check_TSL2x72() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772);
        }
        private bool Check_TSL2x7x_Prox() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771);
        }
        private bool Check_TMD2x7x_Prox() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771);
        }
        private bool Check_TSL2x7x_ALS() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771);
        }
        private bool Check_TMD2x7x_ALS() {
            return (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 || mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771);
        }

        private void Do_Register_Display_All() {
            nRegCDATA.Text = Chip.mDevice.C0DATA.ToString();
            // Each 16-bit count is shown whole and as hex high and low bytes. A C0DATA of 4660
            // shows "x12" and "x34".
            tRegC0DATAH.Text = "x" + (Chip.mDevice.C0DATA >> 8).ToString("x");
            tRegC0DATAL.Text = "x" + ((Chip.mDevice.C0DATA & 0x00FF)).ToString("x");
            nRegIRDATA.Text = Chip.mDevice.C1DATA.ToString();
            tRegC1DATAH.Text = "x" + (Chip.mDevice.C1DATA >> 8).ToString("x");
            tRegC1DATAL.Text = "x" + ((Chip.mDevice.C1DATA & 0x00FF)).ToString("x");
            nRegPDATA.Text = Chip.mDevice.Prox.ToString();
            tRegPDATAH.Text = "x" + (Chip.mDevice.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + ((Chip.mDevice.Prox & 0x00FF)).ToString("x");

            tRegID.Text = "x" + Chip.mDevice.ID.ToString("x");

            tAIHT.Text = Chip.mDevice.AIHT.ToString();
            tAILT.Text = Chip.mDevice.AILT.ToString();
            tPIHT.Text = Chip.mDevice.PIHT.ToString();
            tPILT.Text = Chip.mDevice.PILT.ToString();

            // Status is read fresh from the device, not taken from the last poll. Its bits 0x01,
            // 0x02, 0x10, 0x20 and 0x40 each drive one text label.
            mTSL2771_Sensor.HAL_Dev_Get_Status(ref Chip.mDevice);
            tRegStatus.Text = "x" + Chip.mDevice.Status.ToString("x");
            if((Chip.mDevice.Status & 0x01) == 0x00) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if((Chip.mDevice.Status & 0x02) == 0x00) tProx_Valid.Text = "Prox Not OK"; else tProx_Valid.Text = "Prox OK";
            if((Chip.mDevice.Status & 0x10) == 0x00) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if((Chip.mDevice.Status & 0x20) == 0x00) tPINT.Text = "PINT False"; else tPINT.Text = "PINT True";
            if((Chip.mDevice.Status & 0x40) == 0x00) tProx_Saturated.Text = "Prox Not Saturated"; else tProx_Saturated.Text = "Prox Saturated";
        }

        private void nPON_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            // Turning power or a measurement enable on or off changes the device's total cycle
            // time, so the poll interval is recomputed. The interrupt enables below leave timing
            // alone and do not call `Reset_Timer`.
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, nRegAEN.Checked);
            Reset_Timer();
        }

        private void nPEN_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            Reset_Timer();
        }

        private void nAIEN_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);
        }

        private void nRegSAI_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Sleep_After_Interrupt_EnableB(ref Chip, nRegSAI.Checked);
        }
        private void nEnable_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 clears all six enable bits and their boxes. Any other index sets power, ALS,
            // prox and wait but leaves both interrupt enables as they were.
            if(nRegEnable.SelectedIndex == 0) {
                mTSL2771_Sensor.Set_Power_OnB(ref Chip, false);
                nRegPON.Checked = false;
                mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, false);
                nRegAEN.Checked = false;
                mTSL2771_Sensor.Set_Prox_EnableB(ref Chip, false);
                nRegPEN.Checked = false;
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
                nRegWEN.Checked = false;
                mTSL2771_Sensor.Set_ALS_Interrupt_EnableB(ref Chip, false);
                nRegAIEN.Checked = false;
                mTSL2771_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, false);
                nRegPIEN.Checked = false;
            } else {
                mTSL2771_Sensor.Set_Power_OnB(ref Chip, true);
                nRegPON.Checked = true;
                mTSL2771_Sensor.Set_ALS_EnableB(ref Chip, true);
                nRegAEN.Checked = true;
                mTSL2771_Sensor.Set_Prox_EnableB(ref Chip, true);
                nRegPEN.Checked = true;
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, true);
                nRegWEN.Checked = true;
            }
        }

        private void nRegWLONG_CheckedChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            // Wait-long changes the displayed wait time, so the label and timer are refreshed.
            WaitTime_Changed();
        }

        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e) {
            // The chosen ms text becomes whole microseconds, so 2.73 ms is sent as 2730 us. The
            // register value the sensor picks is then read back into `nRegWTIME`.
            double ms = m_Util.Convert2Double(nRegWTIME_ms.Text);
            uint us = (uint)(1000 * ms);
            mTSL2771_Sensor.APP_Dev_Set_Wait_Time_us(ref Chip, us);
            nRegWTIME.Value = mTSL2771_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            WaitTime_Changed();
        }

        private void nRegWTIME_ValueChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.mDevice, (uint)nRegWTIME.Value);
            // The ms combo is cleared because a raw register value may not match any listed ms
            // entry.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        private void WaitTime_Changed() {
            int value = 1;
            // With wait-long set, the shown wait time is multiplied by 12. A base of 2.72 ms is
            // shown as 32.64 ms.
            if(mTSL2771_Sensor.Get_Wait_LongB(ref Chip)) value = 12;
            tRegWTIME_ms.Text = (value * (mTSL2771_Sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000.0)) + " ms";
            // The numeric control is re-synced from the device after each wait change, and then
            // the poll interval is recomputed.
            nRegWTIME.Value = mTSL2771_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            Reset_Timer();
        }


        private void ALSTime_Changed() {
            // The ALS time is shown in ms without rounding, and the timer is reset because it
            // changes the device's total cycle time.
            tRegATIME_ms.Text = (mTSL2771_Sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0) + " ms";
            Reset_Timer();
        }

        private void nATIME_Reg_ValueChanged(object sender, EventArgs e) {
            mTSL2771_Sensor.HAL_Dev_Set_ALS_rTime(ref Chip.mDevice, (uint)nRegATIME.Value);
            // The ms text is cleared for the same reason as for the wait time: a raw ATIME value
            // may not match any listed entry.
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }

        private void nRegATIME_ms_SelectedIndexChanged(object sender, EventArgs e) {
            // Converted to whole microseconds like the wait time; the ATIME register the sensor
            // chose is read back into `nRegATIME`.
            double ms = m_Util.Convert2Double(nRegATIME_ms.Text);
            uint us = (uint)(1000 * ms);
            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, us);
            nRegATIME.Value = mTSL2771_Sensor.HAL_Dev_Get_ALS_rTime(ref Chip.mDevice);
            ALSTime_Changed();
        }

        private void nRegAILTL_ValueChanged(object sender, EventArgs e) {
            // Only the low threshold byte is written here; `nRegAIT_TextChanged` then refreshes
            // the combined threshold display.
            mTSL2771_Sensor.HAL_Dev_Set_AILTL(ref Chip.mDevice, (byte)nRegAILTL.Value);
            nRegAIT_TextChanged();
        }

    }//end form
}//end namespace
