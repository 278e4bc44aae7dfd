namespace DigitalLightSensor
{
   
    public partial class cStepperMotor : System.Windows.Forms.Form
    {


        private void InitializeComponentPart2()
        {
            panel_worm.Controls.Add(this.l_worm_stepsPERmm);
            panel_worm.Controls.Add(this.groupBox1);
            panel_worm.Controls.Add(this.b_worm_runToLowerLimit);
            panel_worm.Controls.Add(this.b_worm_runToUpperLimit);
            panel_worm.Controls.Add(this.txBx_worm_TotalNumberOfStepsInSlide);
            panel_worm.Controls.Add(this.b_worm_findTotalLength);
            panel_worm.Controls.Add(this.l_wormSteps3);
            panel_worm.Controls.Add(this.grpBx_GS1_wormSettings);
            panel_worm.Controls.Add(this.grpBx_GS1_distance);
            panel_worm.Location = new System.Drawing.Point(3, 3);
            panel_worm.Name = "panel_worm";
            panel_worm.Size = new System.Drawing.Size(716, 352);
            panel_worm.TabIndex = 0;

            grpBx_GS1_motorSelect.Controls.Add(this.radioB_original);
            grpBx_GS1_motorSelect.Controls.Add(this.txBx_rotation_Time_s);
            grpBx_GS1_motorSelect.Controls.Add(this.txBx_wiper_Time_s);
            grpBx_GS1_motorSelect.Controls.Add(this.txBx_worm_Time_s);
            grpBx_GS1_motorSelect.Controls.Add(this.radioB_rotation);
            grpBx_GS1_motorSelect.Controls.Add(this.radioB_wiper);
            grpBx_GS1_motorSelect.Controls.Add(this.radioB_worm);
            grpBx_GS1_motorSelect.Location = new System.Drawing.Point(532, 228);
            grpBx_GS1_motorSelect.Name = "grpBx_GS1_motorSelect";
            grpBx_GS1_motorSelect.Size = new System.Drawing.Size(169, 110);
            grpBx_GS1_motorSelect.TabIndex = 108;
            grpBx_GS1_motorSelect.TabStop = false;
            grpBx_GS1_motorSelect.Text = "Motor Select";
            // 
            // radioB_ORIGINAL
            // 
            this.radioB_original.AutoSize = true;
            this.radioB_original.Location = new System.Drawing.Point(6, 19);
            this.radioB_original.Name = "radioB_original";
            this.radioB_original.Size = new System.Drawing.Size(138, 17);
            this.radioB_original.TabIndex = 115;
            this.radioB_original.Text = "FROM SETTINGS BOX";
            this.radioB_original.UseVisualStyleBackColor = true;
            this.radioB_original.CheckedChanged += new System.EventHandler(this.radioB_worm_CheckedChanged);
            // 
            // txBx_rotation_Time_s
            // 
            this.txBx_rotation_Time_s.Location = new System.Drawing.Point(91, 83);
            this.txBx_rotation_Time_s.Name = "txBx_rotation_Time_s";
            this.txBx_rotation_Time_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_rotation_Time_s.TabIndex = 114;
            this.txBx_rotation_Time_s.Text = "0.0009";
            //
            // txBx_wiper_Time_s
            //
            this.txBx_wiper_Time_s.Location = new System.Drawing.Point(91, 61);
            this.txBx_wiper_Time_s.Name = "txBx_wiper_Time_s";
            this.txBx_wiper_Time_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_wiper_Time_s.TabIndex = 113;
            this.txBx_wiper_Time_s.Text = "0.0009";
            //
            // txBx_worm_Time_s
            //
            this.txBx_worm_Time_s.Location = new System.Drawing.Point(91, 38);
            this.txBx_worm_Time_s.Name = "txBx_worm_Time_s";
            this.txBx_worm_Time_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_Time_s.TabIndex = 112;
            this.txBx_worm_Time_s.Text = "0.0009";
            // 
            // radioB_rotation
            // 
            this.radioB_rotation.AutoSize = true;
            this.radioB_rotation.Location = new System.Drawing.Point(7, 81);
            this.radioB_rotation.Name = "radioB_rotation";
            this.radioB_rotation.Size = new System.Drawing.Size(81, 17);
            this.radioB_rotation.TabIndex = 2;
            this.radioB_rotation.Text = "ROTATION";
            this.radioB_rotation.UseVisualStyleBackColor = true;
            this.radioB_rotation.CheckedChanged += new System.EventHandler(this.radioB_worm_CheckedChanged);
            // 
            // radioB_wiper
            // 
            this.radioB_wiper.AutoSize = true;
            this.radioB_wiper.Checked = true;
            this.radioB_wiper.Location = new System.Drawing.Point(7, 64);
            this.radioB_wiper.Name = "radioB_wiper";
            this.radioB_wiper.Size = new System.Drawing.Size(61, 17);
            this.radioB_wiper.TabIndex = 1;
            this.radioB_wiper.TabStop = true;
            this.radioB_wiper.Text = "WIPER";
            this.radioB_wiper.UseVisualStyleBackColor = true;
            this.radioB_wiper.CheckedChanged += new System.EventHandler(this.radioB_worm_CheckedChanged);
            // 
            // radioB_worm
            // 
            this.radioB_worm.AutoSize = true;
            this.radioB_worm.Location = new System.Drawing.Point(7, 43);
            this.radioB_worm.Name = "radioB_worm";
            this.radioB_worm.Size = new System.Drawing.Size(61, 17);
            this.radioB_worm.TabIndex = 0;
            this.radioB_worm.Text = "WORM";
            this.radioB_worm.UseVisualStyleBackColor = true;
            this.radioB_worm.CheckedChanged += new System.EventHandler(this.radioB_worm_CheckedChanged);
            // 
            // b_worm_refreshScreen
            // 
            this.b_worm_refreshScreen.Location = new System.Drawing.Point(150, 269);
            this.b_worm_refreshScreen.Name = "b_worm_refreshScreen";
            this.b_worm_refreshScreen.Size = new System.Drawing.Size(97, 45);
            this.b_worm_refreshScreen.TabIndex = 107;
            this.b_worm_refreshScreen.Text = "REFRESH DISPLAY";
            this.b_worm_refreshScreen.UseVisualStyleBackColor = true;
            this.b_worm_refreshScreen.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_worm_stop
            // 
            this.b_worm_stop.Location = new System.Drawing.Point(150, 218);
            this.b_worm_stop.Name = "b_worm_stop";
            this.b_worm_stop.Size = new System.Drawing.Size(97, 45);
            this.b_worm_stop.TabIndex = 106;
            this.b_worm_stop.Text = " STOP";
            this.b_worm_stop.UseVisualStyleBackColor = true;
            this.b_worm_stop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_wormSlideModel
            // 
            this.grpBx_wormSlideModel.Controls.Add(this.txBx_worm_slideLength_mm);
            this.grpBx_wormSlideModel.Controls.Add(this.l_worm_slideLeng);
            this.grpBx_wormSlideModel.Controls.Add(this.radioB_worm_greg);
            this.grpBx_wormSlideModel.Controls.Add(this.radioB_worm_sean);
            this.grpBx_wormSlideModel.Controls.Add(this.b_worm_Init);
            this.grpBx_wormSlideModel.Location = new System.Drawing.Point(6, 7);
            this.grpBx_wormSlideModel.Name = "grpBx_wormSlideModel";
            this.grpBx_wormSlideModel.Size = new System.Drawing.Size(128, 180);
            this.grpBx_wormSlideModel.TabIndex = 105;
            this.grpBx_wormSlideModel.TabStop = false;
            this.grpBx_wormSlideModel.Text = "SLIDE MODEL";
            // 
            // txBx_worm_slideLength_mm
            // 
            this.txBx_worm_slideLength_mm.Location = new System.Drawing.Point(10, 151);
            this.txBx_worm_slideLength_mm.Name = "txBx_worm_slideLength_mm";
            this.txBx_worm_slideLength_mm.Size = new System.Drawing.Size(57, 20);
            this.txBx_worm_slideLength_mm.TabIndex = 103;
            this.txBx_worm_slideLength_mm.Text = "223.655";
            // 
            // l_worm_slideLeng
            // 
            this.l_worm_slideLeng.AutoSize = true;
            this.l_worm_slideLeng.Location = new System.Drawing.Point(3, 135);
            this.l_worm_slideLeng.Name = "l_worm_slideLeng";
            this.l_worm_slideLeng.Size = new System.Drawing.Size(113, 13);
            this.l_worm_slideLeng.TabIndex = 107;
            this.l_worm_slideLeng.Text = "SLIDE LENGTH (mm):";
            // 
            // radioB_worm_greg
            // 
            this.radioB_worm_greg.AutoCheck = false;
            this.radioB_worm_greg.AutoSize = true;
            this.radioB_worm_greg.Location = new System.Drawing.Point(13, 41);
            this.radioB_worm_greg.Name = "radioB_worm_greg";
            this.radioB_worm_greg.Size = new System.Drawing.Size(56, 17);
            this.radioB_worm_greg.TabIndex = 106;
            this.radioB_worm_greg.Text = "KARL";
            this.radioB_worm_greg.UseVisualStyleBackColor = true;
            // 
            // radioB_worm_sean
            // 
            this.radioB_worm_sean.AutoCheck = false;
            this.radioB_worm_sean.AutoSize = true;
            this.radioB_worm_sean.Checked = true;
            this.radioB_worm_sean.Location = new System.Drawing.Point(13, 19);
            this.radioB_worm_sean.Name = "radioB_worm_sean";
            this.radioB_worm_sean.Size = new System.Drawing.Size(54, 17);
            this.radioB_worm_sean.TabIndex = 105;
            this.radioB_worm_sean.Text = "OWEN";
            this.radioB_worm_sean.UseVisualStyleBackColor = true;
            // 
            // b_worm_Init
            // 
            this.b_worm_Init.Location = new System.Drawing.Point(11, 75);
            this.b_worm_Init.Name = "b_worm_Init";
            this.b_worm_Init.Size = new System.Drawing.Size(93, 40);
            this.b_worm_Init.TabIndex = 55;
            this.b_worm_Init.Text = "INITIALIZE";
            this.b_worm_Init.UseVisualStyleBackColor = true;
            this.b_worm_Init.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_worm_stepsPERmm
            // 
            this.l_worm_stepsPERmm.AutoSize = true;
            this.l_worm_stepsPERmm.Location = new System.Drawing.Point(147, 87);
            this.l_worm_stepsPERmm.Name = "l_worm_stepsPERmm";
            this.l_worm_stepsPERmm.Size = new System.Drawing.Size(87, 13);
            this.l_worm_stepsPERmm.TabIndex = 104;
            this.l_worm_stepsPERmm.Text = "STEPS/mm: 400";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_worm_movingShow);
            this.groupBox1.Controls.Add(this.l_worm_tareShow);
            this.groupBox1.Controls.Add(this.l_worm_InitializedShow);
            this.groupBox1.Controls.Add(this.txBx_worm_currentPosition_mm);
            this.groupBox1.Controls.Add(this.l_worm_steps);
            this.groupBox1.Controls.Add(this.l_worm_mm);
            this.groupBox1.Controls.Add(this.txBx_worm_currentPositionSteps);
            this.groupBox1.Location = new System.Drawing.Point(3, 209);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 131);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CURRENT POSITION";
            // 
            // l_worm_movingShow
            // 
            this.l_worm_movingShow.AutoSize = true;
            this.l_worm_movingShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.l_worm_movingShow.Location = new System.Drawing.Point(8, 102);
            this.l_worm_movingShow.Name = "l_worm_movingShow";
            this.l_worm_movingShow.Size = new System.Drawing.Size(92, 13);
            this.l_worm_movingShow.TabIndex = 105;
            this.l_worm_movingShow.Text = "**NOT MOVING**";
            // 
            // l_worm_tareShow
            // 
            this.l_worm_tareShow.AutoSize = true;
            this.l_worm_tareShow.ForeColor = System.Drawing.Color.Blue;
            this.l_worm_tareShow.Location = new System.Drawing.Point(6, 84);
            this.l_worm_tareShow.Name = "l_worm_tareShow";
            this.l_worm_tareShow.Size = new System.Drawing.Size(98, 13);
            this.l_worm_tareShow.TabIndex = 104;
            this.l_worm_tareShow.Text = "*TARE @ STEP 0*";
            // 
            // l_worm_InitializedShow
            // 
            this.l_worm_InitializedShow.AutoSize = true;
            this.l_worm_InitializedShow.ForeColor = System.Drawing.Color.Red;
            this.l_worm_InitializedShow.Location = new System.Drawing.Point(8, 66);
            this.l_worm_InitializedShow.Name = "l_worm_InitializedShow";
            this.l_worm_InitializedShow.Size = new System.Drawing.Size(101, 13);
            this.l_worm_InitializedShow.TabIndex = 103;
            this.l_worm_InitializedShow.Text = "**UNINITIALIZED**";
            // 
            // txBx_worm_currentPosition_mm
            // 
            this.txBx_worm_currentPosition_mm.Location = new System.Drawing.Point(65, 40);
            this.txBx_worm_currentPosition_mm.Name = "txBx_worm_currentPosition_mm";
            this.txBx_worm_currentPosition_mm.Size = new System.Drawing.Size(44, 20);
            this.txBx_worm_currentPosition_mm.TabIndex = 98;
            this.txBx_worm_currentPosition_mm.Text = "250.115";
            // 
            // l_worm_steps
            // 
            this.l_worm_steps.AutoSize = true;
            this.l_worm_steps.Location = new System.Drawing.Point(8, 19);
            this.l_worm_steps.Name = "l_worm_steps";
            this.l_worm_steps.Size = new System.Drawing.Size(51, 13);
            this.l_worm_steps.TabIndex = 102;
            this.l_worm_steps.Text = "(STEPS):";
            // 
            // l_worm_mm
            // 
            this.l_worm_mm.AutoSize = true;
            this.l_worm_mm.Location = new System.Drawing.Point(27, 43);
            this.l_worm_mm.Name = "l_worm_mm";
            this.l_worm_mm.Size = new System.Drawing.Size(32, 13);
            this.l_worm_mm.TabIndex = 99;
            this.l_worm_mm.Text = "(mm):";
            // 
            // txBx_worm_currentPositionSteps
            // 
            this.txBx_worm_currentPositionSteps.Location = new System.Drawing.Point(65, 16);
            this.txBx_worm_currentPositionSteps.Name = "txBx_worm_currentPositionSteps";
            this.txBx_worm_currentPositionSteps.Size = new System.Drawing.Size(44, 20);
            this.txBx_worm_currentPositionSteps.TabIndex = 101;
            this.txBx_worm_currentPositionSteps.Text = "89462";
            // 
            // b_worm_runToLowerLimit
            // 
            this.b_worm_runToLowerLimit.Location = new System.Drawing.Point(150, 167);
            this.b_worm_runToLowerLimit.Name = "b_worm_runToLowerLimit";
            this.b_worm_runToLowerLimit.Size = new System.Drawing.Size(97, 45);
            this.b_worm_runToLowerLimit.TabIndex = 100;
            this.b_worm_runToLowerLimit.Text = "RUN TO LOWER LIMIT";
            this.b_worm_runToLowerLimit.UseVisualStyleBackColor = true;
            this.b_worm_runToLowerLimit.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_worm_runToUpperLimit
            // 
            this.b_worm_runToUpperLimit.Location = new System.Drawing.Point(149, 116);
            this.b_worm_runToUpperLimit.Name = "b_worm_runToUpperLimit";
            this.b_worm_runToUpperLimit.Size = new System.Drawing.Size(97, 45);
            this.b_worm_runToUpperLimit.TabIndex = 98;
            this.b_worm_runToUpperLimit.Text = "RUN TO UPPER LIMIT";
            this.b_worm_runToUpperLimit.UseVisualStyleBackColor = true;
            this.b_worm_runToUpperLimit.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txBx_worm_TotalNumberOfStepsInSlide
            // 
            this.txBx_worm_TotalNumberOfStepsInSlide.Location = new System.Drawing.Point(202, 65);
            this.txBx_worm_TotalNumberOfStepsInSlide.Name = "txBx_worm_TotalNumberOfStepsInSlide";
            this.txBx_worm_TotalNumberOfStepsInSlide.Size = new System.Drawing.Size(44, 20);
            this.txBx_worm_TotalNumberOfStepsInSlide.TabIndex = 98;
            this.txBx_worm_TotalNumberOfStepsInSlide.Text = "90085";
            // 
            // b_worm_findTotalLength
            // 
            this.b_worm_findTotalLength.Location = new System.Drawing.Point(146, 13);
            this.b_worm_findTotalLength.Name = "b_worm_findTotalLength";
            this.b_worm_findTotalLength.Size = new System.Drawing.Size(101, 49);
            this.b_worm_findTotalLength.TabIndex = 99;
            this.b_worm_findTotalLength.Text = "FIND TOTAL SLIDE LENGTH";
            this.b_worm_findTotalLength.UseVisualStyleBackColor = true;
            this.b_worm_findTotalLength.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_wormSteps3
            // 
            this.l_wormSteps3.AutoSize = true;
            this.l_wormSteps3.Location = new System.Drawing.Point(146, 65);
            this.l_wormSteps3.Name = "l_wormSteps3";
            this.l_wormSteps3.Size = new System.Drawing.Size(51, 13);
            this.l_wormSteps3.TabIndex = 99;
            this.l_wormSteps3.Text = "(STEPS):";
            // 
            // grpBx_GS1_wormSettings
            // 
            this.grpBx_GS1_wormSettings.Controls.Add(this.txBx_worm_timeOutAfter_s);
            this.grpBx_GS1_wormSettings.Controls.Add(this.l_worm_waitBeforeTImeout);
            this.grpBx_GS1_wormSettings.Controls.Add(this.txBx_worm_numStartSteps);
            this.grpBx_GS1_wormSettings.Controls.Add(this.l_worm_startSteps);
            this.grpBx_GS1_wormSettings.Controls.Add(this.chkBx_worm_monitor);
            this.grpBx_GS1_wormSettings.Controls.Add(this.txBx_worm_startStepTime_s);
            this.grpBx_GS1_wormSettings.Controls.Add(this.l_worm_startTime);
            this.grpBx_GS1_wormSettings.Controls.Add(this.txBx_worm_SleepAfterTime);
            this.grpBx_GS1_wormSettings.Controls.Add(this.l_worm_sleepAfter);
            this.grpBx_GS1_wormSettings.Controls.Add(this.txBx_worm_stepTime_s);
            this.grpBx_GS1_wormSettings.Controls.Add(this.l_worm_steptime);
            this.grpBx_GS1_wormSettings.Controls.Add(this.b_worm_UpdateSpeed);
            this.grpBx_GS1_wormSettings.Location = new System.Drawing.Point(523, 12);
            this.grpBx_GS1_wormSettings.Name = "grpBx_GS1_wormSettings";
            this.grpBx_GS1_wormSettings.Size = new System.Drawing.Size(190, 210);
            this.grpBx_GS1_wormSettings.TabIndex = 96;
            this.grpBx_GS1_wormSettings.TabStop = false;
            this.grpBx_GS1_wormSettings.Text = "SETTINGS";
            // 
            // txBx_worm_timeOutAfter_s
            // 
            this.txBx_worm_timeOutAfter_s.Location = new System.Drawing.Point(123, 112);
            this.txBx_worm_timeOutAfter_s.Name = "txBx_worm_timeOutAfter_s";
            this.txBx_worm_timeOutAfter_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_timeOutAfter_s.TabIndex = 111;
            this.txBx_worm_timeOutAfter_s.Text = "60";
            // 
            // l_worm_waitBeforeTImeout
            // 
            this.l_worm_waitBeforeTImeout.AutoSize = true;
            this.l_worm_waitBeforeTImeout.Location = new System.Drawing.Point(6, 113);
            this.l_worm_waitBeforeTImeout.Name = "l_worm_waitBeforeTImeout";
            this.l_worm_waitBeforeTImeout.Size = new System.Drawing.Size(111, 13);
            this.l_worm_waitBeforeTImeout.TabIndex = 110;
            this.l_worm_waitBeforeTImeout.Text = "TIMEOUT AFTER (s):";
            // 
            // txBx_worm_numStartSteps
            // 
            this.txBx_worm_numStartSteps.Location = new System.Drawing.Point(123, 65);
            this.txBx_worm_numStartSteps.Name = "txBx_worm_numStartSteps";
            this.txBx_worm_numStartSteps.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_numStartSteps.TabIndex = 109;
            this.txBx_worm_numStartSteps.Text = "25";
            // 
            // l_worm_startSteps
            // 
            this.l_worm_startSteps.AutoSize = true;
            this.l_worm_startSteps.Location = new System.Drawing.Point(6, 66);
            this.l_worm_startSteps.Name = "l_worm_startSteps";
            this.l_worm_startSteps.Size = new System.Drawing.Size(84, 13);
            this.l_worm_startSteps.TabIndex = 108;
            this.l_worm_startSteps.Text = "START STEPS:";
            // 
            // chkBx_worm_monitor
            // 
            this.chkBx_worm_monitor.AutoSize = true;
            this.chkBx_worm_monitor.Location = new System.Drawing.Point(57, 183);
            this.chkBx_worm_monitor.Name = "chkBx_worm_monitor";
            this.chkBx_worm_monitor.Size = new System.Drawing.Size(77, 17);
            this.chkBx_worm_monitor.TabIndex = 107;
            this.chkBx_worm_monitor.Text = "MONITOR";
            this.chkBx_worm_monitor.UseVisualStyleBackColor = true;
            // 
            // txBx_worm_startStepTime_s
            // 
            this.txBx_worm_startStepTime_s.Location = new System.Drawing.Point(123, 41);
            this.txBx_worm_startStepTime_s.Name = "txBx_worm_startStepTime_s";
            this.txBx_worm_startStepTime_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_startStepTime_s.TabIndex = 49;
            this.txBx_worm_startStepTime_s.Text = "0.0008";
            // 
            // l_worm_startTime
            // 
            this.l_worm_startTime.AutoSize = true;
            this.l_worm_startTime.Location = new System.Drawing.Point(6, 42);
            this.l_worm_startTime.Name = "l_worm_startTime";
            this.l_worm_startTime.Size = new System.Drawing.Size(89, 13);
            this.l_worm_startTime.TabIndex = 48;
            this.l_worm_startTime.Text = "START TIME (s):";
            // 
            // txBx_worm_SleepAfterTime
            // 
            this.txBx_worm_SleepAfterTime.Location = new System.Drawing.Point(123, 87);
            this.txBx_worm_SleepAfterTime.Name = "txBx_worm_SleepAfterTime";
            this.txBx_worm_SleepAfterTime.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_SleepAfterTime.TabIndex = 47;
            this.txBx_worm_SleepAfterTime.Text = "10000";
            // 
            // l_worm_sleepAfter
            // 
            this.l_worm_sleepAfter.AutoSize = true;
            this.l_worm_sleepAfter.Location = new System.Drawing.Point(6, 88);
            this.l_worm_sleepAfter.Name = "l_worm_sleepAfter";
            this.l_worm_sleepAfter.Size = new System.Drawing.Size(116, 13);
            this.l_worm_sleepAfter.TabIndex = 46;
            this.l_worm_sleepAfter.Text = "SLEEP AFTER (steps):";
            // 
            // txBx_worm_stepTime_s
            // 
            this.txBx_worm_stepTime_s.Location = new System.Drawing.Point(123, 18);
            this.txBx_worm_stepTime_s.Name = "txBx_worm_stepTime_s";
            this.txBx_worm_stepTime_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_worm_stepTime_s.TabIndex = 45;
            this.txBx_worm_stepTime_s.Text = "0.0009";
            // 
            // l_worm_steptime
            // 
            this.l_worm_steptime.AutoSize = true;
            this.l_worm_steptime.Location = new System.Drawing.Point(6, 19);
            this.l_worm_steptime.Name = "l_worm_steptime";
            this.l_worm_steptime.Size = new System.Drawing.Size(81, 13);
            this.l_worm_steptime.TabIndex = 38;
            this.l_worm_steptime.Text = "STEP TIME (s):";
            // 
            // b_worm_UpdateSpeed
            // 
            this.b_worm_UpdateSpeed.Location = new System.Drawing.Point(36, 154);
            this.b_worm_UpdateSpeed.Name = "b_worm_UpdateSpeed";
            this.b_worm_UpdateSpeed.Size = new System.Drawing.Size(109, 21);
            this.b_worm_UpdateSpeed.TabIndex = 40;
            this.b_worm_UpdateSpeed.Text = "UPDATE SPEED";
            this.b_worm_UpdateSpeed.UseVisualStyleBackColor = true;
            this.b_worm_UpdateSpeed.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_GS1_distance
            // 
            this.grpBx_GS1_distance.Controls.Add(this.txBx_worm_jogValue);
            this.grpBx_GS1_distance.Controls.Add(this.l_worm_No2);
            this.grpBx_GS1_distance.Controls.Add(this.l_worm_no1);
            this.grpBx_GS1_distance.Controls.Add(this.l_worm_zero_mmAtStep);
            this.grpBx_GS1_distance.Controls.Add(this.txBx_worm_zero_mmAtStep);
            this.grpBx_GS1_distance.Controls.Add(this.txBx_worm_oscPoint2);
            this.grpBx_GS1_distance.Controls.Add(this.txBx_worm_oscPoint1);
            this.grpBx_GS1_distance.Controls.Add(this.b_worm_JogUp);
            this.grpBx_GS1_distance.Controls.Add(this.b_worm_JogDown);
            this.grpBx_GS1_distance.Controls.Add(this.b_worm_oscillate);
            this.grpBx_GS1_distance.Controls.Add(this.radioB_worm_workInmm);
            this.grpBx_GS1_distance.Controls.Add(this.b_worm_tare);
            this.grpBx_GS1_distance.Controls.Add(this.b_worm_gotoPosition);
            this.grpBx_GS1_distance.Controls.Add(this.radioB_worm_workInSteps);
            this.grpBx_GS1_distance.Controls.Add(this.txBx_worm_Distance);
            this.grpBx_GS1_distance.Controls.Add(this.l_worm_steps_mm);
            this.grpBx_GS1_distance.Location = new System.Drawing.Point(253, 13);
            this.grpBx_GS1_distance.Name = "grpBx_GS1_distance";
            this.grpBx_GS1_distance.Size = new System.Drawing.Size(240, 318);
            this.grpBx_GS1_distance.TabIndex = 94;
            this.grpBx_GS1_distance.TabStop = false;
            this.grpBx_GS1_distance.Text = "DISTANCE";
            // 
            // txBx_worm_jogValue
            // 
            this.txBx_worm_jogValue.Location = new System.Drawing.Point(120, 143);
            this.txBx_worm_jogValue.Name = "txBx_worm_jogValue";
            this.txBx_worm_jogValue.Size = new System.Drawing.Size(57, 20);
            this.txBx_worm_jogValue.TabIndex = 103;
            this.txBx_worm_jogValue.Text = "4000";
            // 
            // l_worm_No2
            // 
            this.l_worm_No2.AutoSize = true;
            this.l_worm_No2.Location = new System.Drawing.Point(103, 225);
            this.l_worm_No2.Name = "l_worm_No2";
            this.l_worm_No2.Size = new System.Drawing.Size(23, 13);
            this.l_worm_No2.TabIndex = 102;
            this.l_worm_No2.Text = "#2:";
            // 
            // l_worm_no1
            // 
            this.l_worm_no1.AutoSize = true;
            this.l_worm_no1.Location = new System.Drawing.Point(103, 196);
            this.l_worm_no1.Name = "l_worm_no1";
            this.l_worm_no1.Size = new System.Drawing.Size(23, 13);
            this.l_worm_no1.TabIndex = 101;
            this.l_worm_no1.Text = "#1:";
            // 
            // l_worm_zero_mmAtStep
            // 
            this.l_worm_zero_mmAtStep.AutoSize = true;
            this.l_worm_zero_mmAtStep.Location = new System.Drawing.Point(103, 276);
            this.l_worm_zero_mmAtStep.Name = "l_worm_zero_mmAtStep";
            this.l_worm_zero_mmAtStep.Size = new System.Drawing.Size(77, 13);
            this.l_worm_zero_mmAtStep.TabIndex = 100;
            this.l_worm_zero_mmAtStep.Text = "0mm @ STEP:";
            // 
            // txBx_worm_zero_mmAtStep
            // 
            this.txBx_worm_zero_mmAtStep.Location = new System.Drawing.Point(106, 292);
            this.txBx_worm_zero_mmAtStep.Name = "txBx_worm_zero_mmAtStep";
            this.txBx_worm_zero_mmAtStep.Size = new System.Drawing.Size(74, 20);
            this.txBx_worm_zero_mmAtStep.TabIndex = 99;
            this.txBx_worm_zero_mmAtStep.Text = "0";
            // 
            // txBx_worm_oscPoint2
            // 
            this.txBx_worm_oscPoint2.Location = new System.Drawing.Point(134, 222);
            this.txBx_worm_oscPoint2.Name = "txBx_worm_oscPoint2";
            this.txBx_worm_oscPoint2.Size = new System.Drawing.Size(60, 20);
            this.txBx_worm_oscPoint2.TabIndex = 98;
            this.txBx_worm_oscPoint2.Text = "0";
            // 
            // txBx_worm_oscPoint1
            // 
            this.txBx_worm_oscPoint1.Location = new System.Drawing.Point(134, 193);
            this.txBx_worm_oscPoint1.Name = "txBx_worm_oscPoint1";
            this.txBx_worm_oscPoint1.Size = new System.Drawing.Size(60, 20);
            this.txBx_worm_oscPoint1.TabIndex = 97;
            this.txBx_worm_oscPoint1.Text = "0";
            // 
            // b_worm_JogUp
            // 
            this.b_worm_JogUp.Location = new System.Drawing.Point(6, 117);
            this.b_worm_JogUp.Name = "b_worm_JogUp";
            this.b_worm_JogUp.Size = new System.Drawing.Size(82, 31);
            this.b_worm_JogUp.TabIndex = 96;
            this.b_worm_JogUp.Text = "JOG UP";
            this.b_worm_JogUp.UseVisualStyleBackColor = true;
            this.b_worm_JogUp.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_worm_JogDown
            // 
            this.b_worm_JogDown.Location = new System.Drawing.Point(6, 154);
            this.b_worm_JogDown.Name = "b_worm_JogDown";
            this.b_worm_JogDown.Size = new System.Drawing.Size(82, 31);
            this.b_worm_JogDown.TabIndex = 95;
            this.b_worm_JogDown.Text = "JOG DOWN";
            this.b_worm_JogDown.UseVisualStyleBackColor = true;
            this.b_worm_JogDown.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_worm_oscillate
            // 
            this.b_worm_oscillate.Location = new System.Drawing.Point(6, 193);
            this.b_worm_oscillate.Name = "b_worm_oscillate";
            this.b_worm_oscillate.Size = new System.Drawing.Size(82, 49);
            this.b_worm_oscillate.TabIndex = 95;
            this.b_worm_oscillate.Text = "OSCILLATE";
            this.b_worm_oscillate.UseVisualStyleBackColor = true;
            this.b_worm_oscillate.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // radioB_worm_workInmm
            // 
            this.radioB_worm_workInmm.AutoSize = true;
            this.radioB_worm_workInmm.Location = new System.Drawing.Point(82, 37);
            this.radioB_worm_workInmm.Name = "radioB_worm_workInmm";
            this.radioB_worm_workInmm.Size = new System.Drawing.Size(92, 17);
            this.radioB_worm_workInmm.TabIndex = 93;
            this.radioB_worm_workInmm.Text = "WORK IN mm";
            this.radioB_worm_workInmm.UseVisualStyleBackColor = true;
            // 
            // b_worm_tare
            // 
            this.b_worm_tare.Location = new System.Drawing.Point(6, 263);
            this.b_worm_tare.Name = "b_worm_tare";
            this.b_worm_tare.Size = new System.Drawing.Size(82, 49);
            this.b_worm_tare.TabIndex = 94;
            this.b_worm_tare.Text = "TARE";
            this.b_worm_tare.UseVisualStyleBackColor = true;
            this.b_worm_tare.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_worm_gotoPosition
            // 
            this.b_worm_gotoPosition.Location = new System.Drawing.Point(6, 60);
            this.b_worm_gotoPosition.Name = "b_worm_gotoPosition";
            this.b_worm_gotoPosition.Size = new System.Drawing.Size(82, 49);
            this.b_worm_gotoPosition.TabIndex = 85;
            this.b_worm_gotoPosition.Text = "GO TO POSITION";
            this.b_worm_gotoPosition.UseVisualStyleBackColor = true;
            this.b_worm_gotoPosition.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // radioB_worm_workInSteps
            // 
            this.radioB_worm_workInSteps.AutoSize = true;
            this.radioB_worm_workInSteps.Checked = true;
            this.radioB_worm_workInSteps.Location = new System.Drawing.Point(83, 17);
            this.radioB_worm_workInSteps.Name = "radioB_worm_workInSteps";
            this.radioB_worm_workInSteps.Size = new System.Drawing.Size(111, 17);
            this.radioB_worm_workInSteps.TabIndex = 92;
            this.radioB_worm_workInSteps.TabStop = true;
            this.radioB_worm_workInSteps.Text = "WORK IN STEPS";
            this.radioB_worm_workInSteps.UseVisualStyleBackColor = true;
            // 
            // txBx_worm_Distance
            // 
            this.txBx_worm_Distance.Location = new System.Drawing.Point(117, 89);
            this.txBx_worm_Distance.Name = "txBx_worm_Distance";
            this.txBx_worm_Distance.Size = new System.Drawing.Size(57, 20);
            this.txBx_worm_Distance.TabIndex = 89;
            this.txBx_worm_Distance.Text = "0";
            // 
            // l_worm_steps_mm
            // 
            this.l_worm_steps_mm.AutoSize = true;
            this.l_worm_steps_mm.Location = new System.Drawing.Point(121, 70);
            this.l_worm_steps_mm.Name = "l_worm_steps_mm";
            this.l_worm_steps_mm.Size = new System.Drawing.Size(62, 13);
            this.l_worm_steps_mm.TabIndex = 91;
            this.l_worm_steps_mm.Text = "(STEP/mm)";
            // 
            // tabRotationStage
            // 
            this.tabRotationStage.Controls.Add(this.b_rot_refreshDisplay);
            this.tabRotationStage.Controls.Add(this.l_rot_stepsPERdeg);
            this.tabRotationStage.Controls.Add(this.b_rot_returnToZero);
            this.tabRotationStage.Controls.Add(this.grpBx_rotUnits);
            this.tabRotationStage.Controls.Add(this.grpBx_rotSettings);
            this.tabRotationStage.Controls.Add(this.chkBx_rot_oscillate);
            this.tabRotationStage.Controls.Add(this.grpBx_rotOscillate);
            this.tabRotationStage.Controls.Add(this.chkBx_rot_goHome);
            this.tabRotationStage.Controls.Add(this.chkBx_rot_step);
            this.tabRotationStage.Controls.Add(this.grpBx_rotStep);
            this.tabRotationStage.Controls.Add(this.grpBx_rotGoHome);
            this.tabRotationStage.Controls.Add(this.txBx_rot_TotalNumberOfStepsInRotation);
            this.tabRotationStage.Controls.Add(this.b_rot_findTotalLength);
            this.tabRotationStage.Controls.Add(this.l_rotSteps3);
            this.tabRotationStage.Controls.Add(this.grpBx_rotCurrentPos);
            this.tabRotationStage.Controls.Add(this.grpBx_rotSlideModel);
            this.tabRotationStage.Controls.Add(this.grpBx_rotAngle);
            this.tabRotationStage.Location = new System.Drawing.Point(4, 22);
            this.tabRotationStage.Name = "tabRotationStage";
            this.tabRotationStage.Padding = new System.Windows.Forms.Padding(3);
            this.tabRotationStage.Size = new System.Drawing.Size(850, 358);
            this.tabRotationStage.TabIndex = 6;
            this.tabRotationStage.Text = "ROTATION STAGE";
            this.tabRotationStage.UseVisualStyleBackColor = true;
            // 
            // b_rot_refreshDisplay
            // 
            this.b_rot_refreshDisplay.Location = new System.Drawing.Point(19, 169);
            this.b_rot_refreshDisplay.Name = "b_rot_refreshDisplay";
            this.b_rot_refreshDisplay.Size = new System.Drawing.Size(91, 45);
            this.b_rot_refreshDisplay.TabIndex = 122;
            this.b_rot_refreshDisplay.Text = "REFRESH DISPLAY";
            this.b_rot_refreshDisplay.UseVisualStyleBackColor = true;
            this.b_rot_refreshDisplay.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_rot_stepsPERdeg
            // 
            this.l_rot_stepsPERdeg.AutoSize = true;
            this.l_rot_stepsPERdeg.Location = new System.Drawing.Point(158, 95);
            this.l_rot_stepsPERdeg.Name = "l_rot_stepsPERdeg";
            this.l_rot_stepsPERdeg.Size = new System.Drawing.Size(92, 13);
            this.l_rot_stepsPERdeg.TabIndex = 121;
            this.l_rot_stepsPERdeg.Text = "STEPS/deg: 0.45";
            // 
            // b_rot_returnToZero
            // 
            this.b_rot_returnToZero.Location = new System.Drawing.Point(19, 116);
            this.b_rot_returnToZero.Name = "b_rot_returnToZero";
            this.b_rot_returnToZero.Size = new System.Drawing.Size(91, 49);
            this.b_rot_returnToZero.TabIndex = 120;
            this.b_rot_returnToZero.Text = "RETURN TO ZERO";
            this.b_rot_returnToZero.UseVisualStyleBackColor = true;
            this.b_rot_returnToZero.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_rotUnits
            // 
            this.grpBx_rotUnits.Controls.Add(this.radioB_rot_unitsGrad);
            this.grpBx_rotUnits.Controls.Add(this.radioB_rot_unitsRad);
            this.grpBx_rotUnits.Controls.Add(this.radioB_rot_unitsDeg);
            this.grpBx_rotUnits.Controls.Add(this.radioB_rot_unitsSteps);
            this.grpBx_rotUnits.Location = new System.Drawing.Point(258, 18);
            this.grpBx_rotUnits.Name = "grpBx_rotUnits";
            this.grpBx_rotUnits.Size = new System.Drawing.Size(148, 69);
            this.grpBx_rotUnits.TabIndex = 119;
            this.grpBx_rotUnits.TabStop = false;
            this.grpBx_rotUnits.Text = "UNITS";
            // 
            // radioB_rot_unitsGrad
            // 
            this.radioB_rot_unitsGrad.AutoSize = true;
            this.radioB_rot_unitsGrad.Enabled = false;
            this.radioB_rot_unitsGrad.Location = new System.Drawing.Point(78, 42);
            this.radioB_rot_unitsGrad.Name = "radioB_rot_unitsGrad";
            this.radioB_rot_unitsGrad.Size = new System.Drawing.Size(56, 17);
            this.radioB_rot_unitsGrad.TabIndex = 121;
            this.radioB_rot_unitsGrad.Text = "GRAD";
            this.radioB_rot_unitsGrad.UseVisualStyleBackColor = true;
            // 
            // radioB_rot_unitsRad
            // 
            this.radioB_rot_unitsRad.AutoSize = true;
            this.radioB_rot_unitsRad.Enabled = false;
            this.radioB_rot_unitsRad.Location = new System.Drawing.Point(12, 42);
            this.radioB_rot_unitsRad.Name = "radioB_rot_unitsRad";
            this.radioB_rot_unitsRad.Size = new System.Drawing.Size(48, 17);
            this.radioB_rot_unitsRad.TabIndex = 120;
            this.radioB_rot_unitsRad.Text = "RAD";
            this.radioB_rot_unitsRad.UseVisualStyleBackColor = true;
            // 
            // radioB_rot_unitsDeg
            // 
            this.radioB_rot_unitsDeg.AutoSize = true;
            this.radioB_rot_unitsDeg.Enabled = false;
            this.radioB_rot_unitsDeg.Location = new System.Drawing.Point(78, 19);
            this.radioB_rot_unitsDeg.Name = "radioB_rot_unitsDeg";
            this.radioB_rot_unitsDeg.Size = new System.Drawing.Size(48, 17);
            this.radioB_rot_unitsDeg.TabIndex = 119;
            this.radioB_rot_unitsDeg.Text = "DEG";
            this.radioB_rot_unitsDeg.UseVisualStyleBackColor = true;
            // 
            // radioB_rot_unitsSteps
            // 
            this.radioB_rot_unitsSteps.AutoSize = true;
            this.radioB_rot_unitsSteps.Checked = true;
            this.radioB_rot_unitsSteps.Location = new System.Drawing.Point(12, 19);
            this.radioB_rot_unitsSteps.Name = "radioB_rot_unitsSteps";
            this.radioB_rot_unitsSteps.Size = new System.Drawing.Size(60, 17);
            this.radioB_rot_unitsSteps.TabIndex = 118;
            this.radioB_rot_unitsSteps.TabStop = true;
            this.radioB_rot_unitsSteps.Text = "STEPS";
            this.radioB_rot_unitsSteps.UseVisualStyleBackColor = true;
            // 
            // grpBx_rotSettings
            // 
            this.grpBx_rotSettings.Controls.Add(this.chkBx_rot_monitor);
            this.grpBx_rotSettings.Controls.Add(this.txBx_rot_timeOutAfter_s);
            this.grpBx_rotSettings.Controls.Add(this.l_rot_waitBeforeTImeout);
            this.grpBx_rotSettings.Controls.Add(this.txBx_rot_numStartSteps);
            this.grpBx_rotSettings.Controls.Add(this.l_rot_startSteps);
            this.grpBx_rotSettings.Controls.Add(this.txBx_rot_startStepTime_s);
            this.grpBx_rotSettings.Controls.Add(this.l_rot_startTime);
            this.grpBx_rotSettings.Controls.Add(this.txBx_rot_SleepAfterTime);
            this.grpBx_rotSettings.Controls.Add(this.l_rot_sleepAfter);
            this.grpBx_rotSettings.Controls.Add(this.txBx_rot_stepTime_s);
            this.grpBx_rotSettings.Controls.Add(this.l_rot_steptime);
            this.grpBx_rotSettings.Controls.Add(this.b_rot_Update);
            this.grpBx_rotSettings.Location = new System.Drawing.Point(531, 6);
            this.grpBx_rotSettings.Name = "grpBx_rotSettings";
            this.grpBx_rotSettings.Size = new System.Drawing.Size(185, 193);
            this.grpBx_rotSettings.TabIndex = 117;
            this.grpBx_rotSettings.TabStop = false;
            this.grpBx_rotSettings.Text = "SETTINGS";
            // 
            // chkBx_rot_monitor
            // 
            this.chkBx_rot_monitor.AutoSize = true;
            this.chkBx_rot_monitor.Location = new System.Drawing.Point(55, 170);
            this.chkBx_rot_monitor.Name = "chkBx_rot_monitor";
            this.chkBx_rot_monitor.Size = new System.Drawing.Size(77, 17);
            this.chkBx_rot_monitor.TabIndex = 123;
            this.chkBx_rot_monitor.Text = "MONITOR";
            this.chkBx_rot_monitor.UseVisualStyleBackColor = true;
            // 
            // txBx_rot_timeOutAfter_s
            // 
            this.txBx_rot_timeOutAfter_s.Location = new System.Drawing.Point(123, 112);
            this.txBx_rot_timeOutAfter_s.Name = "txBx_rot_timeOutAfter_s";
            this.txBx_rot_timeOutAfter_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_rot_timeOutAfter_s.TabIndex = 122;
            this.txBx_rot_timeOutAfter_s.Text = "60";
            // 
            // l_rot_waitBeforeTImeout
            // 
            this.l_rot_waitBeforeTImeout.AutoSize = true;
            this.l_rot_waitBeforeTImeout.Location = new System.Drawing.Point(6, 113);
            this.l_rot_waitBeforeTImeout.Name = "l_rot_waitBeforeTImeout";
            this.l_rot_waitBeforeTImeout.Size = new System.Drawing.Size(111, 13);
            this.l_rot_waitBeforeTImeout.TabIndex = 121;
            this.l_rot_waitBeforeTImeout.Text = "TIMEOUT AFTER (s):";
            // 
            // txBx_rot_numStartSteps
            // 
            this.txBx_rot_numStartSteps.Location = new System.Drawing.Point(123, 65);
            this.txBx_rot_numStartSteps.Name = "txBx_rot_numStartSteps";
            this.txBx_rot_numStartSteps.Size = new System.Drawing.Size(55, 20);
            this.txBx_rot_numStartSteps.TabIndex = 120;
            this.txBx_rot_numStartSteps.Text = "25";
            // 
            // l_rot_startSteps
            // 
            this.l_rot_startSteps.AutoSize = true;
            this.l_rot_startSteps.Location = new System.Drawing.Point(6, 66);
            this.l_rot_startSteps.Name = "l_rot_startSteps";
            this.l_rot_startSteps.Size = new System.Drawing.Size(84, 13);
            this.l_rot_startSteps.TabIndex = 119;
            this.l_rot_startSteps.Text = "START STEPS:";
            // 
            // txBx_rot_startStepTime_s
            // 
            this.txBx_rot_startStepTime_s.Location = new System.Drawing.Point(123, 41);
            this.txBx_rot_startStepTime_s.Name = "txBx_rot_startStepTime_s";
            this.txBx_rot_startStepTime_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_rot_startStepTime_s.TabIndex = 118;
            this.txBx_rot_startStepTime_s.Text = "0.0008";
            // 
            // l_rot_startTime
            // 
            this.l_rot_startTime.AutoSize = true;
            this.l_rot_startTime.Location = new System.Drawing.Point(6, 42);
            this.l_rot_startTime.Name = "l_rot_startTime";
            this.l_rot_startTime.Size = new System.Drawing.Size(89, 13);
            this.l_rot_startTime.TabIndex = 117;
            this.l_rot_startTime.Text = "START TIME (s):";
            // 
            // txBx_rot_SleepAfterTime
            // 
            this.txBx_rot_SleepAfterTime.Location = new System.Drawing.Point(123, 87);
            this.txBx_rot_SleepAfterTime.Name = "txBx_rot_SleepAfterTime";
            this.txBx_rot_SleepAfterTime.Size = new System.Drawing.Size(55, 20);
            this.txBx_rot_SleepAfterTime.TabIndex = 116;
            this.txBx_rot_SleepAfterTime.Text = "NEVER";
            // 
            // l_rot_sleepAfter
            // 
            this.l_rot_sleepAfter.AutoSize = true;
            this.l_rot_sleepAfter.Location = new System.Drawing.Point(6, 88);
            this.l_rot_sleepAfter.Name = "l_rot_sleepAfter";
            this.l_rot_sleepAfter.Size = new System.Drawing.Size(116, 13);
            this.l_rot_sleepAfter.TabIndex = 115;
            this.l_rot_sleepAfter.Text = "SLEEP AFTER (steps):";
            // 
            // txBx_rot_stepTime_s
            // 
            this.txBx_rot_stepTime_s.Location = new System.Drawing.Point(123, 18);
            this.txBx_rot_stepTime_s.Name = "txBx_rot_stepTime_s";
            this.txBx_rot_stepTime_s.Size = new System.Drawing.Size(55, 20);
            this.txBx_rot_stepTime_s.TabIndex = 114;
            this.txBx_rot_stepTime_s.Text = "0.0009";
            // 
            // l_rot_steptime
            // 
            this.l_rot_steptime.AutoSize = true;
            this.l_rot_steptime.Location = new System.Drawing.Point(6, 19);
            this.l_rot_steptime.Name = "l_rot_steptime";
            this.l_rot_steptime.Size = new System.Drawing.Size(81, 13);
            this.l_rot_steptime.TabIndex = 112;
            this.l_rot_steptime.Text = "STEP TIME (s):";
            // 
            // b_rot_Update
            // 
            this.b_rot_Update.Location = new System.Drawing.Point(36, 143);
            this.b_rot_Update.Name = "b_rot_Update";
            this.b_rot_Update.Size = new System.Drawing.Size(109, 21);
            this.b_rot_Update.TabIndex = 113;
            this.b_rot_Update.Text = "UPDATE";
            this.b_rot_Update.UseVisualStyleBackColor = true;
            this.b_rot_Update.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // chkBx_rot_oscillate
            // 
            this.chkBx_rot_oscillate.AutoCheck = false;
            this.chkBx_rot_oscillate.AutoSize = true;
            this.chkBx_rot_oscillate.Location = new System.Drawing.Point(411, 135);
            this.chkBx_rot_oscillate.Name = "chkBx_rot_oscillate";
            this.chkBx_rot_oscillate.Size = new System.Drawing.Size(84, 17);
            this.chkBx_rot_oscillate.TabIndex = 116;
            this.chkBx_rot_oscillate.Text = "OSCILLATE";
            this.chkBx_rot_oscillate.UseVisualStyleBackColor = true;
            // 
            // grpBx_rotOscillate
            // 
            this.grpBx_rotOscillate.Controls.Add(this.txBx_rot_oscPoint2);
            this.grpBx_rotOscillate.Controls.Add(this.txBx_rot_oscPoint1);
            this.grpBx_rotOscillate.Controls.Add(this.b_rot_oscStop);
            this.grpBx_rotOscillate.Controls.Add(this.l_rotOscAngle2);
            this.grpBx_rotOscillate.Controls.Add(this.b_rot_Oscillate);
            this.grpBx_rotOscillate.Controls.Add(this.l_rotOscAngle1);
            this.grpBx_rotOscillate.Location = new System.Drawing.Point(405, 146);
            this.grpBx_rotOscillate.Name = "grpBx_rotOscillate";
            this.grpBx_rotOscillate.Size = new System.Drawing.Size(116, 206);
            this.grpBx_rotOscillate.TabIndex = 115;
            this.grpBx_rotOscillate.TabStop = false;
            // 
            // txBx_rot_oscPoint2
            // 
            this.txBx_rot_oscPoint2.Location = new System.Drawing.Point(8, 72);
            this.txBx_rot_oscPoint2.Name = "txBx_rot_oscPoint2";
            this.txBx_rot_oscPoint2.Size = new System.Drawing.Size(60, 20);
            this.txBx_rot_oscPoint2.TabIndex = 123;
            this.txBx_rot_oscPoint2.Text = "799";
            // 
            // txBx_rot_oscPoint1
            // 
            this.txBx_rot_oscPoint1.Location = new System.Drawing.Point(8, 32);
            this.txBx_rot_oscPoint1.Name = "txBx_rot_oscPoint1";
            this.txBx_rot_oscPoint1.Size = new System.Drawing.Size(60, 20);
            this.txBx_rot_oscPoint1.TabIndex = 123;
            this.txBx_rot_oscPoint1.Text = "0";
            // 
            // b_rot_oscStop
            // 
            this.b_rot_oscStop.Location = new System.Drawing.Point(6, 169);
            this.b_rot_oscStop.Name = "b_rot_oscStop";
            this.b_rot_oscStop.Size = new System.Drawing.Size(95, 31);
            this.b_rot_oscStop.TabIndex = 16;
            this.b_rot_oscStop.Text = "STOP";
            this.b_rot_oscStop.UseVisualStyleBackColor = true;
            this.b_rot_oscStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_rotOscAngle2
            // 
            this.l_rotOscAngle2.AutoSize = true;
            this.l_rotOscAngle2.Location = new System.Drawing.Point(6, 56);
            this.l_rotOscAngle2.Name = "l_rotOscAngle2";
            this.l_rotOscAngle2.Size = new System.Drawing.Size(75, 13);
            this.l_rotOscAngle2.TabIndex = 13;
            this.l_rotOscAngle2.Text = "ANGLE TWO:";
            // 
            // b_rot_Oscillate
            // 
            this.b_rot_Oscillate.Location = new System.Drawing.Point(6, 128);
            this.b_rot_Oscillate.Name = "b_rot_Oscillate";
            this.b_rot_Oscillate.Size = new System.Drawing.Size(95, 39);
            this.b_rot_Oscillate.TabIndex = 11;
            this.b_rot_Oscillate.Text = "OSCILLATE";
            this.b_rot_Oscillate.UseVisualStyleBackColor = true;
            this.b_rot_Oscillate.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_rotOscAngle1
            // 
            this.l_rotOscAngle1.AutoSize = true;
            this.l_rotOscAngle1.Location = new System.Drawing.Point(5, 17);
            this.l_rotOscAngle1.Name = "l_rotOscAngle1";
            this.l_rotOscAngle1.Size = new System.Drawing.Size(72, 13);
            this.l_rotOscAngle1.TabIndex = 9;
            this.l_rotOscAngle1.Text = "ANGLE ONE:";
            // 
            // chkBx_rot_goHome
            // 
            this.chkBx_rot_goHome.AutoCheck = false;
            this.chkBx_rot_goHome.AutoSize = true;
            this.chkBx_rot_goHome.Location = new System.Drawing.Point(160, 132);
            this.chkBx_rot_goHome.Name = "chkBx_rot_goHome";
            this.chkBx_rot_goHome.Size = new System.Drawing.Size(77, 17);
            this.chkBx_rot_goHome.TabIndex = 114;
            this.chkBx_rot_goHome.Text = "GO HOME";
            this.chkBx_rot_goHome.UseVisualStyleBackColor = true;
            // 
            // chkBx_rot_step
            // 
            this.chkBx_rot_step.AutoCheck = false;
            this.chkBx_rot_step.AutoSize = true;
            this.chkBx_rot_step.Location = new System.Drawing.Point(286, 136);
            this.chkBx_rot_step.Name = "chkBx_rot_step";
            this.chkBx_rot_step.Size = new System.Drawing.Size(54, 17);
            this.chkBx_rot_step.TabIndex = 113;
            this.chkBx_rot_step.Text = "STEP";
            this.chkBx_rot_step.UseVisualStyleBackColor = true;
            // 
            // grpBx_rotStep
            // 
            this.grpBx_rotStep.Controls.Add(this.txBx_rot_jogValue);
            this.grpBx_rotStep.Controls.Add(this.b_rot_stepStop);
            this.grpBx_rotStep.Controls.Add(this.b_rot_stepCounter);
            this.grpBx_rotStep.Controls.Add(this.b_rot_stepClockwise);
            this.grpBx_rotStep.Controls.Add(this.l_rotStepNumSteps);
            this.grpBx_rotStep.Location = new System.Drawing.Point(280, 147);
            this.grpBx_rotStep.Name = "grpBx_rotStep";
            this.grpBx_rotStep.Size = new System.Drawing.Size(116, 205);
            this.grpBx_rotStep.TabIndex = 112;
            this.grpBx_rotStep.TabStop = false;
            // 
            // txBx_rot_jogValue
            // 
            this.txBx_rot_jogValue.Location = new System.Drawing.Point(6, 39);
            this.txBx_rot_jogValue.Name = "txBx_rot_jogValue";
            this.txBx_rot_jogValue.Size = new System.Drawing.Size(95, 20);
            this.txBx_rot_jogValue.TabIndex = 124;
            this.txBx_rot_jogValue.Text = "200";
            // 
            // b_rot_stepStop
            // 
            this.b_rot_stepStop.Location = new System.Drawing.Point(6, 155);
            this.b_rot_stepStop.Name = "b_rot_stepStop";
            this.b_rot_stepStop.Size = new System.Drawing.Size(95, 39);
            this.b_rot_stepStop.TabIndex = 15;
            this.b_rot_stepStop.Text = "STOP";
            this.b_rot_stepStop.UseVisualStyleBackColor = true;
            this.b_rot_stepStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_rot_stepCounter
            // 
            this.b_rot_stepCounter.Location = new System.Drawing.Point(6, 110);
            this.b_rot_stepCounter.Name = "b_rot_stepCounter";
            this.b_rot_stepCounter.Size = new System.Drawing.Size(95, 39);
            this.b_rot_stepCounter.TabIndex = 11;
            this.b_rot_stepCounter.Text = "COUNTER CLOCKWISE";
            this.b_rot_stepCounter.UseVisualStyleBackColor = true;
            this.b_rot_stepCounter.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_rot_stepClockwise
            // 
            this.b_rot_stepClockwise.Location = new System.Drawing.Point(6, 65);
            this.b_rot_stepClockwise.Name = "b_rot_stepClockwise";
            this.b_rot_stepClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_rot_stepClockwise.TabIndex = 10;
            this.b_rot_stepClockwise.Text = "CLOCKWISE";
            this.b_rot_stepClockwise.UseVisualStyleBackColor = true;
            this.b_rot_stepClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_rotStepNumSteps
            // 
            this.l_rotStepNumSteps.AutoSize = true;
            this.l_rotStepNumSteps.Location = new System.Drawing.Point(6, 16);
            this.l_rotStepNumSteps.Name = "l_rotStepNumSteps";
            this.l_rotStepNumSteps.Size = new System.Drawing.Size(105, 13);
            this.l_rotStepNumSteps.TabIndex = 9;
            this.l_rotStepNumSteps.Text = "NUMER OF STEPS:";
            // 
            // grpBx_rotGoHome
            // 
            this.grpBx_rotGoHome.Controls.Add(this.b_rot_goHomeStop);
            this.grpBx_rotGoHome.Controls.Add(this.b_rot_goHomeCounter);
            this.grpBx_rotGoHome.Controls.Add(this.b_rot_goHomeClockwise);
            this.grpBx_rotGoHome.Controls.Add(this.radioB_rotContinueCounter);
            this.grpBx_rotGoHome.Controls.Add(this.radioB_rotContinueClockwise);
            this.grpBx_rotGoHome.Location = new System.Drawing.Point(160, 147);
            this.grpBx_rotGoHome.Name = "grpBx_rotGoHome";
            this.grpBx_rotGoHome.Size = new System.Drawing.Size(110, 205);
            this.grpBx_rotGoHome.TabIndex = 111;
            this.grpBx_rotGoHome.TabStop = false;
            // 
            // b_rot_goHomeStop
            // 
            this.b_rot_goHomeStop.Location = new System.Drawing.Point(6, 155);
            this.b_rot_goHomeStop.Name = "b_rot_goHomeStop";
            this.b_rot_goHomeStop.Size = new System.Drawing.Size(95, 39);
            this.b_rot_goHomeStop.TabIndex = 14;
            this.b_rot_goHomeStop.Text = "STOP";
            this.b_rot_goHomeStop.UseVisualStyleBackColor = true;
            this.b_rot_goHomeStop.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_rot_goHomeCounter
            // 
            this.b_rot_goHomeCounter.Location = new System.Drawing.Point(6, 110);
            this.b_rot_goHomeCounter.Name = "b_rot_goHomeCounter";
            this.b_rot_goHomeCounter.Size = new System.Drawing.Size(95, 39);
            this.b_rot_goHomeCounter.TabIndex = 13;
            this.b_rot_goHomeCounter.Text = "COUNTER CLOCKWISE";
            this.b_rot_goHomeCounter.UseVisualStyleBackColor = true;
            this.b_rot_goHomeCounter.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_rot_goHomeClockwise
            // 
            this.b_rot_goHomeClockwise.Location = new System.Drawing.Point(6, 65);
            this.b_rot_goHomeClockwise.Name = "b_rot_goHomeClockwise";
            this.b_rot_goHomeClockwise.Size = new System.Drawing.Size(95, 39);
            this.b_rot_goHomeClockwise.TabIndex = 12;
            this.b_rot_goHomeClockwise.Text = "CLOCKWISE";
            this.b_rot_goHomeClockwise.UseVisualStyleBackColor = true;
            this.b_rot_goHomeClockwise.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // radioB_rotContinueCounter
            // 
            this.radioB_rotContinueCounter.AutoCheck = false;
            this.radioB_rotContinueCounter.AutoSize = true;
            this.radioB_rotContinueCounter.Location = new System.Drawing.Point(7, 42);
            this.radioB_rotContinueCounter.Name = "radioB_rotContinueCounter";
            this.radioB_rotContinueCounter.Size = new System.Drawing.Size(78, 17);
            this.radioB_rotContinueCounter.TabIndex = 1;
            this.radioB_rotContinueCounter.Text = "COUNTER";
            this.radioB_rotContinueCounter.UseVisualStyleBackColor = true;
            // 
            // radioB_rotContinueClockwise
            // 
            this.radioB_rotContinueClockwise.AutoCheck = false;
            this.radioB_rotContinueClockwise.AutoSize = true;
            this.radioB_rotContinueClockwise.Checked = true;
            this.radioB_rotContinueClockwise.Location = new System.Drawing.Point(7, 22);
            this.radioB_rotContinueClockwise.Name = "radioB_rotContinueClockwise";
            this.radioB_rotContinueClockwise.Size = new System.Drawing.Size(88, 17);
            this.radioB_rotContinueClockwise.TabIndex = 0;
            this.radioB_rotContinueClockwise.Text = "CLOCKWISE";
            this.radioB_rotContinueClockwise.UseVisualStyleBackColor = true;
            // 
            // txBx_rot_TotalNumberOfStepsInRotation
            // 
            this.txBx_rot_TotalNumberOfStepsInRotation.Location = new System.Drawing.Point(205, 70);
            this.txBx_rot_TotalNumberOfStepsInRotation.Name = "txBx_rot_TotalNumberOfStepsInRotation";
            this.txBx_rot_TotalNumberOfStepsInRotation.Size = new System.Drawing.Size(44, 20);
            this.txBx_rot_TotalNumberOfStepsInRotation.TabIndex = 108;
            this.txBx_rot_TotalNumberOfStepsInRotation.Text = "800";
            // 
            // b_rot_findTotalLength
            // 
            this.b_rot_findTotalLength.Location = new System.Drawing.Point(151, 15);
            this.b_rot_findTotalLength.Name = "b_rot_findTotalLength";
            this.b_rot_findTotalLength.Size = new System.Drawing.Size(101, 49);
            this.b_rot_findTotalLength.TabIndex = 110;
            this.b_rot_findTotalLength.Text = "FIND NUMBER OF STEPS IN 360 deg";
            this.b_rot_findTotalLength.UseVisualStyleBackColor = true;
            this.b_rot_findTotalLength.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // l_rotSteps3
            // 
            this.l_rotSteps3.AutoSize = true;
            this.l_rotSteps3.Location = new System.Drawing.Point(148, 74);
            this.l_rotSteps3.Name = "l_rotSteps3";
            this.l_rotSteps3.Size = new System.Drawing.Size(51, 13);
            this.l_rotSteps3.TabIndex = 109;
            this.l_rotSteps3.Text = "(STEPS):";
            // 
            // grpBx_rotCurrentPos
            // 
            this.grpBx_rotCurrentPos.Controls.Add(this.l_rot_movingShow);
            this.grpBx_rotCurrentPos.Controls.Add(this.l_rot_tareShow);
            this.grpBx_rotCurrentPos.Controls.Add(this.l_rot_InitializedShow);
            this.grpBx_rotCurrentPos.Controls.Add(this.txBx_rot_currentPosition_deg);
            this.grpBx_rotCurrentPos.Controls.Add(this.l_rot_steps);
            this.grpBx_rotCurrentPos.Controls.Add(this.l_worm_deg);
            this.grpBx_rotCurrentPos.Controls.Add(this.txBx_rot_currentPositionSteps);
            this.grpBx_rotCurrentPos.Location = new System.Drawing.Point(6, 221);
            this.grpBx_rotCurrentPos.Name = "grpBx_rotCurrentPos";
            this.grpBx_rotCurrentPos.Size = new System.Drawing.Size(128, 131);
            this.grpBx_rotCurrentPos.TabIndex = 107;
            this.grpBx_rotCurrentPos.TabStop = false;
            this.grpBx_rotCurrentPos.Text = "CURRENT POSITION";
            // 
            // l_rot_movingShow
            // 
            this.l_rot_movingShow.AutoSize = true;
            this.l_rot_movingShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.l_rot_movingShow.Location = new System.Drawing.Point(8, 102);
            this.l_rot_movingShow.Name = "l_rot_movingShow";
            this.l_rot_movingShow.Size = new System.Drawing.Size(92, 13);
            this.l_rot_movingShow.TabIndex = 105;
            this.l_rot_movingShow.Text = "**NOT MOVING**";
            // 
            // l_rot_tareShow
            // 
            this.l_rot_tareShow.AutoSize = true;
            this.l_rot_tareShow.ForeColor = System.Drawing.Color.Blue;
            this.l_rot_tareShow.Location = new System.Drawing.Point(6, 84);
            this.l_rot_tareShow.Name = "l_rot_tareShow";
            this.l_rot_tareShow.Size = new System.Drawing.Size(98, 13);
            this.l_rot_tareShow.TabIndex = 104;
            this.l_rot_tareShow.Text = "*TARE @ STEP 0*";
            // 
            // l_rot_InitializedShow
            // 
            this.l_rot_InitializedShow.AutoSize = true;
            this.l_rot_InitializedShow.ForeColor = System.Drawing.Color.Red;
            this.l_rot_InitializedShow.Location = new System.Drawing.Point(8, 66);
            this.l_rot_InitializedShow.Name = "l_rot_InitializedShow";
            this.l_rot_InitializedShow.Size = new System.Drawing.Size(101, 13);
            this.l_rot_InitializedShow.TabIndex = 103;
            this.l_rot_InitializedShow.Text = "**UNINITIALIZED**";
            // 
            // txBx_rot_currentPosition_deg
            // 
            this.txBx_rot_currentPosition_deg.Location = new System.Drawing.Point(65, 40);
            this.txBx_rot_currentPosition_deg.Name = "txBx_rot_currentPosition_deg";
            this.txBx_rot_currentPosition_deg.Size = new System.Drawing.Size(44, 20);
            this.txBx_rot_currentPosition_deg.TabIndex = 98;
            this.txBx_rot_currentPosition_deg.Text = "0";
            // 
            // l_rot_steps
            // 
            this.l_rot_steps.AutoSize = true;
            this.l_rot_steps.Location = new System.Drawing.Point(8, 19);
            this.l_rot_steps.Name = "l_rot_steps";
            this.l_rot_steps.Size = new System.Drawing.Size(51, 13);
            this.l_rot_steps.TabIndex = 102;
            this.l_rot_steps.Text = "(STEPS):";
            // 
            // l_worm_deg
            // 
            this.l_worm_deg.AutoSize = true;
            this.l_worm_deg.Location = new System.Drawing.Point(27, 43);
            this.l_worm_deg.Name = "l_worm_deg";
            this.l_worm_deg.Size = new System.Drawing.Size(39, 13);
            this.l_worm_deg.TabIndex = 99;
            this.l_worm_deg.Text = "(DEG):";
            // 
            // txBx_rot_currentPositionSteps
            // 
            this.txBx_rot_currentPositionSteps.Location = new System.Drawing.Point(65, 16);
            this.txBx_rot_currentPositionSteps.Name = "txBx_rot_currentPositionSteps";
            this.txBx_rot_currentPositionSteps.Size = new System.Drawing.Size(44, 20);
            this.txBx_rot_currentPositionSteps.TabIndex = 101;
            this.txBx_rot_currentPositionSteps.Text = "0";
            // 
            // grpBx_rotSlideModel
            // 
            this.grpBx_rotSlideModel.Controls.Add(this.radioB_rot_greg);
            this.grpBx_rotSlideModel.Controls.Add(this.radioB_rot_sean);
            this.grpBx_rotSlideModel.Controls.Add(this.b_rot_Init);
            this.grpBx_rotSlideModel.Location = new System.Drawing.Point(6, 6);
            this.grpBx_rotSlideModel.Name = "grpBx_rotSlideModel";
            this.grpBx_rotSlideModel.Size = new System.Drawing.Size(109, 107);
            this.grpBx_rotSlideModel.TabIndex = 106;
            this.grpBx_rotSlideModel.TabStop = false;
            this.grpBx_rotSlideModel.Text = "SLIDE MODEL";
            // 
            // radioB_rot_greg
            // 
            this.radioB_rot_greg.AutoCheck = false;
            this.radioB_rot_greg.AutoSize = true;
            this.radioB_rot_greg.Location = new System.Drawing.Point(13, 41);
            this.radioB_rot_greg.Name = "radioB_rot_greg";
            this.radioB_rot_greg.Size = new System.Drawing.Size(56, 17);
            this.radioB_rot_greg.TabIndex = 106;
            this.radioB_rot_greg.Text = "KARL";
            this.radioB_rot_greg.UseVisualStyleBackColor = true;
            // 
            // radioB_rot_sean
            // 
            this.radioB_rot_sean.AutoCheck = false;
            this.radioB_rot_sean.AutoSize = true;
            this.radioB_rot_sean.Checked = true;
            this.radioB_rot_sean.Location = new System.Drawing.Point(13, 19);
            this.radioB_rot_sean.Name = "radioB_rot_sean";
            this.radioB_rot_sean.Size = new System.Drawing.Size(54, 17);
            this.radioB_rot_sean.TabIndex = 105;
            this.radioB_rot_sean.Text = "OWEN";
            this.radioB_rot_sean.UseVisualStyleBackColor = true;
            // 
            // b_rot_Init
            // 
            this.b_rot_Init.Location = new System.Drawing.Point(11, 64);
            this.b_rot_Init.Name = "b_rot_Init";
            this.b_rot_Init.Size = new System.Drawing.Size(93, 40);
            this.b_rot_Init.TabIndex = 55;
            this.b_rot_Init.Text = "INITIALIZE";
            this.b_rot_Init.UseVisualStyleBackColor = true;
            this.b_rot_Init.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // grpBx_rotAngle
            // 
            this.grpBx_rotAngle.Controls.Add(this.l_rot_0degAtStep);
            this.grpBx_rotAngle.Controls.Add(this.txBx_rot_zero_degAtStep);
            this.grpBx_rotAngle.Controls.Add(this.b_rot_tare);
            this.grpBx_rotAngle.Controls.Add(this.b_rot_gotoAngle);
            this.grpBx_rotAngle.Controls.Add(this.txBx_rot_GoToPosition);
            this.grpBx_rotAngle.Location = new System.Drawing.Point(531, 205);
            this.grpBx_rotAngle.Name = "grpBx_rotAngle";
            this.grpBx_rotAngle.Size = new System.Drawing.Size(185, 147);
            this.grpBx_rotAngle.TabIndex = 96;
            this.grpBx_rotAngle.TabStop = false;
            this.grpBx_rotAngle.Text = "ANGLE";
            // 
            // l_rot_0degAtStep
            // 
            this.l_rot_0degAtStep.AutoSize = true;
            this.l_rot_0degAtStep.Location = new System.Drawing.Point(91, 84);
            this.l_rot_0degAtStep.Name = "l_rot_0degAtStep";
            this.l_rot_0degAtStep.Size = new System.Drawing.Size(79, 13);
            this.l_rot_0degAtStep.TabIndex = 102;
            this.l_rot_0degAtStep.Text = "0deg @ STEP:";
            // 
            // txBx_rot_zero_degAtStep
            // 
            this.txBx_rot_zero_degAtStep.Location = new System.Drawing.Point(94, 100);
            this.txBx_rot_zero_degAtStep.Name = "txBx_rot_zero_degAtStep";
            this.txBx_rot_zero_degAtStep.Size = new System.Drawing.Size(74, 20);
            this.txBx_rot_zero_degAtStep.TabIndex = 101;
            this.txBx_rot_zero_degAtStep.Text = "0";
            // 
            // b_rot_tare
            // 
            this.b_rot_tare.Location = new System.Drawing.Point(6, 78);
            this.b_rot_tare.Name = "b_rot_tare";
            this.b_rot_tare.Size = new System.Drawing.Size(82, 49);
            this.b_rot_tare.TabIndex = 95;
            this.b_rot_tare.Text = "TARE";
            this.b_rot_tare.UseVisualStyleBackColor = true;
            this.b_rot_tare.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // b_rot_gotoAngle
            // 
            this.b_rot_gotoAngle.Location = new System.Drawing.Point(6, 23);
            this.b_rot_gotoAngle.Name = "b_rot_gotoAngle";
            this.b_rot_gotoAngle.Size = new System.Drawing.Size(82, 49);
            this.b_rot_gotoAngle.TabIndex = 85;
            this.b_rot_gotoAngle.Text = "GO TO POSITION";
            this.b_rot_gotoAngle.UseVisualStyleBackColor = true;
            this.b_rot_gotoAngle.Click += new System.EventHandler(this.b_eventHandler);
            // 
            // txBx_rot_GoToPosition
            // 
            this.txBx_rot_GoToPosition.Location = new System.Drawing.Point(105, 38);
            this.txBx_rot_GoToPosition.Name = "txBx_rot_GoToPosition";
            this.txBx_rot_GoToPosition.Size = new System.Drawing.Size(58, 20);
            this.txBx_rot_GoToPosition.TabIndex = 86;
            this.txBx_rot_GoToPosition.Text = "0";
            #region LINEAR STAGE BELT 
            // 
            // tabbELTLinearStage
            // 
            this.tabbELTLinearStage.Controls.Add(this.panel_linearStage);
            this.tabbELTLinearStage.Location = new System.Drawing.Point(4, 22);
            this.tabbELTLinearStage.Name = "tabbELTLinearStage";
            this.tabbELTLinearStage.Size = new System.Drawing.Size(850, 358);
            this.tabbELTLinearStage.TabIndex = 4;
            this.tabbELTLinearStage.Text = "BELT LINEAR SLIDE";
            this.tabbELTLinearStage.UseVisualStyleBackColor = true;
            this.panel_linearStage.Controls.Add(this.txtBx_LS_stepPlusSteps);
            this.panel_linearStage.Controls.Add(this.l_linearStepMinus);
            this.panel_linearStage.Controls.Add(this.l_linearStepplus);
            this.panel_linearStage.Controls.Add(this.txtBx_LS_stepMinusSteps);
            this.panel_linearStage.Controls.Add(this.radioB_lineargoto_mm);
            this.panel_linearStage.Controls.Add(this.radioB_lineargotoSteps);
            this.panel_linearStage.Controls.Add(this.l_linearPoint2_mm);
            this.panel_linearStage.Controls.Add(this.l_linearPoint1_mm);
            this.panel_linearStage.Controls.Add(this.l_linear_goto_mm);
            this.panel_linearStage.Controls.Add(this.l_lineargotoSteps);
            this.panel_linearStage.Controls.Add(this.txtBx_LS_goToPosition_mm);
            this.panel_linearStage.Controls.Add(this.b_linear_stepPlus);
            this.panel_linearStage.Controls.Add(this.b_linear_stepMinus);
            this.panel_linearStage.Controls.Add(this.txtBx_LS_oscilatePoint2mm);
            this.panel_linearStage.Controls.Add(this.txtBx_LS_oscilatePoint1mm);
            this.panel_linearStage.Controls.Add(this.b_linear_oscillate);
            this.panel_linearStage.Controls.Add(this.b_linearStop);
            this.panel_linearStage.Controls.Add(this.txtBx_LS_goToPosition_step);
            this.panel_linearStage.Controls.Add(this.b_linearGotoPosition);
            this.panel_linearStage.Controls.Add(this.gpBx_linear_Position);
            this.panel_linearStage.Controls.Add(this.b_linearFindCurrentPosition);
            this.panel_linearStage.Controls.Add(this.l_LSsleep);
            this.panel_linearStage.Controls.Add(this.txtBx_LSsleepValue);
            this.panel_linearStage.Controls.Add(this.gpBx_linearSpeed);
            this.panel_linearStage.Controls.Add(this.b_linear_initStage);
            this.panel_linearStage.Controls.Add(this.b_linearGoToZero);
            this.panel_linearStage.Location = new System.Drawing.Point(3, 3);
            this.panel_linearStage.Name = "panel_linearStage";
            #endregion
        }
    }
}
