// TEMPORARY (not to be committed): screenshots for review.
using System.Windows.Forms;
using Xunit;
using lanvoVel.APIStructures;
namespace DigitalLightSensor.Tests
{
    static class Shot
    {
        public static void Take(Form f, string name)
        {
            string dir = System.Environment.GetEnvironmentVariable("SHOT_DIR");
            if (dir == null) return;
            f.Location = new System.Drawing.Point(0, 0);
            f.Activate();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            var p = System.Diagnostics.Process.Start("import", "-window root -crop 820x470+0+0 " + dir + "/" + name + ".png");
            p.WaitForExit();
        }
        public static void Tabs(Form f, string[] names, string prefix)
        {
            foreach (string n in names)
            {
                TabPage pg = Screens.Get<TabPage>(f, n);
                if (pg == null || pg.IsDisposed) continue;
                ((TabControl)pg.Parent).SelectedTab = pg;
                if (pg.Parent.Parent is TabPage) ((TabControl)pg.Parent.Parent.Parent).SelectedTab = (TabPage)pg.Parent.Parent;
                Take(f, prefix + "_" + n);
            }
        }
    }
    [Collection("Board")]
    public class ShotTests
    {
        [Fact]
        public void Shots()
        {
            if (System.Environment.GetEnvironmentVariable("SHOT_DIR") == null) return;
            using (var f = Screens.Open("1=TSL2581@39;lux=300", (d, e, fl) => new cTSL2581_FORM(d, e, 0, fl), true))
                Shot.Tabs(f, new[] { "tabInputsRegisterControl", "tabInputsRegisterALS", "tabInputsRegisterInterrupt", "tabALSTest", "tabOutputRegister", "tabOutputDemo", "tabOutputPlot" }, "s2581");
            using (var f = Screens.Open("1=TSL2581@39;lux=300", (d, e, fl) => { ct821(ref d); return new cTSL2581_FORM(d, e, 0, fl); }, true))
                Shot.Tabs(f, new[] { "tabInputsRegisterControl", "tabInputsRegisterALS", "tabInputsRegisterInterrupt1", "tabInputScript", "tabInputFunctional", "tabOutputScriptLog", "tabOutputRegister" }, "s821");
            using (var f = Screens.Open("1=TMD8800@39;lux=300", (d, e, fl) => { fl.Debug_Msg_Enabled = true; return new cTMD8800_FORM(d, e, 0, fl); }))
                Shot.Tabs(f, new[] { "tabInputRegisterALS", "tabInputRegisterProx", "tabInputRegisterPersist", "tabInputRegisterPWM", "tabInputRegisterLux", "tabInputRegisterLux2PWM", "tabInputMemory", "tabInputDemo", "tabOutputScript", "tabOutputDemo", "tabPage1" }, "s8800");
            using (var f = Screens.Open("1=TSL45317@29;lux=300", (d, e, fl) => new cTSL4531_FORM(d, e, 0, fl), true))
                Shot.Tabs(f, new[] { "tabALSTest", "tabOutputPlot" }, "s4531");
        }
        static void ct821(ref sSensor_ID d) { d.Flags.CT821 = true; }
    }
}
