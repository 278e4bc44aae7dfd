/*
 * Checks the TSL4531 screen on the emulated board: the lux it shows, how its mode,
 * integration-time and power-save controls reach registers 0 and 1 of the part at 0x29, and how
 * they set the poll timer's interval. The all-states test also starts a separate lux meter
 * process. Its readings are logged next to the part's samples while the screen steps through the
 * integration times. Each test opens its own form, and the meter's folder is removed in a finally
 * block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TSL4531 screen with its App on the emulated board.</summary>
    [Collection("Board")]
    public class TSL4531ScreenTests
    {
        static cTSL4531_FORM Open(bool tests = false)
        {
            // The setting places the part where GetSensor(1, 0x29) finds it and starts the board
            // at 300 lux. The boolean argument is named tests here.
            return Screens.Open("1=TSL45317@29;lux=300", (d, e, f) => new cTSL4531_FORM(d, e, 0, f), tests);
        }

        [Fact]
        public void PollShowsTheBoardsLux()
        {
            using (cTSL4531_FORM form = Open())
            {
                Screens.Tick(form);
                Assert.Equal("300Lux", Screens.Get<Label>(form, "n4531_Lux").Text);
                MB2Board.Current.Lux = 1200;
                Screens.Tick(form);
                // The lux label adds the "Lux" suffix, while the data label shows the raw count.
                // At this default setting the raw count equals the lux, 1200.
                Assert.Equal("1200Lux", Screens.Get<Label>(form, "n4531_Lux").Text);
                Assert.Equal("1200", Screens.Get<Label>(form, "n4531Data").Text);
            }
        }

        [Fact]
        public void UnpluggedBoardClosesTheScreenAndStopsThePoll()
        {
            using (cTSL4531_FORM form = Open())
            {
                // The board is detached before the next poll, so that poll is the first to fail to
                // reach it.
                Stubs.Hid.EmulatedHid.Detach(MB2Board.Current);
                Screens.Tick(form);
                Assert.True(form.IsDisposed);
                // The form must both dispose itself and stop its timer, so that no later tick
                // polls the missing board.
                Assert.False(Screens.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            }
        }

        [Fact]
        public void ModeTimeAndPowerSaveReachThePartAndSetThePoll()
        {
            using (cTSL4531_FORM form = Open())
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x29);
                ComboBox mode = Screens.Get<ComboBox>(form, "n4531_MODE");
                System.Windows.Forms.Timer poll = Screens.Get<System.Windows.Forms.Timer>(form, "timer1");

                mode.SelectedIndex = 0;
                Assert.Equal(0, part.Regs[0]);
                Screens.Click(form, "b4531_SingleCycle");
                // The single-cycle button writes 2 to register 0 and moves the mode box to index 1
                // itself.
                Assert.Equal(2, part.Regs[0]);
                Assert.Equal(1, mode.SelectedIndex);
                mode.SelectedIndex = 2;
                Assert.Equal(3, part.Regs[0]);

                // 100 ms integration: the poll waits it out plus the power-save state, then only it.
                Screens.Get<ComboBox>(form, "n4531_ITIME").SelectedIndex = 2;
                Assert.Equal(2, part.Regs[1] & 0x03);
                // With 100 ms integration, the poll interval is 200 ms: the integration time plus
                // the power-save state.
                Assert.Equal(200, poll.Interval);
                Screens.Get<CheckBox>(form, "nPSAVESKIP").Checked = true;
                Assert.Equal(8, part.Regs[1] & 0x08);
                // Setting bit 3 of register 1 skips the power-save state, so the interval drops to
                // the 100 ms integration alone.
                Assert.Equal(100, poll.Interval);

                // Counts are lux / 4 at 100 ms; the screen scales them back.
                Screens.Tick(form);
                // At 100 ms, 300 lux gives 300 / 4 = 75 counts. The lux label multiplies back by 4
                // to show 300.
                Assert.Equal("75", Screens.Get<Label>(form, "n4531Data").Text);
                Assert.Equal("300Lux", Screens.Get<Label>(form, "n4531_Lux").Text);
            }
        }

        [Fact]
        public void RawReadShowsThePartsRegisters()
        {
            using (cTSL4531_FORM form = Open(true))
            {
                Screens.Click(form, "bRegReadRaw");
                // The raw-read label holds two-digit hex bytes separated by spaces and line
                // breaks. Splitting on both and dropping empty entries leaves one entry per
                // register, indexed by address.
                string[] bytes = Screens.Get<Label>(form, "tRegReadRaw").Text.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(32, bytes.Length);
                Assert.Equal("03", bytes[0]);
                Assert.Equal("80", bytes[0x0A]);
            }
        }

        /// <summary>All states: five logged samples at each integration time, each paired with the lux
        /// meter, then the sweep stops by itself; the saved log holds them all.</summary>
        [Fact]
        public void AllStatesSweepLogsEachTimeWithTheLuxMeter()
        {
            // This test makes its own temporary folder, because this class has no constructor or
            // Dispose to do it.
            string dir = Path.Combine(Path.GetTempPath(), "tsl4531-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process meter = null;
            try
            {
                using (cTSL4531_FORM form = Open(true))
                {
                    // The meter process serves readings of 250 through a file named COM16 inside
                    // the folder. The form's meter is pointed at the same path.
                    meter = Screens.StartMeter(Path.Combine(dir, "COM16"), 250);
                    Screens.Get<cLux_Meter>(form, "m_Lux_Meter").ComPortName = Path.Combine(dir, "COM16");
                    Screens.Click(form, "nAllStates");
                    // 16 polls cover five samples at each of the three integration times, plus one
                    // more poll after which the sweep has ended. The button text then reads "Do
                    // All States" again.
                    for (int i = 0; i < 16; i++) Screens.Tick(form);
                    Assert.Equal("Do All States", Screens.Get<Button>(form, "nAllStates").Text);

                    string csv = Path.Combine(dir, "log.csv");
                    Screens.AnswerFileDialog(csv);
                    Screens.Click(form, "bLog");
                    // Skip(1) drops the header row, so 15 rows remain: 5 for each of the three
                    // times.
                    string[][] rows = File.ReadAllLines(csv).Skip(1).Select(l => l.Split(',')).ToArray();
                    Assert.Equal(15, rows.Length);
                    // Column 5 holds the integration time in ms. It takes the values 400, 200 and
                    // 100 in that order.
                    Assert.Equal(new[] { "400", "200", "100" }, rows.Select(r => r[5]).Distinct());
                    Assert.All(rows, r => Assert.Equal("300", r[3]));
                    // The last column is the meter reading. It is compared to 250 at one decimal
                    // place of precision.
                    Assert.All(rows, r => Assert.Equal(250.0, double.Parse(r[r.Length - 1]), 1));
                }
            }
            finally
            {
                // The meter is killed and waited for before the folder is deleted, so that the
                // process can no longer hold files there. This runs even when an assertion fails.
                if (meter != null) { meter.Kill(); meter.WaitForExit(); }
                Directory.Delete(dir, true);
            }
        }
    }
}
