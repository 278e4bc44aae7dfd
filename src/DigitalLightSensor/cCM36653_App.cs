/*
 * Records snapshots of the sensor state inherited from cCM36653_Hal into a preallocated array and
 * turns them into CSV text. A caller logs samples with Log_Data, passing counts that start at 0
 * and rise by one. It then passes the number logged to one of the Data_to_Text overloads. Each
 * overload writes a header line and one line per sample, built by Log_to_Text, into the caller's
 * list. Sample 0 fixes m_LogStart, and every later entry's DTime is measured from it, so logging
 * count 0 again restarts the delta clock for a new run.
 */
using System;
using System.Collections;

namespace DigitalLightSensor {
    public class cCM36653_App : cCM36653_Hal
    {
        /// <summary>
        /// Fixed capacity of m_LogArr, used once in the constructor; changing userLogMax later does
        /// not resize the array.
        /// </summary>
        public int LOGMAX { get { return (32000); } }

        /// <summary>
        /// Upper bound checked by Log_Data; the indices it accepts are also used directly as slots
        /// in the LOGMAX-entry array.
        /// </summary>
        public int userLogMax = 32000;

        public double m_TotalTime;

        /// <summary>
        /// One logged sample: wall-clock time, milliseconds since m_LogStart, the Device state at
        /// logging time and three caller-supplied text fields.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public string Text1;
            public string Text2;
            public string TestName;
        };

        /// <summary>
        /// Entries past the last logged count keep whatever was last written there, or default
        /// values, and are still formatted if a caller passes a larger count to Data_to_Text.
        /// </summary>
        public sLog[] m_LogArr;

        /// <summary>
        /// Set only when a sample with count 0 is logged; until then it keeps DateTime's default
        /// value, and DTime is measured from that.
        /// </summary>
        public DateTime m_LogStart;

        private cUtilities m_Util;
        
        /// <summary>
        /// Allocates the whole log up front so Log_Data never grows or reallocates the array.
        /// </summary>
        public cCM36653_App()
            : base()
        {
            m_LogArr = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }

        //-------------------------------------------------------------------------
        // Function:    Get_Total_Time()
        // Description: Gets the total time used in milliseconds
        // Input:       None
        // Output:      None
        // Returns:     Integration Time in milliseconds
        //-------------------------------------------------------------------------
        public int Get_Total_Time()
        {
            // Reads only the current RGBW_IT setting, converted by ALS_IntegTime2ms; no running
            // total is kept across samples.
            return ALS_IntegTime2ms(Device.RGBW_IT);
        }

        //-------------------------------------------------------------------------
        // Function:    Log_Data
        // Description: Collects Device's current state in the m_LogArr
        // Input:       count = Current Device Sample Count
        //              Text1 = user Text1 Field
        //              Text2 = user Text2 Field
        //              testname = user Test name or name for collection of samples
        //                         ie binning or repeatability 
        // Output:      Stores the Device's Structure and normalized outputs
        // Returns:     True for pass, false when the log is full
        //-------------------------------------------------------------------------
        public bool Log_Data(int count, string text1, string text2, string testname)
        {
            // The count is used directly as the array slot, so a repeated count overwrites the
            // earlier entry; a false return tells the caller to stop logging.
            if (count < userLogMax)
            {
                DateTime now = DateTime.Now;

                // Sample 0 starts a new run. Example: sample 0 at time t and sample 1 at t plus
                // 250 ms give DTime 0 and 250.
                if (count == 0)
                    m_LogStart = now;

                TimeSpan ts = now - m_LogStart;
                double ms = ts.TotalMilliseconds;

                m_LogArr[count].Time = now;
                m_LogArr[count].DTime = ms;
                // Log_to_Text later reads every sensor field from this stored entry, not from the
                // live Device.
                m_LogArr[count].Device = Device;
                m_LogArr[count].Text1 = text1;
                m_LogArr[count].Text2 = text2;
                m_LogArr[count].TestName = testname;
                return true;
            }
            else
            {
                return false;
            }

        }

        //-------------------------------------------------------------------------
        // Function:    Log_to_Text
        // Description: Converts the structure in m_LogArr[i] to a text string.
        // Input:       i = index to the m_LogArr[i] of interest.
        // Output:      None
        // Returns:     text string of comma seperated variable values
        //-------------------------------------------------------------------------
        public string Log_to_Text(int i)
        {
            string text;

            // Decodes the stored INT_Flags value into the five flag fields written near the end of
            // the line.
            cINT_FLG_REG flg = new cINT_FLG_REG(m_LogArr[i].Device.INT_Flags);
            
            // Field order must match the header built in both Data_to_Text overloads, so adding or
            // moving a field here needs the same change there. PartName comes from Get_PartName at
            // formatting time, not from the log. Time uses the round-trip "o" format, and "F0"
            // rounds DTime, Lux and CT to whole numbers. Only Text1 and Text2 pass through
            // QuoteText; TestName is written as given.
            text = i.ToString() +
                "," + Get_PartName() +
                "," + m_LogArr[i].Time.ToString("o") +                
                "," + m_LogArr[i].DTime.ToString("F0") +
                "," + m_LogArr[i].Device.ID.ToString() +
                "," + ALS_IntegTime2ms(m_LogArr[i].Device.RGBW_IT).ToString() +
                "," + m_LogArr[i].Device.ALS_PERS.ToString() +
                "," + m_LogArr[i].Device.ALS_INT_EN.ToString() +
                "," + m_LogArr[i].Device.CS_SD.ToString() +
                "," + m_LogArr[i].Device.ALS_THDH.ToString() +
                "," + m_LogArr[i].Device.ALS_THDL.ToString() +
                "," + m_LogArr[i].Device.PS_Duty.ToString() +
                "," + m_LogArr[i].Device.PS_IT.ToString() +
                "," + m_LogArr[i].Device.PS_PERS.ToString() +
                "," + m_LogArr[i].Device.PS_SD.ToString() +
                "," + m_LogArr[i].Device.PS_ITB.ToString() +
                "," + m_LogArr[i].Device.PS_SMART_PERS.ToString() +
                "," + m_LogArr[i].Device.LED_I.ToString() +
                "," + m_LogArr[i].Device.PS_INT.ToString() +
                "," + m_LogArr[i].Device.PS_THDL.ToString() +
                "," + m_LogArr[i].Device.PS_THDH.ToString() +
                "," + m_LogArr[i].Device.PS_CANC.ToString() +
                "," + flg.ALS_IF_H.ToString() +
                "," + flg.ALS_IF_L.ToString() +
                "," + flg.PS_IF_AWAY.ToString() +
                "," + flg.PS_IF_CLOSE.ToString() +
                "," + flg.PS_SPFLAG.ToString() +
                "," + m_LogArr[i].Device.DataR.ToString() +
                "," + m_LogArr[i].Device.DataG.ToString() +
                "," + m_LogArr[i].Device.DataB.ToString() +
                "," + m_LogArr[i].Device.DataW.ToString() +
                "," + m_LogArr[i].Device.Lux.ToString("F0") +
                "," + m_LogArr[i].Device.CT.ToString("F0") +
                "," + m_LogArr[i].Device.DataPS.ToString() +
                "," + m_Util.QuoteText(m_LogArr[i].Text1) +
                "," + m_Util.QuoteText(m_LogArr[i].Text2) +
                "," + m_LogArr[i].TestName;

            return text;
        }

        //-------------------------------------------------------------------------
        // Function:    Data_to_Text
        // Description: Process the logged data from 0 to count.
        // Input:       count = number of samples logged by Log_Data Method
        // Output:      Out = string formatted as a csv file
        // Returns:     None
        //-------------------------------------------------------------------------
        public void Data_to_Text(int count, ref ArrayList Out)
        {
            string header;
            int i;

            // Column names in the same order Log_to_Text writes its fields.
            header = "Sample" +
                    ",PartName" +
                    ",Time" +
                    ",DeltaTime" +
                    ",ID" +
                    ",RGBW_IT" +
                    ",ALS_PERS" +
                    ",ALS_INT_EN" +
                    ",CS_SD" +
                    ",ALS_THDH" +
                    ",ALS_THDL" +
                    ",PS_Duty" +
                    ",PS_IT" +
                    ",PS_PERS" +
                    ",PS_SD" +
                    ",PS_ITB" +
                    ",PS_SMART_PERS" +
                    ",LED_I" +
                    ",PS_INT" +
                    ",PS_THDL" +
                    ",PS_THDH" +
                    ",PS_CANC" +
                    ",ALS_IF_H" +
                    ",ALS_IF_L" +
                    ",PS_IF_AWAY" +
                    ",PS_IF_CLOSE" +
                    ",PS_SPFLAG" +
                    ",DataR" +
                    ",DataG" +
                    ",DataB" +
                    ",DataW" +
                    ",Lux" +
                    ",CT" +
                    ",DataPS" +
                    ",Text1" +
                    ",Text2" +
                    ",TestName";

            // The export time is appended as one extra header field, so the header has one column
            // more than each data row.
            header = header + ",LogDate=" +
                    DateTime.Now.ToString("o");

            // Out is appended to, not cleared, and must already exist.
            Out.Add(header);

            // Rows 0 to count-1 are written whether or not Log_Data filled them; a count of 0
            // yields the header only.
            for (i = 0; i < count; i++)
                Out.Add(Log_to_Text(i));

        }

        //-------------------------------------------------------------------------
        // Function:    Data_to_Text
        // Description: Process the logged data from 0 to count.
        // Input:       test = Text Name of the Test or collection of tests ie binning
        //              count = number of samples logged by Log_Data Method
        // Output:      Out = string formatted as a csv file
        // Returns:     None
        //-------------------------------------------------------------------------
        public void Data_to_Text(string test, int count, ref ArrayList Out)
        {
            string header;
            int i;

            header = "Sample" +
                    ",PartName" +
                    ",Time" + 
                    ",DeltaTime" +
                    ",ID" + 
                    ",RGBW_IT" +
                    ",ALS_PERS" + 
                    ",ALS_INT_EN" + 
                    ",CS_SD" + 
                    ",ALS_THDH" +
                    ",ALS_THDL" + 
                    ",PS_Duty" + 
                    ",PS_IT" + 
                    ",PS_PERS" + 
                    ",PS_SD" + 
                    ",PS_ITB" + 
                    ",PS_SMART_PERS" + 
                    ",LED_I" +
                    ",PS_INT" + 
                    ",PS_THDL" + 
                    ",PS_THDH" + 
                    ",PS_CANC" +
                    ",ALS_IF_H" + 
                    ",ALS_IF_L" + 
                    ",PS_IF_AWAY" + 
                    ",PS_IF_CLOSE" + 
                    ",PS_SPFLAG" +
                    ",DataR" + 
                    ",DataG" + 
                    ",DataB" + 
                    ",DataW" + 
                    ",Lux" + 
                    ",CT" +
                    ",DataPS" +
                    ",Text1" +
                    ",Text2" +
                    ",TestName";

            header = header + ",LogDate=" + 
                DateTime.Now.ToString("o");

            Out.Add(header);

            // Only entries whose TestName equals test exactly (ordinal, case-sensitive) are
            // written, and each keeps its original index in the Sample column. Example: names A,
            // B, A, A, B for samples 0 to 4 with test A give rows 0, 2 and 3.
            for (i = 0; i < count; i++)
                if (test == m_LogArr[i].TestName)
                    Out.Add(Log_to_Text(i));

        }

    }
}
