/*
 * Keeps the form's register controls and the sensor's chip state in step, and draws logged samples
 * on the scope. Each event handler writes one control's value into Chip or Chip.mDevice through
 * mTMD2972_sensor, then calls a *_Changed helper that reads the stored value back, updates the
 * unit labels and, for timing and enable changes, calls Reset_Timer. Init_Registers pushes every
 * control's current value down in one pass. Update_Registers reads the device back into the
 * controls and uses mLoadingData to make a nested call return at once. The Check_* helpers decide
 * which control-register fields Update_Registers reads for the active device.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Copies logged samples into the five scope waves, one x slot per sample, for at most
        /// m_Plot_Width samples. Each slot is replaced in place, so slots that no sample reaches
        /// keep whatever they held before.
        /// </summary>
        void Update_Plot_Data()
        {
            // Once the log grows past this count, the newest samples are mapped onto slots with a
            // modulo.
            int Num_Logged_Items = m_Plot_Width;

            int x;

            // Wrapped case: walks backward from the newest entry, m_Log_Index-1, over
            // Num_Logged_Items entries. Example: width 100 and index 250 visit k = 249 down to
            // 150, so x = 49 down to 0 and then 99 down to 50.
            if (m_Log_Index > Num_Logged_Items)
            {
                for (int k = m_Log_Index - 1; k > (m_Log_Index - Num_Logged_Items - 1); k--)
                {
                    // The modulo lands each sample in a ring slot, so a sample and the one
                    // m_Plot_Width entries after it share the same x.
                    x = k % m_Plot_Width;


                    // This branch and the else branch both apply the m_Plot_*_Scale factors and
                    // the fixed x10 on ProxStdev, so the scale of the trace stays the same once
                    // the log passes the plot width.
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.C0DATA * m_Plot_Clear_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.C1DATA * m_Plot_IR_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.Prox * m_Plot_Prox_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].ProxStdev * 10);
                    // Lux is divided by 1000 before scaling. For example, mLux 250000 with scale 1
                    // plots at 250.
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mAPP_ALS_Data.mLux / 1000.0 * m_Plot_Lux_Scale);

                 }
            }
            else
            {
                // The log has not yet passed the plot width, so entry k goes straight to slot k.
                // With m_Log_Index 0 the loop draws nothing.
                for (int k = 0; k < m_Log_Index; k++)
                {
                    x = k;


                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.C0DATA * m_Plot_Clear_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.C1DATA * m_Plot_IR_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mDevice.Prox * m_Plot_Prox_Scale);
                    m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].ProxStdev * 10);
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, x, (double)mTMD2972_sensor.m_LogArr[k].Chip.mAPP_ALS_Data.mLux / 1000.0 * m_Plot_Lux_Scale);

                }
            }
        }

        /// <summary>
        /// Pushes the value of every register control into the chip state. Each raw write that has
        /// a derived unit is followed by its *_Changed helper, which refreshes the label from what
        /// was stored. Some helpers also write the stored value back into the control.
        /// </summary>
        private void Init_Registers()
        {
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;

            // The enable bits go through Chip-level setters, while the remaining registers go
            // through HAL setters on Chip.mDevice.
            mTMD2972_sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            mTMD2972_sensor.Set_ALS_EnableB(ref Chip, nRegAEN.Checked);
            mTMD2972_sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            mTMD2972_sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            mTMD2972_sensor.Set_ALS_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
            mTMD2972_sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);

            //Time Registers
            mTMD2972_sensor.HAL_Dev_Set_Wait_rTime(ref Chip.mDevice, (uint)nRegWTIME.Value);
            // WaitTime_Changed also assigns nRegWTIME.Value from the stored register, so the
            // control ends up showing whatever value the setter kept.
            WaitTime_Changed();

            mTMD2972_sensor.HAL_Dev_Set_ALS_rTime(ref Chip.mDevice, (uint)nRegATIME.Value);
            ALSTime_Changed();

            mTMD2972_sensor.HAL_Dev_Set_Prox_rTime(ref Chip.mDevice, (uint)nRegPTIME.Value);
            ProxTime_Changed();

            //AILT/AIHT Registers
            mTMD2972_sensor.HAL_Dev_Set_AILTL(ref Chip.mDevice, (byte)nRegAILTL.Value);
            mTMD2972_sensor.HAL_Dev_Set_AILTH(ref Chip.mDevice, (byte)nRegAILTH.Value);
            mTMD2972_sensor.HAL_Dev_Set_AIHTL(ref Chip.mDevice, (byte)nRegAIHTL.Value);
            mTMD2972_sensor.HAL_Dev_Set_AIHTH(ref Chip.mDevice, (byte)nRegAIHTH.Value);
            // Recomputes the 16-bit ALS threshold text from the four byte controls. The control
            // values are already final at this point.
            nRegAIT_TextChanged();

            //PILT/PIHT Registers
            mTMD2972_sensor.HAL_Dev_Set_PILTL(ref Chip.mDevice, (byte)nRegPILTL.Value);
            mTMD2972_sensor.HAL_Dev_Set_PILTH(ref Chip.mDevice, (byte)nRegPILTH.Value);
            mTMD2972_sensor.HAL_Dev_Set_PIHTL(ref Chip.mDevice, (byte)nRegPIHTL.Value);
            mTMD2972_sensor.HAL_Dev_Set_PIHTH(ref Chip.mDevice, (byte)nRegPIHTH.Value);

            //PERS Registers.
            mTMD2972_sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, (byte)nRegPPERS.Value);
            mTMD2972_sensor.HAL_Dev_Set_APers(ref Chip.mDevice, (byte)nRegAPERS.Value);

            //Set Wait Long.
            mTMD2972_sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);

            //Prox Pulse Count Register.
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)nRegPPULSE.Value);
            ProxPulse_Changed();

            //Prox LED Drive Register
            mTMD2972_sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.mDevice, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();

            //Prox Diode and ALS Gain
            mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();

            mTMD2972_sensor.HAL_Dev_Set_ALS_rGain(ref Chip.mDevice, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
            // Cleared after the gain register has been written from nRegAGAIN, which leaves
            // automatic gain off when startup finishes.
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
        }

        /// <summary>
        /// Reads the device registers back into the controls, in the opposite direction to
        /// Init_Registers. Assigning Checked or Value can raise the controls' change events, and
        /// those handlers write the same values back to the chip.
        /// </summary>
        private void Update_Registers()
        {
            if (mLoadingData) return;
            mLoadingData = true;
            // Refreshes Chip.mDevice.Enable from the device before the masks below test it.
            mTMD2972_sensor.HAL_Dev_Get_Enable(ref Chip.mDevice);
            // The Enable bits map as follows: 0x01 PON, 0x02 AEN, 0x04 PEN, 0x08 WEN, 0x10 AIEN,
            // 0x20 PIEN. For example, Enable 0x0B checks PON, AEN and WEN and clears the other
            // three boxes.
            nRegPON.Checked = (Chip.mDevice.Enable & 1) == 1;
            nRegAEN.Checked = (Chip.mDevice.Enable & 2) == 2;
            nRegPEN.Checked = (Chip.mDevice.Enable & 4) == 4;
            nRegWEN.Checked = (Chip.mDevice.Enable & 8) == 8;
            nRegAIEN.Checked = (Chip.mDevice.Enable & 0x10) == 0x10;
            nRegPIEN.Checked = (Chip.mDevice.Enable & 0x20) == 0x20;

            //Time Registers.
            nRegWTIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            nRegATIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_ALS_rTime(ref Chip.mDevice);
            nRegPTIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Prox_rTime(ref Chip.mDevice);
            chRegPBIEN.Checked = mTMD2972_sensor.HAL_Get_PBIEN(ref Chip.mDevice);
            chRegPBEN.Checked = mTMD2972_sensor.HAL_Get_PBEN(ref Chip.mDevice);

            nRegAILTL.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_AILTL(ref Chip.mDevice);
            nRegAILTH.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_AILTH(ref Chip.mDevice);
            nRegAIHTL.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_AIHTL(ref Chip.mDevice);
            nRegAIHTH.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_AIHTH(ref Chip.mDevice);

            nRegPILTL.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_PILTL(ref Chip.mDevice);
            nRegPILTH.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_PILTH(ref Chip.mDevice);
            nRegPIHTL.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_PIHTL(ref Chip.mDevice);
            nRegPIHTH.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_PIHTH(ref Chip.mDevice);

            nRegPPERS.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_PPers(ref Chip.mDevice);
            nRegAPERS.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_APers(ref Chip.mDevice);

            nRegWLONG.Checked = mTMD2972_sensor.Get_Wait_LongB(ref Chip);
            nRegPPULSE.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice);
            nRegPDRIVE.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.mDevice);
            nRegPDIODE.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            nRegAGAIN.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_ALS_rGain(ref Chip.mDevice);

           // CTRL Registers.
            if (Check_TSL2x72() || Check_TMD2x72())
            {
                // The inner checks are narrower than the outer one. A device flagged TMD2672
                // passes the outer test through Check_TMD2x72 and the prox test through
                // Check_TMD2x7x_Prox, but fails both ALS tests, so cbRegALS_AGL is not read for
                // it.
                if (Check_TSL2x7x_ALS() || Check_TMD2x7x_ALS())
                {
                    cbRegALS_AGL.Checked = mTMD2972_sensor.Get_ALS_Gain_LoweredB(ref Chip);
                }

                if (Check_TSL2x7x_Prox() || Check_TMD2x7x_Prox())
                {
                    cbRegProxPDL.Checked = mTMD2972_sensor.Get_Prox_Drive_LoweredB(ref Chip);

                    // Bit 7 of the offset byte drives the sign box, and bits 0–6 are the
                    // magnitude. For example, 0x85 checks the box and shows 5.
                    byte Prox_Offset = mTMD2972_sensor.HAL_Dev_Get_Prox_Offset(ref Chip.mDevice);
                    // The box follows bit 7, so a value of exactly 128 shows magnitude 0 with the
                    // box checked.
                    cbRegProxOPP.Checked = (Prox_Offset & 0x80) != 0;
                    nRegProxOffset.Value = (decimal)(Prox_Offset & 0x7f);

                    // Updates the prox gain displays from Chip.mDevice.Prox_xGain.
                    Reg_Prox_Gain_Changed();
                }

                // Read for every device that passes the outer check, whether or not it passed the
                // ALS or prox checks.
                nRegSAI.Checked = mTMD2972_sensor.Get_Sleep_After_Interrupt_EnableB(ref Chip);
            }

            mLoadingData = false;
        }

        bool Check_TMD2x71()
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2671 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2771;
        }

        /// <summary>
        /// Besides the two TSL flags, this also returns true for the TMD2972 flag.
        /// </summary>
        bool Check_TSL2x71()
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2571 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2671 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2972;
        }

        bool Check_TMD2x72()        
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2672 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2772;
        }
        bool Check_TSL2x72()
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2572 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2672 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2772;
        }

        bool Check_TSL2x7x_Prox()  // TSL2x7x Prox Device
        {
            // Also true for the TMD2972 flag, which neither outer check in Update_Registers
            // includes. A device flagged only TMD2972 therefore never reaches this test there.
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2672 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2772 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2671 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2972;
        }

        bool Check_TMD2x7x_Prox() // TMD2x7x Prox Device
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2672 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2772 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2671 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2771;
        }

        bool Check_TSL2x7x_ALS()  // TSL2x7x ALS Device
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2572 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2772 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2571 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2972;
        }

        bool Check_TMD2x7x_ALS() // TMD2x7x ALS Device
        {
            return mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2772 || mTMD2972_sensor.MB2_API.Active_Device.Flags.TMD2771;
        }

        /// <summary>
        /// Shows each 16-bit data word in decimal, with its high and low bytes in lowercase hex
        /// after an "x". For example, C0DATA 4660 shows "4660", "x12" and "x34". The data, ID and
        /// thresholds come from Chip.mDevice as last stored; only Status is read fresh here.
        /// </summary>
        private void Do_Register_Display_All()
        {
            nRegCDATA.Text = Chip.mDevice.C0DATA.ToString();
            // The "x" format adds no leading zero, so a high byte of 5 shows as "x5".
            tRegC0DATAH.Text = "x" + (Chip.mDevice.C0DATA >> 8).ToString("x");
            tRegC0DATAL.Text = "x" + ((Chip.mDevice.C0DATA & 0xff)).ToString("x");

            nRegIRDATA.Text = Chip.mDevice.C1DATA.ToString();
            tRegC1DATAH.Text = "x" + (Chip.mDevice.C1DATA >> 8).ToString("x");
            tRegC1DATAL.Text = "x" + ((Chip.mDevice.C1DATA & 0xff)).ToString("x");

            nRegPDATA.Text = Chip.mDevice.Prox.ToString();
            tRegPDATAH.Text = "x" + (Chip.mDevice.Prox >> 8).ToString("x");
            tRegPDATA.Text = "x" + ((Chip.mDevice.Prox & 0xff)).ToString("x");

            tRegID.Text = "x" + Chip.mDevice.ID.ToString("x");

            tAIHT.Text = Chip.mDevice.AIHT.ToString();
            tAILT.Text = Chip.mDevice.AILT.ToString();
            tPIHT.Text = Chip.mDevice.PIHT.ToString();
            tPILT.Text = Chip.mDevice.PILT.ToString();

            mTMD2972_sensor.HAL_Dev_Get_Status(ref Chip.mDevice);
            tRegStatus.Text = "x" + Chip.mDevice.Status.ToString("x");
            // Status bits: 0x01 ALS valid, 0x02 prox valid, 0x10 AINT, 0x20 PINT, 0x40 prox
            // saturated. Each bit is tested on its own.
            if ((Chip.mDevice.Status & 0x01) == 0) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if ((Chip.mDevice.Status & 0x02) == 0) tProx_Valid.Text = "Prox Not OK"; else tProx_Valid.Text = "Prox OK";
            if ((Chip.mDevice.Status & 0x10) == 0) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if ((Chip.mDevice.Status & 0x20) == 0) tPINT.Text = "PINT False"; else tPINT.Text = "PINT True";
            if ((Chip.mDevice.Status & 0x40) == 0) tProx_Saturated.Text = "Prox Not Saturated"; else tProx_Saturated.Text = "Prox Saturated";
        }

        private void nPON_CheckedChanged(object sender, EventArgs e)
        {
            // A change to power or an engine enable alters the cycle timing, so the timer is
            // reset. The two interrupt-enable handlers below leave the timer alone.
            mTMD2972_sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_ALS_EnableB(ref Chip, nRegAEN.Checked);
            Reset_Timer();
        }
        private void nPEN_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_Prox_EnableB(ref Chip, nRegPEN.Checked);
            Reset_Timer();
        }

        private void nWEN_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            Reset_Timer();
        }

        private void nAIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_ALS_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);
        }

        private void nPIEN_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_Prox_Interrupt_EnableB(ref Chip, nRegPIEN.Checked);
        }

        private void nRegSAI_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Set_Sleep_After_Interrupt_EnableB(ref Chip, nRegSAI.Checked);
        }

        /// <summary>
        /// Index 0 clears all six enable bits. Any other index sets only PON, AEN, PEN and WEN and
        /// leaves the interrupt enables as they were. Each Checked assignment can also fire that
        /// box's own handler, which writes the bit again.
        /// </summary>
        private void nEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nRegEnable.SelectedIndex == 0)
            {
                mTMD2972_sensor.Set_Power_OnB(ref Chip, false);  nRegPON.Checked = false;
                mTMD2972_sensor.Set_ALS_EnableB(ref Chip, false); nRegAEN.Checked = false;
                mTMD2972_sensor.Set_Prox_EnableB(ref Chip, false); nRegPEN.Checked = false;
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false); nRegWEN.Checked = false;
                mTMD2972_sensor.Set_ALS_Interrupt_EnableB(ref Chip, false); nRegAIEN.Checked = false;
                mTMD2972_sensor.Set_Prox_Interrupt_EnableB(ref Chip, false); nRegPIEN.Checked = false;
            }
            else
            {
                mTMD2972_sensor.Set_Power_OnB(ref Chip, true); nRegPON.Checked = true;
                mTMD2972_sensor.Set_ALS_EnableB(ref Chip, true); nRegAEN.Checked = true;
                mTMD2972_sensor.Set_Prox_EnableB(ref Chip, true); nRegPEN.Checked = true;
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, true); nRegWEN.Checked = true;
            }
        }

        private void nRegWLONG_CheckedChanged(object sender, EventArgs e)
        {
            // WLONG changes the effective wait length, so the ms label has to be recomputed.
            mTMD2972_sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
            WaitTime_Changed();
        }

        private void nRegWTIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The entry is in milliseconds and is converted to microseconds, with the uint cast
            // truncating. For example, "2.73" becomes 2730 µs. The register value the setter
            // picked is then read back into nRegWTIME.
            double TmpDbl = m_Util.Convert2Double(nRegWTIME_ms.Text);
            uint TmpUInt = (uint)(1000 * TmpDbl);
            mTMD2972_sensor.APP_Dev_Set_Wait_Time_us(ref Chip, TmpUInt);
            nRegWTIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            WaitTime_Changed();
        }

        private void nRegWTIME_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Wait_rTime(ref Chip.mDevice, (uint)nRegWTIME.Value);
            // The ms box is blanked because a typed raw value no longer matches any ms choice.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }

        /// <summary>
        /// Builds the wait label from the application-level wait time, multiplied by 12 when WLONG
        /// is set. For example, 2730 µs with WLONG set shows 12 × 2.73 = 32.76 ms. The stored raw
        /// value is then written back into nRegWTIME.
        /// </summary>
        private void WaitTime_Changed()
        {
            int WLMulti = 1;
            if (mTMD2972_sensor.Get_Wait_LongB(ref Chip))  WLMulti = 12;

            tRegWTIME_ms.Text =  (WLMulti * (mTMD2972_sensor.APP_Dev_Get_Wait_Time_us(ref Chip) / 1000d)).ToString() + " ms";
            nRegWTIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);

            Reset_Timer();
        }

        private void ALSTime_Changed()
        {
            // The ALS time label comes from the chip's microsecond value divided by 1000, and the
            // timer restarts because the integration time has changed.
            tRegATIME_ms.Text = (mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000d).ToString() + " ms";
            Reset_Timer();
        }

        private void nATIME_Reg_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_ALS_rTime(ref Chip.mDevice, (uint)nRegATIME.Value);
            // Blanked because the raw value now drives the time and the old ms choice is stale.
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }

        private void nRegATIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same conversion as the wait path. For example, "100" becomes 100000 µs, and the
            // register the setter picked is then shown in nRegATIME.
            double TmpDbl = m_Util.Convert2Double(nRegATIME_ms.Text);
            uint TmpUInt = (uint)(1000 * TmpDbl);
            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, TmpUInt);
            nRegATIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_ALS_rTime(ref Chip.mDevice);
            ALSTime_Changed();
        }

        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_AILTL(ref Chip.mDevice, (byte)nRegAILTL.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_AILTH(ref Chip.mDevice, (byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_AIHTL(ref Chip.mDevice, (byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_AIHTH(ref Chip.mDevice, (byte)nRegAIHTH.Value);
            nRegAIT_TextChanged();
        }

        /// <summary>
        /// Combines the high and low byte controls into 16-bit thresholds, using the controls
        /// rather than the device. For example, AILTH 1 and AILTL 44 give 256 + 44 = 300. The
        /// largest pair, 255 and 255, gives 65535, which fits the ushort.
        /// </summary>
        private void nRegAIT_TextChanged()
        {
            byte TmpByte = (byte)nRegAILTH.Value;
            byte TmpByte2 = (byte)nRegAILTL.Value;
            ushort TmpUShort = (ushort)((TmpByte << 8) + TmpByte2);
            tAILT.Text = TmpUShort.ToString();

            TmpByte = (byte)nRegAIHTH.Value;
            TmpByte2 = (byte)nRegAIHTL.Value;
            ushort TmpUShort2 = (ushort)((TmpByte << 8) + TmpByte2);
            tAIHT.Text = TmpUShort2.ToString();

        }

        private void nRegPILTL_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_PILTL(ref Chip.mDevice, (byte)nRegPILTL.Value);
            nRegPIT_TextChanged();
         }

        private void nRegPILTH_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_PILTH(ref Chip.mDevice, (byte)nRegPILTH.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTL_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_PIHTL(ref Chip.mDevice, (byte)nRegPIHTL.Value);
            nRegPIT_TextChanged();
        }

        private void nRegPIHTH_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_PIHTH(ref Chip.mDevice, (byte)nRegPIHTH.Value);
            nRegPIT_TextChanged();
        }

        /// <summary>
        /// Same byte combination for the prox thresholds. For example, PIHTH 2 and PIHTL 0 give
        /// 512.
        /// </summary>
        private void nRegPIT_TextChanged()
        {
            byte TmpByte = (byte)nRegPILTH.Value;
            byte TmpByte2 = (byte)nRegPILTL.Value;
            ushort TmpUShort = (ushort)((TmpByte << 8) + TmpByte2);
            tPILT.Text = TmpUShort.ToString();

            TmpByte = (byte)nRegPIHTH.Value;
            TmpByte2 = (byte)nRegPIHTL.Value;
            ushort TmpUShort2 = (ushort)((TmpByte << 8) + TmpByte2);
            tPIHT.Text = TmpUShort2.ToString();

        }

        private void nRegPPERS_ValueChanged(object sender, EventArgs e)
        {
            // The persistence registers have no derived unit, so nothing else is refreshed.
            mTMD2972_sensor.HAL_Dev_Set_PPers(ref Chip.mDevice, (byte)nRegPPERS.Value);
        }

        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_APers(ref Chip.mDevice, (byte)nRegAPERS.Value);
        }

        private void bRegReadRaw_Click(object sender, EventArgs e)
        {
            // The buffer holds 65 bytes, but only the first 32 are filled and printed.
            byte[] RegArr = new byte[65];

            tRegReadRaw.Text = "";
            // Reads 32 consecutive registers starting at address 0.
            mTMD2972_sensor.HAL_I2C_ReadRegBytes(0, 32, RegArr);
            for (int k = 0; k < 32; k++ )
            {
                tRegReadRaw.Text = tRegReadRaw.Text + RegArr[k].ToString("X2") + " ";
                // A line break after the 16th byte splits the dump into two rows of 16 two-digit
                // uppercase hex values.
                if (k == 15) tRegReadRaw.Text = tRegReadRaw.Text + "\n\r";
            }
        }

        private void nRegPTIME_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_rTime(ref Chip.mDevice, (uint)nRegPTIME.Value);
            ProxTime_Changed();
        }

        /// <summary>
        /// Updates the prox time label and rescales both threshold sliders to the new full-scale
        /// count. That count is Prox_xTime × 1024 − 1, capped at 65535. For example, 10 gives
        /// 10239, 64 gives exactly 65535, and 100 gives 102399, which is cut to 65535.
        /// </summary>
        private void ProxTime_Changed()
        {
            tRegPTIME_ms.Text = (mTMD2972_sensor.APP_Dev_Get_Prox_Time_us(ref Chip) / 1000d).ToString() + " ms";
            m_Max_Prox_Threshold = (uint)Math.Min((int)(Chip.mDevice.Prox_xTime) * 1024 - 1, 65535);

            // Each slider keeps its relative position in the new range, and the resulting values
            // become the detect and release thresholds.
            m_Prox_Detect_Threshold = (uint)RescaleTrackBar(sldrProxDetect, 1, (int)m_Max_Prox_Threshold);
            m_Prox_Release_Threshold = (uint)RescaleTrackBar(sldrProxRelease, 1, (int)m_Max_Prox_Threshold);
            Reset_Timer();
        }

        /// <summary>
        /// Moves a TrackBar to a new range while keeping its relative position. For example, value
        /// 512 in 1..1024 gives a ratio of 511/1024. In 1..10239 that becomes 1 + (int)(0.499 ×
        /// 10239) = 5110. Because Value never exceeds Maximum, the ratio stays below 1 and the new
        /// value stays in range.
        /// </summary>
        private int RescaleTrackBar(TrackBar bar, int newMin, int newMax)
        {
            // The ratio is computed before the bounds are changed, because it needs the old
            // Minimum and Maximum.
            double ratio = ((double)bar.Value - bar.Minimum) / ((double)bar.Maximum - bar.Minimum + 1);
            bar.Minimum = newMin;
            bar.Maximum = newMax;
            int newVal = bar.Minimum + (int)(ratio * ((double)newMax - newMin + 1));
            bar.Value = newVal;
            return newVal;
        }

        private void nRegPTIME_ms_Click(object sender, EventArgs e)
        {
            // A click sets the prox time to a fixed 2720 µs, then shows the register value the
            // setter chose.
            mTMD2972_sensor.APP_Dev_Set_Prox_Time_us(ref Chip, 2720);
            nRegPTIME.Value = (decimal)mTMD2972_sensor.HAL_Dev_Get_Prox_rTime(ref Chip.mDevice);
            ProxTime_Changed();
        }

        private void nRegPPULSE_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)nRegPPULSE.Value);
            // Blanked because a raw pulse count no longer matches the chosen list entry.
            nRegPPULSE_X.Text = "";
            ProxPulse_Changed();
        }

        private void cbRegProxOPP_CheckedChanged(object sender, EventArgs e)
        {
            RegProxOffset();
        }

        private void nRegProxOffset_ValueChanged(object sender, EventArgs e)
        {
            RegProxOffset();
        }

        /// <summary>
        /// Packs the sign box and magnitude into one byte, the inverse of the split in
        /// Update_Registers. For example, magnitude 5 with the box checked writes 133, or 0x85.
        /// </summary>
        private void RegProxOffset()
        {
            
            byte Prox_Offset = (byte)nRegProxOffset.Value;
            if (cbRegProxOPP.Checked) Prox_Offset += 128;
            mTMD2972_sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Prox_Offset);
        }

        private void nRegPPULSE_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            double TmpDbl = m_Util.Convert2Double(nRegPPULSE_X.Text);
            // The parsed count is truncated to a byte, and the pulse control is then set to match
            // it.
            byte TmpByte = (byte)TmpDbl;
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, TmpByte);
            nRegPPULSE.Value = (decimal)TmpByte;
            ProxPulse_Changed();
        }

        private void ProxPulse_Changed()
        {
            // F0 formatting rounds the pulse time to whole microseconds.
            nRegPPULSE_us.Text = mTMD2972_sensor.APP_DEV_Get_Prox_Pulse_us(ref Chip).ToString("F0") + " uS";
            Reset_Timer();
       }

        private void nRegPDRIVE_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_rDrive(ref Chip.mDevice, (byte)nRegPDRIVE.Value);
            ProxDrive_Changed();
       }

        private void nRegPDRIVE_mA_SelectedIndexChanged(object sender, EventArgs e)
        {
            double TmpDbl = m_Util.Convert2Double(nRegPDRIVE_mA.Text);
            // The typed mA value is truncated to a byte. ProxDrive_Changed then shows the current
            // the chip stored and the matching raw code.
            mTMD2972_sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, (byte)TmpDbl);
            ProxDrive_Changed();
        }

        private void ProxDrive_Changed()
        {
            // Shows the current Chip.mDevice.Prox_Drive_mA holds, in mA.
            tRegPDRIVE_mA.Text = Chip.mDevice.Prox_Drive_mA.ToString() + " mA";
            
            byte TmpByte = mTMD2972_sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.mDevice);
            nRegPDRIVE.Value = TmpByte;
            // The raw drive code is used directly as the list index, so list item i must stand for
            // drive code i.
            nRegPDRIVE_mA.SelectedIndex = TmpByte;
        }

        private void nRegPDIODE_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, (byte)nRegPDIODE.Value);
            ProxDiode_Changed();
        }

        private void ProxDiode_Changed()
        {
            // The diode label text comes from the chip, and both diode controls are then set to
            // the stored raw code.
            tRegPDIODE.Text = mTMD2972_sensor.Get_Prox_Diode_Type(ref Chip);
            byte TmpByte = mTMD2972_sensor.HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            nRegPDIODE.Value = TmpByte;
            // As with drive, the raw diode code is the list index, so the list order must follow
            // codes 0 to 3.
            nRegPDIODE_X.SelectedIndex = TmpByte;
        }

        private void nRegPDIODE_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text maps to a diode code: "Neither" is 0, "CH0" is 1, "CH1" is 2, and any other
            // text is 3.
            if (nRegPDIODE_X.Text == "Neither") mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
            else if (nRegPDIODE_X.Text == "CH0") mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 1);
            else if (nRegPDIODE_X.Text == "CH1") mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
            else mTMD2972_sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 3);
            ProxDiode_Changed();
        }

        private void nRegProxGainR_ValueChanged(object sender, EventArgs e)
        {
            byte TByte = (byte)nRegProxGainR.Value;
            mTMD2972_sensor.HAL_Dev_Set_Prox_rGain(ref Chip.mDevice, TByte);
            Reg_Prox_Gain_Changed();
        }

        private void nRegProxGainX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is written as the raw gain code, so the list order must match the
            // gain codes.
            mTMD2972_sensor.HAL_Dev_Set_Prox_rGain(ref Chip.mDevice,  (byte)nRegProxGainX.SelectedIndex);
            Reg_Prox_Gain_Changed();
         }

        /// <summary>
        /// Turns the gain multiplier back into a raw code: 1X gives 0, 2X gives 1, 4X gives 2 and
        /// 8X gives 3. Any other multiplier leaves nRegProxGainR unchanged, while the labels still
        /// show it.
        /// </summary>
        private void Reg_Prox_Gain_Changed()
        {
            uint TmpUInt = Chip.mDevice.Prox_xGain;
            tRegProxGainX.Text = TmpUInt.ToString() + " X";
            nRegProxGainX.Text = tRegProxGainX.Text;
            if (TmpUInt == 1) nRegProxGainR.Value = 0;
            if (TmpUInt == 2) nRegProxGainR.Value = 1;
            if (TmpUInt == 4) nRegProxGainR.Value = 2;
            if (TmpUInt == 8) nRegProxGainR.Value = 3;
        }

        private void cbRegProxPDL_CheckedChanged(object sender, EventArgs e)
        {
            cbRegProxPDL_Changed(cbRegProxPDL.Checked);
        }

        private void cbRegProxPDL_Changed(bool low)
        {
            // Writes the PDL bit first, then changes the box text to say which drive mode is
            // active.
            mTMD2972_sensor.Set_Prox_Drive_LoweredB(ref Chip, low); 

            if (low ) cbRegProxPDL.Text = "PDL (Reduced by 1/9)";
            else cbRegProxPDL.Text = "PDL (LED Drive Normal)";
        }

        private void nAGAIN_ValueChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_ALS_rGain(ref Chip.mDevice, (byte)nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Shows the ALS multiplier and writes the stored raw gain back into nRegAGAIN, then calls
        /// Check_AGL_Warning once the new gain is in place.
        /// </summary>
        private void Reg_ALSGain_Changed()
        {
            tReg_ALS_GAIN.Text = Chip.mDevice.ALS_xGain.ToString() + " X";
            nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
            nRegAGAIN.Value = mTMD2972_sensor.HAL_Dev_Get_ALS_rGain(ref Chip.mDevice);
            Check_AGL_Warning();
        }
    }
}
