/*
 * Builds the sensor form's tab-based control tree, then continues configuration through five
 * further initialization methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Every control is created first, so the later Controls.Add calls and part methods can
        /// reference any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabInputsRegister = new System.Windows.Forms.TabControl();
            this.tabInputsRegisterControl = new System.Windows.Forms.TabPage();
            this.gWTIME = new System.Windows.Forms.GroupBox();
            this.lWTimeTitle = new System.Windows.Forms.Label();
            this.nRegWTIME = new System.Windows.Forms.NumericUpDown();
            this.nRegWTIME_ms = new System.Windows.Forms.ComboBox();
            this.tRegWTIME_ms = new System.Windows.Forms.Label();
            this.tRegReadRaw = new System.Windows.Forms.Label();
            this.bRegReadRaw = new System.Windows.Forms.Button();
            this.gEnable = new System.Windows.Forms.GroupBox();
            this.nRegSAI = new System.Windows.Forms.CheckBox();
            this.nRegPON = new System.Windows.Forms.CheckBox();
            this.nRegAEN = new System.Windows.Forms.CheckBox();
            this.nRegEnable = new System.Windows.Forms.ComboBox();
            this.lEnableTitle = new System.Windows.Forms.Label();
            this.nRegPEN = new System.Windows.Forms.CheckBox();
            this.nRegPIEN = new System.Windows.Forms.CheckBox();
            this.nRegWEN = new System.Windows.Forms.CheckBox();
            this.nRegAIEN = new System.Windows.Forms.CheckBox();
            this.gConfig = new System.Windows.Forms.GroupBox();
            this.nRegWLONG = new System.Windows.Forms.CheckBox();
            this.nConfigTitle = new System.Windows.Forms.Label();
            this.tabInputsRegisterALS = new System.Windows.Forms.TabPage();
            this.cbRegALS_AGL = new System.Windows.Forms.CheckBox();
            this.nRegAGAIN_X = new System.Windows.Forms.ComboBox();
            this.gALSControl = new System.Windows.Forms.GroupBox();
            this.nRegAGAIN = new System.Windows.Forms.NumericUpDown();
            this.l_nRegAGAIN = new System.Windows.Forms.Label();
            this.lControlTitle = new System.Windows.Forms.Label();
            this.gATime = new System.Windows.Forms.GroupBox();
            this.lATimeTitle = new System.Windows.Forms.Label();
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
            this.tabInputsRegisterProximity = new System.Windows.Forms.TabPage();
            this.cbBlkHair = new System.Windows.Forms.CheckBox();
            this.cbRegProxOPP = new System.Windows.Forms.CheckBox();
            this.nRegProxOffset = new System.Windows.Forms.NumericUpDown();
            this.l_nRegProxOffset = new System.Windows.Forms.Label();
            this.nRegPPULSE = new System.Windows.Forms.NumericUpDown();
            this.l_nRegPPULSE = new System.Windows.Forms.Label();
            this.l_nRegPTIME = new System.Windows.Forms.Label();
            this.cbRegProxPDL = new System.Windows.Forms.CheckBox();
            this.nRegPTIME = new System.Windows.Forms.NumericUpDown();
            this.tRegProxGainX = new System.Windows.Forms.Label();
            this.nRegProxGainX = new System.Windows.Forms.ComboBox();
            this.nRegPDIODE_X = new System.Windows.Forms.ComboBox();
            this.nRegPDRIVE_mA = new System.Windows.Forms.ComboBox();
            this.tRegPTIME_ms = new System.Windows.Forms.Label();
            this.nRegPTIME_ms = new System.Windows.Forms.Button();
            this.nRegPPULSE_X = new System.Windows.Forms.ComboBox();
            this.nRegPPULSE_us = new System.Windows.Forms.Label();
            this.gProxControl = new System.Windows.Forms.GroupBox();
            this.nRegProxGainR = new System.Windows.Forms.NumericUpDown();
            this.l_nRegPDIODE = new System.Windows.Forms.Label();
            this.l_nRegProxGainR = new System.Windows.Forms.Label();
            this.nRegPDIODE = new System.Windows.Forms.NumericUpDown();
            this.l_nRegPDRIVE = new System.Windows.Forms.Label();
            this.nRegPDRIVE = new System.Windows.Forms.NumericUpDown();
            this.tRegPDRIVE_mA = new System.Windows.Forms.Label();
            this.tRegPDIODE = new System.Windows.Forms.Label();
            this.tabInputsRegisterProxInt = new System.Windows.Forms.TabPage();
            this.l_nRegPILTH = new System.Windows.Forms.Label();
            this.l_nRegPILTL = new System.Windows.Forms.Label();
            this.l_nRegPIHTH = new System.Windows.Forms.Label();
            this.nRegPIHTL = new System.Windows.Forms.NumericUpDown();
            this.nRegPIHTH = new System.Windows.Forms.NumericUpDown();
            this.nRegPILTH = new System.Windows.Forms.NumericUpDown();
            this.nRegPILTL = new System.Windows.Forms.NumericUpDown();
            this.l_nRegPIHTL = new System.Windows.Forms.Label();
            this.gPPERS = new System.Windows.Forms.GroupBox();
            this.nRegPPERS = new System.Windows.Forms.NumericUpDown();
            this.l_nRegPPERS = new System.Windows.Forms.Label();
            this.tPILT = new System.Windows.Forms.Label();
            this.bProx_T20 = new System.Windows.Forms.Button();
            this.tPIHT = new System.Windows.Forms.Label();
            this.tabInputs = new System.Windows.Forms.TabControl();
            this.tabInputRegister = new System.Windows.Forms.TabPage();
            this.tabInputFunctional = new System.Windows.Forms.TabPage();
            this.gFunctProxSensor = new System.Windows.Forms.GroupBox();
            this.lProxReleaseThresh = new System.Windows.Forms.Label();
            this.lProxDetectThresh = new System.Windows.Forms.Label();
            this.cbStdevSelect = new System.Windows.Forms.ComboBox();
            this.bFcnPowerDown = new System.Windows.Forms.Button();
            this.bFcnPowerUp = new System.Windows.Forms.Button();
            this.nFcnProxSet6Stdev = new System.Windows.Forms.Button();
            this.lProxDetectThreshLabel = new System.Windows.Forms.Label();
            this.l_ProxRelease = new System.Windows.Forms.Label();
            this.cbTestProxSamples = new System.Windows.Forms.ComboBox();
            this.l_cbTestProxSamples = new System.Windows.Forms.Label();
            this.sldrProxRelease = new System.Windows.Forms.TrackBar();
            this.nFcnProxDiode = new System.Windows.Forms.ComboBox();
            this.nFcnProxTime = new System.Windows.Forms.Label();
            this.sldrProxDetect = new System.Windows.Forms.TrackBar();
            this.nFcnProxPower = new System.Windows.Forms.ComboBox();
            this.fraWTIME = new System.Windows.Forms.GroupBox();
            this.l_nFcnWaitTime = new System.Windows.Forms.Label();
            this.nFcnWaitTime = new System.Windows.Forms.ComboBox();
            this.nFcnWTime = new System.Windows.Forms.Label();
            this.gFunctALSSensor = new System.Windows.Forms.GroupBox();
            this.cbAutoGain = new System.Windows.Forms.CheckBox();
            this.nFcnALSTime = new System.Windows.Forms.ComboBox();
            this.l_nFcnALSGain = new System.Windows.Forms.Label();
            this.nFcnALSGain = new System.Windows.Forms.ComboBox();
            this.l_nFcnALSTime = new System.Windows.Forms.Label();
            this.nFcnATime = new System.Windows.Forms.Label();
            this.gbGang = new System.Windows.Forms.GroupBox();
            this.cbEmbeddedPoll = new System.Windows.Forms.CheckBox();
            this.cbGangEnable = new System.Windows.Forms.CheckBox();
            this.bGesture_ReadMux = new System.Windows.Forms.Button();
            this.tMux_Data = new System.Windows.Forms.Label();
            this.cbGangSelect = new System.Windows.Forms.ComboBox();
            this.tabInputDriver = new System.Windows.Forms.TabPage();
            this.bOffsetCal = new System.Windows.Forms.Button();
            this.bOffsetRegCal = new System.Windows.Forms.Button();
            this.cbDriver_Extend_Lux = new System.Windows.Forms.CheckBox();
            this.tDriver_Gain = new System.Windows.Forms.Label();
            this.cbDriver_Autogain = new System.Windows.Forms.CheckBox();
            this.tDriver_Lux_Extended = new System.Windows.Forms.Label();
            this.tProx_Saturate = new System.Windows.Forms.Label();
            this.tProx_Saturate_Count = new System.Windows.Forms.Label();
            this.l_tProx_Saturate_Count = new System.Windows.Forms.Label();
            this.bCellDemoInit = new System.Windows.Forms.Button();
            this.tProx_Detect_Release = new System.Windows.Forms.Label();
            this.tLux_Increase_Decrease = new System.Windows.Forms.Label();
            this.tProx_Int_Count = new System.Windows.Forms.Label();
            this.l_tProx_Int_Count = new System.Windows.Forms.Label();
            this.tALS_Int_Count = new System.Windows.Forms.Label();
            this.l_tALS_Int_Count = new System.Windows.Forms.Label();
            this.tabInputLuxEq = new System.Windows.Forms.TabPage();
            this.cbIRR = new System.Windows.Forms.CheckBox();
            this.nCalcMsg = new System.Windows.Forms.Label();
            this.labD_Lux = new System.Windows.Forms.Label();
            this.labelILM = new System.Windows.Forms.Label();
            this.labelFLM = new System.Windows.Forms.Label();
            this.nLuxEq_AGAINx = new System.Windows.Forms.TextBox();
            this.nLuxEq_ATIMEms = new System.Windows.Forms.TextBox();
            this.bLuxEq_Reset = new System.Windows.Forms.Button();
            this.bLuxEq_Set = new System.Windows.Forms.Button();
            this.bLuxEq_Calculate = new System.Windows.Forms.Button();
            this.tLuxEq_CoefD = new System.Windows.Forms.TextBox();
            this.tLuxEq_CoefC = new System.Windows.Forms.TextBox();
            this.tLuxEq_CoefB = new System.Windows.Forms.TextBox();
            this.tLuxEq_DGF = new System.Windows.Forms.TextBox();
            this.l_tLuxEq_CoefC = new System.Windows.Forms.Label();
            this.l_tLuxEq_CoefD = new System.Windows.Forms.Label();
            this.l_tLuxEq_CoefB = new System.Windows.Forms.Label();
            this.l_tLuxEq_DGF = new System.Windows.Forms.Label();
            this.l_nLuxEq_ATIMEms = new System.Windows.Forms.Label();
            this.l_nLuxEq_AGAINx = new System.Windows.Forms.Label();
            this.labelRatio = new System.Windows.Forms.Label();
            this.nLED_Ratio = new System.Windows.Forms.Label();
            this.nLEI_Ratio = new System.Windows.Forms.Label();
            this.nLEF_Ratio = new System.Windows.Forms.Label();
            this.bDimmedEnable = new System.Windows.Forms.Button();
            this.bLuxEq_DimmedLux = new System.Windows.Forms.Button();
            this.bLuxEq_IncandLux = new System.Windows.Forms.Button();
            this.bLuxEq_FluorLux = new System.Windows.Forms.Button();
            this.bLuxEq_DimmedSet = new System.Windows.Forms.Button();
            this.bLuxEq_IncandSet = new System.Windows.Forms.Button();
            this.bLuxEq_FluorSet = new System.Windows.Forms.Button();
            this.tD_C1DATA = new System.Windows.Forms.TextBox();
            this.tI_C1DATA = new System.Windows.Forms.TextBox();
            this.labelC1DATA = new System.Windows.Forms.Label();
            this.labelC0DATA = new System.Windows.Forms.Label();
            this.nDimmedTitle = new System.Windows.Forms.Label();
            this.Lux = new System.Windows.Forms.Label();
            this.tF_Lux = new System.Windows.Forms.TextBox();
            this.tF_C1DATA = new System.Windows.Forms.TextBox();
            this.tD_C0DATA = new System.Windows.Forms.TextBox();
            this.tI_C0DATA = new System.Windows.Forms.TextBox();
            this.tF_C0DATA = new System.Windows.Forms.TextBox();
            this.tD_Lux = new System.Windows.Forms.TextBox();
            this.labelIORB = new System.Windows.Forms.Label();
            this.labelFOrLED = new System.Windows.Forms.Label();
            this.tI_Lux = new System.Windows.Forms.TextBox();
            this.tabInputsTest = new System.Windows.Forms.TabPage();
            this.tabInputTestTabControl = new System.Windows.Forms.TabControl();
            this.tabInputsTest_ALSTest = new System.Windows.Forms.TabPage();
            this.bAllGainLux = new System.Windows.Forms.Button();
            this.bAllStatesLux = new System.Windows.Forms.Button();
            this.nTestATime = new System.Windows.Forms.Label();
            this.nAllStatesLuxMeter = new System.Windows.Forms.Button();
            this.bBlinkTest = new System.Windows.Forms.Button();
            this.bAllStates = new System.Windows.Forms.Button();
            this.cbLightSource = new System.Windows.Forms.ComboBox();
            this.nRunning = new System.Windows.Forms.Label();
            this.bApertureTest = new System.Windows.Forms.Button();
            this.bLightBoxTest = new System.Windows.Forms.Button();
            this.l_cbLightSource = new System.Windows.Forms.Label();
            this.bLogLuxMeter = new System.Windows.Forms.Button();
            this.bPointLightTest = new System.Windows.Forms.Button();
            this.bCenterPoint = new System.Windows.Forms.Button();
            this.cbAttenuation = new System.Windows.Forms.ComboBox();
            this.nLuxMeter = new System.Windows.Forms.Label();
            this.nTestAGain = new System.Windows.Forms.Label();
            this.bAngularTest = new System.Windows.Forms.Button();
            this.l_cbAttenuation = new System.Windows.Forms.Label();
            this.tabInputsTest_ProxTest = new System.Windows.Forms.TabPage();
            this.bAllPulseTest = new System.Windows.Forms.Button();
            this.nProxTestText = new System.Windows.Forms.Label();
            this.bProxPowerTest = new System.Windows.Forms.Button();
            this.bProxPulseTest = new System.Windows.Forms.Button();
            this.bProxOffsetTest = new System.Windows.Forms.Button();
            this.bDistTest = new System.Windows.Forms.Button();
            this.gCaliper = new System.Windows.Forms.GroupBox();
            this.bStopCaliper = new System.Windows.Forms.Button();
            this.cbCaliperPortSelect = new System.Windows.Forms.ComboBox();
            this.bStartCaliper = new System.Windows.Forms.Button();
            this.nCaliper = new System.Windows.Forms.Label();
            this.tabInputsTest_LinAct = new System.Windows.Forms.TabPage();
            this.bLAStop = new System.Windows.Forms.Button();
            this.nLATestText = new System.Windows.Forms.Label();
            this.bLAAutoTest = new System.Windows.Forms.Button();
            this.txtProx_Test2 = new System.Windows.Forms.TextBox();
            this.bManualStep = new System.Windows.Forms.Button();
            this.txtProx_Test = new System.Windows.Forms.TextBox();
            this.tabInputLongDist = new System.Windows.Forms.TabPage();
            this.nProxCalText = new System.Windows.Forms.Label();
            this.cbProxOffsetCalSamples = new System.Windows.Forms.ComboBox();
            this.b8P_OffsetCal = new System.Windows.Forms.Button();
            this.b8P_OptimizeInit = new System.Windows.Forms.Button();
            this.bInputLongDist_SetStdev = new System.Windows.Forms.Button();
            this.bLD_OptimizeInit = new System.Windows.Forms.Button();
            this.lAccuracyBits = new System.Windows.Forms.Label();
            this.nFcnProxTrunc = new System.Windows.Forms.Label();
            this.cbProxTrunc = new System.Windows.Forms.ComboBox();
            this.nFcnMotionDetect = new System.Windows.Forms.Button();
            this.nOffsetCal = new System.Windows.Forms.Label();
            this.bLD_OffsetCal = new System.Windows.Forms.Button();
            this.cbProxPrefilterIIR = new System.Windows.Forms.CheckBox();
            this.cbProxPrefilterSamples = new System.Windows.Forms.ComboBox();
            this.cbProxPrefilterFIR = new System.Windows.Forms.CheckBox();
            this.l_nLuxEq_CPL = new System.Windows.Forms.Label();
            this.nLuxEq_CPL = new System.Windows.Forms.Label();
            this.l_nLuxEq_CalcLux = new System.Windows.Forms.Label();
            this.nLuxEq_CalcLux = new System.Windows.Forms.Label();
            this.l_nLuxEq_CalcLux2 = new System.Windows.Forms.Label();
            this.nLuxEq_CalcLux2 = new System.Windows.Forms.Label();
            this.l_nLuxEq_CalcLux1 = new System.Windows.Forms.Label();
            this.nLuxEq_CalcLux1 = new System.Windows.Forms.Label();
            this.labInputLabel = new System.Windows.Forms.Label();
            this.labOutputLabel = new System.Windows.Forms.Label();
            this.nPartName = new System.Windows.Forms.Label();
            this.nLogCount = new System.Windows.Forms.Label();
            this.bLog = new System.Windows.Forms.Button();
            this.nTimeSpan = new System.Windows.Forms.Label();
            this.tabOutputHisto = new System.Windows.Forms.TabPage();
            this.l_cbHistBuckets = new System.Windows.Forms.Label();
            this.cbHistBuckets = new System.Windows.Forms.ComboBox();
            this.l_nSampleCountHisto = new System.Windows.Forms.Label();
            this.nSampleCountHisto = new System.Windows.Forms.Label();
            this.bHistoProxEvent = new System.Windows.Forms.Button();
            this.bMode = new System.Windows.Forms.Button();
            this.bHistoClear = new System.Windows.Forms.Button();
            this.nHistoNumStdev = new System.Windows.Forms.Label();
            this.nHistoMaxMin = new System.Windows.Forms.Label();
            this.nHistoProx = new System.Windows.Forms.Label();
            this.nStdev = new System.Windows.Forms.Label();
            this.nHistoMax = new System.Windows.Forms.Label();
            this.nHistoMin = new System.Windows.Forms.Label();
            this.tabOutputFunctional = new System.Windows.Forms.TabPage();
            this.gOutFunctProx = new System.Windows.Forms.GroupBox();
            this.l_nFcnProxValue = new System.Windows.Forms.Label();
            this.l_nSampleCount = new System.Windows.Forms.Label();
            this.nFcnProxValue = new System.Windows.Forms.Label();
            this.nFcnProxAvg = new System.Windows.Forms.Label();
            this.nFcnStdev = new System.Windows.Forms.Label();
            this.nFcnProxDetect = new System.Windows.Forms.Button();
            this.nSampleCount = new System.Windows.Forms.Label();
            this.gOutFunctALS = new System.Windows.Forms.GroupBox();
            this.nFcnCustomLux = new System.Windows.Forms.Label();
            this.nFcnCustomLuxValue = new System.Windows.Forms.Label();
            this.l_tGA = new System.Windows.Forms.Label();
            this.bBacklight = new System.Windows.Forms.Button();
            this.nFcnLUX2 = new System.Windows.Forms.Label();
            this.nFcnSaturation = new System.Windows.Forms.Label();
            this.nFcnLUX1 = new System.Windows.Forms.Label();
            this.txtFcnChR = new System.Windows.Forms.Label();
            this.nFcnChRValue = new System.Windows.Forms.Label();
            this.txtFcnChC = new System.Windows.Forms.Label();
            this.l_nFcnLUX1 = new System.Windows.Forms.Label();
            this.nFcnIR_Clear = new System.Windows.Forms.Label();
            this.l_nFcnIR_Clear = new System.Windows.Forms.Label();
            this.nFcnChCValue = new System.Windows.Forms.Label();
            this.tabOutputRegister = new System.Windows.Forms.TabPage();
            this.gInterrupt = new System.Windows.Forms.GroupBox();
            this.bRegCtlClearProxInt = new System.Windows.Forms.Button();
            this.bRegCtlClearBothInt = new System.Windows.Forms.Button();
            this.tPINT = new System.Windows.Forms.Label();
            this.bRegCtlClearALSInt = new System.Windows.Forms.Button();
            this.tAINT = new System.Windows.Forms.Label();
            this.tRegID = new System.Windows.Forms.TextBox();
            this.lID = new System.Windows.Forms.Label();
            this.gRegOutALS = new System.Windows.Forms.GroupBox();
            this.tRegC1DATAH = new System.Windows.Forms.TextBox();
            this.tRegC1DATAL = new System.Windows.Forms.TextBox();
            this.l_C1DATA = new System.Windows.Forms.Label();
            this.nRegIRDATA = new System.Windows.Forms.Label();
            this.tRegC0DATAH = new System.Windows.Forms.TextBox();
            this.nRegCDATA = new System.Windows.Forms.Label();
            this.tRegC0DATAL = new System.Windows.Forms.TextBox();
            this.l_C0DATA = new System.Windows.Forms.Label();
            this.gStatus = new System.Windows.Forms.GroupBox();
            this.tProx_Saturated = new System.Windows.Forms.Label();
            this.tProx_Valid = new System.Windows.Forms.Label();
            this.tRegStatus = new System.Windows.Forms.TextBox();
            this.tALS_Valid = new System.Windows.Forms.Label();
            this.l_tRegStatus = new System.Windows.Forms.Label();
            this.gRegOutProx = new System.Windows.Forms.GroupBox();
            this.tRegPDATAH = new System.Windows.Forms.TextBox();
            this.tPDATA = new System.Windows.Forms.Label();
            this.nRegPDATA = new System.Windows.Forms.Label();
            this.tRegPDATA = new System.Windows.Forms.TextBox();
            this.tabOutputs = new System.Windows.Forms.TabControl();
            this.tabOutputPlot = new System.Windows.Forms.TabPage();
            this.nPressStartToBegin = new System.Windows.Forms.Label();
            this.cbClearScale = new System.Windows.Forms.ComboBox();
            this.cbIRScale = new System.Windows.Forms.ComboBox();
            this.cbProxScale = new System.Windows.Forms.ComboBox();
            this.cbLuxScale = new System.Windows.Forms.ComboBox();
            this.tabOutputOpticalSwitch8 = new System.Windows.Forms.TabPage();
            this.cbOpticalSwitchAlgorithm = new System.Windows.Forms.ComboBox();
            this.cb_OpSw_Add29 = new System.Windows.Forms.CheckBox();
            this.Switch7 = new System.Windows.Forms.Button();
            this.Switch6 = new System.Windows.Forms.Button();
            this.Switch5 = new System.Windows.Forms.Button();
            this.Switch4 = new System.Windows.Forms.Button();
            this.Switch3 = new System.Windows.Forms.Button();
            this.Switch2 = new System.Windows.Forms.Button();
            this.nProx7 = new System.Windows.Forms.Label();
            this.Switch1 = new System.Windows.Forms.Button();
            this.ProxTrackBar7 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar6 = new System.Windows.Forms.TrackBar();
            this.Switch0 = new System.Windows.Forms.Button();
            this.ProxTrackBar5 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar0 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar4 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar3 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar2 = new System.Windows.Forms.TrackBar();
            this.ProxTrackBar1 = new System.Windows.Forms.TrackBar();
            this.bInit_OpSw_All = new System.Windows.Forms.Button();
            this.nProx6 = new System.Windows.Forms.Label();
            this.nProx5 = new System.Windows.Forms.Label();
            this.nProx4 = new System.Windows.Forms.Label();
            this.nProx3 = new System.Windows.Forms.Label();
            this.nProx2 = new System.Windows.Forms.Label();
            this.nProx1 = new System.Windows.Forms.Label();
            this.nProx0 = new System.Windows.Forms.Label();
            this.lProxTitle = new System.Windows.Forms.Label();
            this.bDisable_OpSw_All = new System.Windows.Forms.Button();
            this.tabOutputLuxEqPlot = new System.Windows.Forms.TabPage();
            this.l_nLuxEq_Ratio = new System.Windows.Forms.Label();
            this.nLuxEq_Ratio = new System.Windows.Forms.Label();
            this.l_nLuxEq_IRF = new System.Windows.Forms.Label();
            this.nLuxEq_IRF = new System.Windows.Forms.Label();
            this.l_nLuxEq_C1DATA = new System.Windows.Forms.Label();
            this.l_nLuxEq_C0DATA = new System.Windows.Forms.Label();
            this.nLuxEq_C0DATA = new System.Windows.Forms.Label();
            this.nLuxEq_C1DATA = new System.Windows.Forms.Label();
            this.nLuxEqSaturation = new System.Windows.Forms.Label();
            this.tabOutputGesture4 = new System.Windows.Forms.TabPage();
            this.bClearText = new System.Windows.Forms.Button();
            this.nGesText = new System.Windows.Forms.RichTextBox();
            this.pbGesture_Canvas = new System.Windows.Forms.PictureBox();
            this.nGProx7 = new System.Windows.Forms.Label();
            this.nGProx6 = new System.Windows.Forms.Label();
            this.nGProx1 = new System.Windows.Forms.Label();
            this.cbGestureAlgorithm = new System.Windows.Forms.ComboBox();
            this.cb_Gesture_Add29 = new System.Windows.Forms.CheckBox();
            this.GtrackBar6 = new System.Windows.Forms.TrackBar();
            this.GtrackBar7 = new System.Windows.Forms.TrackBar();
            this.GtrackBar1 = new System.Windows.Forms.TrackBar();
            this.bInit_Gesture_All = new System.Windows.Forms.Button();
            this.bDisable_Gesture_All = new System.Windows.Forms.Button();
            this.tabOutputTrack = new System.Windows.Forms.TabPage();
            this.pbTrack_Canvas = new System.Windows.Forms.PictureBox();
            this.l_nAvgLux = new System.Windows.Forms.Label();
            this.l_nElevation = new System.Windows.Forms.Label();
            this.l_nAzimuth = new System.Windows.Forms.Label();
            this.nAvgLux = new System.Windows.Forms.Label();
            this.nElevation = new System.Windows.Forms.Label();
            this.nAzimuth = new System.Windows.Forms.Label();
            this.nLux7 = new System.Windows.Forms.Label();
            this.nLux0 = new System.Windows.Forms.Label();
            this.nLux1 = new System.Windows.Forms.Label();
            this.nLux2 = new System.Windows.Forms.Label();
            this.nLux3 = new System.Windows.Forms.Label();
            this.nLux4 = new System.Windows.Forms.Label();
            this.nLux5 = new System.Windows.Forms.Label();
            this.nLux6 = new System.Windows.Forms.Label();
            this.tabOutputBlkHair = new System.Windows.Forms.TabPage();
            this.gOutFunctProx1 = new System.Windows.Forms.GroupBox();
            this.lPOffsetcal_Cal = new System.Windows.Forms.Label();
            this.lPOffsetcal_Open = new System.Windows.Forms.Label();
            this.btnBlkHairCal = new System.Windows.Forms.Button();
            this.l_nRegProxOffset1 = new System.Windows.Forms.Label();
            this.l_nFcnProxValue1 = new System.Windows.Forms.Label();
            this.l_nSampleCount1 = new System.Windows.Forms.Label();
            this.nFcnProxValue1 = new System.Windows.Forms.Label();
            this.nFcnProxAvg1 = new System.Windows.Forms.Label();
            this.nFcnStdev1 = new System.Windows.Forms.Label();
            this.nFcnProxDetect2 = new System.Windows.Forms.Button();
            this.nSampleCount1 = new System.Windows.Forms.Label();
            this.bClearLog = new System.Windows.Forms.Button();
            this.bLED = new System.Windows.Forms.Button();
            this.nComments = new System.Windows.Forms.TextBox();
            this.nData = new System.Windows.Forms.TextBox();
            this.nTargetInterval = new System.Windows.Forms.Label();
            this.labelTotalInterval = new System.Windows.Forms.Label();
            this.nActualInterval = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.bStartStopLog = new System.Windows.Forms.Button();
            this.l_nLogCount = new System.Windows.Forms.Label();
            this.l_nTimeSpan = new System.Windows.Forms.Label();
            this.nErrorMsg = new System.Windows.Forms.Label();
            this.bPause = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbLogSamples = new melbeLix.draderexNumericComboBox();
            this.tGA = new melbeLix.draderexNumericTextBox();
            this.tabInputsRegister.SuspendLayout();
            this.tabInputsRegisterControl.SuspendLayout();
            this.gWTIME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegWTIME)).BeginInit();
            this.gEnable.SuspendLayout();
            this.gConfig.SuspendLayout();
            this.tabInputsRegisterALS.SuspendLayout();
            this.gALSControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAGAIN)).BeginInit();
            this.gATime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegATIME)).BeginInit();
            this.tabInputsRegisterALSInt.SuspendLayout();
            this.gAPERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAPERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAILTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegAIHTL)).BeginInit();
            this.tabInputsRegisterProximity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegProxOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPULSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPTIME)).BeginInit();
            this.gProxControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegProxGainR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDIODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPDRIVE)).BeginInit();
            this.tabInputsRegisterProxInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPIHTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPILTL)).BeginInit();
            this.gPPERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nRegPPERS)).BeginInit();
            this.tabInputs.SuspendLayout();
            this.tabInputRegister.SuspendLayout();
            this.tabInputFunctional.SuspendLayout();
            this.gFunctProxSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldrProxDetect)).BeginInit();
            this.fraWTIME.SuspendLayout();
            this.gFunctALSSensor.SuspendLayout();
            this.gbGang.SuspendLayout();
            this.tabInputDriver.SuspendLayout();
            this.tabInputLuxEq.SuspendLayout();
            this.tabInputsTest.SuspendLayout();
            this.tabInputTestTabControl.SuspendLayout();
            this.tabInputsTest_ALSTest.SuspendLayout();
            this.tabInputsTest_ProxTest.SuspendLayout();
            this.gCaliper.SuspendLayout();
            this.tabInputsTest_LinAct.SuspendLayout();
            this.tabInputLongDist.SuspendLayout();
            this.tabOutputHisto.SuspendLayout();
            this.tabOutputFunctional.SuspendLayout();
            this.gOutFunctProx.SuspendLayout();
            this.gOutFunctALS.SuspendLayout();
            this.tabOutputRegister.SuspendLayout();
            this.gInterrupt.SuspendLayout();
            this.gRegOutALS.SuspendLayout();
            this.gStatus.SuspendLayout();
            this.gRegOutProx.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tabOutputPlot.SuspendLayout();
            this.tabOutputOpticalSwitch8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrackBar1)).BeginInit();
            this.tabOutputLuxEqPlot.SuspendLayout();
            this.tabOutputGesture4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGesture_Canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GtrackBar1)).BeginInit();
            this.tabOutputTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTrack_Canvas)).BeginInit();
            this.tabOutputBlkHair.SuspendLayout();
            this.gOutFunctProx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabInputsRegister
            // 
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterControl);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALS);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterALSInt);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterProximity);
            this.tabInputsRegister.Controls.Add(this.tabInputsRegisterProxInt);
            this.tabInputsRegister.Location = new System.Drawing.Point(6, 6);
            this.tabInputsRegister.Name = "tabInputsRegister";
            this.tabInputsRegister.SelectedIndex = 0;
            this.tabInputsRegister.Size = new System.Drawing.Size(382, 213);
            this.tabInputsRegister.TabIndex = 263;
            this.tabInputsRegister.SelectedIndexChanged += new System.EventHandler(this.tabInputsChanged);
            // 
            // tabInputsRegisterControl
            // 
            this.tabInputsRegisterControl.Controls.Add(this.gWTIME);
            this.tabInputsRegisterControl.Controls.Add(this.nRegWTIME_ms);
            this.tabInputsRegisterControl.Controls.Add(this.tRegWTIME_ms);
            this.tabInputsRegisterControl.Controls.Add(this.tRegReadRaw);
            this.tabInputsRegisterControl.Controls.Add(this.bRegReadRaw);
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
            // gWTIME
            // 
            this.gWTIME.Controls.Add(this.lWTimeTitle);
            this.gWTIME.Controls.Add(this.nRegWTIME);
            this.gWTIME.Location = new System.Drawing.Point(7, 68);
            this.gWTIME.Name = "gWTIME";
            this.gWTIME.Size = new System.Drawing.Size(177, 37);
            this.gWTIME.TabIndex = 287;
            this.gWTIME.TabStop = false;
            // 
            // lWTimeTitle
            // 
            this.lWTimeTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lWTimeTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lWTimeTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lWTimeTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lWTimeTitle.Location = new System.Drawing.Point(5, 11);
            this.lWTimeTitle.Name = "lWTimeTitle";
            this.lWTimeTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lWTimeTitle.Size = new System.Drawing.Size(100, 21);
            this.lWTimeTitle.TabIndex = 225;
            this.lWTimeTitle.Text = "WTIME (0x03)";
            this.lWTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nRegWTIME
            // 
            this.nRegWTIME.Hexadecimal = true;
            this.nRegWTIME.Location = new System.Drawing.Point(117, 12);
            this.nRegWTIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nRegWTIME.Name = "nRegWTIME";
            this.nRegWTIME.Size = new System.Drawing.Size(50, 20);
            this.nRegWTIME.TabIndex = 227;
            this.nRegWTIME.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nRegWTIME.ValueChanged += new System.EventHandler(this.nRegWTIME_ValueChanged);
            // 
            // nRegWTIME_ms
            // 
            this.nRegWTIME_ms.DropDownHeight = 130;
            this.nRegWTIME_ms.FormattingEnabled = true;
            this.nRegWTIME_ms.IntegralHeight = false;
            this.nRegWTIME_ms.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "700"});
            this.nRegWTIME_ms.Location = new System.Drawing.Point(196, 80);
            this.nRegWTIME_ms.Name = "nRegWTIME_ms";
            this.nRegWTIME_ms.Size = new System.Drawing.Size(74, 21);
            this.nRegWTIME_ms.TabIndex = 286;
            this.nRegWTIME_ms.SelectedIndexChanged += new System.EventHandler(this.nRegWTIME_ms_SelectedIndexChanged);
            // 
            // tRegWTIME_ms
            // 
            this.tRegWTIME_ms.BackColor = System.Drawing.SystemColors.Control;
            this.tRegWTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
            this.tRegWTIME_ms.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tRegWTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tRegWTIME_ms.Location = new System.Drawing.Point(280, 81);
            this.tRegWTIME_ms.Name = "tRegWTIME_ms";
            this.tRegWTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tRegWTIME_ms.Size = new System.Drawing.Size(79, 20);
            this.tRegWTIME_ms.TabIndex = 285;
            this.tRegWTIME_ms.Text = "2.72 ms";
            this.tRegWTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tRegReadRaw
            // 
            this.tRegReadRaw.AutoSize = true;
            this.tRegReadRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tRegReadRaw.Location = new System.Drawing.Point(68, 150);
            this.tRegReadRaw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tRegReadRaw.Name = "tRegReadRaw";
            this.tRegReadRaw.Size = new System.Drawing.Size(13, 13);
            this.tRegReadRaw.TabIndex = 284;
            this.tRegReadRaw.Text = "0";
            this.tRegReadRaw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bRegReadRaw
            // 
            this.bRegReadRaw.Location = new System.Drawing.Point(6, 144);
            this.bRegReadRaw.Name = "bRegReadRaw";
            this.bRegReadRaw.Size = new System.Drawing.Size(55, 37);
            this.bRegReadRaw.TabIndex = 246;
            this.bRegReadRaw.Text = "Read Raw";
            this.bRegReadRaw.UseVisualStyleBackColor = true;
            this.bRegReadRaw.Click += new System.EventHandler(this.bRegReadRaw_Click);
            // 
            // gEnable
            // 
            this.gEnable.Controls.Add(this.nRegSAI);
            this.gEnable.Controls.Add(this.nRegPON);
            this.gEnable.Controls.Add(this.nRegAEN);
            this.gEnable.Controls.Add(this.nRegEnable);
            this.gEnable.Controls.Add(this.lEnableTitle);
            this.gEnable.Controls.Add(this.nRegPEN);
            this.gEnable.Controls.Add(this.nRegPIEN);
            this.gEnable.Controls.Add(this.nRegWEN);
            this.gEnable.Controls.Add(this.nRegAIEN);
            this.gEnable.Location = new System.Drawing.Point(6, 6);
            this.gEnable.Name = "gEnable";
            this.gEnable.Size = new System.Drawing.Size(360, 59);
            this.gEnable.TabIndex = 223;
            this.gEnable.TabStop = false;
            // 
            // nRegSAI
            // 
            this.nRegSAI.AutoSize = true;
            this.nRegSAI.Location = new System.Drawing.Point(125, 12);
            this.nRegSAI.Name = "nRegSAI";
            this.nRegSAI.Size = new System.Drawing.Size(43, 17);
            this.nRegSAI.TabIndex = 233;
            this.nRegSAI.Text = "SAI";
            this.nRegSAI.UseVisualStyleBackColor = true;
            this.nRegSAI.CheckedChanged += new System.EventHandler(this.nRegSAI_CheckedChanged);
            // 
            // nRegPON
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
            this.nRegPON.CheckedChanged += new System.EventHandler(this.nPON_CheckedChanged);
            // 
            // nRegAEN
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
            this.nRegAEN.CheckedChanged += new System.EventHandler(this.nAEN_CheckedChanged);
            // 
            // nRegEnable
            // 
            this.nRegEnable.DropDownHeight = 135;
            this.nRegEnable.FormattingEnabled = true;
            this.nRegEnable.IntegralHeight = false;
            this.nRegEnable.Items.AddRange(new object[] {
            "All Off",
            "All On"});
            this.nRegEnable.Location = new System.Drawing.Point(280, 12);
            this.nRegEnable.Name = "nRegEnable";
            this.nRegEnable.Size = new System.Drawing.Size(74, 21);
            this.nRegEnable.TabIndex = 232;
            this.nRegEnable.Text = "All Off";
            this.nRegEnable.SelectedIndexChanged += new System.EventHandler(this.nEnable_SelectedIndexChanged);
            // 
            // lEnableTitle
            // 
            this.lEnableTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lEnableTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lEnableTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lEnableTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lEnableTitle.Location = new System.Drawing.Point(2, 12);
            this.lEnableTitle.Name = "lEnableTitle";
            this.lEnableTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lEnableTitle.Size = new System.Drawing.Size(104, 21);
            this.lEnableTitle.TabIndex = 221;
            this.lEnableTitle.Text = "Enable (0x00)";
            this.lEnableTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nRegPEN
            // 
            this.nRegPEN.AutoSize = true;
            this.nRegPEN.Checked = true;
            this.nRegPEN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nRegPEN.Location = new System.Drawing.Point(185, 40);
            this.nRegPEN.Name = "nRegPEN";
            this.nRegPEN.Size = new System.Drawing.Size(48, 17);
            this.nRegPEN.TabIndex = 208;
            this.nRegPEN.Text = "PEN";
            this.nRegPEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nRegPEN.UseVisualStyleBackColor = true;
            this.nRegPEN.CheckedChanged += new System.EventHandler(this.nPEN_CheckedChanged);
            // 
            // nRegPIEN
            // 
            this.nRegPIEN.AutoSize = true;
            this.nRegPIEN.Location = new System.Drawing.Point(4, 40);
            this.nRegPIEN.Name = "nRegPIEN";
            this.nRegPIEN.Size = new System.Drawing.Size(51, 17);
            this.nRegPIEN.TabIndex = 163;
            this.nRegPIEN.Text = "PIEN";
            this.nRegPIEN.UseVisualStyleBackColor = true;
            this.nRegPIEN.CheckedChanged += new System.EventHandler(this.nPIEN_CheckedChanged);
            // 
            // nRegWEN
            // 
            this.nRegWEN.AutoSize = true;
            this.nRegWEN.Location = new System.Drawing.Point(125, 40);
            this.nRegWEN.Name = "nRegWEN";
            this.nRegWEN.Size = new System.Drawing.Size(52, 17);
            this.nRegWEN.TabIndex = 207;
            this.nRegWEN.Text = "WEN";
            this.nRegWEN.UseVisualStyleBackColor = true;
            this.nRegWEN.CheckedChanged += new System.EventHandler(this.nWEN_CheckedChanged);
            // 
            // nRegAIEN
            // 
            this.nRegAIEN.AutoSize = true;
            this.nRegAIEN.Location = new System.Drawing.Point(65, 40);
            this.nRegAIEN.Name = "nRegAIEN";
            this.nRegAIEN.Size = new System.Drawing.Size(51, 17);
            this.nRegAIEN.TabIndex = 206;
            this.nRegAIEN.Text = "AIEN";
            this.nRegAIEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nRegAIEN.UseVisualStyleBackColor = true;
            this.nRegAIEN.CheckedChanged += new System.EventHandler(this.nAIEN_CheckedChanged);
            // 
            // gConfig
            // 
            this.gConfig.Controls.Add(this.nRegWLONG);
            this.gConfig.Controls.Add(this.nConfigTitle);
            this.gConfig.Location = new System.Drawing.Point(8, 107);
            this.gConfig.Name = "gConfig";
            this.gConfig.Size = new System.Drawing.Size(233, 33);
            this.gConfig.TabIndex = 245;
            this.gConfig.TabStop = false;
            // 
            // nRegWLONG
            // 
            this.nRegWLONG.AutoSize = true;
            this.nRegWLONG.Location = new System.Drawing.Point(139, 10);
            this.nRegWLONG.Name = "nRegWLONG";
            this.nRegWLONG.Size = new System.Drawing.Size(88, 17);
            this.nRegWLONG.TabIndex = 246;
            this.nRegWLONG.Text = "WLONG (b1)";
            this.nRegWLONG.UseVisualStyleBackColor = true;
            this.nRegWLONG.CheckedChanged += new System.EventHandler(this.nRegWLONG_CheckedChanged);
            // 
            // nConfigTitle
            // 
            this.nConfigTitle.BackColor = System.Drawing.SystemColors.Control;
            this.nConfigTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.nConfigTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.nConfigTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nConfigTitle.Location = new System.Drawing.Point(4, 8);
            this.nConfigTitle.Name = "nConfigTitle";
            this.nConfigTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nConfigTitle.Size = new System.Drawing.Size(100, 21);
            this.nConfigTitle.TabIndex = 225;
            this.nConfigTitle.Text = "CONFIG (0x0D)";
            this.nConfigTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabInputsRegisterALS
            // 
            this.tabInputsRegisterALS.Controls.Add(this.cbRegALS_AGL);
            this.tabInputsRegisterALS.Controls.Add(this.nRegAGAIN_X);
            this.tabInputsRegisterALS.Controls.Add(this.gALSControl);
            this.tabInputsRegisterALS.Controls.Add(this.gATime);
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
            // cbRegALS_AGL
            // 
            this.cbRegALS_AGL.AutoSize = true;
            this.errorProvider1.SetIconAlignment(this.cbRegALS_AGL, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cbRegALS_AGL.Location = new System.Drawing.Point(202, 86);
            this.cbRegALS_AGL.Name = "cbRegALS_AGL";
            this.cbRegALS_AGL.Size = new System.Drawing.Size(137, 17);
            this.cbRegALS_AGL.TabIndex = 279;
            this.cbRegALS_AGL.Text = "AGL (ALS Gain Normal)";
            this.cbRegALS_AGL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRegALS_AGL.UseVisualStyleBackColor = true;
            this.cbRegALS_AGL.CheckedChanged += new System.EventHandler(this.cbRegALS_AGL_CheckedChanged);
            // 
            // nRegAGAIN_X
            // 
            this.nRegAGAIN_X.DropDownHeight = 130;
            this.nRegAGAIN_X.FormattingEnabled = true;
            this.nRegAGAIN_X.IntegralHeight = false;
            this.nRegAGAIN_X.Items.AddRange(new object[] {
            "1",
            "8",
            "16",
            "120"});
            this.nRegAGAIN_X.Location = new System.Drawing.Point(202, 113);
            this.nRegAGAIN_X.Name = "nRegAGAIN_X";
            this.nRegAGAIN_X.Size = new System.Drawing.Size(74, 21);
            this.nRegAGAIN_X.TabIndex = 250;
            this.nRegAGAIN_X.SelectedIndexChanged += new System.EventHandler(this.nAGainX_SelectedIndexChanged);
            // 
            // gALSControl
            // 
            this.gALSControl.Controls.Add(this.nRegAGAIN);
            this.gALSControl.Controls.Add(this.l_nRegAGAIN);
            this.gALSControl.Controls.Add(this.lControlTitle);
            this.gALSControl.Location = new System.Drawing.Point(10, 77);
            this.gALSControl.Name = "gALSControl";
            this.gALSControl.Size = new System.Drawing.Size(177, 67);
            this.gALSControl.TabIndex = 248;
            this.gALSControl.TabStop = false;
            // 
            // nRegAGAIN
            // 
            this.nRegAGAIN.Hexadecimal = true;
            this.nRegAGAIN.Location = new System.Drawing.Point(117, 37);
            this.nRegAGAIN.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nRegAGAIN.Name = "nRegAGAIN";
            this.nRegAGAIN.Size = new System.Drawing.Size(48, 20);
            this.nRegAGAIN.TabIndex = 253;
            this.nRegAGAIN.ValueChanged += new System.EventHandler(this.nAGAIN_ValueChanged);
            // 
            // l_nRegAGAIN
            // 
            this.l_nRegAGAIN.BackColor = System.Drawing.SystemColors.Control;
            this.l_nRegAGAIN.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nRegAGAIN.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_nRegAGAIN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nRegAGAIN.Location = new System.Drawing.Point(7, 37);
            this.l_nRegAGAIN.Name = "l_nRegAGAIN";
            this.l_nRegAGAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nRegAGAIN.Size = new System.Drawing.Size(98, 21);
            this.l_nRegAGAIN.TabIndex = 252;
            this.l_nRegAGAIN.Text = "AGAIN (1:0)";
            this.l_nRegAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lControlTitle
            // 
            this.lControlTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lControlTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lControlTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lControlTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lControlTitle.Location = new System.Drawing.Point(5, 11);
            this.lControlTitle.Name = "lControlTitle";
            this.lControlTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lControlTitle.Size = new System.Drawing.Size(129, 21);
            this.lControlTitle.TabIndex = 254;
            this.lControlTitle.Text = "CONTROL (0x0F)";
            this.lControlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gATime
            // 
            this.gATime.Controls.Add(this.lATimeTitle);
            this.gATime.Controls.Add(this.nRegATIME);
            this.gATime.Location = new System.Drawing.Point(10, 8);
            this.gATime.Name = "gATime";
            this.gATime.Size = new System.Drawing.Size(177, 37);
            this.gATime.TabIndex = 224;
            this.gATime.TabStop = false;
            // 
            // lATimeTitle
            // 
            this.lATimeTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lATimeTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lATimeTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lATimeTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lATimeTitle.Location = new System.Drawing.Point(5, 10);
            this.lATimeTitle.Name = "lATimeTitle";
            this.lATimeTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lATimeTitle.Size = new System.Drawing.Size(100, 21);
            this.lATimeTitle.TabIndex = 225;
            this.lATimeTitle.Text = "ATIME (0x01)";
            this.lATimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nRegATIME
            // 
            this.nRegATIME.Hexadecimal = true;
            this.nRegATIME.Location = new System.Drawing.Point(118, 12);
            this.nRegATIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nRegATIME.Name = "nRegATIME";
            this.nRegATIME.Size = new System.Drawing.Size(50, 20);
            this.nRegATIME.TabIndex = 222;
            this.nRegATIME.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nRegATIME.ValueChanged += new System.EventHandler(this.nATIME_Reg_ValueChanged);
            // 
            // nRegATIME_ms
            // 
            this.nRegATIME_ms.DropDownHeight = 135;
            this.nRegATIME_ms.FormattingEnabled = true;
            this.nRegATIME_ms.IntegralHeight = false;
            this.nRegATIME_ms.Items.AddRange(new object[] {
            "2.72",
            "5.5",
            "11",
            "25",
            "50",
            "100",
            "200",
            "400",
            "700"});
            this.nRegATIME_ms.Location = new System.Drawing.Point(202, 18);
            this.nRegATIME_ms.Name = "nRegATIME_ms";
            this.nRegATIME_ms.Size = new System.Drawing.Size(74, 21);
            this.nRegATIME_ms.TabIndex = 174;
            this.nRegATIME_ms.SelectedIndexChanged += new System.EventHandler(this.nRegATIME_ms_SelectedIndexChanged);
            // 
            // tRegATIME_ms
            // 
            this.tRegATIME_ms.BackColor = System.Drawing.SystemColors.Control;
            this.tRegATIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
            this.tRegATIME_ms.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tRegATIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tRegATIME_ms.Location = new System.Drawing.Point(285, 22);
            this.tRegATIME_ms.Name = "tRegATIME_ms";
            this.tRegATIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tRegATIME_ms.Size = new System.Drawing.Size(82, 18);
            this.tRegATIME_ms.TabIndex = 173;
            this.tRegATIME_ms.Text = "2.72 ms";
            this.tRegATIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tReg_ALS_GAIN
            // 
            this.tReg_ALS_GAIN.BackColor = System.Drawing.Color.Transparent;
            this.tReg_ALS_GAIN.Cursor = System.Windows.Forms.Cursors.Default;
            this.tReg_ALS_GAIN.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tReg_ALS_GAIN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tReg_ALS_GAIN.Location = new System.Drawing.Point(305, 113);
            this.tReg_ALS_GAIN.Name = "tReg_ALS_GAIN";
            this.tReg_ALS_GAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tReg_ALS_GAIN.Size = new System.Drawing.Size(61, 17);
            this.tReg_ALS_GAIN.TabIndex = 249;
            this.tReg_ALS_GAIN.Text = "1 X";
            this.tReg_ALS_GAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabInputsRegisterALSInt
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
            // gAPERS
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
            // nRegAPERS
            // 
            this.nRegAPERS.Hexadecimal = true;
            this.nRegAPERS.Location = new System.Drawing.Point(100, 18);
            this.nRegAPERS.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nRegAPERS.Name = "nRegAPERS";
            this.nRegAPERS.Size = new System.Drawing.Size(48, 20);
            this.nRegAPERS.TabIndex = 7;
            this.nRegAPERS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nRegAPERS.ValueChanged += new System.EventHandler(this.nRegAPERS_ValueChanged);
            // 
            // l_nRegAPERS
            // 
            this.l_nRegAPERS.AutoSize = true;
            this.l_nRegAPERS.Location = new System.Drawing.Point(16, 21);
            this.l_nRegAPERS.Name = "l_nRegAPERS";
            this.l_nRegAPERS.Size = new System.Drawing.Size(64, 13);
            this.l_nRegAPERS.TabIndex = 6;
            this.l_nRegAPERS.Text = "APERS(3:0)";
            // 
            // l_nRegAILTH
            // 
            this.l_nRegAILTH.BackColor = System.Drawing.SystemColors.Control;
            this.l_nRegAILTH.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_nRegAILTH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.l_nRegAILTH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.l_nRegAILTH.Location = new System.Drawing.Point(14, 11);
            this.l_nRegAILTH.Name = "l_nRegAILTH";
            this.l_nRegAILTH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_nRegAILTH.Size = new System.Drawing.Size(94, 21);
            this.l_nRegAILTH.TabIndex = 302;
            this.l_nRegAILTH.Text = "AILTH (0x05)";
            this.l_nRegAILTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nRegAILTH
            // 
            this.nRegAILTH.Hexadecimal = true;
            this.nRegAILTH.Location = new System.Drawing.Point(109, 12);
            this.nRegAILTH.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nRegAILTH.Name = "nRegAILTH";
            this.nRegAILTH.Size = new System.Drawing.Size(48, 20);
            this.nRegAILTH.TabIndex = 303;
            this.nRegAILTH.ValueChanged += new System.EventHandler(this.nRegAILTH_ValueChanged);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
