using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;  // Needed for SafeFileHandle
using System.Runtime.InteropServices;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    public partial class cStepperMotor : Form
    {

        #region[--------------DRADEREX HID vars-----------]

        //### the following launches after the mother forms (main form launches)
        //  Device management information:
        private DeviceManagement MyDeviceManagement = new DeviceManagement();
        private cHid MyHid = new cHid();
        private bool IsValid = true;
        private bool eventHandlerPause = false; // allows for the dont trigger events mode to be on used in setfromdevice(s)
        #endregion

        #region[ module code ]

        //Declaraties
        BDC_Status BDC_status = new BDC_Status();
        string usbMotorControlCommand = "00";
        WORM_Status WORM_status = new WORM_Status();
        ROT_Status ROT_status = new ROT_Status();
        //store home position -- items in microsteps
        bool stopTest = false;
        int test_wormHomePosition = 0;


        #endregion

        #region[List of components]

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region[--------Main Form Initialiazation Method-----------]

        //### end DRADEREX HID VARS
        public cStepperMotor()
        {
            InitializeComponent();
        }

        #endregion

        #region[--------------DRADEREX HID--------------------]


        //##########################################################################################
        //###  all the draderex hid functions should be encapsulated here into EVM_ID obj.
        //### so that they can be called from external forms.  ex  Form1.Close_HID_() works...
        //### 
        private void cStepperMotor_Load(object sender, EventArgs e)
        {
            this.Text = "STEPPER MOTOR" + "  Rev 1.00.00";
            // The product and vendor ids are passed in that order, so the argument order of
            // Open_HID(handle, product, vendor) must be kept.
            int myProduct_ID = 0x00000001;
            int myVendor_ID = 0x00003417;
            // The form handle is stored before opening so that device change notifications can be
            // registered against this window.
            FormHandle = this.Handle;
            this.Open_HID(FormHandle, myProduct_ID, myVendor_ID);
            
            // start timer to keep GUI and device synced 
            this.timer1_motor.Enabled = true;
        }

        

        private void cStepperMotor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The motor is switched off before the handles are closed, because the off command
            // still needs the write handle.
            stepperMotor_offDisable();
            this.Close_HID_();
        }


        /// <summary>
        /// allows for a bunch of dlx evms to be connected but selects the one you want to talk to.
        /// </summary>
        /// <param name="hidHandle"></param>
        /// <param name="memberIndex"></param>
        /// <param name="devicePathName"></param>
        /// <returns>reports true if it found your evm/serial number combo</returns>
        public bool CheckMemberIndex(ref Microsoft.Win32.SafeHandles.SafeFileHandle hidHandle,
          Int32 memberIndex, ref string[] devicePathName)
        {
            // A device is accepted only when both vendor and product id match the ids stored by
            // Open_HID.
            bool success = false;

            // ---
            // Open a handle to the device.
            // ---
            // Requires SDK v1.1 for the hidHandle declaration as SafeFileHandle.
            // ---
            hidHandle = FileIO.CreateFile((string)devicePathName[memberIndex], 0,
                FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero, FileIO.OpenExisting, 0, 0);



            if (!hidHandle.IsInvalid)
            {
                // The returned handle is valid,
                // so find out if this is the device we're looking for.

                // Set the Size property of DeviceAttributes to the number of bytes in the structure.
                // Call the DLL's HidD_GetAttributes function.
                MyHid.DeviceAttributes.Size = Marshal.SizeOf(MyHid.DeviceAttributes);
                // Size must be set to the struct size before the call, or HidD_GetAttributes
                // rejects the struct.
                success = cHid.HidD_GetAttributes(hidHandle, ref MyHid.DeviceAttributes);

                if (success == true)
                {
                    // Find out if the device matches the one we're looking for.
                    if ((MyHid.DeviceAttributes.VendorID == myVendorID) &&// flip for bootloader mode
                       (MyHid.DeviceAttributes.ProductID == myProductID))
                    {
                        // The matching path is kept globally, because the read and write handles
                        // and the notification registration all reopen by this path.
                        Program.myDevicePathName = (string)devicePathName[memberIndex];
                        return true;
                    }
                    else
                    {
                        if ((MyHid.DeviceAttributes.VendorID == myVendorID) &&// flip for bootloader mode
                       (MyHid.DeviceAttributes.ProductID == myProductID))
                        {
                            Program.myDevicePathName = (string)devicePathName[memberIndex];
                            return true;
                        }
                    }
                }
            }
            // Any handle that was not a match is closed here, so a failed probe leaves no handle
            // open.
            hidHandle.Close();
            return false;
        }
        /// <summary>
        /// Initial Open HID system.  is general.. not specific
        /// </summary>
        /// <param name="FormHandle">calling windows forms handle</param>
        /// <param name="myProduct_ID">hex DRADEREX product id num evm/uc combo</param>
        /// <param name="myVendor_ID">hex DRADEREX vendor id num</param>
        /// <returns></returns>


        public bool Open_HID(IntPtr FormHandle, int myProduct_ID, int myVendor_ID)
        {
            myProductID = myProduct_ID;
            myVendorID = myVendor_ID;
            // New report objects are created on every open, so state from an earlier session is
            // not reused.
            myOutputReport = new cHid.OutputReportViaInterruptTransfer();
            myInputReport = new cHid.InputReportViaInterruptTransfer();
            return Open_HID(FormHandle);
        }

        /// <summary>
        /// most generic openHID function
        /// </summary>
        /// <returns>true if success. false otherwise</returns>

        /// <param name="FormHandle">calling windows forms handle</param>
        public bool Open_HID(IntPtr FormHandle)
        {
            EVM_ID.HID_Handles.FormHandle = FormHandle;
            return Open_HID();
        }
        /// <summary>
        /// used to find unopened hid HID for DLS evms.
        /// </summary>
        /// <returns>true if draderex device was found... none specific to the device yet</returns>
        public bool Open_HID()
        {
            bool success = false; // results are checked for the return status of functions
            // The path array has a fixed size of 128, so at most 128 HID devices are checked.
            string[] devicePathName = new string[128];//collect hid pathName for the 128 possible hid devices
            System.Guid hidGuid = System.Guid.Empty;
            int memberIndex = 0;// device index.
            bool LastDevice = false;
            // Open a handle to each device using its DevicePath to find the one you want to talk to.

            myDeviceDetected = false;//reset per usage.  at the end from detecting changes

            cHid.HidD_GetHidGuid(ref hidGuid);// Get the device's GUID for later use.


            // ---
            // Get an array of device path names for all devices in the Plug and Play class
            //  specified for the HID DevicesClassGuid.
            // ---
            success = MyDeviceManagement.FindDeviceFromGuid(hidGuid, ref devicePathName);
            if (success == true)
            {
                memberIndex = 0;

                do
                {
                    // Empty slots are skipped, because FindDeviceFromGuid fills only as many
                    // entries as there are devices.
                    if (devicePathName[memberIndex] != null)
                    {
                        myDeviceDetected = CheckMemberIndex(
                           ref EVM_ID.HID_Handles.hid, memberIndex, ref devicePathName);
                    }

                    memberIndex = memberIndex + 1;


                } while (!((myDeviceDetected == true || (memberIndex == devicePathName.Length))));
                // end do while

            }

            LastDevice = myDeviceDetected;
            if (myDeviceDetected == true)
            {
                // Read and write handles are opened only if notification registration succeeds. On
                // failure the device still counts as found, but it has no transfer handles.
                LastDevice = MyDeviceManagement.RegisterForDeviceNotifications((string)Program.myDevicePathName,
                              EVM_ID.HID_Handles.FormHandle, hidGuid, ref deviceNotificationHandle);

                MyHid.Capabilities = MyHid.GetDeviceCapabilities(EVM_ID.HID_Handles.hid);

                //------------------
                // Get a handle for reading and writing
                //------------------
                if (LastDevice == true)
                {
                    // Get the Usage and Usage Page for the device.
                    hidUsage = MyHid.GetHidUsage(MyHid.Capabilities);
                    // The returned buffer count is not used. Only the call itself is made.
                    GetInputReportBufferSize(EVM_ID.HID_Handles.hid);


                    // There are three handles to the device:
                    // You have already acquired a "hid" handle. This handle is used for device configuration.
                    // Now get the "read" and "write" handles which will be used for transfers:
                    // Acquire an overlapped "Read" handle to read asynchronously.

                    EVM_ID.HID_Handles.read = FileIO.CreateFile
                       ((string)Program.myDevicePathName, FileIO.GenericRead,
                     FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero,
                     FileIO.OpenExisting, FileIO.FileFlagOverlapped, 0);

                    // Acquire a "Write" handle for requesting asynchronous writes to a device.
                    if (EVM_ID.HID_Handles.read.IsInvalid == false)
                    {
                        // The write handle is opened only after a valid read handle, so a null
                        // write handle means reading could not be set up.
                        EVM_ID.HID_Handles.write = FileIO.CreateFile
                            ((string)(Program.myDevicePathName), FileIO.GenericWrite,
                           FileIO.FileShareRead | FileIO.FileShareWrite, IntPtr.Zero,
                           FileIO.OpenExisting, 0, 0);

                        // Flushing drops reports queued before this session, so the first read
                        // matches the first command sent.
                        MyHid.FlushQueue(EVM_ID.HID_Handles.read);
                    }
                }
            }


            // This global flag mirrors the search result for other forms.
            EVM_ID.EVM_HID_Found = myDeviceDetected;

            return myDeviceDetected;// addded to allow  user to know if everying was sucessfull
        }
        /// <summary>
        /// Closes and does cleanup of OpenHID.  uses class objs.
        /// </summary>
        public void Close_HID_()
        {
            sHandle myStrucRef;
            // The handle struct is copied into a local and passed by ref, so changes made to it do
            // not reach EVM_ID.HID_Handles.
            myStrucRef = EVM_ID.HID_Handles;
            Close_HID_(ref myStrucRef);
        }

        /// <summary>
        /// Close and cleanup HID stuff
        /// </summary>
        /// <param name="HID_Handles"></param>
        public void Close_HID_(ref sHandle HID_Handles)
        {

            //Close the open handles
            if (HID_Handles.hid != null)
                if (HID_Handles.hid.IsInvalid != true)
                { HID_Handles.hid.Close(); }
            // Each handle is closed only when it exists and is still valid, so calling close
            // twice, or after a failed open, does not throw.
            if (HID_Handles.read != null)
                if (HID_Handles.read.IsInvalid != true)
                { HID_Handles.read.Close(); }
            if (HID_Handles.write != null)
                if (HID_Handles.write.IsInvalid != true)
                { HID_Handles.write.Close(); }

            // Stop receiving notifications.
            MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
        }
        /// <summary>
        /// Closesliitle front end fancy function for device changed...
        /// </summary>
        private void DeviceHasChanged()
        {
            // Notifications are stopped only when a device was registered.
            if (myDeviceDetected == true)
            {
                MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
            }

            myDeviceDetected = false;

        }

        /// <summary>
        /// Get the input report buffer size.
        /// </summary>

        /// <param name="hidHandle"> a valid handle </param>
        private void GetInputReportBufferSize(Microsoft.Win32.SafeHandles.SafeFileHandle hidHandle)
        {
            Int32 inputReportBufferSize = 0;


            // Variables for displaying information and results.
            bool success = false;
            // Set the size of the Input report buffer.
            success = MyHid.GetNumberOfInputBuffers(hidHandle, ref inputReportBufferSize);
        }


        /// <summary>
        /// Private version that sends any passed in data
        /// </summary>
        /// <param name="txmsg"></param>
        /// <returns></returns>
        public bool Send_HID_Message(byte[] txmsg)
        {
            bool myresult = false;

            //
            // mod temp 7/8/11  to resolve txmsg command length issue
            byte[] senddone = new byte[65];
            // A 64-byte frame is shifted up by one, and report id 0 goes in byte 0 to make the
            // 65-byte report. Other lengths are copied as they are, and anything longer than 65
            // throws.
            if (txmsg.Length == 64)
            {
                for (int i = 0; i < txmsg.Length; i++)
                {
                    senddone[i + 1] = txmsg[i];
                }
                senddone[0] = 0x00;
            }
            else
            {
                for (int i = 0; i < txmsg.Length; i++)
                {
                    senddone[i] = txmsg[i];
                }

            }



            sHandle localHIDhandles;
            localHIDhandles = EVM_ID.HID_Handles;// slowdown in sendHIDMsg method. parameter issue...


            // A null write handle means the device was never fully opened, and no reopen is tried
            // here.
            if (localHIDhandles.write == null)
            {

                return false;// failure on write
            }
            else
            {
                // A closed write handle triggers a full device search before writing.
                if (localHIDhandles.write.IsClosed)
                {

                    if (Open_HID() == false) //try to open. doing this prior to activate because it was falling over
                    //during the close opens handles, must be some histeriesis from activate over
                    //from dataallincl...5.4.1.6 withheld
                    {
                        {
                            return false; // fail, assumed to be logged to error list by open hid fail
                        }
                    }
                    localHIDhandles = EVM_ID.HID_Handles;
                }

                // An output report length of 0 means the device exposes no output report, so
                // nothing is sent.
                if (MyHid.Capabilities.OutputReportByteLength > 0)
                {

                    //  Write an output report using the asynchronous method (Interrupt or Control transfer).

                    //-------------
                    // send message
                    myresult = myOutputReport.Write(senddone, localHIDhandles.write);
                    if (!myresult)
                    {
                        return false;// failure
                    }
                    return true; // success
                    //------------
                }
                else
                {
                    return false;// failure
                }
            }
        }

        /// <summary>
        /// Private version that Recieves 
        /// </summary>
        /// <param name="rxmsg"></param>
        /// <returns></returns>
        public bool Receive_HID_Message(ref byte[] rxmsg)
        {
            bool wasSuccess = false;

            //-------------
            // Receive message 

            StartTime = System.DateTime.Now;// Get the current time>To track elapsed time and avoid a timeout.

            sHandle localHIDhandles;
            localHIDhandles = EVM_ID.HID_Handles;

            if (localHIDhandles.read == null)
            {
                if (Open_HID() == false)
                { return false; }//return true if user wants to close port
                localHIDhandles = EVM_ID.HID_Handles;
            }


            if (localHIDhandles.read == null)
            {
                if (Open_HID() == false)
                { return false; }//return true if user wants to close port
                localHIDhandles = EVM_ID.HID_Handles;
            }

            // The read may clear myDeviceDetected, because it is passed by ref.
            myInputReport.Read(localHIDhandles.hid, localHIDhandles.read,
                                localHIDhandles.write, ref myDeviceDetected, ref rxmsg, ref wasSuccess);






            if (wasSuccess == false)
            {
                return false; // failure
            }

            return true;//success


        }

        /// <summary>
        /// Here for backword compadibility really for scanning util.  recieves message with timout time and new buffer
        /// </summary>
        /// <param name="rxmsgA">used as buffer</param>
        /// <param name="timeOut_milliseconds">specified in ms</param>
        /// <param name="numberOfActualFramesRecieved">the number of bytes requested</param>
        /// <returns></returns>
        public bool Receive_HID_Message(ref byte[,] rxmsgA, ref int timeOut_milliseconds, ref int numberOfActualFramesRecieved)
        {
            bool wasSuccess = false;

           

            sHandle localHIDhandles;
            localHIDhandles = EVM_ID.HID_Handles;

            if (localHIDhandles.read == null)
            {
                if (Open_HID() == false)
                { return false; }//return true if user wants to close port
                localHIDhandles = EVM_ID.HID_Handles;
            }

            if (localHIDhandles.read == null)
            {
                if (Open_HID() == false)
                { return false; }//return true if user wants to close port
                localHIDhandles = EVM_ID.HID_Handles;
            }
            // Only one frame is read, into row 0. The buffer must have at least 65 columns, and
            // numberOfActualFramesRecieved is changed only on success.
            int dim = rxmsgA.GetLength(0);
            byte[] rxmsg = new byte[65];
            int indx = 0;


            myInputReport.Read(localHIDhandles.hid, localHIDhandles.read, localHIDhandles.write
                                , ref myDeviceDetected, ref rxmsg, ref wasSuccess);



            if (wasSuccess)
            {
                for (int i = 0; i < rxmsg.Length; i++)
                {
                    rxmsgA[indx, i] = rxmsg[i];
                }
                indx = 1;
                numberOfActualFramesRecieved = 1;
            }

            return wasSuccess;//success
        }
        /// <summary>
        /// sends and recieves a buffer with a status bar update for most general situations
        /// </summary>
        /// <param name="txmsgA"></param>
        /// <param name="rxmsgA"></param>
        /// <param name="timeOut_milliseconds"></param>
        /// <param name="numberOfActualFramesRecieved"></param>
        /// <returns></returns>
        public bool send_receive_HID_Message(byte[] txmsgA, ref byte[,] rxmsgA, ref int timeOut_milliseconds, ref int numberOfActualFramesRecieved)
        {
            bool success = false;
            // The reply is read only after a successful send, so a failed send returns false
            // without touching the receive buffer.
            if (Send_HID_Message(txmsgA) == true)
            {
                success = Receive_HID_Message(ref rxmsgA, ref timeOut_milliseconds, ref numberOfActualFramesRecieved);
            }

            return success;
        }
        /// <summary>
        /// allows the send/recieve system to do string only sends and recives for easy arm/dotnet communication.
        /// 
        /// updated with new util to convert a single char to hex character preserving the 2 character high count...
        /// </summary>
        /// <param name="txmsgA_b16"></param>
        /// <param name="rxmsgA_b16"></param>
        /// <param name="timeOut_milliseconds"></param>
        /// <param name="numberOfActualFramesRecieved"></param>
        /// <returns></returns>
        public bool send_receive_HID_Message(string[] txmsgA_b16, ref string[,] rxmsgA_b16, ref int timeOut_milliseconds, ref int numberOfActualFramesRecieved)
        {
            //pad length
            byte[] TXmsg = new byte[65];
            byte[,] RXmsg = new byte[rxmsgA_b16.GetLength(0), 65];

            // Each entry is parsed as base 16, and values above FF throw OverflowException. With
            // 64 entries, report id 0 is put in front. With 65 entries, the caller's byte 0 is
            // used as the report id.
            if (txmsgA_b16.Length == 64)
            {
                for (int i = 0; i < txmsgA_b16.Length; i++)
                {
                    int value = Convert.ToInt32(txmsgA_b16[i], 16);
                    TXmsg[i + 1] = Convert.ToByte(value);

                }

                TXmsg[0] = 0x00;
            }
            else if (txmsgA_b16.Length == 65)
            {
                for (int i = 0; i < txmsgA_b16.Length; i++)
                {
                    int value = Convert.ToInt32(txmsgA_b16[i], 16);
                    TXmsg[i] = Convert.ToByte(value);

                }

            }
            else
            {
                //preerror handler
                for (int i = 0; i < TXmsg.Length; i++)
                {
                    TXmsg[i] = 0x00;
                }

                for (int i = 0; i < txmsgA_b16.Length; i++)
                {
                    int value = Convert.ToInt32(txmsgA_b16[i], 16);
                    TXmsg[i + 1] = Convert.ToByte(value);

                }
            }

            bool success = send_receive_HID_Message(TXmsg, ref RXmsg, ref timeOut_milliseconds, ref numberOfActualFramesRecieved);

            for (int i = 0; i < RXmsg.GetLength(0); i++)
            {

                for (int j = 0; j < RXmsg.GetLength(1); j++)
                {
                    int value = Convert.ToInt32(RXmsg[i, j]);
                    // Each byte becomes two uppercase hex digits, for example 10 gives "A" and
                    // then "0A".
                    rxmsgA_b16[i, j] = value.ToString("X");
                    rxmsgA_b16[i, j] = rxmsgA_b16[i, j].PadLeft(2, '0');
                }
            }




            return success;
        }

        /// <summary>
        /// sends and recieves a message of length max64
        /// </summary>
        /// <param name="success"></param>
        /// <param name="txmsgA_b16"></param>
        /// <param name="timeOut_milliseconds"></param>
        /// <param name="numberOfActualFramesRecieved"></param>
        /// <returns></returns>
        public string[,] send_recieve_HID_Messsage64(ref bool success, string[] txmsgA_b16, ref int timeOut_milliseconds, ref int numberOfActualFramesRecieved)
        {
            //
            string[,] result65 = new string[numberOfActualFramesRecieved, 65];
            //
            success = send_receive_HID_Message(txmsgA_b16, ref result65, ref timeOut_milliseconds, ref numberOfActualFramesRecieved);


            //
            string[,] result64 = new string[numberOfActualFramesRecieved, 64];

            // Column 0 holds the report id, so it is dropped to return the 64 payload bytes.
            if (result65.GetLength(1) == 65)
            {
                for (int i = 0; i < result64.GetLength(0); i++)
                {
                    for (int j = 0; j < result64.GetLength(1); j++)
                    {
                        result64[i, j] = result65[i, j + 1];
                    }
                }
            }
            else
            {
                for (int i = 0; i < result64.GetLength(0); i++)
                {
                    for (int j = 0; j < result64.GetLength(1); j++)
                    {
                        result64[i, j] = result65[i, j];
                    }
                }

            }
            return result64;
        }



        /// <summary>
        /// sends and recieves a message of length max64
        /// </summary>
        /// <param name="txmsgA_b16"></param>
        /// <returns></returns>
        public string[] send_recieve_HID_Messsage64(ref bool success, string[] txmsgA_b16)
        {
            //static variables:  
            int Timeout_in_ms = 500; // cuases a false device change because this function absorbs the return from a message.
            int first_message_responce = 1; //1 was read, 23 was packet counter?
                                            //
            string CRC_byte = ctools.USB_CalculateCRC(txmsgA_b16);
            // The CRC overwrites byte 63 of the caller's array, so payload data must fit in bytes
            // 0 to 62.
            txmsgA_b16[63] = CRC_byte;// modifies local data since arrays are pass by reference not pass by value


            // first_message_responce is 1, so one row of 65 is allocated for the reply.
            string[,] dataSet = send_recieve_HID_Messsage64(ref success, txmsgA_b16, ref Timeout_in_ms, ref first_message_responce);

            //
            if (dataSet.Length != 0)
            {

                //this should just be 64
                string[] conversion_set = new string[64];
                for (int i = 0; i < 64; i++)
                {
                    conversion_set[i] = dataSet[0, i];// 64 hardcoded so safe
                }
                //

                if (conversion_set.Length < 64) { success = false; MessageBox.Show("USB responce is less than 64 bytes."); }

                // The local CRC check runs first. The device error check then reuses CRC_success
                // as its status flag, so a device error also sets success to false.
                bool CRC_success = ctools.USB_checkCRC(conversion_set);
                if (!CRC_success) { success = false; MessageBox.Show("USB ERROR - GUI reported a Rx CRC error."); }

                string errorMsg = ctools.USB_CheckForError(ref CRC_success, conversion_set);
                // A message is shown only for error code 01. Other device error codes just set
                // success to false.
                if (!CRC_success) { success = false; if (errorMsg == "01") MessageBox.Show("USB ERROR - Hardware reported a Tx CRC error"); }

                return conversion_set;
            }
            else
            {
                // A null return means no reply, so callers must check for null before indexing.
                success = false;
                MessageBox.Show("Error--No USB response.");
                return null;
            }
        }
        #endregion



        #region [ SteppperMotor control functions ]








        private object getEventSenderData(string typeToReturn, object sender, EventArgs e)
        {
            string result = "";
            object ret = result;
            // Types are compared exactly, so subclasses of these controls fall through and return
            // an empty string.
            Control myControl = (Control)sender;



            typeToReturn = typeToReturn.ToUpper();
            // test for different input types
            if (myControl.GetType() == typeof(NumericUpDown))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "NumericUpDown"; break;
                    case "MINVALUE": ret = ((NumericUpDown)sender).Minimum; break;
                    case "MAXVALUE": ret = ((NumericUpDown)sender).Maximum; break;
                    case "VALUE": ret = ((NumericUpDown)sender).Value; break;
                    case "INCREMENT": ret = ((NumericUpDown)sender).Increment; break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(TrackBar))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "TrackBar"; break;
                    case "MINVALUE": ret = ((TrackBar)sender).Minimum; break;
                    case "MAXVALUE": ret = ((TrackBar)sender).Maximum; break;
                    case "VALUE": ret = ((TrackBar)sender).Value; break;
                    case "TICKFREQUENCY": ret = ((TrackBar)sender).TickFrequency; break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(ComboBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "ComboBox"; break;
                    // This throws when nothing is selected, because SelectedItem is null.
                    case "SELECTEDITEM": ret = ((ComboBox)sender).SelectedItem.ToString(); break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(CheckBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "CheckBox"; break;
                    case "CHECKED": ret = ((CheckBox)sender).Checked; break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(RadioButton))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "RadioButton"; break;
                    case "CHECKED": ret = ((RadioButton)sender).Checked; break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(Button))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "Button"; break;
                    case "NAME": ret = myControl.Name; break;
                    case "TEXT": ret = myControl.Text; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }
            else if (myControl.GetType() == typeof(TextBox))
            {
                switch (typeToReturn)
                {
                    case "TYPE": ret = "TextBox"; break;
                    case "NAME": ret = myControl.Name; break;
                    default: MessageBox.Show("Error- Unknown return type in: getEventSenderData()"); break;
                }
            }



            return ret;
        }

        /// <summary>
        /// converts an int value to a hex string of size 2
        /// </summary>
        /// <param name="input">an int value between 0 and 0xFF</param>
        /// <returns>a string representation of that int in hex</returns>
        private string convert_int8_to_stringBase16(int input)
        {
            // Values outside 0 to FF show a message and return "00" instead of throwing.
            if (input > 0xFF || input < 0)
            {
                MessageBox.Show("Error in convert int to string.  Invalid Int input.");
                return "00";
            }
            string returnValue = input.ToString("X");
            returnValue = returnValue.PadLeft(2, '0');
            return returnValue;
        }



        /// <summary>
        /// Converts an int value to a hex string of size 4
        /// </summary>
        /// <param name="input">an int value between 0 and 0xFFFF</param>
        /// <returns>a string[] representation of that int in hex</returns>
        private string[] convert_int16_to_stringBase16(int input)
        {
            string[] returnValue = new string[2];

            string value = input.ToString("X");
            value = value.PadLeft(4, '0');
            // Low byte first. For example, 0x1234 gives "1234", which becomes {"34", "12"}. Inputs
            // up to 0xFFFF fill exactly four digits.
            returnValue[0] = value.Substring(2, 2);
            returnValue[1] = value.Substring(0, 2);
            return returnValue;
        }

        private double convertAngleUnitsStepToDegree(int totalNumStepsInREV, int stepAngle)
        {
            // 0 steps per revolution defaults to 400. For example, 360 / 400 = 0.9 degrees per
            // step, so 100 steps gives 90 degrees.
            if (totalNumStepsInREV == 0)
                totalNumStepsInREV = 400;
            double stepsPerDegree = 360.0 / (double)totalNumStepsInREV;
            return stepsPerDegree * Convert.ToDouble(stepAngle);
        }

        private int conertAngleUnitsDegreeToStep(int totalNumStepsInREV, double degreeAngle)
        {
            // The value is degrees per step. For example, with 400 steps per revolution, 90
            // degrees / 0.9 = 100 steps.
            double stepsPerDegree = 360.0 / (double)totalNumStepsInREV;

            double ret = 0.0;

            if (degreeAngle == 0.0)// since you cant divide by zero, but you can multiple it 2 answer=0
            { ret = 0.0; }
            else
            { ret = degreeAngle / stepsPerDegree; }


            // Convert.ToInt32 rounds half to even, so 0.5 steps becomes 0 and 1.5 becomes 2.
            int retToInt = Convert.ToInt32(ret);
            return retToInt;
        }


        private bool TxRxSuccess(string[] result)
        {
            // A reply counts as accepted only when its first two bytes are 4F and 4B.
            if (result[0] == "4F" && result[1] == "4B")
                return true;
            else
                return false;
        }



        /// <summary>
        /// Calculates the Pre-scalar, compare register, and stop_clock value needed to get very precise Timer 4 
        /// clock values based off of a do nothing loop that is 4 clocks for every 1 stop_clock.
        /// </summary>
        /// <param name="time_us">closest timer value in microseconds as a decimal</param>
        /// <returns>a three valued array with sValue, cValue, and stopValue</returns>
        private decimal[] calculateTimer4ValuesFromTime_us(decimal time_us)
        {
            // Each stop count takes 4 clocks at 48 MHz, about 83.3 ns, and the time is turned into
            // seconds to match.
            decimal systemClock = new decimal(48000000);
            time_us = time_us / new decimal(1000000);

            //set up loop variables using arrays
            int i, j;
            int k = 0;
            //pre-scalar values
            decimal[] sValue_Array = new decimal[3] { new decimal(1), new decimal(4), new decimal(16) };//Declares the size of array and assigns values.
            //comp values
            decimal[] cValue_Array = new decimal[16];
            decimal[] stopValue_Array = new decimal[256];
            //sets to zero
            decimal sValue = new decimal(0);
            decimal cValue = new decimal(0);
            decimal stopValue = new decimal(0);

            for (int t = 0; t < cValue_Array.Length; t++)
            {
                cValue_Array[t] = Convert.ToDecimal(t) + 1;
            }
            for (int t = 0; t < stopValue_Array.Length; t++)
            {
                stopValue_Array[t] = Convert.ToDecimal(t) + 1;
            }

            // The shortest period is one stop count at a prescaler and compare of 1. The longest
            // is 16 * 16 * 256 counts, about 5.46 ms.
            decimal minTimer_us = ((new decimal(4) / systemClock) * 1 * 1 * 1);
            decimal test_t4_us = new decimal(0);
            bool finished = false;
            bool condition = true;

            do
            {
                for (i = 0; i < sValue_Array.Length; i++)
                {
                    for (j = 0; j < cValue_Array.Length; j++)
                    {
                        for (k = 0; k < stopValue_Array.Length; k++)
                        {
                            test_t4_us = ((new decimal(4) / systemClock) * sValue_Array[i] * cValue_Array[j] * stopValue_Array[k]);
                            // The break leaves only the innermost loop. The finished flag keeps
                            // the first match from being overwritten while the outer loops run on.
                            if (test_t4_us >= time_us)
                            {
                                if (!finished)
                                {
                                    sValue = sValue_Array[i];
                                    cValue = cValue_Array[j];
                                    stopValue = stopValue_Array[k];

                                    finished = true;
                                    condition = false;
                                    break;
                                }
                            }
                        }
                    }

                }
                condition = false;
                // If no combination reaches the target, all three returned values stay 0.
                if (!finished)
                    MessageBox.Show("could not find timer 4 value.");
            } while (condition);

            return new decimal[3] { sValue, cValue, stopValue };
        }

        #endregion



        #region[ MCU_FORM Document Control and Load Functions]
        #endregion


        #region[ MCU Form Change Value Checking ]
        private void txBx_speedRadius_cm_TextChanged(object sender, EventArgs e)
        {
            // Writing the trimmed text raises TextChanged again. The second pass sees no change,
            // so it does not recurse further.
            txBx_speedRadius_cm.Text = txBx_speedRadius_cm.Text.Trim();

            double inputValue = 1;
            if (txBx_speedRadius_cm.Text != "")
            {
                try
                {
                    inputValue = Convert.ToDouble(txBx_speedRadius_cm.Text);
                    // 0 < value <= 4000
                    if (inputValue <= 0 || inputValue > 4000)
                        return;
                    recalculateMotorSpeedGroupBox(false);
                    return;
                }
                catch { }
            }
        }
        #endregion



        #region[ MCU Form Button Events and Functions]
        #endregion

        #region[ MCU Form Device Polls ]
        #endregion

  
    }
}
