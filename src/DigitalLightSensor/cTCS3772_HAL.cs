/*
 * Wraps the register map of a colour and proximity light sensor in get and set methods built on
 * the inherited HAL_I2C_* read and write calls. Most getters read a register, store a decoded form
 * in the caller's s_draderex_Device passed by ref, and return either the raw or the decoded value.
 * Most setters write the register and update the same cached field, so the struct mirrors the chip
 * as last read or written through this class. Time, gain and drive settings come in a raw
 * register-code form and an x form in physical units, and the x methods convert and delegate to
 * the raw ones. Proximity methods branch on MB2_API.Active_Device.Flags: a TCS3790 gets an 8-bit
 * proximity channel and a TMD3782 gets a different diode field.
 */
using System;
using APIStructures = lanvoVel.APIStructures;

namespace DigitalLightSensor
{
	/// <summary>
	/// Inherits the I2C transfer primitives from cMB2_API_I2C, and every bus access in the class
	/// goes through them.
	/// </summary>
	public class cTCS3772_HAL : cMB2_API_I2C
	{
		// Register Map
		//    D7     D6     D5     D4     D3     D2     D1     D0        Adrs Reset/Notes
		//    reserved                                                    0x00 0000_0000
		private static byte rENABLE = 0x080;		//   AEN   PEN   WEN   AIEN  PIEN        0x80 0000_0000
		private static byte rATIME = 0x081;		//                                        0x81 1111_1111
		private static byte rPTIME = 0x082; 	//                                        0x82 1111_1111
		private static byte rWTIME = 0x083; 	//                                        0x83 1111_1111
		private static byte rAILTL = 0x084; 	//                                        0x84 0000_0000
		private static byte rAILTH = 0x085; 	//                                        0x85 0000_0000
		private static byte rAIHTL = 0x086; 	//                                        0x86 1111_1111
		private static byte rAIHTH = 0x087; 	//                                        0x87 1111_1111
		private static byte rPILTL = 0x088; 	//                                        0x88 0000_0000
		private static byte rPILTH = 0x089; 	//                                        0x89 0000_0000
		private static byte rPIHTL = 0x08A; 	//                                        0x8A 1111_1111
		private static byte rPIHTH = 0x08B; 	//                                        0x8B 1111_1111
		private static byte rPERS = 0x08C; 	//    flc   cfc   apc   ppc               0x8C 0000_0000
		private static byte rCONFIG = 0x08D; 	//                wlong       pdrive      0x8D 0000_0000	
		private static byte rPPULSE = 0x08E; 	//                                        0x8E 0100_0000 
		private static byte rCONTROL = 0x08F; 	//   pdiode      again               psaten0x8F 0000_0000
		//    reserved                                                    0x90
		private static byte rREV = 0x091; 	//xxxx  xxxx  cfc   sic             svic      0x91 0011_0000
		private static byte rID = 0x092; 	//                                        0x92  
		private static byte rSTATUS = 0x093; 	//              cpsat  pgsat       pint cint avalid 0x93 0000_0000***
		/// <summary>
		/// The data channels are 16 bits wide, with the low byte at the listed address and the high
		/// byte at the next one, so word and block reads start at the low address.
		/// </summary>
		private static byte rCDATA = 0x094; 	//                                        0x94 0000_0000*** (& 95)
		private static byte rRDATA = 0x096; 	//                                        0x96 0000_0000*** (& 97)
		private static byte rGDATA = 0x098; 	//                                        0x98 0000_0000*** (& 99)
		private static byte rBDATA = 0x09A; 	//                                        0x9A 0000_0000*** (& 9B)
		private static byte rPDATA = 0x09C; 	//                                        0x9C 0000_0000*** (& 9D)

		// MB2 Interrupts
		public void HAL_Dev_Clear_Prox_Interrupt() { HAL_I2C_WriteRawByte((byte)0xE5); }
		/// <summary>
		/// These send one raw byte with no register address, and the three differ only in the
		/// constant sent.
		/// </summary>
		public void HAL_Dev_Clear_Color_Interrupt() { HAL_I2C_WriteRawByte((byte)0xE6); }
		public void HAL_Dev_Clear_Both_Interrupt() { HAL_I2C_WriteRawByte((byte)0xE7); }

		// Get and Set Register Values
		public Byte HAL_Dev_Get_Enable(ref APIStructures.s_draderex_Device Device)
		{
			// The whole ENABLE byte is cached undecoded.
			Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
			return Device.Enable;
		}
		public void HAL_Dev_Set_Enable(ref APIStructures.s_draderex_Device Device, Byte x)
		{
			// Writes the full byte, so every ENABLE bit is replaced, not just one field.
			HAL_I2C_WriteRegByte(rENABLE, x);
			Device.Enable = x;
		}
		public uint HAL_Dev_Get_Color_xTime(ref APIStructures.s_draderex_Device Device)
		{
			// The x form of a time register is 256 minus the raw count, so a larger raw value
			// means a shorter time: raw 0xFF gives 1 and raw 0 gives 256.
			return 256u - HAL_Dev_Get_Color_rTime(ref Device);
		}
		public void HAL_Dev_Set_Color_xTime(ref APIStructures.s_draderex_Device Device, uint time)
		{
			// Example: time 100 writes raw 156, and reading 156 back returns 100. Time 256 wraps
			// to raw 0 in the byte cast.
			HAL_Dev_Set_Color_rTime(ref Device, (byte)(256 - time));
		}
		public uint HAL_Dev_Get_Prox_xTime(ref APIStructures.s_draderex_Device Device)
		{
			// On a TCS3790 the raw getter always reports 255, so this returns 1.
			return 256 - HAL_Dev_Get_Prox_rTime(ref Device);
		}
		public void HAL_Dev_Set_Prox_xTime(ref APIStructures.s_draderex_Device Device, uint time)
		{
			HAL_Dev_Set_Prox_rTime(ref Device, (byte)(256 - time));
		}
		public uint HAL_Dev_Get_Wait_xTime(ref APIStructures.s_draderex_Device Device)
		{
			return 256 - HAL_Dev_Get_Wait_rTime(ref Device);
		}
		public void HAL_Dev_Set_Wait_xTime(ref APIStructures.s_draderex_Device Device, uint time)
		{
			HAL_Dev_Set_Wait_rTime(ref Device, (byte)(256 - time));
		}
		public Byte HAL_Dev_Get_Color_rTime(ref APIStructures.s_draderex_Device Device)
		{
			Byte x = HAL_I2C_ReadRegByte(rATIME);
			// Also refreshes ALS_xTime, so the cached x form tracks the raw value just read.
			Device.ALS_xTime = (uint)(256 - x);
			return x;
		}
		public void HAL_Dev_Set_Color_rTime(ref APIStructures.s_draderex_Device Device, uint rTime)
		{
			// The cache is set before the write, and only the low 8 bits of rTime reach the
			// register through the byte cast.
			Device.ALS_xTime = (uint)(256 - rTime);
			HAL_I2C_WriteRegByte(rATIME, (byte)rTime);
		}
		public uint HAL_Dev_Get_Prox_rTime(ref APIStructures.s_draderex_Device Device)
		{
			uint x;
			// A TCS3790 is treated as having a fixed proximity time: the register is not read, 255
			// is reported, and Prox_xTime is cached as 1.
			if (MB2_API.Active_Device.Flags.TCS3790)
				x = 255;
			else
				x = HAL_I2C_ReadRegByte(rPTIME);
			Device.Prox_xTime = (uint)(256 - x);
			return x;
		}
		public void HAL_Dev_Set_Prox_rTime(ref APIStructures.s_draderex_Device Device, uint rTime)
		{
			// On a TCS3790 any requested value is replaced with 255 before the write, so the
			// register and cache always agree on 255 there.
			if (MB2_API.Active_Device.Flags.TCS3790)
				rTime = 255;
			Device.Prox_xTime = (uint)(256 - rTime);
			HAL_I2C_WriteRegByte(rPTIME, (byte)rTime);
		}
		public uint HAL_Dev_Get_Wait_rTime(ref APIStructures.s_draderex_Device Device)
		{
			uint x;
			x = HAL_I2C_ReadRegByte(rWTIME);
			Device.Wait_xTime = (uint)(256 - x);
			return x;
		}
		public void HAL_Dev_Set_Wait_rTime(ref APIStructures.s_draderex_Device Device, uint rTime)
		{
			Device.Wait_xTime = (uint)(256 - rTime);
			HAL_I2C_WriteRegByte(rWTIME, (byte)rTime);
		}
		public uint HAL_Dev_Get_Color_Threshold_Lo(ref APIStructures.s_draderex_Device Device)
		{
			// One word read starting at the low threshold register yields the 16-bit threshold
			// from AILTL and AILTH together.
			Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
			return Device.AILT;
		}
		public uint HAL_Dev_Get_Color_Threshold_Hi(ref APIStructures.s_draderex_Device Device)
		{
			Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
			return Device.AIHT;
		}
		public void HAL_Dev_Set_Color_Threshold(ref APIStructures.s_draderex_Device Device, UInt16 hi, UInt16 lo)
		{
			// Takes hi before lo and splits each into two single-byte writes, low byte first.
			// Example: lo 0x1234 writes 0x34 to AILTL and 0x12 to AILTH.
			Device.AIHT = hi;
			Device.AILT = lo;
			HAL_I2C_WriteRegByte(rAILTL, (byte)(lo & 0x00FF));
			HAL_I2C_WriteRegByte(rAILTH, (byte)((lo >> 8) & 0x00FF));
			HAL_I2C_WriteRegByte(rAIHTL, (byte)(hi & 0x00FF));
			HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0x00FF));
		}
		public void HAL_Dev_Set_AILTL(ref APIStructures.s_draderex_Device Device, byte x)
		{
			HAL_I2C_WriteRegByte(rAILTL, x);
			// Only the low byte of the cached threshold changes and the high byte stays as cached,
			// so the cache is exact only if the other half was also read or written here.
			Device.AILT = (UInt16)((Device.AILT & 0xFF00) | x);
		}
		public void HAL_Dev_Set_AILTH(ref APIStructures.s_draderex_Device Device, byte x)
		{
			HAL_I2C_WriteRegByte(rAILTH, x);
			// x is shifted into bits 8-15 and merged with the cached low byte. Example: cached
			// 0x0034 with x 0x12 gives 0x1234.
			Device.AILT = (UInt16)((Device.AILT & 0x00FF) | (x << 8));
		}
		public void HAL_Dev_Set_AIHTL(ref APIStructures.s_draderex_Device Device, byte x)
		{
			HAL_I2C_WriteRegByte(rAIHTL, x);
			Device.AIHT = (UInt16)((Device.AIHT & 0xFF00) | x);
		}
		public void HAL_Dev_Set_AIHTH(ref APIStructures.s_draderex_Device Device, byte x)
		{
			HAL_I2C_WriteRegByte(rAIHTH, x);
			Device.AIHT = (UInt16)((Device.AIHT & 0x00FF) | (x << 8));
		}
		public Byte HAL_Dev_Get_AILTL(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			x = HAL_I2C_ReadRegByte(rAILTL);
			// Reading one half patches the cache in the same way the matching setter does.
			Device.AILT = (UInt16)((Device.AILT & 0xFF00) | x);
			return x;
		}
		public Byte HAL_Dev_Get_AILTH(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			x = HAL_I2C_ReadRegByte(rAILTH);
			Device.AILT = (UInt16)((Device.AILT & 0x00FF) | (x << 8));
			return x;
		}
		public Byte HAL_Dev_Get_AIHTL(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			x = HAL_I2C_ReadRegByte(rAIHTL);
			Device.AIHT = (UInt16)((Device.AIHT & 0xFF00) | x);
			return x;
		}
		public Byte HAL_Dev_Get_AIHTH(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			x = HAL_I2C_ReadRegByte(rAIHTH);
			Device.AIHT = (UInt16)((Device.AIHT & 0x00FF) | (x << 8));
			return x;
		}
		public uint HAL_Dev_Get_Prox_Threshold_Lo(ref APIStructures.s_draderex_Device Device)
		{
			// A TCS3790 keeps its 8-bit proximity threshold in the high-byte register, so only
			// that byte is read, and it becomes the whole cached value.
			if (!MB2_API.Active_Device.Flags.TCS3790)
				Device.PILT = HAL_I2C_ReadRegWord(rPILTL);
			else
				Device.PILT = HAL_I2C_ReadRegByte(rPILTH);
			return Device.PILT;
		}
		public uint HAL_Dev_Get_Prox_Threshold_Hi(ref APIStructures.s_draderex_Device Device)
		{
			if (!MB2_API.Active_Device.Flags.TCS3790)
				Device.PIHT = HAL_I2C_ReadRegWord(rPIHTL);
			else
				Device.PIHT = HAL_I2C_ReadRegByte(rPIHTH);
			return Device.PIHT;

		}
		public void HAL_Dev_Set_Prox_Threshold(ref APIStructures.s_draderex_Device Device, UInt16 hi, UInt16 lo)
		{
			// Other parts get both thresholds as four byte writes. A TCS3790 keeps only the low
			// byte of each and writes it to PILTH and PIHTH, leaving PILTL and PIHTL untouched;
			// for example, hi 0x0180 sends 0x80 to PIHTH and caches 0x0080.
			if (!MB2_API.Active_Device.Flags.TCS3790)
			{
				Device.PIHT = hi;
				Device.PILT = lo;
				HAL_I2C_WriteRegByte(rPILTL, (byte)(lo & 0x00FF));
				HAL_I2C_WriteRegByte(rPILTH, (byte)((lo >> 8) & 0x00FF));
				HAL_I2C_WriteRegByte(rPIHTL, (byte)(hi & 0x00FF));
				HAL_I2C_WriteRegByte(rPIHTH, (byte)((hi >> 8) & 0x00FF));
			}
			else
			{
				Device.PIHT = (ushort)(hi  & 0xff);
				Device.PILT = (ushort)(lo  & 0xff);
				HAL_I2C_WriteRegByte(rPILTH, (byte)(lo & 0x00FF));
				HAL_I2C_WriteRegByte(rPIHTH, (byte)(hi & 0x00FF));
			}
		}
		public void HAL_Dev_Set_PILTL(ref APIStructures.s_draderex_Device Device, byte x)
		{

			// On a TCS3790 the low-byte setter redirects to the high register, and the byte
			// becomes the whole cached threshold.
			if (!MB2_API.Active_Device.Flags.TCS3790)
			{
				HAL_I2C_WriteRegByte(rPILTL, x);
				Device.PILT = (UInt16)((Device.PILT & 0xFF00) | x);
			}
			else
			{
				HAL_I2C_WriteRegByte(rPILTH, x);
				Device.PILT = x;
			}
		}
		public void HAL_Dev_Set_PILTH(ref APIStructures.s_draderex_Device Device, byte x)
		{
			// High-byte setters do nothing on a TCS3790, because its single threshold byte is
			// handled by the low-byte setter.
			if (MB2_API.Active_Device.Flags.TCS3790)
				return;
			HAL_I2C_WriteRegByte(rPILTH, x);
			Device.PILT = (UInt16)((Device.PILT & 0x00FF) | (x << 8));
		}
		public void HAL_Dev_Set_PIHTL(ref APIStructures.s_draderex_Device Device, byte x)
		{
			if (!MB2_API.Active_Device.Flags.TCS3790)
			{
				HAL_I2C_WriteRegByte(rPIHTL, x);
				Device.PIHT = (UInt16)((Device.PIHT & 0xFF00) | x);
			}
			else
			{
				HAL_I2C_WriteRegByte(rPIHTH, x);
				Device.PIHT = x;
			}
		}
		public void HAL_Dev_Set_PIHTH(ref APIStructures.s_draderex_Device Device, byte x)
		{
			if (MB2_API.Active_Device.Flags.TCS3790)
				return;
			HAL_I2C_WriteRegByte(rPIHTH, x);
			Device.PIHT = (UInt16)((Device.PIHT & 0x00FF) | (x << 8));
		}
		public Byte HAL_Dev_Get_PILTL(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			if (!MB2_API.Active_Device.Flags.TCS3790)
			{
				x = HAL_I2C_ReadRegByte(rPILTL);
				Device.PILT = (UInt16)((Device.PILT & 0xFF00) | x);
			}
			else
			{
				x = HAL_I2C_ReadRegByte(rPILTH);
				Device.PILT = x;
			}
			return x;
		}
		public Byte HAL_Dev_Get_PILTH(ref APIStructures.s_draderex_Device Device)
		{
			// On a TCS3790 this returns 0 without touching the bus or the cache.
			if (MB2_API.Active_Device.Flags.TCS3790)
				return 0;
			byte x = HAL_I2C_ReadRegByte(rPILTH);
			Device.PILT = (UInt16)((Device.PILT & 0x00FF) | (x << 8));
			return x;
		}
		public Byte HAL_Dev_Get_PIHTL(ref APIStructures.s_draderex_Device Device)
		{
			byte x;
			if (!MB2_API.Active_Device.Flags.TCS3790)
			{
				x = HAL_I2C_ReadRegByte(rPIHTL);
				Device.PIHT = (UInt16)((Device.PIHT & 0xFF00) | x);
			}
			else
			{
				x = HAL_I2C_ReadRegByte(rPIHTH);
				Device.PIHT = x;
			}
			return x;
		}
		public Byte HAL_Dev_Get_PIHTH(ref APIStructures.s_draderex_Device Device)
		{
			if (MB2_API.Active_Device.Flags.TCS3790)
				return 0;
			byte x = HAL_I2C_ReadRegByte(rPIHTH);
			Device.PIHT = (UInt16)((Device.PIHT & 0x00FF) | (x << 8));
			return x;
		}
		public byte HAL_Dev_Get_PPers(ref APIStructures.s_draderex_Device Device)
		{
			// Proximity persistence is the upper nibble of PERS, and shifting right by 4 yields
			// 0..15.
			Device.PPers = (Byte)(HAL_I2C_ReadRegByte(rPERS) >> 4);
			return Device.PPers;
		}
		public void HAL_Dev_Set_PPers(ref APIStructures.s_draderex_Device Device, byte pers)
		{
			Device.PPers = pers;
			// The cache keeps the unshifted count, while the written value is moved into the upper
			// nibble to match mask 0xF0. Example: pers 3 is written as 0x30.
			pers = (byte)(pers << 4);
			HAL_I2C_WriteRegByte_Mask(rPERS, 0xF0, pers);

		}
		public byte HAL_Dev_Get_APers(ref APIStructures.s_draderex_Device Device)
		{
			// Colour persistence is the lower nibble of the same PERS register.
			Device.APers = (Byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0F);
			return Device.APers;
		}
		public void HAL_Dev_Set_APers(ref APIStructures.s_draderex_Device Device, byte pers)
		{
			Device.APers = pers;
			// No shift is needed because the field already sits in bits 0-3 under mask 0x0F.
			HAL_I2C_WriteRegByte_Mask(rPERS, 0x0F, pers);
		}								
		public byte  HAL_Dev_Get_Config(ref APIStructures.s_draderex_Device Device)
		{
			byte x = HAL_I2C_ReadRegByte(rCONFIG);
			// Only the bit-1 field (wlong in the map) is cached, as 0 or 1, while the full byte is
			// returned.
			Device.Config = (Byte)((x & 0x02) >> 1);
			return x;
		}		
		public void HAL_Dev_Set_Config(ref APIStructures.s_draderex_Device Device, byte config)
		{
			// Writes the whole CONFIG byte, so it also replaces the bits that the single-bit
			// setters below manage. Their cached copies are not refreshed here.
			HAL_I2C_WriteRegByte(rCONFIG, config);
			Device.Config = (Byte)((config & 0x02) >> 1); 
		}									
		public Byte HAL_Dev_Get_Wait_Long(ref APIStructures.s_draderex_Device Device)
		{
			Device.Config = (Byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x02) >> 1);
			return Device.Config;
		}
		public void HAL_Dev_Set_Wait_Long(ref APIStructures.s_draderex_Device Device, Byte wlong)
		{
			// Any non-zero wlong sets bit 1, and the cache stores wlong as passed rather than as 0
			// or 1.
			if (wlong == 0)
				HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x02, 0);
			else
				HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x02, 0x02);
			Device.Config = wlong;
		}
		public Byte HAL_Dev_Get_POffset2x(ref APIStructures.s_draderex_Device Device)
		{
			// Bits 6, 5, 4 and 3 of CONFIG are each exposed as a 0/1 flag by the get and set pairs
			// that follow, using the same mask-then-shift pattern.
			Device.POffset2x = (Byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x40) >> 6);
			return Device.POffset2x;
		}
		public void HAL_Dev_Set_POffset2x(ref APIStructures.s_draderex_Device Device, Byte value)
		{
			// Any non-zero value sets the bit, and the cache keeps the value as passed.
			HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x40, (byte)((value == 0) ? 0 : 0x40));
			Device.POffset2x = value;
		}	
		public Byte HAL_Dev_Get_PLEDBypass(ref APIStructures.s_draderex_Device Device)
		{
			Device.PLEDBypass = (Byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x20) >> 5);
			return Device.PLEDBypass;
		}
		public void HAL_Dev_Set_PLEDBypass(ref APIStructures.s_draderex_Device Device, Byte value)
		{
			HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x20, (byte)((value == 0) ? 0 : 0x20));	
			Device.PLEDBypass = value;
		}
		public Byte HAL_Dev_Get_ProxDirect(ref APIStructures.s_draderex_Device Device)
		{
			Device.ProxDirect = (Byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x10) >> 4);
			return Device.ProxDirect;
		}
		public void HAL_Dev_Set_ProxDirect(ref APIStructures.s_draderex_Device Device, Byte value)
		{
			HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x10, (byte)((value == 0) ? 0 : 0x10));
			Device.ProxDirect = value;
		}
		public Byte HAL_Dev_Get_ProxMon(ref APIStructures.s_draderex_Device Device)
		{
			Device.ProxMon = (Byte)((HAL_I2C_ReadRegByte(rCONFIG) & 0x08) >> 3);
			return Device.ProxMon;
		}
		public void HAL_Dev_Set_ProxMon(ref APIStructures.s_draderex_Device Device, Byte value)
		{
			HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x08, (byte)((value == 0) ? 0 : 0x08));
			Device.ProxMon = value;
		}									
		public Byte HAL_Dev_Get_Color_xGain(ref APIStructures.s_draderex_Device Device)
		{
			// The raw getter decodes the two-bit gain code into ALS_xGain, and that decoded
			// multiplier is what gets returned.
			HAL_Dev_Get_Color_rGain(ref Device);
			return Device.ALS_xGain;
		}
		public Byte HAL_Dev_Set_Color_xGain(ref APIStructures.s_draderex_Device Device, Byte gain)
		{
			Byte x = 0;
			// Rounds the request down to a supported code: below 2 gives code 0 (1x), 2..11 gives
			// code 1 (4x), 12..39 gives code 2 (16x), and 40 or more gives code 3 (60x). Example:
			// gain 10 picks code 1 and returns 4.
			if (gain < 2)
				x = 0;
			else if (gain < 12)
				x = 1;
			else if (gain < 40)
				x = 2;
			else
				x = 3;
			HAL_Dev_Set_Color_rGain(ref Device, x);
			return Device.ALS_xGain;
		}
		public Byte HAL_Dev_Get_Color_rGain(ref APIStructures.s_draderex_Device Device)
		{
			// Colour gain is bits 0-1 of CONTROL, and the ifs map codes 0..3 to 1, 4, 16 and 60.
			Byte x = (Byte)(HAL_I2C_ReadRegByte(rCONTROL) & 0x03);

			if (x == 0)
				Device.ALS_xGain = 1;
			if (x == 1)
				Device.ALS_xGain = 4;
			if (x == 2)
				Device.ALS_xGain = 16;
			if (x == 3)
				Device.ALS_xGain = 60;
			return x;
		}
		public void HAL_Dev_Set_Color_rGain(ref APIStructures.s_draderex_Device Device, byte rgain)
		{
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x03, rgain);

			// A code above 3 matches none of the ifs and leaves ALS_xGain unchanged.
			if (rgain == 0)
				Device.ALS_xGain = 1;
			if (rgain == 1)
				Device.ALS_xGain = 4;
			if (rgain == 2)
				Device.ALS_xGain = 16;
			if (rgain == 3)
				Device.ALS_xGain = 60;
		}
		public Byte HAL_Dev_Set_Prox_xGain(ref APIStructures.s_draderex_Device Device, Byte xgain)
		{
			Byte rgain = 0;

			// Below 2 gives code 0, exactly 2 gives 1, 3..5 gives 2, and 6 or more gives 3.
			// Example: xgain 5 yields code 2, and the raw setter returns the multiplier 4.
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
		public Byte HAL_Dev_Get_Prox_xGain(ref APIStructures.s_draderex_Device Device)
		{
			HAL_Dev_Get_Prox_rGain(ref Device);
			return Device.Prox_xGain;
		}
		public Byte HAL_Dev_Get_Prox_rGain(ref APIStructures.s_draderex_Device Device)
		{
			// Proximity gain is bits 2-3 of CONTROL. Codes 0, 1 and 2 decode to 1, 2 and 4, and
			// the default 8 covers code 3.
			Byte rgain = (Byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 2) & 0x3);
			Byte a = 8;
			if (rgain == 0)
				a = 1;
			if (rgain == 1)
				a = 2;
			if (rgain == 2)
				a = 4;
			Device.Prox_xGain = a;
			return rgain;
		}
		/// <summary>
		/// Returns the decoded multiplier rather than the code, and Set_Prox_xGain passes it back
		/// to its caller.
		/// </summary>
		public Byte HAL_Dev_Set_Prox_rGain(ref APIStructures.s_draderex_Device Device, Byte rgain)
		{
			byte a = 8;
			if (rgain == 0)
				a = 1;
			if (rgain == 1)
				a = 2;
			if (rgain == 2)
				a = 4;
			// The code is shifted into bits 2-3 to line up with mask 0x0C, so code 3 becomes 0x0C.
			rgain = (byte)(rgain << 2);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x0C, rgain);
			Device.Prox_xGain = a;
			return a;
		}
		/// <summary>
		/// Uses the same thresholds and decoding as the proximity gain, but for the two-bit field
		/// at bits 4-5 of CONTROL.
		/// </summary>
		public Byte HAL_Dev_Set_Prox_ADC_xGain(ref APIStructures.s_draderex_Device Device, Byte xgain)
		{
			byte rgain = 0;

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
		public Byte HAL_Dev_Get_Prox_ADC_xGain(ref APIStructures.s_draderex_Device Device)
		{
			HAL_Dev_Get_Prox_ADC_rGain(ref Device);
			return Device.Prox_ADC_xGain;
		}
		public Byte HAL_Dev_Get_Prox_ADC_rGain(ref APIStructures.s_draderex_Device Device)
		{
			Byte rgain = (Byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4) & 0x03);
			Byte a = 8;
			if (rgain == 0)
				a = 1;
			if (rgain == 1)
				a = 2;
			if (rgain == 2)
				a = 4;
			Device.Prox_ADC_xGain = a;
			return rgain;
		}
		public Byte HAL_Dev_Set_Prox_ADC_rGain(ref APIStructures.s_draderex_Device Device, Byte rgain)
		{
			byte a = 8;
			if (rgain == 0)
				a = 1;
			if (rgain == 1)
				a = 2;
			if (rgain == 2)
				a = 4;
			// Example: code 2 is written as 0x20 under mask 0x30.
			rgain = (byte)(rgain << 4);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x30, rgain);
			Device.Prox_ADC_xGain = a;
			return a;
		}
		public Byte HAL_Dev_Get_Prox_Pulse(ref APIStructures.s_draderex_Device Device)
		{
			// The pulse count is the full PPULSE byte, cached unchanged.
			Device.Prox_Pulse = HAL_I2C_ReadRegByte(rPPULSE);
			return Device.Prox_Pulse;
		}
		public void HAL_Dev_Set_Prox_Pulse(ref APIStructures.s_draderex_Device Device, byte pulse)
		{
			HAL_I2C_WriteRegByte(rPPULSE, pulse);
			Device.Prox_Pulse = pulse;
		}
		public Byte HAL_Dev_Get_Prox_rDiode(ref APIStructures.s_draderex_Device Device)
		{
			// By default the diode field is two bits at bits 4-5 of CONTROL; a TMD3782 uses one
			// bit at bit 5. Example: CONTROL 0x20 reads as 2 normally and as 1 on a TMD3782.
			int r = 4;
			Byte m = 3;
			if (MB2_API.Active_Device.Flags.TMD3782)
			{
				r = 5;
				m = 1;
			}
			Byte x = (Byte)((HAL_I2C_ReadRegByte(rCONTROL) >> r) & m);
			Device.Prox_rDiode = x;
			return x;
		}

		public void HAL_Dev_Set_Prox_rDiode(ref APIStructures.s_draderex_Device Device, Byte diode)
		{
			// Shift and mask mirror the getter, and Prox_rDiode caches the unshifted value.
			// Example: diode 1 on a TMD3782 is written as 0x20 under mask 0x20.
			int r = 4;
			Byte m = 0x30;
			if (MB2_API.Active_Device.Flags.TMD3782)
			{
				r = 5;
				m = 0x20;
			}
			Device.Prox_rDiode = diode;
			diode = (Byte)(diode << r);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, m, diode);
		}
		public Byte HAL_Dev_Get_rSatDet(ref APIStructures.s_draderex_Device Device)
		{
			// Bit 4 of CONTROL is read alone and returned, and nothing is cached.
			Byte x = (Byte)((HAL_I2C_ReadRegByte(rCONTROL) >> 4 & 0x01));
			return x;
		}
		public void HAL_Dev_Set_rSatDet(ref APIStructures.s_draderex_Device Device, Byte enable)
		{
			// enable is shifted into bit 4 for mask 0x10, so enable 1 becomes 0x10.
			enable = (Byte)(enable << 4);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0x10, enable);
		}

		public Byte HAL_Dev_Get_Prox_Drive_mA					(ref APIStructures.s_draderex_Device Device)
		{
			// The raw drive getter decodes bits 6-7 of CONTROL into Prox_Drive_mA, which is then
			// returned.
			HAL_Dev_Get_Prox_rDrive(ref Device);
			return Device.Prox_Drive_mA;
		}	
		public Byte HAL_Dev_Set_Prox_Drive_mA					(ref APIStructures.s_draderex_Device Device, Byte power)
		{
			// Rounds down to a supported step: under 25 picks code 3 (12), 25..49 picks code 2
			// (25), 50..99 picks code 1 (50), and 100 or more picks code 0 (100). Example: power
			// 30 writes 0x80 under mask 0xC0 and returns 25. The cache receives the requested
			// power, not the returned step.
			Byte p = 0;
			Byte m = 0;
			Device.Prox_Drive_mA = power;
			if (power < 25)
			{
				m = 3;
				p = 12;
			}
			else if (power < 50)
			{
				m = 2;
				p = 25;
			}
			else if (power < 100)
			{
				m = 1;
				p = 50;
			}
			else
			{
				m = 0;
				p = 100;
			}
			m = (Byte)(m << 6);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, m);
			return p;
		}	
		public Byte HAL_Dev_Set_Prox_rDrive(ref APIStructures.s_draderex_Device Device, Byte rpower)
		{
			Byte p;
			Byte m = (Byte)(rpower << 6);
			HAL_I2C_WriteRegByte_Mask(rCONTROL, 0xC0, m);
			// Codes decode in reverse, with 0 as the highest drive, and any code above 2 is
			// treated as 12.
			if (rpower == 0)
				p = 100;
			else if (rpower == 1)
				p = 50;
			else if (rpower == 2)
				p = 25;
			else
				p = 12;
			Device.Prox_Drive_mA = p;
			return p;
		}
		public Byte HAL_Dev_Get_Prox_rDrive(ref APIStructures.s_draderex_Device Device)
		{
			Byte p;
			// Shifting the byte right by 6 leaves only bits 6-7, so no mask is needed. The raw
			// code is returned and the decoded mA is cached.
			Byte m = (Byte)(HAL_I2C_ReadRegByte(rCONTROL) >> 6);
			if (m == 0)
				p = 100;
			else if (m == 1)
				p = 50;
			else if (m == 2)
				p = 25;
			else
				p = 12;
			Device.Prox_Drive_mA = p;
			return m;
		}
		public Byte HAL_Dev_Get_REV(ref APIStructures.s_draderex_Device Device)
		{
			Device.Rev = HAL_I2C_ReadRegByte(rREV);
			return Device.Rev;
		}
		public Byte HAL_Dev_Get_ID(ref APIStructures.s_draderex_Device Device)
		{
			Device.ID = HAL_I2C_ReadRegByte(rID);
			return Device.ID;
		}
		public Byte HAL_Dev_Get_Status(ref APIStructures.s_draderex_Device Device)
		{
			// Refreshes the cached Status, which the HAL_Dev_Get_Last_* helpers below decode
			// without touching the bus.
			Device.Status = HAL_I2C_ReadRegByte(rSTATUS);

			return Device.Status;
		}
		public Byte HAL_Dev_Get_Last_AValid(ref APIStructures.s_draderex_Device Device)
		{
			// These return the masked bit in place, not shifted, so a set flag reads as 0x01,
			// 0x02, 0x10 or 0x20; test the result against zero. They reflect the last Status
			// stored by any method here.
			return (Byte)(Device.Status & 0x01);
		}
		public Byte HAL_Dev_Get_Last_PValid(ref APIStructures.s_draderex_Device Device)
		{
			return (Byte)(Device.Status & 0x02);
		}
		public Byte HAL_Dev_Get_Last_AINT(ref APIStructures.s_draderex_Device Device)
		{
			return (Byte)(Device.Status & 0x10);
		}
		public Byte HAL_Dev_Get_Last_PINT(ref APIStructures.s_draderex_Device Device)
		{
			return (Byte)(Device.Status & 0x20);
		}
		public uint HAL_Dev_Get_Clear(ref APIStructures.s_draderex_Device Device)
		{
			// Each colour channel comes from one word read at its low-byte address.
			Device.Clear = HAL_I2C_ReadRegWord(rCDATA);
			return Device.Clear;
		}
		public uint HAL_Dev_Get_Red(ref APIStructures.s_draderex_Device Device)
		{
			Device.Color.Red = HAL_I2C_ReadRegWord(rRDATA);
			return Device.Color.Red;
		}
		public uint HAL_Dev_Get_Green(ref APIStructures.s_draderex_Device Device)
		{
			Device.Color.Green = HAL_I2C_ReadRegWord(rGDATA);
			return Device.Color.Green;
		}
		public uint HAL_Dev_Get_Blue(ref APIStructures.s_draderex_Device Device)
		{
			Device.Color.Blue = HAL_I2C_ReadRegWord(rBDATA);
			return Device.Color.Blue;
		}
		public UInt16 HAL_Dev_Get_Prox(ref APIStructures.s_draderex_Device Device)
		{
			UInt16 x = HAL_I2C_ReadRegWord(rPDATA);

			// On a TCS3790 only the low byte of the proximity word is kept.
			if (MB2_API.Active_Device.Flags.TCS3790)
				Device.Prox = (UInt16)(x & 0x00FF);
			else
				Device.Prox = x;
			return Device.Prox;
		}
		public void HAL_Dev_Get_StDATA(ref APIStructures.s_draderex_Device Device)
		{
			// Delegates to the version that reads each value separately.
			HAL_Dev_Get_StDATA_Ind(ref Device);
		}
		public void HAL_Dev_Get_StDATA_Ind(ref APIStructures.s_draderex_Device Device)
		{
			// Refreshes proximity, status and the four colour words with one bus transaction per
			// value, in the order written here.
			UInt16 x = HAL_Dev_Get_Prox(ref Device);
			Device.Status = HAL_Dev_Get_Status(ref Device);
			Device.Clear = HAL_Dev_Get_Clear(ref Device);
			Device.Color.Red = HAL_Dev_Get_Red(ref Device);
			Device.Color.Green = HAL_Dev_Get_Green(ref Device);
			Device.Color.Blue = HAL_Dev_Get_Blue(ref Device);
			Device.Prox = HAL_Dev_Get_Prox(ref Device);

		}
		public void HAL_Dev_Get_DATA_8bytes(ref APIStructures.s_draderex_Device Device)
		{
			// The buffer is larger than the transfer, and only its leading bytes are decoded.
			Byte[] regbuf = new Byte[0x41];
			// Reads ten bytes from CDATA onward, covering the four colour words and the proximity
			// word, but proximity is taken from a separate HAL_Dev_Get_Prox call below.
			HAL_I2C_ReadRegBytes(rCDATA, 10, regbuf);
			// Channels are little-endian, low byte first. Example: bytes 0x10 and 0x02 give
			// 0x0210, which is 528.
			Device.Clear = (UInt16)(regbuf[0] + 256 * regbuf[1]);
			Device.Color.Red = (UInt16)(regbuf[2] + 256 * regbuf[3]);
			Device.Color.Green = (UInt16)(regbuf[4] + 256 * regbuf[5]);
			Device.Color.Blue = (UInt16)(regbuf[6] + 256 * regbuf[7]);
			Device.Prox = HAL_Dev_Get_Prox(ref Device);
		}
		public void HAL_Dev_Get_StDATA_10bytes(ref APIStructures.s_draderex_Device Device)
		{
			Byte[] regbuf = new Byte[0x41];
			// Status is fetched in its own transfer before the ten-byte block read.
			Device.Status = HAL_Dev_Get_Status(ref Device);
			HAL_I2C_ReadRegBytes(rCDATA, 10, regbuf);
			Device.Clear = (UInt16)(regbuf[0] + 256 * regbuf[1]);
			Device.Color.Red = (UInt16)(regbuf[2] + 256 * regbuf[3]);
			Device.Color.Green = (UInt16)(regbuf[4] + 256 * regbuf[5]);
			Device.Color.Blue = (UInt16)(regbuf[6] + 256 * regbuf[7]);
			// Bytes 8 and 9 form the proximity word, masked to 8 bits on a TCS3790 as in
			// HAL_Dev_Get_Prox.
			UInt16 x = (UInt16)(regbuf[8] + 256 * regbuf[9]);
			if (MB2_API.Active_Device.Flags.TCS3790)
				Device.Prox = (ushort)(x & 0x00FF);
			else
				Device.Prox = x;
		}
		public void HAL_Dev_Get_StDATA_11bytes(ref APIStructures.s_draderex_Device Device)
		{
			Byte[] regbuf = new Byte[0x41];
			Device.Status = HAL_Dev_Get_Status(ref Device);
			// Starting the block at STATUS puts the status byte in the same transfer, so every
			// byte index is one higher than in the ten-byte version.
			HAL_I2C_ReadRegBytes(rSTATUS, 11, regbuf);
			// Status from the block read replaces the value fetched just before.
			Device.Status = regbuf[0];
			Device.Clear = (UInt16)(regbuf[1] + 256 * regbuf[2]);
			Device.Color.Red = (UInt16)(regbuf[3] + 256 * regbuf[4]);
			Device.Color.Green = (UInt16)(regbuf[5] + 256 * regbuf[6]);
			Device.Color.Blue = (UInt16)(regbuf[7] + 256 * regbuf[8]);
			UInt16 x = (UInt16)(regbuf[9] + 256 * regbuf[10]);
			if (MB2_API.Active_Device.Flags.TCS3790)
				Device.Prox = (ushort)(x & 0x00FF);
			else
				Device.Prox = x;
		}
	}
}
