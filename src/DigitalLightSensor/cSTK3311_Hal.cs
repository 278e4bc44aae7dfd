/*
 * Gives a host program register-level control of a digital ambient-light and proximity sensor over
 * I2C. Every transfer goes through MB2_API.WriteReadI2C_HID to one fixed device address. Each chip
 * register has a cached parser object that splits its byte or 16-bit word into named bit fields,
 * and the public Device value mirrors those fields for callers. A Get_ method reads the whole
 * register from the chip into its parser, copies fields into Device and returns one. A Set_ method
 * changes one field in the cached parser, copies it to Device and writes the whole register back.
 * Reset rewrites the writable registers and re-reads them all, and helper methods convert
 * integration-time and persistence codes.
 */
using System;
using System.Xml.Serialization;

namespace DigitalLightSensor
{
    /// <summary>
    /// Each instance keeps its own parsers and Device mirror, while the device address and register
    /// numbers are static and shared by all instances.
    /// </summary>
    public class cSTK3311_Hal : cMB2_API_I2C
    {
        
        /// <summary>
        /// One int per named register field, assigned by the Get_ and Set_ methods; fields stay 0
        /// until some Get_ or Set_ call touches them, since the constructor leaves Device at its
        /// default.
        /// </summary>
        public struct SensorData
        {
            public int EN_IRS;
            public int EN_AK;
            public int EN_ASO;
            public int EN_IRO;
            public int EN_WAIT;
            public int EN_ALS;
            public int EN_PS;
            public int PRS_PS;
            public int GAIN_PS;
            public int IT_PS;
            public int PRS_ALS;
            public int GAIN_ALS;
            public int IT_ALS;
            public int IRDR_LED;
            public int DT_LED;
            public int INT_CTRL;
            public int INT_OUI;
            public int INT_ALS;
            public int INT_PS;
            public int WAIT;
            public int THDH_PS;
            public int THDL_PS;
            public int THDH_ALS;
            public int THDL_ALS;
            public int FLG_ALSDR;
            public int FLG_PSDR;
            public int FLG_ALSINT;
            public int FLG_PSINT;
            public int FLG_OUI;
            public int FLG_IRRDY;
            public int FLG_NF;
            public int DATA_PS;
            public int DATA_ALS;
            public int DATA_OFFSET;
            public int DATA_IR;
            public int ID;
            public int RSRVD;
        };
        
      
        /// <summary>
        /// Every byte and word transfer in this class is sent to this address; being static and not
        /// read-only, a change here would retarget every instance.
        /// </summary>
        static byte I2CAddr = 0x48;

        static byte	rSTATE				=	0;  //R/W the enable status for IRS, ALS, PS, Reset etc.
        static byte rPSCTRL		        =	1;  //R/W the operating mode and related configurations of PS (proximity sensor)
        static byte rALSCTRL		    =	2;  //R/W the operating mode and related configurations of ALS (ambient sensor)
        static byte rLEDCTRL		    =	3;  //R/W the LED output current for PS and IRS
        static byte rINT			    =	4;  //R/W the INT pin output control
        static byte rWAIT			    =	5;  //R/W the waiting time between two PS / ALS cycles
        /// <summary>
        /// Registers moved as words take two addresses each, which is why these four step by two,
        /// as do the data registers from 17 to 23.
        /// </summary>
        static byte rTHDH_PS		    =	6;  //R/W the H-byte of upper threshold for PS
        static byte rTHDL_PS		    =	8;  //R/W the H-byte of lower threshold for PS
        static byte rTHDH_ALS 		    =	10; //R/W the H-byte of upper threshold for ALS
        static byte rTHDL_ALS		    =	12; //R/W the H-byte of lower threshold for ALS
        static byte rFLAG			    =	16; //R/W the interrupt status
        static byte rDATA_PS		    =	17; //R Data-regsiter for PS
        static byte rDATA_ALS		    =	19; //R Data-regsiter for ALS
        static byte rDATA_OFFSET	    =	21; //R Data-regsiter for PS offset compensation
        static byte rDATA_IR		    =	23; //R Data-regsiter for IRS
        static byte rPDT_ID		        =	62; //R Peripheral ID
        static byte rRSRVD			    =	63; //R/W Reserved Register

    
        /// <summary>
        /// Each property passes a mask and a shift to GetField and SetField: mask 128 with shift 7
        /// is bit 7, down to mask 1 with shift 0 for bit 0, and bit 3 has no property. The
        /// properties ending in b report true only when the field equals exactly 1, and write 1 or
        /// 0.
        /// </summary>
        protected class cSTATE : cRegParser
        {
	       /// <summary>
	       /// The base call gets the start value, 255 for a register moved as one byte (65535 in
	       /// the word classes), and a third number that equals the value the HAL constructor
	       /// passes in.
	       /// </summary>
	       public cSTATE( int value) : base( value, 255, 0 )
	       {}
           public int EN_IRS
           {
                get { return GetField(128,7); }
                set { SetField(value,128,7); }
           }
           public bool EN_IRSb
           {
                get { return EN_IRS == 1 ? true : false ; }
                set { EN_IRS = value ? 1 : 0; }
           }
           public int EN_AK
           {
                get { return GetField(64,6); }
                set { SetField(value,64,6); }
           }
           public bool EN_AKb
           {
                get { return EN_AK == 1 ? true : false ; }
                set { EN_AK = value ? 1 : 0; }
           }
           public int EN_ASO
           {
                get { return GetField(32,5); }
                set { SetField(value,32,5); }
           }
           public bool EN_ASOb
           {
                get { return EN_ASO == 1 ? true : false ; }
                set { EN_ASO = value ? 1 : 0; }
           }
           public int EN_IRO
           {
                get { return GetField(16,4); }
                set { SetField(value,16,4); }
           }
           public bool EN_IROb
           {
                get { return EN_IRO == 1 ? true : false ; }
                set { EN_IRO = value ? 1 : 0; }
           }
           public int EN_WAIT
           {
                get { return GetField(4,2); }
                set { SetField(value,4,2); }
           }
           public bool EN_WAITb
           {
                get { return EN_WAIT == 1 ? true : false ; }
                set { EN_WAIT = value ? 1 : 0; }
           }
           public int EN_ALS
           {
                get { return GetField(2,1); }
                set { SetField(value,2,1); }
           }
           public bool EN_ALSb
           {
                get { return EN_ALS == 1 ? true : false ; }
                set { EN_ALS = value ? 1 : 0; }
           }
           public int EN_PS
           {
                get { return GetField(1,0); }
                set { SetField(value,1,0); }
           }
           public bool EN_PSb
           {
                get { return EN_PS == 1 ? true : false ; }
                set { EN_PS = value ? 1 : 0; }
           }
       }

       /// <summary>
       /// Mask 192 with shift 6 is bits 7..6 (0-3), mask 48 with shift 4 is bits 5..4 (0-3), and
       /// mask 15 is bits 3..0 (0-15). For example a byte of 0xB6, binary 10110110, splits into
       /// PRS_PS 2, GAIN_PS 3 and IT_PS 6.
       /// </summary>
       protected class cPSCTRL : cRegParser
       {
	       public cPSCTRL( int value) : base( value, 255, 49 )
	       {}
           public int PRS_PS
           {
                get { return GetField(192,6); }
                set { SetField(value,192,6); }
           }
           public int GAIN_PS
           {
                get { return GetField(48,4); }
                set { SetField(value,48,4); }
           }
           public int IT_PS
           {
                get { return GetField(15,0); }
                set { SetField(value,15,0); }
           }
       }

       /// <summary>
       /// Same three-field layout as cPSCTRL; the 0-15 range of IT_ALS is the range IntegTime2ms
       /// clamps its input to.
       /// </summary>
       protected class cALSCTRL : cRegParser
       {
	       public cALSCTRL( int value) : base( value, 255, 57 )
	       {}
           public int PRS_ALS
           {
                get { return GetField(192,6); }
                set { SetField(value,192,6); }
           }
           public int GAIN_ALS
           {
                get { return GetField(48,4); }
                set { SetField(value,48,4); }
           }
           public int IT_ALS
           {
                get { return GetField(15,0); }
                set { SetField(value,15,0); }
           }
       }

       /// <summary>
       /// IRDR_LED takes bits 7..6 (0-3) and DT_LED bits 5..0 (0-63), so the two fields fill the
       /// byte.
       /// </summary>
       protected class cLEDCTRL : cRegParser
       {
	       public cLEDCTRL( int value) : base( value, 255, 255 )
	       {}
           public int IRDR_LED
           {
                get { return GetField(192,6); }
                set { SetField(value,192,6); }
           }
           public int DT_LED
           {
                get { return GetField(63,0); }
                set { SetField(value,63,0); }
           }
       }

       /// <summary>
       /// INT_CTRL is bit 7, INT_OUI bit 4, INT_ALS bit 3, and INT_PS the three bits 2..0 with
       /// range 0-7; bits 6 and 5 have no property.
       /// </summary>
       protected class cINT : cRegParser
       {
	       public cINT( int value) : base( value, 255, 0 )
	       {}
           public int INT_CTRL
           {
                get { return GetField(128,7); }
                set { SetField(value,128,7); }
           }
           public int INT_OUI
           {
                get { return GetField(16,4); }
                set { SetField(value,16,4); }
           }
           public int INT_ALS
           {
                get { return GetField(8,3); }
                set { SetField(value,8,3); }
           }
           public int INT_PS
           {
                get { return GetField(7,0); }
                set { SetField(value,7,0); }
           }
       }

       /// <summary>
       /// The single field covers the whole byte, so WAIT is the raw register value, 0-255.
       /// </summary>
       protected class cWAIT : cRegParser
       {
	       public cWAIT( int value) : base( value, 255, 0 )
	       {}
           public int WAIT
           {
                get { return GetField(255,0); }
                set { SetField(value,255,0); }
           }
       }

       /// <summary>
       /// Word register: mask 65535 with shift 0 makes the one field the full 16-bit value, moved
       /// with the BEWord helpers and WordValue rather than ByteValue.
       /// </summary>
       protected class cTHDH_PS : cRegParser
       {
	       public cTHDH_PS( int value) : base( value, 65535, 65535 )
	       {}
           public int THDH_PS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Same 16-bit layout as cTHDH_PS, but its start value is 0 rather than 65535.
       /// </summary>
       protected class cTHDL_PS : cRegParser
       {
	       public cTHDL_PS( int value) : base( value, 65535, 0 )
	       {}
           public int THDL_PS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Same layout as the PS threshold classes; it starts at 65535 like cTHDH_PS.
       /// </summary>
       protected class cTHDH_ALS : cRegParser
       {
	       public cTHDH_ALS( int value) : base( value, 65535, 65535 )
	       {}
           public int THDH_ALS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Same layout again, starting at 0 like cTHDL_PS.
       /// </summary>
       protected class cTHDL_ALS : cRegParser
       {
	       public cTHDL_ALS( int value) : base( value, 65535, 0 )
	       {}
           public int THDL_ALS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Bits 7, 6, 5, 4, 2, 1 and 0 each map to one 0-1 property and bit 3 to none, with the same
       /// masks and shifts as the enable bits of cSTATE.
       /// </summary>
       protected class cFLAG : cRegParser
       {
	       public cFLAG( int value) : base( value, 255, 1 )
	       {}
           public int FLG_ALSDR
           {
                get { return GetField(128,7); }
                set { SetField(value,128,7); }
           }
           public int FLG_PSDR
           {
                get { return GetField(64,6); }
                set { SetField(value,64,6); }
           }
           public int FLG_ALSINT
           {
                get { return GetField(32,5); }
                set { SetField(value,32,5); }
           }
           public int FLG_PSINT
           {
                get { return GetField(16,4); }
                set { SetField(value,16,4); }
           }
           public int FLG_OUI
           {
                get { return GetField(4,2); }
                set { SetField(value,4,2); }
           }
           public int FLG_IRRDY
           {
                get { return GetField(2,1); }
                set { SetField(value,2,1); }
           }
           public int FLG_NF
           {
                get { return GetField(1,0); }
                set { SetField(value,1,0); }
           }
       }

       /// <summary>
       /// Holds the 16-bit PS result as one field, filled from the two bytes at address 17.
       /// </summary>
       protected class cDATA_PS : cRegParser
       {
	       public cDATA_PS( int value) : base( value, 65535, 0 )
	       {}
           public int DATA_PS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       protected class cDATA_ALS : cRegParser
       {
	       public cDATA_ALS( int value) : base( value, 65535, 0 )
	       {}
           public int DATA_ALS
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Unlike the other data words, its start value is 65535 rather than 0.
       /// </summary>
       protected class cDATA_OFFSET : cRegParser
       {
	       public cDATA_OFFSET( int value) : base( value, 65535, 0 )
	       {}
           public int DATA_OFFSET
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       protected class cDATA_IR : cRegParser
       {
	       public cDATA_IR( int value) : base( value, 65535, 0 )
	       {}
           public int DATA_IR
           {
                get { return GetField(65535,0); }
                set { SetField(value,65535,0); }
           }
       }

       /// <summary>
       /// Single full-byte field for the ID register; 51 is the cached start value until Get_ID
       /// reads the chip.
       /// </summary>
       protected class cPDT_ID : cRegParser
       {
	       public cPDT_ID( int value) : base( value, 255, 51 )
	       {}
           public int ID
           {
                get { return GetField(255,0); }
                set { SetField(value,255,0); }
           }
       }

       /// <summary>
       /// Single full-byte field; the start value is 192.
       /// </summary>
       protected class cRSRVD : cRegParser
       {
	       public cRSRVD( int value) : base( value, 255, 192 )
	       {}
           public int RSRVD
           {
                get { return GetField(255,0); }
                set { SetField(value,255,0); }
           }
       }


       /// <summary>
       /// One cached parser per register; the Set_ methods build each outgoing byte or word from
       /// these, so fields not being changed go out with their last read, last set or constructor
       /// value.
       /// </summary>
       private cSTATE 			        mSTATE;
       private cPSCTRL 			        mPSCTRL;
       private cALSCTRL 			    mALSCTRL;
       private cLEDCTRL 			    mLEDCTRL;
       private cINT 				    mINT;
       private cWAIT 				    mWAIT;
       private cTHDH_PS 			    mTHDH_PS;
       private cTHDL_PS 			    mTHDL_PS;
       private cTHDH_ALS 			    mTHDH_ALS;
       private cTHDL_ALS 			    mTHDL_ALS;
       private cFLAG 				    mFLAG;
       private cDATA_PS 			    mDATA_PS;
       private cDATA_ALS 			    mDATA_ALS;
       private cDATA_OFFSET 		    mDATA_OFFSET;
       private cDATA_IR 			    mDATA_IR;
       private cPDT_ID 			        mPDT_ID;
       private cRSRVD 				    mRSRVD;
   
        /// <summary>
        /// Only fills the caches with start values; nothing is read from or written to the chip
        /// here, so neither the caches nor Device match the chip until a Get_ call, Get_ALL_Regs or
        /// Reset.
        /// </summary>
        public cSTK3311_Hal()
        {
	       mSTATE			            = new cSTATE( 0 );
	       mPSCTRL			            = new cPSCTRL( 49 );
	       mALSCTRL			            = new cALSCTRL( 57 );
	       mLEDCTRL			            = new cLEDCTRL( 255 );
	       mINT				            = new cINT( 0 );
	       mWAIT			            = new cWAIT( 0 );
	       mTHDH_PS			            = new cTHDH_PS( 65535 );
	       mTHDL_PS			            = new cTHDL_PS( 0 );
	       mTHDH_ALS			        = new cTHDH_ALS( 65535 );
	       mTHDL_ALS			        = new cTHDL_ALS( 0 );
	       mFLAG				        = new cFLAG( 1 );
	       mDATA_PS			            = new cDATA_PS( 0 );
	       mDATA_ALS			        = new cDATA_ALS( 0 );
	       mDATA_OFFSET			        = new cDATA_OFFSET( 65535 );
	       mDATA_IR			            = new cDATA_IR( 0 );
	       mPDT_ID			            = new cPDT_ID( 51 );
	       mRSRVD			            = new cRSRVD( 192 );
	    
        }

        /// <summary>
        /// Sends three bytes: register number, then high byte, then low byte, so 0x1234 goes out as
        /// reg, 0x12, 0x34. The buffer is 65 bytes but the count argument of 3 limits what is sent.
        /// </summary>
        private void Write_Data_BEWord(byte regaddr, ushort data)
        {
           byte[] buffer = new byte[65];
           buffer[0] = regaddr;
           buffer[1] = (byte)(data >> 8);
           buffer[2] = (byte)(data & 0xff);

           MB2_API.WriteReadI2C_HID( I2CAddr, 3, 0, buffer, false);
           
        }

        /// <summary>
        /// Writes only the register number, asks for two bytes back, and then takes the reply from
        /// buffer[0] and buffer[1], over the register number. The first byte is the high one, so
        /// 0x01 then 0x2C gives 300.
        /// </summary>
        private ushort Read_Data_BEWord(byte regaddr)
        {
           byte[] buffer = new byte[65];
           buffer[0] = regaddr;

           MB2_API.WriteReadI2C_HID( I2CAddr, 1, 2, buffer, true);

           ushort result = (ushort)((buffer[0] << 8)|(buffer[1])) ;
           return result;
        }

        /// <summary>
        /// Two bytes go out in all, register number then data.
        /// </summary>
        private void Write_Data_Byte(byte regaddr, byte data)
        {
           byte[] buffer = new byte[65];
           buffer[0] = regaddr;
           buffer[1] = data;

           MB2_API.WriteReadI2C_HID( I2CAddr, 2, 0, buffer, false);
        }

        /// <summary>
        /// The one reply byte is read from buffer[0], where the register number was placed before
        /// the call.
        /// </summary>
        private byte Read_Data_Byte(byte regaddr)
        {
           byte[] buffer = new byte[65];
           buffer[0] = regaddr;

           MB2_API.WriteReadI2C_HID( I2CAddr, 1, 1, buffer, true );
           return buffer[0];
        }
    
        /// <summary>
        /// Reads all seventeen registers in address order, refreshing every parser and every Device
        /// field; the getters' return values are dropped because Device already holds them.
        /// </summary>
        public void Get_ALL_Regs()
        {
           Get_All_STATE();
           Get_All_PSCTRL();
           Get_All_ALSCTRL();
           Get_All_LEDCTRL();
           Get_All_INT();
           Get_WAIT();
           Get_THDH_PS();
           Get_THDL_PS();
           Get_THDH_ALS();
           Get_THDL_ALS();
           Get_All_FLAG();
           Get_DATA_PS();
           Get_DATA_ALS();
           Get_DATA_OFFSET();
           Get_DATA_IR();
           Get_ID();
           Get_RSRVD();
        }
    
        /// <summary>
        /// One byte read fills all seven enable fields of Device, where the seven single getters
        /// would make seven reads.
        /// </summary>
        public void Get_All_STATE()
        {
	       mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_IRS = mSTATE.EN_IRS;
           Device.EN_AK = mSTATE.EN_AK;
           Device.EN_ASO = mSTATE.EN_ASO;
           Device.EN_IRO = mSTATE.EN_IRO;
           Device.EN_WAIT = mSTATE.EN_WAIT;
           Device.EN_ALS = mSTATE.EN_ALS;
           Device.EN_PS = mSTATE.EN_PS;
        }

        /// <summary>
        /// Re-reads the whole byte, so the cache picks up the other six enable fields too and a
        /// following Set_ builds on the chip's present value. Only EN_IRS is copied into Device.
        /// </summary>
        public int Get_EN_IRS()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_IRS = mSTATE.EN_IRS;
           return mSTATE.EN_IRS;
        }
   
        /// <summary>
        /// Changes the cached byte with no read first, so the other enable bits written are
        /// whatever the cache holds; call Get_All_STATE first if the chip may differ. Device takes
        /// the value back from the parser so it matches what is written.
        /// </summary>
        public void Set_EN_IRS(int val)
        {
           mSTATE.EN_IRS = val;
           Device.EN_IRS = mSTATE.EN_IRS;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_AK()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_AK = mSTATE.EN_AK;
           return mSTATE.EN_AK;
        }
   
        /// <summary>
        /// Same pattern as Set_EN_IRS: one field changes and all seven enable fields are written.
        /// </summary>
        public void Set_EN_AK(int val)
        {
           mSTATE.EN_AK = val;
           Device.EN_AK = mSTATE.EN_AK;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_ASO()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_ASO = mSTATE.EN_ASO;
           return mSTATE.EN_ASO;
        }
   
        public void Set_EN_ASO(int val)
        {
           mSTATE.EN_ASO = val;
           Device.EN_ASO = mSTATE.EN_ASO;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_IRO()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_IRO = mSTATE.EN_IRO;
           return mSTATE.EN_IRO;
        }
   
        public void Set_EN_IRO(int val)
        {
           mSTATE.EN_IRO = val;
           Device.EN_IRO = mSTATE.EN_IRO;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_WAIT()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_WAIT = mSTATE.EN_WAIT;
           return mSTATE.EN_WAIT;
        }
   
        public void Set_EN_WAIT(int val)
        {
           mSTATE.EN_WAIT = val;
           Device.EN_WAIT = mSTATE.EN_WAIT;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_ALS()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_ALS = mSTATE.EN_ALS;
           return mSTATE.EN_ALS;
        }
   
        public void Set_EN_ALS(int val)
        {
           mSTATE.EN_ALS = val;
           Device.EN_ALS = mSTATE.EN_ALS;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        public int Get_EN_PS()
        {
           mSTATE.Contents = Read_Data_Byte(rSTATE);
           Device.EN_PS = mSTATE.EN_PS;
           return mSTATE.EN_PS;
        }
   
        public void Set_EN_PS(int val)
        {
           mSTATE.EN_PS = val;
           Device.EN_PS = mSTATE.EN_PS;
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
        }

        /// <summary>
        /// One read refreshes all three PS control fields in Device at once.
        /// </summary>
        public void Get_All_PSCTRL()
        {
	       mPSCTRL.Contents = Read_Data_Byte(rPSCTRL);
           Device.PRS_PS = mPSCTRL.PRS_PS;
           Device.GAIN_PS = mPSCTRL.GAIN_PS;
           Device.IT_PS = mPSCTRL.IT_PS;
        }

        public int Get_PRS_PS()
        {
           mPSCTRL.Contents = Read_Data_Byte(rPSCTRL);
           Device.PRS_PS = mPSCTRL.PRS_PS;
           return mPSCTRL.PRS_PS;
        }
   
        public void Set_PRS_PS(int val)
        {
           mPSCTRL.PRS_PS = val;
           Device.PRS_PS = mPSCTRL.PRS_PS;
           Write_Data_Byte(rPSCTRL, mPSCTRL.ByteValue);
        }

        public int Get_GAIN_PS()
        {
           mPSCTRL.Contents = Read_Data_Byte(rPSCTRL);
           Device.GAIN_PS = mPSCTRL.GAIN_PS;
           return mPSCTRL.GAIN_PS;
        }
   
        /// <summary>
        /// GAIN_PS fills bits 5..4, so codes 0-3 fit; PRS_PS and IT_PS in the same byte go out as
        /// cached.
        /// </summary>
        public void Set_GAIN_PS(int val)
        {
           mPSCTRL.GAIN_PS = val;
           Device.GAIN_PS = mPSCTRL.GAIN_PS;
           Write_Data_Byte(rPSCTRL, mPSCTRL.ByteValue);
        }

        public int Get_IT_PS()
        {
           mPSCTRL.Contents = Read_Data_Byte(rPSCTRL);
           Device.IT_PS = mPSCTRL.IT_PS;
           return mPSCTRL.IT_PS;
        }
   
        /// <summary>
        /// IT_PS fills bits 3..0, codes 0-15; the two higher fields are written from the cache.
        /// </summary>
        public void Set_IT_PS(int val)
        {
           mPSCTRL.IT_PS = val;
           Device.IT_PS = mPSCTRL.IT_PS;
           Write_Data_Byte(rPSCTRL, mPSCTRL.ByteValue);
        }

        /// <summary>
        /// One read refreshes all three ALS control fields in Device.
        /// </summary>
        public void Get_All_ALSCTRL()
        {
	       mALSCTRL.Contents = Read_Data_Byte(rALSCTRL);
           Device.PRS_ALS = mALSCTRL.PRS_ALS;
           Device.GAIN_ALS = mALSCTRL.GAIN_ALS;
           Device.IT_ALS = mALSCTRL.IT_ALS;
        }

        public int Get_PRS_ALS()
        {
           mALSCTRL.Contents = Read_Data_Byte(rALSCTRL);
           Device.PRS_ALS = mALSCTRL.PRS_ALS;
           return mALSCTRL.PRS_ALS;
        }
   
        public void Set_PRS_ALS(int val)
        {
           mALSCTRL.PRS_ALS = val;
           Device.PRS_ALS = mALSCTRL.PRS_ALS;
           Write_Data_Byte(rALSCTRL, mALSCTRL.ByteValue);
        }

        public int Get_GAIN_ALS()
        {
           mALSCTRL.Contents = Read_Data_Byte(rALSCTRL);
           Device.GAIN_ALS = mALSCTRL.GAIN_ALS;
           return mALSCTRL.GAIN_ALS;
        }
   
        public void Set_GAIN_ALS(int val)
        {
           mALSCTRL.GAIN_ALS = val;
           Device.GAIN_ALS = mALSCTRL.GAIN_ALS;
           Write_Data_Byte(rALSCTRL, mALSCTRL.ByteValue);
        }

        public int Get_IT_ALS()
        {
           mALSCTRL.Contents = Read_Data_Byte(rALSCTRL);
           Device.IT_ALS = mALSCTRL.IT_ALS;
           return mALSCTRL.IT_ALS;
        }
   
        /// <summary>
        /// Codes 0-15 fit IT_ALS; IntegTime2ms and ms2_IntegTime convert between such a code and
        /// milliseconds.
        /// </summary>
        public void Set_IT_ALS(int val)
        {
           mALSCTRL.IT_ALS = val;
           Device.IT_ALS = mALSCTRL.IT_ALS;
           Write_Data_Byte(rALSCTRL, mALSCTRL.ByteValue);
        }

        /// <summary>
        /// One read fills both LED fields in Device.
        /// </summary>
        public void Get_All_LEDCTRL()
        {
	       mLEDCTRL.Contents = Read_Data_Byte(rLEDCTRL);
           Device.IRDR_LED = mLEDCTRL.IRDR_LED;
           Device.DT_LED = mLEDCTRL.DT_LED;
        }

        public int Get_IRDR_LED()
        {
           mLEDCTRL.Contents = Read_Data_Byte(rLEDCTRL);
           Device.IRDR_LED = mLEDCTRL.IRDR_LED;
           return mLEDCTRL.IRDR_LED;
        }
   
        public void Set_IRDR_LED(int val)
        {
           mLEDCTRL.IRDR_LED = val;
           Device.IRDR_LED = mLEDCTRL.IRDR_LED;
           Write_Data_Byte(rLEDCTRL, mLEDCTRL.ByteValue);
        }

        public int Get_DT_LED()
        {
           mLEDCTRL.Contents = Read_Data_Byte(rLEDCTRL);
           Device.DT_LED = mLEDCTRL.DT_LED;
           return mLEDCTRL.DT_LED;
        }
   
        /// <summary>
        /// DT_LED fills bits 5..0, so 0-63 fit; IRDR_LED goes out with its cached value.
        /// </summary>
        public void Set_DT_LED(int val)
        {
           mLEDCTRL.DT_LED = val;
           Device.DT_LED = mLEDCTRL.DT_LED;
           Write_Data_Byte(rLEDCTRL, mLEDCTRL.ByteValue);
        }

        /// <summary>
        /// One read refreshes all four interrupt fields in Device.
        /// </summary>
        public void Get_All_INT()
        {
	       mINT.Contents = Read_Data_Byte(rINT);
           Device.INT_CTRL = mINT.INT_CTRL;
           Device.INT_OUI = mINT.INT_OUI;
           Device.INT_ALS = mINT.INT_ALS;
           Device.INT_PS = mINT.INT_PS;
        }

        public int Get_INT_CTRL()
        {
           mINT.Contents = Read_Data_Byte(rINT);
           Device.INT_CTRL = mINT.INT_CTRL;
           return mINT.INT_CTRL;
        }
   
        public void Set_INT_CTRL(int val)
        {
           mINT.INT_CTRL = val;
           Device.INT_CTRL = mINT.INT_CTRL;
           Write_Data_Byte(rINT, mINT.ByteValue);
        }

        public int Get_INT_OUI()
        {
           mINT.Contents = Read_Data_Byte(rINT);
           Device.INT_OUI = mINT.INT_OUI;
           return mINT.INT_OUI;
        }
   
        public void Set_INT_OUI(int val)
        {
           mINT.INT_OUI = val;
           Device.INT_OUI = mINT.INT_OUI;
           Write_Data_Byte(rINT, mINT.ByteValue);
        }

        public int Get_INT_ALS()
        {
           mINT.Contents = Read_Data_Byte(rINT);
           Device.INT_ALS = mINT.INT_ALS;
           return mINT.INT_ALS;
        }
   
        public void Set_INT_ALS(int val)
        {
           mINT.INT_ALS = val;
           Device.INT_ALS = mINT.INT_ALS;
           Write_Data_Byte(rINT, mINT.ByteValue);
        }

        public int Get_INT_PS()
        {
           mINT.Contents = Read_Data_Byte(rINT);
           Device.INT_PS = mINT.INT_PS;
           return mINT.INT_PS;
        }
   
        /// <summary>
        /// INT_PS holds three bits, 0-7; INT_CTRL, INT_OUI and INT_ALS are written from the cache.
        /// </summary>
        public void Set_INT_PS(int val)
        {
           mINT.INT_PS = val;
           Device.INT_PS = mINT.INT_PS;
           Write_Data_Byte(rINT, mINT.ByteValue);
        }

        /// <summary>
        /// The whole byte is the field, so the value returned is the raw register byte.
        /// </summary>
        public int Get_WAIT()
        {
           mWAIT.Contents = Read_Data_Byte(rWAIT);
           Device.WAIT = mWAIT.WAIT;
           return mWAIT.WAIT;
        }
   
        /// <summary>
        /// Values 0-255 fill the whole register, so no other field is involved.
        /// </summary>
        public void Set_WAIT(int val)
        {
           mWAIT.WAIT = val;
           Device.WAIT = mWAIT.WAIT;
           Write_Data_Byte(rWAIT, mWAIT.ByteValue);
        }

        /// <summary>
        /// Read as one big-endian word from the two bytes starting at address 6, so the value
        /// returned is 0-65535.
        /// </summary>
        public int Get_THDH_PS()
        {
           mTHDH_PS.Contents = Read_Data_BEWord(rTHDH_PS);
           Device.THDH_PS = mTHDH_PS.THDH_PS;
           return mTHDH_PS.THDH_PS;
        }
   
        /// <summary>
        /// Sends the full 16-bit field as a big-endian word, so both threshold bytes change in one
        /// transfer.
        /// </summary>
        public void Set_THDH_PS(int val)
        {
           mTHDH_PS.THDH_PS = val;
           Device.THDH_PS = mTHDH_PS.THDH_PS;
           Write_Data_BEWord(rTHDH_PS, mTHDH_PS.WordValue);
        }

        public int Get_THDL_PS()
        {
           mTHDL_PS.Contents = Read_Data_BEWord(rTHDL_PS);
           Device.THDL_PS = mTHDL_PS.THDL_PS;
           return mTHDL_PS.THDL_PS;
        }
   
        public void Set_THDL_PS(int val)
        {
           mTHDL_PS.THDL_PS = val;
           Device.THDL_PS = mTHDL_PS.THDL_PS;
           Write_Data_BEWord(rTHDL_PS, mTHDL_PS.WordValue);
        }

        public int Get_THDH_ALS()
        {
           mTHDH_ALS.Contents = Read_Data_BEWord(rTHDH_ALS);
           Device.THDH_ALS = mTHDH_ALS.THDH_ALS;
           return mTHDH_ALS.THDH_ALS;
        }
   
        public void Set_THDH_ALS(int val)
        {
           mTHDH_ALS.THDH_ALS = val;
           Device.THDH_ALS = mTHDH_ALS.THDH_ALS;
           Write_Data_BEWord(rTHDH_ALS, mTHDH_ALS.WordValue);
        }

        public int Get_THDL_ALS()
        {
           mTHDL_ALS.Contents = Read_Data_BEWord(rTHDL_ALS);
           Device.THDL_ALS = mTHDL_ALS.THDL_ALS;
           return mTHDL_ALS.THDL_ALS;
        }
   
        public void Set_THDL_ALS(int val)
        {
           mTHDL_ALS.THDL_ALS = val;
           Device.THDL_ALS = mTHDL_ALS.THDL_ALS;
           Write_Data_BEWord(rTHDL_ALS, mTHDL_ALS.WordValue);
        }

        /// <summary>
        /// One read fills all seven flag fields in Device.
        /// </summary>
        public void Get_All_FLAG()
        {
	       mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_ALSDR = mFLAG.FLG_ALSDR;
           Device.FLG_PSDR = mFLAG.FLG_PSDR;
           Device.FLG_ALSINT = mFLAG.FLG_ALSINT;
           Device.FLG_PSINT = mFLAG.FLG_PSINT;
           Device.FLG_OUI = mFLAG.FLG_OUI;
           Device.FLG_IRRDY = mFLAG.FLG_IRRDY;
           Device.FLG_NF = mFLAG.FLG_NF;
        }

        public int Get_FLG_ALSDR()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_ALSDR = mFLAG.FLG_ALSDR;
           return mFLAG.FLG_ALSDR;
        }
   
        /// <summary>
        /// Writes the whole flag byte from the cache, so every other flag goes back with its cached
        /// value, not the chip's present one.
        /// </summary>
        public void Set_FLG_ALSDR(int val)
        {
           mFLAG.FLG_ALSDR = val;
           Device.FLG_ALSDR = mFLAG.FLG_ALSDR;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_PSDR()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_PSDR = mFLAG.FLG_PSDR;
           return mFLAG.FLG_PSDR;
        }
   
        public void Set_FLG_PSDR(int val)
        {
           mFLAG.FLG_PSDR = val;
           Device.FLG_PSDR = mFLAG.FLG_PSDR;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_ALSINT()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_ALSINT = mFLAG.FLG_ALSINT;
           return mFLAG.FLG_ALSINT;
        }
   
        public void Set_FLG_ALSINT(int val)
        {
           mFLAG.FLG_ALSINT = val;
           Device.FLG_ALSINT = mFLAG.FLG_ALSINT;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_PSINT()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_PSINT = mFLAG.FLG_PSINT;
           return mFLAG.FLG_PSINT;
        }
   
        public void Set_FLG_PSINT(int val)
        {
           mFLAG.FLG_PSINT = val;
           Device.FLG_PSINT = mFLAG.FLG_PSINT;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_OUI()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_OUI = mFLAG.FLG_OUI;
           return mFLAG.FLG_OUI;
        }
   
        public void Set_FLG_OUI(int val)
        {
           mFLAG.FLG_OUI = val;
           Device.FLG_OUI = mFLAG.FLG_OUI;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_IRRDY()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_IRRDY = mFLAG.FLG_IRRDY;
           return mFLAG.FLG_IRRDY;
        }
   
        public void Set_FLG_IRRDY(int val)
        {
           mFLAG.FLG_IRRDY = val;
           Device.FLG_IRRDY = mFLAG.FLG_IRRDY;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        public int Get_FLG_NF()
        {
           mFLAG.Contents = Read_Data_Byte(rFLAG);
           Device.FLG_NF = mFLAG.FLG_NF;
           return mFLAG.FLG_NF;
        }
   
        public void Set_FLG_NF(int val)
        {
           mFLAG.FLG_NF = val;
           Device.FLG_NF = mFLAG.FLG_NF;
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);
        }

        /// <summary>
        /// Both bytes of the result come from one two-byte transfer starting at address 17.
        /// </summary>
        public int Get_DATA_PS()
        {
           mDATA_PS.Contents = Read_Data_BEWord(rDATA_PS);
           Device.DATA_PS = mDATA_PS.DATA_PS;
           return mDATA_PS.DATA_PS;
        }
   
        public void Set_DATA_PS(int val)
        {
           mDATA_PS.DATA_PS = val;
           Device.DATA_PS = mDATA_PS.DATA_PS;
           Write_Data_BEWord(rDATA_PS, mDATA_PS.WordValue);
        }

        public int Get_DATA_ALS()
        {
           mDATA_ALS.Contents = Read_Data_BEWord(rDATA_ALS);
           Device.DATA_ALS = mDATA_ALS.DATA_ALS;
           return mDATA_ALS.DATA_ALS;
        }
   
        public void Set_DATA_ALS(int val)
        {
           mDATA_ALS.DATA_ALS = val;
           Device.DATA_ALS = mDATA_ALS.DATA_ALS;
           Write_Data_BEWord(rDATA_ALS, mDATA_ALS.WordValue);
        }

        /// <summary>
        /// The read replaces the 65535 start value held in the cache.
        /// </summary>
        public int Get_DATA_OFFSET()
        {
           mDATA_OFFSET.Contents = Read_Data_BEWord(rDATA_OFFSET);
           Device.DATA_OFFSET = mDATA_OFFSET.DATA_OFFSET;
           return mDATA_OFFSET.DATA_OFFSET;
        }
   
        public void Set_DATA_OFFSET(int val)
        {
           mDATA_OFFSET.DATA_OFFSET = val;
           Device.DATA_OFFSET = mDATA_OFFSET.DATA_OFFSET;
           Write_Data_BEWord(rDATA_OFFSET, mDATA_OFFSET.WordValue);
        }

        public int Get_DATA_IR()
        {
           mDATA_IR.Contents = Read_Data_BEWord(rDATA_IR);
           Device.DATA_IR = mDATA_IR.DATA_IR;
           return mDATA_IR.DATA_IR;
        }
   
        public void Set_DATA_IR(int val)
        {
           mDATA_IR.DATA_IR = val;
           Device.DATA_IR = mDATA_IR.DATA_IR;
           Write_Data_BEWord(rDATA_IR, mDATA_IR.WordValue);
        }

        /// <summary>
        /// Reads the one-byte ID register; before this call the cache and the value it returns are
        /// the constructor's 51, and Device.ID is 0.
        /// </summary>
        public int Get_ID()
        {
           mPDT_ID.Contents = Read_Data_Byte(rPDT_ID);
           Device.ID = mPDT_ID.ID;
           return mPDT_ID.ID;
        }
   
        public void Set_ID(int val)
        {
           mPDT_ID.ID = val;
           Device.ID = mPDT_ID.ID;
           Write_Data_Byte(rPDT_ID, mPDT_ID.ByteValue);
        }

        public int Get_RSRVD()
        {
           mRSRVD.Contents = Read_Data_Byte(rRSRVD);
           Device.RSRVD = mRSRVD.RSRVD;
           return mRSRVD.RSRVD;
        }
   
        public void Set_RSRVD(int val)
        {
           mRSRVD.RSRVD = val;
           Device.RSRVD = mRSRVD.RSRVD;
           Write_Data_Byte(rRSRVD, mRSRVD.ByteValue);
        }

        /// <summary>
        /// Calls Reset on every parser, then writes the control, interrupt, wait, threshold and
        /// flag registers from them. The data, ID and reserved registers are reset only in the
        /// cache and not written.
        /// </summary>
        public void Reset()
        {
           mSTATE.Reset();
           mPSCTRL.Reset();
           mALSCTRL.Reset();
           mLEDCTRL.Reset();
           mINT.Reset();
           mWAIT.Reset();
           mTHDH_PS.Reset();
           mTHDL_PS.Reset();
           mTHDH_ALS.Reset();
           mTHDL_ALS.Reset();
           mFLAG.Reset();
           mDATA_PS.Reset();
           mDATA_ALS.Reset();
           mDATA_OFFSET.Reset();
           mDATA_IR.Reset();
           mPDT_ID.Reset();
           mRSRVD.Reset();
           
           
           // Single-byte registers go first, in address order, from the values Reset left in the
           // parsers.
           Write_Data_Byte(rSTATE, mSTATE.ByteValue);
           Write_Data_Byte(rPSCTRL, mPSCTRL.ByteValue);
           Write_Data_Byte(rALSCTRL, mALSCTRL.ByteValue);
           Write_Data_Byte(rLEDCTRL, mLEDCTRL.ByteValue);
           Write_Data_Byte(rINT, mINT.ByteValue);
           Write_Data_Byte(rWAIT, mWAIT.ByteValue);
           // The threshold registers are 16-bit, so this pass writes them with Write_Data_BEWord,
           // covering the byte at the H-byte address and the low byte that follows it.
           Write_Data_BEWord(rTHDH_PS, mTHDH_PS.WordValue);
           Write_Data_BEWord(rTHDL_PS, mTHDL_PS.WordValue);
           Write_Data_BEWord(rTHDH_ALS, mTHDH_ALS.WordValue);
           Write_Data_BEWord(rTHDL_ALS, mTHDL_ALS.WordValue);
           // The flag byte is the last one written; no write goes to address 17 or above.
           Write_Data_Byte(rFLAG, mFLAG.ByteValue);

           // Replaces every cache and every Device field with what the chip now reports, so
           // afterwards they follow the chip rather than the reset values.
           Get_ALL_Regs();
        }
    

        /// <summary>
        /// Doubles 0.195 ms for each step of the code: code 6 gives 64 × 0.195 = 12.48 ms and code
        /// 15 gives 32768 × 0.195 = 6389.76 ms.
        /// </summary>
        public double IntegTime2ms(int it_setting)
        {
           // Out-of-range codes are clamped, not rejected, so -1 is treated as 0 and 20 as 15.
           if (it_setting < 0) it_setting = 0;
           if (it_setting > 15) it_setting = 15;
           return Math.Pow(2, it_setting) * 0.195;
        }
         
        /// <summary>
        /// Inverse of IntegTime2ms, rounding down: it truncates ms/0.195 to an int, then counts
        /// right shifts until the value is 1 or less, which is floor(log2). For 150 ms, 769 shifts
        /// nine times to 1, giving code 9 (99.84 ms), the largest code whose time does not pass 150
        /// ms.
        /// </summary>
        public int ms2_IntegTime(double ms)
        {
           int tmpit = (int)(ms / 0.195);
           int tmpitset = 0;
           // Values of 1 or less, from inputs under about 0.39 ms, zero or negative, skip the loop
           // and give code 0.
           while( tmpit > 1 )
           {
               tmpitset++;
               tmpit >>= 1;
           }
           
           // Caps the result at the largest code, 15, matching the clamp in IntegTime2ms.
           if( tmpitset > 15 ) tmpitset = 15;
           return tmpitset;
        }

        /// <summary>
        /// Maps a persistence code to a count: 0 gives 1, 1 gives 4, 2 gives 8, and 3 or any other
        /// value, negatives included, gives 16.
        /// </summary>
        public int PERS2Count(int pers)
        {
           int Count;           
           switch( pers )
           {
	          case 0:  Count = 1; break;
	          case 1:  Count = 4; break;
	          case 2:  Count = 8; break;
	          default: Count = 16; break;
           }
           return Count;
        }
        
        /// <summary>
        /// Rounds a count up to the next code: 1 or less (zero and negatives too) gives 0, 2-4
        /// gives 1, 5-8 gives 2 and anything above 8 gives 3. So 5 maps to 2, which PERS2Count
        /// turns back into 8.
        /// </summary>
        public int Count2PERS(int count)
        {
           int pers = 3;
	       if( count <= 1 ) pers = 0;
	       else if( count <= 4 ) pers = 1;
	       else if( count <= 8 ) pers = 2;
           return pers;
        }

        /// <summary>
        /// A public field of struct type: the methods above assign its members in place, but a
        /// caller that copies it gets a snapshot that later calls will not change.
        /// </summary>
        public SensorData Device;

    }
}
