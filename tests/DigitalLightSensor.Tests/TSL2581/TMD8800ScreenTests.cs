using System.Windows.Forms;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    [Collection("Board")]
    public class TMD8800ScreenTests
    {
        [Fact]
        public void PollShowsTheBoardsLux()
        {
            using (cTMD8800_FORM form = Screens.Open("1=TMD8800@39;lux=300", (d, e, f) => new cTMD8800_FORM(d, e, 0, f)))
            {
                Screens.Tick(form);
                Shot.Take(form, "tmd8800");
                Assert.Equal("300", Screens.Get<Label>(form, "lLux").Text);
            }
        }
    }
}
