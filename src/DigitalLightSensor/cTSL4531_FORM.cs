/*
 * A window that drives a digital light sensor through mTSL4531_Sensor. It sets the sensor's mode,
 * integration multiplier and power-save skip, polls it on timer1, and shows each reading as
 * counts, lux and register bytes. It can also plot the readings and log them to CSV. Each timer1
 * tick disables the timer, polls, stops on a device error by closing the form, refreshes the
 * visible output tab, steps any running test, logs, and then re-arms. m_Log_Ptr is the sample
 * index shared by plotting, logging, saving and the tests, and Reset_Log rewinds it together with
 * the plot and skip counter. The tests are flag-driven state machines advanced by ticks, button
 * clicks or timer2.
 */
using System;

using System.Collections;

using System.ComponentModel;


using System.Drawing;

using System.Windows.Forms;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
	/// <summary>
	/// Implements IChildClosing so that an owner can register a ChildClosingNotifier, which is
	/// raised with this form when it closes.
	/// </summary>
	public class cTSL4531_FORM : System.Windows.Forms.Form, IChildClosing {
		
#region WinForm Designer generated code	

        /// <summary>
        /// Raised once from the FormClosed handler; it stays null until a notifier is registered.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            // Uses += rather than assignment, so each call adds another handler; registering the
            // same notifier twice makes it fire twice on close.
            CloseNotifier += notifier;
        }
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labInputLabel;
		private System.Windows.Forms.Label labOutputLabel;
		public System.Windows.Forms.Label nPartName;
		private System.Windows.Forms.TabControl tabInputs;
		private System.Windows.Forms.TabPage tabInputRegister;
		private System.Windows.Forms.GroupBox gControl;
		public System.Windows.Forms.Label labControlTitle;
		private System.Windows.Forms.GroupBox gConfig;
		public System.Windows.Forms.Label labConfigTitle;
		internal System.Windows.Forms.CheckBox nPSAVESKIP;
		internal System.Windows.Forms.ComboBox n4531_MODE;
		internal System.Windows.Forms.ComboBox n4531_ITIME;
		public System.Windows.Forms.Button b4531_SingleCycle;
		private System.Windows.Forms.TabControl tabOutputs;
		private System.Windows.Forms.TabPage tabOutput;
		private System.Windows.Forms.GroupBox gChannelCount;
		private System.Windows.Forms.TextBox nDATAHIGH;
		public System.Windows.Forms.Label l_nDATAHIGH;
		private System.Windows.Forms.TextBox nDATALOW;
		public System.Windows.Forms.Label l_nDATALOW;
		private System.Windows.Forms.TextBox tRegID;
		public System.Windows.Forms.Label lID;
		public System.Windows.Forms.Label n4531_Lux;
		private System.Windows.Forms.GroupBox gID;
		internal System.Windows.Forms.ComboBox cbLogSamples;
		internal System.Windows.Forms.Label n4531Data;
		private System.Windows.Forms.TabPage tabOutputPlot;
		public System.Windows.Forms.Button bLED;
		internal System.Windows.Forms.ComboBox cbLuxScale;
		private System.Windows.Forms.TextBox nComments;
		public System.Windows.Forms.Button bClearLog;
		internal System.Windows.Forms.Label nTimeSpan;
		public System.Windows.Forms.Button bLog;
		public System.Windows.Forms.Label nTargetInterval;
		private System.Windows.Forms.Label labelTotalInterval;
		public System.Windows.Forms.Label nActualInterval;
		internal System.Windows.Forms.Label nLogCount;
		private System.Windows.Forms.TabPage tabALSTest;
		public System.Windows.Forms.Button bLogLuxMeter;
		public System.Windows.Forms.Label nLuxMeter;
		public System.Windows.Forms.Button bAngularTest;
		private System.Windows.Forms.TextBox nData;
		public System.Windows.Forms.Label nRunning;
		private System.Windows.Forms.Label nTestATime;
		public System.Windows.Forms.Button bLightBoxTest;
		public System.Windows.Forms.Button bCenterPoint;
		public System.Windows.Forms.Button bBlinkTest;
		public System.Windows.Forms.Button bApertureTest;
		public System.Windows.Forms.Button bPointLightTest;
		public System.Windows.Forms.Button nAllStates;
		private System.Windows.Forms.Timer timer2;
		public System.Windows.Forms.Button bStartStopLog;
		internal System.Windows.Forms.Label l_nTimeSpan;
		internal System.Windows.Forms.Label l_nLogCount;
		internal System.Windows.Forms.Label tRegReadRaw;
		private System.Windows.Forms.Button bRegReadRaw;
		
		/// <summary>
		/// The components container owns timer1 and timer2, so disposing it here stops and releases
		/// both timers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//'Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
				
		//'NOTE: The following procedure is required by the Windows Forms Designer
		//'It can be modified using the Windows Forms Designer.  
		//'Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cTSL4531_FORM));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labInputLabel = new System.Windows.Forms.Label();
            this.labOutputLabel = new System.Windows.Forms.Label();
            this.nPartName = new System.Windows.Forms.Label();
            this.tabInputs = new System.Windows.Forms.TabControl();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tRegReadRaw = new System.Windows.Forms.Label();
            this.b4531_SingleCycle = new System.Windows.Forms.Button();
            this.bRegReadRaw = new System.Windows.Forms.Button();
            this.gConfig = new System.Windows.Forms.GroupBox();
            this.n4531_ITIME = new System.Windows.Forms.ComboBox();
            this.labConfigTitle = new System.Windows.Forms.Label();
            this.nPSAVESKIP = new System.Windows.Forms.CheckBox();
            this.n4531_MODE = new System.Windows.Forms.ComboBox();
            this.gControl = new System.Windows.Forms.GroupBox();
            this.labControlTitle = new System.Windows.Forms.Label();
            this.tabALSTest = new System.Windows.Forms.TabPage();
            this.bLightBoxTest = new System.Windows.Forms.Button();
            this.bCenterPoint = new System.Windows.Forms.Button();
            this.bBlinkTest = new System.Windows.Forms.Button();
            this.bApertureTest = new System.Windows.Forms.Button();
            this.bPointLightTest = new System.Windows.Forms.Button();
            this.nAllStates = new System.Windows.Forms.Button();
            this.nTestATime = new System.Windows.Forms.Label();
            this.nRunning = new System.Windows.Forms.Label();
            this.bAngularTest = new System.Windows.Forms.Button();
            this.nLuxMeter = new System.Windows.Forms.Label();
            this.bLogLuxMeter = new System.Windows.Forms.Button();
            this.tabOutputs = new System.Windows.Forms.TabControl();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.n4531_Lux = new System.Windows.Forms.Label();
            this.gID = new System.Windows.Forms.GroupBox();
            this.lID = new System.Windows.Forms.Label();
            this.tRegID = new System.Windows.Forms.TextBox();
            this.gChannelCount = new System.Windows.Forms.GroupBox();
            this.n4531Data = new System.Windows.Forms.Label();
            this.nDATAHIGH = new System.Windows.Forms.TextBox();
            this.l_nDATAHIGH = new System.Windows.Forms.Label();
            this.nDATALOW = new System.Windows.Forms.TextBox();
            this.l_nDATALOW = new System.Windows.Forms.Label();
            this.tabOutputPlot = new System.Windows.Forms.TabPage();
            this.cbLuxScale = new System.Windows.Forms.ComboBox();
            this.cbLogSamples = new System.Windows.Forms.ComboBox();
            this.bLED = new System.Windows.Forms.Button();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bClearLog = new System.Windows.Forms.Button();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.bLog = new System.Windows.Forms.Button();
            this.nTargetInterval = new System.Windows.Forms.Label();
            this.labelTotalInterval = new System.Windows.Forms.Label();
            this.nActualInterval = new System.Windows.Forms.Label();
            this.nLogCount = new System.Windows.Forms.Label();
            this.nData = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.l_nTimeSpan = new System.Windows.Forms.Label();
            this.l_nLogCount = new System.Windows.Forms.Label();
            this.tabInputs.SuspendLayout();
            this.tabInputRegister.SuspendLayout();
            this.gConfig.SuspendLayout();
            this.gControl.SuspendLayout();
            this.tabALSTest.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.gID.SuspendLayout();
            this.gChannelCount.SuspendLayout();
            this.tabOutputPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labInputLabel
            // 
            this.labInputLabel.AutoSize = true;
            this.labInputLabel.Location = new System.Drawing.Point(5, 7);
            this.labInputLabel.Name = "labInputLabel";
            this.labInputLabel.Size = new System.Drawing.Size(31, 13);
            this.labInputLabel.TabIndex = 264;
            this.labInputLabel.Text = "Input";
            // 
            // labOutputLabel
            // 
            this.labOutputLabel.AutoSize = true;
            this.labOutputLabel.Location = new System.Drawing.Point(398, 7);
            this.labOutputLabel.Name = "labOutputLabel";
            this.labOutputLabel.Size = new System.Drawing.Size(39, 13);
            this.labOutputLabel.TabIndex = 267;
            this.labOutputLabel.Text = "Output";
            // 
            // nPartName
            // 
            this.nPartName.BackColor = System.Drawing.SystemColors.Control;
            this.nPartName.Cursor = System.Windows.Forms.Cursors.Default;
            this.nPartName.Font = new System.Drawing.Font("Arial", 8F);
            this.nPartName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nPartName.Location = new System.Drawing.Point(217, 6);
            this.nPartName.Name = "nPartName";
            this.nPartName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nPartName.Size = new System.Drawing.Size(167, 17);
            this.nPartName.TabIndex = 268;
            this.nPartName.Text = "TxL";
            this.nPartName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabInputs
            // 
            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabALSTest);
            this.tabInputs.Location = new System.Drawing.Point(3, 33);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabInputs.SelectedIndex = 0;
            this.tabInputs.Size = new System.Drawing.Size(396, 244);
            this.tabInputs.TabIndex = 275;
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            // 
            // tabInputRegister
            // 
            this.tabInputRegister.Controls.Add(this.tRegReadRaw);
            this.tabInputRegister.Controls.Add(this.b4531_SingleCycle);
            this.tabInputRegister.Controls.Add(this.bRegReadRaw);
            this.tabInputRegister.Controls.Add(this.gConfig);
            this.tabInputRegister.Controls.Add(this.n4531_MODE);
            this.tabInputRegister.Controls.Add(this.gControl);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputRegister.Size = new System.Drawing.Size(388, 218);
            this.tabInputRegister.TabIndex = 0;
            this.tabInputRegister.Text = "TSL4531";
            this.tabInputRegister.UseVisualStyleBackColor = true;
            // 
            // tRegReadRaw
            // 
            this.tRegReadRaw.AutoSize = true;
            this.tRegReadRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRegReadRaw.Location = new System.Drawing.Point(68, 178);
            this.tRegReadRaw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tRegReadRaw.Name = "tRegReadRaw";
            this.tRegReadRaw.Size = new System.Drawing.Size(13, 13);
            this.tRegReadRaw.TabIndex = 309;
            this.tRegReadRaw.Text = "0";
            // 
            // b4531_SingleCycle
            // 
            this.b4531_SingleCycle.BackColor = System.Drawing.SystemColors.Control;
            this.b4531_SingleCycle.Cursor = System.Windows.Forms.Cursors.Default;
            this.b4531_SingleCycle.Font = new System.Drawing.Font("Arial", 8F);
            this.b4531_SingleCycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.b4531_SingleCycle.Location = new System.Drawing.Point(283, 14);
            this.b4531_SingleCycle.Name = "b4531_SingleCycle";
            this.b4531_SingleCycle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.b4531_SingleCycle.Size = new System.Drawing.Size(82, 45);
            this.b4531_SingleCycle.TabIndex = 257;
            this.b4531_SingleCycle.Text = "Single Cycle";
            this.b4531_SingleCycle.UseVisualStyleBackColor = false;
            this.b4531_SingleCycle.Click += new System.EventHandler(this.b4531_SingleCycle_Click);
            // 
            // bRegReadRaw
            // 
            this.bRegReadRaw.Location = new System.Drawing.Point(6, 173);
            this.bRegReadRaw.Name = "bRegReadRaw";
            this.bRegReadRaw.Size = new System.Drawing.Size(55, 37);
            this.bRegReadRaw.TabIndex = 308;
            this.bRegReadRaw.Text = "Read Raw";
            this.bRegReadRaw.UseVisualStyleBackColor = true;
            this.bRegReadRaw.Click += new System.EventHandler(this.bRegReadRaw_Click);
            // 
            // gConfig
            // 
            this.gConfig.Controls.Add(this.n4531_ITIME);
            this.gConfig.Controls.Add(this.labConfigTitle);
            this.gConfig.Controls.Add(this.nPSAVESKIP);
            this.gConfig.Location = new System.Drawing.Point(9, 52);
            this.gConfig.Name = "gConfig";
            this.gConfig.Size = new System.Drawing.Size(266, 64);
            this.gConfig.TabIndex = 228;
            this.gConfig.TabStop = false;
            // 
            // n4531_ITIME
            // 
            this.n4531_ITIME.DropDownHeight = 135;
            this.n4531_ITIME.FormattingEnabled = true;
            this.n4531_ITIME.IntegralHeight = false;
            this.n4531_ITIME.Items.AddRange(new object[] {
            "00 - 1x - 400 ms",
            "01 - 2x - 200 ms",
            "10 - 4x - 100 ms"});
            this.n4531_ITIME.Location = new System.Drawing.Point(132, 35);
            this.n4531_ITIME.Name = "n4531_ITIME";
            this.n4531_ITIME.Size = new System.Drawing.Size(128, 21);
            this.n4531_ITIME.TabIndex = 229;
            this.n4531_ITIME.Text = "00 - 1x - 400 ms";
            this.n4531_ITIME.SelectedIndexChanged += new System.EventHandler(this.n4531_ITIME_SelectedIndexChanged);
            // 
            // labConfigTitle
            // 
            this.labConfigTitle.BackColor = System.Drawing.Color.Transparent;
            this.labConfigTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.labConfigTitle.Font = new System.Drawing.Font("Arial", 8F);
            this.labConfigTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labConfigTitle.Location = new System.Drawing.Point(9, 13);
            this.labConfigTitle.Name = "labConfigTitle";
            this.labConfigTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labConfigTitle.Size = new System.Drawing.Size(117, 21);
            this.labConfigTitle.TabIndex = 225;
            this.labConfigTitle.Text = "CONFIG (0x1)";
            this.labConfigTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nPSAVESKIP
            // 
            this.nPSAVESKIP.AutoSize = true;
            this.nPSAVESKIP.Location = new System.Drawing.Point(12, 36);
            this.nPSAVESKIP.Name = "nPSAVESKIP";
            this.nPSAVESKIP.Size = new System.Drawing.Size(85, 17);
            this.nPSAVESKIP.TabIndex = 211;
            this.nPSAVESKIP.Text = "PSAVESKIP";
            this.nPSAVESKIP.UseVisualStyleBackColor = true;
            this.nPSAVESKIP.CheckedChanged += new System.EventHandler(this.nPSAVESKIP_CheckedChanged);
            // 
            // n4531_MODE
            // 
            this.n4531_MODE.DropDownHeight = 135;
            this.n4531_MODE.FormattingEnabled = true;
            this.n4531_MODE.IntegralHeight = false;
            this.n4531_MODE.Items.AddRange(new object[] {
            "00 - Power Down",
            "10 - Single Cycle",
            "11 - Normal"});
            this.n4531_MODE.Location = new System.Drawing.Point(141, 23);
            this.n4531_MODE.Name = "n4531_MODE";
            this.n4531_MODE.Size = new System.Drawing.Size(128, 21);
            this.n4531_MODE.TabIndex = 227;
            this.n4531_MODE.Text = "11 - Normal";
            this.n4531_MODE.SelectedIndexChanged += new System.EventHandler(this.n4531_MODE_SelectedIndexChanged);
            // 
            // gControl
            // 
            this.gControl.Controls.Add(this.labControlTitle);
            this.gControl.Location = new System.Drawing.Point(9, 10);
            this.gControl.Name = "gControl";
            this.gControl.Size = new System.Drawing.Size(266, 43);
            this.gControl.TabIndex = 226;
            this.gControl.TabStop = false;
            // 
            // labControlTitle
            // 
            this.labControlTitle.BackColor = System.Drawing.Color.Transparent;
            this.labControlTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.labControlTitle.Font = new System.Drawing.Font("Arial", 8F);
            this.labControlTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labControlTitle.Location = new System.Drawing.Point(8, 13);
            this.labControlTitle.Name = "labControlTitle";
            this.labControlTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labControlTitle.Size = new System.Drawing.Size(117, 21);
            this.labControlTitle.TabIndex = 225;
            this.labControlTitle.Text = "CONTROL (0x0)";
            this.labControlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabALSTest
            // 
            this.tabALSTest.Controls.Add(this.bLightBoxTest);
            this.tabALSTest.Controls.Add(this.bCenterPoint);
            this.tabALSTest.Controls.Add(this.bBlinkTest);
            this.tabALSTest.Controls.Add(this.bApertureTest);
            this.tabALSTest.Controls.Add(this.bPointLightTest);
            this.tabALSTest.Controls.Add(this.nAllStates);
            this.tabALSTest.Controls.Add(this.nTestATime);
            this.tabALSTest.Controls.Add(this.nRunning);
            this.tabALSTest.Controls.Add(this.bAngularTest);
            this.tabALSTest.Controls.Add(this.nLuxMeter);
            this.tabALSTest.Controls.Add(this.bLogLuxMeter);
            this.tabALSTest.Location = new System.Drawing.Point(4, 22);
            this.tabALSTest.Name = "tabALSTest";
            this.tabALSTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabALSTest.Size = new System.Drawing.Size(388, 218);
            this.tabALSTest.TabIndex = 1;
            this.tabALSTest.Text = "Test";
            this.tabALSTest.UseVisualStyleBackColor = true;
            // 
            // bLightBoxTest
            // 
            this.bLightBoxTest.BackColor = System.Drawing.SystemColors.Control;
            this.bLightBoxTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLightBoxTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bLightBoxTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLightBoxTest.Location = new System.Drawing.Point(152, 179);
            this.bLightBoxTest.Name = "bLightBoxTest";
            this.bLightBoxTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLightBoxTest.Size = new System.Drawing.Size(230, 29);
            this.bLightBoxTest.TabIndex = 321;
            this.bLightBoxTest.Text = "Light Box Test";
            this.bLightBoxTest.UseVisualStyleBackColor = false;
            this.bLightBoxTest.Click += new System.EventHandler(this.bLightBoxTest_Click);
            // 
            // bCenterPoint
            // 
            this.bCenterPoint.BackColor = System.Drawing.SystemColors.Control;
            this.bCenterPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.bCenterPoint.Font = new System.Drawing.Font("Arial", 8F);
            this.bCenterPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bCenterPoint.Location = new System.Drawing.Point(223, 40);
            this.bCenterPoint.Name = "bCenterPoint";
            this.bCenterPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bCenterPoint.Size = new System.Drawing.Size(32, 29);
            this.bCenterPoint.TabIndex = 320;
            this.bCenterPoint.Text = "Pt";
            this.bCenterPoint.UseVisualStyleBackColor = false;
            this.bCenterPoint.Click += new System.EventHandler(this.bCenterPoint_Click);
            // 
            // bBlinkTest
            // 
            this.bBlinkTest.BackColor = System.Drawing.SystemColors.Control;
            this.bBlinkTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bBlinkTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bBlinkTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bBlinkTest.Location = new System.Drawing.Point(261, 109);
            this.bBlinkTest.Name = "bBlinkTest";
            this.bBlinkTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bBlinkTest.Size = new System.Drawing.Size(121, 29);
            this.bBlinkTest.TabIndex = 319;
            this.bBlinkTest.Text = "Blink Test";
            this.bBlinkTest.UseVisualStyleBackColor = false;
            this.bBlinkTest.Click += new System.EventHandler(this.bBlinkTest_Click);
            // 
            // bApertureTest
            // 
            this.bApertureTest.BackColor = System.Drawing.SystemColors.Control;
            this.bApertureTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bApertureTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bApertureTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bApertureTest.Location = new System.Drawing.Point(261, 74);
            this.bApertureTest.Name = "bApertureTest";
            this.bApertureTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bApertureTest.Size = new System.Drawing.Size(121, 29);
            this.bApertureTest.TabIndex = 318;
            this.bApertureTest.Text = "Aperture Test";
            this.bApertureTest.UseVisualStyleBackColor = false;
            this.bApertureTest.Click += new System.EventHandler(this.bApertureTest_Click);
            // 
            // bPointLightTest
            // 
            this.bPointLightTest.BackColor = System.Drawing.SystemColors.Control;
            this.bPointLightTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bPointLightTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bPointLightTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bPointLightTest.Location = new System.Drawing.Point(261, 40);
            this.bPointLightTest.Name = "bPointLightTest";
            this.bPointLightTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bPointLightTest.Size = new System.Drawing.Size(121, 29);
            this.bPointLightTest.TabIndex = 317;
            this.bPointLightTest.Text = "Point Light Test";
            this.bPointLightTest.UseVisualStyleBackColor = false;
            this.bPointLightTest.Click += new System.EventHandler(this.bPointLightTest_Click);
            // 
            // nAllStates
            // 
            this.nAllStates.BackColor = System.Drawing.SystemColors.Control;
            this.nAllStates.Cursor = System.Windows.Forms.Cursors.Default;
            this.nAllStates.Font = new System.Drawing.Font("Arial", 8F);
            this.nAllStates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nAllStates.Location = new System.Drawing.Point(262, 7);
            this.nAllStates.Name = "nAllStates";
            this.nAllStates.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nAllStates.Size = new System.Drawing.Size(120, 29);
            this.nAllStates.TabIndex = 316;
            this.nAllStates.Text = "Do All States";
            this.nAllStates.UseVisualStyleBackColor = false;
            this.nAllStates.Click += new System.EventHandler(this.nAllStates_Click);
            // 
            // nTestATime
            // 
            this.nTestATime.AutoSize = true;
            this.nTestATime.Location = new System.Drawing.Point(19, 16);
            this.nTestATime.Name = "nTestATime";
            this.nTestATime.Size = new System.Drawing.Size(37, 13);
            this.nTestATime.TabIndex = 311;
            this.nTestATime.Text = "ATime";
            // 
            // nRunning
            // 
            this.nRunning.BackColor = System.Drawing.Color.Transparent;
            this.nRunning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nRunning.ForeColor = System.Drawing.Color.Red;
            this.nRunning.Location = new System.Drawing.Point(147, 83);
            this.nRunning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nRunning.Name = "nRunning";
            this.nRunning.Size = new System.Drawing.Size(109, 33);
            this.nRunning.TabIndex = 310;
            this.nRunning.Text = ".......";
            this.nRunning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bAngularTest
            // 
            this.bAngularTest.BackColor = System.Drawing.SystemColors.Control;
            this.bAngularTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.bAngularTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bAngularTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bAngularTest.Location = new System.Drawing.Point(262, 144);
            this.bAngularTest.Name = "bAngularTest";
            this.bAngularTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bAngularTest.Size = new System.Drawing.Size(121, 29);
            this.bAngularTest.TabIndex = 309;
            this.bAngularTest.Text = "Angular Test";
            this.bAngularTest.UseVisualStyleBackColor = false;
            this.bAngularTest.Click += new System.EventHandler(this.bAngularTest_Click);
            // 
            // nLuxMeter
            // 
            this.nLuxMeter.BackColor = System.Drawing.Color.Transparent;
            this.nLuxMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nLuxMeter.Location = new System.Drawing.Point(7, 166);
            this.nLuxMeter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nLuxMeter.Name = "nLuxMeter";
            this.nLuxMeter.Size = new System.Drawing.Size(140, 33);
            this.nLuxMeter.TabIndex = 282;
            this.nLuxMeter.Text = "00000 LUX";
            this.nLuxMeter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bLogLuxMeter
            // 
            this.bLogLuxMeter.BackColor = System.Drawing.SystemColors.Control;
            this.bLogLuxMeter.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLogLuxMeter.Font = new System.Drawing.Font("Arial", 8F);
            this.bLogLuxMeter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLogLuxMeter.Location = new System.Drawing.Point(6, 129);
            this.bLogLuxMeter.Name = "bLogLuxMeter";
            this.bLogLuxMeter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLogLuxMeter.Size = new System.Drawing.Size(141, 29);
            this.bLogLuxMeter.TabIndex = 279;
            this.bLogLuxMeter.Text = "Start Log Lux Meter";
            this.bLogLuxMeter.UseVisualStyleBackColor = false;
            this.bLogLuxMeter.Click += new System.EventHandler(this.bLogLuxMeter_Click);
            // 
            // tabOutputs
            // 
            this.tabOutputs.Controls.Add(this.tabOutput);
            this.tabOutputs.Controls.Add(this.tabOutputPlot);
            this.tabOutputs.Location = new System.Drawing.Point(401, 32);
            this.tabOutputs.Name = "tabOutputs";
            this.tabOutputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabOutputs.SelectedIndex = 0;
            this.tabOutputs.Size = new System.Drawing.Size(369, 245);
            this.tabOutputs.TabIndex = 276;
            this.tabOutputs.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.n4531_Lux);
            this.tabOutput.Controls.Add(this.gID);
            this.tabOutput.Controls.Add(this.gChannelCount);
            this.tabOutput.Location = new System.Drawing.Point(4, 22);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Size = new System.Drawing.Size(361, 219);
            this.tabOutput.TabIndex = 0;
            this.tabOutput.Text = "TSL4531";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // n4531_Lux
            // 
            this.n4531_Lux.BackColor = System.Drawing.Color.Transparent;
            this.n4531_Lux.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n4531_Lux.Location = new System.Drawing.Point(2, 130);
            this.n4531_Lux.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.n4531_Lux.Name = "n4531_Lux";
            this.n4531_Lux.Size = new System.Drawing.Size(353, 81);
            this.n4531_Lux.TabIndex = 262;
            this.n4531_Lux.Text = "00000 LUX";
            this.n4531_Lux.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gID
            // 
            this.gID.Controls.Add(this.lID);
            this.gID.Controls.Add(this.tRegID);
            this.gID.Location = new System.Drawing.Point(14, 0);
            this.gID.Name = "gID";
            this.gID.Size = new System.Drawing.Size(169, 44);
            this.gID.TabIndex = 261;
            this.gID.TabStop = false;
            // 
            // lID
            // 
            this.lID.BackColor = System.Drawing.Color.Transparent;
            this.lID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lID.Font = new System.Drawing.Font("Arial", 8F);
            this.lID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lID.Location = new System.Drawing.Point(9, 15);
            this.lID.Name = "lID";
            this.lID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lID.Size = new System.Drawing.Size(89, 21);
            this.lID.TabIndex = 258;
            this.lID.Text = "ID (0xA)";
            this.lID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tRegID
            // 
            this.tRegID.Location = new System.Drawing.Point(128, 14);
            this.tRegID.Name = "tRegID";
            this.tRegID.Size = new System.Drawing.Size(32, 20);
            this.tRegID.TabIndex = 259;
            // 
            // gChannelCount
            // 
            this.gChannelCount.Controls.Add(this.n4531Data);
            this.gChannelCount.Controls.Add(this.nDATAHIGH);
            this.gChannelCount.Controls.Add(this.l_nDATAHIGH);
            this.gChannelCount.Controls.Add(this.nDATALOW);
            this.gChannelCount.Controls.Add(this.l_nDATALOW);
            this.gChannelCount.Location = new System.Drawing.Point(13, 45);
            this.gChannelCount.Name = "gChannelCount";
            this.gChannelCount.Size = new System.Drawing.Size(239, 72);
            this.gChannelCount.TabIndex = 260;
            this.gChannelCount.TabStop = false;
            this.gChannelCount.Text = "Channel Count";
            // 
            // n4531Data
            // 
            this.n4531Data.AutoSize = true;
            this.n4531Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n4531Data.Location = new System.Drawing.Point(198, 32);
            this.n4531Data.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.n4531Data.Name = "n4531Data";
            this.n4531Data.Size = new System.Drawing.Size(14, 13);
            this.n4531Data.TabIndex = 278;
            this.n4531Data.Text = "0";
            this.n4531Data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nDATAHIGH
            // 
            this.nDATAHIGH.Location = new System.Drawing.Point(129, 40);
            this.nDATAHIGH.Name = "nDATAHIGH";
            this.nDATAHIGH.Size = new System.Drawing.Size(32, 20);
            this.nDATAHIGH.TabIndex = 256;
            this.nDATAHIGH.Text = "255";
            // 
            // l_nDATAHIGH
            // 
            this.l_nDATAHIGH.BackColor = System.Drawing.Color.Transparent;
            this.l_nDATAHIGH.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nDATAHIGH.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nDATAHIGH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nDATAHIGH.Location = new System.Drawing.Point(8, 40);
            this.l_nDATAHIGH.Name = "l_nDATAHIGH";
            this.l_nDATAHIGH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nDATAHIGH.Size = new System.Drawing.Size(118, 23);
            this.l_nDATAHIGH.TabIndex = 255;
            this.l_nDATAHIGH.Text = "DATAHIGH (0x5)";
            this.l_nDATAHIGH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nDATALOW
            // 
            this.nDATALOW.Location = new System.Drawing.Point(129, 18);
            this.nDATALOW.Name = "nDATALOW";
            this.nDATALOW.Size = new System.Drawing.Size(32, 20);
            this.nDATALOW.TabIndex = 254;
            this.nDATALOW.Text = "255";
            // 
            // l_nDATALOW
            // 
            this.l_nDATALOW.BackColor = System.Drawing.Color.Transparent;
            this.l_nDATALOW.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nDATALOW.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nDATALOW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nDATALOW.Location = new System.Drawing.Point(8, 17);
            this.l_nDATALOW.Name = "l_nDATALOW";
            this.l_nDATALOW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nDATALOW.Size = new System.Drawing.Size(118, 23);
            this.l_nDATALOW.TabIndex = 225;
            this.l_nDATALOW.Text = "DATALOW (0x4)";
            this.l_nDATALOW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabOutputPlot
            // 
            this.tabOutputPlot.Controls.Add(this.cbLuxScale);
            this.tabOutputPlot.Location = new System.Drawing.Point(4, 22);
            this.tabOutputPlot.Name = "tabOutputPlot";
            this.tabOutputPlot.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputPlot.Size = new System.Drawing.Size(361, 219);
            this.tabOutputPlot.TabIndex = 1;
            this.tabOutputPlot.Text = "Plot";
            this.tabOutputPlot.UseVisualStyleBackColor = true;
            // 
            // cbLuxScale
            // 
            this.cbLuxScale.DropDownHeight = 130;
            this.cbLuxScale.FormattingEnabled = true;
            this.cbLuxScale.IntegralHeight = false;
            this.cbLuxScale.Items.AddRange(new object[] {
            "No Lux",
            "Lux",
            "Lux*10",
            "Lux*100",
            "Lux/10",
            "Lux/100"});
            this.cbLuxScale.Location = new System.Drawing.Point(284, 3);
            this.cbLuxScale.Name = "cbLuxScale";
            this.cbLuxScale.Size = new System.Drawing.Size(74, 21);
            this.cbLuxScale.TabIndex = 178;
            this.cbLuxScale.Text = "No Lux";
            this.cbLuxScale.SelectedIndexChanged += new System.EventHandler(this.cbLuxScale_SelectedIndexChanged);
            // 
            // cbLogSamples
            // 
            this.cbLogSamples.DropDownHeight = 135;
            this.cbLogSamples.FormattingEnabled = true;
            this.cbLogSamples.IntegralHeight = false;
            this.cbLogSamples.Items.AddRange(new object[] {
            "100",
            "500",
            "2000",
            "8000",
            "32000"});
            this.cbLogSamples.Location = new System.Drawing.Point(705, 284);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.Size = new System.Drawing.Size(65, 21);
            this.cbLogSamples.TabIndex = 258;
            this.cbLogSamples.Text = "32000";
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);
            // 
            // bLED
            // 
            this.bLED.BackColor = System.Drawing.SystemColors.Control;
            this.bLED.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLED.Font = new System.Drawing.Font("Arial", 8F);
            this.bLED.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLED.Location = new System.Drawing.Point(7, 285);
            this.bLED.Name = "bLED";
            this.bLED.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLED.Size = new System.Drawing.Size(67, 25);
            this.bLED.TabIndex = 282;
            this.bLED.Text = "LED Off";
            this.bLED.UseVisualStyleBackColor = false;
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            // 
            // nComments
            // 
            this.nComments.Location = new System.Drawing.Point(207, 282);
            this.nComments.Name = "nComments";
            this.nComments.Size = new System.Drawing.Size(183, 20);
            this.nComments.TabIndex = 292;
            this.nComments.Text = ".";
            // 
            // bClearLog
            // 
            this.bClearLog.BackColor = System.Drawing.SystemColors.Control;
            this.bClearLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.bClearLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bClearLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bClearLog.Location = new System.Drawing.Point(459, 283);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bClearLog.Size = new System.Drawing.Size(53, 25);
            this.bClearLog.TabIndex = 296;
            this.bClearLog.Text = "Clear";
            this.bClearLog.UseVisualStyleBackColor = false;
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            // 
            // nTimeSpan
            // 
            this.nTimeSpan.AutoSize = true;
            this.nTimeSpan.Location = new System.Drawing.Point(621, 295);
            this.nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new System.Drawing.Size(13, 13);
            this.nTimeSpan.TabIndex = 295;
            this.nTimeSpan.Text = "0";
            // 
            // bLog
            // 
            this.bLog.BackColor = System.Drawing.SystemColors.Control;
            this.bLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.bLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bLog.Location = new System.Drawing.Point(518, 283);
            this.bLog.Name = "bLog";
            this.bLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bLog.Size = new System.Drawing.Size(45, 25);
            this.bLog.TabIndex = 293;
            this.bLog.Text = "Log";
            this.bLog.UseVisualStyleBackColor = false;
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            // 
            // nTargetInterval
            // 
            this.nTargetInterval.BackColor = System.Drawing.SystemColors.Control;
            this.nTargetInterval.Cursor = System.Windows.Forms.Cursors.Default;
            this.nTargetInterval.Font = new System.Drawing.Font("Arial", 8F);
            this.nTargetInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nTargetInterval.Location = new System.Drawing.Point(619, 7);
            this.nTargetInterval.Name = "nTargetInterval";
            this.nTargetInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nTargetInterval.Size = new System.Drawing.Size(70, 17);
            this.nTargetInterval.TabIndex = 299;
            this.nTargetInterval.Text = "16 us";
            this.nTargetInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalInterval
            // 
            this.labelTotalInterval.AutoSize = true;
            this.labelTotalInterval.Location = new System.Drawing.Point(506, 7);
            this.labelTotalInterval.Name = "labelTotalInterval";
            this.labelTotalInterval.Size = new System.Drawing.Size(81, 13);
            this.labelTotalInterval.TabIndex = 298;
            this.labelTotalInterval.Text = "Total Interval = ";
            // 
            // nActualInterval
            // 
            this.nActualInterval.BackColor = System.Drawing.SystemColors.Control;
            this.nActualInterval.Cursor = System.Windows.Forms.Cursors.Default;
            this.nActualInterval.Font = new System.Drawing.Font("Arial", 8F);
            this.nActualInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nActualInterval.Location = new System.Drawing.Point(694, 7);
            this.nActualInterval.Name = "nActualInterval";
            this.nActualInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nActualInterval.Size = new System.Drawing.Size(70, 17);
            this.nActualInterval.TabIndex = 297;
            this.nActualInterval.Text = "16 us";
            this.nActualInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nLogCount
            // 
            this.nLogCount.AutoSize = true;
            this.nLogCount.Location = new System.Drawing.Point(568, 294);
            this.nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new System.Drawing.Size(13, 13);
            this.nLogCount.TabIndex = 300;
            this.nLogCount.Text = "0";
            // 
            // nData
            // 
            this.nData.Location = new System.Drawing.Point(136, 282);
            this.nData.Name = "nData";
            this.nData.Size = new System.Drawing.Size(65, 20);
            this.nData.TabIndex = 302;
            this.nData.Text = ".";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // 
            // bStartStopLog
            // 
            this.bStartStopLog.BackColor = System.Drawing.SystemColors.Control;
            this.bStartStopLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.bStartStopLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bStartStopLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bStartStopLog.Location = new System.Drawing.Point(403, 283);
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bStartStopLog.Size = new System.Drawing.Size(53, 25);
            this.bStartStopLog.TabIndex = 303;
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.UseVisualStyleBackColor = false;
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);
            // 
            // l_nTimeSpan
            // 
            this.l_nTimeSpan.AutoSize = true;
            this.l_nTimeSpan.Location = new System.Drawing.Point(621, 280);
            this.l_nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nTimeSpan.Name = "l_nTimeSpan";
            this.l_nTimeSpan.Size = new System.Drawing.Size(71, 13);
            this.l_nTimeSpan.TabIndex = 307;
            this.l_nTimeSpan.Text = "Elapsed Time";
            // 
            // l_nLogCount
            // 
            this.l_nLogCount.AutoSize = true;
            this.l_nLogCount.Location = new System.Drawing.Point(568, 280);
            this.l_nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_nLogCount.Name = "l_nLogCount";
            this.l_nLogCount.Size = new System.Drawing.Size(35, 13);
            this.l_nLogCount.TabIndex = 306;
            this.l_nLogCount.Text = "Count";
            // 
            // cTSL4531_FORM
            // 
            this.ClientSize = new System.Drawing.Size(777, 314);
            this.Controls.Add(this.l_nTimeSpan);
            this.Controls.Add(this.l_nLogCount);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.labelTotalInterval);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.cbLogSamples);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.labOutputLabel);
            this.Controls.Add(this.labInputLabel);
            this.Controls.Add(this.tabOutputs);
            this.Controls.Add(this.tabInputs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 160);
            this.Name = "cTSL4531_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TSL4531";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTSL4531_FORM_FormClosed);
            this.tabInputs.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabInputRegister.PerformLayout();
            this.gConfig.ResumeLayout(false);
            this.gConfig.PerformLayout();
            this.gControl.ResumeLayout(false);
            this.tabALSTest.ResumeLayout(false);
            this.tabALSTest.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.gID.ResumeLayout(false);
            this.gID.PerformLayout();
            this.gChannelCount.ResumeLayout(false);
            this.gChannelCount.PerformLayout();
            this.tabOutputPlot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
		
        /// <summary>
        /// Multiplier applied to lux before it goes into the plot wave. Check_Lux_Scale sets it
        /// from cbLuxScale to one of 1, 10, 100, 0.1 or 0.01.
        /// </summary>
        private double m_Plot_Lux_Scale = 1;
		
        /// <summary>
        /// Time of the previous tick, read and replaced by Do_Interval.
        /// </summary>
        private DateTime m_Last_Time = System.DateTime.Now;
		
		private cTSL4531_App mTSL4531_Sensor;
        private cUtilities m_Util;


        /// <summary>
        /// Index of the next log slot, and so also the count of logged samples. Do_Plot,
        /// Update_Plot_Data, Do_Tests, Save_Log_Data and every test routine read or advance it.
        /// </summary>
        public int m_Log_Ptr = 0;
        private bool m_Log_Enable = false;
        /// <summary>
        /// Tick counter used by the spot and aperture tests to act only on every fourth or fifth
        /// tick. Reset_Log sets it back to 0.
        /// </summary>
        private int m_SkipCount = 0;
		
 #region Plotting Stuff		
	    private cDraw_Scope m_Scope;
        private Bitmap m_OffScreenPlotBM;
        private Graphics m_PlotScreen;
        /// <summary>
        /// Wave handle from Gen_Add_Blank_Wave; every plot call passes it back to m_Scope.
        /// </summary>
        private int m_Plot_Lux_Wave;
#endregion

        /// <summary>
        /// While true, Do_Log moves the sensor to its next ATime state after every fifth logged
        /// sample.
        /// </summary>
        private bool m_Inc_All_States = false;

        private lanvoVel.APIStructures.Demo_sFlags mDemo_Flags;
        private bool m_Monitor_Spot_Test = false;
        private cMonitor2 Monitor2;
        private Bitmap m_OffScreenMonitor = null;

        /// <summary>
        /// Lux meter readings indexed by m_Log_Ptr, so column i pairs with sensor sample i. It is
        /// allocated with 32000 slots only in Init_Tests.
        /// </summary>
        private double[] LuxMeter_Log;
        private bool m_Log_LuxMeter = false;
        private cLux_Meter m_Lux_Meter;

        private int m_SquareX = 0;
        private int m_SquareY = 0;
        /// <summary>
        /// Half-width of the spot grid: spot coordinates run from -m_Square_Size to +m_Square_Size.
        /// </summary>
        private int m_Square_Size = 200;
        /// <summary>
        /// Set in Init_Tests to m_Square_Size / 5, giving 200 / 5 = 40. It is the painted spot size
        /// and the aperture test's starting diameter.
        /// </summary>
        private int m_Spot_Size = 0;
        /// <summary>
        /// Grid step for the spot test, equal to m_Spot_Size (40), so each row and column has 11
        /// positions from -200 to 200.
        /// </summary>
        private int m_Inc_Size = 0;

        /// <summary>
        /// Current spot position for the spot and aperture tests.
        /// </summary>
        private int m_MX;
        private int m_MY;



        private bool m_Angular_Test = false;
        private int m_Angle = 0;
        private bool m_Aperture_Test = false;

        /// <summary>
        /// Spot diameter painted by the aperture test, grown by m_Spot_Size per sample.
        /// </summary>
        private int m_Diameter;

        /// <summary>
        /// Blink test state: m_Blink_On tracks whether the screen is white, m_Blinks is the white
        /// phases per interval level, and m_Blink_Count counts down within a level.
        /// </summary>
        private bool m_Blink_Test = false;
        private bool m_Blink_On = false;
        private int m_Blinks = 2;
        private int m_Blink_Count = 0;




        /// <summary>
        /// One space-separated string of lux values per finished spot-test row, appended to the CSV
        /// by Log_Spot.
        /// </summary>
        private ArrayList Spot_Array_Lux;
        private string m_LuxLine;

        private bool m_LightBox_Test = false;
        /// <summary>
        /// Step index passed to m_Util.Light_Box_Text to get the label for the current light box
        /// setting.
        /// </summary>
        private int m_LightBox = 0;

        /// <summary>
        /// Order matters here. The sensor object must exist before InitializeComponent wires
        /// handlers that use it. HID init and the device ID must be set before Get_ID. Init_4531
        /// must run before Reset_Timer, whose interval comes from the sensor's settings. Init_Plot
        /// needs the designer controls. Without the test flag, Init_Tests is skipped and Monitor2,
        /// m_Lux_Meter and LuxMeter_Log stay null.
        /// </summary>
        public cTSL4531_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
		{

            mDemo_Flags = flags;
			//'This call is required by the Windows Form Designer.
            mTSL4531_Sensor = new cTSL4531_App();
            m_Util = new cUtilities();

            InitializeComponent();
			
			//'Add any initialization after the InitializeComponent() call
	        this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            mTSL4531_Sensor.MB2_API.Init_HID(evm_id);
            mTSL4531_Sensor.MB2_API.Set_Device_ID(device_id);
            mTSL4531_Sensor.Device.ID = mTSL4531_Sensor.Get_ID();

			// The port is shown in the label only when it is not 1.
			if(device_id.Port!=1)
				labInputLabel.Text = "Input (Port " + device_id.Port.ToString() + ")";
			
			nPartName.Text = mTSL4531_Sensor.MB2_API.Active_Device.PartName;
			
			// Passing false turns the LED off and sets the button text to "LED On", which
			// bLED_Click then reads as the next action.
			LED_On(false);
			
			Init_4531();
			Reset_Timer();
            
            
            mTSL4531_Sensor.m_LogStart = DateTime.Now;
			Init_Plot();

            Do_Demo_Flags();

            if(flags.Test_Tabs_Enabled) Init_Tests();

		}

        /// <summary>
        /// Seeds nData with the sequence number and forwards the debug flag to the sensor. When
        /// test tabs are off, it disposes the test tab and the raw-read controls.
        /// </summary>
        private void Do_Demo_Flags()
        {
            nData.Text = mDemo_Flags.Seq_Num.ToString();

            mTSL4531_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL4531_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            if (!mDemo_Flags.Test_Tabs_Enabled)
            {
                this.tabALSTest.Dispose();
                this.bRegReadRaw.Dispose();
                this.tRegReadRaw.Dispose();
            }
        }
		
		private void Init_Plot()
		{
		     
            // Called on the plot tab before a Graphics is taken from it with CreateGraphics.
            tabOutputPlot.Create_Handles();
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            // The bitmap's width sets both the x scale and the number of plot columns. Sample
            // indices wrap onto it modulo this width.
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);
             
            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);
            			
			// The y axis is fixed at 0 to 1024, so scaled lux outside that range falls off the
			// plot; cbLuxScale exists to bring it back into view.
			m_Scope.Set_Scale(0,  m_OffScreenPlotBM.Width, 0, 1024);
			m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_OffScreenPlotBM.Width);
			m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
			
			// Applies the initial cbLuxScale state so that m_Plot_Lux_Scale and the wave's
			// visibility are set before the first plot.
			Check_Lux_Scale();
			
		}
		
		
		/// <summary>
		/// Sets the tick period to the sensor's total cycle time, truncated to whole milliseconds;
		/// for example 400.9 gives 400. The settings handlers call it again after any change that
		/// alters timing.
		/// </summary>
		private void Reset_Timer()
		{
			double dTime = mTSL4531_Sensor.Get_Total_Time();		
			timer1.Interval = (int) dTime;
			nTargetInterval.Text = dTime.ToString("F2") + " ms";
			timer1.Enabled = true;
			
		}
		
		 
		
		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
		    
		    // Kept off for the whole tick so that no new tick can start while this one runs, for
		    // example while a message box pumps messages. Every path except the error return turns
		    // it back on.
		    timer1.Enabled = false;
			
		    
		    Do_Interval();
			
		    // Refreshes mTSL4531_Sensor.Device, which the display, plot, tests and log all read
		    // afterwards.
		    mTSL4531_Sensor.Poll_All();
			
		    // On a device error this closes the form and ends the tick with the timer left off.
		    if (!Check_No_Error()) return;
			
			// Only the visible output tab is redrawn; the plot tab catches up through
			// Update_Plot_Data when it is selected.
			if(tabOutput.Visible) Do_Display_All();
			if(tabOutputPlot.Visible) Do_Plot();

          
            // Do_Tests stores the lux meter reading at LuxMeter_Log[m_Log_Ptr] before Do_Log
            // advances the pointer, so both values land on the same sample index.
            Do_Tests();
            Do_Log();
			
			 timer1.Enabled = true;
		}

        /// <summary>
        /// Returns false and closes the form when the sensor reports an error.
        /// </summary>
        public bool Check_No_Error()
        {
            if (!mTSL4531_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }
            else return true;

        }

		
		/// <summary>
		/// Compares only the Millisecond fields of the two timestamps and takes their absolute
		/// difference, so the shown value is between 0 and 999. For example, 120 and 520 give 400
		/// ms.
		/// </summary>
		public void Do_Interval()
		{
			
			int last = m_Last_Time.Millisecond;
			int current = System.DateTime.Now.Millisecond;
			int diff;
			
			if(last > current) diff = last - current;
			else diff = current - last;
			
			 nActualInterval.Text = diff.ToString() + " ms";

            m_Last_Time = System.DateTime.Now;
		}

        /// <summary>
        /// Needs at least two samples. It plots sample m_Log_Ptr-1 at column m_Log_Ptr % width;
        /// with a width of 361 and m_Log_Ptr at 400, sample 399 goes to column 39. It then paints
        /// the off-screen bitmap onto the tab.
        /// </summary>
        public void Do_Plot()
		{
			if(m_Log_Ptr < 2)
			{
				return;
			}

            int i = m_Log_Ptr % m_OffScreenPlotBM.Width;
			double val = mTSL4531_Sensor.m_LogData[m_Log_Ptr-1].Lux;
			m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, val * m_Plot_Lux_Scale);

            m_Scope.Paint();
            m_PlotScreen.DrawImage(m_OffScreenPlotBM, 0, 0);
		}

        public void Do_Log()
		{
			// When logging is stopped the pointer does not move, so Do_Plot keeps redrawing the
			// same point.
			if(!m_Log_Enable)return ;
			
            bool b = mTSL4531_Sensor.Log_Data(m_Log_Ptr,nData.Text, nComments.Text, "Log");
            // A false return from Log_Data rewinds the log through Reset_Log, which keeps the
            // current enable state, and this sample is not counted.
            if (!b)
            {
                Reset_Log();
                return;
            }

            TimeSpan span = System.DateTime.Now - mTSL4531_Sensor.m_LogStart;
            
            nTimeSpan.Text = span.TotalMinutes.ToString("F3") + " Minutes";


			
			// Checked before the increment, so with the pointer at 4, 9, 14 and so on, the state
			// changes after every five samples.
			if(m_Inc_All_States)if(m_Log_Ptr % 5 == 4) Next_State();
			
			m_Log_Ptr++;
            nLogCount.Text = m_Log_Ptr.ToString();
		}
		
		 
		
		private void tabInputsChanged(System.Object sender, System.EventArgs e)
		{

          
			if(tabALSTest.Visible)
			{
				Update_States_Display();
			}
			
		}
		
		/// <summary>
		/// Shows the sensor's ALS_Time_us value divided by 1000.
		/// </summary>
		private void Update_States_Display()
		{
			nTestATime.Text = "ATime " + (mTSL4531_Sensor.Device.ALS_Time_us /1000).ToString();
		}
		

		private void tabOutputsChanged(System.Object sender, System.EventArgs e)
		{
           
			if(tabOutputPlot.Visible)
			{
				Update_Plot_Data();
			}			
		}

        /// <summary>
        /// Rebuilds the whole wave when the plot tab is shown, because Do_Plot only runs while that
        /// tab is visible. When the log is longer than the bitmap, j runs from m_Log_Ptr-1 down to
        /// m_Log_Ptr-width-1 and sample j goes to column j % width.
        /// </summary>
        private void Update_Plot_Data()
		{
			int last = m_OffScreenPlotBM.Width;
			
			if(m_Log_Ptr > last)
			{
                int i;
                for (int j = m_Log_Ptr - 1; j > m_Log_Ptr - last - 2; j--)
				{
                    i = j % m_OffScreenPlotBM.Width;
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, mTSL4531_Sensor.m_LogData[j].Lux * m_Plot_Lux_Scale);
                }
			}
			else
			{
                // While the log is shorter than the bitmap, sample i maps straight to column i.
                // As in Do_Plot, these points are multiplied by m_Plot_Lux_Scale.
                for (int i = 0; i < m_Log_Ptr; i++)
                    m_Scope.Replace_Point_Wave(m_Plot_Lux_Wave, i, mTSL4531_Sensor.m_LogData[i].Lux * m_Plot_Lux_Scale);
			}
			
		}

        /// <summary>
        /// Matches the designer defaults (1x, Normal mode, PSAVESKIP unchecked), so the controls
        /// show the state the sensor starts in.
        /// </summary>
        private void Init_4531()
		{
			tabInputs.Visible = true;
			tabOutputs.Visible = true;

            mTSL4531_Sensor.Set_ALS_xTime(1);
			
			mTSL4531_Sensor.Enable_On();  
			mTSL4531_Sensor.Set_PowerSaveSkip(false);
			
		
		}
		
		/// <summary>
		/// Lux is the raw count times ALS_xTime; for example, 300 counts at 2x shows "600Lux". The
		/// two register boxes split the 16-bit count into bytes, so 0x1234 shows x12 high and x34
		/// low.
		/// </summary>
		private void Do_Display_All()
		{
            ushort data = mTSL4531_Sensor.Device.Data;

            n4531Data.Text = data.ToString();
            n4531_Lux.Text = (data * mTSL4531_Sensor.Device.ALS_xTime).ToString() + "Lux";

            nDATAHIGH.Text = "x" + (data >> 8).ToString("x2");
            nDATALOW.Text = "x" + (data & 0xff).ToString("x2");
            tRegID.Text = "x" + mTSL4531_Sensor.Device.ID.ToString("x2");
			
		}

        /// <summary>
        /// Index 0 powers the sensor down and 1 runs a single cycle; any other index, including -1,
        /// enables normal mode. The timer period is left unchanged.
        /// </summary>
        private void n4531_MODE_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			int sel = n4531_MODE.SelectedIndex;
            if (sel == 0) mTSL4531_Sensor.Disable_Off();
			else if(sel == 1)mTSL4531_Sensor.Single_Cycle();
			else mTSL4531_Sensor.Enable_On();
		}
		
		private void n4531_ITIME_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Index 0 selects 1x and 1 selects 2x; anything else, including -1, selects 4x.
			// Reset_Timer follows because the cycle time depends on this choice.
			int sel = n4531_ITIME.SelectedIndex;

            if (sel == 0) mTSL4531_Sensor.Set_ALS_xTime(1);
			else if(sel == 1) mTSL4531_Sensor.Set_ALS_xTime(2);
            else mTSL4531_Sensor.Set_ALS_xTime(4);
				
				
			Reset_Timer();
			
		}
		
		private void nPSAVESKIP_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			bool enable = nPSAVESKIP.Checked;
            // Power-save skip changes the sensor's total time, so the timer period is recomputed.
            mTSL4531_Sensor.Set_PowerSaveSkip(enable);
			Reset_Timer();
		}

        private void b4531_SingleCycle_Click(System.Object sender, System.EventArgs e)
		{
            mTSL4531_Sensor.Single_Cycle();
			// When the index actually changes, setting it fires n4531_MODE_SelectedIndexChanged,
			// which calls Single_Cycle again.
			n4531_MODE.SelectedIndex = 1;
            Reset_Timer();
		}
		
		/// <summary>
		/// Maps lux onto a gray level from 142 to 255. Lux below 5 is clamped, so 5 gives 18 ×
		/// log10(5) ≈ 12.58, times 3 plus 105 ≈ 142. The cap of 50 is reached near 600 lux, giving
		/// 50 × 3 + 105 = 255.
		/// </summary>
		public void Adjust_Background(double lux)
		{
			if(lux < 5)lux = 5;			
			lux = 18 * System.Math.Log10(lux);			
			if(lux > 50)lux = 50;
						
			lux *= 3;
			
			lux = lux + 105;
			
			n4531_Lux.BackColor = Set_Gray((uint) lux);
			
		}		
		
		/// <summary>
		/// Copies the low byte of l into all three color channels with full alpha; for example, 200
		/// gives 0xFFC8C8C8. Bits above the low byte are dropped.
		/// </summary>
		public System.Drawing.Color Set_Gray(uint l)
		{
			uint c;
			uint r=0, g=0,b=0, alpha=0XFF000000;
			
			c = (uint) l & 0xff;
			b = (uint)((l<<8) & 0xff00);
			r = (uint)((l<<16) & 0xff0000);
			
			alpha = alpha | r | b | c;
			
			return System.Drawing.Color.FromArgb((int) alpha);		
			
		}
		
		private void bLog_Click(System.Object sender, System.EventArgs e)
		{
            Save_Log_Data("Log");
			
			
		}
		
        private void Save_Log_Data(string test)
		{

            // Paused while the file is written and turned back on at the end, so a save made
            // during a tick leaves the timer running.
            timer1.Enabled = false;	
			
			ArrayList sa = new ArrayList(); 
			
			// Builds a header row plus one row per logged sample into sa.
			mTSL4531_Sensor.Data_to_Text(m_Log_Ptr, ref sa);
			
			// Adds the lux meter column only while the meter is running.
			if(m_Log_LuxMeter) Add_LuxMeter(m_Log_Ptr, ref sa);

            string comment_2 = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string data_2 = m_Util.ReplaceInvalidFileNameChars(nData.Text);

            // The file name is part name, data, comment and test type joined by underscores, with
            // characters invalid in file names replaced in the two user-entered fields.
            string fname = mTSL4531_Sensor.Get_PartName() + "_" + data_2 + "_" + comment_2 + "_" + test;
            m_Util.Print_String_Array_CSV(fname, sa);
			
			if(m_Log_Ptr >= mTSL4531_Sensor.LOGMAX)
			{
				Reset_Log();
			}
			
			timer1.Enabled = true;
		}
		
		/// <summary>
		/// Row 0 is the header and rows 1 to count receive LuxMeter_Log[0] to [count-1]. sa must
		/// therefore already hold at least count+1 rows.
		/// </summary>
		private void Add_LuxMeter(int count, ref ArrayList str)
		{
			str[0] += ",LuxMeter";
			
			for(int i=0; i<count; i++)str[i+1] += "," + LuxMeter_Log[i].ToString();
			
		}
		
        private void cbLogSamples_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            // cbLogSamples.Text must be an integer string, since Convert.ToInt32 throws a
            // FormatException otherwise. The log is rewound when the new maximum is already
            // reached.
            mTSL4531_Sensor.userLogMax = System.Convert.ToInt32(cbLogSamples.Text);
            if (m_Log_Ptr >= mTSL4531_Sensor.userLogMax)
				Reset_Log();
		}

        private void bStartStopLog_Click(System.Object sender, System.EventArgs e)
		{
			m_Log_Enable = !m_Log_Enable;
			UpdateStartStopButton();
		}
		
		private void UpdateStartStopButton()
		{
			if(m_Log_Enable)bStartStopLog.Text = "Stop";
			else bStartStopLog.Text = "Start";
		}
		
		private void bClearLog_Click(System.Object sender, System.EventArgs e)
		{
			// Clears the log but keeps logging running or stopped as it was.
			Reset_Log(m_Log_Enable);
		}
		
        private void Reset_Log()
		{
			
			Reset_Log(m_Log_Enable);
		}
		
        /// <summary>
        /// Rewinds everything tied to m_Log_Ptr: the plot waves, the skip counter, the count label
        /// and the elapsed-time start. It then sets the logging state and refreshes the Start/Stop
        /// button.
        /// </summary>
        private void Reset_Log(bool enable)
		{
			m_Scope.Clear_All_Waves();	
			m_Log_Ptr = 0;
			m_SkipCount = 0;
			nLogCount.Text = m_Log_Ptr.ToString();
            mTSL4531_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;

			UpdateStartStopButton();
		}

        private void cbLuxScale_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Check_Lux_Scale();
		}
		
		/// <summary>
		/// Index 0 hides the wave. Indexes 1 to 4 give scales of 1, 10, 100 and 0.1, and any other
		/// index, including -1, gives 0.01.
		/// </summary>
		private void Check_Lux_Scale()
		{
			int i = cbLuxScale.SelectedIndex;
				
				if(i == 0) // NO LUX
				{
					m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
				}
				else
				{
					m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
					
					if(i == 1) m_Plot_Lux_Scale = 1;
					else if(i == 2) m_Plot_Lux_Scale = 10;
					else if(i == 3) m_Plot_Lux_Scale = 100;
					else if(i == 4) m_Plot_Lux_Scale = .1;
					else m_Plot_Lux_Scale = .01;
				
				
				}
		}

        private void bLED_Click(System.Object sender, System.EventArgs e)
		{
			// The button shows the next action, so the text "LED On" means the LED is off and this
			// click turns it on.
			LED_On(bLED.Text == "LED On");
		}
		
		private void LED_On(bool state)
		{
			if(!state)
			{
				bLED.Text = "LED On";
				mTSL4531_Sensor.LedState(false);
			}
			else
			{
				bLED.Text = "LED Off";
				 mTSL4531_Sensor.LedState(true);
			}
			
		}
		

        private void nAllStates_Click(System.Object sender, System.EventArgs e)
		{
			// Stopping ends the sequence and logging but leaves the lux meter running.
			if(m_Inc_All_States)
			{
				nAllStates.Text = "Do All States";
				m_Inc_All_States = false;
				m_Log_Enable = false;
			}
			else
			{
				// The sequence starts only if the lux meter starts, because Do_Tests logs its
				// readings alongside each sample.
				if(!Start_LuxMeter())return ;
				
				m_Inc_All_States = true;
				nAllStates.Text = "Stop All States";
				nRunning.Text = "Running";
				m_Log_Enable = true;
				
				// Called with true here and with false from Next_State, which treats a true result
				// as the end of the sequence.
				mTSL4531_Sensor.Next_ATime(true);
				
				Update_States_Display();
			}
		}

        private bool Start_LuxMeter()
		{
			// Shows a message box and returns false when the meter fails to start; the caller then
			// abandons its test.
			m_Log_LuxMeter = m_Lux_Meter.Start();
			if(m_Log_LuxMeter) bLogLuxMeter.Text = "Stop Lux Meter";
			else
			{
				MessageBox.Show("Lux Meter didn't start");
				return false;
			}
			return true;
		}
		
        private void Next_State()
		{
            // A true result ends the sequence and stops logging. Either way, the ATime label and
            // the tick period are refreshed for the sensor's new state.
            if (mTSL4531_Sensor.Next_ATime(false))
			{
				nAllStates.Text = "Do All States";
				m_Inc_All_States = false;
				nRunning.Text = ".......";
				m_Log_Enable = false;
			}
			
			
			Update_States_Display();
			Reset_Timer();
		}

        private void Init_Tests()
		{
			Monitor2 = new cMonitor2();
			m_Lux_Meter = new cLux_Meter();
			LuxMeter_Log = new double[32000];
			Monitor2.InitMonitor2(ref m_OffScreenMonitor);
			// Copies the monitor into the off-screen bitmap only when a second monitor exists.
			if(Monitor2.Exists)Monitor2.BitBlt(m_OffScreenMonitor);
			Spot_Array_Lux = new ArrayList();
			m_Spot_Size = m_Square_Size/5;
			m_Inc_Size = m_Spot_Size;
		}
		
        private void Do_Tests()
		{
			
			// Runs on every tick, even while logging is stopped; the value at the current index is
			// then overwritten until the pointer moves.
			if(m_Log_LuxMeter)
			{
                LuxMeter_Log[m_Log_Ptr] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Ptr].ToString() + " Lux";				
			}
			
			if(m_Monitor_Spot_Test)Do_Monitor_Spot_Test();
			
			if(m_Aperture_Test)Do_Aperture_Test();
			
		}
		
		/// <summary>
		/// Resets every test flag, stops timer2 and turns the LED off. The lux meter and its
		/// logging state are left as they are.
		/// </summary>
		private void Clear_All_Tests()
		{
			m_Blink_Test = false;
			m_Blink_On = false;
			m_Blinks = 2;
			m_Blink_Count = 0;
			m_Monitor_Spot_Test = false;
			m_Inc_All_States = false;
			m_Aperture_Test = false;
			m_Angular_Test = false;
			timer2.Enabled = false;
			nRunning.Text = ".....";
			mTSL4531_Sensor.LedState(false);

			m_LightBox_Test = false;
		}
		
        private void bLogLuxMeter_Click(System.Object sender, System.EventArgs e)
		{
			if(m_Log_LuxMeter)
			{
				m_Log_LuxMeter = false;
				m_Lux_Meter.Stop();
				bLogLuxMeter.Text = "Start Lux Meter";
			}
			else
			{
				m_Log_LuxMeter = m_Lux_Meter.Start();
				if(!m_Log_LuxMeter)return;
				bLogLuxMeter.Text = "Stop Lux Meter";
			}
			
		}
		
		private void bCenterPoint_Click(System.Object sender, System.EventArgs e)
		{			
			Clear_All_Tests();
            // Sets 400 ms before the spot is painted at the origin, sized to the monitor height.
            mTSL4531_Sensor.Set_ALS_Time_ms(400);
			Update_States_Display();
			if(Monitor2.Exists)Monitor2.Paint_Spot(0, 0, Monitor2.Monitor2.Height, m_Square_Size, ref m_OffScreenMonitor);
            else MessageBox.Show("Monitor not available");
		}
		
        private void bPointLightTest_Click(System.Object sender, System.EventArgs e)
		{
			if(!Monitor2.Exists)
			{
				Clear_All_Tests();
			}
			else
			{
				Clear_All_Tests();
                m_Monitor_Spot_Test = true;
				nRunning.Text = "Running";
				// The scan starts at the top-left grid corner, (-200, -200). Logging is switched
				// off because the spot test writes its own samples.
				m_MX = 0-m_Square_Size;
				m_MY = 0-m_Square_Size;
				nData.Text = m_MX.ToString() + " " + m_MY.ToString();
				Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
				m_LuxLine = "";
				Spot_Array_Lux.Clear();
				Reset_Log(false);
				
			}
			
		}
		
        private void Do_Monitor_Spot_Test()
		{
			if(!Monitor2.Exists)
			{
				m_Monitor_Spot_Test = false;
				return;
			}
			
            // Post-increment lets values 0, 1 and 2 return early, so a sample is taken on every
            // fourth tick.
            if (m_SkipCount++ < 3) return;
			m_SkipCount = 0;
			
			nData.Text = m_MX.ToString() + " " + m_MY.ToString();
			 
			
            mTSL4531_Sensor.Log_Data(m_Log_Ptr++, nData.Text, nComments.Text, "Monitor_Spot_Test");
			
            double lux = mTSL4531_Sensor.Device.Lux;
			m_LuxLine += lux.ToString("F3") + " ";

            // Stepping by 40 from -200 gives 11 samples per row. When X passes 200 the row string
            // is stored and Y moves down, so a full scan is 11 × 11 = 121 samples.
            m_MX += m_Inc_Size;
            if (m_MX > m_Square_Size)
			{
				m_MX = 0 - m_Square_Size;
				m_MY += m_Inc_Size;
				nRunning.Text = m_MY.ToString();
				
				Spot_Array_Lux.Add(m_LuxLine);
				m_LuxLine = "";
			}
			
			// After the last row the spot returns to the center and the rows are written out
			// through Log_Spot.
			if(m_MY > m_Square_Size)
			{
				m_Monitor_Spot_Test = false;
				m_MY = 0;
				m_MX = 0;
				
				Log_Spot("Spot_Test");
				
			}
			
			Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
			
		}
		
        private void Log_Spot(string test)
		{

            // Pauses the tick loop while writing, as Save_Log_Data does. The spot rows follow the
            // sample rows, and the file name uses only the part name and test name.
            timer1.Enabled = false;
			
			ArrayList sa = new ArrayList(); 
			
            mTSL4531_Sensor.Data_to_Text(test, m_Log_Ptr, ref sa);
			for(int i=0;i<Spot_Array_Lux.Count;i++)
				sa.Add(Spot_Array_Lux[i]);
			
            string fname = mTSL4531_Sensor.Get_PartName() + "_" + test;

            m_Util.Print_String_Array_CSV(fname, sa);
			
            // Once the user maximum is reached, the log is rewound with logging enabled.
            if (m_Log_Ptr >= mTSL4531_Sensor.userLogMax)
			{
				Reset_Log(true);
			}
			
			timer1.Enabled = true;
		}
		
        private void bAngularTest_Click(System.Object sender, System.EventArgs e)
		{
			
			
			// The first click arms the test at -90 degrees. Each later click logs one sample at
			// the angle shown, then asks for the next.
			if(m_Angular_Test)
			{
				Do_Angular_Test();
				
				return;
			}
			
			Clear_All_Tests();
			
			m_Angular_Test = true;

            Reset_Log(false);
			
			m_Angle = -90;
			
			bAngularTest.Text = "Set to " + m_Angle.ToString() + "deg";
			nData.Text = m_Angle.ToString();
			nRunning.Text = "Running";

		}
		
        private void Do_Angular_Test()
		{
			
            mTSL4531_Sensor.Log_Data(m_Log_Ptr++, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Ptr.ToString();
			 
			
			// Steps of 5 from -90 to 90 give 37 samples before the log is saved.
			m_Angle = m_Angle + 5;
			
			if(m_Angle > 90)
			{
				m_Angular_Test = false;
				nRunning.Text = ".....";
				bAngularTest.Text = "Angular Test";

                Save_Log_Data("Angular Test");
				
				return;
			}
			
			bAngularTest.Text = "Set to " + m_Angle.ToString() + " Deg";
			nData.Text = m_Angle.ToString();
			
		}
		
		
        private void bApertureTest_Click(System.Object sender, System.EventArgs e)
		{
			if(!Monitor2.Exists)
			{
				Clear_All_Tests();
				
			}
			else
			{
				Clear_All_Tests();
				
				m_Aperture_Test = true;

				// The first aperture sample uses the base spot size, 40.
				m_Diameter = m_Spot_Size;
				
				m_MX = 0;
				m_MY = 0;
				Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
				
				Reset_Log(false);
				
				nRunning.Text = "Running";
				
			}			
		}
		
        private void Do_Aperture_Test()
		{
			
            // Values 0 to 3 return early, so a sample is taken on every fifth tick.
            if (m_SkipCount++ < 4) return;
			m_SkipCount = 0;
			
			nData.Text = m_Diameter.ToString();

            mTSL4531_Sensor.Log_Data(m_Log_Ptr++, nData.Text, nComments.Text, "Aperture_Test");
			
			// The diameter grows by one spot size each sample until it reaches the monitor height.
			// The Paint_Spot calls here pass m_Diameter as the spot size.
			m_Diameter = m_Diameter + m_Spot_Size;
			
			// With a monitor 1080 pixels high, samples are taken at 40, 80, up to 1040 (26 in
			// all). The spot then resets to 40 and the log is saved.
			if(m_Diameter >= Monitor2.Monitor2.Height)
			{
				m_Aperture_Test = false;
				m_Diameter = m_Spot_Size;
				Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
				Save_Log_Data("Aperture_Test");
				
			}
			else Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
		}
		
        private void bBlinkTest_Click(System.Object sender, System.EventArgs e)
		{
            // Clicking while the test runs forces the next step: the count is zeroed and the
            // screen treated as dark, so Next_Blink_Test turns it white and drops to the next
            // interval level.
            if (m_Blink_Test)
            {
                m_Blink_Count = 0;
                m_Blink_On = false;
                Next_Blink_Test();
                return;
            }
			
			Clear_All_Tests();
			m_Blink_Test = true;
			
			Blink_Screen(true);
			// Logging is enabled here, so the tick loop records samples during the blinks.
			Reset_Log(true);
			timer2.Interval = 3200;
			nData.Text = timer2.Interval.ToString();
			timer2.Enabled = true;
            m_Blink_On = true;
            m_Blinks = 1;
            m_Blink_Count = m_Blinks;
			nRunning.Text = "Running";
		}
		
		
        private void timer2_Tick_1(System.Object sender, System.EventArgs e)
		{
			Next_Blink_Test();
		}
		
        /// <summary>
        /// Each timer2 tick toggles the screen. After m_Blink_Count white phases the interval
        /// halves and the blink count doubles: 3200, 1600, 800 and so on down to 25, then 12. At 12
        /// the test ends and saves, returning true.
        /// </summary>
        private bool Next_Blink_Test()
		{
			if(m_Blink_On)
			{
				m_Blink_On = false;
				Blink_Screen(false);
				return false;
			}
			else
			{
				m_Blink_On = true;
				Blink_Screen(true);
				
				m_Blink_Count--;
				if(m_Blink_Count > 0)return false;
				
				timer2.Interval = timer2.Interval/2;
				
                nData.Text = timer2.Interval.ToString() + " On";
				
				m_Blinks = m_Blinks * 2;
				m_Blink_Count = m_Blinks;
				
				if(timer2.Interval < 25)
				{
					timer2.Enabled = false;
					m_Blink_Test = false;
					m_Blink_Count = 0;
					Save_Log_Data("Blink_Test");
					return true;
				}
			}
			return false;
		}
		
        /// <summary>
        /// Colors both the second monitor's window and the button, so the button mirrors the screen
        /// state.
        /// </summary>
        private void Blink_Screen(bool white)
		{
			
			if(white)
			{
				 Monitor2.Monitor2.BackColor = System.Drawing.Color.White;
				 bBlinkTest.BackColor = System.Drawing.Color.White;
                 nData.Text = timer2.Interval.ToString() + " On";			}
			else
			{
				Monitor2.Monitor2.BackColor = System.Drawing.Color.Black;
				bBlinkTest.BackColor = System.Drawing.Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
			}
			
		}
		
        private void bLightBoxTest_Click(System.Object sender, System.EventArgs e)
		{
			// Runs on every click, including clicks that step a running test, and nothing else
			// happens if the meter fails to start.
			if(!Start_LuxMeter())return ;

            if (m_LightBox_Test)
            {
                Do_LightBox_Test();
                return;
            }

            Clear_All_Tests();

            m_LightBox_Test = true;

            Reset_Log(false);

            m_LightBox = 0;

            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);

            nData.Text = m_LightBox.ToString();

            nRunning.Text = "Running";
		}
		
        private void Do_LightBox_Test()
		{


            // The button's current label is logged as the comment, so each sample records which
            // light box setting it was taken at.
            mTSL4531_Sensor.Log_Data(m_Log_Ptr++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
			nLogCount.Text = m_Log_Ptr.ToString();
					
			m_LightBox++;

            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);

            nData.Text = m_LightBox.ToString();

            // The test ends when the label for the new step equals the label Light_Box_Text gives
            // for -1.
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
			{
				m_LightBox_Test = false;
				nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
				
				return;
			}
			
		}

        private void bRegReadRaw_Click(object sender, EventArgs e)
        {
            // The buffer holds 65 bytes, but only the first 32 are read and shown.
            byte[] sdata = new byte[64 + 1];
            
            tRegReadRaw.Text = "";
            
            mTSL4531_Sensor.HAL_I2C_ReadRegBytes(0x00, 32, sdata);

            for (int i = 0; i < 32; i++)
            {
                tRegReadRaw.Text += sdata[i].ToString("X2") + " ";
                // Adds a line break after the 16th byte so the dump shows as two rows of 16 hex
                // values.
                if(i==15) tRegReadRaw.Text += "\n\r";
            }
        }

        private void cTSL4531_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells each registered owner that this child form has closed.
            if (!(CloseNotifier == null))
                CloseNotifier(this);

        }
	}
}
