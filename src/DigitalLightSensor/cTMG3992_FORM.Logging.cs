/*
 * Handles sample logging, gesture logging, the I2C script runner and some gesture tuning fields.
 * Do_Log records one sample per call through mTMG3992_Sensor.Log_Data while m_Log_Enable is set.
 * Do_GLog copies each gesture packet into mGestureDataLog while m_GLog_Enable is set. The Save_
 * methods write these logs to CSV files named from the part name, the comments box and the time.
 * The Start/Stop buttons only flip the enable flags, and script runs pause timer1 while the
 * scriptor's events send reads and errors to the trace log.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;


namespace DigitalLightSensor
{
    partial class cTMG3992_FORM
    {
        #region Datalogging Functions

        /// <summary>
        /// Called once per sample; returns at once unless logging is on.
        /// </summary>
        public void Do_Log()
        {
            if (!m_Log_Enable) return;

            bool log = mTMG3992_Sensor.Log_Data(ref Chip, m_Log_Index, nData.Text, nComments.Text, "Log", 0.0, 0.0);

            // When Log_Data returns false, the data so far is saved under "Log" plus the current
            // count, and the count is reset with logging still on. The toggle then turns logging
            // off. For example, after 500 samples the file is tagged Log500 and the button reads
            // Start.
            if(!log)
            {
                Save_Log_Data("Log"+m_Log_Index.ToString());
                Reset_Log();
                toggleStartStopBtn();
                return;
            }
                   
            // Update the LogIndex
            TimeSpan span = DateTime.Now - mTMG3992_Sensor.m_LogStart;
            // Elapsed time counts from m_LogStart, which Reset_Log sets.
            nTimeSpan.Text = span.TotalMinutes.ToString("F3")+" Minutes";
            m_Log_Index++;
            nLogCount.Text = m_Log_Index.ToString();
        }

        /// <summary>
        /// Keeps gesture packets in memory only; nothing reaches disk until Save_GLog_Data runs.
        /// </summary>
        public void Do_GLog(byte[] gdata)
        {
            if (!m_GLog_Enable) return;

            sGLogEntry entry = new sGLogEntry();

            entry.time = DateTime.Now;
            // A separate copy is kept, so later changes to the caller's array do not alter entries
            // already logged.
            entry.data = new byte[gdata.Length];
            gdata.CopyTo(entry.data, 0);

            mGestureDataLog.Add(entry);

            // The displayed count is the list size, so it matches the number of rows
            // Save_GLog_Data will write.
            m_GLog_Index = mGestureDataLog.Count;
            lGLogCount.Text = m_GLog_Index.ToString();

        }

        // Logging Button Events *******************************************************
        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        private void bGLog_Click(object sender, EventArgs e)
        {
            Save_GLog_Data("GLog");
        }

        // Save/Print Logging to File **************************************************
        private void Save_Log_Data(string test)
        {
            // timer1 is paused while the file is built and written, then restored to its earlier
            // state, so a stopped timer stays stopped.
            bool enable= timer1.Enabled;
            timer1.Enabled = false;

            ArrayList arrayList = new ArrayList();

            Version currentVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            arrayList.Add(currentVersion.ToString());

            // The sensor object appends the logged samples as text rows after the version row,
            // given m_Log_Index as the sample count.
            mTMG3992_Sensor.Color_Prox_Data_to_Text(ref Chip, m_Log_Index, ref arrayList);

            // The name is the part name, the comments with invalid file-name characters replaced,
            // the test tag and the time, for example Part_notes_Log_14_05_09.
            string comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string name = mTMG3992_Sensor.Get_PartName() + "_" + comments + "_" + test;
            name += "_" + DateTime.Now.ToString("HH_mm_ss");
            m_Util.Print_String_Array_CSV(name, arrayList);

            // The log is reset only once it has reached the user limit; a manual save before that
            // keeps collecting into the same log.
            if (m_Log_Index >= mTMG3992_Sensor.userLogMax)
                Reset_Log();

            timer1.Enabled = enable;

        }

        private void Save_GLog_Data(string test)
        {
            bool enable = timer1.Enabled;
            timer1.Enabled = false;

            ArrayList arrayList = new ArrayList();

            Version currentVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            arrayList.Add(currentVersion.ToString());

            // The header names five columns, but each row holds the index, the time, the type
            // label and then every raw byte of the packet.
            arrayList.Add("Sample,Time,Type,Len,Data");

            for(int i=0; i<mGestureDataLog.Count; i++)
            {
                sGLogEntry entry = mGestureDataLog[i];

                StringBuilder array = new StringBuilder(i.ToString()+",");


                array.Append(entry.time.ToString("HH:mm:ss.fff") + ",");

                string def = "???";
                // Byte 1 of each packet picks the label: 5 gives ALS, 4 Prox, 1 Gest, and any
                // other value "???". Labels are quoted for the CSV.
                switch (entry.data[1])
                {
                    case 5: def = "\"ALS\""; break;
                    case 4: def = "\"Prox\""; break;
                    case 1: def = "\"Gest\""; break;
                }
                array.Append (def);

                foreach (byte b in entry.data)
                    array.Append("," + b.ToString());

                arrayList.Add(array.ToString());
            }

            string comments = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            string name = mTMG3992_Sensor.Get_PartName() + "_" + comments + "_" + test;
            name += "_" + DateTime.Now.ToString("HH_mm_ss");
            m_Util.Print_String_Array_CSV(name, arrayList);

            timer1.Enabled = enable;
        }

        // Start/Stop *******************************************************************
        private void toggleStartStopBtn()
        {
            // Only the flag and the button text change; no logged data is cleared.
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }
        private void toggleStartStopGBtn()
        {
            m_GLog_Enable = !m_GLog_Enable;
            UpdateGStartStopButton();

        }
        private void UpdateStartStopButton()
        {
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }

        private void UpdateGStartStopButton()
        {
            if (m_GLog_Enable)
                bStartStopGLog.Text = "Stop";
            else
                bStartStopGLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            toggleStartStopBtn();
        }
        private void bStartStopGLog_Click(object sender, EventArgs e)
        {
            toggleStartStopGBtn();
        }

        // Clear Log
        private void bClearLog_Click(object sender, EventArgs e)
        {           
            // Clears the counters and both charts but leaves logging running or stopped as it was.
            Reset_Log(m_Log_Enable);

            mColorChart.ClearAllLines();
            mProxChart.ClearAllLines();
        }

        private void bClearGLog_Click(object sender, EventArgs e)
        {
            Reset_GLog(m_GLog_Enable);
        }

        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }
        private void Reset_GLog()
        {
            Reset_GLog(m_GLog_Enable);
        }
        /// <summary>
        /// Restarts the sample count, the elapsed-time origin and the sensor's m_Prox_Index
        /// together, then applies the enable flag and the button text.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTMG3992_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            mTMG3992_Sensor.m_Prox_Index = 0;
            UpdateStartStopButton();
        }

        /// <summary>
        /// Empties the in-memory gesture list along with its counter.
        /// </summary>
        private void Reset_GLog(bool enable)
        {
            mGestureDataLog.Clear();
            m_GLog_Index = 0;
            lGLogCount.Text = m_GLog_Index.ToString();
            m_GLog_Enable = enable;
            UpdateGStartStopButton();

        }

        private void ancbLogSamples_ValueChanged(Object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        private void ancbLogSamples_TextUpdate(Object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        /// <summary>
        /// The limit is read from the text, and values above LOGMAX are clamped: with LOGMAX 1000,
        /// an entry of 5000 becomes 1000. If the current count already meets the new limit, the log
        /// restarts at once.
        /// </summary>
        private void LogSamples_Changed()
        {
            mTMG3992_Sensor.userLogMax = m_Util.Convert2Int32(ancbLogSamples.Text);
            if (mTMG3992_Sensor.userLogMax > mTMG3992_Sensor.LOGMAX) mTMG3992_Sensor.userLogMax = mTMG3992_Sensor.LOGMAX;
            if (m_Log_Index >= mTMG3992_Sensor.userLogMax) Reset_Log();
        }

        // Script Events **********
        private void bSaveScriptLog_Click(object sender, EventArgs e)
        {
            ArrayList arrayList = new ArrayList();
            arrayList.AddRange(atlTraceLog.Lines);
            // Saves the trace log lines to a text file named after the active device's part name.
            string name = mTMG3992_Sensor.MB2_API.Active_Device.PartName + "_ScriptLog";
            m_Util.Print_String_Array_TXT(name, arrayList);
        }

        private void bLoadScriptFile_Click(object sender, EventArgs e)
        {
            ArrayList arrayList = new ArrayList();
            m_Util.OpenReadFileLines(ref arrayList);

            if (arrayList.Count > 0)
            {
                // Lines that begin with a space are always dropped; lines that begin with '#' are
                // dropped only when cbRemoveComments is checked.
                arrayList = m_Util.RemoveLinesStart(' ', arrayList);
                if (cbRemoveComments.Checked)
                    arrayList = m_Util.RemoveLinesStart('#', arrayList);

                rtbScript.Lines = (string[])arrayList.ToArray(typeof(string));

                //  scroll it automatically
                rtbScript.SelectionStart = rtbScript.TextLength;
                rtbScript.ScrollToCaret();
            }
        }

        private void bRunScript_Click(object sender, EventArgs e)
        {
            // The timer is stopped while the script runs and restarted only if it was running
            // before.
            bool enable = timer1.Enabled;
            timer1.Stop();

            Scriptor.ExecuteLines(rtbScript.Lines);

            if (enable) timer1.Start();
        }

        /// <summary>
        /// Handles one scripted transfer. The write bytes are copied into a 65-byte buffer, the
        /// sensor API performs the write and read, and the read bytes are then taken from the same
        /// buffer starting at index 0.
        /// </summary>
        private void Scriptor_WriteRead(object sender, melbeLix.draderexI2C_Scriptor.I2CScriptorIOEventArgs e)
        {
            // The first write byte is kept for the trace line, because rData's leading bytes hold
            // read data after the call.
            byte wAddress = e.WriteData[0];
            byte[] rData = new byte[65];
            e.WriteData.CopyTo(rData, 0);

            mTMG3992_Sensor.API_I2C_WriteReadI2C((byte)e.WriteLen, (byte)e.ReadLen, rData);
                        
            if (e.ReadLen > 0)
            {
                // Example: a first write byte of 0x92 and a one-byte read of 0x31 give "# R 92 01
                // = 31".
                string str = "# R " + wAddress.ToString("X2") + " " + e.ReadLen.ToString("X2") +" =";
                for (int i = 0; i < e.ReadLen; i++)
                    str +=" "+rData[i].ToString("X2");
                TraceLog(str, melbeLix.TraceLevel.Normal);
            }

        }

        private void Scriptor_Error(object sender, melbeLix.draderexI2C_Scriptor.I2CScriptorErrorEventArgs e)
        {
            string str = e.Message;

            if (e.LineNum != -1)
            {
                str += " (line " + e.LineNum.ToString();
                if (e.ParamNum != -1)
                    str += ", parameter " + e.ParamNum.ToString();
                str += ")";
            }

            TraceLog(str, melbeLix.TraceLevel.Error);

        }


        private void TraceLog(string str, melbeLix.TraceLevel level = melbeLix.TraceLevel.Normal)
        {
            atlTraceLog.AppendMessage(str, level);
        }


        /// <summary>
        /// Traces only transfers with no read part, and only when chScriptLogWrites is checked;
        /// bytes appear in lowercase hex after "W".
        /// </summary>
        private void ScriptLogI2Ce(byte wlen, byte rlen, byte[] data)
        {

            if (rlen != 0)
                return;

            if (!chScriptLogWrites.Checked)
                return;

            string str = "W";
            for (int i = 0; i < wlen; i++)
            {
                str += " " + data[i].ToString("x2");
            }
            TraceLog(str, melbeLix.TraceLevel.Trace);
        }

        private void bTraceLogClear_Click(object sender, EventArgs e)
        {
            atlTraceLog.Clear();
        }

        private void cbPlot2GesSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbMaxLongGestureCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These values come from the combo box text, not from the selected index.
            Chip.APP_Gesture_AP_Setup.Max_Long_Count = m_Util.Convert2Int32(cbMaxLongGestureCount.Text);

        }

        private void cbFirstLongGestureTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_AP_Setup.Long_First_Time_Inc = m_Util.Convert2Int32(cbFirstLongGestureTime.Text);

        }

        private void cbLongGestureTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            Chip.APP_Gesture_AP_Setup.Long_Time_Inc = m_Util.Convert2Int32(cbLongGestureTime.Text);

        }

        private void cbGestureCountTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tbGestureThresholdExitFactor_TextChanged(object sender, EventArgs e)
        {
            // Waits for at least three characters, such as "1.5", so partial input like "1." is
            // not applied.
            if (tbGestureThresholdExitFactor.Text.Length < 3)
                return;

            // Only factors above 1.0 are stored, as whole tenths with the rest dropped: 1.55
            // becomes 15.
            double factor = m_Util.Convert2Double(tbGestureThresholdExitFactor.Text);
            if (factor > 1.0)
                Chip.APP_Gesture_DD_Setup.Exit_Factor10 = (int)(factor * 10.0);

        }

        private void tbGestureThresholdRuntFactor_TextChanged(object sender, EventArgs e)
        {
            if (tbGestureThresholdRuntFactor.Text.Length < 3)
                return;

            // Same rule as the exit factor: "2.0" stores 20, while "0.9" or "1.0" leaves the
            // setting unchanged.
            double factor = m_Util.Convert2Double(tbGestureThresholdRuntFactor.Text);
            if (factor > 1.0)
                Chip.APP_Gesture_AP_Setup.Runt_Factor10 = (int)(factor * 10.0);
            
        }

        // main error message box
        public void Display_Error_Callback(string str)
        {
            // Each call replaces the shown text, so only the latest message is visible.
            nErrorMsg.Text = str;
        }
        #endregion
    }
}
