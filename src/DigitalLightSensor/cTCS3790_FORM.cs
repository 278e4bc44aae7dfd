/*
 * Declares the fields of a Windows Forms form that also implements IChildClosing. Its state falls
 * into three groups: sensor and helper objects with a public chip structure; off-screen bitmap and
 * Graphics pairs plus integer wave fields for plotting and histograms; and per-channel spot lists,
 * strings and timestamps. Most of the fields are the form's controls, grouped under tabs for
 * register inputs, functional inputs, tests, scripts and outputs. Only declarations appear and
 * none has an initializer, so every reference field starts as null, every numeric field as zero
 * and every bool as false until something assigns it.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System;
using System.Drawing;
using System.Collections;
using System.IO.Ports;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    //
    //**************************************************************
    // Form: 	cTCS3790_FORM
    //**************************************************************
	//
    //
    // ******************************************************************************
    // Declarations and Instances
    // ******************************************************************************
    //
    //
	public partial class cTCS3790_FORM : System.Windows.Forms.Form, IChildClosing
	{
        #region Global Declarations

        // Private Parameters
        private bool IsValid;
        /// <summary>
        /// Starts as null, so any code that reads it, for example to show or append text, has to
        /// handle the null case until a string is assigned.
        /// </summary>
        private string message;
        //
        public lanvoVel.APIStructures.s_draderex_Color_Prox_Chip Chip;

        //
        // **************************************
        //
        // Global instances of classes
        //
        // **************************************
        //
        private cTCS3790_APP mTCS3790_Sensor;
        /// <summary>
        /// These helper instances start null, so every member call on them depends on an earlier
        /// assignment.
        /// </summary>
        private cUtilities m_Util;
        //
        private lanvoVel.APIStructures.Demo_sFlags mDemo_Flags;
        //
        private cHistogram m_Histo;
        /// <summary>
        /// Its paired cHistogram field above and this scope field are separate objects; nothing
        /// shown here ties either one to the bitmaps declared below.
        /// </summary>
        private cDraw_Scope m_Scope;
        //
        private Bitmap m_OffScreenPlotBM;
        /// <summary>
        /// Graphics wraps a GDI+ drawing surface and is IDisposable, as Bitmap is, so replacing
        /// this field or its bitmap should come with disposing of the instance being replaced.
        /// </summary>
        private Graphics m_PlotScreen;
        /// <summary>
        /// An Int32 that starts at 0, so any width-based division or loop bound that reads it
        /// before assignment sees zero.
        /// </summary>
        private Int32 m_Plot_Width;
        /// <summary>
        /// Four wave fields share one declaration and all start at 0; their order here has no
        /// effect on their values.
        /// </summary>
        private Int32 m_Plot_Clear_Wave, m_Plot_Red_Wave, m_Plot_Green_Wave, m_Plot_Blue_Wave;
        //
        private Bitmap m_OffScreenHistoBM;
        /// <summary>
        /// The histogram has its own Bitmap and Graphics pair, kept separate from the plot pair
        /// above, so drawing on one surface leaves the other unchanged.
        /// </summary>
        private Graphics m_HistoScreen;
        //
        private cLightTypeConfigForm mLT_Config;
        /// <summary>
        /// Like the config form field before it, this starts null until the form creates or
        /// receives an instance.
        /// </summary>
        private cDraw_HSV_Plot m_HSV_Plot;
        //
        private Int32 m_Plot_Prox_Wave;
        /// <summary>
        /// Starts at 0 like the other wave fields; it is a separate field from the proximity wave
        /// declared just above.
        /// </summary>
        private Int32 m_Plot_ProxStdev_Wave;
        /// <summary>
        /// The third of three Int32 wave fields declared one per line rather than on a shared line,
        /// each defaulting to 0.
        /// </summary>
        private Int32 m_Plot_Lux_Wave;
        //
        private cLinearActuator_APP LinAct;
        /// <summary>
        /// Holds a cUSB_CDC instance; it stays null until assigned, so a call on it before
        /// assignment throws NullReferenceException.
        /// </summary>
        private cUSB_CDC LS2208_CDC;
        /// <summary>
        /// Typed as ChildClosingNotifier, which sits alongside the IChildClosing interface that the
        /// class implements.
        /// </summary>
        private ChildClosingNotifier au;
        /// <summary>
        /// Holds a cMonitor2 reference, null by default.
        /// </summary>
        private cMonitor2 Monitor2;
        //
        private double[] LuxMeter_Log;
        //
        private cLux_Meter m_Lux_Meter;
        /// <summary>
        /// Both meter doubles start at 0.0, so a difference taken against them before any reading
        /// is stored compares with zero, not with a measured value.
        /// </summary>
        private double mMeterLux;
        private double mMeterCT;
        //
        private Int32 m_MX, m_MY;
        /// <summary>
        /// An Int32 defaulting to 0; any area or radius arithmetic that uses it yields 0 until it
        /// is set.
        /// </summary>
        private Int32 m_Diameter;

        /// <summary>
        /// ArrayList stores object references, so value types such as int or double are boxed on
        /// Add and must be cast back on read; a wrong cast throws InvalidCastException at run time.
        /// </summary>
        private ArrayList Spot_Array_Clear;
        /// <summary>
        /// One of four ArrayList fields that differ only by name suffix; each is an independent
        /// list, and nothing here keeps their lengths equal.
        /// </summary>
        private ArrayList Spot_Array_Red;
        /// <summary>
        /// Null until constructed, like its three sibling lists; Count and Add on a null list
        /// throw.
        /// </summary>
        private ArrayList Spot_Array_Green;
        /// <summary>
        /// The last of the four suffix lists (Clear, Red, Green, Blue).
        /// </summary>
        private ArrayList Spot_Array_Blue;
        //
        private String Spot_Clear;
        /// <summary>
        /// Each channel has one string field to go with its ArrayList; all four start null.
        /// </summary>
        private String Spot_Red;
        /// <summary>
        /// String is immutable, so each change to this field replaces the reference instead of
        /// altering the text in place.
        /// </summary>
        private String Spot_Green;
        /// <summary>
        /// The fourth per-channel string, null until assigned.
        /// </summary>
        private String Spot_Blue;
        /// <summary>
        /// A DateTime field defaults to DateTime.MinValue, so DateTime.Now minus this value before
        /// assignment gives a span of roughly two thousand years instead of an error.
        /// </summary>
        public DateTime IRB_Trigger_Start;
        //
        public lanvoVel.APIStructures.s_draderex_Device IRB_Last_Device;
        //
        private DateTime LED_On1_Start;

        #endregion

        #region Form Controls

        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// handlers can touch controls directly, but a slow handler delays both painting and input.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// A TabControl whose pages appear below as tabInputsRegister* fields; page order on screen
        /// depends on how the pages are added to its TabPages collection, not on field order.
        /// </summary>
        private TabControl tabInputsRegister;
        private TabPage tabInputsRegisterControl;
        /// <summary>
        /// The internal checkboxes can be read by any code in the same assembly; private controls
        /// are reachable only from within this class.
        /// </summary>
        internal CheckBox nRegPEN;
        internal CheckBox nRegWEN;
        private GroupBox gbControlEnables;
        internal CheckBox nRegPIEN;
        internal CheckBox nRegAIEN;
        /// <summary>
        /// A ComboBox's SelectedIndex is -1 when nothing is selected, so code that indexes by it
        /// has to allow for that value.
        /// </summary>
        internal ComboBox nRegEnable;
        private TabPage tabInputsRegisterALS;
        private GroupBox gbALSControl;
        /// <summary>
        /// NumericUpDown.Value is a decimal bounded by Minimum and Maximum, and assigning a value
        /// outside that range throws ArgumentOutOfRangeException, so register values need casting
        /// and range checks.
        /// </summary>
        private NumericUpDown nRegAGAIN;
        /// <summary>
        /// Public labels are reachable from outside the assembly, unlike the private and internal
        /// controls around them.
        /// </summary>
        public Label l_nRegAGAIN;
        public Label labControlTitle;
        private GroupBox gbATIME;
        public Label l_nRegATIME;
        private NumericUpDown nRegATIME;
        internal ComboBox nRegATIME_ms;
        public Label tRegATIME_ms;
        public Label tAGAIN;
        private TabPage tabInputsRegisterALSInt;
        private TabPage tabInputsRegisterProximity;
        internal ComboBox nRegAGAIN_X;
        /// <summary>
        /// The top-level input TabControl, distinct from the tabOutput control declared near the
        /// end.
        /// </summary>
        private TabControl Tabs;
        private TabPage tabInputRegister;
        private TabPage tabInputFunctional;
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
        private GroupBox gbPTIME;
        public Label label6;
        /// <summary>
        /// Values written into this and the other register NumericUpDown fields are subject to the
        /// same Minimum and Maximum checks.
        /// </summary>
        private NumericUpDown nRegPTIME;
        private GroupBox gbPPULSE;
        private NumericUpDown nRegPPULSE;
        public Label label21;
        public Label tRegPDRIVE_mA;
        private TabPage tabInputsRegisterProxInt;
        private GroupBox gbPPERS;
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
        private GroupBox gbAPERS;
        private NumericUpDown nRegAPERS;
        private Label l_nRegAPERS;
        internal CheckBox nRegPON;
        internal CheckBox nRegAEN;
        internal Label nTimeSpan;
        /// <summary>
        /// A ComboBox holds object items, so reading a sample count from it means converting the
        /// selected item or its text to a number.
        /// </summary>
        internal ComboBox cbLogSamples;
        public Button bClearLog;
        public Button bLED;
        private TextBox nComments;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        public Button bStartStopLog;
        /// <summary>
        /// TextBox.Text is a string, so numeric use needs parsing that can fail on empty or
        /// non-numeric input; TryParse avoids an exception in those cases.
        /// </summary>
        private TextBox nData;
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
        public Button nAllStates;
        /// <summary>
        /// The second of four WinForms timers on this form; each has its own Interval and Enabled
        /// state and all of them fire on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        public GroupBox gFunctProxSensor;
        public Label tProxDetectThresh;
        public Label tProxReleaseThresh;
        /// <summary>
        /// Threshold text boxes carry strings, while the TrackBar fields below hold int values, so
        /// keeping the two in step needs explicit conversion.
        /// </summary>
        private TextBox tbProxReleaseThresh;
        private TextBox tbProxDetectThresh;
        internal ComboBox cbProxPrefilterSamples;
        private CheckBox cbProxPrefilterIIR;
        internal ComboBox cbTestProxSamples;
        public Label l_cbTestProxSamples;
        /// <summary>
        /// TrackBar.Value is an int that must lie within Minimum and Maximum; setting it outside
        /// that range throws ArgumentOutOfRangeException.
        /// </summary>
        public TrackBar sldrProxRelease;
        internal ComboBox nFcnProxDiode;
        public Label nFcnProxTime;
        /// <summary>
        /// The second TrackBar, declared separately from the release slider and subject to the same
        /// Value range rule.
        /// </summary>
        public TrackBar sldrProxDetect;
        internal ComboBox nFcnProxPower;
        private Button nFcnProxSet;
        internal Label tRegReadRaw;
        private Button bRegReadRaw;
        private Button bLAStop;
        public Label nLATestText;
        public Button bLAAutoTest;
        private TextBox txtProx_Test2;
        private Button bManualStep;
        private TextBox txtProx_Test;
        public Button bProxPowerTest;
        public Button bProxPulseTest;
        public Button bDistTest;
        public Label nProxTestText;
        internal Label l_nTimeSpan;
        internal Label l_nLogCount;
        private CheckBox cbProxPrefilterFIR;
        private Label nCaliper;
        private Button bStartCaliper2;
        public Button bAllPulseTest;
        private TabPage tabInputLuxMatrix;
        private GroupBox gbColorTemp;
        private Button bCalc_CCTEq_Set;
        /// <summary>
        /// The CCT coefficient fields come in A1/B1 pairs here and A2/B2 pairs further down; all
        /// are TextBox text, so their numbers must be parsed before use.
        /// </summary>
        private TextBox tLuxMat_CCT_CoefB1;
        private TextBox tLuxMat_CCT_CoefA1;
        internal Label l_tLuxMat_CCT_CoefB;
        internal Label l_tLuxMat_CCT_CoefA;
        private GroupBox gbDGF;
        private Button bCalc_LuxEq_Set;
        private TextBox tLuxMat_DGF;
        internal Label labelRaw;
        private Label nErrorMsg;
        public Label l_nRegPDRIVE;
        private NumericUpDown nRegPDRIVE;
        private Button bFcnPowerDown;
        private Button bFcnPowerUp;
        public Label nLuxMat_tR;
        public Label nLuxMat_tG;
        public Label nLuxMat_tB;
        private Label labelEqualSign;
        private Label labelMultiplySign;
        public Label nLuxMat_iR;
        public Label nLuxMat_iG;
        public Label nLuxMat_iB;
        internal Label labelIR;
        public Label nLuxMat_RGBC_IR;
        internal Label labelTransformed;
        /// <summary>
        /// The first of nine coefficient TextBox fields named tb&lt;letter&gt;Coef_&lt;letter&gt;;
        /// the other eight follow the raw-count labels.
        /// </summary>
        private TextBox tbBCoef_G;
        internal Label labelRaw_IR;
        public Label nLuxMat_rR;
        public Label nLuxMat_rG;
        public Label nLuxMat_rB;
        public Label nLuxMat_rC;
        /// <summary>
        /// These eight text boxes, together with tbBCoef_G above, cover all nine pairings of the
        /// letters R, G and B in the name pattern.
        /// </summary>
        private TextBox tbBCoef_B;
        private TextBox tbGCoef_B;
        private TextBox tbRCoef_B;
        private TextBox tbGCoef_G;
        private TextBox tbRCoef_G;
        private TextBox tbBCoef_R;
        private TextBox tbGCoef_R;
        private TextBox tbRCoef_R;
        internal Label l_tLuxMat_DGF;
        public Label nLuxMat_Ratio;
        internal Label labelRatio;
        public Label nLuxMat_Sat;
        internal Label labelSaturation;
        public Label nLuxMat_pR;
        public Label nLuxMat_pG;
        public Label nLuxMat_pB;
        internal Label labelPct;
        public Label nLuxMat_CT;
        public Label nLuxMat_Lux;
        private Button bCalc_Transform_Set;
        private TabPage tabInputTest;
        private TabControl tabsInputTest;
        private TabPage tabALSTest;
        private TabPage tabProxTest;
        private TabPage tabEEPROM;
        private TabPage tabInputsLinAct;
        private Button bClearAll;
        private Button bClearPasswords;
        public Label tDevicePasswords;
        private Button bRead_EEPROM;
        public Button bDB_LED;
        private TabPage tabInputNano;
        public Label l_cbTestA_Last;
        private ComboBox cbTestA_Last;
        public Label l_cbTestA_First;
        private ComboBox cbTestA_First;
        public Label nTestA_Running;
        public Button bTestA_Start;
        public Label l_cbTestA_Samples;
        private ComboBox cbTestA_Samples;
        public Label nTestA_Data;
        public Label l_cbNanoStructure;
        public Label l_cbNanoFunction;
        internal ComboBox cbNanoStructure;
        internal ComboBox cbNanoFunction;
        /// <summary>
        /// Eight checkboxes, cbTestA_B0 through cbTestA_B7, matching bit positions 0 to 7 of a byte
        /// by name.
        /// </summary>
        internal CheckBox cbTestA_B0;
        internal CheckBox cbTestA_B1;
        internal CheckBox cbTestA_B2;
        internal CheckBox cbTestA_B3;
        internal CheckBox cbTestA_B4;
        internal CheckBox cbTestA_B5;
        internal CheckBox cbTestA_B6;
        internal CheckBox cbTestA_B7;
        private ComboBox cbSpotSize;
        private ComboBox cbSquareSize;
        private ComboBox cbStdevSelect;
        public Label tRegPTIME_ms;
        internal ComboBox nRegPPULSE_X;
        public Label nRegPPULSE_us;
        private Panel pRegProxDiode;
        public Label tRegPDIODE;
        public Label labRegPDIODE;
        private NumericUpDown nRegPDIODE;
        private GroupBox gbProxControl;
        private Panel pRegProxGain;
        private NumericUpDown nRegPGAIN;
        public Label l_nRegPGAIN;
        private Button bSaveNewLuxCoef;
        private Button bLoadNewLuxCoef;
        private Panel pLuxDGF;
        private TextBox tFcnDGF;
        private Label l_tFcnDGF;
        private TabPage tabInputsRegisterIRBeam;
        private GroupBox gbAUX;
        internal ComboBox nRegWTIME_ms;
        public Label tRegWTIME_ms;
        private GroupBox gbPOffset;
        private NumericUpDown nRegPOFFSET;
        private CheckBox chSatDet;
        private GroupBox gWTIME;
        internal CheckBox nRegWLONG;
        private NumericUpDown nRegWTIME;
        internal CheckBox chRegPBEN;
        internal CheckBox nRegSAI;
        internal Label tRegReadRaw0;
        private Button bRegReadRaw0;
        internal CheckBox cbAuxPG2x;
        internal CheckBox cbAuxPSIEN;
        internal CheckBox cbAuxASIEN;
        internal CheckBox cbAuxLEDB;
        internal CheckBox cbAuxAGL;
        internal CheckBox cbAuxTemp;
        internal CheckBox cbAuxALS2X;
        internal CheckBox cbAuxGAIN2X;
        private TabPage tabInputReg_draderex;
        internal Label tamsReg;
        internal Label labC4descr;
        internal Label labC3descr;
        internal Label labC2descr;
        internal Label l_nams_Register;
        /// <summary>
        /// NumericUpDown for register selection; Value is decimal and has to be cast to an integer
        /// type before it is used as a byte address.
        /// </summary>
        private NumericUpDown nams_Register;
        /// <summary>
        /// These eight cbams_BIT checkboxes are declared in the order 1, 7, 6, 5, 0, 4, 2, 3; field
        /// order has no effect on behaviour, so any bit mapping comes from the suffix in each name.
        /// </summary>
        internal CheckBox cbams_BIT1;
        internal CheckBox cbams_BIT7;
        internal CheckBox cbams_BIT6;
        internal CheckBox cbams_BIT5;
        internal CheckBox cbams_BIT0;
        internal CheckBox cbams_BIT4;
        internal CheckBox cbams_BIT2;
        internal CheckBox cbams_BIT3;
        private Button bams_Reg_Write;
        internal CheckBox cbPoll_draderex;
        internal CheckBox cbBitWrite_Enable;
        private NumericUpDown nReadMultipleLength_draderex;
        internal Label tReadMultiple_draderex;
        private Button bReadMultiple_draderex;
        internal CheckBox cbStop_Poll;
        private TabPage tabInputScript;
        private Button bRunScript;
        private Button bOpenScriptFile;
        internal CheckBox cbRemoveComments;
        /// <summary>
        /// RichTextBox gives access to script text through its Text and Lines properties; Lines
        /// returns an array copy, so editing that array does not change the control.
        /// </summary>
        private RichTextBox rtbScript;
        private Button bClearScript;
        private Label lProxReleaseThresh;
        private Label lProxDetectThresh;
        private TabPage tabInputsScanner;
        private Button bScanner_RunSingle;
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
        private Label lScannerRecieveTimelabel;
        private Button bScannerQuestionMark;
        internal Label lScannerSelectPort;
        private ComboBox cbScannerBarCodeComPort;
        private Label lScannerResultType;
        private TextBox tScannerResult;
        private Label lScannerResult;
        private Button bScannerAbortIRbeam;
        private Label lScannerTimeToRecieveResult;
        private CheckBox cScannerRandomBarcode;
        private Button bScannerRunTrials;
        private TextBox tScannerNumberOfTrials;
        private Label lScannerSucessRatePercentage;
        private Label lScannerPercentPass;
        private Label lScannerNumberOfTrials;
        private TextBox tScannerHoldoffTime_ms;
        private Label lScannerHoldoff_ms;
        /// <summary>
        /// ProgressBar.Value has to stay between Minimum and Maximum (0 and 100 by default), so
        /// progress over N trials needs scaling, for example trial 25 of 50 maps to 50.
        /// </summary>
        private ProgressBar progressBar1;
        private Button bLuxCoefLoad;
        private Button bLuxCoefSave;
        public Button bSample1000;
        public Button bLED_On1;
        public Button bProx2Clear;
        private TextBox tLuxMat_BR_Thresh;
        internal Label label4;
        private TextBox tLuxMat_CCT_CoefB2;
        private TextBox tLuxMat_CCT_CoefA2;
        private TabPage tabPage1;
        private Label lSplashDescription;
        private Label lSplashDevName;
        private GroupBox groupBox2;
        internal CheckBox cbFASTCLK;
        internal CheckBox cbPOSET2X;
        internal CheckBox cbPLEDBY;
        internal CheckBox cbPDIRECT;
        internal CheckBox cbP13pF;
        internal CheckBox cbP5pF;
        internal CheckBox cbLEDALS;
        public Label l_nFncPROXTime;
        /// <summary>
        /// A third WinForms timer, with its own Tick and interval.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        internal CheckBox cbWLONG;
        private TabPage tabSolvilixTest;
        /// <summary>
        /// A fourth timer, typed like the others as System.Windows.Forms.Timer rather than
        /// System.Threading.Timer, even though System.Threading is imported.
        /// </summary>
        private System.Windows.Forms.Timer timer_solvilix;
        /// <summary>
        /// A ToolTip component attaches hover text to controls through SetToolTip and needs only
        /// one instance per form.
        /// </summary>
        private ToolTip toolTip1;
        private CheckBox chRegPBIEN;
        private TabPage tabInputsRAM;
        private TabPage tabOutputDemo;
        private Label label5;
        private Panel panDetect;
        private Label labDetect;
        private ProgressBar pbProxAvg;
        private Label lDemoProx;
        private Label lDemoCCT;
        private Label lDemoLux;
        private Label label3;
        private Label label2;
        private Label label1;
        private TabPage tabOutputLightType;
        private Label labLT_Saturated;
        private Button button1;
        internal Label labelRatioToClear;
        /// <summary>
        /// Chart comes from System.Windows.Forms.DataVisualization.Charting, the namespace imported
        /// first; its data lives in Series collections on the control.
        /// </summary>
        private Chart chart1;
        public Label l_nLT_IR;
        public Label nLT_IR;
        private Label lLightType;
        private Label l_lLightType;
        public Label nLT_IR_C;
        public Label l_nLT_CCT;
        public Label nLT_CCT;
        public Label l_nLTClear;
        public Label l_nLTRed;
        public Label l_nLTGreen;
        public Label l_nLTBlue;
        public Label nLTClear;
        public Label nRedToClear;
        public Label lGreenToClear;
        public Label lBlueToClear;
        public Label nLTRed;
        public Label nLTGreen;
        public Label nLTBlue;
        internal Label labelRawCount;
        private TabPage tabOutputScript;
        private NumericUpDown nClearRamValue;
        private Button bScriptOutClearRAM;
        private Button bScriptOutReadRAM;
        private Button bClearScriptLog;
        internal CheckBox cbScriptLogWrites;
        /// <summary>
        /// The script log box; appending to it on the UI thread is direct, while a worker thread
        /// would need Invoke.
        /// </summary>
        private RichTextBox rtbScriptLog;
        private Button bSaveScriptLog;
        private TabPage tabDriver;
        internal CheckBox cbDriver_Extend_Lux;
        internal Label tDriver_Gain;
        internal CheckBox cbDriver_Autogain;
        internal Label tDriver_Lux_Extended;
        public Label nDriver_Red_IRF;
        public Label nDriver_Green_IRF;
        public Label nDriver_Blue_IRF;
        internal Label tProx_Saturate;
        internal Label tProx_Saturate_Count;
        internal Label l_tProx_Saturate_Count;
        private Button bCellDemoInit;
        internal Label tProx_Detect_Release;
        internal Label tLux_Increase_Decrease;
        internal Label tProx_Int_Count;
        internal Label l_tProx_Int_Count;
        internal Label tALS_Int_Count;
        internal Label l_tALS_Int_Count;
        private TabPage tabOutputHSV;
        /// <summary>
        /// A PictureBox shows an Image; assigning a new Bitmap to it does not dispose the previous
        /// one.
        /// </summary>
        private PictureBox pbHSV_Plot_Canvas;
        public Button bHSV_HueColor;
        private TabPage tabOutputPlot;
        internal Label nPressStartToBegin;
        internal ComboBox cbClearScale;
        internal ComboBox cbRGBScale;
        internal ComboBox cbProxScale;
        internal ComboBox cbLuxScale;
        private TabPage tabOutputHisto;
        internal Label label36;
        internal Label nSampleCountHisto;
        internal Label l_cbHistBuckets;
        internal ComboBox cbHistBuckets;
        public Button bHistoProxEvent;
        public Button bMode;
        public Button bHistoClear;
        internal Label nHistoNumStdev;
        internal Label nHistoMaxMin;
        internal Label nHistoProx;
        internal Label nStdev;
        internal Label nHistoMax;
        internal Label nHistoMin;
        private TabPage tabOutputFunctional;
        private Button bClear_or_IR;
        private GroupBox gOutFunctProx;
        public Button nFcnMotionDetect;
        internal Label l_nSampleCount;
        internal Label labelRawProxCount;
        internal Label lAccuracyBits;
        public Label nFcnProxTrunc;
        internal ComboBox cbProxTrunc;
        internal Label nSampleCount;
        public Label nFcnProxValue;
        internal Label nFcnProxAvg;
        internal Label nFcnStdev;
        public Button nFcnProxDetect;
        private GroupBox gbColorLux;
        public Label nFcnSaturation;
        public Label nFcnSat;
        public Label l_nFcnSat;
        public Label nFcnRatio;
        public Label l_nFcnRatio;
        public Label nFcnCCT;
        public Label l_nFcnLUX1;
        public Label l_nFcnCCT;
        public Label nFcnLUX1;
        public Button btnLUX;
        private GroupBox gOutFunctALS;
        public Label txtFcnChR;
        public Label txtFcnGreen;
        public Label nFcnChRValue;
        public Label txtFcnBlue;
        public Label nFcnGreen;
        public Label nFcnBlue;
        public Label txtFcnChC;
        public Label nFcnChCValue;
        private TabPage tabOutputRegister;
        private GroupBox gbInterrupt3790;
        private Button bAIClear;
        private Button bCIClear;
        private Button bPIClear;
        private Button bIForce;
        private Button bIIClear;
        private GroupBox groupBox1;
        /// <summary>
        /// Each colour channel has an H and an L text box plus a combined label, so a 16-bit value
        /// like 0x1234 would split as H = 0x12 and L = 0x34.
        /// </summary>
        private TextBox tRegBDATAH;
        private TextBox tRegBDATAL;
        public Label l_tRegBDATA;
        public Label nRegBDATA;
        private TextBox tRegGDATAH;
        private TextBox tRegGDATAL;
        public Label l_tRegGDATA;
        public Label nRegGDATA;
        private TextBox tRegRDATAH;
        private TextBox tRegRDATAL;
        public Label l_tRegRDATA;
        public Label nRegRDATA;
        private TextBox tRegCDATAH;
        private TextBox tRegCDATAL;
        public Label nRegCDATA;
        public Label l_tRegCDATA;
        private TextBox tRegID;
        public Label lID;
        private GroupBox gStatus;
        private TextBox tRegIStatus;
        public Label tProx_Valid;
        public Label l_tRegIStatus;
        private TextBox tRegStatus;
        public Label tALS_Valid;
        public Label l_tRegStatus;
        private GroupBox gRegOutProx;
        private TextBox tRegPDATA;
        public Label tPDATA;
        private TextBox tRegPDATAH;
        public Label nRegPDATA;
        public Label tPDATAH;
        private GroupBox gInterrupt;
        private Button bRegCtlClearProxInt;
        private Button bRegCtlClearBothInt;
        public Label tPINT;
        private Button bRegCtlClearALSInt;
        public Label tAINT;
        /// <summary>
        /// The output TabControl, which holds the register, functional, histogram, plot, HSV,
        /// driver, script, light-type and demo output pages declared above.
        /// </summary>
        private TabControl tabOutput;
        internal CheckBox cbAutoGain;
        internal CheckBox cbClr_IR;
        public Label nFcnChIR;
        public Label txtFcnChIR;
        private Label lMeterLabel;
        private Label lDevName;
        private Label lLuxDiff;
        private Label lCTDiff;
        private Label lMeterCT;
        private Label lMeterLux;
        /// <summary>
        /// The final control field; like every field in this class it is an instance field, so each
        /// open form has its own copy.
        /// </summary>
        private Label lInternalOnly;

        #endregion

    }

}
