/*
 * Runs the sensor's bench tests from a form: button handlers reset state and raise one test flag,
 * and Do_Tests, on each call, runs the step method for every raised flag. Each step moves a
 * counter (spot position, aperture diameter, blink rate, structure index), logs a reading or
 * paints the monitor, and lowers its flag and saves or prints the log when the counter passes its
 * end. Angular and light box steps run on button clicks instead, and blink steps run on timer2
 * ticks. Clear_All_Tests is the shared reset most start handlers call before raising their own
 * flag. Other handlers keep register 0x00 and its checkboxes and combo boxes in step, always
 * between Set_Test_Mode and Set_User_Mode, and copy coefficient text boxes into and out of
 * Chip.APP_Color_Setup.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTCS3790_FORM : Form, DigitalLightSensor.IChildClosing
    {
        //Test
        private void Do_Tests()
        {
            // A positive LED_On1_Run is a run time in milliseconds measured from LED_On1_Start.
            // Once the elapsed time passes it, 0x00 is written to register 0xC3 and the run is
            // zeroed so the write happens once. Example: run 500 and start 600 ms ago gives 600 >
            // 500, so it writes and resets.
            if (LED_On1_Run > 0)
            {
                TimeSpan val = DateTime.Now - LED_On1_Start;
                double deltaT = val.TotalMilliseconds;
                if (deltaT > LED_On1_Run)
                {
                    mTCS3790_Sensor.HAL_I2C_WriteRegByte(0xC3, 0x00);
                    LED_On1_Run = 0;    // run LEDs off
                }
            }

            if (m_TestA_Scan_Test)
                Do_TestA_Scan();

            // The reading goes into the LuxMeter_Log slot at the current m_Log_Index. This method
            // never advances that index, so repeated calls overwrite the same slot until something
            // else moves it.
            if (m_Log_LuxMeter)
            { 
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }

            if (m_Pulse_Distance_Test)
                Do_Pulse_Distance_Test();

            if (m_Monitor_Spot_Test)
                Do_Monitor_Spot_Test();

            if (m_Aperture_Test)
                Do_Aperture_Test();

            if (m_Prox_ManyPulse_Test)
                Do_Prox_ManyPulse_Test();

            if (m_Prox_Power_Test)
                Do_Prox_Power_Test();

            if (m_Prox_AllPulse_Test)
                Do_Prox_AllPulse_Test();

            // The all-states steppers run only while m_Log_Index modulo 3 equals 2, for example at
            // 2, 5 or 8 but not at 3 or 4. If the index stays on such a value, they run on every
            // call.
            if (m_Log_Index % 3 == 2)
            {
                if (m_Inc_All_States_LuxMeter)
                    Do_AllState_LuxMeter();

                if (m_Inc_All_States)
                    Do_AllState();

                if (m_Inc_All_States_Lux)
                    Do_AllState_Lux();
            }
        }


        /// <summary>
        /// Lowers every test flag that Do_Tests dispatches except the lux meter logging flag. It
        /// also turns auto gain off, stops timer2 and turns the LED off through LedState(false).
        /// Lux meter logging keeps running, so handlers that call Start_LuxMeter first still have a
        /// running meter after this reset.
        /// </summary>
        private void Clear_All_Tests()
        {
            m_Blink_Test = false;
            m_Monitor_Spot_Test = false;
            m_Inc_All_States_LuxMeter = false;
            m_Inc_All_States_Lux = false;
            m_Inc_All_States = false;
            m_Aperture_Test = false;
            m_Angular_Test = false;

            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
            m_Pulse_Distance_Test = false;

            timer2.Enabled = false;
            nRunning.Text = ".....";

            mTCS3790_Sensor.LedState(false);

            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_TestA_Scan_Test = false;
        }

        /// <summary>
        /// Checking auto gain locks the manual gain and clear/IR controls, and unchecking unlocks
        /// them. In both cases clear/IR sequencing is unchecked and its handler is called directly,
        /// so the dependent controls follow the new state.
        /// </summary>
        private void cbAutoGain_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbAutoGain.Checked)
            {
                mAutoGainInit = true;

                nFcnALSGain.Enabled = false;
                nRegAGAIN.Enabled = false;
                nRegAGAIN_X.Enabled = false; 

                bClear_or_IR.Enabled = false;
                cbClr_IR.Enabled = false;
                cbClr_IR.Checked = false;
                cbseq_CLR_IR_CheckStateChanged(sender, e);
            }
            else
            {
                mAutoGainInit = false;

                nFcnALSGain.Enabled = true;
                nRegAGAIN.Enabled = true;
                nRegAGAIN_X.Enabled = true;

                bClear_or_IR.Enabled = true;
                cbClr_IR.Enabled = true;
                cbClr_IR.Checked = false;
                cbseq_CLR_IR_CheckStateChanged(sender, e);
            }

            // If bit 7 of register 0xC0 reads set, the bClear_or_IR click handler runs again so it
            // acts on the changed settings.
            byte status = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0xC0);
            if ((status & 0x80) != 0)
            {
                bClear_or_IR_Click(sender, e);
            }
        }

        private void cbseq_CLR_IR_CheckStateChanged(object sender, EventArgs e)
        {
            // While sequencing is on, the IR channel display is shown and the integration time and
            // enable controls are locked.
            if (cbClr_IR.Checked)
            {
                mSeq_CLR_IR = true;
                txtFcnChIR.Visible = true;
                nFcnChIR.Visible = true;

                nFcnALSTime.Enabled = false;
                nRegATIME.Enabled = false;
                nRegATIME_ms.Enabled = false;

                bClear_or_IR.Enabled = false;
                nRegWEN.Enabled = false;
                nRegAEN.Enabled = false;
            }
            else
            {
                mSeq_CLR_IR = false;
                mSeq_CLR_IR2 = false;
                txtFcnChIR.Visible = false;
                nFcnChIR.Visible = false;

                nFcnALSTime.Enabled = true;
                nRegATIME.Enabled = true;
                nRegATIME_ms.Enabled = true;

                bClear_or_IR.Enabled = true;
                nRegWEN.Enabled = true;
                nRegAEN.Enabled = true;

                // Auto gain keeps bClear_or_IR locked even after sequencing turns off, matching
                // the checked branch of cbAutoGain.
                if (cbAutoGain.Checked)
                    bClear_or_IR.Enabled = false;
            }

            // Same read-back as in cbAutoGain_CheckStateChanged: a set bit 7 in register 0xC0
            // re-runs the bClear_or_IR handler.
            byte status = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0xC0);
            if ((status & 0x80) != 0)
            {
                bClear_or_IR_Click(sender, e);
            }
        }

        private void bLogLuxMeter_Click(object sender, EventArgs e)
        {
            // When a register 0x00 scan is active, this click also advances it by one sample, the
            // same step Do_Tests takes.
            if (m_TestA_Scan_Test)
                Do_TestA_Scan();

            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                this.bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                // If Start fails, the flag stays false and the button text is left unchanged.
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (m_Log_LuxMeter == false)
                    return;

                this.bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }
        /// <summary>
        /// Calling this while already logging returns true without restarting the meter. On failure
        /// it shows a message and returns false, so callers can leave before they clear any running
        /// test.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter)
                return true;

            this.m_Log_LuxMeter = m_Lux_Meter.Start();
            if (m_Log_LuxMeter)
            {
                this.bLogLuxMeter.Text = "Stop Lux Meter";
                return true;
            }
            else
            {
                MessageBox.Show("Lux Meter didn't start");
                return false;
            }
        }
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Paint_Spot_Center();
            // Center is only flipped here and is not read in this code.
            Center = !Center;
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException if the spot or square combo text is not a whole
        /// number. The spot is painted at (0, 0) through Paint_Spot_X only when the second monitor
        /// exists.
        /// </summary>
        private void Paint_Spot_Center()
        {
            Clear_All_Tests();
            m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
            m_Square_Size = Convert.ToInt32(cbSquareSize.Text);

            if (Monitor2.Exists == false)
            {
                MessageBox.Show("Monitor not available");
            }
            else
            {
                Reset_Timer();
                Update_States_Display(ref Chip);

                Monitor2.Paint_Spot_X(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            }
        }

        private void cbSpotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Paint_Spot_Center();
        }

        private void cbSquareSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Paint_Spot_Center();
        }

        private void bPointLightTest_Click(object sender, EventArgs e)
        {
            if (Monitor2.Exists == false)
            {
                Clear_All_Tests();
                return;
            }

            m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
            m_Square_Size = Convert.ToInt32(cbSquareSize.Text);

            // The color gain is set before Clear_All_Tests, which turns auto gain off, so the
            // fixed gain stays in place for the whole scan.
            mTCS3790_Sensor.HAL_Dev_Set_Color_xGain(ref Chip.Device, 0x40);

            Clear_All_Tests();

            m_Monitor_Spot_Test = true;
            // The scan starts at the top-left corner of the square. For example, a square of 100
            // starts the scan at (-50, -50).
            m_MX = -m_Square_Size / 2;
            m_MY = -m_Square_Size / 2;

            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            
            Spot_Array_Clear.Clear();
            Spot_Array_Red.Clear();
            Spot_Array_Green.Clear();
            Spot_Array_Blue.Clear();
            
            // Each channel list starts with its label, so each block of rows in the printed CSV
            // begins with its channel name.
            Spot_Array_Clear.Add("Clear");
            Spot_Array_Red.Add("Red");
            Spot_Array_Green.Add("Green");
            Spot_Array_Blue.Add("Blue");
            
            Spot_Clear = "";
            Spot_Red = "";
            Spot_Green = "";
            Spot_Blue = "";
            m_SkipCount = 0;

            nRunning.Text = "Running";
        }

        private void Do_Monitor_Spot_Test()
        {
            if (Monitor2.Exists == false)
            {
                m_Monitor_Spot_Test = false;
                return;
            }

            // The counter alternates 0 and 1, so a reading is taken on every second call. The call
            // in between gives the sensor a full cycle under the newly painted spot.
            if(m_SkipCount++ < 1)  // Skip this read to allow data prime
                return;

            m_SkipCount = 0;
            // The position shown is the spot painted on the previous call, and that is the spot
            // the appended readings belong to.
            nData.Text = (m_MX.ToString() + ", " + m_MY.ToString());

            Spot_Clear = Spot_Clear + Chip.Device.Clear.ToString() + ", ";
            Spot_Red = Spot_Red + Chip.Device.Color.Red.ToString() + ", ";
            Spot_Green = Spot_Green + Chip.Device.Color.Green.ToString() + ", ";
            Spot_Blue = Spot_Blue + Chip.Device.Color.Blue.ToString() + ", ";


            // X moves by half the spot size, so neighboring spots overlap by half. The spot size
            // must be at least 2, because integer half of 1 is 0 and the scan would never move.
            // Example: spot 20 and square 100 give X = -50, -40, ..., 50. The next value, 60, is
            // past 50, so that row of 11 samples is stored and Y moves on by 10.
            m_MX += m_Spot_Size / 2;

            if (m_MX > m_Square_Size / 2)
            {

                m_MX = -m_Square_Size / 2;
                m_MY += m_Spot_Size / 2;
                
                Spot_Array_Clear.Add(Spot_Clear);
                Spot_Array_Red.Add(Spot_Red);
                Spot_Array_Green.Add(Spot_Green);
                Spot_Array_Blue.Add(Spot_Blue);
                Spot_Clear = "";
                Spot_Red = "";
                Spot_Green = "";
                Spot_Blue = "";
            }

            // The scan ends once Y passes half the square, after 11 rows in the example above. The
            // spot is then repainted at the center, because the paint below runs on this final
            // call too.
            if(m_MY > m_Square_Size/2)
            {
                m_Monitor_Spot_Test = false;
                m_MY = 0; m_MX = 0;
                Log_Spot("Spot_Test");
                nRunning.Text = ".....";
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }


        private void Log_Spot(string test)
        {
            // timer1 is held off while the CSV is written and is turned on afterward, even if it
            // was off before.
            timer1.Enabled = false;
            System.Collections.ArrayList log = new System.Collections.ArrayList();
            int i;
            
            // Rows are written as all Clear rows, then all Red, Green and Blue rows. Each block
            // starts with the label row added when the scan began.
            for (i=0; i<Spot_Array_Clear.Count; i++)
                log.Add(Spot_Array_Clear[i]);
            for (i = 0; i < Spot_Array_Red.Count; i++)
                log.Add(Spot_Array_Red[i]);
            for (i = 0; i < Spot_Array_Green.Count; i++)
                log.Add(Spot_Array_Green[i]);
            for (i = 0; i < Spot_Array_Blue.Count; i++)
                log.Add(Spot_Array_Blue[i]);

            // The CSV name joins the part name, the comment text and the test name with
            // underscores.
            string csv = mTCS3790_Sensor.Get_PartName() + "_" + nComments.Text + "_" + test;
            m_Util.Print_String_Array_CSV(csv, log);

            timer1.Enabled = true;
        }

        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
            // A second click stops the test and turns logging off. A first click resets the time
            // and gain sequences to their starts, plus the lux sequence for this variant. Stepping
            // then happens in Do_Tests on indexes where m_Log_Index modulo 3 equals 2.
            if (m_Inc_All_States_Lux)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States_Lux = true;
                nRunning.Text = "Running";

                mTCS3790_Sensor.Next_ATime(ref Chip, true);
                mTCS3790_Sensor.Next_AGain(ref Chip, true);
                Next_Lux(true);
                Update_States_Display(ref Chip);
                Reset_Log(true);            // Do Last
            }
        }

        private void nAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States = true;
                nRunning.Text = "Running";

                mTCS3790_Sensor.Next_ATime(ref Chip, true);
                mTCS3790_Sensor.Next_AGain(ref Chip, true);
                Update_States_Display(ref Chip);
                Reset_Log(true);            // Do Last
            }
        }

        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                // The meter is started before Clear_All_Tests, so if it fails to start, whatever
                // was running keeps running.
                if (Start_LuxMeter() == false)
                    return;

                Clear_All_Tests();
                m_Inc_All_States_LuxMeter = true;
                nRunning.Text = "Running";

                mTCS3790_Sensor.Next_ATime(ref Chip, true);
                mTCS3790_Sensor.Next_AGain(ref Chip, true);
                Update_States_Display(ref Chip);
                Reset_Log(true);            // Do Last
            }
        }


        /// <summary>
        /// The first click sets -90 degrees, and each later click logs the reading at the current
        /// angle and moves on by 5 degrees. Do_Tests does not dispatch this test, so it only
        /// advances on clicks. That gives 37 logged angles from -90 to 90. The click that logs 90
        /// pushes the angle to 95, which ends the test and saves the log.
        /// </summary>
        private void bAngularTest_Click(object sender, EventArgs e)
        {
            if (m_Angular_Test)
            {
                Do_Angular_Test();
            }
            else
            {
                Clear_All_Tests();
                m_Angular_Test = true;
                Reset_Log(false);
                m_Angle = -90;
                bAngularTest.Text = "Set to " + m_Angle.ToString() + "deg";
                nData.Text = m_Angle.ToString();
                nRunning.Text = "Running";
            }
        }

        private void Do_Angular_Test()
        {
            // The current m_Log_Index is logged before the increment, and the log count shows the
            // number of entries so far.
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();

            m_Angle += 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";            
                Save_Log_Data("Angular Test");
            }
            else
            {
                bAngularTest.Text = "Set to " + m_Angle.ToString() + " Deg";
                nData.Text = m_Angle.ToString();
            }
        }

        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (Monitor2.Exists == false)
            {
                Clear_All_Tests();
                return;
            }

            Clear_All_Tests();
            m_Aperture_Test = true;
            // The diameter starts at the spot size and the spot is centered at (0, 0).
            m_Diameter = m_Spot_Size;
            m_MX = 0; m_MY = 0;
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            Reset_Log(false);
            nRunning.Text = "Running";
        }

        private void Do_Aperture_Test()
        {
            // A reading is taken once every five calls, when the counter reaches 4. The counter is
            // shared with the spot scan and is not reset when this test starts, so the first
            // reading can come early.
            if(m_SkipCount++ < 4)  // Skip this read to allow data prime
                return;
            m_SkipCount = 0;

            nData.Text = m_Diameter.ToString();
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Aperture_Test");

            // The diameter grows by one spot size per reading. Example: spot 20 and square 100 log
            // 20, 40, 60 and 80. The next value, 100, meets the square size, so a full-square
            // diameter is never logged.
            m_Diameter += m_Spot_Size;
            if (m_Diameter >= m_Square_Size)
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                
                Save_Log_Data("Aperture_Test");
                return;
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
        }

        private void bBlinkTest_Click(object sender, EventArgs e)
        {
            // On the first click only, Monitor2 is set up, the off-screen image is copied to it if
            // it exists, and a 3 s delay follows before the test starts.
            if (firstBBlinktestButtonCick)
            {
                Monitor2.InitMonitor2(ref m_OffScreenMonitor);
                if (Monitor2.Exists)
                    Monitor2.BitBlt(m_OffScreenMonitor);
                ctools.timeDelay(3, "s");
                firstBBlinktestButtonCick = false;
            }

            // A click while the test is running clears the count and the On state, so
            // Next_Blink_Test turns white and moves straight to the next, faster rate.
            if (m_Blink_Count > 0)
            {
                m_Blink_Count = 0;
                m_Blink_On = false;
                Next_Blink_Test();
            }
            else
            {
                Clear_All_Tests();
                m_Blink_Test = true;
                Blink_Screen(true);
                Reset_Log(true);
                
                timer2.Interval = 3200;
                nData.Text = timer2.Interval.ToString();
                timer2.Enabled = true;
                m_Blink_On = true;
                m_Blinks = 1;
                m_Blink_Count = m_Blinks;
                nRunning.Text = "Running";
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (m_Blink_Test)
                Next_Blink_Test();
        }

        /// <summary>
        /// Each tick toggles the screen. A complete off-to-on cycle counts down one blink, and at
        /// zero the interval halves while the blink count doubles, so each rate lasts about 6400 ms
        /// (1 x 2 x 3200, 2 x 2 x 1600, and so on). Traced from 3200 ms: 1600, 800, 400, 200, 100,
        /// 50 and 25 follow. Integer halving of 25 gives 12, which is below 25, so the test stops
        /// with the screen white and saves the log. Returns true only on that finishing call.
        /// </summary>
        private bool Next_Blink_Test()
        {
            if (m_Blink_On)
            {
                m_Blink_On = false;
                Blink_Screen(false);
               return false;
            }

            m_Blink_On = true;
            Blink_Screen(true);

            m_Blink_Count -= 1;
            if(m_Blink_Count > 0)
                return false;

            timer2.Interval = timer2.Interval/2;
            nData.Text = timer2.Interval.ToString() + " On";
            m_Blinks *= 2;
            m_Blink_Count = m_Blinks;

            if (timer2.Interval < 25)
            {
                timer2.Enabled = false;
                m_Blink_Test = false;
                m_Blink_Count = 0;

                Save_Log_Data("Blink_Test");
                return true;
            }

            return false;
        }

        /// <summary>
        /// The monitor and the button take the same color, and the data label shows the current
        /// interval with On or Off.
        /// </summary>
        private void Blink_Screen(bool white)
        {
            if (white)
            {
                Monitor2.Monitor2.BackColor = System.Drawing.Color.White;
                bBlinkTest.BackColor = System.Drawing.Color.White;
                nData.Text = timer2.Interval.ToString() + " On";
            }
            else
            {
                Monitor2.Monitor2.BackColor = System.Drawing.Color.Black;
                bBlinkTest.BackColor = System.Drawing.Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
            }
        }

        private void bLightBoxTest_Click(object sender, EventArgs e)
        {
            // The lux meter must run for both the start click and every step click. If it cannot
            // start, the click does nothing.
            if (Start_LuxMeter() == false)
                return;    
        
            if (m_LightBox_Test)
            {
                Do_LightBox_Test();
            }
            else
            {
                Clear_All_Tests();
                m_LightBox_Test = true;
                Reset_Log(false);
                m_LightBox = 0;
                bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
                
                nData.Text = m_LightBox.ToString();
                nRunning.Text = "Running";
            }
        }

        private void Do_LightBox_Test()
        {
            // The button text for the current light box index is logged as the comment for this
            // reading.
            mTCS3790_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, this.bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();

            m_LightBox +=1;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            
            nData.Text = m_LightBox.ToString();

            // The sequence ends when the text for the new index equals the text Light_Box_Text
            // returns for -1. The index that produced that text is not logged.
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
            }
        }

        private void bStartCaliper2_Click(object sender, EventArgs e)
        {
            byte caliper = 2;
            
            // Channel 2 is selected and then started through MB2_API, and m_Caliper_On records
            // that it was started.
            mTCS3790_Sensor.MB2_API.Set_Caliper_HID(caliper);
            mTCS3790_Sensor.MB2_API.Start_Caliper_HID(caliper);
            m_Caliper_On = true;
        }

        private void bFcnPowerDown_Click(object sender, EventArgs e)
        {
            // Decreases power byte value
            byte power = (byte)nFcnProxPower.SelectedIndex;
            // Indexes 0 and 1 both drop to 0, so the power never goes below the first entry.
            if (power <= 1) power = 0; else power--;
            nFcnProxPower.SelectedIndex = power;
            ProxPower_Changed_Functional();
        }

        private void bFcnPowerUp_Click(object sender, EventArgs e)
        {
            // Increases power byte value
            byte power = (byte)nFcnProxPower.SelectedIndex;
            power++;
            // The index is capped at 11, so nFcnProxPower must hold at least 12 entries.
            if (power > 11) power = 11;
            nFcnProxPower.SelectedIndex = power;
            ProxPower_Changed_Functional();
        }
             
        private void bLuxEq_Set_Click(object sender, EventArgs e)
        {
            Get_Lux_Coef();
        }

        private void Get_Lux_Coef()
        {
            // The text is parsed as a double and cast to int, which truncates toward zero. For
            // example, 12.7 becomes 12.
            Chip.APP_Color_Setup.DGF = (int)m_Util.Convert2Double(tLuxMat_DGF.Text);
        }

        private void bCCTEq_Set_Click(object sender, EventArgs e)
        {
            Get_CCT_Coef();
        }

        private void Get_CCT_Coef()
        {
            Chip.APP_Color_Setup.CT_Coef1 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefA1.Text);
            Chip.APP_Color_Setup.CT_Offset1 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefB1.Text);
            Chip.APP_Color_Setup.BR_Thresh = (int)m_Util.Convert2Double(tLuxMat_BR_Thresh.Text);
            Chip.APP_Color_Setup.CT_Coef2 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefA2.Text);
            Chip.APP_Color_Setup.CT_Offset2 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefB2.Text);
        }

        private void bCalc_Transform_Set_Click(object sender, EventArgs e)
        {
            Calc_Transform_Set();
        }

        private void Calc_Transform_Set()
        {
            // The nine boxes are read row by row. Box tbXCoef_Y supplies the argument X_Y, and
            // every value is truncated to int.
            int R_R = (int)m_Util.Convert2Double(tbRCoef_R.Text);
            int R_G = (int)m_Util.Convert2Double(tbRCoef_G.Text);
            int R_B = (int)m_Util.Convert2Double(tbRCoef_B.Text);

            int G_R = (int)m_Util.Convert2Double(tbGCoef_R.Text);
            int G_G = (int)m_Util.Convert2Double(tbGCoef_G.Text);
            int G_B = (int)m_Util.Convert2Double(tbGCoef_B.Text);

            int B_R = (int)m_Util.Convert2Double(tbBCoef_R.Text);
            int B_G = (int)m_Util.Convert2Double(tbBCoef_G.Text);
            int B_B = (int)m_Util.Convert2Double(tbBCoef_B.Text);

            mTCS3790_Sensor.API_APP_Set_CalArray(ref Chip, R_R, R_G, R_B, G_R, G_G, G_B, B_R, B_G, B_B);
        }

        private void UpdateInputLuxCoefs()
        {
            // Row index 0, 1, 2 of CalArray fills the R, G, B box groups, and the column index
            // fills the _R, _G, _B boxes. This is the same order Calc_Transform_Set reads them in.
            tbRCoef_R.Text = Chip.APP_Color_Setup.CalArray[0, 0].ToString();
            tbRCoef_G.Text = Chip.APP_Color_Setup.CalArray[0, 1].ToString();
            tbRCoef_B.Text = Chip.APP_Color_Setup.CalArray[0, 2].ToString();

            tbGCoef_R.Text = Chip.APP_Color_Setup.CalArray[1, 0].ToString();
            tbGCoef_G.Text = Chip.APP_Color_Setup.CalArray[1, 1].ToString();
            tbGCoef_B.Text = Chip.APP_Color_Setup.CalArray[1, 2].ToString();

            tbBCoef_R.Text = Chip.APP_Color_Setup.CalArray[2, 0].ToString();
            tbBCoef_G.Text = Chip.APP_Color_Setup.CalArray[2, 1].ToString();
            tbBCoef_B.Text = Chip.APP_Color_Setup.CalArray[2, 2].ToString();

            tLuxMat_DGF.Text = Chip.APP_Color_Setup.DGF.ToString();

            tLuxMat_CCT_CoefA1.Text = Chip.APP_Color_Setup.CT_Coef1.ToString();
            tLuxMat_CCT_CoefB1.Text = Chip.APP_Color_Setup.CT_Offset1.ToString();
            tLuxMat_BR_Thresh.Text = Chip.APP_Color_Setup.BR_Thresh.ToString();
            tLuxMat_CCT_CoefA2.Text = Chip.APP_Color_Setup.CT_Coef2.ToString();
            tLuxMat_CCT_CoefB2.Text = Chip.APP_Color_Setup.CT_Offset2.ToString();
        }

        private void Sync_TestA_Data()
        {
            // Register 0x00 is read in test mode, and user mode is restored before any control
            // changes.
            mTCS3790_Sensor.Set_Test_Mode();
            byte data = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0x00);
            mTCS3790_Sensor.Set_User_Mode();

            Sync_TestA_CB(data);
            Sync_TestA_Bits(data);
        }

        /// <summary>
        /// Each box is written only when its state differs from the register bit. A real change
        /// still reaches that box's cbTestA_Bn_CheckedChanged handler where one is attached, and
        /// that handler writes the same bit value back. Example: 0xA5 checks B7, B5, B2 and B0.
        /// </summary>
        private void Sync_TestA_Bits(byte data)
        {
            nTestA_Data.Text =  "0x" + data.ToString("x2");
            if ((data & 0x80) == 0x80)            
            {
                if (cbTestA_B7.Checked == false)
                    cbTestA_B7.Checked = true;
            }
            else
            {
                if (cbTestA_B7.Checked == true)
                    cbTestA_B7.Checked = false;
            }

            if ((data & 0x40) == 0x40)
            {
                if (cbTestA_B6.Checked == false)
                    cbTestA_B6.Checked = true;
            }
            else
            {
                if (cbTestA_B6.Checked == true)
                    cbTestA_B6.Checked = false;
            }

            if ((data & 0x20) == 0x20)
            {
                if (cbTestA_B5.Checked == false)
                    cbTestA_B5.Checked = true;
            }
            else
            {
                if (cbTestA_B5.Checked == true)
                    cbTestA_B5.Checked = false;
            }

            if ((data & 0x10) == 0x10)
            {
                if (cbTestA_B4.Checked == false)
                    cbTestA_B4.Checked = true;
            }
            else
            {
                if (cbTestA_B4.Checked == true)
                    cbTestA_B4.Checked = false;
            }

            if ((data & 0x08) == 0x08)
            {
                if (cbTestA_B3.Checked == false)
                    cbTestA_B3.Checked = true;
            }
            else
            {
                if (cbTestA_B3.Checked == true)
                    cbTestA_B3.Checked = false;
            }


            if ((data & 0x04) == 0x04)
            {
                if (cbTestA_B2.Checked == false)
                    cbTestA_B2.Checked = true;
            }
            else
            {
                if (cbTestA_B2.Checked == true)
                    cbTestA_B2.Checked = false;
            }

            if ((data & 0x02) == 0x02)
            {
                if (cbTestA_B1.Checked == false)
                    cbTestA_B1.Checked = true;
            }
            else
            {
                if (cbTestA_B1.Checked == true)
                    cbTestA_B1.Checked = false;
            }


            if ((data & 0x01) == 0x01)
            {
                if (cbTestA_B0.Checked == false)
                    cbTestA_B0.Checked = true;
            }
            else
            {
                if (cbTestA_B0.Checked == true)
                    cbTestA_B0.Checked = false;
            }
        }

        private void Sync_TestA_CB(byte data)
        {
            nTestA_Data.Text = "0x" + data.ToString("x2");

            // The top three bits give the function index (0 to 7) and the low five give the
            // structure index (0 to 31). Example: 0xA5 gives function 5 and structure 5. The combo
            // boxes must hold that many entries.
            byte function = (byte)(data >> 5);
            cbNanoFunction.SelectedIndex = function;

            cbNanoStructure.SelectedIndex = data & 0x1F;
        }

        private void TestA_Mask(bool check, byte data)
        {
            byte result = 0;
            mTCS3790_Sensor.Set_Test_Mode();
            byte reg = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0x00);

            // Bit data is written only if the register does not already hold the requested state.
            // To set, both mask and value are data; to clear, the value is 0. Example: register
            // 0x20 with B7 checked gives compare 0, so the write makes it 0xA0.
            byte compare = (byte)(reg & data);

            if (check == true)
            {
                if (compare != data)
                    result = mTCS3790_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, data, data);
            }
            else
            {
                if (compare == data)
                    result = mTCS3790_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, data, 0x00);
            }
            byte val = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0x00);

            mTCS3790_Sensor.Set_User_Mode();
        
            // Only the combo boxes are refreshed from the re-read value, not the bit checkboxes,
            // so this handler does not trigger itself again.
            Sync_TestA_CB(val);
        }

        private void cbTestA_B7_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B7.Checked, 0x80);
        }

        private void cbTestA_B6_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B6.Checked, 0x40);
        }

        private void cbTestA_B5_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B5.Checked, 0x20);
        }

        private void cbTestA_B4_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B4.Checked, 0x10);
        }

        private void cbTestA_B3_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B3.Checked, 0x08);
        }

        private void cbTestA_B2_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B2.Checked, 0x04);
        }

        private void cbTestA_B1_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B1.Checked, 0x02);
        }

        private void cbTestA_B0_CheckedChanged(object sender, EventArgs e)
        {
            TestA_Mask(cbTestA_B0.Checked, 0x01);
        }

        private void cbNanoFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_NanoFunction((byte)cbNanoFunction.SelectedIndex);
        }

        private void Set_NanoFunction(byte function)
        {
            mTCS3790_Sensor.Set_Test_Mode();

            // The function goes into bits 7 to 5 under mask 0xE0, leaving the structure bits
            // alone. Example: function 3 gives 0x60. Values above 7 lose their high bits in the
            // byte cast.
            byte func = (byte)(function << 5);
            byte result = mTCS3790_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, 0xE0, func);

            mTCS3790_Sensor.Set_User_Mode();
            // The byte returned by the masked write updates only the bit checkboxes, not the combo
            // boxes, so the function combo's handler is not re-entered.
            Sync_TestA_Bits(result);

        }

        private void cbNanoStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_NanoStructure((byte)cbNanoStructure.SelectedIndex);
        }

        private void Set_NanoStructure(byte structure)
        {
            mTCS3790_Sensor.Set_Test_Mode();

            // The structure is limited to bits 4 to 0 under mask 0x1F. Example: 37 becomes 5.
            byte stru = (byte)(structure & 0x1F);
            byte result = mTCS3790_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, 0x1F, stru);

            mTCS3790_Sensor.Set_User_Mode();
            Sync_TestA_Bits(result);
        }

        private byte Get_TestA()
        {
            mTCS3790_Sensor.Set_Test_Mode();
            byte val = mTCS3790_Sensor.HAL_I2C_ReadRegByte(0x00);
            mTCS3790_Sensor.Set_User_Mode();
            return val;
        }


        /// <summary>
        /// A click during a scan stops it. Otherwise the first, last and samples values are parsed,
        /// logging is switched on if it is off, and function 1 is set when the function bits read
        /// 0. The structure then starts at the first value.
        /// </summary>
        private void bTestA_Start_Click(object sender, EventArgs e)
        {
            if (m_TestA_Scan_Test)
            {
                Clear_All_Tests();
                return;
            }

            Clear_All_Tests();

            m_TestA_Scan_First = m_Util.Convert2Int32(cbTestA_First.Text);
            m_TestA_Scan_Last = m_Util.Convert2Int32(cbTestA_Last.Text);
            m_TestA_Scan_Samples = m_Util.Convert2Int32(cbTestA_Samples.Text);

            if (!m_Log_Enable)
                toggleStartStopBtn();

            byte function = Get_TestA();
            if ((function >> 5) == 0)
                Set_NanoFunction(1);
            
            Next_TestA_Test(true);

            m_TestA_Scan_Test = true;
            nTestA_Running.Text = "Running";
            nData.Text = m_TestA_Scan_Count.ToString();

        }

        private void Do_TestA_Scan()
        {
            // When Next_TestA_Test returns false, the scan and logging stop. The register keeps
            // the last structure set, and the logged data stays for the user to save.
            if (Next_TestA_Test(false))
                return;

            m_Log_Enable = false;
            m_TestA_Scan_Test = false;
            nTestA_Running.Text = "Click Log to Save Data";
        }

        /// <summary>
        /// Resetting sets the first structure and zeroes the sample count. After that, each call
        /// counts one sample, and after m_TestA_Scan_Samples calls it moves on to the next
        /// structure. Example: first 2, last 4 and samples 3 switch to 3 on call 3 and to 4 on call
        /// 6, and call 9 returns false. With samples 0 or less, every call moves to the next
        /// structure.
        /// </summary>
        private bool Next_TestA_Test(bool reset)
        {
            if (reset)
            {
                m_TestA_Scan_Count = m_TestA_Scan_First;
                m_TestA_Sample_Count = 0;
                Set_NanoStructure((byte)m_TestA_Scan_Count);
                
                return true;
            }
            else
            {
                m_TestA_Sample_Count++;

                if (m_TestA_Sample_Count >= m_TestA_Scan_Samples)
                {
                    m_TestA_Sample_Count=0;
                    m_TestA_Scan_Count++;

                    if (m_TestA_Scan_Count > m_TestA_Scan_Last)
                        return false;

                    nData.Text = m_TestA_Scan_Count.ToString();
                    Set_NanoStructure((byte)m_TestA_Scan_Count);
                }
                return true;
            }
        }

        /// <summary>
        /// These three handlers pass straight to the sensor's linked-list routines: erase the
        /// stored passwords, erase everything, or show the stored passwords in tDevicePasswords.
        /// </summary>
        private void bClearPasswords_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.LinkedList_Erase_Device_Passwords();
        }

        private void bClearAll_Click(object sender, EventArgs e)
        {
            mTCS3790_Sensor.LinkedList_Erase_Device_All();
        }

        private void bRead_EEPROM_Click(object sender, EventArgs e)
        {
            tDevicePasswords.Text = mTCS3790_Sensor.LinkedList_Get_Device_Passwords();
        }

        private void bLAAutoTest_Click(object sender, EventArgs e)
        {
            // Tests are cleared only if a distance test is already running, so any other running
            // test keeps going.
            if (m_Pulse_Distance_Test)
                Clear_All_Tests();

            mTCS3790_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);

            m_Distance_Set = 0.0;
            txtProx_Test.Text = "0mm";
            txtProx_Test2.Text = "Automation commencing...";
            // The form is repainted before the actuator steps, so the distance and status text are
            // visible during the move.
            Form.ActiveForm.Update();
            LinAct.StepLinearActuator();

            // The demo sequence number goes into the comment box, so the following log entries
            // carry it.
            nComments.Text = mDemo_Flags.Seq_Num.ToString();
            m_Pulse_Distance_Test = true;
            nData.Text = m_Distance_Set.ToString("0.##");
            // The proximity power sequence is reset to its start and rDiode is set to 0 before the
            // log is reset.
            mTCS3790_Sensor.Next_Prox_Power2(ref Chip, true);
            mTCS3790_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);

            Reset_Log(false);
        }
        private void bLAStop_Click(object sender, EventArgs e)
        {
            // The distance goes through the shared m_Distance_Set field, not a parameter, so 150.0
            // is written before Next_Distance(true) is called.
            m_Distance_Set = 150.0;
            Next_Distance(true);
        }
    }
}
