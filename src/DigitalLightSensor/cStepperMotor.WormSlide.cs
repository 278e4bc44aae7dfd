/*
 * Sends commands to three motor controllers from the form's controls and mirrors their replies
 * back into it: the BDC_ methods address BrushedDCMotor0, the WORM_ methods address whatever code
 * usbMotorControlCommand holds, and the ROT_ methods always address "F2". Every command starts as
 * an array from ctools.createUSBCommandStringArray, with a target code in entry 0 and a command
 * code in entry 1. Numbers are packed at fixed entry offsets before the array goes to
 * send_recieve_HID_Messsage64. Replies are usually checked with TxRxSuccess and decoded from fixed
 * offsets into the shared BDC_status, WORM_status and ROT_status objects, which the GUI and query
 * methods then read. Move commands block: they poll the status until the run state leaves its
 * running values or a trial budget runs out. The shared IsValid flag is overwritten by most helper
 * calls, so it only reflects the most recent one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cStepperMotor : Form
    {





        /// <summary>
        /// Sends command "06" and decodes the reply's single-precision float starting at entry 0 as
        /// revolutions per second. BDC_UpdateSpeedGroupBox uses this reading, and it leaves
        /// BDC_status untouched.
        /// </summary>
        private double BDC_getRevperSec()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = "06";

            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            float rps = ctools.bytes_to_Single(outputString, 0);
            return rps;
        }

        /// <summary>
        /// Command "05" returns a 16-bit value split across reply entries 10 and 11.
        /// ctools.bytes_to_UINT16 joins the two entries, which are parsed as hex text (radix 16).
        /// </summary>
        private int BDC_getCCP4TimerValue()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = "05";

            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            int tmp1 = ctools.bytes_to_UINT16(outputString[10], outputString[11], 16);
            return tmp1;
        }



        /// <summary>
        /// Refreshes the speed text boxes from a fresh "06" reading instead of from BDC_status. The
        /// radius only scales the metres-per-second figure; the RPM and rev/s boxes ignore it.
        /// </summary>
        private void BDC_UpdateSpeedGroupBox(double radius_cm)
        {
            double revPerSec = BDC_getRevperSec();
            BDC_recalculateMotorSpeedGroupBox(revPerSec, radius_cm);
        }



        /// <summary>
        /// Packs the frequency at entry 2, k_f at entry 20, k_m at entry 24 and the closed-loop
        /// flag at entry 28. The parameter order (f, k_m, k_f) differs from the packet order, so
        /// callers must pass k_m before k_f even though k_f is written first.
        /// </summary>
        private bool BDC_updateNonSpeedSettings(string f_kHz, string k_m, string k_f, bool usedClosedLoopControl)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = "09";
            // Convert.ToSingle parses with the current culture and throws FormatException on text
            // that is not a number, so every field must hold a valid value before this command is
            // built.
            float val = System.Convert.ToSingle(f_kHz);
            ctools.single_to_bytesString(val, ref inputString, 2);
            val = System.Convert.ToSingle(k_f);
            ctools.single_to_bytesString(val, ref inputString, 20);
            val = System.Convert.ToSingle(k_m);
            ctools.single_to_bytesString(val, ref inputString, 24);
            // The flag is the text "01" or "00" rather than a number, matching how reply flags are
            // compared elsewhere in this class.
            if (usedClosedLoopControl) inputString[28] = "01";
            else inputString[28] = "00";


            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            // Returns only whether the exchange succeeded. Nothing is re-read, so BDC_status keeps
            // the old k_f, k_m and frequency until BDC_getStatus runs again.
            return TxRxSuccess(outputString);
        }





        /// <summary>
        /// Reads entry 2 of the status reply. Any value other than "00" counts as moving, so run
        /// values "01" and "02" both return true.
        /// </summary>
        private bool BDC_IsMoving()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = BrushedDCMotor_GetStatus;

            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);

            if (outputString[2] != "00")
                return true;
            else return false;
        }

        /// <summary>
        /// Only an exact "01" in entry 3 counts as initialized; any other text, including "1" or
        /// "FF", returns false.
        /// </summary>
        private bool BDC_IsInitialized()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = BrushedDCMotor_GetStatus;

            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);

            if (outputString[3] == "01")
                return true;
            else return false;
        }

        /// <summary>
        /// Refreshes BDC_status and then converts its rps to metres per second with the caller's
        /// radius. If BDC_getStatus fails, the rps left from the previous successful poll is used.
        /// </summary>
        private double getSpeed_mpers(double radius_cm)
        {
            BDC_getStatus(radius_cm);

            double rps = BDC_status.rps;
            double radius_m = radius_cm * 0.01;
            double mpers = 0;
            double vel = 2 * Math.PI * radius_m; // m
            // With rps of zero, 1/rps is +Infinity in double arithmetic and vel/time becomes 0, so
            // a stopped motor yields 0 m/s rather than an exception.
            double time = 1 / rps;
            mpers = vel / time;
            return ctools.format_Double(mpers, 3);
        }


        /// <summary>
        /// Computes the surface speed as circumference divided by the period. For example, rps 1.5
        /// and radius 2 cm give radius_m 0.02, a circumference of 0.12566 m and a period of 0.6667
        /// s, so about 0.1885 m/s before ctools.format_Double trims it to three places. An rps of
        /// zero gives 0.
        /// </summary>
        private double BDC_convert_rps_to_mPERs(double rps, double radius_cm)
        {
            double radius_m = radius_cm * 0.01;
            double mpers = 0;
            double vel = 2 * Math.PI * radius_m; // m
            double time = 1 / rps;
            mpers = vel / time;
            return ctools.format_Double(mpers, 3);
        }

        /// <summary>
        /// Uses the same circumference-over-period formula as BDC_convert_rps_to_mPERs, but writes
        /// the results into the three speed text boxes instead of returning them.
        /// </summary>
        private void BDC_recalculateMotorSpeedGroupBox(double revPerSec, double radius_cm)
        {
            double radius_m = radius_cm * 0.01;
            double mpers = 0;
            double vel = 2 * Math.PI * radius_m; // m
            double time = 1 / revPerSec;
            mpers = vel / time;
            txBx_BDC_meterPERsec.Text = ctools.format_Double(mpers, 3).ToString();
            // RPM is rev/s times 60; for example, 1.5 rev/s shows as 90. Both values are formatted
            // to six places, while m/s uses three.
            txBx_BDC_RPM.Text = ctools.format_Double(revPerSec * 60, 6).ToString();
            txBx_BDC_RevPerSec.Text = ctools.format_Double(revPerSec, 6).ToString();

        }

        /// <summary>
        /// Polls the status command once and decodes the whole reply into BDC_status, both as
        /// numbers and as display strings. The caller's radius is stored with the status because
        /// the m/s figure depends on it.
        /// </summary>
        private bool BDC_getStatus(double radius_cm)
        {
            bool swOne = false;
            bool swTwo = false;
            bool pidControl = false;

            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = BrushedDCMotor0;
            inputString[1] = BrushedDCMotor_GetStatus;

            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            // On a failed exchange it returns false before touching any field, so BDC_status keeps
            // every value from the last successful poll.
            if (!TxRxSuccess(outputString)) return false;
            else
            {
                // Entry 2 is hex text holding the run state; it is stored as an int and also
                // drives isMoving and IsClockwise below.
                BDC_status.runStatus = ctools.string_to_int(ref IsValid, outputString[2], 16);
                if (outputString[2] != "00") swOne = true;
                else swOne = false;

                // Only run state 1 means clockwise. For example, "02" sets isMoving true and
                // IsClockwise false, and "00" sets both false.
                if (BDC_status.runStatus == 1) BDC_status.IsClockwise = true;
                else BDC_status.IsClockwise = false;

                if (outputString[3] == "01") swTwo = true;

                else swTwo = false;

                if (outputString[4] == "01") pidControl = true;
                else pidControl = false;

                // Reply layout: a 16-bit timer at entry 12, then four-entry floats for PWM at 14,
                // frequency at 18, rps at 22, k_f at 26 and k_m at 30. Changing one offset means
                // checking the controller's reply layout.
                int timerVal = ctools.bytes_to_UInt16(outputString, 12, 16);
                double PWM = ctools.bytes_to_Single(outputString, 14);
                double f_kHz = ctools.bytes_to_Single(outputString, 18);
                double rps = ctools.bytes_to_Single(outputString, 22);
                // The m/s value is derived here from the caller's radius and is not read from the
                // device.
                double mPERs = BDC_convert_rps_to_mPERs(rps, radius_cm);
                double k_f = ctools.bytes_to_Single(outputString, 26);
                double k_m = ctools.bytes_to_Single(outputString, 30);
                
                BDC_status.isMoving = swOne;
                BDC_status.isInitialized = swTwo;
                BDC_status.IsUsingPIDcontrol = pidControl;
                BDC_status.PWM = PWM;
                BDC_status.rps = rps;
                BDC_status.freq_kHz = f_kHz;
                BDC_status.mPERs = mPERs;
                BDC_status.radius_cm = radius_cm;
                BDC_status.timerValue = timerVal;

                // The _s strings are pre-formatted for display: two places for PWM, rps, m/s and
                // radius, and three for frequency, k_f and k_m. k_f and k_m are kept only as
                // strings.
                BDC_status.PWM_s = ctools.format_Double(PWM, 2).ToString();
                BDC_status.rps_s = ctools.format_Double(rps, 2).ToString();
                BDC_status.freq_kHz_s = ctools.format_Double(f_kHz, 3).ToString();
                BDC_status.mPERs_s = ctools.format_Double(mPERs, 2).ToString();
                BDC_status.radius_cm_s = ctools.format_Double(radius_cm, 2).ToString();
                BDC_status.timerValue_s = timerVal.ToString();
                BDC_status.k_f_s = ctools.format_Double(k_f, 3).ToString();
                BDC_status.k_m_s = ctools.format_Double(k_m, 3).ToString();

                return true;
            }
        }





        /// <summary>
        /// Caches the slide geometry and timeout in WORM_status, then sends the whole setup in one
        /// packet. Layout: entries 1 and 2 hold "00"; speed float at 3; sleep ticks as int16 at 7;
        /// desired position at 11; upper and lower oscillation points at 15 and 19; step count at
        /// 23; startup speed float at 27; startup ticks as one byte at 31; last, tare and home step
        /// positions at 32, 36 and 40. The later move commands reuse the offsets at 3, 11, 15, 19
        /// and 23.
        /// </summary>
        private bool WORM_initialize(double motorSpeed_s, int sleep_ticks, double motorStartupSpeed_s, int numStartupTicks, int desiredPosition, int upperOscPos, int lowerOscPos, int numberOfSteps, double slideLength_mm, double timeOut_s, int tareStepPos, int lastStepPos, int homeStepPos, int stepsPermm)
        {
            WORM_status.length_mm = slideLength_mm;
            WORM_status.length_mm_s = ctools.format_Double(slideLength_mm, 6).ToString();
            WORM_status.timeOut_s = timeOut_s;
            WORM_status.timeOut_s_s = WORM_status.timeOut_s.ToString();
            // The tare is parsed from txBx_worm_zero_mmAtStep rather than taken from the
            // tareStepPos argument. The parameterless overload parses the same box, so both values
            // agree on that path.
            WORM_status.tarePositionSteps = ctools.string_to_int(ref IsValid, txBx_worm_zero_mmAtStep.Text, 10);
            WORM_status.tarePositionSteps_s = WORM_status.tarePositionSteps.ToString();
            WORM_status.StepsPermm = stepsPermm;
            WORM_status.StepsPermm_s = WORM_status.StepsPermm.ToString();
            // This is only a provisional value; on a successful exchange, WORM_getStatus replaces
            // it with the controller's figure from reply entry 21.
            WORM_status.numberOfStepsInSlide = lastStepPos;
            WORM_status.numberOfStepsInSlide_s = WORM_status.numberOfStepsInSlide.ToString();


            string[] inputString = ctools.createUSBCommandStringArray();
            // Command "00" in entry 1 is the setup command, and entry 2 is zeroed here.
            inputString[0] = usbMotorControlCommand; inputString[1] = "00"; inputString[2] = "00";
            ctools.single_to_bytesString((float)motorSpeed_s, ref inputString, 3);
            // The cast to Int16 keeps the low 16 bits in the default unchecked context, so values
            // above 32767 wrap around. For example, 65535 becomes -1, which has the same 16-bit
            // pattern.
            ctools.INT16_to_bytesString((int)(Int16)sleep_ticks, ref inputString, 7, 10);
            ctools.INT32_to_bytesString(desiredPosition.ToString(), ref inputString, 11, 10);
            ctools.INT32_to_bytesString(upperOscPos.ToString(), ref inputString, 15, 10);
            ctools.INT32_to_bytesString(lowerOscPos.ToString(), ref inputString, 19, 10);
            ctools.INT32_to_bytesString(numberOfSteps.ToString(), ref inputString, 23, 10);
            ctools.single_to_bytesString((float)motorStartupSpeed_s, ref inputString, 27);
            // Only one entry is reserved at offset 31 for the startup tick count, so the next
            // field starts at 32.
            ctools.UINT8_to_byteString(numStartupTicks, ref inputString, 31, 10);
            ctools.INT32_to_bytesString(lastStepPos.ToString(), ref inputString, 32, 10);
            ctools.INT32_to_bytesString(tareStepPos.ToString(), ref inputString, 36, 10);
            ctools.INT32_to_bytesString(homeStepPos.ToString(), ref inputString, 40, 10);


            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);

            // If the send fails, it returns false without refreshing. Otherwise the result is
            // whether the follow-up status read succeeded, so a true return also means WORM_status
            // now reflects the device.
            if (!TxRxSuccess(outputString)) return false;
            else
            {
                IsValid = WORM_getStatus();
                return IsValid;
            }
        }

        /// <summary>
        /// Gathers the setup values from the form and calls the parameterized overload. The
        /// selected radio button decides both the controller code and which speed text box is read.
        /// </summary>
        public bool WORM_initialize()
        {
            // The original and worm modes share "F4". If no mode button is checked,
            // usbMotorControlCommand keeps whatever value it last had.
            if (radioB_original.Checked) usbMotorControlCommand = "F4";
            else if (radioB_worm.Checked) usbMotorControlCommand = "F4";
            else if (radioB_wiper.Checked) usbMotorControlCommand = "F3";
            else if (radioB_rotation.Checked) usbMotorControlCommand = "F2";



            // If no mode button is checked, motorSpeed_s stays 0 and is sent as the speed.
            double motorSpeed_s = 0;
            if (radioB_original.Checked) motorSpeed_s = ctools.string_to_double(ref IsValid, txBx_worm_stepTime_s.Text);
            else if (radioB_worm.Checked) motorSpeed_s = ctools.string_to_double(ref IsValid, txBx_worm_Time_s.Text);
            else if (radioB_wiper.Checked) motorSpeed_s = ctools.string_to_double(ref IsValid, txBx_wiper_Time_s.Text);
            else if (radioB_rotation.Checked) motorSpeed_s = ctools.string_to_double(ref IsValid, txBx_rotation_Time_s.Text);

            // Startup speed, startup steps, sleep time, oscillation points, slide length and
            // timeout always come from the worm text boxes, whichever mode is selected.
            double motorStartupSpeed_s = ctools.string_to_double(ref IsValid, txBx_worm_startStepTime_s.Text);
            int sleep_ticks = ctools.string_to_int(ref IsValid, txBx_worm_SleepAfterTime.Text, 10);
            // Desired position, step count and home position are sent as 0 during setup; moves set
            // them later with their own commands.
            int desiredPosition = 0;
            int upperOscPos = ctools.string_to_int(ref IsValid, txBx_worm_oscPoint1.Text, 10);
            int lowerOscPos = ctools.string_to_int(ref IsValid, txBx_worm_oscPoint2.Text, 10);
            int numberOfSteps = 0;
            double slideLength_mm = ctools.string_to_double(ref IsValid, txBx_worm_slideLength_mm.Text);
            double timeOut_s = ctools.string_to_double(ref IsValid, txBx_worm_timeOutAfter_s.Text);
            int numStartupTicks = ctools.string_to_int(ref IsValid, txBx_worm_numStartSteps.Text, 10);
            int tareStepPos = ctools.string_to_int(ref IsValid, txBx_worm_zero_mmAtStep.Text, 10);
            int lastStepPos = ctools.string_to_int(ref IsValid, txBx_worm_TotalNumberOfStepsInSlide.Text, 10);
            // A fixed 400 steps per millimetre is stored in WORM_status.StepsPermm and drives
            // every mm-to-step conversion below.
            int stepsPermm = 400;
            int homeStepPos = 0;

            // IsValid was overwritten by each parse above, so it now holds only the setup
            // exchange's result.
            IsValid = WORM_initialize(motorSpeed_s, sleep_ticks, motorStartupSpeed_s, numStartupTicks, desiredPosition, upperOscPos, lowerOscPos, numberOfSteps, slideLength_mm, timeOut_s, tareStepPos, lastStepPos, homeStepPos, stepsPermm);
            return IsValid;
        }

        /// <summary>
        /// Moves the tare to a step count in both the text box and WORM_status. tarePositionSteps_s
        /// is not refreshed here, so the tare label keeps the old number until the next
        /// initialization.
        /// </summary>
        public void WORM_setTarePosition_steps(int step)
        {
            txBx_worm_zero_mmAtStep.Text = step.ToString();
            WORM_status.tarePositionSteps = step;
        }




        /// <summary>
        /// Converts a timeout in seconds into a number of 300 ms polls. For example, 6 s gives 6 /
        /// 0.3 = 20 polls. Each poll also spends 30 ms inside WORM_IsDoneMoving plus the exchange
        /// time, so the real wait runs longer than time_s.
        /// </summary>
        private bool WORM_waitWhileInMotion(double time_s)
        {
            double checkTimeInterval_ms = 300;
            double trials = time_s / (checkTimeInterval_ms / 1000);
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour. A value outside the int range, or NaN, throws OverflowException.
            int trial = System.Convert.ToInt32(trials);

            return WORM_waitWhileInMotion(checkTimeInterval_ms, trial);
        }

        /// <summary>
        /// Returns true as soon as a poll reports the motor not moving, and false once the trial
        /// budget is used up. If the first check already reports it stopped, no delay happens at
        /// all.
        /// </summary>
        private bool WORM_waitWhileInMotion(double checkTimeInterval_ms, int numberOfTrialsBeforeQuit)
        {
            bool success = true;

            while (!WORM_IsDoneMoving())
            {
                // The count is decremented before the check, so a budget of 0 or 1 still allows
                // exactly one 300 ms delay before giving up.
                numberOfTrialsBeforeQuit--;
                ctools.timeDelay(checkTimeInterval_ms, "ms");
                if (numberOfTrialsBeforeQuit <= 0)
                {
                    success = false;
                    break;
                }
            }

            return success;
        }


        /// <summary>
        /// Turns the distance box into the value sent as a target position, measured from the tare.
        /// In step mode it is the entered step minus the tare; for example, entry 2500 with tare
        /// 1000 gives 1500.
        /// </summary>
        private int WORM_getNumberOfStepsTextBoxValue()
        {
            int tare;
            int plusOrMinusX;
            int numberOfSteps;

            if (radioB_worm_workInSteps.Checked)
            {
                tare = WORM_status.tarePositionSteps;
                plusOrMinusX = ctools.string_to_int(ref IsValid, txBx_worm_Distance.Text, 10);
                numberOfSteps = plusOrMinusX - tare;
                return numberOfSteps;
            }
            else
            {
                // In mm mode the millimetres are scaled by StepsPermm and then the tare is
                // subtracted. For example, 5 mm × 400 = 2000 steps, minus a tare of 1000, gives
                // 1000.
                double mm = ctools.string_to_double(ref IsValid, txBx_worm_Distance.Text);
                double steps = System.Convert.ToDouble(WORM_status.StepsPermm);
                double zero = System.Convert.ToDouble(WORM_status.tarePositionSteps);
                double posOnstepMotor = mm * steps;
                numberOfSteps = ctools.double_to_int(ref IsValid, posOnstepMotor - zero);
                return numberOfSteps;
            }
        }



        /// <summary>
        /// Reads the jog distance as a signed relative step count; unlike the position box, the
        /// tare is not subtracted.
        /// </summary>
        private int WORM_getNumberOfJogStepsTextBoxValue()
        {
            if (radioB_worm_workInSteps.Checked)
            {
                int numberOfSteps = ctools.string_to_int(ref IsValid, txBx_worm_jogValue.Text, 10);
                return numberOfSteps;
            }
            else
            {
                // In mm mode the millimetres are scaled by StepsPermm; for example, 0.25 mm × 400
                // gives 100 steps.
                double mm = ctools.string_to_double(ref IsValid, txBx_worm_jogValue.Text);
                double steps = System.Convert.ToDouble(WORM_status.StepsPermm);
                double posOnstepMotor = mm * steps;
                int numberOfSteps = ctools.double_to_int(ref IsValid, posOnstepMotor);
                return numberOfSteps;
            }
        }

        private void WORM_setNumberOfJogSteps(int steps)
        {
            txBx_worm_jogValue.Text = steps.ToString();
        }

        /// <summary>
        /// Asks for status with command "01" and decodes the reply into WORM_status. The wait
        /// loops, move commands and GUI refresh all depend on the isMoving and currentPosition
        /// values written here.
        /// </summary>
        private bool WORM_getStatus()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "01";
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            IsValid = TxRxSuccess(outputString);
            // On failure no field is updated, so isMoving and the position keep their last decoded
            // values.
            if (!IsValid) return false;
            else
            {
                // Entry 2 must be exactly "01" for the controller to count as initialized.
                if (outputString[2] == "01") WORM_status.isInitialized = true;
                else WORM_status.isInitialized = false;

                // Entry 4 holds the run state as hex text; it is mapped to a display string and
                // the isMoving flag below.
                WORM_status.status = ctools.string_to_int(ref IsValid, outputString[4], 16);

                WORM_status.sleepAfter = ctools.bytes_to_UInt16(outputString, 6, 16);
                WORM_status.sleepAfter_s = WORM_status.sleepAfter.ToString();

                // The signed 32-bit step position is read from entries 8 to 11, followed by the
                // step time float at 12.
                WORM_status.currentPosition = ctools.bytes_to_Int32(ref outputString, 8, 16);
                WORM_status.currentPosition_s = WORM_status.currentPosition.ToString();

                WORM_status.stepTime_us = ctools.bytes_to_Single(outputString, 12);
                // The step time is formatted to six places before it is stored, so WORM_GetSpeed
                // and the GUI see the formatted value.
                WORM_status.stepTime_us = ctools.format_Double(WORM_status.stepTime_us, 6);
                WORM_status.stepTime_us_s = WORM_status.stepTime_us.ToString();

                WORM_status.stepTimeStart_us = ctools.bytes_to_Single(outputString, 16);
                WORM_status.stepTimeStart_us_s = WORM_status.stepTimeStart_us.ToString();

                // The startup tick count occupies the single entry 20, which matches the one-byte
                // field the setup packet writes at offset 31.
                WORM_status.numberOfStartUpTicks = ctools.string_to_int(ref IsValid, outputString[20], 16);
                WORM_status.numberOfStartUpTicks_s = WORM_status.numberOfStartUpTicks.ToString();

                // This overwrites the provisional value that WORM_initialize stored from its
                // lastStepPos argument.
                WORM_status.numberOfStepsInSlide = ctools.bytes_to_Int32(ref outputString, 21, 16);
                WORM_status.numberOfStepsInSlide_s = WORM_status.numberOfStepsInSlide.ToString();

                WORM_status.oscillationPosition1 = ctools.bytes_to_Int32(ref outputString, 25, 16);
                WORM_status.oscillationPosition1_s = WORM_status.oscillationPosition1.ToString();

                WORM_status.oscillationPosition2 = ctools.bytes_to_Int32(ref outputString, 29, 16);
                WORM_status.oscillationPosition2_s = WORM_status.oscillationPosition2.ToString();


                // The parsed state is turned back into two-character text so it can be compared
                // with the codes below.
                string tmp1 = ctools.UInt8_to_byteString(WORM_status.status.ToString(), 10);

                // isMoving is cleared first and set again only for states "03" and "04". Every
                // other state, including unknown ones, counts as stopped for WORM_IsDoneMoving.
                WORM_status.isMoving = false;

                if (tmp1 == "00") WORM_status.status_s = "* DISABLED *";
                else if (tmp1 == "01") WORM_status.status_s = "* HAULTED *";
                else if (tmp1 == "02") WORM_status.status_s = "* SLEEPING *";
                else if (tmp1 == "03") { WORM_status.isMoving = true; WORM_status.status_s = "* RUN UP *"; }
                else if (tmp1 == "04") { WORM_status.isMoving = true; WORM_status.status_s = "* RUN DOWN *"; }
                else if (tmp1 == "05") WORM_status.status_s = "* OUT OF RANGE *";
                else if (tmp1 == "06") WORM_status.status_s = "* OUT OF RANGE *";
                else WORM_status.status_s = "* ERROR *";

                return true;


            }
        }

        /// <summary>
        /// Polls once and copies the decoded status into the worm text boxes and labels, so the
        /// form shows what the controller reports rather than what was typed.
        /// </summary>
        private bool WORM_getStatusForGUI()
        {

            IsValid = WORM_getStatus();
            if (!IsValid) return false;
            else
            {
                txBx_worm_currentPositionSteps.Text = WORM_status.currentPosition_s;
                // The mm position is the step count divided by StepsPermm; for example, 2000 steps
                // at 400 per mm shows as 5.
                txBx_worm_currentPosition_mm.Text = WORM_steps_to_mm(WORM_status.currentPosition, WORM_status.StepsPermm).ToString();
                txBx_worm_TotalNumberOfStepsInSlide.Text = WORM_status.numberOfStepsInSlide_s;
                // The step time is written back into txBx_worm_stepTime_s, the box that the
                // original mode reads its speed from.
                txBx_worm_stepTime_s.Text = WORM_status.stepTime_us_s;
                txBx_worm_startStepTime_s.Text = WORM_status.stepTimeStart_us_s;
                txBx_worm_numStartSteps.Text = WORM_status.numberOfStartUpTicks_s;
                txBx_worm_SleepAfterTime.Text = WORM_status.sleepAfter_s;
                l_worm_movingShow.Text = WORM_status.status_s;
                if (WORM_status.isInitialized)
                {
                    l_worm_InitializedShow.Text = "** INITIALIZED **";
                    l_worm_InitializedShow.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    l_worm_InitializedShow.ForeColor = System.Drawing.Color.Red;
                    l_worm_InitializedShow.Text = "** UNINITIALIZED **";
                }
                // The tare label is built from tarePositionSteps_s, which only WORM_initialize
                // sets, so it can lag behind a tare changed through WORM_setTarePosition_steps.
                l_worm_tareShow.Text = "*TARE @ STEP: " + WORM_status.tarePositionSteps_s + " *";

                return true;
            }
        }



        /// <summary>
        /// Sends command "02" with a one-entry sub-command in entry 2. The limit runs and the stop
        /// all go through here, and only the exchange result is returned.
        /// </summary>
        private bool WORM_sendCommand(string command)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "02"; inputString[2] = command;
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            return TxRxSuccess(outputString);
        }

        /// <summary>
        /// One poll for the wait loops. The return value of WORM_getStatus is ignored, so a failed
        /// exchange answers from the isMoving value of the previous poll.
        /// </summary>
        private bool WORM_IsDoneMoving()
        {
            WORM_getStatus();
            bool val = !WORM_status.isMoving;
            // Each poll adds a 30 ms pause on top of the caller's own polling interval.
            ctools.timeDelay(30, "ms");
            return val;
        }



        /// <summary>
        /// Writes the new speed float at entry 3, the same offset the setup packet uses for motor
        /// speed, under command "07".
        /// </summary>
        private bool WORM_updateSpeed(double speed_us)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "07";
            float val = System.Convert.ToSingle(speed_us);
            ctools.single_to_bytesString(val, ref inputString, 3);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            return TxRxSuccess(outputString);
        }

        private void WORM_updateGUIwindowWithParams()
        {
            WORM_getStatusForGUI();
        }


        /// <summary>
        /// Sub-command "0E" goes through WORM_sendCommand and returns at once; the reply result is
        /// dropped and nothing waits for the motion to end.
        /// </summary>
        private void WORM_runToUpperLimit()
        {
            WORM_sendCommand("0E");
        }

        /// <summary>
        /// Sub-command "0D" is sent without waiting, and the reply result is dropped.
        /// </summary>
        private void WORM_runToLowerLimit()
        {
            WORM_sendCommand("0D");
        }


        /// <summary>
        /// Starts oscillation with command "05" between the two points from the text boxes. The
        /// larger point is always sent at entry 15 and the smaller at entry 19, matching the setup
        /// packet's upper and lower slots.
        /// </summary>
        private bool WORM_runOscillate()
        {

            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "05";
            int val1 = ctools.string_to_int(ref IsValid, txBx_worm_oscPoint1.Text, 10);
            int val2 = ctools.string_to_int(ref IsValid, txBx_worm_oscPoint2.Text, 10);
            int tmp;
            // For example, points 300 and 800 are swapped so that 800 goes to entry 15 and 300 to
            // entry 19; equal points are left as they are.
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

        /// <summary>
        /// Stops motion with sub-command "0C"; it does not wait for the motor to report that it has
        /// stopped.
        /// </summary>
        private bool WORM_stopMotion()
        {

            IsValid = WORM_sendCommand("0C");
            return IsValid;
        }

        /// <summary>
        /// Jogs up or down by the jog box distance, forcing the sign to match the direction. A zero
        /// distance stays zero either way.
        /// </summary>
        private bool WORM_jog_b(bool UpNOTdown)
        {
            int val;
            if (UpNOTdown)
            {
                val = WORM_getNumberOfJogStepsTextBoxValue();
                // Up needs a positive count. A negative entry is flipped and written back, so the
                // box shows the distance actually used; for example, -50 becomes 50.
                if (val < 0) { val *= -1; WORM_setNumberOfJogSteps(val); }
                IsValid = WORM_jog(val);
            }
            else
            {
                val = WORM_getNumberOfJogStepsTextBoxValue();
                // Down needs a negative count; for example, 50 becomes -50 and is written back to
                // the jog box.
                if (val > 0) { val *= -1; WORM_setNumberOfJogSteps(val); }
                IsValid = WORM_jog(val);
            }
            return IsValid;
        }


        /// <summary>
        /// A jog is a blocking relative move: it waits until the motion ends or the timeout passes.
        /// </summary>
        private bool WORM_jog(int numberOfSteps)
        {
            return WORM_MoveNumberOfSteps(numberOfSteps);
        }

        /// <summary>
        /// Refreshes the status and returns the cached position; on a failed exchange this is the
        /// last known position.
        /// </summary>
        private int WORM_getCurrentPosition()
        {
            WORM_getStatus();
            return WORM_status.currentPosition;
        }

        /// <summary>
        /// Refreshes the status and returns the flag from the last successful decode.
        /// </summary>
        private bool WORM_IsInitialized()
        {
            WORM_getStatus();
            return WORM_status.isInitialized;
        }

        /// <summary>
        /// Command "06" starts a motion on the device and blocks until it ends, then reports the
        /// decoded slide length. A result of 0 means either that the exchange failed or that the
        /// wait timed out.
        /// </summary>
        private int WORM_getNumberOfStepsInSlide()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "06";
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);

            if (!TxRxSuccess(outputString)) return 0;
            else
            {
                IsValid = WORM_waitWhileInMotion(WORM_status.timeOut_s);
                if (!IsValid) return 0;

                WORM_getStatus();
                return WORM_status.numberOfStepsInSlide;
            }
        }

        /// <summary>
        /// Command "03" carries the target at entry 11, the same slot as the desired position in
        /// setup. The call then blocks until the motor stops or WORM_status.timeOut_s runs out.
        /// </summary>
        private bool WORM_GotoDesiredPosition(int position)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "03";
            ctools.INT32_to_bytesString(position.ToString(), ref inputString, 11, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            // The result reflects only the wait, not whether the command exchange itself
            // succeeded.
            IsValid = WORM_waitWhileInMotion(WORM_status.timeOut_s);
            if (!IsValid) return IsValid;
            else return IsValid;
            
        }

        /// <summary>
        /// Command "04" carries a signed relative step count at entry 23, the setup packet's
        /// step-count slot, then blocks until the motor stops or the timeout passes. The result
        /// reflects only the wait.
        /// </summary>
        private bool WORM_MoveNumberOfSteps(int numberOfSteps)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "04";
            ctools.INT32_to_bytesString(numberOfSteps.ToString(), ref inputString, 23, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            IsValid = WORM_waitWhileInMotion(WORM_status.timeOut_s);
            if (!IsValid) return IsValid;
            else return IsValid;
        }

        /// <summary>
        /// Same packet as WORM_runOscillate, but takes the points as arguments and returns nothing.
        /// It also does not wait for motion to end.
        /// </summary>
        private void WORM_RunBetweenOscillationPoints(int upperOscPos, int lowerOscPos)
        {

            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "05";
            int tmp1;
            // Swaps when needed so the larger point always lands at entry 15 and the smaller at
            // entry 19.
            if (lowerOscPos > upperOscPos)
            {
                tmp1 = lowerOscPos;
                lowerOscPos = upperOscPos;
                upperOscPos = tmp1;
            }
            ctools.INT32_to_bytesString(upperOscPos.ToString(), ref inputString, 15, 10);
            ctools.INT32_to_bytesString(lowerOscPos.ToString(), ref inputString, 19, 10);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
        }

        /// <summary>
        /// Returns the step time from a fresh status poll, already formatted to six places; on
        /// failure it returns the previous value.
        /// </summary>
        private double WORM_GetSpeed()
        {
            WORM_getStatus();
            return WORM_status.stepTime_us;
        }

        /// <summary>
        /// Divides steps by steps-per-mm; for example, 600 steps at 400 per mm gives 1.5 mm.
        /// </summary>
        private double WORM_steps_to_mm(int steps, int stepsPERmm)
        {
            double tmp1 = ctools.int_to_double(ref IsValid, steps);
            double tmp2 = ctools.int_to_double(ref IsValid, stepsPERmm);
            double position_mm = tmp1 / tmp2;
            return position_mm;
        }
        /// <summary>
        /// Multiplies mm by steps-per-mm; for example, 1.5 mm at 400 gives 600 steps.
        /// </summary>
        private int WORM_mm_to_steps(double mm, int stepsPERmm)
        {
            double tmp1 = ctools.int_to_double(ref IsValid, stepsPERmm);
            mm *= tmp1;
            int steps = ctools.double_to_int(ref IsValid, mm);
            return steps;
        }

        /// <summary>
        /// Command "08" writes the startup speed float at entry 30, a different offset from the
        /// setup packet's startup speed at 27. The reply is not checked.
        /// </summary>
        private void WORM_setStartupSpeed(double speed_s)
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = usbMotorControlCommand; inputString[1] = "08";
            float val = System.Convert.ToSingle(speed_s);
            ctools.single_to_bytesString(val, ref inputString, 30);
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
        }

        /// <summary>
        /// Moves to the position from the distance box, measured from the tare, and blocks.
        /// WORM_GotoDesiredPosition has already waited once, so the second wait normally finds the
        /// motor stopped after a single poll.
        /// </summary>
        private bool WORM_b_gotoPosition()
        {
            int numberOfSteps = WORM_getNumberOfStepsTextBoxValue();
            IsValid = WORM_GotoDesiredPosition(numberOfSteps);
            if (!IsValid) return IsValid;
            IsValid = WORM_waitWhileInMotion(WORM_status.timeOut_s);
            if (!IsValid) return IsValid;
            return IsValid;
        }






        /// <summary>
        /// Gathers the rotation setup from the rot text boxes and calls the parameterized overload.
        /// The slide length, desired position, step count and home position are sent as 0.
        /// </summary>
        public bool ROT_initialize()
        {
            
            double motorSpeed_s = 0;
            motorSpeed_s = ctools.string_to_double(ref IsValid, txBx_rot_stepTime_s.Text);

            double motorStartupSpeed_s = ctools.string_to_double(ref IsValid, txBx_rot_startStepTime_s.Text);
            int sleep_ticks = 0;
            // "NEVER" is sent as 65535, which the Int16 cast in the overload turns into -1.
            if (txBx_rot_SleepAfterTime.Text == "NEVER") sleep_ticks = 65535;
            else
            {
                sleep_ticks = ctools.string_to_int(ref IsValid, txBx_rot_SleepAfterTime.Text, 10);
                // Text that fails to parse is also treated as never: the box is rewritten to
                // "NEVER" and 65535 is sent.
                if (!IsValid)
                {
                    txBx_rot_SleepAfterTime.Text = "NEVER";
                    sleep_ticks = 65535;
                }

            }
            int desiredPosition = 0;
            int upperOscPos = ctools.string_to_int(ref IsValid, txBx_rot_oscPoint1.Text, 10);
            int lowerOscPos = ctools.string_to_int(ref IsValid, txBx_rot_oscPoint2.Text, 10);
            int numberOfSteps = 0;
            double slideLength_mm = 0;
            double timeOut_s = ctools.string_to_double(ref IsValid, txBx_rot_timeOutAfter_s.Text);
            int numStartupTicks = ctools.string_to_int(ref IsValid, txBx_rot_numStartSteps.Text, 10);
            int tareStepPos = ctools.string_to_int(ref IsValid, txBx_rot_zero_degAtStep.Text, 10);
            int lastStepPos = ctools.string_to_int(ref IsValid, txBx_rot_TotalNumberOfStepsInRotation.Text, 10);
            // The fixed 400 is stored in ROT_status.stepsPERrotation, which the GUI passes to
            // ROT_steps_to_unit.
            int stepsPermm = 400;
            int homeStepPos = 0;

            IsValid = ROT_initialize(motorSpeed_s, sleep_ticks, motorStartupSpeed_s, numStartupTicks, desiredPosition, upperOscPos, lowerOscPos, numberOfSteps, slideLength_mm, timeOut_s, tareStepPos, lastStepPos, homeStepPos, stepsPermm);
            return IsValid;
        }




        /// <summary>
        /// Mirrors WORM_initialize with the same packet layout but a fixed target code of "F2", so
        /// it ignores usbMotorControlCommand. It caches settings in ROT_status and then refreshes
        /// it from the device.
        /// </summary>
        private bool ROT_initialize(double motorSpeed_s, int sleep_ticks, double motorStartupSpeed_s, int numStartupTicks, int desiredPosition, int upperOscPos, int lowerOscPos, int numberOfSteps, double slideLength_mm, double timeOut_s, int tareStepPos, int lastStepPos, int homeStepPos, int stepsPermm)
        {
            ROT_status.length_mm = slideLength_mm;
            ROT_status.length_mm_s = ctools.format_Double(slideLength_mm, 6).ToString();
            ROT_status.timeOut_s = timeOut_s;
            ROT_status.timeOut_s_s = ROT_status.timeOut_s.ToString();
            // As with the worm setup, the tare comes from txBx_rot_zero_degAtStep rather than from
            // the tareStepPos argument.
            ROT_status.tarePositionSteps = ctools.string_to_int(ref IsValid, txBx_rot_zero_degAtStep.Text, 10);
            ROT_status.tarePositionSteps_s = ROT_status.tarePositionSteps.ToString();
            ROT_status.stepsPERrotation = stepsPermm;
            ROT_status.stepsPERrotation_s = ROT_status.stepsPERrotation.ToString();
            ROT_status.numberOfStepsInSlide = lastStepPos;
            ROT_status.numberOfStepsInSlide_s = ROT_status.numberOfStepsInSlide.ToString();


            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "00"; inputString[2] = "00";
            ctools.single_to_bytesString((float)motorSpeed_s, ref inputString, 3);
            // 65535, the "NEVER" value, becomes -1 in the default unchecked cast to Int16; its
            // 16-bit pattern is unchanged.
            ctools.INT16_to_bytesString((int)(Int16)sleep_ticks, ref inputString, 7, 10);
            ctools.INT32_to_bytesString(desiredPosition.ToString(), ref inputString, 11, 10);
            ctools.INT32_to_bytesString(upperOscPos.ToString(), ref inputString, 15, 10);
            ctools.INT32_to_bytesString(lowerOscPos.ToString(), ref inputString, 19, 10);
            ctools.INT32_to_bytesString(numberOfSteps.ToString(), ref inputString, 23, 10);
            ctools.single_to_bytesString((float)motorStartupSpeed_s, ref inputString, 27);
            ctools.UINT8_to_byteString(numStartupTicks, ref inputString, 31, 10);
            ctools.INT32_to_bytesString(lastStepPos.ToString(), ref inputString, 32, 10);
            ctools.INT32_to_bytesString(tareStepPos.ToString(), ref inputString, 36, 10);
            ctools.INT32_to_bytesString(homeStepPos.ToString(), ref inputString, 40, 10);


            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);

            // A failed exchange returns false without a status read; otherwise the result is
            // whether ROT_getStatus succeeded.
            if (!TxRxSuccess(outputString)) return false;
            else
            {
                IsValid = ROT_getStatus();
                return IsValid;
            }
        }


        /// <summary>
        /// Refreshes the rotation controls from a single status poll; whether that poll succeeded
        /// is not reported.
        /// </summary>
        private void ROT_updateGUIwindowWithParams()
        {
            ROT_getStatusForGUI();
        }





        /// <summary>
        /// Decodes the "F2" status reply at the same offsets as WORM_getStatus into ROT_status. On
        /// a failed exchange every field keeps its previous value.
        /// </summary>
        private bool ROT_getStatus()
        {
            string[] inputString = ctools.createUSBCommandStringArray();
            inputString[0] = "F2"; inputString[1] = "01";
            string[] outputString = send_recieve_HID_Messsage64(ref IsValid, inputString);
            IsValid = TxRxSuccess(outputString);
            if (!IsValid) return false;
            else
            {
                if (outputString[2] == "01") ROT_status.isInitialized = true;
                else ROT_status.isInitialized = false;

                ROT_status.status = ctools.string_to_int(ref IsValid, outputString[4], 16);

                ROT_status.sleepAfter = ctools.bytes_to_UInt16(outputString, 6, 16);
                ROT_status.sleepAfter_s = ROT_status.sleepAfter.ToString();

                ROT_status.currentPosition = ctools.bytes_to_Int32(ref outputString, 8, 16);
                ROT_status.currentPosition_s = ROT_status.currentPosition.ToString();

                ROT_status.stepTime_us = ctools.bytes_to_Single(outputString, 12);
                ROT_status.stepTime_us = ctools.format_Double(ROT_status.stepTime_us, 6);
                ROT_status.stepTime_us_s = ROT_status.stepTime_us.ToString();

                ROT_status.stepTimeStart_us = ctools.bytes_to_Single(outputString, 16);
                ROT_status.stepTimeStart_us_s = ROT_status.stepTimeStart_us.ToString();

                ROT_status.numberOfStartUpTicks = ctools.string_to_int(ref IsValid, outputString[20], 16);
                ROT_status.numberOfStartUpTicks_s = ROT_status.numberOfStartUpTicks.ToString();

                ROT_status.numberOfStepsInSlide = ctools.bytes_to_Int32(ref outputString, 21, 16);
                ROT_status.numberOfStepsInSlide_s = ROT_status.numberOfStepsInSlide.ToString();

                ROT_status.oscillationPosition1 = ctools.bytes_to_Int32(ref outputString, 25, 16);
                ROT_status.oscillationPosition1_s = ROT_status.oscillationPosition1.ToString();

                ROT_status.oscillationPosition2 = ctools.bytes_to_Int32(ref outputString, 29, 16);
                ROT_status.oscillationPosition2_s = ROT_status.oscillationPosition2.ToString();


                // The state is re-encoded as two-character text; only "03" and "04" set isMoving,
                // and all other states count as stopped.
                string tmp1 = ctools.UInt8_to_byteString(ROT_status.status.ToString(), 10);

                ROT_status.isMoving = false;

                if (tmp1 == "00") ROT_status.status_s = "* DISABLED *";
                else if (tmp1 == "01") ROT_status.status_s = "* HAULTED *";
                else if (tmp1 == "02") ROT_status.status_s = "* SLEEPING *";
                else if (tmp1 == "03") { ROT_status.isMoving = true; ROT_status.status_s = "* RUN UP *"; }
                else if (tmp1 == "04") { ROT_status.isMoving = true; ROT_status.status_s = "* RUN DOWN *"; }
                else if (tmp1 == "05") ROT_status.status_s = "* OUT OF RANGE *";
                else if (tmp1 == "06") ROT_status.status_s = "* OUT OF RANGE *";
                else ROT_status.status_s = "* ERROR *";

                return true;


            }
        }
        /// <summary>
        /// Polls once and copies ROT_status into the rotation text boxes and labels, converting the
        /// position to degrees.
        /// </summary>
        private bool ROT_getStatusForGUI()
        {

            IsValid = ROT_getStatus();
            if (!IsValid) return false;
            else
            {
                txBx_rot_currentPositionSteps.Text = ROT_status.currentPosition_s;
                // The position is passed as its text form together with the steps per rotation to
                // get the degree value.
                txBx_rot_currentPosition_deg.Text = ROT_steps_to_unit(ROT_status.currentPosition_s, ROT_status.stepsPERrotation, "deg").ToString();
                txBx_rot_stepTime_s.Text = ROT_status.stepTime_us_s;
                txBx_rot_startStepTime_s.Text = ROT_status.stepTimeStart_us_s;
                txBx_rot_numStartSteps.Text = ROT_status.numberOfStartUpTicks_s;
                txBx_rot_SleepAfterTime.Text = ROT_status.sleepAfter_s;
                l_rot_movingShow.Text = ROT_status.status_s;
                if (ROT_status.isInitialized)
                {
                    l_rot_InitializedShow.Text = "** INITIALIZED **";
                    l_rot_InitializedShow.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    l_rot_InitializedShow.ForeColor = System.Drawing.Color.Red;
                    l_rot_InitializedShow.Text = "** UNINITIALIZED **";
                }
                // Built from tarePositionSteps_s, which only ROT_initialize sets, so a tare
                // changed with ROT_setTarePosition_steps shows here only after the next
                // initialization.
                l_rot_tareShow.Text = "*TARE @ STEP: " + ROT_status.tarePositionSteps_s + " *";

                return true;
            }
        }

        /// <summary>
        /// Sets the rotation tare in both the text box and ROT_status. The display string is not
        /// refreshed.
        /// </summary>
        public void ROT_setTarePosition_steps(int step)
        {
            txBx_rot_zero_degAtStep.Text = step.ToString();
            ROT_status.tarePositionSteps = step;
        }




        /// <summary>
        /// Same timeout-to-poll conversion as WORM_waitWhileInMotion; for example, 3 s gives 10
        /// polls of 300 ms each.
        /// </summary>
        private bool ROT_waitWhileInMotion(double time_s)
        {
            double checkTimeInterval_ms = 300;
            double trials = time_s / (checkTimeInterval_ms / 1000);
            int trial = System.Convert.ToInt32(trials);

            return ROT_waitWhileInMotion(checkTimeInterval_ms, trial);
        }

        /// <summary>
        /// Returns true once ROT_IsDoneMoving reports stopped, or false after the trial budget runs
        /// out. A budget of 0 or 1 still allows one delay.
        /// </summary>
        private bool ROT_waitWhileInMotion(double checkTimeInterval_ms, int numberOfTrialsBeforeQuit)
        {
            bool success = true;

            while (!ROT_IsDoneMoving())
            {
                numberOfTrialsBeforeQuit--;
                ctools.timeDelay(checkTimeInterval_ms, "ms");
                if (numberOfTrialsBeforeQuit <= 0)
                {
                    success = false;
                    break;
                }
            }

            return success;
        }
    }
}
