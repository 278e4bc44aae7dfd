/*
 * Runs two light sensors, on ports 1 and 2, side by side from one form. The constructor opens both
 * ports, sets per-part flags and lux coefficients, and starts the timer. Each tick polls both
 * chips into Chip1 and Chip2, may advance the light-test state machine, refreshes the visible
 * output tab and records log samples. Register controls write the same value to both ports, while
 * read-back and displays come either from port 1 or from the port that Sensor1_Ref marks as
 * reference. Any change to timing should end in Reset_Timer so the tick interval follows the
 * sensor cycle.
 */
namespace DigitalLightSensor
{
	using lanvoVel.APIStructures;

    public partial class cTwoPortLux_FORM
	{

		/// <summary>
		/// Time of the previous tick; Do_Interval measures the real tick period against it.
		/// </summary>
		private System.DateTime m_Last_Time = System.DateTime.Now;
		/// <summary>
		/// Count of samples logged so far, passed as the sample index to Log_Data and
		/// ALS_Data_to_Text; Reset_Log sets it back to zero.
		/// </summary>
		public int m_Log_Index = 0;
		/// <summary>
		/// While false, Do_Log returns at once; Start/Stop toggles it and TriggerLogSample sets it.
		/// </summary>
		private bool m_Log_Enable = false;
		/// <summary>
		/// When true, Do_Log turns logging off again after one recorded sample.
		/// </summary>
		private bool m_Log_Single = false;
		/// <summary>
		/// Light-source name plus an underscore, put before the comment text of every logged
		/// sample; it stays set until the next trigger replaces it.
		/// </summary>
		private string mCommentPrefix = "";
		/// <summary>
		/// Steps of Do_LightTest: wait for the door to open and the DUT to be removed, wait for a
		/// DUT, wait for DUT data with the door closed, then delay and log.
		/// </summary>
		private enum AutoStates
		{
			OPEN_DOOR,
			REPLACE_DUT,
			CLOSE_DOOR,
			TESTING
		}
		int[] mRefSamples = new int[5];
		/// <summary>
		/// Do_LightTest runs on a tick only while this is true; bStartTest sets it and
		/// Stop_LightTest clears it.
		/// </summary>
		private bool mLightTest = false;
		/// <summary>
		/// Countdown in ticks. Check_LightTest_Init uses it up before capturing the baseline, and
		/// LightTest_Delay uses it in TESTING; it is set to 2 at start and to 4 before TESTING.
		/// </summary>
		private int mLightTest_Delay = 3;
		
		/// <summary>
		/// Baseline CH0 average of the reference port with the door closed. Zero means no baseline
		/// yet, so Check_LightTest_Init keeps trying on later ticks.
		/// </summary>
		private double mBase_SensorRef = 0;
		/// <summary>
		/// True when port 1 is the reference; it picks which chip feeds the timer interval,
		/// read-back and statistics. It defaults to false, so port 2 is used until a light test
		/// starts.
		/// </summary>
		private bool Sensor1_Ref = false;
		private AutoStates AutoState = AutoStates.OPEN_DOOR;

		/// <summary>
		/// One sensor object per port, each built around its own chip struct; every call below that
		/// ends in 1 goes to port 1 and every call ending in 2 goes to port 2.
		/// </summary>
		private cTSL2771_APP mTSL2771_Sensor1;
		private cTSL2771_APP mTSL2771_Sensor2;
		/// <summary>
		/// Chip structs passed by ref to the sensor calls; they hold the last polled counts,
		/// register copies and computed lux.
		/// </summary>
		public s_draderex_ALS_Prox_Chip Chip1;
		public s_draderex_ALS_Prox_Chip Chip2;
		/// <summary>
		/// Number of logging ticks Do_Log still skips before it records; TriggerLogSample sets it
		/// to 4.
		/// </summary>
		private int m_SkipCount = 0;

		private cUtilities m_Util;
		/// <summary>
		/// Delegate list behind CloseNotifier; the FormClosed handler calls it with this form.
		/// </summary>
		private ChildClosingNotifier bw; 

        /// <summary>
        /// Moves the window by off pixels on both axes; from the designer start point (0,160), an
        /// off of 20 gives (20,180). Both ports are opened on the same EVM and device ID and differ
        /// only in Port. The part name may be rewritten by Change_to_2772_Module before it is
        /// shown. Do_Parts runs before the lux coefficients are set. Init_Functional then selects
        /// the functional tabs and configures both chips, and Reset_Timer sizes the tick from the
        /// reference chip.
        /// </summary>
        public cTwoPortLux_FORM(lanvoVel.APIStructures.sSensor_ID device_id, lanvoVel.APIStructures.sEVM_ID evm_id, int off, lanvoVel.APIStructures.Demo_sFlags flags)
		{
			InitializeComponent();
			this.Location = new System.Drawing.Point(this.Location.X + off, this.Location.Y + off);

            mTSL2771_Sensor1 = new cTSL2771_APP(ref Chip1);
            mTSL2771_Sensor2 = new cTSL2771_APP(ref Chip2);
			// Both chips start with this setup flag set; Do_Parts may clear it through
			// Dispose_2772.
			Chip1.mAPP_Setup.Dev_TMD2772 = true;
			Chip2.mAPP_Setup.Dev_TMD2772 = true;

            m_Util = new cUtilities();

            // Port is set after Init_HID and Set_Device_ID, so the ID read that follows, and every
            // later call through this object, addresses port 1.
            mTSL2771_Sensor1.MB2_API.Init_HID(evm_id);
            mTSL2771_Sensor1.MB2_API.Set_Device_ID(device_id);
            mTSL2771_Sensor1.MB2_API.Active_Device.Port = 1;
            Chip1.mDevice.ID = mTSL2771_Sensor1.HAL_Dev_Get_ID(ref Chip1.mDevice);

            mTSL2771_Sensor2.MB2_API.Init_HID(evm_id);
            mTSL2771_Sensor2.MB2_API.Set_Device_ID(device_id);
            mTSL2771_Sensor2.MB2_API.Active_Device.Port = 2;
            Chip2.mDevice.ID = mTSL2771_Sensor2.HAL_Dev_Get_ID(ref Chip2.mDevice);

			Change_to_2772_Module(mTSL2771_Sensor1);
			Change_to_2772_Module(mTSL2771_Sensor2);

			// The title gets one type string per port whose flag is set; when only port 2 has it,
			// the title begins with ", ".
			string Type = "";
			if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772)
				Type = "TMD2772";

			if (mTSL2771_Sensor2.MB2_API.Active_Device.Flags.TMD2772)
				Type += ", TMD2772";
			this.Text = Type;

			this.nPartName.Text = mTSL2771_Sensor1.MB2_API.Active_Device.PartName + " " + mTSL2771_Sensor2.MB2_API.Active_Device.PartName;

			LED_On(false);
			this.nErrorMsg.Text = "";
			this.nFinished.Text = "";
			mTSL2771_Sensor1.m_LogStart = System.DateTime.Now;
			mTSL2771_Sensor2.m_LogStart = System.DateTime.Now;
			// A rejected part only raises a message box; the form still goes on to set
			// coefficients and start polling.
			bool pass = Do_Parts();
			if(!pass)
				System.Windows.Forms.MessageBox.Show("Invalid Part");
			Do_Parts_SetLuxEq(mTSL2771_Sensor1, ref Chip1);
			Do_Parts_SetLuxEq(mTSL2771_Sensor2, ref Chip2);
			// Chooses lux coefficients from each port's own flags.
			Init_Functional();
			this.nComments.Text = "TwoPortLux";
			Reset_Timer();
		}

		/// <summary>
		/// Returns false and changes nothing unless the part flag is set and the seventh character
		/// of the part name is '2'. Otherwise it puts "MD" in place of the second and third
		/// characters, so "ABCDEF2" becomes "AMDDEF2". The name must have at least seven characters
		/// to reach index 6.
		/// </summary>
		private bool Change_to_2772_Module(cTSL2771_APP Sensor)
		{
			if (!Sensor.MB2_API.Active_Device.Flags.TMD2772)
				return false;
			char[] pn = Sensor.MB2_API.Active_Device.PartName.ToCharArray();
			if (pn[6] != '2')
				return false;
			pn[1] = 'M';
			pn[2] = 'D';
			string name = new string(pn);
			Sensor.MB2_API.Active_Device.PartName = name;
			return true;
		}
        /// <summary>
        /// Reads port 1's flags only and sets the matching setup flag on both chips. Four flag
        /// checks set their setup flags and return false at once, so any checks after them are
        /// skipped. Three others set their flags and carry on, and two of these also call
        /// Dispose_2772. If no rejecting flag matches, the result is true.
        /// </summary>
        private bool Do_Parts()
        {
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671)
            {
                Chip1.mAPP_Setup.Dev_TMD2671 = true;
                Chip2.mAPP_Setup.Dev_TMD2671 = true;
                return false;
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771)
            {
                Chip1.mAPP_Setup.Dev_TSL2771 = true;
                Chip2.mAPP_Setup.Dev_TSL2771 = true;
                Dispose_2772();
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671)
            {
                Chip1.mAPP_Setup.Dev_TMD2671 = true;
                Chip2.mAPP_Setup.Dev_TMD2671 = true;
                return false;
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771)
            {
                Chip1.mAPP_Setup.Dev_TMD2771 = true;
                Chip2.mAPP_Setup.Dev_TMD2771 = true;
                Dispose_2772();
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672)
            {
                Chip1.mAPP_Setup.Dev_TMD2672 = true;
                Chip2.mAPP_Setup.Dev_TMD2672 = true;
                return false;
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772)
            {
                Chip1.mAPP_Setup.Dev_TMD2772 = true;
                Chip2.mAPP_Setup.Dev_TMD2772 = true;
            }
            if (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672)
            {
                Chip1.mAPP_Setup.Dev_TSL2672 = true;
                Chip2.mAPP_Setup.Dev_TSL2672 = true;
                return false;
            }
            return true;
        }
		/// <summary>
		/// Tests this port's flags in a fixed order, and the first match chooses the four
		/// coefficients passed to API_APP_Set_LUX_Coef. A part that matches no flag gets no
		/// coefficient call from here.
		/// </summary>
		private void Do_Parts_SetLuxEq(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
		{
			if (Sensor.MB2_API.Active_Device.Flags.TSL2571)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TSL2671)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TSL2771)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);

			else if (Sensor.MB2_API.Active_Device.Flags.TMD2671)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 24, 2000, 600, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TMD2771)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 24, 2000, 600, 1000);

			else if (Sensor.MB2_API.Active_Device.Flags.TSL2572)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TSL2672)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TSL2772)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);

			else if (Sensor.MB2_API.Active_Device.Flags.TMD2672)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 20, 1750, 630, 1000);
			else if (Sensor.MB2_API.Active_Device.Flags.TMD2772)
				Sensor.API_APP_Set_LUX_Coef(ref Chip, 20, 1750, 630, 1000);
		}

		// Deactivate TMD/TSL2772 Features, if any
		private void Dispose_2772()
		{
			// Clearing these setup flags on both chips drops the per-family features for the part
			// found by Do_Parts.
			this.Chip1.mAPP_Setup.Dev_TSL2772 = false;
			this.Chip1.mAPP_Setup.Dev_TMD2772 = false;
			this.Chip2.mAPP_Setup.Dev_TSL2772 = false;
			this.Chip2.mAPP_Setup.Dev_TMD2772 = false;

			this.Chip1.mAPP_Setup.Dev_TSL2672 = false;
			this.Chip1.mAPP_Setup.Dev_TMD2672 = false;
			this.Chip2.mAPP_Setup.Dev_TSL2672 = false;
			this.Chip2.mAPP_Setup.Dev_TMD2672 = false;

			// Disposing the two controls removes them from the form, so the user can no longer
			// reach their handlers.
			cbRegALS_AGL.Dispose();
			nRegSAI.Dispose();
		}

		/// <summary>
		/// Pauses the timer and sets the interval to the reference chip's total cycle time, with a
		/// floor of 15 ms. It then blocks the UI thread for twice that time before restarting. For
		/// example, a 203 ms cycle gives Interval 203 and a 406 ms sleep, and a 3 ms cycle is
		/// raised to 15 with a 30 ms sleep. Fractions are cut off by the int cast.
		/// </summary>
		private void Reset_Timer()
		{
            timer1.Enabled = false;
            double wait_ms;
            if (this.Sensor1_Ref) wait_ms = mTSL2771_Sensor1.API_APP_Get_Total_Time_ms(ref this.Chip1);
            else wait_ms = mTSL2771_Sensor2.API_APP_Get_Total_Time_ms(ref this.Chip2);
            if (wait_ms < 15)
                wait_ms = 15;
            this.timer1.Interval = (int)wait_ms;
            this.nTargetInterval.Text = wait_ms.ToString("F0") + " ms";
            System.Threading.Thread.Sleep((int)(wait_ms * 2));
            this.timer1.Enabled = true;
		}
		/// <summary>
		/// The timer is off while the tick's work runs, so the next interval counts from the end of
		/// this work. Both ports are polled before the light test, the displays and the log, so all
		/// of them see the same fresh readings.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			Do_Interval();
			mTSL2771_Sensor1.Poll_Device(ref Chip1);
			mTSL2771_Sensor2.Poll_Device(ref Chip2);

			if (mLightTest)	Do_LightTest();
			Do_Tabs();
			Do_Log();			
			timer1.Enabled = true;
		}

		public void Do_Interval()
		{
			// Ticks are 100 ns units, so dividing the difference by 10000 gives milliseconds.
			// Example: 2,000,000 ticks / 10000 = 200 ms.
			long lastTime_ticks = this.m_Last_Time.Ticks;
			long currentTime_ticks = System.DateTime.Now.Ticks;
			long stepTime_milliseconds = (currentTime_ticks - lastTime_ticks)/10000;
			this.nActualInterval.Text = stepTime_milliseconds.ToString() + " ms";
			// Taken after the label update, so the next measured step includes this tick's polling
			// and display work as well as the timer interval.
			this.m_Last_Time = System.DateTime.Now;
		}
		
		/// <summary>
		/// Both pages sit in tabOutputs, so only the selected one reports Visible, and only that
		/// page is refreshed.
		/// </summary>
		public void Do_Tabs()
		{
			if (this.tabOutputRegister.Visible) Do_Register_Display_All();
			if (this.tabOutputFunctional.Visible)
			{
				Do_ALS_Functional();
			}					
		}
        /// <summary>
        /// Called once per tick after polling.
        /// </summary>
        public void Do_Log()
        {
            if (!m_Log_Enable) return;
            // Each skipped tick uses up one count without recording anything.
            if (m_SkipCount > 0) {
                m_SkipCount--;
            } else {
                // Both ports log at the same index with the same data and comment text, but only
                // port 1's result decides whether logging goes on.
                bool valid = mTSL2771_Sensor1.Log_Data(ref Chip1, m_Log_Index, this.nData.Text, mCommentPrefix+this.nComments.Text, "Log");
            	mTSL2771_Sensor2.Log_Data(ref Chip2, m_Log_Index, this.nData.Text, mCommentPrefix + this.nComments.Text, "Log");

                // On a failed log, the samples are saved under a name with the index. Reset_Log
                // keeps logging on, and the toggle then turns it off and sets the button back to
                // "Start".
                if (!valid) {
                    Save_Log_Data("Log" + m_Log_Index.ToString());
                    Reset_Log();
                    toggleStartStopBtn();

                } else {
                    // Elapsed time is measured from port 1's log start, which Reset_Log restarts
                    // for both ports.
                    System.TimeSpan tdif = System.DateTime.Now - mTSL2771_Sensor1.m_LogStart;
                    this.nTimeSpan.Text = tdif.TotalMinutes.ToString("F3") + " Minutes";
                    m_Log_Index += 1;
                    this.nLogCount.Text = m_Log_Index.ToString();
					// After a triggered sample, logging disables itself. Each trigger therefore records
					// one sample after the skipped ones.
					if (m_Log_Single)
					{
						nFinished.Text = "Finished";
						m_Log_Enable = false;
					}
				}
			}
        }
		/// <summary>
		/// Fills the newly shown input tab from the reference chip. Setting control values fires
		/// their change handlers when a value differs, so read-back values are written out to both
		/// ports again.
		/// </summary>
		private void tabInputsChanged(object sender, System.EventArgs e)
		{
			if (tabInputRegister.Visible) Update_Registers();
			if (tabInputFunctional.Visible) Update_Functional();
		}

		/// <summary>
		/// Pushes the current register controls to one port and selects the register tabs. The
		/// display helpers it calls read port 1 whatever sensor is passed. WaitTime_Changed and
		/// ALSTime_Changed each call Reset_Timer, so this method blocks for several sensor cycles.
		/// </summary>
		private void Init_Registers(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
		{
			this.tabInputs.SelectedTab = this.tabInputRegister;
			this.tabOutputs.SelectedTab = this.tabOutputRegister;
            Sensor.Set_Power_OnB(ref Chip, nRegPON.Checked);
            Sensor.Set_ALS_EnableB(ref Chip, nRegAEN.Checked);
            Sensor.Set_Wait_EnableB(ref Chip, nRegWEN.Checked);
            Sensor.Set_ALS_Interrupt_EnableB(ref Chip, nRegAIEN.Checked);

            // The spin boxes hold the raw register byte, with a range of 0 to 255 set in the
            // designer.
            Sensor.HAL_Dev_Set_Wait_rTime(ref Chip.mDevice, (uint)nRegWTIME.Value);
			WaitTime_Changed();
            Sensor.HAL_Dev_Set_ALS_rTime(ref Chip.mDevice, (uint)nRegATIME.Value);
			ALSTime_Changed();
			
			Sensor.HAL_Dev_Set_AILTL(ref Chip.mDevice, (byte)nRegAILTL.Value);
			Sensor.HAL_Dev_Set_AILTH(ref Chip.mDevice, (byte)nRegAILTH.Value);
			Sensor.HAL_Dev_Set_AIHTL(ref Chip.mDevice, (byte)nRegAIHTL.Value);
			Sensor.HAL_Dev_Set_AIHTH(ref Chip.mDevice, (byte)nRegAIHTH.Value);
			nRegAIT_TextChanged();

			Sensor.HAL_Dev_Set_APers(ref Chip.mDevice, (byte)nRegAPERS.Value);

            Sensor.Set_Wait_LongB(ref Chip, nRegWLONG.Checked);
			
			Sensor.HAL_Dev_Set_ALS_rGain(ref Chip.mDevice, (byte)nRegAGAIN.Value);
			Reg_ALSGain_Changed();
		}

		private void Update_Registers()
		{
			if (Sensor1_Ref) Update_Registers(mTSL2771_Sensor1, ref Chip1);
			else Update_Registers(mTSL2771_Sensor2, ref Chip2);
		}
		/// <summary>
		/// Reads the ENABLE register once and maps its bits to the checkboxes: bit 0 to PON, bit 1
		/// to AEN, bit 3 to WEN and bit 4 to AIEN. For example, 0x0B checks PON, AEN and WEN and
		/// clears AIEN.
		/// </summary>
		private void Update_Registers(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
		{
			Sensor.HAL_Dev_Get_Enable(ref Chip.mDevice);
            nRegPON.Checked = (Chip.mDevice.Enable & (byte)0x01) == (byte)0x01;
            nRegAEN.Checked = (Chip.mDevice.Enable & (byte)0x02) == (byte)0x02;
            nRegWEN.Checked = (Chip.mDevice.Enable & (byte)0x08) == (byte)0x08;
            nRegAIEN.Checked = (Chip.mDevice.Enable & (byte)0x10) == (byte)0x10;
            nRegWTIME.Value = (decimal)Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.mDevice);
            nRegATIME.Value = (decimal)Sensor.HAL_Dev_Get_ALS_rTime(ref Chip.mDevice);
			nRegAILTL.Value = (decimal)Sensor.HAL_Dev_Get_AILTL(ref Chip.mDevice);
			nRegAILTH.Value = (decimal)Sensor.HAL_Dev_Get_AILTH(ref Chip.mDevice);
			nRegAIHTL.Value = (decimal)Sensor.HAL_Dev_Get_AIHTL(ref Chip.mDevice);
			nRegAIHTH.Value = (decimal)Sensor.HAL_Dev_Get_AIHTH(ref Chip.mDevice);
			nRegAPERS.Value = (decimal)Sensor.HAL_Dev_Get_APers(ref Chip.mDevice);
            nRegWLONG.Checked = Sensor.Get_Wait_LongB(ref Chip);
            nRegAGAIN.Value = (decimal)Sensor.HAL_Dev_Get_ALS_rGain(ref Chip.mDevice);
            // The family checks look only at port 1's flags; the sleep-after-interrupt bit is read
            // through port 1's sensor object using the chip that was passed in.
            if (Check_TSL2x72() || Check_TMD2x72())
            {
                if (Check_TSL2x7x_ALS() || Check_TMD2x7x_ALS())
                    cbRegALS_AGL.Checked = Sensor.Get_ALS_Gain_LoweredB(ref Chip);
                nRegSAI.Checked = mTSL2771_Sensor1.Get_Sleep_After_Interrupt_EnableB(ref Chip);
            }
		}
        /// <summary>
        /// Every Check_ helper tests port 1's Active_Device flags only, so one family decision
        /// covers both ports.
        /// </summary>
        private bool Check_TMD2x71() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771); }
		private bool Check_TSL2x71() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2571 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771); }
		private bool Check_TMD2x72() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772); }
        private bool Check_TSL2x72() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2572 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772); }
        private bool Check_TSL2x7x_Prox() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2672 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2671 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771); }
        private bool Check_TMD2x7x_Prox() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2672 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2671 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771); }
        private bool Check_TSL2x7x_ALS() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2572 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2772 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2571 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TSL2771); }
        private bool Check_TMD2x7x_ALS() { return (mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2772 || mTSL2771_Sensor1.MB2_API.Active_Device.Flags.TMD2771); }

        private void Do_Register_Display_All()
		{
			if (Sensor1_Ref) Do_Register_Display_All(mTSL2771_Sensor1, ref Chip1);
			else Do_Register_Display_All(mTSL2771_Sensor2, ref Chip2);
		}
		/// <summary>
		/// Shows counts from the last poll, both in decimal and as hex high and low bytes; a C0DATA
		/// of 4660 shows as "x12" and "x34".
		/// </summary>
		private void Do_Register_Display_All(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
		{
            nRegCh0DATA.Text = Chip.mDevice.C0DATA.ToString();
			this.tRegC0DATAH.Text = "x" + (Chip.mDevice.C0DATA>>8).ToString("x");
			this.tRegC0DATAL.Text = "x" + (Chip.mDevice.C0DATA&0xff).ToString("x");
			nRegCh1DATA.Text = Chip.mDevice.C1DATA.ToString();
			this.tRegC1DATAH.Text = "x" + (Chip.mDevice.C1DATA>>8).ToString("x");
			this.tRegC1DATAL.Text = "x" + (Chip.mDevice.C1DATA&0xff).ToString("x");
			this.tRegID.Text = "x" + Chip.mDevice.ID.ToString("x");

			this.tAIHT.Text = Chip.mDevice.AIHT.ToString();
			this.tAILT.Text = Chip.mDevice.AILT.ToString();
			// STATUS is read fresh here rather than taken from the poll. Bit 0 drives the valid
			// label and bit 4 drives the interrupt label.
			Sensor.HAL_Dev_Get_Status(ref Chip.mDevice);
			this.tRegStatus.Text = "x" + Chip.mDevice.Status.ToString("x");

            if ((Chip.mDevice.Status & (0x01)) == 0)
				this.tALS_Valid.Text = "ALS Not OK";
			else
				this.tALS_Valid.Text = "ALS OK";
            if ((Chip.mDevice.Status & (0x10)) == 0)
                this.tAINT.Text = "AINT False";
            else
                this.tAINT.Text = "AINT True";
		}

        /// <summary>
        /// Power is changed on both ports, and the tick interval is then recomputed from the
        /// reference chip.
        /// </summary>
        private void nPON_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.Set_Power_OnB(ref Chip1, nRegPON.Checked);
            mTSL2771_Sensor2.Set_Power_OnB(ref Chip2, nRegPON.Checked);
            Reset_Timer();
        }
		/// <summary>
		/// ALS enable goes to both ports, and the interval is recomputed after it.
		/// </summary>
		private void nAEN_CheckedChanged(object sender, System.EventArgs e)
		{
            mTSL2771_Sensor1.Set_ALS_EnableB(ref Chip1, nRegAEN.Checked);
            mTSL2771_Sensor2.Set_ALS_EnableB(ref Chip2, nRegAEN.Checked);
            Reset_Timer();

		}
		/// <summary>
		/// Wait enable goes to both ports, and the interval is recomputed after it.
		/// </summary>
		private void nWEN_CheckedChanged(object sender, System.EventArgs e)
		{
            mTSL2771_Sensor1.Set_Wait_EnableB(ref Chip1, nRegWEN.Checked);
            mTSL2771_Sensor2.Set_Wait_EnableB(ref Chip2, nRegWEN.Checked);

            Reset_Timer();

		}
        /// <summary>
        /// The interrupt enable goes to both ports and does not touch the timer.
        /// </summary>
        private void nAIEN_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.Set_ALS_Interrupt_EnableB(ref Chip1, nRegAIEN.Checked);
            mTSL2771_Sensor2.Set_ALS_Interrupt_EnableB(ref Chip2, nRegAIEN.Checked);

        }
        private void nRegSAI_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.Set_Sleep_After_Interrupt_EnableB(ref Chip1, nRegSAI.Checked);
            mTSL2771_Sensor2.Set_Sleep_After_Interrupt_EnableB(ref Chip2, nRegSAI.Checked);

        }
		/// <summary>
		/// Index 0, "All Off", clears PON, AEN, WEN and AIEN on both ports. Any other index sets
		/// PON, AEN and WEN and leaves AIEN as it was. Each checkbox assignment that changes its
		/// state fires that box's handler, which writes the same bit to both ports again and may
		/// call Reset_Timer.
		/// </summary>
		private void nEnable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (nRegEnable.SelectedIndex == 0)
			{
                mTSL2771_Sensor1.Set_Power_OnB(ref Chip1, false);
				this.nRegPON.Checked = false;
                mTSL2771_Sensor1.Set_ALS_EnableB(ref Chip1, false);
                nRegAEN.Checked = false;
                mTSL2771_Sensor1.Set_Wait_EnableB(ref Chip1, false);
                nRegWEN.Checked = false;
                mTSL2771_Sensor1.Set_ALS_Interrupt_EnableB(ref Chip1, false);
                nRegAIEN.Checked = false;

			}
			else
			{
                mTSL2771_Sensor1.Set_Power_OnB(ref Chip1, true);
				this.nRegPON.Checked = true;
                mTSL2771_Sensor1.Set_ALS_EnableB(ref Chip1, true);
                nRegAEN.Checked = true;
                mTSL2771_Sensor1.Set_Wait_EnableB(ref Chip1, true);
                nRegWEN.Checked = true;

			}
			if (nRegEnable.SelectedIndex == 0)
			{
                mTSL2771_Sensor2.Set_Power_OnB(ref Chip2, false);
				this.nRegPON.Checked = false;
                mTSL2771_Sensor2.Set_ALS_EnableB(ref Chip2, false);
                nRegAEN.Checked = false;
                mTSL2771_Sensor2.Set_Wait_EnableB(ref Chip2, false);
                nRegWEN.Checked = false;
                mTSL2771_Sensor2.Set_ALS_Interrupt_EnableB(ref Chip2, false);
                nRegAIEN.Checked = false;

			}
			else
			{
                mTSL2771_Sensor2.Set_Power_OnB(ref Chip2, true);
				this.nRegPON.Checked = true;
                mTSL2771_Sensor2.Set_ALS_EnableB(ref Chip2, true);
                nRegAEN.Checked = true;
                mTSL2771_Sensor2.Set_Wait_EnableB(ref Chip2, true);
                nRegWEN.Checked = true;

			}

		}
        /// <summary>
        /// Wait-long goes to both ports, and WaitTime_Changed then refreshes the shown wait time
        /// and the timer.
        /// </summary>
        private void nRegWLONG_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.Set_Wait_LongB(ref Chip1, nRegWLONG.Checked);
            mTSL2771_Sensor2.Set_Wait_LongB(ref Chip2, nRegWLONG.Checked);

            WaitTime_Changed();
        }

        /// <summary>
        /// Turns the picked millisecond text into microseconds, so "2.72" becomes 2720 us, and sets
        /// it on both ports. Port 1's resulting raw register is then copied into the spin box, so
        /// it shows what the sensor actually holds.
        /// </summary>
        private void nRegWTIME_ms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            double wtime_ms = Convert2Double(this.nRegWTIME_ms.Text);
            uint wtime_us = (uint)(1000.0 * wtime_ms);
            mTSL2771_Sensor1.APP_Dev_Set_Wait_Time_us(ref this.Chip1, wtime_us);
            mTSL2771_Sensor2.APP_Dev_Set_Wait_Time_us(ref this.Chip2, wtime_us);

            this.nRegWTIME.Value = (decimal)mTSL2771_Sensor1.HAL_Dev_Get_Wait_rTime(ref Chip1.mDevice);
            WaitTime_Changed();

        }

		/// <summary>
		/// Writes the raw wait byte to both ports and blanks the millisecond box, because a raw
		/// value need not match any listed time.
		/// </summary>
		private void nRegWTIME_ValueChanged(object sender, System.EventArgs e)
		{
            mTSL2771_Sensor1.HAL_Dev_Set_Wait_rTime(ref this.Chip1.mDevice, (uint)this.nRegWTIME.Value);
            mTSL2771_Sensor2.HAL_Dev_Set_Wait_rTime(ref this.Chip2.mDevice, (uint)this.nRegWTIME.Value);
			this.nRegWTIME_ms.Text = ""; 
			WaitTime_Changed();			
		}

        /// <summary>
        /// Shows port 1's wait time in ms, multiplied by 12 when wait-long is set; 2720 us with
        /// wait-long on shows "32.64 ms". It then copies the raw register back to the spin box and
        /// restarts the timer with the new cycle.
        /// </summary>
        private void WaitTime_Changed()
        {
            int factor = 1;
            if (mTSL2771_Sensor1.Get_Wait_LongB(ref Chip1)) factor = 12;
            tRegWTIME_ms.Text = (factor * (mTSL2771_Sensor1.APP_Dev_Get_Wait_Time_us(ref Chip1) / 1000.0)) + " ms";
            this.nRegWTIME.Value = (decimal)mTSL2771_Sensor1.HAL_Dev_Get_Wait_rTime(ref Chip1.mDevice);
            Reset_Timer();

        }
        /// <summary>
        /// Shows port 1's ALS integration time in ms and resizes the tick to the new cycle.
        /// </summary>
        private void ALSTime_Changed()
        {
            tRegATIME_ms.Text = (mTSL2771_Sensor1.APP_Dev_Get_ALS_Time_us(ref Chip1) / 1000.0) + " ms";
            Reset_Timer();
        }
        /// <summary>
        /// Raw ATIME byte goes to both ports; the millisecond box is blanked because the raw value
        /// may not match a listed time.
        /// </summary>
        private void nATIME_Reg_ValueChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.HAL_Dev_Set_ALS_rTime(ref Chip1.mDevice, (uint)this.nRegATIME.Value);
            mTSL2771_Sensor2.HAL_Dev_Set_ALS_rTime(ref Chip2.mDevice, (uint)this.nRegATIME.Value);
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }
        /// <summary>
        /// Converts the millisecond choice to microseconds for both ports, then shows port 1's
        /// stored raw value in the spin box.
        /// </summary>
        private void nATIME_ms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            double atime_ms = Convert2Double(this.nRegATIME_ms.Text);
            uint atime_us = (uint)(1000.0 * atime_ms);
            mTSL2771_Sensor1.APP_Dev_Set_ALS_Time_us(ref Chip1, atime_us);
            mTSL2771_Sensor2.APP_Dev_Set_ALS_Time_us(ref Chip2, atime_us);

            nRegATIME.Value = (decimal)mTSL2771_Sensor1.HAL_Dev_Get_ALS_rTime(ref Chip1.mDevice);

            ALSTime_Changed();
        }

		/// <summary>
		/// Each threshold byte handler writes to both ports and then refreshes the combined 16-bit
		/// labels.
		/// </summary>
		private void nRegAILTL_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_AILTL(ref Chip1.mDevice, (byte)this.nRegAILTL.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_AILTL(ref Chip2.mDevice, (byte)this.nRegAILTL.Value);
			nRegAIT_TextChanged();
		}

		private void nRegAILTH_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_AILTH(ref Chip1.mDevice, (byte)this.nRegAILTH.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_AILTH(ref Chip2.mDevice, (byte)this.nRegAILTH.Value);
			nRegAIT_TextChanged();
		}

		private void nRegAIHTL_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_AIHTL(ref Chip1.mDevice, (byte)this.nRegAIHTL.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_AIHTL(ref Chip2.mDevice, (byte)this.nRegAIHTL.Value);
			nRegAIT_TextChanged();
		}

		private void nRegAIHTH_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_AIHTH(ref Chip1.mDevice, (byte)this.nRegAIHTH.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_AIHTH(ref Chip2.mDevice, (byte)this.nRegAIHTH.Value);
			nRegAIT_TextChanged();
		}
		
		/// <summary>
		/// Joins each high and low byte as high*256 + low. With the designer defaults, 2 and 1 give
		/// a low threshold of 513, and 254 and 255 give a high threshold of 65279.
		/// </summary>
		private void nRegAIT_TextChanged()
		{
			byte valH = (byte)this.nRegAILTH.Value;
			byte valL = (byte)this.nRegAILTL.Value;
			ushort regNewVal = (ushort)((valH << 8) + valL);
			this.tAILT.Text = regNewVal.ToString();

			valH = (byte)this.nRegAIHTH.Value;
			valL = (byte)this.nRegAIHTL.Value;
			regNewVal = (ushort)((valH << 8) + valL);
			this.tAIHT.Text = regNewVal.ToString();
		}

		/// <summary>
		/// Persistence value from 0 to 15, limited by the designer maximum, written to both ports.
		/// </summary>
		private void nRegAPERS_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_APers(ref Chip1.mDevice, (byte)this.nRegAPERS.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_APers(ref Chip2.mDevice, (byte)this.nRegAPERS.Value);
		}

		/// <summary>
		/// Reads 32 registers from address 0 on each port into 65-byte buffers. The first label
		/// shows registers 0 to 15 and the second shows 16 to 31, each as a port 1 line above a
		/// port 2 line in two-digit hex, so a byte of 10 shows as "0A".
		/// </summary>
		private void bRegReadRaw_Click(object sender, System.EventArgs e)
		{
			byte[] data1 = new byte[65];
			byte[] data2 = new byte[65];
			string text11 = "";
			string text12 = "";
			string text21 = "";
			string text22 = "";

			this.tRegReadRaw1.Text = "";
			this.tRegReadRaw2.Text = "";

			mTSL2771_Sensor1.HAL_I2C_ReadRegBytes(0, 32, data1);
			mTSL2771_Sensor2.HAL_I2C_ReadRegBytes(0, 32, data2);
			
			// Display raw register data in Hexidecimal
			for (int i = 0; i < 16; i++)
			{
				text11 += data1[i].ToString("X2")+" ";
				text12 += data2[i].ToString("X2")+" ";
				text21 += data1[i+16].ToString("X2")+" ";
				text22 += data2[i+16].ToString("X2")+" ";

			}
			this.tRegReadRaw1.Text = text11+"\n\r"+text12;
			this.tRegReadRaw2.Text = text21+"\n\r"+text22;
		}

		/// <summary>
		/// Raw gain code from 0 to 3, limited by the designer maximum, written to both ports.
		/// </summary>
		private void nAGAIN_ValueChanged(object sender, System.EventArgs e)
		{
			mTSL2771_Sensor1.HAL_Dev_Set_ALS_rGain(ref Chip1.mDevice, (byte)this.nRegAGAIN.Value);
			mTSL2771_Sensor2.HAL_Dev_Set_ALS_rGain(ref Chip2.mDevice, (byte)this.nRegAGAIN.Value);
			Reg_ALSGain_Changed();
		}

		/// <summary>
		/// The multiplier shown comes from port 1's chip. The raw code is copied back so the spin
		/// box and the multiplier box agree.
		/// </summary>
		private void Reg_ALSGain_Changed()
		{
            this.tReg_ALS_GAIN.Text = Chip1.mDevice.ALS_xGain.ToString()+" X";
            this.nRegAGAIN_X.Text = tReg_ALS_GAIN.Text;
            this.nRegAGAIN.Value = (decimal)mTSL2771_Sensor1.HAL_Dev_Get_ALS_rGain(ref Chip1.mDevice);
        }

        /// <summary>
        /// Clears the ALS interrupt on both ports.
        /// </summary>
        private void bRegCtlClearALSInt_Click(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor1.HAL_Dev_Clear_ALS_Interrupt();
            mTSL2771_Sensor2.HAL_Dev_Clear_ALS_Interrupt();
        }

		/// <summary>
		/// Clears both interrupt kinds on both ports.
		/// </summary>
		private void bRegCtlClearBothInt_Click(object sender, System.EventArgs e)
		{
			
			mTSL2771_Sensor1.HAL_Dev_Clear_Both_Interrupt();
			mTSL2771_Sensor2.HAL_Dev_Clear_Both_Interrupt();
		}

		/// <summary>
		/// Sends the whole register panel to both ports and then resizes the tick.
		/// </summary>
		private void bReset_Click(object sender, System.EventArgs e)
		{
			Init_Registers(mTSL2771_Sensor1, ref Chip1);
			Init_Registers(mTSL2771_Sensor2, ref Chip2);
			Reset_Timer();
		}
		

		/// <summary>
		/// Sets thresholds a quarter below and a quarter above port 1's current CH0 count, using
		/// a&gt;&gt;2 as the quarter. A count of 1000 gives 750 and 1250, and the high value is
		/// capped at port 1's maximum count. The same thresholds go to both ports. Splitting them
		/// into the spin boxes, for example 1250 into high byte 4 and low byte 226, fires the byte
		/// handlers again.
		/// </summary>
		private void bALS_T20_Click(object sender, System.EventArgs e)
		{
			uint a = Chip1.mDevice.C0DATA;
			uint low = a-(a>>2);
			uint high = a+(a>>2);
            uint max = mTSL2771_Sensor1.APP_DEV_Get_Max_ALS_Count(ref Chip1);
			if (high > max) high = max;
			mTSL2771_Sensor1.HAL_Dev_Set_ALS_Threshold(ref Chip1.mDevice, (ushort)high, (ushort)low);
			mTSL2771_Sensor2.HAL_Dev_Set_ALS_Threshold(ref Chip2.mDevice, (ushort)high, (ushort)low);

			tAIHT.Text = high.ToString();
			tAILT.Text = low.ToString();
			nRegAILTL.Value = (decimal)(low&0xff);
			nRegAILTH.Value = (decimal)(low>>8);
			nRegAIHTL.Value = (decimal)(high&0xff);
			nRegAIHTH.Value = (decimal)(high>>8);
			// A persistence of zero is raised to 1 on both ports.
			if (Chip1.mDevice.APers == 0)
			{
				mTSL2771_Sensor1.HAL_Dev_Set_APers(ref Chip1.mDevice, 1); 
				mTSL2771_Sensor2.HAL_Dev_Set_APers(ref Chip2.mDevice, 1); 
				nRegAPERS.Value = 1;
			}
			mTSL2771_Sensor1.HAL_Dev_Clear_ALS_Interrupt();
			mTSL2771_Sensor2.HAL_Dev_Clear_ALS_Interrupt();
		}

		/// <summary>
		/// Parses the multiplier text, so "16" becomes 16, and sets it on both ports; a non-number
		/// becomes 0 through Convert2Int32.
		/// </summary>
		private void nAGainX_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int gain = Convert2Int32(nRegAGAIN_X.Text);
			mTSL2771_Sensor1.HAL_Dev_Set_ALS_xGain(ref Chip1.mDevice, (byte)gain);
			mTSL2771_Sensor2.HAL_Dev_Set_ALS_xGain(ref Chip2.mDevice, (byte)gain);
			Reg_ALSGain_Changed();
		}

        private void cbRegALS_AGL_CheckedChanged(object sender, System.EventArgs e)
        {
            cbRegALS_AGL_Changed(cbRegALS_AGL.Checked);
        }
        /// <summary>
        /// Applies the lowered-gain choice to both ports and labels the checkbox to match.
        /// </summary>
        private void cbRegALS_AGL_Changed(bool low)
        {
            mTSL2771_Sensor1.Set_ALS_Gain_LoweredB(ref Chip1, low);
            mTSL2771_Sensor2.Set_ALS_Gain_LoweredB(ref Chip2, low);
            if (low) cbRegALS_AGL.Text = "AGL (Reduced by 1/6)";
            else cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
        }

		/// <summary>
		/// Stops polling and selects the functional tabs. It then initialises both sensors, sets
		/// the same two-port settings on each, shows the reference chip's time and gain, and lets
		/// Reset_Timer restart the tick.
		/// </summary>
		private void Init_Functional()
		{
			timer1.Enabled = false;
			this.tabInputs.SelectedTab = this.tabInputFunctional;
			this.tabOutputs.SelectedTab = this.tabOutputFunctional;
            mTSL2771_Sensor1.API_APP_Init_Sensor(ref Chip1, true, true);
            mTSL2771_Sensor2.API_APP_Init_Sensor(ref Chip2, true, true);
			Init_TwoPort(mTSL2771_Sensor1, ref Chip1);
			Init_TwoPort(mTSL2771_Sensor2, ref Chip2);
			Update_Functional();
			Reset_Timer();
			timer1.Enabled = true;
		}
		/// <summary>
		/// Sets 1x gain and 200000 us, that is 200 ms, of integration. The ENABLE value 0x03 turns
		/// on bits 0 and 1, the PON and AEN bits in Update_Registers' mapping, and leaves wait and
		/// interrupt off.
		/// </summary>
		private void Init_TwoPort(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
		{
			Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
			Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 200000);
            Sensor.HAL_Dev_Set_Enable(ref Chip.mDevice, 0x03);
            Sensor.HAL_Dev_Set_Wait_Long(ref Chip.mDevice, 0);
        }

        /// <summary>
        /// Fills the functional inputs from the reference chip.
        /// </summary>
        private void Update_Functional()
        {
            if (Sensor1_Ref) Update_Functional(mTSL2771_Sensor1, ref Chip1);
            else Update_Functional(mTSL2771_Sensor2, ref Chip2);
        }
        private void Update_Functional(cTSL2771_APP Sensor, ref s_draderex_ALS_Prox_Chip Chip)
        {
            // Integration time is turned from microseconds to ms, so 200000 shows as 200.
            double atime_ms = Sensor.APP_Util_Conv_xTime_us(ref Chip, Chip.mDevice.ALS_xTime) / 1000.0;
            this.nFcnALSTime.Text = atime_ms.ToString();
            this.nFcnATime.Text = atime_ms.ToString() + " ms";
            this.nFcnALSGain.Text = Chip.mDevice.ALS_xGain.ToString();
        }
		/// <summary>
		/// Shows the raw counts from both ports' last poll.
		/// </summary>
		private void Do_ALS_Functional()
		{
            this.nFcnCh0Value1.Text = Chip1.mDevice.C0DATA.ToString();
            this.nFcnCh1Value1.Text = Chip1.mDevice.C1DATA.ToString();
            this.nFcnCh0Value2.Text = Chip2.mDevice.C0DATA.ToString();
            this.nFcnCh1Value2.Text = Chip2.mDevice.C1DATA.ToString();
			Display_LUX_Functional();
		}
		private void Display_LUX_Functional()
		{
            // mLux holds thousandths of a lux, so 123456 is shown as "123.5".
            double dLux1 = (double)Chip1.mAPP_ALS_Data.mLux / 1000.0;
            double dLux2 = (double)Chip2.mAPP_ALS_Data.mLux / 1000.0;
            nFcnLUX1.Text = dLux1.ToString("F1");
            nFcnLUX2.Text = dLux2.ToString("F1");
            // Ratio to three decimals, so 300 over 1000 shows "0.300"; a CH0 of zero shows "1"
            // instead of dividing.
            if (Chip1.mDevice.C0DATA > 0) 
                nFcnCH1_CH0_Port1.Text = ((double)Chip1.mDevice.C1DATA / (double)Chip1.mDevice.C0DATA).ToString("F3");
            else nFcnCH1_CH0_Port1.Text = "1";
            if (Chip2.mDevice.C0DATA > 0) 
                nFcnCH1_CH0_Port2.Text = ((double)Chip2.mDevice.C1DATA / (double)Chip2.mDevice.C0DATA).ToString("F3");
            else nFcnCH1_CH0_Port2.Text = "1";

            // The warning shows if either port is near saturation on CH0.
            if (mTSL2771_Sensor1.APP_DEV_CloseSaturation75(ref Chip1, Chip1.mDevice.C0DATA) || 
                mTSL2771_Sensor2.APP_DEV_CloseSaturation75(ref Chip2, Chip2.mDevice.C0DATA))
                this.labFcnSaturation.Visible = true;
            else this.labFcnSaturation.Visible = false;

		}

		private void ALSGain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ALSGain_Changed_Functional();
		}
		/// <summary>
		/// The functional gain goes to both ports without any display refresh.
		/// </summary>
		private void ALSGain_Changed_Functional()
		{
            int intTemp = Convert2Int32(this.nFcnALSGain.Text);
            mTSL2771_Sensor1.HAL_Dev_Set_ALS_xGain(ref Chip1.mDevice, (byte)intTemp);
            mTSL2771_Sensor2.HAL_Dev_Set_ALS_xGain(ref Chip2.mDevice, (byte)intTemp);
        }
		private void ALSTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ALSTime_Changed_Functional();
		}
		/// <summary>
		/// Turns the millisecond choice into microseconds, so "692" becomes 692000, and sets it on
		/// both ports. It shows port 1's stored time and resizes the tick.
		/// </summary>
		private void ALSTime_Changed_Functional()
		{
            double atime_ms = Convert2Double(this.nFcnALSTime.Text);
            uint atime_us = (uint)(1000.0 * atime_ms);

            mTSL2771_Sensor1.APP_Dev_Set_ALS_Time_us(ref Chip1, atime_us);
            mTSL2771_Sensor2.APP_Dev_Set_ALS_Time_us(ref Chip2, atime_us);
            this.nFcnATime.Text = (mTSL2771_Sensor1.APP_Dev_Get_ALS_Time_us(ref Chip1) / 1000.0) + " ms";
            Reset_Timer();
        }

		private void bLog_Click(object sender, System.EventArgs e)
		{
			Save_Log_Data("Log");
		}
		/// <summary>
		/// Stops the timer while both ports' logged data are turned into text lines. The file name
		/// is part name, data, comment, test and a 12-hour "hh_mm_ss" time joined by underscores,
		/// for example &lt;part&gt;_Fluor_TwoPortLux_Log_03_15_42. Port 1's lines are labelled
		/// REF(A) when it is the reference and DUT(B) otherwise.
		/// </summary>
		private void Save_Log_Data(string test)
		{
            timer1.Enabled = false;
			System.Collections.ArrayList text1 = new System.Collections.ArrayList();
			System.Collections.ArrayList text2 = new System.Collections.ArrayList();

            mTSL2771_Sensor1.ALS_Data_to_Text(ref Chip1, m_Log_Index, ref text1, false);
            mTSL2771_Sensor2.ALS_Data_to_Text(ref Chip2, m_Log_Index, ref text2, true);
            string tComment = m_Util.ReplaceInvalidFileNameChars(this.nComments.Text);
            string tData = m_Util.ReplaceInvalidFileNameChars(this.nData.Text);
			string filename = "";
			filename = mTSL2771_Sensor1.Get_PartName() + "_"+tData+"_"+tComment+"_"+test;
            filename += "_" + System.DateTime.Now.ToString("hh_mm_ss");
			if (Sensor1_Ref) m_Util.Print_String_Array(filename, "REF(A)-->", text1, "DUT(B)-->", text2);
			else m_Util.Print_String_Array(filename, "DUT(B)-->", text1, "REF(A)-->", text2);
            // Once the index has reached the user limit, the log starts over with the same enable
            // state.
            if (!(m_Log_Index < mTSL2771_Sensor1.userLogMax))
            {
                Reset_Log();
            }
            timer1.Enabled = true;
        }

		private void cbLogSamples_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LogSamples_Changed();
		}

		/// <summary>
		/// Sets the same sample limit on both ports. Text that is not a number becomes 0, and since
		/// index 0 is not below 0, the log is reset.
		/// </summary>
		private void LogSamples_Changed()
		{
			mTSL2771_Sensor1.userLogMax = Convert2Int32(cbLogSamples.Text);
			mTSL2771_Sensor2.userLogMax = Convert2Int32(cbLogSamples.Text);
			if (!(m_Log_Index < mTSL2771_Sensor1.userLogMax))
				Reset_Log();
		}
		
		private void cbLogSamples_TextUpdate(object sender, System.EventArgs e)
		{
			LogSamples_Changed();
		}
		
		/// <summary>
		/// Flips logging and keeps the Start/Stop button text in step with it.
		/// </summary>
		private void toggleStartStopBtn()
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }
		private void UpdateStartStopButton()
		{
            if(m_Log_Enable)
            {
                this.bStartStopLog.Text = "Stop";
            } else {
                this.bStartStopLog.Text = "Start";
            }
		}

		/// <summary>
		/// Clearing the single flag makes this continuous logging that runs until stopped.
		/// </summary>
		private void bStartStopLog_Click(object sender, System.EventArgs e)
		{
            m_Log_Single = false;
            toggleStartStopBtn();
        }

		private void bClearLog_Click(object sender, System.EventArgs e)
		{
			Reset_Log(m_Log_Enable);
		}
        private void Reset_Log()
        {
            Reset_Log(this.m_Log_Enable);
        }
        /// <summary>
        /// Clears the index and the pending skip count and restarts both ports' start times; the
        /// overload with no argument keeps the current enable state.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
			m_SkipCount = 0;
            this.nLogCount.Text = m_Log_Index.ToString();
            mTSL2771_Sensor1.m_LogStart = System.DateTime.Now;
			mTSL2771_Sensor2.m_LogStart = System.DateTime.Now;
            this.m_Log_Enable = enable;
            UpdateStartStopButton();
        }

		/// <summary>
		/// The button text shows the next action, so "LED On" means the LED is off now; only port
		/// 1's LED is driven.
		/// </summary>
		private void bLED_Click(object sender, System.EventArgs e)
		{
			LED_On(this.bLED.Text == "LED On");
		}

		private void LED_On(bool state)
		{
			if (!state)
			{
				this.bLED.Text = "LED On";
				mTSL2771_Sensor1.LedState(false);
			}
			else
			{
				this.bLED.Text = "LED Off";
				mTSL2771_Sensor1.LedState(true);
			}
		}

		/// <summary>
		/// Splits the text at '.' and parses each part as an integer. One part is returned as is.
		/// With two parts, the fraction is divided by ten to the power of its digit count and
		/// added, so "2.72" gives 2 + 72/100 and "2.05" gives 2 + 5/100. An empty part such as in
		/// ".5" parses as 0 and counts a format error. Text such as "1.2.3" reaches the final
		/// return of 0.
		/// </summary>
		private double Convert2Double(string text)
		{
			int[] t = new int[8];
			int i = 0;
			
			foreach(string s in text.Split(new char[] {'.'}))
				t[i++] = Convert2Int32(s);


			if (i == 1) return t[0];
			else if (i == 2)
			{
				int factor = 1;
				for (int x = 0; x < text.Split(new char[] {'.'})[1].Length; x++) factor *= 10;
				double result = t[1];
				result /= factor;
				result += t[0];
				return result;
			}
			return 0;
		}
		/// <summary>
		/// Shared by the converters below and shown in nErrorMsg with the text that failed.
		/// </summary>
		int Convert2_error_count = 0;
		private double Convert2Double1(string s)
		{
			try
			{
				double d = System.Convert.ToDouble(s);
				return d;
			}
			catch (System.FormatException)
			{
				++Convert2_error_count;
				this.nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Double - " + s;
				return 0;
			}
		}
		private int Convert2Int32(string s)
		{
			try
			{
				// A fraction such as "1.5" is a format error here and gives 0; only
				// FormatException is caught.
				int d = System.Convert.ToInt32(s);
				return d;
			}
			catch (System.FormatException)
			{
				++Convert2_error_count;
				this.nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
				return 0;
			}
		}
		private ushort Convert2UInt16(string s)
		{
			try
			{
				// Only FormatException is caught, so a negative or too-large value such as "-1"
				// throws an OverflowException to the caller.
				ushort d = System.Convert.ToUInt16(s);
				return d;
			}
			catch (System.FormatException)
			{
				++Convert2_error_count;
				this.nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
				return 0;
			}
		}


		// AUTO TEST FUNCTIONS
		
        private void Do_LightTest()
        {
			// Runs once per tick and does nothing until a baseline exists. The door counts as
			// closed when the reference's last five CH0 samples lie within 5% of the baseline. A
			// DUT counts as present when the other port's ID is not 0xFF. Each state returns early
			// until its condition holds, so at most one state change happens per tick.
			if (Check_LightTest_Init() == false) return;
			bool door_closed = Check_Ref_Percent_Base(0.05);
			bool DUT_present = Check_DUT_ID();
			switch(AutoState)
			{
				case AutoStates.OPEN_DOOR:
					this.labAutoState.Text = "Open Door, Remove DUT";
					// Leaves this state only when the door reads open and no DUT answers.
					if (door_closed) return;
					if (DUT_present) return;
					AutoState = AutoStates.REPLACE_DUT;
					break;
				case AutoStates.REPLACE_DUT:
					this.labAutoState.Text = "Replace DUT";
					// Once a DUT answers, the reference's first 16 registers are copied onto the
					// DUT port through the sync button, and the code waits 500 ms for them to take
					// effect.
					if (DUT_present == false) return;
					//Set One Reg = to Other and Init
					if (Sensor1_Ref) bSyncPort1_2.PerformClick();
					else bSyncPort2_1.PerformClick();
					System.Threading.Thread.Sleep(500);
					AutoState = AutoStates.CLOSE_DOOR;
					break;
				case AutoStates.CLOSE_DOOR:
					this.labAutoState.Text = "Close_Door";
					if (!DUT_present) return;
					// Check_DUT_Data copies the registers again if the DUT's CH0 is still zero.
					if (!Check_DUT_Data()) return;
					if (!door_closed) return;
					System.Threading.Thread.Sleep(500);
					// Four more ticks pass before the test reading is taken.
					mLightTest_Delay = 4;
					AutoState = AutoStates.TESTING;
					break;
				case AutoStates.TESTING:
					this.labAutoState.Text = "Testing";
					if (LightTest_Delay()) return;
					// An open door only shows a message; the state stays TESTING, so the test goes
					// on once the door reads closed again.
					if (!door_closed)
					{
						this.nFinished.Text = "Door Opened";
					}
					else
					{
                        // The DUT's last five CH0 samples must be stable to 1% before one sample
                        // is triggered and the cycle goes back to OPEN_DOOR.
                        if (!Check_DUT_1Percent(5)) return;
                        Log_LightTest();
						AutoState = AutoStates.OPEN_DOOR;
					}
					break;
			}
		}
		/// <summary>
		/// Presses the log button for the chosen light; LED is used when neither of the other two
		/// is checked.
		/// </summary>
		private void Log_LightTest()
		{
			if (rbAutoFluor.Checked)
				bFluorescent.PerformClick();
			else if (rbAutoIncan.Checked)
				bIncandescent.PerformClick();
			else bLogLED.PerformClick();
		}
		/// <summary>
		/// Returns true and counts down while ticks remain, so TESTING waits one tick per count.
		/// </summary>
		private bool LightTest_Delay()
		{
			if (mLightTest_Delay != 0)
			{
				mLightTest_Delay--;
				return true;
			}
			return false;
		}
		/// <summary>
		/// After the starting countdown, the reference's last five CH0 samples must reach
		/// 3·stdev/mean ≤ 0.01. Their mean becomes the baseline, and one reference-only sample is
		/// triggered. It returns true only once the baseline is set, so the same tick goes on into
		/// the state machine.
		/// </summary>
		private bool Check_LightTest_Init()
		{
			if (mBase_SensorRef != 0) return true;
			if (mLightTest_Delay != 0)
			{
				mLightTest_Delay--;
				return false;
			}
			double val = 0;
			if (!Check_Ref_Percent(5, 0.01, ref val)) return false;
			mBase_SensorRef = val;
			nRefBase.Text = mBase_SensorRef.ToString();
			AutoState = AutoStates.OPEN_DOOR;
			Log_LightTest();
			return true;
		}
		private bool Check_DUT_1Percent(int count)
		{
			return Check_DUT_Percent(count, 0.01);
		}
		/// <summary>
		/// Looks at the non-reference port's last count CH0 samples. With a mean of 1000 and a
		/// stdev of 2, 3·2/1000 = 0.006 passes at 0.01. With a stdev of 5 the result, 0.015, fails
		/// and is shown. A zero mean fails before the division.
		/// </summary>
		private bool Check_DUT_Percent(int count, double percent)
		{
			sStats s;
			if (Sensor1_Ref)
				s = mTSL2771_Sensor2.Calc_Stats(count, mTSL2771_Sensor2.m_ALS_Index, mTSL2771_Sensor2.m_CH0_Arr);
			else s = mTSL2771_Sensor1.Calc_Stats(count, mTSL2771_Sensor1.m_ALS_Index, mTSL2771_Sensor1.m_CH0_Arr);
			if (s.Avg == 0) return false;
			double err = 3 * s.Stdev / s.Avg;
			if (err > percent)
			{
				this.nFinished.Text = "DUT avg = " + err.ToString();
				return false;
			}
			return true;
		}
		private bool Check_Ref_1Percent(int count)
		{
			double val = 0;
			return Check_Ref_Percent(count, 0.01, ref val);
		}
		/// <summary>
		/// The same test on the reference port; avg is written only when the test passes.
		/// </summary>
		private bool Check_Ref_Percent(int count, double percent, ref double avg)
		{
			sStats s;
			if (Sensor1_Ref) s = mTSL2771_Sensor1.Calc_Stats(count, mTSL2771_Sensor1.m_ALS_Index, mTSL2771_Sensor1.m_CH0_Arr);
			else s = mTSL2771_Sensor2.Calc_Stats(count, mTSL2771_Sensor2.m_ALS_Index, mTSL2771_Sensor2.m_CH0_Arr);
			// A zero average means no usable reference samples yet; returning false here also
			// avoids dividing by zero below.
			if (s.Avg == 0) return false;
			double err = 3 * s.Stdev / s.Avg;
			if (err > percent) return false;
			avg = s.Avg;
			return true;
		}
		/// <summary>
		/// Passes when the error is at or below acc, so an error of exactly 0.05 still counts as a
		/// closed door.
		/// </summary>
		private bool Check_Ref_Percent_Base(double acc)
		{
			double err;
			err = Check_Ref_Err();
			if (err > acc) return false;
			else return true;
		}
		/// <summary>
		/// Relative distance from the baseline, |1 − avg/base|. With a base of 2000, an average of
		/// 1900 gives 0.05 and 1800 gives 0.10. A baseline is needed first, which Do_LightTest
		/// makes sure of before calling.
		/// </summary>
		private double Check_Ref_Err()
		{
			double avg = Get_Last_Ref_Avg(5);
			double err = 1-(avg/mBase_SensorRef);
			if (err<0) err = -err;
			return err;
		}
		/// <summary>
		/// Mean of the reference port's last count CH0 samples.
		/// </summary>
		private double Get_Last_Ref_Avg(int count)
		{
			sStats s;
			if (Sensor1_Ref) s = mTSL2771_Sensor1.Calc_Stats(count, mTSL2771_Sensor1.m_ALS_Index, mTSL2771_Sensor1.m_CH0_Arr);
			else s = mTSL2771_Sensor2.Calc_Stats(count, mTSL2771_Sensor2.m_ALS_Index, mTSL2771_Sensor2.m_CH0_Arr);
			return s.Avg;
		}

		/// <summary>
		/// A zero CH0 count on the DUT port triggers another register copy from the reference, and
		/// the caller waits for a later tick.
		/// </summary>
		private bool Check_DUT_Data() {
			ushort dut_data=0;
			if (Sensor1_Ref) dut_data = Chip2.mDevice.C0DATA;
			else dut_data = Chip1.mDevice.C0DATA;
			if (dut_data != 0) return true;
			if (Sensor1_Ref) bSyncPort1_2.PerformClick();
			else bSyncPort2_1.PerformClick();
			return false;
		}
		/// <summary>
		/// An ID of 0xFF is taken as no device on that port, the same rule bStartTest uses.
		/// </summary>
		private bool Check_DUT_ID()
		{
			byte dut_id = 0;
			if (Sensor1_Ref) dut_id = mTSL2771_Sensor2.HAL_Dev_Get_ID(ref this.Chip2.mDevice);
			else dut_id = mTSL2771_Sensor1.HAL_Dev_Get_ID(ref this.Chip1.mDevice);
			if (dut_id == 0xff) return false;
			return true;
		}
		
        /// <summary>
        /// Both handlers run the same part-name rewrite on both ports.
        /// </summary>
        private void bChange_2772_TMD_Click(object sender, System.EventArgs e)
		{
			Change_to_2772_Module(mTSL2771_Sensor1);
			Change_to_2772_Module(mTSL2771_Sensor2);
		}
		private void bChange_2772_TMD_Lux_Click(object sender, System.EventArgs e)
		{
			Change_to_2772_Module(mTSL2771_Sensor1);
			Change_to_2772_Module(mTSL2771_Sensor2);
		}

		/// <summary>
		/// Reset_Timer turns the timer back on, so any later timing change also ends a pause.
		/// </summary>
		private void bPause_Click(object sender, System.EventArgs e)
		{
			if (timer1.Enabled) timer1.Enabled = false;
			else timer1.Enabled = true;
		}
        /// <summary>
        /// Reads 32 registers from port 2, group B, and writes registers 0 to 15 one at a time to
        /// port 1, so A takes on B's settings.
        /// </summary>
        private void bSyncPort2_1_Click(object sender, System.EventArgs e)
        {
            byte[] data1 = new byte[65];
            mTSL2771_Sensor2.HAL_I2C_ReadRegBytes(0, 32, data1);
            for (byte i = 0; i < 16; i++)
            {
                mTSL2771_Sensor1.HAL_I2C_WriteRegByte(i, data1[i]);
            }
        }
        /// <summary>
        /// Reads 32 registers from port 1, group A, and writes registers 0 to 15 one at a time to
        /// port 2, so B takes on A's settings.
        /// </summary>
        private void bSyncPort1_2_Click(object sender, System.EventArgs e)
        {
            byte[] data1 = new byte[65];
            mTSL2771_Sensor1.HAL_I2C_ReadRegBytes(0, 32, data1);
            for (byte i = 0; i < 16; i++)
            {
                mTSL2771_Sensor2.HAL_I2C_WriteRegByte(i, data1[i]);
            }
		}
		/// <summary>
		/// A failed parse or a negative value gives 0, so "-3" gives 0 and "12" gives 12.
		/// </summary>
		private int GetPosIntVal(string str)
		{
			int val=0;
            if (!int.TryParse(str, out val) || val < 0)
                val = 0;
			return val;
		}
        /// <summary>
        /// Runs the full functional setup again on both ports.
        /// </summary>
        private void bInitPort12_Click(object sender, System.EventArgs e)
        {
            Init_Functional();
        }
		private void bFluorescent_Click(object sender, System.EventArgs e)
		{
			TriggerLogSample("Fluorescent");
		}

		private void bIncandescent_Click(object sender, System.EventArgs e)
		{
			TriggerLogSample("Incandescent");
		}
		private void bLogLED_Click(object sender, System.EventArgs e)
		{
			TriggerLogSample("LED");
		}
		/// <summary>
		/// The prefix joins the comment text, so "Fluorescent" with "TwoPortLux" logs as
		/// "Fluorescent_TwoPortLux". Do_Log then skips four ticks, records once and stops. The
		/// Start/Stop button text is not changed here.
		/// </summary>
		private void TriggerLogSample(string str)
		{
			mCommentPrefix = str+"_";
			m_SkipCount = 4;
			m_Log_Single = true;
			m_Log_Enable = true;
			nFinished.Text = "Started";
		}
		/// <summary>
		/// Keeps only digits, so "a1b2" becomes "12", and puts the caret back, clamped to the new
		/// length.
		/// </summary>
		private void nData_TextChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
			int selectionStart = textBox.SelectionStart;
			string text = string.Empty;
			char c;
			foreach (char c2 in textBox.Text.ToCharArray())
			{	c = c2;
				if (char.IsDigit(c))
					text += c;
			}
			textBox.Text = text;
			textBox.SelectionStart = selectionStart<=textBox.Text.Length?selectionStart:textBox.Text.Length;
		}
		
        /// <summary>
        /// Hands this form to every subscriber added through SetChildClosingNotifier.
        /// </summary>
        private void cTwoPortLux_FORM_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (this.bw != null)
			this.bw(this);
		}

		/// <summary>
		/// nData text becomes part of log file names and of each Log_Data call.
		/// </summary>
		private void rbAutoFluor_CheckedChanged(object sender, System.EventArgs e)
		{
			nData.Text = "Fluor";
		}
		private void rbAutoIncan_CheckedChanged(object sender, System.EventArgs e)
		{
			nData.Text = "Incand";
		}
		private void rbAutoLED_CheckedChanged(object sender, System.EventArgs e)
		{
			nData.Text = "LED";
		}

		/// <summary>
		/// Clearing the baseline makes the next start capture a new one.
		/// </summary>
		private void Stop_LightTest()
		{
			mLightTest = false;
			mBase_SensorRef = 0;
			this.labAutoState.Text = "Test Stopped";
			this.nRefBase.Text = "";
		}
		/// <summary>
		/// A second press stops the test and saves the log as "LightTest". Starting resets the log
		/// and keeps the enable state, then asks for the door to be closed with only the reference
		/// fitted. The one port whose ID is not 0xFF becomes the reference and the group titles are
		/// swapped to match. If both or neither answer, a message is shown and the test does not
		/// start.
		/// </summary>
		private void bStartTest_Click(object sender, System.EventArgs e)
		{
			if (mLightTest)
			{
				bStartTest.Text = "Start";
				Stop_LightTest();
				Save_Log_Data("LightTest");
				return;
			}
			Reset_Log(m_Log_Enable);
			bStartTest.Text = "Stop";
			if (rbAutoFluor.Checked) nData.Text = "Fluor";
			if (rbAutoIncan.Checked) nData.Text = "Incand";
			if (rbAutoLED.Checked) nData.Text = "LED";
			System.Windows.Forms.MessageBox.Show("Close the door with Ref device only before pressing OK");

			byte id1 = mTSL2771_Sensor1.HAL_Dev_Get_ID(ref Chip1.mDevice);
			byte id2 = mTSL2771_Sensor2.HAL_Dev_Get_ID(ref Chip2.mDevice);
			if ((id1 == 0xff) && (id2 == 0xff))
			{
				System.Windows.Forms.MessageBox.Show("Ref device not working properly, reset device and try again");
				return;
			}
			else if ((id1 != 0xff) && (id2 == 0xff))
			{
				this.gbALS_A.Text = "REF";
				this.gbALS_B.Text = "DUT";
				Sensor1_Ref = true;
			}
			else if ((id1 == 0xff) && (id2 != 0xff))
			{
				this.gbALS_A.Text = "DUT";
				this.gbALS_B.Text = "REF";
				Sensor1_Ref = false;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Both device populated, remove DUT and try again");
				return;
			}

			// Two ticks pass before Check_LightTest_Init tries to capture the baseline.
			mLightTest = true;
			mLightTest_Delay = 2;
			mBase_SensorRef = 0;
		}
	}
}
