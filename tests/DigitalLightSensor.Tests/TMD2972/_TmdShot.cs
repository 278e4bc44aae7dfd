// TEMPORARY (not to be committed): screenshots for review.
using System;
using System.Reflection;
using System.Windows.Forms;
using lanvoVel.APIStructures;
using Stubs.Board;
using Xunit;
namespace DigitalLightSensor.Tests
{
    [Collection("Board")]
    public class TmdShotTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static void Take(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("SHOT_DIR");
            if (dir == null) return;
            f.Location = new System.Drawing.Point(0, 0);
            f.Activate();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            var p = System.Diagnostics.Process.Start("import", "-window root -crop 820x420+0+0 " + dir + "/" + name + ".png");
            p.WaitForExit();
        }
        [Fact]
        public void Shots()
        {
            if (Environment.GetEnvironmentVariable("SHOT_DIR") == null) return;
            MB2Board.Configure("1=TMD2972@39;eeprom1=1234,TMD29721x;lux=300;distance=40");
            cDLS_Device_Mgr_App mgr = new cDLS_Device_Mgr_App();
            mgr.Open_HID_EVM(IntPtr.Zero);
            mgr.Find_HID_Devices();
            Demo_sFlags flags = new Demo_sFlags();
            flags.Test_Tabs_Enabled = true;
            var f = new cTMD2972_FORM(mgr.Devices[0], mgr.MB2_API.MB2_HID.EVM_ID, 0, flags);
            f.Show();
            Application.DoEvents();
            for (int i = 0; i < 5; i++) { f.GetType().GetMethod("timer1_Tick", Any).Invoke(f, new object[] { f, EventArgs.Empty }); Application.DoEvents(); }
            foreach (string dn in (Environment.GetEnvironmentVariable("SHOT_DBG") ?? "").Split(',')) { if (dn == "") continue; var c = f.GetType().GetField(dn, Any).GetValue(f) as Control; Console.WriteLine("DBG " + dn + " text=[" + c.Text + "] vis=" + c.Visible + " en=" + c.Enabled + " font=" + c.Font + " fc=" + c.ForeColor + " bc=" + c.BackColor + " b=" + c.Bounds + " par=" + (c.Parent == null ? "null" : c.Parent.Name)); }
            string[] tabs = (Environment.GetEnvironmentVariable("SHOT_TABS") ?? "").Split(',');
            foreach (string n in tabs)
            {
                if (n == "") { Take(f, "main"); continue; }
                TabPage pg = f.GetType().GetField(n, Any).GetValue(f) as TabPage;
                if (pg == null || pg.IsDisposed || pg.Parent == null) continue;
                for (Control p = pg; p != null; p = p.Parent)
                    if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
                Take(f, n);
            }
            f.Dispose();
        }
    }
}
