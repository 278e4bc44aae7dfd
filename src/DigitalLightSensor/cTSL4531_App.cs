using System;
using System.Collections;

namespace DigitalLightSensor
{
    /// <summary>
    /// Application layer over the TSL4531 HAL: poll, cycle time, sample log and the integration
    /// time sweep, as cTSL4531_FORM uses them.
    /// </summary>
    public class cTSL4531_App : cTSL4531_Hal
    {
        #region "App Variables"

        public int LOGMAX { get { return 32000; } }
        public int userLogMax = 32000;

        private cUtilities m_Util;

        public struct sLog
        {
            public SensorData Device;

            public DateTime Time;
            public double DTime;
            public double Lux;
            public string Text1;
            public string Text2;
            public string TestName;
        };

        public sLog[] m_LogData;
        public DateTime m_LogStart;
        #endregion "App Variables"

        #region "App Methods"

        public cTSL4531_App()
        {
            m_LogData = new sLog[4096 * 8 - 1];
            m_Util = new cUtilities();
        }

        public void Poll_All()
        {
            UpdateDeviceAll();
        }

        /// <summary>
        /// Cycle length in ms: the integration time, plus the power-save state that follows each
        /// cycle unless PSAVESKIP is set (taken as long as the integration).
        /// </summary>
        public double Get_Total_Time()
        {
            double time_ms = Device.ALS_Time_us / 1000.0;
            if (time_ms < 1) time_ms = 1;
            if (!Device.PSaveSkip) time_ms *= 2;
            return time_ms;
        }

        public void LedState(bool state)
        {
            SetLEDState(state);
        }

        /// <summary>
        /// count is the slot to fill; count 0 restarts the clock. Returns false without writing
        /// once count reaches userLogMax.
        /// </summary>
        public bool Log_Data(int count, string text1, string text2, string testname)
        {
            if (count >= userLogMax) return false;
            DateTime end = DateTime.Now;

            if (count == 0) m_LogStart = end;

            m_LogData[count].Time = end;
            m_LogData[count].DTime = (end - m_LogStart).TotalMilliseconds;
            m_LogData[count].Lux = Device.Lux;
            m_LogData[count].Device = Device;
            m_LogData[count].Text1 = text1;
            m_LogData[count].Text2 = text2;
            m_LogData[count].TestName = testname;
            return true;
        }

        #region "Print Data"
        public string Main_Header()
        {
            return "Sample,Device,DeltaTime,Lux,Data,ATIME_ms,PSaveSkip,ID,Text1,Text2,TestName";
        }

        public string Log_to_Text(int i)
        {
            string temp = i.ToString();
            temp += "," + Get_PartName();
            temp += "," + m_LogData[i].DTime.ToString("F0");
            temp += "," + m_LogData[i].Lux.ToString();
            temp += "," + m_LogData[i].Device.Data.ToString();
            temp += "," + (m_LogData[i].Device.ALS_Time_us / 1000).ToString();
            temp += "," + m_LogData[i].Device.PSaveSkip.ToString();
            temp += ",0x" + m_LogData[i].Device.ID.ToString("x2");
            temp += "," + m_Util.QuoteText(m_LogData[i].Text1);
            temp += "," + m_Util.QuoteText(m_LogData[i].Text2);
            temp += "," + m_LogData[i].TestName;
            return temp;
        }

        public void Data_to_Text(int count, ref ArrayList Out)
        {
            Out.Add(Main_Header() + ",LogDate=" + DateTime.Now.ToString("o"));
            for (int i = 0; i < count; i++)
                Out.Add(Log_to_Text(i));
        }

        public void Data_to_Text(string test, int count, ref ArrayList Out)
        {
            Out.Add(Main_Header() + ",LogDate=" + DateTime.Now.ToString("o"));
            for (int i = 0; i < count; i++)
                if (test == m_LogData[i].TestName)
                    Out.Add(Log_to_Text(i));
        }
        #endregion "Print Data"

        /// <summary>
        /// Steps 400, 200, 100 ms (xTime 1, 2, 4). reset goes to 400 ms; after 100 ms it goes back
        /// to 400 ms and returns true: the sweep is over.
        /// </summary>
        public bool Next_ATime(bool reset)
        {
            if (reset)
            {
                Set_ALS_xTime(1);
                return false;
            }

            if (Device.ALS_xTime == 1)
            {
                Set_ALS_xTime(2);
                return false;
            }
            if (Device.ALS_xTime == 2)
            {
                Set_ALS_xTime(4);
                return false;
            }
            Set_ALS_xTime(1);
            return true;
        }
        #endregion "App Methods"
    }
}
