/*
 * Adds an application layer on top of cTSL2771_HAL for a light and proximity sensor. Most methods
 * take a caller-owned s_draderex_ALS_Prox_Chip by ref and keep their working state in it. The
 * constructor clears every Dev_ flag, so the caller selects one before Init_Sensor_Min, which
 * checks the chip ID against that flag and programs defaults through API_APP_Init_Sensor. Each
 * Poll_Device call reads status and data, computes mLux from the ALS counts and checks the prox
 * count. It then appends the channel counts and the prefiltered prox value to 32000-entry arrays
 * and recomputes statistics over the last SAMPLES entries. Log_Data snapshots the chip and its
 * statistics into m_LogArr, the *_to_Text methods render that log as comma-separated rows, and the
 * Next_* methods step one setting through a fixed sequence for sweeps.
 */
using System;
using System.Collections;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// Device state lives in the Chip argument, while the sample buffers, their indexes and the
    /// prefilter switches live on this instance and are shared by every Chip passed in.
    /// </summary>
    public class cTSL2771_APP : cTSL2771_HAL
    {
        /// <summary>
        /// AutoPowerProx sets this to true when its last call changed the prox power index, and to
        /// false otherwise, including when the prox count read 0.
        /// </summary>
        public bool m_ProxIndexChanged;
        /// <summary>
        /// Statistics helper used by Calc_Stats, and the quoting helper for text columns in
        /// Main_Log_to_Text.
        /// </summary>
        private cUtilities m_Util;
        /// <summary>
        /// Prox values after the optional prefilter, one per Process_Last_Prox call, indexed by
        /// m_Prox_Index; the IIR prefilter reads earlier entries of this array back.
        /// </summary>
        public int[] m_ProxArr;
        /// <summary>
        /// Unfiltered prox counts, stored at the same index as m_ProxArr; the FIR prefilter
        /// averages these.
        /// </summary>
        public int[] m_ProxPreArr;
        /// <summary>
        /// Channel 0 and channel 1 counts appended together by Process_Last_ALS at m_ALS_Index.
        /// </summary>
        public int[] m_CH0_Arr;
        public int[] m_CH1_Arr;
        /// <summary>
        /// Statistics over the last SAMPLES entries, refreshed after each append; Log_Data copies
        /// the prox average and stdev from here.
        /// </summary>
        public sStats m_Last_ProxStats;
        public sStats m_Last_CH0_Stats;
        public sStats m_Last_CH1_Stats;
        /// <summary>
        /// Log entries written by Log_Data at the index the caller passes as lastcount; sized
        /// LOGMAX.
        /// </summary>
        public cTSL2771_APP.sLog[] m_LogArr;
        /// <summary>
        /// Upper limit checked by Log_Data before writing; it has to stay at or below LOGMAX,
        /// because Log_Data indexes m_LogArr directly with lastcount.
        /// </summary>
        public int userLogMax = 32000;

        /// <summary>
        /// One logged sample: the chip state, elapsed time and prox statistics as they stood when
        /// Log_Data ran, plus the caller's labels.
        /// </summary>
        public struct sLog
        {
            public s_draderex_ALS_Prox_Chip Chip;
            public DateTime Time;
            /// <summary>
            /// Milliseconds elapsed since the entry logged with lastcount 0.
            /// </summary>
            public double DTime;
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            public double ProxDist;
            /// <summary>
            /// Holds an eProxStatus value cast to int.
            /// </summary>
            public int ProxOK;
            public string Text1;
            public string Text2;
            public string TestName;
            public double Caliper;
        }

        /// <summary>
        /// Time of the entry logged with lastcount 0; every later DTime is measured from it.
        /// </summary>
        public DateTime m_LogStart;
        /// <summary>
        /// Capacity shared by all four sample arrays and the log.
        /// </summary>
        public int LOGMAX { get { return 32000; } }
        public int DEPTH = 1024;
        /// <summary>
        /// Window length for statistics and for the Gen_*_Arr extractors, and also the index a
        /// sample array restarts at when it wraps.
        /// </summary>
        public int SAMPLES = 32;
        /// <summary>
        /// When both prefilter flags are set, the IIR branch in Process_Last_Prox takes precedence.
        /// </summary>
        public bool m_Prox_PrefilterFIR = false;
        public bool m_Prox_PrefilterIIR = false;
        /// <summary>
        /// Number of samples each prefilter averages, counting the current one.
        /// </summary>
        public int PRE_SAMPLES = 4;
        public int m_Prox_Index = 0;
        /// <summary>
        /// Filtered prox value from the latest Process_Last_Prox call; Log_Data copies it into each
        /// entry.
        /// </summary>
        public double m_Last_ProxFilter = 0;
        public int m_ALS_Index = 0;
        /// <summary>
        /// Counts ALS reads that APP_DEV_Process_ALS skipped because the valid bit was clear.
        /// </summary>
        private int als_invalid_count = 0;

        /// <summary>
        /// Allocates the LOGMAX-sized arrays and then clears every Dev_ flag, so no device family
        /// is selected until the caller sets one; Init_Sensor_Min fails validation until then.
        /// </summary>
        public cTSL2771_APP(ref s_draderex_ALS_Prox_Chip Chip)
        {
            m_LogArr = new cTSL2771_APP.sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_CH0_Arr = new int[LOGMAX];
            m_CH1_Arr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];
            m_Prox_Index = 0;
            m_ALS_Index = 0;
            m_Util = new cUtilities();

            Chip.mAPP_Setup.Dev_Prox = false;
            Chip.mAPP_Setup.Dev_ALS = false;
            Chip.mAPP_Setup.Dev_TMD2671 = false;
            Chip.mAPP_Setup.Dev_TMD2771 = false;
            Chip.mAPP_Setup.Dev_TMD2672 = false;
            Chip.mAPP_Setup.Dev_TMD2772 = false;
            Chip.mAPP_Setup.Dev_TSL2571 = false;
            Chip.mAPP_Setup.Dev_TSL2671 = false;
            Chip.mAPP_Setup.Dev_TSL2771 = false;
            Chip.mAPP_Setup.Dev_TSL2572 = false;
            Chip.mAPP_Setup.Dev_TSL2672 = false;
            Chip.mAPP_Setup.Dev_TSL2772 = false;
            // One xTime step is 2720 us: APP_Util_Conv_xTime_us multiplies by this value and
            // APP_Util_Conv_us_xTime divides by it.
            Chip.mAPP_Setup.Min_Integ_Time_us = 2720;

            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            Chip.mAPP_ALS_Data.Lux_OK = false;

            // Both offsets start at zero, so the prox thresholds begin unshifted until
            // API_APP_Cal_Prox_Offset fills Min_Prox_Count_Offset.
            Chip.mAPP_Prox_Setup.Initial_Offset_Reg = 0;
            Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = 0;
        }

        /// <summary>
        /// Rejects a chip whose ID does not match the selected Dev_ flag. Otherwise it initialises
        /// with power and interrupts on and then drops prox power to index 0 (12 mA, one pulse),
        /// replacing the 100 mA, 8-pulse setting from API_APP_Init_Sensor. The result comes from
        /// initialisation, not from that final power write.
        /// </summary>
        public bool Init_Sensor_Min(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte ID = HAL_Dev_Get_ID(ref Chip.mDevice);
            if (!APP_DEV_Validate_Chip(ref Chip, ID))
                return false;

            bool OK;
            OK = API_APP_Init_Sensor(ref Chip, true, true);
            Set_Prox_Power2(ref Chip, 0);
            return OK;
        }

        /// <summary>
        /// Order matters: the API poll refreshes Chip.mDevice first, then the two Process_Last_*
        /// calls append whatever Chip.mDevice holds. Those two calls run on every pass, even after
        /// the poll returned early with power off or polling disabled, so the previous readings can
        /// be appended again.
        /// </summary>
        public void Poll_Device(ref s_draderex_ALS_Prox_Chip Chip)
        {
            API_APP_Poll_Device(ref Chip);
            Process_Last_ALS(ref Chip);
            Process_Last_Prox(ref Chip);
        }

        /// <summary>
        /// The methods below never invoke Error_Callback; it is only stored here.
        /// </summary>
        public void Set_Error_Handler(ref s_draderex_ALS_Prox_Chip Chip, Error_Handler EH)
        {
            Chip.Callback.Error_Callback = EH;
        }


        /// <summary>
        /// APP_DEV_Process_Status calls Event_Callback without a null check, so set the handler
        /// before status processing runs with Poll_Mode false.
        /// </summary>
        public void Set_Event_Handler(ref s_draderex_ALS_Prox_Chip Chip, Event_Handler IH)
        {
            Chip.Callback.Event_Callback = IH;
        }

        //Sensor Control

        public bool API_APP_Init_Sensor(ref s_draderex_ALS_Prox_Chip Chip, bool On, bool Int_Enable)
        {
            // Derives the ALS and prox capability flags from the Dev_ flag set, so a Dev_ flag has
            // to be chosen before this runs.
            Chip.mAPP_Setup.Dev_ALS = APP_DEV_Is_ALS(ref Chip);
            Chip.mAPP_Setup.Dev_Prox = APP_DEV_Is_Prox(ref Chip);

            // Enable is written as 0 first, so every following setting is programmed with the
            // device powered down; the last enable write turns it back on.
            HAL_Dev_Set_Enable(ref Chip.mDevice, 0);
            HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
            // Through APP_Util_Conv_us_xTime, 100000 us rounds to xTime 37, which is an actual
            // 100640 us.
            APP_Dev_Set_ALS_Time_us(ref Chip, 100000);
            HAL_Dev_Set_Wait_xTime(ref Chip.mDevice, 1);
            HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
            HAL_Dev_Set_Prox_xTime(ref Chip.mDevice, 1);

            //Use low gain with 12-bit strongarm filtering
            //else maximum gain is 8 with 11-bit
            if (APP_DEV_Is_T2x71(ref Chip))
                HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);

            HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
            HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, 1023, 0);  // Interrupt if CH0 > 1023
            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, 1023, 0);   //Interrupt if prox count > 1023

            // A drive of 100 mA with 8 pulses reads back from Get_Prox_Power_Index as index 6.
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 8);
            Chip.mAPP_Prox_Setup.Initial_Offset_Reg = 0;  //raw count unsigned, 0-255, joins with bit 7 to make sign
            // Array lengths of 1 keep the averaging arrays off, because APP_DEV_Process_Prox and
            // Process_ALS_Array only store samples when the length exceeds 1.
            Chip.mArray.ALS_Array_Len = 1;
            Chip.mArray.ALS_Array_Index = 0;
            Chip.mArray.Prox_Array_Len = 1;
            Chip.mArray.Prox_Array_Index = 0;
            // With polling enabled and Poll_Mode true, API_APP_Poll_Device reads data but skips
            // APP_DEV_Process_Status.
            Chip.mAPP_Setup.Enable_Int_Poll = true;
            Chip.mAPP_Setup.Poll_Mode = true;
            // With detect and release both at 510, the midpoint APP_DEV_Process_Status compares
            // against is also 510.
            Chip.mAPP_Prox_Setup.Detect_Threshold = 510;
            Chip.mAPP_Prox_Setup.Release_Threshold = 510;

            // Enable bits match the Set_* helpers below: 0x01 power, 0x02 ALS, 0x04 prox, 0x10 ALS
            // interrupt, 0x20 prox interrupt. Dev_TMD2672 and Dev_TSL2672 get 0x05, which is power
            // and prox without the ALS bit; every other part gets 0x07.
            byte by = 0x00;
            if (On)
            {
                if (Chip.mAPP_Setup.Dev_TMD2672 || Chip.mAPP_Setup.Dev_TSL2672)
                    by = 0x05;
                else
                    by = 0x07;
            }

            // Adds both interrupt enables. For example, On with interrupts writes 0x35 on a
            // Dev_TSL2672 part, and Off with interrupts writes 0x30.
            if (Int_Enable) by |= 0x30;

            HAL_Dev_Set_Enable(ref Chip.mDevice, by);
            // Returns what the HAL reports for its last I2C transfer, which is the enable write
            // just above.
            return HAL_I2C_Get_Last_I2C_Status();
        }

        /// <summary>
        /// Tests the ID byte twice: its upper nibble (0x00, 0x20 or 0x30) and its bits 1-2 (0x00,
        /// 0x02 or 0x04). The first Dev_ flag found in the listed order decides which pair must
        /// both hold. For example, ID 0x29 has upper nibble 0x20 and bits 1-2 of 0x00, so it passes
        /// with Dev_TMD2771 set. With no Dev_ flag set the result is false.
        /// </summary>
        private bool APP_DEV_Validate_Chip(ref s_draderex_ALS_Prox_Chip Chip, byte ID)
        {
            bool D_TMD2x71 = false;
            bool D_TSL2x71 = false;
            bool D_TSL2x72 = false;

            bool D_2x7x = false;
            bool D_257x = false;
            bool D_267x = false;

            if ((ID & 0xF0) == 0x20)
                D_TMD2x71 = true;
            if ((ID & 0xF0) == 0x00)
                D_TSL2x71 = true;
            if ((ID & 0xF0) == 0x30)
                D_TSL2x72 = true;

            if ((ID & 0x06) == 0x04)
                D_2x7x = true;
            if ((ID & 0x06) == 0x02)
                D_267x = true;
            if ((ID & 0x06) == 0x00)
                D_257x = true;

            if (Chip.mAPP_Setup.Dev_TSL2571)
                return D_TSL2x71 && D_2x7x;
            else if (Chip.mAPP_Setup.Dev_TSL2671)
                return D_TSL2x71 && D_267x;
            else if (Chip.mAPP_Setup.Dev_TSL2771)
                return D_TSL2x71 && D_257x;
            else if (Chip.mAPP_Setup.Dev_TSL2572)
                return D_TSL2x72 && D_2x7x;
            else if (Chip.mAPP_Setup.Dev_TSL2672)
                return D_TSL2x72 && D_267x;
            else if (Chip.mAPP_Setup.Dev_TSL2772)
                return D_TSL2x72 && D_257x;
            else if (Chip.mAPP_Setup.Dev_TMD2671)
                return D_TMD2x71 && D_267x;
            else if (Chip.mAPP_Setup.Dev_TMD2771)
                return D_TMD2x71 && D_257x;
            else if (Chip.mAPP_Setup.Dev_TMD2672)
                return D_TSL2x72 && D_267x;
            else if (Chip.mAPP_Setup.Dev_TMD2772)
                return D_TSL2x72 && D_257x;
            else
                return false;
        }


        /// <summary>
        /// Calls every register getter once, in a fixed order, and drops the returned values.
        /// </summary>
        public void APP_DEV_UpdateDeviceAll(ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Get_ALS_xGain(ref Chip.mDevice);
            HAL_Dev_Get_ALS_xTime(ref Chip.mDevice);
            HAL_Dev_Get_Wait_xTime(ref Chip.mDevice);
            HAL_Dev_Get_Wait_Long(ref Chip.mDevice);
            HAL_Dev_Get_Prox_Drive_mA(ref Chip.mDevice);
            HAL_Dev_Get_Prox_xGain(ref Chip.mDevice);
            HAL_Dev_Get_Prox_xTime(ref Chip.mDevice);
            HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice);
            HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            HAL_Dev_Get_C0DATA(ref Chip.mDevice);
            HAL_Dev_Get_C1DATA(ref Chip.mDevice);
            HAL_Dev_Get_PDATA(ref Chip.mDevice);
        }


        // Get Last Data
        public void API_APP_Poll_Device(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Both OK flags are cleared before any early return, so callers never see a flag left
            // over from an earlier poll.
            Chip.mAPP_ALS_Data.Lux_OK = false;
            Chip.mAPP_Prox_Data.Prox_OK = false;
            // The calibration routines clear Enable_Int_Poll while they sample PDATA themselves,
            // which turns this poll into a no-op.
            if (!Chip.mAPP_Setup.Enable_Int_Poll)
                return;

            // Bit 0 of the cached Enable byte is power; when it is clear the method returns
            // without reading anything.
            bool pon = (Chip.mDevice.Enable & 0x01) == 0x01;
            if (!pon)
                return;

            // A single status-and-data read feeds both the ALS and the prox processing below.
            HAL_Dev_Get_StDATA(ref Chip.mDevice);
            DateTime TS = System.DateTime.Now;

            if (APP_DEV_Is_ALS(ref Chip))
            {
                Chip.mAPP_ALS_Data.Timestamp = TS;
                APP_DEV_Process_ALS(ref Chip);
            }

            if (APP_DEV_Is_Prox(ref Chip))
            {
                APP_DEV_Process_Prox(ref Chip);
            }

            // Interrupt handling runs only outside poll mode, and API_APP_Init_Sensor leaves
            // Poll_Mode true.
            if (!Chip.mAPP_Setup.Poll_Mode)
                APP_DEV_Process_Status(ref Chip);
        }

        /// <summary>
        /// Captures the AINT, PINT and saturation flags from the last status, then clears both
        /// interrupts on the device before rewriting any thresholds. An ALS interrupt moves the ALS
        /// window around the current reading. Prox handling switches between the detect window and
        /// the release window and raises events through Event_Callback.
        /// </summary>
        public void APP_DEV_Process_Status(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte Sta = Chip.mDevice.Status;
            bool PINT = false;
            bool AINT = false;
            bool Risen = false;
            AINT = !(HAL_Dev_Get_Last_AINT(ref Chip.mDevice) == 0);
            PINT = !(HAL_Dev_Get_Last_PINT(ref Chip.mDevice) == 0);
            Risen = !(HAL_Dev_Get_Last_SAI(ref Chip.mDevice) == 0);

            // The interrupts are cleared after the flags are captured and before the thresholds
            // are rewritten.
            HAL_Dev_Clear_Both_Interrupt();
            if (AINT)
            {
                // Recentres the ALS window using 50 percent; API_APP_Set_ALS_Thresholds shows the
                // numbers.
                API_APP_Set_ALS_Thresholds(ref Chip, 50);
                Chip.Callback.Event_Callback(sEvent.Aint, Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi);
                HAL_Dev_Set_APers(ref Chip.mDevice, 1);
            }

            // While saturated, the detect window is written once, on entry, and Prox_Detect_Mode
            // is forced true on every pass; PINT is not acted on in this branch.
            if (Risen)  //Prox Saturated
            {
                if (!Chip.mAPP_Prox_Data.Prox_Saturated)
                {
                    Chip.mAPP_Prox_Data.Prox_Saturated = true;
                    APP_Dev_Set_Prox_Detect_Thresholds(ref Chip);
                    Chip.Callback.Event_Callback(sEvent.ProxSat, true);
                }
                Chip.mAPP_Prox_Data.Prox_Detect_Mode = true;
            }
            else
            {
                if (Chip.mAPP_Prox_Data.Prox_Saturated)
                {
                    Chip.mAPP_Prox_Data.Prox_Saturated = false;
                    Chip.Callback.Event_Callback(sEvent.ProxSat, false);
                    // Leaving saturation forces the PINT path, so thresholds are chosen again from
                    // the current reading even without a prox interrupt.
                    PINT = true;
                }

                if (PINT)
                {
                    ushort Prox = API_APP_Get_Last_Prox(ref Chip);
                    // Midpoint of detect and release. With both at 510 from API_APP_Init_Sensor
                    // this is 510, so a reading of 600 selects the release window.
                    ushort Prox_MidTh = (ushort)((Chip.mAPP_Prox_Setup.Detect_Threshold + Chip.mAPP_Prox_Setup.Release_Threshold) / 2);
                    if (Prox > Prox_MidTh)
                        APP_Dev_Set_Prox_Release_Thresholds(ref Chip);
                    else
                        APP_Dev_Set_Prox_Detect_Thresholds(ref Chip);

                    // The event carries Prox_Detect_Mode as left by whichever threshold setter
                    // ran: false after the release window, true after the detect window.
                    Chip.Callback.Event_Callback(sEvent.Prox, Chip.mAPP_Prox_Data.Prox_Detect_Mode);
                    HAL_Dev_Set_PPers(ref Chip.mDevice, 1);
                }
            }
        }

        //Prox
        public void API_APP_Set_Prox_Array_Len(ref s_draderex_ALS_Prox_Chip Chip, int len)
        {
            // A length above 1 turns on array storage in APP_DEV_Process_Prox and filtered reads
            // in API_APP_Get_Last_Prox. That filter divides by len - 2, so a usable length is 3 or
            // more. The index restarts at 0 with a fresh zeroed array.
            Chip.mArray.Prox_Array_Len = len;
            Chip.mArray.Prox_Array_Index = 0;
            Chip.mArray.Prox_Array = new UInt16[len];
        }

        private void APP_DEV_Process_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Both power (0x01) and prox enable (0x04) must be set.
            bool aen = (Chip.mDevice.Enable & 0x05) == 0x05;
            if (!aen)
                return;

            int count = Chip.mDevice.Prox;
            // A count above xTime times 1023 is discarded without setting Prox_OK; with xTime 1,
            // anything over 1023 is dropped.
            if (count > Chip.mDevice.Prox_xTime * 1023)
                return;

            if (Chip.mArray.Prox_Array_Len > 1)
            {
                Chip.mArray.Prox_Array[Chip.mArray.Prox_Array_Index] = Chip.mDevice.Prox;
                // The index wraps to 0 after the last slot, so once the array is full each new
                // reading overwrites the oldest element.
                Chip.mArray.Prox_Array_Index = (Chip.mArray.Prox_Array_Index + 1) % Chip.mArray.Prox_Array_Len;
            }

            // Prox_OK is set even when array storage is off.
            Chip.mAPP_Prox_Data.Prox_OK = true;
        }

        /// <summary>
        /// With an array, the result is a trimmed mean over all len slots, including zero slots not
        /// yet filled. For example, a 4-slot array holding 500, 0, 0, 0 gives (500 - 500 - 0) / 2 =
        /// 0 until more samples arrive. Without an array, the result is the latest raw count.
        /// </summary>
        public ushort API_APP_Get_Last_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mArray.Prox_Array_Len > 1)
                return APP_UTIL_Filter_Array_MaxMin(Chip.mArray.Prox_Array_Len, Chip.mArray.Prox_Array);
            else
                return (Chip.mDevice.Prox);

        }

        /// <summary>
        /// An xTime above 63 is capped at 65535, since 64 * 1024 - 1 is already 65535; xTime 1
        /// gives 1023 and xTime 37 gives 37887.
        /// </summary>
        private ushort APP_DEV_Get_Max_Prox_Count(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mDevice.Prox_xTime > 0x3f)
                return ushort.MaxValue;
            else
                return (ushort)((Chip.mDevice.Prox_xTime * 1024) - 1);
        }

        /// <summary>
        /// Clamps both thresholds to the count range of the current prox xTime; with xTime 1, a
        /// detect value of 1500 is stored as 1023.
        /// </summary>
        private void API_APP_Set_Prox_Detect_Release_Threshold(ref s_draderex_ALS_Prox_Chip Chip, UInt16 detect, UInt16 release)
        {
            UInt16 maxCount = APP_DEV_Get_Max_Prox_Count(ref Chip);
            if (detect > maxCount)
                detect = maxCount;
            if (release > maxCount)
                release = maxCount;

            Chip.mAPP_Prox_Setup.Detect_Threshold = detect;
            Chip.mAPP_Prox_Setup.Release_Threshold = release;
        }

        //Detect mode, interrupt just triggered
        //Set thresholds above release threshold, to be triggered when loses target
        private void APP_Dev_Set_Prox_Detect_Thresholds(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Returns early when already in detect mode, so the window is written once per mode
            // change.
            if (Chip.mAPP_Prox_Data.Prox_Detect_Mode)
                return;

            UInt16 Low_Prox = 0;
            // The window runs from 0 to Detect_Threshold plus Min_Prox_Count_Offset, so only a
            // reading above that sum leaves it; with 510 and an offset of -20, the high threshold
            // is 490.
            UInt16 Hi_Prox = (UInt16)(Chip.mAPP_Prox_Setup.Detect_Threshold + Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset);
            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, Hi_Prox, Low_Prox);
            Chip.mAPP_Prox_Data.Prox_Detect_Mode = true;
        }

        //Relasse mode, interrupt just triggered
        // Set thresholds at detect threshold to be triggered when target found
        private void APP_Dev_Set_Prox_Release_Thresholds(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Mirror of the detect setter: it does nothing unless detect mode is on.
            if (!Chip.mAPP_Prox_Data.Prox_Detect_Mode)
                return;

            // The low bound is Release_Threshold plus the offset, and the high bound is one past
            // the maximum count (1024 at xTime 1), so a drop below the low bound is what leaves
            // this window.
            UInt16 Low_Prox = (UInt16)(Chip.mAPP_Prox_Setup.Release_Threshold + Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset);
            UInt16 Hi_Prox = (UInt16)(APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);
            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, Hi_Prox, Low_Prox);
            Chip.mAPP_Prox_Data.Prox_Detect_Mode = false;

        }

        /// <summary>
        /// Private pass-throughs to the HAL prox interrupt getter and clear.
        /// </summary>
        private int API_APP_Get_Last_Prox_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return HAL_Dev_Get_Last_PINT(ref Chip.mDevice);
        }

        private void API_APP_Clear_Prox_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Clear_Prox_Interrupt();
        }
        ////////////////////////////

        private bool APP_DEV_Is_T2x71(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Groups the Dev_ flags by family: the *71 set here and the *72 set in the next
            // method. The capability checks below use different subsets.
            return Chip.mAPP_Setup.Dev_TMD2671 || Chip.mAPP_Setup.Dev_TMD2771 ||
                   Chip.mAPP_Setup.Dev_TSL2571 || Chip.mAPP_Setup.Dev_TSL2671 || Chip.mAPP_Setup.Dev_TSL2771;
        }

        private bool APP_DEV_Is_T2x72(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Chip.mAPP_Setup.Dev_TMD2672 || Chip.mAPP_Setup.Dev_TMD2772 ||
                   Chip.mAPP_Setup.Dev_TSL2572 || Chip.mAPP_Setup.Dev_TSL2672 || Chip.mAPP_Setup.Dev_TSL2772;
        }

        private bool APP_DEV_Is_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // The prox-capable set is every Dev_ flag except Dev_TSL2571 and Dev_TSL2572.
            return Chip.mAPP_Setup.Dev_TMD2671 || Chip.mAPP_Setup.Dev_TMD2771 ||
                   Chip.mAPP_Setup.Dev_TSL2671 || Chip.mAPP_Setup.Dev_TSL2771 ||
                   Chip.mAPP_Setup.Dev_TMD2672 || Chip.mAPP_Setup.Dev_TMD2772 ||
                   Chip.mAPP_Setup.Dev_TSL2672 || Chip.mAPP_Setup.Dev_TSL2772;
        }

        private bool APP_DEV_Is_ALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // The ALS-capable set is every Dev_ flag except Dev_TMD2671, Dev_TSL2671, Dev_TMD2672
            // and Dev_TSL2672.
            return Chip.mAPP_Setup.Dev_TSL2571 || Chip.mAPP_Setup.Dev_TSL2572 ||
                   Chip.mAPP_Setup.Dev_TMD2771 || Chip.mAPP_Setup.Dev_TSL2771 || Chip.mAPP_Setup.Dev_TMD2772 || Chip.mAPP_Setup.Dev_TSL2772;
        }

        private bool APP_DEV_Is_ProxALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // True when any of the ten Dev_ flags is set.
            return APP_DEV_Is_T2x71(ref Chip) || APP_DEV_Is_T2x72(ref Chip);
        }


        /// <summary>
        /// Binary-searches the prox offset register for the value at which the trimmed mean of
        /// eight PDATA reads crosses OK_Max. ALS and wait are switched off and polling is suspended
        /// for the search; all three are restored at the end. pos sets bit 7, which selects the
        /// opposite search direction.
        /// </summary>
        public void API_APP_Cal_Prox_Offset_Reg(ref s_draderex_ALS_Prox_Chip Chip, bool pos)
        {
            UInt16 Datas;

            // Only prox-capable *72 parts are calibrated; any other part returns with nothing
            // changed.
            if (!APP_DEV_Is_T2x72(ref Chip))
                return;

            if (!APP_DEV_Is_Prox(ref Chip))
                return;

            bool ALS_En = Get_ALS_EnableB(ref Chip);
            bool Wait_En = Get_Wait_EnableB(ref Chip);
            Set_ALS_EnableB(ref Chip, false);
            Set_Wait_EnableB(ref Chip, false);

            // 0x40 is the middle of the 7-bit magnitude, and pos adds bit 7 to give 0xC0.
            byte Off = 0x40;
            if (pos)
                Off += 0x80;

            // This is a binary search on the offset byte. delta starts at half the magnitude bits,
            // which is 32 for both 0x40 and 0xC0, and it halves after every step until it reaches 0.
            byte delta = (byte)(((Off & 0x7F) + 1) / 2);
            // Target averaged count: a reading above it pushes the offset one way, and a reading
            // at or below it pushes the offset back.
            Int32 OK_Max = 100;
            Chip.mAPP_Setup.Enable_Int_Poll = false;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Off);
            // Measured after ALS and wait are disabled, so each sleep covers one prox cycle plus
            // Min_Integ_Time_us.
            int wait_ms = (int)API_APP_Get_Total_Time_ms(ref Chip);
            UInt16[] Pdatas = new UInt16[8];

            while (true)
            {
                // Each pass sleeps a full cycle before each of the eight reads, then averages them
                // without the highest and lowest.
                for (int i = 0; i < 8; i++)
                { 
                    System.Threading.Thread.Sleep(wait_ms);
                    Pdatas[i] = HAL_Dev_Get_PDATA(ref Chip.mDevice);
                }
                Datas = APP_UTIL_Filter_Array_MaxMin(8, Pdatas);

                // After six halvings (32, 16, 8, 4, 2, 1) delta reaches 0, and the next
                // measurement ends the loop with the last written offset kept. The magnitude can
                // move at most 63 either way, so 0x40 spans 1 to 127 and 0xC0 spans 129 to 255,
                // leaving bit 7 unchanged.
                if (delta == 0)
                {
                    if (Datas > OK_Max)
                    {
                        HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Off);

                    }
                    break;
                }

                // In the pos range a high reading lowers the offset byte, and in the other range
                // it raises it; for example, 0x40 with a reading of 150 moves to 0x60.
                if (pos)
                {
                    if (Datas > OK_Max)
                        Off = (byte)(Off - delta);
                    else
                        Off = (byte)(Off + delta);
                }
                else
                {
                    if (Datas > OK_Max)
                        Off = (byte)(Off + delta);
                    else
                        Off = (byte)(Off - delta);
                }
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Off);
                delta /= 2;
            }
            // Restores the saved ALS and wait enables, then turns polling back on.
            Set_ALS_EnableB(ref Chip, ALS_En);
            Set_Wait_EnableB(ref Chip, Wait_En);
            Chip.mAPP_Setup.Enable_Int_Poll = true;
        }



        /// <summary>
        /// Uses a software offset instead of a register search. It writes Initial_Offset_Reg, takes
        /// the trimmed mean of eight PDATA reads and stores that mean minus 100 in
        /// Min_Prox_Count_Offset. Both threshold setters add that offset to their bounds.
        /// </summary>
        public void API_APP_Cal_Prox_Offset(ref s_draderex_ALS_Prox_Chip Chip, bool pos)
        {
            //Don't using the offset register, variable instead
            if (!APP_DEV_Is_T2x72(ref Chip))
                return;

            bool ALS_En = Get_ALS_EnableB(ref Chip);
            bool Wait_En = Get_Wait_EnableB(ref Chip);
            Set_ALS_EnableB(ref Chip, false);
            Set_Wait_EnableB(ref Chip, false);
            Int32 OK_Max = 100;
            Chip.mAPP_Setup.Enable_Int_Poll = false;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Chip.mAPP_Prox_Setup.Initial_Offset_Reg);
            int wait_ms = (int)API_APP_Get_Total_Time_ms(ref Chip);
            UInt16[] Pdatas = new UInt16[8];

            for (int i = 0; i < 8; i++)
            {
                System.Threading.Thread.Sleep(wait_ms);
                Pdatas[i] = HAL_Dev_Get_PDATA(ref Chip.mDevice);
            }

            // Clamped to the range -400 to 100: a mean of 250 gives 150 and is stored as 100,
            // while a mean of 80 gives -20.
            Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = APP_UTIL_Filter_Array_MaxMin(8, Pdatas) - OK_Max;
            if (Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset < -400) Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = -400;
            if (Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset > 100) Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = 100;
            Set_ALS_EnableB(ref Chip, ALS_En);
            Set_Wait_EnableB(ref Chip, Wait_En);
            Chip.mAPP_Setup.Enable_Int_Poll = true;
        }

        ///////////////////////////////
        // ALS
        public void APP_DEV_Process_ALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Needs an ALS-capable Dev_ flag, power and ALS enable (0x03), and a set valid bit;
            // when the valid bit is clear, only als_invalid_count is incremented.
            if (!APP_DEV_Is_ALS(ref Chip))
                return;

            if ((Chip.mDevice.Enable & 0x03) != 0x03)
                return;

            if (HAL_Dev_Get_Last_AValid(ref Chip.mDevice) == 0)
            {
                als_invalid_count++;
                return;
            }

            // The return value is dropped; the call is made for its updates to mLux, Lux_OK and,
            // with Lux_Extend_Enable, the stored ratio.
            API_APP_Get_Last_mLUX(ref Chip);
            if (!Chip.mAPP_ALS_Setup.Lux_Extend_Enable)
            {
                // The ratio is C1 per C0 times 1000, so C0 400 and C1 100 give 250; a C0 of 0
                // stores 0 instead of dividing.
                if (Chip.mDevice.C0DATA == 0)
                    Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = 0;
                else
                    Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = (Chip.mDevice.C1DATA * 1000) / Chip.mDevice.C0DATA;
            }

            // Runs after the lux calculation, so a gain change only affects later readings.
            if (Chip.mAPP_ALS_Setup.Auto_Gain_Enable)
                APP_DEV_AutoGainALS(ref Chip);

            Process_ALS_Array(ref Chip);
        }

        /// <summary>
        /// Unlike the prox array, this one does not wrap: the index stops at the last slot, so once
        /// the array is full each new sample overwrites only the final entry.
        /// </summary>
        public void Process_ALS_Array(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mArray.ALS_Array_Len > 1)
            {
                Chip.mArray.C0Data_Array[Chip.mArray.ALS_Array_Index] = Chip.mDevice.C0DATA;
                Chip.mArray.C1Data_Array[Chip.mArray.ALS_Array_Index] = Chip.mDevice.C1DATA;
                if (Chip.mArray.ALS_Array_Index + 1 < Chip.mArray.ALS_Array_Len)
                    Chip.mArray.ALS_Array_Index++;
            }
        }

        /// <summary>
        /// Below 100 counts the gain steps up, and at or above 75 percent of full scale it steps
        /// down. A change costs a 200 ms sleep before the method returns true.
        /// </summary>
        public bool APP_DEV_AutoGainALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            bool Result = false;
            if (Chip.mDevice.C0DATA < 100)
                Result = APP_DEV_Inc_ALS_xGain(ref Chip);
            if (APP_DEV_CloseSaturation75(ref Chip, Chip.mDevice.C0DATA))
                Result = APP_DEV_Dec_ALS_xGain(ref Chip);
            if (Result)
                System.Threading.Thread.Sleep(200);
            return Result;
        }


        /// <summary>
        /// Gain ladder 1 → 8 → 16 → 120. Any value under 8 jumps to 8, and a value above 16 (120 at
        /// the top) returns false without a write.
        /// </summary>
        public bool APP_DEV_Inc_ALS_xGain(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte AGain = Chip.mDevice.ALS_xGain;
            if (AGain > 16) //Exception
                return false;
            else
            {
                if (AGain < 8)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
                else if (AGain < 16)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
                else
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 120);
                return true;
            }
        }
        /// <summary>
        /// Reverse ladder 120 → 16 → 8 → 1: values from 9 to 16 go to 8, values from 2 to 8 go to
        /// 1, and 1 returns false.
        /// </summary>
        public bool APP_DEV_Dec_ALS_xGain(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte AGain = Chip.mDevice.ALS_xGain;
            if (AGain == 1)
                return false;
            else
            {
                if (AGain > 16)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
                else if (AGain > 8)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
                else
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
                return true;
            }

        }

        /// <summary>
        /// True at or above the full count for the current ALS xTime, for example 1023 at xTime 1.
        /// </summary>
        public bool APP_DEV_Saturated(ref s_draderex_ALS_Prox_Chip Chip, ushort data)
        {
            uint Check = APP_DEV_Get_Max_ALS_Count(ref Chip);
            return (data >= Check);
        }

        /// <summary>
        /// Full count minus a quarter, computed with an integer shift: at xTime 37, 37887 - 9471 =
        /// 28416.
        /// </summary>
        public bool APP_DEV_CloseSaturation75(ref s_draderex_ALS_Prox_Chip Chip, ushort data)
        {
            uint Check = APP_DEV_Get_Max_ALS_Count(ref Chip);
            Check = Check - (Check >> 2);
            return (data >= Check);
        }

        /// <summary>
        /// Percent of full count, truncated: 90 percent at xTime 37 is 3409830 / 100 = 34098.
        /// Multiplying before dividing keeps the precision.
        /// </summary>
        public bool APP_DEV_CloseSaturation_P(ref s_draderex_ALS_Prox_Chip Chip, UInt32 percent, ushort data)
        {
            uint Check = APP_DEV_Get_Max_ALS_Count(ref Chip);
            Check = Check * percent / 100;
            return (data >= Check);
        }

        /// <summary>
        /// Same rule as the prox maximum: (37 &lt;&lt; 10) - 1 = 37887, and any xTime above 63
        /// gives 65535.
        /// </summary>
        public uint APP_DEV_Get_Max_ALS_Count(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mDevice.ALS_xTime > 0x3f)
                return ushort.MaxValue;
            else
                return (uint)((Chip.mDevice.ALS_xTime << 10) - 1);
        }

        /// <summary>
        /// Sets only DGF; the four-coefficient overload sets the rest.
        /// </summary>
        public void API_APP_Set_LUX_Coef(ref s_draderex_ALS_Prox_Chip Chip, int DGF)
        {
            Chip.mAPP_ALS_Setup.DGF = DGF;
        }


        /// <summary>
        /// The double is truncated, so 12.9 becomes 12.
        /// </summary>
        public void Set_LUX_Coef(ref s_draderex_ALS_Prox_Chip Chip, double DGF)
        {
            API_APP_Set_LUX_Coef(ref Chip, (int)DGF);
        }


        public void API_APP_Set_LUX_Coef(ref s_draderex_ALS_Prox_Chip Chip, int DGF, int CoefB, int CoefC, int CoefD)
        {
            API_APP_Set_LUX_Coef(ref Chip, DGF);
            Chip.mAPP_ALS_Setup.iCoefB = CoefB;
            Chip.mAPP_ALS_Setup.iCoefC = CoefC;
            Chip.mAPP_ALS_Setup.iCoefD = CoefD;
        }

        /// <summary>
        /// Computes from the cached counts, gain and integration time. When the calculation clears
        /// Lux_OK (zero C0, a saturated channel or a negative result), mLux keeps its previous
        /// value and that old value is returned.
        /// </summary>
        public int API_APP_Get_Last_mLUX(ref s_draderex_ALS_Prox_Chip Chip)
        {
            int L = API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF, Chip.mAPP_ALS_Setup.iCoefB, Chip.mAPP_ALS_Setup.iCoefC,
                         Chip.mAPP_ALS_Setup.iCoefD, Chip.mDevice.C0DATA, Chip.mDevice.C1DATA,
                         Chip.mDevice.ALS_xGain, APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime));
            if (!Chip.mAPP_ALS_Data.Lux_OK)
                return Chip.mAPP_ALS_Data.mLux;
            else
            {
                Chip.mAPP_ALS_Data.mLux = L;
                return L;
            }
        }

        /// <summary>
        /// These shortcut overloads fill in the stored coefficients and, unless passed, the current
        /// gain and integration time.
        /// </summary>
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, ushort C0Data, ushort C1Data)
        {
            return API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF, Chip.mAPP_ALS_Setup.iCoefB, Chip.mAPP_ALS_Setup.iCoefC,
                                  Chip.mAPP_ALS_Setup.iCoefD, C0Data, C1Data, Chip.mDevice.ALS_xGain, APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime));
        }
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, ushort C0Data, ushort C1Data, byte ALS_xGain, uint ALS_Time_us)
        {
            return API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF, Chip.mAPP_ALS_Setup.iCoefB, Chip.mAPP_ALS_Setup.iCoefC,
                         Chip.mAPP_ALS_Setup.iCoefD, C0Data, C1Data, ALS_xGain, ALS_Time_us);
        }

        /// <summary>
        /// Returns 0 with Lux_OK false for a zero C0, a saturated C1, a saturated C0 without
        /// Lux_Extend_Enable, or a negative result. Otherwise it takes the larger of two linear
        /// channel combinations and scales it by 50 over DF. Example with gain 1, 100640 us, DGF
        /// 1000, CoefB 2000, CoefC 600, CoefD 1000, C0 500 and C1 100: DF 100, L1 6000000, L2
        /// 4000000, result 50 * 6000000 / 100 = 3000000.
        /// </summary>
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, int DGF, int CoefB, int CoefC, int CoefD, ushort C0Data, ushort C1Data, byte ALS_xGain, uint ALS_Time_us)
        {
            Chip.mAPP_ALS_Data.Lux_OK = false;
            if (C0Data == 0)
                return 0;
            else if (APP_DEV_Saturated(ref Chip, C1Data))
                return 0;

            // A DF that comes out as 0 after integer division is forced to 1, so the final
            // division never divides by 0; for example, gain 1, 2720 us and DGF 5000 give 0, which
            // is stored as 1.
            int DF = (ALS_xGain * (int)ALS_Time_us) / DGF;
            if (DF == 0)
                DF = 1;

            int L1 = 0;
            int L2 = 0;
            L1 = 20 * ((1000 * C0Data) - (CoefB * C1Data));
            L2 = 20 * ((CoefC * C0Data) - (CoefD * C1Data));

            Chip.mAPP_ALS_Data.Lux_Extended = false;
            // At 75 percent of saturation with extension on, C0 is no longer used: the result
            // comes from C1 and the ratio kept from an earlier reading, and Lux_Extended is set.
            // Below that level the ratio is refreshed as C0 per C1 times 1000 whenever C1 is
            // nonzero.
            if (Chip.mAPP_ALS_Setup.Lux_Extend_Enable)
            {
                if (APP_DEV_CloseSaturation75(ref Chip, C0Data))
                {
                    L1 = 20 * (Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 - CoefB) * C1Data;
                    L2 = 0;
                    Chip.mAPP_ALS_Data.Lux_Extended = true;
                }
                else
                {
                    if (C1Data > 0)
                        Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = (C0Data * 1000) / C1Data;
                }
            }
            else if (APP_DEV_Saturated(ref Chip, C0Data))
                return 0;


            if (L2 > L1)
                L1 = L2;

            if (L1 < 0)
                return 0;

            // Above 10000000 the value is divided by DF before the multiply by 50, which keeps the
            // product inside int range. At or below that limit, multiplying first keeps precision:
            // 50 * 10000000 is 500000000, well under int.MaxValue.
            if (L1 > 10000000)
                L1 = 50 * (L1 / DF);
            else
                L1 = (50 * L1) / DF;

            Chip.mAPP_ALS_Data.Lux_OK = true;
            return L1;

        }

        /// <summary>
        /// Records whether the new C0 is above the previous reference, then makes C0 the new
        /// reference. The window is set from C0 minus percent to C0 plus twice percent: with
        /// percent 50 and C0 1000, delta is 500, high 2000 and low 500. A C0 of 8 or less uses a
        /// fixed window of 0 to 8.
        /// </summary>
        private void API_APP_Set_ALS_Thresholds(ref s_draderex_ALS_Prox_Chip Chip, UInt32 percent)
        {
            UInt16 Last_ALS = Chip.mDevice.C0DATA;
            if (Last_ALS > Chip.mAPP_ALS_Data.Last_ALS_Threshold)
                Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi = true;
            else
                Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi = false;
            Chip.mAPP_ALS_Data.Last_ALS_Threshold = Last_ALS;

            UInt32 delta = Chip.mAPP_ALS_Data.Last_ALS_Threshold * percent / 100;
            UInt32 HiTh;
            UInt32 LoTh;
            if (Last_ALS > 8)
            {
                HiTh = Chip.mAPP_ALS_Data.Last_ALS_Threshold + (delta * 2);
                LoTh = Chip.mAPP_ALS_Data.Last_ALS_Threshold - (delta);
            }
            else
            {
                HiTh = 8; // First interrupt for some reason
                LoTh = 0;
            }

            // The high bound is clamped to the maximum count. A low bound above the maximum, as
            // when a percent over 100 makes the uint subtraction wrap, becomes 0.
            UInt32 max = APP_DEV_Get_Max_ALS_Count(ref Chip);
            if (HiTh > max)
                HiTh = max;
            if (LoTh > max)
                LoTh = 0;

            HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, (UInt16)HiTh, (UInt16)LoTh);

        }

        private int API_APP_Get_Last_ALS_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return HAL_Dev_Get_Last_AINT(ref Chip.mDevice);
        }

        private void API_APP_Clear_ALS_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Clear_ALS_Interrupt();
        }

        /// <summary>
        /// Allocates both channel arrays at len and restarts the index; a length above 1 enables
        /// storage in Process_ALS_Array.
        /// </summary>
        public void API_APP_Set_ALS_Array_Len(ref s_draderex_ALS_Prox_Chip Chip, int len)
        {
            Chip.mArray.ALS_Array_Len = len;
            Chip.mArray.ALS_Array_Index = 0;
            Chip.mArray.C0Data_Array = new UInt16[len];
            Chip.mArray.C1Data_Array = new UInt16[len];
        }

        ///////////////////////////////

        public double API_APP_Get_Total_Time_ms(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // The three phases are summed in microseconds and divided by 1000 once at the end, and
            // with power off the result is 1. Example with Enable 0x0F, ALS xTime 37, prox xTime
            // 1, 8 pulses, wait xTime 1 and Config 0: (2720 + 100640 + 2850.64 + 2720) / 1000 =
            // 108.93.
            double als_ms = 0;
            double prox_ms = 0;
            double wait_ms = 0;

            if ((Chip.mDevice.Enable & 0x01) == 0)
                return 1;

            if ((Chip.mDevice.Enable & 0x02) != 0)
                als_ms = APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime);

            if ((Chip.mDevice.Enable & 0x04) != 0)
            {
                prox_ms = APP_Dev_Get_Prox_Time_us(ref Chip);
                // Each pulse adds 16.33 us, so 8 pulses add 130.64.
                prox_ms = prox_ms + (Chip.mDevice.Prox_Pulse * 16.33);
            }

            if ((Chip.mDevice.Enable & 0x08) != 0)
            {
                int wlong = 1;
                // Any nonzero Config byte multiplies the wait by 12, not only one particular bit.
                if (Chip.mDevice.Config != 0)
                    wlong = 12;
                wait_ms = APP_Dev_Get_Wait_Time_us(ref Chip) * wlong;
            }

            // Min_Integ_Time_us is added once on top of the enabled phases.
            double total_ms = (Chip.mAPP_Setup.Min_Integ_Time_us + als_ms + prox_ms + wait_ms) / 1000;
            return (total_ms);
        }

        /// <summary>
        /// Trimmed mean: drops one lowest and one highest value and averages the rest with integer
        /// division. For example, 10, 12, 50, 11 sum to 83; removing 10 and 50 leaves 23, and 23 /
        /// 2 = 11. len must be above 2 because the divisor is len - 2, and only the first len
        /// entries are read.
        /// </summary>
        private ushort APP_UTIL_Filter_Array_MaxMin(int len, UInt16[] array)
        {
            int i;
            ushort ret = 0;
            int min = 0;
            int max = 0;
            int sum = 0;

            for (i = 0; i < len; i++)
            {
                if (i == 0)
                {
                    min = array[i];
                    max = array[i];
                }
                else
                {
                    // The else-if is enough, because a value below the running minimum cannot also
                    // exceed the running maximum.
                    if (array[i] < min)
                        min = array[i];
                    else if (array[i] > max)
                        max = array[i];
                }
                sum += array[i];
            }
            sum -= min + max;
            ret = (ushort)(sum / (len - 2));
            return ret;
        }

        /// <summary>
        /// Rounds to the nearest step, because 1360 is half of 2720: 100000 us gives 101360 / 2720
        /// = 37. An input below one step gives 1, and one above 255 steps gives 256.
        /// </summary>
        public uint APP_Util_Conv_us_xTime(ref s_draderex_ALS_Prox_Chip Chip, uint time_us)
        {

            if (time_us < Chip.mAPP_Setup.Min_Integ_Time_us)
                return 1;
            else if (time_us > Chip.mAPP_Setup.Min_Integ_Time_us * 255)
                return (256);
            else
                return ((time_us + 1360) / Chip.mAPP_Setup.Min_Integ_Time_us);
        }

        /// <summary>
        /// Exact scaling back: 37 steps are 100640 us.
        /// </summary>
        public uint APP_Util_Conv_xTime_us(ref s_draderex_ALS_Prox_Chip Chip, uint xTime)
        {
            return xTime * Chip.mAPP_Setup.Min_Integ_Time_us;
        }


        //ALS
        public uint APP_Dev_Get_ALS_Time_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_ALS_xTime(ref Chip.mDevice)));
        }

        /// <summary>
        /// A round trip through the two conversions can shift the time: a request for 100000 us
        /// reads back as 100640.
        /// </summary>
        public void APP_Dev_Set_ALS_Time_us(ref s_draderex_ALS_Prox_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_ALS_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        //Prox
        public uint APP_Dev_Get_Prox_Time_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Prox_xTime(ref Chip.mDevice)));
        }

        public void APP_Dev_Set_Prox_Time_us(ref s_draderex_ALS_Prox_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Prox_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        //Wait
        public uint APP_Dev_Get_Wait_Time_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Wait_xTime(ref Chip.mDevice)));
        }

        public void APP_Dev_Set_Wait_Time_us(ref s_draderex_ALS_Prox_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Wait_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        /// <summary>
        /// The per-pulse length is 0.5 + 2720 * 6 / 1024 = 16.4375, truncated to 16 before the
        /// multiply, so 8 pulses give 128 us.
        /// </summary>
        public uint APP_DEV_Get_Prox_Pulse_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            double T = (double)(0.5 + ((Chip.mAPP_Setup.Min_Integ_Time_us) * 6.0 / 1024));
            return (uint)(HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice) * (uint)T);

        }

        ///////////////////////////////
        /// Process Data from Chip

        public void Process_Last_ALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Wrapping restarts at SAMPLES rather than 0, which keeps last - SAMPLES in range for
            // the window readers; after a wrap the write lands at 32 and the index becomes 33.
            if (m_ALS_Index >= LOGMAX)
                m_ALS_Index = SAMPLES;

            m_CH0_Arr[m_ALS_Index] = Chip.mDevice.C0DATA;
            m_CH1_Arr[m_ALS_Index++] = Chip.mDevice.C1DATA;

            // Statistics are recomputed on every call over the SAMPLES entries that end at the new
            // index.
            Calc_Stats(SAMPLES, m_ALS_Index, m_CH0_Arr, ref m_Last_CH0_Stats);
            Calc_Stats(SAMPLES, m_ALS_Index, m_CH1_Arr, ref m_Last_CH1_Stats);
        }

        public bool Process_Last_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            int pin = (int)Chip.mDevice.Prox;

            if (m_Prox_Index >= LOGMAX)
                m_Prox_Index = SAMPLES;

            m_ProxPreArr[m_Prox_Index] = pin;
            Chip.mDevice.Prox = (ushort)pin;

            int filt = pin;

            // IIR averages the new raw count with the previous PRE_SAMPLES - 1 filtered outputs,
            // and FIR averages it with the previous raw counts. Both start only once the index
            // exceeds PRE_SAMPLES. IIR example: raw 100 with earlier outputs 95, 90 and 80 gives
            // 365 / 4 = 91.
            if (m_Prox_PrefilterIIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                        filt = filt + m_ProxArr[m_Prox_Index - i];
                    filt /= PRE_SAMPLES;
                }
            }
            else if (m_Prox_PrefilterFIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                        filt = filt + m_ProxPreArr[m_Prox_Index - i];
                    filt /= PRE_SAMPLES;
                }
            }
            else
                filt = pin;

            // The filtered value is stored before the I2C check, so a failed transfer still
            // advances the index but returns false with the statistics unchanged.
            m_Last_ProxFilter = filt;
            m_ProxArr[m_Prox_Index++] = filt;

            if (!HAL_I2C_Get_Last_I2C_Status())
                return false;

            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            return true;
        }

        // Helper Functions
        private void Write_Enable_Mask(ref s_draderex_ALS_Prox_Chip Chip, byte mask, byte data)
        {
            // Read-modify-write on the cached Enable byte: clears the masked bits, then ORs in
            // data limited to the mask. For example, Enable 0x07 with mask 0x02 and data 0 writes
            // 0x05.
            byte bb = Chip.mDevice.Enable;
            bb = (byte)(bb & (~mask));
            data = (byte)(data & mask);
            bb |= data;
            HAL_Dev_Set_Enable(ref Chip.mDevice, bb);
        }

        // Helper Functions - Byte Level Abstractions
        public void Set_Power_On(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            // Each setter takes bit 0 of y and shifts it to the position of its own enable bit.
            Write_Enable_Mask(ref Chip, 0x01, (byte)(y & 0x01));
        }

        public void Set_ALS_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x02, (byte)((y & 0x01) << 1));
        }

        public void Set_Prox_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x04, (byte)((y & 0x01) << 2));
        }

        public void Set_Wait_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x08, (byte)((y & 0x01) << 3));
        }

        public void Set_ALS_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x10, (byte)((y & 0x01) << 4));
        }

        public void Set_Prox_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x20, (byte)((y & 0x01) << 5));
        }

        public void Set_Sleep_After_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x40, (byte)((y & 0x01) << 6));
        }

        public byte Get_Power_On(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // The getters read Enable from the device and return the masked bit unshifted, so
            // Get_ALS_Enable gives 0 or 2; the *B wrappers compare with 0 to produce a bool.
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x01);
        }

        public byte Get_ALS_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x02);
        }

        public byte Get_Prox_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x04);
        }

        public byte Get_Wait_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x08);
        }

        public byte Get_ALS_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x10);
        }

        public byte Get_Prox_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x20);
        }

        public byte Get_Sleep_After_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 0x40);
        }

        public bool Get_ALS_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_ALS_Interrupt_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_ALS_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_ALS_Interrupt_Enable(ref Chip, 1);
            else
                Set_ALS_Interrupt_Enable(ref Chip, 0);
        }


        public bool Get_Prox_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_Prox_Interrupt_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_Prox_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Prox_Interrupt_Enable(ref Chip, 1);
            else
                Set_Prox_Interrupt_Enable(ref Chip, 0);
        }

        public bool Get_Sleep_After_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_Sleep_After_Interrupt_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_Sleep_After_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Sleep_After_Interrupt_Enable(ref Chip, 1);
            else
                Set_Sleep_After_Interrupt_Enable(ref Chip, 0);
        }


        public bool Get_Wait_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_Wait_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_Wait_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Wait_Enable(ref Chip, 1);
            else
                Set_Wait_Enable(ref Chip, 0);
        }

        public bool Get_ALS_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_ALS_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_ALS_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_ALS_Enable(ref Chip, 1);
            else
                Set_ALS_Enable(ref Chip, 0);
        }


        public bool Get_Prox_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_Prox_Enable(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_Prox_EnableB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Prox_Enable(ref Chip, 1);
            else
                Set_Prox_Enable(ref Chip, 0);
        }


        public bool Get_Power_OnB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Get_Power_On(ref Chip) == 0)
                return false;
            else
                return true;
        }

        public void Set_Power_OnB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Power_On(ref Chip, 1);
            else
                Set_Power_On(ref Chip, 0);
        }

        /// <summary>
        /// Wait-long and the two Lowered flags go straight to their own HAL setters instead of
        /// through the Enable mask.
        /// </summary>
        public bool Get_Wait_LongB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_Wait_Long(ref Chip.mDevice) == 0)
                return false;
            else
                return true;
        }

        public void Set_Wait_LongB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
        }

        public bool Get_Prox_Drive_LoweredB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_Prox_Drive_Lowered(ref Chip.mDevice) == 0)
                return false;
            else
                return true;
        }

        public void Set_Prox_Drive_LoweredB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_Prox_Drive_Lowered(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Prox_Drive_Lowered(ref Chip.mDevice, 0);
        }

        public bool Get_ALS_Gain_LoweredB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_ALS_Gain_Lowered(ref Chip.mDevice) == 0)
                return false;
            else
                return true;
        }

        public void Set_ALS_Gain_LoweredB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_ALS_Gain_Lowered(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_ALS_Gain_Lowered(ref Chip.mDevice, 0);
        }

        /// <summary>
        /// Register values 0, 1 and 2 map to their names, and 3 or anything else reports Both.
        /// </summary>
        public string Get_Prox_Diode_Type(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte index = HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice);
            switch (index)
            {
                case 0:
                    return "Neither";
                case 1:
                    return "CH0";
                case 2:
                    return "CH1";
                default:
                    return "Both";
            }
        }
        /// <summary>
        /// Any string other than Neither, CH0 or Both, including CH1, selects register value 2.
        /// </summary>
        public void Set_Prox_Diode_Type(ref s_draderex_ALS_Prox_Chip Chip, string value)
        {
            string newLine = value;

            switch (newLine)
            {
                case "Neither":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "CH0":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 1);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "Both":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 3);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                default:
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
            }
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        /// <summary>
        /// Moves the prox power index one step to keep the count between 200 and 900. Above 900 it
        /// steps down, but not below 0; below 200 it steps up, but not above 9; after a change it
        /// sleeps 15 ms and returns true. Example: 100 mA with 8 pulses is index 6, and a count of
        /// 950 moves it to index 5 (100 mA, 4 pulses). A count of 0 changes nothing.
        /// </summary>
        public bool AutoPowerProx(ref s_draderex_ALS_Prox_Chip Chip)
        {
            ushort prox = Chip.mDevice.Prox;

            if (0 == prox)
            {
                m_ProxIndexChanged = false;
                return false;
            }

            byte index = Get_Prox_Power_Index(ref Chip);
            const int MAX_DECREMENT = 0;
	        const int MAX_INCREMENT = 9;

            const int INC_THRESH = 200; //inc when prox < 200
            const int DEC_THRESH = 900; //dec when prox > 900

            if (prox > DEC_THRESH && index > MAX_DECREMENT)
            {
                if (index > 0) 
                    index -= 1;

                Set_Prox_Power2(ref Chip, index);

		        m_ProxIndexChanged = true;
				
                System.Threading.Thread.Sleep(15);
                return true;
            }
	
	        if (prox < INC_THRESH && index < MAX_INCREMENT)
	        {
		        if (index < MAX_INCREMENT)
           		    index += 1;

                Set_Prox_Power2(ref Chip, index);

                m_ProxIndexChanged = true;
				
                System.Threading.Thread.Sleep(15);
		        return true;
	        }

	        m_ProxIndexChanged = false;
	        return false;
        }

        // Returns estimated relative distance to object
        // Can be used with LED + ALS adjusted for linearity (open loop)
        public double Calc_Relative_Distance(ref s_draderex_ALS_Prox_Chip Chip, UInt32 Prox)
        {
            // Distance is 2048 * 1024 * Prox_xTime divided by the power-adjusted prox, then
            // halved. Example with index 6, prox 500 and xTime 1: Pwr 16000, and 2097152 / 16000 /
            // 2 = 65.536. A prox of 0 makes Pwr 0 and the result positive infinity.
            double Pwr = Calc_Ref_Power(ref Chip, Prox);
            double Rel_Dist_Inv = 1 / Pwr;
            double Rel_Dist_MM = Rel_Dist_Inv * 2048 * 1024 * Chip.mDevice.Prox_xTime;
            Rel_Dist_MM /= 2;
            return Rel_Dist_MM;
        }


        // Returns the Prox count, adjusted to relative power used
        public UInt32 Calc_Ref_Power(ref s_draderex_ALS_Prox_Chip Chip, UInt32 Prox)
        {
            // Scales prox by 2 to the power of (11 minus the power index), so counts taken at
            // lower power weigh more: index 6 multiplies by 32 and index 11 by 1.
            byte Index = Get_Prox_Power_Index(ref Chip);
            UInt32 Pwr = Power2(11 - Index);
            return Prox * Pwr;
        }

        /// <summary>
        /// An exponent of zero or less returns 1, because the loop does not run.
        /// </summary>
        private UInt32 Power2(int exp)
        {
            UInt32 ret = 1;
            for (int i = 0; i < exp; i++)
                ret *= 2;
            return ret;
        }


        /// <summary>
        /// Reads back the index that Set_Prox_Power2 writes. Below 75 mA the drive alone gives
        /// index 0, 1 or 2; at 75 mA or more, pulse counts 1, 2, 4 through 128 and then 255 give
        /// indexes 3 to 11. Values between table entries round down, so 100 mA with 10 pulses reads
        /// as index 6.
        /// </summary>
        public byte Get_Prox_Power_Index(ref s_draderex_ALS_Prox_Chip Chip)
        {
            int ma = Chip.mDevice.Prox_Drive_mA;
            if (ma < 20)  //12
                return 0;
            else if (ma < 35) //25
                return 1;
            else if (ma < 75) //50
                return 2;
            else
            {
                byte PPulse = Chip.mDevice.Prox_Pulse;
                byte ret = 0;

                if (PPulse == 255)
                    ret = 9;
                else if (PPulse >= 128)
                    ret = 8;
                else if (PPulse >= 64)
                    ret = 7;
                else if (PPulse >= 32)
                    ret = 6;
                else if (PPulse >= 16)
                    ret = 5;
                else if (PPulse >= 8)
                    ret = 4;
                else if (PPulse >= 4)
                    ret = 3;
                else if (PPulse >= 2)
                    ret = 2;
                else
                    ret = 1;
                return (byte)(ret + 2);
            }
        }

        /// <summary>
        /// Indexes above 11 are ignored. Indexes 0 to 2 vary the drive with one pulse, and 3 to 11
        /// hold 100 mA while doubling the pulse count from 1 to 128 and then 255. Each step roughly
        /// doubles drive times pulse count, which the 2 to the (11 minus index) scaling in
        /// Calc_Ref_Power offsets.
        /// </summary>
        public void Set_Prox_Power2(ref s_draderex_ALS_Prox_Chip Chip, byte index)
        {
            byte drv = 100;
            if (index > 11)
                return;

            byte ma = Chip.mDevice.Prox_Drive_mA;
            byte pulse = Chip.mDevice.Prox_Pulse;

            switch (index)
            {
                case 0:
                    //would be 12.5 but minium is 12 - better make 25
                    ma = 12;
                    pulse = 1;
                    break;
                case 1:
                    ma = 25;
                    pulse = 1;
                    break;
                case 2:
                    ma = 50;
                    pulse = 1;
                    break;
                case 3:
                    ma = drv;
                    pulse = 1;
                    break;
                case 4:
                    ma = drv;
                    pulse = 2;
                    break;
                case 5:
                    ma = drv;
                    pulse = 4;
                    break;
                case 6:
                    ma = drv;
                    pulse = 8;
                    break;
                case 7:
                    ma = drv;
                    pulse = 16;
                    break;
                case 8:
                    ma = drv;
                    pulse = 32;
                    break;
                case 9:
                    ma = drv;
                    pulse = 64;
                    break;
                case 10:
                    ma = drv;
                    pulse = 128;
                    break;
                case 11:
                    ma = drv;
                    pulse = 255;
                    break;
            }

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, ma);
            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, pulse);
        }
        /// <summary>
        /// Passes the same window (len entries ending at last) to each helper and fills Stats in
        /// place; the next overload returns a new struct instead.
        /// </summary>
        public void Calc_Stats(int len, int last, Int32[] Arr, ref sStats Stats)
        {
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
        }

        public sStats Calc_Stats(int len, int last, Int32[] Arr)
        {
            sStats Stats = new sStats();
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
            return Stats;
        }

        /// <summary>
        /// Copies the SAMPLES-long window that ends at last from m_ProxArr into a fresh array. With
        /// fewer than SAMPLES samples, the first last entries are copied and the rest stay 0; for
        /// example, last 40 copies entries 8 to 39.
        /// </summary>
        public void Gen_Prox_Arr(int last, ref Int32[] Prox)
        {
            Prox = new Int32[SAMPLES];
            int i;
            for (i = 0; i < SAMPLES; i++)
                Prox[i] = 0;

            if (last < SAMPLES)
            {
                for (i = 0; i < last; i++)
                    Prox[i] = m_ProxArr[i];
            }
            else
            {
                for (i = 0; i < SAMPLES; i++)
                    Prox[i] = m_ProxArr[last - SAMPLES + i];
            }
        }

        /// <summary>
        /// Applies the SAMPLES window to m_LogArr, reading C0DATA from each logged chip snapshot.
        /// </summary>
        public void Gen_C0DATA_Arr(int count, ref Int32[] C0DATA)
        {
            Gen_C0DATA_Arr(SAMPLES, count, m_LogArr, ref C0DATA);
        }

        /// <summary>
        /// Same window rule as Gen_Prox_Arr, applied to log entries.
        /// </summary>
        public void Gen_C0DATA_Arr(int len, int last, cTSL2771_APP.sLog[] log, ref Int32[] C0DATA)
        {
            C0DATA = new Int32[len];
            int i;
            for (i = 0; i < len; i++)
                C0DATA[i] = 0;

            if (last < len)
            {
                for (i = 0; i < last; i++)
                    C0DATA[i] = log[i].Chip.mDevice.C0DATA;
            }
            else
            {
                for (i = 0; i < len; i++)
                    C0DATA[i] = log[last - len + i].Chip.mDevice.C0DATA;
            }
        }

        public void Gen_C1DATA_Arr(int count, ref Int32[] C1DATA)
        {
            Gen_C1DATA_Arr(SAMPLES, count, m_LogArr, ref C1DATA);
        }

        public void Gen_C1DATA_Arr(int len, int last, cTSL2771_APP.sLog[] log, ref Int32[] C1DATA)
        {
            C1DATA = new Int32[len];
            int i;
            for (i = 0; i < len; i++)
                C1DATA[i] = 0;

            if (last < len)
            {
                for (i = 0; i < last; i++)
                    C1DATA[i] = log[i].Chip.mDevice.C1DATA;
            }
            else
            {
                for (i = 0; i < len; i++)
                    C1DATA[i] = log[last - len + i].Chip.mDevice.C1DATA;
            }
        }

        /// <summary>
        /// Writes entry lastcount, and returns false once lastcount reaches userLogMax; entry 0
        /// resets the log start time. ProxDist comes from the average prox over the window. ProxOK
        /// is classified in this order: average at or above 1023 is Saturated, below 50 is Low, at
        /// or above 973 is High, zero stdev is Stdev0, and anything else is Good; an average of
        /// 1000 is High.
        /// </summary>
        public bool Log_Data(ref s_draderex_ALS_Prox_Chip Chip, int lastcount, string text1, string text2, string testname)
        {
            if (lastcount >= userLogMax)
                return false;

            DateTime CurTime = DateTime.Now;
            if (lastcount == 0)
                m_LogStart = CurTime;
            TimeSpan LTime = CurTime - m_LogStart;
            double Seconds = LTime.TotalMilliseconds;

            // Config is refreshed from the device before the chip is stored, so the logged
            // snapshot carries the current Config.
            Chip.mDevice.Config = HAL_Dev_Get_Config(ref Chip.mDevice);

            m_LogArr[lastcount].Time = CurTime;
            m_LogArr[lastcount].DTime = Seconds;
            m_LogArr[lastcount].Chip = Chip;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;

            double Dist = Calc_Relative_Distance(ref Chip, m_LogArr[lastcount].Chip.mDevice.Prox);
            Dist = Calc_Relative_Distance(ref Chip, (UInt32)m_Last_ProxStats.Avg);

            m_LogArr[lastcount].ProxDist = Dist;

            if (m_Last_ProxStats.Avg >= 1023)
                m_LogArr[lastcount].ProxOK = (int)eProxStatus.Saturated;
            else if (m_Last_ProxStats.Avg < 50)
                m_LogArr[lastcount].ProxOK = (int)eProxStatus.Low;
            else if (m_Last_ProxStats.Avg >= 973)
                m_LogArr[lastcount].ProxOK = (int)eProxStatus.High;
            else if (m_Last_ProxStats.Stdev == 0)
                m_LogArr[lastcount].ProxOK = (int)eProxStatus.Stdev0;
            else
                m_LogArr[lastcount].ProxOK = (int)eProxStatus.Good;

            m_LogArr[lastcount].Caliper = m_Last_Caliper;
            return true;
        }

        /// <summary>
        /// Each *_Header lists its columns in the same order that the matching *_to_Text method
        /// writes them, so headers and rows stay aligned.
        /// </summary>
        public string Main_ALS_Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," + ALS_Header(ref Chip) + "," + Prox_Header(ref Chip);
        }
        public string ALS_Prox_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            string ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + ALS_Device_to_Text(ref Chip, m_LogArr[i]);
            ret += "," + Prox_Device_to_Text(ref Chip, m_LogArr[i]);
            return ret;
        }

        public string Main_ALS_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," + ALS_Header(ref Chip);
        }
        public string ALS_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            string ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + ALS_Device_to_Text(ref Chip, m_LogArr[i]);
            return ret;
        }
        public string Main_Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," + Prox_Header(ref Chip);
        }
        public string Prox_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            string ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + Prox_Device_to_Text(ref Chip, m_LogArr[i]);
            return ret;
        }


        public string Main_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return "Sample,Device,EEPROM_ID,DeltaTime,Ratio,CalLux,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
        }

        /// <summary>
        /// Mixes two sources: sample time, ratio, lux and labels come from the log entry, while
        /// Enable, wait time, ID and Rev come from the live Chip passed in. An empty EEPROM_ID on
        /// the shared active device is replaced with None before use.
        /// </summary>
        public string Main_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            string ret;
            ret = i.ToString();
            ret = ret + ',' + Get_PartName();
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "")
                MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            ret = ret + ',' + MB2_API.Active_Device.Flags.EEPROM_ID;
            ret = ret + ',' + m_LogArr[i].DTime.ToString("F0");
            ret = ret + ',' + m_LogArr[i].Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000.ToString("F3");
            ret = ret + ',' + m_LogArr[i].Chip.mAPP_ALS_Data.mLux.ToString();
            ret = ret + ",0x" + Chip.mDevice.Enable.ToString("x2");
            ret = ret + ',' + (APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.Wait_xTime) / 1000.0).ToString("F1");
            ret = ret + ",0x" + Chip.mDevice.ID.ToString("x2");
            ret = ret + ",0x" + Chip.mDevice.Rev.ToString("x2");
            // Text1 and Text2 go through QuoteText, while TestName is written as it is.
            ret = ret + ',' + m_Util.QuoteText(m_LogArr[i].Text1);
            ret = ret + ',' + m_Util.QuoteText(m_LogArr[i].Text2);
            ret = ret + ',' + m_LogArr[i].TestName;
            return ret;
        }

        public string ALS_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            string ret;
            ret = "xGain,ATIME_ms,AILT,AIHT,C0DATA,C1DATA";
            if (APP_DEV_Is_T2x72(ref Chip))
                ret = ret + ",SAI,AGL";
            return ret;
        }

        /// <summary>
        /// The two extra columns appear only for *72 parts, matching ALS_Header.
        /// </summary>
        public string ALS_Device_to_Text(ref s_draderex_ALS_Prox_Chip Chip, cTSL2771_APP.sLog Log)
        {
            string ret;
            ret = Log.Chip.mDevice.ALS_xGain.ToString();
            ret = ret + ',' + (APP_Util_Conv_xTime_us(ref Chip, Log.Chip.mDevice.ALS_xTime) / 1000.0).ToString("F1");
            ret = ret + ',' + Log.Chip.mDevice.AILT.ToString();
            ret = ret + ',' + Log.Chip.mDevice.AIHT.ToString();
            ret = ret + ',' + Log.Chip.mDevice.C0DATA.ToString();
            ret = ret + ',' + Log.Chip.mDevice.C1DATA.ToString();
            if (APP_DEV_Is_T2x72(ref Chip))
            {
                ret = ret + ',' + ((Log.Chip.mDevice.Enable & 0x40) >> 5).ToString();
                ret = ret + ',' + ((Log.Chip.mDevice.Config & 0x04) >> 2).ToString();
            }

            return ret;
        }

        public string Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            string ret;
            ret = "PDrive";
            if (APP_DEV_Is_T2x72(ref Chip))
                ret = ret + ",PGain,PValid,PSat,PDL,OPP";

            ret = ret + ",PPulse,PDiode,POffset,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK,Caliper";
            return ret;
        }

        /// <summary>
        /// POffset is the low 7 bits of the offset register and OPP is its bit 7; the status
        /// columns come from the logged Status byte.
        /// </summary>
        public string Prox_Device_to_Text(ref s_draderex_ALS_Prox_Chip Chip, cTSL2771_APP.sLog Log)
        {
            string ret;
            ret = Log.Chip.mDevice.Prox_Drive_mA.ToString();
            if (APP_DEV_Is_T2x72(ref Chip))
            {
                ret = ret + ',' + Log.Chip.mDevice.Prox_xGain.ToString();
                ret = ret + ',' + ((Log.Chip.mDevice.Status & 0x02) >> 1).ToString();
                ret = ret + ',' + ((Log.Chip.mDevice.Status & 0x04) >> 2).ToString();
                ret = ret + ',' + ((Log.Chip.mDevice.Status & 0x40) >> 5).ToString();
                ret = ret + ',' + ((Log.Chip.mDevice.Prox_rOffset & 0x80) >> 7).ToString();
            }
            ret = ret + ',' + Log.Chip.mDevice.Prox_Pulse.ToString();
            ret = ret + ',' + Log.Chip.mDevice.Prox_rDiode.ToString();
            ret = ret + ',' + (Log.Chip.mDevice.Prox_rOffset & 0x7F).ToString();
            ret = ret + ',' + Log.Chip.mDevice.PILT.ToString();
            ret = ret + ',' + Log.Chip.mDevice.PIHT.ToString();
            ret = ret + ',' + Log.Chip.mDevice.Prox.ToString();
            ret = ret + ',' + Log.ProxFilter.ToString("F1");
            ret = ret + ',' + Log.ProxAvg.ToString("F1");
            ret = ret + ',' + Log.ProxStdev.ToString("F1");
            if (Log.ProxOK == (int)eProxStatus.Good)
                ret += ",ProxOK";
            else if (Log.ProxOK == (int)eProxStatus.Saturated)
                ret += ",ProxSaturated";
            else if (Log.ProxOK == (int)eProxStatus.Low)
                ret += ",ProxLow";
            else if (Log.ProxOK == (int)eProxStatus.High)
                ret += ",ProxHigh";
            else if (Log.ProxOK == (int)eProxStatus.Stdev0)
                ret += ",ProxStdev0";
            ret = ret + ',' + Log.Caliper.ToString("F1");

            return ret;
        }

        /// <summary>
        /// Writes one header, optionally stamped with the current time in round-trip format, then
        /// one row for each log index from 0 to count - 1.
        /// </summary>
        public void ALS_Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, Boolean includeDate = true)
        {
            string header = Main_ALS_Prox_Header(ref Chip);
            if (includeDate) header = header + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);
            for (int i = 0; i < count; i++)
                Out.Add(ALS_Prox_Log_to_Text(ref Chip, i));
        }

        /// <summary>
        /// Keeps only rows whose TestName matches exactly; the header is added even when no row
        /// matches.
        /// </summary>
        public void ALS_Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, string test, int count, ref ArrayList Out, Boolean includeDate = true)
        {
            string header = Main_ALS_Prox_Header(ref Chip);
            if (includeDate) header = header + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);
            for (int i = 0; i < count; i++)
                if (test == m_LogArr[i].TestName)
                    Out.Add(ALS_Prox_Log_to_Text(ref Chip, i));
        }

        public void ALS_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, Boolean includeDate = true)
        {
            string header = Main_ALS_Header(ref Chip);
            if (includeDate) header = header + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);
            for (int i = 0; i < count; i++)
                Out.Add(ALS_Log_to_Text(ref Chip, i));
        }

        public void Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, Boolean includeDate = true)
        {
            string header = Main_Prox_Header(ref Chip);
            if (includeDate) header = header + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);
            for (int i = 0; i < count; i++)
                Out.Add(Prox_Log_to_Text(ref Chip, i));
        }

        /// <summary>
        /// Steps the pulse count by 1 up to 16, by 4 up to 64, then by 16. The step 240 + 16 = 256
        /// is written as 255, and the step after 255 wraps to 1. Returns true on reset or wrap; for
        /// example, 60 → 64 → 80.
        /// </summary>
        public bool Next_Prox_Pulse(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return true;
            }
            else
            {
                int P = Chip.mDevice.Prox_Pulse;

                if (P < 16)
                    P = P + 1;
                else if (P < 64)
                    P = P + 4;
                else
                    P = P + 16;

                if (P == 256)
                    P = 255;

                if (P > 255)
                {
                    HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                    return true;
                }
                else
                {
                    HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)P);
                    return false;
                }
            }
        }

        //Prox Pulse2 - to match LED slider values
        public int Next_Prox_PulseS2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Sequence 1, 2, 4, 6, 8, 12, 16, 24, 32, 48, 64, 96, 128, 192, 255, then back to 1.
            // Returns 16 on reset, -1 when it wraps to 1, and 0 otherwise; a value between steps
            // jumps to the next listed one.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return 16;
            }
            else
            {
                byte P = Chip.mDevice.Prox_Pulse;
                byte res;
                if (P < 2)
                    res = 2;
                else if (P < 2)
                    res = 3;
                else if (P < 4)
                    res = 4;
                else if (P < 6)
                    res = 6;
                else if (P < 8)
                    res = 8;
                else if (P < 12)
                    res = 12;
                else if (P < 16)
                    res = 16;
                else if (P < 24)
                    res = 24;
                else if (P < 32)
                    res = 32;
                else if (P < 48)
                    res = 48;
                else if (P < 64)
                    res = 64;
                else if (P < 96)
                    res = 96;
                else if (P < 128)
                    res = 128;
                else if (P < 192)
                    res = 192;
                else if (P < 255)
                    res = 255;
                else
                    res = 1;
				
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, res);

                if (res == 1)
                    return -1;

                return 0;
            }
        }

        //Prox Pulse2 - to match LED slider values
        public int Next_Prox_Pulse2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Doubling sequence 1, 2, 4, 8, 16, 32, 64, 128, 255, then 1. Returns 9 on reset, -1
            // on wrap, and 0 otherwise.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return 9;
            }
            else
            {
                byte P = Chip.mDevice.Prox_Pulse;
                byte res;
                if (P < 2)
                    res = 2;
                else if (P < 2)
                    res = 3;
                else if (P < 4)
                    res = 4;
                else if (P < 8)
                    res = 8;
                else if (P < 16)
                    res = 16;
                else if (P < 32)
                    res = 32;
                else if (P < 64)
                    res = 64;
                else if (P < 128)
                    res = 128;
                else if (P < 255)
                    res = 255;
                else
                    res = 1;

                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, res);

                if (res == 1)
                    return -1;

                return 0;
            }
        }

        //Option 1 Prox Offset Register
        public Boolean Next_Prox_Offset15(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Walks from 0 to 127 with fine steps at the small end, then from 128 to 192 with bit
            // 7 set, then to 255. A value of 255 forces a reset to 0 on the next call. Any value
            // not in the chain jumps straight to 255, so 5 → 255 → 0. Returns true only when
            // resetting.
            byte O = Chip.mDevice.Prox_rOffset;

            if (O == 255)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
                return true;
            }
            else
            {

                if (O == 0)
                    O = 1;
                else if (O == 1)
                    O = 2;
                else if (O == 2)
                    O = 3;
                else if (O == 3)
                    O = 4;
                else if (O == 4)
                    O = 6;
                else if (O == 6)
                    O = 8;
                else if (O == 8)
                    O = 12;
                else if (O == 12)
                    O = 16;
                else if (O == 16)
                    O = 24;
                else if (O == 24)
                    O = 32;
                else if (O == 32)
                    O = 64;
                else if (O == 64)
                    O = 127;
                else if (O == 127)
                    O = 128;
                else if (O == 128)
                    O = 129;
                else if (O == 129)
                    O = 130;
                else if (O == 130)
                    O = 131;
                else if (O == 131)
                    O = 132;
                else if (O == 132)
                    O = 134;
                else if (O == 134)
                    O = 136;
                else if (O == 136)
                    O = 140;
                else if (O == 140)
                    O = 144;
                else if (O == 144)
                    O = 152;
                else if (O == 152)
                    O = 160;
                else if (O == 160)
                    O = 192;
                else
                    O = 255;

                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, O);
                return false;
            }
        }

        //Option 2 Prox Offset Register
        public Boolean Next_Prox_Offset2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Same scheme with power-of-two steps on each side of bit 7: 0, 1, 2, 4 through 64,
            // then 127, then 128, 129, 130, 132 through 192, then 255.
            byte O = Chip.mDevice.Prox_rOffset;

            if (O == 255)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
                return true;
            }
            else
            {

                if (O == 0)
                    O = 1;
                else if (O == 1)
                    O = 2;
                else if (O == 2)
                    O = 4;
                else if (O == 4)
                    O = 8;
                else if (O == 8)
                    O = 16;
                else if (O == 16)
                    O = 32;
                else if (O == 32)
                    O = 64;
                else if (O == 64)
                    O = 127;
                else if (O == 127)
                    O = 128;
                else if (O == 128)
                    O = 129;
                else if (O == 129)
                    O = 130;
                else if (O == 130)
                    O = 132;
                else if (O == 132)
                    O = 136;
                else if (O == 136)
                    O = 144;
                else if (O == 144)
                    O = 160;
                else if (O == 160)
                    O = 192;
                else
                    O = 255;

                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, O);
                return false;
            }
        }

        /// <summary>
        /// Steps the index from 0 to 9 through Set_Prox_Power2 and wraps to 0, returning true on
        /// the wrap. Indexes 10 and 11 are never reached this way, which matches the upper limit of
        /// 9 in AutoPowerProx.
        /// </summary>
        public Boolean Next_Prox_Power2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                Set_Prox_Power2(ref Chip, 0);
                return true;
            }
            else
            {
                byte O = Get_Prox_Power_Index(ref Chip);

                O++;
                if (O < 10)
                {
                    Set_Prox_Power2(ref Chip, O);
                    return false;
                }
                else
                {
                    Set_Prox_Power2(ref Chip, 0);
                    return true;
                }
            }
        }

        //Prox Drive
        public Boolean Next_Prox_Drive(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Drive ladder 12 → 25 → 50 → 100 → 12, returning true when it restarts at 12.
            if (reset)
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 12);
                return true;
            }
            else
            {
                int d = Chip.mDevice.Prox_Drive_mA;
                if (d >= 100)
                {
                    HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 12);
                    return true;
                }
                else
                {
                    if (d < 20)
                        d = 25;
                    else if (d < 40)
                        d = 50;
                    else
                        d = 100;

                    HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, (byte)d);
                    return false;
                }
            }
        }

        /// <summary>
        /// init starts the register at 0, and later calls count 1, 2, 3. From 3 it drops back to 2
        /// and returns true, so repeated calls then alternate between 2 and 3.
        /// </summary>
        public Boolean Next_Prox_Diode(ref s_draderex_ALS_Prox_Chip Chip, bool init)
        {
            byte diode = (byte)(Chip.mDevice.Prox_rDiode);

            if (init)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }
            else if (diode == 3)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }
            else
            {
                diode++;
                HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, diode);
                Get_Prox_Diode_Type(ref Chip);
                return false;
            }
        }
        //ATime
        public Boolean Next_ATime(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Reads the current time in whole milliseconds and jumps to the next level. With 2720
            // us steps, the chain from reset runs 2720, 10880, 48960, 100640, 201280 and 399840 us
            // (2, 10, 48, 100, 201 and 399 ms). From 399 it sleeps 500 ms, resets to 2700 us and
            // returns true.
            UInt32 A = APP_Dev_Get_ALS_Time_us(ref Chip) / 1000;

            if (reset)
            {
                APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
                System.Threading.Thread.Sleep(500);
                return true;
            }
            else
            {
                if (A < 10)
                    APP_Dev_Set_ALS_Time_us(ref Chip, 10000); //10
                else if (A < 25)
                    APP_Dev_Set_ALS_Time_us(ref Chip, 50000); //50
                else if (A < 75)
                    APP_Dev_Set_ALS_Time_us(ref Chip, 100000); //100
                else if (A < 150)
                    APP_Dev_Set_ALS_Time_us(ref Chip, 200000); //200)
                else if (A < 300)
                    APP_Dev_Set_ALS_Time_us(ref Chip, 400000); //400
                else
                {
                    System.Threading.Thread.Sleep(500);
                    APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
                    return true;
                }

                return false;
            }

        }
        //AGain
        public Boolean Next_AGain(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            // Gain ladder 1 → 8 → 16 → 120; any gain above 64 resets to 1 and returns true.
            byte AG = Chip.mDevice.ALS_xGain;

            if (AG > 64)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
                return true;
            }
            else
            {
                if (AG <= 4)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
                else if (AG <= 9.5)
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
                else
                    HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 120);
                return false;
            }
        }


    }

    /// <summary>
    /// Event types passed to Event_Handler: ALS interrupt, prox interrupt, prox saturation.
    /// </summary>
    public static class sEvent
    {
        /// <summary>
        /// APP_DEV_Process_Status passes one of these as the first argument of Event_Callback. The
        /// bool argument is the ALS high state for Aint, the detect mode for Prox and the
        /// saturation state for ProxSat.
        /// </summary>
        public const int Aint = 0;
        public const int Prox = 1;
        public const int ProxSat = 2;
    }

    /// <summary>
    /// Log_Data stores one of these as an int in sLog.ProxOK, and Prox_Device_to_Text maps it back
    /// to text.
    /// </summary>
    public enum eProxStatus { Good = 0, Saturated = 1, Low = 2, High = 3, Stdev0 = 4 }
}
