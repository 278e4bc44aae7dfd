/*
 * Sets up and runs a Windows Forms window that reads a color, light and proximity sensor chip and
 * shows its results across several tabs. The constructor wraps the shared Chip struct in a sensor
 * application object, opens the HID connection, reads or writes an identity in the device EEPROM,
 * and removes or hides controls based on part flags and demo flags. It then starts a timer. Each
 * tick times the loop, polls the device, optionally reads an external lux meter and caliper, runs
 * auto gain, and refreshes only the visible tabs. Chip is passed by ref to the sensor calls and
 * read directly by every display method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using lanvoVel.APIStructures;
using System.Reflection;

namespace DigitalLightSensor
{
  /// <summary>
  /// Summary description for cTCS3790_FORM.
  /// Class to demonstrate the chip
  /// </summary>
  public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
  {
    #region Globals

    bool mAutoGainInit = true;
    bool mAG_500 = false;
    bool mAGskiplux = false;

    bool mSeq_CLR_IR = false;
    bool mSeq_CLR_IR2 = false;
    bool mFirstCLRIR = false;
    bool mInternalOnly = false;

    /// <summary>
    /// Time of the previous Do_Interval call. Each call reports the gap since this value and then
    /// resets it, so the first reading also includes the time spent in the constructor.
    /// </summary>
    DateTime m_Last_Time = DateTime.Now;

    public int m_Log_Index = 0;
    public int mCLRIR = 0;  //toggle index clear=0, ir=1, clear=0, ir=1...

    bool m_Log_Enable = false;

    int m_SkipCount = 0;
    bool mHisto_Mode = true;

    public bool LoadingData = false;

    #region PLOT SCALING
    double m_Plot_Clear_Scale = 1.0;
    double m_Plot_RGB_Scale = 1.0;
    double m_Plot_Prox_Scale = 1.0;
    double m_Plot_Lux_Scale = 1.0;
    /// <summary>
    /// Hysteresis pair used by Do_DemoTab. An average above the detect value turns the panel red,
    /// and one below the release value turns it white. Anything between 100 and 150 leaves the
    /// previous color unchanged.
    /// </summary>
    uint   m_Prox_Detect_Threshold = 150;
    uint m_Prox_Release_Threshold = 100;
    uint   m_Max_Prox_Threshold = 255;

    int hProx_Min = 0;
    int hProx_Max = 0;

    double m_Distance_Set = 5.0;

    public bool ZeroFlag = false;
    #endregion    

    int m_Lux_Set = 1;
    bool m_Lux_Flag = false;

    public bool m_Caliper_On = false;


    cLuxFactor_FORM LuxAsker = new cLuxFactor_FORM();
    #endregion

    #region LUX COEF
    double mLuxConst = 94.1;
    double mClearFactor = 0.76;
    double mRedFactor = -0.48;
    double mGreenFactor = 0.76;
    double mBlueFactor = -1.19;
    double mGPrimeFactor = 39.7;
    #endregion

    #region SKIP VALUES
    bool mPoll_draderex = false;
    /// <summary>
    /// Set true by Change_to_3990_Module and false when the user answers No in Ask_3990_Module. The
    /// constructor reads it to choose how nPartName is built, so Check_EEPROM_Init must run before
    /// that step.
    /// </summary>
    bool mModule = false;
    #endregion
  
    #region COUNTS
    int aint_count = 0;
    int pint_count = 0;
    int psat_count = 0;
    #endregion

    #region IRB
    string lastIBTValueFromBarcode = "10";
    #endregion

    private string lastVisibleTab = "tabInputIRBeam";
    private int SkipCount = 0;

    #region TEST VARS
    bool m_Pulse_Distance_Test = false;
    bool m_Prox_ManyPulse_Test = false;
    bool m_Prox_Power_Test = false;
    bool m_Scanner_doTestStateMachine = false;
    bool m_Prox_AllPulse_Test = false;
    Byte m_Prox_AllPulse_Count = 0;
    bool m_Monitor_Spot_Test = false;
    Bitmap m_OffScreenMonitor = null;

    bool m_Log_LuxMeter = false;

    int m_Square_Size = 200;
    int m_Spot_Size = 20;
    bool Center = true;
    bool m_Inc_All_States_LuxMeter = false;
    bool m_Inc_All_States_Lux = false;
    bool m_Inc_All_States = false;

    bool m_Angular_Test = false;
    int m_Angle = 0;

    bool m_Aperture_Test = false;

    bool m_Blink_Test = false;
    bool m_Blink_On = false;
    int m_Blinks = 2;
    int m_Blink_Count = 0;
    bool firstBBlinktestButtonCick = true;

    bool m_LightBox_Test = false;
    int m_LightBox = 0;

    bool m_TestA_Scan_Test = false;
    int m_TestA_Scan_First = 0;
    int m_TestA_Scan_Last = 15;
    int m_TestA_Scan_Samples = 8;
    int m_TestA_Scan_Count = 0;
    int m_TestA_Sample_Count = 0;
    #endregion

    /// <summary>
    /// Member variable to keep track of an interrupt
    /// Used to communicate between IRB Interrupt handling function Irb_OnAINotify and main thread
    /// </summary>
    public bool IRB_Triggered = false;

    private int LED_On1_Run = 0;

    private System.ComponentModel.IContainer components = null;
    
    #region Constructor
    public cTCS3790_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Shifts the window by off on both axes, so forms opened with increasing offsets cascade.
      Location = new Point (Location.X + off, Location.Y + off);

      mDemo_Flags = flags;

      // The sensor object receives Chip by ref. It must exist before any MB2_API, callback or
      // register call below.
      mTCS3790_Sensor = new cTCS3790_APP(ref Chip);

      mTCS3790_Sensor.Set_I2C_Log_Callback(new cMB2_API_I2C.Log_I2C_Handler(ScriptLogI2Ce));
      
      m_Util = new cUtilities();
      m_Util.Set_Display_Error_Callback(new cUtilities.Display_Error_Msg(Display_Error_Callback));

      m_Histo = new cHistogram();
      m_HSV_Plot = new cDraw_HSV_Plot(pbHSV_Plot_Canvas);

      mLT_Config = new cLightTypeConfigForm();

      // The HID link and device ID must be set before the first register access (HAL_Dev_Get_ID
      // below), because those calls go through Active_Device.
      mTCS3790_Sensor.MB2_API.Init_HID(evm_id);
      mTCS3790_Sensor.MB2_API.Set_Device_ID(device_id);

      if (device_id.Port != 1)
        labInputLabel.Text = "Input (Port " + device_id.Port.ToString() + ")";

      // For three of the part flags, the command mask is cleared before any register is read.
      if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790 ||
          mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490 ||
          mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400)
      {
        mTCS3790_Sensor.Command_MaskReg = 0;
      }

      Chip.Device.ID = mTCS3790_Sensor.HAL_Dev_Get_ID(ref Chip.Device);

      // An odd build number in the entry assembly's version, or test tabs in the demo flags, turns
      // on internal-only controls. For example, build 7 gives 7 & 1 = 1, so internal; build 6
      // gives 0, so not, unless test tabs are set.
      Version version =  Assembly.GetEntryAssembly().GetName().Version;
      mInternalOnly = ((version.Build & 0x1) == 0x1);
      mInternalOnly = mInternalOnly || mDemo_Flags.Test_Tabs_Enabled;
      lInternalOnly.Visible = mInternalOnly;

      bClear_or_IR.Visible = (mInternalOnly || mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400);
      cbClr_IR.Visible = mInternalOnly;

      // Fills EEPROM_ID, may rename the part to a module and sets the window title. It runs before
      // nPartName is built, because that text uses both the ID and mModule.
      Check_EEPROM_Init();


      LED_On (false);

      byte def_enable = mTCS3790_Sensor.HAL_Dev_Get_Enable(ref Chip.Device);

      mTCS3790_Sensor.Init_Sensor_Min(ref Chip);

      Init_Functional();

      // Comes after Init_Functional, so for this part flag the control ends up at index 5 whatever
      // that call selected.
      if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TMD3782) nFcnProxPower.SelectedIndex = 5;

      nErrorMsg.Text = "";

      //Setup the module for histogram
      tabOutputHisto.Create_Handles();
      // The tab's handles are created first so CreateGraphics has a window to draw on. The
      // off-screen bitmap takes the tab's size at this moment.
      m_HistoScreen = tabOutputHisto.CreateGraphics();      
      m_OffScreenHistoBM = new Bitmap(tabOutputHisto.Width, tabOutputHisto.Height);
      m_Histo.InitHisto(this.BackColor, 32);     

      mTCS3790_Sensor.m_LogStart = DateTime.Now;

      Init_Plot();

      // Test setup runs only when test tabs are enabled or one particular part flag is set.
      if ((flags.Test_Tabs_Enabled) || (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771t))
        Init_Tests();

      // Disposes the controls that do not apply to this part or mode. The later setup calls
      // therefore work on the reduced form.
      Do_Demo_Flags();

      Do_Parts();

      Do_Parts_SetLuxEq();

      UpdateInputLuxCoefs();

      // The module branch keeps nine characters starting at index 3 of the part name, behind a
      // fixed prefix, so it needs a name of at least 12 characters. For example, "ABCDEFGHIJKL"
      // becomes the prefix + "DEFGHIJKL".
      if (!mModule)
      {
        nPartName.Text = mTCS3790_Sensor.MB2_API.Active_Device.PartName + " ID" + mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
      }
      else if (mModule)
      {
        nPartName.Text = "TMD" + mTCS3790_Sensor.MB2_API.Active_Device.PartName.Substring(3,9) + " ID" + mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
      }
      else
      {
        nPartName.Text = "UNKNOWN";
      }

      // The external lux meter is used only in debug mode. If it fails to start, it is stopped,
      // set to null and its labels are hidden. The timer tick and Do_DemoTab check for null before
      // using it.
      if (mDemo_Flags.Debug_Msg_Enabled)
      {
        m_Lux_Meter = new cLux_Meter(Lux_Meter_Type.CL200);
        bool start = m_Lux_Meter.Start();
        if (start)
          m_Lux_Meter.Init_CL200_Data();
        else
        {
          MessageBox.Show("Unable to connect to Lux Meter.");
          m_Lux_Meter.Stop();
          m_Lux_Meter = null;
          lMeterLabel.Visible = false;
          lMeterLux.Visible = false;
          lMeterCT.Visible = false;
          lLuxDiff.Visible = false;
          lCTDiff.Visible = false;
        }
      }

      Update_Registers();

      Update_Functional();

      // Starts the polling loop. After this point, timer1_Tick reads and displays the chip on
      // every interval.
      Reset_Timer();

      // The error and event handlers are attached last, once the timer is already running.
      mTCS3790_Sensor.Set_Error_Handler(ref Chip, new Error_Handler (Error_Handler_Method));
      mTCS3790_Sensor.Set_Event_Handler(ref Chip, new Event_Handler (Event_Handler_Method));

    } // constructor
    #endregion

    #region EEPROM Functions
    /// <summary>
    /// Reads the EEPROM linked list from location 0. EEPROM_ID is preset to "None" so that a failed
    /// or empty read still shows text. A loc or char_index of 0xFF counts as failure. An index of 0
    /// means no entries, so a serial is generated, written and read back. An index of 1 writes the
    /// part name at location 1. If the re-read after writing the serial reports 1, both entries are
    /// written in a single call. Returns the result of the last read or write.
    /// </summary>
    public bool Check_EEPROM_Init()
    {
      //Read 3771/90 serial number
      mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
      Byte loc = 0;
      Byte char_index = 0;
      bool ok = mTCS3790_Sensor.Read_Device_LinkedList(ref loc, ref char_index, ref mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);

      if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "") mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
      if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.Check_PartName) Check_For_Module();

      // Needs a part name of at least seven characters. It runs after Check_For_Module, so a
      // module rename shows in the title.
      this.Text = mTCS3790_Sensor.MB2_API.Active_Device.PartName.Substring(0, 7);

      if (!ok) return false;
      if (loc == 0xFF) return false;
      if (char_index == 0xFF) return false;

      if (char_index == 0)
      {
        DateTime now = DateTime.Now;
        DateTime zero = new DateTime (2011, 04, 01, 0, 0, 0);
        // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds since a fixed
        // reference date. For example, one day later gives 86,400,000, written as the serial
        // string.
        long milli = (now.Ticks - zero.Ticks)/10000L;

        mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = milli.ToString();
        ok = mTCS3790_Sensor.Write_Device_LinkedList(ref loc, mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
        ok = mTCS3790_Sensor.Read_Device_LinkedList(ref loc, ref char_index, ref mTCS3790_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
      }

      if (char_index == 1)
      {
        loc = 1;
        ok = mTCS3790_Sensor.Write_Device_LinkedList(ref loc, mTCS3790_Sensor.MB2_API.Active_Device.PartName);
      }
      return ok;
    }

    /// <summary>
    /// Reads the entry index from location 0. An index of 0 or 1 means the part name has not been
    /// stored, so the user is asked instead and false is returned even if they answer Yes.
    /// Otherwise, the stored name at location 1 is compared with Active_Device.PartName, and any
    /// difference switches to the module name.
    /// </summary>
    public bool Check_For_Module ()
    {
      string read_name = "";

      //get index of partname 
      Byte loc = 0;
      Byte char_index = 0;
      bool ok = mTCS3790_Sensor.Read_Device_LinkedList(ref loc, ref char_index, ref read_name);

      //location of partname string is not in linked list, EEPROM must be bad
      if (char_index == 0) // 0 means no data read
      {
        Ask_3990_Module("No EEPROM");
        return false;        
      }
      else if (char_index == 1)
      {
        Ask_3990_Module("Check 3990");
        return false;        
      }

      //check if partname is what it should be or is a module
      loc = 1;
      ok = mTCS3790_Sensor.Read_Device_LinkedList(ref loc, ref char_index, ref read_name);

      if (char_index > 1)
      {
        if (read_name != mTCS3790_Sensor.MB2_API.Active_Device.PartName)
          Change_to_3990_Module();
      }

      return true;
    }

    /// <summary>
    /// The passed text is used as the dialog caption. Yes renames the part; No clears mModule.
    /// </summary>
    private void Ask_3990_Module (string title)
    {
      DialogResult result = System.Windows.Forms.MessageBox.Show ("Is this a Module (TMD)?", title ,MessageBoxButtons.YesNo);
      if (result == DialogResult.No)
        mModule = false;
      else
      {
        Change_to_3990_Module();
      }
    }

    /// <summary>
    /// Replaces the characters at index 1 and 2 with 'M' and 'D' and stores the result back into
    /// Active_Device. For example, "ABC1234" becomes "AMD1234". The name needs at least three
    /// characters.
    /// </summary>
    private void Change_to_3990_Module()
    {    
      char[] part = mTCS3790_Sensor.MB2_API.Active_Device.PartName.ToCharArray();
      part[1] = 'M';
      part[2] = 'D';
      string newname = new string(part);
      mTCS3790_Sensor.MB2_API.Active_Device.PartName = newname;
      mModule = true;
    }

    #endregion

  
    /// <summary>
    /// Registered with cUtilities in the constructor. Each message replaces the previous one in the
    /// error label.
    /// </summary>
    public void Display_Error_Callback(string str)
    {
      nErrorMsg.Text = str;
    }   
    
    public static void Error_Handler_Method (string message)
    {
      MessageBox.Show (message);
    }

    /// <summary>
    /// Each event type increments its own counter, starting from zero for this form, and updates
    /// its label. For prox interrupts, state true means released. A saturation event also forces
    /// the detect label to "Prox Released" whatever its state.
    /// </summary>
    public void Event_Handler_Method (int type, bool state)
    {
      if (type == (int)Event_Type.ALS_INT)
      {
        aint_count ++;
        tALS_Int_Count.Text = aint_count.ToString();
        if (state) tLux_Increase_Decrease.Text = "Lux Increase";
        else tLux_Increase_Decrease.Text = "Lux Decrease";        
      }
      if (type == (int)Event_Type.PRX_INT)
      {
        pint_count ++;
        tProx_Int_Count.Text = pint_count.ToString();
        if (state) tProx_Detect_Release.Text = "Prox Released";
        else       tProx_Detect_Release.Text = "Prox Detected";        
      }
      if (type == (int)Event_Type.PRX_SAT)
      {
        psat_count ++;
        tProx_Saturate_Count.Text = psat_count.ToString();
        if (state) tProx_Saturate.Text = "Prox Saturated";
        else       tProx_Saturate.Text = "Prox OK";      
        tProx_Detect_Release.Text = "Prox Released";
      }
    }

    #region  IChildClosing Members

    /// <summary>
    /// A multicast event. Every notifier added through SetChildClosingNotifier is called once when
    /// the form closes.
    /// </summary>
    event ChildClosingNotifier  CloseNotifier;

    public void SetChildClosingNotifier(ChildClosingNotifier notifier)
    {
      CloseNotifier += notifier;
    }

    #endregion

    #region Main Loop 
    /// <summary>
    /// Stops the lux meter and disposes the light-type config form, then notifies the owners. The
    /// null check covers the case of no subscribers.
    /// </summary>
    private void cTCS3771_FORM_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (m_Lux_Meter != null)
      {
        m_Lux_Meter.Stop();
        m_Lux_Meter = null;
      }

      if (mLT_Config != null) mLT_Config.Dispose();
      
      if (CloseNotifier != null)
        CloseNotifier(this);      
    }
  

    /// <summary>
    /// The interval restarts only when the timer is re-enabled at the end of the tick. The real
    /// period is therefore processing time plus Interval, which Do_Interval displays.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      //Disable the timer while it processes so it doesn't get behind.
      timer1.Enabled = false;  
     
      Do_Interval();      

      // With polling stopped, the tabs below still redraw from the last data held in Chip.
      if (!cbStop_Poll.Checked) 
        mTCS3790_Sensor.Poll_Device (ref Chip);
      if (mDemo_Flags.Test_Tabs_Enabled)
      {
        if (mPoll_draderex) draderex_Reg_Read();
      }

      if (mDemo_Flags.Debug_Msg_Enabled)
      {
        if (m_Lux_Meter != null)
        {
          // Stores the meter's X and Y readings as lux and color temperature for Do_DemoTab.
          m_Lux_Meter.Get_CL200_LuxCT_Data();
          mMeterLux = m_Lux_Meter.X;
          mMeterCT = m_Lux_Meter.Y;
        }
      }

      //Read the caliper (distance-to-target / inductive proximity sensor)
      if (m_Caliper_On)
      {
          nCaliper.Text = mTCS3790_Sensor.Read_Caliper().ToString();
      }

      // Auto gain runs only when its checkbox and both the AEN and PON register checkboxes are
      // set.
      if (cbAutoGain.Checked && nRegAEN.Checked && nRegPON.Checked )
      {
        Do_AutoGain();        
      }
 
      // Runs after the poll, so the visible tabs show this tick's sample.
      Do_Tabs();

      // updates the sample count display on registers tab
      nSampleCount.Text = mTCS3790_Sensor.m_Prox_Index.ToString();
      nSampleCountHisto.Text = nSampleCount.Text;

      Do_Log();
      Do_Tests();

      timer1.Enabled = true;
    } // timer1_tick

    #region Timers
    /// <summary>
    /// Uses the sensor's total cycle time from Get_Total_Time, with a floor of 15 ms. For example,
    /// 2.4 becomes 15. A value of 100.7 sets Interval to 100 because of truncation but displays
    /// "101 ms". The sleep then blocks the UI thread for twice that time (for example 200 ms)
    /// before ticking resumes.
    /// </summary>
    private void Reset_Timer()
    {
      timer1.Enabled = false;

      double time = mTCS3790_Sensor.Get_Total_Time(ref Chip);

      //small fix to prevent timer from iterating too quickly
      if (time < 15) time = 15;

      timer1.Interval = (int)time;
      nTargetInterval.Text = time.ToString("F0") +" ms";

      //give sensor a chance to settle
      Thread.Sleep((int)(time*2));
      timer1.Enabled =true;      
    }
    #endregion

    /// <summary>
    /// Closes the form when the sensor reports an error and returns false, so callers should stop
    /// their work.
    /// </summary>
    public bool Check_No_Error()
    {
      if (!mTCS3790_Sensor.Check_No_Error())
      {
        this.Close();
        return false;
      }
      else return true;
    }


    public void Do_Interval()
    {   
      long last = m_Last_Time.Ticks;
      long now = DateTime.Now.Ticks;
      // Dividing 100 ns ticks by 10000 gives milliseconds. For example, 1,500,000 ticks is 150 ms.
      long diff = (now - last)/10000;
      nActualInterval.Text = diff.ToString() + " ms";
      m_Last_Time = DateTime.Now;
    }
    #endregion

    public void Saturated_Text ()
    {
      if (Chip.APP_Color_Setup.Lux_Extend_Enable)
        tDriver_Lux_Extended.Text = "Lux Extended";
      else
        tDriver_Lux_Extended.Text = "Lux Normal";

      // An invalid lux overrides the extended or normal text, and the result is copied to the
      // functional tab.
      if (!Chip.APP_Color_Data.Lux_OK)
        tDriver_Lux_Extended.Text = "Lux Invalid";

      nFcnSaturation.Text = tDriver_Lux_Extended.Text;

      tDriver_Gain.Text = Chip.Device.ALS_xGain.ToString() + "x";
    }

    /// <summary>
    /// The parameter shadows the Chip field, so the values come from the struct passed in. The ALS
    /// time is divided by 1000 to turn microseconds into milliseconds.
    /// </summary>
    private void Update_States_Display (ref s_draderex_Color_Prox_Chip Chip)
    {
      nTestATime.Text = "ATIME " + (mTCS3790_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip)/1000).ToString();
      nTestAGain.Text = "AGain " + Chip.Device.ALS_xGain.ToString();
    }


    /// <summary>
    /// Only visible tabs are refreshed. On the functional tab, color values update only while
    /// polling, but prox values update every tick.
    /// </summary>
    public void Do_Tabs()
    {
      if (tabOutputRegister.Visible) Do_Register_Display_All();
      if (tabOutputFunctional.Visible) 
      {
        if (!cbStop_Poll.Checked) Do_Color_Functional();
        Do_Prox_Functional();
      }
      if (tabOutputHisto.Visible) Do_Histogram();
      if (tabOutputPlot.Visible) Do_Plot();
      if (tabOutputHSV.Visible) Do_HSV();
      if (tabInputLuxMatrix.Visible)  Do_LuxMat();       
      if (tabOutputDemo.Visible) Do_DemoTab();
    }

    public void Do_DemoTab()
    {
      // mLux is held in thousandths. For example, 123456 becomes 123.456 and is shown as "123".
      double lux = Chip.APP_Color_Data.mLux/1000.0;      
      lDemoLux.Text = lux.ToString ("F0");
      lDemoCCT.Text = Chip.APP_Color_Data.CT.ToString ("F0");

      if (m_Lux_Meter != null)
      {
        lMeterLux.Text = mMeterLux.ToString("F0");
        lMeterCT.Text = mMeterCT.ToString("F0");
        double diff = lux - mMeterLux;
        // Signed percentage of the chip value against the meter. For example, a chip reading of
        // 110 against a meter reading of 100 shows "+10.0%".
        double p_diff = diff/mMeterLux*100;
        lLuxDiff.Text = p_diff.ToString ("+0.0;-0.0") + "%";
        diff = Chip.APP_Color_Data.CT - mMeterCT;
        p_diff = diff/mMeterCT*100;
        lCTDiff.Text = p_diff.ToString ("+0.0;-0.0") + "%";
      }

      double prox = mTCS3790_Sensor.m_Last_ProxStats.Avg;
      lDemoProx.Text = prox.ToString ("F0");
      // The prox average, cast to int, must fall within the progress bar's Minimum to Maximum
      // range.
      pbProxAvg.Value = (int)mTCS3790_Sensor.m_Last_ProxStats.Avg;

      double p = mTCS3790_Sensor.m_Last_ProxStats.Avg;
      if (p > m_Prox_Detect_Threshold)
        panDetect.BackColor = Color.Red;
      if (p < m_Prox_Release_Threshold)
        panDetect.BackColor = Color.White;

    }



    public void Do_LightType ()
    {
      nLTClear.Text = Chip.Device.Clear.ToString();
      nLTRed.Text   = Chip.Device.Color.Red.ToString ();
      nLTGreen.Text = Chip.Device.Color.Green.ToString ();
      nLTBlue.Text  = Chip.Device.Color.Blue.ToString ();
      
      nLT_IR.Text = Chip.APP_Color_Data.IR.ToString("F0");
      nLT_CCT.Text = Chip.APP_Color_Data.CT.ToString("F0");

      nLT_IR_C.Text = Chip.APP_Color_Data.Clear_Ratio100.ToString("F0") + "%";

      // Each color as a percentage of clear, truncated to an int below. For example, red 300 with
      // clear 1000 gives 30%.
      double red_p = (double)Chip.Device.Color.Red*100/Chip.Device.Clear;
      double green_p = (double)Chip.Device.Color.Green*100/Chip.Device.Clear;
      double blue_p = (double)Chip.Device.Color.Blue*100/Chip.Device.Clear;

      int red_pi = (int)red_p;
      int green_pi = (int)green_p;
      int blue_pi = (int)blue_p;

      nRedToClear.Text  = red_pi.ToString() + "%";
      lGreenToClear.Text = green_pi.ToString() + "%";
      lBlueToClear.Text = blue_pi.ToString() + "%";

      //Adjust to color sensor sat threshold and check
      bool saturated = mTCS3790_Sensor.APP_DEV_CloseSaturation_P (
                                  ref Chip, 
                                  (UInt32) mLT_Config.SatPct,
                                  Chip.Device.Clear);
      
      labLT_Saturated.Visible = saturated;                        

      // When the config form reports a change, the chart's boundary lines are redrawn before
      // classifying.
      if (mLT_Config.Changed) InitLightType();
      
      //Update pointer position
      chart1.Series ["CurrentPt"].Points [0].SetValueXY (red_pi, Chip.APP_Color_Data.Clear_Ratio100);      
      chart1.Series[0].Points.Invalidate();

      String lighttype = "UNKNOWN";

      // Below H1, red% is checked against V1 to V4 in ascending order; at or above H1, against V5
      // to V7. For example, with V1=20, V2=30 and V3=40, a red% of 35 falls in the third band. A
      // saturated reading blanks the result.
      if (Chip.APP_Color_Data.Clear_Ratio100 < mLT_Config.H1)
      {
        if (red_pi < mLT_Config.V1)
          lighttype = "Non-White Light";
        else if (red_pi < mLT_Config.V2)
          lighttype = "Fluorescent/LED - Cool White";
        else if (red_pi < mLT_Config.V3)
          lighttype = "Fluorescent/LED - Neutral White";
        else if (red_pi < mLT_Config.V4)
          lighttype = "Fluorescent/LED - Warm White";
        else
          lighttype = "Non-White Light";        
      }
      else
      {
        if (red_pi < mLT_Config.V5)
          lighttype = "Mixed Light";
        else if (red_pi < mLT_Config.V6)
          lighttype = "Sunlight";
        else if(red_pi < mLT_Config.V7)
          lighttype = "Incandescent";
        else
          lighttype = "Non-White Light";
      }
      if (saturated) lighttype = ""; 

      lLightType.Text = lighttype;
      }


    /// <summary>
    /// Draws H1 as a line across 0 to 100. V1 to V4 run from H1 down to 0, and V5 to V7 from H1 up
    /// to 100, matching the two branches of Do_LightType. Clearing Changed makes this happen once
    /// per change.
    /// </summary>
    public void InitLightType ()
    {
      chart1.Series["H1"].Points[0].SetValueXY(0, mLT_Config.H1);
      chart1.Series["H1"].Points[1].SetValueXY(100, mLT_Config.H1);

      chart1.Series["V1"].Points[0].SetValueXY(mLT_Config.V1, mLT_Config.H1);
      chart1.Series["V1"].Points[1].SetValueXY(mLT_Config.V1, 0);

      chart1.Series["V2"].Points[0].SetValueXY(mLT_Config.V2, mLT_Config.H1);
      chart1.Series["V2"].Points[1].SetValueXY(mLT_Config.V2, 0);

      chart1.Series["V3"].Points[0].SetValueXY(mLT_Config.V3, mLT_Config.H1);
      chart1.Series["V3"].Points[1].SetValueXY(mLT_Config.V3, 0);

      chart1.Series["V4"].Points[0].SetValueXY(mLT_Config.V4, mLT_Config.H1);
      chart1.Series["V4"].Points[1].SetValueXY(mLT_Config.V4, 0);

      chart1.Series["V5"].Points[0].SetValueXY(mLT_Config.V5, mLT_Config.H1);
      chart1.Series["V5"].Points[1].SetValueXY(mLT_Config.V5, 100);

      chart1.Series["V6"].Points[0].SetValueXY(mLT_Config.V6, mLT_Config.H1);
      chart1.Series["V6"].Points[1].SetValueXY(mLT_Config.V6, 100);

      chart1.Series["V7"].Points[0].SetValueXY(mLT_Config.V7, mLT_Config.H1);
      chart1.Series["V7"].Points[1].SetValueXY(mLT_Config.V7, 100);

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

      nLuxMat_RGBC_IR.Text = Chip.APP_Color_Data.IR.ToString();

      nLuxMat_Ratio.Text = Chip.APP_Color_Data.Clear_Ratio100.ToString("F3") + "%";

      // RGBii_1000 holds values scaled by 1000. Dividing by 255000 expresses them as a fraction of
      // 255. For example, 127500 shows as 0.500.
      nLuxMat_tR.Text = (Chip.APP_Color_Data.RGBii_1000.Red/1000.0).ToString("F0");
      nLuxMat_tG.Text = (Chip.APP_Color_Data.RGBii_1000.Green/1000.0).ToString("F0");
      nLuxMat_tB.Text = (Chip.APP_Color_Data.RGBii_1000.Blue/1000.0).ToString("F0");

      nLuxMat_pR.Text = (Chip.APP_Color_Data.RGBii_1000.Red/255000.0).ToString("F3");
      nLuxMat_pG.Text = (Chip.APP_Color_Data.RGBii_1000.Green/255000.0).ToString("F3");
      nLuxMat_pB.Text = (Chip.APP_Color_Data.RGBii_1000.Blue/255000.0).ToString("F3");

      nLuxMat_Lux.Text = (Chip.APP_Color_Data.mLux/1000.0).ToString("F3");
      nLuxMat_CT.Text = Chip.APP_Color_Data.CT.ToString ("F0");

      nLuxMat_Sat.Text = Chip.APP_Color_Data.Saturation100.ToString("F2") + "%";
      
      nDriver_Red_IRF.Text   = (Chip.APP_Color_Data.IRF.Red/1000.0).ToString("F3");
      nDriver_Green_IRF.Text = (Chip.APP_Color_Data.IRF.Green/1000.0).ToString("F3");
      nDriver_Blue_IRF.Text  = (Chip.APP_Color_Data.IRF.Blue/1000.0).ToString("F3");

      // Also refreshes the gain and saturation labels from the same Chip data.
      Saturated_Text ();
    }

    /// <summary>
    /// In test mode, the window becomes resizable and the linear actuator is created only once.
    /// Otherwise, controls that do not apply to the part's flags are disposed, which removes them
    /// from the form.
    /// </summary>
    private void Do_Demo_Flags ()
    {
      nData.Text = mDemo_Flags.Seq_Num.ToString();

      if (mDemo_Flags.Test_Tabs_Enabled)
      {
        this.FormBorderStyle = FormBorderStyle.Sizable;
        if (LinAct == null)
          LinAct = new cLinearActuator_APP(mTCS3790_Sensor.MB2_API.MB2_HID.EVM_ID);

        pLuxDGF.Dispose();          

        if (!mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790) tabInputsScanner.Dispose();
        if (!mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490) tabInputsScanner.Dispose();

        groupBox2.Visible = true;

        if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790 || 
            mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490 ||
            mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400)
        {
          bDB_LED.Dispose();
          bDB_LED.Visible = false;
        }
      }
      else
      {
        tabInputsScanner.Dispose();

        if (!mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3790)
        {
          bRegReadRaw.Dispose();
          tRegReadRaw.Dispose();
          bRegReadRaw0.Dispose();
          tRegReadRaw0.Dispose();
        }

        if (!mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3771t) tabInputTest.Dispose();        

        cbPoll_draderex.Dispose();
        tamsReg.Dispose();
        tabDriver.Dispose();
        tabInputReg_draderex.Dispose();
        cbLuxScale.Dispose();

        if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3490 || mTCS3790_Sensor.MB2_API.Active_Device.Flags.TCS3400)
        {
          tabOutputHisto.Dispose();
          tabInputsRegisterIRBeam.Dispose();
          Dispose_Prox();
          Dispose_Diodes();
          tabInputsRAM.Dispose();
          tabMobeamTest.Dispose();
          chRegPBIEN.Dispose();
          nRegEnable.Visible = false;
        }

        if (mTCS3790_Sensor.MB2_API.Active_Device.Flags.TMD3782)
        {
          // For this part flag, the lux matrix tab stays only when debug messages are on. The
          // panel disposed in test mode is shown here instead.
          if (!mDemo_Flags.Debug_Msg_Enabled) tabInputLuxMatrix.Dispose();       
          pLuxDGF.Visible = true;
                      
          pRegProxDiode.Dispose();          
          nFcnProxDiode.Dispose();          
          chSatDet.Dispose();                    
          gbPTIME.Dispose();
          pRegProxGain.Dispose();      
          gbAUX.Dispose();
          tabInputsRegisterIRBeam.Dispose();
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

        groupBox2.Dispose();

        // The tab stays only when debug messages are enabled.
        if (!mDemo_Flags.Debug_Msg_Enabled) tabPage1.Dispose();      

      }
    }

  }
}
