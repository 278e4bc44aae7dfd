/*
 * Extends the sensor hardware layer with polling, timing and an in-memory log that is exported as
 * CSV. Poll_Device calls the base getters, Log_Data stores the current Device state in a
 * preallocated array at a caller-given index, and Data_to_Text turns entries 0..count-1 into a
 * header line plus one line per entry via Log_to_Text. The caller owns the running count and must
 * pass it in the same sequence to Log_Data and the export.
 */
using System;
using System.Collections;

namespace DigitalLightSensor
{
	public class cSTK3311_App : cSTK3311_Hal
	{
		public double m_TotalTime;

		public struct sLog
		{
			public DateTime Time;
			public double DTime;
			public SensorData Device;
			public string Text1;
			public string Text2;
			public string TestName;
		};

		public int LOGMAX
		{
			get
			{
				return 32000;
			}
		}

		/// <summary>
		/// Caller-adjustable limit checked by Log_Data; m_LogArr holds LOGMAX entries, so indices
		/// up to userLogMax - 1 fit only while userLogMax is no larger than LOGMAX.
		/// </summary>
		public int userLogMax = 32000;

		public sLog[] m_LogArr;
		public DateTime m_LogStart;

		private string LogHeader;
		private cUtilities m_Util;

		public cSTK3311_App()
		{
			// Column order here must match the field order written by Log_to_Text.
			LogHeader = "Sample,PartName,Time,DeltaTime,ID,EN_IRS,EN_AK,EN_ASO,EN_IRO," +
				"EN_WAIT,EN_ALS,EN_PS,PRS_PS,GAIN_PS,IT_PS,PRS_ALS,GAIN_ALS,IT_ALS,IRDR_LED," +
				"DT_LED,INT_CTRL,INT_OUI,INT_ALS,INT_PS,WAIT,THDH_PS,THDL_PS,THDH_ALS,THDL_ALS," +
				"FLG_ALSDR,FLG_PSDR,FLG_ALSINT,FLG_PSINT,FLG_OUI,FLG_IRRDY,FLG_NF," +
				"DATA_PS,DATA_ALS,DATA_OFFSET,DATA_IR,Text1,Text2,TestName";
			m_LogArr = new sLog[LOGMAX];
			m_Util = new cUtilities();
		}

		public void Poll_Device()
		{
			Get_EN_IRS();
			Get_All_INT();
			Get_All_FLAG();
			Get_DATA_PS();
			Get_DATA_ALS();
			Get_DATA_OFFSET();
			Get_DATA_IR();
		}

		public int Get_Total_Time()
		{
			double TotalTime = 0;

			// Adds up the enabled phases in milliseconds and rounds up; with only WAIT enabled and
			// WAIT = 3, the total is (3 + 1) * 6.25 = 25.
			if (Device.EN_ALS != 0) TotalTime += IntegTime2ms(Device.IT_ALS);
			if (Device.EN_PS != 0) TotalTime += IntegTime2ms(Device.IT_PS);
			if (Device.EN_WAIT != 0) TotalTime += (Device.WAIT + 1) * 6.25;

			return (int)Math.Ceiling(TotalTime);
		}

		/// <summary>
		/// Returns false without storing when count has reached userLogMax. Otherwise it fills slot
		/// count and returns true.
		/// </summary>
		public bool Log_Data(int count, string text1, string text2, string testname)
		{                
            if (count >= userLogMax)
            {
                return false;
            }

            DateTime TimeIn = DateTime.Now;
            // Index 0 restarts the time base, so DTime counts milliseconds from the first entry of
            // the current run.
            if (count == 0)
                m_LogStart = TimeIn;

		    TimeSpan time = (TimeIn - m_LogStart);
		    double DTimeIn = time.TotalMilliseconds;
			m_LogArr[count].Time = TimeIn;
			m_LogArr[count].DTime = DTimeIn;
			m_LogArr[count].Device = Device;
			m_LogArr[count].Text1 = text1;
			m_LogArr[count].Text2 = text2;
			m_LogArr[count].TestName = testname;

		    return true;
		}

		/// <summary>
		/// ID is written in quoted hex, so 0x1A becomes "0x1A" and spreadsheets keep it as text.
		/// Time uses the round-trip "o" format, and DTime is rounded to whole milliseconds.
		/// </summary>
		public string Log_to_Text(int i)
		{
			string a =
				i.ToString() + "," +
				Get_PartName() + "," +
				m_LogArr[i].Time.ToString("o") + "," +
				m_LogArr[i].DTime.ToString("F0") + "," +
				"\"0x" + m_LogArr[i].Device.ID.ToString ("X2") + "\"," +
				m_LogArr[i].Device.EN_IRS.ToString() + "," +
				m_LogArr[i].Device.EN_AK.ToString() + "," +
				m_LogArr[i].Device.EN_ASO.ToString() + "," +
				m_LogArr[i].Device.EN_IRO.ToString() + "," +
				m_LogArr[i].Device.EN_WAIT.ToString() + "," +
				m_LogArr[i].Device.EN_ALS.ToString() + "," +
				m_LogArr[i].Device.EN_PS.ToString() + "," +
				m_LogArr[i].Device.PRS_PS.ToString() + "," +
				m_LogArr[i].Device.GAIN_PS.ToString() + "," +
				m_LogArr[i].Device.IT_PS.ToString() + "," +
				m_LogArr[i].Device.PRS_ALS.ToString() + "," +
				m_LogArr[i].Device.GAIN_ALS.ToString() + "," +
				m_LogArr[i].Device.IT_ALS.ToString() + "," +
				m_LogArr[i].Device.IRDR_LED.ToString() + "," +
				m_LogArr[i].Device.DT_LED.ToString() + "," +
				m_LogArr[i].Device.INT_CTRL.ToString() + "," +
				m_LogArr[i].Device.INT_OUI.ToString() + "," +
				m_LogArr[i].Device.INT_ALS.ToString() + "," +
				m_LogArr[i].Device.INT_PS.ToString() + "," +
				m_LogArr[i].Device.WAIT.ToString() + "," +
				m_LogArr[i].Device.THDH_PS.ToString() + "," +
				m_LogArr[i].Device.THDL_PS.ToString() + "," +
				m_LogArr[i].Device.THDH_ALS.ToString() + "," +
				m_LogArr[i].Device.THDL_ALS.ToString() + "," +
				m_LogArr[i].Device.FLG_ALSDR.ToString() + "," +
				m_LogArr[i].Device.FLG_PSDR.ToString() + "," +
				m_LogArr[i].Device.FLG_ALSINT.ToString() + "," +
				m_LogArr[i].Device.FLG_PSINT.ToString() + "," +
				m_LogArr[i].Device.FLG_OUI.ToString() + "," +
				m_LogArr[i].Device.FLG_IRRDY.ToString() + "," +
				m_LogArr[i].Device.FLG_NF.ToString() + "," +
				m_LogArr[i].Device.DATA_PS.ToString() + "," +
				m_LogArr[i].Device.DATA_ALS.ToString() + "," +
				m_LogArr[i].Device.DATA_OFFSET.ToString() + "," +
				m_LogArr[i].Device.DATA_IR.ToString() + "," +
				m_Util.QuoteText(m_LogArr[i].Text1) + "," +
				m_Util.QuoteText(m_LogArr[i].Text2) + "," +
				m_LogArr[i].TestName;
			return a;
		}

		/// <summary>
		/// Appends a header with the export time, then rows for indices 0..count-1; entries past
		/// count are skipped.
		/// </summary>
		public void Data_to_Text(int count, ref ArrayList Out)
		{
			string a = LogHeader;
			a += ",LogDate=" + DateTime.Now.ToString("o");
			Out.Add(a);

			for (int i = 0; i < count; i++)
				Out.Add(Log_to_Text(i));
		}

		/// <summary>
		/// Same as the first overload, but it keeps only entries whose TestName equals test, and
		/// each kept row still shows its original log index.
		/// </summary>
		public void Data_to_Text(string test, int count, ref ArrayList Out)
		{
			string a = LogHeader;
			a += ",LogDate=" + DateTime.Now.ToString("o");
			Out.Add(a);

			for (int i = 0; i < count; i++)
				if (test == m_LogArr[i].TestName)
					Out.Add(Log_to_Text(i));
		}
	}
}
