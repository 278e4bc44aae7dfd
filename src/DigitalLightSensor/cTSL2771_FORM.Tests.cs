/*
 * Runs the bench test sequences on a light and proximity sensor from a Windows form: sweeps of
 * proximity pulse count, power and offset, of ALS gain, integration time and lux level, on-screen
 * spot and aperture scans, a blink test, an angular sweep and a light box sweep. Each test has a
 * boolean flag that a button handler sets after preparing the chip, the sensor object and the log.
 * Do_Tests calls the Do_ step for each flag that is set; the angular and light box sweeps are
 * advanced by button clicks and the blink test by timer2 ticks. A step logs one entry through
 * Log_Data at m_Log_Index - 1 and then advances a setting. When its sweep wraps it saves the log
 * under the test name and calls Clear_All_Tests, which drops the flags.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        /// <summary>
        /// One step of the proximity pulse sweep. m_Prox_Index is reset here but never advanced, so
        /// a log entry and a pulse step happen only once m_Prox_Index has reached SAMPLES.
        /// </summary>
        public void Do_Prox_ManyPulse_Test()
        {
            // A proximity reading of exactly 1023 forces the index to SAMPLES, so the current
            // pulse setting is logged and left on this same call.
            if (Chip.mDevice.Prox == 1023)
            {
                //Distance reached
                mTSL2771_Sensor.m_Prox_Index = mTSL2771_Sensor.SAMPLES;
            }
            // Logs the finished setting and sets the index back to 0 before stepping, so the next
            // setting collects a fresh SAMPLES readings.
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                m_Log_Index++;
                mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Prox_ManyPulse_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTSL2771_Sensor.m_Prox_Index = 0;
                // A true result from Next_Prox_Pulse(false) is taken as the end of the sweep; the
                // pulse setting is put back with the init call before the log is saved.
                // Clear_All_Tests only clears flags, so the rest of this call still runs.
                if (mTSL2771_Sensor.Next_Prox_Pulse(ref Chip, false))
                {
                    mTSL2771_Sensor.Next_Prox_Pulse(ref Chip, true);
                    Save_Log_Data(ref Chip, "Prox_Pulse_Test");
                    Clear_All_Tests();
                }
                // SAMPLES never drops below four times the current pulse count and never shrinks.
                // For example, with SAMPLES 64 and 32 pulses it becomes 128, and later settings
                // keep at least 128.
                int pulse = mTSL2771_Sensor.HAL_Dev_Get_Prox_Pulse(ref Chip.mDevice) * 4;
                if (mTSL2771_Sensor.SAMPLES < pulse) mTSL2771_Sensor.SAMPLES = pulse;
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode.ToString() + ", Drive=" + Chip.mDevice.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.mDevice.Prox_Pulse.ToString() + ", Samples=" + mTSL2771_Sensor.SAMPLES.ToString();
        }
        /// <summary>
        /// Power sweep step, built like the pulse sweep: wait for SAMPLES readings, log, step the
        /// power and finish when Next_Prox_Power2(false) returns true.
        /// </summary>
        public void Do_Prox_Power_Test()
        {
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                m_Log_Index++;
                mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Prox_Power_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTSL2771_Sensor.m_Prox_Index = 0;
                // On a true result the power setting is put back to its starting value with the
                // init call before the log is saved.
                if (mTSL2771_Sensor.Next_Prox_Power2(ref Chip, false))
                {
                    mTSL2771_Sensor.Next_Prox_Power2(ref Chip, true);
                    Save_Log_Data(ref Chip, "Prox_Power_Test");
                    Clear_All_Tests();
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode.ToString() + ", Drive=" + Chip.mDevice.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.mDevice.Prox_Pulse.ToString();
        }
        /// <summary>
        /// Steps the pulse count down from 255 to 1. m_Prox_AllPulse_Count starts at 1, so pulse =
        /// 256 - count gives 255 on the first step, and each step raises the count and lowers the
        /// pulse by one.
        /// </summary>
        public void Do_Prox_AllPulse_Test()
        {
            byte pulse = (byte)(256 - m_Prox_AllPulse_Count);
            // A reading of 1023 skips the current pulse count without logging and counts the skip
            // in SkipCount.
            if (Chip.mDevice.Prox == 1023)
            {
                SkipCount++;
                //Distance reached
                m_Prox_AllPulse_Count++;
                pulse--;
                mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, pulse);
            }
            else if (mTSL2771_Sensor.m_Prox_Index >= (m_Prox_AllPulse_Count - SkipCount) * mTSL2771_Sensor.SAMPLES + SkipCount)
            {
                // Reached when the cumulative index, which is never reset here, has passed (count
                // - SkipCount) * SAMPLES + SkipCount: each logged step adds SAMPLES and each
                // skipped step adds 1. For example, with SAMPLES 64 the thresholds are 64, then
                // 128; a skip at count 2 makes count 3, SkipCount 1 and the threshold (3-1)*64+1 =
                // 129.
                m_Log_Index++;
                mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Prox_AllPulse_Test");
                // Pulse 1 is the last setting, so once it is logged the log is saved and the test
                // ends.
                if (pulse == 1)
                {
                    Save_Log_Data(ref Chip, "Prox_AllPulse_Test");
                    Clear_All_Tests();
                    return;
                }
                else
                {
                    m_Prox_AllPulse_Count++;
                    pulse--;
                    mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, pulse);
                }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode.ToString() + ", Drive=" + Chip.mDevice.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.mDevice.Prox_Pulse.ToString();
        }
        /// <summary>
        /// Two-level sweep like an odometer: power is the inner setting and offset the outer one.
        /// </summary>
        public void Do_Prox_Offset_Test()
        {
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                m_Log_Index++;
                mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Prox_Offset_Test");
                nLogCount.Text = m_Log_Index.ToString();
                mTSL2771_Sensor.m_Prox_Index = 0;
                // The offset advances only when the power sweep wraps. The test ends when both
                // wrap on the same call, and both are then put back with their init calls before
                // saving.
                if (mTSL2771_Sensor.Next_Prox_Power2(ref Chip, false))
                    if (mTSL2771_Sensor.Next_Prox_Offset2(ref Chip, false))
                    {
                        mTSL2771_Sensor.Next_Prox_Offset2(ref Chip, true);
                        mTSL2771_Sensor.Next_Prox_Power2(ref Chip, true);
                        Save_Log_Data(ref Chip, "Prox_Offset_Test");
                        Clear_All_Tests();
                    }
            }
            nProxTestText.Text = "Diode=" + Chip.mDevice.Prox_rDiode.ToString() + ", Drive=" + Chip.mDevice.Prox_Drive_mA.ToString() + "mA, Pulse=" + Chip.mDevice.Prox_Pulse.ToString()
                + ", Offset=" + Chip.mDevice.Prox_rOffset.ToString();
        }

        #region ALL_States
        /// <summary>
        /// Logs once per call, then steps gain; integration time steps only when the gain sweep
        /// wraps (true), and the test ends when both wrap. Do_Tests calls this only when
        /// m_Log_Index % 3 == 2.
        /// </summary>
        private void Do_AllState_LuxMeter()
        {
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "ALS_All_States_LuxMeter_Test");
            // Gain is the inner loop and time the outer one, so every gain is logged at each time
            // setting.
            if (mTSL2771_Sensor.Next_AGain(ref Chip, false))
                if (mTSL2771_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data(ref Chip, "ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// Like the all-states test, with lux as a third, outermost level: the operator is prompted
        /// for a new lux level only after every gain and time pair.
        /// </summary>
        private void Do_AllState_Lux()
        {
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "ALS_All_States_Lux_Test");
            // The chain ends the test only when gain, time and Next_Lux all report the end of
            // their sweeps on the same call.
            if (mTSL2771_Sensor.Next_AGain(ref Chip, false))
                if (mTSL2771_Sensor.Next_ATime(ref Chip, false))
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data(ref Chip, "ALS_All_States_Lux_Test");
                        Clear_All_Tests();
                    }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// Steps gain as the inner loop and the Next_Lux9 lux level as the outer loop for one
        /// device, then prompts for the next device and repeats.
        /// </summary>
        private void Do_AllGain_Lux9()
        {
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "ALS_All_Gain_Lux9_Test");
            // Next_Lux9 is consulted only when the gain sweep wraps.
            if (mTSL2771_Sensor.Next_AGain(ref Chip, false))
            {
                // Next_Lux9 returns true on the call after 5000 lux has been logged; by then it
                // has already reset to 5 lux and shown that prompt, before the device prompt
                // below.
                if (Next_Lux9(false))
                {
                    MessageBox.Show("Insert Next Device");
                    mTSL2771_Sensor.Init_Sensor_Min(ref Chip);
                    m_Inc_All_Gain_Lux9_Device++;
                    nComments.Text = m_Inc_All_Gain_Lux9_Device.ToString();
                    // The counter starts at 1 and goes up after each device, so the test ends when
                    // the 25th device finishes and the counter becomes 26. The counter also goes
                    // into nComments, so it is logged as the comment of every entry.
                    if (m_Inc_All_Gain_Lux9_Device > 25)
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data(ref Chip, "ALS_All_Gain_Lux9_Test");
                        Clear_All_Tests();
                    }
                }
            }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// All-states ALS sweep, the same gain-then-time odometer as the lux meter variant, but
        /// saved under its own test name.
        /// </summary>
        private void Do_AllState()
        {
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "ALS_All_States_Test");
            if (mTSL2771_Sensor.Next_AGain(ref Chip, false))
                if (mTSL2771_Sensor.Next_ATime(ref Chip, false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data(ref Chip, "ALS_All_States_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// Walks the lux levels 5, 10, 30, 50, 100, 500, 1000, 3000 and 5000, showing a prompt and
        /// setting nData at each step. It returns true when the sequence restarts and false when it
        /// moves on.
        /// </summary>
        bool Next_Lux9(bool init)
        {
            // At or above 5000 a step call acts as an init call, so the level wraps to 5 and true
            // is returned.
            if (m_Lux_Set >= 5000) init = true;
            if (init)
            {
                m_Lux_Set = 5;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }
            else
            {
                // Moves to the next listed level; a value not in the list returns true without a
                // prompt.
                if (m_Lux_Set == 5) m_Lux_Set = 10;
                else if (m_Lux_Set == 10) m_Lux_Set = 30;
                else if (m_Lux_Set == 30) m_Lux_Set = 50;
                else if (m_Lux_Set == 50) m_Lux_Set = 100;
                else if (m_Lux_Set == 100) m_Lux_Set = 500;
                else if (m_Lux_Set == 500) m_Lux_Set = 1000;
                else if (m_Lux_Set == 1000) m_Lux_Set = 3000;
                else if (m_Lux_Set == 3000) m_Lux_Set = 5000;
                else return true;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return false;
            }
        }
        /// <summary>
        /// Walks 1, 3, 5, 10, 15, 20, 50, 100, 200, 400, 600, 800, 1000, 2500 and 5000 lux,
        /// prompting the operator at each step.
        /// </summary>
        bool Next_Lux(bool init)
        {
            if (init)
            {
                m_Lux_Set = 1;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }
            else
            {
                // After 5000 a step call falls to the final else, which returns true and leaves
                // m_Lux_Set at 5000 with no prompt; Do_AllState_Lux treats that as the end of the
                // test.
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
        }
        #endregion
        /// <summary>
        /// A sample count typed or chosen in the box replaces SAMPLES directly, and the log is
        /// reset.
        /// </summary>
        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor.SAMPLES = m_Util.Convert2Int32(cbTestProxSamples.Text);
            Reset_Log();
        }

        private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor.PRE_SAMPLES = m_Util.Convert2Int32(cbProxPrefilterSamples.Text);
            Reset_Log();
        }
        /// <summary>
        /// The IIR and FIR prefilters exclude each other. Unchecking the other box raises its
        /// CheckedChanged, which copies false to its sensor flag and calls Reset_Log a second time.
        /// If that box is already unchecked, no event fires.
        /// </summary>
        private void cbProxPrefilterIIR_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            if (cbProxPrefilterIIR.Checked)
                cbProxPrefilterFIR.Checked = false;
            Reset_Log();
        }

        private void cbProxPrefilterFIR_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            if (cbProxPrefilterFIR.Checked)
                cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }
        /// <summary>
        /// Toggles the distance test: a click while it runs clears all tests; otherwise it prepares
        /// the chip and sets the flag that Do_Tests dispatches on.
        /// </summary>
        private void bDistTest_Click(object sender, EventArgs e)
        {
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);//Turns ALS off
                m_Distance_Set = 0;
                txtProx_Test.Text = "0mm";
                txtProx_Test2.Text = "Automation commencing...";
                Update();//Update the Text immediatlely
                // The actuator is stepped once and the UI thread blocks for 6 seconds only on the
                // first start; ZeroFlag skips this on every later start.
                if (!ZeroFlag)
                {
                    LinAct.StepLinearActuator();
                    System.Threading.Thread.Sleep(6000);
                    ZeroFlag = true;
                }
                nData.Text = m_Distance_Set.ToString("0.##");
                m_Pulse_Distance_Test = true;
                // A comment of "." is replaced by the time in 12-hour form with '#' between the
                // fields, for example 03#07#45.
                if (nComments.Text == ".") nComments.Text = DateTime.Now.ToString("hh#mm#ss");
                mTSL2771_Sensor.HAL_Dev_Set_Prox_rDiode(ref Chip.mDevice, 0);
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Shares the distance test's toggle, so this button also starts or stops that test.
        /// </summary>
        private void bLAAutoTest_Click(object sender, EventArgs e)
        {
            bDistTest_Click(sender, e);
        }

        private void bLAStop_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();
        }

        private void bManualStep_Click(object sender, EventArgs e)
        {
            LinAct.StepLinearActuator();
        }

        /// <summary>
        /// Starts or stops the pulse sweep, with ALS and wait disabled so that only proximity runs.
        /// </summary>
        private void bProxPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);//Turns ALS off
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_ManyPulse_Test = true;
                // The pulse count is set to 1 after the init call, so the sweep starts from one
                // pulse whatever the init call set.
                mTSL2771_Sensor.Next_Prox_Pulse(ref Chip, true);
                mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 1);
                // 64 is only the starting sample count; Do_Prox_ManyPulse_Test raises it to four
                // times the pulse count as the sweep goes on.
                mTSL2771_Sensor.SAMPLES = 64;
                Reset_Timer();
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Starts or stops the power sweep from the first value of Next_Prox_Power2.
        /// </summary>
        private void bProxPowerTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);//Turns ALS off
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_Power_Test = true;
                mTSL2771_Sensor.Next_Prox_Power2(ref Chip, true);
                Reset_Timer();
                Reset_Log(false);
            }
        }

        /// <summary>
        /// Starts or stops the descending pulse sweep; a stop also resets the log before the flags
        /// are cleared.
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
                mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);//Turns ALS off
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
                // Fixes the drive at 100 mA and the pulse count at 255, matching the first value
                // Do_Prox_AllPulse_Test computes from a count of 1.
                mTSL2771_Sensor.HAL_Dev_Set_Prox_Drive_mA(ref Chip.mDevice, 100);
                mTSL2771_Sensor.HAL_Dev_Set_Prox_Pulse(ref Chip.mDevice, 255);
                Reset_Log(false);
                // The modal box holds the start until the operator has set the pulses and the
                // distance; the flag and counters are set only after it closes.
                MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");
                m_Prox_AllPulse_Test = true;
                m_Prox_AllPulse_Count = 1;
                SkipCount = 0;
                Reset_Timer();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Starts the two-level sweep with both power and offset at their first values.
        /// </summary>
        private void bProxOffsetTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Offset_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 1);//Turns ALS off
                mTSL2771_Sensor.Set_Wait_EnableB(ref Chip, false);
                m_Prox_Offset_Test = true;
                mTSL2771_Sensor.Next_Prox_Power2(ref Chip, true);
                mTSL2771_Sensor.Next_Prox_Offset2(ref Chip, true);
                Reset_Timer();
                Reset_Log(false);
            }
        }
        /// <summary>
        /// Creates the monitor, lux meter, lux log and spot row lists; the handlers and Do_Tests
        /// dereference these, so this must run before any of them. LuxMeter_Log has LOGMAX slots
        /// and is indexed by m_Log_Index.
        /// </summary>
        void Init_Tests()
        {
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTSL2771_Sensor.LOGMAX];
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists) Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new ArrayList();
            Spot_Array_IR = new ArrayList();
        }
        /// <summary>
        /// One pass of the test dispatcher. The proximity start handlers set their flag without
        /// calling Clear_All_Tests, so a proximity test can be flagged alongside another test, and
        /// each set flag runs in the order below.
        /// </summary>
        void Do_Tests()
        {
            if (m_Offset_Cal_LD) Do_Offset_Cal_LD();

            if (m_Log_LuxMeter)
            {
                // The lux meter value is stored at the current m_Log_Index, which must stay below
                // LOGMAX.
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }
            if (m_Pulse_Distance_Test) Do_Pulse_Distance_Test();
            if (m_Monitor_Spot_Test) Do_Monitor_Spot_Test();
            if (m_Aperture_Test) Do_Aperture_Test();
            if (m_Prox_ManyPulse_Test) Do_Prox_ManyPulse_Test();
            if (m_Prox_Power_Test) Do_Prox_Power_Test();
            if (m_Prox_Offset_Test) Do_Prox_Offset_Test();
            if (m_Prox_AllPulse_Test) Do_Prox_AllPulse_Test();

            // The ALS state sweeps step only when m_Log_Index % 3 == 2, for example at 2, 5 and 8.
            // Each of them increments m_Log_Index itself.
            if (m_Log_Index % 3 == 2)
            {
                if (m_Inc_All_States_LuxMeter) Do_AllState_LuxMeter();
                if (m_Inc_All_States) Do_AllState();
                if (m_Inc_All_States_Lux) Do_AllState_Lux();
                if (m_Inc_All_Gain_Lux9) Do_AllGain_Lux9();
            }
        }
        /// <summary>
        /// Stops every flagged test, turns off auto gain, the LED and timer2 (which drives the
        /// blink test), and resets the running label. m_LightBox_Test, m_Offset_Cal_LD and
        /// m_Log_LuxMeter are left as they are.
        /// </summary>
        void Clear_All_Tests()
        {
            m_Blink_Test=false;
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
            mTSL2771_Sensor.LedState(false);
            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_Prox_Offset_Test = false;
        }
        /// <summary>
        /// Toggles the lux meter. If Start fails, the flag stays false and the button text is left
        /// unchanged.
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
                if (!m_Log_LuxMeter) return;
                bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }
        /// <summary>
        /// Returns true at once if the meter is already running. Otherwise it starts the meter and
        /// shows a message if that fails, so callers can simply return on false.
        /// </summary>
        bool Start_LuxMeter()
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
        /// Clears all tests, sets gain 16 and a 100000 us integration time, and paints one spot at
        /// the screen centre (0, 0) for alignment.
        /// </summary>
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();
            mTSL2771_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.mDevice, 16);
            mTSL2771_Sensor.APP_Dev_Set_ALS_Time_us(ref Chip, 100000);
            Reset_Timer();
            Update_States_Display();
            if (Monitor2.Exists)
                Monitor2.Paint_Spot(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            else
                MessageBox.Show("Monitor not available");
        }

        /// <summary>
        /// Starts the spot raster at the top-left corner (-m_Square_Size / 2 on both axes) and
        /// empties the row strings and row lists.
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
        /// Raster scan of a spot over the square. Each sample logs the current spot position and
        /// appends the clear (C0DATA) and IR (C1DATA) readings to the current row strings.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
                return;
            }
            // Only every second call samples, so one call passes between painting a spot at the
            // end of a sample and reading it on the next. m_SkipCount is shared with
            // Do_Aperture_Test.
            m_SkipCount++;
            if (m_SkipCount < 2) return;
            m_SkipCount = 0;

            ushort clear;
            ushort ir;

            // The position is written to nData before Log_Data, so each entry is labelled with its
            // spot coordinates.
            nData.Text = m_MX.ToString() + "," + m_MY.ToString();
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Monitor_Spot_Test");
            clear = Chip.mDevice.C0DATA;
            ir = Chip.mDevice.C1DATA;
            m_ClearLine = m_ClearLine + clear.ToString() + ",";
            m_IRLine = m_IRLine + ir.ToString() + ",";

            // X moves by m_Inc_Size; once it passes the right edge a row is complete, X returns to
            // the left edge and Y steps. For example, with square 100 and step 10, X runs -50..50,
            // giving 11 values per row, each followed by a comma.
            m_MX += m_Inc_Size;
            if (m_MX > m_Square_Size / 2)
            {
                m_MX = -m_Square_Size / 2;
                m_MY += m_Inc_Size;
                nRunning.Text = m_MY.ToString();
                Spot_Array_Clear.Add(m_ClearLine);
                Spot_Array_IR.Add(m_IRLine);
                m_ClearLine = "";
                m_IRLine = "";
            }
            // Once Y passes the bottom edge the scan stops, the spot returns to (0, 0) and all
            // rows are written out.
            if (m_MY > m_Square_Size / 2)
            {
                m_Monitor_Spot_Test = false;
                m_MY = 0;
                m_MX = 0;
                Log_Spot("Spot_Test");
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }
        /// <summary>
        /// Writes a CSV made of the data header from ALS_Prox_Data_to_Text, then every clear row,
        /// then every IR row, named after the part and the test.
        /// </summary>
        void Log_Spot(string test)
        {
            // timer1 is disabled while the file is built and written and enabled again afterwards.
            timer1.Enabled = false;
            ArrayList log = new ArrayList();
            mTSL2771_Sensor.ALS_Prox_Data_to_Text(ref Chip, test, m_Log_Index, ref log, true);
            int index = 0;
            for (; index < Spot_Array_Clear.Count; index++)
                log.Add(this.Spot_Array_Clear[index]);
            index = 0;
            for (; index < Spot_Array_IR.Count; index++)
                log.Add(this.Spot_Array_IR[index]);
            string log_name = mTSL2771_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array_CSV(log_name, log);
            // The log is reset only when m_Log_Index has reached userLogMax.
            if(m_Log_Index >= mTSL2771_Sensor.userLogMax) Reset_Log(true);
            timer1.Enabled = true;
        }
        /// <summary>
        /// Starts or stops the multi-device gain and lux sweep; stopping also sets m_Log_Enable to
        /// false.
        /// </summary>
        private void bAllGainLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_Gain_Lux9)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                // The sensor is set to its minimum state before the flags are cleared. The device
                // counter starts at 1, and Next_Lux9(true) prompts for 5 lux.
                mTSL2771_Sensor.Init_Sensor_Min(ref Chip);
                Clear_All_Tests();
                m_Inc_All_Gain_Lux9 = true;
                m_Inc_All_Gain_Lux9_Device = 1;
                nComments.Text = m_Inc_All_Gain_Lux9_Device.ToString();
                nRunning.Text = "Running";
                mTSL2771_Sensor.Next_AGain(ref Chip, true);
                Next_Lux9(true);
                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Starts or stops the time, gain and lux sweep, with each level set to its first value;
        /// the lux init prompts for 1 lux.
        /// </summary>
        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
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
                mTSL2771_Sensor.Next_ATime(ref Chip, true);
                mTSL2771_Sensor.Next_AGain(ref Chip, true);
                Next_Lux(true);
                Update_States_Display();
                Reset_Log(true);
            }
        }

        private void bAllStates_Click(object sender, EventArgs e)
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
                mTSL2771_Sensor.Next_ATime(ref Chip, true);
                mTSL2771_Sensor.Next_AGain(ref Chip, true);
                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Same as the all-states start, except that the lux meter must start first; if it fails,
        /// no test state changes.
        /// </summary>
        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                if (!Start_LuxMeter()) return;
                Clear_All_Tests();
                m_Inc_All_States_LuxMeter = true;
                nRunning.Text = "Running";
                mTSL2771_Sensor.Next_ATime(ref Chip, true);
                mTSL2771_Sensor.Next_AGain(ref Chip, true);
                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// The first click starts the sweep at -90 degrees. Each later click logs the angle the
        /// operator has set and asks for the next one.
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
        /// <summary>
        /// Logs the current angle and moves 5 degrees. The sweep covers -90 to 90 in 37 entries;
        /// after 90 is logged the angle becomes 95 and the log is saved.
        /// </summary>
        void Do_Angular_Test()
        {
            bool log;
            m_Log_Index++;
            log = mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_Angle += 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";
                Save_Log_Data(ref Chip, "Angular Test");
            }
            else
            {
                bAngularTest.Text = "Set to " + m_Angle.ToString() + " Deg";
                nData.Text = m_Angle.ToString();
            }
        }

        /// <summary>
        /// Starts the aperture test with a centred spot of the base size, if the monitor exists.
        /// </summary>
        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_Aperture_Test = true;
                m_Diameter = m_Spot_Size;
                m_MX = 0;
                m_MY = 0;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Reset_Log(false);
                nRunning.Text = "Running";
            }
        }
        /// <summary>
        /// Grows a centred spot by m_Spot_Size per sample, logging each diameter.
        /// </summary>
        void Do_Aperture_Test()
        {
            // Samples on every fifth call, again using the shared m_SkipCount.
            m_SkipCount++;
            if (m_SkipCount < 5) return;
            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();
            m_Log_Index++;
            mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, nComments.Text, "Aperture_Test");
            m_Diameter += m_Spot_Size;
            // For example, with spot 10 and square 50 the logged diameters are 10, 20, 30 and 40;
            // reaching 50 ends the test and repaints the base spot.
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
        /// A click while blinks remain ends the current stage early: the count is zeroed and
        /// m_Blink_On is set to false, so Next_Blink_Test turns white and moves to the next
        /// interval. Otherwise the test starts with one blink at 3200 ms.
        /// </summary>
        private void bBlinkTest_Click(object sender, EventArgs e)
        {
            if (m_Blink_Count > 0)
            {
                m_Blink_Count = 0;
                m_Blink_On=false;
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

        private void timer2_Tick_1(object sender, EventArgs e)
        {
            if (m_Blink_Test) Next_Blink_Test();
        }
        /// <summary>
        /// Handles one timer2 tick of the blink test: it switches the screen between white and
        /// black and counts a blink each time it turns white again. It returns true only when the
        /// test ends.
        /// </summary>
        bool Next_Blink_Test()
        {
            if (m_Blink_On)
            {
                m_Blink_On = false;
                Blink_Screen(false);
                return false;
            }
            else
            {
                m_Blink_On = true;
                Blink_Screen(true);
                // Each stage lasts blinks × 2 ticks × interval, which stays at 6400 ms as the
                // interval halves and the blink count doubles (1 × 2 × 3200, 2 × 2 × 1600, ...).
                m_Blink_Count--;
                if (m_Blink_Count > 0) return false;
                else
                {
                    timer2.Interval = timer2.Interval / 2;
                    nData.Text = timer2.Interval.ToString() + " On";
                    m_Blinks *= 2;
                    m_Blink_Count = m_Blinks;
                    // The intervals run 3200, 1600, ... 50, 25; integer halving of 25 gives 12,
                    // which is below 25, so the 25 ms stage is the last and the log is saved.
                    if (timer2.Interval < 25)
                    {
                        timer2.Enabled = false;
                        m_Blink_Test = false;
                        m_Blink_Count = 0;
                        Save_Log_Data(ref Chip, "Blink_Test");
                        return true;
                    }
                    else return false;
                }
            }
        }
        /// <summary>
        /// Sets the monitor and the blink button to the same colour and shows the interval with On
        /// or Off in nData.
        /// </summary>
        void Blink_Screen(bool white)
        {
            if (white)
            {
                Monitor2.Monitor2.BackColor = Color.White;
                this.bBlinkTest.BackColor = Color.White;
                nData.Text = timer2.Interval.ToString() + " On";
            }
            else
            {
                Monitor2.Monitor2.BackColor = Color.Black;
                this.bBlinkTest.BackColor = Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
            }
        }
#region LightBox_Test
        /// <summary>
        /// Every click, including the advancing ones, first makes sure the lux meter runs; if it
        /// cannot start, the click does nothing.
        /// </summary>
        private void bLightBoxTest_Click(object sender, EventArgs e)
        {
            if (!(Start_LuxMeter())) return;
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
                this.bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
                nData.Text = m_LightBox.ToString();
                nRunning.Text = "Running";
            }
        }

        /// <summary>
        /// Logs the current light box setting using the button text as the comment, then moves to
        /// the next index.
        /// </summary>
        private void Do_LightBox_Test()
        {
            bool log;
            m_Log_Index++;
            log = mTSL2771_Sensor.Log_Data(ref Chip, m_Log_Index - 1, nData.Text, this.bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_LightBox++;
            this.bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            // The sweep ends when the text for the new index equals the text returned for -1,
            // which this method treats as the end marker.
            if (this.bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data(ref Chip, "LightBox_Test");
            }
        }
#endregion
        /// <summary>
        /// Passes the shift straight to the sensor object's Select_Gang.
        /// </summary>
        void Select_Gang(int shift)
        {
            mTSL2771_Sensor.Select_Gang(shift);
        }
    }
}
