using System;
using System.Collections.Generic;
using System.Windows.Forms;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// Main window: opens the EVM, lists the sensors found on its ports, opens the screen for the
    /// chosen sensor and keeps the access codes stored in the EVM's flash list.
    /// </summary>
    public partial class cDLS_Device_Mgr_FORM : Form
    {
        public cDLS_Device_Mgr_App Mgr;
        private List<Form> mChildren = new List<Form>();
        // Each opened screen moves itself by this offset, so the windows cascade.
        private int mOffset = 0;
        // Running number of opened demos, shown by the screens in nData/nComments.
        private int mSeqNum = 0;

        public cDLS_Device_Mgr_FORM()
        {
            Mgr = new cDLS_Device_Mgr_App();
            InitializeComponent();
        }

        /// <summary>
        /// Opens the EVM, shows its versions and lists the devices on its ports. Runs before
        /// Application.Run.
        /// </summary>
        public void cPELNEZA_Device_Mgr_Startup()
        {
            if (Mgr.Open_HID_EVM(this.Handle))
            {
                labLibVersion.Text = Mgr.Get_FW_Version();
                labEVMVersion.Text = Mgr.Get_EVM_Version().TrimEnd('\0');
                labFWVersion.Text = Mgr.Get_Demo_Version();
            }
            Scan_Devices();
        }

        /// <summary>
        /// Fills the device list. Without an EVM nothing is scanned.
        /// </summary>
        public void Scan_Devices()
        {
            cbDevices.Items.Clear();
            if (!Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found)
            {
                labDevices.Text = "No EVM Found";
                bOpen.Enabled = false;
                return;
            }
            Mgr.Find_HID_Devices();
            for (int i = 0; i < Mgr.NumDevices; i++)
                cbDevices.Items.Add(Mgr.Devices[i].PartName);
            if (Mgr.NumDevices > 0) cbDevices.SelectedIndex = 0;
            bOpen.Enabled = Mgr.NumDevices > 0;
            labDevices.Text = Mgr.Get_All_Device_Names(Mgr.NumDevices, Mgr.Devices);
        }

        /// <summary>
        /// Opens the screen for device i with the EVM's open handles, the cascade offset and the
        /// flags that the EVM's codes give. Returns null when no screen fits the part.
        /// </summary>
        public Form Open_Device(int i)
        {
            sSensor_ID dev = Mgr.Devices[i];
            sEVM_ID evm = Mgr.MB2_API.MB2_HID.EVM_ID;
            Demo_sFlags flags = new Demo_sFlags();
            flags.OpticalSwitch8_Enabled = dev.PartName == "OpticalSwitch8";
            flags.Gesture3_Enabled = dev.PartName == "Gesture3";
            flags.Gesture4_Enabled = dev.PartName == "Gesture4";
            flags.Track5_Enabled = dev.PartName == "Track5";
            flags.Seq_Num = mSeqNum + 1;

            Form frm = Create_Sensor_Form(dev, evm, mOffset, flags);
            if (frm == null)
            {
                MessageBox.Show("No screen for " + dev.PartName);
                return null;
            }
            mSeqNum++;
            mOffset = (mOffset + 20) % 200;
            Open_Child(frm);
            return frm;
        }

        /// <summary>
        /// The TSL2771 family: the parts that the TSL2771 and two-port lux screens are written for.
        /// </summary>
        private static bool Is_TSL2771_Family(sSensor_ID dev)
        {
            return dev.Flags.TSL2771 || dev.Flags.TSL2571 || dev.Flags.TSL2671 || dev.Flags.TSL2772 || dev.Flags.TSL2572
                || dev.Flags.TSL2672 || dev.Flags.TMD2771 || dev.Flags.TMD2671 || dev.Flags.TMD2772 || dev.Flags.TMD2672;
        }

        /// <summary>
        /// The screen that fits the device, one row per screen.
        /// </summary>
        private Form Create_Sensor_Form(sSensor_ID dev, sEVM_ID evm, int off, Demo_sFlags flags)
        {
            if (Is_TSL2771_Family(dev) || dev.Flags.TI2CMux) return new cTSL2771_FORM(dev, evm, off, flags);
            if (dev.Flags.TCS3790 || dev.Flags.TCS3490 || dev.Flags.TCS3400) return new cTCS3790_FORM(dev, evm, off, flags);
            if (dev.Flags.TCS3772 || dev.Flags.TCS3472 || dev.Flags.TCS3771 || dev.Flags.TCS3771t || dev.Flags.TCS3471
                || dev.Flags.TMD3782) return new cTCS3772_FORM(dev, evm, off, flags);
            if (dev.Flags.TMD2972) return new cTMD2972_FORM(dev, evm, off, flags);
            if (dev.Flags.TMG3992) return new cTMG3992_FORM(dev, evm, off, flags);
            if (dev.Flags.TSL2581 || dev.Flags.CT821) return new cTSL2581_FORM(dev, evm, off, flags);
            if (dev.Flags.TSL4531) return new cTSL4531_FORM(dev, evm, off, flags);
            if (dev.Flags.TMD8800) return new cTMD8800_FORM(dev, evm, off, flags);
            return null;
        }

        /// <summary>
        /// Shows a child window and keeps it in the open list until it closes. Tools opened
        /// without a device (a menu item each under the menu bar) come through here too.
        /// </summary>
        private void Open_Child(Form frm)
        {
            if (frm is IChildClosing)
                ((IChildClosing)frm).SetChildClosingNotifier(OnChildClosed);
            mChildren.Add(frm);
            frm.Show();
        }

        private void miStepperMotor_Click(object sender, EventArgs e)
        {
            Open_Child(new cStepperMotor());
        }

        // The two-port screens read the chosen part on ports 1 and 2 at once.
        private void miTwoPortLux_Click(object sender, EventArgs e)
        {
            if (cbDevices.SelectedIndex < 0 || cbDevices.SelectedIndex >= Mgr.NumDevices) return;
            sSensor_ID dev = Mgr.Devices[cbDevices.SelectedIndex];
            if (!Is_TSL2771_Family(dev))
            {
                MessageBox.Show("No screen for " + dev.PartName);
                return;
            }
            dev.Flags.TwoPortLux = true;
            Open_Child(new cTwoPortLux_FORM(dev, Mgr.MB2_API.MB2_HID.EVM_ID, mOffset, new Demo_sFlags()));
        }

        private void miTwoPortLuxColor_Click(object sender, EventArgs e)
        {
            if (cbDevices.SelectedIndex < 0 || cbDevices.SelectedIndex >= Mgr.NumDevices) return;
            sSensor_ID dev = Mgr.Devices[cbDevices.SelectedIndex];
            dev.Flags.TwoPortLux = true;
            Open_Child(new cTwoPortLuxColor_FORM(dev, Mgr.MB2_API.MB2_HID.EVM_ID, mOffset, new Demo_sFlags()));
        }

        private void OnChildClosed(Form frm)
        {
            mChildren.Remove(frm);
        }

        private void bOpen_Click(object sender, EventArgs e)
        {
            if (cbDevices.SelectedIndex >= 0 && cbDevices.SelectedIndex < Mgr.NumDevices)
                Open_Device(cbDevices.SelectedIndex);
        }

        private void bRescan_Click(object sender, EventArgs e)
        {
            // A board plugged in after the start is opened here.
            if (!Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found)
                cPELNEZA_Device_Mgr_Startup();
            else
                Scan_Devices();
        }

        //EVM passwords. The codes in the EVM flash list decide the devices listed, so each change
        //rescans.

        /// <summary>
        /// Asks for a code with cPassword; "" when cancelled.
        /// </summary>
        private string Ask_Password()
        {
            cPassword dlg = new cPassword();
            dlg.ShowDialog(this);
            string pw = (dlg.mPassword == null) ? "" : dlg.mPassword.Trim();
            dlg.Dispose();
            return pw;
        }

        private void miAddPassword_Click(object sender, EventArgs e)
        {
            string pw = Ask_Password();
            if (pw == "") return;
            if (!Mgr.LinkedList_Add_EVM_Password(pw))
                MessageBox.Show("Password not added");
            Scan_Devices();
        }

        private void miListPasswords_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Mgr.LinkedList_Get_Passwords(), "EVM Passwords");
        }

        private void miRemovePassword_Click(object sender, EventArgs e)
        {
            string pw = Ask_Password();
            if (pw == "") return;
            Mgr.LinkedList_Remove_Passwords(pw);
            Scan_Devices();
        }

        private void miClearPasswords_Click(object sender, EventArgs e)
        {
            Mgr.LinkedList_Remove_Passwords("Clear All");
            Scan_Devices();
        }
    }
}
