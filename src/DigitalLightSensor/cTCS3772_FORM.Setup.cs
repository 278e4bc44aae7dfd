/*
 * Sets up and drives a window for a colour and proximity light sensor: the constructor opens the
 * HID link, reads the device ID and EEPROM record, removes controls the detected part or demo
 * flags don't use, loads lux coefficients and starts the polling timer. Each timer tick measures
 * the real interval, polls the device into the shared Chip struct unless polling is stopped, then
 * refreshes only the visible output tabs, logs and runs tests. The display methods only read Chip
 * after polling has filled it. Sensor calls take Chip by ref so they can update it in place. Error
 * and event handlers are registered last, once the controls they write to are ready.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Read and reset by Do_Interval on every tick; it starts at construction time, so the
        /// first measured interval also includes the whole setup time.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;

        private bool mHisto_Mode = true; //true = HSV    false = Lux

        private double m_Plot_Clear_Scale = 1;
        private double m_Plot_RGB_Scale = 1;
        private double m_Plot_Prox_Scale = 1;
        private double m_Plot_Lux_Scale = 1;

        /// <summary>
        /// Detect and release thresholds form a hysteresis band in Do_DemoTab: an average above 600
        /// turns the panel red, below 400 turns it white, and anything from 400 to 600 keeps the
        /// previous colour.
        /// </summary>
        private uint m_Prox_Detect_Threshold = 600;
        private uint m_Prox_Release_Threshold = 400;
        private uint m_Max_Prox_Threshold = 1023;

        private int hProx_Min = 0;
        private int hProx_Max = 0;

        private double m_Distance_Set = 5;

        public bool ZeroFlag = false;

        //var to show user the lux equation parameters and set new coefs
        private int m_Lux_Set = 1; //if value is 1 = set LuxEquation with off chip coefs, if value is 2 = set LuxEquation with on chip coefs
        private bool m_Lux_Flag = false;  
        public bool m_Caliper_On = false;
        private cLuxFactor_FORM LuxAsker = new cLuxFactor_FORM();
        /// <summary>
        /// Coefficients of the clear-channel lux estimate in Do_LuxOutputTab, y = 94.1*(0.76C -
        /// 0.48R + 0.76G - 1.19B)/(gain*time); for example C=1000, R=400, G=500, B=300 gives
        /// 760-192+380-357 = 591, then 55613.1 at gain*time 1.
        /// </summary>
        private double mLuxConst = 94.1;
        private double mClearFactor = 0.76;
        private double mRedFactor = -0.48;
        private double mGreenFactor = 0.76;
        private double mBlueFactor = -1.19;
        /// <summary>
        /// Scales the blue/red quadratic lux estimate in Do_LuxOutputTab, not the clear-channel
        /// one.
        /// </summary>
        private double mGPrimeFactor = 39.7;

        /// <summary>
        /// Per-type interrupt counters incremented by Event_Handler_Method and shown next to each
        /// event's text.
        /// </summary>
        private int aint_count = 0;
        private int pint_count = 0;
        private int psat_count = 0;
        private int SkipCount = 0;

        private bool m_Pulse_Distance_Test = false;
        private bool m_Prox_ManyPulse_Test = false;
        private bool m_Prox_Power_Test = false;
        private bool m_Scanner_doTestStateMachine = false;

        private bool m_Prox_AllPulse_Test = false;
        private byte m_Prox_AllPulse_Count = 0;
        private bool m_Monitor_Spot_Test = false;
        private Bitmap m_OffScreenMonitor = null;
        private bool m_Log_LuxMeter = false;
        private int m_Square_Size = 200;
        private int m_Spot_Size = 20;
        private bool Center = true;

        private bool m_Inc_All_States_LuxMeter = false;
        private bool m_Inc_All_States_Lux = false;
        private bool m_Inc_All_States = false;
        private bool m_Angular_Test = false;
        private int m_Angle = 0;
        private bool m_Aperture_Test = false;
        private bool m_Blink_Test = false;
        private bool m_Blink_On = false;
        private int m_Blinks = 2;
        private int m_Blink_Count = 0;

        private bool m_LightBox_Test = false;
        private int m_LightBox = 0;
        private bool m_TestA_Scan_Test = false;
        private int m_TestA_Scan_First = 0;
        private int m_TestA_Scan_Last = 15;
        private int m_TestA_Scan_Samples = 8;
        private int m_TestA_Scan_Count = 0;
        private int m_TestA_Sample_Count = 0;
        private int LED_On1_Run = 0;
        private string filename = "";
        private bool fileHeaderIsSet = false;
        private ArrayList data = new ArrayList();
        private System.ComponentModel.IContainer components = null;

        public cTCS3772_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            InitializeComponent();

            // Moves the form diagonally by off pixels on both axes from its designer location.
            Location = new System.Drawing.Point(Location.X + off, Location.Y + off);

            mDemo_Flags = flags;

            // Chip is passed by ref here and to every later sensor call, so the driver and this
            // form share the same chip state.
            mTCS3772_Sensor = new cTCS3772_APP(ref Chip);
            mTCS3772_Sensor.Set_I2C_Log_Callback(new cMB2_API_I2C.Log_I2C_Handler(ScriptLogI2Ce));
            m_Util = new cUtilities();
            m_Util.Set_Display_Error_Callback(new cUtilities.Display_Error_Msg(Display_Error_Callback));
            m_Histo = new cHistogram();
            m_HSV_Plot = new cDraw_HSV_Plot(pbHSV_Plot_Canvas);
            mLT_Config = new cLightTypeConfigForm();
           

            // The HID link must be open before the device is selected and its ID and EEPROM are
            // read below.
            mTCS3772_Sensor.MB2_API.Init_HID(evm_id);  // open HID connection

            mTCS3772_Sensor.MB2_API.Set_Device_ID(device_id);
            // Only a warning is shown; setup continues for this device anyway.
            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3790)
                MessageBox.Show("TCS3790 shouldn't be called"); 

            if (device_id.Port != 1)
                labInputLabel.Text = "Input (Port " + device_id.Port.ToString() + ")";

            Chip.Device.ID = mTCS3772_Sensor.HAL_Dev_Get_ID(ref Chip.Device);

            // The return value is not used; what matters is that Active_Device.Flags.EEPROM_ID
            // ends up holding the stored ID or "None", which nPartName shows further down.
            Check_EEPROM_Init();  // Check in DistL that EEPROM value is valid else give EEPROM a valid unique value

            LED_On(false);

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                // Swap the label of one entry in place. The saved index is restored afterwards, so
                // the selection keeps its position; setting the item in place runs no handler.
                int i = nFcnProxPower.SelectedIndex;
               // The list must contain this exact label; if it doesn't, IndexOf gives -1 and the
               // indexed assignment throws.
               int n = nFcnProxPower.Items.IndexOf("100 mA, 8 Pulses");
               nFcnProxPower.Items[n] = "100 mA, 7 Pulses";
               nFcnProxPower.SelectedIndex = i;
            }


            mTCS3772_Sensor.Init_Sensor_Min (ref Chip);  // init for VOUT = 2.5     Init driver also called from init sensor
            Init_Functional();

            nErrorMsg.Text = "";

            // Handles must exist before CreateGraphics. The off-screen bitmap takes the tab's size
            // at this moment and is not resized here.
            tabOutputHisto.Create_Handles();
            m_HistoScreen = this.tabOutputHisto.CreateGraphics();
            m_OffScreenHistoBM = new Bitmap(tabOutputHisto.Width, tabOutputHisto.Height);
            m_Histo.InitHisto(BackColor, 32);

            mTCS3772_Sensor.m_LogStart = System.DateTime.Now;

            Init_Plot();

            if (flags.Test_Tabs_Enabled || mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771t)   // At start init because sometimes CheckDependancies() in Init_Sensor() not called it it.      
                Init_Tests();

            // Order matters: demo flags and part flags dispose unused controls first, then the
            // part's lux equation is loaded, and UpdateInputLuxCoefs runs only after those
            // coefficients are in place.
            Do_Demo_Flags();
            Do_Parts();
            Do_Parts_SetLuxEq();
            UpdateInputLuxCoefs();
            nPartName.Text = this.mTCS3772_Sensor.MB2_API.Active_Device.PartName + " ID" + this.mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
          
            Update_Functional();  // update LEDIndex, gain,...  using data from HAL

            // Reset_Timer also blocks the UI thread for twice the interval before enabling the
            // timer.
            Reset_Timer();  // base on integration time, example 50 ms for 220 IT

            // Handlers are registered after all controls are set up, so events only reach a fully
            // built form.
            mTCS3772_Sensor.Set_Error_Handler(ref Chip, new lanvoVel.APIStructures.Error_Handler(Error_Handler_Method));
            mTCS3772_Sensor.Set_Event_Handler(ref Chip, new lanvoVel.APIStructures.Event_Handler(Event_Handler_Method));

         }

        /// <summary>
        /// Returns false when the read fails or when next or finished comes back as 255. When
        /// finished is 0, a new numeric ID is written and read back. When finished is 1, the part
        /// name is written at next. Otherwise the read result is returned unchanged.
        /// </summary>
        public bool Check_EEPROM_Init()     // Check in DistL that EEPROM value is valid else give EEPROM a valid unique value
        {
            // Preset so the ID reads "None" if the read leaves it unchanged, and the empty-string
            // case below maps to the same text.
            mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte next = 0, finished = 0;

             bool ok = mTCS3772_Sensor.Read_Device_LinkedList(ref next, ref finished, ref mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
             if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                 mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
             if (ok == false)
                 return false;
             if (next == 255)   // no present EEPROM for this device or serial port error
                 return false;
             if (finished == 255)    // no present EEPROM for this device or serial port error
                 return false;

            if (finished == 0)  // CID from SensorLand TCS34XX wrote 0 for ORG ID, need to reset like DistL
            {
                DateTime t = System.DateTime.Now;
                DateTime t2 = new DateTime(2011, 4, 1, 0, 0, 0);   // start of product; kind of arbitrary, serves to use smaller ID number  
                // Ticks are 100 ns each, so dividing by 10000 gives whole milliseconds since the
                // reference time t2; for example, one day later gives 86400000.
                long tdiff = (t.Ticks - t2.Ticks) / 10000;
                mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = tdiff.ToString();
                ok = mTCS3772_Sensor.Write_Device_LinkedList(ref next, mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                // The re-read refreshes finished, so if it now returns 1 the part-name branch
                // below also runs, and ok ends up reflecting only the last call.
                ok = mTCS3772_Sensor.Read_Device_LinkedList(ref next, ref finished, ref mTCS3772_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }

            if (finished == 1)  // CID from SensorLand put PartName below "Next" in DistL format
                                // if user has 3772 code in 3771/3471 or vice-versa, fix his EEPROM
            {
                // May change Active_Device.PartName to CT705 before that name is written back to
                // the EEPROM.
                Ask_3772_CT705("Check Device");
                ok = mTCS3772_Sensor.Write_Device_LinkedList(ref next, mTCS3772_Sensor.MB2_API.Active_Device.PartName);
            }

            return ok;
        }
        private void Ask_3772_CT705(string title)
        {

            // Only parts flagged Check_PartName are asked. Answering No, or any skipped case,
            // leaves PartName as it was.
            if (!this.mTCS3772_Sensor.MB2_API.Active_Device.Flags.Check_PartName)
                return;
            DialogResult result = MessageBox.Show("Is this a CT705?", title, MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
                return;
            mTCS3772_Sensor.MB2_API.Active_Device.PartName = "CT705";
        }

        public void Display_Error_Callback(string str)
        {
            nErrorMsg.Text = str;
        }


        public static void Error_Handler_Method(string message)     // called when There is an Error: OverFlow on ALS or PRX
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Each of the three event types bumps its own counter and sets its status text. Any other
        /// type value is ignored. A saturation event also resets the detect text to "Prox
        /// Released", whatever its state.
        /// </summary>
        public void Event_Handler_Method(int type, bool state) // type: 0:ALS, 1:Prox Int, 2:Prox Sat   state: 0:Low, 1:High
        {
            if (type == 0)
            {
                aint_count++;   // Interrupt Event count
                tALS_Int_Count.Text = aint_count.ToString();
                if (state)
                    tLux_Increase_Decrease.Text = "Lux Increase";
                else
                    tLux_Increase_Decrease.Text = "Lux Decrease";
            }

            if (type == 1)
            {
                pint_count++;   // Interrupt Event count
                tProx_Int_Count.Text = pint_count.ToString();
                // For prox interrupts, a high state means released and a low state means detected,
                // the reverse of the ALS mapping above.
                if (state)
                    tProx_Detect_Release.Text = "Prox Released";
                else
                    tProx_Detect_Release.Text = "Prox Detected";
            }

            if (type == 2)
            {
                psat_count++;   // Interrupt Event count
                tProx_Saturate_Count.Text = psat_count.ToString();
                if (state)
                    tProx_Saturate.Text = "Prox Saturated";
                else
                    tProx_Saturate.Text = "Prox OK";

                tProx_Detect_Release.Text = "Prox Released";
            }
        }

        #region ChildClosingNotifier

        /// <summary>
        /// Multicast event: every notifier passed in is added, and each one is called with this
        /// form when it closes.
        /// </summary>
        event ChildClosingNotifier CloseNotifier;
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }

        private void cTCS3771_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The light-type config form is owned by this form, so it is disposed here before
            // listeners are told the child closed.
            if (mLT_Config != null) mLT_Config.Dispose();
            if (null != CloseNotifier) CloseNotifier(this);
        }

        #endregion

        private void bFcnPowerDown_Click(object sender, EventArgs e)
        {
            // Steps one entry down: 5 becomes 4, while 1 and 0 both become 0.
            byte index = (byte)nFcnProxPower.SelectedIndex;
            if (index <= 1) index = 0;
            else index--;
            nFcnProxPower.SelectedIndex = (int)index;
            ProxPower_Changed_Functional();
        }

        private void bFcnPowerUp_Click(object sender, EventArgs e)
        {
            // Steps one entry up with a cap at 11 (so 11 stays 11); the list must hold at least 12
            // entries for that cap to be valid.
            byte index = (byte)nFcnProxPower.SelectedIndex;
            index++;
            if (index > 11) index = 11;// no need to decrease since max index is 11
            nFcnProxPower.SelectedIndex = (int)index;
            ProxPower_Changed_Functional();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling during the work and re-enabling at the end restarts the countdown, so the
            // next tick comes a full interval after this one's work ends rather than piling up
            // behind a slow poll.
            timer1.Enabled = false;
            Do_Interval();
            if (!cbStop_Poll.Checked)
                mTCS3772_Sensor.Poll_Device(ref Chip);

            if (m_Caliper_On)
            {
                nCaliper.Text = mTCS3772_Sensor.Read_Caliper().ToString();
            }

            Do_Tabs();

            nSampleCount.Text = mTCS3772_Sensor.m_Prox_Index.ToString();
            nSampleCountHisto.Text = nSampleCount.Text;
            Do_Log();
            Do_Tests();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sets the tick interval to the device's total conversion time, with a 15 ms floor; for
        /// example, 2.4 ms becomes 15, and 50.4 ms becomes a 50 ms interval shown as "50 ms".
        /// </summary>
        private void Reset_Timer()
        {    // Time for one ADC conversion with TIME register value selected by user
            timer1.Enabled = false;
            double t = mTCS3772_Sensor.Get_Total_Time(ref Chip);
            if (t < 15)
                t = 15;   // do not let interval drop below DLS/Hardware comm transaction time

            timer1.Interval = (int)t;
            nTargetInterval.Text = t.ToString("F0") + " ms";
            // Sleeps twice the interval on the calling thread (100 ms for a 50 ms interval) before
            // polling restarts.
            System.Threading.Thread.Sleep((int)(t * 2));
            timer1.Enabled = true;
        }

        /// <summary>
        /// A driver error closes this form, and false tells the caller to stop its work.
        /// </summary>
        public bool Check_No_Error()
        {
            if (!mTCS3772_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }
            return true;
        }

        public void Do_Interval()
        {
            long a = m_Last_Time.Ticks;
            long b = DateTime.Now.Ticks;
            // Integer division truncates: 523456 ticks shows as 52 ms.
            long t = (b - a) / 10000;         // ticks to millisec
            nActualInterval.Text = t.ToString() + " ms";
            m_Last_Time = DateTime.Now;
        }

        public void Saturated_Text()
        {
            // "Lux Invalid" is set last, so it overrides the extended/normal text whenever Lux_OK
            // is false.
            if (Chip.APP_Color_Setup.Lux_Extend_Enable)
                tDriver_Lux_Extended.Text = "Lux Extended";
            else
                tDriver_Lux_Extended.Text = "Lux Normal";

            if (!Chip.APP_Color_Data.Lux_OK)
                tDriver_Lux_Extended.Text = "Lux Invalid";

            nFcnSaturation.Text = tDriver_Lux_Extended.Text;
            
            tDriver_Gain.Text = Chip.Device.ALS_xGain.ToString()+ "x";  // xgain to text
        }

        /// <summary>
        /// Divides the ALS time in microseconds by 1000 for display.
        /// </summary>
        private void Update_States_Display(ref s_draderex_Color_Prox_Chip Chip)
        {
            nTestATime.Text = "ATIME " + ((mTCS3772_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip)) / 1000).ToString() ;
            nTestAGain.Text = "AGain " + (Chip.Device.ALS_xGain).ToString();
        }
        /// <summary>
        /// /////////////////////////////////Flow/Do functions//////////////////////
        /// </summary>

        public void Do_Tabs()
        {          
            // Only visible tabs are refreshed, so the cost of each tick depends on the selected
            // tabs.
            if (tabOutputRegister.Visible)
                Do_Register_Display_All();
            if (tabOutputFunctional.Visible)
            {
                Do_Color_Functional();
                Do_Prox_Functional();
            }
            if (tabOutputLux.Visible)
                Do_LuxOutputTab();
            if (tabOutputHisto.Visible)
                Do_Histogram();
            if (tabOutputPlot.Visible)
                Do_Plot();
            if (tabOutputHSV.Visible)
                Do_HSV();
            if (tabInputLuxMatrix.Visible)
                Do_LuxMat();
            if (tabOutputLightType.Visible)
                Do_LightType();
            if (tabOutputDemo.Visible)
                Do_DemoTab();
         }

        public void Do_DemoTab()
        {
            // mLux is stored scaled by 1000, so 12345 shows as 12.3.
            double lux = Chip.APP_Color_Data.mLux / 1000.0;
            lDemoLux.Text = lux.ToString("F1");
            lDemoCCT.Text = Chip.APP_Color_Data.CT.ToString("F0");
            var prox = mTCS3772_Sensor.m_Last_ProxStats.Avg;
            lDemoProx.Text = prox.ToString("F0");
            // The average is truncated to int and must lie inside the progress bar's range.
            pbProxAvg.Value = (int)prox;
            var proxavg = mTCS3772_Sensor.m_Last_ProxStats.Avg;
            if (proxavg > m_Prox_Detect_Threshold)
                panDetect.BackColor = System.Drawing.Color.Red;
            if (proxavg < m_Prox_Release_Threshold)
                panDetect.BackColor = System.Drawing.Color.White; 
        }
        public void Do_LightType()
        {
            nLTClear.Text = Chip.Device.Clear.ToString();
            nLTRed.Text = Chip.Device.Color.Red.ToString();
            nLTGreen.Text = Chip.Device.Color.Green.ToString();
            nLTBlue.Text = Chip.Device.Color.Blue.ToString();
            nLT_IR.Text = Chip.APP_Color_Data.IR.ToString("F0");
            nLT_CCT.Text = Chip.APP_Color_Data.CT.ToString("F0");
            nLT_IR_C.Text = Chip.APP_Color_Data.Clear_Ratio100.ToString("F0") + "%";

            // Each channel is shown as a percentage of clear, using double division and then
            // truncation: Red 300 with Clear 1000 gives 30.
            int R = (int)(Chip.Device.Color.Red * 100.0 / Chip.Device.Clear);
            int G = (int)(Chip.Device.Color.Green * 100.0 / Chip.Device.Clear);
            int B = (int)(Chip.Device.Color.Blue * 100.0 / Chip.Device.Clear);
            nRedToClear.Text = R.ToString() + "%";
            lGreenToClear.Text = G.ToString() + "%";
            lBlueToClear.Text = B.ToString() + "%";
            bool saturated = mTCS3772_Sensor.APP_DEV_CloseSaturation_P(ref Chip, (uint)mLT_Config.SatPct, Chip.Device.Clear);
            labLT_Saturated.Visible = saturated;
            // Boundary lines are redrawn only when the config reports a change, before the current
            // point is moved.
            if (mLT_Config.Changed) InitLightType();
            chart1.Series["CurrentPt"].Points[0].SetValueXY(R, new object[] { Chip.APP_Color_Data.Clear_Ratio100 });
            chart1.Series[0].Points.Invalidate();
            string LT = "UNKNOWN";
            // Ratios below H1 are sorted by red percentage into bands V1 to V4, and the rest into
            // bands V5 to V7. For example, with R between V2 and V3 and a ratio under H1, the
            // result is "Fluorescent/LED - Neutral White". A saturated reading then blanks the
            // label.
            if (Chip.APP_Color_Data.Clear_Ratio100 < mLT_Config.H1)
            {
                if (R < mLT_Config.V1)       LT = "Non-White Light";
                else if (R < mLT_Config.V2)  LT = "Fluorescent/LED - Cool White";
                else if (R < mLT_Config.V3)  LT = "Fluorescent/LED - Neutral White";
                else if (R < mLT_Config.V4)  LT = "Fluorescent/LED - Warm White";
                else                         LT = "Non-White Light";
            }
            else
            {
                if (R < mLT_Config.V5)       LT = "Mixed Light";
                else if (R < mLT_Config.V6)  LT = "Sunlight";
                else if (R < mLT_Config.V7)  LT = "Incandescent";
                else                         LT = "Non-White Light";
            }
            if (saturated)
                LT = "";
            lLightType.Text = LT;
        }
        /// <summary>
        /// Draws the classifier's region borders: H1 as a horizontal line from x 0 to 100, V1 to V4
        /// as vertical lines from H1 down to 0, and V5 to V7 from H1 up to 100. This matches the
        /// split used in Do_LightType.
        /// </summary>
        public void InitLightType()
        {

            chart1.Series["H1"].Points[0].SetValueXY(0, new object[] { mLT_Config.H1 });
            chart1.Series["H1"].Points[1].SetValueXY(100, new object[] { mLT_Config.H1 });

            chart1.Series["V1"].Points[0].SetValueXY(mLT_Config.V1, new object[] { mLT_Config.H1 });
            chart1.Series["V1"].Points[1].SetValueXY(mLT_Config.V1, new object[] { 0 });
            chart1.Series["V2"].Points[0].SetValueXY(mLT_Config.V2, new object[] { mLT_Config.H1 });
            chart1.Series["V2"].Points[1].SetValueXY(mLT_Config.V2, new object[] { 0 });
            chart1.Series["V3"].Points[0].SetValueXY(mLT_Config.V3, new object[] { mLT_Config.H1 });
            chart1.Series["V3"].Points[1].SetValueXY(mLT_Config.V3, new object[] { 0 });
            chart1.Series["V4"].Points[0].SetValueXY(mLT_Config.V4, new object[] { mLT_Config.H1 });
            chart1.Series["V4"].Points[1].SetValueXY(mLT_Config.V4, new object[] { 0 });


            chart1.Series["V5"].Points[0].SetValueXY(mLT_Config.V5, new object[] { mLT_Config.H1 });
            chart1.Series["V5"].Points[1].SetValueXY(mLT_Config.V5, new object[] { 100 });
            chart1.Series["V6"].Points[0].SetValueXY(mLT_Config.V6, new object[] { mLT_Config.H1 });
            chart1.Series["V6"].Points[1].SetValueXY(mLT_Config.V6, new object[] { 100 });
            chart1.Series["V7"].Points[0].SetValueXY(mLT_Config.V7, new object[] { mLT_Config.H1 });
            chart1.Series["V7"].Points[1].SetValueXY(mLT_Config.V7, new object[] { 100 });

            // Clearing Changed stops Do_LightType from redrawing on every tick.
            mLT_Config.Changed = false;
            chart1.Series[0].Points.Invalidate();
        }
        public void Do_LuxMat()
        {
            nLuxMat_rR.Text = Chip.Device.Color.Red.ToString();
            nLuxMat_rG.Text = Chip.Device.Color.Green.ToString();
            nLuxMat_rB.Text = Chip.Device.Color.Blue.ToString();
            nLuxMat_rC.Text = Chip.Device.Clear.ToString();
            nLuxMat_iR.Text = Chip.APP_Color_Data.RGBi.Red.ToString();
            nLuxMat_iG.Text = Chip.APP_Color_Data.RGBi.Green.ToString();
            nLuxMat_iB.Text = Chip.APP_Color_Data.RGBi.Blue.ToString();

            nLuxMat_RGBC_IR.Text= Chip.APP_Color_Data.IR.ToString();    // IR
            nLuxMat_Ratio.Text = Chip.APP_Color_Data.Clear_Ratio100.ToString("F3") + "%";

            nLuxMat_tR.Text = (Chip.APP_Color_Data.RGBii_1000.Red / 1000.0 ).ToString("F0");   // prescale counts/ist
            nLuxMat_tG.Text = (Chip.APP_Color_Data.RGBii_1000.Green / 1000.0).ToString("F0");
            nLuxMat_tB.Text = (Chip.APP_Color_Data.RGBii_1000.Blue / 1000.0).ToString("F0");

            // 255000 combines the 1000 scale of RGBii_1000 with the 255 factor noted beside it.
            nLuxMat_pR.Text = (Chip.APP_Color_Data.RGBii_1000.Red / 255000.0).ToString("F3");  // prescale counts/ist/(TCS.ALSGain ) * 255/(TCS.ATIX)
            nLuxMat_pG.Text = (Chip.APP_Color_Data.RGBii_1000.Green / 255000.0).ToString("F3");
            nLuxMat_pB.Text = (Chip.APP_Color_Data.RGBii_1000.Blue / 255000.0).ToString("F3");

            nLuxMat_Lux.Text = (Chip.APP_Color_Data.mLux / 1000.0).ToString("F3");
            nLuxMat_CT.Text = Chip.APP_Color_Data.CT.ToString("F0");

            nLuxMat_Sat.Text = Chip.APP_Color_Data.Saturation100.ToString("F2") + "%";
            nDriver_Red_IRF.Text = (Chip.APP_Color_Data.IRF.Red / 1000.0 ).ToString("F3");
            nDriver_Green_IRF.Text = (Chip.APP_Color_Data.IRF.Green / 1000.0 ).ToString("F3");
            nDriver_Blue_IRF.Text = (Chip.APP_Color_Data.IRF.Blue / 1000.0 ).ToString("F3");

            Saturated_Text();
        }
        public void Do_LuxOutputTab()
        {
            // Skipping a zero red reading also avoids dividing by zero when computing BRratio just
            // below.
            if (Chip.APP_Color_Data.RGBi.Red == 0)  // did not get first sample yet
                return;
            double BRratio = (double)Chip.APP_Color_Data.RGBi.Blue / (double)Chip.APP_Color_Data.RGBi.Red;
            double BRratio2 = BRratio * BRratio;
            // Quadratic in blue/red ratio times green: BRratio 0.5 gives 4.394 - 0.27405 + 0.09355
            // = 4.2135. With G=1000 and the 39.7 factor that is about 167276, which shows as 1673
            // at gain*time 100.
            double x = (4.394 - 0.5481 * BRratio + 0.3742 * BRratio2) * Chip.APP_Color_Data.RGBi.Green;
            x *= mGPrimeFactor;
            x /= Chip.Device.ALS_xGain * Chip.Device.ALS_xTime;
            lNewLux1.Text = x.ToString("F0");
            lNewLux2.Text = Chip.APP_Color_Data.mLux.ToString("F0");

            // Unlike x, which uses the RGBi values, this estimate uses raw channel counts,
            // weighted by the editable coefficient fields.
            double y = mLuxConst * (mClearFactor * Chip.Device.Clear + mRedFactor * Chip.Device.Color.Red + mGreenFactor * Chip.Device.Color.Green + mBlueFactor * Chip.Device.Color.Blue);
            y /= Chip.Device.ALS_xGain * Chip.Device.ALS_xTime;
            lNewLux3.Text = y.ToString("F0");
            lNewCCT.Text = Chip.APP_Color_Data.CT.ToString("F0");

            lNewClear.Text = Chip.Device.Clear.ToString();
            lNewRed.Text = Chip.Device.Color.Red.ToString();
            lNewGreen.Text = Chip.Device.Color.Green.ToString();
            lNewBlue.Text = Chip.Device.Color.Blue.ToString();

            lNewRedT.Text = Chip.APP_Color_Data.RGBi.Red.ToString();
            lNewGreenT.Text = Chip.APP_Color_Data.RGBi.Green.ToString();
            lNewBlueT.Text = Chip.APP_Color_Data.RGBi.Blue.ToString();
            lBRratio.Text = BRratio.ToString("F4");
        }

        /// <summary>
        /// /////////////////////////////////Dependancy checking functions
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();
            mTCS3772_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTCS3772_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;



            // Test mode makes the form resizable and creates the actuator object only once.
            // Otherwise test-only tabs and controls are disposed, which removes them from the form
            // for its lifetime.
            if (mDemo_Flags.Test_Tabs_Enabled)
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                if (LinAct == null)
                    LinAct = new cLinearActuator_APP(mTCS3772_Sensor.MB2_API.MB2_HID.EVM_ID);
                pLuxDGF.Dispose();
            }
            else  // remove test tabs
            {
                tabInputsScanner.Dispose();
                if (!mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771t)
                    tabInputTest.Dispose();
                cbPoll_draderex.Dispose();
                tamsReg.Dispose();
                tabDriver.Dispose();
                cbLuxScale.Dispose();
                tabInputLux.Dispose();
                tabOutputLux.Dispose();
                tabInputScript.Dispose();
                tabOutputScript.Dispose();

                if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TMD3782)
                {
                    // On TMD3782, the lux matrix tab stays when debug messages are on; the prox
                    // diode, gain, timing and offset controls are removed either way.
                    if (!mDemo_Flags.Debug_Msg_Enabled)     //keep tabInputLuxMatrix during testing
                        tabInputLuxMatrix.Dispose();
                    pLuxDGF.Visible = true;
                    pRegProxDiode.Dispose();        // used by tabInputLuxMatrix
                    nFcnProxDiode.Dispose();
                    chSatDet.Dispose();
                    gbPTIME.Dispose();
                    pRegProxGain.Dispose();
                    gbConfig.Dispose();
                    gbPOffset.Dispose();
                }

                tabOutputHSV.Dispose(); 
                cbProxPrefilterFIR.Dispose();
                cbProxPrefilterIIR.Dispose();
                cbProxPrefilterSamples.Dispose();
                nFcnMotionDetect.Dispose();
                nFcnProxTrunc.Dispose();
                cbProxTrunc.Dispose();
                lAccuracyBits.Dispose();
            }
        }
 
        /// <summary>
        /// Branches run in sequence, so a later match overrides this.Text from an earlier one. The
        /// CT705 and TMD3782 checks come last and win when they apply.
        /// </summary>
        private void Do_Parts()
        {
            if (!mDemo_Flags.Debug_Msg_Enabled)
                tabOutputDemo.Dispose();

            if (!mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771 && !mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3471)
            {
                tabOutputLightType.Dispose();
            }

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3471 || mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771)
            {
                gbColorLux.Dispose();
                tabInputLuxMatrix.Dispose();
            }


            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3471)  // no prox or diode
            {
                Dispose_Prox();
                this.Text = "TCS3471";
            }

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3472)  // no prox or diode
            {
                Dispose_Prox();
                this.Text = "TCS3472";
            }

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771) // no prox
            {
                pRegProxGain.Dispose();
                this.Text = "TCS3771";
            }


            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3772) // no diodes, has prox
            {
                Dispose_Diodes();
                this.Text = "TCS3772";
            }

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771t)
            {
                this.Text = "TCS3771Test"; 
                gbColorLux.Dispose();
            }
            else
                tabInputNano.Dispose();   // not .t

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.Check_PartName)
            {
                string partname = "";
                // next = 1 selects the link-list entry read for the part name here. The read
                // result is not checked; only a name equal to "CT705" changes anything.
                byte next = 1, finished = 0;
                bool ok = mTCS3772_Sensor.Read_Device_LinkedList(ref next, ref finished, ref partname);
                if (partname == "CT705")
                {
                    mTCS3772_Sensor.MB2_API.Active_Device.PartName = "CT705";
                    this.Text = "CT705";
                    gbColorLux.Dispose();
                    tabInputLuxMatrix.Dispose();
                }
            }

            // The diode selector is cut down to Off/On with On selected, and the register spinner
            // is limited to 0 or 1.
            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                this.Text = "TMD3782";
                labRegPDIODE.Text = "PDIODE (5)";
                nRegPDIODE.Value = 0;
                nRegPDIODE.Maximum = 1;
                tRegPDIODE.Text = "On";
                nFcnProxDiode.Items.Clear();
                nFcnProxDiode.Items.Add("Off");
                nFcnProxDiode.Items.Add("On");
                nFcnProxDiode.SelectedIndex = 1;
            }
            else
            {
                // Non-TMD3782 parts lose the third lux estimate and its coefficient load/save
                // buttons.
                lNewLux3.Dispose();  //only used by TMD devices
                flpLux3.Dispose();
                bLoadNewLuxCoef.Dispose();
                bSaveNewLuxCoef.Dispose();
        }



        }

        /// <summary>
        /// Loads the part's calibration array, DGF and CT coefficients into Chip through the
        /// driver. The TCS34xx/37xx parts share one set.
        /// </summary>
        private void Do_Parts_SetLuxEq()
        {
            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3471 || mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3472 || mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3771 || mTCS3772_Sensor.MB2_API.Active_Device.Flags.TCS3772)
            {
                mTCS3772_Sensor.API_APP_Set_CalArray(ref Chip, 800, -100, 0, 136, 1000, -444, -100, -300, 1200);
                mTCS3772_Sensor.API_APP_Set_DGF(ref Chip, 310);
                mTCS3772_Sensor.API_APP_Set_CT_Coef(ref Chip, 3810, 1391);
            }

            if (mTCS3772_Sensor.MB2_API.Active_Device.Flags.TMD3782)
            {
                // The second group of calls runs after the first, so wherever a setter replaces
                // the stored value, the later numbers are the ones in effect.
                mTCS3772_Sensor.API_APP_Set_CalArray(ref Chip, 700, 100, 0, 150, 1000, -330, -100, -250, 1400);
                mTCS3772_Sensor.API_APP_Set_DGF(ref Chip, 300);
                mTCS3772_Sensor.API_APP_Set_CT_Coef(ref Chip, 5250, 1300);

                mTCS3772_Sensor.API_APP_Set_CalArray(ref Chip, 900, 0, 0, 150, 1000, -330, -300, -200, 1350);
                mTCS3772_Sensor.API_APP_Set_DGF(ref Chip, 348);
                mTCS3772_Sensor.API_APP_Set_CT_Coef(ref Chip, 5230, 1320);
            }
        }

        /// <summary>
        /// Used for TCS3772, which keeps proximity but has no diode selection or prox gain
        /// controls.
        /// </summary>
        private void Dispose_Diodes()
        {
            nFcnProxDiode.Dispose();
            pRegProxDiode.Dispose();
            pRegProxGain.Dispose();
        }
    }
}
