/*
 * Feeds five samples into draderexHistogram on a shown form and reads the bin counts back from the
 * first series of its chart.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, never in parallel.
    /// </summary>
    [Collection("Board")]
    public class HistogramTests
    {
        [Fact]
        public void HistogramCountsTheNewestSamplesPerBin()
        {
            using (Form form = new Form())
            {
                melbeLix.draderexHistogram histo = new melbeLix.draderexHistogram();
                form.Controls.Add(histo);
                form.Show();
                // As the TMG3992 prox histogram sets it up: 8-bit data, 32 bins.
                histo.MaxDataValue = 255;
                // Only the four newest samples are counted.
                histo.NumInputPoints = 4;
                foreach (int prox in new[] { 10, 12, 200, 250, 10 })
                    histo.AddDataPoint(prox);

                // The first 10 has left the window of four; 12 and 10 share bin 1.
                double[] counts = ((Chart)histo.Controls[0]).Series[0].Points.Select(p => p.YValues[0]).ToArray();
                Assert.Equal(32, counts.Length);
                // 32 bins over 0–255 are 8 wide. The window 12, 200, 250, 10 then falls as 12/8 =
                // 1 and 10/8 = 1 in bin 1, 200/8 = 25 in bin 25, and 250/8 = 31 in bin 31.
                Assert.Equal(2, counts[1]);
                Assert.Equal(1, counts[25]);
                Assert.Equal(1, counts[31]);
                Assert.Equal(4, counts.Sum());
                Assert.Equal(4, histo.Count);
                // The minimum is taken over the window, where the second 10 is still present.
                Assert.Equal(10, histo.Min);
                Application.DoEvents();
            }
        }
    }
}
