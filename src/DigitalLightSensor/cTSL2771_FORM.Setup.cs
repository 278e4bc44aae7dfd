/*
 * Builds and configures a sensor demo form around one selected device, then wires the device
 * layer's error and event callbacks back into the form. The constructor drives setup in a fixed
 * order: it connects to the board, reads the part ID, checks the on-board EEPROM record (which can
 * rename the part and change its flags), then removes the tabs and controls that the demo mode or
 * part does not use. After that it loads the lux coefficients that match the final part flags and
 * starts the plots or the multi-sensor views. The EEPROM helpers and Change_to_2772_Module edit
 * the shared Active_Device name and flags that Do_Parts and Do_Parts_SetLuxEq later read, so they
 * must run before those two methods. Closing the form notifies every registered
 * ChildClosingNotifier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using DigitalLightSensor.Properties;

namespace DigitalLightSensor {
    public partial class cTSL2771_FORM : Form, IChildClosing {
        /// <summary>
        /// Logging and timing state; the log start time itself is kept on the app object, set in
        /// the constructor.
        /// </summary>
        private System.DateTime m_Last_Time = System.DateTime.Now;
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;

        // tab Inputs Tests
        private bool mHisto_Mode = true;
        /// <summary>
        /// Glass attenuation factor, starting at 6.0.
        /// </summary>
        private double m_GlassAtten = 6.0;
        private bool m_Lux_Custom = false;

        /// <summary>
        /// Set by Dispose_ALS so other code can tell that the ALS controls no longer exist and must
        /// not be touched.
        /// </summary>
        private bool ALS_Disposed  = false;
        private int m_Lux_Set = 1;
        /// <summary>
        /// The four plot scale factors start at 1.0 and are applied through the Check_*_Scale calls
        /// at the end of Init_Plot.
        /// </summary>
        private double m_Plot_Clear_Scale = 1.0;
        private double m_Plot_IR_Scale = 1.0;
        private double m_Plot_Prox_Scale = 1.0;
        private double m_Plot_Lux_Scale = 1.0;
        private bool m_Plot_Clear_SubAvg = false;

        // tab Inputs Proximity
        private uint m_Prox_Detect_Threshold = 600;
        /// <summary>
        /// The default release threshold of 400 sits 200 counts below the default detect threshold
        /// of 600.
        /// </summary>
        private uint m_Prox_Release_Threshold = 400;
        /// <summary>
        /// 1023 is the top index of m_Prox_Demo_Power, which the constructor sizes to 1024 entries.
        /// </summary>
        private uint m_Max_Prox_Threshold = 1023;
        private int hProx_Min = 0;
        private int hProx_Max = 0;

        // tab Inputs LongDist
        private double m_Distance_Set = 5.0;
        /// <summary>
        /// Public so code outside the form can read and set the zero and caliper state.
        /// </summary>
        public bool ZeroFlag = false;
        public bool m_Caliper_On = false;

        /// <summary>
        /// Starts true, so the first auto-gain pass runs its initialisation.
        /// </summary>
        private bool mAutoGainInit = true;      // set by INIT_FUNCTIONAL reset button
        private bool mAG_500 = false;           // false=450ms 33kHz, true=500ms 30kHz
        /// <summary>
        /// Set by Change_to_2772_Module when the part name contains "WA". Do_Parts and
        /// Do_Parts_SetLuxEq read it later to pick the title suffix and the lux coefficient set.
        /// </summary>
        private bool mWideAngle = false;

        private bool mAGskiplux = false;

        private Boolean mBlkHairCal = false;

        private Boolean mProxOPP_Open = false;      // For TSL2672, if Open then register 0x87 (OPP) holds a static 0xC5 (Pad Open or Equiv MD2672A)
        private Boolean mProxOPP_Cal  = false;      // For TSL2672, if Calibrated module then register 0x87 (OPP) holds module unique ulCrossTalk offset
        private Boolean mOPP_checkedOrig = false;      // toggling this globally is for debug only

        /// <summary>
        /// Set when the user answers yes to the S9 question in Ask_2772_Module. The constructor
        /// also checks it to force the proximity gain index to 3.
        /// </summary>
        private bool mS9 = false;

        // tab EventType
        private int aint_count = 0;
        private int pint_count = 0;
        private int psat_count = 0;

        // tab Frame : Distance
        private Boolean m_Demo_Inches = false;
        private double m_Demo_DistScaleFactor = 1.0;

        // tab Frame : LuxEq
        private Boolean mLuxEq_FOK = false;
        private Boolean mLuxEq_IOK = false;
        private Boolean mLuxEq_DOK = false;

        // tab Options
        private bool mDimmedHidden = true;

        private int SkipCount = 0;
        private bool m_Pulse_Distance_Test = false;

        private bool m_Prox_ManyPulse_Test = false;
        private bool m_Prox_Power_Test = false;
        private bool m_Prox_Offset_Test = false;
        private bool m_Prox_AllPulse_Test = false;
        private Byte m_Prox_AllPulse_Count = 0;
        private bool m_Monitor_Spot_Test = false;
        private Bitmap m_OffScreenMonitor = null;

        private bool m_Log_LuxMeter = false;

        private int m_Square_Size = 200;
        private int m_Spot_Size = 100;
        private int m_Inc_Size = 100;

        private bool m_Inc_All_States_LuxMeter = false;
        private bool m_Inc_All_States_Lux = false;
        private bool m_Inc_All_Gain_Lux9 = false;
        private int m_Inc_All_Gain_Lux9_Device = 1;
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
        bool b_g = true;

        private bool m_Optical_Switch_Selected = false;
        private int m_Optical_Switch_Pushes = 0;
        private int m_Optical_Switch_Active = 0;

        /// <summary>
        /// In microseconds, so 5,000,000 equals 5 s.
        /// </summary>
        private int delay = 5000000; // 5 seconds or 5,000,000 microseconds

        private bool m_Offset_Cal_LD = false;
        private bool m_Offset_Cal_8P = false;
        private bool m_Offset_Cal_Baseline = false;
        private bool m_offset_cal_high = true;
        private int m_offset_threshold = 150;
        /// <summary>
        /// Sizes m_offset_cal_array in the constructor, so changing it changes how many offset
        /// calibration samples fit.
        /// </summary>
        private int m_offset_array_length = 8;

        #region Windows generated
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order is required: controls must exist before any are disposed, the device ID and
        /// EEPROM state must be read before Do_Parts chooses what to dispose, and the plots are
        /// built only after the tabs that survive are known. The off argument moves each new form
        /// diagonally, so several open forms do not stack exactly on top of one another.
        /// </summary>
        public cTSL2771_FORM(lanvoVel.APIStructures.sSensor_ID mDevice_id, lanvoVel.APIStructures.sEVM_ID evm_id, int off, lanvoVel.APIStructures.Demo_sFlags flags) {
            InitializeComponent();

            Location = new Point(Location.X + off, Location.Y + off);            // forms cascade down bottom right

            mDemo_Flags = flags;
            // The app object is given the Chip state by reference, and later calls also pass Chip
            // by ref, so the form and the app layer work on the same device structure.
            mTSL2771_Sensor = new cTSL2771_APP(ref Chip);

            // The return value is not used; the call is made so the app layer loads its stored
            // prox offset.
            int temp = mTSL2771_Sensor.HAL_Dev_Get_Prox_Offset(ref Chip.mDevice); // load global
            m_Prox_Demo_Power = new int[1024];                  // 0..1023
            m_offset_cal_array = new int[m_offset_array_length];

            m_Util = new cUtilities();
            m_Util.Set_Display_Error_Callback(new cUtilities.Display_Error_Msg(ShowErrorMessageText));
            m_Histo = new cHistogram();

            // The HID link must be set up before the device ID is assigned and before any register
            // read such as HAL_Dev_Get_ID.
            mTSL2771_Sensor.MB2_API.Init_HID(evm_id);            
            mTSL2771_Sensor.MB2_API.Set_Device_ID(mDevice_id);

            // need to make sure part number is set correctly
            Chip.mDevice.ID = mTSL2771_Sensor.HAL_Dev_Get_ID(ref Chip.mDevice);

            // Only non-default ports are labelled, so port 1 keeps the designer text.
            if (mDevice_id.Port != 1) labInputLabel.Text = "Input (Port " + mDevice_id.Port.ToString() + ")";

            // Must come before Do_Parts. It may ask the user about the package and rename the
            // part, which changes the flags that decide which controls are removed.
            Check_EEPROM_Init();
            Check_EmbeddedPoll();
            LED_On(false);

            nErrorMsg.Text = "";

            // The histogram tab needs a real window handle before CreateGraphics. The off-screen
            // bitmap is sized to the tab at this moment, so a later resize of the tab does not
            // resize the bitmap.
            tabOutputHisto.Create_Handles();
            m_HistoScreen = tabOutputHisto.CreateGraphics();
            m_OffScreenHistoBM = new System.Drawing.Bitmap(tabOutputHisto.Width, tabOutputHisto.Height);
            m_Histo.InitHisto(this.BackColor, 32);
            mTSL2771_Sensor.m_LogStart = System.DateTime.Now;			// -> .Ticks

            if (flags.Test_Tabs_Enabled)
                Init_Tests();

            Do_Demo_Flags();
            Do_Parts();
            Do_Parts_SetLuxEq();

            ShowDimmed(false);

            // Multiplexed boards get a gang setup for whichever multi-sensor demos are enabled.
            // Each one first scans port 1 and uses byte 2 of the reply to choose the device
            // address through Set_Add29.
            if (mDevice_id.Flags.TI2CMux)
            {
                Byte[] rdBuf = new Byte[65];

                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, rdBuf);
                    // rdBuf is 65 bytes, and only rdBuf[2] is inspected.
                    if (rdBuf[2] == 41) Set_Add29(true);        // fix hardware artifact on 4G gesture board
                    else Set_Add29(false);
                    Init_Gesture_Gang_All();
                }
                if (mDemo_Flags.OpticalSwitch8_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, rdBuf);
                    if (rdBuf[2] == 41) Set_Add29(true);        // fix hardware artifact on 4G gesture board
                    else Set_Add29(false);
                    Init_OpticalSw_Gang_All();
                }
                if (mDemo_Flags.Track5_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, rdBuf);
                    if (rdBuf[2] == 41) Set_Add29(true);        // fix hardware artifact on 4G gesture board
                    else Set_Add29(false);
                    Init_Track5_Gang_All();
                }
            }
            else
            {
                // The single-sensor path: functional init, the standard lux coefficient display
                // and both plots. The optical-switch tab is not used here, so it is disposed.
                Init_Functional();
                tabOutputOpticalSwitch8.Dispose();
                LuxEq_Display_Standard_Coef();
                LuxEq_Display_Reset();
                Init_Plot();
                Init_LuxEqPlot();
            }

            // The handlers are registered only after every control they update exists.
            Reset_Timer();

            //register an error handler with the APP layer
            mTSL2771_Sensor.Set_Error_Handler(ref Chip, new lanvoVel.APIStructures.Error_Handler(Error_Handler_Method));
            //register an event handler with the APP layer
            mTSL2771_Sensor.Set_Event_Handler(ref Chip, new lanvoVel.APIStructures.Event_Handler(Event_Handler_Method));

            // An optional XML file in the working directory overrides the proximity pulse count.
            // int.Parse throws if the "ppulse" element is missing or not numeric, and the value is
            // cast to a byte before it is written.
            if (System.IO.File.Exists("TMD27723S9_PPULSE.xml"))
            {
                System.Xml.Linq.XElement config = System.Xml.Linq.XElement.Load("TMD27723S9_PPULSE.xml");
                int ppulse = int.Parse(config.Element("ppulse").Value);
                mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, (byte)ppulse);
                ProxPulse_Changed();
                nErrorMsg.Text = "PPULSE = " + ppulse.ToString("") + " (0x" + ppulse.ToString("X2") + ")";
            }
            // S9 parts are matched either by the flag set during the EEPROM prompt or by "S9" in
            // the part name. The combo index and Prox_xGain are set together, so the UI and the
            // chip model agree: index 3 goes with gain 8.
            if (mS9 || mTSL2771_Sensor.MB2_API.Active_Device.PartName.Contains("S9"))
            {
                nRegProxGainX.SelectedIndex = 3;
                Chip.mDevice.Prox_xGain = 8;
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rGain(ref Chip.mDevice, (Byte)nRegProxGainX.SelectedIndex);
                Reg_Prox_Gain_Changed();
            }
        }

        #region IChildClosing Members

        /// <summary>
        /// Raises CloseNotifier only when at least one notifier has been subscribed.
        /// </summary>
        private void cTSL2771_FORM_FormClosed(object sender, FormClosedEventArgs e) {
            if (CloseNotifier != null) {
                CloseNotifier(this);
            }
        }

        private event ChildClosingNotifier CloseNotifier;

        #endregion

        #region Error & Event Handlers

        /// <summary>
        /// Uses +=, so repeated calls add more notifiers, and each one is called when the form
        /// closes.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier) {
            this.CloseNotifier += notifier;
        }

        /// <summary>
        /// This method is registered with the APP layer as the demo's error handler
        /// </summary>
        public static void Error_Handler_Method(String message) {
            // Static, so it can be passed as the app layer's error delegate without needing the
            // form. It shows each message in a modal box.
            System.Windows.Forms.MessageBox.Show(message);
        }

        /// <summary>
        /// Passed to cUtilities as its display callback, so utility errors appear in the form's
        /// status text.
        /// </summary>
        public void ShowErrorMessageText(String message) {
            nErrorMsg.Text = message;
        }

        /// <summary>
        /// type 0 is an ALS interrupt, 1 a proximity interrupt, and 2 proximity saturation; any
        /// other value is ignored. state picks the label: for ALS, true means increase. For
        /// proximity, true means released. For saturation, true means saturated.
        /// </summary>
        public void Event_Handler_Method(int type, bool state) {
            if (type == 0) {
                aint_count++;
                tALS_Int_Count.Text = aint_count.ToString();
                if (state)
                    tLux_Increase_Decrease.Text = "Lux Increase";
                else
                    tLux_Increase_Decrease.Text = "Lux Decrease";
            }
            if (type == 1) {
                pint_count++;
                tProx_Int_Count.Text = pint_count.ToString();
                if (state)
                    tProx_Detect_Release.Text = "Prox Released";
                else
                    tProx_Detect_Release.Text = "Prox Detected";
            }
            if (type == 2) {
                psat_count++;
                tProx_Saturate_Count.Text = psat_count.ToString();
                if (state)
                    tProx_Saturate.Text = "Prox Saturated";
                else
                    tProx_Saturate.Text = "Prox OK";
                // A saturation event also forces the detect label to "Prox Released", whatever
                // state holds.
                tProx_Detect_Release.Text = "Prox Released";           // right behind prox saturation
            }
        }
        #endregion // HID handlers
        #endregion



        /// <summary>
        /// Keeps both Add29 checkboxes matched to the address the driver actually uses: 41 when
        /// state is true, 57 otherwise.
        /// </summary>
        private void Set_Add29(bool state) {
            cb_OpSw_Add29.Checked = state;
            cb_Gesture_Add29.Checked = state;
            if(state) mTSL2771_Sensor.MB2_API.Active_Device.Address = 41;  // change here for 4G HW fix
            else mTSL2771_Sensor.MB2_API.Active_Device.Address = 57;
        }

        #region EEPROM functions
        /// check if the FW has just been loaded and init EEPROMS if it has
        /// and read part names if they exist
        public bool Check_EEPROM_Init() {
            // Multiplexed demos do not use the EEPROM record. They are labelled "Muxed" and report
            // success without reading.
            mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "Muxed";
            if (mDemo_Flags.OpticalSwitch8_Enabled)
                return true;
            else if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
                return true;
            else if (mDemo_Flags.Track5_Enabled)
                return true;

            else
            {
                // Starts from "None" so a failed or empty read still leaves a label for the title
                // bar.
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
                Byte startByte = 0;
                Byte finishByte = 0;
                // Reads the linked list from record 0. On return, finishByte marks where the list
                // ends and is used below to decide whether the list was ever written.
                Boolean rc = mTSL2771_Sensor.Read_Device_LinkedList(ref startByte, ref finishByte, ref mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "") mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";

                // Runs the package check before rc is tested, so a failed read can still prompt
                // the user.
                if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.Check_PartName) Check_For_Module();
                
                if (rc == false) return false;
                // A start byte of 0xFF means erased memory; forcing finishByte to 0 sends that
                // case down the initialise path.
                if (startByte == 0xFF) finishByte = 0;
                if (finishByte == 0xFF)
                {
                    return false;
                }
                // if linked-list not initialized then init
                if (finishByte == 0) {
                    System.DateTime nowDate = System.DateTime.Now;
                    DateTime basisDate = new DateTime(2011, 4, 1, 0, 0, 0);    // .Millisecond = 0
                    long elapsedTicks = nowDate.Ticks - basisDate.Ticks;
                    long elapsedMS = elapsedTicks / 10000;
                    mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = elapsedMS.ToString();

                    rc = mTSL2771_Sensor.Write_Device_LinkedList(ref finishByte, mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                    rc = mTSL2771_Sensor.Write_Device_LinkedList(ref finishByte, mTSL2771_Sensor.MB2_API.Active_Device.PartName);
                }

                return rc;
            }
        }

        /// <summary>
        /// Reads the record that starts at 1, which is the part name written after the ID.
        /// finishByte 0 means nothing is there: the user is asked about the package and the method
        /// returns false. finishByte 1 means the name record is missing, so the user is asked and
        /// the current part name is written. If the list then holds a name (finishByte above 1)
        /// that differs from the current one, the stored name is adopted. The mismatch is shown
        /// only if Change_to_2772_Module rejects that name.
        /// </summary>
        public bool Check_For_Module()
        {
            String cs = "";
            Byte startByte  = 1;
            Byte finishByte = 0;

            Boolean rc = mTSL2771_Sensor.Read_Device_LinkedList(ref startByte, ref finishByte, ref cs);
            if (finishByte == 0)
            {
                Ask_2772_Module("Package Type");
                return false;
            }
            else
            {
                if (finishByte == 1)
                {
                    Ask_2772_Module("Package Type");
                    // Resets the write position to 0 before writing the part name.
                    finishByte = 0;
                    rc = mTSL2771_Sensor.Write_Device_LinkedList(ref finishByte, mTSL2771_Sensor.MB2_API.Active_Device.PartName);
                }
                startByte = 1;
                rc = mTSL2771_Sensor.Read_Device_LinkedList(ref startByte, ref finishByte, ref cs);
                if (finishByte > 1)
                {
                    if (cs == mTSL2771_Sensor.MB2_API.Active_Device.PartName)
                    {
                        return true;
                    }
                    else
                    {
                        String oldPartName = mTSL2771_Sensor.MB2_API.Active_Device.PartName;
                        mTSL2771_Sensor.MB2_API.Active_Device.PartName = cs;
                        if(Change_to_2772_Module()) return true;

                        String temp = "EEPROM != Partname: " + cs + "!=" + oldPartName;
		                MessageBox.Show(temp);
                    }
                }
            }
            // Every path that does not return early ends here and reports true.
            return true;
        }

        /// <summary>
        /// Prompts only when one of the three bare-chip flags is set. The bitwise &amp; evaluates
        /// all three tests, but the result is the same as with &amp;&amp;. A "No" to the first
        /// question leaves the part unchanged. The wide-angle and S9 answers pick which suffix is
        /// added before the common rename in Change_to_2772_Module.
        /// </summary>
        private void Ask_2772_Module(String title)
        {
            if ((!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772) &
                (!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672) &
                (!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572))
                return;

            DialogResult diagRes = MessageBox.Show("Is this a Module (TMD)?", title, MessageBoxButtons.YesNo);
            if (diagRes == DialogResult.No)
                return;

            DialogResult diagRes2 = MessageBox.Show("Is this a Wide Angle Module (WA)?", title, MessageBoxButtons.YesNo);
            if (diagRes2 == DialogResult.Yes)
            {
                ChangeNameToWideAngle();
            }
            else
            {
                DialogResult diagRes3 = MessageBox.Show("Is this an S9 Module?", title, MessageBoxButtons.YesNo);
                if (diagRes3 == DialogResult.Yes)
                {
                    ChangeNameToS9();
                    mS9 = true;
                }
            }
            Change_to_2772_Module();
        }

        /// <summary>
        /// Leaves the name untouched unless its seventh character is '2'. Otherwise it puts 'M' and
        /// 'D' in the second and third positions and inserts "WA" before an 'x'. For example,
        /// "aBCdef2x" becomes "aMDdef2WAx". The new array is two characters longer than the name,
        /// which leaves room for one insertion.
        /// </summary>
        private void ChangeNameToWideAngle()
        {
            System.Char[] pn = mTSL2771_Sensor.MB2_API.Active_Device.PartName.ToCharArray();
            if (pn[6] != '2') return;
            pn[1] = 'M';
            pn[2] = 'D';

            char[] chars = new char[pn.Length + 2];
            int iw = 0;
            for (int i = 0; i < pn.Length; i++)
            {
                if (pn[i] == 'x')
                {
                    chars[iw++] = 'W';
                    chars[iw++] = 'A';
                }
                chars[iw++] = pn[i];
            }
            string result = new string(chars);
            mTSL2771_Sensor.MB2_API.Active_Device.PartName = result;
        }

        /// <summary>
        /// Works like ChangeNameToWideAngle but inserts "S9" before the 'x'. For example,
        /// "aBCdef2x" becomes "aMDdef2S9x".
        /// </summary>
        private void ChangeNameToS9()
        {
            System.Char[] pn = mTSL2771_Sensor.MB2_API.Active_Device.PartName.ToCharArray();
            if (pn[6] != '2') return;
            pn[1] = 'M';
            pn[2] = 'D';

            char[] chars = new char[pn.Length + 2];
            int iw = 0;
            for (int i = 0; i < pn.Length; i++)
            {
                if (pn[i] == 'x')
                {
                    chars[iw++] = 'S';
                    chars[iw++] = '9';
                }
                chars[iw++] = pn[i];
            }
            string result = new string(chars);
            mTSL2771_Sensor.MB2_API.Active_Device.PartName = result;
        }

        // TSL2672 -> TMD2672, or TSL2772 -> TMD2772
        // Adjust defaults and set class booleans
        private bool Change_to_2772_Module()
        {
            // Returns false, with no change, unless the seventh character is '2'. Do_Parts later
            // reads the flag swaps below to choose the title and the controls to keep.
            System.Char[] pn = mTSL2771_Sensor.MB2_API.Active_Device.PartName.ToCharArray();
            if (pn[6] != '2') return false;
            pn[1] = 'M';
            pn[2] = 'D';

            string result = new string(pn);
            mTSL2771_Sensor.MB2_API.Active_Device.PartName = result;

			if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772)
            {
				mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 = false;
				mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 = true;
            }
			if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672)
            {
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 = false;
				mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 = true;
            }
			// This flag is cleared without a replacement flag being set, so the title checks below
			// match neither branch for this part.
			if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572)
            {
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 = false;
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672)
            {
                this.Text = "TMD2672";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772)
            {
                this.Text = "TMD2772";
                if (mTSL2771_Sensor.MB2_API.Active_Device.PartName.Contains("WA"))
                {
                    mWideAngle = true;
                    this.Text += "WA";
                }
            }

            // Shows the final name and the EEPROM ID that was read or generated.
            nPartName.Text = mTSL2771_Sensor.MB2_API.Active_Device.PartName + " ID" + mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;

            return true;
        }
        #endregion

        #region Init libraries

        /// <summary>
        /// Track5 is tested first, then gesture, then optical switch, so when several flags are set
        /// only the first one found applies. Each multi-sensor mode disposes the single-sensor tabs
        /// and the 2772 controls, and selects its own output tab.
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();

            mTSL2771_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL2771_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            // configure tabs
            if (mDemo_Flags.Track5_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDriver.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();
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
            else
            {
                // In plain mode, turning off the test tabs removes the test, gang, raw-read,
                // driver and black-hair UI, and the long-distance tab is removed unless that
                // option is on. With test tabs on, the linear actuator is created once, on the
                // same EVM_ID as the sensor link.
                if (!mDemo_Flags.Test_Tabs_Enabled) {
                    tabInputsTest.Dispose();
                    gbGang.Dispose();
                    bRegReadRaw.Dispose();
                    tRegReadRaw.Dispose();
                    tabInputDriver.Dispose();
                    tabOutputBlkHair.Dispose();
                    cbBlkHair.Visible = false;
                    if (!mDemo_Flags.LongDist_Enabled) {
                        tabInputLongDist.Dispose();
                    }
                } else {
                    if(LinAct == null)
                        LinAct = new cLinearActuator_APP(mTSL2771_Sensor.MB2_API.MB2_HID.EVM_ID);

                    cbBlkHair.Visible = true;
                }
            }
        }

        /// <summary>
        /// For multiplexed boards only the title is set, and the method returns before any
        /// part-specific disposal. For single boards the three multi-sensor tabs are removed and
        /// then each part flag is checked.
        /// </summary>
        private void Do_Parts()
        {
            nPartName.Text = mTSL2771_Sensor.MB2_API.Active_Device.PartName + " ID" + mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;

            this.Text = "Unknown mDevice";
            if (!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TI2CMux) {
                tabOutputOpticalSwitch8.Dispose();
                tabOutputGesture4.Dispose();
                tabOutputTrack.Dispose();
            } else {
                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)           this.Text = "Gesture";
                if (mDemo_Flags.OpticalSwitch8_Enabled)                                     this.Text = "Optical Switch";
                if (mDemo_Flags.Track5_Enabled)                                             this.Text = "Light Tracker";
                return;
            }

            // These are separate if blocks, not an else-if chain. If several flags are set, each
            // block runs, and the last match decides the window title.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571)
            {
                Chip.mAPP_Setup.Dev_TSL2571 = true;
                Dispose_Prox();
                Dispose_2772();
                this.Text = "TSL2571";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671)
            {
                Chip.mAPP_Setup.Dev_TSL2671 = true;
                Dispose_ALS();
                Dispose_2772();
                this.Text = "TSL2671";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771)
            {
                Chip.mAPP_Setup.Dev_TSL2771 = true;
                Dispose_2772();
                this.Text = "TSL2771";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671)
            {
                Chip.mAPP_Setup.Dev_TMD2671 = true;
                Dispose_ALS();
                Dispose_2772();
                this.Text = "TMD2671";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771)
            {
                Chip.mAPP_Setup.Dev_TMD2771 = true;
                Dispose_2772();
                this.Text = "TMD2771";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672)
            {
                Chip.mAPP_Setup.Dev_TMD2672 = true;
                Dispose_ALS();
                this.Text = "TMD2672";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772)
            {
                Chip.mAPP_Setup.Dev_TMD2772 = true;
                this.Text = "TMD2772";
                if (mWideAngle) this.Text += "WA";
            }
            
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572)
            {
                Chip.mAPP_Setup.Dev_TSL2572 = true;
                Dispose_Prox();
                this.Text = "TSL2572";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672)
            {
                Chip.mAPP_Setup.Dev_TSL2672 = true;
                Dispose_ALS();
                this.Text = "TSL2672";
            }

            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772)
            {
                Chip.mAPP_Setup.Dev_TSL2772 = true;
                this.Text = "TSL2772";
            }
        }

        /// <summary>
        /// This is an else-if chain, so only the first matching flag supplies the four lux
        /// coefficients. It relies on Check_EEPROM_Init having already set the final flags and
        /// mWideAngle.
        /// </summary>
        private void Do_Parts_SetLuxEq()
        {
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 24, 2000, 600, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771)
            {
				mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 24, 2000, 600, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 60, 1870, 630, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672)
            {
                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 20, 1750, 630, 1000);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772)
            {
                // Wide-angle modules get their own coefficient set.
                if (!mWideAngle)    mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 20, 1750, 630, 1000);
                else                mTSL2771_Sensor.API_APP_Set_LUX_Coef(ref Chip, 40, 1870, 681, 1174);
            }
        }

        /// <summary>
        /// Clears all four 2772-family setup flags and removes the controls only those parts use,
        /// such as the prox gain, offset, OPP and saturation controls.
        /// </summary>
        private void Dispose_2772()
        {
            Chip.mAPP_Setup.Dev_TSL2672 = false;
            Chip.mAPP_Setup.Dev_TMD2672 = false;
            Chip.mAPP_Setup.Dev_TSL2772 = false;
            Chip.mAPP_Setup.Dev_TMD2772 = false;

            cbBlkHair.Visible = false;
            tabOutputBlkHair.Dispose();
            l_nRegProxGainR.Dispose();
            nRegProxGainR.Dispose();
            nRegProxGainX.Dispose();
            tRegProxGainX.Dispose();
            tProx_Saturated.Dispose();
            cbRegALS_AGL.Dispose();
            cbRegProxPDL.Dispose();
            nRegSAI.Dispose();
            l_nRegProxOffset.Dispose();
            nRegProxOffset.Dispose();
            cbRegProxOPP.Dispose();
        }

        /// <summary>
        /// Used for parts without proximity. It clears Dev_Prox and removes every proximity
        /// register, output and plot-scale control.
        /// </summary>
        private void Dispose_Prox()
        {
            Chip.mAPP_Setup.Dev_Prox = false;
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();

            tabInputDriver.Dispose();
            tabOutputHisto.Dispose();
            tabOutputBlkHair.Dispose();
            nRegPIEN.Dispose();
            nRegPEN.Dispose();
            tProx_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearProxInt.Dispose();
            tPINT.Dispose();
            gRegOutProx.Dispose();
            gFunctProxSensor.Dispose();
            gOutFunctProx.Dispose();
            cbProxScale.Dispose();
            tProx_Saturated.Dispose();
        }

        /// <summary>
        /// Used for parts without ALS. It clears Dev_ALS and records the removal in ALS_Disposed.
        /// </summary>
        private void Dispose_ALS()
        {
            ALS_Disposed = true;
            Chip.mAPP_Setup.Dev_ALS = false;
            tabInputsRegisterALS.Dispose();
            tabInputsRegisterALSInt.Dispose();

            tabInputLuxEq.Dispose();
            tabOutputLuxEqPlot.Dispose();
            nRegAIEN.Dispose();
            nRegAEN.Dispose();
            tALS_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearALSInt.Dispose();
            tAINT.Dispose();
            gFunctALSSensor.Dispose();
            gOutFunctALS.Dispose();
            gRegOutALS.Dispose();
            cbClearScale.Dispose();
            cbIRScale.Dispose();
            cbLuxScale.Dispose();
        }

        /// <summary>
        /// The drawable width is the bitmap width minus the scope's left and right margins. X is
        /// scaled from 0 to that width and Y from 0 to 1024. Each of the six waves gets one blank
        /// sample per x position, so for an 800-pixel bitmap with 50- and 30-pixel margins each
        /// wave has 720 samples.
        /// </summary>
        private void Init_Plot()
        {
            tabOutputPlot.Create_Handles();
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new System.Drawing.Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);
            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);
            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            m_Scope.Set_Scale(0.0, m_Plot_Width, 0.0, 1024.0);      // leave *.tempX[] at relative 0 to m_Plot_Width

            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_IR_Wave    = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Prox_Wave  = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Lux_Wave   = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxDist_Wave  = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            // The saved scale settings are applied only after every wave exists.
            Check_Clear_Scale();
            Check_IR_Scale();
            Check_Prox_Scale();
            Check_Lux_Scale();
        }

        #endregion
    }
}
