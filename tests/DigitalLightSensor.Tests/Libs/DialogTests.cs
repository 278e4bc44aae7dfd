/*
 * Shows two dialogs modally, as a caller would, and answers them with clicks. Each test hooks
 * Shown so the edits and the click happen once ShowDialog's modal loop is running. ShowDialog then
 * returns the result of the clicked button, and the dialog's properties are read after it closes.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The two dialogs without a caller, shown modally as a caller would and answered by a click.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Searches nested children too (the true argument) and takes the first match, so a
        /// misspelt name throws on the empty array.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        [Fact]
        public void GraphLimits_ReturnsTheLimitsEntered()
        {
            using (cLTV_GraphLimits_Form f = new cLTV_GraphLimits_Form(1000, 5, 0, 500, 0, 3.3))
            {
                f.Shown += (s, e) =>
                {
                    Find<NumericUpDown>(f, "nudXMax").Value = 200;
                    Find<NumericUpDown>(f, "nudXMin").Value = 50;
                    Find<NumericUpDown>(f, "nudYMin").Value = 0.5m;
                    Find<NumericUpDown>(f, "nudYMax").Value = 2.5m;
                    Find<Button>(f, "bOK").PerformClick();
                };
                // ShowDialog blocks until the click made in Shown closes the form, then returns
                // that button's DialogResult.
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.Equal(new[] { 50.0, 200.0, 0.5, 2.5 }, new[] { f.XMin, f.XMax, f.YMin, f.YMax });
                // Each minimum is held under its maximum.
                Assert.Equal(200, Find<NumericUpDown>(f, "nudXMin").Maximum);
                Assert.Equal(2.5m, Find<NumericUpDown>(f, "nudYMin").Maximum);
            }
        }

        [Fact]
        public void GraphLimits_ResetGivesTheFullRange()
        {
            using (cLTV_GraphLimits_Form f = new cLTV_GraphLimits_Form(1000, 5, 100, 500, 1, 3.3))
            {
                f.Shown += (s, e) =>
                {
                    Find<Button>(f, "bReset").PerformClick();
                    Find<Button>(f, "bCancel").PerformClick();
                };
                Assert.Equal(DialogResult.Cancel, f.ShowDialog());
                // Cancel does not undo Reset. With constructor values (1000, 5, 100, 500, 1, 3.3),
                // the properties come back as 0..1000 and 0..5.
                Assert.Equal(new[] { 0.0, 1000.0, 0.0, 5.0 }, new[] { f.XMin, f.XMax, f.YMin, f.YMax });
            }
        }

        /// <summary>
        /// Each button maps to its own DialogResult, yet the typed number 12 is read back whichever
        /// one closes the form.
        /// </summary>
        [Theory]
        [InlineData("bNext", DialogResult.OK)]
        [InlineData("bStop", DialogResult.Cancel)]
        [InlineData("bLog", DialogResult.Retry)]
        public void AutoTesterNewDUT_ReturnsTheChoiceAndDeviceNumber(string button, DialogResult result)
        {
            using (cAutoTesterNewDUT_FORM f = new cAutoTesterNewDUT_FORM())
            {
                f.DeviceNumber = 7;
                f.Shown += (s, e) =>
                {
                    // A DeviceNumber set before showing appears in the box as the text "7".
                    Assert.Equal("7", Find<Control>(f, "ntbDevNo").Text);
                    Find<Control>(f, "ntbDevNo").Text = "12";
                    Find<Button>(f, button).PerformClick();
                };
                Assert.Equal(result, f.ShowDialog());
                Assert.Equal(12, f.DeviceNumber);
            }
        }

        [Fact]
        public void AutoTesterNewDUT_DeviceNumberBoxLetsPasteThrough()
        {
            using (cAutoTesterNewDUT_FORM f = new cAutoTesterNewDUT_FORM())
            {
                // Ctrl+V reaches the numeric box as the control character 0x16.
                KeyPressEventArgs paste = new KeyPressEventArgs('\u0016');
                // OnKeyPress is protected, so it is called by reflection. It raises the box's
                // KeyPress handlers, and Handled left false means none of them swallowed the paste
                // character.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(f, "ntbDevNo"), new object[] { paste });
                Assert.False(paste.Handled);
            }
        }
    }
}
