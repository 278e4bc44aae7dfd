/*
 * Drives a light sensor over I2C by reading and writing its registers through the byte and word
 * helpers of the base class. Each getter reads a register and stores the value in the public
 * Device struct. Setters for the enable and configuration registers build the new byte from that
 * stored copy instead of reading the chip, so call Get_Enable or Get_Config first after power-up
 * or reset. Timing and gain sit on the chip as small codes, and paired Conv_ methods turn them
 * into milliseconds and multipliers.
 */
namespace DigitalLightSensor {
public class cShark_HAL : cMB2_API_I2C
{
    /// <summary>
    /// Register addresses. C0DATA and C1DATA are two apart because each is read as a 16-bit word
    /// starting at its low address.
    /// </summary>
    private static byte
      rENABLE = 0x00,
      rCONFIG = 0x01,
      rAILTL = 0x04,
      rAILTH = 0x05,
      rAIHTL = 0x06,
      rAIHTH = 0x07,
      rUILTL = 0x08,
      rUILTH = 0x09,
      rUIHTL = 0x0A,
      rUIHTH = 0x0B,
      rPERS = 0x0C,
      rOFFSET = 0x0E,
      rREV = 0x11,
      rID = 0x12,
      rSTATUS = 0x13,
      rC0DATA = 0x14,
      rC1DATA = 0x16
      ;


    /// <summary>
    /// Last known register values, filled in by the getters and setters below. ALS_Time_ms and
    /// ALS_xGain are decoded from Config, not read directly.
    /// </summary>
    public struct SensorData
    {
        public byte Enable;
        public byte Config;
        public uint ALS_xGain;
        public uint ALS_Time_ms;
        public byte Rev;
        public byte ID;
        public byte ID2;
        public byte Status;
        public ushort C0DATA;
        public ushort C1DATA;
        public ushort AILT;
        public ushort AIHT;
        public ushort UILT;
        public ushort UIHT;
        public byte APers;
    }

    /// <summary>
    /// The partial-update setters read this cache, so it must match the chip before they are used.
    /// </summary>
    public SensorData Device;


    // Update Device 
    public void UpdateDeviceAll()
    {
        // Get_ALS_xGain and Get_ALS_xTime each call Get_Config, so CONFIG is read twice before the
        // two channel counts are fetched.
        Get_ALS_xGain();
        Get_ALS_xTime();
        Get_C0DATA();
        Get_C1DATA();
    }

    // Enables
    public void Clear_ALS_Interrupt()
    {
        // Sends a single raw command byte with no register address.
        HAL_I2C_WriteRawByte(0xE6);
    }

    public void Clear_U_Interrupt()
    {
        HAL_I2C_WriteRawByte(0xEA);
    }

    public void Clear_ALL_Interrupts()
    {
        HAL_I2C_WriteRawByte(0xE7);
    }

    public void Force_Interrupts()
    {
        HAL_I2C_WriteRawByte(0xE4);
    }

    /// <summary>
    /// Read-modify-write on the cached enable byte: bits inside mask take data, bits outside keep
    /// their cached value. For example, cached 0x13 with mask 0x02 and data 0x00 gives 0x13 &amp;
    /// ~0x02 = 0x11, which is written and cached.
    /// </summary>
    private void Write_Enable_Mask(byte mask, byte data)
    {
        byte temp;
        temp = Device.Enable;
        temp = (byte)(temp & (~mask));
        data &= mask;
        temp = (byte)(temp | data);
        HAL_I2C_WriteRegByte(rENABLE, temp);
        Device.Enable = temp;
    }
    public void Disable_All_Off()
    {
        Write_Enable_Mask(0x03, 0x00);
    }
    public void Enable_All_On()
    {
        Write_Enable_Mask(0x03, 0x03);
    }
    /// <summary>
    /// Only the low four bits of y are applied, and the upper enable bits keep their cached state.
    /// </summary>
    public void Enable_Mask(byte y)
    {
        Write_Enable_Mask(0x0F, y);
    }

    public void Set_Power_On(byte y)
    {
        Write_Enable_Mask(0x01, y);
    }
    public void Set_ALS_Enable(byte y)
    {
        // y is shifted into bit 1 without masking first; the `data &= mask` step in
        // Write_Enable_Mask drops any other bits.
        Write_Enable_Mask(0x02, (byte)(y << 1));
    }

    /// <summary>
    /// Returns the cached bit and does not read the chip, unlike the interrupt getters below.
    /// </summary>
    public byte Get_Power_On()
    {
        return (byte)(Device.Enable & 0x01);
    }
    public byte Get_ALS_Enable()
    {
        // The result is 0x02 when the bit is set, not 1.
        return (byte)(Device.Enable & 0x02);
    }
    public byte Get_Enable()
    {
        Device.Enable = HAL_I2C_ReadRegByte(rENABLE);
        return Device.Enable;
    }

    public void Set_ALS_Interrupt_Enable(byte y)
    {
        Write_Enable_Mask(0x10, (byte)(((byte)(y & 0x01)) << 4));
    }

    public byte Get_ALS_Interrupt_Enable()
    {
        // Reads the chip first. The result is the masked bit in place, so 0x10 or 0, not 0 or 1.
        return (byte)(Get_Enable() & 0x10);
    }

    public void Set_ALS_UInterrupt_Enable(byte y)
    {
        Write_Enable_Mask(0x80, (byte)(((byte)(y & 0x01)) << 7));
    }

    public byte Get_ALS_UInterrupt_Enable()
    {
        return (byte)(Get_Enable() & 0x80);
    }

    public void Set_Interrupt_PD(byte y)
    {
        Write_Enable_Mask(0x40, (byte)(((byte)(y & 0x01)) << 6));
    }

    public byte Get_Interrupt_PD()
    {
        return (byte)(Get_Enable() & 0x40);
    }


    // Configuration
    public uint Get_ALS_xTime()
    {
        // rTime is 0..7 from three CONFIG bits, so the result is 256..249.
        return (uint)((256) - (Get_ALS_rTime()));
    }
    public void Set_ALS_xTime(uint time)
    {
        // Only time values 251 through 256 give a code of 0..5. Set_ALS_rTime ignores any other
        // value without writing.
        Set_ALS_rTime((byte)(256 - time));
    }

    public byte Get_Config()
    {
        Device.Config = HAL_I2C_ReadRegByte(rCONFIG);
        // Bits 0..2 hold the time code and bits 4..5 hold the gain code.
        Device.ALS_Time_ms = Conv_rTime_ms(((uint)(Device.Config & 0x07)));
        Device.ALS_xGain = Conv_rGain_xGain((byte)((Device.Config >> 4) & 0x3));
        return Device.Config;
    }

    public uint Get_ALS_rTime()
    {
        Get_Config();
        return (uint)(Device.Config & 0x07);
    }

    public void Set_ALS_rTime(uint rTime)
    {
        // Codes above 5 are ignored. Neither the cache nor the chip changes.
        if (rTime > 5) return;
        Device.ALS_Time_ms = Conv_rTime_ms(rTime);
        // Clears the time bits of the cached Config and keeps the gain bits, then ORs in the new
        // code. For example, code 2 gives 300 ms.
        Device.Config = (byte)(Device.Config & 0xF8);
        Device.Config = (byte)(Device.Config | rTime);
        HAL_I2C_WriteRegByte(rCONFIG, Device.Config);

    }

    public void SoftwareReset()
    {
        // Device.Config is not updated, so later cached read-modify-writes use the pre-reset value
        // until Get_Config runs.
        HAL_I2C_WriteRegByte(rCONFIG, 0x80);
    }

    public uint Conv_ms_rTime(uint time_ms)
    {
        // Rounds down to the nearest hundred and clamps. For example, 350 ms gives 350/100 − 1 =
        // 2, which maps back to 300 ms. Anything over 600 gives 5, and anything under 100 gives 0.
        if (time_ms > 600) return 5;
        if (time_ms < 100) return 0;
        else
            return ((time_ms / 100) - 1);
    }
    public uint Conv_rTime_ms(uint rTime)
    {
        return ((rTime + 1) * 100);
    }
    public uint Get_ALS_Time_ms()
    {
        return Conv_rTime_ms(Get_ALS_rTime());
    }
    public void Set_ALS_Time_ms(uint time_ms)
    {
        Set_ALS_rTime(Conv_ms_rTime(time_ms));
    }

    //---------------- Interrupts -----------------------

    // Thresholds
    public uint Get_ALS_Threshold_Lo()
    {
        Device.AILT = HAL_I2C_ReadRegWord(rAILTL);
        return Device.AILT;
    }
    public uint Get_ALS_Threshold_Hi()
    {
        Device.AIHT = HAL_I2C_ReadRegWord(rAIHTL);
        return Device.AIHT;
    }
    public void Set_ALS_Threshold(ushort hi, ushort lo)
    {
        // The cache is updated before the four single-byte writes, low byte before high for each
        // threshold.
        Device.AIHT = hi;
        Device.AILT = lo;
        HAL_I2C_WriteRegByte(rAILTL, (byte)((lo) & 0xFF));
        HAL_I2C_WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xFF));
        HAL_I2C_WriteRegByte(rAIHTL, (byte)((hi) & 0xFF));
        HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xFF));
    }




    // Thresholds
    public uint Get_UI_Threshold_Lo()
    {
        Device.UILT = HAL_I2C_ReadRegWord(rUILTL);
        return Device.UILT;
    }
    public uint Get_UI_Threshold_Hi()
    {
        Device.UIHT = HAL_I2C_ReadRegWord(rUIHTL);
        return Device.UIHT;
    }
    public void Set_UI_Threshold(ushort hi, ushort lo)
    {
        Device.UIHT = hi;
        Device.UILT = lo;
        HAL_I2C_WriteRegByte(rUILTL, (byte)((lo) & 0xFF));
        HAL_I2C_WriteRegByte(rUILTH, (byte)((lo >> 8) & 0xFF));
        HAL_I2C_WriteRegByte(rUIHTL, (byte)((hi) & 0xFF));
        HAL_I2C_WriteRegByte(rUIHTH, (byte)((hi >> 8) & 0xFF));
    }

    // individual thresholds
    public void Set_AILTL(byte x)
    {
        // The single-byte threshold accessors bypass the Device cache, so AILT, AIHT, UILT and
        // UIHT can go stale after using them.
        HAL_I2C_WriteRegByte(rAILTL, x);
    }
    public void Set_AILTH(byte x)
    {
        HAL_I2C_WriteRegByte(rAILTH, x);
    }
    public void Set_AIHTL(byte x)
    {
        HAL_I2C_WriteRegByte(rAIHTL, x);
    }
    public void Set_AIHTH(byte x)
    {
        HAL_I2C_WriteRegByte(rAIHTH, x);
    }
    public byte Get_AILTL()
    {
        return (byte)HAL_I2C_ReadRegByte(rAILTL);
    }
    public byte Get_AILTH()
    {
        return (byte)HAL_I2C_ReadRegByte(rAILTH);
    }
    public byte Get_AIHTL()
    {
        return (byte)HAL_I2C_ReadRegByte(rAIHTL);
    }
    public byte Get_AIHTH()
    {
        return (byte)HAL_I2C_ReadRegByte(rAIHTH);
    }
    public void Set_UILTL(byte x)
    {
        HAL_I2C_WriteRegByte(rUILTL, x);
    }
    public void Set_UILTH(byte x)
    {
        HAL_I2C_WriteRegByte(rUILTH, x);
    }
    public void Set_UIHTL(byte x)
    {
        HAL_I2C_WriteRegByte(rUIHTL, x);
    }
    public void Set_UIHTH(byte x)
    {
        HAL_I2C_WriteRegByte(rUIHTH, x);
    }
    public byte Get_UILTL()
    {
        return (byte)HAL_I2C_ReadRegByte(rUILTL);
    }
    public byte Get_UILTH()
    {
        return (byte)HAL_I2C_ReadRegByte(rUILTH);
    }
    public byte Get_UIHTL()
    {
        return (byte)HAL_I2C_ReadRegByte(rUIHTL);
    }
    public byte Get_UIHTH()
    {
        return (byte)HAL_I2C_ReadRegByte(rUIHTH);
    }

    // Persistence
    public byte Get_APers()
    {
        // Only the low four bits are kept.
        Device.APers = (byte)(HAL_I2C_ReadRegByte(rPERS) & 0x0F);
        return Device.APers;
    }

    public void Set_APers(byte pers)
    {
        // Values above 15 are ignored. Otherwise the whole register is overwritten with pers.
        if (pers > 15) return;
        HAL_I2C_WriteRegByte(rPERS, pers);
        Device.APers = pers;
    }



    // Configuration
    public byte Conv_xGain_rGain(uint xGain)
    {
        // Picks the code from the thresholds 10, 100 and 1000. For example, 24 gives 1 and 100
        // also gives 1, because it is not above 100.
        if (xGain > 1000) return 3;
        if (xGain > 100) return 2;
        if (xGain > 10) return 1;
        return 0;
    }
    public uint Conv_rGain_xGain(byte rGain)
    {
        // Any code above 2 maps to 9216.
        if (rGain == 0) return 1;
        else if (rGain == 1) return 24;
        else if (rGain == 2) return 384;
        else
            return 9216;
    }

    public uint Get_ALS_xGain()
    {
        Get_Config();
        return Device.ALS_xGain;
    }

    public uint Set_ALS_xGain(uint xGain)
    {
        byte x = Conv_xGain_rGain(xGain);
        // Clears bits 4..5 of the cached Config, keeps the time bits, and ORs in the new gain
        // code.
        Device.Config = (byte)(Device.Config & 0xCF);
        Device.Config = (byte)(Device.Config | (x << 4));
        HAL_I2C_WriteRegByte(rCONFIG, Device.Config);
        // Returns the gain actually set. For example, a request for 50 gives code 1, so 24 is
        // returned.
        Device.ALS_xGain = Conv_rGain_xGain((byte)((Device.Config >> 4) & 0x3));
        return Device.ALS_xGain;
    }

    public byte Get_ALS_rGain()
    {
        Get_Config();
        return (byte)((Device.Config >> 4) & 0x3);
    }

    public void Set_ALS_rGain(byte rGain)
    {
        // Round-trips through the multiplier. Codes above 3 become 9216 and then code 3.
        uint x = Conv_rGain_xGain(rGain);
        Set_ALS_xGain(x);
    }

    // information
    public byte Get_ID()
    {
        Device.ID = HAL_I2C_ReadRegByte(rID);
        return Device.ID;
    }

    public byte Get_Rev()
    {
        Device.Rev = HAL_I2C_ReadRegByte(rREV);
        return Device.Rev;
    }

    public byte Get_Status()
    {
        Device.Status = HAL_I2C_ReadRegByte(rSTATUS);
        return Device.Status;
    }

    public byte Get_AValid()
    {
        Device.Status = HAL_I2C_ReadRegByte(rSTATUS);
        // Bit 0 of STATUS. The status getters each read the chip and refresh Device.Status.
        return (byte)(Device.Status & 0x01);
    }
    public byte Get_AINT()
    {
        Device.Status = HAL_I2C_ReadRegByte(rSTATUS);
        // Returns 0x10 or 0.
        return (byte)(Device.Status & 0x10);
    }

    public ushort Get_C0DATA()
    {
        // Reads the count word and caches it. UpdateDeviceAll uses this to refresh both channels.
        Device.C0DATA = HAL_I2C_ReadRegWord(rC0DATA);
        return Device.C0DATA;
    }

    public ushort Get_C1DATA()
    {
        Device.C1DATA = HAL_I2C_ReadRegWord(rC1DATA);
        return Device.C1DATA;
    }
}
}
