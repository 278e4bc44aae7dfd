/*
 * Adds the sensor bench tests to the TCS3772 form: button handlers start or stop each test, and
 * per-tick step routines advance it. Each handler works as a toggle. If the test's flag is already
 * set, the handler stops it (most through Clear_All_Tests). Otherwise it configures the chip
 * through mTCS3772_Sensor, sets the flag and resets the log. Do_Tests polls those flags and runs
 * one step of each active test per call. Steps log a sample, move to the next state (gain, time,
 * lux level, spot position, diameter or angle), and save the log when the sequence ends. The later
 * methods copy calibration coefficients between text boxes and Chip.APP_Color_Setup. They also
 * keep the register 0x00 checkboxes and combo boxes in step with the chip, which is read and
 * written in test mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.Collections;

namespace DigitalLightSensor
{
    public partial class cTCS3772_FORM : Form, IChildClosing
    {
        /// <summary>
        /// FIR and IIR prefilters are kept mutually exclusive: checking FIR unchecks IIR. The log
        /// is reset because samples taken with a different filter setting would no longer be
        /// comparable.
        /// </summary>
        private void cbProxPrefilterFIR_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3772_Sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            if (cbProxPrefilterFIR.Checked)
                cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }  

        /// <summary>
        /// A second click while the distance test runs stops every test. A first click puts the
        /// chip in a fast prox-only setup (ALS time 1, wait disabled), zeroes the distance and
        /// prepares the actuator.
        /// </summary>
        private void bDistTest_Click(object sender, EventArgs e)
        {
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
                return;
            }

            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);

            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, false);

            m_Distance_Set = 0;
            txtProx_Test.Text = "0mm";
            txtProx_Test2.Text = "Automation commencing...";
            // Repaints now so the status text shows before the blocking sleep below. The handler
            // runs on the UI thread, so nothing redraws during Thread.Sleep.
            Form.ActiveForm.Update();

            // Only the first run per session steps the actuator and waits 6 s for it to settle.
            // ZeroFlag then stays true, so later runs skip the wait.
            if (!ZeroFlag)
            {
                LinAct.StepLinearActuator();
                Thread.Sleep(6000);
                ZeroFlag = true;
            }

            nData.Text = m_Distance_Set.ToString("0.##");
            m_Pulse_Distance_Test = true;

            // A lone "." in the comments box is replaced with a time stamp. In a DateTime format
            // string '#' is not a specifier and is copied literally, so 3:15:42 gives "03#15#42"
            // (12-hour clock).
            if (nComments.Text == ".")
                nComments.Text = DateTime.Now.ToString("hh#mm#ss");

            mTCS3772_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 0);

            Reset_Log(false);
        }   

        /// <summary>
        /// Starts the prox pulse-count sweep. Next_Prox_Pulse is initialised, the pulse count
        /// begins at 1, and SAMPLES is set to 64 before the timer and log restart.
        /// </summary>
        private void bProxPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
                return;
            }

            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, false);

            m_Prox_ManyPulse_Test = true;
            mTCS3772_Sensor.Next_Prox_Pulse(ref Chip, true);
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
            mTCS3772_Sensor.SAMPLES = 64;
            Reset_Timer();
            Reset_Log(true);
        }   

        /// <summary>
        /// Starts the prox power sweep with the same fast ALS and no-wait setup. Next_Prox_Power2
        /// is called in its initialising form before timing and logging restart.
        /// </summary>
        private void bProxPowerTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
                return;
            }

            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, false);

            m_Prox_Power_Test = true;
            mTCS3772_Sensor.Next_Prox_Power2(ref Chip, true);
            Reset_Timer();
            Reset_Log(true);
        }   

        /// <summary>
        /// Drives 100 mA at 255 pulses, then blocks on a modal prompt until the operator has set
        /// the target. Logging is restarted only after the prompt, so samples taken during setup
        /// are discarded. The step counter starts at 1 and SkipCount at 0.
        /// </summary>
        private void bAllPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_AllPulse_Test)
            {
                Reset_Log(false);
                Clear_All_Tests();
                return;
            }

            mTCS3772_Sensor.APP_DEV_Set_ALS_Time_us(ref Chip, 1);
            mTCS3772_Sensor.Set_Wait_EnableB(ref Chip, false);
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            mTCS3772_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 255);
            Reset_Log(false);
            MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");

            m_Prox_AllPulse_Test = true;
            m_Prox_AllPulse_Count = 1;
            SkipCount = 0;
            Reset_Timer();
            Reset_Log(true);
        }

        /// <summary>
        /// One step of the all-states test with lux meter readings. It logs the current sample
        /// first, then advances the gain. Next_ATime is tried only when Next_AGain returns true,
        /// and the log is saved and every test cleared only when both return true.
        /// </summary>
        private void Do_AllState_LuxMeter()
        {
            mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_LuxMeter_Test");

            if (mTCS3772_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3772_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();
                }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }   

        /// <summary>
        /// Like the lux meter variant, but with a third nested level. The lux target advances only
        /// when gain and time both return true. The run ends when Next_Lux reports that the 5000
        /// lux step is past.
        /// </summary>
        private void Do_AllState_Lux()
        {
            mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Lux_Test");

            if (mTCS3772_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3772_Sensor.Next_ATime(ref Chip, false))
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data("ALS_All_States_Lux_Test");
                        Clear_All_Tests();
                    }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }   

        /// <summary>
        /// The same gain-then-time stepping with no lux level. The log is saved under its own test
        /// name.
        /// </summary>
        private void Do_AllState()
        {
            mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Test");

            if (mTCS3772_Sensor.Next_AGain(ref Chip, false))
                if (mTCS3772_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_Test");
                    Clear_All_Tests();
                }
            Update_States_Display(ref Chip);
            Reset_Timer();
        }

        /// <summary>
        /// Steps the operator through the lux levels 1, 3, 5, 10, 15, 20, 50, 100, 200, 400, 600,
        /// 800, 1000, 2500 and 5000. Each new level is shown in a modal prompt and written to
        /// nData. It returns false while a new level was set. It returns true on init (after
        /// setting 1 lux) and once 5000 has been passed. Any value not in the list also returns
        /// true without changing it.
        /// </summary>
        private bool Next_Lux(bool init)
        {
            if (init)
            {
                m_Lux_Set = 1;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }
            if (m_Lux_Set == 1) m_Lux_Set = 3;
            else if (m_Lux_Set == 3) m_Lux_Set = 5;
            else if (m_Lux_Set == 5) m_Lux_Set = 10;
            else if (m_Lux_Set == 10) m_Lux_Set = 15;
            else if (m_Lux_Set == 15) m_Lux_Set = 20;
            else if (m_Lux_Set == 20) m_Lux_Set = 50;
            else if (m_Lux_Set == 50) m_Lux_Set = 100;
            else if (m_Lux_Set == 100) m_Lux_Set = 200;
            else if (m_Lux_Set == 200) m_Lux_Set = 400;
            else if (m_Lux_Set == 400) m_Lux_Set = 600;
            else if (m_Lux_Set == 600) m_Lux_Set = 800;
            else if (m_Lux_Set == 800) m_Lux_Set = 1000;
            else if (m_Lux_Set == 1000) m_Lux_Set = 2500;
            else if (m_Lux_Set == 2500) m_Lux_Set = 5000;
            else return true;

            MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
            nData.Text = m_Lux_Set.ToString();
            return false;
        }

        /// <summary>
        /// Creates the second-monitor and lux meter objects, the lux log buffer and the spot
        /// arrays. It must run before Do_Tests or any spot test, because they index LuxMeter_Log
        /// and call into Monitor2. The off-screen image is drawn to the monitor only when one
        /// exists.
        /// </summary>
        private void Init_Tests()
        {
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTCS3772_Sensor.LOGMAX];
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists) Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new System.Collections.ArrayList();
            Spot_Array_Red = new System.Collections.ArrayList();
            Spot_Array_Green = new System.Collections.ArrayList();
            Spot_Array_Blue = new System.Collections.ArrayList();
        }   

        /// <summary>
        /// Runs one step of each active test per call. When LED_On1_Run is positive, it is a
        /// duration in milliseconds measured from LED_On1_Start. Once it has elapsed, 0x00 is
        /// written to register 0xC3 and the run is cleared, so this happens once.
        /// </summary>
        private void Do_Tests()
        {
            if (LED_On1_Run > 0)
            {
                TimeSpan startTime = DateTime.Now - LED_On1_Start;
                double ms = startTime.TotalMilliseconds;
                if (ms > LED_On1_Run)
                {
                    mTCS3772_Sensor.HAL_I2C_WriteRegByte(0xC3, 0x00);
                    LED_On1_Run = 0;
                }

            }
            if (m_TestA_Scan_Test) Do_TestA_Scan();
            // The lux reading is stored at the current m_Log_Index before any step below
            // increments it, so it lines up with the sample logged at that index. m_Log_Index must
            // stay below LOGMAX.
            if (m_Log_LuxMeter)
            {
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }
            if (m_Pulse_Distance_Test) Do_Pulse_Distance_Test();
            if (m_Monitor_Spot_Test) Do_Monitor_Spot_Test();
            if (m_Aperture_Test) Do_Aperture_Test();
            if (m_Prox_ManyPulse_Test) Do_Prox_ManyPulse_Test();
            if (m_Prox_Power_Test) Do_Prox_Power_Test();
            if (m_Prox_AllPulse_Test) Do_Prox_AllPulse_Test();

            // The all-states steps run only when m_Log_Index mod 3 is 2, for example at index 2, 5
            // or 8, and not on the other two calls in each group of three.
            if (m_Log_Index % 3 == 2)
            {
                if (m_Inc_All_States_LuxMeter) Do_AllState_LuxMeter();
                if (m_Inc_All_States) Do_AllState();
                if (m_Inc_All_States_Lux) Do_AllState_Lux();
            }
        }  

        /// <summary>
        /// Clears every test flag handled here, disables auto gain, stops the blink timer and turns
        /// the LED off. Lux meter logging and the light-box test are not touched.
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
            mTCS3772_Sensor.LedState(false);
            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_TestA_Scan_Test = false;
        }

        /// <summary>
        /// An active TestA scan gets one extra step before the lux meter toggles. If Start fails,
        /// the flag stays false and the button text is left unchanged.
        /// </summary>
        private void bLogLuxMeter_Click(object sender, EventArgs e)
        {
            if (m_TestA_Scan_Test) Do_TestA_Scan();
            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (!m_Log_LuxMeter) return;
                bLogLuxMeter.Text = "Stop Lux Meter";

            }

        }   

        /// <summary>
        /// Starting an already running lux meter is a no-op returning true. A failed start shows a
        /// message and returns false, so callers can abort before changing any test state.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter) return true;

            m_Log_LuxMeter = m_Lux_Meter.Start();
            if (m_Log_LuxMeter)
            {
                bLogLuxMeter.Text = "Stop Lux Meter";
                return true;
            }
            MessageBox.Show("Lux Meter didn't start");
            return false;
        }   

        /// <summary>
        /// Paints the centre spot, then flips the Center flag on every click.
        /// </summary>
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Paint_Spot_Center();
            Center = !Center;
        }   

        /// <summary>
        /// Stops all tests and reads spot and square sizes from the combo boxes. Convert.ToInt32
        /// throws on non-numeric text. The spot is painted at the origin (0, 0) through
        /// Paint_Spot_X only when the second monitor exists.
        /// </summary>
        private void Paint_Spot_Center()
        {
            Clear_All_Tests();
            m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
            m_Square_Size = Convert.ToInt32(cbSquareSize.Text);
            if (!Monitor2.Exists) MessageBox.Show("Monitor not available");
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

        /// <summary>
        /// Starts a raster scan of the spot over the square, with colour gain 64. The scan begins
        /// at the top-left corner, -(square/2) on both axes. Each channel array is cleared and gets
        /// its label as the first entry, so the CSV has one labelled block per channel.
        /// </summary>
        private void bPointLightTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists) { Clear_All_Tests(); return; }

            m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
            m_Square_Size = Convert.ToInt32(cbSquareSize.Text);

            mTCS3772_Sensor.HAL_Dev_Set_Color_xGain(ref Chip.Device, 64);

            Clear_All_Tests();

            m_Monitor_Spot_Test = true;
            m_MX = -(m_Square_Size / 2);
            m_MY = -(m_Square_Size / 2);
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);

            Spot_Array_Clear.Clear();
            Spot_Array_Red.Clear();
            Spot_Array_Green.Clear();
            Spot_Array_Blue.Clear();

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

        /// <summary>
        /// Acts on every second call: m_SkipCount 0 returns, 1 proceeds. The spot is painted at the
        /// end of each step, so the next acting call records the reading for that spot. It is the
        /// same counter as the aperture test uses.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
                return;
            }

            if (m_SkipCount++ < 1) return;
            m_SkipCount = 0;

            nData.Text = m_MX.ToString() + ", " + m_MY.ToString();
            Spot_Clear = Spot_Clear + Chip.Device.Clear.ToString() + ", ";
            Spot_Red = Spot_Red + Chip.Device.Color.Red.ToString() + ", ";
            Spot_Green = Spot_Green + Chip.Device.Color.Green.ToString() + ", ";
            Spot_Blue = Spot_Blue + Chip.Device.Color.Blue.ToString() + ", ";

            // X advances by half a spot. Past +square/2, the row string is pushed to each
            // channel's array and X wraps to the left edge while Y steps down. Example with square
            // 100 and spot 20: X goes -50, -40, …, 50, which is 11 samples per row, over 11 rows
            // from Y -50 to 50. The scan ends when Y reaches 60. Integer division truncates odd
            // sizes.
            m_MX += (m_Spot_Size / 2);
            if (m_MX > m_Square_Size / 2)
            {
                m_MX = -(m_Square_Size / 2);
                m_MY += (m_Spot_Size / 2);

                Spot_Array_Clear.Add(Spot_Clear);
                Spot_Array_Red.Add(Spot_Red);
                Spot_Array_Green.Add(Spot_Green);
                Spot_Array_Blue.Add(Spot_Blue);
                Spot_Clear = "";
                Spot_Red = "";
                Spot_Green = "";
                Spot_Blue = "";
            }
            // Finishing resets the position to (0, 0) before writing the CSV, so the final paint
            // below leaves the spot at the centre.
            if (m_MY > (m_Square_Size / 2))
            {
                m_Monitor_Spot_Test = false;
                m_MY = 0;
                m_MX = 0;
                Log_Spot("Spot_Test");
                nRunning.Text = ".....";
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }   

        /// <summary>
        /// Flattens the four channel arrays into one list, in the order Clear, Red, Green, Blue,
        /// each still led by its label. The list is written as CSV named from part name, comments
        /// text and test name. timer1 is off during the write and turned back on afterwards.
        /// </summary>
        private void Log_Spot(string test)
        {
            timer1.Enabled = false;           
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            int i;
            for (i = 0; i < Spot_Array_Clear.Count; i++) al.Add(Spot_Array_Clear[i]);
            for (i = 0; i < Spot_Array_Red.Count; i++) al.Add(Spot_Array_Red[i]);
            for (i = 0; i < Spot_Array_Green.Count; i++) al.Add(Spot_Array_Green[i]);
            for (i = 0; i < Spot_Array_Blue.Count; i++) al.Add(Spot_Array_Blue[i]);
            string log = mTCS3772_Sensor.Get_PartName() + "_" + nComments.Text + "_" + test;
            m_Util.Print_String_Array_CSV(log, al);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Starting resets gain and time to their first states and prompts for 1 lux. Stopping also
        /// disables logging and returns before the display update and log reset.
        /// </summary>
        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_Lux)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States_Lux = true;
                nRunning.Text = "Running";
                mTCS3772_Sensor.Next_ATime(ref Chip, true);
                mTCS3772_Sensor.Next_AGain(ref Chip, true);
                Next_Lux(true);
            }
            Update_States_Display(ref Chip);
            Reset_Log(true);
        }

        /// <summary>
        /// Starts or stops the gain-by-time sweep without lux levels. Starting resets gain and time
        /// to their first states and restarts the log.
        /// </summary>
        private void nAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States = true;
                nRunning.Text = "Running";
                mTCS3772_Sensor.Next_ATime(ref Chip, true);
                mTCS3772_Sensor.Next_AGain(ref Chip, true);
            }
            Update_States_Display(ref Chip);
            Reset_Log(true);
        }    

        /// <summary>
        /// The lux meter must start before anything else changes. If it fails, the click leaves
        /// every test as it was.
        /// </summary>
        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            else
            {
                if (!Start_LuxMeter()) return;                   
                Clear_All_Tests();
                m_Inc_All_States_LuxMeter = true;
                nRunning.Text = "Running";
                mTCS3772_Sensor.Next_ATime(ref Chip, true);
                mTCS3772_Sensor.Next_AGain(ref Chip, true);
            }
            Update_States_Display(ref Chip);
            Reset_Log(true);
        }  

        /// <summary>
        /// An operator-paced sweep: each click while running logs one sample and moves on. The
        /// first click only sets -90° and the prompt.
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
            bAngularTest.Text = "Set to " + m_Angle.ToString() + "deg";
            nData.Text = m_Angle.ToString();
            nRunning.Text = "Running";
        }   

        /// <summary>
        /// Logs at the current angle and then adds 5°. Angles run from -90 to 90, which is 37
        /// samples. The save happens when the angle reaches 95.
        /// </summary>
        private void Do_Angular_Test()
        {
            bool data = mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Angular_Test");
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

        /// <summary>
        /// Without a second monitor the click only stops the tests. Otherwise it starts the
        /// aperture test at the centre with the diameter equal to the spot size. m_SkipCount is not
        /// reset here.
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
            return;      
        }   

        /// <summary>
        /// Acts on every fifth call: m_SkipCount values 0 to 3 return, 4 proceeds. The diameter
        /// grows by one spot size per step. With spot 20 and square 100, samples are logged at 20,
        /// 40, 60 and 80, and the step that reaches 100 ends the test and restores the base spot.
        /// </summary>
        private void Do_Aperture_Test()
        {
            if (m_SkipCount++ < 4) return;
            m_SkipCount = 0;

            nData.Text = m_Diameter.ToString();
            mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, nComments.Text, "Aperture_Test");

            m_Diameter += m_Spot_Size;
            if (m_Diameter >= m_Square_Size)
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data("Aperture_Test");
            }
            else Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);

        }  

        /// <summary>
        /// A click during a run forces a stage change. Count is zeroed and on set false, so
        /// Next_Blink_Test turns the screen white, decrements the count to -1 and goes straight to
        /// the next halved interval.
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
            // Starts with one white/black cycle at 3200 ms per phase. timer2 then drives the
            // phases through timer2_Tick.
            timer2.Interval = 3200;
            nData.Text = timer2.Interval.ToString();
            timer2.Enabled = true;
            m_Blink_On = true;
            m_Blinks = 1;
            m_Blink_Count = m_Blinks;
            nRunning.Text = "Running";
        }   

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (m_Blink_Test) Next_Blink_Test();
        }   

        /// <summary>
        /// Each call toggles the screen. An off-to-on change completes one blink. When a stage's
        /// blinks run out, the interval halves (integer) and the blink count doubles. Intervals go
        /// 3200, 1600, 800, 400, 200, 100, 50, 25. Halving 25 gives 12, below 25, so the test stops
        /// and saves after the 25 ms stage of 128 blinks. It returns true only then.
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
            m_Blink_Count--;
            if (m_Blink_Count > 0)
                return false;
            timer2.Interval = timer2.Interval / 2;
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
        /// Sets the second monitor's background and the button to white or black, and shows the
        /// interval with On/Off in nData.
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

        /// <summary>
        /// Requires the lux meter on every click, so a failed start blocks both starting and
        /// stepping. Later clicks while running log one light-box state each.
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
        /// Logs with the button text (the light-box state label) as comment, then moves to the next
        /// state index. The test ends when the new label equals Light_Box_Text(-1). That comparison
        /// is the end-of-list check, so labels must be distinct from it.
        /// </summary>
        private void Do_LightBox_Test()
        {
            bool data = mTCS3772_Sensor.Log_Data(ref Chip, m_Log_Index++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();

            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
            }
        }  

        /// <summary>
        /// Selects caliper HID device 2, starts it and sets m_Caliper_On.
        /// </summary>
        private void bStartCaliper2_Click(object sender, EventArgs e)
        {
            Byte device_number = 2;
            Byte[] Buffer = new byte[65];
            mTCS3772_Sensor.MB2_API.Set_Caliper_HID(device_number);
            mTCS3772_Sensor.MB2_API.Start_Caliper_HID(device_number);
            m_Caliper_On = true;
        }   

        private void bLuxEq_Set_Click(object sender, System.EventArgs e)
        {
            Get_Lux_Coef();
        }
        
        /// <summary>
        /// The DGF box is parsed as a double and cast to int, which truncates toward zero: "12.7"
        /// gives 12 and "-3.9" gives -3.
        /// </summary>
        private void Get_Lux_Coef()
        {
            Chip.APP_Color_Setup.DGF = (int)m_Util.Convert2Double(tLuxMat_DGF.Text);
        }

        private void bCCTEq_Set_Click(object sender, System.EventArgs e)
        {
            Get_CCT_Coef();
        }

        /// <summary>
        /// Both CCT values are truncated to int the same way as DGF.
        /// </summary>
        private void Get_CCT_Coef()
        {
            Chip.APP_Color_Setup.CT_Coef1 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefA.Text);
            Chip.APP_Color_Setup.CT_Offset1 = (int)m_Util.Convert2Double(tLuxMat_CCT_CoefB.Text);
        }

        
        private void bCalc_Transform_Set_Click(object sender, System.EventArgs e)
        {
            Calc_Transform_Set();
        }

        /// <summary>
        /// Reads the 3x3 colour transform from the text boxes. Row is the output channel (R, G, B)
        /// and column is the input channel, and each value is truncated to int. The matrix is
        /// applied as a whole through API_APP_Set_CalArray.
        /// </summary>
        private void Calc_Transform_Set()
        {
           int RR = (int)m_Util.Convert2Double(tbRCoef_R.Text);
           int RG = (int)m_Util.Convert2Double(tbRCoef_G.Text);
           int RB = (int)m_Util.Convert2Double(tbRCoef_B.Text);
           int GR = (int)m_Util.Convert2Double(tbGCoef_R.Text);
           int GG = (int)m_Util.Convert2Double(tbGCoef_G.Text);
           int GB = (int)m_Util.Convert2Double(tbGCoef_B.Text);
           int BR = (int)m_Util.Convert2Double(tbBCoef_R.Text);
           int BG = (int)m_Util.Convert2Double(tbBCoef_G.Text);
           int BB = (int)m_Util.Convert2Double(tbBCoef_B.Text);         
            mTCS3772_Sensor.API_APP_Set_CalArray(ref Chip, RR, RG, RB, GR, GG, GB, BR, BG, BB);
        }

        /// <summary>
        /// The reverse of Calc_Transform_Set and Get_Lux_Coef and Get_CCT_Coef: it writes CalArray,
        /// DGF and the CCT values back into the input boxes with the same row/column mapping.
        /// </summary>
        private void UpdateInputLuxCoefs()
        {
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
            tLuxMat_CCT_CoefA.Text = Chip.APP_Color_Setup.CT_Coef1.ToString();
            tLuxMat_CCT_CoefB.Text = Chip.APP_Color_Setup.CT_Offset1.ToString();

        }

        /// <summary>
        /// Shows the current lux inputs. Row 1 (green output) of CalArray is used as the lux
        /// coefficients, and the result labels start at "0".
        /// </summary>
        private void Update_Lux_Input_Tab()
        {
            lGPrimeFactor.Text = mGPrimeFactor.ToString();
            lLux2DGF.Text = Chip.APP_Color_Setup.DGF.ToString();
            lLux2RCoef.Text = Chip.APP_Color_Setup.CalArray[1,0].ToString();
            lLux2GCoef.Text = Chip.APP_Color_Setup.CalArray[1,1].ToString();
            lLux2BCoef.Text = Chip.APP_Color_Setup.CalArray[1,2].ToString();
            lNewLux2.Text = "0";
           
            lLuxConst.Text = mLuxConst.ToString();
            lRedFactor.Text = mRedFactor.ToString();
            lGreenFactor.Text = mGreenFactor.ToString();
            lBlueFactor.Text = mBlueFactor.ToString();
            lNewLux3.Text = "0";

            lNewCCT_CoefA.Text = Chip.APP_Color_Setup.CT_Coef1.ToString();
            lNewCCT_CoefB.Text = Chip.APP_Color_Setup.CT_Offset1.ToString();
            lNewCCT.Text = "0";

            // Gain times integration time, shown to two decimals.
            double data = Chip.Device.ALS_xGain * Chip.Device.ALS_xTime;
            lGainTime.Text = data.ToString("F2");
        }


        /// <summary>
        /// Register 0x00 is read only while the chip is in test mode, and user mode is restored
        /// before the UI updates. The checkbox updates below then run with the chip already back in
        /// user mode.
        /// </summary>
        private void Sync_TestA_Data()
        {
            mTCS3772_Sensor.Set_Test_Mode();
            byte Data = mTCS3772_Sensor.HAL_I2C_ReadRegByte(0x00);
            mTCS3772_Sensor.Set_User_Mode();
            Sync_TestA_CB(Data);
            Sync_TestA_Bits(Data);
        }

        /// <summary>
        /// Sets each bit checkbox only when it differs from the register bit. Any resulting
        /// CheckedChanged calls TestA_Mask, which rereads the register, finds the bit already
        /// matches, and writes nothing.
        /// </summary>
        private void Sync_TestA_Bits(byte data)
        {
            nTestA_Data.Text = "0x" + data.ToString("x2");

            if ((data & 0x80) == 0x80)
            {
                if (!cbTestA_B7.Checked) cbTestA_B7.Checked = true;
            }
            else
            {
                if (cbTestA_B7.Checked) cbTestA_B7.Checked = false;
            }
            if ((data & 0x40) == 0x40)
            {
                if (!cbTestA_B6.Checked) cbTestA_B6.Checked = true;
            }
            else
            {
                if (cbTestA_B6.Checked) cbTestA_B6.Checked = false;
            }
            if ((data & 0x20) == 0x20)
            {
                if (!cbTestA_B5.Checked) cbTestA_B5.Checked = true;
            }
            else
            {
                if (cbTestA_B5.Checked) cbTestA_B5.Checked = false;
            }
            if ((data & 0x10) == 0x10)
            {
                if (!cbTestA_B4.Checked) cbTestA_B4.Checked = true;
            }
            else
            {
                if (cbTestA_B4.Checked) cbTestA_B4.Checked = false;
            }
            if ((data & 0x08) == 0x08)
            {
                if (!cbTestA_B3.Checked) cbTestA_B3.Checked = true;
            }
            else
            {
                if (cbTestA_B3.Checked) cbTestA_B3.Checked = false;
            }
            if ((data & 0x04) == 0x04)
            {
                if (!cbTestA_B2.Checked) cbTestA_B2.Checked = true;
            }
            else
            {
                if (cbTestA_B2.Checked) cbTestA_B2.Checked = false;
            }
            if ((data & 0x02) == 0x02)
            {
                if (!cbTestA_B1.Checked) cbTestA_B1.Checked = true;
            }
            else
            {
                if (cbTestA_B1.Checked) cbTestA_B1.Checked = false;
            }
            if ((data & 0x01) == 0x01)
            {
                if (!cbTestA_B0.Checked) cbTestA_B0.Checked = true;
            }
            else
            {
                if (cbTestA_B0.Checked) cbTestA_B0.Checked = false;
            } 	
        }   

        /// <summary>
        /// Splits the byte into the top 3 bits for cbNanoFunction (index 0-7) and the low 5 bits
        /// for cbNanoStructure (index 0-31). For example 0x47 gives 2 and 7. The combo boxes must
        /// hold enough items, or SelectedIndex throws.
        /// </summary>
        private void Sync_TestA_CB(byte data)
        {
            nTestA_Data.Text = "0x" + data.ToString("x2");
         
            byte high = (byte)(data >> 5);
            cbNanoFunction.SelectedIndex = high;

            byte low = (byte)(data & 0x1f);
            cbNanoStructure.SelectedIndex = low;  
        }

        /// <summary>
        /// Sets or clears the bits in data in register 0x00 under test mode. It writes only when
        /// the current bits differ: all of them set is required for "check", and any clear bit
        /// leaves a "clear" request unwritten. It rereads the register afterwards and updates the
        /// combo boxes, not the bit checkboxes.
        /// </summary>
        private void TestA_Mask(bool check, byte data)
        {
            byte rslt = 0;

            mTCS3772_Sensor.Set_Test_Mode();
            Byte Data = mTCS3772_Sensor.HAL_I2C_ReadRegByte(0x00);
            Byte Data2 = (byte)(Data & data);

            if (check)
            {
                if (Data2 != data) rslt = mTCS3772_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, data, data);
            }
            else
            {
                if (Data2 == data) rslt = mTCS3772_Sensor.HAL_I2C_WriteRegByte_Mask(0x00, data, 0x00);
            }

            byte DataA = mTCS3772_Sensor.HAL_I2C_ReadRegByte(0x00);
            mTCS3772_Sensor.Set_User_Mode();
            Sync_TestA_CB(DataA);
        }

        /// <summary>
        /// Each bit checkbox handler passes its own single-bit mask, 0x80 for B7 down to 0x04 for
        /// B2, to TestA_Mask.
        /// </summary>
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


 
    }
}
