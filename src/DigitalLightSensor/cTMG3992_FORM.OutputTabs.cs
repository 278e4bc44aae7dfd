/*
 * Refreshes the sensor GUI and manages its plots, gesture FIFO dump, EEPROM linked list and tab
 * layout for one partial form class. On each refresh, Do_Tabs updates only the selected output tab
 * and the selected input tab, reading values from the shared Chip state and the mTMG3992_Sensor
 * object. Init_Plot must run before any plot method, because it creates the cLineChart wrappers
 * and the line handles those methods write into. EEPROM handling goes from Check_EEPROM_Init
 * either to Init_EEPROM, which rebuilds the list, or to Read_PARAMS, which hands the stored script
 * lines to Scriptor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Collections.Generic;
using System.Linq;

using lanvoVel;
using lanvoVel.APIStructures;

using AxMG17MotorLib;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Records the refresh time in last_Do_Tabs, then runs one branch for tcOutput and one
        /// independent branch for tcInput. Tab pages that are not selected are not touched, so
        /// their controls keep old values until selected again. An output tab missing from the
        /// chain, such as tabOutputGesture, gets no update here.
        /// </summary>
        private void Do_Tabs()
        {
            last_Do_Tabs = DateTime.Now;

            if (tcOutput.SelectedTab == tabOutputReg)
            {
                UpdateOutputRegTab();
            }
            else if (tcOutput.SelectedTab == tabOutputFunc)
            {
                UpdateOutputFuncTab();
            }
            else if (tcOutput.SelectedTab == tabOutputFIFO)
            {
                UpdateOutputFIFOTab();
            }
            else if (tcOutput.SelectedTab == tabOutputIRBEAM)
            {
                UpdateOutputIRBEAMTab();
            }
            else if (tcOutput.SelectedTab == tabOutputRemote)
            {
                UpdateOutputRemoteTab();
            }
            else if (tcOutput.SelectedTab == tabOutputPlotColor)
            {
                Do_Color_Plot();
            }
            else if (tcOutput.SelectedTab == tabOutputPlotProx)
            {
                mProxChart.Redraw();
            }
            else if (tcOutput.SelectedTab == tabOutputProxHisto)
            {
                Do_ProxHisto();
            }
            else if (tcOutput.SelectedTab == tabOutputGPlotNSEW)
            {
                mNSEW_Chart.Redraw();
            }

            if (tcInput.SelectedTab == tabInputGesture)
            {
                nOffset_RegisterN.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N).ToString();
                nOffset_RegisterS.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S).ToString();
                nOffset_RegisterW.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W).ToString();
                nOffset_RegisterE.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E).ToString();

                nPeak_ScaleN.Text = Chip.APP_Gesture_AP_Setup.NSEW_Scale100.North.ToString() + "%";
                nPeak_ScaleS.Text = Chip.APP_Gesture_AP_Setup.NSEW_Scale100.South.ToString() + "%";
                nPeak_ScaleW.Text = Chip.APP_Gesture_AP_Setup.NSEW_Scale100.West.ToString() + "%";
                nPeak_ScaleE.Text = Chip.APP_Gesture_AP_Setup.NSEW_Scale100.East.ToString() + "%";
            }
            else if (tcInput.SelectedTab == tabInputReg)
            {
                // mLoadingData stays raised while the NumericUpDown values are assigned, so
                // handlers that test it (miPowerLEDOn_Click does) ignore these programmatic
                // changes. NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                // outside the control's Minimum..Maximum, and in that case the flag is not
                // cleared.
                mLoadingData = true;

                nud_gesture_goffsetN.Value = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N);
                int S = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S);
                nud_gesture_goffsetS.Value = S;
                nud_gesture_goffsetW.Value = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W);
                nud_gesture_goffsetE.Value = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E);

                nud_prox_offsetNE.Value = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_NE);
                nud_prox_offsetSW.Value = m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_SW);
                mLoadingData = false;
            }
            else if (tcInput.SelectedTab == tabInputAdapt)
            {
                Display_Baseline_GData();

                nGNorthOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N).ToString();
                nGSouthOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S).ToString();
                nGWestOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W).ToString();
                nGEastOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E).ToString();

                Display_OffsetScale_GData();

            }

        }

        private void UpdateOutputRegTab()
        {
            // Status bits are shown most significant first: bit 7 CPSAT down to bit 0 AVALID. Each
            // mask-and-shift gives 0 or 1, which picks the off or on image in ilOnOff. For
            // example, status 0x42 lights PSAT and PVALID and leaves the others off.
            byte status = Chip.Device.Status;
            pbCPSAT.Image = ilOnOff.Images[(status & 0x80) >> 7];
            pbPSAT.Image = ilOnOff.Images[(status & 0x40) >> 6];
            pbPINT.Image = ilOnOff.Images[(status & 0x20) >> 5];
            pbAINT.Image = ilOnOff.Images[(status & 0x10) >> 4];
            pbRINT.Image = ilOnOff.Images[(status & 0x08) >> 3];
            pbGINT.Image = ilOnOff.Images[(status & 0x04) >> 2];
            pbPVALID.Image = ilOnOff.Images[(status & 0x02) >> 1];
            pbAVALID.Image = ilOnOff.Images[(status & 0x01) >> 0];

            l_outTab_reg_prox_pdata_value.Text = Chip.Device.Prox.ToString();

            // Transparent marks a flag read live from the device in the active mode. Salmon marks
            // a value taken from a shadow copy because that mode is not active.
            Color iColor;
            Color color1 = Color.Transparent;
            Color color2 = Color.Salmon;
            // ISTATUS is read from the device only in IRBEAM mode; otherwise the mIRBeamShadow
            // copy is shown.
            if (mSysMode == SysMode.IRBEAM)
            {
                status = mTMG3992_Sensor.HAL_Dev_Get_rISTATUS(ref Chip.Device);
                iColor = color1;
            }
            else
            {
                status = mIRBeamShadow.ISTATUS;
                iColor = color2;
            }
            pbIINT.Image = ilOnOff.Images[(status & 0x02) >> 1];
            lab_IINT.BackColor = iColor;
            pbIBUSY.Image = ilOnOff.Images[(status & 0x01) >> 0];
            lab_IBUSY.BackColor = iColor;

            // The remote status is handled the same way: it is read live in REMOTE mode, and
            // mRemoteShadow.RSTATUS is shown otherwise.
            if (mSysMode == SysMode.REMOTE)
            {
                status = mTMG3992_Sensor.HAL_Dev_Get_Remote_Status(ref Chip.Device);
                iColor = color1;
            }
            else
            {
                status = mRemoteShadow.RSTATUS;
                iColor = color2;
            }
            pbRINT.Image = ilOnOff.Images[(status & 0x02) >> 1];
            lab_RINT.BackColor = iColor;
            pbRBUSY.Image = ilOnOff.Images[(status & 0x01) >> 0];
            lab_RBUSY.BackColor = iColor;

            // GStatus comes from the cached Chip.Device without a new read; GAP mode affects only
            // the label background.
            status = Chip.Device.GStatus;

            color1 = Color.Transparent;
            color2 = Color.Salmon;

            if (mSysMode == SysMode.GAP)
            {
                iColor = color1;
            }
            else
            {
                iColor = color2;
            }
            pbGFOV.Image = ilOnOff.Images[(status & 0x02) >> 1];
            lab_GFOV.BackColor = iColor;
            pbGVALID.Image = ilOnOff.Images[(status & 0x01) >> 0];
            lab_GVALID.BackColor = iColor;

            // ALS/COLOR DATA

            l_outTab_reg_color_clear_value.Text = Chip.Device.Color.Clear.ToString();
            // Each 16-bit channel is split into a high byte (>> 8) and a low byte (& 255). For
            // example, Clear = 1000 gives Hi 3 and Lo 232, since 3 × 256 + 232 = 1000.
            tbCDataHi.Text = (Chip.Device.Color.Clear >> 8).ToString();
            tbCDataLo.Text = (Chip.Device.Color.Clear & 255).ToString();
            l_outTab_reg_color_red_value.Text = Chip.Device.Color.Red.ToString();
            tbRDataHi.Text = (Chip.Device.Color.Red >> 8).ToString();
            tbRDataLo.Text = (Chip.Device.Color.Red & 255).ToString();
            l_outTab_reg_color_green_value.Text = Chip.Device.Color.Green.ToString();
            tbGDataHi.Text = (Chip.Device.Color.Green >> 8).ToString();
            tbGDataLo.Text = (Chip.Device.Color.Green & 255).ToString();
            l_outTab_reg_color_blue_value.Text = Chip.Device.Color.Blue.ToString();
            tbBDataHi.Text = (Chip.Device.Color.Blue >> 8).ToString();
            tbBDataLo.Text = (Chip.Device.Color.Blue & 255).ToString();

        }
        /// <summary>
        /// Fills the functional tab with raw counts and quantities derived from one colour sample,
        /// plus filtered channel sums from ColorFilter.
        /// </summary>
        private void UpdateOutputFuncTab()
        {
            Display_Functional_GData();

            lFuncProx.Text = Chip.Device.Prox.ToString();
            double avgProx = mTMG3992_Sensor.m_Last_ProxStats.Avg;
            lFcnProxAvg.Text = avgProx.ToString("F0");
            lFcnStdev.Text = mTMG3992_Sensor.m_Last_ProxStats.Stdev.ToString("F1");
            nSampleCount.Text = mTMG3992_Sensor.m_Prox_Index.ToString();

            // The two ifs form a hysteresis. The indicator turns red above the detect threshold
            // and clears only below the release threshold. Between the two thresholds it keeps its
            // previous colour.
            if (avgProx > m_Prox_Detect_Threshold)
                lFuncDetectRelease.BackColor = System.Drawing.Color.Red;

            if (avgProx < m_Prox_Release_Threshold)
                lFuncDetectRelease.BackColor = System.Drawing.Color.Transparent;

            lFuncClear.Text = Chip.Device.Color.Clear.ToString();
            lFuncRed.Text = Chip.Device.Color.Red.ToString();
            lFuncGreen.Text = Chip.Device.Color.Green.ToString();
            lFuncBlue.Text = Chip.Device.Color.Blue.ToString();

            iColor4 color = Chip.Device.Color;
            // IR is estimated as (R + G + B − C) / 2. For example, R = 100, G = 150, B = 80 and C
            // = 300 give a sum of 330, IR = 15 and a ratio of 0.05. With Clear = 0 the double
            // division yields infinity or NaN instead of throwing.
            double fcnRGB = color.Red + color.Green + color.Blue;
            nFcnRGB.Text = fcnRGB.ToString();

            double IR = (fcnRGB - color.Clear) / 2.0;
            nFcnIR.Text = IR.ToString("F1");
            nFcnRatio.Text = ((double)(IR / color.Clear)).ToString("F2");

            // IR is removed from each channel; continuing the example, r = 85, g = 135 and b = 65.
            double r = color.Red - IR;
            double g = color.Green - IR;
            double b = color.Blue - IR;

            // Weighted sum for the example: 0.425 + 135 − 28.795 = 106.63.
            double Y = (.005 * r) + g - (0.443 * b);

            double k = 1306.0;

            double tInt_us = Chip.APP_Setup.Min_Integ_Time_us;
            double tMax_us = k * 1000.0;
            double atime = Chip.Device.ALS_xTime;
            double pre_gain = Chip.Device.ALS_xGain;
            // k2 scales Y by gain × atime × minimum integration time, divided by k × 1000. For
            // example, gain 4, atime 100 and 2780 µs give 1112000 / 1306000 ≈ 0.851, so Y ≈ 106.63
            // / 0.851 ≈ 125.2. If any factor is zero, k2 is 0 and the lux text shows infinity or
            // NaN.
            double k2 = (pre_gain * atime * tInt_us) / tMax_us;

            Y /= k2;
            nFcnLux.Text = Y.ToString("F1");

            // For the example, 5111 × 65 / 85 ≈ 3908.4, and adding 547 gives 4455 after F0
            // rounding. If r = 0, the result is infinite or NaN.
            double CCT = (5111 * b) / r + 547;
            nFcnCCT.Text = CCT.ToString("F0");

            // The same four channels are shown again from Chip.Device.ColorFilter, with one
            // decimal place.
            color = Chip.Device.ColorFilter;
            lFuncClear_Sum.Text = color.Clear.ToString("F1");
            lFuncRed_Sum.Text = color.Red.ToString("F1");
            lFuncGreen_Sum.Text = color.Green.ToString("F1");
            lFuncBlue_Sum.Text = color.Blue.ToString("F1");
        }
        /// <summary>
        /// Reads the gesture status and FIFO level live from the device. The FIFO is drained into
        /// the text box only when auto-read is checked and at least one level is pending. Appended
        /// reads get no new header.
        /// </summary>
        private void UpdateOutputFIFOTab()
        {
            byte GSTATUS = mTMG3992_Sensor.HAL_Dev_Get_Gesture_Status(ref Chip.Device);
            pbFIFO_GFOV.Image = ilOnOff.Images[(GSTATUS & 0x02) >> 1];

            int Levels = mTMG3992_Sensor.HAL_Dev_Get_Gesture_FIFO_Level(ref Chip.Device);
            l_outTab_fifo_gflvl.Text = Levels.ToString();

            if (chkBx_outTab_fifo_autoReadFIFO.Checked && (Levels > 0))
            {
                Read_Gesture_FIFO(false);
            }
        }
        /// <summary>
        /// Reads the pending gesture FIFO datasets in bursts from FIFO_DATA0. Each dataset is 4
        /// bytes in N, S, W, E order and becomes one text line. With newHeader set, the box is
        /// cleared, given a column header and scrolled back to the top afterwards.
        /// </summary>
        private void Read_Gesture_FIFO(bool newHeader)
        {
            if (newHeader)
            {
                txtBx_outTab_fifo_FIFO.Clear();
                txtBx_outTab_fifo_FIFO.AppendText(" N    S    W    E\n");
            }

            int Levels = mTMG3992_Sensor.HAL_Dev_Get_Gesture_FIFO_Level(ref Chip.Device);
            bool chkRFlag = Levels > 0;

            // The 56-byte buffer holds 14 four-byte datasets, so one burst may request at most 56
            // bytes.
            byte[] temp = new byte[56];

            while (Levels > 0) // until we read the whole thing
            {
                // Each pass reads at most cPAG_DATA datasets. For example, 20 pending levels with
                // a limit of 14 take two bursts, of 14 and then 6 datasets.
                int read_levels = Math.Min(Levels, cPAG_DATA);
                byte bytesToRead = (byte)(read_levels * 4);

                mTMG3992_Sensor.HAL_I2C_ReadRegBytes((byte)apiAddressFIFOAddresses.byFIFO_DATA0, bytesToRead, temp);

                string oStr = "";
                for (int i = 0; i < bytesToRead; i++)
                {
                    // Every byte is padded to three digits and separated by ", ". For example, the
                    // bytes 12, 7, 200, 5 become "012, 007, 200, 005".
                    oStr += temp[i].ToString("D3");
                    if (i % 4 == 3)
                    {
                        txtBx_outTab_fifo_FIFO.AppendText(oStr + "\n");
                        oStr = "";
                    }
                    else
                    {
                        oStr += ", ";
                    }
                }
                if (oStr.Length > 0)
                    txtBx_outTab_fifo_FIFO.AppendText(oStr);


                // The count comes from the single level read before the loop. Datasets that arrive
                // during the loop are left in the FIFO for the next call.
                Levels -= read_levels;

            }

            // After an appended, non-empty read, a "--" line separates this batch from the next
            // one.
            if (newHeader)
            {
                txtBx_outTab_fifo_FIFO.SelectionStart = 0;
                txtBx_outTab_fifo_FIFO.ScrollToCaret();
            }
            else if (chkRFlag)
            {
                txtBx_outTab_fifo_FIFO.AppendText("--\n");
            }
        }
        private void UpdateOutputIRBEAMTab()
        {

        }
        private void UpdateOutputRemoteTab()
        {

        }

        /// <summary>
        /// Plots prox and the medium, slow and fast threshold filters, each multiplied by 10, onto
        /// the colour chart's four lines. It also keeps m_Max_Prox_Filter100 as a decaying peak of
        /// 100 × |prox − medium|. For example, prox 40 and medium 35 give 500. The peak jumps up to
        /// any larger value and otherwise drops by 1 per call.
        /// </summary>
        private void Do_Color_Plot1()
        {
            // The colour chart is used as a ring buffer. For example, with MaxPoints 300, index
            // 301 writes slot 1 and overwrites the oldest sample. This index counter is shared
            // with the other colour plot methods.
            int x; x = m_Color_Index++ % mColorChart.MaxPoints;

            int f = Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter;
            int m = Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter;
            int s = Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter;
            int p = Chip.Device.Prox;

            mColorChart.SetValueY(m_Clear_Line, x, p * 10);
            mColorChart.SetValueY(m_Red_Line, x, m * 10);
            mColorChart.SetValueY(m_Green_Line, x, s * 10);
            mColorChart.SetValueY(m_Blue_Line, x, f * 10);

            int diff = 100 * Math.Abs(p - m);
            if (diff > m_Max_Prox_Filter100)
                m_Max_Prox_Filter100 = diff;
            else
                m_Max_Prox_Filter100--;

            mColorChart.Redraw();
        }
        /// <summary>
        /// This is the colour plot that Do_Tabs calls. It writes the four current channel counts
        /// into the ring slot and redraws.
        /// </summary>
        private void Do_Color_Plot()
        {
            int x; x = m_Color_Index++ % mColorChart.MaxPoints;
            mColorChart.SetValueY(m_Clear_Line, x, Chip.Device.Color.Clear);
            mColorChart.SetValueY(m_Red_Line, x, Chip.Device.Color.Red);
            mColorChart.SetValueY(m_Green_Line, x, Chip.Device.Color.Green);
            mColorChart.SetValueY(m_Blue_Line, x, Chip.Device.Color.Blue);
            mColorChart.Redraw();
        }

        /// <summary>
        /// Plots colour data while sweeping gain. At slot 0 the gain is set to the 1X enum value,
        /// and at slot 150 it is set to raw value 3. If MaxPoints is 150 or less, the second switch
        /// is never reached. The gain is then read back from the device and plotted as ALS_xGain ×
        /// 16 on the gain line.
        /// </summary>
        private void Do_Color_Plot2()
        {
            int x; x = m_Color_Index++ % mColorChart.MaxPoints;
            mColorChart.SetValueY(m_Clear_Line, x, Chip.Device.Color.Clear);
            mColorChart.SetValueY(m_Red_Line, x, Chip.Device.Color.Red);
            mColorChart.SetValueY(m_Green_Line, x, Chip.Device.Color.Green);
            mColorChart.SetValueY(m_Blue_Line, x, Chip.Device.Color.Blue);

            if (x == 0)
            {
                mTMG3992_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)apiAddressColorRGain.ewAGAIN_1X);
                mColorChart.Redraw();
            }
            if (x == 150)
            {
                mTMG3992_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, 3);
                mColorChart.Redraw();
            }

            mTMG3992_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
            mColorChart.SetValueY(m_Color_Gain_Line, x, Chip.Device.ALS_xGain * 16);

            mColorChart.Redraw();

        }
        /// <summary>
        /// Adds one sample to the prox chart, together with the entry and exit thresholds and the
        /// fast filter as reference lines. The average and StdDev are computed over all Y values
        /// stored for the prox line, not over the latest sample.
        /// </summary>
        private void Do_Prox_Plot()
        {
            int x; x = m_Prox_Index++ % mProxChart.MaxPoints;
            mProxChart.SetValueY(m_Prox_Enter, x, Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold);
            mProxChart.SetValueY(m_Prox_Exit, x, Chip.APP_Gesture_DD_Setup.Prox_Exit_Threshold);
            mProxChart.SetValueY(m_Prox_Line, x, Chip.Device.Prox);
            mProxChart.SetValueY(m_GProx_Line, x, Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter);
            nPlotProx_AvgProx.Text = mProxChart.GetYValues(m_Prox_Line).Average().ToString("F1");
            nPlotProx_StdDevProx.Text = mProxChart.GetYValues(m_Prox_Line).StdDev().ToString("F1");
            if (Chip.APP_Gesture_DD_Setup.Hidden_Data)
                nHiddenVisibleMode.Text = "Hidden";
            else
                nHiddenVisibleMode.Text = "Visible";
        }
        /// <summary>
        /// Shows the histogram spread in standard deviations. For example, min 100, max 130 and
        /// stdev 5 give "#Stdev = 6.0". A zero stdev shows "--" to avoid dividing by zero. The
        /// event button uses the same detect/release hysteresis as the functional tab, but clears
        /// back to SystemColors.Control.
        /// </summary>
        public void Do_ProxHisto()
        {
            int min = hgProxHisto.Min;
            int max = hgProxHisto.Max;
            double prox = hgProxHisto.Average;
            double stdev = hgProxHisto.StdDev;

            nHistoMin.Text = min.ToString();
            nHistoMax.Text = max.ToString();
            nHistoProx.Text = prox.ToString("F0");
            nHistoMaxMin.Text = "Max-Min = " + (max - min).ToString();
            if (stdev != 0)
                nHistoNumStdev.Text = "#Stdev = " + ((double)(max - min) / stdev).ToString("F1");
            else
                nHistoNumStdev.Text = "#Stdev = --";

            nStdev.Text = "Stdev = " + stdev.ToString("F1");
            nSampleCountHisto.Text = hgProxHisto.Count.ToString();

            if (prox > m_Prox_Detect_Threshold)
                bHistoProxEvent.BackColor = System.Drawing.Color.Red;

            if (prox < m_Prox_Release_Threshold)
                bHistoProxEvent.BackColor = System.Drawing.SystemColors.Control;
        }
        /// <summary>
        /// Writes points 0 and 1 of a two-point line, as created in Init_Plot, so the line becomes
        /// the segment between (x1, y1) and (x2, y2).
        /// </summary>
        private void Do_2Point_Plot(int wave, int size, double x1, double y1, double x2, double y2)
        {
            mGestureChart.SetValueXY(wave, 0, x1, y1);
            mGestureChart.SetValueXY(wave, 1, x2, y2);
            mGestureChart.Redraw();
        }
        /// <summary>
        /// Draws a vertical marker at x from −255 to 255, which spans nearly the whole −256..256 Y
        /// scale of the gesture chart.
        /// </summary>
        public void Set_Hash_Wave(int wave, double x)
        {
            mGestureChart.SetValueXY(wave, 0, x, -255.0);
            mGestureChart.SetValueXY(wave, 1, x, 255.0);
            mGestureChart.Redraw();
        }
        /// <summary>
        /// Reading row 0 returns the stored ID and the entry count. A failed read returns false.
        /// Fewer than 2 entries rebuilds with that count. An empty ID rebuilds from scratch with 0.
        /// More than 48 entries, or a parameter block that Read_PARAMS rejects, rebuilds with 1,
        /// which keeps an existing ID of length cPA. Only the remaining case returns the read
        /// status unchanged.
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            EPROM_Script = new String[4];
            PARAM_Script = new String[6];

            // "None" is set first, so it is the value left if the read does not assign the
            // referenced ID.
            mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";

            byte i = 0;
            byte entries = 0;
            bool status = mTMG3992_Sensor.Read_Device_LinkedList(ref i, ref entries, ref mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);

            if (!status)
                return false;

            if (entries < 2)
                return Init_EEPROM(entries);

            // Test if EEPROM ID is empty -> Write Block
            if (mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                return Init_EEPROM(0);

            // Test if EEPROM is larger than 48 bytes
            if (entries > 48)
                return Init_EEPROM(1);

            // Make sure the PARAMS load from EEPROM
            if (!Read_PARAMS(entries))
            {
                return Init_EEPROM(1);
            }

            return status;
        }
        public bool Init_EEPROM()
        {
            return Init_EEPROM(0);
        }
        /// <summary>
        /// Erases the whole list, then writes two rows: row 0 with the ID and row 1 with the part
        /// name. The new ID is milliseconds since a fixed reference time, because a tick is 100 ns
        /// and 10000 ticks make 1 ms. For example, one elapsed day gives "86400000". When entries
        /// is non-zero and the current ID has length cPA, that ID is reused instead.
        /// </summary>
        public bool Init_EEPROM(byte entries)
        {
            // erase the flash array														
            byte row = 0;
            bool status = false;

            DateTime start = DateTime.Now;
            DateTime julian = new DateTime(2011, 04, 01);
            long compare = start.Ticks - julian.Ticks;
            long sec100 = compare / 10000;
            string srow0 = sec100.ToString();

            mTMG3992_Sensor.LinkedList_Erase_Device_All_Locked();

            if (entries != 0) // only overwrite EEPROM_ID is no user-entries was made
                if (mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID.Length == cPA)
                    srow0 = mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;

            mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = srow0;
            // row is passed by reference to both writes. Only the final read decides the return
            // value, because each write's status is overwritten.
            status = mTMG3992_Sensor.Write_Device_LinkedList(ref row, mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            status = mTMG3992_Sensor.Write_Device_LinkedList(ref row, mTMG3992_Sensor.MB2_API.Active_Device.PartName);

            // double check that we wrote the row correctly
            row = 0;
            // Reads row 0 back and reports a mismatch with a message box. The returned value comes
            // from a second read that uses row as the first read left it.
            mTMG3992_Sensor.Read_Device_LinkedList(ref row, ref entries, ref mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);

            if (mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID != srow0)
                MessageBox.Show("Error - EEPROM Linked List Didn't Program Correctly");

            return mTMG3992_Sensor.Read_Device_LinkedList(ref row, ref entries, ref mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
        }
        /// <summary>
        /// The first read from row 0 gives the row count, which sizes the array; a count of 0
        /// returns an empty array. The loop variable is passed by reference, so any change the call
        /// makes to it also changes which row the loop visits next.
        /// </summary>
        public String[] Read_EEPROM()
        {
            byte row = 0;
            byte row_length = 0;
            byte rows = 0;
            string sTemp = "";
            bool status = mTMG3992_Sensor.Read_Device_LinkedList(ref row, ref rows, ref sTemp);
            String[] tempLines = new String[rows];
            for (row = 0; row < rows; row++)
            {
                status = mTMG3992_Sensor.Read_Device_LinkedList(ref row, ref row_length, ref tempLines[row]);
            }
            return tempLines;
        }
        /// <summary>
        /// Scans rows 2 to entries − 1, after the ID and part-name rows that Init_EEPROM writes. It
        /// sorts 7-character lines into EPROM_Script ('W') and PARAM_Script ('P', at most 6). The
        /// caller has already excluded counts below 2, so the array size entries − 2 is never
        /// negative.
        /// </summary>
        public bool Read_PARAMS(byte entries)
        {
            string sTemp = "";
            EPROM_Script = new string[entries - 2];
            PARAM_Script = new string[6];

            int counter = 0;
            int lines_to_eeprom = 0;
            int lines_to_params = 0;
            bool status = false;
            // rows is a copy, so the loop bound stays fixed even if the by-reference read
            // overwrites entries.
            byte rows = entries;

            // read table of contents and break into EEPROM_Script and PARAM_Lines
            for (byte row = 2; row < rows; row++)
            {
                status = mTMG3992_Sensor.Read_Device_LinkedList(ref row, ref entries, ref sTemp);

                if (sTemp.Length > 0)
                {
                    // Empty rows and lines of the wrong length are skipped. Any non-empty line
                    // starting with another letter returns false, and Check_EEPROM_Init then
                    // rebuilds the list.
                    if (sTemp[0] == 'W') //WRITE EEPROM_Script
                    {
                        if (sTemp.Length == 7)
                        {
                            EPROM_Script[lines_to_eeprom++] = sTemp;
                            counter++;
                        }
                    }
                    else if (sTemp[0] == 'P') //WRITE PARAM
                    {
                        if (sTemp.Length == 7)
                        {
                            if (lines_to_params < 6)
                            {
                                PARAM_Script[lines_to_params++] = sTemp;
                                counter++;
                            }
                        }
                    }
                    else
                        return false; // there are rows but their contents are garbage so return false
                }
            }

            // The calibration tag is set only when at least 4 write lines and all 6 parameter
            // lines were found.
            if ((lines_to_eeprom >= 4) && (lines_to_params >= 6))
                Cal_Msg = " GCal";

            // write eeprom_script and params
            Scriptor.ExecuteLines(lines_to_eeprom, EPROM_Script);

            // When the parameter lines are incomplete, all four NSEW scale factors reset to 100
            // and are saved.
            if (lines_to_params < 6)
            {
                Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = m_Util.Set_NSEW(100);
                Save_Gesture_Scale_Factors();
            }

            return true;
        }

        // function calls	
        private void Reset_Timer()
        {
            // The timer is stopped while its interval changes and restarted afterwards. The total
            // time is clamped to at least 15 ms and cast to int, which truncates. For example,
            // 27.8 becomes a 27 ms interval, while the label shows "28 ms" through F0 rounding.
            timer1.Enabled = false;
            double Int_Time = mTMG3992_Sensor.Get_Total_Time(ref Chip);

            if (Int_Time < 15)
                Int_Time = 15; // hard limit for minimum practical timer

            timer1.Interval = (int)Int_Time;
            nTargetInterval.Text = Int_Time.ToString("F0") + " ms";
            timer1.Enabled = true;
        }



        private void Do_Parts_SetLuxEq()
        {
        }
        private void Init_Functional()
        {
        }
        private void Do_Parts()
        {

        }
        /// <summary>
        /// Without the Proprietary flag, the test, debug, script, FIFO, histogram and script-log
        /// tabs are removed and the miMode menu item is disposed. Select_Tab_Gesture_Mode adds FIFO
        /// and test tabs back only under that flag.
        /// </summary>
        private void Do_Demo_Flags()
        {
            if (mDemo_Flags.Proprietary)
            {

            }
            else
            {
                tcInputTest.TabPages.Remove(tabInputTestPacket);
                tcInputTest.TabPages.Remove(tabInputTestDebug);
                tcInputTest.TabPages.Remove(tabPage1);
                tcInput.TabPages.Remove(tabInputScript);
                tcOutput.TabPages.Remove(tabOutputFIFO);
                tcOutput.TabPages.Remove(tabOutputProxHisto);
                tcOutput.TabPages.Remove(tabOutputScriptLog);
                miMode.Dispose();
            }
        }
        private void Init_Tests()
        {
        }
        /// <summary>
        /// Creates every chart wrapper and stores the line indices that AddLine returns; plot and
        /// redraw methods depend on these. The colour chart's Y scale is 0..1024, the prox and NSEW
        /// charts' is 0..256, and the gesture chart's is −256..256. mGestureImage_Form must already
        /// exist, because its chtGameVector is wrapped here.
        /// </summary>
        private void Init_Plot()
        {
            mColorChart = new cLineChart(0, Color.Transparent, chtColorPlot);
            mProxChart = new cLineChart(0, Color.Transparent, chtProxPlot);
            int Width = mColorChart.MaxPoints;

            m_Clear_Line = mColorChart.AddLine(Width, false);
            m_Red_Line = mColorChart.AddLine(Width, false);
            m_Green_Line = mColorChart.AddLine(Width, false);
            m_Blue_Line = mColorChart.AddLine(Width, false);
            m_Color_Gain_Line = mColorChart.AddLine(Width, false);

            m_Prox_Line = mProxChart.AddLine(Width, false);
            m_GProx_Line = mProxChart.AddLine(Width, false);
            m_Prox_Enter = mProxChart.AddLine(Width, false);
            m_Prox_Exit = mProxChart.AddLine(Width, false);
            m_Prox_Runt = mProxChart.AddLine(Width, false);
            mProx_Detect = mProxChart.AddLine(Width, false);
            m_Prox_Release = mProxChart.AddLine(Width, false);

            mColorChart.EnableLine(m_Clear_Line, true);
            mColorChart.EnableLine(m_Red_Line, true);
            mColorChart.EnableLine(m_Green_Line, true);
            mColorChart.EnableLine(m_Blue_Line, true);
            mColorChart.EnableLine(m_Color_Gain_Line, true);

            mProxChart.EnableLine(m_Prox_Line, true);
            mProxChart.EnableLine(m_GProx_Line, true);
            mProxChart.EnableLine(m_Prox_Enter, true);
            mProxChart.EnableLine(m_Prox_Exit, true);
            mProxChart.EnableLine(m_Prox_Runt, true);
            mProxChart.EnableLine(mProx_Detect, true);
            mProxChart.EnableLine(m_Prox_Release, true);

            // set scaling
            mColorChart.SetScaleY(0, 1024);
            mProxChart.SetScaleY(0, 256);

            //chtNSEW
            mNSEW_Chart = new cLineChart(0, Color.Transparent, chtNSEW);
            Width = mNSEW_Chart.MaxPoints;

            m_PlotNSEW_Wave0 = mNSEW_Chart.AddLine(Width, false);
            m_PlotNSEW_Wave1 = mNSEW_Chart.AddLine(Width, false);
            m_PlotNSEW_Wave2 = mNSEW_Chart.AddLine(Width, false);
            m_PlotNSEW_Wave3 = mNSEW_Chart.AddLine(Width, false);

            mNSEW_Chart.EnableLine(m_PlotNSEW_Wave0, true);
            mNSEW_Chart.EnableLine(m_PlotNSEW_Wave1, true);
            mNSEW_Chart.EnableLine(m_PlotNSEW_Wave2, true);
            mNSEW_Chart.EnableLine(m_PlotNSEW_Wave3, true);

            mNSEW_Chart.SetScaleX(0, mNSEW_Chart.MaxPoints);
            mNSEW_Chart.SetScaleY(0, 256);

            //chtGesture
            mGestureChart = new cLineChart(0, Color.Transparent, chtGesture);
            Width = mGestureChart.MaxPoints;

            m_GPlot_Width = Width;

            m_PlotGest_Wave0 = mGestureChart.AddLine(Width, false);
            m_PlotGest_Wave1 = mGestureChart.AddLine(Width, false);
            m_PlotGest_Wave2 = mGestureChart.AddLine(Width, false);
            m_PlotGest_Wave3 = mGestureChart.AddLine(Width, false);

            // These two-point lines hold the arrow and hash segments that Do_2Point_Plot and
            // Set_Hash_Wave fill in.
            m_Plot_Arrow_Enter = mGestureChart.AddLine(2, false);
            m_Plot_Arrow_Exit = mGestureChart.AddLine(2, false);
            m_Plot_Hash_Enter = mGestureChart.AddLine(2, false);
            m_Plot_Hash_Max = mGestureChart.AddLine(2, false);
            m_Plot_Hash_Exit = mGestureChart.AddLine(2, false);

            mGestureChart.EnableLine(m_PlotGest_Wave0, true);
            mGestureChart.EnableLine(m_PlotGest_Wave1, true);
            mGestureChart.EnableLine(m_PlotGest_Wave2, true);
            mGestureChart.EnableLine(m_PlotGest_Wave3, true);

            mGestureChart.EnableLine(m_Plot_Arrow_Enter, true);
            mGestureChart.EnableLine(m_Plot_Arrow_Exit, true);
            mGestureChart.EnableLine(m_Plot_Hash_Enter, true);
            mGestureChart.EnableLine(m_Plot_Hash_Max, true);
            mGestureChart.EnableLine(m_Plot_Hash_Exit, true);

            // set scaling
            mGestureChart.SetScaleY(-256, 256);
            // The gesture X range is the point count divided by m_Plot_Gesture_xScale, so the plot
            // is compressed horizontally by that factor.
            mGestureChart.SetScaleX(0, m_GPlot_Width / m_Plot_Gesture_xScale);

            // game scoring
            mGameVector = new cLineChart(1, Color.Transparent, mGestureImage_Form.chtGameVector);
            Width = mGameVector.MaxPoints;

            // The game chart gets one tracking series and ten single markers, m_Plot_Point0 to
            // m_Plot_Point9, all enabled at once.
            m_Plot_Track_Game = mGameVector.AddPoint(0, 100);
            mGameVector.EnableLine(m_Plot_Track_Game, true);

            m_Plot_Arrow_Game = mGameVector.AddLine(2, false);
            mGameVector.EnableLine(m_Plot_Arrow_Game, true);

            m_Plot_Point0 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point0, true);

            m_Plot_Point1 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point1, true);

            m_Plot_Point2 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point2, true);

            m_Plot_Point3 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point3, true);

            m_Plot_Point4 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point4, true);

            m_Plot_Point5 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point5, true);

            m_Plot_Point6 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point6, true);

            m_Plot_Point7 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point7, true);

            m_Plot_Point8 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point8, true);

            m_Plot_Point9 = mGameVector.AddPoint(0, 1);
            mGameVector.EnableLine(m_Plot_Point9, true);

        }
        private void LED_On(bool state)
        {
            if (!state)
            {
                mTMG3992_Sensor.LedState(false);
            }
            else
            {
                mTMG3992_Sensor.LedState(true);
            }
        }
        private void miPowerLEDOn_Click(object sender, System.EventArgs e)
        {
            // A Checked change made while data is loading is ignored; otherwise the LED follows
            // the menu item's Checked state.
            if (mLoadingData) return;

            LED_On(miPowerLEDOn.Checked);
        }
        /// <summary>
        /// Swaps the shadow registers to GAP before changing the layout. It removes the IR-beam and
        /// remote register and output tabs and makes sure the gesture-related tabs are present.
        /// Every add is guarded by Contains, so repeated calls never duplicate a page. Added pages
        /// go to the end of their TabPages collection, so their order can differ from the initial
        /// layout.
        /// </summary>
        private void Select_Tab_Gesture_Mode()
        {
            Swap_Shadow_Registers(SysMode.GAP);
            gbFuncGesture.Enabled = true;

            if (tcInputReg.TabPages.Contains(tabInputRegIRBeam)) tcInputReg.TabPages.Remove(tabInputRegIRBeam);
            if (tcInputReg.TabPages.Contains(tabInputRegRemote)) tcInputReg.TabPages.Remove(tabInputRegRemote);
            if (tcOutput.TabPages.Contains(tabOutputIRBEAM)) tcOutput.TabPages.Remove(tabOutputIRBEAM);
            if (tcOutput.TabPages.Contains(tabOutputRemote)) tcOutput.TabPages.Remove(tabOutputRemote);
            if (!tcInput.TabPages.Contains(tabIrbeamPattern)) tcInput.TabPages.Add(tabIrbeamPattern);
            if (!tcInput.TabPages.Contains(tabIrbeamSettings)) tcInput.TabPages.Add(tabIrbeamSettings);

            if (!tcOutput.TabPages.Contains(tabOutputFunc)) tcOutput.TabPages.Add(tabOutputFunc);
            if (!tcOutput.TabPages.Contains(tabOutputPlotColor)) tcOutput.TabPages.Add(tabOutputPlotColor);
            if (!tcOutput.TabPages.Contains(tabOutputGesture)) tcOutput.TabPages.Add(tabOutputGesture);
            if (!tcOutput.TabPages.Contains(tabOutputGPlotNSEW)) tcOutput.TabPages.Add(tabOutputGPlotNSEW);

            if (!tcInputReg.TabPages.Contains(tabInputRegGesture)) tcInputReg.TabPages.Add(tabInputRegGesture);
            if (!tcInput.TabPages.Contains(tabInputAdapt)) tcInput.TabPages.Add(tabInputAdapt);
            if (!tcInput.TabPages.Contains(tabInputGesture)) tcInput.TabPages.Add(tabInputGesture);

            if (mDemo_Flags.Proprietary)
            {
                if (!tcOutput.TabPages.Contains(tabOutputFIFO)) tcOutput.TabPages.Add(tabOutputFIFO);
                if (!tcInput.TabPages.Contains(tabInputTest)) tcInput.TabPages.Add(tabInputTest);
            }

        }
    }
}
