/*
 * Drives two identical color/light sensors side by side, one acting as the reference and one as
 * the device under test. Register controls, gain and integration-time selectors and button
 * handlers mostly write the same setting to both chips, then read values back so the controls stay
 * in step. Shared fields tie the logging routines and the automatic light test together: the log
 * index, lux list, log enable flag, test state, baseline and delay counter. The light test is a
 * state machine that moves at most one state per call to Do_LightTest. Each save turns timer1 off
 * until its files are written.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
	public partial class cTwoPortLuxColor_FORM : Form, IChildClosing
	{
		private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
		{
			// Both chips get the same byte. Only the high byte of the upper threshold changes
			// here, so the text boxes are rebuilt from all four byte controls afterwards.
			mTCS3772_Sensor1.HAL_Dev_Set_AIHTH(ref Chip1.Device, (byte)this.nRegAIHTH.Value);
			mTCS3772_Sensor2.HAL_Dev_Set_AIHTH(ref Chip2.Device, (byte)this.nRegAIHTH.Value);

			nRegAIT_TextChanged();
		}

		private void nRegAIT_TextChanged()
		{
			// Rebuilds each 16-bit threshold from its byte pair, with the first control read
			// shifted into the upper eight bits. For example, 4 and 226 give (4 << 8) + 226 =
			// 1250.
			byte bl = (byte)this.nRegAILTH.Value;
			byte bh = (byte)this.nRegAILTL.Value;
			ushort lo_threshold = (ushort)((bl << 8) + bh);
			tAILT.Text = lo_threshold.ToString();

			bl = (byte)this.nRegAIHTH.Value;
			bh = (byte)this.nRegAIHTL.Value;
			ushort hi_threshold = (ushort)((bl << 8) + bh);
			tAIHT.Text = hi_threshold.ToString();
		}

		private void nRegAPERS_ValueChanged(object sender, EventArgs e)
		{
			mTCS3772_Sensor1.HAL_Dev_Set_APers(ref Chip1.Device, (byte)this.nRegAPERS.Value);
			mTCS3772_Sensor2.HAL_Dev_Set_APers(ref Chip2.Device, (byte)this.nRegAPERS.Value);
		}

		private void bRegReadRaw_Click(object sender, EventArgs e)
		{
			// Only 32 bytes, registers 0 to 31, are read into each buffer.
			byte[] byte_array1 = new byte[65];
			byte[] byte_array2 = new byte[65];
			string str = "", str1="";
			string str2="", str3="";

			tRegReadRaw1.Text ="";
			tRegReadRaw2.Text ="";

			mTCS3772_Sensor1.HAL_I2C_ReadRegBytes(0,32,byte_array1);	//read crossbow module I2C register
			mTCS3772_Sensor2.HAL_I2C_ReadRegBytes(0,32,byte_array2);	//read crossbow module I2C register

			// Each pass formats one register as two hex digits. tRegReadRaw1 gets registers 0-15
			// of sensor 1 above those of sensor 2, and tRegReadRaw2 gets registers 16-31 in the
			// same order.
			for (int i=0; i<16; i++) 
			{
				str += byte_array1[i].ToString("X2") + " ";
				str1 += byte_array2[i].ToString("X2") + " ";
				str2 += byte_array1[i+16].ToString("X2") + " ";
				str3 += byte_array2[i+16].ToString("X2") + " ";
			}
			tRegReadRaw1.Text =  str + "\n\r" + str1;
			tRegReadRaw2.Text =  str2 + "\n\r" + str3;
			
		}

		private void nAGAIN_ValueChanged(object sender, EventArgs e)
		{
			// The gain register goes to both chips, then the display and control are refreshed
			// from chip 1.
			mTCS3772_Sensor1.HAL_Dev_Set_Color_rGain(ref Chip1.Device, (byte)this.nRegAGAIN.Value);
			mTCS3772_Sensor2.HAL_Dev_Set_Color_rGain(ref Chip2.Device, (byte)this.nRegAGAIN.Value);
			Reg_ALSGain_Changed();
		}

		private void Reg_ALSGain_Changed()
		{
			// The text and the register control reflect Chip1 only; chip 2's gain is not read
			// back.
			tReg_ALS_GAIN.Text = Chip1.Device.ALS_xGain.ToString() + " X";
			nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
			nRegAGAIN.Value = mTCS3772_Sensor1.HAL_Dev_Get_Color_rGain(ref Chip1.Device);
		}

		private void bRegCtlClearColorInt_Click(object sender, EventArgs e)
		{
			// Every clear button acts on both sensors.
			mTCS3772_Sensor1.HAL_Dev_Clear_Color_Interrupt();
			mTCS3772_Sensor2.HAL_Dev_Clear_Color_Interrupt();
		}

		private void bRegCtlClearProxInt_Click(object sender, EventArgs e)
		{
			mTCS3772_Sensor1.HAL_Dev_Clear_Prox_Interrupt();
			mTCS3772_Sensor2.HAL_Dev_Clear_Prox_Interrupt();
		}

		private void bRegCtlClearBothInt_Click(object sender, EventArgs e)
		{
			mTCS3772_Sensor1.HAL_Dev_Clear_Both_Interrupt();
			mTCS3772_Sensor2.HAL_Dev_Clear_Both_Interrupt();
		}

		private void bReset_Click(object sender, EventArgs e)
		{
			// Each chip is reset through its own sensor object, then the timer is restarted.
			Init_Registers(mTCS3772_Sensor1, ref Chip1);
			Init_Registers(mTCS3772_Sensor2, ref Chip2);
			Reset_Timer();
		}

		private void bALS_T20_Click(object sender, EventArgs e)
		{
			// Sets an interrupt window of plus or minus 25% around chip 1's clear count, using a
			// shift instead of a multiply. For example, k = 1000 gives k >> 2 = 250, so upper is
			// 1250 and lower is 750.
			uint k = Chip1.Device.C0DATA;
			uint upper = k + (k >> 2);//125%
			uint lower = k - (k >> 2);//75%

			// Upper is clamped to the chip's maximum color count. Lower is k minus a quarter of k,
			// so it cannot drop below 0 and needs no clamp.
			uint max_range = mTCS3772_Sensor1.APP_DEV_Get_Max_Color_Count(ref Chip1);
			if (upper > max_range)	
				upper = max_range;

			// Both chips get thresholds derived from chip 1's reading alone.
			mTCS3772_Sensor1.HAL_Dev_Set_Color_Threshold(ref Chip1.Device, (ushort)upper, (ushort)lower);
			mTCS3772_Sensor2.HAL_Dev_Set_Color_Threshold(ref Chip2.Device, (ushort)upper, (ushort)lower);
			tAIHT.Text = upper.ToString();
			tAILT.Text = lower.ToString();
			// Splits each threshold into its byte controls. For example, 1250 is 0x04E2, giving a
			// low byte of 226 and a high byte of 4.
			nRegAILTL.Value = (lower & 0xFF);
			nRegAILTH.Value = (lower >> 8);
			nRegAIHTL.Value = (upper & 0xFF);
			nRegAIHTH.Value = (upper >> 8);
			// A persistence of 0 is raised to 1 on both chips and on the control.
			if (Chip1.Device.APers == 0)
			{
				mTCS3772_Sensor1.HAL_Dev_Set_APers(ref Chip1.Device, 1);
				mTCS3772_Sensor2.HAL_Dev_Set_APers(ref Chip2.Device, 1);
				nRegAPERS.Value = 1;
			}
			// Any interrupt pending from the old thresholds is cleared last, once the new window
			// is in place.
			mTCS3772_Sensor1.HAL_Dev_Clear_Color_Interrupt();
			mTCS3772_Sensor2.HAL_Dev_Clear_Color_Interrupt();
		}

		private void nAGainX_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The gain is the selected text parsed as an integer. Text that does not parse yields
			// 0, and that 0 is written to both chips.
			int	num = Convert2Int32(this.nRegAGAIN_X.Text);
			mTCS3772_Sensor1.HAL_Dev_Set_Color_xGain(ref Chip1.Device, (byte)num);
			mTCS3772_Sensor2.HAL_Dev_Set_Color_xGain(ref Chip2.Device, (byte)num);
			Reg_ALSGain_Changed();
		}

		private void Init_Functional()
		{
			// timer1 is off so it cannot fire partway through reinitialization. It is turned back
			// on only after Reset_Timer.
			this.timer1.Enabled = false;
			tabInputs.SelectedTab = this.tabInputFunctional;
			tabOutputs.SelectedTab = this.tabOutputFunctional;

			mTCS3772_Sensor1.API_APP_Init_Sensor(ref Chip1, true, true);
			mTCS3772_Sensor2.API_APP_Init_Sensor(ref Chip2, true, true);
			Init_TwoPort(mTCS3772_Sensor1, ref Chip1);
			Init_TwoPort(mTCS3772_Sensor2, ref Chip2);
			// The controls are refreshed after Init_TwoPort has set the gain and the time.
			Update_Functional();
			Reset_Timer();
			this.timer1.Enabled = true;
		}

		private void ReInitChips()
		{
			// Uses the same chip setup as Init_Functional but leaves the timer, tabs and
			// functional controls alone.
			mTCS3772_Sensor1.API_APP_Init_Sensor(ref Chip1, true, true);
			mTCS3772_Sensor2.API_APP_Init_Sensor(ref Chip2, true, true);
			Init_TwoPort(mTCS3772_Sensor1, ref Chip1);
			Init_TwoPort(mTCS3772_Sensor2, ref Chip2);
		}

		/// <summary>
		/// Applies the fixed two-port setup. Callers run it after API_APP_Init_Sensor, so these
		/// values replace whatever that call set.
		/// </summary>
		private void Init_TwoPort(cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip)
		{
			//GAIN = 4x
			Sensor.HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
			//INTEGRATION TIME = 200ms - TCS3772
			Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 200*1000);	//Initializes ALSTime to 200ms
		    			
			//INITIALIZE CHIP FOR NORMAL OPERATION
			Sensor.HAL_Dev_Set_Enable(ref Chip.Device, 0x03);
			Sensor.HAL_Dev_Set_Wait_Long(ref Chip.Device, 0);
		}

		private void Update_Functional()
		{
			// The controls show whichever chip is the reference, chosen by Sensor1_Ref.
			if (Sensor1_Ref)
				Update_Functional(mTCS3772_Sensor1, ref Chip1);
			else
				Update_Functional(mTCS3772_Sensor2, ref Chip2);
		}

		private void Update_Functional(cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip)
		{
			// The ALS_xTime register is converted to microseconds, then divided by 1000. So 200000
			// µs appears as "200" in nFcnALSTime and "200 ms" in nFcnATime.
			double time = Sensor.APP_Util_Conv_xTime_us(ref Chip, Chip.Device.ALS_xTime)/1000.0;
			nFcnALSTime.Text = time.ToString();
			nFcnATime.Text = time.ToString() + " ms";
			nFcnALSGain.Text = Chip.Device.ALS_xGain.ToString();
		}

		private void	Do_Color_Functional()
		{
			// Copies the latest clear and RGB readings of each chip into its own column of labels.
			nFcnClearValue1.Text = Chip1.Device.Clear.ToString();
			nFcnRedValue1.Text = Chip1.Device.Color.Red.ToString();
			nFcnGreenValue1.Text = Chip1.Device.Color.Green.ToString();
			nFcnBlueValue1.Text = Chip1.Device.Color.Blue.ToString();

			nFcnClearValue2.Text = Chip2.Device.Clear.ToString();
			nFcnRedValue2.Text = Chip2.Device.Color.Red.ToString();
			nFcnGreenValue2.Text = Chip2.Device.Color.Green.ToString();
			nFcnBlueValue2.Text = Chip2.Device.Color.Blue.ToString();

			// Only Chip1's auto-gain flag decides whether gains are shown. B is taken from Chip2
			// and A from Chip1.
			if(Chip1.APP_Color_Setup.Auto_Gain_Enable)
				nRefBase.Text = "Gain: B=" + Chip2.Device.ALS_xGain.ToString() + "x, A=" + Chip1.Device.ALS_xGain.ToString() + "x, ";
			else
				nRefBase.Text = "";
			nRefBase.Text += "Measured Lux = " + mMeasuredLux.ToString();

			Display_LUX_Functional();
		}

		private void Display_LUX_Functional()
		{
			// mLux is held in thousandths of a lux. For example, 123456 becomes 123.456 and
			// displays as 123.5 with "F1".
			double lux1 = (double)Chip1.APP_Color_Data.mLux/1000;
			double lux2 = (double)Chip2.APP_Color_Data.mLux/1000;
			nFcnLUX1.Text = lux1.ToString("F1");
			nFcnLUX2.Text = lux2.ToString("F1");

			// The warning shows if either chip's clear count fails the sensor object's 75%
			// near-saturation test.
			if (mTCS3772_Sensor1.APP_DEV_CloseSaturation75(ref Chip1, Chip1.Device.C0DATA) || 
				mTCS3772_Sensor2.APP_DEV_CloseSaturation75(ref Chip2, Chip2.Device.C0DATA))
				labFcnSaturation.Visible = true;
			else
				labFcnSaturation.Visible = false;
		}

		private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ALSGain_Changed_Functional();
		}

		private void ALSGain_Changed_Functional()
		{
			//For Default gain selection
			int	num = Convert2Int32(this.nFcnALSGain.Text);
			// Both chips take the same gain. Text that does not parse gives 0.
			mTCS3772_Sensor1.HAL_Dev_Set_Color_xGain(ref Chip1.Device, (byte)num);
			mTCS3772_Sensor2.HAL_Dev_Set_Color_xGain(ref Chip2.Device, (byte)num);
		}

		private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			ALSTime_Changed_Functional();
		}

		private void ALSTime_Changed_Functional()
		{
			//Integration Time
			double t = Convert2Double(this.nFcnALSTime.Text);
			// The entered time is in milliseconds and is converted to microseconds. For example,
			// "200.5" becomes 200500.
			uint n = (uint)(t*1000);
			mTCS3772_Sensor1.APP_DEV_Set_ALS_Time_us(ref Chip1, n);
			mTCS3772_Sensor2.APP_DEV_Set_ALS_Time_us(ref Chip2, n);
			// The displayed time is read back from chip 1 after the write, not echoed from the
			// typed value.
			nFcnATime.Text = (mTCS3772_Sensor1.APP_DEV_Get_ALS_Time_us(ref Chip1)/1000.0).ToString() + " ms";
			Reset_Timer();
		}

		private void bLog_Click(object sender, EventArgs e)
		{
			// An empty lux list means no columns have been chosen, so a dialog asks for them.
			// Cancelling saves nothing. Reset_Log empties the list, so the dialog returns after
			// every reset.
			if (mLuxList.Length == 0)
			{
				cTwoPortLuxColorTest_FORM dlg;

				dlg = new cTwoPortLuxColorTest_FORM();
				dlg.Text = "Select log column headings";
				DialogResult res = dlg.ShowDialog();
				if (res != DialogResult.OK)
					return;

				mLuxList = (int[])dlg.LuxList.ToArray(typeof(int));
			}
			Save_TwoPortLog_Data("Log");
		}

		private void bFullLog_Click(object sender, EventArgs e)
		{
			Save_Log_Data("Log");
		}

		private void Save_TwoPortLog_Data(string test)
		{
			this.timer1.Enabled = false;

			ArrayList list2DEC_0 = new ArrayList();
			ArrayList list2DEC_1 = new ArrayList();
			string headerStr;

			// The first header row names the White LED block, then pads with mLuxList.Length * 8 -
			// 1 empty cells so that Incandescent starts the next block. With three lux levels that
			// is 23 empty cells, making a 24-column block.
			headerStr = "\"" + mTCS3772_Sensor1.Get_PartName() + "\",\"\",\"White LED\"";
			for (int i = (mLuxList.Length * 8) - 1; i > 0; i--)
				headerStr += ",\"\"";
			headerStr += ",Incandescent";
			list2DEC_0.Add(headerStr);
			list2DEC_1.Add(headerStr);

			headerStr = "\"\",\"Lux\"";
			// The second row lists every lux level once for each of the two light types. Each
			// level takes one labelled cell plus seven empty ones, eight columns in all.
			for (int loop = 0; loop < 2; loop++)
			{
				foreach (int lux in mLuxList)
					headerStr += ",\"" + lux.ToString() + " Lux\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"";
			}
			list2DEC_0.Add(headerStr);
			list2DEC_1.Add(headerStr);

			// Sensor 1's rows go to list2DEC_0 and are saved with the _REF suffix; sensor 2's go
			// to list2DEC_1 and are saved as _DUT. The last argument gives two column groups per
			// lux level.
			mTCS3772_Sensor1.TwoPortLux_Data_to_Text(ref Chip1, m_Log_Index, ref list2DEC_0, true, mLuxList.Length*2);
			mTCS3772_Sensor2.TwoPortLux_Data_to_Text(ref Chip2, m_Log_Index, ref list2DEC_1, true, mLuxList.Length*2);
			string log_comments, log_data;
			// Invalid file name characters are replaced before the texts become part of the file
			// name.
			log_comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
			log_data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
			string file_path = mTCS3772_Sensor1.Get_PartName() + "_" + log_data + "_" + log_comments + "_" + test;
			// The "hh" format gives the hour on a 12-hour clock.
			file_path += "_" + DateTime.Now.ToString("hh_mm_ss");
			m_Util.Print_String_Array_CSV(file_path + "_DUT", list2DEC_1);
			m_Util.Print_String_Array_CSV(file_path + "_REF", list2DEC_0);

			// Once the index reaches userLogMax the log restarts, which also clears mLuxList and
			// the index.
			if (m_Log_Index >= mTCS3772_Sensor1.userLogMax)
				Reset_Log();
			this.timer1.Enabled = true;
		}

		private void Save_Log_Data(string test)
		{
			this.timer1.Enabled = false;

			ArrayList listDEC_0 = new ArrayList();
			ArrayList listDEC_1 = new ArrayList();

			// Both lists go into one file. Sensor 2 is labelled DUT(B) and sensor 1 REF(A),
			// whatever Sensor1_Ref says.
			mTCS3772_Sensor1.Color_Data_to_Text(ref Chip1, m_Log_Index, ref listDEC_0, true);
			mTCS3772_Sensor2.Color_Data_to_Text(ref Chip2, m_Log_Index, ref listDEC_1, false);
			string log_comments, log_data;
			log_comments =  m_Util.ReplaceInvalidFileNameChars(nComments.Text);
			log_data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
			string file_path = mTCS3772_Sensor1.Get_PartName() + "_" + log_data + "_" + log_comments + "_" + test;
			file_path += "_" + DateTime.Now.ToString("hh_mm_ss");
			m_Util.Print_String_Array(file_path, "DUT(B)-->", listDEC_1, "REF(A)-->", listDEC_0);
			if (m_Log_Index >= mTCS3772_Sensor1.userLogMax)
				Reset_Log();
			this.timer1.Enabled = true;
		}

		private void cbLogSamples_SelectedIndexChanged(object sender, EventArgs e)
		{
			LogSamples_Changed();
		}

		private void LogSamples_Changed()
		{
			// Both sensors share one limit. Text that does not parse gives 0, which forces
			// Reset_Log at once whenever the index is 0 or more.
			mTCS3772_Sensor1.userLogMax = Convert2Int32(this.cbLogSamples.Text);
			mTCS3772_Sensor2.userLogMax = Convert2Int32(this.cbLogSamples.Text);
			if (m_Log_Index >= mTCS3772_Sensor1.userLogMax)
				Reset_Log();
		}

		private void cbLogSamples_TextUpdate(object sender, EventArgs e)
		{
			LogSamples_Changed();
		}

		private void toggleStartStopBtn()
		{
			// Only the flag flips; the index and the collected data stay as they are.
			m_Log_Enable = !m_Log_Enable;
			UpdateStartStopButton();
		}

		private void UpdateStartStopButton()
		{
			if (m_Log_Enable)
				bStartStopLog.Text = "Stop";
			else
				bStartStopLog.Text = "Start";
		}

		private void bStartStopLog_Click(object sender, EventArgs e)
		{
			toggleStartStopBtn();
		}

		private void bClearLog_Click(object sender, EventArgs e)
		{
			// Clearing keeps logging on or off, as it was.
			Reset_Log(m_Log_Enable);
		}

		private void Reset_Log()
		{
			Reset_Log(m_Log_Enable);
		}

		private void Reset_Log(bool enable)
		{
			// With mLuxList emptied, the next bLog click asks for column headings again. The skip
			// counter is cleared and both sensors' log start times restart.
			mLuxList = new int[0];
			m_Log_Index = 0;
			m_SkipCount = 0;
			nLogCount.Text = m_Log_Index.ToString();
			mTCS3772_Sensor1.m_LogStart = DateTime.Now;
			mTCS3772_Sensor2.m_LogStart = DateTime.Now;
			m_Log_Enable = enable;
			UpdateStartStopButton();
		}

		private void bLED_Click(object sender, EventArgs e)
		{
			// The button text doubles as the state: "LED On" means the LED is off, so the click
			// turns it on.
			LED_On(bLED.Text == "LED On");
		}

		private void LED_On(bool state)
		{
			if (!state)
			{
				bLED.Text = "LED On";
				// Only sensor 1's LED is driven.
				mTCS3772_Sensor1.LedState(false);
			}
			else
			{
				bLED.Text = "LED Off";
				mTCS3772_Sensor1.LedState(true);
			}
		}

		/// <summary>
		/// Splits on '.' and parses each part as an integer, ignoring culture settings. The number
		/// of fraction digits sets the divisor, so "12.05" gives 12 + 5/100 = 12.05.
		/// </summary>
		private double Convert2Double(string text)
		{
			int[] val = new int[8];
			int j=0;
			int div=1;
			double dval;
            
			string[] subText = text.Split(new char[]{'.'});
			foreach (string sub in subText)
				val[j++] = Convert2Int32(sub);

			// One part returns that integer, and more than two parts return 0. A part that does
			// not parse counts as 0 through Convert2Int32.
			if (j==1)
				return val[0];
			else if(j==2)
			{
				for (int i=0; i<subText[1].Length; i++)
					div *= 10;
				dval = val[1];
				dval = dval / div;
				dval += val[0];
				return dval;
			}
			return 0;
		}

		private double Convert2Double1(string s)
		{
			try 
			{
				// A FormatException increments the shared Convert2_error_count, shows a message in
				// nErrorMsg and returns 0. Other exceptions are not caught here.
				double r = System.Convert.ToDouble(s);
				return r;
			}
			catch (FormatException)
			{
				Convert2_error_count += 1;
				nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Double - " + s;
				return 0;
			}
		}

		private int Convert2Int32(string s)
		{
			try 
			{
				// Uses the same error path as Convert2Double1 and the same shared counter.
				int r = System.Convert.ToInt32(s);
				return r;
			}
			catch (FormatException)
			{
				Convert2_error_count += 1;
				nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
				return 0;
			}
		}

		private UInt16 Convert2UInt16(string s)
		{
			try 
			{
				UInt16 r = System.Convert.ToUInt16(s);
				return r;
			}
			catch (FormatException)
			{
				Convert2_error_count += 1;
				nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
				return 0;
			}
		}

		private void Do_LightTest()
		{
			// Nothing else runs until Check_LightTest_Init has set the reference baseline.
			if (!Check_LightTest_Init())
				return;

			//Skip DUT percent checking if ref sensor has problem
			bool RefError = !Check_Ref_Percent_Base(0.05);

			//Check for DUT replacement by testing ID register
			bool DUT_Good = Check_DUT_ID();

			// OPEN_DOOR waits for the reference to leave its baseline and for the DUT to stop
			// answering. REPLACE_DUT waits for a new DUT. CLOSE_DOOR waits for the door and valid
			// DUT data. TESTING waits out the delay and a stable DUT, then logs and returns to
			// OPEN_DOOR.
			switch (AutoState)
			{
				case AutoStates.OPEN_DOOR:
					labAutoState.Text = "Open Door, Remove DUT";
					// While the reference still matches its baseline, the door is taken as closed
					// and nothing more is checked.
					if(!RefError)
						return;
					if (DUT_Good) //if DUT removed start check for replacement
						break;
					AutoState = AutoStates.REPLACE_DUT;
					break;
				case AutoStates.REPLACE_DUT:
					labAutoState.Text = "Replace DUT";
					if (!DUT_Good) //wait for DUT replacement
						break;

					// The reference's registers are copied onto the new DUT. The half-second sleep
					// blocks the UI thread before the state moves on.
					if (Sensor1_Ref)
						this.bSyncPort1_2.PerformClick();
					else
						this.bSyncPort2_1.PerformClick();
					Thread.Sleep(500);
					AutoState = AutoStates.CLOSE_DOOR;
					break;
				case AutoStates.CLOSE_DOOR:
					labAutoState.Text = "Close_Door";
					if (!DUT_Good) //wait for door closure
						break;
					// When the DUT's clear value is 0, Check_DUT_Data also re-syncs the DUT, so a
					// later call can pass.
					if (!Check_DUT_Data())  //Check for proper DUT inserment
						break;
					if (RefError)
						break;
					Thread.Sleep(500);
					mLightTest_Delay = 4; //wait about 2s for the lights to match
					AutoState = AutoStates.TESTING;
					break;
				case AutoStates.TESTING:
					labAutoState.Text = "Testing";
					if (LightTest_Delay()) //wait for the sensor to collect data
						break;
					// A reference error here means the door was opened mid-test. The state stays
					// TESTING.
					if (RefError)
					{
						nFinished.Text = "Door Opened";
						break;
					}
					if (!Check_DUT_1Percent(5)) //wait 1% for first 5 samples
						break;
					Log_LightTest();
					AutoState = AutoStates.OPEN_DOOR;
					break;
			}
		}

		private void Log_LightTest()
		{
			// Exactly one light-type button is clicked, with LED when neither fluorescent nor
			// incandescent is checked. Each of these buttons arms logging through
			// TriggerLogSample.
			if (rbAutoFluor.Checked)
				this.bFluorescent.PerformClick();
			else if (rbAutoIncan.Checked)
				this.bIncandescent.PerformClick();
			else
				this.bLogLED.PerformClick();
		}

		/// <summary>
		/// Returns true while counting down, one step per call. For example, the 4 set in
		/// CLOSE_DOOR gives four true results and then false.
		/// </summary>
		private bool LightTest_Delay()
		{
			if (mLightTest_Delay != 0)
			{
				mLightTest_Delay -= 1;
				return true;
			}
			return false;
		}

		private bool Check_LightTest_Init()
		{
			// A nonzero baseline means initialization is already done.
			if (mBase_SensorRef != 0)
				return true;

			//Time between changes
			if (mLightTest_Delay != 0)
			{
				mLightTest_Delay -= 1;
				return false;
			}

			// The baseline is taken once the reference's last five clear readings have 3·stdev/avg
			// of 1% or less. For example, an average of 1000 with stdev 3 gives 0.009 and passes.
			double avg=0;
			if (!Check_Ref_Percent(5, 0.01, ref avg))
				return false;

			mBase_SensorRef = avg;
			nRefBase.Text = mBase_SensorRef.ToString();
			AutoState = AutoStates.OPEN_DOOR;
			// Logs the first sample with only the reference device in place.
			Log_LightTest();
			return true;
		}

		private bool Check_DUT_1Percent(int count)
		{
			return Check_DUT_Percent(count, 0.01);
		}

		private bool Check_DUT_Percent(int count, double percent)
		{
			sStats stats = new sStats();

			if (Sensor1_Ref)
				mTCS3772_Sensor2.Calc_Stats(count, mTCS3772_Sensor2.m_Clear_Index, mTCS3772_Sensor2.m_Clear_Arr, ref stats);
			else
				mTCS3772_Sensor1.Calc_Stats(count, mTCS3772_Sensor1.m_Clear_Index, mTCS3772_Sensor1.m_Clear_Arr, ref stats);

			// A zero average means no usable data and counts as unstable.
			if (stats.Avg == 0)
				return false;

			// Stability is three standard deviations relative to the mean. A failing ratio is
			// shown in nFinished.
			double value = (double)3 * stats.Stdev / (double)stats.Avg;
			if (value > percent)
			{
				nFinished.Text = "DUT avg = " + value.ToString();
				return false;
			}
			return true;
		}

		private bool Check_Ref_1Percent(int count)
		{
			double avg=0;
			return Check_Ref_Percent(count, 0.01, ref avg);
		}

		private bool Check_Ref_Percent(int count, double percent, ref double avg)
		{
			sStats stats = new sStats();

			if (Sensor1_Ref)
				mTCS3772_Sensor1.Calc_Stats(count, mTCS3772_Sensor1.m_Clear_Index, mTCS3772_Sensor1.m_Clear_Arr, ref stats);
			else
				mTCS3772_Sensor2.Calc_Stats(count, mTCS3772_Sensor2.m_Clear_Index, mTCS3772_Sensor2.m_Clear_Arr, ref stats);

			if (stats.Avg == 0)
				return false;

			double value = (double)3 * stats.Stdev / (double)stats.Avg;
			if (value > percent)
				return false;
			// avg is written only when the check passes; otherwise the caller's value is left as
			// it was.
			avg = stats.Avg;
			return true;
		}

		private bool Check_Ref_Percent_Base(double acc)
		{
			double err = Check_Ref_Err();
			if (err > acc)
				return false;
			return true;
		}

		private double Check_Ref_Err()
		{
			double avg = Get_Last_Ref_Avg(5);
			// The relative deviation of the latest five-sample average from the baseline. For
			// example, a baseline of 1000 and an average of 940 give 0.06, which exceeds the 0.05
			// that Do_LightTest allows.
			double err = 1 - avg/mBase_SensorRef;
			if (err < 0)
				err = -err;
			return err;
		}

		private double Get_Last_Ref_Avg(int count)
		{
			sStats stats = new sStats();

			// The stats come from the reference sensor's clear-channel buffer at its current
			// index.
			if (Sensor1_Ref)
				mTCS3772_Sensor1.Calc_Stats(count, mTCS3772_Sensor1.m_Clear_Index, mTCS3772_Sensor1.m_Clear_Arr, ref stats);
			else
				mTCS3772_Sensor2.Calc_Stats(count, mTCS3772_Sensor2.m_Clear_Index, mTCS3772_Sensor2.m_Clear_Arr, ref stats);

			return stats.Avg;
		}

		private bool Check_DUT_Data()
		{
			uint cle = 0;
			// Reads the DUT chip, the one not marked as the reference.
			if (Sensor1_Ref)
				cle = Chip2.Device.Clear;
			else
				cle = Chip1.Device.Clear;

			if (cle != 0)
				return true;

			//force a conversion start
			if (Sensor1_Ref)
				this.bSyncPort1_2.PerformClick();
			else
				this.bSyncPort2_1.PerformClick();
			return false;
		}

		private bool Check_DUT_ID()
		{
			byte r = 0;
			if (Sensor1_Ref)
				r = mTCS3772_Sensor2.HAL_Dev_Get_ID(ref Chip2.Device);
			else
				r = mTCS3772_Sensor1.HAL_Dev_Get_ID(ref Chip1.Device);

			// An ID of 0xFF is treated as no device answering, the same rule bStartTest_Click uses
			// to find the populated port.
			if (r == 0xFF)
				return false;

			return true;
		}

		private void bPause_Click(object sender, EventArgs e)
		{
			if (timer1.Enabled)
				this.timer1.Enabled = false;
			else
				this.timer1.Enabled = true;
		}

		private void bSyncPort2_1_Click(object sender, EventArgs e)
		{
			byte[] byte_array = new byte[65];

			// Reads 32 registers from sensor 2 but copies only registers 0 to 15 to sensor 1, one
			// byte write at a time.
			mTCS3772_Sensor2.HAL_I2C_ReadRegBytes(0,32,byte_array);	//read crossbow module I2C register
			for (byte i=0; i < 16; i++)
			{
				mTCS3772_Sensor1.HAL_I2C_WriteRegByte(i, byte_array[i]);
			}
		}

		private void bSyncPort1_2_Click(object sender, EventArgs e)
		{
			byte[] byte_array = new byte[65];

			// Mirror of bSyncPort2_1_Click: registers 0 to 15 of sensor 1 are copied to sensor 2.
			mTCS3772_Sensor1.HAL_I2C_ReadRegBytes(0,32,byte_array);	//read crossbow module I2C register
			for (byte i=0; i < 16; i++)
			{
				mTCS3772_Sensor2.HAL_I2C_WriteRegByte(i, byte_array[i]);
			}
		}

		private int GetPosIntVal(string str)
		{
			int val=0;
			// Text that does not parse, or that parses as negative, gives 0.
			if (!int.TryParse(str, out val))
				val=0;
			if (val<0)
				val=0;

			return val;
		}

		private void bInitPort12_Click(object sender, EventArgs e)
		{
			this.Init_Functional();
		}

		private void bFluorescent_Click(object sender, EventArgs e)
		{
			TriggerLogSample("Fluorescent");
		}

		private void bIncandescent_Click(object sender, EventArgs e)
		{
			TriggerLogSample("Incandescent");
		}

		private void bLogLED_Click(object sender, EventArgs e)
		{
			TriggerLogSample("LED");
		}

		private void TriggerLogSample(string str)
		{
			// The prefix records the light type. Setting m_SkipCount to 4 and enabling the log
			// arms a sample.
			mCommentPrefix = str + "_";
			m_SkipCount = 4;
			m_Log_Enable = true;
			nFinished.Text = "Started";
		}


		private void cTwoPortLuxColor_FORM_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Each instrument is shut down only if it opened without error. The power supply
			// output goes to 0 and back to local before closing, and the lux meter is stopped.
			// After that, bf is told this form closed, if it is set.
			if (!mPSError)
			{
				mPS.Set_Output(0);
				mPS.Local();
				mPS.Close();
			}
			if (!mLuxMeterError)
				mLuxMeter.Stop();
			if (bf != null)
				bf(this);
        }

		private void rbAutoFluor_CheckedChanged(object sender, EventArgs e)
		{
			nData.Text = "Fluor";
		}

		private void rbAutoIncan_CheckedChanged(object sender, EventArgs e)
		{
			nData.Text = "Incand";
		}

		private void rbAutoLED_CheckedChanged(object sender, EventArgs e)
		{
			nData.Text = "LED";
		}

		private void Stop_LightTest()
		{
			mLightTest = false;
			mBase_SensorRef = 0;
			labAutoState.Text = "Test Stopped";
			nRefBase.Text  = "";
		}

		private void bStartTest_Click(object sender, EventArgs e)
		{
			// Stopping saves the collected log under the LightTest tag. Starting resets the log,
			// picks the reference port and lets Check_LightTest_Init begin.
			if (mLightTest)
			{
				this.bStartTest.Text = "Start";
				this.Stop_LightTest();
				this.Save_Log_Data("LightTest");
			}
			else
			{
				Reset_Log(m_Log_Enable);
				this.bStartTest.Text = "Stop";
				if (rbAutoFluor.Checked)
					nData.Text = "Fluor";
				if (rbAutoIncan.Checked)
					nData.Text = "Incand";
				if (rbAutoLED.Checked)
					nData.Text = "LED";

				// The door must be closed with only the reference device inserted, so exactly one
				// port should answer.
				MessageBox.Show("Close the door with Ref device only before pressing OK");

				byte Id1 = mTCS3772_Sensor1.HAL_Dev_Get_ID(ref Chip1.Device);
				byte Id2 = mTCS3772_Sensor2.HAL_Dev_Get_ID(ref Chip2.Device);

				if (Id1 == 0xFF && Id2 == 0xFF)
				{
					MessageBox.Show("Ref device not working properly, reset device and try again");
					return;
				}

				// The port whose ID is not 0xFF becomes REF and the other becomes DUT. If neither
				// answers, or both do, the start is aborted.
				if (Id1 != 0xFF && Id2 == 0xFF)
				{
					gbMOD_A.Text = "REF";
					gbMOD_B.Text = "DUT";
					Sensor1_Ref = true;
				}
				else if (Id1 == 0xFF && Id2 != 0xFF)
				{
					gbMOD_A.Text = "DUT";
					gbMOD_B.Text = "REF";
					Sensor1_Ref = false;
				}
				else
				{
					MessageBox.Show("Both device populated, remove DUT and try again");
					return;
				}
				mLightTest = true;
				// Check_LightTest_Init counts down these two calls before it looks for a baseline.
				// The baseline is cleared so that the search happens.
				mLightTest_Delay = 2;
				mBase_SensorRef = 0;
			}			
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Both chips share the auto-gain flag, though Do_Color_Functional reads only chip 1's
			// copy.
			Chip1.APP_Color_Setup.Auto_Gain_Enable = checkBox1.Checked;
			Chip2.APP_Color_Setup.Auto_Gain_Enable = checkBox1.Checked;
		}

		private void bLuxTest_Click(object sender, EventArgs e)
		{
			// The button stays disabled until LuxTestClosing turns it back on, so only one test
			// form can be open.
			bLuxTest.Enabled = false;
			mLuxTestForm = new cTwoPortLuxColorTest_FORM(
				new cTwoPortLuxColorTest_FORM.EventCallBack(this.StartLuxTest),
				new cTwoPortLuxColorTest_FORM.EventCallBack(this.StopLuxTest),
				new cTwoPortLuxColorTest_FORM.EventCallBack(this.LuxTestClosing));
			mLuxTestForm.Show();
		}

		private void StartLuxTest()
		{
			// Logging is reset and left off. The lux levels are copied from the test form, and the
			// test starts at NEED_DUT with index 0 and no mask.
			Reset_Log(false);
			nData.Text = "LED";
			mLuxList = (int[])mLuxTestForm.LuxList.ToArray(typeof(int));
			mLuxListIndex = 0;
			mMaskInPlace = false;
			mLuxTestState = LuxTestStates.NEED_DUT;
		}

		private void StopLuxTest()
		{
			// The power supply output goes to 0 and back to local control whenever the test stops
			// or its form closes.
			mPS.Set_Output(0);
			mPS.Local();
			mLuxTestState = LuxTestStates.NONE;
		}

		private void LuxTestClosing()
		{
			mPS.Set_Output(0);
			mPS.Local();
			mLuxTestState = LuxTestStates.NONE;
			bLuxTest.Enabled = true;
		}
	}
}
