/*
 * Builds and manages the list of sensors the program can talk to, using the hardware layer it
 * inherits. Find_HID_Devices fills the fixed Devices array and NumDevices. It first checks the
 * board's stored linked list for special passwords; each of these yields one preset entry and ends
 * the scan. Otherwise it probes ports 1 to 3 through Find_HID_Port_Device, which leaves its result
 * in MB2_API.Active_Device for the caller to copy. The password methods read, erase, rewrite and
 * filter that same list, where entry 0 holds the lot number and later entries hold passwords.
 */
using lanvoVel.APIStructures;
using System;
using System.Linq;

namespace DigitalLightSensor
{
    public class cDLS_Device_Mgr_App : cDLS_Device_Mgr_Hal
    {
        /// <summary>
        /// Fixed room for 18 slots. Find_HID_Devices writes at most one password entry or three
        /// port entries, so NumDevices, not the array length, says how many slots are valid.
        /// </summary>
        public sSensor_ID[] Devices = new sSensor_ID[18];
        public int NumDevices = 0;
        /// <summary>
        /// -1 means no device is selected; Close_All_EVMs puts it back to this value.
        /// </summary>
        public int ActiveIndex = -1;
        
        //string array of parts with LTV version
        private string[] LTV_List = new string[] { "TSL12S", "TSL13S", "TSL14S", "TSL12T", "TSL13T", "TSL250R",
            "TSL250RD", "TSL251R", "TSL251RD", "TSL252R", "TSL253R", "TSL254R", "TSL257", "TSL257T",
            "TSL260R", "TSL260RD", "TSL261R", "TSL261RD", "TSL262R", "TSL267" };

        //constructor
        public cDLS_Device_Mgr_App()
        {

        }

        /// <summary>
        /// Resets only the bookkeeping and the shared found flag. Old entries stay in Devices, but
        /// a NumDevices of 0 hides them.
        /// </summary>
        public void Close_All_EVMs()
        {
            MB2_API.MB2_HID.EVM_ID.EVM_HID_Found = false;
            NumDevices = 0;
            ActiveIndex = -1;
        }

        /// <summary>
        /// Global function to locate HID devices
        /// </summary>
        public int Find_HID_Devices()
        {
           // Reset first so each call rebuilds the list from slot 0 rather than appending to the
           // last scan.
           NumDevices = 0;
           
           // New MB2 devices can hold a list of passwords.  This passwords will dictate the
           // populated devices on the device dropdown box

            //check for the special AutoTester1/2 password first
            if (LinkedList_Check_EVM_Password("AutoTester1"))
            {
                // No bus probe is done on this path, so port and address are fixed values.
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0;
                Devices[NumDevices].PartName = "UNKNOWN";
                Devices[NumDevices].Flags.AutoTester1 = true;
                NumDevices++;
                return NumDevices; //once we find this, we can not display anything else
            }
           
            if (LinkedList_Check_EVM_Password("AutoTester2"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0;
                Devices[NumDevices].PartName = "UNKNOWN";
                Devices[NumDevices].Flags.AutoTester2 = true;
                NumDevices++;
                return NumDevices; //once we find this, we can not display anything else
            }

            // The next four checks differ only in PartName. Each gives one entry at port 1,
            // address 0x39 with TI2CMux set, and the first match wins, so this order decides which
            // name shows if several are stored.
            if (LinkedList_Check_EVM_Password("OpticalSwitch8"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0x39;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "OpticalSwitch8";
                NumDevices++;
                return NumDevices;
            }  
           
            if (LinkedList_Check_EVM_Password("Gesture3"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0x39;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Gesture3";
                NumDevices++;
                return NumDevices;
            }

            if (LinkedList_Check_EVM_Password("Gesture4"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0x39;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Gesture4";
                NumDevices++;
                return NumDevices;
            }

            if (LinkedList_Check_EVM_Password("Track5"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 0x39;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Track5";
                NumDevices++;
                return NumDevices;
            }

            // With no special password, ports 1, 2 and 3 are probed in turn. Each hit is copied
            // out of MB2_API.Active_Device before the next probe resets it.
            if (Find_HID_Port_Device(1))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }
            if (Find_HID_Port_Device(2))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }
            if (Find_HID_Port_Device(3))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }
                    
           return NumDevices;
        }
        
        //Port scan call back function
        public bool Find_HID_Port_Device(byte port)
        {
            byte[] buffer = new byte[60];
            MB2_API.Port_Scan(port,buffer);

            // Active_Device is cleared and given the port before probing. Addresses are tried in
            // the order 0x29, 0x39, 0x49, stopping at the first for which Get_Part_Name returns
            // true, and Active_Device is left as set for Find_HID_Devices to copy.
            MB2_API.Clear_Active_Device();
            MB2_API.Active_Device.Port = port;
            MB2_API.Active_Device.Address = 0x29;

            //find standard devices
            if(Get_Part_Name()) return true;
            
            MB2_API.Active_Device.Address = 0x39;

            if(Get_Part_Name()) return true;

            MB2_API.Active_Device.Address = 0x49;

            if(Get_Part_Name()) return true;

            //next we find LTV device whose part number is stored in an LinkedList string.
            string name = "";
            byte numEntries = 1; //entry 1 is where part number is stored for LTV device.
            byte index = 0;

            // Reached only when no address matched, with the address left at 0x49. The name read
            // from entry 1 counts only if it exactly matches an LTV_List entry (case-sensitive),
            // and then the single TSL12S flag marks it.
            if(Read_Device_LinkedList(ref numEntries,ref index, ref name)) //if read success
            {
                if (LTV_List.Contains(name))
                {
                    MB2_API.Active_Device.PartName = name;
                    MB2_API.Active_Device.Flags.TSL12S = true; //combined 12S and 12T flags.
                    return true;
                }
            }   

            return false;
        }

        /// <summary>
        /// Uses the count and array passed in, not the fields of the same names. Example: 2 devices
        /// named A and B give "2 Devices Found\nA B " with a trailing space.
        /// </summary>
        public string Get_All_Device_Names(int NumDevices, sSensor_ID[] device_id)
        {
            string result = "";
            if (NumDevices == 0) return "No Devices Found";

            result += NumDevices.ToString() + " Devices Found\n";
            for (int i = 0; i < NumDevices; i++)
            {
                result += device_id[i].PartName + " ";
            }
            return result;
        }

        //EVM Login Flash memory Section
        public bool LinkedList_Erase_EVM_Passwords()
        {
            // Erases the whole list and then writes back the lot number, or a new time-based one,
            // plus every HW= entry. User passwords are dropped and hardware ones survive.
            string[] pw = null;
            byte index = 0;
            byte entries = 0;

            LinkedList_Get_EVM_Passwords(ref entries, ref pw);
            if (entries == 0) return Erase_EVM_LinkedList(); //empty list: no lot number or codes to keep
            Read_EVM_LinkedList(ref index, ref entries, ref pw[0]); //read device lot number
            // temp keeps the entry count from before Erase_EVM_LinkedList runs, since the restore
            // loop below needs the old count.
            byte temp = entries;

            bool success = Erase_EVM_LinkedList();

            if (temp > 0)
            { 
                // A lot number whose first character sorts at or below '9' is written back
                // unchanged; otherwise a new one is made from the current time.
                if (pw[0][0] <= '9')
                    Write_EVM_LinkedList(ref entries,pw[0]); //write lot number as it is
                else
                {
                    DateTime currentTime = DateTime.Now;
                    DateTime refDate = new DateTime(2011,4,1);
                    // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; e.g.
                    // 25,000,000,000 ticks become the string "2500000".
                    long ticks = currentTime.Ticks-refDate.Ticks;
                    long millitime = ticks/10000;
                    string timepw = millitime.ToString(); //timepw is the current time as a string in milliseconds since 2011-04-01
                    success = Write_EVM_LinkedList(ref entries,timepw);
                }

                // Index 0 held the lot number, so passwords start at 1. Each HW= entry is appended
                // again through LinkedList_Add_EVM_Password, which rereads the list header every
                // time.
                for (int i = 1; i < temp; i++) //write all HW passwords
                {
                    if (pw[i].StartsWith("HW="))
                        LinkedList_Add_EVM_Password(pw[i]);
                }    
            }

            return success;
        }

        public bool LinkedList_Check_EVM_Password(string password)
        {
            string temp = "";
            string name = "";
            byte index = 0;
            byte entries = 0;
            // Entry 0 is read first to learn the entry count. If that read fails, no password is
            // reported as present.
            bool success = Read_EVM_LinkedList(ref index,ref entries,ref name); //read device lot number
            if (!success) return false;
            // Each later entry is compared exactly, including case; the first equal entry ends the
            // search.
            for (byte i = 1; i < entries; i++)
            {
                index = i;
                success = Read_EVM_LinkedList(ref index,ref entries,ref temp);
                if (temp == password)
                    return true;
            }
            return false;
        }

        public void LinkedList_Remove_Passwords(string remove)
        {
            string[] pw = null;
            byte entries = 0;
            // The list is copied before erasing because the erase wipes it. The erase already
            // restores HW= entries, so the loop skips them to avoid duplicates and re-adds every
            // other password except remove. With no entries, pw stays null but the loop does not
            // run.
            LinkedList_Get_EVM_Passwords(ref entries, ref pw);
            LinkedList_Erase_EVM_Passwords();
            if (remove == "Clear All")
                return;

            for (byte i = 1; i < entries; i++)
            {
                if (pw[i] != remove && !pw[i].StartsWith("HW="))
                    LinkedList_Add_EVM_Password(pw[i]);
            }
        }

        public string LinkedList_Get_Passwords()
        {
            string[] pw = null;
            string result = "";
            byte index = 0;
            byte entries = 0;
            LinkedList_Get_EVM_Passwords(ref entries, ref pw);
            // Skips entry 0, the lot number. Each password is followed by "\n\r", so P and Q give
            // "P\n\rQ\n\r"; an empty or unreadable list gives "".
            for (byte i = 1; i < entries; i++)
            {
                index = i;
                result += (pw[i] + "\n\r");
            }
            
            return result;
        }

        public void LinkedList_Get_EVM_Passwords(ref byte entries,ref string[] pw)
        {
            byte index = 0;
            entries = 0;
            string temp = "";
            // Reading index 0 returns the entry count through entries. pw is sized to that count
            // so pw[i] matches list index i; pw[0] is not filled here. On a failed read, entries
            // stays 0 and pw is left unchanged.
            bool success = Read_EVM_LinkedList(ref index,ref entries,ref temp); //read the number of entries in linked list
            if (!success) return;
            pw = new string[entries];

            for (byte i = 1; i < entries; i++)
            {
                index = i;
                Read_EVM_LinkedList(ref index,ref entries,ref pw[i]);
            }      
        }

        public bool LinkedList_Add_EVM_Password(string password)
        {
            string name = "";
            byte index = 0;
            byte entries = 0;
            // Reads entry 0 to get the current count. It returns false without writing when that
            // read fails or when the index or count is 255, the upper limit of a byte; otherwise
            // the password is written using the current count.
            bool success = Read_EVM_LinkedList(ref index, ref entries, ref name); //read device lot number
            if (!success) return false;
            if (index == 255) return false;
            if (entries == 255) return false;
            
            return Write_EVM_LinkedList(ref entries, password);

        }
    } // cDLS_Device_Mgr_App end
}
