/*
 * Runs an ambient light sensor through inherited HAL_ methods: setup values go into a chip
 * structure, the enable register is changed by masked writes, and integration times are converted
 * between microseconds and 2720 µs steps. Gain and integration time can be stepped, and channel 0
 * and channel 1 counts are turned into lux. Every method takes the same chip structure by
 * reference, so values written by the HAL and counts it reads pass between calls through
 * Chip.Device. The usual order is the constructor, then API_APP_Init_Sensor_Min, then repeated
 * Poll_Light calls. After that, Log_Data is called once per sample and ALS_Data_to_Text exports
 * the log as CSV lines.
 */
using System;
using lanvoVel;
using lanvoVel.APIStructures;
using System.Windows.Forms;
using System.Collections;

namespace DigitalLightSensor
{
    /// <summary>
    /// The sample log and the auto-gain flags are public fields that callers set and read directly.
    /// </summary>
    public class cTSL2581_APP : cTSL2581_HAL
    {
        #region "App Variables"
      
        /// <summary>
        /// A fixed capacity figure; Log_Data checks userLogMax instead, which starts at the same
        /// 32000.
        /// </summary>
        public int LOGMAX {get{return 32000;} }
        public int userLogMax = 32000;
        public int DEPTH = 1024;

        public int m_Samples = 32;
        
        /// <summary>
        /// When true, Poll_Light follows every read with AutoGainALS, so a gain change takes effect
        /// from the next poll.
        /// </summary>
        public bool m_AutoGainALS = false;
        /// <summary>
        /// Result of the latest Read_Light: false after a zero channel 0 count or a count near
        /// saturation.
        /// </summary>
        public bool m_ALSOK = false;

        private cUtilities m_Util;

        /// <summary>
        /// One logged sample: the chip as passed to Log_Data, wall-clock time, milliseconds since
        /// the first sample, lux, channel ratio and the caller's text fields.
        /// </summary>
        public struct sLog
        {
            public s_draderex_ALS_Chip Chip;

            public DateTime Time;
            public double DTime;
            public double Lux;
            public double Ratio;
            public string Text1;
            public string Text2;
            public string TestName;
        };
        public double m_TotalTime = 0;

        /// <summary>
        /// The constructor sizes this to 4096 * 8 - 1 = 32767 entries. Log_Data writes at the
        /// caller's count index, so userLogMax must stay at or below that length.
        /// </summary>
        public sLog[] m_LogData;
        /// <summary>
        /// Set when Log_Data receives count 0; the DTime of every later sample is measured from it.
        /// </summary>
        public DateTime m_LogStart;
        #endregion "App Variables"

        #region "App Methods"

        /// <summary>
        /// Device level constructor
        /// </summary>
        /// <param name="Chip">This is the Structure that completely repesents the 258x IC</param>
        public cTSL2581_APP(ref s_draderex_ALS_Chip Chip)
        {
            m_LogData = new sLog[4096 * 8 - 1];
            m_Util = new cUtilities();

            // App setup section
            Chip.APP_Setup.Dev_ALS = true;
            // These writes go into the caller's structure through ref, so the setup flags persist
            // after construction.
            Chip.APP_Setup.Dev_Prox = false;
           
            // This is the length of one integration step. Conv_us_xTime and Conv_xTime_us scale by
            // it and Get_Total_Time adds it, so it has to be set before any timing call.
            Chip.APP_Setup.Min_Integ_Time_us = 2720; //As defined in 258x data sheet

            Chip.APP_Setup.Enable_Int_Poll = true;
            Chip.APP_Setup.Poll_Mode = true;    

            // App Functionality Setup
            Chip.APP_ALS_Setup.Auto_Gain_Enable = false;    
            Chip.APP_ALS_Setup.Lux_Extend_Enable = false;   
        }

        /// <summary>
        /// Initializes the device back to power up values
        /// Disables all functions
        /// </summary>
        /// <param name="Chip"></param>
        public bool Init_Sensor_Min(ref s_draderex_ALS_Chip Chip)
        {
            bool ok;

            // All the work, and the returned status, come from API_APP_Init_Sensor_Min.
            ok = API_APP_Init_Sensor_Min(ref Chip);

            return ok;
        }

        /// <summary>
        /// This method acts like a state machine - It actually does the measurement
        /// </summary>
        /// <param name="Chip"></param>
        public void Poll_Light(ref s_draderex_ALS_Chip Chip)
        {
            // The read comes first so AutoGainALS judges the fresh channel 0 count; any gain
            // change it makes only shows in the following Read_Light.
            Read_Light(ref Chip);
            if (m_AutoGainALS) AutoGainALS(ref Chip);
            
        }

        public void Read_Light(ref s_draderex_ALS_Chip Chip)
        {
            // m_ALSOK is reset to true on each call, so it reflects only this read; the zero check
            // and the saturation check both use channel 0.
            HAL_Dev_Get_C0Data(ref Chip.Device);
            m_ALSOK = true;
            if (Chip.Device.C0DATA == 0) m_ALSOK = false;
            HAL_Dev_Get_C1Data(ref Chip.Device);

            // Not OK when channel 0 is at or above 80% of Get_Max_Count for the current step
            // count; a zero reading also ends false.
            if (CloseSaturation2581(ref Chip, 80)) m_ALSOK = false;
        }


        #region "Init Routines"
        /// <summary>
        /// Stops application and then initializes device by writing zip values to functions
        /// leaves device power down
        /// </summary>
        /// <param name="Chip"></param>
        /// <returns></returns>
        public bool API_APP_Init_Sensor_Min(ref s_draderex_ALS_Chip Chip)
        {
            // Power and ALS bits are cleared first, so the register writes that follow happen with
            // the sensor stopped.
            APP_DEV_Disable_All(ref Chip);

            // MB2_API.Active_Device.Flags.CT821 picks one of two register sets: the first branch
            // uses the single ALS interrupt controls, the second the AI1, NPI1 and SAI controls.
            if (!MB2_API.Active_Device.Flags.CT821)
            {
                HAL_Dev_Clear_ALS_Interrupt();
                HAL_Dev_Set_ALS_xGain(ref Chip.Device, 1);
                // The pair 65535 and 0 spans the full 16-bit count range.
                HAL_Dev_Set_ALS_Threshold(ref Chip.Device, 65535, 0);
                Set_ALS_Interrupt_EnableB(ref Chip, false);
                Set_ALS_StopB(ref Chip, false);
                HAL_Dev_Set_APers(ref Chip.Device, 1);
            }
            else
            {
                HAL_Dev_Clear_AI1_Interrupt();
                HAL_Dev_Set_ALS_xGain1(ref Chip.Device, 1);
                HAL_Dev_Set_AI1_Threshold(ref Chip.Device, 65535, 0);
                Set_AIEN_EnableB(ref Chip, false);

                HAL_Dev_Set_NPI1_Threshold(ref Chip.Device, 65535, 0);
                Set_NPIEN_EnableB(ref Chip, false);

                Set_SAI_EnableB(ref Chip, false);

                HAL_Dev_Set_APers1(ref Chip.Device, 1);
            }
            // 1 µs is below one step, so Conv_us_xTime rounds it up to the minimum of 1 step (2720
            // µs).
            Set_ALS_Time_us(ref Chip, 1); // Set Integration time to almost 0 as default

            // Turns power and ALS back on and leaves the other bits of the cached enable value as
            // they were.
            Enable_All(ref Chip);

            // Taken after Enable_All: with power and ALS enabled and one step this is (2720 + 2720)
            // / 1000 = 5.44 ms.
            m_TotalTime = Get_Total_Time(ref Chip);  //in ms: used to delay between reads and in timeout calc

            // The returned status comes from HAL_I2C_Get_Last_I2C_Status after the final write,
            // not from each step.
            return HAL_I2C_Get_Last_I2C_Status();
        }
        #endregion "Init Routines"

        #region "Enable"

        /// <summary>
        /// Read-modify-write built on the cached Chip.Device.Enable, not on a fresh device read.
        /// Bits inside mask are replaced by the same bits of data, and the others keep their value.
        /// Example: cached 0x13, mask 0x02, data 0x00 gives 0x11.
        /// </summary>
        private void Write_Enable_Mask(ref s_draderex_ALS_Chip Chip, byte mask, byte data)
        {
            byte regData = Chip.Device.Enable;
            regData &= (byte)(~((uint)mask));
            // Masking data keeps stray bits, such as the 0xFF from Enable_All, out of the fields
            // outside mask.
            data = (byte)(data & mask);
            regData |= data;

            HAL_Dev_Set_Enable(ref Chip.Device, regData);
        }

        public void APP_DEV_Disable_All(ref s_draderex_ALS_Chip Chip)
        {
            // Mask 0x03 covers bit 0 (power) and bit 1 (ALS), the same bits Get_Power_On and
            // Get_ALS_Enable test.
            Write_Enable_Mask(ref Chip, 0x03, 0x00);
        }

        public void Enable_All(ref s_draderex_ALS_Chip Chip)
        {
            Write_Enable_Mask(ref Chip, 0x03, 0xFF);
        }

        #endregion "Enable"

        #region "Getters and Setters"

        #region "Interrupt 1"

        #region "Enable/Power up
        /// <summary>
        /// These getters read through HAL_Dev_Get_Enable and return the bit in its own position,
        /// for example 0x02 rather than 1 for ALS, so test the result against zero.
        /// </summary>
        public byte Get_Power_On(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x01);
        }

        public void Set_Power_On(ref s_draderex_ALS_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x01, y);
        }

        public byte Get_ALS_Enable(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x02);
        }

        public void Set_ALS_Enable(ref s_draderex_ALS_Chip Chip, byte y)
        {
            // Shifting y into the field's position means only bit 0 of y matters. y = 1 sets the
            // bit, while y = 2 shifts to 0x04, falls outside the mask and clears it.
            Write_Enable_Mask(ref Chip, 0x02, (byte)(y << 1));
        }


        public byte Get_Wait_Enable(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x08);
        }

        public void Set_Wait_Enable(ref s_draderex_ALS_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x08, (byte)(y << 3));
        }

        public byte Get_AIEN_Enable(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x10);
        }

        public void Set_AIEN_Enable(ref s_draderex_ALS_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x10, (byte)(y << 4));
        }

        public byte Get_NPIEN_Enable(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x20);
        }

        public void Set_NPIEN_Enable(ref s_draderex_ALS_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x20, (byte)(y << 5));
        }

        public byte Get_SAI_Enable(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x40);
        }

        public void Set_SAI_Enable(ref s_draderex_ALS_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x40, (byte)(y << 6));
        }
        #endregion "Enable/Power Up"

        #region C1 Bool Shims
        /// <summary>
        /// The bool shims map any nonzero field to true and pass 1 or 0 to the byte setters, so
        /// callers never handle the shifted values the byte getters return.
        /// </summary>
        public bool Get_Power_OnB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_Power_On(ref Chip) == 0);
        }

        public void Set_Power_OnB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_Power_On(ref Chip, 0x01);
            else Set_Power_On(ref Chip, 0x00);
        }

        public bool Get_ALS_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_ALS_Enable(ref Chip) == 0);
        }

        public void Set_ALS_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_ALS_Enable(ref Chip, 0x01);
            else Set_ALS_Enable(ref Chip, 0x00);
        }

        public bool Get_Wait_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_Wait_Enable(ref Chip) == 0);
        }

        public void Set_Wait_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_Wait_Enable(ref Chip, 0x01);
            else Set_Wait_Enable(ref Chip, 0x00);
        }

        public bool Get_AIEN_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_AIEN_Enable(ref Chip) == 0);
        }

        public void Set_AIEN_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_AIEN_Enable(ref Chip, 0x01);
            else Set_AIEN_Enable(ref Chip, 0x00);
        }

        public bool Get_NPIEN_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_NPIEN_Enable(ref Chip) == 0);
        }

        public void Set_NPIEN_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_NPIEN_Enable(ref Chip, 0x01);
            else Set_NPIEN_Enable(ref Chip, 0x00);
        }

        public bool Get_SAI_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(Get_SAI_Enable(ref Chip) == 0);
        }

        public void Set_SAI_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) Set_SAI_Enable(ref Chip, 0x01);
            else Set_SAI_Enable(ref Chip, 0x00);
        }


        /// <summary>
        /// Stop, interrupt enable, PMODE, ASATEN, MAJ1OF3 and AGL go straight to their own HAL
        /// accessors rather than through Write_Enable_Mask.
        /// </summary>
        public bool Get_ALS_StopB(ref s_draderex_ALS_Chip Chip)
        {
            return !(HAL_Dev_Get_ALS_Stop(ref Chip.Device) == 0);
        }
        public void Set_ALS_StopB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_ALS_Stop(ref Chip.Device, 0x01);
            else HAL_Dev_Set_ALS_Stop(ref Chip.Device, 0x00);
        }

        public bool Get_ALS_Interrupt_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(HAL_Dev_Get_ALS_Interrupt_Enable(ref Chip.Device) == 0);
        }

        public void Set_ALS_Interrupt_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_ALS_Interrupt_Enable(ref Chip.Device, 0x01);
            else HAL_Dev_Set_ALS_Interrupt_Enable(ref Chip.Device, 0x00);
        }

        public bool Get_PMODE_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(HAL_Dev_Get_PMODE(ref Chip.Device) == 0);
        }

        public void Set_PMODE_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_PMODE(ref Chip.Device, 0x01);
            else HAL_Dev_Set_PMODE(ref Chip.Device, 0x00);
        }

        public bool Get_ASATEN_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(HAL_Dev_Get_ASATEN(ref Chip.Device) == 0);
        }

        public void Set_ASATEN_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_ASATEN(ref Chip.Device, 0x01);
            else HAL_Dev_Set_ASATEN(ref Chip.Device, 0x00);
        }

        public bool Get_MAJ1OF3_EnableB(ref s_draderex_ALS_Chip Chip) 
        {
            return !(HAL_Dev_Get_MAJ1OF3(ref Chip.Device) == 0);
        }
        public void Set_MAJ1OF3_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_MAJ1OF3(ref Chip.Device, 0x01);
            else HAL_Dev_Set_MAJ1OF3(ref Chip.Device, 0x00);
        }

        public bool Get_AGL_EnableB(ref s_draderex_ALS_Chip Chip)
        {
            return !(HAL_Dev_Get_AGL(ref Chip.Device) == 0);
        }
        public void Set_AGL_EnableB(ref s_draderex_ALS_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_AGL(ref Chip.Device, 0x01);
            else HAL_Dev_Set_AGL(ref Chip.Device, 0x00);
        }

        /// <summary>
        /// Status bits 0 and 5; AINT is shifted down to 0 or 1, unlike the enable getters.
        /// </summary>
        public byte Get_AValid(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Status(ref Chip.Device) & 0x01);
        }

        public byte Get_AINT(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)((HAL_Dev_Get_Status(ref Chip.Device) & 0x20) >> 5);
        }

        #endregion C1 Bool Shims
        #endregion "Interrupt 1"


        #region "Interrupt 2"

        /// <summary>
        /// Second status register: bit 0 valid, bit 4 AINT1, bit 5 NPINT, bit 6 ASAT. Each is
        /// shifted down to 0 or 1, so the B forms can compare with 1.
        /// </summary>
        public byte Get_AValid1(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Status1(ref Chip.Device) & 0x01);
        }

        public byte Get_AINT1(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)((HAL_Dev_Get_Status1(ref Chip.Device) & 0x10) >> 4);
        }

        public byte Get_NPINT(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)((HAL_Dev_Get_Status1(ref Chip.Device) & 0x20) >> 5);
        }

        public byte Get_ASAT(ref s_draderex_ALS_Chip Chip)
        {
            return (byte)((HAL_Dev_Get_Status1(ref Chip.Device) & 0x40) >> 6);            
        }

        public bool Get_AValid1B(ref s_draderex_ALS_Chip Chip)
        {
            return (Get_AValid1(ref Chip) == 1);
        }

        public bool Get_AINT1B(ref s_draderex_ALS_Chip Chip)
        {
            return (Get_AINT1(ref Chip) == 1);
        }

        public bool Get_NPINTB(ref s_draderex_ALS_Chip Chip)
        {
            return (Get_NPINT(ref Chip) == 1);
        }

        public bool Get_ASATB(ref s_draderex_ALS_Chip Chip)
        {
            return (Get_ASAT(ref Chip) == 1);
        }
        #endregion "Interrupt 2"


        #region "Gettings"
        /// <summary>
        /// With power off this returns a fixed 1 instead of a time. With ALS off only the single
        /// Min_Integ_Time_us step counts. Example with power and ALS on and 37 steps: (2720 +
        /// 100640) / 1000 = 103.36 ms.
        /// </summary>
        public double Get_Total_Time(ref s_draderex_ALS_Chip Chip)
        {
            double tALS = 0;

            if ((Chip.Device.Enable & 0x01) == 0) return 1;
            
            if ((Chip.Device.Enable & 0x02) != 0)
                tALS = Get_ALS_Time_us(ref Chip);

            double int_time_ms = (Chip.APP_Setup.Min_Integ_Time_us + tALS) / 1000;   //in ms
            return int_time_ms;
        }

        /// <summary>
        /// Turns the step count from HAL_Dev_Get_ALS_xTime back into microseconds, so the result is
        /// a multiple of Min_Integ_Time_us; a request of 10000 µs reads back as 10880.
        /// </summary>
        public uint Get_ALS_Time_us(ref s_draderex_ALS_Chip Chip)
        {
            return Conv_xTime_us(ref Chip, HAL_Dev_Get_ALS_xTime(ref Chip.Device));
        }
        public void Set_ALS_Time_us(ref s_draderex_ALS_Chip Chip, uint time_us)
        {

            HAL_Dev_Set_ALS_xTime(ref Chip.Device, Conv_us_xTime(ref Chip, time_us));
        }

        public uint Get_Wait_Time_us(ref s_draderex_ALS_Chip Chip)
        {
            return Conv_xTime_us(ref Chip, HAL_Dev_Get_Wait_xTime(ref Chip.Device));
        }
        public void Set_Wait_Time_us(ref s_draderex_ALS_Chip Chip, uint time_us)
        {
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, Conv_us_xTime(ref Chip, time_us));
        }
        #endregion "Timings"


        #endregion "Getters and Setters"
 
        #region "Other"

        #region "UTILITY"

        /// <summary>
        /// Rounds a time to the nearest whole number of steps and clamps the result to 1..255. With
        /// a 2720 µs step, 10000 gives (10000 + 1360) / 2720 = 4. Anything below 2720 gives 1, and
        /// anything above 693600 gives 255.
        /// </summary>
        public uint Conv_us_xTime(ref s_draderex_ALS_Chip Chip, uint time_us)
        {
            uint rounded_time;

            rounded_time = Chip.APP_Setup.Min_Integ_Time_us;

            if (time_us > rounded_time * 255) return 255;
            else
                if (time_us < rounded_time)
                    return 1;
                else
                    return ((time_us + (rounded_time / 2)) / rounded_time);
        }

        /// <summary>
        /// No clamping is applied: the result is xTime times the step, for example 255 * 2720 =
        /// 693600 µs.
        /// </summary>
        public uint Conv_xTime_us(ref s_draderex_ALS_Chip Chip, uint xTime)
        {
            return xTime * Chip.APP_Setup.Min_Integ_Time_us; 
        }
		#endregion "UTILITY"

        #region "LED"
        public void LedState(bool state)
        {
            SetLEDState(state);
        }
        #endregion "LED"

        #region "AGAIN"
        /// <summary>
        /// The upward ladder moves 1 or 8 to 16, then 16 to 120; at 120 it returns false. Any other
        /// cached value causes no write but still returns true.
        /// </summary>
        public bool Inc_ALS_xGain(ref s_draderex_ALS_Chip Chip)
        {
            byte i = Chip.Device.ALS_xGain;
            if (i == 120) return false;   // Currently at max

            // Each test compares the value captured in i before any write, so one call climbs one
            // rung; starting at 1 sets 16 and does not also match the 16 test.
            if (i == 1) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 16);
            if (i == 8) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 16);
            if (i == 16) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 120);
            return true;
        }
        
        public bool Dec_ALS_xGain(ref s_draderex_ALS_Chip Chip)
        {
            byte i = Chip.Device.ALS_xGain;
            // The downward ladder moves 120 to 16 and 16 or 8 to 1; at 1 it returns false.
            if (i == 1) return false;   // Currently at min
            if (i == 120) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 16);
            if (i == 16) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 1);
            if (i == 8) HAL_Dev_Set_ALS_xGain(ref Chip.Device, 1);
            return true;
        }

        /// <summary>
        /// Gain goes up below 500 counts and down at or above 75% of Get_Max_Count. The decrease
        /// test runs second, so if both held, its result would decide the return value. At xTime 1
        /// the upper limit is 1023 * 75 / 100 = 767, which is above 500.
        /// </summary>
        public bool AutoGainALS(ref s_draderex_ALS_Chip Chip)
        {
            //Gain control
            bool changed = false;
            if (Chip.Device.C0DATA < 500)   //Change to allow higher gain:  if < 5% of full range
                changed = Inc_ALS_xGain(ref Chip);
            if (CloseSaturation2581(ref Chip, 75))  // if within 25% of saturation then decrease gain
                changed = Dec_ALS_xGain(ref Chip);
            // Holds the calling thread for 200 ms after a change, so the next Read_Light comes at
            // least that long after the new gain was written.
            if (changed) System.Threading.Thread.Sleep(200);
            return changed;
        }

        /// <summary>
        /// Integer percent of full scale for the current step count. At xTime 1 the maximum is
        /// 1023, so 80% is 818, and a channel 0 count of 818 or more returns true.
        /// </summary>
        public bool CloseSaturation2581(ref s_draderex_ALS_Chip Chip, uint percent)
        {
            uint limit = 0;
            limit = Get_Max_Count(ref Chip);

            limit = (limit * percent) / 100;

            if (Chip.Device.C0DATA >= limit)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 64 * 1024 - 1 = 65535 already fills 16 bits, so from 64 steps up the limit stays at
        /// 65535. Below that, each step adds 1024 counts; for example, 37 steps gives 37887.
        /// </summary>
        public uint Get_Max_Count(ref s_draderex_ALS_Chip Chip)
        {
            if (Chip.Device.ALS_xTime > 63)
                return 65535;
            else
                return (uint) (Chip.Device.ALS_xTime * 1024)-1;   
        }


        #endregion "AGAIN"


        #region "LUX"

        #region "Double Entry"
        /// <summary>
        /// Glass attenuation defaults to 1.
        /// </summary>
        public double Get_LUX_DS_FP(ref s_draderex_ALS_Chip Chip)
        {
            return Get_LUX_DS_FP(ref Chip, 1);
        }
        
        /// <summary>
        /// Lux = IAC / (gain * integration µs / (52 * GA)), so the result grows in proportion to
        /// GA. Example: C0 1000 and C1 200 give IAC 630800. At gain 1 and 37 steps (100640 µs),
        /// 100640 / 52 = 1935.4, so lux is about 325.9.
        /// </summary>
        public double Get_LUX_DS_FP(ref s_draderex_ALS_Chip Chip, double GA)
        {
            if (Chip.Device.C0DATA == 0) return 0;

            // This uses the integer Calc_IAC_DSx1000, so its band is picked from a truncated whole
            // percent.
            double temp = Calc_IAC_DSx1000(Chip.Device.C0DATA, Chip.Device.C1DATA);   //To Support Ratio interpolation
            double atime = Chip.Device.ALS_xGain * Get_ALS_Time_us(ref Chip) / (52 * GA);
            // A zero gain or time would give atime 0, so it is replaced by 1 to keep the result
            // finite.
            if (atime == 0) atime = 1;

            return temp / atime;
        }
        /// <summary>
        /// Same bands and coefficients as Calc_IAC_DSx1000. A percentage is below 30 exactly when
        /// its truncated value is, so the band choice matches. The products are computed in int
        /// before they are stored as double.
        /// </summary>
        public double Calc_IAC_DSx1000_FP(int Clr, int IR)
        {
            double ir_pct;
            double temp;

            if (Clr == 0) return 0;
            ir_pct = (IR * (double)(100)) / Clr;

            if (ir_pct < 30)
                temp = 1000 * Clr - 1846 * IR;
            else
                if (ir_pct < 38)
                    temp = 1268 * Clr - 2740 * IR;
                else
                    if (ir_pct < 45)
                        temp = 749 * Clr - 1374 * IR;
                    else
                        if (ir_pct < 60)
                            temp = 477 * Clr - 769 * IR;
                        else
                            temp = 0;
            return temp;
        }
        #endregion "Double Entry"


        #region "int Entry"
        public int Get_LUX10_DS(ref s_draderex_ALS_Chip Chip)
        {
            return Get_LUX10_DS(ref Chip,1);
        }
        
        /// <summary>
        /// Integer variant returning ten times lux, with k = 520 * GA. The same sample gives 100640
        /// / 520 = 193 and 630800 / 193 = 3268, about ten times the 325.9 from Get_LUX_DS_FP.
        /// Counts at or above 90% of Get_Max_Count also give 0.
        /// </summary>
        public int Get_LUX10_DS(ref s_draderex_ALS_Chip Chip, double GA)
        {
            // GA is scaled and then truncated to int, so GA 0.5 gives k 260.
            int k = (int)(520*GA);

            if (Chip.Device.C0DATA == 0)
                return 0;
            else if (CloseSaturation2581(ref Chip,90))
                return 0;
            else
            {
                int temp = Calc_IAC_DSx1000(Chip.Device.C0DATA, Chip.Device.C1DATA);
                int atime = (int)(Chip.Device.ALS_xGain * Get_ALS_Time_us(ref Chip)) / (k);
                if (atime == 0) atime = 1;
                int lux = temp / atime;  

                return lux;
            }
        }
        public int Calc_IAC_DSx1000(int Clr, int IR)
        {
            int ir_pct;

            if (Clr == 0) return 0;
            // Integer division truncates: C1 299 over C0 1000 gives 29, which is still the first
            // band.
            ir_pct = (IR * 100) / Clr;

            int temp;
            // Bands by channel 1 share of channel 0 are under 30%, 30–37, 38–44 and 45–59; 60% or
            // more gives 0. Example: C0 1000 and C1 200 is 20%, giving 1000 * 1000 - 1846 * 200 =
            // 630800.
            if (ir_pct < 30)
                temp = 1000 * Clr - 1846 * IR;
            else
                if (ir_pct < 38)
                    temp = 1268 * Clr - 2740 * IR;
                else
                    if (ir_pct < 45)
                        temp = 749 * Clr - 1374 * IR;
                    else
                        if (ir_pct < 60)
                            temp = 477 * Clr - 769 * IR;
                        else
                            temp = 0;

            return temp;
        }
        #endregion "Int Entry"
        #region "Digital Gain"
        /// <summary>
        /// CoefC and CoefD default to 0.
        /// </summary>
        public double Get_LUX_DG(ref s_draderex_ALS_Chip Chip, double GA, double CoefB)
        {
            return Get_LUX_DG(ref Chip, GA, CoefB, 0, 0);
        }

        public double Get_LUX_DG(ref s_draderex_ALS_Chip Chip, double GA, double CoefB, double CoefC, double CoefD)
        {
            // Each factor is scaled by 1000 and truncated to uint for the integer path; dividing
            // the result by 1000 again gives lux with three decimals (GA 0.5 becomes 500).
            double lux_full = (double) Get_LUX_DG1000(ref Chip, (uint)(GA * 1000), (uint)(CoefB * 1000), (uint)(CoefC*1000), (uint)(CoefD*1000));

            return lux_full/1000;
        }

        /// <summary>
        /// Calculates Lux
        /// </summary>
        /// <param name="Chip"></param>
        /// <param name="CoefB">in 1000 * counts/uW  - ie use 20.468 for 20468</param>
        ///  <param name="GA"> this is the glass attenuation of a letter - ie use 0.5 for a 50% attenuation</param>
        /// <returns></returns>
        public uint Get_LUX_DG1000(ref s_draderex_ALS_Chip Chip, uint GA, uint CoefB)
        {
            return Get_LUX_DG1000(ref Chip, GA, CoefB, 0, 0);
        }

        public uint Get_LUX_DG1000(ref s_draderex_ALS_Chip Chip, uint GA, uint CoefB, uint CoefC, uint CoefD)
        {
            uint lux = ConvertLux2581_DGx1000(ref Chip, GA);
            return lux;
        }

        /// <summary>
        /// Computes GA1000 * IAC / (gain * xTime * 1000 / 19). Example: C0 1000 and C1 200 give IAC
        /// 620000, and gain 1 with xTime 37 gives 37000 / 19 = 1947. With GA1000 1000 the result is
        /// 620000000 / 1947 = 318438, which is 318.438 lux after Get_LUX_DG. A zero channel 0, or a
        /// count at or above 90% of Get_Max_Count, returns 0.
        /// </summary>
        public uint ConvertLux2581_DGx1000(ref s_draderex_ALS_Chip Chip, uint GA1000)
        {
            ulong temp, temp2;// 64 bit calculation to avoid roll over
            uint clr = Chip.Device.C0DATA;//c0data; //get the ch0 count
            uint ir = Chip.Device.C1DATA;

            if (clr == 0)   
                return 0;
            else if (CloseSaturation2581(ref Chip,90)) //close to saturation
                    return 0;
            else
            {
                temp = Calc_IAC_DGx1000(clr, ir);
                              
                // This uses the raw step count xTime, not microseconds as the DS formulas do.
                uint atime = (Chip.Device.ALS_xGain * Chip.Device.ALS_xTime) * 1000 / 19;
                if (atime == 0) atime = 1;
                
                temp2 = ((ulong)GA1000 * temp) / atime;

                return (uint)temp2;
            }
        }
        /// <summary>
        /// Calculate IACx1000 for 964 device with 1070 uM/cm^2 sensitivity
        /// </summary>
        /// <param name="Clr"></param>
        /// <param name="IR"></param>
        /// <returns></returns>
        public uint Calc_IAC_DGx1000(uint Clr, uint IR)
        {
            // Takes the larger of two linear combinations and clamps negatives to 0. For C0 1000
            // and C1 200, 1000000 - 380000 = 620000 beats 100000 - 30000 = 70000. With C1 equal to
            // C0, both go negative (-900 and -50 per count), giving 0.
            int temp1, temp2;
            if (Clr == 0) return 0;
            uint ir_pct = (IR * 100) / Clr;

            temp1 = 1000 * (int)Clr - (int)(1900 * IR);
            temp2 = 100 * (int)Clr - (int)(150 * IR);

            if (temp2 > temp1) temp1 = temp2;
            if (temp1 < 0) temp1 = 0;

            return (uint)temp1;
        }
        #endregion
        #endregion "LUX"

        #region "LUX Factor"

        /// <summary>
        /// Stores one sample at index count, and returns false without storing once count reaches
        /// userLogMax. Callers pass consecutive counts from 0; count 0 restarts the time base, so
        /// DTime is milliseconds since the first sample.
        /// </summary>
        public bool Log_Data(ref s_draderex_ALS_Chip Chip, int count, string text1, string text2,string testname)
            {
            if (count >= userLogMax) return false;
            DateTime end = DateTime.Now;

            if (count == 0) m_LogStart = end;

            TimeSpan span = end - m_LogStart;

            double deltaTime = span.TotalMilliseconds;

            m_LogData[count].Time = end;
            m_LogData[count].DTime = deltaTime;
            
            // Use Floating Point for Accuracy instead of integer
            m_LogData[count].Lux = Get_LUX_DS_FP(ref Chip);
            // Computed as a double: a zero channel 0 gives Infinity, or NaN when both channels are
            // zero, and throws no exception.
            m_LogData[count].Ratio = (double) Chip.Device.C1DATA/(double) Chip.Device.C0DATA;
            // The CSV columns for enable, ID, revision, gain, time, thresholds and counts are all
            // read back from this stored Chip.
            m_LogData[count].Chip = Chip;
            m_LogData[count].Text1 = text1;
            m_LogData[count].Text2 = text2;
            m_LogData[count].TestName = testname;       // Used for grabbing data
            
            return true;
        }


        /// <summary>
        /// Header matching ALS_Log_to_Text: the 11 main columns followed by the 6 ALS columns.
        /// </summary>
        public string Main_ALS_Header()
        {
            string temp = Main_Header() + "," + ALS_Header();
            return temp;
        }

        public string ALS_Log_to_Text(int i)
        {
            string temp = Main_Log_to_Text(i);
            temp += "," + ALS_Device_to_Text(m_LogData[i]);
            return temp;
        }
        #region "Print Data"
        public string Main_Header()
        {
            return "Sample,Device,DeltaTime,Ratio,CalLux,Enable,ID,Rev,Text1,Text2,TestName";
        }

        /// <summary>
        /// Column order must stay in step with Main_Header. Device comes from Get_PartName at
        /// export time, not from the log. Text1 and Text2 go through m_Util.QuoteText, while
        /// TestName is written as it stands.
        /// </summary>
        public string Main_Log_to_Text(int i)
        {
            string temp = i.ToString();   //Samples
            temp += "," + Get_PartName();  //"Device"
            temp += "," + m_LogData[i].DTime.ToString("F0"); //Delta Time
            temp += "," + m_LogData[i].Ratio.ToString("F3");  //Ratio
            temp += "," + m_LogData[i].Lux.ToString();       //Cal Lux
            // Register bytes are printed as two lowercase hex digits after 0x.
            temp += ",0x" + m_LogData[i].Chip.Device.Enable.ToString("x2");
            temp += ",0x" + m_LogData[i].Chip.Device.ID.ToString("x2");
            temp += ",0x" + m_LogData[i].Chip.Device.Rev.ToString("x2");
            temp += "," + m_Util.QuoteText(m_LogData[i].Text1);
            temp += "," + m_Util.QuoteText(m_LogData[i].Text2);
            temp += "," + m_LogData[i].TestName;
            return temp;
        }

        public string ALS_Header()
        {
            return "xGain,ATIME_ms,AILT,AIHT,CH0,CH1";
        }

        public string ALS_Device_to_Text(sLog Log)
        {
            string temp = Log.Chip.Device.ALS_xGain.ToString();
            // ATIME in ms with one decimal, from the stored step count: 37 steps gives 100640 /
            // 1000 = 100.6.
            temp += "," + (Conv_xTime_us(ref Log.Chip,Log.Chip.Device.ALS_xTime)/1000.0).ToString("F1");
            temp += "," + Log.Chip.Device.AILT.ToString();
            temp += "," + Log.Chip.Device.AIHT.ToString();
            temp += "," + Log.Chip.Device.C0DATA.ToString();
            temp += "," + Log.Chip.Device.C1DATA.ToString();
            return temp;
        }

        /// <summary>
        /// Adds a title row stamped with the export time in round-trip ISO 8601 form, then one row
        /// per entry from 0 to count-1. count must not exceed the number of entries logged.
        /// </summary>
        public void ALS_Data_to_Text(int count, ref ArrayList Out)
        {
            string Title = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Title);
            for (int i = 0; i < count; i++)
              {
                Out.Add(ALS_Log_to_Text(i));
              }

        }

        /// <summary>
        /// Scans entries 0 to count-1 and keeps those whose TestName equals test by ordinal string
        /// comparison. The Sample column keeps each entry's original index, so numbers can skip.
        /// </summary>
        public void ALS_Data_to_Text(string test, int count, ref ArrayList Out)
        {
            string Title = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Title);
            for (int i = 0; i < count; i++)
                if (test == m_LogData[i].TestName ){
                     Out.Add(ALS_Log_to_Text(i));
                }
        }

        #endregion "Print Data"

        #region " ftx"
        /// <summary>
        /// Steps the ALS time through a fixed ladder and returns false when it wraps. With a 2720
        /// µs step, the readbacks run 2720, 10880, 48960, 100640, 201280, 399840 and 693600 µs. The
        /// next call then restores 2720 (2700 rounds up to one step) and returns false.
        /// </summary>
        public bool Next_ATime(ref s_draderex_ALS_Chip Chip, bool reset)
        {
            if (reset)
                {
                Set_ALS_Time_us(ref Chip, 2700);
                return true;
                }

            uint current = Get_ALS_Time_us(ref Chip) / 1000;   // in ms, as the steps below
            if (current < 10)
            {
                Set_ALS_Time_us(ref Chip, 10000);
                return true;
            }
            if (current < 25)
            {
                Set_ALS_Time_us(ref Chip, 50000);
                return true;
            }
            if (current < 75)
            {
                Set_ALS_Time_us(ref Chip, 100000);
                return true;
            }
            if (current < 150)
            {
                Set_ALS_Time_us(ref Chip, 200000);
                return true;
            }
            if (current < 300)
            {
                Set_ALS_Time_us(ref Chip, 400000);
                return true;
            }
            if (current < 500)
            {
                Set_ALS_Time_us(ref Chip, 700000);
                return true;
            }
            Set_ALS_Time_us(ref Chip, 2700);
            return false;
        }

        /// <summary>
        /// Ladder 1, 8, 16, 120 (cached as 111), then back to 1 with false. Unlike Inc_ALS_xGain it
        /// includes 8, and values in between join at the next step up.
        /// </summary>
        public bool Next_AGain(ref s_draderex_ALS_Chip Chip, bool reset)
        {
            if (reset)
                {
                HAL_Dev_Set_ALS_xGain(ref Chip.Device, 1);
                return true;
                }

            byte current = Chip.Device.ALS_xGain;
            if (current <= 7)
            {
                HAL_Dev_Set_ALS_xGain(ref Chip.Device, 8);
                return true;
            }
            if (current <= 15)
            {
                HAL_Dev_Set_ALS_xGain(ref Chip.Device, 16);
                return true;
            }
            if (current <= 110)
            {
                HAL_Dev_Set_ALS_xGain(ref Chip.Device, 120);
                return true;
            }
            HAL_Dev_Set_ALS_xGain(ref Chip.Device, 1);
            return false;
        }
        #endregion " ftx"

        #endregion "LUX Factor"
        #endregion "Other"
        #endregion "App Methods"
    }
}
