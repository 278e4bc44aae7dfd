/*
 * Drives the TMG3992 gesture screen through its controls against the board from Stubs.Board, and
 * checks each action through the part's registers, the board's state or the files the screen
 * saves. Every test opens the form through the shared Screens.Open helper with a setting string
 * that sets the part, light level, distance and, for some tests, a passing gesture. It then
 * alternates control actions with Pump, which sleeps and runs Application.DoEvents so the gesture
 * worker's posted batches reach the form. Each test instance owns a fresh temporary directory and
 * a list of instrument processes from StartSCX11. Dispose restores the synchronization context
 * captured at construction, kills those processes and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TMG3992 gesture screen with its APP on the emulated board.</summary>
    public class TMG3992ScreenTests : IDisposable
    {
        /// <summary>
        /// Binding flags for reflection on the form's non-public instance fields, such as the
        /// message display and its gesture text box read in GestureStreamIsRecognised.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Each test instance gets its own uniquely named directory, so dialog answers and saved
        /// logs from other runs never collide; Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "tmg3992-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every process StartSCX11 launches is kept here so Dispose can kill it and wait for it to
        /// exit.
        /// </summary>
        readonly List<Process> instruments = new List<Process>();

        /// <summary>
        /// Captured when the test class is constructed, before Open installs a
        /// WindowsFormsSynchronizationContext, so Dispose can put the thread's earlier context
        /// back.
        /// </summary>
        readonly SynchronizationContext context = SynchronizationContext.Current;

        public TMG3992ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            // Each instrument has exited before the directory holding its link is removed.
            foreach (Process p in instruments) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(dir, true);
        }

        /// <summary>Starts the SCX11 stand-in (stubs/Serial) behind the link dir/port, as README
        /// does (Mono opens the link with stubs/Serial/ptyshim.so in LD_PRELOAD).</summary>
        string StartSCX11(string port, [CallerFilePath] string self = "")
        {
            // The script path is built from this source file's location, taken from
            // CallerFilePath, by climbing three directories to reach stubs/Serial. It therefore
            // depends on this file staying at its current depth in the tree.
            string script = Path.Combine(Path.GetDirectoryName(self), "..", "..", "..", "stubs", "Serial", "start-instrument.sh");
            string link = Path.Combine(dir, port);
            // The script receives the link path and the instrument name as arguments.
            // UseShellExecute is off, so sh is started directly as a child process.
            instruments.Add(Process.Start(new ProcessStartInfo("sh", script + " " + link + " scx11") { UseShellExecute = false }));
            // Polls up to 100 times at 50 ms, about 5 s, for the link to appear. If it never does,
            // the loop ends silently and the path is returned anyway.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            return link;
        }

        /// <summary>Opens the screen the way the main window does: scan, pick the part, hand its
        /// sensor ID and the EVM session to the form; then lets the stream settle.</summary>
        static cTMG3992_FORM Open(string setting = "1=TMG3992@39;lux=250;distance=1000", bool proprietary = false)
        {
            // The gesture worker reports its batches through the UI thread's context, as under
            // Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Screens.Open supplies the first two constructor arguments and the flags object; the
            // lambda only sets Proprietary and builds the form.
            cTMG3992_FORM form = Screens.Open(setting, (d, e, flags) =>
            {
                // Without the proprietary flag the screen drops its mode menu, script and test tabs.
                flags.Proprietary = proprietary;
                return new cTMG3992_FORM(d, e, 0, flags);
            });
            // 600 ms of pumping lets the first stream batches arrive before a test reads any label
            // or register.
            Pump(600);
            return form;
        }

        /// <summary>Lets the gesture worker drain the board's queue and the form handle its
        /// batches, for ms or until done() holds.</summary>
        static void Pump(int ms, Func<bool> done = null)
        {
            // Wall-clock deadline. done is checked before each sleep, so a condition that already
            // holds returns without pumping at all.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Thread.Sleep(20);
                // No message loop runs in a test, so DoEvents is what processes the callbacks
                // posted to the WindowsFormsSynchronizationContext; without it the form would not
                // handle the worker's batches.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads a label that shows a number followed by a unit; for example, text "250.3 lux"
        /// gives 250.3. Only the text before the first space is parsed, with the invariant culture,
        /// so a decimal point parses whatever the machine's locale.
        /// </summary>
        static double Number(Form form, string label)
        {
            return double.Parse(Get<Label>(form, label).Text.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Waits for the first gesture of the board's passing hand (gesture=).</summary>
        static void AwaitGesture(cTMG3992_FORM form)
        {
            // Pumps for up to 8 s and returns as soon as the form has counted one gesture; callers
            // then assert on what that gesture left on screen.
            Pump(8000, () => form.Gesture_Count > 0);
        }

        /// <summary>
        /// The sensor that GetSensor finds for 1 and 0x39, which is where the "1=TMG3992@39"
        /// setting used by every Open call places the part.
        /// </summary>
        static EmulatedSensor Part { get { return MB2Board.Current.GetSensor(1, 0x39); } }

        [Fact]
        public void ModeMenuSwapsTheSharedRegistersAndTabs()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                // Snapshot of the twelve registers from 0xA0, taken in gesture mode and compared
                // again after the round trip through IR-beam mode.
                byte[] gesture = Part.Regs.Skip(0xA0).Take(12).ToArray();
                ToolStripMenuItem miGesture = Get<ToolStripMenuItem>(form, "miGesture");
                ToolStripMenuItem miIRBeam = Get<ToolStripMenuItem>(form, "miIRBeam");
                TabControl tcInput = Get<TabControl>(form, "tcInput");

                // Switching to IR beam swaps the input tabs: the pattern tab joins tcInput and the
                // gesture input tab leaves it.
                miIRBeam.PerformClick();
                Assert.True(miIRBeam.Checked);
                Assert.False(miGesture.Checked);
                Assert.Contains(Get<TabPage>(form, "tabIrbeamPattern"), tcInput.TabPages.Cast<TabPage>());
                Assert.DoesNotContain(Get<TabPage>(form, "tabInputGesture"), tcInput.TabPages.Cast<TabPage>());

                // Back in gesture mode the gesture block returns to the shared registers.
                miGesture.PerformClick();
                Assert.True(miGesture.Checked);
                Assert.False(miIRBeam.Checked);
                Assert.Equal(gesture, Part.Regs.Skip(0xA0).Take(12).ToArray());

                // The ENABLE presets keep only the interrupt enables of the old value.
                Show<ComboBox>(form, "cbRegEnable").SelectedIndex = 3;   // Gesture
                // Masking with ~0x30 drops bits 4 and 5 from the comparison, so those bits do not
                // affect the check against 0x41 after preset 3 is selected.
                Assert.Equal(0x41, Part.Regs[0x80] & ~0x30);

                // Power LED On drives the board LED.
                bool? led = null;
                // The handler is attached before the click, because the write is expected to
                // happen during PerformClick itself. led stays null if no write to port 4 happens.
                MB2Board.Current.GpioWritten += (port, bit, level) => { if (port == 4) led = level; };
                Get<ToolStripMenuItem>(form, "miPowerLEDOn").PerformClick();
                Assert.NotNull(led);
            }
        }

        [Fact]
        public void OutputFollowsTheBoard()
        {
            // distance=40 starts the hand close, so the later move to 1000 mm gives a lower
            // proximity reading to compare against.
            using (cTMG3992_FORM form = Open("1=TMG3992@39;lux=250;distance=40"))
            {
                Show<ComboBox>(form, "nFcnALSTime").SelectedIndex = 4;   // 100 ms
                Show<ComboBox>(form, "nFcnALSGain").SelectedIndex = 0;   // 1x
                Show<TabPage>(form, "tabOutputFunc");
                Pump(800);
                double bright = Number(form, "nFcnLux");
                Assert.InRange(bright, 225, 275);               // the board's 250 lx
                double near = Number(form, "lFuncProx");
                MB2Board.Current.Lux = 50;
                MB2Board.Current.DistanceMm = 1000;
                // Waits until lux falls below half the first reading, then pumps 300 ms more so a
                // later sample settles. 50 lx against 250 lx should give a ratio of about 0.2,
                // which is accepted between 0.15 and 0.25.
                Pump(1500, () => Number(form, "nFcnLux") < bright / 2);
                Pump(300);
                Assert.InRange(Number(form, "nFcnLux") / bright, 0.15, 0.25);
                // Moving the hand from 40 to 1000 mm must lower the proximity reading.
                Assert.True(Number(form, "lFuncProx") < near);
            }
        }

        [Fact]
        public void RegisterTabsWriteThePart()
        {
            using (cTMG3992_FORM form = Open())
            {
                // Each setter writes through to the part straight away, so every register is
                // asserted without pumping.
                Show<NumericUpDown>(form, "nRegATIME").Value = 219;
                Assert.Equal(219, Part.Regs[0x81]);
                Show<NumericUpDown>(form, "nud_prox_ppulse").Value = 7;
                // Only the low six bits of 0x8E are compared; the top two bits are not checked.
                Assert.Equal(7, Part.Regs[0x8E] & 0x3F);
                Show<NumericUpDown>(form, "nud_threshold_prox_high").Value = 200;
                Assert.Equal(200, Part.Regs[0x8B]);
                // Toggling from whatever state Open left keeps the test independent of the
                // default; bit 0x10 of register 0x80 must then match the box.
                Show<CheckBox>(form, "chRegAIEN").Checked = !Get<CheckBox>(form, "chRegAIEN").Checked;
                Assert.Equal(Get<CheckBox>(form, "chRegAIEN").Checked, (Part.Regs[0x80] & 0x10) != 0);
            }
        }

        [Fact]
        public void ScriptTabRunsThroughTheScriptor()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                // Two script lines: a write of C0 to 83, then a read of 92.
                Show<RichTextBox>(form, "rtbScript").Text = "W 83 C0\nR 92";
                Click(form, "bRunScript");
                Assert.Equal(0xC0, Part.Regs[0x83]);
                // The read appears in the trace log as a line starting with "#", carrying the
                // register, the count and the value read back.
                Assert.Contains("# R 92 01 = 9C", Get<RichTextBox>(form, "atlTraceLog").Text);
            }
        }

        [Fact]
        public void GestureStreamIsRecognised()
        {
            // The assertions below expect this gesture as a count on the S2N label, "N-S" on the
            // N2S label, and a Cross_S_N event.
            using (cTMG3992_FORM form = Open("1=TMG3992@39;lux=250;distance=40;gesture=N"))
            {
                AwaitGesture(form);
                Assert.Equal("1", Get<Label>(form, "nNS_S2N").Text);
                Assert.Equal("N-S", Get<Label>(form, "nNS_N2S").Text);
                // The event text box is private inside the form's cMessageEventDisplay field, so
                // it is reached through two reflection lookups using the Any flags.
                object log = form.GetType().GetField("cMessageEventDisplay", Any).GetValue(form);
                Assert.Contains("Cross_S_N", ((TextBoxBase)log.GetType().GetField("tbGestureEvents", Any).GetValue(log)).Text);

                // Save Gesture Data writes the datasets of the last gesture.
                string csv = Path.Combine(dir, "gesture.csv");
                // The answer is queued before the click, because the save dialog opens inside that
                // click.
                AnswerFileDialog(csv);
                Click(form, "bSaveGestureData");
                // Expects more than five lines from the last gesture's datasets.
                Assert.True(File.ReadAllLines(csv).Length > 5);
            }
        }

        [Fact]
        public void CalibrationScalesAndSavesOffsets()
        {
            using (cTMG3992_FORM form = Open("1=TMG3992@39;lux=250;distance=40;gesture=E", proprietary: true))
            {
                AwaitGesture(form);

                // The scale calibration takes the peak of the last gesture; Clear goes back to
                // 100 % and Load brings the calibration back.
                Label north = Show<Label>(form, "nPeak_ScaleN");
                // Each click is followed by Pump(300) so the scale label can refresh before it is
                // read.
                Click(form, "bCalPeakOffset");
                Pump(300);
                Assert.NotEqual("100%", north.Text);
                Click(form, "bGesClearCal");
                Show<Label>(form, "nPeak_ScaleN");
                Pump(300);
                Assert.Equal("100%", north.Text);
                Click(form, "bLoadCalibration");
                Show<Label>(form, "nPeak_ScaleN");
                Pump(300);
                Assert.NotEqual("100%", north.Text);

                // The board's own offset calibration (a proprietary test tab) runs and reports
                // back through the stream.
                MB2Board.Current.HubOffsetCalState = 0;
                // The state was set to 0 just before this click, so reaching 2 within the
                // following second can only come from this run.
                Show<Button>(form, "bHUB_Recal_Offset").PerformClick();
                Pump(1000, () => MB2Board.Current.HubOffsetCalState == 2);
                Assert.Equal(2, MB2Board.Current.HubOffsetCalState);

                // The gesture offsets go to the daughter-board EEPROM profile.
                Show<NumericUpDown>(form, "nud_gesture_goffsetN").Value = 5;
                Click(form, "bGestureOffset2EEPROM");
                // The profile in EepromList[1] must contain, in script form, the write of 05 to
                // register A4.
                Assert.Contains("W A4 05", MB2Board.Current.EepromList[1]);
            }
        }

        [Fact]
        public void LoggingRecordsAndSavesSamples()
        {
            using (cTMG3992_FORM form = Open())
            {
                // Each button toggles its log, so the sample log and the gesture log run together
                // for 800 ms and are then both stopped.
                Click(form, "bStartStopLog");
                Click(form, "bStartStopGLog");
                Pump(800);
                Click(form, "bStartStopLog");
                Click(form, "bStartStopGLog");
                Assert.True(int.Parse(Get<Label>(form, "nLogCount").Text) > 0);
                Assert.True(int.Parse(Get<Label>(form, "lGLogCount").Text) > 0);

                string log = Path.Combine(dir, "log.csv"), glog = Path.Combine(dir, "glog.csv");
                AnswerFileDialog(log);
                Click(form, "bLog");
                AnswerFileDialog(glog);
                Click(form, "bGLog");
                // The saved file must have more lines than the counted samples, which leaves room
                // for its header lines.
                Assert.True(File.ReadAllLines(log).Length > int.Parse(Get<Label>(form, "nLogCount").Text));
                // At least one line of the gesture log must contain the quoted column name "Prox".
                Assert.Contains(File.ReadAllLines(glog), l => l.Contains("\"Prox\""));

                Click(form, "bClearLog");
                Click(form, "bClearGLog");
                Assert.Equal("0", Get<Label>(form, "nLogCount").Text);
                Assert.Equal("0", Get<Label>(form, "lGLogCount").Text);
            }
        }

        [Fact]
        public void LogLuxColumnFollowsTheBoard()
        {
            using (cTMG3992_FORM form = Open())
            {
                Show<ComboBox>(form, "nFcnALSTime").SelectedIndex = 4;   // 100 ms
                Show<ComboBox>(form, "nFcnALSGain").SelectedIndex = 0;   // 1x
                // Records, saves and clears one log at the current board lux, then returns the Lux
                // column of the file's last line. Putting the lux in the file name keeps the two
                // runs in separate files.
                Func<double> logged = () =>
                {
                    Click(form, "bStartStopLog");
                    Pump(800);
                    Click(form, "bStartStopLog");
                    string log = Path.Combine(dir, "lux" + MB2Board.Current.Lux + ".csv");
                    AnswerFileDialog(log);
                    Click(form, "bLog");
                    Click(form, "bClearLog");
                    string[] lines = File.ReadAllLines(log);
                    // The Lux column is located by name in the second line of the file, which
                    // holds the column headers, rather than by a fixed position.
                    int lux = Array.IndexOf(lines[1].Split(','), "Lux");
                    return double.Parse(lines.Last().Split(',')[lux]);
                };
                double bright = logged();
                MB2Board.Current.Lux = 50;
                double dim = logged();
                // 250 lx against 50 lx should read about five times higher; the test only demands
                // more than twice, and puts both values in the failure message.
                Assert.True(dim > 0 && bright > dim * 2, dim + " " + bright);
            }
        }

        [Fact]
        public void GestureRobotTestRunsTheStages()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                // The link stands for a port that the port list offers.
                ComboBox port = Show<ComboBox>(form, "cbGTComPort");
                // Items.Add returns the new item's index, so the link path is added and selected
                // in one step.
                port.SelectedIndex = port.Items.Add(StartSCX11("COMGT"));
                Click(form, "bGTConnect");
                // A disabled Connect button shows that the connection opened.
                Assert.False(Get<Button>(form, "bGTConnect").Enabled);

                // Two sweeps at 15 mm, then the run ends by itself.
                Get<TextBox>(form, "tbDistances").Text = "15";
                Get<NumericUpDown>(form, "nudGestureCount").Value = 2;
                string csv = Path.Combine(dir, "robot.csv");
                AnswerFileDialog(csv);
                Click(form, "bTesterStart");
                Label status = Get<Label>(form, "lTesterStatus");
                // Waits up to 15 s for the run to end. The expected lines show the two sweeps
                // alternating CW and CCW at the same distance.
                Pump(15000, () => status.Text == "Done");
                Assert.Equal("Done", status.Text);
                string[] lines = File.ReadAllLines(csv);
                Assert.Contains(lines, l => l.StartsWith("Starting Gesture: 1, 15mm, CW, 0"));
                Assert.Contains(lines, l => l.StartsWith("Starting Gesture: 2, 15mm, CCW, 0"));
                // The results table follows the message lines.
                Assert.Contains(lines, l => l.StartsWith("Count, Distance(mm), GestureType, Orientations, "));
                // The results row for the second gesture: count 2, 15 mm, CCW, orientation 0.
                Assert.Contains(lines, l => l.StartsWith("2,15,CCW,0,"));
                Click(form, "bGTDisconnect");
            }
        }

        [Fact]
        public void DisconnectDuringTheRobotTestEndsIt()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                ComboBox port = Show<ComboBox>(form, "cbGTComPort");
                port.SelectedIndex = port.Items.Add(StartSCX11("COMGT"));
                Click(form, "bGTConnect");
                Get<TextBox>(form, "tbDistances").Text = "15";
                AnswerFileDialog(Path.Combine(dir, "robot.csv"));
                Click(form, "bTesterStart");
                // The disconnect comes straight after the start, before any pumping could let the
                // run advance.
                Click(form, "bGTDisconnect");
                // The next poll finds no test left to step.
                Tick(form);
                Assert.Equal("Done", Get<Label>(form, "lTesterStatus").Text);
            }
        }

        [Fact]
        public void IRBeamDefaultsShowTheDriveTheyWrite()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                Get<ToolStripMenuItem>(form, "miIRBeam").PerformClick();
                Click(form, "b_SettingsTab_useDefaultSettings");
                // 100 mA with the 200 % boost (CONFIG2 bits 5:4 = 2).
                Assert.Equal(0, Part.Regs[0x8F] >> 6);
                Assert.Equal(0x20, Part.Regs[0x90] & 0x30);
                // The LDR box must show the drive that matches the bits just written.
                Assert.Equal("200.0", Get<ComboBox>(form, "cmb_SettingsTab_LDR").Text);
            }
        }

        [Fact]
        public void IndependentTestLoggerTakesTheScreensReporters()
        {
            using (cTMG3992_FORM form = Open(proprietary: true))
            {
                // Opens the separate logger form, which the screen keeps in its my_test_form
                // field.
                Click(form, "bOpen_Indpendent_Gesture_Test_Form");
                using (Form logger = Get<Form>(form, "my_test_form"))
                {
                    Assert.True(logger.Visible);
                    // Two manual clicks add entries before the log is saved.
                    Click(logger, "bManual_click");
                    Click(logger, "bManual_click");
                    string csv = Path.Combine(dir, "clicks.csv");
                    AnswerFileDialog(csv);
                    Click(logger, "b_save_log");
                    string text = File.ReadAllText(csv);
                    // The saved file carries the logger's practice header and its data row.
                    Assert.Contains("practice header 1,practice header 2", text);
                    Assert.Contains("data1,data2", text);
                }
            }
        }

        [Fact]
        public void LongGesturePastItsMaxCountEndsAsANormalGesture()
        {
            // The gesture debug output sits on a proprietary test tab.
            using (cTMG3992_FORM form = Open("1=TMG3992@39;lux=250;distance=40;gesture=N", proprietary: true))
            {
                // At 39.2 ms a sample counts about 40 ms, so a pass (8 samples) pushes at 100 ms,
                // exceeds the max count at 200 ms and aborts.
                Select(form, "cbMaxLongGestureCount", "1");
                Select(form, "cbFirstLongGestureTime", "100");
                Select(form, "cbLongGestureTime", "100");
                // Options are picked by their text, so "39.2 ms" must match an item of the gwtime
                // box exactly.
                Select(form, "cmboBox_gesture_gwtime", "39.2 ms");
                TextBox debug = Get<TextBox>(form, "tbGestureDebugOutput");
                // Returns the debug text from the last "Gesture Started" before the first abort
                // message up to the next " Count - ", or null while the abort message or that end
                // marker is missing. For example, before any abort both indices are -1 and null is
                // returned.
                Func<string> gesture = () =>
                {
                    int abort = debug.Text.IndexOf("Long - Max Count Exceeded");
                    int start = abort < 0 ? -1 : debug.Text.LastIndexOf("Gesture Started", abort);
                    int end = abort < 0 ? -1 : debug.Text.IndexOf(" Count - ", abort);
                    return end < 0 ? null : debug.Text.Substring(start, end - start);
                };
                Pump(8000, () => gesture() != null);
                string text = gesture();
                Assert.NotNull(text);
                // That gesture must contain exactly one "Long Pushed" line and must end classified
                // as a normal gesture.
                Assert.Single(text.Split('\n'), l => l == "Long Pushed");
                Assert.EndsWith("Normal Gesture", text);
            }
        }
    }
}
