/*
 * Declares the instance state of a Windows Forms window that also implements IChildClosing. The
 * state includes helper objects, offscreen Bitmap and Graphics pairs, integer plot values,
 * spot-test lists and a large set of WinForms controls. Fields with initializers (Chip, m_Util,
 * mDemo_Flags, Monitor2, LuxMeter_Log, m_Lux_Meter and the four spot lists) are built when the
 * form object is created, before its constructor body runs. Every other reference field starts as
 * null and every int as 0 until assigned. Controls may only be touched on the thread that created
 * them, so any background work must marshal back with Invoke or BeginInvoke before reading or
 * setting them.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using AxMG17MotorLib;
using Microsoft.Win32;
using System.IO.Ports;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : System.Windows.Forms.Form, IChildClosing
    {
        #region Variables

        // --------------------------------
        // External Classes
        // --------------------------------
        public lanvoVel.APIStructures.s_draderex_Color_Prox_Chip Chip = new lanvoVel.APIStructures.s_draderex_Color_Prox_Chip();
        /// <summary>
        /// This field has no initializer, so it stays null until something assigns it, and any
        /// member access before then throws NullReferenceException.
        /// </summary>
        cTCS3772_APP mTCS3772_Sensor;
        /// <summary>
        /// A field initializer builds this object before the constructor body runs, so each form
        /// instance owns its own cUtilities object from the start.
        /// </summary>
        cUtilities m_Util = new cUtilities();
        /// <summary>
        /// Created eagerly like m_Util, so it already holds the result of the parameterless
        /// Demo_sFlags constructor when the constructor body starts.
        /// </summary>
        lanvoVel.APIStructures.Demo_sFlags mDemo_Flags = new lanvoVel.APIStructures.Demo_sFlags();
        /// <summary>
        /// Left unassigned here, so it is null until set, and code that uses it must run only after
        /// it is created.
        /// </summary>
        cHistogram m_Histo;
        /// <summary>
        /// Also null by default, in the same way as m_Histo.
        /// </summary>
        cDraw_Scope m_Scope;
        // Offscreen Buffer
        Bitmap m_OffScreenPlotBM;
        // Copy of Picture Control
        Graphics m_PlotScreen;
        // Variables to for Data Capture/Calculations
        // Number of points on scope
        int m_Plot_Width;
        /// <summary>
        /// These four channel ints start at 0 by C# field default, so they are indistinguishable
        /// until each receives its own value.
        /// </summary>
        int m_Plot_Clear_Wave;
        int m_Plot_Red_Wave;
        int m_Plot_Green_Wave;
        int m_Plot_Blue_Wave;
        // Histogram
        Bitmap m_OffScreenHistoBM;
        /// <summary>
        /// Graphics wraps a GDI+ handle and implements IDisposable, as does Bitmap. When either
        /// this pair or the plot pair above is replaced, the old object has to be disposed, or its
        /// handle stays allocated until finalization.
        /// </summary>
        Graphics m_HistoScreen;
        // LightType
        cLightTypeConfigForm mLT_Config;
        // Stack Light HSV Plot
        cDraw_HSV_Plot m_HSV_Plot;
        /// <summary>
        /// These three ints also start at 0, bringing the fields ending in _Wave to seven in all.
        /// </summary>
        int m_Plot_Prox_Wave;
        int m_Plot_ProxStdev_Wave;
        int m_Plot_Lux_Wave;
        // Linear Actuator Variables and Structures
        cLinearActuator_APP LinAct;

        /// <summary>
        /// Null until assigned. The form itself implements IChildClosing, and this field holds a
        /// separate ChildClosingNotifier reference that is not created here.
        /// </summary>
        ChildClosingNotifier av;   // This Form Closing Event for Light Source App
        /// <summary>
        /// Constructed together with the form, so Monitor2 is non-null from the first line of the
        /// constructor onward.
        /// </summary>
        cMonitor2 Monitor2 = new cMonitor2();

        // Lux_Meter Uses
        double[] LuxMeter_Log = new double[1000];
        /// <summary>
        /// Created eagerly, like the LuxMeter_Log array above it. That array's length is fixed at
        /// 1000, so valid indexes run 0 to 999 and index 1000 throws IndexOutOfRangeException. Its
        /// slots all start at 0.0.
        /// </summary>
        cLux_Meter m_Lux_Meter = new cLux_Meter();

        // Spot Test Diameter
        int m_MX;
        /// <summary>
        /// m_MX, m_MY and m_Diameter are plain ints starting at 0, so any integer division by
        /// m_Diameter before it is set throws DivideByZeroException.
        /// </summary>
        int m_MY;
        int m_Diameter;
        /// <summary>
        /// ArrayList stores object, so numbers added here are boxed and must be cast back to their
        /// exact stored type when read. Unboxing a boxed int as double, for example, throws
        /// InvalidCastException at run time.
        /// </summary>
        ArrayList Spot_Array_Clear = new ArrayList();
        ArrayList Spot_Array_Red = new ArrayList();
        ArrayList Spot_Array_Green = new ArrayList();
        /// <summary>
        /// The four lists are independent instances, and nothing in their type keeps their Count
        /// values equal. Code that walks them in step has to add to all four together.
        /// </summary>
        ArrayList Spot_Array_Blue = new ArrayList();
        /// <summary>
        /// These four strings default to null. Concatenating null with + yields the other operand
        /// unchanged, but member access on one before assignment throws NullReferenceException.
        /// </summary>
        string Spot_Clear, Spot_Red, Spot_Green, Spot_Blue;

        // State Variables
        DateTime LED_On1_Start;
        #endregion

        #region Controls

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler can touch controls directly. A slow handler freezes the window, because no other
        /// messages are processed while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// A TabPage's controls exist even while the page is not selected, so code can read or set
        /// them regardless of which tab is showing.
        /// </summary>
        private TabControl tabInputsRegister;
        private TabPage tabInputsRegisterControl;
        /// <summary>
        /// Controls marked internal are reachable from any class in the same assembly, and public
        /// ones from any assembly. Renaming them or changing their type can therefore break code
        /// outside this form.
        /// </summary>
        internal CheckBox nRegPEN;
        internal CheckBox nRegWEN;
        private GroupBox gbControlEnables;
        internal CheckBox nRegPIEN;
        internal CheckBox nRegAIEN;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is chosen. Reads
        /// of these boxes need to handle that case before indexing with the result.
        /// </summary>
        internal ComboBox nRegEnable;
        private TabPage tabInputsRegisterALS;
        private GroupBox gbALSControl;
        /// <summary>
        /// NumericUpDown.Value is a decimal limited to Minimum..Maximum, and assigning a value
        /// outside that range throws ArgumentOutOfRangeException. Values written here must fit the
        /// control's configured limits first.
        /// </summary>
        private NumericUpDown nRegAGAIN;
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
        /// Changing SelectedIndex or SelectedTab of a TabControl from code raises
        /// SelectedIndexChanged, just as a click on a tab does.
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
        /// For an editable ComboBox, Text can hold typed text that matches no item, so
        /// SelectedIndex may be -1 while Text still holds a value.
        /// </summary>
        internal ComboBox cbLogSamples;
        private TabPage tabOutputHisto;
        private TabPage tabOutputFunctional;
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
        private GroupBox gInterrupt;
        private Button bRegCtlClearProxInt;
        private Button bRegCtlClearBothInt;
        public Label tPINT;
        private Button bRegCtlClearALSInt;
        public Label tAINT;
        /// <summary>
        /// TextBox.Text is a string, so numbers typed here need parsing. int.Parse throws
        /// FormatException on bad input, while int.TryParse returns false instead.
        /// </summary>
        private TextBox tRegID;
        public Label lID;
        private GroupBox gStatus;
        public Label tProx_Valid;
        /// <summary>
        /// Setting Text from code raises TextChanged, so programmatic updates trigger the same
        /// handlers as typing.
        /// </summary>
        private TextBox tRegStatus;
        public Label tALS_Valid;
        public Label l_tRegStatus;
        private TabControl tabOutput;
        private TabPage tabOutputPlot;
        internal ComboBox cbClearScale;
        internal ComboBox cbRGBScale;
        internal ComboBox cbProxScale;
        internal ComboBox cbLuxScale;
        public Button bClearLog;
        private TextBox tRegBDATAH;
        private TextBox tRegBDATAL;
        public Label l_tRegBDATA;
        public Label nRegBDATA;
        private TextBox tRegGDATAH;
        private TextBox tRegGDATAL;
        public Label l_tRegGDATA;
        public Label nRegGDATA;
        private TextBox tRegPDATAH;
        public Label tPDATAH;
        private TextBox tRegPDATA;
        public Label tPDATA;
        public Label nRegPDATA;
        private TextBox tRegRDATAH;
        private TextBox tRegRDATAL;
        public Label l_tRegRDATA;
        public Label nRegRDATA;
        private TextBox tRegCDATAH;
        private TextBox tRegCDATAL;
        public Label nRegCDATA;
        public Label l_tRegCDATA;
        public Button bLED;
        private TextBox nComments;
        public Button bMode;
        public Button bHistoClear;
        internal Label nHistoNumStdev;
        internal Label nHistoMaxMin;
        internal Label nHistoProx;
        internal Label nStdev;
        internal Label nHistoMax;
        internal Label nHistoMin;
        public Label nFcnLUX1;
        public Label l_nFcnLUX1;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        public Button bStartStopLog;
        public Button btnLUX;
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
        /// A second Forms timer shares the UI thread with timer1, so their Tick handlers run one
        /// after another. They never overlap unless a handler pumps messages, for example with
        /// Application.DoEvents.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private GroupBox gbColorLux;
        public Button bHistoProxEvent;
        public GroupBox gFunctProxSensor;
        public Label tProxDetectThresh;
        public Label tProxReleaseThresh;
        private TextBox tbProxReleaseThresh;
        private TextBox tbProxDetectThresh;
        internal ComboBox cbProxPrefilterSamples;
        private CheckBox cbProxPrefilterIIR;
        internal ComboBox cbTestProxSamples;
        public Label l_cbTestProxSamples;
        /// <summary>
        /// TrackBar.Value is an int limited to Minimum..Maximum, and setting it outside that range
        /// throws ArgumentOutOfRangeException, as with the NumericUpDown fields.
        /// </summary>
        public TrackBar sldrProxRelease;
        internal ComboBox nFcnProxDiode;
        public Label nFcnProxTime;
        public TrackBar sldrProxDetect;
        internal ComboBox nFcnProxPower;
        private Button nFcnProxSet;
        internal Label tRegReadRaw;
        private Button bRegReadRaw;
        internal Label nPressStartToBegin;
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
        private GroupBox groupBox1;
        private CheckBox cbProxPrefilterFIR;
        internal Label l_cbHistBuckets;
        internal ComboBox cbHistBuckets;
        internal Label label36;
        internal Label nSampleCountHisto;
        private Label nCaliper;
        private Button bStartCaliper2;
        public Button bAllPulseTest;
        private GroupBox gRegOutProx;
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
        private TabPage tabOutputHSV;
        public Button bHSV_HueColor;
        /// <summary>
        /// PictureBox draws whatever Image it references. Assigning a new Bitmap to Image does not
        /// dispose the previous one.
        /// </summary>
        private PictureBox pbHSV_Plot_Canvas;
        private TabPage tabInputLuxMatrix;
        private GroupBox gbColorTemp;
        private Button bCalc_CCTEq_Set;
        private TextBox tLuxMat_CCT_CoefB;
        private TextBox tLuxMat_CCT_CoefA;
        internal Label l_tLuxMat_CCT_CoefB;
        internal Label l_tLuxMat_CCT_CoefA;
        private GroupBox gbDGF;
        private Button bCalc_LuxEq_Set;
        private TextBox tLuxMat_DGF;
        internal Label labelRaw;
        public Label nFcnCCT;
        public Label l_nFcnCCT;
        private Label nErrorMsg;
        public Label l_nRegPDRIVE;
        private NumericUpDown nRegPDRIVE;
        private Button bFcnPowerDown;
        private Button bFcnPowerUp;
        public Label nFcnSat;
        public Label l_nFcnSat;
        public Label nFcnRatio;
        public Label l_nFcnRatio;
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
        private TextBox tbBCoef_G;
        internal Label labelRaw_IR;
        public Label nLuxMat_rR;
        public Label nLuxMat_rG;
        public Label nLuxMat_rB;
        public Label nLuxMat_rC;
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
        private TabPage tabInputLux;
        private Label l_flpLux3;
        private Label l_flpLux2;
        private Label l_flpLux1;
        private TabPage tabOutputLux;
        /// <summary>
        /// A FlowLayoutPanel positions its children in the order of its Controls collection, so the
        /// order in which labels are added decides their on-screen sequence.
        /// </summary>
        private FlowLayoutPanel flpLux3;
        private Label lLuxConst;
        private Label label91;
        private Label lClrFactor;
        private Label label100;
        private Label lRedFactor;
        private Label label105;
        private Label lGreenFactor;
        private Label label107;
        private Label lBlueFactor;
        private Label label110;
        private Label l_lNewLux3;
        private Label lNewLux3;
        private FlowLayoutPanel flpLux2;
        private Label lLux2DGF;
        private Label label106;
        private Label lLux2RCoef;
        private Label label111;
        private Label lLux2GCoef;
        private Label label113;
        private Label lLux2BCoef;
        private Label label115;
        private FlowLayoutPanel flpLux1;
        private Label lGPrimeFactor;
        private Label label124;
        private Label lNewLux1;
        private Label l_lNewLux1;
        private Label lNewLux2;
        private Label l_lNewLux2;
        private FlowLayoutPanel flpCCT;
        private Label lNewCCT_CoefA;
        private Label label109;
        private Label lNewCCT_CoefB;
        private Label l_flpCCT;
        private Label l_lNewCCT;
        private Label lNewCCT;
        public Label lNewRedT;
        public Label lNewGreenT;
        public Label lNewBlueT;
        internal Label labelRaw_IR_rgb;
        public Label lNewRed;
        public Label lNewGreen;
        public Label lNewBlue;
        internal Label labelRawCRGB;
        public Label lNewClear;
        private Label lGainTime;
        private Label l_lGainTime;
        private Panel pLuxDGF;
        private TextBox tFcnDGF;
        private Label l_tFcnDGF;
        private Label l_lBRratio;
        private Label lBRratio;
        private TabPage tabDriver;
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
        internal Label tDriver_Lux_Extended;
        /// <summary>
        /// Setting Checked from code raises CheckedChanged just as a click does, so handlers also
        /// fire during programmatic updates.
        /// </summary>
        internal CheckBox cbDriver_Autogain;
        internal Label tDriver_Gain;
        internal CheckBox cbDriver_Extend_Lux;
        public Label nFcnSaturation;
        private TabPage tabOutputScript;
        internal ComboBox nRegWTIME_ms;
        public Label tRegWTIME_ms;
        private GroupBox gbConfig;
        private GroupBox gbPOffset;
        private NumericUpDown nRegPOFFSET;
        private CheckBox chSatDet;
        private GroupBox gWTIME;
        internal CheckBox nRegWLONG;
        private NumericUpDown nRegWTIME;
        internal Label tRegReadRaw0;
        internal Label tamsReg;
        internal CheckBox cbPoll_draderex;
        internal CheckBox cbStop_Poll;
        private TabPage tabInputScript;
        internal CheckBox cbScriptLogWrites;
        private Button bRunScript;
        private Button bOpenScriptFile;
        private Button bSaveScriptLog;
        /// <summary>
        /// RichTextBox.AppendText adds to the end of the existing content, whereas assigning Text
        /// replaces all content and its formatting.
        /// </summary>
        private RichTextBox rtbScriptLog;
        internal CheckBox cbRemoveComments;
        private RichTextBox rtbScript;
        private Button bClearScript;
        private Button bClearScriptLog;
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
        /// <summary>
        /// SelectedItem is typed object, so a port name read from here has to be cast or converted
        /// to string before it is passed to the System.IO.Ports types.
        /// </summary>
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
        /// ProgressBar.Value must stay within Minimum..Maximum, which default to 0 and 100. A value
        /// outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        private ProgressBar progressBar1;
        private TabPage tabOutputLightType;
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
        internal Label labelRatioToClear;
        public Label nLTRed;
        public Label nLTGreen;
        public Label nLTBlue;
        internal Label labelRawCount;
        /// <summary>
        /// This field is declared with its full namespace because no using directive brings in
        /// System.Windows.Forms.DataVisualization.Charting. The Chart type lives in a separate
        /// assembly that must be referenced for this to compile.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Button button1;
        private Label labLT_Saturated;
        private TabPage tabOutputDemo;
        private Label lDemoProx;
        private Label lDemoCCT;
        private Label lDemoLux;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button bLuxCoefLoad;
        private Button bLuxCoefSave;
        /// <summary>
        /// The same range rule as progressBar1 applies here: Value outside Minimum..Maximum throws,
        /// so any value shown must be clamped first.
        /// </summary>
        private ProgressBar pbProxAvg;
        private Panel panDetect;
        private Label labDetect;
        public Button bSample1000;
        public Button bLED_On1;
        public Button bProx2Clear;
        private TabPage tabTestAirGap;
        private Panel panel_proxChar;
        private Button b_proxCharDontCommitData;
        private CheckBox cb_proxChar_findBestOffsets;
        private Label l_proxCharAirGap;
        private TextBox t_proxChar_airGap;
        private Label l_proxCharButton3Ready;
        private Button b_proxCharCommitData;
        private Label l_proxCharButton2Ready;
        private Label l_proxCharButton1ready;
        private Label l_proxCharNumDatapoints;
        /// <summary>
        /// Like the other TextBox inputs on this page, its Text arrives as a string, so a value
        /// typed here must be parsed and range-checked before use.
        /// </summary>
        private TextBox t_proxCharNumDatapoints;
        private Label l_proxcharLDR;
        private TextBox t_proxCharLDR;
        private Label l_proxcharPpulse;
        private TextBox t_proxCharPpulse;
        private Label l_proxcharPdataGLS;
        private TextBox t_proxCharPdataGls;
        private Label l_proxcharPdataFA;
        private TextBox t_proxCharPdataAir;
        private Label l_proxCharUnitID;
        private TextBox t_proxCharUnitID;
        private Button b_proxCharGlass_4;
        /// <summary>
        /// These buttons do nothing on their own. Only a handler subscribed to a button's Click
        /// event runs when the user presses it.
        /// </summary>
        private Button b_proxCharFreeAir;

        #endregion
    }
}
