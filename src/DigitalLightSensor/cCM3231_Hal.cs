/*
 * Drives a light sensor over I2C through MB2_API. Each setter updates a field of the public Device
 * struct and then writes a register, and the integration-time and multiplier setters also record
 * the decoded physical value. WriteMain rebuilds the main-register byte from Power_Down, FT_ITr10,
 * ChipReset and HiSense on every call, so those fields are shared state that every main-register
 * write depends on. Init resets, powers on, then applies time, gain and multiplier. Read_Lux
 * scales the raw count by the recorded time, multiplier and gain, so it depends on those setters
 * having run first.
 */
using System;

namespace DigitalLightSensor
{
    public class cCM3231_Hal : cMB2_API_I2C
    {
        public struct SensorData
        {
            // management register
            public byte Power_Down;     // 0x80
            public byte FT_ITr10;       // (0x00 to 0x70)
            public byte FT_MPYr12;      // (0x00 to 0x0C)
            public byte HiSense;        // (0x00 or 0x04)
            public byte ChipReset;      // (0x08)

            // calculated values
            public UInt32 FT_ITms;
            /// <summary>
            /// Decoded multiplier recorded by Set_FT_MPYr: 0.5, 1, 2 or 4.
            /// </summary>
            public Double FT_MPYx;
            /// <summary>
            /// Gain factor recorded by Set_HiSense: 1 or 2.
            /// </summary>
            public Double AGAINx;
            public UInt16 Data;
            /// <summary>
            /// Last value computed by Read_Lux.
            /// </summary>
            public Double Lux;
        }
        public cCM3231_Hal()
        {
        }

        static Byte rMAIN = 0x10;
        static Byte rITIME = 0x12;
        static Byte rDATAL = 0x11;
        static Byte rDATAH = 0x10;
        public SensorData Device;

// -------------------------------------

        public void Init(Boolean gain, Double mpy, UInt32 IT)
        {
            // Reset runs first, so the settings written afterwards are the ones the chip keeps.
            Reset();
            Power_On();

            Set_FT_ITms(IT);
            Set_HiSense(gain);
            Set_FT_MPYx(mpy);
        }

        public void UpdateDeviceAll()
        {
            Get_Data();
        }

        private void WriteMain()
        {
            // The low bit is always set, whatever the cached fields hold.
            byte cr = (byte)(Device.Power_Down | Device.FT_ITr10 | Device.ChipReset | Device.HiSense| 0x01);
            Write_ByteFast(rMAIN, cr);
        }

		public  void Power_Off() 
		{
            Device.Power_Down = 0x80;
			WriteMain( );
		}	

		public  void Power_On() 
		{
            Device.ChipReset = 0;
            Device.Power_Down = 0x00;
			WriteMain( );
		}
        public void Reset()
        {
            Write_ByteFast(rMAIN, 0x09);
            // After the raw write, the main register is rewritten from the cached Device fields.
            WriteMain();
        }
		public void Set_HiSense( Boolean hs ) 
		{
            if (!hs) { Device.HiSense= 0x00; Device.AGAINx = 1; }
			else     { Device.HiSense = 0x04;  Device.AGAINx = 2; }
            WriteMain();
        }

        public void Set_FT_ITms(UInt32 t)
        {
            UInt32 r = 0;
            // Picks the longest step whose threshold t reaches. For example, t=250 is below 300
            // but not below 230, so r=2 and FT_ITms becomes 266.
            if (!(t< 600)) r = 0;
            else if (!(t< 300)) r = 1;
            else if (!(t< 230)) r = 2;
            else if (!(t< 160)) r = 3;
            else if (!(t< 120)) r = 4;
            else if (!(t<  90)) r = 5;
            else if (!(t<  70)) r = 6;
            else                r = 7;
            Set_FT_ITr(r);
        }
        public void Set_FT_ITr(UInt32 x)
        {
            // Places the step in bits 4 to 6 of the main-register byte.
            Device.FT_ITr10 = (byte)(x << 4);
            WriteMain();
            // For any x above 6, the recorded time is 66.
            if (x == 0) Device.FT_ITms = 800;
            else if (x == 1) Device.FT_ITms = 400;
            else if (x == 2) Device.FT_ITms = 266;
            else if (x == 3) Device.FT_ITms = 200;
            else if (x == 4) Device.FT_ITms = 133;
            else if (x == 5) Device.FT_ITms = 100;
            else if (x == 6) Device.FT_ITms = 80;
            else        Device.FT_ITms = 66;
        }

        public void Set_FT_MPYx(Double x)
        {
            UInt32 r;
            // For example, x=1.2 gives r=1 (1.0), and anything above 2.5 gives r=3 (4).
            if (x <= 0.75) r = 0;
            else if (x <= 1.5) r = 1;
            else if (x <= 2.5) r = 2;
            else    r=3;
            Set_FT_MPYr(r);
        }
        public void Set_FT_MPYr(UInt32 x)
        {
            Device.FT_MPYr12 = (byte)(x << 2);
            // The multiplier goes to rITIME by itself and is not part of the main-register byte.
            Write_ByteFast(rITIME, Device.FT_MPYr12);
            if (x == 0) Device.FT_MPYx = 0.5;
            else if (x == 1) Device.FT_MPYx = 1.0;
            else if (x == 2) Device.FT_MPYx = 2.0;
            else if (x == 3) Device.FT_MPYx = 4;
        }

        public void Write_ByteFast(byte add, byte data )
        {
            // Only the first byte of the 65-byte buffer carries data.
            Byte[] dat = new byte[65];
            dat[0] = data;
            MB2_API.WriteReadI2C_HID(add, 1, 0, dat, false);
        }
        public byte Read_ByteFast(byte add )
        {
            Byte[] buf = new byte[65];
            MB2_API.WriteReadI2C_HID(add, 0, 1, buf, false);
            return buf[0];
        }

        public UInt16 Get_Data()
        {
            int dl = Read_ByteFast(rDATAL);
            int dh = Read_ByteFast(rDATAH);
            // High byte times 256 plus low byte: dh=0x12 and dl=0x34 give 0x1234, which is 4660.
            int d = (dh << 8) + dl;
            Device.Data = (UInt16)d;
            return (UInt16)d;
        }

        public Double Read_Lux()
        {
            UInt16 d = Get_Data();
            // For example, with FT_ITms=100, FT_MPYx=1 and AGAINx=1 the factor is 0.15, so a count
            // of 1000 gives 150. If these fields are still zero, the double division yields
            // infinity.
            double bits_per_lux = 15.0 / (Device.FT_ITms * Device.FT_MPYx * Device.AGAINx) ;
            double calc = d * bits_per_lux;
            Device.Lux = calc;
            return Device.Lux;
        }



    }

}
