/*
 * Gives register-level access to the sensor on top of the inherited I2C helpers. Each Get_ method
 * reads a register through HAL_I2C_ReadRegByte or HAL_I2C_ReadRegWord and stores the value in the
 * Device cache; most Set_ methods write and store what they wrote, so Device holds the last value
 * seen either way, not a live view. ALS_Time_us and Write_Control_Masked use that cache rather
 * than the chip, so call Get_Timing or Get_Control first when it may be stale. Masked setters
 * change single fields by read-modify-write and then refresh the cache, and the nested cRegParser
 * classes decode and edit bit fields of a value held in memory.
 */
namespace DigitalLightSensor
{
    /**
     * Implements the registers found in the TCS3414.
     * Contains the register register bit definitions as fields and constants.
     * 
     * Can be manually instantiated to contain a value, that can be viewed as
     * live, editable copies of on-chip data.
     */

    internal class cTCS3414_HAL : cMB2_API_I2C
    {
        // legacy register names
        private static byte rCONTROL = (byte)0x00;
        /// <summary>
        /// Like rCONTROL, these are register numbers that the HAL_I2C helpers OR with
        /// Command_MaskReg, e.g. rTIMING 0x01 goes out as 0xA1.
        /// </summary>
        private static byte rTIMING = (byte)0x01;
        private static byte rINTERRUPT = (byte)0x02;
        private static byte rINTSOURCE = (byte)0x03;
        private static byte rID = (byte)0x04;
        private static byte rGAIN = (byte)0x07;
        private static byte rAILTL = (byte)0x08;
        private static byte rAILTH = (byte)0x09;
        private static byte rAIHTL = (byte)0x0A;
        private static byte rAIHTH = (byte)0x0B;
        private static byte rSMBUSBLOCKRD = (byte)0x0F;
        /// <summary>
        /// Each channel is a low/high pair; word reads start at the LOW address and take two bytes.
        /// Per the getters below, DATA1 is green, DATA2 red, DATA3 blue and DATA4 clear.
        /// </summary>
        private static byte rDATA1LOW = (byte)0x10;
        private static byte rDATA1HIGH = (byte)0x11;
        private static byte rDATA2LOW = (byte)0x12;
        private static byte rDATA2HIGH = (byte)0x13;
        private static byte rDATA3LOW = (byte)0x14;
        private static byte rDATA3HIGH = (byte)0x15;
        private static byte rDATA4LOW = (byte)0x16;
        private static byte rDATA4HIGH = (byte)0x17;

        /// <summary>
        /// Cache of the last register values this class read or wrote; nothing refreshes it on its
        /// own.
        /// </summary>
        public struct SensorData
        {
            public byte ControlReg;
            public byte Timing;
            public byte Interrupt;
            public byte IntrSource;
            public byte ID;
            public byte GainReg;
            public ushort AILT;
            public ushort AIHT;
            public ushort Green;
            public ushort Red;
            public ushort Blue;
            public ushort Clear;
        }

        public SensorData Device;

        /// <summary>
        /// From the cached Timing: integration mode 0 with Param 0, 1 or 2 gives 12000, 100000 or
        /// 400000 µs; any other mode or Param gives 500000. E.g. Timing 0x01 is mode 0, Param 1, so
        /// 100000.
        /// </summary>
        public uint ALS_Time_us()
        {
            cTimingReg Timing = new cTimingReg(Device.Timing);
            int Integ_Mode = Timing.Integ_Mode;
            int Param = Timing.Param;
            if (Integ_Mode == 0)
            {
                if ((int)Param == 0)
                    return 12000;
                if ((int)Param == 1)
                    return 100000;
                if ((int)Param == 2)
                    return 400000;
            }
            return 500000;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_Control()
        {
            Device.ControlReg = HAL_I2C_ReadRegByte(rCONTROL);
            return Device.ControlReg;
        }
        /// <summary>
        /// Writes without reading back, and the cache takes x as given even if the transfer fails.
        /// </summary>
        public void Set_Control(byte x)
        {
            HAL_I2C_WriteRegByte(rCONTROL, x);
            Device.ControlReg = x;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_Timing()
        {
            Device.Timing = HAL_I2C_ReadRegByte(rTIMING);
            return Device.Timing;
        }
        public void Set_Timing(byte x)
        {
            HAL_I2C_WriteRegByte(rTIMING, x);
            Device.Timing = x;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_Interrupt()
        {
            Device.Interrupt = HAL_I2C_ReadRegByte(rINTERRUPT);
            return Device.Interrupt;
        }
        public void Set_Interrupt(byte x)
        {
            HAL_I2C_WriteRegByte(rINTERRUPT, x);
            Device.Interrupt = x;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_IntrSource()
        {
            Device.IntrSource = HAL_I2C_ReadRegByte(rINTSOURCE);
            return Device.IntrSource;
        }
        public void Set_IntrSource(byte x)
        {
            HAL_I2C_WriteRegByte(rINTSOURCE, x);
            Device.IntrSource = x;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_ID()
        {
            Device.ID = HAL_I2C_ReadRegByte(rID);

            return Device.ID;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public byte Get_GainReg()
        {
            Device.GainReg = HAL_I2C_ReadRegByte(rGAIN);
            return Device.GainReg;
        }
        public void Set_GainReg(byte x)
        {
            HAL_I2C_WriteRegByte(rGAIN, x);
            Device.GainReg = x;
        }
        /// <summary>
        /// Sent raw, so 0xE0 goes out without Command_MaskReg.
        /// </summary>
        public void Clear_ALS_Interrupt()
        {
            HAL_I2C_WriteRawByte(0xE0);
        }
        /// <summary>
        /// Reads one byte from I2C address 0x0C with nothing written first and returns it.
        /// </summary>
        public byte Clear_ALS_SMB_Interrupt()
        {
            byte[] data = new byte[65];
            data[0] = 0x00;
            MB2_API.WriteReadI2C_HID(0x0C, 0, 1, data, false);

            return data[0];
        }

        ////////////////////////////////////////////////////////////////////////////////
        public ushort Get_ALS_Threshold_Lo()
        {
            Device.AILT = this.HAL_I2C_ReadRegWord(rAILTL);

            return Device.AILT;
        }
        public ushort Get_ALS_Threshold_Hi()
        {
            Device.AIHT = this.HAL_I2C_ReadRegWord(rAIHTL);

            return Device.AIHT;
        }
        /// <summary>
        /// Caches both values, then writes four single bytes, low before high: lo 0x0123 writes
        /// 0x23 to AILTL, then 0x01 to AILTH.
        /// </summary>
        public void Set_ALS_Threshold(ushort hi, ushort lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;

            HAL_I2C_WriteRegByte(rAILTL, (byte)((lo & 0x00FF) >> 0));
            HAL_I2C_WriteRegByte(rAILTH, (byte)((lo & 0xFF00) >> 8));
            HAL_I2C_WriteRegByte(rAIHTL, (byte)((hi & 0x00FF) >> 0));
            HAL_I2C_WriteRegByte(rAIHTH, (byte)((hi & 0xFF00) >> 8));
        }
        /// <summary>
        /// These single-byte setters and the matching getters leave the Device cache untouched.
        /// </summary>
        public void Set_AILTL(byte x)
        {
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
            return HAL_I2C_ReadRegByte(rAILTL);
        }
        public byte Get_AILTH()
        {
            return HAL_I2C_ReadRegByte(rAILTH);
        }
        public byte Get_AIHTL()
        {
            return HAL_I2C_ReadRegByte(rAIHTL);
        }
        public byte Get_AIHTH()
        {
            return HAL_I2C_ReadRegByte(rAIHTH);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public ushort Get_Clear()
        {
            Device.Clear = this.HAL_I2C_ReadRegWord(rDATA4LOW);

            return Device.Clear;
        }
        public ushort Get_Red()
        {
            Device.Red = this.HAL_I2C_ReadRegWord(rDATA2LOW);

            return Device.Red;
        }
        public ushort Get_Green()
        {
            Device.Green = this.HAL_I2C_ReadRegWord(rDATA1LOW);

            return Device.Green;
        }
        public ushort Get_Blue()
        {
            Device.Blue = this.HAL_I2C_ReadRegWord(rDATA3LOW);

            return Device.Blue;
        }

        ////////////////////////////////////////////////////////////////////////////////
        private void Write_Control_Masked(byte mask, byte data)
        {
            byte regval = Device.ControlReg;

            regval = (byte)(regval & ~mask);

            data &= mask;
            regval |= data;

            Set_Control(regval);
        }
        public void Set_Power_On(byte y)
        {
            Write_Control_Masked(0x01, y);
        }
        /// <summary>
        /// The lowest bit of y lands on bit 1, so y 1 sets 0x02.
        /// </summary>
        public void Set_ADC_Enable(byte y)
        {
            Write_Control_Masked(0x02, (byte)(y << 1));
        }
        /// <summary>
        /// Only the lowest bit of each argument counts, so Power 1 and ADC 1 write 0x03; the
        /// register is then read back to refresh the cache.
        /// </summary>
        public void Set_Control(byte Power, byte ADC)
        {
            byte p = (byte)(Power & 0x01);
            byte adc = (byte)((ADC & 0x01) << 1);
            byte val = (byte)(adc | p);
            Set_Control(val);
            Get_Control();
        }
        /// <summary>
        /// Only bits 4–5 change, so gain 0–3 is kept and higher bits are dropped; gain 2 sets 0x20.
        /// Each setter below likewise refreshes its cached register afterwards.
        /// </summary>
        public void Set_rGain(byte gain)
        {
            HAL_I2C_WriteRegByte_Mask(rGAIN, 0x30, (byte)(gain << 4));
            Get_GainReg();
        }
        public void Set_rPreScale(byte prescale)
        {
            HAL_I2C_WriteRegByte_Mask(rGAIN, 0x07, (byte)(prescale));
            Get_GainReg();
        }
        /// <summary>
        /// Timing fields: sync edge at bit 6, integration mode at bits 4–5, parameter at bits 0–3;
        /// excess input bits are masked off.
        /// </summary>
        public void Set_SyncEdge(byte edge)
        {
            HAL_I2C_WriteRegByte_Mask(rTIMING, 0x40, (byte)(edge << 6));
            Get_Timing();
        }
        public void Set_IntegMode(byte mode)
        {
            HAL_I2C_WriteRegByte_Mask(rTIMING, 0x30, (byte)(mode << 4));
            Get_Timing();
        }
        public void Set_IntegParam(byte param)
        {
            HAL_I2C_WriteRegByte_Mask(rTIMING, 0x0F, (byte)(param));
            Get_Timing();
        }
        /// <summary>
        /// Interrupt fields: stop at bit 6, mode at bits 4–5, Persist at bits 0–2.
        /// </summary>
        public void Set_StopOnIntr(byte stop)
        {
            HAL_I2C_WriteRegByte_Mask(rINTERRUPT, 0x40, (byte)(stop << 6));
            Get_Interrupt();
        }
        public void Set_IntrMode(byte mode)
        {
            HAL_I2C_WriteRegByte_Mask(rINTERRUPT, 0x30, (byte)(mode << 4));
            Get_Interrupt();
        }
        public void Set_Persist(byte persist)
        {
            HAL_I2C_WriteRegByte_Mask(rINTERRUPT, 0x07, (byte)(persist));
            Get_Interrupt();
        }

        public void SetColorLEDState(bool enable)
        {
            /// Could have hardwired to just turn LEDs off but there maybe
            /// other devices using bit 1
            Set_Bit1_Level(enable);
        }

        /// <summary>
        /// Holds one register value; the Contents setter keeps only the low eight bits, e.g. 0x1FF
        /// becomes 0xFF.
        /// </summary>
        public class cRegParser
        {
            public int reg;
            public int Contents
            {
                set { reg = value & 255; }
                get { return reg; }
            }
        }

        /**
          * Bit fields in the TCS3414's CONTROL register.
          * 
          * 
          * Instantiate directly, or configure from another register.
          */

        public class cControlReg : cRegParser
        {
            public cControlReg(int val)
            {
                reg = val & 255;
            }
            /// <summary>
            /// Intr (bit 5) and ADC_Valid (bit 4) are read-only; the ADC_EN (bit 1) and Power (bit
            /// 0) setters change only their own bit.
            /// </summary>
            public int Intr
            {  /* Intr */
                get { return (reg & 32) >> 5; }
            }

            public int ADC_Valid
            {  /* ADC_Valid */
                get { return (reg & 16) >> 4; }
            }

            public int ADC_EN
            {  /* ADC_EN */
                set { reg = (reg & ~2) | (((value) & 1) << 1); }
                get { return (reg & 2) >> 1; }
            }

            public int Power
            {  /* Power */
                set { reg = (reg & ~1) | ((value & 1)); }
                get { return reg & 1; }
            }
        }

        /**
         * Bit fields in the TCS instance's TIMING register.
         * 
         * 
         * Instantiate directly, or configure from another register.
         */

        public class cTimingReg : cRegParser
        {
            public cTimingReg(int val)
            {
                reg = val & 255;
            }
            public int Sync_Edge
            {  /* Sync_Edge */
                get { return (reg & 64) >> 6; }
                set { reg = (reg & ~64) | (((value) & 1) << 6); }
            }

            /// <summary>
            /// E.g. a value of 0x31 gives Integ_Mode 3, Param 1 and Sync_Edge 0; each setter masks
            /// its input to the field width.
            /// </summary>
            public int Integ_Mode
            {  /* Integ_Mode */
                set { reg = (reg & ~48) | (((value) & 3) << 4); }
                get { return (reg & 48) >> 4; }
            }

            public int Param
            {  /* Param */
                set { reg = (reg & ~15) | ((value & 15)); }
                get { return reg & 15; }
            }


        }

        public class cInterruptReg : cRegParser
        {
            public cInterruptReg(int val)
            {
                reg = val & 255;
            }

            /// <summary>
            /// Fields: Intr_Stop bit 6, Intr_Type bits 4–5, Persist bits 0–2.
            /// </summary>
            public int Intr_Stop
            {  /* Intr_Stop */
                set { reg = (reg & ~64) | (((value) & 1) << 6); }
                get { return (reg & 64) >> 6; }
            }

            public int Intr_Type
            {  /* Intr_Type */
                set { reg = (reg & ~48) | (((value) & 3) << 4); }
                get { return (reg & 48) >> 4; }
            }

            public int Persist
            {  /* Persist */
                set { reg = (reg & ~7) | ((value & 7)); }
                get { return reg & 7; }
            }
        }

        public class cIntrSourceReg : cRegParser
        {
            public cIntrSourceReg(int val)
            {
                reg = val & 255;
            }
            /// <summary>
            /// Only bits 0–1 are kept.
            /// </summary>
            public int Int_Source
            {  /* Int_Source */
                set { reg = (reg & ~3) | ((value & 3)); }
                get { return reg & 3; }
            }
        }

        public class cIDReg : cRegParser
        {
            public cIDReg(int val)
            {
                reg = val & 255;
            }
            /// <summary>
            /// The high nibble, e.g. 0x12 gives 1.
            /// </summary>
            public int PartNo
            {  /* PartNo */
                get { return (reg & 240) >> 4; }
            }

            public int RevNo
            {  /* RevNo */
                // reg & 4 with no shift, so it yields 0 or 4.
                get { return reg & 4; }
            }
        }

        public class cGainReg : cRegParser
        {
            public cGainReg(int val)
            {
                reg = val & 255;
            }
            /// <summary>
            /// Gain covers bits 4–6 (mask 112); Prescale covers bits 0–2.
            /// </summary>
            public int Gain
            {  /* Gain */
                set { reg = (reg & ~112) | (((value) & 7) << 4); }
                get { return (reg & 112) >> 4; }
            }

            public int Prescale
            {  /* Prescale */
                set { reg = (reg & ~7) | ((value & 7)); }
                get { return reg & 7; }
            }
        }
    }
}
