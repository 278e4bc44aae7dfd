using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using Stubs.Board;
using Xunit;
using static DigitalLightSensor.Tests.Screens;
using Timer = System.Windows.Forms.Timer;

namespace DigitalLightSensor.Tests
{
    /// <summary>
    /// The two-port screens as the main window opens them, with their APPs on
    /// the emulated board (the same part on ports 1 and 2). The colour screen also opens the AC
    /// supply on COM14 and the T-10 lux meter on COM15 in the working directory: the serial
    /// stand-ins (stubs/Serial, run with ptyshim.so in LD_PRELOAD as README says), the meter
    /// seeing the lamp on that supply.
    /// </summary>
    [Collection("Board")]
    public class TwoPortScreenTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly string dir = Path.Combine(Path.GetTempPath(), "twoport-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Environment.CurrentDirectory;
        readonly List<Process> instruments = new List<Process>();
        cDLS_Device_Mgr_FORM main;

        public TwoPortScreenTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) f.Dispose();
            if (main != null) main.Dispose();
            foreach (Process p in instruments) { p.Kill(); p.WaitForExit(); }
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        static string Script([CallerFilePath] string self = "")
        {
            return Path.Combine(Path.GetDirectoryName(self), "..", "..", "..", "stubs", "Serial", "start-instrument.sh");
        }

        /// <summary>Starts the supply and the lamp's lux meter behind COM14 and COM15 (LUX lx at 100 V).</summary>
        void StartLamp(int lux)
        {
            foreach (string[] i in new[] { new[] { "COM14", "pcr-la" }, new[] { "COM15", "t10" } })
            {
                var psi = new ProcessStartInfo("sh", Script() + " " + Path.Combine(dir, i[0]) + " " + i[1]) { UseShellExecute = false };
                psi.EnvironmentVariables["PS_STATE"] = Path.Combine(dir, "PCR-LA.state");
                psi.EnvironmentVariables["LUX"] = lux.ToString();
                instruments.Add(Process.Start(psi));
                for (int n = 0; n < 100 && !File.Exists(Path.Combine(dir, i[0])); n++) Thread.Sleep(50);
            }
        }

        /// <summary>Scans the board in the main window and opens the screen for the chosen part there,
        /// as the window's Tools menu does.</summary>
        T Open<T>(string setting, Func<sSensor_ID, sEVM_ID, T> make) where T : Form
        {
            StartMain(setting);
            sSensor_ID dev = main.Mgr.Devices[main.cbDevices.SelectedIndex];
            T form = make(dev, main.Mgr.MB2_API.MB2_HID.EVM_ID);
            main.GetType().GetMethod("Open_Child", Any).Invoke(main, new object[] { form });
            Get<Timer>(form, "timer1").Enabled = false;
            Application.DoEvents();
            return form;
        }

        /// <summary>Starts the main window on the board that the setting describes, its first part chosen.</summary>
        void StartMain(string setting)
        {
            MB2Board.Configure(setting);
            main = new cDLS_Device_Mgr_FORM();
            main.cPELNEZA_Device_Mgr_Startup();
            main.Show();
        }

        static string Text(Form form, string label) { return Get<Control>(form, label).Text; }

        /// <summary>One poll, as a tick of the screen's timer (kept stopped, so the test sets the pace).</summary>
        static void Tick(Form form, int n = 1)
        {
            for (int i = 0; i < n; i++)
            {
                form.GetType().GetMethod("timer1_Tick", Any).Invoke(form, new object[] { form, EventArgs.Empty });
                Get<Timer>(form, "timer1").Enabled = false;
                Application.DoEvents();
            }
        }

        static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs call and answers each dialog it opens, in turn: a DialogResult closes a message
        /// box with that button, a string is the file name typed into a save dialog. Returns the
        /// message boxes' texts.</summary>
        static List<string> Answer(Action call, params object[] answers)
        {
            var texts = new List<string>();
            var left = new Queue<object>(answers);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FileDialog d = f.GetType().GetFields(Any).Select(fi => fi.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    if (d != null && left.Count > 0 && left.Peek() is string)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = (string)left.Dequeue();
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(d)).PerformClick();
                        return;
                    }
                    if (text != null && left.Count > 0 && left.Peek() is DialogResult)
                    {
                        texts.Add((string)text.GetValue(f));
                        f.DialogResult = (DialogResult)left.Dequeue();
                        return;
                    }
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Dispose(); }
            Assert.Empty(left);
            return texts;
        }

        static EmulatedSensor Part(int port) { return MB2Board.Current.GetSensor(port, 0x39); }

        /// <summary>An empty socket: every register reads 0xFF, as an absent part does.</summary>
        static EmulatedSensor Socket() { return new EmulatedSensor { Regs = Enumerable.Repeat((byte)0xFF, 256).ToArray() }; }

        [Fact]
        public void Lux_ReadsBothPortsAndCopiesRegisters()
        {
            cTwoPortLux_FORM form = Open("1=TSL2771@39;2=TSL2771@39;lux=200", (d, e) => new cTwoPortLux_FORM(d, e, 0, new Demo_sFlags()));
            Tick(form);
            int c0 = int.Parse(Text(form, "nFcnCh0Value1"));
            Assert.True(c0 > 0);
            Assert.Equal(c0.ToString(), Text(form, "nFcnCh0Value2"));
            MB2Board.Current.Lux = 100;
            Tick(form);
            Assert.Equal((c0 / 2).ToString(), Text(form, "nFcnCh0Value1"));
            Assert.Equal((c0 / 2).ToString(), Text(form, "nFcnCh0Value2"));

            // A setting made on one port only is copied to the other, each way.
            Part(1).Regs[0x01] = 0xDB;
            Click(form, "bSyncPort1_2");
            Assert.Equal(0xDB, Part(2).Regs[0x01]);
            Part(2).Regs[0x0F] = 0x02;
            Click(form, "bSyncPort2_1");
            Assert.Equal(0x02, Part(1).Regs[0x0F]);
        }

        [Fact]
        public void Lux_IsNotOpenedForAPartOutsideTheTSL2771Family()
        {
            StartMain("1=TCS3772@39;2=TCS3772@39;lux=200");
            MethodInfo item = main.GetType().GetMethod("miTwoPortLux_Click", Any);
            Assert.Equal(new[] { "No screen for " + main.Mgr.Devices[0].PartName },
                Answer(() => item.Invoke(main, new object[] { main, EventArgs.Empty }), DialogResult.OK));
            Assert.Empty(Application.OpenForms.OfType<cTwoPortLux_FORM>());
        }

        [Fact]
        public void Lux_LogsSamplesUpToTheCountThenSaves()
        {
            cTwoPortLux_FORM form = Open("1=TSL2771@39;2=TSL2771@39;lux=200", (d, e) => new cTwoPortLux_FORM(d, e, 0, new Demo_sFlags()));
            // The sample count, typed into its box.
            ComboBox count = Get<ComboBox>(form, "cbLogSamples");
            count.Text = "2";
            form.GetType().GetMethod("cbLogSamples_TextUpdate", Any).Invoke(form, new object[] { count, EventArgs.Empty });
            for (int i = 1; i <= 2; i++)
            {
                Click(form, "bLogLED");
                Tick(form, 5);
                Assert.Equal(i.ToString(), Text(form, "nLogCount"));
            }
            // The sample after the last one saves the log and starts a new one.
            string file = Path.Combine(dir, "log.csv");
            Click(form, "bLogLED");
            Answer(() => Tick(form, 5), file);
            Assert.Equal("0", Text(form, "nLogCount"));
            string[] rows = File.ReadAllLines(file);
            Assert.Equal(3, rows.Length);
            Assert.All(rows, r => Assert.StartsWith("\"DUT(B)-->\",", r));
            Assert.All(rows.Skip(1), r => Assert.Contains("LED_TwoPortLux", r));
        }

        [Fact]
        public void Lux_LightTestLogsTheNewDutOnceItMatchesTheRef()
        {
            cTwoPortLux_FORM form = Open("1=TSL2771@39;2=TSL2771@39;lux=200", (d, e) => new cTwoPortLux_FORM(d, e, 0, new Demo_sFlags()));
            MB2Board.Current.AddSensor(2, 0x39, Socket());
            Assert.Equal(new[] { "Close the door with Ref device only before pressing OK" },
                Answer(() => Click(form, "bStartTest"), DialogResult.OK));
            Assert.Equal("REF", Get<GroupBox>(form, "gbALS_A").Text);

            // The reference's base is taken with the door shut; that sample is logged.
            Tick(form, 12);
            Assert.Equal("Open Door, Remove DUT", Text(form, "labAutoState"));
            Assert.Equal("1", Text(form, "nLogCount"));

            MB2Board.Current.Lux = 50;                 // door open
            Tick(form, 2);
            Assert.Equal("Replace DUT", Text(form, "labAutoState"));
            MB2Board.Current.AddSensor(2, 0x39, MB2Board.PartTable["TSL2771"]());
            Tick(form, 2);                              // the new DUT gets the reference's registers
            Assert.Equal(Part(1).Regs.Take(16), Part(2).Regs.Take(16));
            Assert.Equal("Close_Door", Text(form, "labAutoState"));

            MB2Board.Current.Lux = 200;                 // door shut: the DUT is logged once the REF is back at its base
            for (int i = 0; i < 30 && Text(form, "nLogCount") != "2"; i++) Tick(form);
            Assert.Equal("2", Text(form, "nLogCount"));
            Assert.Equal("Open Door, Remove DUT", Text(form, "labAutoState"));
            Assert.Equal(Text(form, "nFcnCh0Value1"), Text(form, "nFcnCh0Value2"));

            string file = Path.Combine(dir, "light.csv");
            Answer(() => Click(form, "bStartTest"), file);
            Assert.Equal("Test Stopped", Text(form, "labAutoState"));
            Assert.Equal(3, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void Lux_LightTestWithTheRefOnPort1_SavesPort1AsTheRef()
        {
            cTwoPortLux_FORM form = Open("1=TSL2771@39;2=TSL2771@39;lux=200", (d, e) => new cTwoPortLux_FORM(d, e, 0, new Demo_sFlags()));
            MB2Board.Current.AddSensor(2, 0x39, Socket());
            Answer(() => Click(form, "bStartTest"), DialogResult.OK);
            Tick(form, 12);
            Assert.Equal("1", Text(form, "nLogCount"));

            string file = Path.Combine(dir, "light.csv");
            Answer(() => Click(form, "bStartTest"), file);
            Assert.All(File.ReadAllLines(file), r => Assert.StartsWith("\"REF(A)-->\",", r));
        }

        [Fact]
        public void Color_ReadsBothPortsTheMeterSetsTheGainAndTheWindowIsToldOfTheClose()
        {
            StartLamp(1000);
            cTwoPortLuxColor_FORM form = Open("1=TMD3782@39;2=TMD3782@39;lux=150", (d, e) => new cTwoPortLuxColor_FORM(d, e, 0, new Demo_sFlags()));
            Assert.Equal("TMD3782, TMD3782", form.Text);
            cPowerSupply ps = Get<cPowerSupply>(form, "mPS");
            ps.Set_ACVoltage(60);                       // lamp at 60 V: 176.1 lx on the meter
            ps.Set_Output(1);
            Tick(form, 2);
            Assert.Equal(2, Part(1).Regs[0x0F] & 0x03);  // 16x at up to 200 lx
            Assert.Equal(2, Part(2).Regs[0x0F] & 0x03);
            Assert.EndsWith("Measured Lux = 176.1", Text(form, "nRefBase"));
            foreach (string c in new[] { "Clear", "Red", "Green", "Blue" })
            {
                Assert.True(int.Parse(Text(form, "nFcn" + c + "Value1")) > 0, c);
                Assert.Equal(Text(form, "nFcn" + c + "Value1"), Text(form, "nFcn" + c + "Value2"));
            }
            ps.Set_ACVoltage(80);                       // 468 lx: 4x
            Tick(form, 2);
            Assert.Equal(1, Part(1).Regs[0x0F] & 0x03);
            Assert.Equal(1, Part(2).Regs[0x0F] & 0x03);

            form.Close();
            Assert.Empty(Get<List<Form>>(main, "mChildren"));
        }

        [Fact]
        public void Color_LuxTestStepsTheLampToEachLevelAndExportsTwoFiles()
        {
            StartLamp(2000);                            // 100 lx at about 41.4 V
            File.WriteAllText(Path.Combine(dir, "TwoPortLuxColorVoltage.xml"), "<ps>" + string.Concat(
                new[] { 0, 10, 50, 100, 300, 500, 1000, 3000, 5000 }.Select(l => string.Format(
                    "<mask{0}>{1}</mask{0}><led{0}>41.0</led{0}><inc{0}>41.8</inc{0}>", l, l == 100 ? 1 : 0))) + "</ps>");
            cTwoPortLuxColor_FORM form = Open("1=TMD3782@39;2=TMD3782@39;lux=100", (d, e) => new cTwoPortLuxColor_FORM(d, e, 0, new Demo_sFlags()));
            Click(form, "bLuxTest");
            cTwoPortLuxColorTest_FORM levels = Application.OpenForms.OfType<cTwoPortLuxColorTest_FORM>().Single();
            foreach (CheckBox c in levels.GetType().GetFields(Any).Select(f => f.GetValue(levels)).OfType<CheckBox>())
                c.Checked = c.Name == "chLux100";
            Click(levels, "bStart");

            Button again = Get<Button>(form, "bLuxTest");
            List<string> told = Answer(() => { for (int i = 0; i < 80 && !again.Enabled; i++) Tick(form); },
                DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.Cancel);
            Assert.Equal(new[] { "Insert new DUT\n\nSwitch Incancescent Light OFF\n\nSwitch LED ON", "INSERT 2Hole Slit",
                "Switch LED OFF\n\nSwitch Incancescent Light ON", "REMOVE 2Hole Slit",
                "Insert new DUT\n\nSwitch Incancescent Light OFF\n\nSwitch LED ON" }, told);
            Assert.Equal("2", Text(form, "nLogCount"));
            Assert.Contains("out=0", File.ReadAllText(Path.Combine(dir, "PCR-LA.state")));

            // One sample per light and level, side by side: the DUT (port 1) and REF (port 2) files.
            string dut = Path.Combine(dir, "dut.csv"), reference = Path.Combine(dir, "ref.csv");
            Answer(() => Click(form, "bLog"), dut, reference);
            foreach (string file in new[] { dut, reference })
            {
                string[] rows = File.ReadAllLines(file);
                Assert.Equal(4, rows.Length);
                Assert.Equal("\"\",\"Lux\",\"100 Lux\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"100 Lux\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"", rows[1]);
                string[] cells = rows[3].Split(',');
                Assert.Equal(18, cells.Length);
                Assert.InRange(double.Parse(cells[7]), 99, 101);    // the meter's lux, LED pass
                Assert.InRange(double.Parse(cells[8]), 95, 105);    // the part's lux
                Assert.InRange(double.Parse(cells[15]), 99, 101);   // incandescent pass
                Assert.InRange(double.Parse(cells[16]), 95, 105);
            }
        }
    }
}
