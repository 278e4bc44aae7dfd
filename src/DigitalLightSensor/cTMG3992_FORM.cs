/*
 * Holds the field state of a Windows Forms window class that also implements IChildClosing. The
 * fields cover a sensor test object, utilities, register shadow values, line chart objects with
 * int fields for plot lines, three cSCX11 fields, script line arrays, a cUSB_CDC link, gesture
 * test logging, last-gesture records and the window's controls. A few fields get values at
 * declaration: the demo flags, the gesture test list, the last-gesture records and the plot width.
 * Every other field holds its type's default until assigned, so int fields read as zero and
 * class-typed fields read as null before then.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using GestureTesterModule;

namespace DigitalLightSensor
{
    public partial class cTMG3992_FORM : Form, IChildClosing
    {
        #region Register Addredd Defines

        /// <summary>
        /// Public, so code outside this class can read or replace the whole array. It has no
        /// initializer and stays null until assigned, so a loop over it must check for null first.
        /// Its element type, loadable_settings, is nested inside cTMG3992_FORM, which is why the
        /// name is qualified by the class.
        /// </summary>
        public cTMG3992_FORM.loadable_settings[] loadable_settings_array;
        #endregion

        #region Variable declarations

        #region Constants for Pulse Set Combos

        /// <summary>
        /// Private compile-time constants. Each value is copied into every place it is used and
        /// cannot change at run time, so an edit here takes effect only on rebuild. The five values
        /// 11 to 15 are all distinct, so they can be told apart in comparisons. If they are used as
        /// case labels in one switch, a repeated value would not compile.
        /// </summary>
        private const int cPA   = 11;
        private const int cPAG  = 12;//gesture PULSE and PULSE_COUNT
        /// <summary>
        /// The start, data and end values follow cPAG in sequence as 13, 14 and 15. Keep them
        /// distinct from cPA and cPAG when editing, because two equal constants can no longer be
        /// told apart by value.
        /// </summary>
        private const int cPAG_START = 13;
        private const int cPAG_DATA  = 14;
        private const int cPAG_END   = 15;

        #endregion

        #region Streams, TestLogs, ValueStores, I2C devices (objects always defined) and test

        /// <summary>
        /// Field initializers run before any constructor body, so mDemo_Flags already exists when
        /// construction code first touches it. The other fields in this group have no initializer
        /// and start at their type's default.
        /// </summary>
        private Demo_sFlags mDemo_Flags = new Demo_sFlags();

        /// <summary>
        /// No initializer, so these two hold their type's default until assigned. If the types are
        /// classes that default is null, and calling a member through the field before assignment
        /// throws NullReferenceException.
        /// </summary>
        private cTMG3992_Test mTMG3992_Sensor;
        private cUtilities    m_Util;

        /// <summary>
        /// These three fields have no initializer, so each starts at its type's default. For a
        /// struct that is all fields zeroed; for a class it is null.
        /// </summary>
        private sGestureRegs mGestureShadow;  
        private sIRBeamRegs  mIRBeamShadow;
        private sRemoteRegs  mRemoteShadow;

        #endregion

        #region Graph Object/Variable Declarations

        /// <summary>
        /// Five cLineChart fields with no initializer, so each keeps its type's default until
        /// something assigns a chart to it.
        /// </summary>
        private cLineChart mColorChart;
        private cLineChart mProxChart;
        private cLineChart mNSEW_Chart;
        private cLineChart mGestureChart;
        private cLineChart mGameVector;

        //   Object Variables need to track Line colors
        private int m_Clear_Line;
        /// <summary>
        /// Like m_Clear_Line above, these int fields start at zero. Because zero is also an
        /// ordinary int value, a read before assignment silently yields zero rather than failing.
        /// </summary>
        private int m_Red_Line;
        private int m_Green_Line;
        private int m_Blue_Line;
        private int m_Color_Gain_Line;
        private int m_Prox_Line;
        private int m_GProx_Line;
        private int m_Prox_Enter;
        private int m_Prox_Exit;
        private int m_Prox_Runt;
        private int mProx_Detect;
        private int m_Prox_Release;

        /// <summary>
        /// Each of the three wave groups that follow (NSEW, 2s and Gest) has four fields numbered 0
        /// to 3. Like the other plot ints, all of them start at zero until assigned.
        /// </summary>
        private int m_PlotNSEW_Wave0;
        private int m_PlotNSEW_Wave1;
        private int m_PlotNSEW_Wave2;
        private int m_PlotNSEW_Wave3;

        private int m_Plot2s_Wave0;
        private int m_Plot2s_Wave1;
        private int m_Plot2s_Wave2;
        private int m_Plot2s_Wave3;

        private int m_PlotGest_Wave0;
        private int m_PlotGest_Wave1;
        private int m_PlotGest_Wave2;
        private int m_PlotGest_Wave3;

        /// <summary>
        /// The arrow and hash fields here, and the game arrow and track fields after them, are
        /// plain ints that start at zero.
        /// </summary>
        private int m_Plot_Arrow_Enter;
        private int m_Plot_Arrow_Exit;
        private int m_Plot_Hash_Enter;
        private int m_Plot_Hash_Max;
        private int m_Plot_Hash_Exit;

        private int m_Plot_Arrow_Game;
        private int m_Plot_Track_Game;

        /// <summary>
        /// Ten point fields, numbered 1 to 9 and then 0, are declared one by one rather than as an
        /// array. Code that visits all of them has to name each field separately.
        /// </summary>
        private int m_Plot_Point1;
        private int m_Plot_Point2;
        private int m_Plot_Point3;
        private int m_Plot_Point4;
        private int m_Plot_Point5;
        private int m_Plot_Point6;
        private int m_Plot_Point7;
        private int m_Plot_Point8;
        private int m_Plot_Point9;
        private int m_Plot_Point0;

        #endregion

        #region GestureTester Variables

        /// <summary>
        /// The two indexes and the count start at zero, and mProxTestTabActive starts false.
        /// mGestureType starts null rather than empty, so calling a string method on it before
        /// assignment throws NullReferenceException.
        /// </summary>
        private int mDistIndex;
        private int mOrientationIndex;
        private int mGestureCount;
        private string mGestureType;
        private bool mProxTestTabActive;

        /// <summary>
        /// Three separate fields of the same cSCX11 type with no initializer. Each keeps its type's
        /// default until it is assigned on its own.
        /// </summary>
        private cSCX11 mWiperArm;
        private cSCX11 mVerticalArm;
        private cSCX11 mDUTTable;
        
        #endregion

        #region Shadow Copy of Chip Control, Filenames, Update Delegates (not yet), Event Handlers 

        /// <summary>
        /// Written with its full namespace even though lanvoVel.APIStructures is also imported at
        /// the top; both forms name the same type. With no initializer, Chip holds that type's
        /// default until assigned.
        /// </summary>
        private lanvoVel.APIStructures.s_draderex_Color_Prox_Gesture_Chip Chip;

        private ChildClosingNotifier bk;

        /// <summary>
        /// No access modifier, so these arrays are private, the C# default for class members. Both
        /// stay null until assigned, so neither their Length nor their elements can be read before
        /// then.
        /// </summary>
        string[] EPROM_Script;
        string[] PARAM_Script;

        // Used in InitComponent Events but can't be reset there as we need it now.
        private int  m_GPlot_Width   = 3; 

        #endregion

        #region USB_CDC

        /// <summary>
        /// Without an access modifier this cUSB_CDC field is private. It holds its type's default
        /// until assigned.
        /// </summary>
        cUSB_CDC LS2208_CDC;

        #endregion
        #region Gesture Testing 
        /// <summary>
        /// Created empty at declaration, so items can be added right away. ArrayList is
        /// non-generic: items are stored as object and value types are boxed on insert. Each read
        /// needs a cast back to the stored type, which throws InvalidCastException on a mismatch.
        /// </summary>
        private System.Collections.ArrayList mGesture_Test_Log = new System.Collections.ArrayList();
        /// <summary>
        /// StreamWriter buffers text, so written lines reach the file only after Flush, Close or
        /// Dispose. The writer and mGTestFileName both start null.
        /// </summary>
        private System.IO.StreamWriter mGTestLog;
        private string mGTestFileName;
        /// <summary>
        /// Starts null. The array must be allocated with a length before any element is read or
        /// written; an index outside 0 to Length-1 throws IndexOutOfRangeException.
        /// </summary>
        private int[] Parameters;
        #endregion

        #region Gesture_Form
        /// <summary>
        /// The fields in this group have no access modifier and so are private. mGestureImage_Form
        /// is set to null explicitly, which is the same as the default for a reference field. The
        /// others hold their type's default until assigned.
        /// </summary>
        cGestureMessageEventDisplay cMessageEventDisplay;

        cGestureDisplay cGesture_Display;

        cGestureImage_FORM mGestureImage_Form = null;

        cGestureEvent  cGesture_Event;
        cGestureVector cGesture_Vector;
        cGestureData   cGesture_Data;
        #endregion

        /// <summary>
        /// No initializer, so this sNSEW field starts at its type's default until a value is stored
        /// in it.
        /// </summary>
        sNSEW mNSEW_Scale_Save100;

        // Last Gestures
        sRawDataArray Last_Gesture_Data = new sRawDataArray();

        /// <summary>
        /// Created at declaration, so each starts as a ready value of its type before any gesture
        /// is recorded. There is one unsuffixed vector plus four numbered 0 to 3, alongside the
        /// single raw data array above.
        /// </summary>
        sGesture_Vector Last_Gesture_Vector  = new sGesture_Vector();
        sGesture_Vector Last_Gesture_Vector0 = new sGesture_Vector();
        sGesture_Vector Last_Gesture_Vector1 = new sGesture_Vector();
        sGesture_Vector Last_Gesture_Vector2 = new sGesture_Vector();
        sGesture_Vector Last_Gesture_Vector3 = new sGesture_Vector();

        /// <summary>
        /// The event records come only in the numbered forms 0 to 3, with no unsuffixed field,
        /// unlike the vectors. Each is also created at declaration.
        /// </summary>
        sGesture_Event  Last_Gesture_Event0 = new sGesture_Event();
        sGesture_Event  Last_Gesture_Event1 = new sGesture_Event();
        sGesture_Event  Last_Gesture_Event2 = new sGesture_Event();
        sGesture_Event  Last_Gesture_Event3 = new sGesture_Event();
        #endregion

        #region TestThread
        /// <summary>
        /// Public and set to null at declaration, so code outside this class can assign or clear
        /// it. Its type is written with the GestureTesterModule namespace, which is also imported
        /// at the top.
        /// </summary>
        public GestureTesterModule.meldetix_test_control_and_logging_form my_test_form = null;

        #endregion

        #region Form Controls

        /// <summary>
        /// Control fields are null until an instance is created and assigned. Public controls can
        /// be reached from any class and internal ones only from classes in the same assembly.
        /// WinForms controls may only be touched from the thread that created them, so other
        /// threads must go through Invoke.
        /// </summary>
        private TabControl tcInput;
        private TabPage tabInputFunc;
        private TabControl tcOutput;
        private TabPage tabOutputReg;
        private TabPage tabOutputFunc;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        public Label nPartName;
        private Label labOutputLabel;
        private Label labInputLabel;
        /// <summary>
        /// Internal, so other classes in the same assembly can read this box's Checked state
        /// directly without going through the form.
        /// </summary>
        internal CheckBox chStop_Poll;
        internal Label l_nTimeSpan;
        internal Label l_nLogCount;
        private TextBox nData;
        public Button bStartStopLog;
        private TextBox nComments;
        public Button bClearLog;
        internal Label nTimeSpan;
        public Button bLog;
        internal Label nLogCount;
        private GroupBox grpBx_outTab_register_flags;
        private GroupBox grpBx_outTab_register_color;
        private Label l_outTab_reg_bdata;
        private Label l_outTab_reg_gdata;
        private Label l_outTab_reg_rdata;
        private Label l_outTab_reg_cdata;
        public Label l_outTab_reg_color_blue_value;
        public Label l_outTab_reg_color_green_value;
        public Label l_outTab_reg_color_red_value;
        public Label l_outTab_reg_color_clear_value;
        private GroupBox grpBx_outTab_register_proxData;
        private Label lab_PDATA;
        public Label l_outTab_reg_prox_pdata_value;
        private GroupBox grpBx_outTab_clearInterrupts;
        private Button b_outTab_alclear;
        private Button b_outTab_giclear;
        private Button b_outTab_ciclear;
        private Button b_outTab_piclear;
        private Button b_outTab_iforce;
        private Button b_outTab_iiclear;
        private TabPage tabOutputFIFO;
        internal CheckBox chkBx_outTab_fifo_autoReadFIFO;
        private Button b_outTab_fifo_readFIFO;
        private TextBox txtBx_outTab_fifo_FIFO;
        public Label lab_outTab_fifo_gflvl;
        private TabPage tabOutputIRBEAM;
        private TabPage tabOutputRemote;
        private TabControl tabcontrol_OutputIRBeam;
        private TabPage tabOutputIRBeamScanner;
        private Panel panel_OutputScanner;
        internal Label l_outTab_irbeam_scanner_selScanner;
        private Button b_outTab_irbeam_scanner_help;
        private TextBox txtBx_outTab_irbeam_scanner_barcodeResultValue;
        private ComboBox cmboBox_outTab_scanTab_port;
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
        private Label l_outTab_remote_RPPLEN_value;
        private Label l_outTab_remote_beamingValue;
        private Label l_outTab_remote_RBT_value;
        private TextBox txBx_outputRemote_prontoRaw;
        private Label l_outTab_remote_carrier_value;
        private Label l_outTab_remote_RSPLEN_value;
        private Label nErrorMsg;
        /// <summary>
        /// Written in full because both System.Threading and System.Windows.Forms are imported and
        /// each has a class named Timer, so the short name would be ambiguous. This Timer raises
        /// Tick on the UI thread, so its handler may update controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private TabPage tabInputRegControl;
        private GroupBox grpBx_control_config1;
        internal CheckBox chRegWLong;
        private GroupBox grpBx_control_interrupt;
        internal CheckBox chRegCPSIEN;
        private CheckBox chRegPSIEN;
        internal CheckBox chRegGIEN;
        internal CheckBox chRegRIEN;
        internal CheckBox chRegPIEN;
        internal CheckBox chRegIIEN;
        internal CheckBox chRegAIEN;
        private GroupBox grpBx_control_enable;
        internal CheckBox chRegIBEN;
        internal CheckBox chRegGEN;
        internal CheckBox chRegPON;
        internal CheckBox chRegAEN;
        /// <summary>
        /// A ComboBox reports SelectedIndex as -1 when nothing is selected. Code reading it must
        /// handle that case before indexing into the Items collection.
        /// </summary>
        internal ComboBox cbRegEnable;
        internal CheckBox chRegPEN;
        internal CheckBox chRegSAI;
        internal CheckBox chRegWEN;
        private TabPage tabInputRegALS;
        private GroupBox grpBx_als_atime;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so it needs a conversion before use as an int. Setting
        /// Value outside Minimum to Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown nRegATIME;
        public Label tRegATIME_ms;
        private GroupBox grpBx_als_again;
        public Label tRegAGAIN;
        public Label lab_AGAIN;
        private NumericUpDown nRegAGAIN;
        private GroupBox grpBx_als_wtime;
        internal CheckBox chALSWLong;
        public Label tRegWTIME_ms;
        private NumericUpDown nRegWTIME;
        private TabPage tabInputRegProx;
        private GroupBox grpBx_prox_mask;
        internal CheckBox chkBx_prox_pmskE;
        internal CheckBox chkBx_prox_pmskW;
        internal CheckBox chkBx_prox_pmskS;
        internal CheckBox chkBx_prox_pmskN;
        private GroupBox grpBx_prox_offset;
        private NumericUpDown nud_prox_offsetSW;
        public Label l_prox_SW;
        private NumericUpDown nud_prox_offsetNE;
        public Label l_prox_NE;
        private GroupBox grpBx_prox_led;
        public Label l_prox_ledBoost;
        internal ComboBox cbProxLEDBoost;
        internal ComboBox cmboBox_prox_ldrive;
        public Label l_prox_ldrive;
        private GroupBox grpBx_prox_pgain;
        internal CheckBox chkBx_prox_pcmp;
        private NumericUpDown nud_prox_pgain;
        public Label l_prox_pgain;
        private GroupBox grpBx_prox_length;
        internal ComboBox cmboBox_prox_pplen;
        public Label l_prox_ppulse;
        public Label l_prox_pplen;
        private NumericUpDown nud_prox_ppulse;
        private TabPage tabInputRegThresh;
        private GroupBox grpBx_threshold_prox;
        private Label l_threshold_prox_ppers;
        private NumericUpDown nud_threshold_prox_high;
        private Label l_threshold_prox_high;
        private NumericUpDown nud_threshold_prox_low;
        private Label l_threshold_prox_low;
        private GroupBox grpBx_threshold_ALS;
        private Label l_threshold_als_apers;
        private NumericUpDown nud_threshold_als_high;
        private Label l_threshold_als_high;
        private NumericUpDown nud_threshold_als_low;
        private Label l_threshold_als_low;
        private TabPage tabInputRegIRBeam;
        private Label l_irbeam0_beamingShow;
        private GroupBox grpBx_irbeam_islen;
        private Button b_irbeam_run;
        private NumericUpDown nud_irbeam_islen;
        private Label l_irbeam_ibt;
        private NumericUpDown nud_irbeam_ibt;
        private Label l_irbeam_ipoff;
        private NumericUpDown nud_irbeam_ipoff;
        private Label l_irbeam_ipnl;
        private NumericUpDown nud_irbeam_ipnl;
        private Label l_irbeam_isoff;
        private NumericUpDown nud_irbeam_isoff;
        private Label l_irbeam_isnl;
        private NumericUpDown nud_irbeam_isnl;
        private GroupBox grpBx_irbeam_config;
        private CheckBox chkBx_irbeam_isqzl;
        private CheckBox chkBx_irbeam_slew;
        private Label chbx_registerSUBirbeamTab_ISQZT;
        private ComboBox cmboBox_irbeam_isqzt;
        private TabPage tabInputRegRemote;
        internal CheckBox chkBx_RegRemote_RPINS;
        private Label l_remote_RTB;
        private NumericUpDown nud_RegRemote_RBT;
        private GroupBox grpBx_remote_RPPLEN;
        private Button B_RegRemote_run;
        private NumericUpDown nud_RegRemote_RPPLEN;
        private Label l_remote_RPBT;
        private NumericUpDown nud_RegRemote_RPBT;
        private Label l_rcpoff;
        private NumericUpDown nud_RegRemote_RCPOFF;
        private Label l_remote_rncpl;
        private NumericUpDown nud_RegRemote_RNCPL;
        private Label l_remote_rdly2t;
        private NumericUpDown nud_remote_rdlyt;
        private Label l_remote_rnspl;
        private NumericUpDown nud_RegRemote_RNSPL;
        private TabPage tabInputRegRAM;
        private Button b_ram_readRAM;
        private Button b_ram_writeRAM;
        private TabPage tabInputRegGesture;
        internal CheckBox chkBx_gesture_gmode;
        private NumericUpDown nud_gesture_gpulse;
        public Label l_gesture_gpulse;
        internal ComboBox cmboBox_gesture_gplen;
        internal ComboBox cmboBox_gesture_gldrive;
        private GroupBox grpBx_gesture_offset;
        private NumericUpDown nud_gesture_goffsetE;
        public Label l_gesture_goffsetE;
        private NumericUpDown nud_gesture_goffsetW;
        public Label l_gesture_goffsetW;
        private NumericUpDown nud_gesture_goffsetS;
        public Label l_gesture_goffsetS;
        private NumericUpDown nud_gesture_goffsetN;
        public Label l_gesture_goffsetN;
        public Label l_gesture_gplen;
        public Label l_gesture_gldrive;
        internal ComboBox cmboBox_gesture_gwtime;
        internal ComboBox cmboBox_gesture_gdims;
        private Label l_gesture_gwtime;
        internal ComboBox cmboBox_gesture_ggain;
        public Label l_gesture_gdims;
        private Label l_gesture_ggain;
        internal ComboBox cmboBox_gesture_gexpers;
        private GroupBox grpBx_gesture_mask;
        internal CheckBox chkBx_gesture_gmskE;
        internal CheckBox chkBx_gesture_gmskW;
        internal CheckBox chkBx_gesture_gmskS;
        internal CheckBox chkBx_gesture_gmskN;
        private Label l_gesture_gxpers;
        internal ComboBox cmboBox_gesture_gfifoth;
        private Label l_gesture_gfifoth;
        private Label l_gesture_gexth;
        private NumericUpDown nud_gesture_gexth;
        private Label l_gesture_gpenth;
        private NumericUpDown nud_gesture_gpenth;
        private Label lSwapWarning;
        /// <summary>
        /// Like timer1, this is the Windows Forms Timer, named in full for the same ambiguity
        /// reason, and its Tick also runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer SwapWarningTimer;
        private Label lprox_pgain;
        private Label lAPers;
        private NumericUpDown nudAPers;
        private Label lPPers;
        private NumericUpDown nudPPers;
        /// <summary>
        /// An ImageList holds images addressed by index or key. Reading an index outside 0 to
        /// Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        private ImageList ilOnOff;
        private PictureBox pbGVALID;
        private Label lab_GVALID;
        private Label lab_GFOV;
        private PictureBox pbGFOV;
        private PictureBox pbRINT;
        private PictureBox pbIBUSY;
        private Label lab_RINT;
        private Label lab_IBUSY;
        private Label lab_IINT;
        private PictureBox pbIINT;
        private Label lab_RBUSY;
        private PictureBox pbRBUSY;
        private PictureBox pbPVALID;
        private PictureBox pbGINT;
        private Label lab_PVALID;
        private Label lab_GINT;
        private Label lab_ITINT;
        private PictureBox pbITINT;
        private Label lab_AVALID;
        private PictureBox pbAVALID;
        private PictureBox pbAINT;
        private PictureBox pbPINT;
        private PictureBox pbPSAT;
        private Label lab_AINT;
        private Label lab_PINT;
        private Label lab_PSAT;
        private Label lab_CPSAT;
        private PictureBox pbCPSAT;
        private RichTextBox rtbRam;
        private Label l_outTab_fifo_gflvl;
        private Button bClearFIFOLog;
        /// <summary>
        /// Takes the log sample count from the draderex numeric combo control, not a plain ComboBox, so
        /// its value is read through that control's own members.
        /// </summary>
        private melbeLix.draderexNumericComboBox ancbLogSamples;
        /// <summary>
        /// Each color channel has a Hi and a Lo text box. TextBox.Text is a string, so any numeric
        /// use needs parsing, and int.Parse on empty or non-numeric text throws FormatException.
        /// </summary>
        private TextBox tbBDataHi;
        private TextBox tbBDataLo;
        private TextBox tbGDataHi;
        private TextBox tbGDataLo;
        private TextBox tbRDataHi;
        private TextBox tbRDataLo;
        private TextBox tbCDataHi;
        private TextBox tbCDataLo;
        private Label lab_FIFO_GFOV;
        private PictureBox pbFIFO_GFOV;
        private TabPage tabInputScript;
        private RichTextBox rtbScript;
        private Button bRunScript;
        internal CheckBox cbRemoveComments;
        private Button bLoadScriptFile;
        private TabPage tabOutputScriptLog;
        internal CheckBox chScriptLogWrites;
        /// <summary>
        /// The melbeLix namespace is not imported at the top, so this field and the other melbeLix
        /// types below are written with their namespace.
        /// </summary>
        private melbeLix.draderexTraceLog atlTraceLog;
        private Button bSaveScriptLog;
        private melbeLix.draderexI2C_Scriptor Scriptor;
        private Button bTraceLogClear;
        private TabPage tabInputReg;
        private TabControl tcInputReg;
        private ToolTip toolTip1;
        private GroupBox gbInputFuncALSSensor;
        internal ComboBox nFcnALSTime;
        public Label l_nFcnALSGain;
        internal ComboBox nFcnALSGain;
        public Label l_nFcnALSTime;
        public Label nFcnATime;
        public Label lab_GestLEDBoost;
        internal ComboBox cbGestLEDBoost;
        private TabPage tabOutputPlotColor;
        private GroupBox gbFuncGesture;
        public Label label1;
        internal ComboBox cbFuncGFIFOTH;
        private Label lab_cbFuncGFIFOTH;
        internal ComboBox cbFuncLEDBoost;
        internal ComboBox cbFuncGPLEN;
        internal ComboBox cbFuncGLDRIVE;
        public Label lab_cbFuncGPLEN;
        public Label lab_cbFuncGLDRIVE;
        public Label lab_nudFuncGPULSE;
        private GroupBox gbInputFuncProx;
        private Label lProxDetectThresh;
        public Label tProxDetectThresh;
        /// <summary>
        /// A TrackBar keeps its int Value within Minimum to Maximum. Setting Value outside that
        /// range throws ArgumentOutOfRangeException, so computed positions must be clamped first.
        /// </summary>
        public TrackBar sldrProxRelease;
        private Label lProxReleaseThresh;
        public Label tProxReleaseThresh;
        public TrackBar sldrProxDetect;
        private ComboBox cbStdevSelect;
        public Label l_cbTestProxSamples;
        internal ComboBox cbTestProxSamples;
        private Button nFcnProxSet;
        private Label lFuncGPULSE;
        private Label lGestureGPULSE;
        private Label lProxPPULSE;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem miSystem;
        private ToolStripMenuItem miMode;
        /// <summary>
        /// These three mode items use the melbeLix radio-button menu item type instead of the
        /// standard ToolStripMenuItem used for the other menu entries.
        /// </summary>
        private melbeLix.ToolStripRadioButtonMenuItem miGesture;
        private melbeLix.ToolStripRadioButtonMenuItem miIRBeam;
        private melbeLix.ToolStripRadioButtonMenuItem miRemote;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miPowerLEDOn;
        private Label label4;
        private Label label5;
        public Button bStartStopGLog;
        public Button bClearGLog;
        public Button bGLog;
        internal Label lGLogCount;
        private TabPage tabOutputGesture;
        private TabPage tabInputTest;
        private TabControl tcInputTest;
        private TabPage tabInputTestPacket;
        private TabPage tabInputTestBaseline;
        private TabPage tabInputTestDataCal;
        private TextBox tbGestureDebug;
        private TabPage tabOutputGPlotNSEW;
        private TabPage tabOutputProxHisto;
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
        private melbeLix.draderexHistogram hgProxHisto;
        private Button bGestureCalibrateOffset;
        private Label nBaselineAverage;
        private Button bLoadCalibration;
        private Button bGestureCalibrateScale;
        private Button bGesClearCal;
        internal ComboBox cbGNumStdevs;
        private CheckBox cbGesDataAutoCal;
        private CheckBox cbBaselineAutoCal;
        private Label nGestureRuntThresh;
        private Label nGestureExitThresh;
        private Label nGestureEntryThresh;
        private Label nBaseline2Threshold;
        private Label nSlowBaselineFilter;
        private Label nMedBaselineFilter;
        private Label nFastBaselineFilter;
        private Label nGDataEastScaled;
        private Label nGDataWestScaled;
        private Label nGDataSouthScaled;
        private Label nGDataNorthScaled;
        private Label nGDataEastScaleFactor;
        private Label nGDataWestScaleFactor;
        private Label nGDataSouthScaleFactor;
        private Label nGDataNorthScaleFactor;
        private Label nGDataEastOffset;
        private Label nGDataWestOffset;
        private Label nGDataSouthOffset;
        private Label nGDataNorthOffset;
        private Label nGDataEastFilter;
        private Label nGDataWestFilter;
        private Label nGDataSouthFilter;
        private Label nGDataNorthFilter;
        private Label nGDataEastRaw;
        private Label nGDataWestRaw;
        private Label nGDataSouthRaw;
        private Label nGDataNorthRaw;
        private TabPage tabInputTestDebug;
        private Label nCalScaleCount;
        private TabPage tabInputTestControls;
        private TextBox tbGestureThresholdRuntFactor;
        private TextBox tbGestureThresholdExitFactor;
        private Label nNoiseStdev;
        internal Label label6;
        private ComboBox cbMaxLongGestureCount;
        internal Label label8;
        internal Label label14;
        internal Label label15;
        private ComboBox cbLongGestureTime;
        internal Label label17;
        private ComboBox cbFirstLongGestureTime;
        internal Label label16;
        internal Label label18;
        private ComboBox cbGestureCountTarget;
        internal Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label nGEastOffsetReg;
        private Label nGWestOffsetReg;
        private Label nGSouthOffsetReg;
        private Label nGNorthOffsetReg;
        private Button bGestureOffset2EEPROM;
        private Button bGestureScale2EEPROM;
        private TabPage tabPage1;
        private TabPage tabInputGesture;
        private Button bInputGesSaveOffsetReg;
        private Label nOffset_RegisterN;
        private Label nOffset_RegisterW;
        private Label nOffset_RegisterE;
        private Label nOffset_RegisterS;
        private Button bRegSaveOffset;
        private Button bSaveScaleFactor;
        private Label nPeak_ScaleE;
        private Label nPeak_ScaleW;
        private Label nPeak_ScaleS;
        private Label nPeak_ScaleN;
        private Button bCalPeakOffset;
        private Button bCalGestureEntryThreshold;
        private NumericUpDown nGestureEntryThreshold;
        private CheckBox cbAutoCalAll;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        internal ComboBox cbFuncGPULSE;
        private TabPage tabInputAdapt;
        private TabControl tabControl1;
        private Button bCountsClear;
        private Label nEW_Other;
        private Label nDir8_Other;
        private Label nDir8_W2E;
        private Label nDir8_E2W;
        private Label nDir8_S2N;
        private Label nDir8_N2S;
        private Label label48;
        private Label nNSEW_Other;
        private Label nNSEW_W2E;
        private Label nNSEW_E2W;
        private Label nNSEW_S2N;
        private Label nNSEW_N2S;
        private Label label55;
        private Label nEW_W2E;
        private Label nEW_E2W;
        private Label label50;
        private Label nNS_Other;
        private Label nNS_S2N;
        private Label nNS_N2S;
        private Label label44;
        private Label label33;
        private Label label34;
        private Label label32;
        private Label label30;
        private Label label29;
        private CheckBox cb2xAverage;
        private Button bRegOffsetMax;
        private CheckBox cbAutoCalOffset;
        private CheckBox cb4xAverage;
        private TabPage tabTester;
        private Button bGTDisconnect;
        private Button bGTConnect;
        private ComboBox cbGTComPort;
        private Panel pTester;
        private GroupBox gbDUTOrientation;
        /// <summary>
        /// Radio buttons that share one container with AutoCheck on clear each other when one is
        /// checked. So within each container only one orientation or arm motion button is checked
        /// at a time.
        /// </summary>
        private RadioButton rbDUTR;
        private RadioButton rbDUTRC;
        private RadioButton rbDUTC;
        private RadioButton rbDUTLC;
        private RadioButton rbDUTL;
        private Label lTesterStatus;
        private Button bTesterStop;
        private Button bTesterStart;
        private GroupBox gbArmMotion;
        private RadioButton rbCWCCW;
        private RadioButton rbCCW;
        private RadioButton rbCW;
        /// <summary>
        /// Its decimal Value truncates toward zero when cast to int; for example, (int)2.7m gives
        /// 2.
        /// </summary>
        private NumericUpDown nudGestureCount;
        private Label lGestureCountLabel;
        private TextBox tbDistances;
        private Label lDistanceLabel;
        private NumericUpDown nudGSpeed;
        private Label lSpeedLabel;
        private Button bGestureHome;
        private TabPage tabIrbeamPattern;
        private Panel panel_irbeam0;
        private GroupBox groupBox_irbeam0_tx;
        private Label l_irbeam_chooseMode;
        private ComboBox cmboBox_irbeam_SelectMode;
        private TabPage tabRemote;
        private Panel panel_remote0;
        private CheckBox checkBox_irbeamTxRamdomCode;
        private Label l_irbeam0digits;
        private TextBox txtBx_irbeamPatternDigits;
        private RadioButton radioButton_irbeamTxUPCE;
        private RadioButton radioButton_irbeamTxCode39;
        private RadioButton radioButton_irbeamTxUPCA;
        private Button b_irbeamPatternTab_help;
        private Label l_irbeamOutDigits;
        private Panel panel_outTab_irbeam_scanner_scanSuccess;
        private Label l_outTab_irbeam_scannerSuccessFailure_value;
        private TabPage tabIrbeamSettings;
        private NumericUpDown nud_barcodeTab_code39Size;
        private Label l_IrbeambarcodeTab_code39Size;
        private Button b_barcodeTab_runCode;
        private Label l_IrbeambarcodeTab_pattern;
        private Panel panel_ControlTab;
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
        private Label l_irbeam1_beamingShow;
        private Label label35;
        private ComboBox comboBox_remote_I_LDR_mA;
        private RichTextBox rtbIrbeamPattern;
        private Label l_regRAM_NumberOfSelectedNibblesShow;
        private Button b_SettingsTab_useDefaultSettings;
        private Button b_ram_writeRAMZero;
        private Label l_REMOTE_RRRCFG;
        private ComboBox comboBox_regRemote_RRRCFG;
        private Label l_remote_Rsplen;
        private NumericUpDown nud_RegRemote_RSPLEN;
        private GroupBox groupBox__RegRemote_LDR2INT;
        internal CheckBox checkBox_RegRemote_RINTPOL;
        private GroupBox groupBox_RegRemote_SECONDARY;
        private GroupBox groupBox_RegRemote_PRIMARY;
        private GroupBox groupBox_RegRemote_TIMING;
        private NumericUpDown nudDUTAngle;
        private Button bGTReverseArm;
        private TextBox tbOrientations;
        private Label lOrientationLabel;
        private TabPage tabInputTestProx;
        private Panel pProxTest2;
        private Button bPTHome;
        private Panel pProxTest;
        private Button bPTDisconnect;
        private Button bPTConnect;
        private ComboBox cbPTComPort;
        private Label lPTStatus;
        private Label lPTProx;
        private Label lPTProxLabel;
        private Button bPTRunTest;
        private GroupBox groupBox1;
        public Label nFuncSum4RawStdev;
        public Label nFuncSum4RawAvg;
        private Label label31;
        public Label nFuncSum4Raw;
        public Label nFuncEastScaled;
        public Label nFuncWestScaled;
        public Label nFuncSouthScaled;
        public Label nFuncNorthScaled;
        public Label nFuncEastOffset;
        public Label nFuncWestOffset;
        public Label nFuncSouthOffset;
        public Label nFuncNorthOffset;
        private Label label7;
        private Label label2;
        private Label label3;
        private Label label11;
        public Label nFuncEastRaw;
        public Label nFuncWestRaw;
        public Label nFuncSouthRaw;
        public Label nFuncNorthRaw;
        private GroupBox gbOutputFuncProx;
        private Label lFuncDetectRelease;
        internal Label l_nSampleCount;
        internal Label nSampleCount;
        private Label lFcnStdev;
        private Label lFcnProxAvg;
        private Label label12;
        private Label label13;
        private Label lab_FuncProx;
        public Label lFuncProx;
        private GroupBox gbOutputFuncColor;
        public Label lFuncSum_Time;
        public Label nFcnLux;
        public Label label37;
        public Label lFuncBlue_Sum;
        public Label lFuncGreen_Sum;
        public Label lFuncRed_Sum;
        public Label lFuncClear_Sum;
        public Label nFcnRatio;
        private Label lab_FuncBlue;
        public Label l_nFcnRatio;
        private Label lab_FuncGreen;
        public Label nFcnIR;
        private Label lab_FuncRed;
        public Label l_nFcnLUX1;
        public Label l_nFcnCCT;
        private Label lab_FuncClear;
        public Label nFcnRGB;
        public Label lFuncBlue;
        public Label lFuncGreen;
        public Label lFuncRed;
        public Label lFuncClear;
        private Label label10;
        /// <summary>
        /// A DomainUpDown steps through its Items collection and reports the choice as Text. A
        /// value chosen in it therefore arrives as a string and must be parsed before numeric use.
        /// </summary>
        private DomainUpDown dudYRangeColor;
        private Label tScaleColor;
        /// <summary>
        /// System.Windows.Forms.DataVisualization.Charting is not imported at the top, so this
        /// Chart field and the other Chart fields below are written with the full namespace.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chtColorPlot;
        private TabPage tabOutputPlotProx;
        private Label label40;
        private Label nPlotProx_AvgProx;
        private Label label39;
        private Label nPlotProx_StdDevProx;
        private Label label38;
        private DomainUpDown dudYRangeProx;
        private Label tScaleProx;
        private System.Windows.Forms.DataVisualization.Charting.Chart chtProxPlot;
        internal ComboBox cbPlot2GesSelect;
        private Label l_G2StdDev;
        private Label nPlotNSEW_StdDevE;
        private Label nPlotNSEW_StdDevW;
        private Label nPlotNSEW_StdDevS;
        private Label nPlotNSEW_StdDevN;
        private DomainUpDown dudYRangeNSEW;
        private Label tScaleNSEW;
        private System.Windows.Forms.DataVisualization.Charting.Chart chtNSEW;
        private DomainUpDown dudYRangeGesture;
        private Label tScaleGesture;
        internal ComboBox cbPlotHorizZoom;
        private Label nPlot_Wave_Label_Yellow;
        private Label nPlot_Wave_Label_Blue1;
        private Label nPlot_Wave_Label_Green1;
        private Label nPlot_Wave_Label_Red1;
        internal ComboBox cbPlot1GesSelect;
        private System.Windows.Forms.DataVisualization.Charting.Chart chtGesture;
        private Label nGestureState;
        private Button bStopDataCollection;
        private Button bGestureRestart;
        /// <summary>
        /// Internal CheckBox fields, so other classes in the same assembly can read or set Checked.
        /// Setting Checked from code raises CheckedChanged just as a click does, whenever the value
        /// actually changes.
        /// </summary>
        internal CheckBox cbSequence;
        internal CheckBox cbStartupActivity;
        internal CheckBox cbThresholdFilter;
        private TextBox tbGestureDebugOutput;
        internal CheckBox cbGestureState;
        internal CheckBox cbHiddenData;
        private Label nHiddenVisibleMode;
        private Button bHUB_Recal_Offset;
        private Button bHUBRecalStop;
        internal CheckBox cbPrintDataProcess;
        private Label label9;
        public Label nFcnCCT;
        public Label label42;
        private Label label47;
        private Label label49;
        private Label label51;
        private Label label52;
        private Label nDir8_SE2NW;
        private Label nDir8_NW2SE;
        private Label nDir8_SW2NE;
        private Label nDir8_NE2SW;
        /// <summary>
        /// These last buttons are private, so only this class can reach them through these fields.
        /// Like every other control field here, they start null until assigned.
        /// </summary>
        private Button bOpen_Indpendent_Gesture_Test_Form;
        private Button bSaveGestureData;

        #endregion

    }
}
