/*
 * Wraps an HID-attached I2C bridge object (MB2_API) with register-level helpers for a sensor, plus
 * access to a device at I2C address 0x23, a gang multiplexer, stored linked-list entries and a
 * caliper reading. Most register helpers build a 65-byte buffer whose first byte is the register
 * number OR'd with Command_MaskReg. They pass it to API_I2C_WriteReadI2C, which picks a ganged or
 * single transfer and then hands the buffer to an optional log callback. Reads return their bytes
 * in the same buffer from index 0, and the success of the last transfer is read afterwards from
 * three MB2_API flags. The ROM, LED, gang and caliper helpers call MB2_API directly with explicit
 * addresses or ports, so they bypass the callback and the gang choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public class cMB2_API_I2C
    {
        public cMB2_API_2_2 MB2_API;
        private Log_I2C_Handler Log_I2C_Callback;

        /// <summary>
        /// OR'd into every register number by the register helpers; with the default 0xA0, register
        /// 0x04 goes out as 0xA4, so only bits outside 0xA0 carry the register number.
        /// </summary>
        public byte Command_MaskReg = 0xA0;
        /// <summary>
        /// When true, transfers that read nothing go through GangWriteI2C_HID to the channels set
        /// in Gang_Mask instead of a single device; reads are never ganged.
        /// </summary>
        public bool Gang_Enable = false;
        public byte Gang_Mask = 0xFF;

        /// <summary>
        /// Only decides whether Check_No_Error shows message boxes; its return value does not
        /// depend on it.
        /// </summary>
        public bool Debug_Enabled = false;
        /// <summary>
        /// Selects the GangReadI2C_Word_Mask path: true issues one GangReadI2C_HID request, false
        /// selects each multiplexer channel and reads it on its own.
        /// </summary>
        public bool Embedded_Gang = false;
        /// <summary>
        /// Called with the write length, read length and buffer as they stand right after a
        /// transfer.
        /// </summary>
        public delegate void Log_I2C_Handler(byte wlen, byte rlen, byte[] data);

        public cMB2_API_I2C()
        {
            MB2_API = new cMB2_API_2_2();
        }

        public void Set_I2C_Log_Callback(Log_I2C_Handler callback)
        {
            Log_I2C_Callback = callback;
        }

        public void Set_Debug_Msg(bool enabled)
        {
            MB2_API.MB2_HID.HID_Debug_Msg_Enabled = enabled;
        }

        public string Get_EVM_Version()
        {
            string EVM_Version = "";
            MB2_API.Get_EVM_Version(ref EVM_Version);

            return EVM_Version;
        }

        public string Get_FW_Version()
        {
            string FW_Version = "";
            MB2_API.Get_FW_Version(ref FW_Version);

            return FW_Version;
        }

        public Version FW_Version()
        {
            return MB2_API.FW_Version();
        }

        public string Get_Demo_Version()
        {
            string Demo_Version = "";
            MB2_API.Get_Demo_Version(ref Demo_Version);

            return Demo_Version;
        }
        public Version Demo_Version()
        {
            return MB2_API.Demo_Version();
        }
        public bool Open_HID_EVM(IntPtr FormHandle)
        {
            return MB2_API.MB2_HID.Open_HID_EVM(FormHandle);
        }

        public string Get_PartName()
        {
            return MB2_API.Active_Device.PartName;
        }

        /// <summary>
        /// Central transfer path for the register helpers: Wlen bytes from Data are sent, then Rlen
        /// bytes are read back into Data from index 0.
        /// </summary>
        public void API_I2C_WriteReadI2C(byte Wlen, byte Rlen, byte[] Data)
        {
            // When the first byte is 175 and the second 255, the second becomes 32 before sending;
            // the check runs again after the transfer, so read results starting 175, 255 reach the
            // caller as 175, 32, while the log callback sees them unchanged.
            if (Data[0] == 175)
                if (Data[1] == 255)
                    Data[1] = 32;

            // Ganging applies only when no bytes are to be read; any read takes the single-device
            // path.
            if (Gang_Enable & (Rlen == 0))
                MB2_API.GangWriteI2C_HID(Gang_Mask, (byte)1, Wlen, Data);
            else
                MB2_API.WriteReadI2C_HID(Wlen, Rlen, Data, false);

            // The callback is optional; with none set the transfer simply is not logged.
            if (Log_I2C_Callback != null)
                Log_I2C_Callback(Wlen, Rlen, Data);

            if (Data[0] == 175)
                if (Data[1] == 255)
                    Data[1] = 32;
        }

        /// <summary>
        /// True only when the last send, receive and protocol check all succeeded; it reflects
        /// whichever transfer ran last, so read it right after the call of interest.
        /// </summary>
        public bool HAL_I2C_Get_Last_I2C_Status()
        {
            return (MB2_API.Last_Send_Success && MB2_API.Last_Receive_Success && MB2_API.Last_Message_Protocol_OK);
        }

        /// <summary>
        /// len must be at most 64 to fit after the command byte in the 65-byte buffer; the write
        /// length is len + 1, e.g. len 3 sends 4 bytes.
        /// </summary>
        public void HAL_I2C_WriteRegBlock56(byte reg, byte len, byte[] wrdata)
        {
            byte[] data = new byte[65];
            data[0] = (byte)(Command_MaskReg | (byte)reg);
            for (int i = 0; i < len; i++)
                data[i + 1] = wrdata[i];

            API_I2C_WriteReadI2C((byte)(len + 1), 0, data);
        }

        /// <summary>
        /// Sends wrdata exactly as given, with no command byte added, so the caller supplies the
        /// register byte itself.
        /// </summary>
        public void HAL_I2C_WriteRawBlock56(byte len, byte[] wrdata)
        {
            API_I2C_WriteReadI2C((byte)len, 0, wrdata);
        }
        /// <summary>
        /// The command byte goes into the caller's own data array, which then receives the Rlen
        /// bytes read back from index 0, overwriting that command byte; data must be large enough
        /// for Rlen.
        /// </summary>
        public void HAL_I2C_ReadRegBytes(byte reg, byte Rlen, byte[] data)
        {
            byte[] cmd = new byte[65];
            data[0] = (byte)(Command_MaskReg | (byte)reg);
            API_I2C_WriteReadI2C(1, Rlen, data);
        }

        public void HAL_I2C_WriteRegByte(byte reg, byte wrdata)
        {
            byte[] data = new byte[65];
            data[0] = (byte)(Command_MaskReg | (byte)reg);
            data[1] = wrdata;
            API_I2C_WriteReadI2C(2, 0, data);
        }
        public void HAL_I2C_WriteRegBytes(byte reg, byte[] wrdata, byte Wlen)
        {
            byte[] data = new byte[65];
            data[0] = (byte)(Command_MaskReg | (byte)reg);
            for (int i = 0; i < Wlen; i++)
                data[1 + i] = wrdata[i];
            API_I2C_WriteReadI2C((byte)(Wlen + 1), (byte)0, data);
        }
        /// <summary>
        /// Tries the read up to three times, checking status after each; if all three fail it
        /// returns 0, which a caller can only tell apart from a register holding 0 by checking
        /// HAL_I2C_Get_Last_I2C_Status.
        /// </summary>
        public byte HAL_I2C_ReadRegByte(byte reg)
        {
            byte[] cmd = new byte[65];
            cmd[0] = (byte)(Command_MaskReg | (byte)reg);
            API_I2C_WriteReadI2C(1, 1, cmd);
            if (!HAL_I2C_Get_Last_I2C_Status())
            {
                API_I2C_WriteReadI2C(1, 1, cmd);
                if (!HAL_I2C_Get_Last_I2C_Status())
                {
                    API_I2C_WriteReadI2C(1, 1, cmd);
                    if (!HAL_I2C_Get_Last_I2C_Status())
                        return 0;
                }
            }

            return cmd[0];
        }

        /// <summary>
        /// Sent low byte first: 0x1234 goes out as 0x34 then 0x12 after the command byte, three
        /// bytes in all.
        /// </summary>
        public void WriteRegWord(byte reg, ushort wrdata)
        {
            byte[] data = new byte[65];
            data[0] = (byte)(Command_MaskReg | (byte)reg);
            data[1] = (byte)(wrdata % 256);
            data[2] = (byte)(wrdata >> 8);
            API_I2C_WriteReadI2C(3, 0, data);
        }

        /// <summary>
        /// Reads two bytes and joins them low byte first, e.g. 0x34, 0x12 gives 0x1234 (4660);
        /// unlike the byte read there is no retry.
        /// </summary>
        public ushort HAL_I2C_ReadRegWord(byte reg)
        {
            byte[] cmd = new byte[65];
            ushort retval;
            cmd[0] = (byte)(Command_MaskReg | (byte)reg);
            API_I2C_WriteReadI2C(1, 2, cmd);
            retval = (ushort)(cmd[0] + (0x100 * cmd[1]));

            return retval;
        }

        /// <summary>
        /// A single byte with no command prefix, as used for the mode switches below.
        /// </summary>
        public void HAL_I2C_WriteRawByte(byte wrdata)
        {
            byte[] data = new byte[65];
            data[0] = wrdata;
            API_I2C_WriteReadI2C(1,0, data);
        }
        /// <summary>
        /// Reads with zero write length, so no register number is sent first.
        /// </summary>
        public byte HAL_I2C_ReadRawByte()
        {
            byte[] data = new byte[65];
            API_I2C_WriteReadI2C(0,1, data);
            return data[0];
        }
        /// <summary>
        /// Read-modify-write: bits in mask take their value from data, the rest keep the register's
        /// value, e.g. register 0xAA, mask 0x30, data 0x10 gives 0x9A; the register is then read
        /// again and that readback is returned.
        /// </summary>
        public byte HAL_I2C_WriteRegByte_Mask(byte reg, byte mask, byte data)
        {
            byte RegData = HAL_I2C_ReadRegByte(reg);
            RegData = (byte)(RegData & ~mask);
            data &= mask;
            RegData |= data;

            HAL_I2C_WriteRegByte(reg, RegData);
            RegData = HAL_I2C_ReadRegByte(reg);

            return RegData;
        }

        /// <summary>
        /// Same transfer as HAL_I2C_ReadRawByte.
        /// </summary>
        public byte ReadRawByte()
        {
            byte[] data = new byte[65];
            API_I2C_WriteReadI2C(0,1, data);

            return data[0];
        }
        /////////////////////////////////////////////////////////////////
        // Put VM into Test Mode so you can read and write to ROM
        /////////////////////////////////////////////////////////////////
        public void Set_Test_Mode()
        {
            byte[] data = new byte[1];
            data[0] = 0x0;
            // Sent raw, so Command_MaskReg is not applied to 0xE8.
            HAL_I2C_WriteRawByte(0xE8);
        }
        /////////////////////////////////////////////////////////////////
        // Set VM back to User Mode - resets all registers to power on state
        /////////////////////////////////////////////////////////////////
        public void Set_User_Mode()
        {
            byte[] data = new byte[1];
            data[0] = 0x0;
            // Also sent raw, without Command_MaskReg.
            HAL_I2C_WriteRawByte(0xE9);
        }

        /////////////////////////////////////////////////////////////////
        // Write some bytes to the ROM
        /////////////////////////////////////////////////////////////////
        public void WriteROM_I2C(byte StartAddress, byte Wlen, byte[] Data)
        {
            // StartAddress goes in byte 0 with the Wlen data bytes after it, so Wlen must be at
            // most 64; the length is raised by one to cover the address byte, e.g. 8 data bytes
            // send 9, straight to I2C address 0x50.
            byte[] data = new byte[65];

            data[0] = StartAddress;
            for (int i = 0; i < Wlen; i++)
                data[i + 1] = Data[i];

            Wlen++;
            MB2_API.WriteReadI2C_HID(0x50, Wlen, 0x00, data, false);
           
        }

        /////////////////////////////////////////////////////////////////
        // read some bytes from the ROM
        /////////////////////////////////////////////////////////////////
        public void ReadROM_I2C(byte StartAddress, byte ReadLength, ref byte[] Data)
        {
            // Data[0] is overwritten with the start address and then receives the ReadLength bytes
            // read back, so Data must hold at least ReadLength bytes.
            Data[0] = StartAddress;
            MB2_API.WriteReadI2C_HID(0x50, (byte)1, ReadLength, Data, false);
        }

        public void Set_Bit1_Level(bool enable)
        {
            MB2_API.Set_Port_Bit1_Level(MB2_API.Active_Device.Port, enable);
        }

        /// <summary>
        /// Makes the same call as Set_Bit1_Level.
        /// </summary>
        public void Set_Port_Out_HID1(bool enable)
        {
            MB2_API.Set_Port_Bit1_Level(MB2_API.Active_Device.Port, enable);
        }

        public void SetLEDState(bool enable)
        {
            MB2_API.Set_LED_HID(0x04, enable);
        }

        /// <summary>
        /// Writes six register/value pairs to the device at I2C address 0x23, each as its own
        /// two-byte transfer, in the order shown.
        /// </summary>
        public void Init_OpticalSwitch_White_LED()
        {
            byte[] data = new byte[65];

            data[0] = 0x00;
            data[1] = 0xFF;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

            data[0] = 0x06;
            data[1] = 0xFF;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

            data[0] = 0x07;
            data[1] = 0x00;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

            data[0] = 0x0F;
            data[1] = 0x40;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

            data[0] = 0x10;
            data[1] = 0x70;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

            data[0] = 0x11;
            data[1] = 0xFF;
            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);

        }

        /// <summary>
        /// Changes one bit of register 0x08 on the 0x23 device and keeps the others: the bit is 1
        /// shifted left LED times, then OR'd in or masked out of the value just read. For LED 2 and
        /// current 0x01, On writes 0x05; Off from 0x05 writes 0x01. Only LED 0 to 7 reach a bit of
        /// the written byte.
        /// </summary>
        public void Set_OpticalSwitch_White_LED(int LED, bool On)
        {
            int PortDown = 0x01;
            int LEDSetting = 0x01;

            for (int i = 0; i < LED; i++)
            {
                PortDown = PortDown << 1;
            }
            byte[] data = new byte[65];

            data[0] = 0x08;

            LEDSetting = Read_OpticalSwitch_White_LED(0x08);

            if (On)
                PortDown = PortDown | LEDSetting;
            else
                PortDown = LEDSetting & ~PortDown;

            data[1] = (byte)PortDown;

            MB2_API.WriteReadI2C_HID(0x23, 2, 0, data, false);
        }
        /// <summary>
        /// One-byte register read from address 0x23; the result is returned without a status check.
        /// </summary>
        public byte Read_OpticalSwitch_White_LED(byte Register)
        {
            byte[] data = new byte[65];

            data[0] = Register;

            MB2_API.WriteReadI2C_HID(0x23, 1, 1, data, false);

            return data[0];
        }

        /// <summary>
        /// Checks the HID write handle first, then the three status flags of the last transfer;
        /// with Debug_Enabled each failed flag gets its own message box.
        /// </summary>
        public bool Check_No_Error()
        {
            if (MB2_API.MB2_HID.EVM_ID.HID_Handles.write.IsClosed)
            {
                if(Debug_Enabled)
                    MessageBox.Show("HID Write Error - Device Closed");
                return false;
            }
            else if (!HAL_I2C_Get_Last_I2C_Status())
            {
                if (Debug_Enabled)
                {
                    if (!MB2_API.Last_Message_Protocol_OK)
                        MessageBox.Show("HID Message Protocol Error");

                    if (!MB2_API.Last_Receive_Success)
                        MessageBox.Show("HID Message Receive Error");

                    if (!MB2_API.Last_Send_Success)
                        MessageBox.Show("HID Message Send Error"); 
                }
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Uses the active device's port and multiplexer address.
        /// </summary>
        public byte Read_Gang()
        {
            return Read_Gang(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add);
        }

        /// <summary>
        /// Reads one byte from the multiplexer with a zero-length write.
        /// </summary>
        public byte Read_Gang(byte Port, byte Mux_Add)
        {
            byte[] data = new byte[65];

            bool sent = MB2_API.WriteReadI2C_HID(Port, Mux_Add, 0x00, 0x01, data, false);
            return data[0];
        }

        public bool Select_Gang(int shift)
        {
            return Select_Gang(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add, shift);
        }

        /// <summary>
        /// Writes a one-hot byte selecting channel shift, e.g. shift 3 writes 0x08; when the byte
        /// works out to 0 (shift 8 to 31) nothing is written and false is returned. The returned
        /// value is the write's success.
        /// </summary>
        public bool Select_Gang(byte Port, byte Mux_Add, int shift)
        {
            bool ret = false;
            byte[] data = new byte[65];

            byte value = (byte)(1 << shift);

            data[0] = value;
            if(data[0] != 0x00)
                ret = MB2_API.WriteReadI2C_HID(Port, Mux_Add, 0x01, 0x00, data, false);

            byte a = Read_Gang(Port, Mux_Add);

            return ret;

        }

        public void GangReadI2C_Word_Mask(byte Register, ushort[] prox, byte mask)
        {
            GangReadI2C_Word_Mask(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add, MB2_API.Active_Device.Address, Register, prox, mask);
        }
        /// <summary>
        /// Fills prox with values capped at 1023 for up to eight gang channels; prox needs at least
        /// eight elements on the embedded path.
        /// </summary>
        public void GangReadI2C_Word_Mask(byte Port, byte Mux_Add, byte Address, byte Register, ushort[] prox, byte mask)
        {
            byte[] data = new byte[65];
            byte reg = (byte)(Command_MaskReg | Register);

            ushort max_val = 0;

            // One request covers the channels in mask; the reply holds eight little-endian words
            // in data[0..15], all eight stored whatever the mask. E.g. 0x10, 0x05 gives 0x0510 =
            // 1296, stored as 1023. A failed request leaves prox unchanged.
            if (Embedded_Gang)
            {
                bool sent = MB2_API.GangReadI2C_HID((byte)(mask), 1, Port, Mux_Add, Address, reg, 2, data);

                if (!sent)
                    return;

                for (int i = 0; i < 16; i += 2)
                {
                    max_val = (ushort)((ushort)data[i] + (0x100 * (ushort)data[i + 1]));
                    if (max_val > 1023)
                        max_val = 1023;
                    prox[i / 2] = max_val;
                }
            }
            else
            {
                // Bit n of mask (0x01 for channel 0 up to 0x80 for channel 7) selects channel n in
                // turn; channels whose bits are clear keep their old prox values.
                if ((mask & 0x01) == 0x01)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 0, prox);
                if ((mask & 0x02) == 0x02)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 1, prox);
                if ((mask & 0x04) == 0x04)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 2, prox);
                if ((mask & 0x08) == 0x08)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 3, prox);
                if ((mask & 0x10) == 0x10)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 4, prox);
                if ((mask & 0x20) == 0x20)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 5, prox);
                if ((mask & 0x40) == 0x40)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 6, prox);
                if ((mask & 0x80) == 0x80)
                    Read_Selected_Prox(Port, Mux_Add, Address, Register, 7, prox);
            }
        }
        /// <summary>
        /// Switches the multiplexer to channel i, then reads two bytes from the register (with
        /// Command_MaskReg applied) at Address and stores them low byte first in prox[i], capped at
        /// 1023.
        /// </summary>
        public void Read_Selected_Prox(byte Port, byte Mux_Add, byte Address, byte Register, int i, ushort[] prox)
        {
            byte reg = (byte)(Command_MaskReg | Register);
            byte[] data = new byte[65];

            Select_Gang(Port, Mux_Add, i);
            data[0] = reg;

            MB2_API.WriteReadI2C_HID(Port, Address, 1, 2, data, false);

            prox[i] = (ushort)(data[0] + (0x100 * data[1]));
            if (prox[i] > 1023)
                prox[i] = 1023;
        }

        /// <summary>
        /// Device variants use the active device's port; the EVM variants pass port 0.
        /// </summary>
        public bool Read_Device_LinkedList(ref byte entry, ref byte entries, ref string id)
        {
            return MB2_API.Read_LinkedList_HID(MB2_API.Active_Device.Port, ref entry, ref entries, ref id);
        }
        public bool Read_EVM_LinkedList(ref byte entry, ref byte entries, ref string id)
        {
            return MB2_API.Read_LinkedList_HID(0, ref entry, ref entries, ref id);
        }
        public bool Write_Device_LinkedList(ref byte entries, string id)
        {
            return MB2_API.Write_LinkedList_HID(MB2_API.Active_Device.Port, ref entries, id);
        }
        public bool Write_EVM_LinkedList(ref byte entries, string id)
        {
            return MB2_API.Write_LinkedList_HID(0, ref entries, id);
        }

        public bool Read_Device_LinkedList(ref byte entry, ref byte entries, ref byte length, byte[] data)
        {
            return MB2_API.Read_LinkedList_HID(MB2_API.Active_Device.Port, ref entry, ref entries, ref length, data);
        }
        public bool Read_EVM_LinkedList(ref byte entry, ref byte entries, ref byte length, byte[] data)
        {
            return MB2_API.Read_LinkedList_HID(0, ref entry, ref entries, ref length, data);
        }
        public bool Write_Device_LinkedList(ref byte entries, byte length, byte[] data)
        {
            return MB2_API.Write_LinkedList_HID(MB2_API.Active_Device.Port, ref entries, length, data);
        }
        public bool Write_EVM_LinkedList(ref byte entries, byte length, byte[] data)
        {
            return MB2_API.Write_LinkedList_HID(0, ref entries, length, data);
        }

        public bool Erase_Device_LinkedList(byte port)
        {
            return MB2_API.Erase_LinkedList_HID(port);
        }

        public bool Erase_EVM_LinkedList()
        {
            return MB2_API.Erase_LinkedList_HID(0);
        }

        /// <summary>
        /// Reads the raw bytes of entry 0, erases the active device's list, then, if the list had
        /// entries, writes one back: the saved bytes when their first byte is at most '9', else a
        /// new id string. The result is the erase outcome in the first case and the write outcome
        /// in the second.
        /// </summary>
        public bool LinkedList_Erase_Device_Passwords()
        {
            byte entry = 0;
            byte entries = 0;
            byte length = 0;
            byte[] data = new byte[65];
            Read_Device_LinkedList(ref entry, ref entries, ref length, data);
            bool retval = Erase_Device_LinkedList(MB2_API.Active_Device.Port);
            if (entries > 0)
                if (data[0] <= '9')
                    Write_Device_LinkedList(ref entries, length, data);
                else
                {
                    // The id is the milliseconds from a fixed reference time to the local clock:
                    // ticks are 100 ns, so dividing by 10000 turns one second (10,000,000 ticks)
                    // into 1000.
                    DateTime current = System.DateTime.Now;
                    DateTime minTime = new DateTime(2011, 4, 1, 0, 0, 0);

                    long ms_since_April_1_2011 = ((current.Ticks - minTime.Ticks) / 10000);
                    string id = ms_since_April_1_2011.ToString();
                    retval = Write_Device_LinkedList(ref entries, id);
                }
            return retval;
        }
        public bool LinkedList_Erase_Device_All()
        {
            return Erase_Device_LinkedList(MB2_API.Active_Device.Port);
        }
        /// <summary>
        /// Entry 0 supplies the count and is never compared; entries 1 to entries − 1 are read one
        /// by one until one equals password. A failed header read gives false.
        /// </summary>
        public bool LinkedList_Check_Device_Password(string password)
        {
            string id = "";
            string length = "";
            byte entry = 0;
            byte entries = 0;
            bool retval = Read_Device_LinkedList(ref entry, ref entries, ref length);
            if (!retval)
                return false;

            for (byte index = 1; index < entries; index++)
            {
                entry = index;
                retval = Read_Device_LinkedList(ref entry, ref entries, ref id);
                if (id == password)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Reads every entry, erases the list down to the single entry
        /// LinkedList_Erase_Device_Passwords writes back, then re-adds each entry from index 1 that
        /// differs from remove, so every copy of remove is dropped.
        /// </summary>
        public void LinkedList_Remove_Device_Passwords(string remove)
        {
            string[] passwords = null;
            byte length = 0;
            LinkedList_Get_Device_Passwords(ref length, ref passwords);
            LinkedList_Erase_Device_Passwords();
            for (byte index = 1; index < length; index++)
            {
                if (passwords[index] != remove)
                    LinkedList_Add_Device_Password(passwords[index]);
            }
        }
        /// <summary>
        /// Joins all entries, entry 0 included, each followed by "\n\r"; if the header read fails
        /// the result is empty.
        /// </summary>
        public string LinkedList_Get_Device_Passwords()
        {
            string[] passwords = null;
            string retstr = "";
            byte index = 0;
            byte length = 0;
            LinkedList_Get_Device_Passwords(ref length, ref passwords);
            for (index = 0; index < length; index++)
            {
                retstr = retstr + passwords[index] + "\n\r";
            }
            return retstr;
        }
        /// <summary>
        /// Reading entry 0 sets entries, which sizes pw; each entry i is then read into pw[i]. On a
        /// failed header read entries is 0 and pw is left as passed.
        /// </summary>
        public void LinkedList_Get_Device_Passwords(ref byte entries, ref string[] pw)
        {
            byte index = 0;
            entries = 0;
            string id = "";

            bool retval = Read_Device_LinkedList(ref index, ref entries, ref id);
            if (!retval)
                return;

            pw = new string[entries];

            for (byte i = 0; i < entries; i++)
            {
                index = i;
                Read_Device_LinkedList(ref index, ref entries, ref pw[i]);
            }
        }
        /// <summary>
        /// Refuses when the header read fails or when entry or entries is already 255, the largest
        /// byte value.
        /// </summary>
        public bool LinkedList_Add_Device_Password(string password)
        {
            string id = "";
            byte entry = 0;
            byte entries = 0;
            bool retval = Read_Device_LinkedList(ref entry, ref entries, ref id);
            if (!retval)
                return false;
            if (entry == 255)
                return false;
            if (entries == 255)
                return false;

            return Write_Device_LinkedList(ref entries, password);
        }

        /// <summary>
        /// Reads from port 2; bytes 0 to 3 form a signed 32-bit value, lowest byte first, in
        /// hundredths, e.g. 0x10, 0x27, 0, 0 gives 10000 and returns 100.0.
        /// </summary>
        public double Read_Caliper()
        { byte port = 2;
            byte[] retbytes = new byte[65];
            bool sent = MB2_API.Read_Caliper_HID(port, retbytes);
            int caliper = (retbytes[3] << 24) + (retbytes[2] << 16) + (retbytes[1] << 8) + (retbytes[0]);
            
            m_Last_Caliper = (double)caliper / 100;
            return m_Last_Caliper;
        }
        
        /// <summary>
        /// Last value returned by Read_Caliper, 0 until it is first called.
        /// </summary>
        public double m_Last_Caliper = 0;

        /// <summary>
        /// Passes straight through to MB2_API; add_data is by ref so the callee can fill it.
        /// </summary>
        public bool ReadWriteMultipleRegisters_I2C(ref byte[,] add_data, bool READ_write)
        {
            bool written = MB2_API.ReadWriteMultipleRegisters_I2C(ref add_data, READ_write);
            return written;
        }
        public bool ReadWriteVariableInFirmware(ref ushort[,] var, string type, bool READ_write)
        {
            bool written = MB2_API.ReadWriteVariableInFirmware(ref var, type, READ_write);
            return written;
        }

    }
}
