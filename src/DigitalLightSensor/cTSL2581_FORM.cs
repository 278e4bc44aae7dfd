/*
 * Hosts the window for one light sensor part: the constructor binds the sensor application object
 * to a device, reads the chip ID and the board's stored ID, trims controls the detected part
 * lacks, then starts a timer. Each timer tick polls the sensor when power and ADC enable bits are
 * both set, then runs tests, appends a log entry and refreshes whichever output tab is visible.
 * The shared `Chip` record is passed by reference into every sensor call, so polling, logging,
 * plotting and register display all read the same latest state. The plot tab redraws from the log
 * buffer, so plotting depends on logging having advanced `m_Log_Ptr`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melbeLix;
using lanvoVel;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTSL2581_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Device state shared with the sensor object: it is handed over by reference at
        /// construction and on every poll, get and set, so all displays read it after each call.
        /// </summary>
        public s_draderex_ALS_Chip Chip;
        private cTSL2581_APP mTSL2581_Sensor;
        private cUtilities m_Util;
        private cDraw_Scope m_Scope;
        private Bitmap m_OffScreenPlotBM;
        private Graphics m_PlotScreen;
        /// <summary>
        /// Multipliers applied to each channel's raw value before it is stored as a plot point;
        /// they start at 1, meaning unscaled.
        /// </summary>
        private double m_Plot_Clear_Scale = 1;
        private double m_Plot_IR_Scale = 1;
        private double m_Plot_Lux_Scale = 1;
        /// <summary>
        /// Wave handles returned by the scope when blank waves are added in Init_Plot, used to
        /// address each trace when points are replaced.
        /// </summary>
        private int m_Plot_Clear_Wave;
        private int m_Plot_IR_Wave;
        private int m_Plot_Lux_Wave;
        private Demo_sFlags mDemo_Flags;
        private cMonitor2 Monitor2;
        private double[] LuxMeter_Log;
        private cLux_Meter m_Lux_Meter;
        private int m_MX;
        private int m_MY;
        private int m_Diameter;
        private Bitmap m_OffScreenMonitor = null;
        private ArrayList Spot_Array_Clear;
        private ArrayList Spot_Array_IR;
        private string m_ClearLine;
        private string m_IRLine;
        /// <summary>
        /// Time of the previous tick, used by Do_Interval to show the actual tick spacing.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        /// <summary>
        /// Index of the next log entry; it also picks the plot column and is how many entries
        /// Update_Plot_Data replays.
        /// </summary>
        public int m_Log_Ptr = 0;
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;
        /// <summary>
        /// Set true while the constructor rewrites and selects the time and gain combo items, and
        /// false again once they are in place.
        /// </summary>
        private bool LoadingData = false;
        private bool m_Monitor_Spot_Test = false;
        private bool m_Log_LuxMeter = false;
        private int m_Square_Size = 200;
        private int m_Spot_Size = 100;
        private int m_Inc_Size = 100;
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
        private IContainer components = null;
        private draderexTraceLog atlTraceLog;
        internal CheckBox cbAGL;
        private ComboBox cbAttenuation;
        internal ComboBox cbClearScale;
        public Button bLog;
        internal ComboBox cbIRScale;
        private ComboBox cbLightSource;
        internal ComboBox cbLogSamples;
        internal ComboBox cbLuxScale;
        internal CheckBox cbMAJ1OF3;
        internal CheckBox cbPMODE;
        internal CheckBox cbRegAEN;
        internal CheckBox cbRegAIEN;
        internal CheckBox cbRegNPIEN;
        internal CheckBox cbRegPON;
        internal CheckBox cbRegSAI;
        internal CheckBox cbRegWEN;
        internal CheckBox cbRemoveComments;
        internal CheckBox cbStop;
        internal CheckBox cbIntEnable;
        internal CheckBox cbASATEN;
        internal CheckBox chScriptLogWrites;
        internal ComboBox nFcnALSGain;
        internal ComboBox nFcnALSGain1;
        internal ComboBox nFcnALSTime;
        internal ComboBox nRegWTIME_ms;
        private TextBox nComments;
        private melbeLix.draderexNumericTextBox tGA;
        private Timer timer1;
        internal Label nTimeSpan;
        internal Label nSampleCount;
        internal Label nLogCount;
        private TabControl tabInputs;
        private TabPage tabInputRegister;
        private TabPage tabInputFunctional;
        private TabPage tabInputsRegisterInterrupt;
        private TabPage tabInputsRegisterInterrupt1;
        private TabPage tabInputScript;
        private TabControl tabInputsRegister;
        private TabPage tabInputsRegisterControl;
        private GroupBox gbControlEnable;
        private TabPage tabInputsRegisterALS;
        private TabControl tabOutputs;
        private TabPage tabOutputFunctional;
        private TabPage tabOutputRegister;
        private TabPage tabOutputDemo;
        private TabPage tabOutputPlot;
        private TabPage tabOutputScriptLog;
        private TabPage tabALSTest;
        private Button bSaveScriptLog;
        private Button bRunScript;
        public Button bClearLog;
        public Button bLED;
        public Button bStartStopLog;
        public Button bLightBoxTest;
        public Button bCenterPoint;
        public Button bAngularTest;
        public Button bBlinkTest;
        public Button bApertureTest;
        public Button bPointLightTest;
        private Button bLoadScriptFile;
        public Button bLogLuxMeter;
        public Button nAllStates;
        private GroupBox gbChannelCount;
        private GroupBox gbInt;
        private GroupBox gbWTIME;
        private GroupBox gbFncLux;
        private GroupBox gStatus;
        private GroupBox gbInt1;
        private GroupBox gbGain1;
        private GroupBox gbGain;
        private GroupBox gbATime;
        private GroupBox gbALSSensor;
        private GroupBox gbOutputCounts;
        private GroupBox gInterrupt;
        public Label l_nFcnALSGain;
        private Label labInputLabel;
        private Label labOutputLabel;
        private Label tSerialNo;
        public Label nPartName;
        public Label l_nFcnALSTime;
        public Label nFcnATime;
        public Label nFcnLUX2;
        public Label nFcnLUX1;
        public Label nFcnIR_Clear;
        public Label l_nFcnLUX1;
        public Label l_nFcnIR_Clear;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        public Label tAINT;
        public Label lID;
        public Label tALS_Sat;
        public Label tALS_Valid;
        public Label lStatus;
        public Label tNPINT;
        public Label l_cbAttenuation;
        public Label l_cbLightSource;
        private Label nTestAGain;
        private Label nTestATime;
        public Label nLuxMeter;
        public Label nRunning;
        public Label txtFcnChR;
        public Label nFcnChRValue;
        public Label txtFcnChC;
        public Label nFcnChCValue;
        public Label nDemoIR;
        public Label nDemoClear;
        public Label nDemoLux;
        public Label lC1DATAH;
        public Label lC1DATAL;
        public Label nRegIRDATA;
        public Label nRegCDATA;
        public Label lC0DATAH;
        public Label lC0DATAL;
        private Label l_nRegAPERS;
        private Label l_nRegAPERS1;
        public Label l_nRegAILTH;
        public Label l_nRegAILTL;
        public Label l_nRegAILTH1;
        public Label l_nRegAILTL1;
        public Label l_nRegNPILTH1;
        public Label l_nRegNPILTL1;
        public Label tAILT;
        public Label tAIHT;
        public Label tAILT1;
        public Label tAIHT1;
        public Label l_nRegAIHTH;
        public Label l_nRegAIHTL;
        public Label l_nRegAIHTH1;
        public Label l_nRegAIHTL1;
        public Label l_nRegNPIHTH1;
        public Label l_nRegNPIHTL1;
        public Label tNPILT;
        public Label tNPIHT;
        public Label tAGAIN1;
        public Label lAGAIN;
        public Label lAGAIN1;
        public Label tAGAIN;
        public Label lATIME;
        public Label tRegATIME_ms;
        public Label tRegWTIME_ms;
        public Button bALS_T20;
        public Button bALS1_T20;
        public Button bNPI_T20;
        public Button btnLUX;
        private Button bHWReset;
        private NumericUpDown nRegAPERS;
        private NumericUpDown nRegAPERS1;
        private NumericUpDown nRegAILTH;
        private NumericUpDown nRegAILTL;
        private NumericUpDown nRegAILTH1;
        private NumericUpDown nRegAILTL1;
        private NumericUpDown nRegNPILTH1;
        private NumericUpDown nRegNPILTL1;
        private NumericUpDown nRegAIHTH;
        private NumericUpDown nRegAIHTL;
        private NumericUpDown nRegAIHTH1;
        private NumericUpDown nRegAIHTL1;
        private NumericUpDown nRegNPIHTH1;
        private NumericUpDown nRegNPIHTL1;
        private NumericUpDown nRegAGAIN;
        private NumericUpDown nRegAGAIN1;
        private NumericUpDown nRegATIME;
        private NumericUpDown nRegWTIME;
        private Button bRegCtl_AIClear;
        private Button bRegCtl_NPIClear;
        private RichTextBox rtbScript;
        private TextBox nData;
        private TextBox tRegID;
        private TextBox tRegIRDATAH;
        private TextBox tRegIRDATAL;
        private TextBox tRegCDATAH;
        private TextBox tRegCDATAL;
        private TextBox tRegStatus;
        private Timer timer2;

        private draderexI2C_Scriptor Scriptor;

        private event ChildClosingNotifier CloseNotifier;

        /// <summary>
        /// Adds the notifier to the close event rather than replacing it, so each call adds another
        /// subscriber and passing the same delegate twice makes it fire twice.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }

        public cTSL2581_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            m_Util = new cUtilities();
            // The sensor object is created before InitializeComponent and before any device is
            // chosen; HID init and device ID are applied further down, before the first register
            // read.
            mTSL2581_Sensor = new cTSL2581_APP(ref Chip);
            InitializeComponent();

            // The offset is used to shift the initial form.
            Location = new Point(Location.X + off, Location.Y + off);
            // The HID link must be opened and the device ID set before any register access,
            // because the ID read below goes through this API.
            mTSL2581_Sensor.MB2_API.Init_HID(evm_id);
            mTSL2581_Sensor.MB2_API.Set_Device_ID(device_id);
            if (device_id.Port != 1)
                labInputLabel.Text = "Input (Port " + device_id.Port + ")";
            // Only parts flagged CT821 route their I2C traffic to the script log handler.
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821) mTSL2581_Sensor.Set_I2C_Log_Callback(new cMB2_API_I2C.Log_I2C_Handler(ScriptLogI2Ce));
            // The command mask is saved, forced to 0x80 only for the ID read, then restored, so
            // later register access keeps whatever mask the sensor object had.
            byte tSave = mTSL2581_Sensor.Command_MaskReg;
            mTSL2581_Sensor.Command_MaskReg = 0x80;

            Chip.Device.ID = mTSL2581_Sensor.HAL_Dev_Get_ID(ref Chip.Device);
            mTSL2581_Sensor.Command_MaskReg = tSave;

            string name = mTSL2581_Sensor.MB2_API.Active_Device.PartName;
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
            {
                // On this part the shortest integration step is 2780 us, which feeds the time
                // combo values below; the labels are renamed to show this part's register
                // addresses.
                Chip.APP_Setup.Min_Integ_Time_us = 2780; // 2.78 ms
                gbControlEnable.Text = "Enable (0x80)";
                gbWTIME.Text = "WTIME (0x83)";
                lATIME.Text = "ATIME (0x81)";
                lStatus.Text = "STATUS (0x93)";
                lID.Text = "ID (0x92)";
                lC0DATAL.Text = "C0DATAL   (0x94)";
                lC0DATAH.Text = "C0DATAH   (0x95)";
                lC1DATAL.Text = "C1DATAL   (0x96)";
                lC1DATAH.Text = "C1DATAH   (0x97)";
            }
            LoadingData = true;

            // Items 0, 1 and the last are rebuilt from the minimum step: with 2780 us they become
            // "2.78", "5.56" and "708.9" ms (2780 * 255 / 1000). Index 1 is removed after the
            // insert at 0, and it still points at the original second item.
            nFcnALSTime.Items.RemoveAt(0);
            nFcnALSTime.Items.Insert(0, (Chip.APP_Setup.Min_Integ_Time_us / 1000.0).ToString());

            nFcnALSTime.Items.RemoveAt(1);
            nFcnALSTime.Items.Insert(1, (Chip.APP_Setup.Min_Integ_Time_us / 500.0).ToString());

            nFcnALSTime.Items.RemoveAt(nFcnALSTime.Items.Count - 1);
            nFcnALSTime.Items.Add((Chip.APP_Setup.Min_Integ_Time_us * 255 / 1000.0).ToString());

            // Index 4 becomes the starting integration time and index 0 the starting gain for both
            // gain combos.
            nFcnALSTime.SelectedIndex = 4;
            nFcnALSGain.SelectedIndex = 0;
            nFcnALSGain1.SelectedIndex = 0;
            LoadingData = false;
            // The EEPROM check must run before Do_Parts, because it may replace the part name and
            // sets the EEPROM ID that Do_Parts shows in the title label.
            Check_EEPROM_Init();
            LED_On(false);
            Reset_Timer();
            Init_Plot();
            mTSL2581_Sensor.m_LogStart = DateTime.Now;
            // Demo flags are applied before Do_Parts and Init_Functional, and the test tabs are
            // set up only when the flags enable them.
            Do_Demo_Flags();
            Do_Parts();
            Init_Functional();
            if (flags.Test_Tabs_Enabled)
                Init_Tests();
            Update_Functional();
            chScriptLogWrites.Checked = false;
        }

        /// <summary>
        /// Returns false when the linked list cannot be read, the list is marked unused, or a later
        /// read or write fails. EEPROM_ID is preset to "None" and reset to it when the read leaves
        /// it empty, so the title never shows a blank ID.
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            // Check for a NVEEPROM Link List.
            mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte nodeA = 0;
            byte nodeB = 0;
            bool ok = mTSL2581_Sensor.Read_Device_LinkedList(ref nodeA, ref nodeB, ref mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (!ok) return false;

            // A first node of 0xFF forces nodeB to 0, so such a board takes the new-board path; a
            // second node of 0xFF alone ends the check with false.
            if (nodeA == 0xFF) nodeB = 0; 
            if (nodeB == 0xFF) return false;
            if (nodeB == 0) // new board.

            {
                // Store the Model ID in the new board.
                DateTime now = DateTime.Now;
                // The stored ID is the number of milliseconds since a fixed reference date: ticks
                // are 100 ns, so dividing the tick difference by 10000 gives milliseconds.
                DateTime ms = new DateTime(2011, 4, 1);
                long deltams = (now.Ticks - ms.Ticks) / 10000L;
                mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = deltams.ToString();
                // nodeB is passed by reference, so after the first write it names the next free
                // node and the part name is written after the ID.
                ok = mTSL2581_Sensor.Write_Device_LinkedList(ref nodeB, mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                ok = mTSL2581_Sensor.Write_Device_LinkedList(ref nodeB, mTSL2581_Sensor.MB2_API.Active_Device.PartName);
            }
            else // old board read the detailed part number.
            {
                string PartName = "";
                // Reading restarts at node 1 to fetch the stored part name; an empty result leaves
                // the current part name unchanged.
                nodeA = 1;
                ok = mTSL2581_Sensor.Read_Device_LinkedList(ref nodeA, ref nodeB, ref PartName);
                if (PartName != "")
                    mTSL2581_Sensor.MB2_API.Active_Device.PartName = PartName;
            }
            return ok;
        }

        #region Startup and Init Form
        /// <summary>
        /// Shows the sequence number in the data box, passes the debug flag to the sensor object,
        /// and disposes the test and demo tabs when test tabs are off, which removes them from the
        /// window.
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();
            mTSL2581_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL2581_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;
            if (!mDemo_Flags.Test_Tabs_Enabled)
            {
                tabALSTest.Dispose();
                tabOutputDemo.Dispose();
            }
        }
        /// <summary>
        /// Disposing controls removes them from the form, so each part shows only the controls that
        /// apply to it. CT821 parts lose the lux and single gain controls and the combined
        /// interrupt page, while other parts lose the wait time, the extra enable bits, the second
        /// interrupt page, the second gain and the script tabs.
        /// </summary>
        private void Do_Parts()
        {
            nPartName.Text = mTSL2581_Sensor.MB2_API.Active_Device.PartName + " ID" + mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            Text = mTSL2581_Sensor.MB2_API.Active_Device.PartName;

            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.CT821)
            {
                // For CT821 parts the command mask stays at 0x80 from here on, unlike the
                // temporary setting used for the ID read in the constructor.
                mTSL2581_Sensor.Command_MaskReg = 0x80;
                cbLuxScale.Dispose(); // Device 821 doesn't have Lux
                gbFncLux.Dispose();
                tabInputsRegisterInterrupt.Dispose(); // All in one page in 821
                gbGain.Dispose();
                nFcnALSGain.Dispose();
            }
            else
            {
                // Parts flagged Check_PartName also lose the lux controls while keeping the rest
                // of this layout.
                if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.Check_PartName)
                {
                    cbLuxScale.Dispose();
                    gbFncLux.Dispose();
                }
                tabInputsRegisterInterrupt1.Dispose();
                gbWTIME.Dispose();
                cbRegWEN.Dispose();
                cbRegAIEN.Dispose();
                cbRegNPIEN.Dispose();
                cbRegSAI.Dispose();
                bRegCtl_NPIClear.Dispose();
                tNPINT.Dispose();
                gbGain1.Dispose();
                nFcnALSGain1.Dispose();
                bHWReset.Dispose();
                tabInputScript.Dispose();               // Debug only.
                tabOutputScriptLog.Dispose();           // Debug only.
            }
        }
        private void Init_Plot()
        {
            // The off-screen bitmap matches the tab size, and the scope maps x from 0 to the
            // bitmap width and y from 0 to 1024, so each plot column is one log entry and each
            // wave holds one point per column.
            tabOutputPlot.Create_Handles();
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width,tabOutputPlot.Height);
            m_Scope = new cDraw_Scope(this.BackColor,m_OffScreenPlotBM);
            m_Scope.Set_Scale(0, m_OffScreenPlotBM.Width, 0, 1024);
            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_OffScreenPlotBM.Width);
            m_Plot_IR_Wave = m_Scope.Gen_Add_Blank_Wave(m_OffScreenPlotBM.Width);
            m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_OffScreenPlotBM.Width);
            // Scale checks run after the waves exist, since they set the multipliers used when
            // points are added.
            Check_Clear_Scale();
            Check_IR_Scale();
            Check_Lux_Scale();
        }
        #endregion

        #region Repeating Loops
        /// <summary>
        /// The tick interval follows the sensor's total cycle time, truncated to whole
        /// milliseconds: 100.4 ms gives 100, and anything below 15 ms, such as 2.78, is raised to
        /// 15.
        /// </summary>
        private void Reset_Timer()
        {
            double m = mTSL2581_Sensor.Get_Total_Time(ref Chip);
            if (m < 15)
                m = 15; // 15ms is fastest USB can deliver.
            timer1.Interval = (int)m;
            nTargetInterval.Text = m.ToString("F2") + " ms";
            timer1.Enabled = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is off while the tick's work runs and is switched back on only at the end,
            // so a slow poll or log cannot overlap the next tick.
            timer1.Enabled = false;
            Do_Interval();
            bool PowerOn = (Chip.Device.Enable & 1) == 1;
            // Polling needs both low bits of the enable register set; with only bit 0 set (value
            // 1) the poll is skipped but tests, logging and tab refresh still run.
            bool ADCOn = (Chip.Device.Enable & 3) == 3;
            if (ADCOn)
            {
                mTSL2581_Sensor.Poll_Light(ref Chip);
                // If the sensor reports an error, the form closes and the tick ends with the
                // timer left off.
                if (!Check_No_Error()) return;
            }
            Do_Tests();
            Do_Log();
            Do_Tabs();
            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            // When the sensor object reports an error the form closes itself, and callers must
            // stop their work on a false return.
            if(!mTSL2581_Sensor.Check_No_Error())
            {
                Close();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Uses only the millisecond-within-second fields of the two times and takes their absolute
        /// difference, so 120 and 135 give "15 ms".
        /// </summary>
        public void Do_Interval()
        {
            int start = m_Last_Time.Millisecond;
            int stop = DateTime.Now.Millisecond;
            int msdt;
            if (start > stop)
                msdt = start - stop;
            else
                msdt = stop - start;
            
            nActualInterval.Text = msdt.ToString() +" ms";
            m_Last_Time = DateTime.Now;

        }

        /// <summary>
        /// Updates the Output Display Tabs.
        /// </summary>
        public void Do_Tabs()
        {
            // Only visible output tabs are redrawn, so hidden tabs cost nothing per tick.
            if (tabOutputRegister.Visible) Do_Register_Display_All();
            if (tabOutputFunctional.Visible) Do_ALS_Functional();
            if (tabOutputDemo.Visible) Do_Demo_Lux();
            if (tabOutputPlot.Visible) Do_Plot();
        }
        public void Do_Plot()
        {
            // Nothing is drawn until at least two entries are logged. The newest entry (m_Log_Ptr
            // - 1) is placed at column m_Log_Ptr modulo the bitmap width, so with width 400 and
            // pointer 401 it lands at column 1 and the trace wraps.
            if (m_Log_Ptr < 2) return;

            var pt = m_Log_Ptr % m_OffScreenPlotBM.Width;
            double v = mTSL2581_Sensor.m_LogData[m_Log_Ptr - 1].Chip.Device.C0DATA;
            m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, pt, v * m_Plot_Clear_Scale);
            v = mTSL2581_Sensor.m_LogData[m_Log_Ptr - 1].Chip.Device.C1DATA;
            m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, pt, v * m_Plot_IR_Scale);
            v = mTSL2581_Sensor.m_LogData[m_Log_Ptr - 1].Lux;
            m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, pt, v * m_Plot_Lux_Scale);
            // The scope paints into the off-screen bitmap first, which is then copied to the tab's
            // surface in a single draw.
            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
        }
        public void Do_Log()
        {
            if (!m_Log_Enable) return;
            
            // The current pointer, data text and comments are passed in; when the sensor object
            // refuses the entry the log is reset instead of advancing.
            var ok = mTSL2581_Sensor.Log_Data(ref Chip, m_Log_Ptr, nData.Text, nComments.Text, "Log");
            if (!ok)
            {
                Reset_Log(true);
            }
            else
            {
                TimeSpan sp = DateTime.Now - mTSL2581_Sensor.m_LogStart;
                nTimeSpan.Text = sp.TotalMinutes.ToString("F3")+" Minutes";
                // With all-states stepping on, the state advances after every fifth entry, when
                // the pointer is 4, 9, 14 and so on, just before it is incremented.
                if (m_Inc_All_States)
                    if (m_Log_Ptr % 5 == 4)
                        Next_State();
                m_Log_Ptr++;
                nLogCount.Text = m_Log_Ptr.ToString();
            }
        }
        private void Log_Text_Options()
        {
            // Builds the quoted data and comments, adds a lux meter reading when lux meter logging
            // is on and the attenuation and light source when the test tab is visible, and shows
            // the meter value on its label.
            var Additional_Text = m_Util.QuoteText(nData.Text)+","+m_Util.QuoteText(nComments.Text);
            if (m_Log_LuxMeter)
            {
                var v = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = v.ToString() + ",Lux";
                Additional_Text += " " + v.ToString();
            }
            if (tabALSTest.Visible)
            {
                Additional_Text += "," + cbAttenuation.Text + "," + cbLightSource.Text;
            }
        }

        /// <summary>
        /// Does nothing unless logging is enabled. The tick timer is paused while the test data is
        /// turned into CSV text and written to a file named after the part and the test.
        /// </summary>
        private void Log_Test(string test)
        {
            if (!m_Log_Enable) return;
            timer1.Enabled = false;

            ArrayList CSVData = new ArrayList();
            mTSL2581_Sensor.ALS_Data_to_Text(test, m_Log_Ptr, ref CSVData);
            string filename = mTSL2581_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array_CSV(filename, CSVData);

            // Once the pointer reaches the sensor's userLogMax the log is reset, and the timer is
            // restarted either way.
            if (m_Log_Ptr >= mTSL2581_Sensor.userLogMax) // Max
                Reset_Log(true);
            timer1.Enabled = true;
        }

        #endregion

        #region INPUT_TAB_CONTROL

        private void tabInputsChanged(object sender, EventArgs e)
        {
            Update_Input_Tabs();
        }

        /// <summary>
        /// Refreshes only the visible input tab. Auto gain is turned off whenever the demo output
        /// tab is hidden, so register and functional values are not changed behind the user's back.
        /// </summary>
        public void Update_Input_Tabs()
        {
            if(tabInputRegister.Visible) Update_Registers();
            if(tabInputFunctional.Visible) Update_Functional();
            if (!tabOutputDemo.Visible)
            {
                mTSL2581_Sensor.m_AutoGainALS = false;
            }
            if (tabALSTest.Visible)
            {
                Update_States_Display();
            }
        }
        private void Update_States_Display()
        {
            // Shows the current ALS time divided by 1000, which turns the microsecond value into
            // milliseconds, next to the current gain multiplier.
            nTestATime.Text = "ATIME " + (mTSL2581_Sensor.Get_ALS_Time_us(ref Chip) / 1000).ToString();
            nTestAGain.Text = "AGain " + Chip.Device.ALS_xGain.ToString();

        }
        #region Output_Tab

        /// <summary>
        /// The demo tab is the only output tab that turns auto gain on; the register and functional
        /// tabs turn it off. Switching to the plot tab replays the log so the trace is complete at
        /// once.
        /// </summary>
        private void tabOutputsChanged(object sender, EventArgs e)
        {
            if (tabOutputRegister.Visible)
            {
                mTSL2581_Sensor.m_AutoGainALS = false;
            }
            if (tabOutputFunctional.Visible)
            {
                mTSL2581_Sensor.m_AutoGainALS = false;
            }
            if (tabOutputDemo.Visible)
            {
                mTSL2581_Sensor.m_AutoGainALS = true;
            }
            if (tabOutputPlot.Visible)
            {
                Update_Plot_Data();
            }
        }
        private void Update_Plot_Data()
        {
            // When more entries exist than columns, the loop walks backward from the newest entry
            // through the last width + 1 entries, placing each at its index modulo the width, the
            // same columns Do_Plot uses. Otherwise each entry is plotted at its own index.
            var width = m_OffScreenPlotBM.Width;
            if (m_Log_Ptr > width)
            {
                for (int x = m_Log_Ptr - 1; x > m_Log_Ptr - width - 2; x--)
                {
                    var pt = x % m_OffScreenPlotBM.Width;

                    double v = mTSL2581_Sensor.m_LogData[x].Chip.Device.C0DATA;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, pt, v * m_Plot_Clear_Scale);
                    v = mTSL2581_Sensor.m_LogData[x].Chip.Device.C1DATA;
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, pt, v * m_Plot_IR_Scale);
                    v = mTSL2581_Sensor.m_LogData[x].Lux;
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, pt, v * m_Plot_Lux_Scale);
                }
            }
            else
            {
                for (int x = 0; x < m_Log_Ptr; x++)
                {
                    double v = mTSL2581_Sensor.m_LogData[x].Chip.Device.C0DATA;
                    m_Scope.Replace_Point_Wave(m_Plot_Clear_Wave, x, v * m_Plot_Clear_Scale);
                    v = mTSL2581_Sensor.m_LogData[x].Chip.Device.C1DATA;
                    m_Scope.Replace_Point_Wave(m_Plot_IR_Wave, x, v * m_Plot_IR_Scale);
                    v = mTSL2581_Sensor.m_LogData[x].Lux;
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, x, v * m_Plot_Lux_Scale);
                }
            }
        }
        #endregion
        #region Registers_Input_Tab
        /// <summary>
        /// Selects the register tabs, then writes every register control's value to the device:
        /// power and ALS enable, integration time, thresholds, persistence, interrupt enable, stop
        /// and gain. Auto gain is turned off last so these manual values stay.
        /// </summary>
        private void Init_Registers()
        {
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;
            mTSL2581_Sensor.Set_Power_OnB(ref Chip, cbRegPON.Checked);
            mTSL2581_Sensor.Set_ALS_EnableB(ref Chip, cbRegAEN.Checked);

            mTSL2581_Sensor.HAL_Dev_Set_ALS_rTime(ref Chip.Device, (uint)nRegATIME.Value);
            // Called after the raw time is written, so anything derived from it is recomputed from
            // the new value.
            ALSTime_Changed();

            mTSL2581_Sensor.HAL_Dev_Set_AILTL(ref Chip.Device, (byte)nRegAILTL.Value);
            mTSL2581_Sensor.HAL_Dev_Set_AILTH(ref Chip.Device, (byte)nRegAILTH.Value);
            mTSL2581_Sensor.HAL_Dev_Set_AIHTL(ref Chip.Device, (byte)nRegAIHTL.Value);
            mTSL2581_Sensor.HAL_Dev_Set_AIHTH(ref Chip.Device, (byte)nRegAIHTH.Value);
            
            mTSL2581_Sensor.HAL_Dev_Set_APers(ref Chip.Device, (byte)nRegAPERS.Value);
            
            mTSL2581_Sensor.Set_ALS_Interrupt_EnableB(ref Chip, cbIntEnable.Checked);
            mTSL2581_Sensor.Set_ALS_StopB(ref Chip, cbStop.Checked); // Note will stop reading ADC!

            mTSL2581_Sensor.HAL_Dev_Set_ALS_rGain(ref Chip.Device, (byte)nRegAGAIN.Value);
            // Called after the raw gain is written, so gain-dependent displays follow the new
            // register value.
            Reg_ALSGain_Changed();
            mTSL2581_Sensor.m_AutoGainALS = false;
        }

        private void tabInputsRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Registers();
        }
        /// <summary>
        /// Only the first visible register sub-page is refreshed, checked in this order, so each
        /// change reads just that page's registers.
        /// </summary>
        private void Update_Registers()
        {
            if (tabInputsRegisterControl.Visible)
                Update_Registers_Control();
            else if (tabInputsRegisterALS.Visible)
                Update_Registers_ALS();
            else if (tabInputsRegisterInterrupt.Visible)
                Update_Registers_Interrupt();
            else if (tabInputsRegisterInterrupt1.Visible)
                Update_Registers_Interrupt1();
        }
        private void Update_Registers_Control()
        {
            // The enable register is read fresh from the device, then each check box mirrors one
            // bit: 1 power, 2 ALS enable, 8 wait enable, 16 ALS interrupt, 32 NPI interrupt, 64
            // SAI.
            mTSL2581_Sensor.HAL_Dev_Get_Enable(ref Chip.Device);
            cbRegPON.Checked = ((Chip.Device.Enable & 1) == 1);
            cbRegAEN.Checked = ((Chip.Device.Enable & 2) == 2);
            cbRegSAI.Checked = ((Chip.Device.Enable & 64) == 64);
            cbRegNPIEN.Checked = ((Chip.Device.Enable & 32) == 32);
            cbRegAIEN.Checked = ((Chip.Device.Enable & 16) == 16);
            cbRegWEN.Checked = ((Chip.Device.Enable & 8) == 8);
            // Wait time is shown both as the raw register value and in milliseconds, from the
            // sensor's microsecond result divided by 1000.
            nRegWTIME.Value = (int)mTSL2581_Sensor.HAL_Dev_Get_Wait_rTime(ref Chip.Device);
            nRegWTIME_ms.Text = (mTSL2581_Sensor.Get_Wait_Time_us(ref Chip)/1000.0).ToString();
            tRegWTIME_ms.Text = (mTSL2581_Sensor.Get_Wait_Time_us(ref Chip) / 1000.0)+" ms";
        }

        #endregion

        #endregion

    }
}
