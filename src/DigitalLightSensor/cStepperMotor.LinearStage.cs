/*
 * Drives three pieces of motor hardware from this form: a stepper motor, a linear stage and a BDC
 * motor controller. Every command is a string array from ctools.createUSBCommandStringArray whose
 * slots hold two-digit hexadecimal text: slot 0 picks the device (StepperMotor0, LinearStage0 or
 * "F3"), slot 1 holds a command code, and send_recieve_HID_Messsage64 returns the reply array.
 * Stepper and linear-stage moves mostly funnel through one of two builders that pack mode, speed,
 * timeout, position, oscillation points and step count into fixed slots. The shared IsValid field
 * is passed by ref to nearly every parse and exchange, and later steps read it as the success
 * flag. Linear-stage moves call CheckForInitialization first, and millimetre conversions depend on
 * txBx_slideLengthSteps, which LinearStageGetSlideLength rewrites.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

using System.Drawing.Drawing2D;

using System.IO.Ports;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;


namespace DigitalLightSensor
{
    public partial class cStepperMotor : System.Windows.Forms.Form
    {
        //###########################################
        //########  GUI - STEP - STUFF
        //############################################
        private void stepperMotor_RunFindNumberOfStepsInFullRevolution()
        {
            // The builder matches this text by substrings in a fixed order; "REVOLUTION" plus
            // "COUNT" selects mode code 05 before the "STEP" tests are reached, even though
            // "STEPS" also appears.
            string instructionMode = "COUNT NUMBER OF STEPS IN FULL REVOLUTION";
            double stepTime_us = System.Convert.ToDouble(this.txBx_speedStepTime_us.Text);
            int sleepTimeOut = System.Convert.ToInt32(this.txtBx_sleepValue.Text, 10);
            // All of the form's position, oscillation and step values are sent even in count mode;
            // each is later packed into a 16-bit field.
            int desiredPosition = System.Convert.ToInt32(this.nud_gotoDesiredPosition.Value);
            int upperOscPoint = System.Convert.ToInt32(this.nud_osc_angleOne.Value);
            int lowerOscPoint = System.Convert.ToInt32(this.nud_osc_angleTwo.Value);
            int numberOfSteps = System.Convert.ToInt32(this.nud_step_numberOfSteps.Value);
            stepperMotorSetAllParmsandRun(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPoint, lowerOscPoint, numberOfSteps);



        }
        private double stepperMotor_getCurrentPosition(bool DEGREES_steps, int totalNumStepsInREV)
        {  
            // Command code 09 asks the stepper for its current position; no other slot is filled.
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = StepperMotor0;
            TxBuffer64[1] = "09";
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            // Reply slot 1 is placed before slot 0, so slot 1 is the high byte: slots "34" and
            // "12" give "1234", which parses to 4660.
            string byte0_1 = RxBuffer64[1] + RxBuffer64[0];
            // Four hex digits parsed as Int32 are never negative: "FFFF" gives 65535, not -1.
            Int32 current_steps = Convert.ToInt32(byte0_1, 16);
            double result = 0;
            // With DEGREES_steps true the step count is scaled by totalNumStepsInREV; otherwise
            // the raw count is returned as a double.
            if (DEGREES_steps)
                result = convertAngleUnitsStepToDegree(totalNumStepsInREV, current_steps);
            else
                result = System.Convert.ToDouble(current_steps);
            return result;

        }
        private void stepperMotor_RunGoTODesiredPosition(double DesiredPosition, bool FORWARD_reverse, bool DEGREES_steps, int totalNumStepsInREV)
        {
            string instructionMode = "";
            // "POSITION FORWARD" reaches the POS/FOR test and gets mode 0A; "POSITION REVERSE"
            // passes the REV tests that need CONT, HOME or STEP and gets 0B.
            if (FORWARD_reverse)
                instructionMode = "POSITION FORWARD";
            else
                instructionMode = "POSITION REVERSE";
            int desiredPositionSteps = 0;
            // Degree targets are turned into steps with the steps-per-revolution count supplied by
            // the caller.
            if (DEGREES_steps)
                desiredPositionSteps = conertAngleUnitsDegreeToStep(totalNumStepsInREV, DesiredPosition);
            else
                desiredPositionSteps = System.Convert.ToInt32(DesiredPosition);
            double stepTime_us = System.Convert.ToDouble(this.txBx_speedStepTime_us.Text);
            int sleepTimeOut = System.Convert.ToInt32(this.txtBx_sleepValue.Text, 10);
            int desiredPosition = desiredPositionSteps;
            // Oscillation points and step count are sent as zero in position mode.
            int upperOscPoint = 0;
            int lowerOscPoint = 0;
            int numberOfSteps = 0;
            stepperMotorSetAllParmsandRun(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPoint, lowerOscPoint, numberOfSteps);



        }
        private void stepperMotorSetParamRUNOscillate(bool FORWARD_reverse, double upperOscPoint, double lowerOscPoint, bool DEGREES_steps, int totalNumStepsInREV, double stepTime_us)
        {
            // Both branches below overwrite this value, so plain "OSCILLATE" is never sent; the
            // forward text maps to 08 and the reverse text to 09.
            string instructionMode = "OSCILLATE";
            if (FORWARD_reverse)
                instructionMode = "OSCILLATE FORWARD";
            else
                instructionMode = "OSCILLATE REVERSE";
            
            
            int upperOscPointSteps = 0;
            int lowerOscPointSteps = 0;
            // Both points go through the same conversion so they stay in the same units; the
            // builder sends them to slots 13-14 and 15-16.
            if (DEGREES_steps)
            {
                upperOscPointSteps = conertAngleUnitsDegreeToStep(totalNumStepsInREV, upperOscPoint);
                lowerOscPointSteps = conertAngleUnitsDegreeToStep(totalNumStepsInREV, lowerOscPoint);
            }
            else
            {
                upperOscPointSteps = System.Convert.ToInt32(upperOscPoint);
                lowerOscPointSteps = System.Convert.ToInt32(lowerOscPoint);

            }            
            int sleepTimeOut = 65530;  //large number to keep it going until stop button is clicked
            // Position and step count are sent as zero; only speed, timeout and the two points
            // carry data in this mode.
            int desiredPosition = 0;
            int numberOfSteps = 0;
            stepperMotorSetAllParmsandRun(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPointSteps, lowerOscPointSteps, numberOfSteps);



        }
        private void stepperMotorSetParamRUNStep(bool runForward, int numberOfSteps, double stepTime_us)
        {
            // "FORWARD STEP" matches FOR plus STEP for code 06; "REVERSE STEP" matches REV plus
            // STEP for 07.
            string instructionMode = "FORWARD STEP";
            if (!runForward)
                instructionMode = "REVERSE STEP";

            // Same timeout value as the oscillate and continuous commands; it fits in the 16-bit
            // sleep-timeout field.
            int sleepTimeOut = 65530;
            int desiredPosition = 0;
            int upperOscPoint = 0;
            int lowerOscPoint = 0;
            stepperMotorSetAllParmsandRun(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPoint, lowerOscPoint, numberOfSteps);

        }
        private void stepperMotorSetParamRUNConinuous(bool runForward, double stepTime_us)
        {
            // "FORWARD CONTINUOUS" hits the very first test for code 00, "REVERSE CONTINUOUS" the
            // second for 01.
            string instructionMode = "FORWARD CONTINUOUS";
            if (!runForward)
                instructionMode = "REVERSE CONTINUOUS";
            int sleepTimeOut = 65530;
            int desiredPosition = 0;
            int upperOscPoint = 0;
            int lowerOscPoint = 0;
            int numberOfSteps = 0;
            stepperMotorSetAllParmsandRun(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPoint, lowerOscPoint, numberOfSteps);




        }
        /// <summary>
        /// Builds the full parameter block for the stepper: mode in slot 2, speed in slots 3-8,
        /// sleep timeout in 9-10, desired position in 11-12, upper and lower oscillation points in
        /// 13-16, step count in 17-18, then sends it with command code 00.
        /// </summary>
        private void stepperMotorSetAllParmsandRun(string instructionMode, double stepTime_us, 
            int sleepTimeOut, int desiredPosition, int upperOscPoint, int lowerOscPoint, int numberOfSteps)
        {
            
            // PLEASE NOTE.... IN MANY IF THE PARAMETERS ARE CONVERTED TO INT16.
            // PLEASE MAKE SURE IT DOES NOT EXCEED INT16 RANGE AT THE CALL LEVEL

            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
           
            //
            //GET INSTRUCTION MODE
            instructionMode = instructionMode.ToUpper();
            // The first matching test wins, so the order matters: a text holding both "FOR" and
            // "CONT" always becomes 00 whatever else it contains, and "INIT" shares code 05 with
            // the revolution count.
            if (instructionMode.Contains("FOR") && instructionMode.Contains("CONT"))
                TxBuffer64[2] = "00";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("CONT"))
                TxBuffer64[2] = "01";
            else if (instructionMode.Contains("OFF"))
                TxBuffer64[2] = "02";
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("HOME"))
                TxBuffer64[2] = "03";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("HOME"))
                TxBuffer64[2] = "04";
            else if (instructionMode.Contains("REVOLUTION") && instructionMode.Contains("COUNT"))
                TxBuffer64[2] = "05";
            else if (instructionMode.Contains("INIT"))
                TxBuffer64[2] = "05";   //does the same as revolution count
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("STEP"))
                TxBuffer64[2] = "06";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("STEP"))
                TxBuffer64[2] = "07";
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("FOR"))
                TxBuffer64[2] = "08";
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("REV"))
                TxBuffer64[2] = "09";
            else if (instructionMode.Contains("POS") && instructionMode.Contains("FOR"))
                TxBuffer64[2] = "0A";
            else if (instructionMode.Contains("POS") && instructionMode.Contains("REV"))
                TxBuffer64[2] = "0B";
            else
            {
                // An unknown mode returns before any exchange, so nothing is sent and IsValid
                // keeps its previous value.
                MessageBox.Show("error in instuction mode");
                return;
            }

            
            
            //
            //GET SPEED BYTES
            TxBuffer64[3] = "00"; //to start
            // calculateAllSpeedValues returns at least four values: element 3 is packed as a
            // two-byte field in slots 4-5, elements 0 to 2 as one byte each in slots 6-8.
            int[] speedBytes = calculateAllSpeedValues(stepTime_us);
            // convert_int16_to_stringBase16 yields two strings; element 0 always goes to the lower
            // slot number.
            string [] summationByte = convert_int16_to_stringBase16(speedBytes[3]);
            TxBuffer64[4] = summationByte[0];
            TxBuffer64[5] = summationByte[1];
            TxBuffer64[6] = convert_int8_to_stringBase16(speedBytes[0]);
            TxBuffer64[7] = convert_int8_to_stringBase16(speedBytes[1]);
            TxBuffer64[8] = convert_int8_to_stringBase16(speedBytes[2]);
            
            //
            //set sleep timeout
            string[] convertedValue = convert_int16_to_stringBase16(sleepTimeOut);
            // Sleep timeout occupies slots 9 and 10.
            TxBuffer64[9] = convertedValue[0];
            TxBuffer64[10] = convertedValue[1];


            //set desired position
            convertedValue = convert_int16_to_stringBase16(desiredPosition);
            // Target position, already in steps, occupies slots 11 and 12.
            TxBuffer64[11] = convertedValue[0];
            TxBuffer64[12] = convertedValue[1];

            //
            //oscillation points
            convertedValue = convert_int16_to_stringBase16(upperOscPoint);
            // Upper point goes to slots 13-14 and lower point to 15-16;
            // LinearStageSetOscillationPoints writes the same slots.
            TxBuffer64[13] = convertedValue[0];
            TxBuffer64[14] = convertedValue[1];
            convertedValue = convert_int16_to_stringBase16(lowerOscPoint);
            TxBuffer64[15] = convertedValue[0];
            TxBuffer64[16] = convertedValue[1];

            //
            //number of steps
            if (numberOfSteps > 65535)
            {
                MessageBox.Show("Number of steps can not be larger than 65,535");
                // A request of 70000 steps becomes 65534 after the warning; exactly 65535 is not
                // above the limit and passes through unchanged.
                numberOfSteps = 65535 - 1;
            }

            // Step count occupies slots 17 and 18.
            convertedValue = convert_int16_to_stringBase16(numberOfSteps);
            TxBuffer64[17] = convertedValue[0];
            TxBuffer64[18] = convertedValue[1];


            //
            TxBuffer64[0] = StepperMotor0;
            // Command code 00 is the one both full-parameter builders use; the device selector in
            // slot 0 is what separates stepper from linear stage.
            TxBuffer64[1] = "00";  
            // The reply is not examined; the only trace of the outcome is what the exchange leaves
            // in IsValid.
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);


           
            //byte 3 reserved for software emergency stop. 
        }

        //###########################################
        //########  GUI - LINEAR - STUFF
        //############################################
       
        private void CheckForInitialization()
        {
          // The query also rewrites the slide-length and current-position text boxes, so checking
          // refreshes the display as a side effect.
          bool prevInitialized =  LinearStageGetSlideLength();
          if (!prevInitialized)
          {
              string question = "The linear stage has not been initialized.  Initialize now?  ";
              string caption = "Hardware Warning...";
              // Answering Yes starts LinearStage_initialize, whose own query again sees an
              // uninitialized stage and so skips its reinitialize prompt.
              DialogResult results = MessageBox.Show(question, caption, MessageBoxButtons.YesNo);
              if (results == System.Windows.Forms.DialogResult.No)
                  return;
              else
              {
                LinearStage_initialize();
              }

          }
        }
        /// <summary>
        /// Asks the stage for its slide length with command code 01 and returns true only when a
        /// successful exchange reports the stage as initialized.
        /// </summary>
        private bool LinearStageGetSlideLength()
        {

            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "01";
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            // A failed exchange returns false before touching the text boxes, so they keep
            // whatever they showed before.
            if (!IsValid)
                return false;

            // Reply slot 2 acts as the initialized flag; any value other than "00" counts as
            // initialized, and slots 0 and 1 then carry the length in steps.
            if (RxBuffer64[2] != "00")
            {
                txBx_slideLengthSteps.Text = ctools.bytes_to_UINT16(RxBuffer64[0], RxBuffer64[1], 16).ToString();
                // The current-position box is set to the slide length here;
                // LinearStage_findCurrentPosition later overwrites it with the position the stage
                // reports.
                this.txBx_linear_currentPositionsteps.Text = this.txBx_slideLengthSteps.Text;
                return true;
            }
            else
            {
                // "UNKNOWN" is not a number, so later numeric parses of this box go through ctools
                // and report through IsValid.
                this.txBx_slideLengthSteps.Text = "UNKNOWN";
                this.txBx_linear_currentPositionsteps.Text = this.txBx_slideLengthSteps.Text;  
                return false;
            }

        }
        /// <summary>
        /// The three buttons are switched together so init, speed change and go-to-zero cannot be
        /// clicked while a move or initialization is in progress.
        /// </summary>
        private void LinearStageEnableControls(bool enable)
        {
            if (enable)
            {
                this.b_linear_initStage.Enabled = true;
                this.b_linearStageUpdateSpeed.Enabled = true;
                this.b_linearGoToZero.Enabled = true;
            }
            else
            {
                this.b_linear_initStage.Enabled = false;
                this.b_linearStageUpdateSpeed.Enabled = false;
                this.b_linearGoToZero.Enabled = false;
            }
        }
        private void LinearStage_initialize()
        {
            // Re-querying here means a stage that is already initialized needs an explicit Yes
            // before it is moved again.
            bool prevInitialized=LinearStageGetSlideLength();
            if (prevInitialized)
            {
                string question = "The linear stage has already been initialized.  Do you want to reinitialize?  \r\nWarning reinitializing will move the stage. ";
                string caption = "Hardware Warning...";
                DialogResult results = MessageBox.Show(question, caption, MessageBoxButtons.YesNo);
                if (results == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // Controls stay disabled from here until after the polling loop; they are re-enabled
            // whether or not initialization succeeded.
            LinearStageEnableControls(false);
            // The modal message blocks until OK, so the command below is only sent after the user
            // has positioned the stage by hand.
            MessageBox.Show("Manually move stage to the end of slide on the motor side.  Then Click OK. ");
            // "INITIALIZE" fails every earlier test and matches "INIT", giving mode code 05.
            string instructionMode = "INITIALIZE";
            double stepTime_us = System.Convert.ToDouble(this.txBx_linearSpeedStepTime_us.Text);
            int sleepTimeOut = System.Convert.ToInt32(this.txtBx_LSsleepValue.Text , 10);
            int desiredPosition = 0;
            int upperOscPoint = 0;
            int lowerOscPoint = 0;
            int numberOfSteps = 0;
            // The initialization goes through the linear-stage builder, so it uses LinearStage0
            // and the speed and timeout from the linear-stage boxes.
            LinearStageSetAllParms(instructionMode, stepTime_us, sleepTimeOut, desiredPosition, upperOscPoint, lowerOscPoint, numberOfSteps);







            //following will delay until the Initialization is attempted.
            //max # of sets to delay is 50

            int howManyTimesToWait = 50;
            // Polls the slide-length query: up to 50 failed checks with 500 ms between them, about
            // 25 seconds plus exchange time, before giving up with a message.
            while (!LinearStageGetSlideLength())
            {
                howManyTimesToWait--;
                ctools.timeDelay(500, "ms");

                if (howManyTimesToWait <= 0)
                {
                    MessageBox.Show("Unable to Initialize Linear Slide. Try power-cycleing hardware and unplug-plug USB.");
                    break;
                }
            }
           
            // Reached on success and after the give-up break alike, so the position display is
            // always refreshed.
            LinearStage_findCurrentPosition();
            LinearStageEnableControls(true);
           

        }
     


        /// <summary>
        /// Command code 02 reads the stage position; bytes_to_INT16 treats reply slots 0 and 1 as a
        /// signed 16-bit value.
        /// </summary>
        private int LinearStage_getCurrentPosition_steps()
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "02";
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            // The value is turned into text and parsed back into an int, which gives the same
            // number.
            int rawCurrentPosition=Convert.ToInt32( ctools.bytes_to_INT16(RxBuffer64[0], RxBuffer64[1], 16).ToString());
            return rawCurrentPosition;



        }

        private void LinearStage_findCurrentPosition()
        {
            
            int rawCurrentPosition=LinearStage_getCurrentPosition_steps();
            double rawCurrentPosition_double = System.Convert.ToDouble(rawCurrentPosition);
            // Zero decimal places, so the step count is shown as a whole number.
            this.txBx_linear_currentPositionsteps.Text = ctools.format_Double(rawCurrentPosition_double, 0).ToString();
            
            //convert to distance
            double SlideLength_steps = ctools.string_to_double(ref this.IsValid, this.txBx_slideLengthSteps.Text);
            double SlideLength_mm = ctools.string_to_double(ref this.IsValid, this.txBx_slideLengthmm.Text);
            // Divides the slide's millimetres by its steps: 300 mm over 6000 steps gives 0.05 mm
            // per step, so a reported position of 1200 steps is shown as 60.00 mm.
            double stepsLengthIn_mm = SlideLength_mm / SlideLength_steps;
            this.txBx_linear_currentPosition_mm.Text = ctools.format_Double((rawCurrentPosition_double * stepsLengthIn_mm), 2).ToString();
            


        }

        /// <summary>
        /// Same slot layout and command code 00 as stepperMotorSetAllParmsandRun, but addressed to
        /// LinearStage0, and any mode containing "POS" maps to 0A, so "POSITION REVERSE" also
        /// becomes 0A here.
        /// </summary>
        private void LinearStageSetAllParms(string instructionMode, double stepTime_us,
           int sleepTimeOut, int desiredPosition, int upperOscPoint, int lowerOscPoint, int numberOfSteps)
        {
            
            // PLEASE NOTE.... IN MANY IF THE PARAMETERS ARE CONVERTED TO INT16.
            // PLEASE MAKE SURE IT DOES NOT EXCEED INT16 RANGE AT THE CALL LEVEL

            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
           
            //
            //GET INSTRUCTION MODE
            instructionMode = instructionMode.ToUpper();
            // First match wins, exactly as in the stepper builder; "INITIALIZE" reaches the "INIT"
            // test and gets 05.
            if (instructionMode.Contains("FOR") && instructionMode.Contains("CONT"))
                TxBuffer64[2] = "00";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("CONT"))
                TxBuffer64[2] = "01";
            else if (instructionMode.Contains("OFF"))
                TxBuffer64[2] = "02";
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("HOME"))
                TxBuffer64[2] = "03";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("HOME"))
                TxBuffer64[2] = "04";
            else if (instructionMode.Contains("REVOLUTION") && instructionMode.Contains("COUNT"))
                TxBuffer64[2] = "05";
            else if (instructionMode.Contains("INIT"))
                TxBuffer64[2] = "05";   //does the same as revolution count
            else if (instructionMode.Contains("FOR") && instructionMode.Contains("STEP"))
                TxBuffer64[2] = "06";
            else if (instructionMode.Contains("REV") && instructionMode.Contains("STEP"))
                TxBuffer64[2] = "07";
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("FOR"))
                TxBuffer64[2] = "08";
            else if (instructionMode.Contains("OSC") && instructionMode.Contains("REV"))
                TxBuffer64[2] = "09";
            else if (instructionMode.Contains("POS") )
                TxBuffer64[2] = "0A";
            else
            {
                // Returns without sending anything for an unrecognised mode.
                MessageBox.Show("error in instuction mode");
                return;
            }

            
            
            //
            //GET SPEED BYTES
            TxBuffer64[3] = "00"; //to start
            // Speed fields fill slots 4-8 the same way LinearStage_setMotorSpeed fills them.
            int[] speedBytes = calculateAllSpeedValues(stepTime_us);
            string[] summationByte = convert_int16_to_stringBase16(speedBytes[3]);
            TxBuffer64[4] = summationByte[0];
            TxBuffer64[5] = summationByte[1];
            TxBuffer64[6] = convert_int8_to_stringBase16(speedBytes[0]);
            TxBuffer64[7] = convert_int8_to_stringBase16(speedBytes[1]);
            TxBuffer64[8] = convert_int8_to_stringBase16(speedBytes[2]);
            
            //
            //set sleep timeout
            string[] convertedValue = convert_int16_to_stringBase16(sleepTimeOut);
            TxBuffer64[9] = convertedValue[0];
            TxBuffer64[10] = convertedValue[1];


            //set desired position
            convertedValue = convert_int16_to_stringBase16(desiredPosition);
            TxBuffer64[11] = convertedValue[0];
            TxBuffer64[12] = convertedValue[1];

            //
            //oscillation points
            convertedValue = convert_int16_to_stringBase16(upperOscPoint);
            TxBuffer64[13] = convertedValue[0];
            TxBuffer64[14] = convertedValue[1];
            convertedValue = convert_int16_to_stringBase16(lowerOscPoint);
            TxBuffer64[15] = convertedValue[0];
            TxBuffer64[16] = convertedValue[1];

            //
            //number of steps
            if (numberOfSteps > 65535)
            {
                MessageBox.Show("Number of steps can not be larger than 65,535");
                // 70000 requested steps becomes 65534; 65535 itself is accepted.
                numberOfSteps = 65535 - 1;
            }

            convertedValue = convert_int16_to_stringBase16(numberOfSteps);
            TxBuffer64[17] = convertedValue[0];
            TxBuffer64[18] = convertedValue[1];


            //
            TxBuffer64[0] = LinearStage0;
            // Command code 00 sends the full parameter block to the stage.
            TxBuffer64[1] = "00";  
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);


           
            //byte 3 reserved for software emergency stop. 

        }

        /// <summary>
        /// Sends a step count to the stage with command code 07; only slots 17-18 are filled.
        /// </summary>
        private void LinearStageSetNumberOfSteps(int numberOfSteps)
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "07";

            // In an unchecked context the UInt16 cast keeps the low 16 bits: -1 becomes 65535 and
            // 70000 becomes 4464.
            ctools.UINT16_to_bytesString((UInt16)numberOfSteps, ref TxBuffer64, 17, 10);

          
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);




        }

        private void LinearStageSetOscillationPoints(double point1_mm, double point2_mm, int totalNumStepsInSlide_steps,double slideLength_mm)
        {

            // Millimetres per step, e.g. 300 mm over 6000 steps gives 0.05, so a 12.5 mm point
            // becomes 250 steps.
            double mmPerStep = slideLength_mm / System.Convert.ToDouble(totalNumStepsInSlide_steps);
            int point1_steps = ctools.double_to_int(ref this.IsValid, point1_mm / mmPerStep);
            // double_to_int reports through IsValid; returning with it false lets
            // LinearStage_oscillate stop before sending OSCILLATE.
            if (!this.IsValid)
                return;
            int point2_steps = ctools.double_to_int(ref this.IsValid, point2_mm / mmPerStep);
            if (!this.IsValid)
                return;
            // Each point is clamped to 0 up to the slide's step count; with a non-negative total
            // this keeps both range checks in the step overload from firing.
            if (point1_steps < 0)
                point1_steps = 0;
            if (point1_steps > totalNumStepsInSlide_steps)
                point1_steps = totalNumStepsInSlide_steps;

            if (point2_steps < 0)
                point2_steps = 0;
            if (point2_steps > totalNumStepsInSlide_steps)
                point2_steps = totalNumStepsInSlide_steps;

            LinearStageSetOscillationPoints(point1_steps, point2_steps, totalNumStepsInSlide_steps);


        }
        /// <summary>
        /// Sends the two oscillation points with command code 08, larger one first, after rejecting
        /// negative values or values beyond the slide.
        /// </summary>
        private void LinearStageSetOscillationPoints(int point1_steps, int point2_steps, int totalNumStepsInSlide_steps)
        {
           
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "08";

            //validate the steps are woithin range
            if (point1_steps < 0 || point2_steps < 0)
            {
                // These rejection branches show a message and send nothing, but leave IsValid
                // unchanged.
                MessageBox.Show("Oscillation points must be positive values");
            }

            else

                if (point1_steps > totalNumStepsInSlide_steps || point2_steps > totalNumStepsInSlide_steps)
                {
                    MessageBox.Show("Oscillation points must be less than slide length");
                }
                else
                {
                    // Swaps so that slots 13-14 always hold the larger point: points 200 and 900
                    // are sent as 900 then 200.
                    if (point1_steps < point2_steps)
                    {
                        //swap the values so 1 is greater than 2 
                        int tempValue = point2_steps;
                        point2_steps = point1_steps;
                        point1_steps = tempValue;
                    }
                    // Slots 13-16 are the same ones the full parameter block uses for the upper
                    // and lower oscillation points.
                    ctools.UINT16_to_bytesString((UInt16)point1_steps, ref TxBuffer64, 13, 10);
                    ctools.UINT16_to_bytesString((UInt16)point2_steps, ref TxBuffer64, 15, 10);

                   
                    string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
                  


                }
        }
        /// <summary>
        /// Sends command code 06 with a run instruction in slot 2: "STOP" gives 02 and "OSCILLATE"
        /// gives 08, the builder's OFF and forward-oscillate codes.
        /// </summary>
        private void sendInstruction(string instuction)
        {
            instuction = instuction.ToUpper();
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            // Matching is case-insensitive because of ToUpper; any other text leaves slot 2 as
            // created and is still sent.
            switch (instuction) 
            {
                case ("STOP"):
                    TxBuffer64[2] = "02";
                    break;
                case ("OSCILLATE"):
                    TxBuffer64[2] = "08";
                    break;
                

            }
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "06";
            string [] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);

        }

      
        
      
        
        private void LinearStage_StepPlus()
        {
            // The step count comes from the plus-steps box; a parse failure skips the whole move.
            int numberOfSTeps = ctools.string_to_int(ref this.IsValid, this.txtBx_LS_stepPlusSteps.Text, 10);
            if (this.IsValid)
            {
                LinearStageEnableControls(false);
                LinearStageSetNumberOfSteps(numberOfSTeps);
                // Waits without its own delay or limit; each check already pauses 30 ms, and the
                // loop also ends when an exchange fails, since that makes LinarStage_doneMoving
                // return true.
                while (!LinarStage_doneMoving())
                {

                }
                LinearStageEnableControls(true);
                LinearStage_findCurrentPosition();
            }
            
        }
        private void LinearStage_StepMinus()
        {
            // Reads the minus-steps box and otherwise follows the same sequence as
            // LinearStage_StepPlus.
            int numberOfSTeps = ctools.string_to_int(ref this.IsValid, this.txtBx_LS_stepMinusSteps.Text, 10);
            if (this.IsValid)
            {
                LinearStageEnableControls(false);
                LinearStageSetNumberOfSteps(numberOfSTeps);
                while (!LinarStage_doneMoving())
                {

                }
                LinearStageEnableControls(true);
                LinearStage_findCurrentPosition();
            }
            
        }
        private void LinearStage_oscillate()
        {
            // Both target points are parsed in millimetres before the stage is checked.
            double point1_mm = ctools.string_to_double(ref this.IsValid, this.txtBx_LS_oscilatePoint1mm.Text);
            if (!this.IsValid)
                return;
            double point2_mm =ctools.string_to_double(ref this.IsValid, this. txtBx_LS_oscilatePoint2mm.Text);
            if (!this.IsValid)
                return;

            // Every parse shares IsValid, so each one is checked before the next runs.
            CheckForInitialization();
            // Read after the initialization check, because that check may have just rewritten the
            // slide-length box.
            int totalNumStepsInSlide_steps = ctools.string_to_int(ref this.IsValid, txBx_slideLengthSteps.Text, 10);
            if (!this.IsValid)
                return;
            double slideLength_mm = ctools.string_to_double(ref this.IsValid, txBx_slideLengthmm.Text);
            if (!this.IsValid)
                return;
            // This call can set IsValid false on a conversion failure, which is why IsValid is
            // checked again before OSCILLATE is sent.
            LinearStageSetOscillationPoints(point1_mm, point2_mm, totalNumStepsInSlide_steps,slideLength_mm);
            if (!this.IsValid)
                return;
            sendInstruction("OSCILLATE");
        }
        private void LinearStage_Stop()
        {
             // The position is read right after the stop command, without waiting for the stage to
             // report that it has stopped.
             sendInstruction("STOP");
             LinearStage_findCurrentPosition();

        }
         private void LinearStage_gotozero()
        {
            // LinearStage_goToStepPosition runs the initialization check again, so a user who
            // answers No is asked a second time.
            CheckForInitialization();
            LinearStage_goToStepPosition(0);
            LinearStage_findCurrentPosition();
        }

       
        private void LinearStage_gotoPosition()
        {
            CheckForInitialization();
            // Slide length is parsed in millimetres and in steps; each parse is checked before the
            // next one runs.
            double slideLength_mm = ctools.string_to_double(ref this.IsValid, txBx_slideLengthmm.Text);
            if (!IsValid)
                return;

            double slideLength_steps = ctools.string_to_double(ref this.IsValid, txBx_slideLengthSteps.Text);
            if(!IsValid)
                return;
            // Holds millimetres divided by steps, used to convert between the two boxes.
            double stepsLengthIn_mm=slideLength_mm / slideLength_steps;
            double scratchVar = 0;
            int desiredSteps=0;
            // The radio button picks whether the step box or the millimetre box is the source of
            // the target.
            if (this.radioB_lineargotoSteps.Checked)
            {
                desiredSteps = ctools.string_to_int(ref this.IsValid, txtBx_LS_goToPosition_step.Text, 10);
                if (IsValid)
                {
                    // A negative target resets both boxes to "0" and re-parses, so the stage is
                    // sent to step 0.
                    if (desiredSteps < 0)
                    {
                        this.txtBx_LS_goToPosition_mm.Text = "0";
                        this.txtBx_LS_goToPosition_step.Text = "0";
                        desiredSteps = ctools.string_to_int(ref this.IsValid, txtBx_LS_goToPosition_step.Text, 10);
                    }
                    // A target past the slide is clamped: 7000 on a 6000-step slide becomes 6000,
                    // shown as 300.00 mm when the slide is 300 mm.
                    if (desiredSteps > ctools.string_to_int(ref this.IsValid, txBx_slideLengthSteps.Text, 10))
                    {
                        this.txtBx_LS_goToPosition_step.Text = txBx_slideLengthSteps.Text;
                        desiredSteps = ctools.string_to_int(ref this.IsValid, txtBx_LS_goToPosition_step.Text, 10);
                    }

                    scratchVar = System.Convert.ToDouble(desiredSteps);
                    scratchVar = scratchVar * stepsLengthIn_mm;
                    scratchVar = ctools.format_Double(scratchVar,2);
                    // The millimetre box is updated from the final step target, rounded to two
                    // decimals.
                    this.txtBx_LS_goToPosition_mm.Text = scratchVar.ToString();
                    LinearStage_goToStepPosition(desiredSteps);
                }
            }
            else
            {
                double desiredmm = ctools.string_to_double(ref this.IsValid, txtBx_LS_goToPosition_mm.Text);
                if(!IsValid)
                    return;
                // Negative millimetre targets become 0 and targets beyond the slide become the
                // slide's full length, in both boxes.
                if (desiredmm < 0)
                {
                    this.txtBx_LS_goToPosition_mm.Text = "0";
                    this.txtBx_LS_goToPosition_step.Text = "0";
                    desiredmm = ctools.string_to_double(ref this.IsValid, txtBx_LS_goToPosition_mm.Text);
                }
                if (desiredmm > slideLength_mm)
                {
                    this.txtBx_LS_goToPosition_mm.Text = this.txBx_slideLengthmm.Text;
                    this.txtBx_LS_goToPosition_step.Text = this.txBx_slideLengthSteps.Text;
                    desiredmm = ctools.string_to_double(ref this.IsValid, txtBx_LS_goToPosition_mm.Text);
                }
                // Millimetres divided by millimetres-per-step gives steps: 12.5 mm at 0.05 mm per
                // step is 250 steps, rounded to the nearest integer with ties to even.
                double scratchScalar = desiredmm / stepsLengthIn_mm;
                desiredSteps = System.Convert.ToInt32(scratchScalar);
                int totalNumberOfSteps = ctools.string_to_int(ref this.IsValid, txBx_slideLengthSteps.Text, 10);
                // Reached only when the rounded step count ends up above the slide's total step
                // count.
                if (desiredSteps > totalNumberOfSteps)
                {
                    desiredSteps = totalNumberOfSteps;
                    this.txtBx_LS_goToPosition_step.Text = desiredSteps.ToString();
                    scratchVar = System.Convert.ToDouble(desiredSteps);
                    scratchVar *= slideLength_steps;
                    scratchVar = ctools.format_Double(scratchVar, 2);
                    this.txtBx_LS_goToPosition_mm.Text = scratchVar.ToString();
                }

                LinearStage_goToStepPosition(desiredSteps);
            }
         

        }
        private void LinearStage_setMotorSpeed()
        {
            // A parse failure leaves the motor speed unchanged and sends nothing.
            double stepTime_us =ctools.string_to_double(ref this.IsValid, this.txBx_linearSpeedStepTime_us.Text);
            if(this.IsValid)
                LinearStage_setMotorSpeed(stepTime_us);
        }
        /// <summary>
        /// Sends command code 05 with the speed fields in slots 4-8, the same slots the full
        /// parameter block uses; slots 2 and 3 are left as created.
        /// </summary>
        private void LinearStage_setMotorSpeed(double stepTime_us)
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "05";

            //
            //GET SPEED BYTES
            int[] speedBytes = calculateAllSpeedValues(stepTime_us);
            string[] summationByte = convert_int16_to_stringBase16(speedBytes[3]);
            TxBuffer64[4] = summationByte[0];
            TxBuffer64[5] = summationByte[1];
            TxBuffer64[6] = convert_int8_to_stringBase16(speedBytes[0]);
            TxBuffer64[7] = convert_int8_to_stringBase16(speedBytes[1]);
            TxBuffer64[8] = convert_int8_to_stringBase16(speedBytes[2]);
            string[] RxBuffer64=send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
        }
        /// <summary>
        /// Moves the stage to an absolute step with command code 03, then polls until the stage
        /// reports it has stopped and refreshes the position display.
        /// </summary>
        private void LinearStage_goToStepPosition(int stepPosition)
        {
            CheckForInitialization();
            LinearStageEnableControls(false);
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "03";

            // Mode 0A and the target in slots 11-12 match the position-mode layout of the full
            // parameter block.
            TxBuffer64[2] = "0A"; //position mode

            string[] summationByte = convert_int16_to_stringBase16(stepPosition);
            TxBuffer64[11] = summationByte[0];
            TxBuffer64[12] = summationByte[1];

            //send the move commands
            string[] RxBuffer64=send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
           

            //following will delay until the stage has stopped moving.
            //max # of sets to delay is 25

            int howManyTimesToWait = 25;
            // Up to 25 checks, each with a 300 ms pause here plus 30 ms inside the check, about 8
            // seconds plus exchange time before the message.
            while (!LinarStage_doneMoving())
            {
                howManyTimesToWait--;
                ctools.timeDelay(300, "ms");

                if (howManyTimesToWait <= 0)
                {
                    MessageBox.Show("Unknown error.");
                    break;
                }
            }
            // Controls are re-enabled and the position is read whether the stage finished or the
            // wait ran out.
            LinearStageEnableControls(true);
            LinearStage_findCurrentPosition();
            
        }

        /// <summary>
        /// Asks the stage whether it has finished moving, using command code 04; it returns true
        /// when reply slot 2 is anything other than "00".
        /// </summary>
        private bool LinarStage_doneMoving()
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = LinearStage0;
            TxBuffer64[1] = "04";
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            // Waits 30 ms after every exchange, which also paces the polling loops of its callers.
            ctools.timeDelay(30, "ms");
            // A failed exchange counts as done, so waiting loops end instead of spinning.
            if (!IsValid)
                return true;

            if (RxBuffer64[2] != "00")
            {
                return true;
            }
            else
            {
                return false;
            }


        }


       


     

        //***********************************************************
        //***********************************************************
        // BDC MOTOR CONTROLLER
        //****************************************
        //****************************************
        private void BDC_updateGUIwindowWithMotorParams()
        {
            //grab the frwameware status

            
            
            this.BDC_getStatus(ctools.string_to_double(ref this.IsValid,this.txBx_BDC_radius_cm.Text));


            // BDC_getStatus is called first because everything below reads the BDC_status field it
            // fills; the speed group is recalculated from the reported rps and radius.
            this.BDC_recalculateMotorSpeedGroupBox(this.BDC_status.rps, this.BDC_status.radius_cm);
           
            
            
            
            //populate the text fields/labels
            this.txBx_BDC_status_mPerS.Text = this.BDC_status.mPERs_s;
            // The same speed text is shown in two labels on the form.
            this.l_BDC_fastSpeedValueShow.Text = this.BDC_status.mPERs_s + " m/s";
            this.txBx_BDC_status_PWM.Text = this.BDC_status.PWM_s;
            this.l_testSpeedShow.Text = this.BDC_status.mPERs_s + " m/s";
            

            if (this.BDC_status.isMoving)
                this.l_BDC_IsMovingShow.Text = "** MOVING **";
            else
                this.l_BDC_IsMovingShow.Text = "**NOT MOVING**";

            // The label turns red while the controller reports itself uninitialized and black once
            // it is initialized.
            if (this.BDC_status.isInitialized)
            {
                this.l_BDC_IsInitializedShow.Text = "** INITIALIZED **";
                this.l_BDC_IsInitializedShow.ForeColor = Color.Black;
            }
            else
            {
                this.l_BDC_IsInitializedShow.ForeColor = Color.Red;
                this.l_BDC_IsInitializedShow.Text = "** UNINITIALIZED **";
            }
            this.txBx_BDC_pwmFreq_kHz.Text = this.BDC_status.freq_kHz_s;
            this.txBx_BDC_k_m.Text = this.BDC_status.k_m_s;
            this.txBx_BDC_k_f.Text = this.BDC_status.k_f_s; 
            // Setting Checked raises the checkbox's CheckedChanged event whenever the value
            // actually changes.
            this.chkBx_BDC_usePIDcontrol.Checked = this.BDC_status.IsUsingPIDcontrol;

            // runStatus 0 clears both direction radio buttons, 1 checks the clockwise one, and any
            // other value checks the counterclockwise one.
            if (this.BDC_status.runStatus == 0)
            {
                this.radioB_BDC_continClockwise.Checked = false;
                this.radioB_BDC_continCounterClockwise.Checked = false;
            }
            else if (this.BDC_status.runStatus == 1)
            {
                this.radioB_BDC_continClockwise.Checked = true;
                this.radioB_BDC_continCounterClockwise.Checked = false;
            }
            else
            {
                this.radioB_BDC_continClockwise.Checked = false;
                this.radioB_BDC_continCounterClockwise.Checked = true;
            }
        }

        //
        //function that start and stops the motor
        private bool BDC_UnpausePauseMotor(bool Notpause)
        {
            //this stop the motor, regardless if its closed loop controlled
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            // BDC commands use the literal device selector "F3"; code 0B takes slot 2 as 01 to run
            // and 00 to pause.
            TxBuffer64[0] = "F3";
            TxBuffer64[1] = "0B";

            if (Notpause)
                TxBuffer64[2] = "01";
            else
                TxBuffer64[2] = "00";

           
            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);

            // TxRxSuccess decides the result from the reply array.
            return this.TxRxSuccess(RxBuffer64);
        }
        private bool BDC_runStopMotor(string clockwise_counter_stop, bool usedClosedLoopControl)
        {

            // Only the exact words "COUNTER" and "CLOCKWISE" start the motor after upper-casing;
            // any other text, such as "COUNTERCLOCKWISE", takes the stop branch.
            clockwise_counter_stop = clockwise_counter_stop.ToUpper();
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = "F3";
            // Command code 03: slot 2 is 01 to run or 00 to stop, and slot 3 gives the direction
            // bit.
            TxBuffer64[1] = "03";

            if (clockwise_counter_stop == "COUNTER")
            {
                //byte 2 =1 for RUN , zero for stop

                TxBuffer64[2] = "01";
                TxBuffer64[3] = "01";
                this.radioB_BDC_continClockwise.Checked = true;
                this.radioB_BDC_continCounterClockwise.Checked = false;
            }
            else if (clockwise_counter_stop == "CLOCKWISE")
            {
                TxBuffer64[2] = "01";
                TxBuffer64[3] = "00";
                this.radioB_BDC_continClockwise.Checked = false;
                this.radioB_BDC_continCounterClockwise.Checked = true;
            }
            else
            {
                TxBuffer64[2] = "00";
                TxBuffer64[3] = "00";
                this.radioB_BDC_continClockwise.Checked = false;
                this.radioB_BDC_continCounterClockwise.Checked = false;

            }
            // Slot 28 is the closed-loop flag that every BDC command in this file writing it
            // places in the same slot.
            if (usedClosedLoopControl)
                TxBuffer64[28] = "01";
            else
                TxBuffer64[28] = "00"; //pid loop off


            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);

            return this.TxRxSuccess(RxBuffer64);
        }


        //
        //update speed
        private bool BDC_updateSpeed_closedLoop(string f_kHz, string k_m, string k_f, string rps, bool usedClosedLoopControl)
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = "F3";
            // Command code 08 sends floats written by single_to_bytesString: frequency at slot 2,
            // k_f at 20, k_m at 24 and rps at 30, with the closed-loop flag at 28.
            TxBuffer64[1] = "08";

            float scratch = 0;

            // Convert.ToSingle throws FormatException on non-numeric text, so a bad box value
            // stops the method before any exchange.
            scratch = System.Convert.ToSingle(f_kHz);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 2);

            //adjust throttle
            scratch = System.Convert.ToSingle(rps);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 30);

            scratch = System.Convert.ToSingle(k_f);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 20);

            scratch = System.Convert.ToSingle(k_m);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 24);


            //adjust closed loop
            if (usedClosedLoopControl)
                TxBuffer64[28] = "01";
            else
                TxBuffer64[28] = "00"; //pid loop off

            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            return this.TxRxSuccess(RxBuffer64);
        }
        private bool BDC_updateSpeed(string f_kHz, string PWM, bool usedClosedLoopControl)
        {
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();

            // A duty value above 100 returns false before any exchange and leaves IsValid
            // unchanged; exactly 100 is allowed.
            if (System.Convert.ToDouble(PWM) > 100)
                return false;

            TxBuffer64[0] = "F3";
            // Command code 07 takes the frequency at slot 2 and the duty value at slot 6.
            TxBuffer64[1] = "07";

            float scratch = 0;

            scratch = System.Convert.ToSingle(f_kHz);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 2);

            //adjust throttle
            scratch = System.Convert.ToSingle(PWM);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 6);



            //adjust closed loop
            if (usedClosedLoopControl)
                TxBuffer64[28] = "01";
            else
                TxBuffer64[28] = "00"; //pid loop off


            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            return this.TxRxSuccess(RxBuffer64);
        }
        //
        //initialize the motor
        private bool BDC_initialize(string f_kHz, string PWM, bool decayRateSlow, string k_m, string k_f, string rps, bool usedClosedLoopControl)
        {
            //initialize firmware to stop.
            this.radioB_BDC_continClockwise.Checked = false;
            // Both direction buttons are cleared before anything is sent.
            this.radioB_BDC_continCounterClockwise.Checked = false;
            
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();

            TxBuffer64[0] = "F3";
            // Command code 00 carries the full setup: frequency at 2, duty value at 6, decay flag
            // at 11, k_f at 20, k_m at 24, closed-loop flag at 28 and rps at 30.
            TxBuffer64[1] = "00";
            float scratch = 0;



            scratch = System.Convert.ToSingle(f_kHz);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 2);
            scratch = System.Convert.ToSingle(PWM);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 6);

            // Slot 11 is 01 when decayRateSlow is true and 00 otherwise.
            if (decayRateSlow)
                TxBuffer64[11] = "01";
            else
                TxBuffer64[11] = "00";


            scratch = System.Convert.ToSingle(rps);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 30);

            scratch = System.Convert.ToSingle(k_f);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 20);

            scratch = System.Convert.ToSingle(k_m);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 24);


            //adjust closed loop
            if (usedClosedLoopControl)
                TxBuffer64[28] = "01";
            else
                TxBuffer64[28] = "00"; //pid loop off

            //byte 40 sets initalized TRUE
            TxBuffer64[40] = "01";

            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);

            // The result is what TxRxSuccess reports for the reply.
            return this.TxRxSuccess(RxBuffer64);



        }
        /// <summary>
        /// Reads every setting from the form, always passes decayRateSlow as true, and stores the
        /// outcome in IsValid as well as returning it.
        /// </summary>
        private bool BDC_initialize()
        {
            this.IsValid = this.BDC_initialize(this.txBx_BDC_pwmFreq_kHz.Text, this.txBx_BDC_PWM.Text, true, this.txBx_BDC_k_m.Text, this.txBx_BDC_k_f.Text, this.txBx_BDC_RevPerSec.Text, this.chkBx_BDC_usePIDcontrol.Checked);

            return this.IsValid;
        }
        //
        //select buttons for pwm
        private bool BDC_fastSpeedButton(string whichButton, string f_kHz)
        {
            // Each pair of button names, one BDC and one test button, maps to the same fixed
            // duty-cycle string; an unrecognised name shows a message and returns IsValid
            // unchanged.
            if (whichButton == "b_BDC_dot25" || whichButton == "b_test_dot25")
                this.IsValid = this.BDC_setPWM("10.5", f_kHz);
            else
                if (whichButton == "b_BDC_dot5" || whichButton == "b_test_dot5")
                    this.IsValid = this.BDC_setPWM("17.42", f_kHz);
                else
                    if (whichButton == "b_BDC_dot75" || whichButton == "b_test_dot75")
                        this.IsValid = this.BDC_setPWM("24.3", f_kHz);
                    else
                        if (whichButton == "b_BDC_1dot0" || whichButton == "b_test_1dot0")
                            this.IsValid = this.BDC_setPWM("32.5", f_kHz);
                        else
                            if (whichButton == "b_BDC_1dot25" || whichButton == "b_test_1dot25")
                                this.IsValid = this.BDC_setPWM("38.52", f_kHz);
                            else
                                if (whichButton == "b_BDC_1dot5" || whichButton == "b_test_1dot5")
                                    this.IsValid = this.BDC_setPWM("46.5", f_kHz);
                                else
                                    MessageBox.Show("invalid speed");
            return this.IsValid;
        }
        private bool BDC_setPWM(string percent_DC, string f_kHz)
        {
            // The text box is updated before the exchange, so it shows the new value even if
            // sending fails.
            this.txBx_BDC_PWM.Text = percent_DC;
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();

            TxBuffer64[0] = "F3";
            // Same command code and slots as BDC_updateSpeed, but without the 100 limit and
            // without setting slot 28.
            TxBuffer64[1] = "07";

            float scratch = 0;

            scratch = System.Convert.ToSingle(f_kHz);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 2);

            //adjust throttle
            scratch = System.Convert.ToSingle(percent_DC);
            ctools.single_to_bytesString(scratch, ref TxBuffer64, 6);


            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);

            return this.TxRxSuccess(RxBuffer64);
        }

        //
        //update PWM frequency

        private bool BDC_updatePWMfrequency(double freq_kHz)
        {

            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = "F3";
            // Command code 01 sends the frequency read from txBx_BDC_pwmFreq_kHz as a float at
            // slot 2.
            TxBuffer64[1] = "01";
            float scratch = 0;
            scratch = System.Convert.ToSingle(this.txBx_BDC_pwmFreq_kHz.Text);

            ctools.single_to_bytesString(scratch, ref TxBuffer64, 2);

            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            return this.TxRxSuccess(RxBuffer64);

        }

        private double BDC_get_PWMpercentageFromFirmware()
        {
        
            string[] TxBuffer64 = ctools.createUSBCommandStringArray();
            TxBuffer64[0] = "F3";
            // Command code 04 asks for the current duty value, which is read back as a float
            // starting at reply slot 0.
            TxBuffer64[1] = "04";

            string[] RxBuffer64 = send_recieve_HID_Messsage64(ref this.IsValid, TxBuffer64);
            float result = ctools.bytes_to_Single(RxBuffer64, 0);
            return result;

        }

        //
        //miscellaneous helper
        private double BDC_calc_pwmResolutionInBits(double f_osc_MHz, double pwm_percentage, double pwm_freq_kHz)
        {

            // The period is the PWM period scaled by the duty fraction: 20 kHz at 50% gives 25
            // microseconds, so f_counter is 40000.
            double pwm_period_s = (1 / (pwm_freq_kHz * (double)1000)) * (pwm_percentage / (double)100);
            double f_counter = 1 / pwm_period_s;
            // Base-2 logarithm of the oscillator-to-counter ratio: an 8 MHz oscillator over 40000
            // gives log2(200), about 7.64 bits.
            double pwmBits = System.Math.Log((f_osc_MHz * 1000000) / f_counter) / System.Math.Log(2);
            // Results are capped at 10 bits; a 0% duty makes f_counter infinite and the result
            // negative infinity, which the cap does not change.
            if (pwmBits > 10)
                pwmBits = 10;
            return pwmBits;

        }




       






    }






}
