/*
 * Opens the TCS3772 screen on the emulated board through the shared Screens helpers and works it
 * as a user would: showing controls, ticking timers, selecting combo entries and clicking buttons.
 * The tests then compare what the labels show against the emulated chip's registers or the board's
 * light. Each test instance creates a temporary folder in its constructor and deletes it with its
 * contents in Dispose; the file dialogs are answered with paths in that folder. Tests that move
 * the motor carriage add a distance to the setting, and tests for the file, distance and monitor
 * features open the screen with tests: true.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;

namespace DigitalLightSensor.Tests.TCS
{
    /// <summary>The TCS3772 screen with its APP on the emulated board.</summary>
    [Collection("Board")]
    public class TCS3772ScreenTests : IDisposable
    {
        /// <summary>
        /// The EEPROM list holds one entry; the lux value sets the board's light.
        /// </summary>
        const string Part = "1=TCS3772@39;eeprom1=1234;lux=100";
        /// <summary>
        /// A GUID folder per instance keeps files from different tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "tcs3772-" + Guid.NewGuid().ToString("N"));

        public TCS3772ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// The emulated part at port 1, address 0x39, which every setting in this class declares.
        /// </summary>
        static EmulatedSensor Chip { get { return MB2Board.Current.GetSensor(1, 0x39); } }

        static cTCS3772_FORM Open(string setting = Part, bool tests = false)
        {
            return Screens.Open(setting, (d, e, f) => new cTCS3772_FORM(d, e, 0, f), tests);
        }

        [Fact]
        public void PollShowsLuxCctAndColourThatFollowTheBoard()
        {
            using (cTCS3772_FORM form = Open())
            {
                Show<Label>(form, "nFcnLUX1");
                // Two ticks pass before the labels are read.
                Tick(form, 2);
                double lux = double.Parse(Get<Label>(form, "nFcnLUX1").Text);
                int red = int.Parse(Get<Label>(form, "nFcnChRValue").Text);
                Assert.InRange(lux, 95, 105);               // the board's 100 lx
                Assert.NotEqual("0", Get<Label>(form, "nFcnCCT").Text);
                // The red label shows the 16-bit count built from the chip's low byte at 0x16 and
                // high byte at 0x17.
                Assert.Equal(Chip.Regs[0x16] | Chip.Regs[0x17] << 8, red);

                MB2Board.Current.Lux = 25;
                Tick(form, 2);
                // A quarter of the light must give a quarter of the lux within 10%. From 100 lx
                // that means 22.5 to 27.5.
                Assert.InRange(double.Parse(Get<Label>(form, "nFcnLUX1").Text), lux / 4 * 0.9, lux / 4 * 1.1);

                // The register output tab shows the same counts.
                Show<Label>(form, "nRegCDATA");
                // The register tab is shown and ticked so its label refreshes; CDATA comes from
                // 0x14 and 0x15.
                Tick(form);
                Assert.Equal(Chip.Regs[0x14] | Chip.Regs[0x15] << 8, int.Parse(Get<Label>(form, "nRegCDATA").Text));
            }
        }

        /// <summary>The all-states gain sweep passes 4x (the HAL's step for the 8 asked for) and
        /// wraps, so the sweep can end.</summary>
        [Fact]
        public void AllStatesGainSweepPasses4xAndWraps()
        {
            using (cTCS3772_FORM form = Open())
            {
                cTCS3772_APP app = Get<cTCS3772_APP>(form, "mTCS3772_Sensor");
                // Called with true, Next_AGain starts the sweep and the first gain is recorded.
                // Each false call then steps once, until it returns true on the wrap. The bound of
                // eight keeps a sweep that never wraps from hanging the test.
                app.Next_AGain(ref form.Chip, true);
                var gains = new System.Collections.Generic.List<byte> { form.Chip.Device.ALS_xGain };
                for (int i = 0; i < 8 && !app.Next_AGain(ref form.Chip, false); i++) gains.Add(form.Chip.Device.ALS_xGain);
                Assert.Equal(new byte[] { 1, 4, 16, 60 }, gains);
            }
        }

        [Fact]
        public void RegisterAndFunctionalTabsWriteThePart()
        {
            using (cTCS3772_FORM form = Open())
            {
                // Register controls write through as soon as their value changes: ATIME lands at
                // 0x01 and PPULSE at 0x0E.
                Show<NumericUpDown>(form, "nRegATIME").Value = 0xC0;
                Assert.Equal(0xC0, Chip.Regs[0x01]);
                Show<NumericUpDown>(form, "nRegPPULSE").Value = 12;
                Assert.Equal(12, Chip.Regs[0x0E]);

                // Gain 16 is stored as code 2 in the low two bits of 0x0F.
                Select(form, "nFcnALSGain", "16");
                Assert.Equal(2, Chip.Regs[0x0F] & 0x03);
                Select(form, "nFcnALSTime", "100");
                // The time entry 100 is written as 256 - 42, to the same register the ATIME box
                // writes.
                Assert.Equal(256 - 42, Chip.Regs[0x01]);
                Select(form, "nFcnProxPower", "12 mA, 1 Pulse");
                Assert.Equal(1, Chip.Regs[0x0E]);
            }
        }

        [Fact]
        public void Tmd3782OpensWithItsOwnProxPowerEntryAndPolls()
        {
            using (cTCS3772_FORM form = Open("1=TMD3782@39;eeprom1=1234;lux=100"))
            {
                ComboBox power = Get<ComboBox>(form, "nFcnProxPower");
                // The TMD3782 opens with the power combo already on its 100 mA, 7 pulse entry.
                Assert.Equal(power.Items.IndexOf("100 mA, 7 Pulses"), power.SelectedIndex);
                Show<Label>(form, "nFcnLUX1");
                Tick(form, 2);
                Assert.True(double.Parse(Get<Label>(form, "nFcnLUX1").Text) > 0);
            }
        }

        [Fact]
        public void LuxMatrixIsSavedToAndLoadedFromXml()
        {
            using (cTCS3772_FORM form = Open(Part, tests: true))
            {
                Show<TextBox>(form, "tLuxMat_CCT_CoefA").Text = "3100";
                string xml = Path.Combine(dir, "lux.xml");
                // A path is set up before each click that opens a file dialog, so the save and the
                // load each get their own answer.
                AnswerFileDialog(xml);
                Click(form, "bLuxCoefSave");
                // Coefficient A is saved as the ccta element of the file's root.
                Assert.Equal("3100", System.Xml.Linq.XElement.Load(xml).Element("ccta").Value);

                // Overwriting the box with 1 shows it is the load, not leftover text, that brings
                // back 3100.
                Get<TextBox>(form, "tLuxMat_CCT_CoefA").Text = "1";
                AnswerFileDialog(xml);
                Click(form, "bLuxCoefLoad");
                Assert.Equal("3100", Get<TextBox>(form, "tLuxMat_CCT_CoefA").Text);
            }
        }

        [Fact]
        public void LogSavesTheSamplesToCsv()
        {
            using (cTCS3772_FORM form = Open())
            {
                Click(form, "bStartStopLog");
                Tick(form, 3);
                Click(form, "bStartStopLog");
                // The poll timer runs too, so a tick of its own may add a row.
                int rows = int.Parse(Get<Label>(form, "nLogCount").Text);
                // There is at least one row per tick, and the poll timer may add up to two more.
                // The CSV must hold that count plus a header line.
                Assert.InRange(rows, 3, 3 + 2);

                string file = Path.Combine(dir, "log.csv");
                AnswerFileDialog(file);
                Click(form, "bLog");
                Assert.Equal(rows + 1, File.ReadAllLines(file).Length);
            }
        }

        [Fact]
        public void DistanceTestStepsTheLinearActuatorAndLogsTheProx()
        {
            using (cTCS3772_FORM form = Open(Part + ";distance=100", tests: true))
            {
                // Carriage.Current counts motor steps. The loop ticks until two steps have been
                // taken, stopping after 200 ticks if they never come.
                Carriage carriage = Carriage.Current;
                Select(form, "cbTestProxSamples", "1");
                Activate(form);
                Click(form, "bDistTest");               // homes the carriage first
                // The click homes the carriage at once, so the distance reads 0 before any tick.
                Assert.Equal(0, MB2Board.Current.DistanceMm);
                for (int i = 0; i < 200 && carriage.Steps < 2; i++)
                    Tick(form);
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                Assert.True(form.m_Log_Index >= 2);     // each diode's power sweep at 0 mm is logged
            }
        }

        [Fact]
        public void CheckingOnePrefilterUnchecksTheOther()
        {
            using (cTCS3772_FORM form = Open())
            {
                // Checking IIR after FIR clears FIR and sets the APP's IIR flag, so only one
                // prefilter stays on.
                Show<CheckBox>(form, "cbProxPrefilterFIR").Checked = true;
                CheckBox iir = Get<CheckBox>(form, "cbProxPrefilterIIR");
                iir.Checked = true;
                Assert.True(iir.Checked);
                Assert.False(Get<CheckBox>(form, "cbProxPrefilterFIR").Checked);
                Assert.True(Get<cTCS3772_APP>(form, "mTCS3772_Sensor").m_Prox_PrefilterIIR);
            }
        }

        [Fact]
        public void ApertureTestGrowsTheSpotEachStep()
        {
            using (cTCS3772_FORM form = Open(Part, tests: true))
            {
                // With a single monitor the test returns early and passes.
                if (Screen.AllScreens.Length < 2)
                    return;                             // the test needs the second screen
                Show<ComboBox>(form, "cbSpotSize").Text = "10";
                Get<ComboBox>(form, "cbSquareSize").Text = "40";
                Click(form, "bApertureTest");
                Tick(form, 5);                          // the first step: 10 px logged, 20 px painted
                Bitmap spot = Get<Bitmap>(form, "m_OffScreenMonitor");
                // A pixel 8 px right of centre is white. It lies inside a 20 px spot (radius 10)
                // but outside a 10 px one (radius 5), so the painted spot is the larger one.
                Assert.Equal(Color.White.ToArgb(), spot.GetPixel(spot.Width / 2 + 8, spot.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void PointLightTestScansTheSpotOverTheSecondMonitor()
        {
            using (cTCS3772_FORM form = Open(Part, tests: true))
            {
                Label running = Get<Label>(form, "nRunning");
                if (Screen.AllScreens.Length < 2)
                {
                    // Without a second screen the test does not start.
                    Click(form, "bPointLightTest");
                    Assert.NotEqual("Running", running.Text);
                    return;
                }
                // Picking a size paints the centring cross on the second screen.
                Show<ComboBox>(form, "cbSpotSize").Text = "10";
                Get<ComboBox>(form, "cbSquareSize").Text = "20";
                Click(form, "bPointLightTest");
                Assert.Equal("Running", running.Text);
                string file = Path.Combine(dir, "spot.csv");
                // The save dialog is answered before the scan runs.
                AnswerFileDialog(file);
                // Two ticks a spot, 5 x 5 spots over the 20 px square.
                for (int i = 0; i < 60 && running.Text == "Running"; i++)
                    Tick(form);
                string[] lines = File.ReadAllLines(file);
                // The file holds four blocks of six lines, so the red block's title sits at index
                // 6, right after the clear block.
                Assert.Equal(4 * 6, lines.Length);     // clear, red, green, blue: a header and 5 rows each
                Assert.Equal("Red", lines[6]);
            }
        }
    }
}
