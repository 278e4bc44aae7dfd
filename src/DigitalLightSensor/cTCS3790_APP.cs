using System;
using System.Collections;
using System.Windows.Forms;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{ 
    /// <summary>
    /// Calls unqualified members such as the HAL_ register functions, SetLEDState, Get_PartName and
    /// m_Last_Caliper from cTCS3790_HAL. Because results land in the chip mirror passed by ref,
    /// callers must pass the same variable they later read results from.
    /// </summary>
    public class cTCS3790_APP:cTCS3790_HAL
    {
        #region Base Variables
        /// <summary>
        /// Written by AutoPowerProx on every call: true only when that call changed the power
        /// index, false otherwise.
        /// </summary>
        public bool m_ProxIndexChanged;
        /// <summary>
        /// Supplies the windowed avg, stdev, min and max used for the prox statistics, and the
        /// quoting of free text in log rows.
        /// </summary>
        cUtilities m_Util;

        #endregion

        #region Log Variables
        /// <summary>
        /// One log row: a snapshot of the chip mirror plus the prox figures current when Log_Data
        /// ran. ProxOK holds a code that Prox_Device_to_Text turns into a label (0 OK, 1 saturated,
        /// 2 low, 3 high, 4 stdev zero).
        /// </summary>
        public struct sLog
        {
            public s_draderex_Color_Prox_Chip Chip;
            public DateTime Time;
            public double DTime;
            public double ProxAvg;
            public double ProxFilter;
            public double ProxStdev;
            public double ProxDist;
            public int ProxOK;
            public string Text1;
            public string Text2;
            public string TestName;
            public double Caliper;
        };
        /// <summary>
        /// Filled by Log_Data at whatever index its caller names and read back by index in the
        /// *_to_Text methods; slots never written hold default values.
        /// </summary>
        public sLog[] m_LogArr;
        public int LOGMAX { get { return 32000; }}
        /// <summary>
        /// Cap checked by Log_Data; since m_LogArr has LOGMAX entries, a value above LOGMAX lets a
        /// write at index LOGMAX throw IndexOutOfRangeException.
        /// </summary>
        public int userLogMax = 32000;

        #endregion

        #region Prox Variables
        public int DEPTH = 1024;   //Max      
        /// <summary>
        /// Result of Calc_Stats over a window of one int array; Min and Max are ints because the
        /// arrays hold integer counts.
        /// </summary>
        public struct sStats { public double Avg, Stdev; public int Min, Max; };
        /// <summary>
        /// Prefiltered prox values, one per Process_Last_Prox call; the statistics, Gen_Prox_Arr
        /// and the IIR prefilter all read from this array.
        /// </summary>
        public int[] m_ProxArr;
        /// <summary>
        /// Raw prox counts stored at the same index as m_ProxArr; only the FIR prefilter reads them
        /// back.
        /// </summary>
        public int[] m_ProxPreArr;
        /// <summary>
        /// Next slot to write in both arrays; after a write it points one past the newest sample,
        /// which is the end index handed to Calc_Stats. On reaching LOGMAX it restarts at SAMPLES
        /// rather than 0, so lookbacks of up to SAMPLES slots stay inside the arrays.
        /// </summary>
        public int m_Prox_Index = 0;
        /// <summary>
        /// Window length for the running prox statistics and for Gen_Prox_Arr.
        /// </summary>
        public int SAMPLES = 32; 
        /// <summary>
        /// If both prefilter flags are set, the IIR branch wins because Process_Last_Prox tests it
        /// first.
        /// </summary>
        public bool m_Prox_PrefilterIIR = false;
        public bool m_Prox_PrefilterFIR = false;
        /// <summary>
        /// Number of samples, the current one included, averaged by either prefilter; filtering
        /// only starts once m_Prox_Index exceeds this value.
        /// </summary>
        public int PRE_SAMPLES = 4;
        /// <summary>
        /// Output of the latest Process_Last_Prox call, copied into each log row as ProxFilter.
        /// </summary>
        public double m_Last_ProxFilter = 0; 
        /// <summary>
        /// Time of the entry logged with lastcount 0; every DTime is measured from it.
        /// </summary>
        public DateTime m_LogStart;
        /// <summary>
        /// m_Last_ProxStats is recomputed after every stored prox sample and read by Log_Data for
        /// ProxAvg, ProxStdev, ProxDist and ProxOK.
        /// </summary>
        public sStats m_Last_ProxStats, m_Last_CH0_Stats, m_Last_CH1_Stats;
        /// <summary>
        /// Current row 0 to 11 of the Set_Prox_Power2 table; Set_Prox_Power2 and
        /// Get_Prox_Power_Index both store into it and AutoPowerProx steps it.
        /// </summary>
        byte Prox_Power_Index;
        /// <summary>
        /// Incremented by APP_DEV_Process_Prox each time the prox valid flag reads 0;
        /// color_invalid_count does the same for color in APP_DEV_Process_ALS.
        /// </summary>
        int prox_invalid_count = 0;
        int color_invalid_count = 0;
        #endregion


        #region TCS3790_APP
        /// <summary>
        /// Allocates the log and prox arrays at LOGMAX entries, clears the part and auto-gain
        /// flags, sets prox thresholds to detect above 550 and release below 450, and loads a
        /// default glass factor and calibration matrix. It only changes the mirror and this object,
        /// so API_APP_Init_Sensor must still run before polling.
        /// </summary>
        public cTCS3790_APP(ref s_draderex_Color_Prox_Chip Chip) //constructor
        {
            m_LogArr = new sLog[LOGMAX];
            m_ProxArr = new int[LOGMAX];
            m_ProxPreArr = new int[LOGMAX];
            m_Util = new cUtilities();

            Chip.APP_Color_Setup.Auto_Gain_Enable = false;
            Chip.APP_Color_Setup.Lux_Extend_Enable = false;

            // API_APP_Poll_Device returns at once while Enable_Int_Poll is false, so this default
            // lets polling work right after init.
            Chip.APP_Setup.Enable_Int_Poll = true;
            Chip.APP_Setup.Poll_Mode = true;
            // These start false and are set by APP_DEV_Get_Part_Type and
            // APP_DEV_Get_Part_Function; the type flags are only ever set there, never cleared.
            Chip.APP_Setup.Dev_Prox = false;
            Chip.APP_Setup.Dev_Color = false;
            Chip.APP_Setup.Dev_TCS3x71 = false;
            Chip.APP_Setup.Dev_TCS3x72 = false;
            Chip.APP_Setup.Dev_TMD3x82 = false;
            // Step length used by every xTime conversion; API_APP_Init_Sensor and Init_Sensor_Fast
            // raise it to 2700 when Dev_TCS3x90 is set.
            Chip.APP_Setup.Min_Integ_Time_us = 2400;
            // Minimum time allowed for integration before re-programming xTime registers is 2.4 msec 

            Chip.APP_Color_Data.Lux_Extended = false;
            // Cleared again at the start of each poll and set only by a lux calculation that
            // completes.
            Chip.APP_Color_Data.Lux_OK = false;

            //Set the prox thresholds
            Chip.APP_Prox_Setup.Detect_Threshold = 550;
            // Detect above 550 and release below 450 leave a 100-count dead band, so a count
            // wandering between them does not toggle Prox_Detect_Mode in
            // APP_DEV_Check_Prox_Change.
            Chip.APP_Prox_Setup.Release_Threshold = 450;

            //Optional: Matrix Setting for default
            Chip.APP_Color_Setup.CalArray = new int[3, 3];
            // A non-zero DGF selects the time-and-gain scaled lux path in API_APP_Get_Last_mLUX;
            // with 0, lux comes straight from the raw channels or from Clear.
            API_APP_Set_DGF(ref Chip, 245);  // For D65 illuminant in flat window application
            // Rows are the red, green and blue outputs in thousandths. The green row (100, 1000,
            // -200) also serves as the lux weights, and its middle 1000 passes the unity check in
            // API_APP_Set_CalArray, so no message box appears.
            API_APP_Set_CalArray(ref Chip, 
                     900, 0, 0,
                     100, 1000, -200,
                    -150, -200, 1350);
        }

        // Initialize the sensor to zero power but maintaining configuration
        public bool Init_Sensor_Min(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Powers on with interrupts enabled, then drops the LED to power index 0 (12 mA, 1
            // pulse) while the other settings stay as programmed. Only the init result is
            // returned; the later power writes do not affect it.
            bool flag = API_APP_Init_Sensor(ref Chip, true, true); //Power on and Enable Interrupts
            Set_Prox_Power2(ref Chip, 0);
            return flag;
        }

        /// <summary>
        /// Process_Last_Prox runs even when API_APP_Poll_Device returned early (polling off, power
        /// off or I2C failure), so the prox arrays still take in whatever count the mirror held
        /// from the last read.
        /// </summary>
        public void Poll_Device(ref s_draderex_Color_Prox_Chip Chip)
        {
            API_APP_Poll_Device(ref Chip);
            Process_Last_Prox(ref Chip);
        }





        /// <summary>
        /// Identifies the part first and returns false before writing any register when the ID or
        /// REV is not recognised. Otherwise it clears enable and programs gain 1, about 50 ms ALS
        /// time, one wait and prox step, wide-open thresholds, persistence 1, and 100 mA with 8
        /// pulses. Last it writes the enable byte built from On, Int_Enable and the detected
        /// functions, and returns the I2C status of that write.
        /// </summary>
        public bool API_APP_Init_Sensor(ref s_draderex_Color_Prox_Chip Chip, bool On, bool Int_Enable)
        {
            byte reg;
            byte ID = HAL_Dev_Get_ID(ref Chip.Device);
            // REV is read straight from register 0x91 and is used only in the function check.
            byte REV = HAL_I2C_ReadRegByte(0x91);
            if (APP_DEV_Get_Part_Type(ref Chip, ID) == false) return false;
            if (APP_DEV_Get_Part_Function(ref Chip, ID, REV) == false) return false;
            // Raised before APP_DEV_Set_ALS_Time_us below, so the 50 ms request is converted with
            // the larger step: (50000 + 1350) / 2700 = 19 steps, against (50000 + 1200) / 2400 =
            // 21 steps otherwise.
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;

            HAL_Dev_Set_Enable(ref Chip.Device, 0);
            HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
            APP_DEV_Set_ALS_Time_us(ref Chip, 50000);
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Config(ref Chip.Device, 0);
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 1);

            // Color high 0xFFFF low 0 and prox high 1023 low 0 open the windows wide;
            // API_APP_Set_Color_Thresholds and APP_DEV_Check_Prox_Change narrow them later.
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xFFFF, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 1023, 0);

            HAL_Dev_Set_APers(ref Chip.Device, 1);
            HAL_Dev_Set_PPers(ref Chip.Device, 1);

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);

            //Set the Driver to Device Enable Interrupts Poll
            Chip.APP_Setup.Enable_Int_Poll = true;

            // Enable byte trace: color only gives 0x03, color and prox give 0x07, and Int_Enable
            // adds 0x30, so a full part with interrupts gets 0x37. With On false and Int_Enable
            // true only 0x30 is written.
            reg = 0;
            if (On)
            {              
                if (Chip.APP_Setup.Dev_Color) reg = (byte)(0x01 | 0x02);
                if (Chip.APP_Setup.Dev_Prox) reg = (byte)(0x01 | 0x04 | reg);
            }

            if (Int_Enable) reg = (byte)(0x10 | 0x20 | reg);
            HAL_Dev_Set_Enable(ref Chip.Device, reg);
            return HAL_I2C_Get_Last_I2C_Status();
        }

        // Initialize the sensor with default fastest integration time and lowest gain
        public void Init_Sensor_Fast(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Same register sequence as API_APP_Init_Sensor but with gain 16, rDiode 2 and a 2 ms
            // ALS request, which is below one step and so becomes a single step (2.4 or 2.7 ms).
            // There is no part detection and enable is forced to 0x07 with no interrupt bits, so
            // Dev_TCS3x90 only affects the step if an earlier init set it.
            if (Chip.APP_Setup.Dev_TCS3x90) Chip.APP_Setup.Min_Integ_Time_us = 2700;
            HAL_Dev_Set_Color_xGain(ref Chip.Device, (byte)16);
            APP_DEV_Set_ALS_Time_us(ref Chip, 2000);
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, 1); 
            HAL_Dev_Set_Config(ref Chip.Device, 0x00);
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, 1); 
            HAL_Dev_Set_Prox_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_rDiode(ref Chip.Device, 2); 
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, 0xFFFF, 0);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, 1023, 0);
            HAL_Dev_Set_APers(ref Chip.Device, 1);
            HAL_Dev_Set_PPers(ref Chip.Device, 1);
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 100);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 8);
            HAL_Dev_Set_Enable(ref Chip.Device, 0x07); 
        }

        /// <summary>
        /// Maps the ID byte's upper bits to type flags; several masks can match, and each match
        /// only sets a flag. Example: 0x86 &amp; 0xFC = 0x84, so Dev_TCS3x90 is set. Returns true
        /// if any of the four type flags is set afterwards, including one left set from an earlier
        /// call.
        /// </summary>
        private bool APP_DEV_Get_Part_Type(ref s_draderex_Color_Prox_Chip Chip, byte ID)
        {
            if ((ID & 0xF0) == 0x10) Chip.APP_Setup.Dev_TCS3x71 = true;
            if ((ID & 0xF0) == 0x40) Chip.APP_Setup.Dev_TCS3x72 = true;
            if ((ID & 0xF0) == 0x60) Chip.APP_Setup.Dev_TMD3x82 = true;
            if ((ID & 0xFC) == 0x84) Chip.APP_Setup.Dev_TCS3x90 = true;
            if ((ID & 0xF0) == 0x90) Chip.APP_Setup.Dev_TCS3x90 = true;

            if ((!Chip.APP_Setup.Dev_TCS3x72) && (!Chip.APP_Setup.Dev_TMD3x82) && (!Chip.APP_Setup.Dev_TCS3x90) && (!Chip.APP_Setup.Dev_TCS3x71)) return false;
            return true;
        }

        /// <summary>
        /// Assumes both color and prox, then narrows. IDs 0x84 to 0x87 whose REV has 3 in its top
        /// three bits, and IDs 0x90 to 0x93, are treated as ALS only. Of the rest only 0x84 and
        /// 0x86 are accepted with both functions; any other ID returns false with Dev_Color and
        /// Dev_Prox still true, and API_APP_Init_Sensor then stops.
        /// </summary>
        private bool APP_DEV_Get_Part_Function(ref s_draderex_Color_Prox_Chip Chip, byte ID, byte REV)
        {
            Chip.APP_Setup.Dev_Color = true;
            Chip.APP_Setup.Dev_Prox = true;

            if ((ID >> 2) == 0x21 && (REV >> 5) == 3)
            {
                Chip.APP_Setup.Dev_Prox = false;
                return true;
            }
            if ((ID >> 2) == 0x24)  // ALS only devices
            {
                Chip.APP_Setup.Dev_Prox = false;
                return true;
            }

            if (ID == 0x84) return true;
            if (ID == 0x86) return true;

            return false;
        }


        /// <summary>
        /// Read all device registers to update the chip mirror.
        /// </summary>
        public void APP_DEV_UpdateDeviceAll(ref s_draderex_Color_Prox_Chip Chip)
        {
            HAL_Dev_Get_Color_xGain(ref Chip.Device);
            HAL_Dev_Get_Color_xTime(ref Chip.Device);
            HAL_Dev_Get_Wait_xTime(ref Chip.Device);
            HAL_Dev_Get_Config(ref Chip.Device);
            HAL_Dev_Get_Prox_Drive_mA(ref Chip.Device);
            HAL_Dev_Get_Prox_xGain(ref Chip.Device);
            HAL_Dev_Get_Prox_xTime(ref Chip.Device);
            HAL_Dev_Get_Prox_Pulse(ref Chip.Device);
            HAL_Dev_Get_Prox_rDiode(ref Chip.Device);

            // Configuration getters run first and measurement getters last, each with the mirror
            // passed by ref; their return values are ignored here.
            HAL_Dev_Get_Clear(ref Chip.Device);
            HAL_Dev_Get_Red(ref Chip.Device);
            HAL_Dev_Get_Green(ref Chip.Device);
            HAL_Dev_Get_Blue(ref Chip.Device);
            HAL_Dev_Get_Prox(ref Chip.Device);
        }

        #endregion

        #region Color & Prox Interupt Process and Auto-Range
        // If interrupt polling then read and process the incoming interrupt
        public void API_APP_Poll_Device(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Both OK flags are cleared before any check, so every early return below leaves the
            // caller seeing no fresh lux or prox result for this poll.
            Chip.APP_Color_Data.Lux_OK = false;
            Chip.APP_Prox_Data.Prox_OK = false;

            if (Chip.APP_Setup.Enable_Int_Poll==false) return;
            HAL_Dev_Get_StDATA(ref Chip.Device);
            // Reads Enable from the mirror right after HAL_Dev_Get_StDATA; with the power bit
            // clear nothing is processed.
            bool pon = ((Chip.Device.Enable & 0x01) == 0x01);
            if (!pon) return;
            // One timestamp is taken before the I2C check and applied only to the color data.
            DateTime sameTime = DateTime.Now;
            if (!HAL_I2C_Get_Last_I2C_Status()) return;
          
            // Color is processed before prox; APP_DEV_Process_Status is not called from here, so
            // interrupt flags are neither read nor cleared by a poll.
            if (Chip.APP_Setup.Dev_Color)
            {
                Chip.APP_Color_Data.Timestamp = sameTime;
                APP_DEV_Process_ALS(ref Chip);
            }

            if (Chip.APP_Setup.Dev_Prox)
            {
                APP_DEV_Process_Prox(ref Chip);
            }
        }

        // Set the driver error handler
        public void Set_Error_Handler(ref s_draderex_Color_Prox_Chip Chip, Error_Handler EH)
        {
            Chip.Callback.Error_Callback = EH;
        }

        public void Set_Event_Handler(ref s_draderex_Color_Prox_Chip Chip, Event_Handler IH)
        {
            // APP_DEV_Process_Status invokes this callback with event 0 (color window crossed,
            // with the high or low state), 1 (prox mode changed, with the new mode) and 2 (prox
            // saturation, with false). It is called without a null check, so it must be set before
            // that method runs.
            Chip.Callback.Event_Callback = IH;
        }


        // Read the status register to determine what caused the interrupt
        public void APP_DEV_Process_Status(ref s_draderex_Color_Prox_Chip Chip)    
        {
            // Both interrupt flags are read before HAL_Dev_Clear_Both_Interrupt, because the
            // handlers below work from these saved values.
            byte Status = Chip.Device.Status;
            bool ALS = false;
            bool ProxInt = false;

            ALS = !((HAL_Dev_Get_Last_AINT(ref Chip.Device)) == 0);
            ProxInt = !((HAL_Dev_Get_Last_PINT(ref Chip.Device)) == 0);
            HAL_Dev_Clear_Both_Interrupt();

            // ALS Interrupt Handler
            if (ALS)
            {
                // Re-centres the color window on the current Clear at 50 percent, reports whether
                // Clear rose above the previous threshold, then writes color persistence back to
                // 1.
                API_APP_Set_Color_Thresholds(ref Chip, 50);
                Chip.Callback.Event_Callback(0, Chip.APP_Color_Data.Last_Color_Int_State_Hi);
                HAL_Dev_Set_APers(ref Chip.Device, 1);
            }

            //Prox Interrupt Handler
            if (Chip.APP_Prox_Data.Prox_Saturated)
            {
                // A saturation flag set elsewhere is consumed here: it is cleared, reported as
                // event 2, and forces the prox handler to run even without a prox interrupt.
                Chip.APP_Prox_Data.Prox_Saturated = false;
                Chip.Callback.Event_Callback(2, false);
                ProxInt = true;
            }

            if (ProxInt)
            {
                // The check below re-arms the window and may set Prox_Mode_Changed, which is
                // reported straight away with the new mode.
                APP_DEV_Check_Prox_Change(ref Chip);
                if (Chip.APP_Prox_Data.Prox_Mode_Changed) Chip.Callback.Event_Callback(1, Chip.APP_Prox_Data.Prox_Detect_Mode);
            }
        }

        // Close the detection gap if change has occurred as the event handler cannot be used here (DLL)
        private void APP_DEV_Check_Prox_Change(ref s_draderex_Color_Prox_Chip Chip)                                                                             
        {
            // A mode change is acknowledged on the following call, which only clears
            // Prox_Mode_Changed and leaves the thresholds as they are. So each change is reported
            // once, and the window is re-evaluated from the call after that.
            if (Chip.APP_Prox_Data.Prox_Mode_Changed) { Chip.APP_Prox_Data.Prox_Mode_Changed = false; return; }

            // Trace with thresholds 550 and 450 and Prox_xTime 1 (max_count 1024): outside detect
            // mode, a count of 600 sets the window 450 to 1024 and enters detect mode. A later 400
            // sets 0 to 550 and leaves detect mode, while 500 in detect mode just keeps 450 to
            // 1024.
            ushort count = Chip.Device.Prox;
            ushort max_count = (ushort)(APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);

            if (Chip.APP_Prox_Data.Prox_Detect_Mode)
            {
                if (count < Chip.APP_Prox_Setup.Release_Threshold)
                {
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Chip.APP_Prox_Setup.Detect_Threshold, 0);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = false;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else HAL_Dev_Set_Prox_Threshold(ref Chip.Device, max_count, Chip.APP_Prox_Setup.Release_Threshold);
            }
            else
            {
                if (count > Chip.APP_Prox_Setup.Detect_Threshold)
                {
                    HAL_Dev_Set_Prox_Threshold(ref Chip.Device, max_count, Chip.APP_Prox_Setup.Release_Threshold);
                    Chip.APP_Prox_Data.Prox_Detect_Mode = true;
                    Chip.APP_Prox_Data.Prox_Mode_Changed = true;
                }
                else HAL_Dev_Set_Prox_Threshold(ref Chip.Device, Chip.APP_Prox_Setup.Detect_Threshold, 0);
            }
            // Prox persistence is written back to 1 on every path through the window logic.
            HAL_Dev_Set_PPers(ref Chip.Device, 1);
        }

        // Set the thresholds so interrupts keep occurring (Detect)
        private void APP_DEV_Set_Prox_Detect_Thresholds(ref s_draderex_Color_Prox_Chip Chip)  
        {
            // Acts only outside detect mode: it arms a window from 0 up to Detect_Threshold plus
            // Min_Prox_Count_Offset and marks detect mode, so a second call does nothing until the
            // release method runs.
            if (Chip.APP_Prox_Data.Prox_Detect_Mode) return;
            ushort low = 0;
            ushort high = (ushort)(Chip.APP_Prox_Setup.Detect_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, high, low);
            Chip.APP_Prox_Data.Prox_Detect_Mode = true;
        }

        // Set the thresholds so interrupts keep occurring (Release)                 
        private void APP_DEV_Set_Prox_Release_Thresholds(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Counterpart of the detect method. In detect mode only, it arms a window from
            // Release_Threshold plus Min_Prox_Count_Offset up to one above full scale and clears
            // detect mode. Example with release 450, offset 0 and Prox_xTime 1: 450 to 1024.
            if (!Chip.APP_Prox_Data.Prox_Detect_Mode) return;
            ushort low = (ushort)(Chip.APP_Prox_Setup.Release_Threshold + Chip.APP_Prox_Setup.Min_Prox_Count_Offset);
            ushort high = (ushort)(APP_DEV_Get_Max_Prox_Count(ref Chip) + 1);
            HAL_Dev_Set_Prox_Threshold(ref Chip.Device, high, low);
            Chip.APP_Prox_Data.Prox_Detect_Mode = false;
        }

        // Read Prox data and process if available
        private void APP_DEV_Process_Prox(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Needs both the power bit (0x01) and the prox enable bit (0x04). A count above
            // Prox_xTime * 1023 is dropped without setting Prox_OK, for example anything above
            // 1023 for one step or above 2046 for two.
            bool pon = ((Chip.Device.Enable & 0x05) == 0x05);
            if (!pon) return;
            if (HAL_Dev_Get_Last_PValid(ref Chip.Device) == 0)
            {
                prox_invalid_count++;
            }
            else  //Prox is now valid, let's process it
            {
                int actual_prox = Chip.Device.Prox;
                if ((actual_prox) > (Chip.Device.Prox_xTime * 1023)) return;
                Chip.APP_Prox_Data.Prox_OK = true;
            }
        }

        // Returns the maximum prox value based on the integration time (Advanced feature)
        private ushort APP_DEV_Get_Max_Prox_Count(ref s_draderex_Color_Prox_Chip Chip)        
        {
            // Full scale is 1024 counts per xTime step minus one: 1 step gives 1023, 10 give
            // 10239. Above 63 steps it is pinned at 0xFFFF, which is what 64 steps would give and
            // the largest value a ushort holds.
            if (Chip.Device.Prox_xTime > 63)  return 0xFFFF;
            else return (ushort)((Chip.Device.Prox_xTime * 1024) - 1);
        }

        // Set the prox detect and release thresholds with validity checks (Advanced Feature)
        private void API_APP_Set_Prox_Detect_Release_Threshold(ref s_draderex_Color_Prox_Chip Chip, ushort detect, ushort release)
        {
            // Clamps both thresholds to the current full scale before storing them. Nothing is
            // written to the device here, so the hardware window changes only at the next
            // APP_DEV_Check_Prox_Change.
            ushort max_count = APP_DEV_Get_Max_Prox_Count(ref Chip);
            if (detect > max_count) detect = max_count;
            if (release > max_count) release = max_count;

            Chip.APP_Prox_Setup.Detect_Threshold = detect;
            Chip.APP_Prox_Setup.Release_Threshold = release;
        }

        private int API_APP_Get_Last_Prox_Interrupt(ref s_draderex_Color_Prox_Chip Chip)
        {
            return HAL_Dev_Get_Last_PINT(ref Chip.Device);
        }

        private void API_APP_Clear_Prox_Interrupt()
        {
            HAL_Dev_Clear_Prox_Interrupt();
        }

            #endregion

        #region ALS Basic First Start-Up Functions

        // Read ALS data and process if available
        public void APP_DEV_Process_ALS(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Needs Dev_Color and enable bits 0x03 (power and color). On valid data it derives all
            // color metrics and only then, if Auto_Gain_Enable is set, adjusts gain for the next
            // integration, so the values just computed still reflect the old gain.
            if (Chip.APP_Setup.Dev_Color == false) return;
            bool aen = ((Chip.Device.Enable & 0x03) == 0x03);
            if (!aen) return;

            if (HAL_Dev_Get_Last_AValid(ref Chip.Device)==0 )
            {
                color_invalid_count++;
            }
            else  //Color is now valid, let's process it
            {
                APP_DEV_Process_Color(ref Chip);
                if (Chip.APP_Color_Setup.Auto_Gain_Enable) APP_DEV_AutoGainALS(ref Chip);
            }
        }

        /// <summary>
        /// Below 100 clear counts the gain goes up a step; at or above 75 percent of full scale it
        /// goes down a step, and if both tests held the decrease runs last and decides the result.
        /// Example: ALS xTime 21 gives full scale 21503, so a Clear of 16128 or more lowers the
        /// gain.
        /// </summary>
        public bool APP_DEV_AutoGainALS(ref s_draderex_Color_Prox_Chip Chip)
        {
            bool change = false;
            if (Chip.Device.Clear < 100) change = APP_DEV_Inc_Color_xGain(ref Chip);
            if (APP_DEV_CloseSaturation75(ref Chip, Chip.Device.Clear)) change = APP_DEV_Dec_Color_xGain(ref Chip);
            return change;
        }


        // Increment the color gain keeping the device enable register bits stable during the 12msec change time
        // Returns false if hit the wall
        public bool APP_DEV_Inc_Color_xGain(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Ladder 1 to 4, then anything from 4 to 15 to 16, then 16 to 60. Gains 2 and 3 also
            // go to 4, and any gain above 16 returns false without touching the device.
            byte gain = Chip.Device.ALS_xGain;
            if (gain > 16) return false;

            // The enable byte is saved from the mirror, cleared for the gain write and then
            // restored unchanged, so power and interrupt bits come back as they were.
            byte enable = Chip.Device.Enable;
            HAL_Dev_Set_Enable(ref Chip.Device, 0x00);

            if (gain < 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else if (gain < 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 60);
            HAL_Dev_Set_Enable(ref Chip.Device, enable);
            return true;

        }

        // Decrement the color gain keeping the device enable register bits stable during the 12msec change time
        // Returns false if hit the wall
        public bool APP_DEV_Dec_Color_xGain(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Ladder 60 to 16, 5 through 16 to 4, 2 through 4 to 1; gain 1 returns false. A gain
            // of 0 is not caught by the first test and is written as 1.
            byte gain = Chip.Device.ALS_xGain;
            if (gain == 1) return false;

            byte enable = Chip.Device.Enable;
            HAL_Dev_Set_Enable(ref Chip.Device, 0x00);

            if (gain > 16) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else if (gain > 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 4);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
            HAL_Dev_Set_Enable(ref Chip.Device, enable);
            return true;
        }

        // Return true if the clear value is greater than the saturation threshold
        public bool APP_DEV_Saturated(ref s_draderex_Color_Prox_Chip Chip,uint data) 
        {
            // True at or above full scale from APP_DEV_Get_Max_Color_Count; with xTime 1 that is
            // 1023.
            uint max_count = (uint)APP_DEV_Get_Max_Color_Count(ref Chip);
            if (data >= max_count) return true;
            return false;
        }

        // Returns true if the clear value is greater than 3/4 of the maximum
        public bool APP_DEV_CloseSaturation75(ref s_draderex_Color_Prox_Chip Chip, uint data)
        {
            // Subtracting a quarter (a shift by 2) leaves about 75 percent: full scale 21503 minus
            // 5375 is 16128.
            uint max_count = (uint)APP_DEV_Get_Max_Color_Count(ref Chip);
            max_count = max_count - (max_count >> 2);
            if (data >= max_count) return true;
            return false;
        }

        // Returns true if the clear value is greater than percent of the maximum value
        public bool APP_DEV_CloseSaturation_P(ref s_draderex_Color_Prox_Chip Chip, uint percent, uint data)
        {
            // Example: percent 90 and full scale 21503 give 1935270 / 100 = 19352. Since full
            // scale is at most 65535, the multiply stays within uint for any percent up to 100.
            uint max_count = (uint)APP_DEV_Get_Max_Color_Count(ref Chip);
            max_count = max_count * percent / 100;
            if (data >= max_count) return true;
            return false;
        }



        // Get the saturation count based on the current integration timing
        public uint APP_DEV_Get_Max_Color_Count(ref s_draderex_Color_Prox_Chip Chip) 
        {
            // Same rule as the prox full scale: xTime * 1024 - 1, pinned at 0xFFFF above 63 steps;
            // xTime 21 gives 21503.
            if (Chip.Device.ALS_xTime > 63) return 0xFFFF;
            else return (uint)(Chip.Device.ALS_xTime * 1024 - 1);
        }

        // Set the Device Glass Factor. if zero then the calculation is lux = clear
        public void API_APP_Set_DGF(ref s_draderex_Color_Prox_Chip Chip, int DGF)
        {
            Chip.APP_Color_Setup.DGF = DGF;
        }

        // Set the Calibration Matrix before first use.
        // green_gain must be unity!!!!
        public void API_APP_Set_CalArray(ref s_draderex_Color_Prox_Chip Chip,
                                    int rr, int rg, int rb,
                                    int gr, int gg, int gb,
                                    int br, int bg, int bb)
        {
             // Values are in thousandths, so 1000 is unity. A green-green value other than 1000
             // only raises a message box; all nine values are stored regardless. Row 1 also serves
             // as the lux weights in API_APP_Get_Last_mLUX.
             if (gg != 1000) System.Windows.Forms.MessageBox.Show("Green Green CalArray is not equal to Unity");
             Chip.APP_Color_Setup.CalArray[0, 0] = rr;
             Chip.APP_Color_Setup.CalArray[0, 1] = rg;
             Chip.APP_Color_Setup.CalArray[0, 2] = rb;
             Chip.APP_Color_Setup.CalArray[1, 0] = gr;
             Chip.APP_Color_Setup.CalArray[1, 1] = gg;
             Chip.APP_Color_Setup.CalArray[1, 2] = gb;
             Chip.APP_Color_Setup.CalArray[2, 0] = br;
             Chip.APP_Color_Setup.CalArray[2, 1] = bg;
             Chip.APP_Color_Setup.CalArray[2, 2] = bb;
        }

        // Set the CT coefficients
        public void API_APP_Set_CT_Coef(ref s_draderex_Color_Prox_Chip Chip, int CT_Coef1, int CT_Offset1, int BR_Thresh, int CT_Coef2, int CT_Offset2)
        {
            // BR_Thresh is compared with Blue * 1000 / Red in APP_DEV_Get_BR_CTi, so it is in
            // thousandths; below it the first coefficient and offset apply, otherwise the second
            // pair.
            Chip.APP_Color_Setup.CT_Coef1 = CT_Coef1;
            Chip.APP_Color_Setup.CT_Offset1 = CT_Offset1;
            Chip.APP_Color_Setup.BR_Thresh = BR_Thresh; // blue to red ratio where the CT coefficients change
            Chip.APP_Color_Setup.CT_Coef2 = CT_Coef2;
            Chip.APP_Color_Setup.CT_Offset2 = CT_Offset2;
        }


        // Set a hysterisis window based on passed percentage with wall checks.   
        // Assumes the applications has auto-gain disabled but must poll for correct/available values
        private void API_APP_Set_Color_Thresholds(ref s_draderex_Color_Prox_Chip Chip, uint percent) 
        {
            // The high/low state compares the new Clear with the previous threshold before that is
            // replaced, telling the event handler which way the level moved. The window is
            // asymmetric, down by percent and up by twice percent. Example with percent 50 and
            // Clear 1000: incr 500, high 2000, low 500. A Clear of 8 or less gives 0 to 8.
            uint clear = Chip.Device.Clear;
            if (clear > Chip.APP_Color_Data.Last_Color_Threshold) Chip.APP_Color_Data.Last_Color_Int_State_Hi = true;
            else Chip.APP_Color_Data.Last_Color_Int_State_Hi = false;
            Chip.APP_Color_Data.Last_Color_Threshold = clear;
            uint incr = Chip.APP_Color_Data.Last_Color_Threshold * percent / 100;
            uint high, low;
            if (clear > 8)
            {
                high = (Chip.APP_Color_Data.Last_Color_Threshold + (incr * 2));
                low = Chip.APP_Color_Data.Last_Color_Threshold - incr;
            }
            else { high = 8; low = 0; } // if the clear count is too low then ignore interrupt for time being and reset to minimum

            // High is clipped to full scale. Low can exceed full scale only if Clear did, for
            // example after a shorter integration time, and in that case it drops to 0.
            uint rails = APP_DEV_Get_Max_Color_Count(ref Chip);
            if (high > rails) high = rails;
            if (low > rails) low = 0;

            // After the clipping above neither value exceeds 0xFFFF, so the ushort casts keep
            // every bit.
            HAL_Dev_Set_Color_Threshold(ref Chip.Device, (ushort)high, (ushort)low);
        }


        private int API_APP_Get_Last_Color_Interrupt(ref s_draderex_Color_Prox_Chip Chip)                                        
        {
            return HAL_Dev_Get_Last_AINT(ref Chip.Device);
        }

        private void API_APP_Clear_Color_Interrupt(ref s_draderex_Color_Prox_Chip Chip)
        {
            HAL_Dev_Clear_Color_Interrupt();
        }


        #endregion

        #region Utility Functions (TMD3xxx - Replace for TCS3400)
        // Calculate frequently used ALS metrics
        public void APP_DEV_Process_Color(ref s_draderex_Color_Prox_Chip Chip)
        {
           
           // Order matters: IR is estimated first, subtracted from each raw channel, and the
           // result multiplied by the calibration matrix; lux must come before APP_DEV_Get_BR_CTi,
           // which needs Lux_OK. Example with raw R 400, G 500, B 300, Clear 1000 and the
           // constructor matrix: IR 100, RGBi (300, 400, 200), RGBii_1000 (270000, 390000,
           // 145000), Clear_Ratio100 10, Saturation100 62.
           Chip.APP_Color_Data.IR = APP_Util_Get_RGBC_IR(Chip.Device.Clear, Chip.Device.Color);
           Chip.APP_Color_Data.RGBi = APP_Util_Matrix_Sub(Chip.Device.Color, Chip.APP_Color_Data.IR);
           Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
           API_APP_Get_Last_mLUX(ref Chip);
           APP_DEV_Get_BR_CTi(ref Chip);
           if (Chip.Device.Clear == 0) Chip.APP_Color_Data.Clear_Ratio100 = 0;
           else Chip.APP_Color_Data.Clear_Ratio100 = (Chip.APP_Color_Data.IR * 100) / Chip.Device.Clear;
           Chip.APP_Color_Data.Saturation100 = APP_Util_Get_Device_Saturation100(Chip.APP_Color_Data.RGBii_1000);
        }

        // Calculate IR from (RGBC >> 1) and subtract from RGB to obtain a close IR offset
        // Base IR offset on 50% of the sum(RGBS)
        public uint APP_Util_Get_RGBC_IR(uint clear, iColor RGB)   
        {
            // Half of how far R+G+B exceeds Clear, with a shortfall clipped to 0. Example: 400 +
            // 500 + 300 = 1200 against Clear 1000 gives 200 >> 1 = 100; with Clear 1300 it gives
            // 0.
            uint sum = RGB.Red + RGB.Green + RGB.Blue;
            return APP_Util_Sub_Color(sum, clear) >> 1;
        }

        // Return a negative clipped value after subtraction
        public uint APP_Util_Sub_Color(uint color1, uint color2)
        {
            // Subtracting as int lets a larger second value give a negative result that is clipped
            // to 0, instead of wrapping round as uint arithmetic would.
            int value = (int)(color1) - (int)color2;
            if (value < 0) value = 0;
            return (uint)value;
        }

        // Return a negative clipped and subtracted matrix value
        public iColor APP_Util_Matrix_Sub(iColor matrix, uint val)
        {
            // Subtracts the same IR value from each channel, clipping each one at 0 on its own.
            iColor sub;
            sub.Red = APP_Util_Sub_Color(matrix.Red, val);
            sub.Green = APP_Util_Sub_Color(matrix.Green, val);
            sub.Blue = APP_Util_Sub_Color(matrix.Blue, val);
            return sub;
        }

        // Return a multiplied calibration matrix by the compensated channel values
        public iColor APP_Util_Matrix_Multiply_Int(int[, ] CalArray, iColor RGBi) 
        {
            // Each output channel is one calibration row dotted with the compensated channels, so
            // results carry the matrix's 1000 scale: the red row (900, 0, 0) on (300, 400, 200)
            // gives 270000.
            iColor outt = new iColor(); 
            outt.Red = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[0, 0], CalArray[0, 1], CalArray[0, 2]);
            outt.Green = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[1, 0], CalArray[1, 1], CalArray[1, 2]);
            outt.Blue = APP_Util_Matrix_Multiply_Int(RGBi, CalArray[2, 0], CalArray[2, 1], CalArray[2, 2]);
            return outt;
        }

        // Return a multiplied calibration matrix row by the compensated channel values
        public uint APP_Util_Matrix_Multiply_Int(iColor RGBi, int red, int green, int blue)
        {
            // A uint times an int is computed as long in C#, so negative coefficients give a true
            // negative sum, which is then clipped to 0. Example blue row (-150, -200, 1350) on
            // (300, 400, 200): -45000 - 80000 + 270000 = 145000.
            long s = (RGBi.Red * red) + (RGBi.Green * green) + (RGBi.Blue * blue);
            if (s < 0) s = 0;
            return (uint)s;
        }

        // Find the maximum of RGB
        public uint APP_Util_Max_RGB(iColor RGB)                       
        {
            uint max = 0;
            if (RGB.Red > max) max = RGB.Red;
            if (RGB.Green > max) max = RGB.Green;
            if (RGB.Blue > max) max = RGB.Blue;
            return max;
        }

        // Find the minimum of RGB
        public uint APP_Util_Min_RGB(iColor RGB)                       
        {
            // Starts from Red so the true minimum is found; the maximum helper above can start
            // from 0 because the channels are unsigned.
            uint min = RGB.Red;
            if (RGB.Green < min) min = RGB.Green;
            if (RGB.Blue < min) min = RGB.Blue;
            return min;
        }

        // Get Percentage Saturation Value
        public uint APP_Util_Get_Device_Saturation100(iColor RGBii)
        {
            // Spread between the strongest and weakest channel as a whole percent of the
            // strongest, and 0 when all are 0. Example: max 390000, min 145000 give 245000 * 100 /
            // 390000 = 62.
            uint max = APP_Util_Max_RGB(RGBii);
            uint min = APP_Util_Min_RGB(RGBii);
            if (max == 0) return 0;
            return ((max - min) * 100) / max;
        }

        // Calculate LUX using defaults
        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Uses the stored DGF and the calibration matrix's green row as the lux weights.
            API_APP_Get_Last_mLUX(ref Chip, Chip.APP_Color_Setup.DGF, Chip.APP_Color_Setup.CalArray[1, 0],
                Chip.APP_Color_Setup.CalArray[1, 1], Chip.APP_Color_Setup.CalArray[1, 2]);
        }

        // Calculate LUX with non-default but then there could be validity problems
        public void API_APP_Get_Last_mLUX(ref s_draderex_Color_Prox_Chip Chip, int DGF, int R_Coef, int G_Coef, int B_Coef)
        {
            // Lux_OK is cleared first and set only on the Clear-times-1000 path and the scaled DGF
            // path; the DGF 0 weighted path stores mLux but leaves Lux_OK false. A saturated raw
            // green, or without extension a saturated Clear, returns with the previous mLux
            // untouched.
            Chip.APP_Color_Data.Lux_OK = false;
            if (APP_DEV_Saturated(ref Chip,Chip.Device.Color.Green)) return;
 
            // With DGF 0 and all three weights 0 the result is Clear * 1000. With DGF 0 and any
            // weight set it is the raw color channels dotted with the weights, with no IR removal
            // and no time or gain scaling.
            if (DGF == 0)
            {
                if ((R_Coef == 0) & (G_Coef == 0) & (B_Coef == 0))
                {
                    Chip.APP_Color_Data.Lux_OK = true;
                    Chip.APP_Color_Data.mLux = (int)Chip.Device.Clear * 1000;
                    return;
                }
                Chip.APP_Color_Data.mLux = (int)APP_Util_Matrix_Multiply_Int(Chip.Device.Color, R_Coef, G_Coef, B_Coef);
            }
            else
            {
                // itime folds integration time and gain into one divisor: 50400 us at gain 1 with
                // DGF 245 gives 504000 / 245 = 2057. It is forced to at least 1 so the divisions
                // below cannot divide by zero.
                uint itime = (APP_DEV_Get_ALS_Time_us(ref Chip) * (uint)Chip.Device.ALS_xGain * 10) / (uint)DGF;
                if (itime == 0) itime = 1;

                // if ADC(Clear) is >= 75% of max value then use the SUB/IRF methods for extended dynamics range
                Chip.APP_Color_Data.Lux_Extended = false;
                // With extension enabled, a near-saturated Clear switches to factors saved from
                // earlier unsaturated samples, while below 75 percent those factors are refreshed
                // each sample. Example: IR 100 and raw red 400 give IRF red 1000 - 250 = 750, so a
                // later saturated raw red of 800 yields RGBi red 600.
                if (Chip.APP_Color_Setup.Lux_Extend_Enable) 
                {
                    if (APP_DEV_CloseSaturation75(ref Chip,Chip.Device.Clear)) 
                    {
                        Chip.APP_Color_Data.RGBi.Red = (Chip.Device.Color.Red * Chip.APP_Color_Data.IRF.Red) / 1000;
                        Chip.APP_Color_Data.RGBi.Green = (Chip.Device.Color.Green * Chip.APP_Color_Data.IRF.Green) / 1000;
                        Chip.APP_Color_Data.RGBi.Blue = (Chip.Device.Color.Blue * Chip.APP_Color_Data.IRF.Blue) / 1000;
                        Chip.APP_Color_Data.RGBii_1000 = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Setup.CalArray, Chip.APP_Color_Data.RGBi);
                        Chip.APP_Color_Data.Lux_Extended = true;
                    }
                    else  // for use in a system where gain stepping is not possible then the IRF calculates every sample
                    {
                        // Testing RGBi still protects the division: in the APP_DEV_Process_Color
                        // flow RGBi red is raw red minus IR clipped at 0, so a non-zero value
                        // means raw red is at least 1.
                        if (Chip.APP_Color_Data.RGBi.Red != 0) Chip.APP_Color_Data.IRF.Red = 1000 - ((Chip.APP_Color_Data.IR * 1000)/Chip.Device.Color.Red);
                        if (Chip.APP_Color_Data.RGBi.Green != 0) Chip.APP_Color_Data.IRF.Green = 1000 - ((Chip.APP_Color_Data.IR * 1000) / Chip.Device.Color.Green);
                        if (Chip.APP_Color_Data.RGBi.Blue != 0) Chip.APP_Color_Data.IRF.Blue = 1000 - ((Chip.APP_Color_Data.IR * 1000) / Chip.Device.Color.Blue);
                    }
                }
                else if (APP_DEV_Saturated(ref Chip,Chip.Device.Clear)) return;
                // Lux is the weighted compensated channels times 20, then times 500 and divided by
                // itime, with the division done first above 1,000,000 so the product stays within
                // uint. Example: weights (100, 1000, -200) on (300, 400, 200) give 390000 * 20 =
                // 7800000, then 7800000 / 2057 = 3791 and 500 * 3791 = 1895500 mLux.
                uint lux = APP_Util_Matrix_Multiply_Int(Chip.APP_Color_Data.RGBi, R_Coef, G_Coef, B_Coef) * 20;

                if (lux > 1000000) lux = (500 * (lux / itime));
                else lux = (500 * lux) / itime;

                Chip.APP_Color_Data.Lux_OK = true;
                Chip.APP_Color_Data.mLux = (int)lux;
            }
        }

        // Calculate BR and CTi (Blue-Red ratio and Color Temperature,IR) metrics
        public void APP_DEV_Get_BR_CTi(ref s_draderex_Color_Prox_Chip Chip)
        {
            // CT_OK needs a non-zero compensated red (the divisor) and a good lux result from the
            // same sample. Example: blue 200 and red 300 give a ratio of 666, which picks the
            // first pair when BR_Thresh is above 666. The coefficient multiplies blue before the
            // division by red in long arithmetic, so Coef * 200 / 300 keeps integer precision.
            Chip.APP_Color_Data.CT_OK = false;
            if (Chip.APP_Color_Data.RGBi.Red == 0) return;
            if (Chip.APP_Color_Data.Lux_OK == false) return;
            Chip.APP_Color_Data.CT_OK = true;
            if (((Chip.APP_Color_Data.RGBi.Blue * 1000) / Chip.APP_Color_Data.RGBi.Red) < Chip.APP_Color_Setup.BR_Thresh)
                Chip.APP_Color_Data.CT = (int)((Chip.APP_Color_Setup.CT_Coef1 * (long)(Chip.APP_Color_Data.RGBi.Blue) / (long)(Chip.APP_Color_Data.RGBi.Red)) + Chip.APP_Color_Setup.CT_Offset1);
            else
                Chip.APP_Color_Data.CT = (int)((Chip.APP_Color_Setup.CT_Coef2 * (long)(Chip.APP_Color_Data.RGBi.Blue) / (long)(Chip.APP_Color_Data.RGBi.Red)) + Chip.APP_Color_Setup.CT_Offset2);
        }
        
        #endregion
        
        #region Common Device Functions

        // Calculate the total integration time based on the current enabled functions
        public double API_APP_Get_Total_Time_ms(ref s_draderex_Color_Prox_Chip Chip)  
        {
            // Sums a fixed 2400 us with the ALS time, the prox time plus 16.33 us per pulse, and
            // the wait time (times 12 when config bit 0x02 is set), counting only parts whose
            // enable bits are on. Example: ALS xTime 21, prox xTime 1 with 8 pulses, wait off
            // gives (2400 + 50400 + 2400 + 130.64) / 1000 = 55.33 ms. With power off it returns 1.
            double atime = 0;
            double ptime = 0;
            double wtime = 0;

            if ((Chip.Device.Enable & 0x01) == 0) return 1; // power off

            if ((Chip.Device.Enable & 0x02) != 0) atime = APP_DEV_Get_ALS_Time_us(ref Chip);
            if ((Chip.Device.Enable & 0x04) != 0) 
            {
                ptime = APP_DEV_Get_Prox_Time_us(ref Chip);
                ptime += (Chip.Device.Prox_Pulse * 16.33);
            }

            if ((Chip.Device.Enable & 0x08) != 0)
            {
                int wtimefactor = 1;
                if ((Chip.Device.Config & 0x02) != 0) wtimefactor = 12;
                wtime = APP_DEV_Get_Wait_Time_us(ref Chip) * wtimefactor;
            }
            double total_ms = (2400 + atime + ptime + wtime)/1000.0;  
            return total_ms;
        }

        // Calculate the average of a buffer of unsigned shorts excluding the minimum and maximum values
        private ushort APP_UTIL_Filter_Array_MaxMin(int len, ushort[] array) //Entire length of input array
        {
            // Drops one minimum and one maximum from the sum and averages the remaining len - 2
            // values with integer division. Example [3, 9, 1, 7, 5]: sum 25, minus 1 and 9, gives
            // 15 / 3 = 5. len must be at least 3, since len 2 divides by zero, and duplicated
            // extremes lose only one copy each.
            int i = 0;
            ushort result = 0;
            int i_min = 0;
            int i_max = 0;
            int sum = 0;

            for (i = 0; i < len; i++)
            {
                if (i == 0)
                {
                    i_min = array[i];
                    i_max = array[i];
                }

                else
                {
                    if (array[i] < i_min)
                        i_min = array[i];
                    else if (array[i] > i_max)
                        i_max = array[i];
                }

                sum = sum + array[i];
            }

            sum = sum - i_min - i_max;
            result = (ushort)(sum / (len - 2));
            return result;
        }

        // Convert time in microseconds to xTIME values
        public uint APP_Util_Conv_us_xTime(ref s_draderex_Color_Prox_Chip Chip, uint time_us) 
        {
            // Rounds to the nearest step by adding half a step before dividing. With a 2400 us
            // step, 50000 gives 51200 / 2400 = 21, anything below one step gives 1, and anything
            // above 614400 gives 256. The 614400 cap is fixed, so with a 2700 us step the largest
            // result below the cap is 228.
            if (time_us > 614400) return 256;
            if (time_us < Chip.APP_Setup.Min_Integ_Time_us) return 1;
            return (time_us + (Chip.APP_Setup.Min_Integ_Time_us / 2)) / Chip.APP_Setup.Min_Integ_Time_us;
        }

        // Covert time in xTIME counts to microseconds
        public uint APP_Util_Conv_xTime_us(ref s_draderex_Color_Prox_Chip Chip, uint xTime)                          
        {
            // A plain multiply, so a step count from the method above comes back as its rounded
            // time: 21 steps give 50400 us.
            return xTime * Chip.APP_Setup.Min_Integ_Time_us;
        }

        // Gets the als time in us
        public uint APP_DEV_Get_ALS_Time_us(ref s_draderex_Color_Prox_Chip Chip)                                     
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Color_xTime(ref Chip.Device));
        }

        // Sets the als time in us
        public void APP_DEV_Set_ALS_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)                       
        {
            HAL_Dev_Set_Color_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        // Gets the prox time in us
        public uint APP_DEV_Get_Prox_Time_us(ref s_draderex_Color_Prox_Chip Chip)                                    
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Prox_xTime(ref Chip.Device));
        }
        // Sets the prox time in us
        public void APP_DEV_Set_Prox_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)          
        {
            HAL_Dev_Set_Prox_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }
        // Gets the wait time in us
        public uint APP_DEV_Get_Wait_Time_us(ref s_draderex_Color_Prox_Chip Chip)                      
        {
            return APP_Util_Conv_xTime_us(ref Chip, HAL_Dev_Get_Wait_xTime(ref Chip.Device));
        }
        // Sets the wait time in us
        public void APP_DEV_Set_Wait_Time_us(ref s_draderex_Color_Prox_Chip Chip, uint time_us)     
        {
            HAL_Dev_Set_Wait_xTime(ref Chip.Device, APP_Util_Conv_us_xTime(ref Chip, time_us));
        }

        // Gets the prox pulse emission time in us
        public uint APP_DEV_Get_Prox_Pulse_us(ref s_draderex_Color_Prox_Chip Chip)                     
        {
            // Time per pulse is the step length times 6 over 1024, rounded by adding 0.5 before
            // the uint cast. 2400 gives 14.06, so 14 us per pulse and 112 us for 8 pulses; 2700
            // gives 16.
            double pulse_us_count = 0.5 + (double)((Chip.APP_Setup.Min_Integ_Time_us * 6)) / 1024;
            return HAL_Dev_Get_Prox_Pulse(ref Chip.Device) * (uint)pulse_us_count;
        }
        #endregion

        #region Device Prox Logging Functions
        /// <summary>
        /// Stores one prox sample per call, raw into m_ProxPreArr and filtered into m_ProxArr, both
        /// at m_Prox_Index, which then advances. The I2C status is checked only after storing, so a
        /// failed read still takes a slot but skips the statistics and returns false.
        /// </summary>
        public bool Process_Last_Prox(ref s_draderex_Color_Prox_Chip Chip)
        {
            int myprox = Chip.Device.Prox;
            // Restarting at SAMPLES keeps the first SAMPLES slots as history. The first sample
            // after a wrap lands at index 32 and, with PRE_SAMPLES 4, its prefilter reads indices
            // 31 down to 29 from early in the run.
            if (m_Prox_Index >= LOGMAX) m_Prox_Index = SAMPLES;
            m_ProxPreArr[m_Prox_Index] = myprox;

            Chip.Device.Prox = (ushort)myprox;
            int outprox = myprox;


            //Let's construct a prefilter for a basic moving average
            if (m_Prox_PrefilterIIR)
            {
                // IIR: averages the new raw count with the previous PRE_SAMPLES - 1 filtered
                // outputs, so each output feeds later ones; earlier samples pass through
                // unchanged. Example with 4: raw 100 and prior outputs 80, 90 and 110 give 380 / 4
                // = 95.
                if (m_Prox_Index > PRE_SAMPLES) // only calculate for samples that are available
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                    {
                        outprox = outprox + m_ProxArr[m_Prox_Index - i];
                    }
                    outprox = (int)(((double)(outprox)) / ((double)(PRE_SAMPLES)));
                }

            }
            else if (m_Prox_PrefilterFIR)
            {
                // FIR: the same arithmetic over the previous raw counts in m_ProxPreArr, so past
                // outputs have no effect. The double division and int cast truncate, for example
                // 381 / 4 = 95.25 becomes 95.
                if (m_Prox_Index > PRE_SAMPLES) // only calculate for samples that are available
                {
                    for (int i = 1; i < PRE_SAMPLES; i++)
                    {
                        outprox = outprox + m_ProxPreArr[m_Prox_Index - i];
                    }
                    outprox = (int)(((double)(outprox)) / ((double)(PRE_SAMPLES)));
                }
            }
            else outprox = myprox;

            m_Last_ProxFilter = outprox;
            // Post-increment: the sample goes into the current slot and m_Prox_Index ends one past
            // it, which Calc_Stats below receives as its end index.
            m_ProxArr[m_Prox_Index++] = outprox;

            
            if (!HAL_I2C_Get_Last_I2C_Status()) return false;

            // Passes SAMPLES as the window length and the advanced index as its end, so the
            // statistics follow the newest filtered values.
            Calc_Stats(SAMPLES, m_Prox_Index, m_ProxArr, ref m_Last_ProxStats);
            
            return true;
        }

        /// <summary>
        /// Fills all four fields from m_Util with the same length, end index and array, replacing
        /// whatever Stats held before.
        /// </summary>
        public void Calc_Stats(int len, int last, int[] Arr, ref sStats Stats)
        {
            Stats.Avg = m_Util.Calc_Avg(len, last, Arr);
            Stats.Stdev = m_Util.Calc_Stdev(len, last, Arr);
            Stats.Max = m_Util.Calc_Max(len, last, Arr);
            Stats.Min = m_Util.Calc_Min(len, last, Arr);
        }
        #endregion

        #region Enable Register Functions
        /// <summary>
        /// Read-modify-write on the cached enable byte, not a fresh device read: it clears the
        /// masked bits, keeps only the masked bits of data, merges and writes. Example: Enable 0x37
        /// with Set_Prox_Enable(0) gives mask 0x04, data 0 and result 0x33.
        /// </summary>
        private void Write_Enable_Mask(ref s_draderex_Color_Prox_Chip Chip, byte mask, byte data)
        {
            byte reg;
            reg = Chip.Device.Enable;
            reg &= (byte)~mask;
            data &= mask;
            reg |= data;
            HAL_Dev_Set_Enable(ref Chip.Device, reg);
            return;
        }

        /// <summary>
        /// Only bit 0 of y counts, shifted to this field's position; the setters below do the same
        /// for bits 1 to 7, so passing y = 2 turns the bit off.
        /// </summary>
        public void Set_Power_On(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x01;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 0));
        }
        public void Set_Color_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x02;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 1));
        }
        public void Set_Prox_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x04;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 2));
        }
        public void Set_Wait_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x08;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 3));
        }
        public void Set_Color_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {

            byte mask_bit = (byte)0x10;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 4));
        }
        public void Set_Prox_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {

            byte mask_bit = (byte)0x20;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 5));
        }
        public void Set_SAI_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {

            byte mask_bit = (byte)0x40;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 6));
        }
        public void Set_IRB_Enable(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {

            byte mask_bit = (byte)0x80;
            Write_Enable_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 7));
        }
        /// <summary>
        /// The bool wrappers pass 1 or 0 to the byte setters above.
        /// </summary>
        public void Set_Power_OnB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Power_On(ref Chip, (byte)(1)); else Set_Power_On(ref Chip, (byte)(0));
        }
        public void Set_Color_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Color_Enable(ref Chip, (byte)(1)); else Set_Color_Enable(ref Chip, (byte)(0));
        }
        public void Set_Prox_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Prox_Enable(ref Chip, (byte)(1)); else Set_Prox_Enable(ref Chip, (byte)(0));
        }
        public void Set_Wait_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Wait_Enable(ref Chip, (byte)(1)); else Set_Wait_Enable(ref Chip, (byte)(0));
        }
        public void Set_Color_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Color_Interrupt_Enable(ref Chip, (byte)(1)); else Set_Color_Interrupt_Enable(ref Chip, (byte)(0));
        }
        public void Set_Prox_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_Prox_Interrupt_Enable(ref Chip, (byte)(1)); else Set_Prox_Interrupt_Enable(ref Chip, (byte)(0));
        }
        public void Set_SAI_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_SAI_Enable(ref Chip, (byte)(1)); else Set_SAI_Enable(ref Chip, (byte)(0));
        }
        public void Set_IRB_EnableB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            if (value == true) Set_IRB_Enable(ref Chip, (byte)(1)); else Set_IRB_Enable(ref Chip, (byte)(0));
        }
        /// <summary>
        /// The getters read through HAL_Dev_Get_Enable and return the bit in place, not shifted:
        /// Get_Prox_Enable yields 0x04 when set. Compare against 0, as the B wrappers below do.
        /// </summary>
        public byte Get_Power_On(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x01);
        }
        public byte Get_Color_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x02);
        }
        public byte Get_Prox_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x04);
        }
        public byte Get_Wait_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x08);
        }
        public byte Get_Color_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x10);
        }
        public byte Get_Prox_Interrupt_Enable(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Enable(ref Chip.Device) & (byte)0x20);
        }
        public bool Get_Power_OnB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Power_On(ref Chip) == 0) return false; else return true;
        }
        public bool Get_Color_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Color_Enable(ref Chip) == 0) return false; else return true;
        }
        public bool Get_Prox_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Prox_Enable(ref Chip) == 0) return false; else return true;
        }
        public bool Get_Wait_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Wait_Enable(ref Chip) == 0) return false; else return true;
        }
        public bool Get_Color_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Color_Interrupt_Enable(ref Chip) == 0) return false; else return true;
        }
        public bool Get_Prox_Interrupt_EnableB(ref s_draderex_Color_Prox_Chip Chip)
        {
            if (Get_Prox_Interrupt_Enable(ref Chip) == 0) return false; else return true;
        }
        #endregion

        #region AUX Register Functions
        private void Write_AUX_Mask(ref s_draderex_Color_Prox_Chip Chip, byte mask, byte data)
        {
            byte reg;
            // Unlike the enable and config helpers, which start from the cached mirror byte, this
            // one reads the AUX value through HAL_Dev_Get_rConfig_A1 before merging.
            reg = HAL_Dev_Get_rConfig_A1(ref Chip.Device);
            reg &= (byte)~mask;
            data &= mask;
            reg |= data;
            // The merged byte is written back to the AUX register (0xA1) the getters read.
            HAL_Dev_Set_rConfig_A1(ref Chip.Device, reg);
            return;
        }

        /// <summary>
        /// Each AUX getter returns its bit unshifted, for example Get_PAG2x gives 0x80 or 0.
        /// </summary>
        public byte Get_PAG2x(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x80);
        }
        public byte Get_PSIEN(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x40);
        }
        public byte Get_ASIEN(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x20);
        }
        public byte Get_LEDB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x10);
        }
        public byte Get_AGL(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x08);
        }
        public byte Get_TEMP(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x04);
        }
        public byte Get_ALS2X(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x02);
        }
        public byte Get_GAIN2X(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_rConfig_A1(ref Chip.Device) & (byte)0x01);
        }

        /// <summary>
        /// The setters use the same bit map as the getters, bit 7 down to bit 0, and take only the
        /// low bit of y.
        /// </summary>
        public void Set_PAG2x(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x80;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 7));
        }
        public void Set_PSIEN(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x40;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 6));
        }
        public void Set_ASIEN(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x20;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 5));
        }
        public void Set_LEDB(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x10;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 4));
        }
        public void Set_AGL(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x08;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 3));
        }
        public void Set_TEMP(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x04;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 2));
        }
        public void Set_ALS2X(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x02;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 1));
        }
        public void Set_GAIN2X(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x01;
            Write_AUX_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 0));
        }


        /// <summary>
        /// Bool wrappers map true to 1 and false to 0 before calling the byte setters.
        /// </summary>
        public void Set_PAG2xB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_PAG2x(ref Chip, (byte)(value ? 1 : 0));
        }

        public void Set_PSIENB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_PSIEN(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_ASIENB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_ASIEN(ref Chip, (byte)(value ? 1 : 0));
        }

        public void Set_LEDBB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_LEDB(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_AGLB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_AGL(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_TEMPB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_TEMP(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_ALS2xB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_ALS2X(ref Chip, (byte)(value ? 1 : 0));
        }

        public void Set_GAIN2xB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_GAIN2X(ref Chip, (byte)(value ? 1 : 0));
        }
        /// <summary>
        /// Each bool getter is true when its masked bit is non-zero.
        /// </summary>
        public bool Get_PAG2xB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_PAG2x(ref Chip) == 0 ? false : true));
        }
        public bool Get_PSIENB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_PSIEN(ref Chip) == 0 ? false : true));
        }
        public bool Get_ASIENB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_ASIEN(ref Chip) == 0 ? false : true));
        }
        public bool Get_LEDBB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_LEDB(ref Chip) == 0 ? false : true));
        }
        public bool Get_AGLB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_AGL(ref Chip) == 0 ? false : true));
        }
        public bool Get_TEMPB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_TEMP(ref Chip) == 0 ? false : true));
        }
        public bool Get_ALS2xB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_ALS2X(ref Chip) == 0 ? false : true));
        }
        public bool Get_GAIN2xB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_GAIN2X(ref Chip) == 0 ? false : true));
        }
        #endregion

        #region Config Register Functions
        /// <summary>
        /// Same merge as Write_Enable_Mask but on the cached Config byte.
        /// </summary>
        private void Write_Config_Mask(ref s_draderex_Color_Prox_Chip Chip, byte mask, byte data)
        {
            byte reg;
            reg = Chip.Device.Config;
            reg &= (byte)~mask;
            data &= mask;
            reg |= data;
            HAL_Dev_Set_Config(ref Chip.Device, reg);
            return;
        }
        /// <summary>
        /// Config bits from high to low: FASTCLK 0x80, POSET2X 0x40, PLEDBY 0x20, PDIRECT 0x10,
        /// P13pF 0x08, P5pF 0x04, Wait_Long 0x02, LEDALS 0x01. Getters read through
        /// HAL_Dev_Get_Config and return the bit unshifted.
        /// </summary>
        public void Set_FASTCLK(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x80;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 7));
        }
        public byte Get_FASTCLK(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x80);
        }
        public bool Get_FASTCLKB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_FASTCLK(ref Chip) == 0 ? false : true));
        }
        public void Set_FASTCLKB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_FASTCLK(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_POSET2X(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x40;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 6));
        }
        public byte Get_POSET2X(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x40);
        }
        public bool Get_POSET2XB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_POSET2X(ref Chip) == 0 ? false : true));
        }
        public void Set_POSET2XB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_POSET2X(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_PLEDBY(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x20;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 5));
        }
        public byte Get_PLEDBY(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x20);
        }
        public bool Get_PLEDBYB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_PLEDBY(ref Chip) == 0 ? false : true));
        }
        public void Set_PLEDBYB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_PLEDBY(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_PDIRECT(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x10;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 4));
        }
        public byte Get_PDIRECT(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x10);
        }
        public bool Get_PDIRECTB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_PDIRECT(ref Chip) == 0 ? false : true));
        }
        public void Set_PDIRECTB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_PDIRECT(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_P13pF(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x08;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 3));
        }
        public byte Get_P13pF(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x08);
        }
        public bool Get_P13pFB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_P13pF(ref Chip) == 0 ? false : true));
        }
        public void Set_P13pFB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_P13pF(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_P5pF(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x04;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 2));
        }
        public byte Get_P5pF(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x04);
        }
        public bool Get_P5pFB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_P5pF(ref Chip) == 0 ? false : true));
        }
        public void Set_P5pFB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_P5pF(ref Chip, (byte)(value ? 1 : 0));
        }
        /// <summary>
        /// Bit 0x02 is the one API_APP_Get_Total_Time_ms tests to multiply the wait time by 12.
        /// </summary>
        public void Set_Wait_Long(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x02;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 1));
        }
        public byte Get_Wait_Long(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x02);
        }
        public bool Get_Wait_LongB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_Wait_Long(ref Chip) == 0 ? false : true));
        }
        public void Set_Wait_LongB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_Wait_Long(ref Chip, (byte)(value ? 1 : 0));
        }
        public void Set_LEDALS(ref s_draderex_Color_Prox_Chip Chip, byte y)
        {
            byte mask_bit = (byte)0x01;
            Write_Config_Mask(ref Chip, mask_bit, (byte)((y & (byte)0x01) << 0));
        }
        public byte Get_LEDALS(ref s_draderex_Color_Prox_Chip Chip)
        {
            return (byte)(HAL_Dev_Get_Config(ref Chip.Device) & (byte)0x01);
        }
        public bool Get_LEDALSB(ref s_draderex_Color_Prox_Chip Chip)
        {
            return ((Get_LEDALS(ref Chip) == 0 ? false : true));
        }
        public void Set_LEDALSB(ref s_draderex_Color_Prox_Chip Chip, bool value)
        {
            Set_LEDALS(ref Chip, (byte)(value ? 1 : 0));
        }

        #endregion

        #region API Convenience Functions

        // Calculate the total integration time based on the current enabled functions
        public double Get_Total_Time(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Same sum as API_APP_Get_Total_Time_ms, except that the twelvefold wait applies for
            // any non-zero Config value, so Config 0x01 alone with wait enabled also multiplies
            // the wait by 12.
            double atime = 0;
            double ptime = 0;
            double wtime = 0;
            
            if ((Chip.Device.Enable & 0x01) == 0) return 1; // power off

            if ((Chip.Device.Enable & 0x02) != 0) atime = APP_DEV_Get_ALS_Time_us(ref Chip);
            if ((Chip.Device.Enable & 0x04) != 0)
            {
                ptime = APP_DEV_Get_Prox_Time_us(ref Chip);
                ptime += (Chip.Device.Prox_Pulse * 16.33);
            }

            if ((Chip.Device.Enable & 0x08) != 0)
            {
                int wtimefactor = 1;
                if (Chip.Device.Config != 0) wtimefactor = 12;
                wtime = APP_DEV_Get_Wait_Time_us(ref Chip) * wtimefactor;
            }
            double total_ms = (2400 + atime + ptime + wtime) / 1000.0;
            return total_ms;

        }

        /// <summary>
        /// Reads the setting through HAL_Dev_Get_Prox_rDiode; 0, 1 and 2 get their own names, and
        /// any other value, 3 included, returns "Both".
        /// </summary>
        public string Get_Prox_Diode_Type(ref s_draderex_Color_Prox_Chip Chip)
        {
            const int PROX_R_NEITHER = 0;
            const int PROX_R_CH0 = 1;
            const int PROX_R_CH1 = 2;
            const int PROX_R_BOTH = 3;

            switch (HAL_Dev_Get_Prox_rDiode(ref Chip.Device))
            {
                case PROX_R_NEITHER:
                    return "Neither";
                case PROX_R_CH0:
                    return "CH0";
                case PROX_R_CH1:
                    return "CH1";
                default:
                    return "Both";
            }
        }

        /// <summary>
        /// Reverse of Get_Prox_Diode_Type for its three named strings; any other string, "CH1"
        /// among them, selects CH1. The Get_Prox_Diode_Type call after each write discards its
        /// string and only repeats the read.
        /// </summary>
        public void Set_Prox_Diode_Type(ref s_draderex_Color_Prox_Chip Chip, string value)
        {
            const int PROX_R_NEITHER = 0;
            const int PROX_R_CH0 = 1;
            const int PROX_R_CH1 = 2;
            const int PROX_R_BOTH = 3;

            switch (value)
            {
                case "Neither":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_NEITHER);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "CH0":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_CH0);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                case "Both":
                    HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_BOTH);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
                default:
                    HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_CH1);
                    Get_Prox_Diode_Type(ref Chip);
                    break;
            }
            return;
        }

        // Set the LED state
        public void LedState(bool state)
        {
            SetLEDState(state);
        }
                    
        // Step the prox power index down on high counts and up on low counts
        public bool AutoPowerProx(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Steps by two indices at a time, down above 900 counts and up below 200, capped at 0
            // and 11, with a 15 ms sleep after each change. Examples: index 5 with prox 950 goes
            // to 3, index 1 with 950 goes to 0, and index 10 with 150 goes to 11. A count of 0
            // changes nothing.
            ushort prox = Chip.Device.Prox; 
            if (prox == 0)
            {
                m_ProxIndexChanged = false;
                return false;
            }
            // At index 0 a high count falls through to the low-count test, which fails, so the
            // call reports no change.
            if (prox > 900 && Prox_Power_Index > 0)
            {
                Prox_Power_Index--;
                if (Prox_Power_Index > 0) Prox_Power_Index--;
                Set_Prox_Power2(ref Chip, Prox_Power_Index);
                m_ProxIndexChanged = true;
                // Blocks the calling thread for 15 ms after the drive change.
                System.Threading.Thread.Sleep(15);
                return true;
            }

            int max_Index = (int)11;
            if (prox < 200 && Prox_Power_Index < max_Index)
            {
                Prox_Power_Index++;
                if (Prox_Power_Index < 11) Prox_Power_Index++;
                Set_Prox_Power2(ref Chip, Prox_Power_Index);
                m_ProxIndexChanged = true;
                System.Threading.Thread.Sleep(15);
                return true;
            }
            m_ProxIndexChanged = false;
            return false;
        }

        // Calculate a relative distance from the prox count and the prox integration time
        public double Calc_Relative_Distance(ref s_draderex_Color_Prox_Chip Chip, uint Prox)
        {
            // Works out to 1024 * Prox_xTime / Prox, because the 2048 from Calc_Ref_Power cancels.
            // Example: Prox 512 with one step gives 2.0. Prox 0 makes the reference 0, and the
            // double division returns positive infinity instead of throwing.
            double ProxRef = Calc_Ref_Power(Prox);
            double pdistance = 1.0/ProxRef;
            double ddistance = pdistance * 2048 * 1024 * Chip.Device.Prox_xTime;
            return ddistance;

        }


        // Scale the prox count by the reference power (2^11)
        public uint Calc_Ref_Power(uint Prox)
        {
            // Multiplies by 2^11 = 2048 in uint, which stays exact only for counts up to 2097151.
            uint ProxRef = Power2(11);
            return (uint)Prox * ProxRef;
        }

        private uint Power2(int exp)
        {
            uint p = 1;
            for (int i = 0; i < exp; i++) p = p * 2;
            return p;
        }


        #endregion

        #region Device Log-Saving Functions
        // Calculate the avg, stdev, min and max values from the last sample count
        public void Calc_Prox_Stats(int len, int last, int[] ProxArr, ref double avg, ref double stdev, ref int min, ref int max)
        {
            // Same four calculations as Calc_Stats, returned through separate ref variables
            // instead of an sStats.
            avg = m_Util.Calc_Avg(len, last, ProxArr);
            stdev = m_Util.Calc_Stdev(len, last, ProxArr);
            max = m_Util.Calc_Max(len, last, ProxArr);
            min = m_Util.Calc_Min(len, last, ProxArr);
        }

        // Generate an array of the last SAMPLES prox values up to last
        public void Gen_Prox_Arr(int last, ref int[] Prox)
        {
            // Replaces Prox with a new SAMPLES-long array. With fewer than SAMPLES samples the
            // first last values are copied and the rest stay 0. Otherwise it copies the SAMPLES
            // filtered values ending just before index last, so last 40 copies m_ProxArr[8] to
            // m_ProxArr[39]; pass m_Prox_Index to get the newest window.
            Prox = new int[SAMPLES];
            int i;

            for (i = 0; i < SAMPLES; i++) Prox[i] = 0;
            if (last < SAMPLES)
            {
                for (i = 0; i < last; i++) Prox[i] = m_ProxArr[i]; 
            }
            else
            {
                for (i = 0; i < SAMPLES; i++) Prox[i] = m_ProxArr[last - SAMPLES + i];
            }
        }

        // Log as much data as we can up to userLogMax
        public bool Log_Data(ref s_draderex_Color_Prox_Chip Chip, int lastcount, string text1, string text2, string testname)
        {
            // Fills slot lastcount of m_LogArr; the caller supplies and advances the index, and
            // the call returns false at or beyond userLogMax. Passing 0 restarts the elapsed-time
            // clock, so DTime in later rows counts milliseconds from that entry.
            if (lastcount >= this.userLogMax) return false;
            DateTime time = DateTime.Now;
            if (lastcount == 0) m_LogStart = time; //use the first entry as logstart
            TimeSpan elapsed = time - m_LogStart;
            double dtime = elapsed.TotalMilliseconds;

            m_LogArr[lastcount].Time = time;
            m_LogArr[lastcount].DTime = dtime;
            m_LogArr[lastcount].Chip = Chip;
            m_LogArr[lastcount].Text1 = text1;
            m_LogArr[lastcount].Text2 = text2;
            m_LogArr[lastcount].TestName = testname;
            m_LogArr[lastcount].ProxFilter = m_Last_ProxFilter;
            m_LogArr[lastcount].ProxAvg = m_Last_ProxStats.Avg;
            m_LogArr[lastcount].ProxStdev = m_Last_ProxStats.Stdev;
            // ProxDist is taken from the averaged prox count, truncated to uint, rather than from
            // the single reported count.
            double prox = Calc_Relative_Distance(ref Chip, m_LogArr[lastcount].Chip.Device.Prox); // reported prox counts
            prox = Calc_Relative_Distance(ref Chip, (uint)m_Last_ProxStats.Avg); //filtered prox counts
            m_LogArr[lastcount].ProxDist = prox;
            // Codes are tested in order: an average of 1023 or more gives 1, below 50 gives 2, 973
            // up to 1023 gives 3, and anything else 0. Example: an average of 990 gives 3.
            if (m_Last_ProxStats.Avg >= 1023) m_LogArr[lastcount].ProxOK = 1;
            else if (m_Last_ProxStats.Avg < 50) m_LogArr[lastcount].ProxOK = 2;
            else if (m_Last_ProxStats.Avg >= 973) m_LogArr[lastcount].ProxOK = 3;
            else if (m_Last_ProxStats.Avg == 0) m_LogArr[lastcount].ProxOK = 4;
            else m_LogArr[lastcount].ProxOK = 0;
            // Caliper is copied from m_Last_Caliper as it stands at logging time.
            m_LogArr[lastcount].Caliper = m_Last_Caliper;

            return true;
        }

        /// <summary>
        /// Header order must match Color_Prox_Log_to_Text: main fields, then color, then prox.
        /// </summary>
        public string Main_Color_Prox_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            return Main_Header() + "," + Color_Header(ref Chip) + "," + Prox_Header();
        }

        /// <summary>
        /// Row i joins the main, color and prox text in the same order as Main_Color_Prox_Header; i
        /// must be below LOGMAX.
        /// </summary>
        public string Color_Prox_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i) //generates a text string from the data contained in the log entry at index i
        {
            string outt = Main_Log_to_Text(ref Chip, i);
            outt = outt + "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);
            outt = outt + "," + Prox_Device_to_Text(m_LogArr[i]);
            return outt;
        }

        public string Main_Color_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            return Main_Header() + "," + Color_Header(ref Chip);
        }

        /// <summary>
        /// The color-only and prox-only variants drop the other block, so header and row stay
        /// column for column in step.
        /// </summary>
        public string Color_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i) //generates a text string from the data contained in the log entry at index i
        {
            string outt = Main_Log_to_Text(ref Chip, i);
            outt = outt + "," + Color_Device_to_Text(ref Chip, m_LogArr[i]);
            return outt;
        }

        public string Main_Prox_Header()
        {
            return Main_Header() + "," + Prox_Header();
        }

        public string Prox_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i) //generates a text string from the data contained in the log entry at index i
        {
            string outt = Main_Log_to_Text(ref Chip, i);
            outt = outt + "," + Prox_Device_to_Text(m_LogArr[i]);
            return outt;
        }

        public string Main_Header()
        {
            // Eleven columns, matched one for one by Main_Log_to_Text.
            string outt = "Sample,Device,EEPROM_ID,DeltaTime,Enable,WTIME_ms,ID,Rev,Text1,Text2,TestName";
            return outt;
        }

        public string Main_Log_to_Text(ref s_draderex_Color_Prox_Chip Chip, int i) //generates a text string from the data contained in the log entry at index i
        {
            // Enable, wait time, ID and Rev come from the live Chip passed in, not the logged
            // snapshot, so they show the state when the text is generated; only the index, DTime
            // and the three texts come from the log row. An empty EEPROM_ID is replaced by "None"
            // in the shared MB2_API state as a side effect.
            string outt = (i).ToString();
            outt = outt + "," + Get_PartName();
            if (MB2_API.Active_Device.Flags.EEPROM_ID == "") MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            outt = outt + "," + MB2_API.Active_Device.Flags.EEPROM_ID;
            outt = outt + "," + m_LogArr[i].DTime.ToString("F0");
            outt = outt + ",0x" + Chip.Device.Enable.ToString("x2");
            outt = outt + "," + (APP_Util_Conv_xTime_us(ref Chip, Chip.Device.Wait_xTime) / 1000.0).ToString("F1");
            outt = outt + ",0x" + Chip.Device.ID.ToString("x2");
            outt = outt + ",0x" + Chip.Device.Rev.ToString("x2");
            outt = outt + "," + m_Util.QuoteText(m_LogArr[i].Text1);
            outt = outt + "," + m_Util.QuoteText(m_LogArr[i].Text2);
            // TestName is written unquoted, unlike Text1 and Text2, so a comma inside it would add
            // a column.
            outt = outt + "," + m_LogArr[i].TestName;
            return outt;
        }

        public string Color_Header(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Nineteen columns in the same order as Color_Device_to_Text; the Lux column carries
            // mLux, so its values are in thousandths of a lux.
            string outt = "xGain,ATIME_ms,AILT,AIHT,Clear,Red,Green,Blue,Red-IR,Green-IR,Blue-IR,IR,TransRed,TransGreen,TransBlue,Lux,CT,Ratio,Saturation";
            return outt;
        }

        public string Color_Device_to_Text(ref s_draderex_Color_Prox_Chip Chip, sLog Log)
        {
            // Values come from the logged snapshot, except that ATIME is converted with the live
            // Chip's step length.
            string outt = Log.Chip.Device.ALS_xGain.ToString();
            outt = outt + "," + (APP_Util_Conv_xTime_us(ref Chip, Log.Chip.Device.ALS_xTime) / 1000.0).ToString("F1");
            outt = outt + "," + Log.Chip.Device.AILT.ToString();
            outt = outt + "," + Log.Chip.Device.AIHT.ToString();
            outt = outt + "," + Log.Chip.Device.Clear.ToString();
            outt = outt + "," + Log.Chip.Device.Color.Red.ToString();
            outt = outt + "," + Log.Chip.Device.Color.Green.ToString();
            outt = outt + "," + Log.Chip.Device.Color.Blue.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBi.Red.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBi.Green.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBi.Blue.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.IR.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBii_1000.Red.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBii_1000.Green.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.RGBii_1000.Blue.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.mLux.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.CT.ToString();
            outt = outt + "," + Log.Chip.APP_Color_Data.Clear_Ratio100.ToString("F3");
            outt = outt + "," + Log.Chip.APP_Color_Data.Saturation100.ToString("F3");
            return outt;
        }
        public string Prox_Header()
        {
            // Eleven columns; Prox_Device_to_Text fills the ProxOK column only for codes 0 to 4,
            // so a row with any other code would be one column short.
            string outt = "PDrive,PPulse,PDiode,PILT,PIHT,Prox,ProxFilter,ProxAvg,ProxStd,ProxOK,Caliper";
            return outt;
        }

        public string Prox_Device_to_Text(sLog Log)
        {
            string outt = Log.Chip.Device.Prox_Drive_mA.ToString();
            outt = outt + "," + Log.Chip.Device.Prox_Pulse.ToString();
            outt = outt + "," + Log.Chip.Device.Prox_rDiode.ToString();
            outt = outt + "," + Log.Chip.Device.PILT.ToString();
            outt = outt + "," + Log.Chip.Device.PIHT.ToString();
            outt = outt + "," + Log.Chip.Device.Prox.ToString();
            outt = outt + "," + Log.ProxFilter.ToString("F1");
            outt = outt + "," + Log.ProxAvg.ToString("F1");
            outt = outt + "," + Log.ProxStdev.ToString("F1");
            if (Log.ProxOK == 0) outt += ",ProxOK";
            else if (Log.ProxOK == 1) outt += ",ProxSaturated";
            else if (Log.ProxOK == 2) outt += ",ProxLow";
            else if (Log.ProxOK == 3) outt += ",ProxHigh";
            else if (Log.ProxOK == 4) outt += ",ProxStdev0";
            outt = outt + "," + Log.Caliper.ToString("F1");
            return outt;
        }

        /// <summary>
        /// Emits the header with a LogDate suffix in round-trip ("o") format, then rows 0 to count
        /// - 1; count must not exceed LOGMAX.
        /// </summary>
        public void Color_Prox_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out)
        {
            int i;
            string charhead = Main_Color_Prox_Header(ref Chip);
            charhead += ",LogDate=" + System.DateTime.Now.ToString("o");
            Out.Add(charhead);
            for (i = 0; i < count; i++)
                Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
        }

        /// <summary>
        /// Same output, but a row is added only when its TestName equals test exactly (ordinal,
        /// case-sensitive); the header is written even when no row matches.
        /// </summary>
        public void Color_Prox_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, string test, int count, ref ArrayList Out)
        {
            int i;
            string charhead = Main_Color_Prox_Header(ref Chip);
            charhead += ",LogDate=" + System.DateTime.Now.ToString("o");
            Out.Add(charhead);
            for (i = 0; i < count; i++) if (test == m_LogArr[i].TestName) Out.Add(Color_Prox_Log_to_Text(ref Chip, i));
        }

        /// <summary>
        /// Color-only export; unlike the combined versions its header carries no LogDate.
        /// </summary>
        public void Color_Data_to_Text(ref s_draderex_Color_Prox_Chip Chip, int count, ref ArrayList Out)
        {
            int i;
            string charhead = Main_Color_Header(ref Chip);
            Out.Add(charhead);
            for (i = 0; i < count; i++)
                Out.Add(Color_Log_to_Text(ref Chip, i));
        }

        // Advance the prox pulse count, wrapping back to 1 after 255
        public bool Next_Prox_Pulse(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Returns true on reset or wrap and false on a normal step. The step grows with the
            // count: +1 below 16, +4 from 16 to 63, +16 from 64 up. Trace: 15 to 16 to 20, 60 to
            // 64 to 80, 240 plus 16 = 256 clamped to 255, then 255 plus 16 = 271 wraps to 1.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return true;
            }

            int pulse = Chip.Device.Prox_Pulse;
            int new_pulse;
            if (pulse < 16) new_pulse = pulse + 1;
            else if (pulse < 64) new_pulse = pulse + 4;
            else new_pulse = pulse + 16;

            if (new_pulse == 256) new_pulse = 255;

            if (new_pulse > 255) // wrap
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return true;
            }
            else HAL_Dev_Set_Prox_Pulse(ref Chip.Device, (byte)new_pulse);
            return false;
        }

        // Step the prox pulse count through (1,2,3,4,6,8,12,16,24,32,48,64,96,128,192,255)
        public int Next_Prox_PulseS2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Jumps to the next listed value above the current count, so an unlisted count such as
            // 5 goes to 6. At 255 it wraps to 1 and returns -1; a normal step returns 0, and reset
            // writes 1 and returns 16.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return 16;

            }

            byte pulse = Chip.Device.Prox_Pulse;
            byte new_pulse;
            if (pulse < 2) new_pulse = 2;
            else if (pulse < 3) new_pulse = 3;
            else if (pulse < 4) new_pulse = 4;
            else if (pulse < 6) new_pulse = 6;
            else if (pulse < 8) new_pulse = 8;
            else if (pulse < 12) new_pulse = 12;
            else if (pulse < 16) new_pulse = 16;
            else if (pulse < 24) new_pulse = 24;
            else if (pulse < 32) new_pulse = 32;
            else if (pulse < 48) new_pulse = 48;
            else if (pulse < 64) new_pulse = 64;
            else if (pulse < 96) new_pulse = 96;
            else if (pulse < 128) new_pulse = 128;
            else if (pulse < 192) new_pulse = 192;
            else if (pulse < 255) new_pulse = 255;
            else new_pulse = 1;

            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, new_pulse);
            if (new_pulse == 1) return -1; // wrap and ask for next diode

            return 0;
        }

        // Step the prox pulse count through (1,2,3,4,8,16,32,64,128,255)
        public int Next_Prox_Pulse2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            
            // Same scheme on the coarser ladder: an unlisted count such as 5 goes to 8, 255 wraps
            // to 1 with -1, steps return 0, and reset writes 1 and returns 11.
            if (reset)
            {
                HAL_Dev_Set_Prox_Pulse(ref Chip.Device, 1);
                return 11;

            }

            byte pulse = Chip.Device.Prox_Pulse;

            byte new_pulse;
            if (pulse < 2) new_pulse = 2;
            else if (pulse < 3) new_pulse = 3;
            else if (pulse < 4) new_pulse = 4;
            else if (pulse < 8) new_pulse = 8;
            else if (pulse < 16) new_pulse = 16;
            else if (pulse < 32) new_pulse = 32;
            else if (pulse < 64) new_pulse = 64;
            else if (pulse < 128) new_pulse = 128;
            else if (pulse < 255) new_pulse = 255;
            else new_pulse = 1;

            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, new_pulse);
            if (new_pulse == 1) return -1; // wrap and ask for next diode

            return 0;
        }

        // Advance one level or reset to first and return false if reset
        public bool Next_Prox_Power2(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Derives the current index from the drive current and pulse count rather than using
            // the stored Prox_Power_Index, adds one and applies it. Past 11 it goes back to 0 and
            // returns true, as reset does. Example: 100 mA with 255 pulses is index 11, so the
            // next call wraps.
            if (reset)
            {
                Set_Prox_Power2(ref Chip, 0);
                return true;
            }
                byte index = Get_Prox_Power_Index(ref Chip);
                index = (byte)(index + 1);
                if (index <= 11)
                {
                    Set_Prox_Power2(ref Chip, index);
                    return false;
                }
                Set_Prox_Power2(ref Chip, 0);        
            return true;
            }

        // Advance the prox drive current (12, 25, 50, 100 mA), wrapping back to 12mA
        public bool Next_Prox_Drive(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Ladder 12, 25, 50, 100 and back to 12, returning true on the wrap and on reset.
            // Values between steps round up, so anything from 40 to 99 mA goes to 100.
            if (reset) //init in case somebody passed non-zero power
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 12);
                return true;
            }

            int LEDI = Chip.Device.Prox_Drive_mA;
            if (LEDI >= 100) //Wrap
            {
                HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, 12);
                return true;
            }

            if (LEDI < 20) LEDI = 25;
            else if (LEDI < 40) LEDI = 50;
            else LEDI = 100;

            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, (byte)LEDI);
            return false;
        }

        // Increment to a new diode configuration
        public bool Next_Prox_Diode(ref s_draderex_Color_Prox_Chip Chip, bool init)
        {
            // init selects 0 (Neither); after that each call adds one, and from 3 (Both) it goes
            // back to 2 (CH1) and returns true. Trace: 0, 1, 2, 3, 2, 3. Each write is followed by
            // Get_Prox_Diode_Type, whose string is discarded.
            const int PROX_R_NEITHER = 0;
            const int PROX_R_CH0 = 1;
            const int PROX_R_CH1 = 2;
            const int PROX_R_BOTH = 3;

            byte rDiode = Chip.Device.Prox_rDiode;

            if (init)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_NEITHER);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }

            if (rDiode == PROX_R_BOTH)
            {
                HAL_Dev_Set_Prox_rDiode(ref Chip.Device, PROX_R_CH1);
                Get_Prox_Diode_Type(ref Chip);
                return true;
            }

            rDiode += 1;
            HAL_Dev_Set_Prox_rDiode(ref Chip.Device, rDiode);
            Get_Prox_Diode_Type(ref Chip);
            return false;
        }

        // Advance the ALS integration time, wrapping back to the minimum
        public bool Next_ATime(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            // Works in whole milliseconds of the current time and climbs a ladder of about 10, 50,
            // 100, 200 and 400 ms; from 300 ms up it wraps to one step and returns true. With a
            // 2400 us step the times written become 9.6, 50.4, 100.8, 199.2 and 400.8 ms, each
            // landing in the next band. Reset and wrap both sleep 500 ms, reset after its write
            // and wrap before it.
            uint atime = APP_DEV_Get_ALS_Time_us(ref Chip) / 1000;
            if (reset)
            {
                APP_DEV_Set_ALS_Time_us(ref Chip, 2700);
                System.Threading.Thread.Sleep(500);
                return true;
            }

            if (atime < 5) APP_DEV_Set_ALS_Time_us(ref Chip, 10000);
            else if (atime < 25) APP_DEV_Set_ALS_Time_us(ref Chip, 50000);
            else if (atime < 75) APP_DEV_Set_ALS_Time_us(ref Chip, 100000);
            else if (atime < 150) APP_DEV_Set_ALS_Time_us(ref Chip, 200000);
            else if (atime < 300) APP_DEV_Set_ALS_Time_us(ref Chip, 400000);
            else
            {
                System.Threading.Thread.Sleep(500);
                APP_DEV_Set_ALS_Time_us(ref Chip, 2700);
                return true;
            }
            return false;
        }

        // Advance the ALS gain, wrapping back to 1
        public bool Next_AGain(ref s_draderex_Color_Prox_Chip Chip, bool reset)
        {
            byte gain = Chip.Device.ALS_xGain;
            // A gain above 16 always resets to 1. Going up, the steps are below 4 to 8 (4x here),
            // up to 9 to 16, and otherwise to 120 (64x here).
            if (gain > 16) reset = true;
            // Returns true after any reset to 1, the forced one for gains above 16 included, and
            // false after a step.
            if (reset)
            {
                HAL_Dev_Set_Color_xGain(ref Chip.Device, 1);
                return true;
            }
            if (gain < 4) HAL_Dev_Set_Color_xGain(ref Chip.Device, 8);
            else if (gain <= 9) HAL_Dev_Set_Color_xGain(ref Chip.Device, 16);
            else HAL_Dev_Set_Color_xGain(ref Chip.Device, 120);
            return false;
        }

        // Get the existing power index based on the current Power Register States; Drive Current; Pulse Timing
        public byte Get_Prox_Power_Index(ref s_draderex_Color_Prox_Chip Chip)
        {
            // Reverse of Set_Prox_Power2: below 20 mA gives 0, below 35 gives 1, below 75 gives 2,
            // and otherwise 2 plus a pulse level from 1 (1 pulse) to 9 (255 pulses). Example: 100
            // mA with 16 pulses gives level 5 and index 7, which Set_Prox_Power2 maps back to 100
            // mA and 16 pulses. An unlisted count such as 3 rounds down to level 2, index 4. The
            // result also overwrites Prox_Power_Index.
            byte index;
            byte pulse = Chip.Device.Prox_Pulse;
            if (pulse == 255) pulse = 9;
            else if (pulse >= 128) pulse = 8;
            else if (pulse >= 64) pulse = 7;
            else if (pulse >= 32) pulse = 6;
            else if (pulse >= 16) pulse = 5;
            else if (pulse >= 8) pulse = 4;
            else if (pulse >= 4) pulse = 3;
            else if (pulse >= 2) pulse = 2;
            else pulse = 1;

            int LEDI = Chip.Device.Prox_Drive_mA;
            if (LEDI < 20) index = 0;
            else if (LEDI < 35) index = 1;
            else if (LEDI < 75) index = 2;
            else index = (byte)(2 + pulse);
            Prox_Power_Index = index;
            return index;
        }

        // Set the prox drive current and pulse count for a power index (0 - 11)
        public void Set_Prox_Power2(ref s_draderex_Color_Prox_Chip Chip, byte index)
        {
            // Table: indices 0 to 2 keep one pulse and raise current through 12, 25 and 50 mA;
            // indices 3 to 11 hold 100 mA and double the pulses 1, 2, 4 up to 128, ending at 255.
            // An index above 11 is still stored in Prox_Power_Index but writes nothing to the
            // device.
            byte LEDI = Chip.Device.Prox_Drive_mA;
            byte PPULSE = Chip.Device.Prox_Pulse;
            byte DEFAULT = (byte)100;
            Prox_Power_Index = index;

            if (index > 11) return;
            switch (index) {
                    case 0:
                        LEDI = 12;
                        PPULSE = 1;
                        break;

                    case 1:
                        LEDI = 25;
                        PPULSE = 1;
                        break;

                    case 2:
                        LEDI = 50;
                        PPULSE = 1;
                        break;

                    case 3:
                        LEDI = DEFAULT;
                        PPULSE = (byte)1;
                        break;

                    case 4:
                        LEDI = DEFAULT;
                        PPULSE = (byte)2;
                        break;

                    case 5:
                        LEDI = DEFAULT;
                        PPULSE = (byte)4;
                        break;

                    case 6:
                        LEDI = DEFAULT;
                        PPULSE = (byte)8;
                        break;

                    case 7:
                        LEDI = DEFAULT;
                        PPULSE = (byte)16;
                        break;

                    case 8:
                        LEDI = DEFAULT;
                        PPULSE = (byte)32;
                        break;

                    case 9:
                        LEDI = DEFAULT;
                        PPULSE = (byte)64;
                        break;

                    case 10:
                        LEDI = DEFAULT;
                        PPULSE = (byte)128;
                        break;

                    case 11:
                        LEDI = DEFAULT;
                        PPULSE = (byte)255;
                        break;
                    }
            // Current is written before pulse count, each with its own call, so both values come
            // from the table row chosen above.
            HAL_Dev_Set_Prox_Drive_mA(ref Chip.Device, LEDI);
            HAL_Dev_Set_Prox_Pulse(ref Chip.Device, PPULSE);
        }
        #endregion
    }
}
