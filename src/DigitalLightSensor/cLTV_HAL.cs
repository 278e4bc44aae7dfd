/*
 * Configures and reads an analog-to-digital converter through MB2_API and switches two LED
 * outputs. Each setter clamps its argument, caches it in the public Device struct and sends it as
 * a parameter. Each getter reads the parameter back and refreshes Device only when the read
 * succeeds. The timing helpers derive times in seconds from the cached ADCS and SAMC values and
 * Tcy. ReadData drains the interrupt queue into samples according to the cached Resolution, so the
 * resolution should be set or read before sampling.
 */
using System;

namespace DigitalLightSensor
{
    class cLTV_HAL : cMB2_API_I2C
    {
        /// <summary>
        /// 62.5 ns is 16 cycles per microsecond, which matches the factor of 16 used for the sample
        /// rate.
        /// </summary>
        public const Double Tcy     = 62.5E-9; // MCU system clock Tcy = 62.5 ns
        
        public struct SensorData
        {
            public int Resolution;
            public int SAMC;
            public int ADCS;
            public uint SampleRate_us;
        }

        // ---------------   AtoD data handling ---------------------
        public SensorData Device;
        public double MinTadTime()     {  return (Device.ADCS+1)*Tcy;       }
        /// <summary>
        /// The same conversion-clock period as TadTime, multiplied by 31.
        /// </summary>
        public double MaxTadTime( )    {  return (Device.ADCS + 1) * Tcy * 31;           }
        public double TadTime( )       {  return (Device.ADCS+1)*Tcy; }
        public double CurrentSampleTime() { return TadTime() * Device.SAMC; }
        public double SampleCollectionTime( )
        {
            // For example, ADCS=3 gives a Tad of 250 ns. SAMC=10 then gives 2.5 us, plus 3 us of
            // conversion, for 5.5 us in total. A SampleRate_us of 100 raises the result to 100e-6
            // seconds.
            double obt = CurrentSampleTime() + 12 * TadTime(); // 10 bit conversion time
            return Math.Max(obt,Device.SampleRate_us/1E6);
        }
        public void   Set_AtoD_Resolution( int bits )
        {
            // Any value other than 10 is stored and sent as 8.
            Device.Resolution = (bits == 10) ? 10 : 8;
            MB2_API.Set_AtoD_Param((uint)MB2_API.AtoD_Config_Params.DigitalRes, (uint)Device.Resolution);
        }
        public void   Set_AtoD_SAMC( int tad_count ) 
        {
            // The value is clamped to 1..31, so 0 becomes 1 and 40 becomes 31.
            Device.SAMC = Math.Min(31,Math.Max(1,tad_count)); 
            MB2_API.Set_AtoD_Param((uint)MB2_API.AtoD_Config_Params.TAD_Count, (uint)Device.SAMC );
        }	
        public void   Set_AtoD_ADCS( int tcy_count )
        {
            // The value is clamped to 0..63.
            Device.ADCS = Math.Min(63,Math.Max(0,tcy_count)); 
            MB2_API.Set_AtoD_Param((uint)MB2_API.AtoD_Config_Params.Tcy_Count, (uint)Device.ADCS );
        }	
        public void   Set_AtoD_SampleRate_us( uint delay_us )
        {
            Device.SampleRate_us = delay_us;
            // For example, 100 us is sent as 1600.
            uint val = delay_us * 16; // scale microseconds to MCU clock cycles
            MB2_API.Set_AtoD_Param((uint)MB2_API.AtoD_Config_Params.SampleTime, val );
        }	

        public Boolean  Get_AtoD_Resolution(ref int res)
        {
            uint val = 0;
            Boolean ok = MB2_API.Get_AtoD_Param((uint)MB2_API.AtoD_Config_Params.DigitalRes, ref val );
            // The ref argument is set even when the read fails; only the cached Device field waits
            // for success.
            res = (int)val;
            if (ok) Device.Resolution = res;
            return ok;
        }
        public Boolean   Get_AtoD_SAMC( ref int tad_count ) 
        {
            uint val = 0;
            Boolean ok = MB2_API.Get_AtoD_Param((uint)MB2_API.AtoD_Config_Params.TAD_Count, ref val );
            tad_count = (int)val;
            if (ok) Device.SAMC = tad_count;
            return ok;
        }
        public Boolean    Get_AtoD_ADCS( ref int tcy_count )
        {
            uint val = 0;
            Boolean ok = MB2_API.Get_AtoD_Param((uint)MB2_API.AtoD_Config_Params.Tcy_Count, ref val );
            tcy_count = (int)val;
            if (ok) Device.ADCS = tcy_count;
            return ok;
        }
        public Boolean    Get_AtoD_SampleRate_us(ref uint delay_us)
        {
            uint val = 0;
            Boolean ok = MB2_API.Get_AtoD_Param((uint)MB2_API.AtoD_Config_Params.SampleTime, ref val );
            // The division truncates, so a raw value of 1615 returns 100.
            delay_us = val/16;
            if (ok) Device.SampleRate_us = delay_us;
            return ok;
        }

        public void Start_AtoD()
        {
            MB2_API.Start_AtoD(1);
        }
        public void Stop_AtoD()
        {
            MB2_API.Start_AtoD(0);
        }

        public int    ReadData(int count, ushort[] data)
        {
            int n = 0;
            // Each queue read delivers at most 48 bytes.
            byte[] tmp = new byte[48];
            byte st;                 // start|done|overrun	
            Boolean done = true;
            const int nn = 1;
            // In 10-bit mode each sample takes two bytes; otherwise each sample is one byte.
            int k = (Device.Resolution == 10) ? 2 : nn;
            if (Device.Resolution != 10) k = nn;

            while (done)
            {
                byte cnt = 48;
                // cnt goes in as the buffer size and comes back as the number of bytes received.
                MB2_API.Read_Interrupt_Queue_Data(out st, ref cnt, tmp);

                if (cnt == 0)
                    done = false;
                else
                {
                    for (int i = 0; i < cnt; i += k)
                    {
                        if (k == 2)
                            data[n++] = (ushort)(tmp[i] + tmp[i + 1] * 256);
                        else
                            data[n++] = tmp[i];
                        // Checked after storing, so the loop stops once exactly count samples are
                        // written.
                        if (n == count)
                        {
                            done = false;
                            break;
                        }
                    }
                }
                // When status bit 0 is set, the loop ends after this batch has been consumed.
                if ((st & 0x01) == 1) //done and empty
                    done = false;

            }
            return n;
        }


        public void   SetPowerLEDState( Boolean on ) 
        {
            MB2_API.Set_LED_HID(4, on);
        }
        public void SetColorLEDState(Boolean on)
        {
            // Sets port bit 1 on the port of the active device.
            MB2_API.Set_Port_Bit1_Level(MB2_API.Active_Device.Port, on);
        }
    }
}
