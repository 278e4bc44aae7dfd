/*
 * Wraps each register of a light and proximity sensor chip in get and set methods that reach it
 * through the inherited I2C helpers and mirror every value into the caller's s_draderex_Device,
 * passed by ref. Higher-level routines are built from these primitives: time conversions, gain and
 * drive tables, a 128-byte RAM block written and read in 16-byte chunks, and a pattern-burst
 * sequence on the CONFIG_Ax registers that zeroes, starts, polls and restores them. Several bit
 * setters change only the cached byte and then write all of it back, so the cache must hold the
 * chip's current value before they run. GetRegDump and LoadRegsFromDump move a register snapshot
 * to and from XML.
 */
using System;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    /// <summary>
    /// Register access layer for the sensor chip. Each getter reads over I2C and refreshes the
    /// matching field of the caller's s_draderex_Device, and each setter writes the chip and updates
    /// that field. The struct is passed by ref, so the caller's copy stays in step with the chip.
    /// </summary>
    public class cTMD2972_HAL : cMB2_API_I2C
    {
        #region "I2C address"
        /// <summary>
        /// Chip register addresses passed to the inherited read and write helpers. The RAM
        /// functions do not use them; they address the 128-byte block directly at offsets 0x00 to
        /// 0x7F.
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
        private static byte rPIHTL = 0x8a;
        private static byte rPIHTH = 0x8b;
        private static byte rPERS = 0x8c;
        private static byte rCONFIG = 0x8d;
        private static byte rPPULSE = 0x8e;
        private static byte rCONTROL = 0x8f;
        private static byte rREV = 0x91;
        private static byte rID = 0x92;
        private static byte rSTATUS = 0x93;
        private static byte rC0DATA = 0x94;
        private static byte rC1DATA = 0x96;
        private static byte rPDATA = 0x98;
        private static byte rPOFFSET = 0x9e;
        private static byte rIFORCE = 0xe4;
        private static byte rPICLEAR = 0xe5;
        private static byte rCICLEAR = 0xe6;
        private static byte rAICLEAR = 0xe7;
        /// <summary>
        /// CONFIG_A0 to CONFIG_AF hold the pattern-burst settings handled by the CONFIG-A regions
        /// further down; bit 0 of CONFIG_A8 is polled as PBUSY.
        /// </summary>
        private static byte rCONFIG_A0 = 0xa0;
        private static byte rCONFIG_A1 = 0xa1;
        private static byte rCONFIG_A2 = 0xa2;
        private static byte rCONFIG_A3 = 0xa3;
        private static byte rCONFIG_A4 = 0xa4;
        private static byte rCONFIG_A5 = 0xa5;
        private static byte rCONFIG_A6 = 0xa6;
        private static byte rCONFIG_A7 = 0xa7;
        private static byte rCONFIG_A8 = 0xa8;
        private static byte rCONFIG_A9 = 0xa9;
        private static byte rCONFIG_AA = 0xaa;
        private static byte rCONFIG_AF = 0xaf;
        private static byte rIICLEAR = 0xe3;
        private static byte rCONFIG2 = 0x90;
        #endregion

        #region "HAL Device Methods"

        /// <summary>
        /// Sends a single command byte with no register data, unlike HAL_Dev_IForce, which writes
        /// 0x00 to the register at the same address.
        /// </summary>
        public void HAL_Dev_Force_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE4);
        }

        /// <summary>
        /// Same command-byte form, with the value of rPICLEAR.
        /// </summary>
        public void HAL_Dev_Clear_Prox_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE5);
        }

        /// <summary>
        /// Same command-byte form, with the value of rCICLEAR.
        /// </summary>
        public void HAL_Dev_Clear_ALS_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE6);
        }
        /// <summary>
        /// Same command-byte form, with the value of rAICLEAR.
        /// </summary>
        public void HAL_Dev_Clear_Both_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE7);
        }
        /// <summary>
        /// Sends only the 0xE7 command; the pattern-burst interrupt is cleared separately, by
        /// HAL_Dev_Clear_PB_Interrupt.
        /// </summary>
        public void HAL_Dev_Clear_All_Interrupt()
        {
            HAL_Dev_Clear_Both_Interrupt();
        }

        /// <summary>
        /// Reads the whole ENABLE byte. HAL_Set_PBEN later edits this cached copy, so call a getter
        /// before it whenever the chip may have changed.
        /// </summary>
        public byte HAL_Dev_Get_Enable(ref s_draderex_Device Device)
        {
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            return (Device.Enable);
        }

        /// <summary>
        /// Writes first and caches second, so Device.Enable changes only after the write call has
        /// returned.
        /// </summary>
        public void HAL_Dev_Set_Enable(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }

        #endregion

        #region "ATIME"

        /// <summary>
        /// ATIME counts down from 256: a register value r stands for 256 − r cycles, so r = 192
        /// gives 64. The call through HAL_Dev_Get_ALS_rTime also refreshes Device.ALS_xTime.
        /// </summary>
        public UInt32 HAL_Dev_Get_ALS_xTime(ref s_draderex_Device Device)
        {
            return (256u - HAL_Dev_Get_ALS_rTime(ref Device));
        }

        /// <summary>
        /// Inverse of the getter: time 64 writes 256 − 64 = 192. Time 256 gives 0 after the byte
        /// cast, and time 0 gives 256, which the unchecked cast also turns into 0, so both select
        /// the same register value.
        /// </summary>
        public void HAL_Dev_Set_ALS_xTime(ref s_draderex_Device Device, UInt32 time)
        {
            HAL_Dev_Set_ALS_rTime(ref Device, (byte)(256 - time));
        }

        /// <summary>
        /// Same 256 − r relation for PTIME; the read also refreshes Device.Prox_xTime.
        /// </summary>
        public UInt32 HAL_Dev_Get_Prox_xTime(ref s_draderex_Device Device)
        {
            return (256 - HAL_Dev_Get_Prox_rTime(ref Device));
        }

        /// <summary>
        /// Writes 256 − time to PTIME; for example time 1 writes 255.
        /// </summary>
        public void HAL_Dev_Set_Prox_xTime(ref s_draderex_Device Device, UInt32 time)
        {
            HAL_Dev_Set_Prox_rTime(ref Device, (byte)(256 - time));
        }

        /// <summary>
        /// Same 256 − r relation for WTIME; the read also refreshes Device.Wait_xTime.
        /// </summary>
        public UInt32 HAL_Dev_Get_Wait_xTime(ref s_draderex_Device Device)
        {
            return (256 - HAL_Dev_Get_Wait_rTime(ref Device));
        }

        /// <summary>
        /// Writes 256 − time to WTIME; time 16 writes 240.
        /// </summary>
        public void HAL_Dev_Set_Wait_xTime(ref s_draderex_Device Device, UInt32 time)
        {
            HAL_Dev_Set_Wait_rTime(ref Device, (byte)(256 - time));
        }

        /// <summary>
        /// Returns the raw ATIME byte, while the cache gets the derived cycle count 256 − r.
        /// </summary>
        public byte HAL_Dev_Get_ALS_rTime(ref s_draderex_Device Device)
        {
            byte data = HAL_I2C_ReadRegByte(rATIME);
            Device.ALS_xTime = 256u - data;
            return (data);
        }

        /// <summary>
        /// Caches the cycle count 256 − rTime before the write. Callers pass 0 to 255, since only
        /// the low byte of rTime reaches the chip.
        /// </summary>
        public void HAL_Dev_Set_ALS_rTime(ref s_draderex_Device Device, UInt32 rTime)
        {
            Device.ALS_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rATIME, (byte)rTime);
        }

        #endregion

        #region "PTIME"

        /// <summary>
        /// Raw PTIME byte is returned; the cache gets 256 − r.
        /// </summary>
        public UInt32 HAL_Dev_Get_Prox_rTime(ref s_draderex_Device Device)
        {
            UInt32 data = HAL_I2C_ReadRegByte(rPTIME);
            Device.Prox_xTime = 256 - data;
            return (data);
        }

        /// <summary>
        /// Callers pass 0 to 255; the cache gets 256 − rTime before the byte is written.
        /// </summary>
        public void HAL_Dev_Set_Prox_rTime(ref s_draderex_Device Device, UInt32 rTime)
        {
            Device.Prox_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rPTIME, (byte)rTime);
        }

        #endregion

        #region "WTIME"

        /// <summary>
        /// Raw WTIME byte is returned; the cache gets 256 − r.
        /// </summary>
        public UInt32 HAL_Dev_Get_Wait_rTime(ref s_draderex_Device Device)
        {
            UInt32 data = HAL_I2C_ReadRegByte(rWTIME);
            Device.Wait_xTime = 256 - data;
            return (data);
        }

        /// <summary>
        /// Callers pass 0 to 255; the cache gets 256 − rTime before the byte is written.
        /// </summary>
        public void HAL_Dev_Set_Wait_rTime(ref s_draderex_Device Device, UInt32 rTime)
        {
            Device.Wait_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rWTIME, (byte)rTime);
        }

        #endregion

        #region "AIL AIH"

        /// <summary>
        /// Reads AILTL and AILTH as one 16-bit word starting at the low address and stores it in
        /// Device.AILT.
        /// </summary>
        public UInt32 HAL_Dev_Get_ALS_Threshold_Lo(ref s_draderex_Device Device)
        {
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
            return (Device.AILT);
        }

        /// <summary>
        /// Reads the high threshold as one word starting at AIHTL.
        /// </summary>
        public UInt32 HAL_Dev_Get_ALS_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
            return (Device.AIHT);
        }

        /// <summary>
        /// Writes the two thresholds as four single-byte writes, low byte before high byte for
        /// each. For lo = 0x1234, 0x34 goes to AILTL and then 0x12 to AILTH. Both cached values are
        /// set before any write is issued.
        /// </summary>
        public void HAL_Dev_Set_ALS_Threshold(ref s_draderex_Device Device, UInt16 hi, UInt16 lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            HAL_I2C_WriteRegByte(rAILTL, (byte)(lo & 0xFF));
            HAL_I2C_WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xFF));
            HAL_I2C_WriteRegByte(rAIHTL, (byte)(hi & 0xFF));
            HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xFF));
        }
        /// <summary>
        /// Replaces only the low byte of the cached AILT: with AILT = 0x1234 and x = 0x56 the cache
        /// becomes 0x1256.
        /// </summary>
        public void HAL_Dev_Set_AILTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTL, x);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | x);
        }
        /// <summary>
        /// Replaces only the high byte: AILT 0x1234 with x = 0x56 becomes 0x5634.
        /// </summary>
        public void HAL_Dev_Set_AILTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTH, x);
            Device.AILT = (ushort)((Device.AILT & 0x00FF) | (x<<8));
        }
        /// <summary>
        /// Same low-byte merge, on AIHT.
        /// </summary>
        public void HAL_Dev_Set_AIHTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTL, x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | x);
        }
        /// <summary>
        /// Same high-byte merge, on AIHT.
        /// </summary>
        public void HAL_Dev_Set_AIHTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTH, x);
            Device.AIHT = (ushort)((Device.AIHT & 0x00FF) | (x<<8));
        }

        /// <summary>
        /// Reads one byte and merges it into the low half of the cached AILT, keeping the cached
        /// high half; call HAL_Dev_Get_AILTH as well for a full refresh.
        /// </summary>
        public byte HAL_Dev_Get_AILTL(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rAILTL);
            Device.AILT = (UInt16)((Device.AILT & 0xFF00) | b);
            return b;
        }

        /// <summary>
        /// Merges the byte read into the high half of the cached AILT.
        /// </summary>
        public byte HAL_Dev_Get_AILTH(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rAILTH);
            Device.AILT = (UInt16)((Device.AILT & 0x00FF) | (b<<8));
            return b;
        }
        /// <summary>
        /// Merges the byte read into the low half of the cached AIHT.
        /// </summary>
        public byte HAL_Dev_Get_AIHTL(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rAIHTL);
            Device.AIHT = (UInt16)((Device.AIHT & 0xFF00) | b);
            return b;
        }
        /// <summary>
        /// Merges the byte read into the high half of the cached AIHT.
        /// </summary>
        public byte HAL_Dev_Get_AIHTH(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rAIHTH);
            Device.AIHT = (UInt16)((Device.AIHT & 0x00FF) | (b<<8));
            return b;
        }
        #endregion

        #region "PIL PIH"

        /// <summary>
        /// Reads PILTL and PILTH as one word starting at the low address.
        /// </summary>
        public UInt32 HAL_Dev_Get_Prox_Threshold_Lo(ref s_draderex_Device Device)
        {
            Device.PILT = HAL_I2C_ReadRegWord(rPILTL);
            return (Device.PILT);
        }

        /// <summary>
        /// Reads the high proximity threshold as one word starting at PIHTL.
        /// </summary>
        public UInt32 HAL_Dev_Get_Prox_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.PIHT = HAL_I2C_ReadRegWord(rPIHTL);
            return (Device.PIHT);
        }

        /// <summary>
        /// Same low-then-high byte order as HAL_Dev_Set_ALS_Threshold, on the PILT and PIHT
        /// registers.
        /// </summary>
        public void HAL_Dev_Set_Prox_Threshold(ref s_draderex_Device Device, UInt16 hi, UInt16 lo)
        {
            Device.PIHT = hi;
            Device.PILT = lo;
            HAL_I2C_WriteRegByte(rPILTL, (byte)(lo & 0xFF));
            HAL_I2C_WriteRegByte(rPILTH, (byte)((lo >> 8) & 0xFF));
            HAL_I2C_WriteRegByte(rPIHTL, (byte)(hi & 0xFF));
            HAL_I2C_WriteRegByte(rPIHTH, (byte)((hi >> 8) & 0xFF));
        }
        /// <summary>
        /// Replaces only the low byte of the cached PILT: 0x1234 with x = 0x56 becomes 0x1256.
        /// </summary>
        public void HAL_Dev_Set_PILTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPILTL, x);
            Device.PILT = (ushort)((Device.PILT & 0xFF00) | x);
        }
        /// <summary>
        /// Replaces only the high byte of the cached PILT.
        /// </summary>
        public void HAL_Dev_Set_PILTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPILTH, x);
            Device.PILT = (ushort)((Device.PILT & 0x00FF) | (x<<8));
        }
        /// <summary>
        /// Same low-byte merge, on PIHT.
        /// </summary>
        public void HAL_Dev_Set_PIHTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPIHTL, x);
            Device.PIHT = (ushort)((Device.PIHT & 0xFF00) | x);
        }
        /// <summary>
        /// Same high-byte merge, on PIHT.
        /// </summary>
        public void HAL_Dev_Set_PIHTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPIHTH, x);
            Device.PIHT = (ushort)((Device.PIHT & 0x00FF) | (x<<8));
        }

        /// <summary>
        /// Merges one byte read into the low half of the cached PILT.
        /// </summary>
        public byte HAL_Dev_Get_PILTL(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rPILTL);
            Device.PILT = (UInt16)((Device.PILT & 0xFF00) | b);
            return b;
        }

        /// <summary>
        /// Merges one byte read into the high half of the cached PILT.
        /// </summary>
        public byte HAL_Dev_Get_PILTH(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rPILTH);
            Device.PILT = (UInt16)((Device.PILT & 0x00FF) | (b<<8));
            return b;
        }
        /// <summary>
        /// Merges one byte read into the low half of the cached PIHT.
        /// </summary>
        public byte HAL_Dev_Get_PIHTL(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rPIHTL);
            Device.PIHT = (UInt16)((Device.PIHT & 0xFF00) | b);
            return b;
        }
        /// <summary>
        /// Merges one byte read into the high half of the cached PIHT.
        /// </summary>
        public byte HAL_Dev_Get_PIHTH(ref s_draderex_Device Device)
        {
            byte b = HAL_I2C_ReadRegByte(rPIHTH);
            Device.PIHT = (UInt16)((Device.PIHT & 0x00FF) | (b<<8));
            return b;
        }
        #endregion

        #region "PPERS"

        /// <summary>
        /// PERS is shared: proximity uses the upper nibble and ALS the lower one. A PERS value of
        /// 0x3A gives PPers 3.
        /// </summary>
        public byte HAL_Dev_Get_PPers(ref s_draderex_Device Device)
        {
            Device.PPers = (byte)(HAL_I2C_ReadRegByte(rPERS) >> 4);
            return (byte)(Device.PPers);
        }

        /// <summary>
        /// Shifts into the upper nibble before the write under mask 0xF0, so 3 becomes 0x30; bits
        /// above the low four of pers are shifted out of the byte. The cache keeps the unshifted
        /// value.
        /// </summary>
        public void HAL_Dev_Set_PPers(ref s_draderex_Device Device, byte pers)
        {
            Device.PPers = pers;
            pers <<= 4;
            HAL_I2C_WriteRegByte_Mask(rPERS, (byte)0xF0, pers);
        }

        #endregion

        #region "APERS"

        /// <summary>
        /// Lower nibble of the shared PERS register; 0x3A gives 10.
        /// </summary>
        public byte HAL_Dev_Get_APers(ref s_draderex_Device Device)
        {
            Device.APers = (byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0F);
            return Device.APers;
        }

        /// <summary>
        /// Mask 0x0F targets only the lower nibble, leaving the PPers half as the field not
        /// written; Device.APers keeps pers as passed.
        /// </summary>
        public void HAL_Dev_Set_APers(ref s_draderex_Device Device, byte pers)
        {
            Device.APers = pers;
            HAL_I2C_WriteRegByte_Mask(rPERS, (byte)0x0F, pers);
        }
        #endregion

        #region "CONFIG"

        /// <summary>
        /// Bit 1 of CONFIG, returned as 0 or 1. Here Device.Config holds that bit, but
        /// HAL_Dev_Get_Config stores the whole CONFIG byte in the same field, so its meaning
        /// depends on which method ran last.
        /// </summary>
        public byte HAL_Dev_Get_Wait_Long(ref s_draderex_Device Device)
        {
            Device.Config = (byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x02) >> 1);
            return Device.Config;
        }

        /// <summary>
        /// Any nonzero wlong sets the bit, yet the cache keeps wlong as given, for example 5 rather
        /// than 1.
        /// </summary>
        public void HAL_Dev_Set_Wait_Long(ref s_draderex_Device Device, byte wlong)
        {
            if (wlong == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x02, (byte)0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x02, (byte)0x02);
            Device.Config = wlong;
        }

        /// <summary>
        /// Bit 0 of CONFIG, returned as 0 or 1.
        /// </summary>
        public byte HAL_Dev_Get_Prox_Drive_Lowered(ref s_draderex_Device Device)
        {
            Device.Prox_Drive_Lowered = (byte)(HAL_I2C_ReadRegByte(rCONFIG) & 0x01);
            return Device.Prox_Drive_Lowered;
        }

        /// <summary>
        /// Any nonzero low sets bit 0; the cache keeps low as passed.
        /// </summary>
        public void HAL_Dev_Set_Prox_Drive_Lowered(ref s_draderex_Device Device, byte low)
        {
            if (low == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x01, (byte)0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x01, (byte)0x01);
            Device.Prox_Drive_Lowered = low;
        }

        /// <summary>
        /// Bit 2 of CONFIG, shifted down to 0 or 1.
        /// </summary>
        public byte HAL_Dev_Get_ALS_Gain_Lowered(ref s_draderex_Device Device)
        {
            Device.ALS_Gain_Lowered = (byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x04) >> 2);
            return Device.ALS_Gain_Lowered;
        }

        /// <summary>
        /// Any nonzero low sets bit 2 under mask 0x04; the cache keeps low as passed.
        /// </summary>
        public void HAL_Dev_Set_ALS_Gain_Lowered(ref s_draderex_Device Device, byte low)
        {
            if (low == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x04, (byte)0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, (byte)0x04, (byte)0x04);
            Device.ALS_Gain_Lowered = low;
        }
        #endregion

        #region "CONTROL___ALS Gain"

        //IBit<0..1> == als_gain: AGAIN/Gb multiplier, 0 = 1x, 1 = 8x, 2 = 16x, 3 = 120x
        public byte HAL_Dev_Get_ALS_xGain(ref s_draderex_Device Device)
        {
            // Reads the two gain bits and lets HAL_Dev_Get_ALS_rGain translate them, then returns
            // the multiplier from the cache.
            HAL_Dev_Get_ALS_rGain(ref Device);
            return (byte)Device.ALS_xGain;
        }

        /// <summary>
        /// Rounds the requested multiplier down to one of four steps: below 4 gives code 0 (1x), 4
        /// to 11 code 1 (8x), 12 to 63 code 2 (16x), 64 and up code 3 (120x). For gain 10, code 1
        /// is written and 8 is returned.
        /// </summary>
        public byte HAL_Dev_Set_ALS_xGain(ref s_draderex_Device Device, byte gain)
        {
            byte value = 0;

            if (gain < 4)
                value = 0;
            else if (gain < 12)
                value = 1;
            else if (gain < 64)
                value = 2;
            else
                value = 3;

            HAL_Dev_Set_ALS_rGain(ref Device, value);
            return Device.ALS_xGain;
        }

        /// <summary>
        /// Bits 0 and 1 of CONTROL; the mask leaves only four possible codes and each one sets its
        /// multiplier, so the cache is always overwritten.
        /// </summary>
        public byte HAL_Dev_Get_ALS_rGain(ref s_draderex_Device Device)
        {
            byte rgain = (byte)(HAL_I2C_ReadRegByte(rCONTROL) & 0x03);

            if (rgain == 0) Device.ALS_xGain = 1;
            if (rgain == 1) Device.ALS_xGain = 8;
            if (rgain == 2) Device.ALS_xGain = 16;
            if (rgain == 3) Device.ALS_xGain = 120;
            return (byte)rgain;
        }

        /// <summary>
        /// Mask 0x03 targets bits 0 and 1. An rgain above 3 matches none of the cases, so
        /// Device.ALS_xGain keeps its old value.
        /// </summary>
        public void HAL_Dev_Set_ALS_rGain(ref s_draderex_Device Device, byte rgain)
        {
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0x03, rgain);

            if (rgain == 0) Device.ALS_xGain = 1;
            if (rgain == 1) Device.ALS_xGain = 8;
            if (rgain == 2) Device.ALS_xGain = 16;
            if (rgain == 3) Device.ALS_xGain = 120;
        }

        #endregion

        #region "CONTROL___Prox Gain"
        /// <summary>
        /// Rounds down to 1x, 2x, 4x or 8x: below 2 gives code 0, 2 to 3 code 1, 4 to 7 code 2, 8
        /// and up code 3. The code is shifted into bits 2 and 3, so xgain 5 writes 0x08 under mask
        /// 0x0C and returns 4.
        /// </summary>
        public byte HAL_Dev_Set_Prox_xGain(ref s_draderex_Device Device, byte xgain)
        {
            byte value = 0;
            byte gain = 0;

            if (xgain < 2)
            {
                value = 0;
                gain = 1;
            }
            else if (xgain < 4)
            {
                value = 1;
                gain = 2;
            }
            else if (xgain < 8)
            {
                value = 2;
                gain = 4;
            }
            else
            {
                value = 3;
                gain = 8;
            }
            value <<= 2;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0x0C, value);
            Device.Prox_xGain = gain;
            return (gain);
        }

        /// <summary>
        /// Refreshes the cache through HAL_Dev_Get_Prox_rGain and returns the multiplier rather
        /// than the code.
        /// </summary>
        public byte HAL_Dev_Get_Prox_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_rGain(ref Device);
            return (byte)Device.Prox_xGain;
        }


        /// <summary>
        /// Bits 2 and 3 of CONTROL. gain starts at 8, so code 3 needs no case of its own.
        /// </summary>
        public byte HAL_Dev_Get_Prox_rGain(ref s_draderex_Device Device)
        {
            byte gain = 8;
            byte rgain = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 2) & 0x03);

            if (rgain == 0) gain = 1;
            if (rgain == 1) gain = 2;
            if (rgain == 2) gain = 4;

            Device.Prox_xGain = gain;
            return rgain;
        }

        /// <summary>
        /// Any code other than 0, 1 or 2 caches 8x; the shift moves the code into bits 2 and 3, so
        /// 2 becomes 0x08.
        /// </summary>
        public void HAL_Dev_Set_Prox_rGain(ref s_draderex_Device Device, byte rgain)
        {
            byte gain = 8;

            if (rgain == 0)
                gain = 1;
            if (rgain == 1)
                gain = 2;
            if (rgain == 2)
                gain = 4;
            rgain <<= 2;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0x0C, rgain);
            Device.Prox_xGain = gain;
        }

        #endregion

        #region "CONTROL___PPulse"

        /// <summary>
        /// Full PPULSE byte, read and cached unchanged.
        /// </summary>
        public byte HAL_Dev_Get_Prox_Pulse(ref s_draderex_Device Device)
        {
            Device.Prox_Pulse = HAL_I2C_ReadRegByte(rPPULSE);
            return Device.Prox_Pulse;
        }

        /// <summary>
        /// Writes the whole PPULSE byte, then caches it.
        /// </summary>
        public void HAL_Dev_Set_Prox_Pulse(ref s_draderex_Device Device, byte pulse)
        {
            HAL_I2C_WriteRegByte(rPPULSE, pulse);
            Device.Prox_Pulse = pulse;
        }
        #endregion

        #region "CONTROL___Poffset"

        /// <summary>
        /// POFFSET byte, cached as raw Device.Prox_rOffset with no conversion.
        /// </summary>
        public byte HAL_Dev_Get_Prox_Offset(ref s_draderex_Device Device)
        {
            Device.Prox_rOffset = HAL_I2C_ReadRegByte(rPOFFSET);
            return Device.Prox_rOffset;
        }

        /// <summary>
        /// Writes the whole POFFSET byte, then caches it.
        /// </summary>
        public void HAL_Dev_Set_Prox_Offset(ref s_draderex_Device Device, byte offset)
        {
            HAL_I2C_WriteRegByte(rPOFFSET, offset);
            Device.Prox_rOffset = offset;
        }
        #endregion

        #region "CONTROL___LEDD"

        /// <summary>
        /// Bits 4 and 5 of CONTROL, returned as 0 to 3.
        /// </summary>
        public byte HAL_Dev_Get_Prox_rDiode(ref s_draderex_Device Device)
        {
            byte diode = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4) & 0x03);
            Device.Prox_rDiode = diode;
            return diode;
        }

        /// <summary>
        /// Caches the unshifted code, then moves it to bits 4 and 5: 2 becomes 0x20, written under
        /// mask 0x30.
        /// </summary>
        public void HAL_Dev_Set_Prox_rDiode(ref s_draderex_Device Device, byte diode)
        {
            Device.Prox_rDiode = diode;
            diode <<= 4;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0x30, diode);
        }
        #endregion

        #region "CONTROL___LEDC"

        /// <summary>
        /// Returns the drive read from CONTROL in milliamps (100, 50, 25 or 12). The same value
        /// goes into Device.Prox_Drive_mA.
        /// </summary>
        public byte HAL_Dev_Get_Prox_Drive_mA(ref s_draderex_Device Device)
        {
            // Delegates the read and decode to HAL_Dev_Get_Prox_rDrive and returns the cached
            // milliamps instead of its raw code.
            HAL_Dev_Get_Prox_rDrive(ref Device);
            return Device.Prox_Drive_mA;
        }

        /// <summary>
        /// Rounds the requested current down to a step: below 25 gives code 3 (12), 25 to 49 code 2
        /// (25), 50 to 99 code 1 (50), 100 and up code 0 (100). For 30, code 2 is written as 0x80
        /// under mask 0xC0 and 25 is returned, while Device.Prox_Drive_mA keeps the requested 30.
        /// </summary>
        public byte HAL_Dev_Set_Prox_Drive_mA(ref s_draderex_Device Device, byte power)
        {
            byte ret = 0;
            byte rpower = 0;

            Device.Prox_Drive_mA = power;

            if (power < 25)
            {
                rpower = 3;
                ret = 12;
            }
            else if (power < 50)
            {
                rpower = 2;
                ret = 25;
            }
            else if (power < 100)
            {
                rpower = 1;
                ret = 50;
            }
            else
            {
                rpower = 0;
                ret = 100;
            }

            rpower <<= 6;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0xC0, rpower);
            return ret;
        }

        /// <summary>
        /// Callers pass a code from 0 to 3; the shift puts it into bits 6 and 7, and the return
        /// value is the matching current, also cached.
        /// </summary>
        public byte HAL_Dev_Set_Prox_rDrive(ref s_draderex_Device Device, byte rpower)
        {
            byte mA;
            byte toWriteRegister = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, (byte)0xC0, toWriteRegister);

            if (rpower == 0) mA = 100;
            else if (rpower == 1) mA = 50;
            else if (rpower == 2) mA = 25;
            else mA = 12;

            Device.Prox_Drive_mA = mA;
            return mA;
        }

        /// <summary>
        /// Bits 6 and 7 are the top of the byte, so the shift alone leaves 0 to 3 without a mask;
        /// code 3 falls to the else branch as 12.
        /// </summary>
        public byte HAL_Dev_Get_Prox_rDrive(ref s_draderex_Device Device)
        {
            byte mA;
            byte rpower = (byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);

            if (rpower == 0) mA = 100;
            else if (rpower == 1) mA = 50;
            else if (rpower == 2) mA = 25;
            else mA = 12;

            Device.Prox_Drive_mA = mA;
            return rpower;
        }
        #endregion

        #region "IBIT"

        /// <summary>
        /// A code r stands for (r + 1) × 270 ns; r = 3 gives 1080.
        /// </summary>
        public int HAL_Dev_Convert_rIBITT_IBITTns(byte rBITT)
        {
            return ((rBITT + 1) * 270);
        }

        /// <summary>
        /// Integer division rounds down, so 1000 ns gives 3 − 1 = 2. Inputs below 270 give −1,
        /// which the byte cast turns into 255.
        /// </summary>
        public byte HAL_Dev_Convery_IBITTns_rIBITT(int BITTns)
        {
            return (byte)((BITTns / 270) - 1);
        }
        #endregion

        #region "Forece interrupt, Clear interrupts"

        /// <summary>
        /// Writes 0x00 to the IFORCE register, the register-write form of HAL_Dev_Force_Interrupt.
        /// </summary>
        public void HAL_Dev_IForce()
        {
            HAL_I2C_WriteRegByte(rIFORCE, 0x00);
        }

        /// <summary>
        /// Writes 0x00 to the PICLEAR register.
        /// </summary>
        public void HAL_Dev_PIClear()
        {
            HAL_I2C_WriteRegByte(rPICLEAR, 0x00);
        }

        /// <summary>
        /// Writes 0x00 to the CICLEAR register.
        /// </summary>
        public void HAL_Dev_CIClear()
        {
            HAL_I2C_WriteRegByte(rCICLEAR, 0x00);
        }

        /// <summary>
        /// Writes 0x00 to the AICLEAR register.
        /// </summary>
        public void HAL_Dev_AIClear()
        {
            HAL_I2C_WriteRegByte(rAICLEAR, 0x00);
        }
        #endregion

        #region "Read Status Registers"

        /// <summary>
        /// Keeps only the low nibble of REV.
        /// </summary>
        public byte HAL_Dev_Get_Revision(ref s_draderex_Device Device)
        {
            Device.Rev = (byte)(HAL_I2C_ReadRegByte(rREV) & 0x0f);
            return Device.Rev;
        }
        /// <summary>
        /// Full ID byte, cached unchanged.
        /// </summary>
        public byte HAL_Dev_Get_ID(ref s_draderex_Device Device)
        {
            Device.ID = (byte)(HAL_I2C_ReadRegByte(rID));
            return Device.ID;
        }

        /// <summary>
        /// Stores the whole CONFIG byte in Device.Config; HAL_Dev_Get_Wait_Long uses the same field
        /// for a single bit.
        /// </summary>
        public byte HAL_Dev_Get_Config(ref s_draderex_Device Device)
        {
            Device.Config = HAL_I2C_ReadRegByte(rCONFIG);
            return Device.Config;
        }

        /// <summary>
        /// Refreshes the cached status that the HAL_Dev_Get_Last_ methods read; call it, or
        /// HAL_Dev_Get_StDATA, before them.
        /// </summary>
        public byte HAL_Dev_Get_Status(ref s_draderex_Device Device)
        {
            Device.Status = (byte)(HAL_I2C_ReadRegByte(rSTATUS));
            return (byte)Device.Status;
        }

        /// <summary>
        /// Reads only the cached Device.Status with no I2C access, and returns the bit in place as
        /// 0 or 0x01.
        /// </summary>
        public byte HAL_Dev_Get_Last_AValid(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x01));
        }

        /// <summary>
        /// Returns 0 or 0x04, not 0 or 1, so callers test for nonzero.
        /// </summary>
        public byte HAL_Dev_Get_Last_PST1(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x04));
        }

        /// <summary>
        /// Returns 0 or 0x08 from the cache; HAL_Get_PBINT tests the same bit with a live read.
        /// </summary>
        public byte HAL_Dev_Get_Last_PST2(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x08));
        }

        /// <summary>
        /// Returns 0 or 0x10 from the cached status.
        /// </summary>
        public byte HAL_Dev_Get_Last_AINT(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x10));
        }

        /// <summary>
        /// Returns 0 or 0x20 from the cached status.
        /// </summary>
        public byte HAL_Dev_Get_Last_PINT(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x20));
        }

        /// <summary>
        /// Returns 0 or 0x40 from the cached status.
        /// </summary>
        public byte HAL_Dev_Get_Last_SAI(ref s_draderex_Device Device)
        {
            return (byte)((Device.Status & 0x40));
        }

        /// <summary>
        /// C0DATA is read as one two-byte word, which is why C1DATA sits two addresses higher at
        /// 0x96.
        /// </summary>
        public UInt16 HAL_Dev_Get_C0DATA(ref s_draderex_Device Device)
        {
            Device.C0DATA = HAL_I2C_ReadRegWord(rC0DATA);
            return (UInt16)Device.C0DATA;
        }

        public UInt16 HAL_Dev_Get_C1DATA(ref s_draderex_Device Device)
        {
            Device.C1DATA = HAL_I2C_ReadRegWord(rC1DATA);
            return (UInt16)Device.C1DATA;
        }

        /// <summary>
        /// The PDATA word is cached in Device.Prox.
        /// </summary>
        public UInt16 HAL_Dev_Get_PDATA(ref s_draderex_Device Device)
        {
            Device.Prox = HAL_I2C_ReadRegWord(rPDATA);
            return (UInt16)Device.Prox;
        }

        /// <summary>
        /// Reads STATUS and the three data words that follow it in a single 7-byte call, so all
        /// four values come from the same read. Words are little-endian: bytes 0x34 then 0x12 give
        /// 0x1234.
        /// </summary>
        public void HAL_Dev_Get_StDATA(ref s_draderex_Device Device)
        {
            byte[] regData = new byte[65];
            HAL_I2C_ReadRegBytes(rSTATUS, 7, regData);
            Device.Status = regData[0];
            Device.C0DATA = (ushort)(regData[1] + regData[2] * 256);
            Device.C1DATA = (ushort)(regData[3] + regData[4] * 256);
            Device.Prox = (ushort)(regData[5] + regData[6] * 256);
        }

        /// <summary>
        /// Builds a register_dump element with one child per register, each read live from the
        /// chip. ALS registers appear only when Dev_ALS is set, proximity registers only when
        /// Dev_Prox is set, and POFFSET only for the four listed chip types; WTIME, PERS, CONFIG,
        /// CONTROL and ENABLE are always included. ENABLE comes last, so LoadRegsFromDump writes it
        /// after the others.
        /// </summary>
        public System.Xml.Linq.XElement GetRegDump(ref s_draderex_ALS_Prox_Chip Chip, string DevName)
        {
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement("register_dump",
                new System.Xml.Linq.XAttribute("device", DevName)
                );

            if (Chip.mAPP_Setup.Dev_ALS)
                root.Add(GetReg("ATIME", rATIME));
            if (Chip.mAPP_Setup.Dev_Prox)
                root.Add(GetReg("PTIME", rPTIME));
            root.Add(GetReg("WTIME", rWTIME));

            if (Chip.mAPP_Setup.Dev_ALS)
            {
                root.Add(GetReg("AILTL", rAILTL));
                root.Add(GetReg("AILTH", rAILTH));
                root.Add(GetReg("AIHTL", rAIHTL));
                root.Add(GetReg("AIHTH", rAIHTH));
            }
            if (Chip.mAPP_Setup.Dev_Prox)
            {
                root.Add(GetReg("PILTL", rPILTL));
                root.Add(GetReg("PILTH", rPILTH));
                root.Add(GetReg("PIHTL", rPIHTL));
                root.Add(GetReg("PIHTH", rPIHTH));
            }
            root.Add(GetReg("PERS", rPERS));
            root.Add(GetReg("CONFIG", rCONFIG));
            if (Chip.mAPP_Setup.Dev_Prox)
                root.Add(GetReg("PPULSE", rPPULSE));
            root.Add(GetReg("CONTROL", rCONTROL));
            if (Chip.mAPP_Setup.Dev_TMD2672 ||
                Chip.mAPP_Setup.Dev_TMD2972 ||
                Chip.mAPP_Setup.Dev_TSL2672 ||
                Chip.mAPP_Setup.Dev_TSL2772
                )
            {
                root.Add(GetReg("POFFSET", rPOFFSET));
            }
            root.Add(GetReg("ENABLE", rENABLE));

            return root;
        }
        /// <summary>
        /// Produces the element form that LoadRegsFromDump parses: addr is the register address
        /// ORed with the inherited Command_MaskReg, printed as two hex digits, and the text is 0x
        /// followed by the value as two hex digits. Both bit widths are fixed at 8.
        /// </summary>
        private System.Xml.Linq.XElement GetReg(string regname, int regaddr)
        {
            int val = HAL_I2C_ReadRegByte((byte)regaddr);
            return new System.Xml.Linq.XElement("register",
                new System.Xml.Linq.XAttribute("name", regname),
                new System.Xml.Linq.XAttribute("addr", "0x" + ((int)(regaddr | Command_MaskReg)).ToString("X2")),
                new System.Xml.Linq.XAttribute("abits", "8"),
                new System.Xml.Linq.XAttribute("dbits", "8"),
                "0x" + val.ToString("X2"));
        }


        /// <summary>
        /// Writes every child element back in document order, taking address, widths and value from
        /// the attributes and text. No s_draderex_Device is passed, so cached fields are not
        /// refreshed; call the getters afterwards. A missing attribute makes .Value throw, and text
        /// that is not hex makes int.Parse throw, which stops the loop partway.
        /// </summary>
        public void LoadRegsFromDump(ref s_draderex_ALS_Prox_Chip Chip, System.Xml.Linq.XElement xml)
        {
            foreach (System.Xml.Linq.XElement reg in xml.Elements())
            {
                // The address text already carries the Command_MaskReg bits added by GetReg, so it
                // is sent as it stands.
                string regaddr = reg.Attribute("addr").Value.ToString().Replace("0x", "");
                int addr = int.Parse(regaddr, System.Globalization.NumberStyles.HexNumber);
                int abits = int.Parse(reg.Attribute("abits").Value.ToString());
                int dbits = int.Parse(reg.Attribute("dbits").Value.ToString());
                regaddr = reg.Value.ToString().Replace("0x", "");
                int regval = int.Parse(regaddr, System.Globalization.NumberStyles.HexNumber);

                // Packs the address and then the value, each as one byte or two: with abits and
                // dbits of 8, as GetReg writes them, outlen ends at 2. A wide address goes high
                // byte first, while a wide value goes low byte first.
                byte[] outbytes = new byte[4];
                byte outlen = 0;
                if (abits > 8)
                    outbytes[outlen++] = (byte)(addr >> 8);
                outbytes[outlen++] = (byte)(addr & 0xff);
                outbytes[outlen++] = (byte)(regval & 0xff);
                if (dbits > 8)
                    outbytes[outlen++] = (byte)(regval >> 8);

                // outlen is passed as the count, so only the packed bytes out of the four are
                // sent.
                MB2_API.WriteReadI2C_HID(outlen, 0x00, outbytes, false);
            }
        }
        #endregion

        #region "CONGIG-A0"
        /// <summary>
        /// Reads the full A0 byte. The PBIEN, SLEW, ISQZL and ISQZT fields all live here, and their
        /// setters edit this cached copy.
        /// </summary>
        public byte HAL_Dev_Get_rConfig_A0(ref s_draderex_Device Device)
        {
            Device.CONFIG_A0 = HAL_I2C_ReadRegByte(rCONFIG_A0);
            return (byte)Device.CONFIG_A0;
        }
        #endregion

        #region "CONFIG-A1"
        public byte HAL_Dev_Get_rConfig_A1(ref s_draderex_Device Device)
        {
            Device.CONFIG_A1 = HAL_I2C_ReadRegByte(rCONFIG_A1);
            return (byte)Device.CONFIG_A1;
        }
        #endregion

        #region "CONFIG-A2"
        public byte HAL_Dev_Get_rConfig_A2(ref s_draderex_Device Device)
        {
            Device.CONFIG_A2 = HAL_I2C_ReadRegByte(rCONFIG_A2);
            return (byte)Device.CONFIG_A2;
        }
        #endregion

        #region "CONFIG-A3"
        public byte HAL_Dev_Get_rConfig_A3(ref s_draderex_Device Device)
        {
            Device.CONFIG_A3 = HAL_I2C_ReadRegByte(rCONFIG_A3);
            return (byte)Device.CONFIG_A3;
        }
        #endregion

        #region "CONFIG-A4"
        public byte HAL_Dev_Get_rConfig_A4(ref s_draderex_Device Device)
        {
            Device.CONFIG_A4 = HAL_I2C_ReadRegByte(rCONFIG_A4);
            return (byte)Device.CONFIG_A4;
        }
        #endregion

        #region "CONFIG-A5"
        public byte HAL_Dev_Get_rConfig_A5(ref s_draderex_Device Device)
        {
            Device.CONFIG_A5 = HAL_I2C_ReadRegByte(rCONFIG_A5);
            return (byte)Device.CONFIG_A5;
        }
        #endregion

        #region "CONFIG-A6"
        public byte HAL_Dev_Get_rConfig_A6(ref s_draderex_Device Device)
        {
            Device.CONFIG_A6 = HAL_I2C_ReadRegByte(rCONFIG_A6);
            return (byte)Device.CONFIG_A6;
        }
        #endregion

        #region "CONFIG-A7"
        public byte HAL_Dev_Get_rConfig_A7(ref s_draderex_Device Device)
        {
            Device.CONFIG_A7 = HAL_I2C_ReadRegByte(rCONFIG_A7);
            return (byte)Device.CONFIG_A7;
        }
        #endregion

        #region "CONFIG-A8"
        /// <summary>
        /// Bit 0 of this byte is PBUSY, polled by HAL_Get_PBUSY.
        /// </summary>
        public byte HAL_Dev_Get_rConfig_A8(ref s_draderex_Device Device)
        {
            Device.CONFIG_A8 = HAL_I2C_ReadRegByte(rCONFIG_A8);
            return (byte)Device.CONFIG_A8;
        }
        #endregion

        #region "CONFIG-A9"
        public byte HAL_Dev_Get_rConfig_A9(ref s_draderex_Device Device)
        {
            Device.CONFIG_A9 = HAL_I2C_ReadRegByte(rCONFIG_A9);
            return (byte)Device.CONFIG_A9;
        }
        #endregion

        #region "CONFIG-AA"
        public byte HAL_Dev_Get_rConfig_AA(ref s_draderex_Device Device)
        {
            Device.CONFIG_AA = HAL_I2C_ReadRegByte(rCONFIG_AA);
            return (byte)Device.CONFIG_AA;
        }
        #endregion

        #region "CONFIG-AF"
        public byte HAL_Dev_Get_rConfig_AF(ref s_draderex_Device Device)
        {
            Device.CONFIG_AF = HAL_I2C_ReadRegByte(rCONFIG_AF);
            return (byte)Device.CONFIG_AF;
        }
        #endregion

        #region "HAL_Dev_Set_rConfig_Ax"

        /// <summary>
        /// Each CONFIG_Ax setter writes the full byte and then caches it; the bit helpers further
        /// down depend on that cache.
        /// </summary>
        public void HAL_Dev_Set_rConfig_A0(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A0, x);
            Device.CONFIG_A0 = x;
        }

        public void HAL_Dev_Set_rConfig_A1(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A1, x);
            Device.CONFIG_A1 = x;
        }
        public void HAL_Dev_Set_rConfig_A2(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A2, x);
            Device.CONFIG_A2 = x;
        }
        public void HAL_Dev_Set_rConfig_A3(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A3, x);
            Device.CONFIG_A3 = x;
        }
        public void HAL_Dev_Set_rConfig_A4(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A4, x);
            Device.CONFIG_A4 = x;
        }
        public void HAL_Dev_Set_rConfig_A5(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A5, x);
            Device.CONFIG_A5 = x;
        }
        public void HAL_Dev_Set_rConfig_A6(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A6, x);
            Device.CONFIG_A6 = x;
        }
        public void HAL_Dev_Set_rConfig_A7(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A7, x);
            Device.CONFIG_A7 = x;
        }

        public void HAL_Dev_Set_rConfig_A8(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A8, x);
            Device.CONFIG_A8 = x;
        }
        public void HAL_Dev_Set_rConfig_A9(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_A9, x);
            Device.CONFIG_A9 = x;
        }
        public void HAL_Dev_Set_rConfig_AA(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_AA, x);
            Device.CONFIG_AA = x;
        }
        public void HAL_Dev_Set_rConfig_AF(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rCONFIG_AF, x);
            Device.CONFIG_AF = x;
        }
        #endregion

        #region "Clear registers for Irbeam"

        /// <summary>
        /// Zeroes the 128-byte RAM first, then A0 to A6, A9 and AA, and A7 last, the same order
        /// HAL_Dev_Abort_PatternBurst uses. A8 is not written.
        /// </summary>
        public void HAL_Dev_clearRegistersForIrbeam(ref s_draderex_Device Device)
        {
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
            HAL_Dev_Set_rConfig_A7(ref Device, 0x00);
        }
        #endregion

        #region "RAM functions"
        /// <summary>
        /// wrdata[0] gives the data length and the data itself starts at wrdata[4]; bytes 1 to 3
        /// are skipped. The array must hold at least len + 4 bytes, or the copy throws.
        /// </summary>
        public void HAL_Dev_Set_RAMPlusLen(ref s_draderex_Device Device, byte[] wrdata)
        {
            int n;
            byte len = wrdata[0];
            byte[] ram = new byte[len];
            for (n = 0; n < len; n++)
                ram[n] = wrdata[n + 4];

            //writing 128 Byte data
            byte[] toWrite = new byte[16];
            int cnt = 0;
            // Writes at most 128 bytes in 16-byte blocks at offsets 0x00, 0x10 and so on up to
            // 0x70. For len 40: 16 bytes at 0x00, 16 at 0x10 and 8 at 0x20. Setting cnt to 0x1000
            // ends the loop once nothing is left, so len 32 stops after two full blocks with no
            // empty write.
            for (cnt = 0; cnt < 0x80; cnt += 16)
            {
                if (len >= 16)
                {
                    for (n = 0; n < 16; n++)
                        toWrite[n] = ram[cnt + n];
                    HAL_I2C_WriteRegBytes((byte)cnt, toWrite, 16);
                    len = (byte)(len - 16);
                }
                else
                {
                    // A short final block copies only len bytes. The rest of toWrite still holds
                    // the previous block but is not sent, because len is passed as the count. A
                    // len of 0 reaches here on the first pass and makes a zero-length write at
                    // 0x00.
                    for (n = 0; n < len; n++)
                        toWrite[n] = ram[cnt + n];
                    HAL_I2C_WriteRegBytes((byte)cnt, toWrite, (byte)(len));
                    len = 0;
                }
                if (len == 0) cnt = 0x1000;
            }

            // The cache is allocated on first use; only the first len bytes are overwritten and
            // the rest keep their earlier contents.
            if (Device.RAM_DATA_128 == null)
                Device.RAM_DATA_128 = new byte[128];
            byte[] toRAM = Device.RAM_DATA_128;
            cnt = 0;
            for (; cnt < ram.Length; cnt++)
                toRAM[cnt] = ram[cnt];
            Device.RAM_DATA_128 = toRAM;
        }


        /// <summary>
        /// Returns without writing when the array is null or longer than 128 bytes. Otherwise it
        /// uses the same 16-byte chunking as HAL_Dev_Set_RAMPlusLen, with the length taken from the
        /// array.
        /// </summary>
        public void HAL_Dev_Set_RAM(ref s_draderex_Device Device, byte[] wrdata)
        {
            if (wrdata == null) return;
            if (wrdata.Length > 128) return;
            int len = wrdata.Length;

            //writing 128 Byte data
            byte[] toWrite = new byte[16];
            int cnt = 0;
            for (cnt = 0; cnt < 0x80; cnt += 16)
            {
                if (len >= 16)
                {
                    for (int n = 0; n < 16; n++)
                        toWrite[n] = wrdata[cnt + n];
                    HAL_I2C_WriteRegBytes((byte)cnt, toWrite, 16);
                    len -= 16;
                }
                else
                {
                    for (int n = 0; n < len; n++)
                        toWrite[n] = wrdata[cnt + n];
                    HAL_I2C_WriteRegBytes((byte)cnt, toWrite, (byte)(len));
                    len = 0;
                }
                if (len == 0) cnt = 0x1000;
            }

            // Only the first wrdata.Length cached bytes change, so a 10-byte write leaves cached
            // bytes 10 to 127 as they were, matching the chip offsets that were not written.
            if (Device.RAM_DATA_128 == null)
                Device.RAM_DATA_128 = new byte[128];
            byte[] toRAM = Device.RAM_DATA_128;
            cnt = 0;
            for (; cnt < wrdata.Length; cnt++)
                toRAM[cnt] = wrdata[cnt];
            Device.RAM_DATA_128 = toRAM;
        }

        /// <summary>
        /// Each string is parsed as base 16 by ctools.string_to_byte, so the output of
        /// HAL_Dev_Get_RAM can be fed straight back, as HAL_Dev_Abort_PatternBurst does.
        /// </summary>
        public void HAL_Dev_Set_RAM(ref s_draderex_Device Device, string[] wrdata)
        {
            if (wrdata == null) return;
            if (wrdata.Length > 128) return;

            byte[] wrArray = new byte[wrdata.Length];
            for (int n = 0; n < wrdata.Length; n++)
                wrArray[n] = ctools.string_to_byte(wrdata[n], 16);

            HAL_Dev_Set_RAM(ref Device, wrArray);
        }

        /// <summary>
        /// Reads all 128 bytes and formats each as two uppercase hex digits; 10 becomes "0A".
        /// </summary>
        public string[] HAL_Dev_Get_RAM(ref s_draderex_Device Device)
        {
            byte[] tmp = HAL_Dev_Get_RAMBytes(ref Device);

            string[] ret = new string[tmp.Length];

            for (int n = 0; n < tmp.Length; n++)
                ret[n] = tmp[n].ToString("X2").PadLeft(2, '0');

            return ret;
        }

        /// <summary>
        /// Eight 16-byte block reads at offsets 0x00 to 0x70 fill the 128-byte result, which also
        /// replaces Device.RAM_DATA_128 with a new array.
        /// </summary>
        public byte[] HAL_Dev_Get_RAMBytes(ref s_draderex_Device Device)
        {
            byte[] regData = new byte[0x10];
            byte[] ret = new byte[0x80];
            int cnt = 0;
            for (int n = 0; n < 0x80; n += 16)
            {
                HAL_I2C_ReadRegBytes((byte)n, 0x10, regData);
                for (int k = 0; k < 16; k++)
                    ret[cnt++] = regData[k];
            }
            Device.RAM_DATA_128 = ret;

            return ret;
        }
        /// <summary>
        /// A new byte array already holds zeros; its 128-byte length makes HAL_Dev_Set_RAM write
        /// all eight blocks.
        /// </summary>
        public void HAL_Dev_Set_RAM128ToZero(ref s_draderex_Device Device)
        {
            byte[] val = new byte[0x80];
            for (int n = 0; n < val.Length; n++)
                val[n] = 0;
            HAL_Dev_Set_RAM(ref Device, val);
        }

        #endregion

        #region "PB Start...."

        #region "ENABLE"
        /// <summary>
        /// Same read as HAL_Dev_Get_Enable, refreshing Device.Enable.
        /// </summary>
        public byte HAL_Dev_Get_ENABLE(ref s_draderex_Device Device)
        {
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            return (Device.Enable);
        }

        /// <summary>
        /// Same write-then-cache as HAL_Dev_Set_Enable.
        /// </summary>
        public void HAL_Dev_Set_ENABLE(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }
        #endregion

        #region "IICLEAR"
        /// <summary>
        /// Clears the pattern-burst interrupt by reading IICLEAR; the value read is discarded.
        /// </summary>
        public void HAL_Dev_Clear_PB_Interrupt()
        {
            HAL_I2C_ReadRegByte(rIICLEAR);
        }
        #endregion

        #region "CONFIG A0 GET PBUSY"
        /// <summary>
        /// Reads A8 live, which also refreshes CONFIG_A8, and tests bit 0.
        /// </summary>
        public bool HAL_Get_PBUSY(ref s_draderex_Device Device)
        {
            byte rBit = HAL_Dev_Get_rConfig_A8(ref Device);
            rBit &= 0x01; //IBit0 PBUSY
            if (rBit == 0)
                return false;
            else
                return true;
        }
        #endregion

        #region "Bit PBEN"
        /// <summary>
        /// Bit 7 of ENABLE, read live, which also refreshes Device.Enable.
        /// </summary>
        public bool HAL_Get_PBEN(ref s_draderex_Device Device)
        {
            byte x = HAL_Dev_Get_ENABLE(ref Device);
            x &= 0x80;
            if (x == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Bit 3 of STATUS, read live; unlike HAL_Dev_Get_Status, it leaves Device.Status
        /// unchanged.
        /// </summary>
        public bool HAL_Get_PBINT(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rSTATUS);
            x &= 0x08;
            if (x == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Edits bit 7 of the cached Device.Enable and writes the whole byte, so the other ENABLE
        /// bits come from the cache; refresh it with HAL_Dev_Get_ENABLE first if the chip may have
        /// changed.
        /// </summary>
        public void HAL_Set_PBEN(ref s_draderex_Device Device, bool turnOn)
        {
            if (turnOn)
                Device.Enable = (byte)(Device.Enable | 0x80);
            else
                Device.Enable = (byte)(Device.Enable & 0x7F);
            HAL_I2C_WriteRegByte(rENABLE, Device.Enable);
        }
        #endregion

        #region "Bit PBIEN"
        /// <summary>
        /// Bit 5 of CONFIG_A0, read live.
        /// </summary>
        public bool HAL_Get_PBIEN(ref s_draderex_Device Device)
        {
            byte bit = HAL_Dev_Get_rConfig_A0(ref Device);
            bit &= 0x20;//IBit5 PBIEN
            if (bit == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sets or clears bit 5 in the cached CONFIG_A0 (0xDF clears only that bit) and writes the
        /// whole byte, so the other A0 bits come from the cache.
        /// </summary>
        public void HAL_Set_PBIEN(ref s_draderex_Device Device, bool turnOn)
        {
            if (turnOn) Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x20);
            else Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xDF);
            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }
        #endregion

        #region "Abort Pattern Burst"
        /// <summary>
        /// Saves A0 to A6, A9, AA and the RAM, zeroes them with A7 last, then waits for PBUSY to
        /// drop. RAM and the nine saved registers are written back only on success; A7 stays 0 and
        /// A8 is never written. Returns false on timeout, with everything left zeroed.
        /// </summary>
        public bool HAL_Dev_Abort_PatternBurst(ref s_draderex_Device Device)
        {
            int cnt = 0;
            // The first nine slots hold the saved bytes, in the order the restore reads them back.
            byte[] backup = new byte[14];
            backup[cnt++] = HAL_Dev_Get_rConfig_A0(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A1(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A2(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A3(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A4(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A5(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A6(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_A9(ref Device);
            backup[cnt++] = HAL_Dev_Get_rConfig_AA(ref Device);

            // RAM is saved as hex strings so the string overload of HAL_Dev_Set_RAM can restore
            // it.
            string[] back_ram = HAL_Dev_Get_RAM(ref Device);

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
            HAL_Dev_Set_rConfig_A7(ref Device, 0x00);

            bool okay = false;
            // Up to 3000 polls with 10 ms between busy reads, about 30 s plus bus time, before
            // giving up.
            int cntDel = 3000;
            do
            {
                if (HAL_Get_PBUSY(ref Device) == false)
                    okay = true;
                else
                {
                    ctools.timeDelay(10, "ms");
                    cntDel--;
                    if (cntDel == 0)
                        break;
                }
            }
            while (!okay);
            if (okay)
            {
                // The restore follows the backup order; A7 is not among the restored registers.
                HAL_Dev_Set_RAM(ref Device, back_ram);

                cnt = 0;
                HAL_Dev_Set_rConfig_A0(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A1(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A2(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A3(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A4(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A5(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A6(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_A9(ref Device, backup[cnt++]);
                HAL_Dev_Set_rConfig_AA(ref Device, backup[cnt++]);
            }

            return okay;
        }
        #endregion

        #region "CONFIG2"
        /// <summary>
        /// Full CONFIG2 byte, cached in Device.Config2, whose low two bits HAL_Dev_Set_rLEDBoost
        /// edits.
        /// </summary>
        public byte HAL_Dev_Get_Config2(ref s_draderex_Device Device)
        {
            Device.Config2 = HAL_I2C_ReadRegByte(rCONFIG2);
            return Device.Config2;
        }

        /// <summary>
        /// Writes the whole CONFIG2 byte, then caches it.
        /// </summary>
        public void HAL_Dev_Set_Config2(ref s_draderex_Device Device, byte config)
        {
            HAL_I2C_WriteRegByte(rCONFIG2, config);
            Device.Config2 = config;
        }
        #endregion

        #region "LDR drive functions"

        /// <summary>
        /// Only exact matches count: 12 or 12.5, 25, 50 and 100 use drive codes 3 down to 0 with no
        /// boost; 18.5, 37.5, 75 and 150 use the same codes with boost 1; 200 and 300 use code 0
        /// with boost 2 or 3. Any other value falls through with both at 0, the 100 mA setting. For
        /// 37.5, drive code 2 and boost 1 are written.
        /// </summary>
        public void HAL_Dev_Set_LDR_Drive_mA(ref s_draderex_Device Device, double i_LDR_mA)
        {
            byte pDrive = 0, lBoost = 0;

            if (i_LDR_mA == 12 || i_LDR_mA == 12.5)
            {
                pDrive = 3; lBoost = 0;
            }
            else if (i_LDR_mA == 25)
            {
                pDrive = 2; lBoost = 0;
            }
            else if (i_LDR_mA == 50)
            {
                pDrive = 1; lBoost = 0;
            }
            else if (i_LDR_mA == 100)
            {
                pDrive = 0; lBoost = 0;
            }
            else if (i_LDR_mA == 18.5)
            {
                pDrive = 3; lBoost = 1;
            }
            else if (i_LDR_mA == 37.5)
            {
                pDrive = 2; lBoost = 1;
            }
            else if (i_LDR_mA == 75)
            {
                pDrive = 1; lBoost = 1;
            }
            else if (i_LDR_mA == 150)
            {
                pDrive = 0; lBoost = 1;
            }
            else if (i_LDR_mA == 200)
            {
                pDrive = 0; lBoost = 2;
            }
            else if (i_LDR_mA == 300)
            {
                pDrive = 0; lBoost = 3;
            }

            // Drive goes into CONTROL bits 6 and 7 and boost into CONFIG2 bits 0 and 1, in two
            // separate writes.
            HAL_Dev_Set_Prox_rDrive(ref Device, pDrive);
            HAL_Dev_Set_rLEDBoost(ref Device, lBoost);
        }

        /// <summary>
        /// Returns the combined current as text with one decimal. The code 0 with boost 3
        /// combination returns "300.0", the 300 mA that HAL_Dev_Set_LDR_Drive_mA maps to it.
        /// </summary>
        public string HAL_Dev_Get_LDR_Drive_mA(ref s_draderex_Device Device)
        {
            // Boost is read before drive; both reads refresh their cached fields.
            byte lBoost = HAL_Dev_Get_rLEDBoost(ref Device);
            byte pDrive = HAL_Dev_Get_Prox_rDrive(ref Device);

            // Each drive code sets a base of 12.5, 25, 50 or 100 mA, and boost 0 to 3 scales it by
            // about 1, 1.5, 2 and 3; drive 2 with boost 3 gives "75.0".
            string ret = "100.0";

            if (pDrive == 3)
            {
                if (lBoost == 0) ret = "12.5";
                else if (lBoost == 1) ret = "18.5";
                else if (lBoost == 2) ret = "25.0";
                else ret = "37.5";
            }
            else if (pDrive == 2)
            {
                if (lBoost == 0) ret = "25.0";
                else if (lBoost == 1) ret = "37.5";
                else if (lBoost == 2) ret = "50.0";
                else ret = "75.0";
            }
            else if (pDrive == 1)
            {
                if (lBoost == 0) ret = "50.0";
                else if (lBoost == 1) ret = "75.0";
                else if (lBoost == 2) ret = "100.0";
                else ret = "150.0";
            }
            else if (pDrive == 0)
            {
                if (lBoost == 0) ret = "100.0";
                else if (lBoost == 1) ret = "150.0";
                else if (lBoost == 2) ret = "200.0";
                else ret = "300.0";
            }

            return ret;
        }
        #endregion

        #region "rLEDBOOST (A0)"
        /// <summary>
        /// Bits 0 and 1 of CONFIG2 after a live read. Device.xBoost gets 100, 150 or 200 for codes
        /// 0 to 2, and code 3 keeps the starting 150.
        /// </summary>
        public byte HAL_Dev_Get_rLEDBoost(ref s_draderex_Device Device)
        {
            Device.Config2 = HAL_Dev_Get_Config2(ref Device);
            byte lb = (byte)(Device.Config2 & 0x03);
            int boostMA = 150;
            if (lb == 0) boostMA = 100;
            if (lb == 1) boostMA = 150;
            if (lb == 2) boostMA = 200;
            Device.xBoost = boostMA;
            return (lb);
        }

        /// <summary>
        /// Replaces only bits 0 and 1 of the cached Config2 and writes the whole byte, so the upper
        /// bits come from the cache. A cached 0xA5 with rBoost 2 gives 0xA4 | 0x02 = 0xA6. xBoost
        /// is chosen before the mask, from rBoost as passed.
        /// </summary>
        public void HAL_Dev_Set_rLEDBoost(ref s_draderex_Device Device, byte rBoost)
        {
            int boostMA = 150;
            if (rBoost == 0) boostMA = 100;
            if (rBoost == 1) boostMA = 150;
            if (rBoost == 2) boostMA = 200;
            if (rBoost == 3) boostMA = 150;

            Device.xBoost = boostMA;
            byte conf = Device.Config2;
            conf &= 0xfc;
            rBoost &= 0x03;
            conf |= rBoost;
            HAL_Dev_Set_Config2(ref Device, conf);
        }
        #endregion
        #region "Initialize and activate irbeam"

        /// <summary>
        /// Turns the pattern burst off, zeroes A1, AA, the RAM, A2 to A6, AA and the RAM again,
        /// then A7, and only then sets PBIEN and PBEN. A0 is not zeroed; PBIEN changes only its bit
        /// 5 in the cached A0.
        /// </summary>
        public void HAL_Dev_InitialIzeAndActivaterSolvilix(ref s_draderex_Device Device, bool activate_PBIEN)
        {
            HAL_Set_PBEN(ref Device, false);

            HAL_Dev_Clear_CONFIG_A1(ref Device);
            HAL_Dev_Clear_CONFIG_AA(ref Device);
            HAL_Dev_Set_RAM128ToZero(ref Device);
            HAL_Dev_Set_rConfig_A2(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A3(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A4(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A5(ref Device, 0x00);
            HAL_Dev_Set_rConfig_A6(ref Device, 0x00);
            HAL_Dev_Set_rConfig_AA(ref Device, 0x00);
            HAL_Dev_Set_RAM128ToZero(ref Device);
            HAL_Dev_Set_rConfig_A7(ref Device, 0x00);

            //turn on irbeam
            HAL_Set_PBIEN(ref Device, activate_PBIEN); //pattern burst interrupt enable IBit<5>
            HAL_Set_PBEN(ref Device, true);  //master bit to turn on irbeam IBit<7>

            // Polls PBUSY back to back with no delay and no limit on the number of reads, unlike
            // the 3000-poll loop in HAL_Dev_Abort_PatternBurst.
            do
            {
            }
            while (HAL_Get_PBUSY(ref Device));
            // The pattern-burst interrupt is cleared after PBUSY drops, by a read of IICLEAR.
            HAL_Dev_Clear_PB_Interrupt();//clear pb_int
        }

        #endregion
        #endregion

        #region "CONFIG-A1"
        /// <summary>
        /// Sets or clears bit 4 of the cached CONFIG_A0 (0xEF clears only that bit) and writes the
        /// whole byte back.
        /// </summary>
        public void HAL_Set_SLEW(ref s_draderex_Device Device, bool turnOn)
        {
            if (turnOn)
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x10);
            else
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xEF);
            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }

        /// <summary>
        /// Bit 4 of CONFIG_A0, read live.
        /// </summary>
        public bool HAL_Get_SLEW(ref s_draderex_Device Device)
        {
            byte x = HAL_Dev_Get_rConfig_A0(ref Device);
            x &= 0x10;
            if (x == 0)
                return false;
            else return true;
        }
        #endregion
        #region "CONFIG-A3"
        /// <summary>
        /// Sets or clears bit 3 of the cached CONFIG_A0 (0xF7 clears only that bit) and writes the
        /// whole byte back.
        /// </summary>
        public void HAL_Set_ISQZL(ref s_draderex_Device Device, bool turnOn)
        {
            if (turnOn)
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | 0x08);
            else
                Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xF7);
            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }

        /// <summary>
        /// Bit 3 of CONFIG_A0, read live.
        /// </summary>
        public bool HAL_Get_ISQZL(ref s_draderex_Device Device)
        {
            byte x = HAL_Dev_Get_rConfig_A0(ref Device);
            x &= 0x08;
            if (x == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Bits 0 to 2 of CONFIG_A0, read live.
        /// </summary>
        public byte HAL_Dev_Get_ISQZT(ref s_draderex_Device Device)
        {
            return (byte)(HAL_Dev_Get_rConfig_A0(ref Device) & 0x07);
        }

        //Berechnet logischen Wert anhand des rWerts
        public int HAL_Dev_Get_ISQZT_logicVal(ref s_draderex_Device Device)
        {
            // Code 0 means 0; codes 1 to 7 give 2^(code+1) + 1, so 3 gives 17 and 7 gives 257.
            byte x = HAL_Dev_Get_ISQZT(ref Device);
            x &= 0x07; //ISQLT == 3bit  eg:  000

            if (x == 0) return 0;
            else if (x == 1) return 5;
            else if (x == 2) return 9;
            else if (x == 3) return 17;
            else if (x == 4) return 33;
            else if (x == 5) return 65;
            else if (x == 6) return 129;
            else return 257;
        }

        /// <summary>
        /// Clears bits 0 to 2 of the cached A0 with 0xF8 and ORs in the 3-bit code, keeping the
        /// other bits from the cache; 9 is masked to 1.
        /// </summary>
        public void HAL_Dev_Set_ISQZT(ref s_draderex_Device Device, byte x)
        {
            x &= 0x07;
            Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 & 0xF8);
            Device.CONFIG_A0 = (byte)(Device.CONFIG_A0 | x);
            HAL_Dev_Set_rConfig_A0(ref Device, Device.CONFIG_A0);
        }

        /// <summary>
        /// Rounds up to the next step: 20 becomes code 4 (33), anything above 129 becomes code 7
        /// (257), and negative values fall into code 1.
        /// </summary>
        public void HAL_Dev_Set_ISQZT_logicVal(ref s_draderex_Device Device, int logicVal)
        {
            byte val;
            if (logicVal == 0)
            {
                val = 0;
                logicVal = 0;
            }
            else if (logicVal <= 5) val = 1;
            else if (logicVal <= 9) val = 2;
            else if (logicVal <= 17) val = 3;
            else if (logicVal <= 33) val = 4;
            else if (logicVal <= 65) val = 5;
            else if (logicVal <= 129) val = 6;
            else val = 0x07;

            HAL_Dev_Set_ISQZT(ref Device, val);
        }
        #endregion

        #region "CONFIG-A4"
        /// <summary>
        /// Low six bits of CONFIG_A1, the same value HAL_Dev_Get_RTIME1 returns.
        /// </summary>
        public byte HAL_Dev_Get_CONFIG_A1(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A1(ref Device);
            val &= 0x3F;//nur die letzten 6 bits lesen
            return val;
        }

        /// <summary>
        /// Writes 0 to the whole A1 byte, not only the six bits the getter returns.
        /// </summary>
        public void HAL_Dev_Clear_CONFIG_A1(ref s_draderex_Device Device)
        {
            HAL_Dev_Set_rConfig_A1(ref Device, 0x00);
        }
        #endregion

        #region "CONFIG-A5"
        /// <summary>
        /// ISNL is the whole CONFIG_A2 byte, with no masking.
        /// </summary>
        public byte HAL_Dev_Get_ISNL(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A2(ref Device);
            return val;
        }

        public void HAL_Dev_Set_ISNL(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A2(ref Device, x);
        }
        #endregion

        #region "CONFIG-A6"

        /// <summary>
        /// ISOFF is the whole CONFIG_A3 byte.
        /// </summary>
        public byte HAL_Dev_Get_ISOFF(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A3(ref Device);
            return val;
        }

        public void HAL_Dev_Set_ISOFF(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A3(ref Device, x);
        }
        #endregion

        #region "CONFIG-A7"
        /// <summary>
        /// IPNL is the whole CONFIG_A4 byte.
        /// </summary>
        public byte HAL_Dev_Get_IPNL(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A4(ref Device);
            return val;
        }

        public void HAL_Dev_Set_IPNL(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A4(ref Device, x);
        }
        #endregion

        #region "CONFIG-A8"

        /// <summary>
        /// IPOFF is the whole CONFIG_A5 byte.
        /// </summary>
        public byte HAL_Dev_Get_IPOFF(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A5(ref Device);
            return val;
        }

        public void HAL_Dev_Set_IPOFF(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A5(ref Device, x);
        }
        #endregion

        #region "CONFIG-A9"
        /// <summary>
        /// Low six bits of A6; the full byte is still cached in CONFIG_A6.
        /// </summary>
        public byte HAL_Dev_Get_IBT(ref s_draderex_Device Device)
        {
            byte value = HAL_Dev_Get_rConfig_A6(ref Device);
            value &= 0x3f; //nur letzte 6 Bits lesen
            return value;
        }

        /// <summary>
        /// The cache is reset and then set to the masked value by HAL_Dev_Set_rConfig_A6, so 0x45
        /// writes and caches 0x05.
        /// </summary>
        public void HAL_Dev_Set_IBT(ref s_draderex_Device Device, byte x)
        {
            x &= 0x3f; //nur letzte 6 Bits schreiben
            Device.CONFIG_A6 = 0;
            HAL_Dev_Set_rConfig_A6(ref Device, x);
        }


        /// <summary>
        /// Writes the 6-bit IBT, then keeps SLEW (A0 bit 4, value 16) on only for codes 0 and 1: 2
        /// or more clears it, below 2 sets it. A0 is written only when the cached bit differs, and
        /// the check reads the cache, so refresh A0 first.
        /// </summary>
        public void HAL_Dev_Set_IBTandSLEW(ref s_draderex_Device Device, byte rIBT)
        {
            rIBT &= 0x3f; //nur letzte 6 Bits schreiben
            Device.CONFIG_A6 = 0;
            HAL_Dev_Set_rConfig_A6(ref Device, rIBT);

            if (rIBT >= 2)
            {
                byte slew = (byte)(Device.CONFIG_A0 & 16);

                if (slew > 0)
                    HAL_Set_SLEW(ref Device, false);
            }
            if (rIBT < 2)
            {
                byte slew = (byte)(Device.CONFIG_A0 & 16);
                if (slew == 0)
                    HAL_Set_SLEW(ref Device, true);
            }
        }
        #endregion

        #region "CONFIG_A10"
        /// <summary>
        /// ISLEN is the whole CONFIG_A7 byte.
        /// </summary>
        public byte HAL_Dev_Get_ISLEN(ref s_draderex_Device Device)
        {
            byte x = HAL_Dev_Get_rConfig_A7(ref Device);

            return x;
        }

        public void HAL_Dev_Set_ISLEN(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A7(ref Device, x);
        }

        /// <summary>
        /// Writes 0 to the whole AA byte.
        /// </summary>
        public void HAL_Dev_Clear_CONFIG_AA(ref s_draderex_Device Device)
        {
            HAL_Dev_Set_rConfig_AA(ref Device, 0x00);
        }
        #endregion

        #region "CONFG A1"
        /// <summary>
        /// Same low six bits of CONFIG_A1 as HAL_Dev_Get_CONFIG_A1.
        /// </summary>
        public byte HAL_Dev_Get_RTIME1(ref s_draderex_Device Device)
        {
            byte val = HAL_Dev_Get_rConfig_A1(ref Device);
            val &= 0x3F;//nur die letzten 6 bits lesen
            return val;
        }

        /// <summary>
        /// Masks to six bits, so 0x7F writes 0x3F.
        /// </summary>
        public void HAL_Dev_Set_RTIME1(ref s_draderex_Device Device, byte x)
        {
            x &= 0x3F;//nur die letzten 6 bits schreiben
            Device.CONFIG_A1 = x;
            HAL_Dev_Set_rConfig_A1(ref Device, x);
        }
        #endregion

        #region "CONFIG A9"

        /// <summary>
        /// R2LEN is the whole CONFIG_A9 byte.
        /// </summary>
        public byte HAL_Dev_Get_R2LEN(ref s_draderex_Device Device)
        {
            byte value = HAL_Dev_Get_rConfig_A9(ref Device);
            return value;
        }

        public void HAL_Dev_Set_R2LEN(ref s_draderex_Device Device, byte x)
        {
            HAL_Dev_Set_rConfig_A9(ref Device, x);
        }
        #endregion
    }
}
