/*
 * Reads and writes a light sensor's control, configuration, data and ID registers through the
 * inherited I2C helpers, and caches the results in Device. Integration time has three forms that
 * the conversion methods translate between: a two-bit register code (0, 1, 2), a multiplier (1, 2,
 * 4) and microseconds (400000, 200000, 100000). Get_Data scales the raw count by the cached
 * multiplier, so a timing read or write must come first; UpdateDeviceAll does them in that order.
 */
using System;


namespace DigitalLightSensor
{
    public class cTSL4531_Hal : cMB2_API_I2C
    {
        /// <summary>
        /// Register addresses are written as even values and shifted right one bit before use, so
        /// each field holds half the listed value, for example 0x08 &gt;&gt; 1 = 0x04.
        /// </summary>
        static byte rCONTROL = 0x00 >> 1;
        static byte rCONFIG = 0x02 >> 1;
        static byte rDATA = 0x08 >> 1;
        static byte rDATAH = 0x0A >> 1;
        static byte rID = 0x14 >> 1;

        public struct SensorData
        {
            public byte Control;
            public byte Config;
            public byte ALS_xTime;
            public UInt32 ALS_Time_us;
            public byte ID;
            public UInt16 Data;
            public int Lux;
            public bool PSaveSkip;
            public bool TSL2581;
        }
        /// <summary>
        /// Filled only as a side effect of the getters and setters. Its fields hold whatever was
        /// last read or written, and are zero until then.
        /// </summary>
        public SensorData Device;
        public void UpdateDeviceAll()
        {
            Get_ALS_xTime();
            Get_Data();
        }
        public void Disable_Off()
        {
            HAL_I2C_WriteRegByte(rCONTROL, 0x00);
        }
        public void Enable_On()
        {
            HAL_I2C_WriteRegByte(rCONTROL, 0x03);
        }
        public void Single_Cycle()
        {
            HAL_I2C_WriteRegByte(rCONTROL, 0x02);
        }

        /// <summary>
        /// Returns only the low two bits of the control register.
        /// </summary>
        public byte Get_Power_On()
        { return (byte)(HAL_I2C_ReadRegByte(rCONTROL) & 0x03); }



        public void Set_PowerSaveSkip(bool x)
        {
            // The mask of 8 changes only bit 3 of the configuration register and leaves the timing
            // bits alone.
            if (x) HAL_I2C_WriteRegByte_Mask(rCONFIG, 8, 8);
            else HAL_I2C_WriteRegByte_Mask(rCONFIG, 8, 0);
            Device.PSaveSkip = x;
        }

        public void Set_Time_us(UInt32 time)
        {
            Set_ALS_xTime(Conv_us_xTime(time));
        }

        public UInt32 Get_Time_us()
        {
            return Conv_xTime_us(Get_ALS_xTime());
        }

        public UInt32 Get_ALS_xTime()
        {
            // Only the low two bits hold the timing code.
            byte temp = (byte)(HAL_I2C_ReadRegByte(rCONFIG) & 0x03);
            Device.ALS_xTime = Conv_rTime_xTime(temp);
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
            return Device.ALS_xTime;
        }

        public void Set_ALS_xTime(byte x)
        {
            byte reg_time = Conv_xTime_rTime(x);
            HAL_I2C_WriteRegByte_Mask(rCONFIG, 0x03, reg_time);
            Device.ALS_xTime = x;
            Device.ALS_Time_us = Conv_xTime_us(x);
        }

        /// <summary>
        /// For example, 250000 gives multiplier 2, which is 200000 us. Any value at or below
        /// 150000, including 0, gives 4.
        /// </summary>
        public byte Conv_us_xTime(UInt32 time_us)
        {
            if (time_us > 300000) return 0x01;
            else if (time_us > 150000) return 0x02;
            return 0x04;
        }
        /// <summary>
        /// Any multiplier other than 1 or 2, including 0, maps to 100000.
        /// </summary>
        public UInt32 Conv_xTime_us(UInt32 xTime)
        {
            if (xTime == 0x01) return 400000;
            else if (xTime == 0x02) return 200000;
            return 100000;

        }
        public byte Conv_rTime_xTime(byte rTime)
        {
            // A register code of 3 falls through to multiplier 4.
            if (rTime == 0x00) return 0x01; //400ms
            else if (rTime == 0x01) return 0x02; //200ms
            return 0x04; //100ms
        }
        public byte Conv_xTime_rTime(uint xTime)
        {
            if (xTime == 0x01) return 0x00;
            else if (xTime == 0x02) return 0x01;
            return 0x02; //100ms
        }
        public UInt32 Get_ALS_Time_us()
        {
            return Conv_xTime_us(Get_ALS_xTime());
        }
        public void Set_ALS_Time_us(UInt32 time_us)
        {
            Set_ALS_xTime(Conv_us_xTime(time_us));
        }
        public void Set_ALS_Time_ms(UInt32 time_ms)
        {
            Set_ALS_xTime(Conv_us_xTime(time_ms * 1000));
        }
        public byte Get_ID()
        { return HAL_I2C_ReadRegByte(rID); }

        public UInt16 Get_Data()
        {
            Device.Data = HAL_I2C_ReadRegWord(rDATA);
            // For example, a count of 500 with multiplier 2 gives 1000. If no timing read or write
            // has happened yet, ALS_xTime is 0 and Lux is 0.
            Device.Lux = Device.Data * Device.ALS_xTime;
            return Device.Data;
        }

    }
}
