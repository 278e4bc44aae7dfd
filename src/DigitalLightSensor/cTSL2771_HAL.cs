/*
 * Maps the light and proximity sensor's register set onto typed get and set calls, built on the
 * byte and word read and write helpers inherited from cMB2_API_I2C. Most getters read the chip and
 * also refresh the matching field of the caller's s_draderex_Device, passed by ref; setters write
 * the chip and update that field, so the struct serves as a shadow copy of the registers. Fields
 * that share a register (PERS, CONFIG, CONTROL) go through a masked write, and each call passes a
 * mask covering only its own bits. The register contents can also be exported as an XML dump and
 * replayed to the bus from such a dump.
 */
using lanvoVel.APIStructures;
using System;
using System.CodeDom.Compiler;

namespace DigitalLightSensor
{
    /// <summary>
    /// Callers own the s_draderex_Device struct and pass it by ref, so cached values land in the
    /// caller's copy; this object keeps no per-device state beyond the register map.
    /// </summary>
    public class cTSL2771_HAL : cMB2_API_I2C
    {
        /// <summary>
        /// Register offsets. Two-byte quantities (thresholds and channel data) take a low byte at
        /// the listed address and a high byte at the next one, as the threshold setters and the
        /// block read in HAL_Dev_Get_StDATA show.
        /// </summary>
        static byte rENABLE = 0x00;
        static byte rATIME = 0x01;
        static byte rPTIME = 0x02;
        static byte rWTIME = 0x03;
        static byte rAILTL = 0x04;
        static byte rAILTH = 0x05;
        static byte rAIHTL = 0x06;
        static byte rAIHTH = 0x07;
        static byte rPILTL = 0x08;
        static byte rPILTH = 0x09;
        static byte rPIHTL = 0x0A;
        static byte rPIHTH = 0x0B;
        static byte rPERS = 0x0C;
        static byte rCONFIG = 0x0D;
        static byte rPPULSE = 0x0E;
        static byte rCONTROL = 0x0F;
        static byte rREV = 0x11;
        static byte rID = 0x12;
        static byte rSTATUS = 0x13;
        /// <summary>
        /// C0DATA and C1DATA sit two apart because each channel count is a low/high byte pair;
        /// PDATA follows the same layout.
        /// </summary>
        static byte rC0DATA = 0x14;
        static byte rC1DATA = 0x16;
        static byte rPDATA = 0x18;
        static byte rPOFFSET = 0x1E; 

        #region External to device 
        /// <summary>
        /// Sends one raw byte with no register address or data, unlike the register helpers; the
        /// three clear calls differ only in that byte.
        /// </summary>
        public void HAL_Dev_Clear_Prox_Interrupt() {
            HAL_I2C_WriteRawByte(0xE5);
        }
        public void HAL_Dev_Clear_ALS_Interrupt() {
            HAL_I2C_WriteRawByte(0xE6);
        }
        public void HAL_Dev_Clear_Both_Interrupt() {
            HAL_I2C_WriteRawByte(0xE7);
        }
        #endregion

        #region General
        /// <summary>
        /// ENABLE is read and written as a whole byte; no individual bits are decoded here.
        /// </summary>
        public byte HAL_Dev_Get_Enable(ref s_draderex_Device Device)
        {
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            return Device.Enable;
        }
        public void HAL_Dev_Set_Enable(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            Device.Enable = x;
        }
        /// <summary>
        /// Times are held in the register as a count down from 256, so the usable count is 256
        /// minus the register: 0xFF gives 1, 0xC0 gives 64, 0x00 gives 256.
        /// </summary>
        public uint HAL_Dev_Get_ALS_xTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_Dev_Get_ALS_rTime(ref Device);
            return (256 - rTime);
        }
        public void HAL_Dev_Set_ALS_xTime(ref s_draderex_Device Device, uint time)
        {
            // Inverse of the getter: time 64 writes 192 (0xC0). The input is not range-checked;
            // time 256 and time 0 both become register 0 after the byte cast, and the cached value
            // then reads 256.
            HAL_Dev_Set_ALS_rTime(ref Device, (byte)(256 - time));
        }
        /// <summary>
        /// Same 256-minus mapping as the ALS pair, applied to PTIME; the wait pair below applies it
        /// to WTIME.
        /// </summary>
        public uint HAL_Dev_Get_Prox_xTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_Dev_Get_Prox_rTime(ref Device);
            return (256 - rTime);
        }
        public void HAL_Dev_Set_Prox_xTime(ref s_draderex_Device Device, uint time)
        {
            HAL_Dev_Set_Prox_rTime(ref Device, (byte)(256 - time));
        }
        public uint HAL_Dev_Get_Wait_xTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_Dev_Get_Wait_rTime(ref Device);
            return (256 - rTime);
        }
        public void HAL_Dev_Set_Wait_xTime(ref s_draderex_Device Device, uint time)
        {
            HAL_Dev_Set_Wait_rTime(ref Device, (byte)(256 - time));
        }
        /* Regs */
        public byte HAL_Dev_Get_ALS_rTime(ref s_draderex_Device Device)
        {
            // The counted form is cached, so Device.ALS_xTime is refreshed even when only the raw
            // register is asked for.
            byte rTime = HAL_I2C_ReadRegByte(rATIME);
            Device.ALS_xTime = (uint)(256 - rTime);
            return rTime;
        }
        public void HAL_Dev_Set_ALS_rTime(ref s_draderex_Device Device, uint rTime)
        {
            // Keeps Device.ALS_xTime in the same counted form the xTime getters return, so the
            // field is current after either the raw or the counted setter.
            Device.ALS_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rATIME, (byte)(rTime));
        }
        public uint HAL_Dev_Get_Prox_rTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_I2C_ReadRegByte(rPTIME);
            Device.Prox_xTime = 256 - rTime;
            return rTime;
        }
        public void HAL_Dev_Set_Prox_rTime(ref s_draderex_Device Device, uint rTime)
        {
            Device.Prox_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rPTIME, (byte)rTime);
        }
        public uint HAL_Dev_Get_Wait_rTime(ref s_draderex_Device Device)
        {
            uint rTime = HAL_I2C_ReadRegByte(rWTIME);
            Device.Wait_xTime = (uint)(256 - rTime);
            return rTime;
        }
        public void HAL_Dev_Set_Wait_rTime(ref s_draderex_Device Device, uint rTime)
        {
            Device.Wait_xTime = (uint)(256 - rTime);
            HAL_I2C_WriteRegByte(rWTIME, (byte)rTime);
        }
        #endregion

        #region ALS Thresholds
        public uint HAL_Dev_Get_ALS_Threshold_Lo(ref s_draderex_Device Device)
        {
            // Reads a word starting at the low-byte address and caches the combined threshold.
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
            return Device.AILT;
        }
        public uint HAL_Dev_Get_ALS_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
            return Device.AIHT;
        }
        /// <summary>
        /// The cache is updated before any write goes out. Four single-byte writes follow, low byte
        /// before high byte for each threshold: lo 0x1234 writes 0x34 to AILTL, then 0x12 to AILTH.
        /// </summary>
        public void HAL_Dev_Set_ALS_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;

            HAL_I2C_WriteRegByte(rAILTL, (byte)(lo & 0x00FF));
            HAL_I2C_WriteRegByte(rAILTH, (byte)((lo >> 8) & 0x00FF));
            HAL_I2C_WriteRegByte(rAIHTL, (byte)(hi & 0x00FF));
            HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0x00FF));
        }
        /// <summary>
        /// The single-byte setters rebuild the cached word by keeping the other half: with AILT
        /// cached as 0x1234, writing 0xAB here gives 0x12AB. The kept half is only as current as
        /// the last read or write of it.
        /// </summary>
        public void HAL_Dev_Set_AILTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTL, x);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | (x));
        }
        public void HAL_Dev_Set_AILTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTH, x);
            Device.AILT = (ushort)((Device.AILT & 0x00FF) | (x << 8));
        }
        public void HAL_Dev_Set_AIHTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTL, x);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | (x));
        }
        public void HAL_Dev_Set_AIHTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTH, x);
            Device.AIHT = (ushort)((Device.AIHT & 0x00FF) | (x << 8));
        }
        public byte HAL_Dev_Get_AILTL(ref s_draderex_Device Device)
        {
            // The getter counterparts read one byte and splice it into the cached word the same
            // way the setters do, returning only that byte.
            byte x = HAL_I2C_ReadRegByte(rAILTL);
            Device.AILT = (ushort)((Device.AILT & 0xFF00) | (x));
            return x;
        }
        public byte HAL_Dev_Get_AILTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAILTH);
            Device.AILT = (ushort)((Device.AILT & 0x00FF) | (x << 8));
            return x;
        }
        public byte HAL_Dev_Get_AIHTL(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTL);
            Device.AIHT = (ushort)((Device.AIHT & 0xFF00) | (x));
            return x;
        }
        public byte HAL_Dev_Get_AIHTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTH);
            Device.AIHT = (ushort)((Device.AIHT & 0x00FF) | (x << 8));
            return x;
        }
        #endregion

        #region Prox Thresholds
        /// <summary>
        /// Same word layout and caching rules as the ALS thresholds, applied to the PILT and PIHT
        /// registers.
        /// </summary>
        public uint HAL_Dev_Get_Prox_Threshold_Lo(ref s_draderex_Device Device)
        {
            Device.PILT = HAL_I2C_ReadRegWord(rPILTL);
            return Device.PILT;
        }
        public uint HAL_Dev_Get_Prox_Threshold_Hi(ref s_draderex_Device Device)
        {
            Device.PIHT = HAL_I2C_ReadRegWord(rPIHTL);
            return Device.PIHT;
        }
        public void HAL_Dev_Set_Prox_Threshold(ref s_draderex_Device Device, ushort hi, ushort lo)
        {
            Device.PIHT = hi;
            Device.PILT = lo;

            HAL_I2C_WriteRegByte(rPILTL, (byte)(lo & 0x00FF));
            HAL_I2C_WriteRegByte(rPILTH, (byte)((lo >> 8) & 0x00FF));
            HAL_I2C_WriteRegByte(rPIHTL, (byte)(hi & 0x00FF));
            HAL_I2C_WriteRegByte(rPIHTH, (byte)((hi >> 8) & 0x00FF));
        }
        public void HAL_Dev_Set_PILTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPILTL, x);
            Device.PILT = (ushort)((Device.PILT & 0xFF00) | (x));
        }
        public void HAL_Dev_Set_PILTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPILTH, x);
            Device.PILT = (ushort)((Device.PILT & 0x00FF) | (x << 8));
        }
        public void HAL_Dev_Set_PIHTL(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPIHTL, x);
            Device.PIHT = (ushort)((Device.PIHT & 0xFF00) | (x));
        }
        public void HAL_Dev_Set_PIHTH(ref s_draderex_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPIHTH, x);
            Device.PIHT = (ushort)((Device.PIHT & 0x00FF) | (x << 8));
        }
        public byte HAL_Dev_Get_PILTL(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPILTL);
            Device.PILT = (ushort)((Device.PILT & 0xFF00) | (x));
            return x;
        }
        public byte HAL_Dev_Get_PILTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPILTH);
            Device.PILT = (ushort)((Device.PILT & 0x00FF) | (x << 8));
            return x;
        }
        public byte HAL_Dev_Get_PIHTL(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPIHTL);
            Device.PIHT = (ushort)((Device.PIHT & 0xFF00) | (x));
            return x;
        }
        public byte HAL_Dev_Get_PIHTH(ref s_draderex_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPIHTH);
            Device.PIHT = (ushort)((Device.PIHT & 0x00FF) | (x << 8));
            return x;
        }
        #endregion

        #region Pers
        public byte HAL_Dev_Get_PPers(ref s_draderex_Device Device)
        {
            // PERS holds two four-bit fields, bits 7:4 for proximity and bits 3:0 for ALS; a
            // register value of 0x52 gives PPers 5 and APers 2.
            Device.PPers = (byte)((HAL_I2C_ReadRegByte(rPERS) >> 4) & 0x0F);
            return Device.PPers;
        }
        public void HAL_Dev_Set_PPers(ref s_draderex_Device Device, byte pers)
        {
            // The unshifted argument is cached. The shift truncates to a byte, so bits above the
            // low nibble are dropped from what is written: pers 0x12 writes 0x20.
            Device.PPers = pers;
            pers <<= 4;
            HAL_I2C_WriteRegByte_Mask(rPERS, 0xF0, pers);
        }
        public byte HAL_Dev_Get_APers(ref s_draderex_Device Device)
        {
            Device.APers = (byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0F);
            return Device.APers;
        }
        public void HAL_Dev_Set_APers(ref s_draderex_Device Device, byte pers)
        {
            Device.APers = pers;
            // Passed unshifted under the low-nibble mask 0x0F.
            HAL_I2C_WriteRegByte_Mask(rPERS, 0x0F, pers);
        }
        #endregion

        #region Config
        public byte HAL_Dev_Get_Wait_Long(ref s_draderex_Device Device)
        {
            // Stores only bit 1 into Device.Config, the same field HAL_Dev_Get_Config fills with
            // the whole register, so Device.Config holds whichever of the two was read last.
            Device.Config = (byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x02) >> 1);
            return Device.Config;
        }
        public void HAL_Dev_Set_Wait_Long(ref s_draderex_Device Device, byte wlong)
        {
            // Any nonzero argument sets the bit, and the raw argument, not 0 or 1, is what gets
            // cached.
            if (wlong == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x02, 0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x02, 0x02);
            Device.Config = wlong;
        }
        public byte HAL_Dev_Get_Prox_Drive_Lowered(ref s_draderex_Device Device)
        {
            // Bit 0 of CONFIG, returned as 0 or 1.
            Device.Prox_Drive_Lowered = (byte)(HAL_I2C_ReadRegByte(rCONFIG) & 0x01);
            return Device.Prox_Drive_Lowered;
        }
        public void HAL_Dev_Set_Prox_Drive_Lowered(ref s_draderex_Device Device, byte low)
        {
            if (low == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x01, 0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x01, 0x01);
            Device.Prox_Drive_Lowered = low;
        }
        public byte HAL_Dev_Get_ALS_Gain_Lowered(ref s_draderex_Device Device)
        {
            // Bit 2 of CONFIG, shifted down to 0 or 1.
            Device.ALS_Gain_Lowered = (byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x04) >> 2);
            return Device.ALS_Gain_Lowered;
        }
        public void HAL_Dev_Set_ALS_Gain_Lowered(ref s_draderex_Device Device, byte low)
        {
            if (low == 0)
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x04, 0);
            else
                HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x04, 0x04);
            Device.ALS_Gain_Lowered = low;
        }
        #endregion

        #region Control
        /// <summary>
        /// Refreshes Device.ALS_xGain from CONTROL bits 1:0 and returns that gain.
        /// </summary>
        public byte HAL_Dev_Get_ALS_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_ALS_rGain(ref Device);
            return Device.ALS_xGain;
        }
        public byte HAL_Dev_Set_ALS_xGain(ref s_draderex_Device Device, byte gain)
        {
            // Picks the CONTROL gain field from a requested gain: below 4 selects field 0 (1x), 4
            // to 11 field 1 (8x), 12 to 63 field 2 (16x), and 64 and up field 3 (120x). A request
            // of 10 gives field 1.
            byte rgain = 0;
            if (gain < 4) rgain = 0;
            else if (gain < 12) rgain = 1;
            else if (gain < 64) rgain = 2;
            else rgain = 3;

            HAL_Dev_Set_ALS_rGain(ref Device, rgain);
            // Returns the gain cached by HAL_Dev_Set_ALS_rGain, so it reports the step applied
            // rather than the request; a request of 10 returns 8.
            return Device.ALS_xGain;
        }
        public byte HAL_Dev_Get_ALS_rGain(ref s_draderex_Device Device)
        {
            // CONTROL bits 1:0 select the ALS gain. The leading zeros in 001, 008 and 016 change
            // nothing, since C# has no octal literals.
            byte x = (byte)(HAL_I2C_ReadRegByte(rCONTROL) & 0x03);
            if (x == 0) Device.ALS_xGain = 001;
            if (x == 1) Device.ALS_xGain = 008;
            if (x == 2) Device.ALS_xGain = 016;
            if (x == 3) Device.ALS_xGain = 120;
            return x;
        }
        public void HAL_Dev_Set_ALS_rGain(ref s_draderex_Device Device, byte rgain)
        {
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x03, rgain);
            // Only field values 0 to 3 update the cache; any other value still reaches the masked
            // write but leaves ALS_xGain unchanged.
            if (rgain == 0x00) Device.ALS_xGain = 001;
            if (rgain == 0x01) Device.ALS_xGain = 008;
            if (rgain == 0x02) Device.ALS_xGain = 016;
            if (rgain == 0x03) Device.ALS_xGain = 120;
        }
        public byte HAL_Dev_Set_Prox_xGain(ref s_draderex_Device Device, byte xgain)
        {
            byte xg = 0;
            byte rg = 0;

            // The bands map to CONTROL bits 3:2: a request of 5 selects field 2, which is written
            // as 0x08 under mask 0x0C and returns 4.
            if (xgain < 2) { rg = 0; xg = 1; }
            else if (xgain < 4) { rg = 1; xg = 2; }
            else if (xgain < 8) { rg = 2; xg = 4; }
            else { rg = 3; xg = 8; }

            rg <<= 2;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x0C, rg);
            Device.Prox_xGain = xg;
            return xg;
        }
        public byte HAL_Dev_Get_Prox_xGain(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_rGain(ref Device);
            return Device.Prox_xGain; 
        }
        public byte HAL_Dev_Get_Prox_rGain(ref s_draderex_Device Device)
        {
            // Starts at 8, so field 3 needs no branch of its own.
            byte xg = 8;
            byte rg = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 2) & 0x03);
            if (rg == 0) xg = 1;
            if (rg == 1) xg = 2;
            if (rg == 2) xg = 4;
            Device.Prox_xGain = xg;
            return rg;
        }
        public void HAL_Dev_Set_Prox_rGain(ref s_draderex_Device Device, byte rgain)
        {
            // Any field above 2 caches gain 8.
            byte xg = 8;
            if (rgain == 0x00) xg = 1;
            if (rgain == 0x01) xg = 2;
            if (rgain == 0x02) xg = 4;
            rgain <<= 2;

            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x0C, rgain);
            Device.Prox_xGain = xg;
        }

        public byte HAL_Dev_Get_Prox_Pulse(ref s_draderex_Device Device)
        {
            // PPULSE is read and written as a whole byte.
            Device.Prox_Pulse = HAL_I2C_ReadRegByte(rPPULSE);
            return Device.Prox_Pulse;
        }
        public void HAL_Dev_Set_Prox_Pulse(ref s_draderex_Device Device, byte pulse)
        {
            HAL_I2C_WriteRegByte(rPPULSE, pulse);
            Device.Prox_Pulse = pulse;
        }
        public byte HAL_Dev_Get_Prox_Offset(ref s_draderex_Device Device)
        {
            // POFFSET is cached as the raw register byte, with no sign or scale applied.
            Device.Prox_rOffset = HAL_I2C_ReadRegByte(rPOFFSET);
            return Device.Prox_rOffset;
        }
        public void HAL_Dev_Set_Prox_Offset(ref s_draderex_Device Device, byte offset)
        {
            HAL_I2C_WriteRegByte(rPOFFSET, offset);
            Device.Prox_rOffset = offset;
        }
        public byte HAL_Dev_Get_Prox_rDiode(ref s_draderex_Device Device)
        {
            // CONTROL bits 5:4, shifted down to 0 to 3.
            byte diode = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4) & 0x03);
            Device.Prox_rDiode = diode;
            return diode;
        }
        public void HAL_Dev_Set_Prox_rDiode(ref s_draderex_Device Device, byte diode)
        {
            Device.Prox_rDiode = diode;
            // The unshifted value is cached; the shifted value goes into bits 5:4 under mask 0x30.
            diode <<= 4;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x30, diode);
        }

        public byte HAL_Dev_Get_Prox_Drive_mA(ref s_draderex_Device Device)
        {
            HAL_Dev_Get_Prox_rDrive(ref Device);
            return Device.Prox_Drive_mA;
        }
        public byte HAL_Dev_Set_Prox_Drive_mA(ref s_draderex_Device Device, byte power)
        {
            byte rpower = 0;
            byte mA = 0;

            Device.Prox_Drive_mA = power;
            // The bands pick the field for CONTROL bits 7:6, where a lower field means more
            // current. A request of 30 selects field 2, written as 0x80, and returns 25.
            if (power < 25) { rpower = 3; mA = 012; }
            else if (power < 50) { rpower = 2; mA = 025; }
            else if (power < 100) { rpower = 1; mA = 050; }
            else { rpower = 0; mA = 100; }

            rpower <<= 6;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, rpower);
            return mA;
        }
        public byte HAL_Dev_Set_Prox_rDrive(ref s_draderex_Device Device, byte rpower)
        {
            byte mA;

            byte drive = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, drive);

            // Fields other than 0 to 2 report 12 mA.
            if (rpower == 0) mA = 100;
            else if (rpower == 1) mA = 050;
            else if (rpower == 2) mA = 025;
            else mA = 012;

            Device.Prox_Drive_mA = mA;
            return mA;
        }
        public byte HAL_Dev_Get_Prox_rDrive(ref s_draderex_Device Device)
        {
            byte mA;
            // Shifting the byte right by 6 leaves only bits 7:6, so no mask is needed and rpower
            // is always 0 to 3.
            byte rpower = (byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);
            if (rpower == 0) mA = 100;
            else if (rpower == 1) mA = 050;
            else if (rpower == 2) mA = 025;
            else mA = 012;

            Device.Prox_Drive_mA = mA;
            return rpower;
        }
        #endregion

        #region Data Regs
        public byte HAL_Dev_Get_Revision(ref s_draderex_Device Device)
        {
            // Only the low nibble of REV is kept.
            Device.Rev = (byte)(HAL_I2C_ReadRegByte(rREV) & 0x0F);
            return Device.Rev;
        }
        public byte HAL_Dev_Get_ID(ref s_draderex_Device Device)
        {
            Device.ID = HAL_I2C_ReadRegByte(rID);
            return Device.ID;
        }
        public byte HAL_Dev_Get_Config(ref s_draderex_Device Device)
        {
            Device.Config = HAL_I2C_ReadRegByte(rCONFIG);
            return Device.Config;
        }
        public byte HAL_Dev_Get_Status(ref s_draderex_Device Device)
        {
            Device.Status  = HAL_I2C_ReadRegByte(rSTATUS);
            return Device.Status;
        }
        /// <summary>
        /// The Get_Last_ status helpers do not touch the bus. They test the Status byte cached by
        /// HAL_Dev_Get_Status or HAL_Dev_Get_StDATA and return the bit in place, so PST1 yields 0
        /// or 0x04; callers should compare against zero.
        /// </summary>
        public byte HAL_Dev_Get_Last_AValid(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x01);
        }
        public byte HAL_Dev_Get_Last_PST1(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x04);
        }
        public byte HAL_Dev_Get_Last_PST2(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x08);
        }
        public byte HAL_Dev_Get_Last_AINT(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x10);
        }
        public byte HAL_Dev_Get_Last_PINT(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x20);
        }
        public byte HAL_Dev_Get_Last_SAI(ref s_draderex_Device Device)
        {
            return (byte)(Device.Status & 0x40);
        }
        public ushort HAL_Dev_Get_C0DATA(ref s_draderex_Device Device)
        {
            // Word read at the channel's low-byte address.
            Device.C0DATA = HAL_I2C_ReadRegWord(rC0DATA);
            return Device.C0DATA;
        }
        public ushort HAL_Dev_Get_C1DATA(ref s_draderex_Device Device)
        {
            Device.C1DATA = HAL_I2C_ReadRegWord(rC1DATA);
            return Device.C1DATA;
        }
        public ushort HAL_Dev_Get_PDATA(ref s_draderex_Device Device)
        {
            Device.Prox = HAL_I2C_ReadRegWord(rPDATA);
            return Device.Prox;
        }
        public void HAL_Dev_Get_StDATA(ref s_draderex_Device Device)
        {
            // A single seven-byte read from STATUS covers STATUS, both channel pairs and the
            // proximity pair in address order, in place of four separate reads. Each pair is low
            // byte first, so buf[1]=0x34 and buf[2]=0x12 give C0DATA 0x1234.
            byte[] buf = new byte[65];
            HAL_I2C_ReadRegBytes(rSTATUS, 7, buf);
            Device.Status = buf[0];
            Device.C0DATA = (ushort)(buf[1] + (256 * buf[2]));
            Device.C1DATA = (ushort)(buf[3] + (256 * buf[4]));
            Device.Prox   = (ushort)(buf[5] + (256 * buf[6]));
        }
        #endregion

        /// <summary>
        /// Reads the register live from the chip, not from the cache, and builds one register
        /// element. The addr attribute is the offset ORed with Command_MaskReg; the text holds the
        /// value with an 0x prefix, the form LoadRegsFromDump parses back.
        /// </summary>
        private System.Xml.Linq.XElement GetReg(string regname, int regaddr)
        {
            int value = HAL_I2C_ReadRegByte((byte)regaddr);
            // ToString("X2") pads to two hex digits, so 5 prints as 0x05.
            return new System.Xml.Linq.XElement("register", new object[]
            {   new System.Xml.Linq.XAttribute("name", regname),
                new System.Xml.Linq.XAttribute("addr", "0x"+((int)regaddr|Command_MaskReg).ToString("X2")), 
                new System.Xml.Linq.XAttribute("abits", 8),
                new System.Xml.Linq.XAttribute("dbits", 8),
                "0x"+value.ToString("X2") });
        }

        /// <summary>
        /// Builds the dump in a fixed order. ALS registers are skipped unless Dev_ALS is set and
        /// proximity registers unless Dev_Prox is set, while WTIME, PERS, CONFIG, CONTROL and
        /// ENABLE are always read. POFFSET is added only when one of four device flags is set.
        /// </summary>
        public System.Xml.Linq.XElement GetRegDump(
            ref s_draderex_ALS_Prox_Chip Chip, string DevName)
        {
            System.Xml.Linq.XElement node = new System.Xml.Linq.XElement("register_dump",
                new System.Xml.Linq.XAttribute("device", DevName));
            if (Chip.mAPP_Setup.Dev_ALS)                      node.Add(GetReg("ATIME", rATIME));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PTIME", rPTIME));
                                                              node.Add(GetReg("WTIME", rWTIME));
            if (Chip.mAPP_Setup.Dev_ALS)                      node.Add(GetReg("AILTL", rAILTL));
            if (Chip.mAPP_Setup.Dev_ALS)                      node.Add(GetReg("AILTH", rAILTH));
            if (Chip.mAPP_Setup.Dev_ALS)                      node.Add(GetReg("AIHTL", rAIHTL));
            if (Chip.mAPP_Setup.Dev_ALS)                      node.Add(GetReg("AIHTH", rAIHTH));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PILTL", rPILTL));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PILTH", rPILTH));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PIHTL", rPIHTL));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PIHTH", rPIHTH));
                                                              node.Add(GetReg("PERS",  rPERS));
                                                              node.Add(GetReg("CONFIG",rCONFIG));
            if (Chip.mAPP_Setup.Dev_Prox)                     node.Add(GetReg("PPULSE",rPPULSE));
                                                              node.Add(GetReg("CONTROL",rCONTROL));
            if (Chip.mAPP_Setup.Dev_TMD2672 | 
                Chip.mAPP_Setup.Dev_TMD2772 |
                Chip.mAPP_Setup.Dev_TSL2672 | 
                Chip.mAPP_Setup.Dev_TSL2772)                  node.Add(GetReg("POFFSET",rPOFFSET));
                                                              // ENABLE comes last. LoadRegsFromDump replays
                                                              // elements in document order, so a dump written here
                                                              // reloads ENABLE after every other register.
                                                              node.Add(GetReg("ENABLE",rENABLE));
            return node;
        }

        /// <summary>
        /// Uses only the addr, abits and dbits attributes and the text of each child element; the
        /// name attribute is not read. A missing attribute throws NullReferenceException and bad
        /// hex throws FormatException, stopping partway after the earlier writes have already gone
        /// out.
        /// </summary>
        public void LoadRegsFromDump(ref s_draderex_ALS_Prox_Chip Chip, System.Xml.Linq.XElement xml)
        {
            foreach (System.Xml.Linq.XElement el in xml.Elements())
            {
                // Fields
                String sRead = el.Attribute("addr").Value.ToString().Replace("0x", "");
                // The stored addr, including any bits GetReg ORed in, is sent as it stands.
                int iRegister = int.Parse(sRead, System.Globalization.NumberStyles.HexNumber);
                int iRegBits = int.Parse(el.Attribute("abits").Value.ToString());
                int iDatBits = int.Parse(el.Attribute("dbits").Value.ToString());
                string sValue = el.Value.ToString().Replace("0x", "");
                int value = int.Parse(sValue, System.Globalization.NumberStyles.HexNumber);

                // The buffer holds the register byte or bytes, then the data. An element from
                // GetReg with addr 0x81 and value 0x3F yields {0x81, 0x3F} with length 2. When
                // abits and dbits exceed 8, the address high byte comes first but the data goes
                // low byte first, up to four bytes.
                byte[] buf = new byte[4];
                byte length = 0;
                if (iRegBits > 8)
                {
                    buf[length++] = (byte)(iRegister >> 8);
                }
                buf[length++] = (byte)(iRegister & 0xFF);

                // Set the data itself
                buf[length++] = (byte)(value & 0xFF);
                if (iDatBits > 8)
                {
                    buf[length++] = (byte)(value >> 8);
                }

                // Write out the data and get some response data. We dont care 
                MB2_API.WriteReadI2C_HID(length, 0x00, buf, false);
            }
        }
    }
}
