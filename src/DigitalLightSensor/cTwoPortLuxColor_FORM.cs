/*
 * Declares the fields of a partial Windows Forms window for a colour and light sensor. The fields
 * cover register-level and functional input tabs, output tabs for raw data registers and
 * per-channel values, and logging and light-test controls. They also hold two sensor controller
 * instances, a lux meter, a power supply, and counters and arrays for a stepped lux test. Only
 * Dispose is implemented here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// This is a Child form that works with FORM_TestProgram.
    /// cTwoPortLuxColor_FORM is a GUI for the TCS3472
    /// </summary>
    public partial class cTwoPortLuxColor_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Outer tab control for register inputs; its pages group the enable and config, ALS and
        /// ALS interrupt settings.
        /// </summary>
        private TabControl tabInputsRegister;

        private TabPage tabInputsRegisterControl;
        internal CheckBox nRegWEN;

        private GroupBox gEnable;
        public Label l_gEnable;
        internal CheckBox nRegAIEN;
        private GroupBox gConfig;
        internal CheckBox nRegWLONG;
        public Label nConfigTitle;
        internal ComboBox nRegEnable;
        private TabPage tabInputsRegisterALS;
        private GroupBox gControl;
        /// <summary>
        /// Gain and timing registers each pair a NumericUpDown with a ComboBox or Label, so a raw
        /// register value and a converted view can be shown side by side.
        /// </summary>
        private NumericUpDown nRegAGAIN;
        public Label l_nRegAGAIN;
        public Label l_gControl;
        private GroupBox gATIME;
        public Label l_gATIME;
        private NumericUpDown nRegATIME;
        internal ComboBox nRegATIME_ms;
        public Label tRegATIME_ms;
        public Label tReg_ALS_GAIN;
        private TabPage tabInputsRegisterALSInt;
        internal ComboBox nRegAGAIN_X;
        private TabControl tabInputs;
        private TabPage tabInputRegister;
        private TabPage tabInputFunctional;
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
        /// <summary>
        /// Low and high threshold values are split across separate numeric fields named with L and
        /// H suffixes.
        /// </summary>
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
        private GroupBox gAPERS;
        private NumericUpDown nRegAPERS;
        private Label l_nRegAPERS;
        internal CheckBox nRegPON;
        internal CheckBox nRegAEN;
        internal Label nTimeSpan;
        internal ComboBox cbLogSamples;
        public Button bClearLog;
        public Button bLED;
        private TextBox nComments;
        public Label nTargetInterval;
        private Label labelTotalInterval;
        public Label nActualInterval;
        /// <summary>
        /// Fully qualified because both System.Windows.Forms and System.Threading, imported above,
        /// define a Timer type, so the bare name would be ambiguous. This one raises Tick on the UI
        /// thread.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Container for disposable designer components; Dispose below releases it only when it is
        /// non-null.
        /// </summary>
        private IContainer components;
        public Button bStartStopLog;
        private TabPage tabOutputFunctional;
        private GroupBox gbMOD_A;
        public Label nFcnLUX2;
        public Label nFcnRedValue2;
        public Label l_nFcnLUX1;
        public Label nFcnClearValue2;
        private GroupBox gbMOD_B;
        public Label nFcnLUX1;
        public Label l_nFcnRedValue2;
        public Label nFcnRedValue1;
        public Label l_nFcnClearValue2;
        public Label l_gbALS_B;
        public Label nFcnClearValue1;
        private TabPage tabOutputRegister;
        private GroupBox gInterrupt;
        private Button bRegCtlClearBothInt;
        private Button bRegCtlClearColorInt;
        public Label tAINT;
        private TextBox tRegID;
        public Label lID;
        private GroupBox gRegOutALS;
        /// <summary>
        /// Each data channel is shown as separate high and low byte text boxes plus a
        /// combined-value label.
        /// </summary>
        private TextBox tRegRDATAH;
        private TextBox tRegRDATAL;
        public Label l_C1DATA;
        public Label nRegRDATA;
        private TextBox tRegCDATAH;
        public Label nRegCDATA;
        private TextBox tRegCDATAL;
        public Label l_C0DATA;
        private GroupBox gStatus;
        private TextBox tRegStatus;
        public Label tALS_Valid;
        public Label l_tRegStatus;
        private TabControl tabOutputs;
        /// <summary>
        /// Raw-read results are shown in two labels, numbered 1 and 2 like the two sensor
        /// controllers and the sync buttons.
        /// </summary>
        internal Label tRegReadRaw1;
        private Button bRegReadRaw;
        private Button bSyncPort1_2;
        private Button bSyncPort2_1;
        internal Label tRegReadRaw2;
        private Button bInitPort12;
        internal Label nFinished;
        internal Label l_nLogCount;
        private Button bLogLED;
        private Button bIncandescent;
        private Button bFluorescent;
        private Label labelLog;
        internal Label l_nTimeSpan;
        private GroupBox gWTIME;
        public Label l_gWTIME;
        private NumericUpDown nRegWTIME;
        internal ComboBox nRegWTIME_ms;
        public Label tRegWTIME_ms;
        private Label nErrorMsg;
        public Button bPause;
        private Label labFcnSaturation;
        private GroupBox gLightTest;
        private RadioButton rbAutoLED;
        private RadioButton rbAutoIncan;
        private RadioButton rbAutoFluor;
        private Label labAutoState;
        private Button bStartTest;
        public Label nRefBase;
        private TextBox nData;
        private Label l_nFcnBlueValue2;
        private Label l_nFcnGreenValue2;
        private Label l_nFcnBlueValue1;
        private Label l_nFcnGreenValue1;
        public Label l_nFcnRedValue1;
        public Label l_nFcnClearValue1;
        private Label nFcnBlueValue2;
        private Label nFcnGreenValue2;
        public Label nFcnBlueValue1;
        public Label nFcnGreenValue1;
        private TextBox tRegBDATAH;
        private TextBox tRegBDATAL;
        public Label label1;
        public Label nRegBDATA;
        private TextBox tRegGDATAH;
        public Label nRegGDATA;
        private TextBox tRegGDATAL;
        public Label label4;
        private Button bRegCtlClearProxInt;
        public Label tPINT;
        private CheckBox checkBox1;
        private Button bFullLog;
        private Button bLuxTest;

        /// <summary>
        /// Two separate instances of the same controller type, matching the paired 1 and 2 output
        /// labels.
        /// </summary>
        private cTCS3772_APP mTCS3772_Sensor1; //add in the sensor controller
        private cTCS3772_APP mTCS3772_Sensor2; //add in the sensor controller
        private cUtilities m_Util;
        private cLux_Meter mLuxMeter;
        private cPowerSupply mPS;

        /// <summary>
        /// Lux test position counters start at zero.
        /// </summary>
        int mLuxListIndex = 0;
        int mLuxLightIndex = 0;
        int mLuxTestSkip = 0;
        bool mMaskInPlace = false;
        /// <summary>
        /// Left null by the declaration; it must be assigned before it is indexed.
        /// </summary>
        bool[] mMaskNeeded;
      
        /// <summary>
        /// Two-dimensional array, also null until assigned; mBaseIndex starts at the default value
        /// 0.
        /// </summary>
        double[,] mBaseVolts;
        int mBaseIndex;
        /// <summary>
        /// Starts at 0 before any power supply setting is recorded.
        /// </summary>
        double mCurrentPSSetting =0;
        private ChildClosingNotifier bf;
        /// <summary>
        /// Public, so code outside the form can read or replace either chip value directly.
        /// </summary>
        public s_draderex_Color_Prox_Chip Chip1, Chip2;
        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false on
        /// finalization, so the components container is released only on the explicit path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check guards the case where no components container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, even when disposing is false, so the Form base class can release its
            // own resources.
            base.Dispose(disposing);
        }
    }
}
