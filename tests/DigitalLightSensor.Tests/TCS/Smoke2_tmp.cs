using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
namespace DigitalLightSensor.Tests.TCS
{
    [Collection("Board")]
    public class SmokeTmp2
    {
        static void Shot(string n) { Application.DoEvents(); var p = Process.Start("import", "-window root /tmp/b_tcs/" + n + ".png"); p.WaitForExit(); }
        [Fact]
        public void Open3772()
        {
            using (var form = TcsScreen.Open("1=TCS3772@39;lux=100", (d, e, f) => new cTCS3772_FORM(d, e, 0, f), true, false))
            {
                for (int i = 0; i < 3; i++) TcsScreen.Call(form, "timer1_Tick");
                Shot("t72a");
                TcsScreen.Show<Control>(form, "nFcnLUX1"); TcsScreen.Call(form, "timer1_Tick"); Shot("t72b");
                TcsScreen.Show<Control>(form, "bAngularTest"); TcsScreen.Show<Control>(form, "nRegCDATA"); TcsScreen.Call(form, "timer1_Tick"); Shot("t72c");
                TcsScreen.Show<Control>(form, "nRegAILTH"); TcsScreen.Show<Control>(form, "lNewLux1"); TcsScreen.Call(form, "timer1_Tick"); Shot("t72d");
            }
        }
    }
}
