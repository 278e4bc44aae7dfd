/*
 * Partial form code that runs light-sensor measurement tests and an I2C script console, sharing
 * the form's m_ fields and the Chip register image. Each test has a flag set by its button
 * handler, and its Do_ method advances one step per call, logging a sensor record through
 * mTSL2581_Sensor.Log_Data and saving the log when the test ends. Clear_All_Tests resets most of
 * these flags, so starting one test stops the others. The blink test is stepped by timer2. The
 * script section loads text into rtbScript, runs it with timer1 paused, and traces each I2C
 * transfer into atlTraceLog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using lanvoVel.APIStructures;
using melbeLix;

namespace DigitalLightSensor
{
    public partial class cTSL2581_FORM : Form, IChildClosing
    {
        #region Monitor Tests
        #region Point Light Test
        /// <summary>
        /// Toggles the lux meter. If Start returns false, m_Log_LuxMeter stays false and the button
        /// text is left unchanged, so the next click tries to start it again.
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
                if (m_Log_LuxMeter)
                {
                    bLogLuxMeter.Text = "Stop Lux Meter";
                }
            }
        }
        /// <summary>
        /// Returns true if the meter was already running or starts now. It returns false after
        /// showing a message box, and the All States and LightBox handlers abort on that result.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (!m_Log_LuxMeter)
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (m_Log_LuxMeter)
                {
                    bLogLuxMeter.Text = "Stop Lux Meter";
                }
                else
                {
                    MessageBox.Show("Lux Meter didn't start");
                    return false;
                }
            }
            return true;
        }

        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();

            // Fixes gain at 16 and integration time at 100000 before painting a spot at the centre
            // (0, 0), giving a known reference setting.
            mTSL2581_Sensor.HAL_Dev_Set_ALS_xGain(ref Chip.Device, (byte)16);
            mTSL2581_Sensor.Set_ALS_Time_us(ref Chip, (uint)100000);
            Reset_Timer();
            Update_States_Display();

            if (Monitor2.Exists)
            {
                Monitor2.Paint_Spot(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            }
            else
            {
                MessageBox.Show("Monitor not available");
            }
        }

        private void bPointLightTest_Click(object sender, EventArgs e)
        {
            if (Monitor2.Exists)
            {
                Clear_All_Tests();
                m_Monitor_Spot_Test = true;
                // Starts the raster at the top-left corner (-m_Square_Size, -m_Square_Size), and
                // clears the row strings and row lists that Do_Monitor_Spot_Test fills.
                m_MX = -m_Square_Size;
                m_MY = -m_Square_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                m_ClearLine = "";
                m_IRLine = "";
                Spot_Array_Clear.Clear();
                Spot_Array_IR.Clear();
                Reset_Log(false);
            }
            else
            {
                Clear_All_Tests();
            }
        }

        #region Monitor_Spot_Test
        private void Do_Monitor_Spot_Test()
        {
            ushort c0data, c1data;

            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
                return;
            }

            // Only every second call does work: with m_SkipCount 0 the call returns and the count
            // becomes 1, and on the next call the count is reset and the step runs. A spot is
            // therefore up for two calls before it is read.
            if (m_SkipCount++ < 1) return;
            m_SkipCount = 0;

            nData.Text = m_MX.ToString() + " " + m_MY.ToString();
            //Test Log
            mTSL2581_Sensor.Log_Data(ref Chip, m_Log_Ptr++, nData.Text, nComments.Text, "Monitor_Spot_Test");

            c0data = Chip.Device.C0DATA;
            c1data = Chip.Device.C1DATA;

            m_ClearLine += c0data.ToString() + " ";
            m_IRLine += c1data.ToString() + " ";

            // Raster trace with m_Square_Size 10 and m_Inc_Size 5: X runs -10, -5, 0, 5, 10, and
            // moving to 15 closes a row of five readings and steps Y. After five rows, Y reaches
            // 15 and the test ends.
            m_MX += m_Inc_Size;
            if (m_MX > m_Square_Size)
            {
                m_MX = -m_Square_Size;
                m_MY += m_Inc_Size;
                nRunning.Text = m_MY.ToString();
                Spot_Array_Clear.Add(m_ClearLine);
                Spot_Array_IR.Add(m_IRLine);
                m_ClearLine = "";
                m_IRLine = "";
            }
            if (m_MY > m_Square_Size)
            {
                m_Monitor_Spot_Test = false;
                // Resetting to (0, 0) means the closing Paint_Spot below leaves the spot centred
                // once the scan is finished.
                m_MY = 0;
                m_MX = 0;
                Log_Spot("Spot_Test");
            }

            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }

        private void Log_Spot(string test)
        {
            int i;
            string reg;
            ArrayList s_array;

            // timer1 is held off while the CSV is built and written, so no test step runs in the
            // middle of the file write.
            timer1.Enabled = false;
            s_array = new ArrayList();
            mTSL2581_Sensor.ALS_Data_to_Text(test, m_Log_Ptr, ref s_array);

            // CSV layout: the ALS header rows come first, then one row of clear readings per Y,
            // then the IR rows in the same order.
            for (i = 0; i < Spot_Array_Clear.Count; i++) s_array.Add(Spot_Array_Clear[i]);
            for (i = 0; i < Spot_Array_IR.Count; i++) s_array.Add(Spot_Array_IR[i]);

            reg = mTSL2581_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array_CSV(reg, s_array);
            // Clears the log only once it has reached userLogMax. Otherwise later tests keep
            // appending after m_Log_Ptr.
            if (m_Log_Ptr >= mTSL2581_Sensor.userLogMax) Reset_Log(true);
            timer1.Enabled = true;
        }
        #endregion
        #endregion

        #region All_States
        private void nAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                nAllStates.Text = "Do All States";
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                // The sweep cannot start unless the lux meter is running.
                if (!Start_LuxMeter()) return;

                Clear_All_Tests();
                m_Inc_All_States = true;
                nAllStates.Text = "Stop All States";
                nRunning.Text = "Running";
                m_Log_Enable = true;
                // The true argument is passed only here, when the sweep starts. Next_State passes
                // false to step through the settings.
                mTSL2581_Sensor.Next_ATime(ref Chip, true);
                mTSL2581_Sensor.Next_AGain(ref Chip, true);
                Update_States_Display();
            }
        }

        private void Next_State()
        {
            // Integration time is stepped first. Only when Next_ATime returns false is the gain
            // stepped, and when both return false the sweep ends and logging is switched off.
            if (!mTSL2581_Sensor.Next_ATime(ref Chip, false))
                if (!mTSL2581_Sensor.Next_AGain(ref Chip, false))
                {
                    nAllStates.Text = "Do All States";
                    m_Inc_All_States = false;
                    nRunning.Text = ".......";
                    m_Log_Enable = false;
                }
            Update_States_Display();
            Reset_Timer();
        }
        #endregion

        #region Angular Test
        /// <summary>
        /// The first click only arms the test at -90 degrees. Each later click records the reading
        /// at the current angle and moves the prompt on by 5 degrees.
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
            bool a = mTSL2581_Sensor.Log_Data(ref Chip, m_Log_Ptr++, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Ptr.ToString();
            m_Angle += 5;
            // Readings are taken at -90, -85, … 90, which is 37 records. After the one at 90,
            // m_Angle becomes 95 and the log is saved.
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
        #endregion

        #region Aperture_Test
        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (Monitor2.Exists)
            {
                Clear_All_Tests();
                m_Aperture_Test = true;
                // Set Diameter to spot size
                m_Diameter = m_Spot_Size;
                m_MX = 0;
                m_MY = 0;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Reset_Log(false);
                nRunning.Text = "Running";
            }
            else
            {
                Clear_All_Tests();
            }
        }

        private void Do_Aperture_Test()
        {
            // Returns on calls where the count is 0 to 3, so a step runs on every fifth call.
            // m_SkipCount is the same counter the spot test uses.
            if (m_SkipCount++ < 4) return;

            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();

            mTSL2581_Sensor.Log_Data(ref Chip, m_Log_Ptr++, nData.Text, nComments.Text, "Aperture_Test");

            m_Diameter += m_Spot_Size;
            // With spot 10 and square 50, diameters 10 to 90 are logged. The next value, 100, is
            // not below 2 × 50, so the test ends, repaints the small spot and saves.
            if (m_Diameter >= (m_Square_Size * 2))
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data("Aperture_Test");
            }
            else
            {
                Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
            }
        }
        #endregion

        #region Blink_Test
        private void bBlinkTest_Click(object sender, EventArgs e)
        {
            // Clicking while a blink stage is running sets the count to 0 and the state to off, so
            // Next_Blink_Test turns the screen on, sees the count drop below 1, and moves straight
            // to the next, faster stage.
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
                // Start with Greater than sample timer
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
            if (m_Blink_Test) Next_Blink_Test();
        }

        /// <summary>
        /// Each tick flips the screen, and only an off-to-on flip counts one blink. Returns true
        /// only when the test finishes.
        /// </summary>
        private bool Next_Blink_Test()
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
                m_Blink_Count--;
                if (m_Blink_Count > 0) return false;

                // After m_Blinks blinks the period halves and the blink count doubles, so each
                // stage lasts about the same time. Stages run at 3200, 1600, 800, 400, 200, 100,
                // 50 and 25 ms with 1 to 128 blinks. Integer halving of 25 gives 12, which is
                // below 25 and ends the test.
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
        }
        private void Blink_Screen(bool white)
        {
            if (white)
            {
                // Both the second monitor and the button turn white or black, so the button shows
                // the current blink phase.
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
        #endregion

        #region LightBox Test
        private void bLightBoxTest_Click_1(object sender, EventArgs e)
        {
            // This runs on every click, not only the first, so each step needs the lux meter
            // running.
            if (!Start_LuxMeter()) return;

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
            // The current box label (the button text) is stored as the record's comment, before
            // the index advances.
            bool a = mTSL2581_Sensor.Log_Data(ref Chip, m_Log_Ptr++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Ptr.ToString();
            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            // The test stops once the next index gives the same label as index -1, so that label
            // acts as the end of the box list.
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
            }
        }
        #endregion

        private void Clear_All_Tests()
        {
            m_Blink_Test = false;
            m_Monitor_Spot_Test = false;
            m_Inc_All_States = false;
            m_Aperture_Test = false;
            m_Angular_Test = false;
            // Turns off sensor auto-gain and the LED as well, so a new test starts from fixed
            // settings.
            mTSL2581_Sensor.m_AutoGainALS = false;
            timer2.Enabled = false;
            nRunning.Text = ".....";
            mTSL2581_Sensor.LedState(false);
        }

        #endregion
        private void cTSL2581_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the registered owner that this child form closed, if one is subscribed.
            if (CloseNotifier != null)
                CloseNotifier(this);
        }

        private void bSaveScriptLog_Click(object sender, EventArgs e)
        {
            ArrayList script = new ArrayList();
            script.AddRange(atlTraceLog.Lines);

            // The trace log is written as plain text, named after the active device's part name.
            String filename = mTSL2581_Sensor.MB2_API.Active_Device.PartName + "_ScriptLog";
            m_Util.Print_String_Array_TXT(filename, script);
        }

        private void bLoadScriptFile_Click(object sender, EventArgs e)
        {
            ArrayList lines = new ArrayList();
            // Clear the Rich Text Box
            rtbScript.Clear();

            // Use the Utilities object to open and read the file.
            m_Util.OpenReadFileLines(ref lines);

            // Always remove leading spaces on every line
            lines = m_Util.RemoveLinesStart(' ', lines);

            // Remove Comment Lines *IF* the Remove Checkbox is checked
            if (cbRemoveComments.Checked)
                lines = m_Util.RemoveLinesStart('#', lines);

            // Now Transfer Lines to the Rich Text Box
            rtbScript.Lines = (string[])lines.ToArray(typeof(string));

            // Scroll to the bottom of the file
            rtbScript.SelectionStart = rtbScript.TextLength;
            rtbScript.ScrollToCaret();
        }


        private void bRunScript_Click(object sender, EventArgs e)
        {
            bool wasTimerRunning = timer1.Enabled;
            // timer1 is paused so its periodic work does not mix its I2C traffic with the
            // script's. It is restarted only if it was running before.
            timer1.Stop();
            Scriptor.ExecuteLines(rtbScript.Lines);
            if (wasTimerRunning) timer1.Start();
        }
        private void Scriptor_WriteRead(object sender, draderexI2C_Scriptor.I2CScriptorIOEventArgs e)
        {
            // The first written byte is kept as the register address for the trace line. The
            // 65-byte buffer holds the write data and receives the read bytes from index 0, so
            // WriteData cannot be longer than 65 bytes.
            byte ReRegAdr = e.WriteData[0];
            byte[] buffer = new byte[65];
            e.WriteData.CopyTo(buffer, 0);
            mTSL2581_Sensor.API_I2C_WriteReadI2C((byte)e.WriteLen,
                                               (byte)e.ReadLen,
                                               buffer);
            if (e.ReadLen > 0)
            {
                string rdLog;
                // Example: reading 2 bytes 3A 01 from register 14 logs "# R 14 02 = 3A 01". The
                // leading '#' marks it as a comment line in the script format.
                rdLog = "# R " + ReRegAdr.ToString("X2") + " " + e.ReadLen.ToString("X2") + " =";
                for (int i = 0; i < e.ReadLen; i++) rdLog = rdLog + " " + buffer[i].ToString("X2");
                TraceLog(rdLog, TraceLevel.Normal);
            }
        }
        private void Scriptor_Error(object sender, draderexI2C_Scriptor.I2CScriptorErrorEventArgs e)
        {
            String str = e.Message;

            // If availible add detailed information to the error message
            if (e.LineNum != -1)
            {
                str += " (line " + e.LineNum.ToString();
                if (e.ParamNum != -1) str += ", parameter " + e.ParamNum.ToString();
                str += ")";
            }

            TraceLog(str, TraceLevel.Error);
        }
        private void TraceLog(string str, TraceLevel level = TraceLevel.Normal)
        {
            atlTraceLog.AppendMessage(str, level);
        }
        private void ScriptLogI2Ce(byte wlen, byte rlen, byte[] data)
        {
            // Logs only pure writes (read length 0), and only when the checkbox is ticked. Bytes
            // are lower-case hex, for example "W 80 03".
            if ((rlen != 0) || !chScriptLogWrites.Checked)
                return;
            string str = "W";
            for (int i = 0; i < wlen; ++i)
            {
                str += " " + data[i].ToString("x2");
            }
            TraceLog(str, TraceLevel.Trace);
        }

        private void bHWReset_Click(object sender, EventArgs e)
        {
            // timer1 is stopped before reinitialising and is not restarted here.
            timer1.Stop();
            // Reinit
            Init_Functional();
            Update_Input_Tabs();
            Do_Tabs();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true), not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
