/*
 * Drives a USB HID evaluation board by building 65-byte command reports and checking the replies.
 * Most command methods fill the shared txmsg buffer with a report byte, a fixed 0x01, a rolling
 * sequence number, a target byte (often 0x10 plus a port) and a command code, then call
 * Send_Receive_Check_HID_Message. That method sends through MB2_HID, reads a reply, skips replies
 * with the wrong sequence number and rejects replies marked 0x81, after which results are copied
 * out of rxmsg. Active_Device supplies the default port, I2C address and mux address. Version
 * flags set by Get_FW_Version change how the LED and pin-direction commands are encoded, and that
 * check runs before those commands until it first succeeds; because all methods share one buffer
 * pair and one counter, one exchange must finish before the next starts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms ;

namespace DigitalLightSensor
{
    public class cMB2_API_2_2
    {
        /// <summary>
        /// Transport that moves whole 65-byte reports to and from the board. Every exchange in this
        /// class goes through it, either via Send_HID_Message and Receive_HID_Message or, in
        /// writeSingleReadMultiple_HID, directly.
        /// </summary>
        public cMB2_API_HID MB2_HID;
        /// <summary>
        /// Default target for the port-relative commands: its Port is added to 0x10 to form
        /// txmsg[3], its Address becomes the I2C slave address, and Flags.TI2CMux_Add is used by
        /// GangWriteI2C_HID.
        /// </summary>
        public lanvoVel.APIStructures.sSensor_ID Active_Device;
        /// <summary>
        /// Sequence number written to txmsg[2] with post-increment, so the current value is sent
        /// and the next call gets one more. As a byte in the default unchecked context it wraps
        /// from 255 back to 0. Check_Sequence matches replies against it.
        /// </summary>
        private byte command_number = 0x00;
        /// <summary>
        /// Outgoing report: index 0 is the report number (always 0x00 here), index 1 is 0x01, index
        /// 2 the sequence number, index 3 the target, index 4 the command, and payload from index 5
        /// to 64. Bytes a command does not set keep whatever an earlier command left there.
        /// </summary>
        public byte[] txmsg = new byte[65];
        /// <summary>
        /// Incoming report, filled by Receive_HID_Message. Index 1 is checked for the 0x81
        /// rejection marker and index 2 for the echoed sequence number. Result fields begin at
        /// varying offsets depending on the command.
        /// </summary>
        public byte[] rxmsg = new byte[65];
        /// <summary>
        /// Result of the last send, set by Send_HID_Message and cleared at the start of each
        /// checked exchange. Together with the next two flags it lets callers tell a transport
        /// failure from a rejected command, as Get_Demo_Version and Demo_Version do.
        /// </summary>
        public bool Last_Send_Success = false;
        public bool Last_Receive_Success = false;
        public bool Last_Message_Protocol_OK = false;
        /// <summary>
        /// Set by Get_FW_Version when the reported version, read as rxmsg[6].rxmsg[7], is at least
        /// 0.14. Set_LED_HID then inverts the requested state for LED 4.
        /// </summary>
        public bool InvertPowerLED = false;
        /// <summary>
        /// Set by Get_FW_Version when the reported version, read as rxmsg[6].rxmsg[7], is at least
        /// 0.12. Set_Port_Bit_Dir then writes two extra zero bytes at txmsg[9] and txmsg[10].
        /// </summary>
        public bool NewConfigMsgFmt = false;
        /// <summary>
        /// Stays true until Get_FW_Version succeeds once. While it is true, Set_LED_HID and
        /// Set_Port_Bit_Dir first query the version so that the two flags above are valid before
        /// they build their own message.
        /// </summary>
        public bool NeedToCheckVersion = true;
        // A/D configuration parameter numbers (command 0x44), reached through the object.
        public class cAtoD_Config_Params { public readonly uint DigitalRes = 0, TAD_Count = 1, Tcy_Count = 2, SampleTime = 3; }
        /// <summary>
        /// Its members are instance fields, so they are read through this object, for example
        /// AtoD_Config_Params.SampleTime (3), and passed as PNum to Set_AtoD_Param or
        /// Get_AtoD_Param.
        /// </summary>
        public readonly cAtoD_Config_Params AtoD_Config_Params = new cAtoD_Config_Params();
        //***************************************************************************
        //***************************************************************************
        //***************************************************************************


        //****************************************************************************
        // Constructor
        //****************************************************************************
        public cMB2_API_2_2()
        {
            MB2_HID = new cMB2_API_HID();
        }
        //****************************************************************************
        public void Set_Device_ID(lanvoVel.APIStructures.sSensor_ID sensor_id)
        {
            Active_Device = sensor_id;
        }
        //****************************************************************************
        public bool Init_HID(lanvoVel.APIStructures.sEVM_ID evm_id)
        {
            // The return value reflects only EVM_HID_Found. When the board was not found, MB2_HID
            // is not touched; otherwise the evm_id is handed to MB2_HID.Init_HID and true is
            // returned without looking at any outcome of that call.
            if (!evm_id.EVM_HID_Found)
                return false;
            else
            {
                MB2_HID.Init_HID(evm_id);
                return true;
            }
        }
        //****************************************************************************
        public void Clear_Active_Device()
        {
            // Resets the active device to fixed defaults: PartName "Unknown", port and address 0,
            // no mux, no EEPROM ID and every part-type flag false. Port-relative commands then
            // target port 0 at address 0.
            Active_Device.PartName = "Unknown";
            Active_Device.Port = 0x00;
            Active_Device.Address = 0x00;
            Active_Device.Flags.Check_PartName = false;
            Active_Device.Flags.EEPROM_ID = "";
            // Found is set to true, not false, as part of the reset defaults.
            Active_Device.Flags.Found = true;
            Active_Device.Flags.TI2CMux_Add = 0x00;
            Active_Device.Flags.TI2CMux = false;
            Active_Device.Flags.TwoPortLux = false;
            Active_Device.Flags.AutoTester1 = false;
            Active_Device.Flags.Shark = false;
            Active_Device.Flags.CT832 = false;
            Active_Device.Flags.TCS3772 = false;
            Active_Device.Flags.TCS3472 = false;
            Active_Device.Flags.TCS3771t = false;
            Active_Device.Flags.TCS3771 = false;
            Active_Device.Flags.TCS3471 = false;
            Active_Device.Flags.TSL2771 = false;
            Active_Device.Flags.TSL2571 = false;
            Active_Device.Flags.TSL2671 = false;
            Active_Device.Flags.TSL2772 = false;
            Active_Device.Flags.TSL2572 = false;
            Active_Device.Flags.TSL2672 = false;
            Active_Device.Flags.TMD2771 = false;
            Active_Device.Flags.TMD2671 = false;
            Active_Device.Flags.TMD2772 = false;
            Active_Device.Flags.TMD2672 = false;
            Active_Device.Flags.TMD2972 = false;
            Active_Device.Flags.TSL2581 = false;
            Active_Device.Flags.CT821 = false;
            Active_Device.Flags.TSL4531 = false;
            Active_Device.Flags.CM3231 = false;
            Active_Device.Flags.CM36651 = false;
            Active_Device.Flags.CM36653 = false;
            Active_Device.Flags.STK3311 = false;
            Active_Device.Flags.EVM2 = false;
            Active_Device.Flags.TCS3414 = false;
            Active_Device.Flags.TMD3782 = false;
            Active_Device.Flags.TMD8800 = false;
            Active_Device.Flags.TCS3790 = false;
            Active_Device.Flags.TCS3490 = false;
            Active_Device.Flags.TCS3400 = false;
            Active_Device.Flags.TMG3992 = false;
            Active_Device.Flags.TSL12S = false;
        }
        //****************************************************************************
        //****************************************************************************
        //****************************************************************************
        public bool WriteReadI2C_HID(byte Address, byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            // Uses Active_Device.Port with a caller-supplied address. All checks and the framing
            // happen in the full overload.
            return WriteReadI2C_HID(Active_Device.Port, Address, Wlen, Rlen, Data, Concatenate);
        }
        //****************************************************************************
        public bool WriteReadI2C_HID(byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            // Uses both Active_Device.Port and Active_Device.Address.
            return WriteReadI2C_HID(Active_Device.Port, Active_Device.Address, Wlen, Rlen, Data, Concatenate);
        }
        //****************************************************************************
        public bool WriteReadI2C_HID(byte Port, byte Address, byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            // The limits keep both transfers inside the 65-byte reports: write bytes go to
            // txmsg[8..63] and read bytes come from rxmsg[7..62], so 56 is the most either
            // direction can carry. Longer requests return false without sending anything.
            if (Wlen > 56) return false;
            else if (Rlen > 56) return false;
            else
            {
                txmsg[0] = 0x00;
                txmsg[1] = 0x01;
                txmsg[2] = command_number++;
                // The target byte is 0x10 plus the port, so port 2 gives 0x12. The same encoding
                // is used by every port-relative command in this class.
                txmsg[3] = (byte)(0x10 + Port);
                // Command 0x10 is a plain write-then-read. 0x11 is the concatenated form described
                // next to it.
                if (!Concatenate)  txmsg[4] = 0x10;
                else txmsg[4] = 0x11; //concatenate write and read data into single Write followed by single Read (no requirement that previous command was write only)

                txmsg[5] = Address;
                txmsg[6] = Rlen;
                // Read length goes before write length in the message.
                txmsg[7] = Wlen;
                for (int i = 0; i < Wlen; i++)
                    txmsg[i+8] = Data[i];
                if (!Send_Receive_Check_HID_Message()) return false;
                else
                {
                    // Read bytes start at rxmsg[7]. When the exchange fails, Data keeps the bytes
                    // that were written and false is returned.
                    for (int i = 0; i < Rlen; i++ )
                        Data[i] = rxmsg[i+7];
                };
                return true;
            };
        }
        //****************************************************************************
        public bool Send_Receive_Check_HID_Message()
        {
            // The three status flags are cleared first, so after a failure they show which stage
            // was reached: send, receive, or protocol.
            Last_Send_Success = false;
            Last_Receive_Success = false;
            Last_Message_Protocol_OK = false;

            // The stages run in order and stop at the first failure. The sequence check comes
            // before the protocol check, so a rejection is only judged on the reply that belongs
            // to this request.
            if (!Send_HID_Message()) return false;
            else if (!Receive_HID_Message()) return false;
            else if (!Check_Sequence()) return false;
            else if (!Check_Protocol()) return false;
            else return true;
        }
        //****************************************************************************
        public bool Send_HID_Message()
        {
            Last_Send_Success = MB2_HID.Send_HID_Message(txmsg);
            return Last_Send_Success;
        }
        //****************************************************************************
        public bool Receive_HID_Message()
        {
            // The transport fills rxmsg through the ref parameter. All parsing in this class reads
            // from that field.
            Last_Receive_Success = MB2_HID.Receive_HID_Message(ref rxmsg);
            return Last_Receive_Success;
        }
        //****************************************************************************
        public bool Check_Protocol()
        {
            // A reply with 0x81 at index 1 is taken as the board rejecting the command. Every
            // other value counts as accepted.
            if (rxmsg[1] == 0x81) {
                Last_Message_Protocol_OK = false;
                return false;
            }
            else {
                Last_Message_Protocol_OK = true;
                return true;
            }
        }
        //****************************************************************************
        public bool Check_Sequence()
        {
           // A reply with the wrong sequence number is treated as stale. Replies are read and
           // discarded until one echoes txmsg[2]. For example, if request 7 gets back a reply to
           // 6, the next report is read and checked again.
           if (txmsg[2] != rxmsg[2]) {
               if (MB2_HID.HID_Debug_Msg_Enabled)
               {
                   //this error area is just for the case where response is in error state
                   MessageBox.Show("Message Sequence Error");
               }

               // This loop ends either on a matching reply or on the first failed receive. There
               // is no separate limit on how many stale replies are skipped.
               do
               {
                   Last_Receive_Success = MB2_HID.Receive_HID_Message(ref rxmsg);
                   if (!Last_Receive_Success) return false;
               } while (txmsg[2] != rxmsg[2]);
            }
            //sequence number is matched, proceed
            return true;
        }
        //****************************************************************************
       //****************************************************************************
        public bool GangReadI2C_HID(byte Mask, byte Delay, byte Port, byte MuxAdd, byte Address, byte Command, byte Rlen, byte[] Data)
        {
            // Gang read, command 0x83. It sends a mask, a delay, a mux address, the slave address
            // and the read length, plus one register byte.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Port);
            txmsg[4] = 0x83;
            txmsg[5] = (byte)MuxAdd;
            txmsg[6] = (byte)Mask;
            txmsg[7] = (byte)Delay;
            txmsg[8] = (byte)Address;
            txmsg[9] = (byte)Rlen;
            // This follows GangWriteI2C_HID's layout, where index 10 is the write length, so
            // exactly one byte is written: the Command at index 11.
            txmsg[10] = 0x01;
            txmsg[11] = (byte)Command;
            if (!Send_Receive_Check_HID_Message()) return false;
            else
            {
                // Exactly 16 bytes are copied from rxmsg[10..25] whatever Rlen is, so Data must
                // hold at least 16 bytes.
                for (int i = 0; i < 16; i++)
                    Data[i] = rxmsg[i + 10];
                return true;
            };
        }
        //****************************************************************************
        public bool Get_FW_Version(ref string str)
        {
            // The error text is set first, so it is what the caller sees whenever the exchange
            // fails.
            str = "Lib_Version Error";

            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x00;
            if (!Send_Receive_Check_HID_Message()) return false;
            else
            {
                // The library version is read as major.minor.build from rxmsg[5], [6] and [7]. For
                // example, bytes 1, 0, 14 give "Lib Ver 1.0.14".
                Version lib_ver = new Version(rxmsg[5], rxmsg[6], rxmsg[7]);

                str = "Lib Ver " + lib_ver.ToString();

                if (NeedToCheckVersion)
                {
                    // The feature thresholds compare only the last two bytes, read as major.minor.
                    // Bytes 1, 0, 14 give 0.14, which sets both flags; bytes 1, 0, 12 give 0.12,
                    // which sets only NewConfigMsgFmt; and bytes 2, 0, 5 give 0.5, which sets
                    // neither.
                    Version test_ver = new Version(rxmsg[6], rxmsg[7]);
                    if (test_ver >= new Version(0, 14))
                        InvertPowerLED = true;
                    else
                        InvertPowerLED = false;

                    if (test_ver >= new Version(0, 12))
                        NewConfigMsgFmt = true;
                    else
                        NewConfigMsgFmt = false;

                }

                // Reached only after a successful exchange, so a failed query leaves the check
                // pending and Set_LED_HID or Set_Port_Bit_Dir will try it again.
                NeedToCheckVersion = false;

                return true;
            }
        }
        //****************************************************************************
        public Version FW_Version()
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x00;
            // Same request as Get_FW_Version, but the flags are not updated and failure gives null
            // instead of an error string.
            if (!Send_Receive_Check_HID_Message()) return null;
            else
            {
                Version firmware_version = new Version(rxmsg[5], rxmsg[6], rxmsg[7]);
                return firmware_version;
            };
        }
        //****************************************************************************
        //****************************************************************************
        public bool Get_EVM_Version(ref string str)
        {
            str = "Get_EVM_Version Error";
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x01;
            if (!Send_Receive_Check_HID_Message()) return false;
            else
            {
                // The whole 65-byte reply is decoded as ASCII, so any byte above 0x7F becomes '?'
                // and zero bytes stay in the string as NUL characters.
                str = Encoding.ASCII.GetString(rxmsg);
                //remove first 5 bytes
                str = str.Remove(0, 5);
                //for some reason the eval_image doesn't send a multiple of 8 bytes, so discard some byes to make a nicer display
                str = str.Remove(26);
                return true;
            }
        }
        //****************************************************************************
        //****************************************************************************
        public bool Get_Demo_Version(ref string str)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x02;
            if (!Send_Receive_Check_HID_Message()) {
                // Send and receive both worked but the protocol check failed, which means the
                // board answered with the 0x81 rejection. That case returns an empty string; a
                // transport failure returns the error text instead.
                if (Last_Send_Success && Last_Receive_Success && !Last_Message_Protocol_OK)
                    str = "";
                else 
                    str = "FW_Ver Error";
                return false;
            }
            else
            {
                str = "FW Ver " + rxmsg[5].ToString() + "." + rxmsg[6].ToString() + "." + rxmsg[7].ToString();
                return true;
            }
        }
        //****************************************************************************
        public Version Demo_Version()
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x02;
            if (!Send_Receive_Check_HID_Message())
            {
                // The two sentinels let callers tell the cases apart: 0.0.0 means the board
                // rejected the command, while 0.0.999 means it could not be reached at all.
                Version err_version;
                if (Last_Send_Success && Last_Receive_Success && !Last_Message_Protocol_OK)
                    err_version = new Version(0,0,0); //old firmware doesn't support this command
                else
                    err_version = new Version(0,0,999); //could not communicate with hid, send a bad version to prevent function
                
                return err_version;
            }
            else
            {
                Version v = new Version(rxmsg[5],rxmsg[6],rxmsg[7]);
                return v;
            }
        }
        //****************************************************************************
        public bool Port_Scan(byte port, byte[] data)
        {            
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x02;
            if (!Send_Receive_Check_HID_Message()) return false;
            else
            {
                // rxmsg[5] is taken as a count and capped at 60. data then mirrors rxmsg[5..] up
                // to that count, with data[0] holding the capped count. For example, a count of 3
                // gives data[1] = rxmsg[6] and data[2] = rxmsg[7], and data must hold up to 60
                // bytes.
                data[0] = rxmsg[5];
                if (data[0] >= 60) data[0] = 60;
                for (int i = 1; i < data[0]; i++)
                    data[i] = rxmsg[5 + i];                    
                return true;
            };
        }
        //****************************************************************************
        public bool Set_LED_HID(byte led, bool state)
        {
            string str;
            // The version query has to run before txmsg is filled, because it builds its own
            // message in the same buffer and uses a sequence number.
            if (NeedToCheckVersion) {
                 str = "";
                 Get_FW_Version(ref str);
            }

            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            // Target 0x14 with command 0x21 is the same digital-output message that
            // Set_Port_Bit_Level builds for port 4, without the direction change.
            txmsg[3] = 0x14; //offset = 0x10, Dev = 0x04
            txmsg[4] = 0x21; //config digital out
            txmsg[5] = led; //channel (digital pin 7 toggled in common bootloader)
            txmsg[6] = 0x00; //reserved

            // Only LED 4 is inverted, and only when the firmware version is at least 0.14. For
            // example, Set_LED_HID(4, true) then sends 0x00.
            if (led == 4 && InvertPowerLED)
                state = !state;

            if (state)
            {
                txmsg[7] = 0x01;
            }
            else
            {
                txmsg[7] = 0x00;
            }
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_Port_Bit1_Level(byte port, bool state)
        {
            // A high level is produced by switching bit 7 to input rather than driving it. A low
            // level switches it to output and drives 0.
            if (state) return Set_Bit1_In(port);
            else
            {
                Set_Bit1_Out(port);
                return Set_Port_Bit_Level(port, 0x07, state);
            }
        }
        //****************************************************************************
        public bool Set_Port_Bit_Level(byte port, byte bit, bool level)
        {
            // Bit 7 of the port is switched to output first, whatever bit is passed, and that
            // takes a separate exchange whose result is not checked. Only the level write decides
            // the return value.
            Set_Bit1_Out(port);
            
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21; //command
            txmsg[5] = bit; //bit
            txmsg[6] = 0x00; //reserved
            if (level)
            {
                txmsg[7] = 0x01;
            }
            else
            {
                txmsg[7] = 0x00;
            }
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_Port_Bit_Level2(byte port, byte bit, bool level)
        {                
            // Same level write as Set_Port_Bit_Level, but no direction change is sent first, so
            // the pin must already be an output.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21; //command
            txmsg[5] = bit; //bit
            txmsg[6] = 0x00; //no_op
            if (level)
            {
                txmsg[7] = 0x01;
            }
            else
            {
                txmsg[7] = 0x00;
            }
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_Bit_Config(byte port, byte dir, byte bit, byte type, byte PU)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x20; //command
            txmsg[5] = bit; //bit
            txmsg[6] = dir; //direction
            txmsg[7] = type; //type
            txmsg[8] = PU; //PU
            // Index 9 is always zero here, regardless of NewConfigMsgFmt, and index 10 is not set.
            txmsg[9] = 0x00; //drain open
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Get_Port_Bit_Level(byte port, byte bit, out bool level)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21; //command
            txmsg[5] = bit; //bit
            txmsg[6] = 0x01; //reserved
            txmsg[7] = 0x00; //no_op
            // A 0x01 at index 6 turns the 0x21 command into a read of the pin; the set methods
            // send 0x00 there. level is assigned from rxmsg[7] even when the exchange fails, so it
            // only means something when the return value is true.
            bool OK = Send_Receive_Check_HID_Message();

            //Logic 
            level = (rxmsg[7] == 0x01);
            return OK;
        }
        //****************************************************************************
        public bool Set_Bit1_In(byte port)
        {
            // Bit 7 is the pin that Set_Port_Bit1_Level and Set_Port_Bit_Level drive.
            return Set_Port_Bit_Dir(port, 0x07, true);
        }
        //****************************************************************************
        public bool Set_Bit1_Out(byte port)
        {
            return Set_Port_Bit_Dir(port, 0x07, false);
        }
        //****************************************************************************
        public bool Set_Port_Bit_Dir(byte port, byte bit, bool input)
        {
            string str;
            if (NeedToCheckVersion) {
                 str = "";
                 Get_FW_Version(ref str);
            }

          
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x20; //command
            txmsg[5] = bit; //bit
            // Direction encoding for command 0x20: 0x00 means input and 0x01 means output. Type
            // and pull-up are always sent as zero here.
            if (input) txmsg[6] = 0x00;
            else txmsg[6] = 0x01;
            txmsg[7] = 0x00; //type
            txmsg[8] = 0x00; //PU
            
            // Firmware at 0.12 or newer gets two extra zero bytes at indexes 9 and 10. On older
            // firmware those two bytes are not set by this call.
            if (NewConfigMsgFmt) 
            {
                    txmsg[9] = 0x00;
                    txmsg[10] = 0x00;
            }
             
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_LED_Color8_HID( byte color)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            // Target 0x20 selects the colour LED, and the command byte 0x00 selects the 8-bit
            // colour command.
            txmsg[3] = 0x20; //offset = 0x20, Dev = 0x00            
            txmsg[4] = 0x00; //command LED_COLOR8
            txmsg[5] = color; //Color
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_LCD_HID( byte line, string msg)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x25; //0x20 = offset, 5 = device
            txmsg[4] = line; //line number
            int i;
            // Each character is narrowed to its low 8 bits. msg must be at most 59 characters so
            // that 5 + i stays inside the 65-byte buffer.
            for (i = 0; i < msg.Length; i++)
            {
                txmsg[5 + i] = (byte)msg[i];
                if (msg[i] == 0x00) break; //done, 0x00 is truncating char in string and will update LCD display
            }
            // A terminating zero always follows the text. If msg already contained a NUL, the loop
            // stopped on it and this writes zero at the same index.
            txmsg[5 + i] = 0x00; //to make everything the same length
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        //****************************************************************************
        public bool Write_LinkedList_HID(byte port, ref byte entries, string s)
        {
            int i = 0;
            byte[] l;
            
            // 56 bytes is the most that fits from txmsg[7] onward. Longer strings return false
            // without sending anything.
            if (s.Length > 56) return false;
            else
            { 
                // Characters are narrowed to bytes into a 65-byte scratch array, which is then
                // passed to the byte overload.
                byte length = (byte)s.Length;
                l = new byte[65];
                for (i = 0; i < length; i++)
                    l[i] = (byte)s[i];
                return Write_LinkedList_HID(port, ref entries, length, l);
            }
        }
        //****************************************************************************
        public bool Write_LinkedList_HID(byte port, ref byte entries, byte length, byte[] data)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x31; //offset = 0x30, Dev = 0x01
            txmsg[4] = port; //bit
            txmsg[5] = 0x03; //write
            txmsg[6] = length; //set values
                
            for (int i = 0; i < length; i++)
                txmsg[7 + i] = data[i];
            bool ok = Send_Receive_Check_HID_Message();

            // Success requires the board to echo the length at rxmsg[6]. This comparison runs even
            // after a failed exchange, using whatever rxmsg then holds, and entries is only
            // updated when the echo matches.
            if (rxmsg[6] != txmsg[6]) return false;
            else
            {
                // rxmsg[7] is the entry count that the board reports after the write.
                entries = rxmsg[7];
                return ok;
            };
        }
        //****************************************************************************
        //****************************************************************************
        public bool Read_LinkedList_HID(byte port, ref byte entry, ref byte entries, ref string s)
        {
            byte[] data = new byte[65];
            byte length = 0;
            bool ok = Read_LinkedList_HID(port, ref entry, ref entries, ref length, data);
            // On failure length stays 0, so the string comes back empty. Otherwise Remove(length)
            // keeps exactly the first length characters of the decoded 65-byte buffer.
            s= Encoding.ASCII.GetString(data);
            s = s.Remove(length);
            return ok;
        }
        //****************************************************************************
        public bool Read_LinkedList_HID(byte port, ref byte entry, ref byte entries, ref byte length, byte[] data)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x31; //offset = 0x30, Dev = 0x01
            txmsg[4] = port; //bit
            txmsg[5] = 0x02; //read
            txmsg[6] = entry; //entry number
            
            // 0xFF at rxmsg[4] is taken as the board's error marker for this command, and in that
            // case none of the ref outputs are changed.
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[4] == 0xFF) return false;
            else
            {
                // The length reported by the board is capped at 56 so the copy stays within rxmsg.
                // Data bytes start at rxmsg[9].
                length = rxmsg[8];
                if (length > 56) length = 56;

                for (int i = 0; i < length; i++)
                    data[i] = rxmsg[9+ i];
                // entry and entries are returned as reported by the board, rxmsg[6] and rxmsg[7],
                // which are not necessarily the entry number that was requested.
                entry = rxmsg[6];
                entries = rxmsg[7];
                return true;
            };
        }
        //****************************************************************************
        public bool Erase_LinkedList_HID(byte port)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x31; //offset = 0x30, Dev = 0x01
            txmsg[4] = port; //bit
            txmsg[5] = 0x04; //erase
            // The five bytes after the erase subcommand are a fixed pattern that is sent with
            // every erase request.
            txmsg[6] = 0x45;
            txmsg[7] = 0x72;
            txmsg[8] = 0x61;
            txmsg[9] = 0x73;
            txmsg[10] = 0x65;
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************


        //****************************************************************************
        //****************************************************************************
        public bool Read_Memory_HID(byte port, ref byte length, byte add_msb, byte add_lsb, byte[] data)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x30;
            txmsg[4] = port; //bit
            txmsg[5] = 0x02; //read
            txmsg[6] = length; //read length
            // The address goes low byte first. For example, address 0x1234 is sent as 0x34 then
            // 0x12.
            txmsg[7] = add_lsb;
            txmsg[8] = add_msb;

            // For the target-0x30 and target-0x21 commands, 0xFF at rxmsg[3] marks an error reply.
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else
            {
                // length becomes the count returned by the board, and that many bytes are copied
                // from rxmsg[9] onward. data must be large enough for the returned count, not just
                // the requested one.
                length = rxmsg[6];
                for (int i = 0; i < rxmsg[6]; i++)
                    data[i] = rxmsg[9 + i];
                return true;
            };
        }
        //****************************************************************************
        public bool Set_Caliper_HID(byte port)
        {
            // Target 0x21 commands take the port at index 4 and a subcommand at index 5. This one
            // sends subcommand 0x00 and counts as success only when the board reports 0x01 at
            // rxmsg[6].
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x21;
            txmsg[4] = port; //bit
            txmsg[5] = 0x00;
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else if (rxmsg[6] == 0x01) return true;
            else return false;
        }
        //****************************************************************************
        public bool Start_Caliper_HID(byte port)
        {
            // Subcommand 0x01 writes the value at index 6, here 0x01. Success requires the board
            // to echo 0x01 at rxmsg[6].
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x21;
            txmsg[4] = port; //bit
            txmsg[5] = 0x01; //write
            txmsg[6] = 0x01;
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else if (rxmsg[6] == 0x01) return true;
            else return false;
        }
        //****************************************************************************
        public bool Stop_Caliper_HID(byte port)
        {
            // The same write with 0x00. Success requires the echo at rxmsg[6] to be 0x00.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x21;
            txmsg[4] = port; //bit
            txmsg[5] = 0x01; //write
            txmsg[6] = 0x00;
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else if (rxmsg[6] == 0x00) return true;
            else return false;
        }
        //****************************************************************************
        public bool Read_Caliper_HID(byte port, byte[] data)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x21;
            txmsg[4] = port; //bit
            txmsg[5] = 0x02; //read
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else
            {
                // Four bytes are copied from rxmsg[6..9], so data must hold at least 4.
                for (int i = 0; i < 4; i++)  
                    data[i] = rxmsg[6 + i];
               return true;
            };
        }
        //****************************************************************************
        public bool GangWriteI2C_HID(byte Mask, byte Delay, byte Wlen, byte[] Data)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            // Port, mux address and slave address all come from Active_Device, so Set_Device_ID
            // must be called first.
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x82;
            txmsg[5] = Active_Device.Flags.TI2CMux_Add;
            txmsg[6] = (byte)Mask;
            txmsg[7] = (byte)Delay;
            txmsg[8] = Active_Device.Address;
            txmsg[9] = 0x00;
            txmsg[10] = (byte)Wlen;
            // Write data starts at txmsg[11], so Wlen must be at most 54 to stay within the
            // 65-byte buffer. Index 9, the read length, is fixed at zero.
            for (int i = 0; i < Wlen; i++)
                txmsg[i+11] = Data[i];
            if (!Send_Receive_Check_HID_Message()) return false;
            else return true; 
        }
        //****************************************************************************
        //****************************************************************************
        public bool Illegal_Command_Test()
        {
            // Sends three requests that the board is expected to reject. Each one counts only if
            // Illegal_Command_Check sees the 0x81 marker. Only the target byte changes between
            // sends, so all three carry the same sequence number.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = 0x00;
            txmsg[4] = 0x02;

            // The first rejection must also carry 0xFF at rxmsg[4].
            if (!Illegal_Command_Check()) return false;
            else if (rxmsg[4] != 0xFF) return false;

            // This index-3 test runs before the second send, so it looks at the reply to the first
            // request.
            txmsg[3] = 0x01;
            if (rxmsg[3] != 0xFF) return false;
            else if (!Illegal_Command_Check()) return false;

            // The third reply must carry 0xFF at rxmsg[3].
            txmsg[3] = 0x0A;
            if (!Illegal_Command_Check()) return false;
            else if (rxmsg[3] != 0xFF) return false;

            return true;
        }
        //****************************************************************************
        //****************************************************************************
        public bool Illegal_Command_Check()
        {
            Last_Send_Success = false;
            Last_Receive_Success = false;
            Last_Message_Protocol_OK = false;

            // This mirrors Send_Receive_Check_HID_Message with the protocol test inverted: it
            // succeeds only when the reply carries the 0x81 rejection marker.
            if (!Send_HID_Message()) return false;
            else if (!Receive_HID_Message()) return false;
            else if (!Check_Sequence()) return false;
            else if (rxmsg[1] != 0x81)
            {
                Last_Message_Protocol_OK = false;
                return false;
            }
            else
            {
                Last_Message_Protocol_OK = true;
                return true;
            }
        }
        //****************************************************************************
        public bool Set_AtoD_Param(uint PNum, uint PVal)
        {
            // Command 0x44 with subcommand 0x01 sets an A/D parameter. PNum is narrowed to one
            // byte, and PVal is sent little-endian; for example 0x00012345 goes out as 45 23 01
            // 00.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x44;
            txmsg[5] = 0x01;
            txmsg[6] = (byte)(PNum);
            txmsg[7] = (byte)(PVal & 0xFF);
            txmsg[8] = (byte)((PVal >> 8) & 0xFF);
            txmsg[9] = (byte)((PVal >> 16) & 0xFF);
            txmsg[10] = (byte)((PVal >> 24) & 0xFF);
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        //****************************************************************************
        public bool Get_AtoD_Param(uint PNum, ref uint PVal)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x44;
            txmsg[5] = 0x00;
            txmsg[6] = (byte)(PNum);
            txmsg[7] = 0x00;
            txmsg[8] = 0x00;
            txmsg[9] = 0x00;
            txmsg[10] = 0x00;
            bool ok = Send_Receive_Check_HID_Message();
            // The value is rebuilt from rxmsg[7..10], low byte first, which is the reverse of the
            // encoding in Set_AtoD_Param. On failure PVal is set to 0.
            if(ok)
                PVal = (uint)(rxmsg[10] << 24 | rxmsg[9] << 16 | rxmsg[8] << 8 | rxmsg[7]);
            else
                PVal = 0;
            return ok;
        }
        //****************************************************************************
        public bool Start_AtoD(byte start)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            // Command 0x43 forwards the start byte as given.
            txmsg[4] = 0x43;
            txmsg[5] = start;
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Read_Interrupt_Queue_Data(out byte flags, ref byte count, byte[] rdata)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x42;
            // On input, count is the number of queue bytes requested. On success it is replaced by
            // the board's count from rxmsg[7], and that many bytes are copied from rxmsg[8]
            // onward, so rdata must hold up to 57 bytes.
            txmsg[5] = count;
            bool stat = Send_Receive_Check_HID_Message();
            if (stat)
            {
                flags = rxmsg[6];
                count = rxmsg[7];
                int j = 8;
                for (int i = 0; i < count; i++)
                    rdata[i] = rxmsg[j++];
            }
            else
            {
                // On failure flags gets 0x01 and count gets 0, so a caller that loops over count
                // copies nothing.
                flags = 0x01; //this would be an interrupt messing message error bit
                count = 0;
            }
            return stat;
        }
        //****************************************************************************
        public bool Setup_Gesture_Collection(byte gestureType, bool overwrite)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x48;
            // Command 0x48 takes the overwrite flag as 1 or 0, followed by the gesture type.
            // Command 0x47 in the next method switches collection on or off.
            txmsg[5] = (byte)(overwrite ? 1 : 0);
            txmsg[6] = gestureType;
            txmsg[7] = 0;   //reserved
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Enable_Gesture_Collection(byte start)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x47;
            txmsg[5] = start;
            txmsg[6] = 0x00;
            return Send_Receive_Check_HID_Message();
        }
        //****************************************************************************
        public bool Set_HUB_Offset_Reg_Cal(byte start, byte hi_thresh, byte lo_thresh)
        {
            // Command 0x58 passes a start byte and two thresholds. Success also requires that
            // rxmsg[3] is not the 0xFF error marker.
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x58;
            txmsg[5] = start;
            txmsg[6] = hi_thresh;
            txmsg[7] = lo_thresh;
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else
                return true;
        }
        //****************************************************************************
        public bool Get_HUB_Offset_Reg_Cal_State(ref byte state)
        {
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x59;
            // state is zeroed first, so it reads 0 on any failure.
            state = 0x00;
            if (!Send_Receive_Check_HID_Message()) return false;
            else if (rxmsg[3] == 0xFF) return false;
            else
            {
                state = rxmsg[5];
                return true;
            }
        }
        //****************************************************************************
        public bool ReadWriteMultipleRegisters_I2C(ref byte[,] add_data, bool READ_write)
        {
            bool stat = false;
            // The limit of 29 entries comes from the layout: pairs start at txmsg[7] in two-byte
            // steps, so entry 29 puts its data byte at index 64, the last one in the report.
            // Larger arrays show a message box and return false without sending.
            if (READ_write)
            {
                //Read
                if (add_data.GetLength(0) > 29)
                {
                    MessageBox.Show("Error in: ReadMultipleRegisters_I2C(byte[,] add_data).  Must write fewer than 29 locations at once.");
                    return false;
                }
                txmsg[0] = 0x00;
                txmsg[1] = 0x01;
                txmsg[2] = command_number++;
                txmsg[3] = (byte)(0x10 + Active_Device.Port); //This should always be zero for 0 port, but may want to allow
                txmsg[4] = 0x60;
                // Index 5 selects read (1) or write (0) for command 0x60. Index 6 is the number of
                // entries.
                txmsg[5] = 1;
                txmsg[6] = System.Convert.ToByte(add_data.GetLength(0));
                stat = Send_Receive_Check_HID_Message();
                // In read mode only the count is sent, and both columns of add_data are
                // overwritten from the reply. Each entry takes two bytes: addresses at rxmsg[7],
                // [9], [11]... and data at [8], [10], [12]...
                int RE = 7;
                int RD = 8;
                if (stat)
                {
                    for (int i = 0; i < add_data.GetLength(0); i++)
                    {
                        {
                            add_data[i, 0] = rxmsg[RE];
                            add_data[i, 1] = rxmsg[RD];
                            RE = RE + 1;
                            RD = RD + 1;
                            RE = RE + 1;
                            RD = RD + 1;
                        }
                    }
                }
            }
            else
            {
                //Write
                if (add_data.GetLength(0) > 29)
                {
                    MessageBox.Show("Error in: WriteMultipleRegisters_I2C(byte[,] add_data).  Must write fewer than 29 locations at once.");
                    return false;
                }
                txmsg[0] = 0x00;
                txmsg[1] = 0x01;
                txmsg[2] = command_number++;
                txmsg[3] = (byte)(0x10 + Active_Device.Port); //This should always be zero for 0 port, but may want to allow
                txmsg[4] = 0x60;
                txmsg[5] = 0x00;
                txmsg[6] = System.Convert.ToByte(add_data.GetLength(0));
                // Each entry is written as an address byte followed by a data byte. For example,
                // two entries fill txmsg[7..10] as addr0, data0, addr1, data1.
                int WR = 7;
                int WD = 8;
                for (int i = 0; i < add_data.GetLength(0); i++)
                {
                    {
                        txmsg[WR] = add_data[i, 0];
                        txmsg[WD] = add_data[i, 1];
                        WR = WR + 1;
                        WD = WD + 1;
                        WR = WR + 1;//never write to the reserved location
                        WD = WD + 1;
                    }
                }
                stat = Send_Receive_Check_HID_Message();
            }
            return stat;
        }
        //****************************************************************************
        public bool ReadWriteVariableInFirmware(ref ushort[,] var, string type, bool READ_write)
        {
            // Type names are compared after ToLower, so "BYTE" and "byte" both select the 8-bit
            // path.
            type = type.ToLower();
            bool stat = false;
            txmsg[0] = 0x00;
            txmsg[1] = 0x01;
            txmsg[2] = command_number++;
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            // Convert.ToByte throws OverflowException for more than 255 rows. Address and 8-bit
            // values above 255 likewise throw when they are converted further down.
            txmsg[6] = System.Convert.ToByte(var.GetLength(0));
            int RD = 7;
            int WD = 8;
            // The 8-bit form, command 0x61, packs entries like ReadWriteMultipleRegisters_I2C:
            // address and value alternate from index 7. That allows at most 29 rows within the
            // 65-byte report.
            if (type == "8" | type == "unsigned char" | type == "char" | type == "byte")
            {
                if (READ_write)
                {
                    txmsg[5] = 1;//Read
                    txmsg[4] = 0x61;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        // In read mode the current values are sent along with the addresses. The
                        // reply is then parsed into var even when the exchange failed, so var only
                        // means something when the return value is true.
                        txmsg[RD] = System.Convert.ToByte(var[i, 0]);
                        txmsg[WD] = System.Convert.ToByte(var[i, 1]);
                        RD = RD + 1;
                        WD = WD + 1;
                        RD = RD + 1;
                        WD = WD + 1;
                    }
                    stat = Send_Receive_Check_HID_Message();
                    //now parse
                    RD = 7;
                    WD = 8;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        var[i, 0] = rxmsg[RD];
                        var[i, 1] = rxmsg[WD];
                        RD = RD + 1;
                        WD = WD + 1;
                        RD = RD + 1;
                        WD = WD + 1;
                    }
                }
                else
                {
                    txmsg[5] = 0; //Write
                    txmsg[4] = 0x61;
                    RD = 7;
                    WD = 8;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        txmsg[RD] = System.Convert.ToByte(var[i, 0]);
                        txmsg[WD] = System.Convert.ToByte(var[i, 1]);
                        RD = RD + 1;
                        WD = WD + 1;
                        RD = RD + 1;
                        WD = WD + 1;
                    }
                    stat = Send_Receive_Check_HID_Message();
                }
            }
            else if (type == "16" | type == "unsigned int" | type == "signed int" | type == "word")
            {
                if (READ_write)
                {
                    // The 16-bit form, command 0x62, uses three bytes per entry: an address byte
                    // and a little-endian value. Entries start at indexes 7, 10, 13..., so at most
                    // 19 rows fit. In read mode only the addresses are written into the request.
                    txmsg[5] = 1;//Read
                    txmsg[4] = 0x62;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        txmsg[RD] = System.Convert.ToByte(var[i, 0]);
                        RD = RD + 3;
                    }
                    stat = Send_Receive_Check_HID_Message();
                    //now parse
                    RD = 7;
                    WD = 8;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        // The address is rebuilt as {addr, 0x00}. On the little-endian platforms
                        // .NET Framework runs on, that gives addr. For example, address 0x05
                        // comes back as 0x0005.
                        var[i, 0] = BitConverter.ToUInt16(new byte[2] { rxmsg[RD], 0x00 }, 0);
                        // The value is rebuilt from two bytes, low first. For example, bytes 0x34,
                        // 0x12 give 0x1234.
                        ushort reg_val = BitConverter.ToUInt16(new byte[2] { rxmsg[WD], rxmsg[WD + 1] }, 0);
                        var[i, 1] = reg_val;
                        RD = RD + 3;
                        WD = WD + 3;
                    }
                }
                else
                {
                    txmsg[5] = 0;//Write
                    txmsg[4] = 0x62;
                    RD = 7;
                    WD = 8;
                    for (int i = 0; i < var.GetLength(0); i++)
                    {
                        txmsg[RD] = System.Convert.ToByte(var[i, 0]);
                        RD = RD + 3;
                        // BitConverter.GetBytes gives the value low byte first on little-endian
                        // platforms, which matches the order used in the read parse above.
                        byte[] L = BitConverter.GetBytes(var[i, 1]);
                        txmsg[WD] = L[0];
                        txmsg[WD + 1] = L[1];
                        WD = WD + 3;
                    }
                    stat = Send_Receive_Check_HID_Message();
                }
            }
            else if (type == "double")
            {
                // Both unsupported branches show the same message and leave stat false, so nothing
                // is sent.
                MessageBox.Show("unsupported data type in: setVariableInFirmware(int var, string type). ");
            }
            else
            {
                MessageBox.Show("unsupported data type in: setVariableInFirmware(int var, string type). ");
            }
            return stat;
        }
        //****************************************************************************
        //****************************************************************************
        public bool writeSingleReadMultiple_HID(byte[] TxData, ref byte[,] RxData, int timeOut_milliseconds, ref int numberOfActualFramesRecieved)
        {
            // Unlike the other methods, this one bypasses the sequence number and protocol checks:
            // it sends one raw report, then collects up to RxData.GetLength(0) raw replies until a
            // deadline.
            bool ok = true; 
            MessageBox.Show("this function is not verfied yet  JDO 1/2013");
            
            //aprior knowledge
            int txLength = TxData.Length;
            int rxColumns = RxData.GetLength(1);
            int rxframes = RxData.GetLength(0);

            //tx section
            int framesReceived = 0;
            byte[] Txmsg = new byte[65];
            // A 65-byte TxData is taken to already include the report number and is sent
            // unchanged.
            if (txLength == 65)
            {
                for (int i = 0; i < Txmsg.Length; i++) Txmsg[i] = TxData[i];
            }
            else
            {//pad the data to the correct length
                // Shorter input is shifted right by one so that index 0 can hold the zero report
                // number, which means TxData may be at most 64 bytes long.
                for (int i = 0; i < TxData.Length; i++) Txmsg[i + 1] = TxData[i];//pad the data to 65 byte length
                Txmsg[0] = 0x00;//report number, set to zero, pad it on the beginning
            }
            ok = MB2_HID.Send_HID_Message(Txmsg);

            //rx section
            if (ok)
            {
                byte[] RxMsg = new byte[65];
                byte[,] _data = new byte[RxData.GetLength(0), 65];
                // The deadline is fixed before the first receive, so timeOut_milliseconds limits
                // the whole collection, not each separate frame.
                DateTime startTime = DateTime.Now;
                DateTime endTime = DateTime.Now.AddMilliseconds(timeOut_milliseconds);
                Boolean isTimeOut = false;
                while (!isTimeOut)//if no timeout
                {
                    // Each successful receive is stored as a full 65-byte row of _data. Rows that
                    // are never filled stay zero and are still copied out below.
                    ok = MB2_HID.Receive_HID_Message(ref RxMsg);
                    if (ok)//received good message
                    {
                        // Frames are collected until rxframes have been stored. The loop ends as
                        // soon as the last one is stored.
                        if (framesReceived >= rxframes)//we have all the frames
                        {
                            ok = true;
                            isTimeOut = true;//fn call time
                            break;
                        }
                        for (int i = 0; i < RxMsg.Length; i++)
                            _data[framesReceived, i] = RxMsg[i];
                        framesReceived++;
                        if (framesReceived >= rxframes)//we have all the frames
                        {
                            ok = true;
                            break;
                        }
                    }

                    // A failed receive does not leave the loop; polling goes on until the
                    // deadline. Running out of time sets ok to false even when some frames have
                    // already arrived.
                    if (DateTime.Now >= endTime)
                    {
                        ok = false;
                        isTimeOut = true;//time's up, break while
                    }
                }
                // copy the requested data back to output buffer (the initial function call may require only part of the 64 bytes of the transaction.)
                if (rxColumns == 65)
                {
                    // A 65-column RxData gets the frames exactly as received. Any narrower width
                    // drops the leading report byte, so column j takes byte j + 1; that width must
                    // therefore be 64 or less.
                    for (int i = 0; i < rxframes; i++)
                        for (int j = 0; j < rxColumns; j++)
                            RxData[i, j] = _data[i, j];
                }
                else
                {
                    for (int i = 0; i < rxframes; i++)
                        for (int j = 0; j < rxColumns; j++)
                            RxData[i, j] = _data[i, j + 1];//this is why the one byte pad was required to begin with,
                    // this is a quick way to shift things by one column 
                }
                numberOfActualFramesRecieved = framesReceived;

                //calc timeout in milliseconds
                TimeSpan elapsedTime = DateTime.Now.Subtract(startTime);
                timeOut_milliseconds = (elapsedTime.Days*86400 + elapsedTime.Hours*3600 + elapsedTime.Minutes*60 + elapsedTime.Seconds)*1000 + elapsedTime.Milliseconds;

            }
            // This is also set when the send fails, in which case the count is zero.
            numberOfActualFramesRecieved = framesReceived;
            return ok;
        }
        
        //end of source
        }//end of class
}//end of namespace
