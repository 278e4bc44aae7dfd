using System;
using lanvoVel.APIStructures;


namespace DigitalLightSensor
{
    /* **********************************************************************************************
     *    HAL: Hardware Abstraction Layer
     *    
     *    This class converts the device API functions into calls/functions in LabJack Firmware
     * ********************************************************************************************** */

    // The type cTCS3790 may be overly restrictive. It could be changed to cMB2
    public class cTCS3790_HAL : cMB2_API_I2C
    {


        /// <summary>
        /// These are the device register addresses. The data registers run contiguously from STATUS
        /// 0x93 to the PDATA high byte at 0x9D, which the 10- and 11-byte block reads depend on.
        /// CDATA through PDATA are low/high pairs two addresses apart.
        /// </summary>
        private static byte rENABLE = 0x80;
        private static byte rATIME = 0x81;
        private static byte rPTIME = 0x82;
        private static byte rWTIME = 0x83;

        private static byte rAILTL = 0x84;
        private static byte rAILTH = 0x85;
        private static byte rAIHTL = 0x86;
        private static byte rAIHTH = 0x87;

        private static byte rPILTL = 0x88;
        private static byte rPILTH = 0x89;
        private static byte rPIHTL = 0x8A;
        private static byte rPIHTH = 0x8B;

        private static byte rPERS = 0x8C;
        private static byte rCONFIG = 0x8D;
        private static byte rPPULSE = 0x8E;
        private static byte rCONTROL = 0x8F;

        private static byte rREV = 0x91;
        private static byte rID = 0x92;
        private static byte rSTATUS = 0x93;

        private static byte rCDATA = 0x94;
        private static byte rRDATA = 0x96;
        private static byte rGDATA = 0x98;
        private static byte rBDATA = 0x9A;
        private static byte rPDATA = 0x9C;
        private static byte rPOffset = 0x9E;

        /// <summary>
        /// These addresses act as commands: they are written, or for IICLEAR read, and their
        /// contents are never cached.
        /// </summary>
        private static byte rIFORCE = 0xE4;
        private static byte rPICLEAR = 0xE5;
        private static byte rCICLEAR = 0xE6;
        private static byte rAICLEAR = 0xE7;

        /// <summary>
        /// These are the A0-AF config registers. A8 bit 0 is PBUSY, and A7 is always the last one
        /// zeroed in the clear sequences.
        /// </summary>
        private static byte rCONFIG_A0 = 0xA0; // Config Register
        private static byte rCONFIG_A1 = 0xA1; // LED1LEN Register
        private static byte rCONFIG_A2 = 0xA2; // ISNL Register
        private static byte rCONFIG_A3 = 0xA3; // ISOFF Register
        private static byte rCONFIG_A4 = 0xA4; // IPNL Register
        private static byte rCONFIG_A5 = 0xA5; // IPOFF Register
        private static byte rCONFIG_A6 = 0xA6; // IBT Register
        private static byte rCONFIG_A7 = 0xA7; // ISLEN Register
        private static byte rCONFIG_A8 = 0xA8; // STATUS2 Register
        private static byte rCONFIG_A9 = 0xA9; // LEDTODLEN Register
        private static byte rCONFIG_AA = 0xAA; // LEDPAUSE Register
        private static byte rCONFIG_AF = 0xAF; // Address Counter Register

        private static byte rIICLEAR = 0xE3;

        private static byte rCONFIG2 = 0x90; // Config2 Register





        public void HAL_Dev_Force_Interrupt()
        {
            // This is sent as a bare command byte. HAL_Dev_IForce reaches the same address as a
            // register write of 0x00 instead.
            HAL_I2C_WriteRawByte(rIFORCE);
        }
        public void HAL_Dev_Clear_Prox_Interrupt()
        {
            HAL_I2C_WriteRawByte(rPICLEAR);
        }
        public void HAL_Dev_Clear_Color_Interrupt()
        {
            HAL_I2C_WriteRawByte(rCICLEAR);
        }
        public void HAL_Dev_Clear_Both_Interrupt()
        {
            HAL_I2C_WriteRawByte(rAICLEAR);
        }
        public void HAL_Dev_Clear_All_Interrupt()
        {
            // This delegates to the AICLEAR command only.
            HAL_Dev_Clear_Both_Interrupt();
        }

        /***************************************************
            ENABLE Register
        */

        /* ENABLE register: Also controls the state as active, sleep, etc.
            Bit 7 PON: Maintain oscillator running; 13.57 mS wait rather than 2.7 mS wait
            Bit 6 Not Used
            Bit 5 SAI: Sleep After Interrupt
            Bit 4 PBIEN: Pat. Enable interrupt enable
            Bit 3 Prox Interrupt: Enable
            Bit 2 Color Interrupt: Enable
            Bit 1 RGBC: start ALS cycles
            Bit 0: Internal oscillator (2.7mS) 
            *** Timing state: 1 to 7 decimal 
                >>> 0: Low Power (waiting to start)...Sleep: I2C access works
                >>> 1: Warming up the 2.7mS anticipatory oscillator...Monitoring I2C access...spurious operation
                >>> 2: Power on the Anticipatory oscillator: Not responding to I2C access
                >>> 3: Oscillator now ON
                >>> 4: Color cycles
                >>> 5: Prox cycle
                >>> 6: Wait: Check for I2C command while... ...sleeping
                >>> 7: Active
        */

        /// <summary>
        ///  Get Bytes from ENABLE register into structure.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Enable(ref s_draderex_Device Device)
        {
            // The whole ENABLE byte is cached. HAL_Set_PBEN builds its write on this cached copy.
            Device.Enable =  HAL_I2C_ReadRegByte(rENABLE);
            return Device.Enable;
        }

        /// <summary>
        /// Get Level of field: ENABLE
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Enable(ref s_draderex_Device Device, byte x)
        {
            // The whole ENABLE byte is written, bit 7 PBEN included, and then cached.
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }

        /***************************************************
            ATIME Register
        */

        /// <summary>
        ///  Set Level of field: ATIME...Use the front  end class property instead.
        ///  Set to 256-rTime...Each digital count represents 2.7mS of execution time.
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Color_xTime(ref s_draderex_Device Device)
        {
            // xTime = 256 - ATIME, so register 0xFF gives 1 and 0x00 gives 256. The rTime getter
            // also refreshes Device.ALS_xTime.
            return 256u - HAL_Dev_Get_Color_rTime(ref Device);
        }

        /// <summary>
        /// Set Level of field: ATIME...Use the front  end class property instead.
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Color_xTime(ref s_draderex_Device Device, uint time)
        {
            // This is the inverse of the getter: time 1 writes 0xFF and time 256 writes 0x00. The
            // meaningful input is 1-256, and the byte cast wraps, so 0 also writes 0x00.
            HAL_Dev_Set_Color_rTime(ref Device, (byte)(256 - time));
        }


        /***************************************************
            PTIME Register
        */

        /// <summary>
        ///  Set Level of field: Prox ADC Time...Use the front class property instead.
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Prox_xTime(ref s_draderex_Device Device)
        {
            // This uses the same 256 - register relation as ATIME. Under TCS3790 it always yields
            // 1.
            return 256 - HAL_Dev_Get_Prox_rTime(ref Device);
        }

        /// <summary>
        /// Set Level of field: Prox PTIME...Use the front class property instead.
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Prox_xTime(ref s_draderex_Device Device, uint time)
        {
            // Input is 1-256, as for ATIME. Under TCS3790 the rTime setter overrides it with 0xFF.
            HAL_Dev_Set_Prox_rTime(ref Device, (byte)(256 - time));
        }


        /***************************************************
            WTIME Register
        */


        /// <summary>
        ///  Set Level of field: WTIME...Use the front class property instead.
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Wait_xTime(ref s_draderex_Device Device)
        {
            // This uses the same 256 - register relation as ATIME; for example, WTIME 0xF6 gives
            // 10.
            return 256 - HAL_Dev_Get_Wait_rTime(ref Device);
        }

        /// <summary>
        /// Set Level of field: WTIME...Use the front  end class property instead.
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Wait_xTime(ref s_draderex_Device Device, uint time)
        {
            // Input is 1-256; for example, time 10 writes 0xF6.
            HAL_Dev_Set_Wait_rTime(ref Device, (byte)(256 - time));
        }



        /***************************************************
            ATIME Register
        */

        /// <summary>
        /// Get Level of field: ATIME register
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_Color_rTime(ref s_draderex_Device Device)
        {
            byte tb = HAL_I2C_ReadRegByte(rATIME);
            // The cached xTime is refreshed as a side effect of reading the register.
            Device.ALS_xTime = 256u - tb;
            return tb;
        }

        /// <summary>
        /// Set Level of field: ATIME...Use the front class property instead.
        /// This is a register field...Set equal to the desired tInt as a factor of 2.7mS.
        /// Value IN is left un altered
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Color_rTime(ref s_draderex_Device Device, uint rTime)
        {
            // rTime is expected in 0-255; the cache gets 256 - rTime, so 0xFF caches 1.
            Device.ALS_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rATIME, (byte)rTime);
        }


        /***************************************************
            PTIME Register
         */

        /// <summary>
        /// Get Level of field: Prox PTIME register
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Prox_rTime(ref s_draderex_Device Device)
        {
            uint x;
            // For TCS3790, PTIME is taken as fixed at 0xFF. The register is not read, and the
            // cached xTime becomes 1.
            if (MB2_API.Active_Device.Flags.TCS3790)
                x = 0xFF;
            else
                x = HAL_I2C_ReadRegByte(rPTIME);
            Device.Prox_xTime = 256 - x;
            return x;
        }

        /// <summary>
        /// Set Level of field: PTIME...Use the front class property instead.
        /// This is a register field...Set equal to the desired tInt as a factor of 2.7mS.
        /// Value IN is left un altered
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Prox_rTime(ref s_draderex_Device Device, uint rTime)
        {
            // For TCS3790 any requested value is replaced with 0xFF before it is cached and
            // written.
            if (MB2_API.Active_Device.Flags.TCS3790)
                rTime = 0xFF;

            Device.Prox_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rPTIME, (byte)rTime);
        }


        /***************************************************
            WTIME Register
         */

        /// <summary>
        /// Get Level of field: WTIME
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Wait_rTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_I2C_ReadRegByte(rWTIME);
            Device.Wait_xTime = 256 - rTime;
            return rTime;
        }

        /// <summary>
        /// Set Level of field: WTIME...Use the front class property instead.
        /// This is a register field...Set equal to the desired tInt as a factor of 2.7mS.
        /// Value IN is left un altered
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Wait_rTime(ref s_draderex_Device Device, uint rTime)
        {
            Device.Wait_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rWTIME, (byte)rTime);
        }



        /***************************************************
            AILTL, AILTH Register
         */

        /// <summary>
        /// Get Level of fields: AILTL, AILTH as 2 part word
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Color_Threshold_Lo(ref s_draderex_Device Device)
        {
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
            return Device.AILT;
        }


        /***************************************************
            AIHTL, AIHTH Register
        */

        /// <summary>
        /// Get Level of fields: AIHTL, AIHTH as 2 part word
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Color_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
            return Device.AIHT;
        }


        /// <summary>
        /// Set Level as word: AIHT:AILT
        /// Writes to register when setting device.
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Color_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            // The cache is set before the four byte writes. lo is written before hi, each low byte
            // first; for example, lo 0x1234 writes 0x34 to AILTL and then 0x12 to AILTH.
            Device.AIHT = hi;
            Device.AILT = lo;

            HAL_I2C_WriteRegByte(rAILTL, (byte)((lo & 0x00FF) >>  0));
            HAL_I2C_WriteRegByte(rAILTH, (byte)((lo & 0xFF00) >>  8));

            HAL_I2C_WriteRegByte(rAIHTL, (byte)((hi & 0x00FF) >>  0));
            HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi & 0xFF00) >>  8));
        }

        /***************************************************
            AILTL Register
         */

        /// <summary>
        /// Set Level of field: AILTL
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_AILTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTL, x);
            // This merges into the cached word, so the other half comes from the cache. For
            // example, AILT 0x1234 with x 0x56 becomes 0x1256.
            Device.AILT = (ushort)((Device.AILT & (0xFF00)) | x);
        }




        /***************************************************
            AILTH Register
         */

        /// <summary>
        /// Set Level of field: AILTH
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_AILTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTH, x);
            // The low half comes from the cache. For example, AILT 0x1234 with x 0x56 becomes
            // 0x5634.
            Device.AILT = (ushort)((Device.AILT & (0x00FF)) | (x << 8));
        }



        /***************************************************
            AIHTL Register
         */

        /// <summary>
        /// Set Level of field: AIHTL
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_AIHTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTL, x);
            // The high half comes from the cache. For example, AIHT 0x1234 with x 0x56 becomes
            // 0x1256.
            Device.AIHT = (ushort)((Device.AIHT & (0xFF00)) | x);
        }



        /***************************************************
            AIHTH Register
         */

        /// <summary>
        /// Set Level of field: AIHTH
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_AIHTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTH, x);
            // The low half comes from the cache. For example, AIHT 0x1234 with x 0x56 becomes
            // 0x5634.
            Device.AIHT = (ushort)((Device.AIHT & 0x00FF) | (x << 8));
        }


        /***************************************************
            AILTL Register
         */

        /// <summary>
        /// Get Level of field: AILTL
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_AILTL(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAILTL);
            // Only this half of the cached word is refreshed; the other half keeps whatever was
            // cached before.
            Device.AILT = (ushort)((Device.AILT & (0xFF00)) | x);
            return x;
        }




        /***************************************************
            AIHTH Register
        */

        /// <summary>
        /// Get Level of field: AILTH
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_AILTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAILTH);
            Device.AILT = (ushort)((Device.AILT & (0x00FF)) | (x << 8));
            return x;
        }



        /***************************************************
            AIHTL Register
        */

        /// <summary>
        /// Get Level of field: AIHTL
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_AIHTL(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTL);
            Device.AIHT = (ushort)((Device.AIHT & (0xFF00)) | x);
            return x;
        }



        /***************************************************
            AIHTH Register
         */

        /// <summary>
        /// Get Level of field: AIHTH
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_AIHTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTH);
            Device.AIHT = (ushort)((Device.AIHT & 0x00FF) | (x << 8));
            return x;
        }




        /***************************************************
            PILTL Register
        */

        /// <summary>
        /// Get Level of field: PILTL
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Prox_Threshold_Lo(ref s_draderex_Device Device)
        {
            // TCS3790 keeps an 8-bit prox threshold at the PILTH address alone. Other parts read
            // the full PILTL/PILTH word.
            if (MB2_API.Active_Device.Flags.TCS3790)
                Device.PILT = HAL_I2C_ReadRegByte(rPILTH);
            else
                Device.PILT = HAL_I2C_ReadRegWord(rPILTL);

            return Device.PILT;
        }

        /***************************************************
            PIHTL Register
        */

        /// <summary>
        /// Get Level of field: PILTL
        /// </summary>
        /// <returns></returns>
        public uint HAL_Dev_Get_Prox_Threshold_Hi(ref s_draderex_Device Device)
        {
            // TCS3790 keeps an 8-bit prox threshold at the PIHTH address alone. Other parts read
            // the full PIHTL/PIHTH word.
            if (MB2_API.Active_Device.Flags.TCS3790)
                Device.PIHT = HAL_I2C_ReadRegByte(rPIHTH);
            else
                Device.PIHT = HAL_I2C_ReadRegWord(rPIHTL);
            return Device.PIHT;
        }


        /// <summary>
        /// Set Level as word: PIHT:PILT
        /// read function always returns a 0 in the upper 5 bits of the MSB.
        /// (or 16 bit field for TMD3782)
        /// The proximity interrupt is triggered when the proximity result
        /// exceeds the high threshold level and falls below the low threshold level 
        /// for the number of cycles defined in the PPERS register
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Prox_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            // For parts other than TCS3790, each word is split low byte first into its L and H
            // addresses; for example, lo 0x1234 writes 0x34 to PILTL and 0x12 to PILTH.
            if (!MB2_API.Active_Device.Flags.TCS3790)
            {

                Device.PIHT = hi;
                Device.PILT = lo;

                HAL_I2C_WriteRegByte(rPILTL, (byte)((lo & 0x00FF) >> 0));
                HAL_I2C_WriteRegByte(rPILTH, (byte)((lo & 0xFF00) >> 8));

                HAL_I2C_WriteRegByte(rPIHTL, (byte)((hi & 0x00FF) >> 0));
                HAL_I2C_WriteRegByte(rPIHTH, (byte)((hi & 0xFF00) >> 8));
            }
            else
            {
                // Under TCS3790 only the low byte of each argument is kept, and it goes to the H
                // address. For example, hi 0x01F0 caches and writes 0xF0.
                Device.PIHT = (ushort)(hi & 0x00FF);
                Device.PILT = (ushort)(lo & 0x00FF);

                HAL_I2C_WriteRegByte(rPILTH, (byte)(lo & 0x00FF));
                HAL_I2C_WriteRegByte(rPIHTH, (byte)(hi & 0x00FF));
            }
        }

        /***************************************************
            PILTL Register
        */

        /// <summary>
        /// Set Level of field: PILTL
        /// In TMD3782 mode, this is the only register used
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_PILTL(ref s_draderex_Device Device, byte x)
        {
            // Under TCS3790 the byte goes to the PILTH address and replaces the whole cached
            // threshold.
            if (!MB2_API.Active_Device.Flags.TCS3790)
            {
                HAL_I2C_WriteRegByte(rPILTL, x);
                Device.PILT = (ushort)((Device.PILT & (0xFF00)) | x);
            }
            else
            {
                HAL_I2C_WriteRegByte(rPILTH, x);
                Device.PILT = x;
            }
        }



        /***************************************************
            PILTH Register
         */

        /// <summary>
        /// Set Level of field: PILTH
        /// In TMD3782 mode, the write would write to the non-existent PILTH...return
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_PILTH(ref s_draderex_Device Device, byte x)
        {
            // Under TCS3790 this makes no write and no cache change.
            if (MB2_API.Active_Device.Flags.TCS3790)
                return;
            HAL_I2C_WriteRegByte(rPILTH, x);
            Device.PILT = (ushort)((Device.PILT & (0x00FF)) | (x << 8));
        }



        /***************************************************
            PIHTL Register
         */

        /// <summary>
        /// Set Level of field: PIHTL
        /// In TMD3782 mode; this is the only register used
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_PIHTL(ref s_draderex_Device Device, byte x)
        {
            // Under TCS3790 the byte goes to the PIHTH address and replaces the whole cached
            // threshold.
            if (!MB2_API.Active_Device.Flags.TCS3790)
            {
                HAL_I2C_WriteRegByte(rPIHTL, x);
                Device.PIHT = (ushort)((Device.PIHT & (0xFF00)) | x);
            }
            else
            {
                HAL_I2C_WriteRegByte(rPIHTH, x);
                Device.PIHT = x;
            }
        }



        /***************************************************
            PIHTH Register
         */

        /// <summary>
        /// Set Level of field: PIHTH
        /// In TMD3782 mode; the write would write to the non-existent PIHTH... return
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_PIHTH(ref s_draderex_Device Device, byte x)
        {
            // Under TCS3790 this makes no write and no cache change.
            if (MB2_API.Active_Device.Flags.TCS3790)
                return;
            HAL_I2C_WriteRegByte(rPIHTH, x);
            Device.PIHT = (ushort)((Device.PIHT & (0x00FF)) | (x << 8));
        }


        /***************************************************
            PILTL Register
         */

        /// <summary>
        /// Get Level of field: PILTL
        /// In TMD3782 mode, this is the same as the other "low" register
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_PILTL(ref s_draderex_Device Device)
        {
            byte x;
            // Under TCS3790 the threshold byte is read from the PILTH address and replaces the
            // whole cached value.
            if (!MB2_API.Active_Device.Flags.TCS3790)
            {

                x = HAL_I2C_ReadRegByte(rPILTL);
                Device.PILT = (ushort)((Device.PILT & (0xFF00)) | x);
            }
            else
            {
                x = HAL_I2C_ReadRegByte(rPILTH);
                Device.PILT = x;
            }
            return x;
        }




        /***************************************************
            PILTH Register
         */

        /// <summary>
        /// Get Level of field: PILTH
        /// In TMD3782 mode, there is no PILTH register
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_PILTH(ref s_draderex_Device Device)
        {
            // Under TCS3790 this returns 0 without reading and without touching the cache.
            if (MB2_API.Active_Device.Flags.TCS3790)
                return 0;

            byte x = HAL_I2C_ReadRegByte(rPILTH);
            Device.PILT = (ushort)((Device.PILT & (0x00FF)) | (x << 8));
            return x;

        }



        /***************************************************
            PIHTL Register
         */

        /// <summary>
        /// Get Level of field: PIHTL
        /// In TMD3782 mode, this is the only register used
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_PIHTL(ref s_draderex_Device Device)
        {
            byte x;
            // Under TCS3790 the threshold byte is read from the PIHTH address and replaces the
            // whole cached value.
            if (!MB2_API.Active_Device.Flags.TCS3790)
            {

                x = HAL_I2C_ReadRegByte(rPIHTL);
                Device.PIHT = (ushort)((Device.PIHT & (0xFF00)) | x);
            }
            else
            {
                x = HAL_I2C_ReadRegByte(rPIHTH);
                Device.PIHT = x;
            }
            return x;
        }




        /***************************************************
            PIHTH Register
         */

        /// <summary>
        /// Get Level of field: PIHTH
        /// In TMD3782 mode, there is no PIHTH write...so function not available
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_PIHTH(ref s_draderex_Device Device)
        {
            // Under TCS3790 this returns 0 without reading and without touching the cache.
            if (MB2_API.Active_Device.Flags.TCS3790)
                return 0;

            byte x = HAL_I2C_ReadRegByte(rPIHTH);
            Device.PIHT = (ushort)((Device.PIHT & (0x00FF)) | (x << 8));
            return x;
        }





        /***************************************************
            PERS Register
         */

        /// <summary>
        /// Get Level of fieldS: AET and APERS
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_PPers(ref s_draderex_Device Device)
        {
            // PERS holds two fields: PPers in bits 7:4 and APers in bits 3:0. For example, 0x52
            // gives PPers 5 and APers 2.
            Device.PPers = (byte)(HAL_I2C_ReadRegByte(rPERS) >> 4);
            return Device.PPers;
        }


        /// <summary>
        /// Set Level of field: APERS
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_PPers(ref s_draderex_Device Device, byte pers)
        {
            Device.PPers = pers;
            // The value is shifted into the upper nibble. The cache keeps the unshifted value,
            // 0-15.
            pers <<= 4;
            HAL_I2C_WriteRegByte_Mask(rPERS, 0xF0, pers);
        }


        /***************************************************
            PERS Register
         */

        /// <summary>
        /// Get Level of fieldS: AET and APERS
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_APers(ref s_draderex_Device Device)
        {
            Device.APers = (byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0F);
            return Device.APers;
        }


        /// <summary>
        /// Set Level of fields: AET and APERS
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_APers(ref s_draderex_Device Device, byte pers)
        {
            Device.APers = pers;
            // Mask 0x0F selects the APers nibble; the cache keeps pers as passed.
            HAL_I2C_WriteRegByte_Mask(rPERS, 0x0F, pers);
        }

        #region COLOR SENSOR AND PROX SENSOR SECTION
        /***************************************************
            CONTROL Register
         */


        /// <summary>
        ///  Set Level of field: AGAIN...Use the front class property instead.
        ///  Control gain
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Color_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Color_rGain(ref Device);
            return Device.ALS_xGain;
        }


        /// <summary>
        /// Set Level of field: AGAIN...Use the front class property instead.
        /// Input is configured as desired gain....This function sets the register to the desired value.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Color_xGain(ref s_draderex_Device Device, byte gain)
        {
            byte rGain = 0;
            // The request is mapped to a band: below 2 gives 1x, 2-11 gives 4x, 12-39 gives 16x,
            // and 40 or more gives 64x. For example, a request of 10 selects 4x, and the return is
            // 4, not 10.
            if (gain < 2)
                rGain = 0;
            else if (gain < 12)
                rGain = 1;
            else if (gain < 40)
                rGain = 2;
            else
                rGain = 3;
            HAL_Dev_Set_Color_rGain(ref Device, rGain);

            return Device.ALS_xGain;
        }


        /// <summary>
        /// Set Level of field: AGAIN
        /// Converts the register level into a speacial property
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Color_rGain(ref s_draderex_Device Device)
        {
            // AGAIN occupies CONTROL bits 1:0; after the & 3, every value maps to one of the four
            // gains.
            byte rgain = (byte)(HAL_I2C_ReadRegByte(rCONTROL) & 3);

            // "0" is the default from reset.
            if (rgain == 0)
                Device.ALS_xGain = 1;
            if (rgain == 1)
                Device.ALS_xGain = 4;
            if (rgain == 2)
                Device.ALS_xGain = 16;
            if (rgain == 3)
                Device.ALS_xGain = 64;

            return rgain;
        }

        /// <summary>
        /// Set Level of field: AGAIN...Use the front class property instead.
        /// Input is raw register level.....thsi function sets the register without converting it to an directly usable value
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Color_rGain(ref s_draderex_Device Device, byte rgain)
        {
            // Mask 3 selects bits 1:0. An rgain above 3 matches no branch below and leaves
            // ALS_xGain unchanged.
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 3, rgain);

            // "0" is the default from reset.
            if (rgain == 0)
                Device.ALS_xGain = 1;

            if (rgain == 1)
                Device.ALS_xGain = 4;

            if (rgain == 2)
                Device.ALS_xGain = 16;

            if (rgain == 3)
                Device.ALS_xGain = 64;
        }



        /// <summary>
        ///  Set Level of field: PGAIN...Use the front class property instead.
        ///  Input it converted to gain level. Goodfor speed...not so good for precission.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_xGain(ref s_draderex_Device Device, byte xgain)
        {
            byte rgain = 0;
            // The bands are: below 2 gives 1x, 2 gives 2x, 3-5 gives 4x, and 6 or more gives 8x.
            // For example, 5 selects raw 2, which is 4x.
            if (xgain < 2)
            {
                rgain = 0;
            }
            else if (xgain < 3)
            {
                rgain = 1;
            }
            else if (xgain < 6)
            {
                rgain = 2;
            }
            else
            {
                rgain = 3;
            }
            return HAL_Dev_Set_Prox_rGain(ref Device, rgain);
        }



        /// <summary>
        /// Get Level of field: PGAIN...The value is the desired gain factor. Use this when in "Gain" mode
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_rGain(ref Device);
            return Device.Prox_xGain;
        }


        /// <summary>
        /// Get Level of field: PGAIN...The raw data in the register field
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_rGain(ref s_draderex_Device Device)
        {
            // PGAIN is CONTROL bits 3:2. Raw value 3 maps to 8x.
            byte rgain = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 2) & 3);

            // 12 corrosponds to the default reset value
            byte gain = 8;
            if (rgain == 0)
                gain = 1;

            if (rgain == 1)
                gain = 2;

            if (rgain == 2)
                gain = 4;

            Device.Prox_xGain = gain;

            return rgain;
        }


        /// <summary>
        /// Get Level of field: PGAIN...The raw data in the register field
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_rGain(ref s_draderex_Device Device, byte rgain)
        {

            // 12 corrosponds to the default reset value
            byte gain = 8;
            if (rgain == 0)
                gain = 1;

            if (rgain == 1)
                gain = 2;

            if (rgain == 2)
                gain = 4;

            // The field sits at bits 3:2, hence the shift by 2 and mask 12 (0x0C). The return is
            // the gain factor, not the raw value.
            rgain <<= 2;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 12, rgain);
            Device.Prox_xGain = gain;
            return gain;
        }

        /// <summary>
        ///  Set Level of field: PGAIN...Use the front class property instead.
        ///  Input it converted to gain level. Goodfor speed...not so good for precission.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_ADC_xGain(ref s_draderex_Device Device, byte xgain)
        {
            byte rgain = 0;
            // These are the same bands as HAL_Dev_Set_Prox_xGain, but they are applied to the ADC
            // gain field.
            if (xgain < 2)
            {
                rgain = 0;
            }
            else if (xgain < 3)
            {
                rgain = 1;
            }
            else if (xgain < 6)
            {
                rgain = 2;
            }
            else
            {
                rgain = 3;
            }
            return HAL_Dev_Set_Prox_ADC_rGain(ref Device, rgain);
        }



        /// <summary>
        /// Get Level of field: PGAIN...The value is the desired gain factor. Use this when in "Gain" mode
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_ADC_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_ADC_rGain(ref Device);
            return Device.Prox_ADC_xGain;
        }


        /// <summary>
        /// Get Level of field: PGAIN...The raw data in the register field
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_ADC_rGain(ref s_draderex_Device Device)
        {
            // The prox ADC gain is CONTROL bits 5:4. The diode field on parts other than TMD3782
            // reads the same bits, and SatDet uses bit 4, so a write through any one of them
            // changes what the others read.
            byte rgain = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4) & 0x03);

            // 12 corrosponds to the default reset value
            byte gain = 8;
            if (rgain == 0)
                gain = 1;

            if (rgain == 1)
                gain = 2;

            if (rgain == 2)
                gain = 4;

            Device.Prox_ADC_xGain = gain;

            return rgain;
        }


        /// <summary>
        /// Get Level of field: PGAIN...The raw data in the register field
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_ADC_rGain(ref s_draderex_Device Device, byte rgain)
        {

            // 12 corrosponds to the default reset value
            byte gain = 8;
            if (rgain == 0)
                gain = 1;

            if (rgain == 1)
                gain = 2;

            if (rgain == 2)
                gain = 4;

            rgain <<= 4;
            // Mask 48 (0x30) selects bits 5:4 after the shift by 4.
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 48, rgain);
            Device.Prox_ADC_xGain = gain;
            return gain;
        }


        /// <summary>
        /// Get Level of field: Pulse Count
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_Pulse(ref s_draderex_Device Device)
        {
            Device.Prox_Pulse = HAL_I2C_ReadRegByte(rPPULSE);
            return Device.Prox_Pulse;
        }
        /// <summary>
        /// Set Level of field: Pulse Count
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Prox_Pulse(ref s_draderex_Device Device, byte pulse)
        {
            HAL_I2C_WriteRegByte(rPPULSE, pulse);
            Device.Prox_Pulse = pulse;
        }






        /// <summary>
        /// Get level of field: Diode Type as a bit field. This one is for TMD3782
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_rDiode(ref s_draderex_Device Device)
        {
            // TMD3782 differs a little on this.
            int shift = 4;
            byte mask = 0x03;

            // TMD3782 keeps a single diode bit at bit 5; other parts use a two-bit field at bits
            // 5:4.
            if (MB2_API.Active_Device.Flags.TMD3782)
            {
                shift = 5;
                mask = 0x01;
            }

            byte rDiode = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> shift) & mask);
            Device.Prox_rDiode = rDiode;
            return rDiode;
        }



        /// <summary>
        /// Set level of field: Diode Type as register. This one is for TMD3782
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Prox_rDiode(ref s_draderex_Device Device, byte diode)
        {
            // TMD3782 differs a little on this.
            int shift = 4;
            // These masks are in register position, before the value is shifted: 0x30 is bits 5:4
            // and 0x20 is bit 5.
            byte mask = 0x30;
            if (MB2_API.Active_Device.Flags.TMD3782)
            {
                shift = 5;
                mask = 0x20;
            }

            Device.Prox_rDiode = diode;
            diode <<= shift;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, mask, diode);
        }


        /// <summary>
        /// Get Level of field SATD_EXEN...register state
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_rSatDet(ref s_draderex_Device Device)
        {
            byte x = 0;
            // SatDet is CONTROL bit 4, returned as 0 or 1 and not cached.
            x = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4) & 0x1);
            return x;
        }


        /// <summary>
        /// Set Level of field SATD_EXT...
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rSatDet(ref s_draderex_Device Device, byte enable)
        {
            // The caller passes 0 or 1, which is moved to bit 4.
            enable <<= 4;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x10, enable);
        }


        /// <summary>
        /// Get Level of field: PDRIVE...Use the front class property instead.On TVR 3782, read through rDrive; returns mA
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_Drive_mA(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_rDrive(ref Device);
            return Device.Prox_Drive_mA;
        }


        /// <summary>
        /// Set Level of field: PDRIVE...Use the front class property instead.....updated for TMD3782
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_Drive_mA(ref s_draderex_Device Device, byte power)
        {
            byte mAout = 0;
            byte rpower = 0;
            // Device.Prox_Drive_mA holds the value as requested, and the return value is the step
            // actually selected. For example, power 30 selects raw 2, returns 25 and caches 30.
            Device.Prox_Drive_mA = power;

            // The bands are: below 25 gives 12 mA, 25-49 gives 25 mA, 50-99 gives 50 mA, and 100
            // or more gives 100 mA.
            if (power < 25)
            {

                rpower = 3;
                mAout = 12;
            }
            else if (power < 50)
            {

                rpower = 2;
                mAout = 25;
            }
            else if (power < 100)
            {

                rpower = 1;
                mAout = 50;
            }
            else
            {

                rpower = 0;
                mAout = 100;
            }
            // PDRIVE is CONTROL bits 7:6, and the code runs inverted, with raw 0 giving the
            // highest current.
            rpower <<= 6;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, rpower);
            return mAout;
        }

        /// <summary>
        /// Set state of field: PDRIVE...3782 version
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Set_Prox_rDrive(ref s_draderex_Device Device, byte rpower)
        {
            byte mAout;

            // The byte cast after the shift keeps only the two low bits of rpower in bits 7:6.
            byte rxpower = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, rxpower);

            // Raw 0 gives 100 mA, 1 gives 50, 2 gives 25, and anything else gives 12.
            if (rpower == 0)
                mAout = 100;
            else
                if (rpower == 1)
                mAout = 50;
            else
                    if (rpower == 2)
                mAout = 25;
            else
                mAout = 12;

            Device.Prox_Drive_mA = mAout;

            return mAout;
        }


        /// <summary>
        /// Get state of field: PDRIVE...raw state
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Prox_rDrive(ref s_draderex_Device Device)
        {
            byte mAout;

            // The shift leaves just bits 7:6, so rpower is always 0-3. The return is the raw
            // value, while the cache gets mA.
            byte rpower = (byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);

            if (rpower == 0)
                mAout = 100;
            else
                if (rpower == 1)
                mAout = 50;
            else
                    if (rpower == 2)
                mAout = 25;
            else
                mAout = 12;

            Device.Prox_Drive_mA = mAout;

            return rpower;
        }


        #endregion COLOR SENSOR AND PROX SENSOR SECTION

        /***************************************************
            CONFIG Register
         */
        /// <summary>
        ///  Get Level of field WLONG
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Config(ref s_draderex_Device Device)
        {
            Device.Config = HAL_I2C_ReadRegByte(rCONFIG);
            return Device.Config;
        }


        /// <summary>
        /// Set Level of field: WLONG
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Config(ref s_draderex_Device Device, byte config)
        {
            // The whole CONFIG byte is written and then cached.
            HAL_I2C_WriteRegByte(rCONFIG, config);
            Device.Config = config;
        }



        /***************************************************
            REV Register
         */

        /// <summary>
        /// Get Level of field: Revision ID
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Revision(ref s_draderex_Device Device)
        {
            // Only the low nibble is kept as the revision.
            Device.Rev = (byte)(HAL_I2C_ReadRegByte(rREV) & 0x0F);
            return Device.Rev;
        }




        /***************************************************
            ID Register
         */

        /// <summary>
        /// Get Level of field: Device ID
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_ID(ref s_draderex_Device Device)
        {
            Device.ID = HAL_I2C_ReadRegByte(rID);
            return Device.ID;
        }



        /***************************************************
            ST Register
         */

        /// <summary>
        /// Get Level of field: Status of device
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Status(ref s_draderex_Device Device)
        {
            Device.Status = HAL_I2C_ReadRegByte(rSTATUS);
            return Device.Status;
        }


        /// <summary>
        /// Get Level of field: AVALID
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_AValid(ref s_draderex_Device Device)
        {
            // This reads the cached Device.Status, not the device, so call HAL_Dev_Get_Status or a
            // block read first. STATUS bits: 0 AVALID, 1 PVALID, 2 AZ_DONE, 3 PBINT, 4 AINT, 5
            // PINT, 6 PSAT, 7 ASAT. The result here is 0 or 1.
            return (byte)(Device.Status & 0x01);
        }

        /// <summary>
        /// Get Level of field: PVALID
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_PValid(ref s_draderex_Device Device)
        {
            // This returns the masked bit, 0 or 0x02, not 0 or 1.
            return (byte)(Device.Status & 0x02);
        }


        /// <summary>
        /// Get Level of field: AINT
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_AINT(ref s_draderex_Device Device)
        {
            // This returns 0 or 0x10.
            return (byte)(Device.Status & 0x10);
        }



        /// <summary>
        /// Get Level of field: PINT
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_PINT(ref s_draderex_Device Device)
        {
            // This returns 0 or 0x20.
            return (byte)(Device.Status & 0x20);
        }


        /// <summary>
        /// Get Level of field: ASAT
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_ALSSat(ref s_draderex_Device Device)
        {
            // ASAT is bit 7, so this returns 0 or 0x80.
            return (byte)(Device.Status & 0x80);
        }


        /// <summary>
        /// Get Level of field: PSAT
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_ProxSat(ref s_draderex_Device Device)
        {
            // PSAT is bit 6, so this returns 0 or 0x40.
            return (byte)(Device.Status & 0x40);
        }


        /// <summary>
        /// Get Level of field: AZ_DONE
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_Last_AZ_Done(ref s_draderex_Device Device)
        {
            // This returns 0 or 0x04.
            return (byte)(Device.Status & 0x04);
        }



        /***************************************************
            CDATAL Register
         */
        /// <summary>
        /// Get Level of field: Clear Data as CDATAL:CDATAH
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Clear(ref s_draderex_Device Device)
        {
            Device.Clear = HAL_I2C_ReadRegWord(rCDATA);
            return Device.Clear;
        }

        /***************************************************
            RDATAL Register
         */
        /// <summary>
        /// Get Level of field: Red data
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Red(ref s_draderex_Device Device)
        {
            Device.Color.Red = HAL_I2C_ReadRegWord(rRDATA);
            return Device.Color.Red;
        }

        /***************************************************
            GDATAL Register
         */
        /// <summary>
        /// Get Level of field: Green data
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Green(ref s_draderex_Device Device)
        {
            Device.Color.Green = HAL_I2C_ReadRegWord(rGDATA);
            return Device.Color.Green;
        }


        /***************************************************
            BDATAL Register
         */
        /// <summary>
        /// Get Level of field: Blue data
        /// </summary>
        /// <param name="x"></param>
        public uint HAL_Dev_Get_Blue(ref s_draderex_Device Device)
        {
            Device.Color.Blue = HAL_I2C_ReadRegWord(rBDATA);
            return Device.Color.Blue;
        }


        /***************************************************
            PDATA Register
         */
        /// <summary>
        /// Get Level of field: Prox Data
        /// the return of a word read on TMD3782 will be 16 bits, so need to mask high bits
        /// for TMD3782.
        /// </summary>
        /// <param name="x"></param>
        public ushort HAL_Dev_Get_Prox(ref s_draderex_Device Device)
        {
            ushort prox = HAL_I2C_ReadRegWord(rPDATA);
            // For TCS3790 only the low byte is kept; for example, 0x1234 becomes 0x34.
            if (MB2_API.Active_Device.Flags.TCS3790)
                Device.Prox = (ushort)(prox & 0x00ff);
            else
                Device.Prox = prox;

            return Device.Prox;
        }





        /***************************************************
            STDATA Registers
         */
        /// <summary>
        /// read all data registers: Status, Clear, Color (RGB) and prox
        /// </summary>
        public void HAL_Dev_Get_StDATA(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_StDATA_Ind(ref Device);
        }
        /// <summary>
        /// read all data registers: Status, Clear, Color (RGB) and prox.
        /// </summary>
        public void HAL_Dev_Get_StDATA_Ind(ref s_draderex_Device Device)
        {
            // technically, the returned value is 16 bits, so doing this separately will
            // force a "compliant" return value
            ushort raw = HAL_Dev_Get_Prox(ref Device);

            // These are six separate I2C transactions. Prox is read both before and after the
            // colour reads, and the later read is the one left in Device.Prox.
            Device.Status = HAL_Dev_Get_Status(ref Device);
            Device.Clear = HAL_Dev_Get_Clear(ref Device);
            Device.Color.Red = HAL_Dev_Get_Red(ref Device);
            Device.Color.Green = HAL_Dev_Get_Green(ref Device);
            Device.Color.Blue = HAL_Dev_Get_Blue(ref Device);
            // extract the TMD3782 or TCS* bits
            Device.Prox = HAL_Dev_Get_Prox(ref Device);
        }

        public void HAL_Dev_Get_DATA_8bytes(ref s_draderex_Device Device)
        {
            byte[] ta_bytes = new byte[64 + 1];
            // A 10-byte read from CDATA covers 0x94-0x9D: clear, red, green, blue and prox, each
            // as a low/high pair. Only the first eight bytes are decoded here; prox comes from a
            // separate HAL_Dev_Get_Prox read.
            HAL_I2C_ReadRegBytes(rCDATA, 10, ta_bytes);

            // The low byte comes first; for example, bytes 0x34, 0x12 give 0x1234.
            Device.Clear = (ushort)(ta_bytes[0] + 256 * ta_bytes[1]);
            Device.Color.Red = (ushort)(ta_bytes[2] + 256 * ta_bytes[3]);
            Device.Color.Green = (ushort)(ta_bytes[4] + 256 * ta_bytes[5]);
            Device.Color.Blue = (ushort)(ta_bytes[6] + 256 * ta_bytes[7]);
            Device.Prox = HAL_Dev_Get_Prox(ref Device);
        }

        /// <summary>
        /// Read all data registers: Status, Clear, Color (RGB) and prox.
        /// Read as a 10 byte block...1.5 mS versus 5.5 mS...but must have device
        /// active else will read all 0.
        /// </summary>
        public void HAL_Dev_Get_StDATA_10bytes(ref s_draderex_Device Device)
        {
            byte[] ta_bytes = new byte[64 + 1];
            // technically, the returned value is 16 bits, so doing this separately will
            // force a "compliant" return value
            Device.Status = HAL_Dev_Get_Status(ref Device);
            // Status comes from its own read above; this block starts at CDATA, so byte 0 is the
            // clear low byte.
            HAL_I2C_ReadRegBytes(rCDATA, 10, ta_bytes);

            Device.Clear = (ushort)(ta_bytes[0] + 256 * ta_bytes[1]);
            Device.Color.Red = (ushort)(ta_bytes[2] + 256 * ta_bytes[3]);
            Device.Color.Green = (ushort)(ta_bytes[4] + 256 * ta_bytes[5]);
            Device.Color.Blue = (ushort)(ta_bytes[6] + 256 * ta_bytes[7]);
            // extract the TMD3782 or TCS* bits
            ushort raw = (ushort)(ta_bytes[8] + 256 * ta_bytes[9]);
            // This applies the same 8-bit TCS3790 masking as HAL_Dev_Get_Prox, taken here from
            // block bytes 8 and 9.
            if (MB2_API.Active_Device.Flags.TCS3790)
                Device.Prox = (ushort)(raw & 0x00ff);
            else
                Device.Prox = raw;
        }

        /// <summary>
        /// Read all data registers: Status, Clear, Color (RGB) and prox.
        /// Read as a 10 byte block...1.5 mS versus 5.5 mS...but must have device
        /// active else will read all 0.
        /// </summary>
        public int[] HAL_get_RGBCP()
        {
            // The result order is Red, Green, Blue, Clear, Prox, with Clear at index 3. Prox is
            // the raw 16-bit pair with no TCS3790 mask, and the Device cache is not updated.
            int[] myarr1 = new int[5];
            byte[] ta_bytes = new byte[64 + 1];
            HAL_I2C_ReadRegBytes(rCDATA, 10, ta_bytes);

            myarr1[3] = (ushort)(ta_bytes[0] + 256 * ta_bytes[1]);
            myarr1[0] = (ushort)(ta_bytes[2] + 256 * ta_bytes[3]);
            myarr1[1] = (ushort)(ta_bytes[4] + 256 * ta_bytes[5]);
            myarr1[2] = (ushort)(ta_bytes[6] + 256 * ta_bytes[7]);
            myarr1[4] = (ushort)(ta_bytes[8] + 256 * ta_bytes[9]);

            return myarr1;
        }

        /// <summary>
        /// Read all data registers: Status, Clear, Color (RGB) and prox.
        /// Read as a 11 byte block...1.5 mS versus 5.5 mS...but must have device
        /// active else will read all 0.
        /// </summary>
        public void HAL_Dev_Get_StDATA_11bytes(ref s_draderex_Device Device)
        {
            byte[] ta_bytes = new byte[64 + 1];
            // technically, the returned value is 16 bits, so doing this separately will
            // force a "compliant" return value
            Device.Status = HAL_Dev_Get_Status(ref Device);
            // This block starts at STATUS 0x93, so byte 0 is status and every data pair sits one
            // byte later than in the 10-byte read. The 11 bytes end at 0x9D. Byte 0 overwrites the
            // status read just above.
            HAL_I2C_ReadRegBytes(rSTATUS, 11, ta_bytes);

            Device.Status = ta_bytes[0];

            Device.Clear = (ushort)(ta_bytes[1] + 256 * ta_bytes[2]);
            Device.Color.Red = (ushort)(ta_bytes[3] + 256 * ta_bytes[4]);
            Device.Color.Green = (ushort)(ta_bytes[5] + 256 * ta_bytes[6]);
            Device.Color.Blue = (ushort)(ta_bytes[7] + 256 * ta_bytes[8]);
            // extract the TMD3782 or TCS* bits
            ushort raw = (ushort)(ta_bytes[9] + 256 * ta_bytes[10]);
            if (MB2_API.Active_Device.Flags.TCS3790)
                Device.Prox = (ushort)(raw & 0x00ff);
            else
                Device.Prox = raw;
        }


        /// <summary>
        /// Get Level of field: POFFSET
        /// </summary>
        /// <returns>byte</returns>
        public byte HAL_Dev_Get_POffset(ref s_draderex_Device Device)
        {
            Device.POffset = HAL_I2C_ReadRegByte(rPOffset);
            return Device.POffset;
        }


        /// <summary>
        /// Set Level of field: POFFSET
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_POffset(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPOffset, x);
            Device.POffset = x;
        }



        /// <summary>
        ///  Clear all Ints...Writes a significant alteration to the state of the device. May fire interrupts pins.
        ///  Executes out of context from normal ISR operation.
        ///  For HAL, the value written is completly Arbitrary
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_IForce()
        {
            HAL_I2C_WriteRegByte(rIFORCE, 0x00);
        }


        /// <summary>
        /// Clear Prox Int...always returns 0 for reading
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_PIClear()
        {
            HAL_I2C_WriteRegByte(rPICLEAR, 0x00);
        }

        /// <summary>
        /// Clear Color Int...always returns 0 for reading
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_CIClear()
        {
            HAL_I2C_WriteRegByte(rCICLEAR, 0x00);
        }

        /// <summary>
        /// Clear all Ints...always returns 0 for reading
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_AIClear()
        {
            HAL_I2C_WriteRegByte(rAICLEAR, 0x00);
        }

        /// <summary>
        /// This is support for ESPching Async Gesture Support.
        /// Writes one byte to a series of registers. If READ is true then reads all those registers.
        /// This function is "mostly complete", self supporting among the object draderex_Device. However add_data must have the
        /// robust number of registers to be accessed.
        /// </summary>
        /// <param name="Device"></param>
        /// <param name="add_data"></param>
        /// <param name="READ_write"></param>
        /// <returns></returns>
        public bool HAL_ReadWriteMultipleRegisters_I2C(ref byte[,] add_data, bool READ_write)
        {
            bool ret = ReadWriteMultipleRegisters_I2C(ref add_data, READ_write);
            return ret;
        }
        /// <summary>
        /// This is support for ESPching Async Gesture Support.
        /// VariableType can be "BYTE", "WORD" or "LONG" respectively U8,U16 or U32
        /// In the code these are bytes, ushorts or, uints
        /// </summary>
        /// <param name="Device"></param>
        /// <param name="VariableArray"></param>
        /// <param name="type"></param>
        /// <param name="READ_write"></param>
        /// <returns></returns>
        public bool HAL_ReadWriteVariableInFirmware(ref ushort[,] var, string type, bool READ_write)
        {
            bool ret = ReadWriteVariableInFirmware(ref var, type, READ_write);
            return ret;
        }

        /// <summary>
        /// This function gets the gesture data array recorded in gesture mode.
        /// </summary>
        public byte[] getAvailibleGestureData_raw()
        {
            /// This holds the specific data recorded in gesture capture mode.
            /// *******************************************************************************
            ///     Format
            /// 
            /// Name: "rICHFX#XX"
            /// 0   : Type
            /// 1   : length  including type and length (2)
            /// 2   : 2 bit ICH or ATG
            /// 3   : \
            /// .     > sample 1
            /// 8   : /
            /// 9   : \
            /// .     > sample 2
            /// 14  : /
            /// 14  : \
            /// .     > sample 3.
            /// 20  : /
            /// 
            /// 50 samples
            /// 
            /// *******************************************************************************

            byte ta_iremainingCount = 56;
            // ta_iremainingCount goes in as the buffer size, 56, and comes back as the count
            // delivered; the result is trimmed to that count. A count above 56 makes Array.Copy
            // throw.
            byte tui_dataType;
            byte[] ta_rawBuffer = new byte[56];
            bool RetVal = MB2_API.Read_Interrupt_Queue_Data(out tui_dataType, ref ta_iremainingCount, ta_rawBuffer);
            byte[] ret = new byte[ta_iremainingCount];
            System.Array.Copy(ta_rawBuffer, ret, ta_iremainingCount);
            return ret;
        }

        /***************************************************
            Config_A0 Register
        */
        /// <summary>
        /// Get Level of register: CONFIG_A0 register
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A0(ref s_draderex_Device Device)
        {
            Device.CONFIG_A0 = HAL_I2C_ReadRegByte(rCONFIG_A0);
            return Device.CONFIG_A0;
        }



        /***************************************************
            Config_A1 Register
         */
        /// <summary>
        /// Get Level of register: CONFIG_A1 register
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A1(ref s_draderex_Device Device)
        {
            Device.CONFIG_A1 = HAL_I2C_ReadRegByte(rCONFIG_A1);
            return Device.CONFIG_A1;
        }

        /***************************************************
            Config_A2 Register.. Irda Next Start Time 
         */
        /// <summary>
        /// Get Level of register Irda Next Start Time
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A2(ref s_draderex_Device Device)
        {
            Device.CONFIG_A2 = HAL_I2C_ReadRegByte(rCONFIG_A2);
            return Device.CONFIG_A2;
        }


        /***************************************************
            Config_A3 Register..Irda Emitter Environment Infrared Common Mode
         */
        /// <summary>
        /// Get Level of register: IrdaEnvironment register
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A3(ref s_draderex_Device Device)
        {
            Device.CONFIG_A3 = HAL_I2C_ReadRegByte(rCONFIG_A3);
            return Device.CONFIG_A3;
        }


        /***************************************************
             Config_A4 Register  Color Interrupt Start Time
        */
        /// <summary>
        /// Register Level of Color Interrupt Start Time
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A4(ref s_draderex_Device Device)
        {
            Device.CONFIG_A4 = HAL_I2C_ReadRegByte(rCONFIG_A4);
            return Device.CONFIG_A4;
        }



        /***************************************************
             Config_A5 Register  Color Interrupt Environment
        */
        /// <summary>
        /// Register Level of Color Interrupt Environment
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A5(ref s_draderex_Device Device)
        {
            Device.CONFIG_A5 = HAL_I2C_ReadRegByte(rCONFIG_A5);
            return Device.CONFIG_A5;
        }



        /***************************************************
             Config_A6 Register  IR Burst and Slew
        */
        /// <summary>
        /// Register Level of  IR Burst and Slew
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A6(ref s_draderex_Device Device)
        {
            Device.CONFIG_A6 = HAL_I2C_ReadRegByte(rCONFIG_A6);
            return Device.CONFIG_A6;
        }

        /***************************************************
             Config_A7 Register
        */
        /// <summary>
        /// Register Level of IrdaLen
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A7(ref s_draderex_Device Device)
        {
            Device.CONFIG_A7 = HAL_I2C_ReadRegByte(rCONFIG_A7);
            return Device.CONFIG_A7;
        }

        /***************************************************
             Config_A8 Register   Not used 
        */
        /// <summary>
        /// Register Level of Not used
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A8(ref s_draderex_Device Device)
        {
            Device.CONFIG_A8 = HAL_I2C_ReadRegByte(rCONFIG_A8);
            return Device.CONFIG_A8;
        }

        /***************************************************
             Config_A9 Register  Retrig/Retrig2 pulse time
        */
        /// <summary>
        /// Register Level of Retrig/2Len
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_A9(ref s_draderex_Device Device)
        {
            Device.CONFIG_A9 = HAL_I2C_ReadRegByte(rCONFIG_A9);
            return Device.CONFIG_A9;
        }


        /***************************************************
            ConfigAA Register     EMCtClear Length in Color Interupt Cycles 
        */
        /// <summary>
        /// Register Level of Emctclear
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_AA(ref s_draderex_Device Device)
        {
            Device.CONFIG_AA = HAL_I2C_ReadRegByte(rCONFIG_AA);
            return Device.CONFIG_AA;
        }







        /***************************************************
             ConfigAF Register
        */
        /// <summary>
        ///  Register Level Address Counter
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rConfig_AF(ref s_draderex_Device Device)
        {
            Device.CONFIG_AF = HAL_I2C_ReadRegByte(rCONFIG_AF);
            return Device.CONFIG_AF;
        }






        /// <summary>
        /// Set value of CONFIG_A0...ISQZL, SAI, ISQZT, ISLEN, ISMS
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A0(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A0, x);
            Device.CONFIG_A0 = x;
        }





        /// <summary>
        /// Set value of CONFIG_A1...IBT, SAI2, Color, Prox, prox trim
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A1, x);
            Device.CONFIG_A1 = x;
        }



        /// <summary>
        /// Set value of CONFIG_A2...ISNL
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A2(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A2, x);
            Device.CONFIG_A2 = x;
        }




        /// <summary>
        /// Set value of CONFIG_A3...ISOFF
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A3(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A3, x);
            Device.CONFIG_A3 = x;
        }





        /// <summary>
        /// Set value of CONFIG_A4...IPNL
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A4(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A4, x);
            Device.CONFIG_A4 = x;
        }




        /// <summary>
        /// Set value of CONFIG_A5...IPOFF
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A5(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A5, x);
            Device.CONFIG_A5 = x;
        }




        /// <summary>
        /// Set value of CONFIG_A6...IBT
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A6(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A6, x);
            Device.CONFIG_A6 = x;
        }




        /// <summary>
        /// Set value of CONFIG_A7...ISLEN
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A7(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A7, x);
            Device.CONFIG_A7 = x;
        }





        /// <summary>
        /// Set value of CONFIG_A8...Not Used
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A8(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A8, x);
            Device.CONFIG_A8 = x;
        }




        /// <summary>
        /// Set value of CONFIG_A9...LEDTODLEN
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_A9(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A9, x);
            Device.CONFIG_A9 = x;
        }



        /// <summary>
        /// Set value of CONFIG_AA...LEDPAUSE
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_AA(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_AA, x);
            Device.CONFIG_AA = x;
        }




        /// <summary>
        /// Set value of CONFIG_AF...Address Counter (AC)
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_rConfig_AF(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_AF, x);
            Device.CONFIG_AF = x;
        }




        /// <summary>
        /// Set Zero in all device RAM. This overwrote ALL configuration.
        /// It also clears the buffer.
        /// </summary>
        public void HAL_Dev_clearRegistersForIrbeam(ref s_draderex_Device Device)
        {
            // RAM is cleared first, then the config registers. A7 goes last, and A8 and AF are not
            // touched.
            HAL_Dev_Set_RAM128ToZero(ref Device);

            HAL_Dev_Set_rConfig_A0(ref Device, 0);

            HAL_Dev_Set_rConfig_A1(ref Device, 0);

            HAL_Dev_Set_rConfig_A2(ref Device, 0);

            HAL_Dev_Set_rConfig_A3(ref Device, 0);

            HAL_Dev_Set_rConfig_A4(ref Device, 0);

            HAL_Dev_Set_rConfig_A5(ref Device, 0);

            HAL_Dev_Set_rConfig_A6(ref Device, 0);

            HAL_Dev_Set_rConfig_A9(ref Device, 0);

            HAL_Dev_Set_rConfig_AA(ref Device, 0);

            // Clear the clear buffer.
            HAL_Dev_Set_rConfig_A7(ref Device, 0);

        }




        /***************************************************
             Address Counter Registers of 0x0, 0x10, ..., 0x70 (enough to completly fill RAM with 128 bytes)
         */

        public void HAL_Dev_Set_RAMPlusLen(ref s_draderex_Device Device, byte[] wrdata)
        {
            // In wrdata, byte 0 is the payload length, bytes 1-3 are skipped, and the payload
            // starts at index 4. wrdata must hold at least length + 4 bytes. The length should not
            // exceed 128, the size of device RAM and of RAM_DATA_128.
            int i_ndx;
            byte ln = wrdata[0];

            byte[] ta_ir = new byte[ln];
            for (i_ndx = 0; i_ndx < ln; i_ndx++)
                ta_ir[i_ndx] = wrdata[i_ndx + 4];


            byte[] ta_temp = new byte[16];
            int i_ram;

            // fill available ram (128 bytes)
            for (i_ram = 0; i_ram < 128; i_ram += 16)
            {
                // RAM is written in 16-byte chunks at addresses 0x00, 0x10, ..., 0x70, with the
                // last chunk carrying the remainder. For example, a length of 40 gives 16 bytes at
                // 0x00, 16 at 0x10 and 8 at 0x20.
                if (ln >= 16)
                {
                    for (i_ndx = 0; i_ndx < 16; i_ndx++)
                        ta_temp[i_ndx] = ta_ir[i_ram + i_ndx];

                    HAL_I2C_WriteRegBytes((byte)(i_ram), ta_temp, 16);
                    ln -= 16;
                }
                else
                {
                    for (i_ndx = 0; i_ndx < ln; i_ndx++)
                        ta_temp[i_ndx] = ta_ir[i_ram + i_ndx];

                    HAL_I2C_WriteRegBytes((byte)(i_ram), ta_temp, ln);
                    ln = 0;
                }

                // A length that is an exact multiple of 16 stops right after its last full chunk.
                // A length of 0 still issues one write of 0 bytes at address 0x00.
                if (ln == 0)
                    i_ram = 1000; // break out of for loop without the break statement
            }///////////////

            // Now store the data in RAM for the specific device, so that all are "locked"
            if (Device.RAM_DATA_128 == null)
                Device.RAM_DATA_128 = new byte[128];

            byte[] ta_128 = Device.RAM_DATA_128;
            // Only the first length bytes of the cached RAM copy are replaced; the rest keep their
            // earlier contents.
            for (i_ram = 0; i_ram < ta_ir.Length; i_ram++)
                ta_128[i_ram] = ta_ir[i_ram];

            Device.RAM_DATA_128 = ta_128;
        }



        /// <summary>
        /// Set IR Data in RAM. The Writes to RAM the bytes of length, without any format.
        /// </summary>
        /// <param name="wrdata"></param>
        public void HAL_Dev_Set_RAM(ref s_draderex_Device Device, byte[] wrdata)
        {
            // sanity check inputs
            if (wrdata == null)
                return;
            // A null array or one longer than 128 bytes is ignored, with no I2C traffic and no
            // cache change. An empty array still issues one 0-byte write at 0x00.
            if (wrdata.Length > 128)
                return;

            int ln = wrdata.Length;

            byte[] ta_ir = wrdata;
            byte[] ta_temp = new byte[16];
            int i_ram;
            int i_ndx;
            // fill available ram (128 bytes)
            for (i_ram = 0; i_ram < 128; i_ram += 16)
            {
                // The chunking is the same as in HAL_Dev_Set_RAMPlusLen. For example, 20 bytes go
                // out as 16 at 0x00 and 4 at 0x10.
                if (ln >= 16)
                {
                    for (i_ndx = 0; i_ndx < 16; i_ndx++)
                        ta_temp[i_ndx] = ta_ir[i_ram + i_ndx];

                    HAL_I2C_WriteRegBytes((byte)(i_ram), ta_temp, 16);
                    ln -= 16;
                }
                else
                {
                    for (i_ndx = 0; i_ndx < ln; i_ndx++)
                        ta_temp[i_ndx] = ta_ir[i_ram + i_ndx];

                    HAL_I2C_WriteRegBytes((byte)(i_ram), ta_temp, (byte)ln);
                    ln = 0;
                }

                if (ln == 0)
                    i_ram = 1000; // break out of for loop without the break statement
            }///////////////

            // Now store the data in RAM for the specific device, so that all are "locked"
            if (Device.RAM_DATA_128 == null)
                Device.RAM_DATA_128 = new byte[128];

            byte[] ta_128 = Device.RAM_DATA_128;
            // Only the first wrdata.Length bytes of the cache change. The remaining bytes up to
            // 128 keep their earlier values.
            for (i_ram = 0; i_ram < wrdata.Length; i_ram++)
                ta_128[i_ram] = wrdata[i_ram];

            Device.RAM_DATA_128 = ta_128;
        }


        /// <summary>
        /// This is an override of the Set RAM Function.... Writes directly into the RAM
        /// The input data is a string, so this loads the RAM with directly translated character values.
        /// </summary>
        /// <param name="brightness"></param>
        public void HAL_Dev_Set_RAM(ref s_draderex_Device Device, string[] wrdata)
        {
            if (wrdata == null)
                return;
            if (wrdata.Length > 128)
                return;
            // Each string becomes one byte. HAL_Dev_Abort_PatternBurst passes the two-digit hex
            // strings produced by HAL_Dev_Get_RAM back through here.
            byte[] ta_bytes = new byte[wrdata.Length];
            for (int i = 0; i < wrdata.Length; i++)
                ta_bytes[i] = ctools.string_to_byte(wrdata[i], 16);

            HAL_Dev_Set_RAM(ref Device, ta_bytes);
        }



        /// <summary>
        /// Get all RAM into a String array where each bytes is an element.
        /// This function also updates the bytes in the device object (structure).
        /// </summary>
        /// <param name="brightness"></param>
        public string[] HAL_Dev_Get_RAM(ref s_draderex_Device Device)
        {
            // First Get the data
            byte[] ta_bytes = HAL_Dev_Get_RAMBytes(ref Device);
            string[] ret = new string[ta_bytes.Length];

            // X2 yields two uppercase hex digits; for example, 10 becomes "0A".
            for (int i = 0; i < ta_bytes.Length; i++)
                ret[i] = ta_bytes[i].ToString("X2").PadLeft(2, '0');

            return ret;
        }


        /// <summary>
        /// Get All RAM (up to 128 bytes) and store it in the data structure
        /// </summary>
        /// <returns>array of the dumped bytes</returns>
        public byte[] HAL_Dev_Get_RAMBytes(ref s_draderex_Device Device)
        {
            byte[] ta_temp = new byte[16];
            byte[] ta_ir = new byte[128];
            int i_ndx = 0;
            // This makes eight 16-byte reads from RAM addresses 0x00 through 0x70. The cache is
            // then replaced by this new array rather than filled in place.
            for (int i_ram = 0; i_ram < 128; i_ram += 16)
            {
                HAL_I2C_ReadRegBytes((byte)(i_ram), 16, ta_temp);
                for (int i = 0; i < 16; i++)
                    ta_ir[i_ndx++] = ta_temp[i];
            }

            // Now store the data in RAM for the specific device, so that all are "locked"
            Device.RAM_DATA_128 = ta_ir;

            return ta_ir;
        }


        /// <summary>
        /// Sets all 128 bytes of addresable RAM to zero. This also zeros the read buffer.
        /// This is a massive data transfer and will take a long time.
        /// </summary>
        public void HAL_Dev_Set_RAM128ToZero(ref s_draderex_Device Device)
        {
            byte[] zeros = new byte[128];
            for (int i = 0; i < zeros.Length; i++)
                zeros[i] = 0;

            // This goes through HAL_Dev_Set_RAM, so it makes eight 16-byte writes and also leaves
            // the cached RAM_DATA_128 all zero.
            HAL_Dev_Set_RAM(ref Device, zeros);
        }



        /// <summary>
        ///  Get Bytes from ENABLE register into structure.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_ENABLE(ref s_draderex_Device Device)
        {
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            return Device.Enable;
        }

        /// <summary>
        /// Get Level of field: ENABLE
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_ENABLE(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }




        /***************************************************
            IICLEAR Register
         */
        /// <summary>
        /// Set to ZERO for WRITE.
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Clear_PB_Interrupt()
        {
            // The access is a read of IICLEAR, and the value read is discarded.
            HAL_I2C_ReadRegByte(rIICLEAR);
        }






        /***************************************************
            Command Set
        */

        /// <summary>
        /// Return Pattern Burst BUSY (device still playing out burst).
        /// </summary>
        /// <returns></returns>
        public bool HAL_Get_PBUSY(ref s_draderex_Device Device)
        {
            // PBUSY is CONFIG_A8 bit 0, read live. The read also refreshes Device.CONFIG_A8.
            byte ret = HAL_Dev_Get_rConfig_A8(ref Device);
            ret = (byte)(ret & 0x1);
            if (ret == 0)
                return false;
            else
                return true;
        }


        /// <summary>
        ///  Check if the Pattern Burst is Enabled...This is for the whole device, not just the emitter.
        ///  Insure Burst is enabled on the emitter of interest
        ///  Force: Always read the value from the register.
        /// </summary>
        public bool HAL_Get_PBEN(ref s_draderex_Device Device)
        {
            // PBEN is ENABLE bit 7, read live. The read also refreshes Device.Enable.
            byte ret = HAL_Dev_Get_ENABLE(ref Device);
            ret = (byte)(ret & 0x80);
            if (ret == 0)
                return false;
            else
                return true;
        }


        /// <summary>
        ///  Check if the Pattern Busrt Interrupt has asserted.
        /// </summary>
        public bool HAL_Get_PBINT(ref s_draderex_Device Device)
        {
            // PBINT is STATUS bit 3, read live; Device.Status is not updated.
            byte ret = HAL_I2C_ReadRegByte(rSTATUS);
            ret = (byte)(ret & 0x08);
            if (ret == 0)
                return false;
            else
                return true;
        }



        /// <summary>
        /// Set Pattern Burst Enable (device wide, make sure emitter is also enabled)
        /// </summary>
        /// <param name="turnOn"></param>
        public void HAL_Set_PBEN(ref s_draderex_Device Device, bool turnOn)
        {

            // This is a read-modify-write on the cached Device.Enable, not on the register. The
            // other seven bits are written back from the cache, so refresh it with
            // HAL_Dev_Get_Enable first if it may be stale. PBEN is bit 7.
            if (turnOn)
                Device.Enable = (byte)(Device.Enable | 0x80);
            else
                Device.Enable = (byte)(Device.Enable & 0x7F);

            HAL_I2C_WriteRegByte(rENABLE, Device.Enable);

        }

        /// <summary>
        ///  Check if the Pattern Busrt Interrupt has asserted.
        /// </summary>
        public bool HAL_Get_PBIEN(ref s_draderex_Device Device)
        {
            // PBIEN is CONFIG_A0 bit 5, read live. The read also refreshes Device.CONFIG_A0.
            byte ret = HAL_Dev_Get_rConfig_A0(ref Device);
            ret = (byte)(ret & 0x20);
            if (ret == 0)
                return false;
            else
                return true;
        }



        /// <summary>
        /// Set Emitter Interrupt Enable...Device wide.
        /// This is a field (C0.5)
        /// </summary>
        /// <param name="turnOn"></param>
        public void HAL_Set_PBIEN(ref s_draderex_Device Device, bool turnOn)
        {

            // PBIEN is bit 5 of CONFIG_A0. The other bits come from the cached Device.CONFIG_A0,
            // not from a fresh read.
            if (turnOn)
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x20);
            else
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xDF);

            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);

        }


        /// <summary>
        /// Terminates a Pattern Burst abruptly. Device left in an undefined state.
        /// Returns true if an ABORT performed, and false if not:
        ///     >Pattern Burst is enabled and busy.
        ///     >Waits for False Busy...if this doesn't happen, aborts will not happen.
        ///     >Saves out state of Device and puts it back in.
        ///     >Leaves device in undefined state...so wish could restore the emitter data.
        ///     >Will wait for busy interrupt while device aborts
        /// </summary>
        public bool HAL_Dev_Abort_PatternBurst(ref s_draderex_Device Device)
        {
            // Need to abort the burst...
            int i_ndx = 0;
            // The snapshot holds the nine config registers A0-A6, A9 and AA, in the exact order
            // the restore below replays them. A7 and A8 are not saved. The array has room for 14
            // bytes, but only indices 0-8 are filled.
            byte[] ta_state = new byte[9 + 5];
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A0(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A1(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A2(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A3(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A4(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A5(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A6(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_A9(ref Device);
            ta_state[i_ndx++] = HAL_Dev_Get_rConfig_AA(ref Device);

            // RAM is captured as two-digit hex strings so that it can go back through the string[]
            // overload of HAL_Dev_Set_RAM after the burst stops.
            string[] ta_data = HAL_Dev_Get_RAM(ref Device);


            // RAM and all saved registers are zeroed before A7 is written.
            // HAL_Dev_clearRegistersForIrbeam and HAL_Dev_InitialIzeAndActivaterSolvilix use the
            // same order.
            HAL_Dev_Set_RAM128ToZero(ref Device);

            HAL_Dev_Set_rConfig_A0(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A1(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A2(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A3(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A4(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A5(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A6(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A9(ref Device, 0x00);
            HAL_Dev_Set_rConfig_AA(ref Device, 0x00);

            HAL_Dev_Set_rConfig_A7(ref Device, 0x00); // Shut off the pattern burst


            bool burstHasGoneFalse = false;
            // The poll budget is 3000 checks with a 10 ms delay after each busy reading. That
            // gives up after roughly 30 s, plus the I2C time of each PBUSY read.
            int delayRemaining = 3000;

            do
            {
                if (!HAL_Get_PBUSY(ref Device))
                {
                    burstHasGoneFalse = true;
                }
                else
                {
                    ctools.timeDelay(10, "ms");
                    delayRemaining--;
                    // On timeout the loop leaves with burstHasGoneFalse still false. RAM and the
                    // config registers stay zeroed and the snapshot is dropped.
                    if (delayRemaining == 0)
                    {
                        break;
                    }
                }
            }
            while (!burstHasGoneFalse);

            if (burstHasGoneFalse)
            {
                // RAM is restored first, then the registers in snapshot order. A7 keeps the zero
                // written above.
                HAL_Dev_Set_RAM(ref Device, ta_data);
                i_ndx = 0;

                HAL_Dev_Set_rConfig_A0(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A1(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A2(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A3(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A4(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A5(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A6(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_A9(ref Device, ta_state[i_ndx++]);
                HAL_Dev_Set_rConfig_AA(ref Device, ta_state[i_ndx++]);
            }
            // This is true only when PBUSY cleared within the budget and the saved state was
            // written back.
            return burstHasGoneFalse;
        }

        /// <summary>
        ///  Get Bytes from CONFIG2 register into structure.
        ///  As per data sheet. 
        ///  LEDBOOST Field: Any Change not not take effect while device active.
        /// </summary>
        /// <param name="x"></param>
        public byte HAL_Dev_Get_Config2(ref s_draderex_Device Device)
        {
            Device.Config2 = HAL_I2C_ReadRegByte(rCONFIG2);
            return Device.Config2;
        }



        /// <summary>
        /// Set Level of field: ENABLE
        /// </summary>
        /// <param name="x"></param>
        public void HAL_Dev_Set_Config2(ref s_draderex_Device Device, byte config)
        {
            // The whole CONFIG2 byte is written, including LEDBOOST in bits 1:0.
            HAL_I2C_WriteRegByte(rCONFIG2, config);
            Device.Config2 = config;
        }


        /***************************************************
            Convenience Functions
         */

        public void HAL_Dev_Set_LDR_Drive_mA(ref s_draderex_Device Device, double i_LDR_mA)
        {
            byte rPDrive = 0x00, rLEDBoost = 0x00;

            // This combines PDRIVE (CONTROL bits 7:6) with LEDBOOST (CONFIG2 bits 1:0). The
            // matches are exact double comparisons, so any unlisted value, for example 30.0,
            // leaves both fields at 0 and selects the 100 mA setting.
            if ((i_LDR_mA == 12.0) || (i_LDR_mA == 12.5))
            {
                rPDrive = 0x03;
                rLEDBoost = 0x00;
            }
            else if (i_LDR_mA == 25.0)
            {
                rPDrive = 0x02;
                rLEDBoost = 0x00;
            }
            else if (i_LDR_mA == 50.0)
            {
                rPDrive = 0x01;
                rLEDBoost = 0x00;
            }
            else if (i_LDR_mA == 100.0)
            {
                rPDrive = 0x00;
                rLEDBoost = 0x00;
            }
            else if (i_LDR_mA == 18.5)
            {
                rPDrive = 0x03;
                rLEDBoost = 0x01;
            }
            else if (i_LDR_mA == 37.5)
            {
                rPDrive = 0x02;
                rLEDBoost = 0x01;
            }
            else if (i_LDR_mA == 75.0)
            {
                rPDrive = 0x01;
                rLEDBoost = 0x01;
            }
            else if (i_LDR_mA == 150.0)
            {
                rPDrive = 0x00;
                rLEDBoost = 0x01;
            }
            else if (i_LDR_mA == 200.0)
            {
                rPDrive = 0x00;
                rLEDBoost = 0x02;
            }
            else if (i_LDR_mA == 300.0)
            {
                rPDrive = 0x00;
                rLEDBoost = 0x03;
            }

            // PDRIVE is written before LEDBOOST, and both writes happen even when the value is
            // unchanged. LEDBOOST is applied to the cached Config2.
            HAL_Dev_Set_Prox_rDrive(ref Device, rPDrive);
            HAL_Dev_Set_rLEDBoost(ref Device, rLEDBoost);
        }

        public string HAL_Dev_Get_LDR_Drive_mA(ref s_draderex_Device Device)
        {
            byte rLEDBoost = HAL_Dev_Get_rLEDBoost(ref Device);
            byte rPDrive = HAL_Dev_Get_Prox_rDrive(ref Device);

            string ret = "100.0";
            // This is a reverse lookup returned as text; for example, PDRIVE 3 with boost 0
            // reports "12.5", the setting the setter accepts as 12.0 or 12.5.
            if (rPDrive == 0x03)
            {
                if (rLEDBoost == 0)
                    ret = "12.5";
                else if (rLEDBoost == 1)
                    ret = "18.5";
                else if (rLEDBoost == 2)
                    ret = "25.0";
                else
                    ret = "37.5";
            }
            else if (rPDrive == 0x02)
            {
                if (rLEDBoost == 0)
                    ret = "25.0";
                else if (rLEDBoost == 1)
                    ret = "37.5";
                else if (rLEDBoost == 2)
                    ret = "50.0";
                else
                    ret = "75.0";

            }
            else if (rPDrive == 0x01)
            {
                if (rLEDBoost == 0)
                    ret = "50.0";
                else if (rLEDBoost == 1)
                    ret = "75.0";
                else if (rLEDBoost == 2)
                    ret = "100.0";
                else
                    ret = "150.0";
            }
            else if (rPDrive == 0x0)
            {
                if (rLEDBoost == 0)
                    ret = "100.0";
                else if (rLEDBoost == 1)
                    ret = "150.0";
                else if (rLEDBoost == 2)
                    ret = "200.0";
                else
                    ret = "150.0";
            }
            return ret;
        }


        /// <summary>
        ///  Get Bits from CONFIG2 register  for rLEDBoost (bits 1 and 0)
        /// </summary>
        /// <returns></returns>
        public byte HAL_Dev_Get_rLEDBoost(ref s_draderex_Device Device)
        {
            Device.Config2 = HAL_Dev_Get_Config2(ref Device);
            // LEDBOOST is CONFIG2 bits 1:0. xBoost becomes 100, 150 or 200 mA for raw 0-2, and raw
            // 3 keeps the starting 150.
            byte rBoost = (byte)(Device.Config2 & 0x03);

            int i_LEDBoost_mA = 150;
            if (rBoost == 0)
                i_LEDBoost_mA = 100;
            if (rBoost == 1)
                i_LEDBoost_mA = 150;
            if (rBoost == 2)
                i_LEDBoost_mA = 200;

            Device.xBoost = i_LEDBoost_mA;

            return rBoost;
        }




        /// <summary>
        /// This only sets LEDBoost...PDrive should be altered seperately
        /// </summary>
        /// <param name="rBoost"></param>
        public void HAL_Dev_Set_rLEDBoost(ref s_draderex_Device Device, byte rBoost)
        {
            // This uses the same raw-to-mA table as HAL_Dev_Get_rLEDBoost, with raw 3 giving 150.
            int i_LEDBoost_mA = 150;
            if (rBoost == 0)
                i_LEDBoost_mA = 100;
            if (rBoost == 1)
                i_LEDBoost_mA = 150;
            if (rBoost == 2)
                i_LEDBoost_mA = 200;
            if (rBoost == 3)
                i_LEDBoost_mA = 150;

            Device.xBoost = i_LEDBoost_mA;

            // Bits 7:2 come from the cached Device.Config2, so call HAL_Dev_Get_Config2 first if
            // the cache may be stale. Only bits 1:0 are replaced.
            byte rBuff = Device.Config2;
            rBuff = (byte)(rBuff & 0xFC);
            rBoost = (byte)(rBoost & 0x03);
            rBuff = (byte)(rBuff | rBoost);

            HAL_Dev_Set_Config2(ref Device, rBuff);
        }



        /// <summary>
        /// Stops pattern bursts, zeroes the LED, timing and RAM registers, then applies PBIEN as
        /// requested and turns PBEN back on. It blocks until PBUSY reads 0.
        /// </summary>
        public void HAL_Dev_InitialIzeAndActivaterSolvilix(ref s_draderex_Device Device, bool activate_PBIEN)
        {
            // Do not do if IR Beam Busy (i.e. this stops immediately otherwise it triggers a capture
            HAL_Set_PBEN(ref Device, false); // Turn off all Pattern Bursts
            HAL_Dev_Clear_CONFIG_A1(ref Device); // Clear the control register. Turns off all LEDs.
            HAL_Dev_Clear_CONFIG_AA(ref Device);    // Shut off all LEDs
            HAL_Dev_Set_RAM128ToZero(ref Device);      // clear device RAM
            HAL_Dev_Set_rConfig_A2(ref Device, 0x00);        // Clear Next Start register
            HAL_Dev_Set_rConfig_A3(ref Device, 0x00);        // Clear Environment register
            HAL_Dev_Set_rConfig_A4(ref Device, 0x00);        // Clear Next Start Register
            HAL_Dev_Set_rConfig_A5(ref Device, 0x00);        // Clear Color Int registsr
            HAL_Dev_Set_rConfig_A6(ref Device, 0x00);        // Clear A6 register.
            HAL_Dev_Set_rConfig_AA(ref Device, 0x00);    // Clear the clear buffer.
            HAL_Dev_Set_RAM128ToZero(ref Device);    // Clear device RAM..This erases any Burst "Next Start" data.
            HAL_Dev_Set_rConfig_A7(ref Device, 0x00);       // Shut off the pattern burst


            // PBIEN is written while PBEN is still off, ahead of the enable below.
            HAL_Set_PBIEN(ref Device, activate_PBIEN); // Set the Pattern Burst interrupt enable


            HAL_Set_PBEN(ref Device, true); // Turn on Pattern Bursts


            // This spins on a live read of A8 bit 0 with no delay and no timeout. While PBUSY
            // keeps reading 1, this call does not return.
            do { } while (HAL_Get_PBUSY(ref Device)); // wait for not busy to verify

            HAL_Dev_Clear_PB_Interrupt();  // Clear the interrut because this is intentional
        }



        /// <summary>
        /// Set Level of field: SLEW
        /// </summary>
        /// <param name="turnOn"></param>
        public void HAL_Set_SLEW(ref s_draderex_Device Device, bool turnOn)
        {
            // SLEW is bit 4 of CONFIG_A0, changed on the cached copy and then written as a whole
            // byte.
            if (turnOn)
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x10);
            else
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xEF);

            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }
        public bool HAL_Get_SLEW(ref s_draderex_Device Device)
        {
            byte ret = HAL_Dev_Get_rConfig_A0(ref Device);
            ret = (byte)(ret & 0x10);
            if (ret == 0)
                return false;
            else
                return true;
        }



        /// <summary>
        /// Set Level of field: ISQZL
        /// </summary>
        /// <param name="turnOn"></param>
        public void HAL_Set_ISQZL(ref s_draderex_Device Device, bool turnOn)
        {
            // ISQZL is bit 3 of CONFIG_A0, changed on the cached copy and then written as a whole
            // byte.
            if (turnOn)
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x08);
            else
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xF7);

            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }
        public bool HAL_Get_ISQZL(ref s_draderex_Device Device)
        {
            byte ret = HAL_Dev_Get_rConfig_A0(ref Device);
            ret = (byte)(ret & 0x08);
            if (ret == 0)
                return false;
            else
                return true;
        }




        /// <summary>
        /// Get Level of field: ISQZT Raw Value
        /// </summary>
        public byte HAL_Dev_Get_ISQZT(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_rConfig_A0(ref Device) & 0x07);
        }
        /// <summary>
        /// Get Level of field: ISQZT Logical Value
        /// </summary>
        public int HAL_Dev_Get_ISQZT_logicVal(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_ISQZT(ref Device);

            temp &= (0x07);
            // The steps double from 5: raw n in 1-7 maps to 2^(n+1) + 1, so 3 gives 17 and 7 gives
            // 257; raw 0 gives 0.
            if (temp == 0)
                return 0;
            else if (temp == 1)
                return 5;
            else if (temp == 2)
                return 9;
            else if (temp == 3)
                return 17;
            else if (temp == 4)
                return 33;
            else if (temp == 5)
                return 65;
            else if (temp == 6)
                return 129;
            else
                return 257;
        }
        /// <summary>
        /// Set Level of field: ISQZT by raw Value
        /// </summary>
        public void HAL_Dev_Set_ISQZT(ref s_draderex_Device Device, byte x)
        {
            x &= (0x07);
            // ISQZT occupies bits 2:0 of CONFIG_A0. Bits 7:3 are kept from the cache, not re-read.
            Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xF8);
            Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | x);
            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }
        /// <summary>
        /// Set Level of field: ISQZT by logical Value
        /// </summary>
        public void HAL_Dev_Set_ISQZT_logicVal(ref s_draderex_Device Device, int logicVal)
        {
            byte x;

            // The value is rounded up to the next available step. For example, 10 selects raw 3
            // (17), 130 or more selects raw 7 (257), and negative values fall into raw 1 (5).
            if (logicVal == 0)
            {
                x = 0x00;
                logicVal = 0;
            }
            else if (logicVal <= 5)
            {
                x = 0x01;
            }
            else if (logicVal <= 9)
            {
                x = 0x02;
            }
            else if (logicVal <= 17)
            {
                x = 0x03;
            }
            else if (logicVal <= 33)
            {
                x = 0x04;
            }
            else if (logicVal <= 65)
            {
                x = 0x05;
            }
            else if (logicVal <= 129)
            {
                x = 0x06;
            }
            else
            {
                x = 0x07;
            }
            HAL_Dev_Set_ISQZT(ref Device, x);
        }



        /// <summary>
        /// Overall: Get ENTIRE Register Content
        /// </summary>
        public byte HAL_Dev_Get_CONFIG_A1(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A1(ref Device);
            // Only bits 5:0 are returned; bits 7:6 are masked off, while the cache keeps the full
            // byte.
            temp &= (0x3F);
            return temp;
        }

        /// <summary>
        /// Clear entire register
        /// </summary>
        public void HAL_Dev_Clear_CONFIG_A1(ref s_draderex_Device Device)
        {
            HAL_Dev_Set_rConfig_A1(ref Device, 0);
        }


        /// <summary>
        /// Get ISNL...Same raw value.
        /// </summary>
        public byte HAL_Dev_Get_ISNL(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A2(ref Device);
            return temp;
        }
        /// <summary>
        /// Set Level of register field: ISNL
        /// </summary>
        public void HAL_Dev_Set_ISNL(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A2(ref Device, x);
        }




        /// <summary>
        ///  Get ISOFF...Same raw value.
        /// </summary>
        public byte HAL_Dev_Get_ISOFF(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A3(ref Device);
            return temp;
        }
        /// <summary>
        /// Set Level of register field: ISNL
        /// </summary>
        public void HAL_Dev_Set_ISOFF(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A3(ref Device, x);
        }

        /// <summary>
        ///  Get IPNL...Same raw value.
        /// </summary>
        public byte HAL_Dev_Get_IPNL(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A4(ref Device);
            return temp;
        }
        /// <summary>
        /// Set Level of register field: IPNL
        /// </summary>
        public void HAL_Dev_Set_IPNL(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A4(ref Device, x);
        }

        /// <summary>
        ///  Get IPOFF...Same raw value.
        /// </summary>
        public byte HAL_Dev_Get_IPOFF(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A5(ref Device);
            return temp;
        }
        /// <summary>
        /// Set Level of register field: IPOFF
        /// </summary>
        public void HAL_Dev_Set_IPOFF(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A5(ref Device, x);
        }

        /// <summary>
        /// Get IBT
        /// </summary>
        public byte HAL_Dev_Get_IBT(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A6(ref Device);
            // IBT is bits 5:0 of A6.
            temp &= (0x3F);
            return temp;
        }

        /// <summary>
        /// Set IBT
        /// </summary>
        public void HAL_Dev_Set_IBT(ref s_draderex_Device Device, byte x)
        {
            x &= (0x3F);
            Device.CONFIG_A6 = 0;
            // The whole A6 register is replaced, so bits 7:6 are written as 0.
            HAL_Dev_Set_rConfig_A6(ref Device, x);
        }


        /// <summary>
        /// Sets IBT and also manages SLEW
        /// </summary>
        public void HAL_Dev_Set_IBTandSLEW(ref s_draderex_Device Device, byte rIBT)
        {
            rIBT &= (0x3F);
            Device.CONFIG_A6 = 0;
            // The whole A6 register is replaced, so bits 7:6 are written as 0.
            HAL_Dev_Set_rConfig_A6(ref Device, rIBT);

            // SLEW follows IBT: it is on for rIBT 0 or 1 and off for 2 and above. The cached
            // CONFIG_A0 decides whether a write is needed, so A0 is written only when the bit must
            // change. For example, rIBT 1 with SLEW clear sets it, and rIBT 1 with SLEW already
            // set writes nothing.
            if (rIBT >= 2 && (Device.CONFIG_A0 & 0x10) > 0)
                HAL_Set_SLEW(ref Device, false);
            if (rIBT < 2 && (Device.CONFIG_A0 & 0x10) == 0)
                HAL_Set_SLEW(ref Device, true);

        }


        /// <summary>
        /// Get IRDA Len
        /// </summary>
        public byte HAL_Dev_Get_ISLEN(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A7(ref Device);
            return temp;
        }
        /// <summary>
        /// Set IRDA Len
        /// </summary>
        public void HAL_Dev_Set_ISLEN(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A7(ref Device, x);
        }



        /// <summary>
        /// Clear All registers (Oveall...not just one...not for AP Duplicate)
        /// </summary>
        /// <param name="brightness"></param>
        public void HAL_Dev_Clear_CONFIG_AA(ref s_draderex_Device Device)
        {
            HAL_Dev_Set_rConfig_AA(ref Device, 0);
        }


        /// <summary>
        /// Get RTIME1 pulse len (length of time emitter pulses is "on" within a tClear cycle)
        /// </summary>
        public byte HAL_Dev_Get_RTIME1(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A1(ref Device);
            // This is the same register and mask as HAL_Dev_Get_CONFIG_A1; bits 5:0 of A1.
            temp &= (0x3F);
            return temp;
        }
        /// <summary>
        /// Set RTIM1...Sets overall value
        /// </summary>
        public void HAL_Dev_Set_RTIME1(ref s_draderex_Device Device, byte x)
        {
            // The whole A1 register is written, so bits 7:6 become 0.
            x &= (0x3F);
            Device.CONFIG_A1 = x;
            HAL_Dev_Set_rConfig_A1(ref Device, x);
        }





        /// <summary>
        /// Get Retrigger pulse len
        /// </summary>
        public byte HAL_Dev_Get_R2LEN(ref s_draderex_Device Device)
        {
            byte temp = HAL_Dev_Get_rConfig_A9(ref Device);
            return temp;
        }
        /// <summary>
        /// Set Retrigger pulse len
        /// </summary>
        public void HAL_Dev_Set_R2LEN(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A9(ref Device, x);
        }





    }
}
