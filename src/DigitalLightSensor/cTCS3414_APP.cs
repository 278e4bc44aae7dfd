/*
 * Builds on cTCS3414_HAL to read the sensor, initialise it, and log readings to a fixed array that
 * can be exported as comma-separated text. Read_Light fills the inherited Device state through the
 * Get_ channel calls and checks the I2C status after each stage. Log_Data then stores the current
 * Device at a caller-supplied index. Full_Log_to_Text turns the first count entries into a header
 * and one row each, built from the Base, Reg, Calculated and Info parts in a fixed order. Callers
 * keep the log count themselves and start at index 0, because that index resets the time base.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
    class cTCS3414_APP: cTCS3414_HAL
    {
        /// <summary>
        /// Set true by Read_Light once the Clear read succeeds and false if Clear is zero. It is
        /// left unchanged when the first I2C status check fails.
        /// </summary>
        public bool m_ALSOK;
        private cUtilities m_Util;

        /// <summary>
        /// Integration time in milliseconds, set by Init_Sensor_Min from Get_Total_Time.
        /// </summary>
        public double m_TotalTime;

        public struct sDeviceColor
        {
            public int IR;
            public lanvoVel.APIStructures.dColor RGBi;
            public lanvoVel.APIStructures.dColor RGBt;
            public lanvoVel.APIStructures.dColor RGBn;
            public lanvoVel.APIStructures.dColor RGBs;

            public double Lux;
            public double CT;
            public double Ratio;
            public double Saturation; 
            public double Hue;

            public lanvoVel.APIStructures.dColor T_RCoef;
            public lanvoVel.APIStructures.dColor T_GCoef;
            public lanvoVel.APIStructures.dColor T_BCoef;
            
            public double Lux_DF;
            public double CT_CoefA;
            public double CT_Offset;
        }
        
        /// <summary>
        /// One log entry. Log_Data fills Time, DTime, Device and the three strings.
        /// </summary>
        public struct sLog
        {
            public DateTime Time;
            public double DTime;
            public SensorData Device;
            public sDeviceColor ColorData;
            public string Text1;
            public string Text2;
            public string TestName;
        }

        /// <summary>
        /// Fixed capacity of m_LogArr. userLogMax must not exceed it, because Log_Data writes up to
        /// index userLogMax - 1 into this array.
        /// </summary>
        public int LOGMAX
        {
            get
            {
                return 32000;
            }
        }

        public cTCS3414_APP.sLog[] m_LogArr;
        public DateTime m_LogStart;

        public sDeviceColor ColorData;
        
        /// <summary>
        /// Caller-adjustable limit checked by Log_Data.
        /// </summary>
        public int userLogMax = 32000;
        
        public cTCS3414_APP()
        {
            m_LogArr = new sLog[LOGMAX];
            m_Util = new cUtilities();
        }

        public bool Poll_Light()
        {
            if (!Read_Light())
                return false;
            
            return true;
        }

        /// <summary>
        /// Clear is read last, after the three colour channels.
        /// </summary>
        public void Get_Color()
        {
            Get_Red();
            Get_Green();
            Get_Blue();
            Get_Clear();
        }

        /// <summary>
        /// Clear is read once on its own so a zero value can flag the reading before all four
        /// channels are read, Clear included again.
        /// </summary>
        public bool Read_Light()                                                    // Gets ALS values on Device and I2C driver status
        {
            Get_Clear();                                                                // Get last sensor Clear value
            if (!HAL_I2C_Get_Last_I2C_Status())                                         // Check I2C get description status
                return false;

            m_ALSOK = true;

            if (Device.Clear == 0)                                                      // Zero Clear is probably a missed Get condition
                m_ALSOK = false;

            Get_Color();

            if (!HAL_I2C_Get_Last_I2C_Status())                                         // Check I2C get color values status
                return false;
            
            return true;
        }

        /// <summary>
        /// Every register is zeroed before power and the ADC are switched on together.
        /// Get_Total_Time reads Device.ControlReg, so it runs only after the final Set_Control.
        /// </summary>
        public void Init_Sensor_Min()
        {
            // Initialize Device to default values,  Power off/ADC Off
            Set_Control(0x00);
            Set_GainReg(0x00);
            Set_Timing(0x00);
            Set_Interrupt(0x00);
            Set_IntrSource(0x00);
            Set_ALS_Threshold(0, 0);
          
            Set_Control(0x01 | 0x02);                                                                           // Enable Device by setting POWER ON (0x01) and ADC enable (0x02)

            m_TotalTime = Get_Total_Time();
        }

        /// <summary>
        /// Returns 1.0 when the power bit (0x1) is clear and 0.0 when power is on but the ADC bit
        /// (0x2) is clear. When both bits are set, ALS_Time_us is converted to milliseconds; for
        /// example 100000 µs gives 100.0.
        /// </summary>
        public double Get_Total_Time()
        {
            double t = 0.0;

            if ((Device.ControlReg & 0x1) == 0)
                return 1.0;

            if ((Device.ControlReg & 0x2) != 0)
            {
                t = (double)ALS_Time_us() / 1000.0;
            }

            return t;
        }

        public void Set_Power_OnB(bool value)
        {
            Set_Power_On((byte)(value ? 1 : 0));
        }

        public void Set_ADC_EnableB(bool value)
        {
            Set_ADC_Enable((byte)(value ? 1 : 0));
        }

        public void Set_ControlB(bool Power, bool ADC)
        {
            Set_Control((byte)(Power ? 1 : 0), (byte)(ADC ? 1 : 0));
        }

        public void Set_StopOnIntrB(bool stop)
        {
            Set_StopOnIntr((byte)(stop ? 1 : 0));
        }
                       
        /// <summary>
        /// A fixed bound that does not depend on gain or timing.
        /// </summary>
        public int Get_Max_Count()
        {
            return (0xFFFF);
        }

        /// <summary>
        /// Returns false without writing when lastcount reaches userLogMax. Index 0 sets
        /// m_LogStart, so DTime is measured from the first sample: sample 0 gets 0, and a sample
        /// logged 250 ms later gets 250. A negative lastcount passes the check and throws on the
        /// array access.
        /// </summary>
        public bool Log_Data(int lastcount, string text1, string text2, string testname)                                                // Logs sensor data to cTCS3414_APP::LogArr
        {
            if (lastcount >= userLogMax)
                return false;

            DateTime logtime = DateTime.Now;

            if(lastcount == 0)
                m_LogStart = logtime;

            TimeSpan logdiff = logtime - m_LogStart;
            double logdifferencetime = logdiff.TotalMilliseconds;

            m_LogArr[lastcount].Time = logtime;
            m_LogArr[lastcount].DTime = logdifferencetime;
            m_LogArr[lastcount].Device = Device;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            
            return true;
        }

        /// <summary>
        /// Appends to Out without clearing it. The header ends with the export time in round-trip
        /// ("o") format, and count 0 adds only the header.
        /// </summary>
        public void Full_Log_to_Text(int count, ref ArrayList Out)                                                      
        {
            string head = Full_Header() + ",LogDate=" + DateTime.Now.ToString("o");          
            Out.Add(head); 

            for(int i=0; i < count; i++)
                Out.Add(Full_Data_to_Text(i));
        }

        public string Full_Header()
        {
            string head = Base_Header() + "," + Reg_Header() + "," + Calculated_Header() + "," + Info_Header();
            return head;
        }

        public string Full_Data_to_Text(int i)
        {
            // The four parts must stay in the same order as Full_Header. The Calculated parts are
            // empty, so both header and rows carry an empty field between the register and info
            // columns.
            string data = Base_Data_to_Text(i) + "," + Reg_Data_to_Text(i) + "," + Calculated_Data_to_Text(i) + "," + Info_Data_to_Text(i); ;
            return data;
        }

        public string Base_Header()
        {
            return "Sample,DeltaTime";
        }

        /// <summary>
        /// "F0" rounds the elapsed milliseconds to a whole number; for example 250.6 becomes "251".
        /// </summary>
        public string Base_Data_to_Text(int i)
        {
            string text;
            text = i.ToString();
            text = text + "," + m_LogArr[i].DTime.ToString("F0");
            
            return text;
        }

        public string Reg_Header()                                              
        {
            return "ADC_VALID,ADC_EN,Power,SyncEdge,IntegMode,Param,IntrStop,IntrType,Persist,IntrSource,Intr,ID,Gain,Prescale,ILT,IHT,Green,Red,Blue,Clear";
        }

        /// <summary>
        /// Decodes the raw register bytes through the register wrapper classes. The 20 values must
        /// follow the order of Reg_Header's 20 names: Intr comes from the control register, and
        /// ILT/IHT are AILT/AIHT.
        /// </summary>
        public string Reg_Data_to_Text(int i)
        {
            cControlReg c = new cControlReg(m_LogArr[i].Device.ControlReg);
            cTimingReg t = new cTimingReg(m_LogArr[i].Device.Timing);
            cInterruptReg intr = new cInterruptReg(m_LogArr[i].Device.Interrupt);
            cIntrSourceReg intr_src = new cIntrSourceReg(m_LogArr[i].Device.IntrSource);
            cGainReg g = new cGainReg(m_LogArr[i].Device.GainReg);

            string text;
            text = c.ADC_Valid.ToString();
            text = text + "," + c.ADC_EN.ToString();
            text = text + "," + c.Power.ToString();
            text = text + "," + t.Sync_Edge.ToString();
            text = text + "," + t.Integ_Mode.ToString();
            text = text + "," + t.Param.ToString();
            text = text + "," + intr.Intr_Stop.ToString();
            text = text + "," + intr.Intr_Type.ToString();
            text = text + "," + intr.Persist.ToString();
            text = text + "," + intr_src.Int_Source.ToString();
            text = text + "," + c.Intr.ToString();
            text = text + "," + m_LogArr[i].Device.ID.ToString();
            text = text + "," + g.Gain.ToString();
            text = text + "," + g.Prescale.ToString();
            text = text + "," + m_LogArr[i].Device.AILT.ToString();
            text = text + "," + m_LogArr[i].Device.AIHT.ToString();
            text = text + "," + m_LogArr[i].Device.Green.ToString();
            text = text + "," + m_LogArr[i].Device.Red.ToString();
            text = text + "," + m_LogArr[i].Device.Blue.ToString();
            text = text + "," + m_LogArr[i].Device.Clear.ToString();

            return text;
        }

        public string Calculated_Header()
        {
            string text = "";
            return text;
        }

        public string Calculated_Data_to_Text(int i)
        {
            string text = "";

            return text;
        }

        public string Info_Header()
        {
            return "Device,EEPROM_ID,Text1,Text2,TestName";
        }

        /// <summary>
        /// An empty EEPROM_ID is replaced with "None" on the shared active-device flags, so the
        /// change persists beyond this call. Text1 and Text2 go through QuoteText, while TestName
        /// is written unchanged.
        /// </summary>
        public string Info_Data_to_Text(int i)
        {
            string text;
            text = Get_PartName();

            if (MB2_API.Active_Device.Flags.EEPROM_ID == "")
                MB2_API.Active_Device.Flags.EEPROM_ID = "None";

            text = text + "," + MB2_API.Active_Device.Flags.EEPROM_ID;
            text = text + "," + m_Util.QuoteText(m_LogArr[i].Text1);
            text = text + "," + m_Util.QuoteText(m_LogArr[i].Text2);
            text = text + "," + m_LogArr[i].TestName;
            
            return text;
        }
    }
}
