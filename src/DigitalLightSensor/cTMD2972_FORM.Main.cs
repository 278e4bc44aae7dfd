/*
 * Runs an evaluation form for a combined light and proximity sensor. The constructor opens the
 * board connection and reads or assigns the device identity in EEPROM. It then removes the tabs
 * and controls that the demo flags and part type do not use, loads lux coefficients, builds the
 * plot surfaces, and only then starts the timer. Each timer tick polls the device into the shared
 * Chip structure, which is passed by ref. It then refreshes only the visible output tabs, appends
 * to the log and runs any active tests. Plotting reads back the log entries, so nothing is drawn
 * unless logging is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Time of the previous tick; Do_Interval measures the real tick spacing from it and then
        /// moves it forward.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        /// <summary>
        /// Count of samples logged so far. Do_Log increments it only after Log_Data succeeds.
        /// Do_Plot reads entry m_Log_Index - 1 and uses the count modulo the plot width as the
        /// column.
        /// </summary>
        public int m_Log_Index = 0;
        /// <summary>
        /// Gates both Do_Log and Do_Plot, so the scope plot stays frozen while logging is off.
        /// </summary>
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;
        private bool mHisto_Mode = true;
        private double m_GlassAtten = 6.0; // @ 400nm
        private bool m_Lux_Custom = false; //Custom uses the iLux_Calc in Compute
        /// <summary>
        /// Set by Dispose_ALS so Init_LuxEqPlot returns early instead of creating graphics on a tab
        /// that has been disposed.
        /// </summary>
        private bool ALS_Disposed = false;

        private int m_Lux_Set = 1; //0=Lux1,2=Lux2

        /// <summary>
        /// Keep track of Plot Settings
        /// </summary>
        private double m_Plot_Clear_Scale = 1; //tClearScale.Text
        /// <summary>
        /// The four plot scales multiply the raw value in Do_Plot; the default of 1 plots counts
        /// unchanged.
        /// </summary>
        private double m_Plot_IR_Scale = 1; //tIRScale.Text
        private double m_Plot_Prox_Scale = 1; //tProxScale.Text
        private double m_Plot_Lux_Scale = 1; //tLuxScale.Text
        /// <summary>
        /// When true, Do_Plot draws the clear channel as its deviation from the CH0 average, times
        /// 20 and centered at 512, instead of scaling it. For example, an average of 300 and a
        /// reading of 310 plot at 10 * 20 + 512 = 712.
        /// </summary>
        private bool m_Plot_Clear_SubAvg = false;


        /// <summary>
        /// Keep track of Linear Actuator Test Fixture
        /// </summary>
        private uint m_Prox_Detect_Threshold = 600; //In Software
        private uint m_Prox_Release_Threshold = 400; //In Software
        private uint m_Max_Prox_Threshold = 1023; //Set in Demo for Proxier
        private int hProx_Min = 0;
        private int hProx_Max = 0;
        private double m_Distance_Set = 5; //Distance in MM

        public bool ZeroFlag = false;
        public bool m_Caliper_On = false;

        private bool mAutoGainInit = true;
        private bool mAG_500 = false;
        private bool mWideAngle = false;
        private bool mAGskiplux = false;

        //Track Number of Interrupts
        private int aint_count = 0;
        /// <summary>
        /// Interrupt counters are incremented in Event_Handler_Method and shown in their text boxes
        /// each time an event arrives.
        /// </summary>
        private int pint_count = 0;
        private int psat_count = 0;

        /// <summary>
        /// Keep track of Demo Flags and Settings
        /// </summary>
        private bool m_Demo_Inches = false;
        private double m_Demo_DistScaleFactor = 1;

        //LuxEq Settings
        bool mLuxEq_FOK = false; //Fluorescent
        bool mLuxEq_IOK = false; //Incandescent
        bool mLuxEq_DOK = false; //Daylight
        bool mDimmedHidden = true;

        private int SkipCount = 0;

        // ==== SCANNER SETTINGS BEGIN ====
        private bool m_Scanner_doTestStateMachine = false;
        // ==== SCANNER SETTINGS END ========

        // ====PROX SETTINGS BEGIN ====
        private bool m_Pulse_Distance_Test = false;
        private bool m_Prox_ManyPulse_Test = false;
        private bool m_Prox_Power_Test = false;
        private bool m_Prox_Offset_Test = false;
        private bool m_Prox_AllPulse_Test = false;
        private byte m_Prox_AllPulse_Count = 0;
        // ==== PROX SETTINGS END ========



        // ==== MONITOR SETTINGS BEGIN ====
        private bool m_Monitor_Spot_Test = false;
        private Bitmap m_OffScreenMonitor = null;
        // ==== MONITOR SETTINGS END ========


        // ==== LUXMETER SETTINGS BEGIN ====
        private bool m_Log_LuxMeter = false;
        private int m_Square_Size = 200;
        private int m_Spot_Size = 100;
        private int m_Inc_Size = 100;
        private bool m_Inc_All_States_LuxMeter = false;
        private bool m_Inc_All_States_Lux = false;
        private bool m_Inc_All_Gain_Lux9 = false;
        private int m_Inc_All_Gain_Lux9_Device = 1;
        private bool m_Inc_All_States = false;
        // ==== LUXMETER SETTINGS END ====

    
        // ==== ANGULAR SETTINGS BEGIN ====
        private bool m_Angular_Test = false;
        private int m_Angle = 0;
        // ==== ANGULAR SETTINGS END ====

        // ==== APERTURE SETTINGS BEGIN ====
        private bool m_Aperture_Test = false;
        // ==== APERTURE SETTINGS END ====

        // ==== BLINK SETTINGS BEGIN ====
        private bool m_Blink_Test = false;
        private bool m_Blink_On = false;
        private int m_Blinks = 2;
        private int m_Blink_Count = 0;
        // ==== BLINK SETTINGS END ===

        // ==== LIGHTBOX SETTINGS BEGIN ====
        private bool m_LightBox_Test = false;
        private int m_LightBox = 0;
        // ==== LIGHTBOX SETTINGS END ====

        // ==== OPTICAL SWITCH SETTINGS BEGIN ====
        bool b_g = true;
        private bool m_Optical_Switch_Selected = false;
        private int m_Optical_Switch_Pushes = 0;
        private int m_Optical_Switch_Active = 0;

        int delay = 5000000;
        // ==== OPTICAL SWITCH SETTINGS END ====

        // ==== 170710 Prox OFFSET SETTINGS BEGIN ====
        private bool m_Offset_Cal_LD = false;
        private bool m_Offset_Cal_8P = false;
        private bool m_Offset_Cal_Baseline = false;
        private bool m_offset_cal_high = true;  // true: find highest baseline std
        private int m_offset_threshold = 150;
        private int m_offset_array_length = 8;
        // ==== 170710 Prox OFFSET SETTINGS END ====

        string Serial_Port_Opened = "";
        bool IRBeam_LS2208RecieveInProgress = false;
        bool beamInProgress = false;        // wait while processing last read byte
        bool mLoadingData = false;
        bool IgnoreEvents = false;

        bool barcodeTextboxHasFocus = false;

        private scanner sm = scanner.ready;


        /// <summary>
        /// The setup order matters. The HID link and device ID must exist before any register read.
        /// EEPROM identity must be known before Do_Parts shows the name and before
        /// Do_Parts_SetLuxEq picks coefficients. The timer and handlers come last, after every plot
        /// object exists. The window is shifted diagonally by off pixels from its default location.
        /// </summary>
        public cTMD2972_FORM(sSensor_ID Device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            InitializeComponent(); //From Windows Form
            this.Location = new Point(Location.X + off, Location.Y + off);
            mDemo_Flags = flags;
            mTMD2972_sensor = new cTMD2972_APP(ref Chip);
            int test = mTMD2972_sensor.HAL_Dev_Get_Prox_Offset(ref Chip.mDevice);
            m_Prox_Demo_Power = new int[1024];
            // The field initializer has already run, so this array gets m_offset_array_length
            // elements (8 by default).
            m_offset_cal_array = new int[m_offset_array_length];

            // ========================= IRBEAM -=======================================
            initializeIRBeamForProgramLoad();
            // ========================= IRBEAM -=======================================

            m_Util = new cUtilities();
            // Routes utility error text to the nErrorMsg label rather than a message box.
            m_Util.Set_Display_Error_Callback(ShowErrorMessageText);
            m_Histo = new cHistogram();

            // HID initialization and device selection must come before the ID read below, which
            // goes through the same API.
            mTMD2972_sensor.MB2_API.Init_HID(evm_id);
            mTMD2972_sensor.MB2_API.Set_Device_ID(Device_id);
            mTMD2972_sensor.Command_MaskReg = 0; //Cannot Repeat Register
            Chip.mDevice.ID = mTMD2972_sensor.HAL_Dev_Get_ID(ref Chip.mDevice);

            // Port 1 keeps the designer's label text; any other port is named in it.
            if (Device_id.Port != 1)
                labInputLabel.Text = "Input (Port " + Device_id.Port.ToString() + ")";

            // Interrupt polling is switched on before Init_Sensor_Min so the minimal
            // initialization sees it.
            Chip.mAPP_Setup.Enable_Int_Poll = true;

            mTMD2972_sensor.Init_Sensor_Min(ref Chip);

            // This may prompt the user and rename the part to its wide-angle form, which changes
            // mWideAngle for Do_Parts_SetLuxEq below.
            Check_EEPROM_Init(); //Init Device Name and Password
            Check_EmbeddedPoll(); //Init Polling if Needed

            LED_On(false);
            nErrorMsg.Text = "";

            // Handles must exist before CreateGraphics; the histogram's off-screen bitmap is sized
            // to the tab at this moment.
            tabOutputHisto.Create_Handles();
            m_HistoScreen = tabOutputHisto.CreateGraphics();
            m_OffScreenHistoBM = new Bitmap(tabOutputHisto.Width, tabOutputHisto.Height);
            m_Histo.InitHisto(this.BackColor, 32);
            mTMD2972_sensor.m_LogStart = DateTime.Now;

            // Test setup runs before Do_Demo_Flags, which may then dispose the test tabs.
            if (flags.Test_Tabs_Enabled)
                Init_Tests();
            Do_Demo_Flags();
            Do_Parts();
            Do_Parts_SetLuxEq();

            ShowDimmed(false);

            // On a multiplexed board, each enabled multi-sensor demo scans port 1 on its own,
            // picks the device address and initializes its gang. If several demo flags are set,
            // every matching block runs in turn.
            if (Device_id.Flags.TI2CMux)
            {
                byte[] buffer = new byte[65];
                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
                {
                    mTMD2972_sensor.MB2_API.Port_Scan(1, buffer);
                    // Byte 2 of the scan reply equal to 0x29 selects address 0x29; any other value
                    // falls back to 0x39 through Set_Add29.
                    if (buffer[2] == 0x29)
                        Set_Add29(true);
                    else
                        Set_Add29(false);

                    Init_Gesture_Gang_All();
                }

                if (mDemo_Flags.OpticalSwitch8_Enabled)
                {
                    mTMD2972_sensor.MB2_API.Port_Scan(1, buffer);
                    if (buffer[2] == 0x29)
                        Set_Add29(true);
                    else
                        Set_Add29(false);

                    Init_OpticalSw_Gang_All();
                }

                if (mDemo_Flags.Track5_Enabled)
                {
                    mTMD2972_sensor.MB2_API.Port_Scan(1, buffer);
                    if (buffer[2] == 0x29)
                        Set_Add29(true);
                    else
                        Set_Add29(false);

                    Init_Track5_Gang_All();
                }
            }
            else
            {
                // The single-sensor path sets up functional display and lux equation coefficients.
                // Init_LuxEqPlot reads the Chip coefficients that Do_Parts_SetLuxEq has just
                // stored.
                Init_Functional();
                this.tabOutputOpticalSwitch8.Dispose(); //OpticalSwitch
                LuxEq_Display_Standard_Coef(); //First Coefs for Display
                LuxEq_Display_Reset(); //First Coefs for Computing
                Init_Plot();
                Init_LuxEqPlot();
            }

            // Starting the timer here means the first tick finds every plot and histogram object
            // already built.
            Reset_Timer();

            mTMD2972_sensor.Set_Error_Handler(ref Chip, Error_Handler_Method);
            mTMD2972_sensor.Set_Event_Handler(ref Chip, Event_Handler_Method);

        }

        private void cTMD2972_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Raises the close notification only when a parent has subscribed through
            // SetChildClosingNotifier.
            if (CloseNotifier != null)
            {
                CloseNotifier(this);
            }

        }
        private event ChildClosingNotifier CloseNotifier;
        /// <summary>
        /// Each call adds another subscription, so calling it twice makes the notifier fire twice
        /// on close.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            this.CloseNotifier += new ChildClosingNotifier(notifier);
        }

        /// <summary>
        /// Setup Error Callbacks for Robust Error Message Handling
        /// </summary>
        public static void Error_Handler_Method(string message)
        {
            // Static so it can be registered with the sensor without an instance; the box is modal
            // and blocks the UI thread until dismissed.
            System.Windows.Forms.MessageBox.Show(message);
        }
        public void ShowErrorMessageText(string message)
        {
            nErrorMsg.Text = message;
        }
        /// <summary>
        /// The meaning of state depends on type. For ALS, true shows "Lux Increase". For prox
        /// detect, true shows "Prox Released", so true means release there.
        /// </summary>
        public void Event_Handler_Method(int type, bool state)
        {
            if (type == (int)DEVICE_EVENT.DEVICE_EVENT_ALS)
            {
                aint_count++;
                tALS_Int_Count.Text = aint_count.ToString();
                if (state)
                    tLux_Increase_Decrease.Text = "Lux Increase";
                else
                    tLux_Increase_Decrease.Text = "Lux Decrease";
            }
            if (type == (int)DEVICE_EVENT.DEVICE_EVENT_PROX_DETECT)
            {
                pint_count++;
                tProx_Int_Count.Text = pint_count.ToString();
                if (state)
                    tProx_Detect_Release.Text = "Prox Released";
                else
                    tProx_Detect_Release.Text = "Prox Detected";
            }
            if (type == (int)DEVICE_EVENT.DEVICE_EVENT_PROX_SATUR)
            {
                psat_count++;
                tProx_Saturate_Count.Text = psat_count.ToString();
                if (state)
                    tProx_Saturate.Text = "Prox Saturated";
                else
                    tProx_Saturate.Text = "Prox OK";
                // A saturation event also resets the detect label to "Prox Released", whatever the
                // state.
                tProx_Detect_Release.Text = "Prox Released";
            }
        }
        /// <summary>
        /// Keeps both Add29 checkboxes in step with the address actually used: 0x29 when true,
        /// otherwise 0x39.
        /// </summary>
        private void Set_Add29(bool state)
        {
            cb_OpSw_Add29.Checked = state;
            cb_Gesture_Add29.Checked = state;

            if (state)
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x29;
            else
                mTMD2972_sensor.MB2_API.Active_Device.Address = 0x39;
        }
        /// <summary>
        /// Walks the EEPROM linked list as a small state machine on Item. Item 0 writes a new ID
        /// and moves on to 1. Item 1 asks about a wide-angle part and writes the part name. Item 2
        /// reads the stored name back. It returns false when the first read fails or Item is 255,
        /// and otherwise returns the result of the last write or read.
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte Entry = 0;
            byte Item = 0;
            bool error = mTMD2972_sensor.Read_Device_LinkedList(ref Entry, ref Item, ref mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            // An empty ID is replaced with "None" so the part label always shows something.
            if (mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (error == false)
                return false;

            // An entry of 255 is treated as blank flash, which forces the new-ID step below.
            if (Entry == 255) //Erased FLASH
                Item = 0;

            if (Item == 255)
                return false; //Cannot Write This Part

            if (Item == 0)
            {
                DateTime date1 = DateTime.Now;
                DateTime date2 = new DateTime(2011, 4, 1, 0, 0, 0);
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds since the fixed
                // reference moment. For example, a 1 s difference is 10,000,000 ticks, or 1000.
                long diff = (date1.Ticks - date2.Ticks) / 10000;
                mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID = diff.ToString(); //milliseconds are now a unique ID
                error = mTMD2972_sensor.Write_Device_LinkedList(ref Item, mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                // Item is forced to 1 after the ID write so the name step runs in the same call.
                Item = 1;
            }

            if (Item == 1)
            {
                DialogResult result = MessageBox.Show("Is this a Wide Angle Module (WA)?", "TMD2972", MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                        this.ChangeNameToWideAngle();
                        mWideAngle = true;
                        this.Text += "WA";
                }
                // Item is passed by ref, so whether the Item == 2 block then runs depends on the
                // value this write leaves in it.
                error = mTMD2972_sensor.Write_Device_LinkedList(ref Item, mTMD2972_sensor.MB2_API.Active_Device.PartName);
            }

            if (Item == 2)
            {
                //Read Name
                string newNameString = "";
                // Entry 1 selects the name record, after Entry 0 held the ID.
                Entry = 1;
                error = mTMD2972_sensor.Read_Device_LinkedList(ref Entry, ref Item, ref newNameString); //Entry Must be 0 before Read
                if (error)
                {
                    //Name
                    mTMD2972_sensor.MB2_API.Active_Device.PartName = newNameString;
                    // A stored name containing "WA" marks the module as wide angle and tags the
                    // window title.
                    if (newNameString.Contains("WA"))
                    {
                        mWideAngle = true;
                        this.Text += "WA";
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Acts only when character 6 is '2', so index 6 must exist. It copies the name into an
        /// array two characters longer and inserts "WA" before each 'x'. For example, "TMD2972x"
        /// becomes "TMD2972WAx".
        /// </summary>
        private void ChangeNameToWideAngle()
        {
            char[] name = mTMD2972_sensor.MB2_API.Active_Device.PartName.ToCharArray();
            if (name[6] != '2') return; //Only 2972 version

            char[] newName = new char[name.Length + 2];
            int i = 0;
            for (int o = 0; o < name.Length; o++)
            {
                if (name[o] == 'x') //Insert WA before x
                {
                    newName[i++] = 'W';
                    newName[i++] = 'A';
                }
                newName[i++] = name[o];

            }

            string newNameString = new string(newName);
            mTMD2972_sensor.MB2_API.Active_Device.PartName = newNameString;
        }
        /// <summary>
        /// The branches are checked in priority order: Track5, then Gesture, then Optical Switch,
        /// then no test tabs, and otherwise the linear actuator path. Each one disposes the tabs
        /// and controls its mode does not use and selects the remaining output tab.
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();
            mTMD2972_sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTMD2972_sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            if (mDemo_Flags.Track5_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDriver.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();

                // Dispose_2772 also clears Dev_TMD2972; Do_Parts, which runs after this method,
                // sets it back to true.
                Dispose_2772();
                tabOutputOpticalSwitch8.Dispose();
                tabOutputGesture4.Dispose();

                tabOutputs.SelectedTab = tabOutputTrack;

                tabInputsRegisterProxInt.Dispose();
                tabInputsRegisterProximity.Dispose();

                gFunctProxSensor.Dispose();
                gRegOutProx.Dispose();
                gOutFunctProx.Dispose();
                this.Text = "Track5";
            }
            else if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDriver.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();

                Dispose_2772();
                tabOutputOpticalSwitch8.Dispose();
                tabOutputTrack.Dispose();

                tabOutputs.SelectedTab = tabOutputGesture4;

                tabInputsRegister.SelectedTab = tabInputsRegisterProximity;

                this.Text = "Gesture";
            }
            else if (mDemo_Flags.OpticalSwitch8_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDriver.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();

                Dispose_2772();
                tabOutputGesture4.Dispose();
                tabOutputTrack.Dispose();

                tabOutputs.SelectedTab = tabOutputOpticalSwitch8;

                tabInputsRegister.SelectedTab = tabInputsRegisterProximity;

                this.Text = "Optical Switch";
            }
            else if (!mDemo_Flags.Test_Tabs_Enabled)
            {
                tabInputsTest.Dispose();
                gbGang.Dispose();

                bRegReadRaw.Dispose();
                tRegReadRaw.Dispose();

                tabInputDriver.Dispose();
                tabInputsRegisterams.Dispose();
                tabPage_irbeam_validation.Dispose();
                // The long-distance tab survives only when that demo flag is set.
                if (!mDemo_Flags.LongDist_Enabled)
                {
                    tabInputLongDist.Dispose();
                }
            }
            else
            {
                // The actuator object is created only once and only on the test-tabs path.
                if (LinAct == null) LinAct = new cLinearActuator_APP(mTMD2972_sensor.MB2_API.MB2_HID.EVM_ID);
            }

        }
        /// <summary>
        /// The part label combines the name and EEPROM ID from Check_EEPROM_Init. Non-multiplexed
        /// boards lose the three multi-sensor output tabs.
        /// </summary>
        private void Do_Parts()
        {
            nPartName.Text = mTMD2972_sensor.MB2_API.Active_Device.PartName + " ID " + mTMD2972_sensor.MB2_API.Active_Device.Flags.EEPROM_ID;

            if (!mTMD2972_sensor.MB2_API.Active_Device.Flags.TI2CMux)
            {
                tabOutputOpticalSwitch8.Dispose();
                tabOutputGesture4.Dispose();
                tabOutputTrack.Dispose();
            }

            //Standard Tabs
            Chip.mAPP_Setup.Dev_TMD2972 = true;
        }
        private void Do_Parts_SetLuxEq()
        {
            // mWideAngle, set during EEPROM initialization, chooses between the standard and
            // wide-angle lux coefficient sets.
            if (!mWideAngle)
                mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000); //Standard Coef for 2972
            else
            {
                mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, 20, 1750, 630, 1000); //For WA Coef for 2972
            }
        }
        private void Dispose_2772()
        {
            // Clears every device-type flag before removing the register controls that belong to
            // those device variants.
            Chip.mAPP_Setup.Dev_TSL2672 = false;
            Chip.mAPP_Setup.Dev_TMD2672 = false;
            Chip.mAPP_Setup.Dev_TSL2772 = false;
            Chip.mAPP_Setup.Dev_TMD2972 = false;
            this.l_nRegProxGainR.Dispose();
            this.nRegProxGainR.Dispose();
            this.nRegProxGainX.Dispose();
            this.tRegProxGainX.Dispose();
            this.tProx_Saturated.Dispose();
            this.cbRegALS_AGL.Dispose();
            this.cbRegProxPDL.Dispose();
            this.nRegSAI.Dispose();
            this.l_nRegProxOffset.Dispose();
            this.nRegProxOffset.Dispose();
            this.cbRegProxOPP.Dispose();
        }
        private void Dispose_Prox()
        {
            // Clears Dev_Prox and removes every proximity tab, register control and output group.
            Chip.mAPP_Setup.Dev_Prox = false;
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();
            tabInputDriver.Dispose();
            tabOutputHisto.Dispose();
            this.nRegPIEN.Dispose();
            this.nRegPEN.Dispose();
            this.tProx_Valid.Dispose();
            this.bRegCtlClearBothInt.Dispose();
            this.bRegCtlClearProxInt.Dispose();
            this.tPINT.Dispose();
            this.gRegOutProx.Dispose();
            this.gFunctProxSensor.Dispose();
            this.gOutFunctProx.Dispose();
            this.cbProxScale.Dispose();
            this.tProx_Saturated.Dispose();
        }
        private void Dispose_ALS()
        {
            // Sets ALS_Disposed first so later setup such as Init_LuxEqPlot skips the disposed
            // tab.
            ALS_Disposed = true;
            Chip.mAPP_Setup.Dev_ALS = false;
            this.tabInputsRegisterALS.Dispose();
            this.tabInputsRegisterALSInt.Dispose();
            this.tabInputLuxEq.Dispose();
            this.tabOutputLuxEqPlot.Dispose();
            this.nRegAIEN.Dispose();
            this.nRegAEN.Dispose();
            this.tALS_Valid.Dispose();
            this.bRegCtlClearBothInt.Dispose();
            this.bRegCtlClearALSInt.Dispose();
            this.tAINT.Dispose();
            this.gFunctALSSensor.Dispose();
            this.gOutFunctALS.Dispose();
            this.gRegOutALS.Dispose();
            this.cbClearScale.Dispose();
            this.cbIRScale.Dispose();
            this.cbLuxScale.Dispose();
        }
        private void Init_Plot()
        {
            //Setup Scope Plot
            tabOutputPlot.Create_Handles();
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);
            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);
            // The plot width in columns is the bitmap width minus the scope's left and right
            // margins. The x scale spans those columns and the y scale spans 0 to 1024.
            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            m_Scope.Set_Scale(0, m_Plot_Width, 0, 1024);
            //Plot Waves
            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            // All six waves hold one point per column; Do_Plot overwrites them in place as samples
            // arrive.
            m_Plot_IR_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Prox_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxDist_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            Check_Clear_Scale();
            Check_IR_Scale();
            Check_Prox_Scale();
            Check_Lux_Scale();
        }
        private void Init_LuxEqPlot()
        {
            // The lux equation plot uses a unit square on both axes.
            if (ALS_Disposed) return;
            //Setup Scope Plot
            tabOutputLuxEqPlot.Create_Handles();
            m_LuxEqPlotScreen = tabOutputLuxEqPlot.CreateGraphics();
            m_OffScreenLuxEqPlotBM = new Bitmap(tabOutputLuxEqPlot.Width, tabOutputLuxEqPlot.Height);
            m_LuxEqScope = new cDraw_Scope(this.BackColor, m_OffScreenLuxEqPlotBM);
            m_LuxEqScope.Set_Scale(0, 1, 0, 1);

            m_Seg1_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg1_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq2, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq2, true);

            m_LuxEq_Point = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq_Point, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, 0.020, 0.2 * 2.0, 0.2);

            m_LuxEq2_FPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_FPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, 0.020, 0, 0);

            m_LuxEq2_IPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_IPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, 0.020, 0, 0);

            m_LuxEq2_DPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_DPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.020, 0, 0);

            m_LuxEqScope.Set_Style(1);
            // Coefficients are stored as integers times 1000, so an iCoefC of 600 plots as 0.6.
            Set_LuxEq1_Plot((double)Chip.mAPP_ALS_Setup.iCoefB / 1000.0, (double)Chip.mAPP_ALS_Setup.iCoefC / 1000.0, (double)Chip.mAPP_ALS_Setup.iCoefD / 1000.0);
            Set_LuxEq2_Plot((double)Chip.mAPP_ALS_Setup.iCoefB / 1000.0, (double)Chip.mAPP_ALS_Setup.iCoefC / 1000.0, (double)Chip.mAPP_ALS_Setup.iCoefD / 1000.0);
            m_LuxEqScope.Set_Style(0);
        }
        private void Set_LuxEq1_Plot(double CoefB, double CoefC, double CoefD)
        {
            double m1, b1;
            double sin;

            //LuxEq1: CoefB = CH1 to CH0Inc1, CoefC = CH1 to CH0Equal1, CoefD = CH0Dec1 to CH1
            m1 = ((1.0 - CoefC) / (CoefB - CoefD));
            b1 = 1.0 - (m1 * CoefB);
            sin = (CoefC / CoefD);
            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq1, 0, 1, m1, b1);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq1, m1, b1, sin, 0);
        }
        private void Set_LuxEq2_Plot(double CoefB, double CoefC, double CoefD)
        {
            double m2, b2;
            double sin;

            //="LuxEq2 (CH1 / CH0 Ratio): CoefB = CH1 to CH0Inc2, CoefC = CH1 to CH0Equal2, CoefD = CH0Dec2 to CH1"
            m2 = ((1.0 - CoefC) / (CoefB - CoefD));
            b2 = 1.0 - (m2 * CoefB);
            sin = (CoefC / CoefD);
            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq2, 0, 1, m2, b2);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq2, m2, b2, sin, 0);
        }

        private void bRead_EEPROM_Click(object sender, EventArgs e)
        {
            tDevicePasswords.Text = mTMD2972_sensor.LinkedList_Get_Device_Passwords();
        }
        private void bClearPasswords_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.LinkedList_Erase_Device_Passwords();
            // Re-reads the linked list after the erase so the ID and name fields match what the
            // device now holds.
            Check_EEPROM_Init();
        }
        private void bClearAll_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.LinkedList_Erase_Device_All();
        }
        /// <summary>
        /// The timer is stopped while the interval is recomputed from the sensor's total cycle
        /// time, with a floor of 15 ms. The UI thread then sleeps for two intervals before
        /// restarting the timer. For example, 100.6 ms sets an interval of 100, because the cast
        /// truncates, but the label shows "101" because F0 rounds.
        /// </summary>
        private void Reset_Timer()
        {
            timer1.Enabled = false;
            double time_ms = mTMD2972_sensor.API_APP_Get_Total_Time_ms(ref Chip);
            if (time_ms < 15.0)
                time_ms = 15.0; //In case Pulse Count = 0
            timer1.Interval = (int)time_ms; //API Returns time in double ms
            nTargetInterval.Text = time_ms.ToString("F0") + " ms";
            System.Threading.Thread.Sleep((int)(time_ms * 2.0));
            timer1.Enabled = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during the work means the next interval counts from the end of
            // this tick.
            timer1.Enabled = false;
            Do_Interval();

            // These test Enable bits: bit 0 alone, bits 0 and 1, and bits 0 and 2. For example,
            // Enable 0x07 makes all three true.
            bool prox = ((Chip.mDevice.Enable & 0x01) == 0x01);
            bool als = ((Chip.mDevice.Enable & 0x03) == 0x03);
            bool als_prox = ((Chip.mDevice.Enable & 0x05) == 0x05);

            // The multi-sensor demos run before Poll_Device on multiplexed boards.
            if (mTMD2972_sensor.MB2_API.Active_Device.Flags.TI2CMux)
            {
                if (mDemo_Flags.OpticalSwitch8_Enabled)
                    Do_OpticalSwitch8();
                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
                    Do_Gesture();
                if (mDemo_Flags.Track5_Enabled)
                    Do_Track5();
            }

            mTMD2972_sensor.Poll_Device(ref Chip);

            if (m_Caliper_On)
            {
                nCaliper.Text = mTMD2972_sensor.Read_Caliper().ToString();
            }
            // Auto gain runs only when its checkbox and both the AEN and PON register boxes are
            // checked.
            if (cbAutoGain.Checked && nRegAEN.Checked && nRegPON.Checked)
            {
                Do_AutoGain();
            }
            // Displays update after the poll so they show this tick's data; logging and tests
            // follow.
            Do_Tabs();
            nSampleCount.Text = mTMD2972_sensor.m_Prox_Index.ToString();
            nSampleCountHisto.Text = nSampleCount.Text;

            Do_Log();
            Do_Tests();

            timer1.Enabled = true;
        }
        public bool Check_No_Error()
        {
            // A sensor error closes the whole form, and false tells the caller to stop.
            if (mTMD2972_sensor.Check_No_Error() == false)
            {
                this.Close();
                return false;
            }
            else
                return true;
        }
        public void Do_Interval()
        {
            long last_ticks = m_Last_Time.Ticks;
            long ticks = DateTime.Now.Ticks;
            // For example, 1,050,000 ticks divided by TicksPerMillisecond (10,000) gives 105 ms.
            long diff_ms = (ticks - last_ticks) / TimeSpan.TicksPerMillisecond;
            nActualInterval.Text = diff_ms.ToString() + " ms";
            m_Last_Time = DateTime.Now;
        }
        public void Do_Tabs()
        {
            // Only visible output tabs are refreshed, which keeps each tick short.
            if (tabOutputRegister.Visible)
                Do_Register_Display_All();
            if (tabOutputFunctional.Visible)
            {
                Do_ALS_Functional();
                Do_Prox_Functional();
            }
            if (tabOutputHisto.Visible)
                Do_Histogram();
            if (tabOutputPlot.Visible)
                Do_Plot();
            if (tabOutputLuxEqPlot.Visible)
            {
                Do_LuxEqs();
                Do_LuxEqPlot();
            }
            if (tabInputLongDist.Visible)
            {
                Do_Prox_LongDist();
            }
        }
        public void Do_Plot()
        {
            if (!m_Log_Enable) return;
            // At least two logged samples are needed. The column wraps: with a width of 500, index
            // 1203 writes column 203.
            if (m_Log_Index < 2) return;
            int i = m_Log_Index % m_Plot_Width;
            double val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.C0DATA;
            if(m_Plot_Clear_SubAvg)
            {
                val = ((val - mTMD2972_sensor.m_Last_CH0_Stats.Avg) * 20.0) + 512;
            }
            else
                val *= m_Plot_Clear_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, i, val);

            val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.C1DATA;
            val *= m_Plot_IR_Scale;
            m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, i, val);

            val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].Chip.mDevice.Prox;
            m_Scope.Replace_Point_Wave(m_Plot_Prox_Wave, i, val * m_Plot_Prox_Scale);

            val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].ProxStdev;
            // The standard deviation and distance waves use fixed gains of 10 and 5 rather than
            // the user scales.
            m_Scope.Replace_Point_Wave(m_Plot_ProxStdev_Wave, i, val * 10.0);

            val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].ProxDist;
            m_Scope.Replace_Point_Wave(m_Plot_ProxDist_Wave, i, val * 5.0);

            // mLux is divided by 1000 before the lux scale is applied.
            val = (double)mTMD2972_sensor.m_LogArr[m_Log_Index - 1].Chip.mAPP_ALS_Data.mLux / 1000.0;
            m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, val * m_Plot_Lux_Scale);

            // The scope paints to the off-screen bitmap first, and the whole bitmap is then copied
            // to the tab in one draw.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }
        public void Do_LuxEqPlot()
        {
            // Any exception during painting or drawing is swallowed, so a failed frame is simply
            // skipped.
            try
            {
                m_LuxEqScope.Paint();
                int half = tabOutputLuxEqPlot.Width / 3; //Shrink only 1/3 shrink because shape is not square
                m_LuxEqPlotScreen.DrawImage(m_OffScreenLuxEqPlotBM, half, 0);
            }
            catch
            {
                //Error, prob tab not active
            }
        }


        public void Do_Log()
        {
            if (!m_Log_Enable) return;

            // A false return from Log_Data ends the run: the log is saved under its sample count,
            // the state is reset and the start/stop button is toggled.
            bool ok = mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index, nData.Text, nComments.Text, "Log");
            if (!ok)
            {
                Save_Log_Data(ref Chip, "Log" + m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
            }
            else
            {
                //Tick Start
                TimeSpan elapse = DateTime.Now - mTMD2972_sensor.m_LogStart;
                // Elapsed time is measured from m_LogStart, which the constructor sets.
                nTimeSpan.Text = elapse.TotalMinutes.ToString("F3") + " Minutes";

                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }

        private void tabInputsChanged(object sender, EventArgs e)
        {
            Update_Input_Tabs();
        }

        public void Update_Input_Tabs()
        {
            // Only the visible input tabs are refreshed when the selection changes.
            if (tabInputRegister.Visible)
                Update_Registers();
            if (tabInputFunctional.Visible)
                Update_Functional();
            if (tabInputsTest_ALSTest.Visible)
                Update_States_Display();
            if (tabInputLuxEq.Visible)
            {
                // The ALS time comes back in microseconds; for example, 2780 us displays as "2.8".
                nLuxEq_ATIMEms.Text = (mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString("F1");
                nLuxEq_AGAINx.Text = Chip.mDevice.ALS_xGain.ToString();
            }
            if (tabInputsRAM.Visible)
                UpdateInputRegRAMTab();

            if (tabInputsRegisterIRBeam.Visible)
                UpdateInputRegIRBeamTab();

  
            if (tabMobeamTest.Visible)
            {
                UpdateInputPatternTab();
                UpdateInputBarcodeTab();
                UpdateInputIrbeamValidateTab();

            }
        }
        private void Update_States_Display()
        {
            nTestATime.Text = "ATIME " + (mTMD2972_sensor.APP_Dev_Get_ALS_Time_us(ref Chip) / 1000.0).ToString("F1");
            nTestAGain.Text = "AGain " + Chip.mDevice.ALS_xGain.ToString() + "  ";
        }
        private void tabOutputsChanged(object sender, EventArgs e)
        {
            // Switching to the register, functional or histogram output tab turns auto gain off;
            // the plot tab instead refreshes its plot data.
            if (tabOutputRegister.Visible)
            {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if (tabOutputFunctional.Visible)
            {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if (tabOutputHisto.Visible)
            {
                Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            }
            if (tabOutputPlot.Visible)
            {
                Update_Plot_Data();
            }
        }
    }
}
