using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>
    /// The serial instruments through the program's own classes, each talking to its stand-in
    /// (stubs/Serial) behind a pseudo-terminal link. Mono opens the links only with
    /// stubs/Serial/ptyshim.so in LD_PRELOAD (README).
    /// </summary>
    [Collection("Board")]   // the tests that make forms run one at a time
    public class SerialInstrumentTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps links from different tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "serial-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> instruments = new List<Process>();

        public SerialInstrumentTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            foreach (Process p in instruments) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time. The script is therefore
        /// found relative to the source tree, not to the build output.
        /// </summary>
        static string Script([CallerFilePath] string self = "")
        {
            return Path.Combine(Path.GetDirectoryName(self), "..", "..", "..", "stubs", "Serial", "start-instrument.sh");
        }

        /// <summary>Starts one stand-in behind the link dir/port, as README does; returns the link.</summary>
        string Start(string port, string instrument, params string[] settings)
        {
            string link = Path.Combine(dir, port);
            var psi = new ProcessStartInfo("sh", Script() + " " + link + " " + instrument) { UseShellExecute = false };
            // Settings are name/value pairs set as environment variables of the script. An odd
            // count throws on settings[i + 1].
            for (int i = 0; i < settings.Length; i += 2) psi.EnvironmentVariables[settings[i]] = settings[i + 1];
            instruments.Add(Process.Start(psi));
            // Waits at most 100 × 50 ms = 5 s for the link to appear. The link is returned even if
            // it never shows, and the later open then fails.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            return link;
        }

        /// <summary>Runs a call on this thread and closes each message box it shows; returns their texts.</summary>
        static List<string> Boxes(Action call)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on this thread's message loop. It therefore fires only while
            // a modal box shown by call is pumping messages.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && !f.InvokeRequired)
                    {
                        // Takes the text from a private msgbox_text field when the form type has
                        // one. Otherwise it falls back to the caption.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                        f.Close();
                        break;
                    }
            };
            timer.Start();
            // The timer is disposed even when call throws, so it cannot close dialogs of later
            // tests.
            try { call(); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void LuxMeter_CL200_ReadsTheLuxAndColourTemperature()
        {
            string port = Start("COM16", "cl200", "LUX", "250", "LUX_CCT", "3200");
            var meter = new cLux_Meter();
            meter.ComPortName = port;
            double lux = 0;
            Assert.Empty(Boxes(() => lux = meter.Get_Lux()));
            Assert.Equal(250.0, lux, 3);

            // Afterwards X holds the lux and Y the colour temperature, as the asserts show.
            meter.Get_CL200_LuxCT_Data();
            Assert.Equal(250.0, meter.X, 3);
            Assert.Equal(3200.0, meter.Y, 3);
            meter.Stop();
        }

        [Fact]
        public void LuxMeter_T10_FollowsTheLampVoltageSetOnTheSupply()
        {
            // The two-port screen: supply on COM14 drives the lamp, T-10 on COM15 reads it.
            string state = Path.Combine(dir, "PCR-LA.state");
            var ps = new cPowerSupply(SupportedPowerSupply.PCR_LA);
            ps.Connect(Start("COM14", "pcr-la", "PS_STATE", state));
            Assert.True(ps.Open(), ps.ErrorMessage);
            ps.Set_Output(0);
            ps.Set_Range(200);
            ps.Set_ACVoltage(120);
            ps.Set_Output(1);

            var meter = new cLux_Meter(Lux_Meter_Type.T10);
            meter.ComPortName = Start("COM15", "t10", "LUX", "1000", "PS_STATE", state);
            double lux = 0;
            Assert.Empty(Boxes(() => lux = meter.Get_Lux()));
            // 120 V is 1.2 times 100 V, so the expected value is 1000 × 1.2^3.4 ≈ 1859 lx,
            // compared to whole lux.
            Assert.Equal(1000 * Math.Pow(1.2, 3.4), lux, 0);    // lamp law, 1000 lx at 100 V
            meter.Stop();
            ps.Close();
        }

        [Fact]
        public void LuxMeter_ThatDoesNotAnswer_ReadsMinusOne()
        {
            var meter = new cLux_Meter(Lux_Meter_Type.T10);
            meter.ComPortName = Start("COM15", "t10", "LUX_POWER", "off");
            double lux = 0;
            List<string> shown = Boxes(() => lux = meter.Get_Lux());
            // Get_Lux returns −1 and shows exactly one box with that text.
            Assert.Equal(-1.0, lux);
            Assert.Equal(new[] { "Bytes != Length\nIs Lux Meter powered on?" }, shown);
            meter.Stop();
        }

        [Fact]
        public void PowerSupply_WithoutItsPort_DoesNotOpen()
        {
            var ps = new cPowerSupply(SupportedPowerSupply.PCR_LA);
            // Nothing was started at this path, so no port exists there.
            ps.Connect(Path.Combine(dir, "COM14"));
            Assert.False(ps.Open());
            // A failed Open leaves a non-empty ErrorMessage.
            Assert.NotEqual("", ps.ErrorMessage);
        }

        [Fact]
        public void PowerSupply_OnAMachineWithADecimalComma_SetsTheVoltage()
        {
            string state = Path.Combine(dir, "PCR-LA.state");
            var ps = new cPowerSupply(SupportedPowerSupply.PCR_LA);
            ps.Connect(Start("COM14", "pcr-la", "PS_STATE", state));
            // The thread's culture is saved and restored in finally, so later code on this thread
            // keeps the old culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 120.0 formats as "120,0". The check below needs the supply still to
            // receive "vset=120.0".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(ps.Open(), ps.ErrorMessage);
                ps.Set_ACVoltage(120);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            Func<string> set = () => File.Exists(state) ? File.ReadAllText(state) : "";
            for (int i = 0; i < 40 && !set().Contains("vset=120.0"); i++) Thread.Sleep(50);
            Assert.Contains("vset=120.0", set());
            ps.Close();
        }

        /// <summary>Opens the line as the gesture tester's Connect button does.</summary>
        static SerialPort OpenLine(string port)
        {
            var line = new SerialPort(port);
            // The line settings are applied after Open, in the same order as the gesture tester.
            line.Open();
            line.BaudRate = 9600;
            line.DataBits = 8;
            line.StopBits = StopBits.One;
            line.Parity = Parity.None;
            line.ReadTimeout = 2000;    // the program waits for ever; a test must not
            return line;
        }

        [Fact]
        public void SCX11_ConnectsMovesTheArmAndHomesTheStage()
        {
            using (SerialPort line = OpenLine(Start("COMGT", "scx11")))
            {
                // Three controllers share one line and are told apart by the address characters
                // '1', '2' and '3'.
                var arm = new cSCX11(line, '1');
                var vertical = new cSCX11(line, '2');
                var table = new cSCX11(line, '3');
                // && stops at the first failure, so the later controllers are then left
                // uninitialized.
                Assert.True(arm.Initialize() && vertical.Initialize() && table.Initialize());
                Assert.Equal("REV", arm.UserUnits);
                Assert.Equal(10.0, vertical.HomeOffset);

                arm.RunningVelocity = 2.0;
                // At velocity 2.0 the move takes time, so IsMoving is still true right after the
                // command.
                arm.MoveAbsolute(0.375);
                Assert.True(arm.IsMoving());
                while (arm.IsMoving()) Thread.Sleep(50);
                Assert.Equal(0.375, arm.CurrentPosition);

                vertical.MoveAbsolute(5);
                while (vertical.IsMoving()) Thread.Sleep(50);
                vertical.FindHome();
                // HomeStatus reads 0 while homing is in progress. The loop waits for a non-zero
                // value, after which the position is 0.
                Assert.Equal(0, vertical.HomeStatus());
                while (vertical.HomeStatus() == 0) Thread.Sleep(50);
                Assert.Equal(0.0, vertical.CurrentPosition);
            }
        }

        [Fact]
        public void SCX11_ControllerThatDoesNotAnswer_FailsToInitialize()
        {
            using (SerialPort line = OpenLine(Start("COMGT", "scx11 12")))
            {
                Assert.Throws<TimeoutException>(() => new cSCX11(line, '3').Initialize());
            }
        }
    }
}
