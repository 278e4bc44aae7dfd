/*
 * Drives the stepper motor tool against the emulated motor board. xUnit makes one instance per
 * test, so each test gets a freshly attached board and a new form shown so its Load opens the
 * board. Helpers read the form's private controls by reflection and raise OnClick, closing any
 * modal box that opens. Asserts compare the form's text boxes with the state the stub board
 * records. The Forms collection keeps these tests from running in parallel.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stubs.MotorBoard;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The stepper motor tool against the emulated motor board: each test makes the form,
    /// lets it Load (which opens the board), and clicks its buttons as a user would.</summary>
    [Collection("Forms")]
    public class StepperMotorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the board is attached before the
        /// form exists.
        /// </summary>
        readonly MotorBoard board = MotorBoard.Attach();
        readonly cStepperMotor form = new cStepperMotor();

        public StepperMotorTests()
        {
            // Set before Show so it is already in place when Load opens the board.
            board.TimeScale = 2000;
            form.Show();
            Application.DoEvents();
        }

        public void Dispose() { form.Close(); form.Dispose(); }

        /// <summary>
        /// Reads a private field of cStepperMotor. An unknown name throws a NullReferenceException
        /// and a wrong type throws an InvalidCastException.
        /// </summary>
        T Get<T>(string name) { return (T)typeof(cStepperMotor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        string Text(string name) { return Get<Control>(name).Text; }
        void Set(string name, string text) { Get<Control>(name).Text = text; }

        /// <summary>Raises the control's Click as a press does; message boxes it opens are closed.</summary>
        void Click(string name)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
            timer.Start();
            // OnClick is raised directly because PerformClick exists only on buttons. Meanwhile
            // the 50 ms timer closes one modal box per tick while that box pumps messages.
            try { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty }); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// A fixed 100 ms pause for moves that finish on the board after the click returns.
        /// </summary>
        void Settle() { Thread.Sleep(100); }

        [Fact]
        public void BrushedDc_InitRunsAtTheOneClickSpeedAndStops()
        {
            Click("b_BDC_InitMotor");
            Assert.Equal("** INITIALIZED **", Text("l_BDC_IsInitializedShow"));
            Click("b_BDC_1dot5");
            Click("b_BDC_continClockwise");
            Assert.True(board.Dc.Running && !board.Dc.Counter);
            // The one-click speed of 1.5 sets a PWM of 46.5. The m/s box rounds 1.455 to two
            // places, giving "1.46".
            Assert.Equal(46.5, board.Dc.Pwm, 3);
            Assert.Equal("** MOVING **", Text("l_BDC_IsMovingShow"));
            // (46.5 - 0) / 30.6 rev/s at 15.24 cm is 1.455 m/s.
            Assert.Equal("1.46", Text("txBx_BDC_status_mPerS"));
            Click("b_BDC_continStop");
            Assert.False(board.Dc.Running);
            Assert.Equal("**NOT MOVING**", Text("l_BDC_IsMovingShow"));
        }

        [Fact]
        public void BrushedDc_RefreshKeepsKfSoPwmRunsAtItsSpeed()
        {
            Click("b_BDC_InitMotor");
            Set("txBx_BDC_PWM", "40");
            Click("b_BDC_updateSpeed");
            Click("b_BDC_continClockwise");
            // (40 - k_f 0) / k_m 30.6 rev/s at 15.24 cm is 1.25 m/s.
            Assert.Equal("1.25", Text("txBx_BDC_status_mPerS"));
        }

        [Fact]
        public void Wiper_RunsClosedLoopAtTheSpeedInMetresPerSecond()
        {
            Click("b_wiper_init");
            Set("txBx_wiper_mPERs", "1.5");
            Click("b_wiper_updateSpeed");
            Click("b_wiper_counter");
            Assert.True(board.Dc.Running && board.Dc.Counter && board.Dc.Pid);
            // The circumference is 2π × 0.254 = 1.596 m, so 1.5 m/s becomes about 0.940 rev/s.
            Assert.Equal(1.5 / (2 * Math.PI * 0.254), board.Dc.Rps, 3);
            Click("b_wiper_stop");
            Assert.False(board.Dc.Running);
        }

        [Fact]
        public void WormSlide_InitGoesToAStepAndJogs()
        {
            // The radio button chooses which stage b_worm_Init initializes, so it is set before
            // the click.
            Get<RadioButton>("radioB_worm").Checked = true;
            Click("b_worm_Init");
            Click("b_worm_refreshScreen");
            Assert.Equal("** INITIALIZED **", Text("l_worm_InitializedShow"));
            Set("txBx_worm_Distance", "20000");
            Click("b_worm_gotoPosition");
            Assert.Equal("20000", Text("txBx_worm_currentPositionSteps"));
            // 20000 steps read as 50 mm, which is 400 steps per mm.
            Assert.Equal("50", Text("txBx_worm_currentPosition_mm"));
            Set("txBx_worm_jogValue", "4000");
            Click("b_worm_JogDown");
            Assert.Equal("16000", Text("txBx_worm_currentPositionSteps"));
            // A jog down moves 4000 steps from 20000 to 16000 and leaves the jog box holding the
            // negative value.
            Assert.Equal("-4000", Text("txBx_worm_jogValue"));
            Click("b_worm_runToUpperLimit");
            Settle();
            Click("b_worm_refreshScreen");
            // Going to the upper limit needs the pause and a refresh before the step count reads
            // 90085.
            Assert.Equal("90085", Text("txBx_worm_currentPositionSteps"));
        }

        [Fact]
        public void WormTab_RotationChoiceInitializesTheRotationStage()
        {
            Get<RadioButton>("radioB_rotation").Checked = true;
            Set("txBx_rotation_Time_s", "0.0005");
            Click("b_worm_Init");
            Assert.True(board.Rotation.Initialized);
            Assert.False(board.Worm.Initialized || board.Dc.Initialized);
            // Only the rotation stage is initialized, and it receives the step time typed in
            // seconds as a float.
            Assert.Equal(0.0005f, board.Rotation.StepTime);
        }

        [Fact]
        public void RotationStage_InitHomesAndGoesToAnAngle()
        {
            Click("b_rot_Init");
            Click("b_rot_refreshDisplay");
            Assert.Equal("** INITIALIZED **", Text("l_rot_InitializedShow"));
            Assert.Equal(0xF2, board.Received[board.Received.Count - 1][0]);
            Click("b_rot_goHomeClockwise");
            Settle();
            Click("b_rot_refreshDisplay");
            // Homing clockwise leaves the count at 800 steps.
            Assert.Equal("800", Text("txBx_rot_currentPositionSteps"));
            Get<RadioButton>("radioB_rot_unitsDeg").Checked = true;
            Set("txBx_rot_GoToPosition", "90");
            Click("b_rot_gotoAngle");
            // The steps and degrees boxes read 100 and 90 for the same position.
            Assert.Equal("100", Text("txBx_rot_currentPositionSteps"));
            Assert.Equal("90", Text("txBx_rot_currentPosition_deg"));
        }

        [Fact]
        public void BeltSlide_InitFindsTheLengthThenGoesToAPosition()
        {
            Click("b_linear_initStage");
            // Initialization measures the slide, here 7267 steps.
            Assert.Equal("7267", Text("txBx_slideLengthSteps"));
            Set("txtBx_LS_goToPosition_step", "1000");
            Click("b_linearGotoPosition");
            Assert.Equal("1000", Text("txBx_linear_currentPositionsteps"));
            Click("b_linear_stepMinus");
            Assert.Equal("999", Text("txBx_linear_currentPositionsteps"));
        }

        [Fact]
        public void BeltSlide_OscillateWithAnEmptyPointSendsNothing()
        {
            Click("b_linear_initStage");
            Set("txtBx_LS_oscilatePoint1mm", "");
            Click("b_linear_oscillate");
            // With an empty point no frame beginning F1 06 08 is sent, and the belt stays still.
            Assert.False(board.Received.Exists(f => f[0] == 0xF1 && f[1] == 0x06 && f[2] == 0x08));
            Assert.False(board.Belt.Moving);
        }

        [Fact]
        public void Stepper_InitGoesToAnAngleAndReadsItBack()
        {
            Click("b_initializeMotor");
            Get<RadioButton>("radioB_degreeUnit_degrees").Checked = true;
            Get<NumericUpDown>("nud_gotoDesiredPosition").Value = 90;
            Click("b_goToPositionClockwise");
            Settle();
            Click("b_getCurrentPosition");
            // The angle reads back with one decimal, and the LSB box shows 0.9 degrees.
            Assert.Equal("90.0", Text("txtBx_currentPosition"));
            Assert.Equal("0.9", Text("txBx_degreeLSB"));
        }

        [Fact]
        public void TestTab_SweepWipesAtEachDistanceAndStepsTheSlide()
        {
            Get<RadioButton>("radioB_worm").Checked = true;
            Click("b_worm_Init");
            Click("b_BDC_InitMotor");
            Click("b_test_50mm");
            // The 50 mm button puts the worm at 71000 steps.
            Assert.Equal("CURRENT POSITION: 71000", Text("l_testCurrentPosition"));
            Set("txBx_TestNumDistances", "2");
            Set("txBx_test_timePerEachLoop_s", "0.05");
            Set("txBx_testAdditionalWiperOffTime_s", "0.05");
            // The asserts that follow show that the click runs the whole sweep before returning.
            Click("b_testStartTest");
            Assert.Equal("CURRENT POSITION: 63000", Text("l_testCurrentPosition"));
            Assert.Equal("100 % DONE.", Text("l_test_amountDone"));
            Assert.Equal("STATUS---TEST DONE.", Text("l_testStatusShow"));
            // One F3 03 01 frame per distance gives 2 for the two distances. The DC motor is
            // stopped at the end.
            Assert.Equal(2, board.Received.FindAll(f => f[0] == 0xF3 && f[1] == 0x03 && f[2] == 1).Count);
            Assert.False(board.Dc.Running);
        }

        [Fact]
        public void UsbTool_LedOscillatorRawBytesAndPowerCalculator()
        {
            Click("b_usbTool_ledBlink");
            // The board's LED starts on here: the first click turns it off, and the button then
            // offers "LED ON".
            Assert.False(board.Led);
            Assert.Equal("LED ON", Text("b_usbTool_ledBlink"));
            Get<CheckBox>("chkBx_ubsTool_oscEnable").Checked = true;
            Click("b_usbToolOscEnable");
            Assert.True(board.OscOn);
            Assert.Equal(2.0f, board.OscKHz);
            Set("txBx_inbuf_2", "01");
            // The raw byte 01 typed into input slot 2 is sent, which turns the LED on, and the
            // reply shows "01" in output slot 2.
            Click("b_deleteRxTx");
            Assert.True(board.Led);
            Assert.Equal("01", Text("txBx_outbuf_2"));
            Click("b_pow_calculate");
            // The power calculator runs on the form's default field values.
            Assert.Equal("9.945", Text("txBx_pow_i_ave_NSEW_ma"));
            Assert.Equal("5.792", Text("txBx_pow_cycleTime_NSEW_ms"));
        }
    }
}
