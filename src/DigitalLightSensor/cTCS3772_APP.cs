/*
 * Application layer over the color and proximity sensor HAL: it identifies the part from its ID
 * byte, programs integration times, gains, prox drive, pulses and interrupt thresholds through the
 * inherited HAL_Dev_* calls, and turns raw clear, red, green, blue and prox counts into IR,
 * calibrated RGB, lux, color temperature and filtered prox statistics. Nearly every method takes
 * the chip record by ref, reads cached register copies from Chip.Device and writes results into
 * its APP_* sections, so one record must be passed throughout. A normal cycle is the constructor,
 * then API_APP_Init_Sensor or Init_Sensor_Min, then repeated Poll_Device, which reads status and
 * data, processes ALS before prox and appends samples to the class's prox and clear arrays.
 * Log_Data snapshots a cycle into m_LogArr, and the *_to_Text methods turn those snapshots into
 * CSV lines. The Next_* methods step one setting along a fixed ladder for sweeps and report when
 * the ladder wraps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using lanvoVel.APIStructures;
using System.Collections;

namespace DigitalLightSensor
{
    /// <summary>
    /// Register access comes from the inherited HAL methods; this class keeps its own sample
    /// buffers, log, filter settings and the current prox power index, so one instance belongs to
    /// one sensor.
    /// </summary>
    public class cTCS3772_APP : cTCS3772_HAL
    {
        /// <summary>
        /// One row of the measurement log, filled by Log_Data and read by the *_Device_to_Text
        /// methods.
        /// </summary>
        public struct sLog
        {
            public s_draderex_Color_Prox_Chip Chip;
            public DateTime Time;
            public double DTime;
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            public double ProxDist;
            /// <summary>
            /// Classification code written by Log_Data from the prox average: 0 OK, 1 saturated, 2
            /// low, 3 high, 4 stdev zero; Prox_Device_to_Text prints the matching word.
            /// </summary>
            public int ProxOK;
            public string Text1;
            public string Text2;
            public string TestName;
            public double Caliper;
            public double MeasuredLux;
            public double MeasuredCCT;
        }

        /// <summary>
        /// Fixed capacity of the log and of the three sample arrays allocated in the constructor.
        /// </summary>
        public int LOGMAX
        {
            get { return 32000; }
        }
        /// <summary>
        /// Upper bound that Log_Data checks before writing; it must stay at or below LOGMAX,
        /// because the arrays hold only LOGMAX entries.
        /// </summary>
        public int userLogMax = 32000;
        public int DEPTH = 1024;
        /// <summary>
        /// Set by AutoPowerProx to true only on the call that moved the power index, false
        /// otherwise.
        /// </summary>
        public bool m_ProxIndexChanged = false;
        /// <summary>
        /// Next write slot in m_ProxArr and m_ProxPreArr, advanced by Process_Last_Prox and wrapped
        /// back to SAMPLES at LOGMAX.
        /// </summary>
        public int m_Prox_Index = 0;
        /// <summary>
        /// Window length for the prox statistics and for Gen_Prox_Arr; also the restart index when
        /// the sample arrays wrap.
        /// </summary>
        public int SAMPLES = 32;
        /// <summary>
        /// When set, the prox pre-filter averages the current raw value with earlier filtered
        /// outputs; it takes priority over the FIR flag below.
        /// </summary>
        public bool m_Prox_PrefilterIIR = false;
        /// <summary>
        /// When set (and the IIR flag is clear), the pre-filter averages the current raw value with
        /// earlier raw values.
        /// </summary>
        public bool m_Prox_PrefilterFIR = false;
        /// <summary>
        /// Number of values averaged by the pre-filter, current one included.
        /// </summary>
        public int PRE_SAMPLES = 4;
        public double m_Last_ProxFilter = 0;
        cUtilities m_Util;
        /// <summary>
        /// Log rows indexed by the caller's running count; never cleared here, only overwritten.
        /// </summary>
        public sLog[] m_LogArr;
        public int m_Clear_Index = 0;
        /// <summary>
        /// Filtered prox values, one per Process_Last_Prox call; the statistics are computed over
        /// this array.
        /// </summary>
        public int[] m_ProxArr;
        /// <summary>
        /// Raw prox values in the same slots as m_ProxArr, used by the FIR pre-filter.
        /// </summary>
        public int[] m_ProxPreArr;
        /// <summary>
        /// Clear-channel counts stored by Poll_Device at m_Clear_Index.
        /// </summary>
        public int[] m_Clear_Arr;
        /// <summary>
        /// Time of the log row with count 0; every row's DTime is measured from it.
        /// </summary>
        public DateTime m_LogStart;
        /// <summary>
        /// Prox statistics are refreshed by Process_Last_Prox and read by Log_Data; the two channel
        /// records are not updated in this class.
        /// </summary>
        public sStats m_Last_ProxStats = new sStats(), m_Last_CH0_Stats = new sStats(), m_Last_CH1_Stats = new sStats();

        /// <summary>
        /// Counters of polls whose prox or ALS valid bit was clear; only incremented here.
        /// </summary>
        int prox_invalid_count = 0, color_invalid_count = 0;

        /// <summary>
        /// Allocates all buffers at LOGMAX and resets the chip record to a known state before any
        /// device access; the sensor itself is not touched until an Init call.
        /// </summary>
        public cTCS3772_APP(ref s_draderex_Color_Prox_Chip Chip)
        {
            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX]; m_ProxPreArr = new int[LOGMAX];
            m_Clear_Arr = new int[LOGMAX];
            m_Util = new cUtilities();

            // Auto gain and lux extension start off, so APP_DEV_Process_ALS uses a fixed gain and
            // the non-extended lux path.
            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
            Chip.APP_Color_Setup.Lux_Extend_Enable = false;
            Chip.APP_Setup.Enable_Int_Poll = true;
            Chip.APP_Setup.Poll_Mode = true;
            // Part flags are cleared here because APP_DEV_Get_Part_Type only ever sets them;
            // without this a record reused from another part could keep a stale flag.
            Chip.APP_Setup.Dev_Prox = false;
            Chip.APP_Setup.Dev_Color = false;
            Chip.APP_Setup.Dev_TCS3x71 = false;
            Chip.APP_Setup.Dev_TCS3x72 = false;
            Chip.APP_Setup.Dev_TMD3x82 = false;
            // Base time unit in microseconds used by every us-to-xTime conversion;
            // API_APP_Init_Sensor raises it to 2700 for TCS3x90 parts.
            Chip.APP_Setup.Min_Integ_Time_us = 2400;

            Chip.APP_Color_Data.Lux_Extended = false;
            Chip.APP_Color_Data.Lux_OK = false;
            // Detect above 550, release below 450: the 100-count gap is the hysteresis used by
            // APP_DEV_Check_Prox_Change.
            Chip.APP_Prox_Setup.Detect_Threshold = 550;
            Chip.APP_Prox_Setup.Release_Threshold = 450;
            // The matrix must exist before API_APP_Set_CalArray writes into it on the next lines.
            Chip.APP_Color_Setup.CalArray = new int[3, 3];
            API_APP_Set_DGF(ref Chip, 245);
            // Rows are red, green, blue outputs with coefficients scaled by 1000; row 1 (100,
            // 1000, -200) also serves as the lux coefficients.
            API_APP_Set_CalArray(ref Chip, 900, 0, 0, 100, 1000, -200, -150, -200, 1350);
        }

        public void LedState(bool state)
        {
            // Plain pass-through to the HAL LED control.
            SetLEDState(state);
        }

        /// <summary>
        /// Runs the full initialisation, then drops prox power to index 0 (12 mA, one pulse) over
        /// the 100 mA and 6 or 8 pulses that init programs.
        /// </summary>
        public bool Init_Sensor_Min(ref s_draderex_Color_Prox_Chip Chip)
        {
            bool out1 = API_APP_Init_Sensor(ref Chip, true, true);
            // The init result is kept and returned even though this call runs afterward; the power
            // change does not affect it.
            Set_Prox_Power2(ref Chip, 0);
            return out1;
        }

        /// <summary>
        /// One polling step: read and process the device, record the clear count, then filter the
        /// prox value.
        /// </summary>
        public void Poll_Device(ref s_draderex_Color_Prox_Chip Chip)
        {
            API_APP_Poll_Device(ref Chip);
            // Pre-increment means slot 0 is skipped on the first pass; after the last slot the
            // index restarts at SAMPLES, not 0.
            if (++m_Clear_Index >= LOGMAX) m_Clear_Index = SAMPLES;
            m_Clear_Arr[m_Clear_Index] = (int)Chip.Device.Clear;
            // This runs even when API_APP_Poll_Device returned early, so a prox sample is appended
            // from whatever Chip.Device.Prox holds.
            Process_Last_Prox(ref Chip);

        }


        /// <summary>
        /// Keeps the prox reading inside 200..900 by moving the power index (see Set_Prox_Power2)
        /// by up to two steps per call; returns true only when a change was written.
        /// </summary>
        public bool AutoPowerProx(ref s_draderex_Color_Prox_Chip Chip)
        {
            ushort val = Chip.Device.Prox;
            // A zero reading is left alone rather than treated as too weak, so power is not raised
            // on an empty reading.
            if (val == 0)
                m_ProxIndexChanged = false;
            else if ((val > 900) && (Prox_Power_Index > 0))
            {
                // Two steps down, stopping at 0: from index 1 it goes only to 0.
                Prox_Power_Index--;
                if (Prox_Power_Index > 0) Prox_Power_Index--;
                Set_Prox_Power2(ref Chip, Prox_Power_Index);
                m_ProxIndexChanged = true;
                // Gives the device time to produce a sample at the new power before the caller
                // reads again.
                Thread.Sleep(15);
                return true;
            }
            else
            {
                // Index 11 is the top entry of the Set_Prox_Power2 table (100 mA, 255 pulses).
                int maxIndex = 11;
                if ((val < 200) && (Prox_Power_Index < maxIndex))
                {
                    // Two steps up, capped at 11; from index 10 it reaches 11 only.
                    Prox_Power_Index++;
                    if (Prox_Power_Index < maxIndex) Prox_Power_Index++;
                    Set_Prox_Power2(ref Chip, Prox_Power_Index);
                    m_ProxIndexChanged = true;
                    Thread.Sleep(15);
                    return true;
                }
                else
                    m_ProxIndexChanged = false;
            }
            // Reached for readings in 200..900, or at the power limits, and for zero readings.
            return false;
        }

        /// <summary>
        /// Relative distance falls out as 1024 × Prox_xTime / Prox: for Prox 512 and xTime 1 the
        /// result is 2.0; a zero Prox makes power 0 and the result positive infinity.
        /// </summary>
        public double Calc_Relative_Distance(ref s_draderex_Color_Prox_Chip Chip, uint Prox)
        {
            // The uint result is widened to double before the reciprocal, so 1 / power is floating
            // division.
            double power = Calc_Ref_Power(Prox);
            double ref_dist = 1 / power;
            double dist = ref_dist * 2048 * 1024 * Chip.Device.Prox_xTime;
            return dist;
        }

        /// <summary>
        /// Prox scaled by 2^11; for Prox 512 this is 1,048,576.
        /// </summary>
        public uint Calc_Ref_Power(uint Prox)
        {
            uint P = Power2(11);
            uint Ref = Prox * P;
            return Ref;
        }
        /// <summary>
        /// Integer power of two by repeated doubling; only called with 11 here.
        /// </summary>
        uint Power2(int exp)
        {
            uint pow = 1;
            for (int i = 0; i < exp; i++) pow *= 2;
            return pow;
        }

        /// <summary>
        /// Full bring-up: identify the part, stop all functions, program default timing, gain,
        /// thresholds and prox drive, then enable the functions the part supports. Returns the
        /// status of the last I2C transfer, or false if the ID is not recognised.
        /// </summary>
        public bool API_APP_Init_Sensor(ref s_draderex_Color_Prox_Chip Chip, bool On, bool Int_Enable)
        {
            byte id = HAL_Dev_Get_ID(ref Chip.Device);

            // Type detection sets the Dev_* part flags; function detection then decides whether
            // color and prox exist. Both must pass or nothing is written.
            if (!APP_DEV_Get_Part_Type(ref Chip, id)) return false;
            if (!APP_DEV_Get_Part_Function(ref Chip, id)) return false;
            // The larger base unit changes every later us conversion, so it must be set before
            // APP_DEV_Set_ALS_Time_us below.
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;
            HAL_Dev_Set_Enable(ref Chip.Device, 0x00);    // Clear enables
            HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
            // 50000 us becomes xTime (50000 + 1200) / 2400 = 21 with the default base, or 19 with
            // the 2700 us base.
            APP_DEV_Set_ALS_Time_us(ref Chip, 50000);
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Wait_Long(ref Chip.Device, 0);
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2);
            // Color thresholds span the whole count range and prox thresholds 0..1023, so an
            // interrupt fires only at the extremes until later code narrows them.
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xFFFF, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 1023, 0);
            // Persistence values of 1 let a single out-of-window sample raise the interrupt.
            HAL_Dev_Set_APers(ref Chip.Device, 0x01);
            HAL_Dev_Set_PPers(ref Chip.Device, 0x01);
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);

            // TMD3x82 parts get 6 prox pulses; all others get 8.
            if (Chip.APP_Setup.Dev_TMD3x82)
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 6);
            else
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);

            Chip.APP_Setup.Enable_Int_Poll = true;
            byte state = 0;
            // Bit values follow the enable setters further down: 0x01 power, 0x02 color, 0x04
            // prox, so a part with both gives 0x07.
            if (On)
            {
                if (Chip.APP_Setup.Dev_Color) state = 0x03;
                if (Chip.APP_Setup.Dev_Prox) state = (byte)(0x05 | state);
            }
            // 0x30 adds the color and prox interrupt enables; with On false only the interrupt
            // bits are written and the device stays powered down.
            if (Int_Enable) state |= 0x30;
            HAL_Dev_Set_Enable(ref Chip.Device, state);
            // Only the last transfer's status is reported; earlier failures in this sequence are
            // not.
            return HAL_I2C_Get_Last_I2C_Status();
        }
        /// <summary>
        /// Quick reconfiguration with high gain (16) and the shortest ALS time; it skips part
        /// detection and relies on flags from an earlier API_APP_Init_Sensor.
        /// </summary>
        public void Init_Sensor_Fast(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;

            HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            // 2000 us is below the base unit, so the conversion returns xTime 1.
            APP_DEV_Set_ALS_Time_us(ref Chip, 2000);
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Wait_Long(ref Chip.Device, 0);
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2);
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xFFFF, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 1023, 0);
            HAL_Dev_Set_APers(ref Chip.Device, 0x01);
            HAL_Dev_Set_PPers(ref Chip.Device, 0x01);
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);
            // Powers on color and prox regardless of the Dev_Color and Dev_Prox flags.
            HAL_Dev_Set_Enable(ref Chip.Device, 0x07);
        }

        /// <summary>
        /// Maps the ID byte to one part family flag; returns false when no flag is set. Example: ID
        /// 0x44 has high nibble 0x40 and sets Dev_TCS3x72.
        /// </summary>
        bool APP_DEV_Get_Part_Type(ref s_draderex_Color_Prox_Chip Chip, byte ID)
        {
            if ((ID & 0xF0) == 0x10) Chip.APP_Setup.Dev_TCS3x71 = true;
            if ((ID & 0xF0) == 0x40) Chip.APP_Setup.Dev_TCS3x72 = true;
            if ((ID & 0xF0) == 0x60) Chip.APP_Setup.Dev_TMD3x82 = true;
            // These two tests compare the upper six bits, so IDs 0x84..0x87 and 0x90..0x93 both
            // mark Dev_TCS3x90.
            if ((ID & 0xFC) == 0x84) Chip.APP_Setup.Dev_TCS3x90 = true;
            if ((ID & 0xFC) == 0x90) Chip.APP_Setup.Dev_TCS3x90 = true;
            // Non-short-circuit & on bools gives the same result here; the call fails only if all
            // four flags are false.
            if (Chip.APP_Setup.Dev_TCS3x72 == false &
                 Chip.APP_Setup.Dev_TMD3x82 == false &
                 Chip.APP_Setup.Dev_TCS3x90 == false &
                 Chip.APP_Setup.Dev_TCS3x71 == false) return false;
            return true;
        }
        /// <summary>
        /// Starts by assuming color and prox, then removes prox for IDs whose 0x04 bit is set.
        /// Example: 0x40 keeps both, 0x44 is color only, 0x42 returns false.
        /// </summary>
        bool APP_DEV_Get_Part_Function(ref s_draderex_Color_Prox_Chip Chip, byte ID)
        {
            // Both flags stay set even when this returns false, so callers must check the result,
            // as API_APP_Init_Sensor does.
            Chip.APP_Setup.Dev_Color = true; Chip.APP_Setup.Dev_Prox = true;
            if ((ID & 0xF0) == 0x60) return true;   // TMD3782
            // With bits 0x02 and 0x04 both clear the part keeps color and prox.
            if ((ID & 0x6) == 0) return true;
            // Any ID with the 0x04 bit set lands here and becomes color only.
            if ((ID & 0x0D) == 0x0D || (ID & 0x04) == 0x04)
            {
                Chip.APP_Setup.Dev_Prox = false;
                return true;
            }
            if (ID == 0x84) return true;
            return false;
        }
        /// <summary>
        /// Refreshes the Chip.Device copy of every setting and data register through the HAL
        /// getters, so the record matches the hardware after outside changes.
        /// </summary>
        public void APP_DEV_UpdateDeviceAll(ref s_draderex_Color_Prox_Chip Chip)
        {
            HAL_Dev_Get_Color_xGain(ref Chip.Device);
            HAL_Dev_Get_Color_xTime(ref Chip.Device);
            HAL_Dev_Get_Wait_xTime(ref Chip.Device);
            HAL_Dev_Get_Wait_Long(ref Chip.Device);
            HAL_Dev_Get_Prox_Drive_mA(ref Chip.Device);
            HAL_Dev_Get_Prox_xGain(ref Chip.Device);
            HAL_Dev_Get_Prox_xTime(ref Chip.Device);
            HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
            HAL_Dev_Get_Prox_rDiode(ref Chip.Device);
            HAL_Dev_Get_Clear(ref Chip.Device);
            HAL_Dev_Get_Red(ref Chip.Device);
            HAL_Dev_Get_Green(ref Chip.Device);
            HAL_Dev_Get_Blue(ref Chip.Device);
            HAL_Dev_Get_Prox(ref Chip.Device);
        }

        /// <summary>
        /// One read of status and data, followed by color and prox processing. The OK flags are
        /// cleared first so that any early return leaves them false rather than stale from the last
        /// poll.
        /// </summary>
        public void API_APP_Poll_Device(ref s_draderex_Color_Prox_Chip Chip)
        {
            Chip.APP_Color_Data.Lux_OK = false;
            Chip.APP_Prox_Data.Prox_OK = false;
            // With Enable_Int_Poll off, polling does nothing at all.
            if (!Chip.APP_Setup.Enable_Int_Poll) return;
            HAL_Dev_Get_StDATA(ref Chip.Device);
            // Checks the power bit of the Enable copy in Chip.Device; when the device is off no
            // data is processed.
            bool end = (Chip.Device.Enable & 0x01) == 0x01;
            if (!end) return;
            DateTime Time = DateTime.Now;
            // A failed transfer leaves the copied data untrusted, so neither color nor prox is
            // processed.
            if (!HAL_I2C_Get_Last_I2C_Status()) return;
            // Color runs before prox, and the timestamp is taken before the I2C check, so it marks
            // the read time.
            if (Chip.APP_Setup.Dev_Color)
            {
                Chip.APP_Color_Data.Timestamp = Time;
                APP_DEV_Process_ALS(ref Chip);
            }
            if (Chip.APP_Setup.Dev_Prox)
            {
                APP_DEV_Process_Prox(ref Chip);
            }
        }
        //  event callback(const:draderex_APP_eEvent_Type Event_Type, const:int Value)
        public void Set_Error_Handler(ref s_draderex_Color_Prox_Chip Chip, Error_Handler EH)
        {
            // Stores the delegate in the chip record; nothing in this class invokes it.
            Chip.Callback.Error_Callback = EH;
        }
        public void Set_Event_Handler(ref s_draderex_Color_Prox_Chip Chip, Event_Handler IH)
        {
            // Required before APP_DEV_Process_Status runs, because that method invokes
            // Event_Callback without a null check.
            Chip.Callback.Event_Callback = IH;
        }

        //  Application Layer - Device - Core Interface - APP_DEV_Process_Status  *************************************
        public void APP_DEV_Process_Status(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Handles a latched interrupt: reads which interrupts fired, clears both on the
            // device, then re-arms color thresholds around the current clear count and runs the
            // prox hysteresis, raising an event for each. The status copy is read but not used in
            // the decisions.
            byte status = Chip.Device.Status;
            bool prox_int = false;
            bool color_int = false;

            color_int = HAL_Dev_Get_Last_AINT(ref Chip.Device) != 0;
            prox_int = HAL_Dev_Get_Last_PINT(ref Chip.Device) != 0;

            // Clearing happens before handling so a new interrupt raised while the thresholds are
            // rewritten is not cleared by mistake afterward.
            HAL_Dev_Clear_Both_Interrupt();

            if (color_int)
            {
                // Recentres the color window at ±50% of the current clear count and sets
                // Last_Color_Int_State_Hi, which the event then reports.
                API_APP_Set_Color_Thresholds(ref Chip, 50);
                Chip.Callback.Event_Callback(draderex_APP_eEvent_Type.AM_EVENTTP_COLOR_THRESH, Chip.APP_Color_Data.Last_Color_Int_State_Hi);
                HAL_Dev_Set_APers(ref Chip.Device, 1);      // Reset to any change causes interrupt only once
            }
            // A saturation flag is consumed here and treated as a prox interrupt, so the
            // hysteresis below is re-evaluated.
            if (Chip.APP_Prox_Data.Prox_Saturated)
            {
                Chip.APP_Prox_Data.Prox_Saturated = false;
                Chip.Callback.Event_Callback(draderex_APP_eEvent_Type.AM_EVENTTP_PROX_SAT, false);
                prox_int = true;
            }
            // The event fires only when APP_DEV_Check_Prox_Change has just switched between detect
            // and release.
            if (prox_int)
            {
                APP_DEV_Check_Prox_Change(ref Chip);
                if (Chip.APP_Prox_Data.Prox_Mode_Changed)
                {
                    Chip.Callback.Event_Callback(draderex_APP_eEvent_Type.AM_EVENTTP_PROX_THRESH, Chip.APP_Prox_Data.Prox_Detect_Mode);
                }
            }
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Check_Prox_Change  ***********************************
        void APP_DEV_Check_Prox_Change(ref s_draderex_Color_Prox_Chip Chip)
        {
            //  Position change set by Process_Status
            if (Chip.APP_Prox_Data.Prox_Mode_Changed)
            {
                // A flag left true from the previous change is consumed here without
                // re-evaluating, so a change is reported once and the following interrupt only
                // resets the flag.
                Chip.APP_Prox_Data.Prox_Mode_Changed = false;
                return;
            }

            //  Position change to be set here
            ushort Prox = Chip.Device.Prox;
            // One past the largest possible count (1024 for Prox_xTime 1), used as a high
            // threshold that can never be crossed.
            ushort Prox_Max = (ushort)(APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);
            if (Chip.APP_Prox_Data.Prox_Detect_Mode)
            {
                //  Prox_Detect, check for Release_Thresh
                if (Prox < Chip.APP_Prox_Setup.Release_Threshold)
                {
                    // Released: arm only the detect threshold (high 550, low 0 by default).
                    // Example: Prox 400 while detected is below 450 and switches to release mode.
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Chip.APP_Prox_Setup.Detect_Threshold, 0);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = false;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Prox_Max, Chip.APP_Prox_Setup.Release_Threshold);
            }
            else
            {
                //  Release_Detect, check for Detect_Thresh
                if (Prox > Chip.APP_Prox_Setup.Detect_Threshold)
                {
                    // Detected: only falling below Release_Threshold can interrupt now. Example:
                    // Prox 600 in release mode exceeds 550 and sets high 1024, low 450.
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Prox_Max, Chip.APP_Prox_Setup.Release_Threshold);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = true;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Chip.APP_Prox_Setup.Detect_Threshold, 0);
            }

            //  Always Singles for now
            HAL_Dev_Set_PPers(ref Chip.Device, 1);
        }

        //  Application Layer - Device - Core Interface - APP_DEV_Set_Prox_Detect_Thresholds  *********************************
        void APP_DEV_Set_Prox_Detect_Thresholds(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Only acts when not already in detect mode; arms a single high threshold at
            // Detect_Threshold plus Min_Prox_Count_Offset.
            if (Chip.APP_Prox_Data.Prox_Detect_Mode) return;
            ushort Low = 0;
            // The sum is cast to ushort, so values above 65535 wrap.
            ushort High = (ushort)(Chip.APP_Prox_Setup.Detect_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, High, Low);
            Chip.APP_Prox_Data.Prox_Detect_Mode = true;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Set_Prox_Release_Thresholds
        void APP_DEV_Set_Prox_Release_Thresholds(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Counterpart of the method above: only acts in detect mode, arms a low threshold at
            // Release_Threshold plus the offset with an unreachable high threshold.
            if (!Chip.APP_Prox_Data.Prox_Detect_Mode) return;
            ushort Low = (ushort)(Chip.APP_Prox_Setup.Release_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);
            ushort High = (ushort)(APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, High, Low);
            Chip.APP_Prox_Data.Prox_Detect_Mode = false;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Process_Prox  *********************************
        void APP_DEV_Process_Prox(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Requires both the power and prox bits (0x05) in the Enable copy.
            bool end = (Chip.Device.Enable & 0x05) == 0x05;
            if (!end) return;
            // An invalid reading is counted and leaves Prox_OK false as set by
            // API_APP_Poll_Device.
            if (HAL_Dev_Get_Last_PValid(ref Chip.Device) == 0)
            {
                prox_invalid_count++;
                return;
            }
            int Data = Chip.Device.Prox;
            // Readings above Prox_xTime × 1023 (1023 for xTime 1) are rejected and also leave
            // Prox_OK false.
            if (Data > (Chip.Device.Prox_xTime * 1023)) return;
            Chip.APP_Prox_Data.Prox_OK = true;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Get_Max_Prox_Count   *********************************
        ushort APP_DEV_Get_Max_Prox_Count(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Above xTime 63 the product would exceed the 16-bit count, so the maximum is pinned
            // at 65535; otherwise xTime 1 gives 1023 and xTime 10 gives 10239.
            if (Chip.Device.Prox_xTime > 63) return 65535;
            return (ushort)(Chip.Device.Prox_xTime * 1024 - 1);
        }
        //  Application Layer - Device - Core Interface - APP_Set_Prox_Detect_Release_Thresholds
        void API_APP_Set_Prox_Detect_Release_Threshold(ref s_draderex_Color_Prox_Chip Chip, ushort detect, ushort release)
        {
            // Both thresholds are clamped to the current maximum prox count before being stored;
            // nothing is written to the device here.
            ushort max = APP_DEV_Get_Max_Prox_Count(ref Chip);
            if (detect > max) detect = max;
            if (release > max) release = max;
            Chip.APP_Prox_Setup.Detect_Threshold = detect;
            Chip.APP_Prox_Setup.Release_Threshold = release;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Get_Last_Prox_Interrupt
        int API_APP_Get_Last_Prox_Interrupt(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Thin pass-through to the HAL prox interrupt flag.
            return HAL_Dev_Get_Last_PINT(ref Chip.Device);
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Clear_Prox_Interrupt
        void API_APP_Clear_Prox_Interrupt()
        {
            // Thin pass-through to the HAL prox interrupt clear.
            HAL_Dev_Clear_Prox_Interrupt();
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Process_ALS  **********************************
        public void APP_DEV_Process_ALS(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Processes color only when the part has color, power and color are enabled (0x03) and
            // the valid bit is set.
            if (!Chip.APP_Setup.Dev_Color) return;
            bool end = (Chip.Device.Enable & 0x03) == 0x03;
            if (!end) return;
            if (HAL_Dev_Get_Last_AValid(ref Chip.Device) == 0)
            {
                color_invalid_count++;
                return;
            }
            APP_DEV_Process_Color(ref Chip);
            // Gain is adjusted after the values are computed, so the new gain applies from the
            // next measurement.
            if (Chip.APP_Color_Setup.Auto_Gain_Enable) APP_DEV_AutoGainALS(ref Chip);
        }

        public bool APP_DEV_AutoGainALS(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Raises gain when clear is below AutoGainLowPoint and lowers it when clear reaches
            // 75% of full scale. With the default low point of 100 both cannot act together, since
            // 75% of the smallest full scale (1023) is 768.
            bool out1 = false;
            if (Chip.Device.Clear < AutoGainLowPoint)
                out1 = APP_DEV_Inc_Color_xGain(ref Chip);
            if (APP_DEV_CloseSaturation75(ref Chip, Chip.Device.Clear))
                out1 = APP_DEV_Dec_Color_xGain(ref Chip);
            return out1;
        }
        /// <summary>
        /// Clear count under which auto gain steps up; public so callers can tune it.
        /// </summary>
        public ushort AutoGainLowPoint = 100;

        public bool APP_DEV_Inc_Color_xGain(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Gain ladder 1 → 4 → 16 → 60. Returns false only when gain is already above 16, i.e.
            // at the top.
            byte Gain = Chip.Device.ALS_xGain;
            if (Gain > 16) return false;
            byte Enable = Chip.Device.Enable;
            // The device is disabled while gain changes and the cached Enable value is written
            // back afterward.
            HAL_Dev_Set_Enable(ref Chip.Device, 0);
            // Any gain below 4 goes to 4, so an in-between gain such as 2 joins the ladder at the
            // next step.
            if (Gain < 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else if (Gain < 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 60);
            HAL_Dev_Set_Enable(ref Chip.Device, Enable);
            return true;
        }

        public bool APP_DEV_Dec_Color_xGain(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Reverse ladder 60 → 16 → 4 → 1; returns false only at gain 1.
            byte Gain = Chip.Device.ALS_xGain;
            if (Gain == 1) return false;
            byte Enable = Chip.Device.Enable;
            HAL_Dev_Set_Enable(ref Chip.Device, 0);
            if (Gain > 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else if (Gain > 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Enable(ref Chip.Device, Enable);
            return true;
        }

        public bool APP_DEV_Saturated(ref s_draderex_Color_Prox_Chip Chip, uint data)
        {
            // Saturated means at or above the full count for the current ALS time, e.g. 1023 at
            // xTime 1.
            uint max = APP_DEV_Get_Max_Color_Count(ref Chip);
            if (data >= max) return true;
            return false;
        }
        public bool APP_DEV_CloseSaturation75(ref s_draderex_Color_Prox_Chip Chip, uint data)
        {
            uint max = APP_DEV_Get_Max_Color_Count(ref Chip);
            // Subtracts a quarter: 1023 − 255 = 768, so 768 and above counts as near saturation.
            max -= (max >> 2);
            if (data >= max) return true;
            return false;
        }
        public bool APP_DEV_CloseSaturation_P(ref s_draderex_Color_Prox_Chip Chip, uint percent, uint data)
        {
            uint max = APP_DEV_Get_Max_Color_Count(ref Chip);
            // Percentage threshold with integer math: 90% of 1023 is 920.
            max = max * percent / 100;
            if (data >= max) return true;
            return false;
        }
        public uint APP_DEV_Get_Max_Color_Count(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Same formula and 65535 cap as the prox maximum: xTime 21 gives 21503.
            if (Chip.Device.ALS_xTime > 63) return 65535;
            return (Chip.Device.ALS_xTime * 1024 - 1);
        }

        //  Application Layer - Device - Core Interface - APP_DEV_Set_DGF  *****************************
        public void API_APP_Set_DGF(ref s_draderex_Color_Prox_Chip Chip, int DGF)
        {
            // Stored as is; a DGF of 0 switches API_APP_Get_Last_mLUX to its raw parameter-check
            // path.
            Chip.APP_Color_Setup.DGF = DGF;
        }
        public void API_APP_Set_CalArray(ref s_draderex_Color_Prox_Chip Chip, int rr, int rg, int rb, int gr, int gg, int gb, int br, int bg, int bb)
        {
            // Row 0 produces the red output, row 1 green, row 2 blue; each row is multiplied with
            // the IR-corrected R, G, B in that order.
            Chip.APP_Color_Setup.CalArray[0, 0] = rr;
            Chip.APP_Color_Setup.CalArray[0, 1] = rg;
            Chip.APP_Color_Setup.CalArray[0, 2] = rb;
            Chip.APP_Color_Setup.CalArray[1, 0] = gr;
            Chip.APP_Color_Setup.CalArray[1, 1] = gg;
            Chip.APP_Color_Setup.CalArray[1, 2] = gb;
            Chip.APP_Color_Setup.CalArray[2, 0] = br;
            Chip.APP_Color_Setup.CalArray[2, 1] = bg;
            Chip.APP_Color_Setup.CalArray[2, 2] = bb;
        }
        public void API_APP_Set_CT_Coef(ref s_draderex_Color_Prox_Chip Chip, int CT_Coef, int CT_Offset)
        {
            // Slope and offset for the blue/red color temperature formula in APP_DEV_Get_BR_CTi.
            Chip.APP_Color_Setup.CT_Coef1 = CT_Coef;
            Chip.APP_Color_Setup.CT_Offset1 = CT_Offset;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Set_Color_Thresholds   ********************************
        void API_APP_Set_Color_Thresholds(ref s_draderex_Color_Prox_Chip Chip, uint percent)  // fraction * 100
        {
            // Flip-flop re-arming of the color interrupt: marks whether clear rose since the last
            // call, then sets a window around the new clear value. Example: clear 1000 at 50%
            // gives delta 500, high 2000, low 500.
            uint clear = Chip.Device.Clear;
            //  Flip-Flop
            if (clear > Chip.APP_Color_Data.Last_Color_Threshold)
                Chip.APP_Color_Data.Last_Color_Int_State_Hi = true;
            else
                Chip.APP_Color_Data.Last_Color_Int_State_Hi = false;
            // The stored value is the reference for the next call's rising or falling comparison.
            Chip.APP_Color_Data.Last_Color_Threshold = clear;  // update current reading to Last_

            // With percent at most 100, delta never exceeds clear, so Low cannot go below zero.
            uint delta = Chip.APP_Color_Data.Last_Color_Threshold * percent / 100;
            uint High, Low;                             // Bounces between Saturation and zero
            // Very small counts use a fixed 0..8 window, because a percentage of them would give a
            // window of zero width.
            if (clear > 8)
            {
                High = Chip.APP_Color_Data.Last_Color_Threshold + delta * 2;
                Low = Chip.APP_Color_Data.Last_Color_Threshold - delta;
            }
            else
            {
                High = 8;
                Low = 0;
            }

            uint Max_Color_Count;
            Max_Color_Count = APP_DEV_Get_Max_Color_Count(ref Chip);
            // High is capped at full scale; a Low above full scale is reset to 0.
            if (High > Max_Color_Count) High = Max_Color_Count;
            if (Low > Max_Color_Count) Low = 0;

            // Both limits are cast to ushort, which full scale never exceeds.
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, (ushort)High, (ushort)Low);

        }
        //  Application Layer - Device - Core Interface - APP_DEV_Get_Last_Color_Interrupt
        int API_APP_Get_Last_Color_Interrupt(ref s_draderex_Color_Prox_Chip Chip)
        {
            return HAL_Dev_Get_Last_AINT(ref Chip.Device);
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Clear_Color_Interrupt
        void API_APP_Clear_Color_Interrupt(ref s_draderex_Color_Prox_Chip Chip)
        {
            HAL_Dev_Clear_Color_Interrupt();
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Process_Color  **********************************
        public void APP_DEV_Process_Color(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Derives IR from the four channels, removes it from each color, applies the
            // calibration matrix, then computes lux, color temperature, IR ratio and saturation.
            // Example: R 400, G 500, B 300, clear 1000 gives IR 100 and IR-corrected 300, 400,
            // 200.
            Chip.APP_Color_Data.IR = APP_Util_Get_RGBC_IR(Chip.Device.Clear, Chip.Device.Color);
            Chip.APP_Color_Data.RGBi = APP_Util_Matrix_Sub(Chip.Device.Color, Chip.APP_Color_Data.IR);      // R-IR, G-IR, B-IR
            Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
            // Lux must run before the temperature step, because APP_DEV_Get_BR_CTi requires
            // Lux_OK.
            API_APP_Get_Last_mLUX(ref Chip);        // Get Lux
            APP_DEV_Get_BR_CTi(ref Chip);
            // A zero clear count gives a ratio of 0 instead of dividing by zero; otherwise IR 100
            // over clear 1000 gives 10.
            if (Chip.Device.Clear == 0) Chip.APP_Color_Data.Clear_Ratio100 = 0;
            else Chip.APP_Color_Data.Clear_Ratio100 = Chip.APP_Color_Data.IR * 100 / Chip.Device.Clear;
            // With the default matrix the example above becomes 270000, 390000, 145000, and
            // saturation (390000 − 145000) × 100 / 390000 = 62.
            Chip.APP_Color_Data.Saturation100 = APP_Util_Get_Device_Saturation100(Chip.APP_Color_Data.RGBii_1000);
        }
        public uint APP_Util_Get_RGBC_IR(uint clear, iColor RGB)
        {
            // IR is half of (R + G + B − clear), clamped at 0: (1200 − 1000) / 2 = 100.
            uint AcddRGB = RGB.Red + RGB.Green + RGB.Blue;
            return (APP_Util_Sub_Color(AcddRGB, clear) / 2);
        }
        public uint APP_Util_Sub_Color(uint color1, uint color2)
        {
            // Casting to int first makes a negative difference possible so it can be clamped to 0
            // instead of wrapping.
            long IRT = (int)(color1) - (int)(color2);
            if (IRT < 0) IRT = 0;
            return (uint)IRT;
        }
        public iColor APP_Util_Matrix_Sub(iColor matrix, uint val)
        {
            iColor RGBi;
            // Each channel is reduced by the same value and clamped at 0.
            RGBi.Red = APP_Util_Sub_Color(matrix.Red, val);
            RGBi.Green = APP_Util_Sub_Color(matrix.Green, val);
            RGBi.Blue = APP_Util_Sub_Color(matrix.Blue, val);
            return RGBi;
        }
        public iColor APP_Util_Matrix_Multiply_Int(int[,] CalArray, iColor RGBi)
        {
            iColor RGBii;
            // Row r of the matrix gives output channel r; results are 1000-scaled because the
            // coefficients are.
            RGBii.Red = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[0, 0], CalArray[0, 1], CalArray[0, 2]);
            RGBii.Green = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[1, 0], CalArray[1, 1], CalArray[1, 2]);
            RGBii.Blue = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[2, 0], CalArray[2, 1], CalArray[2, 2]);
            return RGBii;
        }
        public uint APP_Util_Matrix_Multiply_Int(iColor RGBi, int red, int green, int blue)
        {
            // Products are in long so negative coefficients and large counts do not overflow; a
            // negative sum is clamped to 0 before the cast to uint.
            long cal = (long)(RGBi.Red) * (long)(red) + (long)(RGBi.Green) * (long)(green) + (long)(RGBi.Blue) * (long)(blue);
            if (cal < 0) cal = 0;
            return (uint)(cal);      // 1000 scaled
        }
        public uint APP_Util_Max_RGB(iColor RGB)
        {
            // Starts from 0, so all-zero input returns 0.
            uint max = 0;
            if (RGB.Red > max) max = RGB.Red;
            if (RGB.Green > max) max = RGB.Green;
            if (RGB.Blue > max) max = RGB.Blue;
            return max;
        }
        public uint APP_Util_Min_RGB(iColor RGB)
        {
            // Starts from red, so this returns the true minimum even when all channels are zero.
            uint max = RGB.Red;
            if (RGB.Green < max) max = RGB.Green;
            if (RGB.Blue < max) max = RGB.Blue;
            return max;
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Get_Device_Saturation
        public uint APP_Util_Get_Device_Saturation100(iColor RGBii)
        {
            // Saturation as (max − min) / max in percent; all-zero input returns 0 rather than
            // dividing by zero.
            uint max = APP_Util_Max_RGB(RGBii);
            uint min = APP_Util_Min_RGB(RGBii);
            if (max == 0) return 0;
            return ((max - min) * 100 / max);
        }

        //  Application Layer - Device - Core Interface - APP_DEV_Get_mLUX   ****************************
        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Uses the green row of the calibration matrix as the lux coefficients.
            API_APP_Get_Last_mLUX(ref Chip, Chip.APP_Color_Setup.DGF, Chip.APP_Color_Setup.CalArray[1, 0],
                Chip.APP_Color_Setup.CalArray[1, 1], Chip.APP_Color_Setup.CalArray[1, 2]);
        }
        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Chip Chip, int DGF, int R_Coef, int G_Coef, int B_Coef)
        {
            // Lux_OK stays false on every early return below; it becomes true only in the DGF = 0
            // clear path and at the end.
            Chip.APP_Color_Data.Lux_OK = false;
            // A saturated raw green channel makes lux unusable, so nothing is computed.
            if (APP_DEV_Saturated(ref Chip, Chip.Device.Color.Green))
            {
                return;
            }

            if (DGF == 0)   // Lux not calculated as a parameter check
            {
                // With all coefficients zero, mLux is clear × 1000 and marked OK; otherwise it is
                // the raw color dot product and Lux_OK stays false.
                if ((R_Coef == 0) & (G_Coef == 0) & (B_Coef == 0))
                {
                    Chip.APP_Color_Data.Lux_OK = true; Chip.APP_Color_Data.mLux = ((int)(Chip.Device.Clear) * 1000);
                }
                else
                {
                    Chip.APP_Color_Data.mLux = (int)APP_Util_Matrix_Multiply_Int(Chip.Device.Color, R_Coef, G_Coef, B_Coef);
                }
                return;
            }

            // Effective exposure: ALS time in us × gain × 10 / DGF. Example: xTime 21 (50400 us),
            // gain 1, DGF 245 gives 504000 / 245 = 2057.
            uint EFE = APP_DEV_Get_ALS_Time_us(ref Chip) * Chip.Device.ALS_xGain * 10 / (uint)DGF;
            // Keeps the later division from dividing by zero when DGF is large against a short
            // exposure.
            if (EFE == 0) EFE = 1;
            Chip.APP_Color_Data.Lux_Extended = false;

            // Lux extension reuses IR fractions from an earlier unsaturated reading to estimate
            // the IR-corrected values once clear nears saturation.
            if (Chip.APP_Color_Setup.Lux_Extend_Enable)
            {
                if (APP_DEV_CloseSaturation75(ref Chip, Chip.Device.Clear))
                {
                    // Rebuilds IR-corrected values as raw × IRF / 1000 from the last stored
                    // fractions and reruns the calibration matrix on them.
                    Chip.APP_Color_Data.RGBi.Red = Chip.Device.Color.Red * Chip.APP_Color_Data.IRF.Red / 1000;
                    Chip.APP_Color_Data.RGBi.Green = Chip.Device.Color.Green * Chip.APP_Color_Data.IRF.Green / 1000;
                    Chip.APP_Color_Data.RGBi.Blue = Chip.Device.Color.Blue * Chip.APP_Color_Data.IRF.Blue / 1000;
                    Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
                    Chip.APP_Color_Data.Lux_Extended = true;
                }
                else
                {
                    // Updates each fraction as 1000 − IR × 1000 / raw; a nonzero IR-corrected
                    // value means raw exceeds IR, so the divisor is not zero.
                    if (Chip.APP_Color_Data.RGBi.Red != 0) Chip.APP_Color_Data.IRF.Red = 1000 - Chip.APP_Color_Data.IR * 1000 / Chip.Device.Color.Red;
                    if (Chip.APP_Color_Data.RGBi.Green != 0) Chip.APP_Color_Data.IRF.Green = 1000 - Chip.APP_Color_Data.IR * 1000 / Chip.Device.Color.Green;
                    if (Chip.APP_Color_Data.RGBi.Blue != 0) Chip.APP_Color_Data.IRF.Blue = 1000 - Chip.APP_Color_Data.IR * 1000 / Chip.Device.Color.Blue;
                }
            }
            else
            {
                // Without extension a saturated clear channel ends the calculation with Lux_OK
                // false.
                if (APP_DEV_Saturated(ref Chip, Chip.Device.Clear)) return;
            }
            //  Formulae here is based on DGF=245
            //  AS7xxx Datasheet 0.2500 = Normalize to 1 second   1024 cycles used in DS for max_count
            uint lux = 20 * APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Data.RGBi, R_Coef, G_Coef, B_Coef);
            // Large values are divided before scaling so 500 × lux stays in uint range. Example:
            // coefficients 100, 1000, −200 on 300, 400, 200 give 390000 × 20 = 7,800,000; 500 ×
            // (7,800,000 / 2057) = 1,895,500 mLux.
            if (lux > 1000 * 1000) lux = 500 * (lux / EFE);
            else lux = 500 * lux / EFE;
            Chip.APP_Color_Data.Lux_OK = true;
            Chip.APP_Color_Data.mLux = (int)(lux);
        }
        //  Application Layer - Device - Core Interface - APP_DEV_Get_BR_CTi   ************************************
        public void APP_DEV_Get_BR_CTi(ref s_draderex_Color_Prox_Chip Chip)
        {
            // CT_OK is reset first and becomes true only when the red value is nonzero and lux
            // succeeded.
            Chip.APP_Color_Data.CT_OK = false;
            if (Chip.APP_Color_Data.RGBi.Red == 0) return;
            if (!Chip.APP_Color_Data.Lux_OK) return;
            Chip.APP_Color_Data.CT_OK = true;
            // CT = CT_Coef1 × blue / red + CT_Offset1 on IR-corrected values in long math.
            // Example: coefficient 3000, offset 1500, blue 200, red 300 gives 3500.
            Chip.APP_Color_Data.CT = (int)(Chip.APP_Color_Setup.CT_Coef1 * (long)(Chip.APP_Color_Data.RGBi.Blue) / (long)(Chip.APP_Color_Data.RGBi.Red) + (long)(Chip.APP_Color_Setup.CT_Offset1));
        }


        //  Application Layer - Device - Core Interface - APP_DEV_Get_Total_Time_ms   *********************************
        public double API_APP_Get_Total_Time_ms(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Estimates one full measurement cycle in ms from the enabled functions; despite the
            // _ms names the parts are summed in microseconds and divided at the end.
            double Color_ms = 0, Prox_ms = 0, Wait_ms = 0, min_int_us = 2400;
            // Powered off returns a fixed 1.
            if ((Chip.Device.Enable & 1) == 0) return 1;
            if ((Chip.Device.Enable & 2) != 0) Color_ms = APP_DEV_Get_ALS_Time_us(ref Chip);
            if ((Chip.Device.Enable & 4) != 0)
            {
                Prox_ms = APP_DEV_Get_Prox_Time_us(ref Chip);
                // Adds 16.33 us per prox pulse to the prox integration time.
                Prox_ms = Prox_ms + Chip.Device.Prox_Pulse * 16.33;
            }
            if ((Chip.Device.Enable & 8) != 0)
            {
                int Wlong = 1;
                // A nonzero Config copy multiplies the wait time by 12.
                if (Chip.Device.Config != 0) Wlong = 12;
                Wait_ms = APP_DEV_Get_Wait_Time_us(ref Chip) * Wlong;
            }
            // Example: enable 0x07, ALS 50400 us, prox 2400 us and 8 pulses: (2400 + 50400 + 2400
            // + 130.64) / 1000 = 55.33 ms.
            double tt = (min_int_us + Color_ms + Prox_ms + Wait_ms) / 1000;
            return tt;
        }

        ushort APP_UTIL_Filter_Array_MaxMin(int len, ushort[] array)
        {
            // Averages the first len values after dropping one lowest and one highest. Example:
            // 10, 50, 20, 30 gives (110 − 60) / 2 = 25.
            int i = 0;
            ushort avg = 0;
            int max = 0, min = 0, total = 0;
            for (i = 0; i < len; i++)
            {
                if (i == 0)
                { min = array[i]; max = array[i]; }
                else
                {
                    if (array[i] < min) min = array[i];
                    else if (array[i] > max) max = array[i];
                }
                total += array[i];
            }
            // Exactly one min and one max are removed, even when several entries share those
            // values.
            total -= min + max;
            avg = (ushort)(total / (len - 2));
            return avg;
        }

        public uint APP_Util_Conv_us_xTime(ref s_draderex_Color_Prox_Chip Chip, uint time_us)
        {
            if (time_us > 1024 * 600) return 256;         //  614400

            // Anything shorter than one base unit still uses one unit.
            if (time_us < Chip.APP_Setup.Min_Integ_Time_us) return 1;
            // Rounds to the nearest unit: 10000 us with 2400 gives (10000 + 1200) / 2400 = 4.
            return ((time_us + Chip.APP_Setup.Min_Integ_Time_us / 2) / Chip.APP_Setup.Min_Integ_Time_us);
        }
        //  Application Layer - Device - Core Parse - APP_DEV_Conv_xTime_us   ************************************
        public uint APP_Util_Conv_xTime_us(ref s_draderex_Color_Prox_Chip Chip, uint xTime)
        {
            // Inverse conversion without rounding: xTime 4 gives 9600 us, so a set/get pair can
            // differ from the requested time.
            return xTime * Chip.APP_Setup.Min_Integ_Time_us;
        }
        //  Application Layer - Device - Core Register - APP_DEV_Get_ALS_Time_us   ************************************
        public uint APP_DEV_Get_ALS_Time_us(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Reads xTime through the HAL, then converts it; the value reflects the rounded unit
            // count, not the time that was requested.
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Color_xTime(ref Chip.Device));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Set_ALS_Time_us   ************************************
        public void APP_DEV_Set_ALS_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)
        {
            // Rounded through APP_Util_Conv_us_xTime; 2000 us becomes one unit.
            HAL_Dev_Set_Color_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Get_Prox_Time_us   ************************************
        public uint APP_DEV_Get_Prox_Time_us(ref s_draderex_Color_Prox_Chip Chip)
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Prox_xTime(ref Chip.Device));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Set_Prox_Time_us   ************************************
        public void APP_DEV_Set_Prox_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Get_Wait_Time_us  *************************************
        public uint APP_DEV_Get_Wait_Time_us(ref s_draderex_Color_Prox_Chip Chip)
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Wait_xTime(ref Chip.Device));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Set_Wait_Time_us  *************************************
        public void APP_DEV_Set_Wait_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }
        //  Application Layer - Device - Core Register - APP_DEV_Get_Prox_Pulse_us ***********************************
        public uint APP_DEV_Get_Prox_Pulse_us(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Pulse length in us from the base unit: 0.5 + 2400 × 6 / 1024 = 14.56, truncated to
            // 14, so 8 pulses give 112.
            double pulse_len = 0.5 + (Chip.APP_Setup.Min_Integ_Time_us) * 6.0 / 1024;
            return HAL_Dev_Get_Prox_Pulse(ref Chip.Device) * ((uint)(pulse_len));
        }

        public bool Process_Last_Prox(ref s_draderex_Color_Prox_Chip Chip)
        {
            int i;
            // Takes the latest prox count, stores it raw, optionally averages it with the previous
            // PRE_SAMPLES − 1 values, stores the result and refreshes the statistics. Returns
            // false, after storing, if the last I2C transfer failed.
            int val = (int)Chip.Device.Prox;
            // Restarting at SAMPLES rather than 0 keeps the look-back reads at m_Prox_Index − i
            // inside the array.
            if (m_Prox_Index >= LOGMAX) m_Prox_Index = SAMPLES;
            m_ProxPreArr[m_Prox_Index] = val;
            Chip.Device.Prox = (ushort)(val);

            int sum = val;
            // No averaging happens until the index has passed PRE_SAMPLES, so the first samples go
            // through unfiltered.
            if (m_Prox_PrefilterIIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    // IIR: mixes the current raw value with earlier filtered outputs from
                    // m_ProxArr, so older samples keep contributing.
                    for (i = 1; i < PRE_SAMPLES; i++) sum += m_ProxArr[m_Prox_Index - i];
                    sum = sum / PRE_SAMPLES;
                }
            }
            else if (m_Prox_PrefilterFIR)
            {
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    // FIR: averages with earlier raw values. Example: raw 100, 104, 96 then 108
                    // gives 408 / 4 = 102.
                    for (i = 1; i < PRE_SAMPLES; i++) sum += m_ProxPreArr[m_Prox_Index - i];
                    sum = sum / PRE_SAMPLES;
                }
            }
            else sum = val;

            // Kept for Log_Data, which records it as the row's ProxFilter.
            m_Last_ProxFilter = sum;
            m_ProxArr[m_Prox_Index++] = sum;
            if (!HAL_I2C_Get_Last_I2C_Status()) return false;
            // The post-increment index is passed as the window end, with SAMPLES as the window
            // length.
            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            return true;
        }
        public void Calc_Stats(int len, int last, int[] Arr, ref sStats Stats)
        {
            // Fills all four fields from the same window of Arr.
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
        }

        // Enable
        void Write_Enable_Mask(ref s_draderex_Color_Prox_Chip Chip, byte mask, byte data)
        {
            // Read-modify-write on the cached Enable: bits outside mask are kept. Example: cached
            // 0x07, mask 0x04, data 0 writes 0x03.
            byte val = Chip.Device.Enable;
            val = (byte)(val & ~(mask));
            data = (byte)(data & mask);
            val = (byte)(val | data);
            HAL_Dev_Set_Enable(ref Chip.Device, val);
        }

        public void Set_Power_On(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y &= 0x01;
            byte mask = 0x01;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_Color_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            // Each setter moves bit 0 of y into its own enable bit, so only 0 or 1 in y matters.
            y = (byte)((y & 0x01) << 0x01);
            byte mask = 0x02;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_Prox_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x02);
            byte mask = 0x04;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_Wait_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x03);
            byte mask = 0x08;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_Color_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x04);
            byte mask = 0x10;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_Prox_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x05);
            byte mask = 0x20;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_SAI_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x06);
            byte mask = 0x40;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public void Set_IRB_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            y = (byte)((y & 0x01) << 0x07);
            byte mask = 0x80;
            Write_Enable_Mask(ref Chip, mask, y);
        }
        public byte Get_Power_On(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Getters read the register through the HAL and return the bit in place (0x01 here,
            // 0x04 for prox), not 0 or 1.
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x01;
            return x;
        }
        public byte Get_Color_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x02;
            return x;
        }
        public byte Get_Prox_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x04;
            return x;
        }
        public byte Get_Wait_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x08;
            return x;
        }
        public byte Get_Color_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x10;
            return x;
        }
        public byte Get_Prox_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte x = HAL_Dev_Get_Enable(ref Chip.Device);
            x &= 0x20;
            return x;
        }
        public bool Get_Color_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            // The B variants wrap the byte getters and setters as bools for callers such as
            // property bindings.
            if (Get_Color_Interrupt_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Color_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Color_Interrupt_Enable(ref Chip, 1);
            else Set_Color_Interrupt_Enable(ref Chip, 0);
        }
        public bool Get_Prox_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Prox_Interrupt_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Prox_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Prox_Interrupt_Enable(ref Chip, 1);
            else Set_Prox_Interrupt_Enable(ref Chip, 0);
        }
        public bool Get_SatDetB(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Saturation-detect state is read and written through its own HAL register calls, not
            // through the Enable mask.
            if (HAL_Dev_Get_rSatDet(ref Chip.Device) == 0) return false;
            else return true;
        }
        public void Set_SatDetB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_rSatDet(ref Chip.Device, 1);
            else HAL_Dev_Set_rSatDet(ref Chip.Device, 0);
        }
        public bool Get_Wait_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Wait_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Wait_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Wait_Enable(ref Chip, 1);
            else Set_Wait_Enable(ref Chip, 0);
        }
        public bool Get_Color_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Color_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Color_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Color_Enable(ref Chip, 1);
            else Set_Color_Enable(ref Chip, 0);
        }
        public bool Get_Prox_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Prox_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Prox_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Prox_Enable(ref Chip, 1);
            else Set_Prox_Enable(ref Chip, 0);
        }
        public bool Get_Power_OnB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Power_On(ref Chip) == 0) return false;
            else return true;
        }
        public void Set_Power_OnB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) Set_Power_On(ref Chip, 1);
            else Set_Power_On(ref Chip, 0);
        }
        public bool Get_Wait_LongB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (HAL_Dev_Get_Wait_Long(ref Chip.Device) == 0) return false;
            else return true;
        }
        public void Set_Wait_LongB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Wait_Long(ref Chip.Device, 1);
            else HAL_Dev_Set_Wait_Long(ref Chip.Device, 0);
        }
        public double Get_Total_Time(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Same calculation as API_APP_Get_Total_Time_ms, also in ms with 1 returned when
            // powered off.
            double Color_ms = 0, Prox_ms = 0, Wait_ms = 0, min_int_us = 2400;
            if ((Chip.Device.Enable & 1) == 0) return 1;
            if ((Chip.Device.Enable & 2) != 0) Color_ms = APP_DEV_Get_ALS_Time_us(ref Chip);
            if ((Chip.Device.Enable & 4) != 0)
            {
                Prox_ms = APP_DEV_Get_Prox_Time_us(ref Chip);
                Prox_ms = Prox_ms + Chip.Device.Prox_Pulse * 16.33;
            }
            if ((Chip.Device.Enable & 8) != 0)
            {
                int Wlong = 1;
                if (Chip.Device.Config != 0) Wlong = 12;
                Wait_ms = APP_DEV_Get_Wait_Time_us(ref Chip) * Wlong;
            }
            double tt = (min_int_us + Color_ms + Prox_ms + Wait_ms) / 1000;
            return tt;
        }
        public string Get_Prox_Diode_Type(ref s_draderex_Color_Prox_Chip Chip)
        {
            // rDiode 0 to 2 map to named strings; any other value prints as Both.
            switch (HAL_Dev_Get_Prox_rDiode(ref Chip.Device))
            {
                case 0: return "Neither";
                case 1: return "CH0";
                case 2: return "CH1";
                default: return "Both";
            }
        }
        public void Set_Prox_Diode_Type(ref s_draderex_Color_Prox_Chip Chip, string value)
        {
            // The Get call after each write has no effect on the result, which is discarded.
            // Unknown strings fall into default and select 2, the same as CH1.
            switch (value)
            {
                case "Neither": HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0); Get_Prox_Diode_Type(ref Chip); break;
                case "CH0": HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 1); Get_Prox_Diode_Type(ref Chip); break;
                case "CH1":
                default: HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2); Get_Prox_Diode_Type(ref Chip); break;
                case "Both": HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 3); Get_Prox_Diode_Type(ref Chip); break;
            }
        }

        public void Calc_Prox_Stats(int len, int last, int[] ProxArr, ref double avg, ref double stdev, ref int min, ref int max)
        {
            // Same four statistics as Calc_Stats, returned through separate ref parameters.
            avg = m_Util.Calc_Avg(len, last, ProxArr);
            stdev = m_Util.Calc_Stdev(len, last, ProxArr);
            max = m_Util.Calc_Max(len, last, ProxArr);
            min = m_Util.Calc_Min(len, last, ProxArr);
        }


        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            // A new SAMPLES-long array is always allocated and zero-filled, so slots with no data
            // stay 0.
            Prox = new int[SAMPLES];
            int j = 0;
            for (j = 0; j < SAMPLES; j++) Prox[j] = 0;
            // Before SAMPLES entries exist, the first last values are copied from index 0 and the
            // rest stay 0.
            if (last < SAMPLES)
            {
                for (j = 0; j < last; j++) Prox[j] = m_ProxArr[j];
            }
            else
            {
                // Otherwise the SAMPLES entries ending just before last: last 40 copies indices
                // 8..39.
                for (j = 0; j < SAMPLES; j++) Prox[j] = m_ProxArr[last - SAMPLES + j];
            }
        }

        public bool Log_Data(ref s_draderex_Color_Prox_Chip Chip, int lastcount, string text1, string text2, string testname,
            double measLux=0, double measCCT=0)
        {
            // lastcount is the row slot; once it reaches userLogMax nothing is written and false
            // tells the caller to stop.
            if (lastcount >= userLogMax) return false;
            DateTime now = DateTime.Now;
            // Row 0 restarts the time base, so a new run begins its DTime at 0.
            if (lastcount == 0) m_LogStart = now;
            TimeSpan diff = now - m_LogStart;
            double diffms = diff.TotalMilliseconds;

            m_LogArr[lastcount].Time = now;
            m_LogArr[lastcount].DTime = diffms;
            // Stores the chip record with its register copies and computed color data, which the
            // text methods later print.
            m_LogArr[lastcount].Chip = Chip;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;
            double dist = Calc_Relative_Distance(ref Chip, m_LogArr[lastcount].Chip.Device.Prox);
            // Distance is taken from the average prox, overwriting the value from the raw reading
            // on the line above.
            dist = Calc_Relative_Distance(ref Chip, (uint)(m_Last_ProxStats.Avg));
            m_LogArr[lastcount].ProxDist = dist;
            // Checked in order: an average of 990 is neither at least 1023 nor below 50, but at
            // least 973, so it is classed 3 (ProxHigh).
            if (m_Last_ProxStats.Avg >= 1023) m_LogArr[lastcount].ProxOK = 1;
            else if (m_Last_ProxStats.Avg < 50) m_LogArr[lastcount].ProxOK = 2;
            else if (m_Last_ProxStats.Avg >= 973) m_LogArr[lastcount].ProxOK = 3;
            else if (m_Last_ProxStats.Avg == 0) m_LogArr[lastcount].ProxOK = 4;
            else m_LogArr[lastcount].ProxOK = 0;

            m_LogArr[lastcount].Caliper = m_Last_Caliper;
            m_LogArr[lastcount].MeasuredLux = measLux;
            m_LogArr[lastcount].MeasuredCCT = measCCT;
            return true;
        }

        public string Main_Color_Prox_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Header columns follow the order Main_Log_to_Text, Color_Device_to_Text and
            // Prox_Device_to_Text write them.
            return Main_Header() + "," + Color_Header(ref Chip) + "," + Prox_Header();
        }
        public string Color_Prox_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i)
        {
            // Row i's main columns, then its color and prox columns, comma-joined to match
            // Main_Color_Prox_Header.
            string out1 = Main_Log_to_Text(ref Chip, i);
            out1 += "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);
            out1 += "," + Prox_Device_to_Text(m_LogArr[i]);
            return out1;
        }
        public string Main_Color_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            return Main_Header() + "," + Color_Header(ref Chip);
        }
        public string Color_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i)
        {
            string out1 = Main_Log_to_Text(ref Chip, i);
            out1 += "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);
            return out1;
        }
        public string TwoPortLux_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i, int count, int pack)
        {
            string out1 = Main_TwoPortLux_Log_to_Text(ref Chip, i, pack);
            // One row holds up to pack consecutive log entries starting at i; the last row may
            // hold fewer. Example: count 40, pack 18 gives rows at i = 0, 18 and 36, the last with
            // four entries.
            for (int j = Math.Min(i + pack, count), k = i; k < j; k++)
            {
                out1 += "," + TwoPortLux_Device_to_Text(ref Chip, m_LogArr[k]);
            }
            return out1;
        }

        public string Main_Prox_Header()
        {
            return Main_Header() + "," + Prox_Header();
        }
        public string Prox_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i)
        {
            string out1 = Main_Log_to_Text(ref Chip, i);
            out1 += "," + Prox_Device_to_Text(m_LogArr[i]);
            return out1;
        }

        public string Main_Header()
        {
            // Eleven main columns, matching the eleven values written by Main_Log_to_Text.
            return "Sample,Device,EEPROM_ID,DeltaTime,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
        }
        public string Main_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i)
        {
            string out1 = i.ToString();
            out1 += "," + Get_PartName();
            // An empty EEPROM_ID on the active device is replaced with "None" in that shared
            // record itself, not just in the text.
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            out1 += "," + MB2_API.Active_Device.Flags.EEPROM_ID;								// Col 3
            out1 += "," + m_LogArr[i].DTime.ToString("F0");			// Col 4
            // Enable, wait time, ID and Rev come from the current chip record passed in, not from
            // the logged row.
            out1 += ",0x" + Chip.Device.Enable.ToString("x2");       // Col 5
            // Wait time in ms with one decimal, converted from the current Wait_xTime copy.
            out1 += "," + (APP_Util_Conv_xTime_us(ref Chip, Chip.Device.Wait_xTime) / 1000.0).ToString("F1");	    // Col 6
            out1 += ",0x" + Chip.Device.ID.ToString("x2");           // Col 7
            out1 += ",0x" + Chip.Device.Rev.ToString("x2");          // Col 8
            out1 += "," + m_Util.QuoteText(m_LogArr[i].Text1);			// Col 9
            out1 += "," + m_Util.QuoteText(m_LogArr[i].Text2);			// Col 10
            out1 += "," + m_LogArr[i].TestName;								// Col 11
            return out1;
        }

        public string Color_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            return "xGain,ATIME_ms,AILT,AIHT,Clear,Red,Green,Blue,Red-IR,Green-IR,Blue-IR,IR,TransRed,TransGreen,TransBlue,Lux,CT,Ratio,Saturation,MeasLux,MeasCCT";
        }
        public string Color_Device_to_Text(ref s_draderex_Color_Prox_Chip Chip, sLog Log)
        {
            string out1 = Log.Chip.Device.ALS_xGain.ToString();
            // Logged ALS xTime converted with the current record's base unit, in ms with one
            // decimal.
            out1 += "," + (APP_Util_Conv_xTime_us(ref Chip, Log.Chip.Device.ALS_xTime) / 1000.0).ToString("F1");
            out1 += "," + Log.Chip.Device.AILT.ToString();
            out1 += "," + Log.Chip.Device.AIHT.ToString();
            out1 += "," + Log.Chip.Device.Clear.ToString();
            out1 += "," + Log.Chip.Device.Color.Red.ToString();
            out1 += "," + Log.Chip.Device.Color.Green.ToString();
            out1 += "," + Log.Chip.Device.Color.Blue.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBi.Red.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBi.Green.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBi.Blue.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.IR.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBii_1000.Red.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBii_1000.Green.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.RGBii_1000.Blue.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.mLux.ToString();
            out1 += "," + Log.Chip.APP_Color_Data.CT.ToString();
            // The ratio and saturation are printed with three decimals.
            out1 += "," + Log.Chip.APP_Color_Data.Clear_Ratio100.ToString("F3");
            out1 += "," + Log.Chip.APP_Color_Data.Saturation100.ToString("F3");
            out1 += "," + Log.MeasuredLux.ToString("F1");
            out1 += "," + Log.MeasuredCCT.ToString("F0");
            return out1;
        }
        public string TwoPortLux_Header(int pack)
        {
            // The header always repeats the device group pack times, even when the last data row
            // holds fewer entries.
            string out1 = Main_TwoPortLux_Header();
            for (int i = 0; i < pack; i++)
            {
                out1 += "," + TwoPortLux_Device_Header();
            }
            return out1;
        }
        public string Main_TwoPortLux_Header()
        {
            return "No.,Count";
        }
        public string Main_TwoPortLux_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i, int pack)
        {
            // Row number counts groups from 1: i = 36 with pack 18 gives 3.
            string out1 = ((int)(i / pack)+1).ToString();
            out1 += "," + "\"\"";
            return out1;
        }
        public string TwoPortLux_Device_Header()
        {
            return "Gain,C,R,G,B,MeasLux,CalcLux,CCT";
        }
        public string TwoPortLux_Device_to_Text(ref s_draderex_Color_Prox_Chip Chip, sLog Log)
        {
            string out1 = Log.Chip.Device.ALS_xGain.ToString();
            out1 += "," + Log.Chip.Device.Clear.ToString();
            out1 += "," + Log.Chip.Device.Color.Red.ToString();
            out1 += "," + Log.Chip.Device.Color.Green.ToString();
            out1 += "," + Log.Chip.Device.Color.Blue.ToString();
            out1 += "," + Log.MeasuredLux.ToString("F1");
            // mLux is divided by 1000 to print lux with one decimal.
            out1 += "," + (Log.Chip.APP_Color_Data.mLux / 1000.0).ToString("F1");
            out1 += "," + Log.Chip.APP_Color_Data.CT.ToString();
            return out1;
        }

        public string Color_AutoTest_Header(int pack)
        {
            string out1 = Main_Color_AutoTest_Header();
            for (int i = 0; i < pack; i++)
            {
                out1 += "," + Color_AutoTest_Device_Header();
            }
            return out1;
        }
        public string Main_Color_AutoTest_Header()
        {
            return "No.,Count";
        }
        public string Color_AutoTest_Device_Header()
        {
            return "Gain,C,R,G,B,MeasLux,CalcLux,MeasCCT,CalcCCT";
        }
        /// <summary>
        /// Same grouping as TwoPortLux_Log_to_Text but with both measured and calculated CCT per
        /// entry.
        /// </summary>
        public string Color_AutoTest_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i, int count, int pack)
        {
            string out1 = Main_Color_AutoTest_Log_to_Text(ref Chip, i, pack);
            for (int j = Math.Min(i + pack, count), k = i; k < j; k++)
            {
                out1 += "," + Color_AutoTest_Device_to_Text(ref Chip, m_LogArr[k]);
            }
            return out1;
        }
        public string Main_Color_AutoTest_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i, int pack)
        {
            string out1 = ((int)(i / pack)+1).ToString();
            out1 += "," + "\"\"";
            return out1;
        }
        public string Color_AutoTest_Device_to_Text(ref s_draderex_Color_Prox_Chip Chip, sLog Log)
        {
            string out1 = Log.Chip.Device.ALS_xGain.ToString();
            out1 += "," + Log.Chip.Device.Clear.ToString();
            out1 += "," + Log.Chip.Device.Color.Red.ToString();
            out1 += "," + Log.Chip.Device.Color.Green.ToString();
            out1 += "," + Log.Chip.Device.Color.Blue.ToString();
            out1 += "," + Log.MeasuredLux.ToString("F1");
            out1 += "," + (Log.Chip.APP_Color_Data.mLux / 1000.0).ToString("F1");
            out1 += "," + Log.MeasuredCCT.ToString("F0");
            out1 += "," + Log.Chip.APP_Color_Data.CT.ToString();
            return out1;
        }


        public string Prox_Header()
        {
            // Eleven prox columns, in the order Prox_Device_to_Text writes them.
            return "PDrive,PPulse,PDiode,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK,Caliper";
        }
        public string Prox_Device_to_Text(sLog Log)
        {
            string out1 = Log.Chip.Device.Prox_Drive_mA.ToString();
            out1 += "," + Log.Chip.Device.Prox_Pulse.ToString();
            out1 += "," + Log.Chip.Device.Prox_rDiode.ToString();
            out1 += "," + Log.Chip.Device.PILT.ToString();
            out1 += "," + Log.Chip.Device.PIHT.ToString();
            out1 += "," + Log.Chip.Device.Prox.ToString();
            out1 += "," + Log.ProxFilter.ToString("F1");
            out1 += "," + Log.ProxAvg.ToString("F1");
            out1 += "," + Log.ProxStdev.ToString("F1");
            // The word is chosen from the code stored by Log_Data; any other code prints no status
            // column.
            if (Log.ProxOK == 0) out1 += ",ProxOK";
            else if (Log.ProxOK == 1) out1 += ",ProxSaturated";
            else if (Log.ProxOK == 2) out1 += ",ProxLow";
            else if (Log.ProxOK == 3) out1 += ",ProxHigh";
            else if (Log.ProxOK == 4) out1 += ",ProxStdev0";
            out1 += "," + Log.Caliper.ToString("F1");
            return out1;
        }

        public void Color_Prox_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true)
        {
            int i;
            string out1 = Main_Color_Prox_Header(ref Chip);
            // The "o" format gives a round-trip ISO 8601 timestamp of when the text was built, not
            // when logging began.
            if (includeDate) out1 += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(out1);
            for (i = 0; i < count; i++)
            {
                Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
            }
        }
        public void Color_Prox_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, string test, int count, ref ArrayList Out, bool includeDate = true)
        {
            int i;
            string out1 = Main_Color_Prox_Header(ref Chip);
            if (includeDate) out1 += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(out1);
            for (i = 0; i < count; i++)
            {
                // Only rows whose TestName equals test are written, but the header is always
                // added.
                if(test== m_LogArr[i].TestName) Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
            }
        }
        public void Color_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true)
        {
            int i;
            string out1 = Main_Color_Header(ref Chip);
            if (includeDate) out1 += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(out1);
            for (i = 0; i < count; i++)
            {
                Out.Add(Color_Log_to_Text(ref Chip, i));
            }
        }
        public void TwoPortLux_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true, int pack=18)
        {
            int i = 0;
            string out1 = TwoPortLux_Header(pack);
            if (includeDate) out1 += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(out1);
            // i advances by pack, so each output line covers one group of log rows.
            for (i = 0; i < count; i +=pack)
            {
                Out.Add(TwoPortLux_Log_to_Text(ref Chip, i,count,pack));
            }
        }
        /// <summary>
        /// Same structure as TwoPortLux_Data_to_Text with the AutoTest columns.
        /// </summary>
        public void Color_AutoTest_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out, bool includeDate = true, int pack = 18)
        {
            int i = 0;
            string out1 = Color_AutoTest_Header(pack);
            if (includeDate) out1 += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(out1);
            for (i = 0; i < count; i += pack)
            {
                Out.Add(Color_AutoTest_Log_to_Text(ref Chip, i, count, pack));
            }
        }

        public bool Next_Prox_Pulse(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Reset starts a pulse sweep at 1 and reports true; true also marks the end of each
            // sweep.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return true;
            }
            // Steps of 1 up to 16, 4 up to 64, then 16: 60 goes to 64, then 80, 96 and so on.
            int j = Chip.Device.Prox_Pulse;
            if (j < 16) j++;
            else if (j < 64) j = j + 4;
            else j = j + 16;
            if (j == 256) j = 255;                          // Fix counter error at 256cycles
            // Past 255 the sweep wraps to 1 and returns true; from 255 the next step is 271, so
            // 255 is the last value.
            if (j > 255)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return true;
            }
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)(j));
            return false;
        }
        /// <summary>
        /// Ladder 1, 2, 4, 6, 8, 12, 16, 24, 32, 48, 64, 96, 128, 192, 255, then back to 1. Returns
        /// 0 per step, −1 on wrap and 16 on reset.
        /// </summary>
        public int Next_Prox_PulseS2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return 16;
            }
            int j = Chip.Device.Prox_Pulse;
            // Each value moves to the next ladder rung above it, so off-ladder values such as 3
            // join at 4.
            if (j < 2) j = 2    ;
            else if (j < 2) j = 3;
            else if (j < 4) j = 4;
            else if (j < 6) j = 6;
            else if (j < 8) j = 8;
            else if (j < 12) j = 12;
            else if (j < 16) j = 16;
            else if (j < 24) j = 24;
            else if (j < 32) j = 32;
            else if (j < 48) j = 48;
            else if (j < 64) j = 64;
            else if (j < 96) j = 96;
            else if (j < 128) j = 128;
            else if (j < 192) j = 192;
            else if (j < 255) j = 255;      // Fix counter error at 256cycles
            else j = 1;
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)(j));
            // The wrap is detected from the new value, after 1 has already been written.
            if (j == 1) return -1;
            return 0;
        }

        public int Next_Prox_Pulse2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                // Reset returns 11; normal steps return 0 and the wrap returns −1.
                return 11;
            }
            int j = Chip.Device.Prox_Pulse;
            // Powers-of-two ladder 1, 2, 4 … 128, then 255, then back to 1; off-ladder values join
            // at the next rung.
            if (j < 2) j = 2;
            else if (j < 2) j = 3;
            else if (j < 4) j = 4;
            else if (j < 8) j = 8;
            else if (j < 16) j = 16;
            else if (j < 32) j = 32;
            else if (j < 64) j = 64;
            else if (j < 128) j = 128;
            else if (j < 255) j = 255;
            else j = 1;
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)(j));
            if (j == 1) return -1;
            return 0;
        }

        public bool Next_Prox_Power2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                Set_Prox_Power2(ref Chip, 0);
                return true;
            }
            // The index is recomputed from the current drive and pulse copies, so manual changes
            // to either are taken into account.
            byte next = Get_Prox_Power_Index(ref Chip);
            next++;
            // Indices up to 11 are applied and return false; beyond 11 the sweep wraps to 0 and
            // returns true.
            if (next <= 11)
            {
                Set_Prox_Power2(ref Chip, (byte)(next));
                return false;
            }
            Set_Prox_Power2(ref Chip, 0);
            return true;
        }

        public bool Next_Prox_Drive(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            if (reset)
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 12);
                return true;
            }
            int drive = Chip.Device.Prox_Drive_mA;
            // Drive sweep 12 → 25 → 50 → 100 mA; at 100 or above it returns to 12 and reports
            // true.
            if (drive >= 100)
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 12);
                return true;
            }
            // Any value below 20 goes to 25 and any 20..39 to 50, so off-ladder drives join at the
            // next rung.
            if (drive < 20) drive = 25;
            else if (drive < 40) drive = 50;
            else drive = 100;
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, (byte)drive);
            return false;
        }

        public bool Next_Prox_Diode(ref s_draderex_Color_Prox_Chip Chip, bool init)
        {
            // Init starts at 0; each step adds 1 up to 3; from 3 it goes to 2 and returns true.
            byte diode = Chip.Device.Prox_rDiode;
            if (init)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }
            else if (diode == 3)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }
            else
            {
                diode += 1;
                HAL_Dev_Set_Prox_rDiode(ref Chip.Device, diode);
                Get_Prox_Diode_Type(ref Chip);
                return false;
            }
        }

        public bool Next_ATime(ref s_draderex_Color_Prox_Chip Chip,bool reset)
        {
            // Current ALS time in ms, taken before any change.
            uint pTime = APP_DEV_Get_ALS_Time_us(ref Chip)/1000;
            if (reset)
            {
                APP_DEV_Set_ALS_Time_us(ref Chip, 2700);
                Thread.Sleep(500);
                return true;
            }
            // Sweep of ALS times. With the 2400 us base: 2700 → 1 unit (2400 us), then 9600,
            // 50400, 100800, 199200, 400800 us; at 300 ms or more it sleeps and resets to 2700
            // with true.
            if (APP_DEV_Get_ALS_Time_us(ref Chip) < APP_Util_Conv_xTime_us(ref Chip, APP_Util_Conv_us_xTime(ref Chip, 10000))) APP_DEV_Set_ALS_Time_us(ref Chip, 10000);
            else if (pTime < 25) APP_DEV_Set_ALS_Time_us(ref Chip, 50000);
            else if (pTime < 75) APP_DEV_Set_ALS_Time_us(ref Chip, 100000);
            else if (pTime < 150) APP_DEV_Set_ALS_Time_us(ref Chip, 200000);
            else if (pTime < 300) APP_DEV_Set_ALS_Time_us(ref Chip, 400000);
            else { Thread.Sleep(500); APP_DEV_Set_ALS_Time_us(ref Chip, 2700); return true; }
            return false;

        }

        public bool Next_AGain(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // The cached gain copy decides the next step; HAL_Dev_Set_Color_xGain is expected to
            // update it.
            byte gain = Chip.Device.ALS_xGain;
            // Any gain above 16 forces a reset to 1, so the sweep runs 1, 4, 16, 60 (the HAL's
            // steps for the 8, 16 and 120 asked for) and back to 1.
            if (gain > 16) reset = true;
            if (reset)
            {
                HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
                return true;
            }
            // Gains 4..9 step to 16, and 10..16 step to 120.
            if (gain < 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 8);
            else if (gain <= 9) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 120);
            return false;
        }
        /// <summary>
        /// Shared by AutoPowerProx, Get_Prox_Power_Index and Set_Prox_Power2; its value is only as
        /// current as the last of those calls.
        /// </summary>
        byte Prox_Power_Index = 0; //0是最小功率，11是最强功率
        public byte Get_Prox_Power_Index(ref s_draderex_Color_Prox_Chip Chip)
        {
            byte outi;

            // Groups the pulse count into the same classes Set_Prox_Power2 uses: 1 → 1, 2..3 → 2,
            // 4..6 → 3, 7..15 → 4, up to 255 → 9. Counts 7 and 8 share a class, so TMD3x82's 7
            // pulses map like 8.
            byte pulse = Chip.Device.Prox_Pulse;
            if (pulse == 255) pulse = 9;
            else if (pulse >= 128) pulse = 8;
            else if (pulse >= 64) pulse = 7;
            else if (pulse >= 32) pulse = 6;
            else if (pulse >= 16) pulse = 5;
            else if (pulse >= 7) pulse = 4;
            else if (pulse >= 4) pulse = 3;
            else if (pulse >= 2) pulse = 2;
            else pulse = 1;

            // Below 75 mA the index comes from drive alone (0, 1 or 2); at full drive it is 2 plus
            // the pulse class, 3..11.
            int drive = Chip.Device.Prox_Drive_mA;
            if (drive < 20) outi = 0;
            else if (drive < 35) outi = 1;
            else if (drive < 75) outi = 2;
            else outi = (byte)(2 + pulse);
            // The computed index is also cached, so AutoPowerProx continues from it.
            Prox_Power_Index = outi;
            return outi;
        }
        public void Set_Prox_Power2(ref s_draderex_Color_Prox_Chip Chip, byte index)
        {
            byte delta = 100;//delta电流值为100
            // The field is updated even for an out-of-range index, but nothing is written to the
            // device then.
            Prox_Power_Index = index;
            if (index > 11) return;
            byte drive = Chip.Device.Prox_Drive_mA;
            byte pulse = Chip.Device.Prox_Pulse;

            // Indices 0..2 use one pulse at 12, 25 and 50 mA; 3..11 use 100 mA with 1, 2, 4, 8,
            // 16, 32, 64, 128 and 255 pulses.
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
                    drive = delta;
                    pulse = 1;
                    break;
                case 4:
                    drive = delta;
                    pulse = 2;
                    break;
                case 5:
                    drive = delta;
                    pulse = 4;
                    break;
                case 6:
                    // TMD3x82 parts use 7 pulses at index 6 instead of 8.
                    if (Chip.APP_Setup.Dev_TMD3x82)
                    { drive = delta; pulse = 7; }
                    else
                    { drive = delta; pulse = 8; }
                    break;
                case 7:
                    drive = delta; pulse = 16;
                    break;
                case 8:
                    drive = delta; pulse = 32;
                    break;
                case 9:
                    drive = delta; pulse = 64;
                    break;
                case 10:
                    drive = delta; pulse = 128;
                    break;
                case 11:
                    drive = delta; pulse = 255;
                    break;
            }
            // Drive is written before pulses; both come from the table, so values set before this
            // call are always replaced.
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, drive);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, pulse);
        }
    }
}
