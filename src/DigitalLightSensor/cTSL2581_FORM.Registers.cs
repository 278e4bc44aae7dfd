/*
 * Keeps the sensor form's register controls, functional and demo views, logging and plot scaling
 * in step with the device record Chip.Device, through calls on mTSL2581_Sensor. Refresh methods
 * read register values into controls, and control event handlers write values back and then
 * rebuild derived text such as 16-bit thresholds and millisecond times. A shared LoadingData flag
 * is raised around programmatic updates of the time and gain controls, so that their guarded
 * handlers return early instead of writing back. Many paths branch on Active_Device.Flags.CT821 to
 * choose between the register set with the "1" suffix and the other one. timer1 is switched off
 * while the sensor is reinitialised, demo values are read or a log is exported, and switched on
 * again afterwards.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTSL2581_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Fills the integration-time and gain controls from the device while LoadingData is set,
        /// so the guarded nRegATIME and gain handlers do not write the same values back. The time
        /// label is microseconds divided by 1000.0, so 100000 us shows as "100 ms".
        /// </summary>
        private void Update_Registers_ALS()
        {
            LoadingData = true;
            nRegATIME.Value = mTSL2581_Sensor.HAL_Dev_Get_ALS_rTime(ref Chip.Device);
            tRegATIME_ms.Text = mTSL2581_Sensor.Get_ALS_Time_us(ref Chip) / 1000.0 + " ms";
            // Only one gain group is filled: AGAIN for non-CT821 parts, or AGAIN1 together with
            // the AGL checkbox for CT821 parts.
            if (!mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
            {
                nRegAGAIN.Value = mTSL2581_Sensor.HAL_Dev_Get_ALS_rGain(ref Chip.Device);
                tAGAIN.Text = mTSL2581_Sensor.HAL_Dev_Get_ALS_xGain(ref Chip.Device) + " X";
            }
            else
            {
                nRegAGAIN1.Value = mTSL2581_Sensor.HAL_Dev_Get_ALS_rGain1(ref Chip.Device);
                tAGAIN1.Text = mTSL2581_Sensor.HAL_Dev_Get_ALS_xGain1(ref Chip.Device) + " X";
                cbAGL.Checked = mTSL2581_Sensor.Get_AGL_EnableB(ref Chip);
            }
            LoadingData = false;
        }
        /// <summary>
        /// Loads the four threshold bytes, persistence and the two flags; LoadingData is not raised
        /// here, and the threshold byte handlers below do not check it anyway.
        /// </summary>
        private void Update_Registers_Interrupt()
        {
            nRegAILTL.Value = mTSL2581_Sensor.HAL_Dev_Get_AILTL(ref Chip.Device);
            nRegAILTH.Value = mTSL2581_Sensor.HAL_Dev_Get_AILTH(ref Chip.Device);
            nRegAIHTL.Value = mTSL2581_Sensor.HAL_Dev_Get_AIHTL(ref Chip.Device);
            nRegAIHTH.Value = mTSL2581_Sensor.HAL_Dev_Get_AIHTH(ref Chip.Device);
            // Runs after all four bytes are loaded, so the combined values are built from the
            // freshly read registers.
            Update_Thresholds();
            nRegAPERS.Value = mTSL2581_Sensor.HAL_Dev_Get_APers(ref Chip.Device);
            cbIntEnable.Checked = mTSL2581_Sensor.Get_ALS_Interrupt_EnableB(ref Chip);
            cbStop.Checked = mTSL2581_Sensor.Get_ALS_StopB(ref Chip);
        }
        /// <summary>
        /// Joins each high/low register pair into one 16-bit value as high*256+low; high 18 and low
        /// 52 give 4660.
        /// </summary>
        private void Update_Thresholds()
        {
            tAILT.Text = (mTSL2581_Sensor.HAL_Dev_Get_AILTH(ref Chip.Device) * 256 +
                         mTSL2581_Sensor.HAL_Dev_Get_AILTL(ref Chip.Device)).ToString();
            tAIHT.Text = (mTSL2581_Sensor.HAL_Dev_Get_AIHTH(ref Chip.Device) * 256 +
                         mTSL2581_Sensor.HAL_Dev_Get_AIHTL(ref Chip.Device)).ToString();
        }
        /// <summary>
        /// The CT821 counterpart loads two threshold windows, AI and NPI, each split into four
        /// bytes, then the three option checkboxes.
        /// </summary>
        private void Update_Registers_Interrupt1()
        {
            nRegAILTL1.Value = mTSL2581_Sensor.HAL_Dev_Get_AILTL1(ref Chip.Device);
            nRegAILTH1.Value = mTSL2581_Sensor.HAL_Dev_Get_AILTH1(ref Chip.Device);
            nRegAIHTL1.Value = mTSL2581_Sensor.HAL_Dev_Get_AIHTL1(ref Chip.Device);
            nRegAIHTH1.Value = mTSL2581_Sensor.HAL_Dev_Get_AIHTH1(ref Chip.Device);

            nRegNPILTL1.Value = mTSL2581_Sensor.HAL_Dev_Get_NPILTL1(ref Chip.Device);
            nRegNPILTH1.Value = mTSL2581_Sensor.HAL_Dev_Get_NPILTH1(ref Chip.Device);
            nRegNPIHTL1.Value = mTSL2581_Sensor.HAL_Dev_Get_NPIHTL1(ref Chip.Device);
            nRegNPIHTH1.Value = mTSL2581_Sensor.HAL_Dev_Get_NPIHTH1(ref Chip.Device);

            Update_Thresholds1();

            cbMAJ1OF3.Checked = mTSL2581_Sensor.Get_MAJ1OF3_EnableB(ref Chip);
            cbASATEN.Checked = mTSL2581_Sensor.Get_ASATEN_EnableB(ref Chip);
            cbPMODE.Checked = mTSL2581_Sensor.Get_PMODE_EnableB(ref Chip);
        }

        /// <summary>
        /// Uses the same high*256+low composition for all four thresholds of the CT821 register
        /// set.
        /// </summary>
        private void Update_Thresholds1()
        {
            tAILT1.Text = (mTSL2581_Sensor.HAL_Dev_Get_AILTH1(ref Chip.Device) * 256 +
                          mTSL2581_Sensor.HAL_Dev_Get_AILTL1(ref Chip.Device)).ToString();
            tAIHT1.Text = (mTSL2581_Sensor.HAL_Dev_Get_AIHTH1(ref Chip.Device) * 256 +
                          mTSL2581_Sensor.HAL_Dev_Get_AIHTL1(ref Chip.Device)).ToString();
            tNPILT.Text = (mTSL2581_Sensor.HAL_Dev_Get_NPILTH1(ref Chip.Device) * 256 +
                          mTSL2581_Sensor.HAL_Dev_Get_NPILTL1(ref Chip.Device)).ToString();
            tNPIHT.Text = (mTSL2581_Sensor.HAL_Dev_Get_NPIHTH1(ref Chip.Device) * 256 +
                          mTSL2581_Sensor.HAL_Dev_Get_NPIHTL1(ref Chip.Device)).ToString();
        }

        /// <summary>
        /// Shows the last channel readings as decimal and as hex bytes, the ID, the thresholds and
        /// the status decoded into labels, using whichever status path suits the device flag.
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCDATA.Text = Chip.Device.C0DATA.ToString();
            // The upper byte is shifted down and the lower byte masked; C0DATA 4660 shows "x12"
            // and "x34". Format "x" adds no padding, so a byte of 10 shows "xa".
            tRegCDATAH.Text = "x" + (Chip.Device.C0DATA >> 8).ToString("x");
            tRegCDATAL.Text = "x" + (Chip.Device.C0DATA & 0xff).ToString("x");
            nRegIRDATA.Text = Chip.Device.C1DATA.ToString();
            tRegIRDATAH.Text = "x" + (Chip.Device.C1DATA >> 8).ToString("x");
            tRegIRDATAL.Text = "x" + (Chip.Device.C1DATA & 0xff).ToString("x");
            // Format "x2" pads the ID to two hex digits.
            tRegID.Text = "x" + Chip.Device.ID.ToString("x2");
            tAIHT.Text = Chip.Device.AIHT.ToString();
            tAILT.Text = Chip.Device.AILT.ToString();
            if (!mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
            {
                // Refreshes Chip.Device.Status, and the lines after read that field rather than a
                // return value.
                mTSL2581_Sensor.HAL_Dev_Get_Status(ref Chip.Device);
                tRegStatus.Text = "x" + Chip.Device.Status.ToString("x");
                // The bit tested with 0x10 drives the ALS valid label and the bit tested with 0x20
                // drives the AINT label.
                if ((Chip.Device.Status & 0x10) == 0)
                    tALS_Valid.Text = "ALS Not OK";
                else
                    tALS_Valid.Text = "ALS OK";
                if ((Chip.Device.Status & 0x20) == 0)
                    tAINT.Text = "AINT False";
                else
                    tAINT.Text = "AINT True";
            }
            else
            {
                // CT821 parts read the second status register and take each flag from its own
                // getter, which adds the saturation and NPI labels.
                tRegStatus.Text = "x" + mTSL2581_Sensor.HAL_Dev_Get_Status1(ref Chip.Device).ToString("x2");
                tALS_Valid.Text = mTSL2581_Sensor.Get_AValid1B(ref Chip) ? "ALS OK" : "ALS Not OK";
                tALS_Sat.Text = mTSL2581_Sensor.Get_ASATB(ref Chip) ? "Analog Saturation" : "No Analog Saturation";
                tAINT.Text = mTSL2581_Sensor.Get_AINT1B(ref Chip) ? "AINT True" : "AINT False";
                tNPINT.Text = mTSL2581_Sensor.Get_NPINTB(ref Chip) ? "NPINT True" : "NPINT False";
            }
        }

        /// <summary>
        /// Each enable checkbox writes one control bit straight through and then calls Reset_Timer;
        /// the other five enable handlers below follow the same pattern.
        /// </summary>
        private void nPON_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_Power_OnB(ref Chip, cbRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_EnableB(ref Chip, cbRegAEN.Checked);
            Reset_Timer();
        }

        private void cbRegWEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_Wait_EnableB(ref Chip, cbRegWEN.Checked);
            Reset_Timer();
        }

        private void cbRegAIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_AIEN_EnableB(ref Chip, cbRegAIEN.Checked);
            Reset_Timer();
        }

        private void cbRegNPIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_NPIEN_EnableB(ref Chip, cbRegNPIEN.Checked);
            Reset_Timer();
        }

        private void cbRegSAI_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_SAI_EnableB(ref Chip, cbRegSAI.Checked);
            Reset_Timer();
        }

        /// <summary>
        /// The guard stops the write-back when Update_Registers_ALS or ALSTime_Changed sets the
        /// value.
        /// </summary>
        private void nRegATIME_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mTSL2581_Sensor.HAL_Dev_Set_ALS_rTime(ref Chip.Device, (uint) nRegATIME.Value);
            ALSTime_Changed();
        }

        /// <summary>
        /// Refreshes the millisecond label, copies it into nFcnATime, then selects the combo item
        /// whose text maps to the device's ALS_xTime. When several items match, the last one wins,
        /// and when none matches the index is -1, which clears the selection. LoadingData keeps
        /// nFcnALSTime_SelectedIndexChanged from applying the time again.
        /// </summary>
        private void ALSTime_Changed()
        {
            LoadingData = true;
            tRegATIME_ms.Text = mTSL2581_Sensor.Get_ALS_Time_us(ref Chip) / 1000.0 + " ms";
            nFcnATime.Text = tRegATIME_ms.Text;
            int sel = -1;
            for (int i = 0; i < nFcnALSTime.Items.Count; i++)
            {
                // Each item must be a string that Convert.ToSingle can parse; otherwise the cast
                // or the parse throws.
                if (msStr2XTime((string) nFcnALSTime.Items[i]) == Chip.Device.ALS_xTime)
                    sel = i;
            }
            nFcnALSTime.SelectedIndex = sel;
            LoadingData = false;
            Reset_Timer();
        }
        /// <summary>
        /// Converts a millisecond string to a count of Min_Integ_Time_us steps, rounding at both
        /// stages. With a step of 2000 us, "50" gives 50000 us and then (50000+1000)/2000 = 25.
        /// Min_Integ_Time_us must not be zero, because integer division by zero throws.
        /// </summary>
        private uint msStr2XTime(string str)
        {
            uint t1 = (uint) (1000.0*Convert.ToSingle(str) + 0.5);
            uint t2 = (t1 + (Chip.APP_Setup.Min_Integ_Time_us/2)) / Chip.APP_Setup.Min_Integ_Time_us;
            return t2;
        }

        /// <summary>
        /// Writes the raw wait register and blanks the millisecond combo, which no longer matches
        /// the raw value.
        /// </summary>
        private void nRegWTIME_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, (uint) nRegWTIME.Value);
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        /// <summary>
        /// Milliseconds are scaled to microseconds and truncated, with no +0.5 as in msStr2XTime,
        /// so "2.5" gives 2500. The raw register is then read back into nRegWTIME to show the value
        /// that was actually stored.
        /// </summary>
        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint t1 = (uint) (1000f*Convert.ToSingle(nRegWTIME_ms.Text));
            mTSL2581_Sensor.Set_Wait_Time_us(ref Chip, t1);
            nRegWTIME.Value = mTSL2581_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            WaitTime_Changed();
        }

        /// <summary>
        /// Rebuilds the wait label from the stored time, in microseconds divided by 1000.0, and
        /// restarts the timer.
        /// </summary>
        private void WaitTime_Changed()
        {
            tRegWTIME_ms.Text = mTSL2581_Sensor.Get_Wait_Time_us(ref Chip)/1000.0 + " ms";
            Reset_Timer();
        }

        /// <summary>
        /// Each threshold byte handler writes one register byte and rebuilds the combined text. The
        /// control range must stay within 0–255, because the explicit decimal-to-byte conversion
        /// throws outside it.
        /// </summary>
        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte) nRegAILTL.Value);
            Update_Thresholds();
        }

        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte) nRegAILTH.Value);
            Update_Thresholds();
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte) nRegAIHTL.Value);
            Update_Thresholds();
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte) nRegAIHTH.Value);
            Update_Thresholds();
        }

        /// <summary>
        /// Same byte-write and rebuild pattern for the AI thresholds of the CT821 register set.
        /// </summary>
        private void nRegAILTL1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AILTL1(ref Chip.Device, (byte) nRegAILTL1.Value);
            Update_Thresholds1();
        }

        private void nRegAILTH1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AILTH1(ref Chip.Device, (byte) nRegAILTH1.Value);
            Update_Thresholds1();
        }

        private void nRegAIHTL1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AIHTL1(ref Chip.Device, (byte) nRegAIHTL1.Value);
            Update_Thresholds1();
        }

        private void nRegAIHTH1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_AIHTH1(ref Chip.Device, (byte) nRegAIHTH1.Value);
            Update_Thresholds1();
        }

        /// <summary>
        /// Same pattern for the NPI threshold bytes, which Update_Thresholds1 also composes.
        /// </summary>
        private void nRegNPILTL1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_NPILTL1(ref Chip.Device, (byte) nRegNPILTL1.Value);
            Update_Thresholds1();
        }

        private void nRegNPILTH1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_NPILTH1(ref Chip.Device, (byte) nRegNPILTH1.Value);
            Update_Thresholds1();
        }

        private void nRegNPIHTL1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_NPIHTL1(ref Chip.Device, (byte) nRegNPIHTL1.Value);
            Update_Thresholds1();
        }

        private void nRegNPIHTH1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_NPIHTH1(ref Chip.Device, (byte) nRegNPIHTH1.Value);
            Update_Thresholds1();
        }
        /// <summary>
        /// Persistence and the option checkboxes below write through directly, with no refresh and
        /// no Reset_Timer call.
        /// </summary>
        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte) nRegAPERS.Value);
        }
        private void cbIntEnable_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_Interrupt_EnableB(ref Chip, cbIntEnable.Checked);
        }
        private void cbStop_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_StopB(ref Chip, cbStop.Checked);
        }
        private void nRegAPERS1_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Set_APers1(ref Chip.Device, (byte) nRegAPERS1.Value);
        }
        private void cbPMODE_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_PMODE_EnableB(ref Chip, cbPMODE.Checked);
        }
        private void cbASATEN_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ASATEN_EnableB(ref Chip, cbASATEN.Checked);
        }
        private void cbMAJ1OF3_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_MAJ1OF3_EnableB(ref Chip, cbMAJ1OF3.Checked);
        }
        /// <summary>
        /// Skips the write while LoadingData is set, so setting the value from code does not
        /// reapply the gain.
        /// </summary>
        private void nRegAGAIN_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mTSL2581_Sensor.HAL_Dev_Set_ALS_rGain(ref Chip.Device, (byte) nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }
        /// <summary>
        /// Shows the multiplier and reads the raw gain register back under LoadingData, so
        /// assigning nRegAGAIN.Value does not re-enter nRegAGAIN_ValueChanged.
        /// </summary>
        private void Reg_ALSGain_Changed()
        {
            LoadingData = true;
            tAGAIN.Text = Chip.Device.ALS_xGain + " X";
            nRegAGAIN.Value = mTSL2581_Sensor.HAL_Dev_Get_ALS_rGain(ref Chip.Device);
            LoadingData = false;
        }
        /// <summary>
        /// Shows the device's ALS_xGain field and reads the rGain1 register back into nRegAGAIN1,
        /// again under LoadingData.
        /// </summary>
        private void Reg_ALSGain1_Changed()
        {
            LoadingData = true;
            tAGAIN1.Text = Chip.Device.ALS_xGain + " X";
            nRegAGAIN1.Value = mTSL2581_Sensor.HAL_Dev_Get_ALS_rGain1(ref Chip.Device);
            LoadingData = false;
        }
        private void cbAGL_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mTSL2581_Sensor.Set_AGL_EnableB(ref Chip, cbAGL.Checked);
        }
        private void nRegAGAIN1_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mTSL2581_Sensor.HAL_Dev_Set_ALS_rGain1(ref Chip.Device, (byte) nRegAGAIN1.Value);
            Reg_ALSGain1_Changed();
        }
        /// <summary>
        /// The combo text is parsed as the gain multiplier. Convert.ToByte throws on text that is
        /// not numeric or is above 255.
        /// </summary>
        private void nFcnALSGain1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mTSL2581_Sensor.HAL_Dev_Set_ALS_xGain1(ref Chip.Device, Convert.ToByte(nFcnALSGain1.Text));
            Reg_ALSGain1_Changed();
        }

        /// <summary>
        /// Clears the interrupt through the CT821 or the non-CT821 call, chosen by the flag.
        /// </summary>
        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
                mTSL2581_Sensor.HAL_Dev_Clear_AI1_Interrupt();
            else
                mTSL2581_Sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        private void bRegCtl_NPIClear_Click(object sender, EventArgs e)
        {
            mTSL2581_Sensor.HAL_Dev_Clear_NPI_Interrupt();
        }

        /// <summary>
        /// Sets the ALS window to ±25% of the latest C0DATA, because Clear&gt;&gt;2 is one quarter.
        /// C0DATA 1000 gives min 750 and max 1250, and max is capped at Get_Max_Count. A reading of
        /// 0 gives a 0..0 window.
        /// </summary>
        private void bALS_T20_Click(object sender, EventArgs e)
        {
            uint Clear = Chip.Device.C0DATA;
            uint min = Clear - (Clear >> 2);
            uint max = Clear + (Clear >> 2);

            uint max_count = mTSL2581_Sensor.Get_Max_Count(ref Chip);
            if (max > max_count)
                max = max_count;
            mTSL2581_Sensor.HAL_Dev_Set_ALS_Threshold(ref Chip.Device, (ushort) max, (ushort) min);
            tAIHT.Text = Chip.Device.AIHT.ToString();
            tAILT.Text = Chip.Device.AILT.ToString();
            // The stored thresholds are split back into byte controls; AILT 750 gives low 750&0xff
            // = 238 and high 750>>8 = 2, and 2*256+238 = 750.
            nRegAILTL.Value = Chip.Device.AILT & 0xff;
            nRegAILTH.Value = Chip.Device.AILT >> 8;
            nRegAIHTL.Value = Chip.Device.AIHT & 0xff;
            nRegAIHTH.Value = Chip.Device.AIHT >> 8;
            if ((Chip.Device.Interrupt & 0x0f) == 0) // set to fast if using preset on slow
            {
                mTSL2581_Sensor.HAL_Dev_Set_APers(ref Chip.Device, 1);
                nRegAPERS.Value = 1;
            }
            // The pending ALS interrupt is cleared once the new window and persistence have been
            // written.
            mTSL2581_Sensor.HAL_Dev_Clear_ALS_Interrupt();
        }

        /// <summary>
        /// Same ±25% window written to the AI1 thresholds and the "1" controls. Afterwards both the
        /// AI1 and the NPI interrupts are cleared.
        /// </summary>
        private void bALS1_T20_Click(object sender, EventArgs e)
        {
            uint Clear = Chip.Device.C0DATA;
            uint min = Clear - (Clear >> 2);
            uint max = Clear + (Clear >> 2);

            uint max_count = mTSL2581_Sensor.Get_Max_Count(ref Chip);
            if (max > max_count)
                max = max_count;
            mTSL2581_Sensor.HAL_Dev_Set_AI1_Threshold(ref Chip.Device, (ushort) max, (ushort) min);
            tAIHT1.Text = Chip.Device.AIHT.ToString();
            tAILT1.Text = Chip.Device.AILT.ToString();
            nRegAILTL1.Value = Chip.Device.AILT & 0xff;
            nRegAILTH1.Value = Chip.Device.AILT >> 8;
            nRegAIHTL1.Value = Chip.Device.AIHT & 0xff;
            nRegAIHTH1.Value = Chip.Device.AIHT >> 8;
            if ((Chip.Device.Interrupt & 0x0f) == 0) // set to fast if using preset on slow
            {
                mTSL2581_Sensor.HAL_Dev_Set_APers1(ref Chip.Device, 1);
                nRegAPERS1.Value = 1;
            }
            mTSL2581_Sensor.HAL_Dev_Clear_AI1_Interrupt();
            mTSL2581_Sensor.HAL_Dev_Clear_NPI_Interrupt();
        }
        /// <summary>
        /// The NPI window is wider at ±50% (Clear&gt;&gt;1): C0DATA 1000 gives 500..1500, with max
        /// capped at Get_Max_Count as before.
        /// </summary>
        private void bNPI_T20_Click(object sender, EventArgs e)
        {
            uint Clear = Chip.Device.C0DATA;
            uint min = Clear - (Clear >> 1);
            uint max = Clear + (Clear >> 1);

            uint max_count = mTSL2581_Sensor.Get_Max_Count(ref Chip);
            if (max > max_count)
                max = max_count;
            mTSL2581_Sensor.HAL_Dev_Set_NPI1_Threshold(ref Chip.Device, (ushort) max, (ushort) min);
            tNPIHT.Text = Chip.Device.NPIHT.ToString();
            tNPILT.Text = Chip.Device.NPILT.ToString();
            nRegNPILTL1.Value = Chip.Device.NPILT & 0xff;
            nRegNPILTH1.Value = Chip.Device.NPILT >> 8;
            nRegNPIHTL1.Value = Chip.Device.NPIHT & 0xff;
            nRegNPIHTH1.Value = Chip.Device.NPIHT >> 8;
            if ((Chip.Device.Interrupt & 0x0f) == 0) // set to fast if using preset on slow
            {
                mTSL2581_Sensor.HAL_Dev_Set_APers1(ref Chip.Device, 1);
                nRegAPERS1.Value = 1;
            }
            mTSL2581_Sensor.HAL_Dev_Clear_AI1_Interrupt();
            mTSL2581_Sensor.HAL_Dev_Clear_NPI_Interrupt();
        }

        /// <summary>
        /// The order matters: the timer is stopped, the tabs are switched, and the serial number is
        /// shown only for CT821 parts. The sensor is then set to minimum settings, the time
        /// controls are refreshed from it, all functions are enabled and auto gain is turned off
        /// before the timer restarts.
        /// </summary>
        private void Init_Functional()
        {
            timer1.Enabled = false;
            tabInputs.SelectedTab = tabInputFunctional;
            tabOutputs.SelectedTab = tabOutputFunctional;
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821) {
                tSerialNo.Text = "S/N: " + mTSL2581_Sensor.HAL_Dev_Get_SerialNo(ref Chip.Device);
            }
            else
                tSerialNo.Text = "";
            mTSL2581_Sensor.Init_Sensor_Min(ref Chip);
            ALSTime_Changed();
            mTSL2581_Sensor.Enable_All(ref Chip);
            mTSL2581_Sensor.m_AutoGainALS = false;
            timer1.Enabled = true;
        }
        /// <summary>
        /// Refreshes the time controls and shows the current gain multiplier in the combo that
        /// matches the device flag.
        /// </summary>
        private void Update_Functional()
        {
            uint t = mTSL2581_Sensor.Get_ALS_Time_us(ref Chip)/1000;
            ALSTime_Changed();
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
                nFcnALSGain1.Text = mTSL2581_Sensor.HAL_Dev_Get_ALS_xGain1(ref Chip.Device).ToString();
            else
                nFcnALSGain.Text = mTSL2581_Sensor.HAL_Dev_Get_ALS_xGain(ref Chip.Device).ToString();
        }

        /// <summary>
        /// Shows both raw channels and replaces the lux text with "Saturated" when
        /// CloseSaturation2581 returns true for the given argument.
        /// </summary>
        private void Do_ALS_Functional()
        {
            nFcnChCValue.Text = Chip.Device.C0DATA.ToString();
            nFcnChRValue.Text = Chip.Device.C1DATA.ToString();
            if (mTSL2581_Sensor.CloseSaturation2581(ref Chip, 100))
                nFcnLUX1.Text = "Saturated";
            else
                Display_LUX_Functional();
        }
        /// <summary>
        /// Applies the tGA factor inside the lux calculation. Any exception, from parsing or from
        /// the call itself, falls back to Get_Lux without the factor.
        /// </summary>
        private double Get_Lux_xGA()
        {
            try {
                double xGA = Convert.ToDouble(tGA.Text);
                double lux = mTSL2581_Sensor.Get_LUX_DS_FP(ref Chip, xGA);
                return lux;
            } catch {
                return Get_Lux();
            }
        }
        private double Get_Lux()
        {
            return mTSL2581_Sensor.Get_LUX_DS_FP(ref Chip);
        }

        /// <summary>
        /// lux1 is the uncorrected value and lux2 is that value times tGA, defaulting to 1. With
        /// lux1 12.3456 and tGA "10", the labels show "12.3456" and "123.5".
        /// </summary>
        private void Display_LUX_Functional()
        {
            double lux1 = Get_Lux();
            // Like Get_Lux_xGA, an unparsable tGA here leaves lux without the attenuation factor.
            double xGA;
            if (!double.TryParse(tGA.Text, out xGA))
                xGA = 1;
            double lux2 = lux1*xGA;
            nFcnLUX1.Text = lux1.ToString("F4");
            nFcnLUX2.Text = lux2.ToString("F1");
            // Shows CH1/CH0 to three decimals; a zero C0DATA shows "1" instead of dividing by
            // zero.
            if (Chip.Device.C0DATA > 0)
                nFcnIR_Clear.Text = ((float) Chip.Device.C1DATA/(float) Chip.Device.C0DATA).ToString("F3");
            else
                nFcnIR_Clear.Text = "1";
            // The gray level is clamped to 255, so lux 400 paints the same as lux 255.
            if (lux1 > 255)
                lux1 = 255;
            btnLUX.BackColor = m_Util.Set_Gray((uint) lux1);
        }

        /// <summary>
        /// Ignores selection changes made from code under LoadingData.
        /// </summary>
        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            ALSGain_Changed_Functional();
        }

        /// <summary>
        /// Parses the multiplier from whichever gain combo matches the device flag; Convert.ToByte
        /// throws on text that is not numeric.
        /// </summary>
        private void ALSGain_Changed_Functional()
        {
            if (!mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
                mTSL2581_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.Device, Convert.ToByte(nFcnALSGain.Text));
            else
                mTSL2581_Sensor.HAL_Dev_Set_ALS_xGain1(ref Chip.Device, Convert.ToByte(nFcnALSGain1.Text));
        }

        /// <summary>
        /// Converts the chosen milliseconds to microseconds with truncation and applies them.
        /// ALSTime_Changed then reselects the item that matches the time actually stored.
        /// </summary>
        private void nFcnALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            uint t1 = (uint) (1000f*Convert.ToSingle(nFcnALSTime.Text));
            mTSL2581_Sensor.Set_ALS_Time_us(ref Chip, t1);
            ALSTime_Changed();
        }

        /// <summary>
        /// Puts the sensor in demo mode: minimum settings, a fixed 50000 us integration time, all
        /// functions enabled and auto gain on.
        /// </summary>
        private void Init_Demo()
        {
            timer1.Enabled = false;
            tabOutputs.SelectedTab = tabOutputDemo;
            mTSL2581_Sensor.Init_Sensor_Min(ref Chip);
            mTSL2581_Sensor.Set_ALS_Time_us(ref Chip, 50000);
            mTSL2581_Sensor.Enable_All(ref Chip);
            mTSL2581_Sensor.m_AutoGainALS = true;
            timer1.Enabled = true;
        }
        public void Do_Demo_Lux()
        {
            double lux = Get_Demo_LUX();
            Adjust_Background(lux);
        }
        /// <summary>
        /// Holds timer1 off while the lux value is computed and the three demo labels are written.
        /// </summary>
        private double Get_Demo_LUX()
        {
            timer1.Enabled = false;
            double lux = Get_Lux();
            nDemoClear.Text = Chip.Device.C0DATA + " CH0";
            nDemoIR.Text = Chip.Device.C1DATA + " CH1";
            nDemoLux.Text = lux.ToString("F1") + " LUX";
            timer1.Enabled = true;
            return lux;
        }
        /// <summary>
        /// Maps lux to a gray level on a log scale: values below 5 are raised to 5, then
        /// 18*log10(lux) is capped at 50, tripled and offset by 105. Lux 5 gives about 142 and lux
        /// 100 gives 36*3+105 = 213. The cap of 255 is reached near lux 600.
        /// </summary>
        public void Adjust_Background(double lux)
        {
            if (lux < 5)
                lux = 5;
            lux = 18*Math.Log10(lux);
            if (lux > 50)
                lux = 50;
            lux = lux*3;
            lux = lux + 105;
            nDemoLux.BackColor = m_Util.Set_Gray((uint) lux);
        }

        /// <summary>
        /// Reinitialises the functional view and then resets the timer.
        /// </summary>
        private void bFcnReset_Click(object sender, EventArgs e)
        {
            Init_Functional();
            Reset_Timer();
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }
        /// <summary>
        /// Writes the m_Log_Ptr samples to text rows and optionally adds the lux meter column. It
        /// names the CSV file from the part name, the cleaned comments and the test label. A log
        /// that has reached userLogMax is then reset with logging enabled.
        /// </summary>
        private void Save_Log_Data(string test)
        {
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            mTSL2581_Sensor.ALS_Data_to_Text(m_Log_Ptr, ref str);
            if (m_Log_LuxMeter)
                Add_LuxMeter(m_Log_Ptr, ref str);
            string comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string name = mTSL2581_Sensor.Get_PartName() + "_" + comments + "_" + test;
            m_Util.Print_String_Array_CSV(name, str);
            if (m_Log_Ptr >= mTSL2581_Sensor.userLogMax)
                Reset_Log(true);
            timer1.Enabled = true;
        }
        /// <summary>
        /// Row 0 is the header and data row i+1 takes LuxMeter_Log[i]. str must therefore hold at
        /// least count+1 entries.
        /// </summary>
        private void Add_LuxMeter(int count, ref ArrayList str)
        {
            str[0] += " LuxMeter";
            for (int i = 0; i < count; i++)
                str[i + 1] += " " + LuxMeter_Log[i];
        }

        /// <summary>
        /// Sets a new sample limit from the combo text. If the current pointer is already at or
        /// above the new limit, the log resets and keeps its current enable state.
        /// </summary>
        private void cbLogSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.userLogMax = Convert.ToInt32(cbLogSamples.Text);
            if (m_Log_Ptr >= mTSL2581_Sensor.userLogMax)
                Reset_Log();
        }

        /// <summary>
        /// Flips logging on or off and relabels the button to match.
        /// </summary>
        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }
        private void UpdateStartStopButton()
        {
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }
        private void bClearLog_Click(object sender, EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Resets the log while keeping its current enable state.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Clears the plotted waves, the log pointer, the skip count and the count label. It
        /// restarts the log start time and then applies the requested enable state and the button
        /// label.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Scope.Clear_All_Waves();
            m_Log_Ptr = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Ptr.ToString();
            mTSL2581_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            UpdateStartStopButton();
        }

        private void cbLuxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Lux_Scale();
        }
        /// <summary>
        /// Index 0 hides the lux wave. Indexes 1 to 4 select scales 1, 10, 100 and 0.1. Any other
        /// index, including -1 when nothing is selected, shows the wave at 0.01.
        /// </summary>
        private void Check_Lux_Scale()
        {
            int ndx = cbLuxScale.SelectedIndex;
            if (ndx == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (ndx == 1)
                    m_Plot_Lux_Scale = 1;
                else if (ndx == 2)
                    m_Plot_Lux_Scale = 10;
                else if (ndx == 3)
                    m_Plot_Lux_Scale = 100;
                else if (ndx == 4)
                    m_Plot_Lux_Scale = 0.1;
                else
                    m_Plot_Lux_Scale = 0.01;
            }
        }

        private void cbIRScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_IR_Scale();
        }
        /// <summary>
        /// Index 0 hides the IR wave. Indexes 1 to 3 select scales 1, 10 and 0.1. Any other index,
        /// including -1, uses 1/65.
        /// </summary>
        private void Check_IR_Scale()
        {
            int ndx = cbIRScale.SelectedIndex;
            if (ndx == 0)
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, true);
                if (ndx == 1)
                    m_Plot_IR_Scale = 1;
                else if (ndx == 2)
                    m_Plot_IR_Scale = 10;
                else if (ndx == 3)
                    m_Plot_IR_Scale = 0.1;
                else
                    m_Plot_IR_Scale = (1.0 / 65);
            }
        }

        private void cbClearScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Clear_Scale();
        }
        /// <summary>
        /// Uses the same mapping as the IR scale, applied to the clear-channel wave.
        /// </summary>
        private void Check_Clear_Scale()
        {

            int ndx = cbClearScale.SelectedIndex;
            if (ndx == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                if (ndx == 1)
                    m_Plot_Clear_Scale = 1;
                else if (ndx == 2)
                    m_Plot_Clear_Scale = 10;
                else if (ndx == 3)
                    m_Plot_Clear_Scale = 0.1;
                else
                    m_Plot_Clear_Scale = (1.0 / 65);
            }
        }

        /// <summary>
        /// The button text stands for the LED state: "LED On" means the LED is off, so a click
        /// turns it on and relabels the button "LED Off".
        /// </summary>
        private void bLED_Click(object sender, EventArgs e)
        {
            LED_On(bLED.Text == "LED On");
        }
        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTSL2581_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTSL2581_Sensor.LedState(true);
            }
        }

        /// <summary>
        /// Creates the monitor and lux-meter helpers, a 32000-entry lux meter buffer and the spot
        /// arrays. It initialises the off-screen monitor and copies it to the screen when a second
        /// monitor exists.
        /// </summary>
        private void Init_Tests()
        {
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[32000];
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists)
                Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new ArrayList();
            Spot_Array_IR = new ArrayList();
        }
        /// <summary>
        /// Stores a lux meter reading at m_Log_Ptr without advancing the pointer, which must stay
        /// below 32000. It then runs whichever spot and aperture tests are flagged.
        /// </summary>
        private void Do_Tests()
        {
            if (m_Log_LuxMeter)
            {
                LuxMeter_Log[m_Log_Ptr] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Ptr] + " Lux";
            }
            if (m_Monitor_Spot_Test)
                Do_Monitor_Spot_Test();
            if (m_Aperture_Test)
                Do_Aperture_Test();
        }

    }
}
