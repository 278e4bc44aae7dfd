/*
 * Builds application-level sensor operations on the hardware layer: boolean wrappers for enable
 * bits, a minimal start-up sequence, automatic gain stepping, lux conversions and a fixed-size
 * data log exported as comma-separated text. Most calculations read the readings held in Device,
 * so the channel reads in Read_Light, or Poll_Light, which follows them with gain adjustment, come
 * first. Lux is derived from the same two channels in three ways: a floating-point DS result, an
 * integer DS result and a DG result scaled by 1000. Log_Data snapshots readings and lux into
 * m_LogData, and the text methods turn those entries into header-matched rows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public class cShark_APP : cShark_HAL
    {

        /// <summary>
        /// A fixed ceiling for callers; userLogMax is the limit Log_Data enforces and must stay at
        /// or below the 32767 entries allocated in the constructor.
        /// </summary>
        public int LOGMAX { get { return 32000; } }
        public int userLogMax = 32000;
        public int DEPTH = 1024;
        public int m_Samples = 32;

        public bool m_AutoGainALS;
        public bool m_ALSOK;

        private cUtilities m_Util;

        public double m_TotalTime;

        // data logging
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public double Lux;
            public double Ratio;
            public string Text1;
            public string Text2;
            public string TestName;
        }
        public sLog[] m_LogData;
        public DateTime m_LogStart;

        public cShark_APP()
        {
            m_LogData = new sLog[32767];
            m_Util = new cUtilities();
        }

        /// <summary>
        /// A gain change inside AutoGainALS ends with a 200 ms sleep, so this call can block.
        /// </summary>
        public void Poll_Light()
        {
            Read_Light();
            if (m_AutoGainALS) AutoGainALS();
        }

        public void Read_Light()
        {
            // Channel 0 is read before channel 1; a zero here clears m_ALSOK, and the saturation
            // test after it can only clear that flag too.
            Get_C0DATA();

            m_ALSOK = true;
            if (Device.C0DATA == 0) m_ALSOK = false;

            Get_C1DATA();
            // Not OK when channel 0 is at or above 80% of full scale (52428 of 65535); a zero
            // reading also ends false.
            if (CloseSaturation(80)) m_ALSOK = false;
        }

        /// <summary>
        /// Each Get/Set pair maps a 0/1 register value to bool; any non-zero read counts as true.
        /// </summary>
        public bool Get_ALS_Interrupt_EnableB()
        {
            if (Get_ALS_Interrupt_Enable() == 0)
                return false;
            else
                return true;
        }
        public void Set_ALS_Interrupt_EnableB(bool value)
        {
            if (value)
                Set_ALS_Interrupt_Enable(1);
            else
                Set_ALS_Interrupt_Enable(0);
        }
        public bool Get_ALS_UInterrupt_EnableB()
        {
            if (Get_ALS_UInterrupt_Enable() == 0)
                return false;
            else
                return true;
        }
        public void Set_ALS_UInterrupt_EnableB(bool value)
        {
            if (value)
                Set_ALS_UInterrupt_Enable(1);
            else
                Set_ALS_UInterrupt_Enable(0);
        }
        public bool Get_Interrupt_PDB()
        {
            if (Get_Interrupt_PD() == 0)
                return false;
            else
                return true;
        }
        public void Set_Interrupt_PDB(bool value)
        {
            if (value)
                Set_Interrupt_PD(1);
            else
                Set_Interrupt_PD(0);
        }

        public bool Get_ALS_EnableB()
        {
            if (Get_ALS_Enable() == 0)
                return false;
            else
                return true;
        }
        public void Set_ALS_EnableB(bool value)
        {
            if (value)
                Set_ALS_Enable(1);
            else
                Set_ALS_Enable(0);
        }

        /// <summary>
        /// Tests bit 0 of Device.Enable directly instead of calling a register getter.
        /// </summary>
        public bool Get_Power_OnB()
        {
            if ((Device.Enable & 0x00000001) == 0)
                return false;
            else
                return true;
        }
        public void Set_Power_OnB(bool value)
        {
            if (value)
                Set_Power_On(1);
            else
                Set_Power_On(0);
        }

        /// <summary>
        /// Turns everything off and clears any pending interrupt before writing gain 1, interrupt
        /// off and 1 ms integration, then powers back on.
        /// </summary>
        public void Init_Sensor_Min()
        {
            Disable_All_Off();

            Clear_ALS_Interrupt();

            Set_ALS_xGain(1);
            Set_ALS_Interrupt_EnableB(false);
            Set_ALS_Time_ms(1);

            Enable_All_On();

            // Taken after Enable_All_On, since it is 1 while the power bit is clear.
            m_TotalTime = Get_Total_Time();
        }

        /// <summary>
        /// Returns 1 when the power bit (bit 0) is clear, the integration time when bit 1 is also
        /// set, and 0 when only power is on; Enable 0x03 at 100 ms gives 100.
        /// </summary>
        public double Get_Total_Time()
        {
            double TotalTime = 0;

            if ((Device.Enable & 0x01) == 0)
                return 1;

            if ((Device.Enable & 0x02) != 0)
                TotalTime = Device.ALS_Time_ms;

            return TotalTime;
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        /// <summary>
        /// Steps 1 to 24 to 384 to 9216. Every test compares the value read on entry, so only one
        /// step happens per call; false means gain was already 9216.
        /// </summary>
        public bool Inc_ALS_xGain()
        {
            uint gain = Device.ALS_xGain;

            if (gain == 9216) return false;

            if (gain == 1) Set_ALS_xGain(24);
            if (gain == 24) Set_ALS_xGain(384);
            if (gain == 384) Set_ALS_xGain(9216);
            return true;
        }

        /// <summary>
        /// Steps 9216 to 384, and both 384 and 24 straight to 1; false means gain was already 1,
        /// and only one step happens per call.
        /// </summary>
        public bool Dec_ALS_xGain()
        {
            uint gain = Device.ALS_xGain;

            if (gain == 1) return false;

            if (gain == 9216) Set_ALS_xGain(384);
            if (gain == 384) Set_ALS_xGain(1);
            if (gain == 24) Set_ALS_xGain(1);
            return true;
        }

        /// <summary>
        /// Raises gain when channel 0 is under 500 counts and lowers it at or above 75% of full
        /// scale (49151); the two cannot both hold.
        /// </summary>
        public bool AutoGainALS()
        {
            bool status = false;

            if (Device.C0DATA < 500)
                status = Inc_ALS_xGain();

            if (CloseSaturation(75))
                status = Dec_ALS_xGain();

            if (status) Thread.Sleep(200);

            return status;
        }

        /// <summary>
        /// Integer threshold of percent of 65535: 75 gives 49151, 80 gives 52428, 90 gives 58981; a
        /// reading equal to it counts as saturated.
        /// </summary>
        public bool CloseSaturation(uint percent)
        {
            uint ScaledMaximumCount = 0; // Max count is 65535

            ScaledMaximumCount = Get_Max_Count();
            ScaledMaximumCount = ScaledMaximumCount * percent / 100;

            if (Device.C0DATA < ScaledMaximumCount)
                return false;
            else
                return true;
        }

        public uint Get_Max_Count()
        {
            return (65535);
        }

        public double Get_LUX_DS_FP()
        {
            return Get_LUX_DS_FP(1);
        }

        /// <summary>
        /// Divides the integer IAC by gain x time / (52 x GA). Clr 1000, IR 200 gives IAC 630800;
        /// gain 24 at 100 ms with GA 1 gives 2400/52, about 46.15, so about 13667. A zero divisor
        /// from zero gain or time becomes 1.
        /// </summary>
        public double Get_LUX_DS_FP(double GA)
        {
            if (Device.C0DATA == 0) return 0;

            double IAC = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);

            double dTemp = ((double)Device.ALS_xGain * (double)Device.ALS_Time_ms) / (52.0 * GA);

            if (dTemp == 0) dTemp = 1;

            double Lux = IAC / dTemp;

            return Lux;
        }

        /// <summary>
        /// Floating-point twin of Calc_IAC_DSx1000; the band limits are whole numbers, so a
        /// fractional ratio picks the same band as the truncated one.
        /// </summary>
        public double Calc_IAC_DSx1000_FP(int Clr, int IR)
        {
            if (Clr == 0) return 0;

            double Ratio = IR * 100.0 / Clr;
            double IAC;

            if (Ratio < 30.0)
                IAC = (1000.0 * Clr) - (1846.0 * IR);
            else if (Ratio < 38.0)
                IAC = (1268.0 * Clr) - (2740.0 * IR);
            else if (Ratio < 45)
                IAC = (749.0 * Clr) - (1374.0 * IR);
            else if (Ratio < 60)
                IAC = (477.0 * Clr) - (769.0 * IR);
            else
                IAC = (0);

            return IAC;
        }

        public int Get_LUX10_DS()
        {
            return Get_LUX10_DS(1);
        }

        /// <summary>
        /// Returns 0 for a zero reading or at 90% of full scale, and divides with integer
        /// truncation; the same readings give divisor 2400/520 = 4 and a result of 157700.
        /// </summary>
        public int Get_LUX10_DS(double GA)
        {
            int CPL = (int)(520 * GA); // Clears per lux = ATIME in msec * gain * normalised IAC / DF 

            if (Device.C0DATA == 0)
                return 0;
            else if (CloseSaturation(90))
                return 0;

            int IAC = Calc_IAC_DSx1000(Device.C0DATA, Device.C1DATA);
            int Div = (int)(Device.ALS_xGain * Device.ALS_Time_ms) / CPL;

            if (Div == 0) Div = 1;

            int Lux10 = (int)IAC / Div;

            return Lux10;
        }

        /// <summary>
        /// The IR-to-clear ratio as a truncated integer percentage picks one of four linear
        /// weightings, and 60 or more gives 0. Clr 1000, IR 200: ratio 20, so 1000 x 1000 - 1846 x
        /// 200 = 630800.
        /// </summary>
        public int Calc_IAC_DSx1000(int Clr, int IR)
        {
            if (Clr == 0) return 0;

            int Ratio = IR * 100 / Clr;
            int IAC;

            if (Ratio < 30)
                IAC = (1000 * Clr) - (1846 * IR);
            else if (Ratio < 38)
                IAC = (1268 * Clr) - (2740 * IR);
            else if (Ratio < 45)
                IAC = (749 * Clr) - (1374 * IR);
            else if (Ratio < 60)
                IAC = (477 * Clr) - (769 * IR);
            else
                IAC = (0);

            return IAC;
        }

        public double Get_LUX_DG(double GA, double CoefB)
        {
            return Get_LUX_DG(GA, CoefB, 0, 0);
        }
        /// <summary>
        /// Scales arguments to thousandths as uint, truncating anything finer than 0.001 (GA 1.5
        /// becomes 1500), and scales the result back.
        /// </summary>
        public double Get_LUX_DG(double GA, double CoefB, double CoefC, double CoefD)
        {
            double Lux1000 = Get_LUX_DG1000((uint)(GA * 1000.0), (uint)(CoefB * 1000.0), (uint)(CoefC * 1000.0), (uint)(CoefD * 1000.0));

            return Lux1000 / 1000.0;
        }
        public uint Get_LUX_DG1000(uint GA, uint CoefB)
        {
            return Get_LUX_DG1000(GA, CoefB, 0, 0);
        }
        public uint Get_LUX_DG1000(uint GA, uint CoefB, uint CoefC, uint CoefD)
        {
            uint uiLux1000;

            uiLux1000 = ConvertLux_DGx1000(GA);

            return uiLux1000;
        }

        /// <summary>
        /// Returns 0 for a zero clear reading or at 90% of full scale. Clr 1000, IR 200 gives IAC
        /// 620000; gain 24 at 100 ms gives divisor 126315; with GA1000 of 1000 the result is 4908,
        /// which Get_LUX_DG turns into 4.908.
        /// </summary>
        public uint ConvertLux_DGx1000(uint GA1000)
        {
            ulong IAC1000;
            ulong Lux1000;
            uint Clear = Device.C0DATA;
            uint IR = Device.C1DATA;

            if (Clear == 0)
                return 0;
            else if (CloseSaturation(90))
                return 0;

            IAC1000 = Calc_IAC_DGx1000(Clear, IR);

            // ulong arithmetic: gain 9216 at 600 ms multiplies to 5,529,600,000, which would wrap
            // past 2^32 in uint.
            uint Div = (uint)((ulong)Device.ALS_xGain * Device.ALS_Time_ms * 1000 / 19);

            if (Div == 0) Div = 1;

            Lux1000 = GA1000 * IAC1000 / Div;

            return (uint)Lux1000;
        }

        /// <summary>
        /// Takes the larger of two weightings and clamps below at 0: Clr 1000, IR 200 gives 620000
        /// and 70000, so 620000.
        /// </summary>
        public uint Calc_IAC_DGx1000(uint Clr, uint IR)
        {
            if (Clr == 0) return 0;

            uint Ratio = IR * 100 / Clr;
            int IAC1, IAC2;
            int Temp1, Temp2;

            Temp1 = (int)Clr;
            Temp2 = (int)IR;
            IAC1 = (1000 * Temp1) - (1900 * Temp2);
            IAC2 = (100 * Temp1) - (150 * Temp2);

            if (IAC2 > IAC1)
                IAC1 = IAC2;

            if (IAC1 < 0)
                IAC1 = 0;

            return (uint)IAC1;
        }

        /// <summary>
        /// Returns false and stores nothing once count reaches userLogMax. Count 0 restarts the
        /// clock, so DTime is milliseconds since the first entry of the run. Ratio uses double
        /// division, so a zero channel 0 gives Infinity or NaN instead of an exception.
        /// </summary>
        public bool Log_Data(int count, string text1, string text2, string testname)
        {
            if (count >= userLogMax) return false;

            DateTime Now = DateTime.Now;

            if (count == 0) m_LogStart = Now;

            TimeSpan LogDiff = Now - m_LogStart;
            double MillisDiff = LogDiff.TotalMilliseconds;


            m_LogData[count].Time = Now;
            m_LogData[count].DTime = MillisDiff;
            m_LogData[count].Lux = Get_LUX_DS_FP();
            m_LogData[count].Ratio = (double)Device.C1DATA / (double)Device.C0DATA;

            m_LogData[count].Device = Device;

            m_LogData[count].Text1 = text1;
            m_LogData[count].Text2 = text2;
            m_LogData[count].TestName = testname;

            return true;
        }

        public string Main_ALS_Header()
        {
            return Main_Header() + "," + ALS_Header();
        }

        public string ALS_Log_to_Text(int i)
        {
            string Text = Main_Log_to_Text(i);

            Text = Text + "," + ALS_Device_to_Text(m_LogData[i]);

            return Text;
        }

        /// <summary>
        /// Must list the same eleven columns, in the same order, as Main_Log_to_Text writes.
        /// </summary>
        public string Main_Header()
        {
            return "Sample,Device,DeltaTime,Ratio,CalLux,Enable,ID,Rev,Text1,Text2,TestName";
        }

        public string Main_Log_to_Text(int i)
        {
            string SPACER = ",";
            string PartName = Get_PartName();

            /*
             * Sample No
             * Device - Part Name
             * Delta Time since start of test
             * Ratio of Ir to Visible
             * Calculated Lux from Kp's
             */
            string Text = i.ToString();

            Text = Text + SPACER + PartName;
            Text = Text + SPACER + m_LogData[i].DTime.ToString("F0");
            Text = Text + SPACER + m_LogData[i].Ratio.ToString("F3");
            Text = Text + SPACER + m_LogData[i].Lux.ToString();

            /*
             * Enable
             * ID
             * Rev
             * Free Text 1
             * Free Text 2
             * Test Name
             */
            Text = Text + SPACER + "0x" + Device.Enable.ToString("x2");
            Text = Text + SPACER + "0x" + Device.ID.ToString("x2");
            Text = Text + SPACER + "0x" + Device.Rev.ToString("x2");
            Text = Text + SPACER + m_Util.QuoteText(m_LogData[i].Text1);
            Text = Text + SPACER + m_Util.QuoteText(m_LogData[i].Text2);
            Text = Text + SPACER + m_LogData[i].TestName;

            return Text;
        }

        /// <summary>
        /// Six columns, in the order ALS_Device_to_Text writes them.
        /// </summary>
        public string ALS_Header()
        {
            return "xGain,ATIME_ms,AILT,AIHT,CH0,CH1";
        }

        public string ALS_Device_to_Text(sLog Log)
        {
            string SPACER = ",";
            /*
             * GAIN
             * Time in milliseconds
             * Low interrupt threshold
             * High interrupt threshold
             * Clear reading
             * IR reading
             */
            string Text = Log.Device.ALS_xGain.ToString();

            Text = Text + SPACER + Log.Device.ALS_Time_ms.ToString("F1");
            Text = Text + SPACER + Log.Device.AILT.ToString();
            Text = Text + SPACER + Log.Device.AIHT.ToString();
            Text = Text + SPACER + Log.Device.C0DATA.ToString();
            Text = Text + SPACER + Log.Device.C1DATA.ToString();

            return Text;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it: a header with an ISO 8601 round-trip
        /// timestamp, then entries 0 to count - 1.
        /// </summary>
        public void ALS_Data_to_Text(int count, ref ArrayList Out)
        {
            int i;
            string Header = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Header);

            for (i = 0; i < count; i++)
            {
                Out.Add(ALS_Log_to_Text(i));
            }
        }

        /// <summary>
        /// Keeps only entries whose TestName equals test exactly, with case counted; the header is
        /// written even when nothing matches.
        /// </summary>
        public void ALS_Data_to_Text(string test, int count, ref ArrayList Out)
        {
            int i;
            string Header = Main_ALS_Header() + ",LogDate=" + DateTime.Now.ToString("o");
            Out.Add(Header);

            for (i = 0; i < count; i++)
            {
                if (test == m_LogData[i].TestName)
                    Out.Add(ALS_Log_to_Text(i));
            }
        }

        /// <summary>
        /// Steps integration time 100, 300, 400, 500, 600 ms; from 500 or more it wraps to 100 and
        /// returns false to mark the end of a sweep.
        /// </summary>
        public bool Next_ATime(bool reset)
        {
            if (reset)
            {
                Set_ALS_Time_ms(100);
                return true;
            }

            uint Time = Device.ALS_Time_ms;

            if (Time < 200)
            {
                Set_ALS_Time_ms(300);
                return true;
            }
            else if (Time < 300)
            {
                Set_ALS_Time_ms(400);
                return true;
            }
            else if (Time < 400)
            {
                Set_ALS_Time_ms(500);
                return true;
            }
            else if (Time < 500)
            {
                Set_ALS_Time_ms(600);
                return true;
            }
            else
            {
                Set_ALS_Time_ms(100);
                return false;
            }
        }

        /// <summary>
        /// Range tests move any value to the next level above it, so an unlisted gain still
        /// advances; above 1000 it wraps to 1 and returns false.
        /// </summary>
        public bool Next_AGain(bool reset)
        {
            if (reset)
            {
                Set_ALS_xGain(1);
                return true;
            }

            uint Gain = Device.ALS_xGain;

            if (Gain <= 10)
            {
                Set_ALS_xGain(24);
                return true;
            }
            else if (Gain <= 100)
            {
                Set_ALS_xGain(384);
                return true;
            }
            else if (Gain <= 1000)
            {
                Set_ALS_xGain(9216);
                return true;
            }
            else
            {
                Set_ALS_xGain(1);
                return false;
            }
        }

    }
}
