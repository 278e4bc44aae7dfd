/*
 * Records snapshots of the sensor state into a fixed-size array and renders them as CSV text.
 * Log_Data stores the inherited Device value, two free-text fields, a test name and the elapsed
 * time at a caller-chosen index. Log_to_Text formats one stored entry as a row. Data_to_Text
 * writes a header and then rows 0 to count-1, optionally keeping only one test name. Callers own
 * the counter: logging must start at index 0 so that the elapsed-time base is set. Get_Total_Time
 * reports the longest of the four integration settings in milliseconds.
 */
using System;

using System.Collections;
using System.Linq;

/*
 * --------------------------------------------------------------------------
 * cCM36651.cs
 * 
 * This class is an interface for the CM36651 light sensor IC.
 * --------------------------------------------------------------------------
 */

namespace DigitalLightSensor
{
    public class cCM36651_App : cCM36651_Hal
    {
        public double m_TotalTime;

        #region "Log Constants"
        /// <summary>
        /// One log entry. DTime is milliseconds since the entry logged at index 0, and Device is
        /// the base Device value assigned at logging time.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public string Text1;
            public string Text2;
            public string TestName;
        }
        /// <summary>
        /// Capacity of m_LogArr. userLogMax is the limit Log_Data checks, so it must stay at or
        /// below LOGMAX for every accepted index to exist in the array.
        /// </summary>
        public int LOGMAX { get { return 32000; } }

        public int userLogMax = 32000;

        public sLog[] m_LogArr;
        /// <summary>
        /// Set only when index 0 is logged and used as the base for every later DTime.
        /// </summary>
        public DateTime m_LogStart;
        private cUtilities m_Util;
        #endregion

        #region "Constructor"
        /*
        * CM36651 Constructor
        * Creates the CM36651 device with all default settings
        */
        public cCM36651_App()
        {
            // Allocated once. Entries are overwritten by index and never cleared, so entries past
            // the current count keep older data.
            m_LogArr = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }
        #endregion

        public double Get_Total_Time()
        {
            // Compares the raw integration codes and converts only the largest. For example, with
            // R_IT=1, ALS_IT=3, B_IT=0 and W_IT=2, this returns ALS_IntegTime2ms(3).
            int maxIntTime = Math.Max(Device.R_IT, Math.Max(Device.ALS_IT, Math.Max(Device.B_IT, Device.W_IT)));
            return ALS_IntegTime2ms(maxIntTime);
        }


        #region "Log Methods"
        /*
        * Stores the current device state in the log
        */
        public bool Log_Data(int count, string text1, string text2, string testname)
        {
            // count is both the array index and the limit test. Once it reaches userLogMax the
            // entry is not stored and false is returned, so the caller can stop.
            if (count < userLogMax)
            {
                DateTime t = System.DateTime.Now;
                // Only index 0 resets the start time. If index 0 was never logged, m_LogStart
                // keeps its default DateTime value and DTime becomes very large.
                if (count == 0) m_LogStart = t;
                TimeSpan d = t - m_LogStart;
                // An entry logged 2.5 s after entry 0 gets DTime 2500.
                double dtime = d.TotalMilliseconds;
                m_LogArr[count].Time = t;
                m_LogArr[count].DTime = dtime;
                m_LogArr[count].Device = base.Device;
                m_LogArr[count].Text1 = text1;
                m_LogArr[count].Text2 = text2;
                m_LogArr[count].TestName = testname;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The column order must match the header built in Data_to_Text. Integration times are
        /// converted to ms. Lux and CT are rounded to whole numbers, Time uses the round-trip "o"
        /// format, and PartName comes from Get_PartName at formatting time. Text1 and Text2 go
        /// through QuoteText, while TestName is written unchanged.
        /// </summary>
        public string Log_to_Text(int i)
        {

            string text =
                i.ToString() + ',' +
                Get_PartName() + ',' +
                m_LogArr[i].Time.ToString("o") + ',' +
                m_LogArr[i].DTime.ToString("F0") + ',' +
                m_LogArr[i].Device.CS_SD.ToString() + ',' +
                m_LogArr[i].Device.ALS_INT_EN.ToString() + ',' +
                m_LogArr[i].Device.ALS_PERS.ToString() + ',' +
                m_LogArr[i].Device.CS_Mode.ToString() + ',' +
                m_LogArr[i].Device.CS_CH.ToString() + ',' +
                m_LogArr[i].Device.ALS_WH.ToString() + ',' +
                m_LogArr[i].Device.ALS_WL.ToString() + ',' +
                ALS_IntegTime2ms(m_LogArr[i].Device.R_IT).ToString() + ',' +
                ALS_IntegTime2ms(m_LogArr[i].Device.ALS_IT).ToString() + ',' +
                ALS_IntegTime2ms(m_LogArr[i].Device.B_IT).ToString() + ',' +
                ALS_IntegTime2ms(m_LogArr[i].Device.W_IT).ToString() + ',' +
                m_LogArr[i].Device.PS_DR.ToString() + ',' +
                m_LogArr[i].Device.PS_IT.ToString() + ',' +
                m_LogArr[i].Device.PS_PERS.ToString() + ',' +
                m_LogArr[i].Device.PS_INT_EN.ToString() + ',' +
                m_LogArr[i].Device.PS_SD.ToString() + ',' +
                m_LogArr[i].Device.PS_TH.ToString() + ',' +
                m_LogArr[i].Device.PS_CAN.ToString() + ',' +
                m_LogArr[i].Device.PS_MS.ToString() + ',' +
                m_LogArr[i].Device.PS_DIR_INT.ToString() + ',' +
                m_LogArr[i].Device.PS_SMART_PERS.ToString() + ',' +
                m_LogArr[i].Device.PS_HYS.ToString() + ',' +
                m_LogArr[i].Device.DataR.ToString() + ',' +
                m_LogArr[i].Device.DataG.ToString() + ',' +
                m_LogArr[i].Device.DataB.ToString() + ',' +
                m_LogArr[i].Device.DataW.ToString() + ',' +
                m_LogArr[i].Device.Lux.ToString("F0") + ',' +
                m_LogArr[i].Device.CT.ToString("F0") + ',' +
                m_LogArr[i].Device.DataPS.ToString() + ',' +
                m_Util.QuoteText(m_LogArr[i].Text1) + ',' +
                m_Util.QuoteText(m_LogArr[i].Text2) + ',' +
                m_LogArr[i].TestName;

            return text;
        }

        /* Converts Log array to text array
        * INPUTS
        * count: the number of data points from start to end 
        * OUTPUTS
        * Out: an array list of string to store 
        */
        public void Data_to_Text(int count, ref ArrayList Out)
        {
            // The header names the columns in the same order Log_to_Text writes them. The LogDate
            // field is an extra column that appears in the header only.
            string tmp = "Sample,PartName,Time,DeltaTime,CS_SD,ALS_INT_EN,ALS_PERS,CS_Mode,CS_CH,ALS_WH,ALS_WL,R_IT,ALS_IT,B_IT,W_IT,PS_DR,PS_IT,PS_PERS,PS_INT_EN,PS_SD,PS_TH,PS_CAN,PS_MS,PS_DIR_INT,PS_SMART_PERS,PS_HYS,DataR,DataG,DataB,DataW,Lux,CT,DataPS,Text1,Text2,TestName";
            tmp += ",LogDate=" + System.DateTime.Now.ToString("o");
            Out.Add(tmp);

            // count is not checked against the array size, so a value above LOGMAX throws.
            for (int i = 0; i < count; i++)
                Out.Add(Log_to_Text(i));
        }

        // same as above except only the specified test name
        public void Data_to_Text(string test, int count, ref ArrayList Out)
        {
            // The test name match is an exact, case-sensitive string comparison. Kept rows retain
            // their original index in the Sample column, so the numbering can have gaps.
            string tmp = "Sample,PartName,Time,DeltaTime,CS_SD,ALS_INT_EN,ALS_PERS,CS_Mode,CS_CH,ALS_WH,ALS_WL,R_IT,ALS_IT,B_IT,W_IT,PS_DR,PS_IT,PS_PERS,PS_INT_EN,PS_SD,PS_TH,PS_CAN,PS_MS,PS_DIR_INT,PS_SMART_PERS,PS_HYS,DataR,DataG,DataB,DataW,Lux,CT,DataPS,Text1,Text2,TestName";
            tmp += ",LogDate=" + System.DateTime.Now.ToString("o");
            Out.Add(tmp);

            for (int i = 0; i < count; i++)
                if (test == m_LogArr[i].TestName)
                    Out.Add(Log_to_Text(i));
        }
        #endregion
    }
}
