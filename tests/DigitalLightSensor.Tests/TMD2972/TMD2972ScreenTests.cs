/*
 * Drives the TMD2972 screen, opened from the scanned device as the main window opens it, together
 * with the barcode generator behind its beaming tab. Open sets the OpticalSwitch8 flag from the
 * device's part name, so the same form can open as the optical-switch demo that reads eight parts
 * behind port 1's mux. Tests show tabs, tick timers, select entries and click buttons, then
 * compare labels with the board's light and distance, and register writes with the emulated chip
 * at port 1, 0x39. Dispose disposes every open form, reconfigures the board and deletes the
 * per-test folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TMD2972 screen with its APP on the emulated board, opened with the device the
    /// scan finds, as the main window opens it; then driven as a user would.</summary>
    [Collection("Board")]
    public class TMD2972ScreenTests : IDisposable
    {
        // The daughter board's EEPROM list already holds the module's ID and name, so the screen
        // does not ask whether it is a wide-angle module.
        const string Part = "1=TMD2972@39;eeprom1=1234,TMD29721x";
        readonly string dir = Path.Combine(Path.GetTempPath(), "tmd2972-" + Guid.NewGuid().ToString("N"));

        public TMD2972ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // Iterates over a copy made with ToList, because disposing a form removes it from
            // OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            MB2Board.Configure(null);
            Directory.Delete(dir, true);
        }

        static cTMD2972_FORM Open(string setting)
        {
            return Screens.Open(setting, (dev, evm, flags) =>
            {
                // The flag is decided before the form is built, because the constructor receives
                // the flags.
                flags.OpticalSwitch8_Enabled = dev.PartName == "OpticalSwitch8";
                return new cTMD2972_FORM(dev, evm, 0, flags);
            }, tests: true);
        }

        static EmulatedSensor Chip { get { return MB2Board.Current.GetSensor(1, 0x39); } }

        [Fact]
        public void PollShowsLuxAndProxThatFollowTheBoard()
        {
            using (cTMD2972_FORM form = Open(Part + ";lux=300;distance=40"))
            {
                Tick(form, 3);
                Label lux = Get<Label>(form, "nFcnLUX1");
                Label prox = Get<Label>(form, "nFcnProxValue");
                // After three ticks the lux must be within 10% of the board's 300.
                Assert.InRange(double.Parse(lux.Text), 270, 330);
                int near = int.Parse(prox.Text);

                MB2Board.Current.Lux = 100;
                MB2Board.Current.DistanceMm = 120;
                Tick(form, 3);
                Assert.InRange(double.Parse(lux.Text), 90, 110);
                // Moving from 40 to 120 mm must lower the prox count below the near reading.
                Assert.True(int.Parse(prox.Text) < near);
            }
        }

        [Fact]
        public void RegisterTabWritesReachThePart()
        {
            using (cTMD2972_FORM form = Open(Part))
            {
                Show<NumericUpDown>(form, "nRegATIME").Value = 0xC0;
                Show<NumericUpDown>(form, "nRegPPULSE").Value = 16;
                Show<CheckBox>(form, "chRegPBEN").Checked = true;
                Show<NumericUpDown>(form, "nud_irbeam_config_A2").Value = 7;
                // Each control writes on change: ATIME to 0x81, PPULSE to 0x8E, PBEN to bit 7 of
                // 0x80, and the IR-beam config box to 0xA2.
                Assert.Equal(0xC0, Chip.Regs[0x81]);
                Assert.Equal(16, Chip.Regs[0x8E]);
                Assert.Equal(0x80, Chip.Regs[0x80] & 0x80);
                Assert.Equal(7, Chip.Regs[0xA2]);

                // Settings menu: the registers saved to XML come back on load.
                string xml = Path.Combine(dir, "regs.xml");
                AnswerFileDialog(xml);
                Get<ToolStripMenuItem>(form, "saveRegistersToolStripMenuItem").PerformClick();
                // Saved with ATIME at 0xC0, changed to 0x10, then loaded. Both the chip and the
                // box must read 0xC0 again, so the load writes the part as well as the screen.
                Show<NumericUpDown>(form, "nRegATIME").Value = 0x10;
                AnswerFileDialog(xml);
                Get<ToolStripMenuItem>(form, "loadRegistersToolStripMenuItem").PerformClick();
                Assert.Equal(0xC0, Chip.Regs[0x81]);
                Assert.Equal(0xC0, Get<NumericUpDown>(form, "nRegATIME").Value);
            }
        }

        [Fact]
        public void IrBeamRegisterTabShowsThe300mADriveItSet()
        {
            using (cTMD2972_FORM form = Open(Part))
            {
                // The drive is picked on the IR-beam page. Switching to another page and back
                // makes the screen read it back from the part.
                Select(form, "cmb_irbeam_LDR", "300.0");
                // Leaving the IR-beam register page and coming back reads the drive back.
                Show<TabPage>(form, "tabInputsRegisterControl");
                Show<TabPage>(form, "tabInputsRegisterIRBeam");
                Assert.Equal("300.0", Get<ComboBox>(form, "cmb_irbeam_LDR").SelectedItem);
            }
        }

        [Fact]
        public void FunctionalTabSetsGainTimeAndProxPower()
        {
            using (cTMD2972_FORM form = Open(Part))
            {
                Select(form, "nFcnALSGain", "16");
                Assert.Equal(2, Chip.Regs[0x8F] & 0x03);
                Select(form, "nFcnALSTime", "100");
                Assert.Equal(256 - 37, Chip.Regs[0x81]);
                // Unlike the TCS3790 check, the whole 0x8E byte must equal 16.
                Select(form, "nFcnProxPower", "100 mA, 16 Pulses");
                Assert.Equal(16, Chip.Regs[0x8E]);
            }
        }

        [Fact]
        public void LuxEqCalculateWithOneOrNoReferencePointKeepsPolling()
        {
            using (cTMD2972_FORM form = Open(Part + ";lux=250"))
            {
                Tick(form);
                Click(form, "bLuxEq_Calculate");
                // The tick after the failed calculation checks that polling still runs.
                Tick(form);
                Assert.Equal("Incomplete Data", form.nCalcMsg.Text);

                // One reference point at twice the lux rescales the DGF, and the lux with it.
                Click(form, "bLuxEq_FluorSet");
                Get<TextBox>(form, "tF_Lux").Text = "500";
                Click(form, "bLuxEq_Calculate");
                Tick(form, 2);
                Assert.Equal("Scaling Fluorescent", form.nCalcMsg.Text);
                Assert.InRange(double.Parse(Get<Label>(form, "nFcnLUX1").Text), 480, 520);
            }
        }

        [Fact]
        public void LuxEqReferenceLuxButtonTakesTheLuxShown()
        {
            using (cTMD2972_FORM form = Open(Part + ";lux=250"))
            {
                Tick(form);
                Click(form, "bLuxEq_FluorLux");
                // The button copies the lux on show, about 250, into the reference box.
                Assert.InRange(double.Parse(Get<TextBox>(form, "tF_Lux").Text), 240, 260);
            }
        }

        [Fact]
        public void LogSavesTheSamplesToCsv()
        {
            using (cTMD2972_FORM form = Open(Part + ";lux=200"))
            {
                Click(form, "bStartStopLog");
                Tick(form, 5);
                Click(form, "bStartStopLog");
                // Here the count is exactly five for five ticks, and the CSV holds a header naming
                // Lux plus five rows.
                Assert.Equal("5", Get<Label>(form, "nLogCount").Text);

                string file = Path.Combine(dir, "log.csv");
                AnswerFileDialog(file);
                Click(form, "bLog");
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(6, lines.Length);
                Assert.Contains("Lux", lines[0]);
            }
        }

        [Fact]
        public void EepromTabReadsAndClearsTheModuleList()
        {
            // Two codes are appended after the module name in the EEPROM list.
            using (cTMD2972_FORM form = Open(Part + ",pass1,pass2"))
            {
                Click(form, "bRead_EEPROM");
                string shown = Get<Control>(form, "tDevicePasswords").Text;
                Assert.Contains("pass1", shown);
                Assert.Contains("pass2", shown);

                // Clear All empties the list, so a fresh read no longer shows pass1.
                Click(form, "bClearAll");
                Click(form, "bRead_EEPROM");
                Assert.DoesNotContain("pass1", Get<Control>(form, "tDevicePasswords").Text);
            }
        }

        [Fact]
        public void OpticalSwitchDemoReadsTheGangThroughTheMux()
        {
            // An OpticalSwitch8 board: eight parts behind the I2C mux of port 1.
            using (cTMD2972_FORM form = Open("1=TMD2972@39;eeprom1=1234,TMD29721x;evm=OpticalSwitch8;mux=TMD2972;distance=5"))
            {
                Assert.Equal("Optical Switch", form.Text);
                // At 5 mm every member's prox label is non-zero, member 7's slider reads at least
                // 256, and Switch0 is coloured rather than white.
                Tick(form, 3);
                // The slider shows each member's prox level (prox / 256) as its switch colour.
                for (int i = 0; i < 8; i++)
                    Assert.NotEqual("0", Get<Label>(form, "nProx" + i).Text);
                Assert.True(Get<TrackBar>(form, "ProxTrackBar7").Value >= 256);
                Assert.NotEqual(System.Drawing.Color.White, Get<Button>(form, "Switch0").BackColor);

                // At 150 mm member 0 reads 0 and its switch turns white.
                MB2Board.Current.DistanceMm = 150;
                Tick(form, 3);
                Assert.Equal("0", Get<Label>(form, "nProx0").Text);
                Assert.Equal(System.Drawing.Color.White, Get<Button>(form, "Switch0").BackColor);
            }
        }

        [Fact]
        public void PatternTabBeamsAUpcABarcodeFromTheChipRam()
        {
            using (cTMD2972_FORM form = Open(Part))
            {
                // PBEN and IBT are set on the register tabs as a user would before beaming.
                Show<CheckBox>(form, "chRegPBEN").Checked = true;
                Show<NumericUpDown>(form, "nud_irbeam_config_A6").Value = 2;

                Show<RadioButton>(form, "radioButton_irbeamTxUPCA").Checked = true;
                Show<TextBox>(form, "txtBx_irbeamPatternDigits").Text = "059280201638";
                Click(form, "b_barcodeTab_runCode");

                // The run writes a non-zero value to 0xA7 and pattern bytes somewhere in 0x00 to
                // 0x7F, and it starts the beaming timer.
                Assert.True(Chip.Regs[0xA7] > 0);
                Assert.Contains(Enumerable.Range(0, 0x80), r => Chip.Regs[r] != 0);
                Assert.True(Get<Timer>(form, "timer_mobeam").Enabled);
            }
        }

        [Fact]
        public void UpcEGeneratorDrawsAnEightDigitCodeAsUpcEBars()
        {
            // 0 123456 5: start guard 101, the digits 1-6 in the parity EOOEEO of check digit 5,
            // end guard 010101, then padding to 7 bytes.
            bool valid = true;
            string message = "";
            // The generator returns the register pattern as hex byte strings.
            string[] ram = new cBarcode().generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits("01234565", false, false, true, ref valid, ref message);

            Assert.NotNull(ram);
            // Each byte becomes eight binary digits, giving the bar sequence in order.
            string bits = string.Concat(ram.Select(b => Convert.ToString(Convert.ToByte(b, 16), 2).PadLeft(8, '0')));
            // 3 guard bits, 6 x 7 digit bits and 6 end-guard bits make 51, and 5 zeros pad them to
            // 56 bits, the 7 bytes.
            Assert.Equal("101" + "0110011" + "0010011" + "0111101" + "0011101" + "0111001" + "0101111" + "010101" + "00000", bits);
        }

        [Fact]
        public void UpcEGeneratorDrawsAUpcACodeAndRandomCodesInTheirUpcEForm()
        {
            // 0 10200 00345 9 is 0 103452 9 in UPC-E (manufacturer digits 3-5 are 200).
            cBarcode barcode = new cBarcode();
            bool valid = true;
            string message = "";
            // The 8-digit and 12-digit forms of the same code must give identical patterns.
            Assert.Equal(barcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits("01034529", false, false, true, ref valid, ref message),
                barcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits("010200003459", false, false, true, ref valid, ref message));
            // Each of twenty random UPC-E codes must yield a non-null pattern.
            for (int i = 0; i < 20; i++)
                Assert.NotNull(barcode.generate__Scorpion4_RegisterBitPattern_UPC_E_fromNumericalDigits(barcode.generateRandomUPC_EBarcode(), false, true, true, ref valid, ref message));
        }

        [Fact]
        public void DistanceTestStepsTheLinearActuatorAndLogsTheProx()
        {
            using (cTMD2972_FORM form = Open(Part + ";distance=100"))
            {
                Carriage carriage = Carriage.Current;
                Select(form, "cbTestProxSamples", "1");
                Click(form, "bDistTest");               // homes the carriage first
                Assert.Equal(0, MB2Board.Current.DistanceMm);
                // Ticks until the carriage has taken two steps, giving up after 200 ticks.
                for (int i = 0; i < 200 && carriage.Steps < 2; i++)
                    Tick(form);
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                Assert.True(form.m_Log_Index >= 2);     // each diode pass logs its power settings at 0 mm
                // The nData box reads 5 once the carriage stands at 5 mm.
                Assert.Equal("5", Get<TextBox>(form, "nData").Text);
            }
        }

        [Fact]
        public void DistanceTestStartsEachNewDistanceWithDiode0()
        {
            using (cTMD2972_FORM form = Open(Part + ";distance=100"))
            {
                Carriage carriage = Carriage.Current;
                Select(form, "cbTestProxSamples", "1");
                Click(form, "bDistTest");
                for (int i = 0; i < 200 && carriage.Steps < 2; i++)
                    Tick(form);
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                // Bits 4 and 5 of 0x8F are clear at 5 mm, so diode 0 is selected again.
                Assert.Equal(0, Chip.Regs[0x8F] & 0x30);
            }
        }

        [Fact]
        public void LuxEquationNearSaturationUsesTheChannelRatio()
        {
            // A bright light takes CH0 above 75% of its full scale, where the lux equation tab
            // works from the stored CH1/CH0 ratio and CH1.
            using (cTMD2972_FORM form = Open(Part + ";lux=8000"))
            {
                // The tab is shown before the ticks so its labels fill.
                Show<TabPage>(form, "tabOutputLuxEqPlot");
                Tick(form, 2);
                Assert.Equal("CH0 >75% Saturated - Extended Lux CH1 Only", Get<Label>(form, "nLuxEqSaturation").Text);
                // The Ratio label must match C1 / C0 computed from its own labels within 0.01, and
                // the final lux must equal the CH1 lux within 2%.
                double ratio = double.Parse(Get<Label>(form, "nLuxEq_C1DATA").Text) / double.Parse(Get<Label>(form, "nLuxEq_C0DATA").Text);
                Assert.InRange(double.Parse(Get<Label>(form, "nLuxEq_Ratio").Text), ratio - 0.01, ratio + 0.01);
                double lux1 = double.Parse(Get<Label>(form, "nLuxEq_CalcLux1").Text);
                Assert.InRange(double.Parse(Get<Label>(form, "nLuxEq_CalcLux").Text), lux1 * 0.98, lux1 * 1.02);
            }
        }

        [Fact]
        public void PlotTabRedrawsTheLoggedLuxAsTheLivePlotDoes()
        {
            using (cTMD2972_FORM form = Open(Part + ";lux=100"))
            {
                Click(form, "bStartStopLog");
                Tick(form, 3);
                // Opening the plot tab redraws the logged samples; the next poll draws a live one.
                Show<TabPage>(form, "tabOutputPlot");
                Tick(form);
                // The wave index is a private field and is read by reflection. Its points come
                // from the scope's private m_Poly array.
                int wave = (int)form.GetType().GetField("m_Plot_Lux_Wave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                System.Drawing.Point[] lux = ((cDraw_Scope.PolyPoint[])Get<Array>(Get<cDraw_Scope>(form, "m_Scope"), "m_Poly"))[wave].pt;
                // The light never changes, so point 0, redrawn from the log when the tab opens,
                // sits within one pixel of point 3, drawn by the live poll.
                Assert.InRange(lux[0].Y, lux[3].Y - 1, lux[3].Y + 1);              // sample 0 redrawn, sample 2 live
            }
        }

        [Fact]
        public void CheckingOnePrefilterUnchecksTheOther()
        {
            using (cTMD2972_FORM form = Open(Part))
            {
                // Checking IIR after FIR clears FIR and sets the APP's IIR flag.
                Show<CheckBox>(form, "cbProxPrefilterFIR").Checked = true;
                CheckBox iir = Get<CheckBox>(form, "cbProxPrefilterIIR");
                iir.Checked = true;
                Assert.True(iir.Checked);
                Assert.False(Get<CheckBox>(form, "cbProxPrefilterFIR").Checked);
                Assert.True(Get<cTMD2972_APP>(form, "mTMD2972_sensor").m_Prox_PrefilterIIR);
            }
        }
    }
}
