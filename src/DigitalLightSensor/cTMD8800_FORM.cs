/*
 * Declares the controls of a Windows Forms form that also implements IChildClosing, along with the
 * private objects the form works with: a cTMD8800_APP instance, a cUtilities helper, a Demo_sFlags
 * value and a ChildClosingNotifier. The controls sit on two tab controls, one for input and one
 * for output, and several pages nest further tabs, group boxes and table layouts. Some controls
 * are public or internal fields, so other classes can read or change them directly. Dispose frees
 * the components container, when it exists, before handing over to the base Form cleanup.
 */
using System.Collections.Generic;	//to support List<>
using System.IO;	//to suppor text file operations
using System.Windows.Forms;
using System.Media;		//to support Sound class
using System.Diagnostics;	//to support Debug

using melbeLix;		//user generated lib for advanced controls
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTMD8800_FORM : Form
                                    , IChildClosing
    {
        /// <summary>
        /// The input side is a TabControl holding a register page and a memory page. The output
        /// side, declared just below, holds functional and script pages. Controls hosted on a page
        /// that is not selected still exist and keep their values, so code can update them while
        /// another page is showing.
        /// </summary>
        private System.Windows.Forms.TabControl tabInput;
        private System.Windows.Forms.TabPage tabInputRegister;
        private System.Windows.Forms.TabPage tabInputMemory;
        private System.Windows.Forms.TabControl tabOutput;
        private System.Windows.Forms.TabPage tabOutputFunctional;
        private System.Windows.Forms.TabPage tabOutputScript;
        /// <summary>
        /// bLED and nPartName are public fields, not properties. Any class that holds a reference
        /// to this form can reach them, so renaming them or changing their type affects code
        /// outside this class.
        /// </summary>
        public System.Windows.Forms.Button bLED;
        public System.Windows.Forms.Label nPartName;
        /// <summary>
        /// The internal labels and combo boxes from here on can be reached from anywhere in the
        /// same assembly but not from outside it. Changing their access level or type can break
        /// callers elsewhere in the assembly.
        /// </summary>
        internal System.Windows.Forms.Label l_nTimeSpan;
        internal System.Windows.Forms.Label l_nLogCount;
        private System.Windows.Forms.TextBox nData;
        public System.Windows.Forms.Button bStartStopLog;
        private System.Windows.Forms.TextBox nComments;
        public System.Windows.Forms.Button bClearLog;
        internal System.Windows.Forms.ComboBox cbLogSamples;
        internal System.Windows.Forms.Label nTimeSpan;
        public System.Windows.Forms.Button bLog;
        internal System.Windows.Forms.Label nLogCount;
        /// <summary>
        /// The script log control has a type from the melbeLix library, not from Windows Forms. Its
        /// members come from that library and are not declared here.
        /// </summary>
        private melbeLix.draderexTraceLog atlScriptLog;
        private System.Windows.Forms.Button bRunScript;
        private System.Windows.Forms.Label lProx;
        private System.Windows.Forms.Label lLux;
        private System.Windows.Forms.Label l_lProx;
        private System.Windows.Forms.Label l_lLux;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can update
        /// labels such as lLux and lProx without marshalling. A handler that runs for a long time
        /// will freeze the form.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bDisplayMem;
        /// <summary>
        /// The three RAM checkboxes sit next to the memory display buttons. Their Checked values
        /// are independent, so any combination of them, including none, can be selected at the same
        /// time.
        /// </summary>
        private System.Windows.Forms.CheckBox cbRAM2;
        private System.Windows.Forms.CheckBox cbRAM1;
        private System.Windows.Forms.CheckBox cbRAM0;
        private System.Windows.Forms.Label l_nudPollRate;
        /// <summary>
        /// NumericUpDown.Value is a decimal that is always clamped to the control's Minimum and
        /// Maximum. Code that uses the poll rate as a timer interval has to convert it to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPollRate;
        private System.Windows.Forms.CheckBox cbPollLux;
        /// <summary>
        /// The status register block arranges its address, register-name and value labels in a
        /// TableLayoutPanel. tRev, tID and tStatus are the value cells in that grid.
        /// </summary>
        private System.Windows.Forms.GroupBox bgStatusRegBlock;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelAddr14;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label labelAddr12;
        private System.Windows.Forms.Label labelRev;
        private System.Windows.Forms.Label labelAddr;
        private System.Windows.Forms.Label labelRegister;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label labelAddr10;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label tRev;
        private System.Windows.Forms.Label tID;
        private System.Windows.Forms.Label tStatus;
        /// <summary>
        /// bW1C and bW1S are declared alongside the tStatusMask text box and its label. A TextBox
        /// only holds a string, so any mask typed into it has to be parsed before it can be used as
        /// a number.
        /// </summary>
        private System.Windows.Forms.Button bW1C;
        private System.Windows.Forms.Button bW1S;
        private System.Windows.Forms.Label l_tStatusMask;
        private System.Windows.Forms.TextBox tStatusMask;
        /// <summary>
        /// A nested TabControl inside the register page gives separate pages for control, ALS,
        /// prox, persist and PWM settings, plus lux and Lux2PWM pages declared further down.
        /// </summary>
        private System.Windows.Forms.TabControl tabInputRegisterTabControl;
        private System.Windows.Forms.TabPage tabInputRegisterControl;
        private System.Windows.Forms.TabPage tabInputRegisterALS;
        private System.Windows.Forms.GroupBox gbFunctions;
        private System.Windows.Forms.TabPage tabInputRegisterProx;
        private System.Windows.Forms.TabPage tabInputRegisterPersist;
        private System.Windows.Forms.TabPage tabInputRegisterPWM;
        private System.Windows.Forms.GroupBox gbInterrupts;
        /// <summary>
        /// The two bulk interrupt buttons are declared next to six per-interrupt checkboxes.
        /// Setting Checked in code raises CheckedChanged for each box that actually changes, so a
        /// bulk update can trigger one handler call per box.
        /// </summary>
        private System.Windows.Forms.Button bAllIntOff;
        private System.Windows.Forms.Button bAllIntOn;
        private System.Windows.Forms.CheckBox chPRX_IEN;
        private System.Windows.Forms.CheckBox chALS_IEN;
        private System.Windows.Forms.CheckBox chLUX_IEN;
        private System.Windows.Forms.CheckBox chFILT13_IEN;
        private System.Windows.Forms.CheckBox chFILTP_IEN;
        private System.Windows.Forms.CheckBox chPWM_IEN;
        /// <summary>
        /// The function checkboxes from chPON to chDLS_EN share the gbFunctions group box with the
        /// on and off buttons for all functions.
        /// </summary>
        private System.Windows.Forms.Button bAllFunctionsOn;
        private System.Windows.Forms.CheckBox chPON;
        private System.Windows.Forms.CheckBox chPRX_EN;
        private System.Windows.Forms.CheckBox chALS_EN;
        private System.Windows.Forms.CheckBox chLUX_EN;
        private System.Windows.Forms.CheckBox chRAMP_EN;
        private System.Windows.Forms.CheckBox chPWM_EN;
        private System.Windows.Forms.CheckBox chDLS_EN;
        private System.Windows.Forms.ComboBox cbAgain;
        private System.Windows.Forms.CheckBox chALSReduce;
        private System.Windows.Forms.NumericUpDown nudArep;
        private System.Windows.Forms.NumericUpDown nudAtime;
        private System.Windows.Forms.Label l_nudArep;
        private System.Windows.Forms.Label l_nudAtime;
        private System.Windows.Forms.Label l_cbAgain;
        private System.Windows.Forms.Label lArep;
        private System.Windows.Forms.Label lAtime;
        private System.Windows.Forms.Label l_cbPrxGain;
        private System.Windows.Forms.CheckBox chPrxLP;
        private System.Windows.Forms.Label l_cbLEDStrngth;
        private System.Windows.Forms.Label l_cbPrxDSLT;
        private System.Windows.Forms.Label lPrep;
        private System.Windows.Forms.NumericUpDown nudPrep;
        private System.Windows.Forms.Label l_nudPrep;
        private System.Windows.Forms.Label l_nudPCnt;
        private System.Windows.Forms.NumericUpDown nudPCnt;
        private System.Windows.Forms.ComboBox cbLEDStrngth;
        private System.Windows.Forms.ComboBox cbPrxDSLT;
        private System.Windows.Forms.ComboBox cbPrxGain;
        /// <summary>
        /// An ErrorProvider draws an icon beside whichever control it is given an error for. It
        /// adds no control of its own to the form.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label l_cbPpersist;
        private System.Windows.Forms.Label l_cbApersist;
        private System.Windows.Forms.ComboBox cbPpersist;
        private System.Windows.Forms.ComboBox cbApersist;
        private System.Windows.Forms.CheckBox chPfilt_EN;
        private System.Windows.Forms.GroupBox gbALSInterruptTrigger;
        /// <summary>
        /// Radio buttons inside the same container are mutually exclusive. Checking rbIntrALSRaw
        /// clears rbIntrALSLux, and the reverse, without any extra code.
        /// </summary>
        private System.Windows.Forms.RadioButton rbIntrALSRaw;
        private System.Windows.Forms.RadioButton rbIntrALSLux;
        private System.Windows.Forms.Label l_cbProxRes;
        private System.Windows.Forms.CheckBox cbRegisters;
        /// <summary>
        /// The memory dump goes into a RichTextBox, which can hold far more text than a Label.
        /// bMemDumpClear and bDisplayAndSaveMem are declared beside it.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbMemDump;
        private System.Windows.Forms.Button bDisplayAndSaveMem;
        private System.Windows.Forms.Button bMemDumpClear;
        private System.Windows.Forms.Button bScriptLogClear;
        private System.Windows.Forms.Label lPWMState;
        private System.Windows.Forms.Label l_lPWMState;
        private System.Windows.Forms.Label l_cbPwmMinCur;
        private System.Windows.Forms.Label l_cbPwmMode;
        private System.Windows.Forms.ComboBox cbPwmMinCur;
        private System.Windows.Forms.ComboBox cbPwmMode;
        private System.Windows.Forms.ComboBox cbProxRes;
        private System.Windows.Forms.Label labelControl;
        private System.Windows.Forms.Button bAllFunctionsOff;
        private System.Windows.Forms.Label lALS_chA_Count;
        private System.Windows.Forms.Label lALS_chB_Count;
        private System.Windows.Forms.Label l_lALS_chA_Count;
        private System.Windows.Forms.Label l_lALS_chB_Count;
        private System.Windows.Forms.GroupBox gbPWMBlock;
        private System.Windows.Forms.Label lPwmDuty;
        private System.Windows.Forms.Label l_lPwmCmd;
        private System.Windows.Forms.Label lPwmCmd;
        private System.Windows.Forms.Label l_lPwmDuty;
        private System.Windows.Forms.Label labelPersist;
        private System.Windows.Forms.Label labelPWMConfig;
        private System.Windows.Forms.GroupBox gbALSThresholds;
        private System.Windows.Forms.Label l_nudALSThreshHi;
        private System.Windows.Forms.Label l_nudALSThreshLo;
        /// <summary>
        /// Each threshold pair, ALS here and prox below, uses two separate NumericUpDown controls.
        /// Neither control limits its value by the other, so the low value can be set above the
        /// high value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudALSThreshHi;
        private System.Windows.Forms.NumericUpDown nudALSThreshLo;
        private System.Windows.Forms.GroupBox gbALSCntrl;
        private System.Windows.Forms.GroupBox gbProxCntrl;
        private System.Windows.Forms.GroupBox gbProxThresholds;
        private System.Windows.Forms.Label l_nudPrxThreshHi;
        private System.Windows.Forms.Label l_nudPrxThreshLo;
        private System.Windows.Forms.NumericUpDown nudPrxThreshHi;
        private System.Windows.Forms.NumericUpDown nudPrxThreshLo;
        private System.Windows.Forms.TabPage tabInputRegisterLux;
        private System.Windows.Forms.TabPage tabInputRegisterLux2PWM;
        private System.Windows.Forms.NumericUpDown nudMultFactor;
        private System.Windows.Forms.Label l_nudMultFactor;
        /// <summary>
        /// tlpLux lays out a grid of LogRatio, Ka and Kb NumericUpDowns for coefficient rows 0, 1
        /// and 2, plus a saturation row labelled with labelALSSat, labelALSSatKa and labelALSSatKb.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpLux;
        private System.Windows.Forms.NumericUpDown nudALSSatPct;
        private System.Windows.Forms.NumericUpDown nudKb2;
        private System.Windows.Forms.NumericUpDown nudKa2;
        private System.Windows.Forms.NumericUpDown nudLogRatio2;
        private System.Windows.Forms.NumericUpDown nudKb1;
        private System.Windows.Forms.NumericUpDown nudKa1;
        private System.Windows.Forms.NumericUpDown nudLogRatio1;
        private System.Windows.Forms.NumericUpDown nudKb0;
        private System.Windows.Forms.Label labelLogRatio;
        private System.Windows.Forms.Label labelKa;
        private System.Windows.Forms.Label labelKb;
        private System.Windows.Forms.Label labelCoef0;
        private System.Windows.Forms.Label labelCoef1;
        private System.Windows.Forms.Label labelCoef2;
        private System.Windows.Forms.Label labelALSSat;
        private System.Windows.Forms.NumericUpDown nudLogRatio0;
        private System.Windows.Forms.NumericUpDown nudKa0;
        private System.Windows.Forms.Label lIncrLabel;
        /// <summary>
        /// The ramp speed has separate increment and decrement NumericUpDowns, so the two can be
        /// set to different values.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRampSpeedIncr;
        private System.Windows.Forms.Label lRampSpeedLabel;
        private System.Windows.Forms.Label lDecrLabel;
        private System.Windows.Forms.NumericUpDown nudRampSpeedDecr;
        private System.Windows.Forms.Label labBucketLabel;
        private System.Windows.Forms.Label labBucket;
        private System.Windows.Forms.NumericUpDown nudBucketPersist;
        private System.Windows.Forms.Label labBucketPersistLabel;
        private System.Windows.Forms.Button bSendPwmCmd;
        private System.Windows.Forms.Label l_nudPwmCmd;
        private System.Windows.Forms.NumericUpDown nudPwmCmd;
        private System.Windows.Forms.Label labelALSSatKa;
        private System.Windows.Forms.Label labelALSSatKb;
        private System.Windows.Forms.Button bSetLuxFromCal;
        private System.Windows.Forms.Label labLuxEqnEdited;
        /// <summary>
        /// The Lux2PWM page declares seven numbered entries, 0 through 6. Each entry has a lux
        /// NumericUpDown, a PWM NumericUpDown, labels and a panel from panL2P0 to panL2P6. Adding
        /// an entry means declaring every one of these members.
        /// </summary>
        private System.Windows.Forms.Label labL2PPwm5;
        private System.Windows.Forms.Label labL2PPwm4;
        private System.Windows.Forms.Label labL2PPwm3;
        private System.Windows.Forms.Label labL2PPwm2;
        private System.Windows.Forms.Label labL2PPwm1;
        private System.Windows.Forms.Label labL2PLux6;
        private System.Windows.Forms.Label labL2PLux5;
        private System.Windows.Forms.Label labL2PLux4;
        private System.Windows.Forms.Label labL2PLux3;
        private System.Windows.Forms.Label labL2PPwm6;
        private System.Windows.Forms.Label labL2PLux2;
        private System.Windows.Forms.NumericUpDown nudL2PLux6;
        private System.Windows.Forms.Label labL2PLux1;
        private System.Windows.Forms.NumericUpDown nudL2PLux5;
        private System.Windows.Forms.NumericUpDown nudL2PLux4;
        private System.Windows.Forms.Label labelL2P1;
        private System.Windows.Forms.NumericUpDown nudL2PLux3;
        private System.Windows.Forms.Label labelL2P2;
        private System.Windows.Forms.NumericUpDown nudL2PLux2;
        private System.Windows.Forms.Label labelL2P3;
        private System.Windows.Forms.NumericUpDown nudL2PPwm6;
        private System.Windows.Forms.Label labelL2P4;
        private System.Windows.Forms.NumericUpDown nudL2PPwm5;
        private System.Windows.Forms.Label labelL2P5;
        private System.Windows.Forms.NumericUpDown nudL2PPwm4;
        private System.Windows.Forms.Label labelL2P6;
        private System.Windows.Forms.NumericUpDown nudL2PPwm3;
        private System.Windows.Forms.Label labelLux;
        private System.Windows.Forms.NumericUpDown nudL2PPwm2;
        private System.Windows.Forms.Label labelPWM;
        private System.Windows.Forms.NumericUpDown nudL2PPwm1;
        private System.Windows.Forms.NumericUpDown nudL2PLux1;
        private System.Windows.Forms.Panel panL2P0;
        private System.Windows.Forms.NumericUpDown nudL2PLux0;
        private System.Windows.Forms.NumericUpDown nudL2PPwm0;
        private System.Windows.Forms.Label labL2PLux0;
        private System.Windows.Forms.Label labelL2P0;
        private System.Windows.Forms.Label labL2PPwm0;
        private System.Windows.Forms.Panel panL2P1;
        private System.Windows.Forms.Panel panL2P2;
        private System.Windows.Forms.Panel panL2P3;
        private System.Windows.Forms.Panel panL2P4;
        private System.Windows.Forms.Panel panL2P5;
        private System.Windows.Forms.Panel panL2P6;
        private System.Windows.Forms.Label l_nudMaxCurr;
        private System.Windows.Forms.NumericUpDown nudMaxCurr;
        /// <summary>
        /// chTraceI2C is a plain CheckBox. Its Checked state is kept only in the control unless
        /// code copies it somewhere else.
        /// </summary>
        private System.Windows.Forms.CheckBox chTraceI2C;
        private System.Windows.Forms.Label label_Output;
        private System.Windows.Forms.Label labInputLabel;
        /// <summary>
        /// The lux load and save buttons sit on the lux page next to bSetLuxFromCal and the
        /// labLuxEqnEdited label.
        /// </summary>
        private System.Windows.Forms.Button bLuxSave;
        private System.Windows.Forms.Button bLuxLoad;
        private System.Windows.Forms.TabPage tabOutputDemo;
        private System.Windows.Forms.Panel panDetect;
        private System.Windows.Forms.Label labDetect;
        /// <summary>
        /// A ProgressBar throws ArgumentOutOfRangeException if Value is set outside Minimum to
        /// Maximum. Any average shown on pbProxAvg has to be clamped first.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbProxAvg;
        private System.Windows.Forms.Label lDemoProx;
        private System.Windows.Forms.Label lDemoLux;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabInputDemo;
        private System.Windows.Forms.Label lProxDetectThresh;
        private System.Windows.Forms.Label lProxReleaseThresh;
        public System.Windows.Forms.Label tProxDetectThresh;
        public System.Windows.Forms.Label tProxReleaseThresh;
        internal System.Windows.Forms.ComboBox cbTestProxSamples;
        public System.Windows.Forms.Label l_cbTestProxSamples;
        /// <summary>
        /// The two prox trackbars are public, as are their threshold labels tProxDetectThresh and
        /// tProxReleaseThresh. TrackBar.Value is an int limited to the bar's own range.
        /// </summary>
        public System.Windows.Forms.TrackBar sldrProxRelease;
        public System.Windows.Forms.TrackBar sldrProxDetect;
        /// <summary>
        /// tabPage1 holds the splash labels for the device name and its description.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lSplashDescription;
        private System.Windows.Forms.Label lSplashDevName;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// mDemo_Flags is private and of type Demo_sFlags. It is declared beside the demo tabs, and
        /// no member shown here reads or writes it.
        /// </summary>
        private Demo_sFlags mDemo_Flags;

        private cUtilities m_Util;
        /// <summary>
        /// The form keeps one cTMD8800_APP reference as a private field. Any controls that show
        /// sensor values get them through this object or through m_Util.
        /// </summary>
        private cTMD8800_APP mTMD8800_Sensor;
        private ChildClosingNotifier bi;    // Instance of helper class that notifies 
                                            // the mdi container that this form is closing, 
                                            // so that the container can write any viewer 
                                            // closed output notification in the mdi window

        protected override void Dispose(bool disposing)
        {
            // The components container can be null, and this check avoids a
            // NullReferenceException. When disposing is false, managed components are left alone
            // because they may already have been finalized.
            if (disposing && components != null)
            {
                // Disposing the container disposes every component that was added to it, all in
                // one call.
                components.Dispose();
            }
            // Calling the base Form Dispose last lets it release the window handle and the child
            // controls. Leaving it out would skip that cleanup on both the disposing path and the
            // finalizer path.
            base.Dispose(disposing);
        }
    }
}
