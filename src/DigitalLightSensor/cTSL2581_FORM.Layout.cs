/*
 * Builds the sensor form's controls, places them in input and output tab panels, and attaches
 * their event handlers.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    /// <summary>
    /// Layout of the TSL2581/CT821 screen: its designer code was lost, so the controls declared in
    /// cTSL2581_FORM.cs are created, placed and wired here.
    /// </summary>
    public partial class cTSL2581_FORM
    {
        /// <summary>
        /// Layout is suspended while controls are added and sized, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.Scriptor = new melbeLix.draderexI2C_Scriptor();
            this.labInputLabel = new System.Windows.Forms.Label();
            this.nPartName = new System.Windows.Forms.Label();
            this.labOutputLabel = new System.Windows.Forms.Label();
            this.labelTotalInterval = new System.Windows.Forms.Label();
            this.nTargetInterval = new System.Windows.Forms.Label();
            this.nActualInterval = new System.Windows.Forms.Label();
            this.tabInputs = new System.Windows.Forms.TabControl();
            this.tabInputFunctional = new System.Windows.Forms.TabPage();
            this.gbALSSensor = new System.Windows.Forms.GroupBox();
            this.l_nFcnALSTime = new System.Windows.Forms.Label();
            this.nFcnALSTime = new System.Windows.Forms.ComboBox();
            this.nFcnATime = new System.Windows.Forms.Label();
            this.l_nFcnALSGain = new System.Windows.Forms.Label();
            this.nFcnALSGain = new System.Windows.Forms.ComboBox();
            this.nFcnALSGain1 = new System.Windows.Forms.ComboBox();
            this.bHWReset = new System.Windows.Forms.Button();
            this.tSerialNo = new System.Windows.Forms.Label();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tabInputsRegister = new System.Windows.Forms.TabControl();
            this.tabInputsRegisterControl = new System.Windows.Forms.TabPage();
            this.gbControlEnable = new System.Windows.Forms.GroupBox();
            this.cbRegPON = new System.Windows.Forms.CheckBox();
            this.cbRegAEN = new System.Windows.Forms.CheckBox();
            this.cbRegWEN = new System.Windows.Forms.CheckBox();
            this.cbRegAIEN = new System.Windows.Forms.CheckBox();
            this.cbRegNPIEN = new System.Windows.Forms.CheckBox();
            this.cbRegSAI = new System.Windows.Forms.CheckBox();
            this.gbWTIME = new System.Windows.Forms.GroupBox();
            this.nRegWTIME = new System.Windows.Forms.NumericUpDown();
            this.nRegWTIME_ms = new System.Windows.Forms.ComboBox();
            this.tRegWTIME_ms = new System.Windows.Forms.Label();
            this.bRegCtl_AIClear = new System.Windows.Forms.Button();
            this.bRegCtl_NPIClear = new System.Windows.Forms.Button();
            this.tabInputsRegisterALS = new System.Windows.Forms.TabPage();
            this.gbATime = new System.Windows.Forms.GroupBox();
            this.lATIME = new System.Windows.Forms.Label();
            this.nRegATIME = new System.Windows.Forms.NumericUpDown();
            this.tRegATIME_ms = new System.Windows.Forms.Label();
            this.gbGain = new System.Windows.Forms.GroupBox();
            this.lAGAIN = new System.Windows.Forms.Label();
            this.nRegAGAIN = new System.Windows.Forms.NumericUpDown();
            this.tAGAIN = new System.Windows.Forms.Label();
            this.gbGain1 = new System.Windows.Forms.GroupBox();
            this.lAGAIN1 = new System.Windows.Forms.Label();
            this.nRegAGAIN1 = new System.Windows.Forms.NumericUpDown();
            this.tAGAIN1 = new System.Windows.Forms.Label();
            this.cbAGL = new System.Windows.Forms.CheckBox();
            this.tabInputsRegisterInterrupt = new System.Windows.Forms.TabPage();
            this.gbInt = new System.Windows.Forms.GroupBox();
            this.cbIntEnable = new System.Windows.Forms.CheckBox();
            this.cbStop = new System.Windows.Forms.CheckBox();
            this.l_nRegAPERS = new System.Windows.Forms.Label();
            this.nRegAPERS = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAILTL = new System.Windows.Forms.Label();
            this.nRegAILTL = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAILTH = new System.Windows.Forms.Label();
            this.nRegAILTH = new System.Windows.Forms.NumericUpDown();
            this.tAILT = new System.Windows.Forms.Label();
            this.l_nRegAIHTL = new System.Windows.Forms.Label();
            this.nRegAIHTL = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAIHTH = new System.Windows.Forms.Label();
            this.nRegAIHTH = new System.Windows.Forms.NumericUpDown();
            this.tAIHT = new System.Windows.Forms.Label();
            this.bALS_T20 = new System.Windows.Forms.Button();
            this.tabInputsRegisterInterrupt1 = new System.Windows.Forms.TabPage();
            this.gbInt1 = new System.Windows.Forms.GroupBox();
            this.cbPMODE = new System.Windows.Forms.CheckBox();
            this.cbASATEN = new System.Windows.Forms.CheckBox();
            this.cbMAJ1OF3 = new System.Windows.Forms.CheckBox();
            this.l_nRegAPERS1 = new System.Windows.Forms.Label();
            this.nRegAPERS1 = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAILTL1 = new System.Windows.Forms.Label();
            this.nRegAILTL1 = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAILTH1 = new System.Windows.Forms.Label();
            this.nRegAILTH1 = new System.Windows.Forms.NumericUpDown();
            this.tAILT1 = new System.Windows.Forms.Label();
            this.l_nRegAIHTL1 = new System.Windows.Forms.Label();
            this.nRegAIHTL1 = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAIHTH1 = new System.Windows.Forms.Label();
            this.nRegAIHTH1 = new System.Windows.Forms.NumericUpDown();
            this.tAIHT1 = new System.Windows.Forms.Label();
            this.l_nRegNPILTL1 = new System.Windows.Forms.Label();
            this.nRegNPILTL1 = new System.Windows.Forms.NumericUpDown();
            this.l_nRegNPILTH1 = new System.Windows.Forms.Label();
            this.nRegNPILTH1 = new System.Windows.Forms.NumericUpDown();
            this.tNPILT = new System.Windows.Forms.Label();
            this.l_nRegNPIHTL1 = new System.Windows.Forms.Label();
            this.nRegNPIHTL1 = new System.Windows.Forms.NumericUpDown();
            this.l_nRegNPIHTH1 = new System.Windows.Forms.Label();
            this.nRegNPIHTH1 = new System.Windows.Forms.NumericUpDown();
            this.tNPIHT = new System.Windows.Forms.Label();
            this.bALS1_T20 = new System.Windows.Forms.Button();
            this.bNPI_T20 = new System.Windows.Forms.Button();
            this.tabInputScript = new System.Windows.Forms.TabPage();
            this.rtbScript = new System.Windows.Forms.RichTextBox();
            this.bLoadScriptFile = new System.Windows.Forms.Button();
            this.bRunScript = new System.Windows.Forms.Button();
            this.cbRemoveComments = new System.Windows.Forms.CheckBox();
            this.tabALSTest = new System.Windows.Forms.TabPage();
            this.nTestATime = new System.Windows.Forms.Label();
            this.nTestAGain = new System.Windows.Forms.Label();
            this.nAllStates = new System.Windows.Forms.Button();
            this.bCenterPoint = new System.Windows.Forms.Button();
            this.bPointLightTest = new System.Windows.Forms.Button();
            this.bApertureTest = new System.Windows.Forms.Button();
            this.nRunning = new System.Windows.Forms.Label();
            this.bBlinkTest = new System.Windows.Forms.Button();
            this.bLogLuxMeter = new System.Windows.Forms.Button();
            this.bAngularTest = new System.Windows.Forms.Button();
            this.nLuxMeter = new System.Windows.Forms.Label();
            this.bLightBoxTest = new System.Windows.Forms.Button();
            this.l_cbAttenuation = new System.Windows.Forms.Label();
            this.cbAttenuation = new System.Windows.Forms.ComboBox();
            this.l_cbLightSource = new System.Windows.Forms.Label();
            this.cbLightSource = new System.Windows.Forms.ComboBox();
            this.tabOutputs = new System.Windows.Forms.TabControl();
            this.tabOutputFunctional = new System.Windows.Forms.TabPage();
            this.gbOutputCounts = new System.Windows.Forms.GroupBox();
            this.txtFcnChC = new System.Windows.Forms.Label();
            this.nFcnChCValue = new System.Windows.Forms.Label();
            this.txtFcnChR = new System.Windows.Forms.Label();
            this.nFcnChRValue = new System.Windows.Forms.Label();
            this.gbFncLux = new System.Windows.Forms.GroupBox();
            this.l_nFcnLUX1 = new System.Windows.Forms.Label();
            this.nFcnLUX1 = new System.Windows.Forms.Label();
            this.btnLUX = new System.Windows.Forms.Button();
            this.tGA = new melbeLix.draderexNumericTextBox();
            this.nFcnLUX2 = new System.Windows.Forms.Label();
            this.l_nFcnIR_Clear = new System.Windows.Forms.Label();
            this.nFcnIR_Clear = new System.Windows.Forms.Label();
            this.tabOutputRegister = new System.Windows.Forms.TabPage();
            this.gStatus = new System.Windows.Forms.GroupBox();
            this.lID = new System.Windows.Forms.Label();
            this.tRegID = new System.Windows.Forms.TextBox();
            this.lStatus = new System.Windows.Forms.Label();
            this.tRegStatus = new System.Windows.Forms.TextBox();
            this.tALS_Valid = new System.Windows.Forms.Label();
            this.gInterrupt = new System.Windows.Forms.GroupBox();
            this.tAINT = new System.Windows.Forms.Label();
            this.tNPINT = new System.Windows.Forms.Label();
            this.tALS_Sat = new System.Windows.Forms.Label();
            this.gbChannelCount = new System.Windows.Forms.GroupBox();
            this.lC0DATAL = new System.Windows.Forms.Label();
            this.tRegCDATAL = new System.Windows.Forms.TextBox();
            this.lC0DATAH = new System.Windows.Forms.Label();
            this.tRegCDATAH = new System.Windows.Forms.TextBox();
            this.nRegCDATA = new System.Windows.Forms.Label();
            this.lC1DATAL = new System.Windows.Forms.Label();
            this.tRegIRDATAL = new System.Windows.Forms.TextBox();
            this.lC1DATAH = new System.Windows.Forms.Label();
            this.tRegIRDATAH = new System.Windows.Forms.TextBox();
            this.nRegIRDATA = new System.Windows.Forms.Label();
            this.tabOutputDemo = new System.Windows.Forms.TabPage();
            this.nDemoLux = new System.Windows.Forms.Label();
            this.nDemoClear = new System.Windows.Forms.Label();
            this.nDemoIR = new System.Windows.Forms.Label();
            this.tabOutputPlot = new System.Windows.Forms.TabPage();
            this.cbClearScale = new System.Windows.Forms.ComboBox();
            this.cbIRScale = new System.Windows.Forms.ComboBox();
            this.cbLuxScale = new System.Windows.Forms.ComboBox();
            this.tabOutputScriptLog = new System.Windows.Forms.TabPage();
            this.atlTraceLog = new melbeLix.draderexTraceLog();
            this.chScriptLogWrites = new System.Windows.Forms.CheckBox();
            this.bSaveScriptLog = new System.Windows.Forms.Button();
            this.bLED = new System.Windows.Forms.Button();
            this.nData = new System.Windows.Forms.TextBox();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.nLogCount = new System.Windows.Forms.Label();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.nSampleCount = new System.Windows.Forms.Label();
            this.cbLogSamples = new System.Windows.Forms.ComboBox();
            this.tabInputs.SuspendLayout();
            this.tabInputFunctional.SuspendLayout();
            this.gbALSSensor.SuspendLayout();
            this.tabInputRegister.SuspendLayout();
            this.tabInputsRegister.SuspendLayout();
            this.tabInputsRegisterControl.SuspendLayout();
            this.gbControlEnable.SuspendLayout();
            this.gbWTIME.SuspendLayout();
            this.tabInputsRegisterALS.SuspendLayout();
            this.gbATime.SuspendLayout();
            this.gbGain.SuspendLayout();
            this.gbGain1.SuspendLayout();
            this.tabInputsRegisterInterrupt.SuspendLayout();
            this.gbInt.SuspendLayout();
            this.tabInputsRegisterInterrupt1.SuspendLayout();
            this.gbInt1.SuspendLayout();
            this.tabInputScript.SuspendLayout();
            this.tabALSTest.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tabOutputFunctional.SuspendLayout();
            this.gbOutputCounts.SuspendLayout();
            this.gbFncLux.SuspendLayout();
            this.tabOutputRegister.SuspendLayout();
            this.gStatus.SuspendLayout();
            this.gInterrupt.SuspendLayout();
            this.gbChannelCount.SuspendLayout();
            this.tabOutputDemo.SuspendLayout();
            this.tabOutputPlot.SuspendLayout();
            this.tabOutputScriptLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPILTL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPILTH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPIHTL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPIHTH1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Scriptor
            // 
            this.Scriptor.WriteRead += new melbeLix.draderexI2C_Scriptor.I2CScriptorIOHandler(this.Scriptor_WriteRead);
            this.Scriptor.Error += new melbeLix.draderexI2C_Scriptor.I2CScriptorErrorHandler(this.Scriptor_Error);
            // 
            // labInputLabel
            // 
            this.labInputLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.labInputLabel.Location = new System.Drawing.Point(5, 7);
            this.labInputLabel.Name = "labInputLabel";
            this.labInputLabel.Size = new System.Drawing.Size(50, 20);
            this.labInputLabel.Text = "Input";
            this.labInputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nPartName
            // 
            this.nPartName.Font = new System.Drawing.Font("Arial", 8F);
            this.nPartName.Location = new System.Drawing.Point(217, 6);
            this.nPartName.Name = "nPartName";
            this.nPartName.Size = new System.Drawing.Size(175, 20);
            this.nPartName.Text = "";
            this.nPartName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOutputLabel
            // 
            this.labOutputLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.labOutputLabel.Location = new System.Drawing.Point(398, 7);
            this.labOutputLabel.Name = "labOutputLabel";
            this.labOutputLabel.Size = new System.Drawing.Size(45, 20);
            this.labOutputLabel.Text = "Output";
            this.labOutputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTotalInterval
            // 
            this.labelTotalInterval.Font = new System.Drawing.Font("Arial", 8F);
            this.labelTotalInterval.Location = new System.Drawing.Point(506, 7);
            this.labelTotalInterval.Name = "labelTotalInterval";
            this.labelTotalInterval.Size = new System.Drawing.Size(85, 20);
            this.labelTotalInterval.Text = "Total Interval = ";
            this.labelTotalInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nTargetInterval
            // 
            this.nTargetInterval.Font = new System.Drawing.Font("Arial", 8F);
            this.nTargetInterval.Location = new System.Drawing.Point(596, 7);
            this.nTargetInterval.Name = "nTargetInterval";
            this.nTargetInterval.Size = new System.Drawing.Size(70, 20);
            this.nTargetInterval.Text = "";
            this.nTargetInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nActualInterval
            // 
            this.nActualInterval.Font = new System.Drawing.Font("Arial", 8F);
            this.nActualInterval.Location = new System.Drawing.Point(694, 7);
            this.nActualInterval.Name = "nActualInterval";
            this.nActualInterval.Size = new System.Drawing.Size(70, 20);
            this.nActualInterval.Text = "";
            this.nActualInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabInputs
            // 
            this.tabInputs.Controls.Add(this.tabInputFunctional);
            this.tabInputs.Controls.Add(this.tabInputRegister);
            this.tabInputs.Controls.Add(this.tabInputScript);
            this.tabInputs.Controls.Add(this.tabALSTest);
            this.tabInputs.Location = new System.Drawing.Point(3, 33);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.Size = new System.Drawing.Size(396, 290);
            this.tabInputs.TabIndex = 0;
            this.tabInputs.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            // 
            // tabInputFunctional
            // 
            this.tabInputFunctional.Controls.Add(this.gbALSSensor);
            this.tabInputFunctional.Controls.Add(this.bHWReset);
            this.tabInputFunctional.Controls.Add(this.tSerialNo);
            this.tabInputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabInputFunctional.Name = "tabInputFunctional";
            this.tabInputFunctional.Size = new System.Drawing.Size(388, 264);
            this.tabInputFunctional.TabIndex = 1;
            this.tabInputFunctional.Text = "Functional";
            this.tabInputFunctional.UseVisualStyleBackColor = true;
            // 
            // gbALSSensor
            // 
            this.gbALSSensor.Controls.Add(this.l_nFcnALSTime);
            this.gbALSSensor.Controls.Add(this.nFcnALSTime);
            this.gbALSSensor.Controls.Add(this.nFcnATime);
            this.gbALSSensor.Controls.Add(this.l_nFcnALSGain);
            this.gbALSSensor.Controls.Add(this.nFcnALSGain);
            this.gbALSSensor.Controls.Add(this.nFcnALSGain1);
            this.gbALSSensor.Location = new System.Drawing.Point(6, 6);
            this.gbALSSensor.Name = "gbALSSensor";
            this.gbALSSensor.Size = new System.Drawing.Size(250, 72);
            this.gbALSSensor.TabIndex = 2;
            this.gbALSSensor.TabStop = false;
            this.gbALSSensor.Text = "ALS";
            // 
            // l_nFcnALSTime
            // 
            this.l_nFcnALSTime.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nFcnALSTime.Location = new System.Drawing.Point(6, 18);
            this.l_nFcnALSTime.Name = "l_nFcnALSTime";
            this.l_nFcnALSTime.Size = new System.Drawing.Size(70, 20);
            this.l_nFcnALSTime.Text = "ATime (ms)";
            this.l_nFcnALSTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnALSTime
            // 
            this.nFcnALSTime.Items.AddRange(new object[] {
            "2.72",
            "5.44",
            "13.6",
            "27.2",
            "100.64",
            "201.28",
            "402.56",
            "693.6"});
            this.nFcnALSTime.Location = new System.Drawing.Point(80, 18);
            this.nFcnALSTime.Name = "nFcnALSTime";
            this.nFcnALSTime.Size = new System.Drawing.Size(70, 21);
            this.nFcnALSTime.TabIndex = 3;
            this.nFcnALSTime.SelectedIndexChanged += new System.EventHandler(this.nFcnALSTime_SelectedIndexChanged);
            // 
            // nFcnATime
            // 
            this.nFcnATime.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnATime.Location = new System.Drawing.Point(154, 18);
            this.nFcnATime.Name = "nFcnATime";
            this.nFcnATime.Size = new System.Drawing.Size(90, 20);
            this.nFcnATime.Text = "";
            this.nFcnATime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nFcnALSGain
            // 
            this.l_nFcnALSGain.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nFcnALSGain.Location = new System.Drawing.Point(6, 43);
            this.l_nFcnALSGain.Name = "l_nFcnALSGain";
            this.l_nFcnALSGain.Size = new System.Drawing.Size(70, 20);
            this.l_nFcnALSGain.Text = "AGain (x)";
            this.l_nFcnALSGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnALSGain
            // 
            this.nFcnALSGain.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "111"});
            this.nFcnALSGain.Location = new System.Drawing.Point(80, 43);
            this.nFcnALSGain.Name = "nFcnALSGain";
            this.nFcnALSGain.Size = new System.Drawing.Size(70, 21);
            this.nFcnALSGain.TabIndex = 4;
            this.nFcnALSGain.SelectedIndexChanged += new System.EventHandler(this.ALSGain_SelectedIndexChanged);
            // 
            // nFcnALSGain1
            // 
            this.nFcnALSGain1.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
            this.nFcnALSGain1.Location = new System.Drawing.Point(80, 43);
            this.nFcnALSGain1.Name = "nFcnALSGain1";
            this.nFcnALSGain1.Size = new System.Drawing.Size(70, 21);
            this.nFcnALSGain1.TabIndex = 5;
            this.nFcnALSGain1.SelectedIndexChanged += new System.EventHandler(this.nFcnALSGain1_SelectedIndexChanged);
            // 
            // bHWReset
            // 
            this.bHWReset.Font = new System.Drawing.Font("Arial", 8F);
            this.bHWReset.Location = new System.Drawing.Point(6, 82);
            this.bHWReset.Name = "bHWReset";
            this.bHWReset.Size = new System.Drawing.Size(80, 23);
            this.bHWReset.TabIndex = 6;
            this.bHWReset.Text = "HW Reset";
            this.bHWReset.Click += new System.EventHandler(this.bHWReset_Click);
            // 
            // tSerialNo
            // 
            this.tSerialNo.Font = new System.Drawing.Font("Arial", 8F);
            this.tSerialNo.Location = new System.Drawing.Point(90, 82);
            this.tSerialNo.Name = "tSerialNo";
            this.tSerialNo.Size = new System.Drawing.Size(200, 20);
            this.tSerialNo.Text = "";
            this.tSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabInputRegister
            // 
            this.tabInputRegister.Controls.Add(this.tabInputsRegister);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Size = new System.Drawing.Size(388, 264);
            this.tabInputRegister.TabIndex = 7;
            this.tabInputRegister.Text = "Register";
            this.tabInputRegister.UseVisualStyleBackColor = true;
            // 
            // tabInputsRegister
            // 
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterControl);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALS);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterInterrupt);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterInterrupt1);
            this.tabInputsRegister.Location = new System.Drawing.Point(2, 2);
            this.tabInputsRegister.Name = "tabInputsRegister";
            this.tabInputsRegister.Size = new System.Drawing.Size(380, 256);
            this.tabInputsRegister.TabIndex = 8;
            this.tabInputsRegister.SelectedIndexChanged += new System.EventHandler(this.tabInputsRegister_SelectedIndexChanged);
            // 
            // tabInputsRegisterControl
            // 
            this.tabInputsRegisterControl.Controls.Add(this.gbControlEnable);
            this.tabInputsRegisterControl.Controls.Add(this.gbWTIME);
            this.tabInputsRegisterControl.Controls.Add(this.bRegCtl_AIClear);
            this.tabInputsRegisterControl.Controls.Add(this.bRegCtl_NPIClear);
            this.tabInputsRegisterControl.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterControl.Name = "tabInputsRegisterControl";
            this.tabInputsRegisterControl.Size = new System.Drawing.Size(372, 230);
            this.tabInputsRegisterControl.TabIndex = 9;
            this.tabInputsRegisterControl.Text = "Control";
            this.tabInputsRegisterControl.UseVisualStyleBackColor = true;
            // 
            // gbControlEnable
            // 
            this.gbControlEnable.Controls.Add(this.cbRegPON);
            this.gbControlEnable.Controls.Add(this.cbRegAEN);
            this.gbControlEnable.Controls.Add(this.cbRegWEN);
            this.gbControlEnable.Controls.Add(this.cbRegAIEN);
            this.gbControlEnable.Controls.Add(this.cbRegNPIEN);
            this.gbControlEnable.Controls.Add(this.cbRegSAI);
            this.gbControlEnable.Location = new System.Drawing.Point(6, 6);
            this.gbControlEnable.Name = "gbControlEnable";
            this.gbControlEnable.Size = new System.Drawing.Size(230, 70);
            this.gbControlEnable.TabIndex = 10;
            this.gbControlEnable.TabStop = false;
            this.gbControlEnable.Text = "Enable (0xA0)";
            // 
            // cbRegPON
            // 
            this.cbRegPON.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegPON.Location = new System.Drawing.Point(6, 18);
            this.cbRegPON.Name = "cbRegPON";
            this.cbRegPON.Size = new System.Drawing.Size(70, 20);
            this.cbRegPON.TabIndex = 11;
            this.cbRegPON.Text = "PON";
            this.cbRegPON.CheckedChanged += new System.EventHandler(this.nPON_CheckedChanged);
            // 
            // cbRegAEN
            // 
            this.cbRegAEN.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegAEN.Location = new System.Drawing.Point(80, 18);
            this.cbRegAEN.Name = "cbRegAEN";
            this.cbRegAEN.Size = new System.Drawing.Size(70, 20);
            this.cbRegAEN.TabIndex = 12;
            this.cbRegAEN.Text = "AEN";
            this.cbRegAEN.CheckedChanged += new System.EventHandler(this.nAEN_CheckedChanged);
            // 
            // cbRegWEN
            // 
            this.cbRegWEN.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegWEN.Location = new System.Drawing.Point(154, 18);
            this.cbRegWEN.Name = "cbRegWEN";
            this.cbRegWEN.Size = new System.Drawing.Size(70, 20);
            this.cbRegWEN.TabIndex = 13;
            this.cbRegWEN.Text = "WEN";
            this.cbRegWEN.CheckedChanged += new System.EventHandler(this.cbRegWEN_CheckedChanged);
            // 
            // cbRegAIEN
            // 
            this.cbRegAIEN.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegAIEN.Location = new System.Drawing.Point(6, 42);
            this.cbRegAIEN.Name = "cbRegAIEN";
            this.cbRegAIEN.Size = new System.Drawing.Size(70, 20);
            this.cbRegAIEN.TabIndex = 14;
            this.cbRegAIEN.Text = "AIEN";
            this.cbRegAIEN.CheckedChanged += new System.EventHandler(this.cbRegAIEN_CheckedChanged);
            // 
            // cbRegNPIEN
            // 
            this.cbRegNPIEN.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegNPIEN.Location = new System.Drawing.Point(80, 42);
            this.cbRegNPIEN.Name = "cbRegNPIEN";
            this.cbRegNPIEN.Size = new System.Drawing.Size(70, 20);
            this.cbRegNPIEN.TabIndex = 15;
            this.cbRegNPIEN.Text = "NPIEN";
            this.cbRegNPIEN.CheckedChanged += new System.EventHandler(this.cbRegNPIEN_CheckedChanged);
            // 
            // cbRegSAI
            // 
            this.cbRegSAI.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegSAI.Location = new System.Drawing.Point(154, 42);
            this.cbRegSAI.Name = "cbRegSAI";
            this.cbRegSAI.Size = new System.Drawing.Size(70, 20);
            this.cbRegSAI.TabIndex = 16;
            this.cbRegSAI.Text = "SAI";
            this.cbRegSAI.CheckedChanged += new System.EventHandler(this.cbRegSAI_CheckedChanged);
            // 
            // gbWTIME
            // 
            this.gbWTIME.Controls.Add(this.nRegWTIME);
            this.gbWTIME.Controls.Add(this.nRegWTIME_ms);
            this.gbWTIME.Controls.Add(this.tRegWTIME_ms);
            this.gbWTIME.Location = new System.Drawing.Point(6, 80);
            this.gbWTIME.Name = "gbWTIME";
            this.gbWTIME.Size = new System.Drawing.Size(230, 47);
            this.gbWTIME.TabIndex = 17;
            this.gbWTIME.TabStop = false;
            this.gbWTIME.Text = "WTIME";
            // 
            // nRegWTIME
            // 
            this.nRegWTIME.Location = new System.Drawing.Point(6, 18);
            this.nRegWTIME.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegWTIME.Name = "nRegWTIME";
            this.nRegWTIME.Size = new System.Drawing.Size(50, 20);
            this.nRegWTIME.TabIndex = 18;
            this.nRegWTIME.ValueChanged += new System.EventHandler(this.nRegWTIME_ValueChanged);
            // 
            // nRegWTIME_ms
            // 
            this.nRegWTIME_ms.Items.AddRange(new object[] {
            "2.72",
            "5.44",
            "13.6",
            "27.2",
            "100.64",
            "201.28",
            "402.56",
            "693.6"});
            this.nRegWTIME_ms.Location = new System.Drawing.Point(60, 18);
            this.nRegWTIME_ms.Name = "nRegWTIME_ms";
            this.nRegWTIME_ms.Size = new System.Drawing.Size(70, 21);
            this.nRegWTIME_ms.TabIndex = 19;
            this.nRegWTIME_ms.SelectedIndexChanged += new System.EventHandler(this.nRegWTIME_ms_SelectedIndexChanged);
            // 
            // tRegWTIME_ms
            // 
            this.tRegWTIME_ms.Font = new System.Drawing.Font("Arial", 8F);
            this.tRegWTIME_ms.Location = new System.Drawing.Point(134, 18);
            this.tRegWTIME_ms.Name = "tRegWTIME_ms";
            this.tRegWTIME_ms.Size = new System.Drawing.Size(90, 20);
            this.tRegWTIME_ms.Text = "";
            this.tRegWTIME_ms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bRegCtl_AIClear
            // 
            this.bRegCtl_AIClear.Font = new System.Drawing.Font("Arial", 8F);
            this.bRegCtl_AIClear.Location = new System.Drawing.Point(6, 131);
            this.bRegCtl_AIClear.Name = "bRegCtl_AIClear";
            this.bRegCtl_AIClear.Size = new System.Drawing.Size(100, 23);
            this.bRegCtl_AIClear.TabIndex = 20;
            this.bRegCtl_AIClear.Text = "Clear ALS Int";
            this.bRegCtl_AIClear.Click += new System.EventHandler(this.bRegCtlClearALSInt_Click);
            // 
            // bRegCtl_NPIClear
            // 
            this.bRegCtl_NPIClear.Font = new System.Drawing.Font("Arial", 8F);
            this.bRegCtl_NPIClear.Location = new System.Drawing.Point(110, 131);
            this.bRegCtl_NPIClear.Name = "bRegCtl_NPIClear";
            this.bRegCtl_NPIClear.Size = new System.Drawing.Size(94, 23);
            this.bRegCtl_NPIClear.TabIndex = 21;
            this.bRegCtl_NPIClear.Text = "Clear NP Int";
            this.bRegCtl_NPIClear.Click += new System.EventHandler(this.bRegCtl_NPIClear_Click);
            // 
            // tabInputsRegisterALS
            // 
            this.tabInputsRegisterALS.Controls.Add(this.gbATime);
            this.tabInputsRegisterALS.Controls.Add(this.gbGain);
            this.tabInputsRegisterALS.Controls.Add(this.gbGain1);
            this.tabInputsRegisterALS.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterALS.Name = "tabInputsRegisterALS";
            this.tabInputsRegisterALS.Size = new System.Drawing.Size(372, 230);
            this.tabInputsRegisterALS.TabIndex = 22;
            this.tabInputsRegisterALS.Text = "ALS";
            this.tabInputsRegisterALS.UseVisualStyleBackColor = true;
            // 
            // gbATime
            // 
            this.gbATime.Controls.Add(this.lATIME);
            this.gbATime.Controls.Add(this.nRegATIME);
            this.gbATime.Controls.Add(this.tRegATIME_ms);
            this.gbATime.Location = new System.Drawing.Point(6, 6);
            this.gbATime.Name = "gbATime";
            this.gbATime.Size = new System.Drawing.Size(240, 46);
            this.gbATime.TabIndex = 23;
            this.gbATime.TabStop = false;
            this.gbATime.Text = "Integration Time";
            // 
            // lATIME
            // 
            this.lATIME.Font = new System.Drawing.Font("Arial", 8F);
            this.lATIME.Location = new System.Drawing.Point(6, 18);
            this.lATIME.Name = "lATIME";
            this.lATIME.Size = new System.Drawing.Size(80, 20);
            this.lATIME.Text = "ATIME (0xA1)";
            this.lATIME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegATIME
            // 
            this.nRegATIME.Location = new System.Drawing.Point(90, 18);
            this.nRegATIME.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegATIME.Name = "nRegATIME";
            this.nRegATIME.Size = new System.Drawing.Size(50, 20);
            this.nRegATIME.TabIndex = 24;
            this.nRegATIME.ValueChanged += new System.EventHandler(this.nRegATIME_ValueChanged);
            // 
            // tRegATIME_ms
            // 
            this.tRegATIME_ms.Font = new System.Drawing.Font("Arial", 8F);
            this.tRegATIME_ms.Location = new System.Drawing.Point(144, 18);
            this.tRegATIME_ms.Name = "tRegATIME_ms";
            this.tRegATIME_ms.Size = new System.Drawing.Size(90, 20);
            this.tRegATIME_ms.Text = "";
            this.tRegATIME_ms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbGain
            // 
            this.gbGain.Controls.Add(this.lAGAIN);
            this.gbGain.Controls.Add(this.nRegAGAIN);
            this.gbGain.Controls.Add(this.tAGAIN);
            this.gbGain.Location = new System.Drawing.Point(6, 56);
            this.gbGain.Name = "gbGain";
            this.gbGain.Size = new System.Drawing.Size(200, 46);
            this.gbGain.TabIndex = 25;
            this.gbGain.TabStop = false;
            this.gbGain.Text = "Gain";
            // 
            // lAGAIN
            // 
            this.lAGAIN.Font = new System.Drawing.Font("Arial", 8F);
            this.lAGAIN.Location = new System.Drawing.Point(6, 18);
            this.lAGAIN.Name = "lAGAIN";
            this.lAGAIN.Size = new System.Drawing.Size(80, 20);
            this.lAGAIN.Text = "GAIN (0xA7)";
            this.lAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAGAIN
            // 
            this.nRegAGAIN.Location = new System.Drawing.Point(90, 18);
            this.nRegAGAIN.Maximum = new decimal(new int[] {3, 0, 0, 0});
            this.nRegAGAIN.Name = "nRegAGAIN";
            this.nRegAGAIN.Size = new System.Drawing.Size(50, 20);
            this.nRegAGAIN.TabIndex = 26;
            this.nRegAGAIN.ValueChanged += new System.EventHandler(this.nRegAGAIN_ValueChanged);
            // 
            // tAGAIN
            // 
            this.tAGAIN.Font = new System.Drawing.Font("Arial", 8F);
            this.tAGAIN.Location = new System.Drawing.Point(144, 18);
            this.tAGAIN.Name = "tAGAIN";
            this.tAGAIN.Size = new System.Drawing.Size(50, 20);
            this.tAGAIN.Text = "";
            this.tAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbGain1
            // 
            this.gbGain1.Controls.Add(this.lAGAIN1);
            this.gbGain1.Controls.Add(this.nRegAGAIN1);
            this.gbGain1.Controls.Add(this.tAGAIN1);
            this.gbGain1.Controls.Add(this.cbAGL);
            this.gbGain1.Location = new System.Drawing.Point(6, 56);
            this.gbGain1.Name = "gbGain1";
            this.gbGain1.Size = new System.Drawing.Size(264, 46);
            this.gbGain1.TabIndex = 27;
            this.gbGain1.TabStop = false;
            this.gbGain1.Text = "Gain";
            // 
            // lAGAIN1
            // 
            this.lAGAIN1.Font = new System.Drawing.Font("Arial", 8F);
            this.lAGAIN1.Location = new System.Drawing.Point(6, 18);
            this.lAGAIN1.Name = "lAGAIN1";
            this.lAGAIN1.Size = new System.Drawing.Size(80, 20);
            this.lAGAIN1.Text = "GAIN (0x8F)";
            this.lAGAIN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAGAIN1
            // 
            this.nRegAGAIN1.Location = new System.Drawing.Point(90, 18);
            this.nRegAGAIN1.Maximum = new decimal(new int[] {7, 0, 0, 0});
            this.nRegAGAIN1.Name = "nRegAGAIN1";
            this.nRegAGAIN1.Size = new System.Drawing.Size(50, 20);
            this.nRegAGAIN1.TabIndex = 28;
            this.nRegAGAIN1.ValueChanged += new System.EventHandler(this.nRegAGAIN1_ValueChanged);
            // 
            // tAGAIN1
            // 
            this.tAGAIN1.Font = new System.Drawing.Font("Arial", 8F);
            this.tAGAIN1.Location = new System.Drawing.Point(144, 18);
            this.tAGAIN1.Name = "tAGAIN1";
            this.tAGAIN1.Size = new System.Drawing.Size(50, 20);
            this.tAGAIN1.Text = "";
            this.tAGAIN1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAGL
            // 
            this.cbAGL.Font = new System.Drawing.Font("Arial", 8F);
            this.cbAGL.Location = new System.Drawing.Point(198, 18);
            this.cbAGL.Name = "cbAGL";
            this.cbAGL.Size = new System.Drawing.Size(60, 20);
            this.cbAGL.TabIndex = 29;
            this.cbAGL.Text = "AGL";
            this.cbAGL.CheckedChanged += new System.EventHandler(this.cbAGL_CheckedChanged);
            // 
            // tabInputsRegisterInterrupt
            // 
            this.tabInputsRegisterInterrupt.Controls.Add(this.gbInt);
            this.tabInputsRegisterInterrupt.Controls.Add(this.l_nRegAILTL);
            this.tabInputsRegisterInterrupt.Controls.Add(this.nRegAILTL);
            this.tabInputsRegisterInterrupt.Controls.Add(this.l_nRegAILTH);
            this.tabInputsRegisterInterrupt.Controls.Add(this.nRegAILTH);
            this.tabInputsRegisterInterrupt.Controls.Add(this.tAILT);
            this.tabInputsRegisterInterrupt.Controls.Add(this.l_nRegAIHTL);
            this.tabInputsRegisterInterrupt.Controls.Add(this.nRegAIHTL);
            this.tabInputsRegisterInterrupt.Controls.Add(this.l_nRegAIHTH);
            this.tabInputsRegisterInterrupt.Controls.Add(this.nRegAIHTH);
            this.tabInputsRegisterInterrupt.Controls.Add(this.tAIHT);
            this.tabInputsRegisterInterrupt.Controls.Add(this.bALS_T20);
            this.tabInputsRegisterInterrupt.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterInterrupt.Name = "tabInputsRegisterInterrupt";
            this.tabInputsRegisterInterrupt.Size = new System.Drawing.Size(372, 230);
            this.tabInputsRegisterInterrupt.TabIndex = 30;
            this.tabInputsRegisterInterrupt.Text = "Interrupt";
            this.tabInputsRegisterInterrupt.UseVisualStyleBackColor = true;
            // 
            // gbInt
            // 
            this.gbInt.Controls.Add(this.cbIntEnable);
            this.gbInt.Controls.Add(this.cbStop);
            this.gbInt.Controls.Add(this.l_nRegAPERS);
            this.gbInt.Controls.Add(this.nRegAPERS);
            this.gbInt.Location = new System.Drawing.Point(6, 6);
            this.gbInt.Name = "gbInt";
            this.gbInt.Size = new System.Drawing.Size(279, 46);
            this.gbInt.TabIndex = 31;
            this.gbInt.TabStop = false;
            this.gbInt.Text = "Interrupt (0xA2)";
            // 
            // cbIntEnable
            // 
            this.cbIntEnable.Font = new System.Drawing.Font("Arial", 8F);
            this.cbIntEnable.Location = new System.Drawing.Point(6, 18);
            this.cbIntEnable.Name = "cbIntEnable";
            this.cbIntEnable.Size = new System.Drawing.Size(95, 20);
            this.cbIntEnable.TabIndex = 32;
            this.cbIntEnable.Text = "INTR Enable";
            this.cbIntEnable.CheckedChanged += new System.EventHandler(this.cbIntEnable_CheckedChanged);
            // 
            // cbStop
            // 
            this.cbStop.Font = new System.Drawing.Font("Arial", 8F);
            this.cbStop.Location = new System.Drawing.Point(105, 18);
            this.cbStop.Name = "cbStop";
            this.cbStop.Size = new System.Drawing.Size(60, 20);
            this.cbStop.TabIndex = 33;
            this.cbStop.Text = "Stop";
            this.cbStop.CheckedChanged += new System.EventHandler(this.cbStop_CheckedChanged);
            // 
            // l_nRegAPERS
            // 
            this.l_nRegAPERS.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAPERS.Location = new System.Drawing.Point(169, 18);
            this.l_nRegAPERS.Name = "l_nRegAPERS";
            this.l_nRegAPERS.Size = new System.Drawing.Size(55, 20);
            this.l_nRegAPERS.Text = "PERSIST";
            this.l_nRegAPERS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAPERS
            // 
            this.nRegAPERS.Location = new System.Drawing.Point(228, 18);
            this.nRegAPERS.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nRegAPERS.Name = "nRegAPERS";
            this.nRegAPERS.Size = new System.Drawing.Size(45, 20);
            this.nRegAPERS.TabIndex = 34;
            this.nRegAPERS.ValueChanged += new System.EventHandler(this.nRegAPERS_ValueChanged);
            // 
            // l_nRegAILTL
            // 
            this.l_nRegAILTL.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAILTL.Location = new System.Drawing.Point(6, 56);
            this.l_nRegAILTL.Name = "l_nRegAILTL";
            this.l_nRegAILTL.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAILTL.Text = "AILTL (0xA3)";
            this.l_nRegAILTL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAILTL
            // 
            this.nRegAILTL.Location = new System.Drawing.Point(86, 56);
            this.nRegAILTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTL.Name = "nRegAILTL";
            this.nRegAILTL.Size = new System.Drawing.Size(45, 20);
            this.nRegAILTL.TabIndex = 35;
            this.nRegAILTL.ValueChanged += new System.EventHandler(this.nRegAILTL_ValueChanged);
            // 
            // l_nRegAILTH
            // 
            this.l_nRegAILTH.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAILTH.Location = new System.Drawing.Point(135, 56);
            this.l_nRegAILTH.Name = "l_nRegAILTH";
            this.l_nRegAILTH.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAILTH.Text = "AILTH (0xA4)";
            this.l_nRegAILTH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAILTH
            // 
            this.nRegAILTH.Location = new System.Drawing.Point(215, 56);
            this.nRegAILTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTH.Name = "nRegAILTH";
            this.nRegAILTH.Size = new System.Drawing.Size(45, 20);
            this.nRegAILTH.TabIndex = 36;
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);
            // 
            // tAILT
            // 
            this.tAILT.Font = new System.Drawing.Font("Arial", 8F);
            this.tAILT.Location = new System.Drawing.Point(264, 56);
            this.tAILT.Name = "tAILT";
            this.tAILT.Size = new System.Drawing.Size(50, 20);
            this.tAILT.Text = "";
            this.tAILT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nRegAIHTL
            // 
            this.l_nRegAIHTL.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAIHTL.Location = new System.Drawing.Point(6, 80);
            this.l_nRegAIHTL.Name = "l_nRegAIHTL";
            this.l_nRegAIHTL.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAIHTL.Text = "AIHTL (0xA5)";
            this.l_nRegAIHTL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAIHTL
            // 
            this.nRegAIHTL.Location = new System.Drawing.Point(86, 80);
            this.nRegAIHTL.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTL.Name = "nRegAIHTL";
            this.nRegAIHTL.Size = new System.Drawing.Size(45, 20);
            this.nRegAIHTL.TabIndex = 37;
            this.nRegAIHTL.ValueChanged += new System.EventHandler(this.nRegAIHTL_ValueChanged);
            // 
            // l_nRegAIHTH
            // 
            this.l_nRegAIHTH.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAIHTH.Location = new System.Drawing.Point(135, 80);
            this.l_nRegAIHTH.Name = "l_nRegAIHTH";
            this.l_nRegAIHTH.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAIHTH.Text = "AIHTH (0xA6)";
            this.l_nRegAIHTH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAIHTH
            // 
            this.nRegAIHTH.Location = new System.Drawing.Point(215, 80);
            this.nRegAIHTH.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTH.Name = "nRegAIHTH";
            this.nRegAIHTH.Size = new System.Drawing.Size(45, 20);
            this.nRegAIHTH.TabIndex = 38;
            this.nRegAIHTH.ValueChanged += new System.EventHandler(this.nRegAIHTH_ValueChanged);
            // 
            // tAIHT
            // 
            this.tAIHT.Font = new System.Drawing.Font("Arial", 8F);
            this.tAIHT.Location = new System.Drawing.Point(264, 80);
            this.tAIHT.Name = "tAIHT";
            this.tAIHT.Size = new System.Drawing.Size(50, 20);
            this.tAIHT.Text = "";
            this.tAIHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bALS_T20
            // 
            this.bALS_T20.Font = new System.Drawing.Font("Arial", 8F);
            this.bALS_T20.Location = new System.Drawing.Point(6, 104);
            this.bALS_T20.Name = "bALS_T20";
            this.bALS_T20.Size = new System.Drawing.Size(172, 23);
            this.bALS_T20.TabIndex = 39;
            this.bALS_T20.Text = "Thresholds at CH0 +/-25%";
            this.bALS_T20.Click += new System.EventHandler(this.bALS_T20_Click);
            // 
            // tabInputsRegisterInterrupt1
            // 
            this.tabInputsRegisterInterrupt1.Controls.Add(this.gbInt1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegAILTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegAILTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegAILTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegAILTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.tAILT1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegAIHTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegAIHTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegAIHTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegAIHTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.tAIHT1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegNPILTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegNPILTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegNPILTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegNPILTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.tNPILT);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegNPIHTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegNPIHTL1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.l_nRegNPIHTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.nRegNPIHTH1);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.tNPIHT);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.bALS1_T20);
            this.tabInputsRegisterInterrupt1.Controls.Add(this.bNPI_T20);
            this.tabInputsRegisterInterrupt1.Location = new System.Drawing.Point(4, 22);
            this.tabInputsRegisterInterrupt1.Name = "tabInputsRegisterInterrupt1";
            this.tabInputsRegisterInterrupt1.Size = new System.Drawing.Size(372, 230);
            this.tabInputsRegisterInterrupt1.TabIndex = 40;
            this.tabInputsRegisterInterrupt1.Text = "Interrupt";
            this.tabInputsRegisterInterrupt1.UseVisualStyleBackColor = true;
            // 
            // gbInt1
            // 
            this.gbInt1.Controls.Add(this.cbPMODE);
            this.gbInt1.Controls.Add(this.cbASATEN);
            this.gbInt1.Controls.Add(this.cbMAJ1OF3);
            this.gbInt1.Controls.Add(this.l_nRegAPERS1);
            this.gbInt1.Controls.Add(this.nRegAPERS1);
            this.gbInt1.Location = new System.Drawing.Point(6, 6);
            this.gbInt1.Name = "gbInt1";
            this.gbInt1.Size = new System.Drawing.Size(318, 46);
            this.gbInt1.TabIndex = 41;
            this.gbInt1.TabStop = false;
            this.gbInt1.Text = "Interrupt (0x8C)";
            // 
            // cbPMODE
            // 
            this.cbPMODE.Font = new System.Drawing.Font("Arial", 8F);
            this.cbPMODE.Location = new System.Drawing.Point(6, 18);
            this.cbPMODE.Name = "cbPMODE";
            this.cbPMODE.Size = new System.Drawing.Size(65, 20);
            this.cbPMODE.TabIndex = 42;
            this.cbPMODE.Text = "PMODE";
            this.cbPMODE.CheckedChanged += new System.EventHandler(this.cbPMODE_CheckedChanged);
            // 
            // cbASATEN
            // 
            this.cbASATEN.Font = new System.Drawing.Font("Arial", 8F);
            this.cbASATEN.Location = new System.Drawing.Point(75, 18);
            this.cbASATEN.Name = "cbASATEN";
            this.cbASATEN.Size = new System.Drawing.Size(70, 20);
            this.cbASATEN.TabIndex = 43;
            this.cbASATEN.Text = "ASATEN";
            this.cbASATEN.CheckedChanged += new System.EventHandler(this.cbASATEN_CheckedChanged);
            // 
            // cbMAJ1OF3
            // 
            this.cbMAJ1OF3.Font = new System.Drawing.Font("Arial", 8F);
            this.cbMAJ1OF3.Location = new System.Drawing.Point(149, 18);
            this.cbMAJ1OF3.Name = "cbMAJ1OF3";
            this.cbMAJ1OF3.Size = new System.Drawing.Size(75, 20);
            this.cbMAJ1OF3.TabIndex = 44;
            this.cbMAJ1OF3.Text = "MAJ1OF3";
            this.cbMAJ1OF3.CheckedChanged += new System.EventHandler(this.cbMAJ1OF3_CheckedChanged);
            // 
            // l_nRegAPERS1
            // 
            this.l_nRegAPERS1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAPERS1.Location = new System.Drawing.Point(228, 18);
            this.l_nRegAPERS1.Name = "l_nRegAPERS1";
            this.l_nRegAPERS1.Size = new System.Drawing.Size(35, 20);
            this.l_nRegAPERS1.Text = "PERS";
            this.l_nRegAPERS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAPERS1
            // 
            this.nRegAPERS1.Location = new System.Drawing.Point(267, 18);
            this.nRegAPERS1.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nRegAPERS1.Name = "nRegAPERS1";
            this.nRegAPERS1.Size = new System.Drawing.Size(45, 20);
            this.nRegAPERS1.TabIndex = 45;
            this.nRegAPERS1.ValueChanged += new System.EventHandler(this.nRegAPERS1_ValueChanged);
            // 
            // l_nRegAILTL1
            // 
            this.l_nRegAILTL1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAILTL1.Location = new System.Drawing.Point(6, 56);
            this.l_nRegAILTL1.Name = "l_nRegAILTL1";
            this.l_nRegAILTL1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAILTL1.Text = "AILTL (0x84)";
            this.l_nRegAILTL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAILTL1
            // 
            this.nRegAILTL1.Location = new System.Drawing.Point(86, 56);
            this.nRegAILTL1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTL1.Name = "nRegAILTL1";
            this.nRegAILTL1.Size = new System.Drawing.Size(45, 20);
            this.nRegAILTL1.TabIndex = 46;
            this.nRegAILTL1.ValueChanged += new System.EventHandler(this.nRegAILTL1_ValueChanged);
            // 
            // l_nRegAILTH1
            // 
            this.l_nRegAILTH1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAILTH1.Location = new System.Drawing.Point(135, 56);
            this.l_nRegAILTH1.Name = "l_nRegAILTH1";
            this.l_nRegAILTH1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAILTH1.Text = "AILTH (0x85)";
            this.l_nRegAILTH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAILTH1
            // 
            this.nRegAILTH1.Location = new System.Drawing.Point(215, 56);
            this.nRegAILTH1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAILTH1.Name = "nRegAILTH1";
            this.nRegAILTH1.Size = new System.Drawing.Size(45, 20);
            this.nRegAILTH1.TabIndex = 47;
            this.nRegAILTH1.ValueChanged += new System.EventHandler(this.nRegAILTH1_ValueChanged);
            // 
            // tAILT1
            // 
            this.tAILT1.Font = new System.Drawing.Font("Arial", 8F);
            this.tAILT1.Location = new System.Drawing.Point(264, 56);
            this.tAILT1.Name = "tAILT1";
            this.tAILT1.Size = new System.Drawing.Size(50, 20);
            this.tAILT1.Text = "";
            this.tAILT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nRegAIHTL1
            // 
            this.l_nRegAIHTL1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAIHTL1.Location = new System.Drawing.Point(6, 80);
            this.l_nRegAIHTL1.Name = "l_nRegAIHTL1";
            this.l_nRegAIHTL1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAIHTL1.Text = "AIHTL (0x86)";
            this.l_nRegAIHTL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAIHTL1
            // 
            this.nRegAIHTL1.Location = new System.Drawing.Point(86, 80);
            this.nRegAIHTL1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTL1.Name = "nRegAIHTL1";
            this.nRegAIHTL1.Size = new System.Drawing.Size(45, 20);
            this.nRegAIHTL1.TabIndex = 48;
            this.nRegAIHTL1.ValueChanged += new System.EventHandler(this.nRegAIHTL1_ValueChanged);
            // 
            // l_nRegAIHTH1
            // 
            this.l_nRegAIHTH1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegAIHTH1.Location = new System.Drawing.Point(135, 80);
            this.l_nRegAIHTH1.Name = "l_nRegAIHTH1";
            this.l_nRegAIHTH1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegAIHTH1.Text = "AIHTH (0x87)";
            this.l_nRegAIHTH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegAIHTH1
            // 
            this.nRegAIHTH1.Location = new System.Drawing.Point(215, 80);
            this.nRegAIHTH1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegAIHTH1.Name = "nRegAIHTH1";
            this.nRegAIHTH1.Size = new System.Drawing.Size(45, 20);
            this.nRegAIHTH1.TabIndex = 49;
            this.nRegAIHTH1.ValueChanged += new System.EventHandler(this.nRegAIHTH1_ValueChanged);
            // 
            // tAIHT1
            // 
            this.tAIHT1.Font = new System.Drawing.Font("Arial", 8F);
            this.tAIHT1.Location = new System.Drawing.Point(264, 80);
            this.tAIHT1.Name = "tAIHT1";
            this.tAIHT1.Size = new System.Drawing.Size(50, 20);
            this.tAIHT1.Text = "";
            this.tAIHT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nRegNPILTL1
            // 
            this.l_nRegNPILTL1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegNPILTL1.Location = new System.Drawing.Point(6, 104);
            this.l_nRegNPILTL1.Name = "l_nRegNPILTL1";
            this.l_nRegNPILTL1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegNPILTL1.Text = "NPILTL (0x88)";
            this.l_nRegNPILTL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegNPILTL1
            // 
            this.nRegNPILTL1.Location = new System.Drawing.Point(86, 104);
            this.nRegNPILTL1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegNPILTL1.Name = "nRegNPILTL1";
            this.nRegNPILTL1.Size = new System.Drawing.Size(45, 20);
            this.nRegNPILTL1.TabIndex = 50;
            this.nRegNPILTL1.ValueChanged += new System.EventHandler(this.nRegNPILTL1_ValueChanged);
            // 
            // l_nRegNPILTH1
            // 
            this.l_nRegNPILTH1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegNPILTH1.Location = new System.Drawing.Point(135, 104);
            this.l_nRegNPILTH1.Name = "l_nRegNPILTH1";
            this.l_nRegNPILTH1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegNPILTH1.Text = "NPILTH (0x89)";
            this.l_nRegNPILTH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegNPILTH1
            // 
            this.nRegNPILTH1.Location = new System.Drawing.Point(215, 104);
            this.nRegNPILTH1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegNPILTH1.Name = "nRegNPILTH1";
            this.nRegNPILTH1.Size = new System.Drawing.Size(45, 20);
            this.nRegNPILTH1.TabIndex = 51;
            this.nRegNPILTH1.ValueChanged += new System.EventHandler(this.nRegNPILTH1_ValueChanged);
            // 
            // tNPILT
            // 
            this.tNPILT.Font = new System.Drawing.Font("Arial", 8F);
            this.tNPILT.Location = new System.Drawing.Point(264, 104);
            this.tNPILT.Name = "tNPILT";
            this.tNPILT.Size = new System.Drawing.Size(50, 20);
            this.tNPILT.Text = "";
            this.tNPILT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nRegNPIHTL1
            // 
            this.l_nRegNPIHTL1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegNPIHTL1.Location = new System.Drawing.Point(6, 128);
            this.l_nRegNPIHTL1.Name = "l_nRegNPIHTL1";
            this.l_nRegNPIHTL1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegNPIHTL1.Text = "NPIHTL (0x8A)";
            this.l_nRegNPIHTL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegNPIHTL1
            // 
            this.nRegNPIHTL1.Location = new System.Drawing.Point(86, 128);
            this.nRegNPIHTL1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegNPIHTL1.Name = "nRegNPIHTL1";
            this.nRegNPIHTL1.Size = new System.Drawing.Size(45, 20);
            this.nRegNPIHTL1.TabIndex = 52;
            this.nRegNPIHTL1.ValueChanged += new System.EventHandler(this.nRegNPIHTL1_ValueChanged);
            // 
            // l_nRegNPIHTH1
            // 
            this.l_nRegNPIHTH1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nRegNPIHTH1.Location = new System.Drawing.Point(135, 128);
            this.l_nRegNPIHTH1.Name = "l_nRegNPIHTH1";
            this.l_nRegNPIHTH1.Size = new System.Drawing.Size(76, 20);
            this.l_nRegNPIHTH1.Text = "NPIHTH (0x8B)";
            this.l_nRegNPIHTH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nRegNPIHTH1
            // 
            this.nRegNPIHTH1.Location = new System.Drawing.Point(215, 128);
            this.nRegNPIHTH1.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nRegNPIHTH1.Name = "nRegNPIHTH1";
            this.nRegNPIHTH1.Size = new System.Drawing.Size(45, 20);
            this.nRegNPIHTH1.TabIndex = 53;
            this.nRegNPIHTH1.ValueChanged += new System.EventHandler(this.nRegNPIHTH1_ValueChanged);
            // 
            // tNPIHT
            // 
            this.tNPIHT.Font = new System.Drawing.Font("Arial", 8F);
            this.tNPIHT.Location = new System.Drawing.Point(264, 128);
            this.tNPIHT.Name = "tNPIHT";
            this.tNPIHT.Size = new System.Drawing.Size(50, 20);
            this.tNPIHT.Text = "";
            this.tNPIHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bALS1_T20
            // 
            this.bALS1_T20.Font = new System.Drawing.Font("Arial", 8F);
            this.bALS1_T20.Location = new System.Drawing.Point(6, 152);
            this.bALS1_T20.Name = "bALS1_T20";
            this.bALS1_T20.Size = new System.Drawing.Size(74, 23);
            this.bALS1_T20.TabIndex = 54;
            this.bALS1_T20.Text = "AI +/-25%";
            this.bALS1_T20.Click += new System.EventHandler(this.bALS1_T20_Click);
            // 
            // bNPI_T20
            // 
            this.bNPI_T20.Font = new System.Drawing.Font("Arial", 8F);
            this.bNPI_T20.Location = new System.Drawing.Point(84, 152);
            this.bNPI_T20.Name = "bNPI_T20";
            this.bNPI_T20.Size = new System.Drawing.Size(81, 23);
            this.bNPI_T20.TabIndex = 55;
            this.bNPI_T20.Text = "NPI +/-50%";
            this.bNPI_T20.Click += new System.EventHandler(this.bNPI_T20_Click);
            // 
            // tabInputScript
            // 
            this.tabInputScript.Controls.Add(this.rtbScript);
            this.tabInputScript.Controls.Add(this.bLoadScriptFile);
            this.tabInputScript.Controls.Add(this.bRunScript);
            this.tabInputScript.Controls.Add(this.cbRemoveComments);
            this.tabInputScript.Location = new System.Drawing.Point(4, 22);
            this.tabInputScript.Name = "tabInputScript";
            this.tabInputScript.Size = new System.Drawing.Size(388, 264);
            this.tabInputScript.TabIndex = 56;
            this.tabInputScript.Text = "Script";
            this.tabInputScript.UseVisualStyleBackColor = true;
            // 
            // rtbScript
            // 
            this.rtbScript.Font = new System.Drawing.Font("Courier New", 6.75F);
            this.rtbScript.Location = new System.Drawing.Point(6, 6);
            this.rtbScript.Name = "rtbScript";
            this.rtbScript.Size = new System.Drawing.Size(374, 225);
            this.rtbScript.TabIndex = 57;
            // 
            // bLoadScriptFile
            // 
            this.bLoadScriptFile.Font = new System.Drawing.Font("Arial", 8F);
            this.bLoadScriptFile.Location = new System.Drawing.Point(6, 236);
            this.bLoadScriptFile.Name = "bLoadScriptFile";
            this.bLoadScriptFile.Size = new System.Drawing.Size(63, 23);
            this.bLoadScriptFile.TabIndex = 58;
            this.bLoadScriptFile.Text = "Load File";
            this.bLoadScriptFile.Click += new System.EventHandler(this.bLoadScriptFile_Click);
            // 
            // bRunScript
            // 
            this.bRunScript.Font = new System.Drawing.Font("Arial", 8F);
            this.bRunScript.Location = new System.Drawing.Point(75, 236);
            this.bRunScript.Name = "bRunScript";
            this.bRunScript.Size = new System.Drawing.Size(66, 23);
            this.bRunScript.TabIndex = 59;
            this.bRunScript.Text = "Run Script";
            this.bRunScript.Click += new System.EventHandler(this.bRunScript_Click);
            // 
            // cbRemoveComments
            // 
            this.cbRemoveComments.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRemoveComments.Location = new System.Drawing.Point(200, 238);
            this.cbRemoveComments.Name = "cbRemoveComments";
            this.cbRemoveComments.Size = new System.Drawing.Size(170, 20);
            this.cbRemoveComments.TabIndex = 60;
            this.cbRemoveComments.Text = "Discard Comments on Load";
            // 
            // tabALSTest
            // 
            this.tabALSTest.Controls.Add(this.nTestATime);
            this.tabALSTest.Controls.Add(this.nTestAGain);
            this.tabALSTest.Controls.Add(this.nAllStates);
            this.tabALSTest.Controls.Add(this.bCenterPoint);
            this.tabALSTest.Controls.Add(this.bPointLightTest);
            this.tabALSTest.Controls.Add(this.bApertureTest);
            this.tabALSTest.Controls.Add(this.nRunning);
            this.tabALSTest.Controls.Add(this.bBlinkTest);
            this.tabALSTest.Controls.Add(this.bLogLuxMeter);
            this.tabALSTest.Controls.Add(this.bAngularTest);
            this.tabALSTest.Controls.Add(this.nLuxMeter);
            this.tabALSTest.Controls.Add(this.bLightBoxTest);
            this.tabALSTest.Controls.Add(this.l_cbAttenuation);
            this.tabALSTest.Controls.Add(this.cbAttenuation);
            this.tabALSTest.Controls.Add(this.l_cbLightSource);
            this.tabALSTest.Controls.Add(this.cbLightSource);
            this.tabALSTest.Location = new System.Drawing.Point(4, 22);
            this.tabALSTest.Name = "tabALSTest";
            this.tabALSTest.Size = new System.Drawing.Size(388, 264);
            this.tabALSTest.TabIndex = 61;
            this.tabALSTest.Text = "Test";
            this.tabALSTest.UseVisualStyleBackColor = true;
            // 
            // nTestATime
            // 
            this.nTestATime.Font = new System.Drawing.Font("Arial", 8F);
            this.nTestATime.Location = new System.Drawing.Point(19, 10);
            this.nTestATime.Name = "nTestATime";
            this.nTestATime.Size = new System.Drawing.Size(100, 20);
            this.nTestATime.Text = "ATime";
            this.nTestATime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nTestAGain
            // 
            this.nTestAGain.Font = new System.Drawing.Font("Arial", 8F);
            this.nTestAGain.Location = new System.Drawing.Point(19, 32);
            this.nTestAGain.Name = "nTestAGain";
            this.nTestAGain.Size = new System.Drawing.Size(100, 20);
            this.nTestAGain.Text = "AGain";
            this.nTestAGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nAllStates
            // 
            this.nAllStates.Font = new System.Drawing.Font("Arial", 8F);
            this.nAllStates.Location = new System.Drawing.Point(262, 7);
            this.nAllStates.Name = "nAllStates";
            this.nAllStates.Size = new System.Drawing.Size(120, 29);
            this.nAllStates.TabIndex = 62;
            this.nAllStates.Text = "Do All States";
            this.nAllStates.Click += new System.EventHandler(this.nAllStates_Click);
            // 
            // bCenterPoint
            // 
            this.bCenterPoint.Font = new System.Drawing.Font("Arial", 8F);
            this.bCenterPoint.Location = new System.Drawing.Point(223, 40);
            this.bCenterPoint.Name = "bCenterPoint";
            this.bCenterPoint.Size = new System.Drawing.Size(32, 29);
            this.bCenterPoint.TabIndex = 63;
            this.bCenterPoint.Text = "Pt";
            this.bCenterPoint.Click += new System.EventHandler(this.bCenterPoint_Click);
            // 
            // bPointLightTest
            // 
            this.bPointLightTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bPointLightTest.Location = new System.Drawing.Point(261, 40);
            this.bPointLightTest.Name = "bPointLightTest";
            this.bPointLightTest.Size = new System.Drawing.Size(121, 29);
            this.bPointLightTest.TabIndex = 64;
            this.bPointLightTest.Text = "Point Light Test";
            this.bPointLightTest.Click += new System.EventHandler(this.bPointLightTest_Click);
            // 
            // bApertureTest
            // 
            this.bApertureTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bApertureTest.Location = new System.Drawing.Point(261, 74);
            this.bApertureTest.Name = "bApertureTest";
            this.bApertureTest.Size = new System.Drawing.Size(121, 29);
            this.bApertureTest.TabIndex = 65;
            this.bApertureTest.Text = "Aperture Test";
            this.bApertureTest.Click += new System.EventHandler(this.bApertureTest_Click);
            // 
            // nRunning
            // 
            this.nRunning.Font = new System.Drawing.Font("Arial", 8F);
            this.nRunning.Location = new System.Drawing.Point(147, 83);
            this.nRunning.Name = "nRunning";
            this.nRunning.Size = new System.Drawing.Size(109, 33);
            this.nRunning.Text = ".....";
            this.nRunning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bBlinkTest
            // 
            this.bBlinkTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bBlinkTest.Location = new System.Drawing.Point(261, 109);
            this.bBlinkTest.Name = "bBlinkTest";
            this.bBlinkTest.Size = new System.Drawing.Size(121, 29);
            this.bBlinkTest.TabIndex = 66;
            this.bBlinkTest.Text = "Blink Test";
            this.bBlinkTest.Click += new System.EventHandler(this.bBlinkTest_Click);
            // 
            // bLogLuxMeter
            // 
            this.bLogLuxMeter.Font = new System.Drawing.Font("Arial", 8F);
            this.bLogLuxMeter.Location = new System.Drawing.Point(6, 129);
            this.bLogLuxMeter.Name = "bLogLuxMeter";
            this.bLogLuxMeter.Size = new System.Drawing.Size(141, 29);
            this.bLogLuxMeter.TabIndex = 67;
            this.bLogLuxMeter.Text = "Start Lux Meter";
            this.bLogLuxMeter.Click += new System.EventHandler(this.bLogLuxMeter_Click_1);
            // 
            // bAngularTest
            // 
            this.bAngularTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bAngularTest.Location = new System.Drawing.Point(262, 144);
            this.bAngularTest.Name = "bAngularTest";
            this.bAngularTest.Size = new System.Drawing.Size(121, 29);
            this.bAngularTest.TabIndex = 68;
            this.bAngularTest.Text = "Angular Test";
            this.bAngularTest.Click += new System.EventHandler(this.bAngularTest_Click);
            // 
            // nLuxMeter
            // 
            this.nLuxMeter.Font = new System.Drawing.Font("Arial", 8F);
            this.nLuxMeter.Location = new System.Drawing.Point(7, 166);
            this.nLuxMeter.Name = "nLuxMeter";
            this.nLuxMeter.Size = new System.Drawing.Size(140, 33);
            this.nLuxMeter.Text = "Lux";
            this.nLuxMeter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bLightBoxTest
            // 
            this.bLightBoxTest.Font = new System.Drawing.Font("Arial", 8F);
            this.bLightBoxTest.Location = new System.Drawing.Point(152, 179);
            this.bLightBoxTest.Name = "bLightBoxTest";
            this.bLightBoxTest.Size = new System.Drawing.Size(230, 29);
            this.bLightBoxTest.TabIndex = 69;
            this.bLightBoxTest.Text = "Light Box Test";
            this.bLightBoxTest.Click += new System.EventHandler(this.bLightBoxTest_Click_1);
            // 
            // l_cbAttenuation
            // 
            this.l_cbAttenuation.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbAttenuation.Location = new System.Drawing.Point(6, 222);
            this.l_cbAttenuation.Name = "l_cbAttenuation";
            this.l_cbAttenuation.Size = new System.Drawing.Size(65, 20);
            this.l_cbAttenuation.Text = "Attenuation";
            this.l_cbAttenuation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAttenuation
            // 
            this.cbAttenuation.Items.AddRange(new object[] {
            "None",
            "ND 0.3",
            "ND 1",
            "ND 2"});
            this.cbAttenuation.Location = new System.Drawing.Point(72, 221);
            this.cbAttenuation.Name = "cbAttenuation";
            this.cbAttenuation.Size = new System.Drawing.Size(70, 21);
            this.cbAttenuation.TabIndex = 70;
            this.cbAttenuation.Text = "None";
            // 
            // l_cbLightSource
            // 
            this.l_cbLightSource.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbLightSource.Location = new System.Drawing.Point(150, 222);
            this.l_cbLightSource.Name = "l_cbLightSource";
            this.l_cbLightSource.Size = new System.Drawing.Size(70, 20);
            this.l_cbLightSource.Text = "Light Source";
            this.l_cbLightSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLightSource
            // 
            this.cbLightSource.Items.AddRange(new object[] {
            "Incandescent",
            "Fluorescent",
            "White LED",
            "Halogen",
            "Sunlight"});
            this.cbLightSource.Location = new System.Drawing.Point(222, 221);
            this.cbLightSource.Name = "cbLightSource";
            this.cbLightSource.Size = new System.Drawing.Size(110, 21);
            this.cbLightSource.TabIndex = 71;
            this.cbLightSource.Text = "Incandescent";
            // 
            // tabOutputs
            // 
            this.tabOutputs.Controls.Add(this.tabOutputFunctional);
            this.tabOutputs.Controls.Add(this.tabOutputRegister);
            this.tabOutputs.Controls.Add(this.tabOutputDemo);
            this.tabOutputs.Controls.Add(this.tabOutputPlot);
            this.tabOutputs.Controls.Add(this.tabOutputScriptLog);
            this.tabOutputs.Location = new System.Drawing.Point(401, 33);
            this.tabOutputs.Name = "tabOutputs";
            this.tabOutputs.Size = new System.Drawing.Size(369, 290);
            this.tabOutputs.TabIndex = 72;
            this.tabOutputs.SelectedIndexChanged += new System.EventHandler(this.tabOutputsChanged);
            // 
            // tabOutputFunctional
            // 
            this.tabOutputFunctional.Controls.Add(this.gbOutputCounts);
            this.tabOutputFunctional.Controls.Add(this.gbFncLux);
            this.tabOutputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabOutputFunctional.Name = "tabOutputFunctional";
            this.tabOutputFunctional.Size = new System.Drawing.Size(361, 264);
            this.tabOutputFunctional.TabIndex = 73;
            this.tabOutputFunctional.Text = "Functional";
            this.tabOutputFunctional.UseVisualStyleBackColor = true;
            // 
            // gbOutputCounts
            // 
            this.gbOutputCounts.Controls.Add(this.txtFcnChC);
            this.gbOutputCounts.Controls.Add(this.nFcnChCValue);
            this.gbOutputCounts.Controls.Add(this.txtFcnChR);
            this.gbOutputCounts.Controls.Add(this.nFcnChRValue);
            this.gbOutputCounts.Location = new System.Drawing.Point(6, 6);
            this.gbOutputCounts.Name = "gbOutputCounts";
            this.gbOutputCounts.Size = new System.Drawing.Size(136, 70);
            this.gbOutputCounts.TabIndex = 74;
            this.gbOutputCounts.TabStop = false;
            this.gbOutputCounts.Text = "Counts";
            // 
            // txtFcnChC
            // 
            this.txtFcnChC.Font = new System.Drawing.Font("Arial", 8F);
            this.txtFcnChC.Location = new System.Drawing.Point(6, 18);
            this.txtFcnChC.Name = "txtFcnChC";
            this.txtFcnChC.Size = new System.Drawing.Size(40, 20);
            this.txtFcnChC.Text = "CH0";
            this.txtFcnChC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnChCValue
            // 
            this.nFcnChCValue.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnChCValue.Location = new System.Drawing.Point(50, 18);
            this.nFcnChCValue.Name = "nFcnChCValue";
            this.nFcnChCValue.Size = new System.Drawing.Size(80, 20);
            this.nFcnChCValue.Text = "0";
            this.nFcnChCValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFcnChR
            // 
            this.txtFcnChR.Font = new System.Drawing.Font("Arial", 8F);
            this.txtFcnChR.Location = new System.Drawing.Point(6, 42);
            this.txtFcnChR.Name = "txtFcnChR";
            this.txtFcnChR.Size = new System.Drawing.Size(40, 20);
            this.txtFcnChR.Text = "CH1";
            this.txtFcnChR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnChRValue
            // 
            this.nFcnChRValue.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnChRValue.Location = new System.Drawing.Point(50, 42);
            this.nFcnChRValue.Name = "nFcnChRValue";
            this.nFcnChRValue.Size = new System.Drawing.Size(80, 20);
            this.nFcnChRValue.Text = "0";
            this.nFcnChRValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbFncLux
            // 
            this.gbFncLux.Controls.Add(this.l_nFcnLUX1);
            this.gbFncLux.Controls.Add(this.nFcnLUX1);
            this.gbFncLux.Controls.Add(this.btnLUX);
            this.gbFncLux.Controls.Add(this.tGA);
            this.gbFncLux.Controls.Add(this.nFcnLUX2);
            this.gbFncLux.Controls.Add(this.l_nFcnIR_Clear);
            this.gbFncLux.Controls.Add(this.nFcnIR_Clear);
            this.gbFncLux.Location = new System.Drawing.Point(6, 80);
            this.gbFncLux.Name = "gbFncLux";
            this.gbFncLux.Size = new System.Drawing.Size(230, 97);
            this.gbFncLux.TabIndex = 75;
            this.gbFncLux.TabStop = false;
            this.gbFncLux.Text = "Lux";
            // 
            // l_nFcnLUX1
            // 
            this.l_nFcnLUX1.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nFcnLUX1.Location = new System.Drawing.Point(6, 18);
            this.l_nFcnLUX1.Name = "l_nFcnLUX1";
            this.l_nFcnLUX1.Size = new System.Drawing.Size(60, 20);
            this.l_nFcnLUX1.Text = "Lux";
            this.l_nFcnLUX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnLUX1
            // 
            this.nFcnLUX1.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnLUX1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.nFcnLUX1.Location = new System.Drawing.Point(70, 18);
            this.nFcnLUX1.Name = "nFcnLUX1";
            this.nFcnLUX1.Size = new System.Drawing.Size(110, 20);
            this.nFcnLUX1.Text = "0";
            this.nFcnLUX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLUX
            // 
            this.btnLUX.Font = new System.Drawing.Font("Arial", 8F);
            this.btnLUX.Location = new System.Drawing.Point(184, 18);
            this.btnLUX.Name = "btnLUX";
            this.btnLUX.Size = new System.Drawing.Size(40, 23);
            this.btnLUX.TabIndex = 76;
            this.btnLUX.Text = "";
            // 
            // tGA
            // 
            this.tGA.Location = new System.Drawing.Point(6, 45);
            this.tGA.Name = "tGA";
            this.tGA.Size = new System.Drawing.Size(56, 20);
            this.tGA.TabIndex = 77;
            this.tGA.Text = "1";
            // 
            // nFcnLUX2
            // 
            this.nFcnLUX2.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnLUX2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.nFcnLUX2.Location = new System.Drawing.Point(66, 45);
            this.nFcnLUX2.Name = "nFcnLUX2";
            this.nFcnLUX2.Size = new System.Drawing.Size(110, 20);
            this.nFcnLUX2.Text = "0";
            this.nFcnLUX2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nFcnIR_Clear
            // 
            this.l_nFcnIR_Clear.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nFcnIR_Clear.Location = new System.Drawing.Point(6, 69);
            this.l_nFcnIR_Clear.Name = "l_nFcnIR_Clear";
            this.l_nFcnIR_Clear.Size = new System.Drawing.Size(60, 20);
            this.l_nFcnIR_Clear.Text = "CH1/CH0";
            this.l_nFcnIR_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nFcnIR_Clear
            // 
            this.nFcnIR_Clear.Font = new System.Drawing.Font("Arial", 8F);
            this.nFcnIR_Clear.Location = new System.Drawing.Point(70, 69);
            this.nFcnIR_Clear.Name = "nFcnIR_Clear";
            this.nFcnIR_Clear.Size = new System.Drawing.Size(110, 20);
            this.nFcnIR_Clear.Text = "0";
            this.nFcnIR_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOutputRegister
            // 
            this.tabOutputRegister.Controls.Add(this.gStatus);
            this.tabOutputRegister.Controls.Add(this.gInterrupt);
            this.tabOutputRegister.Controls.Add(this.gbChannelCount);
            this.tabOutputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabOutputRegister.Name = "tabOutputRegister";
            this.tabOutputRegister.Size = new System.Drawing.Size(361, 264);
            this.tabOutputRegister.TabIndex = 78;
            this.tabOutputRegister.Text = "Register";
            this.tabOutputRegister.UseVisualStyleBackColor = true;
            // 
            // gStatus
            // 
            this.gStatus.Controls.Add(this.lID);
            this.gStatus.Controls.Add(this.tRegID);
            this.gStatus.Controls.Add(this.lStatus);
            this.gStatus.Controls.Add(this.tRegStatus);
            this.gStatus.Controls.Add(this.tALS_Valid);
            this.gStatus.Location = new System.Drawing.Point(6, 6);
            this.gStatus.Name = "gStatus";
            this.gStatus.Size = new System.Drawing.Size(210, 70);
            this.gStatus.TabIndex = 79;
            this.gStatus.TabStop = false;
            this.gStatus.Text = "Status";
            // 
            // lID
            // 
            this.lID.Font = new System.Drawing.Font("Arial", 8F);
            this.lID.Location = new System.Drawing.Point(6, 18);
            this.lID.Name = "lID";
            this.lID.Size = new System.Drawing.Size(80, 20);
            this.lID.Text = "ID (0xB2)";
            this.lID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegID
            // 
            this.tRegID.Location = new System.Drawing.Point(90, 18);
            this.tRegID.Name = "tRegID";
            this.tRegID.Size = new System.Drawing.Size(40, 20);
            this.tRegID.TabIndex = 80;
            // 
            // lStatus
            // 
            this.lStatus.Font = new System.Drawing.Font("Arial", 8F);
            this.lStatus.Location = new System.Drawing.Point(6, 42);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(80, 20);
            this.lStatus.Text = "STATUS (0xA0)";
            this.lStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegStatus
            // 
            this.tRegStatus.Location = new System.Drawing.Point(90, 42);
            this.tRegStatus.Name = "tRegStatus";
            this.tRegStatus.Size = new System.Drawing.Size(40, 20);
            this.tRegStatus.TabIndex = 81;
            // 
            // tALS_Valid
            // 
            this.tALS_Valid.Font = new System.Drawing.Font("Arial", 8F);
            this.tALS_Valid.Location = new System.Drawing.Point(134, 42);
            this.tALS_Valid.Name = "tALS_Valid";
            this.tALS_Valid.Size = new System.Drawing.Size(70, 20);
            this.tALS_Valid.Text = "";
            this.tALS_Valid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gInterrupt
            // 
            this.gInterrupt.Controls.Add(this.tAINT);
            this.gInterrupt.Controls.Add(this.tNPINT);
            this.gInterrupt.Controls.Add(this.tALS_Sat);
            this.gInterrupt.Location = new System.Drawing.Point(220, 6);
            this.gInterrupt.Name = "gInterrupt";
            this.gInterrupt.Size = new System.Drawing.Size(132, 94);
            this.gInterrupt.TabIndex = 82;
            this.gInterrupt.TabStop = false;
            this.gInterrupt.Text = "Interrupt";
            // 
            // tAINT
            // 
            this.tAINT.Font = new System.Drawing.Font("Arial", 8F);
            this.tAINT.Location = new System.Drawing.Point(6, 18);
            this.tAINT.Name = "tAINT";
            this.tAINT.Size = new System.Drawing.Size(120, 20);
            this.tAINT.Text = "";
            this.tAINT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tNPINT
            // 
            this.tNPINT.Font = new System.Drawing.Font("Arial", 8F);
            this.tNPINT.Location = new System.Drawing.Point(6, 42);
            this.tNPINT.Name = "tNPINT";
            this.tNPINT.Size = new System.Drawing.Size(120, 20);
            this.tNPINT.Text = "";
            this.tNPINT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tALS_Sat
            // 
            this.tALS_Sat.Font = new System.Drawing.Font("Arial", 8F);
            this.tALS_Sat.Location = new System.Drawing.Point(6, 66);
            this.tALS_Sat.Name = "tALS_Sat";
            this.tALS_Sat.Size = new System.Drawing.Size(120, 20);
            this.tALS_Sat.Text = "";
            this.tALS_Sat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbChannelCount
            // 
            this.gbChannelCount.Controls.Add(this.lC0DATAL);
            this.gbChannelCount.Controls.Add(this.tRegCDATAL);
            this.gbChannelCount.Controls.Add(this.lC0DATAH);
            this.gbChannelCount.Controls.Add(this.tRegCDATAH);
            this.gbChannelCount.Controls.Add(this.nRegCDATA);
            this.gbChannelCount.Controls.Add(this.lC1DATAL);
            this.gbChannelCount.Controls.Add(this.tRegIRDATAL);
            this.gbChannelCount.Controls.Add(this.lC1DATAH);
            this.gbChannelCount.Controls.Add(this.tRegIRDATAH);
            this.gbChannelCount.Controls.Add(this.nRegIRDATA);
            this.gbChannelCount.Location = new System.Drawing.Point(6, 104);
            this.gbChannelCount.Name = "gbChannelCount";
            this.gbChannelCount.Size = new System.Drawing.Size(348, 70);
            this.gbChannelCount.TabIndex = 83;
            this.gbChannelCount.TabStop = false;
            this.gbChannelCount.Text = "Channel Count";
            // 
            // lC0DATAL
            // 
            this.lC0DATAL.Font = new System.Drawing.Font("Arial", 8F);
            this.lC0DATAL.Location = new System.Drawing.Point(6, 18);
            this.lC0DATAL.Name = "lC0DATAL";
            this.lC0DATAL.Size = new System.Drawing.Size(95, 20);
            this.lC0DATAL.Text = "C0DATAL (0xB4)";
            this.lC0DATAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegCDATAL
            // 
            this.tRegCDATAL.Location = new System.Drawing.Point(105, 18);
            this.tRegCDATAL.Name = "tRegCDATAL";
            this.tRegCDATAL.Size = new System.Drawing.Size(40, 20);
            this.tRegCDATAL.TabIndex = 84;
            // 
            // lC0DATAH
            // 
            this.lC0DATAH.Font = new System.Drawing.Font("Arial", 8F);
            this.lC0DATAH.Location = new System.Drawing.Point(149, 18);
            this.lC0DATAH.Name = "lC0DATAH";
            this.lC0DATAH.Size = new System.Drawing.Size(95, 20);
            this.lC0DATAH.Text = "C0DATAH (0xB5)";
            this.lC0DATAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegCDATAH
            // 
            this.tRegCDATAH.Location = new System.Drawing.Point(248, 18);
            this.tRegCDATAH.Name = "tRegCDATAH";
            this.tRegCDATAH.Size = new System.Drawing.Size(40, 20);
            this.tRegCDATAH.TabIndex = 85;
            // 
            // nRegCDATA
            // 
            this.nRegCDATA.Font = new System.Drawing.Font("Arial", 8F);
            this.nRegCDATA.Location = new System.Drawing.Point(292, 18);
            this.nRegCDATA.Name = "nRegCDATA";
            this.nRegCDATA.Size = new System.Drawing.Size(50, 20);
            this.nRegCDATA.Text = "0";
            this.nRegCDATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lC1DATAL
            // 
            this.lC1DATAL.Font = new System.Drawing.Font("Arial", 8F);
            this.lC1DATAL.Location = new System.Drawing.Point(6, 42);
            this.lC1DATAL.Name = "lC1DATAL";
            this.lC1DATAL.Size = new System.Drawing.Size(95, 20);
            this.lC1DATAL.Text = "C1DATAL (0xB6)";
            this.lC1DATAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegIRDATAL
            // 
            this.tRegIRDATAL.Location = new System.Drawing.Point(105, 42);
            this.tRegIRDATAL.Name = "tRegIRDATAL";
            this.tRegIRDATAL.Size = new System.Drawing.Size(40, 20);
            this.tRegIRDATAL.TabIndex = 86;
            // 
            // lC1DATAH
            // 
            this.lC1DATAH.Font = new System.Drawing.Font("Arial", 8F);
            this.lC1DATAH.Location = new System.Drawing.Point(149, 42);
            this.lC1DATAH.Name = "lC1DATAH";
            this.lC1DATAH.Size = new System.Drawing.Size(95, 20);
            this.lC1DATAH.Text = "C1DATAH (0xB7)";
            this.lC1DATAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRegIRDATAH
            // 
            this.tRegIRDATAH.Location = new System.Drawing.Point(248, 42);
            this.tRegIRDATAH.Name = "tRegIRDATAH";
            this.tRegIRDATAH.Size = new System.Drawing.Size(40, 20);
            this.tRegIRDATAH.TabIndex = 87;
            // 
            // nRegIRDATA
            // 
            this.nRegIRDATA.Font = new System.Drawing.Font("Arial", 8F);
            this.nRegIRDATA.Location = new System.Drawing.Point(292, 42);
            this.nRegIRDATA.Name = "nRegIRDATA";
            this.nRegIRDATA.Size = new System.Drawing.Size(50, 20);
            this.nRegIRDATA.Text = "0";
            this.nRegIRDATA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOutputDemo
            // 
            this.tabOutputDemo.Controls.Add(this.nDemoLux);
            this.tabOutputDemo.Controls.Add(this.nDemoClear);
            this.tabOutputDemo.Controls.Add(this.nDemoIR);
            this.tabOutputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabOutputDemo.Name = "tabOutputDemo";
            this.tabOutputDemo.Size = new System.Drawing.Size(361, 264);
            this.tabOutputDemo.TabIndex = 88;
            this.tabOutputDemo.Text = "Demo";
            this.tabOutputDemo.UseVisualStyleBackColor = true;
            // 
            // nDemoLux
            // 
            this.nDemoLux.Font = new System.Drawing.Font("Arial", 8F);
            this.nDemoLux.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.nDemoLux.Location = new System.Drawing.Point(6, 6);
            this.nDemoLux.Name = "nDemoLux";
            this.nDemoLux.Size = new System.Drawing.Size(340, 80);
            this.nDemoLux.Text = "0 LUX";
            this.nDemoLux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nDemoLux.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nDemoClear
            // 
            this.nDemoClear.Font = new System.Drawing.Font("Arial", 8F);
            this.nDemoClear.Location = new System.Drawing.Point(6, 90);
            this.nDemoClear.Name = "nDemoClear";
            this.nDemoClear.Size = new System.Drawing.Size(160, 20);
            this.nDemoClear.Text = "0 CH0";
            this.nDemoClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nDemoIR
            // 
            this.nDemoIR.Font = new System.Drawing.Font("Arial", 8F);
            this.nDemoIR.Location = new System.Drawing.Point(170, 90);
            this.nDemoIR.Name = "nDemoIR";
            this.nDemoIR.Size = new System.Drawing.Size(160, 20);
            this.nDemoIR.Text = "0 CH1";
            this.nDemoIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOutputPlot
            // 
            this.tabOutputPlot.Controls.Add(this.cbClearScale);
            this.tabOutputPlot.Controls.Add(this.cbIRScale);
            this.tabOutputPlot.Controls.Add(this.cbLuxScale);
            this.tabOutputPlot.Location = new System.Drawing.Point(4, 22);
            this.tabOutputPlot.Name = "tabOutputPlot";
            this.tabOutputPlot.Size = new System.Drawing.Size(361, 264);
            this.tabOutputPlot.TabIndex = 89;
            this.tabOutputPlot.Text = "Plot";
            this.tabOutputPlot.UseVisualStyleBackColor = true;
            // 
            // cbClearScale
            // 
            this.cbClearScale.Items.AddRange(new object[] {
            "No CH0",
            "CH0",
            "CH0 * 10",
            "CH0 / 10",
            "CH0 / 65"});
            this.cbClearScale.Location = new System.Drawing.Point(120, 3);
            this.cbClearScale.Name = "cbClearScale";
            this.cbClearScale.Size = new System.Drawing.Size(75, 21);
            this.cbClearScale.TabIndex = 90;
            this.cbClearScale.Text = "CH0";
            this.cbClearScale.SelectedIndexChanged += new System.EventHandler(this.cbClearScale_SelectedIndexChanged);
            // 
            // cbIRScale
            // 
            this.cbIRScale.Items.AddRange(new object[] {
            "No CH1",
            "CH1",
            "CH1 * 10",
            "CH1 / 10",
            "CH1 / 65"});
            this.cbIRScale.ForeColor = System.Drawing.Color.Red;
            this.cbIRScale.Location = new System.Drawing.Point(200, 3);
            this.cbIRScale.Name = "cbIRScale";
            this.cbIRScale.Size = new System.Drawing.Size(75, 21);
            this.cbIRScale.TabIndex = 91;
            this.cbIRScale.Text = "CH1";
            this.cbIRScale.SelectedIndexChanged += new System.EventHandler(this.cbIRScale_SelectedIndexChanged);
            // 
            // cbLuxScale
            // 
            this.cbLuxScale.Items.AddRange(new object[] {
            "No Lux",
            "Lux",
            "Lux*10",
            "Lux*100",
            "Lux/10",
            "Lux/100"});
            this.cbLuxScale.ForeColor = System.Drawing.Color.Blue;
            this.cbLuxScale.Location = new System.Drawing.Point(280, 3);
            this.cbLuxScale.Name = "cbLuxScale";
            this.cbLuxScale.Size = new System.Drawing.Size(75, 21);
            this.cbLuxScale.TabIndex = 92;
            this.cbLuxScale.Text = "Lux";
            this.cbLuxScale.SelectedIndexChanged += new System.EventHandler(this.cbLuxScale_SelectedIndexChanged);
            // 
            // tabOutputScriptLog
            // 
            this.tabOutputScriptLog.Controls.Add(this.atlTraceLog);
            this.tabOutputScriptLog.Controls.Add(this.chScriptLogWrites);
            this.tabOutputScriptLog.Controls.Add(this.bSaveScriptLog);
            this.tabOutputScriptLog.Location = new System.Drawing.Point(4, 22);
            this.tabOutputScriptLog.Name = "tabOutputScriptLog";
            this.tabOutputScriptLog.Size = new System.Drawing.Size(361, 264);
            this.tabOutputScriptLog.TabIndex = 93;
            this.tabOutputScriptLog.Text = "Script";
            this.tabOutputScriptLog.UseVisualStyleBackColor = true;
            // 
            // atlTraceLog
            // 
            this.atlTraceLog.Font = new System.Drawing.Font("Courier New", 6.75F);
            this.atlTraceLog.Location = new System.Drawing.Point(6, 6);
            this.atlTraceLog.MinimumTraceLevel = melbeLix.TraceLevel.Trace;
            this.atlTraceLog.Name = "atlTraceLog";
            this.atlTraceLog.Size = new System.Drawing.Size(349, 225);
            this.atlTraceLog.TabIndex = 94;
            // 
            // chScriptLogWrites
            // 
            this.chScriptLogWrites.Font = new System.Drawing.Font("Arial", 8F);
            this.chScriptLogWrites.Location = new System.Drawing.Point(6, 238);
            this.chScriptLogWrites.Name = "chScriptLogWrites";
            this.chScriptLogWrites.Size = new System.Drawing.Size(80, 20);
            this.chScriptLogWrites.TabIndex = 95;
            this.chScriptLogWrites.Text = "Log Writes";
            // 
            // bSaveScriptLog
            // 
            this.bSaveScriptLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bSaveScriptLog.Location = new System.Drawing.Point(89, 236);
            this.bSaveScriptLog.Name = "bSaveScriptLog";
            this.bSaveScriptLog.Size = new System.Drawing.Size(48, 23);
            this.bSaveScriptLog.TabIndex = 96;
            this.bSaveScriptLog.Text = "Save";
            this.bSaveScriptLog.Click += new System.EventHandler(this.bSaveScriptLog_Click);
            // 
            // bLED
            // 
            this.bLED.Font = new System.Drawing.Font("Arial", 8F);
            this.bLED.Location = new System.Drawing.Point(7, 330);
            this.bLED.Name = "bLED";
            this.bLED.Size = new System.Drawing.Size(67, 25);
            this.bLED.TabIndex = 97;
            this.bLED.Text = "LED Off";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            // 
            // nData
            // 
            this.nData.Location = new System.Drawing.Point(80, 332);
            this.nData.Name = "nData";
            this.nData.Size = new System.Drawing.Size(60, 20);
            this.nData.TabIndex = 98;
            this.nData.Text = ".";
            // 
            // nComments
            // 
            this.nComments.Location = new System.Drawing.Point(146, 332);
            this.nComments.Name = "nComments";
            this.nComments.Size = new System.Drawing.Size(250, 20);
            this.nComments.TabIndex = 99;
            this.nComments.Text = ".";
            // 
            // bStartStopLog
            // 
            this.bStartStopLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bStartStopLog.Location = new System.Drawing.Point(403, 330);
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.Size = new System.Drawing.Size(53, 25);
            this.bStartStopLog.TabIndex = 100;
            this.bStartStopLog.Text = "Start";
            this.bStartStopLog.Click += new System.EventHandler(this.bStartStopLog_Click);
            // 
            // bClearLog
            // 
            this.bClearLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bClearLog.Location = new System.Drawing.Point(459, 330);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.Size = new System.Drawing.Size(53, 25);
            this.bClearLog.TabIndex = 101;
            this.bClearLog.Text = "Clear";
            this.bClearLog.Click += new System.EventHandler(this.bClearLog_Click);
            // 
            // bLog
            // 
            this.bLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bLog.Location = new System.Drawing.Point(515, 330);
            this.bLog.Name = "bLog";
            this.bLog.Size = new System.Drawing.Size(45, 25);
            this.bLog.TabIndex = 102;
            this.bLog.Text = "Log";
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            // 
            // nLogCount
            // 
            this.nLogCount.Font = new System.Drawing.Font("Arial", 8F);
            this.nLogCount.Location = new System.Drawing.Point(565, 332);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new System.Drawing.Size(40, 20);
            this.nLogCount.Text = "0";
            this.nLogCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nTimeSpan
            // 
            this.nTimeSpan.Font = new System.Drawing.Font("Arial", 8F);
            this.nTimeSpan.Location = new System.Drawing.Point(607, 332);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new System.Drawing.Size(60, 20);
            this.nTimeSpan.Text = "";
            this.nTimeSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nSampleCount
            // 
            this.nSampleCount.Font = new System.Drawing.Font("Arial", 8F);
            this.nSampleCount.Location = new System.Drawing.Point(660, 332);
            this.nSampleCount.Name = "nSampleCount";
            this.nSampleCount.Size = new System.Drawing.Size(45, 20);
            this.nSampleCount.Text = "Samples";
            this.nSampleCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLogSamples
            // 
            this.cbLogSamples.Items.AddRange(new object[] {
            "100",
            "500",
            "2000",
            "8000",
            "32000"});
            this.cbLogSamples.Location = new System.Drawing.Point(705, 332);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.Size = new System.Drawing.Size(65, 21);
            this.cbLogSamples.TabIndex = 103;
            this.cbLogSamples.Text = "32000";
            this.cbLogSamples.SelectedIndexChanged += new System.EventHandler(this.cbLogSamples_SelectedIndexChanged);
            // 
            // cTSL2581_FORM
            // 
            this.ClientSize = new System.Drawing.Size(777, 362);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Location = new System.Drawing.Point(0, 160);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TSL2581";
            this.Controls.Add(this.cbLogSamples);
            this.Controls.Add(this.nSampleCount);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.tabOutputs);
            this.Controls.Add(this.tabInputs);
            this.Controls.Add(this.nActualInterval);
            this.Controls.Add(this.nTargetInterval);
            this.Controls.Add(this.labelTotalInterval);
            this.Controls.Add(this.labOutputLabel);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.labInputLabel);
            this.Name = "cTSL2581_FORM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTSL2581_FORM_FormClosed);
            this.tabOutputScriptLog.ResumeLayout(false);
            this.tabOutputScriptLog.PerformLayout();
            this.tabOutputPlot.ResumeLayout(false);
            this.tabOutputPlot.PerformLayout();
            this.tabOutputDemo.ResumeLayout(false);
            this.tabOutputDemo.PerformLayout();
            this.gbChannelCount.ResumeLayout(false);
            this.gbChannelCount.PerformLayout();
            this.gInterrupt.ResumeLayout(false);
            this.gInterrupt.PerformLayout();
            this.gStatus.ResumeLayout(false);
            this.gStatus.PerformLayout();
            this.tabOutputRegister.ResumeLayout(false);
            this.tabOutputRegister.PerformLayout();
            this.gbFncLux.ResumeLayout(false);
            this.gbFncLux.PerformLayout();
            this.gbOutputCounts.ResumeLayout(false);
            this.gbOutputCounts.PerformLayout();
            this.tabOutputFunctional.ResumeLayout(false);
            this.tabOutputFunctional.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tabALSTest.ResumeLayout(false);
            this.tabALSTest.PerformLayout();
            this.tabInputScript.ResumeLayout(false);
            this.tabInputScript.PerformLayout();
            this.gbInt1.ResumeLayout(false);
            this.gbInt1.PerformLayout();
            this.tabInputsRegisterInterrupt1.ResumeLayout(false);
            this.tabInputsRegisterInterrupt1.PerformLayout();
            this.gbInt.ResumeLayout(false);
            this.gbInt.PerformLayout();
            this.tabInputsRegisterInterrupt.ResumeLayout(false);
            this.tabInputsRegisterInterrupt.PerformLayout();
            this.gbGain1.ResumeLayout(false);
            this.gbGain1.PerformLayout();
            this.gbGain.ResumeLayout(false);
            this.gbGain.PerformLayout();
            this.gbATime.ResumeLayout(false);
            this.gbATime.PerformLayout();
            this.tabInputsRegisterALS.ResumeLayout(false);
            this.tabInputsRegisterALS.PerformLayout();
            this.gbWTIME.ResumeLayout(false);
            this.gbWTIME.PerformLayout();
            this.gbControlEnable.ResumeLayout(false);
            this.gbControlEnable.PerformLayout();
            this.tabInputsRegisterControl.ResumeLayout(false);
            this.tabInputsRegisterControl.PerformLayout();
            this.tabInputsRegister.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabInputRegister.PerformLayout();
            this.gbALSSensor.ResumeLayout(false);
            this.gbALSSensor.PerformLayout();
            this.tabInputFunctional.ResumeLayout(false);
            this.tabInputFunctional.PerformLayout();
            this.tabInputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPILTL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPILTH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPIHTL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegNPIHTH1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
