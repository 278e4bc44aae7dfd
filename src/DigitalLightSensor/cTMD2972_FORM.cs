/*
 * Declares the state of a Windows Forms window that derives from Form and implements
 * IChildClosing; this declaration adds only fields, no methods. Most fields are WinForms controls,
 * menu items, tool tips and System.Windows.Forms timers. The rest are helper objects, off-screen
 * bitmaps with their Graphics, and plain numbers, strings and arrays. Only a few fields have
 * initializers, and these run before any constructor body, so those objects exist from
 * construction on. Every other reference field starts null and every numeric field starts at zero
 * until something assigns it. Access levels are mixed: private, internal and public members sit
 * side by side, so the public and internal ones can be read or replaced from other code directly.
 */
using System;
using System.IO.Ports;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using lanvoVel.APIStructures;
using System.Threading;


namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        #region COMPONENT DESIGNER LISTINGS
        #region WINDOWS FORM DESIGNER
        /// <summary>
        /// Control fields in this region have no initializers, so each stays null until assigned;
        /// reading a property on one before then throws NullReferenceException.
        /// </summary>
        private TabControl tabInputsRegister;
        private TabPage tabInputsRegisterControl;
        /// <summary>
        /// Declared internal rather than private, so any code in the same assembly can read or set
        /// Checked directly; narrowing the modifier would cut off such access.
        /// </summary>
        internal CheckBox nRegPEN;
        internal CheckBox nRegWEN;
        private GroupBox gEnable;
        /// <summary>
        /// Public, so even code outside the assembly can reach this label. Public, internal and
        /// private controls are mixed throughout this region, so check each field's modifier before
        /// assuming who can touch it.
        /// </summary>
        public Label lEnableTitle;
        internal CheckBox nRegAIEN;
        private GroupBox gConfig;
        internal CheckBox nRegWLONG;
        public Label nConfigTitle;
        /// <summary>
        /// ComboBox.SelectedIndex is -1 when no item is selected, so code that indexes a list with
        /// it must handle that case or it will throw.
        /// </summary>
        internal ComboBox nRegEnable;
        private TabPage tabInputsRegisterALS;
        private GroupBox gALSControl;
        /// <summary>
        /// NumericUpDown.Value is a decimal, and setting it outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException. For example, with a Maximum of 255, assigning 256 throws
        /// instead of clamping, so register values must be range-checked before they are shown
        /// here.
        /// </summary>
        private NumericUpDown nRegAGAIN;
        public Label l_nRegAGAIN;
        public Label lControlTitle;
        private GroupBox gATime;
        public Label lATimeTitle;
        private NumericUpDown nRegATIME;
        internal ComboBox nRegATIME_ms;
        public Label tRegATIME_ms;
        public Label tReg_ALS_GAIN;
        private TabPage tabInputsRegisterALSInt;
        private TabPage tabInputsRegisterProximity;
        internal ComboBox nRegAGAIN_X;
        private TabControl tabInputs;
        private TabPage tabInputRegister;
        private TabPage tabInputFunctional;
        private TabPage tabInputDriver;
        public Label lProxDetectThreshLabel;
        /// <summary>
        /// TrackBar.Value is an int bounded by Minimum and Maximum, and assigning a value outside
        /// that range throws ArgumentOutOfRangeException rather than clamping.
        /// </summary>
        public TrackBar sldrProxDetect;
        public GroupBox gFunctProxSensor;
        public Label nFcnProxTime;
        internal ComboBox nFcnProxDiode;
        internal ComboBox nFcnProxPower;
        public GroupBox fraWTIME;
        public Label l_nFcnWaitTime;
        internal ComboBox nFcnWaitTime;
        public Label nFcnWTime;
        private GroupBox gFunctALSSensor;
        public Label l_nFcnALSGain;
        internal ComboBox nFcnALSGain;
        public Label l_nFcnALSTime;
        public Label nFcnATime;
        internal ComboBox nFcnALSTime;
        private Label labInputLabel;
        private Label labOutputLabel;
        public Label nPartName;
        internal Label nLogCount;
        public Button bLog;
        internal ComboBox nRegPDIODE_X;
        internal ComboBox nRegPDRIVE_mA;
        public Label l_nRegPTIME;
        private NumericUpDown nRegPTIME;
        public Label tRegPTIME_ms;
        private NumericUpDown nRegPPULSE;
        public Label l_nRegPPULSE;
        /// <summary>
        /// Declared as a Button, not a Label or ComboBox like the neighbouring *_ms fields. It
        /// therefore raises Click and has no SelectedIndex, despite the naming pattern.
        /// </summary>
        public Button nRegPTIME_ms;
        internal ComboBox nRegPPULSE_X;
        public Label nRegPPULSE_us;
        private GroupBox gProxControl;
        public Label l_nRegPDIODE;
        private NumericUpDown nRegPDIODE;
        public Label l_nRegPDRIVE;
        private NumericUpDown nRegPDRIVE;
        public Label tRegPDRIVE_mA;
        public Label tRegPDIODE;
        private TabPage tabInputsRegisterProxInt;
        private GroupBox gPPERS;
        private NumericUpDown nRegPPERS;
        private Label l_nRegPPERS;
        public Label l_nRegAILTH;
        private NumericUpDown nRegAILTH;
        public Label l_nRegAILTL;
        private NumericUpDown nRegAILTL;
        private NumericUpDown nRegAIHTH;
        public Label l_nRegAIHTH;
        public Label l_nRegAIHTL;
        private NumericUpDown nRegAIHTL;
        public Label tAILT;
        public Button bALS_T20;
        public Label tAIHT;
        public Label l_nRegPILTH;
        public Label l_nRegPILTL;
        public Label l_nRegPIHTH;
        private NumericUpDown nRegPIHTL;
        private NumericUpDown nRegPIHTH;
        private NumericUpDown nRegPILTH;
        private NumericUpDown nRegPILTL;
        public Label l_nRegPIHTL;
        public Label tPILT;
        public Button bProx_T20;
        public Label tPIHT;
        private GroupBox gAPERS;
        private NumericUpDown nRegAPERS;
        private Label l_nRegAPERS;
        internal CheckBox nRegPON;
        internal CheckBox nRegAEN;
        internal Label nTimeSpan;
        private TabPage tabOutputHisto;
        private TabPage tabOutputFunctional;
        public Button nFcnProxDetect;
        public Label nFcnLUX1;
        public Label nFcnIR_Clear;
        public Label l_nFcnLUX1;
        private GroupBox gOutFunctALS;
        public Label txtFcnChR;
        public Label nFcnProxValue;
        public Label nFcnChRValue;
        public Label txtFcnChC;
        public Label nFcnChCValue;
        public Label l_nFcnIR_Clear;
        public Button bBacklight;
        private TabPage tabOutputRegister;
        private GroupBox gInterrupt;
        private Button bRegCtlClearProxInt;
        private Button bRegCtlClearBothInt;
        public Label tPINT;
        private Button bRegCtlClearALSInt;
        public Label tAINT;
        /// <summary>
        /// TextBox.Text is always a string, so register bytes shown in these boxes go through
        /// formatting on output and parsing on input, and parsing user-typed text can fail.
        /// </summary>
        private TextBox tRegID;
        public Label lID;
        private GroupBox gRegOutALS;
        private TextBox tRegC1DATAH;
        private TextBox tRegC1DATAL;
        public Label l_C1DATA;
        public Label nRegIRDATA;
        private TextBox tRegC0DATAH;
        public Label nRegCDATA;
        private TextBox tRegC0DATAL;
        public Label l_C0DATA;
        private GroupBox gStatus;
        public Label tProx_Valid;
        private TextBox tRegStatus;
        public Label tALS_Valid;
        public Label l_tRegStatus;
        private GroupBox gRegOutProx;
        private TextBox tRegPDATAH;
        private TextBox tRegPDATA;
        public Label tPDATA;
        public Label nRegPDATA;
        private TabControl tabOutputs;
        private TabPage tabOutputPlot;
        public Label nFcnLUX2;
        public Button bClearLog;
        internal ComboBox cbLuxScale;
        internal ComboBox cbProxScale;
        internal ComboBox cbIRScale;
        internal ComboBox cbClearScale;
        /// <summary>
        /// Typed as melbeLix.draderexNumericComboBox rather than a standard ComboBox, so its usable
        /// members are those of that type.
        /// </summary>
        internal melbeLix.draderexNumericComboBox cbLogSamples;
        public Button bLED;
        private TextBox nComments;
        public Label l_cbTestProxSamples;
        internal ComboBox cbTestProxSamples;
        internal Label nSampleCount;
        public Button bMode;
        public Button bHistoClear;
        internal Label nHistoNumStdev;
        internal Label nHistoMaxMin;
        internal Label nHistoProx;
        internal Label nStdev;
        internal Label nHistoMax;
        internal Label nHistoMin;
        public Button bDistTest;
        private TextBox nData;
        public Label nProxTestText;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        internal Label nFcnProxAvg;
        internal Label nFcnStdev;
        /// <summary>
        /// Written as System.Windows.Forms.Timer because System.Threading is also imported and also
        /// defines Timer; an unqualified Timer would be ambiguous and fail to compile. A Windows
        /// Forms timer raises Tick on the UI thread, so handlers can touch controls directly.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public Button bStartStopLog;
        public Label nFcnSaturation;
        private GroupBox gOutFunctProx;
        private TabPage tabOutputOpticalSwitch8;
        public Label nProx7;
        public Label nProx6;
        public Label nProx5;
        public Label nProx4;
        public Label nProx3;
        public Label nProx2;
        public Label nProx1;
        public Label nProx0;
        public Label lProxTitle;
        /// <summary>
        /// Switch7 down to Switch0 are eight separate fields, not an array, so code that treats
        /// them as a set must name each one or gather them into its own collection.
        /// </summary>
        private Button Switch7;
        private Button Switch6;
        private Button Switch5;
        private Button Switch4;
        private Button Switch3;
        private Button Switch2;
        private Button Switch1;
        private Button Switch0;
        /// <summary>
        /// Like the Switch buttons, ProxTrackBar7 to ProxTrackBar0 are individual fields, and each
        /// one enforces its own Minimum..Maximum on Value.
        /// </summary>
        private TrackBar ProxTrackBar7;
        private TrackBar ProxTrackBar6;
        private TrackBar ProxTrackBar5;
        private TrackBar ProxTrackBar4;
        private TrackBar ProxTrackBar3;
        private TrackBar ProxTrackBar2;
        private TrackBar ProxTrackBar1;
        private TrackBar ProxTrackBar0;
        public Button bInit_OpSw_All;
        public Button bDisable_OpSw_All;
        private NumericUpDown nRegProxGainR;
        public Label l_nRegProxGainR;
        internal ComboBox nRegProxGainX;
        public Label tRegProxGainX;
        internal CheckBox cbRegProxPDL;
        internal Label tRegReadRaw;
        private Button bRegReadRaw;
        public Label tProx_Saturated;
        internal CheckBox cbRegALS_AGL;
        internal CheckBox nRegSAI;
        private NumericUpDown nRegProxOffset;
        public Label l_nRegProxOffset;
        private TabPage tabInputLuxEq;
        private TextBox tD_C0DATA;
        private TextBox tI_C0DATA;
        private TextBox tF_C0DATA;
        private TextBox tD_Lux;
        internal Label labelIORB;
        internal Label labelFOrLED;
        private TextBox tI_Lux;
        private TextBox tF_C1DATA;
        internal CheckBox cbRegProxOPP;
        public Button bProxPowerTest;
        public Button bProxOffsetTest;
        public Button bProxPulseTest;
        public Button bAllStates;
        public Button bLightBoxTest;
        public Button bCenterPoint;
        public Button bAngularTest;
        public Label l_cbAttenuation;
        private ComboBox cbAttenuation;
        public Label l_cbLightSource;
        private ComboBox cbLightSource;
        public Button bBlinkTest;
        public Button bApertureTest;
        public Button bPointLightTest;
        private Label nTestAGain;
        private Label nTestATime;
        public Label nLuxMeter;
        public Button bLogLuxMeter;
        public Label nRunning;
        public Button nAllStatesLuxMeter;
        public Button bAllStatesLux;
        public TrackBar sldrProxRelease;
        public Label l_ProxRelease;
        public Label lProxReleaseThresh;
        public Label lProxDetectThresh;
        public Button bHistoProxEvent;
        private Button nFcnProxSet6Stdev;
        internal Label l_nSampleCount;
        internal Label l_nLogCount;
        internal Label l_nTimeSpan;
        private GroupBox gWTIME;
        public Label lWTimeTitle;
        private NumericUpDown nRegWTIME;
        internal ComboBox nRegWTIME_ms;
        public Label tRegWTIME_ms;
        internal Label nPressStartToBegin;
        internal Label l_nFcnProxValue;
        public Label l_tGA;
        internal CheckBox cb_OpSw_Add29;
        internal ComboBox cbGangSelect;
        internal CheckBox cbGangEnable;
        public Button bAllPulseTest;
        private Label nCaliper;
        internal Label l_nSampleCountHisto;
        internal Label nSampleCountHisto;
        internal Label l_cbHistBuckets;
        internal ComboBox cbHistBuckets;
        internal Label Lux;
        internal Label labelC1DATA;
        internal Label labelC0DATA;
        internal Label nDimmedTitle;
        private TextBox tD_C1DATA;
        private TextBox tI_C1DATA;
        internal Label l_nLuxEq_CalcLux;
        public Label nLuxEq_CalcLux;
        internal Label l_nLuxEq_CalcLux2;
        public Label nLuxEq_CalcLux2;
        internal Label l_nLuxEq_CalcLux1;
        public Label nLuxEq_CalcLux1;
        internal Label l_nLuxEq_CPL;
        public Label nLuxEq_CPL;
        private Button bLuxEq_DimmedSet;
        private Button bLuxEq_IncandSet;
        private Button bLuxEq_FluorSet;
        private Button bLuxEq_DimmedLux;
        private Button bLuxEq_IncandLux;
        private Button bLuxEq_FluorLux;
        private Button bDimmedEnable;
        private TabPage tabOutputLuxEqPlot;
        public Label nFcnCustomLuxValue;
        internal Label nLED_Ratio;
        internal Label nLEI_Ratio;
        internal Label nLEF_Ratio;
        internal Label labelRatio;
        internal Label nLuxEqSaturation;
        internal Label nLuxEq_C1DATA;
        internal Label nLuxEq_C0DATA;
        internal Label l_nLuxEq_C1DATA;
        internal Label l_nLuxEq_C0DATA;
        internal Label l_nLuxEq_Ratio;
        internal Label nLuxEq_Ratio;
        internal Label l_nLuxEq_IRF;
        internal Label nLuxEq_IRF;
        private TextBox nLuxEq_AGAINx;
        private TextBox nLuxEq_ATIMEms;
        private Button bLuxEq_Reset;
        private Button bLuxEq_Set;
        private Button bLuxEq_Calculate;
        private TextBox tLuxEq_CoefD;
        private TextBox tLuxEq_CoefC;
        private TextBox tLuxEq_CoefB;
        private TextBox tLuxEq_DGF;
        internal Label l_tLuxEq_CoefC;
        internal Label l_tLuxEq_CoefD;
        internal Label l_tLuxEq_CoefB;
        internal Label l_tLuxEq_DGF;
        internal Label l_nLuxEq_ATIMEms;
        internal Label l_nLuxEq_AGAINx;
        private TextBox tF_Lux;
        public Label nFcnCustomLux;
        internal Label labD_Lux;
        internal Label labelILM;
        internal Label labelFLM;
        internal Label nCalcMsg;
        internal ComboBox cbOpticalSwitchAlgorithm;
        private TabPage tabOutputGesture4;
        internal Label tMux_Data;
        public Button bGesture_ReadMux;
        private PictureBox pbGesture_Canvas;
        private Label nErrorMsg;
        private TabPage tabInputsTest;
        private TabControl tabInputTestTabControl;
        private TabPage tabInputsTest_ALSTest;
        private TabPage tabInputsTest_ProxTest;
        private TabPage tabInputsTest_EEPROM;
        public Label tDevicePasswords;
        private Button bRead_EEPROM;
        private Button bClearPasswords;
        private Button bClearAll;
        private GroupBox gbGang;
        private TabPage tabInputsTest_LinAct;
        private Button bLAStop;
        public Label nLATestText;
        public Button bLAAutoTest;
        private TextBox txtProx_Test2;
        private Button bManualStep;
        private TextBox txtProx_Test;
        private GroupBox gCaliper;
        private Button bStopCaliper;
        private ComboBox cbCaliperPortSelect;
        private Button bStartCaliper;
        public Button bPause;
        internal CheckBox cbEmbeddedPoll;
        private TabPage tabOutputTrack;
        /// <summary>
        /// nLux0 to nLux7 are declared out of numeric order and as separate fields, so declaration
        /// order says nothing about how they are laid out or used.
        /// </summary>
        public Label nLux7;
        public Label nLux0;
        public Label nLux1;
        public Label nLux2;
        public Label nLux3;
        public Label nLux4;
        public Label nLux5;
        public Label nLux6;
        public Label l_nAvgLux;
        public Label l_nElevation;
        public Label l_nAzimuth;
        public Label nAvgLux;
        public Label nElevation;
        public Label nAzimuth;
        private PictureBox pbTrack_Canvas;
        private Button bFcnPowerDown;
        private Button bFcnPowerUp;
        public Label nGProx7;
        public Label nGProx6;
        public Label nGProx1;
        private TrackBar GtrackBar6;
        private TrackBar GtrackBar7;
        private TrackBar GtrackBar1;
        internal ComboBox cbGestureAlgorithm;
        internal CheckBox cb_Gesture_Add29;
        public Button bInit_Gesture_All;
        public Button bDisable_Gesture_All;
        private RichTextBox nGesText;
        public Button bClearText;
        private ComboBox cbStdevSelect;
        private TabPage tabInputLongDist;
        internal Label lAccuracyBits;
        public Label nFcnProxTrunc;
        internal ComboBox cbProxTrunc;
        public Button nFcnMotionDetect;
        internal Label nOffsetCal;
        private Button bLD_OffsetCal;
        private CheckBox cbProxPrefilterIIR;
        internal ComboBox cbProxPrefilterSamples;
        private CheckBox cbProxPrefilterFIR;
        private Button bLD_OptimizeInit;
        private Button bInputLongDist_SetStdev;
        private Button b8P_OptimizeInit;
        private Button b8P_OffsetCal;
        internal ComboBox cbProxOffsetCalSamples;
        internal Label nProxCalText;
        internal Label tProx_Int_Count;
        internal Label l_tProx_Int_Count;
        internal Label tALS_Int_Count;
        internal Label l_tALS_Int_Count;
        internal Label tProx_Detect_Release;
        internal Label tLux_Increase_Decrease;
        private Button bCellDemoInit;
        internal Label tProx_Saturate;
        internal Label tProx_Saturate_Count;
        internal Label l_tProx_Saturate_Count;

        internal CheckBox cbIRR;
        internal CheckBox cbDriver_Extend_Lux;
        internal Label tDriver_Gain;
        internal CheckBox cbDriver_Autogain;

        internal Label tDriver_Lux_Extended;
        private Button bOffsetRegCal;
        private Button bOffsetCal;
        /// <summary>
        /// A melbeLix.draderexNumericTextBox rather than a plain TextBox, so its input handling is
        /// that control's own.
        /// </summary>
        private melbeLix.draderexNumericTextBox tGA;
        /// <summary>
        /// ErrorProvider shows an icon and message beside a control through SetError. It does not
        /// block input or stop focus from leaving the control.
        /// </summary>
        private ErrorProvider errorProvider1;
        public Button bAllGainLux;
        /// <summary>
        /// The menu strip and its ToolStripMenuItem entries below act only through their Click
        /// handlers. Declaring them here creates no menu until they are instantiated and added.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem settingsToolStripMenuItem;


        private ToolStripMenuItem saveRegistersToolStripMenuItem;
        private ToolStripMenuItem loadRegistersToolStripMenuItem;
        internal CheckBox cbAutoGain;
        private Label l_IrbeamRegisterTab__BUSYshow;
        private Label l_IrbeamRegisterTab_IPOFF;
        private NumericUpDown nud_registerTab_IPOFF;
        private NumericUpDown nud_registerTab_ISLEN;
        private Label l_IrbeamRegisterTab_IBT;
        private NumericUpDown nud_registerTab_IBT;
        private Label l_IrbeamRegisterTab_IPNL;
        private NumericUpDown nud_registerTab_IPNL;
        private Label l_IrbeamRegisterTab_ISOFF;
        private NumericUpDown nud_registerTab_ISOFF;
        private Label l_IrbeamRegisterTab_ISNL;
        private NumericUpDown nud_registerTab_ISNL;
        private CheckBox cbx_registerTab_ISQZL;
        private CheckBox cbx_registerTab_SLEW;
        private Label l_IrbeamRegisterTab_ISQZT;
        private ComboBox cmb_registerTab_ISQZT;
        private TabPage tabInputsRegisterIRBeam;
        private TabPage tabOutputIRBeam;
        private TabControl tabcontrol_OutputIRBeam;
        private TabPage tabOutputIRBeamScanner;
        private TabPage tabInputsRegisterams;
        private GroupBox gbAUX;
        internal CheckBox cbAuxPG2x;
        internal CheckBox cbAuxPSIEN;
        internal CheckBox cbAuxASIEN;
        internal CheckBox cbAuxLEDB;
        internal CheckBox cbAuxAGL;
        internal CheckBox cbAuxTemp;
        internal CheckBox cbAuxALS2X;
        internal CheckBox cbAuxGAIN2X;
        private NumericUpDown nReadMultipleLength_draderex;
        internal Label tReadMultiple_draderex;
        private Button bReadMultiple_draderex;
        internal CheckBox cbBitWrite_Enable;
        private Button bams_Reg_Write;
        internal Label labC4descr;
        internal Label labC3descr;
        internal Label labC2descr;
        internal Label l_nams_Register;
        private NumericUpDown nams_Register;
        internal CheckBox cbams_BIT1;
        internal CheckBox cbams_BIT7;
        internal CheckBox cbams_BIT6;
        internal CheckBox cbams_BIT5;
        internal CheckBox cbams_BIT0;
        internal CheckBox cbams_BIT4;
        internal CheckBox cbams_BIT2;
        internal CheckBox cbams_BIT3;
        private Panel panel_OutputScanner;
        private TabPage tabInputsTest_Scanner;
        private TextBox tScannerHoldoffTime_ms;
        private Label lScannerHoldoff_ms;
        private TextBox tScannerNumberOfTrials;
        private Label lScannerSucessRatePercentage;
        private Label lScannerPercentPass;
        private Label lScannerNumberOfTrials;
        private Button bScannerRunTrials;
        private CheckBox cScannerRandomBarcode;
        private Label lScannerTimeToRecieveResult;
        private Button bScannerAbortIRbeam;
        private Label lScannerResult;
        private Label lScannerRecieveTimelabel;
        private Button bScannerQuestionMark;
        internal Label lScannerSelectPort;
        private ComboBox cbScannerBarCodeComPort;
        private Label lScannerResultType;
        private TextBox tScannerResult;
        private Label lScannerBarcodeDigits;
        private TextBox tScannerUPCADigits;
        private CheckBox cScannerISQZL;
        private CheckBox cScannerSLEW;
        private Label lScannerPDRIVE;
        private TextBox tScannerPDRIVE;
        private Label lScannerIPOFF;
        private TextBox tScannerIPOFF;
        private Label lScannerIPNL;
        private TextBox tScannerIPNL;
        private Label lScannerISOFF;
        private TextBox tScannerISOFF;
        private Label lScannerISNL;
        private TextBox tScannerISNL;
        private Label lScannerISQZT;
        private TextBox tScannerISQZT;
        private CheckBox cScannerIIEN;
        private Label lScanner_IBT;
        private TextBox tScannerIBT;
        private Button bScanner_RunSingle;
        /// <summary>
        /// Private, unlike the public timer1 and timer2, so only this class can start or stop it.
        /// It is still a Windows Forms timer whose Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private TabPage tabMobeamTest;
        private System.Windows.Forms.Timer timer_mobeam;
        /// <summary>
        /// Public field whose type is written with its full namespace, even though the using
        /// directive for lanvoVel.APIStructures would allow the short name. Any code can read or
        /// replace it.
        /// </summary>
        public lanvoVel.APIStructures.s_draderex_ALS_Prox_Chip Chip;
        internal CheckBox chkBx_irbeam_RPINS;
        internal CheckBox chkBx_irbeam_RINTPOL;
        private GroupBox grpBx_irbeam_configAA;
        private ComboBox cmboBox_irbeam_RRRCFG;
        private Panel panel_irbeam_registers;
        private GroupBox grpBx_irbeam_LDR2INT;
        private Label l_irbeam_ma;
        private ComboBox cmb_irbeam_LDR;
        private NumericUpDown nud_irbeam_config_A6;
        private Label l_irbeam0_beamingShow;
        private NumericUpDown nud_irbeam_config_A2;
        private Label l_irbeam_A2;
        private GroupBox grpBx_irbeam_configA0;
        private CheckBox chkBx_irbeam_isqzl;
        private CheckBox chkBx_irbeam_slew;
        private Label l_irbeam_ISQZT;
        private ComboBox cmboBox_irbeam_isqzt;
        private NumericUpDown nud_irbeam_config_A3;
        private Label l_irbeam_A3;
        private NumericUpDown nud_irbeam_config_A4;
        private GroupBox grpBx_irbeam_islen;
        private Button b_irbeam_run;
        private NumericUpDown nud_irbeam_config_A7;
        private Label l_irbeam_A7;
        private Label l_irbeam_A4;
        private Label l_irbeam_A6;
        private NumericUpDown nud_irbeam_config_A5;
        private Label l_irbeam_A5;
        internal CheckBox chRegPBEN;
        private CheckBox chRegPBIEN;
        internal CheckBox nRegPIEN;
        private TabControl tabControl_irbeam_functional;
        private TabPage tabPage_irbeam_barcode;
        private TabPage tabPage_irbeam_mobeam;
        private Panel panel_irbeam_mobeam;
        private Button b_mobeamTab_help;
        private Label l_mobeamTab_busyIdle;
        private Label l_mobeamTab_hops;
        private TextBox txtBx_mobeamTab_NumHops;
        private Button b_mobeamTabAbort;
        private Label l_irbeam_hop_totalRunTime;
        private Button b_mobeamTabDefaultHopTable;
        private Label l_irbeam_hopTable;
        private RichTextBox rtb_mobeamTabSettings;
        private GroupBox grpBx_mobeamTab;
        private RadioButton rdioBn_mobeamTab_useRAMTab;
        private RadioButton rdioBn_mobeamTab_usePatternTab;
        private Button b_mobeamTabRun;
        private TabPage tabPage_irbeam_pattern;
        private TabPage tabPage_irbeam_validation;
        private Panel panel_irbeam_pattern;
        private Label l_irbeam1_beamingShow;
        private GroupBox gpBx_irbeam_pattern;
        private RichTextBox rtbIrbeamPattern;
        private Button b_barcodeTab_runCode;
        private Button b_irbeamPatternTab_help;
        private GroupBox groupBox_irbeam0_tx;
        private GroupBox gpBx_irbeamCode39;
        private NumericUpDown nud_barcodeTab_code39Size;
        private CheckBox checkBox_irbeamTxRamdomCode;
        private RadioButton radioButton_irbeamTxCode39;
        private RadioButton radioButton_irbeamTxUPCA;
        private Label l_irbeam0digits;
        private TextBox txtBx_irbeamPatternDigits;
        private Button b_irbeamValidateTab_help;
        private Panel panel_mobeam;
        private GroupBox grpBx_mobeam0;
        private Label l_mobeam_times2xmit;
        private TextBox txtBx_mobeam_times2xmit;
        private CheckBox chckBx_mobeam_randomCode;
        private Label l_mobeam_upc_a;
        private TextBox txtBx_mobeam_barcode;
        private Label l_mobeam_current_ms;
        private ComboBox cmb_mobeam_LDR;
        private Label l_mobeam_PBUSY;
        private Button b_mobeam_write;
        internal CheckBox cbFuncMobeamModeEnable;
        private TabPage tabInputsRAM;
        private Button b_ram_writeRAMZero;
        private Label l_regRAM_NumberOfSelectedNibblesShow;
        private RichTextBox rtbRam;
        private Button b_ram_readRAM;
        private Button b_ram_writeRAM;
        private Panel panel2;
        private GroupBox gpBx_irbeam_scannerType;
        private Label label45;
        private RadioButton radioBn_irbeam_usb_keyboard;
        private RadioButton radioBn_irbeam_usbSerialPort;
        private ComboBox cmboBox_outTab_scanTab_port;
        private Label l_irbeamOutDigits;
        private Panel panel_outTab_irbeam_scanner_scanSuccess;
        private Label l_outTab_irbeam_scannerSuccessFailure_value;
        private Button b_outTab_irbeam_scanner_help;
        private TextBox txtBx_outTab_irbeam_scanner_barcodeResultValue;
        private Label l_outTab_irbeam_scanner_barcodeType;
        private TabPage tabOutputIRBeamTiming;
        private Panel panel_outTab_irbeam_timing_scanSuccess;
        private Label l_outTab_irbeam_timing_IBTtime_ms_value;
        private Label l_outTab_irbeam_timing_symbolTime_ms_value;
        private Label l_outTab_irbeam_timing_tquietRight_ms_value;
        private Label l_outTab_irbeam_timing_ramTime_ms_value;
        private Label l_outTab_irbeam_timing_tquietLeft_ms_value;
        private Label l_outTab_irbeam_timing_symbolLoop_ms_value;
        private Label l_outTab_irbeam_timing_packetLoop_ms_value;
        private Panel panel_ControlTab;
        private Button b_SettingsTab_useDefaultSettings;
        private Label l_ControlTab_ISLENvalShow;
        private Label l_ControlTab_IPOFFvalShow;
        private Label l_ControlTab_IPNLvalShow;
        private Label l_ControlTab_ISOFFvalShow;
        private Label l_ControlTab_IBTvalShow;
        private Label l_ControlTab_ISQZTvalShow;
        private Label l_ControlTab_ISNLvalShow;
        private TrackBar trbr_ControlTab_ISLEN;
        private Label l_irbeam2_beamingShow;
        private Label l_IrbeamControlTab_IBT;
        private Label l_IrbeamControlTab_ISQZT;
        private TrackBar trbr_ControlTab_IBT;
        private TrackBar trbr_ControlTab_ISQZT;
        private Label l_ControlTab_ISLENshow;
        private TrackBar trbr_ControlTab_ISNL;
        private TrackBar trbr_ControlTab_IPNL;
        private Label l_IrbeamControlTab_ISOFF;
        private Label l_ControlTab_ISOFFshow;
        private Label l_IrbeamControlTab_ISLEN;
        private Label l_ControlTab_IPOFFshow;
        private TrackBar trbr_ControlTab_ISOFF;
        private Label l_ControlTab_ISNLshow;
        private Label l_IrbeamControlTab_ISNL;
        private Label l_ControlTab_ISQZTshow;
        private Label l_IrbeamControlTab_LDRIVE;
        private Label l_ControlTab_IPNLshow;
        private TrackBar trbr_ControlTab_IPOFF;
        private Label l_IrbeamControlTab_IPNL;
        private Button b_SettingsTab_RUN;
        private Label l_ControlTab_IBTshow;
        private ComboBox cmb_SettingsTab_LDR;
        private CheckBox cbx_SettingsTab_ISQZL;
        private Label l_IrbeamControlTab_IPOFF;
        /// <summary>
        /// Another Windows Forms timer. While its interval is running, each Tick executes on the UI
        /// thread between other UI messages, so long work in its handler freezes the form.
        /// </summary>
        private System.Windows.Forms.Timer timerMobeamScanner;
        /// <summary>
        /// No access modifier, so it is private by default, like the other unmarked fields further
        /// down.
        /// </summary>
        ToolTip toolTip1;
        #endregion
        #endregion
        /// <summary>
        /// Left without an initializer, so it is null until assigned, and any use before then
        /// throws NullReferenceException.
        /// </summary>
        private cTMD2972_APP mTMD2972_sensor;
        private cUtilities m_Util;
        /// <summary>
        /// Starts as true, so any check of IsValid passes until some code sets it to false.
        /// </summary>
        private bool IsValid = true;
        /// <summary>
        /// Null until assigned; concatenation treats null as empty, but calling a method on it
        /// throws.
        /// </summary>
        private string message;
        /* Demo Form_Tab Control Information */
        private Demo_sFlags mDemo_Flags;
        /* Demo Form Local Homegrown Class Information */
        private cHistogram m_Histo;
        /* Plotting Information */
        private cDraw_Scope m_Scope;
        /// <summary>
        /// Bitmap and Graphics both wrap GDI+ resources and implement IDisposable, so they keep
        /// those resources until Dispose is called on each.
        /// </summary>
        private Bitmap m_OffScreenPlotBM;
        private Graphics m_PlotScreen;
        /// <summary>
        /// Starts at 0 until assigned; any division by this width before then would throw
        /// DivideByZeroException for integer division.
        /// </summary>
        private int m_Plot_Width;
        /// <summary>
        /// Plain int with default 0; it and m_Plot_IR_Wave start equal, so nothing distinguishes
        /// them until they are assigned.
        /// </summary>
        private int m_Plot_Clear_Wave;
        private int m_Plot_IR_Wave;
        /* Histogram Plot Object */
        private Bitmap m_OffScreenHistoBM;
        /// <summary>
        /// Graphics paired with the histogram bitmap declared just above; like the plot pair, both
        /// hold GDI+ resources until disposed.
        /// </summary>
        private Graphics m_HistoScreen;
        /* LuxEquation Plot Support */
        private cDraw_Scope m_LuxEqScope;
        /// <summary>
        /// Bitmap and Graphics for the lux-equation plot; the same disposal rules as the other two
        /// bitmap and Graphics pairs apply.
        /// </summary>
        private Bitmap m_OffScreenLuxEqPlotBM;
        private Graphics m_LuxEqPlotScreen;
        /// <summary>
        /// These eight int fields all start at 0, so until assigned they hold the same value and
        /// cannot be told apart.
        /// </summary>
        private int m_Seg1_Line_LuxEq1;
        private int m_Seg2_Line_LuxEq1;
        private int m_Seg1_Line_LuxEq2;
        private int m_Seg2_Line_LuxEq2;
        private int m_LuxEq_Point;
        private int m_LuxEq2_FPoint;
        private int m_LuxEq2_IPoint;
        private int m_LuxEq2_DPoint;
        /* Histogram Plot Support */
        private int m_Plot_Prox_Wave;
        /// <summary>
        /// Both start at 0 alongside m_Plot_Prox_Wave, so all three are equal until assigned.
        /// </summary>
        private int m_Plot_ProxStdev_Wave;
        private int m_Plot_ProxDist_Wave;
        /* Lux Plot Support */
        private int m_Plot_Lux_Wave;
        /* Linear Actuator Support */
        private cLinearActuator_APP LinAct;
        /* Power Setting for Static Test and Multi-Pulse */
        private int[] m_Prox_Demo_Power;

        /// <summary>
        /// Null until assigned; any notification through it before then throws
        /// NullReferenceException.
        /// </summary>
        private ChildClosingNotifier bv;

        /// <summary>
        /// No initializer, so null until assigned.
        /// </summary>
        private cMonitor2 Monitor2;
        /// <summary>
        /// Null until an array is allocated. Once created, its length is fixed, and writing past
        /// the end throws IndexOutOfRangeException.
        /// </summary>
        private double[] LuxMeter_Log;

        #region "Lux Meter CODE"
        //Lux Meter class
        private cLux_Meter m_Lux_Meter = new cLux_Meter();
        #endregion

        #region "IR Beam Variables"
        /// <summary>
        /// IR Beam support variables
        /// </summary>
        int m_MX;
        int m_MY;
        int m_Diameter;
        /// <summary>
        /// Non-generic ArrayLists built at construction, so they start empty rather than null. They
        /// store object, so value types are boxed on Add and must be cast back when read, and a
        /// wrong cast throws InvalidCastException.
        /// </summary>
        ArrayList Spot_Array_Clear = new ArrayList();
        ArrayList Spot_Array_IR = new ArrayList();

        /// <summary>
        /// Both strings are null until assigned.
        /// </summary>
        private string m_ClearLine;
        private string m_IRLine;
        /// <summary>
        /// Null until a Bitmap is created; as a Bitmap it holds GDI+ resources until disposed.
        /// </summary>
        private Bitmap CanvasBitmap;
        #endregion

        #region "GESTURE LICENSED DEBUG TESTS"
        /// <summary>
        /// No initializer, so null, while the next three fields are created at construction and are
        /// never null until something reassigns them.
        /// </summary>
        cGestureDisplay mGesture3_Display;
        cGesture3 mGesture3_Process = new cGesture3();
        sGesture3_Events m_Gesture3_Events = new sGesture3_Events();
        /// <summary>
        /// Built by its initializer, so it exists before any constructor body runs.
        /// </summary>
        sGesData Gmap4 = new sGesData();
        /// <summary>
        /// A byte holds 0 to 255. Bitwise operators on bytes produce int in C#, so results must be
        /// cast back to byte before being stored here.
        /// </summary>
        byte Gmask4;
        byte Gmask3;
        #endregion

        /// <summary>
        /// Optical Switching Structure used by Optical Switch Demo (OSB)
        /// </summary>
        private sSwitchStates OSB = new sSwitchStates();


        #region OpticalSwitchCalibration

        /// <summary>
        /// Byte arithmetic is done in int and needs a cast to store. In the default unchecked
        /// context the cast wraps: (byte)(250 + 10) gives 260 - 256 = 4, and (byte)(5 - 10) gives
        /// 251.
        /// </summary>
        byte m_offset_value;
        byte m_offset_change;

        /// <summary>
        /// Null until allocated, while m_offset_count and m_offset_iter start at 0. Indexing the
        /// array before allocation throws NullReferenceException.
        /// </summary>
        int[] m_offset_cal_array;
        int m_offset_count;
        int m_offset_iter;

        #endregion

        #region "EMBEDDED CODE: Barcode Scanner using a QM"

        /// <summary>
        /// The explicit null matches the default for a reference field, so any use must first
        /// assign an instance or check for null.
        /// </summary>
        cUSB_CDC LS2208_CDC = null;

        /// <summary>
        /// Null until assigned, so comparing it with a received string by == is valid, but calling
        /// a method on it is not.
        /// </summary>
        string lastBarcodeRecieved;
        /// <summary>
        /// A DateTime field defaults to DateTime.MinValue. Subtracting it from the current time
        /// before assignment yields a very large TimeSpan rather than an error.
        /// </summary>
        DateTime delay_firstChar;

        #endregion
    }
}
