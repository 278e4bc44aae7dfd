/*
 * Drives the device manager window the way startup does and checks what it shows. Start configures
 * the board, runs the startup scan, shows the form and pumps pending messages once so the labels
 * and device list are filled. Menu clicks items of the first menu and, through an Idle handler,
 * types into the cPassword dialog an item opens. Codes added or removed that way change the
 * password list and the next scan, and Open_Device picks the sensor screen for a listed part.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The main window as Program.Main starts it, on the emulated MB2.</summary>
    [Collection("Board")]
    public class MainWindowTests
    {
        private static cDLS_Device_Mgr_FORM Start(string setting)
        {
            MB2Board.Configure(setting);
            cDLS_Device_Mgr_FORM form = new cDLS_Device_Mgr_FORM();
            form.cPELNEZA_Device_Mgr_Startup();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string[] Listed(cDLS_Device_Mgr_FORM form)
        {
            return form.cbDevices.Items.Cast<string>().ToArray();
        }

        // Clicks an item of the EVM Passwords menu; text is typed into the cPassword dialog it opens.
        private static void Menu(cDLS_Device_Mgr_FORM form, string item, string text = null)
        {
            // Declared before it is assigned so the lambda can unhook itself. It runs on each Idle
            // until a cPassword form is open, then removes itself so the text is typed only once.
            EventHandler type = null;
            type = (s, e) =>
            {
                cPassword dlg = Application.OpenForms.OfType<cPassword>().FirstOrDefault();
                if (dlg == null) return;
                Application.Idle -= type;
                dlg.Controls.OfType<TextBox>().First().Text = text;
            };
            // With no text nothing is hooked, so an item that opens no dialog is just clicked.
            if (text != null) Application.Idle += type;
            ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[item].PerformClick();
            // Removing the handler again keeps one that never found a dialog from running during
            // later tests; removing one that is not attached does nothing.
            Application.Idle -= type;
        }

        [Fact]
        public void StartShowsVersionsAndParts()
        {
            using (cDLS_Device_Mgr_FORM form = Start("1=TMD2972@39;3=TSL2771@29"))
            {
                Assert.Equal("Lib Ver 1.0.14", form.labLibVersion.Text);
                Assert.Equal("FW Ver 1.1.5", form.labFWVersion.Text);
                Assert.StartsWith("MB2 EVM", form.labEVMVersion.Text);
                Assert.Equal(new[] { "TMD29721Ax39", "TSL27715Ax29" }, Listed(form));
                Assert.Equal("2 Devices Found\nTMD29721Ax39 TSL27715Ax29 ", form.labDevices.Text);
            }
        }

        [Fact]
        public void NoBoardNothingScanned()
        {
            using (cDLS_Device_Mgr_FORM form = Start(null))
            {
                Assert.Empty(Listed(form));
                Assert.Equal("No EVM Found", form.labDevices.Text);
            }
        }

        // A code added through the menu selects the board mode on the rescan; removing it brings
        // the port scan back; Clear All keeps the lot number and the HW= codes.
        [Fact]
        public void AccessCodesAddRemoveClear()
        {
            using (cDLS_Device_Mgr_FORM form = Start("1=TMD2972@39;evm=HW=1,ABC"))
            {
                // The leading space is typed but does not show up in the stored code, as the next
                // assertions show.
                Menu(form, "miAddPassword", " Gesture3\n");
                Assert.True(form.Mgr.LinkedList_Check_EVM_Password("Gesture3"));
                // Every code in the list is followed by "\n\r", including the last.
                Assert.Equal("HW=1\n\rABC\n\rGesture3\n\r", form.Mgr.LinkedList_Get_Passwords());
                // With Gesture3 present the rescan lists only that board mode, not the part on
                // port 1.
                Assert.Equal(new[] { "Gesture3" }, Listed(form));

                Menu(form, "miRemovePassword", "Gesture3\n");
                Assert.False(form.Mgr.LinkedList_Check_EVM_Password("Gesture3"));
                Assert.Equal(new[] { "TMD29721Ax39" }, Listed(form));

                Menu(form, "miClearPasswords");
                Assert.Equal("HW=1\n\r", form.Mgr.LinkedList_Get_Passwords());
                // Clear All leaves the first entry of the board's own list in place.
                Assert.Equal("1104151", MB2Board.Current.EvmList[0]);
            }
        }

        [Fact]
        public void AccessCodesOnEmptyList()
        {
            using (cDLS_Device_Mgr_FORM form = Start("1=TMD2972@39"))
            {
                // The board's list is emptied directly so that remove and clear both run on an
                // empty list; the port scan must still list the part.
                MB2Board.Current.EvmList.Clear();
                Menu(form, "miRemovePassword", "ABC\n");
                Menu(form, "miClearPasswords");
                Assert.Equal("", form.Mgr.LinkedList_Get_Passwords());
                Assert.Equal(new[] { "TMD29721Ax39" }, Listed(form));
            }
        }
    
        // Open picks the screen that fits each part the scan lists, as the table in Create_Sensor_Form says.
        [Theory]
        [InlineData("1=TSL2771@39", typeof(cTSL2771_FORM))]
        [InlineData("1=TMD2972@39;eeprom1=1234,TMD29721x", typeof(cTMD2972_FORM))]
        [InlineData("1=TMG3992@39", typeof(cTMG3992_FORM))]
        [InlineData("1=TCS3790@39", typeof(cTCS3790_FORM))]
        [InlineData("1=TCS3772@39", typeof(cTCS3772_FORM))]
        [InlineData("1=TSL2581@39", typeof(cTSL2581_FORM))]
        [InlineData("1=TSL45313@29", typeof(cTSL4531_FORM))]
        [InlineData("1=TMD8800@39", typeof(cTMD8800_FORM))]
        public void OpenPicksTheScreenForThePart(string setting, Type screen)
        {
            // Open_Device(0) opens the screen for the first listed device; the nested using
            // disposes the child before the main form.
            using (cDLS_Device_Mgr_FORM form = Start(setting))
            using (Form child = form.Open_Device(0))
            {
                Assert.IsType(screen, child);
                Assert.True(child.Visible);
                child.Close();
            }
        }
    }
}
