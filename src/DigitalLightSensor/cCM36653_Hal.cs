/*
 * Talks to an I2C light and proximity sensor through the MB2 HID transfer call inherited from
 * cMB2_API_I2C, keeping a cached copy of each writable 16-bit register in a small field-parser
 * object. Each Set_ method changes one field of the cached register, copies it into the public
 * Device snapshot and writes the whole cached word back, so the register's other fields are sent
 * as cached rather than as read from the chip. Each Get_ method reads the word, replaces the cache
 * and refreshes one Device field. Get_Data and its helpers read the channel data registers into
 * Device and derive lux and colour temperature, using the integration-time setting already held in
 * Device. Reset clears the caches, writes them out and zeroes Device, and the remaining helpers
 * convert register settings to milliseconds or persistence counts and back.
 */
using System;
using System.Linq;

namespace DigitalLightSensor
{
    /// <summary>
    /// The caches are built from value 0 in the constructor, not from the chip. A Set_ call made
    /// before any Get_ or Reset therefore writes the cached zeros into the other fields of that
    /// register.
    /// </summary>
    public class cCM36653_Hal : cMB2_API_I2C
    {

        //---------------------------------------------------//
        //  Device I2C Slave address

        static byte I2CAddr = 0x60;

        //---------------------------------------------------//
        //  Device Registers

        static byte rCS_CONF   = 0x00;    //  Als/White configuration
        /// <summary>
        /// The upper and lower ALS thresholds sit in two separate registers and each fills all 16
        /// bits, so their parsers expose Contents directly rather than a masked field.
        /// </summary>
        static byte rALS_THDH  = 0x01;    //  Als/White upper threshold
        static byte rALS_THDL  = 0x02;    //  Als/White lower threshold

        static byte rPS_CONF   = 0x03;    //  PS configurations
        /// <summary>
        /// Both PS thresholds share this one register, with PS_THDL in the low byte and PS_THDH in
        /// the high byte, so setting either one rewrites both from the cache.
        /// </summary>
        static byte rPS_THD    = 0x05;    //  PS thresholds
        static byte rPS_CANC   = 0x06;    //  PS cancel level

        /// <summary>
        /// The data registers from here to rWHITE_DATA have no cached parser. Only Get_PS_Data and
        /// Get_CS_Data read them.
        /// </summary>
        static byte rPS_DATA   = 0x07;    //  Proximity data

        static byte rCS_R_DATA = 0x08;    //  Red channel data
        static byte rCS_G_DATA = 0x09;    //  Green channel data
        static byte rCS_B_DATA = 0x0A;    //  Blue channel data
        static byte rWHITE_DATA= 0x0B;    //  White channel data

        /// <summary>
        /// Read by Get_Data, by each interrupt-flag getter and by Reset, which drops the value.
        /// </summary>
        static byte rINT_FLG   = 0x0C;    //  Interrupt flags
        /// <summary>
        /// Read only by Get_ID_REG, which returns the word without storing it in Device.ID.
        /// </summary>
        static byte rID        = 0x0D;    //  Device ID/version

        //---------------------------------------------------//
        //  Device register field definitions

        protected class cCS_CONF_REG : cRegParser
        {
            //  CS_CONF 
            //
            //  [15-6] Reserved
            //  [5-4]  RGBW_IT - configure integration time of 4 channels (RGBW)
            //  [3-2]  ALS_PERS - ALS interrupt persistence
            //  [1]    ALS_INT_EN - Enable ALS interrupt
            //  [0]    SD - Shutdown

            public cCS_CONF_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            /// <summary>
            /// Each property passes the mask and shift shown to GetField and SetField. RGBW_IT is
            /// two bits wide, so its setting can index the four-entry ALS_IntegTime and
            /// ALS_Sensitivity tables.
            /// </summary>
            public int RGBW_IT
            {
                get { return GetField(0x0030, 4); }  // get [5:4]
                set { SetField(value, 0x0030, 4); }  // set [5:4]
            }

            public int ALS_PERS
            {
                get { return GetField(0x000C, 2); }  // get [3:2]
                set { SetField(value, 0x000C, 2); }  // set [3:2]
            }

            public int ALS_INT_EN
            {
                get { return GetField(0x0002, 1); }   // get [1]
                set { SetField(value, 0x0002, 1); }   // set [1]
            }

            /// <summary>
            /// The register layout names this bit SD, but the code calls it CS_SD here, in Device
            /// and in Set_CS_SD/Get_CS_SD.
            /// </summary>
            public int CS_SD
            {
                get { return GetField(0x0001, 0); }  // get [0]
                set { SetField(value, 0x0001, 0); }  // set [0]
            }
        }

        protected class cALS_THDH_REG : cRegParser
        {
            //  ALS_THDH
            //
            //  [15-0] ALS_THDH - ALS upper threshold window setting

            public cALS_THDH_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            /// <summary>
            /// Reading and writing Contents uses the whole word, so this property applies no mask
            /// or shift.
            /// </summary>
            public int ALS_THDH
            {
                get { return Contents; }  // get [15:0]
                set { Contents = value; }  // set [15:0]
            }
        }

        protected class cALS_THDL_REG : cRegParser
        {
            //  ALS_THDL
            //
            //  [15-0] ALS_THDL - ALS low threshold window setting

            public cALS_THDL_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            public int ALS_THDL
            {
                get { return Contents; }  // get [15:0]
                set { Contents = value; }  // set [15:0]
            }
        }


        /// <summary>
        /// All eight PS settings share this one word, so any PS Set_ call sends the cached values
        /// of the other seven along with the new one.
        /// </summary>
        protected class cPS_CONF_REG : cRegParser
        {
            //  PS_CONF
            //  [15-14]   P_ITB
            //  [13]      P_SMART_PERS
            //  [12-10]   LED_I
            //  [9-8]     PS_INT
            //  [7-6]     PS_Duty
            //  [5-4]     PS_IT
            //  [3-2]     PS_PERS
            //  [1]       Reserved
            //  [0]       PS_SD

            public cPS_CONF_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            public int PS_ITB
            {
                get { return GetField(0xC000, 14); }  // get [15:14]
                set { SetField(value, 0xC000, 14); }  // set [15:14]
            }

            public int PS_SMART_PERS
            {
                get { return GetField(0x2000, 13); }  // get [13]
                set { SetField(value, 0x2000, 13); }  // set [13]
            }

            /// <summary>
            /// The 0x1C00 mask spans bits 12 to 10, making this the only three-bit field in
            /// PS_CONF, with settings 0–7. The others are one or two bits wide.
            /// </summary>
            public int LED_I
            {
                get { return GetField(0x1C00, 10); }  // get [12:10]
                set { SetField(value, 0x1C00, 10); }  // set [12:10]
            }

            public int PS_INT
            {
                get { return GetField(0x0300, 8); }   // get [9:8]
                set { SetField(value, 0x0300, 8); }   // set [9:8]
            }

            public int PS_Duty
            {
                get { return GetField(0x00C0, 6); }   // get [7:6]
                set { SetField(value, 0x00C0, 6); }   // set [7:6]
            }

            public int PS_IT
            {
                get { return GetField(0x0030, 4); }   // get [5:4]
                set { SetField(value, 0x0030, 4); }   // set [5:4]
            }

            public int PS_PERS
            {
                get { return GetField(0x000C, 2); }   // get [3:2]
                set { SetField(value, 0x000C, 2); }   // set [3:2]
            }

            public int PS_SD
            {
                get { return GetField(0x0001, 0); }  // get [0]
                set { SetField(value, 0x0001, 0); }  // set [0]
            }
        }

        protected class cPS_THD_REG : cRegParser
        {
            //  PS_THD
            //
            //  [15-8]  PS_THDH
            //  [7-0]   PS_THDL

            public cPS_THD_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            public int PS_THDL
            {
                get { return GetField(0x00FF, 0); }   // get [7:0]
                set { SetField(value, 0x00FF, 0); }   // set [7:0]
            }

            public int PS_THDH
            {
                get { return GetField(0xFF00, 8); }   // get [15:8]
                set { SetField(value, 0xFF00, 8); }   // set [15:8]
            }

        }
        protected class cPS_CANC_REG : cRegParser
        {
            //  PS_CANC
            //
            //  [15-8] reserved
            //  [7-0]  PDS_CANC

            public cPS_CANC_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            /// <summary>
            /// Only the low byte is exposed. The reserved upper byte goes back to the chip exactly
            /// as the cache holds it.
            /// </summary>
            public int PS_CANC
            {
                get { return GetField(0x00FF, 0); }
                set { SetField(value, 0x00FF, 0); }
            }
        }

        /// <summary>
        /// This register has getters only, and no Set_ method writes it. Bits 11 and 10 appear in
        /// the layout but have no property.
        /// </summary>
        protected class cINT_FLG_REG : cRegParser
        {
            // INT_FLG (read-only)
            //  [15]    reserved
            //  [14]    PS_SPFLAG
            //  [13]    ALS_IF_L
            //  [12]    ALS_IF_H
            //  [11]    VCNEAR_F
            //  [10]    CLOSE_F
            //  [9]     PS_IF_CLOSE
            //  [8]     PS_IF_AWAY
            //  [7-0]   reserved

            public cINT_FLG_REG(int value) : base(value, 0xFFFFUL, 0)
            {
            }

            public int PS_SPFLAG
            {
                get { return GetField(0x4000, 14); }  // get [14]
            }

            public int ALS_IF_L
            {
                get { return GetField(0x2000, 13); }  // get [13]
            }

            public int ALS_IF_H
            {
                get { return GetField(0x1000, 12); }  // get [12]
            }

            public int PS_IF_CLOSE
            {
                get { return GetField(0x0200, 9); }   // get [9]
            }

            public int PS_IF_AWAY
            {
                get { return GetField(0x0100, 8); }   // get [8]
            }
        }


        //---------------------------------------------------//

        public struct SensorData

        {
            /// <summary>
            /// Only Reset writes this field, setting it to 0. Get_ID_REG does not store the ID word
            /// here.
            /// </summary>
            public int ID;

            /// <summary>
            /// The configuration fields below hold the last value set or read through the matching
            /// Set_/Get_ method, not a fresh device read.
            /// </summary>
            public int RGBW_IT;
            public int ALS_PERS;
            public int ALS_INT_EN;
            public int CS_SD;

            public int ALS_THDH;
            public int ALS_THDL;

            public int PS_Duty;
            public int PS_IT;
            public int PS_PERS;
            public int PS_SD;

            public int PS_ITB;
            public int PS_SMART_PERS;
            public int LED_I;
            public int PS_INT;

            public int PS_THDL;
            public int PS_THDH;
            

            public int PS_CANC;

            /// <summary>
            /// Holds the whole INT_FLG word, not a single flag.
            /// </summary>
            public int INT_Flags;

            public int DataR;
            public int DataG;
            public int DataB;
            public int DataW;

            /// <summary>
            /// Lux and CT are filled only by Get_CS_Data, from the channel counts read in that
            /// call.
            /// </summary>
            public double Lux;
            public double CT;

            public int DataPS;

        }

        // local cached device data

        private cCS_CONF_REG     mCS_CONF;  // color sensor configurations

        /// <summary>
        /// One parser per register. Setters and getters of fields in the same register share one
        /// cache object, so a read through one getter changes what the next setter writes.
        /// </summary>
        private cALS_THDH_REG    mALS_THDH;
        private cALS_THDL_REG    mALS_THDL;

        private cPS_CONF_REG     mPS_CONF;

        private cPS_THD_REG      mPS_THD;
        private cPS_CANC_REG     mPS_CANC;

        private cINT_FLG_REG     mINT_FLG;


        /// <summary>
        /// Device is a struct field, so copying it into a local takes a snapshot. Later Get_ calls
        /// update this field, not the copy.
        /// </summary>
        public SensorData Device;

        //---------------------------------------------------//
        //  constructor

        public cCM36653_Hal(): base()
        {
            //  initialize local cached device state
            mCS_CONF   = new cCS_CONF_REG(0);

            mALS_THDH  = new cALS_THDH_REG(0);
            mALS_THDL  = new cALS_THDL_REG(0);

            mPS_CONF   = new cPS_CONF_REG(0);

            mPS_THD    = new cPS_THD_REG(0);
            mPS_CANC   = new cPS_CANC_REG(0);

            mINT_FLG   = new cINT_FLG_REG(0);
        }

        //---------------------------------------------------//
        //  I2C functions to convert our data to a format
        //  that MB2_API library can use

        public void Write_Data_Word(byte cmd, UInt16 data)
        {
            // Data format required by the MB2 API function
            byte[] write_buffer = new byte[64 + 1];  // format with rom bootloader

            // setup I2C buffer
            write_buffer[0] = cmd;
            // After the register code, the word goes low byte first, making a three-byte write.
            // For example, 0x1234 to register 0x03 sends 0x03, 0x34, 0x12.
            write_buffer[1] = (byte)(data & 0xFF);
            write_buffer[2] = (byte)(data >> 8);

            // Send the command to the device
            MB2_API.WriteReadI2C_HID(
                I2CAddr,                                // I2C slave address
                (byte)3,                                // 3 bytes to write
                (byte)0,                                // NO bytes to read
                write_buffer,                           // use this buffer
                false                                   // don't use repeated reader flag
                );
        }

        /// <summary>
        /// Sends the single register byte, then asks for two bytes back with the repeated flag set.
        /// The buffer is sized 65 like the write path.
        /// </summary>
        public UInt16 Read_Data_Word(byte cmd)
        {
            // data format required by the MB2 API function
            byte[] read_buffer = new byte[64 + 1];

            // register/command to read
            read_buffer[0] = cmd;

            // Send the command 
            MB2_API.WriteReadI2C_HID(
                I2CAddr,                                // I2C slave address
                (byte)1,                                // 1 byte to write
                (byte)2,                                // 2 bytes to read
                read_buffer,                            // use this buffer
                true);                                  // use repeated reader flag

            // Index 0 is taken as the low byte and index 1 as the high byte, matching the write
            // order. For example, 0x34 and 0x12 give 0x1234.
            return (UInt16)((read_buffer[1] << 8) + read_buffer[0]);
        }

        //---------------------------------------------------//
        //  Functions to query or set device fields

        public void Set_RGBW_IT(int sd)
        {
            // The field goes into the cache first. Device then gets the value read back from the
            // cache rather than the raw argument, and last the full cached word is written. Every
            // Set_ below follows this order.
            mCS_CONF.RGBW_IT = sd;
            Device.RGBW_IT = mCS_CONF.RGBW_IT;
            Write_Data_Word(rCS_CONF, mCS_CONF.WordValue);
        }

        /// <summary>
        /// Reading replaces the whole cached CS_CONF word, so a later Set_ on another CS_CONF field
        /// writes back what the chip held. Only Device.RGBW_IT changes, and Get_CS_Data uses it to
        /// pick the lux sensitivity.
        /// </summary>
        public int Get_RGBW_IT()
        {
            mCS_CONF.Contents = Read_Data_Word(rCS_CONF);
            Device.RGBW_IT = mCS_CONF.RGBW_IT;
            return mCS_CONF.RGBW_IT;
        }

        public void Set_ALS_PERS(int sd)
        {
            mCS_CONF.ALS_PERS = sd;
            Device.ALS_PERS = mCS_CONF.ALS_PERS;
            Write_Data_Word(rCS_CONF, mCS_CONF.WordValue);
        }

        public int Get_ALS_PERS()
        {
            mCS_CONF.Contents = Read_Data_Word(rCS_CONF);
            Device.ALS_PERS = mCS_CONF.ALS_PERS;
            return mCS_CONF.ALS_PERS;
        }

        public void Set_ALS_INT_EN(int sd)
        {
            mCS_CONF.ALS_INT_EN = sd;
            Device.ALS_INT_EN = mCS_CONF.ALS_INT_EN;
            Write_Data_Word(rCS_CONF, mCS_CONF.WordValue);
        }

        public int Get_ALS_INT_EN()
        {
            mCS_CONF.Contents = Read_Data_Word(rCS_CONF);
            Device.ALS_INT_EN = mCS_CONF.ALS_INT_EN;
            return mCS_CONF.ALS_INT_EN;
        }

        /// <summary>
        /// Setting this bit also sends RGBW_IT, ALS_PERS and ALS_INT_EN exactly as cached.
        /// </summary>
        public void Set_CS_SD(int sd)
        {
            mCS_CONF.CS_SD = sd;
            Device.CS_SD = mCS_CONF.CS_SD;
            Write_Data_Word(rCS_CONF, mCS_CONF.WordValue);
        }

        public int Get_CS_SD()
        {
            mCS_CONF.Contents = Read_Data_Word(rCS_CONF);
            Device.CS_SD = mCS_CONF.CS_SD;
            return mCS_CONF.CS_SD;
        }

        /// <summary>
        /// The threshold replaces the entire cached word, since this register has no other fields.
        /// </summary>
        public void Set_ALS_THDH(int sd)
        {
            mALS_THDH.ALS_THDH = sd;
            Device.ALS_THDH = mALS_THDH.ALS_THDH;
            Write_Data_Word(rALS_THDH, mALS_THDH.WordValue);
        }

        public int Get_ALS_THDH()
        {
            mALS_THDH.Contents = Read_Data_Word(rALS_THDH);
            Device.ALS_THDH = mALS_THDH.ALS_THDH;
            return mALS_THDH.ALS_THDH;
        }

        public void Set_ALS_THDL(int sd)
        {
            mALS_THDL.ALS_THDL = sd;
            Device.ALS_THDL = mALS_THDL.ALS_THDL;
            Write_Data_Word(rALS_THDL, mALS_THDL.WordValue);
        }

        public int Get_ALS_THDL()
        {
            mALS_THDL.Contents = Read_Data_Word(rALS_THDL);
            Device.ALS_THDL = mALS_THDL.ALS_THDL;
            return mALS_THDL.ALS_THDL;
        }

        /// <summary>
        /// Calling any PS_CONF getter first keeps the other seven cached fields matching the chip
        /// before this write.
        /// </summary>
        public void Set_PS_ITB(int sd)
        {
            mPS_CONF.PS_ITB = sd;
            Device.PS_ITB = mPS_CONF.PS_ITB;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_ITB()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_ITB = mPS_CONF.PS_ITB;
            return mPS_CONF.PS_ITB;
        }

        public void Set_PS_SMART_PERS(int sd)
        {
            mPS_CONF.PS_SMART_PERS = sd;
            Device.PS_SMART_PERS = mPS_CONF.PS_SMART_PERS;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_SMART_PERS()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_SMART_PERS = mPS_CONF.PS_SMART_PERS;
            return mPS_CONF.PS_SMART_PERS;
        }

        public void Set_LED_I(int sd)
        {
            mPS_CONF.LED_I = sd;
            Device.LED_I = mPS_CONF.LED_I;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_LED_I()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.LED_I = mPS_CONF.LED_I;
            return mPS_CONF.LED_I;
        }

        public void Set_PS_INT(int sd)
        {
            mPS_CONF.PS_INT = sd;
            Device.PS_INT = mPS_CONF.PS_INT;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_INT()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_INT = mPS_CONF.PS_INT;
            return mPS_CONF.PS_INT;
        }

        public void Set_PS_Duty(int sd)
        {
            mPS_CONF.PS_Duty = sd;
            Device.PS_Duty = mPS_CONF.PS_Duty;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_Duty()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_Duty = mPS_CONF.PS_Duty;
            return mPS_CONF.PS_Duty;
        }

        public void Set_PS_IT(int sd)
        {
            mPS_CONF.PS_IT = sd;
            Device.PS_IT = mPS_CONF.PS_IT;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_IT()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_IT = mPS_CONF.PS_IT;
            return mPS_CONF.PS_IT;
        }

        public void Set_PS_PERS(int sd)
        {
            mPS_CONF.PS_PERS = sd;
            Device.PS_PERS = mPS_CONF.PS_PERS;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_PERS()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_PERS = mPS_CONF.PS_PERS;
            return mPS_CONF.PS_PERS;
        }

        public void Set_PS_SD(int sd)
        {
            mPS_CONF.PS_SD = sd;
            Device.PS_SD = mPS_CONF.PS_SD;
            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);
        }

        public int Get_PS_SD()
        {
            mPS_CONF.Contents = Read_Data_Word(rPS_CONF);
            Device.PS_SD = mPS_CONF.PS_SD;
            return mPS_CONF.PS_SD;
        }

        /// <summary>
        /// Writing the low byte also sends the cached high byte. For example, a cached PS_THDH of
        /// 0x40 and a new PS_THDL of 0x10 give the word 0x4010.
        /// </summary>
        public void Set_PS_THDL(int sd)
        {
            mPS_THD.PS_THDL = sd;
            Device.PS_THDL = mPS_THD.PS_THDL;
            Write_Data_Word(rPS_THD, mPS_THD.WordValue);
        }

        public int Get_PS_THDL()
        {
            mPS_THD.Contents = Read_Data_Word(rPS_THD);
            Device.PS_THDL = mPS_THD.PS_THDL;
            return mPS_THD.PS_THDL;
        }

        public void Set_PS_THDH(int sd)
        {
            mPS_THD.PS_THDH = sd;
            Device.PS_THDH = mPS_THD.PS_THDH;
            Write_Data_Word(rPS_THD, mPS_THD.WordValue);
        }

        public int Get_PS_THDH()
        {
            mPS_THD.Contents = Read_Data_Word(rPS_THD);
            Device.PS_THDH = mPS_THD.PS_THDH;
            return mPS_THD.PS_THDH;
        }

        /// <summary>
        /// The write carries the cached reserved upper byte along with the new cancel level.
        /// </summary>
        public void Set_PS_CANC(int sd)
        {
            mPS_CANC.PS_CANC = sd;
            Device.PS_CANC = mPS_CANC.PS_CANC;
            Write_Data_Word(rPS_CANC, mPS_CANC.WordValue);
        }

        public int Get_PS_CANC()
        {
            mPS_CANC.Contents = Read_Data_Word(rPS_CANC);
            Device.PS_CANC = mPS_CANC.PS_CANC;
            return mPS_CANC.PS_CANC;
        }


        //  interrupt flags, prox sensor partial flag, white/als below low threshold
        //                   white/als above high threshold 
        //                   prox sensor closer than high threshold
        //                   prox sensor farther than low threshold

        public int Get_PS_SPFLAG()
        {
            // Each flag getter makes its own I2C read of the whole flag word, so two getters
            // called in turn may see different readings. Device.INT_Flags keeps the word from the
            // latest read.
            mINT_FLG.Contents = Read_Data_Word(rINT_FLG);
            Device.INT_Flags = mINT_FLG.Contents;
            return mINT_FLG.PS_SPFLAG;
        }

        public int Get_ALS_IF_L()
        {
            mINT_FLG.Contents = Read_Data_Word(rINT_FLG);
            Device.INT_Flags = mINT_FLG.Contents;
            return mINT_FLG.ALS_IF_L;
        }

        public int Get_ALS_IF_H()
        {
            mINT_FLG.Contents = Read_Data_Word(rINT_FLG);
            Device.INT_Flags = mINT_FLG.Contents;
            return mINT_FLG.ALS_IF_H;
        }

        public int Get_PS_IF_CLOSE()
        {
            mINT_FLG.Contents = Read_Data_Word(rINT_FLG);
            Device.INT_Flags = mINT_FLG.Contents;
            return mINT_FLG.PS_IF_CLOSE;
        }

        public int Get_PS_IF_AWAY()
        {
            mINT_FLG.Contents = Read_Data_Word(rINT_FLG);
            Device.INT_Flags = mINT_FLG.Contents;
            return mINT_FLG.PS_IF_AWAY;
        }

        /// <summary>
        /// The raw word is returned, and Device.ID is left unchanged.
        /// </summary>
        public int Get_ID_REG()
        {
            return Read_Data_Word(rID);
        }

        // reset fields to default
        public void Reset()
        {
            // All caches are reset before any write, and the writes then follow register order.
            // Device is zeroed afterwards directly, not copied from the caches.
            mCS_CONF.Reset();

            mALS_THDH.Reset();
            mALS_THDL.Reset();

            mPS_CONF.Reset();

            mPS_THD.Reset();
            mPS_CANC.Reset();

            mINT_FLG.Reset();

            Write_Data_Word(rCS_CONF, mCS_CONF.WordValue);

            Write_Data_Word(rALS_THDH, mALS_THDH.WordValue);
            Write_Data_Word(rALS_THDL, mALS_THDL.WordValue);

            Write_Data_Word(rPS_CONF, mPS_CONF.WordValue);

            Write_Data_Word(rPS_THD, mPS_THD.WordValue);
            Write_Data_Word(rPS_CANC, mPS_CANC.WordValue);

            // The value read here is discarded. Device.INT_Flags is set to 0 below instead.
            Read_Data_Word(rINT_FLG);

            Device.ID = 0;
            Device.RGBW_IT = 0;
            Device.ALS_PERS = 0;
            Device.ALS_INT_EN = 0;
            Device.CS_SD = 0;
            Device.ALS_THDH = 0;
            Device.ALS_THDL = 0;
            Device.PS_Duty = 0;
            Device.PS_IT = 0;
            Device.PS_PERS = 0;
            Device.PS_SD = 0;
            Device.PS_ITB = 0;
            Device.PS_SMART_PERS = 0;
            Device.LED_I = 0;
            Device.PS_INT = 0;
            Device.PS_THDL = 0;
            Device.PS_THDH = 0;
            Device.PS_CANC = 0;
            Device.INT_Flags = 0;
            Device.DataR = 0;
            Device.DataG = 0;
            Device.DataB = 0;
            Device.DataW = 0;
            Device.Lux = 0.0;
            Device.CT = 0.0;
            Device.DataPS = 0;


        }

        // Read all sensor registers
        public void Get_Data()
        {
            // Colour data is read and converted first, then proximity, then the raw flag word.
            // That makes several separate I2C transfers, not one snapshot.
            Get_CS_Data();
            Get_PS_Data();
            Device.INT_Flags = Read_Data_Word(rINT_FLG);
        }

        // Read color sensor registers
        public void Get_CS_Data()
        {
            Device.DataR = Read_Data_Word(rCS_R_DATA);
            Device.DataG = Read_Data_Word(rCS_G_DATA);
            Device.DataB = Read_Data_Word(rCS_B_DATA);
            Device.DataW = Read_Data_Word(rWHITE_DATA);
            // Uses Device.RGBW_IT as cached, which is 0 after construction or Reset until
            // Set_RGBW_IT or Get_RGBW_IT runs, so lux uses the first sensitivity entry until then.
            Device.Lux   = CalcLux(Device.RGBW_IT, Device.DataG, Device.DataW);
            // CT is derived from all four channels read just above.
            Device.CT    = CalcCT(Device.DataR, Device.DataG, Device.DataB, Device.DataW);
        }

        //  Read prox sensor registers
        public void Get_PS_Data()
        {
            // Only the raw proximity word is stored. No conversion is applied.
            Device.DataPS = Read_Data_Word(rPS_DATA);
        }

        //  Calculate LUX based on current reading and settings (from App note)
        public double CalcLux(int als_it, int green, int white)
        {
            // als_it indexes ALS_Sensitivity, so it must be 0–3. CCF is picked from three bands of
            // the green-to-white ratio.
            double z = 0.0;
            double CCF = 0.0;
            // A white reading of zero makes this ratio infinite or NaN; a green reading of zero
            // returns zero lux below rather than NaN.
            double CCT = (double)green / (double)white;

            // A ratio of exactly 0.9 falls into the middle band, because the first test is
            // strictly greater. At 0.5 the middle formula gives 0.325.
            if (CCT > 0.9) CCF = 1.39702;  // CCF value in App note is incorrect!
            else if ( (CCT >= 0.5) && (CCT <=0.90) ) CCF = (2.61 * CCT - 0.98);  // CCF value in App note is incorrect!
            else CCF = 0.32519;

            if (green == 0) return 0.0;
            // Dividing by CCT cancels the green factor, so for nonzero green the result is white ×
            // sensitivity × CCF. For example, green 450, white 500 and als_it 0 give CCT 0.9 and
            // CCF 2.61×0.9−0.98 = 1.369, so lux ≈ 500×0.176×1.369 ≈ 120.5.
            z = green * ALS_Sensitivity[als_it] * CCF / CCT;

            return z;
        }

        //  Calculate Color Temperature (CT) based on current reading and settings (from App note)
        public double CalcCT(int red, int green, int blue, int white)
        {
            // The green-to-white ratio picks one of three curves of x, which is (red − blue)/green
            // plus 0.4. A green of zero makes x infinite or NaN.
            double CT = 0.0;
            double CCT = (double)green / (double)white;
            double x = (double)(red - blue) / (double)green + 0.4;

            if (CCT < 0.5)
            {
                // In this band and the high band, an x outside the range gives a fixed CT computed
                // at 1.4 or 0.15 respectively, whichever side x falls on.
                if (x >= 0.85 && x <= 1.4) CT = 2900.0 * Math.Pow(x, -0.53);
                else CT = 2900.0 * Math.Pow(1.4, -0.53);
            }
            else if (CCT > 0.9)
            {
                if (x >= 0.15 && x <= 0.85) CT = 2500.0 * Math.Pow(x, -0.53);
                else CT = 2500.0 * Math.Pow(0.15, -0.53);
            }
            else
            {
                // Outside 0.4–1.1, the middle band falls back to the low band's formula applied to
                // the actual x. For example, red 200, green 100, blue 100 and white 200 give CCT
                // 0.5 and x 1.4, so CT = 2900×1.4^−0.53 ≈ 2426.
                if (x >= 0.4 && x <= 1.1) CT = 2700.0 * Math.Pow(x, -1.126);
                else CT = 2900.0 * Math.Pow(x, -0.53);
            }

            return CT;

        }


        //  Convert IT setting to ms value and back
        //  These constants are helpful when calculating LUX

        //  Integration time constants (in ms) for ALS module
        //  (index align with register setting!)
        public int[]
        ALS_IntegTime = { 80, 160, 320, 640 };

        // ALS scaling factors for different IT settings in ms-Lux
        // from datasheet
        public double[]
        ALS_Sensitivity = { 0.176, 0.088, 0.044, 0.022 };

        //  Convert ALS IT setting (0-3 per CM36653 datasheet) to ms value
        public int ALS_IntegTime2ms(int it_setting)
        {
            // Out-of-range settings are clamped, so −1 gives 80 and 5 gives 640.
            if (it_setting < 0) it_setting = 0;
            if (it_setting > 3) it_setting = 3;
            // ALS_IntegTime and ALS_Sensitivity share the 0–3 index. Each pair multiplies to
            // 14.08, so doubling the time halves the lux per count.
            return ALS_IntegTime[it_setting];
        }

        //  Convert ms value to ALS IT setting (0-3 per CM36653 datasheet)
        public int ms2ALS_IntegTime(int ms)
        {
            int it = 0;

            // Rounds up to the next available time: 200 ms gives 2 (320 ms), above 640 gives 3,
            // and 80 or less, negatives included, gives 0.
            if (ms <= ALS_IntegTime[0]) it = 0;
            else if (ms <= ALS_IntegTime[1]) it = 1;
            else if (ms <= ALS_IntegTime[2]) it = 2;
            else it = 3;

            return it;
        }

        public int ALS_PERS2Count(int pers)
        {
            int cnt;

            // Setting 3, and any value outside 0–2 including negatives, maps to 8. The count
            // doubles with each setting.
            switch (pers)
            {
                case 0: cnt = 1;
                        break;
                case 1: cnt = 2;
                        break;
                case 2: cnt = 4;
                        break;
                default: cnt = 8;
                        break;
            }

            return cnt;
        }

        public int Count2ALS_PERS(int count)
        {
            int pers = 0;

            // Counts round up to the next power of two: 3 gives 2 (four samples), 5 or more gives
            // 3, and 0 or negative gives 0.
            if (count <= 1) pers = 0;
            else if (count <= 2) pers = 1;
            else if (count <= 4) pers = 2;
            else pers = 3;

            return pers;
        }

        public int PS_PERS2Count(int pers)
        {
            // The setting is clamped to 0–3 and the count is setting + 1, so counts run 1–4 rather
            // than doubling as in ALS_PERS2Count.
            if (pers < 0) pers = 0;
            if (pers > 3) pers = 3;      
            return pers + 1;
        }

        public int Count2PS_PERS(int count)
        {
            // This is the inverse of PS_PERS2Count with the same clamp, so 0 gives 0 and 10 gives
            // 3.
            int pers = count - 1;
            if (pers < 0) pers = 0;
            if (pers > 3) pers = 3;
            return pers;
        }
    }

}
