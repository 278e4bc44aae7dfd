using System;
using Microsoft.Win32.SafeHandles;  // Needed for SafeFileHandle
using System.Runtime.InteropServices;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// USB-HID link to the MB2 EVM: finds the board, keeps its handles in EVM_ID and moves the
    /// 65-byte reports that cMB2_API_2_2 builds. Every cMB2_API_2_2 object has its own link, and
    /// all of them talk to one open board through the handles that Init_HID hands on.
    /// </summary>
    public class cMB2_API_HID
    {
        #region[--------------DRADEREX HID vars-----------]

        // The MB2 ids; the vendor id is the DRADEREX one the stepper board uses as well.
        private const int myVendorID = 0x00003417;
        private const int myProductID = 0x00000002;

        // Device management information:
        private DeviceManagement MyDeviceManagement = new DeviceManagement();
        private cHid MyHid = new cHid();
        private IntPtr deviceNotificationHandle;
        private string myDevicePathName;
        private bool myDeviceDetected;

        // Objects to support USB HID communications
        private cHid.OutputReportViaInterruptTransfer myOutputReport = new cHid.OutputReportViaInterruptTransfer();
        private cHid.InputReportViaInterruptTransfer myInputReport = new cHid.InputReportViaInterruptTransfer();

        // One send/receive pair at a time on the board, whichever link and thread sends it, so a
        // reply cannot go to another command.
        private static readonly object HID_Exchange = new object();
        [ThreadStatic]
        private static bool HID_Exchange_Held;

        public sEVM_ID EVM_ID = new sEVM_ID();
        public bool HID_Debug_Msg_Enabled = false;
        #endregion

        //****************************************************************************
        // Constructor
        //****************************************************************************
        public cMB2_API_HID()
        {
        }
        //****************************************************************************
        /// <summary>
        /// Finds the MB2 among the HID devices and opens its hid, read and write handles.
        /// </summary>
        /// <param name="FormHandle">calling windows forms handle, for device change notifications</param>
        /// <returns>true if the MB2 was found</returns>
        public bool Open_HID_EVM(IntPtr FormHandle)
        {
            string[] devicePathName = new string[128];//collect hid pathName for the 128 possible hid devices
            System.Guid hidGuid = System.Guid.Empty;

            EVM_ID.HID_Handles.FormHandle = FormHandle;
            myDeviceDetected = false;

            cHid.HidD_GetHidGuid(ref hidGuid);// Get the device's GUID for later use.

            if (MyDeviceManagement.FindDeviceFromGuid(hidGuid, ref devicePathName))
            {
                for (int memberIndex = 0; memberIndex < devicePathName.Length && !myDeviceDetected; memberIndex++)
                {
                    if (devicePathName[memberIndex] != null)
                        myDeviceDetected = CheckMemberIndex(ref EVM_ID.HID_Handles.hid, devicePathName[memberIndex]);
                }
            }

            if (myDeviceDetected)
            {
                MyDeviceManagement.RegisterForDeviceNotifications(myDevicePathName,
                              EVM_ID.HID_Handles.FormHandle, hidGuid, ref deviceNotificationHandle);

                MyHid.Capabilities = MyHid.GetDeviceCapabilities(EVM_ID.HID_Handles.hid);

                // Acquire an overlapped "Read" handle to read asynchronously, and a "Write" handle.
                EVM_ID.HID_Handles.read = FileIO.CreateFile(myDevicePathName, FileIO.GenericRead,
                    FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero,
                    FileIO.OpenExisting, FileIO.FileFlagOverlapped, 0);
                EVM_ID.HID_Handles.write = FileIO.CreateFile(myDevicePathName, FileIO.GenericWrite,
                    FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero,
                    FileIO.OpenExisting, 0, 0);

                // Drop the reports queued before this session, so the first read matches the first command.
                MyHid.FlushQueue(EVM_ID.HID_Handles.read);
            }

            EVM_ID.EVM_HID_Found = myDeviceDetected;
            return myDeviceDetected;
        }
        //****************************************************************************
        /// <summary>
        /// Opens the device at devicePathName and keeps the handle when it is the MB2.
        /// </summary>
        private bool CheckMemberIndex(ref SafeFileHandle hidHandle, string devicePathName)
        {
            hidHandle = FileIO.CreateFile(devicePathName, 0,
                FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero, FileIO.OpenExisting, 0, 0);

            if (!hidHandle.IsInvalid)
            {
                MyHid.DeviceAttributes.Size = Marshal.SizeOf(MyHid.DeviceAttributes);
                if (cHid.HidD_GetAttributes(hidHandle, ref MyHid.DeviceAttributes))
                {
                    if ((MyHid.DeviceAttributes.VendorID == myVendorID) &&
                        (MyHid.DeviceAttributes.ProductID == myProductID))
                    {
                        myDevicePathName = devicePathName;
                        return true;
                    }
                }
            }
            hidHandle.Close();
            return false;
        }
        //****************************************************************************
        /// <summary>
        /// Uses the handles of a board that another link already opened; nothing is reopened.
        /// </summary>
        public void Init_HID(sEVM_ID evm_id)
        {
            EVM_ID = evm_id;
            myDeviceDetected = evm_id.EVM_HID_Found;
            MyHid.Capabilities = MyHid.GetDeviceCapabilities(EVM_ID.HID_Handles.hid);
        }
        //****************************************************************************
        /// <summary>
        /// Sends one 65-byte output report, msg[0] = report id 0.
        /// </summary>
        public bool Send_HID_Message(byte[] msg)
        {
            if (!HID_Exchange_Held)
            {
                System.Threading.Monitor.Enter(HID_Exchange);
                HID_Exchange_Held = true;
            }

            sHandle localHIDhandles = EVM_ID.HID_Handles;
            if (localHIDhandles.write == null || localHIDhandles.write.IsClosed || MyHid.Capabilities.OutputReportByteLength <= 0
                || !myOutputReport.Write(msg, localHIDhandles.write))
            {
                End_Exchange();
                return false;// failure on write
            }
            return true;
        }
        //****************************************************************************
        /// <summary>
        /// Receives the next 65-byte input report, msg[0] = report id; false when none came in time.
        /// </summary>
        public bool Receive_HID_Message(ref byte[] msg)
        {
            bool wasSuccess = false;
            sHandle localHIDhandles = EVM_ID.HID_Handles;

            if (localHIDhandles.read != null)
                myInputReport.Read(localHIDhandles.hid, localHIDhandles.read,
                                localHIDhandles.write, ref myDeviceDetected, ref msg, ref wasSuccess);
            End_Exchange();
            return wasSuccess;
        }
        //****************************************************************************
        private static void End_Exchange()
        {
            if (HID_Exchange_Held)
            {
                HID_Exchange_Held = false;
                System.Threading.Monitor.Exit(HID_Exchange);
            }
        }
    }
}
