// Lost designer code of cTwoPortLuxColor_FORM (the commit has no designer file for it): the layout of its
// sister form cTwoPortLux_FORM.Designer.cs, with the colour counts (Clear, Red, Green, Blue), the proximity
// interrupt, the auto-gain box, the lux test and the full log added for this form's controls.
namespace DigitalLightSensor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class cTwoPortLuxColor_FORM
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cTwoPortLuxColor_FORM));
			this.tabInputsRegister = new System.Windows.Forms.TabControl();
			this.tabInputsRegisterControl = new System.Windows.Forms.TabPage();
			this.gWTIME = new System.Windows.Forms.GroupBox();
			this.l_gWTIME = new System.Windows.Forms.Label();
			this.nRegWTIME = new System.Windows.Forms.NumericUpDown();
			this.nRegWTIME_ms = new System.Windows.Forms.ComboBox();
			this.tRegWTIME_ms = new System.Windows.Forms.Label();
			this.gEnable = new System.Windows.Forms.GroupBox();
			this.nRegPON = new System.Windows.Forms.CheckBox();
			this.nRegAEN = new System.Windows.Forms.CheckBox();
			this.nRegEnable = new System.Windows.Forms.ComboBox();
			this.l_gEnable = new System.Windows.Forms.Label();
			this.nRegWEN = new System.Windows.Forms.CheckBox();
			this.nRegAIEN = new System.Windows.Forms.CheckBox();
			this.gConfig = new System.Windows.Forms.GroupBox();
			this.nRegWLONG = new System.Windows.Forms.CheckBox();
			this.nConfigTitle = new System.Windows.Forms.Label();
			this.tabInputsRegisterALS = new System.Windows.Forms.TabPage();
			this.nRegAGAIN_X = new System.Windows.Forms.ComboBox();
			this.gControl = new System.Windows.Forms.GroupBox();
			this.nRegAGAIN = new System.Windows.Forms.NumericUpDown();
			this.l_nRegAGAIN = new System.Windows.Forms.Label();
			this.l_gControl = new System.Windows.Forms.Label();
			this.gATIME = new System.Windows.Forms.GroupBox();
			this.l_gATIME = new System.Windows.Forms.Label();
			this.nRegATIME = new System.Windows.Forms.NumericUpDown();
			this.nRegATIME_ms = new System.Windows.Forms.ComboBox();
			this.tRegATIME_ms = new System.Windows.Forms.Label();
			this.tReg_ALS_GAIN = new System.Windows.Forms.Label();
			this.tabInputsRegisterALSInt = new System.Windows.Forms.TabPage();
			this.gAPERS = new System.Windows.Forms.GroupBox();
			this.nRegAPERS = new System.Windows.Forms.NumericUpDown();
			this.l_nRegAPERS = new System.Windows.Forms.Label();
			this.l_nRegAILTH = new System.Windows.Forms.Label();
			this.nRegAILTH = new System.Windows.Forms.NumericUpDown();
			this.l_nRegAILTL = new System.Windows.Forms.Label();
			this.nRegAILTL = new System.Windows.Forms.NumericUpDown();
			this.nRegAIHTH = new System.Windows.Forms.NumericUpDown();
			this.l_nRegAIHTH = new System.Windows.Forms.Label();
			this.l_nRegAIHTL = new System.Windows.Forms.Label();
			this.nRegAIHTL = new System.Windows.Forms.NumericUpDown();
			this.tAILT = new System.Windows.Forms.Label();
			this.bALS_T20 = new System.Windows.Forms.Button();
			this.tAIHT = new System.Windows.Forms.Label();
			this.tRegReadRaw2 = new System.Windows.Forms.Label();
			this.tRegReadRaw1 = new System.Windows.Forms.Label();
			this.bRegReadRaw = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.bLuxTest = new System.Windows.Forms.Button();
			this.tabInputs = new System.Windows.Forms.TabControl();
			this.tabInputRegister = new System.Windows.Forms.TabPage();
			this.tabInputFunctional = new System.Windows.Forms.TabPage();
			this.gLightTest = new System.Windows.Forms.GroupBox();
			this.bStartTest = new System.Windows.Forms.Button();
			this.rbAutoLED = new System.Windows.Forms.RadioButton();
			this.rbAutoIncan = new System.Windows.Forms.RadioButton();
			this.rbAutoFluor = new System.Windows.Forms.RadioButton();
			this.gFunctALSSensor = new System.Windows.Forms.GroupBox();
			this.nFcnALSTime = new System.Windows.Forms.ComboBox();
			this.l_nFcnALSGain = new System.Windows.Forms.Label();
			this.nFcnALSGain = new System.Windows.Forms.ComboBox();
			this.l_nFcnALSTime = new System.Windows.Forms.Label();
			this.nFcnATime = new System.Windows.Forms.Label();
			this.labInputLabel = new System.Windows.Forms.Label();
			this.labOutputLabel = new System.Windows.Forms.Label();
			this.nPartName = new System.Windows.Forms.Label();
			this.nLogCount = new System.Windows.Forms.Label();
			this.bLog = new System.Windows.Forms.Button();
			this.bFullLog = new System.Windows.Forms.Button();
			this.nTimeSpan = new System.Windows.Forms.Label();
			this.cbLogSamples = new System.Windows.Forms.ComboBox();
			this.bClearLog = new System.Windows.Forms.Button();
			this.bLED = new System.Windows.Forms.Button();
			this.nComments = new System.Windows.Forms.TextBox();
			this.nTargetInterval = new System.Windows.Forms.Label();
			this.labelTotalInterval = new System.Windows.Forms.Label();
			this.nActualInterval = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.bStartStopLog = new System.Windows.Forms.Button();
			this.l_nLogCount = new System.Windows.Forms.Label();
			this.l_nTimeSpan = new System.Windows.Forms.Label();
			this.nErrorMsg = new System.Windows.Forms.Label();
			this.bPause = new System.Windows.Forms.Button();
			this.tabOutputFunctional = new System.Windows.Forms.TabPage();
			this.nRefBase = new System.Windows.Forms.Label();
			this.labAutoState = new System.Windows.Forms.Label();
			this.labFcnSaturation = new System.Windows.Forms.Label();
			this.labelLog = new System.Windows.Forms.Label();
			this.bLogLED = new System.Windows.Forms.Button();
			this.bIncandescent = new System.Windows.Forms.Button();
			this.gbMOD_A = new System.Windows.Forms.GroupBox();
			this.nFcnLUX1 = new System.Windows.Forms.Label();
			this.l_nFcnRedValue1 = new System.Windows.Forms.Label();
			this.l_nFcnClearValue1 = new System.Windows.Forms.Label();
			this.nFcnRedValue1 = new System.Windows.Forms.Label();
			this.l_nFcnLUX1 = new System.Windows.Forms.Label();
			this.l_nFcnGreenValue1 = new System.Windows.Forms.Label();
			this.nFcnClearValue1 = new System.Windows.Forms.Label();
			this.nFcnGreenValue1 = new System.Windows.Forms.Label();
			this.l_nFcnBlueValue1 = new System.Windows.Forms.Label();
			this.nFcnBlueValue1 = new System.Windows.Forms.Label();
			this.bFluorescent = new System.Windows.Forms.Button();
			this.nFinished = new System.Windows.Forms.Label();
			this.bInitPort12 = new System.Windows.Forms.Button();
			this.bSyncPort1_2 = new System.Windows.Forms.Button();
			this.bSyncPort2_1 = new System.Windows.Forms.Button();
			this.gbMOD_B = new System.Windows.Forms.GroupBox();
			this.nFcnLUX2 = new System.Windows.Forms.Label();
			this.l_nFcnRedValue2 = new System.Windows.Forms.Label();
			this.l_nFcnClearValue2 = new System.Windows.Forms.Label();
			this.l_gbALS_B = new System.Windows.Forms.Label();
			this.nFcnRedValue2 = new System.Windows.Forms.Label();
			this.l_nFcnGreenValue2 = new System.Windows.Forms.Label();
			this.nFcnClearValue2 = new System.Windows.Forms.Label();
			this.nFcnGreenValue2 = new System.Windows.Forms.Label();
			this.l_nFcnBlueValue2 = new System.Windows.Forms.Label();
			this.nFcnBlueValue2 = new System.Windows.Forms.Label();
			this.tabOutputRegister = new System.Windows.Forms.TabPage();
			this.gInterrupt = new System.Windows.Forms.GroupBox();
			this.bRegCtlClearBothInt = new System.Windows.Forms.Button();
			this.bRegCtlClearColorInt = new System.Windows.Forms.Button();
			this.tAINT = new System.Windows.Forms.Label();
			this.bRegCtlClearProxInt = new System.Windows.Forms.Button();
			this.tPINT = new System.Windows.Forms.Label();
			this.tRegID = new System.Windows.Forms.TextBox();
			this.lID = new System.Windows.Forms.Label();
			this.gRegOutALS = new System.Windows.Forms.GroupBox();
			this.tRegRDATAH = new System.Windows.Forms.TextBox();
			this.tRegRDATAL = new System.Windows.Forms.TextBox();
			this.l_C1DATA = new System.Windows.Forms.Label();
			this.nRegRDATA = new System.Windows.Forms.Label();
			this.tRegCDATAH = new System.Windows.Forms.TextBox();
			this.nRegCDATA = new System.Windows.Forms.Label();
			this.tRegCDATAL = new System.Windows.Forms.TextBox();
			this.l_C0DATA = new System.Windows.Forms.Label();
			this.tRegGDATAH = new System.Windows.Forms.TextBox();
			this.tRegGDATAL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.nRegGDATA = new System.Windows.Forms.Label();
			this.tRegBDATAH = new System.Windows.Forms.TextBox();
			this.tRegBDATAL = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nRegBDATA = new System.Windows.Forms.Label();
			this.gStatus = new System.Windows.Forms.GroupBox();
			this.tRegStatus = new System.Windows.Forms.TextBox();
			this.tALS_Valid = new System.Windows.Forms.Label();
			this.l_tRegStatus = new System.Windows.Forms.Label();
			this.tabOutputs = new System.Windows.Forms.TabControl();
			this.nData = new System.Windows.Forms.TextBox();
			this.tabInputsRegister.SuspendLayout();
			this.tabInputsRegisterControl.SuspendLayout();
			this.gWTIME.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).BeginInit();
			this.gEnable.SuspendLayout();
			this.gConfig.SuspendLayout();
			this.tabInputsRegisterALS.SuspendLayout();
			this.gControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).BeginInit();
			this.gATIME.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).BeginInit();
			this.tabInputsRegisterALSInt.SuspendLayout();
			this.gAPERS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).BeginInit();
			this.tabInputs.SuspendLayout();
			this.tabInputRegister.SuspendLayout();
			this.tabInputFunctional.SuspendLayout();
			this.gLightTest.SuspendLayout();
			this.gFunctALSSensor.SuspendLayout();
			this.tabOutputFunctional.SuspendLayout();
			this.gbMOD_A.SuspendLayout();
			this.gbMOD_B.SuspendLayout();
			this.tabOutputRegister.SuspendLayout();
			this.gInterrupt.SuspendLayout();
			this.gRegOutALS.SuspendLayout();
			this.gStatus.SuspendLayout();
			this.tabOutputs.SuspendLayout();
			this.SuspendLayout();
			//
			//tabInputsRegister
			//
			this.tabInputsRegister.Controls.Add(this.tabInputsRegisterControl);
			this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALS);
			this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALSInt);
			this.tabInputsRegister.Location = new System.Drawing.Point(6, 6);
			this.tabInputsRegister.Name = "tabInputsRegister";
			this.tabInputsRegister.SelectedIndex = 0;
			this.tabInputsRegister.Size = new System.Drawing.Size(382, 213);
			this.tabInputsRegister.TabIndex = 263;
			//
			//tabInputsRegisterControl
			//
			this.tabInputsRegisterControl.Controls.Add(this.gWTIME);
			this.tabInputsRegisterControl.Controls.Add(this.nRegWTIME_ms);
			this.tabInputsRegisterControl.Controls.Add(this.tRegWTIME_ms);
			this.tabInputsRegisterControl.Controls.Add(this.gEnable);
			this.tabInputsRegisterControl.Controls.Add(this.gConfig);
			this.tabInputsRegisterControl.Location = new System.Drawing.Point(4, 22);
			this.tabInputsRegisterControl.Name = "tabInputsRegisterControl";
			this.tabInputsRegisterControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputsRegisterControl.Size = new System.Drawing.Size(374, 187);
			this.tabInputsRegisterControl.TabIndex = 0;
			this.tabInputsRegisterControl.Text = "Control";
			this.tabInputsRegisterControl.UseVisualStyleBackColor = true;
			//
			//gWTIME
			//
			this.gWTIME.Controls.Add(this.l_gWTIME);
			this.gWTIME.Controls.Add(this.nRegWTIME);
			this.gWTIME.Location = new System.Drawing.Point(7, 58);
			this.gWTIME.Name = "gWTIME";
			this.gWTIME.Size = new System.Drawing.Size(177, 37);
			this.gWTIME.TabIndex = 287;
			this.gWTIME.TabStop = false;
			//
			//l_gWTIME
			//
			this.l_gWTIME.BackColor = System.Drawing.SystemColors.Control;
			this.l_gWTIME.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_gWTIME.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_gWTIME.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_gWTIME.Location = new System.Drawing.Point(5, 11);
			this.l_gWTIME.Name = "l_gWTIME";
			this.l_gWTIME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_gWTIME.Size = new System.Drawing.Size(100, 21);
			this.l_gWTIME.TabIndex = 225;
			this.l_gWTIME.Text = "WTIME (0x03)";
			this.l_gWTIME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegWTIME
			//
			this.nRegWTIME.Hexadecimal = true;
			this.nRegWTIME.Location = new System.Drawing.Point(117, 12);
			this.nRegWTIME.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegWTIME.Name = "nRegWTIME";
			this.nRegWTIME.Size = new System.Drawing.Size(50, 20);
			this.nRegWTIME.TabIndex = 227;
			this.nRegWTIME.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegWTIME.ValueChanged += new System.EventHandler(nRegWTIME_ValueChanged);
			//
			//nRegWTIME_ms
			//
			this.nRegWTIME_ms.DropDownHeight = 130;
			this.nRegWTIME_ms.FormattingEnabled = true;
			this.nRegWTIME_ms.IntegralHeight = false;
			this.nRegWTIME_ms.Items.AddRange(new object[] { "2.4", "5", "10", "50", "100", "400", "614" });
			this.nRegWTIME_ms.Location = new System.Drawing.Point(196, 70);
			this.nRegWTIME_ms.Name = "nRegWTIME_ms";
			this.nRegWTIME_ms.Size = new System.Drawing.Size(74, 21);
			this.nRegWTIME_ms.TabIndex = 286;
			this.nRegWTIME_ms.SelectedIndexChanged += new System.EventHandler(nRegWTIME_ms_SelectedIndexChanged);
			//
			//tRegWTIME_ms
			//
			this.tRegWTIME_ms.BackColor = System.Drawing.SystemColors.Control;
			this.tRegWTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
			this.tRegWTIME_ms.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tRegWTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tRegWTIME_ms.Location = new System.Drawing.Point(280, 71);
			this.tRegWTIME_ms.Name = "tRegWTIME_ms";
			this.tRegWTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tRegWTIME_ms.Size = new System.Drawing.Size(79, 20);
			this.tRegWTIME_ms.TabIndex = 285;
			this.tRegWTIME_ms.Text = "2.72 ms";
			this.tRegWTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//gEnable
			//
			this.gEnable.Controls.Add(this.nRegPON);
			this.gEnable.Controls.Add(this.nRegAEN);
			this.gEnable.Controls.Add(this.nRegEnable);
			this.gEnable.Controls.Add(this.l_gEnable);
			this.gEnable.Controls.Add(this.nRegWEN);
			this.gEnable.Controls.Add(this.nRegAIEN);
			this.gEnable.Location = new System.Drawing.Point(6, - 1);
			this.gEnable.Name = "gEnable";
			this.gEnable.Size = new System.Drawing.Size(360, 59);
			this.gEnable.TabIndex = 223;
			this.gEnable.TabStop = false;
			//
			//
			//
			//nRegPON
			//
			this.nRegPON.AutoSize = true;
			this.nRegPON.Checked = true;
			this.nRegPON.CheckState = System.Windows.Forms.CheckState.Checked;
			this.nRegPON.Location = new System.Drawing.Point(301, 40);
			this.nRegPON.Name = "nRegPON";
			this.nRegPON.Size = new System.Drawing.Size(49, 17);
			this.nRegPON.TabIndex = 210;
			this.nRegPON.Text = "PON";
			this.nRegPON.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nRegPON.UseVisualStyleBackColor = true;
			this.nRegPON.CheckedChanged += new System.EventHandler(nPON_CheckedChanged);
			//
			//nRegAEN
			//
			this.nRegAEN.AutoSize = true;
			this.nRegAEN.Checked = true;
			this.nRegAEN.CheckState = System.Windows.Forms.CheckState.Checked;
			this.nRegAEN.Location = new System.Drawing.Point(244, 40);
			this.nRegAEN.Name = "nRegAEN";
			this.nRegAEN.Size = new System.Drawing.Size(48, 17);
			this.nRegAEN.TabIndex = 209;
			this.nRegAEN.Text = "AEN";
			this.nRegAEN.UseVisualStyleBackColor = true;
			this.nRegAEN.CheckedChanged += new System.EventHandler(nAEN_CheckedChanged);
			//
			//nRegEnable
			//
			this.nRegEnable.DropDownHeight = 135;
			this.nRegEnable.FormattingEnabled = true;
			this.nRegEnable.IntegralHeight = false;
			this.nRegEnable.Items.AddRange(new object[] { "All Off", "All On" });
			this.nRegEnable.Location = new System.Drawing.Point(280, 12);
			this.nRegEnable.Name = "nRegEnable";
			this.nRegEnable.Size = new System.Drawing.Size(74, 21);
			this.nRegEnable.TabIndex = 232;
			this.nRegEnable.Text = "All Off";
			this.nRegEnable.SelectedIndexChanged += new System.EventHandler(nEnable_SelectedIndexChanged);
			//
			//l_gEnable
			//
			this.l_gEnable.BackColor = System.Drawing.SystemColors.Control;
			this.l_gEnable.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_gEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_gEnable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_gEnable.Location = new System.Drawing.Point(2, 12);
			this.l_gEnable.Name = "l_gEnable";
			this.l_gEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_gEnable.Size = new System.Drawing.Size(104, 21);
			this.l_gEnable.TabIndex = 221;
			this.l_gEnable.Text = "Enable (0x00)";
			this.l_gEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegWEN
			//
			this.nRegWEN.AutoSize = true;
			this.nRegWEN.Location = new System.Drawing.Point(125, 40);
			this.nRegWEN.Name = "nRegWEN";
			this.nRegWEN.Size = new System.Drawing.Size(52, 17);
			this.nRegWEN.TabIndex = 207;
			this.nRegWEN.Text = "WEN";
			this.nRegWEN.UseVisualStyleBackColor = true;
			this.nRegWEN.CheckedChanged += new System.EventHandler(nWEN_CheckedChanged);
			//
			//nRegAIEN
			//
			this.nRegAIEN.AutoSize = true;
			this.nRegAIEN.Location = new System.Drawing.Point(65, 40);
			this.nRegAIEN.Name = "nRegAIEN";
			this.nRegAIEN.Size = new System.Drawing.Size(51, 17);
			this.nRegAIEN.TabIndex = 206;
			this.nRegAIEN.Text = "AIEN";
			this.nRegAIEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nRegAIEN.UseVisualStyleBackColor = true;
			this.nRegAIEN.CheckedChanged += new System.EventHandler(nAIEN_CheckedChanged);
			//
			//gConfig
			//
			this.gConfig.Controls.Add(this.nRegWLONG);
			this.gConfig.Controls.Add(this.nConfigTitle);
			this.gConfig.Location = new System.Drawing.Point(8, 97);
			this.gConfig.Name = "gConfig";
			this.gConfig.Size = new System.Drawing.Size(233, 33);
			this.gConfig.TabIndex = 245;
			this.gConfig.TabStop = false;
			//
			//nRegWLONG
			//
			this.nRegWLONG.AutoSize = true;
			this.nRegWLONG.Location = new System.Drawing.Point(139, 10);
			this.nRegWLONG.Name = "nRegWLONG";
			this.nRegWLONG.Size = new System.Drawing.Size(88, 17);
			this.nRegWLONG.TabIndex = 246;
			this.nRegWLONG.Text = "WLONG (b1)";
			this.nRegWLONG.UseVisualStyleBackColor = true;
			this.nRegWLONG.CheckedChanged += new System.EventHandler(nRegWLONG_CheckedChanged);
			//
			//nConfigTitle
			//
			this.nConfigTitle.BackColor = System.Drawing.SystemColors.Control;
			this.nConfigTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.nConfigTitle.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nConfigTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nConfigTitle.Location = new System.Drawing.Point(4, 8);
			this.nConfigTitle.Name = "nConfigTitle";
			this.nConfigTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nConfigTitle.Size = new System.Drawing.Size(100, 21);
			this.nConfigTitle.TabIndex = 225;
			this.nConfigTitle.Text = "CONFIG (0x0D)";
			this.nConfigTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//tabInputsRegisterALS
			//
			this.tabInputsRegisterALS.Controls.Add(this.nRegAGAIN_X);
			this.tabInputsRegisterALS.Controls.Add(this.gControl);
			this.tabInputsRegisterALS.Controls.Add(this.gATIME);
			this.tabInputsRegisterALS.Controls.Add(this.nRegATIME_ms);
			this.tabInputsRegisterALS.Controls.Add(this.tRegATIME_ms);
			this.tabInputsRegisterALS.Controls.Add(this.tReg_ALS_GAIN);
			this.tabInputsRegisterALS.Location = new System.Drawing.Point(4, 22);
			this.tabInputsRegisterALS.Name = "tabInputsRegisterALS";
			this.tabInputsRegisterALS.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputsRegisterALS.Size = new System.Drawing.Size(374, 187);
			this.tabInputsRegisterALS.TabIndex = 1;
			this.tabInputsRegisterALS.Text = "ALS";
			this.tabInputsRegisterALS.UseVisualStyleBackColor = true;
			//
			//
			//
			//nRegAGAIN_X
			//
			this.nRegAGAIN_X.DropDownHeight = 130;
			this.nRegAGAIN_X.FormattingEnabled = true;
			this.nRegAGAIN_X.IntegralHeight = false;
			this.nRegAGAIN_X.Items.AddRange(new object[] { "1", "4", "16", "60" });
			this.nRegAGAIN_X.Location = new System.Drawing.Point(202, 113);
			this.nRegAGAIN_X.Name = "nRegAGAIN_X";
			this.nRegAGAIN_X.Size = new System.Drawing.Size(74, 21);
			this.nRegAGAIN_X.TabIndex = 250;
			this.nRegAGAIN_X.SelectedIndexChanged += new System.EventHandler(nAGainX_SelectedIndexChanged);
			//
			//gControl
			//
			this.gControl.Controls.Add(this.nRegAGAIN);
			this.gControl.Controls.Add(this.l_nRegAGAIN);
			this.gControl.Controls.Add(this.l_gControl);
			this.gControl.Location = new System.Drawing.Point(10, 77);
			this.gControl.Name = "gControl";
			this.gControl.Size = new System.Drawing.Size(177, 67);
			this.gControl.TabIndex = 248;
			this.gControl.TabStop = false;
			//
			//nRegAGAIN
			//
			this.nRegAGAIN.Hexadecimal = true;
			this.nRegAGAIN.Location = new System.Drawing.Point(117, 37);
			this.nRegAGAIN.Maximum = new decimal(new int[] {
			3,
			0,
			0,
			0});

			this.nRegAGAIN.Name = "nRegAGAIN";
			this.nRegAGAIN.Size = new System.Drawing.Size(48, 20);
			this.nRegAGAIN.TabIndex = 253;
			this.nRegAGAIN.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});

			this.nRegAGAIN.ValueChanged += new System.EventHandler(nAGAIN_ValueChanged);
			//
			//l_nRegAGAIN
			//
			this.l_nRegAGAIN.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAGAIN.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAGAIN.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nRegAGAIN.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAGAIN.Location = new System.Drawing.Point(7, 37);
			this.l_nRegAGAIN.Name = "l_nRegAGAIN";
			this.l_nRegAGAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAGAIN.Size = new System.Drawing.Size(98, 21);
			this.l_nRegAGAIN.TabIndex = 252;
			this.l_nRegAGAIN.Text = "AGAIN (1:0)";
			this.l_nRegAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//l_gControl
			//
			this.l_gControl.BackColor = System.Drawing.SystemColors.Control;
			this.l_gControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_gControl.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_gControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_gControl.Location = new System.Drawing.Point(5, 11);
			this.l_gControl.Name = "l_gControl";
			this.l_gControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_gControl.Size = new System.Drawing.Size(129, 21);
			this.l_gControl.TabIndex = 254;
			this.l_gControl.Text = "CONTROL (0x0F)";
			this.l_gControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//gATIME
			//
			this.gATIME.Controls.Add(this.l_gATIME);
			this.gATIME.Controls.Add(this.nRegATIME);
			this.gATIME.Location = new System.Drawing.Point(10, 8);
			this.gATIME.Name = "gATIME";
			this.gATIME.Size = new System.Drawing.Size(177, 37);
			this.gATIME.TabIndex = 224;
			this.gATIME.TabStop = false;
			//
			//l_gATIME
			//
			this.l_gATIME.BackColor = System.Drawing.SystemColors.Control;
			this.l_gATIME.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_gATIME.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_gATIME.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_gATIME.Location = new System.Drawing.Point(5, 10);
			this.l_gATIME.Name = "l_gATIME";
			this.l_gATIME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_gATIME.Size = new System.Drawing.Size(100, 21);
			this.l_gATIME.TabIndex = 225;
			this.l_gATIME.Text = "ATIME (0x01)";
			this.l_gATIME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegATIME
			//
			this.nRegATIME.Hexadecimal = true;
			this.nRegATIME.Location = new System.Drawing.Point(118, 12);
			this.nRegATIME.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegATIME.Name = "nRegATIME";
			this.nRegATIME.Size = new System.Drawing.Size(50, 20);
			this.nRegATIME.TabIndex = 222;
			this.nRegATIME.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegATIME.ValueChanged += new System.EventHandler(nATIME_Reg_ValueChanged);
			//
			//nRegATIME_ms
			//
			this.nRegATIME_ms.DropDownHeight = 135;
			this.nRegATIME_ms.FormattingEnabled = true;
			this.nRegATIME_ms.IntegralHeight = false;
			this.nRegATIME_ms.Items.AddRange(new object[] { "2.4", "5", "10", "25", "50", "100", "200", "400", "692" });
			this.nRegATIME_ms.Location = new System.Drawing.Point(202, 18);
			this.nRegATIME_ms.Name = "nRegATIME_ms";
			this.nRegATIME_ms.Size = new System.Drawing.Size(74, 21);
			this.nRegATIME_ms.TabIndex = 174;
			this.nRegATIME_ms.SelectedIndexChanged += new System.EventHandler(nATIME_ms_SelectedIndexChanged);
			//
			//tRegATIME_ms
			//
			this.tRegATIME_ms.BackColor = System.Drawing.SystemColors.Control;
			this.tRegATIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
			this.tRegATIME_ms.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tRegATIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tRegATIME_ms.Location = new System.Drawing.Point(285, 22);
			this.tRegATIME_ms.Name = "tRegATIME_ms";
			this.tRegATIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tRegATIME_ms.Size = new System.Drawing.Size(82, 18);
			this.tRegATIME_ms.TabIndex = 173;
			this.tRegATIME_ms.Text = "2.72 ms";
			this.tRegATIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//tReg_ALS_GAIN
			//
			this.tReg_ALS_GAIN.BackColor = System.Drawing.Color.Transparent;
			this.tReg_ALS_GAIN.Cursor = System.Windows.Forms.Cursors.Default;
			this.tReg_ALS_GAIN.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tReg_ALS_GAIN.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tReg_ALS_GAIN.Location = new System.Drawing.Point(305, 113);
			this.tReg_ALS_GAIN.Name = "tReg_ALS_GAIN";
			this.tReg_ALS_GAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tReg_ALS_GAIN.Size = new System.Drawing.Size(61, 17);
			this.tReg_ALS_GAIN.TabIndex = 249;
			this.tReg_ALS_GAIN.Text = "1 X";
			this.tReg_ALS_GAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//tabInputsRegisterALSInt
			//
			this.tabInputsRegisterALSInt.Controls.Add(this.gAPERS);
			this.tabInputsRegisterALSInt.Controls.Add(this.l_nRegAILTH);
			this.tabInputsRegisterALSInt.Controls.Add(this.nRegAILTH);
			this.tabInputsRegisterALSInt.Controls.Add(this.l_nRegAILTL);
			this.tabInputsRegisterALSInt.Controls.Add(this.nRegAILTL);
			this.tabInputsRegisterALSInt.Controls.Add(this.nRegAIHTH);
			this.tabInputsRegisterALSInt.Controls.Add(this.l_nRegAIHTH);
			this.tabInputsRegisterALSInt.Controls.Add(this.l_nRegAIHTL);
			this.tabInputsRegisterALSInt.Controls.Add(this.nRegAIHTL);
			this.tabInputsRegisterALSInt.Controls.Add(this.tAILT);
			this.tabInputsRegisterALSInt.Controls.Add(this.bALS_T20);
			this.tabInputsRegisterALSInt.Controls.Add(this.tAIHT);
			this.tabInputsRegisterALSInt.Location = new System.Drawing.Point(4, 22);
			this.tabInputsRegisterALSInt.Name = "tabInputsRegisterALSInt";
			this.tabInputsRegisterALSInt.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputsRegisterALSInt.Size = new System.Drawing.Size(374, 187);
			this.tabInputsRegisterALSInt.TabIndex = 2;
			this.tabInputsRegisterALSInt.Text = "ALS Interrupt";
			this.tabInputsRegisterALSInt.UseVisualStyleBackColor = true;
			//
			//gAPERS
			//
			this.gAPERS.Controls.Add(this.nRegAPERS);
			this.gAPERS.Controls.Add(this.l_nRegAPERS);
			this.gAPERS.Location = new System.Drawing.Point(9, 70);
			this.gAPERS.Name = "gAPERS";
			this.gAPERS.Size = new System.Drawing.Size(168, 48);
			this.gAPERS.TabIndex = 304;
			this.gAPERS.TabStop = false;
			this.gAPERS.Text = "PERS (0x0C)";
			//
			//nRegAPERS
			//
			this.nRegAPERS.Hexadecimal = true;
			this.nRegAPERS.Location = new System.Drawing.Point(100, 18);
			this.nRegAPERS.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});

			this.nRegAPERS.Name = "nRegAPERS";
			this.nRegAPERS.Size = new System.Drawing.Size(48, 20);
			this.nRegAPERS.TabIndex = 7;
			this.nRegAPERS.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});

			this.nRegAPERS.ValueChanged += new System.EventHandler(nRegAPERS_ValueChanged);
			//
			//l_nRegAPERS
			//
			this.l_nRegAPERS.AutoSize = true;
			this.l_nRegAPERS.Location = new System.Drawing.Point(16, 21);
			this.l_nRegAPERS.Name = "l_nRegAPERS";
			this.l_nRegAPERS.Size = new System.Drawing.Size(64, 13);
			this.l_nRegAPERS.TabIndex = 6;
			this.l_nRegAPERS.Text = "APERS(3:0)";
			//
			//l_nRegAILTH
			//
			this.l_nRegAILTH.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAILTH.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAILTH.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nRegAILTH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAILTH.Location = new System.Drawing.Point(14, 11);
			this.l_nRegAILTH.Name = "l_nRegAILTH";
			this.l_nRegAILTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAILTH.Size = new System.Drawing.Size(94, 21);
			this.l_nRegAILTH.TabIndex = 302;
			this.l_nRegAILTH.Text = "AILTH (0x05)";
			this.l_nRegAILTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegAILTH
			//
			this.nRegAILTH.Hexadecimal = true;
			this.nRegAILTH.Location = new System.Drawing.Point(109, 12);
			this.nRegAILTH.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegAILTH.Name = "nRegAILTH";
			this.nRegAILTH.Size = new System.Drawing.Size(48, 20);
			this.nRegAILTH.TabIndex = 303;
			this.nRegAILTH.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});

			this.nRegAILTH.ValueChanged += new System.EventHandler(nRegAILTH_ValueChanged);
			//
			//l_nRegAILTL
			//
			this.l_nRegAILTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAILTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAILTL.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nRegAILTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAILTL.Location = new System.Drawing.Point(213, 13);
			this.l_nRegAILTL.Name = "l_nRegAILTL";
			this.l_nRegAILTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAILTL.Size = new System.Drawing.Size(89, 21);
			this.l_nRegAILTL.TabIndex = 300;
			this.l_nRegAILTL.Text = "AILTL (0x04)";
			this.l_nRegAILTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegAILTL
			//
			this.nRegAILTL.Hexadecimal = true;
			this.nRegAILTL.Location = new System.Drawing.Point(163, 12);
			this.nRegAILTL.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegAILTL.Name = "nRegAILTL";
			this.nRegAILTL.Size = new System.Drawing.Size(48, 20);
			this.nRegAILTL.TabIndex = 301;
			this.nRegAILTL.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});

			this.nRegAILTL.ValueChanged += new System.EventHandler(nRegAILTL_ValueChanged);
			//
			//nRegAIHTH
			//
			this.nRegAIHTH.Hexadecimal = true;
			this.nRegAIHTH.Location = new System.Drawing.Point(109, 40);
			this.nRegAIHTH.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegAIHTH.Name = "nRegAIHTH";
			this.nRegAIHTH.Size = new System.Drawing.Size(48, 20);
			this.nRegAIHTH.TabIndex = 299;
			this.nRegAIHTH.Value = new decimal(new int[] {
			254,
			0,
			0,
			0});

			this.nRegAIHTH.ValueChanged += new System.EventHandler(nRegAIHTH_ValueChanged);
			//
			//l_nRegAIHTH
			//
			this.l_nRegAIHTH.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAIHTH.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAIHTH.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nRegAIHTH.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAIHTH.Location = new System.Drawing.Point(14, 39);
			this.l_nRegAIHTH.Name = "l_nRegAIHTH";
			this.l_nRegAIHTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAIHTH.Size = new System.Drawing.Size(94, 21);
			this.l_nRegAIHTH.TabIndex = 298;
			this.l_nRegAIHTH.Text = "AIHTH (0x07)";
			this.l_nRegAIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//l_nRegAIHTL
			//
			this.l_nRegAIHTL.BackColor = System.Drawing.SystemColors.Control;
			this.l_nRegAIHTL.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nRegAIHTL.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nRegAIHTL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nRegAIHTL.Location = new System.Drawing.Point(213, 40);
			this.l_nRegAIHTL.Name = "l_nRegAIHTL";
			this.l_nRegAIHTL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nRegAIHTL.Size = new System.Drawing.Size(89, 21);
			this.l_nRegAIHTL.TabIndex = 293;
			this.l_nRegAIHTL.Text = "AIHTL (0x06)";
			this.l_nRegAIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//nRegAIHTL
			//
			this.nRegAIHTL.Hexadecimal = true;
			this.nRegAIHTL.Location = new System.Drawing.Point(163, 40);
			this.nRegAIHTL.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegAIHTL.Name = "nRegAIHTL";
			this.nRegAIHTL.Size = new System.Drawing.Size(48, 20);
			this.nRegAIHTL.TabIndex = 294;
			this.nRegAIHTL.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});

			this.nRegAIHTL.ValueChanged += new System.EventHandler(nRegAIHTL_ValueChanged);
			//
			//tAILT
			//
			this.tAILT.BackColor = System.Drawing.Color.Transparent;
			this.tAILT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tAILT.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tAILT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tAILT.Location = new System.Drawing.Point(312, 6);
			this.tAILT.Name = "tAILT";
			this.tAILT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tAILT.Size = new System.Drawing.Size(52, 19);
			this.tAILT.TabIndex = 296;
			this.tAILT.Text = "0";
			this.tAILT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//bALS_T20
			//
			this.bALS_T20.BackColor = System.Drawing.SystemColors.Control;
			this.bALS_T20.Cursor = System.Windows.Forms.Cursors.Default;
			this.bALS_T20.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bALS_T20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bALS_T20.Location = new System.Drawing.Point(312, 26);
			this.bALS_T20.Name = "bALS_T20";
			this.bALS_T20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bALS_T20.Size = new System.Drawing.Size(55, 25);
			this.bALS_T20.TabIndex = 297;
			this.bALS_T20.Text = "+/-25%";
			this.bALS_T20.UseVisualStyleBackColor = false;
			this.bALS_T20.Click += new System.EventHandler(bALS_T20_Click);
			//
			//tAIHT
			//
			this.tAIHT.BackColor = System.Drawing.Color.Transparent;
			this.tAIHT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tAIHT.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tAIHT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tAIHT.Location = new System.Drawing.Point(304, 52);
			this.tAIHT.Name = "tAIHT";
			this.tAIHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tAIHT.Size = new System.Drawing.Size(61, 19);
			this.tAIHT.TabIndex = 295;
			this.tAIHT.Text = "0";
			this.tAIHT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//tRegReadRaw2
			//
			this.tRegReadRaw2.AutoSize = true;
			this.tRegReadRaw2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tRegReadRaw2.Location = new System.Drawing.Point(58, 189);
			this.tRegReadRaw2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tRegReadRaw2.Name = "tRegReadRaw2";
			this.tRegReadRaw2.Size = new System.Drawing.Size(13, 26);
			this.tRegReadRaw2.TabIndex = 288;
			this.tRegReadRaw2.Text = "0\r\n0";
			this.tRegReadRaw2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//tRegReadRaw1
			//
			this.tRegReadRaw1.AutoSize = true;
			this.tRegReadRaw1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tRegReadRaw1.Location = new System.Drawing.Point(58, 163);
			this.tRegReadRaw1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tRegReadRaw1.Name = "tRegReadRaw1";
			this.tRegReadRaw1.Size = new System.Drawing.Size(13, 26);
			this.tRegReadRaw1.TabIndex = 284;
			this.tRegReadRaw1.Text = "0\r\n0";
			this.tRegReadRaw1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//bRegReadRaw
			//
			//checkBox1
			//
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(20, 98);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(80, 17);
			this.checkBox1.TabIndex = 334;
			this.checkBox1.Text = "Auto Gain";
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			//
			//bLuxTest
			//
			this.bLuxTest.Location = new System.Drawing.Point(247, 122);
			this.bLuxTest.Name = "bLuxTest";
			this.bLuxTest.Size = new System.Drawing.Size(117, 23);
			this.bLuxTest.TabIndex = 335;
			this.bLuxTest.Text = "Lux Test";
			this.bLuxTest.UseVisualStyleBackColor = true;
			this.bLuxTest.Click += new System.EventHandler(bLuxTest_Click);
			//
			this.bRegReadRaw.Location = new System.Drawing.Point(14, 175);
			this.bRegReadRaw.Name = "bRegReadRaw";
			this.bRegReadRaw.Size = new System.Drawing.Size(42, 37);
			this.bRegReadRaw.TabIndex = 246;
			this.bRegReadRaw.Text = "Read Raw";
			this.bRegReadRaw.UseVisualStyleBackColor = true;
			this.bRegReadRaw.Click += new System.EventHandler(bRegReadRaw_Click);
			//
			//tabInputs
			//
			this.tabInputs.Controls.Add(this.tabInputRegister);
			this.tabInputs.Controls.Add(this.tabInputFunctional);
			this.tabInputs.Location = new System.Drawing.Point(5, 33);
			this.tabInputs.Name = "tabInputs";
			this.tabInputs.SelectedIndex = 0;
			this.tabInputs.Size = new System.Drawing.Size(395, 244);
			this.tabInputs.TabIndex = 266;
			this.tabInputs.SelectedIndexChanged += new System.EventHandler(tabInputsChanged);
			//
			//tabInputRegister
			//
			this.tabInputRegister.Controls.Add(this.tabInputsRegister);
			this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
			this.tabInputRegister.Name = "tabInputRegister";
			this.tabInputRegister.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputRegister.Size = new System.Drawing.Size(387, 218);
			this.tabInputRegister.TabIndex = 0;
			this.tabInputRegister.Text = "Register";
			this.tabInputRegister.UseVisualStyleBackColor = true;
			//
			//tabInputFunctional
			//
			this.tabInputFunctional.Controls.Add(this.gLightTest);
			this.tabInputFunctional.Controls.Add(this.gFunctALSSensor);
			this.tabInputFunctional.Controls.Add(this.bRegReadRaw);
			this.tabInputFunctional.Controls.Add(this.tRegReadRaw1);
			this.tabInputFunctional.Controls.Add(this.tRegReadRaw2);
			this.tabInputFunctional.Controls.Add(this.checkBox1);
			this.tabInputFunctional.Controls.Add(this.bLuxTest);
			this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
			this.tabInputFunctional.Name = "tabInputFunctional";
			this.tabInputFunctional.Padding = new System.Windows.Forms.Padding(3);
			this.tabInputFunctional.Size = new System.Drawing.Size(387, 218);
			this.tabInputFunctional.TabIndex = 1;
			this.tabInputFunctional.Text = "Functional";
			this.tabInputFunctional.UseVisualStyleBackColor = true;
			//
			//gLightTest
			//
			this.gLightTest.Controls.Add(this.bStartTest);
			this.gLightTest.Controls.Add(this.rbAutoLED);
			this.gLightTest.Controls.Add(this.rbAutoIncan);
			this.gLightTest.Controls.Add(this.rbAutoFluor);
			this.gLightTest.Location = new System.Drawing.Point(247, 9);
			this.gLightTest.Name = "gLightTest";
			this.gLightTest.Size = new System.Drawing.Size(117, 107);
			this.gLightTest.TabIndex = 198;
			this.gLightTest.TabStop = false;
			this.gLightTest.Text = "Light Test";
			//
			//bStartTest
			//
			this.bStartTest.Location = new System.Drawing.Point(14, 16);
			this.bStartTest.Name = "bStartTest";
			this.bStartTest.Size = new System.Drawing.Size(50, 21);
			this.bStartTest.TabIndex = 227;
			this.bStartTest.Text = "Start";
			this.bStartTest.UseVisualStyleBackColor = true;
			this.bStartTest.Click += new System.EventHandler(bStartTest_Click);
			//
			//rbAutoLED
			//
			this.rbAutoLED.AutoSize = true;
			this.rbAutoLED.Location = new System.Drawing.Point(14, 76);
			this.rbAutoLED.Name = "rbAutoLED";
			this.rbAutoLED.Size = new System.Drawing.Size(46, 17);
			this.rbAutoLED.TabIndex = 205;
			this.rbAutoLED.Text = "LED";
			this.rbAutoLED.UseVisualStyleBackColor = true;
			this.rbAutoLED.CheckedChanged += new System.EventHandler(rbAutoLED_CheckedChanged);
			//
			//rbAutoIncan
			//
			this.rbAutoIncan.AutoSize = true;
			this.rbAutoIncan.Location = new System.Drawing.Point(14, 59);
			this.rbAutoIncan.Name = "rbAutoIncan";
			this.rbAutoIncan.Size = new System.Drawing.Size(90, 17);
			this.rbAutoIncan.TabIndex = 204;
			this.rbAutoIncan.Text = "Incandescent";
			this.rbAutoIncan.UseVisualStyleBackColor = true;
			this.rbAutoIncan.CheckedChanged += new System.EventHandler(rbAutoIncan_CheckedChanged);
			//
			//rbAutoFluor
			//
			this.rbAutoFluor.AutoSize = true;
			this.rbAutoFluor.Checked = true;
			this.rbAutoFluor.Location = new System.Drawing.Point(14, 42);
			this.rbAutoFluor.Name = "rbAutoFluor";
			this.rbAutoFluor.Size = new System.Drawing.Size(80, 17);
			this.rbAutoFluor.TabIndex = 203;
			this.rbAutoFluor.TabStop = true;
			this.rbAutoFluor.Text = "Fluorescent";
			this.rbAutoFluor.UseVisualStyleBackColor = true;
			this.rbAutoFluor.CheckedChanged += new System.EventHandler(rbAutoFluor_CheckedChanged);
			//
			//gFunctALSSensor
			//
			this.gFunctALSSensor.Controls.Add(this.nFcnALSTime);
			this.gFunctALSSensor.Controls.Add(this.l_nFcnALSGain);
			this.gFunctALSSensor.Controls.Add(this.nFcnALSGain);
			this.gFunctALSSensor.Controls.Add(this.l_nFcnALSTime);
			this.gFunctALSSensor.Controls.Add(this.nFcnATime);
			this.gFunctALSSensor.Location = new System.Drawing.Point(14, 9);
			this.gFunctALSSensor.Name = "gFunctALSSensor";
			this.gFunctALSSensor.Size = new System.Drawing.Size(151, 83);
			this.gFunctALSSensor.TabIndex = 196;
			this.gFunctALSSensor.TabStop = false;
			this.gFunctALSSensor.Text = "ALS Sensor";
			//
			//nFcnALSTime
			//
			this.nFcnALSTime.DropDownHeight = 135;
			this.nFcnALSTime.FormattingEnabled = true;
			this.nFcnALSTime.IntegralHeight = false;
			this.nFcnALSTime.Items.AddRange(new object[] { "2.4", "5", "10", "25", "50", "100", "200", "400", "692" });
			this.nFcnALSTime.Location = new System.Drawing.Point(69, 40);
			this.nFcnALSTime.Name = "nFcnALSTime";
			this.nFcnALSTime.Size = new System.Drawing.Size(74, 21);
			this.nFcnALSTime.TabIndex = 174;
			this.nFcnALSTime.Text = "200";
			this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(ALSTime_SelectedIndexChanged);
			//
			//l_nFcnALSGain
			//
			this.l_nFcnALSGain.BackColor = System.Drawing.SystemColors.Control;
			this.l_nFcnALSGain.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnALSGain.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnALSGain.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnALSGain.Location = new System.Drawing.Point(6, 15);
			this.l_nFcnALSGain.Name = "l_nFcnALSGain";
			this.l_nFcnALSGain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnALSGain.Size = new System.Drawing.Size(54, 22);
			this.l_nFcnALSGain.TabIndex = 177;
			this.l_nFcnALSGain.Text = "Gain";
			this.l_nFcnALSGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nFcnALSGain
			//
			this.nFcnALSGain.DropDownHeight = 130;
			this.nFcnALSGain.FormattingEnabled = true;
			this.nFcnALSGain.IntegralHeight = false;
			this.nFcnALSGain.Items.AddRange(new object[] { "1", "4", "16", "60" });
			this.nFcnALSGain.Location = new System.Drawing.Point(69, 15);
			this.nFcnALSGain.Name = "nFcnALSGain";
			this.nFcnALSGain.Size = new System.Drawing.Size(74, 21);
			this.nFcnALSGain.TabIndex = 176;
			this.nFcnALSGain.Text = "4";
			this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(ALSGain_SelectedIndexChanged);
			//
			//l_nFcnALSTime
			//
			this.l_nFcnALSTime.BackColor = System.Drawing.SystemColors.Control;
			this.l_nFcnALSTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnALSTime.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnALSTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnALSTime.Location = new System.Drawing.Point(7, 41);
			this.l_nFcnALSTime.Name = "l_nFcnALSTime";
			this.l_nFcnALSTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnALSTime.Size = new System.Drawing.Size(56, 19);
			this.l_nFcnALSTime.TabIndex = 175;
			this.l_nFcnALSTime.Text = "Time (ms)";
			this.l_nFcnALSTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nFcnATime
			//
			this.nFcnATime.BackColor = System.Drawing.SystemColors.Control;
			this.nFcnATime.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnATime.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnATime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnATime.Location = new System.Drawing.Point(71, 66);
			this.nFcnATime.Name = "nFcnATime";
			this.nFcnATime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnATime.Size = new System.Drawing.Size(69, 18);
			this.nFcnATime.TabIndex = 173;
			this.nFcnATime.Text = "2.4 ms";
			this.nFcnATime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//labInputLabel
			//
			this.labInputLabel.AutoSize = true;
			this.labInputLabel.Location = new System.Drawing.Point(5, 7);
			this.labInputLabel.Name = "labInputLabel";
			this.labInputLabel.Size = new System.Drawing.Size(31, 13);
			this.labInputLabel.TabIndex = 264;
			this.labInputLabel.Text = "Input";
			//
			//labOutputLabel
			//
			this.labOutputLabel.AutoSize = true;
			this.labOutputLabel.Location = new System.Drawing.Point(398, 7);
			this.labOutputLabel.Name = "labOutputLabel";
			this.labOutputLabel.Size = new System.Drawing.Size(39, 13);
			this.labOutputLabel.TabIndex = 267;
			this.labOutputLabel.Text = "Output";
			//
			//nPartName
			//
			this.nPartName.BackColor = System.Drawing.SystemColors.Control;
			this.nPartName.Cursor = System.Windows.Forms.Cursors.Default;
			this.nPartName.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nPartName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nPartName.Location = new System.Drawing.Point(217, 6);
			this.nPartName.Name = "nPartName";
			this.nPartName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nPartName.Size = new System.Drawing.Size(167, 17);
			this.nPartName.TabIndex = 268;
			this.nPartName.Text = "TxL";
			this.nPartName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//nLogCount
			//
			this.nLogCount.AutoSize = true;
			this.nLogCount.Location = new System.Drawing.Point(566, 295);
			this.nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nLogCount.Name = "nLogCount";
			this.nLogCount.Size = new System.Drawing.Size(13, 13);
			this.nLogCount.TabIndex = 271;
			this.nLogCount.Text = "0";
			//
			//bLog
			//
			//bFullLog
			//
			this.bFullLog.Location = new System.Drawing.Point(640, 284);
			this.bFullLog.Name = "bFullLog";
			this.bFullLog.Size = new System.Drawing.Size(70, 25);
			this.bFullLog.TabIndex = 336;
			this.bFullLog.Text = "Full Log";
			this.bFullLog.UseVisualStyleBackColor = true;
			this.bFullLog.Click += new System.EventHandler(bFullLog_Click);
			//
			this.bLog.BackColor = System.Drawing.SystemColors.Control;
			this.bLog.Cursor = System.Windows.Forms.Cursors.Default;
			this.bLog.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bLog.Location = new System.Drawing.Point(515, 284);
			this.bLog.Name = "bLog";
			this.bLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bLog.Size = new System.Drawing.Size(45, 25);
			this.bLog.TabIndex = 258;
			this.bLog.Text = "Log";
			this.bLog.UseVisualStyleBackColor = false;
			this.bLog.Click += new System.EventHandler(bLog_Click);
			//
			//nTimeSpan
			//
			this.nTimeSpan.AutoSize = true;
			this.nTimeSpan.Location = new System.Drawing.Point(623, 295);
			this.nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nTimeSpan.Name = "nTimeSpan";
			this.nTimeSpan.Size = new System.Drawing.Size(13, 13);
			this.nTimeSpan.TabIndex = 277;
			this.nTimeSpan.Text = "0";
			this.nTimeSpan.Visible = false;
			//
			//cbLogSamples
			//
			this.cbLogSamples.DropDownHeight = 135;
			this.cbLogSamples.FormattingEnabled = true;
			this.cbLogSamples.IntegralHeight = false;
			this.cbLogSamples.Items.AddRange(new object[] { "100", "500", "2000", "8000", "32000" });
			this.cbLogSamples.Location = new System.Drawing.Point(718, 283);
			this.cbLogSamples.Name = "cbLogSamples";
			this.cbLogSamples.Size = new System.Drawing.Size(66, 21);
			this.cbLogSamples.TabIndex = 258;
			this.cbLogSamples.Text = "32000";
			this.cbLogSamples.Visible = false;
			this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(cbLogSamples_SelectedIndexChanged);
			this.cbLogSamples.TextUpdate += new System.EventHandler(cbLogSamples_TextUpdate);
			//
			//bClearLog
			//
			this.bClearLog.BackColor = System.Drawing.SystemColors.Control;
			this.bClearLog.Cursor = System.Windows.Forms.Cursors.Default;
			this.bClearLog.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bClearLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bClearLog.Location = new System.Drawing.Point(458, 284);
			this.bClearLog.Name = "bClearLog";
			this.bClearLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bClearLog.Size = new System.Drawing.Size(53, 25);
			this.bClearLog.TabIndex = 278;
			this.bClearLog.Text = "Clear";
			this.bClearLog.UseVisualStyleBackColor = false;
			this.bClearLog.Click += new System.EventHandler(bClearLog_Click);
			//
			//bLED
			//
			this.bLED.BackColor = System.Drawing.SystemColors.Control;
			this.bLED.Cursor = System.Windows.Forms.Cursors.Default;
			this.bLED.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bLED.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bLED.Location = new System.Drawing.Point(5, 282);
			this.bLED.Name = "bLED";
			this.bLED.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bLED.Size = new System.Drawing.Size(53, 25);
			this.bLED.TabIndex = 282;
			this.bLED.Text = "LED Off";
			this.bLED.UseVisualStyleBackColor = false;
			this.bLED.Visible = false;
			this.bLED.Click += new System.EventHandler(bLED_Click);
			//
			//nComments
			//
			this.nComments.Location = new System.Drawing.Point(209, 284);
			this.nComments.Name = "nComments";
			this.nComments.Size = new System.Drawing.Size(183, 20);
			this.nComments.TabIndex = 285;
			this.nComments.Text = ".";
			//
			//nTargetInterval
			//
			this.nTargetInterval.BackColor = System.Drawing.SystemColors.Control;
			this.nTargetInterval.Cursor = System.Windows.Forms.Cursors.Default;
			this.nTargetInterval.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nTargetInterval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nTargetInterval.Location = new System.Drawing.Point(628, 6);
			this.nTargetInterval.Name = "nTargetInterval";
			this.nTargetInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nTargetInterval.Size = new System.Drawing.Size(70, 17);
			this.nTargetInterval.TabIndex = 292;
			this.nTargetInterval.Text = "16 us";
			this.nTargetInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//labelTotalInterval
			//
			this.labelTotalInterval.AutoSize = true;
			this.labelTotalInterval.Location = new System.Drawing.Point(553, 9);
			this.labelTotalInterval.Name = "labelTotalInterval";
			this.labelTotalInterval.Size = new System.Drawing.Size(81, 13);
			this.labelTotalInterval.TabIndex = 291;
			this.labelTotalInterval.Text = "Total Interval = ";
			//
			//nActualInterval
			//
			this.nActualInterval.BackColor = System.Drawing.SystemColors.Control;
			this.nActualInterval.Cursor = System.Windows.Forms.Cursors.Default;
			this.nActualInterval.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nActualInterval.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nActualInterval.Location = new System.Drawing.Point(703, 6);
			this.nActualInterval.Name = "nActualInterval";
			this.nActualInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nActualInterval.Size = new System.Drawing.Size(70, 17);
			this.nActualInterval.TabIndex = 290;
			this.nActualInterval.Text = "16 us";
			this.nActualInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//timer1
			//
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			//
			//bStartStopLog
			//
			this.bStartStopLog.BackColor = System.Drawing.SystemColors.Control;
			this.bStartStopLog.Cursor = System.Windows.Forms.Cursors.Default;
			this.bStartStopLog.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bStartStopLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bStartStopLog.Location = new System.Drawing.Point(402, 284);
			this.bStartStopLog.Name = "bStartStopLog";
			this.bStartStopLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bStartStopLog.Size = new System.Drawing.Size(53, 25);
			this.bStartStopLog.TabIndex = 303;
			this.bStartStopLog.Text = "Start";
			this.bStartStopLog.UseVisualStyleBackColor = false;
			this.bStartStopLog.Visible = false;
			this.bStartStopLog.Click += new System.EventHandler(bStartStopLog_Click);
			//
			//l_nLogCount
			//
			this.l_nLogCount.AutoSize = true;
			this.l_nLogCount.Location = new System.Drawing.Point(566, 280);
			this.l_nLogCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.l_nLogCount.Name = "l_nLogCount";
			this.l_nLogCount.Size = new System.Drawing.Size(35, 13);
			this.l_nLogCount.TabIndex = 304;
			this.l_nLogCount.Text = "Count";
			//
			//l_nTimeSpan
			//
			this.l_nTimeSpan.AutoSize = true;
			this.l_nTimeSpan.Location = new System.Drawing.Point(623, 280);
			this.l_nTimeSpan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.l_nTimeSpan.Name = "l_nTimeSpan";
			this.l_nTimeSpan.Size = new System.Drawing.Size(71, 13);
			this.l_nTimeSpan.TabIndex = 305;
			this.l_nTimeSpan.Text = "Elapsed Time";
			this.l_nTimeSpan.Visible = false;
			//
			//nErrorMsg
			//
			this.nErrorMsg.AutoSize = true;
			this.nErrorMsg.Location = new System.Drawing.Point(5, 20);
			this.nErrorMsg.Name = "nErrorMsg";
			this.nErrorMsg.Size = new System.Drawing.Size(10, 13);
			this.nErrorMsg.TabIndex = 306;
			this.nErrorMsg.Text = ".";
			//
			//bPause
			//
			this.bPause.BackColor = System.Drawing.SystemColors.Control;
			this.bPause.Cursor = System.Windows.Forms.Cursors.Default;
			this.bPause.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.bPause.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bPause.Location = new System.Drawing.Point(530, 7);
			this.bPause.Name = "bPause";
			this.bPause.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.bPause.Size = new System.Drawing.Size(17, 19);
			this.bPause.TabIndex = 307;
			this.bPause.Text = "P";
			this.bPause.UseVisualStyleBackColor = false;
			this.bPause.Click += new System.EventHandler(bPause_Click);
			//
			//tabOutputFunctional
			//
			this.tabOutputFunctional.Controls.Add(this.nRefBase);
			this.tabOutputFunctional.Controls.Add(this.labAutoState);
			this.tabOutputFunctional.Controls.Add(this.labFcnSaturation);
			this.tabOutputFunctional.Controls.Add(this.labelLog);
			this.tabOutputFunctional.Controls.Add(this.bLogLED);
			this.tabOutputFunctional.Controls.Add(this.bIncandescent);
			this.tabOutputFunctional.Controls.Add(this.gbMOD_A);
			this.tabOutputFunctional.Controls.Add(this.bFluorescent);
			this.tabOutputFunctional.Controls.Add(this.nFinished);
			this.tabOutputFunctional.Controls.Add(this.bInitPort12);
			this.tabOutputFunctional.Controls.Add(this.bSyncPort1_2);
			this.tabOutputFunctional.Controls.Add(this.bSyncPort2_1);
			this.tabOutputFunctional.Controls.Add(this.gbMOD_B);
			this.tabOutputFunctional.Location = new System.Drawing.Point(4, 22);
			this.tabOutputFunctional.Name = "tabOutputFunctional";
			this.tabOutputFunctional.Padding = new System.Windows.Forms.Padding(3);
			this.tabOutputFunctional.Size = new System.Drawing.Size(375, 218);
			this.tabOutputFunctional.TabIndex = 1;
			this.tabOutputFunctional.Text = "Functional";
			this.tabOutputFunctional.UseVisualStyleBackColor = true;
			//
			//nRefBase
			//
			this.nRefBase.BackColor = System.Drawing.Color.Transparent;
			this.nRefBase.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRefBase.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nRefBase.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nRefBase.Location = new System.Drawing.Point(18, 173);
			this.nRefBase.Name = "nRefBase";
			this.nRefBase.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRefBase.Size = new System.Drawing.Size(290, 17);
			this.nRefBase.TabIndex = 210;
			this.nRefBase.Text = "";
			//
			//labAutoState
			//
			this.labAutoState.AutoSize = true;
			this.labAutoState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labAutoState.ForeColor = System.Drawing.Color.Red;
			this.labAutoState.Location = new System.Drawing.Point(17, 144);
			this.labAutoState.Name = "labAutoState";
			this.labAutoState.Size = new System.Drawing.Size(117, 20);
			this.labAutoState.TabIndex = 296;
			this.labAutoState.Text = "Test Stopped";
			//
			//labFcnSaturation
			//
			this.labFcnSaturation.AutoSize = true;
			this.labFcnSaturation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labFcnSaturation.ForeColor = System.Drawing.Color.Red;
			this.labFcnSaturation.Location = new System.Drawing.Point(81, 113);
			this.labFcnSaturation.Name = "labFcnSaturation";
			this.labFcnSaturation.Size = new System.Drawing.Size(65, 26);
			this.labFcnSaturation.TabIndex = 295;
			this.labFcnSaturation.Text = ">75%\r\nSaturation";
			this.labFcnSaturation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labFcnSaturation.Visible = false;
			//
			//labelLog
			//
			this.labelLog.AutoSize = true;
			this.labelLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labelLog.Location = new System.Drawing.Point(280, 144);
			this.labelLog.Name = "labelLog";
			this.labelLog.Size = new System.Drawing.Size(32, 13);
			this.labelLog.TabIndex = 294;
			this.labelLog.Text = "Log:";
			this.labelLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//bLogLED
			//
			this.bLogLED.Location = new System.Drawing.Point(312, 194);
			this.bLogLED.Name = "bLogLED";
			this.bLogLED.Size = new System.Drawing.Size(60, 23);
			this.bLogLED.TabIndex = 4;
			this.bLogLED.Text = "&LED";
			this.bLogLED.UseVisualStyleBackColor = true;
			this.bLogLED.Click += new System.EventHandler(bLogLED_Click);
			//
			//bIncandescent
			//
			this.bIncandescent.Location = new System.Drawing.Point(312, 169);
			this.bIncandescent.Name = "bIncandescent";
			this.bIncandescent.Size = new System.Drawing.Size(60, 23);
			this.bIncandescent.TabIndex = 3;
			this.bIncandescent.Text = "&Incan";
			this.bIncandescent.UseVisualStyleBackColor = true;
			this.bIncandescent.Click += new System.EventHandler(bIncandescent_Click);
			//
			//gbMOD_A
			//
			this.gbMOD_A.Controls.Add(this.nFcnLUX1);
			this.gbMOD_A.Controls.Add(this.l_nFcnRedValue1);
			this.gbMOD_A.Controls.Add(this.l_nFcnClearValue1);
			this.gbMOD_A.Controls.Add(this.nFcnRedValue1);
			this.gbMOD_A.Controls.Add(this.l_nFcnLUX1);
			this.gbMOD_A.Controls.Add(this.l_nFcnGreenValue1);
			this.gbMOD_A.Controls.Add(this.nFcnClearValue1);
			this.gbMOD_A.Controls.Add(this.nFcnGreenValue1);
			this.gbMOD_A.Controls.Add(this.l_nFcnBlueValue1);
			this.gbMOD_A.Controls.Add(this.nFcnBlueValue1);
			this.gbMOD_A.Location = new System.Drawing.Point(206, 6);
			this.gbMOD_A.Name = "gbMOD_A";
			this.gbMOD_A.Size = new System.Drawing.Size(160, 103);
			this.gbMOD_A.TabIndex = 211;
			this.gbMOD_A.TabStop = false;
			this.gbMOD_A.Text = "MOD A";
			//
			//nFcnLUX1
			//
			this.nFcnLUX1.BackColor = System.Drawing.Color.Transparent;
			this.nFcnLUX1.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnLUX1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnLUX1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnLUX1.Location = new System.Drawing.Point(90, 81);
			this.nFcnLUX1.Name = "nFcnLUX1";
			this.nFcnLUX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnLUX1.Size = new System.Drawing.Size(64, 19);
			this.nFcnLUX1.TabIndex = 209;
			this.nFcnLUX1.Text = "0";
			this.nFcnLUX1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//l_nFcnRedValue1
			//
			this.l_nFcnRedValue1.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnRedValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnRedValue1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnRedValue1.ForeColor = System.Drawing.Color.Red;
			this.l_nFcnRedValue1.Location = new System.Drawing.Point(2, 33);
			this.l_nFcnRedValue1.Name = "l_nFcnRedValue1";
			this.l_nFcnRedValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnRedValue1.Size = new System.Drawing.Size(57, 18);
			this.l_nFcnRedValue1.TabIndex = 155;
			this.l_nFcnRedValue1.Text = "Red";
			//
			//l_nFcnClearValue1
			//
			this.l_nFcnClearValue1.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnClearValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnClearValue1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnClearValue1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnClearValue1.Location = new System.Drawing.Point(2, 16);
			this.l_nFcnClearValue1.Name = "l_nFcnClearValue1";
			this.l_nFcnClearValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnClearValue1.Size = new System.Drawing.Size(47, 17);
			this.l_nFcnClearValue1.TabIndex = 162;
			this.l_nFcnClearValue1.Text = "Clear";
			//
			//nFcnRedValue1
			//
			this.nFcnRedValue1.BackColor = System.Drawing.Color.Transparent;
			this.nFcnRedValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnRedValue1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnRedValue1.ForeColor = System.Drawing.Color.Red;
			this.nFcnRedValue1.Location = new System.Drawing.Point(87, 30);
			this.nFcnRedValue1.Name = "nFcnRedValue1";
			this.nFcnRedValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnRedValue1.Size = new System.Drawing.Size(67, 17);
			this.nFcnRedValue1.TabIndex = 157;
			this.nFcnRedValue1.Text = "0";
			this.nFcnRedValue1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//l_nFcnLUX1
			//
			this.l_nFcnLUX1.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnLUX1.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnLUX1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnLUX1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnLUX1.Location = new System.Drawing.Point(2, 84);
			this.l_nFcnLUX1.Name = "l_nFcnLUX1";
			this.l_nFcnLUX1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnLUX1.Size = new System.Drawing.Size(65, 17);
			this.l_nFcnLUX1.TabIndex = 208;
			this.l_nFcnLUX1.Text = "LUX";
			//
			//l_nFcnGreenValue1
			//
			this.l_nFcnGreenValue1.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnGreenValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnGreenValue1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnGreenValue1.ForeColor = System.Drawing.Color.Green;
			this.l_nFcnGreenValue1.Location = new System.Drawing.Point(2, 50);
			this.l_nFcnGreenValue1.Name = "l_nFcnGreenValue1";
			this.l_nFcnGreenValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnGreenValue1.Size = new System.Drawing.Size(65, 18);
			this.l_nFcnGreenValue1.TabIndex = 206;
			this.l_nFcnGreenValue1.Text = "Green";
			//
			//nFcnClearValue1
			//
			this.nFcnClearValue1.BackColor = System.Drawing.Color.Transparent;
			this.nFcnClearValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnClearValue1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnClearValue1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnClearValue1.Location = new System.Drawing.Point(84, 13);
			this.nFcnClearValue1.Name = "nFcnClearValue1";
			this.nFcnClearValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnClearValue1.Size = new System.Drawing.Size(70, 17);
			this.nFcnClearValue1.TabIndex = 161;
			this.nFcnClearValue1.Text = "0";
			this.nFcnClearValue1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//nFcnGreenValue1
			//
			//l_nFcnBlueValue1
			//
			this.l_nFcnBlueValue1.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnBlueValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnBlueValue1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnBlueValue1.ForeColor = System.Drawing.Color.Blue;
			this.l_nFcnBlueValue1.Location = new System.Drawing.Point(2, 67);
			this.l_nFcnBlueValue1.Name = "l_nFcnBlueValue1";
			this.l_nFcnBlueValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnBlueValue1.Size = new System.Drawing.Size(57, 17);
			this.l_nFcnBlueValue1.TabIndex = 320;
			this.l_nFcnBlueValue1.Text = "Blue";
			//
			//nFcnBlueValue1
			//
			this.nFcnBlueValue1.BackColor = System.Drawing.Color.Transparent;
			this.nFcnBlueValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnBlueValue1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnBlueValue1.ForeColor = System.Drawing.Color.Blue;
			this.nFcnBlueValue1.Location = new System.Drawing.Point(85, 64);
			this.nFcnBlueValue1.Name = "nFcnBlueValue1";
			this.nFcnBlueValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnBlueValue1.Size = new System.Drawing.Size(69, 17);
			this.nFcnBlueValue1.TabIndex = 321;
			this.nFcnBlueValue1.Text = "0";
			this.nFcnBlueValue1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			this.nFcnGreenValue1.BackColor = System.Drawing.Color.Transparent;
			this.nFcnGreenValue1.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnGreenValue1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnGreenValue1.ForeColor = System.Drawing.Color.Green;
			this.nFcnGreenValue1.Location = new System.Drawing.Point(85, 47);
			this.nFcnGreenValue1.Name = "nFcnGreenValue1";
			this.nFcnGreenValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnGreenValue1.Size = new System.Drawing.Size(69, 17);
			this.nFcnGreenValue1.TabIndex = 207;
			this.nFcnGreenValue1.Text = "0";
			this.nFcnGreenValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//bFluorescent
			//
			this.bFluorescent.Location = new System.Drawing.Point(312, 144);
			this.bFluorescent.Name = "bFluorescent";
			this.bFluorescent.Size = new System.Drawing.Size(60, 23);
			this.bFluorescent.TabIndex = 2;
			this.bFluorescent.Text = "&Fluor";
			this.bFluorescent.UseVisualStyleBackColor = true;
			this.bFluorescent.Click += new System.EventHandler(bFluorescent_Click);
			//
			//nFinished
			//
			this.nFinished.AutoSize = true;
			this.nFinished.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFinished.ForeColor = System.Drawing.Color.Red;
			this.nFinished.Location = new System.Drawing.Point(223, 120);
			this.nFinished.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nFinished.Name = "nFinished";
			this.nFinished.Size = new System.Drawing.Size(48, 13);
			this.nFinished.TabIndex = 290;
			this.nFinished.Text = "Started";
			this.nFinished.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//bInitPort12
			//
			this.bInitPort12.Location = new System.Drawing.Point(151, 113);
			this.bInitPort12.Name = "bInitPort12";
			this.bInitPort12.Size = new System.Drawing.Size(63, 27);
			this.bInitPort12.TabIndex = 289;
			this.bInitPort12.Text = "Init";
			this.bInitPort12.UseVisualStyleBackColor = true;
			this.bInitPort12.Click += new System.EventHandler(bInitPort12_Click);
			//
			//bSyncPort1_2
			//
			this.bSyncPort1_2.Location = new System.Drawing.Point(6, 112);
			this.bSyncPort1_2.Name = "bSyncPort1_2";
			this.bSyncPort1_2.Size = new System.Drawing.Size(63, 27);
			this.bSyncPort1_2.TabIndex = 1;
			this.bSyncPort1_2.Text = "Sync to &A";
			this.bSyncPort1_2.UseVisualStyleBackColor = true;
			this.bSyncPort1_2.Click += new System.EventHandler(bSyncPort1_2_Click);
			//
			//bSyncPort2_1
			//
			this.bSyncPort2_1.Location = new System.Drawing.Point(303, 111);
			this.bSyncPort2_1.Name = "bSyncPort2_1";
			this.bSyncPort2_1.Size = new System.Drawing.Size(63, 27);
			this.bSyncPort2_1.TabIndex = 247;
			this.bSyncPort2_1.Text = "Sync to B";
			this.bSyncPort2_1.UseVisualStyleBackColor = true;
			this.bSyncPort2_1.Click += new System.EventHandler(bSyncPort2_1_Click);
			//
			//gbMOD_B
			//
			this.gbMOD_B.Controls.Add(this.nFcnLUX2);
			this.gbMOD_B.Controls.Add(this.l_nFcnRedValue2);
			this.gbMOD_B.Controls.Add(this.l_nFcnClearValue2);
			this.gbMOD_B.Controls.Add(this.l_gbALS_B);
			this.gbMOD_B.Controls.Add(this.nFcnRedValue2);
			this.gbMOD_B.Controls.Add(this.l_nFcnGreenValue2);
			this.gbMOD_B.Controls.Add(this.nFcnClearValue2);
			this.gbMOD_B.Controls.Add(this.nFcnGreenValue2);
			this.gbMOD_B.Controls.Add(this.l_nFcnBlueValue2);
			this.gbMOD_B.Controls.Add(this.nFcnBlueValue2);
			this.gbMOD_B.Location = new System.Drawing.Point(6, 6);
			this.gbMOD_B.Name = "gbMOD_B";
			this.gbMOD_B.Size = new System.Drawing.Size(160, 103);
			this.gbMOD_B.TabIndex = 210;
			this.gbMOD_B.TabStop = false;
			this.gbMOD_B.Text = "MOD B";
			//
			//nFcnLUX2
			//
			this.nFcnLUX2.BackColor = System.Drawing.Color.Transparent;
			this.nFcnLUX2.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnLUX2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnLUX2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnLUX2.Location = new System.Drawing.Point(90, 81);
			this.nFcnLUX2.Name = "nFcnLUX2";
			this.nFcnLUX2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnLUX2.Size = new System.Drawing.Size(64, 19);
			this.nFcnLUX2.TabIndex = 209;
			this.nFcnLUX2.Text = "0";
			this.nFcnLUX2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//l_nFcnRedValue2
			//
			this.l_nFcnRedValue2.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnRedValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnRedValue2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnRedValue2.ForeColor = System.Drawing.Color.Red;
			this.l_nFcnRedValue2.Location = new System.Drawing.Point(2, 33);
			this.l_nFcnRedValue2.Name = "l_nFcnRedValue2";
			this.l_nFcnRedValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnRedValue2.Size = new System.Drawing.Size(57, 18);
			this.l_nFcnRedValue2.TabIndex = 155;
			this.l_nFcnRedValue2.Text = "Red";
			//
			//l_nFcnClearValue2
			//
			this.l_nFcnClearValue2.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnClearValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnClearValue2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnClearValue2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_nFcnClearValue2.Location = new System.Drawing.Point(2, 16);
			this.l_nFcnClearValue2.Name = "l_nFcnClearValue2";
			this.l_nFcnClearValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnClearValue2.Size = new System.Drawing.Size(47, 17);
			this.l_nFcnClearValue2.TabIndex = 162;
			this.l_nFcnClearValue2.Text = "Clear";
			//
			//l_gbALS_B
			//
			this.l_gbALS_B.BackColor = System.Drawing.Color.Transparent;
			this.l_gbALS_B.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_gbALS_B.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_gbALS_B.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_gbALS_B.Location = new System.Drawing.Point(2, 79);
			this.l_gbALS_B.Name = "l_gbALS_B";
			this.l_gbALS_B.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_gbALS_B.Size = new System.Drawing.Size(65, 17);
			this.l_gbALS_B.TabIndex = 208;
			this.l_gbALS_B.Text = "LUX";
			//
			//nFcnRedValue2
			//
			this.nFcnRedValue2.BackColor = System.Drawing.Color.Transparent;
			this.nFcnRedValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnRedValue2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnRedValue2.ForeColor = System.Drawing.Color.Red;
			this.nFcnRedValue2.Location = new System.Drawing.Point(87, 30);
			this.nFcnRedValue2.Name = "nFcnRedValue2";
			this.nFcnRedValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnRedValue2.Size = new System.Drawing.Size(67, 17);
			this.nFcnRedValue2.TabIndex = 157;
			this.nFcnRedValue2.Text = "0";
			this.nFcnRedValue2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//l_nFcnGreenValue2
			//
			this.l_nFcnGreenValue2.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnGreenValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnGreenValue2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnGreenValue2.ForeColor = System.Drawing.Color.Green;
			this.l_nFcnGreenValue2.Location = new System.Drawing.Point(2, 50);
			this.l_nFcnGreenValue2.Name = "l_nFcnGreenValue2";
			this.l_nFcnGreenValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnGreenValue2.Size = new System.Drawing.Size(65, 18);
			this.l_nFcnGreenValue2.TabIndex = 206;
			this.l_nFcnGreenValue2.Text = "Green";
			//
			//nFcnClearValue2
			//
			this.nFcnClearValue2.BackColor = System.Drawing.Color.Transparent;
			this.nFcnClearValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnClearValue2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnClearValue2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nFcnClearValue2.Location = new System.Drawing.Point(84, 13);
			this.nFcnClearValue2.Name = "nFcnClearValue2";
			this.nFcnClearValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnClearValue2.Size = new System.Drawing.Size(70, 17);
			this.nFcnClearValue2.TabIndex = 161;
			this.nFcnClearValue2.Text = "0";
			this.nFcnClearValue2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//nFcnGreenValue2
			//
			//l_nFcnBlueValue2
			//
			this.l_nFcnBlueValue2.BackColor = System.Drawing.Color.Transparent;
			this.l_nFcnBlueValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_nFcnBlueValue2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_nFcnBlueValue2.ForeColor = System.Drawing.Color.Blue;
			this.l_nFcnBlueValue2.Location = new System.Drawing.Point(2, 67);
			this.l_nFcnBlueValue2.Name = "l_nFcnBlueValue2";
			this.l_nFcnBlueValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_nFcnBlueValue2.Size = new System.Drawing.Size(57, 17);
			this.l_nFcnBlueValue2.TabIndex = 322;
			this.l_nFcnBlueValue2.Text = "Blue";
			//
			//nFcnBlueValue2
			//
			this.nFcnBlueValue2.BackColor = System.Drawing.Color.Transparent;
			this.nFcnBlueValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnBlueValue2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnBlueValue2.ForeColor = System.Drawing.Color.Blue;
			this.nFcnBlueValue2.Location = new System.Drawing.Point(85, 64);
			this.nFcnBlueValue2.Name = "nFcnBlueValue2";
			this.nFcnBlueValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnBlueValue2.Size = new System.Drawing.Size(69, 17);
			this.nFcnBlueValue2.TabIndex = 323;
			this.nFcnBlueValue2.Text = "0";
			this.nFcnBlueValue2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			this.nFcnGreenValue2.BackColor = System.Drawing.Color.Transparent;
			this.nFcnGreenValue2.Cursor = System.Windows.Forms.Cursors.Default;
			this.nFcnGreenValue2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nFcnGreenValue2.ForeColor = System.Drawing.Color.Green;
			this.nFcnGreenValue2.Location = new System.Drawing.Point(85, 47);
			this.nFcnGreenValue2.Name = "nFcnGreenValue2";
			this.nFcnGreenValue2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nFcnGreenValue2.Size = new System.Drawing.Size(69, 17);
			this.nFcnGreenValue2.TabIndex = 207;
			this.nFcnGreenValue2.Text = "0";
			this.nFcnGreenValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tabOutputRegister
			//
			this.tabOutputRegister.Controls.Add(this.gInterrupt);
			this.tabOutputRegister.Controls.Add(this.tRegID);
			this.tabOutputRegister.Controls.Add(this.lID);
			this.tabOutputRegister.Controls.Add(this.gRegOutALS);
			this.tabOutputRegister.Controls.Add(this.gStatus);
			this.tabOutputRegister.Location = new System.Drawing.Point(4, 22);
			this.tabOutputRegister.Name = "tabOutputRegister";
			this.tabOutputRegister.Padding = new System.Windows.Forms.Padding(3);
			this.tabOutputRegister.Size = new System.Drawing.Size(375, 218);
			this.tabOutputRegister.TabIndex = 0;
			this.tabOutputRegister.Text = "Register";
			this.tabOutputRegister.UseVisualStyleBackColor = true;
			//
			//gInterrupt
			//
			this.gInterrupt.Controls.Add(this.bRegCtlClearBothInt);
			this.gInterrupt.Controls.Add(this.bRegCtlClearColorInt);
			this.gInterrupt.Controls.Add(this.tAINT);
			this.gInterrupt.Controls.Add(this.bRegCtlClearProxInt);
			this.gInterrupt.Controls.Add(this.tPINT);
			this.gInterrupt.Location = new System.Drawing.Point(6, 126);
			this.gInterrupt.Name = "gInterrupt";
			this.gInterrupt.Size = new System.Drawing.Size(128, 85);
			this.gInterrupt.TabIndex = 257;
			this.gInterrupt.TabStop = false;
			this.gInterrupt.Text = "Interrupts";
			//
			//bRegCtlClearBothInt
			//
			this.bRegCtlClearBothInt.Location = new System.Drawing.Point(52, 60);
			this.bRegCtlClearBothInt.Name = "bRegCtlClearBothInt";
			this.bRegCtlClearBothInt.Size = new System.Drawing.Size(72, 20);
			this.bRegCtlClearBothInt.TabIndex = 2;
			this.bRegCtlClearBothInt.Text = "Clear Both";
			this.bRegCtlClearBothInt.UseVisualStyleBackColor = true;
			this.bRegCtlClearBothInt.Click += new System.EventHandler(bRegCtlClearBothInt_Click);
			//
			//bRegCtlClearColorInt
			//
			this.bRegCtlClearColorInt.Location = new System.Drawing.Point(74, 16);
			this.bRegCtlClearColorInt.Name = "bRegCtlClearColorInt";
			this.bRegCtlClearColorInt.Size = new System.Drawing.Size(50, 21);
			this.bRegCtlClearColorInt.TabIndex = 1;
			this.bRegCtlClearColorInt.Text = "Clear";
			this.bRegCtlClearColorInt.UseVisualStyleBackColor = true;
			this.bRegCtlClearColorInt.Click += new System.EventHandler(bRegCtlClearColorInt_Click);
			//
			//tAINT
			//
			//bRegCtlClearProxInt
			//
			this.bRegCtlClearProxInt.Location = new System.Drawing.Point(74, 38);
			this.bRegCtlClearProxInt.Name = "bRegCtlClearProxInt";
			this.bRegCtlClearProxInt.Size = new System.Drawing.Size(50, 21);
			this.bRegCtlClearProxInt.TabIndex = 332;
			this.bRegCtlClearProxInt.Text = "Clear";
			this.bRegCtlClearProxInt.UseVisualStyleBackColor = true;
			this.bRegCtlClearProxInt.Click += new System.EventHandler(bRegCtlClearProxInt_Click);
			//
			//tPINT
			//
			this.tPINT.BackColor = System.Drawing.Color.Transparent;
			this.tPINT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tPINT.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tPINT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tPINT.Location = new System.Drawing.Point(4, 38);
			this.tPINT.Name = "tPINT";
			this.tPINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tPINT.Size = new System.Drawing.Size(74, 21);
			this.tPINT.TabIndex = 333;
			this.tPINT.Text = "PROX False";
			this.tPINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			this.tAINT.BackColor = System.Drawing.Color.Transparent;
			this.tAINT.Cursor = System.Windows.Forms.Cursors.Default;
			this.tAINT.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tAINT.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tAINT.Location = new System.Drawing.Point(4, 16);
			this.tAINT.Name = "tAINT";
			this.tAINT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tAINT.Size = new System.Drawing.Size(74, 21);
			this.tAINT.TabIndex = 226;
			this.tAINT.Text = "AINT False";
			this.tAINT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//tRegID
			//
			this.tRegID.Location = new System.Drawing.Point(88, 9);
			this.tRegID.Name = "tRegID";
			this.tRegID.Size = new System.Drawing.Size(42, 20);
			this.tRegID.TabIndex = 257;
			//
			//lID
			//
			this.lID.BackColor = System.Drawing.SystemColors.Control;
			this.lID.Cursor = System.Windows.Forms.Cursors.Default;
			this.lID.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lID.Location = new System.Drawing.Point(12, 8);
			this.lID.Name = "lID";
			this.lID.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lID.Size = new System.Drawing.Size(72, 21);
			this.lID.TabIndex = 256;
			this.lID.Text = "ID (0x12)";
			this.lID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//gRegOutALS
			//
			this.gRegOutALS.Controls.Add(this.tRegRDATAH);
			this.gRegOutALS.Controls.Add(this.tRegRDATAL);
			this.gRegOutALS.Controls.Add(this.l_C1DATA);
			this.gRegOutALS.Controls.Add(this.nRegRDATA);
			this.gRegOutALS.Controls.Add(this.tRegCDATAH);
			this.gRegOutALS.Controls.Add(this.nRegCDATA);
			this.gRegOutALS.Controls.Add(this.tRegCDATAL);
			this.gRegOutALS.Controls.Add(this.l_C0DATA);
			this.gRegOutALS.Controls.Add(this.tRegGDATAH);
			this.gRegOutALS.Controls.Add(this.tRegGDATAL);
			this.gRegOutALS.Controls.Add(this.label4);
			this.gRegOutALS.Controls.Add(this.nRegGDATA);
			this.gRegOutALS.Controls.Add(this.tRegBDATAH);
			this.gRegOutALS.Controls.Add(this.tRegBDATAL);
			this.gRegOutALS.Controls.Add(this.label1);
			this.gRegOutALS.Controls.Add(this.nRegBDATA);
			this.gRegOutALS.Location = new System.Drawing.Point(143, 4);
			this.gRegOutALS.Name = "gRegOutALS";
			this.gRegOutALS.Size = new System.Drawing.Size(222, 130);
			this.gRegOutALS.TabIndex = 255;
			this.gRegOutALS.TabStop = false;
			this.gRegOutALS.Text = "Color Count";
			//
			//tRegRDATAH
			//
			this.tRegRDATAH.Location = new System.Drawing.Point(136, 47);
			this.tRegRDATAH.Name = "tRegRDATAH";
			this.tRegRDATAH.Size = new System.Drawing.Size(32, 20);
			this.tRegRDATAH.TabIndex = 257;
			this.tRegRDATAH.Text = "255";
			//
			//tRegRDATAL
			//
			this.tRegRDATAL.Location = new System.Drawing.Point(100, 47);
			this.tRegRDATAL.Name = "tRegRDATAL";
			this.tRegRDATAL.Size = new System.Drawing.Size(32, 20);
			this.tRegRDATAL.TabIndex = 258;
			this.tRegRDATAL.Text = "255";
			//
			//l_C1DATA
			//
			this.l_C1DATA.BackColor = System.Drawing.SystemColors.Control;
			this.l_C1DATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_C1DATA.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_C1DATA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_C1DATA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.l_C1DATA.Location = new System.Drawing.Point(6, 45);
			this.l_C1DATA.Name = "l_C1DATA";
			this.l_C1DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_C1DATA.Size = new System.Drawing.Size(94, 23);
			this.l_C1DATA.TabIndex = 257;
			this.l_C1DATA.Text = "RDATA(0x16/17)";
			this.l_C1DATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nRegRDATA
			//
			this.nRegRDATA.BackColor = System.Drawing.Color.Transparent;
			this.nRegRDATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRegRDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nRegRDATA.ForeColor = System.Drawing.Color.Red;
			this.nRegRDATA.Location = new System.Drawing.Point(161, 47);
			this.nRegRDATA.Name = "nRegRDATA";
			this.nRegRDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRegRDATA.Size = new System.Drawing.Size(58, 19);
			this.nRegRDATA.TabIndex = 157;
			this.nRegRDATA.Text = "0";
			this.nRegRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tRegCDATAH
			//
			this.tRegCDATAH.Location = new System.Drawing.Point(136, 18);
			this.tRegCDATAH.Name = "tRegCDATAH";
			this.tRegCDATAH.Size = new System.Drawing.Size(32, 20);
			this.tRegCDATAH.TabIndex = 256;
			this.tRegCDATAH.Text = "255";
			//
			//nRegCDATA
			//
			this.nRegCDATA.BackColor = System.Drawing.Color.Transparent;
			this.nRegCDATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRegCDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nRegCDATA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nRegCDATA.Location = new System.Drawing.Point(165, 19);
			this.nRegCDATA.Name = "nRegCDATA";
			this.nRegCDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRegCDATA.Size = new System.Drawing.Size(54, 19);
			this.nRegCDATA.TabIndex = 161;
			this.nRegCDATA.Text = "0";
			this.nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tRegCDATAL
			//
			this.tRegCDATAL.Location = new System.Drawing.Point(100, 18);
			this.tRegCDATAL.Name = "tRegCDATAL";
			this.tRegCDATAL.Size = new System.Drawing.Size(32, 20);
			this.tRegCDATAL.TabIndex = 254;
			this.tRegCDATAL.Text = "255";
			//
			//l_C0DATA
			//
			//tRegGDATAH
			//
			this.tRegGDATAH.Location = new System.Drawing.Point(136, 75);
			this.tRegGDATAH.Name = "tRegGDATAH";
			this.tRegGDATAH.Size = new System.Drawing.Size(32, 20);
			this.tRegGDATAH.TabIndex = 324;
			this.tRegGDATAH.Text = "255";
			//
			//tRegGDATAL
			//
			this.tRegGDATAL.Location = new System.Drawing.Point(100, 75);
			this.tRegGDATAL.Name = "tRegGDATAL";
			this.tRegGDATAL.Size = new System.Drawing.Size(32, 20);
			this.tRegGDATAL.TabIndex = 325;
			this.tRegGDATAL.Text = "255";
			//
			//label4
			//
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.label4.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(6, 74);
			this.label4.Name = "label4";
			this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label4.Size = new System.Drawing.Size(94, 23);
			this.label4.TabIndex = 326;
			this.label4.Text = "GDATA(0x18/19)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nRegGDATA
			//
			this.nRegGDATA.BackColor = System.Drawing.Color.Transparent;
			this.nRegGDATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRegGDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nRegGDATA.ForeColor = System.Drawing.Color.Green;
			this.nRegGDATA.Location = new System.Drawing.Point(161, 75);
			this.nRegGDATA.Name = "nRegGDATA";
			this.nRegGDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRegGDATA.Size = new System.Drawing.Size(58, 19);
			this.nRegGDATA.TabIndex = 327;
			this.nRegGDATA.Text = "0";
			this.nRegGDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tRegBDATAH
			//
			this.tRegBDATAH.Location = new System.Drawing.Point(136, 103);
			this.tRegBDATAH.Name = "tRegBDATAH";
			this.tRegBDATAH.Size = new System.Drawing.Size(32, 20);
			this.tRegBDATAH.TabIndex = 328;
			this.tRegBDATAH.Text = "255";
			//
			//tRegBDATAL
			//
			this.tRegBDATAL.Location = new System.Drawing.Point(100, 103);
			this.tRegBDATAL.Name = "tRegBDATAL";
			this.tRegBDATAL.Size = new System.Drawing.Size(32, 20);
			this.tRegBDATAL.TabIndex = 329;
			this.tRegBDATAL.Text = "255";
			//
			//label1
			//
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.label1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(6, 102);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(94, 23);
			this.label1.TabIndex = 330;
			this.label1.Text = "BDATA(0x1A/1B)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nRegBDATA
			//
			this.nRegBDATA.BackColor = System.Drawing.Color.Transparent;
			this.nRegBDATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.nRegBDATA.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.nRegBDATA.ForeColor = System.Drawing.Color.Blue;
			this.nRegBDATA.Location = new System.Drawing.Point(161, 103);
			this.nRegBDATA.Name = "nRegBDATA";
			this.nRegBDATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.nRegBDATA.Size = new System.Drawing.Size(58, 19);
			this.nRegBDATA.TabIndex = 331;
			this.nRegBDATA.Text = "0";
			this.nRegBDATA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			this.l_C0DATA.BackColor = System.Drawing.SystemColors.Control;
			this.l_C0DATA.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_C0DATA.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_C0DATA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_C0DATA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.l_C0DATA.Location = new System.Drawing.Point(6, 17);
			this.l_C0DATA.Name = "l_C0DATA";
			this.l_C0DATA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_C0DATA.Size = new System.Drawing.Size(94, 23);
			this.l_C0DATA.TabIndex = 225;
			this.l_C0DATA.Text = "CDATA(0x14/15)";
			this.l_C0DATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//gStatus
			//
			this.gStatus.Controls.Add(this.tRegStatus);
			this.gStatus.Controls.Add(this.tALS_Valid);
			this.gStatus.Controls.Add(this.l_tRegStatus);
			this.gStatus.Location = new System.Drawing.Point(6, 35);
			this.gStatus.Name = "gStatus";
			this.gStatus.Size = new System.Drawing.Size(128, 88);
			this.gStatus.TabIndex = 254;
			this.gStatus.TabStop = false;
			//
			//tRegStatus
			//
			this.tRegStatus.Location = new System.Drawing.Point(92, 11);
			this.tRegStatus.Name = "tRegStatus";
			this.tRegStatus.Size = new System.Drawing.Size(32, 20);
			this.tRegStatus.TabIndex = 255;
			this.tRegStatus.Text = "255";
			//
			//tALS_Valid
			//
			this.tALS_Valid.BackColor = System.Drawing.Color.Transparent;
			this.tALS_Valid.Cursor = System.Windows.Forms.Cursors.Default;
			this.tALS_Valid.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.tALS_Valid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tALS_Valid.Location = new System.Drawing.Point(4, 49);
			this.tALS_Valid.Name = "tALS_Valid";
			this.tALS_Valid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tALS_Valid.Size = new System.Drawing.Size(114, 21);
			this.tALS_Valid.TabIndex = 230;
			this.tALS_Valid.Text = "ALS Valid False";
			this.tALS_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//l_tRegStatus
			//
			this.l_tRegStatus.BackColor = System.Drawing.SystemColors.Control;
			this.l_tRegStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.l_tRegStatus.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.l_tRegStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.l_tRegStatus.Location = new System.Drawing.Point(3, 10);
			this.l_tRegStatus.Name = "l_tRegStatus";
			this.l_tRegStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.l_tRegStatus.Size = new System.Drawing.Size(87, 21);
			this.l_tRegStatus.TabIndex = 225;
			this.l_tRegStatus.Text = "STATUS (0x13)";
			this.l_tRegStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//tabOutputs
			//
			this.tabOutputs.Controls.Add(this.tabOutputRegister);
			this.tabOutputs.Controls.Add(this.tabOutputFunctional);
			this.tabOutputs.Location = new System.Drawing.Point(401, 32);
			this.tabOutputs.Name = "tabOutputs";
			this.tabOutputs.SelectedIndex = 0;
			this.tabOutputs.Size = new System.Drawing.Size(383, 244);
			this.tabOutputs.TabIndex = 265;
			//
			//nData
			//
			this.nData.Location = new System.Drawing.Point(142, 283);
			this.nData.Name = "nData";
			this.nData.Size = new System.Drawing.Size(57, 20);
			this.nData.TabIndex = 308;
			this.nData.Text = ".";
			//
			//cTwoPortLuxColor_FORM
			//
			this.ClientSize = new System.Drawing.Size(790, 314);
			this.Controls.Add(this.nData);
			this.Controls.Add(this.bPause);
			this.Controls.Add(this.nErrorMsg);
			this.Controls.Add(this.l_nTimeSpan);
			this.Controls.Add(this.l_nLogCount);
			this.Controls.Add(this.bStartStopLog);
			this.Controls.Add(this.nTargetInterval);
			this.Controls.Add(this.labelTotalInterval);
			this.Controls.Add(this.nActualInterval);
			this.Controls.Add(this.nComments);
			this.Controls.Add(this.bLED);
			this.Controls.Add(this.bClearLog);
			this.Controls.Add(this.cbLogSamples);
			this.Controls.Add(this.nTimeSpan);
			this.Controls.Add(this.bLog);
			this.Controls.Add(this.bFullLog);
			this.Controls.Add(this.nLogCount);
			this.Controls.Add(this.nPartName);
			this.Controls.Add(this.labOutputLabel);
			this.Controls.Add(this.labInputLabel);
			this.Controls.Add(this.tabInputs);
			this.Controls.Add(this.tabOutputs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Location = new System.Drawing.Point(0, 160);
			this.Name = "cTwoPortLuxColor_FORM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TwoPortLuxColor";

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTwoPortLuxColor_FORM_FormClosed);

			this.tabInputsRegister.ResumeLayout(false);
			this.tabInputsRegisterControl.ResumeLayout(false);
			this.gWTIME.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).EndInit();
			this.gEnable.ResumeLayout(false);
			this.gEnable.PerformLayout();
			this.gConfig.ResumeLayout(false);
			this.gConfig.PerformLayout();
			this.tabInputsRegisterALS.ResumeLayout(false);
			this.tabInputsRegisterALS.PerformLayout();
			this.gControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).EndInit();
			this.gATIME.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).EndInit();
			this.tabInputsRegisterALSInt.ResumeLayout(false);
			this.gAPERS.ResumeLayout(false);
			this.gAPERS.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).EndInit();
			this.tabInputs.ResumeLayout(false);
			this.tabInputRegister.ResumeLayout(false);
			this.tabInputFunctional.ResumeLayout(false);
			this.tabInputFunctional.PerformLayout();
			this.gLightTest.ResumeLayout(false);
			this.gLightTest.PerformLayout();
			this.gFunctALSSensor.ResumeLayout(false);
			this.tabOutputFunctional.ResumeLayout(false);
			this.tabOutputFunctional.PerformLayout();
			this.gbMOD_A.ResumeLayout(false);
			this.gbMOD_B.ResumeLayout(false);
			this.tabOutputRegister.ResumeLayout(false);
			this.tabOutputRegister.PerformLayout();
			this.gInterrupt.ResumeLayout(false);
			this.gRegOutALS.ResumeLayout(false);
			this.gRegOutALS.PerformLayout();
			this.gStatus.ResumeLayout(false);
			this.gStatus.PerformLayout();
			this.tabOutputs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
