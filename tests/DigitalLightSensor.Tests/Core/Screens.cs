using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using Stubs.Board;

namespace DigitalLightSensor.Tests
{
    /// <summary>Opens a sensor screen on the emulated board the way the main window does: scan, pick
    /// the part, hand its sensor ID and the EVM session to the form; then drives it as a user would.</summary>
    static class Screens
    {
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XChangeProperty(IntPtr display, IntPtr w, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int n);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);

        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Open<T>(string setting, Func<sSensor_ID, sEVM_ID, Demo_sFlags, T> make, bool tests = false, bool debug = false) where T : Form
        {
            MB2Board.Configure(setting);
            cDLS_Device_Mgr_App mgr = new cDLS_Device_Mgr_App();
            Xunit.Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            mgr.Find_HID_Devices();
            Demo_sFlags flags = new Demo_sFlags();
            flags.Test_Tabs_Enabled = tests;
            flags.Debug_Msg_Enabled = debug;
            T form = make(mgr.Devices[0], mgr.MB2_API.MB2_HID.EVM_ID, flags);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Makes the form the active window, as the user's click on it does (the tests run
        /// with no window manager to do it).</summary>
        public static void Activate(Form form)
        {
            // Mono reads the active window from the root window's _NET_ACTIVE_WINDOW, which a window
            // manager would set.
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            IntPtr display = (IntPtr)x11.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            IntPtr window = form.Handle;
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XFlush(display);
            Application.DoEvents();
        }

        /// <summary>Runs the form's poll timer handler (or another handler of it) n times, as its
        /// ticks would.</summary>
        public static void Tick(Form form, int n = 1, string handler = "timer1_Tick")
        {
            MethodInfo tick = form.GetType().GetMethod(handler, Any);
            for (int i = 0; i < n; i++)
            {
                tick.Invoke(form, new object[] { form, EventArgs.Empty });
                Application.DoEvents();
            }
        }

        public static TC Get<TC>(object o, string name) where TC : class
        {
            return o.GetType().GetField(name, Any).GetValue(o) as TC;
        }

        /// <summary>Brings the control's tab pages to the front, as a user would before using it.</summary>
        public static TC Show<TC>(Form form, string name) where TC : Control
        {
            TC c = Get<TC>(form, name);
            for (Control p = c; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            Application.DoEvents();
            return c;
        }

        public static void Click(Form form, string button)
        {
            Show<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Picks an entry of a combo box by its text, as a user would.</summary>
        public static void Select(Form form, string combo, string item)
        {
            ComboBox cb = Show<ComboBox>(form, combo);
            cb.SelectedIndex = cb.Items.IndexOf(item);
            Application.DoEvents();
        }

        /// <summary>Starts the CL-200 lux meter stand-in behind the link (stubs/Serial) reading lux.</summary>
        public static Process StartMeter(string link, int lux, [CallerFilePath] string self = "")
        {
            string script = Path.Combine(Path.GetDirectoryName(self), "..", "..", "..", "stubs", "Serial", "start-instrument.sh");
            var psi = new ProcessStartInfo("sh", script + " " + link + " cl200") { UseShellExecute = false };
            psi.EnvironmentVariables["LUX"] = lux.ToString();
            Process p = Process.Start(psi);
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            return p;
        }

        /// <summary>Answers the next file dialog with path, as a user typing the name and pressing OK.</summary>
        public static void AnswerFileDialog(string path)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    foreach (FieldInfo fi in f.GetType().GetFields(Any))
                    {
                        FileDialog d = fi.GetValue(f) as FileDialog;
                        if (d == null) continue;
                        t.Stop();
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(d)).PerformClick();
                        return;
                    }
            };
            t.Start();
        }
    }
}
