/*
 * Drives a color, proximity, gesture and IR-beam sensor over I2C by reading and writing its byte
 * registers, and mirrors each register or decoded field in an s_draderex_Gesture_Device struct
 * passed by reference. Getters read the chip and refresh that mirror; setters write the chip and
 * update it. The private Write_*_Mask helpers rebuild a byte from the cached copy, so that copy
 * must match the chip before a field setter runs. Conversion methods map register codes to and
 * from times, gains, drive currents and offsets. Bus access goes through the lock-wrapped
 * HAL_I2C_* methods near the end, and a BackgroundWorker drains gesture data and passes it to a
 * caller's handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;

using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
	/// <summary>
	/// The base-class bus methods are hidden with lock-wrapped versions declared with new at the
	/// end, so calls made from inside this class are serialized on one static lock; code holding a
	/// cMB2_API_I2C reference calls the unlocked base versions instead.
	/// </summary>
	public class cTMG3992_HAL :cMB2_API_I2C
	{
		/// <summary>
        /// //////////
		/// //////////
		/// Light Digital (Clear, Red, Green, Blue) Configuration and Data Register
		/// //////////
		/// //////////
		/// </summary>

		private static byte	rENABLE	=	0x80; //Enable register
		private static byte	rATIME	=	0x81; //ALS ADC Time Register [not including wait time]
		private static byte	rWTIME	=	0x83; //WIndow Wait Time Register
        /// <summary>
        /// Each color threshold is a 16-bit value split into a low and a high byte at consecutive
        /// addresses. HAL_Dev_Set_Color_Threshold writes the four bytes one by one, while the
        /// getters read each pair as one word starting at the low address.
        /// </summary>
        private static byte rAILTL = 0x84;
        private static byte rAILTH = 0x85;
        private static byte rAIHTL = 0x86;
        private static byte rAIHTH = 0x87;
		/// <summary>
		/// Proximity thresholds are single bytes; the setters below keep only the low byte of any
		/// wider argument.
		/// </summary>
		private static byte	rPITLO	=	0x89;
		private static byte	rPITHI	=	0x8B;
		/// <summary>
		/// PERS holds two nibbles: proximity persistence in bits 7-4 and color persistence in bits
		/// 3-0. HAL_Dev_Set_PPers and HAL_Dev_Set_APers each set one nibble and leave the other
		/// alone.
		/// </summary>
		private static byte	rPERS	=	0x8C;
		private static byte	rCONFIG1	=	0x8D;
		private static byte	rPPULSE	=	0x8E;
        /// <summary>
        /// CONTROL packs three fields: the LED drive code in bits 7-6, the proximity gain code in
        /// bits 3-2 and the color gain code in bits 1-0. Each setter writes only its own bits
        /// through the base masked write.
        /// </summary>
        private static byte rCONTROL    =0x8F; //ALS & Proximity Control Register without boost
        /// <summary>
        /// CONFIG2 carries PSIEN in bit 7, CPSIEN in bit 6 and the LED boost code in bits 5-4.
        /// </summary>
        private static byte rCONFIG2 = 0x90;

		/// <summary>
		/// //////////
		/// //////////
		/// General 
		/// //////////
		/// //////////
		/// </summary>
        private static byte rREV	= 0x91;
        private static byte rID	= 0x92; //DEVID
        /// <summary>
        /// The HAL_Dev_Get_Last_* methods decode STATUS bit by bit, bit 7 down to bit 0, from the
        /// cached Device.Status.
        /// </summary>
        private static byte rSTATUS	= 0x93;
		/// <summary>
		/// ////////////////////////////////
		/// ////////////////////////////////
		/// Data Registers
		/// ////////////////////////////////
		/// ////////////////////////////////
		/// </summary>
        private static byte rCDATAL = 0x94;
        /// <summary>
        /// Each color channel is two bytes, low byte first, at CDATAL, RDATAL, GDATAL and BDATAL.
        /// The block 0x94-0x9B plus PDATA at 0x9C can therefore be fetched in one burst, which
        /// HAL_get_RGBCP and the 8- and 10-byte readers do.
        /// </summary>
        private static byte rRDATAL = 0x96;
        private static byte rGDATAL = 0x98;
        private static byte rBDATAL = 0x9A;
        private static byte rPDATA = 0x9C; //proximity channel, higher values indicate more proximity. 
        /// <summary>
        /// Both proximity offsets use sign-magnitude, with bit 7 as the sign and bits 6-0 as the
        /// size; the Signed_POffset methods convert them.
        /// </summary>
        private static byte rPOffsetNE = 0x9D;
        private static byte rPOffsetSW = 0x9E;
        private static byte rCONFIG3 = 0x9F;
		/// <summary>
		/// /////////////////////////
		/// /////////////////////////
		/// IR Beam Modes
		/// /////////////////////////
		/// /////////////////////////
		/// </summary>
        private static byte rICONFG = 0xA0; //ICONGF 
        /// <summary>
        /// rICONFG, rRCONFIG1 and rGPENTH all name address 0xA0, and the groups below share 0xA1 to
        /// 0xA9 in the same way. Device caches each name in its own field, so a write through one
        /// name leaves the other names' cached copies unchanged.
        /// </summary>
        private static byte rRCONFIG1 = 0xA0; //Used for IR Remote
        private static byte rGPENTH = 0xA0; //GPENTH
        private static byte rRCAR = 0xA1;
        private static byte rGEXTH = 0xA1; //GEXTH
        private static byte rISNL = 0xA2;
        private static byte rRNSPL = 0xA2; //Used for IR Remote
        private static byte rGCNFG1 = 0xA2; //GCNFG1
        private static byte rISOFF = 0xA3;
        private static byte rRDLY2T = 0xA3; //Used for IR Remote
        private static byte rGCNFG2 = 0xA3; //GCNFG2
        private static byte rIPNL = 0xA4;
        private static byte rRNCLP = 0xA4; //Used for IR Remote
        private static byte rGOFFSET_N = 0xA4; //GOFFSET N direction
        private static byte rIPOFF = 0xA5;
        private static byte rRCPOFF = 0xA5; //Used for IR Remote
        private static byte rGOFFSET_S = 0xA5; //GOFFSET S direction
        private static byte rIBT = 0xA6;
        private static byte rRBT = 0xA6; //Used for IR Remote
        private static byte rGPULSE = 0xA6; //GPULSE
        private static byte rISLEN = 0xA7;
        private static byte rRPLEN = 0xA7; //Used for IR Remote
        private static byte rGOFFSET_W = 0xA7; //GOFFSET W direction
        private static byte rISTATUS = 0xA8;
        private static byte rRSTATUS = 0xA8; //Used for IR Remote
        private static byte rRSLEN = 0xA9; //Used for IR Remote
        private static byte rGOFFSET_E = 0xA9; //GOFFSET E direction
        private static byte rGCNFG3 = 0xAA; //GCNFG3
        private static byte rGCNFG4 = 0xAB; //GCNFG4
        private static byte rGFLVL = 0xAE; //GFLVL
        private static byte rGSTATUS = 0xAF; //GSTATUS
		/// <summary>
		/// /////////
		/// /////////
		/// CLEAR THE INTERUPTS
		/// /////////
		/// /////////
		/// </summary>
        private static byte rIICLEAR = 0xE3;
        /// <summary>
        /// The addresses E3 to E7 are reached in two ways: as raw single-byte writes in the IR_Beam
        /// region, and as register writes with a zero data byte in HAL_Dev_IIClear and the methods
        /// next to it.
        /// </summary>
        private static byte rIFORCE = 0xE4;
        private static byte rPICLEAR = 0xE5;
        private static byte rCICLEAR = 0xE6;
        private static byte rAICLEAR = 0xE7;
		/// <summary>
		/// /////////
		/// /////////
		/// Gesture FIFO
		/// /////////
		/// /////////
		/// </summary>
        private static byte rGNFIFO = 0xFC;
        private static byte rGSFIFO = 0xFD;
        private static byte rGWFIFO = 0xFE;
        private static byte rGEFIFO = 0xFF;
		
		/// <summary>
		/// The lock is static, so all instances share it and no two instances can interleave bus
		/// transfers. It covers one wrapper call, not a sequence of calls such as a read followed
		/// by a write.
		/// </summary>
		static readonly object _locker = new object();

        #region IR_Beam_Modes
        /// <summary>
        /// /////////////
        /// /////////////
        /// IR_Beam Mode 
        /// /////////////
        /// /////////////
        /// </summary>

        public void HAL_Dev_Clear_IRBeam_Interrupt()
        {
            // Only the address byte 0xE3 is passed, the same address as rIICLEAR; HAL_Dev_IIClear
            // reaches that address as a register write with a zero data byte.
            HAL_I2C_WriteRawByte(0xE3); //Clears the IR Beam Interrupt
        }

        public void HAL_Dev_Force_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE4); //Forces the Interrupt Pin to Assert
        }

        public void HAL_Dev_Clear_Prox_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE5); //Clears the Proximity Interrupt
        }

        public void HAL_Dev_Clear_Color_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE6); //Clears the Color Interrupt
        }

        public void HAL_Dev_Clear_Both_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE7); //Clears the Both Interrupts
        }

        public void HAL_Dev_Clear_All_Interrupt()
        {
            // This sends only the 0xE7 access that HAL_Dev_Clear_Both_Interrupt sends; the IR beam
            // interrupt at 0xE3 is cleared separately by HAL_Dev_Clear_IRBeam_Interrupt.
            HAL_Dev_Clear_Both_Interrupt(); //Clears the Both Interrupts
        }

        public byte HAL_Dev_Get_Enable(ref s_draderex_Gesture_Device Device)
        {
            // Refreshes the cached Enable byte that Write_Enable_Mask builds on; call it first
            // whenever the chip's Enable register may have changed by other means.
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            return Device.Enable;
        }
        
        public void HAL_Dev_Set_Enable(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rENABLE, x);
            // The cache is set only after the write, so it holds exactly the byte the chip was
            // sent.
            Device.Enable = x;
        }

        /// <summary>
        /// Changes only the bits in mask, starting from the cached Chip.Device.Enable rather than a
        /// fresh read. Example: cache 0x03, mask 0x04 and data 0x04 give (0x03 &amp; ~0x04) | 0x04
        /// = 0x07, which is written and cached.
        /// </summary>
        private void Write_Enable_Mask(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte mask, byte data)
        {
            byte tempreg = Chip.Device.Enable;
            
            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_Enable(ref Chip.Device, tempreg);
        }
        
        public void HAL_Dev_Set_Power_On(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            // Power is Enable bit 0. y is reduced to its low bit, so any odd value turns power on
            // and any even value turns it off.
            Write_Enable_Mask(ref Chip, 0x01, (byte)(y & 0x01));
        }
        
        public void HAL_Dev_Set_Color_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            // Each of these setters shifts the low bit of y into its own Enable bit: color bit 1,
            // proximity bit 2, wait bit 3, color interrupt bit 4, proximity interrupt bit 5,
            // gesture bit 6 and IR beam bit 7.
            Write_Enable_Mask(ref Chip, 0x02, (byte)((y & 0x01) << 1));
        }
       
        public void HAL_Dev_Set_Prox_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x04, (byte)((y & 0x01) << 2));
        }
        
        public void HAL_Dev_Set_Wait_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x08, (byte)((y & 0x01) << 3));
        }
        
        public void HAL_Dev_Set_Color_Interrupt_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x10, (byte)((y & 0x01) << 4));
        }
        
        public void HAL_Dev_Set_Prox_Interrupt_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x20, (byte)((y & 0x01) << 5));
        }

        public void HAL_Dev_Set_Gesture_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x40, (byte)((y & 0x01) << 6));
        }
        
        public void HAL_Dev_Set_IRB_Enable(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte y)
        {
            Write_Enable_Mask(ref Chip, 0x80, (byte)((y & 0x01) << 7));
        }

        public uint HAL_Dev_Get_Color_xTime(ref s_draderex_Gesture_Device Device)
        {
            // The register counts down from 256, so xTime = 256 - rTime: register 246 gives 10 and
            // register 0 gives 256.
            return ((uint)(256 - HAL_Dev_Get_Color_rTime(ref Device)));
        }
        
        public void HAL_Dev_Set_Color_xTime(ref s_draderex_Gesture_Device Device, uint time)
        {
            // Example: time 100 writes 156. Times 1 to 256 round-trip. Time 0 also becomes
            // register 0 after the byte cast, and HAL_Dev_Set_Color_rTime then caches 256.
            HAL_Dev_Set_Color_rTime(ref Device, (byte)(256 - time));
        }
        
        public uint HAL_Dev_Get_Wait_xTime(ref s_draderex_Gesture_Device Device)
        {
            return ((uint)(256 - HAL_Dev_Get_Wait_rTime(ref Device)));
        }
        
        public void HAL_Dev_Set_Wait_xTime(ref s_draderex_Gesture_Device Device, uint time)
        {
            // Uses the same 256-minus mapping as the color time, on the WTIME register.
            HAL_Dev_Set_Wait_rTime(ref Device, (byte)(256 - time));
        }
        
        public byte HAL_Dev_Get_Color_rTime(ref s_draderex_Gesture_Device Device)
        {
            byte reg = HAL_I2C_ReadRegByte(rATIME);
            // The converted time is cached, while the raw register value is returned.
            Device.ALS_xTime = (uint)(256 - reg);
            return reg;
        }

        public void HAL_Dev_Set_Color_rTime(ref s_draderex_Gesture_Device Device, uint rTime)
        {
            // rTime should be 0 to 255: the cached time is computed from the full uint, while only
            // its low byte is written.
            Device.ALS_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rATIME, (byte)(rTime));
        }

        public uint HAL_Dev_Get_Wait_rTime(ref s_draderex_Gesture_Device Device)
        {
            uint reg = HAL_I2C_ReadRegByte(rWTIME);
            Device.Wait_xTime = 256 - reg;
            return reg;
        }
        
        public void HAL_Dev_Set_Wait_rTime(ref s_draderex_Gesture_Device Device, uint rTime)
        {
            Device.Wait_xTime = 256 - rTime;
            HAL_I2C_WriteRegByte(rWTIME, (byte)rTime);
        }
        
        public uint HAL_Dev_Get_Color_Threshold_Lo(ref s_draderex_Gesture_Device Device)
        {
            // One word read from the low address gives the whole 16-bit low threshold.
            Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
            return Device.AILT;
        }
        
        public uint HAL_Dev_Get_Color_Threshold_Hi(ref s_draderex_Gesture_Device Device)
        {
            Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
            return Device.AIHT;
        }
        
        public void HAL_Dev_Set_Color_Threshold(ref s_draderex_Gesture_Device Device, ushort hi, ushort lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            // For each threshold the low byte is written before the high byte. Example: lo =
            // 0x0123 writes 0x23 to AILTL and then 0x01 to AILTH.
            HAL_I2C_WriteRegByte(rAILTL, (byte)(lo & 0xff));
            HAL_I2C_WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xff));
            HAL_I2C_WriteRegByte(rAIHTL, (byte)(hi & 0xff));
            HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xff));
        }

        public void HAL_Dev_Set_AILTL(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTL, x);
            // Only the low half of the cached word is replaced: with AILT = 0x1234 and x = 0x56,
            // the cache becomes 0x1256.
            Device.AILT = (ushort)((Device.AILT & 0xff00) | x);
        }

        public void HAL_Dev_Set_AILTH(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAILTH, x);
            // Only the high half is replaced: with AILT = 0x1234 and x = 0x56, the cache becomes
            // 0x5634.
            Device.AILT = (ushort)((Device.AILT & 0x00ff) | (x << 8));
        }

        public void HAL_Dev_Set_AIHTL(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTL, x);
            Device.AIHT = (ushort)((Device.AIHT & 0xff00) | x);
        }

        public void HAL_Dev_Set_AIHTH(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rAIHTH, x);
            Device.AIHT = (ushort)((Device.AIHT & 0x00ff) | (x << 8));
        }

        public byte HAL_Dev_Get_AILTL(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAILTL);
            // The cached high byte is kept, so reading both halves in either order rebuilds the
            // full value.
            Device.AILT = (ushort)((Device.AILT & 0xff00) | x);
            return x;
        }

        public byte HAL_Dev_Get_AILTH(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAILTH);
            Device.AILT = (ushort)((Device.AILT & 0x00ff) | (x<<8));
            return x;
        }

        public byte HAL_Dev_Get_AIHTL(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTL);
            Device.AIHT = (ushort)((Device.AIHT & 0xff00) | x);
            return x;
        }

        public byte HAL_Dev_Get_AIHTH(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rAIHTH);
            Device.AIHT = (ushort)((Device.AIHT & 0x00ff) | (x << 8));
            return x;
        }

        public uint HAL_Dev_Get_Prox_Threshold_Lo(ref s_draderex_Gesture_Device Device)
        {
            Device.PILT = HAL_I2C_ReadRegWord(rPITLO);
            return Device.PILT;
        }
        
        public uint HAL_Dev_Get_Prox_Threshold_Hi(ref s_draderex_Gesture_Device Device)
        {
            Device.PIHT = HAL_I2C_ReadRegByte(rPITHI);
            return Device.PIHT;
        }
        
        public void HAL_Dev_Set_Prox_Threshold(ref s_draderex_Gesture_Device Device, ushort hi, ushort lo)
        {
            // Only the low byte of each argument is cached and written; for example hi = 300
            // (0x12C) becomes 44 (0x2C).
            Device.PIHT = (byte)(hi & 0xff);
            Device.PILT = (byte)(lo & 0xff);
            HAL_I2C_WriteRegByte(rPITLO, (byte)(lo & 0xff));
            HAL_I2C_WriteRegByte(rPITHI, (byte)(hi & 0xff));
        }

        public void HAL_Dev_Set_PILT(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPITLO, x);
            Device.PILT = x;
        }

        public void HAL_Dev_Set_PIHT(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPITHI, x);
            Device.PIHT = x;
        }

        public byte HAL_Dev_Get_PILTL(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPITLO);
            Device.PILT= x ;
            return x;
        }

        public byte HAL_Dev_Get_PIHT(ref s_draderex_Gesture_Device Device)
        {
            byte x = HAL_I2C_ReadRegByte(rPITHI);
            Device.PIHT = x ;
            return x;
        }

        public byte HAL_Dev_Get_PPers(ref s_draderex_Gesture_Device Device)
        {
            // Proximity persistence is the upper nibble of PERS, so a register value of 0x35 gives
            // 3.
            Device.PPers = (byte)(HAL_I2C_ReadRegByte(rPERS) >> 4);
            return Device.PPers;
        }
        
        public void HAL_Dev_Set_PPers(ref s_draderex_Gesture_Device Device, byte pers)
        {
            Device.PPers = pers;
            // The value is shifted into bits 7-4 (3 becomes 0x30) and written with mask 0xF0, so
            // the color nibble is kept.
            pers <<= 4;
            HAL_I2C_WriteRegByte_Mask(rPERS, 0xf0, pers);
        }
        
        public byte HAL_Dev_Get_APers(ref s_draderex_Gesture_Device Device)
        {
            Device.APers = (byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0f);
            return Device.APers;
        }
        
        public void HAL_Dev_Set_APers(ref s_draderex_Gesture_Device Device, byte pers)
        {
            Device.APers = pers;
            // pers is passed unshifted with mask 0x0F, so it is meant to be 0 to 15; the cache
            // stores the argument as given.
            HAL_I2C_WriteRegByte_Mask(rPERS, 0x0f, pers);
        }

        public byte HAL_Dev_Get_Color_xGain(ref s_draderex_Gesture_Device Device)
        {
            // The gain code is read only to refresh Device.ALS_xGain, and that multiplier is
            // returned.
            HAL_Dev_Get_Color_rGain(ref Device);
            return Device.ALS_xGain;
        }

        public byte HAL_Dev_Set_Color_xGain(ref s_draderex_Gesture_Device Device,byte gain)
        {
            byte rgain = 0;
            // The requested multiplier becomes a code through thresholds 2, 12 and 40. Gain 1
            // gives code 0 (1x), 5 gives code 1 (4x), 20 gives code 2 (16x), and any value from 40
            // up gives code 3 (64x).
            if (gain < 2)
                rgain = 0;
            else if (gain < 12)
                rgain = 1;
            else if (gain < 40)
                rgain = 2;
            else
                rgain = 3;
            HAL_Dev_Set_Color_rGain(ref Device, rgain);
            // Returns the multiplier actually selected, which can differ from the one requested.
            return Device.ALS_xGain;
        }
        
        public byte HAL_Dev_Get_Color_rGain(ref s_draderex_Gesture_Device Device)
        {
            // Color gain is CONTROL bits 1-0; codes 0 to 3 map to 1x, 4x, 16x and 64x.
            byte reg = (byte)(HAL_I2C_ReadRegByte(rCONTROL) & 0x03);
            if (reg == 0)
                Device.ALS_xGain = 1;
            if (reg == 1)
                Device.ALS_xGain = 4;
            if (reg == 2)
                Device.ALS_xGain = 16;
            if (reg == 3)
                Device.ALS_xGain = 64;
            return reg;
        }

        public void HAL_Dev_Set_Color_rGain(ref s_draderex_Gesture_Device Device,byte rgain)
        {
            // Only codes 0 to 3 update the cache; a larger code leaves Device.ALS_xGain as it was.
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x03, rgain);

            if (rgain == 0)
                Device.ALS_xGain = 1;
            if (rgain == 1)
                Device.ALS_xGain = 4;
            if (rgain == 2)
                Device.ALS_xGain = 16;
            if (rgain == 3)
                Device.ALS_xGain = 64;

        }
        
        public byte HAL_Dev_Set_Prox_xGain(ref s_draderex_Gesture_Device Device, byte xgain)
        {
            byte rG = 0;
            // The thresholds are 2, 3 and 6. xgain 1 gives code 0 (1x), 2 gives code 1 (2x), 3 to
            // 5 give code 2 (4x), and 6 or more give code 3 (8x).
            if (xgain < 2)
            {
                rG = 0;
            }
            else if (xgain < 3)
            {
                rG = 1;
            }
            else if (xgain < 6)
            {
                rG = 2;
            }
            else
            {
                rG = 3;
            }
            // Returns the multiplier of the chosen code, not the requested value.
            return HAL_Dev_Set_Prox_rGain(ref Device, rG);
        }
        
        public byte HAL_Dev_Get_Prox_xGain(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_Prox_rGain(ref Device);
            return Device.Prox_xGain;
        }
        
        public byte HAL_Dev_Get_Prox_rGain(ref s_draderex_Gesture_Device Device)
        {
            // Proximity gain is CONTROL bits 3-2. x starts at 8 so that code 3 needs no branch of
            // its own.
            byte rgain = (byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 2) & 0x03);

            byte x = 8;
            if (rgain == 0)
                x = 1;
            if (rgain == 1)
                x = 2;
            if (rgain == 2)
                x = 4;
            Device.Prox_xGain =  x;
            return rgain;
        }

        public byte HAL_Dev_Set_Prox_rGain(ref s_draderex_Gesture_Device Device, byte rgain)
        {
            byte x = 8;
            if (rgain == 0)
                x = 1;
            if (rgain == 1)
                x = 2;
            if (rgain == 2)
                x = 4;
            // The code is moved into bits 3-2 and written with mask 0x0C, leaving the color gain
            // and drive bits untouched.
            rgain <<= 2;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x0c, rgain);

            Device.Prox_xGain = x;
            return x;
        }

        public byte HAL_Dev_Get_Prox_Pulse(ref s_draderex_Gesture_Device Device)
        {
            // PPULSE bits 5-0 hold the pulse count and bits 7-6 the pulse length code.
            Device.Prox_rPulse = (byte)(HAL_I2C_ReadRegByte(rPPULSE) & 0x3f);
            return Device.Prox_rPulse;
        }
        
        public void HAL_Dev_Set_Prox_Pulse(ref s_draderex_Gesture_Device Device, byte pulse)
        {
            // The count is masked to 6 bits before both the write and the cache, so 70 (0x46)
            // becomes 6.
            pulse &= 0x3f;
            HAL_I2C_WriteRegByte_Mask(rPPULSE, 0x3f, pulse);
            Device.Prox_rPulse = pulse;
        }
        
        public byte HAL_Dev_Get_Prox_Pulse_Len(ref s_draderex_Gesture_Device Device)
        {
            Device.Prox_rPLEN = (byte)((HAL_I2C_ReadRegByte(rPPULSE)) >> 6);
            return Device.Prox_rPLEN;
        }
        
        public void HAL_Dev_Set_Prox_Pulse_Len(ref s_draderex_Gesture_Device Device, byte len)
        {
            // len is shifted into bits 7-6, and only its low two bits are cached.
            HAL_I2C_WriteRegByte_Mask(rPPULSE, 0xc0, (byte)(len << 6));
            Device.Prox_rPLEN = (byte)(len & 0x03);
        }

        public byte HAL_Dev_Get_Prox_rDiode_NSWE(ref s_draderex_Gesture_Device Device)
        {
            // Reads CONFIG3 fresh, which also refreshes Device.Config3, and keeps bits 3-0.
            byte mask = (byte)(HAL_Dev_Get_Config3(ref Device) & 0x0f);
            Device.Prox_rDiode_Mask = mask;
            return mask;
        }
        
        public void HAL_Dev_Set_Prox_rDiode_Mask_NSWE(ref s_draderex_Gesture_Device Device, byte mask)
        {
            Device.Prox_rDiode_Mask = (byte)(mask & 0x0f);
            // Goes through Write_Config3_Mask, which starts from the cached Device.Config3, so
            // that cache must be current.
            Write_Config3_Mask(ref Device, 0x0f, mask);
        }
        
        public byte HAL_Dev_Get_Prox_Drive_mA(ref s_draderex_Gesture_Device Device)
        {
            // HAL_Dev_Get_Prox_rDrive decodes the drive code and fills Device.Prox_Drive_mA.
            HAL_Dev_Get_Prox_rDrive(ref Device);
            return Device.Prox_Drive_mA;
        }
        
        public byte HAL_Dev_Set_Prox_Drive_mA(ref s_draderex_Gesture_Device Device, byte power)
        {
            byte power_mask = 0;
            byte power_code = 0;
            
            // The cache holds the requested current as given, while the return value is the
            // current of the chosen code. The two differ when power is not exactly 12, 25, 50 or
            // 100.
            Device.Prox_Drive_mA = power;
            
            // The request maps to a supported step: below 25 gives 12 mA (code 3), 25-49 gives 25
            // (code 2), 50-99 gives 50 (code 1), and 100 or more gives 100 (code 0). Example: 30
            // gives code 2, written as 0x80 into CONTROL bits 7-6, and returns 25.
            if (power < 25)
            {
                power_code = 3;
                power_mask = 12;
            }
            else if (power < 50)
            {
                power_code = 2;
                power_mask = 25;
            }
            else if (power < 100)
            {
                power_code = 1;
                power_mask = 50;
            }
            else
            {
                power_code = 0;
                power_mask = 100;
            }
            power_code <<= 6;
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xc0, power_code);
            return power_mask;
        }

        public void HAL_Dev_Set_LDR_Drive_mA(ref s_draderex_Gesture_Device Device, double i_LDR_mA)
        {
            // The total current is a base drive step times the boost set in CONFIG2 bits 5-4.
            // Matching uses exact double equality, so a value not in the list leaves drive 0 and
            // boost 0, which selects 12 mA with no boost.
            double i_LED_Drive_mA=0;
            byte   b_LED_Boost=0;
            if ((i_LDR_mA ==12.0)  || (i_LDR_mA == 12.5)) { i_LED_Drive_mA = 12.5; b_LED_Boost = 0; }
            else if (i_LDR_mA == 25.0)  { i_LED_Drive_mA = 25.0; b_LED_Boost = 0; }
            else if (i_LDR_mA == 50.0)  { i_LED_Drive_mA = 50.0; b_LED_Boost = 0; }
            else if (i_LDR_mA == 100.0) { i_LED_Drive_mA = 100.0; b_LED_Boost = 0; }

            else if (i_LDR_mA == 18.5)  { i_LED_Drive_mA = 12.5; b_LED_Boost = 1; }
            else if (i_LDR_mA == 37.5)  { i_LED_Drive_mA = 25.0; b_LED_Boost = 1; }
            else if (i_LDR_mA == 75.0)  { i_LED_Drive_mA = 50.0; b_LED_Boost = 1; }
            else if (i_LDR_mA == 150.0) { i_LED_Drive_mA = 100.0; b_LED_Boost = 1; }

            else if (i_LDR_mA == 200.0) { i_LED_Drive_mA = 100.0; b_LED_Boost = 2; }

            else if (i_LDR_mA == 300.0) { i_LED_Drive_mA = 100.0; b_LED_Boost = 3; }

            // The double is truncated, so 12.5 is passed as 12, which still selects code 3.
            HAL_Dev_Set_Prox_Drive_mA(ref Device, (byte)i_LED_Drive_mA);
            // Drive and boost go to two different registers, CONTROL and CONFIG2, in two separate
            // writes.
            HAL_Dev_Set_LEDBoost(ref Device, b_LED_Boost);

        }

        public string HAL_Dev_Get_LDR_Drive_mA(ref s_draderex_Gesture_Device Device)
        { 
            byte   b_LED_Boost;  // 0 = 12,25,50,100: 1 = 18,38,75,100:  2 = 100: 3 = 100
            double mA_LED_Drive;

            // This default is returned only if the decoded drive is none of 12, 25, 50 or 100, and
            // HAL_Dev_Get_Prox_Drive_mA always yields one of those.
            string return_str = "100.0";

            b_LED_Boost = HAL_Dev_Get_LEDBoost(ref Device);
            mA_LED_Drive =  (double)HAL_Dev_Get_Prox_Drive_mA(ref Device);
            // Each drive step is looked up against the boost code: 50 mA with boost 1 gives
            // "75.0", and 12 mA with boost 0 gives "12.5".
            if ((mA_LED_Drive == 12.0) || (mA_LED_Drive == 12.5))
            {
                if (b_LED_Boost == 0)
                    return_str = "12.5";
                else if (b_LED_Boost == 1)
                    return_str = "18.5";
                else if (b_LED_Boost == 2)
                    return_str = "25.0";
                else
                    return_str = "37.5";
            }
            else if (mA_LED_Drive == 25.0)
            {
                if (b_LED_Boost == 0)
                    return_str = "25.0";
                else if (b_LED_Boost == 1)
                    return_str = "37.5";
                else if (b_LED_Boost == 2)
                    return_str = "50.0";
                else
                    return_str = "75.0";
            }
            else if (mA_LED_Drive == 50.0)
            {
                if (b_LED_Boost == 0)
                    return_str = "50.0";
                else if (b_LED_Boost == 1)
                    return_str = "75.0";
                else if (b_LED_Boost == 2)
                    return_str = "100.0";
                else
                    return_str = "150.0";
            }
            else if (mA_LED_Drive == 100.0)
            {
                if (b_LED_Boost == 0)
                    return_str = "100.0";
                else if (b_LED_Boost == 1)
                    return_str = "150.0";
                else if (b_LED_Boost == 2)
                    return_str = "200.0";
                else
                    return_str = "300.0";
            }
            return return_str;
        }

        public byte HAL_Dev_Set_Prox_rDrive(ref s_draderex_Gesture_Device Device, byte rpower)
        {
            byte power_mask=0;
            // Codes 0 to 3 fill bits 7-6. The decode below treats any code other than 0, 1 or 2 as
            // 12 mA.
            byte power_code = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xc0, power_code);

            if (rpower == 0)
                power_mask = 100;
            else if (rpower == 1)
                power_mask = 50;
            else if (rpower == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Prox_Drive_mA = power_mask;
            return power_mask;
        }
        
        public byte HAL_Dev_Get_Prox_rDrive(ref s_draderex_Gesture_Device Device)
        {
            byte power_mask=0;
            // Shifting the whole CONTROL byte right by 6 leaves only the two drive bits, so no
            // mask is needed.
            byte power_code = (byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);
            
            if (power_code == 0)
                power_mask = 100;
            else if (power_code == 1)
                power_mask = 50;
            else if (power_code == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Prox_Drive_mA = power_mask;
            return power_code;
        }

        public byte HAL_Dev_Get_Prox_Gain_Comp(ref s_draderex_Gesture_Device Device)
        {
            // Proximity gain compensation is CONFIG3 bit 5.
            byte gaincomp = (byte)((HAL_Dev_Get_Config3(ref Device) >> 5) & 0x01);
            Device.Prox_Gain_Comp = gaincomp;
            return gaincomp;
        }
        
        public void HAL_Dev_Set_Prox_Gain_Comp(ref s_draderex_Gesture_Device Device, byte gainComp)
        {
            Device.Prox_Gain_Comp = (byte)(gainComp & 0x01);
            gainComp <<= 5;
            Write_Config3_Mask(ref Device, 0x20, gainComp);
        }
        
        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register CONFIG1////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_Config1(ref s_draderex_Gesture_Device Device)
        {
            Device.Config1 = HAL_I2C_ReadRegByte(rCONFIG1);
            return Device.Config1;
        }

        public void HAL_Dev_Set_Config1(ref s_draderex_Gesture_Device Device, byte config)
        {
            HAL_I2C_WriteRegByte(rCONFIG1, config);
            Device.Config1 = config;
        }
        
        private void Write_Config1_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            // Works like Write_Enable_Mask on the cached Device.Config1, and HAL_Dev_Set_Config1
            // writes the result as a whole byte.
            byte tempreg = Device.Config1;

            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_Config1(ref Device, tempreg);
        }
        
        public byte HAL_Dev_Get_PGBoost(ref s_draderex_Gesture_Device Device)
        {
            Device.Config1 = HAL_Dev_Get_Config1(ref Device);
            // Only bit 7 remains after the shift.
            return (byte)((Device.Config1 >> 7));
        }

        public void HAL_Dev_Set_PGBoost(ref s_draderex_Gesture_Device Device, byte value)
        {
            // value is not masked before the shift, but the byte shift and the 0x80 mask keep only
            // its low bit, so any odd value sets the flag.
            value <<= 7;
            Write_Config1_Mask(ref Device, 0x80, value);
        }
        
        public byte HAL_Dev_Get_LowPow(ref s_draderex_Gesture_Device Device)
        {
            Device.Config1 = HAL_Dev_Get_Config1(ref Device);
            return (byte)((Device.Config1 >> 5) & 0x01);
        }

        public void HAL_Dev_Set_LowPow(ref s_draderex_Gesture_Device Device, byte value)
        {
            // LowPow is CONFIG1 bit 5; only the low bit of value counts.
            value = (byte)((value & 0x01) << 5);
            Write_Config1_Mask(ref Device, 0x20, value);
        }
        
        public byte HAL_Dev_Get_WLong(ref s_draderex_Gesture_Device Device)
        {
            Device.Config1 = HAL_Dev_Get_Config1(ref Device);
            return (byte)((Device.Config1 >> 1) & 0x01);
        }

        public void HAL_Dev_Set_WLong(ref s_draderex_Gesture_Device Device, byte value)
        {
            value = (byte)((value & 0x01) << 1);
            // WLong is CONFIG1 bit 1; only the low bit of value counts.
            Write_Config1_Mask(ref Device, 0x02, value);
        }
        
        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register CONFIG2////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_Config2(ref s_draderex_Gesture_Device Device)
        {
            Device.Config2 = HAL_I2C_ReadRegByte(rCONFIG2);
            return Device.Config2;
        }

        public void HAL_Dev_Set_Config2(ref s_draderex_Gesture_Device Device, byte config)
        {
            HAL_I2C_WriteRegByte(rCONFIG2, config);
            Device.Config2 = config;
        }

        private void Write_Config2_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            // Works like Write_Config1_Mask, on the cached Device.Config2.
            byte tempreg = Device.Config2;

            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_Config2(ref Device, tempreg);
        }
        
        public byte HAL_Dev_Get_PSIEN(ref s_draderex_Gesture_Device Device)
        {
            Device.Config2 = HAL_Dev_Get_Config2(ref Device);
            // PSIEN is CONFIG2 bit 7, read fresh.
            return (byte)((Device.Config2 >> 7) );
        }

        public void HAL_Dev_Set_PSIEN(ref s_draderex_Gesture_Device Device, byte value)
        {
            value <<= 7;
            Write_Config2_Mask(ref Device, 0x80, value);
        }
        
        public byte HAL_Dev_Get_CPSIEN(ref s_draderex_Gesture_Device Device)
        {
            Device.Config2 = HAL_Dev_Get_Config2(ref Device);
            return (byte)((Device.Config2 & 0x40) >> 6);
        }

        public void HAL_Dev_Set_CPSIEN(ref s_draderex_Gesture_Device Device, byte value)
        {
            // CPSIEN is CONFIG2 bit 6; only the low bit of value reaches it.
            value = (byte)(((value << 6) & 0x40));
            Write_Config2_Mask(ref Device, 0x40, value);
        }
        
        public byte HAL_Dev_Get_LEDBoost(ref s_draderex_Gesture_Device Device)
        {
            Device.Config2 = HAL_Dev_Get_Config2(ref Device);
            // The LED boost is CONFIG2 bits 5-4, read fresh; HAL_Dev_Get_LDR_Drive_mA uses it to
            // pick the boosted current.
            return (byte)((Device.Config2 & 0x30) >> 4);
        }

        public void HAL_Dev_Set_LEDBoost(ref s_draderex_Gesture_Device Device, byte value)
        {
            // Codes 0 to 3 fit bits 5-4 and any higher bits are masked off, so 5 becomes code 1.
            value = (byte)((value << 4) & 0x30);
            Write_Config2_Mask(ref Device, 0x30, value);
        }
        
        
        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register CONFIG3////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_Config3(ref s_draderex_Gesture_Device Device)
        {
            Device.Config3 = HAL_I2C_ReadRegByte(rCONFIG3);
            return Device.Config3;
        }

        public void HAL_Dev_Set_Config3(ref s_draderex_Gesture_Device Device, byte config)
        {
            HAL_I2C_WriteRegByte(rCONFIG3, config);
            Device.Config3 = config;
        }
        
        private void Write_Config3_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            byte tempreg = Device.Config3;

            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_Config3(ref Device, tempreg);
        }
        
        public byte HAL_Dev_Get_SAI(ref s_draderex_Gesture_Device Device)
        {
            // SAI is CONFIG3 bit 4, returned as 0 or 1.
            byte stop = (byte)((HAL_Dev_Get_Config3(ref Device) & 0x10) >> 4);
            Device.SAI = stop;
            return stop;
        }
        
        public void HAL_Dev_Set_SAI(ref s_draderex_Gesture_Device Device, byte stop)
        {
            Device.SAI = (byte)(stop & 0x01);
            stop <<= 4;
            Write_Config3_Mask(ref Device, 0x10, stop);
        }

        public byte HAL_Dev_Get_Revision(ref s_draderex_Gesture_Device Device)
        {
            // The revision is the low three bits of REV.
            Device.Rev = (byte)(HAL_I2C_ReadRegByte(rREV) & 0x07);
            return Device.Rev;
        }
        
        public byte HAL_Dev_Get_ID(ref s_draderex_Gesture_Device Device)
        {
            Device.ID = HAL_I2C_ReadRegByte(rID);
            return Device.ID;
        }

        public byte HAL_Dev_Get_Status(ref s_draderex_Gesture_Device Device)
        {
            Device.Status = HAL_I2C_ReadRegByte(rSTATUS);
            return Device.Status;
        }

        /// <summary>
        /// The HAL_Dev_Get_Last_* methods read no register. They mask the cached Device.Status from
        /// the last status or data-block read and return the bit in place (0x80 or 0 here), not
        /// shifted down to 0 or 1.
        /// </summary>
        public byte HAL_Dev_Get_Last_ALSSat(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x80);
        }

        public byte HAL_Dev_Get_Last_ProxSat(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x40);
        }

        public byte HAL_Dev_Get_Last_PINT(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x20);
        }

        public byte HAL_Dev_Get_Last_AINT(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x10);
        }

        public byte HAL_Dev_Get_Last_IRBeamInt(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x08);
        }

        public byte HAL_Dev_Get_Last_GestureInt(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x04);
        }

        public byte HAL_Dev_Get_Last_PValid(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x02);
        }

        public byte HAL_Dev_Get_Last_AValid(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.Status & 0x01);
        }

        /// <summary>
        /// Uses bit 4 of the cached Device.IConfig, the same bit HAL_Get_SLEW reads from the chip.
        /// </summary>
        public byte HAL_Dev_Get_Last_SLEW(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.IConfig & 0x10);
        }

        public byte HAL_Dev_Get_Last_IBT(ref s_draderex_Gesture_Device Device)
        {
            // Takes the low six bits of the cached IBT.
            return (byte)(Device.IBT & 0x3f);
        }

        public byte HAL_Dev_Get_Last_RCARR(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(Device.ICARR);
        }

        public byte HAL_Dev_Get_IBUSY(ref s_draderex_Gesture_Device Device)
        {
            // Busy is ISTATUS bit 0, and the whole status byte is cached.
            Device.ISTATUS = HAL_I2C_ReadRegByte(rISTATUS);
            return (byte)(Device.ISTATUS & 0x01);
        }

        public uint HAL_Dev_Get_Clear(ref s_draderex_Gesture_Device Device)
        {
            // Each channel word is read as one 16-bit read from its low address.
            Device.Color.Clear = HAL_I2C_ReadRegWord(rCDATAL);
            return Device.Color.Clear;
        }

        public uint HAL_Dev_Get_Red(ref s_draderex_Gesture_Device Device)
        {
            Device.Color.Red = HAL_I2C_ReadRegWord(rRDATAL);
            return Device.Color.Red;
        }

        public uint HAL_Dev_Get_Green(ref s_draderex_Gesture_Device Device)
        {
            Device.Color.Green = HAL_I2C_ReadRegWord(rGDATAL);
            return Device.Color.Green;
        }

        public uint HAL_Dev_Get_Blue(ref s_draderex_Gesture_Device Device)
        {
            Device.Color.Blue = HAL_I2C_ReadRegWord(rBDATAL);
            return Device.Color.Blue;
        }
        
        public byte HAL_Dev_Get_Prox(ref s_draderex_Gesture_Device Device)
        {
            Device.Prox = HAL_I2C_ReadRegByte(rPDATA);
            return Device.Prox;
        }

        /// <summary>
        /// Delegates entirely to HAL_Dev_Get_StDATA_Ind.
        /// </summary>
        public void HAL_Dev_Get_StDATA(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_StDATA_Ind(ref Device);
        }

        public void HAL_Dev_Get_StDATA_Ind(ref s_draderex_Gesture_Device Device)
        {
            // Prox is read once first (its value is also cached), and then status, the four color
            // words and prox again, each as its own locked transfer.
            ushort dummy = HAL_Dev_Get_Prox(ref Device);
            Device.Status = HAL_Dev_Get_Status(ref Device);
            Device.Color.Clear = HAL_Dev_Get_Clear(ref Device);
            Device.Color.Red = HAL_Dev_Get_Red(ref Device);
            Device.Color.Green = HAL_Dev_Get_Green(ref Device);
            Device.Color.Blue = HAL_Dev_Get_Blue(ref Device);
            Device.Prox = HAL_Dev_Get_Prox(ref Device);
        }

        public void HAL_Dev_Get_DATA_8bytes(ref s_draderex_Gesture_Device Device)
        {
            byte[] rdata= new byte[65];
            // One 8-byte burst from CDATAL covers clear, red, green and blue, each low byte first,
            // so the bytes 0x34, 0x12 give 0x1234.
            HAL_I2C_ReadRegBytes(rCDATAL, 8, rdata);
            Device.Color.Clear = (ushort)(rdata[0] + (rdata[1] * 256));
            Device.Color.Red = (ushort)(rdata[2] + (rdata[3] * 256));
            Device.Color.Green = (ushort)(rdata[4] + (rdata[5] * 256));
            Device.Color.Blue = (ushort)(rdata[6] + (rdata[7] * 256));
            // Prox at 0x9C follows as a separate single-byte read.
            Device.Prox = HAL_Dev_Get_Prox(ref Device);
        }


        /// <summary>
        /// Returns plain ints in the order red, green, blue, clear, prox and touches no Device
        /// cache.
        /// </summary>
        public int[] HAL_get_RGBCP()
        {
            int[] rscp = new int[5];
            byte[] rdata = new byte[65];
            // Nine bytes from CDATAL reach through PDATA, so prox comes from the same burst as the
            // colors.
            HAL_I2C_ReadRegBytes(rCDATAL, 9, rdata);

            // Clear goes to index 3; red, green and blue take indexes 0 to 2 and prox takes 4.
            rscp[3] = (rdata[0] + (rdata[1] * 256));
            rscp[0] = (rdata[2] + (rdata[3] * 256));
            rscp[1]= (rdata[4] + (rdata[5] * 256));
            rscp[2] = (rdata[6] + (rdata[7] * 256));
            rscp[4] = rdata[8];
            return rscp;
        }

        public void HAL_Dev_Get_StDATA_10bytes(ref s_draderex_Gesture_Device Device)
        {
            byte[] rdata = new byte[65];
            Device.Status = HAL_Dev_Get_Status(ref Device);
            // This burst starts at STATUS, so byte 0 is status, bytes 1-8 are the four color words
            // and byte 9 is prox. The status read just before it is overwritten by byte 0.
            HAL_I2C_ReadRegBytes(rSTATUS, 10, rdata);
            Device.Status = rdata[0];
            Device.Color.Clear = (ushort)(rdata[1] + (rdata[2] * 256));
            Device.Color.Red = (ushort)(rdata[3] + (rdata[4] * 256));
            Device.Color.Green = (ushort)(rdata[5] + (rdata[6] * 256));
            Device.Color.Blue = (ushort)(rdata[7] + (rdata[8] * 256));
            Device.Prox = rdata[9];
        }

        public byte HAL_Dev_Get_POffset_NE(ref s_draderex_Gesture_Device Device)
        {
            Device.rPOffset_NE = HAL_I2C_ReadRegByte(rPOffsetNE);
            return Device.rPOffset_NE;
        }
        public byte HAL_Dev_Get_POffset_SW(ref s_draderex_Gesture_Device Device)
        {
            Device.rPOffset_SW = HAL_I2C_ReadRegByte(rPOffsetSW);
            return Device.rPOffset_SW;
        }

        public void HAL_Dev_Set_POffset_NE(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPOffsetNE, x);
            Device.rPOffset_NE = x;
        }
        public void HAL_Dev_Set_POffset_SW(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rPOffsetSW, x);
            Device.rPOffset_SW = x;
        }
        public int HAL_Dev_Get_Signed_POffsetNE(ref s_draderex_Gesture_Device Device)
        {
            byte x;
            x=HAL_Dev_Get_POffset_NE(ref Device);
            // This is sign-magnitude, not two's complement: 0x85 (133) reads as -5, and 0x80 reads
            // as 0.
            if (x>127)
                return (-(int)(x&127));
            return (int)x;
        }
        public int HAL_Dev_Get_Signed_POffsetSW(ref s_draderex_Gesture_Device Device)
        {
            byte x;
            x = HAL_Dev_Get_POffset_SW(ref Device);
            if (x > 127)
                return (-(int)(x & 127));
            return (int)x;
        }
        public void HAL_Dev_Set_Signed_POffsetNE(ref s_draderex_Gesture_Device Device, int x)
        {
            // A negative value becomes 128 plus the low seven bits of its magnitude, so -5 gives
            // 133. A positive value is cast straight to byte, so only 0 to 127 keep their meaning.
            if (x < 0)
                x = (byte)(128 + ((-x) & 127));
            HAL_Dev_Set_POffset_NE(ref Device, (byte)x);
        }
        
        public void HAL_Dev_Set_Signed_POffsetSW(ref s_draderex_Gesture_Device Device, int x)
        {
            if (x < 0)
                x = (byte)(128 + ((-x) & 127));
            HAL_Dev_Set_POffset_SW(ref Device, (byte)x);
        }

        public byte HAL_Dev_Get_Remote_Status(ref s_draderex_Gesture_Device Device)
        {
            Device.RStatus = HAL_I2C_ReadRegByte(rRSTATUS);
            return Device.RStatus;
        }

        public byte HAL_Dev_Get_rISNL(ref s_draderex_Gesture_Device Device)
        {
            Device.ISNL = HAL_I2C_ReadRegByte(rISNL);
            return Device.ISNL;
        }
        public byte HAL_Dev_Get_rISOFF(ref s_draderex_Gesture_Device Device)
        {
            Device.ISOFF = HAL_I2C_ReadRegByte(rISOFF);
            return Device.ISOFF;
        }
        public byte HAL_Dev_Get_rIPNL(ref s_draderex_Gesture_Device Device)
        {
            Device.IPNL = HAL_I2C_ReadRegByte(rIPNL);
            return Device.IPNL;
        }
        public byte HAL_Dev_Get_rIPOFF(ref s_draderex_Gesture_Device Device)
        {
            Device.IPOFF = HAL_I2C_ReadRegByte(rIPOFF);
            return Device.IPOFF;
        }
        public byte HAL_Dev_Get_rISLEN(ref s_draderex_Gesture_Device Device)
        {
            Device.ISLEN = HAL_I2C_ReadRegByte(rISLEN);
            return Device.ISLEN;
        }
        public byte HAL_Dev_Get_rISTATUS(ref s_draderex_Gesture_Device Device)
        {
            Device.ISTATUS = HAL_I2C_ReadRegByte(rISTATUS);
            return Device.ISTATUS;
        }

        /// <summary>
        /// Reads the same CONTROL bits 7-6 as HAL_Dev_Get_Prox_rDrive and fills the same
        /// Device.Prox_Drive_mA, so the IR beam drive and the proximity drive are one setting.
        /// </summary>
        public byte HAL_Dev_Get_IRBeam_rLDrive(ref s_draderex_Gesture_Device Device)
        {
            byte power_mask;
            byte power_code = (byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);
            
            if (power_code == 0)
                power_mask = 100;
            else if (power_code == 1)
                power_mask = 50;
            else if (power_code == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Prox_Drive_mA = power_mask;
            return power_code;
        }
        public void HAL_Dev_Set_rISNL(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rISNL, x);
            Device.ISNL= x;
        }
        public void HAL_Dev_Set_rISOFF(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rISOFF, x);
            Device.ISOFF = x;
        }
        public void HAL_Dev_Set_rIPNL(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rIPNL, x);
            Device.IPNL = x;
        }
        public void HAL_Dev_Set_rIPOFF(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rIPOFF, x);
            Device.IPOFF = x;
        }
        public void HAL_Dev_Set_rISLEN(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rISLEN, x);
            Device.ISLEN = x;
        }
        
        /// <summary>
        /// Writes the same CONTROL bits as HAL_Dev_Set_Prox_rDrive, so it changes the proximity
        /// drive as well.
        /// </summary>
        public byte HAL_Dev_Set_IRBeam_rLDrive(ref s_draderex_Gesture_Device Device, byte rpower)
        {
            byte power_mask;
            byte power_code = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xc0, power_code);

            if (rpower == 0)
                power_mask = 100;
            else if (rpower == 1)
                power_mask = 50;
            else if (rpower == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Prox_Drive_mA = power_mask;
            return power_mask;
        }

        /// <summary>
        /// Each bit-time step is 270 ns, so register 3 gives (3 + 1) * 270 = 1080 ns.
        /// </summary>
        public int HAL_Dev_Convert_rIBT_IBITTns(byte rBITT)
        {
            return ((rBITT + 1) * 270);
        }
        /// <summary>
        /// This is the inverse, with integer division: 1080 ns gives 3, and 1200 ns also gives 3
        /// because 1200 / 270 is 4. Values below 270 give -1, which the byte cast turns into 255.
        /// </summary>
        public byte HAL_Dev_Convery_IBITTns_rIBT(int BITTns)
        {
            return ((byte)((BITTns / 270)- 1) );
        }
        public byte HAL_Dev_Get_rIBT(ref s_draderex_Gesture_Device Device)
        {
            // Only the low six bits are kept in the cache.
            Device.IBT = (byte)(HAL_I2C_ReadRegByte(rIBT) & 0x3f) ;
            return Device.IBT;
        }
        public void HAL_Dev_Set_rIBT(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rIBT, x);
            Device.IBT = x;
        }
        public byte HAL_Dev_Get_rRCARIER(ref s_draderex_Gesture_Device Device)
        {
            Device.ICARR = HAL_I2C_ReadRegByte(rRCAR);
            return Device.ICARR;
        }
        public void HAL_Dev_Set_rRCARIER(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rRCAR, x);
            Device.ICARR = x;
        }

        public byte HAL_Dev_Get_RCONFIG1(ref s_draderex_Gesture_Device Device)
        {
            // RCONFIG1 shares address 0xA0 with ICONFG and GPENTH, so this read,
            // HAL_Dev_Get_rICONFG and HAL_Dev_Get_GPENTH all fetch the same byte into different
            // cache fields.
            Device.RConfig1 = HAL_I2C_ReadRegByte(rRCONFIG1);
            return Device.RConfig1;
        }
        public void HAL_Dev_Set_RCONFIG1(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rRCONFIG1, x);
            Device.RConfig1 = x;
        }
        
        ///////////////////////////////////////
        ///////////////////////////////////////
        //////////   register ICFG   /////////// 
        ///////////////////////////////////////
        ///////////////////////////////////////
        public byte HAL_Dev_Get_rICONFG(ref s_draderex_Gesture_Device Device)
        {
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
            return Device.IConfig;
        }

        public void HAL_Dev_Set_rICONFG(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rICONFG, x);
            Device.IConfig = x;
        }

        private void Write_ICFG_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            // Builds on the cached Device.IConfig. Writes through HAL_set_rICONFG,
            // HAL_Dev_Set_RCONFIG1 or HAL_Dev_Set_GPENTH do not update that cache, so refresh it
            // with HAL_Dev_Get_rICONFG after them.
            byte tempreg = Device.IConfig;

            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_rICONFG(ref Device, tempreg);
        }
        
        public byte HAL_Dev_Get_rICURR(ref s_draderex_Gesture_Device Device)
        {
            // The ICONFG fields are: bits 7-6 ICURR, bit 5 IIEN, bit 4 ISLR, bit 3 ISQZL and bits
            // 2-0 ISQZT. Each getter reads the register fresh, which also refreshes the cache.
            return (byte)((HAL_Dev_Get_rICONFG(ref Device) >> 6));
        }

        public void HAL_Dev_Set_rICURR(ref s_draderex_Gesture_Device Device, byte value)
        {
            value <<= 6;
            Write_ICFG_Mask(ref Device, 0xc0, value);
        }
        
        public byte HAL_Dev_Get_rIIEN(ref s_draderex_Gesture_Device Device)
        {
            return (byte)((HAL_Dev_Get_rICONFG(ref Device) & 0x20) >> 5);
        }

        public void HAL_Dev_Set_rIIEN(ref s_draderex_Gesture_Device Device, byte value)
        {
            // Any nonzero value sets bit 5 and zero clears it; the two setters below follow the
            // same pattern for bits 4 and 3.
            Write_ICFG_Mask(ref Device, 0x20, (byte)(value == 0 ? 0: 32));
        }
        
        public byte HAL_Dev_Get_rISLR(ref s_draderex_Gesture_Device Device)
        {
            return (byte)((HAL_Dev_Get_rICONFG(ref Device) & 0x10) >> 4);
        }

        public void HAL_Dev_Set_rISLR(ref s_draderex_Gesture_Device Device, byte value)
        {
            Write_ICFG_Mask(ref Device, 0x10, (byte)(value == 0 ? 0: 16));
        }
        
        public byte HAL_Dev_Get_rISQZL(ref s_draderex_Gesture_Device Device)
        {
            return (byte)((HAL_Dev_Get_rICONFG(ref Device) & 0x08) >> 3);
        }

        public void HAL_Dev_Set_rISQZL(ref s_draderex_Gesture_Device Device, byte value)
        {
            Write_ICFG_Mask(ref Device, 0x08, (byte)(value == 0 ? 0 : 8));
        }
        
        public byte HAL_Dev_Get_rISQZT(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(HAL_Dev_Get_rICONFG(ref Device) & 0x07);
        }

        public void HAL_Dev_Set_rISQZT(ref s_draderex_Gesture_Device Device, byte value)
        {
            value = (byte)(value & 0x07);
            Write_ICFG_Mask(ref Device, 0x07, value);
        }
        
      
        
        /// <summary>
        /// Codes 0 to 7 map to 0, 5, 9, 17, 33, 65, 129 and 257; above code 0, each entry is 2 to
        /// the power (code + 1), plus 1.
        /// </summary>
        public int HAL_Dev_Convert_rISQZT_ISQZTx(byte reg)
        {
            reg = (byte)(reg & 0x07);
            if (reg == 0)
                return 0;
            else if (reg == 1)
                return 5;
            else if (reg == 2)
                return 9;
            else if (reg == 3)
                return 17;
            else if (reg == 4)
                return 33;
            else if (reg == 5)
                return 65;
            else if (reg == 6)
                return 129;
            else
                return 257;
        }
        public int HAL_Dev_Get_ISQZTx(ref s_draderex_Gesture_Device Device)
        {
            byte reg = (byte)(HAL_Dev_Get_rICONFG(ref Device) & 0x07);
            return (HAL_Dev_Convert_rISQZT_ISQZTx(reg));
        }

        public void HAL_Dev_Set_ISQZTx(ref s_draderex_Gesture_Device Device, int value)
        {
            // The value rounds up to the next table entry, so 20 becomes code 4 (33).
            byte reg = HAL_Dev_Convert_ISQZTx_rISQZT(value);
            HAL_Dev_Set_rISQZT(ref Device, (byte)(reg));
        }
        
        public byte HAL_Dev_Convert_ISQZTx_rISQZT(int value)
        {
            byte reg;
            // Zero selects code 0. Any value from below zero through 5 selects code 1, and
            // anything above 129 selects code 7.
            if (value == 0)
            {
                reg = 0;
                value = 0;
            }
            else if (value <= 5)
                reg = 1;
            else if (value <= 9)
                reg = 2;
            else if (value <= 17)
                reg = 3;
            else if (value <= 33)
                reg = 4;
            else if (value <= 65)
                reg = 5;
            else if (value <= 129)
                reg = 6;
            else
                reg = 7;
            return (reg);
        }
        
        /// <summary>
        /// Same as the int overload, but it returns the table value actually programmed: 20 returns
        /// 33.
        /// </summary>
        public int HAL_Dev_Set_ISQZTx(ref s_draderex_Gesture_Device Device, byte value)
        {
            byte reg = HAL_Dev_Convert_ISQZTx_rISQZT(value);
            HAL_Dev_Set_rISQZT(ref Device, reg);
            return (HAL_Dev_Convert_rISQZT_ISQZTx(reg));
        }

        // CLEAR INTERRUPT FUNCTIONS///////////////////
        public void HAL_Dev_IIClear()
        {
            // Writes a zero data byte to the clear address; the IR_Beam region has raw-byte
            // versions for the same addresses.
            HAL_I2C_WriteRegByte( rIICLEAR, 0);
        }
        
        public void HAL_Dev_IForce()
        {
            HAL_I2C_WriteRegByte( rIFORCE,  0);
        }
        
        public void HAL_Dev_PIClear()
        {
            HAL_I2C_WriteRegByte( rPICLEAR, 0);
        }
        
        public void HAL_Dev_CIClear()
        {
            HAL_I2C_WriteRegByte( rCICLEAR, 0);
        }
        
        public void HAL_Dev_AIClear()
        {
            HAL_I2C_WriteRegByte( rAICLEAR, 0);
        }

        public void HAL_Dev_Get_RAM128(ref s_draderex_Gesture_Device Device)
        {
            byte[] wrdata = new byte[128];

            // Makes one single-byte read for each address 0x00-0x7F, 128 locked transfers in all,
            // then replaces the cache array.
            for (byte i = 0; i < 0x80; i++)
            {
                wrdata[i] = HAL_I2C_ReadRegByte(i);
            }
            Device.IRB_DATA = wrdata;
        }

        ///////////RAM///////////////
        public string[] HAL_Dev_Get_RAM(ref s_draderex_Gesture_Device Device)
        {
            byte[] rdata = new byte[16];
            byte[] wrdata = new byte[128];

            string[] tempstr = new string[128];
            int tcnt = 0;
            // Eight 16-byte burst reads cover addresses 0x00-0x7F. Each byte also becomes a
            // two-digit upper-case hex string, so 10 becomes "0A".
            for (int i = (byte)0x00; i < 0x80; i += 16)
            {
                HAL_I2C_ReadRegBytes((byte)i, 16, rdata);

                for (int j = 0; j < 16; j++)
                {
                    wrdata[tcnt] = rdata[j];
                    tempstr[tcnt++] = Convert.ToString((rdata[j]), 16).PadLeft(2, '0').ToUpper();
                }
            }
            // The cache is replaced with a new 128-byte array, which the RAM writers later copy
            // into.
            Device.IRB_DATA = wrdata;
            return tempstr;
        }

        /// <summary>
        /// Uses the same chunked write and cache copy as HAL_Dev_Set_RAM(byte[]).
        /// </summary>
        public void HAL_Dev_Set_RAM128(ref s_draderex_Gesture_Device Device, byte len, byte[] wrdata)
        {
            if (wrdata == null) return;
            if (wrdata.Length > 128)
                return;
            int l_Rlen = wrdata.Length;

            byte[] rdata = new byte[16];
            int i;
            for (i = (byte)0x00; i < 0x80; i += 16)
            {
                if (l_Rlen <= 15)
                {
                    int j;
                    for (j = 0; j < l_Rlen; j++)
                        rdata[j] = wrdata[i + j];

                    HAL_I2C_WriteRegBytes((byte)i, rdata, (byte)l_Rlen);
                    l_Rlen = 0;
                }
                else
                {
                    int j;
                    for (j = 0; j < 16; j++)
                        rdata[j] = wrdata[i + j];

                    HAL_I2C_WriteRegBytes((byte)i, rdata, 16);
                    l_Rlen -= 16;
                }
                if (l_Rlen == 0) i = 1000;
            }
            byte[] DeviceData = Device.IRB_DATA;
            for (i = 0; i < wrdata.Length; i++)
                DeviceData[i] = wrdata[i];
            Device.IRB_DATA = DeviceData;
        }

        public void HAL_Dev_Set_RAM(ref s_draderex_Gesture_Device Device, string[] wrdata)
        {
            if (wrdata == null) return;
            if (wrdata.Length > 128) return;
            byte[] bdata = new byte[wrdata.Length];

            // Each string is converted by ctools.string_to_byte with base argument 16, and the
            // byte[] overload then does the chunked write.
            for (int i = 0; i < wrdata.Length; i++)
                bdata[i] = ctools.string_to_byte(wrdata[i], 16);

            HAL_Dev_Set_RAM(ref Device, bdata);
        }

        public void HAL_Dev_Set_RAM128ToZero(ref s_draderex_Gesture_Device Device)
        {
            // The 128 zero bytes go through HAL_Dev_Set_RAM as eight full chunks.
            byte[] wrdata = new byte[128];
            for (int i = 0; i < wrdata.Length; i++)
                wrdata[i] = 0;
            HAL_Dev_Set_RAM(ref Device, wrdata);
        }

        public void HAL_Dev_Set_RAM(ref s_draderex_Gesture_Device Device, byte[] wrdata)
        {
            // A null array, or one longer than 128 bytes, returns without writing anything.
            if (wrdata == null) return;
            if (wrdata.Length > 128)
                return;
            int l_Rlen = wrdata.Length;

            byte[] rdata = new byte[16];
            int i;
            // Writes 16-byte chunks from address 0 until 15 or fewer bytes are left, and those go
            // as one short chunk. Example: 40 bytes write 16 at 0x00, 16 at 0x10 and 8 at 0x20.
            for (i = (byte)0x00; i < 0x80; i += 16)
            {
                if (l_Rlen <= 15)
                {
                    int j;
                    for (j = 0; j < l_Rlen; j++)
                        rdata[j] = wrdata[i + j];

                    HAL_I2C_WriteRegBytes((byte)i, rdata, (byte)l_Rlen);
                    l_Rlen = 0;
                }
                else
                {
                    int j;
                    for (j = 0; j < 16; j++)
                        rdata[j] = wrdata[i + j];

                    HAL_I2C_WriteRegBytes((byte)i, rdata, 16);
                    l_Rlen -= 16;
                }
                // Moving i past 0x80 ends the loop once everything is written; with exactly 32
                // bytes it stops after the second full chunk.
                if (l_Rlen == 0) i = 1000;
            }
            // Copies into the existing Device.IRB_DATA array, which must be at least wrdata.Length
            // long, such as the 128-byte array left by HAL_Dev_Get_RAM or HAL_Dev_Get_RAM128.
            byte[] DeviceData = Device.IRB_DATA;
            for (i = 0; i < wrdata.Length; i++)
                DeviceData[i] = wrdata[i];
            Device.IRB_DATA = DeviceData;
        }

        /// <summary>
        /// Clears bits 7-6 of ICONFG and of IBT by reading each register from the chip and writing
        /// it back, writes zero to RCAR, and caches each result.
        /// </summary>
        public void HAL_Dev_InitialIzeReservedBitsForIRBeam(ref s_draderex_Gesture_Device Device)
		{
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
			Device.IConfig =(byte)(Device.IConfig & 0x3f ); 	//de assign pwr mode 
            HAL_I2C_WriteRegByte(rICONFG, Device.IConfig);

            HAL_Dev_Set_rRCARIER(ref Device, 0x00);  //read only value bit 0 high

            Device.IBT = HAL_I2C_ReadRegByte(rIBT);
			Device.IBT=(byte)(Device.IBT & 0x3f);	//de assign BITT pulses
            HAL_I2C_WriteRegByte(rIBT, Device.IBT);
			
		}
		
		
        /// <summary>
        /// Stops a running IR beam transfer: empties its data and timing registers, waits for the
        /// busy bit to drop, then puts the saved settings back. Returns true if busy cleared before
        /// the poll limit.
        /// </summary>
        public bool HAL_Dev_Abort_IRBeamTransmit(ref s_draderex_Gesture_Device Device)
		{
			byte l_isnl;
			byte l_isoff;
			byte l_ipnl;
			byte l_ipoff;
			byte l_ibt;
			byte l_islen;
            string[] l_IRAM;
			
            // These are saved first because the zeroing below overwrites them.
            l_isnl = HAL_Dev_Get_rISNL(ref Device);   
            l_isoff = HAL_Dev_Get_rISOFF(ref Device);     
            l_ipnl = HAL_Dev_Get_rIPNL(ref Device);       
            l_ipoff  = HAL_Dev_Get_rIPOFF(ref Device);    
            l_ibt = HAL_Dev_Get_rIBT(ref Device);         
            l_islen = HAL_Dev_Get_rISLEN(ref Device);     
			
            // This read also replaces Device.IRB_DATA with a fresh 128-byte array, which the later
            // HAL_Dev_Set_RAM calls copy into.
            l_IRAM = HAL_Dev_Get_RAM(ref Device);
            HAL_Dev_Set_RAM128ToZero(ref Device);
			
            HAL_Dev_Set_rISNL(ref Device, 0);
            HAL_Dev_Set_rISOFF(ref Device, 0);
            HAL_Dev_Set_rIPNL(ref Device, 0);
            HAL_Dev_Set_rIPOFF(ref Device, 0);
            HAL_Dev_Set_rIBT(ref Device, 0);
            HAL_Dev_Set_rISLEN(ref Device, 0);
			
			bool	l_IRBeamISDone;
			int timeout_cnt;

			l_IRBeamISDone = false;
			timeout_cnt = 3000; //30 Seconds
			// Polls ISTATUS bit 0 every 10 ms, up to 3000 times.
			do
			{
				if (!HAL_Get_IBUSY(ref Device))
				{
					l_IRBeamISDone = true;
				}
				else
				{
                    ctools.timeDelay(10, "ms");
					timeout_cnt--;
					if (timeout_cnt == 0)
					{
						break;
					}
				}
				}
			while (!l_IRBeamISDone);

			// On timeout nothing is restored: the RAM and the registers stay zero and false is
			// returned.
			if(l_IRBeamISDone)
			{
				// The saved RAM goes back as hex strings through the string[] overload.
				HAL_Dev_Set_RAM(ref Device, l_IRAM);
                HAL_Dev_Set_rISNL(ref Device, l_isnl);
                HAL_Dev_Set_rISOFF(ref Device, l_isoff);
                HAL_Dev_Set_rIPNL(ref Device, l_ipnl);
                HAL_Dev_Set_rIPOFF(ref Device, l_ipoff);
                // ISLEN is not among the restored registers and stays at zero.
                HAL_Dev_Set_rIBT(ref Device, l_ibt);
			}

			return l_IRBeamISDone;
			
		}


		
		
        #endregion


        #region Multiple_Reads_n_Writes

        /// <summary>
        /// Both forwarders call the lock-wrapped versions, so they also go through _locker.
        /// </summary>
        public bool HAL_ReadWriteMultipleRegisters_I2C(ref byte[,] add_data, bool READ_write)
        {
            bool returnval = ReadWriteMultipleRegisters_I2C(ref add_data, READ_write);
            return returnval;
        }

        public bool HAL_ReadWriteVariableInFirmware(ref ushort[,] var, string type, bool READ_write)
        {
            bool returnval = ReadWriteVariableInFirmware( ref var,  type,  READ_write);
            return returnval;
        }

        public byte[] getAvailibleGestureData_raw()
        {
            byte flags;
            // count goes in as the buffer size and comes back as the number of bytes delivered,
            // and the result is trimmed to that many.
            byte count = 56;
            byte[] rdata = new byte[56];

            bool success = Read_Interrupt_Queue_Data(out flags, ref count, rdata);

            byte[] _gestureData = new byte[count];
            Array.Copy(rdata, _gestureData, count);

            return _gestureData;
        }



        /// <summary>
        /// Reads ISTATUS bit 0 fresh, as HAL_Get_bBUSY does; the Device overload also caches the
        /// whole byte.
        /// </summary>
        public bool HAL_Get_IBUSY()
		{
			byte  l_reg;
            l_reg = HAL_I2C_ReadRegByte(rISTATUS);
			l_reg &= 0x01;
			if (l_reg == 0x00)  
				return false;
			else
				return true;
		}

        public bool HAL_Get_IBUSY(ref s_draderex_Gesture_Device Device)
        {
            byte l_reg;
            Device.ISTATUS = HAL_I2C_ReadRegByte(rISTATUS);
             l_reg = Device.ISTATUS;
            l_reg &= 0x01;
            if (l_reg == 0x00)
                return false;
            else
                return true;
        }
        
        /// <summary>
        /// SLEW is ICONFG bit 4 and ISQZL is bit 3; these bool getters read the chip each time.
        /// </summary>
        public bool HAL_Get_SLEW()
		{
			byte  l_reg;
            l_reg = HAL_I2C_ReadRegByte(rICONFG);
			l_reg &= 0x10;
			if (l_reg == 0x00)  
				return false;
			else
				return true;
		}

        public bool HAL_Get_SLEW(ref s_draderex_Gesture_Device Device)
        {
            byte l_reg;
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
            l_reg = Device.IConfig;
            l_reg &= 0x10;
            if (l_reg == 0x00)
                return false;
            else
                return true;
        }
        
        public bool HAL_Get_ISQZL(ref s_draderex_Gesture_Device Device)
        {
            byte l_reg;
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
            l_reg = Device.IConfig;
            l_reg &= 0x08;
            if (l_reg == 0x00)
                return false;
            else
                return true;
        }

        public bool HAL_Get_ISQZL()
		{
			byte  l_reg;
            l_reg = HAL_I2C_ReadRegByte(rICONFG);
			l_reg &= 0x08;
			if (l_reg == 0x00)  
				return false;
			else
				return true;
		}

        /// <summary>
        /// Tests Enable bit 7, the bit HAL_Dev_Set_IRB_Enable controls, and refreshes
        /// Device.Enable.
        /// </summary>
        public bool HAL_Get_IBEN(ref s_draderex_Gesture_Device Device)
        {
            byte l_reg;
            Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
            l_reg = Device.Enable;
            l_reg &= 0x80;
            if (l_reg == 0x00)
                return false;
            else
                return true;
        }


        public void HAL_Set_SLEW(ref s_draderex_Gesture_Device Device, bool enable)
        {
            // Reads ICONFG fresh rather than trusting the cache, sets or clears bit 4 (0xEF clears
            // only that bit), writes the byte back, and leaves the cache equal to what was
            // written.
            byte l_reg = HAL_I2C_ReadRegByte(rICONFG);
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
            if (enable)
                Device.IConfig = (byte)(Device.IConfig | 0x10);
            else
                Device.IConfig = (byte)(Device.IConfig & 0xef);
            HAL_I2C_WriteRegByte(rICONFG, Device.IConfig);
        }
        
        public void HAL_Set_ISQZL(ref s_draderex_Gesture_Device Device, bool enable)
        {
            byte l_reg = HAL_I2C_ReadRegByte(rICONFG);
            Device.IConfig = HAL_I2C_ReadRegByte(rICONFG);
            if (enable)
                Device.IConfig = (byte)(Device.IConfig | 0x08);
            else
                Device.IConfig = (byte)(Device.IConfig & 0xf7);
            HAL_I2C_WriteRegByte(rICONFG, Device.IConfig);
        }

        public bool HAL_Get_bBUSY()
		{
			byte  l_reg;
            l_reg = HAL_I2C_ReadRegByte(rISTATUS);
			l_reg &= 0x01;
			if (l_reg == 0x00)  
				return false;
			else
				return true;
		}
        
		public void HAL_set_rENABLE_IRbeam()
		{
			// 0x89 sets exactly the bits that HAL_Dev_Set_Power_On, HAL_Dev_Set_Wait_Enable and
			// HAL_Dev_Set_IRB_Enable control (0x01, 0x08, 0x80) and clears every other Enable bit.
			// Device.Enable is not updated, so refresh it with HAL_Dev_Get_Enable before
			// Write_Enable_Mask is used.
			byte l_reg = 0x89;
            HAL_I2C_WriteRegByte(rENABLE, l_reg);
		}
		
        
		/// <summary>
		/// Starts from 0x60 and ORs the options in. IQZT is not masked, so it should stay within
		/// 0..7 to avoid touching the other bits.
		/// </summary>
		public void HAL_set_rICONFG(bool slew, byte IQZT, bool ISQL)
		{
			byte l_reg = 0x60;
			if (slew)
				l_reg |= 0x10;	//Slope of Edges
			if (ISQL)
				l_reg |= 0x08;	//Sequence Beam Transmit
			l_reg |= IQZT;	//Sequence Beam Transmit

            // Device.IConfig is not updated here either.
            HAL_I2C_WriteRegByte( rICONFG, l_reg);
		}
		
        
		/// <summary>
		/// The HAL_set_r* writers below each write one register and touch no Device cache.
		/// </summary>
		public void HAL_set_rRCAR(byte x)
		{
            HAL_I2C_WriteRegByte(rRCAR, x);
		}
		
		public void HAL_set_rISNL(byte x)
		{
            HAL_I2C_WriteRegByte(rISNL, x);
		}
		public void HAL_set_rISOFF(byte x)
		{
            HAL_I2C_WriteRegByte(rISOFF, x);
		}
		public void HAL_set_rIPNL(byte x)
		{
            HAL_I2C_WriteRegByte(rIPNL, x);
		}
		public void HAL_set_rIPOFF(byte x)
		{
            HAL_I2C_WriteRegByte(rIPOFF, x);
		}
		public void HAL_set_rIBT(byte x)
		{
            HAL_I2C_WriteRegByte(rIBT, x);
		}
		public void HAL_set_rISLEN(byte x)
		{
            HAL_I2C_WriteRegByte(rISLEN, x);
		}

        public void HAL_Dev_Set_IRBeam_rLDrive(byte rpower)
        {
            // Takes milliamps: 100, 50 and 25 map to codes 0, 1 and 2, and any other value, 12
            // included, maps to code 3. Device.Prox_Drive_mA is not updated.
            if (rpower == 100)
                rpower = 0;
            else if (rpower == 50)
                rpower = 1;
            else if (rpower == 25)
                rpower = 2;
            else
                rpower = 3;
            byte power_code = (byte)(rpower << 6);
            HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xc0, power_code);
        }
 
        
        public void HAL_Dev_Set_RAM128(byte[] wrdata)
        {
            if (wrdata == null) return;
            // Requires exactly 128 bytes and writes eight full 16-byte chunks without touching
            // Device.IRB_DATA.
            if (wrdata.Length != 128) return;

            byte[] rdata = new byte[16];
            for (int i = 0; i < 128; i += 16)
            {
                for (int j = 0; j < 16; j++)
                    rdata[j] = wrdata[i + j];

                HAL_I2C_WriteRegBytes((byte)i, rdata, 16);
            }
        }

        public byte HAL_Dev_Get_GPENTH(ref s_draderex_Gesture_Device Device)
        {
            // GPENTH shares address 0xA0 with ICONFG and RCONFIG1, so this write changes what
            // those names read back.
            Device.GPENTH = HAL_I2C_ReadRegByte(rGPENTH);
            return Device.GPENTH;
        }

        public void HAL_Dev_Set_GPENTH(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGPENTH, x);
            Device.GPENTH = x;
        }

        public byte HAL_Dev_Get_GEXTH(ref s_draderex_Gesture_Device Device)
        {
            // GEXTH shares address 0xA1 with RCAR, so HAL_Dev_Set_rRCARIER and the IR beam
            // initialisation write this same byte.
            Device.GEXTH = HAL_I2C_ReadRegByte(rGEXTH);
            return Device.GEXTH;
        }

        public void HAL_Dev_Set_GEXTH(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGEXTH, x);
            Device.GEXTH = x;
        }

        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register rGCNFG1////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_GCNFG1(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG1 = HAL_I2C_ReadRegByte(rGCNFG1);
            return Device.GCNFG1;
        }

        public void HAL_Dev_Set_GCNFG1(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGCNFG1, x);
            Device.GCNFG1 = x;
        }

        private void Write_GCNFG1_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            // Works like the other mask helpers, starting from the cached Device.GCNFG1.
            byte tempreg = Device.GCNFG1;
            
            tempreg = (byte)(tempreg & ~(mask));
            data= (byte)(data & mask);
            tempreg =(byte)(tempreg | data);
            HAL_Dev_Set_GCNFG1(ref Device, tempreg);
        }

        public byte HAL_Dev_Get_Gesture_FIFO_Thresh(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_GCNFG1(ref Device);
            // In GCNFG1 the FIFO threshold is bits 7-6, the exit mask bits 5-2 and the exit
            // persistence bits 1-0. Each getter reads the register fresh and caches it.
            return (byte)((Device.GCNFG1 >> 6));
        }

        public void HAL_Dev_Set_Gesture_FIFO_Thresh(ref s_draderex_Gesture_Device Device, byte value)
        {
            value <<= 6;
            Write_GCNFG1_Mask(ref Device, 0xc0, value);
        }

        public byte HAL_Dev_Get_Gesture_Exit_Mask(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_GCNFG1(ref Device);
            return (byte)((Device.GCNFG1 & 0x3c) >> 2);
        }

        public void HAL_Dev_Set_Gesture_Exit_Mask(ref s_draderex_Gesture_Device Device, byte value)
        {
            // The value is shifted into bits 5-2 and anything above four bits is dropped, so 0x1F
            // writes 0x0F.
            value <<= 2;
            Write_GCNFG1_Mask(ref Device, 0x3c, value);
        }

        public byte HAL_Dev_Get_Gesture_Exit_Pers(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_GCNFG1(ref Device);
            return (byte)(Device.GCNFG1 & 0x03);
        }

        public void HAL_Dev_Set_Gesture_Exit_Pers(ref s_draderex_Gesture_Device Device, byte value)
        {
            // value is written unshifted, and the mask keeps only its low two bits.
            Write_GCNFG1_Mask(ref Device, 0x03, value);
        }

        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register rGCNFG2////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_GCNFG2(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG2 = HAL_I2C_ReadRegByte(rGCNFG2);
            return Device.GCNFG2;
        }

        public void HAL_Dev_Set_GCNFG2(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGCNFG2, x);
            Device.GCNFG2 = x;
        }
        
        public byte HAL_Dev_Get_Gesture_xGain(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_Gesture_rGain(ref Device);
            return Device.Gesture_xGain;
        }

        public byte HAL_Dev_Set_Gesture_xGain(ref s_draderex_Gesture_Device Device, byte gain)
        {
            byte rgain = 0;
            // The thresholds are 2, 4 and 8: gain 3 gives code 1 (2x), 5 gives code 2 (4x), and 8
            // or more gives code 3 (8x).
            if (gain < 2)
                rgain = 0;
            else if (gain < 4)
                rgain = 1;
            else if (gain < 8)
                rgain = 2;
            else
                rgain = 3;
            HAL_Dev_Set_Gesture_rGain(ref Device, rgain);
            return Device.Gesture_xGain;
        }

        public byte HAL_Dev_Get_Gesture_rGain(ref s_draderex_Gesture_Device Device)
        {
            // Gesture gain is GCNFG2 bits 6-5; codes 0 to 3 mean 1x, 2x, 4x and 8x.
            byte reg = (byte)((HAL_I2C_ReadRegByte(rGCNFG2) & 0x60) >> 5);
            if (reg == 0)
                Device.Gesture_xGain = 1;
            if (reg == 1)
                Device.Gesture_xGain = 2;
            if (reg == 2)
                Device.Gesture_xGain = 4;
            if (reg == 3)
                Device.Gesture_xGain = 8;
            return reg;
        }

        public void HAL_Dev_Set_Gesture_rGain(ref s_draderex_Gesture_Device Device, byte rgain)
        {
            HAL_I2C_WriteRegByte_Mask(rGCNFG2, 0x60, (byte)(rgain << 5));

            if (rgain == 0)
                Device.Gesture_xGain = 1;
            if (rgain == 1)
                Device.Gesture_xGain = 2;
            if (rgain == 2)
                Device.Gesture_xGain = 4;
            if (rgain == 3)
                Device.Gesture_xGain = 8;
        }

        public byte HAL_Dev_Get_Gesture_xGWTime(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_Gesture_rGWTime(ref Device);
            return Device.Gesture_xGWTime;
        }

        public byte HAL_Dev_Set_Gesture_xGWTime(ref s_draderex_Gesture_Device Device, byte time)
        {
            byte rTime = 0;
            // The requested wait rounds down to a table step: 0, 1, 2, 3, 5, 8, 11 or 14 for codes
            // 0 to 7. Example: 6 lies between 5 and 8, so it gives code 4 and Gesture_xGWTime
            // becomes 5.
            if (time < 1)
                rTime = 0;
            else if (time < 2)
                rTime = 1;
            else if (time < 3)
                rTime = 2;
            else if (time < 5)
                rTime = 3;
            else if (time < 8)
                rTime = 4;
            else if (time < 11)
                rTime = 5;
            else if (time < 14)
                rTime = 6;
            else
                rTime = 7;
            HAL_Dev_Set_Gesture_rGWTime(ref Device, rTime);
            return Device.Gesture_xGWTime;

        }
        
        public byte HAL_Dev_Get_Gesture_rGWTime(ref s_draderex_Gesture_Device Device)
        {
            // The wait code is GCNFG2 bits 2-0.
            byte reg = (byte)(HAL_I2C_ReadRegByte(rGCNFG2) & 0x07);
            if (reg == 0)
                Device.Gesture_xGWTime = 0;
            if (reg == 1)
                Device.Gesture_xGWTime = 1;
            if (reg == 2)
                Device.Gesture_xGWTime = 2;
            if (reg == 3)
                Device.Gesture_xGWTime = 3;
            if (reg == 4)
                Device.Gesture_xGWTime = 5;
            if (reg == 5)
                Device.Gesture_xGWTime = 8;
            if (reg == 6)
                Device.Gesture_xGWTime = 11;
            if (reg == 7)
                Device.Gesture_xGWTime = 14;
            return reg;

        }
        
        /// <summary>
        /// Works like the other cached mask helpers, on Chip.Device.GCNFG2.
        /// </summary>
        private void Write_GCNFG2_Mask(ref s_draderex_Color_Prox_Gesture_Chip Chip, byte mask, byte data)
        {
            byte tempreg = Chip.Device.GCNFG2;

            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_GCNFG2(ref Chip.Device, tempreg);
        }
        
        public void HAL_Dev_Set_Gesture_rGWTime(ref s_draderex_Gesture_Device Device, byte rTime)
        {
            // rTime is written unshifted with mask 0x07, and only codes 0 to 7 update the cache.
            HAL_I2C_WriteRegByte_Mask(rGCNFG2, 0x07, rTime);
            if (rTime == 0)
                Device.Gesture_xGWTime = 0;
            if (rTime == 1)
                Device.Gesture_xGWTime = 1;
            if (rTime == 2)
                Device.Gesture_xGWTime = 2;
            if (rTime == 3)
                Device.Gesture_xGWTime = 3;
            if (rTime == 4)
                Device.Gesture_xGWTime = 5;
            if (rTime == 5)
                Device.Gesture_xGWTime = 8;
            if (rTime == 6)
                Device.Gesture_xGWTime = 11;
            if (rTime == 7)
                Device.Gesture_xGWTime = 14;
        }

        public byte HAL_Dev_Get_Gesture_Drive_mA(ref s_draderex_Gesture_Device Device)
        {
            HAL_Dev_Get_Gesture_rDrive(ref Device);
            return Device.Gesture_Drive_mA;
        }

        public byte HAL_Dev_Set_Gesture_Drive_mA(ref s_draderex_Gesture_Device Device, byte power)
        {
            byte power_mask = 0;
            byte power_code = 0;

            Device.Gesture_Drive_mA = power;

            // Rounds the same way as HAL_Dev_Set_Prox_Drive_mA but writes GCNFG2 bits 4-3 (code
            // shifted by 3, mask 0x18). Again the cache holds the requested value and the return
            // holds the chosen one.
            if (power < 25)
            {
                power_code = 3;
                power_mask = 12;
            }
            else if (power < 50)
            {
                power_code = 2;
                power_mask = 25;
            }
            else if (power < 100)
            {
                power_code = 1;
                power_mask = 50;
            }
            else
            {
                power_code = 0;
                power_mask = 100;
            }
            power_code <<= 3;
            HAL_I2C_WriteRegByte_Mask(rGCNFG2, 0x18, power_code);
            return power_mask;
        }
        
        public byte HAL_Dev_Set_Gesture_rDrive(ref s_draderex_Gesture_Device Device, byte rpower)
        {
            byte power_mask;
            byte power_code = (byte)(rpower << 3);
            HAL_I2C_WriteRegByte_Mask(rGCNFG2, 0x18, power_code);

            if (rpower == 0)
                power_mask = 100;
            else if (rpower == 1)
                power_mask = 50;
            else if (rpower == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Gesture_Drive_mA = power_mask;
            return power_mask;
        }

        public byte HAL_Dev_Get_Gesture_rDrive(ref s_draderex_Gesture_Device Device)
        {
            byte power_mask;
            // The gesture drive code is GCNFG2 bits 4-3, separate from the proximity drive in
            // CONTROL.
            byte power_code = (byte)((HAL_I2C_ReadRegByte(rGCNFG2) & 0x18) >> 3);

            if (power_code == 0)
                power_mask = 100;
            else if (power_code == 1)
                power_mask = 50;
            else if (power_code == 2)
                power_mask = 25;
            else
                power_mask = 12;
            Device.Gesture_Drive_mA = power_mask;
            return power_code;
        }



        
        public byte HAL_Dev_Get_GOffset_N(ref s_draderex_Gesture_Device Device)
        {
            Device.rGOffset_N = HAL_I2C_ReadRegByte(rGOFFSET_N);
            return Device.rGOffset_N;
        }

        public void HAL_Dev_Set_GOffset_N(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGOFFSET_N, x);
            Device.rGOffset_N = x;
        }

        public byte HAL_Dev_Get_GOffset_S(ref s_draderex_Gesture_Device Device)
        {
            Device.rGOffset_S = HAL_I2C_ReadRegByte(rGOFFSET_S);
            return Device.rGOffset_S;
        }

        public void HAL_Dev_Set_GOffset_S(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGOFFSET_S, x);
            Device.rGOffset_S = x;
        }

        public byte HAL_Dev_Get_GOffset_E(ref s_draderex_Gesture_Device Device)
        {
            Device.rGOffset_E = HAL_I2C_ReadRegByte(rGOFFSET_E);
            return Device.rGOffset_E;
        }

        public void HAL_Dev_Set_GOffset_E(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGOFFSET_E, x);
            Device.rGOffset_E = x;
        }

        public byte HAL_Dev_Get_GOffset_W(ref s_draderex_Gesture_Device Device)
        {
            Device.rGOffset_W = HAL_I2C_ReadRegByte(rGOFFSET_W);
            return Device.rGOffset_W;
        }

        public void HAL_Dev_Set_GOffset_W(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGOFFSET_W, x);
            Device.rGOffset_W = x;
        }

        public byte HAL_Dev_Get_GPULSE_GPLEN(ref s_draderex_Gesture_Device Device)
        {
            // Splits GPULSE into the length code (bits 7-6) and the pulse count (bits 5-0) in the
            // cache, and returns the raw byte.
            byte x=HAL_I2C_ReadRegByte(rGPULSE);
            Device.Gesture_rPLEN = (byte)(x >> 6);
            Device.Gesture_rPulse = (byte)(x & 0x3f);
            return x;
        }

        public void HAL_Dev_Set_GPULSE_GPLEN(ref s_draderex_Gesture_Device Device, byte GPLULSEs)
        {
            // Writes both fields at once as one byte: 0x8A caches pulse 10 and length 2.
            byte GPPulse6bits = (byte)(GPLULSEs & 0x03f);
            Device.Gesture_rPulse = GPPulse6bits;
            byte GESTPLEN2bits = (byte)(GPLULSEs >> 6);
            Device.Gesture_rPLEN = (byte)(GESTPLEN2bits&0x03);
            HAL_I2C_WriteRegByte(rGPULSE, GPLULSEs);
        }

        public byte HAL_Dev_Get_Gesture_Pulse(ref s_draderex_Gesture_Device Device)
        {
            Device.Gesture_rPulse = (byte)(HAL_I2C_ReadRegByte(rGPULSE) & 0x3f);
            return Device.Gesture_rPulse;
        }

        public void HAL_Dev_Set_Gesture_Pulse(ref s_draderex_Gesture_Device Device, byte pulse)
        {
            pulse &= 0x3f;
            HAL_I2C_WriteRegByte_Mask(rGPULSE, 0x3f, pulse);
            Device.Gesture_rPulse = pulse;
        }

        public byte HAL_Dev_Get_Gesture_Pulse_Len(ref s_draderex_Gesture_Device Device)
        {
            Device.Gesture_rPLEN = (byte)((HAL_I2C_ReadRegByte(rGPULSE)) >> 6);
            return Device.Gesture_rPLEN;
        }

        public void HAL_Dev_Set_Gesture_Pulse_Len(ref s_draderex_Gesture_Device Device, byte len)
        {
            HAL_I2C_WriteRegByte_Mask(rGPULSE, 0xc0, (byte)(len << 6));
            Device.Gesture_rPLEN = (byte)(len & 0x03);
        }

        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register rGCNFG3////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_GCNFG3(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG3 = HAL_I2C_ReadRegByte(rGCNFG3);
            return Device.GCNFG3;
        }

        public void HAL_Dev_Set_GCNFG3(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGCNFG3, x);
            Device.GCNFG3 = x;
        }

        private void Write_GCNFG3_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            byte tempreg = Device.GCNFG3;
            
            tempreg = (byte)(tempreg & ~(mask));
            data = (byte)(data & mask);
            tempreg = (byte)(tempreg | data);
            HAL_Dev_Set_GCNFG3(ref Device, tempreg);
        }

        public byte HAL_Dev_Get_Gesture_Dimension(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG3 = HAL_I2C_ReadRegByte(rGCNFG3);
            // The gesture dimension is GCNFG3 bits 1-0.
            return (byte)(Device.GCNFG3 & 0x03);
        }

        public void HAL_Dev_Set_Gesture_Dimension(ref s_draderex_Gesture_Device Device, byte value)
        {
            Write_GCNFG3_Mask(ref Device, 0x03, value);
        }

        /////////////////////////////////////////
        /////////////////////////////////////////
        ////////// register rGCNFG4////////////// 
        /////////////////////////////////////////
        /////////////////////////////////////////
        public byte HAL_Dev_Get_GCNFG4(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG4 = HAL_I2C_ReadRegByte(rGCNFG4);
            return Device.GCNFG4;
        }

        public void HAL_Dev_Set_GCNFG4(ref s_draderex_Gesture_Device Device, byte x)
        {
            HAL_I2C_WriteRegByte(rGCNFG4, x);
            Device.GCNFG4 = x;
        }

        private void Write_GCNFG4_Mask(ref s_draderex_Gesture_Device Device, byte mask, byte data)
        {
            byte tempreg = Device.GCNFG4;
            
            tempreg = (byte)(tempreg & ~(mask));
            data =(byte) (data & mask);
            tempreg =(byte)(tempreg | data);
            HAL_Dev_Set_GCNFG4(ref Device, tempreg);
        }

        public byte HAL_Dev_Get_Gesture_FIFO_GIEN_Clear(ref s_draderex_Gesture_Device Device)
        {
            // In GCNFG4, bit 2 is the FIFO clear, bit 1 the interrupt enable and bit 0 the mode.
            Device.GCNFG4 = HAL_I2C_ReadRegByte(rGCNFG4);
            return (byte)((Device.GCNFG4 & 0x04) >> 2);
        }

        public void HAL_Dev_Set_Gesture_FIFO_GIEN_Clear(ref s_draderex_Gesture_Device Device)
        {
            // Always sets bit 2 and takes the other bits from the cached GCNFG4.
            Write_GCNFG4_Mask(ref Device, 0x04, 0x04);
        }

        public byte HAL_Dev_Get_Gesture_Interrupt_Enable(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG4 = HAL_I2C_ReadRegByte(rGCNFG4);
            return (byte)((Device.GCNFG4 & 0x02)>>1);
        }

        public void HAL_Dev_Set_Gesture_Interrupt_Enable(ref s_draderex_Gesture_Device Device, byte value)
        {
            value <<= 1;
            Write_GCNFG4_Mask(ref Device, 0x02, value);
        }

        public byte HAL_Dev_Get_Gesture_Mode(ref s_draderex_Gesture_Device Device)
        {
            Device.GCNFG4 = HAL_I2C_ReadRegByte(rGCNFG4);
            return (byte)(Device.GCNFG4 & 0x01);
        }

        public void HAL_Dev_Set_Gesture_Mode(ref s_draderex_Gesture_Device Device, byte value)
        {
            Write_GCNFG4_Mask(ref Device, 0x01, value);
        }

        public byte HAL_Dev_Get_Gesture_FIFO_Level(ref s_draderex_Gesture_Device Device)
        {
            Device.GFIFO_Lvl = HAL_I2C_ReadRegByte(rGFLVL);
            return Device.GFIFO_Lvl ;
        }

        public byte HAL_Dev_Get_Gesture_Status(ref s_draderex_Gesture_Device Device)
        {
            Device.GStatus = HAL_I2C_ReadRegByte(rGSTATUS);
            return Device.GStatus;
        }

        public byte HAL_Dev_Get_Gesture_FIFO_OV(ref s_draderex_Gesture_Device Device)
        {
            // Overflow is GSTATUS bit 1, returned as 0 or 1; valid is bit 0.
            return (byte)((HAL_Dev_Get_Gesture_Status(ref Device)& 0x02) >>1);
        }

        public byte HAL_Dev_Get_Gesture_Valid(ref s_draderex_Gesture_Device Device)
        {
            return (byte)(HAL_Dev_Get_Gesture_Status(ref Device) & 0x01);
        }


        #endregion

        /// <summary>
        /// Each wrapper below holds _locker for one base call. They hide the base methods with new
        /// instead of overriding them, so the lock applies only when they are called through this
        /// class's type.
        /// </summary>
        public new void HAL_I2C_WriteRawByte(byte wrdata)
        {
            lock (_locker)
            {
                base.HAL_I2C_WriteRawByte(wrdata);
            }
        }

        public new byte HAL_I2C_ReadRegByte(byte reg)
        {
            lock (_locker)
            {
                // Returning from inside the lock releases it once the value has been computed.
                return base.HAL_I2C_ReadRegByte(reg);
            }
        }
                
        public new void HAL_I2C_ReadRegBytes(byte reg, byte Rlen, byte[] data)
        {
            lock (_locker)
            {
                base.HAL_I2C_ReadRegBytes(reg, Rlen, data);
            }
        }

        public new void HAL_I2C_WriteRegByte(byte reg, byte wrdata)
        {
            lock (_locker)
            {
                base.HAL_I2C_WriteRegByte(reg, wrdata);
            }
        }

        public new ushort HAL_I2C_ReadRegWord(byte reg)
        {
            lock (_locker)
            {
                return base.HAL_I2C_ReadRegWord(reg);
            }
        }

        public new byte HAL_I2C_WriteRegByte_Mask(byte reg, byte mask, byte data)
        {
            lock (_locker)
            {
                return base.HAL_I2C_WriteRegByte_Mask(reg, mask, data);
            }
        }

        public new bool ReadWriteMultipleRegisters_I2C(ref byte[,] add_data, bool READ_write)
        {
            lock (_locker)
            {
                return base.ReadWriteMultipleRegisters_I2C(ref add_data, READ_write);
            }
        }

        public new bool ReadWriteVariableInFirmware(ref ushort[,] var, string type, bool READ_write)
        {
            lock (_locker)
            {
                return base.ReadWriteVariableInFirmware(ref var, type, READ_write);
            }
        }

        /// <summary>
        /// MB2_API calls take the same lock as register access, so gesture queue reads cannot
        /// interleave with register transfers.
        /// </summary>
        public bool Setup_Gesture_Collection(byte gestureType, bool overwrite)
        {
            lock (_locker)
            {
                return MB2_API.Setup_Gesture_Collection(gestureType, overwrite);
            }
        }

        public bool Enable_Gesture_Collection(byte start)
        {
            lock (_locker)
            {
                return MB2_API.Enable_Gesture_Collection(start);
            }
        }

        public bool Set_HUB_Offset_Reg_Cal(byte start, byte hi_thresh, byte lo_thresh)
        {
            lock (_locker)
            {
                return MB2_API.Set_HUB_Offset_Reg_Cal(start, hi_thresh, lo_thresh);
            }
        }

        public bool Get_HUB_Offset_Reg_Cal_State(ref byte state)
        {
            lock (_locker)
            {
                return MB2_API.Get_HUB_Offset_Reg_Cal_State(ref state);
            }
        }

        public bool Read_Interrupt_Queue_Data(out byte flags, ref byte count, byte[] rdata)
        {
            lock (_locker)
            {
                return MB2_API.Read_Interrupt_Queue_Data(out flags, ref count, rdata);
            }
        }

        /// <summary>
        /// Locked front ends for the base linked-list calls; they use new names instead of hiding
        /// the base methods.
        /// </summary>
        public bool Read_Device_LinkedList_Locked(ref byte entry, ref byte entries, ref string id)
        {
            lock (_locker)
            {
                return base.Read_Device_LinkedList(ref entry, ref entries, ref id);
            }
        }

        public bool Write_Device_LinkedList_Locked(ref byte entries, string id)
        {
            lock (_locker)
            {
                return base.Write_Device_LinkedList(ref entries, id);
            }
        }

        public bool LinkedList_Erase_Device_All_Locked()
        {
            lock (_locker)
            {
                return base.LinkedList_Erase_Device_All();
            }
        }

        /// <summary>
        /// overflow is 1 if any queue read in a batch had flag bit 0 set, and 0 otherwise; data is
        /// the batch in read order.
        /// </summary>
        public delegate void GestureDataHandler(int overflow, byte[] data);
        private GestureDataHandler UserHandler = null;
        /// <summary>
        /// Only the most recent worker is kept, and Stop_Gesture_Data_Collection cancels that one.
        /// </summary>
        private BackgroundWorker mWorker;

        /// <summary>
        /// Each call creates a new worker, hooks DoWork and ProgressChanged, stores the handler and
        /// starts the loop. BackgroundWorker raises ProgressChanged on the synchronization context
        /// current when RunWorkerAsync is called.
        /// </summary>
        public void Start_Gesture_Data_Collection(GestureDataHandler handler)
        {
            //start the asynchronous read operation in the background
            //set up backgroundworker
            mWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            //setup events for background worker
            mWorker.DoWork += new DoWorkEventHandler(mWorker_DoWork);
            mWorker.ProgressChanged += new ProgressChangedEventHandler(mWorker_ProgressChanged);

            UserHandler = handler;

            //start the async worker
            mWorker.RunWorkerAsync();
        }

        public void Stop_Gesture_Data_Collection()
        {
            //immediately return from UI request 
            //tell the background worker to stop

            if (mWorker == null)
                return;
            // Cancellation is only a request; the loop sees it at its next pass, after at most one
            // drain and one 30 ms sleep.
            mWorker.CancelAsync();
            // With the handler cleared, any report delivered after this point is dropped by
            // mWorker_ProgressChanged.
            UserHandler = null;
        }

        void mWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;

            byte flags;
            byte count = 56;
            byte[] rdata = new byte[56];

            List<byte> _gestureData = new List<byte>();
            // Collection is switched on once before the loop, and switched off and set up again
            // only after cancellation ends the loop.
            Enable_Gesture_Collection(1);
            while (true)
            {
                //if cancel has been requested skip everything and 
                //drop out of while loop
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                int overflow;
                overflow = 0;
                bool suck = true;
                _gestureData.Clear();
                // Drains the queue with reads of up to 56 bytes, repeated until one returns fewer
                // than 56, so a burst larger than the buffer is gathered into one batch. Example:
                // reads of 56, 56 and 10 bytes give one 122-byte batch.
                while (suck)
                {

                    // count must be reset before each read because the call overwrites it with the
                    // number of bytes delivered.
                    count = 56;
                    Read_Interrupt_Queue_Data(out flags, ref count, rdata);
                    if (count > 0)
                        _gestureData.AddRange(rdata.Take(count));

                    // Bit 0 of each read's flags is ORed in, so an overflow anywhere in the batch
                    // marks the whole batch.
                    overflow |= (flags & 0x01);
                    if (count < 56)
                        suck = false;
                }

                // A pass with no data reports nothing; otherwise the overflow flag travels in
                // ProgressPercentage and a copy of the bytes in UserState.
                if (_gestureData.Count > 0)
                    worker.ReportProgress(overflow, _gestureData.ToArray());

                // The pause between polls also bounds how quickly a cancel is noticed.
                System.Threading.Thread.Sleep(30);
            }
            Enable_Gesture_Collection(0);
            Setup_Gesture_Collection(7 , false);

        }


        void mWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // Checked because Stop_Gesture_Data_Collection may clear the handler while reports are
            // still in flight.
            if (UserHandler != null)
            {
                // Unpacks what mWorker_DoWork packed: ProgressPercentage goes back to the overflow
                // flag and UserState back to the byte array.
                UserHandler((int)e.ProgressPercentage,(byte[]) e.UserState);
            }

        }


    }


}
