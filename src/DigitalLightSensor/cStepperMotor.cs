/*
 * Declares the fixed two-character codes and the instance fields of the cStepperMotor form. Each
 * device family has one command code (F0, F1, F2, F3, F4 or E0) and, except E0, a table of sub
 * codes that starts at 00. The WORM_ and ROT_ families add CMD_ and STATUS_ value sets, and GS1_
 * adds a CMD_ set. Several names hold the same command code, and sub code values repeat across
 * tables, so a sub code identifies an operation only together with its command code. The remaining
 * fields hold the tab pages and controls, a timer, device identity values and handles, and the two
 * HID report objects that any member of the form can reach.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cStepperMotor : Form
    {

        //Constant variables to configure motor
        const string StepperMotor0 = "F0";

        /// <summary>
        /// Sub codes for StepperMotor0 (F0) run from 00 to 0B with no gaps, twelve in all. The set
        /// names fill 00 to 08 and the three get names sit last, at 09 to 0B. The same strings
        /// recur under every other command code, so a value such as 04 names speed only when it is
        /// paired with F0.
        /// </summary>
        const string StepperMotor_setAllParmThenRun = "00";
        const string StepperMotor_OffDisable = "01";
        const string StepperMotor_setCoilEnergizedCounterValue = "02";
        const string StepperMotor_setNumberOfStepsinStepMode = "03";
        const string StepperMotor_setMotorSpeedValue = "04";
        const string StepperMotor_setDesiredMotorPosition = "05";
        const string StepperMotor_setUpperOscillationTogglePosition = "06";
        const string StepperMotor_setLowerOscillationTogglePosition = "07";
        const string StepperMotor_setInstructionMode = "08";
        const string StepperMotor_getCurrentMotorPosition = "09";
        const string StepperMotor_getNumStepsInFullRevolution = "0A";
        const string StepperMotor_getMotorSpeedValue = "0B";

        /// <summary>
        /// Command code F1. Its nine sub codes run 00 to 08, and the two get names (02 and 04) sit
        /// among the set names rather than at the end as they do in the F0 table.
        /// </summary>
        const string LinearStage0 = "F1";
        const string LinearStage_setAllParm = "00";
        const string LinearStage_FindSlideLength = "01";
        const string LinearStage_getCurrentStepPosition = "02";
        const string LinearStage_setDesiredStepPosition = "03";
        const string LinearStage_getDoneMoving = "04";
        const string LinearStage_setMotorvelocity = "05";
        const string LinearStage_setInstruction = "06";
        const string LinearStage_setNumberOfSteps = "07";
        const string LinearStage_setOscillationPoints = "08";


        /// <summary>
        /// Command code F3, the same value as GS1_control_wiperArm and wiper_0, so the brushed DC,
        /// wiper-arm and wiper_ names all resolve to one code. The twelve sub codes below run 00 to
        /// 0B with no gaps.
        /// </summary>
        const string BrushedDCMotor0 = "F3";
        const string BrushedDCMotor_Init = "00";
        const string BrushedDCMotor_SetFrequency = "01";
        const string BrushedDCMotor_setDutyCycle = "02";
        const string BrushedDCMotor_ActivateDeactivate = "03";
        const string BrushedDCMotor_getPWMDutyCyclePercentage = "04";
        const string BrushedDCMotor_getTimer1Value = "05";
        const string BrushedDCMotor_getRevePerSec = "06";
        const string BrushedDCMotor_setPercentageANSfrequency = "07";
        /// <summary>
        /// 08 and 09 continue the F3 sequence directly after the percentage-and-frequency entry at
        /// 07. 0A and 0B close the table.
        /// </summary>
        const string BrushedDCMotor_setPIDcontrol = "08";
        const string BrushedDCMotor_UpdateSettings = "09";
        const string BrushedDCMotor_GetStatus = "0A";
        const string BrushedDCMotor_Pause = "0B";

        //ELT worm gear linear stage
        const string WORM_control_USB = "F4"; //USB command
        /// <summary>
        /// Sub codes for WORM_control_USB (F4) run from 00 to 0D as one unbroken sequence. The
        /// blank line after 08 only splits the list visually; 09 to 0D continue it.
        /// </summary>
        const string WORM_init_Slide = "00"; //sub command
        const string WORM_GetStatus = "01";
        const string WORM_SetInstruction = "02";
        const string WORM_SetDesiredPositionAndGo = "03";
        const string WORM_SetNumberOfStepsAndGo = "04";
        const string WORM_SetOscillationPointsAndGo = "05";
        const string WORM_SetCountStepsInSlideAndGo = "06";
        const string WORM_SetMotorSpeed = "07";
        const string WORM_SetMotorStartUpSpeed = "08";

        /// <summary>
        /// These five continue the F4 sub code numbering at 09 to 0D. Four of them are setters for
        /// stored step positions or init status, and only 0A names the current step rather than a
        /// passed value.
        /// </summary>
        const string WORM_SetInitStatus = "09";
        const string WORM_SetCurrentStepAsTare = "0A";
        const string WORM_SetTareStepPosition = "0B";
        const string WORM_SetLastStepPosition = "0C";
        const string WORM_SetHomeStepPosition = "0D";

        /// <summary>
        /// The CMD_ values form a set separate from the sub codes and have no command code of their
        /// own. Their strings reuse sub code values of the same family: 0A here equals
        /// WORM_SetCurrentStepAsTare, 05 equals WORM_SetOscillationPointsAndGo and 03 equals
        /// WORM_SetDesiredPositionAndGo. A bare string therefore does not show which set it came
        /// from. The values are not contiguous: 03, 05, 08, 0A, then 0C to 0F.
        /// </summary>
        const string WORM_CMD_GOTOPOSITION = "0A";
        const string WORM_CMD_INITIALIZE = "05";
        const string WORM_CMD_OSCILLATE = "08";
        const string WORM_CMD_STOP = "03";
        const string WORM_CMD_HALT = "0C";

        /// <summary>
        /// 0D, 0E and 0F follow WORM_CMD_HALT at 0C, making eight WORM_CMD_ values in all. Each has
        /// the same string as the same-named ROT_CMD_ value.
        /// </summary>
        const string WORM_CMD_RUN_TO_LOWERLIMIT = "0D";
        const string WORM_CMD_RUN_TO_UPPERLIMIT = "0E";
        const string WORM_CMD_COUNT_STEPS_IN_SLIDE = "0F";

        /// <summary>
        /// Seven status values run from 00 to 06 in order. As strings they coincide with sub codes
        /// 00 to 06 of the same family, so a status string carries no marker of its own.
        /// </summary>
        const string WORM_STATUS_DISABLED = "00";
        const string WORM_STATUS_HAULTED = "01";
        const string WORM_STATUS_SLEEPING = "02";
        const string WORM_STATUS_RUNNING_FORWARD = "03";
        const string WORM_STATUS_RUNNING_REVERSE = "04";
        const string WORM_STATUS_POS_ABOVE_LIMIT = "05";
        const string WORM_STATUS_POS_BELOW_LIMIT = "06";

        //ELT rotationg stage
        const string ROT_control_USB = "F2"; //USB command
        /// <summary>
        /// The sub codes for ROT_control_USB (F2) match the WORM_ table value for value, from init
        /// at 00 through the home step position at 0D. Only the command code differs, F2 instead of
        /// F4.
        /// </summary>
        const string ROT_init_Slide = "00"; //sub command
        const string ROT_GetStatus = "01";
        const string ROT_SetInstruction = "02";
        const string ROT_SetDesiredPositionAndGo = "03";
        const string ROT_SetNumberOfStepsAndGo = "04";
        const string ROT_SetOscillationPointsAndGo = "05";
        const string ROT_SetCountStepsInSlideAndGo = "06";
        const string ROT_SetMotorSpeed = "07";
        const string ROT_SetMotorStartUpSpeed = "08";

        /// <summary>
        /// These five repeat WORM_ sub codes 09 to 0D under the F2 command code.
        /// </summary>
        const string ROT_SetInitStatus = "09";
        const string ROT_SetCurrentStepAsTare = "0A";
        const string ROT_SetTareStepPosition = "0B";
        const string ROT_SetLastStepPosition = "0C";
        const string ROT_SetHomeStepPosition = "0D";

        /// <summary>
        /// These equal the WORM_CMD_ set, including the overlaps with sub codes 03, 05 and 0A.
        /// </summary>
        const string ROT_CMD_GOTOPOSITION = "0A";
        const string ROT_CMD_INITIALIZE = "05";
        const string ROT_CMD_OSCILLATE = "08";
        const string ROT_CMD_STOP = "03";
        const string ROT_CMD_HALT = "0C";

        /// <summary>
        /// 0D to 0F follow ROT_CMD_HALT at 0C, as in the worm set.
        /// </summary>
        const string ROT_CMD_RUN_TO_LOWERLIMIT = "0D";
        const string ROT_CMD_RUN_TO_UPPERLIMIT = "0E";
        const string ROT_CMD_COUNT_STEPS_IN_SLIDE = "0F";

        /// <summary>
        /// These are the same seven status strings, 00 to 06, as the WORM_STATUS_ set.
        /// </summary>
        const string ROT_STATUS_DISABLED = "00";
        const string ROT_STATUS_HAULTED = "01";
        const string ROT_STATUS_SLEEPING = "02";
        const string ROT_STATUS_RUNNING_FORWARD = "03";
        const string ROT_STATUS_RUNNING_REVERSE = "04";
        const string ROT_STATUS_POS_ABOVE_LIMIT = "05";
        const string ROT_STATUS_POS_BELOW_LIMIT = "06";


        //ELT common subs
        const string GS1_control_wormGearSlide = "F4"; //USB command
        /// <summary>
        /// GS1_control_rotationStage holds F2, the value of ROT_control_USB. The worm gear slide
        /// code above it holds F4, the value of WORM_control_USB. The GS1_ and family-specific
        /// names therefore share command codes.
        /// </summary>
        const string GS1_control_rotationStage = "F2"; //USB command
        const string GS1_control_wiperArm = "F3"; //USB command

        /// <summary>
        /// A second sub code table under F4, numbered 00 to 0B, that assigns values differently
        /// from the WORM_ table. Status is 0B here but WORM_GetStatus is 01, and 03 is a get-set
        /// desired position here but WORM_SetDesiredPositionAndGo there. A GS1_ value cannot stand
        /// in for the WORM_ value that has a similar name.
        /// </summary>
        const string GS1_init_wormGearSlide = "00"; //sub command
        const string GS1_wormgetSlideLengthAndInitStatus = "01";
        const string GS1_wormgetCurrentPosition = "02";
        const string GS1_wormgetSetDesiredPosition = "03";
        const string GS1_IsDonemoving_wormGearSlide = "04";
        const string GS1_updateSpeed_wormGearSlide = "05";
        const string GS1_wormSetInstruction = "06";
        const string GS1_wormSetNumberOfStepsAndGo = "07";
        const string GS1_wormSetOscillationPoints = "08";
        const string GS1_wormGetMotorSpeed = "09";
        const string GS1_wormSetMotorStartUpSpeed = "0A";
        const string GS1_wormGetStatus = "0B";

        /// <summary>
        /// The six GS1_CMD_ values equal the same-named WORM_CMD_ values. This set has no halt or
        /// count-steps-in-slide entry.
        /// </summary>
        const string GS1_CMD_GOTOPOSITION = "0A";
        const string GS1_CMD_INITIALIZE = "05";
        const string GS1_CMD_OSCILLATE = "08";
        const string GS1_CMD_STOP = "03";

        const string GS1_CMD_RUN_TO_LOWERLIMIT = "0D";
        const string GS1_CMD_RUN_TO_UPPERLIMIT = "0E";

        /// <summary>
        /// E0 is the only E-prefixed command code, and no sub code table is declared for it in this
        /// class.
        /// </summary>
        const string USBTOOL0 = "E0"; //USB command

        /// <summary>
        /// This is a third name for F3, beside BrushedDCMotor0 and GS1_control_wiperArm. Of its
        /// four sub codes, 00 and 01 match the BrushedDCMotor_ init and set-frequency names. 02 and
        /// 03 are named send-command and get-status here but duty cycle and activate/deactivate in
        /// that table.
        /// </summary>
        const string wiper_0 = "F3"; //USB command
        const string wiper_Init = "00"; //sub command
        const string wiper_SetFrequency = "01";
        const string wiper_sendCommand = "02";
        const string wiper_GetStatus = "03";

        /// <summary>
        /// The control fields have no initializer and no access modifier, so each is private and
        /// null until assigned. Using one before assignment throws NullReferenceException.
        /// </summary>
        TabControl tabCon_form1;

        /// <summary>
        /// Indentation of the fields below has no effect in C#. Which control sits inside which
        /// tab, panel or group box depends only on how each is added to a parent's Controls
        /// collection.
        /// </summary>
        TabPage tab_genericStepper;
            TextBox txBx_degreeLSB;
            Label l_degreesInRev;
            GroupBox grpBx_stepsOrDegrees;
                /// <summary>
                /// Radio buttons that share one parent uncheck each other by default. This pair
                /// acts as a single steps-or-degrees choice only if both are added to the same
                /// container.
                /// </summary>
                RadioButton radioB_degreeUnit_steps;
                RadioButton radioB_degreeUnit_degrees;
            Button b_findStepsInRev;
            CheckBox chkBx_gotoPosition;
            GroupBox grpBx_GotoDesiredPos;
                Button b_goToPositionCounterClockwise;
                Button b_goToPositionClockwise;
                NumericUpDown nud_gotoDesiredPosition;
            Label l_stepsIn360;
            TextBox txtBx_numStepsInFullRev;
            Label l_sleep;
            TextBox txtBx_sleepValue;
            CheckBox chkBx_oscillate;
            CheckBox chkBx_continuous;
            CheckBox chkBx_STEP;
            Button b_initializeMotor;
            GroupBox grpBx_oscillate;
                Button b_oscillateStop;
                Label l_oscAngleTwo;
                NumericUpDown nud_osc_angleTwo;
                Button b_oscillateCounterClockwise;
                Button b_oscillateClockwise;
                Label l_osc_startPosition;
                NumericUpDown nud_osc_angleOne;
            GroupBox grpBx_step;
                Button b_step_stop;
                Button b_step_counterClockwise;
                Button b_step_step_clockwise;
                Label l_stepNumOfSteps;
                NumericUpDown nud_step_numberOfSteps;
            GroupBox grpBx_continuous;
                Button b_continuous_stop;
                Button b_continuous_counter;
                Button b_continuous_clockwise;
                RadioButton radioB_continuous_counter;
                RadioButton radioB_continuous_clockwise;
            /// <summary>
            /// By name, each speed radio button pairs with one text box: meters per second,
            /// revolutions per second, RPM and step time in microseconds. The radius box is a
            /// further input beside them.
            /// </summary>
            GroupBox grpBx_speed;
                Label l_speedcmInches;
                RadioButton radioB_speed_metersPerSec;
                RadioButton radioB_speedRevsPerSec;
                RadioButton radioB_speed_RPM;
                RadioButton radioB_speed_stepTime_us;
                TextBox txBx_speedRadius_cm;
                Label l_speedDistanceToDUT;
                TextBox txBx_speedMetersPerSecond;
                TextBox txBx_speedRevsPerSecond;
                TextBox txBx_speedRPM;
                TextBox txBx_speedStepTime_us;
                Label l_speedMetersPerSecond;
                Label l_revPersecond;
                Label l_speedRPM;
                Label l_step_us;
                Button b_speed_update;
            Button b_getCurrentPosition;
            Label l_currentMotorPosition;
            TextBox txtBx_currentPosition;
            Button b_goToZero;

        /// <summary>
        /// The brushed DC speed group follows the same radio-plus-text-box pattern, with
        /// rdradioB_BDC_tmrPeriod and txBx_BDC_TMR in place of the step time pair.
        /// </summary>
        TabPage tabBrushedDC;
            Panel panel_brushedDCmotor;
                Button b_BDC_updateSpeed;
                Label l_BDC_pwmFrequency;
                TextBox txBx_BDC_pwmFreq_kHz;
                Label label7;
                TextBox txBx_BDC_PWM;
                GroupBox grpBx_BDC_speed;
                    Label l_BDC_radius_inch_value;
                    RadioButton radioB_BDC_meterPERsec;
                    RadioButton radioB_BDC_revPERsec;
                    RadioButton radioB_BDC_rpm;
                    RadioButton rdradioB_BDC_tmrPeriod;
                    TextBox txBx_BDC_radius_cm;
                    Label l_BDC_radiusShow;
                    TextBox txBx_BDC_meterPERsec;
                    TextBox txBx_BDC_RevPerSec;
                    TextBox txBx_BDC_RPM;
                    TextBox txBx_BDC_TMR;
                    Label l_BDC_mPERs;
                    Label l_BDC_rps;
                    Label l_BDC_rpm;
                    Label l_BDC_CCPRtimer_int16;
                GroupBox gpBx_BDC_continuous;
                    Button b_BDC_continStop;
                    Button b_BDC_continCounterClockwise;
                    Button b_BDC_continClockwise;
                    RadioButton radioB_BDC_continCounterClockwise;
                    RadioButton radioB_BDC_continClockwise;
                Button b_BDC_InitMotor;

        /// <summary>
        /// Positions on this tab are declared as step and millimetre text box pairs (current
        /// position, go-to, slide length), with a radio button pair for the two go-to units.
        /// </summary>
        TabPage tabbELTLinearStage;
            Panel panel_linearStage;
                Button b_linear_initStage;
                Button b_linearGoToZero;
                GroupBox gpBx_linearSpeed;
                    RadioButton radioB_Linarspeed_metersPerSec;
                    RadioButton radioB_Linear_speedRevsPerSec;
                    RadioButton radioB_Linear_RPM;
                    RadioButton radioB_linear_speed_Time_us;
                    TextBox txBx_linearSpeedMetersPerSec;
                    TextBox txBx_linearSpeedRevPSec;
                    TextBox txBx_linearSpeedRPM;
                    TextBox txBx_linearSpeedStepTime_us;
                    Label l_linearsSpeedMPS;
                    Label l_linearsSpeedRevPerSec;
                    Label l_linearsSpeedRPM;
                    Label l_linearsSpeedStepTime;
                    Button b_linearStageUpdateSpeed;
                Label l_LSsleep;
                TextBox txtBx_LSsleepValue;
                Button b_linearFindCurrentPosition;
                GroupBox gpBx_linear_Position;
                    TextBox txBx_slideLengthSteps;
                    Label l_LINEAR_currentPosStep;
                    Label l_linear_totalSteps;
                    TextBox txBx_linear_currentPositionsteps;
                Button b_linearGotoPosition;
                TextBox txtBx_LS_goToPosition_step;
                Button b_linearStop;
                TextBox txtBx_LS_oscilatePoint2mm;
                TextBox txtBx_LS_oscilatePoint1mm;
                Button b_linear_oscillate;
                Label l_LINEAR_currentPos_mm;
                TextBox txBx_linear_currentPosition_mm;
                RadioButton radioB_lineargoto_mm;
                RadioButton radioB_lineargotoSteps;
                Label l_linearPoint2_mm;
                Label l_linearPoint1_mm;
                Label l_linear_goto_mm;
                Label l_lineargotoSteps;
                TextBox txtBx_LS_goToPosition_mm;
                Button b_linear_stepPlus;
                Button b_linear_stepMinus;
                TextBox txBx_slideLengthmm;
                Label l_linear_totalStepsmm;
                TextBox txtBx_LS_stepPlusSteps;
                Label l_linearStepMinus;
                Label l_linearStepplus;
                TextBox txtBx_LS_stepMinusSteps;
                /// <summary>
                /// b_BDC_getSpeed and the BDC_ fields down to the fast speed panel are listed under
                /// the linear stage panel but carry brushed DC names. Their placement on screen
                /// comes only from the parent each is added to.
                /// </summary>
                Button b_BDC_getSpeed;

                RadioButton radioB_BDC_pwmPercent;
                CheckBox chkBx_BDC_usePIDcontrol;
                Label l_BDC_k_f;
                TextBox txBx_BDC_k_f;
                Label l_BDC_k_m;
                TextBox txBx_BDC_k_m;

                Panel panel__BDC_fastSpeedButtons;
                    Button b_BDC_1dot5;
                    Button b_BDC_1dot25;
                    Button b_BDC_1dot0;
                    Button b_BDC_dot75;
                    Button b_BDC_dot5;
                    Button b_BDC_dot25;
                    Label l_BDC_fastSpeedValueShow;

        /// <summary>
        /// The worm tab's distance group works in either millimetres or steps through its radio
        /// button pair. Speed entries are in seconds per step rather than the unit choices of the
        /// stepper tab.
        /// </summary>
        TabPage tabWormLinearStage;

            Panel panel_worm;
                GroupBox grpBx_GS1_distance;
                    Button b_worm_tare;
                    Button b_worm_gotoPosition;
                    RadioButton radioB_worm_workInmm;
                    RadioButton radioB_worm_workInSteps;
                    TextBox txBx_worm_Distance;
                    Label l_worm_steps_mm;
                Button b_worm_Init;
                GroupBox grpBx_GS1_wormSettings;
                    TextBox txBx_worm_stepTime_s;
                    Label l_worm_steptime;
                    Button b_worm_UpdateSpeed;
                    TextBox txBx_worm_SleepAfterTime;
                    Label l_worm_sleepAfter;
                Button b_worm_oscillate;

        /// <summary>
        /// The fields listed under this tab include BDC_-named groups and, from b_worm_stop on,
        /// worm-named controls. As with the other fields, the list order sets no parent.
        /// </summary>
        TabPage tabRotationStage;
            GroupBox grpBx_GS1_BDCwipperSettings;
                Button b_BDC_updateSettings;
            GroupBox grpBx_rotAngle;
                Button b_rot_gotoAngle;
                TextBox txBx_rot_GoToPosition;
            GroupBox groupBox3;
                Label l_BDC_IsMovingShow;
                Label l_BDC_IsInitializedShow;
                TextBox txBx_BDC_status_PWM;
                Label label16;
                Label label17;
                TextBox txBx_BDC_status_mPerS;
            CheckBox chkBx_BDC_monitor;


            Button b_worm_stop;
            GroupBox grpBx_wormSlideModel;
                RadioButton radioB_worm_greg;
                RadioButton radioB_worm_sean;
            Label l_worm_stepsPERmm;
            GroupBox groupBox1;
                Label l_worm_movingShow;
                Label l_worm_tareShow;
                Label l_worm_InitializedShow;
                TextBox txBx_worm_currentPosition_mm;
                Label l_worm_steps;
                Label l_worm_mm;
                TextBox txBx_worm_currentPositionSteps;
            Button b_worm_runToLowerLimit;
            Button b_worm_runToUpperLimit;
            TextBox txBx_worm_TotalNumberOfStepsInSlide;
            Button b_worm_findTotalLength;
            Label l_wormSteps3;
            TextBox txBx_worm_startStepTime_s;
            Label l_worm_startTime;
            Label l_worm_No2;
            Label l_worm_no1;
            Label l_worm_zero_mmAtStep;
            TextBox txBx_worm_zero_mmAtStep;
            TextBox txBx_worm_oscPoint2;
            TextBox txBx_worm_oscPoint1;
            Button b_worm_JogUp;
            Button b_worm_JogDown;
            
            Button b_rot_returnToZero;
            GroupBox grpBx_rotUnits;
                /// <summary>
                /// These are four unit choices for rotation: gradians, radians, degrees and steps.
                /// Like the other radio groups, they check exclusively only when they share one
                /// parent.
                /// </summary>
                RadioButton radioB_rot_unitsGrad;
                RadioButton radioB_rot_unitsRad;
                RadioButton radioB_rot_unitsDeg;
                RadioButton radioB_rot_unitsSteps;
            GroupBox grpBx_rotSettings;
                CheckBox chkBx_rot_oscillate;
                GroupBox grpBx_rotOscillate;
                    Button b_rot_oscStop;
                    Label l_rotOscAngle2;
                    Button b_rot_Oscillate;
                    Label l_rotOscAngle1;
                CheckBox chkBx_rot_goHome;
                CheckBox chkBx_rot_step;
                GroupBox grpBx_rotStep;
                    Button b_rot_stepStop;
                    Button b_rot_stepCounter;
                    Button b_rot_stepClockwise;
                    Label l_rotStepNumSteps;
                GroupBox grpBx_rotGoHome;
                    Button b_rot_goHomeStop;
                    Button b_rot_goHomeCounter;
                    Button b_rot_goHomeClockwise;
                RadioButton radioB_rotContinueCounter;
                RadioButton radioB_rotContinueClockwise;
            TextBox txBx_rot_TotalNumberOfStepsInRotation;
            Button b_rot_findTotalLength;
            Label l_rotSteps3;
            GroupBox grpBx_rotCurrentPos;
                Label l_rot_movingShow;
                Label l_rot_tareShow;
                Label l_rot_InitializedShow;
                TextBox txBx_rot_currentPosition_deg;
                Label l_rot_steps;
                Label l_worm_deg;
                TextBox txBx_rot_currentPositionSteps;
            GroupBox grpBx_rotSlideModel;
                RadioButton radioB_rot_greg;
                RadioButton radioB_rot_sean;
            Button b_rot_Init;
            /// <summary>
            /// The name is fully qualified because System.Threading is also imported and also
            /// defines a Timer, so a bare Timer would be ambiguous. The WinForms timer raises Tick
            /// on the UI thread, so a handler can touch controls directly.
            /// </summary>
            System.Windows.Forms.Timer timer1_motor;
            CheckBox chkBx_worm_monitor;
            TextBox txBx_worm_slideLength_mm;
            Label l_worm_slideLeng;
            TextBox txBx_worm_numStartSteps;
            Label l_worm_startSteps;
            TextBox txBx_worm_timeOutAfter_s;
            Label l_worm_waitBeforeTImeout;
            TextBox txBx_worm_jogValue;
            Button b_worm_refreshScreen;
            Label l_rot_stepsPERdeg;
            TextBox txBx_rot_timeOutAfter_s;
            Label l_rot_waitBeforeTImeout;
            TextBox txBx_rot_numStartSteps;
            Label l_rot_startSteps;
            TextBox txBx_rot_startStepTime_s;
            Label l_rot_startTime;
            TextBox txBx_rot_SleepAfterTime;
            Label l_rot_sleepAfter;
            TextBox txBx_rot_stepTime_s;
            Label l_rot_steptime;
            Button b_rot_Update;
            CheckBox chkBx_rot_monitor;
            Button b_rot_refreshDisplay;
            TextBox txBx_rot_oscPoint2;
            TextBox txBx_rot_oscPoint1;
            Button b_rot_tare;
            Label l_rot_0degAtStep;
            TextBox txBx_rot_zero_degAtStep;
            TextBox txBx_rot_jogValue;

        /// <summary>
        /// The test tab's panel2 holds fifteen buttons named in 10 mm steps from 10mm to 150mm.
        /// panel1 holds six speed buttons named like the brushed DC fast speed set.
        /// </summary>
        TabPage tabTest;
            Button b_testStartTest;
            TextBox txBx_TestStepDistance;
            Label label1;
            Label l_test_amountDone;
            Label label2;
            TextBox txBx_TestNumDistances;
            Label l_testStatusShow;
            Label label3;
            TextBox txBx_test_timePerEachLoop_s;
            Button b_testStop;
            CheckBox chkBx_motorRunsClockwise;
            Panel panel1;
                Label l_testSpeedShow;
                Button b_test_1dot5;
                Button b_test_1dot25;
                Button b_test_1dot0;
                Button b_test_dot75;
                Button b_test_dot5;
                Button b_test_dot25;
            Button b_testInitAll;
            Button b_testDeEnergizeMotors;
            Label label4;
            TextBox txBx_testAdditionalWiperOffTime_s;
            Button b_testReturnToWormHome;
            Button b_testReadCurrentWormPosition;
            Label l_testCurrentPosition;
            TextBox textBox1;
            Label label5;
            Panel panel2;
                Button b_test_150mm;
                Button b_test_140mm;
                Button b_test_130mm;
                Button b_test_120mm;
                Button b_test_110mm;
                Button b_test_100mm;
                Button b_test_90mm;
                Button b_test_80mm;
                Button b_test_70mm;
                Button b_test_60mm;
                Button b_test_50mm;
                Button b_test_40mm;
                Button b_test_30mm;
                Button b_test_20mm;
                Button b_test_10mm;

            TextBox txBx_TestTare;
        /// <summary>
        /// The name is used as it stands. The fields combine txBx_pow_ power inputs with
        /// b_pow_calculate, buffer boxes txBx_inbuf_0 to _3 and txBx_outbuf_2, and USB tool
        /// oscillator and LED controls.
        /// </summary>
        TabPage tabDeleate;
            TextBox txBx_pow_i_ave_NSEW_ma;
            Label label11;
            TextBox txBx_GWAITTime_ms;
            Label l_gwaitRevValueShow;
            TextBox txBx_pow_numPulses;
            Label label9;
            TextBox txBx_pow_pulseLen_us;
            Label label8;
            TextBox txBx_pow_LDR_ma;
            Label lLDR_mA;
            Button b_pow_calculate;
            TextBox txBx_pow_cycleTime_NSEW_ms;
            Label label6;
            TextBox txBx_pow_cycleTime_PROX_ms;
            Label label12;
            TextBox txBx_pow_i_ave_PROX_ma;
            Label label13;
            TextBox txBx_outbuf_2;
            Label label19;
            TextBox txBx_inbuf_2;
            Label label14;
            TextBox txBx_inbuf_1;
            Label label15;
            TextBox txBx_inbuf_0;
            Label label18;
            Button b_deleteRxTx;
            TextBox txBx_inbuf_3;
            Label label20;
            CheckBox chkBx_ubsTool_oscEnable;
            Button b_usbToolOscEnable;
            TextBox txBx_usbTool_oscFreq_kHz;
            Label label21;
            Button b_usbTool_ledBlink;
        /// <summary>
        /// Four radio buttons select among rotation, wiper, worm and original. Three of them have a
        /// time-in-seconds box beside them, and radioB_original has none.
        /// </summary>
        GroupBox grpBx_GS1_motorSelect;
                TextBox txBx_rotation_Time_s;
                TextBox txBx_wiper_Time_s;
                TextBox txBx_worm_Time_s;
                RadioButton radioB_rotation;
                RadioButton radioB_wiper;
                RadioButton radioB_worm;
                RadioButton radioB_original;

        /// <summary>
        /// Most wiper tab controls keep generic names (button1 to button9, textBox2 to textBox7).
        /// Only the b_wiper_ and txBx_wiper_ fields say what they are for by name.
        /// </summary>
        TabPage tabWiper;
            Panel panel_wiper;
                Button b_wiper_init;
                GroupBox groupBox5;
                    Panel panel4;
                    Label label29;
                        Button button4;
                        Button button5;
                        Button button6;
                        Button button7;
                        Button button8;
                        Button button9;
                    Label l_wiper_radius_inch_value;
                    Button b_wiper_updateSpeed;
                    TextBox txBx_wiper_radius_cm;
                    Label label32;
                    TextBox txBx_wiper_mPERs;
                    Label label33;
                GroupBox groupBox6;
                    Button b_wiper_stop;
                    Button b_wiper_counter;
                    Button b_wiper_clockwise;
                GroupBox groupBox8;
                    Label label28;
                    RadioButton radioButton6;
                    RadioButton radioButton7;
                GroupBox groupBox7;
                    Button button3;
                    TextBox textBox5;
                    Label label25;
                    TextBox textBox6;
                    Label label26;
                    TextBox textBox7;
                    Label label27;
                GroupBox groupBox4;
                    Button button2;
                    TextBox textBox4;
                    Label label24;
                    TextBox textBox3;
                    Label label23;
                    TextBox textBox2;
                    Label label22;
                Button button1;
                GroupBox groupBox2;

        TabPage tabPage1;
            Panel panel3;
                GroupBox groupBox12;
                    Button button15;
                    Button button14;
                GroupBox groupBox11;
                    Button button11;
                    TextBox textBox11;
                    Label label37;
                GroupBox groupBox9;
                    Label label39;
                    Label label38;
                    Label label30;
                    Label label31;
                    PictureBox pictureBox1;
                GroupBox groupBox10;
                    Button button10;
                    TextBox textBox8;
                    Label label34;
                    TextBox textBox9;
                    Label label35;
                    TextBox textBox10;
                    Label label36;
                Button button13;

        /// <summary>
        /// tabPage2 groups fifteen generically named buttons in panel6. grpBx_powerCalculation adds
        /// three radio choices for proximity, one-axis gesture and four-way gesture power.
        /// </summary>
        TabPage tabPage2;
            Panel panel5;
                GroupBox groupBox16;
                    Panel panel6;
                            Button button20;
                            Button button21;
                            Button button24;
                            Button button25;
                            Button button27;
                            Button button28;
                            Button button29;
                            Button button30;
                            Button button31;
                            Button button32;
                            Button button33;
                            Button button34;
                            Button button35;
                            Button button36;
                            Button button37;
                GroupBox groupBox14;
                    TextBox textBox15;
                    Button button16;
                    Label label40;
                    Button button17;
                    Button button19;
                    Button button18;
                GroupBox groupBox15;
                    Label label46;
                GroupBox groupBox17;
                    Label label41;
                GroupBox groupBox13;
                    Button button12;
                    TextBox textBox12;
                    Label label47;
                    TextBox textBox13;
                    Label label48;
                    TextBox textBox14;
                    Label label49;
                    TextBox textBox24;
                    Button button22;
                    Button button23;
                    Button button26;
                    TextBox textBox28;
                    Label label56;
                GroupBox grpBx_powerCalculation;
                    RadioButton radioB_powerProximity;
                    RadioButton radioB_powerNSorEWgesture;
                    RadioButton radioB_powerNSEWgesture;

        TextBox textBox_output;
        /// <summary>
        /// EVM_ID is the only public field, so code outside the form can read or replace it. Its
        /// initializer runs when the form is constructed, giving each form its own sEVM_ID.
        /// </summary>
        public sEVM_ID EVM_ID = new sEVM_ID();

        /// <summary>
        /// The product and vendor IDs default to 0 until assigned.
        /// </summary>
        private int myProductID;
        private int myVendorID;
        /// <summary>
        /// Both handles are IntPtr.Zero until assigned.
        /// </summary>
        private IntPtr FormHandle;
        private IntPtr deviceNotificationHandle;
        private string hidUsage;
        /// <summary>
        /// myDeviceDetected is false until code sets it.
        /// </summary>
        private bool myDeviceDetected;
        /// <summary>
        /// StartTime is DateTime.MinValue until code sets it.
        /// </summary>
        private DateTime StartTime;

        // Objects to support USB HID communications

        private cHid.OutputReportViaInterruptTransfer myOutputReport;
        /// <summary>
        /// The output and input reports are separate nested types of cHid.
        /// </summary>
        private cHid.InputReportViaInterruptTransfer myInputReport;

    }

}
