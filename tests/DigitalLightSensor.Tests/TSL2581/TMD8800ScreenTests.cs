/*
 * Checks the TMD8800 screen against the emulated board from both sides: what its labels show after
 * a poll, and what each control, button, script or calibration file writes into the emulated
 * part's registers. Each test opens a fresh form through Open, changes the light or distance on
 * MB2Board.Current, and calls Screens.Tick to run one poll before reading labels.
 * Screens.AnswerFileDialog is called before the button that opens the dialog. It points the dialog
 * at a file inside a temporary folder that the constructor creates and Dispose removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using melbeLix;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TMD8800 screen with its APP on the emulated board.</summary>
    [Collection("Board")]
    public class TMD8800ScreenTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens. xUnit builds a new instance for each
        /// test, so each test gets its own folder and no test can read another's files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "tmd8800-" + Guid.NewGuid().ToString("N"));

        public TMD8800ScreenTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// The recursive delete also removes the csv and xml files the tests wrote, which a plain
        /// Directory.Delete would refuse to do.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        static cTMD8800_FORM Open(bool debug = false)
        {
            // The setting string places the part so that MB2Board.Current.GetSensor(1, 0x39) finds
            // it, and sets the starting light to 300 lux and the distance to 100 mm. The poll test
            // reads these back before changing them.
            return Screens.Open("1=TMD8800@39;lux=300;distance=100", (d, e, f) => new cTMD8800_FORM(d, e, 0, f), false, debug);
        }

        /// <summary>
        /// Reads a little-endian 16-bit value from two consecutive registers, low byte first. For
        /// example, Regs[0xA2] = 0xD2 and Regs[0xA3] = 0x04 give 0x04D2 = 1234.
        /// </summary>
        static int Word(EmulatedSensor part, int reg) { return part.Regs[reg] | (part.Regs[reg + 1] << 8); }

        [Fact]
        public void PollShowsLuxProxAndChannels()
        {
            using (cTMD8800_FORM form = Open())
            {
                // A single poll is enough to fill the labels from the setting's 300 lux.
                Screens.Tick(form);
                Assert.Equal("300", Screens.Get<Label>(form, "lLux").Text);
                string prox = Screens.Get<Label>(form, "lProx").Text;
                string chA = Screens.Get<Label>(form, "lALS_chA_Count").Text;
                Assert.Equal("0x512A", Screens.Get<Label>(form, "lPwmCmd").Text);
                MB2Board.Current.Lux = 100;
                MB2Board.Current.DistanceMm = 60;
                Screens.Tick(form);
                Assert.Equal("100", Screens.Get<Label>(form, "lLux").Text);
                // Moving the target from 100 mm to 60 mm must raise the prox count. Dropping the
                // light from 300 to 100 lux must lower the channel A count.
                Assert.True(int.Parse(Screens.Get<Label>(form, "lProx").Text) > int.Parse(prox));
                Assert.True(int.Parse(Screens.Get<Label>(form, "lALS_chA_Count").Text) < int.Parse(chA));
                // The ID label shows register 0x12, which the memory-dump test also expects to
                // read as 0x0070.
                Assert.Equal("0070", Screens.Get<Label>(form, "tID").Text);
            }
        }

        [Fact]
        public void ChannelCountsFollowTheGainAndTimeShown()
        {
            using (cTMD8800_FORM form = Open())
            {
                // A low light keeps the 128x, 200 ms reading below saturation, so the exact
                // 256-times ratio can hold.
                MB2Board.Current.Lux = 10;
                // Only the ratio of the two readings matters. Gain goes from 1x to 128x (128
                // times) and time from 100 ms to 200 ms (2 times), so channel A must read 128 × 2
                // = 256 times the first count.
                Screens.Show<ComboBox>(form, "cbAgain").SelectedIndex = 0;         // 1x
                Screens.Get<NumericUpDown>(form, "nudAtime").Value = 2;            // 100 ms
                Screens.Tick(form);
                int chA = int.Parse(Screens.Get<Label>(form, "lALS_chA_Count").Text);
                Screens.Show<ComboBox>(form, "cbAgain").SelectedIndex = 3;         // 128x
                Screens.Get<NumericUpDown>(form, "nudAtime").Value = 4;            // 200 ms
                Screens.Tick(form);
                Assert.Equal(256 * chA, int.Parse(Screens.Get<Label>(form, "lALS_chA_Count").Text));
            }
        }

        [Fact]
        public void RegisterTabsAndStatusButtonsWriteThePart()
        {
            using (cTMD8800_FORM form = Open())
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                // Each control writes its register as soon as its value changes, so the registers
                // can be checked right after each assignment with no poll in between.
                Screens.Show<CheckBox>(form, "chALS_EN").Checked = false;
                Assert.Equal(0, part.Regs[0x00] & 0x04);
                Screens.Click(form, "bAllFunctionsOn");
                Assert.Equal(0xEF, part.Regs[0x00]);

                Screens.Show<ComboBox>(form, "cbAgain").SelectedIndex = 2;
                // The gain index sits in bits 13–14 of the word at 0x02, which are bits 5–6 of
                // register 0x03.
                Assert.Equal(2, (Word(part, 0x02) >> 13) & 0x03);
                Screens.Get<NumericUpDown>(form, "nudAtime").Value = 4;
                // The time setting sits in bits 8–11 of the same word, which is the low nibble of
                // register 0x03. The label converts it, so 4 shows as "200 ms".
                Assert.Equal(4, (Word(part, 0x02) >> 8) & 0x0F);
                Assert.Equal("200 ms", Screens.Get<Label>(form, "lAtime").Text);

                Screens.Show<ComboBox>(form, "cbApersist").SelectedIndex = 3;
                Assert.Equal(3, part.Regs[0x06] & 0x0F);
                Screens.Show<NumericUpDown>(form, "nudL2PLux2").Value = 100;
                // Only the low byte of the word at 0xB4 is compared, which is register 0xB4 on its
                // own.
                Assert.Equal(100, Word(part, 0xB4) & 0xFF);
                Assert.Equal("76.11", Screens.Get<Label>(form, "labL2PLux2").Text);

                // The mask text is read as hex. "0004" is written to the 16-bit status word at
                // 0x14 when the button is clicked.
                Screens.Show<TextBox>(form, "tStatusMask").Text = "0004";
                Screens.Click(form, "bW1S");
                Assert.Equal(4, Word(part, 0x14));
            }
        }

        [Fact]
        public void AlsHighThresholdIsWritten()
        {
            using (cTMD8800_FORM form = Open())
            {
                Screens.Show<NumericUpDown>(form, "nudALSThreshHi").Value = 1234;
                Assert.Equal(1234, Word(MB2Board.Current.GetSensor(1, 0x39), 0xA2));
            }
        }

        [Fact]
        public void MemoryDumpShowsAndSavesTheRegisters()
        {
            using (cTMD8800_FORM form = Open())
            {
                string csv = Path.Combine(dir, "mem.csv");
                Screens.AnswerFileDialog(csv);
                Screens.Click(form, "bDisplayAndSaveMem");
                // Each dump row holds the address, the hex value and the decimal value. Register
                // 0x12 holds 0x70, which is 112 in decimal.
                Assert.Contains("0x0012,\t0x0070,\t112", Screens.Get<RichTextBox>(form, "rtbMemDump").Text);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("\"Addr\",\"Hex\",\"Dec\"", lines[0]);
                // 13 lines are the quoted header plus one row for each of 12 registers.
                Assert.Equal(13, lines.Length);
                Assert.Contains("\"0x0012\",\"0x0070\",112", lines);
            }
        }

        [Fact]
        public void XmlScriptRunsWithI2CTrace()
        {
            using (cTMD8800_FORM form = Open())
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                string script = Path.Combine(dir, "script.xml");
                // The first write sends 40 07 00, which puts 7 into register 0x40. The second
                // write sends only 40 with nostop, so the following two-byte read continues from
                // register 0x40.
                File.WriteAllText(script, "<aardvark>\n<i2c_write addr=\"0x39\" count=\"3\" radix=\"16\">40 07 00</i2c_write>\n" +
                    "<i2c_write addr=\"0x39\" count=\"1\" radix=\"16\" nostop=\"1\">40</i2c_write>\n<i2c_read addr=\"0x39\" count=\"2\"/>\n" +
                    "<sleep ms=\"1\"/>\n</aardvark>");
                Screens.Show<CheckBox>(form, "chTraceI2C").Checked = true;
                Screens.AnswerFileDialog(script);
                Screens.Click(form, "bRunScript");
                Assert.Equal(7, part.Regs[0x40]);
                string log = Screens.Get<draderexTraceLog>(form, "atlScriptLog").Text;
                // The trace log must hold the 07 00 bytes from the script's traffic.
                Assert.Contains("data: 07 00", log);

                // With the trace on, register writes from the screen show up too.
                Screens.Show<ComboBox>(form, "cbPwmMode").SelectedIndex = 2;
                // The screen writes to the same register 0x40 that the script wrote. The trace
                // appends each write as a line that ends the log.
                Assert.EndsWith("W 40 06 00\n", Screens.Get<draderexTraceLog>(form, "atlScriptLog").Text);
            }
        }

        [Fact]
        public void XmlScriptRunsPastAWriteWithNoPayload()
        {
            using (cTMD8800_FORM form = Open())
            {
                string script = Path.Combine(dir, "script.xml");
                // The first write has count 0 and no body. The script must step over it and still
                // run the next write, which sets register 0x40 to 7.
                File.WriteAllText(script, "<aardvark>\n<i2c_write addr=\"0x39\" count=\"0\"/>\n" +
                    "<i2c_write addr=\"0x39\" count=\"3\" radix=\"16\">40 07 00</i2c_write>\n</aardvark>");
                Screens.AnswerFileDialog(script);
                Screens.Click(form, "bRunScript");
                Assert.Equal(7, MB2Board.Current.GetSensor(1, 0x39).Regs[0x40]);
            }
        }

        [Fact]
        public void LuxCalibrationSavesAndLoads()
        {
            // This is the only test that opens the form with the debug argument set.
            using (cTMD8800_FORM form = Open(true))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                string file = Path.Combine(dir, "cal.xml");
                Screens.AnswerFileDialog(file);
                Screens.Click(form, "bLuxSave");
                XElement cal = XElement.Load(file);
                // A freshly opened form saves ka0 as 0.545274.
                Assert.Equal("0.545274", cal.Element("ka0").Value);

                int ka0 = Word(part, 0x8A);
                // 1.090548 is exactly twice 0.545274, so loading it should double the ka0 word at
                // 0x8A.
                cal.Element("ka0").Value = "1.090548";
                cal.Save(file);
                Screens.AnswerFileDialog(file);
                Screens.Click(form, "bLuxLoad");
                Assert.Equal(1.090548m, Screens.Get<NumericUpDown>(form, "nudKa0").Value);
                // One count of slack on each side allows for rounding when the decimal is
                // converted to a register value.
                Assert.InRange(Word(part, 0x8A), 2 * ka0 - 1, 2 * ka0 + 1);
                // After a load, the marker for an edited lux equation must be hidden.
                Assert.False(Screens.Get<Label>(form, "labLuxEqnEdited").Visible);
            }
        }
    }
}
