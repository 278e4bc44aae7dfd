using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

using DigitalLightSensor.Properties;
using System.Timers;

namespace DigitalLightSensor
{
    public partial class cStepperMotor : Form
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCon_form1 = new System.Windows.Forms.TabControl();
            this.tabBrushedDC = new System.Windows.Forms.TabPage();
            this.panel_brushedDCmotor = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.l_BDC_IsMovingShow = new System.Windows.Forms.Label();
            this.l_BDC_IsInitializedShow = new System.Windows.Forms.Label();
            this.txBx_BDC_status_PWM = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txBx_BDC_status_mPerS = new System.Windows.Forms.TextBox();
            this.grpBx_GS1_BDCwipperSettings = new System.Windows.Forms.GroupBox();
            this.chkBx_BDC_monitor = new System.Windows.Forms.CheckBox();
            this.chkBx_BDC_usePIDcontrol = new System.Windows.Forms.CheckBox();
            this.l_BDC_k_f = new System.Windows.Forms.Label();
            this.b_BDC_getSpeed = new System.Windows.Forms.Button();
            this.txBx_BDC_k_f = new System.Windows.Forms.TextBox();
            this.txBx_BDC_k_m = new System.Windows.Forms.TextBox();
            this.b_BDC_updateSettings = new System.Windows.Forms.Button();
            this.l_BDC_pwmFrequency = new System.Windows.Forms.Label();
            this.txBx_BDC_pwmFreq_kHz = new System.Windows.Forms.TextBox();
            this.l_BDC_k_m = new System.Windows.Forms.Label();
            this.b_BDC_InitMotor = new System.Windows.Forms.Button();
            this.grpBx_BDC_speed = new System.Windows.Forms.GroupBox();
            this.radioB_BDC_pwmPercent = new System.Windows.Forms.RadioButton();
            this.panel__BDC_fastSpeedButtons = new System.Windows.Forms.Panel();
            this.l_BDC_fastSpeedValueShow = new System.Windows.Forms.Label();
            this.b_BDC_1dot5 = new System.Windows.Forms.Button();
            this.b_BDC_1dot25 = new System.Windows.Forms.Button();
            this.b_BDC_1dot0 = new System.Windows.Forms.Button();
            this.b_BDC_dot75 = new System.Windows.Forms.Button();
            this.b_BDC_dot5 = new System.Windows.Forms.Button();
            this.b_BDC_dot25 = new System.Windows.Forms.Button();
            this.l_BDC_radius_inch_value = new System.Windows.Forms.Label();
            this.radioB_BDC_meterPERsec = new System.Windows.Forms.RadioButton();
            this.radioB_BDC_revPERsec = new System.Windows.Forms.RadioButton();
            this.radioB_BDC_rpm = new System.Windows.Forms.RadioButton();
            this.rdradioB_BDC_tmrPeriod = new System.Windows.Forms.RadioButton();
            this.b_BDC_updateSpeed = new System.Windows.Forms.Button();
            this.txBx_BDC_radius_cm = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.l_BDC_radiusShow = new System.Windows.Forms.Label();
            this.txBx_BDC_PWM = new System.Windows.Forms.TextBox();
            this.txBx_BDC_meterPERsec = new System.Windows.Forms.TextBox();
            this.txBx_BDC_RevPerSec = new System.Windows.Forms.TextBox();
            this.txBx_BDC_RPM = new System.Windows.Forms.TextBox();
            this.txBx_BDC_TMR = new System.Windows.Forms.TextBox();
            this.l_BDC_mPERs = new System.Windows.Forms.Label();
            this.l_BDC_rps = new System.Windows.Forms.Label();
            this.l_BDC_rpm = new System.Windows.Forms.Label();
            this.l_BDC_CCPRtimer_int16 = new System.Windows.Forms.Label();
            this.gpBx_BDC_continuous = new System.Windows.Forms.GroupBox();
            this.b_BDC_continStop = new System.Windows.Forms.Button();
            this.b_BDC_continCounterClockwise = new System.Windows.Forms.Button();
            this.b_BDC_continClockwise = new System.Windows.Forms.Button();
            this.radioB_BDC_continCounterClockwise = new System.Windows.Forms.RadioButton();
            this.radioB_BDC_continClockwise = new System.Windows.Forms.RadioButton();
            this.tabWormLinearStage = new System.Windows.Forms.TabPage();
            this.panel_worm = new System.Windows.Forms.Panel();
            this.grpBx_GS1_motorSelect = new System.Windows.Forms.GroupBox();
            this.radioB_original = new System.Windows.Forms.RadioButton();
            this.txBx_rotation_Time_s = new System.Windows.Forms.TextBox();
            this.txBx_wiper_Time_s = new System.Windows.Forms.TextBox();
            this.txBx_worm_Time_s = new System.Windows.Forms.TextBox();
            this.radioB_rotation = new System.Windows.Forms.RadioButton();
            this.radioB_wiper = new System.Windows.Forms.RadioButton();
            this.radioB_worm = new System.Windows.Forms.RadioButton();
            this.b_worm_refreshScreen = new System.Windows.Forms.Button();
            this.b_worm_stop = new System.Windows.Forms.Button();
            this.grpBx_wormSlideModel = new System.Windows.Forms.GroupBox();
            this.txBx_worm_slideLength_mm = new System.Windows.Forms.TextBox();
            this.l_worm_slideLeng = new System.Windows.Forms.Label();
            this.radioB_worm_greg = new System.Windows.Forms.RadioButton();
            this.radioB_worm_sean = new System.Windows.Forms.RadioButton();
            this.b_worm_Init = new System.Windows.Forms.Button();
            this.l_worm_stepsPERmm = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_worm_movingShow = new System.Windows.Forms.Label();
            this.l_worm_tareShow = new System.Windows.Forms.Label();
            this.l_worm_InitializedShow = new System.Windows.Forms.Label();
            this.txBx_worm_currentPosition_mm = new System.Windows.Forms.TextBox();
            this.l_worm_steps = new System.Windows.Forms.Label();
            this.l_worm_mm = new System.Windows.Forms.Label();
            this.txBx_worm_currentPositionSteps = new System.Windows.Forms.TextBox();
            this.b_worm_runToLowerLimit = new System.Windows.Forms.Button();
            this.b_worm_runToUpperLimit = new System.Windows.Forms.Button();
            this.txBx_worm_TotalNumberOfStepsInSlide = new System.Windows.Forms.TextBox();
            this.b_worm_findTotalLength = new System.Windows.Forms.Button();
            this.l_wormSteps3 = new System.Windows.Forms.Label();
            this.grpBx_GS1_wormSettings = new System.Windows.Forms.GroupBox();
            this.txBx_worm_timeOutAfter_s = new System.Windows.Forms.TextBox();
            this.l_worm_waitBeforeTImeout = new System.Windows.Forms.Label();
            this.txBx_worm_numStartSteps = new System.Windows.Forms.TextBox();
            this.l_worm_startSteps = new System.Windows.Forms.Label();
            this.chkBx_worm_monitor = new System.Windows.Forms.CheckBox();
            this.txBx_worm_startStepTime_s = new System.Windows.Forms.TextBox();
            this.l_worm_startTime = new System.Windows.Forms.Label();
            this.txBx_worm_SleepAfterTime = new System.Windows.Forms.TextBox();
            this.l_worm_sleepAfter = new System.Windows.Forms.Label();
            this.txBx_worm_stepTime_s = new System.Windows.Forms.TextBox();
            this.l_worm_steptime = new System.Windows.Forms.Label();
            this.b_worm_UpdateSpeed = new System.Windows.Forms.Button();
            this.grpBx_GS1_distance = new System.Windows.Forms.GroupBox();
            this.txBx_worm_jogValue = new System.Windows.Forms.TextBox();
            this.l_worm_No2 = new System.Windows.Forms.Label();
            this.l_worm_no1 = new System.Windows.Forms.Label();
            this.l_worm_zero_mmAtStep = new System.Windows.Forms.Label();
            this.txBx_worm_zero_mmAtStep = new System.Windows.Forms.TextBox();
            this.txBx_worm_oscPoint2 = new System.Windows.Forms.TextBox();
            this.txBx_worm_oscPoint1 = new System.Windows.Forms.TextBox();
            this.b_worm_JogUp = new System.Windows.Forms.Button();
            this.b_worm_JogDown = new System.Windows.Forms.Button();
            this.b_worm_oscillate = new System.Windows.Forms.Button();
            this.radioB_worm_workInmm = new System.Windows.Forms.RadioButton();
            this.b_worm_tare = new System.Windows.Forms.Button();
            this.b_worm_gotoPosition = new System.Windows.Forms.Button();
            this.radioB_worm_workInSteps = new System.Windows.Forms.RadioButton();
            this.txBx_worm_Distance = new System.Windows.Forms.TextBox();
            this.l_worm_steps_mm = new System.Windows.Forms.Label();
            this.tabRotationStage = new System.Windows.Forms.TabPage();
            this.b_rot_refreshDisplay = new System.Windows.Forms.Button();
            this.l_rot_stepsPERdeg = new System.Windows.Forms.Label();
            this.b_rot_returnToZero = new System.Windows.Forms.Button();
            this.grpBx_rotUnits = new System.Windows.Forms.GroupBox();
            this.radioB_rot_unitsGrad = new System.Windows.Forms.RadioButton();
            this.radioB_rot_unitsRad = new System.Windows.Forms.RadioButton();
            this.radioB_rot_unitsDeg = new System.Windows.Forms.RadioButton();
            this.radioB_rot_unitsSteps = new System.Windows.Forms.RadioButton();
            this.grpBx_rotSettings = new System.Windows.Forms.GroupBox();
            this.chkBx_rot_monitor = new System.Windows.Forms.CheckBox();
            this.txBx_rot_timeOutAfter_s = new System.Windows.Forms.TextBox();
            this.l_rot_waitBeforeTImeout = new System.Windows.Forms.Label();
            this.txBx_rot_numStartSteps = new System.Windows.Forms.TextBox();
            this.l_rot_startSteps = new System.Windows.Forms.Label();
            this.txBx_rot_startStepTime_s = new System.Windows.Forms.TextBox();
            this.l_rot_startTime = new System.Windows.Forms.Label();
            this.txBx_rot_SleepAfterTime = new System.Windows.Forms.TextBox();
            this.l_rot_sleepAfter = new System.Windows.Forms.Label();
            this.txBx_rot_stepTime_s = new System.Windows.Forms.TextBox();
            this.l_rot_steptime = new System.Windows.Forms.Label();
            this.b_rot_Update = new System.Windows.Forms.Button();
            this.chkBx_rot_oscillate = new System.Windows.Forms.CheckBox();
            this.grpBx_rotOscillate = new System.Windows.Forms.GroupBox();
            this.txBx_rot_oscPoint2 = new System.Windows.Forms.TextBox();
            this.txBx_rot_oscPoint1 = new System.Windows.Forms.TextBox();
            this.b_rot_oscStop = new System.Windows.Forms.Button();
            this.l_rotOscAngle2 = new System.Windows.Forms.Label();
            this.b_rot_Oscillate = new System.Windows.Forms.Button();
            this.l_rotOscAngle1 = new System.Windows.Forms.Label();
            this.chkBx_rot_goHome = new System.Windows.Forms.CheckBox();
            this.chkBx_rot_step = new System.Windows.Forms.CheckBox();
            this.grpBx_rotStep = new System.Windows.Forms.GroupBox();
            this.txBx_rot_jogValue = new System.Windows.Forms.TextBox();
            this.b_rot_stepStop = new System.Windows.Forms.Button();
            this.b_rot_stepCounter = new System.Windows.Forms.Button();
            this.b_rot_stepClockwise = new System.Windows.Forms.Button();
            this.l_rotStepNumSteps = new System.Windows.Forms.Label();
            this.grpBx_rotGoHome = new System.Windows.Forms.GroupBox();
            this.b_rot_goHomeStop = new System.Windows.Forms.Button();
            this.b_rot_goHomeCounter = new System.Windows.Forms.Button();
            this.b_rot_goHomeClockwise = new System.Windows.Forms.Button();
            this.radioB_rotContinueCounter = new System.Windows.Forms.RadioButton();
            this.radioB_rotContinueClockwise = new System.Windows.Forms.RadioButton();
            this.txBx_rot_TotalNumberOfStepsInRotation = new System.Windows.Forms.TextBox();
            this.b_rot_findTotalLength = new System.Windows.Forms.Button();
            this.l_rotSteps3 = new System.Windows.Forms.Label();
            this.grpBx_rotCurrentPos = new System.Windows.Forms.GroupBox();
            this.l_rot_movingShow = new System.Windows.Forms.Label();
            this.l_rot_tareShow = new System.Windows.Forms.Label();
            this.l_rot_InitializedShow = new System.Windows.Forms.Label();
            this.txBx_rot_currentPosition_deg = new System.Windows.Forms.TextBox();
            this.l_rot_steps = new System.Windows.Forms.Label();
            this.l_worm_deg = new System.Windows.Forms.Label();
            this.txBx_rot_currentPositionSteps = new System.Windows.Forms.TextBox();
            this.grpBx_rotSlideModel = new System.Windows.Forms.GroupBox();
            this.radioB_rot_greg = new System.Windows.Forms.RadioButton();
            this.radioB_rot_sean = new System.Windows.Forms.RadioButton();
            this.b_rot_Init = new System.Windows.Forms.Button();
            this.grpBx_rotAngle = new System.Windows.Forms.GroupBox();
            this.l_rot_0degAtStep = new System.Windows.Forms.Label();
            this.txBx_rot_zero_degAtStep = new System.Windows.Forms.TextBox();
            this.b_rot_tare = new System.Windows.Forms.Button();
            this.b_rot_gotoAngle = new System.Windows.Forms.Button();
            this.txBx_rot_GoToPosition = new System.Windows.Forms.TextBox();
            this.tabbELTLinearStage = new System.Windows.Forms.TabPage();
            this.panel_linearStage = new System.Windows.Forms.Panel();
            this.txtBx_LS_stepPlusSteps = new System.Windows.Forms.TextBox();
            this.l_linearStepMinus = new System.Windows.Forms.Label();
            this.l_linearStepplus = new System.Windows.Forms.Label();
            this.txtBx_LS_stepMinusSteps = new System.Windows.Forms.TextBox();
            this.radioB_lineargoto_mm = new System.Windows.Forms.RadioButton();
            this.radioB_lineargotoSteps = new System.Windows.Forms.RadioButton();
            this.l_linearPoint2_mm = new System.Windows.Forms.Label();
            this.l_linearPoint1_mm = new System.Windows.Forms.Label();
            this.l_linear_goto_mm = new System.Windows.Forms.Label();
            this.l_lineargotoSteps = new System.Windows.Forms.Label();
            this.txtBx_LS_goToPosition_mm = new System.Windows.Forms.TextBox();
            this.b_linear_stepPlus = new System.Windows.Forms.Button();
            this.b_linear_stepMinus = new System.Windows.Forms.Button();
            this.txtBx_LS_oscilatePoint2mm = new System.Windows.Forms.TextBox();
            this.txtBx_LS_oscilatePoint1mm = new System.Windows.Forms.TextBox();
            this.b_linear_oscillate = new System.Windows.Forms.Button();
            this.b_linearStop = new System.Windows.Forms.Button();
            this.txtBx_LS_goToPosition_step = new System.Windows.Forms.TextBox();
            this.b_linearGotoPosition = new System.Windows.Forms.Button();
            this.gpBx_linear_Position = new System.Windows.Forms.GroupBox();
            this.txBx_slideLengthmm = new System.Windows.Forms.TextBox();
            this.l_linear_totalStepsmm = new System.Windows.Forms.Label();
            this.l_LINEAR_currentPos_mm = new System.Windows.Forms.Label();
            this.txBx_linear_currentPosition_mm = new System.Windows.Forms.TextBox();
            this.txBx_slideLengthSteps = new System.Windows.Forms.TextBox();
            this.l_LINEAR_currentPosStep = new System.Windows.Forms.Label();
            this.l_linear_totalSteps = new System.Windows.Forms.Label();
            this.txBx_linear_currentPositionsteps = new System.Windows.Forms.TextBox();
            this.b_linearFindCurrentPosition = new System.Windows.Forms.Button();
            this.l_LSsleep = new System.Windows.Forms.Label();
            this.txtBx_LSsleepValue = new System.Windows.Forms.TextBox();
            this.gpBx_linearSpeed = new System.Windows.Forms.GroupBox();
            this.radioB_Linarspeed_metersPerSec = new System.Windows.Forms.RadioButton();
            this.radioB_Linear_speedRevsPerSec = new System.Windows.Forms.RadioButton();
            this.radioB_Linear_RPM = new System.Windows.Forms.RadioButton();
            this.radioB_linear_speed_Time_us = new System.Windows.Forms.RadioButton();
            this.txBx_linearSpeedMetersPerSec = new System.Windows.Forms.TextBox();
            this.txBx_linearSpeedRevPSec = new System.Windows.Forms.TextBox();
            this.txBx_linearSpeedRPM = new System.Windows.Forms.TextBox();
            this.txBx_linearSpeedStepTime_us = new System.Windows.Forms.TextBox();
            this.l_linearsSpeedMPS = new System.Windows.Forms.Label();
            this.l_linearsSpeedRevPerSec = new System.Windows.Forms.Label();
            this.l_linearsSpeedRPM = new System.Windows.Forms.Label();
            this.l_linearsSpeedStepTime = new System.Windows.Forms.Label();
            this.b_linearStageUpdateSpeed = new System.Windows.Forms.Button();
            this.b_linear_initStage = new System.Windows.Forms.Button();
            this.b_linearGoToZero = new System.Windows.Forms.Button();
            this.tab_genericStepper = new System.Windows.Forms.TabPage();
            this.txBx_degreeLSB = new System.Windows.Forms.TextBox();
            this.l_degreesInRev = new System.Windows.Forms.Label();
            this.grpBx_stepsOrDegrees = new System.Windows.Forms.GroupBox();
            this.radioB_degreeUnit_steps = new System.Windows.Forms.RadioButton();
            this.radioB_degreeUnit_degrees = new System.Windows.Forms.RadioButton();
            this.b_findStepsInRev = new System.Windows.Forms.Button();
            this.chkBx_gotoPosition = new System.Windows.Forms.CheckBox();
            this.grpBx_GotoDesiredPos = new System.Windows.Forms.GroupBox();
            this.b_goToPositionCounterClockwise = new System.Windows.Forms.Button();
            this.b_goToPositionClockwise = new System.Windows.Forms.Button();
            this.nud_gotoDesiredPosition = new System.Windows.Forms.NumericUpDown();
            this.l_stepsIn360 = new System.Windows.Forms.Label();
            this.txtBx_numStepsInFullRev = new System.Windows.Forms.TextBox();
            this.l_sleep = new System.Windows.Forms.Label();
            this.txtBx_sleepValue = new System.Windows.Forms.TextBox();
            this.chkBx_oscillate = new System.Windows.Forms.CheckBox();
            this.chkBx_continuous = new System.Windows.Forms.CheckBox();
            this.chkBx_STEP = new System.Windows.Forms.CheckBox();
            this.b_initializeMotor = new System.Windows.Forms.Button();
            this.grpBx_oscillate = new System.Windows.Forms.GroupBox();
            this.b_oscillateStop = new System.Windows.Forms.Button();
            this.l_oscAngleTwo = new System.Windows.Forms.Label();
            this.nud_osc_angleTwo = new System.Windows.Forms.NumericUpDown();
            this.b_oscillateCounterClockwise = new System.Windows.Forms.Button();
            this.b_oscillateClockwise = new System.Windows.Forms.Button();
            this.l_osc_startPosition = new System.Windows.Forms.Label();
            this.nud_osc_angleOne = new System.Windows.Forms.NumericUpDown();
            this.grpBx_step = new System.Windows.Forms.GroupBox();
            this.b_step_stop = new System.Windows.Forms.Button();
            this.b_step_counterClockwise = new System.Windows.Forms.Button();
            this.b_step_step_clockwise = new System.Windows.Forms.Button();
            this.l_stepNumOfSteps = new System.Windows.Forms.Label();
            this.nud_step_numberOfSteps = new System.Windows.Forms.NumericUpDown();
            this.grpBx_continuous = new System.Windows.Forms.GroupBox();
            this.b_continuous_stop = new System.Windows.Forms.Button();
            this.b_continuous_counter = new System.Windows.Forms.Button();
            this.b_continuous_clockwise = new System.Windows.Forms.Button();
            this.radioB_continuous_counter = new System.Windows.Forms.RadioButton();
            this.radioB_continuous_clockwise = new System.Windows.Forms.RadioButton();
            this.grpBx_speed = new System.Windows.Forms.GroupBox();
            this.l_speedcmInches = new System.Windows.Forms.Label();
            this.radioB_speed_metersPerSec = new System.Windows.Forms.RadioButton();
            this.radioB_speedRevsPerSec = new System.Windows.Forms.RadioButton();
            this.radioB_speed_RPM = new System.Windows.Forms.RadioButton();
            this.radioB_speed_stepTime_us = new System.Windows.Forms.RadioButton();
            this.txBx_speedRadius_cm = new System.Windows.Forms.TextBox();
            this.l_speedDistanceToDUT = new System.Windows.Forms.Label();
            this.txBx_speedMetersPerSecond = new System.Windows.Forms.TextBox();
            this.txBx_speedRevsPerSecond = new System.Windows.Forms.TextBox();
            this.txBx_speedRPM = new System.Windows.Forms.TextBox();
            this.txBx_speedStepTime_us = new System.Windows.Forms.TextBox();
            this.l_speedMetersPerSecond = new System.Windows.Forms.Label();
            this.l_revPersecond = new System.Windows.Forms.Label();
            this.l_speedRPM = new System.Windows.Forms.Label();
            this.l_step_us = new System.Windows.Forms.Label();
            this.b_speed_update = new System.Windows.Forms.Button();
            this.b_getCurrentPosition = new System.Windows.Forms.Button();
            this.l_currentMotorPosition = new System.Windows.Forms.Label();
            this.txtBx_currentPosition = new System.Windows.Forms.TextBox();
            this.b_goToZero = new System.Windows.Forms.Button();
            this.tabTest = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txBx_TestTare = new System.Windows.Forms.TextBox();
            this.b_test_150mm = new System.Windows.Forms.Button();
            this.b_test_140mm = new System.Windows.Forms.Button();
            this.b_test_130mm = new System.Windows.Forms.Button();
            this.b_test_120mm = new System.Windows.Forms.Button();
            this.b_test_110mm = new System.Windows.Forms.Button();
            this.b_test_100mm = new System.Windows.Forms.Button();
            this.b_test_90mm = new System.Windows.Forms.Button();
            this.b_test_80mm = new System.Windows.Forms.Button();
            this.b_test_70mm = new System.Windows.Forms.Button();
            this.b_test_60mm = new System.Windows.Forms.Button();
            this.b_test_50mm = new System.Windows.Forms.Button();
            this.b_test_40mm = new System.Windows.Forms.Button();
            this.b_test_30mm = new System.Windows.Forms.Button();
            this.b_test_20mm = new System.Windows.Forms.Button();
            this.b_test_10mm = new System.Windows.Forms.Button();
            this.b_testReturnToWormHome = new System.Windows.Forms.Button();
            this.b_testReadCurrentWormPosition = new System.Windows.Forms.Button();
            this.l_testCurrentPosition = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txBx_testAdditionalWiperOffTime_s = new System.Windows.Forms.TextBox();
            this.b_testDeEnergizeMotors = new System.Windows.Forms.Button();
            this.b_testInitAll = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_testSpeedShow = new System.Windows.Forms.Label();
            this.b_test_1dot5 = new System.Windows.Forms.Button();
            this.b_test_1dot25 = new System.Windows.Forms.Button();
            this.b_test_1dot0 = new System.Windows.Forms.Button();
            this.b_test_dot75 = new System.Windows.Forms.Button();
            this.b_test_dot5 = new System.Windows.Forms.Button();
            this.b_test_dot25 = new System.Windows.Forms.Button();
            this.chkBx_motorRunsClockwise = new System.Windows.Forms.CheckBox();
            this.b_testStop = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txBx_test_timePerEachLoop_s = new System.Windows.Forms.TextBox();
            this.l_testStatusShow = new System.Windows.Forms.Label();
            this.l_test_amountDone = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txBx_TestNumDistances = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txBx_TestStepDistance = new System.Windows.Forms.TextBox();
            this.b_testStartTest = new System.Windows.Forms.Button();
            this.tabDeleate = new System.Windows.Forms.TabPage();
            this.b_usbTool_ledBlink = new System.Windows.Forms.Button();
            this.chkBx_ubsTool_oscEnable = new System.Windows.Forms.CheckBox();
            this.b_usbToolOscEnable = new System.Windows.Forms.Button();
            this.txBx_usbTool_oscFreq_kHz = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txBx_inbuf_3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txBx_outbuf_2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txBx_inbuf_2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txBx_inbuf_1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txBx_inbuf_0 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.b_deleteRxTx = new System.Windows.Forms.Button();
            this.txBx_pow_cycleTime_PROX_ms = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txBx_pow_i_ave_PROX_ma = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txBx_pow_cycleTime_NSEW_ms = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.b_pow_calculate = new System.Windows.Forms.Button();
            this.txBx_pow_i_ave_NSEW_ma = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txBx_GWAITTime_ms = new System.Windows.Forms.TextBox();
            this.l_gwaitRevValueShow = new System.Windows.Forms.Label();
            this.txBx_pow_numPulses = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txBx_pow_pulseLen_us = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txBx_pow_LDR_ma = new System.Windows.Forms.TextBox();
            this.lLDR_mA = new System.Windows.Forms.Label();
            this.tabWiper = new System.Windows.Forms.TabPage();
            this.panel_wiper = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.b_wiper_init = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.l_wiper_radius_inch_value = new System.Windows.Forms.Label();
            this.b_wiper_updateSpeed = new System.Windows.Forms.Button();
            this.txBx_wiper_radius_cm = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txBx_wiper_mPERs = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.b_wiper_stop = new System.Windows.Forms.Button();
            this.b_wiper_counter = new System.Windows.Forms.Button();
            this.b_wiper_clockwise = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.button12 = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.timer1_motor = new System.Windows.Forms.Timer(this.components);
            this.grpBx_powerCalculation = new System.Windows.Forms.GroupBox();
            this.radioB_powerNSEWgesture = new System.Windows.Forms.RadioButton();
            this.radioB_powerNSorEWgesture = new System.Windows.Forms.RadioButton();
            this.radioB_powerProximity = new System.Windows.Forms.RadioButton();
            this.textBox_output = new System.Windows.Forms.TextBox();
            this.tabCon_form1.SuspendLayout();
            this.tabBrushedDC.SuspendLayout();
            this.panel_brushedDCmotor.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpBx_GS1_BDCwipperSettings.SuspendLayout();
            this.grpBx_BDC_speed.SuspendLayout();
            this.panel__BDC_fastSpeedButtons.SuspendLayout();
            this.gpBx_BDC_continuous.SuspendLayout();
            this.tabWormLinearStage.SuspendLayout();
            this.panel_worm.SuspendLayout();
            this.grpBx_GS1_motorSelect.SuspendLayout();
            this.grpBx_wormSlideModel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBx_GS1_wormSettings.SuspendLayout();
            this.grpBx_GS1_distance.SuspendLayout();
            this.tabRotationStage.SuspendLayout();
            this.grpBx_rotUnits.SuspendLayout();
            this.grpBx_rotSettings.SuspendLayout();
            this.grpBx_rotOscillate.SuspendLayout();
            this.grpBx_rotStep.SuspendLayout();
            this.grpBx_rotGoHome.SuspendLayout();
            this.grpBx_rotCurrentPos.SuspendLayout();
            this.grpBx_rotSlideModel.SuspendLayout();
            this.grpBx_rotAngle.SuspendLayout();
            this.tabbELTLinearStage.SuspendLayout();
            this.panel_linearStage.SuspendLayout();
            this.gpBx_linear_Position.SuspendLayout();
            this.gpBx_linearSpeed.SuspendLayout();
            this.tab_genericStepper.SuspendLayout();
            this.grpBx_stepsOrDegrees.SuspendLayout();
            this.grpBx_GotoDesiredPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gotoDesiredPosition)).BeginInit();
            this.grpBx_oscillate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_osc_angleTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_osc_angleOne)).BeginInit();
            this.grpBx_step.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_step_numberOfSteps)).BeginInit();
            this.grpBx_continuous.SuspendLayout();
            this.grpBx_speed.SuspendLayout();
            this.tabTest.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabDeleate.SuspendLayout();
            this.tabWiper.SuspendLayout();
            this.panel_wiper.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.grpBx_powerCalculation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCon_form1
            // 
            this.tabCon_form1.Controls.Add(this.tabBrushedDC);
            this.tabCon_form1.Controls.Add(this.tabWormLinearStage);
            this.tabCon_form1.Controls.Add(this.tabRotationStage);
            this.tabCon_form1.Controls.Add(this.tabbELTLinearStage);
            this.tabCon_form1.Controls.Add(this.tab_genericStepper);
            this.tabCon_form1.Controls.Add(this.tabTest);
            this.tabCon_form1.Controls.Add(this.tabDeleate);
            this.tabCon_form1.Controls.Add(this.tabWiper);
            this.tabCon_form1.Controls.Add(this.tabPage1);
            this.tabCon_form1.Controls.Add(this.tabPage2);
            this.tabCon_form1.Location = new System.Drawing.Point(9, 8);
            this.tabCon_form1.Name = "tabCon_form1";
            this.tabCon_form1.SelectedIndex = 0;
            this.tabCon_form1.Size = new System.Drawing.Size(858, 384);
            this.tabCon_form1.TabIndex = 1;
            // 
            // tabBrushedDC
            // 
            this.tabBrushedDC.Controls.Add(this.panel_brushedDCmotor);
            this.tabBrushedDC.Location = new System.Drawing.Point(4, 22);
            this.tabBrushedDC.Name = "tabBrushedDC";
            this.tabBrushedDC.Size = new System.Drawing.Size(850, 358);
            this.tabBrushedDC.TabIndex = 3;
            this.tabBrushedDC.Text = "BRUSHED DC";
            this.tabBrushedDC.UseVisualStyleBackColor = true;
            // 
            // panel_brushedDCmotor
            // 
            this.panel_brushedDCmotor.Controls.Add(this.groupBox3);
            this.panel_brushedDCmotor.Controls.Add(this.grpBx_GS1_BDCwipperSettings);
            this.panel_brushedDCmotor.Controls.Add(this.b_BDC_InitMotor);
            this.panel_brushedDCmotor.Controls.Add(this.grpBx_BDC_speed);
            this.panel_brushedDCmotor.Controls.Add(this.gpBx_BDC_continuous);
            this.panel_brushedDCmotor.Location = new System.Drawing.Point(3, 3);
            this.panel_brushedDCmotor.Name = "panel_brushedDCmotor";
            this.panel_brushedDCmotor.Size = new System.Drawing.Size(716, 352);
            this.panel_brushedDCmotor.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.l_BDC_IsMovingShow);
            this.groupBox3.Controls.Add(this.l_BDC_IsInitializedShow);
            this.groupBox3.Controls.Add(this.txBx_BDC_status_PWM);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txBx_BDC_status_mPerS);
            this.groupBox3.Location = new System.Drawing.Point(13, 211);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(128, 131);
            this.groupBox3.TabIndex = 104;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "CURRENT STATUS";
            // 
            // l_BDC_IsMovingShow
            // 
            this.l_BDC_IsMovingShow.AutoSize = true;
            this.l_BDC_IsMovingShow.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.l_BDC_IsMovingShow.Location = new System.Drawing.Point(17, 91);
            this.l_BDC_IsMovingShow.Name = "l_BDC_IsMovingShow";
            this.l_BDC_IsMovingShow.Size = new System.Drawing.Size(92, 13);
            this.l_BDC_IsMovingShow.TabIndex = 105;
            this.l_BDC_IsMovingShow.Text = "**NOT MOVING**";
            // 
            // l_BDC_IsInitializedShow
            // 
            this.l_BDC_IsInitializedShow.AutoSize = true;
            this.l_BDC_IsInitializedShow.ForeColor = System.Drawing.Color.Red;
            this.l_BDC_IsInitializedShow.Location = new System.Drawing.Point(8, 66);
            this.l_BDC_IsInitializedShow.Name = "l_BDC_IsInitializedShow";
            this.l_BDC_IsInitializedShow.Size = new System.Drawing.Size(101, 13);
            this.l_BDC_IsInitializedShow.TabIndex = 103;
            this.l_BDC_IsInitializedShow.Text = "**UNINITIALIZED**";
            // 
            // txBx_BDC_status_PWM
            // 
            this.txBx_BDC_status_PWM.Location = new System.Drawing.Point(65, 40);
            this.txBx_BDC_status_PWM.Name = "txBx_BDC_status_PWM";
            this.txBx_BDC_status_PWM.Size = new System.Drawing.Size(44, 20);
            this.txBx_BDC_status_PWM.TabIndex = 98;
            this.txBx_BDC_status_PWM.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(25, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 13);
            this.label16.TabIndex = 102;
            this.label16.Text = "(m/s):";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 13);
            this.label17.TabIndex = 99;
            this.label17.Text = "(PWM %):";
            // 
            // txBx_BDC_status_mPerS
            // 
            this.txBx_BDC_status_mPerS.Location = new System.Drawing.Point(65, 16);
            this.txBx_BDC_status_mPerS.Name = "txBx_BDC_status_mPerS";
            this.txBx_BDC_status_mPerS.Size = new System.Drawing.Size(44, 20);
            this.txBx_BDC_status_mPerS.TabIndex = 101;
            this.txBx_BDC_status_mPerS.Text = "100000";
            // 
            // grpBx_GS1_BDCwipperSettings
            // 
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.chkBx_BDC_monitor);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.chkBx_BDC_usePIDcontrol);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.l_BDC_k_f);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.b_BDC_getSpeed);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.txBx_BDC_k_f);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.txBx_BDC_k_m);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.b_BDC_updateSettings);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.l_BDC_pwmFrequency);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.txBx_BDC_pwmFreq_kHz);
            this.grpBx_GS1_BDCwipperSettings.Controls.Add(this.l_BDC_k_m);
            this.grpBx_GS1_BDCwipperSettings.Location = new System.Drawing.Point(528, 13);
            this.grpBx_GS1_BDCwipperSettings.Name = "grpBx_GS1_BDCwipperSettings";
            this.grpBx_GS1_BDCwipperSettings.Size = new System.Drawing.Size(185, 228);
            this.grpBx_GS1_BDCwipperSettings.TabIndex = 98;
            this.grpBx_GS1_BDCwipperSettings.TabStop = false;
            this.grpBx_GS1_BDCwipperSettings.Text = "WIPPER DC MOTOR SETTINGS";
            // 
            // chkBx_BDC_monitor
            // 
            this.chkBx_BDC_monitor.AutoSize = true;
            this.chkBx_BDC_monitor.Location = new System.Drawing.Point(34, 174);
            this.chkBx_BDC_monitor.Name = "chkBx_BDC_monitor";
            this.chkBx_BDC_monitor.Size = new System.Drawing.Size(116, 17);
            this.chkBx_BDC_monitor.TabIndex = 63;
            this.chkBx_BDC_monitor.Text = "MONITOR SPEED";
            this.chkBx_BDC_monitor.UseVisualStyleBackColor = true;
            // 
            // chkBx_BDC_usePIDcontrol
            // 
            this.chkBx_BDC_usePIDcontrol.AutoSize = true;
            this.chkBx_BDC_usePIDcontrol.Location = new System.Drawing.Point(41, 83);
            this.chkBx_BDC_usePIDcontrol.Name = "chkBx_BDC_usePIDcontrol";
            this.chkBx_BDC_usePIDcontrol.Size = new System.Drawing.Size(123, 17);
            this.chkBx_BDC_usePIDcontrol.TabIndex = 62;
            this.chkBx_BDC_usePIDcontrol.Text = "USE PIC CONTROL";
            this.chkBx_BDC_usePIDcontrol.UseVisualStyleBackColor = true;
            // 
            // l_BDC_k_f
            // 
            this.l_BDC_k_f.AutoSize = true;
            this.l_BDC_k_f.Location = new System.Drawing.Point(70, 60);
            this.l_BDC_k_f.Name = "l_BDC_k_f";
            this.l_BDC_k_f.Size = new System.Drawing.Size(25, 13);
            this.l_BDC_k_f.TabIndex = 61;
            this.l_BDC_k_f.Text = "k_f:";
            // 
            // b_BDC_getSpeed
            // 
            this.b_BDC_getSpeed.Location = new System.Drawing.Point(34, 197);
            this.b_BDC_getSpeed.Name = "b_BDC_getSpeed";
            this.b_BDC_getSpeed.Size = new System.Drawing.Size(109, 21);
            this.b_BDC_getSpeed.TabIndex = 57;
            this.b_BDC_getSpeed.Text = "GET SPEED";
            this.b_BDC_getSpeed.UseVisualStyleBackColor = true;
            this.b_BDC_getSpeed.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txBx_BDC_k_f
            // 
            this.txBx_BDC_k_f.Location = new System.Drawing.Point(113, 57);
            this.txBx_BDC_k_f.Name = "txBx_BDC_k_f";
            this.txBx_BDC_k_f.Size = new System.Drawing.Size(55, 20);
            this.txBx_BDC_k_f.TabIndex = 60;
            this.txBx_BDC_k_f.Text = "0.0";
            // 
            // txBx_BDC_k_m
            // 
            this.txBx_BDC_k_m.Location = new System.Drawing.Point(113, 34);
            this.txBx_BDC_k_m.Name = "txBx_BDC_k_m";
            this.txBx_BDC_k_m.Size = new System.Drawing.Size(55, 20);
            this.txBx_BDC_k_m.TabIndex = 58;
            this.txBx_BDC_k_m.Text = "30.6";
            // 
            // b_BDC_updateSettings
            // 
            this.b_BDC_updateSettings.Location = new System.Drawing.Point(34, 106);
            this.b_BDC_updateSettings.Name = "b_BDC_updateSettings";
            this.b_BDC_updateSettings.Size = new System.Drawing.Size(109, 41);
            this.b_BDC_updateSettings.TabIndex = 40;
            this.b_BDC_updateSettings.Text = "UPDATE SETTINGS";
            this.b_BDC_updateSettings.UseVisualStyleBackColor = true;
            this.b_BDC_updateSettings.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_BDC_pwmFrequency
            // 
            this.l_BDC_pwmFrequency.AutoSize = true;
            this.l_BDC_pwmFrequency.Location = new System.Drawing.Point(38, 16);
            this.l_BDC_pwmFrequency.Name = "l_BDC_pwmFrequency";
            this.l_BDC_pwmFrequency.Size = new System.Drawing.Size(59, 13);
            this.l_BDC_pwmFrequency.TabIndex = 52;
            this.l_BDC_pwmFrequency.Text = "Freq (kHz):";
            // 
            // txBx_BDC_pwmFreq_kHz
            // 
            this.txBx_BDC_pwmFreq_kHz.Location = new System.Drawing.Point(113, 13);
            this.txBx_BDC_pwmFreq_kHz.Name = "txBx_BDC_pwmFreq_kHz";
            this.txBx_BDC_pwmFreq_kHz.Size = new System.Drawing.Size(55, 20);
            this.txBx_BDC_pwmFreq_kHz.TabIndex = 51;
            this.txBx_BDC_pwmFreq_kHz.Text = "10.0";
            // 
            // l_BDC_k_m
            // 
            this.l_BDC_k_m.AutoSize = true;
            this.l_BDC_k_m.Location = new System.Drawing.Point(70, 37);
            this.l_BDC_k_m.Name = "l_BDC_k_m";
            this.l_BDC_k_m.Size = new System.Drawing.Size(30, 13);
            this.l_BDC_k_m.TabIndex = 59;
            this.l_BDC_k_m.Text = "k_m:";
            // 
            // b_BDC_InitMotor
            // 
            this.b_BDC_InitMotor.Location = new System.Drawing.Point(13, 13);
            this.b_BDC_InitMotor.Name = "b_BDC_InitMotor";
            this.b_BDC_InitMotor.Size = new System.Drawing.Size(110, 40);
            this.b_BDC_InitMotor.TabIndex = 54;
            this.b_BDC_InitMotor.Text = "INITIALIZE";
            this.b_BDC_InitMotor.UseVisualStyleBackColor = true;
            this.b_BDC_InitMotor.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_BDC_speed
            // 
            this.grpBx_BDC_speed.Controls.Add(this.radioB_BDC_pwmPercent);
            this.grpBx_BDC_speed.Controls.Add(this.panel__BDC_fastSpeedButtons);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_radius_inch_value);
            this.grpBx_BDC_speed.Controls.Add(this.radioB_BDC_meterPERsec);
            this.grpBx_BDC_speed.Controls.Add(this.radioB_BDC_revPERsec);
            this.grpBx_BDC_speed.Controls.Add(this.radioB_BDC_rpm);
            this.grpBx_BDC_speed.Controls.Add(this.rdradioB_BDC_tmrPeriod);
            this.grpBx_BDC_speed.Controls.Add(this.b_BDC_updateSpeed);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_radius_cm);
            this.grpBx_BDC_speed.Controls.Add(this.label7);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_radiusShow);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_PWM);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_meterPERsec);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_RevPerSec);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_RPM);
            this.grpBx_BDC_speed.Controls.Add(this.txBx_BDC_TMR);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_mPERs);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_rps);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_rpm);
            this.grpBx_BDC_speed.Controls.Add(this.l_BDC_CCPRtimer_int16);
            this.grpBx_BDC_speed.Location = new System.Drawing.Point(298, 10);
            this.grpBx_BDC_speed.Name = "grpBx_BDC_speed";
            this.grpBx_BDC_speed.Size = new System.Drawing.Size(214, 336);
            this.grpBx_BDC_speed.TabIndex = 48;
            this.grpBx_BDC_speed.TabStop = false;
            this.grpBx_BDC_speed.Text = "SPEED";
            // 
            // radioB_BDC_pwmPercent
            // 
            this.radioB_BDC_pwmPercent.AutoSize = true;
            this.radioB_BDC_pwmPercent.Checked = true;
            this.radioB_BDC_pwmPercent.Location = new System.Drawing.Point(190, 151);
            this.radioB_BDC_pwmPercent.Name = "radioB_BDC_pwmPercent";
            this.radioB_BDC_pwmPercent.Size = new System.Drawing.Size(14, 13);
            this.radioB_BDC_pwmPercent.TabIndex = 56;
            this.radioB_BDC_pwmPercent.TabStop = true;
            this.radioB_BDC_pwmPercent.UseVisualStyleBackColor = true;
            // 
            // panel__BDC_fastSpeedButtons
            // 
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.l_BDC_fastSpeedValueShow);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_1dot5);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_1dot25);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_1dot0);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_dot75);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_dot5);
            this.panel__BDC_fastSpeedButtons.Controls.Add(this.b_BDC_dot25);
            this.panel__BDC_fastSpeedButtons.Location = new System.Drawing.Point(27, 235);
            this.panel__BDC_fastSpeedButtons.Name = "panel__BDC_fastSpeedButtons";
            this.panel__BDC_fastSpeedButtons.Size = new System.Drawing.Size(175, 95);
            this.panel__BDC_fastSpeedButtons.TabIndex = 63;
            // 
            // l_BDC_fastSpeedValueShow
            // 
            this.l_BDC_fastSpeedValueShow.AutoSize = true;
            this.l_BDC_fastSpeedValueShow.Location = new System.Drawing.Point(126, 76);
            this.l_BDC_fastSpeedValueShow.Name = "l_BDC_fastSpeedValueShow";
            this.l_BDC_fastSpeedValueShow.Size = new System.Drawing.Size(46, 13);
            this.l_BDC_fastSpeedValueShow.TabIndex = 64;
            this.l_BDC_fastSpeedValueShow.Text = "0.25m/s";
            // 
            // b_BDC_1dot5
            // 
            this.b_BDC_1dot5.Location = new System.Drawing.Point(115, 42);
            this.b_BDC_1dot5.Name = "b_BDC_1dot5";
            this.b_BDC_1dot5.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_1dot5.TabIndex = 69;
            this.b_BDC_1dot5.Text = "1.5";
            this.b_BDC_1dot5.UseVisualStyleBackColor = true;
            this.b_BDC_1dot5.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_1dot25
            // 
            this.b_BDC_1dot25.Location = new System.Drawing.Point(59, 42);
            this.b_BDC_1dot25.Name = "b_BDC_1dot25";
            this.b_BDC_1dot25.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_1dot25.TabIndex = 68;
            this.b_BDC_1dot25.Text = "1.25";
            this.b_BDC_1dot25.UseVisualStyleBackColor = true;
            this.b_BDC_1dot25.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_1dot0
            // 
            this.b_BDC_1dot0.Location = new System.Drawing.Point(3, 42);
            this.b_BDC_1dot0.Name = "b_BDC_1dot0";
            this.b_BDC_1dot0.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_1dot0.TabIndex = 67;
            this.b_BDC_1dot0.Text = "1.0";
            this.b_BDC_1dot0.UseVisualStyleBackColor = true;
            this.b_BDC_1dot0.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_dot75
            // 
            this.b_BDC_dot75.Location = new System.Drawing.Point(115, 8);
            this.b_BDC_dot75.Name = "b_BDC_dot75";
            this.b_BDC_dot75.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_dot75.TabIndex = 66;
            this.b_BDC_dot75.Text = "0.75";
            this.b_BDC_dot75.UseVisualStyleBackColor = true;
            this.b_BDC_dot75.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_dot5
            // 
            this.b_BDC_dot5.Location = new System.Drawing.Point(59, 8);
            this.b_BDC_dot5.Name = "b_BDC_dot5";
            this.b_BDC_dot5.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_dot5.TabIndex = 65;
            this.b_BDC_dot5.Text = "0.5";
            this.b_BDC_dot5.UseVisualStyleBackColor = true;
            this.b_BDC_dot5.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_dot25
            // 
            this.b_BDC_dot25.Location = new System.Drawing.Point(3, 8);
            this.b_BDC_dot25.Name = "b_BDC_dot25";
            this.b_BDC_dot25.Size = new System.Drawing.Size(50, 28);
            this.b_BDC_dot25.TabIndex = 64;
            this.b_BDC_dot25.Text = "0.25";
            this.b_BDC_dot25.UseVisualStyleBackColor = true;
            this.b_BDC_dot25.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_BDC_radius_inch_value
            // 
            this.l_BDC_radius_inch_value.AutoSize = true;
            this.l_BDC_radius_inch_value.Location = new System.Drawing.Point(151, 125);
            this.l_BDC_radius_inch_value.Name = "l_BDC_radius_inch_value";
            this.l_BDC_radius_inch_value.Size = new System.Drawing.Size(33, 13);
            this.l_BDC_radius_inch_value.TabIndex = 55;
            this.l_BDC_radius_inch_value.Text = "6.00\"";
            // 
            // radioB_BDC_meterPERsec
            // 
            this.radioB_BDC_meterPERsec.AutoSize = true;
            this.radioB_BDC_meterPERsec.Location = new System.Drawing.Point(190, 100);
            this.radioB_BDC_meterPERsec.Name = "radioB_BDC_meterPERsec";
            this.radioB_BDC_meterPERsec.Size = new System.Drawing.Size(14, 13);
            this.radioB_BDC_meterPERsec.TabIndex = 54;
            this.radioB_BDC_meterPERsec.UseVisualStyleBackColor = true;
            // 
            // radioB_BDC_revPERsec
            // 
            this.radioB_BDC_revPERsec.AutoSize = true;
            this.radioB_BDC_revPERsec.Location = new System.Drawing.Point(190, 77);
            this.radioB_BDC_revPERsec.Name = "radioB_BDC_revPERsec";
            this.radioB_BDC_revPERsec.Size = new System.Drawing.Size(14, 13);
            this.radioB_BDC_revPERsec.TabIndex = 53;
            this.radioB_BDC_revPERsec.UseVisualStyleBackColor = true;
            // 
            // radioB_BDC_rpm
            // 
            this.radioB_BDC_rpm.AutoSize = true;
            this.radioB_BDC_rpm.Location = new System.Drawing.Point(190, 52);
            this.radioB_BDC_rpm.Name = "radioB_BDC_rpm";
            this.radioB_BDC_rpm.Size = new System.Drawing.Size(14, 13);
            this.radioB_BDC_rpm.TabIndex = 52;
            this.radioB_BDC_rpm.UseVisualStyleBackColor = true;
            // 
            // rdradioB_BDC_tmrPeriod
            // 
            this.rdradioB_BDC_tmrPeriod.AutoSize = true;
            this.rdradioB_BDC_tmrPeriod.Location = new System.Drawing.Point(190, 24);
            this.rdradioB_BDC_tmrPeriod.Name = "rdradioB_BDC_tmrPeriod";
            this.rdradioB_BDC_tmrPeriod.Size = new System.Drawing.Size(14, 13);
            this.rdradioB_BDC_tmrPeriod.TabIndex = 51;
            this.rdradioB_BDC_tmrPeriod.UseVisualStyleBackColor = true;
            // 
            // b_BDC_updateSpeed
            // 
            this.b_BDC_updateSpeed.Location = new System.Drawing.Point(62, 201);
            this.b_BDC_updateSpeed.Name = "b_BDC_updateSpeed";
            this.b_BDC_updateSpeed.Size = new System.Drawing.Size(109, 27);
            this.b_BDC_updateSpeed.TabIndex = 53;
            this.b_BDC_updateSpeed.Text = "UPDATE SPEED";
            this.b_BDC_updateSpeed.UseVisualStyleBackColor = true;
            this.b_BDC_updateSpeed.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txBx_BDC_radius_cm
            // 
            this.txBx_BDC_radius_cm.Location = new System.Drawing.Point(99, 122);
            this.txBx_BDC_radius_cm.Name = "txBx_BDC_radius_cm";
            this.txBx_BDC_radius_cm.Size = new System.Drawing.Size(43, 20);
            this.txBx_BDC_radius_cm.TabIndex = 50;
            this.txBx_BDC_radius_cm.Text = "15.24";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 50;
            this.label7.Text = "PWM %:";
            // 
            // l_BDC_radiusShow
            // 
            this.l_BDC_radiusShow.AutoSize = true;
            this.l_BDC_radiusShow.Location = new System.Drawing.Point(24, 125);
            this.l_BDC_radiusShow.Name = "l_BDC_radiusShow";
            this.l_BDC_radiusShow.Size = new System.Drawing.Size(74, 13);
            this.l_BDC_radiusShow.TabIndex = 49;
            this.l_BDC_radiusShow.Text = "RADIUS (cm):";
            // 
            // txBx_BDC_PWM
            // 
            this.txBx_BDC_PWM.Location = new System.Drawing.Point(99, 148);
            this.txBx_BDC_PWM.Name = "txBx_BDC_PWM";
            this.txBx_BDC_PWM.Size = new System.Drawing.Size(85, 20);
            this.txBx_BDC_PWM.TabIndex = 49;
            this.txBx_BDC_PWM.Text = "20.000";
            // 
            // txBx_BDC_meterPERsec
            // 
            this.txBx_BDC_meterPERsec.Location = new System.Drawing.Point(99, 97);
            this.txBx_BDC_meterPERsec.Name = "txBx_BDC_meterPERsec";
            this.txBx_BDC_meterPERsec.Size = new System.Drawing.Size(85, 20);
            this.txBx_BDC_meterPERsec.TabIndex = 48;
            this.txBx_BDC_meterPERsec.Text = "1.0472";
            // 
            // txBx_BDC_RevPerSec
            // 
            this.txBx_BDC_RevPerSec.Location = new System.Drawing.Point(99, 70);
            this.txBx_BDC_RevPerSec.Name = "txBx_BDC_RevPerSec";
            this.txBx_BDC_RevPerSec.Size = new System.Drawing.Size(85, 20);
            this.txBx_BDC_RevPerSec.TabIndex = 47;
            this.txBx_BDC_RevPerSec.Text = "0.625";
            // 
            // txBx_BDC_RPM
            // 
            this.txBx_BDC_RPM.Location = new System.Drawing.Point(99, 45);
            this.txBx_BDC_RPM.Name = "txBx_BDC_RPM";
            this.txBx_BDC_RPM.Size = new System.Drawing.Size(85, 20);
            this.txBx_BDC_RPM.TabIndex = 46;
            this.txBx_BDC_RPM.Text = "0.0104166";
            // 
            // txBx_BDC_TMR
            // 
            this.txBx_BDC_TMR.Location = new System.Drawing.Point(99, 18);
            this.txBx_BDC_TMR.Name = "txBx_BDC_TMR";
            this.txBx_BDC_TMR.Size = new System.Drawing.Size(85, 20);
            this.txBx_BDC_TMR.TabIndex = 45;
            this.txBx_BDC_TMR.Text = "25000";
            // 
            // l_BDC_mPERs
            // 
            this.l_BDC_mPERs.AutoSize = true;
            this.l_BDC_mPERs.Location = new System.Drawing.Point(59, 100);
            this.l_BDC_mPERs.Name = "l_BDC_mPERs";
            this.l_BDC_mPERs.Size = new System.Drawing.Size(25, 13);
            this.l_BDC_mPERs.TabIndex = 44;
            this.l_BDC_mPERs.Text = "m/s";
            // 
            // l_BDC_rps
            // 
            this.l_BDC_rps.AutoSize = true;
            this.l_BDC_rps.Location = new System.Drawing.Point(35, 73);
            this.l_BDC_rps.Name = "l_BDC_rps";
            this.l_BDC_rps.Size = new System.Drawing.Size(58, 13);
            this.l_BDC_rps.TabIndex = 42;
            this.l_BDC_rps.Text = "REV/SEC:";
            // 
            // l_BDC_rpm
            // 
            this.l_BDC_rpm.AutoSize = true;
            this.l_BDC_rpm.Location = new System.Drawing.Point(59, 48);
            this.l_BDC_rpm.Name = "l_BDC_rpm";
            this.l_BDC_rpm.Size = new System.Drawing.Size(34, 13);
            this.l_BDC_rpm.TabIndex = 40;
            this.l_BDC_rpm.Text = "RPM:";
            // 
            // l_BDC_CCPRtimer_int16
            // 
            this.l_BDC_CCPRtimer_int16.AutoSize = true;
            this.l_BDC_CCPRtimer_int16.Location = new System.Drawing.Point(59, 24);
            this.l_BDC_CCPRtimer_int16.Name = "l_BDC_CCPRtimer_int16";
            this.l_BDC_CCPRtimer_int16.Size = new System.Drawing.Size(34, 13);
            this.l_BDC_CCPRtimer_int16.TabIndex = 38;
            this.l_BDC_CCPRtimer_int16.Text = "TMR:";
            // 
            // gpBx_BDC_continuous
            // 
            this.gpBx_BDC_continuous.Controls.Add(this.b_BDC_continStop);
            this.gpBx_BDC_continuous.Controls.Add(this.b_BDC_continCounterClockwise);
            this.gpBx_BDC_continuous.Controls.Add(this.b_BDC_continClockwise);
            this.gpBx_BDC_continuous.Controls.Add(this.radioB_BDC_continCounterClockwise);
            this.gpBx_BDC_continuous.Controls.Add(this.radioB_BDC_continClockwise);
            this.gpBx_BDC_continuous.Location = new System.Drawing.Point(168, 137);
            this.gpBx_BDC_continuous.Name = "gpBx_BDC_continuous";
            this.gpBx_BDC_continuous.Size = new System.Drawing.Size(110, 205);
            this.gpBx_BDC_continuous.TabIndex = 46;
            this.gpBx_BDC_continuous.TabStop = false;
            // 
            // b_BDC_continStop
            // 
            this.b_BDC_continStop.Location = new System.Drawing.Point(6, 155);
            this.b_BDC_continStop.Name = "b_BDC_continStop";
            this.b_BDC_continStop.Size = new System.Drawing.Size(95, 39);
            this.b_BDC_continStop.TabIndex = 14;
            this.b_BDC_continStop.Text = "STOP";
            this.b_BDC_continStop.UseVisualStyleBackColor = true;
            this.b_BDC_continStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_continCounterClockwise
            // 
            this.b_BDC_continCounterClockwise.Location = new System.Drawing.Point(6, 110);
            this.b_BDC_continCounterClockwise.Name = "b_BDC_continCounterClockwise";
            this.b_BDC_continCounterClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_BDC_continCounterClockwise.TabIndex = 13;
            this.b_BDC_continCounterClockwise.Text = "COUNTER CLOCKWISE";
            this.b_BDC_continCounterClockwise.UseVisualStyleBackColor = true;
            this.b_BDC_continCounterClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_BDC_continClockwise
            // 
            this.b_BDC_continClockwise.Location = new System.Drawing.Point(7, 62);
            this.b_BDC_continClockwise.Name = "b_BDC_continClockwise";
            this.b_BDC_continClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_BDC_continClockwise.TabIndex = 12;
            this.b_BDC_continClockwise.Text = "CLOCKWISE";
            this.b_BDC_continClockwise.UseVisualStyleBackColor = true;
            this.b_BDC_continClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // radioB_BDC_continCounterClockwise
            // 
            this.radioB_BDC_continCounterClockwise.AutoCheck = false;
            this.radioB_BDC_continCounterClockwise.AutoSize = true;
            this.radioB_BDC_continCounterClockwise.Location = new System.Drawing.Point(7, 42);
            this.radioB_BDC_continCounterClockwise.Name = "radioB_BDC_continCounterClockwise";
            this.radioB_BDC_continCounterClockwise.Size = new System.Drawing.Size(78, 17);
            this.radioB_BDC_continCounterClockwise.TabIndex = 1;
            this.radioB_BDC_continCounterClockwise.Text = "COUNTER";
            this.radioB_BDC_continCounterClockwise.UseVisualStyleBackColor = true;
            // 
            // radioB_BDC_continClockwise
            // 
            this.radioB_BDC_continClockwise.AutoCheck = false;
            this.radioB_BDC_continClockwise.AutoSize = true;
            this.radioB_BDC_continClockwise.Checked = true;
            this.radioB_BDC_continClockwise.Location = new System.Drawing.Point(7, 22);
            this.radioB_BDC_continClockwise.Name = "radioB_BDC_continClockwise";
            this.radioB_BDC_continClockwise.Size = new System.Drawing.Size(88, 17);
            this.radioB_BDC_continClockwise.TabIndex = 0;
            this.radioB_BDC_continClockwise.Text = "CLOCKWISE";
            this.radioB_BDC_continClockwise.UseVisualStyleBackColor = true;
            // 
            // tabWormLinearStage
            // 
            this.tabWormLinearStage.Controls.Add(this.panel_worm);
            this.tabWormLinearStage.Location = new System.Drawing.Point(4, 22);
            this.tabWormLinearStage.Name = "tabWormLinearStage";
            this.tabWormLinearStage.Size = new System.Drawing.Size(850, 358);
            this.tabWormLinearStage.TabIndex = 5;
            this.tabWormLinearStage.Text = "WORM LINEAR SLIDE";
            this.tabWormLinearStage.UseVisualStyleBackColor = true;
            // 
            // panel_worm
            // 
            this.panel_worm.Controls.Add(this.grpBx_GS1_motorSelect);
            this.panel_worm.Controls.Add(this.b_worm_refreshScreen);
            this.panel_worm.Controls.Add(this.b_worm_stop);
            this.panel_worm.Controls.Add(this.grpBx_wormSlideModel);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
