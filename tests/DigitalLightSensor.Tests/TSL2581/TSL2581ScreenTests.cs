/*
 * Exercises the TSL2581 screen against the board from Stubs.Board. Each test opens the form
 * through Screens.Open with the part at 0x39 and 300 lux, acts on a control, drives the screen's
 * poll by hand with Screens.Tick, and then checks labels, the part's registers or saved files.
 * Open passes its two flags on: ct821 to the device flags and tests to Screens.Open, and the demo,
 * logging, all-states and script tests rely on them. The "Board" collection makes xUnit run these
 * tests serially with the other tests in that collection, and each instance creates and deletes
 * its own temporary directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using melbeLix;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TSL2581 screen with its APP on the emulated board.</summary>
    [Collection("Board")]
    public class TSL2581ScreenTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "tsl2581-" + Guid.NewGuid().ToString("N"));

        public TSL2581ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// ct821 is set on the device flags before the form is constructed from them; tests goes
        /// straight to Screens.Open.
        /// </summary>
        static cTSL2581_FORM Open(bool tests = false, bool ct821 = false)
        {
            return Screens.Open("1=TSL2581@39;lux=300", (d, e, f) =>
            {
                d.Flags.CT821 = ct821;
                return new cTSL2581_FORM(d, e, 0, f);
            }, tests);
        }

        static double Lux(Form form)
        {
            // Parses the first lux label with the current culture.
            return double.Parse(Screens.Get<Label>(form, "nFcnLUX1").Text);
        }

        [Fact]
        public void FunctionalLuxFollowsTheBoard()
        {
            using (cTSL2581_FORM form = Open())
            {
                // 100 ms integration, as a user picks it on the functional tab.
                Screens.Show<ComboBox>(form, "nFcnALSTime").SelectedIndex = 4;
                // Each Tick runs one poll. 300 lx on the board must read between 290 and 310, then
                // 30 lx between 28 and 32, which checks the scale at both levels.
                Screens.Tick(form);
                Assert.InRange(Lux(form), 290, 310);
                MB2Board.Current.Lux = 30;
                Screens.Tick(form);
                Assert.InRange(Lux(form), 28, 32);
            }
        }

        [Fact]
        public void EmptyAttenuationBoxLeavesLuxUnscaled()
        {
            using (cTSL2581_FORM form = Open())
            {
                // The user clears the glass-attenuation factor while the lux display polls.
                Screens.Show<TextBox>(form, "tGA").Text = "";
                Screens.Tick(form);
                // With the factor box empty, the second lux label must equal the first one
                // formatted to one decimal place, as if the factor were one.
                Assert.Equal(Lux(form).ToString("F1"), Screens.Get<Label>(form, "nFcnLUX2").Text);
            }
        }

        [Fact]
        public void UnpluggedBoardClosesTheScreenAndStopsThePoll()
        {
            using (cTSL2581_FORM form = Open())
            {
                // Detaching the HID device means the next poll finds the board gone.
                Stubs.Hid.EmulatedHid.Detach(MB2Board.Current);
                Screens.Tick(form);
                Assert.True(form.IsDisposed);
                // The poll timer must be stopped as well as the form disposed, so that no further
                // tick runs against the disposed form.
                Assert.False(Screens.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            }
        }

        [Fact]
        public void RegisterTabsWriteThePart()
        {
            using (cTSL2581_FORM form = Open())
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                Screens.Show<NumericUpDown>(form, "nRegATIME").Value = 219;
                Assert.Equal(219, part.Regs[0x01]);
                // ATIME 219 shows as 100.64 ms: 256 - 219 = 37 steps of 2.72 ms.
                Assert.Equal("100.64 ms", Screens.Get<Label>(form, "tRegATIME_ms").Text);
                Screens.Get<NumericUpDown>(form, "nRegAGAIN").Value = 2;
                // Gain value 2 lands in the low two bits of register 0x07 and is shown as "16 X".
                Assert.Equal(2, part.Regs[0x07] & 0x03);
                Assert.Equal("16 X", Screens.Get<Label>(form, "tAGAIN").Text);

                Screens.Show<CheckBox>(form, "cbRegAEN").Checked = false;
                Assert.Equal(0, part.Regs[0x00] & 0x02);
                Screens.Get<CheckBox>(form, "cbRegAEN").Checked = true;

                // The interrupt window preset takes CH0 +/- 25 %.
                Screens.Tick(form);
                // CH0 is read back from the little-endian register pair 0x14 (low byte) and 0x15
                // (high byte).
                int c0 = part.Regs[0x14] | (part.Regs[0x15] << 8);
                Screens.Click(form, "bALS_T20");
                // c0 >> 2 is a quarter of CH0. For c0 = 1000, the low threshold is 750 in
                // 0x03/0x04 and the high threshold is 1250 in 0x05/0x06.
                Assert.Equal(c0 - (c0 >> 2), part.Regs[0x03] | (part.Regs[0x04] << 8));
                Assert.Equal(c0 + (c0 >> 2), part.Regs[0x05] | (part.Regs[0x06] << 8));
                Screens.Get<NumericUpDown>(form, "nRegAILTL").Value = 0x12;
                // Setting the low-byte control updates register 0x03 directly.
                Assert.Equal(0x12, part.Regs[0x03]);
            }
        }

        [Fact]
        public void DemoTabRaisesTheGainInDimLight()
        {
            using (cTSL2581_FORM form = Open(true))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                // 5 lux on the board, then two polls on the demo tab, must leave the two-bit gain
                // field at 3, its highest value.
                MB2Board.Current.Lux = 5;
                Screens.Show<TabPage>(form, "tabOutputDemo");
                Screens.Tick(form);
                Screens.Tick(form);
                Assert.Equal(3, part.Regs[0x07] & 0x03);
                Assert.EndsWith(" LUX", Screens.Get<Label>(form, "nDemoLux").Text);
            }
        }

        [Fact]
        public void LogAndAngularTestSaveTheirSamples()
        {
            using (cTSL2581_FORM form = Open(true))
            {
                Screens.Show<TabPage>(form, "tabOutputPlot");
                // The screen's own poll never comes due here, so only the test's ticks log.
                Screens.Get<System.Windows.Forms.Timer>(form, "timer1").Interval = int.MaxValue;
                Screens.Click(form, "bStartStopLog");
                for (int i = 0; i < 3; i++) Screens.Tick(form);
                Screens.Click(form, "bStartStopLog");
                // Three ticks while logging give exactly three samples.
                Assert.Equal("3", Screens.Get<Label>(form, "nLogCount").Text);
                string log = Path.Combine(dir, "log.csv");
                Screens.AnswerFileDialog(log);
                Screens.Click(form, "bLog");
                string[] lines = File.ReadAllLines(log);
                // Four lines means one header line plus the three samples; column 10 of the last
                // sample carries the label "Log".
                Assert.Equal(4, lines.Length);
                Assert.Equal("Log", lines[3].Split(',')[10]);

                // Each press logs the angle shown and asks for the next, -90 to +90 by 5.
                Screens.Click(form, "bAngularTest");
                string angular = Path.Combine(dir, "angular.csv");
                Screens.AnswerFileDialog(angular);
                for (int i = 0; i < 37; i++) Screens.Click(form, "bAngularTest");
                // Skip(1) drops the header line; column 8 holds the quoted angle and column 10 the
                // test name.
                string[][] rows = File.ReadAllLines(angular).Skip(1).Select(l => l.Split(',')).ToArray();
                Assert.Equal(37, rows.Length);
                Assert.Equal("\"-90\"", rows[0][8]);
                Assert.Equal("\"90\"", rows[36][8]);
                Assert.All(rows, r => Assert.Equal("Angular_Test", r[10]));
            }
        }

        /// <summary>All states with the lux meter: the time steps every five samples, the gain waits for its wrap.</summary>
        [Fact]
        public void AllStatesStepsTheTimeBeforeTheGain()
        {
            // A meter process reporting 250 is started on a link in the test directory, and
            // finally kills it even when the form or an assertion fails.
            System.Diagnostics.Process meter = Screens.StartMeter(Path.Combine(dir, "COM16"), 250);
            try
            {
                using (cTSL2581_FORM form = Open(true))
                {
                    // The screen's meter is pointed at that link before the all-states run starts.
                    Screens.Get<cLux_Meter>(form, "m_Lux_Meter").ComPortName = Path.Combine(dir, "COM16");
                    Screens.Click(form, "nAllStates");
                    Assert.Equal("ATIME 2", Screens.Get<Label>(form, "nTestATime").Text);
                    for (int i = 0; i < 5; i++) Screens.Tick(form);
                    // Five ticks move ATIME from 2 to 10 while the gain stays at 1.
                    Assert.Equal("ATIME 10", Screens.Get<Label>(form, "nTestATime").Text);
                    Assert.Equal("AGain 1", Screens.Get<Label>(form, "nTestAGain").Text);
                    Assert.Equal("250 Lux", Screens.Get<Label>(form, "nLuxMeter").Text);
                }
            }
            finally
            {
                meter.Kill();
                meter.WaitForExit();
            }
        }

        /// <summary>The all-states gain ladder takes every step, 1, 8, 16 and 120 (cached as 111),
        /// before it wraps to 1.</summary>
        [Fact]
        public void AllStatesGainTakesEveryStepBeforeTheWrap()
        {
            using (cTSL2581_FORM form = Open(true))
            {
                cTSL2581_APP app = Screens.Get<cTSL2581_APP>(form, "mTSL2581_Sensor");
                // Called once with true, then repeatedly with false until it returns false; the
                // gain after each step is collected, with the first value taken before the loop.
                app.Next_AGain(ref form.Chip, true);
                var gains = new System.Collections.Generic.List<byte> { form.Chip.Device.ALS_xGain };
                while (app.Next_AGain(ref form.Chip, false)) gains.Add(form.Chip.Device.ALS_xGain);
                Assert.Equal(new byte[] { 1, 8, 16, 111 }, gains);
                // After the final false return, the gain has wrapped back to 1.
                Assert.Equal(1, form.Chip.Device.ALS_xGain);
            }
        }

        /// <summary>The init takes the cycle time with the part powered: one 2.72 ms step plus the
        /// 2.72 ms minimum, not the 1 ms of a part powered off.</summary>
        [Fact]
        public void InitTakesTheCycleTimeOfThePoweredPart()
        {
            using (cTSL2581_FORM form = Open())
                Assert.Equal(5.44, Screens.Get<cTSL2581_APP>(form, "mTSL2581_Sensor").m_TotalTime);
        }

        /// <summary>CT821 only (the emulated TSL2581 stands in for its registers): a script runs against
        /// the part with its reads traced, the trace is saved, and the hardware reset restores the defaults.</summary>
        [Fact]
        public void Ct821ScriptRunsTracesAndResets()
        {
            using (cTSL2581_FORM form = Open(true, true))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                // With write logging on, the write line appears in the trace as well. The write is
                // echoed in lowercase hex and the read result in uppercase, and each is checked as
                // the trace prints it.
                Screens.Show<CheckBox>(form, "chScriptLogWrites").Checked = true;
                Screens.Show<RichTextBox>(form, "rtbScript").Lines = new[] { "W 81 DB", "R 81 01" };
                Screens.Click(form, "bRunScript");
                // The script's write to 81 lands in the part's register 0x01.
                Assert.Equal(0xDB, part.Regs[0x01]);
                string trace = Screens.Get<draderexTraceLog>(form, "atlTraceLog").Text;
                Assert.Contains("W 81 db", trace);
                Assert.Contains("# R 81 01 = DB", trace);

                string saved = Path.Combine(dir, "script.txt");
                Screens.AnswerFileDialog(saved);
                Screens.Click(form, "bSaveScriptLog");
                Assert.Contains("# R 81 01 = DB", File.ReadAllText(saved));

                Screens.Click(form, "bHWReset");
                // After the hardware reset, register 0x01 reads 0xFF again in place of the 0xDB
                // the script wrote.
                Assert.Equal(0xFF, part.Regs[0x01]);
            }
        }
    }
}
