/*
 * Checks the TSL2771-family screen on the emulated board. It covers the functional, register,
 * histogram, plot and lux-equation tabs; logging to csv; the linear-actuator distance test; offset
 * calibration; the optical-switch and gesture demos; and the startup questions that rename a
 * module in its EEPROM. Open builds the form the way the main window does, setting the demo flags
 * from the scanned device. Each test then drives controls and Tick through the statically imported
 * Screens helpers. Private fields such as m_Plot_Width, m_Plot_Lux_Wave and the scope's m_Poly are
 * read by reflection or Get so that the plotted points can be compared. AnswerMessageBoxes clicks
 * through modal questions that appear while the form is being built.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;

namespace DigitalLightSensor.Tests
{
    /// <summary>The TSL2771 family screen with its APP on the emulated board, opened with the device
    /// the scan finds, as the main window opens it.</summary>
    [Collection("Board")]
    public class TSL2771ScreenTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, because xUnit builds a new instance for each test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "tsl2771-" + Guid.NewGuid().ToString("N"));

        public TSL2771ScreenTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // The board configuration is passed null before the folder goes, so that a test's
            // board does not stay set up after it ends.
            MB2Board.Configure(null);
            Directory.Delete(dir, true);
        }

        static cTSL2771_FORM Open(string setting, bool tests = false, bool opsw8 = false)
        {
            return Screens.Open(setting, (dev, evm, flags) =>
            {
                // The optical-switch flag comes only from the caller. The gesture flag is set when
                // the scan finds a device whose PartName is "Gesture3".
                flags.OpticalSwitch8_Enabled = opsw8;
                flags.Gesture3_Enabled = dev.PartName == "Gesture3";
                return new cTSL2771_FORM(dev, evm, 0, flags);
            }, tests);
        }

        static double Num(Form form, string label)
        {
            // Keeps only digits and dots, so "300Lux" reads as 300 and "2.85 ms" as 2.85. A minus
            // sign is dropped, and any digits inside words are kept too.
            return double.Parse(new string(Get<Control>(form, label).Text.Where(ch => char.IsDigit(ch) || ch == '.').ToArray()));
        }

        [Fact]
        public void PollFollowsTheBoardsLightAndDistance()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=200;distance=40"))
            {
                Show<TabPage>(form, "tabOutputFunctional");
                Tick(form);
                // Both values are taken at 200 lux and 40 mm, as baselines for the changes that
                // follow.
                double lux200 = Num(form, "nFcnLUX1"), prox40 = Num(form, "nFcnProxValue");
                Assert.True(lux200 > 0);
                MB2Board.Current.Lux = 20;
                MB2Board.Current.DistanceMm = 15;
                Tick(form);
                // Dividing the light by ten must divide the shown lux by ten, within ±10%.
                Assert.InRange(Num(form, "nFcnLUX1"), lux200 / 10 * 0.9, lux200 / 10 * 1.1);
                Assert.True(Num(form, "nFcnProxValue") > prox40);
                // The register tab shows the part's own data words.
                Show<TabPage>(form, "tabOutputRegister");
                Tick(form);
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                // CDATA is the little-endian word at 0x14 and 0x15, low byte first.
                Assert.Equal(part.Regs[0x14] + 256 * part.Regs[0x15], (int)Num(form, "nRegCDATA"));
                // The histogram tab shows the prox statistics of the same samples.
                Show<TabPage>(form, "tabOutputHisto");
                Tick(form);
                double avg = Get<cTSL2771_APP>(form, "mTSL2771_Sensor").m_Last_ProxStats.Avg;
                // The shown histogram value must be within one count of the app's last prox
                // average.
                Assert.InRange(Num(form, "nHistoProx"), avg - 1, avg + 1);
            }
        }

        [Fact]
        public void LuxEquationSolverFitsTheTwoReferencePoints()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=100"))
            {
                // The two reference points, (2000, 400) and (3000, 1500), are both at 100 lux.
                Show<TextBox>(form, "tF_Lux").Text = "100";
                Get<TextBox>(form, "tF_C0DATA").Text = "2000";
                Get<TextBox>(form, "tF_C1DATA").Text = "400";
                Get<TextBox>(form, "tI_Lux").Text = "100";
                Get<TextBox>(form, "tI_C0DATA").Text = "3000";
                Get<TextBox>(form, "tI_C1DATA").Text = "1500";
                Click(form, "bLuxEq_Calculate");
                Assert.Equal("Calculating Seg 1, Estimating Seg2", Get<Label>(form, "nCalcMsg").Text);
                // Both points lie on lux = (C0 - B*C1) / CPL with CPL = ATIME * AGAIN / DGF.
                Assert.Equal("0.909", Get<TextBox>(form, "tLuxEq_CoefB").Text);
                double cpl = Num(form, "nLuxEq_ATIMEms") * Num(form, "nLuxEq_AGAINx") / Num(form, "tLuxEq_DGF");
                // The CPL is rebuilt from the tab's own time, gain and DGF labels. Point 1 must
                // then come out at 100 lux to within one.
                Assert.InRange((2000 - 0.909 * 400) / cpl, 99, 101);
                Click(form, "bLuxEq_Set");
                Show<TabPage>(form, "tabOutputFunctional");
                Tick(form);
                // Once the equation is set, the next poll must fill in the custom lux label.
                Assert.NotEqual("", Get<Label>(form, "nFcnCustomLuxValue").Text);
            }
        }

        [Fact]
        public void LuxEquationPlotReachesTheShownPage()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=100"))
            {
                TabPage page = Show<TabPage>(form, "tabOutputLuxEqPlot");
                Tick(form);
                // The poll draws the plot a third of the page's width in; the first line that it
                // draws across the middle row must be on the screen where the tab control shows
                // the page.
                Bitmap plot = Get<Bitmap>(form, "m_OffScreenLuxEqPlotBM");
                int y = plot.Height / 2, x = 0;
                while (plot.GetPixel(x, y) == plot.GetPixel(0, y)) x++;
                using (Bitmap shown = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(shown))
                        g.CopyFromScreen(page.Parent.PointToScreen(page.Location + new Size(page.Width / 3 + x, y)), Point.Empty, shown.Size);
                    Assert.Equal(plot.GetPixel(x, y).ToArgb(), shown.GetPixel(0, 0).ToArgb());
                }
            }
        }

        [Fact]
        public void RegisterTabsWriteThePart()
        {
            using (cTSL2771_FORM form = Open("1=TMD2772@39;lux=100"))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                // Each register control writes its register as soon as its value changes. 0xDB
                // goes to ATIME at 0x01, and later shows as the second byte of the raw read.
                Show<NumericUpDown>(form, "nRegATIME").Value = 0xDB;
                Assert.Equal(0xDB, part.Regs[0x01]);
                Show<NumericUpDown>(form, "nRegAILTL").Value = 0x34;
                Assert.Equal(0x34, part.Regs[0x04]);
                Show<NumericUpDown>(form, "nRegPPULSE").Value = 16;
                Assert.Equal(16, part.Regs[0x0E]);
                Show<ComboBox>(form, "nRegPDRIVE_mA").SelectedIndex = 2;     // 25 mA
                // Register 0x0F is shared: drive in bits 6–7, diode choice in bits 4–5, prox gain
                // in bits 2–3, and ALS gain in bits 0–1. Each check masks only its own field.
                Assert.Equal(2, part.Regs[0x0F] >> 6);
                Assert.Equal("25 mA", Get<Label>(form, "tRegPDRIVE_mA").Text);
                Show<ComboBox>(form, "nRegPDIODE_X").Text = "CH0";
                Assert.Equal(1, (part.Regs[0x0F] >> 4) & 3);
                Show<ComboBox>(form, "nRegProxGainX").SelectedIndex = 3;     // 8 X
                Assert.Equal(3, (part.Regs[0x0F] >> 2) & 3);
                Show<NumericUpDown>(form, "nRegPILTL").Value = 0x55;
                Assert.Equal(0x55, part.Regs[0x08]);
                Show<NumericUpDown>(form, "nRegPPERS").Value = 3;
                // The persistence value 3 goes into the upper nibble of register 0x0C.
                Assert.Equal(3, part.Regs[0x0C] >> 4);
                Click(form, "bRegReadRaw");
                // The raw read starts with register 0 and then the 0xDB written to register 0x01
                // above.
                Assert.StartsWith(part.Regs[0].ToString("X2") + " DB ", Get<Label>(form, "tRegReadRaw").Text);
            }
        }

        [Fact]
        public void FunctionalTabSetsTimeGainPowerAndThresholds()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=100;distance=40"))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                Show<ComboBox>(form, "nFcnALSTime").Text = "100";
                // An ALS time of 100 is written to ATIME as 256 − 37 = 219.
                Assert.Equal(256 - 37, part.Regs[0x01]);
                Show<ComboBox>(form, "nFcnALSGain").Text = "16";
                // A gain of "16" sets the low two bits of 0x0F to 2.
                Assert.Equal(2, part.Regs[0x0F] & 3);
                Show<ComboBox>(form, "nFcnProxPower").SelectedIndex = 0;      // 12 mA, 1 pulse
                Assert.Equal(1, part.Regs[0x0E]);
                Assert.Equal(3, part.Regs[0x0F] >> 6);
                // At the lowest power setting there is one pulse and the drive bits are 3. The
                // shown prox time must lie between 2.7 and 3.0 ms.
                Assert.InRange(Num(form, "nFcnProxTime"), 2.7, 3.0);          // prox time plus one pulse, in ms
                Click(form, "bFcnPowerUp");
                // Power Up moves the selection one step, to index 1, and rewrites the drive bits
                // as 2.
                Assert.Equal(1, Get<ComboBox>(form, "nFcnProxPower").SelectedIndex);
                Assert.Equal(2, part.Regs[0x0F] >> 6);
                // Thresholds at +/- n stdev around the prox average.
                Tick(form, 40);
                Get<ComboBox>(form, "cbStdevSelect").SelectedIndex = 2;
                Click(form, "nFcnProxSet6Stdev");
                double avg = Num(form, "nFcnProxValue");
                // The detect threshold must sit at or above the shown average, and the release
                // threshold at or below it, each within 50 counts.
                Assert.InRange(Num(form, "lProxDetectThresh"), avg, avg + 50);
                Assert.InRange(Num(form, "lProxReleaseThresh"), avg - 50, avg);
            }
        }

        [Fact]
        public void LogSavesTheSamplesToCsv()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=150"))
            {
                Click(form, "bStartStopLog");
                Tick(form, 3);
                Click(form, "bStartStopLog");
                // The count shows the three polls taken while logging was on. The file holds a
                // header with "Lux" plus one line per sample, 4 in all.
                Assert.Equal("3", Get<Label>(form, "nLogCount").Text);
                string path = Path.Combine(dir, "log.csv");
                AnswerFileDialog(path);
                Click(form, "bLog");
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(4, lines.Length);
                Assert.Contains("Lux", lines[0]);
                Click(form, "bClearLog");
                Assert.Equal("0", Get<Label>(form, "nLogCount").Text);
            }
        }

        [Fact]
        public void LinearActuatorMovesTheTargetAndTheDistanceTestStarts()
        {
            // The tests flag enables the carriage, which drives the board's distance.
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=0;distance=160", tests: true))
            {
                Carriage carriage = Carriage.Current;
                Show<TabPage>(form, "tabOutputFunctional");
                Tick(form);
                double far = Num(form, "nFcnProxValue");
                Click(form, "bManualStep");                                // homes the carriage
                Click(form, "bManualStep");
                Assert.Equal(2, carriage.Steps);
                // After two clicks the carriage has counted 2 steps and the target is at 5 mm. The
                // prox must then read higher than at the starting 160 mm.
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                Tick(form);
                Assert.True(Num(form, "nFcnProxValue") > far);
                form.ZeroFlag = true;                                       // already homed above
                Click(form, "bLAAutoTest");
                // With ZeroFlag already set, the auto test begins without homing again and shows 0
                // mm.
                Assert.Equal("0mm", Get<TextBox>(form, "txtProx_Test").Text);
                Click(form, "bLAStop");
                Assert.Equal(".....", Get<Label>(form, "nRunning").Text);
                Tick(form, 40);
                // After Stop, 40 more polls must not move the carriage past its 2 steps.
                Assert.Equal(2, carriage.Steps);
            }
        }

        [Fact]
        public void OffsetCalibrationSearchesThePartsOffset()
        {
            using (cTSL2771_FORM form = Open("1=TMD2772@39;lux=0;distance=30", tests: true))
            {
                EmulatedSensor part = MB2Board.Current.GetSensor(1, 0x39);
                Show<ComboBox>(form, "cbProxOffsetCalSamples").Text = "16";
                Click(form, "b8P_OffsetCal");
                // Right after the click, the low seven bits of the offset register at 0x1E start
                // at 0x3F.
                Assert.Equal(0x3F, part.Regs[0x1E] & 0x7F);
                // 7 × 16 = 112 polls, with 16 samples chosen above.
                Tick(form, 7 * 16);
                // Once the search ends, the label shows register 0x1E in lowercase hex with "0x".
                // The value must have moved away from its starting 0x3F.
                Assert.Equal("0x" + part.Regs[0x1E].ToString("x"), Get<Label>(form, "nOffsetCal").Text);
                Assert.NotEqual(0x3F, part.Regs[0x1E] & 0x7F);
            }
        }

        [Fact]
        public void OpticalSwitchDemoReadsEveryMuxChannel()
        {
            using (cTSL2771_FORM form = Open("evm=OpticalSwitch8;distance=30", opsw8: true))
            {
                // Three polls are enough for each of the eight channels, nProx0 to nProx7, to show
                // a count above zero.
                Tick(form, 3);
                for (int i = 0; i < 8; i++)
                    Assert.True(Num(form, "nProx" + i) > 0);
            }
        }

        [Fact]
        public void GestureDemoShowsTheSwipesOfThePassingHand()
        {
            // The hand passes east: over the demo's bottom-left sensor, then its bottom-right one.
            using (cTSL2771_FORM form = Open("evm=Gesture3;gesture=E;distance=40"))
            {
                Click(form, "bClearText");                                     // the text lists gesture events
                RichTextBox events = Get<RichTextBox>(form, "nGesText");
                // Polls run until "LR Event" appears or 8 seconds of wall time pass. The deadline
                // lets a failing test end instead of hanging.
                for (DateTime end = DateTime.Now.AddSeconds(8); DateTime.Now < end && !events.Text.Contains("LR Event");)
                    Tick(form);
                Assert.Contains("LR Event", events.Text);
            }
        }

        [Fact]
        public void StartupQuestionsRenameTheModuleInItsEeprom()
        {
            // The answers are queued before Open, because the questions appear as modal boxes
            // while the form is being built.
            AnswerMessageBoxes("Yes", "Yes");                                  // a module? a wide-angle one?
            using (cTSL2771_FORM form = Open("1=TSL2772@39"))
            {
                var eeprom = MB2Board.Current.EepromList[1];
                Assert.Equal(2, eeprom.Count);                                 // ID, then the part name
                Assert.StartsWith("TMD2772", eeprom[1]);
                Assert.Contains("WAx", eeprom[1]);
                // The part-name label begins with the new EEPROM name, then " ID", then the ID
                // entry stored first.
                Assert.StartsWith(eeprom[1] + " ID" + eeprom[0], Get<Label>(form, "nPartName").Text);
            }
        }

        [Fact]
        public void LuxEquationNearSaturationUsesTheChannelRatio()
        {
            // A bright light takes CH0 above 75% of its full scale, where the lux equation tab
            // works from the stored CH1/CH0 ratio and CH1.
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=8000"))
            {
                Show<TabPage>(form, "tabOutputLuxEqPlot");
                Tick(form, 2);
                // At 8000 lux, CH0 goes past 75% of full scale, and the tab reports it with this
                // exact text.
                Assert.Equal("CH0 >75% Saturated - Extended Lux CH1 Only", Get<Label>(form, "nLuxEqSaturation").Text);
                double ratio = Num(form, "nLuxEq_C1DATA") / Num(form, "nLuxEq_C0DATA");
                // The shown ratio must match C1DATA / C0DATA from the same labels to within 0.01.
                Assert.InRange(Num(form, "nLuxEq_Ratio"), ratio - 0.01, ratio + 0.01);
                double lux1 = Num(form, "nLuxEq_CalcLux1");
                // In this mode the final lux must equal the CH1-only result to within 2%.
                Assert.InRange(Num(form, "nLuxEq_CalcLux"), lux1 * 0.98, lux1 * 1.02);
            }
        }

        [Fact]
        public void PlotTabRedrawsTheLoggedLuxAsTheLivePlotDoes()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=100"))
            {
                Click(form, "bStartStopLog");
                Tick(form, 3);
                // Opening the plot tab redraws the logged samples; the next poll draws a live one.
                Show<TabPage>(form, "tabOutputPlot");
                Tick(form);
                // The wave index is a private field, so it is read by reflection to pick the lux
                // trace out of the scope's polylines.
                int wave = (int)form.GetType().GetField("m_Plot_Lux_Wave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Point[] lux = ((cDraw_Scope.PolyPoint[])Get<Array>(Get<cDraw_Scope>(form, "m_Scope"), "m_Poly"))[wave].pt;
                // The light stays at 100 lux. The redrawn and live points must therefore sit at
                // the same height, within one pixel.
                Assert.InRange(lux[0].Y, lux[3].Y - 1, lux[3].Y + 1);              // sample 0 redrawn, sample 2 live
            }
        }

        /// <summary>Answers the next message boxes in turn, as a user clicking the named buttons.</summary>
        static void AnswerMessageBoxes(params string[] answers)
        {
            // next counts how many answers have been used. It is shared across ticks, so each tick
            // clicks at most one button.
            int next = 0;
            // This is a Windows Forms timer. It ticks on the UI thread's message loop, which a
            // modal box keeps running while it waits.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                // ToList takes a copy before clicking, because a click closes the box and changes
                // Application.OpenForms. The '&' mnemonic markers are removed so that the text
                // matches answers such as "Yes".
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    foreach (Button b in f.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == answers[next]).ToList())
                    {
                        b.PerformClick();
                        // The timer stops after the last answer is used. The return ends the tick
                        // after a single click.
                        if (++next == answers.Length) t.Stop();
                        return;
                    }
            };
            t.Start();
        }

        [Fact]
        public void GestureDemoReportsAHeldSensorOncePerHalfSecond()
        {
            // A hand held still over the board presses every sensor of the demo.
            using (cTSL2771_FORM form = Open("evm=Gesture3;distance=40"))
            {
                RichTextBox events = Get<RichTextBox>(form, "nGesText");       // the text lists button events
                // Polls run for 1.8 seconds of wall time. A report once per half second then gives
                // one to three "0Held" lines after the first "0Pushed".
                for (DateTime end = DateTime.Now.AddSeconds(1.8); DateTime.Now < end;)
                    Tick(form);
                Assert.Contains("0Pushed", events.Text);
                Assert.InRange(events.Text.Split('\n').Count(l => l.StartsWith("0Held")), 1, 3);
            }
        }

        [Fact]
        public void CheckingOnePrefilterUnchecksTheOther()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;distance=40"))
            {
                Show<CheckBox>(form, "cbProxPrefilterFIR").Checked = true;
                CheckBox iir = Get<CheckBox>(form, "cbProxPrefilterIIR");
                // Checking IIR while FIR is checked must clear FIR and set the app's IIR flag.
                iir.Checked = true;
                Assert.True(iir.Checked);
                Assert.False(Get<CheckBox>(form, "cbProxPrefilterFIR").Checked);
                Assert.True(Get<cTSL2771_APP>(form, "mTSL2771_Sensor").m_Prox_PrefilterIIR);
            }
        }

        [Fact]
        public void DistanceTestStartsEachNewDistanceWithDiode0()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=0;distance=100", tests: true))
            {
                Carriage carriage = Carriage.Current;
                // Using a single sample per step keeps the power sweep short enough for the
                // 200-poll limit below.
                Select(form, "cbTestProxSamples", "1");
                Click(form, "bDistTest");                                      // homes the carriage first
                // At 0 mm the power sweep runs with diode 0, then diode 2; then the carriage moves.
                for (int i = 0; i < 200 && carriage.Steps < 2; i++)
                    Tick(form);
                Assert.Equal(5, MB2Board.Current.DistanceMm);
                // At the new 5 mm distance, the diode bits 4–5 of 0x0F must be back at diode 0.
                Assert.Equal(0, (MB2Board.Current.GetSensor(1, 0x39).Regs[0x0F] >> 4) & 3);
            }
        }

        [Fact]
        public void PlotTabRedrawsTheNewestLoggedSampleInItsColumn()
        {
            using (cTSL2771_FORM form = Open("1=TMD2771@39;lux=20"))
            {
                // The plot width in columns is a private field, read by reflection.
                int width = (int)form.GetType().GetField("m_Plot_Width", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Click(form, "bStartStopLog");
                Tick(form);                                                     // sample 0 at 20 lx
                MB2Board.Current.Lux = 100;
                // In total, width + 1 samples are logged: sample 0 at 20 lux, then samples 1 to
                // width at 100 lux.
                Tick(form, width);                                              // samples 1..width at 100 lx
                Click(form, "bStartStopLog");
                // One sample more than the plot has columns: the newest, sample width, goes to column 0.
                Show<TabPage>(form, "tabOutputPlot");
                int wave = (int)form.GetType().GetField("m_Plot_Lux_Wave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Point[] lux = ((cDraw_Scope.PolyPoint[])Get<Array>(Get<cDraw_Scope>(form, "m_Scope"), "m_Poly"))[wave].pt;
                // Sample width lands in column width mod width = 0. Column 0 then shows the
                // 100-lux level, like column width − 1, and not the first sample's 20 lux.
                Assert.Equal(lux[width - 1].Y, lux[0].Y);
            }
        }

    }
}
