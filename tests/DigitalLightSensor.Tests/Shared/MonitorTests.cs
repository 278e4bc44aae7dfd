/*
 * Sets cMonitor2 up with a 200 × 100 bitmap. It checks that a second-screen window exists exactly
 * when the machine has more than one screen, then paints a spot and reads pixels of the bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DigitalLightSensor.Tests
{
    [Collection("Board")]
    public class MonitorTests
    {
        [Fact]
        public void PaintSpotLightsTheSpotOffsetFromTheCentre()
        {
            cMonitor2 monitor = new cMonitor2();
            Bitmap off = new Bitmap(200, 100);
            // Passed by ref so InitMonitor2 can hand back a bitmap the size of the second screen.
            monitor.InitMonitor2(ref off);
            try
            {
                // With a second screen the window opens there and the bitmap takes its size.
                Assert.Equal(Screen.AllScreens.Length > 1, monitor.Exists);
                if (monitor.Exists)
                {
                    Assert.Equal(Screen.AllScreens[1].Bounds, monitor.Monitor2.Bounds);
                    Assert.Equal(Screen.AllScreens[1].Bounds.Size, off.Size);
                }

                monitor.Paint_Spot(30, -20, 10, 100, ref off);
                // On the 200 × 100 bitmap the centre is (100, 50). The spot at (30, −20) lights
                // (130, 30), so a negative y goes up the image.
                int cx = off.Width / 2, cy = off.Height / 2;
                Assert.Equal(Color.White.ToArgb(), off.GetPixel(cx + 30, cy - 20).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), off.GetPixel(cx, cy).ToArgb());
                // Seven pixels above the spot's centre is already black.
                Assert.Equal(Color.Black.ToArgb(), off.GetPixel(cx + 30, cy - 27).ToArgb());
            }
            finally
            {
                // The window exists only when a second screen was found, hence the null check.
                if (monitor.Monitor2 != null) monitor.Monitor2.Dispose();
            }
        }
    }
}
