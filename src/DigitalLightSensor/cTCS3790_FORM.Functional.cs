/*
 * Event handlers and periodic routines for a sensor test form: each register control writes its
 * value through mTCS3790_Sensor into the shared Chip state (passed by ref) and then refreshes the
 * related read-outs. The functional tab's routines turn the latest Chip readings into on-screen
 * values, colours and proximity detect flags. A gain-selection state machine driven by
 * mAutoGainInit, mAG_500 and mAGskiplux picks the gain from the Clear count. Handlers that change
 * integration, wait or pulse timing end with Reset_Timer so the polling timer follows the new
 * timing.
 */
using LabJack.LabJackUD;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Shared tail for both ATIME editors: shows the time the chip now reports, in ms (µs
        /// divided by 1000), then restarts the timer for the new integration time.
        /// </summary>
        void ALSTime_Changed()
        {
            tRegATIME_ms.Text = mTCS3790_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0D + " ms";
            Reset_Timer();
        }
        /// <summary>
        /// Register-side editor: writes the raw count, then blanks the ms box because that typed
        /// value no longer matches the register.
        /// </summary>
        private void nATIME_Reg_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Color_rTime(ref Chip.Device, (uint)nRegATIME.Value);
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }
        /// <summary>
        /// ms-side editor: converts the typed ms to µs (e.g. "2.4" becomes 2400), sets it, then
        /// reads the resulting raw register back into the numeric box so both editors agree.
        /// </summary>
        private void nATIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint time = (uint)(1000.0D * m_Util.Convert2Double(nRegATIME_ms.Text));
            mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, time);
            nRegATIME.Value = mTCS3790_Sensor.HAL_Dev_Get_Color_rTime(ref Chip.Device);
            ALSTime_Changed();
        }
        /// <summary>
        /// Both branches mirror the check state onto nRegWLONG and call its handler directly, so
        /// the handler runs even when setting Checked did not change it.
        /// </summary>
        private void cbWLONG_CheckedChanged(object sender, EventArgs e)
        {
            if (cbWLONG.Checked)
            {
                nRegWLONG.Checked = true;
                nRegWLONG_CheckedChanged(nRegWLONG, e);
            }
            else
            {
                nRegWLONG.Checked = false;
                nRegWLONG_CheckedChanged(nRegWLONG, e);
            }
        }
        /// <summary>
        /// The four ALS threshold handlers each write one byte of a 16-bit threshold. Low and high
        /// bytes go to separate registers, so a threshold is only fully changed once both have been
        /// written.
        /// </summary>
        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte)nRegAILTL.Value);
        }
        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte)nRegAILTH.Value);
        }
        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte)nRegAIHTL.Value);
        }
        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte)nRegAIHTH.Value);
        }
        /// <summary>
        /// Joins each high/low byte pair into a 16-bit value for display, e.g. high 0x01 and low
        /// 0x2C give 256 + 44 = 300.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
            byte h = (byte)nRegAILTH.Value;
            byte l = (byte)nRegAILTL.Value;
            UInt16 li = (UInt16)((h << 8) + l);
            tAILT.Text = li.ToString(); 
            h = (byte)nRegAIHTH.Value;
            l = (byte)nRegAIHTL.Value;
            UInt16 hi = (UInt16)((h << 8) + l);
            tAIHT.Text = hi.ToString(); 
        }
        /// <summary>
        /// Proximity threshold bytes, written one register at a time like the ALS ones above.
        /// </summary>
        private void nRegPILTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_PILTL(ref Chip.Device, (byte)nRegPILTL.Value);
        }
        private void nRegPILTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_PILTH(ref Chip.Device, (byte)nRegPILTH.Value);
        }
        private void nRegPIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_PIHTL(ref Chip.Device, (byte)nRegPIHTL.Value);
        }
        private void nRegPIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_PIHTH(ref Chip.Device, (byte)nRegPIHTH.Value);
        }
        /// <summary>
        /// Same byte joining as nRegAIT_TextChanged, for the proximity low and high thresholds.
        /// </summary>
        private void nRegPIT_TextChanged()
        {
            byte h = (byte)nRegPILTH.Value;
            byte l = (byte)nRegPILTL.Value;
            UInt16 li = (UInt16)((h << 8) + l);
            tPILT.Text = li.ToString();
            h = (byte)nRegPIHTH.Value;
            l = (byte)nRegPIHTL.Value;
            UInt16 hi = (UInt16)((h << 8) + l);
            tPIHT.Text = hi.ToString();
        }
        private void nRegPPERS_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, (byte)nRegPPERS.Value);
        }
        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte)nRegAPERS.Value);
        }
        /// <summary>
        /// Reads three 32-byte blocks from the I2C device starting at 0x80, 0xA0 and 0xC0, and
        /// prints each block as two rows of 16 hex bytes. The same buffer is reused, and only its
        /// first 32 bytes are shown after each read.
        /// </summary>
        private void bRegReadRaw_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[65];
            tRegReadRaw.Text = "";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0x80, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw.Text += "\n\r";
            }
            tRegReadRaw.Text += "\n\r";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0xA0, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw.Text += "\n\r";
            }
            tRegReadRaw.Text += "\n\r";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0xC0, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw.Text += "\n\r";
            }
        }
        /// <summary>
        /// Prints the 128-byte IRB_DATA already held in Chip.Device as 8 rows of 16 hex bytes. No
        /// I2C read happens here.
        /// </summary>
        private void bRegRead0_Click(object sender, EventArgs e)
        {
            tRegReadRaw0.Text = "";
            for (int i = 0; i < 128; i++)
            {
                tRegReadRaw0.Text += Chip.Device.IRB_DATA[i].ToString("X2") + " ";
                if (i%16 == 15) tRegReadRaw0.Text += "\n\r";
            }
        }
        private void bScriptOutReadRAM_Click(object sender, EventArgs e)
        {
            ReadRAM();
        }
        /// <summary>
        /// Dumps the same 128 cached bytes into the script log, one row per 16 bytes. It also
        /// blanks tRegReadRaw0.
        /// </summary>
        private void ReadRAM()
        {
            rtbScriptLog.Clear();
            tRegReadRaw0.Text = "";
            for (int i = 0; i < 128; i++)
            {
                rtbScriptLog.AppendText(Chip.Device.IRB_DATA[i].ToString("X2") + " ");
                if (i % 16 == 15) rtbScriptLog.AppendText("\n");
            }
        }
        /// <summary>
        /// A value of 18 selects a 0..127 counting pattern; any other value fills all 128 bytes
        /// with that value. The log is then redrawn from the cached RAM with ReadRAM.
        /// </summary>
        private void bScriptOutClearRAM_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[128];
            if (nClearRamValue.Value == 18)
                for (byte i = 0; i < 128; i++)
                    buffer[i] = i;
            else
                for (byte i = 0; i < 128; i++)
                    buffer[i] = (byte)nClearRamValue.Value;
            ReadRAM();
        }
        /// <summary>
        /// Reads registers 0x00 to 0x7F straight from the device as four 32-byte reads at 0x00,
        /// 0x20, 0x40 and 0x60, printing 16 bytes per row.
        /// </summary>
        private void bRegRead0_Click_Old(object sender, EventArgs e)
        {
            byte[] buffer = new byte[65];
            tRegReadRaw0.Text = "";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0x00, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw0.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw0.Text += "\n\r";
            }
            tRegReadRaw0.Text += "\n\r";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0x20, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw0.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw0.Text += "\n\r";
            }
            tRegReadRaw0.Text += "\n\r";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0x40, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw0.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw0.Text += "\n\r";
            }
            tRegReadRaw0.Text += "\n\r";
            mTCS3790_Sensor.HAL_I2C_ReadRegBytes(0x60, 32, buffer);
            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw0.Text += buffer[i].ToString("X2") + " ";
                if (i == 15) tRegReadRaw0.Text += "\n\r";
            }
        }
        /// <summary>
        /// Skipped entirely when the active device has its TCS3790 flag set.
        /// </summary>
        private void nRegPTIME_ValueChanged(object sender, EventArgs e)
        {
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790) return;
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rTime(ref Chip.Device, (uint)nRegPTIME.Value);
            ProxTime_Changed();
        }

        /// <summary>
        /// Recomputes the proximity range from the time multiplier: the top is Prox_xTime * 1024 -
        /// 1, capped at 65535 (xTime 1 gives 1023; 64 and above give 65535). Both sliders are then
        /// stretched to the new range and the thresholds taken from their new positions.
        /// </summary>
        void ProxTime_Changed()
        {
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790) return;
            tRegPTIME_ms.Text = mTCS3790_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) / 1000.0D + " ms";
            m_Max_Prox_Threshold = (uint)Math.Min((int)Chip.Device.Prox_xTime * 1024 - 1, 65535);
            m_Prox_Detect_Threshold = (uint)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (uint)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);
            Reset_Timer();
        }
        /// <summary>
        /// Keeps the slider at the same fraction of its range. Value 600 on 0..1023 gives prop
        /// 600/1024 = 0.586; on 1..2047 that becomes 1 + (int)(0.586 * 2047) = 1200. Because prop
        /// is below 1, the result never exceeds newMax. WinForms TrackBar pulls Value into range
        /// when Minimum or Maximum moves past it, so the old Value is read first.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax)
        {
            double prop = (bar.Value - bar.Minimum)/(bar.Maximum - bar.Minimum + 1.0D);
            bar.Minimum = newMin;
            bar.Maximum = newMax;
            int newVal = bar.Minimum + (int)(prop*((double)newMax - newMin + 1));
            bar.Value = newVal;
            return newVal;
        }
        /// <summary>
        /// Sets a fixed 2720 µs proximity time, then shows the raw register value the chip settled
        /// on.
        /// </summary>
        private void nRegPTIME_ms_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.APP_DEV_Set_Prox_Time_us(ref Chip, 2720);
            nRegPTIME.Value =  mTCS3790_Sensor.HAL_Dev_Get_Prox_rTime(ref Chip.Device);
            ProxTime_Changed();
        }
        private void nRegPPULSE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)nRegPPULSE.Value);
            nRegPPULSE_X.Text = "";
            ProxPulse_Changed();
        }
        /// <summary>
        /// The selected pulse count text is parsed as a number and cast to byte, then mirrored into
        /// the raw numeric editor.
        /// </summary>
        private void nRegPPULSE_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte pulses = (byte)m_Util.Convert2Double(nRegPPULSE_X.Text);
            mTCS3790_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, pulses);
            nRegPPULSE.Value = pulses;
            ProxPulse_Changed();
        }
        /// <summary>
        /// Shows the total pulse time in whole µs, rounded by the F0 format.
        /// </summary>
        void ProxPulse_Changed()
        {
            nRegPPULSE_us.Text = mTCS3790_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip).ToString("F0") + " uS";
            Reset_Timer();
        }
        private void nRegPDRIVE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.Device, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
        }
        /// <summary>
        /// Reads the drive register back into the editor so it shows the value the chip state
        /// holds, not just the value typed. NumericUpDown raises ValueChanged only when the value
        /// actually differs.
        /// </summary>
        void ProxDrive_Changed()
        {
            tRegPDRIVE_mA.Text = Chip.Device.Prox_Drive_mA + " mA";
            byte val = mTCS3790_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.Device);
            nRegPDRIVE.Value = val;
        }
        private void nRegPDIODE_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }
        /// <summary>
        /// Echoes the stored diode register and its type name back into the form.
        /// </summary>
        void ProxDiode_Changed()
        {
            byte val = mTCS3790_Sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.Device);
            nRegPDIODE.Value = val;
            tRegPDIODE.Text = mTCS3790_Sensor.Get_Prox_Diode_Type(ref Chip);
        }
        private void nRegPGAIN_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.Device, (byte)nRegPGAIN.Value);
            ProxGain_Changed();
        }
        void ProxGain_Changed()
        {
            byte val = mTCS3790_Sensor.HAL_Dev_Get_Prox_rGain(ref Chip.Device);
            nRegPGAIN.Value = val;
        }
        private void nAGAIN_ValueChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Keeps the multiplier text, the gain combo text and the raw gain register editor in step
        /// after either one is edited.
        /// </summary>
        void Reg_ALSGain_Changed()
        {
            tAGAIN.Text = Chip.Device.ALS_xGain + " X";
            nRegAGAIN_X.Text = tAGAIN.Text;
            nRegAGAIN.Value = mTCS3790_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
        }

        private void bRegCtlClearProxInt_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }
        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Clear_Color_Interrupt();
        }
        private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Clear_Both_Interrupt();
        }
        private void bReset_Click(object sender, EventArgs e)
        {
            Init_Registers();
            Reset_Timer();
        }

        /// <summary>
        /// Arms ALS thresholds at ±25% of the current Clear count: Clear 1000 gives low 750 and
        /// high 1250. High is clamped to the chip's maximum count. Each value is then split into
        /// bytes for the editors (1250 gives low 0xE2 and high 0x04).
        /// </summary>
        private void bALS_T20_Click(object sender, EventArgs e)
        {
            uint c0 = Chip.Device.Clear;
            uint low = c0 - (c0 >> 2);
            uint high = c0 + (c0 >> 2);
            uint max = mTCS3790_Sensor.APP_DEV_Get_Max_Color_Count(ref Chip);
            if (high > max) high = max;
            mTCS3790_Sensor.HAL_Dev_Set_Color_Threshold(ref Chip.Device, (UInt16)high, (UInt16)low);
            tAIHT.Text = high.ToString();
            tAILT.Text = low.ToString();
            nRegAILTL.Value = low & 0x0FF;
            nRegAILTH.Value = low >> 8;
            nRegAIHTL.Value = high & 0x0FF;
            nRegAIHTH.Value = high >> 8;
            // A persistence of 0 is raised to 1 before the pending interrupt is cleared.
            if (Chip.Device.APers == 0)
            {
                mTCS3790_Sensor.HAL_Dev_Set_APers(ref Chip.Device, 1);
                nRegAPERS.Value = 1;
            }
            mTCS3790_Sensor.HAL_Dev_Clear_Color_Interrupt();
        }
        /// <summary>
        /// Release and detect thresholds are read from the fields only after ProxSet_Stdev(6) has
        /// run.
        /// </summary>
        private void bProx_T20_Click(object sender, EventArgs e)
        {
            ProxSet_Stdev(6);
            uint low = m_Prox_Release_Threshold;
            uint high = m_Prox_Detect_Threshold;

            mTCS3790_Sensor.HAL_Dev_Set_Prox_Threshold(ref Chip.Device, (UInt16)high, (UInt16)low);
            tPIHT.Text = high.ToString();
            tPILT.Text = low.ToString();
            nRegPILTL.Value = low & 0x0FF;
            nRegPILTH.Value = low >> 8;
            nRegPIHTL.Value = high & 0x0FF;
            nRegPIHTH.Value = high >> 8;
            // As with ALS, a persistence of 0 is raised to 1, and any pending proximity interrupt
            // is cleared last.
            if (Chip.Device.PPers == 0)
            {
                mTCS3790_Sensor.HAL_Dev_Set_PPers(ref Chip.Device, 1);
                nRegPPERS.Value = 1;
            }
            mTCS3790_Sensor.HAL_Dev_Clear_Prox_Interrupt();
        }
        /// <summary>
        /// The combo text (a multiplier such as "16") is parsed to UInt16 and narrowed to byte
        /// before it is written.
        /// </summary>
        private void nAGainX_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTCS3790_Sensor.HAL_Dev_Set_Color_xGain(ref Chip.Device, (byte)m_Util.Convert2UInt16(nRegAGAIN_X.Text));
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Stops the timer while every functional setting is pushed to the chip from the current
        /// combo selections, then restarts it. Proximity multiplier 1, config 0 and disabled
        /// automatic gain are forced, and Update_Prox_Thresholds runs last.
        /// </summary>
        void Init_Functional()
        {
            timer1.Enabled = false;
            Tabs.SelectedTab = tabInputFunctional;
            tabOutput.SelectedTab = tabOutputFunctional;
            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            WaitTime_Changed_Functional();
            ProxDiode_Changed_Functional();
            ProxPower_Changed_Functional();
            mTCS3790_Sensor.HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            mTCS3790_Sensor.HAL_Dev_Set_Config(ref Chip.Device, 0x00);
            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
            Update_Prox_Thresholds();

            timer1.Enabled = true;
        }
        /// <summary>
        /// Default detect/release positions are 600/400, with the detect slider topped at 1023 and
        /// ticks every 64.
        /// </summary>
        void setup_form_Prox()
        {
            lProxDetectThresh.Text = "600";
            lProxReleaseThresh.Text = "400";
            sldrProxDetect.Value = 600;
            sldrProxRelease.Value = 400;
            sldrProxDetect.Maximum = 1023;
            sldrProxDetect.TickFrequency = 64;
            sldrProxRelease.TickFrequency = 64;
        }
        /// <summary>
        /// Hides the high-byte editors and their labels for both proximity thresholds.
        /// </summary>
        void change_form_Prox255()
        {
            l_nRegPIHTH.Visible = false;
            l_nRegPILTH.Visible = false;
            nRegPILTH.Visible = false;
            nRegPIHTH.Visible = false;
        }
        /// <summary>
        /// When mSeq_CLR_IR is set, successive calls alternate. One pass shows the Clear count as
        /// Clear and sets bit 0x80 of 0xC0; the next shows it as IR and clears that bit. Bit 0x02
        /// of 0x80 is cleared before 0xC0 is changed and set again afterwards. Lux is not displayed
        /// in this mode.
        /// </summary>
        void Do_Color_Functional()
        {
            if (!mSeq_CLR_IR2)
                nFcnChCValue.Text = Chip.Device.Clear.ToString();

            nFcnChRValue.Text = Chip.Device.Color.Red.ToString();
            nFcnGreen.Text = Chip.Device.Color.Green.ToString();
            nFcnBlue.Text = Chip.Device.Color.Blue.ToString();
            if (mSeq_CLR_IR) // CLR_IR
            {
                // Both bytes are read once up front, so every write below changes only its own bit
                // and keeps the rest of the value read.
                byte gstatus = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0xC0);
                byte cntrl = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0x80);
                if (mSeq_CLR_IR2)
                {
                    nFcnChIR.Text = Chip.Device.Clear.ToString();
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0x80, (byte)(0xFD&cntrl));
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, (byte)(0x7F&gstatus));
                    mSeq_CLR_IR2 = false;
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0x80, (byte)(0x02 | cntrl));
                }
                else
                {
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0x80, (byte)(0xFD & cntrl));
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC0, (byte)(0x80 | gstatus));
                    mSeq_CLR_IR2 = true;
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0x80, (byte)(0x02 | cntrl));
                }
            }
            else // Regular Light Color/IR measurements
            {
                Display_LUX_Functional();
            }
        }
        /// <summary>
        /// Hysteresis on the averaged count: above detect the box turns red, below release it turns
        /// white, and in between it keeps its last colour. The motion box is yellow whenever the
        /// average lies outside the open band between the two thresholds. Any exception, for
        /// example from parsing cbProxTrunc, leaves the display partly updated.
        /// </summary>
        void Do_Prox_Functional()
        {
            try
            {
                nFcnProxValue.Text = Chip.Device.Prox.ToString();
                double a = mTCS3790_Sensor.m_Last_ProxStats.Avg;
                nFcnProxAvg.Text = "ProxAvg = " + a.ToString("F0");
                nFcnStdev.Text = "Stdev = " + mTCS3790_Sensor.m_Last_ProxStats.Stdev.ToString("F1");
                // Keeps the top N of 10 bits, where N is the selected value: an average of 800
                // with N = 8 gives 800 >> 2 = 200.
                int prox_trunc = (int)a >> (10 - m_Util.Convert2Int32(cbProxTrunc.Text));
                nFcnProxTrunc.Text = prox_trunc.ToString();
                double cut = mTCS3790_Sensor.m_Last_ProxStats.Avg;
                if (cut > m_Prox_Detect_Threshold) nFcnProxDetect.BackColor = Color.Red;
                if (cut < m_Prox_Release_Threshold) nFcnProxDetect.BackColor = Color.White;
                if (cut < m_Prox_Detect_Threshold && cut > m_Prox_Release_Threshold)
                    nFcnMotionDetect.BackColor = Color.White;
                else
                    nFcnMotionDetect.BackColor = Color.Yellow;
            }
            catch { }
        }
        /// <summary>
        /// Returns without drawing when the active device is flagged TCS3471 or TCS3771.
        /// </summary>
        void Display_LUX_Functional()
        {
            if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3471 ||
                mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771) return;
            // mLux is divided by 1000 for display, then clamped to 255 so it can be used as a gray
            // level for the button colour.
            double LUX = Chip.APP_Color_Data.mLux / 1000.0D;
            nFcnLUX1.Text = LUX.ToString("F1");
            nFcnCCT.Text = Chip.APP_Color_Data.CT.ToString("F0");
            nFcnRatio.Text = Chip.APP_Color_Data.Clear_Ratio100.ToString("F3") + "%";
            nFcnSat.Text = Chip.APP_Color_Data.Saturation100.ToString("F3") + "%";
            if (LUX > 255) LUX = 255.0D;
            btnLUX.BackColor = m_Util.Set_Gray((UInt32)LUX);
            Saturated_Text();
        }
        /// <summary>
        /// The one-shot initial choice runs only while mAutoGainInit is set; Select_Gain runs on
        /// every call.
        /// </summary>
        void Do_AutoGain()
        {
            if (mAutoGainInit)
            {
                Init_AutoGain();
            }
            Select_Gain();
        }

        /// <summary>
        /// Picks a gain straight from the current Clear count and gain, then clears mAutoGainInit
        /// and enters the mAG_500 threshold set. The limits match the first branch of Select_Gain.
        /// For example, at 4x a Clear of 300 (between 250 and 999) moves to 16x, while 1000 to 3999
        /// keeps 4x.
        /// </summary>
        void Init_AutoGain()
        {
            string gain = Chip.Device.ALS_xGain.ToString();
            switch (Chip.Device.ALS_xGain)
            {
                case 1:
                    if (Chip.Device.Clear > 499)
                    {
                    }
                    else if (Chip.Device.Clear > 125)
                    {
                        nFcnALSGain.Text = "4";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear > 31)
                    {
                        nFcnALSGain.Text = "16";
                        ALSGain_Changed_Functional();
                    }
                    else
                    {
                        nFcnALSGain.Text = "64";
                        ALSGain_Changed_Functional();
                    }
                    break;
                case 4:
                    if (Chip.Device.Clear > 3999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear <= 999)
                    {
                        if (Chip.Device.Clear > 249)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                        }
                        else
                        {
                            nFcnALSGain.Text = "64";
                            ALSGain_Changed_Functional();
                        }
                    }
                    break;
                case 16:
                    if (Chip.Device.Clear > 7999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear > 1999)
                    {
                        nFcnALSGain.Text = "4";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear <= 499)
                    {
                        nFcnALSGain.Text = "64";
                        ALSGain_Changed_Functional();
                    }
                    break;
                case 64:
                    if (Chip.Device.Clear > 31999)
                    {
                        nFcnALSGain.Text = "1";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear > 7999)
                    {
                        nFcnALSGain.Text = "4";
                        ALSGain_Changed_Functional();
                    }
                    else if (Chip.Device.Clear > 1999)
                    {
                        nFcnALSGain.Text = "16";
                        ALSGain_Changed_Functional();
                    }
                    else
                    {
                    }
                    break;
                default:
                    break;
            }
            mAutoGainInit = false;
            mAG_500 = true;
        }

        /// <summary>
        /// Two threshold sets give hysteresis, and mAG_500 records which set applies. Raising the
        /// gain sets mAG_500 true; lowering it from the mAG_500 set sets it false. Every gain
        /// change also sets mAGskiplux. Gains other than 1, 4, 16 and 64 are never changed.
        /// </summary>
        void Select_Gain()
        {
            if (!mAG_500)
            {
                switch (Chip.Device.ALS_xGain)
                {
                    case 1:
                        if (Chip.Device.Clear > 499)
                        {
                        }
                        else if (Chip.Device.Clear > 125)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        else if (Chip.Device.Clear > 31)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "64";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        break;
                    case 4:
                        if (Chip.Device.Clear > 3999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear <= 999)
                        {
                            if (Chip.Device.Clear > 249)
                            {
                                nFcnALSGain.Text = "16";
                                ALSGain_Changed_Functional();
                                mAG_500 = true;
                            }
                            else
                            {
                                nFcnALSGain.Text = "64";
                                ALSGain_Changed_Functional();
                                mAG_500 = true;
                            }
                        }
                        break;
                    case 16:
                        if (Chip.Device.Clear > 7999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear > 1999)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear <= 499)
                        {
                            nFcnALSGain.Text = "64";
                            ALSGain_Changed_Functional();
                            mAG_500 = true;
                        }
                        break;
                    case 64:
                        if (Chip.Device.Clear > 31999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear > 7999)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear > 1999)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else
                        {
                        }
                        break;
                    default:
                        break;
                }
                // A gain step up in this branch is marked by mAG_500 having just become true.
                if (mAG_500) mAGskiplux = true;
            }
            else
            {
                // Limits here are about double the first set: at 1x, 250..999 moves to 4x instead
                // of 126..499, so the gain is lowered only once Clear has risen further.
                switch (Chip.Device.ALS_xGain)
                {
                    case 1:
                        if (Chip.Device.Clear > 999)
                        {
                        }
                        else if (Chip.Device.Clear > 249)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else if (Chip.Device.Clear > 62)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        else
                        {
                            nFcnALSGain.Text = "64";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                    case 4:
                        if (Chip.Device.Clear > 7999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.Device.Clear <= 1999)
                        {
                            if (Chip.Device.Clear > 499)
                            {
                                nFcnALSGain.Text = "16";
                                ALSGain_Changed_Functional();
                                mAGskiplux = true;
                            }
                            else
                            {
                                nFcnALSGain.Text = "64";
                                ALSGain_Changed_Functional();
                                mAGskiplux = true;
                            }
                        }
                        break;
                    case 16:
                        if (Chip.Device.Clear > 15999)
                        {
                            nFcnALSGain.Text = "1";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.Device.Clear > 3999)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.Device.Clear <= 999)
                        {
                            nFcnALSGain.Text = "64";
                            ALSGain_Changed_Functional();
                            mAGskiplux = true;
                        }
                        break;
                    case 64:
                        if (Chip.Device.Clear > 7999)
                        {
                            nFcnALSGain.Text = "4";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else if (Chip.Device.Clear > 1999)
                        {
                            nFcnALSGain.Text = "16";
                            ALSGain_Changed_Functional();
                            mAG_500 = false;
                        }
                        else
                        {
                        }
                        break;
                    default:
                        break;
                }
                // A gain step down in this branch is marked by mAG_500 having just become false.
                if (!mAG_500) mAGskiplux = true;
            }
        }

        private void bManualStep_Click(object sender, EventArgs e)
        {
            LinAct.StepLinearActuator();
        }
        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSGain_Changed_Functional();
        }
        /// <summary>
        /// Writes the gain multiplier chosen in the functional combo, parsed from its text. The
        /// auto-gain code sets that text first, then calls this.
        /// </summary>
        void ALSGain_Changed_Functional()
        {
            mTCS3790_Sensor.HAL_Dev_Set_Color_xGain(ref Chip.Device, (byte)m_Util.Convert2UInt16(nFcnALSGain.Text));
        }
        private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSTime_Changed_Functional();
        }
        /// <summary>
        /// Sets the ALS time from the ms text (converted to µs), shows the time the chip reports,
        /// and refreshes the proximity time display. That display is the proximity time plus pulse
        /// time, in ms.
        /// </summary>
        void ALSTime_Changed_Functional()
        {
            UInt32 time = (UInt32)(1000.0D * m_Util.Convert2Double(nFcnALSTime.Text));
            mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, time);
            nFcnATime.Text = mTCS3790_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0 + " ms";
            double t = (mTCS3790_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) + mTCS3790_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000u;
            nFcnProxTime.Text = t.ToString("F2") + " ms";
            Reset_Timer();
        }
        private void WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            WaitTime_Changed_Functional();
        }
        /// <summary>
        /// Same ms-to-µs conversion for the wait time, followed by a read-back into nFcnWTime and a
        /// timer reset.
        /// </summary>
        void WaitTime_Changed_Functional()
        {
            UInt32 time = (UInt32)(1000.0D * m_Util.Convert2Double(nFcnWaitTime.Text));
            mTCS3790_Sensor.APP_DEV_Set_Wait_Time_us(ref Chip, time);
            nFcnWTime.Text = mTCS3790_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000.0 + " ms";
            Reset_Timer();
        }
        private void nFcnProxPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxPower_Changed_Functional();
        }
        /// <summary>
        /// The combo's index is the power level. After applying it, the proximity time display is
        /// refreshed because it includes the pulse time.
        /// </summary>
        void ProxPower_Changed_Functional()
        {
            Set_ProxPower((byte)nFcnProxPower.SelectedIndex);
            double t = (mTCS3790_Sensor.APP_DEV_Get_Prox_Time_us(ref Chip) + mTCS3790_Sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip)) / 1000u;
            nFcnProxTime.Text = t.ToString("F2") + " ms";
            Reset_Timer();
        }
        /// <summary>
        /// Writing back the same index does not raise SelectedIndexChanged again in WinForms.
        /// </summary>
        void Set_ProxPower(byte index)
        {
            mTCS3790_Sensor.Set_Prox_Power2(ref Chip,index);
            nFcnProxPower.SelectedIndex = index;
        }
        private void nFcnProxDiode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxDiode_Changed_Functional();
        }
        /// <summary>
        /// The combo index is written directly as the raw diode register value.
        /// </summary>
        void ProxDiode_Changed_Functional()
        {
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, (byte)nFcnProxDiode.SelectedIndex);
        }
        /// <summary>
        /// Each slider stores its value as the matching threshold, then Update_Prox_Thresholds
        /// runs.
        /// </summary>
        private void sldrProxRelease_Scroll(object sender, EventArgs e)
        {
            m_Prox_Release_Threshold = (uint)sldrProxRelease.Value;
            Update_Prox_Thresholds();
        }
        private void sldrProxDetect_Scroll(object sender, EventArgs e)
        {
            m_Prox_Detect_Threshold = (uint)sldrProxDetect.Value;
            Update_Prox_Thresholds();
        }
    }
}
