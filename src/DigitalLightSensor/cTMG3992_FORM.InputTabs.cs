/*
 * Hosts a sensor demo window that brings up the evaluation board and device, then mirrors the
 * chip's register settings into the input tabs. The constructor initializes in a fixed order:
 * designer controls and default selections, the utilities and sensor objects (sharing Chip by
 * reference), HID and device-ID setup, the ID and RAM reads, mode and part setup, and then a
 * version-dependent chip initialization. UpdateInputTabs and UpdateInputRegTab refresh only the
 * selected tab or sub-tab, and each updater reads register fields through mTMG3992_Sensor into its
 * controls. Every updater holds mLoadingData true while it fills the controls. For some
 * interrupt-enable bits, the control tab shows a shadow copy instead of the live register when the
 * system is not in the matching mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lanvoVel;
using lanvoVel.APIStructures;

using System.IO.Ports;
using System.Collections;


namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        private IContainer components = null;
        /// <summary>
        /// Set true by each updater while it writes device values into controls, and reset to false
        /// at its end, to mark programmatic changes apart from user edits.
        /// </summary>
        private bool mLoadingData = false;
        private DateTime m_Last_Time = DateTime.Now;
        public int m_Log_Index = 0;
        public int m_GLog_Index = 0;
        private bool m_Log_Enable = false;
        private bool m_GLog_Enable = false;
        /// <summary>
        /// Starts as NONE. UpdateInputControlTab compares it with IRBEAM, GAP and REMOTE to decide
        /// whether an interrupt-enable checkbox shows the live register or a shadow copy.
        /// </summary>
        private SysMode mSysMode = SysMode.NONE;

        /// <summary>
        /// Sixteen labels indexed directly by the APERS field value in UpdateInputRegThreshTab, so
        /// index 0 is every cycle and index 4 is five consecutive out-of-range results. A field
        /// value outside 0..15 would throw IndexOutOfRangeException.
        /// </summary>
        private string[] mAPersDescription = new string[] {
            "(Every ALS cycle)",
            "(Any value out of range)",
            "(2 consecutive out of range)",
            "(3 consecutive out of range)",
            "(5 consecutive out of range)",
            "(10 consecutive out of range)",
            "(15 consecutive out of range)",
            "(20 consecutive out of range)",
            "(25 consecutive out of range)",
            "(30 consecutive out of range)",
            "(35 consecutive out of range)",
            "(40 consecutive out of range)",
            "(45 consecutive out of range)",
            "(50 consecutive out of range)",
            "(55 consecutive out of range)",
            "(60 consecutive out of range)" };

        /// <summary>
        /// Prox counterpart of mAPersDescription, indexed by the PPERS field. Above index 1 the
        /// count is linear (index n means n consecutive), unlike the stepped ALS table.
        /// </summary>
        private string[] mPPersDescription = new string[] {
            "(Every Prox cycle)",
            "(Any value out of range)",
            "(2 consecutive out of range)",
            "(3 consecutive out of range)",
            "(4 consecutive out of range)",
            "(5 consecutive out of range)",
            "(6 consecutive out of range)",
            "(7 consecutive out of range)",
            "(8 consecutive out of range)",
            "(9 consecutive out of range)",
            "(10 consecutive out of range)",
            "(11 consecutive out of range)",
            "(12 consecutive out of range)",
            "(13 consecutive out of range)",
            "(14 consecutive out of range)",
            "(15 consecutive out of range)" };

        private double[] ATimes = new double[] { 2.78, 5, 10, 25, 50, 100, 200, 400, 712 };

        private uint m_Prox_Detect_Threshold = 150;
        private uint m_Prox_Release_Threshold = 100;
        private uint m_Max_Prox_Threshold = 255;

        private List<sGLogEntry> mGestureDataLog = new List<sGLogEntry>();
        private SerialPort mComPort = null;
        private bool mGestureTestActive = false;
        private List<double> mDistances = new List<double>();
        private List<double> mOrientations = new List<double>();
        private Queue<string> mMotions = new Queue<string>();
        private double mGestureVericalOffset = 0;
        private GestureTestState mGTestState = GestureTestState.NONE;
        private string mDUTOrientation = "C";
        private bool mNextGestureCCW = false;
        private ProxTestState mPTestState = ProxTestState.NONE;
        private ProxTestState mNextPTestState = ProxTestState.NONE;
        private ProxTestState[] mPTGStates = new ProxTestState[4];
        private PTLogData mPTData = default(PTLogData);
        private List<PTLogData> mPTLog = new List<PTLogData>();
        private int mPTCount = 0;
        private int mPTDir = -1;
        private int[] mPTGDir = new int[4];
        private int mPTSamples = 10;
        private string mPTFileName = "";
        private bool mRGBC_Prox_Gesture = false;
        private DateTime last_Do_Tabs = DateTime.Now;
        private int countx = 0;
        private int m_Color_Index = 0;
        private int m_Prox_Index = 0;
        private int m_Max_Prox_Filter100 = 0;
        private string Cal_Msg = "";
        private int m_Plot_Gesture_xScale = 5;
        private double m_Plot_Gesture_yScale = 1;
        private string Serial_Port_Opened = "";
        private bool IRBeam_LS2208RecieveInProgress = false;

        private int mNS_N2S = 0;
        private int mNS_S2N = 0;
        private int mNS_Other = 0;
        private int mEW_E2W = 0;
        private int mEW_W2E = 0;
        private int mEW_Other = 0;
        private int mNSEW_N2S = 0;
        private int mNSEW_S2N = 0;
        private int mNSEW_E2W = 0;
        private int mNSEW_W2E = 0;
        private int mNSEW_Other = 0;
        private int mDir8_N2S = 0;
        private int mDir8_S2N = 0;
        private int mDir8_E2W = 0;
        private int mDir8_W2E = 0;
        private int mDir8_Other = 0;
        private int mDir8_NE2SW = 0;
        private int mDir8_SW2NE = 0;
        private int mDir8_NW2SE = 0;
        private int mDir8_SE2NW = 0;
        private string mGTestData_Body = "";

        private int NSEW_Filter_Index = 0;
        private int Gesture_Point_Index = 0;
        private int OS_Repeat = 0;
        private int pktLastTime = 0;
        private int pktInc = 125;
        private int pktStartTime = 0;
        private bool Clear_Receive_Buffer = false;
        private double Total_Sample_Count = 0;
        private int Last_Mil = 0;
        private bool Print_Start = false;
        public int Gesture_Count = 0;
        private double Max_Avg = 0;
        private int GamePoint = 0;
        private int GameCount = 0;
        private bool GameStart = false;
        private char[] comma_separator = new char[] { ',' };
        private int mCurrentEventSettings = -1;

        #region Constructor
        /// <summary>
        /// Each step depends on the ones before it: controls must exist before their defaults are
        /// set, and HID init and device ID must be set before any register read. The chip is
        /// initialized only after the demo flags, the part setup, the EEPROM check and the gesture
        /// offset have run.
        /// </summary>
        public cTMG3992_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            // Form Designer stuff
            InitializeComponent();
            // Must follow InitializeComponent, because it sets SelectedIndex on designer-created
            // combo boxes.
            Initialize_DropDownList_Components();
            // Emptied before ReadRamData fills it later in the constructor.
            rtbRam.Clear();

            // The gesture image form is created here, and its vector button and selector combo are
            // handled by this form's methods.
            mGestureImage_Form = new cGestureImage_FORM();
            mGestureImage_Form.bVector_Gesture.Click += new System.EventHandler(this.Gesture_Form_bVector_Gesture_Click);
            mGestureImage_Form.cbVectorSelect.SelectedIndexChanged += new System.EventHandler(this.cbVectorSelect_SelectedIndexChanged);

            // Clear the error message window
            nErrorMsg.Text = "";

            // Cascades windows diagonally, so with off = 20 a form placed at (100, 100) opens at
            // (120, 120).
            Location = new System.Drawing.Point(Location.X + off, Location.Y + off);

            // Create the logging stuff
            m_Util = new cUtilities();
            // Error messages raised inside cUtilities are routed back to this form's
            // Display_Error_Callback.
            m_Util.Set_Display_Error_Callback(new cUtilities.Display_Error_Msg(Display_Error_Callback));

            // Port 1 keeps the designer label; any other port number is appended, for example
            // "Input (Port 2)".
            if (device_id.Port != 1)
                labInputLabel.Text = "Input (Port " + device_id.Port.ToString() + ")";

            // Stored before Do_Demo_Flags runs further down.
            mDemo_Flags = flags;

            // Create the sensor class
            mTMG3992_Sensor = new cTMG3992_Test(ref Chip);

            // Initialize the evm
            mTMG3992_Sensor.MB2_API.Init_HID(evm_id);

            // Set the device id.
            mTMG3992_Sensor.MB2_API.Set_Device_ID(device_id);

            // Clear the register access masked
            mTMG3992_Sensor.Command_MaskReg = 0;

            // DEBUG LOGGING
            mTMG3992_Sensor.Set_I2C_Log_Callback(new cMB2_API_I2C.Log_I2C_Handler(ScriptLogI2Ce));

            // Get the device number from the register
            mTMG3992_Sensor.HAL_Dev_Get_ID(ref Chip.Device);

            // Start the timer.
            mTMG3992_Sensor.m_LogStart = DateTime.Now;

            // Update the RAM Data
            ReadRamData(rtbRam);

            // Set the LEDs off.
            LED_On(false);

            // Setup the cap, id, and part name.
            nPartName.Text = mTMG3992_Sensor.MB2_API.Active_Device.PartName + " ID" + mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID+Cal_Msg;
            // The window title is the first seven characters of the part name. Substring throws
            // ArgumentOutOfRangeException if PartName is shorter than seven characters.
            this.Text = mTMG3992_Sensor.MB2_API.Active_Device.PartName.Substring(0, 7);

            // The demo version picks the init path at the end of the constructor. For example,
            // 1.1.4 compares below 1.1.5, so mRGBC_Prox_Gesture stays false and
            // API_APP_Init_Gesture_Only is used, while 1.1.5 or later uses First_Init_DD.
            Version V1 = mTMG3992_Sensor.Demo_Version();
            if (V1 >= new Version(1, 1, 5)) // 5.52
                mRGBC_Prox_Gesture = true;
            else
                mRGBC_Prox_Gesture = false;
          
            // Setup the functional page and disable controls
            Do_Demo_Flags();

            // Setup the gain list boxes
            Do_Parts();
            // Runs after Do_Parts in this sequence.
            Do_Parts_SetLuxEq();
            // Gesture mode is the default: its menu item is checked before the gesture tab mode is
            // selected.
            miGesture.Checked = true;
            Select_Tab_Gesture_Mode();

            // Configuration check
            Check_EEPROM_Init();

            // Calibration in EEPROM
            Get_Gesture_Offset();

            // Toggle labels
            nPartName.Text = mTMG3992_Sensor.MB2_API.Active_Device.PartName + " ID" + mTMG3992_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID + Cal_Msg;
            // Repeats the earlier label and title build, picking up whatever Cal_Msg and EEPROM_ID
            // hold after the EEPROM check and the gesture offset read.
            this.Text = mTMG3992_Sensor.MB2_API.Active_Device.PartName.Substring(0, 7);

            // Pad the gesture plot empty data
            First_Init_Gesture_Form();
            
            // Start gesture scan collection
            Start_Gesture_Scan_Collection();

            // Select the prox plot tab as default
            tcOutput.SelectTab(tabOutputPlotProx);

            // Chooses full colour/prox/gesture init or gesture-only init, from the version test
            // above.
            if (mRGBC_Prox_Gesture)
            {
                // Chip is passed by reference, so the init writes into the same structure that the
                // HAL getters read later.
                mTMG3992_Sensor.First_Init_DD(ref Chip);
            }
            else
                mTMG3992_Sensor.API_APP_Init_Gesture_Only(ref Chip);

            // Runs after either init branch and receives the same Chip by reference.
            mTMG3992_Sensor.APP_DEV_UpdateDeviceAll(ref Chip);

            // Script-log writes start unchecked each time the form opens.
            chScriptLogWrites.Checked = false;

            // Reset the timer and start it.
            Reset_Timer();

            // Load the serial COM ports for PS-Pad control (gesture direction)
            cbGTComPort.Items.AddRange(SerialPort.GetPortNames());
            // Selects the first listed port. With no serial ports present the combo is left empty
            // and unselected.
            if (cbGTComPort.Items.Count > 0) cbGTComPort.SelectedIndex = 0;

            // The IR beam setup runs last, after the chip init and the port list.
            initializeIRBeamForProgramLoad();
        }

        /// <summary>
        /// Sets startup choices by item position inside a mLoadingData window. Each index must
        /// exist in the designer's item list, or setting SelectedIndex throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void Initialize_DropDownList_Components()
        {
            mLoadingData = true;

            cbRegEnable.SelectedIndex = 4;      // WLONG
            cmboBox_gesture_gdims.SelectedIndex = 0;    // 4
            cmboBox_gesture_gfifoth.SelectedIndex = 0;  // 1
            cbFuncGFIFOTH.SelectedIndex = 0;            // 1
            cmboBox_gesture_gexpers.SelectedIndex = 0;  // 1

            cmboBox_prox_pplen.SelectedIndex = 1;    // 16 us

            nFcnALSGain.SelectedIndex = 0;      // GAIN 1x 
            nFcnALSTime.SelectedIndex = 4;      // 100 ms

            dudYRangeColor.SelectedIndex = 6;   // 20,000
            dudYRangeNSEW.SelectedIndex = 0;    // Use scaling

            cbHistBuckets.SelectedIndex = 0;    // 40
            mLoadingData = false;
        }
        #endregion

        #region Delegate Events, Subscribers, Notifiers
        // SetChildClosingNotifier is required subscription method for the IChildClose interface
        // that provides the parent class to receive the event trigger when the child
        // form is closing.  The code below should be used as is.

        // This add to the Mult-cast delegate list
        event ChildClosingNotifier CloseNotifier;
        /// <summary>
        /// Adds to a multicast event, so every registered notifier is called on close. Registering
        /// the same delegate twice makes it run twice.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        /// <summary>
        /// Passes this form to every subscribed notifier. The null check skips the call when
        /// nothing has subscribed.
        /// </summary>
        private void cTMG3992_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Signal the parent class that this form is closing.
            if (null != CloseNotifier)
                CloseNotifier(this);

        }

        /// <summary>
        /// Refreshes only the visible top-level input tab; hidden tabs keep stale values until they
        /// are selected and this runs again. A tab not listed here is left alone.
        /// </summary>
        private void UpdateInputTabs()
        {
            if (tcInput.SelectedTab == tabInputFunc)
            {
                UpdateInputFunctional();
            }
            else if (tcInput.SelectedTab == tabInputReg)
            {
                tcInputReg.PerformLayout();  // refreshes the tab headers
                UpdateInputRegTab();
            }
            else if (tcInput.SelectedTab == tabInputScript)
            {
                UpdateInputScriptTab();
            }
            else if (tcInput.SelectedTab == tabIrbeamSettings)
            {
                UpdateInputSettingsTab();
            }
            else if (tcInput.SelectedTab == tabIrbeamPattern)
            {
                UpdateInputPatternTab();
            }
        }


        private void UpdateInputScriptTab()
        {

        }

        /// <summary>
        /// Fills the functional tab from the current ALS gain and integration time and the gesture
        /// FIFO threshold, pulse length, pulse count, drive and LED boost.
        /// </summary>
        private void UpdateInputFunctional()
        {
            mLoadingData = true;

            // ALS 
            nFcnALSGain.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);

            // Converts microseconds to milliseconds; for example, 100000 us gives T = 100 and the
            // text "100 ms".
            double T = mTMG3992_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0;
            string sT = T.ToString(); ;
            nFcnATime.Text = sT + " ms";
            // Matches the exact millisecond text against the combo items, for example "100". If no
            // item matches, IndexOf returns -1 and setting SelectedIndex to -1 clears the
            // selection.
            int indexT = nFcnALSTime.Items.IndexOf(sT);
            nFcnALSTime.SelectedIndex = indexT;

            // Gesture  
            cbFuncGFIFOTH.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_FIFO_Thresh(ref Chip.Device);
            // Each register field value is used directly as the combo index, so the item order
            // must follow the field encoding.
            cbFuncGPLEN.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_Pulse_Len(ref Chip.Device);

            // The register holds the count minus one, so a stored 7 shows as "8" with the label
            // "(GPULSE = 7)".
            byte GPulse = mTMG3992_Sensor.HAL_Dev_Get_Gesture_Pulse(ref Chip.Device);
            cbFuncGPULSE.Text = (GPulse + 1).ToString();
            lFuncGPULSE.Text = "(GPULSE = " + GPulse.ToString() + ")";

            cbFuncGLDRIVE.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_rDrive(ref Chip.Device);
            cbFuncLEDBoost.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_LEDBoost(ref Chip.Device);
            
            mLoadingData = false;
        }

        /// <summary>
        /// Unpacks ENABLE bits 7..0 into one checkbox each. For example, val = 0x45 checks GEN (bit
        /// 6), PEN (bit 2) and PON (bit 0) and clears the rest.
        /// </summary>
        private void UpdateInputControlTab()
        {
            mLoadingData = true;

            // Normal register
            byte val = mTMG3992_Sensor.HAL_Dev_Get_Enable(ref Chip.Device);
            chRegIBEN.Checked = ((val & (1 << 7)) != 0);
            chRegGEN.Checked = ((val & (1 << 6)) != 0);
            chRegPIEN.Checked = ((val & (1 << 5)) != 0);
            chRegAIEN.Checked = ((val & (1 << 4)) != 0);
            chRegWEN.Checked = ((val & (1 << 3)) != 0);
            chRegPEN.Checked = ((val & (1 << 2)) != 0);
            chRegAEN.Checked = ((val & (1 << 1)) != 0);
            chRegPON.Checked = ((val & (1 << 0)) != 0);
            chRegSAI.Checked = mTMG3992_Sensor.HAL_Dev_Get_SAI(ref Chip.Device) == 1;

            // Normal in UI only, and shadow registers
            // IR Allowed bit
            Color backColorCtrlTab;
            // IIEN is read from the device's ICONFG register only in IRBEAM mode. In any other
            // mode it comes from mIRBeamShadow.ICONFG and is tinted Salmon to mark a shadow value.
            if (mSysMode == SysMode.IRBEAM)
            {
                val = mTMG3992_Sensor.HAL_Dev_Get_rICONFG(ref Chip.Device);
                backColorCtrlTab = Color.Transparent;
            }
            else
            {
                val = mIRBeamShadow.ICONFG;
                backColorCtrlTab = Color.Salmon;
            }
            chRegIIEN.Checked = ((val & (1 << 5)) != 0);
            chRegIIEN.BackColor = backColorCtrlTab;

            // Gesture allowd bit
            Color backColorGestTab;
            // Same pattern for GIEN (bit 1): the live GCNFG4 register in GAP mode, otherwise
            // mGestureShadow.GCNFG4 with a Salmon tint.
            if (mSysMode == SysMode.GAP)
            {
                val = mTMG3992_Sensor.HAL_Dev_Get_GCNFG4(ref Chip.Device);
                backColorGestTab = Color.Transparent;
            }
            else
            {
                val = mGestureShadow.GCNFG4;
                backColorGestTab = Color.Salmon;
            }
            chRegGIEN.Checked = ((val & (1 << 1)) != 0);
            chRegGIEN.BackColor = backColorGestTab;

            // Control
            val = mTMG3992_Sensor.HAL_Dev_Get_Config1(ref Chip.Device);
            chRegWLong.Checked = ((val & (1 << 1)) != 0);

            val = mTMG3992_Sensor.HAL_Dev_Get_Config2(ref Chip.Device);
            chRegPSIEN.Checked = ((val & (1 << 7)) != 0);
            chRegCPSIEN.Checked = ((val & (1 << 6)) != 0);
            // LED boost is the two-bit field at bits 5:4. For val = 0xE0, PSIEN and CPSIEN are set
            // and (0xE0 & 0x30) >> 4 = 2.
            int lBoost = (val & (3 << 4)) >> 4;
            cbGestLEDBoost.SelectedIndex = lBoost;

            Color backColor;
            // RIEN (bit 5) follows the same rule: the live RCONFIG1 register in REMOTE mode,
            // otherwise mRemoteShadow.RCONFIG1 with a Salmon tint.
            if (mSysMode == SysMode.REMOTE)
            {
                val = mTMG3992_Sensor.HAL_Dev_Get_RCONFIG1(ref Chip.Device);
                backColor = Color.Transparent;
            }
            else
            {
                val = mRemoteShadow.RCONFIG1;
                backColor = Color.Salmon;
            }
            chRegRIEN.Checked = ((val & (1 << 5)) != 0);
            chRegRIEN.BackColor = backColor;

            mLoadingData = false;
        }

        /// <summary>
        /// Shows the raw WTIME, ATIME and AGAIN register values beside their derived millisecond
        /// and gain-multiplier text. Assigning a NumericUpDown.Value outside its Minimum..Maximum
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateInputRegALSTab()
        {
            mLoadingData = true;

            // Wait
            nRegWTIME.Value = mTMG3992_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            tRegWTIME_ms.Text = (mTMG3992_Sensor.APP_DEV_Get_Wait_Time_us(ref Chip) / 1000.0).ToString() + " ms";

            chALSWLong.Checked = mTMG3992_Sensor.HAL_Dev_Get_WLong(ref Chip.Device) == 1;

            // ALS
            nRegATIME.Value = mTMG3992_Sensor.HAL_Dev_Get_Color_rTime(ref Chip.Device);
            tRegATIME_ms.Text = (mTMG3992_Sensor.APP_DEV_Get_ALS_Time_us(ref Chip) / 1000.0).ToString() + " ms";

            nRegAGAIN.Value = mTMG3992_Sensor.HAL_Dev_Get_Color_rGain(ref Chip.Device);
            tRegAGAIN.Text = (mTMG3992_Sensor.HAL_Dev_Get_Color_xGain(ref Chip.Device)).ToString() + " x";

            mLoadingData = false;
        }

        /// <summary>
        /// Loads the prox pulse, offset, gain, drive, boost and diode-mask settings.
        /// </summary>
        private void UpdateInputRegProxTab()
        {
            mLoadingData = true;

            // Prox Rate
            cmboBox_prox_pplen.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Prox_Pulse_Len(ref Chip.Device);
            byte pulse = mTMG3992_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
            nud_prox_ppulse.Value = (int)pulse;
            // The register holds the pulse count minus one, so a stored 15 shows "(16 pulses)".
            lProxPPULSE.Text = "(" + (pulse + 1).ToString() + " pulses)";

            // The NE and SW offset bytes go through m_Util.FlaggedByte_to_Int before display, not
            // as raw bytes.
            nud_prox_offsetNE.Value = (int)m_Util.FlaggedByte_to_Int ( mTMG3992_Sensor.HAL_Dev_Get_POffset_NE(ref Chip.Device) );
            nud_prox_offsetSW.Value = (int)m_Util.FlaggedByte_to_Int(mTMG3992_Sensor.HAL_Dev_Get_POffset_SW(ref Chip.Device));

            // Prox Drive
            nud_prox_pgain.Value = mTMG3992_Sensor.HAL_Dev_Get_Prox_rGain(ref Chip.Device);
            lprox_pgain.Text = (mTMG3992_Sensor.HAL_Dev_Get_Prox_xGain(ref Chip.Device)).ToString() + " x";

            chkBx_prox_pcmp.Checked = mTMG3992_Sensor.HAL_Dev_Get_Prox_Gain_Comp(ref Chip.Device) == 1;
            cmboBox_prox_ldrive.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Prox_rDrive(ref Chip.Device);
            cbProxLEDBoost.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_LEDBoost(ref Chip.Device);

            // Bits 3..0 of the diode field map to N, S, W and E. For example, 0x09 checks N and E
            // only.
            byte pdiode = mTMG3992_Sensor.HAL_Dev_Get_Prox_rDiode_NSWE(ref Chip.Device);
            chkBx_prox_pmskN.Checked = ((pdiode & (1 << 3)) != 0);
            chkBx_prox_pmskS.Checked = ((pdiode & (1 << 2)) != 0);
            chkBx_prox_pmskW.Checked = ((pdiode & (1 << 1)) != 0);
            chkBx_prox_pmskE.Checked = ((pdiode & (1 << 0)) != 0);

            mLoadingData = false;
        }

        /// <summary>
        /// Loads the ALS and prox low/high thresholds and the persistence fields, each paired with
        /// a text label.
        /// </summary>
        private void UpdateInputRegThreshTab()
        {
            mLoadingData = true;

            nud_threshold_als_low.Value = mTMG3992_Sensor.HAL_Dev_Get_Color_Threshold_Lo(ref Chip.Device);
            nud_threshold_als_high.Value = mTMG3992_Sensor.HAL_Dev_Get_Color_Threshold_Hi(ref Chip.Device);

            // APers
            int s = mTMG3992_Sensor.HAL_Dev_Get_APers(ref Chip.Device);
            nudAPers.Value = s;
            lAPers.Text = mAPersDescription[s];

            nud_threshold_prox_low.Value = mTMG3992_Sensor.HAL_Dev_Get_Prox_Threshold_Lo(ref Chip.Device);
            nud_threshold_prox_high.Value = mTMG3992_Sensor.HAL_Dev_Get_Prox_Threshold_Hi(ref Chip.Device);

            // PPers
            s = mTMG3992_Sensor.HAL_Dev_Get_PPers(ref Chip.Device);
            nudPPers.Value = s;
            lPPers.Text = mPPersDescription[s];

            mLoadingData = false;
        }

        /// <summary>
        /// Shows the IR beam timing fields as raw register values. The busy flag switches the
        /// status label and the run button between RUN and ABORT RUN, so the same button shows the
        /// current beam state.
        /// </summary>
        private void UpdateInputRegIRBeamTab()
        {
            mLoadingData = true;
            
            nud_irbeam_isoff.Value = mTMG3992_Sensor.HAL_Dev_Get_rISOFF(ref Chip.Device);
            nud_irbeam_ipnl.Value = mTMG3992_Sensor.HAL_Dev_Get_rIPNL(ref Chip.Device);
            nud_irbeam_isnl.Value = mTMG3992_Sensor.HAL_Dev_Get_rISNL(ref Chip.Device);
            nud_irbeam_ipoff.Value = mTMG3992_Sensor.HAL_Dev_Get_rIPOFF(ref Chip.Device);
            nud_irbeam_ibt.Value = mTMG3992_Sensor.HAL_Dev_Get_rIBT(ref Chip.Device);
            nud_irbeam_islen.Value = mTMG3992_Sensor.HAL_Dev_Get_rISLEN(ref Chip.Device);
            
            if (mTMG3992_Sensor.HAL_Get_IBUSY(ref Chip.Device))
            {
                l_irbeam0_beamingShow.Text = "Beaming";
                b_irbeam_run.Text = "ABORT RUN";
            }
            else
            {
                l_irbeam0_beamingShow.Text = "Not Beaming";
                b_irbeam_run.Text = "RUN";
            }

            chkBx_irbeam_slew.Checked = mTMG3992_Sensor.HAL_Get_SLEW();

            chkBx_irbeam_isqzl.Checked = mTMG3992_Sensor.HAL_Get_ISQZL();

            int temp = mTMG3992_Sensor.HAL_Dev_Get_ISQZTx(ref Chip.Device);
            // ISQZT is selected by matching its decimal text against the combo items, not by
            // index.
            ctools.setItemToBeSelectedInControlCollection(cmboBox_irbeam_isqzt, temp.ToString());

            mLoadingData = false;
        }

        private void UpdateInputRegRemoteTab()
        {

        }

        /// <summary>
        /// Re-reads the whole RAM dump into rtbRam while mLoadingData is held.
        /// </summary>
        private void UpdateInputRegRAMTab()
        {
            mLoadingData = true;

            ReadRamData(rtbRam);

            mLoadingData = false;
        }

        /// <summary>
        /// Reads the RAM as strings, parses each as hexadecimal, and prints eight rows of 16 bytes
        /// covering 0x00-0x7F. The row at col = 0x10 uses ram[16..31] and prints as "0x10: 00010203
        /// 04050607 ..." with a space before every group of four. ram needs at least 128 entries or
        /// indexing throws.
        /// </summary>
        private void ReadRamData(RichTextBox rtb)
        {

            string[] ram = mTMG3992_Sensor.HAL_Dev_Get_RAM(ref Chip.Device);

            // One 16-byte buffer is reused, and every row overwrites all 16 entries.
            byte[] inBytes = new byte[16];
            rtb.Clear();
            for (int col = 0; col < 0x80; col += 16)
            {
                for (int index = 0; index < 16; index++) inBytes[index] = ctools.string_to_byte(ram[col + index], 16);
                string HexText = "0x" + col.ToString("X2") + ":";
                for (int index = 0; index < 16; index++)
                {
                    // True at indexes 0, 4, 8 and 12, which gives the four-byte groups.
                    if ((index % 4) == 0) HexText += " ";
                    HexText += inBytes[index].ToString("X2");
                }

                if (col < 0x80) rtb.AppendText(HexText + "\n");
                else rtb.AppendText(HexText);
            }

            // Scroll to top 
            rtb.SelectionStart = 0;
            // Moves the caret to the start so the view shows the 0x00 row after the appends.
            rtb.ScrollToCaret();
        }

        /// <summary>
        /// Loads the gesture entry/exit thresholds, FIFO threshold, exit persistence, gain, wait
        /// time, dimensions, exit mask, pulse settings, drive, mode and LED boost.
        /// </summary>
        private void UpdateInputRegGestureTab()
        {
            mLoadingData = true;
            
            // Thresholds
            nud_gesture_gpenth.Value = mTMG3992_Sensor.HAL_Dev_Get_GPENTH(ref Chip.Device);
            nud_gesture_gexth.Value = mTMG3992_Sensor.HAL_Dev_Get_GEXTH(ref Chip.Device);

            cmboBox_gesture_gfifoth.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_FIFO_Thresh(ref Chip.Device);
            cmboBox_gesture_gexpers.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_Exit_Pers(ref Chip.Device);

            cmboBox_gesture_ggain.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_rGain(ref Chip.Device);
            cmboBox_gesture_gwtime.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_rGWTime(ref Chip.Device);
            cmboBox_gesture_gdims.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_Dimension(ref Chip.Device);

            // The exit-mask bits 3..0 map to N, S, W and E, the same order as the prox diode mask.
            byte gdiode = mTMG3992_Sensor.HAL_Dev_Get_Gesture_Exit_Mask(ref Chip.Device);
            chkBx_gesture_gmskN.Checked = ((gdiode & (1 << 3)) != 0);
            chkBx_gesture_gmskS.Checked = ((gdiode & (1 << 2)) != 0);
            chkBx_gesture_gmskW.Checked = ((gdiode & (1 << 1)) != 0);
            chkBx_gesture_gmskE.Checked = ((gdiode & (1 << 0)) != 0);


            // Signal
            cmboBox_gesture_gplen.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_Pulse_Len(ref Chip.Device);

            byte Pulse = mTMG3992_Sensor.HAL_Dev_Get_Gesture_Pulse(ref Chip.Device);
            nud_gesture_gpulse.Value = (int)Pulse;
            // The label shows the stored value plus one as the pulse count.
            lGestureGPULSE.Text = "(" + (Pulse + 1).ToString() + " pulses)";

            cmboBox_gesture_gldrive.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_Gesture_rDrive(ref Chip.Device);
            chkBx_gesture_gmode.Checked = (mTMG3992_Sensor.HAL_Dev_Get_Gesture_Mode(ref Chip.Device) != 0);
            cbGestLEDBoost.SelectedIndex = (int)mTMG3992_Sensor.HAL_Dev_Get_LEDBoost(ref Chip.Device);

            // CONFIG2 is read again here. cbGestLEDBoost ends up showing bits 5:4 of CONFIG2, the
            // last value assigned to it in this method.
            int val = mTMG3992_Sensor.HAL_Dev_Get_Config2(ref Chip.Device);
            chRegPSIEN.Checked = ((val & (1 << 7)) != 0);
            chRegCPSIEN.Checked = ((val & (1 << 6)) != 0);
            int lBoost = (val & (3 << 4)) >> 4;
            cbGestLEDBoost.SelectedIndex = lBoost;

            mLoadingData = false;
        }

        /// <summary>
        /// Dispatches on the selected register sub-tab. Only the visible sub-tab is read from the
        /// device, and any unlisted sub-tab is left unchanged.
        /// </summary>
        private void UpdateInputRegTab()
        {
            if (tcInputReg.SelectedTab == tabInputRegControl)
            {
                UpdateInputControlTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegALS)
            {
                UpdateInputRegALSTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegProx)
            {
                UpdateInputRegProxTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegThresh)
            {
                UpdateInputRegThreshTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegIRBeam)
            {
                UpdateInputRegIRBeamTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegRemote)
            {
                UpdateInputRegRemoteTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegRAM)
            {
                UpdateInputRegRAMTab();
            }
            else if (tcInputReg.SelectedTab == tabInputRegGesture)
            {
                UpdateInputRegGestureTab();
            }
        }

        /// <summary>
        /// Loads the IR beam settings tab with trackbars set from raw register fields.
        /// TrackBar.Value throws ArgumentOutOfRangeException when a register value lies outside the
        /// bar's range.
        /// </summary>
        private void UpdateInputSettingsTab()
        {

            mLoadingData = true;
            trbr_ControlTab_ISOFF.Value = mTMG3992_Sensor.HAL_Dev_Get_rISOFF(ref Chip.Device);
            trbr_ControlTab_IPNL.Value = mTMG3992_Sensor.HAL_Dev_Get_rIPNL(ref Chip.Device);
            trbr_ControlTab_ISNL.Value = mTMG3992_Sensor.HAL_Dev_Get_rISNL(ref Chip.Device);
            trbr_ControlTab_IPOFF.Value = mTMG3992_Sensor.HAL_Dev_Get_rIPOFF(ref Chip.Device);
            trbr_ControlTab_IBT.Value = mTMG3992_Sensor.HAL_Dev_Get_rIBT(ref Chip.Device);
            trbr_ControlTab_ISLEN.Value = mTMG3992_Sensor.HAL_Dev_Get_rISLEN(ref Chip.Device);
            trbr_ControlTab_ISQZT.Value = mTMG3992_Sensor.HAL_Dev_Get_rISQZT(ref Chip.Device);
            // The busy flag toggles this tab's status label and button text, matching the register
            // tab's own copies.
            if (mTMG3992_Sensor.HAL_Get_IBUSY(ref Chip.Device))
            {
                l_irbeam2_beamingShow.Text = "Beaming";
                b_SettingsTab_RUN.Text = "ABORT RUN";
            }
            else
            {
                l_irbeam2_beamingShow.Text = "Not Beaming";
                b_SettingsTab_RUN.Text = "RUN";
            }
            cbx_SettingsTab_ISQZL.Checked = mTMG3992_Sensor.HAL_Get_ISQZL();

            // Pulse delay & pre-modulator
            string temp = mTMG3992_Sensor.HAL_Dev_Get_LDR_Drive_mA(ref Chip.Device);
            ctools.setItemToBeSelectedInControlCollection(cmb_SettingsTab_LDR, temp);
            updateTimingLabels(true, 0);

            mLoadingData = false;

        }

        /// <summary>
        /// Refreshes the pattern tab. When the digits box is blank or only whitespace, it first
        /// seeds a default digit string, selects UPC-A and runs the barcode-to-RAM conversion.
        /// </summary>
        private void UpdateInputPatternTab()
        {
            mLoadingData = true;

            // Initialize the barcode text box if it is empty:
            if (txtBx_irbeamPatternDigits.Text.Trim() == "")
            {
                cBarcode c = new cBarcode();
                // A fresh 128-slot buffer and a start pointer of 0 are passed by reference into
                // the conversion.
                String[] normalData = new String[128];
                Int32 lastNormalPtr = 0;
                txtBx_irbeamPatternDigits.Text = "070972772304";
                radioButton_irbeamTxUPCA.Checked = true;
                convertBarcodeTabTo_ISLEN_RAM(ref lastNormalPtr, ref normalData);
            }


            // Same busy-state display as the other IR beam tabs: "Beaming" with ABORT RUN, or "Not
            // Beaming" with RUN.
            if (mTMG3992_Sensor.HAL_Get_IBUSY(ref Chip.Device))
            {
                l_irbeam1_beamingShow.Text = "Beaming";
                b_barcodeTab_runCode.Text = "ABORT RUN";
            }
            else
            {
                l_irbeam1_beamingShow.Text = "Not Beaming";
                b_barcodeTab_runCode.Text = "RUN";
            }
            mLoadingData = false;
        }
    }
}
