/*
 * Builds the TMD8800 form by creating its input and output tab sets of register, memory, demo and
 * script controls, setting their ranges and defaults, and wiring their events to handlers.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    /// <summary>
    /// Layout of the TMD8800 screen: its designer code was lost, so the controls declared in
    /// cTMD8800_FORM.cs are created, placed and wired here.
    /// </summary>
    public partial class cTMD8800_FORM
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labInputLabel = new System.Windows.Forms.Label();
            this.nPartName = new System.Windows.Forms.Label();
            this.label_Output = new System.Windows.Forms.Label();
            this.tabInput = new System.Windows.Forms.TabControl();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tabInputRegisterTabControl = new System.Windows.Forms.TabControl();
            this.tabInputRegisterControl = new System.Windows.Forms.TabPage();
            this.labelControl = new System.Windows.Forms.Label();
            this.gbFunctions = new System.Windows.Forms.GroupBox();
            this.chPON = new System.Windows.Forms.CheckBox();
            this.chPRX_EN = new System.Windows.Forms.CheckBox();
            this.chALS_EN = new System.Windows.Forms.CheckBox();
            this.chLUX_EN = new System.Windows.Forms.CheckBox();
            this.chRAMP_EN = new System.Windows.Forms.CheckBox();
            this.chPWM_EN = new System.Windows.Forms.CheckBox();
            this.chDLS_EN = new System.Windows.Forms.CheckBox();
            this.bAllFunctionsOn = new System.Windows.Forms.Button();
            this.bAllFunctionsOff = new System.Windows.Forms.Button();
            this.gbInterrupts = new System.Windows.Forms.GroupBox();
            this.chPRX_IEN = new System.Windows.Forms.CheckBox();
            this.chALS_IEN = new System.Windows.Forms.CheckBox();
            this.chLUX_IEN = new System.Windows.Forms.CheckBox();
            this.chFILT13_IEN = new System.Windows.Forms.CheckBox();
            this.chFILTP_IEN = new System.Windows.Forms.CheckBox();
            this.chPWM_IEN = new System.Windows.Forms.CheckBox();
            this.bAllIntOn = new System.Windows.Forms.Button();
            this.bAllIntOff = new System.Windows.Forms.Button();
            this.tabInputRegisterALS = new System.Windows.Forms.TabPage();
            this.gbALSCntrl = new System.Windows.Forms.GroupBox();
            this.l_cbAgain = new System.Windows.Forms.Label();
            this.cbAgain = new System.Windows.Forms.ComboBox();
            this.chALSReduce = new System.Windows.Forms.CheckBox();
            this.l_nudAtime = new System.Windows.Forms.Label();
            this.nudAtime = new System.Windows.Forms.NumericUpDown();
            this.lAtime = new System.Windows.Forms.Label();
            this.l_nudArep = new System.Windows.Forms.Label();
            this.nudArep = new System.Windows.Forms.NumericUpDown();
            this.lArep = new System.Windows.Forms.Label();
            this.gbALSThresholds = new System.Windows.Forms.GroupBox();
            this.l_nudALSThreshLo = new System.Windows.Forms.Label();
            this.nudALSThreshLo = new System.Windows.Forms.NumericUpDown();
            this.l_nudALSThreshHi = new System.Windows.Forms.Label();
            this.nudALSThreshHi = new System.Windows.Forms.NumericUpDown();
            this.tabInputRegisterProx = new System.Windows.Forms.TabPage();
            this.gbProxCntrl = new System.Windows.Forms.GroupBox();
            this.l_cbPrxGain = new System.Windows.Forms.Label();
            this.cbPrxGain = new System.Windows.Forms.ComboBox();
            this.chPrxLP = new System.Windows.Forms.CheckBox();
            this.l_cbLEDStrngth = new System.Windows.Forms.Label();
            this.cbLEDStrngth = new System.Windows.Forms.ComboBox();
            this.l_cbPrxDSLT = new System.Windows.Forms.Label();
            this.cbPrxDSLT = new System.Windows.Forms.ComboBox();
            this.lPrep = new System.Windows.Forms.Label();
            this.l_nudPrep = new System.Windows.Forms.Label();
            this.nudPrep = new System.Windows.Forms.NumericUpDown();
            this.l_nudPCnt = new System.Windows.Forms.Label();
            this.nudPCnt = new System.Windows.Forms.NumericUpDown();
            this.gbProxThresholds = new System.Windows.Forms.GroupBox();
            this.l_nudPrxThreshLo = new System.Windows.Forms.Label();
            this.nudPrxThreshLo = new System.Windows.Forms.NumericUpDown();
            this.l_nudPrxThreshHi = new System.Windows.Forms.Label();
            this.nudPrxThreshHi = new System.Windows.Forms.NumericUpDown();
            this.tabInputRegisterPersist = new System.Windows.Forms.TabPage();
            this.labelPersist = new System.Windows.Forms.Label();
            this.l_cbApersist = new System.Windows.Forms.Label();
            this.cbApersist = new System.Windows.Forms.ComboBox();
            this.l_cbPpersist = new System.Windows.Forms.Label();
            this.cbPpersist = new System.Windows.Forms.ComboBox();
            this.l_cbProxRes = new System.Windows.Forms.Label();
            this.cbProxRes = new System.Windows.Forms.ComboBox();
            this.chPfilt_EN = new System.Windows.Forms.CheckBox();
            this.gbALSInterruptTrigger = new System.Windows.Forms.GroupBox();
            this.rbIntrALSLux = new System.Windows.Forms.RadioButton();
            this.rbIntrALSRaw = new System.Windows.Forms.RadioButton();
            this.tabInputRegisterPWM = new System.Windows.Forms.TabPage();
            this.labelPWMConfig = new System.Windows.Forms.Label();
            this.l_cbPwmMode = new System.Windows.Forms.Label();
            this.cbPwmMode = new System.Windows.Forms.ComboBox();
            this.l_cbPwmMinCur = new System.Windows.Forms.Label();
            this.cbPwmMinCur = new System.Windows.Forms.ComboBox();
            this.l_nudPwmCmd = new System.Windows.Forms.Label();
            this.nudPwmCmd = new System.Windows.Forms.NumericUpDown();
            this.bSendPwmCmd = new System.Windows.Forms.Button();
            this.l_nudMaxCurr = new System.Windows.Forms.Label();
            this.nudMaxCurr = new System.Windows.Forms.NumericUpDown();
            this.tabInputRegisterLux = new System.Windows.Forms.TabPage();
            this.tlpLux = new System.Windows.Forms.TableLayoutPanel();
            this.labelLogRatio = new System.Windows.Forms.Label();
            this.labelKa = new System.Windows.Forms.Label();
            this.labelKb = new System.Windows.Forms.Label();
            this.labelCoef0 = new System.Windows.Forms.Label();
            this.nudLogRatio0 = new System.Windows.Forms.NumericUpDown();
            this.nudKa0 = new System.Windows.Forms.NumericUpDown();
            this.nudKb0 = new System.Windows.Forms.NumericUpDown();
            this.labelCoef1 = new System.Windows.Forms.Label();
            this.nudLogRatio1 = new System.Windows.Forms.NumericUpDown();
            this.nudKa1 = new System.Windows.Forms.NumericUpDown();
            this.nudKb1 = new System.Windows.Forms.NumericUpDown();
            this.labelCoef2 = new System.Windows.Forms.Label();
            this.nudLogRatio2 = new System.Windows.Forms.NumericUpDown();
            this.nudKa2 = new System.Windows.Forms.NumericUpDown();
            this.nudKb2 = new System.Windows.Forms.NumericUpDown();
            this.labelALSSat = new System.Windows.Forms.Label();
            this.nudALSSatPct = new System.Windows.Forms.NumericUpDown();
            this.labelALSSatKa = new System.Windows.Forms.Label();
            this.labelALSSatKb = new System.Windows.Forms.Label();
            this.l_nudMultFactor = new System.Windows.Forms.Label();
            this.nudMultFactor = new System.Windows.Forms.NumericUpDown();
            this.bSetLuxFromCal = new System.Windows.Forms.Button();
            this.labLuxEqnEdited = new System.Windows.Forms.Label();
            this.bLuxLoad = new System.Windows.Forms.Button();
            this.bLuxSave = new System.Windows.Forms.Button();
            this.tabInputRegisterLux2PWM = new System.Windows.Forms.TabPage();
            this.labelLux = new System.Windows.Forms.Label();
            this.labelPWM = new System.Windows.Forms.Label();
            this.panL2P0 = new System.Windows.Forms.Panel();
            this.labelL2P0 = new System.Windows.Forms.Label();
            this.nudL2PLux0 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux0 = new System.Windows.Forms.Label();
            this.nudL2PPwm0 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm0 = new System.Windows.Forms.Label();
            this.panL2P1 = new System.Windows.Forms.Panel();
            this.labelL2P1 = new System.Windows.Forms.Label();
            this.nudL2PLux1 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux1 = new System.Windows.Forms.Label();
            this.nudL2PPwm1 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm1 = new System.Windows.Forms.Label();
            this.panL2P2 = new System.Windows.Forms.Panel();
            this.labelL2P2 = new System.Windows.Forms.Label();
            this.nudL2PLux2 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux2 = new System.Windows.Forms.Label();
            this.nudL2PPwm2 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm2 = new System.Windows.Forms.Label();
            this.panL2P3 = new System.Windows.Forms.Panel();
            this.labelL2P3 = new System.Windows.Forms.Label();
            this.nudL2PLux3 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux3 = new System.Windows.Forms.Label();
            this.nudL2PPwm3 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm3 = new System.Windows.Forms.Label();
            this.panL2P4 = new System.Windows.Forms.Panel();
            this.labelL2P4 = new System.Windows.Forms.Label();
            this.nudL2PLux4 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux4 = new System.Windows.Forms.Label();
            this.nudL2PPwm4 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm4 = new System.Windows.Forms.Label();
            this.panL2P5 = new System.Windows.Forms.Panel();
            this.labelL2P5 = new System.Windows.Forms.Label();
            this.nudL2PLux5 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux5 = new System.Windows.Forms.Label();
            this.nudL2PPwm5 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm5 = new System.Windows.Forms.Label();
            this.panL2P6 = new System.Windows.Forms.Panel();
            this.labelL2P6 = new System.Windows.Forms.Label();
            this.nudL2PLux6 = new System.Windows.Forms.NumericUpDown();
            this.labL2PLux6 = new System.Windows.Forms.Label();
            this.nudL2PPwm6 = new System.Windows.Forms.NumericUpDown();
            this.labL2PPwm6 = new System.Windows.Forms.Label();
            this.lRampSpeedLabel = new System.Windows.Forms.Label();
            this.lIncrLabel = new System.Windows.Forms.Label();
            this.nudRampSpeedIncr = new System.Windows.Forms.NumericUpDown();
            this.lDecrLabel = new System.Windows.Forms.Label();
            this.nudRampSpeedDecr = new System.Windows.Forms.NumericUpDown();
            this.labBucketLabel = new System.Windows.Forms.Label();
            this.labBucket = new System.Windows.Forms.Label();
            this.labBucketPersistLabel = new System.Windows.Forms.Label();
            this.nudBucketPersist = new System.Windows.Forms.NumericUpDown();
            this.tabInputMemory = new System.Windows.Forms.TabPage();
            this.cbRegisters = new System.Windows.Forms.CheckBox();
            this.cbRAM0 = new System.Windows.Forms.CheckBox();
            this.cbRAM1 = new System.Windows.Forms.CheckBox();
            this.cbRAM2 = new System.Windows.Forms.CheckBox();
            this.bDisplayMem = new System.Windows.Forms.Button();
            this.bDisplayAndSaveMem = new System.Windows.Forms.Button();
            this.bMemDumpClear = new System.Windows.Forms.Button();
            this.rtbMemDump = new System.Windows.Forms.RichTextBox();
            this.tabInputDemo = new System.Windows.Forms.TabPage();
            this.tProxDetectThresh = new System.Windows.Forms.Label();
            this.sldrProxDetect = new System.Windows.Forms.TrackBar();
            this.lProxDetectThresh = new System.Windows.Forms.Label();
            this.tProxReleaseThresh = new System.Windows.Forms.Label();
            this.sldrProxRelease = new System.Windows.Forms.TrackBar();
            this.lProxReleaseThresh = new System.Windows.Forms.Label();
            this.l_cbTestProxSamples = new System.Windows.Forms.Label();
            this.cbTestProxSamples = new System.Windows.Forms.ComboBox();
            this.tabOutput = new System.Windows.Forms.TabControl();
            this.tabOutputFunctional = new System.Windows.Forms.TabPage();
            this.l_lLux = new System.Windows.Forms.Label();
            this.lLux = new System.Windows.Forms.Label();
            this.l_lProx = new System.Windows.Forms.Label();
            this.lProx = new System.Windows.Forms.Label();
            this.l_lALS_chA_Count = new System.Windows.Forms.Label();
            this.lALS_chA_Count = new System.Windows.Forms.Label();
            this.l_lALS_chB_Count = new System.Windows.Forms.Label();
            this.lALS_chB_Count = new System.Windows.Forms.Label();
            this.gbPWMBlock = new System.Windows.Forms.GroupBox();
            this.l_lPwmDuty = new System.Windows.Forms.Label();
            this.lPwmDuty = new System.Windows.Forms.Label();
            this.l_lPwmCmd = new System.Windows.Forms.Label();
            this.lPwmCmd = new System.Windows.Forms.Label();
            this.l_lPWMState = new System.Windows.Forms.Label();
            this.lPWMState = new System.Windows.Forms.Label();
            this.bgStatusRegBlock = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAddr = new System.Windows.Forms.Label();
            this.labelRegister = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelAddr10 = new System.Windows.Forms.Label();
            this.labelRev = new System.Windows.Forms.Label();
            this.tRev = new System.Windows.Forms.Label();
            this.labelAddr12 = new System.Windows.Forms.Label();
            this.labelID = new System.Windows.Forms.Label();
            this.tID = new System.Windows.Forms.Label();
            this.labelAddr14 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.tStatus = new System.Windows.Forms.Label();
            this.l_tStatusMask = new System.Windows.Forms.Label();
            this.tStatusMask = new System.Windows.Forms.TextBox();
            this.bW1S = new System.Windows.Forms.Button();
            this.bW1C = new System.Windows.Forms.Button();
            this.cbPollLux = new System.Windows.Forms.CheckBox();
            this.l_nudPollRate = new System.Windows.Forms.Label();
            this.nudPollRate = new System.Windows.Forms.NumericUpDown();
            this.tabOutputScript = new System.Windows.Forms.TabPage();
            this.atlScriptLog = new melbeLix.draderexTraceLog();
            this.bRunScript = new System.Windows.Forms.Button();
            this.chTraceI2C = new System.Windows.Forms.CheckBox();
            this.bScriptLogClear = new System.Windows.Forms.Button();
            this.tabOutputDemo = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lDemoLux = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lDemoProx = new System.Windows.Forms.Label();
            this.pbProxAvg = new System.Windows.Forms.ProgressBar();
            this.panDetect = new System.Windows.Forms.Panel();
            this.labDetect = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lSplashDevName = new System.Windows.Forms.Label();
            this.lSplashDescription = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bLED = new System.Windows.Forms.Button();
            this.nData = new System.Windows.Forms.TextBox();
            this.nComments = new System.Windows.Forms.TextBox();
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.bClearLog = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.l_nLogCount = new System.Windows.Forms.Label();
            this.nLogCount = new System.Windows.Forms.Label();
            this.l_nTimeSpan = new System.Windows.Forms.Label();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.cbLogSamples = new System.Windows.Forms.ComboBox();
            this.tabInput.SuspendLayout();
            this.tabInputRegister.SuspendLayout();
            this.tabInputRegisterTabControl.SuspendLayout();
            this.tabInputRegisterControl.SuspendLayout();
            this.gbFunctions.SuspendLayout();
            this.gbInterrupts.SuspendLayout();
            this.tabInputRegisterALS.SuspendLayout();
            this.gbALSCntrl.SuspendLayout();
            this.gbALSThresholds.SuspendLayout();
            this.tabInputRegisterProx.SuspendLayout();
            this.gbProxCntrl.SuspendLayout();
            this.gbProxThresholds.SuspendLayout();
            this.tabInputRegisterPersist.SuspendLayout();
            this.gbALSInterruptTrigger.SuspendLayout();
            this.tabInputRegisterPWM.SuspendLayout();
            this.tabInputRegisterLux.SuspendLayout();
            this.tlpLux.SuspendLayout();
            this.tabInputRegisterLux2PWM.SuspendLayout();
            this.panL2P0.SuspendLayout();
            this.panL2P1.SuspendLayout();
            this.panL2P2.SuspendLayout();
            this.panL2P3.SuspendLayout();
            this.panL2P4.SuspendLayout();
            this.panL2P5.SuspendLayout();
            this.panL2P6.SuspendLayout();
            this.tabInputMemory.SuspendLayout();
            this.tabInputDemo.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabOutputFunctional.SuspendLayout();
            this.gbPWMBlock.SuspendLayout();
            this.bgStatusRegBlock.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabOutputScript.SuspendLayout();
            this.tabOutputDemo.SuspendLayout();
            this.panDetect.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSThreshLo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSThreshHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrxThreshLo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrxThreshHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPwmCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCurr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSSatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMultFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampSpeedIncr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampSpeedDecr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBucketPersist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollRate)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labInputLabel
            // 
            this.labInputLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.labInputLabel.Location = new System.Drawing.Point(5, 6);
            this.labInputLabel.Name = "labInputLabel";
            this.labInputLabel.Size = new System.Drawing.Size(100, 20);
            this.labInputLabel.Text = "Input";
            this.labInputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nPartName
            // 
            this.nPartName.Font = new System.Drawing.Font("Arial", 8F);
            this.nPartName.Location = new System.Drawing.Point(150, 5);
            this.nPartName.Name = "nPartName";
            this.nPartName.Size = new System.Drawing.Size(200, 20);
            this.nPartName.Text = "";
            this.nPartName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Output
            // 
            this.label_Output.Font = new System.Drawing.Font("Arial", 8F);
            this.label_Output.Location = new System.Drawing.Point(405, 6);
            this.label_Output.Name = "label_Output";
            this.label_Output.Size = new System.Drawing.Size(60, 20);
            this.label_Output.Text = "Output";
            this.label_Output.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabInput
            // 
            this.tabInput.Controls.Add(this.tabInputRegister);
            this.tabInput.Controls.Add(this.tabInputMemory);
            this.tabInput.Controls.Add(this.tabInputDemo);
            this.tabInput.Location = new System.Drawing.Point(3, 26);
            this.tabInput.Name = "tabInput";
            this.tabInput.Size = new System.Drawing.Size(400, 372);
            this.tabInput.TabIndex = 0;
            this.tabInput.SelectedIndexChanged += new System.EventHandler(this.tabInput_SelectedIndexChanged);
            // 
            // tabInputRegister
            // 
            this.tabInputRegister.Controls.Add(this.tabInputRegisterTabControl);
            this.tabInputRegister.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegister.Name = "tabInputRegister";
            this.tabInputRegister.Size = new System.Drawing.Size(392, 346);
            this.tabInputRegister.TabIndex = 1;
            this.tabInputRegister.Text = "Register";
            this.tabInputRegister.UseVisualStyleBackColor = true;
            // 
            // tabInputRegisterTabControl
            // 
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterControl);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterALS);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterProx);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterPersist);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterPWM);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterLux);
            this.tabInputRegisterTabControl.Controls.Add(this.tabInputRegisterLux2PWM);
            this.tabInputRegisterTabControl.Location = new System.Drawing.Point(2, 2);
            this.tabInputRegisterTabControl.Name = "tabInputRegisterTabControl";
            this.tabInputRegisterTabControl.Size = new System.Drawing.Size(384, 336);
            this.tabInputRegisterTabControl.TabIndex = 2;
            this.tabInputRegisterTabControl.SelectedIndexChanged += new System.EventHandler(this.tabInputRegisterTabControl_SelectedIndexChanged);
            // 
            // tabInputRegisterControl
            // 
            this.tabInputRegisterControl.Controls.Add(this.labelControl);
            this.tabInputRegisterControl.Controls.Add(this.gbFunctions);
            this.tabInputRegisterControl.Controls.Add(this.gbInterrupts);
            this.tabInputRegisterControl.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterControl.Name = "tabInputRegisterControl";
            this.tabInputRegisterControl.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterControl.TabIndex = 3;
            this.tabInputRegisterControl.Text = "Control";
            this.tabInputRegisterControl.UseVisualStyleBackColor = true;
            // 
            // labelControl
            // 
            this.labelControl.Font = new System.Drawing.Font("Arial", 8F);
            this.labelControl.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelControl.Location = new System.Drawing.Point(6, 6);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(150, 20);
            this.labelControl.Text = "Control (0x00)";
            this.labelControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbFunctions
            // 
            this.gbFunctions.Controls.Add(this.chPON);
            this.gbFunctions.Controls.Add(this.chPRX_EN);
            this.gbFunctions.Controls.Add(this.chALS_EN);
            this.gbFunctions.Controls.Add(this.chLUX_EN);
            this.gbFunctions.Controls.Add(this.chRAMP_EN);
            this.gbFunctions.Controls.Add(this.chPWM_EN);
            this.gbFunctions.Controls.Add(this.chDLS_EN);
            this.gbFunctions.Controls.Add(this.bAllFunctionsOn);
            this.gbFunctions.Controls.Add(this.bAllFunctionsOff);
            this.gbFunctions.Location = new System.Drawing.Point(6, 30);
            this.gbFunctions.Name = "gbFunctions";
            this.gbFunctions.Size = new System.Drawing.Size(280, 121);
            this.gbFunctions.TabIndex = 4;
            this.gbFunctions.TabStop = false;
            this.gbFunctions.Text = "Functions";
            // 
            // chPON
            // 
            this.chPON.Font = new System.Drawing.Font("Arial", 8F);
            this.chPON.Location = new System.Drawing.Point(6, 18);
            this.chPON.Name = "chPON";
            this.chPON.Size = new System.Drawing.Size(80, 20);
            this.chPON.TabIndex = 5;
            this.chPON.Text = "PON";
            this.chPON.CheckedChanged += new System.EventHandler(this.chPON_CheckedChanged);
            // 
            // chPRX_EN
            // 
            this.chPRX_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chPRX_EN.Location = new System.Drawing.Point(90, 18);
            this.chPRX_EN.Name = "chPRX_EN";
            this.chPRX_EN.Size = new System.Drawing.Size(90, 20);
            this.chPRX_EN.TabIndex = 6;
            this.chPRX_EN.Text = "PRX_EN";
            this.chPRX_EN.CheckedChanged += new System.EventHandler(this.chPRX_EN_CheckedChanged);
            // 
            // chALS_EN
            // 
            this.chALS_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chALS_EN.Location = new System.Drawing.Point(184, 18);
            this.chALS_EN.Name = "chALS_EN";
            this.chALS_EN.Size = new System.Drawing.Size(90, 20);
            this.chALS_EN.TabIndex = 7;
            this.chALS_EN.Text = "ALS_EN";
            this.chALS_EN.CheckedChanged += new System.EventHandler(this.chALS_EN_CheckedChanged);
            // 
            // chLUX_EN
            // 
            this.chLUX_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chLUX_EN.Location = new System.Drawing.Point(6, 42);
            this.chLUX_EN.Name = "chLUX_EN";
            this.chLUX_EN.Size = new System.Drawing.Size(80, 20);
            this.chLUX_EN.TabIndex = 8;
            this.chLUX_EN.Text = "LUX_EN";
            this.chLUX_EN.CheckedChanged += new System.EventHandler(this.chLUX_EN_CheckedChanged);
            // 
            // chRAMP_EN
            // 
            this.chRAMP_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chRAMP_EN.Location = new System.Drawing.Point(90, 42);
            this.chRAMP_EN.Name = "chRAMP_EN";
            this.chRAMP_EN.Size = new System.Drawing.Size(90, 20);
            this.chRAMP_EN.TabIndex = 9;
            this.chRAMP_EN.Text = "RAMP_EN";
            this.chRAMP_EN.CheckedChanged += new System.EventHandler(this.chRAMP_EN_CheckedChanged);
            // 
            // chPWM_EN
            // 
            this.chPWM_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chPWM_EN.Location = new System.Drawing.Point(184, 42);
            this.chPWM_EN.Name = "chPWM_EN";
            this.chPWM_EN.Size = new System.Drawing.Size(90, 20);
            this.chPWM_EN.TabIndex = 10;
            this.chPWM_EN.Text = "PWM_EN";
            this.chPWM_EN.CheckedChanged += new System.EventHandler(this.chPWM_EN_CheckedChanged);
            // 
            // chDLS_EN
            // 
            this.chDLS_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chDLS_EN.Location = new System.Drawing.Point(6, 66);
            this.chDLS_EN.Name = "chDLS_EN";
            this.chDLS_EN.Size = new System.Drawing.Size(80, 20);
            this.chDLS_EN.TabIndex = 11;
            this.chDLS_EN.Text = "DLS_EN";
            this.chDLS_EN.CheckedChanged += new System.EventHandler(this.chDLS_EN_CheckedChanged);
            // 
            // bAllFunctionsOn
            // 
            this.bAllFunctionsOn.Font = new System.Drawing.Font("Arial", 8F);
            this.bAllFunctionsOn.Location = new System.Drawing.Point(6, 90);
            this.bAllFunctionsOn.Name = "bAllFunctionsOn";
            this.bAllFunctionsOn.Size = new System.Drawing.Size(80, 23);
            this.bAllFunctionsOn.TabIndex = 12;
            this.bAllFunctionsOn.Text = "All On";
            this.bAllFunctionsOn.Click += new System.EventHandler(this.bAllFunctionsOn_Click);
            // 
            // bAllFunctionsOff
            // 
            this.bAllFunctionsOff.Font = new System.Drawing.Font("Arial", 8F);
            this.bAllFunctionsOff.Location = new System.Drawing.Point(90, 90);
            this.bAllFunctionsOff.Name = "bAllFunctionsOff";
            this.bAllFunctionsOff.Size = new System.Drawing.Size(80, 23);
            this.bAllFunctionsOff.TabIndex = 13;
            this.bAllFunctionsOff.Text = "All Off";
            this.bAllFunctionsOff.Click += new System.EventHandler(this.bAllFunctionsOff_Click);
            // 
            // gbInterrupts
            // 
            this.gbInterrupts.Controls.Add(this.chPRX_IEN);
            this.gbInterrupts.Controls.Add(this.chALS_IEN);
            this.gbInterrupts.Controls.Add(this.chLUX_IEN);
            this.gbInterrupts.Controls.Add(this.chFILT13_IEN);
            this.gbInterrupts.Controls.Add(this.chFILTP_IEN);
            this.gbInterrupts.Controls.Add(this.chPWM_IEN);
            this.gbInterrupts.Controls.Add(this.bAllIntOn);
            this.gbInterrupts.Controls.Add(this.bAllIntOff);
            this.gbInterrupts.Location = new System.Drawing.Point(6, 155);
            this.gbInterrupts.Name = "gbInterrupts";
            this.gbInterrupts.Size = new System.Drawing.Size(280, 97);
            this.gbInterrupts.TabIndex = 14;
            this.gbInterrupts.TabStop = false;
            this.gbInterrupts.Text = "Interrupts";
            // 
            // chPRX_IEN
            // 
            this.chPRX_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chPRX_IEN.Location = new System.Drawing.Point(6, 18);
            this.chPRX_IEN.Name = "chPRX_IEN";
            this.chPRX_IEN.Size = new System.Drawing.Size(80, 20);
            this.chPRX_IEN.TabIndex = 15;
            this.chPRX_IEN.Text = "PRX_IEN";
            this.chPRX_IEN.CheckedChanged += new System.EventHandler(this.chPRX_IEN_CheckedChanged);
            // 
            // chALS_IEN
            // 
            this.chALS_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chALS_IEN.Location = new System.Drawing.Point(90, 18);
            this.chALS_IEN.Name = "chALS_IEN";
            this.chALS_IEN.Size = new System.Drawing.Size(90, 20);
            this.chALS_IEN.TabIndex = 16;
            this.chALS_IEN.Text = "ALS_IEN";
            this.chALS_IEN.CheckedChanged += new System.EventHandler(this.chALS_IEN_CheckedChanged);
            // 
            // chLUX_IEN
            // 
            this.chLUX_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chLUX_IEN.Location = new System.Drawing.Point(184, 18);
            this.chLUX_IEN.Name = "chLUX_IEN";
            this.chLUX_IEN.Size = new System.Drawing.Size(90, 20);
            this.chLUX_IEN.TabIndex = 17;
            this.chLUX_IEN.Text = "LUX_IEN";
            this.chLUX_IEN.CheckedChanged += new System.EventHandler(this.chLUX_IEN_CheckedChanged);
            // 
            // chFILT13_IEN
            // 
            this.chFILT13_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chFILT13_IEN.Location = new System.Drawing.Point(6, 42);
            this.chFILT13_IEN.Name = "chFILT13_IEN";
            this.chFILT13_IEN.Size = new System.Drawing.Size(80, 20);
            this.chFILT13_IEN.TabIndex = 18;
            this.chFILT13_IEN.Text = "FILT13_IEN";
            this.chFILT13_IEN.CheckedChanged += new System.EventHandler(this.chFILT13_IEN_CheckedChanged);
            // 
            // chFILTP_IEN
            // 
            this.chFILTP_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chFILTP_IEN.Location = new System.Drawing.Point(90, 42);
            this.chFILTP_IEN.Name = "chFILTP_IEN";
            this.chFILTP_IEN.Size = new System.Drawing.Size(90, 20);
            this.chFILTP_IEN.TabIndex = 19;
            this.chFILTP_IEN.Text = "FILTP_IEN";
            this.chFILTP_IEN.CheckedChanged += new System.EventHandler(this.chFILTP_IEN_CheckedChanged);
            // 
            // chPWM_IEN
            // 
            this.chPWM_IEN.Font = new System.Drawing.Font("Arial", 8F);
            this.chPWM_IEN.Location = new System.Drawing.Point(184, 42);
            this.chPWM_IEN.Name = "chPWM_IEN";
            this.chPWM_IEN.Size = new System.Drawing.Size(90, 20);
            this.chPWM_IEN.TabIndex = 20;
            this.chPWM_IEN.Text = "PWM_IEN";
            this.chPWM_IEN.CheckedChanged += new System.EventHandler(this.chPWM_IEN_CheckedChanged);
            // 
            // bAllIntOn
            // 
            this.bAllIntOn.Font = new System.Drawing.Font("Arial", 8F);
            this.bAllIntOn.Location = new System.Drawing.Point(6, 66);
            this.bAllIntOn.Name = "bAllIntOn";
            this.bAllIntOn.Size = new System.Drawing.Size(80, 23);
            this.bAllIntOn.TabIndex = 21;
            this.bAllIntOn.Text = "All On";
            this.bAllIntOn.Click += new System.EventHandler(this.bAllIntOn_Click);
            // 
            // bAllIntOff
            // 
            this.bAllIntOff.Font = new System.Drawing.Font("Arial", 8F);
            this.bAllIntOff.Location = new System.Drawing.Point(90, 66);
            this.bAllIntOff.Name = "bAllIntOff";
            this.bAllIntOff.Size = new System.Drawing.Size(80, 23);
            this.bAllIntOff.TabIndex = 22;
            this.bAllIntOff.Text = "All Off";
            this.bAllIntOff.Click += new System.EventHandler(this.bAllIntOff_Click);
            // 
            // tabInputRegisterALS
            // 
            this.tabInputRegisterALS.Controls.Add(this.gbALSCntrl);
            this.tabInputRegisterALS.Controls.Add(this.gbALSThresholds);
            this.tabInputRegisterALS.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterALS.Name = "tabInputRegisterALS";
            this.tabInputRegisterALS.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterALS.TabIndex = 23;
            this.tabInputRegisterALS.Text = "ALS";
            this.tabInputRegisterALS.UseVisualStyleBackColor = true;
            // 
            // gbALSCntrl
            // 
            this.gbALSCntrl.Controls.Add(this.l_cbAgain);
            this.gbALSCntrl.Controls.Add(this.cbAgain);
            this.gbALSCntrl.Controls.Add(this.chALSReduce);
            this.gbALSCntrl.Controls.Add(this.l_nudAtime);
            this.gbALSCntrl.Controls.Add(this.nudAtime);
            this.gbALSCntrl.Controls.Add(this.lAtime);
            this.gbALSCntrl.Controls.Add(this.l_nudArep);
            this.gbALSCntrl.Controls.Add(this.nudArep);
            this.gbALSCntrl.Controls.Add(this.lArep);
            this.gbALSCntrl.Location = new System.Drawing.Point(6, 6);
            this.gbALSCntrl.Name = "gbALSCntrl";
            this.gbALSCntrl.Size = new System.Drawing.Size(260, 95);
            this.gbALSCntrl.TabIndex = 24;
            this.gbALSCntrl.TabStop = false;
            this.gbALSCntrl.Text = "ALS Control (0x02)";
            // 
            // l_cbAgain
            // 
            this.l_cbAgain.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbAgain.Location = new System.Drawing.Point(6, 18);
            this.l_cbAgain.Name = "l_cbAgain";
            this.l_cbAgain.Size = new System.Drawing.Size(60, 20);
            this.l_cbAgain.Text = "Gain";
            this.l_cbAgain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAgain
            // 
            this.cbAgain.Items.AddRange(new object[] {
            "1x",
            "8x",
            "16x",
            "128x"});
            this.cbAgain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAgain.Location = new System.Drawing.Point(70, 18);
            this.cbAgain.Name = "cbAgain";
            this.cbAgain.Size = new System.Drawing.Size(80, 21);
            this.cbAgain.TabIndex = 25;
            this.cbAgain.SelectedIndexChanged += new System.EventHandler(this.cbAgain_SelectedIndexChanged);
            // 
            // chALSReduce
            // 
            this.chALSReduce.Font = new System.Drawing.Font("Arial", 8F);
            this.chALSReduce.Location = new System.Drawing.Point(154, 18);
            this.chALSReduce.Name = "chALSReduce";
            this.chALSReduce.Size = new System.Drawing.Size(100, 20);
            this.chALSReduce.TabIndex = 26;
            this.chALSReduce.Text = "ALS Reduce";
            this.chALSReduce.CheckedChanged += new System.EventHandler(this.chALSReduce_CheckedChanged);
            // 
            // l_nudAtime
            // 
            this.l_nudAtime.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudAtime.Location = new System.Drawing.Point(6, 43);
            this.l_nudAtime.Name = "l_nudAtime";
            this.l_nudAtime.Size = new System.Drawing.Size(60, 20);
            this.l_nudAtime.Text = "Atime";
            this.l_nudAtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudAtime
            // 
            this.nudAtime.Location = new System.Drawing.Point(70, 43);
            this.nudAtime.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nudAtime.Name = "nudAtime";
            this.nudAtime.Size = new System.Drawing.Size(55, 20);
            this.nudAtime.TabIndex = 27;
            this.nudAtime.ValueChanged += new System.EventHandler(this.nudAtime_ValueChanged);
            // 
            // lAtime
            // 
            this.lAtime.Font = new System.Drawing.Font("Arial", 8F);
            this.lAtime.Location = new System.Drawing.Point(129, 43);
            this.lAtime.Name = "lAtime";
            this.lAtime.Size = new System.Drawing.Size(70, 20);
            this.lAtime.Text = "";
            this.lAtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nudArep
            // 
            this.l_nudArep.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudArep.Location = new System.Drawing.Point(6, 67);
            this.l_nudArep.Name = "l_nudArep";
            this.l_nudArep.Size = new System.Drawing.Size(60, 20);
            this.l_nudArep.Text = "Arep";
            this.l_nudArep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudArep
            // 
            this.nudArep.Location = new System.Drawing.Point(70, 67);
            this.nudArep.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nudArep.Name = "nudArep";
            this.nudArep.Size = new System.Drawing.Size(55, 20);
            this.nudArep.TabIndex = 28;
            this.nudArep.ValueChanged += new System.EventHandler(this.nudArep_ValueChanged);
            // 
            // lArep
            // 
            this.lArep.Font = new System.Drawing.Font("Arial", 8F);
            this.lArep.Location = new System.Drawing.Point(129, 67);
            this.lArep.Name = "lArep";
            this.lArep.Size = new System.Drawing.Size(70, 20);
            this.lArep.Text = "";
            this.lArep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbALSThresholds
            // 
            this.gbALSThresholds.Controls.Add(this.l_nudALSThreshLo);
            this.gbALSThresholds.Controls.Add(this.nudALSThreshLo);
            this.gbALSThresholds.Controls.Add(this.l_nudALSThreshHi);
            this.gbALSThresholds.Controls.Add(this.nudALSThreshHi);
            this.gbALSThresholds.Location = new System.Drawing.Point(6, 105);
            this.gbALSThresholds.Name = "gbALSThresholds";
            this.gbALSThresholds.Size = new System.Drawing.Size(234, 46);
            this.gbALSThresholds.TabIndex = 29;
            this.gbALSThresholds.TabStop = false;
            this.gbALSThresholds.Text = "ALS Thresholds (0xA0)";
            // 
            // l_nudALSThreshLo
            // 
            this.l_nudALSThreshLo.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudALSThreshLo.Location = new System.Drawing.Point(6, 18);
            this.l_nudALSThreshLo.Name = "l_nudALSThreshLo";
            this.l_nudALSThreshLo.Size = new System.Drawing.Size(35, 20);
            this.l_nudALSThreshLo.Text = "Low";
            this.l_nudALSThreshLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudALSThreshLo
            // 
            this.nudALSThreshLo.Location = new System.Drawing.Point(45, 18);
            this.nudALSThreshLo.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudALSThreshLo.Name = "nudALSThreshLo";
            this.nudALSThreshLo.Size = new System.Drawing.Size(70, 20);
            this.nudALSThreshLo.TabIndex = 30;
            this.nudALSThreshLo.ValueChanged += new System.EventHandler(this.nudALSThreshLo_ValueChanged);
            // 
            // l_nudALSThreshHi
            // 
            this.l_nudALSThreshHi.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudALSThreshHi.Location = new System.Drawing.Point(119, 18);
            this.l_nudALSThreshHi.Name = "l_nudALSThreshHi";
            this.l_nudALSThreshHi.Size = new System.Drawing.Size(35, 20);
            this.l_nudALSThreshHi.Text = "High";
            this.l_nudALSThreshHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudALSThreshHi
            // 
            this.nudALSThreshHi.Location = new System.Drawing.Point(158, 18);
            this.nudALSThreshHi.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudALSThreshHi.Name = "nudALSThreshHi";
            this.nudALSThreshHi.Size = new System.Drawing.Size(70, 20);
            this.nudALSThreshHi.TabIndex = 31;
            this.nudALSThreshHi.ValueChanged += new System.EventHandler(this.nudALSThreshHi_ValueChanged);
            // 
            // tabInputRegisterProx
            // 
            this.tabInputRegisterProx.Controls.Add(this.gbProxCntrl);
            this.tabInputRegisterProx.Controls.Add(this.gbProxThresholds);
            this.tabInputRegisterProx.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterProx.Name = "tabInputRegisterProx";
            this.tabInputRegisterProx.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterProx.TabIndex = 32;
            this.tabInputRegisterProx.Text = "Prox";
            this.tabInputRegisterProx.UseVisualStyleBackColor = true;
            // 
            // gbProxCntrl
            // 
            this.gbProxCntrl.Controls.Add(this.l_cbPrxGain);
            this.gbProxCntrl.Controls.Add(this.cbPrxGain);
            this.gbProxCntrl.Controls.Add(this.chPrxLP);
            this.gbProxCntrl.Controls.Add(this.l_cbLEDStrngth);
            this.gbProxCntrl.Controls.Add(this.cbLEDStrngth);
            this.gbProxCntrl.Controls.Add(this.l_cbPrxDSLT);
            this.gbProxCntrl.Controls.Add(this.cbPrxDSLT);
            this.gbProxCntrl.Controls.Add(this.lPrep);
            this.gbProxCntrl.Controls.Add(this.l_nudPrep);
            this.gbProxCntrl.Controls.Add(this.nudPrep);
            this.gbProxCntrl.Controls.Add(this.l_nudPCnt);
            this.gbProxCntrl.Controls.Add(this.nudPCnt);
            this.gbProxCntrl.Location = new System.Drawing.Point(6, 6);
            this.gbProxCntrl.Name = "gbProxCntrl";
            this.gbProxCntrl.Size = new System.Drawing.Size(270, 145);
            this.gbProxCntrl.TabIndex = 33;
            this.gbProxCntrl.TabStop = false;
            this.gbProxCntrl.Text = "Prox Control (0x04)";
            // 
            // l_cbPrxGain
            // 
            this.l_cbPrxGain.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbPrxGain.Location = new System.Drawing.Point(6, 18);
            this.l_cbPrxGain.Name = "l_cbPrxGain";
            this.l_cbPrxGain.Size = new System.Drawing.Size(80, 20);
            this.l_cbPrxGain.Text = "Gain";
            this.l_cbPrxGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrxGain
            // 
            this.cbPrxGain.Items.AddRange(new object[] {
            "1x",
            "2x",
            "4x",
            "8x"});
            this.cbPrxGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrxGain.Location = new System.Drawing.Point(90, 18);
            this.cbPrxGain.Name = "cbPrxGain";
            this.cbPrxGain.Size = new System.Drawing.Size(80, 21);
            this.cbPrxGain.TabIndex = 34;
            this.cbPrxGain.SelectedIndexChanged += new System.EventHandler(this.cbPrxGain_SelectedIndexChanged);
            // 
            // chPrxLP
            // 
            this.chPrxLP.Font = new System.Drawing.Font("Arial", 8F);
            this.chPrxLP.Location = new System.Drawing.Point(174, 18);
            this.chPrxLP.Name = "chPrxLP";
            this.chPrxLP.Size = new System.Drawing.Size(90, 20);
            this.chPrxLP.TabIndex = 35;
            this.chPrxLP.Text = "Low Power";
            this.chPrxLP.CheckedChanged += new System.EventHandler(this.chPrxLP_CheckedChanged);
            // 
            // l_cbLEDStrngth
            // 
            this.l_cbLEDStrngth.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbLEDStrngth.Location = new System.Drawing.Point(6, 43);
            this.l_cbLEDStrngth.Name = "l_cbLEDStrngth";
            this.l_cbLEDStrngth.Size = new System.Drawing.Size(80, 20);
            this.l_cbLEDStrngth.Text = "LED Strength";
            this.l_cbLEDStrngth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLEDStrngth
            // 
            this.cbLEDStrngth.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbLEDStrngth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDStrngth.Location = new System.Drawing.Point(90, 43);
            this.cbLEDStrngth.Name = "cbLEDStrngth";
            this.cbLEDStrngth.Size = new System.Drawing.Size(80, 21);
            this.cbLEDStrngth.TabIndex = 36;
            this.cbLEDStrngth.SelectedIndexChanged += new System.EventHandler(this.cbLEDStrngth_SelectedIndexChanged);
            // 
            // l_cbPrxDSLT
            // 
            this.l_cbPrxDSLT.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbPrxDSLT.Location = new System.Drawing.Point(6, 68);
            this.l_cbPrxDSLT.Name = "l_cbPrxDSLT";
            this.l_cbPrxDSLT.Size = new System.Drawing.Size(80, 20);
            this.l_cbPrxDSLT.Text = "DSLT";
            this.l_cbPrxDSLT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrxDSLT
            // 
            this.cbPrxDSLT.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbPrxDSLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrxDSLT.Location = new System.Drawing.Point(90, 68);
            this.cbPrxDSLT.Name = "cbPrxDSLT";
            this.cbPrxDSLT.Size = new System.Drawing.Size(80, 21);
            this.cbPrxDSLT.TabIndex = 37;
            this.cbPrxDSLT.SelectedIndexChanged += new System.EventHandler(this.cbPrxDSLT_SelectedIndexChanged);
            // 
            // lPrep
            // 
            this.lPrep.Font = new System.Drawing.Font("Arial", 8F);
            this.lPrep.Location = new System.Drawing.Point(149, 93);
            this.lPrep.Name = "lPrep";
            this.lPrep.Size = new System.Drawing.Size(60, 20);
            this.lPrep.Text = "";
            this.lPrep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nudPrep
            // 
            this.l_nudPrep.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPrep.Location = new System.Drawing.Point(6, 93);
            this.l_nudPrep.Name = "l_nudPrep";
            this.l_nudPrep.Size = new System.Drawing.Size(80, 20);
            this.l_nudPrep.Text = "Prep";
            this.l_nudPrep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPrep
            // 
            this.nudPrep.Location = new System.Drawing.Point(90, 93);
            this.nudPrep.Maximum = new decimal(new int[] {15, 0, 0, 0});
            this.nudPrep.Name = "nudPrep";
            this.nudPrep.Size = new System.Drawing.Size(55, 20);
            this.nudPrep.TabIndex = 38;
            this.nudPrep.ValueChanged += new System.EventHandler(this.nudPrep_ValueChanged);
            // 
            // l_nudPCnt
            // 
            this.l_nudPCnt.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPCnt.Location = new System.Drawing.Point(6, 117);
            this.l_nudPCnt.Name = "l_nudPCnt";
            this.l_nudPCnt.Size = new System.Drawing.Size(80, 20);
            this.l_nudPCnt.Text = "Pulse Count";
            this.l_nudPCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPCnt
            // 
            this.nudPCnt.Location = new System.Drawing.Point(90, 117);
            this.nudPCnt.Maximum = new decimal(new int[] {31, 0, 0, 0});
            this.nudPCnt.Name = "nudPCnt";
            this.nudPCnt.Size = new System.Drawing.Size(55, 20);
            this.nudPCnt.TabIndex = 39;
            this.nudPCnt.ValueChanged += new System.EventHandler(this.nudPCnt_ValueChanged);
            // 
            // gbProxThresholds
            // 
            this.gbProxThresholds.Controls.Add(this.l_nudPrxThreshLo);
            this.gbProxThresholds.Controls.Add(this.nudPrxThreshLo);
            this.gbProxThresholds.Controls.Add(this.l_nudPrxThreshHi);
            this.gbProxThresholds.Controls.Add(this.nudPrxThreshHi);
            this.gbProxThresholds.Location = new System.Drawing.Point(6, 155);
            this.gbProxThresholds.Name = "gbProxThresholds";
            this.gbProxThresholds.Size = new System.Drawing.Size(234, 46);
            this.gbProxThresholds.TabIndex = 40;
            this.gbProxThresholds.TabStop = false;
            this.gbProxThresholds.Text = "Prox Thresholds (0xA4)";
            // 
            // l_nudPrxThreshLo
            // 
            this.l_nudPrxThreshLo.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPrxThreshLo.Location = new System.Drawing.Point(6, 18);
            this.l_nudPrxThreshLo.Name = "l_nudPrxThreshLo";
            this.l_nudPrxThreshLo.Size = new System.Drawing.Size(35, 20);
            this.l_nudPrxThreshLo.Text = "Low";
            this.l_nudPrxThreshLo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPrxThreshLo
            // 
            this.nudPrxThreshLo.Location = new System.Drawing.Point(45, 18);
            this.nudPrxThreshLo.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudPrxThreshLo.Name = "nudPrxThreshLo";
            this.nudPrxThreshLo.Size = new System.Drawing.Size(70, 20);
            this.nudPrxThreshLo.TabIndex = 41;
            this.nudPrxThreshLo.ValueChanged += new System.EventHandler(this.nudPrxThreshLo_ValueChanged);
            // 
            // l_nudPrxThreshHi
            // 
            this.l_nudPrxThreshHi.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPrxThreshHi.Location = new System.Drawing.Point(119, 18);
            this.l_nudPrxThreshHi.Name = "l_nudPrxThreshHi";
            this.l_nudPrxThreshHi.Size = new System.Drawing.Size(35, 20);
            this.l_nudPrxThreshHi.Text = "High";
            this.l_nudPrxThreshHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPrxThreshHi
            // 
            this.nudPrxThreshHi.Location = new System.Drawing.Point(158, 18);
            this.nudPrxThreshHi.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudPrxThreshHi.Name = "nudPrxThreshHi";
            this.nudPrxThreshHi.Size = new System.Drawing.Size(70, 20);
            this.nudPrxThreshHi.TabIndex = 42;
            this.nudPrxThreshHi.ValueChanged += new System.EventHandler(this.nudPrxThreshHi_ValueChanged);
            // 
            // tabInputRegisterPersist
            // 
            this.tabInputRegisterPersist.Controls.Add(this.labelPersist);
            this.tabInputRegisterPersist.Controls.Add(this.l_cbApersist);
            this.tabInputRegisterPersist.Controls.Add(this.cbApersist);
            this.tabInputRegisterPersist.Controls.Add(this.l_cbPpersist);
            this.tabInputRegisterPersist.Controls.Add(this.cbPpersist);
            this.tabInputRegisterPersist.Controls.Add(this.l_cbProxRes);
            this.tabInputRegisterPersist.Controls.Add(this.cbProxRes);
            this.tabInputRegisterPersist.Controls.Add(this.chPfilt_EN);
            this.tabInputRegisterPersist.Controls.Add(this.gbALSInterruptTrigger);
            this.tabInputRegisterPersist.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterPersist.Name = "tabInputRegisterPersist";
            this.tabInputRegisterPersist.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterPersist.TabIndex = 43;
            this.tabInputRegisterPersist.Text = "Persist";
            this.tabInputRegisterPersist.UseVisualStyleBackColor = true;
            // 
            // labelPersist
            // 
            this.labelPersist.Font = new System.Drawing.Font("Arial", 8F);
            this.labelPersist.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelPersist.Location = new System.Drawing.Point(6, 6);
            this.labelPersist.Name = "labelPersist";
            this.labelPersist.Size = new System.Drawing.Size(150, 20);
            this.labelPersist.Text = "Persist (0x06)";
            this.labelPersist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_cbApersist
            // 
            this.l_cbApersist.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbApersist.Location = new System.Drawing.Point(6, 30);
            this.l_cbApersist.Name = "l_cbApersist";
            this.l_cbApersist.Size = new System.Drawing.Size(80, 20);
            this.l_cbApersist.Text = "ALS Persist";
            this.l_cbApersist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbApersist
            // 
            this.cbApersist.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbApersist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApersist.Location = new System.Drawing.Point(90, 30);
            this.cbApersist.Name = "cbApersist";
            this.cbApersist.Size = new System.Drawing.Size(80, 21);
            this.cbApersist.TabIndex = 44;
            this.cbApersist.SelectedIndexChanged += new System.EventHandler(this.cbApersist_SelectedIndexChanged);
            // 
            // l_cbPpersist
            // 
            this.l_cbPpersist.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbPpersist.Location = new System.Drawing.Point(6, 55);
            this.l_cbPpersist.Name = "l_cbPpersist";
            this.l_cbPpersist.Size = new System.Drawing.Size(80, 20);
            this.l_cbPpersist.Text = "Prox Persist";
            this.l_cbPpersist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPpersist
            // 
            this.cbPpersist.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbPpersist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPpersist.Location = new System.Drawing.Point(90, 55);
            this.cbPpersist.Name = "cbPpersist";
            this.cbPpersist.Size = new System.Drawing.Size(80, 21);
            this.cbPpersist.TabIndex = 45;
            this.cbPpersist.SelectedIndexChanged += new System.EventHandler(this.cbPpersist_SelectedIndexChanged);
            // 
            // l_cbProxRes
            // 
            this.l_cbProxRes.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbProxRes.Location = new System.Drawing.Point(6, 80);
            this.l_cbProxRes.Name = "l_cbProxRes";
            this.l_cbProxRes.Size = new System.Drawing.Size(80, 20);
            this.l_cbProxRes.Text = "Prox Res";
            this.l_cbProxRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProxRes
            // 
            this.cbProxRes.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbProxRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxRes.Location = new System.Drawing.Point(90, 80);
            this.cbProxRes.Name = "cbProxRes";
            this.cbProxRes.Size = new System.Drawing.Size(80, 21);
            this.cbProxRes.TabIndex = 46;
            this.cbProxRes.SelectedIndexChanged += new System.EventHandler(this.cbProxRes_SelectedIndexChanged);
            // 
            // chPfilt_EN
            // 
            this.chPfilt_EN.Font = new System.Drawing.Font("Arial", 8F);
            this.chPfilt_EN.Location = new System.Drawing.Point(6, 105);
            this.chPfilt_EN.Name = "chPfilt_EN";
            this.chPfilt_EN.Size = new System.Drawing.Size(100, 20);
            this.chPfilt_EN.TabIndex = 47;
            this.chPfilt_EN.Text = "Prox Filter";
            this.chPfilt_EN.CheckedChanged += new System.EventHandler(this.chPfilt_EN_CheckedChanged);
            // 
            // gbALSInterruptTrigger
            // 
            this.gbALSInterruptTrigger.Controls.Add(this.rbIntrALSLux);
            this.gbALSInterruptTrigger.Controls.Add(this.rbIntrALSRaw);
            this.gbALSInterruptTrigger.Location = new System.Drawing.Point(6, 129);
            this.gbALSInterruptTrigger.Name = "gbALSInterruptTrigger";
            this.gbALSInterruptTrigger.Size = new System.Drawing.Size(136, 46);
            this.gbALSInterruptTrigger.TabIndex = 48;
            this.gbALSInterruptTrigger.TabStop = false;
            this.gbALSInterruptTrigger.Text = "ALS Interrupt Source";
            // 
            // rbIntrALSLux
            // 
            this.rbIntrALSLux.Font = new System.Drawing.Font("Arial", 8F);
            this.rbIntrALSLux.Location = new System.Drawing.Point(6, 18);
            this.rbIntrALSLux.Name = "rbIntrALSLux";
            this.rbIntrALSLux.Size = new System.Drawing.Size(60, 20);
            this.rbIntrALSLux.TabIndex = 49;
            this.rbIntrALSLux.Text = "Lux";
            this.rbIntrALSLux.CheckedChanged += new System.EventHandler(this.rbIntrALSLux_CheckedChanged);
            // 
            // rbIntrALSRaw
            // 
            this.rbIntrALSRaw.Font = new System.Drawing.Font("Arial", 8F);
            this.rbIntrALSRaw.Location = new System.Drawing.Point(70, 18);
            this.rbIntrALSRaw.Name = "rbIntrALSRaw";
            this.rbIntrALSRaw.Size = new System.Drawing.Size(60, 20);
            this.rbIntrALSRaw.TabIndex = 50;
            this.rbIntrALSRaw.Text = "Raw";
            // 
            // tabInputRegisterPWM
            // 
            this.tabInputRegisterPWM.Controls.Add(this.labelPWMConfig);
            this.tabInputRegisterPWM.Controls.Add(this.l_cbPwmMode);
            this.tabInputRegisterPWM.Controls.Add(this.cbPwmMode);
            this.tabInputRegisterPWM.Controls.Add(this.l_cbPwmMinCur);
            this.tabInputRegisterPWM.Controls.Add(this.cbPwmMinCur);
            this.tabInputRegisterPWM.Controls.Add(this.l_nudPwmCmd);
            this.tabInputRegisterPWM.Controls.Add(this.nudPwmCmd);
            this.tabInputRegisterPWM.Controls.Add(this.bSendPwmCmd);
            this.tabInputRegisterPWM.Controls.Add(this.l_nudMaxCurr);
            this.tabInputRegisterPWM.Controls.Add(this.nudMaxCurr);
            this.tabInputRegisterPWM.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterPWM.Name = "tabInputRegisterPWM";
            this.tabInputRegisterPWM.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterPWM.TabIndex = 51;
            this.tabInputRegisterPWM.Text = "PWM";
            this.tabInputRegisterPWM.UseVisualStyleBackColor = true;
            // 
            // labelPWMConfig
            // 
            this.labelPWMConfig.Font = new System.Drawing.Font("Arial", 8F);
            this.labelPWMConfig.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelPWMConfig.Location = new System.Drawing.Point(6, 6);
            this.labelPWMConfig.Name = "labelPWMConfig";
            this.labelPWMConfig.Size = new System.Drawing.Size(150, 20);
            this.labelPWMConfig.Text = "PWM Config (0x40)";
            this.labelPWMConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_cbPwmMode
            // 
            this.l_cbPwmMode.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbPwmMode.Location = new System.Drawing.Point(6, 30);
            this.l_cbPwmMode.Name = "l_cbPwmMode";
            this.l_cbPwmMode.Size = new System.Drawing.Size(100, 20);
            this.l_cbPwmMode.Text = "Mode";
            this.l_cbPwmMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPwmMode
            // 
            this.cbPwmMode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbPwmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPwmMode.Location = new System.Drawing.Point(110, 30);
            this.cbPwmMode.Name = "cbPwmMode";
            this.cbPwmMode.Size = new System.Drawing.Size(80, 21);
            this.cbPwmMode.TabIndex = 52;
            this.cbPwmMode.SelectedIndexChanged += new System.EventHandler(this.cbPwmMode_SelectedIndexChanged);
            // 
            // l_cbPwmMinCur
            // 
            this.l_cbPwmMinCur.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbPwmMinCur.Location = new System.Drawing.Point(6, 55);
            this.l_cbPwmMinCur.Name = "l_cbPwmMinCur";
            this.l_cbPwmMinCur.Size = new System.Drawing.Size(100, 20);
            this.l_cbPwmMinCur.Text = "Min Current";
            this.l_cbPwmMinCur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPwmMinCur
            // 
            this.cbPwmMinCur.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbPwmMinCur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPwmMinCur.Location = new System.Drawing.Point(110, 55);
            this.cbPwmMinCur.Name = "cbPwmMinCur";
            this.cbPwmMinCur.Size = new System.Drawing.Size(80, 21);
            this.cbPwmMinCur.TabIndex = 53;
            this.cbPwmMinCur.SelectedIndexChanged += new System.EventHandler(this.cbPwmMinCur_SelectedIndexChanged);
            // 
            // l_nudPwmCmd
            // 
            this.l_nudPwmCmd.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPwmCmd.Location = new System.Drawing.Point(6, 80);
            this.l_nudPwmCmd.Name = "l_nudPwmCmd";
            this.l_nudPwmCmd.Size = new System.Drawing.Size(100, 20);
            this.l_nudPwmCmd.Text = "PWM Cmd (0x44)";
            this.l_nudPwmCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPwmCmd
            // 
            this.nudPwmCmd.Location = new System.Drawing.Point(110, 80);
            this.nudPwmCmd.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudPwmCmd.Name = "nudPwmCmd";
            this.nudPwmCmd.Size = new System.Drawing.Size(70, 20);
            this.nudPwmCmd.TabIndex = 54;
            // 
            // bSendPwmCmd
            // 
            this.bSendPwmCmd.Font = new System.Drawing.Font("Arial", 8F);
            this.bSendPwmCmd.Location = new System.Drawing.Point(184, 80);
            this.bSendPwmCmd.Name = "bSendPwmCmd";
            this.bSendPwmCmd.Size = new System.Drawing.Size(60, 23);
            this.bSendPwmCmd.TabIndex = 55;
            this.bSendPwmCmd.Text = "Send";
            this.bSendPwmCmd.Click += new System.EventHandler(this.bSendPwmCmd_Click);
            // 
            // l_nudMaxCurr
            // 
            this.l_nudMaxCurr.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudMaxCurr.Location = new System.Drawing.Point(6, 107);
            this.l_nudMaxCurr.Name = "l_nudMaxCurr";
            this.l_nudMaxCurr.Size = new System.Drawing.Size(100, 20);
            this.l_nudMaxCurr.Text = "Max Current (mA)";
            this.l_nudMaxCurr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMaxCurr
            // 
            this.nudMaxCurr.DecimalPlaces = 1;
            this.nudMaxCurr.Increment = new decimal(new int[] {4, 0, 0, 65536});
            this.nudMaxCurr.Location = new System.Drawing.Point(110, 107);
            this.nudMaxCurr.Maximum = new decimal(new int[] {102, 0, 0, 0});
            this.nudMaxCurr.Name = "nudMaxCurr";
            this.nudMaxCurr.Size = new System.Drawing.Size(70, 20);
            this.nudMaxCurr.TabIndex = 56;
            this.nudMaxCurr.ValueChanged += new System.EventHandler(this.nudMaxCurr_ValueChanged);
            // 
            // tabInputRegisterLux
            // 
            this.tabInputRegisterLux.Controls.Add(this.tlpLux);
            this.tabInputRegisterLux.Controls.Add(this.l_nudMultFactor);
            this.tabInputRegisterLux.Controls.Add(this.nudMultFactor);
            this.tabInputRegisterLux.Controls.Add(this.bSetLuxFromCal);
            this.tabInputRegisterLux.Controls.Add(this.labLuxEqnEdited);
            this.tabInputRegisterLux.Controls.Add(this.bLuxLoad);
            this.tabInputRegisterLux.Controls.Add(this.bLuxSave);
            this.tabInputRegisterLux.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterLux.Name = "tabInputRegisterLux";
            this.tabInputRegisterLux.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterLux.TabIndex = 57;
            this.tabInputRegisterLux.Text = "Lux";
            this.tabInputRegisterLux.UseVisualStyleBackColor = true;
            // 
            // tlpLux
            // 
            this.tlpLux.Controls.Add(this.labelLogRatio, 1, 0);
            this.tlpLux.Controls.Add(this.labelKa, 2, 0);
            this.tlpLux.Controls.Add(this.labelKb, 3, 0);
            this.tlpLux.Controls.Add(this.labelCoef0, 0, 1);
            this.tlpLux.Controls.Add(this.nudLogRatio0, 1, 1);
            this.tlpLux.Controls.Add(this.nudKa0, 2, 1);
            this.tlpLux.Controls.Add(this.nudKb0, 3, 1);
            this.tlpLux.Controls.Add(this.labelCoef1, 0, 2);
            this.tlpLux.Controls.Add(this.nudLogRatio1, 1, 2);
            this.tlpLux.Controls.Add(this.nudKa1, 2, 2);
            this.tlpLux.Controls.Add(this.nudKb1, 3, 2);
            this.tlpLux.Controls.Add(this.labelCoef2, 0, 3);
            this.tlpLux.Controls.Add(this.nudLogRatio2, 1, 3);
            this.tlpLux.Controls.Add(this.nudKa2, 2, 3);
            this.tlpLux.Controls.Add(this.nudKb2, 3, 3);
            this.tlpLux.Controls.Add(this.labelALSSat, 0, 4);
            this.tlpLux.Controls.Add(this.nudALSSatPct, 1, 4);
            this.tlpLux.Controls.Add(this.labelALSSatKa, 2, 4);
            this.tlpLux.Controls.Add(this.labelALSSatKb, 3, 4);
            this.tlpLux.ColumnCount = 4;
            this.tlpLux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpLux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpLux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpLux.Location = new System.Drawing.Point(6, 6);
            this.tlpLux.Name = "tlpLux";
            this.tlpLux.RowCount = 5;
            this.tlpLux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLux.Size = new System.Drawing.Size(330, 130);
            this.tlpLux.TabIndex = 58;
            // 
            // labelLogRatio
            // 
            this.labelLogRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLogRatio.Font = new System.Drawing.Font("Arial", 8F);
            this.labelLogRatio.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelLogRatio.Name = "labelLogRatio";
            this.labelLogRatio.Text = "Log Ratio";
            this.labelLogRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKa
            // 
            this.labelKa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKa.Font = new System.Drawing.Font("Arial", 8F);
            this.labelKa.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelKa.Name = "labelKa";
            this.labelKa.Text = "Ka";
            this.labelKa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKb
            // 
            this.labelKb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKb.Font = new System.Drawing.Font("Arial", 8F);
            this.labelKb.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelKb.Name = "labelKb";
            this.labelKb.Text = "Kb";
            this.labelKb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCoef0
            // 
            this.labelCoef0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCoef0.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCoef0.Name = "labelCoef0";
            this.labelCoef0.Text = "Coef 0";
            this.labelCoef0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLogRatio0
            // 
            this.nudLogRatio0.DecimalPlaces = 4;
            this.nudLogRatio0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLogRatio0.Increment = new decimal(new int[] {1, 0, 0, 131072});
            this.nudLogRatio0.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.nudLogRatio0.Name = "nudLogRatio0";
            this.nudLogRatio0.TabIndex = 59;
            this.nudLogRatio0.ValueChanged += new System.EventHandler(this.nudLogRatioX_ValueChanged);
            // 
            // nudKa0
            // 
            this.nudKa0.DecimalPlaces = 6;
            this.nudKa0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKa0.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKa0.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKa0.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKa0.Name = "nudKa0";
            this.nudKa0.TabIndex = 60;
            this.nudKa0.ValueChanged += new System.EventHandler(this.nudKaX_ValueChanged);
            // 
            // nudKb0
            // 
            this.nudKb0.DecimalPlaces = 6;
            this.nudKb0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKb0.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKb0.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKb0.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKb0.Name = "nudKb0";
            this.nudKb0.TabIndex = 61;
            this.nudKb0.ValueChanged += new System.EventHandler(this.nudKbX_ValueChanged);
            // 
            // labelCoef1
            // 
            this.labelCoef1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCoef1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCoef1.Name = "labelCoef1";
            this.labelCoef1.Text = "Coef 1";
            this.labelCoef1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLogRatio1
            // 
            this.nudLogRatio1.DecimalPlaces = 4;
            this.nudLogRatio1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLogRatio1.Increment = new decimal(new int[] {1, 0, 0, 131072});
            this.nudLogRatio1.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.nudLogRatio1.Name = "nudLogRatio1";
            this.nudLogRatio1.TabIndex = 62;
            this.nudLogRatio1.ValueChanged += new System.EventHandler(this.nudLogRatioX_ValueChanged);
            // 
            // nudKa1
            // 
            this.nudKa1.DecimalPlaces = 6;
            this.nudKa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKa1.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKa1.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKa1.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKa1.Name = "nudKa1";
            this.nudKa1.TabIndex = 63;
            this.nudKa1.ValueChanged += new System.EventHandler(this.nudKaX_ValueChanged);
            // 
            // nudKb1
            // 
            this.nudKb1.DecimalPlaces = 6;
            this.nudKb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKb1.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKb1.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKb1.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKb1.Name = "nudKb1";
            this.nudKb1.TabIndex = 64;
            this.nudKb1.ValueChanged += new System.EventHandler(this.nudKbX_ValueChanged);
            // 
            // labelCoef2
            // 
            this.labelCoef2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCoef2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCoef2.Name = "labelCoef2";
            this.labelCoef2.Text = "Coef 2";
            this.labelCoef2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLogRatio2
            // 
            this.nudLogRatio2.DecimalPlaces = 4;
            this.nudLogRatio2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudLogRatio2.Increment = new decimal(new int[] {1, 0, 0, 131072});
            this.nudLogRatio2.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.nudLogRatio2.Name = "nudLogRatio2";
            this.nudLogRatio2.TabIndex = 65;
            this.nudLogRatio2.ValueChanged += new System.EventHandler(this.nudLogRatioX_ValueChanged);
            // 
            // nudKa2
            // 
            this.nudKa2.DecimalPlaces = 6;
            this.nudKa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKa2.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKa2.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKa2.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKa2.Name = "nudKa2";
            this.nudKa2.TabIndex = 66;
            this.nudKa2.ValueChanged += new System.EventHandler(this.nudKaX_ValueChanged);
            // 
            // nudKb2
            // 
            this.nudKb2.DecimalPlaces = 6;
            this.nudKb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudKb2.Increment = new decimal(new int[] {1, 0, 0, 196608});
            this.nudKb2.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudKb2.Minimum = new decimal(new int[] {-100, 0, 0, -2147483648});
            this.nudKb2.Name = "nudKb2";
            this.nudKb2.TabIndex = 67;
            this.nudKb2.ValueChanged += new System.EventHandler(this.nudKbX_ValueChanged);
            // 
            // labelALSSat
            // 
            this.labelALSSat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelALSSat.Font = new System.Drawing.Font("Arial", 8F);
            this.labelALSSat.Name = "labelALSSat";
            this.labelALSSat.Text = "Sat %";
            this.labelALSSat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudALSSatPct
            // 
            this.nudALSSatPct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudALSSatPct.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.nudALSSatPct.Name = "nudALSSatPct";
            this.nudALSSatPct.TabIndex = 68;
            this.nudALSSatPct.ValueChanged += new System.EventHandler(this.nudALSSatPct_ValueChanged);
            // 
            // labelALSSatKa
            // 
            this.labelALSSatKa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelALSSatKa.Font = new System.Drawing.Font("Arial", 8F);
            this.labelALSSatKa.Name = "labelALSSatKa";
            this.labelALSSatKa.Text = "";
            this.labelALSSatKa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelALSSatKb
            // 
            this.labelALSSatKb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelALSSatKb.Font = new System.Drawing.Font("Arial", 8F);
            this.labelALSSatKb.Name = "labelALSSatKb";
            this.labelALSSatKb.Text = "";
            this.labelALSSatKb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nudMultFactor
            // 
            this.l_nudMultFactor.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudMultFactor.Location = new System.Drawing.Point(6, 140);
            this.l_nudMultFactor.Name = "l_nudMultFactor";
            this.l_nudMultFactor.Size = new System.Drawing.Size(80, 20);
            this.l_nudMultFactor.Text = "Mult Factor";
            this.l_nudMultFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMultFactor
            // 
            this.nudMultFactor.Location = new System.Drawing.Point(90, 140);
            this.nudMultFactor.Maximum = new decimal(new int[] {31, 0, 0, 0});
            this.nudMultFactor.Name = "nudMultFactor";
            this.nudMultFactor.Size = new System.Drawing.Size(55, 20);
            this.nudMultFactor.TabIndex = 69;
            this.nudMultFactor.ValueChanged += new System.EventHandler(this.nudMultFactor_ValueChanged);
            // 
            // bSetLuxFromCal
            // 
            this.bSetLuxFromCal.Font = new System.Drawing.Font("Arial", 8F);
            this.bSetLuxFromCal.Location = new System.Drawing.Point(6, 164);
            this.bSetLuxFromCal.Name = "bSetLuxFromCal";
            this.bSetLuxFromCal.Size = new System.Drawing.Size(110, 23);
            this.bSetLuxFromCal.TabIndex = 70;
            this.bSetLuxFromCal.Text = "Set Lux from Cal";
            this.bSetLuxFromCal.Click += new System.EventHandler(this.bSetLuxFromCal_Click);
            // 
            // labLuxEqnEdited
            // 
            this.labLuxEqnEdited.Font = new System.Drawing.Font("Arial", 8F);
            this.labLuxEqnEdited.ForeColor = System.Drawing.Color.Red;
            this.labLuxEqnEdited.Location = new System.Drawing.Point(120, 164);
            this.labLuxEqnEdited.Name = "labLuxEqnEdited";
            this.labLuxEqnEdited.Size = new System.Drawing.Size(60, 20);
            this.labLuxEqnEdited.Text = "Edited";
            this.labLuxEqnEdited.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labLuxEqnEdited.Visible = false;
            // 
            // bLuxLoad
            // 
            this.bLuxLoad.Font = new System.Drawing.Font("Arial", 8F);
            this.bLuxLoad.Location = new System.Drawing.Point(6, 191);
            this.bLuxLoad.Name = "bLuxLoad";
            this.bLuxLoad.Size = new System.Drawing.Size(80, 23);
            this.bLuxLoad.TabIndex = 71;
            this.bLuxLoad.Text = "Load Cal";
            this.bLuxLoad.Click += new System.EventHandler(this.bLuxLoad_Click);
            // 
            // bLuxSave
            // 
            this.bLuxSave.Font = new System.Drawing.Font("Arial", 8F);
            this.bLuxSave.Location = new System.Drawing.Point(90, 191);
            this.bLuxSave.Name = "bLuxSave";
            this.bLuxSave.Size = new System.Drawing.Size(80, 23);
            this.bLuxSave.TabIndex = 72;
            this.bLuxSave.Text = "Save Cal";
            this.bLuxSave.Click += new System.EventHandler(this.bLuxSave_Click);
            // 
            // tabInputRegisterLux2PWM
            // 
            this.tabInputRegisterLux2PWM.Controls.Add(this.labelLux);
            this.tabInputRegisterLux2PWM.Controls.Add(this.labelPWM);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P0);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P1);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P2);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P3);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P4);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P5);
            this.tabInputRegisterLux2PWM.Controls.Add(this.panL2P6);
            this.tabInputRegisterLux2PWM.Controls.Add(this.lRampSpeedLabel);
            this.tabInputRegisterLux2PWM.Controls.Add(this.lIncrLabel);
            this.tabInputRegisterLux2PWM.Controls.Add(this.nudRampSpeedIncr);
            this.tabInputRegisterLux2PWM.Controls.Add(this.lDecrLabel);
            this.tabInputRegisterLux2PWM.Controls.Add(this.nudRampSpeedDecr);
            this.tabInputRegisterLux2PWM.Controls.Add(this.labBucketLabel);
            this.tabInputRegisterLux2PWM.Controls.Add(this.labBucket);
            this.tabInputRegisterLux2PWM.Controls.Add(this.labBucketPersistLabel);
            this.tabInputRegisterLux2PWM.Controls.Add(this.nudBucketPersist);
            this.tabInputRegisterLux2PWM.Location = new System.Drawing.Point(4, 22);
            this.tabInputRegisterLux2PWM.Name = "tabInputRegisterLux2PWM";
            this.tabInputRegisterLux2PWM.Size = new System.Drawing.Size(376, 310);
            this.tabInputRegisterLux2PWM.TabIndex = 73;
            this.tabInputRegisterLux2PWM.Text = "Lux2PWM";
            this.tabInputRegisterLux2PWM.UseVisualStyleBackColor = true;
            // 
            // labelLux
            // 
            this.labelLux.Font = new System.Drawing.Font("Arial", 8F);
            this.labelLux.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelLux.Location = new System.Drawing.Point(30, 4);
            this.labelLux.Name = "labelLux";
            this.labelLux.Size = new System.Drawing.Size(60, 20);
            this.labelLux.Text = "Lux";
            this.labelLux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPWM
            // 
            this.labelPWM.Font = new System.Drawing.Font("Arial", 8F);
            this.labelPWM.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelPWM.Location = new System.Drawing.Point(156, 4);
            this.labelPWM.Name = "labelPWM";
            this.labelPWM.Size = new System.Drawing.Size(60, 20);
            this.labelPWM.Text = "PWM";
            this.labelPWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P0
            // 
            this.panL2P0.Controls.Add(this.labelL2P0);
            this.panL2P0.Controls.Add(this.nudL2PLux0);
            this.panL2P0.Controls.Add(this.labL2PLux0);
            this.panL2P0.Controls.Add(this.nudL2PPwm0);
            this.panL2P0.Controls.Add(this.labL2PPwm0);
            this.panL2P0.Location = new System.Drawing.Point(6, 26);
            this.panL2P0.Name = "panL2P0";
            this.panL2P0.Size = new System.Drawing.Size(300, 24);
            this.panL2P0.TabIndex = 74;
            // 
            // labelL2P0
            // 
            this.labelL2P0.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P0.Location = new System.Drawing.Point(2, 1);
            this.labelL2P0.Name = "labelL2P0";
            this.labelL2P0.Size = new System.Drawing.Size(20, 20);
            this.labelL2P0.Text = "0";
            this.labelL2P0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux0
            // 
            this.nudL2PLux0.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux0.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux0.Name = "nudL2PLux0";
            this.nudL2PLux0.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux0.TabIndex = 75;
            this.nudL2PLux0.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux0
            // 
            this.labL2PLux0.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux0.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux0.Name = "labL2PLux0";
            this.labL2PLux0.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux0.Text = "1";
            this.labL2PLux0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm0
            // 
            this.nudL2PPwm0.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm0.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm0.Name = "nudL2PPwm0";
            this.nudL2PPwm0.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm0.TabIndex = 76;
            this.nudL2PPwm0.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm0
            // 
            this.labL2PPwm0.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm0.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm0.Name = "labL2PPwm0";
            this.labL2PPwm0.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm0.Text = "1";
            this.labL2PPwm0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P1
            // 
            this.panL2P1.Controls.Add(this.labelL2P1);
            this.panL2P1.Controls.Add(this.nudL2PLux1);
            this.panL2P1.Controls.Add(this.labL2PLux1);
            this.panL2P1.Controls.Add(this.nudL2PPwm1);
            this.panL2P1.Controls.Add(this.labL2PPwm1);
            this.panL2P1.Location = new System.Drawing.Point(6, 54);
            this.panL2P1.Name = "panL2P1";
            this.panL2P1.Size = new System.Drawing.Size(300, 24);
            this.panL2P1.TabIndex = 77;
            // 
            // labelL2P1
            // 
            this.labelL2P1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P1.Location = new System.Drawing.Point(2, 1);
            this.labelL2P1.Name = "labelL2P1";
            this.labelL2P1.Size = new System.Drawing.Size(20, 20);
            this.labelL2P1.Text = "1";
            this.labelL2P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux1
            // 
            this.nudL2PLux1.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux1.Name = "nudL2PLux1";
            this.nudL2PLux1.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux1.TabIndex = 78;
            this.nudL2PLux1.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux1
            // 
            this.labL2PLux1.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux1.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux1.Name = "labL2PLux1";
            this.labL2PLux1.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux1.Text = "1";
            this.labL2PLux1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm1
            // 
            this.nudL2PPwm1.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm1.Name = "nudL2PPwm1";
            this.nudL2PPwm1.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm1.TabIndex = 79;
            this.nudL2PPwm1.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm1
            // 
            this.labL2PPwm1.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm1.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm1.Name = "labL2PPwm1";
            this.labL2PPwm1.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm1.Text = "1";
            this.labL2PPwm1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P2
            // 
            this.panL2P2.Controls.Add(this.labelL2P2);
            this.panL2P2.Controls.Add(this.nudL2PLux2);
            this.panL2P2.Controls.Add(this.labL2PLux2);
            this.panL2P2.Controls.Add(this.nudL2PPwm2);
            this.panL2P2.Controls.Add(this.labL2PPwm2);
            this.panL2P2.Location = new System.Drawing.Point(6, 82);
            this.panL2P2.Name = "panL2P2";
            this.panL2P2.Size = new System.Drawing.Size(300, 24);
            this.panL2P2.TabIndex = 80;
            // 
            // labelL2P2
            // 
            this.labelL2P2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P2.Location = new System.Drawing.Point(2, 1);
            this.labelL2P2.Name = "labelL2P2";
            this.labelL2P2.Size = new System.Drawing.Size(20, 20);
            this.labelL2P2.Text = "2";
            this.labelL2P2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux2
            // 
            this.nudL2PLux2.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux2.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux2.Name = "nudL2PLux2";
            this.nudL2PLux2.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux2.TabIndex = 81;
            this.nudL2PLux2.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux2
            // 
            this.labL2PLux2.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux2.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux2.Name = "labL2PLux2";
            this.labL2PLux2.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux2.Text = "1";
            this.labL2PLux2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm2
            // 
            this.nudL2PPwm2.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm2.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm2.Name = "nudL2PPwm2";
            this.nudL2PPwm2.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm2.TabIndex = 82;
            this.nudL2PPwm2.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm2
            // 
            this.labL2PPwm2.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm2.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm2.Name = "labL2PPwm2";
            this.labL2PPwm2.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm2.Text = "1";
            this.labL2PPwm2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P3
            // 
            this.panL2P3.Controls.Add(this.labelL2P3);
            this.panL2P3.Controls.Add(this.nudL2PLux3);
            this.panL2P3.Controls.Add(this.labL2PLux3);
            this.panL2P3.Controls.Add(this.nudL2PPwm3);
            this.panL2P3.Controls.Add(this.labL2PPwm3);
            this.panL2P3.Location = new System.Drawing.Point(6, 110);
            this.panL2P3.Name = "panL2P3";
            this.panL2P3.Size = new System.Drawing.Size(300, 24);
            this.panL2P3.TabIndex = 83;
            // 
            // labelL2P3
            // 
            this.labelL2P3.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P3.Location = new System.Drawing.Point(2, 1);
            this.labelL2P3.Name = "labelL2P3";
            this.labelL2P3.Size = new System.Drawing.Size(20, 20);
            this.labelL2P3.Text = "3";
            this.labelL2P3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux3
            // 
            this.nudL2PLux3.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux3.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux3.Name = "nudL2PLux3";
            this.nudL2PLux3.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux3.TabIndex = 84;
            this.nudL2PLux3.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux3
            // 
            this.labL2PLux3.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux3.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux3.Name = "labL2PLux3";
            this.labL2PLux3.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux3.Text = "1";
            this.labL2PLux3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm3
            // 
            this.nudL2PPwm3.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm3.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm3.Name = "nudL2PPwm3";
            this.nudL2PPwm3.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm3.TabIndex = 85;
            this.nudL2PPwm3.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm3
            // 
            this.labL2PPwm3.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm3.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm3.Name = "labL2PPwm3";
            this.labL2PPwm3.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm3.Text = "1";
            this.labL2PPwm3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P4
            // 
            this.panL2P4.Controls.Add(this.labelL2P4);
            this.panL2P4.Controls.Add(this.nudL2PLux4);
            this.panL2P4.Controls.Add(this.labL2PLux4);
            this.panL2P4.Controls.Add(this.nudL2PPwm4);
            this.panL2P4.Controls.Add(this.labL2PPwm4);
            this.panL2P4.Location = new System.Drawing.Point(6, 138);
            this.panL2P4.Name = "panL2P4";
            this.panL2P4.Size = new System.Drawing.Size(300, 24);
            this.panL2P4.TabIndex = 86;
            // 
            // labelL2P4
            // 
            this.labelL2P4.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P4.Location = new System.Drawing.Point(2, 1);
            this.labelL2P4.Name = "labelL2P4";
            this.labelL2P4.Size = new System.Drawing.Size(20, 20);
            this.labelL2P4.Text = "4";
            this.labelL2P4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux4
            // 
            this.nudL2PLux4.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux4.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux4.Name = "nudL2PLux4";
            this.nudL2PLux4.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux4.TabIndex = 87;
            this.nudL2PLux4.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux4
            // 
            this.labL2PLux4.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux4.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux4.Name = "labL2PLux4";
            this.labL2PLux4.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux4.Text = "1";
            this.labL2PLux4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm4
            // 
            this.nudL2PPwm4.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm4.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm4.Name = "nudL2PPwm4";
            this.nudL2PPwm4.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm4.TabIndex = 88;
            this.nudL2PPwm4.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm4
            // 
            this.labL2PPwm4.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm4.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm4.Name = "labL2PPwm4";
            this.labL2PPwm4.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm4.Text = "1";
            this.labL2PPwm4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P5
            // 
            this.panL2P5.Controls.Add(this.labelL2P5);
            this.panL2P5.Controls.Add(this.nudL2PLux5);
            this.panL2P5.Controls.Add(this.labL2PLux5);
            this.panL2P5.Controls.Add(this.nudL2PPwm5);
            this.panL2P5.Controls.Add(this.labL2PPwm5);
            this.panL2P5.Location = new System.Drawing.Point(6, 166);
            this.panL2P5.Name = "panL2P5";
            this.panL2P5.Size = new System.Drawing.Size(300, 24);
            this.panL2P5.TabIndex = 89;
            // 
            // labelL2P5
            // 
            this.labelL2P5.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P5.Location = new System.Drawing.Point(2, 1);
            this.labelL2P5.Name = "labelL2P5";
            this.labelL2P5.Size = new System.Drawing.Size(20, 20);
            this.labelL2P5.Text = "5";
            this.labelL2P5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux5
            // 
            this.nudL2PLux5.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux5.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux5.Name = "nudL2PLux5";
            this.nudL2PLux5.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux5.TabIndex = 90;
            this.nudL2PLux5.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux5
            // 
            this.labL2PLux5.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux5.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux5.Name = "labL2PLux5";
            this.labL2PLux5.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux5.Text = "1";
            this.labL2PLux5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm5
            // 
            this.nudL2PPwm5.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm5.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm5.Name = "nudL2PPwm5";
            this.nudL2PPwm5.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm5.TabIndex = 91;
            this.nudL2PPwm5.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm5
            // 
            this.labL2PPwm5.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm5.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm5.Name = "labL2PPwm5";
            this.labL2PPwm5.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm5.Text = "1";
            this.labL2PPwm5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panL2P6
            // 
            this.panL2P6.Controls.Add(this.labelL2P6);
            this.panL2P6.Controls.Add(this.nudL2PLux6);
            this.panL2P6.Controls.Add(this.labL2PLux6);
            this.panL2P6.Controls.Add(this.nudL2PPwm6);
            this.panL2P6.Controls.Add(this.labL2PPwm6);
            this.panL2P6.Location = new System.Drawing.Point(6, 194);
            this.panL2P6.Name = "panL2P6";
            this.panL2P6.Size = new System.Drawing.Size(300, 24);
            this.panL2P6.TabIndex = 92;
            // 
            // labelL2P6
            // 
            this.labelL2P6.Font = new System.Drawing.Font("Arial", 8F);
            this.labelL2P6.Location = new System.Drawing.Point(2, 1);
            this.labelL2P6.Name = "labelL2P6";
            this.labelL2P6.Size = new System.Drawing.Size(20, 20);
            this.labelL2P6.Text = "6";
            this.labelL2P6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PLux6
            // 
            this.nudL2PLux6.Location = new System.Drawing.Point(26, 1);
            this.nudL2PLux6.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PLux6.Name = "nudL2PLux6";
            this.nudL2PLux6.Size = new System.Drawing.Size(60, 20);
            this.nudL2PLux6.TabIndex = 93;
            this.nudL2PLux6.ValueChanged += new System.EventHandler(this.nudL2PLuxX_ValueChanged);
            // 
            // labL2PLux6
            // 
            this.labL2PLux6.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PLux6.Location = new System.Drawing.Point(90, 1);
            this.labL2PLux6.Name = "labL2PLux6";
            this.labL2PLux6.Size = new System.Drawing.Size(60, 20);
            this.labL2PLux6.Text = "1";
            this.labL2PLux6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudL2PPwm6
            // 
            this.nudL2PPwm6.Location = new System.Drawing.Point(154, 1);
            this.nudL2PPwm6.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudL2PPwm6.Name = "nudL2PPwm6";
            this.nudL2PPwm6.Size = new System.Drawing.Size(60, 20);
            this.nudL2PPwm6.TabIndex = 94;
            this.nudL2PPwm6.ValueChanged += new System.EventHandler(this.nudL2PPwmX_ValueChanged);
            // 
            // labL2PPwm6
            // 
            this.labL2PPwm6.Font = new System.Drawing.Font("Arial", 8F);
            this.labL2PPwm6.Location = new System.Drawing.Point(218, 1);
            this.labL2PPwm6.Name = "labL2PPwm6";
            this.labL2PPwm6.Size = new System.Drawing.Size(60, 20);
            this.labL2PPwm6.Text = "1";
            this.labL2PPwm6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRampSpeedLabel
            // 
            this.lRampSpeedLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.lRampSpeedLabel.Location = new System.Drawing.Point(6, 222);
            this.lRampSpeedLabel.Name = "lRampSpeedLabel";
            this.lRampSpeedLabel.Size = new System.Drawing.Size(70, 20);
            this.lRampSpeedLabel.Text = "Ramp Speed";
            this.lRampSpeedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lIncrLabel
            // 
            this.lIncrLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.lIncrLabel.Location = new System.Drawing.Point(80, 222);
            this.lIncrLabel.Name = "lIncrLabel";
            this.lIncrLabel.Size = new System.Drawing.Size(30, 20);
            this.lIncrLabel.Text = "Incr";
            this.lIncrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudRampSpeedIncr
            // 
            this.nudRampSpeedIncr.Location = new System.Drawing.Point(114, 222);
            this.nudRampSpeedIncr.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nudRampSpeedIncr.Name = "nudRampSpeedIncr";
            this.nudRampSpeedIncr.Size = new System.Drawing.Size(50, 20);
            this.nudRampSpeedIncr.TabIndex = 95;
            this.nudRampSpeedIncr.ValueChanged += new System.EventHandler(this.RampSpeed_ValueChanged);
            // 
            // lDecrLabel
            // 
            this.lDecrLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.lDecrLabel.Location = new System.Drawing.Point(168, 222);
            this.lDecrLabel.Name = "lDecrLabel";
            this.lDecrLabel.Size = new System.Drawing.Size(30, 20);
            this.lDecrLabel.Text = "Decr";
            this.lDecrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudRampSpeedDecr
            // 
            this.nudRampSpeedDecr.Location = new System.Drawing.Point(202, 222);
            this.nudRampSpeedDecr.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.nudRampSpeedDecr.Name = "nudRampSpeedDecr";
            this.nudRampSpeedDecr.Size = new System.Drawing.Size(50, 20);
            this.nudRampSpeedDecr.TabIndex = 96;
            this.nudRampSpeedDecr.ValueChanged += new System.EventHandler(this.RampSpeed_ValueChanged);
            // 
            // labBucketLabel
            // 
            this.labBucketLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.labBucketLabel.Location = new System.Drawing.Point(6, 246);
            this.labBucketLabel.Name = "labBucketLabel";
            this.labBucketLabel.Size = new System.Drawing.Size(45, 20);
            this.labBucketLabel.Text = "Bucket";
            this.labBucketLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBucket
            // 
            this.labBucket.Font = new System.Drawing.Font("Arial", 8F);
            this.labBucket.Location = new System.Drawing.Point(55, 246);
            this.labBucket.Name = "labBucket";
            this.labBucket.Size = new System.Drawing.Size(70, 20);
            this.labBucket.Text = "";
            this.labBucket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBucketPersistLabel
            // 
            this.labBucketPersistLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.labBucketPersistLabel.Location = new System.Drawing.Point(129, 246);
            this.labBucketPersistLabel.Name = "labBucketPersistLabel";
            this.labBucketPersistLabel.Size = new System.Drawing.Size(80, 20);
            this.labBucketPersistLabel.Text = "Bucket Persist";
            this.labBucketPersistLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudBucketPersist
            // 
            this.nudBucketPersist.Location = new System.Drawing.Point(213, 246);
            this.nudBucketPersist.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            this.nudBucketPersist.Name = "nudBucketPersist";
            this.nudBucketPersist.Size = new System.Drawing.Size(60, 20);
            this.nudBucketPersist.TabIndex = 97;
            this.nudBucketPersist.ValueChanged += new System.EventHandler(this.nudBucketPersist_ValueChanged);
            // 
            // tabInputMemory
            // 
            this.tabInputMemory.Controls.Add(this.cbRegisters);
            this.tabInputMemory.Controls.Add(this.cbRAM0);
            this.tabInputMemory.Controls.Add(this.cbRAM1);
            this.tabInputMemory.Controls.Add(this.cbRAM2);
            this.tabInputMemory.Controls.Add(this.bDisplayMem);
            this.tabInputMemory.Controls.Add(this.bDisplayAndSaveMem);
            this.tabInputMemory.Controls.Add(this.bMemDumpClear);
            this.tabInputMemory.Controls.Add(this.rtbMemDump);
            this.tabInputMemory.Location = new System.Drawing.Point(4, 22);
            this.tabInputMemory.Name = "tabInputMemory";
            this.tabInputMemory.Size = new System.Drawing.Size(392, 346);
            this.tabInputMemory.TabIndex = 98;
            this.tabInputMemory.Text = "Memory";
            this.tabInputMemory.UseVisualStyleBackColor = true;
            // 
            // cbRegisters
            // 
            this.cbRegisters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRegisters.Checked = true;
            this.cbRegisters.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRegisters.Location = new System.Drawing.Point(6, 6);
            this.cbRegisters.Name = "cbRegisters";
            this.cbRegisters.Size = new System.Drawing.Size(85, 20);
            this.cbRegisters.TabIndex = 99;
            this.cbRegisters.Text = "Registers";
            // 
            // cbRAM0
            // 
            this.cbRAM0.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRAM0.Location = new System.Drawing.Point(95, 6);
            this.cbRAM0.Name = "cbRAM0";
            this.cbRAM0.Size = new System.Drawing.Size(85, 20);
            this.cbRAM0.TabIndex = 100;
            this.cbRAM0.Text = "RAM 0x80";
            // 
            // cbRAM1
            // 
            this.cbRAM1.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRAM1.Location = new System.Drawing.Point(184, 6);
            this.cbRAM1.Name = "cbRAM1";
            this.cbRAM1.Size = new System.Drawing.Size(85, 20);
            this.cbRAM1.TabIndex = 101;
            this.cbRAM1.Text = "RAM 0xC0";
            // 
            // cbRAM2
            // 
            this.cbRAM2.Font = new System.Drawing.Font("Arial", 8F);
            this.cbRAM2.Location = new System.Drawing.Point(273, 6);
            this.cbRAM2.Name = "cbRAM2";
            this.cbRAM2.Size = new System.Drawing.Size(85, 20);
            this.cbRAM2.TabIndex = 102;
            this.cbRAM2.Text = "RAM 0xF00";
            // 
            // bDisplayMem
            // 
            this.bDisplayMem.Font = new System.Drawing.Font("Arial", 8F);
            this.bDisplayMem.Location = new System.Drawing.Point(6, 30);
            this.bDisplayMem.Name = "bDisplayMem";
            this.bDisplayMem.Size = new System.Drawing.Size(80, 23);
            this.bDisplayMem.TabIndex = 103;
            this.bDisplayMem.Text = "Display";
            this.bDisplayMem.Click += new System.EventHandler(this.bDisplayMem_Click);
            // 
            // bDisplayAndSaveMem
            // 
            this.bDisplayAndSaveMem.Font = new System.Drawing.Font("Arial", 8F);
            this.bDisplayAndSaveMem.Location = new System.Drawing.Point(90, 30);
            this.bDisplayAndSaveMem.Name = "bDisplayAndSaveMem";
            this.bDisplayAndSaveMem.Size = new System.Drawing.Size(120, 23);
            this.bDisplayAndSaveMem.TabIndex = 104;
            this.bDisplayAndSaveMem.Text = "Display and Save";
            this.bDisplayAndSaveMem.Click += new System.EventHandler(this.bDisplayAndSaveMem_Click);
            // 
            // bMemDumpClear
            // 
            this.bMemDumpClear.Font = new System.Drawing.Font("Arial", 8F);
            this.bMemDumpClear.Location = new System.Drawing.Point(214, 30);
            this.bMemDumpClear.Name = "bMemDumpClear";
            this.bMemDumpClear.Size = new System.Drawing.Size(60, 23);
            this.bMemDumpClear.TabIndex = 105;
            this.bMemDumpClear.Text = "Clear";
            this.bMemDumpClear.Click += new System.EventHandler(this.bMemDumpClear_Click);
            // 
            // rtbMemDump
            // 
            this.rtbMemDump.Font = new System.Drawing.Font("Courier New", 8F);
            this.rtbMemDump.Location = new System.Drawing.Point(6, 57);
            this.rtbMemDump.Name = "rtbMemDump";
            this.rtbMemDump.Size = new System.Drawing.Size(378, 270);
            this.rtbMemDump.TabIndex = 106;
            // 
            // tabInputDemo
            // 
            this.tabInputDemo.Controls.Add(this.tProxDetectThresh);
            this.tabInputDemo.Controls.Add(this.sldrProxDetect);
            this.tabInputDemo.Controls.Add(this.lProxDetectThresh);
            this.tabInputDemo.Controls.Add(this.tProxReleaseThresh);
            this.tabInputDemo.Controls.Add(this.sldrProxRelease);
            this.tabInputDemo.Controls.Add(this.lProxReleaseThresh);
            this.tabInputDemo.Controls.Add(this.l_cbTestProxSamples);
            this.tabInputDemo.Controls.Add(this.cbTestProxSamples);
            this.tabInputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabInputDemo.Name = "tabInputDemo";
            this.tabInputDemo.Size = new System.Drawing.Size(392, 346);
            this.tabInputDemo.TabIndex = 107;
            this.tabInputDemo.Text = "Demo";
            this.tabInputDemo.UseVisualStyleBackColor = true;
            // 
            // tProxDetectThresh
            // 
            this.tProxDetectThresh.Font = new System.Drawing.Font("Arial", 8F);
            this.tProxDetectThresh.Location = new System.Drawing.Point(6, 6);
            this.tProxDetectThresh.Name = "tProxDetectThresh";
            this.tProxDetectThresh.Size = new System.Drawing.Size(50, 20);
            this.tProxDetectThresh.Text = "Detect";
            this.tProxDetectThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sldrProxDetect
            // 
            this.sldrProxDetect.Location = new System.Drawing.Point(60, 6);
            this.sldrProxDetect.Maximum = 1023;
            this.sldrProxDetect.Name = "sldrProxDetect";
            this.sldrProxDetect.Size = new System.Drawing.Size(240, 45);
            this.sldrProxDetect.TabIndex = 108;
            this.sldrProxDetect.TickFrequency = 64;
            this.sldrProxDetect.Value = 600;
            this.sldrProxDetect.Scroll += new System.EventHandler(this.sldrProxDetect_Scroll);
            // 
            // lProxDetectThresh
            // 
            this.lProxDetectThresh.Font = new System.Drawing.Font("Arial", 8F);
            this.lProxDetectThresh.Location = new System.Drawing.Point(304, 6);
            this.lProxDetectThresh.Name = "lProxDetectThresh";
            this.lProxDetectThresh.Size = new System.Drawing.Size(50, 20);
            this.lProxDetectThresh.Text = "600";
            this.lProxDetectThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tProxReleaseThresh
            // 
            this.tProxReleaseThresh.Font = new System.Drawing.Font("Arial", 8F);
            this.tProxReleaseThresh.Location = new System.Drawing.Point(6, 55);
            this.tProxReleaseThresh.Name = "tProxReleaseThresh";
            this.tProxReleaseThresh.Size = new System.Drawing.Size(50, 20);
            this.tProxReleaseThresh.Text = "Release";
            this.tProxReleaseThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sldrProxRelease
            // 
            this.sldrProxRelease.Location = new System.Drawing.Point(60, 55);
            this.sldrProxRelease.Maximum = 1023;
            this.sldrProxRelease.Name = "sldrProxRelease";
            this.sldrProxRelease.Size = new System.Drawing.Size(240, 45);
            this.sldrProxRelease.TabIndex = 109;
            this.sldrProxRelease.TickFrequency = 64;
            this.sldrProxRelease.Value = 400;
            this.sldrProxRelease.Scroll += new System.EventHandler(this.sldrProxRelease_Scroll);
            // 
            // lProxReleaseThresh
            // 
            this.lProxReleaseThresh.Font = new System.Drawing.Font("Arial", 8F);
            this.lProxReleaseThresh.Location = new System.Drawing.Point(304, 55);
            this.lProxReleaseThresh.Name = "lProxReleaseThresh";
            this.lProxReleaseThresh.Size = new System.Drawing.Size(50, 20);
            this.lProxReleaseThresh.Text = "400";
            this.lProxReleaseThresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_cbTestProxSamples
            // 
            this.l_cbTestProxSamples.Font = new System.Drawing.Font("Arial", 8F);
            this.l_cbTestProxSamples.Location = new System.Drawing.Point(6, 104);
            this.l_cbTestProxSamples.Name = "l_cbTestProxSamples";
            this.l_cbTestProxSamples.Size = new System.Drawing.Size(80, 20);
            this.l_cbTestProxSamples.Text = "Prox Samples";
            this.l_cbTestProxSamples.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTestProxSamples
            // 
            this.cbTestProxSamples.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
            this.cbTestProxSamples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTestProxSamples.Location = new System.Drawing.Point(90, 104);
            this.cbTestProxSamples.Name = "cbTestProxSamples";
            this.cbTestProxSamples.Size = new System.Drawing.Size(80, 21);
            this.cbTestProxSamples.TabIndex = 110;
            this.cbTestProxSamples.SelectedIndexChanged += new System.EventHandler(this.cbTestProxSamples_SelectedIndexChanged);
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.tabOutputFunctional);
            this.tabOutput.Controls.Add(this.tabOutputScript);
            this.tabOutput.Controls.Add(this.tabOutputDemo);
            this.tabOutput.Controls.Add(this.tabPage1);
            this.tabOutput.Location = new System.Drawing.Point(405, 26);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Size = new System.Drawing.Size(392, 372);
            this.tabOutput.TabIndex = 111;
            // 
            // tabOutputFunctional
            // 
            this.tabOutputFunctional.Controls.Add(this.l_lLux);
            this.tabOutputFunctional.Controls.Add(this.lLux);
            this.tabOutputFunctional.Controls.Add(this.l_lProx);
            this.tabOutputFunctional.Controls.Add(this.lProx);
            this.tabOutputFunctional.Controls.Add(this.l_lALS_chA_Count);
            this.tabOutputFunctional.Controls.Add(this.lALS_chA_Count);
            this.tabOutputFunctional.Controls.Add(this.l_lALS_chB_Count);
            this.tabOutputFunctional.Controls.Add(this.lALS_chB_Count);
            this.tabOutputFunctional.Controls.Add(this.gbPWMBlock);
            this.tabOutputFunctional.Controls.Add(this.bgStatusRegBlock);
            this.tabOutputFunctional.Controls.Add(this.cbPollLux);
            this.tabOutputFunctional.Controls.Add(this.l_nudPollRate);
            this.tabOutputFunctional.Controls.Add(this.nudPollRate);
            this.tabOutputFunctional.Location = new System.Drawing.Point(4, 22);
            this.tabOutputFunctional.Name = "tabOutputFunctional";
            this.tabOutputFunctional.Size = new System.Drawing.Size(384, 346);
            this.tabOutputFunctional.TabIndex = 112;
            this.tabOutputFunctional.Text = "Functional";
            this.tabOutputFunctional.UseVisualStyleBackColor = true;
            // 
            // l_lLux
            // 
            this.l_lLux.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lLux.Location = new System.Drawing.Point(6, 6);
            this.l_lLux.Name = "l_lLux";
            this.l_lLux.Size = new System.Drawing.Size(60, 20);
            this.l_lLux.Text = "Lux";
            this.l_lLux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lLux
            // 
            this.lLux.Font = new System.Drawing.Font("Arial", 8F);
            this.lLux.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lLux.Location = new System.Drawing.Point(70, 6);
            this.lLux.Name = "lLux";
            this.lLux.Size = new System.Drawing.Size(100, 20);
            this.lLux.Text = "0";
            this.lLux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_lProx
            // 
            this.l_lProx.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lProx.Location = new System.Drawing.Point(174, 6);
            this.l_lProx.Name = "l_lProx";
            this.l_lProx.Size = new System.Drawing.Size(40, 20);
            this.l_lProx.Text = "Prox";
            this.l_lProx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lProx
            // 
            this.lProx.Font = new System.Drawing.Font("Arial", 8F);
            this.lProx.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lProx.Location = new System.Drawing.Point(218, 6);
            this.lProx.Name = "lProx";
            this.lProx.Size = new System.Drawing.Size(100, 20);
            this.lProx.Text = "0";
            this.lProx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_lALS_chA_Count
            // 
            this.l_lALS_chA_Count.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lALS_chA_Count.Location = new System.Drawing.Point(6, 30);
            this.l_lALS_chA_Count.Name = "l_lALS_chA_Count";
            this.l_lALS_chA_Count.Size = new System.Drawing.Size(60, 20);
            this.l_lALS_chA_Count.Text = "Ch A";
            this.l_lALS_chA_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lALS_chA_Count
            // 
            this.lALS_chA_Count.Font = new System.Drawing.Font("Arial", 8F);
            this.lALS_chA_Count.Location = new System.Drawing.Point(70, 30);
            this.lALS_chA_Count.Name = "lALS_chA_Count";
            this.lALS_chA_Count.Size = new System.Drawing.Size(100, 20);
            this.lALS_chA_Count.Text = "0";
            this.lALS_chA_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_lALS_chB_Count
            // 
            this.l_lALS_chB_Count.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lALS_chB_Count.Location = new System.Drawing.Point(174, 30);
            this.l_lALS_chB_Count.Name = "l_lALS_chB_Count";
            this.l_lALS_chB_Count.Size = new System.Drawing.Size(40, 20);
            this.l_lALS_chB_Count.Text = "Ch B";
            this.l_lALS_chB_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lALS_chB_Count
            // 
            this.lALS_chB_Count.Font = new System.Drawing.Font("Arial", 8F);
            this.lALS_chB_Count.Location = new System.Drawing.Point(218, 30);
            this.lALS_chB_Count.Name = "lALS_chB_Count";
            this.lALS_chB_Count.Size = new System.Drawing.Size(100, 20);
            this.lALS_chB_Count.Text = "0";
            this.lALS_chB_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbPWMBlock
            // 
            this.gbPWMBlock.Controls.Add(this.l_lPwmDuty);
            this.gbPWMBlock.Controls.Add(this.lPwmDuty);
            this.gbPWMBlock.Controls.Add(this.l_lPwmCmd);
            this.gbPWMBlock.Controls.Add(this.lPwmCmd);
            this.gbPWMBlock.Controls.Add(this.l_lPWMState);
            this.gbPWMBlock.Controls.Add(this.lPWMState);
            this.gbPWMBlock.Location = new System.Drawing.Point(6, 54);
            this.gbPWMBlock.Name = "gbPWMBlock";
            this.gbPWMBlock.Size = new System.Drawing.Size(161, 94);
            this.gbPWMBlock.TabIndex = 113;
            this.gbPWMBlock.TabStop = false;
            this.gbPWMBlock.Text = "PWM";
            // 
            // l_lPwmDuty
            // 
            this.l_lPwmDuty.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lPwmDuty.Location = new System.Drawing.Point(6, 18);
            this.l_lPwmDuty.Name = "l_lPwmDuty";
            this.l_lPwmDuty.Size = new System.Drawing.Size(45, 20);
            this.l_lPwmDuty.Text = "Duty";
            this.l_lPwmDuty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPwmDuty
            // 
            this.lPwmDuty.Font = new System.Drawing.Font("Arial", 8F);
            this.lPwmDuty.Location = new System.Drawing.Point(55, 18);
            this.lPwmDuty.Name = "lPwmDuty";
            this.lPwmDuty.Size = new System.Drawing.Size(100, 20);
            this.lPwmDuty.Text = "";
            this.lPwmDuty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_lPwmCmd
            // 
            this.l_lPwmCmd.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lPwmCmd.Location = new System.Drawing.Point(6, 42);
            this.l_lPwmCmd.Name = "l_lPwmCmd";
            this.l_lPwmCmd.Size = new System.Drawing.Size(45, 20);
            this.l_lPwmCmd.Text = "Cmd";
            this.l_lPwmCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPwmCmd
            // 
            this.lPwmCmd.Font = new System.Drawing.Font("Arial", 8F);
            this.lPwmCmd.Location = new System.Drawing.Point(55, 42);
            this.lPwmCmd.Name = "lPwmCmd";
            this.lPwmCmd.Size = new System.Drawing.Size(100, 20);
            this.lPwmCmd.Text = "";
            this.lPwmCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_lPWMState
            // 
            this.l_lPWMState.Font = new System.Drawing.Font("Arial", 8F);
            this.l_lPWMState.Location = new System.Drawing.Point(6, 66);
            this.l_lPWMState.Name = "l_lPWMState";
            this.l_lPWMState.Size = new System.Drawing.Size(45, 20);
            this.l_lPWMState.Text = "State";
            this.l_lPWMState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPWMState
            // 
            this.lPWMState.Font = new System.Drawing.Font("Arial", 8F);
            this.lPWMState.Location = new System.Drawing.Point(55, 66);
            this.lPWMState.Name = "lPWMState";
            this.lPWMState.Size = new System.Drawing.Size(100, 20);
            this.lPWMState.Text = "";
            this.lPWMState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgStatusRegBlock
            // 
            this.bgStatusRegBlock.Controls.Add(this.tableLayoutPanel2);
            this.bgStatusRegBlock.Controls.Add(this.l_tStatusMask);
            this.bgStatusRegBlock.Controls.Add(this.tStatusMask);
            this.bgStatusRegBlock.Controls.Add(this.bW1S);
            this.bgStatusRegBlock.Controls.Add(this.bW1C);
            this.bgStatusRegBlock.Location = new System.Drawing.Point(6, 152);
            this.bgStatusRegBlock.Name = "bgStatusRegBlock";
            this.bgStatusRegBlock.Size = new System.Drawing.Size(242, 137);
            this.bgStatusRegBlock.TabIndex = 114;
            this.bgStatusRegBlock.TabStop = false;
            this.bgStatusRegBlock.Text = "Status";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.labelAddr, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelRegister, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelValue, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelAddr10, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelRev, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tRev, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelAddr12, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelID, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tID, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelAddr14, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelStatus, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.tStatus, 2, 3);
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(230, 84);
            this.tableLayoutPanel2.TabIndex = 115;
            // 
            // labelAddr
            // 
            this.labelAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAddr.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAddr.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Text = "Addr";
            this.labelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegister
            // 
            this.labelRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegister.Font = new System.Drawing.Font("Arial", 8F);
            this.labelRegister.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelRegister.Name = "labelRegister";
            this.labelRegister.Text = "Register";
            this.labelRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelValue
            // 
            this.labelValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue.Font = new System.Drawing.Font("Arial", 8F);
            this.labelValue.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelValue.Name = "labelValue";
            this.labelValue.Text = "Value";
            this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddr10
            // 
            this.labelAddr10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAddr10.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAddr10.Name = "labelAddr10";
            this.labelAddr10.Text = "0x10";
            this.labelAddr10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRev
            // 
            this.labelRev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRev.Font = new System.Drawing.Font("Arial", 8F);
            this.labelRev.Name = "labelRev";
            this.labelRev.Text = "Rev";
            this.labelRev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tRev
            // 
            this.tRev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRev.Font = new System.Drawing.Font("Arial", 8F);
            this.tRev.Name = "tRev";
            this.tRev.Text = "";
            this.tRev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddr12
            // 
            this.labelAddr12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAddr12.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAddr12.Name = "labelAddr12";
            this.labelAddr12.Text = "0x12";
            this.labelAddr12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelID
            // 
            this.labelID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelID.Font = new System.Drawing.Font("Arial", 8F);
            this.labelID.Name = "labelID";
            this.labelID.Text = "ID";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tID
            // 
            this.tID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tID.Font = new System.Drawing.Font("Arial", 8F);
            this.tID.Name = "tID";
            this.tID.Text = "";
            this.tID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddr14
            // 
            this.labelAddr14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAddr14.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAddr14.Name = "labelAddr14";
            this.labelAddr14.Text = "0x14";
            this.labelAddr14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatus.Font = new System.Drawing.Font("Arial", 8F);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "Status";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tStatus
            // 
            this.tStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tStatus.Font = new System.Drawing.Font("Arial", 8F);
            this.tStatus.Name = "tStatus";
            this.tStatus.Text = "";
            this.tStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_tStatusMask
            // 
            this.l_tStatusMask.Font = new System.Drawing.Font("Arial", 8F);
            this.l_tStatusMask.Location = new System.Drawing.Point(6, 106);
            this.l_tStatusMask.Name = "l_tStatusMask";
            this.l_tStatusMask.Size = new System.Drawing.Size(65, 20);
            this.l_tStatusMask.Text = "Mask (hex)";
            this.l_tStatusMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tStatusMask
            // 
            this.tStatusMask.Location = new System.Drawing.Point(75, 106);
            this.tStatusMask.Name = "tStatusMask";
            this.tStatusMask.Size = new System.Drawing.Size(60, 20);
            this.tStatusMask.TabIndex = 116;
            this.tStatusMask.Text = "0";
            // 
            // bW1S
            // 
            this.bW1S.Font = new System.Drawing.Font("Arial", 8F);
            this.bW1S.Location = new System.Drawing.Point(139, 106);
            this.bW1S.Name = "bW1S";
            this.bW1S.Size = new System.Drawing.Size(45, 23);
            this.bW1S.TabIndex = 117;
            this.bW1S.Text = "W1S";
            this.bW1S.Click += new System.EventHandler(this.bW1S_Click);
            // 
            // bW1C
            // 
            this.bW1C.Font = new System.Drawing.Font("Arial", 8F);
            this.bW1C.Location = new System.Drawing.Point(188, 106);
            this.bW1C.Name = "bW1C";
            this.bW1C.Size = new System.Drawing.Size(45, 23);
            this.bW1C.TabIndex = 118;
            this.bW1C.Text = "W1C";
            this.bW1C.Click += new System.EventHandler(this.bW1C_Click);
            // 
            // cbPollLux
            // 
            this.cbPollLux.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPollLux.Checked = true;
            this.cbPollLux.Font = new System.Drawing.Font("Arial", 8F);
            this.cbPollLux.Location = new System.Drawing.Point(6, 293);
            this.cbPollLux.Name = "cbPollLux";
            this.cbPollLux.Size = new System.Drawing.Size(60, 20);
            this.cbPollLux.TabIndex = 119;
            this.cbPollLux.Text = "Poll";
            this.cbPollLux.CheckedChanged += new System.EventHandler(this.cbPollLux_CheckedChanged);
            // 
            // l_nudPollRate
            // 
            this.l_nudPollRate.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nudPollRate.Location = new System.Drawing.Point(70, 293);
            this.l_nudPollRate.Name = "l_nudPollRate";
            this.l_nudPollRate.Size = new System.Drawing.Size(85, 20);
            this.l_nudPollRate.Text = "Poll Rate (ms)";
            this.l_nudPollRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPollRate
            // 
            this.nudPollRate.Location = new System.Drawing.Point(159, 293);
            this.nudPollRate.Maximum = new decimal(new int[] {10000, 0, 0, 0});
            this.nudPollRate.Minimum = new decimal(new int[] {10, 0, 0, 0});
            this.nudPollRate.Name = "nudPollRate";
            this.nudPollRate.Size = new System.Drawing.Size(70, 20);
            this.nudPollRate.TabIndex = 120;
            this.nudPollRate.Value = new decimal(new int[] {100, 0, 0, 0});
            this.nudPollRate.ValueChanged += new System.EventHandler(this.nudPollRate_ValueChanged);
            // 
            // tabOutputScript
            // 
            this.tabOutputScript.Controls.Add(this.atlScriptLog);
            this.tabOutputScript.Controls.Add(this.bRunScript);
            this.tabOutputScript.Controls.Add(this.chTraceI2C);
            this.tabOutputScript.Controls.Add(this.bScriptLogClear);
            this.tabOutputScript.Location = new System.Drawing.Point(4, 22);
            this.tabOutputScript.Name = "tabOutputScript";
            this.tabOutputScript.Size = new System.Drawing.Size(384, 346);
            this.tabOutputScript.TabIndex = 121;
            this.tabOutputScript.Text = "Script";
            this.tabOutputScript.UseVisualStyleBackColor = true;
            // 
            // atlScriptLog
            // 
            this.atlScriptLog.Font = new System.Drawing.Font("Courier New", 6.75F);
            this.atlScriptLog.Location = new System.Drawing.Point(6, 6);
            this.atlScriptLog.Name = "atlScriptLog";
            this.atlScriptLog.Size = new System.Drawing.Size(376, 300);
            this.atlScriptLog.TabIndex = 122;
            // 
            // bRunScript
            // 
            this.bRunScript.Font = new System.Drawing.Font("Arial", 8F);
            this.bRunScript.Location = new System.Drawing.Point(6, 310);
            this.bRunScript.Name = "bRunScript";
            this.bRunScript.Size = new System.Drawing.Size(80, 23);
            this.bRunScript.TabIndex = 123;
            this.bRunScript.Text = "Run Script";
            this.bRunScript.Click += new System.EventHandler(this.bRunScript_Click);
            // 
            // chTraceI2C
            // 
            this.chTraceI2C.Font = new System.Drawing.Font("Arial", 8F);
            this.chTraceI2C.Location = new System.Drawing.Point(90, 310);
            this.chTraceI2C.Name = "chTraceI2C";
            this.chTraceI2C.Size = new System.Drawing.Size(90, 20);
            this.chTraceI2C.TabIndex = 124;
            this.chTraceI2C.Text = "Trace I2C";
            this.chTraceI2C.CheckedChanged += new System.EventHandler(this.chTraceI2C_CheckedChanged);
            // 
            // bScriptLogClear
            // 
            this.bScriptLogClear.Font = new System.Drawing.Font("Arial", 8F);
            this.bScriptLogClear.Location = new System.Drawing.Point(184, 310);
            this.bScriptLogClear.Name = "bScriptLogClear";
            this.bScriptLogClear.Size = new System.Drawing.Size(60, 23);
            this.bScriptLogClear.TabIndex = 125;
            this.bScriptLogClear.Text = "Clear";
            this.bScriptLogClear.Click += new System.EventHandler(this.bScriptLogClear_Click);
            // 
            // tabOutputDemo
            // 
            this.tabOutputDemo.Controls.Add(this.label1);
            this.tabOutputDemo.Controls.Add(this.lDemoLux);
            this.tabOutputDemo.Controls.Add(this.label3);
            this.tabOutputDemo.Controls.Add(this.lDemoProx);
            this.tabOutputDemo.Controls.Add(this.pbProxAvg);
            this.tabOutputDemo.Controls.Add(this.panDetect);
            this.tabOutputDemo.Location = new System.Drawing.Point(4, 22);
            this.tabOutputDemo.Name = "tabOutputDemo";
            this.tabOutputDemo.Size = new System.Drawing.Size(384, 346);
            this.tabOutputDemo.TabIndex = 126;
            this.tabOutputDemo.Text = "Demo";
            this.tabOutputDemo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8F);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 40);
            this.label1.Text = "Lux";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDemoLux
            // 
            this.lDemoLux.Font = new System.Drawing.Font("Arial", 8F);
            this.lDemoLux.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lDemoLux.Location = new System.Drawing.Point(70, 6);
            this.lDemoLux.Name = "lDemoLux";
            this.lDemoLux.Size = new System.Drawing.Size(200, 40);
            this.lDemoLux.Text = "0";
            this.lDemoLux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8F);
            this.label3.Location = new System.Drawing.Point(6, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 40);
            this.label3.Text = "Prox";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDemoProx
            // 
            this.lDemoProx.Font = new System.Drawing.Font("Arial", 8F);
            this.lDemoProx.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lDemoProx.Location = new System.Drawing.Point(70, 50);
            this.lDemoProx.Name = "lDemoProx";
            this.lDemoProx.Size = new System.Drawing.Size(200, 40);
            this.lDemoProx.Text = "0";
            this.lDemoProx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbProxAvg
            // 
            this.pbProxAvg.Location = new System.Drawing.Point(6, 94);
            this.pbProxAvg.Maximum = 65535;
            this.pbProxAvg.Name = "pbProxAvg";
            this.pbProxAvg.Size = new System.Drawing.Size(370, 20);
            this.pbProxAvg.TabIndex = 127;
            // 
            // panDetect
            // 
            this.panDetect.Controls.Add(this.labDetect);
            this.panDetect.BackColor = System.Drawing.Color.White;
            this.panDetect.Location = new System.Drawing.Point(6, 118);
            this.panDetect.Name = "panDetect";
            this.panDetect.Size = new System.Drawing.Size(370, 120);
            this.panDetect.TabIndex = 128;
            // 
            // labDetect
            // 
            this.labDetect.Font = new System.Drawing.Font("Arial", 8F);
            this.labDetect.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.labDetect.Location = new System.Drawing.Point(2, 1);
            this.labDetect.Name = "labDetect";
            this.labDetect.Size = new System.Drawing.Size(100, 20);
            this.labDetect.Text = "Detect";
            this.labDetect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lSplashDevName);
            this.tabPage1.Controls.Add(this.lSplashDescription);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(384, 346);
            this.tabPage1.TabIndex = 129;
            this.tabPage1.Text = "About";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lSplashDevName
            // 
            this.lSplashDevName.Font = new System.Drawing.Font("Arial", 8F);
            this.lSplashDevName.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lSplashDevName.Location = new System.Drawing.Point(6, 6);
            this.lSplashDevName.Name = "lSplashDevName";
            this.lSplashDevName.Size = new System.Drawing.Size(370, 50);
            this.lSplashDevName.Text = "TMD8800";
            this.lSplashDevName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lSplashDescription
            // 
            this.lSplashDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.lSplashDescription.Location = new System.Drawing.Point(6, 60);
            this.lSplashDescription.Name = "lSplashDescription";
            this.lSplashDescription.Size = new System.Drawing.Size(370, 20);
            this.lSplashDescription.Text = "Ambient light, proximity and PWM dimming";
            this.lSplashDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 8F);
            this.label2.Location = new System.Drawing.Point(6, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(370, 20);
            this.label2.Text = "Register control, memory dump and I2C scripts";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bLED
            // 
            this.bLED.Font = new System.Drawing.Font("Arial", 8F);
            this.bLED.Location = new System.Drawing.Point(7, 404);
            this.bLED.Name = "bLED";
            this.bLED.Size = new System.Drawing.Size(67, 25);
            this.bLED.TabIndex = 130;
            this.bLED.Text = "LED Off";
            this.bLED.Click += new System.EventHandler(this.bLED_Click);
            // 
            // nData
            // 
            this.nData.Location = new System.Drawing.Point(80, 406);
            this.nData.Name = "nData";
            this.nData.Size = new System.Drawing.Size(60, 20);
            this.nData.TabIndex = 131;
            this.nData.Text = ".";
            // 
            // nComments
            // 
            this.nComments.Location = new System.Drawing.Point(146, 406);
            this.nComments.Name = "nComments";
            this.nComments.Size = new System.Drawing.Size(250, 20);
            this.nComments.TabIndex = 132;
            this.nComments.Text = ".";
            // 
            // bStartStopLog
            // 
            this.bStartStopLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bStartStopLog.Location = new System.Drawing.Point(405, 404);
            this.bStartStopLog.Name = "bStartStopLog";
            this.bStartStopLog.Size = new System.Drawing.Size(53, 25);
            this.bStartStopLog.TabIndex = 133;
            this.bStartStopLog.Text = "Start";
            // 
            // bClearLog
            // 
            this.bClearLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bClearLog.Location = new System.Drawing.Point(461, 404);
            this.bClearLog.Name = "bClearLog";
            this.bClearLog.Size = new System.Drawing.Size(53, 25);
            this.bClearLog.TabIndex = 134;
            this.bClearLog.Text = "Clear";
            // 
            // bLog
            // 
            this.bLog.Font = new System.Drawing.Font("Arial", 8F);
            this.bLog.Location = new System.Drawing.Point(517, 404);
            this.bLog.Name = "bLog";
            this.bLog.Size = new System.Drawing.Size(45, 25);
            this.bLog.TabIndex = 135;
            this.bLog.Text = "Log";
            // 
            // l_nLogCount
            // 
            this.l_nLogCount.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nLogCount.Location = new System.Drawing.Point(566, 398);
            this.l_nLogCount.Name = "l_nLogCount";
            this.l_nLogCount.Size = new System.Drawing.Size(40, 20);
            this.l_nLogCount.Text = "Count";
            this.l_nLogCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nLogCount
            // 
            this.nLogCount.Font = new System.Drawing.Font("Arial", 8F);
            this.nLogCount.Location = new System.Drawing.Point(566, 414);
            this.nLogCount.Name = "nLogCount";
            this.nLogCount.Size = new System.Drawing.Size(40, 20);
            this.nLogCount.Text = "0";
            this.nLogCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_nTimeSpan
            // 
            this.l_nTimeSpan.Font = new System.Drawing.Font("Arial", 8F);
            this.l_nTimeSpan.Location = new System.Drawing.Point(610, 398);
            this.l_nTimeSpan.Name = "l_nTimeSpan";
            this.l_nTimeSpan.Size = new System.Drawing.Size(75, 20);
            this.l_nTimeSpan.Text = "Elapsed Time";
            this.l_nTimeSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nTimeSpan
            // 
            this.nTimeSpan.Font = new System.Drawing.Font("Arial", 8F);
            this.nTimeSpan.Location = new System.Drawing.Point(610, 414);
            this.nTimeSpan.Name = "nTimeSpan";
            this.nTimeSpan.Size = new System.Drawing.Size(75, 20);
            this.nTimeSpan.Text = "";
            this.nTimeSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLogSamples
            // 
            this.cbLogSamples.Items.AddRange(new object[] {
            "100",
            "500",
            "2000",
            "8000",
            "32000"});
            this.cbLogSamples.Location = new System.Drawing.Point(730, 406);
            this.cbLogSamples.Name = "cbLogSamples";
            this.cbLogSamples.Size = new System.Drawing.Size(65, 21);
            this.cbLogSamples.TabIndex = 136;
            this.cbLogSamples.Text = "32000";
            // 
            // cTMD8800_FORM
            // 
            this.ClientSize = new System.Drawing.Size(800, 436);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Location = new System.Drawing.Point(0, 160);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TMD8800";
            this.Controls.Add(this.cbLogSamples);
            this.Controls.Add(this.nTimeSpan);
            this.Controls.Add(this.l_nTimeSpan);
            this.Controls.Add(this.nLogCount);
            this.Controls.Add(this.l_nLogCount);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bClearLog);
            this.Controls.Add(this.bStartStopLog);
            this.Controls.Add(this.nComments);
            this.Controls.Add(this.nData);
            this.Controls.Add(this.bLED);
            this.Controls.Add(this.tabOutput);
            this.Controls.Add(this.tabInput);
            this.Controls.Add(this.label_Output);
            this.Controls.Add(this.nPartName);
            this.Controls.Add(this.labInputLabel);
            this.Name = "cTMD8800_FORM";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cTMD8800_FORM_FormClosed);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panDetect.ResumeLayout(false);
            this.panDetect.PerformLayout();
            this.tabOutputDemo.ResumeLayout(false);
            this.tabOutputDemo.PerformLayout();
            this.tabOutputScript.ResumeLayout(false);
            this.tabOutputScript.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.bgStatusRegBlock.ResumeLayout(false);
            this.bgStatusRegBlock.PerformLayout();
            this.gbPWMBlock.ResumeLayout(false);
            this.gbPWMBlock.PerformLayout();
            this.tabOutputFunctional.ResumeLayout(false);
            this.tabOutputFunctional.PerformLayout();
            this.tabOutput.ResumeLayout(false);
            this.tabInputDemo.ResumeLayout(false);
            this.tabInputDemo.PerformLayout();
            this.tabInputMemory.ResumeLayout(false);
            this.tabInputMemory.PerformLayout();
            this.panL2P6.ResumeLayout(false);
            this.panL2P6.PerformLayout();
            this.panL2P5.ResumeLayout(false);
            this.panL2P5.PerformLayout();
            this.panL2P4.ResumeLayout(false);
            this.panL2P4.PerformLayout();
            this.panL2P3.ResumeLayout(false);
            this.panL2P3.PerformLayout();
            this.panL2P2.ResumeLayout(false);
            this.panL2P2.PerformLayout();
            this.panL2P1.ResumeLayout(false);
            this.panL2P1.PerformLayout();
            this.panL2P0.ResumeLayout(false);
            this.panL2P0.PerformLayout();
            this.tabInputRegisterLux2PWM.ResumeLayout(false);
            this.tabInputRegisterLux2PWM.PerformLayout();
            this.tlpLux.ResumeLayout(false);
            this.tabInputRegisterLux.ResumeLayout(false);
            this.tabInputRegisterLux.PerformLayout();
            this.tabInputRegisterPWM.ResumeLayout(false);
            this.tabInputRegisterPWM.PerformLayout();
            this.gbALSInterruptTrigger.ResumeLayout(false);
            this.gbALSInterruptTrigger.PerformLayout();
            this.tabInputRegisterPersist.ResumeLayout(false);
            this.tabInputRegisterPersist.PerformLayout();
            this.gbProxThresholds.ResumeLayout(false);
            this.gbProxThresholds.PerformLayout();
            this.gbProxCntrl.ResumeLayout(false);
            this.gbProxCntrl.PerformLayout();
            this.tabInputRegisterProx.ResumeLayout(false);
            this.tabInputRegisterProx.PerformLayout();
            this.gbALSThresholds.ResumeLayout(false);
            this.gbALSThresholds.PerformLayout();
            this.gbALSCntrl.ResumeLayout(false);
            this.gbALSCntrl.PerformLayout();
            this.tabInputRegisterALS.ResumeLayout(false);
            this.tabInputRegisterALS.PerformLayout();
            this.gbInterrupts.ResumeLayout(false);
            this.gbInterrupts.PerformLayout();
            this.gbFunctions.ResumeLayout(false);
            this.gbFunctions.PerformLayout();
            this.tabInputRegisterControl.ResumeLayout(false);
            this.tabInputRegisterControl.PerformLayout();
            this.tabInputRegisterTabControl.ResumeLayout(false);
            this.tabInputRegister.ResumeLayout(false);
            this.tabInputRegister.PerformLayout();
            this.tabInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSThreshLo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSThreshHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrxThreshLo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrxThreshHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPwmCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCurr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRatio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudALSSatPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMultFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PLux6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudL2PPwm6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampSpeedIncr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRampSpeedDecr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBucketPersist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text holds the action on offer, as on the other sensor screens.
            LED_On(bLED.Text == "LED On");
        }
    }
}
