/*
 * Creates the form's controls, nests them into tabs and group boxes, and wires their event
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Layout is suspended for every container before configuring; the Part2–Part7 calls at the
        /// end continue the same setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new System.Windows.Forms.Timer(components);
            tabInputsRegister = new System.Windows.Forms.TabControl();
            tabInputsRegisterControl = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            cbFASTCLK = new System.Windows.Forms.CheckBox();
            cbPOSET2X = new System.Windows.Forms.CheckBox();
            nRegWLONG = new System.Windows.Forms.CheckBox();
            cbPLEDBY = new System.Windows.Forms.CheckBox();
            cbPDIRECT = new System.Windows.Forms.CheckBox();
            cbP13pF = new System.Windows.Forms.CheckBox();
            cbP5pF = new System.Windows.Forms.CheckBox();
            cbLEDALS = new System.Windows.Forms.CheckBox();
            gWTIME = new System.Windows.Forms.GroupBox();
            nRegWTIME_ms = new System.Windows.Forms.ComboBox();
            tRegWTIME_ms = new System.Windows.Forms.Label();
            nRegWTIME = new System.Windows.Forms.NumericUpDown();
            gbControlEnables = new System.Windows.Forms.GroupBox();
            chRegPBIEN = new System.Windows.Forms.CheckBox();
            chRegPBEN = new System.Windows.Forms.CheckBox();
            nRegSAI = new System.Windows.Forms.CheckBox();
            nRegPON = new System.Windows.Forms.CheckBox();
            nRegAEN = new System.Windows.Forms.CheckBox();
            nRegEnable = new System.Windows.Forms.ComboBox();
            nRegPEN = new System.Windows.Forms.CheckBox();
            nRegPIEN = new System.Windows.Forms.CheckBox();
            nRegWEN = new System.Windows.Forms.CheckBox();
            nRegAIEN = new System.Windows.Forms.CheckBox();
            tabInputsRegisterALS = new System.Windows.Forms.TabPage();
            nRegAGAIN_X = new System.Windows.Forms.ComboBox();
            gbALSControl = new System.Windows.Forms.GroupBox();
            nRegAGAIN = new System.Windows.Forms.NumericUpDown();
            l_nRegAGAIN = new System.Windows.Forms.Label();
            labControlTitle = new System.Windows.Forms.Label();
            gbATIME = new System.Windows.Forms.GroupBox();
            l_nRegATIME = new System.Windows.Forms.Label();
            nRegATIME = new System.Windows.Forms.NumericUpDown();
            nRegATIME_ms = new System.Windows.Forms.ComboBox();
            tRegATIME_ms = new System.Windows.Forms.Label();
            tAGAIN = new System.Windows.Forms.Label();
            tabInputsRegisterALSInt = new System.Windows.Forms.TabPage();
            gbAPERS = new System.Windows.Forms.GroupBox();
            nRegAPERS = new System.Windows.Forms.NumericUpDown();
            l_nRegAPERS = new System.Windows.Forms.Label();
            l_nRegAILTH = new System.Windows.Forms.Label();
            nRegAILTH = new System.Windows.Forms.NumericUpDown();
            l_nRegAILTL = new System.Windows.Forms.Label();
            nRegAILTL = new System.Windows.Forms.NumericUpDown();
            nRegAIHTH = new System.Windows.Forms.NumericUpDown();
            l_nRegAIHTH = new System.Windows.Forms.Label();
            l_nRegAIHTL = new System.Windows.Forms.Label();
            nRegAIHTL = new System.Windows.Forms.NumericUpDown();
            tAILT = new System.Windows.Forms.Label();
            bALS_T20 = new System.Windows.Forms.Button();
            tAIHT = new System.Windows.Forms.Label();
            tabInputsRegisterProximity = new System.Windows.Forms.TabPage();
            gbPOffset = new System.Windows.Forms.GroupBox();
            nRegPOFFSET = new System.Windows.Forms.NumericUpDown();
            chSatDet = new System.Windows.Forms.CheckBox();
            gbProxControl = new System.Windows.Forms.GroupBox();
            pRegProxGain = new System.Windows.Forms.Panel();
            nRegPGAIN = new System.Windows.Forms.NumericUpDown();
            l_nRegPGAIN = new System.Windows.Forms.Label();
            pRegProxDiode = new System.Windows.Forms.Panel();
            tRegPDIODE = new System.Windows.Forms.Label();
            labRegPDIODE = new System.Windows.Forms.Label();
            nRegPDIODE = new System.Windows.Forms.NumericUpDown();
            l_nRegPDRIVE = new System.Windows.Forms.Label();
            nRegPDRIVE = new System.Windows.Forms.NumericUpDown();
            tRegPDRIVE_mA = new System.Windows.Forms.Label();
            gbPTIME = new System.Windows.Forms.GroupBox();
            tRegPTIME_ms = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            nRegPTIME = new System.Windows.Forms.NumericUpDown();
            gbPPULSE = new System.Windows.Forms.GroupBox();
            nRegPPULSE_X = new System.Windows.Forms.ComboBox();
            nRegPPULSE_us = new System.Windows.Forms.Label();
            nRegPPULSE = new System.Windows.Forms.NumericUpDown();
            label21 = new System.Windows.Forms.Label();
            tabInputsRegisterProxInt = new System.Windows.Forms.TabPage();
            l_nRegPILTH = new System.Windows.Forms.Label();
            l_nRegPILTL = new System.Windows.Forms.Label();
            l_nRegPIHTH = new System.Windows.Forms.Label();
            nRegPIHTL = new System.Windows.Forms.NumericUpDown();
            nRegPIHTH = new System.Windows.Forms.NumericUpDown();
            nRegPILTH = new System.Windows.Forms.NumericUpDown();
            nRegPILTL = new System.Windows.Forms.NumericUpDown();
            l_nRegPIHTL = new System.Windows.Forms.Label();
            gbPPERS = new System.Windows.Forms.GroupBox();
            nRegPPERS = new System.Windows.Forms.NumericUpDown();
            l_nRegPPERS = new System.Windows.Forms.Label();
            tPILT = new System.Windows.Forms.Label();
            bProx_T20 = new System.Windows.Forms.Button();
            tPIHT = new System.Windows.Forms.Label();
            tabInputsRegisterIRBeam = new System.Windows.Forms.TabPage();
            tabInputsRAM = new System.Windows.Forms.TabPage();
            tabInputReg_draderex = new System.Windows.Forms.TabPage();
            gbAUX = new System.Windows.Forms.GroupBox();
            cbAuxPG2x = new System.Windows.Forms.CheckBox();
            cbAuxPSIEN = new System.Windows.Forms.CheckBox();
            cbAuxASIEN = new System.Windows.Forms.CheckBox();
            cbAuxLEDB = new System.Windows.Forms.CheckBox();
            cbAuxAGL = new System.Windows.Forms.CheckBox();
            cbAuxTemp = new System.Windows.Forms.CheckBox();
            cbAuxALS2X = new System.Windows.Forms.CheckBox();
            cbAuxGAIN2X = new System.Windows.Forms.CheckBox();
            nReadMultipleLength_draderex = new System.Windows.Forms.NumericUpDown();
            tReadMultiple_draderex = new System.Windows.Forms.Label();
            bReadMultiple_draderex = new System.Windows.Forms.Button();
            cbBitWrite_Enable = new System.Windows.Forms.CheckBox();
            bams_Reg_Write = new System.Windows.Forms.Button();
            labC4descr = new System.Windows.Forms.Label();
            labC3descr = new System.Windows.Forms.Label();
            labC2descr = new System.Windows.Forms.Label();
            l_nams_Register = new System.Windows.Forms.Label();
            nams_Register = new System.Windows.Forms.NumericUpDown();
            cbams_BIT1 = new System.Windows.Forms.CheckBox();
            cbams_BIT7 = new System.Windows.Forms.CheckBox();
            cbams_BIT6 = new System.Windows.Forms.CheckBox();
            cbams_BIT5 = new System.Windows.Forms.CheckBox();
            cbams_BIT0 = new System.Windows.Forms.CheckBox();
            cbams_BIT4 = new System.Windows.Forms.CheckBox();
            cbams_BIT2 = new System.Windows.Forms.CheckBox();
            cbams_BIT3 = new System.Windows.Forms.CheckBox();
            tamsReg = new System.Windows.Forms.Label();
            tRegReadRaw = new System.Windows.Forms.Label();
            bRegReadRaw = new System.Windows.Forms.Button();
            Tabs = new System.Windows.Forms.TabControl();
            tabInputRegister = new System.Windows.Forms.TabPage();
            tabInputFunctional = new System.Windows.Forms.TabPage();
            bClear_or_IR = new System.Windows.Forms.Button();
            cbClr_IR = new System.Windows.Forms.CheckBox();
            pLuxDGF = new System.Windows.Forms.Panel();
            tFcnDGF = new System.Windows.Forms.TextBox();
            l_tFcnDGF = new System.Windows.Forms.Label();
            gFunctProxSensor = new System.Windows.Forms.GroupBox();
            l_nFncPROXTime = new System.Windows.Forms.Label();
            lProxDetectThresh = new System.Windows.Forms.Label();
            lProxReleaseThresh = new System.Windows.Forms.Label();
            nFcnProxDiode = new System.Windows.Forms.ComboBox();
            cbStdevSelect = new System.Windows.Forms.ComboBox();
            bFcnPowerDown = new System.Windows.Forms.Button();
            bFcnPowerUp = new System.Windows.Forms.Button();
            cbProxPrefilterFIR = new System.Windows.Forms.CheckBox();
            nFcnProxSet = new System.Windows.Forms.Button();
            tProxDetectThresh = new System.Windows.Forms.Label();
            tProxReleaseThresh = new System.Windows.Forms.Label();
            cbProxPrefilterSamples = new System.Windows.Forms.ComboBox();
            cbProxPrefilterIIR = new System.Windows.Forms.CheckBox();
            cbTestProxSamples = new System.Windows.Forms.ComboBox();
            l_cbTestProxSamples = new System.Windows.Forms.Label();
            sldrProxRelease = new System.Windows.Forms.TrackBar();
            nFcnProxTime = new System.Windows.Forms.Label();
            sldrProxDetect = new System.Windows.Forms.TrackBar();
            nFcnProxPower = new System.Windows.Forms.ComboBox();
            fraWTIME = new System.Windows.Forms.GroupBox();
            cbWLONG = new System.Windows.Forms.CheckBox();
            l_nFcnWaitTime = new System.Windows.Forms.Label();
            nFcnWaitTime = new System.Windows.Forms.ComboBox();
            nFcnWTime = new System.Windows.Forms.Label();
            gFunctALSSensor = new System.Windows.Forms.GroupBox();
            cbAutoGain = new System.Windows.Forms.CheckBox();
            nFcnALSTime = new System.Windows.Forms.ComboBox();
            l_nFcnALSGain = new System.Windows.Forms.Label();
            nFcnALSGain = new System.Windows.Forms.ComboBox();
            l_nFcnALSTime = new System.Windows.Forms.Label();
            nFcnATime = new System.Windows.Forms.Label();
            tabInputLuxMatrix = new System.Windows.Forms.TabPage();
            bLuxCoefSave = new System.Windows.Forms.Button();
            bLuxCoefLoad = new System.Windows.Forms.Button();
            bSaveNewLuxCoef = new System.Windows.Forms.Button();
            bLoadNewLuxCoef = new System.Windows.Forms.Button();
            bDB_LED = new System.Windows.Forms.Button();
            bCalc_Transform_Set = new System.Windows.Forms.Button();
            nLuxMat_pR = new System.Windows.Forms.Label();
            nLuxMat_pG = new System.Windows.Forms.Label();
            nLuxMat_pB = new System.Windows.Forms.Label();
            labelPct = new System.Windows.Forms.Label();
            nLuxMat_Ratio = new System.Windows.Forms.Label();
            labelRatio = new System.Windows.Forms.Label();
            nLuxMat_tR = new System.Windows.Forms.Label();
            nLuxMat_tG = new System.Windows.Forms.Label();
            nLuxMat_tB = new System.Windows.Forms.Label();
            labelEqualSign = new System.Windows.Forms.Label();
            labelMultiplySign = new System.Windows.Forms.Label();
            nLuxMat_iR = new System.Windows.Forms.Label();
            nLuxMat_iG = new System.Windows.Forms.Label();
            nLuxMat_iB = new System.Windows.Forms.Label();
            labelIR = new System.Windows.Forms.Label();
            nLuxMat_RGBC_IR = new System.Windows.Forms.Label();
            labelTransformed = new System.Windows.Forms.Label();
            tbBCoef_G = new System.Windows.Forms.TextBox();
            labelRaw_IR = new System.Windows.Forms.Label();
            nLuxMat_rR = new System.Windows.Forms.Label();
            nLuxMat_rG = new System.Windows.Forms.Label();
            nLuxMat_rB = new System.Windows.Forms.Label();
            labelRaw = new System.Windows.Forms.Label();
            nLuxMat_rC = new System.Windows.Forms.Label();
            tbBCoef_B = new System.Windows.Forms.TextBox();
            tbGCoef_B = new System.Windows.Forms.TextBox();
            tbRCoef_B = new System.Windows.Forms.TextBox();
            tbGCoef_G = new System.Windows.Forms.TextBox();
            tbRCoef_G = new System.Windows.Forms.TextBox();
            tbBCoef_R = new System.Windows.Forms.TextBox();
            tbGCoef_R = new System.Windows.Forms.TextBox();
            tbRCoef_R = new System.Windows.Forms.TextBox();
            gbColorTemp = new System.Windows.Forms.GroupBox();
            tLuxMat_BR_Thresh = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tLuxMat_CCT_CoefB2 = new System.Windows.Forms.TextBox();
            tLuxMat_CCT_CoefA2 = new System.Windows.Forms.TextBox();
            nLuxMat_CT = new System.Windows.Forms.Label();
            bCalc_CCTEq_Set = new System.Windows.Forms.Button();
            tLuxMat_CCT_CoefB1 = new System.Windows.Forms.TextBox();
            tLuxMat_CCT_CoefA1 = new System.Windows.Forms.TextBox();
            l_tLuxMat_CCT_CoefB = new System.Windows.Forms.Label();
            l_tLuxMat_CCT_CoefA = new System.Windows.Forms.Label();
            labelSaturation = new System.Windows.Forms.Label();
            nLuxMat_Sat = new System.Windows.Forms.Label();
            gbDGF = new System.Windows.Forms.GroupBox();
            l_tLuxMat_DGF = new System.Windows.Forms.Label();
            bCalc_LuxEq_Set = new System.Windows.Forms.Button();
            nLuxMat_Lux = new System.Windows.Forms.Label();
            tLuxMat_DGF = new System.Windows.Forms.TextBox();
            tabInputTest = new System.Windows.Forms.TabPage();
            tabsInputTest = new System.Windows.Forms.TabControl();
            tabALSTest = new System.Windows.Forms.TabPage();
            cbSquareSize = new System.Windows.Forms.ComboBox();
            cbSpotSize = new System.Windows.Forms.ComboBox();
            bLightBoxTest = new System.Windows.Forms.Button();
            nAllStates = new System.Windows.Forms.Button();
            bApertureTest = new System.Windows.Forms.Button();
            bCenterPoint = new System.Windows.Forms.Button();
            bBlinkTest = new System.Windows.Forms.Button();
            nRunning = new System.Windows.Forms.Label();
            bPointLightTest = new System.Windows.Forms.Button();
            bAngularTest = new System.Windows.Forms.Button();
            cbLightSource = new System.Windows.Forms.ComboBox();
            bLogLuxMeter = new System.Windows.Forms.Button();
            nTestAGain = new System.Windows.Forms.Label();
            l_cbAttenuation = new System.Windows.Forms.Label();
            l_cbLightSource = new System.Windows.Forms.Label();
            nLuxMeter = new System.Windows.Forms.Label();
            nTestATime = new System.Windows.Forms.Label();
            cbAttenuation = new System.Windows.Forms.ComboBox();
            tabProxTest = new System.Windows.Forms.TabPage();
            bAllPulseTest = new System.Windows.Forms.Button();
            bProxPowerTest = new System.Windows.Forms.Button();
            bProxPulseTest = new System.Windows.Forms.Button();
            nCaliper = new System.Windows.Forms.Label();
            bDistTest = new System.Windows.Forms.Button();
            nProxTestText = new System.Windows.Forms.Label();
            bStartCaliper2 = new System.Windows.Forms.Button();
            tabEEPROM = new System.Windows.Forms.TabPage();
            bClearAll = new System.Windows.Forms.Button();
            bClearPasswords = new System.Windows.Forms.Button();
            tDevicePasswords = new System.Windows.Forms.Label();
            bRead_EEPROM = new System.Windows.Forms.Button();
            tabInputsLinAct = new System.Windows.Forms.TabPage();
            bLAStop = new System.Windows.Forms.Button();
            txtProx_Test = new System.Windows.Forms.TextBox();
            txtProx_Test2 = new System.Windows.Forms.TextBox();
            nLATestText = new System.Windows.Forms.Label();
            bLAAutoTest = new System.Windows.Forms.Button();
            bManualStep = new System.Windows.Forms.Button();
            tabInputsScanner = new System.Windows.Forms.TabPage();
            tScannerHoldoffTime_ms = new System.Windows.Forms.TextBox();
            lScannerHoldoff_ms = new System.Windows.Forms.Label();
            tScannerNumberOfTrials = new System.Windows.Forms.TextBox();
            lScannerSucessRatePercentage = new System.Windows.Forms.Label();
            lScannerPercentPass = new System.Windows.Forms.Label();
            lScannerNumberOfTrials = new System.Windows.Forms.Label();
            bScannerRunTrials = new System.Windows.Forms.Button();
            cScannerRandomBarcode = new System.Windows.Forms.CheckBox();
            lScannerTimeToRecieveResult = new System.Windows.Forms.Label();
            bScannerAbortIRbeam = new System.Windows.Forms.Button();
            lScannerResult = new System.Windows.Forms.Label();
            lScannerRecieveTimelabel = new System.Windows.Forms.Label();
            bScannerQuestionMark = new System.Windows.Forms.Button();
            lScannerSelectPort = new System.Windows.Forms.Label();
            cbScannerBarCodeComPort = new System.Windows.Forms.ComboBox();
            lScannerResultType = new System.Windows.Forms.Label();
            tScannerResult = new System.Windows.Forms.TextBox();
            lScannerBarcodeDigits = new System.Windows.Forms.Label();
            tScannerUPCADigits = new System.Windows.Forms.TextBox();
            cScannerISQZL = new System.Windows.Forms.CheckBox();
            cScannerSLEW = new System.Windows.Forms.CheckBox();
            lScannerPDRIVE = new System.Windows.Forms.Label();
            tScannerPDRIVE = new System.Windows.Forms.TextBox();
            lScannerIPOFF = new System.Windows.Forms.Label();
            tScannerIPOFF = new System.Windows.Forms.TextBox();
            lScannerIPNL = new System.Windows.Forms.Label();
            tScannerIPNL = new System.Windows.Forms.TextBox();
            lScannerISOFF = new System.Windows.Forms.Label();
            tScannerISOFF = new System.Windows.Forms.TextBox();
            lScannerISNL = new System.Windows.Forms.Label();
            tScannerISNL = new System.Windows.Forms.TextBox();
            lScannerISQZT = new System.Windows.Forms.Label();
            tScannerISQZT = new System.Windows.Forms.TextBox();
            cScannerIIEN = new System.Windows.Forms.CheckBox();
            lScanner_IBT = new System.Windows.Forms.Label();
            tScannerIBT = new System.Windows.Forms.TextBox();
            bScanner_RunSingle = new System.Windows.Forms.Button();
            tabInputNano = new System.Windows.Forms.TabPage();
            l_cbTestA_Last = new System.Windows.Forms.Label();
            cbTestA_Last = new System.Windows.Forms.ComboBox();
            l_cbTestA_First = new System.Windows.Forms.Label();
            cbTestA_First = new System.Windows.Forms.ComboBox();
            nTestA_Running = new System.Windows.Forms.Label();
            bTestA_Start = new System.Windows.Forms.Button();
            l_cbTestA_Samples = new System.Windows.Forms.Label();
            cbTestA_Samples = new System.Windows.Forms.ComboBox();
            nTestA_Data = new System.Windows.Forms.Label();
            l_cbNanoStructure = new System.Windows.Forms.Label();
            l_cbNanoFunction = new System.Windows.Forms.Label();
            cbNanoStructure = new System.Windows.Forms.ComboBox();
            cbNanoFunction = new System.Windows.Forms.ComboBox();
            cbTestA_B0 = new System.Windows.Forms.CheckBox();
            cbTestA_B1 = new System.Windows.Forms.CheckBox();
            cbTestA_B2 = new System.Windows.Forms.CheckBox();
            cbTestA_B3 = new System.Windows.Forms.CheckBox();
            cbTestA_B4 = new System.Windows.Forms.CheckBox();
            cbTestA_B5 = new System.Windows.Forms.CheckBox();
            cbTestA_B6 = new System.Windows.Forms.CheckBox();
            cbTestA_B7 = new System.Windows.Forms.CheckBox();
            tabInputScript = new System.Windows.Forms.TabPage();
            bClearScript = new System.Windows.Forms.Button();
            rtbScript = new System.Windows.Forms.RichTextBox();
            bRunScript = new System.Windows.Forms.Button();
            cbRemoveComments = new System.Windows.Forms.CheckBox();
            bOpenScriptFile = new System.Windows.Forms.Button();
            tabPage1 = new System.Windows.Forms.TabPage();
            lSplashDescription = new System.Windows.Forms.Label();
            lSplashDevName = new System.Windows.Forms.Label();
            tabSolvilixTest = new System.Windows.Forms.TabPage();
            bSample1000 = new System.Windows.Forms.Button();
            bProx2Clear = new System.Windows.Forms.Button();
            bLED_On1 = new System.Windows.Forms.Button();
            labInputLabel = new System.Windows.Forms.Label();
            labOutputLabel = new System.Windows.Forms.Label();
            nPartName = new System.Windows.Forms.Label();
            nLogCount = new System.Windows.Forms.Label();
            bLog = new System.Windows.Forms.Button();
            nTimeSpan = new System.Windows.Forms.Label();
            cbLogSamples = new System.Windows.Forms.ComboBox();
            bClearLog = new System.Windows.Forms.Button();
            bLED = new System.Windows.Forms.Button();
            nComments = new System.Windows.Forms.TextBox();
            nTargetInterval = new System.Windows.Forms.Label();
            labelTotalInterval = new System.Windows.Forms.Label();
            nActualInterval = new System.Windows.Forms.Label();
            bStartStopLog = new System.Windows.Forms.Button();
            nData = new System.Windows.Forms.TextBox();
            timer2 = new System.Windows.Forms.Timer(components);
            l_nTimeSpan = new System.Windows.Forms.Label();
            l_nLogCount = new System.Windows.Forms.Label();
            nErrorMsg = new System.Windows.Forms.Label();
            tRegReadRaw0 = new System.Windows.Forms.Label();
            bRegReadRaw0 = new System.Windows.Forms.Button();
            cbPoll_draderex = new System.Windows.Forms.CheckBox();
            cbStop_Poll = new System.Windows.Forms.CheckBox();
            timer3 = new System.Windows.Forms.Timer(components);
            timer_solvilix = new System.Windows.Forms.Timer(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tabOutputDemo = new System.Windows.Forms.TabPage();
            lMeterLabel = new System.Windows.Forms.Label();
            lDevName = new System.Windows.Forms.Label();
            lLuxDiff = new System.Windows.Forms.Label();
            lCTDiff = new System.Windows.Forms.Label();
            lMeterCT = new System.Windows.Forms.Label();
            lMeterLux = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            panDetect = new System.Windows.Forms.Panel();
            labDetect = new System.Windows.Forms.Label();
            pbProxAvg = new System.Windows.Forms.ProgressBar();
            lDemoProx = new System.Windows.Forms.Label();
            lDemoCCT = new System.Windows.Forms.Label();
            lDemoLux = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            tabOutputLightType = new System.Windows.Forms.TabPage();
            labLT_Saturated = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            labelRatioToClear = new System.Windows.Forms.Label();
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            l_nLT_IR = new System.Windows.Forms.Label();
            nLT_IR = new System.Windows.Forms.Label();
            lLightType = new System.Windows.Forms.Label();
            l_lLightType = new System.Windows.Forms.Label();
            nLT_IR_C = new System.Windows.Forms.Label();
            l_nLT_CCT = new System.Windows.Forms.Label();
            nLT_CCT = new System.Windows.Forms.Label();
            l_nLTClear = new System.Windows.Forms.Label();
            l_nLTRed = new System.Windows.Forms.Label();
            l_nLTGreen = new System.Windows.Forms.Label();
            l_nLTBlue = new System.Windows.Forms.Label();
            nLTClear = new System.Windows.Forms.Label();
            nRedToClear = new System.Windows.Forms.Label();
            lGreenToClear = new System.Windows.Forms.Label();
            lBlueToClear = new System.Windows.Forms.Label();
            nLTRed = new System.Windows.Forms.Label();
            nLTGreen = new System.Windows.Forms.Label();
            nLTBlue = new System.Windows.Forms.Label();
            labelRawCount = new System.Windows.Forms.Label();
            tabOutputScript = new System.Windows.Forms.TabPage();
            nClearRamValue = new System.Windows.Forms.NumericUpDown();
            bScriptOutClearRAM = new System.Windows.Forms.Button();
            bScriptOutReadRAM = new System.Windows.Forms.Button();
            bClearScriptLog = new System.Windows.Forms.Button();
            cbScriptLogWrites = new System.Windows.Forms.CheckBox();
            rtbScriptLog = new System.Windows.Forms.RichTextBox();
            bSaveScriptLog = new System.Windows.Forms.Button();
            tabDriver = new System.Windows.Forms.TabPage();
            cbDriver_Extend_Lux = new System.Windows.Forms.CheckBox();
            tDriver_Gain = new System.Windows.Forms.Label();
            cbDriver_Autogain = new System.Windows.Forms.CheckBox();
            tDriver_Lux_Extended = new System.Windows.Forms.Label();
            nDriver_Red_IRF = new System.Windows.Forms.Label();
            nDriver_Green_IRF = new System.Windows.Forms.Label();
            nDriver_Blue_IRF = new System.Windows.Forms.Label();
            tProx_Saturate = new System.Windows.Forms.Label();
            tProx_Saturate_Count = new System.Windows.Forms.Label();
            l_tProx_Saturate_Count = new System.Windows.Forms.Label();
            bCellDemoInit = new System.Windows.Forms.Button();
            tProx_Detect_Release = new System.Windows.Forms.Label();
            tLux_Increase_Decrease = new System.Windows.Forms.Label();
            tProx_Int_Count = new System.Windows.Forms.Label();
            l_tProx_Int_Count = new System.Windows.Forms.Label();
            tALS_Int_Count = new System.Windows.Forms.Label();
            l_tALS_Int_Count = new System.Windows.Forms.Label();
            tabOutputHSV = new System.Windows.Forms.TabPage();
            pbHSV_Plot_Canvas = new System.Windows.Forms.PictureBox();
            bHSV_HueColor = new System.Windows.Forms.Button();
            tabOutputPlot = new System.Windows.Forms.TabPage();
            nPressStartToBegin = new System.Windows.Forms.Label();
            cbClearScale = new System.Windows.Forms.ComboBox();
            cbRGBScale = new System.Windows.Forms.ComboBox();
            cbProxScale = new System.Windows.Forms.ComboBox();
            cbLuxScale = new System.Windows.Forms.ComboBox();
            tabOutputHisto = new System.Windows.Forms.TabPage();
            label36 = new System.Windows.Forms.Label();
            nSampleCountHisto = new System.Windows.Forms.Label();
            l_cbHistBuckets = new System.Windows.Forms.Label();
            cbHistBuckets = new System.Windows.Forms.ComboBox();
            bHistoProxEvent = new System.Windows.Forms.Button();
            bMode = new System.Windows.Forms.Button();
            bHistoClear = new System.Windows.Forms.Button();
            nHistoNumStdev = new System.Windows.Forms.Label();
            nHistoMaxMin = new System.Windows.Forms.Label();
            nHistoProx = new System.Windows.Forms.Label();
            nStdev = new System.Windows.Forms.Label();
            nHistoMax = new System.Windows.Forms.Label();
            nHistoMin = new System.Windows.Forms.Label();
            tabOutputFunctional = new System.Windows.Forms.TabPage();
            gOutFunctProx = new System.Windows.Forms.GroupBox();
            nFcnMotionDetect = new System.Windows.Forms.Button();
            l_nSampleCount = new System.Windows.Forms.Label();
            labelRawProxCount = new System.Windows.Forms.Label();
            lAccuracyBits = new System.Windows.Forms.Label();
            nFcnProxTrunc = new System.Windows.Forms.Label();
            cbProxTrunc = new System.Windows.Forms.ComboBox();
            nSampleCount = new System.Windows.Forms.Label();
            nFcnProxValue = new System.Windows.Forms.Label();
            nFcnProxAvg = new System.Windows.Forms.Label();
            nFcnStdev = new System.Windows.Forms.Label();
            nFcnProxDetect = new System.Windows.Forms.Button();
            gbColorLux = new System.Windows.Forms.GroupBox();
            nFcnSaturation = new System.Windows.Forms.Label();
            nFcnSat = new System.Windows.Forms.Label();
            l_nFcnSat = new System.Windows.Forms.Label();
            nFcnRatio = new System.Windows.Forms.Label();
            l_nFcnRatio = new System.Windows.Forms.Label();
            nFcnCCT = new System.Windows.Forms.Label();
            l_nFcnLUX1 = new System.Windows.Forms.Label();
            l_nFcnCCT = new System.Windows.Forms.Label();
            nFcnLUX1 = new System.Windows.Forms.Label();
            btnLUX = new System.Windows.Forms.Button();
            gOutFunctALS = new System.Windows.Forms.GroupBox();
            nFcnChIR = new System.Windows.Forms.Label();
            txtFcnChIR = new System.Windows.Forms.Label();
            txtFcnBlue = new System.Windows.Forms.Label();
            txtFcnGreen = new System.Windows.Forms.Label();
            nFcnBlue = new System.Windows.Forms.Label();
            nFcnGreen = new System.Windows.Forms.Label();
            nFcnChRValue = new System.Windows.Forms.Label();
            txtFcnChR = new System.Windows.Forms.Label();
            txtFcnChC = new System.Windows.Forms.Label();
            nFcnChCValue = new System.Windows.Forms.Label();
            tabOutputRegister = new System.Windows.Forms.TabPage();
            gbInterrupt3790 = new System.Windows.Forms.GroupBox();
            bAIClear = new System.Windows.Forms.Button();
            bCIClear = new System.Windows.Forms.Button();
            bPIClear = new System.Windows.Forms.Button();
            bIForce = new System.Windows.Forms.Button();
            bIIClear = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tRegBDATAH = new System.Windows.Forms.TextBox();
            tRegBDATAL = new System.Windows.Forms.TextBox();
            l_tRegBDATA = new System.Windows.Forms.Label();
            nRegBDATA = new System.Windows.Forms.Label();
            tRegGDATAH = new System.Windows.Forms.TextBox();
            tRegGDATAL = new System.Windows.Forms.TextBox();
            l_tRegGDATA = new System.Windows.Forms.Label();
            nRegGDATA = new System.Windows.Forms.Label();
            tRegRDATAH = new System.Windows.Forms.TextBox();
            tRegRDATAL = new System.Windows.Forms.TextBox();
            l_tRegRDATA = new System.Windows.Forms.Label();
            nRegRDATA = new System.Windows.Forms.Label();
            tRegCDATAH = new System.Windows.Forms.TextBox();
            tRegCDATAL = new System.Windows.Forms.TextBox();
            nRegCDATA = new System.Windows.Forms.Label();
            l_tRegCDATA = new System.Windows.Forms.Label();
            tRegID = new System.Windows.Forms.TextBox();
            lID = new System.Windows.Forms.Label();
            gStatus = new System.Windows.Forms.GroupBox();
            tRegIStatus = new System.Windows.Forms.TextBox();
            tProx_Valid = new System.Windows.Forms.Label();
            l_tRegIStatus = new System.Windows.Forms.Label();
            tRegStatus = new System.Windows.Forms.TextBox();
            tALS_Valid = new System.Windows.Forms.Label();
            l_tRegStatus = new System.Windows.Forms.Label();
            gRegOutProx = new System.Windows.Forms.GroupBox();
            tRegPDATA = new System.Windows.Forms.TextBox();
            tPDATA = new System.Windows.Forms.Label();
            tRegPDATAH = new System.Windows.Forms.TextBox();
            nRegPDATA = new System.Windows.Forms.Label();
            tPDATAH = new System.Windows.Forms.Label();
            gInterrupt = new System.Windows.Forms.GroupBox();
            bRegCtlClearProxInt = new System.Windows.Forms.Button();
            bRegCtlClearBothInt = new System.Windows.Forms.Button();
            tPINT = new System.Windows.Forms.Label();
            bRegCtlClearALSInt = new System.Windows.Forms.Button();
            tAINT = new System.Windows.Forms.Label();
            tabOutput = new System.Windows.Forms.TabControl();
            lInternalOnly = new System.Windows.Forms.Label();
            tabInputsRegister.SuspendLayout();
            tabInputsRegisterControl.SuspendLayout();
            groupBox2.SuspendLayout();
            gWTIME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegWTIME)).BeginInit();
            gbControlEnables.SuspendLayout();
            tabInputsRegisterALS.SuspendLayout();
            gbALSControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegAGAIN)).BeginInit();
            gbATIME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegATIME)).BeginInit();
            tabInputsRegisterALSInt.SuspendLayout();
            gbAPERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegAPERS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAILTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAILTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAIHTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegAIHTL)).BeginInit();
            tabInputsRegisterProximity.SuspendLayout();
            gbPOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPOFFSET)).BeginInit();
            gbProxControl.SuspendLayout();
            pRegProxGain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPGAIN)).BeginInit();
            pRegProxDiode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPDIODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPDRIVE)).BeginInit();
            gbPTIME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPTIME)).BeginInit();
            gbPPULSE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPPULSE)).BeginInit();
            tabInputsRegisterProxInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPIHTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPIHTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPILTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRegPILTL)).BeginInit();
            gbPPERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nRegPPERS)).BeginInit();
            tabInputReg_draderex.SuspendLayout();
            gbAUX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nReadMultipleLength_draderex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nams_Register)).BeginInit();
            Tabs.SuspendLayout();
            tabInputRegister.SuspendLayout();
            tabInputFunctional.SuspendLayout();
            pLuxDGF.SuspendLayout();
            gFunctProxSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sldrProxRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sldrProxDetect)).BeginInit();
            fraWTIME.SuspendLayout();
            gFunctALSSensor.SuspendLayout();
            tabInputLuxMatrix.SuspendLayout();
            gbColorTemp.SuspendLayout();
            gbDGF.SuspendLayout();
            tabInputTest.SuspendLayout();
            tabsInputTest.SuspendLayout();
            tabALSTest.SuspendLayout();
            tabProxTest.SuspendLayout();
            tabEEPROM.SuspendLayout();
            tabInputsLinAct.SuspendLayout();
            tabInputsScanner.SuspendLayout();
            tabInputNano.SuspendLayout();
            tabInputScript.SuspendLayout();
            tabPage1.SuspendLayout();
            tabOutputDemo.SuspendLayout();
            panDetect.SuspendLayout();
            tabOutputLightType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            tabOutputScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nClearRamValue)).BeginInit();
            tabDriver.SuspendLayout();
            tabOutputHSV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbHSV_Plot_Canvas)).BeginInit();
            tabOutputPlot.SuspendLayout();
            tabOutputHisto.SuspendLayout();
            tabOutputFunctional.SuspendLayout();
            gOutFunctProx.SuspendLayout();
            gbColorLux.SuspendLayout();
            gOutFunctALS.SuspendLayout();
            tabOutputRegister.SuspendLayout();
            gbInterrupt3790.SuspendLayout();
            groupBox1.SuspendLayout();
            gStatus.SuspendLayout();
            gRegOutProx.SuspendLayout();
            gInterrupt.SuspendLayout();
            tabOutput.SuspendLayout();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // tabInputsRegister
            // 
            tabInputsRegister.Controls.Add(tabInputsRegisterControl);
            tabInputsRegister.Controls.Add(tabInputsRegisterALS);
            tabInputsRegister.Controls.Add(tabInputsRegisterALSInt);
            tabInputsRegister.Controls.Add(tabInputsRegisterProximity);
            tabInputsRegister.Controls.Add(tabInputsRegisterProxInt);
            tabInputsRegister.Controls.Add(tabInputsRegisterIRBeam);
            tabInputsRegister.Controls.Add(tabInputsRAM);
            tabInputsRegister.Controls.Add(tabInputReg_draderex);
            tabInputsRegister.Location = new System.Drawing.Point(5, 6);
            tabInputsRegister.Name = "tabInputsRegister";
            tabInputsRegister.SelectedIndex = 0;
            tabInputsRegister.Size = new System.Drawing.Size(382, 213);
            tabInputsRegister.TabIndex = 263;
            tabInputsRegister.SelectedIndexChanged += new System.EventHandler(tabInputsChanged);
            // 
            // tabInputsRegisterControl
            // 
            tabInputsRegisterControl.Controls.Add(groupBox2);
            tabInputsRegisterControl.Controls.Add(gWTIME);
            tabInputsRegisterControl.Controls.Add(gbControlEnables);
            tabInputsRegisterControl.Location = new System.Drawing.Point(4, 22);
            tabInputsRegisterControl.Name = "tabInputsRegisterControl";
            tabInputsRegisterControl.Padding = new System.Windows.Forms.Padding(3);
            tabInputsRegisterControl.Size = new System.Drawing.Size(374, 187);
            tabInputsRegisterControl.TabIndex = 0;
            tabInputsRegisterControl.Text = "Control";
            tabInputsRegisterControl.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cbFASTCLK);
            groupBox2.Controls.Add(cbPOSET2X);
            groupBox2.Controls.Add(nRegWLONG);
            groupBox2.Controls.Add(cbPLEDBY);
            groupBox2.Controls.Add(cbPDIRECT);
            groupBox2.Controls.Add(cbP13pF);
            groupBox2.Controls.Add(cbP5pF);
            groupBox2.Controls.Add(cbLEDALS);
            groupBox2.Location = new System.Drawing.Point(10, 119);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(358, 62);
            groupBox2.TabIndex = 296;
            groupBox2.TabStop = false;
            groupBox2.Text = "PCONFIG (0x8D)";
            groupBox2.Visible = false;
            // 
            // cbFASTCLK
            // 
            cbFASTCLK.AutoSize = true;
            cbFASTCLK.Location = new System.Drawing.Point(6, 18);
            cbFASTCLK.Name = "cbFASTCLK";
            cbFASTCLK.Size = new System.Drawing.Size(73, 17);
            cbFASTCLK.TabIndex = 244;
            cbFASTCLK.Text = "FASTCLK";
            cbFASTCLK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbFASTCLK.UseVisualStyleBackColor = true;
            cbFASTCLK.CheckedChanged += new System.EventHandler(cbFASTCLK_CheckedChanged);
            // 
            // cbPOSET2X
            // 
            cbPOSET2X.AutoSize = true;
            cbPOSET2X.Location = new System.Drawing.Point(89, 18);
            cbPOSET2X.Name = "cbPOSET2X";
            cbPOSET2X.Size = new System.Drawing.Size(75, 17);
            cbPOSET2X.TabIndex = 243;
            cbPOSET2X.Text = "POSET2X";
            cbPOSET2X.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbPOSET2X.UseVisualStyleBackColor = true;
            cbPOSET2X.CheckedChanged += new System.EventHandler(cbPOSET2X_CheckedChanged);
            // 
            // nRegWLONG
            // 
            nRegWLONG.AutoSize = true;
            nRegWLONG.Location = new System.Drawing.Point(174, 40);
            nRegWLONG.Name = "nRegWLONG";
            nRegWLONG.Size = new System.Drawing.Size(67, 17);
            nRegWLONG.TabIndex = 246;
            nRegWLONG.Text = "WLONG";
            nRegWLONG.UseVisualStyleBackColor = true;
            nRegWLONG.CheckedChanged += new System.EventHandler(nRegWLONG_CheckedChanged);
            // 
            // cbPLEDBY
            // 
            cbPLEDBY.AutoSize = true;
            cbPLEDBY.Location = new System.Drawing.Point(174, 18);
            cbPLEDBY.Name = "cbPLEDBY";
            cbPLEDBY.Size = new System.Drawing.Size(68, 17);
            cbPLEDBY.TabIndex = 242;
            cbPLEDBY.Text = "PLEDBY";
            cbPLEDBY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbPLEDBY.UseVisualStyleBackColor = true;
            cbPLEDBY.CheckedChanged += new System.EventHandler(cbPLEDBY_CheckedChanged);
            // 
            // cbPDIRECT
            // 
            cbPDIRECT.AutoSize = true;
            cbPDIRECT.Location = new System.Drawing.Point(268, 18);
            cbPDIRECT.Name = "cbPDIRECT";
            cbPDIRECT.Size = new System.Drawing.Size(73, 17);
            cbPDIRECT.TabIndex = 241;
            cbPDIRECT.Text = "PDIRECT";
            cbPDIRECT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbPDIRECT.UseVisualStyleBackColor = true;
            cbPDIRECT.CheckedChanged += new System.EventHandler(cbPDIRECT_CheckedChanged);
            // 
            // cbP13pF
            // 
            cbP13pF.AutoSize = true;
            cbP13pF.Location = new System.Drawing.Point(7, 40);
            cbP13pF.Name = "cbP13pF";
            cbP13pF.Size = new System.Drawing.Size(57, 17);
            cbP13pF.TabIndex = 240;
            cbP13pF.Text = "P13pF";
            cbP13pF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbP13pF.UseVisualStyleBackColor = true;
            cbP13pF.CheckedChanged += new System.EventHandler(cbP13pF_CheckedChanged);
            // 
            // cbP5pF
            // 
            cbP5pF.AutoSize = true;
            cbP5pF.Location = new System.Drawing.Point(89, 39);
            cbP5pF.Name = "cbP5pF";
            cbP5pF.Size = new System.Drawing.Size(51, 17);
            cbP5pF.TabIndex = 239;
            cbP5pF.Text = "P5pF";
            cbP5pF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbP5pF.UseVisualStyleBackColor = true;
            cbP5pF.CheckedChanged += new System.EventHandler(cbP5pF_CheckedChanged);
            // 
            // cbLEDALS
            // 
            cbLEDALS.AutoSize = true;
            cbLEDALS.Location = new System.Drawing.Point(268, 39);
            cbLEDALS.Name = "cbLEDALS";
            cbLEDALS.Size = new System.Drawing.Size(67, 17);
            cbLEDALS.TabIndex = 237;
            cbLEDALS.Text = "LEDALS";
            cbLEDALS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbLEDALS.UseVisualStyleBackColor = true;
            cbLEDALS.CheckedChanged += new System.EventHandler(cbLEDALS_CheckedChanged);
            // 
            // gWTIME
            // 
            gWTIME.Controls.Add(nRegWTIME_ms);
            gWTIME.Controls.Add(tRegWTIME_ms);
            gWTIME.Controls.Add(nRegWTIME);
            gWTIME.Location = new System.Drawing.Point(8, 65);
            gWTIME.Name = "gWTIME";
            gWTIME.Size = new System.Drawing.Size(206, 48);
            gWTIME.TabIndex = 294;
            gWTIME.TabStop = false;
            gWTIME.Text = "WTIME (0x83)";
            // 
            // nRegWTIME_ms
            // 
            nRegWTIME_ms.DropDownHeight = 130;
            nRegWTIME_ms.FormattingEnabled = true;
            nRegWTIME_ms.IntegralHeight = false;
            nRegWTIME_ms.Items.AddRange(new object[] { "2.7", "5", "10", "25", "50", "100", "200", "400", "691" });
            nRegWTIME_ms.Location = new System.Drawing.Point(72, 18);
            nRegWTIME_ms.Name = "nRegWTIME_ms";
            nRegWTIME_ms.Size = new System.Drawing.Size(74, 21);
            nRegWTIME_ms.TabIndex = 293;
            nRegWTIME_ms.SelectedIndexChanged += new System.EventHandler(nRegWTIME_ms_SelectedIndexChanged);
            // 
            // tRegWTIME_ms
            // 
            tRegWTIME_ms.BackColor = System.Drawing.Color.Transparent;
            tRegWTIME_ms.Cursor = System.Windows.Forms.Cursors.Default;
            tRegWTIME_ms.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tRegWTIME_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            tRegWTIME_ms.Location = new System.Drawing.Point(151, 21);
            tRegWTIME_ms.Name = "tRegWTIME_ms";
            tRegWTIME_ms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tRegWTIME_ms.Size = new System.Drawing.Size(48, 14);
            tRegWTIME_ms.TabIndex = 292;
            tRegWTIME_ms.Text = "2.7 ms";
            tRegWTIME_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nRegWTIME
            // 
            nRegWTIME.Hexadecimal = true;
            nRegWTIME.Location = new System.Drawing.Point(9, 19);
            nRegWTIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nRegWTIME.Name = "nRegWTIME";
            nRegWTIME.Size = new System.Drawing.Size(50, 20);
            nRegWTIME.TabIndex = 227;
            nRegWTIME.Value = new decimal(new int[] { 255, 0, 0, 0 });
            nRegWTIME.ValueChanged += new System.EventHandler(nRegWTIME_ValueChanged);
            // 
            // gbControlEnables
            // 
            gbControlEnables.Controls.Add(chRegPBIEN);
            gbControlEnables.Controls.Add(chRegPBEN);
            gbControlEnables.Controls.Add(nRegSAI);
            gbControlEnables.Controls.Add(nRegPON);
            gbControlEnables.Controls.Add(nRegAEN);
            gbControlEnables.Controls.Add(nRegEnable);
            gbControlEnables.Controls.Add(nRegPEN);
            gbControlEnables.Controls.Add(nRegPIEN);
            gbControlEnables.Controls.Add(nRegWEN);
            gbControlEnables.Controls.Add(nRegAIEN);
            gbControlEnables.Location = new System.Drawing.Point(6, 6);
            gbControlEnables.Name = "gbControlEnables";
            gbControlEnables.Size = new System.Drawing.Size(360, 57);
            gbControlEnables.TabIndex = 223;
            gbControlEnables.TabStop = false;
            gbControlEnables.Text = "Enable (0x80)";
            // 
            // chRegPBIEN
            // 
            chRegPBIEN.AutoSize = true;
            chRegPBIEN.Location = new System.Drawing.Point(4, 14);
            chRegPBIEN.Name = "chRegPBIEN";
            chRegPBIEN.Size = new System.Drawing.Size(58, 17);
            chRegPBIEN.TabIndex = 440;
            chRegPBIEN.Text = "PBIEN";
            chRegPBIEN.UseVisualStyleBackColor = true;
            // 
            // chRegPBEN
            // 
            chRegPBEN.AutoSize = true;
            chRegPBEN.Location = new System.Drawing.Point(125, 10);
            chRegPBEN.Name = "chRegPBEN";
            chRegPBEN.Size = new System.Drawing.Size(55, 17);
            chRegPBEN.TabIndex = 235;
            chRegPBEN.Text = "PBEN";
            chRegPBEN.UseVisualStyleBackColor = true;
            chRegPBEN.CheckedChanged += new System.EventHandler(nRegIRBEN_CheckedChanged);
            // 
            // nRegSAI
            // 
            nRegSAI.AutoSize = true;
            nRegSAI.Location = new System.Drawing.Point(186, 10);
            nRegSAI.Name = "nRegSAI";
            nRegSAI.Size = new System.Drawing.Size(43, 17);
            nRegSAI.TabIndex = 236;
            nRegSAI.Text = "SAI";
            nRegSAI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            nRegSAI.UseVisualStyleBackColor = true;
            nRegSAI.CheckedChanged += new System.EventHandler(nRegSAI_CheckedChanged);
            // 
            // nRegPON
            // 
            nRegPON.AutoSize = true;
            nRegPON.Location = new System.Drawing.Point(301, 35);
            nRegPON.Name = "nRegPON";
            nRegPON.Size = new System.Drawing.Size(49, 17);
            nRegPON.TabIndex = 210;
            nRegPON.Text = "PON";
            nRegPON.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            nRegPON.UseVisualStyleBackColor = true;
            nRegPON.CheckedChanged += new System.EventHandler(nPON_CheckedChanged);
            // 
            // nRegAEN
            // 
            nRegAEN.AutoSize = true;
            nRegAEN.Location = new System.Drawing.Point(244, 35);
            nRegAEN.Name = "nRegAEN";
            nRegAEN.Size = new System.Drawing.Size(48, 17);
            nRegAEN.TabIndex = 209;
            nRegAEN.Text = "AEN";
            nRegAEN.UseVisualStyleBackColor = true;
            nRegAEN.CheckedChanged += new System.EventHandler(nAEN_CheckedChanged);
            // 
            // nRegEnable
            // 
            nRegEnable.DropDownHeight = 135;
            nRegEnable.FormattingEnabled = true;
            nRegEnable.IntegralHeight = false;
            nRegEnable.Items.AddRange(new object[] { "All Off", "All On" });
            nRegEnable.Location = new System.Drawing.Point(280, 10);
            nRegEnable.Name = "nRegEnable";
            nRegEnable.Size = new System.Drawing.Size(74, 21);
            nRegEnable.TabIndex = 232;
            nRegEnable.Text = "All Off";
            nRegEnable.SelectedIndexChanged += new System.EventHandler(nEnable_SelectedIndexChanged);
            // 
            // nRegPEN
            // 
            nRegPEN.AutoSize = true;
            nRegPEN.Location = new System.Drawing.Point(185, 35);
            nRegPEN.Name = "nRegPEN";
            nRegPEN.Size = new System.Drawing.Size(48, 17);
            nRegPEN.TabIndex = 208;
            nRegPEN.Text = "PEN";
            nRegPEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            nRegPEN.UseVisualStyleBackColor = true;
            nRegPEN.CheckedChanged += new System.EventHandler(nPEN_CheckedChanged);
            // 
            // nRegPIEN
            // 
            nRegPIEN.AutoSize = true;
            nRegPIEN.Location = new System.Drawing.Point(4, 35);
            nRegPIEN.Name = "nRegPIEN";
            nRegPIEN.Size = new System.Drawing.Size(51, 17);
            nRegPIEN.TabIndex = 163;
            nRegPIEN.Text = "PIEN";
            nRegPIEN.UseVisualStyleBackColor = true;
            nRegPIEN.CheckedChanged += new System.EventHandler(nPIEN_CheckedChanged);
            // 
            // nRegWEN
            // 
            nRegWEN.AutoSize = true;
            nRegWEN.Location = new System.Drawing.Point(125, 35);
            nRegWEN.Name = "nRegWEN";
            nRegWEN.Size = new System.Drawing.Size(52, 17);
            nRegWEN.TabIndex = 207;
            nRegWEN.Text = "WEN";
            nRegWEN.UseVisualStyleBackColor = true;
            nRegWEN.CheckedChanged += new System.EventHandler(nWEN_CheckedChanged);
            // 
            // nRegAIEN
            // 
            nRegAIEN.AutoSize = true;
            nRegAIEN.Location = new System.Drawing.Point(65, 35);
            nRegAIEN.Name = "nRegAIEN";
            nRegAIEN.Size = new System.Drawing.Size(51, 17);
            nRegAIEN.TabIndex = 206;
            nRegAIEN.Text = "AIEN";
            nRegAIEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            nRegAIEN.UseVisualStyleBackColor = true;
            nRegAIEN.CheckedChanged += new System.EventHandler(nAIEN_CheckedChanged);
            // 
            // tabInputsRegisterALS
            // 
            tabInputsRegisterALS.Controls.Add(nRegAGAIN_X);
            tabInputsRegisterALS.Controls.Add(gbALSControl);
            tabInputsRegisterALS.Controls.Add(gbATIME);
            tabInputsRegisterALS.Controls.Add(nRegATIME_ms);
            tabInputsRegisterALS.Controls.Add(tRegATIME_ms);
            tabInputsRegisterALS.Controls.Add(tAGAIN);
            tabInputsRegisterALS.Location = new System.Drawing.Point(4, 22);
            tabInputsRegisterALS.Name = "tabInputsRegisterALS";
            tabInputsRegisterALS.Padding = new System.Windows.Forms.Padding(3);
            tabInputsRegisterALS.Size = new System.Drawing.Size(374, 187);
            tabInputsRegisterALS.TabIndex = 1;
            tabInputsRegisterALS.Text = "ALS";
            tabInputsRegisterALS.UseVisualStyleBackColor = true;
            // 
            // nRegAGAIN_X
            // 
            nRegAGAIN_X.DropDownHeight = 130;
            nRegAGAIN_X.FormattingEnabled = true;
            nRegAGAIN_X.IntegralHeight = false;
            nRegAGAIN_X.Items.AddRange(new object[] { "1", "4", "16", "64" });
            nRegAGAIN_X.Location = new System.Drawing.Point(202, 114);
            nRegAGAIN_X.Name = "nRegAGAIN_X";
            nRegAGAIN_X.Size = new System.Drawing.Size(74, 21);
            nRegAGAIN_X.TabIndex = 250;
            nRegAGAIN_X.SelectedIndexChanged += new System.EventHandler(nAGainX_SelectedIndexChanged);
            // 
            // gbALSControl
            // 
            gbALSControl.Controls.Add(nRegAGAIN);
            gbALSControl.Controls.Add(l_nRegAGAIN);
            gbALSControl.Controls.Add(labControlTitle);
            gbALSControl.Location = new System.Drawing.Point(10, 77);
            gbALSControl.Name = "gbALSControl";
            gbALSControl.Size = new System.Drawing.Size(177, 67);
            gbALSControl.TabIndex = 248;
            gbALSControl.TabStop = false;
            // 
            // nRegAGAIN
            // 
            nRegAGAIN.Hexadecimal = true;
            nRegAGAIN.Location = new System.Drawing.Point(117, 37);
            nRegAGAIN.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            nRegAGAIN.Name = "nRegAGAIN";
            nRegAGAIN.Size = new System.Drawing.Size(48, 20);
            nRegAGAIN.TabIndex = 253;
            nRegAGAIN.ValueChanged += new System.EventHandler(nAGAIN_ValueChanged);
            // 
            // l_nRegAGAIN
            // 
            l_nRegAGAIN.BackColor = System.Drawing.SystemColors.Control;
            l_nRegAGAIN.Cursor = System.Windows.Forms.Cursors.Default;
            l_nRegAGAIN.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l_nRegAGAIN.ForeColor = System.Drawing.SystemColors.ControlText;
            l_nRegAGAIN.Location = new System.Drawing.Point(7, 37);
            l_nRegAGAIN.Name = "l_nRegAGAIN";
            l_nRegAGAIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            l_nRegAGAIN.Size = new System.Drawing.Size(98, 21);
            l_nRegAGAIN.TabIndex = 252;
            l_nRegAGAIN.Text = "AGAIN (1:0)";
            l_nRegAGAIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labControlTitle
            // 
            labControlTitle.BackColor = System.Drawing.SystemColors.Control;
            labControlTitle.Cursor = System.Windows.Forms.Cursors.Default;
            labControlTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labControlTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            labControlTitle.Location = new System.Drawing.Point(5, 11);
            labControlTitle.Name = "labControlTitle";
            labControlTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            labControlTitle.Size = new System.Drawing.Size(100, 21);
            labControlTitle.TabIndex = 254;
            labControlTitle.Text = "CONTROL (0x8F)";
            labControlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbATIME
            // 
            gbATIME.Controls.Add(l_nRegATIME);
            gbATIME.Controls.Add(nRegATIME);
            gbATIME.Location = new System.Drawing.Point(10, 8);
            gbATIME.Name = "gbATIME";
            gbATIME.Size = new System.Drawing.Size(177, 37);
            gbATIME.TabIndex = 224;
            gbATIME.TabStop = false;
            // 
            // l_nRegATIME
            // 
            l_nRegATIME.BackColor = System.Drawing.SystemColors.Control;
            l_nRegATIME.Cursor = System.Windows.Forms.Cursors.Default;
            l_nRegATIME.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l_nRegATIME.ForeColor = System.Drawing.SystemColors.ControlText;
            l_nRegATIME.Location = new System.Drawing.Point(5, 10);
            l_nRegATIME.Name = "l_nRegATIME";
            l_nRegATIME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            l_nRegATIME.Size = new System.Drawing.Size(100, 21);
            l_nRegATIME.TabIndex = 225;
            l_nRegATIME.Text = "ATIME (0x81)";
            l_nRegATIME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nRegATIME
            // 
            nRegATIME.Hexadecimal = true;
            nRegATIME.Location = new System.Drawing.Point(118, 12);
            nRegATIME.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nRegATIME.Name = "nRegATIME";
            nRegATIME.Size = new System.Drawing.Size(50, 20);
            nRegATIME.TabIndex = 222;
            nRegATIME.Value = new decimal(new int[] { 255, 0, 0, 0 });
            nRegATIME.ValueChanged += new System.EventHandler(nATIME_Reg_ValueChanged);
            // 
            // nRegATIME_ms
            // 
            nRegATIME_ms.DropDownHeight = 135;
            nRegATIME_ms.FormattingEnabled = true;
            nRegATIME_ms.IntegralHeight = false;
            nRegATIME_ms.Items.AddRange(new object[] { "2.4", "5", "10", "25", "50", "100", "200", "400", "700" });
            nRegATIME_ms.Location = new System.Drawing.Point(202, 18);
            nRegATIME_ms.Name = "nRegATIME_ms";
            nRegATIME_ms.Size = new System.Drawing.Size(74, 21);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
