using System;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    /// <summary>
    /// Brushed DC motor state as BDC_getStatus fills it from the F3 status reply.
    /// </summary>
    public class BDC_Status
    {
        public int runStatus, timerValue;
        public bool IsClockwise, isMoving, isInitialized, IsUsingPIDcontrol;
        public double PWM, rps, freq_kHz, mPERs, radius_cm;
        public string PWM_s, rps_s, freq_kHz_s, mPERs_s, radius_cm_s, timerValue_s, k_f_s, k_m_s;
    }

    /// <summary>
    /// Worm gear slide (F4) state as WORM_initialize and WORM_getStatus fill it.
    /// </summary>
    public class WORM_Status
    {
        public bool isInitialized, isMoving;
        public int status, sleepAfter, currentPosition, numberOfStartUpTicks, numberOfStepsInSlide;
        public int oscillationPosition1, oscillationPosition2, tarePositionSteps, StepsPermm;
        public double stepTime_us, stepTimeStart_us, length_mm, timeOut_s;
        public string status_s, sleepAfter_s, currentPosition_s, numberOfStartUpTicks_s, numberOfStepsInSlide_s;
        public string oscillationPosition1_s, oscillationPosition2_s, tarePositionSteps_s, StepsPermm_s;
        public string stepTime_us_s, stepTimeStart_us_s, length_mm_s, timeOut_s_s;
    }

    /// <summary>
    /// Rotation stage (F2) state, as WORM_Status with steps per rotation in place of steps per mm.
    /// </summary>
    public class ROT_Status
    {
        public bool isInitialized, isMoving;
        public int status, sleepAfter, currentPosition, numberOfStartUpTicks, numberOfStepsInSlide;
        public int oscillationPosition1, oscillationPosition2, tarePositionSteps, stepsPERrotation;
        public double stepTime_us, stepTimeStart_us, length_mm, timeOut_s;
        public string status_s, sleepAfter_s, currentPosition_s, numberOfStartUpTicks_s, numberOfStepsInSlide_s;
        public string oscillationPosition1_s, oscillationPosition2_s, tarePositionSteps_s, stepsPERrotation_s;
        public string stepTime_us_s, stepTimeStart_us_s, length_mm_s, timeOut_s_s;
    }

    public partial class cStepperMotor : Form
    {
        //###########################################
        //########  ROTATION STAGE (F2), the twins of the WORM_ commands
        //############################################
        private bool ROT_sendCommand(string command)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "02"; inputString[2] = command;
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            return TxRxSuccess(outputString);
        }

        private bool ROT_IsDoneMoving()
        {
            ROT_getStatus();
            bool val = !ROT_status.isMoving;
            ctools.timeDelay(30, "ms");
            return val;
        }

        private bool ROT_updateSpeed(float speed_us)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "07";
            ctools.single_to_bytesString(speed_us, ref inputString, 3);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            return TxRxSuccess(outputString);
        }

        /// <summary>
        /// Runs to the limit switch on the chosen side, which is the stage's home.
        /// </summary>
        private void ROT_goHome(bool clockwise)
        {
            if (clockwise) ROT_sendCommand(ROT_CMD_RUN_TO_UPPERLIMIT);
            else ROT_sendCommand(ROT_CMD_RUN_TO_LOWERLIMIT);
        }

        private bool ROT_runOscillate()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "05";
            int val1 = ctools.string_to_int(ref IsValid, txBx_rot_oscPoint1.Text, 10);
            int val2 = ctools.string_to_int(ref IsValid, txBx_rot_oscPoint2.Text, 10);
            int tmp;
            if (val2 > val1)
            {
                tmp = val2;
                val2 = val1;
                val1 = tmp;
            }
            ctools.INT32_to_bytesString(val1.ToString(), ref inputString, 15, 10);
            ctools.INT32_to_bytesString(val2.ToString(), ref inputString, 19, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            return TxRxSuccess(outputString);
        }

        private bool ROT_stopMotion()
        {
            IsValid = ROT_sendCommand(ROT_CMD_HALT);
            return IsValid;
        }

        /// <summary>
        /// Clockwise jogs are positive and counter-clockwise jogs negative, as WORM_jog_b does up
        /// and down.
        /// </summary>
        private bool ROT_jog_b(bool clockwise)
        {
            int val = ctools.string_to_int(ref IsValid, txBx_rot_jogValue.Text, 10);
            if (clockwise && val < 0 || !clockwise && val > 0) { val *= -1; txBx_rot_jogValue.Text = val.ToString(); }
            IsValid = ROT_MoveNumberOfSteps(val);
            return IsValid;
        }

        private bool ROT_GotoDesiredPosition(int position)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "03";
            ctools.INT32_to_bytesString(position.ToString(), ref inputString, 11, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            IsValid = ROT_waitWhileInMotion(ROT_status.timeOut_s);
            return IsValid;
        }

        private bool ROT_MoveNumberOfSteps(int numberOfSteps)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "04";
            ctools.INT32_to_bytesString(numberOfSteps.ToString(), ref inputString, 23, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            IsValid = ROT_waitWhileInMotion(ROT_status.timeOut_s);
            return IsValid;
        }

        /// <summary>
        /// The angle box is read in the unit chosen in the units group and turned into steps.
        /// </summary>
        private bool ROT_b_gotoPosition()
        {
            double value = ctools.string_to_double(ref IsValid, txBx_rot_GoToPosition.Text);
            if (!IsValid) return IsValid;
            double unitsPerStep = ROT_steps_to_unit("1", ROT_status.stepsPERrotation, ROT_selectedUnit());
            IsValid = ROT_GotoDesiredPosition(ctools.double_to_int(ref IsValid, value / unitsPerStep));
            ROT_getStatusForGUI();
            return IsValid;
        }

        private string ROT_selectedUnit()
        {
            if (radioB_rot_unitsDeg.Checked) return "deg";
            else if (radioB_rot_unitsRad.Checked) return "rad";
            else if (radioB_rot_unitsGrad.Checked) return "grad";
            else return "steps";
        }

        /// <summary>
        /// Converts a step count to "deg", "rad" or "grad" for a stage of stepsPerRot steps per
        /// turn; any other unit returns the steps. For example, 100 steps at 400 steps per turn
        /// is 90 deg.
        /// </summary>
        private double ROT_steps_to_unit(string steps, int stepsPerRot, string unit)
        {
            double turns = ctools.string_to_double(ref IsValid, steps) / (double)stepsPerRot;
            if (unit == "deg") return turns * 360.0;
            else if (unit == "rad") return turns * 2.0 * Math.PI;
            else if (unit == "grad") return turns * 400.0;
            else return ctools.string_to_double(ref IsValid, steps);
        }

        //###########################################
        //########  Handlers the designer wires
        //############################################

        /// <summary>
        /// Later WORM_ packets go to the motor chosen here, the way WORM_initialize picks it.
        /// </summary>
        private void radioB_worm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioB_original.Checked || radioB_worm.Checked) usbMotorControlCommand = WORM_control_USB;
            else if (radioB_wiper.Checked) usbMotorControlCommand = GS1_control_wiperArm;
            else if (radioB_rotation.Checked) usbMotorControlCommand = GS1_control_rotationStage;
        }

        /// <summary>
        /// The wiper arm is the brushed DC motor (F3). Its speed is set in m/s at the wiper
        /// radius, so it runs under the closed loop.
        /// </summary>
        private void b_wiper_Click(object sender, EventArgs e)
        {
            String did_sender = (string)getEventSenderData("Name", sender, e);
            switch (did_sender)
            {
                case "b_wiper_init":
                    BDC_initialize();
                    break;
                case "b_wiper_updateSpeed":
                    double rps = ctools.string_to_double(ref IsValid, txBx_wiper_mPERs.Text) / (2 * Math.PI * ctools.string_to_double(ref IsValid, txBx_wiper_radius_cm.Text) * 0.01);
                    BDC_updateSpeed_closedLoop(txBx_BDC_pwmFreq_kHz.Text, txBx_BDC_k_m.Text, txBx_BDC_k_f.Text, rps.ToString(), true);
                    break;
                case "b_wiper_clockwise":
                    BDC_runStopMotor("clockwise", true);
                    break;
                case "b_wiper_counter":
                    BDC_runStopMotor("counter", true);
                    break;
                case "b_wiper_stop":
                    BDC_runStopMotor("stop", true);
                    break;
            }
            BDC_updateGUIwindowWithMotorParams();
        }

        /// <summary>
        /// TEST tab: the wiper (F3) sweeps over the DUT while the worm slide (selected in its
        /// motor group) steps the target away from it. The distance buttons go to a distance from
        /// the tare step, with steps counting down as the distance grows, as the step distance
        /// box does.
        /// </summary>
        private void b_eventHandler_testTab(Object sender, EventArgs e)
        {
            String did_sender = (string)getEventSenderData("Name", sender, e);
            bool pid = chkBx_BDC_usePIDcontrol.Checked;

            if (did_sender.StartsWith("b_test_") && did_sender.EndsWith("mm"))
            {
                int mm = ctools.string_to_int(ref IsValid, ((Button)sender).Text.Replace("mm", ""), 10);
                int tare = ctools.string_to_int(ref IsValid, txBx_TestTare.Text, 10);
                WORM_GotoDesiredPosition(tare - WORM_mm_to_steps(mm, WORM_status.StepsPermm));
                l_testCurrentPosition.Text = "CURRENT POSITION: " + WORM_getCurrentPosition().ToString();
                return;
            }
            switch (did_sender)
            {
                case "b_test_dot25":
                case "b_test_dot5":
                case "b_test_dot75":
                case "b_test_1dot0":
                case "b_test_1dot25":
                case "b_test_1dot5":
                    BDC_fastSpeedButton(did_sender, txBx_BDC_pwmFreq_kHz.Text);
                    BDC_updateGUIwindowWithMotorParams();
                    break;
                case "b_testReadCurrentWormPosition":
                    test_wormHomePosition = WORM_getCurrentPosition();
                    l_testCurrentPosition.Text = "CURRENT POSITION: " + test_wormHomePosition.ToString();
                    break;
                case "b_testReturnToWormHome":
                    WORM_GotoDesiredPosition(test_wormHomePosition);
                    l_testCurrentPosition.Text = "CURRENT POSITION: " + WORM_getCurrentPosition().ToString();
                    break;
                case "b_testStop":
                    stopTest = true;
                    BDC_runStopMotor("stop", pid);
                    WORM_stopMotion();
                    break;
                case "b_testDeEnergizeMotors":
                    BDC_runStopMotor("stop", pid);
                    WORM_sendCommand(WORM_CMD_STOP);
                    break;
                case "b_testStartTest":
                    {
                        stopTest = false;
                        int stepDistance = ctools.string_to_int(ref IsValid, txBx_TestStepDistance.Text, 10);
                        int numDistances = ctools.string_to_int(ref IsValid, txBx_TestNumDistances.Text, 10);
                        double loopTime_s = ctools.string_to_double(ref IsValid, txBx_test_timePerEachLoop_s.Text);
                        double offTime_s = ctools.string_to_double(ref IsValid, txBx_testAdditionalWiperOffTime_s.Text);
                        string direction = "counter";
                        if (chkBx_motorRunsClockwise.Checked) direction = "clockwise";

                        // Each loop wipes for the loop time, rests the wiper, then steps the slide.
                        for (int i = 0; i < numDistances && !stopTest; i++)
                        {
                            l_testStatusShow.Text = "STATUS---TESTING DISTANCE " + (i + 1).ToString() + " OF " + numDistances.ToString() + ".";
                            BDC_runStopMotor(direction, pid);
                            ctools.timeDelay(loopTime_s, "s");
                            BDC_runStopMotor("stop", pid);
                            ctools.timeDelay(offTime_s, "s");
                            if (stopTest) break;
                            WORM_MoveNumberOfSteps(stepDistance);
                            l_test_amountDone.Text = (100 * (i + 1) / numDistances).ToString() + " % DONE.";
                            l_testCurrentPosition.Text = "CURRENT POSITION: " + WORM_getCurrentPosition().ToString();
                        }
                        if (stopTest) l_testStatusShow.Text = "STATUS---TEST STOPPED.";
                        else l_testStatusShow.Text = "STATUS---TEST DONE.";
                        break;
                    }
            }
        }

        //###########################################
        //########  USB TOOL (E0): 01 sets the LED ([2] on), 02 the oscillator ([2] on, kHz at 3)
        //############################################
        private void b_usbTool_ledBlink_Click(object sender, EventArgs e)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = USBTOOL0; inputString[1] = "01";
            // The button names the action; it flips once the board has taken it.
            if (b_usbTool_ledBlink.Text == "LED OFF") inputString[2] = "00";
            else inputString[2] = "01";
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            if (!TxRxSuccess(outputString)) return;
            if (inputString[2] == "00") b_usbTool_ledBlink.Text = "LED ON";
            else b_usbTool_ledBlink.Text = "LED OFF";
        }

        private void b_usbToolOscEnable_Click(object sender, EventArgs e)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = USBTOOL0; inputString[1] = "02";
            if (chkBx_ubsTool_oscEnable.Checked) inputString[2] = "01";
            float val = (float)ctools.string_to_double(ref IsValid, txBx_usbTool_oscFreq_kHz.Text);
            if (!IsValid) return;
            ctools.single_to_bytesString(val, ref inputString, 3);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            TxRxSuccess(outputString);
        }

        /// <summary>
        /// Sends bytes [0] to [3] as typed (empty boxes send 00) and shows reply byte [2] in OUT
        /// and the whole reply in the output box.
        /// </summary>
        private void b_deleteRxTx_Click(object sender, EventArgs e)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            TextBox[] inbuf = { txBx_inbuf_0, txBx_inbuf_1, txBx_inbuf_2, txBx_inbuf_3 };
            for (int i = 0; i < inbuf.Length; i++)
            {
                if (inbuf[i].Text.Trim() != "") inputString[i] = ctools.UInt8_to_byteString(ctools.string_to_int(ref IsValid, inbuf[i].Text.Trim(), 16).ToString(), 10);
            }
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            if (outputString == null) return;
            txBx_outbuf_2.Text = outputString[2];
            textBox_output.Text = string.Join(" ", outputString);
        }

        /// <summary>
        /// Average LED current over one cycle: each phase (4 for NSEW, 2 for NS or EW, 1 for
        /// proximity) fires its pulses, then the cycle waits GWAIT x 2.8 ms. For example, 300 mA,
        /// 3 pulses of 16 us, 4 phases and GWAIT 2 (5.6 ms) give 0.192 ms on in a 5.792 ms cycle,
        /// 9.945 mA.
        /// </summary>
        private void b_pow_calculate_Click(object sender, EventArgs e)
        {
            double ldr_ma = ctools.string_to_double(ref IsValid, txBx_pow_LDR_ma.Text);
            double pulses_ms = ctools.string_to_double(ref IsValid, txBx_pow_pulseLen_us.Text) * ctools.string_to_double(ref IsValid, txBx_pow_numPulses.Text) / 1000.0;
            double wait_ms = ctools.string_to_double(ref IsValid, txBx_GWAITTime_ms.Text) * 2.8;
            l_gwaitRevValueShow.Text = "GWAIT REG VALUE (" + ctools.format_Double(wait_ms, 2).ToString() + "ms)";

            int phases = 1;
            if (radioB_powerNSEWgesture.Checked) phases = 4;
            else if (radioB_powerNSorEWgesture.Checked) phases = 2;
            double cycle_ms = phases * pulses_ms + wait_ms;
            double i_ave_ma = ldr_ma * phases * pulses_ms / cycle_ms;

            if (radioB_powerProximity.Checked)
            {
                txBx_pow_i_ave_PROX_ma.Text = ctools.format_Double(i_ave_ma, 3).ToString();
                txBx_pow_cycleTime_PROX_ms.Text = ctools.format_Double(cycle_ms, 3).ToString();
            }
            else
            {
                txBx_pow_i_ave_NSEW_ma.Text = ctools.format_Double(i_ave_ma, 3).ToString();
                txBx_pow_cycleTime_NSEW_ms.Text = ctools.format_Double(cycle_ms, 3).ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
