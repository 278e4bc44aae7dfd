
/*
 * Routes button clicks on the motor-control form to actions for a brushed DC motor, a stepper
 * motor, a linear stage and two NEMA23 groups (worm and rot), using each control's Name as the
 * switch key. The stepper helpers share one packet pattern: take a fresh array from
 * ctools.createUSBCommandStringArray, put StepperMotor0 in entry 0 and a hex command code in entry
 * 1, write payload bytes as two-digit hex strings, then send it through
 * send_recieve_HID_Messsage64 with the shared IsValid flag. The speed group box converts between
 * step time, RPM, revolutions per second and metres per second. The eventHandlerPause flag keeps
 * the text-box mouse-up handler and the speed update from running into each other.
 */
namespace DigitalLightSensor 
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using System.IO.Ports;

    public partial class cStepperMotor : Form
    {
        /// <summary>
        /// Dispatches every motor button by the sender's Name; a name with no case falls to default
        /// and does nothing. The stepper speed boxes are recalculated first, on every click, so any
        /// case that reads txBx_speedStepTime_us sees a step time derived from whichever speed unit
        /// is selected.
        /// </summary>
        private void b_eventHandler(Object sender, EventArgs e)
        {
            //####################################################################################
            //  Variables


            float speed_time_us = (float)0.0; 

                                                       
            //  Press the appropriate button and run the correct method. 
            String did_sender = (string)getEventSenderData("Name", sender, e);


            // Runs before the switch, even for DC-motor, linear-stage and NEMA23 buttons, so stale
            // speed text never reaches the stepper commands below.
            recalculateMotorSpeedGroupBox(true);
                       
            switch (did_sender)
            {
                //#####	BDC Motor
                case "b_BDC_continClockwise":
                    // Direction is passed as a word ("clockwise", "counter", "stop") along with
                    // the PID checkbox. Each BDC case ends by refreshing the BDC parameter
                    // display.
                    BDC_runStopMotor("clockwise", chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_continCounterClockwise":
                    BDC_runStopMotor("counter", chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_continStop":
                    BDC_runStopMotor("stop", chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_InitMotor":
                    BDC_initialize();
                    // The status read needs the radius from the BDC radius box, parsed to double.
                    BDC_getStatus(ctools.string_to_double(txBx_BDC_radius_cm.Text));
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_updateSpeed":
                    // Both updates are sent on one click, the closed-loop one first, and each gets
                    // the PID checkbox state along with its own text-box values.
                    BDC_updateSpeed_closedLoop(txBx_BDC_pwmFreq_kHz.Text, txBx_BDC_k_m.Text, txBx_BDC_k_f.Text, txBx_BDC_RevPerSec.Text, chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateSpeed(txBx_BDC_pwmFreq_kHz.Text, txBx_BDC_PWM.Text, chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_dot25":
                    // The button's own name is passed, so the preset speed for all six fast-speed
                    // buttons is chosen inside BDC_fastSpeedButton.
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_dot5":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_dot75":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_1dot0":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_1dot25":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_1dot5":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_getSpeed":
                    BDC_UpdateSpeedGroupBox(ctools.string_to_double(txBx_BDC_radius_cm.Text));
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_BDC_updateSettings":
                    BDC_updateNonSpeedSettings(txBx_BDC_pwmFreq_kHz.Text, txBx_BDC_k_m.Text, txBx_BDC_k_f.Text, chkBx_BDC_usePIDcontrol.Checked);
                    BDC_updateGUIwindowWithMotorParams();
                    break;




                //######	Stepper Motor
                case "b_step_stop":
                    // The motor is disabled before the direction radios and mode checkboxes are
                    // cleared.
                    stepperMotor_offDisable();

                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = false;
                    checkBoxUpdate("OFF");
                    break;
                case "b_step_step_clockwise":
                    checkBoxUpdate("STEP");
                    stepperMotorSetParamRUNStep(true, Convert.ToInt32(nud_step_numberOfSteps.Value), Convert.ToDouble(txBx_speedStepTime_us.Text));

                    break;
                case "b_step_counterClockwise":
                    checkBoxUpdate("STEP");
                    stepperMotorSetParamRUNStep(false, Convert.ToInt32(nud_step_numberOfSteps.Value), Convert.ToDouble(txBx_speedStepTime_us.Text));
                    break;
                case "b_continuous_clockwise":
                    checkBoxUpdate("CON");
                    radioB_continuous_clockwise.Checked = true;
                    radioB_continuous_counter.Checked = false;
                    // The direction radio buttons are set by hand so they show the running
                    // direction; checkBoxUpdate("CON") does not touch them.
                    stepperMotorSetParamRUNConinuous(true, Convert.ToDouble(txBx_speedStepTime_us.Text));

                    break;
                case "b_continuous_counter":
                    checkBoxUpdate("CON");
                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = true;
                    stepperMotorSetParamRUNConinuous(false, Convert.ToDouble(txBx_speedStepTime_us.Text));
                   
                    break;
                case "b_continuous_stop":
                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = false;
                    stepperMotor_offDisable();
                    checkBoxUpdate("OFF");
                    break;
                case "b_oscillateClockwise":
                    checkBoxUpdate("OSC");
                    // The steps-per-revolution count is read from the device (a HID round trip)
                    // just before starting, so the degree-to-step conversion uses the device's
                    // count rather than the text box.
                    int Revsteps = stepperMotor_getNumberOfStepsInFullRevolution();
                    stepperMotorSetParamRUNOscillate(true, Convert.ToDouble(nud_osc_angleOne.Value), Convert.ToDouble(nud_osc_angleTwo.Value), radioB_degreeUnit_degrees.Checked, Revsteps, Convert.ToDouble(txBx_speedStepTime_us.Text));
                    break;
                case "b_oscillateCounterClockwise":
                    checkBoxUpdate("OSC");
                    int RevstepsCount = stepperMotor_getNumberOfStepsInFullRevolution();
                    stepperMotorSetParamRUNOscillate(false, Convert.ToDouble(nud_osc_angleOne.Value), Convert.ToDouble(nud_osc_angleTwo.Value), radioB_degreeUnit_degrees.Checked, RevstepsCount, Convert.ToDouble(txBx_speedStepTime_us.Text));
                    break;
                case "b_oscillateStop":
                    stepperMotor_offDisable();
                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = false;
                    checkBoxUpdate("OFF");
                    break;
                case "b_goToPositionClockwise":
                    checkBoxUpdate("POS");
                    // Unlike oscillation, this takes the steps-per-revolution count from
                    // txtBx_numStepsInFullRev, so that box must hold an integer; Convert.ToInt32
                    // throws otherwise.
                    stepperMotor_RunGoTODesiredPosition(Convert.ToDouble(nud_gotoDesiredPosition.Value), true, radioB_degreeUnit_degrees.Checked, Convert.ToInt32(txtBx_numStepsInFullRev.Text));
                    break;
                case "b_goToPositionCounterClockwise":
                    checkBoxUpdate("POS");
                    stepperMotor_RunGoTODesiredPosition(Convert.ToDouble(nud_gotoDesiredPosition.Value), false, radioB_degreeUnit_degrees.Checked, Convert.ToInt32(txtBx_numStepsInFullRev.Text));
                    break;
                case "b_speed_update":
                    // Converts the selected speed unit and sends the resulting step time to the
                    // motor.
                    calculateAndUpdateMotorSpeedFromButtonClick();                   
                    break;
                case "b_initializeMotor":
                    // Initialization resets the mode display to OFF afterwards.
                    stepperMotor_Initialize();
                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = false;
                    checkBoxUpdate("OFF");
                    break;
                case "b_goToZero":
                    // true selects the forward home mode ("HOME FORWARD").
                    stepperMotor_goHome(true);
                    radioB_continuous_clockwise.Checked = false;
                    radioB_continuous_counter.Checked = false;
                    checkBoxUpdate("OFF");
                    break;
                case "b_findStepsInRev":
                    {
                        // The device runs its revolution count, then the code waits a fixed 3
                        // seconds before reading the result. A run that takes longer gives an
                        // incomplete count.
                        stepperMotor_RunFindNumberOfStepsInFullRevolution();
                        ctools.timeDelay(3, "s");
                        var stepsInFullRev = stepperMotor_getNumberOfStepsInFullRevolution();
                        txtBx_numStepsInFullRev.Text = stepsInFullRev.ToString();
                        // Degrees per step for display, to two decimals. Example: 200 steps gives
                        // 360 / 200 = 1.80. A count of 0 yields infinity, not an exception,
                        // because the division is in doubles.
                        txBx_degreeLSB.Text = ctools.format_Double(360.0 / Convert.ToDouble(stepsInFullRev), 2).ToString();
                        break;
                    }
                case "b_getCurrentPosition":
                    {
                        // The count is queried from the device each time and the count and
                        // degrees-per-step boxes are refreshed with the position.
                        var stepsInFullRev = stepperMotor_getNumberOfStepsInFullRevolution();
                        double position = 0.0;
                        if (radioB_degreeUnit_degrees.Checked)
                        {
                            // Degrees show one decimal ("0.0"); steps show whole numbers ("0").
                            position = stepperMotor_getCurrentPosition(true, stepsInFullRev);
                            txtBx_numStepsInFullRev.Text = stepsInFullRev.ToString();
                            txBx_degreeLSB.Text = ctools.format_Double(360.0 / Convert.ToDouble(stepsInFullRev), 2).ToString();
                            txtBx_currentPosition.Text = position.ToString("0.0");
                        }
                        else
                        {
                            position = stepperMotor_getCurrentPosition(false, stepsInFullRev);
                            txtBx_numStepsInFullRev.Text = stepsInFullRev.ToString();
                            txBx_degreeLSB.Text = ctools.format_Double(360.0 / Convert.ToDouble(stepsInFullRev), 2).ToString();
                            txtBx_currentPosition.Text = position.ToString("0");                            
                        }
                        break;
                    }


                //####	LINEAR STAGE
                case "b_linear_initStage":
                    // Each linear-stage method takes no arguments and reads its own inputs; none
                    // of these cases refresh a status display afterwards.
                    LinearStage_initialize();
                    break;
                case "b_linearGoToZero":
                    LinearStage_gotozero();
                    break;
                case "b_linearFindCurrentPosition":
                    LinearStage_findCurrentPosition();
                    break;
                case "b_linearStageUpdateSpeed":
                    LinearStage_setMotorSpeed();
                    break;
                case "b_linearGotoPosition":
                    LinearStage_gotoPosition();
                    break;
                case "b_linearStop":
                    LinearStage_Stop();
                    break;
                case "b_linear_oscillate":
                    LinearStage_oscillate();
                    break;
                case "b_linear_stepMinus":
                    LinearStage_StepMinus();
                    break;
                case "b_linear_stepPlus":
                    LinearStage_StepPlus();
                    break;






                // ####################	NEMA23 Rotational Motor
                case "b_worm_Init":
                    // Every worm case except initialization ends by refreshing the worm status
                    // display.
                    WORM_initialize();
                    break;
                case "b_worm_findTotalLength":
                    // The step count of the whole slide is written to the GUI before the status
                    // refresh.
                    txBx_worm_TotalNumberOfStepsInSlide.Text = WORM_getNumberOfStepsInSlide().ToString();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_runToUpperLimit":
                    WORM_runToUpperLimit();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_runToLowerLimit":
                    WORM_runToLowerLimit();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_stop":
                    WORM_stopMotion();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_gotoPosition":
                    WORM_b_gotoPosition();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_JogUp":
                    WORM_jog_b(true);
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_JogDown":
                    WORM_jog_b(false);
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_oscillate":
                    WORM_runOscillate();
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_tare":
                    // The tare step comes from string_to_int, which takes the shared IsValid field
                    // by reference, the same field the HID calls use.
                    WORM_setTarePosition_steps(ctools.string_to_int(ref IsValid, txBx_worm_zero_mmAtStep.Text));
                    WORM_getStatusForGUI();
                    break;
                case "b_worm_UpdateSpeed":
                    {
                        // The input box is chosen by the selected radio button among four speed
                        // sources. If none is checked, 0.0 is passed on.
                        double input = 0.0;
                        if (radioB_original.Checked)
                            input = ctools.string_to_double(ref IsValid, txBx_worm_stepTime_s.Text);
                        else if (radioB_worm.Checked)
                            input = ctools.string_to_double(ref IsValid, txBx_worm_Time_s.Text);
                        else if (radioB_wiper.Checked)
                            input = ctools.string_to_double(ref IsValid, txBx_wiper_Time_s.Text);
                        else if (radioB_rotation.Checked)
                            input = ctools.string_to_double(ref IsValid, txBx_rotation_Time_s.Text);

                        WORM_updateSpeed(input);
                        WORM_getStatusForGUI();
                        break;
                    }
                case "b_worm_refreshScreen":
                    WORM_getStatusForGUI();
                    break;




                // #######################		NEMA23 ROT
                case "b_rot_Init":
                    ROT_initialize();
                    break;
                case "b_rot_returnToZero":
                    // Returning to zero is a go-to-position with target 0.
                    ROT_GotoDesiredPosition(0);
                    ROT_getStatusForGUI();
                    break;
                case "b_rot_findTotalLength":
                    break;
                case "b_rot_goHomeClockwise":
                    // true goes home clockwise, false counterclockwise.
                    ROT_goHome(true);
                    break;
                case "b_rot_goHomeCounter":
                    ROT_goHome(false);
                    break;
                case "b_rot_goHomeStop":
                    // The go-home, step and oscillate stop buttons all call the same stop.
                    ROT_stopMotion();
                    break;
                case "b_rot_stepClockwise":
                    ROT_jog_b(true);
                    break;
                case "b_rot_stepCounter":
                    ROT_jog_b(false);
                    break;
                case "b_rot_stepStop":
                    ROT_stopMotion();
                    break;
                case "b_rot_Oscillate":
                    ROT_runOscillate();
                    break;
                case "b_rot_oscStop":
                    ROT_stopMotion();
                    break;
                case "b_rot_Update":
                    // Parsed with Convert.ToSingle, which throws FormatException on text that is
                    // not a number.
                    speed_time_us = Convert.ToSingle(txBx_rot_stepTime_s.Text);
                    ROT_updateSpeed(speed_time_us);
                    ROT_getStatusForGUI();
                    break;
                case "b_rot_gotoAngle":
                    ROT_b_gotoPosition();
                    break;
                case "b_rot_refreshDisplay":
                    ROT_getStatusForGUI();
                    break;
                case "b_rot_tare":
                    // Same tare pattern as the worm group: the parsed integer goes straight to the
                    // rot tare.
                    ROT_setTarePosition_steps(ctools.string_to_int(ref IsValid, txBx_rot_zero_degAtStep.Text));
                    ROT_getStatusForGUI();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each monitor checkbox turns on periodic refresh for its own motor on its own; with all
        /// three checked, one tick refreshes all three displays.
        /// </summary>
        private void timer1_motor_Tick(object sender, EventArgs e)
        {
            if (chkBx_BDC_monitor.Checked) BDC_updateGUIwindowWithMotorParams();
            if (chkBx_worm_monitor.Checked) WORM_updateGUIwindowWithParams();
            if (chkBx_rot_monitor.Checked) ROT_updateGUIwindowWithParams();
        }

        /// <summary>
        /// Clicking a speed text box selects its matching radio button, which makes that box the
        /// input for the speed conversions.
        /// </summary>
        private void EventHandler_textBox_mouseUp(Object sender, MouseEventArgs e)
        {
            String did_sender = (string)ctools.getEventSenderData("Name", sender, e);

            // Does nothing while a speed update holds the flag, so the radio selection cannot
            // change in the middle of that calculation.
            if (eventHandlerPause) return;

            // Held true while Checked changes; calculateAndUpdateMotorSpeedFromButtonClick returns
            // early whenever it sees the flag set.
            eventHandlerPause = true;

            switch (did_sender)
            {
                case "txBx_speedStepTime_us":
                    radioB_speed_stepTime_us.Checked = true;
                    break;
                case "txBx_speedRPM":
                    radioB_speed_RPM.Checked = true;
                    break;
                case "txBx_speedRevsPerSecond":
                    radioB_speedRevsPerSec.Checked = true;
                    break;
                case "txBx_speedMetersPerSecond":
                    radioB_speed_metersPerSec.Checked = true;
                    break;
                default:
                    break;
            }

            eventHandlerPause = false;
        }

        /// <summary>
        /// Derives the three other speed units from the one whose radio button is selected and
        /// writes them to their text boxes. N is the steps-per-revolution box and r the radius
        /// converted from cm to m. Example: N = 200, step 1000 µs, r = 2 cm gives 300 RPM, 5 rev/s
        /// and 0.628 m/s. A zero N, period or speed divides by zero in doubles, giving infinity or
        /// NaN instead of an exception. Nothing is sent to the motor.
        /// </summary>
        private void recalculateMotorSpeedGroupBox(bool showError)
        {
            double radius_cm = ctools.string_to_double(txBx_speedRadius_cm.Text);
            double radius_meters = radius_cm * (1.0 / 100.0);
            double numStepsInFullRev = ctools.string_to_double(txtBx_numStepsInFullRev.Text);
            double time_uS = 0.0;
            double period_uS = 0.0;
            double revsPerMin = 0.0;
            double revsPerSec = 0.0;
            double metersPerSec = 0.0;

            if (radioB_speed_stepTime_us.Checked == true) //  input is stepTime_us (aka. period)
            {
                period_uS = ctools.string_to_double(txBx_speedStepTime_us.Text);
                time_uS = numStepsInFullRev * period_uS;
                // One revolution lasts N × period µs, so RPM = 60·10⁶ / (N × period); 200 × 1000
                // µs = 0.2 s per revolution, or 300 RPM.
                revsPerMin = 60.0 * 1.0e6 / (numStepsInFullRev * period_uS);
                revsPerSec = revsPerMin / 60.0;
                // Surface speed is circumference over revolution time: 2π × 0.02 m × 10⁶ / (200 ×
                // 1000) ≈ 0.628 m/s.
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                // Rounded to 4 decimals for m/s and 8 for RPM and rev/s, using
                // ctools.format_Double.
                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
                txBx_speedRPM.Text = ctools.format_Double(revsPerMin, 8).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
            }
            else if (radioB_speed_metersPerSec.Checked == true)  //  input is metersPerSec
            {
                metersPerSec = ctools.string_to_double(txBx_speedMetersPerSecond.Text);
                // The m/s formula inverted for the period: 2π × 0.02 × 10⁶ / (200 × 0.628) ≈ 1000
                // µs.
                period_uS = ((2.0 * Math.PI) * radius_meters * 1.0e6) / (numStepsInFullRev * metersPerSec);
                revsPerMin = 60.0 * 1.0e6 / (numStepsInFullRev * period_uS);
                revsPerSec = revsPerMin / 60.0;
                // Recomputing the period from RPM returns the same value as the line above, up to
                // rounding.
                period_uS = 60.0 * 1e6 / (numStepsInFullRev * revsPerMin);

                // Step time is written back to two decimals; that text is what the stepper
                // commands later parse.
                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRPM.Text = ctools.format_Double(revsPerMin, 8).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
            }
            else if (radioB_speed_RPM.Checked == true)  //  input is RPM
            {
                revsPerMin = ctools.string_to_double(txBx_speedRPM.Text);
                revsPerSec = revsPerMin / 60.0;
                // Example: 300 RPM with N = 200 gives 60·10⁶ / 60000 = 1000 µs per step.
                period_uS = 60.0 * 1.0e6 / (numStepsInFullRev * revsPerMin);
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
            }
            else if (radioB_speedRevsPerSec.Checked == true) //  input is RPS
            {
                revsPerSec = ctools.string_to_double(txBx_speedRevsPerSecond.Text);
                // Rev/s is turned into RPM first so the RPM formula for the period can be reused.
                revsPerMin = revsPerSec * 60.0;
                period_uS = 60.0 * 1.0e6 / (numStepsInFullRev * revsPerMin);
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
            }
            else //######  none of the above are checked.  This should never happen
            {
            }
        }

        /// <summary>
        /// Same unit conversion as recalculateMotorSpeedGroupBox, but guarded by eventHandlerPause,
        /// and the resulting period is sent to the motor at the end. The text boxes are parsed
        /// before the guard check.
        /// </summary>
        private void calculateAndUpdateMotorSpeedFromButtonClick()
        {
                double radius_cm = ctools.string_to_double(txBx_speedRadius_cm.Text);
                double radius_meters = radius_cm * (1.0 / 100.0);
                double numStepsInFullRev = ctools.string_to_double(txtBx_numStepsInFullRev.Text);
                double time_uS = 0.0;
                double period_uS = 0.0;
                double revsPerMin = 0.0;
                double revsPerSec = 0.0;
                double metersPerSec = 0.0;

                // While the mouse-up handler holds the flag, the click does nothing at all: no
                // boxes change and no speed is sent.
                if (eventHandlerPause) return;
                eventHandlerPause = true;

            if (radioB_speed_stepTime_us.Checked == true) //  input is stepTime_us (aka. period)
            {
                period_uS = ctools.string_to_double(txBx_speedStepTime_us.Text);
                time_uS = numStepsInFullRev * period_uS;
                revsPerMin = 60.0 * 1.0e6 / (numStepsInFullRev * period_uS);
                revsPerSec = revsPerMin / 60.0;
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
                txBx_speedRPM.Text = ctools.format_Double(revsPerMin, 8).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
            }
            else if (radioB_speed_metersPerSec.Checked == true)  //  input is metersPerSec
            {
                metersPerSec = ctools.string_to_double(txBx_speedMetersPerSecond.Text);
                period_uS = ((2.0 * Math.PI) * radius_meters * 1.0e6) / (numStepsInFullRev * metersPerSec);
                revsPerMin = 60.0 * 1.0e6 / (numStepsInFullRev * period_uS);
                revsPerSec = revsPerMin / 60.0;
                period_uS = 60.0 * 1e6 / (numStepsInFullRev * revsPerMin);

                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRPM.Text = ctools.format_Double(revsPerMin, 8).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
            }
            else if (radioB_speed_RPM.Checked == true)  //  input is RPM
            {
                revsPerMin = ctools.string_to_double(txBx_speedRPM.Text);
                revsPerSec = revsPerMin / 60.0;
                period_uS = 60.0 * 1.0e6 / (numStepsInFullRev * revsPerMin);
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
            }
            else if (radioB_speedRevsPerSec.Checked == true) //  input is RPS
            {
                revsPerSec = ctools.string_to_double(txBx_speedRevsPerSecond.Text);
                revsPerMin = revsPerSec * 60.0;
                period_uS = 60.0 * 1.0e6 / (numStepsInFullRev * revsPerMin);
                metersPerSec = (2.0 * Math.PI) * radius_meters * 1.0e6 / (numStepsInFullRev * period_uS);

                txBx_speedStepTime_us.Text = ctools.format_Double(period_uS, 2).ToString();
                txBx_speedRevsPerSecond.Text = ctools.format_Double(revsPerSec, 8).ToString();
                txBx_speedMetersPerSecond.Text = ctools.format_Double(metersPerSec, 4).ToString();
            }
            else //######  none of the above are checked.  This should never happen
            {
            }

            // The period goes through calculateAllSpeedValues, which may show a message box and
            // fall back to the slowest setting. If no radio button is checked, period_uS is still
            // 0.0 here.
            stepperMotor_setMotorSpeed(period_uS);

            // Cleared only on this path; the early return above leaves the flag as the other
            // handler set it.
            eventHandlerPause = false;
        }

        /// <summary>
        /// Keeps the four mode indicator checkboxes consistent. CON, STEP, OSC and POS each check
        /// exactly one box and uncheck the other three. OFF unchecks all four and also both
        /// continuous-direction radios. Any other string, or different letter case, changes
        /// nothing, because the comparisons are exact.
        /// </summary>
        private void checkBoxUpdate(String mode)
        {
            if (mode == "OFF")
            {
                radioB_continuous_clockwise.Checked = false;
                radioB_continuous_counter.Checked = false;

                chkBx_continuous.Checked = false;
                chkBx_STEP.Checked = false;
                chkBx_oscillate.Checked = false;
                chkBx_gotoPosition.Checked = false;
            }
            else if (mode == "CON")
            {
                chkBx_continuous.Checked = true;
                chkBx_STEP.Checked = false;
                chkBx_oscillate.Checked = false;
                chkBx_gotoPosition.Checked = false;
            }
            else if (mode == "STEP")
            {
                chkBx_continuous.Checked = false;
                chkBx_STEP.Checked = true;
                chkBx_oscillate.Checked = false;
                chkBx_gotoPosition.Checked = false;
            }
            else if (mode == "OSC")
            {
                chkBx_continuous.Checked = false;
                chkBx_STEP.Checked = false;
                chkBx_oscillate.Checked = true;
                chkBx_gotoPosition.Checked = false;
            }
            else if (mode == "POS")
            {
                chkBx_continuous.Checked = false;
                chkBx_STEP.Checked = false;
                chkBx_oscillate.Checked = false;
                chkBx_gotoPosition.Checked = true;
            }
            else
            {                
            }
        }

        /// <summary>
        /// Searches for timer settings whose step time is at least time_us. Step time in seconds =
        /// (4 / 4.8e7) × prescale × onTime × offTime × period, where prescale is 1, 4 or 16 and the
        /// others run from 1 to 16, 1 to 256 and 1 to 256. The first combination that reaches the
        /// target in loop order (period outermost, offTime innermost) is kept; this is not
        /// necessarily the closest one. The result holds prescale, onTime, offTime − 1 and period −
        /// 1.
        /// </summary>
        private int[] calculateAllSpeedValues(double time_us)
        {
            //compute appropriate speed values with given input

            double fixedFreq = 4.8e7;
            // Example: 1001 µs becomes 0.001001 s, which needs a product of at least 12012 units
            // of 4/4.8e7 s.
            double input = time_us / 1.0e6; // convert it to seconds. time_us is step time (i.e. period

            int b, i, j;                   //  counter variables
            int c = 0;
            double[] prescale = new double[3];                                    //	1	4	16
            double[] onTime = new double[16];                                     //  1-16
            double[] offTime = new double[256];                            //  1-256
            double[] period = new double[256];                             //  1-256
            double prescaleLocal = 0.0;
            double ontimeLocal = 0.0;
            double offtimeLocal = 0.0;
            double periodLocal = 0.0;

            prescale[0] = 1.0;
            prescale[1] = 4.0;
            prescale[2] = 16.0;




            for (c = 0; c < onTime.Length; c++)
            {
                onTime[c] = Convert.ToDouble(c) + 1.0;
            }


            for (c = 0; c < offTime.Length; c++)
            {
                offTime[c] = Convert.ToDouble(c) + 1.0;
            }

            for (c = 0; c < period.Length; c++)
            {
                period[c] = Convert.ToDouble(c) + 1.0;
            }

            double result = 0.0;
            bool found = false;

            bool finished = false;
            // The do/while body runs once, because finished is set true after the loops finish.
            do
            {

                for (c = 0; c < period.Length; c++)
                {
                    for (i = 0; i < prescale.Length; i++)
                    {
                        for (j = 0; j < onTime.Length; j++)
                        {
                            for (b = 0; b < offTime.Length; b++)
                            {
                                // Tracing the example: with prescale 1 the largest product is 16 ×
                                // 256 = 4096, too small. With prescale 4, on-times up to 11 reach
                                // at most 11264. On-time 12 needs offTime ≥ 12012 / 48 = 250.25,
                                // so offTime 251 wins, with period still 1. The result is {4, 12,
                                // 250, 0}.
                                result = (4.0 / fixedFreq) * prescale[i] * onTime[j] * (offTime[b] * period[c]);

                                // The comparison is ≥, so an exact hit counts. Zero or negative
                                // inputs match the very first combination, giving {1, 1, 0, 0},
                                // the fastest setting.
                                if (result >= input)
                                {
                                    if (!found)
                                    {

                                        prescaleLocal = prescale[i];
                                        ontimeLocal = onTime[j];
                                        offtimeLocal = offTime[b];
                                        periodLocal = period[c];
                                        found = true;
                                        finished = false;


                                        // This break leaves only the innermost loop. The outer
                                        // loops keep going and still compute every product (3 × 16
                                        // × 256 × 256 = 3,145,728 per call), but found stays true,
                                        // so the first match is never replaced.
                                        break;
                                    }
                                }
                            }

                        }

                    }
                }

                finished = true;
            }
            while (!finished);

            // No match means the input is over the slowest reachable step time: 16 × 16 × 256 ×
            // 256 units, about 1.398 s (roughly 1,398,101 µs). The largest value of each table is
            // used and a message box is shown.
            if (!found)
            {
                prescaleLocal = prescale[prescale.Length - 1];
                ontimeLocal = onTime[onTime.Length - 1];
                offtimeLocal = offTime[offTime.Length - 1];
                periodLocal = period[period.Length - 1];
                MessageBox.Show("Speed value is not valid.  Setting slowest speed.");

            }

            // offTime and period are sent as value minus one, which puts them in 0 to 255;
            // prescale and onTime are sent as is.
            int[] output = { Convert.ToInt32(prescaleLocal), Convert.ToInt32(ontimeLocal), Convert.ToInt32(offtimeLocal - 1), Convert.ToInt32(periodLocal - 1) };

            return output;

        }
		     
        /// <summary>
        /// Command 03 sends the step count for step mode. The count is written as four hex digits,
        /// low byte in entry 17 and high byte in entry 18; for example, 300 → "012C" → [17] = "2C",
        /// [18] = "01". The split assumes the value fits in 0 to 65535.
        /// </summary>
        private void stepperMotor_setNumberOfStepsToRunInStepMode(int input)
        {

            string[] data_array = ctools.createUSBCommandStringArray();

            int data_temp = 0;
            string str_ret = "";

            data_array[0] = StepperMotor0;
            data_array[1] = "03";

            //	//	steps
            data_temp = input;
            str_ret = data_temp.ToString("X");
            str_ret = str_ret.PadLeft(4, '0');

            data_array[17] = str_ret.Substring(2, 2);
            data_array[18] = str_ret.Substring(0, 2);

            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);
        }

        /// <summary>
        /// Command 08 selects the run mode. The upper-cased text is matched by keywords and the
        /// first branch that matches wins, so order matters: "REVOLUTION" also contains "REV". Both
        /// the revolution-count and INIT keywords give code 05. Text that matches nothing shows a
        /// message box and returns without sending anything.
        /// </summary>
        private void stepperMotor_setInstruction(string instructionMode)
        {

            string[] data_array = ctools.createUSBCommandStringArray();

            //  create packet for upress.  bytes 1 and 2 are the StepperMotor0 + instruction
            data_array[0] = StepperMotor0;

            data_array[1] = "08";

            instructionMode = instructionMode.ToUpper();

            // "HOME FORWARD" reaches 03 and "HOME REVERSE" reaches 04, because neither contains
            // "CONT" or "OFF".
            if (instructionMode.Contains("FOR") && instructionMode.Contains("CONT"))
            {
                data_array[2] = "00";
            }
            else if (instructionMode.Contains("REV") && instructionMode.Contains("CONT"))
            {
                data_array[2] = "01";
            }
            else if (instructionMode.Contains("OFF"))
            {
                data_array[2] = "02";
            }
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("HOME"))
            {
                data_array[2] = "03";
            }
            else if (instructionMode.Contains("REV") && instructionMode.Contains("HOME"))
            {
                data_array[2] = "04";
            }
            else if (instructionMode.Contains("REVOLUTION") && instructionMode.Contains("COUNT"))
            {
                data_array[2] = "05";
            }
            else if (instructionMode.Contains("INIT"))
            {
                data_array[2] = "05";
            }
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("STEP"))
            {
                data_array[2] = "06";
            }
            else if (instructionMode.Contains("REV") && instructionMode.Contains("STEP"))
            {
                data_array[2] = "07";
            }
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("FOR"))
            {
                data_array[2] = "08";
            }
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("REV"))
            {
                data_array[2] = "09";
            }
            else if (instructionMode.Contains("POS") && instructionMode.Contains("FOR"))
            {
                data_array[2] = "0A";
            }
            else if (instructionMode.Contains("POS") && instructionMode.Contains("REV"))
            {
                data_array[2] = "0B";
            }
            else
            {
                MessageBox.Show("error in instuction mode");
                return;
            }

            // The reply is stored but not used; only the IsValid flag is updated through the ref
            // argument.
            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);

        }

        /// <summary>
        /// Command 02 carries the sleep counter as a 16-bit value, low byte in entry 9 and high
        /// byte in entry 10, using the same four-hex-digit split as the step count.
        /// </summary>
        private void stepperMotor_setSleepCounter(int input)
        {

            string[] data_array = ctools.createUSBCommandStringArray();

            int data_temp = 0;
            string str_ret = "";
            data_array[0] = StepperMotor0;
            data_array[1] = "02";


            //	//	steps
            data_temp = input;
            str_ret = data_temp.ToString("X");
            str_ret = str_ret.PadLeft(4, '0');


            data_array[9] = str_ret.Substring(2, 2);
            data_array[10] = str_ret.Substring(0, 2);

            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);


        }

        /// <summary>
        /// Command 06 sets the upper oscillation position in entries 13 and 14. When DEGREES_steps
        /// is true, the angle is first converted to steps with totalNumStepsInREV. Otherwise the
        /// input is taken as steps directly.
        /// </summary>
        private void stepperMotor_setUpperOscillationPosition(double input, bool DEGREES_steps, int totalNumStepsInREV)
        {
            string[] data_array = ctools.createUSBCommandStringArray();

            int data_temp = 0;
            string str_ret = "";



            data_array[0] = StepperMotor0;
            data_array[1] = "06";

            if (DEGREES_steps)
            {
                // In degree mode, the input is converted to steps and the packet encodes the
                // steps. Bytes 13 and 14 are low then high.
                double steps = conertAngleUnitsDegreeToStep(totalNumStepsInREV, input);
                // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to
                // the even neighbour, so 2.5 steps becomes 2.
                data_temp = Convert.ToInt32(steps);
                str_ret = data_temp.ToString("X");
                str_ret = str_ret.PadLeft(4, '0');


                data_array[13] = str_ret.Substring(2, 2);
                data_array[14] = str_ret.Substring(0, 2);
            }
            else
            {
                // Step mode uses the input itself, with the same rounding and the same 0 to 65535
                // range for the four-digit split.
                data_temp = Convert.ToInt32(input);
                str_ret = data_temp.ToString("X");
                str_ret = str_ret.PadLeft(4, '0');


                data_array[13] = str_ret.Substring(2, 2);
                data_array[14] = str_ret.Substring(0, 2);
            }

            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);


        }

        /// <summary>
        /// Command 07 mirrors the upper position but writes entries 15 and 16, so both limits can
        /// be set by separate packets.
        /// </summary>
        private void stepperMotor_setLowerOscillationPosition(double input, bool DEGREES_steps, int totalNumStepsInREV)
        {
            string[] data_array = ctools.createUSBCommandStringArray();

            int data_temp = 0;
            string str_ret = "";
            data_array[0] = StepperMotor0;
            data_array[1] = "07";

            if (DEGREES_steps)
            {
                // As in the upper position, the packet carries steps. Bytes 15 and 16
                // are low then high.
                double steps = conertAngleUnitsDegreeToStep(totalNumStepsInREV, input);
                data_temp = Convert.ToInt32(steps);
                str_ret = data_temp.ToString("X");
                str_ret = str_ret.PadLeft(4, '0');


                data_array[15] = str_ret.Substring(2, 2);
                data_array[16] = str_ret.Substring(0, 2);
            }
            else
            {
                // Steps are used directly here too, with the low byte in entry 15 and the high
                // byte in entry 16.
                data_temp = Convert.ToInt32(input);
                str_ret = data_temp.ToString("X");
                str_ret = str_ret.PadLeft(4, '0');


                data_array[15] = str_ret.Substring(2, 2);
                data_array[16] = str_ret.Substring(0, 2);
            }
            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);


        }

        /// <summary>
        /// Command 04 sends the speed. The step time is turned into timer settings, and the stored
        /// period − 1 goes as a 16-bit value into entries 4 and 5, in the order
        /// convert_int16_to_stringBase16 returns. Prescale, onTime and offTime − 1 go into entries
        /// 6, 7 and 8 as single bytes.
        /// </summary>
        private void stepperMotor_setMotorSpeed(double stepTime_us)
        {

            string[] data_array = ctools.createUSBCommandStringArray();


            data_array[0] = StepperMotor0;
            data_array[1] = "04";


            // May show the "Speed value is not valid" message and return the slowest settings.
            int[] speedParams = calculateAllSpeedValues(stepTime_us);

            string[] speedParams_hex = convert_int16_to_stringBase16(speedParams[3]);

            data_array[4] = speedParams_hex[0];
            data_array[5] = speedParams_hex[1];
            data_array[6] = convert_int8_to_stringBase16(speedParams[0]);
            data_array[7] = convert_int8_to_stringBase16(speedParams[1]);
            data_array[8] = convert_int8_to_stringBase16(speedParams[2]);



            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);


        }

        /// <summary>
        /// Reads the current step time, sleep count, go-to target, both oscillation angles and step
        /// count from the form, and passes them with the "INITIALIZE" instruction. The sleep value
        /// is parsed as base 10; the decimal up-down values are rounded by Convert.ToInt32, with
        /// halves going to even.
        /// </summary>
        private void stepperMotor_Initialize()
        {
            var inst = "INITIALIZE";
            var time = Convert.ToDouble(txBx_speedStepTime_us.Text);
            var sleepCountValue = Convert.ToInt32(txtBx_sleepValue.Text, 10);

            int gotoPosition = Convert.ToInt32(nud_gotoDesiredPosition.Value);

            int ocsAngleOne = Convert.ToInt32(nud_osc_angleOne.Value);
            int ocsAngleTwo = Convert.ToInt32(nud_osc_angleTwo.Value);
            int numStepsToRun = Convert.ToInt32(nud_step_numberOfSteps.Value);

            this.stepperMotorSetAllParmsandRun(inst, time, sleepCountValue, gotoPosition,
                ocsAngleOne, ocsAngleTwo, numStepsToRun);
        }

        /// <summary>
        /// Same parameter gathering as initialization; only the instruction string differs, and it
        /// is chosen by direction.
        /// </summary>
        private void stepperMotor_goHome(bool FORWARD_reverse)
        {
            string homeMode = "";
            if (FORWARD_reverse) // clockwise
            {
                homeMode = "HOME FORWARD";
            }
            else
            {
                homeMode = "HOME REVERSE";
            }

            // Any of these conversions throws FormatException on text that is not a number, before
            // anything is sent.
            double speedMotor = Convert.ToDouble(txBx_speedStepTime_us.Text);
            int sleepCountValue = Convert.ToInt32(txtBx_sleepValue.Text, 10);

            int gotoPosition = Convert.ToInt32(nud_gotoDesiredPosition.Value);

            int ocsAngleOne = Convert.ToInt32(nud_osc_angleOne.Value);
            int ocsAngleTwo = Convert.ToInt32(nud_osc_angleTwo.Value);
            int numStepsToRun = Convert.ToInt32(nud_step_numberOfSteps.Value);

            this.stepperMotorSetAllParmsandRun(homeMode, speedMotor,
                sleepCountValue,
                gotoPosition,
                ocsAngleOne,
                ocsAngleTwo,
                numStepsToRun);
        }

        /// <summary>
        /// Command 01 has no payload; it turns the stepper off.
        /// </summary>
        private void stepperMotor_offDisable()
        {

            // create packet for upress.  bytes 1 and 2 are the StepperMotor0 + instruction
            string[] data_array = ctools.createUSBCommandStringArray();

            data_array[0] = StepperMotor0;
            data_array[1] = "01";

            // send to labjack controller
            string[] data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);

        }

        /// <summary>
        /// Command 0A asks the device for its steps-per-revolution count. The reply holds the low
        /// byte in entry 0 and the high byte in entry 1, each a two-digit hex string. Other methods
        /// here call it right before converting angles.
        /// </summary>
        private int stepperMotor_getNumberOfStepsInFullRevolution()
        {

            string[] data_array = ctools.createUSBCommandStringArray(); ;

            // This array is replaced by the reply array below.
            string[] data_out = new string[64];



            //  create packet for upress.  bytes 1 and 2 are the StepperMotor0 + instruction
            data_array[0] = StepperMotor0;


            data_array[1] = "0A";


            //  send to labjack controller
            data_out = send_recieve_HID_Messsage64(ref IsValid, data_array);


            // combine the high and low order byte, this is number of steps in '1' revolution; numSteps

            string temp = data_out[1] + data_out[0];


            // Throws FormatException if the reply entries are not hex text.
            int numSteps = Convert.ToInt32(temp, 16);



            return numSteps;

        }
}
}
