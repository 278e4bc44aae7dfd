/*
 * Collects gesture readings from a sensor chip one sample at a time through Do_Raw_Gesture_Data
 * and classifies each finished gesture. Each sample first has the chip's NSEW offsets subtracted,
 * and then its State picks the step. tEntry resets the buffer and stores the sample, and Started
 * stores it and raises long-press events as time thresholds pass. tEnded drops short and runt
 * gestures, updates the direction scale calibration and raises the end or long-released event.
 * First_Init_AP must run first because it allocates the sample buffer, and the callbacks must be
 * set through the Set_ methods beforehand because they are invoked directly.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LabJack = LabJack.LabJackUD;


namespace DigitalLightSensor
{
    class cGestureData
    {
        /// <summary>
        /// Shared gesture buffer. Length counts stored samples (capped at Array_Length), Count
        /// counts every sample received, and Peak_GProx_Index points at the stored sample with the
        /// highest GProxMax.
        /// </summary>
        public lanvoVel.APIStructures.sRawDataArray mRawDataArray;

        private cUtilities m_Util;
        private cTMG3992_Test mTMG3992_Sensor;

        // Events
        private Gesture_Debug_Handler Print_Debug_Port;
        public delegate void Gesture_Debug_Handler(String txt);
        private Gesture_End_Handler Do_Gesture_End_Event;
        /// <summary>
        /// Handlers receive the buffer by reference, so they see and can change the live field.
        /// </summary>
        public delegate void Gesture_End_Handler(ref lanvoVel.APIStructures.sRawDataArray mRawDataArray);
        /// <summary>
        /// The three long-press callbacks use the Gesture_End_Handler signature, which the long
        /// delegate types declared below share.
        /// </summary>
        private Gesture_End_Handler Do_Gesture_Long_Pushed_Event;
        private Gesture_End_Handler Do_Gesture_Long_Held_Event;
        private Gesture_End_Handler Do_Gesture_Long_Released_Event;
        public delegate void Gesture_Long_Pushed_Event(ref lanvoVel.APIStructures.sRawDataArray mRawDataArray);
        public delegate void Gesture_Long_Held_Event(ref lanvoVel.APIStructures.sRawDataArray mRawDataArray);
        public delegate void Gesture_Long_Released_Event(ref lanvoVel.APIStructures.sRawDataArray mRawDataArray);

        /// <summary>
        /// Number of aborts since the chip was last switched to visible data mode.
        /// </summary>
        public int Abort_Gesture_Count = 0;
        private int mAbort_Count = 0;
        /// <summary>
        /// Raised by Check_Runt_Gesture, and lowered or cleared in Check_Inc_Stdev_Runt.
        /// </summary>
        private int Runt_Gesture_Count = 0;
        /// <summary>
        /// Time of the previous Check_Inc_Stdev_Runt call, used to measure the gap to the next one.
        /// </summary>
        private DateTime Last_Runt_Gesture = DateTime.Now;

        public cGestureData(cTMG3992_Test TMG3992_Sensor)
        {
            m_Util = new cUtilities();
            mTMG3992_Sensor = TMG3992_Sensor;
        }


        /// <summary>
        /// Must run before any sample arrives, because Add_RawData indexes RawData, which is
        /// allocated here with Array_Length (100) slots.
        /// </summary>
        public void First_Init_AP(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            Chip.APP_Gesture_AP_Setup.Array_Length = 100;
            Chip.APP_Gesture_AP_Setup.Vector_Mode = false;
            mRawDataArray.RawData = new lanvoVel.APIStructures.sRawData[Chip.APP_Gesture_AP_Setup.Array_Length];
            Chip.APP_Gesture_AP_Setup.Runt_Factor10 = 15;
            Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = m_Util.Set_NSEW(100);
            // Filter at speed 10 settles with its stored value at ten times its output, so a seed
            // of 1000 against a scale of 100 starts the calibration filter at rest.
            Chip.APP_Gesture_AP_Setup.NSEW_Scale_Filter1000 = m_Util.Set_NSEW(1000);
            Chip.APP_Gesture_AP_Setup.Print_Data_Activity = true;
            Chip.APP_Gesture_AP_Setup.Runt_Threshold = 15;
        }


        public String Get_Gesture_Data_Header()
        {
            // Twenty comma-terminated column names, in the order Get_Gesture_Data_Body appends its
            // values: gesture-wide fields first, then one sample's fields.
            String txt = "Length, Count, Peak_GProx_Index, Long_Count, ";
            txt += "Next_Long_Time, Start_Time-S, ";
            txt += "N_Offset, S_Offset, E_Offset, W_Offset, ";
            txt += "N_Scale100, S_Scale100, E_Scale100, W_Scale100, ";
            txt += "Raw_Count, GProxMax, ";
            txt += "North, South, East, West, ";
            return (txt);
        }
        public String Get_Gesture_Data_Body(int i)
        {
            // i selects the stored sample for the trailing columns. It must be below Array_Length
            // or the index throws, and only indices below Length hold the current gesture's data.
            int  k = mRawDataArray.Length;
            String txt = (k).ToString() + ", ";
            txt += (mRawDataArray.Count).ToString() + ", ";
            txt += (mRawDataArray.Peak_GProx_Index).ToString() + ", ";
            txt += (mRawDataArray.Long_Count).ToString() + ", ";
            txt += (mRawDataArray.Next_Long_Time).ToString() + ", ";
            txt += (mRawDataArray.Start_Time).ToString("HH:mm:ss.fff") + ", ";
            txt += m_Util.Get_NSEW_Text_Body(mRawDataArray.NSEW_Offset);
            txt += m_Util.Get_NSEW_Text_Body(mRawDataArray.NSEW_Scale100);
            txt += (mRawDataArray.RawData[i].Count).ToString() + ", ";
            txt += (mRawDataArray.RawData[i].GProxMax).ToString() + ", ";
            txt += m_Util.Get_NSEW_Text_Body(mRawDataArray.RawData[i].NSEW);
            return (txt);
        }







        // -----------------------------------------------------------------------------------------------------------------------------
        // -----------------------------------------------------------------------------------------------------------------------------
        // -----------------------------------------------------------------------------------------------------------------------------
        public void Set_Gesture_Debug_Callback(Gesture_Debug_Handler callback)
        {
            Print_Debug_Port = callback;
        }
        public void Set_Gesture_End_Callback(Gesture_End_Handler callback)
        {
            Do_Gesture_End_Event = callback;
        }
        public void Set_Gesture_Long_Pushed_Callback(Gesture_End_Handler callback)
        {
            Do_Gesture_Long_Pushed_Event = callback;
        }
        public void Set_Gesture_Long_Held_Callback(Gesture_End_Handler callback)
        {
            Do_Gesture_Long_Held_Event = callback;
        }
        public void Set_Gesture_Long_Released_Callback(Gesture_End_Handler callback)
        {
            Do_Gesture_Long_Released_Event = callback;
        }







        // Main State Machine ------------------------------------------------------------------------------------------------------------
        public void Do_Raw_Gesture_Data(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, lanvoVel.APIStructures.sRawData  RawData)
        {
            // RawData is passed by reference so that the offset-corrected NSEW from this step is
            // what the state machine stores.
            Process_Raw_Data(ref Chip, ref RawData);
            Process_Gesture_States(ref Chip, RawData);
        }


        public void Process_Raw_Data(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, ref lanvoVel.APIStructures.sRawData  RawData)
        {
            // Removes the chip's per-direction offset from each sample before it is stored or
            // compared.
            RawData.NSEW = m_Util.Sub_NSEW_Data(RawData.NSEW, Chip.APP_Gesture_DD_Setup.NSEW_Offset);
        }


        // Manage the Four States  : tEntry, Started, Long, tEnded  : Outputs All the time
        public void Process_Gesture_States(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, lanvoVel.APIStructures.sRawData RawData)
        {
            // States other than the three handled here are ignored.
            switch (RawData.State)
            {
                case lanvoVel.APIStructures.sRawDataStates.tEntry:
                    {
                        // tEntry only resets the counters. Older samples stay in the buffer and
                        // are overwritten as Length advances from 0.
                        mRawDataArray.Count = 0;
                        mRawDataArray.Length = 0;
                        mRawDataArray.Peak_GProx_Index = 0;
                        mRawDataArray.Long_Count = 0;
                        // The first long-press threshold comes from Long_First_Time_Inc;
                        // Check_Long_Gesture adds Long_Time_Inc for each later one.
                        mRawDataArray.Next_Long_Time = Chip.APP_Gesture_AP_Setup.Long_First_Time_Inc;
                        mRawDataArray.Start_Time = DateTime.Now;

                        Print_Data_Activity(Chip, "");
                        Print_Data_Activity(Chip, "Gesture Started");

                        Add_RawData( ref Chip, RawData);
                    } break;
                case lanvoVel.APIStructures.sRawDataStates.Started:
                    {
                        Add_RawData(ref Chip, RawData);
                        Check_Long_Gesture(ref Chip);
                    } break;
                case lanvoVel.APIStructures.sRawDataStates.tEnded:
                    {
                        // Short and runt gestures return before calibration and before any
                        // callback. The tEnded sample itself is never stored.
                        if (Check_Short_Gesture(ref Chip)) return;
                        if (Check_Runt_Gesture(ref Chip)) return;
                        Check_Cal_Scale(ref Chip);
                        TimeSpan delta;
                        // A gesture that passed a long threshold ends with the long-released event
                        // instead of the normal one. An aborted long gesture has Long_Count reset
                        // to 0, so it ends as a normal gesture.
                        if (mRawDataArray.Long_Count > 0)
                        {
                            delta = DateTime.Now - mRawDataArray.Start_Time;
                            Print_Data_Activity(Chip, "Long Released Time - " + delta.Milliseconds.ToString());
                            Print_Data_Activity(Chip, "Long Released Count - " + mRawDataArray.Count.ToString());
                            Do_Gesture_Long_Released_Event(ref mRawDataArray);
                        }
                        else
                        {
                            delta = DateTime.Now - mRawDataArray.Start_Time;
                            Print_Data_Activity(Chip, "Normal Gesture Time - " + delta.Milliseconds.ToString());
                            Print_Data_Activity(Chip, "Normal Gesture Count - " + mRawDataArray.Count.ToString());
                            Do_Gesture_End_Event(ref mRawDataArray);
                        }
                    } break;
            }
        }


        // Calcluate and Check Long Gesture ----------------------------------------------------------------------------------------------
        public void Check_Long_Gesture( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Elapsed gesture time is estimated from the sample count rather than the clock. For
            // example, Gesture_xGWTime 2 gives 2 * 278 / 10 = 55, and 20 samples give 20 * (55 +
            // 14) / 10 = 138, which is then checked against Next_Long_Time.
            int Gesture_Ms10 = Chip.Device.Gesture_xGWTime * 278 / 10;  // in 10 Ms
            int mDuration = mRawDataArray.Count * (Gesture_Ms10 + 14) / 10;  // in 10 MS + msgtime
            if (mDuration < mRawDataArray.Next_Long_Time) return;

            TimeSpan delta = DateTime.Now - mRawDataArray.Start_Time;
            Print_Data_Activity(Chip, "Long - Time " + delta.Milliseconds.ToString());
            Print_Data_Activity(Chip, "Long - Duration " + mDuration.ToString());
            Print_Data_Activity(Chip, "Long - Gesture Count " + mRawDataArray.Long_Count.ToString());
            Print_Data_Activity(Chip, "Long - Sample Points " + mRawDataArray.Count.ToString("F0"));

            // Increment for Next Time
            mRawDataArray.Next_Long_Time += Chip.APP_Gesture_AP_Setup.Long_Time_Inc;
            // Post-increment means the first crossing sees 0 and raises Long Pushed. Later
            // crossings raise Long Held until Long_Count exceeds Max_Long_Count: with
            // Max_Long_Count 3, crossings two and three are held and the fourth aborts.
            if (mRawDataArray.Long_Count++ == 0)
            {
                Print_Data_Activity(Chip, "Long Pushed");
                Do_Gesture_Long_Pushed_Event(ref mRawDataArray);
            }
            else if (mRawDataArray.Long_Count > Chip.APP_Gesture_AP_Setup.Max_Long_Count)
            {
                Print_Data_Activity(Chip, "Long - Max Count Exceeded");
                Abort_Long_Gesture(ref Chip);
            }
            else
            {
                Print_Data_Activity(Chip, "Long Held");
                Do_Gesture_Long_Held_Event(ref mRawDataArray);
            }
        }


        // ----- CLASS to manipulate NSEW
        public void Check_Cal_Scale(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Calibrates only from gestures with fewer than 50 stored samples whose peak reading
            // lies strictly between 80 and 250, using the direction values of that peak sample.
            int mMaxValue = mRawDataArray.RawData[mRawDataArray.Peak_GProx_Index].GProxMax;
            if (mRawDataArray.Length < 50)
                if ((mMaxValue < 250) && (mMaxValue > 80))
                {
                    lanvoVel.APIStructures.sNSEW new_NSEW100 = Get_Gesture_Scale_Calibration100(mRawDataArray.RawData[mRawDataArray.Peak_GProx_Index].NSEW);
                    // The per-direction ratios are smoothed into NSEW_Scale100, and the filter
                    // state is updated in place in the chip's NSEW_Scale_Filter1000.
                    Chip.APP_Gesture_AP_Setup.NSEW_Scale100 = Filter4(10, new_NSEW100, ref Chip.APP_Gesture_AP_Setup.NSEW_Scale_Filter1000);
                }
        }
        /// <summary>
        /// Applies Filter to each direction, each with its own state field in filter.
        /// </summary>
        public lanvoVel.APIStructures.sNSEW Filter4(int speed, lanvoVel.APIStructures.sNSEW NSEW, ref lanvoVel.APIStructures.sNSEW filter)
        {
            lanvoVel.APIStructures.sNSEW mNSEW;
            mNSEW.North = Filter(speed, NSEW.North, ref filter.North);
            mNSEW.South = Filter(speed, NSEW.South, ref filter.South);
            mNSEW.East = Filter(speed, NSEW.East, ref filter.East);
            mNSEW.West = Filter(speed, NSEW.West, ref filter.West);
            return (mNSEW);
        }
        /// <summary>
        /// Integer smoothing whose stored state settles at speed times the output. With speed 10
        /// and state 1000, input 100 gives (1100 * 10 + 5) / 11 = 1000 and returns 100. Input 50
        /// gives 10505 / 11 = 955 and returns (955 + 5) / 10 = 96.
        /// </summary>
        public int Filter(int speed, int new_data, ref int filtered_dataX)
        {
            int edge = speed + 1;
            int data = filtered_dataX + new_data;
            data = ((data * speed) + (speed / 2));   // Multiplies so Round up
            data = (data) / edge;
            filtered_dataX = data;                  // Store Precise Data
            data = (data + (speed / 2)) / speed;    // Convert Back to Normal "Count"
            return (data);
        }
        /// <summary>
        /// Expresses each direction as a percentage of the largest, with integer truncation, so
        /// (200, 150, 100, 33) gives (100, 75, 50, 16). Any channel equal to the maximum is set to
        /// exactly 100.
        /// </summary>
        public lanvoVel.APIStructures.sNSEW Get_Gesture_Scale_Calibration100(lanvoVel.APIStructures.sNSEW NSEW_Data)
        {
            lanvoVel.APIStructures.sNSEW mNSEW;
            int max = 0;
            if (NSEW_Data.North > max) { max = NSEW_Data.North; }
            if (NSEW_Data.South > max) { max = NSEW_Data.South; }
            if (NSEW_Data.East > max) { max = NSEW_Data.East; }
            if (NSEW_Data.West > max) { max = NSEW_Data.West; }

            if (max != NSEW_Data.North) { mNSEW.North = (NSEW_Data.North * 100) / max; } else mNSEW.North = 100;
            if (max != NSEW_Data.South) { mNSEW.South = (NSEW_Data.South * 100) / max; } else mNSEW.South = 100;
            if (max != NSEW_Data.East) { mNSEW.East = (NSEW_Data.East * 100) / max; } else mNSEW.East = 100;
            if (max != NSEW_Data.West) { mNSEW.West = (NSEW_Data.West * 100) / max; } else mNSEW.West = 100;
            return (mNSEW);
        }


        // Raw Data Array Call Sequence
        public void Add_RawData( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, lanvoVel.APIStructures.sRawData RawData)
        {
            // Only the first Array_Length samples are stored, but Count keeps rising. A 150-sample
            // gesture with 100 slots therefore ends with Length 100 and Count 150.
            if (mRawDataArray.Count < Chip.APP_Gesture_AP_Setup.Array_Length)  // Hard Array Limit
            {
                RawData.GProxMax = m_Util.Max_NSEW_Data(RawData.NSEW);
                // The strict comparison keeps the earliest sample on ties. Peak_GProx_Index takes
                // Length before the increment, which is the slot this sample is written to.
                if (mRawDataArray.RawData[mRawDataArray.Peak_GProx_Index].GProxMax < RawData.GProxMax)
                {
                    mRawDataArray.Peak_GProx_Index = mRawDataArray.Length;
                }
                mRawDataArray.RawData[mRawDataArray.Length++] = RawData;
            }
            mRawDataArray.Count++;
        }


        // Abort Poor Gestures-------------------------------------------------------------------------
        public void Abort_Gesture( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, String txt)
        {
            mRawDataArray.Long_Count = 0;
            // Out of reach, so Check_Long_Gesture fires no more for this gesture; tEntry sets the
            // first threshold again.
            mRawDataArray.Next_Long_Time = int.MaxValue;
            Print_Data_Activity(Chip, "Aborting Gesture");
            // Post-increment means the check sees 0, 1, 2 and 3 across successive aborts. The
            // fourth abort switches the chip to visible data mode and restarts the count.
            if (Abort_Gesture_Count++ > 2)
            {
                mTMG3992_Sensor.Set_Visible_Data_Mode(ref Chip);
                Abort_Gesture_Count = 0;
            }
        }
        public void Abort_Long_Gesture(ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            Abort_Gesture(ref Chip, "Long Gesture");
            mAbort_Count++;
            // Also leaves Recal_GOffset_Register set in the chip setup; mAbort_Count is a running
            // total.
            Chip.APP_Gesture_DD_Setup.Recal_GOffset_Register = true;
        }

        // Immune to False Gestures from intermittent Long waits ------------------------------------
        public bool Check_Runt_Gesture( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Determine the Max Gesture Value Ignoring the DC offset
            int mExit_Thresh = Chip.APP_Gesture_DD_Setup.Gesture_Exit_Threshold;
            int mOffset_Max = m_Util.Max_NSEW_Data(Chip.APP_Gesture_DD_Setup.NSEW_Offset);
            
            // The offset maximum is subtracted on both sides, so the test reduces to the peak
            // GProxMax exceeding Runt_Threshold plus the exit threshold. For example, with
            // Runt_Threshold 15, exit 20 and offset max 30, the limit is 5; a peak of 40 gives 10,
            // so the gesture is kept.
            int mPeak_Offset_GProx_Max = mRawDataArray.RawData[mRawDataArray.Peak_GProx_Index].GProxMax - mOffset_Max;
            int mRunt_Thresh = Chip.APP_Gesture_AP_Setup.Runt_Threshold + mExit_Thresh - mOffset_Max;

            if (mPeak_Offset_GProx_Max > mRunt_Thresh) return false;

            // Count Instances
            Runt_Gesture_Count++;
            // A gesture whose peak is at or below the limit counts as a runt; the figures are
            // logged before returning true.
            Print_Data_Activity(Chip, "Runt DC Offset " + mOffset_Max.ToString());
            Print_Data_Activity(Chip, "Runt Exit Thresh " + mExit_Thresh.ToString());
            Print_Data_Activity(Chip, "Runt Max " + mPeak_Offset_GProx_Max.ToString());
            Print_Data_Activity(Chip, "Runt Thresh " + mRunt_Thresh.ToString());
            Print_Data_Activity(Chip, "Runt Count " + Runt_Gesture_Count.ToString());
            return true;
        }
        public void Print_Data_Activity(lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, String txt)
        {
            // Text reaches the debug callback only while Print_Data_Activity is enabled in the
            // chip setup, which First_Init_AP turns on.
            if (Chip.APP_Gesture_AP_Setup.Print_Data_Activity == false) return;
            Print_Debug_Port(txt);
        }




        // Debug ---------------------------------------------------------------------------
        public  void Check_Inc_Stdev_Runt( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Gap since the previous call in milliseconds; the timestamp is refreshed straight
            // away so the next call measures from now.
            int mDelta_Last_Gesture = (int)DateTime.Now.Subtract(Last_Runt_Gesture).TotalMilliseconds;
            Last_Runt_Gesture = DateTime.Now;
            int mFast_Filter = Chip.APP_Gesture_DD_Setup.Fast_Thresh_Filter;
            int mSlow_Filter = Chip.APP_Gesture_DD_Setup.Slow_Thresh_Filter;
            // Within a second of the previous call, with the fast and slow threshold filters
            // equal, five or more runts clear the count. After a gap of more than ten seconds, the
            // count drops by one instead.
            if (mDelta_Last_Gesture < 1000)
                if (mFast_Filter == mSlow_Filter)
                    if (Runt_Gesture_Count >= 5)
                    {
                        Runt_Gesture_Count = 0;
                    }
            if (mDelta_Last_Gesture > 10000)
                if (Runt_Gesture_Count > 0)
                    Runt_Gesture_Count--;
        }
        public bool Check_Short_Gesture( ref lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            bool mShort_Gesture = false;
            // The test uses stored samples (Length), so fewer than five stored samples marks the
            // gesture short whatever Count says.
            if (mRawDataArray.Length < 5)
            {
                Print_Data_Activity(Chip, "Short Gesture" + mRawDataArray.Count.ToString("F0"));
                mShort_Gesture = true;
            }
            return (mShort_Gesture);
        }
    }
}
