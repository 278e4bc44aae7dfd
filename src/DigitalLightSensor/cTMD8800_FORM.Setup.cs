/*
 * Builds a Windows Forms control panel for one TMD8800 sensor, reached through the cTMD8800_APP
 * object held in mTMD8800_Sensor. The constructor connects over HID, loads default settings and
 * initializes the device, then starts timer1. Each tick polls lux, proximity, status and PWM
 * readings into whichever output tab is showing. The register tabs read device registers into
 * their controls while LoadingData is set, so the checkbox handlers, which return early while it
 * is set, write to the device only when the user changes a control. The form can also run XML I2C
 * scripts and dump register and RAM blocks, and it pauses the timer for both so polling does not
 * mix with their bus traffic.
 */
using lanvoVel.APIStructures;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Globalization;
using System.Xml.Linq;
using System.Collections.Generic;
using melbeLix;

namespace DigitalLightSensor
{
    public partial class cTMD8800_FORM : Form, IChildClosing
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Display names for the PWM state field, indexed by its value in DisplayPWMStatus, so only
        /// values 0 to 3 have a name.
        /// </summary>
        string[] PWMStates = new string[4] {"Idle","Armed","Start","Send"};
        /// <summary>
        /// Set while code fills controls from the device, so change handlers that check it return
        /// without writing the same values back.
        /// </summary>
        bool LoadingData = false;

        /// <summary>
        /// Seven rows of the lux-to-PWM table; SetupLuxToPWMControls fills these arrays, and it
        /// must run before DisplayPwmBucket walks m_L2PPanels.
        /// </summary>
        Label[] m_LuxLabels = new Label[7];
        Label[] m_PwmLabels = new Label[7];
        Panel[] m_L2PPanels = new Panel[7];

        /// <summary>
        /// Hysteresis for the demo detect panel: it turns red only above 600, turns white only
        /// below 400, and keeps its colour in between.
        /// </summary>
        private int m_Prox_Detect_Threshold = 600;
        private int m_Prox_Release_Threshold = 400;

        /// <summary>
        /// Order matters here: controls must exist before they are touched, the HID link and device
        /// ID must be set before the sensor ID is read, and the timer starts only after every
        /// control holds a value.
        /// </summary>
        public cTMD8800_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            InitializeComponent();
            // Shifts the form by off on both axes, so an offset of 20 opens it 20 pixels right of
            // and below its designed position.
            this.Location = new System.Drawing.Point(this.Location.X + (int)off, this.Location.Y + (int)off);

            mDemo_Flags = flags;

            mTMD8800_Sensor = new cTMD8800_APP();
            mTMD8800_Sensor.Command_MaskReg = 0x00;
            // Trace_I2C receives the bus traffic and logs each write.
            mTMD8800_Sensor.Set_I2C_Log_Callback(Trace_I2C);

            m_Util = new cUtilities();

            // initialize USB and SPI
            mTMD8800_Sensor.MB2_API.Init_HID(evm_id);
            mTMD8800_Sensor.MB2_API.Set_Device_ID(device_id);

            //find the actual sensor ID (if this is Input mode, port 3 might attach to Port 2 hardware)
            mTMD8800_Sensor.Device.ID = mTMD8800_Sensor.Get_ID();

            //Check for extension device - display I2C port for debug
            if (device_id.Port != 1) labInputLabel.Text = "Input (Port " + device_id.Port.ToString() + ")";

            // Placeholder shown until initialization; the part-name line after Initialize_TMD8800
            // shows this field again.
            mTMD8800_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            // Display Part Number and ID Read from EEPROM
            nPartName.Text = "TMD8800";
            this.Text = nPartName.Text;

            LED_On(false);

            // Fills the row arrays first, because DisplayPwmBucket runs on the timer and walks
            // m_L2PPanels.
            SetupLuxToPWMControls();
            // Default combo selections are set under LoadingData, so handlers that check the flag
            // do not send them to the device.
            LoadingData = true;
            cbAgain.SelectedIndex = 0;
            cbPrxGain.SelectedIndex = 0;
            cbLEDStrngth.SelectedIndex = 0;
            cbPrxDSLT.SelectedIndex = 0;
            cbApersist.SelectedIndex = 0;
            cbPpersist.SelectedIndex = 0;
            cbProxRes.SelectedIndex = 0;
            cbPwmMode.SelectedIndex = 0;
            cbPwmMinCur.SelectedIndex = 1;
            cbTestProxSamples.SelectedIndex = 5;
            LoadingData = false;

            //initialize TMD8800 constants with defaults
            mTMD8800_Sensor.Set_LuxCalData(0.05,0.545274,0.000000,0.4,0.545274,1.098966,0.6,0.379928,0.68446,13);
            mTMD8800_Sensor.Set_LuxSaturationPct(90);

            // initialize TMD8800 Device
            mTMD8800_Sensor.Initialize_TMD8800();

            // Display Part Number and ID Read from EEPROM
            nPartName.Text = mTMD8800_Sensor.MB2_API.Active_Device.PartName + " ID " + mTMD8800_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;


            //On Start - Show Console Tabs
            Update_Functional();
            // Removes the demo tabs and lux load/save buttons unless debug messages are enabled.
            Do_Parts();
            // Tab for Register-level control

            this.tabInput.SelectedTab = this.tabInputRegister;
            this.tabInputRegisterTabControl.SelectedTab = this.tabInputRegisterControl;
            this.tabOutput.SelectedTab = this.tabOutputFunctional;

            UpdateInputPage();

            // Sets the script log's minimum trace level to Normal.
            this.atlScriptLog.MinimumTraceLevel = TraceLevel.Normal;

            //Start the timer
            this.timer1.Enabled = true;

        }

        /// <summary>
        /// Subscribers are called with this form once it has closed.
        /// </summary>
        event ChildClosingNotifier CloseNotifier;
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            this.CloseNotifier += notifier;
        }
        private void cTMD8800_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no subscriber registered the event is null, so it is raised only when a
            // notifier was added.
            if (this.CloseNotifier != null)
                this.CloseNotifier(this);
        }

        /// <summary>
        /// Routes all script and I2C tracing to the on-form log at the given level, Normal by
        /// default.
        /// </summary>
        void Log(string str, TraceLevel level = TraceLevel.Normal)
        {
            atlScriptLog.AppendMessage(str, level);
        }

        /// <summary>
        /// Gets a callback for each bus transfer; only pure writes are logged, so wlen 2 with data
        /// {0x10, 0x03} logs "W 10 03".
        /// </summary>
        public void Trace_I2C(byte wlen, byte rlen, byte[] data)
        {
            if (rlen != 0)
                return;  //just dump writes, reads will get captured in script
            string str = "W";
            for (int i = 0; i < wlen; i++) str = str + " " + data[i].ToString("X2");
            Log(str, TraceLevel.Trace);
        }

        /// <summary>
        /// Disposing a tab or button removes it from the form, so the demo output tab never becomes
        /// the selected tab that Do_Timer tests for.
        /// </summary>
        public void Do_Parts()
        {
            if (!mDemo_Flags.Debug_Msg_Enabled)
            {
                tabOutputDemo.Dispose();
                tabInputDemo.Dispose();

                bLuxLoad.Dispose();
                bLuxSave.Dispose();
            }
        }

        /// <summary>
        /// Tags hold each control's row index 0 to 6, matching the positions used in the label and
        /// panel arrays below.
        /// </summary>
        public void SetupLuxToPWMControls()
        {
            nudL2PLux0.Tag = 0;
            nudL2PLux1.Tag = 1;
            nudL2PLux2.Tag = 2;
            nudL2PLux3.Tag = 3;
            nudL2PLux4.Tag = 4;
            nudL2PLux5.Tag = 5;
            nudL2PLux6.Tag = 6;

            nudL2PPwm0.Tag = 0;
            nudL2PPwm1.Tag = 1;
            nudL2PPwm2.Tag = 2;
            nudL2PPwm3.Tag = 3;
            nudL2PPwm4.Tag = 4;
            nudL2PPwm5.Tag = 5;
            nudL2PPwm6.Tag = 6;

            m_LuxLabels[0] = labL2PLux0;
            m_LuxLabels[1] = labL2PLux1;
            m_LuxLabels[2] = labL2PLux2;
            m_LuxLabels[3] = labL2PLux3;
            m_LuxLabels[4] = labL2PLux4;
            m_LuxLabels[5] = labL2PLux5;
            m_LuxLabels[6] = labL2PLux6;

            m_PwmLabels[0] = labL2PPwm0;
            m_PwmLabels[1] = labL2PPwm1;
            m_PwmLabels[2] = labL2PPwm2;
            m_PwmLabels[3] = labL2PPwm3;
            m_PwmLabels[4] = labL2PPwm4;
            m_PwmLabels[5] = labL2PPwm5;
            m_PwmLabels[6] = labL2PPwm6;

            m_L2PPanels[0] = panL2P0;
            m_L2PPanels[1] = panL2P1;
            m_L2PPanels[2] = panL2P2;
            m_L2PPanels[3] = panL2P3;
            m_L2PPanels[4] = panL2P4;
            m_L2PPanels[5] = panL2P5;
            m_L2PPanels[6] = panL2P6;
        }

        //Pick and run an Aardvark XML-formatted script 
        //both for text-based debugging and plug-in command sequences
        private void bRunScript_Click(object sender, EventArgs e)
        {
            // With XmlResolver null, loading the script does not fetch external DTDs or entities.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;

            OpenFileDialog open = new OpenFileDialog();
            open.DefaultExt = "xml";
            open.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            open.Multiselect = false;
            // The input page is refreshed after the dialog even if it was cancelled, so the
            // controls show the device's current registers.
            if (open.ShowDialog() == DialogResult.OK)
            {
                //load file and trace to log
                doc.Load(open.FileName);
                Log("", TraceLevel.Normal);
                Log("Processing Script: " + open.FileName, TraceLevel.Normal);
                  
                // Only the children of the document's first node are executed as script steps.
                if (doc.HasChildNodes)
                    if (doc.FirstChild.HasChildNodes)
                        RunAardvarkScript(doc.FirstChild);

            }
            UpdateInputPage();
        }

        /// <summary>
        /// Runs each child element as one I2C step against the sensor's HID link. A write marked
        /// nostop="1" is not sent; its address, byte count and data stay in place so the next
        /// i2c_read sends write and read as one transfer with nostop passed through. The timer is
        /// paused for the run and then set back to its earlier state.
        /// </summary>
        private void RunAardvarkScript(XmlNode topnode)
        {
            byte addr = 0x00;
            byte wcount = 0;	// Number of bytes to write
            byte rcount = 0;	// Number of bytes to read
            byte radix;
            bool nostop = false;

            // Shared buffer for outgoing write bytes and incoming read bytes, up to 64 of each.
            byte[] data = new byte[64];

            bool restore = timer1.Enabled;
            timer1.Enabled = false;

            foreach (XmlNode node in topnode)
            {
                if (node.Name == "i2c_write")
                {
                    Log(node.OuterXml, TraceLevel.Normal);

                    addr = ParseByte(node.Attributes["addr"].Value);
                    wcount = ParseByte(node.Attributes["count"].Value);
                    radix = 10;
                    // Without a radix attribute the data bytes are read as decimal.
                    if (node.Attributes["radix"] != null)
                        radix = ParseByte(node.Attributes["radix"].Value);

                    string str = (node.FirstChild != null) ? node.FirstChild.Value : "";
                    ParseBytes(str, radix, ref data);

                    // nostop is reset on every write, so a held-over write affects only the reads
                    // that follow it.
                    nostop = false;
                    if (node.Attributes["nostop"] != null)
                        if (node.Attributes["nostop"].Value == "1")
                            nostop = true;
                    rcount = 0;
                    if (!nostop)
                        if (!mTMD8800_Sensor.MB2_API.WriteReadI2C_HID(addr, wcount, rcount, data, false))
                            Log("I2C_WRITE ERROR", TraceLevel.Error);
                }
                else if (node.Name == "i2c_read")
                {
                    Log(node.OuterXml, TraceLevel.Normal);

                    addr = ParseByte(node.Attributes["addr"].Value);
                    rcount = ParseByte(node.Attributes["count"].Value);
                    // Keeps the held write count after a nostop write; otherwise the read sends no
                    // write bytes.
                    if (!nostop)
                        wcount = 0;
                    if (!mTMD8800_Sensor.MB2_API.WriteReadI2C_HID(addr, wcount, rcount, data, nostop))
                        Log("I2C_READ ERROR", TraceLevel.Error);

                    string str = "data:";
                    // Logs the first rcount bytes of the buffer after the read, for example "data:
                    // 0A FF".
                    for (int i = 0; i < rcount; i++) str = str + " " + data[i].ToString("X2");
                    Log(str, TraceLevel.Normal);
                    // Clears the write count so a later read does not resend the held bytes.
                    wcount = 0;
                }
                else if (node.Name == "sleep")
                {
                    Log(node.OuterXml, TraceLevel.Normal);
                    int ms = int.Parse(node.Attributes["ms"].Value);
                    // Blocks the UI thread for the whole delay.
                    Thread.Sleep(ms);
                }
                else if (node.Name == "#text")
                {
                    //ignore these...
                }
                else
                    Log(node.Name + " not implemented", TraceLevel.Warning);
            }

            timer1.Enabled = restore;
        } 

        /// <summary>
        /// Reads hex when "0x" appears anywhere and decimal otherwise, so "0x1A" and "26" both give
        /// 26; values above 255 throw.
        /// </summary>
        public byte ParseByte(string str)
        {
            string str2 = str.ToLower();
            NumberStyles style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
            if (str2.Contains("0x"))
            {
                // Every "0x" is removed because NumberStyles.HexNumber does not accept the prefix.
                str2 = str2.Replace("0x", "");
                style = NumberStyles.HexNumber;
            }
            return byte.Parse(str2, style);
        }
        /// <summary>
        /// Splits on whitespace and parses each token into the buffer in order; tokens past the
        /// buffer's end are ignored, and buffer bytes past the last token keep their old values.
        /// </summary>
        public void ParseBytes(string str, byte radix, ref byte[] bytes)
        {
            string[] bytestrs = str.Split((string[])null, StringSplitOptions.RemoveEmptyEntries);
            NumberStyles numstyle = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
            // Radix 16 means bare hex tokens such as "1A FF"; any other radix parses decimal.
            if (radix == 16)
                numstyle = NumberStyles.HexNumber;
            for (int i = 0; i < bytestrs.Length; i++)
            {
                if (i >= bytes.Length)
                    return;

                bytes[i] = byte.Parse(bytestrs[i], numstyle);
            }
        }


        //Helpers to dump register map
        public void FormatMemDump(byte[] data, List<string> text, int addr, int count)
        {
            for (int i = 0; i < count; i+=2)
            {
                // The low byte comes first: data {0x34, 0x12} gives 0x1234.
                int val = (int)data[i] + ((int)data[i + 1] << 8);
                // At address 0, that word gives the line "0x0000","0x1234",4660.
                string str = "\"0x" + addr.ToString("X4") + "\",\"0x" + val.ToString("X4") + "\"," + val.ToString();
                text.Add(str);
                addr+=2;
            }   
        }

        /// <summary>
        /// Reads each selected block into a shared 64-byte buffer, formats it, shows it in the dump
        /// box and can save it as CSV. The timer is paused so polling does not interleave with the
        /// reads.
        /// </summary>
        public void DumpSelectedMemory(bool saveToFile)
        {
            List<string> text = new List<string>();
            byte[] data = new byte[64];

            bool restore = timer1.Enabled;
            timer1.Enabled = false;

            text.Add("\"Addr\",\"Hex\",\"Dec\"");

            if (cbRegisters.Checked)
            {
                // Register space is read as three 8-byte blocks, giving four words each.
                mTMD8800_Sensor.ReadTMD8800Memory(0x00, ref data, 8);
                FormatMemDump(data, text, 0x00, 8);
                mTMD8800_Sensor.ReadTMD8800Memory(0x10, ref data, 8);
                FormatMemDump(data, text, 0x10, 8);
                mTMD8800_Sensor.ReadTMD8800Memory(0x40, ref data, 8);
                FormatMemDump(data, text, 0x40, 8);
            }
            if (cbRAM0.Checked)
            {
                mTMD8800_Sensor.ReadTMD8800Memory(0x80, ref data, 64);
                FormatMemDump(data, text, 0x80, 64);
            }
            if (cbRAM1.Checked)
            {
                mTMD8800_Sensor.ReadTMD8800Memory(0xC0, ref data, 64);
                FormatMemDump(data, text, 0xC0, 64);
            }
            if (cbRAM2.Checked)
            {
                mTMD8800_Sensor.ReadTMD8800Memory(0x0F00, ref data, 64);
                FormatMemDump(data, text, 0x0F00, 64);
            }

            // The header is always present, so more than one line means at least one block was
            // selected.
            if (text.Count > 1)
            {
                foreach (string line in text)
                {
                    string str = line;
                    rtbMemDump.AppendText(str + "\n");
                }
                string strall = rtbMemDump.Text;
                // Turning "0x0000","0x1234",4660 into 0x0000, then a tab, 0x1234, then a tab, 4660
                // lets Excel split the columns; the whole box text is rewritten, earlier dumps
                // included.
                strall = strall.Replace("\",", "\",\t");    //insert tabs for Excel parsing
                strall = strall.Replace("\"", "");          //clear "" as final step
                rtbMemDump.Text = strall;
                rtbMemDump.AppendText("\n");
                rtbMemDump.Select(rtbMemDump.TextLength, 0);
                rtbMemDump.ScrollToCaret();

                // The file gets the quoted CSV lines from the list, not the tab-separated text
                // shown on screen.
                if (saveToFile)
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.DefaultExt = "csv";
                    save.Filter = "Comma separated value files (*.csv)|*.csv|All files (*.*)|*.*";
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.Stream strm;
                        if ((strm = save.OpenFile()) != null)
                        {
                            StreamWriter w = new StreamWriter(strm);
                            foreach (string line in text)
                            {
                                string str = line;
                                w.WriteLine(str);
                            }
                            w.Close();
                        }
                    }
                }
            }
            else
                MessageBox.Show("Select at least one memory block to dump", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            timer1.Enabled = restore;
        }

        /// <summary>
        /// The button text names the action the next press will take, so it reads "LED On" while
        /// the LED is off.
        /// </summary>
        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTMD8800_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTMD8800_Sensor.LedState(true);
            }
        }

        /// <summary>
        /// Lux and prox are read first, then the raw channel counts, all shown as plain decimal.
        /// </summary>
        private void DisplayLuxProx()
        {
            lLux.Text = mTMD8800_Sensor.ReadLux().ToString();
            lProx.Text = mTMD8800_Sensor.ReadProx().ToString();

            //report channel counts
            lALS_chA_Count.Text = mTMD8800_Sensor.Get_ChA_Count().ToString();
            lALS_chB_Count.Text = mTMD8800_Sensor.Get_ChB_Count().ToString();
        }

        private void DisplayStatusBlock()
        {
            // The revision, ID and status registers are each shown as four hex digits.
            tRev.Text = mTMD8800_Sensor.Get_Rev_Reg().ToString("X4");
            tID.Text = mTMD8800_Sensor.Get_ID_Reg().ToString("X4");
            tStatus.Text = mTMD8800_Sensor.Get_Statusw1s_Reg().ToString("X4");    
        }

        private void DisplayPWMStatus()
        {
            // Duty is out of 4096, so a register value of 2048 shows "50% (2048)".
            Double pct = (double)mTMD8800_Sensor.Get_PwmDutyReg() * 100.0 / 4096.0;
            lPwmDuty.Text = pct.ToString("0.#") + "% (" + mTMD8800_Sensor.Get_PwmDutyReg().ToString() + ")";
            lPwmCmd.Text = "0x" + mTMD8800_Sensor.Get_PwmCmdReg().ToString("X4");
            // Decodes the PWM state register to pick the state name from PWMStates.
            cTMD8800_HAL.cPWMStateReg x = new cTMD8800_HAL.cPWMStateReg(mTMD8800_Sensor.Get_PwmStateReg());
            lPWMState.Text = PWMStates[(int)x.pwmstate];
        }

        /// <summary>
        /// Marks the lux-to-PWM row matching the current bucket code.
        /// </summary>
        private void DisplayPwmBucket()
        {
            int code = mTMD8800_Sensor.Get_Bucket();
            // Codes start at 0xB0 and step by 2 per bucket, so 0xB4 gives bucket 2; codes outside
            // 0xB0 to 0xBD give no row in 0 to 6, so no panel is marked.
            int bucket = (code - 0xB0) >> 1;
            labBucket.Text = bucket.ToString() + " (0x" + code.ToString("X2") + ")";
            for (int i = 0; i < m_L2PPanels.Length; i++)
            {
                m_L2PPanels[i].BackColor = (bucket == i) ? System.Drawing.Color.FromArgb(140, 193, 219) : System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// One poll: refreshes only the visible output tab, plus the bucket marker when the
        /// lux-to-PWM register tab is open.
        /// </summary>
        private void Do_Timer()
        {
            if (tabOutput.SelectedTab == tabOutputFunctional)
                Update_Functional();
            else if (tabOutput.SelectedTab == tabOutputDemo)
                Update_DemoTab();

            if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterLux2PWM)
                DisplayPwmBucket();
        }

        private void Update_Functional()
        {
            DisplayLuxProx();
            DisplayStatusBlock();    //do this display last in case reading other registers clears STAT
            DisplayPWMStatus();
        }

        //Demo Tab with scrolling graph and bar display
        public void Update_DemoTab()
        {
            lDemoLux.Text = mTMD8800_Sensor.ReadLux().ToString();
            int prox = mTMD8800_Sensor.ReadProx();
            // The shown value and the detect panel use the mean of ProxArray rather than the
            // single reading.
            double proxavg = mTMD8800_Sensor.ProxArray.ToArray().Average();
            lDemoProx.Text = proxavg.ToString("F0");
            pbProxAvg.Value = (int)proxavg;
            
            if (proxavg > m_Prox_Detect_Threshold)
                panDetect.BackColor = Color.Red;
            if (proxavg < m_Prox_Release_Threshold)
                panDetect.BackColor = Color.White;
        }

        /// <summary>
        /// Only the visible input page is read back, so hidden pages are fetched when their tab is
        /// selected.
        /// </summary>
        private void UpdateInputPage()
        {
            if (tabInput.SelectedTab == tabInputRegister)
                UpdateInputRegisterPage();
            else if (tabInput.SelectedTab == tabInputMemory)
                UpdateInputMemoryPage();
        }

        private void UpdateInputRegisterPage()
        {
            if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterControl)
                UpdateInputRegisterControlPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterALS)
                UpdateInputRegisterALSPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterProx)
                UpdateInputRegisterProxPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterPersist)
                UpdateInputRegisterPersistPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterPWM)
                UpdateInputRegisterPWMPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterLux)
                UpdateInputRegisterLuxPage();
            else if (tabInputRegisterTabControl.SelectedTab == tabInputRegisterLux2PWM)
                UpdateInputRegisterLux2PWMPage();

        }

        private void UpdateInputMemoryPage()
        {
             
        }

        private void UpdateInputRegisterControlPage()
        {
            // Each checkbox is set from one decoded control-register bit under LoadingData, so
            // their change handlers do not write.
            cTMD8800_HAL.cControlReg readreg = new cTMD8800_HAL.cControlReg(mTMD8800_Sensor.Get_Control_Reg());
            LoadingData = true;
            chPON.Checked = readreg.PONb;
            chPRX_EN.Checked = readreg.PRX_ENb;
            chALS_EN.Checked = readreg.ALS_ENb;
            chLUX_EN.Checked = readreg.LUX_ENb;
            chRAMP_EN.Checked = readreg.RAMP_ENb;
            chPWM_EN.Checked = readreg.PWM_ENb;
            chDLS_EN.Checked = readreg.DLS_ENb;
            chPRX_IEN.Checked = readreg.PRX_IENb;
            chALS_IEN.Checked = readreg.ALS_IENb;
            chLUX_IEN.Checked = readreg.LUX_IENb;
            chFILT13_IEN.Checked = readreg.FILT13_IENb;
            chFILTP_IEN.Checked = readreg.FILTP_IENb;
            chPWM_IEN.Checked = readreg.PWM_IENb;
            LoadingData = false;
        }

        private void UpdateInputRegisterALSPage()
        {
            cTMD8800_HAL.cALS_CntrlReg readreg = new cTMD8800_HAL.cALS_CntrlReg(mTMD8800_Sensor.Get_ALS_Cntrl_Reg());
            LoadingData = true;
            cbAgain.SelectedIndex = readreg.Again;
            chALSReduce.Checked = readreg.ALSReduceB;
            nudAtime.Value = readreg.Atime;
            nudArep.Value = readreg.Arep;
            nudALSThreshLo.Value = mTMD8800_Sensor.Get_ALSThreshLow();
            nudALSThreshHi.Value = mTMD8800_Sensor.Get_ALSThreshHigh();
            LoadingData = false;

            //display ms
            int num_ms = (readreg.Atime) * 50;
            lAtime.Text = num_ms.ToString() + " ms";
            num_ms = (readreg.Arep) * 5;
            lArep.Text = num_ms.ToString() + " ms";

            CheckForTimeWarning();
        }

        /// <summary>
        /// Flags the repetition field unless its time is strictly longer than the integration time:
        /// Atime 2 (100 ms) with Arep 20 (100 ms) warns, Arep 21 (105 ms) does not.
        /// </summary>
        private void CheckForTimeWarning()
        {
            int itime = nudAtime.IntValue() * 50;   //value in ms
            int rtime = nudArep.IntValue() * 5;    //value in ms

            if (rtime > itime)
            {
                nudArep.BackColor = System.Drawing.SystemColors.Window;
                errorProvider1.SetError(nudArep, null);
            }
            else
            {
                nudArep.BackColor = System.Drawing.Color.Yellow;
                errorProvider1.SetError(nudArep, "Repetition Rate should exceed Integration Time.");
            }
        }


        private void UpdateInputRegisterProxPage()
        {
            cTMD8800_HAL.cPrx_CntrlReg readreg = new cTMD8800_HAL.cPrx_CntrlReg(mTMD8800_Sensor.Get_Prx_Cntrl_Reg());
            LoadingData = true;
            cbPrxGain.SelectedIndex = readreg.PrxGain;
            chPrxLP.Checked = readreg.PrxLPb;
            nudPCnt.Value = readreg.PCnt;

            cbLEDStrngth.SelectedIndex = readreg.LEDStrngth;
            cbPrxDSLT.SelectedIndex = readreg.PrxDSLT;
            // The displayed repetition time is Prep times 5 ms, so a value of 3 shows 15 ms.
            lPrep.Text = (readreg.Prep * 5).ToString() + " ms";
            nudPrep.Value = readreg.Prep;

            nudPrxThreshLo.Value = mTMD8800_Sensor.Get_PrxThreshLow();
            nudPrxThreshHi.Value = mTMD8800_Sensor.Get_PrxThreshHigh();
            LoadingData = false;

        }

        private void UpdateInputRegisterPersistPage()
        {
            // Combo indexes map straight from the register's bit fields, so each combo needs an
            // entry for every value a field can hold.
            cTMD8800_HAL.cPersistReg readreg = new cTMD8800_HAL.cPersistReg(mTMD8800_Sensor.Get_Persist_Reg());
            LoadingData = true;
            cbApersist.SelectedIndex = readreg.Apersist;
            cbPpersist.SelectedIndex = readreg.Ppersist;
            cbProxRes.SelectedIndex = readreg.ProxRes;
            chPfilt_EN.Checked = readreg.Pfilt_ENb;
            // The two radio buttons always show opposite states of the IntrALSb bit.
            rbIntrALSLux.Checked = (readreg.IntrALSb == false);
            rbIntrALSRaw.Checked = readreg.IntrALSb;
            LoadingData = false;
        }

        private void UpdateInputRegisterPWMPage()
        {
            LoadingData = true;
            cTMD8800_HAL.cPWMConfigReg readreg = new cTMD8800_HAL.cPWMConfigReg(mTMD8800_Sensor.Get_PwmConfigReg());
            cbPwmMode.SelectedIndex = readreg.pwmmode;
            cbPwmMinCur.SelectedIndex = readreg.pwmmincur;
            LoadingData = false;
        }

        private void UpdateInputRegisterLuxPage()
        {
            LoadingData = true;
            nudLogRatio0.Value = (decimal)mTMD8800_Sensor.Get_LuxCalRatio(0);
            nudKa0.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKa(0);
            nudKb0.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKb(0);
            nudLogRatio1.Value = (decimal)mTMD8800_Sensor.Get_LuxCalRatio(1);
            nudKa1.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKa(1);
            nudKb1.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKb(1);
            nudLogRatio2.Value = (decimal)mTMD8800_Sensor.Get_LuxCalRatio(2);
            nudKa2.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKa(2);
            nudKb2.Value = (decimal)mTMD8800_Sensor.Get_LuxCalKb(2);
            nudALSSatPct.Value = (decimal)mTMD8800_Sensor.Get_LuxSaturationPct();
            nudMultFactor.Value = (decimal)mTMD8800_Sensor.Get_LuxCalMultFactor();

            LoadingData = false;
        }

        /// <summary>
        /// Each table entry is a register code shown alongside 2 raised to code/16, so a code of 32
        /// shows 4 and 40 shows 5.66.
        /// </summary>
        private void UpdateInputRegisterLux2PWMPage()
        {
            LoadingData = true;

            nudL2PPwm0.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(0);
            labL2PPwm0.Text = System.Math.Pow(2, (double)nudL2PPwm0.Value / 16.0).ToString("0.##");
            nudL2PLux0.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(0);
            labL2PLux0.Text = System.Math.Pow(2, (double)nudL2PLux0.Value / 16.0).ToString("0.##");

            nudL2PPwm1.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(1);
            labL2PPwm1.Text = System.Math.Pow(2, (double)nudL2PPwm1.Value / 16.0).ToString("0.##");
            nudL2PLux1.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(1);
            labL2PLux1.Text = System.Math.Pow(2, (double)nudL2PLux1.Value / 16.0).ToString("0.##");

            nudL2PPwm2.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(2);
            labL2PPwm2.Text = System.Math.Pow(2, (double)nudL2PPwm2.Value / 16.0).ToString("0.##");
            nudL2PLux2.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(2);
            labL2PLux2.Text = System.Math.Pow(2, (double)nudL2PLux2.Value / 16.0).ToString("0.##");

            nudL2PPwm3.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(3);
            labL2PPwm3.Text = System.Math.Pow(2, (double)nudL2PPwm3.Value / 16.0).ToString("0.##");
            nudL2PLux3.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(3);
            labL2PLux3.Text = System.Math.Pow(2, (double)nudL2PLux3.Value / 16.0).ToString("0.##");

            nudL2PPwm4.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(4);
            labL2PPwm4.Text = System.Math.Pow(2, (double)nudL2PPwm4.Value / 16.0).ToString("0.##");
            nudL2PLux4.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(4);
            labL2PLux4.Text = System.Math.Pow(2, (double)nudL2PLux4.Value / 16.0).ToString("0.##");

            nudL2PPwm5.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(5);
            labL2PPwm5.Text = System.Math.Pow(2, (double)nudL2PPwm5.Value / 16.0).ToString("0.##");
            nudL2PLux5.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(5);
            labL2PLux5.Text = System.Math.Pow(2, (double)nudL2PLux5.Value / 16.0).ToString("0.##");

            nudL2PPwm6.Value = (decimal)mTMD8800_Sensor.Get_L2PPwm(6);
            labL2PPwm6.Text = System.Math.Pow(2, (double)nudL2PPwm6.Value / 16.0).ToString("0.##");
            nudL2PLux6.Value = (decimal)mTMD8800_Sensor.Get_L2PLux(6);
            labL2PLux6.Text = System.Math.Pow(2, (double)nudL2PLux6.Value / 16.0).ToString("0.##");

            int rampspeed = mTMD8800_Sensor.Get_RampSpeedReg();
            // The ramp-speed register holds the decrement step in its low byte and the increment
            // above it, so 0x0305 gives decrement 5 and increment 3.
            nudRampSpeedDecr.Value = (decimal)(rampspeed & 0xFF);
            nudRampSpeedIncr.Value = (decimal)(rampspeed >> 8);
            nudBucketPersist.Value = (decimal)mTMD8800_Sensor.Get_BucketPersist();

            LoadingData = false;
        }

      
        /// <summary>
        /// The poll checkbox drives the timer and polls once at once, so values appear without
        /// waiting one interval.
        /// </summary>
        private void cbPollLux_CheckedChanged(object sender, EventArgs e)
        {
            timer1.Enabled = cbPollLux.Checked;
            if (cbPollLux.Checked)
                Do_Timer();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Do_Timer();
        }

        private void nudPollRate_ValueChanged(object sender, EventArgs e)
        {
            // The poll rate control's value becomes the timer interval in milliseconds.
            timer1.Interval = nudPollRate.IntValue();
        }

        #region  Input  

        private void tabInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInputPage();
        }

        private void bDisplayMem_Click(object sender, EventArgs e)
        {
            this.DumpSelectedMemory(false);
        }

        private void bDisplayAndSaveMem_Click(object sender, EventArgs e) 
        {
            this.DumpSelectedMemory(true);
        }


        #endregion

        private void bW1S_Click(object sender, EventArgs e)
        {
            //Check and convert hex
            int num;
            // The mask must be bare hex with no "0x" prefix, so "0C" gives 12 and "0x0C" fails the
            // parse.
            Boolean ok = int.TryParse(tStatusMask.Text, NumberStyles.HexNumber, null, out num);
            if (ok)
                mTMD8800_Sensor.Set_Statusw1s_Reg(num);
            else
                MessageBox.Show("Mask is not a valid hex number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void bW1C_Click(object sender, EventArgs e)
        {
            int num;
            Boolean ok = int.TryParse(tStatusMask.Text, NumberStyles.HexNumber, null, out num);
            if (ok)
                mTMD8800_Sensor.Set_Statusw1c_Reg(num);
            else
                MessageBox.Show("Mask is not a valid hex number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void tabInputRegisterTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInputRegisterPage();
        }

        /// <summary>
        /// ORing with 0xEF sets bits 0 to 3 and 5 to 7 and leaves bit 4 and any higher bits as
        /// read; the checkboxes are then refreshed from the register.
        /// </summary>
        private void bAllFunctionsOn_Click(object sender, EventArgs e)
        {
            int readreg = mTMD8800_Sensor.Get_Control_Reg();
            readreg |= 0xEF;
            mTMD8800_Sensor.Set_Control_Reg(readreg);
            UpdateInputRegisterControlPage();
        }

        private void bAllFunctionsOff_Click(object sender, EventArgs e)
        {
            int readreg = mTMD8800_Sensor.Get_Control_Reg();
            // Clears the same bits that "all on" sets, keeping bit 4 and higher bits unchanged.
            readreg &= ~0xEF;
            mTMD8800_Sensor.Set_Control_Reg(readreg);
            UpdateInputRegisterControlPage();
        }

        private void chPON_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the write while the control page is being filled from the register.
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PON(chPON.Checked);
        }

        private void chPRX_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_PRX_EN(chPRX_EN.Checked);
        }

        private void chALS_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_ALS_EN(chALS_EN.Checked);
        }

        private void chLUX_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_LUX_EN(chLUX_EN.Checked);
        }

        private void chRAMP_EN_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData) return;
            mTMD8800_Sensor.Set_RAMP_EN(chRAMP_EN.Checked);
        }


    }
}
