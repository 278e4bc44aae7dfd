#pragma warning disable 108
#pragma warning disable 114

namespace DigitalLightSensor
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Windows.Forms.DataVisualization;
	using System.Windows.Forms.DataVisualization.Charting;
	using System.Runtime.InteropServices;
	using lanvoVel.APIStructures;
	
	public partial class cTCS3772_FORM : global::System.Windows.Forms.Form, IChildClosing
	{

		private void bALS_T20_Click(object sender, global::System.EventArgs e)
		{
			uint Limit = this.Chip.Device.Clear;
			uint Limit2 = Limit - (Limit >> 2);
			uint Limit1 = Limit + (Limit >> 2);
			uint Max = this.mTCS3772_Sensor.APP_DEV_Get_Max_Color_Count(ref this.Chip);
			if (Limit1 > Max)
				Limit1 = Max;
			this.mTCS3772_Sensor.HAL_Dev_Set_Color_Threshold(ref this.Chip.Device, (ushort) Limit1, (ushort) Limit2);
			this.tAIHT.Text = Limit1.ToString();
			this.tAILT.Text = Limit2.ToString();
			this.nRegAILTL.Value = (decimal) (Limit2 & 0xff);
			this.nRegAILTH.Value = (decimal) (Limit2 >> 8);
			this.nRegAIHTL.Value = (decimal) (Limit1 & 0xff);
			this.nRegAIHTH.Value = (decimal) (Limit1 >> 8);

			if (this.Chip.Device.APers == 0)
			{
				this.mTCS3772_Sensor.HAL_Dev_Set_APers(ref this.Chip.Device, 1);
				this.nRegAPERS.Value = 1;
			}
			this.mTCS3772_Sensor.HAL_Dev_Clear_Color_Interrupt();
		}

		private void bProx_T20_Click(object sender, global::System.EventArgs e)
		{
			this.ProxSet_Stdev(6);
			uint Limit1 = this.m_Prox_Release_Threshold;
			uint Limit2 = this.m_Prox_Detect_Threshold;
			this.mTCS3772_Sensor.HAL_Dev_Set_Prox_Threshold(ref this.Chip.Device, (ushort) Limit2, (ushort) Limit1);
			this.tPIHT.Text = Limit2.ToString();
			this.tPILT.Text = Limit1.ToString();
			this.nRegPILTL.Value = (decimal) (Limit1 & 0xff);
			this.nRegPILTH.Value = (decimal) (Limit1 >> 8);
			this.nRegPIHTL.Value = (decimal) (Limit2 & 0xff);
			this.nRegPIHTH.Value = (decimal) (Limit2 >> 8);

			if (this.Chip.Device.PPers == 0)
			{
				this.mTCS3772_Sensor.HAL_Dev_Set_PPers(ref this.Chip.Device, 1);
				this.nRegPPERS.Value = 1;
			}
			this.mTCS3772_Sensor.HAL_Dev_Clear_Prox_Interrupt();
		}

		private void nAGainX_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.mTCS3772_Sensor.HAL_Dev_Set_Color_xGain(ref this.Chip.Device, (byte) this.m_Util.Convert2UInt16(this.nRegAGAIN_X.Text));
			this.Reg_ALSGain_Changed();
		}


		private void Init_Functional()
		{
			timer1.Enabled = false;

			Tabs.SelectedTab = tabInputFunctional;
			tabOutput.SelectedTab = tabOutputFunctional;

			ALSTime_Changed_Functional();
			ALSGain_Changed_Functional();
			WaitTime_Changed_Functional();
			ProxDiode_Changed_Functional();
			ProxPower_Changed_Functional();

			this.mTCS3772_Sensor.HAL_Dev_Set_Prox_xGain(ref this.Chip.Device, 1);
			mTCS3772_Sensor.HAL_Dev_Set_Wait_Long(ref this.Chip.Device, 0);
			this.Chip.APP_Color_Setup.Auto_Gain_Enable = false;
			this.Update_Prox_Thresholds();
			timer1.Enabled = true;
		}


		private void Do_Color_Functional()
		{
			this.nFcnChCValue.Text = this.Chip.Device.Clear.ToString();
			this.nFcnChRValue.Text = this.Chip.Device.Color.Red.ToString();
			this.nFcnGreen.Text = this.Chip.Device.Color.Green.ToString();
			this.nFcnBlue.Text = this.Chip.Device.Color.Blue.ToString();
			this.Display_LUX_Functional();
		}
		private void Do_Prox_Functional()
		{
			try 
			{
				this.nFcnProxValue.Text = this.Chip.Device.Prox.ToString();
				var avg = (double) this.mTCS3772_Sensor.m_Last_ProxStats.Avg;
				this.nFcnProxAvg.Text = "ProxAvg = " + avg.ToString("F0");
				this.nFcnStdev.Text = "Stdev = " + this.mTCS3772_Sensor.m_Last_ProxStats.Stdev.ToString("F1");
				var Shift = 10 - this.m_Util.Convert2Int32(this.cbProxTrunc.Text);
				this.nFcnProxTrunc.Text = ((int) avg >> Shift).ToString();

				var E = mTCS3772_Sensor.m_Last_ProxStats.Avg;
				if (E > this.m_Prox_Detect_Threshold)
					this.nFcnProxDetect.BackColor = Color.Red;
				if (E < this.m_Prox_Release_Threshold)
					this.nFcnProxDetect.BackColor = Color.White;
				if ((E < m_Prox_Detect_Threshold) && (E > m_Prox_Release_Threshold))
					this.nFcnMotionDetect.BackColor = Color.White;
				else
					this.nFcnMotionDetect.BackColor = Color.Yellow;
			}
			catch {}
		}
		
		private void Display_LUX_Functional()
		{
			if (this.mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3471 || this.mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771)
				return;
			var lux =  this.Chip.APP_Color_Data.mLux / 1000.0;
			this.nFcnLUX1.Text = lux.ToString("F1");
			this.nFcnCCT.Text = this.Chip.APP_Color_Data.CT.ToString("F0");
			this.nFcnRatio.Text = this.Chip.APP_Color_Data.Clear_Ratio100.ToString("F3") + "%";
			this.nFcnSat.Text = this.Chip.APP_Color_Data.Saturation100.ToString("F3") + "%";
			
			if (lux > 255)
				lux = 255;

			this.btnLUX.BackColor = this.m_Util.Set_Gray((uint) lux);
			this.Saturated_Text();
		}

		private void bManualStep_Click(object sender, System.EventArgs e)
		{
			this.LinAct.StepLinearActuator();
		}

		private void ALSGain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ALSGain_Changed_Functional();
		}

		private void ALSGain_Changed_Functional()
		{
			this.mTCS3772_Sensor.HAL_Dev_Set_Color_xGain(ref this.Chip.Device, (byte) this.m_Util.Convert2UInt16(this.nFcnALSGain.Text));
		}


		private void ALSTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ALSTime_Changed_Functional();
		}

		private void ALSTime_Changed_Functional()
		{
			var ALS_Time = 1000.0 * this.m_Util.Convert2Double(this.nFcnALSTime.Text);
			this.mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref this.Chip, (uint) ALS_Time);
			this.nFcnATime.Text = ((double) this.mTCS3772_Sensor.APP_DEV_Get_ALS_Time_us(ref this.Chip) / 1000).ToString() + " ms";

			var t1 = (double) (this.mTCS3772_Sensor.APP_DEV_Get_Prox_Time_us(ref this.Chip) + this.mTCS3772_Sensor.APP_DEV_Get_Prox_Pulse_us(ref this.Chip)) / 1000;
			this.nFcnProxTime.Text = t1.ToString("F2") + " ms";
			this.Reset_Timer();
		}

		private void WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.WaitTime_Changed_Functional();
		}

		private void WaitTime_Changed_Functional()
		{
			var Wait_Time = 1000.0 * this.m_Util.Convert2Double(this.nFcnWaitTime.Text);
			this.mTCS3772_Sensor.APP_DEV_Set_Wait_Time_us(ref this.Chip, (uint) Wait_Time);
			this.nFcnWTime.Text = ((double) this.mTCS3772_Sensor.APP_DEV_Get_Wait_Time_us(ref this.Chip) / 1000).ToString() + " ms";
			this.Reset_Timer();
		}

		private void nFcnProxPower_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ProxPower_Changed_Functional();
		}

		private void ProxPower_Changed_Functional()
		{
			this.Set_ProxPower((byte) this.nFcnProxPower.SelectedIndex);
			var t1 = (double) (this.mTCS3772_Sensor.APP_DEV_Get_Prox_Time_us(ref this.Chip) + this.mTCS3772_Sensor.APP_DEV_Get_Prox_Pulse_us(ref this.Chip)) / 1000;
			this.nFcnProxTime.Text = t1.ToString("F2") + " ms";
			this.Reset_Timer();
		}

		private void Set_ProxPower(byte index)
		{
			this.mTCS3772_Sensor.Set_Prox_Power2(ref this.Chip, index);
			this.nFcnProxPower.SelectedIndex = (int) index;
		}


		private void nFcnProxDiode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ProxDiode_Changed_Functional();
		}

		private void ProxDiode_Changed_Functional()
		{
			this.mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref this.Chip.Device, (byte) this.nFcnProxDiode.SelectedIndex);
		}

		private void sldrProxRelease_Scroll(object sender, System.EventArgs e)
		{
			this.m_Prox_Release_Threshold = (uint) this.sldrProxRelease.Value;
			this.Update_Prox_Thresholds();
		}

		private void sldrProxDetect_Scroll(object sender, System.EventArgs e)
		{
			this.m_Prox_Detect_Threshold = (uint) this.sldrProxDetect.Value;
			this.Update_Prox_Thresholds();
		}

		private void Update_Prox_Thresholds()
		{
			if (this.m_Prox_Detect_Threshold > this.m_Max_Prox_Threshold)
				this.m_Prox_Detect_Threshold = this.m_Max_Prox_Threshold;

			if (this.m_Prox_Release_Threshold > this.m_Max_Prox_Threshold)
				this.m_Prox_Release_Threshold = this.m_Max_Prox_Threshold;

			if (this.m_Prox_Detect_Threshold < 1)
				this.m_Prox_Detect_Threshold = 1;
			if (this.m_Prox_Release_Threshold < 1)
				this.m_Prox_Release_Threshold = 1;

			this.lProxDetectThresh.Text = this.m_Prox_Detect_Threshold.ToString();
			this.lProxReleaseThresh.Text = this.m_Prox_Release_Threshold.ToString();
			this.sldrProxDetect.Value = (int) this.m_Prox_Detect_Threshold;
			this.sldrProxRelease.Value = (int) this.m_Prox_Release_Threshold;
		}
		
		private void ProxSet_Stdev(int stdev)
		{
			var Avg = (double) this.mTCS3772_Sensor.m_Last_ProxStats.Avg;
			var Sigma = (double) this.mTCS3772_Sensor.m_Last_ProxStats.Stdev * stdev;
			var Samples = Math.Sqrt(mTCS3772_Sensor.SAMPLES);
			Sigma = Sigma / Samples;
			this.m_Prox_Detect_Threshold = (uint) (Avg + Sigma);

			if (this.m_Prox_Detect_Threshold > this.m_Max_Prox_Threshold)
				this.m_Prox_Detect_Threshold = this.m_Max_Prox_Threshold;

			if (Sigma > Avg)
				this.m_Prox_Release_Threshold = 0;
			else
				this.m_Prox_Release_Threshold = (uint) (Avg - Sigma);
			this.Update_Prox_Thresholds();
		}
		
		private void nFcnProxSet_Click(object sender, System.EventArgs e)
		{
			this.ProxSet_Stdev(this.cbStdevSelect.SelectedIndex + 1);
		}

		public void Do_Histogram()
		{
			var avg = (double) this.mTCS3772_Sensor.m_Last_ProxStats.Avg;
			var stdev = (double) this.mTCS3772_Sensor.m_Last_ProxStats.Stdev;
			this.nStdev.Text = "Stdev = " + stdev.ToString("F1");
			if (this.mHisto_Mode)
			{
				hProx_Max = this.mTCS3772_Sensor.m_Last_ProxStats.Max;
				hProx_Min = this.mTCS3772_Sensor.m_Last_ProxStats.Min;
			}
			else
			{
				if (hProx_Min > this.Chip.Device.Prox)
					hProx_Min = this.Chip.Device.Prox;
				if (hProx_Max < this.Chip.Device.Prox)
					hProx_Max = this.Chip.Device.Prox;
			}
			this.nHistoProx.Text = avg.ToString("F0");
			this.nHistoNumStdev.Text = "#Stdev = " + ((this.hProx_Max - this.hProx_Min) / stdev).ToString("F1");
			this.nHistoMax.Text = this.hProx_Max.ToString();
			this.nHistoMin.Text = this.hProx_Min.ToString();
			this.nHistoMaxMin.Text = "Max-Min = " + (this.hProx_Max - this.hProx_Min);
			if (mTCS3772_Sensor.m_Prox_Index < mTCS3772_Sensor.SAMPLES)
				return;

			// Histogram must be run after each SAMPLES.  Don't do it each new data point
			int[] Prox_Arr = null;
			this.mTCS3772_Sensor.Gen_Prox_Arr(this.mTCS3772_Sensor.m_Prox_Index, ref Prox_Arr);
			var Max = Math.Min((int) this.Chip.Device.Prox_xTime * 1024 - 1, 65535);

			if (this.mHisto_Mode)
				this.m_Histo.Gen_Histogram(0, Max, this.m_Prox_Detect_Threshold, this.m_Prox_Release_Threshold, this.mTCS3772_Sensor.SAMPLES, Prox_Arr);
			else this.m_Histo.Gen_Histogram1(0, Max, Prox_Arr[0]);
			this.m_Histo.Paint_Histogram(this.m_OffScreenHistoBM);

			try 
			{
				this.m_HistoScreen.DrawImage(this.m_OffScreenHistoBM, 0, 0);
				if (this.mTCS3772_Sensor.m_Last_ProxStats.Avg > this.m_Prox_Detect_Threshold)
					this.bHistoProxEvent.BackColor = Color.Red;
				if (this.mTCS3772_Sensor.m_Last_ProxStats.Avg < this.m_Prox_Release_Threshold)
					this.bHistoProxEvent.BackColor = Color.White;
			}
			catch {}
		}

		private void bHistoClear_Click(object sender, System.EventArgs e)
		{
			this.hProx_Min = (int) this.m_Max_Prox_Threshold;
			hProx_Max = 0;
			this.m_Histo.Clear_Hist();
		}

		private void bMode_Click(object sender, System.EventArgs e)
		{
			hProx_Min = (int) this.m_Max_Prox_Threshold;
			hProx_Max = 0;
			mHisto_Mode = !mHisto_Mode;
			this.m_Histo.Clear_Hist();
		}

		private void cbHistBuckets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.m_Histo.Set_Histo_Buckets(this.m_Util.Convert2Int32(this.cbHistBuckets.Text));
		}

		private void bLog_Click(object sender, System.EventArgs e)
		{
			this.Save_Log_Data("Log");
		}

		private void Save_Log_Data(string test)
		{
			timer1.Enabled = false;
			var str = new System.Collections.ArrayList();
			this.mTCS3772_Sensor.Color_Prox_Data_to_Text(ref this.Chip, this.m_Log_Index, ref str, true);

			if (m_Log_LuxMeter)
				this.Add_LuxMeter(this.m_Log_Index, ref str);

			var comments = m_Util.ReplaceInvalidFileNameChars(this.nComments.Text);
			var Filename = this.mTCS3772_Sensor.Get_PartName() + "_" + comments + "_" + test + "_" + DateTime.Now.ToString("hh#mm#ss");
			this.m_Util.Print_String_Array_CSV(Filename, str);

			if (!(this.m_Log_Index < this.mTCS3772_Sensor.userLogMax))
				this.Reset_Log();
			timer1.Enabled = true;
		}

		private void Add_LuxMeter(int count, ref System.Collections.ArrayList str)
		{
			str[0] += ",LuxMeter";
			for (int i = 0; i < count; i++)
				str[i + 1] += "," + this.LuxMeter_Log[i].ToString();
		}

		private void cbLogSamples_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.LogSamples_Changed();
		}

		private void LogSamples_Changed()
		{
			this.mTCS3772_Sensor.userLogMax = this.m_Util.Convert2Int32(this.cbLogSamples.Text);
			if (this.mTCS3772_Sensor.userLogMax > this.mTCS3772_Sensor.LOGMAX)
				this.mTCS3772_Sensor.userLogMax = this.mTCS3772_Sensor.LOGMAX;
			if (!(this.m_Log_Index < this.mTCS3772_Sensor.userLogMax))
				this.Reset_Log();
		}

		private void cbLogSamples_TextUpdate(object sender, System.EventArgs e)
		{
			this.LogSamples_Changed();
		}

		private void toggleStartStopBtn()
		{
			m_Log_Enable = !m_Log_Enable;
			this.UpdateStartStopButton();
		}

		private void UpdateStartStopButton()
		{
			if (m_Log_Enable)
				this.bStartStopLog.Text = "Stop";
			else
				this.bStartStopLog.Text = "Start";
		}

		private void bStartStopLog_Click(object sender, System.EventArgs e)
		{
			this.toggleStartStopBtn();
			this.nPressStartToBegin.Text = "";
		}

		private void bClearLog_Click(object sender, System.EventArgs e)
		{
			this.Reset_Log(this.m_Log_Enable);
		}
		private void Reset_Log()
		{
			this.Reset_Log(this.m_Log_Enable);
		}

		private void Reset_Log(bool enable)
		{
			this.m_Scope.Clear_All_Waves();
			this.m_Log_Index = 0;
			this.m_SkipCount = 0;
			this.nLogCount.Text = this.m_Log_Index.ToString();
			this.mTCS3772_Sensor.m_LogStart = System.DateTime.Now;
			this.m_Log_Enable = enable;
			this.mTCS3772_Sensor.m_Prox_Index = 0;
			this.UpdateStartStopButton();
		}

		private void bLED_Click(object sender, System.EventArgs e)
		{
			this.LED_On(this.bLED.Text == "LED On");
		}

		private void LED_On(bool state)
		{
			if (state == false)
			{
				this.bLED.Text = "LED On";
				this.mTCS3772_Sensor.LedState(false);
			}
			else
			{
				this.bLED.Text = "LED Off";
				this.mTCS3772_Sensor.LedState(true);
			}
		}

		private void bDB_LED_Click(object sender, System.EventArgs e)
		{
			this.DB_LED_On(this.bDB_LED.Text == "LED On");
		}

		private void DB_LED_On(bool state)
		{
			if (state == false)
			{
				this.bDB_LED.Text = "LED On";
				this.mTCS3772_Sensor.Set_Port_Out_HID1(true);
			}
			else
			{
				this.bDB_LED.Text = "LED Off";
				this.mTCS3772_Sensor.Set_Port_Out_HID1(false);
			}
		}

		private void Update_Plot_Data()
		{
			int j = this.m_Plot_Width;
			int i;
			
			if (this.m_Log_Index > j)
			{
				for (int count = this.m_Log_Index - 1; count > this.m_Log_Index - j - 1; count--)
				{
					int index = count % this.m_Plot_Width;
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Clear_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.Device.Clear);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Red_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.Device.Color.Red);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Green_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.Device.Color.Green);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Blue_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.Device.Color.Blue);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Prox_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.Device.Prox);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_ProxStdev_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].ProxStdev);
					if (this.m_Lux_Flag)
						this.m_Scope.Replace_Point_Wave(this.m_Plot_Lux_Wave, index, this.mTCS3772_Sensor.m_LogArr[count].Chip.APP_Color_Data.mLux / 1000.0);
				}
			}
			
			else
			{
				for (i = 0; i < this.m_Log_Index; i++)
				{
					int index = i;
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Clear_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.Device.Clear);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Red_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.Device.Color.Red);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Green_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.Device.Color.Green);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Blue_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.Device.Color.Blue);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_Prox_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.Device.Prox);
					this.m_Scope.Replace_Point_Wave(this.m_Plot_ProxStdev_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].ProxStdev);
					if (this.m_Lux_Flag)
						this.m_Scope.Replace_Point_Wave(this.m_Plot_Lux_Wave, index, this.mTCS3772_Sensor.m_LogArr[index].Chip.APP_Color_Data.mLux / 1000.0);
				}
			}
		}

		private void cbLuxScale_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.Check_Lux_Scale();
		}

		private void Check_Lux_Scale()
		{
			var index = this.cbLuxScale.SelectedIndex;
			if (index == 0)
			{
				this.m_Scope.Enable_Wave(this.m_Plot_Lux_Wave, false);
				return;
			}

			this.m_Scope.Enable_Wave(this.m_Plot_Lux_Wave, true);
			if (index == 1)
				this.m_Plot_Lux_Scale = 1.0;
			else if (index == 2)
				this.m_Plot_Lux_Scale = 10.0;
			else if (index == 3)
				this.m_Plot_Lux_Scale = 100.0;
			else if (index == 4)
				this.m_Plot_Lux_Scale = 0.1;
			else
				this.m_Plot_Lux_Scale = 0.01;
		}
		private void Stop_All_Waves()
		{
			this.m_Scope.Enable_Wave(this.m_Plot_Prox_Wave, false);
			this.m_Scope.Enable_Wave(this.m_Plot_ProxStdev_Wave, false);
		}

		private void cbProxScale_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.Check_Prox_Scale();
		}

		private void Check_Prox_Scale()
		{
			var index = this.cbProxScale.SelectedIndex;
			if (index == 0)
			{
				this.Stop_All_Waves();
			}
			else if (index == 1)
			{
				this.Stop_All_Waves();
				this.m_Scope.Enable_Wave(this.m_Plot_Prox_Wave, true);
				this.m_Plot_Prox_Scale = 1.0;
			}
			else if (index == 2)
			{
				this.Stop_All_Waves();
				this.m_Scope.Enable_Wave(this.m_Plot_Prox_Wave, true);
				this.m_Plot_Prox_Scale = 10.0;
			}
			else if (index == 3)
			{
				this.Stop_All_Waves();
				this.m_Scope.Enable_Wave(this.m_Plot_ProxStdev_Wave, true);
				this.m_Plot_Prox_Scale = 10.0;
			}
		}

		private void cbRedScale_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.Check_RGB_Scale();
		}

		private void Check_RGB_Scale()
		{
			var index = this.cbRGBScale.SelectedIndex;
			if (index == 0)
			{
				this.m_Scope.Enable_Wave(this.m_Plot_Red_Wave, false);
				this.m_Scope.Enable_Wave(this.m_Plot_Green_Wave, false);
				this.m_Scope.Enable_Wave(this.m_Plot_Blue_Wave, false);
				return;
			}
			
			this.m_Scope.Enable_Wave(this.m_Plot_Red_Wave, true);
			this.m_Scope.Enable_Wave(this.m_Plot_Green_Wave, true);
			this.m_Scope.Enable_Wave(this.m_Plot_Blue_Wave, true);
			if (index == 1)
				this.m_Plot_RGB_Scale = 1.0;
			else if (index == 2)
				this.m_Plot_RGB_Scale = 10.0;
			else if (index == 3)
				this.m_Plot_RGB_Scale = 0.1;
			else
				this.m_Plot_RGB_Scale = 0.015384615384615385;
		}


		private void cbClearScale_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.Check_Clear_Scale();
		}

		private void Check_Clear_Scale()
		{
			var index = this.cbClearScale.SelectedIndex;
			if (index == 0)
			{
				this.m_Scope.Enable_Wave(this.m_Plot_Clear_Wave, false);
				return;
			}
			
			this.m_Scope.Enable_Wave(this.m_Plot_Clear_Wave, true);
			if (index == 1)
				this.m_Plot_Clear_Scale = 1.0;
			else if (index == 2)
				this.m_Plot_Clear_Scale = 10.0;
			else if (index == 3)
				this.m_Plot_Clear_Scale = 0.1;
			else
				this.m_Plot_Clear_Scale = 0.015384615384615385;
		}
		
		public void Do_Pulse_Distance_Test()
		{
			if (this.mTCS3772_Sensor.m_Prox_Index == this.mTCS3772_Sensor.SAMPLES)
			{
				this.mTCS3772_Sensor.Log_Data(ref this.Chip, this.m_Log_Index++, this.nData.Text, this.nComments.Text, "Prox_Distance_Test", 0.0, 0.0);
				this.nLogCount.Text = this.m_Log_Index.ToString();
				TimeSpan Diff = DateTime.Now - this.mTCS3772_Sensor.m_LogStart;
				this.nTimeSpan.Text = Diff.TotalMinutes.ToString("F3") + " Minutes";
				this.mTCS3772_Sensor.m_Prox_Index = 0;

				bool found = this.mTCS3772_Sensor.Next_Prox_Power2(ref this.Chip, false);
				if (this.mTCS3772_Sensor.m_Last_ProxStats.Avg == 1023)
				{
					this.mTCS3772_Sensor.Next_Prox_Power2(ref this.Chip, true);
					found = true;
				}
				if (found == true)
				{
					if (this.Chip.Device.Prox_rDiode == 0)
					{
						this.mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref this.Chip.Device, 2);
						return;
					}
					this.mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref this.Chip.Device, 0);

					if (this.Next_Distance(false))
					{
						this.Save_Log_Data("Prox_Distance_Test");
						this.Clear_All_Tests();
					}
				}
			}
			this.nLATestText.Text = "Diode=" + this.Chip.Device.Prox_rDiode.ToString() + ", Drive=" + this.Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + this.Chip.Device.Prox_Pulse.ToString();
			this.nProxTestText.Text = this.nLATestText.Text;
		}

		public bool Next_Distance(bool init)
		{
			int waittime = 50;
			if ((this.m_Distance_Set == 0) && (!init))
			{
				this.m_Distance_Set = 5;
				this.nData.Text = this.m_Distance_Set.ToString("0.##");
				this.txtProx_Test.Text = this.m_Distance_Set.ToString("0.##") + "mm";
				this.txtProx_Test2.Text = "Automation underway...";
				this.LinAct.StepLinearActuator();
				System.Threading.Thread.Sleep(waittime);
				this.ZeroFlag = false;
				return false;
			}

			if ((this.m_Distance_Set < 20) && (!init))
				this.m_Distance_Set *= Math.Sqrt(2);
			else
				this.m_Distance_Set += 10;

			if ((this.m_Distance_Set < 160) & (!init))
			{
				this.txtProx_Test.Text = this.m_Distance_Set.ToString("0.##") + "mm";
				this.LinAct.StepLinearActuator();
				System.Threading.Thread.Sleep(waittime);
				this.nData.Text = this.m_Distance_Set.ToString("0.##");
				return false;
			}

			if ((this.m_Distance_Set == 160) && (!init))
			{
				this.LinAct.StepLinearActuator();
				this.txtProx_Test.Text = "999";
				MessageBox.Show("Remove reflector from carriage and hit OK");
				this.m_Distance_Set = 999;
				this.nData.Text = this.m_Distance_Set.ToString("0.##");
				return false;
			}

			this.m_Distance_Set = 999;
			this.txtProx_Test.Text = "999";
			this.nData.Text = this.m_Distance_Set.ToString("0.##");
			this.txtProx_Test2.Text = "Save file, replace DUT, click 'Distance Test' to repeat";
			return true;
		}

		public void Do_Prox_ManyPulse_Test()
		{
			// Lots-O-Pulse test
			if (this.Chip.Device.Prox == 1023)
				this.mTCS3772_Sensor.m_Prox_Index = this.mTCS3772_Sensor.SAMPLES;
			if (this.mTCS3772_Sensor.m_Prox_Index >= this.mTCS3772_Sensor.SAMPLES)
			{
				this.mTCS3772_Sensor.Log_Data(ref this.Chip, this.m_Log_Index++, this.nData.Text, this.nComments.Text, "Prox_ManyPulse_Test", 0.0, 0.0);
				this.nLogCount.Text = this.m_Log_Index.ToString();
				this.mTCS3772_Sensor.m_Prox_Index = 0;
				if (this.mTCS3772_Sensor.Next_Prox_Pulse(ref this.Chip, false) == true)
				{
					this.mTCS3772_Sensor.Next_Prox_Pulse(ref this.Chip, true);
					this.Save_Log_Data("Prox_ManyPulse_Test");
					this.Clear_All_Tests();
				}
				var NewSamples = this.mTCS3772_Sensor.HAL_Dev_Get_Prox_Pulse(ref this.Chip.Device) * 4;
				if (this.mTCS3772_Sensor.SAMPLES < NewSamples)
					this.mTCS3772_Sensor.SAMPLES = NewSamples;
			}
			this.nProxTestText.Text = "Diode=" + this.Chip.Device.Prox_rDiode.ToString() + ", Drive=" + this.Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + this.Chip.Device.Prox_Pulse.ToString() + ", Samples=" + this.mTCS3772_Sensor.SAMPLES.ToString();
		}

		public void Do_Prox_Power_Test()
		{
			// Power Test
			if (this.mTCS3772_Sensor.m_Prox_Index >= this.mTCS3772_Sensor.SAMPLES)
			{
				this.mTCS3772_Sensor.Log_Data(ref this.Chip, this.m_Log_Index++, this.nData.Text, this.nComments.Text, "Prox_Power_Test", 0.0, 0.0);
				this.nLogCount.Text = this.m_Log_Index.ToString();
				this.mTCS3772_Sensor.m_Prox_Index = 0;
				if (this.mTCS3772_Sensor.Next_Prox_Power2(ref this.Chip, false) == true)
				{
					this.mTCS3772_Sensor.Next_Prox_Power2(ref this.Chip, true);
					this.Save_Log_Data("Prox_Power_Test");
					this.Clear_All_Tests();
				}
			}
			this.nProxTestText.Text = "Diode=" + this.Chip.Device.Prox_rDiode.ToString() + ", Drive=" + this.Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + this.Chip.Device.Prox_Pulse.ToString();
		}

		public void Do_Prox_AllPulse_Test()
		{
			byte Prox = (byte) (256 - this.m_Prox_AllPulse_Count);
			if (this.Chip.Device.Prox == 1023)
			{
				this.SkipCount++;
				this.m_Prox_AllPulse_Count++;
				Prox--;
				this.mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref this.Chip.Device, Prox);
			}
			else if (this.mTCS3772_Sensor.m_Prox_Index >= (this.m_Prox_AllPulse_Count - this.SkipCount) * this.mTCS3772_Sensor.SAMPLES + this.SkipCount)
			{
				this.mTCS3772_Sensor.Log_Data(ref this.Chip, this.m_Log_Index++, this.nData.Text, this.nComments.Text, "Prox_AllPulse_Test", 0.0, 0.0);
				if (Prox == 1)
				{
					this.Save_Log_Data("Prox_AllPulse_Test");
					this.m_Prox_AllPulse_Test = false;
					return;
				}
				this.m_Prox_AllPulse_Count++;
				Prox--;
				this.mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref this.Chip.Device, Prox);
			}
			this.nProxTestText.Text = "Diode=" + this.Chip.Device.Prox_rDiode.ToString() + ", Drive=" + this.Chip.Device.Prox_Drive_mA.ToString() + "mA, Pulse=" + this.Chip.Device.Prox_Pulse.ToString();
		}

		private void cbTestProxSamples_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.mTCS3772_Sensor.SAMPLES = this.m_Util.Convert2Int32(this.cbTestProxSamples.Text);
			this.Reset_Log();
		}

		private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.mTCS3772_Sensor.PRE_SAMPLES = this.m_Util.Convert2Int32(this.cbProxPrefilterSamples.Text);
			this.Reset_Log();
		}

		private void cbProxPrefilterIIR_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.mTCS3772_Sensor.m_Prox_PrefilterIIR = this.cbProxPrefilterIIR.Checked;
			if (this.cbProxPrefilterIIR.Checked)
				this.cbProxPrefilterFIR.Checked = false;
			this.Reset_Log();
		}

	}
}
