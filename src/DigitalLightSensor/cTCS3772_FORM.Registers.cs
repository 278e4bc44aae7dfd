/*
 * Lets the user read and write a sensor's registers through the GUI and plots and logs its
 * readings, with every value passing through the shared Chip state and the mTCS3772_Sensor object.
 * Register handlers write a control's value to the device with a HAL or APP_DEV setter, then read
 * the device back so the form shows what the device holds. Changes that affect timing end in
 * Reset_Timer. Do_Log adds one entry to the sensor's log array and advances m_Log_Index. Do_Plot
 * then draws entry m_Log_Index - 1 onto waves that Init_Plot must have created first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Disposes the proximity tabs, controls and group boxes. After this runs, code that still
        /// touches them must not run on this form: Do_Register_Display_All writes tProx_Valid and
        /// tPINT, and Update_Registers writes nRegPEN and nRegPIEN.
        /// </summary>
        private void Dispose_Prox()
        {
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();
            tabOutputHisto.Dispose();
            nRegPIEN.Dispose();
            nRegPEN.Dispose();
            tProx_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearProxInt.Dispose();
            tPINT.Dispose();
            gRegOutProx.Dispose();
            gFunctProxSensor.Dispose();
            gOutFunctProx.Dispose();
            cbProxScale.Dispose();
        }
        //=======================|
        // Init Plots
        //=======================|
        private void Init_Plot()
        {
            // The tab's handle must exist before CreateGraphics, and the tab's size at this moment
            // fixes the bitmap size for the rest of the form's life.
            tabOutputPlot.Create_Handles();
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);
            // Drawing goes to m_OffScreenPlotBM and is copied to the screen in one DrawImage call
            // in Do_Plot.
            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);

            // The usable plot width is the bitmap width minus the scope's left and right margins,
            // and it is one x step per log entry. For example, a 600-pixel bitmap with 40 and 20
            // pixel margins gives 540 points per sweep.
            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            // The x axis spans the plot width in points and the y axis spans 0 to 1024, so each
            // channel's scale factor must bring its reading into that range.
            m_Scope.Set_Scale(0, m_Plot_Width, 0, 1024);

            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Red_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Green_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Blue_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Prox_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            // The lux wave is created only when m_Lux_Flag is set, and Do_Plot tests the same flag
            // before using it, so the two checks must stay in step.
            if (m_Lux_Flag) m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            // The scale checks run after the waves exist, because they set the m_Plot_*_Scale
            // factors that Do_Plot multiplies by.
            Check_Clear_Scale();
            Check_RGB_Scale();
            Check_Prox_Scale();
        }
        public void Do_HSV()
        {
        }
        public void Do_Plot()
        {
            // Nothing is drawn until logging is on and at least two entries have been logged.
            if (!m_Log_Enable) return;
            if (m_Log_Index < 2) return;

            // The x position wraps, so the trace overwrites itself sweep after sweep. With a width
            // of 540 and m_Log_Index 545, the point lands at x = 5.
            int PlotX = (int)(m_Log_Index % m_Plot_Width);

            // Do_Log increments m_Log_Index after storing an entry, so index - 1 is the newest
            // logged sample.
            double YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].Chip.Device.Clear;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, PlotX, YData * m_Plot_Clear_Scale);

            YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].Chip.Device.Color.Red;
            m_Scope.Replace_Point_Wave(m_Plot_Red_Wave, PlotX, YData * m_Plot_RGB_Scale);

            YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].Chip.Device.Color.Green;
            m_Scope.Replace_Point_Wave(m_Plot_Green_Wave, PlotX, YData * m_Plot_RGB_Scale);

            YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].Chip.Device.Color.Blue;
            m_Scope.Replace_Point_Wave(m_Plot_Blue_Wave, PlotX, YData * m_Plot_RGB_Scale);

            YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].Chip.Device.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, PlotX, YData * m_Plot_Prox_Scale);

            // The proximity standard deviation uses the proximity scale, so it plots in the same
            // units as the proximity trace.
            YData = (double)mTCS3772_Sensor.m_LogArr[(m_Log_Index - 1)].ProxStdev;
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, PlotX, YData * m_Plot_Prox_Scale);

            if (m_Lux_Flag)
            {
                // Lux is taken from the live Chip.APP_Color_Data and not from the log array, and
                // it is divided by 1000 before the lux scale is applied.
                YData = (Chip.APP_Color_Data.mLux) / 1000.0;
                m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, PlotX, YData * m_Plot_Lux_Scale);
            }
            // Paint renders every wave into the off-screen bitmap, and the next line copies the
            // finished frame to the tab in one step.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }

        //=======================|
        // Log Last log entry
        //=======================|
        public void Do_Log()
        {
            // When logging is off, this does nothing and m_Log_Index stays unchanged.
            if (!m_Log_Enable) return;

            //Log Last event 
            bool ss = mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index, nData.Text, nComments.Text, "Log", 0, 0);

            // A false result from Log_Data ends the run. The log is saved under "Log" plus the
            // current index, the log state is reset, and the start/stop button is toggled back.
            if (!ss)
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            }
            else
            {
                // Elapsed time is measured from the sensor's m_LogStart and shown in minutes with
                // three decimals. For example, 90 seconds shows as "1.500 Minutes".
                double LogTime = (DateTime.Now - mTCS3772_Sensor.m_LogStart).TotalMinutes;
                nTimeSpan.Text = LogTime.ToString("F3") + " Minutes";

                // The index is advanced only after a successful entry, which keeps Do_Plot's index
                // - 1 pointing at real data.
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }

        /// <summary>
        /// Each test is a separate if, so every visible input tab is refreshed from the device or
        /// its data when the selection changes.
        /// </summary>
        private void tabInputsChanged(object sender, EventArgs e)
        {
            if (tabInputRegister.Visible)
            {
                Update_Registers();
            }

            if (tabInputFunctional.Visible)
                Update_Functional();

            if (tabALSTest.Visible)
                Update_States_Display(ref Chip);

            if (tabInputNano.Visible)
            {
                Sync_TestA_Data();
            }

            if (tabInputLuxMatrix.Visible)
            {
                UpdateInputLuxCoefs();
            }

            if (tabInputLux.Visible)
            {
                Update_Lux_Input_Tab();
            }
        }

        private void tabOutputsChanged(object sender, EventArgs e)
        {
            // Viewing the register, functional or histogram output tab turns automatic gain off,
            // so the gain shown in the registers is not changed behind the user's back.
            if (tabOutputRegister.Visible)
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false;   //TURN OFF THE AUTO GAIN FUNCTION
            }

            if (tabOutputFunctional.Visible)
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false;   //TURN OFF THE AUTO GAIN FUNCTION
            }

            if (tabOutputHisto.Visible)
            {
                Chip.APP_Color_Setup.Auto_Gain_Enable = false;   //TURN OFF THE AUTO GAIN FUNCTION
            }

            if (tabOutputPlot.Visible)
            {
                // Only the plot tab refreshes its data. The other output tabs change state only.
                Update_Plot_Data();
            }
        }

        //======================================|
        // REGISTERS
        //======================================|

        private void Update_Registers()
        {
            // ENABLE is read from the device once into Chip.Device.Enable, then each bit sets one
            // checkbox. For example, Enable = 0x0B checks PON, AEN and WEN and clears PEN, AIEN
            // and PIEN.
            mTCS3772_Sensor.HAL_Dev_Get_Enable(ref Chip.Device);
            nRegPON.Checked = ((Chip.Device.Enable & 0x01) == 0x01);
            nRegAEN.Checked = ((Chip.Device.Enable & 0x02) == 0x02);
            nRegPEN.Checked = ((Chip.Device.Enable & 0x04) == 0x04);
            nRegWEN.Checked = ((Chip.Device.Enable & 0x08) == 0x08);
            nRegAIEN.Checked = ((Chip.Device.Enable & 0x10) == 0x10);
            nRegPIEN.Checked = ((Chip.Device.Enable & 0x20) == 0x20);

            // Each numeric control gets the raw register value from the device, not a time in
            // milliseconds.
            nRegWTIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            nRegATIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Color_rTime(ref Chip.Device);
            nRegPTIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.Device);

            nRegAILTL.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_AILTL(ref Chip.Device);
            nRegAILTH.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_AILTH(ref Chip.Device);
            nRegAIHTL.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_AIHTL(ref Chip.Device);
            nRegAIHTH.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_AIHTH(ref Chip.Device);

            nRegPILTL.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_PILTL(ref Chip.Device);
            nRegPILTH.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_PILTH(ref Chip.Device);
            nRegPIHTL.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_PIHTL(ref Chip.Device);
            nRegPIHTH.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_PIHTH(ref Chip.Device);

            nRegPPERS.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_PPers(ref Chip.Device);
            nRegAPERS.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_APers(ref Chip.Device);

            // The long-wait flag is read through the Chip-level getter rather than a HAL register
            // getter.
            nRegWLONG.Checked = mTCS3772_Sensor.Get_Wait_LongB(ref Chip);
            nRegPPULSE.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
            nRegPDRIVE.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.Device);
            nRegPDIODE.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.Device);
            nRegPGAIN.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_rGain(ref Chip.Device);
            nRegAGAIN.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
        }

        private void Update_Functional()
        {
            // Microseconds are turned into whole milliseconds by integer division, so 2399 us
            // shows as 2.
            UInt32 TimeMS = (mTCS3772_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000);
            nFcnALSTime.Text = TimeMS.ToString();
            nFcnATime.Text = TimeMS.ToString() + " ms";

            TimeMS = (mTCS3772_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000);
            nFcnWaitTime.Text = TimeMS.ToString();
            nFcnWTime.Text = TimeMS.ToString() + " ms";

            // The proximity time shown is the proximity integration time plus the pulse time, in
            // milliseconds with two decimals.
            double TimeMS2 = (mTCS3772_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) + mTCS3772_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000;
            nFcnProxTime.Text = TimeMS2.ToString("F2") + " ms";

            nFcnALSGain.Text = mTCS3772_Sensor.HAL_Dev_Get_Color_xGain(ref Chip.Device).ToString();
            nFcnProxDiode.Text = mTCS3772_Sensor.Get_Prox_Diode_Type(ref Chip);

            // The power combo index comes from the sensor. The helpers that follow refresh the
            // power-dependent display and the proximity thresholds.
            nFcnProxPower.SelectedIndex = (int)mTCS3772_Sensor.Get_Prox_Power_Index(ref Chip);
            ProxPower_Changed_Functional();
            Update_Prox_Thresholds();
            tFcnDGF.Text = Chip.APP_Color_Setup.DGF.ToString();
        }

        /// <summary>
        /// Pushes every register control's current value to the device, calling the matching
        /// *_Changed helper after each write so the derived time, gain and drive displays match. It
        /// ends with automatic gain off, so the gain just written stays in force.
        /// </summary>
        private void Init_Registers()
        {
            Tabs.SelectedTab = tabInputRegister;
            tabOutput.SelectedTab = tabOutputRegister;

            mTCS3772_Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            mTCS3772_Sensor.Set_Color_EnableB(ref Chip, nRegAEN.Checked);
            mTCS3772_Sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            mTCS3772_Sensor.Set_Color_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
            mTCS3772_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);

            // Each write goes to Chip.Device first, then its helper reads it back. If the order is
            // reversed, the display shows the old value.
            mTCS3772_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, (uint)nRegWTIME.Value);
            WaitTime_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_Color_rTime(ref Chip.Device, (uint)nRegATIME.Value);
            ALSTime_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_Prox_rTime(ref Chip.Device, (uint)nRegPTIME.Value);
            ProxTime_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte)nRegAILTL.Value);
            mTCS3772_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte)nRegAILTH.Value);
            mTCS3772_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte)nRegAIHTL.Value);
            mTCS3772_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte)nRegAIHTH.Value);
            // This call only recomputes the combined 16-bit color threshold texts from the four
            // byte controls. Nothing similar follows the proximity threshold writes below.
            nRegAIT_TextChanged();

            mTCS3772_Sensor.HAL_Dev_Set_PILTL(ref Chip.Device, (byte)nRegPILTL.Value);
            mTCS3772_Sensor.HAL_Dev_Set_PILTH(ref Chip.Device, (byte)nRegPILTH.Value);
            mTCS3772_Sensor.HAL_Dev_Set_PIHTL(ref Chip.Device, (byte)nRegPIHTL.Value);
            mTCS3772_Sensor.HAL_Dev_Set_PIHTH(ref Chip.Device, (byte)nRegPIHTH.Value);

            mTCS3772_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, (byte)nRegPPERS.Value);
            mTCS3772_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte)nRegAPERS.Value);

            mTCS3772_Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)nRegPPULSE.Value);
            ProxPulse_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.Device, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();

            mTCS3772_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();

            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
        }

        /// <summary>
        /// Shows each 16-bit reading as a decimal number plus its high and low bytes in hex. For
        /// example, Clear = 4660 (0x1234) shows "x12" and "x34".
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCDATA.Text = Chip.Device.Clear.ToString();
            tRegCDATAH.Text = "x" + (Chip.Device.Clear >> 8).ToString("x");
            tRegCDATAL.Text = "x" + (Chip.Device.Clear & 0xFF).ToString("x");

            nRegRDATA.Text = Chip.Device.Color.Red.ToString();
            tRegRDATAH.Text = "x" + (Chip.Device.Color.Red >> 8).ToString("x");
            tRegRDATAL.Text = "x" + (Chip.Device.Color.Red & 0xFF).ToString("x");

            nRegGDATA.Text = Chip.Device.Color.Green.ToString();
            tRegGDATAH.Text = "x" + (Chip.Device.Color.Green >> 8).ToString("x");
            tRegGDATAL.Text = "x" + (Chip.Device.Color.Green & 0xFF).ToString("x");

            nRegBDATA.Text = Chip.Device.Color.Blue.ToString();
            tRegBDATAH.Text = "x" + (Chip.Device.Color.Blue >> 8).ToString("x");
            tRegBDATAL.Text = "x" + (Chip.Device.Color.Blue & 0xFF).ToString("x");

            nRegPDATA.Text = Chip.Device.Prox.ToString();
            tRegPDATAH.Text = "x" + (Chip.Device.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + (Chip.Device.Prox & 0xFF).ToString("x");

            tRegID.Text = "x" + Chip.Device.ID.ToString("x");

            tAIHT.Text = Chip.Device.AIHT.ToString();
            tAILT.Text = Chip.Device.AILT.ToString();

            tPIHT.Text = Chip.Device.PIHT.ToString();
            tPILT.Text = Chip.Device.PILT.ToString();

            // STATUS bits 0, 1, 4 and 5 drive the color-valid, proximity-valid, color-interrupt
            // and proximity-interrupt texts. Other bits appear only in the raw hex text.
            tRegStatus.Text = "x" + Chip.Device.Status.ToString("x");
            if ((Chip.Device.Status & 0x01) == 0) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if ((Chip.Device.Status & 0x02) == 0) tProx_Valid.Text = "Prox Not OK"; else tProx_Valid.Text = "Prox OK";
            if ((Chip.Device.Status & 0x10) == 0) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if ((Chip.Device.Status & 0x20) == 0) tPINT.Text = "PINT False"; else tPINT.Text = "PINT True";
        }

        /// <summary>
        /// The enable checkboxes that change what is measured or when also restart the timer. The
        /// two interrupt-enable handlers below do not.
        /// </summary>
        private void nPON_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Color_EnableB(ref Chip, nRegAEN.Checked);
            Reset_Timer();
        }

        private void nPEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            Reset_Timer();
        }

        private void nAIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Color_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);
        }

        private void nEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears all six enable bits. Any other index sets only power, color,
            // proximity and wait, and leaves both interrupt enables as they were.
            if (nRegEnable.SelectedIndex == 0)  //idle state
            {
                mTCS3772_Sensor.Set_Power_OnB(ref Chip, false);
                // The checkbox is updated after each device write, so the control matches the bit
                // just written.
                nRegPON.Checked = false;

                mTCS3772_Sensor.Set_Color_EnableB(ref Chip, false);
                nRegAEN.Checked = false;

                mTCS3772_Sensor.Set_Prox_EnableB(ref Chip, false);
                nRegPEN.Checked = false;

                mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, false);
                nRegWEN.Checked = false;

                mTCS3772_Sensor.Set_Color_Interrupt_EnableB(ref Chip, false);
                nRegAIEN.Checked = false;

                mTCS3772_Sensor.Set_Prox_Interrupt_EnableB(ref Chip, false);
                nRegPIEN.Checked = false;
            }
            else
            {
                mTCS3772_Sensor.Set_Power_OnB(ref Chip, true);
                nRegPON.Checked = true;

                mTCS3772_Sensor.Set_Color_EnableB(ref Chip, true);
                nRegAEN.Checked = true;

                mTCS3772_Sensor.Set_Prox_EnableB(ref Chip, true);
                nRegPEN.Checked = true;

                mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, true);
                nRegWEN.Checked = true;
            }
        }

        private void chSatDet_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_SatDetB(ref Chip, chSatDet.Checked);
        }

        private void nRegWLONG_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            // The long-wait flag changes the effective wait time, so the wait display must be
            // recomputed.
            WaitTime_Changed();
        }

        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is in milliseconds. Multiplying by 1000 and casting drops any
            // fraction of a microsecond, so "2.4" becomes 2400 us.
            UInt32 TimeInuS = (UInt32)(1000.0 * m_Util.Convert2Double(nRegWTIME_ms.Text));

            // The application-level setter chooses the register value for the requested time. The
            // next line reads that value back into the raw control.
            mTCS3772_Sensor.APP_DEV_Set_Wait_Time_us(ref Chip, TimeInuS);
            nRegWTIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            WaitTime_Changed();
        }

        private void nRegWTIME_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, (uint)nRegWTIME.Value);
            // After a raw register edit, the millisecond preset no longer describes the register,
            // so its text is cleared.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        private void WaitTime_Changed()
        {
            
            int mult = 1;
            // With long wait set, the displayed wait is twelve times the base time. For example, a
            // base of 2400 us shows as 28.8 ms.
            if (mTCS3772_Sensor.Get_Wait_LongB(ref Chip)) mult = 12;

            tRegWTIME_ms.Text = (mult * (mTCS3772_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000.0)).ToString() + " ms";

            // The raw control is reloaded from the device so it shows the value actually stored.
            nRegWTIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            Reset_Timer();
        }

        private void ALSTime_Changed()
        {
            // Dividing by 1000.0 keeps the fraction, so 2400 us shows as "2.4 ms".
            tRegATIME_ms.Text = (mTCS3772_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0).ToString() + " ms";
            Reset_Timer();
        }

        private void nATIME_Reg_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Color_rTime(ref Chip.Device, (uint)nRegATIME.Value);
            // Clearing the ms preset text marks that the time was set from the raw register.
            nRegATIME_ms.Text = "";

            ALSTime_Changed();
        }

        private void nATIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same millisecond-to-microsecond conversion as the wait preset, followed by a
            // read-back of the raw register the setter picked.
            UInt32 TimeInuS = (UInt32)(1000.0 * m_Util.Convert2Double(nRegATIME_ms.Text));

            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, TimeInuS);
            nRegATIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Color_rTime(ref Chip.Device);
            ALSTime_Changed();
        }

        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {
            // Each threshold byte is written on its own. The combined value shown in tAILT and
            // tAIHT is refreshed only by nRegAIT_TextChanged.
            mTCS3772_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte)nRegAILTL.Value);
        }

        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte)nRegAILTH.Value);
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte)nRegAIHTL.Value);
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte)nRegAIHTH.Value);
        }

        /// <summary>
        /// Joins each threshold's high and low byte controls into one 16-bit value. For example, H
        /// = 0x01 and L = 0x2C give 300.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
            byte H = (byte)nRegAILTH.Value;
            byte L = (byte)nRegAILTL.Value;
            UInt16 Z = (UInt16)((H << 8) + L);
            tAILT.Text = Z.ToString();

            H = (byte)nRegAIHTH.Value;
            L = (byte)nRegAIHTL.Value;
            Z = (UInt16)((H << 8) + L);
            tAIHT.Text = Z.ToString();
        }

        private void nRegPILTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_PILTL(ref Chip.Device, (byte)nRegPILTL.Value);
        }

        private void nRegPILTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_PILTH(ref Chip.Device, (byte)nRegPILTH.Value);
        }

        private void nRegPIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_PIHTL(ref Chip.Device, (byte)nRegPIHTL.Value);
        }

        private void nRegPIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_PIHTH(ref Chip.Device, (byte)nRegPIHTH.Value);
        }

        /// <summary>
        /// The same high/low byte join as the color thresholds, applied to the proximity low and
        /// high thresholds.
        /// </summary>
        private void nRegPIT_TextChanged()
        {
            byte H = (byte)nRegPILTH.Value;
            byte L = (byte)nRegPILTL.Value;
            UInt16 Z = (UInt16)((H << 8) + L);
            tPILT.Text = Z.ToString();

            H = (byte)nRegPIHTH.Value;
            L = (byte)nRegPIHTL.Value;
            Z = (UInt16)((H << 8) + L);
            tPIHT.Text = Z.ToString();
        }

        private void nRegPPERS_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, (byte)nRegPPERS.Value);
        }

        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte)nRegAPERS.Value);
        }

        /// <summary>
        /// Dumps 96 consecutive register bytes, 0x80 through 0xDF, as hex, 16 bytes per line with a
        /// blank separator between the blocks.
        /// </summary>
        private void bRegReadRaw_Click(object sender, EventArgs e)
        {
            Byte[] RBufTemp = new Byte[65];

            tRegReadRaw.Text = "";

            // read a block at a time so register pointer auto inc works

            mTCS3772_Sensor.HAL_I2C_ReadRegBytes(0x80, 32, RBufTemp);

            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += RBufTemp[i].ToString("X2") + " ";

                // A line break after byte 15 splits each 32-byte block into two rows of 16.
                if (i == 15)
                    tRegReadRaw.Text += "\n\r";
            }

            tRegReadRaw.Text += "\n\r";


            mTCS3772_Sensor.HAL_I2C_ReadRegBytes(0xA0, 32, RBufTemp);

            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += RBufTemp[i].ToString("X2") + " ";

                if (i == 15)
                    tRegReadRaw.Text += "\n\r";
            }

            tRegReadRaw.Text += "\n\r";


            // The third block ends without a trailing separator, so the text stops right after its
            // last byte.
            mTCS3772_Sensor.HAL_I2C_ReadRegBytes(0xC0, 32, RBufTemp);

            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += RBufTemp[i].ToString("X2") + " ";

                if (i == 15)
                    tRegReadRaw.Text += "\n\r";
            }
        }

        private void nRegPTIME_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Prox_rTime(ref Chip.Device, (uint)nRegPTIME.Value);
            ProxTime_Changed();
        }

        private void ProxTime_Changed()
        {
            // Shows the proximity integration time in milliseconds, then rescales both threshold
            // sliders to the new maximum count.
            tRegPTIME_ms.Text = (mTCS3772_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) / 1000.0).ToString() + " ms";

            // The maximum proximity count is Prox_xTime times 1024 minus 1, capped at 65535. For
            // example, Prox_xTime = 4 gives 4095, and 64 or more gives 65535.
            m_Max_Prox_Threshold = (UInt32)Math.Min((int)Chip.Device.Prox_xTime * 1024 - 1, 65535);
            // Both sliders keep their relative position while their range changes, and the
            // rescaled values become the new detect and release thresholds.
            m_Prox_Detect_Threshold = (UInt32)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (UInt32)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);

            Reset_Timer();
        }

        /// <summary>
        /// Moves a slider to a new range while keeping its relative position. Because the old span
        /// has 1 added in the divisor, pct is always below 1, so the new value never exceeds
        /// newMax. For example, min 1, max 100 and value 51 give pct = 50/100 = 0.5. With a new
        /// range of 1 to 1023, the value becomes 1 + (int)(0.5 * 1023) = 512.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax)
        {
            //determine the percentage the sldr is set at
            double pct = ((double)(bar.Value - bar.Minimum)) / (((double)(bar.Maximum - bar.Minimum)) + 1);

            //update to new min max
            bar.Minimum = newMin;
            bar.Maximum = newMax; //update max to new max

            //update the value to same slider pct setting
            int val = (bar.Minimum + ((int)(pct * (((double)(newMax - newMin)) + 1))));
            bar.Value = val;

            return val;
        }

        private void nRegPTIME_ms_Click(object sender, EventArgs e)
        {
            // Sets the proximity time to a fixed 2720 us through the application layer, then shows
            // the raw register value it produced.
            mTCS3772_Sensor.APP_DEV_Set_Prox_Time_us(ref Chip, 2720);
            nRegPTIME.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.Device);
            ProxTime_Changed();
        }

        private void nRegPPULSE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)nRegPPULSE.Value);
            // The pulse-count preset text is cleared because the count now comes from the raw
            // control.
            nRegPPULSE_X.Text = "";
            ProxPulse_Changed();
        }

        private void nRegPPULSE_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preset text is parsed as a number and cast to a byte. Any fractional part is
            // dropped, and the raw control is set to match.
            byte Val = (byte)(m_Util.Convert2Double(nRegPPULSE_X.Text));
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, Val);

            nRegPPULSE.Value = (decimal)Val;
            ProxPulse_Changed();
        }

        private void ProxPulse_Changed()
        {
            // Shows the total pulse time for the current pulse count in whole microseconds.
            nRegPPULSE_us.Text = mTCS3772_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip).ToString("F0") + " uS";
            Reset_Timer();
        }

        private void nRegPDRIVE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.Device, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
        }

        private void ProxDrive_Changed()
        {
            // The drive current text comes from Chip.Device.Prox_Drive_mA, as held after the
            // setter ran.
            tRegPDRIVE_mA.Text = Chip.Device.Prox_Drive_mA.ToString() + " mA";

            //Return the value used inthe device, not the number typed by the user
            byte Oset = mTCS3772_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.Device);
            nRegPDRIVE.Value = Oset;
        }

        private void nRegPDIODE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }

        private void ProxDiode_Changed()
        {
            // Return the value used in the device, not the number typed by the user
            byte Set = mTCS3772_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.Device);
            nRegPDIODE.Value = Set;
            // The diode type text is read from the sensor after the register write, so it matches
            // the device setting.
            tRegPDIODE.Text = mTCS3772_Sensor.Get_Prox_Diode_Type(ref Chip);
        }

        private void nRegPGAIN_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.Device, (byte)nRegPGAIN.Value);
            ProxGain_Changed();
        }

        private void ProxGain_Changed()
        {
            // Reading the gain back makes the control show the value the device accepted, the same
            // pattern used for drive and diode.
            byte Gain = mTCS3772_Sensor.HAL_Dev_Get_Prox_rGain(ref Chip.Device);

            nRegPGAIN.Value = Gain;
        }

        private void nAGAIN_ValueChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        private void Reg_ALSGain_Changed()
        {
            // The gain multiplier is shown both as a label and as the preset combo's text, so the
            // two agree.
            tAGAIN.Text = Chip.Device.ALS_xGain.ToString() + " X";
            nRegAGAIN_X.Text = tAGAIN.Text;

            // The raw gain control is reloaded from the device after each change.
            nRegAGAIN.Value = (decimal)mTCS3772_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
        }

        private void bRegCtlClearProxInt_Click(object sender, EventArgs e)
        {
            // Clears the proximity interrupt on the device. The displayed PINT text changes only
            // on the next call to Do_Register_Display_All.
            mTCS3772_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }

        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            mTCS3772_Sensor.HAL_Dev_Clear_Color_Interrupt();
        }

        private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
        {
            // Clears the color and proximity interrupts with one call.
            mTCS3772_Sensor.HAL_Dev_Clear_Both_Interrupt();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            // Re-sends every register control's current value to the device. Reset_Timer runs
            // again here after all the writes, even though several helpers already called it.
            Init_Registers();
            Reset_Timer();
        }
    }
}
