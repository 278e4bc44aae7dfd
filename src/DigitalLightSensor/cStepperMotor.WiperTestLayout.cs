/*
 * Sets positions, sizes, default texts and click handlers for controls on several tabs of the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;



namespace DigitalLightSensor  
{
    public partial class cStepperMotor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Speed, stop, test, de-energize and read-position buttons all route clicks to
        /// b_eventHandler_testTab.
        /// </summary>
        private void InitializeComponentPart4()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cStepperMotor));
            //
            // b_testReadCurrentWormPosition
            //
            this.b_testReadCurrentWormPosition.Click += new System.EventHandler(this.b_eventHandler_testTab);

            // 
            // l_testCurrentPosition
            // 
            this.l_testCurrentPosition.AutoSize = true;
            this.l_testCurrentPosition.Location = new System.Drawing.Point(523, 13);
            this.l_testCurrentPosition.Name = "l_testCurrentPosition";
            this.l_testCurrentPosition.Size = new System.Drawing.Size(178, 13);
            this.l_testCurrentPosition.TabIndex = 143;
            this.l_testCurrentPosition.Text = "CURRENT POSITION: UNKNOWN";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(414, 48);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(92, 20);
            this.textBox1.TabIndex = 142;
            this.textBox1.Text = "-4000";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 267);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 13);
            this.label4.TabIndex = 141;
            this.label4.Text = "ADDITIONAL WIPER OFF TIME (S):";
            // 
            // txBx_testAdditionalWiperOffTime_s
            // 
            this.txBx_testAdditionalWiperOffTime_s.Location = new System.Drawing.Point(247, 286);
            this.txBx_testAdditionalWiperOffTime_s.Name = "txBx_testAdditionalWiperOffTime_s";
            this.txBx_testAdditionalWiperOffTime_s.Size = new System.Drawing.Size(92, 20);
            this.txBx_testAdditionalWiperOffTime_s.TabIndex = 140;
            this.txBx_testAdditionalWiperOffTime_s.Text = "5";
            // 
            // b_testDeEnergizeMotors
            // 
            this.b_testDeEnergizeMotors.Location = new System.Drawing.Point(575, 213);
            this.b_testDeEnergizeMotors.Name = "b_testDeEnergizeMotors";
            this.b_testDeEnergizeMotors.Size = new System.Drawing.Size(95, 39);
            this.b_testDeEnergizeMotors.TabIndex = 139;
            this.b_testDeEnergizeMotors.Text = "DEENERGIZE MOTORS";
            this.b_testDeEnergizeMotors.UseVisualStyleBackColor = true;
            this.b_testDeEnergizeMotors.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_testInitAll
            // 
            this.b_testInitAll.Location = new System.Drawing.Point(233, 13);
            this.b_testInitAll.Name = "b_testInitAll";
            this.b_testInitAll.Size = new System.Drawing.Size(95, 39);
            this.b_testInitAll.TabIndex = 138;
            this.b_testInitAll.Text = "INITIALIZE TEST SETUP";
            this.b_testInitAll.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_testSpeedShow);
            this.panel1.Controls.Add(this.b_test_1dot5);
            this.panel1.Controls.Add(this.b_test_1dot25);
            this.panel1.Controls.Add(this.b_test_1dot0);
            this.panel1.Controls.Add(this.b_test_dot75);
            this.panel1.Controls.Add(this.b_test_dot5);
            this.panel1.Controls.Add(this.b_test_dot25);
            this.panel1.Location = new System.Drawing.Point(20, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 95);
            this.panel1.TabIndex = 137;
            // 
            // l_testSpeedShow
            // 
            this.l_testSpeedShow.AutoSize = true;
            this.l_testSpeedShow.Location = new System.Drawing.Point(126, 76);
            this.l_testSpeedShow.Name = "l_testSpeedShow";
            this.l_testSpeedShow.Size = new System.Drawing.Size(43, 13);
            this.l_testSpeedShow.TabIndex = 64;
            this.l_testSpeedShow.Text = "0.0 m/s";
            // 
            // b_test_1dot5
            // 
            this.b_test_1dot5.Location = new System.Drawing.Point(115, 42);
            this.b_test_1dot5.Name = "b_test_1dot5";
            this.b_test_1dot5.Size = new System.Drawing.Size(50, 28);
            this.b_test_1dot5.TabIndex = 69;
            this.b_test_1dot5.Text = "1.5";
            this.b_test_1dot5.UseVisualStyleBackColor = true;
            this.b_test_1dot5.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_1dot25
            // 
            this.b_test_1dot25.Location = new System.Drawing.Point(59, 42);
            this.b_test_1dot25.Name = "b_test_1dot25";
            this.b_test_1dot25.Size = new System.Drawing.Size(50, 28);
            this.b_test_1dot25.TabIndex = 68;
            this.b_test_1dot25.Text = "1.25";
            this.b_test_1dot25.UseVisualStyleBackColor = true;
            this.b_test_1dot25.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_1dot0
            // 
            this.b_test_1dot0.Location = new System.Drawing.Point(3, 42);
            this.b_test_1dot0.Name = "b_test_1dot0";
            this.b_test_1dot0.Size = new System.Drawing.Size(50, 28);
            this.b_test_1dot0.TabIndex = 67;
            this.b_test_1dot0.Text = "1.0";
            this.b_test_1dot0.UseVisualStyleBackColor = true;
            this.b_test_1dot0.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_dot75
            // 
            this.b_test_dot75.Location = new System.Drawing.Point(115, 8);
            this.b_test_dot75.Name = "b_test_dot75";
            this.b_test_dot75.Size = new System.Drawing.Size(50, 28);
            this.b_test_dot75.TabIndex = 66;
            this.b_test_dot75.Text = "0.75";
            this.b_test_dot75.UseVisualStyleBackColor = true;
            this.b_test_dot75.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_dot5
            // 
            this.b_test_dot5.Location = new System.Drawing.Point(59, 8);
            this.b_test_dot5.Name = "b_test_dot5";
            this.b_test_dot5.Size = new System.Drawing.Size(50, 28);
            this.b_test_dot5.TabIndex = 65;
            this.b_test_dot5.Text = "0.5";
            this.b_test_dot5.UseVisualStyleBackColor = true;
            this.b_test_dot5.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // b_test_dot25
            // 
            this.b_test_dot25.Location = new System.Drawing.Point(3, 8);
            this.b_test_dot25.Name = "b_test_dot25";
            this.b_test_dot25.Size = new System.Drawing.Size(50, 28);
            this.b_test_dot25.TabIndex = 64;
            this.b_test_dot25.Text = "0.25";
            this.b_test_dot25.UseVisualStyleBackColor = true;
            this.b_test_dot25.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // chkBx_motorRunsClockwise
            // 
            this.chkBx_motorRunsClockwise.AutoSize = true;
            this.chkBx_motorRunsClockwise.Location = new System.Drawing.Point(21, 13);
            this.chkBx_motorRunsClockwise.Name = "chkBx_motorRunsClockwise";
            this.chkBx_motorRunsClockwise.Size = new System.Drawing.Size(120, 17);
            this.chkBx_motorRunsClockwise.TabIndex = 136;
            this.chkBx_motorRunsClockwise.Text = "WIPE CLOCKWISE";
            this.chkBx_motorRunsClockwise.UseVisualStyleBackColor = true;
            // 
            // b_testStop
            // 
            this.b_testStop.Location = new System.Drawing.Point(575, 158);
            this.b_testStop.Name = "b_testStop";
            this.b_testStop.Size = new System.Drawing.Size(95, 39);
            this.b_testStop.TabIndex = 135;
            this.b_testStop.Text = "STOP";
            this.b_testStop.UseVisualStyleBackColor = true;
            this.b_testStop.Click += new System.EventHandler(this.b_eventHandler_testTab);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 206);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "TIME PER EACH LOOP (S):";
            // 
            // txBx_test_timePerEachLoop_s
            // 
            this.txBx_test_timePerEachLoop_s.Location = new System.Drawing.Point(247, 225);
            this.txBx_test_timePerEachLoop_s.Name = "txBx_test_timePerEachLoop_s";
            this.txBx_test_timePerEachLoop_s.Size = new System.Drawing.Size(92, 20);
            this.txBx_test_timePerEachLoop_s.TabIndex = 133;
            this.txBx_test_timePerEachLoop_s.Text = "70";
            // 
            // l_testStatusShow
            // 
            this.l_testStatusShow.AutoSize = true;

            this.l_testStatusShow.Location = new System.Drawing.Point(523, 328);
            this.l_testStatusShow.Name = "l_testStatusShow";
            this.l_testStatusShow.Size = new System.Drawing.Size(170, 13);
            this.l_testStatusShow.TabIndex = 132;
            this.l_testStatusShow.Text = "STATUS---TEST NOT STARTED.";
            // 
            // l_test_amountDone
            // 
            this.l_test_amountDone.AutoSize = true;
            this.l_test_amountDone.Location = new System.Drawing.Point(523, 306);
            this.l_test_amountDone.Name = "l_test_amountDone";
            this.l_test_amountDone.Size = new System.Drawing.Size(61, 13);
            this.l_test_amountDone.TabIndex = 131;
            this.l_test_amountDone.Text = "0 % DONE.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 130;
            this.label2.Text = "NUMBER OF DISTANCES:";
            // 
            // txBx_TestNumDistances
            // 
            this.txBx_TestNumDistances.Location = new System.Drawing.Point(247, 163);
            this.txBx_TestNumDistances.Name = "txBx_TestNumDistances";
            this.txBx_TestNumDistances.Size = new System.Drawing.Size(92, 20);
            this.txBx_TestNumDistances.TabIndex = 129;
            this.txBx_TestNumDistances.Text = "20";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "STEP DISTANCE:";
            // 
            // txBx_TestStepDistance
            // 
            this.txBx_TestStepDistance.Location = new System.Drawing.Point(247, 108);
            this.txBx_TestStepDistance.Name = "txBx_TestStepDistance";
            this.txBx_TestStepDistance.Size = new System.Drawing.Size(92, 20);
            this.txBx_TestStepDistance.TabIndex = 127;
            this.txBx_TestStepDistance.Text = "-4000";
            // 
            // b_testStartTest
            // 
            this.b_testStartTest.Location = new System.Drawing.Point(399, 158);
            this.b_testStartTest.Name = "b_testStartTest";
            this.b_testStartTest.Size = new System.Drawing.Size(95, 39);
            this.b_testStartTest.TabIndex = 126;
            this.b_testStartTest.Text = "TEST";
            this.b_testStartTest.UseVisualStyleBackColor = true;
            this.b_testStartTest.Click += new System.EventHandler(this.b_eventHandler_testTab);



            // 
            // tabDeleate
            // 
            this.tabDeleate.Controls.Add(this.textBox_output);
            this.tabDeleate.Controls.Add(this.grpBx_powerCalculation);
            this.tabDeleate.Controls.Add(this.b_usbTool_ledBlink);
            this.tabDeleate.Controls.Add(this.chkBx_ubsTool_oscEnable);
            this.tabDeleate.Controls.Add(this.b_usbToolOscEnable);
            this.tabDeleate.Controls.Add(this.txBx_usbTool_oscFreq_kHz);
            this.tabDeleate.Controls.Add(this.label21);
            this.tabDeleate.Controls.Add(this.txBx_inbuf_3);
            this.tabDeleate.Controls.Add(this.label20);
            this.tabDeleate.Controls.Add(this.txBx_outbuf_2);
            this.tabDeleate.Controls.Add(this.label19);
            this.tabDeleate.Controls.Add(this.txBx_inbuf_2);
            this.tabDeleate.Controls.Add(this.label14);
            this.tabDeleate.Controls.Add(this.txBx_inbuf_1);
            this.tabDeleate.Controls.Add(this.label15);
            this.tabDeleate.Controls.Add(this.txBx_inbuf_0);
            this.tabDeleate.Controls.Add(this.label18);
            this.tabDeleate.Controls.Add(this.b_deleteRxTx);
            this.tabDeleate.Controls.Add(this.txBx_pow_cycleTime_PROX_ms);
            this.tabDeleate.Controls.Add(this.label12);
            this.tabDeleate.Controls.Add(this.txBx_pow_i_ave_PROX_ma);
            this.tabDeleate.Controls.Add(this.label13);
            this.tabDeleate.Controls.Add(this.txBx_pow_cycleTime_NSEW_ms);
            this.tabDeleate.Controls.Add(this.label6);
            this.tabDeleate.Controls.Add(this.b_pow_calculate);
            this.tabDeleate.Controls.Add(this.txBx_pow_i_ave_NSEW_ma);
            this.tabDeleate.Controls.Add(this.label11);
            this.tabDeleate.Controls.Add(this.txBx_GWAITTime_ms);
            this.tabDeleate.Controls.Add(this.l_gwaitRevValueShow);
            this.tabDeleate.Controls.Add(this.txBx_pow_numPulses);
            this.tabDeleate.Controls.Add(this.label9);
            this.tabDeleate.Controls.Add(this.txBx_pow_pulseLen_us);
            this.tabDeleate.Controls.Add(this.label8);
            this.tabDeleate.Controls.Add(this.txBx_pow_LDR_ma);
            this.tabDeleate.Controls.Add(this.lLDR_mA);

            this.tabDeleate.Location = new System.Drawing.Point(4, 22);
            this.tabDeleate.Name = "tabDeleate";
            this.tabDeleate.Size = new System.Drawing.Size(850, 358);
            this.tabDeleate.TabIndex = 8;
            this.tabDeleate.Text = "deleate";
            this.tabDeleate.UseVisualStyleBackColor = true;

            //
            // b_usbTool_ledBlink
            // 
            this.b_usbTool_ledBlink.Location = new System.Drawing.Point(589, 310);
            this.b_usbTool_ledBlink.Name = "b_usbTool_ledBlink";
            this.b_usbTool_ledBlink.Size = new System.Drawing.Size(95, 39);
            this.b_usbTool_ledBlink.TabIndex = 149;
            this.b_usbTool_ledBlink.Text = "LED OFF";
            this.b_usbTool_ledBlink.UseVisualStyleBackColor = true;
            this.b_usbTool_ledBlink.Click += new System.EventHandler(this.b_usbTool_ledBlink_Click);
            // 
            // chkBx_ubsTool_oscEnable
            // 
            this.chkBx_ubsTool_oscEnable.AutoSize = true;
            this.chkBx_ubsTool_oscEnable.Location = new System.Drawing.Point(710, 110);
            this.chkBx_ubsTool_oscEnable.Name = "chkBx_ubsTool_oscEnable";
            this.chkBx_ubsTool_oscEnable.Size = new System.Drawing.Size(66, 17);
            this.chkBx_ubsTool_oscEnable.TabIndex = 148;
            this.chkBx_ubsTool_oscEnable.Text = "OSC EN";
            this.chkBx_ubsTool_oscEnable.UseVisualStyleBackColor = true;
            // 
            // b_usbToolOscEnable
            // 
            this.b_usbToolOscEnable.Location = new System.Drawing.Point(710, 62);
            this.b_usbToolOscEnable.Name = "b_usbToolOscEnable";
            this.b_usbToolOscEnable.Size = new System.Drawing.Size(95, 39);
            this.b_usbToolOscEnable.TabIndex = 147;
            this.b_usbToolOscEnable.Text = "OSC";
            this.b_usbToolOscEnable.UseVisualStyleBackColor = true;
            this.b_usbToolOscEnable.Click += new System.EventHandler(this.b_usbToolOscEnable_Click);
            // 
            // txBx_usbTool_oscFreq_kHz
            // 
            this.txBx_usbTool_oscFreq_kHz.Location = new System.Drawing.Point(730, 33);
            this.txBx_usbTool_oscFreq_kHz.Name = "txBx_usbTool_oscFreq_kHz";
            this.txBx_usbTool_oscFreq_kHz.Size = new System.Drawing.Size(85, 20);
            this.txBx_usbTool_oscFreq_kHz.TabIndex = 146;
            this.txBx_usbTool_oscFreq_kHz.Text = "2.0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(687, 36);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 145;
            this.label21.Text = "kHz:";
            // 
            // txBx_inbuf_3
            // 
            this.txBx_inbuf_3.Location = new System.Drawing.Point(542, 142);
            this.txBx_inbuf_3.Name = "txBx_inbuf_3";
            this.txBx_inbuf_3.Size = new System.Drawing.Size(85, 20);
            this.txBx_inbuf_3.TabIndex = 144;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(499, 149);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 143;
            this.label20.Text = "[3]:";
            // 
            // txBx_outbuf_2
            // 
            this.txBx_outbuf_2.Location = new System.Drawing.Point(552, 250);
            this.txBx_outbuf_2.Name = "txBx_outbuf_2";
            this.txBx_outbuf_2.Size = new System.Drawing.Size(85, 20);
            this.txBx_outbuf_2.TabIndex = 142;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(509, 257);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 141;
            this.label19.Text = "OUT:";
            // 
            // txBx_inbuf_2
            // 
            this.txBx_inbuf_2.Location = new System.Drawing.Point(542, 113);
            this.txBx_inbuf_2.Name = "txBx_inbuf_2";
            this.txBx_inbuf_2.Size = new System.Drawing.Size(85, 20);
            this.txBx_inbuf_2.TabIndex = 140;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(499, 82);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(22, 13);
            this.label14.TabIndex = 139;
            this.label14.Text = "[1]:";
            // 
            // txBx_inbuf_1
            // 
            this.txBx_inbuf_1.Location = new System.Drawing.Point(542, 79);
            this.txBx_inbuf_1.Name = "txBx_inbuf_1";
            this.txBx_inbuf_1.Size = new System.Drawing.Size(85, 20);
            this.txBx_inbuf_1.TabIndex = 138;
            this.txBx_inbuf_1.Text = "01";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(499, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 13);
            this.label15.TabIndex = 137;
            this.label15.Text = "[2]:";
            // 
            // txBx_inbuf_0
            // 
            this.txBx_inbuf_0.Location = new System.Drawing.Point(542, 50);
            this.txBx_inbuf_0.Name = "txBx_inbuf_0";
            this.txBx_inbuf_0.Size = new System.Drawing.Size(85, 20);
            this.txBx_inbuf_0.TabIndex = 136;
            this.txBx_inbuf_0.Text = USBTOOL0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(499, 53);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(22, 13);
            this.label18.TabIndex = 135;
            this.label18.Text = "[0]:";
            // 
            // b_deleteRxTx
            // 
            this.b_deleteRxTx.Location = new System.Drawing.Point(542, 192);
            this.b_deleteRxTx.Name = "b_deleteRxTx";
            this.b_deleteRxTx.Size = new System.Drawing.Size(95, 39);
            this.b_deleteRxTx.TabIndex = 134;
            this.b_deleteRxTx.Text = "RxTx";
            this.b_deleteRxTx.UseVisualStyleBackColor = true;
            this.b_deleteRxTx.Click += new System.EventHandler(this.b_deleteRxTx_Click);
            // 
            // txBx_pow_cycleTime_PROX_ms
            // 
            this.txBx_pow_cycleTime_PROX_ms.Location = new System.Drawing.Point(162, 307);
            this.txBx_pow_cycleTime_PROX_ms.Name = "txBx_pow_cycleTime_PROX_ms";
            this.txBx_pow_cycleTime_PROX_ms.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_cycleTime_PROX_ms.TabIndex = 133;
            this.txBx_pow_cycleTime_PROX_ms.Text = "0.0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(96, 310);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 132;
            this.label12.Text = "tcycle PROX (ms):";
            // 
            // txBx_pow_i_ave_PROX_ma
            // 
            this.txBx_pow_i_ave_PROX_ma.Location = new System.Drawing.Point(162, 281);
            this.txBx_pow_i_ave_PROX_ma.Name = "txBx_pow_i_ave_PROX_ma";
            this.txBx_pow_i_ave_PROX_ma.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_i_ave_PROX_ma.TabIndex = 131;
            this.txBx_pow_i_ave_PROX_ma.Text = "0.0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(96, 284);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 130;
            this.label13.Text = "i_ave PROX (mA):";
            // 
            // txBx_pow_cycleTime_NSEW_ms
            // 
            this.txBx_pow_cycleTime_NSEW_ms.Location = new System.Drawing.Point(159, 192);
            this.txBx_pow_cycleTime_NSEW_ms.Name = "txBx_pow_cycleTime_NSEW_ms";
            this.txBx_pow_cycleTime_NSEW_ms.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_cycleTime_NSEW_ms.TabIndex = 129;
            this.txBx_pow_cycleTime_NSEW_ms.Text = "0.0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(93, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "tcycle NSEW (ms):";
            // 
            // b_pow_calculate
            // 
            this.b_pow_calculate.Location = new System.Drawing.Point(138, 225);
            this.b_pow_calculate.Name = "b_pow_calculate";
            this.b_pow_calculate.Size = new System.Drawing.Size(95, 39);
            this.b_pow_calculate.TabIndex = 127;
            this.b_pow_calculate.Text = "CALC POWER";
            this.b_pow_calculate.UseVisualStyleBackColor = true;
            this.b_pow_calculate.Click += new System.EventHandler(this.b_pow_calculate_Click);
            // 
            // txBx_pow_i_ave_NSEW_ma
            // 
            this.txBx_pow_i_ave_NSEW_ma.Location = new System.Drawing.Point(159, 166);
            this.txBx_pow_i_ave_NSEW_ma.Name = "txBx_pow_i_ave_NSEW_ma";
            this.txBx_pow_i_ave_NSEW_ma.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_i_ave_NSEW_ma.TabIndex = 55;
            this.txBx_pow_i_ave_NSEW_ma.Text = "0.0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(93, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 54;
            this.label11.Text = "i_ave NSEW (mA):";
            // 
            // txBx_GWAITTime_ms
            // 
            this.txBx_GWAITTime_ms.Location = new System.Drawing.Point(159, 139);
            this.txBx_GWAITTime_ms.Name = "txBx_GWAITTime_ms";
            this.txBx_GWAITTime_ms.Size = new System.Drawing.Size(85, 20);
            this.txBx_GWAITTime_ms.TabIndex = 53;
            this.txBx_GWAITTime_ms.Text = "2";
            // 
            // l_gwaitRevValueShow
            // 
            this.l_gwaitRevValueShow.AutoSize = true;
            this.l_gwaitRevValueShow.Location = new System.Drawing.Point(9, 142);
            this.l_gwaitRevValueShow.Name = "l_gwaitRevValueShow";
            this.l_gwaitRevValueShow.Size = new System.Drawing.Size(144, 13);
            this.l_gwaitRevValueShow.TabIndex = 52;
            this.l_gwaitRevValueShow.Text = "GWAIT REG VALUE (5.6ms)";
            // 
            // txBx_pow_numPulses
            // 
            this.txBx_pow_numPulses.Location = new System.Drawing.Point(159, 106);
            this.txBx_pow_numPulses.Name = "txBx_pow_numPulses";
            this.txBx_pow_numPulses.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_numPulses.TabIndex = 51;
            this.txBx_pow_numPulses.Text = "3";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(56, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "PULSE LENG (us):";
            // 
            // txBx_pow_pulseLen_us
            // 
            this.txBx_pow_pulseLen_us.Location = new System.Drawing.Point(159, 72);
            this.txBx_pow_pulseLen_us.Name = "txBx_pow_pulseLen_us";
            this.txBx_pow_pulseLen_us.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_pulseLen_us.TabIndex = 49;
            this.txBx_pow_pulseLen_us.Text = "16";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(69, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 48;
            this.label8.Text = "No. of PULSES:";
            // 
            // txBx_pow_LDR_ma
            // 
            this.txBx_pow_LDR_ma.Location = new System.Drawing.Point(159, 43);
            this.txBx_pow_LDR_ma.Name = "txBx_pow_LDR_ma";
            this.txBx_pow_LDR_ma.Size = new System.Drawing.Size(85, 20);
            this.txBx_pow_LDR_ma.TabIndex = 47;
            this.txBx_pow_LDR_ma.Text = "300.0";
            // 
            // lLDR_mA
            // 
            this.lLDR_mA.AutoSize = true;
            this.lLDR_mA.Location = new System.Drawing.Point(97, 50);
            this.lLDR_mA.Name = "lLDR_mA";
            this.lLDR_mA.Size = new System.Drawing.Size(56, 13);
            this.lLDR_mA.TabIndex = 46;
            this.lLDR_mA.Text = "LDR (mA):";



            //
            // tabWiper
            //
            this.tabWiper.Controls.Add(this.panel_wiper);
            this.tabWiper.Location = new System.Drawing.Point(4, 22);
            this.tabWiper.Name = "tabWiper";
            this.tabWiper.Size = new System.Drawing.Size(850, 358);
            this.tabWiper.TabIndex = 9;
            this.tabWiper.Text = "WIPER";
            this.tabWiper.UseVisualStyleBackColor = true;

            // 
            // panel_wiper
            // 
            this.panel_wiper.Controls.Add(this.groupBox8);
            this.panel_wiper.Controls.Add(this.groupBox7);
            this.panel_wiper.Controls.Add(this.groupBox4);            
            this.panel_wiper.Controls.Add(this.button1);
            this.panel_wiper.Controls.Add(this.b_wiper_init);
            this.panel_wiper.Controls.Add(this.groupBox5);
            this.panel_wiper.Controls.Add(this.groupBox6);
            this.panel_wiper.Location = new System.Drawing.Point(3, 3);
            this.panel_wiper.Name = "panel_wiper";
            this.panel_wiper.Size = new System.Drawing.Size(716, 352);
            this.panel_wiper.TabIndex = 1;
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.radioButton6);
            this.groupBox8.Controls.Add(this.radioButton7);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Location = new System.Drawing.Point(506, 261);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(180, 82);
            this.groupBox8.TabIndex = 65;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "STATUS";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 62);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(160, 13);
            this.label28.TabIndex = 67;
            this.label28.Text = "Running in OSC SPEED MODE.";
            // 
            // radioButton6
            // 
            this.radioButton6.AutoCheck = false;
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(16, 39);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(78, 17);
            this.radioButton6.TabIndex = 66;
            this.radioButton6.Text = "COUNTER";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoCheck = false;
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new System.Drawing.Point(16, 19);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(88, 17);
            this.radioButton7.TabIndex = 65;
            this.radioButton7.Text = "CLOCKWISE";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(130, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 13);
            this.label29.TabIndex = 64;
            this.label29.Text = "1.5m/s";



            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button3);
            this.groupBox7.Controls.Add(this.textBox5);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.textBox6);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.textBox7);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Location = new System.Drawing.Point(506, 93);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(180, 158);
            this.groupBox7.TabIndex = 62;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "OSCILLATE WIPER POSITION";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(9, 121);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(109, 27);
            this.button3.TabIndex = 56;
            this.button3.Text = "OSCILLATE";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(86, 92);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(41, 20);
            this.textBox5.TabIndex = 61;
            this.textBox5.Text = "10";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 95);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 13);
            this.label25.TabIndex = 60;
            this.label25.Text = "PERIOD (s)";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(83, 66);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(44, 20);
            this.textBox6.TabIndex = 59;
            this.textBox6.Text = "+90";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 69);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 13);
            this.label26.TabIndex = 58;
            this.label26.Text = "STOP (DEG)";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(83, 40);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(44, 20);
            this.textBox7.TabIndex = 57;
            this.textBox7.Text = "-90";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 41);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(75, 13);
            this.label27.TabIndex = 56;
            this.label27.Text = "START (DEG)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.textBox4);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Location = new System.Drawing.Point(370, 93);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(130, 158);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "OSCILLATE WIPER SPEED";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(9, 121);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(109, 27);
            this.button2.TabIndex = 56;
            this.button2.Text = "OSCILLATE";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(74, 92);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(41, 20);
            this.textBox4.TabIndex = 61;
            this.textBox4.Text = "10";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 95);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 13);
            this.label24.TabIndex = 60;
            this.label24.Text = "PERIOD (s)";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(71, 66);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(44, 20);
            this.textBox3.TabIndex = 59;
            this.textBox3.Text = "1.5";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 13);
            this.label23.TabIndex = 58;
            this.label23.Text = "HIGH (m/s)";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(71, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(44, 20);
            this.textBox2.TabIndex = 57;
            this.textBox2.Text = "0.5";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 56;
            this.label22.Text = "LOW (m/s)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(24, 273);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 64);
            this.button1.TabIndex = 55;
            this.button1.Text = "STOP TARGET DIRECTLY ABOVE DUT";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // b_wiper_init
            // 
            this.b_wiper_init.Location = new System.Drawing.Point(33, 20);
            this.b_wiper_init.Name = "b_wiper_init";
            this.b_wiper_init.Size = new System.Drawing.Size(110, 53);
            this.b_wiper_init.TabIndex = 54;
            this.b_wiper_init.Text = "INITIALIZE";
            this.b_wiper_init.UseVisualStyleBackColor = true;
            this.b_wiper_init.Click += new System.EventHandler(this.b_wiper_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Controls.Add(this.l_wiper_radius_inch_value);
            this.groupBox5.Controls.Add(this.b_wiper_updateSpeed);
            this.groupBox5.Controls.Add(this.txBx_wiper_radius_cm);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.txBx_wiper_mPERs);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Location = new System.Drawing.Point(140, 92);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(214, 251);
            this.groupBox5.TabIndex = 48;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "SPEED";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Location = new System.Drawing.Point(14, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 122);
            this.groupBox2.TabIndex = 55;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ONE CLICK SPEED";
            
            //
            // panel4
            //
            this.panel4.Controls.Add(this.button4);
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.button6);
            this.panel4.Controls.Add(this.button7);
            this.panel4.Controls.Add(this.button8);
            this.panel4.Controls.Add(this.button9);
            this.panel4.Location = new System.Drawing.Point(6, 19);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(175, 78);
            this.panel4.TabIndex = 63;
            //
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(115, 42);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(50, 28);
            this.button4.TabIndex = 69;
            this.button4.Text = "1.5";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(59, 42);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(50, 28);
            this.button5.TabIndex = 68;
            this.button5.Text = "1.25";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(3, 42);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(50, 28);
            this.button6.TabIndex = 67;
            this.button6.Text = "1.0";
            this.button6.UseVisualStyleBackColor = true;
            //
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(115, 8);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(50, 28);
            this.button7.TabIndex = 66;
            this.button7.Text = "0.75";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(59, 8);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(50, 28);
            this.button8.TabIndex = 65;
            this.button8.Text = "0.5";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(3, 8);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(50, 28);
            this.button9.TabIndex = 64;
            this.button9.Text = "0.25";
            this.button9.UseVisualStyleBackColor = true;

            // 
            // l_wiper_radius_inch_value
            // 
            this.l_wiper_radius_inch_value.AutoSize = true;
            this.l_wiper_radius_inch_value.Location = new System.Drawing.Point(138, 47);
            this.l_wiper_radius_inch_value.Name = "l_wiper_radius_inch_value";
            this.l_wiper_radius_inch_value.Size = new System.Drawing.Size(33, 13);
            this.l_wiper_radius_inch_value.TabIndex = 55;
            this.l_wiper_radius_inch_value.Text = "6.00\"";
            // 
            // b_wiper_updateSpeed
            // 
            this.b_wiper_updateSpeed.Location = new System.Drawing.Point(49, 70);
            this.b_wiper_updateSpeed.Name = "b_wiper_updateSpeed";
            this.b_wiper_updateSpeed.Size = new System.Drawing.Size(109, 27);
            this.b_wiper_updateSpeed.TabIndex = 53;
            this.b_wiper_updateSpeed.Text = "UPDATE SPEED";
            this.b_wiper_updateSpeed.UseVisualStyleBackColor = true;
            this.b_wiper_updateSpeed.Click += new System.EventHandler(this.b_wiper_Click);
            // 
            // txBx_wiper_radius_cm
            // 
            this.txBx_wiper_radius_cm.Location = new System.Drawing.Point(86, 44);
            this.txBx_wiper_radius_cm.Name = "txBx_wiper_radius_cm";
            this.txBx_wiper_radius_cm.Size = new System.Drawing.Size(43, 20);
            this.txBx_wiper_radius_cm.TabIndex = 50;
            this.txBx_wiper_radius_cm.Text = "25.4";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 47);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(74, 13);
            this.label32.TabIndex = 49;
            this.label32.Text = "RADIUS (cm):";
            // 
            // txBx_wiper_mPERs
            // 
            this.txBx_wiper_mPERs.Location = new System.Drawing.Point(86, 19);
            this.txBx_wiper_mPERs.Name = "txBx_wiper_mPERs";
            this.txBx_wiper_mPERs.Size = new System.Drawing.Size(85, 20);
            this.txBx_wiper_mPERs.TabIndex = 48;
            this.txBx_wiper_mPERs.Text = "1.5";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(46, 22);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(25, 13);
            this.label33.TabIndex = 44;
            this.label33.Text = "m/s";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.b_wiper_stop);
            this.groupBox6.Controls.Add(this.b_wiper_counter);
            this.groupBox6.Controls.Add(this.b_wiper_clockwise);
            this.groupBox6.Location = new System.Drawing.Point(24, 92);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(110, 175);
            this.groupBox6.TabIndex = 46;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DIRECTION";
            // 
            // b_wiper_stop
            // 
            this.b_wiper_stop.Location = new System.Drawing.Point(8, 116);
            this.b_wiper_stop.Name = "b_wiper_stop";
            this.b_wiper_stop.Size = new System.Drawing.Size(95, 43);
            this.b_wiper_stop.TabIndex = 14;
            this.b_wiper_stop.Text = "STOP";
            this.b_wiper_stop.UseVisualStyleBackColor = true;
            this.b_wiper_stop.Click += new System.EventHandler(this.b_wiper_Click);
            // 
            // b_wiper_counter
            // 
            this.b_wiper_counter.Location = new System.Drawing.Point(8, 69);
            this.b_wiper_counter.Name = "b_wiper_counter";
            this.b_wiper_counter.Size = new System.Drawing.Size(95, 39);
            this.b_wiper_counter.TabIndex = 13;
            this.b_wiper_counter.Text = "COUNTER CLOCKWISE";
            this.b_wiper_counter.UseVisualStyleBackColor = true;
            this.b_wiper_counter.Click += new System.EventHandler(this.b_wiper_Click);
            // 
            // b_wiper_clockwise
            // 
            this.b_wiper_clockwise.Location = new System.Drawing.Point(9, 21);
            this.b_wiper_clockwise.Name = "b_wiper_clockwise";
            this.b_wiper_clockwise.Size = new System.Drawing.Size(95, 39);
            this.b_wiper_clockwise.TabIndex = 12;
            this.b_wiper_clockwise.Text = "CLOCKWISE";
            this.b_wiper_clockwise.UseVisualStyleBackColor = true;
            this.b_wiper_clockwise.Click += new System.EventHandler(this.b_wiper_Click);
            //
            // DUT ANGLE TAB
            //
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(850, 358);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "DUT ANGLE";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox12);
            this.panel3.Controls.Add(this.groupBox11);
            this.panel3.Controls.Add(this.groupBox9);
            this.panel3.Controls.Add(this.groupBox10);
            this.panel3.Controls.Add(this.button13);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(716, 352);
            this.panel3.TabIndex = 2;
            //
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button15);
            this.groupBox12.Controls.Add(this.button14);
            this.groupBox12.Location = new System.Drawing.Point(492, 16);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(208, 108);
            this.groupBox12.TabIndex = 70;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "UNTANGLE USB CABLE";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(106, 22);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(94, 72);
            this.button15.TabIndex = 70;
            this.button15.Text = "ROTATE COUNTER CLOCKWISE TO 0 DEG";
            this.button15.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(6, 22);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(94, 72);
            this.button14.TabIndex = 69;
            this.button14.Text = "ROTATE CLOCKWISE TO 0 DEG";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button11);
            this.groupBox11.Controls.Add(this.textBox11);
            this.groupBox11.Controls.Add(this.label37);
            this.groupBox11.Location = new System.Drawing.Point(33, 82);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(170, 96);
            this.groupBox11.TabIndex = 68;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "POSITION";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(8, 48);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(110, 40);
            this.button11.TabIndex = 69;
            this.button11.Text = "GO TO POSITION";
            this.button11.UseVisualStyleBackColor = true;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(18, 22);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(44, 20);
            this.textBox11.TabIndex = 62;
            this.textBox11.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(68, 25);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(36, 13);
            this.label37.TabIndex = 62;
            this.label37.Text = "(DEG)";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.pictureBox1);
            this.groupBox9.Location = new System.Drawing.Point(503, 149);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(200, 190);
            this.groupBox9.TabIndex = 65;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "STATUS";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(172, 80);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(25, 13);
            this.label39.TabIndex = 69;
            this.label39.Text = "+90";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 80);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(22, 13);
            this.label38.TabIndex = 68;
            this.label38.Text = "-90";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(56, 165);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(97, 13);
            this.label30.TabIndex = 67;
            this.label30.Text = "ANGLE IS: 0 DEG.";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(97, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(13, 13);
            this.label31.TabIndex = 64;
            this.label31.Text = "0";
            //
            // pictureBox1
            //
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(59, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 97);
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button10);
            this.groupBox10.Controls.Add(this.textBox8);
            this.groupBox10.Controls.Add(this.label34);
            this.groupBox10.Controls.Add(this.textBox9);
            this.groupBox10.Controls.Add(this.label35);
            this.groupBox10.Controls.Add(this.textBox10);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Location = new System.Drawing.Point(33, 184);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(170, 158);
            this.groupBox10.TabIndex = 62;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "OSCILLATE ROTATION POSITION";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(9, 121);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(109, 27);
            this.button10.TabIndex = 56;
            this.button10.Text = "OSCILLATE";
            this.button10.UseVisualStyleBackColor = true;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(89, 92);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(41, 20);
            this.textBox8.TabIndex = 61;
            this.textBox8.Text = "10";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(9, 95);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(62, 13);
            this.label34.TabIndex = 60;
            this.label34.Text = "PERIOD (s)";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(86, 66);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(44, 20);
            this.textBox9.TabIndex = 59;
            this.textBox9.Text = "90";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 69);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 13);
            this.label35.TabIndex = 58;
            this.label35.Text = "STOP (DEG)";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(86, 40);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(44, 20);
            this.textBox10.TabIndex = 57;
            this.textBox10.Text = "-90";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 41);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(75, 13);
            this.label36.TabIndex = 56;
            this.label36.Text = "START (DEG)";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(65, 12);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(110, 53);
            this.button13.TabIndex = 54;
            this.button13.Text = "INITIALIZE";
            this.button13.UseVisualStyleBackColor = true;
            //
            // DISPLACEMENT TAB
            //
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(850, 358);
            this.tabPage2.TabIndex = 11;
            this.tabPage2.Text = "DISPLACEMENT";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox16);
            this.panel5.Controls.Add(this.groupBox14);
            this.panel5.Controls.Add(this.groupBox15);
            this.panel5.Controls.Add(this.groupBox17);
            this.panel5.Location = new System.Drawing.Point(3, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(605, 352);
            this.panel5.TabIndex = 1;
            // 
            // groupBox16
            //
            this.groupBox16.Controls.Add(this.panel6);
            this.groupBox16.Location = new System.Drawing.Point(398, 9);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(192, 207);
            this.groupBox16.TabIndex = 105;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "ONE CLICK DISTANCE";
            //
            // panel6
            //
            this.panel6.Controls.Add(this.button20);
            this.panel6.Controls.Add(this.button21);
            this.panel6.Controls.Add(this.button24);
            this.panel6.Controls.Add(this.button25);
            this.panel6.Controls.Add(this.button27);
            this.panel6.Controls.Add(this.button28);
            this.panel6.Controls.Add(this.button29);
            this.panel6.Controls.Add(this.button30);
            this.panel6.Controls.Add(this.button31);
            this.panel6.Controls.Add(this.button32);
            this.panel6.Controls.Add(this.button33);
            this.panel6.Controls.Add(this.button34);
            this.panel6.Controls.Add(this.button35);
            this.panel6.Controls.Add(this.button36);
            this.panel6.Controls.Add(this.button37);
            this.panel6.Location = new System.Drawing.Point(6, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(175, 178);
            this.panel6.TabIndex = 139;
            //
            // button20
            //
            this.button20.Location = new System.Drawing.Point(115, 142);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(50, 28);
            this.button20.TabIndex = 78;
            this.button20.Text = "150mm";
            this.button20.UseVisualStyleBackColor = true;
            //
            // button21
            //
            this.button21.Location = new System.Drawing.Point(59, 142);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(50, 28);
            this.button21.TabIndex = 77;
            this.button21.Text = "140mm";
            this.button21.UseVisualStyleBackColor = true;
            //
            // button24
            //
            this.button24.Location = new System.Drawing.Point(3, 142);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(50, 28);
            this.button24.TabIndex = 76;
            this.button24.Text = "130mm";
            this.button24.UseVisualStyleBackColor = true;
            //
            // button25
            //
            this.button25.Location = new System.Drawing.Point(115, 110);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(50, 28);
            this.button25.TabIndex = 75;
            this.button25.Text = "120mm";
            this.button25.UseVisualStyleBackColor = true;
            //
            // button27
            //
            this.button27.Location = new System.Drawing.Point(59, 110);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(50, 28);
            this.button27.TabIndex = 74;
            this.button27.Text = "110mm";
            this.button27.UseVisualStyleBackColor = true;
            //
            // button28
            //
            this.button28.Location = new System.Drawing.Point(3, 110);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(50, 28);
            this.button28.TabIndex = 73;
            this.button28.Text = "100mm";
            this.button28.UseVisualStyleBackColor = true;
            //
            // button29
            //
            this.button29.Location = new System.Drawing.Point(115, 76);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(50, 28);
            this.button29.TabIndex = 72;
            this.button29.Text = "90mm";
            this.button29.UseVisualStyleBackColor = true;
            //
            // button30
            //
            this.button30.Cursor = System.Windows.Forms.Cursors.Default;
            this.button30.Location = new System.Drawing.Point(59, 76);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(50, 28);
            this.button30.TabIndex = 71;
            this.button30.Text = "80mm";
            this.button30.UseVisualStyleBackColor = true;
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(3, 76);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(50, 28);
            this.button31.TabIndex = 70;
            this.button31.Text = "70mm";
            this.button31.UseVisualStyleBackColor = true;
            //
            // button32
            //
            this.button32.Location = new System.Drawing.Point(115, 42);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(50, 28);
            this.button32.TabIndex = 69;
            this.button32.Text = "60mm";
            this.button32.UseVisualStyleBackColor = true;
            //
            // button33
            //
            this.button33.Location = new System.Drawing.Point(59, 42);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(50, 28);
            this.button33.TabIndex = 68;
            this.button33.Text = "50mm";
            this.button33.UseVisualStyleBackColor = true;
            //
            // button34
            //
            this.button34.Location = new System.Drawing.Point(3, 42);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(50, 28);
            this.button34.TabIndex = 67;
            this.button34.Text = "40mm";
            this.button34.UseVisualStyleBackColor = true;
            //
            // button35
            //
            this.button35.Location = new System.Drawing.Point(115, 8);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(50, 28);
            this.button35.TabIndex = 66;
            this.button35.Text = "30mm";
            this.button35.UseVisualStyleBackColor = true;
            //
            // button36
            //
            this.button36.Cursor = System.Windows.Forms.Cursors.Default;
            this.button36.Location = new System.Drawing.Point(59, 8);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(50, 28);
            this.button36.TabIndex = 65;
            this.button36.Text = "20mm";
            this.button36.UseVisualStyleBackColor = true;
            //
            // button37
            //
            this.button37.Location = new System.Drawing.Point(3, 8);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(50, 28);
            this.button37.TabIndex = 64;
            this.button37.Text = "10mm";
            this.button37.UseVisualStyleBackColor = true;
            //
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.textBox15);
            this.groupBox14.Controls.Add(this.button16);
            this.groupBox14.Controls.Add(this.label40);
            this.groupBox14.Controls.Add(this.button17);
            this.groupBox14.Controls.Add(this.button19);
            this.groupBox14.Controls.Add(this.button18);
            this.groupBox14.Location = new System.Drawing.Point(6, 7);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(128, 318);
            this.groupBox14.TabIndex = 105;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "SLIDE MODEL";
            //
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(12, 90);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(57, 20);
            this.textBox15.TabIndex = 103;
            this.textBox15.Text = "223.655";
            //
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(12, 227);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(101, 76);
            this.button16.TabIndex = 106;
            this.button16.Text = " STOP";
            this.button16.UseVisualStyleBackColor = true;
            //
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(9, 70);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(113, 13);
            this.label40.TabIndex = 107;
            this.label40.Text = "SLIDE LENGTH (mm):";
        }
    }
}
