/*
 * Turns eight proximity readings, one per gang member, into on-screen optical switches and a
 * slider, runs a halving search for the prox offset, and forwards assorted control changes to
 * mTMD2972_sensor. Every switch routine begins with Read_Gang_Prox, which fills an eight-word
 * array and refreshes the track bars and level labels. Each reading is then graded by its high
 * byte (prox/256) into levels, and a gang counts as pushed only when exactly one reading is at
 * level 3 and none is at level 2. State carried between calls lives in the m_Optical_Switch_*
 * fields, the OSB record and the m_offset_* fields, so these routines only work when called
 * repeatedly. Set_Switch_Color both paints a button and drives an LED.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Event types the APP passes to Event_Callback.
        /// </summary>
        private enum DEVICE_EVENT
        {
            DEVICE_EVENT_ALS = 0,
            DEVICE_EVENT_PROX_DETECT = 1,
            DEVICE_EVENT_PROX_SATUR = 2
        }

        private void Check_EmbeddedPoll()
        {
            if (cbEmbeddedPoll.Checked)
                mTMD2972_sensor.Embedded_Gang = true;
            else
                mTMD2972_sensor.Embedded_Gang = false;
        }

        /// <summary>
        /// This handler and cb_Gesture_Add29_CheckedChanged both write the same
        /// Active_Device.Address, so whichever box changed last decides between 0x29 and 0x39.
        /// </summary>
        private void cb_OpSw_Add29_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_OpSw_Add29.Checked)
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x29;
            else
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x39;
        }

        private void cb_Gesture_Add29_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Gesture_Add29.Checked)
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x29;
            else
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x39;
        }

        /// <summary>
        /// While mLoadingData is set, a change to the box is not written to the chip, so setting
        /// the box from code during loading does not send PBEN back.
        /// </summary>
        private void chRegPBEN_CheckedChanged(object sender, EventArgs e)
        {
            if (!mLoadingData)
                mTMD2972_sensor.HAL_Set_PBEN(ref Chip.mDevice, chRegPBEN.Checked);
        }

        private void chRegPBIEN_CheckedChanged(object sender, EventArgs e)
        {
            if (!mLoadingData)
                mTMD2972_sensor.HAL_Set_PBIEN(ref Chip.mDevice, chRegPBIEN.Checked);
        }

        #region "Optical Switch 8"
        /// <summary>
        /// Latches a switch across polls: a poll with one gang pushed selects it in gray with a
        /// count of 1, and each later poll on which that same gang is still the only one pushed
        /// adds one, turning it red once the count passes 10, on the tenth poll after selection.
        /// All readings back at level 0, or any other pattern, clears the selection and whitens
        /// every switch.
        /// </summary>
        private void Do_OpticalSwitch_Alg2()
        {
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            if (m_Optical_Switch_Selected)
            {
                if (Check_All_Gang_State(0, prox))
                {
                    m_Optical_Switch_Selected = false;
                    m_Optical_Switch_Pushes = 0;
                    Set_All_Switch_Color_White();
                }
                else if (m_Optical_Switch_Pushes > 0)
                {
                    // Find_Gang_Pushed returns -1 when no single gang qualifies, which never
                    // equals the active index, so such a poll also ends the selection.
                    int gang = Find_Gang_Pushed(prox);
                    if (gang == m_Optical_Switch_Active)
                    {
                        m_Optical_Switch_Pushes++;
                        if (m_Optical_Switch_Pushes > 10)
                            Set_Switch_Color(m_Optical_Switch_Active, Color.Red);
                    }
                    else
                    {
                        m_Optical_Switch_Selected = false;
                        m_Optical_Switch_Pushes = 0;
                        Set_All_Switch_Color_White();
                    }
                }
            }
            else
            {
                int gang = Find_Gang_Pushed(prox);
                if (gang >= 0)
                {
                    m_Optical_Switch_Selected = true;
                    m_Optical_Switch_Pushes = 1;
                    m_Optical_Switch_Active = gang;
                    Set_Switch_Color(m_Optical_Switch_Active, Color.Gray);
                }
            }
        }

        /// <summary>
        /// A new push records its start tick; after more than delay ticks (100 ns units of
        /// DateTime.Ticks) the switch turns red and the held timer starts; after another delay it
        /// turns white and the push timer restarts, so a steady hold alternates red and white.
        /// Releasing, or moving to another gang, resets the timing.
        /// </summary>
        private void Do_OpticalSwitch1()
        {
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            int gang = Find_Gang_Pushed(prox);
            if (gang < 0)
            {
                // Relies on OSB.active_switch already holding an index from 0 to 7, as
                // Set_Switch_Color indexes an eight-button array with it.
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = false;
                OSB.push_start_time = -1;
                OSB.held_start_time = -1;
            }
            else if (!OSB.push_started)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = true;
                OSB.active_switch = gang;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1;
            }
            else if (gang != OSB.active_switch)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.active_switch = gang;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1;
            }
            else if (OSB.push_start_time > 0)
            {
                if (DateTime.Now.Ticks - OSB.push_start_time > delay)
                {
                    //  Held long enough: show it pushed
                    OSB.held_start_time = DateTime.Now.Ticks;
                    // -1 marks the push timer idle so the held-timer branch runs on later polls;
                    // both tick timers are only compared while positive.
                    OSB.push_start_time = -1;
                    Set_Switch_Color(OSB.active_switch, Color.Red);
                    this.Update();
                }
            }
            else if (OSB.held_start_time > 0)
            {
                if (DateTime.Now.Ticks - OSB.held_start_time > delay)
                {
                    OSB.push_start_time = DateTime.Now.Ticks;
                    OSB.held_start_time = -1;
                    Set_Switch_Color(OSB.active_switch, Color.White);
                    this.Update();
                }
            }
        }

        /// <summary>
        /// A gang among 0 to 2 must be the only one pushed on two reads 500 ms apart, then its
        /// switch shows red for another 500 ms before turning white. Every exit re-enables timer1,
        /// and one call can hold the calling thread for about one second.
        /// </summary>
        private void Do_OpticalSwitch3()
        {
            // The timer is stopped while this blocks in Thread.Sleep.
            timer1.Enabled = false;
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            int x = Find_Gang_Pushed3(prox);
            if (x < 0)
            {
                timer1.Enabled = true;
                return;
            }

            Thread.Sleep(500);
            Read_Gang_Prox(prox, 0xff);
            int y = Find_Gang_Pushed3(prox);
            if (y != x)
            {
                timer1.Enabled = true;
                return;
            }

            Set_Switch_Color(y, Color.Red);
            this.Update();
            Thread.Sleep(500);
            Set_Switch_Color(x, Color.White);
            timer1.Enabled = true;
        }

        /// <summary>
        /// For example, 848 gives level 3 (red), 384 gives level 1 (gray) and 200 gives level 0
        /// (white).
        /// </summary>
        private void Do_OpticalSlider()
        {
            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            for (int i = 0; i < 8; i++)
                Set_Switch_Color(i, prox[i] / 256);
        }

        /// <summary>
        /// The blocking check on gangs 0 to 2 runs first, then a fresh read shades gangs 2 to 5 as
        /// a slider; gang 2 belongs to both, so the slider shade overwrites it.
        /// </summary>
        private void Do_OpticalSwitchSlider()
        {
            Do_OpticalSwitch3();

            ushort[] prox = new ushort[8];
            Read_Gang_Prox(prox, 0xff);
            Set_Switch_Color(2, prox[2] / 256);
            Set_Switch_Color(3, prox[3] / 256);
            Set_Switch_Color(4, prox[4] / 256);
            Set_Switch_Color(5, prox[5] / 256);
        }

        /// <summary>
        /// The level is prox/256: 3 shows red, other non-zero levels gray, 0 white.
        /// </summary>
        private void Set_Switch_Color(int position, int prox)
        {
            // A reading of 1100 gives level 4, which is not 3, so it shows gray like levels 1 and
            // 2.
            if (prox == 3)
                Set_Switch_Color(position, Color.Red);
            else if (prox > 0)
                Set_Switch_Color(position, Color.Gray);
            else
                Set_Switch_Color(position, Color.White);
        }

        /// <summary>
        /// Counts one level into position[0..3] and returns true only for level 3; levels above 3
        /// are counted nowhere and return false.
        /// </summary>
        private bool Check_Position(int Prox, int[] position)
        {
            if (Prox == 3)
            {
                position[3]++;
                return true;
            }
            if (Prox == 2)
                position[2]++;
            if (Prox == 1)
                position[1]++;
            if (Prox == 0)
                position[0]++;
            return false;
        }

        // This does not allow partial hides
        private int Find_Gang_Pushed3(UInt16[] prox)
        {
            // Only indices 0 to 2 are scanned, though the array holds eight readings; g keeps the
            // last index found at level 3.
            int g = 0;
            int[] state = new int[4];
            for (int i = 0; i < 3; i++)
                if (Check_Position(prox[i] / 256, state))
                    g = i;
            if ((state[3] == 1) & (state[2] == 0))
                return g;
            return -1;
        }

        // This does not allow partial hides
        private int Find_Gang_Pushed(UInt16[] prox)
        {
            int g = 0;
            int[] state = new int[4];
            for (int i = 0; i < 8; i++)
                if (Check_Position(prox[i] / 256, state))
                    g = i;
            // state[3]==1 demands exactly one gang at level 3 and state[2]==0 rejects any gang at
            // level 2, while levels 0, 1 and above 3 are ignored: levels {0,3,1,0,0,0,0,0} give
            // gang 1, while {0,3,2,0,0,0,0,0} or two 3s give -1.
            if ((state[3] == 1) & (state[2] == 0))
                return g;
            return -1;
        }

        /// <summary>
        /// True only when all eight levels equal state; Do_OpticalSwitch_Alg2 passes 0, meaning
        /// every reading is below 256.
        /// </summary>
        private bool Check_All_Gang_State(UInt16 state, UInt16[] prox)
        {
            for (int i = 0; i < 8; i++)
                if (prox[i] / 256 != state)
                    return false;
            return true;
        }

        /// <summary>
        /// prox needs at least eight elements, since both display helpers index 0 to 7, and every
        /// switch routine refreshes the bars and labels as a side effect of reading.
        /// </summary>
        private void Read_Gang_Prox(UInt16[] prox, byte mask)
        {
            // PDATA word of every gang member (the form's register addresses carry 0x80).
            mTMD2972_sensor.GangReadI2C_Word_Mask(0x98, prox, mask);
            Update_TrackBar(prox);
            Update_Prox4(prox);
        }

        private void Update_TrackBar(UInt16[] prox)
        {
            TrackBar[] bars = { ProxTrackBar0, ProxTrackBar1, ProxTrackBar2, ProxTrackBar3,
                                ProxTrackBar4, ProxTrackBar5, ProxTrackBar6, ProxTrackBar7 };
            // TrackBar.Value throws outside the bar's Minimum to Maximum range, so each bar's
            // range must cover the readings written here.
            for (int i = 0; i < 8; i++)
                bars[i].Value = prox[i];
        }

        private void Update_Prox4(UInt16[] prox)
        {
            Label[] labels = { nProx0, nProx1, nProx2, nProx3, nProx4, nProx5, nProx6, nProx7 };
            for (int i = 0; i < 8; i++)
                labels[i].Text = (prox[i] / 256).ToString();
        }

        private void Set_Switch_Color(int s, Color c)
        {
            Button[] switches = { Switch0, Switch1, Switch2, Switch3, Switch4, Switch5, Switch6, Switch7 };
            switches[s].BackColor = c;
            // The LED index is the switch index plus one, wrapping 7 to 0; it is lit only for red.
            mTMD2972_sensor.Set_OpticalSwitch_White_LED((s + 1) % 8, c == Color.Red);
        }

        private void Set_All_Switch_Color_White()
        {
            for (int i = 0; i < 8; i++)
                Set_Switch_Color(i, Color.White);
        }
        #endregion

        #region "Prox Offset Calibration"
        /// <summary>
        /// Each call stores Chip.mDevice.Prox, and once m_offset_array_length samples are in, their
        /// average drives one step of a halving search. From bLD_OffsetCal_Click's start of 0x3F
        /// with a step of 0x20, batches that all stay on the baseline's side give 95, 111, 119,
        /// 123, 125, 126, while batches that all cross give 31, 15, 7, 3, 1, 0. After six adjusting
        /// batches the step is 0, so the value stays within 0 to 126.
        /// </summary>
        private void Do_Offset_Cal_LD()
        {
            // One sample per poll; the search steps once a whole batch is collected.
            m_offset_cal_array[m_offset_count] = Chip.mDevice.Prox;
            m_offset_count++;
            if (m_offset_count < m_offset_array_length)
                return;
            m_offset_count = 0;
            int avg = Average_Offset();
            // The first batch only decides the search direction.
            if (m_Offset_Cal_Baseline)
            {
                m_offset_cal_high = avg > m_offset_threshold;
                m_Offset_Cal_Baseline = false;
            }
            else
            {
                // Growing the offset while readings stay on the baseline's side, and shrinking it
                // once they cross, narrows the search toward the threshold.
                if ((avg > m_offset_threshold) == m_offset_cal_high)
                    m_offset_value += m_offset_change;
                else
                    m_offset_value -= m_offset_change;
                m_offset_change /= 2;
                if (m_offset_change == 0)
                    m_Offset_Cal_LD = false;
            }
            // Runs after every batch, the baseline and the final step included, so the chip holds
            // the current m_offset_value.
            SetProxOffset(m_offset_value);
        }

        /// <summary>
        /// Because the search keeps the value within 0 to 126, adding 0x80 never wraps: 0x3F with a
        /// low baseline is written and shown as 0xbf.
        /// </summary>
        private void SetProxOffset(byte val)
        {
            // Bit 7 is the sign: set when the baseline was at or below the threshold.
            if (!m_offset_cal_high)
                val += 0x80;
            mTMD2972_sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, val);
            nOffsetCal.Text = "0x" + val.ToString("x");
        }

        /// <summary>
        /// Integer average, truncated: samples 10 and 11 give 10. m_offset_array_length must be at
        /// least 1, or the division fails.
        /// </summary>
        private int Average_Offset()
        {
            int avg = 0;
            for (int i = 0; i < m_offset_array_length; i++)
                avg += m_offset_cal_array[i];
            return avg / m_offset_array_length;
        }
        #endregion

        #region "Handlers"
        private void cbEmbeddedPoll_CheckedChanged(object sender, EventArgs e)
        {
            Check_EmbeddedPoll();
        }

        private void cbGangSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Select_Gang(cbGangSelect.SelectedIndex);
        }

        private void cbGangEnable_CheckedChanged(object sender, EventArgs e)
        {
            mTMD2972_sensor.Gang_Enable = cbGangEnable.Checked;
        }

        private void bGesture_ReadMux_Click(object sender, EventArgs e)
        {
            byte mux_data = mTMD2972_sensor.Read_Gang();
            tMux_Data.Text = mux_data.ToString("x");
        }

        private void cbCaliperPortSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            StartCaliper((byte)(cbCaliperPortSelect.SelectedIndex + 1));
        }

        private void bStartCaliper_Click(object sender, EventArgs e)
        {
            StartCaliper((byte)(cbCaliperPortSelect.SelectedIndex + 1));
        }

        private void StartCaliper(byte port)
        {
            mTMD2972_sensor.MB2_API.Set_Caliper_HID(port);
            mTMD2972_sensor.MB2_API.Start_Caliper_HID(port);
            m_Caliper_On = true;
        }

        private void bStopCaliper_Click(object sender, EventArgs e)
        {
            byte port = (byte)(cbCaliperPortSelect.SelectedIndex + 1);
            // Nothing selected gives port 0, which is taken as port 1.
            if (port == 0)
                port = 1;
            mTMD2972_sensor.MB2_API.Stop_Caliper_HID(port);
            m_Caliper_On = false;
            nCaliper.Text = "Stopped";
        }

        private void bPause_Click(object sender, EventArgs e)
        {
            timer1.Enabled = !timer1.Enabled;
        }

        private void bFcnPowerDown_Click(object sender, EventArgs e)
        {
            byte pindex = (byte)nFcnProxPower.SelectedIndex;
            // One entry down, never below 0; index 1 also goes to 0.
            if (pindex > 1) pindex--;
            else pindex = 0;
            nFcnProxPower.SelectedIndex = pindex;
            ProxPower_Changed_Functional();
        }

        private void bFcnPowerUp_Click(object sender, EventArgs e)
        {
            byte pindex = (byte)nFcnProxPower.SelectedIndex;
            pindex++;
            // One entry up, capped at index 11.
            if (pindex > 11) pindex = 11;
            // Index 11 needs at least twelve entries in nFcnProxPower;
            // ProxPower_Changed_Functional runs after the new index is in place.
            nFcnProxPower.SelectedIndex = pindex;
            ProxPower_Changed_Functional();
        }

        /// <summary>
        /// Applies 64 prox pulses, turns ALS and wait off, sets 128 histogram buckets, turns the
        /// IIR prefilter on and FIR off, then calls Reset_Timer.
        /// </summary>
        private void bLD_OptimizeInit_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 64);
            mTMD2972_sensor.Set_ALS_EnableB(ref Chip, false);
            mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);
            m_Histo.Set_Histo_Buckets(128);
            cbProxPrefilterIIR.Checked = true;
            // The box is copied after it is set, so the sensor flag matches the box whether or not
            // a CheckedChanged handler also runs.
            mTMD2972_sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            cbProxPrefilterFIR.Checked = false;
            Reset_Timer();
        }

        /// <summary>
        /// Same as bLD_OptimizeInit_Click, but with 8 pulses, prox gain 4 and the IIR prefilter
        /// off.
        /// </summary>
        private void b8P_OptimizeInit_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 8);
            mTMD2972_sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);
            mTMD2972_sensor.Set_ALS_EnableB(ref Chip, false);
            mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);
            m_Histo.Set_Histo_Buckets(128);
            cbProxPrefilterIIR.Checked = false;
            mTMD2972_sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            cbProxPrefilterFIR.Checked = false;
            Reset_Timer();
        }

        private void bLD_OffsetCal_Click(object sender, EventArgs e)
        {
            // The search starts at 0x3F with a step of 0x20, halved each round down to 1.
            m_offset_value = 0x3F;
            m_offset_change = 0x20;
            m_offset_count = 0;
            m_offset_iter = 0;
            mTMD2972_sensor.HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
            m_Offset_Cal_LD = true;
            m_Offset_Cal_Baseline = true;
            // Set before the first write so that it carries no sign bit, which sends 0x3F as is.
            m_offset_cal_high = true;
            SetProxOffset(m_offset_value);
        }

        private void b8P_OffsetCal_Click(object sender, EventArgs e)
        {
            m_Offset_Cal_8P = true;
            bLD_OffsetCal_Click(sender, e);
        }

        private void bInputLongDist_SetStdev_Click(object sender, EventArgs e)
        {
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }

        private void cbProxOffsetCalSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Count and buffer are replaced together, since Do_Offset_Cal_LD fills
            // m_offset_cal_array up to that count and Average_Offset divides by it.
            m_offset_array_length = m_Util.Convert2Int32(cbProxOffsetCalSamples.Text);
            m_offset_cal_array = new int[m_offset_array_length];
        }

        private void cbDriver_Autogain_CheckedChanged(object sender, EventArgs e)
        {
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = cbDriver_Autogain.Checked;
        }

        private void cbDriver_Extend_Lux_CheckedChanged(object sender, EventArgs e)
        {
            Chip.mAPP_ALS_Setup.Lux_Extend_Enable = cbDriver_Extend_Lux.Checked;
        }

        private void bCellDemoInit_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.API_APP_Init_Sensor(ref Chip, true, true);
        }

        private void bLAAutoTest_Click(object sender, EventArgs e)
        {
            bDistTest_Click(sender, e);
        }

        private void bLAStop_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();
        }

        private void bManualStep_Click(object sender, EventArgs e)
        {
            LinAct.StepLinearActuator();
        }

        private void b_ram_readRAM_Click(object sender, EventArgs e)
        {
            ReadRamData(rtbRam);
        }

        private void b_ram_writeRAM_Click(object sender, EventArgs e)
        {
            writeRAMfromMultilineRichTextbox(rtbRam);
        }

        private void saveRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "XML (*.xml)|*.xml";
            // Suggests the part name followed by _Registers.xml; the dump is built and saved only
            // on OK.
            saveFileDialog1.FileName = mTMD2972_sensor.Get_PartName() + "_Registers.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                mTMD2972_sensor.GetRegDump(ref Chip, mTMD2972_sensor.Get_PartName()).Save(saveFileDialog1.FileName);
        }

        private void loadRegistersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XML (*.xml)|*.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The dump goes to the chip first, then Update_Registers refreshes the controls,
                // and Reset_Timer runs last.
                mTMD2972_sensor.LoadRegsFromDump(ref Chip, System.Xml.Linq.XElement.Load(openFileDialog1.FileName));
                Update_Registers();
                Reset_Timer();
            }
        }
        #endregion
    }
}
