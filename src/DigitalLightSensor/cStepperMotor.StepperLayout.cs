/*
 * Lays out, pre-fills and wires the linear stage, stepper and test tab controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cStepperMotor : Form
    {
        #region COMPONENT DESIGNER METHODS
        /// <summary>
        /// Buttons funnel clicks into b_eventHandler or b_eventHandler_testTab.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.panel_linearStage.Size = new System.Drawing.Size(716, 355);
            this.panel_linearStage.TabIndex = 0;
            // 
            // txtBx_LS_stepPlusSteps
            // 
            this.txtBx_LS_stepPlusSteps.Location = new System.Drawing.Point(194, 270);
            this.txtBx_LS_stepPlusSteps.Name = "txtBx_LS_stepPlusSteps";
            this.txtBx_LS_stepPlusSteps.Size = new System.Drawing.Size(48, 20);
            this.txtBx_LS_stepPlusSteps.TabIndex = 88;
            this.txtBx_LS_stepPlusSteps.Text = "1";
            // 
            // l_linearStepMinus
            // 
            this.l_linearStepMinus.AutoSize = true;
            this.l_linearStepMinus.Location = new System.Drawing.Point(137, 226);
            this.l_linearStepMinus.Name = "l_linearStepMinus";
            this.l_linearStepMinus.Size = new System.Drawing.Size(51, 13);
            this.l_linearStepMinus.TabIndex = 87;
            this.l_linearStepMinus.Text = "(STEPS):";
            // 
            // l_linearStepplus
            // 
            this.l_linearStepplus.AutoSize = true;
            this.l_linearStepplus.Location = new System.Drawing.Point(137, 277);
            this.l_linearStepplus.Name = "l_linearStepplus";
            this.l_linearStepplus.Size = new System.Drawing.Size(51, 13);
            this.l_linearStepplus.TabIndex = 86;
            this.l_linearStepplus.Text = "(STEPS):";
            // 
            // txtBx_LS_stepMinusSteps
            // 
            this.txtBx_LS_stepMinusSteps.Location = new System.Drawing.Point(194, 219);
            this.txtBx_LS_stepMinusSteps.Name = "txtBx_LS_stepMinusSteps";
            this.txtBx_LS_stepMinusSteps.Size = new System.Drawing.Size(48, 20);
            this.txtBx_LS_stepMinusSteps.TabIndex = 85;
            this.txtBx_LS_stepMinusSteps.Text = "-1";
            // 
            // radioB_lineargoto_mm
            // 
            this.radioB_lineargoto_mm.AutoSize = true;
            this.radioB_lineargoto_mm.Location = new System.Drawing.Point(118, 124);
            this.radioB_lineargoto_mm.Name = "radioB_lineargoto_mm";
            this.radioB_lineargoto_mm.Size = new System.Drawing.Size(14, 13);
            this.radioB_lineargoto_mm.TabIndex = 84;
            this.radioB_lineargoto_mm.UseVisualStyleBackColor = true;
            // 
            // radioB_lineargotoSteps
            // 
            this.radioB_lineargotoSteps.AutoSize = true;
            this.radioB_lineargotoSteps.Checked = true;
            this.radioB_lineargotoSteps.Location = new System.Drawing.Point(118, 98);
            this.radioB_lineargotoSteps.Name = "radioB_lineargotoSteps";
            this.radioB_lineargotoSteps.Size = new System.Drawing.Size(14, 13);
            this.radioB_lineargotoSteps.TabIndex = 83;
            this.radioB_lineargotoSteps.TabStop = true;
            this.radioB_lineargotoSteps.UseVisualStyleBackColor = true;
            // 
            // l_linearPoint2_mm
            // 
            this.l_linearPoint2_mm.AutoSize = true;
            this.l_linearPoint2_mm.Location = new System.Drawing.Point(114, 180);
            this.l_linearPoint2_mm.Name = "l_linearPoint2_mm";
            this.l_linearPoint2_mm.Size = new System.Drawing.Size(77, 13);
            this.l_linearPoint2_mm.TabIndex = 82;
            this.l_linearPoint2_mm.Text = "POINT 2( mm):";
            // 
            // l_linearPoint1_mm
            // 
            this.l_linearPoint1_mm.AutoSize = true;
            this.l_linearPoint1_mm.Location = new System.Drawing.Point(114, 153);
            this.l_linearPoint1_mm.Name = "l_linearPoint1_mm";
            this.l_linearPoint1_mm.Size = new System.Drawing.Size(77, 13);
            this.l_linearPoint1_mm.TabIndex = 81;
            this.l_linearPoint1_mm.Text = "POINT 1( mm):";
            // 
            // l_linear_goto_mm
            // 
            this.l_linear_goto_mm.AutoSize = true;
            this.l_linear_goto_mm.Location = new System.Drawing.Point(157, 127);
            this.l_linear_goto_mm.Name = "l_linear_goto_mm";
            this.l_linear_goto_mm.Size = new System.Drawing.Size(32, 13);
            this.l_linear_goto_mm.TabIndex = 80;
            this.l_linear_goto_mm.Text = "(mm):";
            // 
            // l_lineargotoSteps
            // 
            this.l_lineargotoSteps.AutoSize = true;
            this.l_lineargotoSteps.Location = new System.Drawing.Point(138, 98);
            this.l_lineargotoSteps.Name = "l_lineargotoSteps";
            this.l_lineargotoSteps.Size = new System.Drawing.Size(51, 13);
            this.l_lineargotoSteps.TabIndex = 79;
            this.l_lineargotoSteps.Text = "(STEPS):";
            // 
            // txtBx_LS_goToPosition_mm
            // 
            this.txtBx_LS_goToPosition_mm.Location = new System.Drawing.Point(195, 124);
            this.txtBx_LS_goToPosition_mm.Name = "txtBx_LS_goToPosition_mm";
            this.txtBx_LS_goToPosition_mm.Size = new System.Drawing.Size(48, 20);
            this.txtBx_LS_goToPosition_mm.TabIndex = 78;
            this.txtBx_LS_goToPosition_mm.Text = "0";
            // 
            // b_linear_stepPlus
            // 
            this.b_linear_stepPlus.Location = new System.Drawing.Point(15, 255);
            this.b_linear_stepPlus.Name = "b_linear_stepPlus";
            this.b_linear_stepPlus.Size = new System.Drawing.Size(93, 49);
            this.b_linear_stepPlus.TabIndex = 77;
            this.b_linear_stepPlus.Text = "+STEP";
            this.b_linear_stepPlus.UseVisualStyleBackColor = true;
            this.b_linear_stepPlus.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_linear_stepMinus
            // 
            this.b_linear_stepMinus.Location = new System.Drawing.Point(15, 200);
            this.b_linear_stepMinus.Name = "b_linear_stepMinus";
            this.b_linear_stepMinus.Size = new System.Drawing.Size(93, 49);
            this.b_linear_stepMinus.TabIndex = 76;
            this.b_linear_stepMinus.Text = "-STEP";
            this.b_linear_stepMinus.UseVisualStyleBackColor = true;
            this.b_linear_stepMinus.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txtBx_LS_oscilatePoint2mm
            // 
            this.txtBx_LS_oscilatePoint2mm.Location = new System.Drawing.Point(195, 173);
            this.txtBx_LS_oscilatePoint2mm.Name = "txtBx_LS_oscilatePoint2mm";
            this.txtBx_LS_oscilatePoint2mm.Size = new System.Drawing.Size(47, 20);
            this.txtBx_LS_oscilatePoint2mm.TabIndex = 75;
            this.txtBx_LS_oscilatePoint2mm.Text = "300";
            // 
            // txtBx_LS_oscilatePoint1mm
            // 
            this.txtBx_LS_oscilatePoint1mm.Location = new System.Drawing.Point(195, 152);
            this.txtBx_LS_oscilatePoint1mm.Name = "txtBx_LS_oscilatePoint1mm";
            this.txtBx_LS_oscilatePoint1mm.Size = new System.Drawing.Size(47, 20);
            this.txtBx_LS_oscilatePoint1mm.TabIndex = 74;
            this.txtBx_LS_oscilatePoint1mm.Text = "100";
            // 
            // b_linear_oscillate
            // 
            this.b_linear_oscillate.Location = new System.Drawing.Point(15, 147);
            this.b_linear_oscillate.Name = "b_linear_oscillate";
            this.b_linear_oscillate.Size = new System.Drawing.Size(93, 49);
            this.b_linear_oscillate.TabIndex = 73;
            this.b_linear_oscillate.Text = "OSCILLATE";
            this.b_linear_oscillate.UseVisualStyleBackColor = true;
            this.b_linear_oscillate.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_linearStop
            // 
            this.b_linearStop.Location = new System.Drawing.Point(213, 18);
            this.b_linearStop.Name = "b_linearStop";
            this.b_linearStop.Size = new System.Drawing.Size(86, 40);
            this.b_linearStop.TabIndex = 72;
            this.b_linearStop.Text = "STOP";
            this.b_linearStop.UseVisualStyleBackColor = true;
            this.b_linearStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txtBx_LS_goToPosition_step
            // 
            this.txtBx_LS_goToPosition_step.Location = new System.Drawing.Point(195, 95);
            this.txtBx_LS_goToPosition_step.Name = "txtBx_LS_goToPosition_step";
            this.txtBx_LS_goToPosition_step.Size = new System.Drawing.Size(48, 20);
            this.txtBx_LS_goToPosition_step.TabIndex = 71;
            this.txtBx_LS_goToPosition_step.Text = "0";
            // 
            // b_linearGotoPosition
            // 
            this.b_linearGotoPosition.Location = new System.Drawing.Point(15, 92);
            this.b_linearGotoPosition.Name = "b_linearGotoPosition";
            this.b_linearGotoPosition.Size = new System.Drawing.Size(93, 49);
            this.b_linearGotoPosition.TabIndex = 70;
            this.b_linearGotoPosition.Text = "GO TO POSITION";
            this.b_linearGotoPosition.UseVisualStyleBackColor = true;
            this.b_linearGotoPosition.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // gpBx_linear_Position
            // 
            this.gpBx_linear_Position.Controls.Add(this.txBx_slideLengthmm);
            this.gpBx_linear_Position.Controls.Add(this.l_linear_totalStepsmm);
            this.gpBx_linear_Position.Controls.Add(this.l_LINEAR_currentPos_mm);
            this.gpBx_linear_Position.Controls.Add(this.txBx_linear_currentPosition_mm);
            this.gpBx_linear_Position.Controls.Add(this.txBx_slideLengthSteps);
            this.gpBx_linear_Position.Controls.Add(this.l_LINEAR_currentPosStep);
            this.gpBx_linear_Position.Controls.Add(this.l_linear_totalSteps);
            this.gpBx_linear_Position.Controls.Add(this.txBx_linear_currentPositionsteps);
            this.gpBx_linear_Position.Location = new System.Drawing.Point(260, 216);
            this.gpBx_linear_Position.Name = "gpBx_linear_Position";
            this.gpBx_linear_Position.Size = new System.Drawing.Size(233, 130);
            this.gpBx_linear_Position.TabIndex = 69;
            this.gpBx_linear_Position.TabStop = false;
            this.gpBx_linear_Position.Text = "POSITION";
            // 
            // txBx_slideLengthmm
            // 
            this.txBx_slideLengthmm.Location = new System.Drawing.Point(166, 41);
            this.txBx_slideLengthmm.Name = "txBx_slideLengthmm";
            this.txBx_slideLengthmm.Size = new System.Drawing.Size(46, 20);
            this.txBx_slideLengthmm.TabIndex = 75;
            this.txBx_slideLengthmm.Text = "471.48";
            // 
            // l_linear_totalStepsmm
            // 
            this.l_linear_totalStepsmm.AutoSize = true;
            this.l_linear_totalStepsmm.Location = new System.Drawing.Point(28, 44);
            this.l_linear_totalStepsmm.Name = "l_linear_totalStepsmm";
            this.l_linear_totalStepsmm.Size = new System.Drawing.Size(113, 13);
            this.l_linear_totalStepsmm.TabIndex = 76;
            this.l_linear_totalStepsmm.Text = "SLIDE LENGTH (mm):";
            // 
            // l_LINEAR_currentPos_mm
            // 
            this.l_LINEAR_currentPos_mm.AutoSize = true;
            this.l_LINEAR_currentPos_mm.Location = new System.Drawing.Point(6, 96);
            this.l_LINEAR_currentPos_mm.Name = "l_LINEAR_currentPos_mm";
            this.l_LINEAR_currentPos_mm.Size = new System.Drawing.Size(142, 13);
            this.l_LINEAR_currentPos_mm.TabIndex = 74;
            this.l_LINEAR_currentPos_mm.Text = "CURRENT POSITION (mm):";
            // 
            // txBx_linear_currentPosition_mm
            // 
            this.txBx_linear_currentPosition_mm.Location = new System.Drawing.Point(166, 93);
            this.txBx_linear_currentPosition_mm.Name = "txBx_linear_currentPosition_mm";
            this.txBx_linear_currentPosition_mm.Size = new System.Drawing.Size(46, 20);
            this.txBx_linear_currentPosition_mm.TabIndex = 73;
            this.txBx_linear_currentPosition_mm.Text = "0";
            // 
            // txBx_slideLengthSteps
            // 
            this.txBx_slideLengthSteps.Location = new System.Drawing.Point(166, 18);
            this.txBx_slideLengthSteps.Name = "txBx_slideLengthSteps";
            this.txBx_slideLengthSteps.Size = new System.Drawing.Size(46, 20);
            this.txBx_slideLengthSteps.TabIndex = 65;
            this.txBx_slideLengthSteps.Text = "7267";
            // 
            // l_LINEAR_currentPosStep
            // 
            this.l_LINEAR_currentPosStep.AutoSize = true;
            this.l_LINEAR_currentPosStep.Location = new System.Drawing.Point(6, 76);
            this.l_LINEAR_currentPosStep.Name = "l_LINEAR_currentPosStep";
            this.l_LINEAR_currentPosStep.Size = new System.Drawing.Size(161, 13);
            this.l_LINEAR_currentPosStep.TabIndex = 68;
            this.l_LINEAR_currentPosStep.Text = "CURRENT POSITION (STEPS):";
            // 
            // l_linear_totalSteps
            // 
            this.l_linear_totalSteps.AutoSize = true;
            this.l_linear_totalSteps.Location = new System.Drawing.Point(28, 21);
            this.l_linear_totalSteps.Name = "l_linear_totalSteps";
            this.l_linear_totalSteps.Size = new System.Drawing.Size(132, 13);
            this.l_linear_totalSteps.TabIndex = 66;
            this.l_linear_totalSteps.Text = "SLIDE LENGTH (STEPS):";
            // 
            // txBx_linear_currentPositionsteps
            // 
            this.txBx_linear_currentPositionsteps.Location = new System.Drawing.Point(166, 73);
            this.txBx_linear_currentPositionsteps.Name = "txBx_linear_currentPositionsteps";
            this.txBx_linear_currentPositionsteps.Size = new System.Drawing.Size(46, 20);
            this.txBx_linear_currentPositionsteps.TabIndex = 67;
            this.txBx_linear_currentPositionsteps.Text = "0";
            // 
            // b_linearFindCurrentPosition
            // 
            this.b_linearFindCurrentPosition.Location = new System.Drawing.Point(260, 186);
            this.b_linearFindCurrentPosition.Name = "b_linearFindCurrentPosition";
            this.b_linearFindCurrentPosition.Size = new System.Drawing.Size(233, 26);
            this.b_linearFindCurrentPosition.TabIndex = 64;
            this.b_linearFindCurrentPosition.Text = "FIND CURRENT POSITION";
            this.b_linearFindCurrentPosition.UseVisualStyleBackColor = true;
            this.b_linearFindCurrentPosition.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_LSsleep
            // 
            this.l_LSsleep.AutoSize = true;
            this.l_LSsleep.Location = new System.Drawing.Point(616, 18);
            this.l_LSsleep.Name = "l_LSsleep";
            this.l_LSsleep.Size = new System.Drawing.Size(44, 13);
            this.l_LSsleep.TabIndex = 61;
            this.l_LSsleep.Text = "SLEEP:";
            // 
            // txtBx_LSsleepValue
            // 
            this.txtBx_LSsleepValue.Location = new System.Drawing.Point(657, 14);
            this.txtBx_LSsleepValue.Name = "txtBx_LSsleepValue";
            this.txtBx_LSsleepValue.Size = new System.Drawing.Size(46, 20);
            this.txtBx_LSsleepValue.TabIndex = 60;
            this.txtBx_LSsleepValue.Text = "2000";
            // 
            // gpBx_linearSpeed
            // 
            this.gpBx_linearSpeed.Controls.Add(this.radioB_Linarspeed_metersPerSec);
            this.gpBx_linearSpeed.Controls.Add(this.radioB_Linear_speedRevsPerSec);
            this.gpBx_linearSpeed.Controls.Add(this.radioB_Linear_RPM);
            this.gpBx_linearSpeed.Controls.Add(this.radioB_linear_speed_Time_us);
            this.gpBx_linearSpeed.Controls.Add(this.txBx_linearSpeedMetersPerSec);
            this.gpBx_linearSpeed.Controls.Add(this.txBx_linearSpeedRevPSec);
            this.gpBx_linearSpeed.Controls.Add(this.txBx_linearSpeedRPM);
            this.gpBx_linearSpeed.Controls.Add(this.txBx_linearSpeedStepTime_us);
            this.gpBx_linearSpeed.Controls.Add(this.l_linearsSpeedMPS);
            this.gpBx_linearSpeed.Controls.Add(this.l_linearsSpeedRevPerSec);
            this.gpBx_linearSpeed.Controls.Add(this.l_linearsSpeedRPM);
            this.gpBx_linearSpeed.Controls.Add(this.l_linearsSpeedStepTime);
            this.gpBx_linearSpeed.Controls.Add(this.b_linearStageUpdateSpeed);
            this.gpBx_linearSpeed.Location = new System.Drawing.Point(499, 145);
            this.gpBx_linearSpeed.Name = "gpBx_linearSpeed";
            this.gpBx_linearSpeed.Size = new System.Drawing.Size(214, 207);
            this.gpBx_linearSpeed.TabIndex = 47;
            this.gpBx_linearSpeed.TabStop = false;
            this.gpBx_linearSpeed.Text = "SPEED";
            // 
            // radioB_Linarspeed_metersPerSec
            // 
            this.radioB_Linarspeed_metersPerSec.AutoSize = true;
            this.radioB_Linarspeed_metersPerSec.Location = new System.Drawing.Point(190, 100);
            this.radioB_Linarspeed_metersPerSec.Name = "radioB_Linarspeed_metersPerSec";
            this.radioB_Linarspeed_metersPerSec.Size = new System.Drawing.Size(14, 13);
            this.radioB_Linarspeed_metersPerSec.TabIndex = 54;
            this.radioB_Linarspeed_metersPerSec.UseVisualStyleBackColor = true;
            // 
            // radioB_Linear_speedRevsPerSec
            // 
            this.radioB_Linear_speedRevsPerSec.AutoSize = true;
            this.radioB_Linear_speedRevsPerSec.Location = new System.Drawing.Point(190, 77);
            this.radioB_Linear_speedRevsPerSec.Name = "radioB_Linear_speedRevsPerSec";
            this.radioB_Linear_speedRevsPerSec.Size = new System.Drawing.Size(14, 13);
            this.radioB_Linear_speedRevsPerSec.TabIndex = 53;
            this.radioB_Linear_speedRevsPerSec.UseVisualStyleBackColor = true;
            // 
            // radioB_Linear_RPM
            // 
            this.radioB_Linear_RPM.AutoSize = true;
            this.radioB_Linear_RPM.Location = new System.Drawing.Point(190, 52);
            this.radioB_Linear_RPM.Name = "radioB_Linear_RPM";
            this.radioB_Linear_RPM.Size = new System.Drawing.Size(14, 13);
            this.radioB_Linear_RPM.TabIndex = 52;
            this.radioB_Linear_RPM.UseVisualStyleBackColor = true;
            // 
            // radioB_linear_speed_Time_us
            // 
            this.radioB_linear_speed_Time_us.AutoSize = true;
            this.radioB_linear_speed_Time_us.Checked = true;
            this.radioB_linear_speed_Time_us.Location = new System.Drawing.Point(190, 24);
            this.radioB_linear_speed_Time_us.Name = "radioB_linear_speed_Time_us";
            this.radioB_linear_speed_Time_us.Size = new System.Drawing.Size(14, 13);
            this.radioB_linear_speed_Time_us.TabIndex = 51;
            this.radioB_linear_speed_Time_us.TabStop = true;
            this.radioB_linear_speed_Time_us.UseVisualStyleBackColor = true;
            // 
            // txBx_linearSpeedMetersPerSec
            // 
            this.txBx_linearSpeedMetersPerSec.Location = new System.Drawing.Point(99, 97);
            this.txBx_linearSpeedMetersPerSec.Name = "txBx_linearSpeedMetersPerSec";
            this.txBx_linearSpeedMetersPerSec.Size = new System.Drawing.Size(85, 20);
            this.txBx_linearSpeedMetersPerSec.TabIndex = 48;
            this.txBx_linearSpeedMetersPerSec.Text = "4.188";
            // 
            // txBx_linearSpeedRevPSec
            // 
            this.txBx_linearSpeedRevPSec.Location = new System.Drawing.Point(99, 70);
            this.txBx_linearSpeedRevPSec.Name = "txBx_linearSpeedRevPSec";
            this.txBx_linearSpeedRevPSec.Size = new System.Drawing.Size(85, 20);
            this.txBx_linearSpeedRevPSec.TabIndex = 47;
            this.txBx_linearSpeedRevPSec.Text = "3.333333";
            // 
            // txBx_linearSpeedRPM
            // 
            this.txBx_linearSpeedRPM.Location = new System.Drawing.Point(99, 45);
            this.txBx_linearSpeedRPM.Name = "txBx_linearSpeedRPM";
            this.txBx_linearSpeedRPM.Size = new System.Drawing.Size(85, 20);
            this.txBx_linearSpeedRPM.TabIndex = 46;
            this.txBx_linearSpeedRPM.Text = "200";
            // 
            // txBx_linearSpeedStepTime_us
            // 
            this.txBx_linearSpeedStepTime_us.Location = new System.Drawing.Point(99, 18);
            this.txBx_linearSpeedStepTime_us.Name = "txBx_linearSpeedStepTime_us";
            this.txBx_linearSpeedStepTime_us.Size = new System.Drawing.Size(85, 20);
            this.txBx_linearSpeedStepTime_us.TabIndex = 45;
            this.txBx_linearSpeedStepTime_us.Text = "750";
            // 
            // l_linearsSpeedMPS
            // 
            this.l_linearsSpeedMPS.AutoSize = true;
            this.l_linearsSpeedMPS.Location = new System.Drawing.Point(59, 100);
            this.l_linearsSpeedMPS.Name = "l_linearsSpeedMPS";
            this.l_linearsSpeedMPS.Size = new System.Drawing.Size(25, 13);
            this.l_linearsSpeedMPS.TabIndex = 44;
            this.l_linearsSpeedMPS.Text = "m/s";
            // 
            // l_linearsSpeedRevPerSec
            // 
            this.l_linearsSpeedRevPerSec.AutoSize = true;
            this.l_linearsSpeedRevPerSec.Location = new System.Drawing.Point(35, 73);
            this.l_linearsSpeedRevPerSec.Name = "l_linearsSpeedRevPerSec";
            this.l_linearsSpeedRevPerSec.Size = new System.Drawing.Size(58, 13);
            this.l_linearsSpeedRevPerSec.TabIndex = 42;
            this.l_linearsSpeedRevPerSec.Text = "REV/SEC:";
            // 
            // l_linearsSpeedRPM
            // 
            this.l_linearsSpeedRPM.AutoSize = true;
            this.l_linearsSpeedRPM.Location = new System.Drawing.Point(59, 48);
            this.l_linearsSpeedRPM.Name = "l_linearsSpeedRPM";
            this.l_linearsSpeedRPM.Size = new System.Drawing.Size(34, 13);
            this.l_linearsSpeedRPM.TabIndex = 40;
            this.l_linearsSpeedRPM.Text = "RPM:";
            // 
            // l_linearsSpeedStepTime
            // 
            this.l_linearsSpeedStepTime.AutoSize = true;
            this.l_linearsSpeedStepTime.Location = new System.Drawing.Point(6, 19);
            this.l_linearsSpeedStepTime.Name = "l_linearsSpeedStepTime";
            this.l_linearsSpeedStepTime.Size = new System.Drawing.Size(87, 13);
            this.l_linearsSpeedStepTime.TabIndex = 38;
            this.l_linearsSpeedStepTime.Text = "STEP TIME (us):";
            // 
            // b_linearStageUpdateSpeed
            // 
            this.b_linearStageUpdateSpeed.Location = new System.Drawing.Point(62, 157);
            this.b_linearStageUpdateSpeed.Name = "b_linearStageUpdateSpeed";
            this.b_linearStageUpdateSpeed.Size = new System.Drawing.Size(109, 44);
            this.b_linearStageUpdateSpeed.TabIndex = 40;
            this.b_linearStageUpdateSpeed.Text = "UPDATE SPEED";
            this.b_linearStageUpdateSpeed.UseVisualStyleBackColor = true;
            this.b_linearStageUpdateSpeed.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_linear_initStage
            // 
            this.b_linear_initStage.Location = new System.Drawing.Point(15, 18);
            this.b_linear_initStage.Name = "b_linear_initStage";
            this.b_linear_initStage.Size = new System.Drawing.Size(93, 40);
            this.b_linear_initStage.TabIndex = 46;
            this.b_linear_initStage.Text = "INITIALIZE STAGE";
            this.b_linear_initStage.UseVisualStyleBackColor = true;
            this.b_linear_initStage.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_linearGoToZero
            // 
            this.b_linearGoToZero.Location = new System.Drawing.Point(114, 18);
            this.b_linearGoToZero.Name = "b_linearGoToZero";
            this.b_linearGoToZero.Size = new System.Drawing.Size(93, 40);
            this.b_linearGoToZero.TabIndex = 45;
            this.b_linearGoToZero.Text = "GO TO ZERO";
            this.b_linearGoToZero.UseVisualStyleBackColor = true;
            this.b_linearGoToZero.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // tab_genericStepper
            // 
            this.tab_genericStepper.Controls.Add(this.txBx_degreeLSB);
            this.tab_genericStepper.Controls.Add(this.l_degreesInRev);
            this.tab_genericStepper.Controls.Add(this.grpBx_stepsOrDegrees);
            this.tab_genericStepper.Controls.Add(this.b_findStepsInRev);
            this.tab_genericStepper.Controls.Add(this.chkBx_gotoPosition);
            this.tab_genericStepper.Controls.Add(this.grpBx_GotoDesiredPos);
            this.tab_genericStepper.Controls.Add(this.l_stepsIn360);
            this.tab_genericStepper.Controls.Add(this.txtBx_numStepsInFullRev);
            this.tab_genericStepper.Controls.Add(this.l_sleep);
            this.tab_genericStepper.Controls.Add(this.txtBx_sleepValue);
            this.tab_genericStepper.Controls.Add(this.chkBx_oscillate);
            this.tab_genericStepper.Controls.Add(this.chkBx_continuous);
            this.tab_genericStepper.Controls.Add(this.chkBx_STEP);
            this.tab_genericStepper.Controls.Add(this.b_initializeMotor);
            this.tab_genericStepper.Controls.Add(this.grpBx_oscillate);
            this.tab_genericStepper.Controls.Add(this.grpBx_step);
            this.tab_genericStepper.Controls.Add(this.grpBx_continuous);
            this.tab_genericStepper.Controls.Add(this.grpBx_speed);
            this.tab_genericStepper.Controls.Add(this.b_getCurrentPosition);
            this.tab_genericStepper.Controls.Add(this.l_currentMotorPosition);
            this.tab_genericStepper.Controls.Add(this.txtBx_currentPosition);
            this.tab_genericStepper.Controls.Add(this.b_goToZero);
            this.tab_genericStepper.Location = new System.Drawing.Point(4, 22);
            this.tab_genericStepper.Name = "tab_genericStepper";
            this.tab_genericStepper.Padding = new System.Windows.Forms.Padding(3);
            this.tab_genericStepper.Size = new System.Drawing.Size(850, 358);
            this.tab_genericStepper.TabIndex = 2;
            this.tab_genericStepper.Text = "STEPPER";
            this.tab_genericStepper.UseVisualStyleBackColor = true;
            // 
            // txBx_degreeLSB
            // 
            this.txBx_degreeLSB.Location = new System.Drawing.Point(93, 48);
            this.txBx_degreeLSB.Name = "txBx_degreeLSB";
            this.txBx_degreeLSB.Size = new System.Drawing.Size(46, 20);
            this.txBx_degreeLSB.TabIndex = 57;
            this.txBx_degreeLSB.Text = "0.90";
            // 
            // l_degreesInRev
            // 
            this.l_degreesInRev.AutoSize = true;
            this.l_degreesInRev.Location = new System.Drawing.Point(12, 51);
            this.l_degreesInRev.Name = "l_degreesInRev";
            this.l_degreesInRev.Size = new System.Drawing.Size(78, 13);
            this.l_degreesInRev.TabIndex = 56;
            this.l_degreesInRev.Text = "DEGREE LSB:";
            // 
            // grpBx_stepsOrDegrees
            // 
            this.grpBx_stepsOrDegrees.Controls.Add(this.radioB_degreeUnit_steps);
            this.grpBx_stepsOrDegrees.Controls.Add(this.radioB_degreeUnit_degrees);
            this.grpBx_stepsOrDegrees.Location = new System.Drawing.Point(162, 11);
            this.grpBx_stepsOrDegrees.Name = "grpBx_stepsOrDegrees";
            this.grpBx_stepsOrDegrees.Size = new System.Drawing.Size(157, 35);
            this.grpBx_stepsOrDegrees.TabIndex = 55;
            this.grpBx_stepsOrDegrees.TabStop = false;
            this.grpBx_stepsOrDegrees.Text = "DEGREE / STEP UNITS";
            // 
            // radioB_degreeUnit_steps
            // 
            this.radioB_degreeUnit_steps.AutoSize = true;
            this.radioB_degreeUnit_steps.Checked = true;
            this.radioB_degreeUnit_steps.Location = new System.Drawing.Point(90, 12);
            this.radioB_degreeUnit_steps.Name = "radioB_degreeUnit_steps";
            this.radioB_degreeUnit_steps.Size = new System.Drawing.Size(60, 17);
            this.radioB_degreeUnit_steps.TabIndex = 57;
            this.radioB_degreeUnit_steps.TabStop = true;
            this.radioB_degreeUnit_steps.Text = "STEPS";
            this.radioB_degreeUnit_steps.UseVisualStyleBackColor = true;
            // 
            // radioB_degreeUnit_degrees
            // 
            this.radioB_degreeUnit_degrees.AutoSize = true;
            this.radioB_degreeUnit_degrees.Location = new System.Drawing.Point(7, 12);
            this.radioB_degreeUnit_degrees.Name = "radioB_degreeUnit_degrees";
            this.radioB_degreeUnit_degrees.Size = new System.Drawing.Size(77, 17);
            this.radioB_degreeUnit_degrees.TabIndex = 56;
            this.radioB_degreeUnit_degrees.Text = "DEGREES";
            this.radioB_degreeUnit_degrees.UseVisualStyleBackColor = true;
            // 
            // b_findStepsInRev
            // 
            this.b_findStepsInRev.Location = new System.Drawing.Point(513, 3);
            this.b_findStepsInRev.Name = "b_findStepsInRev";
            this.b_findStepsInRev.Size = new System.Drawing.Size(93, 39);
            this.b_findStepsInRev.TabIndex = 54;
            this.b_findStepsInRev.Text = "FIND STEPS IN REVOLUTION";
            this.b_findStepsInRev.UseVisualStyleBackColor = true;
            this.b_findStepsInRev.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // chkBx_gotoPosition
            // 
            this.chkBx_gotoPosition.AutoCheck = false;
            this.chkBx_gotoPosition.AutoSize = true;
            this.chkBx_gotoPosition.Location = new System.Drawing.Point(385, 127);
            this.chkBx_gotoPosition.Name = "chkBx_gotoPosition";
            this.chkBx_gotoPosition.Size = new System.Drawing.Size(111, 17);
            this.chkBx_gotoPosition.TabIndex = 53;
            this.chkBx_gotoPosition.Text = "GOTO POSITION";
            this.chkBx_gotoPosition.UseVisualStyleBackColor = true;
            // 
            // grpBx_GotoDesiredPos
            // 
            this.grpBx_GotoDesiredPos.Controls.Add(this.b_goToPositionCounterClockwise);
            this.grpBx_GotoDesiredPos.Controls.Add(this.b_goToPositionClockwise);
            this.grpBx_GotoDesiredPos.Controls.Add(this.nud_gotoDesiredPosition);
            this.grpBx_GotoDesiredPos.Location = new System.Drawing.Point(381, 138);
            this.grpBx_GotoDesiredPos.Name = "grpBx_GotoDesiredPos";
            this.grpBx_GotoDesiredPos.Size = new System.Drawing.Size(116, 205);
            this.grpBx_GotoDesiredPos.TabIndex = 52;
            this.grpBx_GotoDesiredPos.TabStop = false;
            // 
            // b_goToPositionCounterClockwise
            // 
            this.b_goToPositionCounterClockwise.Location = new System.Drawing.Point(6, 146);
            this.b_goToPositionCounterClockwise.Name = "b_goToPositionCounterClockwise";
            this.b_goToPositionCounterClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_goToPositionCounterClockwise.TabIndex = 11;
            this.b_goToPositionCounterClockwise.Text = "COUNTER CLOCKWISE";
            this.b_goToPositionCounterClockwise.UseVisualStyleBackColor = true;
            this.b_goToPositionCounterClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_goToPositionClockwise
            // 
            this.b_goToPositionClockwise.Location = new System.Drawing.Point(6, 96);
            this.b_goToPositionClockwise.Name = "b_goToPositionClockwise";
            this.b_goToPositionClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_goToPositionClockwise.TabIndex = 10;
            this.b_goToPositionClockwise.Text = "CLOCKWISE";
            this.b_goToPositionClockwise.UseVisualStyleBackColor = true;
            this.b_goToPositionClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // nud_gotoDesiredPosition
            // 
            this.nud_gotoDesiredPosition.Location = new System.Drawing.Point(6, 19);
            this.nud_gotoDesiredPosition.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.nud_gotoDesiredPosition.Name = "nud_gotoDesiredPosition";
            this.nud_gotoDesiredPosition.Size = new System.Drawing.Size(95, 20);
            this.nud_gotoDesiredPosition.TabIndex = 8;
            // 
            // l_stepsIn360
            // 
            this.l_stepsIn360.AutoSize = true;
            this.l_stepsIn360.Location = new System.Drawing.Point(9, 29);
            this.l_stepsIn360.Name = "l_stepsIn360";
            this.l_stepsIn360.Size = new System.Drawing.Size(84, 13);
            this.l_stepsIn360.TabIndex = 51;
            this.l_stepsIn360.Text = "STEPS IN REV:";
            // 
            // txtBx_numStepsInFullRev
            // 
            this.txtBx_numStepsInFullRev.Location = new System.Drawing.Point(93, 26);
            this.txtBx_numStepsInFullRev.Name = "txtBx_numStepsInFullRev";
            this.txtBx_numStepsInFullRev.Size = new System.Drawing.Size(46, 20);
            this.txtBx_numStepsInFullRev.TabIndex = 50;
            this.txtBx_numStepsInFullRev.Text = "400";
            // 
            // l_sleep
            // 
            this.l_sleep.AutoSize = true;
            this.l_sleep.Location = new System.Drawing.Point(52, 11);
            this.l_sleep.Name = "l_sleep";
            this.l_sleep.Size = new System.Drawing.Size(44, 13);
            this.l_sleep.TabIndex = 49;
            this.l_sleep.Text = "SLEEP:";
            // 
            // txtBx_sleepValue
            // 
            this.txtBx_sleepValue.Location = new System.Drawing.Point(93, 7);
            this.txtBx_sleepValue.Name = "txtBx_sleepValue";
            this.txtBx_sleepValue.Size = new System.Drawing.Size(46, 20);
            this.txtBx_sleepValue.TabIndex = 48;
            this.txtBx_sleepValue.Text = "65000";
            // 
            // chkBx_oscillate
            // 
            this.chkBx_oscillate.AutoCheck = false;
            this.chkBx_oscillate.AutoSize = true;
            this.chkBx_oscillate.Location = new System.Drawing.Point(265, 126);
            this.chkBx_oscillate.Name = "chkBx_oscillate";
            this.chkBx_oscillate.Size = new System.Drawing.Size(84, 17);
            this.chkBx_oscillate.TabIndex = 47;
            this.chkBx_oscillate.Text = "OSCILLATE";
            this.chkBx_oscillate.UseVisualStyleBackColor = true;
            // 
            // chkBx_continuous
            // 
            this.chkBx_continuous.AutoCheck = false;
            this.chkBx_continuous.AutoSize = true;
            this.chkBx_continuous.Location = new System.Drawing.Point(24, 127);
            this.chkBx_continuous.Name = "chkBx_continuous";
            this.chkBx_continuous.Size = new System.Drawing.Size(98, 17);
            this.chkBx_continuous.TabIndex = 45;
            this.chkBx_continuous.Text = "CONTINUOUS";
            this.chkBx_continuous.UseVisualStyleBackColor = true;
            // 
            // chkBx_STEP
            // 
            this.chkBx_STEP.AutoCheck = false;
            this.chkBx_STEP.AutoSize = true;
            this.chkBx_STEP.Location = new System.Drawing.Point(143, 127);
            this.chkBx_STEP.Name = "chkBx_STEP";
            this.chkBx_STEP.Size = new System.Drawing.Size(54, 17);
            this.chkBx_STEP.TabIndex = 46;
            this.chkBx_STEP.Text = "STEP";
            this.chkBx_STEP.UseVisualStyleBackColor = true;
            // 
            // b_initializeMotor
            // 
            this.b_initializeMotor.Location = new System.Drawing.Point(414, 52);
            this.b_initializeMotor.Name = "b_initializeMotor";
            this.b_initializeMotor.Size = new System.Drawing.Size(93, 40);
            this.b_initializeMotor.TabIndex = 44;
            this.b_initializeMotor.Text = "INITIALIZE MOTOR";
            this.b_initializeMotor.UseVisualStyleBackColor = true;
            this.b_initializeMotor.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_oscillate
            // 
            this.grpBx_oscillate.Controls.Add(this.b_oscillateStop);
            this.grpBx_oscillate.Controls.Add(this.l_oscAngleTwo);
            this.grpBx_oscillate.Controls.Add(this.nud_osc_angleTwo);
            this.grpBx_oscillate.Controls.Add(this.b_oscillateCounterClockwise);
            this.grpBx_oscillate.Controls.Add(this.b_oscillateClockwise);
            this.grpBx_oscillate.Controls.Add(this.l_osc_startPosition);
            this.grpBx_oscillate.Controls.Add(this.nud_osc_angleOne);
            this.grpBx_oscillate.Location = new System.Drawing.Point(259, 137);
            this.grpBx_oscillate.Name = "grpBx_oscillate";
            this.grpBx_oscillate.Size = new System.Drawing.Size(116, 206);
            this.grpBx_oscillate.TabIndex = 43;
            this.grpBx_oscillate.TabStop = false;
            // 
            // b_oscillateStop
            // 
            this.b_oscillateStop.Location = new System.Drawing.Point(6, 169);
            this.b_oscillateStop.Name = "b_oscillateStop";
            this.b_oscillateStop.Size = new System.Drawing.Size(95, 31);
            this.b_oscillateStop.TabIndex = 16;
            this.b_oscillateStop.Text = "STOP";
            this.b_oscillateStop.UseVisualStyleBackColor = true;
            this.b_oscillateStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_oscAngleTwo
            // 
            this.l_oscAngleTwo.AutoSize = true;
            this.l_oscAngleTwo.Location = new System.Drawing.Point(6, 56);
            this.l_oscAngleTwo.Name = "l_oscAngleTwo";
            this.l_oscAngleTwo.Size = new System.Drawing.Size(75, 13);
            this.l_oscAngleTwo.TabIndex = 13;
            this.l_oscAngleTwo.Text = "ANGLE TWO:";
            // 
            // nud_osc_angleTwo
            // 
            this.nud_osc_angleTwo.Increment = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            this.nud_osc_angleTwo.Location = new System.Drawing.Point(6, 72);
            this.nud_osc_angleTwo.Maximum = new decimal(new int[] {
            3591,
            0,
            0,
            65536});
            this.nud_osc_angleTwo.Name = "nud_osc_angleTwo";
            this.nud_osc_angleTwo.Size = new System.Drawing.Size(95, 20);
            this.nud_osc_angleTwo.TabIndex = 12;
            this.nud_osc_angleTwo.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
            // 
            // b_oscillateCounterClockwise
            // 
            this.b_oscillateCounterClockwise.Location = new System.Drawing.Point(6, 128);
            this.b_oscillateCounterClockwise.Name = "b_oscillateCounterClockwise";
            this.b_oscillateCounterClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_oscillateCounterClockwise.TabIndex = 11;
            this.b_oscillateCounterClockwise.Text = "COUNTER CLOCKWISE";
            this.b_oscillateCounterClockwise.UseVisualStyleBackColor = true;
            this.b_oscillateCounterClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_oscillateClockwise
            // 
            this.b_oscillateClockwise.Location = new System.Drawing.Point(6, 97);
            this.b_oscillateClockwise.Name = "b_oscillateClockwise";
            this.b_oscillateClockwise.Size = new System.Drawing.Size(95, 30);
            this.b_oscillateClockwise.TabIndex = 10;
            this.b_oscillateClockwise.Text = "CLOCKWISE";
            this.b_oscillateClockwise.UseVisualStyleBackColor = true;
            this.b_oscillateClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_osc_startPosition
            // 
            this.l_osc_startPosition.AutoSize = true;
            this.l_osc_startPosition.Location = new System.Drawing.Point(5, 17);
            this.l_osc_startPosition.Name = "l_osc_startPosition";
            this.l_osc_startPosition.Size = new System.Drawing.Size(72, 13);
            this.l_osc_startPosition.TabIndex = 9;
            this.l_osc_startPosition.Text = "ANGLE ONE:";
            // 
            // nud_osc_angleOne
            // 
            this.nud_osc_angleOne.Increment = new decimal(new int[] {
            9,
            0,
            0,
            65536});
            this.nud_osc_angleOne.Location = new System.Drawing.Point(6, 33);
            this.nud_osc_angleOne.Maximum = new decimal(new int[] {
            3591,
            0,
            0,
            65536});
            this.nud_osc_angleOne.Name = "nud_osc_angleOne";
            this.nud_osc_angleOne.Size = new System.Drawing.Size(95, 20);
            this.nud_osc_angleOne.TabIndex = 8;
            this.nud_osc_angleOne.Value = new decimal(new int[] {
            280,
            0,
            0,
            0});
            // 
            // grpBx_step
            // 
            this.grpBx_step.Controls.Add(this.b_step_stop);
            this.grpBx_step.Controls.Add(this.b_step_counterClockwise);
            this.grpBx_step.Controls.Add(this.b_step_step_clockwise);
            this.grpBx_step.Controls.Add(this.l_stepNumOfSteps);
            this.grpBx_step.Controls.Add(this.nud_step_numberOfSteps);
            this.grpBx_step.Location = new System.Drawing.Point(137, 138);
            this.grpBx_step.Name = "grpBx_step";
            this.grpBx_step.Size = new System.Drawing.Size(116, 205);
            this.grpBx_step.TabIndex = 42;
            this.grpBx_step.TabStop = false;
            // 
            // b_step_stop
            // 
            this.b_step_stop.Location = new System.Drawing.Point(6, 155);
            this.b_step_stop.Name = "b_step_stop";
            this.b_step_stop.Size = new System.Drawing.Size(95, 39);
            this.b_step_stop.TabIndex = 15;
            this.b_step_stop.Text = "STOP";
            this.b_step_stop.UseVisualStyleBackColor = true;
            this.b_step_stop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_step_counterClockwise
            // 
            this.b_step_counterClockwise.Location = new System.Drawing.Point(6, 110);
            this.b_step_counterClockwise.Name = "b_step_counterClockwise";
            this.b_step_counterClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_step_counterClockwise.TabIndex = 11;
            this.b_step_counterClockwise.Text = "COUNTER CLOCKWISE";
            this.b_step_counterClockwise.UseVisualStyleBackColor = true;
            this.b_step_counterClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_step_step_clockwise
            // 
            this.b_step_step_clockwise.Location = new System.Drawing.Point(6, 65);
            this.b_step_step_clockwise.Name = "b_step_step_clockwise";
            this.b_step_step_clockwise.Size = new System.Drawing.Size(95, 39);
            this.b_step_step_clockwise.TabIndex = 10;
            this.b_step_step_clockwise.Text = "CLOCKWISE";
            this.b_step_step_clockwise.UseVisualStyleBackColor = true;
            this.b_step_step_clockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_stepNumOfSteps
            // 
            this.l_stepNumOfSteps.AutoSize = true;
            this.l_stepNumOfSteps.Location = new System.Drawing.Point(6, 16);
            this.l_stepNumOfSteps.Name = "l_stepNumOfSteps";
            this.l_stepNumOfSteps.Size = new System.Drawing.Size(105, 13);
            this.l_stepNumOfSteps.TabIndex = 9;
            this.l_stepNumOfSteps.Text = "NUMER OF STEPS:";
            // 
            // nud_step_numberOfSteps
            // 
            this.nud_step_numberOfSteps.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nud_step_numberOfSteps.Location = new System.Drawing.Point(9, 32);
            this.nud_step_numberOfSteps.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_step_numberOfSteps.Name = "nud_step_numberOfSteps";
            this.nud_step_numberOfSteps.Size = new System.Drawing.Size(95, 20);
            this.nud_step_numberOfSteps.TabIndex = 8;
            this.nud_step_numberOfSteps.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // grpBx_continuous
            // 
            this.grpBx_continuous.Controls.Add(this.b_continuous_stop);
            this.grpBx_continuous.Controls.Add(this.b_continuous_counter);
            this.grpBx_continuous.Controls.Add(this.b_continuous_clockwise);
            this.grpBx_continuous.Controls.Add(this.radioB_continuous_counter);
            this.grpBx_continuous.Controls.Add(this.radioB_continuous_clockwise);
            this.grpBx_continuous.Location = new System.Drawing.Point(21, 138);
            this.grpBx_continuous.Name = "grpBx_continuous";
            this.grpBx_continuous.Size = new System.Drawing.Size(110, 205);
            this.grpBx_continuous.TabIndex = 41;
            this.grpBx_continuous.TabStop = false;
            // 
            // b_continuous_stop
            // 
            this.b_continuous_stop.Location = new System.Drawing.Point(6, 155);
            this.b_continuous_stop.Name = "b_continuous_stop";
            this.b_continuous_stop.Size = new System.Drawing.Size(95, 39);
            this.b_continuous_stop.TabIndex = 14;
            this.b_continuous_stop.Text = "STOP";
            this.b_continuous_stop.UseVisualStyleBackColor = true;
            this.b_continuous_stop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_continuous_counter
            // 
            this.b_continuous_counter.Location = new System.Drawing.Point(6, 110);
            this.b_continuous_counter.Name = "b_continuous_counter";
            this.b_continuous_counter.Size = new System.Drawing.Size(95, 39);
            this.b_continuous_counter.TabIndex = 13;
            this.b_continuous_counter.Text = "COUNTER CLOCKWISE";
            this.b_continuous_counter.UseVisualStyleBackColor = true;
            this.b_continuous_counter.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_continuous_clockwise
            // 
            this.b_continuous_clockwise.Location = new System.Drawing.Point(6, 65);
            this.b_continuous_clockwise.Name = "b_continuous_clockwise";
            this.b_continuous_clockwise.Size = new System.Drawing.Size(95, 39);
            this.b_continuous_clockwise.TabIndex = 12;
            this.b_continuous_clockwise.Text = "CLOCKWISE";
            this.b_continuous_clockwise.UseVisualStyleBackColor = true;
            this.b_continuous_clockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // radioB_continuous_counter
            // 
            this.radioB_continuous_counter.AutoCheck = false;
            this.radioB_continuous_counter.AutoSize = true;
            this.radioB_continuous_counter.Location = new System.Drawing.Point(7, 42);
            this.radioB_continuous_counter.Name = "radioB_continuous_counter";
            this.radioB_continuous_counter.Size = new System.Drawing.Size(78, 17);
            this.radioB_continuous_counter.TabIndex = 1;
            this.radioB_continuous_counter.Text = "COUNTER";
            this.radioB_continuous_counter.UseVisualStyleBackColor = true;
            // 
            // radioB_continuous_clockwise
            // 
            this.radioB_continuous_clockwise.AutoCheck = false;
            this.radioB_continuous_clockwise.AutoSize = true;
            this.radioB_continuous_clockwise.Checked = true;
            this.radioB_continuous_clockwise.Location = new System.Drawing.Point(7, 22);
            this.radioB_continuous_clockwise.Name = "radioB_continuous_clockwise";
            this.radioB_continuous_clockwise.Size = new System.Drawing.Size(88, 17);
            this.radioB_continuous_clockwise.TabIndex = 0;
            this.radioB_continuous_clockwise.Text = "CLOCKWISE";
            this.radioB_continuous_clockwise.UseVisualStyleBackColor = true;
            // 
            // grpBx_speed
            // 
            this.grpBx_speed.Controls.Add(this.l_speedcmInches);
            this.grpBx_speed.Controls.Add(this.radioB_speed_metersPerSec);
            this.grpBx_speed.Controls.Add(this.radioB_speedRevsPerSec);
            this.grpBx_speed.Controls.Add(this.radioB_speed_RPM);
            this.grpBx_speed.Controls.Add(this.radioB_speed_stepTime_us);
            this.grpBx_speed.Controls.Add(this.txBx_speedRadius_cm);
            this.grpBx_speed.Controls.Add(this.l_speedDistanceToDUT);
            this.grpBx_speed.Controls.Add(this.txBx_speedMetersPerSecond);
            this.grpBx_speed.Controls.Add(this.txBx_speedRevsPerSecond);
            this.grpBx_speed.Controls.Add(this.txBx_speedRPM);
            this.grpBx_speed.Controls.Add(this.txBx_speedStepTime_us);
            this.grpBx_speed.Controls.Add(this.l_speedMetersPerSecond);
            this.grpBx_speed.Controls.Add(this.l_revPersecond);
            this.grpBx_speed.Controls.Add(this.l_speedRPM);
            this.grpBx_speed.Controls.Add(this.l_step_us);
            this.grpBx_speed.Controls.Add(this.b_speed_update);
            this.grpBx_speed.Location = new System.Drawing.Point(502, 136);
            this.grpBx_speed.Name = "grpBx_speed";
            this.grpBx_speed.Size = new System.Drawing.Size(214, 207);
            this.grpBx_speed.TabIndex = 39;
            this.grpBx_speed.TabStop = false;
            this.grpBx_speed.Text = "SPEED";
            // 
            // l_speedcmInches
            // 
            this.l_speedcmInches.AutoSize = true;
            this.l_speedcmInches.Location = new System.Drawing.Point(151, 125);
            this.l_speedcmInches.Name = "l_speedcmInches";
            this.l_speedcmInches.Size = new System.Drawing.Size(33, 13);
            this.l_speedcmInches.TabIndex = 55;
            this.l_speedcmInches.Text = "7.87\"";
            // 
            // radioB_speed_metersPerSec
            // 
            this.radioB_speed_metersPerSec.AutoSize = true;
            this.radioB_speed_metersPerSec.Checked = true;
            this.radioB_speed_metersPerSec.Location = new System.Drawing.Point(190, 100);
            this.radioB_speed_metersPerSec.Name = "radioB_speed_metersPerSec";
            this.radioB_speed_metersPerSec.Size = new System.Drawing.Size(14, 13);
            this.radioB_speed_metersPerSec.TabIndex = 54;
            this.radioB_speed_metersPerSec.TabStop = true;
            this.radioB_speed_metersPerSec.UseVisualStyleBackColor = true;
            // 
            // radioB_speedRevsPerSec
            // 
            this.radioB_speedRevsPerSec.AutoSize = true;
            this.radioB_speedRevsPerSec.Location = new System.Drawing.Point(190, 77);
            this.radioB_speedRevsPerSec.Name = "radioB_speedRevsPerSec";
            this.radioB_speedRevsPerSec.Size = new System.Drawing.Size(14, 13);
            this.radioB_speedRevsPerSec.TabIndex = 53;
            this.radioB_speedRevsPerSec.UseVisualStyleBackColor = true;
            // 
            // radioB_speed_RPM
            // 
            this.radioB_speed_RPM.AutoSize = true;
            this.radioB_speed_RPM.Location = new System.Drawing.Point(190, 52);
            this.radioB_speed_RPM.Name = "radioB_speed_RPM";
            this.radioB_speed_RPM.Size = new System.Drawing.Size(14, 13);
            this.radioB_speed_RPM.TabIndex = 52;
            this.radioB_speed_RPM.UseVisualStyleBackColor = true;
            // 
            // radioB_speed_stepTime_us
            // 
            this.radioB_speed_stepTime_us.AutoSize = true;
            this.radioB_speed_stepTime_us.Location = new System.Drawing.Point(190, 24);
            this.radioB_speed_stepTime_us.Name = "radioB_speed_stepTime_us";
            this.radioB_speed_stepTime_us.Size = new System.Drawing.Size(14, 13);
            this.radioB_speed_stepTime_us.TabIndex = 51;
            this.radioB_speed_stepTime_us.UseVisualStyleBackColor = true;
            // 
            // txBx_speedRadius_cm
            // 
            this.txBx_speedRadius_cm.Location = new System.Drawing.Point(99, 122);
            this.txBx_speedRadius_cm.Name = "txBx_speedRadius_cm";
            this.txBx_speedRadius_cm.Size = new System.Drawing.Size(43, 20);
            this.txBx_speedRadius_cm.TabIndex = 50;
            this.txBx_speedRadius_cm.Text = "20";
            this.txBx_speedRadius_cm.TextChanged += new System.EventHandler(this.txBx_speedRadius_cm_TextChanged);
            this.txBx_speedRadius_cm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EventHandler_textBox_mouseUp);
            // 
            // l_speedDistanceToDUT
            // 
            this.l_speedDistanceToDUT.AutoSize = true;
            this.l_speedDistanceToDUT.Location = new System.Drawing.Point(24, 125);
            this.l_speedDistanceToDUT.Name = "l_speedDistanceToDUT";
            this.l_speedDistanceToDUT.Size = new System.Drawing.Size(74, 13);
            this.l_speedDistanceToDUT.TabIndex = 49;
            this.l_speedDistanceToDUT.Text = "RADIUS (cm):";
            // 
            // txBx_speedMetersPerSecond
            // 
            this.txBx_speedMetersPerSecond.Location = new System.Drawing.Point(99, 97);
            this.txBx_speedMetersPerSecond.Name = "txBx_speedMetersPerSecond";
            this.txBx_speedMetersPerSecond.Size = new System.Drawing.Size(85, 20);
            this.txBx_speedMetersPerSecond.TabIndex = 48;
            this.txBx_speedMetersPerSecond.Text = "1.0472";
            this.txBx_speedMetersPerSecond.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EventHandler_textBox_mouseUp);
            // 
            // txBx_speedRevsPerSecond
            // 
            this.txBx_speedRevsPerSecond.Location = new System.Drawing.Point(99, 70);
            this.txBx_speedRevsPerSecond.Name = "txBx_speedRevsPerSecond";
            this.txBx_speedRevsPerSecond.Size = new System.Drawing.Size(85, 20);
            this.txBx_speedRevsPerSecond.TabIndex = 47;
            this.txBx_speedRevsPerSecond.Text = "0.8333";
            this.txBx_speedRevsPerSecond.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EventHandler_textBox_mouseUp);
            // 
            // txBx_speedRPM
            // 
            this.txBx_speedRPM.Location = new System.Drawing.Point(99, 45);
            this.txBx_speedRPM.Name = "txBx_speedRPM";
            this.txBx_speedRPM.Size = new System.Drawing.Size(85, 20);
            this.txBx_speedRPM.TabIndex = 46;
            this.txBx_speedRPM.Text = "0.0139";
            this.txBx_speedRPM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EventHandler_textBox_mouseUp);
            // 
            // txBx_speedStepTime_us
            // 
            this.txBx_speedStepTime_us.Location = new System.Drawing.Point(99, 18);
            this.txBx_speedStepTime_us.Name = "txBx_speedStepTime_us";
            this.txBx_speedStepTime_us.Size = new System.Drawing.Size(85, 20);
            this.txBx_speedStepTime_us.TabIndex = 45;
            this.txBx_speedStepTime_us.Text = "3000";
            this.txBx_speedStepTime_us.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EventHandler_textBox_mouseUp);
            // 
            // l_speedMetersPerSecond
            // 
            this.l_speedMetersPerSecond.AutoSize = true;
            this.l_speedMetersPerSecond.Location = new System.Drawing.Point(59, 100);
            this.l_speedMetersPerSecond.Name = "l_speedMetersPerSecond";
            this.l_speedMetersPerSecond.Size = new System.Drawing.Size(25, 13);
            this.l_speedMetersPerSecond.TabIndex = 44;
            this.l_speedMetersPerSecond.Text = "m/s";
            // 
            // l_revPersecond
            // 
            this.l_revPersecond.AutoSize = true;
            this.l_revPersecond.Location = new System.Drawing.Point(35, 73);
            this.l_revPersecond.Name = "l_revPersecond";
            this.l_revPersecond.Size = new System.Drawing.Size(58, 13);
            this.l_revPersecond.TabIndex = 42;
            this.l_revPersecond.Text = "REV/SEC:";
            // 
            // l_speedRPM
            // 
            this.l_speedRPM.AutoSize = true;
            this.l_speedRPM.Location = new System.Drawing.Point(59, 48);
            this.l_speedRPM.Name = "l_speedRPM";
            this.l_speedRPM.Size = new System.Drawing.Size(34, 13);
            this.l_speedRPM.TabIndex = 40;
            this.l_speedRPM.Text = "RPM:";
            // 
            // l_step_us
            // 
            this.l_step_us.AutoSize = true;
            this.l_step_us.Location = new System.Drawing.Point(6, 19);
            this.l_step_us.Name = "l_step_us";
            this.l_step_us.Size = new System.Drawing.Size(87, 13);
            this.l_step_us.TabIndex = 38;
            this.l_step_us.Text = "STEP TIME (us):";
            // 
            // b_speed_update
            // 
            this.b_speed_update.Location = new System.Drawing.Point(62, 157);
            this.b_speed_update.Name = "b_speed_update";
            this.b_speed_update.Size = new System.Drawing.Size(109, 44);
            this.b_speed_update.TabIndex = 40;
            this.b_speed_update.Text = "UPDATE SPEED";
            this.b_speed_update.UseVisualStyleBackColor = true;
            this.b_speed_update.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_getCurrentPosition
            // 
            this.b_getCurrentPosition.Location = new System.Drawing.Point(513, 51);
            this.b_getCurrentPosition.Name = "b_getCurrentPosition";
            this.b_getCurrentPosition.Size = new System.Drawing.Size(93, 39);
            this.b_getCurrentPosition.TabIndex = 38;
            this.b_getCurrentPosition.TabStop = false;
            this.b_getCurrentPosition.Text = "GET CURRENT POSITION";
            this.b_getCurrentPosition.UseVisualStyleBackColor = true;
            this.b_getCurrentPosition.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_currentMotorPosition
            // 
            this.l_currentMotorPosition.AutoSize = true;
            this.l_currentMotorPosition.Location = new System.Drawing.Point(27, 75);
            this.l_currentMotorPosition.Name = "l_currentMotorPosition";
            this.l_currentMotorPosition.Size = new System.Drawing.Size(61, 13);
            this.l_currentMotorPosition.TabIndex = 37;
            this.l_currentMotorPosition.Text = "POSITION:";
            // 
            // txtBx_currentPosition
            // 
            this.txtBx_currentPosition.Location = new System.Drawing.Point(93, 72);
            this.txtBx_currentPosition.Name = "txtBx_currentPosition";
            this.txtBx_currentPosition.Size = new System.Drawing.Size(46, 20);
            this.txtBx_currentPosition.TabIndex = 36;
            this.txtBx_currentPosition.Text = "UNKNOWN";
            // 
            // b_goToZero
            // 
            this.b_goToZero.Location = new System.Drawing.Point(414, 3);
            this.b_goToZero.Name = "b_goToZero";
            this.b_goToZero.Size = new System.Drawing.Size(93, 39);
            this.b_goToZero.TabIndex = 22;
            this.b_goToZero.Text = "GO TO ZERO";
            this.b_goToZero.UseVisualStyleBackColor = true;
            this.b_goToZero.Click += new System.EventHandler(this.b_eventHandler);

            //
            //      TEST TAB
            //
            this.tabTest.Controls.Add(this.label5);
            this.tabTest.Controls.Add(this.panel2);
            this.tabTest.Controls.Add(this.b_testReturnToWormHome);
            this.tabTest.Controls.Add(this.b_testReadCurrentWormPosition);
            this.tabTest.Controls.Add(this.l_testCurrentPosition);
            this.tabTest.Controls.Add(this.textBox1);
            this.tabTest.Controls.Add(this.label4);
            this.tabTest.Controls.Add(this.txBx_testAdditionalWiperOffTime_s);
            this.tabTest.Controls.Add(this.b_testDeEnergizeMotors);
            this.tabTest.Controls.Add(this.b_testInitAll);
            this.tabTest.Controls.Add(this.panel1);
            this.tabTest.Controls.Add(this.chkBx_motorRunsClockwise);
            this.tabTest.Controls.Add(this.b_testStop);
            this.tabTest.Controls.Add(this.label3);
            this.tabTest.Controls.Add(this.txBx_test_timePerEachLoop_s);
            this.tabTest.Controls.Add(this.l_testStatusShow);
            this.tabTest.Controls.Add(this.l_test_amountDone);
            this.tabTest.Controls.Add(this.label2);
            this.tabTest.Controls.Add(this.txBx_TestNumDistances);
            this.tabTest.Controls.Add(this.label1);
            this.tabTest.Controls.Add(this.txBx_TestStepDistance);
            this.tabTest.Controls.Add(this.b_testStartTest);
            this.tabTest.Location = new System.Drawing.Point(4, 22);
            this.tabTest.Name = "tabTest";
            this.tabTest.Size = new System.Drawing.Size(850, 358);
            this.tabTest.TabIndex = 7;
            this.tabTest.Text = "TEST";
            this.tabTest.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 328);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 64;
            this.label5.Text = "0.0 m/s";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txBx_TestTare);
            this.panel2.Controls.Add(this.b_test_150mm);
            this.panel2.Controls.Add(this.b_test_140mm);
            this.panel2.Controls.Add(this.b_test_130mm);
            this.panel2.Controls.Add(this.b_test_120mm);
            this.panel2.Controls.Add(this.b_test_110mm);
            this.panel2.Controls.Add(this.b_test_100mm);
            this.panel2.Controls.Add(this.b_test_90mm);
            this.panel2.Controls.Add(this.b_test_80mm);
            this.panel2.Controls.Add(this.b_test_70mm);
            this.panel2.Controls.Add(this.b_test_60mm);
            this.panel2.Controls.Add(this.b_test_50mm);
            this.panel2.Controls.Add(this.b_test_40mm);
            this.panel2.Controls.Add(this.b_test_30mm);
            this.panel2.Controls.Add(this.b_test_20mm);
            this.panel2.Controls.Add(this.b_test_10mm);
            this.panel2.Location = new System.Drawing.Point(20, 144);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(175, 197);
            this.panel2.TabIndex = 138;
            // 
            // txBx_TestTare
            // 
            this.txBx_TestTare.Location = new System.Drawing.Point(123, 174);
            this.txBx_TestTare.Name = "txBx_TestTare";
            this.txBx_TestTare.Size = new System.Drawing.Size(46, 20);
            this.txBx_TestTare.TabIndex = 146;
            this.txBx_TestTare.Text = "91000";
            // 
            // b_test_150mm
            // 
            this.b_test_150mm.Location = new System.Drawing.Point(115, 142);
            this.b_test_150mm.Name = "b_test_150mm";
            this.b_test_150mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_150mm.TabIndex = 78;
            this.b_test_150mm.Text = "150mm";
            this.b_test_150mm.UseVisualStyleBackColor = true;
            this.b_test_150mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_140mm
            // 
            this.b_test_140mm.Location = new System.Drawing.Point(59, 142);
            this.b_test_140mm.Name = "b_test_140mm";
            this.b_test_140mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_140mm.TabIndex = 77;
            this.b_test_140mm.Text = "140mm";
            this.b_test_140mm.UseVisualStyleBackColor = true;
            this.b_test_140mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_130mm
            // 
            this.b_test_130mm.Location = new System.Drawing.Point(3, 142);
            this.b_test_130mm.Name = "b_test_130mm";
            this.b_test_130mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_130mm.TabIndex = 76;
            this.b_test_130mm.Text = "130mm";
            this.b_test_130mm.UseVisualStyleBackColor = true;
            this.b_test_130mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_120mm
            // 
            this.b_test_120mm.Location = new System.Drawing.Point(115, 110);
            this.b_test_120mm.Name = "b_test_120mm";
            this.b_test_120mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_120mm.TabIndex = 75;
            this.b_test_120mm.Text = "120mm";
            this.b_test_120mm.UseVisualStyleBackColor = true;
            this.b_test_120mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_110mm
            // 
            this.b_test_110mm.Location = new System.Drawing.Point(59, 110);
            this.b_test_110mm.Name = "b_test_110mm";
            this.b_test_110mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_110mm.TabIndex = 74;
            this.b_test_110mm.Text = "110mm";
            this.b_test_110mm.UseVisualStyleBackColor = true;
            this.b_test_110mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_100mm
            // 
            this.b_test_100mm.Location = new System.Drawing.Point(3, 110);
            this.b_test_100mm.Name = "b_test_100mm";
            this.b_test_100mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_100mm.TabIndex = 73;
            this.b_test_100mm.Text = "100mm";
            this.b_test_100mm.UseVisualStyleBackColor = true;
            this.b_test_100mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_90mm
            // 
            this.b_test_90mm.Location = new System.Drawing.Point(115, 76);
            this.b_test_90mm.Name = "b_test_90mm";
            this.b_test_90mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_90mm.TabIndex = 72;
            this.b_test_90mm.Text = "90mm";
            this.b_test_90mm.UseVisualStyleBackColor = true;
            this.b_test_90mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_80mm
            // 
            this.b_test_80mm.Cursor = System.Windows.Forms.Cursors.Default;
            this.b_test_80mm.Location = new System.Drawing.Point(59, 76);
            this.b_test_80mm.Name = "b_test_80mm";
            this.b_test_80mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_80mm.TabIndex = 71;
            this.b_test_80mm.Text = "80mm";
            this.b_test_80mm.UseVisualStyleBackColor = true;
            this.b_test_80mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_70mm
            // 
            this.b_test_70mm.Location = new System.Drawing.Point(3, 76);
            this.b_test_70mm.Name = "b_test_70mm";
            this.b_test_70mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_70mm.TabIndex = 70;
            this.b_test_70mm.Text = "70mm";
            this.b_test_70mm.UseVisualStyleBackColor = true;
            this.b_test_70mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_60mm
            // 
            this.b_test_60mm.Location = new System.Drawing.Point(115, 42);
            this.b_test_60mm.Name = "b_test_60mm";
            this.b_test_60mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_60mm.TabIndex = 69;
            this.b_test_60mm.Text = "60mm";
            this.b_test_60mm.UseVisualStyleBackColor = true;
            this.b_test_60mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_50mm
            // 
            this.b_test_50mm.Location = new System.Drawing.Point(59, 42);
            this.b_test_50mm.Name = "b_test_50mm";
            this.b_test_50mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_50mm.TabIndex = 68;
            this.b_test_50mm.Text = "50mm";
            this.b_test_50mm.UseVisualStyleBackColor = true;
            this.b_test_50mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_40mm
            // 
            this.b_test_40mm.Location = new System.Drawing.Point(3, 42);
            this.b_test_40mm.Name = "b_test_40mm";
            this.b_test_40mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_40mm.TabIndex = 67;
            this.b_test_40mm.Text = "40mm";
            this.b_test_40mm.UseVisualStyleBackColor = true;
            this.b_test_40mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_30mm
            // 
            this.b_test_30mm.Location = new System.Drawing.Point(115, 8);
            this.b_test_30mm.Name = "b_test_30mm";
            this.b_test_30mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_30mm.TabIndex = 66;
            this.b_test_30mm.Text = "30mm";
            this.b_test_30mm.UseVisualStyleBackColor = true;
            this.b_test_30mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_20mm
            // 
            this.b_test_20mm.Cursor = System.Windows.Forms.Cursors.Default;
            this.b_test_20mm.Location = new System.Drawing.Point(59, 8);
            this.b_test_20mm.Name = "b_test_20mm";
            this.b_test_20mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_20mm.TabIndex = 65;
            this.b_test_20mm.Text = "20mm";
            this.b_test_20mm.UseVisualStyleBackColor = true;
            this.b_test_20mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_10mm
            // 
            this.b_test_10mm.Location = new System.Drawing.Point(3, 8);
            this.b_test_10mm.Name = "b_test_10mm";
            this.b_test_10mm.Size = new System.Drawing.Size(50, 28);
            this.b_test_10mm.TabIndex = 64;
            this.b_test_10mm.Text = "10mm";
            this.b_test_10mm.UseVisualStyleBackColor = true;
            this.b_test_10mm.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_testReturnToWormHome
            // 
            this.b_testReturnToWormHome.Location = new System.Drawing.Point(526, 74);
            this.b_testReturnToWormHome.Name = "b_testReturnToWormHome";
            this.b_testReturnToWormHome.Size = new System.Drawing.Size(95, 47);
            this.b_testReturnToWormHome.TabIndex = 145;
            this.b_testReturnToWormHome.Text = "RETURN TO HOME POSITION";
            this.b_testReturnToWormHome.UseVisualStyleBackColor = true;
            this.b_testReturnToWormHome.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_testReadCurrentWormPosition
            // 
            this.b_testReadCurrentWormPosition.Location = new System.Drawing.Point(526, 29);
            this.b_testReadCurrentWormPosition.Name = "b_testReadCurrentWormPosition";
            this.b_testReadCurrentWormPosition.Size = new System.Drawing.Size(95, 39);
            this.b_testReadCurrentWormPosition.TabIndex = 144;
            this.b_testReadCurrentWormPosition.Text = "SET HOME POSITION";
            this.b_testReadCurrentWormPosition.UseVisualStyleBackColor = true;
        }
        #endregion
    }
}
