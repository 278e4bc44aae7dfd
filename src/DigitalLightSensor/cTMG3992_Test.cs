/*
 * Drives a colour, proximity and gesture sensor chip through its base application layer, and adds
 * three things on top: filtered proximity statistics, a fixed-size log exported as CSV text, and a
 * timer-driven state machine that loads and fires an IR beam pattern. Each call to Poll_Device
 * reads the chip and passes the new prox value through Process_Last_Prox. That method writes the
 * raw value into m_ProxPreArr and the filtered value into m_ProxArr, then refreshes
 * m_Last_ProxStats. Log_Data snapshots those values together with the chip into m_LogArr. The
 * *_to_Text methods later turn each entry into one comma-separated row matching its header.
 */
using System;
using System.Threading;
using System.Collections;
using lanvoVel;
using APIStructures = lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public class cTMG3992_Test : cTMG3992_APP
    {
        #region Constructor
        /// <summary>
        /// Runs the base init with the chip before allocating the 32000-entry log and prox arrays.
        /// Process_Last_Prox and Log_Data index these arrays directly, so they must exist before
        /// any poll or log call.
        /// </summary>
        public cTMG3992_Test(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
            : base()
        {
            cTMG3992_APP_Init(ref Chip);

            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];
            m_Util_Test = new cUtilities();
        }
        #endregion
        #region Variable
        /// <summary>
        /// Summary statistics of a window of samples, filled by Calc_Stats from the cUtilities
        /// helpers.
        /// </summary>
        public struct sStats
        {
            public double Avg;
            public double Stdev;
            public int Min;
            public int Max;
        }
        /// <summary>
        /// One log row. It keeps a copy of the chip state plus the prox filter results and user
        /// text captured at the time of Log_Data.
        /// </summary>
        public struct sLog
        {
            public APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip;
            //
            public DateTime Time;
            /// <summary>
            /// Milliseconds since the first entry (index 0) of the current log run.
            /// </summary>
            public double DTime;
            //
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            /// <summary>
            /// Status code set by Log_Data from the prox average: 0 normal, 1 saturated, 2 low, 3
            /// high. Prox_Device_to_Text turns it into a word.
            /// </summary>
            public int ProxOK;
            //
            public String Text1;
            public String Text2;
            public String TestName;
            //
            public double MeasuredLux;
            public double MeasuredCCT;
        }
        //
        public int LOGMAX { get { return 32000; } }
        /// <summary>
        /// Upper bound on the entry index Log_Data accepts. It is separate from LOGMAX, which sizes
        /// the arrays.
        /// </summary>
        public int userLogMax = 32000;
        public int DEPTH = 1024;
        public bool m_ProxIndexChanged;
        /// <summary>
        /// Next write position in m_ProxArr and m_ProxPreArr. Process_Last_Prox advances it by one
        /// on every call.
        /// </summary>
        public int m_Prox_Index = 0;
        /// <summary>
        /// Window length used for the prox statistics and by Gen_Prox_Arr.
        /// </summary>
        public int SAMPLES = 32;
        /// <summary>
        /// Selects averaging over past filtered values (m_ProxArr). If both flags are set, this one
        /// wins.
        /// </summary>
        public bool m_Prox_PrefilterIIR = false;
        /// <summary>
        /// Selects averaging over past raw values (m_ProxPreArr).
        /// </summary>
        public bool m_Prox_PrefilterFIR = false;
        /// <summary>
        /// Number of values in the prefilter average: the current raw value plus PRE_SAMPLES-1
        /// earlier entries.
        /// </summary>
        public int PRE_SAMPLES = 4;
        /// <summary>
        /// Last filtered prox value, copied into each log entry by Log_Data.
        /// </summary>
        public double m_Last_ProxFilter = 0;

        private cUtilities m_Util_Test;
        public sLog[] m_LogArr;
        public int[] m_ProxArr;
        public int[] m_ProxPreArr;
        public DateTime m_LogStart;
        /// <summary>
        /// Updated after every successful Process_Last_Prox. Log_Data reads its Avg and Stdev.
        /// </summary>
        public sStats m_Last_ProxStats = new sStats();
        public sStats m_Last_CH0_Stats = new sStats();
        public sStats m_Last_CH1_Stats = new sStats();
        /// <summary>
        /// Cached result of the last Get_Prox_Power_Index call.
        /// </summary>
        private byte Prox_Power_Index;
        #endregion
        #region Generic
        public void Poll_Device(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Reads fresh data into Chip first, so the prox processing below sees the new
            // Chip.Device.Prox.
            API_APP_Poll_Device(ref Chip);
            //
            Process_Last_Prox(ref Chip);
        }
        // Process last prox value read:: Filter storing it.
        public bool Process_Last_Prox(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // The raw prox reading just polled into the chip structure.
            int prox = Chip.Device.Prox;
            //
            if (m_Prox_Index >= LOGMAX) m_Prox_Index = SAMPLES;

            // The raw value is stored before filtering, so the FIR branch can include earlier raw
            // values at this index.
            m_ProxPreArr[m_Prox_Index] = prox;
            //
            Chip.Device.Prox = (byte)prox;
            //
            int filter = prox;
            //
            if (m_Prox_PrefilterIIR)//IIR filter
            {
                // The average only starts once enough history exists. Until the index passes
                // PRE_SAMPLES, the raw value passes through unchanged.
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    // Adds the three previous filtered values to the current raw one (PRE_SAMPLES
                    // is 4, so n runs 1..3). For example, raw 100 with previous filtered 90, 80
                    // and 70 gives (100+90+80+70)/4 = 85, using integer division.
                    for (int n = 1; n < PRE_SAMPLES; n++) filter += m_ProxArr[m_Prox_Index - n];
                    filter /= PRE_SAMPLES;
                }
            }
            else if (m_Prox_PrefilterFIR)//FIR filter
            {
                // Same window test as the IIR branch. The lookback below stays within the array
                // because the index is at least PRE_SAMPLES+1.
                if (m_Prox_Index > PRE_SAMPLES)
                {
                    // Same averaging, but over previous raw readings. Raw 100 after raw 96, 88 and
                    // 80 gives 364/4 = 91.
                    for (int n = 1; n < PRE_SAMPLES; n++) filter += m_ProxPreArr[m_Prox_Index - n];
                    filter /= PRE_SAMPLES;
                }
            }
            //
            else filter = prox;

            // Kept as a double for logging, although the value is an integer average.
            m_Last_ProxFilter = filter;
            //
            m_ProxArr[m_Prox_Index++] = filter;
            //
            if (!HAL_I2C_Get_Last_I2C_Status()) return false;

            // Passes SAMPLES as the window length and the just-advanced index as the end position.
            // The stats therefore cover the newest samples, including this one. They are skipped
            // when the I2C status check above fails, even though the sample was already stored.
            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            return true;
        }
        //
        public void Calc_Stats(int len, int last, int[] Arr, ref sStats Stats)
        {
            // Each of the four helpers receives the same window (len values ending at last) from
            // the same array.
            Stats.Avg = m_Util_Test.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util_Test.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util_Test.Calc_Max(len, last, Arr);
            Stats.Min = m_Util_Test.Calc_Min(len, last, Arr);
        }
        //Enables/Disables etc 
        public void Set_Power_OnB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            // The bool is mapped to the 1/0 flag the HAL setter expects. The Set_*B methods below
            // all follow this pattern, each for its own enable bit.
            if (value) HAL_Dev_Set_Power_On(ref Chip, 1);
            else HAL_Dev_Set_Power_On(ref Chip, 0);
        }
        public void Set_Color_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Color_Enable(ref Chip, 1);
            else HAL_Dev_Set_Color_Enable(ref Chip, 0);
        }
        public void Set_Prox_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Prox_Enable(ref Chip, 1);
            else HAL_Dev_Set_Prox_Enable(ref Chip, 0);
        }
        public void Set_Wait_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Wait_Enable(ref Chip, 1);
            else HAL_Dev_Set_Wait_Enable(ref Chip, 0);
        }
        public void Set_Color_Interrupt_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Color_Interrupt_Enable(ref Chip, 1);
            else HAL_Dev_Set_Color_Interrupt_Enable(ref Chip, 0);
        }
        public void Set_Prox_Interrupt_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            if (value) HAL_Dev_Set_Prox_Interrupt_Enable(ref Chip, 1);
            else HAL_Dev_Set_Prox_Interrupt_Enable(ref Chip, 0);
        }
        public void Set_GEN_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            // The conditional expression gives the same 1/0 mapping as the if/else setters above.
            HAL_Dev_Set_Gesture_Enable(ref Chip, (value) ? (byte)1 : (byte)0);
        }
        public void Set_IRB_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool value)
        {
            HAL_Dev_Set_IRB_Enable(ref Chip, (value) ? (byte)1 : (byte)0);
        }
        //
        public byte Get_Power_On(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Masks the enable register with bit 0. Each Get_* below returns its masked bit
            // unshifted, so the result is 0 or the mask value (for example 0 or 4 for prox).
            // Compare it with zero, not with 1.
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x01);
        }
        public byte Get_Color_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x02);
        }
        public byte Get_Prox_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x04);
        }
        public byte Get_Wait_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x08);
        }
        public byte Get_Color_Interrupt_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x10);
        }
        public byte Get_Prox_Interrupt_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x20);
        }
        public byte Get_GEN_Enable(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & 0x40);
        }
        public bool Get_Power_OnB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Turns the masked bit into a bool by testing against zero. The other *B getters work
            // the same way.
            if (Get_Power_On(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_Color_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_Color_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_Prox_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_Prox_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_Wait_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_Wait_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_Color_Interrupt_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_Color_Interrupt_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_Prox_Interrupt_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_Prox_Interrupt_Enable(ref Chip) == 0) return false;
            else return true;
        }
        public bool Get_GEN_EnableB(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            if (Get_GEN_Enable(ref Chip) == 0) return false;
            else return true;
        }
        /// <summary>
        /// Estimates one full measurement cycle in milliseconds from the enable bits already cached
        /// in Chip.Device. It reads no hardware except through the ALS and wait time helpers.
        /// </summary>
        public double Get_Total_Time(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Returns 1.0 when the power bit is clear, so callers that wait or divide by this
            // value never get 0.
            double total = 0.0;
            double atime = 0.0;
            double ptime = 0.0;
            double wtime = 0.0;
            //
            if ((Chip.Device.Enable & 0x01) == 0)
                return 1.0;
            // ALS time
            if ((Chip.Device.Enable & 0x02) != 0)
                atime = APP_DEV_Get_ALS_Time_us(ref Chip);
            //Prox time
            if ((Chip.Device.Enable & 0x04) != 0)
            {
                // Prox time is a quarter of the minimum integration time plus pulse time. Each
                // pulse costs 4 << Prox_rPLEN. For example, PLEN 1 gives 8, and pulse 7 adds
                // (7+1)*8 = 64 to the quarter.
                ptime = Chip.APP_Setup.Min_Integ_Time_us / 4;
                int plenRatio = 4 << Chip.Device.Prox_rPLEN;
                ptime += (Chip.Device.Prox_rPulse + 1) * (plenRatio);
            }
            //W time
            if ((Chip.Device.Enable & 0x08) != 0)
            {
                // The wait time is multiplied by 12 when Chip.Device.Config is non-zero, otherwise
                // by 1.
                int w12 = 1;
                if (Chip.Device.Config != 0) w12 = 12;
                wtime = APP_DEV_Get_Wait_Time_us(ref Chip) * w12;
            }
            //
            total = (Chip.APP_Setup.Min_Integ_Time_us + atime + ptime + wtime) / 1000.0;
            //
            return total;
        }
        /// <summary>
        /// Forwards the LED request to the base class.
        /// </summary>
        public void LedState(bool state)
        {
            SetLEDState(state);
        }
        //
        public void Calc_Prox_Stats(int len, int last, int[] ProxArr, ref double avg, ref double stdev, ref int min, ref int max)
        {
            // Same four statistics as Calc_Stats, but returned through separate ref arguments
            // instead of an sStats.
            avg = m_Util_Test.Calc_Avg(len, last, ProxArr);
            stdev = m_Util_Test.Calc_Stdev(len, last, ProxArr);
            max = m_Util_Test.Calc_Max(len, last, ProxArr);
            min = m_Util_Test.Calc_Min(len, last, ProxArr);
        }
        //
        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            // Always allocates a fresh SAMPLES-long array and zeroes it, so positions not covered
            // by stored samples read 0.
            Prox = new int[SAMPLES];
            for (int n = 0; n < SAMPLES; n++) Prox[n] = 0;
            //
            if (last < SAMPLES)
            {
                // With fewer than SAMPLES stored values, the first last entries are copied from
                // the start. For example, last = 10 fills Prox[0..9] and leaves 22 zeros.
                for (int n = 0; n < last; n++) Prox[n] = m_ProxArr[n];
            }
            else
            {
                // Otherwise the newest SAMPLES values are copied, oldest first. For example, last
                // = 40 copies m_ProxArr[8..39] into Prox[0..31].
                for (int n = 0; n < SAMPLES; n++) Prox[n] = m_ProxArr[last - SAMPLES + n];
            }
        }
        #endregion
        #region Log Data
        /// <summary>
        /// Callers supply the entry index themselves. Entry 0 starts a new run and resets the time
        /// origin. The method returns false and logs nothing once the index reaches userLogMax.
        /// </summary>
        public bool Log_Data(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int lastcount, String text1, String text2, String testname, double measLux = 0, double measCCT = 0)
        {
            if (lastcount >= userLogMax) return false;
            //
            DateTime DT = DateTime.Now;
            // Only index 0 sets m_LogStart, so DTime of later entries is relative to the most
            // recent run start.
            if (lastcount == 0) m_LogStart = DT;
            TimeSpan TS = DT - m_LogStart;
            double dtime = TS.TotalMilliseconds;
            m_LogArr[lastcount].Time = DT;
            m_LogArr[lastcount].DTime = dtime;
            // The whole chip structure is stored in the entry. The export methods read register
            // and colour data from this Log.Chip field.
            m_LogArr[lastcount].Chip = Chip;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;
            // The average is classified in order: 255 or more is saturated (1), below 15 is low
            // (2), 242..254 is high (3), and everything else is 0. For example, an average of
            // 243.5 gives 3, and 100 gives 0.
            if (m_Last_ProxStats.Avg >= 255) m_LogArr[lastcount].ProxOK = 1;
            else if (m_Last_ProxStats.Avg < 15) m_LogArr[lastcount].ProxOK = 2;
            else if (m_Last_ProxStats.Avg >= 242) m_LogArr[lastcount].ProxOK = 3;
            else if (m_Last_ProxStats.Avg == 0) m_LogArr[lastcount].ProxOK = 4;
            else m_LogArr[lastcount].ProxOK = 0;

            // Reference lux and CCT supplied by the caller. The AutoTest export prints them next
            // to the chip's computed values.
            m_LogArr[lastcount].MeasuredLux = measLux;
            m_LogArr[lastcount].MeasuredCCT = measCCT;
            //
            return true;
        }
        public String Main_Color_Prox_Header(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Column order must match Color_Prox_Log_to_Text: the main block, then the colour
            // block, then the prox block.
            return Main_Header() + "," + Color_Header(ref Chip) + "," + Prox_Header();
        }
        public String Color_Prox_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i)
        {
            // Builds the row in the same three-part order as Main_Color_Prox_Header.
            String str = Main_Log_to_Text(ref Chip, i);

            str += "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);

            str += "," + Prox_Device_to_Text(m_LogArr[i]);

            return str;
        }
        //
        public String Main_Color_Header(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Header for the colour-only export, paired with Color_Log_to_Text.
            return Main_Header() + "," + Color_Header(ref Chip);
        }
        public String Color_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i)
        {
            String str = Main_Log_to_Text(ref Chip, i);

            str += "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);

            return str;
        }
        //
        public String Main_Prox_Header()
        {
            // Header for the prox-only export, paired with Prox_Log_to_Text.
            return Main_Header() + "," + Prox_Header();
        }
        public String Prox_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i)
        {
            String str = Main_Log_to_Text(ref Chip, i);

            str += "," + Prox_Device_to_Text(m_LogArr[i]);

            return str;
        }
        //
        public String Main_Header()
        {
            // Eleven columns, written in the same order by Main_Log_to_Text.
            return "Sample,Device,EEPROM_ID,DeltaTime,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
        }
        /// <summary>
        /// Most columns come from log entry i. Enable, WTIME, ID and Rev are read from the Chip
        /// passed in at export time, not from the logged snapshot.
        /// </summary>
        public String Main_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i)
        {
            String str = i.ToString();

            str += "," + Get_PartName();
            // Replaces an empty EEPROM ID on the shared active device with "None". The change
            // persists beyond this row.
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            str += "," + MB2_API.Active_Device.Flags.EEPROM_ID;
            str += "," + m_LogArr[i].DTime.ToString("F0");
            str += ",0x" + Chip.Device.Enable.ToString("x2");
            
            // Converts the wait register value to microseconds with the base helper, then prints
            // it in milliseconds with one decimal.
            str += "," + (APP_Util_Conv_xTime_us(ref Chip, Chip.Device.Wait_xTime) / 1000.0).ToString("F1");

            str += ",0x" + Chip.Device.ID.ToString("x2");
            str += ",0x" + Chip.Device.Rev.ToString("x2");
            // Free text goes through QuoteText, while TestName is written as it stands.
            str += "," + m_Util_Test.QuoteText(m_LogArr[i].Text1);
            str += "," + m_Util_Test.QuoteText(m_LogArr[i].Text2);
            str += "," + m_LogArr[i].TestName;

            return str;
        }
        //
        public String Color_Header(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Twenty-one columns, matched one for one by Color_Device_to_Text.
            return "xGain,ATIME_ms,AILT,AIHT,Clear,Red,Green,Blue,Red-IR,Green-IR,Blue-IR,IR,TransRed,TransGreen,TransBlue,Lux,CT,Ratio,Saturation,MeasLux,MeasCCT";
        }
        public String Color_Device_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, sLog Log)
        {
            String str = Log.Chip.Device.ALS_xGain.ToString();
            
            // The logged ALS time register value is converted using the Chip passed in now, and
            // printed in milliseconds.
            str += "," + (APP_Util_Conv_xTime_us(ref Chip, Log.Chip.Device.ALS_xTime) / 1000.0).ToString("F1");

            str += "," + Log.Chip.Device.AILT.ToString();
            str += "," + Log.Chip.Device.AIHT.ToString();
            str += "," + Log.Chip.Device.Color.Clear.ToString();
            str += "," + Log.Chip.Device.Color.Red.ToString();
            str += "," + Log.Chip.Device.Color.Green.ToString();
            str += "," + Log.Chip.Device.Color.Blue.ToString();

            str += "," + Log.Chip.APP_Color_Data.RGBi.Red.ToString();
            str += "," + Log.Chip.APP_Color_Data.RGBi.Green.ToString();
            str += "," + Log.Chip.APP_Color_Data.RGBi.Blue.ToString();

            str += "," + Log.Chip.APP_Color_Data.IR.ToString();

            str += "," + Log.Chip.APP_Color_Data.RGBii_1000.Red.ToString();
            str += "," + Log.Chip.APP_Color_Data.RGBii_1000.Green.ToString();
            str += "," + Log.Chip.APP_Color_Data.RGBii_1000.Blue.ToString();

            // mLux is written unscaled here, whereas the AutoTest export divides it by 1000.
            str += "," + Log.Chip.APP_Color_Data.mLux.ToString();
            str += "," + Log.Chip.APP_Color_Data.CT.ToString();
            str += "," + Log.Chip.APP_Color_Data.Clear_Ratio100.ToString("F3");
            str += "," + Log.Chip.APP_Color_Data.Saturation100.ToString("F3");

            str += "," + Log.MeasuredLux.ToString("F1");
            str += "," + Log.MeasuredCCT.ToString("F0");

            return str;
        }
        //
        public String Prox_Header()
        {
            // Eleven columns, matched by Prox_Device_to_Text. The last column is the text form of
            // ProxOK.
            return "PDrive,PGain,PPulse,PDiode,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK";
        }
        public String Prox_Device_to_Text(sLog Log)
        {
            String str = Log.Chip.Device.Prox_Drive_mA.ToString();
            str += "," + Log.Chip.Device.Prox_xGain.ToString();
            str += "," + Log.Chip.Device.Prox_rPulse.ToString();
            str += "," + Log.Chip.Device.Prox_rDiode.ToString();
            str += "," + Log.Chip.Device.PILT.ToString();
            str += "," + Log.Chip.Device.PIHT.ToString();
            str += "," + Log.Chip.Device.Prox.ToString();
            str += "," + Log.ProxFilter.ToString("F1");
            str += "," + Log.ProxAvg.ToString("F1");
            str += "," + Log.ProxStdev.ToString("F1");
            // Maps the numeric status codes to the words used in the ProxOK column.
            if (Log.ProxOK == 0) str += ",ProxOK";
            else if (Log.ProxOK == 1) str += ",ProxSaturated";
            else if (Log.ProxOK == 2) str += ",ProxLow";
            else if (Log.ProxOK == 3) str += ",ProxHigh";
            else if (Log.ProxOK == 4) str += ",ProxStdev0";

            return str;
        }
        //
        public void Color_Prox_Data_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int count, ref ArrayList Out)
        {
            // The header line ends with an extra LogDate field in ISO 8601 round-trip form. Then
            // one row follows for each entry from 0 to count-1.
            String str = Main_Color_Prox_Header(ref Chip) + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(str);
            //
            for (int i = 0; i < count; i++) Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
        }
        /// <summary>
        /// Same export, but only rows whose TestName equals test are kept. Each row's Sample column
        /// still shows its original log index.
        /// </summary>
        public void Color_Prox_Data_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, string test, int count, ref ArrayList Out)
        {
            String str = Main_Color_Prox_Header(ref Chip) + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(str);
            //
            for (int i = 0; i < count; i++)
                if(test == m_LogArr[i].TestName) Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
        }
        //
        public void Color_Data_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int count, ref ArrayList Out, bool includeDate = false)
        {
            // The date field is optional here and off by default, unlike the combined colour/prox
            // export.
            String str = Main_Color_Header(ref Chip);
            if(includeDate) str += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(str);
            //
            for (int i = 0; i < count; i++) Out.Add(Color_Log_to_Text(ref Chip, i));
        }
        //
        public void Color_AutoTest_Data_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int count, ref ArrayList Out, bool includeDate = true, int pack = 18)
        {
            // Each output row packs pack consecutive log entries side by side, so the header
            // repeats the device columns pack times.
            String str = Color_AutoTest_Header(pack);
            //
            if (includeDate) str += ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(str);
            //
            for (int i = 0; i < count; i += pack) Out.Add(Color_AutoTest_Log_to_Text(ref Chip, i, count, pack));
        }
        /// <summary>
        /// For example, pack 18 gives "No.,Count" followed by 18 copies of the nine device columns.
        /// </summary>
        public String Color_AutoTest_Header(int pack)
        {
            String str_1 = Main_Color_AutoTest_Header();
            for (int i = 0; i < pack; i++)
            {
                str_1 += "," + Color_AutoTest_Device_Header();
            }
            return str_1;
        }
        public String Main_Color_AutoTest_Header()
        {
            return "No.,Count";
        }
        public String Color_AutoTest_Device_Header()
        {
            return "Gain,C,R,G,B,MeasLux,CalcLux,MeasCCT,CalcCCT";
        }
        /// <summary>
        /// Entries i..i+pack-1 form one row, cut short at count. With count 40 and pack 18, rows
        /// start at 0, 18 and 36, and the last row holds only 4 entries.
        /// </summary>
        public String Color_AutoTest_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i, int count, int pack)
        {
            String str_1 = Main_Color_AutoTest_Log_to_Text(ref Chip, i, pack);// basic "No.,Count"
            // Clamping End to count keeps the last, shorter group from reading beyond the entries
            // that were logged.
            int End = Math.Min(i + pack, count);
            for (int j = i; j < End; j++)
            {
                str_1 += "," + Color_AutoTest_Device_to_Text(ref Chip, m_LogArr[j]);// Color_AutoTest_Device_Header()
            }
            return str_1;
        }
        public String Main_Color_AutoTest_Log_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, int i, int pack)
        {
            // Row number counted from 1: i/pack+1 gives 1, 2 and 3 for i = 0, 18 and 36. The Count
            // column is written as an empty quoted string.
            String str = ((i / pack) + 1).ToString();

            str += ",\"\"";
            return str;
        }
        public String Color_AutoTest_Device_to_Text(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, sLog Log)
        {
            String str = Log.Chip.Device.ALS_xGain.ToString();
            str += "," + Log.Chip.Device.Color.Clear.ToString();
            str += "," + Log.Chip.Device.Color.Red.ToString();
            str += "," + Log.Chip.Device.Color.Green.ToString();
            str += "," + Log.Chip.Device.Color.Blue.ToString();
            str += "," + Log.MeasuredLux.ToString("F1");
            // Calculated lux is mLux divided by 1000, printed beside the measured lux.
            str += "," + (Log.Chip.APP_Color_Data.mLux / 1000.0).ToString("F1");
            str += "," + Log.MeasuredCCT.ToString("F0");
            str += "," + Log.Chip.APP_Color_Data.CT.ToString();
            return str;
        }
        //
        public bool Next_ATime(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool reset)
        {
            // The current time is converted to whole milliseconds for the ladder below.
            uint atime = APP_DEV_Get_ALS_Time_us(ref Chip) / 1000;
            if (reset)
            {
                // An explicit reset sets 2.7 ms and waits 500 ms before returning true.
                APP_DEV_Set_ALS_Time_us(ref Chip, 2700);
                Thread.Sleep(500);
                return true;
            }
            //
            if (atime < 10) { APP_DEV_Set_ALS_Time_us(ref Chip, 10000); }
            else if (atime < 25) { APP_DEV_Set_ALS_Time_us(ref Chip, 50000); }
            else if (atime < 75) { APP_DEV_Set_ALS_Time_us(ref Chip, 100000); }
            else if (atime < 150) { APP_DEV_Set_ALS_Time_us(ref Chip, 200000); }
            else if (atime < 300) { APP_DEV_Set_ALS_Time_us(ref Chip, 400000); }
            else
            {
                // Past the top step (300 ms or more), it waits 500 ms, wraps back to 2.7 ms and
                // reports the wrap. The lower branches pick the next step: under 10 ms gives 10
                // ms, under 25 gives 50, under 75 gives 100, under 150 gives 200, and under 300
                // gives 400. For example, starting at 2.7 ms (read as 2) the sequence runs 10, 50,
                // 100, 200, 400 and then wraps.
                Thread.Sleep(500);
                APP_DEV_Set_ALS_Time_us(ref Chip, 2700);
                return true;
            }
            //
            return false;
        }
        /// <summary>
        /// Steps colour gain 1 -&gt; 4 -&gt; 16 -&gt; 64 (the HAL's steps for the 8 and 120 asked
        /// for) and then back to 1. Any gain above 16 forces the reset, so the next call after 64
        /// returns true with gain 1.
        /// </summary>
        public bool Next_AGain(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip, bool reset)
        {
            // The step decision reads the gain cached in Chip.Device.
            byte gain = Chip.Device.ALS_xGain;
            if (gain > 16) reset = true;
            //
            if (reset)
            {
                // Resetting writes gain 1 and reports true, so a sweep loop can stop or restart.
                HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
                return true;
            }
            //
            if (gain < 4) { HAL_Dev_Set_Color_xGain(ref Chip.Device, 8); }
            else if (gain <= 9) { HAL_Dev_Set_Color_xGain(ref Chip.Device, 16); }
            else { HAL_Dev_Set_Color_xGain(ref Chip.Device, 120); }
            //
            return false;
        }
        //
        public byte Get_Prox_Power_Index(ref APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip)
        {
            // Combines LED drive current and pulse count into one power level from 0 to 11. Only
            // drive currents of 75 mA or more use the pulse count.
            byte ind;
            byte PPulse = Chip.Device.Prox_rPulse;
            // Buckets the pulse count by powers of two: 1 gives 1, 2..3 give 2, 4..7 give 3, and
            // so on up to 128..254 giving 8. Exactly 255 gives 9.
            if (PPulse == 255) PPulse = 9; else if (PPulse >= 128) PPulse = 8; else if (PPulse >= 64) PPulse = 7; else if (PPulse >= 32) PPulse = 6; else if (PPulse >= 16) PPulse = 5; else if (PPulse >= 8) PPulse = 4; else if (PPulse >= 4) PPulse = 3; else if (PPulse >= 2) PPulse = 2; else PPulse = 1;
            int Ld = Chip.Device.Prox_Drive_mA;
            // Drive under 20 mA gives 0, under 35 gives 1, under 75 gives 2, otherwise 2 plus the
            // pulse bucket. For example, 100 mA with 64 pulses gives 2+7 = 9.
            if (Ld < 20) ind = 0; else if (Ld < 35) ind = 1; else if (Ld < 75) ind = 2; else ind = (byte)(2 + PPulse);
            Prox_Power_Index = ind;
            return ind;
        }
        #endregion

        #region IR Blaster...
        private System.Windows.Forms.Timer IRBeamTimer;
        /// <summary>
        /// Steps of one IR beam transmission. Each timer tick advances at most one step.
        /// </summary>
        enum StateMachineIRBeamSubState
        {
            Idle = 0,
            Start,
            waitForNotBusyBit,
            load_registers,
            Send_ISLEN,
            Done,
        }
        /// <summary>
        /// The timer callback branches on this state. It starts as Start, but nothing runs until
        /// TransmitBarcode creates the timer.
        /// </summary>
        StateMachineIRBeamSubState m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Start;
        /// <summary>
        /// Needed because waitForNotBusyBit is entered twice. The previous state tells whether to
        /// go on to load the registers (after Start) or to finish (after Send_ISLEN).
        /// </summary>
        StateMachineIRBeamSubState m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Start;
        //
        byte[] RAM = new byte[128];
        int ISLEN = 0;
        int ISOFF = 0;
        int ISNL = 0;
        int IPOFF = 0;
        int IPNL = 0;
        int IBT = 0;
        int ISQZT = 0;
        bool ISQL = true;
        int PDRIVE = 0;
        bool SLEW = true;
        int ICAR = 0;
        ////////////////for faster update thread..
        System.Threading.Timer timer1;
        /// <summary>
        /// Re-entry flag. A tick that arrives while the previous callback is still running returns
        /// at once and leaves the state unchanged.
        /// </summary>
        bool exitTimerCallBack = false;
        //Timer callback for the different time out values
        void TimerCallback_(Object state)
        {
            if (exitTimerCallBack)
                return;

            // Set before the switch and cleared after it, so only one tick at a time advances the
            // state.
            exitTimerCallBack = true;

            switch (m_IRBeamStateMachineSubState)
            {
                case StateMachineIRBeamSubState.Idle:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Idle;
                        break;
                    }

                case StateMachineIRBeamSubState.Start:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Start;
                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                        break;
                    }

                case StateMachineIRBeamSubState.waitForNotBusyBit:
                    {
                        if (m_IRBeamStateMachineSubStatePrevious == StateMachineIRBeamSubState.Start)
                        {
                            // While the device reports busy, the state stays the same and the
                            // check repeats on the next tick.
                            if (HAL_Get_bBUSY())
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                            }
                            else
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.load_registers;
                            }
                        }
                        else if (m_IRBeamStateMachineSubStatePrevious == StateMachineIRBeamSubState.Send_ISLEN)
                        {
                            if (HAL_Get_bBUSY())
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                            }
                            else
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Done;
                            }
                        }
                        break;
                    }

                case StateMachineIRBeamSubState.load_registers:
                    {
                        // Writes all beam settings and the RAM pattern first. ISLEN is written on
                        // a later tick, after these registers are in place.
                        HAL_set_rENABLE_IRbeam();
                        HAL_set_rICONFG(SLEW, (byte)ISQZT, ISQL);
                        HAL_set_rIBT((byte)IBT);
                        HAL_set_rRCAR((byte)ICAR);
                        HAL_set_rISNL((byte)ISNL);
                        HAL_set_rISOFF((byte)ISOFF);
                        HAL_set_rIPNL((byte)IPNL);
                        HAL_set_rIPOFF((byte)IPOFF);
                        HAL_Dev_Set_IRBeam_rLDrive((byte)PDRIVE);
                        HAL_Dev_Set_RAM128(RAM);

                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.load_registers;
                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Send_ISLEN;
                        break;
                    }

                case StateMachineIRBeamSubState.Send_ISLEN:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Send_ISLEN;

                        // Writing the length is the last step. The following waitForNotBusyBit,
                        // with Send_ISLEN as previous state, waits for the device to report not
                        // busy.
                        HAL_set_rISLEN((byte)ISLEN);

                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                        
                        break;
                    }

                case StateMachineIRBeamSubState.Done:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Done;

                        // Returning to Idle is what makes IsBarcodeTransmitDone report true.
                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Idle;
                        break;
                    }
            }

            exitTimerCallBack = false;
        }

        /// <summary>
        /// Performs the same transitions as TimerCallback_ for one step per call, but without the
        /// re-entry flag.
        /// </summary>
        private void transmitBarcodeStateMachine()
        {
            switch (m_IRBeamStateMachineSubState)
            {
                case StateMachineIRBeamSubState.Idle:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Idle;
                        break;
                    }

                case StateMachineIRBeamSubState.Start:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Start;
                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                        break;
                    }

                case StateMachineIRBeamSubState.waitForNotBusyBit:
                    {
                        if (m_IRBeamStateMachineSubStatePrevious == StateMachineIRBeamSubState.Start)
                        {
                            if (HAL_Get_bBUSY())
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                            }
                            else
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.load_registers;
                            }
                        }
                        else if (m_IRBeamStateMachineSubStatePrevious == StateMachineIRBeamSubState.Send_ISLEN)
                        {
                            if (HAL_Get_bBUSY())
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                            }
                            else 
                            {
                                m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Done;
                            }
                        }
                        break;
                    }

                case StateMachineIRBeamSubState.load_registers:
                    {
                        HAL_set_rENABLE_IRbeam();
                        HAL_set_rICONFG(SLEW, (byte)ISQZT, ISQL);
                        HAL_set_rIBT((byte)IBT);
                        HAL_set_rRCAR((byte)ICAR);
                        HAL_set_rISNL((byte)ISNL);
                        HAL_set_rISOFF((byte)ISOFF);
                        HAL_set_rIPNL((byte)IPNL);
                        HAL_set_rIPOFF((byte)IPOFF);
                        HAL_Dev_Set_IRBeam_rLDrive((byte)PDRIVE);
                        HAL_Dev_Set_RAM128(RAM);

                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.load_registers;
                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Send_ISLEN;
                        break;
                    }

                case StateMachineIRBeamSubState.Send_ISLEN:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Send_ISLEN;

                        HAL_set_rISLEN((byte)ISLEN);

                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.waitForNotBusyBit;
                        break;
                    }

                case StateMachineIRBeamSubState.Done:
                    {
                        m_IRBeamStateMachineSubStatePrevious = StateMachineIRBeamSubState.Done;

                        m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Idle;
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the pattern and settings into fields, then restarts the state machine at Start.
        /// The running timer carries out the steps, and callers poll IsBarcodeTransmitDone until
        /// Idle.
        /// </summary>
        public void TransmitBarcode(byte[] RAM_, int ISLEN_, int ISOFF_, int ISNL_, int IPOFF_, int IPNL_, int IBT_, int ISQZT_, Boolean ISQL_, int PDRIVE_, Boolean SLEW_)
        {
            // RAM_ may be shorter than 128 bytes, in which case the rest of RAM keeps earlier
            // contents. A longer array would index past RAM and throw.
            for (int i = 0; i < RAM_.Length; i++)
            {
                RAM[i] = RAM_[i];
            }

            ISLEN = ISLEN_;
            ISOFF = ISOFF_;
            ISNL = ISNL_;
            IPOFF = IPOFF_;
            IPNL = IPNL_;
            IBT = IBT_;
            ISQZT = ISQZT_;
            ISQL = ISQL_;
            PDRIVE = PDRIVE_;
            SLEW = SLEW_;
            // The carrier setting is always cleared, whatever the caller passes.
            ICAR = 0;

            
            // The state is set after the fields are filled, so a tick that sees Start loads the
            // new values.
            m_IRBeamStateMachineSubState = StateMachineIRBeamSubState.Start;

            if (timer1 == null)
            {
                // The timer is created once, with its first tick immediately and a 20 ms period.
                // Later calls reuse it and only reset the state.
                timer1 = new System.Threading.Timer(TimerCallback_, null, 0, 20);
            }
        }

        public bool IsBarcodeTransmitDone()
        {
            // Only Idle counts as done. Before the first transmission the state is Start, so this
            // returns false.
            if (m_IRBeamStateMachineSubState == StateMachineIRBeamSubState.Idle)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
