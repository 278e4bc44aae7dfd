/*
 * Drives a three-axis gesture tester over one serial port and records timestamped values grouped
 * by "click" for CSV export. The timer tick runs Do_Gesture_Test only while mGestureTestActive is
 * set. Each tick performs one step of a state machine. For every distance and then every DUT
 * orientation, that machine queues the configured number of wiper-arm gestures; a separate path
 * homes the three motors in sequence. Every queued gesture goes through startingMoveTasks, which
 * calls meldetix_make_click and reports the gesture's count, distance, direction and orientation.
 * Any data reported after a click is tied to that click's index and printed in that click's rows.
 * The mLoadingData flag is shared by the control handlers so that values the code sets itself do
 * not re-trigger table rotations.
 */
namespace GestureTesterModule
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    using AxMG17MotorLib;
    using DigitalLightSensor;

    /// <summary>
    /// The form holds both the tester controls and the click log. rawData and all_clicks are public
    /// fields, so other code can append to them or read them directly.
    /// </summary>
    public class meldetix_test_control_and_logging_form : Form
    {

        /// <summary>
        /// Signature for the header and value callbacks registered through add_log_reporters; each
        /// one is invoked once on every meldetix_make_click.
        /// </summary>
        public delegate string data_Report_Function();
        /// <summary>
        /// Signature of the functions held in answer_checking_functions.
        /// </summary>
        public delegate lanvoVel.APIStructures.sGestureLanguage report_Checkable_Answer_Function();

        /// <summary>
        /// Test path: NEXT_VERTICAL, MOVING_VERTICAL, NEXT_ORIENTATION, MOVING_ORIENTATION,
        /// MOVING_ARM, then back to NEXT_ORIENTATION, and to NEXT_VERTICAL once orientations run
        /// out. Homing path: WAIT_FOR_VERTICAL_HOME, WAIT_FOR_ARM_HOME, WAIT_FOR_DUT_HOME, then
        /// NONE.
        /// </summary>
        enum GestureTestState
        {
            NONE,
            NEXT_VERTICAL,
            MOVING_VERTICAL,
            MOVING_ARM,
            WAIT_FOR_ARM_HOME,
            WAIT_FOR_VERTICAL_HOME,
            NEXT_ORIENTATION,
            MOVING_ORIENTATION,
            WAIT_FOR_DUT_HOME
        };

        /// <summary>
        /// Enabled in InitializeComponent, so it ticks from construction onward; its Tick handler
        /// is the only caller of Do_Gesture_Test.
        /// </summary>
        private System.Windows.Forms.Timer timer1;


        /// <summary>
        /// While true, every guarded handler returns immediately. It is set around programmatic
        /// control changes so that, for example, setting nudDUTAngle from a radio handler does not
        /// rotate the table a second time.
        /// </summary>
        private bool mLoadingData = false;
        /// <summary>
        /// Index into mDistances; StartGestureTest sets it to -1 so that the first NEXT_VERTICAL
        /// step raises it to 0.
        /// </summary>
        private int mDistIndex;
        /// <summary>
        /// Reset to -1 for each new distance and incremented in NEXT_ORIENTATION, so every distance
        /// walks the whole orientation list.
        /// </summary>
        private int mOrientationIndex;

        /// <summary>
        /// Number of the gesture about to be queued. It is set to 1 after each rotation and
        /// incremented after each MoveGestureArm call, so once N gestures have run it holds N+1.
        /// </summary>
        private int mGestureCount;
        /// <summary>
        /// "CW" or "CCW" for the most recently queued motion; startingMoveTasks writes it into the
        /// log.
        /// </summary>
        private string mGestureType;
        /// <summary>
        /// The timer only runs the state machine while this is true; both a test run and the homing
        /// sequence set it.
        /// </summary>
        private bool mGestureTestActive = false;
        /// <summary>
        /// Command strings waiting to go to the wiper arm controller; MOVING_ARM sends one per tick
        /// whenever the arm is not moving.
        /// </summary>
        private Queue<string> mMotions = new Queue<string>();
        private char[] comma_separator = new char[] { ',' };
        private List<double> mDistances = new List<double>();
        /// <summary>
        /// The default is overwritten by the vertical controller's HomeOffset on connect. It is
        /// subtracted from each requested distance to get the vertical move target, and it is also
        /// the smallest distance accepted.
        /// </summary>
        private double mGestureVericalOffset = 27.0;
        private List<double> mOrientations = new List<double>();
        private GestureTestState mGTestState = GestureTestState.NONE;
        /// <summary>
        /// mWiperArm, mVerticalArm and mDUTTable share mComPort and are told apart by the addresses
        /// '1', '2' and '3' given in bGTConnect_Click.
        /// </summary>
        private cSCX11 mWiperArm;
        private cSCX11 mVerticalArm;
        private cSCX11 mDUTTable;
        private string mDUTOrientation = "C";
        /// <summary>
        /// Alternates the direction in CW + CCW mode. StopGestureTest resets it to false so the
        /// next run begins with a CW motion.
        /// </summary>
        private bool mNextGestureCCW = false;
        /// <summary>
        /// Null means not connected; bGTConnect_Click refuses to open a second port while this is
        /// set.
        /// </summary>
        private SerialPort mComPort;
        private System.Windows.Forms.TabPage tabTester;
        private System.Windows.Forms.TabControl tcInputTest;
        private System.Windows.Forms.TabPage cLogPage;
        private System.Windows.Forms.Button b_save_log;
        private System.Windows.Forms.Button b_save_log_times;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button bClear;
        private System.Windows.Forms.Button bManual_click;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button bGTReverseArm;
        private System.Windows.Forms.Button bGestureHome;
        private System.Windows.Forms.Panel pTester;
        private System.Windows.Forms.TextBox tbOrientations;
        private System.Windows.Forms.Label lOrientationLabel;
        private System.Windows.Forms.NumericUpDown nudGSpeed;
        private System.Windows.Forms.Label lSpeedLabel;
        private System.Windows.Forms.NumericUpDown nudGestureCount;
        private System.Windows.Forms.Label lGestureCountLabel;
        private System.Windows.Forms.TextBox tbDistances;
        private System.Windows.Forms.Label lDistanceLabel;
        private System.Windows.Forms.Button bTesterStop;
        private System.Windows.Forms.Button bTesterStart;
        private System.Windows.Forms.GroupBox gbArmMotion;
        private System.Windows.Forms.RadioButton rbCWCCW;
        private System.Windows.Forms.RadioButton rbCCW;
        private System.Windows.Forms.RadioButton rbCW;
        private System.Windows.Forms.GroupBox gbDUTOrientation;
        private System.Windows.Forms.NumericUpDown nudDUTAngle;
        private System.Windows.Forms.RadioButton rbDUTR;
        private System.Windows.Forms.RadioButton rbDUTRC;
        private System.Windows.Forms.RadioButton rbDUTC;
        private System.Windows.Forms.RadioButton rbDUTLC;
        private System.Windows.Forms.RadioButton rbDUTL;
        private System.Windows.Forms.Label lTesterStatus;
        private System.Windows.Forms.Button bGTDisconnect;
        private System.Windows.Forms.Button bGTConnect;
        private System.Windows.Forms.ComboBox cbGTComPort;


        //Using to hold Header string, data string
        public class headerDataPair
        {

            /// <summary>
            /// The header callback supplies the column name and the data callback supplies that
            /// column's value for the current click.
            /// </summary>
            private data_Report_Function header_function, data_function;
            public data_Report_Function header_reporting_function { get => header_function; set => header_function = value; }
            public data_Report_Function data_reporting_function { get => data_function; set => data_function = value; }

            public headerDataPair(data_Report_Function Header_Reporting_Function, data_Report_Function Data_Reporting_Function)
            {
                header_reporting_function = Header_Reporting_Function;
                data_reporting_function = Data_Reporting_Function;
            }

        }

        //Using to hold field name, field ordering
        public class myFieldsWithOrders
        {

            /// <summary>
            /// Pairs a CSV column name with the order key used to sort columns in
            /// meldetix_print_csv_file.
            /// </summary>
            private string myFieldNameField;
            private int myFieldOrderField;

            public string myFieldName { get => myFieldNameField; set => myFieldNameField = value; }
            public int myFieldOrder { get => myFieldOrderField; set => myFieldOrderField = value; }

            public myFieldsWithOrders(string Name, int Order)
            {
                myFieldName = Name;
                myFieldOrder = Order;

            }

        }

        /// <summary>
        /// One reported value. associated_click is the index into all_clicks of the click it
        /// belongs to, or -1 if it was reported before any click. orderNumber is the column sort
        /// key.
        /// </summary>
        public class meldetix_Generic_Datum
        {
            private string field_name_field, data_value_field;
            private DateTime time_reported_field;
            private int associated_click_field, orderNumberField;
            public string field_name { get => field_name_field; set => field_name_field = value; }
            public string data_value { get => data_value_field; set => data_value_field = value; }
            public DateTime time_reported { get => time_reported_field; set => time_reported_field = value; }

            public int associated_click { get => associated_click_field; set => associated_click_field = value; }

            public int orderNumber { get => orderNumberField; set => orderNumberField = value; }

            public meldetix_Generic_Datum(string new_field_name, string new_data_value, DateTime new_time_reported, int new_associated_click, int OrderNumber)
            {
                this.field_name = new_field_name;
                this.data_value = new_data_value;
                this.time_reported = new_time_reported;
                this.associated_click = new_associated_click;
                this.orderNumber = OrderNumber;
            }

        }
        /// <summary>
        /// Every reported datum, in the order reported; both CSV builders scan this whole list.
        /// </summary>
        public List<meldetix_Generic_Datum> rawData = new List<meldetix_Generic_Datum>();
        /// <summary>
        /// Time of each click; the list position is the click number printed as "CLICK #n", and
        /// each datum's time is measured from it.
        /// </summary>
        public List<DateTime> all_clicks = new List<DateTime>();
        /// <summary>
        /// Registered header/value callback pairs. meldetix_clear_data does not empty this list, so
        /// reporters persist across clears.
        /// </summary>
        List<headerDataPair> data_reporting_functions = new List<headerDataPair>();
        List<report_Checkable_Answer_Function> answer_checking_functions = new List<report_Checkable_Answer_Function>();

        /// <summary>
        /// The order matters here. InitializeComponent creates the controls. The drop-down fill
        /// then selects a port while mLoadingData suppresses the handler, and the handler is
        /// finally called directly so Connect is enabled when a port was found.
        /// </summary>
        public meldetix_test_control_and_logging_form()
        {
            this.InitializeComponent();
            Initialize_DropDownList_Components();
            cbGTComPort_SelectedIndexChanged(null, null);
        }
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also stops the tick.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabTester = new System.Windows.Forms.TabPage();
            this.cbGTComPort = new System.Windows.Forms.ComboBox();
            this.bGTReverseArm = new System.Windows.Forms.Button();
            this.bGestureHome = new System.Windows.Forms.Button();
            this.pTester = new System.Windows.Forms.Panel();
            this.tbOrientations = new System.Windows.Forms.TextBox();
            this.lOrientationLabel = new System.Windows.Forms.Label();
            this.nudGSpeed = new System.Windows.Forms.NumericUpDown();
            this.lSpeedLabel = new System.Windows.Forms.Label();
            this.nudGestureCount = new System.Windows.Forms.NumericUpDown();
            this.lGestureCountLabel = new System.Windows.Forms.Label();
            this.tbDistances = new System.Windows.Forms.TextBox();
            this.lDistanceLabel = new System.Windows.Forms.Label();
            this.bTesterStop = new System.Windows.Forms.Button();
            this.bTesterStart = new System.Windows.Forms.Button();
            this.gbArmMotion = new System.Windows.Forms.GroupBox();
            this.rbCWCCW = new System.Windows.Forms.RadioButton();
            this.rbCCW = new System.Windows.Forms.RadioButton();
            this.rbCW = new System.Windows.Forms.RadioButton();
            this.gbDUTOrientation = new System.Windows.Forms.GroupBox();
            this.nudDUTAngle = new System.Windows.Forms.NumericUpDown();
            this.rbDUTR = new System.Windows.Forms.RadioButton();
            this.rbDUTRC = new System.Windows.Forms.RadioButton();
            this.rbDUTC = new System.Windows.Forms.RadioButton();
            this.rbDUTLC = new System.Windows.Forms.RadioButton();
            this.rbDUTL = new System.Windows.Forms.RadioButton();
            this.lTesterStatus = new System.Windows.Forms.Label();
            this.bGTDisconnect = new System.Windows.Forms.Button();
            this.bGTConnect = new System.Windows.Forms.Button();
            this.tcInputTest = new System.Windows.Forms.TabControl();
            this.cLogPage = new System.Windows.Forms.TabPage();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.bManual_click = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.b_save_log_times = new System.Windows.Forms.Button();
            this.b_save_log = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabTester.SuspendLayout();
            this.pTester.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGestureCount)).BeginInit();
            this.gbArmMotion.SuspendLayout();
            this.gbDUTOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDUTAngle)).BeginInit();
            this.tcInputTest.SuspendLayout();
            this.cLogPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabTester
            // 
            this.tabTester.Controls.Add(this.cbGTComPort);
            this.tabTester.Controls.Add(this.bGTReverseArm);
            this.tabTester.Controls.Add(this.bGestureHome);
            this.tabTester.Controls.Add(this.pTester);
            this.tabTester.Controls.Add(this.bGTDisconnect);
            this.tabTester.Controls.Add(this.bGTConnect);
            this.tabTester.Location = new System.Drawing.Point(4, 22);
            this.tabTester.Name = "tabTester";
            this.tabTester.Padding = new System.Windows.Forms.Padding(3);
            this.tabTester.Size = new System.Drawing.Size(563, 311);
            this.tabTester.TabIndex = 8;
            this.tabTester.Text = "Tester";
            this.tabTester.UseVisualStyleBackColor = true;
            // 
            // cbGTComPort
            // 
            this.cbGTComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGTComPort.FormattingEnabled = true;
            this.cbGTComPort.Location = new System.Drawing.Point(14, 6);
            this.cbGTComPort.Name = "cbGTComPort";
            this.cbGTComPort.Size = new System.Drawing.Size(66, 21);
            this.cbGTComPort.TabIndex = 17;
            this.cbGTComPort.SelectedIndexChanged += new System.EventHandler(this.cbGTComPort_SelectedIndexChanged);
            // 
            // bGTReverseArm
            // 
            this.bGTReverseArm.Enabled = false;
            this.bGTReverseArm.Location = new System.Drawing.Point(233, 6);
            this.bGTReverseArm.Name = "bGTReverseArm";
            this.bGTReverseArm.Size = new System.Drawing.Size(77, 23);
            this.bGTReverseArm.TabIndex = 16;
            this.bGTReverseArm.Text = "Reverse Arm";
            this.bGTReverseArm.UseVisualStyleBackColor = true;
            this.bGTReverseArm.Click += new System.EventHandler(this.bGTReverseArm_Click);
            // 
            // bGestureHome
            // 
            this.bGestureHome.Enabled = false;
            this.bGestureHome.Location = new System.Drawing.Point(319, 6);
            this.bGestureHome.Name = "bGestureHome";
            this.bGestureHome.Size = new System.Drawing.Size(55, 23);
            this.bGestureHome.TabIndex = 15;
            this.bGestureHome.Text = "Home";
            this.bGestureHome.UseVisualStyleBackColor = true;
            this.bGestureHome.Click += new System.EventHandler(this.bGestureHome_Click);
            // 
            // pTester
            // 
            this.pTester.Controls.Add(this.tbOrientations);
            this.pTester.Controls.Add(this.lOrientationLabel);
            this.pTester.Controls.Add(this.nudGSpeed);
            this.pTester.Controls.Add(this.lSpeedLabel);
            this.pTester.Controls.Add(this.nudGestureCount);
            this.pTester.Controls.Add(this.lGestureCountLabel);
            this.pTester.Controls.Add(this.tbDistances);
            this.pTester.Controls.Add(this.lDistanceLabel);
            this.pTester.Controls.Add(this.bTesterStop);
            this.pTester.Controls.Add(this.bTesterStart);
            this.pTester.Controls.Add(this.gbArmMotion);
            this.pTester.Controls.Add(this.gbDUTOrientation);
            this.pTester.Controls.Add(this.lTesterStatus);
            this.pTester.Enabled = false;
            this.pTester.Location = new System.Drawing.Point(6, 31);
            this.pTester.Name = "pTester";
            this.pTester.Size = new System.Drawing.Size(374, 157);
            this.pTester.TabIndex = 14;
            // 
            // tbOrientations
            // 
            this.tbOrientations.Location = new System.Drawing.Point(112, 109);
            this.tbOrientations.Name = "tbOrientations";
            this.tbOrientations.Size = new System.Drawing.Size(157, 20);
            this.tbOrientations.TabIndex = 14;
            // 
            // lOrientationLabel
            // 
            this.lOrientationLabel.AutoSize = true;
            this.lOrientationLabel.Location = new System.Drawing.Point(8, 114);
            this.lOrientationLabel.Name = "lOrientationLabel";
            this.lOrientationLabel.Size = new System.Drawing.Size(106, 13);
            this.lOrientationLabel.TabIndex = 13;
            this.lOrientationLabel.Text = "DUT Orientation List:";
            // 
            // nudGSpeed
            // 
            this.nudGSpeed.Location = new System.Drawing.Point(282, 108);
            this.nudGSpeed.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudGSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGSpeed.Name = "nudGSpeed";
            this.nudGSpeed.Size = new System.Drawing.Size(78, 20);
            this.nudGSpeed.TabIndex = 10;
            this.nudGSpeed.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // lSpeedLabel
            // 
            this.lSpeedLabel.AutoSize = true;
            this.lSpeedLabel.Location = new System.Drawing.Point(282, 95);
            this.lSpeedLabel.Name = "lSpeedLabel";
            this.lSpeedLabel.Size = new System.Drawing.Size(88, 13);
            this.lSpeedLabel.TabIndex = 9;
            this.lSpeedLabel.Text = "Speed (mm/sec):";
            // 
            // nudGestureCount
            // 
            this.nudGestureCount.Location = new System.Drawing.Point(282, 74);
            this.nudGestureCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudGestureCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGestureCount.Name = "nudGestureCount";
            this.nudGestureCount.Size = new System.Drawing.Size(78, 20);
            this.nudGestureCount.TabIndex = 8;
            this.nudGestureCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lGestureCountLabel
            // 
            this.lGestureCountLabel.AutoSize = true;
            this.lGestureCountLabel.Location = new System.Drawing.Point(282, 61);
            this.lGestureCountLabel.Name = "lGestureCountLabel";
            this.lGestureCountLabel.Size = new System.Drawing.Size(78, 13);
            this.lGestureCountLabel.TabIndex = 7;
            this.lGestureCountLabel.Text = "Gesture Count:";
            // 
            // tbDistances
            // 
            this.tbDistances.Location = new System.Drawing.Point(69, 3);
            this.tbDistances.Name = "tbDistances";
            this.tbDistances.Size = new System.Drawing.Size(218, 20);
            this.tbDistances.TabIndex = 6;
            this.tbDistances.Text = "120";
            this.tbDistances.TextChanged += new System.EventHandler(this.tbDistances_TextChanged);
            // 
            // lDistanceLabel
            // 
            this.lDistanceLabel.AutoSize = true;
            this.lDistanceLabel.Location = new System.Drawing.Point(6, 10);
            this.lDistanceLabel.Name = "lDistanceLabel";
            this.lDistanceLabel.Size = new System.Drawing.Size(63, 13);
            this.lDistanceLabel.TabIndex = 5;
            this.lDistanceLabel.Text = "Distance(s):";
            // 
            // bTesterStop
            // 
            this.bTesterStop.Enabled = false;
            this.bTesterStop.Location = new System.Drawing.Point(293, 34);
            this.bTesterStop.Name = "bTesterStop";
            this.bTesterStop.Size = new System.Drawing.Size(75, 23);
            this.bTesterStop.TabIndex = 4;
            this.bTesterStop.Text = "Stop Test";
            this.bTesterStop.UseVisualStyleBackColor = true;
            this.bTesterStop.Click += new System.EventHandler(this.bTesterStop_Click);
            // 
            // bTesterStart
            // 
            this.bTesterStart.Location = new System.Drawing.Point(293, 8);
            this.bTesterStart.Name = "bTesterStart";
            this.bTesterStart.Size = new System.Drawing.Size(75, 23);
            this.bTesterStart.TabIndex = 3;
            this.bTesterStart.Text = "Start Test";
            this.bTesterStart.UseVisualStyleBackColor = true;
            this.bTesterStart.Click += new System.EventHandler(this.bTesterStart_Click);
            // 
            // gbArmMotion
            // 
            this.gbArmMotion.Controls.Add(this.rbCWCCW);
            this.gbArmMotion.Controls.Add(this.rbCCW);
            this.gbArmMotion.Controls.Add(this.rbCW);
            this.gbArmMotion.Location = new System.Drawing.Point(7, 31);
            this.gbArmMotion.Name = "gbArmMotion";
            this.gbArmMotion.Size = new System.Drawing.Size(234, 37);
            this.gbArmMotion.TabIndex = 2;
            this.gbArmMotion.TabStop = false;
            this.gbArmMotion.Text = "Arm Motion";
            // 
            // rbCWCCW
            // 
            this.rbCWCCW.AutoSize = true;
            this.rbCWCCW.Checked = true;
            this.rbCWCCW.Location = new System.Drawing.Point(138, 14);
            this.rbCWCCW.Name = "rbCWCCW";
            this.rbCWCCW.Size = new System.Drawing.Size(80, 17);
            this.rbCWCCW.TabIndex = 2;
            this.rbCWCCW.TabStop = true;
            this.rbCWCCW.Text = "CW + CCW";
            this.rbCWCCW.UseVisualStyleBackColor = true;
            // 
            // rbCCW
            // 
            this.rbCCW.AutoSize = true;
            this.rbCCW.Location = new System.Drawing.Point(72, 14);
            this.rbCCW.Name = "rbCCW";
            this.rbCCW.Size = new System.Drawing.Size(50, 17);
            this.rbCCW.TabIndex = 1;
            this.rbCCW.Text = "CCW";
            this.rbCCW.UseVisualStyleBackColor = true;
            // 
            // rbCW
            // 
            this.rbCW.AutoSize = true;
            this.rbCW.Location = new System.Drawing.Point(13, 14);
            this.rbCW.Name = "rbCW";
            this.rbCW.Size = new System.Drawing.Size(43, 17);
            this.rbCW.TabIndex = 0;
            this.rbCW.Text = "CW";
            this.rbCW.UseVisualStyleBackColor = true;
            // 
            // gbDUTOrientation
            // 
            this.gbDUTOrientation.Controls.Add(this.nudDUTAngle);
            this.gbDUTOrientation.Controls.Add(this.rbDUTR);
            this.gbDUTOrientation.Controls.Add(this.rbDUTRC);
            this.gbDUTOrientation.Controls.Add(this.rbDUTC);
            this.gbDUTOrientation.Controls.Add(this.rbDUTLC);
            this.gbDUTOrientation.Controls.Add(this.rbDUTL);
            this.gbDUTOrientation.Location = new System.Drawing.Point(7, 70);
            this.gbDUTOrientation.Name = "gbDUTOrientation";
            this.gbDUTOrientation.Size = new System.Drawing.Size(264, 39);
            this.gbDUTOrientation.TabIndex = 1;
            this.gbDUTOrientation.TabStop = false;
            this.gbDUTOrientation.Text = "DUT Orientation";
            // 
            // nudDUTAngle
            // 
            this.nudDUTAngle.Location = new System.Drawing.Point(210, 13);
            this.nudDUTAngle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudDUTAngle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nudDUTAngle.Name = "nudDUTAngle";
            this.nudDUTAngle.Size = new System.Drawing.Size(48, 20);
            this.nudDUTAngle.TabIndex = 5;
            this.nudDUTAngle.ValueChanged += new System.EventHandler(this.nudDUTAngle_ValueChanged);
            // 
            // rbDUTR
            // 
            this.rbDUTR.AutoSize = true;
            this.rbDUTR.Location = new System.Drawing.Point(166, 14);
            this.rbDUTR.Name = "rbDUTR";
            this.rbDUTR.Size = new System.Drawing.Size(33, 17);
            this.rbDUTR.TabIndex = 4;
            this.rbDUTR.Text = "R";
            this.rbDUTR.UseVisualStyleBackColor = true;
            this.rbDUTR.CheckedChanged += new System.EventHandler(this.rbDUTR_CheckedChanged);
            // 
            // rbDUTRC
            // 
            this.rbDUTRC.AutoSize = true;
            this.rbDUTRC.Location = new System.Drawing.Point(121, 14);
            this.rbDUTRC.Name = "rbDUTRC";
            this.rbDUTRC.Size = new System.Drawing.Size(40, 17);
            this.rbDUTRC.TabIndex = 3;
            this.rbDUTRC.Text = "RC";
            this.rbDUTRC.UseVisualStyleBackColor = true;
            this.rbDUTRC.CheckedChanged += new System.EventHandler(this.rbDUTRC_CheckedChanged);
            // 
            // rbDUTC
            // 
            this.rbDUTC.AutoSize = true;
            this.rbDUTC.Checked = true;
            this.rbDUTC.Location = new System.Drawing.Point(84, 14);
            this.rbDUTC.Name = "rbDUTC";
            this.rbDUTC.Size = new System.Drawing.Size(32, 17);
            this.rbDUTC.TabIndex = 2;
            this.rbDUTC.TabStop = true;
            this.rbDUTC.Text = "C";
            this.rbDUTC.UseVisualStyleBackColor = true;
            this.rbDUTC.CheckedChanged += new System.EventHandler(this.rbDUTC_CheckedChanged);
            // 
            // rbDUTLC
            // 
            this.rbDUTLC.AutoSize = true;
            this.rbDUTLC.Location = new System.Drawing.Point(41, 14);
            this.rbDUTLC.Name = "rbDUTLC";
            this.rbDUTLC.Size = new System.Drawing.Size(38, 17);
            this.rbDUTLC.TabIndex = 1;
            this.rbDUTLC.Text = "LC";
            this.rbDUTLC.UseVisualStyleBackColor = true;
            this.rbDUTLC.CheckedChanged += new System.EventHandler(this.rbDUTLC_CheckedChanged);
            // 
            // rbDUTL
            // 
            this.rbDUTL.AutoSize = true;
            this.rbDUTL.Location = new System.Drawing.Point(5, 14);
            this.rbDUTL.Name = "rbDUTL";
            this.rbDUTL.Size = new System.Drawing.Size(31, 17);
            this.rbDUTL.TabIndex = 0;
            this.rbDUTL.Text = "L";
            this.rbDUTL.UseVisualStyleBackColor = true;
            this.rbDUTL.CheckedChanged += new System.EventHandler(this.rbDUTL_CheckedChanged);
            // 
            // lTesterStatus
            // 
            this.lTesterStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lTesterStatus.Location = new System.Drawing.Point(7, 137);
            this.lTesterStatus.Name = "lTesterStatus";
            this.lTesterStatus.Size = new System.Drawing.Size(361, 17);
            this.lTesterStatus.TabIndex = 0;
            // 
            // bGTDisconnect
            // 
            this.bGTDisconnect.Enabled = false;
            this.bGTDisconnect.Location = new System.Drawing.Point(149, 6);
            this.bGTDisconnect.Name = "bGTDisconnect";
            this.bGTDisconnect.Size = new System.Drawing.Size(75, 23);
            this.bGTDisconnect.TabIndex = 13;
            this.bGTDisconnect.Text = "Disconnect";
            this.bGTDisconnect.UseVisualStyleBackColor = true;
            this.bGTDisconnect.Click += new System.EventHandler(this.bGTDisconnect_Click);
            // 
            // bGTConnect
            // 
            this.bGTConnect.Enabled = false;
            this.bGTConnect.Location = new System.Drawing.Point(86, 6);
            this.bGTConnect.Name = "bGTConnect";
            this.bGTConnect.Size = new System.Drawing.Size(55, 23);
            this.bGTConnect.TabIndex = 12;
            this.bGTConnect.Text = "Connect";
            this.bGTConnect.UseVisualStyleBackColor = true;
            this.bGTConnect.Click += new System.EventHandler(this.bGTConnect_Click);
            // 
            // tcInputTest
            // 
            this.tcInputTest.Controls.Add(this.tabTester);
            this.tcInputTest.Controls.Add(this.cLogPage);
            this.tcInputTest.Controls.Add(this.tabPage1);
            this.tcInputTest.Location = new System.Drawing.Point(12, 12);
            this.tcInputTest.Name = "tcInputTest";
            this.tcInputTest.SelectedIndex = 0;
            this.tcInputTest.Size = new System.Drawing.Size(571, 337);
            this.tcInputTest.TabIndex = 266;
            // 
            // cLogPage
            // 
            this.cLogPage.Controls.Add(this.textBox2);
            this.cLogPage.Controls.Add(this.button2);
            this.cLogPage.Controls.Add(this.bManual_click);
            this.cLogPage.Controls.Add(this.bClear);
            this.cLogPage.Controls.Add(this.button1);
            this.cLogPage.Controls.Add(this.b_save_log_times);
            this.cLogPage.Controls.Add(this.b_save_log);
            this.cLogPage.Location = new System.Drawing.Point(4, 22);
            this.cLogPage.Name = "cLogPage";
            this.cLogPage.Padding = new System.Windows.Forms.Padding(3);
            this.cLogPage.Size = new System.Drawing.Size(563, 311);
            this.cLogPage.TabIndex = 9;
            this.cLogPage.Text = "Log Page";
            this.cLogPage.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(215, 44);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox2.Size = new System.Drawing.Size(337, 261);
            this.textBox2.TabIndex = 8;
            this.textBox2.WordWrap = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(31, 184);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(178, 80);
            this.button2.TabIndex = 6;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // bManual_click
            // 
            this.bManual_click.Location = new System.Drawing.Point(31, 83);
            this.bManual_click.Name = "bManual_click";
            this.bManual_click.Size = new System.Drawing.Size(178, 95);
            this.bManual_click.TabIndex = 4;
            this.bManual_click.Text = "Manual Click";
            this.bManual_click.UseVisualStyleBackColor = true;
            this.bManual_click.Click += new System.EventHandler(this.bManual_click_Click);
            // 
            // bClear
            // 
            this.bClear.Location = new System.Drawing.Point(76, 44);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(133, 33);
            this.bClear.TabIndex = 3;
            this.bClear.Text = "Clear";
            this.bClear.UseVisualStyleBackColor = true;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(270, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 37);
            this.button1.TabIndex = 2;
            this.button1.Text = "Generate Sample Events";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // b_save_log_times
            // 
            this.b_save_log_times.Location = new System.Drawing.Point(73, 6);
            this.b_save_log_times.Name = "b_save_log_times";
            this.b_save_log_times.Size = new System.Drawing.Size(137, 34);
            this.b_save_log_times.TabIndex = 1;
            this.b_save_log_times.Text = "Save Log with Times";
            this.b_save_log_times.UseVisualStyleBackColor = true;
            this.b_save_log_times.Click += new System.EventHandler(this.b_save_log_with_times_Click);
            // 
            // b_save_log
            // 
            this.b_save_log.Location = new System.Drawing.Point(6, 6);
            this.b_save_log.Name = "b_save_log";
            this.b_save_log.Size = new System.Drawing.Size(61, 34);
            this.b_save_log.TabIndex = 0;
            this.b_save_log.Text = "Save Log";
            this.b_save_log.UseVisualStyleBackColor = true;
            this.b_save_log.Click += new System.EventHandler(this.b_save_log_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(563, 311);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // meldetix_test_control_and_logging_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 351);
            this.Controls.Add(this.tcInputTest);
            this.Name = "Form1";
            this.Text = "Form1";
            this.tabTester.ResumeLayout(false);
            this.pTester.ResumeLayout(false);
            this.pTester.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGestureCount)).EndInit();
            this.gbArmMotion.ResumeLayout(false);
            this.gbArmMotion.PerformLayout();
            this.gbDUTOrientation.ResumeLayout(false);
            this.gbDUTOrientation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDUTAngle)).EndInit();
            this.tcInputTest.ResumeLayout(false);
            this.cLogPage.ResumeLayout(false);
            this.cLogPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container created in InitializeComponent that owns timer1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the port list from SerialPort.GetPortNames. With no ports, nothing is selected and
        /// Connect stays disabled.
        /// </summary>
        private void Initialize_DropDownList_Components()
        {
            mLoadingData = true;

            // Get names of available COM ports
            cbGTComPort.Items.AddRange(SerialPort.GetPortNames());
            if (cbGTComPort.Items.Count > 0) cbGTComPort.SelectedIndex = 0;

            mLoadingData = false;
        }

        #region Gesture Tab Event Handlers

        /// <summary>
        /// Enables Connect as soon as any port is selected; nothing here disables it again.
        /// </summary>
        private void cbGTComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;
            if (cbGTComPort.SelectedIndex > -1) bGTConnect.Enabled = true;
        }
        /// <summary>
        /// Opens the selected port, then creates and initializes the three controllers in a fixed
        /// order. On success it enables the tester panel and locks the port choice. Either failure
        /// resets mComPort to null so that Connect can be tried again.
        /// </summary>
        private void bGTConnect_Click(object sender, EventArgs e)
        {
            // Updated before each Initialize call so that the failure message names the stage that
            // threw; it keeps its initial text if a controller constructor throws.
            string errorPoint = "???";

            if (mComPort != null)
            {
                MessageBox.Show("Tester COM port already open!");
                return;
            }

            mComPort = new SerialPort(cbGTComPort.Text);
            try
            {
                mComPort.Open();
                // The line settings are applied after Open, on the already open port; opening is
                // what tests whether the port exists and is free.
                mComPort.BaudRate = 9600;
                mComPort.DataBits = 8;
                mComPort.StopBits = StopBits.One;
                mComPort.Parity = Parity.None;
            }
            catch
            {
                MessageBox.Show("Failed to open " + cbGTComPort.Text);
                pTester.Enabled = false;
                bGestureHome.Enabled = false;
                bGTReverseArm.Enabled = false;
                mComPort = null;
                return;
            }

            try
            {
                mWiperArm = new cSCX11(mComPort, '1');
                mVerticalArm = new cSCX11(mComPort, '2');
                mDUTTable = new cSCX11(mComPort, '3');

                errorPoint = "Wiper Arm";
                mWiperArm.Initialize();

                errorPoint = "DUT Elevation";
                mVerticalArm.Initialize();

                errorPoint = "DUT Rotation";
                mDUTTable.Initialize();

                // From here on, distances typed by the user are taken relative to this offset; see
                // Get_Test_Distances and NEXT_VERTICAL.
                mGestureVericalOffset = mVerticalArm.HomeOffset;
                pTester.Enabled = true;
                bGestureHome.Enabled = true;
                bGTReverseArm.Enabled = true;
                bGTDisconnect.Enabled = true;
                bGTConnect.Enabled = false;
                cbGTComPort.Enabled = false;
            }
            catch
            {
                MessageBox.Show("Failed to initialize " + errorPoint + " controller.");
                pTester.Enabled = false;
                bGestureHome.Enabled = false;
                bGTReverseArm.Enabled = false;
                // Closing the port on initialization failure releases it so the next Connect can
                // open it again.
                mComPort.Close();
                mComPort = null;
            }
        }
        /// <summary>
        /// Stops any run, then sets the state to NONE so a later tick has nothing to do. The
        /// controllers are dropped before the port is closed.
        /// </summary>
        private void bGTDisconnect_Click(object sender, EventArgs e)
        {
            if (mGestureTestActive) StopGestureTest();
            mGTestState = GestureTestState.NONE;
            mWiperArm = null;
            mVerticalArm = null;
            mDUTTable = null;   //first, stop talking to the gesture arm test tools.
            mComPort.Close();   // Then close the port.
            mComPort = null;

            bGTConnect.Enabled = true;
            bGTDisconnect.Enabled = false;
            cbGTComPort.Enabled = true;
            pTester.Enabled = false;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;
        }
        #region DUT orientation radio button events
        /// <summary>
        /// Each preset radio handler rotates the table and waits until it stops, then mirrors the
        /// angle into nudDUTAngle under the mLoadingData guard so nudDUTAngle_ValueChanged does not
        /// issue a second rotation.
        /// </summary>
        private void rbDUTL_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            RotateDUTTable(90);
            mDUTOrientation = "90";

            mLoadingData = true;
            nudDUTAngle.Value = (decimal)90.0;
            mLoadingData = false;
        }
        private void rbDUTLC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            RotateDUTTable(45);
            mDUTOrientation = "45";

            mLoadingData = true;
            nudDUTAngle.Value = (decimal)45.0;
            mLoadingData = false;
        }
        private void rbDUTC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            RotateDUTTable(0);
            mDUTOrientation = "0";

            mLoadingData = true;
            nudDUTAngle.Value = (decimal)0.0;
            mLoadingData = false;
        }
        private void rbDUTRC_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            RotateDUTTable(-45);
            mDUTOrientation = "-45";

            mLoadingData = true;
            nudDUTAngle.Value = (decimal)-45.0;
            mLoadingData = false;
        }
        private void rbDUTR_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            RotateDUTTable(-90);
            mDUTOrientation = "-90";

            mLoadingData = true;
            nudDUTAngle.Value = (decimal)-90.0;
            mLoadingData = false;
        }
        /// <summary>
        /// Rotates to any typed angle from -180 to 180. It then sets all five radio buttons under
        /// the guard, so a non-preset angle such as 30 leaves none of them checked.
        /// </summary>
        private void nudDUTAngle_ValueChanged(object sender, EventArgs e)
        {
            if (mLoadingData)
                return;

            double angle = (double)nudDUTAngle.Value;
            RotateDUTTable(angle);
            mDUTOrientation = angle.ToString();

            mLoadingData = true;
            rbDUTL.Checked = angle == 90.0;
            rbDUTLC.Checked = angle == 45.0;
            rbDUTC.Checked = angle == 0.0;
            rbDUTRC.Checked = angle == -45.0;
            rbDUTR.Checked = angle == -90.0;
            mLoadingData = false;
        }
        /// <summary>
        /// Converts degrees to table units at 1600 units per turn: 45 degrees gives 200 units and
        /// -90 gives -400.
        /// </summary>
        double DUTAngleToUnits(double angle)
        {
            return angle / 360.0 * 1600.0;
        }
        /// <summary>
        /// Inverse of DUTAngleToUnits: 400 units gives 90 degrees.
        /// </summary>
        double DUTUnitsToAngle(double units)
        {
            return units / 1600.0 * 360.0;
        }
        /// <summary>
        /// Blocks the calling thread, polling IsMoving every 250 ms until the table stops. When
        /// NEXT_ORIENTATION calls it, the following MOVING_ORIENTATION step therefore normally
        /// finds the table already idle.
        /// </summary>
        private void RotateDUTTable(double angle)
        {
            lTesterStatus.Text = "Rotating DUT";
            mDUTTable.MoveAbsolute(DUTAngleToUnits(angle));
            while (mDUTTable.IsMoving())
                Thread.Sleep(250);
            lTesterStatus.Text = "";
        }
        #endregion  // DUT orientation radio button events
        #region Gesture Distance Event Handlers
        /// <summary>
        /// Only colours the box yellow when any comma-separated entry fails to parse; range limits
        /// are checked later by Get_Test_Distances. Empty text splits into one empty entry, which
        /// fails to parse.
        /// </summary>
        private void tbDistances_TextChanged(object sender, EventArgs e)
        {
            string[] distList = tbDistances.Text.Split(comma_separator);
            foreach (string distString in distList)
            {
                double dist;
                if (!Double.TryParse(distString.Trim(), out dist))
                {
                    tbDistances.BackColor = Color.Yellow;
                    return;
                }
            }
            tbDistances.BackColor = SystemColors.Window;
        }
        #endregion  // Gesture Distance Event Handlers

        #region Test Control
        private void bTesterStart_Click(object sender, EventArgs e)
        {
            StartGestureTest();
        }
        private void bTesterStop_Click(object sender, EventArgs e)
        {
            StopGestureTest();
        }

        /// <summary>
        /// Parses the comma-separated list into Distances, so "120, 80" gives [120, 80]. Each value
        /// must be at least the vertical offset and 1.0, and below 200. On the first bad entry it
        /// shows a message and returns false; entries parsed before it stay in the list, but
        /// StartGestureTest stops on false.
        /// </summary>
        private bool Get_Test_Distances(ref List<double> Distances)
        {
            Distances.Clear();
            string[] distList = tbDistances.Text.Split(comma_separator);
            foreach (string distString in distList)
            {
                double dist;
                if (!Double.TryParse(distString.Trim(), out dist))
                {
                    MessageBox.Show("Invalid data in Distance(s) field", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (dist < mGestureVericalOffset || dist < 1.0)
                {
                    MessageBox.Show("Value in Distance(s) field too small", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (dist >= 200.0)
                {
                    MessageBox.Show("Value in Distance(s) field too large", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Distances.Add(dist);
            }
            return true;
        }
        /// <summary>
        /// Empty text means a single orientation equal to the current nudDUTAngle value.
        /// </summary>
        private bool Get_Test_Orientations(ref List<double> Orientations)
        {
            Orientations.Clear();
            if (tbOrientations.Text == "")
            {
                Orientations.Add((double)nudDUTAngle.Value);
                return true;
            }
            string[] orientationList = tbOrientations.Text.Split(comma_separator);
            foreach (string orientationString in orientationList)
            {
                double orientation;
                if (!Double.TryParse(orientationString.Trim(), out orientation))
                {
                    MessageBox.Show("Invalid data in DUT Orientation(s) field", "Invalid Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Wraps values outside -180..180 into that range. The second "+ 360) % 360" is
                // needed because C# % keeps the sign of a negative operand. Example: 270 gives
                // ((450 % 360) + 360) % 360 - 180 = -90, and -190 gives (350 % 360) - 180 = 170.
                if (orientation < -180 || orientation > 180)
                    orientation = (((orientation + 180) % 360) + 360) % 360 - 180;

                Orientations.Add(orientation);
            }
            return true;
        }
        /// <summary>
        /// Both lists must validate before any motor setting changes. The speed value is then
        /// scaled into the wiper arm's running velocity, so 1500 becomes about 0.925. Setting the
        /// state to NEXT_VERTICAL and mGestureTestActive hands control to the timer.
        /// </summary>
        private void StartGestureTest()
        {
            if (!Get_Test_Distances(ref mDistances))
                return;
            if (!Get_Test_Orientations(ref mOrientations))
                return;

            bTesterStart.Enabled = false;
            bTesterStop.Enabled = true;
            mDistIndex = -1;
            double v = (double)nudGSpeed.Value;
            v /= 1621.0;    //a 15 and 75 should be about the same speed. I think 1621 is 27*60 within error (15.1388888888889 rev/sec)
            mWiperArm.RunningVelocity = v;
            mWiperArm.AccelerationTime = 0.2;
            mWiperArm.DecelerationTime = 0.2;
            mGTestState = GestureTestState.NEXT_VERTICAL;
            mGestureTestActive = true;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;
        }
        /// <summary>
        /// Ends a run without moving any motor. Clearing mMotions drops arm commands that have not
        /// been sent yet. The state itself is left as it was, so a later start or homing overwrites
        /// it.
        /// </summary>
        private void StopGestureTest()
        {
            mGestureTestActive = false;
            mDistances.Clear();
            mDistIndex = -1;
            mDistances.Clear();
            mMotions.Clear();
            lTesterStatus.Text = "Done";
            bTesterStop.Enabled = false;
            bTesterStart.Enabled = true;
            bGestureHome.Enabled = true;
            bGTReverseArm.Enabled = true;
            mNextGestureCCW = false;
        }
        /// <summary>
        /// Performs one step per timer tick. Every state except NEXT_ORIENTATION only issues a
        /// command or polls status and then returns, so the UI stays responsive between ticks.
        /// NEXT_ORIENTATION blocks inside RotateDUTTable.
        /// </summary>
        private void Do_Gesture_Test()
        {
            string Cmd;
            switch (mGTestState)
            {
                case GestureTestState.NONE:
                    break;
                // Example with orientations [0, 45]: indices 0 and 1 rotate the table, and index 2
                // equals Count, which returns control to NEXT_VERTICAL for the next distance.
                case GestureTestState.NEXT_ORIENTATION:
                    mOrientationIndex++;
                    if (mOrientationIndex == mOrientations.Count)
                    {
                        mGTestState = GestureTestState.NEXT_VERTICAL;
                        break;
                    }
                    lTesterStatus.Text = "Rotating DUT to new orientation";
                    RotateDUTTable(mOrientations[mOrientationIndex]);
                    mGTestState = GestureTestState.MOVING_ORIENTATION;
                    break;
                // Finishing the last distance stops the test. Otherwise the vertical stage moves
                // to distance minus offset: 120 mm with the default offset 27 targets 93.
                case GestureTestState.NEXT_VERTICAL:
                    mDistIndex++;
                    mOrientationIndex = -1;
                    if (mDistIndex == mDistances.Count)
                    {
                        StopGestureTest();
                        break;
                    }
                    mVerticalArm.MoveAbsolute(mDistances[mDistIndex] - mGestureVericalOffset);
                    lTesterStatus.Text = "Moving DUT to " + mDistances[mDistIndex].ToString() + "mm";
                    mGTestState = GestureTestState.MOVING_VERTICAL;
                    break;
                // Each orientation starts its gesture count at 1 and queues the first gesture at
                // once.
                case GestureTestState.MOVING_ORIENTATION:
                    if (mDUTTable.IsMoving())
                        break;
                    mGestureCount = 1;
                    MoveGestureArm();
                    mGTestState = GestureTestState.MOVING_ARM;
                    break;
                case GestureTestState.MOVING_VERTICAL:
                    if (mVerticalArm.IsMoving())
                        break;
                    mGTestState = GestureTestState.NEXT_ORIENTATION;
                    break;
                // Queued commands are sent one per tick, each only after the arm stops. A command
                // containing '=' is followed by ReadLine, which takes the controller's reply off
                // the shared port. Every command MoveGestureArm queues contains '='.
                case GestureTestState.MOVING_ARM:
                    if (mWiperArm.IsMoving())
                        break;
                    if (mMotions.Count > 0)
                    {
                        Cmd = mMotions.Dequeue();
                        mWiperArm.SendCmd(Cmd);
                        if (Cmd.Contains("="))
                            mWiperArm.ReadLine();
                        break;
                    }
                    // mGestureCount is one ahead of the number of gestures queued, so a count
                    // setting of 100 ends the orientation when it reaches 101, after 100 gestures.
                    if (mGestureCount > nudGestureCount.IntValue())
                    {
                        mGTestState = GestureTestState.NEXT_ORIENTATION;
                        break;
                    }
                    MoveGestureArm();
                    break;
                // The homing chain moves vertical stage first, then wiper arm, then DUT table. A
                // HomeStatus of 0 means keep waiting; any other value advances to the next stage.
                case GestureTestState.WAIT_FOR_ARM_HOME:
                    if (mWiperArm.HomeStatus() == 0)
                        break;
                    mDUTTable.FindHome();
                    // The modal message box runs its own message loop; the timer handler disables
                    // the timer around this step, which keeps ticks from re-entering while the box
                    // is open.
                    MessageBox.Show("Rotate DUT Table to proper orientation\nand lock in place with the Lock Pin.");
                    mGTestState = GestureTestState.WAIT_FOR_DUT_HOME;
                    lTesterStatus.Text = "Waiting for DUT table to home";
                    break;
                case GestureTestState.WAIT_FOR_DUT_HOME:
                    if (mDUTTable.HomeStatus() == 0)
                        break;
                    // Homing ends here by clearing the active flag and re-enabling the manual
                    // motion buttons.
                    mGTestState = GestureTestState.NONE;
                    lTesterStatus.Text = "Done";
                    mGestureTestActive = false;
                    bGestureHome.Enabled = true;
                    bGTReverseArm.Enabled = true;
                    break;
                case GestureTestState.WAIT_FOR_VERTICAL_HOME:
                    if (mVerticalArm.HomeStatus() == 0)
                        break;
                    mWiperArm.FindHome();
                    mGTestState = GestureTestState.WAIT_FOR_ARM_HOME;
                    lTesterStatus.Text = "Waiting for wiper arm to home";
                    break;
            }
        }
        /// <summary>
        /// Queues the single command string for the next gesture, based on the arm-motion radio
        /// buttons. In CW + CCW mode it alternates between two strings using mNextGestureCCW.
        /// Logging happens before mGestureCount is incremented, so the logged count is this
        /// gesture's own number.
        /// </summary>
        private void MoveGestureArm()
        {
            if (rbCW.Checked)
            {
                mMotions.Enqueue("PC=0; MA 1");
                mGestureType = "CW";
            }
            else if (rbCCW.Checked)
            {
                mMotions.Enqueue("PC=1; MA 0");
                mGestureType = "CCW";
            }
            else
            {
                if (!mNextGestureCCW)
                {
                    mMotions.Enqueue("PC=0; MA 0.5");
                    mGestureType = "CW";
                }
                else
                {
                    mMotions.Enqueue("PC=0.5; MA 0");
                    mGestureType = "CCW";
                }
                mNextGestureCCW = !mNextGestureCCW;

            }
            mGTestState = GestureTestState.MOVING_ARM;

            Start_Gesture_Test_Log_Entry();
            startingMoveTasks();

            lTesterStatus.Text = "Gesture " + mGestureCount.ToString();
            mGestureCount++;
        }

        private void Start_Gesture_Test_Log_Entry()
        {
        }
        /// <summary>
        /// Runs the homing path rather than a test: it sets the active flag so the timer polls
        /// WAIT_FOR_VERTICAL_HOME, and only the vertical stage is started here.
        /// </summary>
        private void bGestureHome_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Ensure that Gesture target is NOT\ndirectly above DUT.  Move the target\narm manually if necessary.");

            lTesterStatus.Text = "Moving motors to home position";
            mGestureTestActive = true;

            mVerticalArm.FindHome();
            mGTestState = GestureTestState.WAIT_FOR_VERTICAL_HOME;
            lTesterStatus.Text = "Waiting for verical stage to home";
        }
        /// <summary>
        /// Puts the orientation controls back to C and 0 degrees under the guard, so no rotation is
        /// issued.
        /// </summary>
        private void GestureHomeComplete()
        {
            mLoadingData = true;
            rbDUTC.Checked = true;
            nudDUTAngle.Value = (decimal)0.0;
            mLoadingData = false;
            bGestureHome.Enabled = false;
            bGTReverseArm.Enabled = false;
        }
        /// <summary>
        /// Sets the arm controller's current position to 0.5 and then commands a move to 0, pausing
        /// the UI thread for 500 ms afterwards.
        /// </summary>
        private void bGTReverseArm_Click(object sender, EventArgs e)
        {
            mWiperArm.CurrentPosition = 0.5;
            mWiperArm.MoveAbsolute(0);
            Thread.Sleep(500);
        }
        #endregion  // Test Control

        #endregion  // Gesture Tab Event Handlers

        // these functions allow to add a header-value pair. Subsequently, all 
        // the targets of all of the functions get added to the .csv list every time 
        // meldetix_make_click is called. Data columns should always be respected as a list. 
        // The user can call datum reports to report final things. 

        public void add_log_reporters(data_Report_Function header_reporting_function, data_Report_Function data_reporting_function)
        {
            // Pairs are only ever added. Each press of "Generate Sample Events" registers another
            // copy of the sample pair, so its column is filled once more per click.
            data_reporting_functions.Add(new headerDataPair(header_reporting_function, data_reporting_function));
        }


        //report a datum pertaining to the latest click 
        public void meldetix_report_datum(string field_name, string data_value)
        {
            // Uses order 10 and the index of the latest click. Before any click the index is -1;
            // no exported row matches it, but the field name still appears in the header.
            rawData.Add(new meldetix_Generic_Datum(field_name, data_value, System.DateTime.Now, all_clicks.Count - 1, 10));

        }

        /// <summary>
        /// Same as above, but the caller chooses the column sort key; a lower number puts the
        /// column further left in the file export.
        /// </summary>
        public void meldetix_report_datum(string field_name, string data_value, int orderNumber)
        {
            rawData.Add(new meldetix_Generic_Datum(field_name, data_value, System.DateTime.Now, all_clicks.Count - 1, orderNumber));
        }

        //add the current event to the raw data list so the logger knows which sets of events correspond to which click. 
        public void meldetix_make_click()
        {
            // Reporters run before the new click time is added, so their values get the index of
            // the previous click, or -1 on the first click. They use order 1, which sorts ahead of
            // the default 10.
            foreach (var header_datum in data_reporting_functions)
            {
                meldetix_report_datum(header_datum.header_reporting_function(), header_datum.data_reporting_function(), 1);

            }

            foreach (var checking_datum in answer_checking_functions)
            {
            }

            // From this point, data reported by meldetix_report_datum belongs to this click.
            all_clicks.Add(System.DateTime.Now);
        }

        public void check_answer()
        {
        }

        /// <summary>
        /// Replaces both lists rather than clearing them, so any caller that kept the old list
        /// instances still holds the old data.
        /// </summary>
        public void meldetix_clear_data()
        {
            rawData = new List<meldetix_Generic_Datum>();
            all_clicks = new List<DateTime>();
        }


        //this function is slow, because List.FindAll is called for every field of every click.
        public void meldetix_print_csv_file(bool includeTimes, string mydocpath)
        {

            // The second argument is true, so an existing file is appended to, not overwritten.
            using (var file = new System.IO.StreamWriter(mydocpath, true))
            {
                List<myFieldsWithOrders> myFields = new List<myFieldsWithOrders>();



                // Collects distinct (name, order) pairs in first-reported order; one name reported
                // with two order numbers yields two columns.
                foreach (var datum in rawData)
                    if (myFields.Find(y => y.myFieldName == datum.field_name && y.myFieldOrder == datum.orderNumber) == null) myFields.Add(new myFieldsWithOrders(datum.field_name, datum.orderNumber));

                // OrderBy is stable, so columns with equal order keep first-reported order. In the
                // sample data, favoredField (0) comes first, then "pull header" (1), then Field 1
                // to 4 (10).
                myFields = myFields.OrderBy(x => x.myFieldOrder).ToList();
                // prints the header of all of the fields



                foreach (var field in myFields)
                {
                    file.Write("," + field.myFieldName);
                    if (includeTimes) file.Write(",\"" + field.myFieldName + " Time reported (ms)\"");

                }
                file.Write(System.Environment.NewLine);
                // displays all data pulls aligning with the clicked item. 
                for (int clicknumber = 0; clicknumber < all_clicks.Count; clicknumber++)
                {
                    // Each click gets one list of values per column, and the click spans as many
                    // rows as its longest column; maxlength starts at 1 so a click with no data
                    // still prints a row.
                    List<string>[] field_pulls = new List<string>[myFields.Count];
                    int maxlength = 1;
                    for (int j = 0; j < field_pulls.Length; j++)
                    {
                        field_pulls[j] = new List<string>();
                        // Matches on name and click only, so two columns that share a name but
                        // have different orders both receive the same values.
                        List<meldetix_Generic_Datum> selectedFields = rawData.FindAll(x => x.associated_click == clicknumber && x.field_name == myFields[j].myFieldName);
                        foreach (var datapoint in selectedFields)
                        {
                            if (includeTimes)
                            {
                                // With times, each value is followed by its offset in milliseconds
                                // from the click time, filling the extra time column.
                                field_pulls[j].Add(datapoint.data_value + "," + (datapoint.time_reported - all_clicks[clicknumber]).TotalMilliseconds);
                            }
                            else field_pulls[j].Add(datapoint.data_value);
                        }


                        if (field_pulls[j] != null && field_pulls[j].Count > maxlength) maxlength = field_pulls[j].Count;

                    }
                    StringBuilder stringtoWrite = new StringBuilder();
                    // The click label fills the first column of the click's first row only; later
                    // rows begin with a comma, leaving that column empty.
                    stringtoWrite.Append("CLICK #" + clicknumber + " at " + all_clicks[clicknumber].ToString("HH:mm:ss.fff"));
                    for (int wordnumber = 0; wordnumber < maxlength; wordnumber++)
                    {
                        for (int columnnumber = 0; columnnumber < field_pulls.Length; columnnumber++)
                        {
                            List<string> datawords = field_pulls[columnnumber];
                            if (datawords.Count > wordnumber)
                            {
                                stringtoWrite.Append("," + datawords[wordnumber]);

                            }
                            else
                            {
                                // For a column with fewer values, the filler keeps only the quotes
                                // and commas of the field name. A name such as "Gesture Count,
                                // Distance (mm)" spans two CSV columns, so the filler ",," keeps
                                // later columns aligned. The extra comma covers the time column.
                                if (includeTimes) stringtoWrite.Append("," + Regex.Replace(myFields[columnnumber].myFieldName, "[^\",]", "") + ",");
                                else stringtoWrite.Append("," + Regex.Replace(myFields[columnnumber].myFieldName, "[^\",]", ""));
                            }
                        }
                        stringtoWrite.AppendLine();
                    }
                    file.Write(stringtoWrite.ToString());

                }


                file.Close();
            }

        }


        /// <summary>
        /// Builds the same per-click layout as meldetix_print_csv_file, but returns it as a string.
        /// Columns are keyed by name alone and kept in first-reported order, with no sorting by
        /// orderNumber.
        /// </summary>
        public string meldetix_return_csv_string(bool includeTimes)
        {

            StringBuilder strToReturn = new StringBuilder();
            List<string> myFields = new List<string>();



            foreach (var datum in rawData)
                if (myFields.Find(y => y == datum.field_name) == null) myFields.Add(datum.field_name);

            // prints the header of all of the fields



            foreach (var field in myFields)
            {
                strToReturn.Append(",");
                strToReturn.Append(field);
                if (includeTimes) strToReturn.Append(",\"" + field + " Time reported (ms) \"");

            }
            strToReturn.Append(System.Environment.NewLine);
            // displays all data pulls aligning with the clicked item. 
            for (int clicknumber = 0; clicknumber < all_clicks.Count; clicknumber++)
            {
                List<string>[] field_pulls = new List<string>[myFields.Count];
                int maxlength = 1;
                for (int j = 0; j < field_pulls.Length; j++)
                {
                    field_pulls[j] = new List<string>();
                    List<meldetix_Generic_Datum> selectedFields = rawData.FindAll(x => x.associated_click == clicknumber && x.field_name == myFields[j]);
                    foreach (var datapoint in selectedFields)
                    {
                        if (includeTimes)
                        {
                            field_pulls[j].Add(datapoint.data_value + "," + (datapoint.time_reported - all_clicks[clicknumber]).TotalMilliseconds);
                        }
                        else field_pulls[j].Add(datapoint.data_value);
                    }


                    if (field_pulls[j] != null && field_pulls[j].Count > maxlength) maxlength = field_pulls[j].Count;

                }
                StringBuilder stringtoWrite = new StringBuilder();
                stringtoWrite.Append("CLICK #" + clicknumber + " at " + all_clicks[clicknumber].ToString("HH:mm:ss.fff"));
                for (int wordnumber = 0; wordnumber < maxlength; wordnumber++)
                {
                    for (int columnnumber = 0; columnnumber < field_pulls.Length; columnnumber++)
                    {
                        List<string> datawords = field_pulls[columnnumber];
                        if (datawords.Count > wordnumber)
                        {
                            stringtoWrite.Append("," + datawords[wordnumber]);

                        }
                        else
                        {
                            if (includeTimes) stringtoWrite.Append("," + Regex.Replace(myFields[columnnumber], "[^\",]", "") + ",");
                            else stringtoWrite.Append("," + Regex.Replace(myFields[columnnumber], "[^\",]", ""));
                        }
                    }
                    stringtoWrite.AppendLine();
                }
                strToReturn.Append(stringtoWrite.ToString());

            }



            return strToReturn.ToString();

        }


        private void b_save_log_Click(object sender, EventArgs e)
        {

            SaveFileDialog savefileDialog = new SaveFileDialog();
            savefileDialog.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            // This Desktop path, named "unnamed log" plus a yyyy-MM-ddTHHmmss timestamp, is used
            // when the dialog is cancelled, so a cancel still writes a file.
            string mydocpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + "unnamed log " + DateTime.Now.ToString("yyyy-MM-ddTHHmmss") + ".csv";

            if (savefileDialog.ShowDialog() == DialogResult.OK)
                mydocpath = savefileDialog.FileName;
            meldetix_print_csv_file(false, mydocpath);
        }
        private void b_save_log_with_times_Click(object sender, EventArgs e)
        {

            SaveFileDialog savefileDialog = new SaveFileDialog();
            savefileDialog.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            string mydocpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + "unnamed log " + DateTime.Now.ToString("yyyy-MM-ddTHHmmss") + ".csv";

            if (savefileDialog.ShowDialog() == DialogResult.OK)
                mydocpath = savefileDialog.FileName;
            meldetix_print_csv_file(true, mydocpath);
        }



        /// <summary>
        /// Creates a new Random on every call, so each click gets a value from 0 to 99 in this
        /// column.
        /// </summary>
        public string generate_test_string() { Random testrand = new Random(); return "test string " + testrand.Next(0, 100); }
        public string generate_test_header() { return "pull header"; }
        /// <summary>
        /// Builds a sample log. There is one datum before the first click, several values per field
        /// for clicks 0 and 1, and click 2 gets only the reporter's value. Click 3 gets "Field 4"
        /// and favoredField. The random sleeps spread the reported times.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            add_log_reporters(generate_test_header, generate_test_string);
            Random rand = new Random();
            //make up a nonsense click.
            meldetix_report_datum("Field 1", "pre Click");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_make_click();
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 1.1");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 1.2");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 1.3");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 3", "Click 1");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_make_click();
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 2.1");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 2.2");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 2", "Click 2.3");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 3", "Click 2");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 4", "Click 2");
            Thread.Sleep(rand.Next(0, 100));

            meldetix_make_click();
            Thread.Sleep(rand.Next(0, 100));

            meldetix_make_click();
            Thread.Sleep(rand.Next(0, 100));

            meldetix_report_datum("Field 4", "Click 4");

            // Order 0 sorts this column first in the file export.
            meldetix_report_datum("favoredField", "favored!", 0);
        }

        private void bManual_click_Click(object sender, EventArgs e)
        {
            // The click is made first, so the "Manual?" datum belongs to this new click.
            meldetix_make_click();
            meldetix_report_datum("Manual?", "Yes");
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            meldetix_clear_data();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Shows the with-times string in the log text box, whose columns come from
            // meldetix_return_csv_string rather than the sorted file layout.
            textBox2.Text = meldetix_return_csv_string(true);
        }

        #region Timer1 Tick
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer during the step keeps ticks from re-entering while a step blocks
            // or shows a modal message box, since such boxes pump messages.
            timer1.Enabled = false;
            if (mGestureTestActive) Do_Gesture_Test();

            timer1.Enabled = true;
        }
        #endregion //Timer1 Tick
        /// <summary>
        /// Each gesture becomes one click with two fields. Each field name contains a comma to
        /// match the comma in its value, so each field fills two CSV columns. It relies on
        /// mDistIndex and mOrientationIndex pointing at the current distance and orientation, which
        /// holds when it is reached through MoveGestureArm during a run.
        /// </summary>
        private void startingMoveTasks()
        {
            meldetix_make_click();
            meldetix_report_datum("Gesture Count, Distance (mm)", mGestureCount + ", " + mDistances[mDistIndex]);
            meldetix_report_datum("CW or CCW?,DUT orientation (degrees)", mGestureType + ", " + mOrientations[mOrientationIndex]);
        }

    }
}
