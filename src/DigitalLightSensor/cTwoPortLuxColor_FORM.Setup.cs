/*
 * Runs a two-sensor light test bench from a WinForms form. The constructor probes a lux meter and
 * an AC power supply over serial ports, then loads a power-supply voltage table and a set of
 * lux-equation coefficients from XML files, falling back to built-in tables. It then binds two
 * sensor objects to ports 2 and 1 and starts a timer. Each tick measures the real interval, reads
 * the meter, polls both chips, runs any active light or lux test, refreshes the visible output tab
 * and writes a log entry. Register-tab handlers copy each edited setting to both chips, while
 * timing and register displays read one reference chip chosen by Sensor1_Ref.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using lanvoVel;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// This form supports testing of the TCS372
    /// It is for development only
    /// </summary>
    /// 
    public partial class cTwoPortLuxColor_FORM : Form, IChildClosing
    {
    #region Form Support

        /// <summary>
        /// The event has no storage of its own; add and remove are passed straight through.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier { add { bf += value; } remove { bf -= value; } }
        /// <summary>
        /// Lets the parent register a close notifier through the private CloseNotifier event.
        /// </summary>
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }

        #endregion

        #region local Variables

        /// <summary>
        /// Time of the previous tick; Do_Interval reads it to compute the measured period and then
        /// resets it.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        /// <summary>
        /// Index of the next log entry; it is passed to Log_Data and shown in nLogCount.
        /// </summary>
        public int m_Log_Index = 0;
        /// <summary>
        /// Do_Log returns at once while this is false, and Do_Log clears it after a successful
        /// entry.
        /// </summary>
        bool m_Log_Enable = false;
        /// <summary>
        /// Prepended to the comment text of every log entry for both sensors.
        /// </summary>
        string mCommentPrefix = "";
        private int[] mRefSamples = new int[5];
        /// <summary>
        /// When true, each tick runs Do_LightTest after both chips are polled.
        /// </summary>
        private bool mLightTest = false;
        private int mLightTest_Delay = 3;  // seconds
        double mBase_SensorRef = 0;
        /// <summary>
        /// When false, sensor 2 and Chip2 are the reference for the timer period and the register
        /// tab; when true, sensor 1 and Chip1 are.
        /// </summary>
        bool Sensor1_Ref = false;

        // Auto test defs
        AutoStates AutoState = AutoStates.OPEN_DOOR;

        /// <summary>
        /// Stays -1 until the first meter reading; SetGainFromLuxMeter ignores readings of zero or
        /// below.
        /// </summary>
        double mMeasuredLux = -1;
        /// <summary>
        /// Set in the constructor when the probe read is negative; while set, ticks skip meter
        /// reads and meter-based gain.
        /// </summary>
        bool mLuxMeterError = false;
        /// <summary>
        /// Set when the supply fails to open; the supply configuration sequence is then skipped.
        /// </summary>
        bool mPSError = false;

        cTwoPortLuxColorTest_FORM mLuxTestForm = null;

        /// <summary>
        /// Any state other than NONE makes each tick run Do_LuxTest.
        /// </summary>
        LuxTestStates mLuxTestState = LuxTestStates.NONE;

        int[] mLuxList = new int[0];

        /// <summary>
        /// Lux steps; index i lines up with mDefaultMask[i] and column i of mDefaultVolts, nine
        /// entries each.
        /// </summary>
        int[] mValidLuxValues = { 0, 10, 50, 100, 300, 500, 1000, 3000, 5000 };
        bool[] mDefaultMask = { true, true, true, false, false, false, false, false, false };
        /// <summary>
        /// Two rows of nine; Do_PS_Voltage_Load fills row 0 from the led* elements and row 1 from
        /// the inc* elements, in mValidLuxValues order.
        /// </summary>
        double[,] mDefaultVolts = { { 0, 26, 44, 27, 38, 47, 66, 138, 214 },
                                    { 0, 51.2, 66.9, 75.8, 93.9, 104.3, 121.4, 157.8, 180 }};

        /// <summary>
        /// Only SetGainFromLuxMeter sets this, and only around its programmatic gain selection.
        /// </summary>
        private bool mLoadingData = false; // Flag to keep from running input events
        /// <summary>
        /// Number of coming Do_Log calls to ignore; each call while it is positive decrements it
        /// and returns.
        /// </summary>
        private int m_SkipCount = 0;
        int Convert2_error_count = 0;

    #endregion

    #region Form Setup

        /// <summary>
        /// Constructor
        /// </summary>
        public cTwoPortLuxColor_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            // The controls must exist before the labels and checkboxes below are read or written.
            InitializeComponent();
            // Shifts the window by off pixels on both axes, e.g. off 30 moves it from (100,100) to
            // (130,130).
            Location = new Point( Location.X + off, Location.Y + off );
            m_Util = new cUtilities();

            // Create and setup Lux Meter
            mLuxMeter = new cLux_Meter(Lux_Meter_Type.T10);
            mLuxMeter.ComPortName = "COM15";
            // A probe read: a negative level marks the meter as failed for the rest of the form's
            // life, and ticks then never query it.
            double level = mLuxMeter.Get_Lux();
            if( level < 0 ) {
                mLuxMeterError = true;
                labAutoState.Text = "LUX METER ERROR!";
            }

            // Create and setup PS
            mPS = new cPowerSupply( SupportedPowerSupply.PCR_LA );
            mPS.Connect( "COM14" );
            // If the supply fails to open, the configuration block is skipped but the voltage
            // table below is still loaded.
            if( !mPS.Open() ) {
                mPSError = true;
                labAutoState.Text = "POWER SUPPLY ERROR";
            }
            if( !mPSError ) {
                mPS.Set_Output( 0 );
                mPS.Set_ACDC( 3 );
                mPS.Set_Range( 200 );
                mPS.Set_Frequency( 60 );
                mPS.Set_ACVoltage( 0 );
                mPS.VMRMS();
                mPS.Local();
            }
            // Runs whether or not the supply opened, so mMaskNeeded and mBaseVolts are set before
            // the first tick.
            Do_PS_Voltage_Load();

            // Each sensor object takes its chip record by ref; the later API calls also pass Chip1
            // or Chip2 by ref, so their results land in these fields.
            mTCS3772_Sensor1 = new cTCS3772_APP( ref Chip1 );
            mTCS3772_Sensor2 = new cTCS3772_APP( ref Chip2 );
            Chip1.APP_Setup.Dev_TMD3x82 = true; // For HID devices this will get overwritten
            Chip2.APP_Setup.Dev_TMD3x82 = true; // For HID devices this will get overwritten
            mTCS3772_Sensor1.MB2_API.Init_HID( evm_id );
            mTCS3772_Sensor1.MB2_API.Set_Device_ID( device_id );
            // Sensor 1 talks to port 2 and sensor 2 to port 1; both use the same evm_id and
            // device_id.
            mTCS3772_Sensor1.MB2_API.Active_Device.Port = 2;
            // The ID read from the chip is kept in the chip record and shown later in tRegID on
            // the register tab.
            Chip1.Device.ID = mTCS3772_Sensor1.HAL_Dev_Get_ID( ref Chip1.Device );
            mTCS3772_Sensor2.MB2_API.Init_HID( evm_id );
            mTCS3772_Sensor2.MB2_API.Set_Device_ID( device_id );
            mTCS3772_Sensor2.MB2_API.Active_Device.Port = 1;
            Chip2.Device.ID = mTCS3772_Sensor2.HAL_Dev_Get_ID( ref Chip2.Device );
            // If only sensor 2 reports the flag, the title starts with a comma and a space; if
            // neither sensor reports it, the title is empty.
            string name = "";
            if( mTCS3772_Sensor1.MB2_API.Active_Device.Flags.TMD3782 ) {
                name = "TMD3782";
            }
            if( mTCS3772_Sensor2.MB2_API.Active_Device.Flags.TMD3782) {
                name += ", TMD3782";
            }
            Text = name;
            // Shows both part names, separated by a space.
            nPartName.Text = mTCS3772_Sensor1.MB2_API.Active_Device.PartName + " " + mTCS3772_Sensor2.MB2_API.Active_Device.PartName;

            // Start with LEDs off
            LED_On( false );

            nErrorMsg.Text = "";
            nFinished.Text = "";
            mTCS3772_Sensor1.m_LogStart = DateTime.Now;
            mTCS3772_Sensor2.m_LogStart = DateTime.Now;
            // The part type is decided from sensor 1 alone and applied to both chips; false only
            // shows a message, and setup carries on.
            bool http = Do_Parts();
            if( !http ) MessageBox.Show( "Invalid Part" );

            // Setup Lux equation
            Do_Parts_SetLuxEq( mTCS3772_Sensor1, ref Chip1 );
            // Coefficients are set per sensor, and the default set chosen depends on each sensor's
            // own part flag.
            Do_Parts_SetLuxEq( mTCS3772_Sensor2, ref Chip2 );

            // Low point for formula switch
            mTCS3772_Sensor1.AutoGainLowPoint = 450;
            mTCS3772_Sensor2.AutoGainLowPoint = 450;

            // Both chips take auto gain from the one checkbox; the tick checks only Chip1's flag
            // when deciding whether to set gain from the meter.
            Chip1.APP_Color_Setup.Auto_Gain_Enable = checkBox1.Checked;
            Chip2.APP_Color_Setup.Auto_Gain_Enable = checkBox1.Checked;

            // Init functional settings
            Init_Functional();
            nComments.Text = "TwoPortLuxColor";

            // Must come last: it reads the reference chip's cycle time to set the timer interval,
            // then starts the timer.
            Reset_Timer();
        }
        /// <summary>
        /// Returns true and sets the matching device flag on both chips when sensor 1 reports
        /// either supported part flag; the first flag checked wins if both are set. It only sets
        /// flags to true and never clears one set earlier.
        /// </summary>
        private bool Do_Parts() {
            if( mTCS3772_Sensor1.MB2_API.Active_Device.Flags.TMD3782 ) {
                Chip1.APP_Setup.Dev_TMD3x82 = true;
                Chip2.APP_Setup.Dev_TMD3x82 = true;
                return true;
            } else if( mTCS3772_Sensor1.MB2_API.Active_Device.Flags.TCS3472 ) {
                Chip1.APP_Setup.Dev_TCS3x72 = true;
                Chip2.APP_Setup.Dev_TCS3x72 = true;
                return true;
            } else return false;
        }
        /// <summary>
        /// Sets Lux Equation
        /// </summary>
        private void Do_Parts_SetLuxEq( cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip ) {

            // Starts as failed, so a missing file or any exception while reading falls through to
            // the default coefficients.
            bool load_eq_failed = true;
            if( File.Exists( "TwoPortLuxColorCoef.xml" ) ) {
                try {
                    XElement cof = XElement.Load( "TwoPortLuxColorCoef.xml" );
                    // Each value goes through Convert2Double and is then cast to int, which
                    // truncates toward zero, e.g. 316.7 becomes 316. A missing element makes
                    // .Value throw, and the catch below reports it.
                    int r1c1 =  (int)m_Util.Convert2Double( cof.Element( "r1c1" ).Value );
                    int r1c2 =  (int)m_Util.Convert2Double( cof.Element( "r1c2" ).Value );
                    int r1c3 =  (int)m_Util.Convert2Double( cof.Element( "r1c3" ).Value );
                    int r2c1 =  (int)m_Util.Convert2Double( cof.Element( "r2c1" ).Value );
                    int r2c2 =  (int)m_Util.Convert2Double( cof.Element( "r2c2" ).Value );
                    int r2c3 =  (int)m_Util.Convert2Double( cof.Element( "r2c3" ).Value );
                    int r3c1 =  (int)m_Util.Convert2Double( cof.Element( "r3c1" ).Value );
                    int r3c2 =  (int)m_Util.Convert2Double( cof.Element( "r3c2" ).Value );
                    int r3c3 =  (int)m_Util.Convert2Double( cof.Element( "r3c3" ).Value );
                    int dgf =   (int)m_Util.Convert2Double( cof.Element( "dgf" ).Value );
                    // The file's ccta and cctb elements feed the ctea and cteb locals.
                    int ctea =  (int)m_Util.Convert2Double( cof.Element( "ccta" ).Value );
                    int cteb =  (int)m_Util.Convert2Double( cof.Element( "cctb" ).Value );
                    // All twelve reads happen before any Set call, so a missing or bad element
                    // changes nothing before the defaults are applied.
                    Sensor.API_APP_Set_CalArray( ref Chip, r1c1, r1c2, r1c3, r2c1, r2c2, r2c3, r3c1, r3c2, r3c3 );
                    Sensor.API_APP_Set_DGF( ref Chip, dgf );
                    Sensor.API_APP_Set_CT_Coef( ref Chip,ctea, cteb );
                    load_eq_failed = false;
                } catch( Exception ex ) {
                    MessageBox.Show( "Error reading Lux Calibration File:\n" + ex.Message + "\n Default calibration will be used instead.",
                        "Lux Calibration File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // A sensor whose own flag is not set gets the second default set.
            if( load_eq_failed ) {
                if( Sensor.MB2_API.Active_Device.Flags.TMD3782 ) {
                    Sensor.API_APP_Set_CalArray( ref Chip, 900,0,0, 205,1000,-300, -300,-200,1350);
                    Sensor.API_APP_Set_DGF( ref Chip, 316 );
                    Sensor.API_APP_Set_CT_Coef( ref Chip,5225, 1490 );
                } else {
                    Sensor.API_APP_Set_CalArray( ref Chip, 800,-100,0, 136,1000,-444, -100,-300,1200);
                    Sensor.API_APP_Set_DGF( ref Chip, 310 );
                    Sensor.API_APP_Set_CT_Coef( ref Chip,3810, 1391 );
                }
            }
        }
        private void Do_PS_Voltage_Load() {
            // Starts as failed, so a missing file or any element that is missing or malformed
            // leaves the default mask and voltage tables in place.
            bool load_error = true;
            if( File.Exists( "TwoPortLuxColorVoltage.xml" ) ) {
                try {
                    XElement ps = XElement.Load( "TwoPortLuxColorVoltage.xml" );
                    // Mask values use int.Parse, so they must be plain integers, and they index
                    // the temp array below, which accepts only 0 or 1.
                    int m0 =  int.Parse( ps.Element( "mask0" ).Value );
                    int m10 =  int.Parse( ps.Element( "mask10" ).Value );
                    int m50 =  int.Parse( ps.Element( "mask50" ).Value );
                    int m100 =  int.Parse( ps.Element( "mask100" ).Value );
                    int m300 =  int.Parse( ps.Element( "mask300" ).Value );
                    int m500 =  int.Parse( ps.Element( "mask500" ).Value );
                    int m1000 =  int.Parse( ps.Element( "mask1000" ).Value );
                    int m3000 =  int.Parse( ps.Element( "mask3000" ).Value );
                    int m5000 =  int.Parse( ps.Element( "mask5000" ).Value );
                    double led0 =  m_Util.Convert2Double( ps.Element( "led0" ).Value );
                    double led10 =  m_Util.Convert2Double( ps.Element( "led10" ).Value );
                    double led50 =  m_Util.Convert2Double( ps.Element( "led50" ).Value );
                    double led100 =  m_Util.Convert2Double( ps.Element( "led100" ).Value );
                    double led300 =  m_Util.Convert2Double( ps.Element( "led300" ).Value );
                    double led500 =  m_Util.Convert2Double( ps.Element( "led500" ).Value );
                    double led1000=  m_Util.Convert2Double( ps.Element( "led1000" ).Value );
                    double led3000=  m_Util.Convert2Double( ps.Element( "led3000" ).Value );
                    double led5000=  m_Util.Convert2Double( ps.Element( "led5000" ).Value );
                    double inc0 =  m_Util.Convert2Double( ps.Element( "inc0" ).Value );
                    double inc10 =  m_Util.Convert2Double( ps.Element( "inc10" ).Value );
                    double inc50 =  m_Util.Convert2Double( ps.Element( "inc50" ).Value );
                    double inc100=  m_Util.Convert2Double( ps.Element( "inc100" ).Value );
                    double inc300=  m_Util.Convert2Double( ps.Element( "inc300" ).Value );
                    double inc500=  m_Util.Convert2Double( ps.Element( "inc500" ).Value );
                    double inc1000 = m_Util.Convert2Double( ps.Element( "inc1000" ).Value );
                    double inc3000 = m_Util.Convert2Double( ps.Element( "inc3000" ).Value );
                    double inc5000 = m_Util.Convert2Double( ps.Element( "inc5000" ).Value );
                    // Maps 0 to false and 1 to true; any other mask value throws
                    // IndexOutOfRangeException, which the catch handles like a bad file.
                    bool[] temp = { false, true };
                    mMaskNeeded = new bool[] { temp[m0], temp[m10], temp[m50], temp[m100], temp[m300],
                        temp[m500], temp[m1000], temp[m3000], temp[m5000] };
                    // Row 0 holds the led values and row 1 the inc values, with columns in
                    // mValidLuxValues order.
                    mBaseVolts = new double[ , ] {{ led0, led10, led50, led100, led300, led500,
                        led1000, led3000, led5000 }, { inc0, inc10, inc50, inc100, inc300, inc500,
                        inc1000, inc3000, inc5000}};
                    load_error = false;
                } catch( Exception ex ) {
                    MessageBox.Show( "Error reading Power Supply Voltage File:\n" + ex.Message + "\n Default table will be used instead.",
                        "PS Voltage File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if( load_error ) {
                // These assign the default arrays by reference, so a later write through
                // mMaskNeeded or mBaseVolts also changes mDefaultMask or mDefaultVolts.
                mMaskNeeded = mDefaultMask;
                mBaseVolts = mDefaultVolts;
            }
        }
        private void Reset_Timer() {
            // Stops the timer and takes the reference chip's total cycle time as the tick
            // interval, with a 15 ms floor. It blocks for two intervals, then restarts. E.g. 8 ms
            // gives a 15 ms interval and a 30 ms sleep; 154.2 ms gives 154 ms and a 308 ms sleep.
            timer1.Enabled = false;
            double ts;
            if( Sensor1_Ref ) ts = mTCS3772_Sensor1.API_APP_Get_Total_Time_ms( ref Chip1 );
            else ts = mTCS3772_Sensor2.API_APP_Get_Total_Time_ms( ref Chip2 );
            // The 15 ms floor keeps the interval positive even when the chip reports a time of
            // zero.
            if( ts < 15 ) ts = 15;
            timer1.Interval = (int)ts;
            nTargetInterval.Text = ts.ToString( "F0" ) + " ms";
            Thread.Sleep( (int)(ts * 2) );
            timer1.Enabled = true;
        }
    #endregion

    #region Events

        /// <summary>
        /// Main timer tick processing
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e ) {
            // The timer stays off while the tick works, so slow device reads cannot queue
            // overlapping ticks; it is re-enabled only at the end.
            timer1.Enabled = false;

            // Measured before any device I/O, so the displayed value is the time from tick to
            // tick.
            Do_Interval();

            // Update sensor
            if( !mLuxMeterError ) {
                mMeasuredLux = mLuxMeter.Get_Lux();
                // Gain follows the meter only while Chip1's auto gain is off.
                if( !Chip1.APP_Color_Setup.Auto_Gain_Enable) SetGainFromLuxMeter();
            }
            mTCS3772_Sensor1.Poll_Device( ref Chip1 ); // Reads ALS and C_P odata and Status into Chipx
            mTCS3772_Sensor2.Poll_Device( ref Chip2 );

            // Both tests run after polling, so they see this tick's data.
            if( mLightTest ) Do_LightTest();
            if( mLuxTestState != LuxTestStates.NONE ) Do_LuxTest();

            // Out Puts
            Do_Tabs();
            // Logging runs after the display update, using this tick's poll and meter reading.
            Do_Log();

            timer1.Enabled = true;
        }
        /// <summary>
        /// Sets the gain by using the LuxMeter reading
        /// </summary>
        private void SetGainFromLuxMeter() {
            // Script when lux value is known
            if( mMeasuredLux > 0) {
                // The switch point is 200 lux, e.g. 150 selects gain "16" and 250 selects "4". The
                // Text check avoids reselecting a gain that is already active on every tick.
                if( mMeasuredLux <= 200 && !nFcnALSGain.Text.Equals( "16" )) {
                    // mLoadingData is raised around the SelectedIndex change so input events can
                    // tell it is programmatic; ALSGain_Changed_Functional is then called directly.
                    mLoadingData = true;
                    // If "16" is not among the items, IndexOf returns -1 and the combo selection
                    // is cleared.
                    nFcnALSGain.SelectedIndex = nFcnALSGain.Items.IndexOf( "16" );
                    mLoadingData = false;
                    ALSGain_Changed_Functional();
                } else if( mMeasuredLux > 200 && !nFcnALSGain.Text.Equals( "4" ) ) {
                    mLoadingData = true;
                    nFcnALSGain.SelectedIndex = nFcnALSGain.Items.IndexOf( "4" );
                    mLoadingData = false;
                    ALSGain_Changed_Functional();
                }
            }
        }
        /// <summary>
        /// Calculate measured interval
        /// </summary>
        public void Do_Interval() {
            long lt = m_Last_Time.Ticks;
            long ct = DateTime.Now.Ticks;
            // DateTime ticks are 100 ns, so dividing by 10,000 gives milliseconds, e.g. a
            // difference of 1,230,000 ticks shows 123 ms.
            long interval = (ct - lt) / 10000;
            nActualInterval.Text = interval.ToString() + " ms";
            // Takes a fresh DateTime.Now rather than reusing ct, so the next interval starts
            // slightly after this one was measured.
            m_Last_Time = DateTime.Now;
        }
        /// <summary>
        /// Perform output actions by tab
        /// </summary>
        public void Do_Tabs() {
            // Only the visible output tab is refreshed; the register display also reads status
            // from the reference chip.
            if( tabOutputRegister.Visible ) Do_Register_Display_All();
            if( tabOutputFunctional.Visible ) {
                Do_Color_Functional();
            }
        }
        /// <summary>
        /// Perform Logging
        /// </summary>
        public void Do_Log() {
            if( !m_Log_Enable ) return;
            // Skipped calls return before the index changes, so skipped ticks produce no entry.
            if( m_SkipCount > 0 ) {
                m_SkipCount--;
                return;
            }

            // Log_Index is the count of the data array being populated
            // If the log gets full we call Save_Log_Data and Reset_Log()
            // In addition, if a lux value is present that is also passed
            bool log_ok = mTCS3772_Sensor1.Log_Data( ref Chip1, m_Log_Index, nData.Text, mCommentPrefix + nComments.Text, "Log",
                mMeasuredLux, 0 );
            // Only sensor 1's result decides whether the log is full; both sensors log under the
            // same index, data text and comment.
            mTCS3772_Sensor2.Log_Data( ref Chip2, m_Log_Index, nData.Text, mCommentPrefix + nComments.Text, "Log",
                mMeasuredLux, 0 );

            // A failed entry is treated as a full log: data are saved under a name holding the
            // current index, e.g. "Log250", then the log is reset and the start/stop button
            // toggled.
            if( !log_ok ) {
                Save_Log_Data( "Log" + m_Log_Index.ToString() );
                Reset_Log();
                toggleStartStopBtn();
            } else {
                // Elapsed time since sensor 1's log start, e.g. 90 seconds shows "1.500 Minutes".
                TimeSpan ts = DateTime.Now - mTCS3772_Sensor1.m_LogStart;
                nTimeSpan.Text = ts.TotalMinutes.ToString( "F3" ) + " Minutes";

                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
                nFinished.Text = "Finished";
                // Clearing the flag means each enable yields one entry, followed by "Finished".
                m_Log_Enable = false;
            }
        }

    #endregion

    #region Input handlers

        /// <summary>
        /// Handler for Input tab changes to make sure register tab is up to date
        /// </summary>
        private void tabInputsChanged( object sender, EventArgs e ) {
            // Whichever input tab is shown is reloaded from the reference chip, so it does not
            // show stale values.
            if( tabInputRegister.Visible ) Update_Registers();
            if( tabInputFunctional.Visible ) Update_Functional();
        }
        /// <summary>
        /// Pushes the current register-tab control values into one chip in this order: enable bits,
        /// wait time, integration time, four threshold bytes, persistence, wait-long and gain.
        /// WaitTime_Changed and ALSTime_Changed each end in Reset_Timer, so this blocks at least
        /// twice.
        /// </summary>
        private void Init_Registers( cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip) {
            tabInputs.SelectedTab = tabInputRegister;
            tabOutputs.SelectedTab = tabOutputRegister;
            Sensor.Set_Power_OnB( ref Chip, nRegPON.Checked );
            Sensor.Set_Color_EnableB( ref Chip, nRegAEN.Checked );
            Sensor.Set_Wait_EnableB( ref Chip, nRegWEN.Checked );
            Sensor.Set_Color_Interrupt_EnableB( ref Chip, nRegAIEN.Checked );
            // WaitTime_Changed and ALSTime_Changed report sensor 1 and Chip1 timing, whichever
            // chip this call sets up.
            Sensor.HAL_Dev_Set_Wait_rTime( ref Chip.Device, (uint) nRegWTIME.Value );
            WaitTime_Changed();
            Sensor.HAL_Dev_Set_Color_rTime( ref Chip.Device, (uint) nRegATIME.Value );
            ALSTime_Changed();
            // The two thresholds are written as low and high bytes, each cast from its numeric
            // control to byte.
            Sensor.HAL_Dev_Set_AILTL( ref Chip.Device, (byte) nRegAILTL.Value );
            Sensor.HAL_Dev_Set_AILTH( ref Chip.Device, (byte) nRegAILTH.Value );
            Sensor.HAL_Dev_Set_AIHTL( ref Chip.Device, (byte) nRegAIHTL.Value );
            Sensor.HAL_Dev_Set_AIHTH( ref Chip.Device, (byte) nRegAIHTH.Value );
            nRegAIT_TextChanged();
            Sensor.HAL_Dev_Set_APers( ref Chip.Device, (byte) nRegAPERS.Value );
            Sensor.Set_Wait_LongB( ref Chip, nRegWLONG.Checked );
            Sensor.HAL_Dev_Set_Color_rGain( ref Chip.Device, (byte) nRegAGAIN.Value );
            Reg_ALSGain_Changed();
        }
        private void Update_Registers() {
            // Shows only the reference chip's registers: sensor 2 unless Sensor1_Ref is set.
            if( Sensor1_Ref ) Update_Registers( mTCS3772_Sensor1, ref Chip1 );
            else Update_Registers( mTCS3772_Sensor2, ref Chip2 );
        }
        private void Update_Registers( cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip ) {
            // Reads ENABLE into Chip.Device.Enable first. The checkboxes then take bit 0 (PON),
            // bit 1 (AEN), bit 3 (WEN) and bit 4 (AIEN), e.g. 0x0B checks PON, AEN and WEN but not
            // AIEN.
            Sensor.HAL_Dev_Get_Enable( ref Chip.Device );
            nRegPON.Checked = ( Chip.Device.Enable & 1 ) == 1;
            nRegAEN.Checked = ( Chip.Device.Enable & 2 ) == 2;
            nRegWEN.Checked = ( Chip.Device.Enable & 8 ) == 8;
            nRegAIEN.Checked = ( Chip.Device.Enable & 16 ) == 16;
            nRegWTIME.Value = Sensor.HAL_Dev_Get_Wait_rTime( ref Chip.Device );
            nRegATIME.Value = Sensor.HAL_Dev_Get_Color_rTime( ref Chip.Device );
            nRegAILTL.Value = Sensor.HAL_Dev_Get_AILTL( ref Chip.Device );
            nRegAILTH.Value = Sensor.HAL_Dev_Get_AILTH( ref Chip.Device );
            nRegAIHTL.Value = Sensor.HAL_Dev_Get_AIHTL( ref Chip.Device );
            nRegAIHTH.Value = Sensor.HAL_Dev_Get_AIHTH( ref Chip.Device );
            nRegAPERS.Value = Sensor.HAL_Dev_Get_APers( ref Chip.Device );
            nRegWLONG.Checked = Sensor.Get_Wait_LongB( ref Chip );
            nRegAGAIN.Value = Sensor.HAL_Dev_Get_Color_rGain( ref Chip.Device );
            Reg_ALSGain_Changed();
        }
        /// <summary>
        /// Display all registers
        /// </summary>
        private void Do_Register_Display_All() {
            // As with the input tab, only the reference chip is displayed.
            if( Sensor1_Ref ) Do_Register_Display_All( mTCS3772_Sensor1, ref Chip1 );
            else Do_Register_Display_All( mTCS3772_Sensor2, ref Chip2 );
        }
        private void Do_Register_Display_All( cTCS3772_APP Sensor, ref s_draderex_Color_Prox_Chip Chip ) {
            // Each count is shown in decimal plus its high and low bytes in hex, e.g. Clear 0x1A2B
            // shows 6699, "x1a" and "x2b".
            nRegCDATA.Text = Chip.Device.Clear.ToString();
            tRegCDATAH.Text = "x" + (Chip.Device.Clear >> 8).ToString( "x" );
            tRegCDATAL.Text = "x" + (Chip.Device.Clear & 0xff).ToString( "x" );

            nRegRDATA.Text = Chip.Device.Color.Red.ToString();
            tRegRDATAH.Text = "x" + (Chip.Device.Color.Red >> 8).ToString( "x" );
            tRegRDATAL.Text = "x" + (Chip.Device.Color.Red & 0xff).ToString( "x" );
            nRegGDATA.Text = Chip.Device.Color.Green.ToString();
            tRegGDATAH.Text = "x" + (Chip.Device.Color.Green >> 8).ToString( "x" );
            tRegGDATAL.Text = "x" + (Chip.Device.Color.Green & 0xff).ToString( "x" );
            nRegBDATA.Text = Chip.Device.Color.Blue.ToString();
            tRegBDATAH.Text = "x" + (Chip.Device.Color.Blue >> 8).ToString( "x" );
            tRegBDATAL.Text = "x" + (Chip.Device.Color.Blue & 0xff).ToString( "x" );

            tRegID.Text = "x" + Chip.Device.ID.ToString( "x" );
            tAIHT.Text = Chip.Device.AIHT.ToString();
            tAILT.Text = Chip.Device.AILT.ToString();
            // Status is read fresh here, while the counts come from the last Poll_Device.
            Sensor.HAL_Dev_Get_Status( ref Chip.Device );
            tRegStatus.Text = "x" + Chip.Device.Status.ToString( "x" );

            // Status bit 0 drives the ALS label, bit 4 AINT and bit 5 PROX, e.g. 0x11 shows "ALS
            // OK" and "AINT True".
            if( (Chip.Device.Status & 1) == 0 ) tALS_Valid.Text = "ALS Not OK"; else tALS_Valid.Text = "ALS OK";
            if( (Chip.Device.Status & 16)  == 0 ) tAINT.Text = "AINT False"; else tAINT.Text = "AINT True";
            if( (Chip.Device.Status & 32)  == 0 ) tPINT.Text = "PROX False"; else tPINT.Text = "PROX True";
        }

        /// <summary>
        /// Each enable checkbox writes the same bit to both chips; power, color and wait changes
        /// also reset the timer so the interval follows the new cycle time.
        /// </summary>
        private void nPON_CheckedChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.Set_Power_OnB( ref Chip1, nRegPON.Checked );
            mTCS3772_Sensor2.Set_Power_OnB( ref Chip2, nRegPON.Checked );
            Reset_Timer();
        }
        private void nAEN_CheckedChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.Set_Color_EnableB( ref Chip1, nRegAEN.Checked );
            mTCS3772_Sensor2.Set_Color_EnableB( ref Chip2, nRegAEN.Checked );
            Reset_Timer();
        }
        private void nWEN_CheckedChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.Set_Wait_EnableB( ref Chip1, nRegWEN.Checked );
            mTCS3772_Sensor2.Set_Wait_EnableB( ref Chip2, nRegWEN.Checked );
            Reset_Timer();
        }
        private void nAIEN_CheckedChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.Set_Color_Interrupt_EnableB( ref Chip1, nRegAIEN.Checked );
            mTCS3772_Sensor2.Set_Color_Interrupt_EnableB( ref Chip2, nRegAIEN.Checked );
        }
        /// <summary>
        /// Index 0 clears PON, AEN, WEN and AIEN on both chips; any other index sets the first
        /// three and leaves AIEN as it is. Unlike the single-checkbox handlers, this one does not
        /// reset the timer.
        /// </summary>
        private void nEnable_SelectedIndexChanged( object sender, EventArgs e ) {
            // Change all ENABLE bits together
            if( nRegEnable.SelectedIndex == 0 ) {
                mTCS3772_Sensor1.Set_Power_OnB( ref Chip1, false ); nRegPON.Checked = false;
                mTCS3772_Sensor1.Set_Color_EnableB( ref Chip1, false ); nRegAEN.Checked = false;
                mTCS3772_Sensor1.Set_Wait_EnableB( ref Chip1, false ); nRegWEN.Checked = false;
                mTCS3772_Sensor1.Set_Color_Interrupt_EnableB( ref Chip1, false ); nRegAIEN.Checked = false;
            } else {
                mTCS3772_Sensor1.Set_Power_OnB( ref Chip1, true ); nRegPON.Checked = true;
                mTCS3772_Sensor1.Set_Color_EnableB( ref Chip1, true ); nRegAEN.Checked = true;
                mTCS3772_Sensor1.Set_Wait_EnableB( ref Chip1, true ); nRegWEN.Checked = true;
                // Leave AIEN alone
            }
            if( nRegEnable.SelectedIndex == 0 ) {
                mTCS3772_Sensor2.Set_Power_OnB( ref Chip2, false ); nRegPON.Checked = false;
                mTCS3772_Sensor2.Set_Color_EnableB( ref Chip2, false ); nRegAEN.Checked = false;
                mTCS3772_Sensor2.Set_Wait_EnableB( ref Chip2, false ); nRegWEN.Checked = false;
                mTCS3772_Sensor2.Set_Color_Interrupt_EnableB( ref Chip2, false ); nRegAIEN.Checked = false;
            } else {
                mTCS3772_Sensor2.Set_Power_OnB( ref Chip2, true ); nRegPON.Checked = true;
                mTCS3772_Sensor2.Set_Color_EnableB( ref Chip2, true ); nRegAEN.Checked = true;
                mTCS3772_Sensor2.Set_Wait_EnableB( ref Chip2, true ); nRegWEN.Checked = true;
                // Leave AIEN alone
            }
        }
        /// <summary>
        /// Wait-long is copied to both chips; WaitTime_Changed then shows the wait scaled by 12 and
        /// resets the timer.
        /// </summary>
        private void nRegWLONG_CheckedChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.Set_Wait_LongB( ref Chip1, nRegWLONG.Checked );
            mTCS3772_Sensor2.Set_Wait_LongB( ref Chip2, nRegWLONG.Checked );
            WaitTime_Changed();
        }
        private void nRegWTIME_ms_SelectedIndexChanged( object sender, EventArgs e ) {
            // The box holds milliseconds; multiplying by 1000 gives microseconds, e.g. "2.4"
            // becomes 2400 us, and the cast drops any fraction of a microsecond.
            double req = Convert2Double( nRegWTIME_ms.Text );
            uint reg = (uint)(1000 * req);
            mTCS3772_Sensor1.APP_DEV_Set_Wait_Time_us( ref Chip1, reg );
            mTCS3772_Sensor2.APP_DEV_Set_Wait_Time_us( ref Chip2, reg );
            // The register box takes what sensor 1 actually stored, so it shows the register the
            // requested time was converted to.
            nRegWTIME.Value = mTCS3772_Sensor1.HAL_Dev_Get_Wait_rTime( ref Chip1.Device );
            WaitTime_Changed();
        }
        private void nRegWTIME_ValueChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.HAL_Dev_Set_Wait_rTime( ref Chip1.Device, (uint) nRegWTIME.Value );
            mTCS3772_Sensor2.HAL_Dev_Set_Wait_rTime( ref Chip2.Device, (uint) nRegWTIME.Value );
            // Clears the ms request so it cannot contradict the register value just entered.
            nRegWTIME_ms.Text = "";
            WaitTime_Changed();
        }
        /// <summary>
        /// Shows sensor 1's wait time in ms, multiplied by 12 when wait-long is set, e.g. 2400 us
        /// gives 2.4 ms, or 28.8 ms with wait-long. It then syncs the register box and resets the
        /// timer.
        /// </summary>
        private void WaitTime_Changed() {
            int mult = 1;
            if( mTCS3772_Sensor1.Get_Wait_LongB( ref Chip1 ) ) mult = 12;
            tRegWTIME_ms.Text = (mult * (mTCS3772_Sensor1.APP_DEV_Get_Wait_Time_us( ref Chip1 ) / 1000.0)).ToString() + " ms";
            nRegWTIME.Value = mTCS3772_Sensor1.HAL_Dev_Get_Wait_rTime( ref Chip1.Device );
            Reset_Timer();
        }
        private void ALSTime_Changed() {
            // Integration time in ms from sensor 1, e.g. 24000 us shows "24 ms", followed by a
            // timer reset for the new cycle.
            tRegATIME_ms.Text = ( mTCS3772_Sensor1.APP_DEV_Get_ALS_Time_us( ref Chip1 ) / 1000.0 ).ToString() + " ms";
            Reset_Timer();
        }
        /// <summary>
        /// When Color Time Reg changes, update the time
        /// </summary>
        private void nATIME_Reg_ValueChanged( object sender, EventArgs e ) {
            // Both chips get the same count, and the ms box is cleared so only the derived time is
            // shown.
            mTCS3772_Sensor1.HAL_Dev_Set_Color_rTime( ref Chip1.Device, (uint) nRegATIME.Value );
            mTCS3772_Sensor2.HAL_Dev_Set_Color_rTime( ref Chip2.Device, (uint) nRegATIME.Value );
            nRegATIME_ms.Text = "";
            ALSTime_Changed();
        }
        /// <summary>
        /// When Color Time time changes, update the reg
        /// </summary>
        private void nATIME_ms_SelectedIndexChanged( object sender, EventArgs e ) {
            double req = Convert2Double( nRegATIME_ms.Text );
            uint reg = (uint)(1000 * req); // In uS * 1000
            mTCS3772_Sensor1.APP_DEV_Set_ALS_Time_us( ref Chip1, reg );
            mTCS3772_Sensor2.APP_DEV_Set_ALS_Time_us( ref Chip2, reg );
            // E.g. "50" requests 50000 us on both chips; the register box then shows the count
            // sensor 1 chose.
            nRegATIME.Value = mTCS3772_Sensor1.HAL_Dev_Get_Color_rTime( ref Chip1.Device );
            ALSTime_Changed();
        }
        /// <summary>
        /// Each threshold byte is copied to both chips, then nRegAIT_TextChanged runs, as after
        /// every threshold edit here.
        /// </summary>
        private void nRegAILTL_ValueChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.HAL_Dev_Set_AILTL( ref Chip1.Device, (byte) nRegAILTL.Value );
            mTCS3772_Sensor2.HAL_Dev_Set_AILTL( ref Chip2.Device, (byte) nRegAILTL.Value );
            nRegAIT_TextChanged();
        }
        private void nRegAILTH_ValueChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.HAL_Dev_Set_AILTH( ref Chip1.Device, (byte)nRegAILTH.Value);
            mTCS3772_Sensor2.HAL_Dev_Set_AILTH( ref Chip2.Device, (byte)nRegAILTH.Value);
            nRegAIT_TextChanged();
        }
        private void nRegAIHTL_ValueChanged( object sender, EventArgs e ) {
            mTCS3772_Sensor1.HAL_Dev_Set_AIHTL( ref Chip1.Device, (byte)nRegAIHTL.Value);
            mTCS3772_Sensor2.HAL_Dev_Set_AIHTL( ref Chip2.Device, (byte)nRegAIHTL.Value);
            nRegAIT_TextChanged();
        }
    #endregion
    }
}
