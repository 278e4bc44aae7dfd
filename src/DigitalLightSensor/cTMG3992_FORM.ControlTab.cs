/*
 * Event handlers for the register controls on the input tabs. Each turns a checkbox, numeric box
 * or combo box change into a call on mTMG3992_Sensor that writes the chip. Most read
 * Chip.Device.Enable, set or clear one bit and write the whole byte back. Every handler returns at
 * once while mLoadingData is true, and handlers that change another control raise that flag around
 * the change so the other handler does not write again. Interrupt bits that belong to a mode other
 * than mSysMode go into the shadow copies, which Swap_Shadow_Registers later writes to the chip.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {

        #region GUI
        /// <summary>
        /// Only refreshes the tabs, and is skipped while controls are being filled from code.
        /// </summary>
        private void tcInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            UpdateInputTabs();
        }

        private void tcInputReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            UpdateInputRegTab();
        }

        /// <summary>
        /// The mode is switched only when the item ends up checked; UpdateInputTabs runs in either
        /// case so the tabs match the current state.
        /// </summary>
        private void miGesture_Click(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            if (miGesture.Checked)
                Select_Tab_Gesture_Mode();
            UpdateInputTabs();
        }
        private void miIRBeam_Click(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            if (miIRBeam.Checked)
                Select_IRBeam_Mode();
            UpdateInputTabs();
        }

        private void miRemote_Click(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            if (miRemote.Checked)
                Select_Remote_Mode();
            UpdateInputTabs();
        }

        /// <summary>
        /// Rebuilds the enable byte from the preset chosen in the combo box and switches the form's
        /// mode to match that preset.
        /// </summary>
        private void cbRegEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            // Keeps only bits 0x30 of the current byte, which are the bits chRegPIEN (0x20) and
            // chRegAIEN (0x10) toggle, so no preset changes them; every other bit comes from the
            // preset.
            int enable = Chip.Device.Enable & 0x30;
            int draw = 0;

            // Each index maps to a fixed bit pattern: index 1 gives 0x05, which is bit 0x01 (as
            // chRegPON sets it) plus bit 0x04 (as chRegPEN sets it). Indexes 0 to 7 select gesture
            // mode. Indexes 8 and 9 both use 0x81, which is 0x80 plus 0x01, and select IRBeam or
            // Remote mode. Any other index leaves draw at 0 and selects no mode.
            switch (cbRegEnable.SelectedIndex)
            {
                case 0: draw = 0x00; Select_Tab_Gesture_Mode(); break;   // Idle
                case 1: draw = 0x05; Select_Tab_Gesture_Mode(); break;
                case 2: draw = 0x03; Select_Tab_Gesture_Mode(); break;
                case 3: draw = 0x41; Select_Tab_Gesture_Mode(); break;
                case 4: draw = 0x07; Select_Tab_Gesture_Mode(); break;
                case 5: draw = 0x45; Select_Tab_Gesture_Mode(); break;
                case 6: draw = 0x47; Select_Tab_Gesture_Mode(); break;
                case 7: draw = 0x43; Select_Tab_Gesture_Mode(); break;
                case 8: draw = 0x81; Select_IRBeam_Mode(); break;        // IRBeam
                case 9: draw = 0x81; Select_Remote_Mode(); break;        // Remote
            }

            // Example: with Enable 0x35 and index 4, 0x35 & 0x30 gives 0x30, then 0x30 | 0x07
            // gives 0x37, which is written.
            enable |= draw;

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, (byte)enable);

            // The Select_..._Mode call above has just set mSysMode through Swap_Shadow_Registers,
            // and the menu check marks are synced to it. The flag keeps any handler raised by
            // those changes from acting.
            mLoadingData = true;
            if (mSysMode == SysMode.GAP) miGesture.Checked = true;
            else if (mSysMode == SysMode.IRBEAM) miIRBeam.Checked = true;
            else if (mSysMode == SysMode.REMOTE) miRemote.Checked = true;
            mLoadingData = false;

            UpdateInputTabs();
        }

        /// <summary>
        /// Sets or clears bit 0x80 of the enable byte from the chRegIBEN checkbox and writes the
        /// whole byte back.
        /// </summary>
        private void chRegIRBEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;
            byte enable = Chip.Device.Enable;

            if (chRegIBEN.Checked)
                enable |= 0x80;
            else
                enable = (byte)(enable & ~0x80);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            // The resulting byte may match no preset, so the combo box is set to no selection. The
            // flag stops cbRegEnable_SelectedIndexChanged from writing a preset in response.
            mLoadingData = true;
            cbRegEnable.SelectedIndex = -1; // Mixed combo box
            mLoadingData = false;

        }

        /// <summary>
        /// Bit 0x40 is also set by presets 3, 5, 6 and 7; the timer is restarted after the write.
        /// </summary>
        private void chRegGEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;

            if (chRegGEN.Checked)
                enable |= 0x40;
            else
                enable = (byte)(enable & ~0x40);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            mLoadingData = true;
            cbRegEnable.SelectedIndex = -1; // Mixed combo box
            mLoadingData = false;

            Reset_Timer();

        }

        /// <summary>
        /// SAI is written as its own 0 or 1 value through a separate setter, not through the enable
        /// byte.
        /// </summary>
        private void chRegSAI_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte sai = (byte)(chRegSAI.Checked ? 1 : 0);

            mTMG3992_Sensor.HAL_Dev_Set_SAI(ref Chip.Device, sai);

        }

        /// <summary>
        /// Every preset clears bit 0x08, because a preset keeps only bits 0x30. Unlike the
        /// neighbouring handlers, this one leaves the combo box selection as it is.
        /// </summary>
        private void chRegWEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;

            if (chRegWEN.Checked)
                enable |= 0x08;
            else
                enable = (byte)(enable & ~0x08);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            Reset_Timer();

        }

        private void chRegPEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;

            if (chRegPEN.Checked)
                enable |= 0x04;
            else
                enable = (byte)(enable & ~0x04);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            mLoadingData = true;
            cbRegEnable.SelectedIndex = -1; // Mixed combo box
            mLoadingData = false;

            Reset_Timer();

        }

        private void chRegAEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;

            if (chRegAEN.Checked)
                enable |= 0x02;
            else
                enable = (byte)(enable & ~0x02);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            mLoadingData = true;
            cbRegEnable.SelectedIndex = -1; // Mixed combo box
            mLoadingData = false;

            Reset_Timer();

        }

        /// <summary>
        /// Bit 0x01 is part of every preset except index 0. This handler also leaves the combo box
        /// selection unchanged.
        /// </summary>
        private void chRegPON_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;

            if (chRegPON.Checked)
                enable |= 0x01;
            else
                enable = (byte)(enable & ~0x01);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

            Reset_Timer();

        }

        /// <summary>
        /// All three modes keep their registers in the same block at 0xA0, so RCONFIG1 is a live
        /// register only in Remote mode. In other modes bit 0x20 is changed in mRemoteShadow, which
        /// Swap_Shadow_Registers writes to the chip when Remote mode is next selected. The read and
        /// the write below must use the same source.
        /// </summary>
        private void chRegRIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable;

            if (mSysMode == SysMode.REMOTE)
                enable = mTMG3992_Sensor.HAL_Dev_Get_RCONFIG1(ref Chip.Device);
            else
                enable = mRemoteShadow.RCONFIG1;

            if (chRegRIEN.Checked)
                enable |= 0x20;
            else
                enable = (byte)(enable & ~0x20);

            if (mSysMode == SysMode.REMOTE)
                mTMG3992_Sensor.HAL_Dev_Set_RCONFIG1(ref Chip.Device, enable);
            else
                mRemoteShadow.RCONFIG1 = enable;

        }

        /// <summary>
        /// PSIEN and CPSIEN are written directly as 0 or 1 in every mode, with no shadow copy.
        /// </summary>
        private void chRegPSIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte psien = (byte)(chRegPSIEN.Checked ? 1 : 0);

            mTMG3992_Sensor.HAL_Dev_Set_PSIEN(ref Chip.Device, psien);

        }

        private void chRegCPSIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte cpsien = (byte)(chRegCPSIEN.Checked ? 1 : 0);

            mTMG3992_Sensor.HAL_Dev_Set_CPSIEN(ref Chip.Device, cpsien);

        }

        /// <summary>
        /// Writes the same WLong setting as chALSWLong_CheckedChanged, through the same setter.
        /// </summary>
        private void chRegWLong_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte wlong = (byte)(chRegWLong.Checked ? 1 : 0);

            mTMG3992_Sensor.HAL_Dev_Set_WLong(ref Chip.Device, wlong);

            Reset_Timer();

        }

        /// <summary>
        /// In gesture mode the setter writes the chip directly; in any other mode only bit 1 of the
        /// shadow GCNFG4 is replaced.
        /// </summary>
        private void chRegGIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte gif = (byte)(chRegGIEN.Checked ? 1 : 0);

            if (mSysMode == SysMode.GAP)
                mTMG3992_Sensor.HAL_Dev_Set_Gesture_Interrupt_Enable(ref Chip.Device, gif);
            else
            {
                // Clear bit 1, then OR in the new value. With gif = 1 and GCNFG4 = 0x00 the result
                // is 0x02; with gif = 0 and GCNFG4 = 0x03 it is 0x01.
                mGestureShadow.GCNFG4 = (byte)(mGestureShadow.GCNFG4 & ~0x02);
                mGestureShadow.GCNFG4 |= (byte)(gif << 1);
            }
        }

        private void chRegIIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte iif = (byte)(chRegIIEN.Checked ? 1 : 0);

            if (mSysMode == SysMode.IRBEAM)
                 mTMG3992_Sensor.HAL_Dev_Set_rIIEN(ref Chip.Device, iif);
            else
            {
                // The same read-modify-write on bit 5 of the shadow ICONFG: iif = 1 ORs in 0x20,
                // and iif = 0 leaves the bit cleared.
                mIRBeamShadow.ICONFG = (byte)(mIRBeamShadow.ICONFG & ~0x20);
                mIRBeamShadow.ICONFG |= (byte)(iif << 5);
            }
        }

        /// <summary>
        /// Bit 0x20 is one of the two bits that cbRegEnable presets keep, so this setting survives
        /// a later preset choice.
        /// </summary>
        private void chRegPIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;


            if (chRegPIEN.Checked)
                enable |= 0x20;
            else
                enable = (byte)(enable & ~0x20);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

        }

        /// <summary>
        /// Bit 0x10 is also kept by cbRegEnable presets.
        /// </summary>
        private void chRegAIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte enable = Chip.Device.Enable;


            if (chRegAIEN.Checked)
                enable |= 0x10;
            else
                enable = (byte)(enable & ~0x10);

            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, enable);

        }

        /// <summary>
        /// Writes the raw register value, then shows the resulting wait time.
        /// APP_DEV_Get_Wait_Time_us returns microseconds, which are divided by 1000 and shown as
        /// milliseconds.
        /// </summary>
        private void nRegWTIME_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.Device, nRegWTIME.ByteValue());

            this.tRegWTIME_ms.Text = (mTMG3992_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000.0).ToString() + " ms";

            Reset_Timer();
        }

        private void chALSWLong_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            byte wlong = (byte)(chALSWLong.Checked ? 1 : 0);

            mTMG3992_Sensor.HAL_Dev_Set_WLong(ref Chip.Device, wlong);

            Reset_Timer();

        }

        /// <summary>
        /// The raw ATIME value is written first so that APP_DEV_Get_ALS_Time_us reports the new
        /// integration time in the label.
        /// </summary>
        private void nRegATIME_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_Color_rTime(ref Chip.Device, nRegATIME.ByteValue());

            this.tRegATIME_ms.Text = (mTMG3992_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0).ToString() + " ms";


            Reset_Timer();

        }
        /// <summary>
        /// The label shows the gain multiplier read back after the write, not the raw register
        /// value.
        /// </summary>
        private void nRegAGAIN_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_Color_rGain(ref Chip.Device, nRegAGAIN.ByteValue());

            this.tRegAGAIN.Text = mTMG3992_Sensor.HAL_Dev_Get_Color_xGain(ref Chip.Device).ToString() + " x";
        }

        private void nud_gesture_gpenth_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_GPENTH(ref Chip.Device, nud_gesture_gpenth.ByteValue());

        }

        private void nud_gesture_gexth_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_GEXTH(ref Chip.Device, nud_gesture_gexth.ByteValue());

        }


        /// <summary>
        /// The value is taken from the sender, so one handler can serve more than one combo box;
        /// the selected index is written as the threshold code.
        /// </summary>
        private void cmboBox_multi_gfifoth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            ComboBox cmboBox = sender as ComboBox;

            mTMG3992_Sensor.HAL_Dev_Set_Gesture_FIFO_Thresh(ref Chip.Device, (byte)cmboBox.SelectedIndex);
        }

        /// <summary>
        /// The selected index itself is written as the exit persistence code.
        /// </summary>
        private void cmboBox_gesture_gexpers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData) return;

            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Exit_Pers(ref Chip.Device, (byte)cmboBox_gesture_gexpers.SelectedIndex);

        }
        #endregion
    }
}
