/*
 * Declares the state of cTSL2771_FORM, a partial Windows Forms form that also implements
 * IChildClosing. It holds references to helper objects such as cTSL2771_APP, cUtilities,
 * cHistogram, cDraw_Scope, cLinearActuator_APP and cGesture3, several off-screen Bitmap and
 * Graphics pairs, int, Byte and array working values, and a long list of controls. No field here
 * has an initializer and no method or constructor is declared, so each field starts at its
 * language default: null for references, arrays and strings, 0 for int and Byte. Access is mixed:
 * the public fields, including Chip and many labels and buttons, can be read or replaced from any
 * assembly, while the internal ones are limited to this assembly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using melbeLix;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : System.Windows.Forms.Form, IChildClosing
    {
        // C# form variable for the sensor application
        private cTSL2771_APP mTSL2771_Sensor;

        // C# form variable for GUI utilities
        private cUtilities m_Util;

        // API variables to pass back and forth from the application
        public s_draderex_ALS_Prox_Chip Chip;
        /// <summary>
        /// Private, unlike the public Chip field above it, so only members of this class can read
        /// or replace it.
        /// </summary>
        private Demo_sFlags mDemo_Flags;

        // histogram property
        private cHistogram m_Histo;
        // plot properties
        private cDraw_Scope m_Scope;
        /// <summary>
        /// Bitmap and Graphics both implement IDisposable and wrap GDI+ resources, so code that
        /// replaces either reference should dispose the old object first. Otherwise the resource is
        /// held until finalization.
        /// </summary>
        private Bitmap m_OffScreenPlotBM;
        /// <summary>
        /// Only a reference to a Graphics object. Nothing in the declaration ties it to
        /// m_OffScreenPlotBM; any pairing is made where both are assigned.
        /// </summary>
        private Graphics m_PlotScreen;
        /// <summary>
        /// As an instance int, this reads 0 until assigned. Any code that divides by it or sizes a
        /// buffer from it needs it set first.
        /// </summary>
        private int m_Plot_Width;
        /// <summary>
        /// Plain int with no range enforced by the type; it reads 0 until assigned.
        /// </summary>
        private int m_Plot_Clear_Wave;
        private int m_Plot_IR_Wave;

        // copy of histogram from last access
        private Bitmap m_OffScreenHistoBM;
        /// <summary>
        /// Another IDisposable Graphics reference, null until assigned. It is paired in name only
        /// with m_OffScreenHistoBM.
        /// </summary>
        private Graphics m_HistoScreen;

        // lux equation plot properties
        private cDraw_Scope m_LuxEqScope;
        /// <summary>
        /// Off-screen bitmap for the lux equation scope. Like the other Bitmap fields it is null
        /// until created and should be disposed when replaced.
        /// </summary>
        private Bitmap m_OffScreenLuxEqPlotBM;
        private Graphics m_LuxEqPlotScreen;
        /// <summary>
        /// The four m_SegN_Line_LuxEqN ints and the point ints after them are plain integers, each
        /// 0 until assigned; the type does not restrict their values.
        /// </summary>
        private int m_Seg1_Line_LuxEq1;
        private int m_Seg2_Line_LuxEq1;
        private int m_Seg1_Line_LuxEq2;
        private int m_Seg2_Line_LuxEq2;
        private int m_LuxEq_Point;
        private int m_LuxEq2_FPoint;
        private int m_LuxEq2_IPoint;
        private int m_LuxEq2_DPoint;
        /// <summary>
        /// These four m_Plot_* ints sit under the lux equation heading but are declared like the
        /// other plot ints. Each reads 0 until assigned.
        /// </summary>
        private int m_Plot_Prox_Wave;
        private int m_Plot_ProxStdev_Wave;
        private int m_Plot_ProxDist_Wave;
        private int m_Plot_Lux_Wave;

        // linear actuator properties
        private cLinearActuator_APP LinAct;
        /// <summary>
        /// Int32 array that stays null until allocated. Indexing it earlier throws
        /// NullReferenceException, and an index outside its length throws IndexOutOfRangeException.
        /// </summary>
        private Int32[] m_Prox_Demo_Power;

        // save the POffset value for later use in Close event
        private Byte mPOffset_Orig;

        // used to reset the text and label colors for the child tracking forms
        private ChildClosingNotifier bq;

        /// <summary>
        /// The four m_Cust* fields are int, so any fractional value must be scaled or rounded
        /// before it is stored here. Each starts at 0.
        /// </summary>
        private int m_CustDGF;
        private int m_CustCoefB;
        private int m_CustCoefC;
        private int m_CustCoefD;


        // lux meter objects
        private cMonitor2 Monitor2;
        /// <summary>
        /// Array of double that is null until allocated. Its length is fixed once created, so a
        /// longer log needs a new array.
        /// </summary>
        private double[] LuxMeter_Log;
        /// <summary>
        /// Reference to a cLux_Meter, null until assigned.
        /// </summary>
        private cLux_Meter m_Lux_Meter;

        // cell phone demo variables
        private int m_MX;
        /// <summary>
        /// With m_MX, these ints start at 0, so a spot drawn before they are set sits at the origin
        /// with zero diameter.
        /// </summary>
        private int m_MY;
        private int m_Diameter;
        /// <summary>
        /// ArrayList stores elements as object. Each value read back must be cast to its real type,
        /// and a wrong cast throws InvalidCastException at run time rather than failing to compile.
        /// </summary>
        private ArrayList Spot_Array_Clear;
        /// <summary>
        /// Same untyped ArrayList rules as Spot_Array_Clear.
        /// </summary>
        private ArrayList Spot_Array_IR;
        /// <summary>
        /// Strings start as null, not empty. Calling an instance method on them before assignment
        /// throws NullReferenceException.
        /// </summary>
        private string m_ClearLine;
        private string m_IRLine;
        /// <summary>
        /// Another IDisposable Bitmap reference, null until created.
        /// </summary>
        private Bitmap CanvasBitmap;

        // Optical Switch algorithms
        private cGestureDisplay mGesture3_Display;
        /// <summary>
        /// Reference to a cGesture3 instance, null until created.
        /// </summary>
        private cGesture3 mGesture3_Process;
        /// <summary>
        /// Field of type sGesture3_Events, copied or referenced according to how that type is
        /// declared.
        /// </summary>
        private sGesture3_Events m_Gesture3_Events;
        private sGesData Gmap4;
        /// <summary>
        /// Byte fields hold 0 to 255. C# arithmetic on Byte yields int, so results need an explicit
        /// cast back, and an unchecked cast wraps: 250 + 10 stored back becomes 4.
        /// </summary>
        private Byte Gmask4;
        private Byte Gmask3;
        /// <summary>
        /// Field of type sSwitchStates with its default value until assigned.
        /// </summary>
        private sSwitchStates OSB;
        /// <summary>
        /// Byte range 0 to 255 with the same int-promotion and wrap rules as Gmask3 and Gmask4.
        /// </summary>
        private Byte m_offset_value;
        /// <summary>
        /// Byte like m_offset_value. A negative change cannot be stored directly; a cast of -1 to
        /// Byte in an unchecked context gives 255.
        /// </summary>
        private Byte m_offset_change;

        /// <summary>
        /// Int array for offset values, null until allocated.
        /// </summary>
        private int[] m_offset_cal_array;
        /// <summary>
        /// Counter ints that start at 0.
        /// </summary>
        private int m_offset_count;
        private int m_offset_iter;

        // form controls
        private TabControl tabInputsRegister;
        /// <summary>
        /// The controls from here on are ordinary WinForms fields. Until they are constructed they
        /// are null, so touching one first throws NullReferenceException.
        /// </summary>
        private TabPage tabInputsRegisterControl;
        /// <summary>
        /// Internal controls such as this CheckBox can be reached from any class in the same
        /// assembly, not only from this form.
        /// </summary>
        internal CheckBox nRegPEN;
        internal CheckBox nRegWEN;
        private GroupBox gEnable;
        public Label lEnableTitle;
        internal CheckBox nRegPIEN;
        internal CheckBox nRegAIEN;
        private GroupBox gConfig;
        internal CheckBox nRegWLONG;
        public Label nConfigTitle;
        internal ComboBox nRegEnable;
        private TabPage tabInputsRegisterALS;
        private GroupBox gALSControl;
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
        /// This uses the draderex numeric combo box rather than the standard ComboBox.
        /// </summary>
        internal draderexNumericComboBox cbLogSamples;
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
        /// A System.Windows.Forms.Timer raises Tick through the form's message loop on the UI
        /// thread. Handlers can therefore update controls directly, but long work in them blocks
        /// the form.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Second WinForms timer with the same UI-thread behaviour. It is public, so code outside
        /// the form can start or stop it.
        /// </summary>
        public System.Windows.Forms.Timer timer2;
        public Button bStartStopLog;
        public Label nFcnSaturation;
        private GroupBox gOutFunctProx;
        private TabPage tabOutputOpticalSwitch8;
        /// <summary>
        /// Eight labels, nProx0 through nProx7, declared from 7 down to 0.
        /// </summary>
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
        /// Eight buttons, Switch0 through Switch7, also declared from 7 down to 0. They are
        /// separate fields, not an array, so code that walks them must name each one.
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
        /// Eight TrackBar fields, ProxTrackBar0 through ProxTrackBar7, declared in descending order
        /// alongside the switch buttons.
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
        /// <summary>
        /// PictureBox used as a canvas. Replacing its Image leaves disposal of the previous image
        /// to the caller.
        /// </summary>
        private PictureBox pbGesture_Canvas;
        private Label nErrorMsg;
        private TabPage tabInputsTest;
        private TabControl tabInputTestTabControl;
        private TabPage tabInputsTest_ALSTest;
        private TabPage tabInputsTest_ProxTest;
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
        /// Eight labels, nLux0 through nLux7, declared in the order 7, 0 to 6.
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
        /// <summary>
        /// Second PictureBox canvas, with the same image ownership rule as pbGesture_Canvas.
        /// </summary>
        private PictureBox pbTrack_Canvas;
        private Button bFcnPowerDown;
        private Button bFcnPowerUp;
        public Label nGProx7;
        public Label nGProx6;
        public Label nGProx1;
        /// <summary>
        /// Three gesture trackbars numbered 1, 6 and 7 rather than a full set of eight.
        /// </summary>
        private TrackBar GtrackBar6;
        private TrackBar GtrackBar7;
        private TrackBar GtrackBar1;
        internal ComboBox cbGestureAlgorithm;
        internal CheckBox cb_Gesture_Add29;
        public Button bInit_Gesture_All;
        public Button bDisable_Gesture_All;
        /// <summary>
        /// RichTextBox keeps all appended text until it is cleared, so unbounded appends grow its
        /// contents.
        /// </summary>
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
        /// This uses the draderex numeric text box rather than a plain TextBox.
        /// </summary>
        private draderexNumericTextBox tGA;
        /// <summary>
        /// An ErrorProvider shows an error icon beside the control passed to SetError; setting an
        /// empty message clears it.
        /// </summary>
        private ErrorProvider errorProvider1;
        public Button bAllGainLux;
        /// <summary>
        /// Menu strip whose settings item holds the save and load register entries declared below.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem saveRegistersToolStripMenuItem;
        private ToolStripMenuItem loadRegistersToolStripMenuItem;
        internal CheckBox cbAutoGain;
        private TabPage tabOutputBlkHair;
        private GroupBox gOutFunctProx1;
        internal Label l_nFcnProxValue1;
        internal Label l_nSampleCount1;
        public Label nFcnProxValue1;
        internal Label nFcnProxAvg1;
        internal Label nFcnStdev1;
        public Button nFcnProxDetect2;
        internal Label nSampleCount1;
        public Label l_nRegProxOffset1;
        /// <summary>
        /// Public button on the tab holding the second proximity output group; its name differs
        /// from the other controls only by the BlkHair prefix.
        /// </summary>
        public Button btnBlkHairCal;
        internal CheckBox cbBlkHair;
        public Label lPOffsetcal_Cal;
        /// <summary>
        /// Last field; the public labels lPOffsetcal_Cal and lPOffsetcal_Open can be written from
        /// any assembly.
        /// </summary>
        public Label lPOffsetcal_Open;
    }
    ////////////////  END OF FORM CODE
}
