using System.Windows.Forms;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    [Collection("Board")]
    public class TSL2581ScreenTests
    {
        [Fact]
        public void PollShowsTheBoardsLight()
        {
            using (cTSL2581_FORM form = Screens.Open("1=TSL2581@39;lux=300", (d, e, f) => new cTSL2581_FORM(d, e, 0, f)))
            {
                Screens.Tick(form);
                Shot.Take(form, "tsl2581");
                string first = Screens.Get<Label>(form, "nFcnLUX1").Text;
                MB2Board.Current.Lux = 30;
                Screens.Tick(form);
                Assert.NotEqual(first, Screens.Get<Label>(form, "nFcnLUX1").Text);
            }
        }
    }
}
