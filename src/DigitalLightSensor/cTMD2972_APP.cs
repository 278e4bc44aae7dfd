using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
#region cTMD2972_APP
    /// <summary>
    /// Every register access here goes through the HAL_Dev_*, HAL_I2C_* and HAL_Set_* calls
    /// inherited from cTMD2972_HAL. Per-chip state lives in the structure the caller passes by ref,
    /// while this instance holds the log arrays, their indices, the last statistics and the
    /// Driver_solvilix scheduler fields, so one instance serves one chip's log at a time.
    /// </summary>
    public class cTMD2972_APP : cTMD2972_HAL
    {
        /// <summary>
        /// Capacity shared by m_LogArr, m_ProxArr, m_ProxPreArr, m_CH0_Arr and m_CH1_Arr, all
        /// allocated at this length in the constructor. Process_Last_ALS tests its index against
        /// the literal 32000, so that literal and this value have to stay equal or the ALS index
        /// would pass the end of its arrays.
        /// </summary>
        public int LOGMAX
        {
            get { return 32000; }
        }
        /// <summary>
        /// Written by AutoPowerProx: true only on a call that stepped the power index, false on
        /// every other return, including the early return when the prox reading is 0.
        /// </summary>
        public bool m_ProxIndexChanged;
        /// <summary>
        /// Upper bound that Log_Data enforces on its lastcount argument; calls at or above it
        /// return false without writing. Keep it no larger than LOGMAX, since m_LogArr has only
        /// LOGMAX slots.
        /// </summary>
        public int userLogMax = 32000;
        cUtilities m_Util;

        public int DEPTH = 1024;
        /// <summary>
        /// Next write slot shared by m_ProxArr and m_ProxPreArr. Process_Last_Prox advances it
        /// after each sample and, on reaching LOGMAX, restarts it at SAMPLES rather than 0, so the
        /// SAMPLES slots just below it still hold earlier values for the statistics window and the
        /// prefilters.
        /// </summary>
        public int m_Prox_Index = 0;
        /// <summary>
        /// Next write slot for m_CH0_Arr and m_CH1_Arr, advanced and restarted at SAMPLES in the
        /// same way by Process_Last_ALS.
        /// </summary>
        public int m_ALS_Index = 0;
        /// <summary>
        /// Window length: how many recent entries Calc_Stats summarises for each stream, and the
        /// length of the arrays built by Gen_Prox_Arr and the short Gen_C0DATA_Arr/Gen_C1DATA_Arr
        /// overloads. Restarting the indices at SAMPLES relies on it being smaller than LOGMAX.
        /// </summary>
        public int SAMPLES = 32;
        public sLog[] m_LogArr;
        /// <summary>
        /// Prox values after the optional prefilter, one per Process_Last_Prox call; statistics and
        /// Gen_Prox_Arr read from here, and the IIR prefilter feeds its own earlier outputs back
        /// from this array.
        /// </summary>
        public int[] m_ProxArr;
        /// <summary>
        /// Raw prox readings at the same indices as m_ProxArr; only the FIR prefilter reads earlier
        /// entries from it.
        /// </summary>
        public int[] m_ProxPreArr;
        /// <summary>
        /// Prefilter switches read by Process_Last_Prox. The IIR branch is tested first, so when
        /// both flags are true the FIR flag has no effect; with both false the raw value is stored
        /// unchanged.
        /// </summary>
        public bool m_Prox_PrefilterFIR = false;
        public bool m_Prox_PrefilterIIR = false;
        /// <summary>
        /// Number of values each prefilter averages: the new raw reading plus PRE_SAMPLES − 1
        /// earlier entries. With 4, a sample becomes (raw + three earlier values) / 4 in integer
        /// division.
        /// </summary>
        public int PRE_SAMPLES = 4;
        public DateTime m_LogStart;
        public int[] m_CH0_Arr;
        public int[] m_CH1_Arr;
        /// <summary>
        /// Refreshed by each Process_Last_Prox call that passes the I2C check; Log_Data copies its
        /// average and deviation and uses the average for the ProxOK class and the distance
        /// estimate.
        /// </summary>
        public sStats m_Last_ProxStats;
        public sStats m_Last_CH0_Stats;
        public sStats m_Last_CH1_Stats;
        /// <summary>
        /// Last prefiltered prox value as a double, copied into the ProxFilter field of each logged
        /// sLog.
        /// </summary>
        public double m_Last_ProxFilter = 0;

        /// <summary>
        /// Hop settings, one row per hop and one column per setting, copied by
        /// Driver_solvilix_loadHopTablePlusLen from the caller's table without its header row.
        /// </summary>
        private byte[,] Driver_solvilix_hopTable;
        /// <summary>
        /// Row that the next Driver_solvilix_Read call loads; it returns to 0 after the last row.
        /// </summary>
        private int Driver_solvilix_hopTableIndex;
        private int Driver_solvilix_HopTableLen;
        /// <summary>
        /// Columns per hop row; Driver_solvilix_loadHopIntoDevice reads entries 0 to 7, so rows
        /// need at least eight.
        /// </summary>
        private int Driver_solvilix_numberofSettingsInHop;
        /// <summary>
        /// Passes completed over the hop table in the current run, compared with
        /// Driver_solvilix_hopTableLoops to end a finite run.
        /// </summary>
        private byte Driver_solvilix_NumOfHopTablesBurst;
        /// <summary>
        /// Requested passes: 0 ends the run at the next idle Read, 0xFF keeps cycling until Close,
        /// and any other value ends the run after that many passes.
        /// </summary>
        private byte Driver_solvilix_hopTableLoops;
        /// <summary>
        /// These two volatile flags are written by Driver_solvilix_Read and polled in
        /// Driver_solvilix_Close's wait loops; volatile makes each poll read the current value
        /// instead of a cached one. active means a run is in progress; enteredShceduler means a
        /// Read call is between its entry and exit.
        /// </summary>
        private volatile bool Driver_solvilix_active;
        private volatile bool Driver_enteredShceduler;
        /// <summary>
        /// Thirteen register bytes saved by Driver_solvilix_stackRegisters in a fixed order and
        /// written back in that same order on restore.
        /// </summary>
        private byte[] Driver_solvilix_RegisterStack;
        /// <summary>
        /// Copy of the device's 128 RAM bytes, taken when the registers are saved.
        /// </summary>
        private byte[] Driver_solvilix_ram_Stack;
        /// <summary>
        /// True between a save and the matching restore; a restore with no prior save, or a second
        /// restore, does nothing.
        /// </summary>
        private bool Driver_solvilix_stackValid;

        /// <summary>
        /// One logged sample built by Log_Data: the chip structure as assigned at that moment,
        /// wall-clock and relative time, prox statistics with their classification, and caller
        /// text. The *_Log_to_Text methods render one of these per CSV row.
        /// </summary>
        public struct sLog
        {
            public s_draderex_ALS_Prox_Chip Chip;
            public DateTime Time;
            /// <summary>
            /// Milliseconds since m_LogStart, which Log_Data resets when it writes slot 0.
            /// </summary>
            public double DTime;

            public double ProxAvg;
            public double ProxFilter; // The FIR'ed prox
            public double ProxStdev;
            public double ProxDist;
            public int ProxOK;  //0=ProxOK, 1=Saturated, 2=Low, 3=High, 4=Stdev 0

            /// <summary>
            /// Copied from m_Last_Caliper at log time and printed as the last prox column.
            /// </summary>
            public double Caliper;

            public string Text1;
            public string Text2;
            public string TestName;
        }

        /// <summary>
        /// Counts ALS polls skipped because the device's valid flag read 0; the only place that
        /// changes it is APP_DEV_Process_ALS.
        /// </summary>
        int als_invalid_count = 0;

        public cTMD2972_APP(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // The log and sample arrays are allocated here only, so their capacity is fixed at
            // LOGMAX for the life of the instance.
            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_CH0_Arr = new int[LOGMAX];
            m_CH1_Arr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];

            m_Util = new cUtilities();

            // All family flags start false, so APP_DEV_Is_ALS, Is_Prox, Is_T2x71 and Is_T2x72 all
            // return false until APP_DEV_Validate_Chip sets one.
            Chip.mAPP_Setup.Dev_Prox = false;
            Chip.mAPP_Setup.Dev_ALS = false;
            Chip.mAPP_Setup.Dev_TMD2972 = false;
            Chip.mAPP_Setup.Dev_TMD2671 = false;
            Chip.mAPP_Setup.Dev_TMD2771 = false;
            Chip.mAPP_Setup.Dev_TMD2672 = false;
            Chip.mAPP_Setup.Dev_TMD2972 = false;
            Chip.mAPP_Setup.Dev_TSL2571 = false;
            Chip.mAPP_Setup.Dev_TSL2671 = false;
            Chip.mAPP_Setup.Dev_TSL2771 = false;
            Chip.mAPP_Setup.Dev_TSL2572 = false;
            Chip.mAPP_Setup.Dev_TSL2672 = false;
            Chip.mAPP_Setup.Dev_TSL2772 = false;

            // Base step in microseconds for every xTime conversion in this class: an xTime of n
            // stands for n × 2,720 µs, and API_APP_Get_Total_Time_ms adds one such step to every
            // cycle estimate. Example: xTime 37 is 100,640 µs.
            Chip.mAPP_Setup.Min_Integ_Time_us = 2720;

            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            // Stays false until API_APP_Get_mLUX produces a valid result.
            Chip.mAPP_ALS_Data.Lux_OK = false;

            // Zero offsets until one of the calibrations writes them; Min_Prox_Count_Offset is
            // added to the detect and release thresholds.
            Chip.mAPP_Prox_Setup.Initial_Offset_Reg = 0;
            Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = 0;
        }

        /// <summary>
        /// Brings the chip up in one call: read the ID, let validation set the family flag,
        /// initialise ALS and prox with power and both interrupt enables on, then drop prox to
        /// power index 0, which is 12 mA with one pulse. The result is the I2C status after
        /// initialisation; the power change afterwards does not affect it.
        /// </summary>
        public bool Init_Sensor_Min(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte bAdd;

            bAdd = HAL_Dev_Get_ID(ref Chip.mDevice);
            // Validation has to run before API_APP_Init_Sensor, because Init derives Dev_ALS,
            // Dev_Prox and the enable byte from the family flags that validation sets.
            if (APP_DEV_Validate_Chip(ref Chip, bAdd) == false)
            {
                return false;
            }

            bool bReturn = API_APP_Init_Sensor(ref Chip, true, true);
            // Replaces the 100 mA, 8-pulse prox setting that initialisation just wrote.
            Set_Prox_Power2(ref Chip, 0);
            return bReturn;
        }

        /// <summary>
        /// Order matters: API_APP_Poll_Device refreshes the chip structure first, then the two
        /// Process_Last_* calls append its current channel and prox values to the instance arrays
        /// and recompute statistics. The appends run even when the poll returned early (polling
        /// disabled or power bit clear), so such polls record the previous readings again.
        /// </summary>
        public void Poll_Device(ref s_draderex_ALS_Prox_Chip Chip)
        {
            API_APP_Poll_Device(ref Chip);
            Process_Last_ALS(ref Chip);
            Process_Last_Prox(ref Chip);
        }
        #region Callback
        /// <summary>
        /// Stored in the chip structure, so each chip carries its own handlers.
        /// </summary>
        public void Set_Error_Handler(ref s_draderex_ALS_Prox_Chip Chip, Error_Handler EH)
        {
            Chip.Callback.Error_Callback = EH;
        }

        /// <summary>
        /// APP_DEV_Process_Status calls Event_Callback directly, so a handler must be set before
        /// polling with Poll_Mode off. The codes it passes are 0 for ALS, 1 for prox detect/release
        /// and 2 for the saturation state.
        /// </summary>
        public void Set_Event_Handler(ref s_draderex_ALS_Prox_Chip Chip, Event_Handler IH)
        {
            Chip.Callback.Event_Callback = IH;
        }
        #endregion
        #region APP_API_TMD2772_Sensor

        //==========================================================================
        /// <summary>
        /// Iinitializes of the TMD2772. This initialization routines 
        /// sets both ALS and PROX features of the TMD2772 On or Off 
        /// Both ALS and PROX interrupts can be enabled through this method as well
        /// </summary>
        /// <param name="Chip"> Stored chip data structure
        /// <param name="On"> Initial state: ON(true) or OFF(false)
        /// <param name="Int_Enable"> Interrupt enabled too: ON(true) or OFF(false)
        /// <returns> Success(true) or Failure(false) </returns>
        //==========================================================================
        public bool API_APP_Init_Sensor(ref s_draderex_ALS_Prox_Chip Chip,
                                                    bool On,
                                                    bool Int_Enable)
        {
            // Resets the sensor to a fixed baseline and then powers it as requested. The ALS and
            // prox capability flags are recomputed from the family flags first, everything below
            // is written with ENABLE at 0, and only the final write turns functions back on.
            Chip.mAPP_Setup.Dev_ALS = APP_DEV_Is_ALS(ref Chip);
            Chip.mAPP_Setup.Dev_Prox = APP_DEV_Is_Prox(ref Chip);

            // Powering down first means every register below is written while the device is idle;
            // the final ENABLE write restarts it with the new settings.
            HAL_Dev_Set_Enable(ref Chip.mDevice, 0);

            // Write registers to default values
            HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
            // 100,000 µs converts to (100,000 + 1,360) / 2,720 = 37 steps, an actual 100,640 µs.
            APP_Dev_Set_ALS_Time_us(ref Chip, 100000);

            HAL_Dev_Set_Wait_xTime(ref Chip.mDevice, 1);

            HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);

            HAL_Dev_Set_Prox_xTime(ref Chip.mDevice, 1);

            // Devices in the 2x71 family get prox gain 1, all others 4.
            if (APP_DEV_Is_T2x71(ref Chip))
                HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);

            HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);

            // Arguments are (high, low), the same order API_APP_Set_ALS_Thresholds uses; 1023 and
            // 0 span the full count range for an xTime of 1.
            HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, 1023, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, 1023, 0);

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 8);

            Chip.mAPP_Prox_Setup.Initial_Offset_Reg = 0;

            // Length 1 switches off the ALS and prox sample arrays: APP_DEV_Process_Prox and
            // Process_ALS_Array store nothing, and API_APP_Get_Last_Prox returns the raw reading.
            Chip.mArray.ALS_Array_Len = 1;
            Chip.mArray.ALS_Array_Index = 0;

            Chip.mArray.Prox_Array_Len = 1;
            Chip.mArray.Prox_Array_Index = 0;

            // Enable_Int_Poll true lets API_APP_Poll_Device run; Poll_Mode true makes it skip
            // APP_DEV_Process_Status, so thresholds and callbacks are left alone in this default
            // mode.
            Chip.mAPP_Setup.Enable_Int_Poll = true;

            Chip.mAPP_Setup.Poll_Mode = true;

            // Equal thresholds give a midpoint of 510 in APP_DEV_Process_Status. These are written
            // directly; API_APP_Set_Prox_Detect_Release_Threshold is the setter that clamps them
            // to the prox count range.
            Chip.mAPP_Prox_Setup.Detect_Threshold = 510;
            Chip.mAPP_Prox_Setup.Release_Threshold = 510;


            // Bit values follow the Set_*_Enable masks below: 1 power, 2 ALS, 4 prox, 16 ALS
            // interrupt, 32 prox interrupt. So 5 is power plus prox, 7 adds ALS, and OR-ing 48
            // adds both interrupt enables. With On false and Int_Enable true the byte is 48,
            // interrupts enabled with power off.
            byte Enable_Byte = 0;

            if (On)
            {
                // The TMD2672 and TSL2672 get power and prox without the ALS bit.
                if ((Chip.mAPP_Setup.Dev_TMD2672) ||
                     (Chip.mAPP_Setup.Dev_TSL2672))
                    Enable_Byte = 5;    // =0x05
                else
                    Enable_Byte = 7; // =0x07
            }

            if (Int_Enable)
                Enable_Byte |= 48;

            // This single write restarts the device after the baseline above.
            HAL_Dev_Set_Enable(ref Chip.mDevice, Enable_Byte);

            // Reports only the status of the last I2C transfer, this enable write; an earlier
            // failed write is not reflected.
            return HAL_I2C_Get_Last_I2C_Status();
        }

        //=================================================================================
        // This package should probably be done inside the abstraction layer
        //=================================================================================
        bool APP_DEV_Validate_Chip(ref s_draderex_ALS_Prox_Chip Chip, byte ID)
        {
            bool b1 = true;
            bool b2 = true;

            // Marks the chip as a TMD2972 and reports success. That one flag makes APP_DEV_Is_ALS,
            // APP_DEV_Is_Prox and APP_DEV_Is_T2x72 all true, which selects the ALS, prox and 2x72
            // paths everywhere else.
            Chip.mAPP_Setup.Dev_TMD2972 = true;

            return b1 & b2;


        }



        //==========================================================================
        /// <summary>
        /// This method updates the device structure with the latest
        /// values read back from the sensor.
        /// </summary>
        //==========================================================================
        public void APP_DEV_UpdateDeviceAll(ref s_draderex_ALS_Prox_Chip Chip)
        {

            // Each HAL getter takes Chip.mDevice by ref and its return value is dropped here, so
            // this method has effect only through what the getters write into that structure.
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


        /// <summary>
        /// Polls the device. Both Proximity and Ambient Light processing takes place here.
        /// When not in poll mode the interrupt status is processed as well.
        /// </summary>
        /// <param name="Chip"></param>
        public void API_APP_Poll_Device(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Cleared up front so any early return below leaves both flags false, marking the poll
            // as having no new data; the processing steps set them again when they accept a
            // reading.
            Chip.mAPP_ALS_Data.Lux_OK = false;
            Chip.mAPP_Prox_Data.Prox_OK = false;

            if (Chip.mAPP_Setup.Enable_Int_Poll == false)
                return;

            // Mask 1 is the power bit of the cached ENABLE value; with it clear nothing is read.
            bool bEnabled = (Chip.mDevice.Enable & 1) == 1;
            if (bEnabled == false)
                return;

            // The ALS and prox steps below read only Chip.mDevice, so this device read has to come
            // first.
            HAL_Dev_Get_StDATA(ref Chip.mDevice);

            // Taken right after the read, and stored only for ALS devices.
            DateTime sensorTime = DateTime.Now;

            if (APP_DEV_Is_ALS(ref Chip))
            {
                Chip.mAPP_ALS_Data.Timestamp = sensorTime;     // Grab system time as close to true sensing as possible
                APP_DEV_Process_ALS(ref Chip);
            }

            if (APP_DEV_Is_Prox(ref Chip))
            {
                APP_DEV_Process_Prox(ref Chip);
            }

            // Interrupt handling runs only with Poll_Mode off; in poll mode the thresholds stay as
            // last written.
            if (!Chip.mAPP_Setup.Poll_Mode)
                APP_DEV_Process_Status(ref Chip);
        }


        /// <summary>
        /// Handles interrupts after a poll. It copies the ALS, prox and SAI flags, clears both
        /// interrupts, then re-centres the ALS window on the current channel-0 count. The SAI flag
        /// drives Prox_Saturated here, with code 2 reported on each change. When not saturated, the
        /// prox window is switched between detect and release by comparing the filtered prox value
        /// with the threshold midpoint. Each change is reported through Event_Callback.
        /// </summary>
        public void APP_DEV_Process_Status(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte bStatusReg = Chip.mDevice.Status;

            bool bProxInt = false;
            bool bAlsInt = false;
            bool bPOWER_ON = false;


            bAlsInt = (HAL_Dev_Get_Last_AINT(ref Chip.mDevice) != 0);
            bProxInt = (HAL_Dev_Get_Last_PINT(ref Chip.mDevice) != 0);
            bPOWER_ON = (HAL_Dev_Get_Last_SAI(ref Chip.mDevice) != 0);

            // The flags were copied into locals above, so clearing them now loses nothing this
            // call needs.
            HAL_Dev_Clear_Both_Interrupt();

            if (bAlsInt)
            {
                // Example with C0DATA 400 at 50 percent: delta 200, new window 200 to 800, clamped
                // to the ALS maximum count.
                API_APP_Set_ALS_Thresholds(ref Chip, 50);

                // Passes whether the reading rose above the previous window centre, as worked out
                // inside API_APP_Set_ALS_Thresholds.
                Chip.Callback.Event_Callback(0, Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi);

                HAL_Dev_Set_APers(ref Chip.mDevice, 1);
            }

            // The code-2 callback fires only on the change into this state; while the flag stays
            // set, later calls just keep Prox_Detect_Mode true. APP_Dev_Set_Prox_Detect_Thresholds
            // returns at once if detect mode is already on.
            if (bPOWER_ON)
            {
                if (Chip.mAPP_Prox_Data.Prox_Saturated == false)
                {
                    Chip.mAPP_Prox_Data.Prox_Saturated = true;
                    APP_Dev_Set_Prox_Detect_Thresholds(ref Chip);
                    Chip.Callback.Event_Callback(2, true);
                }
                Chip.mAPP_Prox_Data.Prox_Detect_Mode = true;
            }
            else
            {
                // Leaving this state reports code 2 with false and forces the threshold update
                // below even without a prox interrupt.
                if (Chip.mAPP_Prox_Data.Prox_Saturated == true)
                {
                    Chip.mAPP_Prox_Data.Prox_Saturated = false;
                    Chip.Callback.Event_Callback(2, false);
                    bProxInt = true;
                }

                if (bProxInt)
                {
                    // Uses the trimmed mean when the prox array is on. Example with both
                    // thresholds at 510: the midpoint is 510, so a reading of 600 arms the release
                    // window and 300 arms the detect window.
                    UInt16 Last_Prox = API_APP_Get_Last_Prox(ref Chip);
                    UInt16 mid_prox = (UInt16)((Chip.mAPP_Prox_Setup.Detect_Threshold + Chip.mAPP_Prox_Setup.Release_Threshold) / 2);
                    if (Last_Prox > mid_prox)
                        APP_Dev_Set_Prox_Release_Thresholds(ref Chip);
                    else
                        APP_Dev_Set_Prox_Detect_Thresholds(ref Chip);
                    // Reports Prox_Detect_Mode as left by the switch just made: false after the
                    // release window is armed, true after the detect window.
                    Chip.Callback.Event_Callback(1, Chip.mAPP_Prox_Data.Prox_Detect_Mode);


                    HAL_Dev_Set_PPers(ref Chip.mDevice, 1);
                }
            }
        }


        /// <summary>
        /// A length above 1 turns on the prox ring with a fresh zeroed array and index 0. Keep len
        /// at 3 or more, because APP_UTIL_Filter_Array_MaxMin divides by len − 2; until the ring
        /// fills, the zeros take part in that average.
        /// </summary>
        public void API_APP_Set_Prox_Array_Len(ref s_draderex_ALS_Prox_Chip Chip, int len)
        {
            Chip.mArray.Prox_Array_Len = len;
            Chip.mArray.Prox_Array_Index = 0;
            Chip.mArray.Prox_Array = new UInt16[len];
        }


        /*--------------------------------------------------------------*/
        private void APP_DEV_Process_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Both power (1) and prox (4) must be set, so the masked value has to equal 5.
            bool bEnabled = (Chip.mDevice.Enable & 5) == 5;
            if (!bEnabled)
                return;

            int prox = Chip.mDevice.Prox;

            // Readings above Prox_xTime × 1023 are dropped without setting Prox_OK; with
            // Prox_xTime 1, anything above 1023 is ignored.
            if (prox > (Chip.mDevice.Prox_xTime * 1023))
                return;

            if (Chip.mArray.Prox_Array_Len > 1)
            {
                // The array is used as a ring: after the last slot the index wraps to 0, so the
                // filter always works on the most recent samples.
                Chip.mArray.Prox_Array[Chip.mArray.Prox_Array_Index] = Chip.mDevice.Prox;
                Chip.mArray.Prox_Array_Index = (Chip.mArray.Prox_Array_Index + 1) % Chip.mArray.Prox_Array_Len;
            }

            // Prox_OK is set whether or not the ring is in use.
            Chip.mAPP_Prox_Data.Prox_OK = true;
        }

        /// <summary>
        /// With the ring on, returns the trimmed mean of all its slots (one minimum and one maximum
        /// removed); otherwise the latest raw reading.
        /// </summary>
        public UInt16 API_APP_Get_Last_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mArray.Prox_Array_Len > 1)
                return APP_UTIL_Filter_Array_MaxMin(Chip.mArray.Prox_Array_Len, Chip.mArray.Prox_Array);
            else
                return Chip.mDevice.Prox;
        }

        /// <summary>
        /// Largest prox count for the current Prox_xTime: xTime 1 gives 1023 and xTime 4 gives
        /// 4095. Above 63 the formula would pass 65535 (65 × 1024 − 1 = 66,559), so the result is
        /// capped there.
        /// </summary>
        private UInt16 APP_DEV_Get_Max_Prox_Count(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mDevice.Prox_xTime > 63)
                return 65535;
            else
                return (UInt16)(Chip.mDevice.Prox_xTime * 1024 - 1);
        }

        /// <summary>
        /// Clamps both thresholds to APP_DEV_Get_Max_Prox_Count before storing them; with
        /// Prox_xTime 1 a detect value of 1500 becomes 1023. Only the stored setup changes; the
        /// device window is written later by the detect and release setters.
        /// </summary>
        private void API_APP_Set_Prox_Detect_Release_Threshold(ref s_draderex_ALS_Prox_Chip Chip, UInt16 detect, UInt16 release)
        {
            UInt16 max_count = APP_DEV_Get_Max_Prox_Count(ref Chip);

            if (detect > max_count)
                detect = max_count;
            if (release > max_count)
                release = max_count;

            Chip.mAPP_Prox_Setup.Detect_Threshold = detect;
            Chip.mAPP_Prox_Setup.Release_Threshold = release;
        }

        /// <summary>
        /// Arms the window that fires on a rising reading: low 0, high at the detect threshold plus
        /// the calibrated offset, for example 510 + (−40) = 470. The mode flag makes repeated calls
        /// do nothing until a release window has been armed.
        /// </summary>
        private void APP_Dev_Set_Prox_Detect_Thresholds(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mAPP_Prox_Data.Prox_Detect_Mode)
                return;
            UInt16 low = 0;
            UInt16 high = (UInt16)(Chip.mAPP_Prox_Setup.Detect_Threshold + Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset);

            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, high, low);
            Chip.mAPP_Prox_Data.Prox_Detect_Mode = true;
        }

        /// <summary>
        /// Arms the window that fires on a falling reading: low at release plus offset, high one
        /// above the maximum count, for example 1024 with Prox_xTime 1. Returns at once if release
        /// mode is already active.
        /// </summary>
        private void APP_Dev_Set_Prox_Release_Thresholds(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mAPP_Prox_Data.Prox_Detect_Mode == false)
                return;
            UInt16 low = (UInt16)(Chip.mAPP_Prox_Setup.Release_Threshold + Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset);
            UInt16 high = (UInt16)((APP_DEV_Get_Max_Prox_Count(ref Chip) + 1));
            HAL_Dev_Set_Prox_Threshold(ref Chip.mDevice, high, low);
            Chip.mAPP_Prox_Data.Prox_Detect_Mode = false;
        }


        /*--------------------------------------------------------------*/
        private int API_APP_Get_Last_Prox_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Private wrapper over the HAL prox interrupt flag; the method below wraps the
            // matching clear.
            return HAL_Dev_Get_Last_PINT(ref Chip.mDevice);
        }

        private void API_APP_Clear_Prox_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Clear_Prox_Interrupt();
        }

        #endregion

        #region APP_Util
        /// <summary>
        /// True for the 2x71 family, which gets prox gain 1 in API_APP_Init_Sensor.
        /// </summary>
        private bool APP_DEV_Is_T2x71(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if ((Chip.mAPP_Setup.Dev_TMD2671) ||
                 (Chip.mAPP_Setup.Dev_TMD2771) ||
                 (Chip.mAPP_Setup.Dev_TSL2571) ||
                 (Chip.mAPP_Setup.Dev_TSL2671) ||
                 (Chip.mAPP_Setup.Dev_TSL2771))
                return true;

            return false;
        }


        /// <summary>
        /// True for the 2x72 family, which includes the TMD2972; it gates both offset calibrations
        /// and the extra CSV columns.
        /// </summary>
        private bool APP_DEV_Is_T2x72(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if ((Chip.mAPP_Setup.Dev_TMD2672) ||
                 (Chip.mAPP_Setup.Dev_TMD2972) ||
                 (Chip.mAPP_Setup.Dev_TSL2572) ||
                 (Chip.mAPP_Setup.Dev_TSL2672) ||
                 (Chip.mAPP_Setup.Dev_TSL2772))
                return true;

            return false;
        }

        /// <summary>
        /// Devices with a prox channel; of the ten family flags, only TSL2571 and TSL2572 are left
        /// out.
        /// </summary>
        private bool APP_DEV_Is_Prox(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if ((Chip.mAPP_Setup.Dev_TMD2671) ||
                 (Chip.mAPP_Setup.Dev_TMD2771) ||
                 (Chip.mAPP_Setup.Dev_TSL2671) ||
                 (Chip.mAPP_Setup.Dev_TSL2771) ||
                 (Chip.mAPP_Setup.Dev_TMD2672) ||
                 (Chip.mAPP_Setup.Dev_TMD2972) ||
                 (Chip.mAPP_Setup.Dev_TSL2672) ||
                 (Chip.mAPP_Setup.Dev_TSL2772))
                return true;

            return false;
        }

        /// <summary>
        /// Devices with an ALS channel; TMD2671, TMD2672, TSL2671 and TSL2672 are left out.
        /// </summary>
        private bool APP_DEV_Is_ALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if ((Chip.mAPP_Setup.Dev_TSL2571) ||
                 (Chip.mAPP_Setup.Dev_TSL2572) ||
                 (Chip.mAPP_Setup.Dev_TMD2771) ||
                 (Chip.mAPP_Setup.Dev_TSL2771) ||
                 (Chip.mAPP_Setup.Dev_TMD2972) ||
                 (Chip.mAPP_Setup.Dev_TSL2772))
                return true;

            return false;
        }


        /// <summary>
        /// True when any of the ten family flags is set, since the two family checks split them
        /// five and five.
        /// </summary>
        private bool APP_DEV_Is_ProxALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (APP_DEV_Is_T2x71(ref Chip)) return true;
            if (APP_DEV_Is_T2x72(ref Chip)) return true;
            return false;
        }


        // <param name="pos"> determines if prox_count is positive (true) or negative (false) offset
        public void API_APP_Cal_Prox_Offset_Reg(ref s_draderex_ALS_Prox_Chip Chip,
                                            bool pos)
        {
            // Searches the hardware offset register until the 8-sample trimmed prox mean settles
            // near limit; only 2x72 prox devices are handled. ALS and wait are switched off and
            // polling is suspended during the search, then all three are put back as they were.
            // The search runs seven passes of eight samples each, blocking the caller throughout.
            int limit = 100;

            if (APP_DEV_Is_T2x72(ref Chip) == false)
                return;

            if (APP_DEV_Is_Prox(ref Chip) == false)
                return;

            bool enable = Get_ALS_EnableB(ref Chip);
            bool wait = Get_Wait_EnableB(ref Chip);
            Set_ALS_EnableB(ref Chip, false);
            Set_Wait_EnableB(ref Chip, false);

            // Starts at magnitude 64, with bit 7 giving the direction: 64 when pos is false, 192
            // when it is true.
            byte offset = 64;
            if (pos)
                offset += 128;
            // The first step is half the starting magnitude (bits 0..6) rounded up. Example: the
            // magnitude is 64 and incr is 32, after which the step halves each pass through 16, 8,
            // 4, 2, 1 and 0, giving a binary search over the magnitude with the sign bit kept.
            byte incr = (byte)(((offset & 127) + 1) / 2);

            // With this false API_APP_Poll_Device returns at once, so a poll during calibration
            // cannot change the structure.
            Chip.mAPP_Setup.Enable_Int_Poll = false;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, offset);


            // Each sample waits one full cycle, truncated to whole ms. Example with power and prox
            // on, Prox_xTime 1 and 8 pulses: 2,720 + 2,720 + 8 × 16.33 = 5,570.64 µs, giving 5 ms.
            int total_ms = (int)API_APP_Get_Total_Time_ms(ref Chip);
            UInt16[] prox_inner = new UInt16[8];


            while (true)
            {
                int i = 0;

                // Eight readings feed APP_UTIL_Filter_Array_MaxMin, which drops one lowest and one
                // highest value and divides the remaining sum by 6.
                for (i = 0; i < 8; i++)
                {
                    Thread.Sleep(total_ms);

                    prox_inner[i] = HAL_Dev_Get_PDATA(ref Chip.mDevice);
                }

                int prox_max = APP_UTIL_Filter_Array_MaxMin(8, prox_inner);

                // The step is 0 only after the last halving, so the loop ends once the final
                // offset has been measured.
                if (incr == 0)
                {
                    if (prox_max > (limit - 0))
                    {
                        HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, offset);
                    }
                    break;
                }

                // With bit 7 set, a reading above the limit shrinks the magnitude and a reading at
                // or below grows it; the else branch does the reverse for bit 7 clear.
                if (pos)
                {
                    // The byte arithmetic can wrap if the accumulated steps pass 0 or 255. With
                    // the halving from 32 the sum of the steps is at most 63, so the magnitude
                    // stays within 1..127 and the sign bit is not changed.
                    if (prox_max > limit)
                        offset -= incr;
                    else
                        offset += incr;
                }
                else
                {
                    if (prox_max > limit)
                        offset += incr;
                    else
                        offset -= incr;
                }

                // Written before the step halves, so the next pass measures this value.
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, offset);

                incr /= 2;
            }

            // Puts back the ALS and wait bits captured before the search.
            Set_ALS_EnableB(ref Chip, enable);
            Set_Wait_EnableB(ref Chip, wait);
            Chip.mAPP_Setup.Enable_Int_Poll = true;
        }

        /// <summary>
        /// Software offset calibration: writes Initial_Offset_Reg to the offset register, takes an
        /// 8-sample trimmed mean and stores mean − 100 as Min_Prox_Count_Offset, clamped to
        /// −400..100. Example: a mean of 60 gives −40; a mean of 250 gives 150, clamped to 100. The
        /// detect and release setters add this value to their thresholds.
        /// </summary>
        public void API_APP_Cal_Prox_Offset(ref s_draderex_ALS_Prox_Chip Chip,
                                            bool pos)
        {
            int limit = 100;

            if (APP_DEV_Is_T2x72(ref Chip) == false)
                return;

            bool enable = Get_ALS_EnableB(ref Chip);
            bool wait = Get_Wait_EnableB(ref Chip);
            Set_ALS_EnableB(ref Chip, false);
            Set_Wait_EnableB(ref Chip, false);

            Chip.mAPP_Setup.Enable_Int_Poll = false;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, Chip.mAPP_Prox_Setup.Initial_Offset_Reg);


            int total_ms = (int)API_APP_Get_Total_Time_ms(ref Chip);
            UInt16[] prox_inner = new UInt16[8];

            for (int i = 0; i < 8; i++)
            {
                Thread.Sleep(total_ms);

                prox_inner[i] = HAL_Dev_Get_PDATA(ref Chip.mDevice);
            }

            Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = APP_UTIL_Filter_Array_MaxMin(8, prox_inner) - limit;

           

            if (Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset < -400)
                Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = -400;
            if (Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset > (limit))
                Chip.mAPP_Prox_Setup.Min_Prox_Count_Offset = limit;

            Set_ALS_EnableB(ref Chip, enable);
            Set_Wait_EnableB(ref Chip, wait);
            Chip.mAPP_Setup.Enable_Int_Poll = true;
        }

        //==========================================================================
        // PRIVATE FUNCTIONS
        //==========================================================================

        /// <summary>
        /// Processes the latest ALS data: lux, channel ratio, auto gain and the ALS array
        /// </summary>
        /// <param name="Chip"></param>
        public void APP_DEV_Process_ALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Processes one ALS reading; it needs an ALS device, both power and ALS bits (mask 3)
            // and the device's valid flag. Lux is computed before the stored channel ratio is
            // updated, so the near-saturation lux path sees the previous ratio. Example ratio:
            // C0DATA 800 and C1DATA 200 give 200 × 1000 / 800 = 250.
            if (APP_DEV_Is_ALS(ref Chip) == false)
                return;

            bool bEnabled = (Chip.mDevice.Enable & 3) == 3;
            if (!bEnabled)
                return;

            if (HAL_Dev_Get_Last_AValid(ref Chip.mDevice) == 0)
            {
                als_invalid_count++;
                return;
            }

            API_APP_Get_Last_mLUX(ref Chip);

            // A C0DATA of 0 would divide by zero, so the ratio is set to 0, which also keeps the
            // near-saturation lux path from using it.
            if (Chip.mDevice.C0DATA == 0)
                Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = 0;
            else
                Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = (Chip.mDevice.C1DATA * 1000 / Chip.mDevice.C0DATA);

            // Auto gain runs after lux, so the lux just computed used the old gain.
            if (Chip.mAPP_ALS_Setup.Auto_Gain_Enable)
            {
                APP_DEV_AutoGainALS(ref Chip);
            }
            Process_ALS_Array(ref Chip);
        }

        /// <summary>
        /// Unlike the prox ring this array fills and then stops advancing: with length 4 the index
        /// goes 0, 1, 2, 3, and every later sample overwrites slot 3.
        /// </summary>
        public void Process_ALS_Array(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mArray.ALS_Array_Len > 1)
            {
                Chip.mArray.C0Data_Array[Chip.mArray.ALS_Array_Index] = Chip.mDevice.C0DATA;
                Chip.mArray.C1Data_Array[Chip.mArray.ALS_Array_Index] = Chip.mDevice.C1DATA;

                if ((Chip.mArray.ALS_Array_Index + 1) < Chip.mArray.ALS_Array_Len)
                    Chip.mArray.ALS_Array_Index++;
            }
        }



        /// <summary>
        /// Raises gain when C0DATA is under 100, then lowers it when C0DATA is at or above 75
        /// percent of the maximum count; both checks run on the same reading and the second result
        /// replaces the first. Any change is followed by a 200 ms sleep on the calling thread.
        /// </summary>
        public bool APP_DEV_AutoGainALS(ref s_draderex_ALS_Prox_Chip Chip)
        {
            bool bReturn = false;

            if (Chip.mDevice.C0DATA < 100)
                bReturn = APP_DEV_Inc_ALS_xGain(ref Chip);

            if (APP_DEV_CloseSaturation75(ref Chip, Chip.mDevice.C0DATA))
                bReturn = APP_DEV_Dec_ALS_xGain(ref Chip);

            if (bReturn)
                Thread.Sleep(200);

            return bReturn;
        }

        /// <summary>
        /// Gain steps 1 → 8 → 16 → 120; a gain above 16 cannot rise and returns false. Values
        /// between steps move up to the next step, so 4 becomes 8.
        /// </summary>
        public bool APP_DEV_Inc_ALS_xGain(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte gain = Chip.mDevice.ALS_xGain;
            if (gain > 16)
                return false;

            if (gain < 8)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
            else if (gain < 16)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
            else
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 120);

            return true;
        }

        /// <summary>
        /// Gain steps down 120 → 16 → 8 → 1 and returns false only at 1. Values between steps fall
        /// to the step below, so 12 becomes 8.
        /// </summary>
        public bool APP_DEV_Dec_ALS_xGain(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte gain = Chip.mDevice.ALS_xGain;
            if (gain == 1)
                return false;

            if (gain > 16)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
            else if (gain > 8)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
            else
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);

            return true;
        }

        /// <summary>
        /// True at or above the maximum count; with ALS_xTime 1 that is 1023.
        /// </summary>
        public bool APP_DEV_Saturated(ref s_draderex_ALS_Prox_Chip Chip, UInt16 data)
        {
            UInt32 max_count = APP_DEV_Get_Max_ALS_Count(ref Chip);

            if (data < max_count)
                return false;
            return true;
        }

        //is within 75% of saturation
        public bool APP_DEV_CloseSaturation75(ref s_draderex_ALS_Prox_Chip Chip, UInt16 data)
        {
            // Subtracts a quarter by shifting: 1023 − 255 = 768, so data of 768 or more counts as
            // near saturation.
            UInt32 max_count = APP_DEV_Get_Max_ALS_Count(ref Chip);

            //75% of max_count
            max_count = max_count - (max_count >> 2);

            if (data < max_count)
                return false;
            return true;
        }

        /// <summary>
        /// Integer percentage of the maximum, multiplied before dividing: 1023 × 90 / 100 = 920.
        /// </summary>
        public bool APP_DEV_CloseSaturation_P(ref s_draderex_ALS_Prox_Chip Chip, UInt32 percent, UInt16 data)
        {
            UInt32 max_count = APP_DEV_Get_Max_ALS_Count(ref Chip);

            //percentage
            max_count = max_count * percent / 100;

            if (data < max_count)
                return false;
            return true;
        }

        /// <summary>
        /// Same formula as the prox version but in UInt32: ALS_xTime 37 gives 37,887, and above 63
        /// the result is capped at 65535.
        /// </summary>
        public UInt32 APP_DEV_Get_Max_ALS_Count(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Chip.mDevice.ALS_xTime > 63)
                return 65535;

            return (UInt32)(Chip.mDevice.ALS_xTime) * 1024 - 1;
        }

        #endregion

        #region APP_API_ALGS_Lux

        /// <summary>
        /// Stores the divisor that the ATImes term of the lux formula uses.
        /// </summary>
        public void API_APP_Set_LUX_Coef(ref s_draderex_ALS_Prox_Chip Chip, int DGF)
        {
            Chip.mAPP_ALS_Setup.DGF = DGF;
        }

        /// <summary>
        /// The double is truncated toward zero, so 65.9 becomes 65.
        /// </summary>
        public void Set_LUX_Coef (ref s_draderex_ALS_Prox_Chip Chip, double DGF)
        {
            API_APP_Set_LUX_Coef(ref Chip, (int)DGF);
        }

        /// <summary>
        /// B weights channel 1 in the first fit of API_APP_Get_mLUX; C and D weight the two
        /// channels in the second fit.
        /// </summary>
        public void API_APP_Set_LUX_Coef(ref s_draderex_ALS_Prox_Chip Chip, int DGF,
                                        int CoefB,
                                        int CoefC,
                                        int CoefD)
        {
            API_APP_Set_LUX_Coef(ref Chip, DGF);
            Chip.mAPP_ALS_Setup.iCoefB = CoefB;
            Chip.mAPP_ALS_Setup.iCoefC = CoefC;
            Chip.mAPP_ALS_Setup.iCoefD = CoefD;
        }

        /// <summary>
        /// Computes lux from the current device readings and stored coefficients. API_APP_Get_mLUX
        /// clears Lux_OK and sets it only on a valid result, so an invalid result (zero or
        /// saturated channel, negative value) leaves mLux at the last valid value, and that value
        /// is returned.
        /// </summary>
        public int API_APP_Get_Last_mLUX(ref s_draderex_ALS_Prox_Chip Chip)
        {
            int Last_ALS_Lux = API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF,
                                                          Chip.mAPP_ALS_Setup.iCoefB,
                                                          Chip.mAPP_ALS_Setup.iCoefC,
                                                          Chip.mAPP_ALS_Setup.iCoefD,
                                                          Chip.mDevice.C0DATA,
                                                          Chip.mDevice.C1DATA,
                                                          Chip.mDevice.ALS_xGain,
                                                          APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime));
            if (!Chip.mAPP_ALS_Data.Lux_OK)
                return Chip.mAPP_ALS_Data.mLux;

            Chip.mAPP_ALS_Data.mLux = Last_ALS_Lux;

            return Last_ALS_Lux;
        }

        /// <summary>
        /// Uses the stored coefficients and the current gain and time, so only the channel counts
        /// vary.
        /// </summary>
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, UInt16 C0Data,
                                            UInt16 C1Data)
        {
            return API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF,
                                              Chip.mAPP_ALS_Setup.iCoefB,
                                              Chip.mAPP_ALS_Setup.iCoefC,
                                              Chip.mAPP_ALS_Setup.iCoefD,
                                              C0Data, C1Data,
                                              Chip.mDevice.ALS_xGain, APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime));
        }

        /// <summary>
        /// Uses the stored coefficients with caller-given gain and integration time instead of the
        /// device's current ones.
        /// </summary>
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, UInt16 C0Data,
                                            UInt16 C1Data,
                                            byte ALS_xGain,
                                            UInt32 ALS_Time_us)
        {
            return API_APP_Get_mLUX(ref Chip, Chip.mAPP_ALS_Setup.DGF,
                                              Chip.mAPP_ALS_Setup.iCoefB,
                                              Chip.mAPP_ALS_Setup.iCoefC,
                                              Chip.mAPP_ALS_Setup.iCoefD,
                                              C0Data, C1Data,
                                              ALS_xGain,
                                              ALS_Time_us);
        }



        //==========================================================================
        /// <summary>
        /// calculates the Lux in mLux and returns this value
        /// </summary>
        /// <param name="DGF"> DGF of the device 
        /// <param name="CoefB"> Lux Coefficient B
        /// <param name="CoefC"> Lux Coefficient C
        /// <param name="CoefD"> Lux Coefficient D
        /// <param name="C0Data"> stored value of Channel 0
        /// <param name="C1Data"> stored value of Channel 1
        /// <param name="ALS_xGain"> ALS gain
        /// <param name="ALS_Time_us"> ALS integration time in us
        /// <returns> The calculated mLux </returns>
        //==========================================================================
        public int API_APP_Get_mLUX(ref s_draderex_ALS_Prox_Chip Chip, int DGF,
                                        int CoefB,
                                        int CoefC, int CoefD,
                                        UInt16 C0Data, UInt16 C1Data,
                                        byte ALS_xGain,
                                        UInt32 ALS_Time_us
                                        )
        {
            // Returns milli-lux, or 0 when no valid value results. Example with gain 1, 100,640 µs
            // and DGF 65: ATImes = 1,548. With C0 1000, C1 200, B 1900, C 600 and D 1000, the
            // first fit is 20 × (1,000,000 − 380,000) = 12,400,000 and the second 20 × (600,000 −
            // 200,000) = 8,000,000. The larger is kept and, being above 10,000,000, gives 50 ×
            // (12,400,000 / 1,548) = 50 × 8,010 = 400,500 mLux.
            Chip.mAPP_ALS_Data.Lux_OK = false;

            if (C0Data == 0) return 0;
            if (APP_DEV_Saturated(ref Chip, C1Data)) return 0;

            // DGF must be non-zero; a quotient of 0 is raised to 1 so the final division stays
            // defined.
            int ATImes = (int)(ALS_xGain * (ALS_Time_us)) / DGF;
            if (ATImes == 0) ATImes = 1;

            int ALSIT = 0;
            int iLuxA = 0;
            int iLuxB = 0;

            // scale is mLux
            ALSIT = 20 * ((1000 * C0Data) - (CoefB * C1Data));
            iLuxA = (CoefC * C0Data) - (CoefD * C1Data);
            iLuxB = 20 * (iLuxA);

            // Reports whether this call used the rebuilt channel-0 path.
            Chip.mAPP_ALS_Data.Lux_Extended = false;
            if (Chip.mAPP_ALS_Setup.Lux_Extend_Enable)
            {
                if (APP_DEV_CloseSaturation75(ref Chip, C0Data) && Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 > 0)
                {
                    // Near saturation, C0 is rebuilt from the last stored ratio and C1, and the
                    // second fit is dropped. The ratio is stored as C1*1000/C0, the same as
                    // APP_DEV_Process_ALS stores in this field.
                    ALSIT = 20 * ((1000000 / Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 - (CoefB)) * C1Data);
                    // Zeroing the second fit lets the comparison below keep the rebuilt value.
                    // Example with ratio 250, C1 200 and B 1900: 1,000,000 / 250 = 4,000, and 20 ×
                    // (4,000 − 1,900) × 200 = 8,400,000.
                    iLuxB = 0;
                    Chip.mAPP_ALS_Data.Lux_Extended = true;
                }
                else
                {
                    // Store last valid ratio
                    if (C1Data > 0)
                        Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000 = C1Data*1000 / C0Data;
                }
            }
            else
            {
                // Without the extended mode a saturated channel 0 yields no result.
                if (APP_DEV_Saturated(ref Chip, C0Data))
                    return 0;
            }

            // Keeps the larger of the two fits.
            if (iLuxB > ALSIT)
                ALSIT = iLuxB;

            if (ALSIT < 0) return 0;

            // Above 10,000,000 the division runs first, keeping 50 × value inside int; at or below
            // it, 50 × 10,000,000 = 500,000,000 still fits, and multiplying first keeps more
            // precision.
            if (ALSIT > 10000000)
                ALSIT = 50 * (ALSIT / ATImes);
            else
                ALSIT = 50 * ALSIT / ATImes;

            Chip.mAPP_ALS_Data.Lux_OK = true;

            return ALSIT;

        }
        #endregion

        #region APP_API_ALS_Interrupt
        //==========================================================================
        /// <summary>
        /// Sets the data-driven interrupt thresholds so interrupts will update
        /// when the ALS is crossing above or below the percentage changes specified.
        /// </summary>
        /// <param name="Chip"> Structure with stored chip data values
        /// <param name="percent"> Percent threshold when interrupts should occur
        //==========================================================================
        private void API_APP_Set_ALS_Thresholds(ref s_draderex_ALS_Prox_Chip Chip, UInt32 percent)
        {
            // Re-centres the ALS interrupt window on the current channel-0 count. The window runs
            // from C0 − delta to C0 + 2 × delta, with delta = C0 × percent / 100, clamped to the
            // maximum count; for C0 of 8 or less it is 0..8. Last_ALS_Int_State_Hi records whether
            // C0 rose above the previous centre.
            UInt16 C0Data = Chip.mDevice.C0DATA;

            if (C0Data > Chip.mAPP_ALS_Data.Last_ALS_Threshold)
                Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi = true;
            else
                Chip.mAPP_ALS_Data.Last_ALS_Int_State_Hi = false;

            Chip.mAPP_ALS_Data.Last_ALS_Threshold = C0Data;

            // Last_ALS_Threshold has just been set to C0Data, so delta comes from the current
            // reading.
            UInt32 delta = (UInt32)((Chip.mAPP_ALS_Data.Last_ALS_Threshold * percent) / 100);
            UInt32 high;
            UInt32 low;

            if (C0Data > 8)
            {
                high = (UInt32)(Chip.mAPP_ALS_Data.Last_ALS_Threshold + delta * 2);
                low = (UInt32)(Chip.mAPP_ALS_Data.Last_ALS_Threshold - delta);
            }
            else
            {
                high = 8;
                low = 0;
            }

            UInt32 max_count = APP_DEV_Get_Max_ALS_Count(ref Chip);

            // high is clamped to the maximum; a low above the maximum is set to 0.
            if (high > max_count) high = max_count;
            if (low > max_count) low = 0;
            HAL_Dev_Set_ALS_Threshold(ref Chip.mDevice, (UInt16)high, (UInt16)low);
        }

        /// <summary>
        /// Private wrapper over the HAL ALS interrupt flag; the method below wraps the matching
        /// clear.
        /// </summary>
        private int API_APP_Get_Last_ALS_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return HAL_Dev_Get_Last_AINT(ref Chip.mDevice);
        }

        private void API_APP_Clear_ALS_Interrupt(ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Clear_ALS_Interrupt();
        }
        #endregion

        #region ALS_API_TMD2772_Auto_Gain

        /// <summary>
        /// A length above 1 turns on the ALS sample arrays, both reallocated zeroed with the index
        /// back at 0.
        /// </summary>
        public void API_APP_Set_ALS_Array_Len(ref s_draderex_ALS_Prox_Chip Chip, int len)
        {
            Chip.mArray.ALS_Array_Len = len;
            Chip.mArray.ALS_Array_Index = 0;
            Chip.mArray.C0Data_Array = new UInt16[len];
            Chip.mArray.C1Data_Array = new UInt16[len];
        }

        //==========================================================================
        #endregion
        #region APP_API_Timing
        public double API_APP_Get_Total_Time_ms(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Estimates one device cycle in ms from the cached ENABLE value. It takes one base
            // step, plus the ALS time when mask 2 is set, plus prox time and pulses when mask 4 is
            // set, plus wait time when mask 8 is set; the wait is multiplied by 12 when Config is
            // non-zero. With power off it returns 1.0. Example with power and ALS on at ALS_xTime
            // 37: (2,720 + 100,640) / 1000 = 103.36 ms.
            double ALSTime = 0.0;
            double WaitTime = 0.0;
            double ProxTime = 0.0;

            if ((Chip.mDevice.Enable & 1) == 0) return 1.0;

            if ((Chip.mDevice.Enable & 2) != 0)
                ALSTime = APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime);

            if ((Chip.mDevice.Enable & 4) != 0)
            {
                ProxTime = APP_Dev_Get_Prox_Time_us(ref Chip);
                ProxTime += Chip.mDevice.Prox_Pulse * 16.33;  // 16.33 = (1/2.45Mhz) * 16 cycles per pulse * 1,000,000 us/s
            }

            if ((Chip.mDevice.Enable & 8) != 0)
            {
                int ExtendWAIT = 1;
                if (Chip.mDevice.Config != 0)
                    ExtendWAIT = 12;
                WaitTime = APP_Dev_Get_Wait_Time_us(ref Chip) * ExtendWAIT;
            }

            double TotalTime = (Chip.mAPP_Setup.Min_Integ_Time_us + ALSTime + ProxTime + WaitTime)/1000.0;

            return TotalTime;
        }
        #endregion

        #region APP_API_UTIL
        /// <summary>
        /// Trimmed mean: sums len values, subtracts one minimum and one maximum, and divides by len
        /// − 2. Example [10, 50, 20, 30]: 110 − (10 + 50) = 60, then 60 / 2 = 30. len must be above
        /// 2; with 2 the divisor is 0.
        /// </summary>
        private UInt16 APP_UTIL_Filter_Array_MaxMin(int len, UInt16[] array)
        {
            int i = 0;
            UInt16 prox = 0;

            int temp_max = 0;
            int temp_min = 0;

            int temp;

            temp = 0;
            for (i = 0; i < len; i++)
            {
                if (i == 0)
                {
                    temp_min = array[i];
                    temp_max = array[i];
                }
                else
                {
                    // The else-if is enough because the first element seeds both minimum and
                    // maximum, so a value below the minimum cannot also be above the maximum.
                    if (array[i] < temp_min)
                        temp_min = array[i];
                    else if (array[i] > temp_max)
                        temp_max = array[i];
                }
                temp = temp + array[i];
            }
            temp = temp - (temp_min + temp_max);

            prox = (UInt16)(temp / (len - 2));
            return prox;
        }

        /// <summary>
        /// Microseconds to steps, rounded to nearest by adding half a step (1,360) before dividing:
        /// 50,000 → 51,360 / 2,720 = 18. Anything below one step returns 1, and anything above 255
        /// steps returns 256.
        /// </summary>
        public UInt32 APP_Util_Conv_us_xTime(ref s_draderex_ALS_Prox_Chip Chip, UInt32 time_us)
        {
            if (time_us < Chip.mAPP_Setup.Min_Integ_Time_us) return 1;
            if (time_us >  Chip.mAPP_Setup.Min_Integ_Time_us * 255) return 256;
            return (time_us + 1360) / Chip.mAPP_Setup.Min_Integ_Time_us;
        }

        /// <summary>
        /// Plain multiplication: 18 steps → 48,960 µs.
        /// </summary>
        public UInt32 APP_Util_Conv_xTime_us(ref s_draderex_ALS_Prox_Chip Chip, UInt32 xTime)
        {
            return (xTime * Chip.mAPP_Setup.Min_Integ_Time_us);
        }

        /// <summary>
        /// Gets the ALS Integration Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <returns></returns>
        public UInt32 APP_Dev_Get_ALS_Time_us  (ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Takes the step count from the HAL getter and converts it.
            return (APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_ALS_xTime(ref Chip.mDevice)));
        }

        /// <summary>
        /// Sets the ALS Integration Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <param name="time_us"></param>
        public void APP_Dev_Set_ALS_Time_us(ref s_draderex_ALS_Prox_Chip Chip, UInt32 time_us)
        {
            // Rounds to the nearest step, so 100,000 µs becomes 37 steps.
            HAL_Dev_Set_ALS_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        /// <summary>
        /// Gets the Prox Integration Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <returns></returns>
        public UInt32 APP_Dev_Get_Prox_Time_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Prox time uses the same 2,720 µs step as the ALS time.
            return APP_Util_Conv_xTime_us(ref Chip, (UInt32)(HAL_Dev_Get_Prox_xTime(ref Chip.mDevice)));
        }

        /// <summary>
        /// Sets the Prox Integration Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <param name="time_us"></param>
        public void APP_Dev_Set_Prox_Time_us(ref s_draderex_ALS_Prox_Chip Chip, UInt32 time_us)
        {
            HAL_Dev_Set_Prox_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        /// <summary>
        /// Gets the Wait Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <returns></returns>
        public UInt32 APP_Dev_Get_Wait_Time_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return APP_Util_Conv_xTime_us(ref Chip, (UInt32)(HAL_Dev_Get_Wait_xTime(ref Chip.mDevice)));
        }

        /// <summary>
        /// Sets the Wait Time in us
        /// </summary>
        /// <param name="Chip"></param>
        /// <param name="time_us"></param>
        public void APP_Dev_Set_Wait_Time_us(ref s_draderex_ALS_Prox_Chip Chip, UInt32 time_us)
        {
            // Wait time uses the same conversion; the ×12 factor for a non-zero Config is applied
            // only in API_APP_Get_Total_Time_ms.
            HAL_Dev_Set_Wait_xTime(ref Chip.mDevice, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        /// <summary>
        /// Time per pulse is 0.5 + 2,720 × 6 / 1,024 = 16.4375, truncated to 16 by the cast and
        /// then multiplied by the pulse count: 8 pulses → 128 µs.
        /// </summary>
        public UInt32 APP_DEV_Get_Prox_Pulse_us(ref s_draderex_ALS_Prox_Chip Chip)
        {
            double prox_pulse_time_us = 0.5 + (double)Chip.mAPP_Setup.Min_Integ_Time_us * 6/1024.0;
            return HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice) * (UInt32)prox_pulse_time_us;
        }

        #endregion
        #region cTMD2772_APP_Report

        /// <summary>
        /// Appends the current channel counts to the ALS arrays and recomputes statistics over the
        /// SAMPLES entries ending at the advanced index. The index restarts at SAMPLES once it
        /// reaches 32,000.
        /// </summary>
        public void Process_Last_ALS (ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (m_ALS_Index >= 32000)
                m_ALS_Index = SAMPLES;

            m_CH0_Arr[m_ALS_Index] = Chip.mDevice.C0DATA;
            m_CH1_Arr[m_ALS_Index++] = Chip.mDevice.C1DATA;

            Calc_Stats(SAMPLES, m_ALS_Index, m_CH0_Arr, ref m_Last_CH0_Stats);
            Calc_Stats(SAMPLES, m_ALS_Index, m_CH1_Arr, ref m_Last_CH1_Stats);
        }

        /// <summary>
        /// Appends one prox sample: the raw value goes to m_ProxPreArr, the optionally prefiltered
        /// value to m_ProxArr and m_Last_ProxFilter, then the index advances and statistics are
        /// recomputed. Returns false when the last I2C transfer failed; the sample is still stored
        /// then, but the statistics stay as they were.
        /// </summary>
        public bool Process_Last_Prox (ref s_draderex_ALS_Prox_Chip Chip)
        {
            int rawprox = Chip.mDevice.Prox;

            if (m_Prox_Index >= LOGMAX)
                m_Prox_Index = SAMPLES;

            m_ProxPreArr[m_Prox_Index] = rawprox;

            // Writes back the value it just read, so Chip.mDevice.Prox is unchanged.
            Chip.mDevice.Prox = (UInt16)rawprox;

            int prox = rawprox;

            if (m_Prox_PrefilterIIR)
            {
                // The index must be above PRE_SAMPLES so that index − i stays inside the array;
                // until then the raw value passes through. Example with PRE_SAMPLES 4 at index 10:
                // (raw + m_ProxArr[9] + [8] + [7]) / 4, mixing in earlier filtered outputs, which
                // makes this a recursive average.
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    int i;
                    for (i = 1; i < PRE_SAMPLES; i++)
                        prox += m_ProxArr[m_Prox_Index - i];
                    prox /= PRE_SAMPLES;
                }
                else
                    // make sure not to add stale values
                    prox = rawprox;
            }
            else if (m_Prox_PrefilterFIR)
            {
                // Same window over earlier raw readings in m_ProxPreArr, which gives a plain
                // moving average.
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    int i;
                    for (i = 1; i < PRE_SAMPLES; i++)
                        prox += m_ProxPreArr[m_Prox_Index - i];
                    prox /= PRE_SAMPLES;
                }
                else
                    // make sure not to add stale values
                    prox = rawprox;
            }
            else
                prox = rawprox;

            m_Last_ProxFilter = (double)prox;

            m_ProxArr[m_Prox_Index++] = prox;

            // The sample and index advance have already happened, so a failed transfer still uses
            // up a slot.
            if (HAL_I2C_Get_Last_I2C_Status() == false)
                return false;

            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            return true;
        }

        #endregion
        #region cTMD2772_APP_Data

        /// <summary>
        /// Private method that determines what to write to the sensor before making
        /// those changes.  As the write is being prepared, the local values are
        /// being updated.  The newly created buffers are then sent to the target
        /// using the transportation layer to the embedded controller.
        /// </summary>
        private void Write_Enable_Mask(ref s_draderex_ALS_Prox_Chip Chip, byte mask, byte data)
        {
            // Read-modify-write of the cached ENABLE value: bits outside mask are kept and bits
            // inside come from data. Example: Enable 0x07, mask 2, data 0 → 0x05.
            byte buf;
            buf = Chip.mDevice.Enable;

            buf = (byte)(buf & ~mask);
            data = (byte)(data & mask);
            buf |= data;

            HAL_Dev_Set_Enable(ref Chip.mDevice, buf);
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_Power_On(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            // Only bit 0 of y is used, so y = 2 turns power off.
            Write_Enable_Mask(ref Chip, 1, (byte)(y & 1));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_ALS_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            // y is reduced to its lowest bit and shifted into bit 1; the setters below place it at
            // bits 2 to 6 the same way.
            Write_Enable_Mask(ref Chip, 2, (byte)((y & 1) << 1));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_Prox_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 4, (byte)((y & 1) << 2));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_Wait_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 8, (byte)((y & 1) << 3));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_ALS_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 16, (byte)((y & 1) << 4));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_Prox_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 32, (byte)((y & 1) << 5));
        }

        /// <summary>
        /// Sets the desired bit in the sensor's ENABLE register.
        /// The other bits of the register are preserved by masking.
        /// </summary>
        /// <param name="y"> value to set in binary 0 or 1
        public void Set_Sleep_After_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 64, (byte)((y & 1) << 6));
        }

        //=========================================================================
        public byte Get_Power_On(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Returns the bit in place, not shifted: this one gives 0 or 1, Get_ALS_Enable 0 or 2,
            // Get_Prox_Enable 0 or 4, and so on up to 64, so callers should test against 0 rather
            // than 1.
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 1);
        }

        //=========================================================================
        public byte Get_ALS_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 2);
        }

        //==========================================================================
        public byte Get_Prox_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 4);
        }

        //==========================================================================
        public byte Get_Wait_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 8);
        }

        //==========================================================================
        public byte Get_ALS_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 16);
        }

        //==========================================================================
        public byte Get_Prox_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 32);
        }

        //==========================================================================
        public byte Get_Sleep_After_Interrupt_Enable(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.mDevice) & 64);
        }
        #endregion
        #region cTMD2772_HAL_Data
        #region Enable_Bool
        /// <summary>
        /// The boolean wrappers compare the masked value with 0, so they work for every bit
        /// position.
        /// </summary>
        public bool Get_ALS_Interrupt_EnableB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte y;
            y = Get_ALS_Interrupt_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_Prox_Interrupt_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_Sleep_After_Interrupt_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_Wait_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_ALS_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_Prox_Enable(ref Chip);
            if (y == 0)
                return false;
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
            byte y;
            y = Get_Power_On(ref Chip);
            if (y == 0)
                return false;
            return true;
        }

        public void Set_Power_OnB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                Set_Power_On(ref Chip, 1);
            else
                Set_Power_On(ref Chip, 0);
        }
        #endregion

        //=========================================================================
        public bool Get_Wait_LongB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Any non-zero value from the HAL counts as set.
            if (HAL_Dev_Get_Wait_Long(ref Chip.mDevice) == 0)
                return false;
            return true;
        }
        //=========================================================================
        public void Set_Wait_LongB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
        }
        //=========================================================================
        public bool Get_Prox_Drive_LoweredB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_Prox_Drive_Lowered(ref Chip.mDevice) == 0)
                return false;
            return true;
        }
        //=========================================================================
        public void Set_Prox_Drive_LoweredB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_Prox_Drive_Lowered(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_Prox_Drive_Lowered(ref Chip.mDevice, 0);

        }
        //=========================================================================
        public bool Get_ALS_Gain_LoweredB(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_ALS_Gain_Lowered(ref Chip.mDevice) == 0)
                return false;
            return true;
        }
        //=========================================================================
        public void Set_ALS_Gain_LoweredB(ref s_draderex_ALS_Prox_Chip Chip, bool value)
        {
            if (value)
                HAL_Dev_Set_ALS_Gain_Lowered(ref Chip.mDevice, 1);
            else
                HAL_Dev_Set_ALS_Gain_Lowered(ref Chip.mDevice, 0);
        }

        #region Prox_Diode_Type
        ///// <summary>
        /// Gets the prox diode type from the control program
        /// </summary>
        /// <returns>A string back that describes the proximity diode type</returns>
        public string Get_Prox_Diode_Type (ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Maps the diode selection to names; any value above 2 is reported as "Both".
            switch (HAL_Dev_Get_Prox_rDiode(ref Chip.mDevice))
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
        /// Unrecognised strings fall to the default label and select 2, the same as "CH1". The
        /// Get_Prox_Diode_Type calls discard their result and only repeat the HAL read.
        /// </summary>
        public void Set_Prox_Diode_Type(ref s_draderex_ALS_Prox_Chip Chip, string value)
        {
            switch (value)
            {
                case "Neither":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "CH0":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 1);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "CH1":
                default:
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "Both":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 3);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
            }
        }

        #endregion
        #endregion

        #region cTMD2972_APP_Device
        #region cDLS_APP_TMD2672_CS
        /// <summary>
        /// Forwards to SetLEDState from the base class.
        /// </summary>
        public void LedState(bool state)
        {
            SetLEDState(state);
        }
        #endregion
        #region cDLS_APP_TMD2672_PW

        /// <summary>
        /// Moves the prox power index one step per call: down when the reading is above 900 and the
        /// index is above 0, up when it is below 200 and the index is below 9. A change sleeps 15
        /// ms. Example: 100 mA with 8 pulses is index 6, and a reading of 950 moves it to index 5,
        /// 100 mA with 4 pulses. A reading of 0 leaves the power unchanged.
        /// </summary>
        public bool AutoPowerProx(ref s_draderex_ALS_Prox_Chip Chip)
        {
            UInt16 prox = Chip.mDevice.Prox;
            if (prox == 0)
            {
                m_ProxIndexChanged = false;
                return false;
            }

            byte index = Get_Prox_Power_Index (ref Chip);

            if (prox > 900 && index > 0)
            {
                if (index > 0) index--;
                Set_Prox_Power2(ref Chip, index);
                m_ProxIndexChanged = true;
                Thread.Sleep(15);
                return true;
            }
            // Upward steps stop at index 9 (100 mA, 64 pulses); indices 10 and 11 are reached only
            // by setting them directly, and from there this method can still step down.
            int t = 9;
            if (prox < 200 && index < t)
            {
                if (index < t) index++;
                Set_Prox_Power2(ref Chip, index);
                m_ProxIndexChanged = true;
                Thread.Sleep(15);
                return true;

            }
            m_ProxIndexChanged = false;
            return false;
        }

        /// <summary>
        /// Relative distance = 2048 × 1024 × Prox_xTime / (2 × reference power). Example: Prox 512
        /// at index 6 with Prox_xTime 1 gives reference power 512 × 32 = 16,384, and 2,097,152 /
        /// 16,384 / 2 = 64. A Prox of 0 gives reference power 0, and the double division yields
        /// infinity.
        /// </summary>
        public double Calc_Relative_Distance(ref s_draderex_ALS_Prox_Chip Chip, uint Prox)
        {
            double reference_power = Calc_Ref_Power(ref Chip, Prox);
            double relative_distance = 1.0 / reference_power;

            double test;
            test = relative_distance * 2048 * 1024 * Chip.mDevice.Prox_xTime;

            test /= 2.0;

            return test;
        }

        /// <summary>
        /// Scales the count by 2^(11 − index), so readings at lower power count for more: index 11
        /// multiplies by 1, index 0 by 2,048.
        /// </summary>
        public UInt32 Calc_Ref_Power(ref s_draderex_ALS_Prox_Chip Chip, uint Prox)
        {
            byte index = Get_Prox_Power_Index(ref Chip);

            UInt32 n = Power2(11 - index);
            return Prox * n;
        }

        /// <summary>
        /// Returns 1 for an exponent of 0 or less; Calc_Ref_Power passes values from 0 to 11, since
        /// Get_Prox_Power_Index returns at most 11.
        /// </summary>
        private UInt32 Power2(int exp)
        {
            UInt32 a = 1;
            for (int i = 0; i < exp; i++)
                a *= 2;
            return a;
        }

        /// <summary>
        /// Inverts Set_Prox_Power2. Drive below 75 mA maps to 0, 1 or 2 by current alone. At 75 mA
        /// and above, the index is 2 plus the pulse count's place on the doubling ladder: 1 pulse →
        /// 3, 8 → 6, 128 → 10, 255 → 11. A pulse count between steps rounds down, so 20 → 7.
        /// </summary>
        public byte Get_Prox_Power_Index(ref s_draderex_ALS_Prox_Chip Chip)
        {
            int mA = Chip.mDevice.Prox_Drive_mA;

            if (mA < 20) return 0;
            if (mA < 35) return 1;
            if (mA < 75) return 2;

            byte pulse = Chip.mDevice.Prox_Pulse;

            if (pulse == 255) 
                pulse = 9;
            else if (pulse >=128) 
                pulse = 8;
            else if (pulse >=64) 
                pulse = 7;
            else if (pulse >=32) 
                pulse = 6;
            else if (pulse >=16) 
                pulse = 5;
            else if (pulse >=8) 
                pulse = 4;
            else if (pulse >=4) 
                pulse = 3;
            else if (pulse >=2) 
                pulse = 2;
            else pulse = 1;

            return (byte)(pulse + 2);
        }

        /// <summary>
        /// Indices 0 to 2 give 12, 25 and 50 mA with one pulse; 3 to 11 give 100 mA with 1, 2, 4 …
        /// 128 and finally 255 pulses. Indices above 11 return without writing.
        /// </summary>
        public void Set_Prox_Power2(ref s_draderex_ALS_Prox_Chip Chip, byte index)
        {
            byte mA = 100;

            if (index > 11) return;

            byte drive = Chip.mDevice.Prox_Drive_mA;
            byte pulse = Chip.mDevice.Prox_Pulse;

            switch (index)
            {
                case 0:
                    drive = 12;
                    pulse = 1;
                    break;
                case 1:
                    drive = 25;
                    pulse = 1;
                    break;
                case 2:
                    drive = 50;
                    pulse = 1;
                    break;
                case 3:
                    drive = mA;
                    pulse = 1;
                    break;
                case 4:
                    drive = mA;
                    pulse = 2;
                    break;
                case 5:
                    drive = mA;
                    pulse = 4;
                    break;
                case 6:
                    drive = mA;
                    pulse = 8;
                    break;
                case 7:
                    drive = mA;
                    pulse = 16;
                    break;
                case 8:
                    drive = mA;
                    pulse = 32;
                    break;
                case 9:
                    drive = mA;
                    pulse = 64;
                    break;
                case 10:
                    drive = mA;
                    pulse = 128;
                    break;
                case 11:
                    drive = mA;
                    pulse = 255;
                    break;
            }

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, drive);
            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, pulse);
        }

        #endregion
        #region cTMD2772_APP_STATS
        /// <summary>
        /// Delegates each figure to cUtilities with the same window length and end index; the
        /// overload below returns a new sStats instead of filling one.
        /// </summary>
        public void Calc_Stats(int len, int last, int[] Arr, ref sStats Stats)
        {
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
        }

        public sStats Calc_Stats(int len, int last, int[] Arr)
        {
            sStats ret;

            ret.Avg = m_Util.Calc_Avg(len, last, Arr);
            ret.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            ret.Max = m_Util.Calc_Max(len, last, Arr);
            ret.Min = m_Util.Calc_Min(len, last, Arr);

            return ret;
        }

        /// <summary>
        /// Builds a new array holding the SAMPLES entries of m_ProxArr that end just before last.
        /// With last 100 it holds entries 68..99; with last 10 it holds entries 0..9 followed by 22
        /// zeros.
        /// </summary>
        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            Prox = new int[SAMPLES];

            int i = 0;
            for (; i < SAMPLES; i++)
                Prox[i] = 0;

            if (last < SAMPLES)
            {
                for (i = 0; i < last; i++)
                    Prox[i] = m_ProxArr[i];
            }
            else
                for (i = 0; i < SAMPLES; i++)
                    Prox[i] = m_ProxArr[last - SAMPLES + i];
        }

        /// <summary>
        /// The short overloads use SAMPLES and m_LogArr.
        /// </summary>
        public void Gen_C0DATA_Arr(int count, ref int[] C0DATA)
        {
            Gen_C0DATA_Arr(SAMPLES, count, m_LogArr, ref C0DATA);
        }

        /// <summary>
        /// Same windowing as Gen_Prox_Arr, reading C0DATA from each logged chip structure; the
        /// output array is replaced, not reused.
        /// </summary>
        public void Gen_C0DATA_Arr(int len, int last, sLog[] log, ref int[] C0DATA)
        {
            C0DATA = new int[len];

            int i = 0;
            for (; i < len; i++)
                C0DATA[i] = 0;

            if (last < len)
            {
                for (i = 0; i < last; i++)
                    C0DATA[i] = log[i].Chip.mDevice.C0DATA;
            }
            else
                for (i = 0; i < len; i++)
                    C0DATA[i] = log[last - len + i].Chip.mDevice.C0DATA;
        }

        public void Gen_C1DATA_Arr(int count, ref int[] C1DATA)
        {
            Gen_C1DATA_Arr(SAMPLES, count, m_LogArr, ref C1DATA);
        }

        /// <summary>
        /// Channel-1 counterpart of the method above.
        /// </summary>
        public void Gen_C1DATA_Arr(int len, int last, sLog[] log, ref int[] C1DATA)
        {
            C1DATA = new int[len];

            int i = 0;
            for (; i < len; i++)
                C1DATA[i] = 0;

            if (last < len)
            {
                for (i = 0; i < last; i++)
                    C1DATA[i] = log[i].Chip.mDevice.C1DATA;
            }
            else
                for (i = 0; i < len; i++)
                    C1DATA[i] = log[last - len + i].Chip.mDevice.C1DATA;
        }
        #endregion
        #region cTMD2972_APP_Report
        /// <summary>
        /// Writes log slot lastcount; slot 0 also resets m_LogStart, so DTime counts from the first
        /// sample of the run. The ProxOK class is checked in order on the last prox average: 1023
        /// or more is saturated (1), below 50 is low (2), 973 or more is high (3), zero deviation
        /// is 4, and anything else is 0. Example: an average of 980 with non-zero deviation gives
        /// 3.
        /// </summary>
        public bool Log_Data(ref s_draderex_ALS_Prox_Chip Chip, int lastcount, string text1, string text2, string testname)
        {
            if (lastcount >= userLogMax)
                return false;

            DateTime time = DateTime.Now;

            if (lastcount == 0)
                m_LogStart = time;
            TimeSpan span = time - m_LogStart;
            Double ms = span.TotalMilliseconds;

            // Config is read before the structure is stored, so the logged copy carries the
            // current value behind the AGL column.
            Chip.mDevice.Config = HAL_Dev_Get_Config(ref Chip.mDevice);

            m_LogArr[lastcount].Time = time;
            m_LogArr[lastcount].DTime = ms;
            m_LogArr[lastcount].Chip = Chip;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;

            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;
            double dist1 = Calc_Relative_Distance(ref Chip, m_LogArr[lastcount].Chip.mDevice.Prox);

            double dist2 = Calc_Relative_Distance(ref Chip, (uint)m_Last_ProxStats.Avg);
            // The stored distance is computed from the statistics average rather than the single
            // raw reading.
            m_LogArr[lastcount].ProxDist = dist2;
            if (m_Last_ProxStats.Avg >= 1023)
                m_LogArr[lastcount].ProxOK = 1;
            else if (m_Last_ProxStats.Avg < 50)
                m_LogArr[lastcount].ProxOK = 2;
            else if (m_Last_ProxStats.Avg >= 973)
                m_LogArr[lastcount].ProxOK = 3;
            else if (m_Last_ProxStats.Stdev == 0)
                m_LogArr[lastcount].ProxOK = 4;
            else
                m_LogArr[lastcount].ProxOK = 0;

            m_LogArr[lastcount].Caliper = m_Last_Caliper;

            return true;
        }

        #endregion
        #region cTMD2672_HAL_Data_Text

        /// <summary>
        /// Each header method must list columns in the same order as its matching *_Log_to_Text
        /// method.
        /// </summary>
        public string Main_ALS_Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," +
                    ALS_Header(ref Chip) + "," +
                    Prox_Header(ref Chip);
        }

        public string ALS_Prox_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            String ret;

            ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + ALS_Device_to_Text(ref Chip, m_LogArr[i]);
            ret += "," + Prox_Device_to_Text(ref Chip, m_LogArr[i]);

            return ret;
        }

        public string Main_ALS_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," +
                    ALS_Header (ref Chip);
        }

        public string ALS_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            String ret;

            ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + ALS_Device_to_Text(ref Chip, m_LogArr[i]);
            return ret;
        }

        public string Main_Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return Main_Header(ref Chip) + "," +
                    Prox_Header (ref Chip);
        }

        public string Prox_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            String ret;

            ret = Main_Log_to_Text(ref Chip, i);
            ret += "," + Prox_Device_to_Text(ref Chip, m_LogArr[i]);

            return ret;
        }

        public string Main_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            return "Sample,Device,EEPROM_ID,DeltaTime,Ratio,CalLux,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
        }

        /// <summary>
        /// Columns follow Main_Header. Sample index, delta time, ratio, lux and text come from the
        /// logged entry, while Enable, wait time, ID and Rev come from the Chip passed in, so every
        /// row shows their current values. Wait time example: xTime 1 → 2,720 µs → "2.7".
        /// </summary>
        public string Main_Log_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int i)
        {
            String ret;

            ret = i.ToString();
            ret += "," + Get_PartName();

            if (MB2_API.Active_Device.Flags.EEPROM_ID == "")
                MB2_API.Active_Device.Flags.EEPROM_ID = "None";

            ret += "," + MB2_API.Active_Device.Flags.EEPROM_ID;
            ret += "," + m_LogArr[i].DTime.ToString("F0");
            ret += "," + m_LogArr[i].Chip.mAPP_ALS_Data.Last_C1C0_Ratio1000.ToString("F3");
            ret += "," + m_LogArr[i].Chip.mAPP_ALS_Data.mLux.ToString();
            
            ret += ",0x" + Chip.mDevice.Enable.ToString("x2");

            ret +=  "," + (APP_Util_Conv_xTime_us(ref Chip, (uint)Chip.mDevice.Wait_xTime)/1000.0).ToString("F1");
            ret += ",0x" + Chip.mDevice.ID.ToString("x2");
            ret += ",0x" + Chip.mDevice.Rev.ToString("x2");

            ret += "," + m_Util.QuoteText(m_LogArr[i].Text1);
            ret += "," + m_Util.QuoteText(m_LogArr[i].Text2);
            ret += "," + m_LogArr[i].TestName;

            return ret;
        }

        #region ALS
        /// <summary>
        /// 2x72 devices add SAI and AGL, which ALS_Device_to_Text fills for the same devices.
        /// </summary>
        public string ALS_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            string ret = "xGain,ATIME_ms,AILT,AIHT,C0DATA,C1DATA";

            if (APP_DEV_Is_T2x72(ref Chip))
                ret += ",SAI,AGL";

            return ret;
        }

        public string ALS_Device_to_Text(ref s_draderex_ALS_Prox_Chip Chip, sLog Log)
        {
            string ret;

            ret = Log.Chip.mDevice.ALS_xGain.ToString();
            // ALS_xTime 37 prints as 100,640 / 1000 → "100.6".
            ret += "," + (APP_Util_Conv_xTime_us(ref Chip, Log.Chip.mDevice.ALS_xTime)/1000.0).ToString("F1");
            ret += "," + Log.Chip.mDevice.AILT.ToString();
            ret += "," + Log.Chip.mDevice.AIHT.ToString();
            ret += "," + Log.Chip.mDevice.C0DATA.ToString();
            ret += "," + Log.Chip.mDevice.C1DATA.ToString();
            if (APP_DEV_Is_T2x72(ref Chip))
            {
                ret += "," + ((Log.Chip.mDevice.Enable & 64) >> 5).ToString();
                // AGL is bit 2 of Config, printed as 0 or 1.
                ret += "," + ((Log.Chip.mDevice.Config & 4) >> 2).ToString();
            }

            return ret;
        }
        #endregion
        #region Prox
        /// <summary>
        /// 2x72 devices add five columns after PDrive; Prox_Device_to_Text inserts the matching
        /// values at the same place.
        /// </summary>
        public string Prox_Header(ref s_draderex_ALS_Prox_Chip Chip)
        {
            string ret = "PDrive";
            
            if (APP_DEV_Is_T2x72(ref Chip)) {
                ret += ",PGain,PValid,PSat,PDL,OPP";
            }

            ret += ",PPulse,PDiode,POffset,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK,Caliper";

            return ret;
        }

        public string Prox_Device_to_Text(ref s_draderex_ALS_Prox_Chip Chip, sLog Log)
        {
            string ret;

            
            ret  = Log.Chip.mDevice.Prox_Drive_mA.ToString();
            if (APP_DEV_Is_T2x72(ref Chip))
            {
                ret += "," + Log.Chip.mDevice.Prox_xGain.ToString();
                ret += "," + ((Log.Chip.mDevice.Status & 2) >> 1).ToString();
                ret += "," + ((Log.Chip.mDevice.Status & 4) >> 2).ToString();
                ret += "," + ((Log.Chip.mDevice.Status & 64) >> 5).ToString(); ;

                // OPP is bit 7 of the offset register, the sign bit; POffset below prints bits 0
                // to 6, the magnitude.
                ret += "," + ((Log.Chip.mDevice.Prox_rOffset & 128) >> 7).ToString();

            }
            ret += "," + Log.Chip.mDevice.Prox_Pulse.ToString();
            ret += "," + Log.Chip.mDevice.Prox_rDiode.ToString();

            ret += "," + (Log.Chip.mDevice.Prox_rOffset & 127).ToString();

            ret += "," + Log.Chip.mDevice.PILT.ToString();
            ret += "," + Log.Chip.mDevice.PIHT.ToString();

            ret += "," + Log.Chip.mDevice.Prox.ToString();           
            ret += "," + Log.ProxFilter.ToString("F1");
            ret += "," + Log.ProxAvg.ToString("F1");
            ret += "," + Log.ProxStdev.ToString("F1");

            // Log_Data assigns only 0 to 4, so each row gets exactly one status column before
            // Caliper.
            if (Log.ProxOK == 0)
                ret += ",ProxOK";
            else if (Log.ProxOK == 1)
                ret += ",ProxSaturated";
            else if (Log.ProxOK == 2)
                ret += ",ProxLow";
            else if (Log.ProxOK == 3)
                ret += ",ProxHigh";
            else if (Log.ProxOK == 4)
                ret += ",ProxStdev0";

            ret += "," + Log.Caliper.ToString("F1");


            return ret;
        }

        #endregion
        #region ALS_Prox
        /// <summary>
        /// Adds the header, with an ISO 8601 round-trip timestamp when includeDate is true, then
        /// one row for each log slot from 0 to count − 1. Out must already be allocated.
        /// </summary>
        public void ALS_Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true)
        {
            String header;

            header = Main_ALS_Prox_Header(ref Chip);
            if (includeDate)
                header += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);

            int i = 0;
            for (; i < count; i++)
                Out.Add(ALS_Prox_Log_to_Text(ref Chip, i));
        }

        /// <summary>
        /// Same output, but keeps only rows whose TestName equals test; the header is added even
        /// when no row matches.
        /// </summary>
        public void ALS_Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, string test, int count, ref ArrayList Out, bool includeDate = true)
        {
            String header;

            header = Main_ALS_Prox_Header(ref Chip);
            if (includeDate)
                header += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);

            int i = 0;
            for (; i < count; i++)
                if (test == m_LogArr[i].TestName)
                    Out.Add(ALS_Prox_Log_to_Text(ref Chip, i));
        }

        #endregion
        #region ALS
        /// <summary>
        /// ALS-only variant of the export above.
        /// </summary>
        public void ALS_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true)
        {
            String header;

            header = Main_ALS_Header(ref Chip);
            if (includeDate)
                header += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);

            int i = 0;
            for (; i < count; i++)
                Out.Add(ALS_Log_to_Text(ref Chip, i));
        }
        #endregion
        #region Prox
        /// <summary>
        /// Prox-only variant of the export above.
        /// </summary>
        public void Prox_Data_to_Text(ref s_draderex_ALS_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true)
        {
            String header;

            header = Main_Prox_Header(ref Chip);
            if (includeDate)
                header += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(header);

            int i = 0;
            for (; i < count; i++)
                Out.Add(Prox_Log_to_Text(ref Chip, i));
        }
        #endregion
        #endregion

        #region cTMD2972_APP_TMD2672_POFF
        /// <summary>
        /// Pulse sweep: +1 below 16, +4 below 64, +16 from there, so 1 … 16, 20 … 64, 80 … 240. The
        /// step from 240 gives 256, which is held at 255 as the last point, and the call after that
        /// wraps to 1. Returns true on reset or wrap and false after a normal step.
        /// </summary>
        public bool Next_Prox_Pulse(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return true;
            }

            int ipulses = Chip.mDevice.Prox_Pulse;

            if (ipulses < 16) ipulses += 1;
            else if (ipulses < 64) ipulses += 4;
            else ipulses += 16;

            if (ipulses == 256)
            {
                //End of Test
                ipulses = 255;
            }

            if (ipulses > 255)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return true;
            }

            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)ipulses);

            return false;
        }


        /// <summary>
        /// From 1 the ladder runs 2, 4, 6, 8, 12, 16, 24, 32, 48, 64, 96, 128, 192, 255, then back
        /// to 1 with −1 returned. Reset writes 1 and returns 16; a normal step returns 0.
        /// </summary>
        public int Next_Prox_PulseS2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return 16;
            }

            byte pulses = Chip.mDevice.Prox_Pulse;

            byte new_pulse;

            if (pulses < 2) new_pulse = 2;
            else if (pulses < 2) new_pulse = 3;
            else if (pulses < 4) new_pulse = 4;
            else if (pulses < 6) new_pulse = 6;
            else if (pulses < 8) new_pulse = 8;
            else if (pulses < 12) new_pulse = 12;
            else if (pulses < 16) new_pulse = 16;
            else if (pulses < 24) new_pulse = 24;
            else if (pulses < 32) new_pulse = 32;
            else if (pulses < 48) new_pulse = 48;
            else if (pulses < 64) new_pulse = 64;
            else if (pulses < 96) new_pulse = 96;
            else if (pulses < 128) new_pulse = 128;
            else if (pulses < 192) new_pulse = 192;
            else if (pulses < 255) new_pulse = 255;
            else new_pulse = 1;

            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, new_pulse);

            if (new_pulse == 1) return -1;

            return 0;
        }

        /// <summary>
        /// Doubling ladder 1, 2, 4, 8, 16, 32, 64, 128, 255 (nine values), then back to 1 with −1
        /// returned. Reset returns 9; a normal step returns 0.
        /// </summary>
        public int Next_Prox_Pulse2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                return 9;
            }

            byte pulses = Chip.mDevice.Prox_Pulse;

            byte new_pulse;

            if (pulses < 2) new_pulse = 2;
            else if (pulses < 2) new_pulse = 3;
            else if (pulses < 4) new_pulse = 4;
            else if (pulses < 8) new_pulse = 8;
            else if (pulses < 16) new_pulse = 16;
            else if (pulses < 32) new_pulse = 32;
            else if (pulses < 64) new_pulse = 64;
            else if (pulses < 128) new_pulse = 128;
            else if (pulses < 255) new_pulse = 255;
            else new_pulse = 1;

            HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, new_pulse);

            if (new_pulse == 1) return -1;

            return 0;
        }

        /// <summary>
        /// Offset sweep: magnitudes 1 to 127 with bit 7 clear, then 128 to 192 with bit 7 set, then
        /// 255, after which the next call resets to 0. Returns true only when it resets.
        /// </summary>
        public bool Next_Prox_Offset15(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            byte offset = Chip.mDevice.Prox_rOffset;

            if (offset == 255)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
                return true;
            }

            // Values that are not listed fall through to 255, and a later call then resets to 0.
            // Each branch tests the current value and moves to the next step.
            if (offset == 0) offset = 1;
            else if (offset == 1) offset = 2;
            else if (offset == 2) offset = 3;
            else if (offset == 3) offset = 4;
            else if (offset == 4) offset = 6;
            else if (offset == 6) offset = 8;
            else if (offset == 8) offset = 12;
            else if (offset == 12) offset = 16;
            else if (offset == 16) offset = 24;
            else if (offset == 24) offset = 32;
            else if (offset == 32) offset = 64;
            else if (offset == 64) offset = 127;
            else if (offset == 127) offset = 128;
            else if (offset == 128) offset = 129;
            else if (offset == 129) offset = 130;
            else if (offset == 130) offset = 131;
            else if (offset == 131) offset = 132;
            else if (offset == 132) offset = 134;
            else if (offset == 134) offset = 136;
            else if (offset == 136) offset = 140;
            else if (offset == 140) offset = 144;
            else if (offset == 144) offset = 152;
            else if (offset == 152) offset = 160;
            else if (offset == 160) offset = 192;
            else offset = 255;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, offset);

            return false;
        }

        /// <summary>
        /// Coarser doubling sweep: 0, 1, 2, 4 … 64, 127, 128, 129, 130, 132 … 192, 255, then reset
        /// to 0 on the next call.
        /// </summary>
        public bool Next_Prox_Offset2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            byte offset = Chip.mDevice.Prox_rOffset;

            if (offset == 255)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, 0);
                return true;
            }

            if (offset == 0) offset = 1;
            else if (offset == 1) offset = 2;
            else if (offset == 2) offset = 4;
            else if (offset == 4) offset = 8;
            else if (offset == 8) offset = 16;
            else if (offset == 16) offset = 32;
            else if (offset == 32) offset = 64;
            else if (offset == 64) offset = 127;
            else if (offset == 127) offset = 128;
            else if (offset == 128) offset = 129;
            else if (offset == 129) offset = 130;
            else if (offset == 130) offset = 132;
            else if (offset == 132) offset = 136;
            else if (offset == 136) offset = 144;
            else if (offset == 144) offset = 160;
            else if (offset == 160) offset = 192;
            else offset = 255;

            HAL_Dev_Set_Prox_Offset(ref Chip.mDevice, offset);

            return false;
        }


        /// <summary>
        /// Moves the power index used by Set_Prox_Power2 through 0 … 9 and wraps to 0 with true;
        /// current settings at index 9, 10 or 11 all wrap.
        /// </summary>
        public bool Next_Prox_Power2(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
               Set_Prox_Power2(ref Chip, 0);
               return true;
            }

            byte index = Get_Prox_Power_Index (ref Chip);

            index++;

            if (index < 10)
            { 
                Set_Prox_Power2(ref Chip, index);
                return false;
            }

            Set_Prox_Power2(ref Chip, 0);

            return true;
        }


        /// <summary>
        /// Drive sweep 12 → 25 → 50 → 100 → 12; a drive of 100 mA or more wraps with true.
        /// </summary>
        public bool Next_Prox_Drive(ref s_draderex_ALS_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 12);
                return true;
            }
            int mA = Chip.mDevice.Prox_Drive_mA;

            if (mA >= 100)
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 12);
                return true;
            }

            if (mA < 20) mA = 25;
            else if (mA < 40) mA = 50;
            else mA = 100;

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, (byte)mA);

            return false;
        }

        /// <summary>
        /// Steps 0 → 1 → 2 → 3; from 3 it writes 2 and returns true. init writes 0 and returns
        /// true.
        /// </summary>
        public bool Next_Prox_Diode(ref s_draderex_ALS_Prox_Chip Chip, Boolean init)
        {
            byte diode = Chip.mDevice.Prox_rDiode;

            if (init)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }

            if (diode == 3)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 2);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }

            diode++;

            HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, diode);

            Get_Prox_Diode_Type(ref Chip);

            return false;
        }

        // attime ALS test
        //=====================================================================
        public bool Next_ATime(ref s_draderex_ALS_Prox_Chip Chip, Boolean reset)
        {
            // ALS time sweep traced through the rounding: 2,700 µs → 1 step (2 ms read back) →
            // 10,000 µs (4 steps, 10 ms) → 50,000 (18, 48 ms) → 100,000 (37, 100 ms) → 200,000
            // (74, 201 ms) → 400,000 (147, 399 ms) → back to 2,700 with true. Reset and wrap both
            // sleep 500 ms.
            UInt32 msec = (APP_Dev_Get_ALS_Time_us(ref Chip)/1000);

            if (reset)
            {
                APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
                Thread.Sleep(500);
                return true;
            }

            if (msec < 10) APP_Dev_Set_ALS_Time_us(ref Chip, 10000);
            else if (msec < 25) APP_Dev_Set_ALS_Time_us(ref Chip, 50000);
            else if (msec < 75) APP_Dev_Set_ALS_Time_us(ref Chip, 100000);
            else if (msec < 150) APP_Dev_Set_ALS_Time_us(ref Chip, 200000);
            else if (msec < 300) APP_Dev_Set_ALS_Time_us(ref Chip, 400000);
            else
            {
                Thread.Sleep(500);
                APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
                return true;
            }

            return false;


        }

        // again ALS test
        //=====================================================================
        public bool Next_AGain(ref s_draderex_ALS_Prox_Chip Chip, Boolean reset)
        {
            // Gain sweep 1 → 8 → 16 → 120 → 1; any gain above 64 resets with true.
            byte gain = Chip.mDevice.ALS_xGain;

            if (gain > 64)
                reset = true;

            if (reset)
            {
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
                return true;
            }

            if (gain <= 4)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 8);
            else if (gain <= 9)
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
            else
                HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 120);

            return false;
        }
        #endregion
        #endregion

        #region cTMD2972_APP_TMD2672_PERI
        /// <summary>
        /// Compares IDs with the two low bits cleared: 0x93 and 0x90 both become 0x90 and match.
        /// </summary>
        public bool Driver_solvilix_Probe(ref s_draderex_ALS_Prox_Chip Chip, byte deviceID)
        {
            byte remote_device_ID = HAL_Dev_Get_ID(ref Chip.mDevice);

            deviceID &= 0xFC;
            remote_device_ID &= 0xFC;

            if (remote_device_ID == deviceID)
                return true;

            return false;
        }
        /// <summary>
        /// Registers and RAM are saved before they are cleared, so Driver_solvilix_Close can
        /// restore them. When the check finds those enable bits set, the method returns false
        /// before saving or writing anything.
        /// </summary>
        public bool Driver_solvilix_Open(ref s_draderex_ALS_Prox_Chip Chip)
        {
            bool prox_gesture_disabled = true;

            //8.7 Pre-loading the device
            //1.1 Check if proximity gesture is disabled
            prox_gesture_disabled = Driver_solvilix_checkProxGestureDisabled(ref Chip);

            //1.2 If enabled, fail to open driver.
            if (prox_gesture_disabled == false)
                return false;

            //Stack register setting and RAM setting if needed then set registers to 0
            Driver_solvilix_stackRegisters(ref Chip, true);
            Driver_solvilix_clearRegisters(ref Chip);

            //1.3 Set LEDDrive and LEDBoost now
            Driver_solvilix_setLEDcurrent(ref Chip, 6);

            //1.4 Enable POWER. Let the other settings be preloaded without activating PBEN.
            byte tmp = HAL_Dev_Get_ENABLE(ref Chip.mDevice);
            // Only bit 0, the power bit, is added; the other ENABLE bits stay as read.
            tmp |= 1;
            HAL_Dev_Set_ENABLE(ref Chip.mDevice, tmp);

            //1.5 Enable PBEN, this would activate the pattern burst.
            HAL_Set_PBEN(ref Chip.mDevice, true);

            //1.5 Clear all interrupts
            HAL_Dev_Clear_PB_Interrupt();
            return true;
        }

        /// <summary>
        /// Null or empty buffers are ignored.
        /// </summary>
        public void Driver_solvilix_SetPatternRamPlusLen(ref s_draderex_ALS_Prox_Chip Chip, byte[] ram)
        {
            if (ram == null) return;
            if (ram.Length == 0) return;

            HAL_Dev_Set_RAMPlusLen(ref Chip.mDevice, ram);
        }

        /// <summary>
        /// Row 0 of the input is a header: [0,0] is the hop count and [0,1] the settings per hop,
        /// and rows 1 to n are copied into rows 0 to n − 1. Example: a 4 × 8 input with header {3,
        /// 8} yields a 3 × 8 table. It must run before Driver_solvilix_Write with a non-zero loop
        /// count.
        /// </summary>
        public void Driver_solvilix_loadHopTablePlusLen(byte [,] hopTable)
        {
            Driver_solvilix_HopTableLen = hopTable[0, 0];
            Driver_solvilix_numberofSettingsInHop = hopTable[0, 1];
            Driver_solvilix_hopTable = new byte[hopTable[0, 0], hopTable[0, 1]];

            for (int i = 0; i < Driver_solvilix_HopTableLen; i++)
            {
                for (int j = 0; j < Driver_solvilix_numberofSettingsInHop; j++)
                    Driver_solvilix_hopTable[i, j] = hopTable[i + 1, j];
            }
        }

        /// <summary>
        /// Starts a run. With 0 loops it writes the pattern RAM {0x01, 0, 0, 0, 0} and an all-zero
        /// hop; otherwise it loads hop row 0 and sets the next row to 1. In both cases the pass
        /// counter resets and active is set, so later Driver_solvilix_Read calls advance the run.
        /// </summary>
        public void Driver_solvilix_Write (ref s_draderex_ALS_Prox_Chip Chip, byte hopTableLoops)
        {
            int i = 0;
            byte[] hopSettings = new byte[Driver_solvilix_numberofSettingsInHop];
            byte[] ram = new byte[5];

            Driver_solvilix_hopTableLoops = hopTableLoops;

            if (hopTableLoops == 0)
            {
                for (i = 0; i < Driver_solvilix_numberofSettingsInHop; i++)
                    hopSettings[i] = 0;

                for (i = 0; i < 5; i++)
                    ram[i] = 0;

                ram[0] = 0x01;
                Driver_solvilix_SetPatternRamPlusLen(ref Chip, ram);
                Driver_solvilix_loadHopIntoDevice(ref Chip, hopSettings);
                Driver_solvilix_NumOfHopTablesBurst = 0;
                Driver_solvilix_hopTableIndex = 0;
            }
            else
            {
                hopSettings = Driver_solvilix_getHopSettingsFromTable(ref Chip, 0, Driver_solvilix_hopTable);
                Driver_solvilix_loadHopIntoDevice(ref Chip, hopSettings);
                Driver_solvilix_NumOfHopTablesBurst = 0;
                Driver_solvilix_hopTableIndex = 1;
            }
            Driver_solvilix_active = true;
        }

        /// <summary>
        /// Returns 0xFF for an endless run, 0 when idle, and otherwise the hop count minus
        /// completed passes in byte arithmetic, with 0 lifted to 1. Example: 5 hops and 2 passes →
        /// 3.
        /// </summary>
        public byte Driver_solvilix_getStatus(ref s_draderex_ALS_Prox_Chip Chip)
        {
            if (Driver_solvilix_hopTableLoops == 0xFF)
                return Driver_solvilix_hopTableLoops;
            if (Driver_solvilix_active == false)
                return 0;

            byte _hopTabRemainCnt = (byte) (Driver_solvilix_HopTableLen - Driver_solvilix_NumOfHopTablesBurst);
            if (_hopTabRemainCnt == 0)
                _hopTabRemainCnt = 1;
            return _hopTabRemainCnt;
        }

        /// <summary>
        /// Setting loops to 0 makes the next idle Read end the run; only after the waits below see
        /// that happen are the burst disabled and the saved state restored.
        /// </summary>
        public void Driver_solvilix_Close(ref s_draderex_ALS_Prox_Chip Chip)
        {
            Driver_solvilix_hopTableLoops = 0;

            // These waits poll until Driver_solvilix_Read clears both flags. Read must
            // therefore run on another thread, or Close never returns.
            while (Driver_enteredShceduler) { Thread.Sleep(1); }
            while (Driver_solvilix_active) { Thread.Sleep(1); }

            HAL_Set_PBEN(ref Chip.mDevice, false);
            HAL_Dev_Clear_PB_Interrupt();
            Driver_solvilix_stackRegisters(ref Chip, false);
        }

        /// <summary>
        /// Maps a level from 0 to 9 to drive and boost register codes; values above 9 write
        /// nothing.
        /// </summary>
        public void  Driver_solvilix_setLEDcurrent(ref s_draderex_ALS_Prox_Chip Chip, byte i_LDR_mA)
        {
            byte rBoostLed = 0; 
            byte rDriveLed = 0;

            // LED drive / boost table
            switch (i_LDR_mA)
            {
                case 0:
                    rDriveLed = 3;
                    rBoostLed = 0;
                    break;
                case 1:
                    rDriveLed = 3;
                    rBoostLed = 1;
                    break;
                case 2:
                    rDriveLed = 2;
                    rBoostLed = 0;
                    break;
                case 3:
                    rDriveLed = 2;
                    rBoostLed = 1;
                    break;
                case 4:
                    rDriveLed = 1;
                    rBoostLed = 0;
                    break;
                case 5:
                    rDriveLed = 2;
                    rBoostLed = 1;
                    break;
                case 6:
                    rDriveLed = 0;
                    rBoostLed = 0;
                    break;
                case 7:
                    rDriveLed = 0;
                    rBoostLed = 1;
                    break;
                case 8:
                    rDriveLed = 0;
                    rBoostLed = 2;
                    break;
                case 9:
                    rDriveLed = 0;
                    rBoostLed = 3;
                    break;
            }
            if (i_LDR_mA <= 9)
            {
                HAL_Dev_Set_Prox_rDrive(ref Chip.mDevice, rDriveLed);
                HAL_Dev_Set_rLEDBoost(ref Chip.mDevice, rBoostLed);
            }
        }

        /// <summary>
        /// One scheduler step per call. With no run active it returns at once, and while the burst
        /// is busy it does nothing. Once idle, it ends the run if loops is 0; otherwise it loads
        /// the next hop row, advances the index and counts passes. Example with 3 hops and 2 loops:
        /// Write loads row 0, then Reads load 1, 2, 0, 1, 2, and the last one clears active.
        /// </summary>
        public void Driver_solvilix_Read (ref s_draderex_ALS_Prox_Chip Chip)
        {
             byte[] hopSettings;

            if (!Driver_solvilix_active) 
                return;

            // Raised for the whole call so Close's first wait covers a step in progress; every
            // exit below lowers it.
            Driver_enteredShceduler = true;

            bool burstBusy = HAL_Get_PBUSY(ref Chip.mDevice);

            if (!burstBusy && Driver_solvilix_hopTableLoops == 0)
            {
                Driver_enteredShceduler = false;
                Driver_solvilix_active = false;
                return;
            }
            if (burstBusy) //check if patten burst is still busy
            {
                Driver_enteredShceduler = false;
                return;
            }
            // Endless mode cycles the rows indefinitely; the pass counter still increments and
            // feeds Driver_solvilix_getStatus.
            if (Driver_solvilix_hopTableLoops == 0xFF) //burst inifinite
            {
                hopSettings = new byte[Driver_solvilix_numberofSettingsInHop];
                hopSettings = Driver_solvilix_getHopSettingsFromTable(ref Chip, (byte)Driver_solvilix_hopTableIndex, Driver_solvilix_hopTable);
                Driver_solvilix_loadHopIntoDevice(ref Chip, hopSettings);
                if (Driver_solvilix_hopTableIndex == Driver_solvilix_HopTableLen - 1)
                {
                    Driver_solvilix_hopTableIndex = 0;
                    Driver_solvilix_NumOfHopTablesBurst++;
                }
                else
                    Driver_solvilix_hopTableIndex++;
            }
            else
            {
                hopSettings = new byte[Driver_solvilix_numberofSettingsInHop];
                // An index already past the table ends the run and resets both counters.
                if (Driver_solvilix_hopTableIndex < Driver_solvilix_HopTableLen)
                {
                    hopSettings = Driver_solvilix_getHopSettingsFromTable(ref Chip, (byte)Driver_solvilix_hopTableIndex, Driver_solvilix_hopTable);
                    Driver_solvilix_loadHopIntoDevice(ref Chip, hopSettings);

                    if (Driver_solvilix_hopTableIndex == Driver_solvilix_HopTableLen - 1)
                    {
                        Driver_solvilix_hopTableIndex = 0;
                        Driver_solvilix_NumOfHopTablesBurst++;
                    }
                    else
                        Driver_solvilix_hopTableIndex++;
                    // The check follows the index update, so the run ends right after the row that
                    // completes the requested number of passes.
                    if (Driver_solvilix_NumOfHopTablesBurst >= Driver_solvilix_hopTableLoops)
                    {
                        Driver_solvilix_hopTableIndex = 0;
                        Driver_solvilix_active = false;
                    }
                }
                else
                {
                    Driver_solvilix_NumOfHopTablesBurst = 0;
                    Driver_solvilix_hopTableIndex = 0;
                    Driver_solvilix_active = false;
                }
            }
            Driver_enteredShceduler = false; //exit reach last pattern, stop
        }

        /// <summary>
        /// Zeroes the 128-byte RAM and the A0 to A7 and AA configuration registers through the HAL;
        /// Driver_solvilix_Open calls it right after the save.
        /// </summary>
        private void Driver_solvilix_clearRegisters (ref s_draderex_ALS_Prox_Chip Chip)
        {
            HAL_Dev_Set_RAM128ToZero(ref Chip.mDevice);
            HAL_Dev_Set_rConfig_A0(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A1(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A2(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A3(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A4(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A5(ref Chip.mDevice, 0);
            HAL_Dev_Set_rConfig_A6(ref Chip.mDevice, 0);

            HAL_Dev_Set_rConfig_AA(ref Chip.mDevice, 0);

            HAL_Dev_Set_rConfig_A7(ref Chip.mDevice, 0);
        }

        /// <summary>
        /// Saving copies the 128 RAM bytes and 13 registers into fresh arrays in a fixed order;
        /// restoring writes them back in the same order with the same running index, so a register
        /// added to one list must go at the same position in the other.
        /// </summary>
        private void Driver_solvilix_stackRegisters(ref s_draderex_ALS_Prox_Chip Chip, bool save)
        {
            int i = 0;
            if (save)
            {
                Driver_solvilix_stackValid = true;
                Driver_solvilix_ram_Stack = new byte[128];

                byte[] ram = HAL_Dev_Get_RAMBytes(ref Chip.mDevice);
                for (i = 0; i < 128; i++)
                    Driver_solvilix_ram_Stack[i] = ram[i];

                int stackPointer = 0;

                Driver_solvilix_RegisterStack = new byte[13];
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A0(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A1(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A2(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A3(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A4(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A5(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A6(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A9(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_AA(ref Chip.mDevice);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_I2C_ReadRegByte(0x80);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_I2C_ReadRegByte(0x8f);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_I2C_ReadRegByte(0x90);
                Driver_solvilix_RegisterStack[stackPointer++] = HAL_Dev_Get_rConfig_A7(ref Chip.mDevice);
            }
            else
            {
                if (!Driver_solvilix_stackValid) return;

                HAL_Dev_Set_RAM(ref Chip.mDevice, Driver_solvilix_ram_Stack);

                int stackPointer = 0;
                HAL_Dev_Set_rConfig_A0(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A1(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A2(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A3(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A4(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A5(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A6(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A9(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_AA(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_I2C_WriteRegByte(0x80, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_I2C_WriteRegByte(0x8f, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_I2C_WriteRegByte(0x90, Driver_solvilix_RegisterStack[stackPointer++]);
                HAL_Dev_Set_rConfig_A7(ref Chip.mDevice, Driver_solvilix_RegisterStack[stackPointer++]);
                Driver_solvilix_stackValid = false;
            }
        }

        /// <summary>
        /// True only when both bits of mask 68 read 0; Driver_solvilix_Open refuses to start
        /// otherwise.
        /// </summary>
        private bool Driver_solvilix_checkProxGestureDisabled(ref s_draderex_ALS_Prox_Chip Chip)
        {
            byte enable = HAL_I2C_ReadRegByte(0x80);
            enable &= 68; //	01000100b- AIEN and PIEN are set to 0, normal settings
            if (enable == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Copies row index of the table into a new array of Driver_solvilix_numberofSettingsInHop
        /// bytes; a null or empty table yields an empty array, which
        /// Driver_solvilix_loadHopIntoDevice then ignores.
        /// </summary>
        private byte[] Driver_solvilix_getHopSettingsFromTable(ref s_draderex_ALS_Prox_Chip Chip, byte index, byte[,] hopTable)  
        {
            byte[] hopSettings = new byte[0];
            if (hopTable == null)  return hopSettings;
            if (hopTable.Length == 0) return hopSettings;

            int i = 0;

            byte[] tmpByteData = new byte[Driver_solvilix_numberofSettingsInHop];
            for (i = 0; i < Driver_solvilix_numberofSettingsInHop; i++)
                 tmpByteData[i] = hopTable[index, i];

            return tmpByteData;
        }

        /// <summary>
        /// Writes one hop row field by field: entries 0 to 4, 6 and 7 go to their HAL setters as
        /// bytes, while entry 5 is treated as a flag, with any non-zero value meaning true. Rows
        /// need at least eight entries.
        /// </summary>
        private void Driver_solvilix_loadHopIntoDevice(ref s_draderex_ALS_Prox_Chip Chip, byte[] hopSettings)
        {
            if (hopSettings == null) return;
            if (hopSettings.Length == 0) return;

            HAL_Dev_Set_IBTandSLEW(ref Chip.mDevice, hopSettings[0]);
            HAL_Dev_Set_ISNL(ref Chip.mDevice, hopSettings[1]);
            HAL_Dev_Set_ISOFF(ref Chip.mDevice, hopSettings[2]);
            HAL_Dev_Set_IPNL(ref Chip.mDevice, hopSettings[3]);
            HAL_Dev_Set_IPOFF(ref Chip.mDevice, hopSettings[4]);
            if (hopSettings[5] == 0)
                HAL_Set_ISQZL(ref Chip.mDevice, false);
            else
                HAL_Set_ISQZL(ref Chip.mDevice, true);
            HAL_Dev_Set_ISQZT(ref Chip.mDevice, hopSettings[6]);
            HAL_Dev_Set_ISLEN(ref Chip.mDevice, hopSettings[7]);
        }
        #endregion           
    }
    #endregion
}
