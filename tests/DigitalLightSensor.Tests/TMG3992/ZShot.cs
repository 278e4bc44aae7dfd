using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;
namespace DigitalLightSensor.Tests
{
    public class ZShotTMG
    {
        [Fact]
        public void Shot()
        {
            string tabs = Environment.GetEnvironmentVariable("SHOT_TABS") ?? "";
            using (cTMG3992_FORM form = (cTMG3992_FORM)typeof(TMG3992ScreenTests).GetMethod("Open", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { "1=TMG3992@39;lux=250;distance=40" }))
            {
                form.Location = new System.Drawing.Point(0, 0);
                int n = 0; for (int i = 0; i < 40; i++) { Thread.Sleep(30); Application.DoEvents(); }
                foreach (string spec in tabs.Split(new[]{';'}, StringSplitOptions.RemoveEmptyEntries))
                {
                    foreach (string t in spec.Split(','))
                    {
                        var tp = (TabPage)form.GetType().GetField(t, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(form);
                        for (Control c = tp; c != null; c = c.Parent) if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                    }
                    for (int i = 0; i < 30; i++) { Thread.Sleep(30); Application.DoEvents(); }
                    Process.Start("import", "-window root /tmp/tmgwork/shot" + (n++) + ".png").WaitForExit();
                }
            }
        }
    }
}
