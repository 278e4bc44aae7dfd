/*
 * Runs the bench test sequences for a light and proximity sensor, and drives the multi-sensor
 * "gang" demos for sun tracking, gestures and optical switches. Button handlers toggle m_ flags
 * and put the sensor into a known state through mTMD2972_sensor, always passing Chip by ref.
 * Do_Tests is then the per-tick dispatcher that calls the step method of every active flag. The
 * monitor spot and aperture tests paint on a second screen through Monitor2 and share m_SkipCount,
 * m_MX and m_MY. The blink test runs on its own timer2. Init_Tests has to run before Do_Tests or
 * any handler that uses Monitor2, the lux meter or the spot arrays.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cTMD2972_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Works as a toggle. A press while the test runs calls Clear_All_Tests, which stops every
        /// test and not only this one. Otherwise it sets ALS time to 1 µs and disables wait, as all
        /// three prox test starters do, before Next_Prox_Power2 starts from its first setting.
        /// </summary>
        private void bProxPowerTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);

                m_Prox_Power_Test = true;
                mTMD2972_sensor.Next_Prox_Power2(ref Chip, true);
                Reset_Timer();
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Toggle for the all-pulse prox test. Starting it sets 100 mA drive and 255 pulses before
        /// the operator is asked to place the target.
        /// </summary>
        private void bAllPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_AllPulse_Test)
            {
                Reset_Log(false);
                Clear_All_Tests();
            }
            else
            {
                mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);

                mTMD2972_sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
                mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 255);
                Reset_Log(false);
                // MessageBox.Show is modal, so m_Prox_AllPulse_Test is set only after the operator
                // dismisses the prompt. Do_Tests therefore cannot step this test while the target
                // is still being positioned. The log is reset with false before the prompt and
                // with true after it.
                MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");

                m_Prox_AllPulse_Test = true;

                // Both counters start fresh on each start: the pulse count at 1 and SkipCount at
                // 0.
                m_Prox_AllPulse_Count = 1;
                SkipCount = 0;
                Reset_Timer();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Toggle for the offset test. Next_Prox_Power2 is initialised before Next_Prox_Offset2,
        /// and both are passed true.
        /// </summary>
        private void bProxOffsetTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Offset_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);
                mTMD2972_sensor.Set_Wait_EnableB(ref Chip, false);

                m_Prox_Offset_Test = true;
                mTMD2972_sensor.Next_Prox_Power2(ref Chip, true);
                mTMD2972_sensor.Next_Prox_Offset2(ref Chip, true);
                Reset_Timer();
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Allocates the objects other methods use without null checks: Monitor2, the lux meter,
        /// LuxMeter_Log and the two spot row lists. LuxMeter_Log has LOGMAX entries and is indexed
        /// by m_Log_Index.
        /// </summary>
        private void Init_Tests()
        {
            Monitor2 = new cMonitor2();

            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTMD2972_sensor.LOGMAX];

            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            // The off-screen monitor image is copied only when a second monitor was found.
            if (Monitor2.Exists) Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new ArrayList();
            Spot_Array_IR = new ArrayList();
        }

        /// <summary>
        /// Per-tick dispatcher. The order is fixed: offset calibration, then the lux meter reading,
        /// then the distance, spot, aperture and prox steps. Several flags can be active at once,
        /// and each step runs in the same tick.
        /// </summary>
        private void Do_Tests()
        {
            if (m_Offset_Cal_LD) Do_Offset_Cal_LD();

            if (m_Log_LuxMeter)
            {
                // The reading is stored at the current m_Log_Index. That index must stay below
                // LOGMAX, because nothing here bounds it.
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index] + " Lux";
            }

            if (m_Pulse_Distance_Test) Do_Pulse_Distance_Test();

            if (m_Monitor_Spot_Test) Do_Monitor_Spot_Test();
            if (m_Aperture_Test) Do_Aperture_Test();

            if (m_Prox_ManyPulse_Test) Do_Prox_ManyPulse_Test();
            if (m_Prox_Power_Test) Do_Prox_Power_Test();
            if (m_Prox_Offset_Test) Do_Prox_Offset_Test();
            if (m_Prox_AllPulse_Test) Do_Prox_AllPulse_Test();

            // The state-stepping tests advance only when m_Log_Index % 3 == 2. For example, they
            // step at indexes 2, 5 and 8 and skip 3 and 4.
            if ((m_Log_Index % 3) == 2)
            {
                if (m_Inc_All_States_LuxMeter) Do_AllState_LuxMeter();
                if (m_Inc_All_States) Do_AllState();
                if (m_Inc_All_States_Lux) Do_AllState_Lux();
                if (m_Inc_All_Gain_Lux9) Do_AllGain_Lux9();
            }
        }

        /// <summary>
        /// Stops every test flag listed here, turns off auto gain, stops timer2 (which ends a blink
        /// run) and switches the LED off. m_LightBox_Test, m_Offset_Cal_LD and m_Log_LuxMeter are
        /// left as they are.
        /// </summary>
        private void Clear_All_Tests()
        {
            m_Blink_Test = false;
            m_Monitor_Spot_Test = false;
            m_Inc_All_States_LuxMeter = false;
            m_Inc_All_States_Lux = false;
            m_Inc_All_Gain_Lux9 = false;
            m_Inc_All_States = false;
            m_Aperture_Test = false;
            m_Angular_Test = false;
            Chip.mAPP_ALS_Setup.Auto_Gain_Enable = false;
            m_Pulse_Distance_Test = false;
            timer2.Enabled = false;
            nRunning.Text = ".....";
            mTMD2972_sensor.LedState(false);

            //Prox stuff
            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_Prox_Offset_Test = false;
        }

        /// <summary>
        /// Toggle for lux meter logging, which Do_Tests then samples each tick.
        /// </summary>
        private void bLogLuxMeter_Click_1(object sender, EventArgs e)
        {
  
            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                // When Start fails, the flag stays false and the button label is unchanged, with
                // no message. Start_LuxMeter, by contrast, shows one.
                if (!m_Log_LuxMeter) return;
                bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }

        /// <summary>
        /// Returns true at once if the meter is already logging. Otherwise it tries to start it,
        /// updates the button label on success, and shows a message and returns false on failure.
        /// Callers abort their own start when it returns false.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter) return true;
            else
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (m_Log_LuxMeter)
                {
                    bLogLuxMeter.Text = "Stop Lux Meter";
                    return true;
                }
                else
                {
                    MessageBox.Show("Lux Meter didn't start");
                    return false;
                }
            }
        }

        /// <summary>
        /// Stops all tests, sets ALS gain 16 and 100000 µs integration, then paints one spot at the
        /// centre (0,0) for manual alignment.
        /// </summary>
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();
            mTMD2972_sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 100000);
            Reset_Timer();
            Update_States_Display();
            if (Monitor2.Exists) Monitor2.Paint_Spot(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            else MessageBox.Show("Monitor not available");
        }

        /// <summary>
        /// Without a second monitor the press only stops running tests.
        /// </summary>
        private void bPointLightTest_Click_1(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_Monitor_Spot_Test = true;
                // The scan starts at the top-left corner of the square. For example, m_Square_Size
                // 100 starts at (-50,-50).
                m_MX = -m_Square_Size / 2;
                m_MY = -m_Square_Size / 2;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                m_ClearLine = "";
                m_IRLine = "";
                Spot_Array_Clear.Clear();
                Spot_Array_IR.Clear();
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Raster-scans a spot across the square. It logs one reading per position and collects
        /// clear (C0) and IR (C1) values into one comma-separated line per row. The test stops
        /// itself if the monitor disappears.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
                return;
            }

            // Acts on every second call. A count of 0 returns and becomes 1; on the next call 1 <
            // 1 is false, so the step runs and the count returns to 0.
            if (m_SkipCount++ < 1) return;
            m_SkipCount = 0;

            // The position shown and logged is the one painted at the end of the previous call, so
            // the data belongs to the spot currently on screen.
            nData.Text = m_MX + "," + m_MY;
            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Monitor_Spot_Test");
            ushort c0 = Chip.mDevice.C0DATA;
            ushort c1 = Chip.mDevice.C1DATA;

            m_ClearLine += c0 + ",";
            m_IRLine += c1 + ",";

            m_MX += m_Inc_Size;

            // End of row. With square 100 and step 10, X visits -50 to 50 (11 points), then 60 >
            // 50 wraps X back to -50, moves Y down one step and stores the finished row strings.
            if (m_MX > (m_Square_Size / 2))
            {
                m_MX = -m_Square_Size / 2;
                m_MY += m_Inc_Size;
                nRunning.Text = m_MY.ToString();

                Spot_Array_Clear.Add(m_ClearLine);
                Spot_Array_IR.Add(m_IRLine);

                m_ClearLine = "";
                m_IRLine = "";
            }

            // After the last row, the position is reset to (0,0) and the rows are written out. The
            // Paint_Spot below then leaves a centred spot.
            if (m_MY > (m_Square_Size / 2))
            {
                m_Monitor_Spot_Test = false;
                m_MY = 0;
                m_MX = 0;
                Log_Spot("Spot_Test");
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }

        /// <summary>
        /// Writes one CSV named from the part name and test. It holds the text from
        /// ALS_Prox_Data_to_Text first, then every clear row, then every IR row.
        /// </summary>
        private void Log_Spot(string test)
        {
            // timer1 is off while the file is built and written, and back on afterwards.
            timer1.Enabled = false;

            ArrayList linedata = new ArrayList();
            mTMD2972_sensor.ALS_Prox_Data_to_Text(ref Chip, test, m_Log_Index, ref linedata, true);
            for (int i = 0; i < Spot_Array_Clear.Count; i++)
                linedata.Add(Spot_Array_Clear[i]);

            for (int i = 0; i < Spot_Array_IR.Count; i++)
                linedata.Add(Spot_Array_IR[i]);

            string filename = mTMD2972_sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array_CSV(filename, linedata);

            // The log is cleared with true only once the index has reached userLogMax.
            if (m_Log_Index >= mTMD2972_sensor.userLogMax) Reset_Log(true); 

            timer1.Enabled = true;
        }

        /// <summary>
        /// Toggle for the all-gain lux test. A second press stops all tests and turns logging off.
        /// </summary>
        private void bAllGainLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_Gain_Lux9)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }

            // Init_Sensor_Min is applied before Clear_All_Tests, which then also clears auto gain.
            mTMD2972_sensor.Init_Sensor_Min(ref Chip);

            Clear_All_Tests();
            
            m_Inc_All_Gain_Lux9 = true;
            
            // The device counter starts at 1 and is shown in nComments.
            m_Inc_All_Gain_Lux9_Device = 1;
            
            nComments.Text = m_Inc_All_Gain_Lux9_Device.ToString();
            nRunning.Text = "Running";
            mTMD2972_sensor.Next_AGain(ref Chip, true);
            Next_Lux9(true);
            
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Same toggle pattern as the other all-states starters. It starts from the first
        /// integration time and first gain, and also from the first lux step.
        /// </summary>
        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_Lux)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }

            Clear_All_Tests();
            m_Inc_All_States_Lux = true;
            nRunning.Text = "Running";
            mTMD2972_sensor.Next_ATime(ref Chip, true);
            mTMD2972_sensor.Next_AGain(ref Chip, true);
            Next_Lux(true);
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Steps through integration time and gain only. The stepping is done by Do_AllState from
        /// Do_Tests.
        /// </summary>
        private void bAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }

            Clear_All_Tests();
            m_Inc_All_States = true;
            nRunning.Text = "Running";
            mTMD2972_sensor.Next_ATime(ref Chip, true);
            mTMD2972_sensor.Next_AGain(ref Chip, true);
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Like bAllStates_Click, but the lux meter must be running.
        /// </summary>
        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }

            // If the meter fails to start, the handler returns before Clear_All_Tests, so any test
            // already running keeps going.
            if (!Start_LuxMeter()) return;

            Clear_All_Tests();
            m_Inc_All_States_LuxMeter = true;
            nRunning.Text = "Running";
            mTMD2972_sensor.Next_ATime(ref Chip, true);
            mTMD2972_sensor.Next_AGain(ref Chip, true);
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Manual stepping test. The first press arms it at -90°. Each later press, made after the
        /// operator has turned the part, logs the current angle and moves on.
        /// </summary>
        private void bAngularTest_Click(object sender, EventArgs e)
        {
            if (m_Angular_Test)
            {
                Do_Angular_Test();
                return;
            }

            Clear_All_Tests();
            m_Angular_Test = true;
            Reset_Log(false);
            m_Angle = -90;
            bAngularTest.Text = "Set to " + m_Angle + "deg";
            nData.Text = m_Angle.ToString();
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Logs the angle shown in nData, then adds 5°. From -90 to 90 that gives 37 logged points.
        /// After the reading at 90° the angle becomes 95, which ends the test and saves the log.
        /// </summary>
        private void Do_Angular_Test()
        {
            bool good = mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_Angle = m_Angle + 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";
                Save_Log_Data(ref Chip, "Angular Test");
            }
            else
            {
                bAngularTest.Text = "Set to " + m_Angle + " Deg";
                nData.Text = m_Angle.ToString();
            }
        }

        /// <summary>
        /// Starts with a centred spot of m_Spot_Size. It returns after only clearing tests when no
        /// monitor exists.
        /// </summary>
        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
                return;
            }

            Clear_All_Tests();
            m_Aperture_Test = true;
            m_Diameter = m_Spot_Size;
            m_MX = 0;
            m_MY = 0;
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            Reset_Log(false);
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Acts on every fifth call: counts 0 to 3 return, and 4 runs and resets. The spot grows by
        /// m_Spot_Size per step. For example, spot 10 in square 100 logs diameters 10, 20 up to 90,
        /// and the step that reaches 100 ends the test.
        /// </summary>
        private void Do_Aperture_Test()
        {
            if (m_SkipCount++ < 4) return;
            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();

            mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Aperture_Test");
            m_Diameter += m_Spot_Size;

            // When the test finishes, the spot goes back to the base size and the log is saved.
            if (m_Diameter >= m_Square_Size)
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data(ref Chip, "Aperture_Test");
            }
            else
                Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
        }

        /// <summary>
        /// While a blink run is active, a press skips to the next speed. The count is forced to 0,
        /// so Next_Blink_Test's decrement goes below 1 and triggers the halving branch.
        /// </summary>
        private void bBlinkTest_Click(object sender, EventArgs e)
        {
            if (m_Blink_Count > 0)
            {
                m_Blink_Count = 0;
                m_Blink_On = false;
                Next_Blink_Test();
                return;
            }

            Clear_All_Tests();
            m_Blink_Test = true;
            Blink_Screen(true);
            Reset_Log(true);
            // The run starts at 3200 ms per phase with one blink at that speed.
            timer2.Interval = 3200;
            nData.Text = timer2.Interval.ToString();
            timer2.Enabled = true;
            m_Blink_On = true;
            m_Blinks = 1;
            m_Blink_Count = m_Blinks;
            nRunning.Text = "Running";
        }

        private void timer2_Tick_1(object sender, EventArgs e)
        {
            if (m_Blink_Test) Next_Blink_Test();
        }

        /// <summary>
        /// Each call flips the screen. The off phase only blanks. Each on phase counts down one
        /// blink. When the count for a speed runs out, the interval halves and the number of blinks
        /// doubles. Returns true only when the run ends.
        /// </summary>
        private bool Next_Blink_Test()
        {
            if (m_Blink_On)
            {
                m_Blink_On = false;
                Blink_Screen(false);
            }
            else
            {
                m_Blink_On = true;
                Blink_Screen(true);
                m_Blink_Count--;
                if (m_Blink_Count > 0) return false;
                // Integer halving gives 3200, 1600, 800, 400, 200, 100, 50, 25 and then 12. Since
                // 12 < 25, the run stops and the log is saved as Blink_Test.
                timer2.Interval = timer2.Interval / 2;
                nData.Text = timer2.Interval.ToString() + " On";
                m_Blinks = m_Blinks * 2;
                m_Blink_Count = m_Blinks;
                if (timer2.Interval < 25)
                {
                    timer2.Enabled = false;
                    m_Blink_Test = false;
                    m_Blink_Count = 0;
                    Save_Log_Data(ref Chip, "Blink_Test");
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sets the second monitor and the button to the same colour, and shows the interval with
        /// On/Off in nData.
        /// </summary>
        private void Blink_Screen(bool white)
        {
            if (white)
            {
                Monitor2.Monitor2.BackColor = Color.White;
                bBlinkTest.BackColor = Color.White;
                nData.Text = timer2.Interval.ToString() + " On";
            }
            else
            {
                Monitor2.Monitor2.BackColor = Color.Black;
                bBlinkTest.BackColor = Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
            }
        }

        /// <summary>
        /// The lux meter is required on every press, including the presses that step the test.
        /// </summary>
        private void bLightBoxTest_Click(object sender, EventArgs e)
        {
            if (!Start_LuxMeter()) return;

            if (m_LightBox_Test)
            {
                Do_LightBox_Test();
                return;
            }

            Clear_All_Tests();
            m_LightBox_Test = true;
            Reset_Log(false);
            m_LightBox = 0;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Logs the current light box step, using the button label as the comment. It then moves to
        /// the next step. The run ends when the label for the new step equals the label returned
        /// for -1, which acts as the end marker.
        /// </summary>
        private void Do_LightBox_Test()
        {
            bool good = mTMD2972_sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data(ref Chip, "LightBox_Test");
            }
        }

        private void Select_Gang(int shift)
        {
            mTMD2972_sensor.Select_Gang(shift);
        }

        private void bInit_OpSw_All_Click(object sender, EventArgs e)
        {
            Init_OpticalSw_Gang_All();
        }

        /// <summary>
        /// Turns gang mode on, resets the optical switch state, applies the shared gang setup, and
        /// then switches white LEDs 0 to 7 off and back on.
        /// </summary>
        private void Init_OpticalSw_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTMD2972_sensor.Gang_Enable = true;

            m_Optical_Switch_Selected = false;
            m_Optical_Switch_Pushes = 0;
            m_Optical_Switch_Active = 0;

            Init_Gang();

            mTMD2972_sensor.Init_OpticalSwitch_White_LED();
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(0, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(1, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(2, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(3, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(4, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(5, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(6, false);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(7, false);

            mTMD2972_sensor.Set_OpticalSwitch_White_LED(0, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(1, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(2, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(3, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(4, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(5, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(6, true);
            mTMD2972_sensor.Set_OpticalSwitch_White_LED(7, true);

            Byte[] b = new Byte[65];
            for (Byte i = 0; i < 32; i++)
                b[i] = mTMD2972_sensor.Read_OpticalSwitch_White_LED(i);

            Update_Functional();
        }

        private void bInit_Gesture_All_Click(object sender, EventArgs e)
        {
            Init_Gesture_Gang_All();
        }

        /// <summary>
        /// Puts all eight gang positions under the same setup for gesture sensing, then builds the
        /// gesture objects.
        /// </summary>
        private void Init_Gesture_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTMD2972_sensor.Gang_Enable = true;

            mTMD2972_sensor.Gang_Mask = 0xff;

            Init_Gang();

            // This must follow Init_Gang, which sets 4 pulses; placed earlier, the 32 would be
            // overwritten.
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 32);

            tabInputs.SelectedTab = tabInputFunctional;
            Update_Functional();

            Init_Gesture();
        }

        /// <summary>
        /// Shared gang setup. It pulses bit 1 high for 100 ms, which blocks the UI thread for that
        /// time. It then sets 2700 µs prox and ALS times, 4 pulses, 100 mA and the IR diode, and
        /// enables the devices before selecting gang 0.
        /// </summary>
        private void Init_Gang()
        {
            mTMD2972_sensor.Set_Bit1_Level(true);
            Thread.Sleep(100);
            mTMD2972_sensor.Set_Bit1_Level(false);

            mTMD2972_sensor.APP_Dev_Set_Prox_Time_us(ref Chip, 2700);
            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 2700);
            mTMD2972_sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 4);

            mTMD2972_sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
            mTMD2972_sensor.Set_Prox_Diode_Type(ref Chip, "IR");

            // Prox gain is 4 when the active device is flagged TSL2772, and 1 otherwise.
            if (mTMD2972_sensor.MB2_API.Active_Device.Flags.TSL2772)
                mTMD2972_sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 4);
            else
                mTMD2972_sensor.HAL_Dev_Set_Prox_xGain(ref Chip.mDevice, 1);

            mTMD2972_sensor.HAL_Dev_Set_Enable(ref Chip.mDevice, 0x7);
            Select_Gang(0);

 
            Update_Functional();
        }

        /// <summary>
        /// Leaves gang mode and writes the enable register on the single Chip.
        /// </summary>
        private void bDisable_OpSw_All_Click(object sender, EventArgs e)
        {
            mTMD2972_sensor.Gang_Enable = false;
            mTMD2972_sensor.HAL_Dev_Set_Enable(ref Chip.mDevice, 0x7);
        }

        /// <summary>
        /// Without gang mode it polls the single device. With gang mode it reads lux from all eight
        /// positions.
        /// </summary>
        private void Do_Track5()
        {
            if (!mTMD2972_sensor.Gang_Enable)
            {
                mTMD2972_sensor.Poll_Device(ref Chip);
            }
            else
                Do_Track5_Poll_All();
        }

        private void Do_Track5_Poll_All()
        {
            double[] lux = new double[8];
            Read_Gang_Lux(lux, 0xff);
        }

        /// <summary>
        /// Gang setup for sun tracking.
        /// </summary>
        private void Init_Track5_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTMD2972_sensor.Gang_Enable = true;

            mTMD2972_sensor.Gang_Mask = 0xff;

            Init_Gang();

            // Gain 1 and 200000 µs set here must match the values that Read_Gang_Lux passes to
            // API_APP_Get_mLUX, or the lux figures will be scaled wrongly.
            mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
            mTMD2972_sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);

            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 200000);

            tabInputs.SelectedTab = tabInputFunctional;
        }

        /// <summary>
        /// Same lux settings as the gang tracking setup, without touching gang mode or the gang
        /// mask.
        /// </summary>
        private void Init_Track5_Canvas()
        {
            mTMD2972_sensor.API_APP_Set_LUX_Coef(ref Chip, 53, 2000, 600, 1000);
            mTMD2972_sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 1);
            mTMD2972_sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 200000);
            tabInputs.SelectedTab = tabInputFunctional;
        }

        /// <summary>
        /// Fills lux[0..4] from gang positions 1 to 5 and updates the text boxes and the direction
        /// display. Positions 0, 6 and 7 are read but not used.
        /// </summary>
        private void Read_Gang_Lux(double[] lux, Byte mask)
        {
            ushort[] cdat = new ushort[8];
            ushort[] irdat = new ushort[8];
            // Word reads at 0x94 and 0x96 give one clear value and one IR value per gang position
            // for the chips in mask.
            mTMD2972_sensor.GangReadI2C_Word_Mask((Byte)0x94, cdat, mask);
            mTMD2972_sensor.GangReadI2C_Word_Mask((Byte)0x96, irdat, mask);

            // Position i goes to lux[i-1]. For example, cdat[3] and irdat[3] produce lux[2].
            for (int i = 1; i < 6; i++)
            {
                lux[i - 1] = mTMD2972_sensor.API_APP_Get_mLUX(ref Chip, cdat[i], irdat[i], 1, 200000);
            }

            Update_Lux_Text(lux);
            Update_Asmuth(lux);
        }

        /// <summary>
        /// F0 rounds each reading to a whole number for display.
        /// </summary>
        private void Update_Lux_Text(double[] lux)
        {
            nLux0.Text = (lux[0] / 1.0).ToString("F0");
            nLux1.Text = (lux[1] / 1.0).ToString("F0");
            nLux2.Text = (lux[2] / 1.0).ToString("F0");
            nLux3.Text = (lux[3] / 1.0).ToString("F0");
            nLux4.Text = (lux[4] / 1.0).ToString("F0");
        }

        /// <summary>
        /// Turns the five readings into a light direction. X is lux[2]-lux[0], Y is lux[4]-lux[1],
        /// and Z is lux[3].
        /// </summary>
        private void Update_Asmuth(double[] lux)
        {
            // avg is the root of the sum of squares, not the mean. For example, five readings of
            // 100 give sqrt(50000) ≈ 224.
            double avg = Math.Sqrt(
                Math.Pow(lux[0], 2) + 
                Math.Pow(lux[1], 2) + 
                Math.Pow(lux[2], 2) + 
                Math.Pow(lux[3], 2) + 
                Math.Pow(lux[4], 2));

            double X = lux[2] - lux[0]; //E - W
            double Y = lux[4] - lux[1]; //N - S
            double Z = lux[3];
            double R = Math.Sqrt(X * X + Y * Y + Z * Z);

            // Elevation is the angle above the X-Y plane, with 57.3 used for degrees per radian.
            // X=Y=0 and Z=100 gives acos(1)=0 and elevation 90. When X, Y and Z are all zero, Z/R
            // is NaN.
            double Elevation = Math.Acos(Z / R);
            // For example, X=0 and Y=100 gives atan2(-100,0) = -1.5708, which is about -90°. The
            // wrap below turns that into 270.
            double Azimuth = Math.Atan2(-Y, X);

            Elevation = 90.0 - 57.3 * Elevation;
            Azimuth = 57.3 * Azimuth;

            if (Azimuth < 0) Azimuth += 360;
            string s = Azimuth.ToString("F0");
            nAzimuth.Text = s;

            s = Elevation.ToString("F0");
            nElevation.Text = s;
            nAvgLux.Text = avg.ToString("F0");
            Update_Track_Canvas(Azimuth, Elevation);
        }

        /// <summary>
        /// Redraws the compass into a new bitmap on every call. N is at the top, S at the bottom, E
        /// at the left and W at the right. A thick line from the centre shows the direction.
        /// </summary>
        private void Update_Track_Canvas(double azimuth, double elevation)
        {
            CanvasBitmap = new Bitmap(pbTrack_Canvas.Width, pbTrack_Canvas.Height);

            Graphics g = Graphics.FromImage(CanvasBitmap);

            Pen p = new Pen(Color.Black);
            p.Width = 1;

            SolidBrush s = new SolidBrush(Color.Black);
            Font drawFont = new Font("Arial", 16);

            g.DrawString("N", drawFont, s,
                (pbTrack_Canvas.Width - drawFont.Height) / 2, 0);
            g.DrawString("S", drawFont, s,
                (pbTrack_Canvas.Width - drawFont.Height) / 2,
                (pbTrack_Canvas.Height - drawFont.Height));
            g.DrawString("E", drawFont, s,
                0, (pbTrack_Canvas.Height - drawFont.Height) / 2);
            g.DrawString("W", drawFont, s,
                pbTrack_Canvas.Width - drawFont.Height,
                (pbTrack_Canvas.Height - drawFont.Height) / 2);

            // Width / 2 is integer division before the conversion to double. For example, width
            // 301 gives centre 150.
            double cx = pbTrack_Canvas.Width / 2; // Canvas Center
            double cy = pbTrack_Canvas.Height / 2;
            double r = cy - drawFont.Height; // Radius
            // The line length is r·cos(elevation). Elevation 90 gives a zero-length line, and 0
            // gives the full radius. Azimuth 0 points up and 90 points right.
            double r2 = r * Math.Cos(elevation / 57.3); // 2D Radius.
            double x = cx + (r2 * Math.Sin(azimuth / 57.3)); // X Component
            double y = cy - (r2 * Math.Cos(azimuth / 57.3)); // Y Component

            g.DrawLine(p, (float)(cx - r), (float)cy, (float)(cx + r), (float)cy);
            g.DrawLine(p, (float)(cx), (float)(cy - r), (float)(cx), (float)(cy + r));

            p.Width = 4;

            g.DrawLine(p, (float)cx, (float)cy, (float)x, (float)y);
            g.Dispose();
            p.Dispose();
            s.Dispose();
            drawFont.Dispose();
            Image oldImage = pbTrack_Canvas.Image;
            pbTrack_Canvas.Image = CanvasBitmap;
            // The old image is disposed only after the PictureBox holds the new bitmap, so the
            // control never shows a disposed image.
            if (oldImage != null && oldImage != CanvasBitmap) oldImage.Dispose();
        }

        /// <summary>
        /// Creates the display and the processor. When both flags are set, Set_Gmap4s runs last and
        /// its mapping wins.
        /// </summary>
        private void Init_Gesture()
        {
            mGesture3_Display = new cGestureDisplay(pbGesture_Canvas);
            mGesture3_Display.InitMonitors();

            mGesture3_Process = new cGesture3();
            if (mDemo_Flags.Gesture4_Enabled) Set_Gmap4();
            if (mDemo_Flags.Gesture3_Enabled) Set_Gmap4s();
        }

        private void Do_Gesture()
        {
            if (!mTMD2972_sensor.Gang_Enable)
            {
                mTMD2972_sensor.Poll_Device(ref Chip);
            }
            else
                Do_Gesture_Ges3();
        }

        /// <summary>
        /// Reads prox from the positions in Gmask3 and scales each by integer division by 128 (for
        /// example, 1000 becomes 7). It then shows the values, runs gesture detection, appends the
        /// event text and passes the events to the display.
        /// </summary>
        private void Do_Gesture_Ges3()
        {
            const int scale = 128;
            Byte mask;
            ushort[] prox = new ushort[8];

            mask = Gmask3;
            Read_Gang_Prox(prox, mask);
            sGesData gesData = Map_Scale_Gesture3(scale, prox);
            Update_Gesture(gesData);
            m_Gesture3_Events = mGesture3_Process.Do_Gesture3(gesData);
            Event_Text();
            mGesture3_Display.Check_Gesture(m_Gesture3_Events);
        }

        private void bClearText_Click(object sender, EventArgs e)
        {
            nGesText.Text = "";
            b_g = !b_g;
        }

        /// <summary>
        /// b_g, toggled by the clear button, picks the mode. In one mode the state of buttons 0 to
        /// 2 is appended on every call. In the other, gesture text is appended only when a new
        /// event arrived.
        /// </summary>
        private void Event_Text()
        {
            if (b_g)
            {
                nGesText.Text += Button_Event_Text(mGesture3_Process.b[0]);
                nGesText.Text += Button_Event_Text(mGesture3_Process.b[1]);
                nGesText.Text += Button_Event_Text(mGesture3_Process.b[2]);
                return;
            }

            if (!m_Gesture3_Events.New_Event) return;
            nGesText.Text += Gesture_Event_Text();
        }

        /// <summary>
        /// Only the first matching event in this order is reported per call, followed by a newline.
        /// It returns an empty string when none match.
        /// </summary>
        private string Gesture_Event_Text()
        {
            string s = "";
            if (m_Gesture3_Events.Button_Bottom_Held_Event) s += "B2Held";
            else if (m_Gesture3_Events.Button_Right_Held_Event) s += "R2Held";
            else if (m_Gesture3_Events.Button_Three_Down_Event) s += "3Down";
            else if (m_Gesture3_Events.Gesture_Bottom_LR_Event) s += "LR Event";
            else if (m_Gesture3_Events.Gesture_Bottom_RL_Event) s += "RL Event";
            else if (m_Gesture3_Events.Gesture_Right_TB_Event) s += "TB Event";
            else if (m_Gesture3_Events.Gesture_Right_BT_Event) s += "BT Event";
            else return s;
            s += System.Environment.NewLine;
            return s;
        }

        /// <summary>
        /// Reports pushed before held before released. It returns an empty string, with no button
        /// number, when none apply.
        /// </summary>
        private string Button_Event_Text(sButtonEvent b)
        {
            string s = b.button.ToString();
            if (b.button_pushed) s += "Pushed";
            else if (b.button_held) s += "Held";
            else if (b.button_released) s += "Released";
            else return "";
            s += System.Environment.NewLine;

            return s;
        }

        /// <summary>
        /// Uses three gang positions; lt is always 0. Integer division drops the remainder below
        /// scale.
        /// </summary>
        private sGesData Map_Scale_Gesture3(int scale, ushort[] prox)
        {
            sGesData gesData;
            gesData.lt = 0;
            gesData.rb = prox[Gmap4.rb] / scale;
            gesData.rt = prox[Gmap4.rt] / scale;
            gesData.lb = prox[Gmap4.lb] / scale;
            return gesData;
        }

        /// <summary>
        /// Shows the three scaled values on track bars and in text boxes.
        /// </summary>
        private void Update_Gesture(sGesData g)
        {
            GtrackBar1.Value = g.rt;
            GtrackBar6.Value = g.lb;
            GtrackBar7.Value = g.rb;

            nGProx1.Text = g.rt.ToString();
            nGProx6.Text = g.lb.ToString();
            nGProx7.Text = g.rb.ToString();
        }

        /// <summary>
        /// With this map Gmask3 becomes 0x40 | 0x01 | 0x20 = 0x61, from positions 6, 0 and 5.
        /// </summary>
        private void Set_Gmap4()
        {
            Gmap4.rt = 6;
            Gmap4.rb = 5;
            Gmap4.lt = 7;
            Gmap4.lb = 0;
            Get_Mask();
        }

        /// <summary>
        /// With this map Gmask3 becomes 0x80 | 0x02 | 0x40 = 0xC2, from positions 7, 1 and 6.
        /// </summary>
        private void Set_Gmap4s()
        {
            Gmap4.rt = 7;
            Gmap4.rb = 6;
            Gmap4.lt = 0;
            Gmap4.lb = 1;
            Get_Mask();
        }

        /// <summary>
        /// Gmask3 has one bit set for each of the rt, lb and rb positions, and is the mask
        /// Do_Gesture_Ges3 reads with.
        /// </summary>
        private void Get_Mask()
        {
            Byte mask;
            mask = 0;
            mask += (Byte)(1 << Gmap4.rt);
            mask += (Byte)(1 << Gmap4.lb);
            mask += (Byte)(1 << Gmap4.rb);
            Gmask3 = mask;
            mask = 0xff;
            mask += (Byte)(1 << Gmap4.lt);
            Gmask4 = mask;
        }

        /// <summary>
        /// Without gang mode it polls the single device. Otherwise it runs the algorithm chosen by
        /// combo index 0 to 3, and any other index, such as -1 with nothing selected, does nothing.
        /// </summary>
        private void Do_OpticalSwitch8()
        {
            if (!mTMD2972_sensor.Gang_Enable)
            {
                mTMD2972_sensor.Poll_Device(ref Chip);
            }
            else
            {
                int a = cbOpticalSwitchAlgorithm.SelectedIndex;
                if (a == 0) Do_OpticalSlider();
                if (a == 1) Do_OpticalSwitch1();
                if (a == 2) Do_OpticalSwitchSlider();
                if (a == 3) Do_OpticalSwitch_Alg2();
            }
        }
    }
}
