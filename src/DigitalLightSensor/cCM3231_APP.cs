/*
 * Adds a sample log and stepping helpers for the gain and timing settings to the sensor hardware
 * layer. Log_Data copies the current Device reading into a fixed 32000-entry array at the caller's
 * index and times each entry from entry 0. Log_to_Text and the two Data_to_Text overloads turn
 * entries 0..count-1 into comma-separated lines under one header row. Each Next_ method advances
 * one setting and returns true when it wraps back to zero, so a loop can advance it until that
 * wrap is reported.
 */
using System;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using System.Collections;

namespace DigitalLightSensor
{
	public class cCM3231_App : cCM3231_Hal
	{

		public double m_TotalTime;
		public struct sLog
		{
			public DateTime Time;
			public double DTime;
			public double Lux;
			public SensorData Device;
			public string Text1;
			public string Text2;
			public string TestName;
		}
		/// <summary>
		/// Fixed capacity of the log array; userLogMax is the limit that Log_Data actually checks.
		/// </summary>
		public int LOGMAX { get { return 32000; } }
		public int userLogMax = 32000;
		public sLog[] m_LogArr;
		public DateTime m_LogStart;
		cUtilities m_Util;

		public cCM3231_App() : base()
        {
			m_LogArr = new sLog[LOGMAX];
			m_Util = new cUtilities();
        }

		public double Get_Total_Time()
        {
			// Product of integration time and multiplier, e.g. FT_ITms 100 and FT_MPYx 4 give 400.
			return Device.FT_ITms * Device.FT_MPYx;
        }

		public void LedState(bool state)
        {
			SetLEDState(state);
        }
        public bool Log_Data(int count, string text1, string text2, string testname)
		{
            // An index at or past userLogMax is refused and nothing is written; the caller keeps
            // and advances the count.
            if (count >= userLogMax) return false;

			DateTime time = DateTime.Now;
			// Index 0 restarts the clock, so DTime is milliseconds since the first entry of the
			// current run, e.g. 0 and then 250 for a sample taken 250 ms later.
			if (count == 0) m_LogStart = time;
            TimeSpan span = time - m_LogStart;
			double ms = span.TotalMilliseconds;
            m_LogArr[count].Time = time;
			m_LogArr[count].DTime = ms;
			m_LogArr[count].Lux = Device.Lux;
			m_LogArr[count].Device = Device;
			m_LogArr[count].Text1 = text1;
			m_LogArr[count].Text2 = text2;
			m_LogArr[count].TestName = testname;
			return true;
        }

		public string Log_to_Text(int i)
        {
			string s = i.ToString();

			// The part name is read when the line is formatted, not stored with the entry.
			s += "," + Get_PartName(); // part;
			s += "," + m_LogArr[i].Time.ToString("o"); // time;
			s += "," + m_LogArr[i].DTime.ToString("F0"); // delta-time;
			s += "," + m_LogArr[i].Device.FT_ITms.ToString(); // FT_ITms
			s += "," + m_LogArr[i].Device.FT_MPYx.ToString(); // FT_MPYx
			s += "," + m_LogArr[i].Device.AGAINx.ToString(); // AGAINx
			s += "," + m_LogArr[i].Device.Data.ToString(); // data;
			s += "," + m_LogArr[i].Lux.ToString(); // lux;
			s += "," + m_Util.QuoteText(m_LogArr[i].Text1); // Text1;
			s += "," + m_Util.QuoteText(m_LogArr[i].Text2); // Text2;
			s += "," + m_LogArr[i].TestName;

			return s;
        }

		public void Data_to_Text(int count, ref ArrayList Out)
		{
			string s = "Sample,PartName,Time,DeltaTime,FT_ITms,FT_MPYx,AGAINx,Data,Lux,Text1,Text2,TextName";
			s += ",LogDate=" + DateTime.Now.ToString("o");
			Out.Add(s);
			for(int i=0;i<count;i++)
				Out.Add(Log_to_Text(i));
		}

        public void Data_to_Text(string test, int count, ref ArrayList Out)
        {
            string s = "Sample,PartName,Time,DeltaTime,FT_ITms,FT_MPYx,AGAINx,Data,Lux,Text1,Text2,TextName";
			s += ",LogDate=" + DateTime.Now.ToString("o");
			Out.Add(s);
            for (int i = 0; i < count; i++)
				if(test==m_LogArr[i].TestName)
					Out.Add(Log_to_Text(i));
        }

		// count to 7 then reset and return true
		public bool Next_FT_IT(bool reset)
		{
			if(reset)
			{						// when in reset, set it zero
				Set_FT_ITr(0);
				return true;
			}
			// Reads bits 4-6: 3 becomes 4 and returns false, while 7 wraps to 0 and reports done.
			uint r = (uint)(Device.FT_ITr10 >> 4) & 0x7;		// increment 0-7
			if(r>=7)
			{
				Set_FT_ITr(0);
				return true;        // return - done
			}
			r++;
			Set_FT_ITr(r);
			return false;        // Not done
		}

		// count to 3 then reset and return true
		public bool Next_FT_MPY(bool reset)
		{
			if (reset)
			{ // when in reset it's zero
				Set_FT_MPYr(0);
				return true;
			}
			// Shifts right by 2 with no mask, so any result of 3 or more wraps to 0.
			uint r = (uint)Device.FT_MPYr12 >> 2;		// 0-3
			if (r >= 3)
			{
				Set_FT_MPYr(0);
				return true;        // return - done
			}
			r++;
			Set_FT_MPYr(r);
			return false;        // Not done
		}


		// toggle between one and zero then returnn true on reset
		public bool Next_HiSense(bool reset)
		{
			if (reset)
			{ // when in reset it's zero
				Set_HiSense(false);
				return true;
			}
			byte old = Device.HiSense;
			// Any nonzero HiSense counts as on, so the sequence runs off, on, then back to off
			// with true.
			if(old>0)
            {
				Set_HiSense(false);
				return true;
			}
			Set_HiSense(true);
			return false;        // Not Done
		}

	}
}
