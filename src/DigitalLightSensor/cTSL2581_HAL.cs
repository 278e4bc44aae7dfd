/*
 * Wraps register access for a digital light sensor in get/set methods that pair an I2C read or
 * write with an update of the matching field in a caller-supplied s_draderex_Device. That device
 * is passed by ref, so the updates reach the caller's variable. Getters read the chip and refresh
 * the cached field. Setters write the chip and store the value written. Time and gain methods
 * convert between a user-facing value (x prefix) and the raw register code (r prefix). The rINT
 * bit helpers merge into the cached Interrupt byte without reading the chip, while the rINT1
 * helpers read rINT1 first; both sets share Device.Interrupt.
 */
using System;

using lanvoVel.APIStructures;


namespace DigitalLightSensor {
    /// <summary>
    /// Every chip access in this class goes through HAL_I2C_ReadRegByte, HAL_I2C_ReadRegBytes,
    /// HAL_I2C_ReadRegWord, HAL_I2C_WriteRegByte, HAL_I2C_WriteRegByte_Mask or
    /// HAL_I2C_WriteRawByte.
    /// </summary>
    public class cTSL2581_HAL : cMB2_API_I2C
    {
        #region register/command names
        //  register address for access an individual register
        static byte rENABLE = 0;
        static byte rSTATUS = 0;    // 19 decimal but want to align with register names
        static byte rSTATUS1 = 19;
        static byte rATIME = 1;
        static byte rWTIME = 3;
        static byte rINT = 2;
        static byte rINT1 = 12;
        static byte rAILTL = 3;
        static byte rAILTH = 4;
        static byte rAIHTL = 5;
        static byte rAIHTH = 6;
        /// <summary>
        /// The ...1 threshold addresses 4 to 11 are used by the AI1 and NPI1 methods, and rAILTL1
        /// is also the start of the four-byte serial number read.
        /// </summary>
        static byte rAILTL1 = 4;
        static byte rAILTH1 = 5;
        static byte rAIHTL1 = 6;
        static byte rAIHTH1 = 7;
        static byte rNPILTL1 = 8;
        static byte rNPILTH1 = 9;
        static byte rNPIHTL1 = 10;
        static byte rNPIHTH1 = 11;
        static byte rANALOG = 7;
        static byte rGAIN1 = 15;
        static byte rID = 18;
        static byte rID2 = 30;
        static byte rC0DATA = 20;
        static byte rC1DATA = 22;
        static byte rTEST2 = 0xa3;

        /// <summary>
        /// Both clear addresses are written with a data byte of 0 by the two auxiliary clear
        /// methods below.
        /// </summary>
        static byte rAIClear = 0xC1;
        static byte rNPIClear = 0xC5;
        #endregion


        /// <summary>
        /// Refreshes gain, integration time and both channel counts from the chip, in that order.
        /// The getters' return values are discarded because each one already stores its result in
        /// Device.
        /// </summary>
        public void UpdateDeviceAll( ref   s_draderex_Device Device  )
        {
            HAL_Dev_Get_ALS_xGain(ref Device);
            HAL_Dev_Get_ALS_xTime(ref Device);
            HAL_Dev_Get_C0Data(ref Device);
            HAL_Dev_Get_C1Data(ref Device);
        }


        /// <summary>
        /// Sends 0xE1 as a single raw byte with no register address, unlike the auxiliary clears,
        /// which write a data byte of 0 to an address.
        /// </summary>
        public void  HAL_Dev_Clear_ALS_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE1);     // clear ALS and PROX interrupt
        }
        public void HAL_Dev_Clear_AI1_Interrupt()
        {
            HAL_I2C_WriteRegByte(rAIClear, 0);     // clear (any) aux int 1 interrupt, NPI is together with it
            
        }

        public void HAL_Dev_Clear_NPI_Interrupt()
        {
            HAL_I2C_WriteRegByte(rNPIClear, 0);     // clear (any) aux int 1 interrupt, AI is together with it
        }

        /// <summary>
        /// This is a read-modify-write: OR-ing 0x10 into the value just read keeps every other bit
        /// of rTEST2 as the chip reported it.
        /// </summary>
        public void HAL_Dev_Reset_Chip()               
        {
            // this is a hack that uses a test register to reset the device
            byte  temp = HAL_I2C_ReadRegByte(rTEST2);
            temp |= 0x10;
            HAL_I2C_WriteRegByte(rTEST2, temp);
         
        }


        /// <summary>
        /// Resets the chip first, then reads four consecutive bytes starting at rAILTL1.
        /// </summary>
        public UInt32 HAL_Dev_Get_SerialNo(ref   s_draderex_Device Device  )
        {
            byte[] data = new byte[4];

            HAL_Dev_Reset_Chip();       // initialise it so that we can read the serial number

            HAL_I2C_ReadRegBytes (rAILTL1, 4, data);
            // Assembles the bytes little-endian, with data[0] as the lowest byte: bytes 0x78,
            // 0x56, 0x34, 0x12 give 0x12345678. When data[3] is 0x80 or more, the int shift goes
            // negative, but the uint cast keeps the same bit pattern.
            Device.SerialNo = (uint)(data[3] << 24 | data[2] << 16 | data[1] << 8 | data[0]);
            
            
            return Device.SerialNo;
        }
        public byte HAL_Dev_Get_Enable(ref   s_draderex_Device Device  )
        {
            Device.Enable =  HAL_I2C_ReadRegByte(rENABLE);
            return Device.Enable;
        }

        /// <summary>
        /// Writes x unchanged as the whole register value, with no bits preserved, so the caller
        /// supplies every enable bit at once.
        /// </summary>
        public void HAL_Dev_Set_Enable(ref   s_draderex_Device Device , byte x )
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }

        /// <summary>
        /// The register holds 256 minus the integration count. A raw value of 246 (0xF6) gives 10,
        /// and a raw value of 0 gives 256, so results range from 1 to 256.
        /// </summary>
        public   UInt32 HAL_Dev_Get_ALS_xTime(ref   s_draderex_Device Device  )
        {
             return  0x100 - HAL_Dev_Get_ALS_rTime (ref Device);
        }

        /// <summary>
        /// The subtraction is done in uint and then narrowed to a byte. A time of 10 writes 246,
        /// and both 256 and 0 write 0. Above 256 it wraps: 300 gives 212.
        /// </summary>
        public   void HAL_Dev_Set_ALS_xTime(ref   s_draderex_Device Device , UInt32 time )
        {
            HAL_Dev_Set_ALS_rTime (ref Device , (byte)(0x100 - time));
        }

        /// <summary>
        /// Returns the raw code and, as a side effect, stores the derived count in ALS_xTime. That
        /// is how HAL_Dev_Get_ALS_xTime leaves Device updated.
        /// </summary>
        public   UInt32 HAL_Dev_Get_ALS_rTime(ref   s_draderex_Device Device  )
        {
              uint reg =  HAL_I2C_ReadRegByte(rATIME);
              Device.ALS_xTime = 0x100 - reg;
               return reg;
        }

        /// <summary>
        /// rTime is expected to be in 0 to 255. The register receives only its low byte, while
        /// ALS_xTime is computed from the full value and updated before the write.
        /// </summary>
        public   void HAL_Dev_Set_ALS_rTime(ref   s_draderex_Device Device  , UInt32 rTime  )
        {
            Device.ALS_xTime =  0x100 - rTime;
            HAL_I2C_WriteRegByte (rATIME, (byte)rTime);
        }

        // add asuitable wait

        public   UInt32 HAL_Dev_Get_Wait_xTime(ref   s_draderex_Device Device  )
        {
             // Uses the same 256-minus encoding as the integration time, applied to rWTIME and
             // cached in Wait_xTime.
             return  0x100 - HAL_Dev_Get_Wait_rTime (ref Device);
        }

        /// <summary>
        /// A time of 1 writes 255 and a time of 256 writes 0, just like the ALS time setter.
        /// </summary>
        public   void HAL_Dev_Set_Wait_xTime(ref   s_draderex_Device Device  , UInt32 time  )
        {
            HAL_Dev_Set_Wait_rTime (ref Device , (byte)(0x100 - time));
        }

        /// <summary>
        /// Returns the raw code and stores 256 minus it in Wait_xTime.
        /// </summary>
        public   UInt32 HAL_Dev_Get_Wait_rTime(ref   s_draderex_Device Device  )
        {
              uint reg =  HAL_I2C_ReadRegByte(rWTIME);
              Device.Wait_xTime = 0x100 - reg;
               return reg;
        }

        public   void HAL_Dev_Set_Wait_rTime(ref   s_draderex_Device Device  , UInt32 rTime  )
        {
            Device.Wait_xTime =  0x100 - rTime;
            HAL_I2C_WriteRegByte (rWTIME, (byte)rTime);
        }

        /// <summary>
        /// Reads the low threshold as one word starting at the low-byte address rAILTL, then caches
        /// it in AILT.
        /// </summary>
        public   UInt32 HAL_Dev_Get_ALS_Threshold_Lo(ref   s_draderex_Device Device )
        {
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
            return  Device.AILT;
        }

        public   UInt32 HAL_Dev_Get_ALS_Threshold_Hi(ref   s_draderex_Device Device  )
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
            return  Device.AIHT;
        }

        /// <summary>
        /// Both thresholds are cached, then sent as four single-byte writes, low byte before high
        /// byte. For example, lo 0x1234 writes 0x34 to rAILTL and then 0x12 to rAILTH.
        /// </summary>
        public   void HAL_Dev_Set_ALS_Threshold(ref   s_draderex_Device Device  , ushort hi, ushort lo   )
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            HAL_I2C_WriteRegByte(rAILTL,(byte)( lo & 0xff) );
            HAL_I2C_WriteRegByte(rAILTH,(byte)(( lo >> 8) & 0xff	));
            HAL_I2C_WriteRegByte(rAIHTL,(byte)(hi & 0xff	));
            HAL_I2C_WriteRegByte(rAIHTH,(byte)( (hi >>8) & 0xff	));
        }

        /// <summary>
        /// Replaces only the low half of the cached word, so the cache tracks the register without
        /// a read. An AILT of 0x12FF with x 0x34 becomes 0x1234.
        /// </summary>
        public   void HAL_Dev_Set_AILTL(ref   s_draderex_Device Device , byte x   )
        {
            HAL_I2C_WriteRegByte(rAILTL,x);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | x);
        }
        /// <summary>
        /// Replaces only the high half: an AILT of 0x1234 with x 0xAB becomes 0xAB34.
        /// </summary>
        public   void HAL_Dev_Set_AILTH(ref   s_draderex_Device Device , byte x   )
        {
            HAL_I2C_WriteRegByte(rAILTH,x);
             Device.AILT = ( ushort) ((Device.AILT & 0xFF) | (x <<8));
        }
        public   void HAL_Dev_Set_AIHTL(ref   s_draderex_Device Device , byte x   )
        {
            HAL_I2C_WriteRegByte(rAIHTL,x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | x);
        }
        public   void HAL_Dev_Set_AIHTH(ref   s_draderex_Device Device , byte x   )
        {
            HAL_I2C_WriteRegByte(rAIHTH,x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF) | (x << 8));
        }

        /// <summary>
        /// Uses the same splice as the setters but with the byte read from the chip, so the other
        /// half of AILT keeps whatever an earlier call left there.
        /// </summary>
        public   byte  HAL_Dev_Get_AILTL(ref   s_draderex_Device Device  )
        {
            byte reg =  HAL_I2C_ReadRegByte(rAILTL);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | reg);
            return reg;
        }

        public   byte  HAL_Dev_Get_AILTH(ref   s_draderex_Device Device  )
        {
            byte reg = HAL_I2C_ReadRegByte(rAILTH);
            Device.AILT = (ushort)((Device.AILT & 0xFF) | (reg << 8));
            return reg;
        }

        public   byte  HAL_Dev_Get_AIHTL(ref   s_draderex_Device Device  )
        {
                byte reg = HAL_I2C_ReadRegByte(rAIHTL);
                Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | reg);
                return reg;
        }

        public   byte  HAL_Dev_Get_AIHTH(ref   s_draderex_Device Device  )
        {
            byte reg = HAL_I2C_ReadRegByte(rAIHTH);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF) | (reg << 8));
            return reg;
        }



        //    0xC4 2 Aux Int 1 Low Threshold Low Byte
        // 0xC5 2 Aux Int 1 Low Threshold High Byte
        // 0xC6 2 Aux Int 1 High Threshold Low Byte
        // 0xC7 2 Aux Int 1 High Threshold High Byte

        public UInt32 HAL_Dev_Get_AI1_Threshold_Lo(ref s_draderex_Device Device)
        {
            // The AI1 methods store into the same AILT and AIHT fields as the ALS threshold
            // methods, so Device holds whichever pair was touched last.
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL1);
            return Device.AILT;
        }

        public UInt32 HAL_Dev_Get_AI1_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL1);
            return Device.AIHT;
        }

        /// <summary>
        /// Same ordering as the ALS threshold setter, sent to the AI1 addresses: cache both values,
        /// then write each value low byte first.
        /// </summary>
        public void HAL_Dev_Set_AI1_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            HAL_I2C_WriteRegByte(rAILTL1, (byte)(lo & 0xff));
            HAL_I2C_WriteRegByte(rAILTH1, (byte)((lo >> 8) & 0xff));
            HAL_I2C_WriteRegByte(rAIHTL1, (byte)(hi & 0xff));
            HAL_I2C_WriteRegByte(rAIHTH1, (byte)((hi >> 8) & 0xff));
        }

        public void HAL_Dev_Set_AILTL1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTL1, x);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | x);
        }
        public void HAL_Dev_Set_AILTH1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTH1, x);
            Device.AILT = (ushort)((Device.AILT & 0xFF) | (x << 8));
        }
        public void HAL_Dev_Set_AIHTL1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTL1, x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | x);
        }
        public void HAL_Dev_Set_AIHTH1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTH1, x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF) | (x << 8));
        }

        public byte HAL_Dev_Get_AILTL1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rAILTL1);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | reg);
            return reg;
        }

        public byte HAL_Dev_Get_AILTH1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rAILTH1);
            Device.AILT = (ushort)((Device.AILT & 0xFF) | (reg << 8));
            return reg;
        }

        public byte HAL_Dev_Get_AIHTL1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rAIHTL1);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | reg);
            return reg;
        }

        public byte HAL_Dev_Get_AIHTH1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rAIHTH1);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF) | (reg << 8));
            return reg;
        }

        /// <summary>
        /// NPI thresholds have their own cache fields, NPILT and NPIHT, so they do not collide with
        /// the AI values.
        /// </summary>
        public UInt32 HAL_Dev_Get_NPI1_Threshold_Lo(ref s_draderex_Device Device)
        {
            Device.NPILT = HAL_I2C_ReadRegWord(rNPILTL1);
            return Device.NPILT;
        }

        public UInt32 HAL_Dev_Get_NPI1_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.NPIHT = HAL_I2C_ReadRegWord(rNPIHTL1);
            return Device.NPIHT;
        }

        /// <summary>
        /// lo 0x0100 writes 0x00 to rNPILTL1 and then 0x01 to rNPILTH1, before the two
        /// high-threshold bytes are written.
        /// </summary>
        public void HAL_Dev_Set_NPI1_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            Device.NPIHT = hi;
            Device.NPILT = lo;
            HAL_I2C_WriteRegByte(rNPILTL1, (byte)(lo & 0xff));
            HAL_I2C_WriteRegByte(rNPILTH1, (byte)((lo >> 8) & 0xff));
            HAL_I2C_WriteRegByte(rNPIHTL1, (byte)(hi & 0xff));
            HAL_I2C_WriteRegByte(rNPIHTH1, (byte)((hi >> 8) & 0xff));
        }

        public void HAL_Dev_Set_NPILTL1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rNPILTL1, x);
            Device.NPILT = (ushort)((Device.NPILT & 0xFF00) | x);
        }
        public void HAL_Dev_Set_NPILTH1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rNPILTH1, x);
            Device.NPILT = (ushort)((Device.NPILT & 0xFF) | (x << 8));
        }
        public void HAL_Dev_Set_NPIHTL1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rNPIHTL1, x);
            Device.NPIHT = (ushort)((Device.NPIHT & 0xFF00) | x);
        }
        public void HAL_Dev_Set_NPIHTH1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rNPIHTH1, x);
            Device.NPIHT = (ushort)((Device.NPIHT & 0xFF) | (x << 8));
        }

        public byte HAL_Dev_Get_NPILTL1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rNPILTL1);
            Device.NPILT = (ushort)((Device.NPILT & 0xFF00) | reg);
            return reg;
        }

        public byte HAL_Dev_Get_NPILTH1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rNPILTH1);
            Device.NPILT = (ushort)((Device.NPILT & 0xFF) | (reg << 8));
            return reg;
        }

        public byte HAL_Dev_Get_NPIHTL1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rNPIHTL1);
            Device.NPIHT = (ushort)((Device.NPIHT & 0xFF00) | reg);
            return reg;
        }

        public byte HAL_Dev_Get_NPIHTH1(ref s_draderex_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rNPIHTH1);
            Device.NPIHT = (ushort)((Device.NPIHT & 0xFF) | (reg << 8));
            return reg;
        }





        // read write mask
         void HAL_Dev_Write_Interrupt_Mask(ref   s_draderex_Device Device , byte mask, byte data)
        {
            // The merge starts from the cached byte, not a fresh read of rINT, so the result
            // matches the chip only while Device.Interrupt mirrors rINT. The rINT1 methods also
            // overwrite that field.
            byte  temp = Device.Interrupt;
            temp &= (byte) ( ~mask);    // clear the bits at the mask positions
            // Bits of data outside the mask are dropped. With a cache of 0x35, mask 0x0F and data
            // 0x12, the bits become 0x30 | 0x02 = 0x32 before the write.
            data &= mask;
            temp |= data;
            HAL_I2C_WriteRegByte (rINT, temp);
            Device.Interrupt = temp;
        }

        /// <summary>
        /// Decoded from the cache with no chip read, taking the low four bits.
        /// </summary>
        public   byte  HAL_Dev_Get_APers(ref   s_draderex_Device Device  )
        {
              return (byte) (Device.Interrupt & 0x0f );

        }

        public   void HAL_Dev_Set_APers(ref   s_draderex_Device Device , byte pers )
        {
             HAL_Dev_Write_Interrupt_Mask (ref Device , 0xf, pers);
        }

        /// <summary>
        /// Returns the masked bit itself, 0x10 or 0, not 1 or 0, so callers should test for a
        /// nonzero value.
        /// </summary>
        public   byte  HAL_Dev_Get_ALS_Interrupt_Enable(ref   s_draderex_Device Device  )
        {  
               return ( byte) (Device.Interrupt & 0x10);
        }

        /// <summary>
        /// Any nonzero y sets bit 0x10; only 0 clears it.
        /// </summary>
        public   void HAL_Dev_Set_ALS_Interrupt_Enable(ref   s_draderex_Device Device , byte y )
        {
            if ( y == 0) HAL_Dev_Write_Interrupt_Mask (ref Device, 0x10, 0);
            else  HAL_Dev_Write_Interrupt_Mask (ref Device, 0x10, 0x10);
        }
        /// <summary>
        /// Returns 0x40 or 0 from the cache, without reading the chip.
        /// </summary>
        public   byte  HAL_Dev_Get_ALS_Stop(ref   s_draderex_Device Device  )
        {
            return  (byte) (Device.Interrupt & 0x40 );
        }

        public   void HAL_Dev_Set_ALS_Stop(ref   s_draderex_Device Device , byte y )
        {
            if ( y == 0) HAL_Dev_Write_Interrupt_Mask (ref Device, 0x40, 0);
            else  HAL_Dev_Write_Interrupt_Mask (ref Device, 0x40, 0x40);
        }

        //  rINT1  0x0c Interrupt Control 1 is second interrpt all similar registers

        public byte HAL_Dev_Get_Int1(ref s_draderex_Device Device)
        {
            // Overwrites Device.Interrupt with rINT1, the same field the rINT helpers use as their
            // copy of rINT.
            Device.Interrupt = HAL_I2C_ReadRegByte(rINT1);
            return Device.Interrupt;
        }

        public void HAL_Dev_Set_Int1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rINT1, x);
            Device.Interrupt = x;
        }

        // read write mask
        void HAL_Dev_Write_Interrupt1_Mask(ref s_draderex_Device Device, byte mask, byte data)
        {
            // This reads rINT1 first, which refreshes the shared Interrupt cache before the merge.
            byte temp = HAL_Dev_Get_Int1(ref Device);
            // With rINT1 at 0x85, mask 0x0F and data 0x03, the value becomes 0x80 | 0x03 = 0x83,
            // which HAL_Dev_Set_Int1 then writes and caches.
            temp &= (byte)(~mask);    // clear the bits at the mask positions
            data &= mask;
            temp |= data;
            HAL_Dev_Set_Int1(ref Device,temp);
        }

        /// <summary>
        /// Unlike HAL_Dev_Get_APers, this reads the chip on every call, so Device.Interrupt is
        /// refreshed from rINT1 as a side effect.
        /// </summary>
        public byte HAL_Dev_Get_APers1(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_Int1(ref Device) & 0x0f);

        }

        public void HAL_Dev_Set_APers1(ref s_draderex_Device Device, byte pers)
        {
            HAL_Dev_Write_Interrupt1_Mask(ref Device, 0xf, pers);
        }

        /// <summary>
        /// Returns 0x10 or 0, as read fresh from rINT1.
        /// </summary>
        public byte HAL_Dev_Get_PMODE(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_Int1(ref Device) & 0x10);
        }

        public void HAL_Dev_Set_PMODE(ref s_draderex_Device Device, byte y)
        {
            if (y == 0) HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x10, 0);
            else HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x10, 0x10);
        }

        /// <summary>
        /// Returns 0x40 or 0. The setter below sets the bit for any nonzero y.
        /// </summary>
        public byte HAL_Dev_Get_ASATEN(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_Int1(ref Device) & 0x40);
        }

        public void HAL_Dev_Set_ASATEN(ref s_draderex_Device Device, byte y)
        {
            if (y == 0) HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x40, 0);
            else HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x40, 0x40);
        }

        /// <summary>
        /// Returns 0x80 or 0 for the top bit of rINT1.
        /// </summary>
        public byte HAL_Dev_Get_MAJ1OF3(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_Int1(ref Device) & 0x80);
        }

        public void HAL_Dev_Set_MAJ1OF3(ref s_draderex_Device Device, byte y)
        {
            if (y == 0) HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x80, 0);
            else HAL_Dev_Write_Interrupt1_Mask(ref Device, 0x80, 0x80);
        }

        /// <summary>
        /// Reads the chip through HAL_Dev_Get_ALS_rGain and returns the multiplier it cached,
        /// discarding the raw code.
        /// </summary>
        public   byte  HAL_Dev_Get_ALS_xGain(ref   s_draderex_Device Device  )
        {
            HAL_Dev_Get_ALS_rGain (ref Device);
             return  Device.ALS_xGain ;
        }

        /// <summary>
        /// The requested gain is placed into one of four bands: below 4 gives code 0 (x1), 4 to 11
        /// gives 1 (x8), 12 to 63 gives 2 (x16), and 64 or more gives 3 (x111). A request of 10
        /// gives code 1, and 8 is returned, so the result is the gain applied, not the gain asked
        /// for.
        /// </summary>
        public   byte  HAL_Dev_Set_ALS_xGain(ref   s_draderex_Device Device , byte gain  )
        {
            byte val = 0;
            if (gain < 4) val = 0;
            else if (gain < 12) val = 1;
            else if (gain < 64) val = 2;
            else val = 3;

            HAL_Dev_Set_ALS_rGain (ref Device , val);

            return  Device.ALS_xGain;
        }

        /// <summary>
        /// Only the low two bits of rANALOG are decoded. All four codes map to a multiplier, so
        /// ALS_xGain is set on every call.
        /// </summary>
        public   byte  HAL_Dev_Get_ALS_rGain(ref   s_draderex_Device Device  )
        {
         byte  reg =   (byte) ( HAL_I2C_ReadRegByte(rANALOG) & 3);
         if (reg == 0 ) Device.ALS_xGain = 1;
         if (reg == 1 ) Device.ALS_xGain = 8;
         if (reg == 2 ) Device.ALS_xGain = 16;
         if (reg == 3 ) Device.ALS_xGain = 111;
         return reg;
        }

        /// <summary>
        /// Changes only the two gain bits through the masked write. rgain is expected to be 0 to 3,
        /// since any other value matches no case and leaves ALS_xGain as it was.
        /// </summary>
        public   void HAL_Dev_Set_ALS_rGain(ref   s_draderex_Device Device , byte rgain  )
        {
            HAL_I2C_WriteRegByte_Mask (rANALOG, 3, rgain);
                   if (rgain == 0 ) Device.ALS_xGain = 1;
             if (rgain == 1 ) Device.ALS_xGain = 8;
             if (rgain == 2 ) Device.ALS_xGain = 16;
             if (rgain == 3 ) Device.ALS_xGain = 111;
        }

                /// <summary>
                /// Stores into the same ALS_xGain field as the rANALOG gain methods, so the cache
                /// reflects whichever gain register was touched last.
                /// </summary>
                public   byte  HAL_Dev_Get_ALS_xGain1(ref   s_draderex_Device Device  )
        {
            HAL_Dev_Get_ALS_rGain1 (ref Device);
             return  Device.ALS_xGain ;
        }

        /// <summary>
        /// Rounds the request down to a power of two between 1 and 128. A request of 0 or 1 gives
        /// code 0, 100 gives code 6 (x64), and 200 gives code 7 (x128).
        /// </summary>
        public   byte  HAL_Dev_Set_ALS_xGain1(ref   s_draderex_Device Device , byte gain  )
        {
            byte val = 0;
            if (gain < 2) val = 0;
            else if (gain < 4) val = 1;
            else if (gain < 8) val = 2;
            else if (gain < 16) val = 3;
            else if (gain < 32) val = 4;
            else if (gain < 64) val = 5;
            else if (gain < 128) val = 6;
            else val = 7;
            HAL_Dev_Set_ALS_rGain1 (ref Device , val);

            return  Device.ALS_xGain;
        }

        /// <summary>
        /// Decodes three bits, and each code n maps to a multiplier of 1 shifted left by n. Because
        /// 0 to 7 are all covered, ALS_xGain is set on every call.
        /// </summary>
        public   byte  HAL_Dev_Get_ALS_rGain1(ref   s_draderex_Device Device  )
        {
         byte  reg =   (byte) ( HAL_I2C_ReadRegByte(rGAIN1) & 0x7);
         if (reg == 0 ) Device.ALS_xGain = 1;
         if (reg == 1 ) Device.ALS_xGain = 2;
         if (reg == 2 ) Device.ALS_xGain = 4;
         if (reg == 3 ) Device.ALS_xGain = 8;
         if (reg == 4 ) Device.ALS_xGain = 16;
         if (reg == 5 ) Device.ALS_xGain = 32;
         if (reg == 6 ) Device.ALS_xGain = 64;
         if (reg == 7 ) Device.ALS_xGain = 128;
         return reg;
        }

        /// <summary>
        /// The mask 0x07 limits the write to the gain bits, which leaves bit 3 (AGL) intact. rgain
        /// should be 0 to 7 for the cache to follow.
        /// </summary>
        public   void HAL_Dev_Set_ALS_rGain1(ref   s_draderex_Device Device , byte rgain  )
        {
            HAL_I2C_WriteRegByte_Mask (rGAIN1, 0x07, rgain);
                   if (rgain == 0 ) Device.ALS_xGain = 1;
             if (rgain == 1 ) Device.ALS_xGain = 2;
             if (rgain == 2 ) Device.ALS_xGain = 4;
             if (rgain == 3 ) Device.ALS_xGain = 8;
             if (rgain == 4 ) Device.ALS_xGain = 16;
             if (rgain == 5 ) Device.ALS_xGain = 32;
             if (rgain == 6 ) Device.ALS_xGain = 64;
             if (rgain == 7 ) Device.ALS_xGain = 128;
        }

        //   AGL  Sensitivity Control - bit 3 in gain 1 register

        public   byte  HAL_Dev_Get_AGL(ref   s_draderex_Device Device  )
        {
            // Isolates bit 3 and shifts it down so that AGL is 0 or 1. A register value of 0x0B
            // gives 1.
            Device.AGL = (byte)((	HAL_I2C_ReadRegByte(rGAIN1) & 0x08) >> 3) ;
            return Device.AGL;
        }

        public   void HAL_Dev_Set_AGL(ref   s_draderex_Device Device , byte agl  )
        {

           // Any nonzero agl sets bit 3. The cache is stored as 1, matching the getter's 0/1 form,
           // while the other gain bits are left untouched by the mask.
           if ( agl == 0 )
           {
               HAL_I2C_WriteRegByte_Mask  (rGAIN1, 0x08, 0 );
               Device.AGL = 0;
           }
           else
           {
                HAL_I2C_WriteRegByte_Mask  (rGAIN1, 0x08, 0x08 );
                Device.AGL = 1;
            }
        }

        // read device ID
        public   byte  HAL_Dev_Get_ID(ref   s_draderex_Device Device  )
        {
             // HAL_Dev_Get_ID and HAL_Dev_Get_ID2 both store into Device.ID, so the last one
             // called decides the cached value.
             Device.ID  =  HAL_I2C_ReadRegByte(rID);
            return Device.ID;
        }

        public   byte  HAL_Dev_Get_ID2(ref   s_draderex_Device Device  )
        {
             Device.ID  =  HAL_I2C_ReadRegByte(rID2);
            return Device.ID;
        }


        // read status
        public   byte  HAL_Dev_Get_Status(ref   s_draderex_Device Device  )
        {
            // HAL_Dev_Get_Status and HAL_Dev_Get_Status1 share Device.Status, so it holds
            // whichever register was read last.
            Device.Status     =   HAL_I2C_ReadRegByte(rSTATUS);
            return Device.Status;
        }

        public   byte  HAL_Dev_Get_Status1(ref   s_draderex_Device Device  )
        {
            Device.Status   =   HAL_I2C_ReadRegByte(rSTATUS1);
             return Device.Status;
        }

        // read data
        public   ushort HAL_Dev_Get_C0Data(ref   s_draderex_Device Device  )
        {
            // Reads a word at rC0DATA. rC1DATA sits two addresses higher, so each channel count
            // occupies a pair of byte registers.
            Device.C0DATA =   HAL_I2C_ReadRegWord(rC0DATA);
            return Device.C0DATA;
        }

        public   ushort HAL_Dev_Get_C1Data(ref   s_draderex_Device Device  )
        {
            Device.C1DATA =   HAL_I2C_ReadRegWord(rC1DATA);
            return Device.C1DATA;
        }

    }
}
