/*
 * Drives the TCS3790 screen on the emulated board as a user would. Its labels are checked against
 * the board's light and distance, and its control writes against the emulated chip, whose
 * registers these tests address from 0x80 up. The same screen also opens a TCS3400, where a button
 * switches the clear channel to IR. Each test instance gets its own temporary folder for the files
 * the dialogs are answered with, removed in Dispose. Further tests cover the motor carriage, the
 * aux register and the access codes held in the daughter board's EEPROM list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;

namespace DigitalLightSensor.Tests.TCS
{
    /// <summary>The TCS3790 screen with its APP on the emulated board.</summary>
    [Collection("Board")]
    public class TCS3790ScreenTests : IDisposable
    {
        // The daughter board's EEPROM list holds the unit ID, then two access codes.
        const string Part = "1=TCS3790@39;eeprom1=1234,pass1,pass2;lux=100";
        readonly string dir = Path.Combine(Path.GetTempPath(), "tcs3790-" + Guid.NewGuid().ToString("N"));

        public TCS3790ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// The emulated part at port 1, address 0x39, as every setting in this class declares.
        /// </summary>
        static EmulatedSensor Chip { get { return MB2Board.Current.GetSensor(1, 0x39); } }

        static cTCS3790_FORM Open(string setting = Part, bool tests = false)
        {
            return Screens.Open(setting, (d, e, f) => new cTCS3790_FORM(d, e, 0, f), tests);
        }

        [Fact]
        public void PollShowsLuxCctAndColourThatFollowTheBoard()
        {
            using (cTCS3790_FORM form = Open())
            {
                Show<Label>(form, "nFcnLUX1");
                Tick(form, 2);
                double lux = double.Parse(Get<Label>(form, "nFcnLUX1").Text);
                int clear = int.Parse(Get<Label>(form, "nFcnChCValue").Text);
                Assert.InRange(lux, 95, 105);               // the board's 100 lx
                Assert.NotEqual("0", Get<Label>(form, "nFcnCCT").Text);
                // The clear label is the 16-bit count from the low byte at 0x94 and the high byte
                // at 0x95.
                Assert.Equal(Chip.Regs[0x94] | Chip.Regs[0x95] << 8, clear);

                MB2Board.Current.Lux = 25;
                Tick(form, 2);
                Assert.InRange(double.Parse(Get<Label>(form, "nFcnLUX1").Text), lux / 4 * 0.9, lux / 4 * 1.1);
                // The clear count follows the light too: a quarter of it, within two counts.
                Assert.InRange(int.Parse(Get<Label>(form, "nFcnChCValue").Text), clear / 4 - 2, clear / 4 + 2);

                // The register output tab shows the same counts in hex.
                Show<Label>(form, "nRegCDATA");
                Tick(form);
                // Compares the high byte of the quartered clear count in hex. Substring(1) skips
                // the box's first character, and case is ignored.
                Assert.Equal((clear / 4 >> 8).ToString("x"), Get<Control>(form, "tRegCDATAH").Text.Substring(1), ignoreCase: true);
            }
        }

        [Fact]
        public void ProxSaturatesAtTheByteTheScreenReads()
        {
            using (cTCS3790_FORM form = Open(Part + ";distance=150"))
            {
                // At 150 mm with the strongest power entry the prox stays between 1 and 254. At 40
                // mm it reads 255, the top of the byte the screen shows.
                Select(form, "nFcnProxPower", "100 mA, 8 Pulses");
                Show<Label>(form, "nFcnProxValue");
                Tick(form, 2);
                Assert.InRange(int.Parse(Get<Label>(form, "nFcnProxValue").Text), 1, 254);
                MB2Board.Current.DistanceMm = 40;
                Tick(form, 2);
                Assert.Equal("255", Get<Label>(form, "nFcnProxValue").Text);
            }
        }

        [Fact]
        public void Tcs3400ClearOrIrShowsTheIrChannel()
        {
            using (cTCS3790_FORM form = Open("1=TCS3400@39;eeprom1=1234;lux=100"))
            {
                Show<Label>(form, "nFcnChCValue");
                Tick(form, 2);
                int clear = int.Parse(Get<Label>(form, "nFcnChCValue").Text);
                // The button relabels the channel IR, and the value then falls below the clear
                // count while staying above 0.
                Click(form, "bClear_or_IR");
                Tick(form, 2);
                Assert.Equal("IR", Get<Control>(form, "txtFcnChC").Text);
                Assert.InRange(int.Parse(Get<Label>(form, "nFcnChCValue").Text), 1, clear - 1);
            }
        }

        [Fact]
        public void RegisterAndFunctionalTabsWriteThePart()
        {
            using (cTCS3790_FORM form = Open())
            {
                Show<NumericUpDown>(form, "nRegATIME").Value = 0xC0;
                Assert.Equal(0xC0, Chip.Regs[0x81]);
                Show<NumericUpDown>(form, "nRegPPULSE").Value = 12;
                // The pulse count sits in the low six bits of 0x8E, so the mask drops the bits
                // above it.
                Assert.Equal(12, Chip.Regs[0x8E] & 0x3F);

                Select(form, "nFcnALSGain", "16");
                Assert.Equal(2, Chip.Regs[0x8F] & 0x03);
                Select(form, "nFcnALSTime", "100");
                // The same time entry of 100 is written as 256 - 37 here, against 256 - 42 on the
                // TCS3772 screen.
                Assert.Equal(256 - 37, Chip.Regs[0x81]);
                Select(form, "nFcnProxPower", "12 mA, 1 Pulse");
                Assert.Equal(1, Chip.Regs[0x8E] & 0x3F);
            }
        }

        [Fact]
        public void LuxMatrixIsSavedToAndLoadedFromXml()
        {
            using (cTCS3790_FORM form = Open(Part, tests: true))
            {
                Show<TextBox>(form, "tLuxMat_DGF").Text = "400";
                string xml = Path.Combine(dir, "lux.xml");
                AnswerFileDialog(xml);
                Click(form, "bLuxCoefSave");
                // The DGF is saved as the dgf element. After the load both the box and the APP's
                // colour setup hold 400, so loading reaches the setup and not just the text.
                Assert.Equal("400", System.Xml.Linq.XElement.Load(xml).Element("dgf").Value);

                Get<TextBox>(form, "tLuxMat_DGF").Text = "1";
                AnswerFileDialog(xml);
                Click(form, "bLuxCoefLoad");
                Assert.Equal("400", Get<TextBox>(form, "tLuxMat_DGF").Text);
                Assert.Equal(400, form.Chip.APP_Color_Setup.DGF);
            }
        }

        [Fact]
        public void LogSavesTheSamplesToCsv()
        {
            using (cTCS3790_FORM form = Open())
            {
                Click(form, "bStartStopLog");
                Tick(form, 4);
                Click(form, "bStartStopLog");
                // The poll timer runs too, so a tick of its own may add a row.
                int rows = int.Parse(Get<Label>(form, "nLogCount").Text);
                // Four ticks give at least four rows, and the poll timer may add up to two more.
                Assert.InRange(rows, 4, 4 + 2);

                string file = Path.Combine(dir, "log.csv");
                AnswerFileDialog(file);
                Click(form, "bLog");
                Assert.Equal(rows + 1, File.ReadAllLines(file).Length);
            }
        }

        [Fact]
        public void CheckingOnePrefilterUnchecksTheOther()
        {
            using (cTCS3790_FORM form = Open())
            {
                Show<CheckBox>(form, "cbProxPrefilterFIR").Checked = true;
                CheckBox iir = Get<CheckBox>(form, "cbProxPrefilterIIR");
                iir.Checked = true;
                Assert.True(iir.Checked);
                Assert.False(Get<CheckBox>(form, "cbProxPrefilterFIR").Checked);
                Assert.True(Get<cTCS3790_APP>(form, "mTCS3790_Sensor").m_Prox_PrefilterIIR);
            }
        }

        [Fact]
        public void DistanceTestStartsEachDistanceWithDiode0()
        {
            using (cTCS3790_FORM form = Open(Part + ";distance=100", tests: true))
            {
                Carriage carriage = Carriage.Current;
                Select(form, "cbTestProxSamples", "1");
                Activate(form);
                Click(form, "bDistTest");               // homes the carriage first
                // At 0 mm the power sweep runs with diode 0, then diode 2; then the carriage moves.
                for (int i = 0; i < 200 && carriage.Steps < 2; i++)
                    Tick(form);
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                // Once the carriage reaches 5 mm, bits 4 and 5 of 0x8F are back at 0, so diode 0
                // is selected again.
                Assert.Equal(0, (Chip.Regs[0x8F] >> 4) & 3);
            }
        }

        [Fact]
        public void AuxCheckBoxWritesTheAuxRegisterNotEnable()
        {
            using (cTCS3790_FORM form = Open(Part, tests: true))
            {
                // The enable register is captured first; it must stay unchanged while bit 2 of
                // 0xA1 gets set.
                byte enable = Chip.Regs[0x80];
                Show<CheckBox>(form, "cbAuxTemp").Checked = true;
                Assert.Equal(0x04, Chip.Regs[0xA1] & 0x04);
                Assert.Equal(enable, Chip.Regs[0x80]);
            }
        }

        [Fact]
        public void EepromTabReadsAndClearsTheAccessCodes()
        {
            using (cTCS3790_FORM form = Open(Part, tests: true))
            {
                Click(form, "bRead_EEPROM");
                Assert.Contains("pass2", Get<Control>(form, "tDevicePasswords").Text);

                // After the codes are cleared, a fresh read no longer shows pass2.
                Click(form, "bClearPasswords");
                Click(form, "bRead_EEPROM");
                Assert.DoesNotContain("pass2", Get<Control>(form, "tDevicePasswords").Text);
            }
        }
    }
}
