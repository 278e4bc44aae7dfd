using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
namespace DigitalLightSensor.Tests.TCS
{
    [Collection("Board")]
    public class SmokeTmp
    {
        static void Shot(string n) { Application.DoEvents(); var p = Process.Start("import", "-window root /tmp/b_tcs/" + n + ".png"); p.WaitForExit(); }
        [Fact]
        public void Entry() { Assert.Equal("x", System.Reflection.Assembly.GetEntryAssembly()?.FullName ?? "null"); }
        [Fact]
        public void Open3790()
        {
            using (var form = TcsScreen.Open("1=TCS3790@39;lux=300", (d, e, f) => new cTCS3790_FORM(d, e, 0, f), true, false))
            {
                for (int i = 0; i < 3; i++) TcsScreen.Call(form, "timer1_Tick");
                Shot("t90a");
                TcsScreen.Show<Control>(form, "nFcnLUX1"); TcsScreen.Call(form, "timer1_Tick"); Shot("t90b");
                TcsScreen.Show<Control>(form, "bDistTest"); Shot("t90c");
                TcsScreen.Show<Control>(form, "tabOutputHisto"); TcsScreen.Show<Control>(form, "nRegPPULSE"); TcsScreen.Call(form, "timer1_Tick"); Shot("t90d");
            }
        }
    }
}
