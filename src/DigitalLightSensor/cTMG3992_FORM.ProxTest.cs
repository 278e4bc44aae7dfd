/*
 * Runs a proximity and gesture calibration test on one device as a state machine: each call to
 * Do_Prox_Test does one step, moving the wiper arm, vertical arm and DUT table and reading the
 * sensor through mTMG3992_Sensor. bPTRunTest_Click checks that the device answers and starts the
 * machine. The machine first searches the prox offsets, then a separate gesture offset for each
 * channel, then samples at two target positions and passes the record to WriteProxTestLog.
 * InitChipForProx and InitChipForGest switch the sensor between modes, and either zero the offsets
 * or write back the ones held in mPTData. The rest is UI handlers, a CSV loader for stepped
 * gesture settings, and hooks for an external gesture test form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using lanvoVel.APIStructures;
using lanvoVel;

using GestureTesterModule;


using LabJack.LabJackUD;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        /// <summary>
        /// States for a separate gesture-test sequence; Do_Prox_Test below is driven only by
        /// ProxTestState.
        /// </summary>
        enum GestureTestState { NONE, NEXT_VERTICAL, MOVING_VERTICAL, MOVING_ARM, WAIT_FOR_ARM_HOME, WAIT_FOR_VERTICAL_HOME, WAIT_FOR_DUT_HOME, NEXT_ORIENTATION, MOVING_ORIENTATION }

        public struct sGLogEntry { public DateTime time; public byte[] data; }

        enum SysMode { NONE, GAP, IRBEAM, REMOTE }
        enum apiAddressFIFOAddresses { byFIFO_DATA0 = 0xFC }  // GNFIFO, first of the N/S/W/E gesture FIFO registers
        enum apiAddressColorRGain { ewAGAIN_1X = 0 }  // CONTROL[1:0] ALS gain code for 1x
        /// <summary>
        /// One byte per named field, including the placeholder Gunused1 between GOFFSET_W and
        /// GOFFSET_E.
        /// </summary>
        struct sGestureRegs { public byte GPENTH, GEXTH, GCNFG1, GCNFG2, GOFFSET_N, GOFFSET_S, GPULSE, GOFFSET_W, Gunused1, GOFFSET_E, GCNFG3, GCNFG4; }
        struct sIRBeamRegs { public byte ICONFG, Iunused1, ISNL, ISOFF, IPNL, IPOFF, IBT, ISLEN, ISTATUS; }
        struct sRemoteRegs { public byte RCONFIG1, RCAR, RNSPL, RDLY2T, RNCLP, RCPOFF, RBT, RPLEN, RSTATUS; }

        // Prox Test Region

        enum ProxTestState { NONE, WAIT_FOR_NO_TGT, COLLECT_PROX_DATA, ADJUST_PROX_OFFSET, COLLECT_GEST_DATA, ADJUST_GEST_OFFSET,
            /// <summary>
            /// WAIT_FOR_PROX_TGT has two uses. It is a real machine state, and inside mPTGStates it
            /// marks a gesture channel whose offset search has finished.
            /// </summary>
            WAIT_FOR_PROX_TGT, FINAL_PROX_DATA, WAIT_FOR_GEST_TGT, FINAL_GEST_DATA, FINISH_PROX_TEST, MOVING_VERTICAL_AFTER_HOME, WAIT_FOR_ARM_HOME, WAIT_FOR_VERTICAL_HOME, WAIT_FOR_DUT_HOME };
        /// <summary>
        /// One device's test record, built up in mPTData during a run and appended to mPTLog at the
        /// end. Prox and North..East hold averages taken at the targets. The offsets hold the
        /// search results. ZProx and ZNorth..ZEast hold the first no-target averages that reached 4
        /// or more.
        /// </summary>
        struct PTLogData
        {
            public String SerialNo;
            public int Prox;
            public int North, South, West, East;
            public int POffsetNE, POffsetSW;
            public int GOffsetN, GOffsetS, GOffsetW, GOffsetE;
            public int ZProx;
            public int ZNorth, ZSouth, ZWest, ZEast;
        }
       
        /// <summary>
        /// Does at most one state transition per call. A state that is waiting on motion or FIFO
        /// data returns early and is checked again on the next call. The counter mPTCount and the
        /// accumulators in mPTData carry sums across calls.
        /// </summary>
        void Do_Prox_Test()
        {
            // The prox count is read and shown on every call, whatever the state, so the label
            // stays live even when the machine is idle.
            int prox = mTMG3992_Sensor.HAL_Dev_Get_Prox(ref Chip.Device);
            lPTProx.Text = prox.ToString();
            byte[] raw_gesture = new byte[4];
            int cnt;

            switch(mPTestState)
            {
                case ProxTestState.NONE: break;
                case ProxTestState.WAIT_FOR_NO_TGT:
                    {
                        // Waits until the wiper arm, sent to 0 by bPTRunTest_Click, stops moving.
                        // Then it starts the downward offset search with mPTDir = -1.
                        if (mWiperArm.IsMoving()) return;
                        mPTestState = ProxTestState.COLLECT_PROX_DATA;
                        mNextPTestState = ProxTestState.ADJUST_PROX_OFFSET;
                        // The same collect state serves several phases. mNextPTestState decides
                        // where it goes once mPTSamples readings have been summed.
                        mPTCount = mPTSamples; mPTDir = -1;
                        mPTData.Prox = 0;
                        lPTStatus.Text = "Calibrating Prox Offset";
                        break;
                    }
                case ProxTestState.COLLECT_PROX_DATA:
                    {
                        mPTData.Prox += mTMG3992_Sensor.HAL_Dev_Get_Prox(ref Chip.Device);
                        // The state switches only after the last sample, so exactly mPTSamples
                        // reads are summed into Prox.
                        if (--mPTCount < 1) mPTestState = mNextPTestState;
                        break;
                    }
                case ProxTestState.ADJUST_PROX_OFFSET:
                    {
                        // Rounds the sum to the nearest integer average. For example, a sum of 37
                        // over 10 samples gives 3.7 + 0.5 = 4.2, which truncates to 4.
                        mPTData.Prox = (int)((double)mPTData.Prox / (double)mPTSamples + 0.5);
                        // Two-phase search, with both prox offsets always moved together. While
                        // the direction is down, the offset rises until the average reads 0, then
                        // drops back one step. While the direction is up, it keeps dropping until
                        // the average reaches 4. Trace: averages 12 and 7 raise the offset to 2;
                        // an average of 0 flips direction and sets it to 1; an average of 2 lowers
                        // it to 0; an average of 5 stops the search with ZProx = 5.
                        if(mPTDir < 0)
                        {
                            if (mPTData.Prox > 0)
                            {
                                mPTData.POffsetNE++; mPTData.POffsetSW++;
                                // The int offset passes through m_Util.Int_to_FlaggedByte before
                                // it is written to the register.
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_NE(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetNE));
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_SW(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetSW));
                                mPTestState = ProxTestState.COLLECT_PROX_DATA;
                                mPTCount = mPTSamples;
                                mPTData.Prox = 0;
                            }else
                            {
                                mPTDir = 1;
                                mPTData.POffsetNE--; mPTData.POffsetSW--;
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_NE(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetNE));
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_SW(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetSW));
                                mPTestState = ProxTestState.COLLECT_PROX_DATA;
                                mPTCount = mPTSamples;
                                mPTData.Prox = 0;
                            }
                        }else
                        {
                            if (mPTData.Prox >= 4)
                            {
                                mPTData.ZProx = mPTData.Prox;
                                mPTestState = ProxTestState.COLLECT_GEST_DATA;
                                mNextPTestState = ProxTestState.ADJUST_GEST_OFFSET;
                                // Each of the four gesture channels (N, S, W, E in that index
                                // order) gets its own direction and state. This lets each channel
                                // finish its search on its own.
                                mPTGDir[0] = -1; mPTGDir[1] = -1; mPTGDir[2] = -1; mPTGDir[3] = -1;
                                mPTCount = mPTSamples;
                                mPTData.North = 0; mPTData.South = 0; mPTData.West = 0; mPTData.East = 0;
                                mPTGStates[0] = ProxTestState.COLLECT_GEST_DATA;
                                mPTGStates[1] = ProxTestState.COLLECT_GEST_DATA;
                                mPTGStates[2] = ProxTestState.COLLECT_GEST_DATA;
                                mPTGStates[3] = ProxTestState.COLLECT_GEST_DATA;
                                // Passing true zeroes all four gesture offsets in both the chip
                                // and mPTData before the gesture search starts. The gesture mode
                                // bit is then set to start collecting.
                                InitChipForGest(true);
                                mTMG3992_Sensor.HAL_Dev_Set_Gesture_Mode(ref Chip.Device, 1);

                                lPTStatus.Text = "Calibrating Gesture Offsets";
                            }else
                            {
                                mPTData.POffsetNE--; mPTData.POffsetSW--;
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_NE(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetNE));
                                mTMG3992_Sensor.HAL_Dev_Set_POffset_SW(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetSW));
                                mPTestState = ProxTestState.COLLECT_PROX_DATA;
                                mPTCount = mPTSamples;
                                mPTData.Prox = 0;
                            }
                        }
                        break;
                    }
                case ProxTestState.COLLECT_GEST_DATA:
                    {
                        cnt = mTMG3992_Sensor.HAL_Dev_Get_Gesture_FIFO_Level(ref Chip.Device);
                        // Nothing in the FIFO yet; try again on the next call.
                        if (cnt < 1) return;
                        if (cnt > 1) MessageBox.Show("Excess data present in Gesture FIFO");
                        // Each read overwrites raw_gesture, so only the last 4-byte set read in
                        // this call is added to the sums.
                        for (int i = 0; i < cnt; i++) mTMG3992_Sensor.HAL_I2C_ReadRegBytes(0xfc, 4, raw_gesture);
                        mPTData.North += raw_gesture[0];
                        mPTData.South += raw_gesture[1];
                        mPTData.West += raw_gesture[2];
                        mPTData.East += raw_gesture[3];
                        // Gesture mode is set again after every sample except the last, so the
                        // next FIFO entry arrives on a later call.
                        if (--mPTCount < 1) mPTestState = mNextPTestState;
                        else mTMG3992_Sensor.HAL_Dev_Set_Gesture_Mode(ref Chip.Device, 1);
                        break;
                    }
                case ProxTestState.ADJUST_GEST_OFFSET:
                    {
                        int[] raw_averaged = new int[4];
                        raw_averaged[0] = (int)((double)mPTData.North / (double)mPTSamples + 0.5);
                        raw_averaged[1] = (int)((double)mPTData.South / (double)mPTSamples + 0.5);
                        raw_averaged[2] = (int)((double)mPTData.West / (double)mPTSamples + 0.5);
                        raw_averaged[3] = (int)((double)mPTData.East / (double)mPTSamples + 0.5);

                        // Works on a copy of the four offsets. They are written back to mPTData
                        // and to the chip together after the loop.
                        int[] offset = new int[] { mPTData.GOffsetN, mPTData.GOffsetS, mPTData.GOffsetW, mPTData.GOffsetE };
                        for(int i = 0; i < 4; i++)
                        {
                            // Channels already marked WAIT_FOR_PROX_TGT keep their offset. The
                            // others follow the same down-then-up rule as the prox search, with
                            // the same threshold of 4.
                            if (mPTGStates[i] != ProxTestState.WAIT_FOR_PROX_TGT)
                            {
                                if(mPTGDir[i] < 0)
                                {
                                    if(raw_averaged[i] > 0)
                                    {
                                        offset[i]++;
                                        mPTGStates[i] = ProxTestState.COLLECT_GEST_DATA;
                                    }else
                                    {
                                        mPTGDir[i] = 1;
                                        offset[i] -= 1;
                                        mPTGStates[i] = ProxTestState.COLLECT_GEST_DATA;
                                    }
                                }else
                                {
                                    if(raw_averaged[i] >= 4)
                                    {
                                        mPTGStates[i] = ProxTestState.WAIT_FOR_PROX_TGT;
                                        // Stores this channel's stopping average as its Z value,
                                        // by index 0..3 = North, South, West, East.
                                        if (i == 0) mPTData.ZNorth = raw_averaged[i];
                                        else if (i == 1) mPTData.ZSouth = raw_averaged[i];
                                        else if (i == 2) mPTData.ZWest = raw_averaged[i];
                                        else mPTData.ZEast = raw_averaged[i];
                                    }else
                                    {
                                        offset[i] -= 1;
                                        mPTGStates[i] = ProxTestState.COLLECT_GEST_DATA;
                                    }
                                }
                            }
                        }
                        mPTData.GOffsetN = offset[0]; mPTData.GOffsetS = offset[1]; mPTData.GOffsetW = offset[2]; mPTData.GOffsetE = offset[3];
                        mTMG3992_Sensor.HAL_Dev_Set_GOffset_N(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetN));
                        mTMG3992_Sensor.HAL_Dev_Set_GOffset_S(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetS));
                        mTMG3992_Sensor.HAL_Dev_Set_GOffset_W(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetW));
                        mTMG3992_Sensor.HAL_Dev_Set_GOffset_E(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetE));
                        // The machine moves on only when all four channels have finished.
                        // Otherwise all four channels are sampled again, even the finished ones,
                        // and only the unfinished ones are adjusted.
                        if (mPTGStates[0] == ProxTestState.WAIT_FOR_PROX_TGT &&
                            mPTGStates[1] == ProxTestState.WAIT_FOR_PROX_TGT &&
                            mPTGStates[2] == ProxTestState.WAIT_FOR_PROX_TGT &&
                            mPTGStates[3] == ProxTestState.WAIT_FOR_PROX_TGT)
                        {
                            mPTestState = ProxTestState.WAIT_FOR_PROX_TGT;
                            // Moves the wiper arm to the position the status text calls the 100mm
                            // target. The chip goes back to prox mode with the calibrated prox
                            // offsets (false keeps them).
                            mWiperArm.MoveAbsolute(0.375);
                            InitChipForProx(false);

                            lPTStatus.Text = "Moving 100mm target into position";
                        }else
                        {
                            mPTestState = ProxTestState.COLLECT_GEST_DATA;
                            mPTCount = mPTSamples;
                            mPTData.North = 0; mPTData.South = 0; mPTData.West = 0; mPTData.East = 0;
                            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Mode(ref Chip.Device, 1);

                        }
                        break;
                    }
                case ProxTestState.WAIT_FOR_PROX_TGT:
                    {
                        if (mWiperArm.IsMoving()) return;
                        // Waits one second after the arm stops before sampling begins. This blocks
                        // the calling thread for that time.
                        System.Threading.Thread.Sleep(1000);
                        // mPTData.Prox is cleared here, so the final sum starts from zero. The
                        // floor value from the offset search is kept in ZProx.
                        mPTestState = ProxTestState.COLLECT_PROX_DATA;
                        mNextPTestState = ProxTestState.FINAL_PROX_DATA;
                        mPTCount = mPTSamples;
                        mPTData.Prox = 0;
                        lPTStatus.Text = "Collecting Prox Data";
                        break;
                    }
                case ProxTestState.FINAL_PROX_DATA:
                    {
                        // Rounded average at the 100mm target; overwrites the running sum in Prox.
                        mPTData.Prox = (int)((double)mPTData.Prox / (double)mPTSamples + 0.5);
                        mPTestState = ProxTestState.WAIT_FOR_GEST_TGT;
                        // The 150mm target position, per the status text.
                        mWiperArm.MoveAbsolute(-0.125);
                        lPTStatus.Text = "Moving 150mm target into position";
                        break;
                    }
                case ProxTestState.WAIT_FOR_GEST_TGT:
                    {
                        if (mWiperArm.IsMoving()) return;
                        System.Threading.Thread.Sleep(1000);
                        mPTestState = ProxTestState.COLLECT_GEST_DATA;
                        mNextPTestState = ProxTestState.FINAL_GEST_DATA;
                        mPTCount = mPTSamples;
                        mPTData.North = 0; mPTData.South = 0; mPTData.West = 0; mPTData.East = 0;
                        // Passing false rewrites the gesture offsets found in the search, instead
                        // of zeroing them, before the final gesture sampling.
                        InitChipForGest(false);
                        mTMG3992_Sensor.HAL_Dev_Set_Gesture_Mode(ref Chip.Device, 1);
                        lPTStatus.Text = "Collecting Gesture Data";
                        break;
                    }
                case ProxTestState.FINAL_GEST_DATA:
                    {
                        mPTData.North = (int)((double)mPTData.North / (double)mPTSamples + 0.5);
                        mPTData.South = (int)((double)mPTData.South / (double)mPTSamples + 0.5);
                        mPTData.West = (int)((double)mPTData.West / (double)mPTSamples + 0.5);
                        mPTData.East = (int)((double)mPTData.East / (double)mPTSamples + 0.5);
                        // Sends the arm back to 0. FINISH_PROX_TEST waits for that move to end
                        // before logging.
                        mWiperArm.MoveAbsolute(0);

                        mPTestState = ProxTestState.FINISH_PROX_TEST;
                        break;
                    }
                case ProxTestState.FINISH_PROX_TEST:
                    {
                        if (mWiperArm.IsMoving()) return;
                        // PTLogData is a struct, so Add stores a copy. Later changes to mPTData do
                        // not touch logged entries.
                        mPTLog.Add(mPTData);
                        WriteProxTestLog(mPTFileName);
                        // Resets the chip to prox mode with zero offsets; this also zeroes
                        // POffsetNE/SW in mPTData.
                        InitChipForProx(true);
                        
                        lPTStatus.Text = "DUT test finished - Log file written";
                        mPTestState = ProxTestState.NONE;
                        int n = -1;
                        // Advances the serial number box for the next device only if it holds an
                        // integer. Any other text is left unchanged.
                        if (int.TryParse(nData.Text, out n)) nData.Text = (++n).ToString();
                        break;
                    }
                // Part of the homing chain: WAIT_FOR_VERTICAL_HOME leads to
                // MOVING_VERTICAL_AFTER_HOME, then WAIT_FOR_ARM_HOME, then WAIT_FOR_DUT_HOME, then
                // NONE.
                case ProxTestState.MOVING_VERTICAL_AFTER_HOME:
                    {
                        if (mVerticalArm.IsMoving()) return;
                        mWiperArm.FindHome();
                        mPTestState = ProxTestState.WAIT_FOR_ARM_HOME;
                        lPTStatus.Text = "Waiting for wiper arm to home";
                        break;
                    }
                case ProxTestState.WAIT_FOR_ARM_HOME:
                    {
                        // HomeStatus() == 0 is taken to mean not yet homed; the state polls until
                        // it is nonzero.
                        if (mWiperArm.HomeStatus() == 0) return;
                        // Sends a home command to the DUT table and reads one reply line before
                        // the operator prompt.
                        mDUTTable.SendCmd("Z=1");
                        mDUTTable.ReadLine();
                        MessageBox.Show("Rotate DUT Table to proper orientation\nand lock in place with the Lock Pin.");
                        mPTestState = ProxTestState.WAIT_FOR_DUT_HOME;
                        lPTStatus.Text = "Waiting for DUT table to home";
                        break;
                    }
                case ProxTestState.WAIT_FOR_VERTICAL_HOME:
                    {
                        if (mVerticalArm.HomeStatus() == 0) return;
                        mVerticalArm.MoveAbsolute(114);
                        mPTestState = ProxTestState.MOVING_VERTICAL_AFTER_HOME;
                        lPTStatus.Text = "Moving Vertical Arm into position";
                        break;
                    }
                case ProxTestState.WAIT_FOR_DUT_HOME:
                    {
                        if (mDUTTable.HomeStatus() == 0) return;
                        mPTestState = ProxTestState.NONE;
                        lPTStatus.Text = "Done";
                        // Turns the home button back on only once the whole chain has finished.
                        bPTHome.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts a test run. It sets up the sensor with zero prox offsets and waits 100 ms before
        /// reading prox once.
        /// </summary>
        private void bPTRunTest_Click(object sender, EventArgs e)
        {
            mTMG3992_Sensor.Init_Sensor_Fast(ref Chip);

            InitChipForProx(true);
            Thread.Sleep(100);
            ushort val = mTMG3992_Sensor.HAL_Dev_Get_Prox(ref Chip.Device);
            // A prox reading of 0xFF is treated as no response; the test does not start and the
            // state is left as it was.
            if(val == 0xFF)
            {
                MessageBox.Show("DUT is not responding. Re-insert DUT\nand click on Start Test button.");
                return;
            }

            // Takes the serial number from the same box that FINISH_PROX_TEST increments after
            // logging.
            mPTData.SerialNo = nData.Text;
            mWiperArm.MoveAbsolute(0);
            mPTestState = ProxTestState.WAIT_FOR_NO_TGT;
            lPTStatus.Text = "Moving prox targets away from DUT";
        }

        /// <summary>
        /// The enable register is set to 0 before the configuration writes and turned back on after
        /// them. With usedefaults true, the prox offsets are zeroed in both the chip and mPTData;
        /// with false, the values in mPTData are written back to the chip.
        /// </summary>
        private void InitChipForProx(bool usedefaults = true)
        {
            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 0);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_xGain(ref Chip.Device, 4);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            mTMG3992_Sensor.HAL_Dev_Set_LEDBoost(ref Chip.Device, 1);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 4);
            mTMG3992_Sensor.HAL_Dev_Set_Prox_Pulse_Len(ref Chip.Device, 2);
            if(usedefaults)
            {
                mTMG3992_Sensor.HAL_Dev_Set_POffset_NE(ref Chip.Device, 0);
                mTMG3992_Sensor.HAL_Dev_Set_POffset_SW(ref Chip.Device, 0);
                mPTData.POffsetNE = 0; mPTData.POffsetSW = 0;
            }else
            {
                mTMG3992_Sensor.HAL_Dev_Set_POffset_NE(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetNE));
                mTMG3992_Sensor.HAL_Dev_Set_POffset_SW(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.POffsetSW));
            }
            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 0x07); // PON, AEN, PEN
        }

        /// <summary>
        /// Follows the same disable, configure, re-enable pattern as InitChipForProx, with gesture
        /// gain, drive, pulse and entry/exit thresholds. It ends with enable value 0x47, which is
        /// 0x07 plus bit 0x40. usedefaults behaves the same way for the four gesture offsets.
        /// </summary>
        private void InitChipForGest(bool usedefaults = true)
        {
            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 0);
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_xGain(ref Chip.Device, 4);
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Drive_mA(ref Chip.Device, 100);
            mTMG3992_Sensor.HAL_Dev_Set_LEDBoost(ref Chip.Device, 3);
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Pulse(ref Chip.Device, 4);
            mTMG3992_Sensor.HAL_Dev_Set_Gesture_Pulse_Len(ref Chip.Device, 3);
            mTMG3992_Sensor.HAL_Dev_Set_GPENTH(ref Chip.Device, 0xff);
            mTMG3992_Sensor.HAL_Dev_Set_GEXTH(ref Chip.Device, 0xff);
            if (usedefaults)
            {
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_N(ref Chip.Device, 0);
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_S(ref Chip.Device, 0);
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_W(ref Chip.Device, 0);
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_E(ref Chip.Device, 0);
                mPTData.GOffsetN = 0; mPTData.GOffsetS = 0; mPTData.GOffsetW = 0; mPTData.GOffsetE = 0;
            }else
            {
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_N(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetN));
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_S(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetS));
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_W(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetW));
                mTMG3992_Sensor.HAL_Dev_Set_GOffset_E(ref Chip.Device, m_Util.Int_to_FlaggedByte(mPTData.GOffsetE));
            }
            mTMG3992_Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 0x47);
        }

        /// <summary>
        /// Rebuilds the whole CSV from every entry in mPTLog and overwrites the file each time.
        /// Only serial number, prox and the four gesture averages are written; offsets and Z values
        /// are not.
        /// </summary>
        private void WriteProxTestLog(String filename)
        {
            List<String> slog = new List<string>();
            String headerline = "SerialNo,Prox,North,South,West,East";
            slog.Add(headerline);

            StringBuilder sb;
            
            foreach(PTLogData dat in mPTLog)
            {
                sb = new StringBuilder();
                // The serial number is wrapped in double quotes so spreadsheet tools read it as
                // text.
                sb.Append("\"" + dat.SerialNo + "\"" + ",");
                sb.Append(dat.Prox + ",");
                sb.Append(dat.North + ",");
                sb.Append(dat.South + ",");
                sb.Append(dat.West + ",");
                sb.Append(dat.East);

                slog.Add(sb.ToString());
            }
            // ask for filename
            SaveFileDialog sfd;
            // The dialog opens only when the passed name is empty. The write below uses
            // mPTFileName, which the dialog sets only when the user confirms.
            if (filename == "")
            {
                sfd = new SaveFileDialog();
                sfd.Filter = "CSV (comma delimited) (*.csv)|*.csv";
                if (sfd.ShowDialog() == DialogResult.OK) 
                    mPTFileName = sfd.FileName;
            }
            
            if(mPTFileName != "")
            {
                File.WriteAllLines(mPTFileName, slog.ToArray());
                lPTStatus.Text = "Log Data Saved";
            }else MessageBox.Show("The log data WAS NOT SAVED to a file.");
        }
        private void cb2xAverage_CheckedChanged(object sender, EventArgs e)
        {
            mTMG3992_Sensor.Average2 = cb2xAverage.Checked;
        }

        private void cb4xAverage_CheckedChanged(object sender, EventArgs e)
        {
            mTMG3992_Sensor.Average4 = cb4xAverage.Checked;
        }
        private void cbPlot1GesSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_Plot_Labels();
        }

        /// <summary>
        /// Turning hidden data off also switches the sensor back to visible data mode; turning it
        /// on only sets the flag.
        /// </summary>
        private void cbHiddenData_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.Hidden_Data_Enable = cbHiddenData.Checked;
            if (cbHiddenData.Checked == false)
                mTMG3992_Sensor.Set_Visible_Data_Mode(ref Chip);
        }

        private void bHUB_Recal_Offset_Click(object sender, EventArgs e)
        {
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        private void bHUBRecalStop_Click(object sender, EventArgs e)
        {
            // Calls the HUB offset calibration setter with the fixed arguments 0, 20 and 4.
            mTMG3992_Sensor.Set_HUB_Offset_Reg_Cal(0, 20, 4);
        }

        private void cbPrintDataProcess_CheckedChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_AP_Setup.Print_Data_Activity = cbPrintDataProcess.Checked;
        }

        #region ' Managing Settings to be Loaded During A Run '

        /// <summary>
        /// Holds one row of gesture settings. proceed_to_next_settings applies them in order: GLEN
        /// as pulse length, then Pulses, then GWaitTime.
        /// </summary>
        public class loadable_settings
        {
            private byte _glen, _pulses, _gwaittime;
            public byte GLEN { get { return _glen; } set { _glen = value; } }
            public byte Pulses { get { return _pulses; } set { _pulses = value; } }
            public byte GWaitTime { get { return _gwaittime; } set { _gwaittime = value; } }

            public loadable_settings(byte a1, byte a2, byte a3)
            {
                GLEN = a1;
                Pulses = a2;
                GWaitTime = a3;
            }

            /// <summary>
            /// Declared without override, so it hides Object.ToString. It runs only when called
            /// through a loadable_settings reference. Its field order matches header_string.
            /// </summary>
            public string ToString()
            {
                return GLEN.ToString() + "," + Pulses.ToString() + "," + GWaitTime.ToString();
            }

            public string header_string()
            {
                return "GLEN,Pulses,GWaitTime";
            }
        }

        #endregion

        #region ' Independent Gesture Test Hooks '

        public string practice_header()
        {
            return "practice header 1,practice header 2";
        }

        public string practice_data()
        {
            return "data1,data2";
        }

        /// <summary>
        /// Creates the test form only the first time, then shows it. It registers practice_header
        /// and practice_data as reporters on every call.
        /// </summary>
        public void open_meldetix_test_form()
        {
            if (my_test_form == null)
                my_test_form = new GestureTesterModule.meldetix_test_control_and_logging_form();
            my_test_form.Show();

            my_test_form.add_log_reporters(practice_header, practice_data);
        }

        /// <summary>
        /// Every line, including the first, is split on commas and its first three fields are
        /// parsed as bytes. A header line, fewer than three fields, or a value above 255 throws
        /// from byte.Parse or from indexing. Cancelling the dialog returns an empty array.
        /// </summary>
        public loadable_settings[] Get_loadable_settings()
        {
            char[] deli = { ',' };
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "csv";
            ofd.Filter = @"CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] loaded_file_lines = File.ReadAllLines(ofd.FileName);

                System.Collections.ArrayList loading_array = new System.Collections.ArrayList();

                for (int i = 0; i < loaded_file_lines.Length; i++)
                {
                    string[] n = loaded_file_lines[i].Split(deli);
                    byte b1 = byte.Parse(n[0]);
                    byte b2 = byte.Parse(n[1]);
                    byte b3 = byte.Parse(n[2]);

                    loading_array.Add(new loadable_settings(b1, b2, b3));

                }

                // ArrayList.ToArray with a type argument builds a typed array that can be cast to
                // loadable_settings[].
                return (loadable_settings[])loading_array.ToArray(typeof(loadable_settings));
            }
            else
                return new loadable_settings[0];
        }

        /// <summary>
        /// Advances mCurrentEventSettings only while a later entry exists, applies that entry, and
        /// returns true. For example, with 3 entries and current index 1, it applies index 2 and
        /// returns true; at index 2 it returns false and changes nothing.
        /// </summary>
        public bool proceed_to_next_settings()
        {
            if (mCurrentEventSettings + 1 < loadable_settings_array.Length)
            {
                mCurrentEventSettings++;
                mTMG3992_Sensor.Set_Gesture_Pulse_Len(ref Chip, loadable_settings_array[mCurrentEventSettings].GLEN);
                mTMG3992_Sensor.Set_Gesture_Pulse(ref Chip, loadable_settings_array[mCurrentEventSettings].Pulses);
                mTMG3992_Sensor.Set_Gesture_rGWTime(ref Chip, loadable_settings_array[mCurrentEventSettings].GWaitTime);
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Same lazy creation and reporter registration as open_meldetix_test_form.
        /// </summary>
        private void bOpen_Indpendent_Gesture_Test_Form_Click(object sender, EventArgs e)
        {
            if (my_test_form == null)
                my_test_form = new GestureTesterModule.meldetix_test_control_and_logging_form();
            my_test_form.Show();

            my_test_form.add_log_reporters(practice_header, practice_data);
        }

        private void bSaveGestureData_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList data = new System.Collections.ArrayList();

            // Writes one header row, then one body row for each index of
            // cGesture_Data.mRawDataArray.
            data.Add(cGesture_Data.Get_Gesture_Data_Header());

            int indices = cGesture_Data.mRawDataArray.Length;

            for (int i = 0; i < indices; i++)
            {
                data.Add(cGesture_Data.Get_Gesture_Data_Body(i));
            }

            // The output name comes from the active device's part name plus "_GestureData";
            // m_Util.Print_String_Array_CSV writes the rows to it.
            string full_file_path = mTMG3992_Sensor.MB2_API.Active_Device.PartName + "_GestureData";
            m_Util.Print_String_Array_CSV(full_file_path, data);

        }
    }
}
