/*
 * Shows and stores the gesture calibration of the sensor's four directional channels (North,
 * South, West, East) and turns incoming sensor packets into plots and recognised gesture events.
 * The offset and scale view mirrors the correction pipeline: raw sample, minus offset, times
 * percent scale, then rounded back to counts. Offsets, register settings and scale parameters are
 * saved as short text lines in the device's EEPROM linked list by reading the list, replacing
 * matching lines, then erasing and rewriting it. Packets enter through ReceiveGestureData1, which
 * splits them into records and processes each into Chip. Gesture data callbacks then build vectors
 * and events for four gesture modes and show them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lanvoVel.APIStructures;


namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        //////////// Installed //////////////////
        public sGesture_Event Last_Gesture_Event;

        #region Form functions

        /// <summary>
        /// Each setup field is a fixed-point integer whose suffix is its scale, so it is divided by
        /// that scale for display; for example a Fast_Thresh_Filter10 of 35 shows as "3.5".
        /// </summary>
        public void Display_Baseline_GData()
        {
            // Returns at once while the baseline tab is hidden, so no controls are updated then.
            if (!tabInputTestBaseline.Visible)
                return;

            // Same scheme with a factor of 50: a stored 125 gives 125 / 50.0 = 2.5, shown as
            // "2.5".
            nFastBaselineFilter.Text = (Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter10 / 10.0).ToString("F1");
            nMedBaselineFilter.Text = (Chip.APP_Gesture_DD_Setup.Med_Thresh_Filter50 / 50.0).ToString("F1");
            nSlowBaselineFilter.Text = (Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter200 / 200.0).ToString("F1");
            nBaselineAverage.Text = (Chip.APP_Gesture_DD_Setup.Prox_Baseline10 / 10.0).ToString("F1");
            nBaseline2Threshold.Text = (Chip.APP_Gesture_DD_Setup.Prox_Baseline_to_Threshold10 / 10.0).ToString("F1");
            // Stdev_Filter100 is in hundredths and NumStdevs10 in tenths; 250 and 25 both display
            // as "2.5".
            double stdev = Chip.APP_Gesture_DD_Setup.Stdev_Filter100 / 100.0;
            double nstd = Chip.APP_Gesture_DD_Setup.NumStdevs10 / 10.0;
            cbGNumStdevs.Text = nstd.ToString("F1");
            nNoiseStdev.Text = stdev.ToString("F1");

            // The entry threshold appears twice, once rounded to a whole number and once with one
            // decimal.
            nGestureEntryThreshold.Text = Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold.ToString("F0");
            nGestureEntryThresh.Text = Chip.APP_Gesture_DD_Setup.Prox_Entry_Threshold.ToString("F1");
            nGestureExitThresh.Text = Chip.APP_Gesture_DD_Setup.Prox_Exit_Threshold.ToString("F1");
        }

        /// <summary>
        /// The counter throttles the refresh. The comparison uses the value before the increment,
        /// so calls with OS_Repeat at 0 through 99 return early and the call that finds 100 updates
        /// and resets it. That is one refresh in every 101 calls.
        /// </summary>
        public void Display_OffsetScale_GData()
        {
            sNSEW Value, DiffValue;
            sNSEW ScaleValue;
            if (OS_Repeat++<100) return;
            OS_Repeat = 0; 
            // Starts from the latest raw sample held in Chip.Device.
            Value = Chip.Device.NSEW; 

            nGDataNorthRaw.Text = Value.North.ToString("F0");
            nGDataSouthRaw.Text = Value.South.ToString("F0");
            nGDataWestRaw.Text = Value.West.ToString("F0");
            nGDataEastRaw.Text = Value.East.ToString("F0");

            // The stored offset is shown in the controls labelled Filter.
            DiffValue = Chip.APP_Gesture_DD_Setup.NSEW_Offset;

            nGDataNorthFilter.Text = DiffValue.North.ToString("F1");
            nGDataSouthFilter.Text = DiffValue.South.ToString("F1");
            nGDataWestFilter.Text = DiffValue.West.ToString("F1");
            nGDataEastFilter.Text = DiffValue.East.ToString("F1");

            // Offset-corrected value is raw minus offset per channel; for example a raw 300 with
            // offset 120 gives 180.
            Value = m_Util.Sub_NSEW_Data(Value, DiffValue);

            nGDataNorthOffset.Text = Value.North.ToString("F1");
            nGDataSouthOffset.Text = Value.South.ToString("F1");
            nGDataWestOffset.Text = Value.West.ToString("F1");
            nGDataEastOffset.Text = Value.East.ToString("F1");

            // Scale factors are percentages, so 100 leaves a channel unchanged.
            ScaleValue = Chip.APP_Gesture_AP_Setup.NSEW_Scale100;

            nGDataNorthScaleFactor.Text = ScaleValue.North.ToString()+"%";
            nGDataSouthScaleFactor.Text = ScaleValue.South.ToString()+"%";
            nGDataWestScaleFactor.Text = ScaleValue.West.ToString()+"%";
            nGDataEastScaleFactor.Text = ScaleValue.East.ToString()+"%";

            // Multiply by the percent, add half of the divisor, then divide by 100. With
            // whole-number fields this rounds to nearest: 125 × 110 = 13750, plus 50 is 13800,
            // divided by 100 is 138, where plain division would truncate 137.5 to 137.
            Value = m_Util.Mpy_NSEW_Data(Value, ScaleValue);
            Value = m_Util.Add_NSEW_Data(Value,50);
            Value = m_Util.Div_NSEW_Data(Value,100);

            nGDataNorthScaled.Text = Value.North.ToString("F1");
            nGDataSouthScaled.Text = Value.South.ToString("F1");
            nGDataWestScaled.Text = Value.West.ToString("F1");
            nGDataEastScaled.Text = Value.East.ToString("F1");

        }
        #endregion

        #region Gesture Save Raw Data

        #region Offset Save
        /// <summary>
        /// The three offset-save buttons share one routine.
        /// </summary>
        private void bGestureOffset2EEPROM_Click(object sender, EventArgs e)
        {
            Save_Offset_Reg_EEPROM();
        }

        private void bRegSaveOffset_Click(object sender, EventArgs e)
        {
            Save_Offset_Reg_EEPROM();
        }

        private void bInputGesSaveOffsetReg_Click(object sender, EventArgs e)
        {
            Save_Offset_Reg_EEPROM();
        }

        /// <summary>
        /// Each setting becomes a script line "W &lt;register&gt; &lt;value&gt;". Lines already in
        /// the stored profile are replaced in place, and the others are appended after it. The
        /// whole list is then erased and rewritten in order.
        /// </summary>
        private void Save_Offset_Reg_EEPROM()
        {
            byte MN = 0, EEPROM_Index = 0;
            string GPLEN, GCNFG2, GOFFSET_N, GOFFSET_S, GOFFSET_E, GOFFSET_W, Config2_Reg;
            string[] Profile;
            byte CCount;

            // Collection is stopped for the whole EEPROM update and restarted on both exit paths
            // below.
            Stop_Data_Collection();

            // The "x2" format gives two lower-case hex digits, so each line is exactly seven
            // characters, as OverWriteString requires; for example an offset of 0x1F gives "W A4
            // 1f".
            GOFFSET_N = "W A4 " + Chip.Device.rGOffset_N.ToString("x2");
            GOFFSET_S = "W A5 " + Chip.Device.rGOffset_S.ToString("x2");
            GOFFSET_W = "W A7 " + Chip.Device.rGOffset_W.ToString("x2");
            GOFFSET_E = "W A9 " + Chip.Device.rGOffset_E.ToString("x2");

            // CCount is reused for the three configuration register reads.
            CCount = mTMG3992_Sensor.HAL_Dev_Get_GCNFG2(ref Chip.Device);
            GCNFG2 = "W A3 " + CCount.ToString("x2");

            CCount = mTMG3992_Sensor.HAL_Dev_Get_GPULSE_GPLEN(ref Chip.Device);
            GPLEN = "W A6 " + CCount.ToString("x2");

            CCount = mTMG3992_Sensor.HAL_Dev_Get_Config2(ref Chip.Device);
            Config2_Reg = "W 90 " + CCount.ToString("x2");

            Profile = LinkedList_Get_Entries();

            // A profile with fewer than two entries is treated as uninitialised. The EEPROM is
            // initialised instead, collection is restarted, and no offsets are written.
            if (Profile.Length < 2)
            {
                MessageBox.Show("Linked List not initialized");
                Init_EEPROM();   
                Start_Gesture_Scan_Collection();
                return;  
            }

            // OverWriteString changes the Profile array itself, so a matched setting goes out with
            // the profile. The local is set to "x" to mark it as already placed and keep it from
            // being appended again.
            if(OverWriteString(GOFFSET_N, Profile))
                GOFFSET_N = "x";

            if (OverWriteString(GOFFSET_S, Profile))
                GOFFSET_S = "x";

            if (OverWriteString(GOFFSET_W, Profile))
                GOFFSET_W = "x";

            if (OverWriteString(GOFFSET_E, Profile))
                GOFFSET_E = "x";

            if (OverWriteString(GCNFG2, Profile))
                GCNFG2 = "x";

            if (OverWriteString(GPLEN, Profile))
                GPLEN = "x";

            if (OverWriteString(Config2_Reg, Profile))
                Config2_Reg = "x";

            // The list is erased before rewriting. EEPROM_Index starts at 0 and is passed by
            // reference to each write.
            mTMG3992_Sensor.LinkedList_Erase_Device_All_Locked();

            // Entries go out in their original order: the first two, then the remainder from index
            // 2.
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, Profile[0]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, Profile[1]);

            for (MN = 2; MN < Profile.Length; MN++)
            {
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, Profile[MN]);
            }

            // Only settings that matched no existing entry reach these appends.
            if (GOFFSET_N != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GOFFSET_N);

            if (GOFFSET_S != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GOFFSET_S);

            if (GOFFSET_W != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GOFFSET_W);

            if (GOFFSET_E != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GOFFSET_E);

            if (GCNFG2 != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GCNFG2);

            if (GPLEN != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, GPLEN);

            if (Config2_Reg != "x")
                mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, Config2_Reg);

            // Reads the EEPROM back after the rewrite, before collection restarts.
            Profile = Read_EEPROM();

            Start_Gesture_Scan_Collection(); 
        }


        /// <summary>
        /// Matches the first seven-character entry whose command letter (index 0) and two-character
        /// address (indices 2 and 3) equal those of txt, and the data digits are not compared. For
        /// example "W A4 1f" replaces "W A4 08" but leaves "W A5 08". The txt argument needs at
        /// least four characters.
        /// </summary>
        public bool OverWriteString(string txt, string[] array)
        {
            for (int i = 0; i < array.Length; i++)
                if (array[i].Length == 7)
                    if (array[i][0] == txt[0])
                        if (array[i][2] == txt[2])
                            if (array[i][3] == txt[3])
                            {
                                array[i] = txt;
                                return true;
                            }

            return false;
        }


        /// <summary>
        /// The first read, at address 0, returns the entry count in Section. Each entry is then
        /// read by its own address into the result array.
        /// </summary>
        public string[] LinkedList_Get_Entries()
        {
            byte Addr = 0;
            byte Dummy = 0;
            byte Section = 0;
            string RetCode = "";
            bool Completed;
            string[] Result;

            // The text returned by this first read is not used.
            Completed = mTMG3992_Sensor.Read_Device_LinkedList_Locked(ref Addr, ref Section, ref RetCode);

            // The array is sized before the success check. A failed first read therefore returns
            // an array of length Section with no entries filled in.
            Result = new string[Section];

            if (!Completed)
                return Result;

            for (byte j = 0; j < Section; j++)
            {
                // Addr is passed by reference, so it is set afresh for each entry and does not
                // depend on what the previous call left in it.
                Addr = j;
                Completed = mTMG3992_Sensor.Read_Device_LinkedList_Locked(ref Addr, ref Dummy, ref Result[j]);
            }

            return Result;
        }
        #endregion

        #region Scale Save
        private void bGestureScale2EEPROM_Click(object sender, EventArgs e)
        {
            Save_Gesture_Scale_Factors();
        }

        private void bSaveScaleFactor_Click(object sender, EventArgs e)
        {
            Save_Gesture_Scale_Factors();
        }
        /// <summary>
        /// Builds six "P &lt;nn&gt; &lt;vv&gt;" parameter lines: indices 0 to 3 are the channel
        /// scales and 4 and 5 are the two baseline values. Each value is cast to byte, which keeps
        /// only the low eight bits, so 300 becomes 44 and is written as "2c".
        /// </summary>
        private void Save_Gesture_Scale_Factors()
        {
            int i, PProfile, Replace;
            byte EEPROM_Index;
            string[] Profile;

            PARAM_Script[0] = "P 00 " + ((byte)Chip.APP_Gesture_AP_Setup.NSEW_Scale100.North).ToString("x2");
            PARAM_Script[1] = "P 01 " + ((byte)Chip.APP_Gesture_AP_Setup.NSEW_Scale100.South).ToString("x2");
            PARAM_Script[2] = "P 02 " + ((byte)Chip.APP_Gesture_AP_Setup.NSEW_Scale100.West).ToString("x2");
            PARAM_Script[3] = "P 03 " + ((byte)Chip.APP_Gesture_AP_Setup.NSEW_Scale100.East).ToString("x2");
            PARAM_Script[4] = "P 04 " + ((byte)Chip.APP_Gesture_DD_Setup.Prox_Baseline10).ToString("x2");
            PARAM_Script[5] = "P 05 " + ((byte)Chip.APP_Gesture_DD_Setup.Prox_Baseline_to_Threshold10).ToString("x2");

            Profile = LinkedList_Get_Entries();

            // When the list is uninitialised this routine only reports it and returns.
            if (Profile.Length < 2)
            {
                MessageBox.Show("Linked List not initialized");
                return;
            }

            PProfile = 0;
            Replace = 0;
            EEPROM_Index = 0;

            // Counts parameter lines after the first two entries: seven characters long and
            // starting with 'P'.
            for (i = 2; i < Profile.Length; i++)  
            {
                if (Profile[i].Length == 7)
                    if (Profile[i][0] == 'P')
                            PProfile++;
            }

            // The profile is rewritten only when exactly six parameter lines exist and all six new
            // lines replaced one of them.
            if (PProfile == 6)
            {
                if (OverWriteString(PARAM_Script[0], Profile))
                    Replace++;

                if (OverWriteString(PARAM_Script[1], Profile))
                    Replace++;

                if (OverWriteString(PARAM_Script[2], Profile))
                    Replace++;

                if (OverWriteString(PARAM_Script[3], Profile))
                    Replace++;

                if (OverWriteString(PARAM_Script[4], Profile))
                    Replace++;

                if (OverWriteString(PARAM_Script[5], Profile))
                    Replace++;

                // All six were replaced in memory, so the list is erased and the full profile is
                // written back from index 0.
                if (Replace == 6)
                {
                    mTMG3992_Sensor.LinkedList_Erase_Device_All_Locked();

                    for (i = 0; i < Profile.Length; i++)
                        mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, Profile[i]);

                    return;
                }
            }
                
            // In every other case the six lines are written starting at index 0 with no erase
            // first.
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[0]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[1]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[2]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[3]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[4]);
            mTMG3992_Sensor.Write_Device_LinkedList_Locked(ref EEPROM_Index, PARAM_Script[5]);
        }

        /// <summary>
        /// Reads the six parameter lines back into the gesture setup, reversing
        /// Save_Gesture_Scale_Factors. A line that Scriptor.Get_Parameter does not parse is
        /// skipped, and the values left by an earlier line stay unused.
        /// </summary>
        public void Init_Gesture_Offset_Params()
        {
            Parameters = new int[6];
            byte Address, Data;
            Address = 0;
            Data = 0;

            if (PARAM_Script != null)
            {
                if (Scriptor.Get_Parameter(PARAM_Script[0], ref Address, ref Data))
                    Write_Parameter(Address, Data);

                if (Scriptor.Get_Parameter(PARAM_Script[1], ref Address, ref Data))
                    Write_Parameter(Address, Data);

                if (Scriptor.Get_Parameter(PARAM_Script[2], ref Address, ref Data))
                    Write_Parameter(Address, Data);

                if (Scriptor.Get_Parameter(PARAM_Script[3], ref Address, ref Data))
                    Write_Parameter(Address, Data);

                if (Scriptor.Get_Parameter(PARAM_Script[4], ref Address, ref Data))
                    Write_Parameter(Address, Data);

                if (Scriptor.Get_Parameter(PARAM_Script[5], ref Address, ref Data))
                    Write_Parameter(Address, Data);
            }
        }

        /// <summary>
        /// Addresses 0 to 5 map to the same fields the save routine reads, and any other address is
        /// ignored. The data is a byte, so a scale can range from 0 to 255 percent.
        /// </summary>
        public void Write_Parameter(byte address, byte data)
        {
            int iData = data;
            
            if (address == 0)
                Chip.APP_Gesture_AP_Setup.NSEW_Scale100.North = iData;
            if (address == 1)
                Chip.APP_Gesture_AP_Setup.NSEW_Scale100.South = iData;
            if (address == 2)
                Chip.APP_Gesture_AP_Setup.NSEW_Scale100.West = iData;
            if (address == 3)
                Chip.APP_Gesture_AP_Setup.NSEW_Scale100.East = iData;
            if (address == 4)
                Chip.APP_Gesture_DD_Setup.Prox_Baseline10 = iData;
            if (address == 5)
                Chip.APP_Gesture_DD_Setup.Prox_Baseline_to_Threshold10 = iData;
        }

        /// <summary>
        /// Reads 32 bytes starting at register 0x80 and writes them to registers 0x00 through 0x1F
        /// in the same order.
        /// </summary>
        public void Copy_State_RAM()
        {
            byte[] StateArray = new byte[32];

            mTMG3992_Sensor.HAL_I2C_ReadRegBytes(0x80, 32, StateArray);

            for (byte i = 0; i < 32; i++) mTMG3992_Sensor.HAL_I2C_WriteRegByte(i, StateArray[i]);
        }

        #endregion
        #endregion

        #region Click Event Handlers 

        /// <summary>
        /// First_Init_Gesture_Form uses the same formula, so the setup matches the combo box before
        /// any selection change.
        /// </summary>
        private void cbG_ALS_Threshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The count is kept in tenths. Index 0 gives 20, which is 2.0 deviations, and each
            // further index adds 0.2.
            Chip.APP_Gesture_DD_Setup.NumStdevs10 = 20 + cbGNumStdevs.SelectedIndex*2;
        }

        #region Offset/Scale Calibrate

        /// <summary>
        /// Neither offset nor scale changes here; the current calibration is redisplayed and the
        /// last gesture replotted.
        /// </summary>
        private void bGestureCalibrateOffset_Click(object sender, EventArgs e)
        {
            Display_Calibration("New Cal", Chip.APP_Gesture_DD_Setup.NSEW_Offset, Chip.APP_Gesture_AP_Setup.NSEW_Scale100);
            Redo_Last_Gesture();
        }

        /// <summary>
        /// Calibrates the scale from the raw sample at the peak of the last gesture's proximity
        /// reading.
        /// </summary>
        private void bCalPeakOffset_Click(object sender, EventArgs e)
        {
            sNSEW Value;

            Value = Last_Gesture_Data.RawData[Last_Gesture_Data.Peak_GProx_Index].NSEW;
            Cal_Scale(Value);
        }

        /// <summary>
        /// Calibrates the scale from the slow DC offset.
        /// </summary>
        private void bGestureCalibrateScale_Click(object sender, EventArgs e)
        {
            Cal_Scale(Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow);
        }

        /// <summary>
        /// The current scale is saved before being replaced, so Load Cal can undo one step. A
        /// second calibration overwrites that saved value.
        /// </summary>
        private void Cal_Scale(sNSEW NSEW)
        {
            mNSEW_Scale_Save100 = Chip.APP_Gesture_AP_Setup.NSEW_Scale100;
            Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = cGesture_Data.Get_Gesture_Scale_Calibration100(NSEW);
            Display_Calibration("New Cal", Chip.APP_Gesture_DD_Setup.NSEW_Offset, Chip.APP_Gesture_AP_Setup.NSEW_Scale100);
            Redo_Last_Gesture();
        }

        /// <summary>
        /// Restores the saved scale without swapping, so repeated loads keep giving the same value.
        /// </summary>
        private void bLoadCalibration_Click(object sender, EventArgs e)
        {
            Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = mNSEW_Scale_Save100;
            Display_Calibration("Load Cal", Chip.APP_Gesture_DD_Setup.NSEW_Offset, Chip.APP_Gesture_AP_Setup.NSEW_Scale100);
            Redo_Last_Gesture();
        }
        #endregion Gesture Calibrate
        
        private void bGesClearCal_Click(object sender, EventArgs e)
        {
            Clear_Gesture_Calibration();
        }

        #endregion

        #region AG Data Capture

        /// <summary>
        /// Does nothing unless mRGBC_Prox_Gesture is set. Otherwise it configures collection and
        /// registers ReceiveGestureData1 as the packet handler.
        /// </summary>
        public void Start_Gesture_Scan_Collection()
        {
            if (mRGBC_Prox_Gesture)
            {
                if (mRGBC_Prox_Gesture)
                    mTMG3992_Sensor.Setup_Gesture_Collection(9, false); 
                else 
                    mTMG3992_Sensor.Setup_Gesture_Collection(7, false); 

                mTMG3992_Sensor.Start_Gesture_Data_Collection(ReceiveGestureData1);
            }
        }

        public void Start_Data_Collection()
        {
            Start_Gesture_Scan_Collection();
        } 
 
        public void Stop_Data_Collection()
        {
            mTMG3992_Sensor.Stop_Gesture_Data_Collection();
        }

        #endregion

        #region Display Functions
        /// <summary>
        /// Also registered as the debug output of both the sensor object and the gesture data
        /// object.
        /// </summary>
        public void Print_Debug_Port(string txt)
        {
            tbGestureDebugOutput.AppendText(txt+"\n");
        }

        /// <summary>
        /// Order matters here. cGesture_Data is created and initialised before the sensor's raw
        /// callback is pointed at it, and that object then calls back into the end and long-gesture
        /// handlers in this class. Headers are shown before any body lines, and the image form is
        /// shown before a display is bound to its canvas.
        /// </summary>
        public void First_Init_Gesture_Form()
        {
            cMessageEventDisplay = new cGestureMessageEventDisplay();
            cGesture_Event = new cGestureEvent();
            cGesture_Vector = new cGestureVector();

            cGesture_Data = new cGestureData(mTMG3992_Sensor);
            cGesture_Data.First_Init_AP(ref Chip);

            mTMG3992_Sensor.Set_Raw_Gesture_Callback(cGesture_Data.Do_Raw_Gesture_Data);
            mTMG3992_Sensor.Set_Gesture_Debug_Callback(Print_Debug_Port);

            cGesture_Data.Set_Gesture_Long_Pushed_Callback(Do_Gesture_Long_Pushed_Event);
            cGesture_Data.Set_Gesture_Long_Held_Callback(Do_Gesture_Long_Held_Event);
            cGesture_Data.Set_Gesture_Long_Released_Callback(Do_Gesture_Long_Released_Event);
      
            cGesture_Data.Set_Gesture_Debug_Callback(Print_Debug_Port);
            cGesture_Data.Set_Gesture_End_Callback(Do_Gesture_End_Event); 

            cMessageEventDisplay.Show();
            cMessageEventDisplay.Move();
            cMessageEventDisplay.Display_Gesture_Vector(cGesture_Vector.Get_Gesture_Vector_Header());
            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Header());

            mGestureImage_Form.Show();
            mGestureImage_Form.Place();
            Set_Plot_Labels();

            tcInput.SelectedTab = tabInputGesture;
            tcOutput.SelectedTab = tabOutputGesture;

            cGesture_Display = new cGestureDisplay(mGestureImage_Form.pbGesture_Canvas);
            cGesture_Display.Load_Picture(lanvoVel.APIStructures.sGestureLanguage.Waiting);

            // This is captured before Init_Gesture_Offset_Params below. Load Cal therefore
            // restores the scale held before the stored parameters were applied.
            mNSEW_Scale_Save100 = Chip.APP_Gesture_AP_Setup.NSEW_Scale100;

            Init_Plot();
            Init_Gesture_Offset_Params();

            // Text values become tenths and the cast truncates: "1.5" gives 15, while "1.25" gives
            // 12.5 and then 12.
            Chip.APP_Gesture_DD_Setup.Exit_Factor10 = (int)(10.0*m_Util.Convert2Double(tbGestureThresholdExitFactor.Text)); 
            Chip.APP_Gesture_AP_Setup.Runt_Factor10 = (int)(10.0*m_Util.Convert2Double(tbGestureThresholdRuntFactor.Text));
            Chip.APP_Gesture_AP_Setup.Max_Long_Count = m_Util.Convert2Int32(cbMaxLongGestureCount.Text);
            Chip.APP_Gesture_AP_Setup.Long_First_Time_Inc = m_Util.Convert2Int32(cbFirstLongGestureTime.Text);
            Chip.APP_Gesture_AP_Setup.Long_Time_Inc = m_Util.Convert2Int32(cbLongGestureTime.Text);
            Chip.APP_Gesture_DD_Setup.NumStdevs10 = 20 + cbGNumStdevs.SelectedIndex * 2;

            Set_Vector(false);


            Check_AutoCalAll();
        }

        public void Redo_Last_Gesture()
        {
            Plot_Last_Gesture();
        }

        #endregion

        /// <summary>
        /// Reads the four gesture offset registers and the two proximity offset registers into
        /// Chip.Device. Each is converted with FlaggedByte_to_Int and shown in its controls.
        /// mLoadingData stays raised while the controls are filled.
        /// </summary>
        public void Get_Gesture_Offset()
        {
            mLoadingData = true;

            mTMG3992_Sensor.HAL_Dev_Get_GOffset_N(ref Chip.Device);
            mTMG3992_Sensor.HAL_Dev_Get_GOffset_S(ref Chip.Device);
            mTMG3992_Sensor.HAL_Dev_Get_GOffset_E(ref Chip.Device);
            mTMG3992_Sensor.HAL_Dev_Get_GOffset_W(ref Chip.Device);
            mTMG3992_Sensor.HAL_Dev_Get_POffset_NE(ref Chip.Device);
            mTMG3992_Sensor.HAL_Dev_Get_POffset_SW(ref Chip.Device);

            nGNorthOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N).ToString();
            nGSouthOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S).ToString();
            nGWestOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W).ToString();
            nGEastOffsetReg.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E).ToString();
           
            nOffset_RegisterN.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N).ToString();
            nOffset_RegisterS.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S).ToString();
            nOffset_RegisterW.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W).ToString();
            nOffset_RegisterE.Text = m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E).ToString();

            nud_gesture_goffsetN.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_N);
            nud_gesture_goffsetS.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_S);
            nud_gesture_goffsetW.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_W);
            nud_gesture_goffsetE.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rGOffset_E);

            // The two proximity offsets appear only in their numeric controls.
            nud_prox_offsetNE.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_NE);
            nud_prox_offsetSW.Value = (decimal)m_Util.FlaggedByte_to_Int(Chip.Device.rPOffset_SW);

            mLoadingData = false;
        }



        /// <summary>
        /// The current scale is saved first so Load Cal can restore it. Offsets are not saved, so
        /// they stay at zero after a load.
        /// </summary>
        public void Clear_Gesture_Calibration()
        {
            mNSEW_Scale_Save100 = Chip.APP_Gesture_AP_Setup.NSEW_Scale100; 
            // Scale 100 percent is unity, and the offset and both DC offsets become zero.
            Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = m_Util.Set_NSEW(100);
            Chip.APP_Gesture_DD_Setup.NSEW_Offset = m_Util.Set_NSEW(0);
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Slow = m_Util.Set_NSEW(0);
            Chip.APP_Gesture_DD_Setup.NSEW_DCOffset_Fast = m_Util.Set_NSEW(0);
            Display_Calibration("Clear Cal",Chip.APP_Gesture_DD_Setup.NSEW_Offset, Chip.APP_Gesture_AP_Setup.NSEW_Scale100);
            Redo_Last_Gesture();
        }

        private void ReceiveGestureData1(int overflow, byte[] data)
        {
            ReceiveGestureData4(overflow, data);
        }

        /// <summary>
        /// The input holds back-to-back records. In each record byte 0 is the record length, byte 1
        /// the type and the second-to-last byte a sequence number. For lengths 10 and 12, idx moves
        /// from 0 to 10 and then to 22.
        /// </summary>
        private void ReceiveGestureData4(int overflow, byte[] datain)
        {
            int PL = datain.Length;
            int idx = 0;
            // Input shorter than cPAG is ignored whole.
            if (PL < cPAG) return;

            while (idx < datain.Length)
            {
                // A pending clear request is consumed here, and the rest of the input is dropped.
                if (Clear_Receive_Buffer)
                {
                    Clear_Receive_Buffer = false;
                    return;
                }
                int DataLength = datain[idx];
                byte[] buffer = new byte[DataLength];
                int NewIdx = idx + DataLength;

                if (PL < idx + 2) return;

                int InfoType = datain[idx + 1];

                // Requiring at least eight bytes also stops a zero length, which would never
                // advance idx.
                if (DataLength < 8) return;
                if (datain.Length < NewIdx - 1) return;

                Print_Sequence(idx, datain);

                // All four accepted types are copied the same way. An unknown type ends parsing of
                // the input.
                if (InfoType == 0x05)
                    Copy_Raw_Data(idx, datain, buffer);
                else if (InfoType == 0x04)
                    Copy_Raw_Data(idx, datain, buffer);
                else if (InfoType == 0x01)
                    Copy_Raw_Data(idx, datain, buffer);
                else if (InfoType == 0x10)
                    Copy_Raw_Data(idx, datain, buffer);
                else
                    return; 

                Do_GLog(buffer); 

                // Processing into Chip comes before the plots below, so they draw from the updated
                // device state.
                mTMG3992_Sensor.Process_RGBC_Prox_Gesture_Raw_Data1(ref Chip, buffer);

                // Only type 0x04 records update the proximity histogram and plot, and only type
                // 0x01 records the channel plot.
                if (InfoType == 0x04)
                {
                    mTMG3992_Sensor.Process_Last_Prox(ref Chip);
                    hgProxHisto.AddDataPoint(Chip.Device.Prox);
                    Do_Prox_Plot();
                }

                if (InfoType == 0x01)
                {
                    Do_NSEW_Plot();
                }

                Do_Tabs();

                Do_Log();

                cGesture_Display.Delayed_Wait_Display(Last_Gesture_Vector.End_Time);

                idx = NewIdx;
            }
        }

        /// <summary>
        /// Copies the whole record, including its length and type bytes. Nothing is copied if the
        /// record would run past the input.
        /// </summary>
        private void Copy_Raw_Data(int idx, byte[] datain, byte[] dataout)
        {
            int DataLength = datain[idx];

            if (idx + DataLength > datain.Length)
                return;

            for (int i = 0; i < DataLength; i++)
                dataout[i] = datain[i + idx];
        }

        /// <summary>
        /// Timing uses only the millisecond part of the clock, so the delta turns negative when the
        /// second rolls over: a previous value of 950 and a current one of 20 give -930.
        /// </summary>
        private void Print_Sequence(int idx, byte[] datain)
        {
            string txt="";
            int DataLength = datain[idx];
            int InfoType = datain[idx + 1];
            int Now_Mil = DateTime.Now.Millisecond;
            int Delta_Mil = Now_Mil - Last_Mil;
            // Runs before the record is processed, so the blue value is from the previous record,
            // and it is printed whether or not the box is ticked.
            if (Chip.Device.Color.Blue > 1000) Print_Debug_Port (Chip.Device.Color.Blue.ToString());

            Last_Mil = Now_Mil;

            Byte SeqNo = datain[idx + DataLength -2];

            // Printing starts at sequence number 0 while the box is ticked, and ends at 0xFF,
            // which also unticks it. While the box is unticked the flag is cleared at once.
            if (SeqNo == 0)
                Print_Start = true; 
            
            if(cbSequence.Checked & Print_Start)
            {
                txt = InfoType.ToString() + " " + SeqNo.ToString() + " " + Delta_Mil.ToString();

                if (InfoType == 0x05)
                    txt += " "+ Chip.Device.Color.Blue.ToString();

                Print_Debug_Port(txt);

                if(SeqNo == 0xFF)
                {
                    Print_Start = false;
                    cbSequence.Checked = false;
                }
            }
            else
                Print_Start = false;
        }

        /// <summary>
        /// Stamps the current calibration onto the data and builds a vector and an event for each
        /// of modes 0 to 3. Each event takes the end time of the previous event of the same mode,
        /// and only mode 0 drives the picture.
        /// </summary>
        public void Do_Gesture_End_Event(ref sRawDataArray Gesture_Data)
        {
            string str="";

            Process_Gesture_RawDataArray(ref Gesture_Data);

            Last_Gesture_Data = Gesture_Data;

            Last_Gesture_Vector0 = cGesture_Vector.Create_Gesture_Vector(0, Gesture_Data);
            str = cGesture_Vector.Get_Gesture_Vector_Body(0, Gesture_Count, Last_Gesture_Vector0, Last_Gesture_Data);
            cMessageEventDisplay.Display_Gesture_Vector(str);

            Last_Gesture_Event0 = cGesture_Event.Create_Gesture_Event(Last_Gesture_Event0.Envelope.End_Time, Last_Gesture_Vector0);
            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event0));

            Last_Gesture_Vector1 = cGesture_Vector.Create_Gesture_Vector(1, Gesture_Data);
            str = cGesture_Vector.Get_Gesture_Vector_Body(1, Gesture_Count, Last_Gesture_Vector1, Last_Gesture_Data);
            cMessageEventDisplay.Display_Gesture_Vector(str);
            Last_Gesture_Event1 = cGesture_Event.Create_Gesture_Event(Last_Gesture_Event1.Envelope.End_Time, Last_Gesture_Vector1);
            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event1));

            Last_Gesture_Vector2 = cGesture_Vector.Create_Gesture_Vector(2, Gesture_Data);
            str = cGesture_Vector.Get_Gesture_Vector_Body(2, Gesture_Count, Last_Gesture_Vector2, Last_Gesture_Data);
            cMessageEventDisplay.Display_Gesture_Vector(str);
            Last_Gesture_Event2 = cGesture_Event.Create_Gesture_Event(Last_Gesture_Event2.Envelope.End_Time, Last_Gesture_Vector2);
            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event2));

            Last_Gesture_Vector3 = cGesture_Vector.Create_Gesture_Vector(3, Gesture_Data);
            str = cGesture_Vector.Get_Gesture_Vector_Body(3, Gesture_Count, Last_Gesture_Vector3, Last_Gesture_Data);
            cMessageEventDisplay.Display_Gesture_Vector(str);
            Last_Gesture_Event3 = cGesture_Event.Create_Gesture_Event(Last_Gesture_Event3.Envelope.End_Time, Last_Gesture_Vector3);
            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event3));

            // Mode 0's vector is what the receive loop's delayed wait display reads.
            Last_Gesture_Vector = Last_Gesture_Vector0;

            Do_Gesture_Event(Last_Gesture_Event0);

            // The event count is shown before its increment, while Gesture_Count is shown after
            // its own, so the first gesture shows 0 and 1 respectively.
            mGestureImage_Form.nGestureCount.Text = cGesture_Event.Event_Count.ToString();

            Gesture_Count++;
            nData.Text = Gesture_Count.ToString();

            cGesture_Event.Event_Count++;

            Plot_Gesture(Gesture_Data);
        }

        /// <summary>
        /// Builds only mode 0 and marks it as a pushed button before showing it.
        /// </summary>
        public void Do_Gesture_Long_Pushed_Event(ref sRawDataArray Gesture_Data)
        {
            string str="";

            Process_Gesture_RawDataArray(ref Gesture_Data);

            Last_Gesture_Data = Gesture_Data;

            Last_Gesture_Vector0 = cGesture_Vector.Create_Gesture_Vector(0, Gesture_Data);
            str = cGesture_Vector.Get_Gesture_Vector_Body(0, Gesture_Count, Last_Gesture_Vector0, Last_Gesture_Data);
            cMessageEventDisplay.Display_Gesture_Vector(str);

            Last_Gesture_Event0 = cGesture_Event.Create_Gesture_Event(Last_Gesture_Event0.Envelope.End_Time, Last_Gesture_Vector0);

            Last_Gesture_Event0.Envelope.Button = true;
            Last_Gesture_Event0.Envelope.Button_State = eButton.Pushed;

            cMessageEventDisplay.Display_Gesture_Event(cGesture_Event.Get_Gesture_Event_Body(Last_Gesture_Event0));

            Do_Gesture_Event(Last_Gesture_Event0);

            mGestureImage_Form.nGestureCount.Text = cGesture_Event.Event_Count.ToString();

            Gesture_Count++;
            nData.Text = Gesture_Count.ToString();

            cGesture_Event.Event_Count++;

            Plot_Gesture(Gesture_Data);
        }

        /// <summary>
        /// Only the button state changes and the same event is redisplayed, so this relies on an
        /// earlier push having set the last mode 0 event.
        /// </summary>
        public void Do_Gesture_Long_Released_Event(ref sRawDataArray Gesture_Data)
        {
            Last_Gesture_Event0.Envelope.Button_State = eButton.Released;

            Do_Gesture_Event(Last_Gesture_Event0);
        }

        public void Do_Gesture_Long_Held_Event(ref sRawDataArray Gesture_Data)
        {
            Last_Gesture_Event0.Envelope.Button_State = eButton.Held;

            Do_Gesture_Event(Last_Gesture_Event0);
        }

        /// <summary>
        /// Attaches the offset and scale in effect at capture time to the gesture data.
        /// </summary>
        public void Process_Gesture_RawDataArray(ref sRawDataArray Gesture_Data)
        {
            Gesture_Data.NSEW_Offset = Chip.APP_Gesture_DD_Setup.NSEW_Offset;
            Gesture_Data.NSEW_Scale100 = Chip.APP_Gesture_AP_Setup.NSEW_Scale100;
        }

        public void Do_Gesture_Event(sGesture_Event Event)
        {
            sGestureLanguage GLang;

            // The selected index is cast to the gesture type. Any index without its own case,
            // including -1 when nothing is selected, uses the combined NSEW result.
            switch ((eGestureType)mGestureImage_Form.cbGestureMode.SelectedIndex)
            {
                case eGestureType.NS: GLang = Event.NS.Gesture; break;
                case eGestureType.EW: GLang = Event.EW.Gesture; break;
                case eGestureType.Dir8: GLang = Event.Dir8.Gesture; break;
                default: GLang = Event.NSEW.Gesture; break;
            }

            sGestureLanguage GLangDisplay = GLang;

            // Apply Filters
            if (!mGestureImage_Form.cbEnableTaps.Checked) GLangDisplay = cGesture_Event.Filter_NoTap_Gestures(GLang);

            cGesture_Display.Load_Picture(GLangDisplay);

            Do_Gesture_Event_Count(Event);
        }

        /// <summary>
        /// Last quantised position; both start at 0, so a first result of (0, 0) is treated as
        /// unchanged.
        /// </summary>
        private int last_north, last_east;
        /// <summary>
        /// Divides both components by Len to get a unit direction and quantises each to sixteenths.
        /// East is scaled by y_position and north by 100.
        /// </summary>
        public void Do_Game_Vector(sGestureDiff Diff)
        {
            // Integer division: an xScale of 1 gives 75 and an xScale of 2 gives 37.
            int y_position = 75 / m_Plot_Gesture_xScale;

            int tdel = 100;

            double ndels = Diff.norm_dEast;
            double ndeln = Diff.norm_dNorth;
            double Len = m_Util.SqrtSS(ndels, ndeln);

            // A zero length returns before dividing.
            if (Len == 0)
                return;

            double nsn = ndels / Len;
            double nde = ndeln / Len;

            int max = 16;

            // Multiplication comes before the integer division. For nsn = 0.6, Round(9.6) = 10 and
            // 75 × 10 / 16 = 46; for nde = 0.8, Round(12.8) = 13 gives 1300 / 16 = 81. Math.Round
            // rounds halves to even, so 8.5 gives 8.
            int east = y_position * (int)Math.Round(max * nsn) / max;

            int north = tdel * (int)Math.Round(max * nde) / max;

            // An unchanged quantised position is skipped; otherwise it becomes the new last
            // position.
            if (east == last_east && north == last_north)
                return;

            last_east = east;
            last_north = north;
        }

    }
}
