namespace DigitalLightSensor
{
  partial class cStepperMotor
  {
    #region Windows Form Designer generated code

        private void InitializeComponentPart5()
        {
            this.button17.Location = new System.Drawing.Point(10, 15);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(93, 40);
            this.button17.TabIndex = 55;
            this.button17.Text = "INITIALIZE";
            this.button17.UseVisualStyleBackColor = true;
            //// 
            //// button19
            //// 
            this.button19.Location = new System.Drawing.Point(12, 125);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(101, 45);
            this.button19.TabIndex = 98;
            this.button19.Text = "RUN TO DUT";
            this.button19.UseVisualStyleBackColor = true;
            //// 
            //// button18
            //// 
            this.button18.Location = new System.Drawing.Point(12, 176);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(101, 45);
            this.button18.TabIndex = 100;
            this.button18.Text = "RUN TO LOWER LIMIT";
            this.button18.UseVisualStyleBackColor = true;
            //// 
            //// groupBox15
            //// 
            this.groupBox15.Controls.Add(this.label46);
            this.groupBox15.Location = new System.Drawing.Point(398, 218);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(192, 116);
            this.groupBox15.TabIndex = 103;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "STATUS";
            //// 
            //// label46
            //// 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 26);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(132, 13);
            this.label46.TabIndex = 99;
            this.label46.Text = "(DUT - TARGET): 0.0 mm ";
            //// 
            //// groupBox17
            //// 
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.groupBox13);
            this.groupBox17.Controls.Add(this.textBox24);
            this.groupBox17.Controls.Add(this.button22);
            this.groupBox17.Controls.Add(this.button23);
            this.groupBox17.Controls.Add(this.button26);
            this.groupBox17.Controls.Add(this.textBox28);
            this.groupBox17.Controls.Add(this.label56);
            this.groupBox17.Location = new System.Drawing.Point(140, 7);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(240, 327);
            this.groupBox17.TabIndex = 94;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "DISTANCE BETWEEN DUT AND TARGET";
            //// 
            //// label41
            //// 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(169, 119);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 13);
            this.label41.TabIndex = 104;
            this.label41.Text = "(mm)";
            //// 
            //// groupBox13
            //// 
            this.groupBox13.Controls.Add(this.button12);
            this.groupBox13.Controls.Add(this.textBox12);
            this.groupBox13.Controls.Add(this.label47);
            this.groupBox13.Controls.Add(this.textBox13);
            this.groupBox13.Controls.Add(this.label48);
            this.groupBox13.Controls.Add(this.textBox14);
            this.groupBox13.Controls.Add(this.label49);
            this.groupBox13.Location = new System.Drawing.Point(28, 176);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(170, 136);
            this.groupBox13.TabIndex = 107;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "DISPLACEMENT OSCILLATE";
            //// 
            //// button12
            //// 
            this.button12.Location = new System.Drawing.Point(34, 101);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(109, 27);
            this.button12.TabIndex = 56;
            this.button12.Text = "OSCILLATE";
            this.button12.UseVisualStyleBackColor = true;
            //// 
            //// textBox12
            //// 
            this.textBox12.Location = new System.Drawing.Point(89, 71);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(41, 20);
            this.textBox12.TabIndex = 61;
            this.textBox12.Text = "10";
            //// 
            //// label47
            //// 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 74);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(62, 13);
            this.label47.TabIndex = 60;
            this.label47.Text = "PERIOD (s)";
            //// 
            //// textBox13
            //// 
            this.textBox13.Location = new System.Drawing.Point(86, 45);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(44, 20);
            this.textBox13.TabIndex = 59;
            this.textBox13.Text = "-150.0";
            //// 
            //// label48
            //// 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 48);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(61, 13);
            this.label48.TabIndex = 58;
            this.label48.Text = "STOP (mm)";
            //// 
            //// textBox14
            //// 
            this.textBox14.Location = new System.Drawing.Point(86, 19);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(44, 20);
            this.textBox14.TabIndex = 57;
            this.textBox14.Text = " 0.0";
            //// 
            //// label49
            //// 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 20);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(68, 13);
            this.label49.TabIndex = 56;
            this.label49.Text = "START (mm)";
            //// 
            //// textBox24
            //// 
            this.textBox24.Location = new System.Drawing.Point(106, 116);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(57, 20);
            this.textBox24.TabIndex = 103;
            this.textBox24.Text = "4000";
            //// 
            //// button22
            //// 
            this.button22.Location = new System.Drawing.Point(6, 93);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(82, 31);
            this.button22.TabIndex = 96;
            this.button22.Text = "JOG UP";
            this.button22.UseVisualStyleBackColor = true;
            //// 
            //// button23
            //// 
            this.button23.Location = new System.Drawing.Point(6, 130);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(82, 31);
            this.button23.TabIndex = 95;
            this.button23.Text = "JOG DOWN";
            this.button23.UseVisualStyleBackColor = true;
            //// 
            //// button26
            //// 
            this.button26.Location = new System.Drawing.Point(6, 19);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(82, 49);
            this.button26.TabIndex = 85;
            this.button26.Text = "GO TO POSITION";
            this.button26.UseVisualStyleBackColor = true;
            //// 
            //// textBox28
            //// 
            this.textBox28.Location = new System.Drawing.Point(94, 34);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(57, 20);
            this.textBox28.TabIndex = 89;
            this.textBox28.Text = "0";
            //// 
            //// label56
            //// 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(157, 37);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(29, 13);
            this.label56.TabIndex = 91;
            this.label56.Text = "(mm)";
            //// 
            //// timer1_motor
            //// 
            this.timer1_motor.Interval = 1000;
            this.timer1_motor.Tick += new System.EventHandler(this.timer1_motor_Tick);
            ////
			//// grpBx_powerCalculation
			//// 
			this.grpBx_powerCalculation.Controls.Add(this.radioB_powerProximity);
			this.grpBx_powerCalculation.Controls.Add(this.radioB_powerNSorEWgesture);
			this.grpBx_powerCalculation.Controls.Add(this.radioB_powerNSEWgesture);
			this.grpBx_powerCalculation.Location = new System.Drawing.Point(263, 50);
			this.grpBx_powerCalculation.Name = "grpBx_powerCalculation";
			this.grpBx_powerCalculation.Size = new System.Drawing.Size(164, 100);
			this.grpBx_powerCalculation.TabIndex = 150;
			this.grpBx_powerCalculation.TabStop = false;
			this.grpBx_powerCalculation.Text = "OPERATING MODE";
			// 
			// radioB_powerNSEWgesture
			// 
			this.radioB_powerNSEWgesture.AutoSize = true;
			this.radioB_powerNSEWgesture.Checked = true;
			this.radioB_powerNSEWgesture.Location = new System.Drawing.Point(18, 20);
			this.radioB_powerNSEWgesture.Name = "radioB_powerNSEWgesture";
			this.radioB_powerNSEWgesture.Size = new System.Drawing.Size(116, 17);
			this.radioB_powerNSEWgesture.TabIndex = 0;
			this.radioB_powerNSEWgesture.TabStop = true;
			this.radioB_powerNSEWgesture.Text = "GESTURE: NSEW";
			this.radioB_powerNSEWgesture.UseVisualStyleBackColor = true;
			// 
			// radioB_powerNSorEWgesture
			// 
			this.radioB_powerNSorEWgesture.AutoSize = true;
			this.radioB_powerNSorEWgesture.Location = new System.Drawing.Point(18, 43);
			this.radioB_powerNSorEWgesture.Name = "radioB_powerNSorEWgesture";
			this.radioB_powerNSorEWgesture.Size = new System.Drawing.Size(135, 17);
			this.radioB_powerNSorEWgesture.TabIndex = 1;
			this.radioB_powerNSorEWgesture.Text = "GESTURE NS OR EW";
			this.radioB_powerNSorEWgesture.UseVisualStyleBackColor = true;
			// 
			// radioB_powerProximity
			// 
			this.radioB_powerProximity.AutoSize = true;
			this.radioB_powerProximity.Location = new System.Drawing.Point(18, 66);
			this.radioB_powerProximity.Name = "radioB_powerProximity";
			this.radioB_powerProximity.Size = new System.Drawing.Size(84, 17);
			this.radioB_powerProximity.TabIndex = 2;
			this.radioB_powerProximity.Text = "PROXIMITY";
			this.radioB_powerProximity.UseVisualStyleBackColor = true;
			////
			//// textBox_output
			//// 
			this.textBox_output.Location = new System.Drawing.Point(327, 211);
			this.textBox_output.Multiline = true;
			this.textBox_output.Name = "textBox_output";
			this.textBox_output.Size = new System.Drawing.Size(100, 20);
			this.textBox_output.TabIndex = 151;
			////
			//// cStepperMotor
			//// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(881, 400);
			this.Controls.Add(this.tabCon_form1);
			this.Name = "cStepperMotor";
			this.Text = "cStepperMotor";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cStepperMotor_FormClosed);
			this.Load += new System.EventHandler(this.cStepperMotor_Load);
			////
			this.tabCon_form1.ResumeLayout(false);
			this.tabBrushedDC.ResumeLayout(false);
			this.panel_brushedDCmotor.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpBx_GS1_BDCwipperSettings.ResumeLayout(false);
			this.grpBx_GS1_BDCwipperSettings.PerformLayout();
			this.grpBx_BDC_speed.ResumeLayout(false);
			this.grpBx_BDC_speed.PerformLayout();
			this.panel__BDC_fastSpeedButtons.ResumeLayout(false);
			this.panel__BDC_fastSpeedButtons.PerformLayout();
			this.gpBx_BDC_continuous.ResumeLayout(false);
			this.gpBx_BDC_continuous.PerformLayout();
			this.tabWormLinearStage.ResumeLayout(false);
			this.panel_worm.ResumeLayout(false);
			this.panel_worm.PerformLayout();
			this.grpBx_GS1_motorSelect.ResumeLayout(false);
			this.grpBx_GS1_motorSelect.PerformLayout();
			this.grpBx_wormSlideModel.ResumeLayout(false);
			this.grpBx_wormSlideModel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpBx_GS1_wormSettings.ResumeLayout(false);
			this.grpBx_GS1_wormSettings.PerformLayout();
			this.grpBx_GS1_distance.ResumeLayout(false);
			this.grpBx_GS1_distance.PerformLayout();
			this.tabRotationStage.ResumeLayout(false);
			this.tabRotationStage.PerformLayout();
			this.grpBx_rotUnits.ResumeLayout(false);
			this.grpBx_rotUnits.PerformLayout();
			this.grpBx_rotSettings.ResumeLayout(false);
			this.grpBx_rotSettings.PerformLayout();
			this.grpBx_rotOscillate.ResumeLayout(false);
			this.grpBx_rotOscillate.PerformLayout();
			this.grpBx_rotStep.ResumeLayout(false);
			this.grpBx_rotStep.PerformLayout();
			this.grpBx_rotGoHome.ResumeLayout(false);
			this.grpBx_rotGoHome.PerformLayout();
			this.grpBx_rotCurrentPos.ResumeLayout(false);
			this.grpBx_rotCurrentPos.PerformLayout();
			this.grpBx_rotSlideModel.ResumeLayout(false);
			this.grpBx_rotSlideModel.PerformLayout();
			this.grpBx_rotAngle.ResumeLayout(false);
			this.grpBx_rotAngle.PerformLayout();
			this.tabbELTLinearStage.ResumeLayout(false);
			this.panel_linearStage.ResumeLayout(false);
			this.panel_linearStage.PerformLayout();
			this.gpBx_linear_Position.ResumeLayout(false);
			this.gpBx_linear_Position.PerformLayout();
			this.gpBx_linearSpeed.ResumeLayout(false);
			this.gpBx_linearSpeed.PerformLayout();
			this.tab_genericStepper.ResumeLayout(false);
			this.tab_genericStepper.PerformLayout();
			this.grpBx_stepsOrDegrees.ResumeLayout(false);
			this.grpBx_stepsOrDegrees.PerformLayout();
			this.grpBx_GotoDesiredPos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nud_gotoDesiredPosition)).EndInit();
			this.grpBx_oscillate.ResumeLayout(false);
			this.grpBx_oscillate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_osc_angleTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_osc_angleOne)).EndInit();
			this.grpBx_step.ResumeLayout(false);
			this.grpBx_step.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_step_numberOfSteps)).EndInit();
			this.grpBx_continuous.ResumeLayout(false);
			this.grpBx_continuous.PerformLayout();
			this.grpBx_speed.ResumeLayout(false);
			this.grpBx_speed.PerformLayout();
			this.tabTest.ResumeLayout(false);
			this.tabTest.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabDeleate.ResumeLayout(false);
			this.tabDeleate.PerformLayout();
			this.tabWiper.ResumeLayout(false);
			this.panel_wiper.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.grpBx_powerCalculation.ResumeLayout(false);
			this.grpBx_powerCalculation.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion
  }
}
